/*
 * A fixed tool window that shows one large message while an update check runs. It has no control
 * box, starts centred on screen, and on Load takes the app icon and an "Auto Update" title.
 */
using Penguin.Properties;
using System;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public class AutoUpdateLoadForm : Form
    {
        private System.ComponentModel.IContainer components;

        private Label label1;

        /// <summary>
        /// With ControlBox off, the title bar offers no close button.
        /// </summary>
        public AutoUpdateLoadForm()
        {
            InitializeComponent();
        }

        private void AutoUpdateLoadForm_Load(object sender, EventArgs e)
        {
            Icon = Resources.app_icon;
            this.Text = "Auto Update";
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
            label1 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label1.Location = new System.Drawing.Point(119, 100);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(451, 22);
            label1.TabIndex = 0;
            label1.Text = "We're checking to see if your ActiveFX needs an update";
            // 
            // AutoUpdateLoadForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(728, 242);
            ControlBox = false;
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "AutoUpdateLoadForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AutoUpdateLoadForm";
            Load += new EventHandler(AutoUpdateLoadForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
