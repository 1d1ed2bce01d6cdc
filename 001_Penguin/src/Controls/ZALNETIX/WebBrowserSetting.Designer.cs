namespace Penguin.Controls.ZALNETIX
{
    partial class WebBrowserSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbWebBrowserSetting = new Penguin.Controls.CustomGroupBox();
            this.lblWebBrowser = new System.Windows.Forms.Label();
            this.rdIE = new Penguin.Controls.CustomRadiobutton();
            this.rdDefaultBrowser = new Penguin.Controls.CustomRadiobutton();
            this.gbWebBrowserSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWebBrowserSetting
            // 
            this.gbWebBrowserSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWebBrowserSetting.BorderColor = System.Drawing.Color.Black;
            this.gbWebBrowserSetting.BorderSize = 1;
            this.gbWebBrowserSetting.Controls.Add(this.rdDefaultBrowser);
            this.gbWebBrowserSetting.Controls.Add(this.rdIE);
            this.gbWebBrowserSetting.Controls.Add(this.lblWebBrowser);
            this.gbWebBrowserSetting.Location = new System.Drawing.Point(0, 0);
            this.gbWebBrowserSetting.Name = "gbWebBrowserSetting";
            this.gbWebBrowserSetting.Size = new System.Drawing.Size(456, 56);
            this.gbWebBrowserSetting.TabIndex = 0;
            this.gbWebBrowserSetting.TextColor = System.Drawing.Color.Black;
            // 
            // lblWebBrowser
            // 
            this.lblWebBrowser.AutoSize = true;
            this.lblWebBrowser.Location = new System.Drawing.Point(23, 20);
            this.lblWebBrowser.Name = "lblWebBrowser";
            this.lblWebBrowser.Size = new System.Drawing.Size(88, 17);
            this.lblWebBrowser.TabIndex = 1;
            this.lblWebBrowser.Text = "Web browser";
            // 
            // rdIE
            // 
            this.rdIE.AutoSize = true;
            this.rdIE.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdIE.Location = new System.Drawing.Point(134, 18);
            this.rdIE.Name = "rdIE";
            this.rdIE.Size = new System.Drawing.Size(159, 21);
            this.rdIE.TabIndex = 2;
            this.rdIE.TabStop = true;
            this.rdIE.Text = "Popup IE";
            this.rdIE.UseVisualStyleBackColor = true;
            // 
            // rdDefaultBrowser
            // 
            this.rdDefaultBrowser.AutoSize = true;
            this.rdDefaultBrowser.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdDefaultBrowser.Location = new System.Drawing.Point(293, 18);
            this.rdDefaultBrowser.Name = "rdDefaultBrowser";
            this.rdDefaultBrowser.Size = new System.Drawing.Size(159, 21);
            this.rdDefaultBrowser.TabIndex = 3;
            this.rdDefaultBrowser.TabStop = true;
            this.rdDefaultBrowser.Text = "Navigation";
            this.rdDefaultBrowser.UseVisualStyleBackColor = true;
            // 
            // WebBrowserSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbWebBrowserSetting);
            this.Name = "WebBrowserSetting";
            this.Size = new System.Drawing.Size(456, 56);
            this.gbWebBrowserSetting.ResumeLayout(false);
            this.gbWebBrowserSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomGroupBox gbWebBrowserSetting;
        private System.Windows.Forms.Label lblWebBrowser;
        private CustomRadiobutton rdDefaultBrowser;
        private CustomRadiobutton rdIE;
    }
}
