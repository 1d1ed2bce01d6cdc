using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls.Components;
using Penguin.Dialogs;

namespace Penguin.Forms
{
    /// <summary>
    /// Version information: the product name, its version text and the date the program was
    /// built.
    /// </summary>
    public class HRSFX013000 : MasterDialog
    {
        private IContainer components = null;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblBuildDate;
        private PCButton btnClose;

        private ResourceManager rm = new ResourceManager("Penguin.Languages.HRSFX013000", typeof(HRSFX013000).Assembly);

        public HRSFX013000()
        {
            InitializeComponent();
            setupControlsEN();
            this.lblProduct.Text = ProgramConstants.ProductNameWin;
            this.lblVersion.Text = ProgramConstants.beq;
            this.lblBuildDate.Text = rm.GetString("HRSFX013000_Build", _culInfo) + CommonUtility.GetBuildDateTime().ToString("yyyy/MM/dd HH:mm:ss", DateTexts.Culture);
        }

        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.btnClose.EnableFocus = true;
            this.BackColor = ThemeStore.GetInstance().BackColor;
            this.Text = rm.GetString("HRSFX013000_Title", _culInfo);
            this.btnClose.Text = rm.GetString("HRSFX013000_Close", _culInfo);
            foreach (Control control in this.Controls)
            {
                control.Font = ThemeStore.GetInstance().BaseFont;
                if (control is Label)
                {
                    control.ForeColor = ThemeStore.GetInstance().TextColor;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblBuildDate = new Label();
            this.btnClose = new PCButton();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(20, 20);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 1;
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.AutoSize = true;
            this.lblBuildDate.Location = new Point(20, 70);
            this.lblBuildDate.Name = "lblBuildDate";
            this.lblBuildDate.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(122, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new Size(75, 21);
            this.btnClose.TabIndex = 3;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // HRSFX013000
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(320, 138);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblBuildDate);
            this.Controls.Add(this.btnClose);
            this.Name = "HRSFX013000";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
