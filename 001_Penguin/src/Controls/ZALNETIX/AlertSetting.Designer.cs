namespace Penguin.Controls.ZALNETIX
{
    partial class AlertSetting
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
            this.components = new System.ComponentModel.Container();
            this.gbAlertSetting = new Penguin.Controls.CustomGroupBox();
            this.lblAlertMethod = new System.Windows.Forms.Label();
            this.cbbAlertMethod = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblIconDisplayTitle = new System.Windows.Forms.Label();
            this.rdLeft = new System.Windows.Forms.RadioButton();
            this.rdRight = new System.Windows.Forms.RadioButton();
            this.gbAlertSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAlertSetting
            // 
            this.gbAlertSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAlertSetting.BorderColor = System.Drawing.Color.Black;
            this.gbAlertSetting.BorderSize = 1;
            this.gbAlertSetting.Controls.Add(this.rdRight);
            this.gbAlertSetting.Controls.Add(this.rdLeft);
            this.gbAlertSetting.Controls.Add(this.lblIconDisplayTitle);
            this.gbAlertSetting.Controls.Add(this.lblAlertMethod);
            this.gbAlertSetting.Controls.Add(this.cbbAlertMethod);
            this.gbAlertSetting.Location = new System.Drawing.Point(0, 0);
            this.gbAlertSetting.Name = "gbAlertSetting";
            this.gbAlertSetting.Size = new System.Drawing.Size(473, 76);
            this.gbAlertSetting.TabIndex = 0;
            this.gbAlertSetting.TextColor = System.Drawing.Color.Black;
            // 
            // lblAlertMethod
            // 
            this.lblAlertMethod.AutoSize = true;
            this.lblAlertMethod.Location = new System.Drawing.Point(23, 20);
            this.lblAlertMethod.Name = "lblAlertMethod";
            this.lblAlertMethod.Size = new System.Drawing.Size(84, 17);
            this.lblAlertMethod.TabIndex = 1;
            this.lblAlertMethod.Text = "Alert method";
            // 
            // cbbAlertMethod
            // 
            this.cbbAlertMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAlertMethod.FormattingEnabled = true;
            this.cbbAlertMethod.Location = new System.Drawing.Point(183, 14);
            this.cbbAlertMethod.Name = "cbbAlertMethod";
            this.cbbAlertMethod.Size = new System.Drawing.Size(121, 24);
            this.cbbAlertMethod.TabIndex = 0;
            // 
            // lblIconDisplayTitle
            // 
            this.lblIconDisplayTitle.AutoSize = true;
            this.lblIconDisplayTitle.Location = new System.Drawing.Point(23, 48);
            this.lblIconDisplayTitle.Name = "lblIconDisplayTitle";
            this.lblIconDisplayTitle.Size = new System.Drawing.Size(88, 17);
            this.lblIconDisplayTitle.TabIndex = 2;
            this.lblIconDisplayTitle.Text = "Icon display";
            // 
            // rdLeft
            // 
            this.rdLeft.AutoSize = true;
            this.rdLeft.Location = new System.Drawing.Point(183, 46);
            this.rdLeft.Name = "rdLeft";
            this.rdLeft.Size = new System.Drawing.Size(53, 21);
            this.rdLeft.TabIndex = 3;
            this.rdLeft.TabStop = true;
            this.rdLeft.Text = "Left";
            this.rdLeft.UseVisualStyleBackColor = true;
            // 
            // rdRight
            // 
            this.rdRight.AutoSize = true;
            this.rdRight.Location = new System.Drawing.Point(311, 46);
            this.rdRight.Name = "rdRight";
            this.rdRight.Size = new System.Drawing.Size(62, 21);
            this.rdRight.TabIndex = 4;
            this.rdRight.TabStop = true;
            this.rdRight.Text = "Right";
            this.rdRight.Checked = true;
            this.rdRight.UseVisualStyleBackColor = true;
            // 
            // AlertSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbAlertSetting);
            this.Name = "AlertSetting";
            this.Size = new System.Drawing.Size(443, 79);
            this.gbAlertSetting.ResumeLayout(false);
            this.gbAlertSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomGroupBox gbAlertSetting;
        private System.Windows.Forms.ComboBox cbbAlertMethod;
        private System.Windows.Forms.Label lblAlertMethod;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.RadioButton rdRight;
        private System.Windows.Forms.RadioButton rdLeft;
        private System.Windows.Forms.Label lblIconDisplayTitle;
    }
}
