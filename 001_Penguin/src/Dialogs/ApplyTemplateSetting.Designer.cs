using System.Windows.Forms;
using Penguin.Controls.Components;
using System.ComponentModel;
using System.Drawing;

namespace Penguin.Dialogs
{
    partial class ApplyTemplateSetting
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnOK = new PCButton();
            this.lblHeader = new System.Windows.Forms.Label();
            this.chkApplyCurrencyPair = new System.Windows.Forms.CheckBox();
            this.chkApplyFootType = new System.Windows.Forms.CheckBox();
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.Location = new System.Drawing.Point(48, 87);
            this.btnOK.Name = "btnOK";
            this.btnOK.ReadOnly = false;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = null;
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // lblHeader
            //
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(4, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(46, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header";
            // 
            // chkApplyCurrencyPair
            // 
            this.chkApplyCurrencyPair.AutoSize = true;
            this.chkApplyCurrencyPair.Location = new System.Drawing.Point(12, 30);
            this.chkApplyCurrencyPair.Name = "chkApplyCurrencyPair";
            this.chkApplyCurrencyPair.Size = new System.Drawing.Size(91, 17);
            this.chkApplyCurrencyPair.TabIndex = 4;
            this.chkApplyCurrencyPair.Text = "Checkbox1";
            this.chkApplyCurrencyPair.UseVisualStyleBackColor = true;
            // 
            // chkApplyFootType
            // 
            this.chkApplyFootType.AutoSize = true;
            this.chkApplyFootType.Location = new System.Drawing.Point(12, 53);
            this.chkApplyFootType.Name = "chkApplyFootType";
            this.chkApplyFootType.Size = new System.Drawing.Size(91, 17);
            this.chkApplyFootType.TabIndex = 5;
            this.chkApplyFootType.Text = "Checkbox1";
            this.chkApplyFootType.UseVisualStyleBackColor = true;
            // 
            // pnContent
            // 
            this.pnContent.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.pnContent.Controls.Add(this.chkApplyCurrencyPair);
            this.pnContent.Controls.Add(this.chkApplyFootType);
            this.pnContent.Controls.Add(this.lblHeader);
            this.pnContent.Location = new System.Drawing.Point(5, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(161, 76);
            this.pnContent.TabIndex = 6;
            // 
            // ApplyTemplateSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(170, 116);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnOK);
            base.DetachedSizeForShowDialog = new System.Drawing.Size(188, 163);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "ApplyTemplateSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
        private PCButton btnOK;
        private Label lblHeader;
        private CheckBox chkApplyCurrencyPair;
        private CheckBox chkApplyFootType;
        private Panel pnContent;
    }
}
