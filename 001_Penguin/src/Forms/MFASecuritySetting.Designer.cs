namespace Penguin.Forms
{
    partial class MFASecuritySetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Components.PCButton btnDecide;
        private Controls.Components.PCButton btnClose;
        private System.Windows.Forms.Label lblPinTitle;
        private System.Windows.Forms.Label lblEnterMessage;
        private System.Windows.Forms.Label lblIntro;
        private Controls.CustomControl.CustomPanel pnContent;
        private System.Windows.Forms.TextBox txtPinInput;
        private Cytara.Controls.DisableEffectCheckbox chkEnableTwoFactor;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDecide = new Controls.Components.PCButton();
            this.btnClose = new Controls.Components.PCButton();
            this.pnContent = new Controls.CustomControl.CustomPanel();
            this.chkEnableTwoFactor = new Cytara.Controls.DisableEffectCheckbox();
            this.txtPinInput = new System.Windows.Forms.TextBox();
            this.lblPinTitle = new System.Windows.Forms.Label();
            this.lblEnterMessage = new System.Windows.Forms.Label();
            this.lblIntro = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.Location = new System.Drawing.Point(120, 235);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(84, 21);
            this.btnDecide.TabIndex = 4;
            this.btnDecide.Text = "button1";
            this.btnDecide.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(207, 235);
            this.btnClose.Name = "btnClose";
            this.btnClose.ReadOnly = false;
            this.btnClose.Size = new System.Drawing.Size(83, 21);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "button2";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnContent
            // 
            this.pnContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnContent.Controls.Add(this.chkEnableTwoFactor);
            this.pnContent.Controls.Add(this.txtPinInput);
            this.pnContent.Controls.Add(this.lblPinTitle);
            this.pnContent.Controls.Add(this.lblEnterMessage);
            this.pnContent.Controls.Add(this.lblIntro);
            this.pnContent.Location = new System.Drawing.Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(403, 226);
            this.pnContent.TabIndex = 3;
            this.pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // checkBox1
            // 
            this.chkEnableTwoFactor.AutoSize = true;
            this.chkEnableTwoFactor.Checked = true;
            this.chkEnableTwoFactor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTwoFactor.Location = new System.Drawing.Point(20, 150);
            this.chkEnableTwoFactor.Name = "checkBox1";
            this.chkEnableTwoFactor.Size = new System.Drawing.Size(162, 17);
            this.chkEnableTwoFactor.TabIndex = 14;
            this.chkEnableTwoFactor.Text = "Enable two-factor authentication";
            this.chkEnableTwoFactor.TextDraw = null;
            this.chkEnableTwoFactor.UseVisualStyleBackColor = true;
            // 
            // txtPinInput
            // 
            this.txtPinInput.Location = new System.Drawing.Point(208, 192);
            this.txtPinInput.Name = "txtPinInput";
            this.txtPinInput.PasswordChar = '*';
            this.txtPinInput.Size = new System.Drawing.Size(139, 19);
            this.txtPinInput.TabIndex = 4;
            this.txtPinInput.MaxLength = 4;
            // 
            // lblPinTitle
            // 
            this.lblPinTitle.AutoSize = true;
            this.lblPinTitle.Location = new System.Drawing.Point(150, 195);
            this.lblPinTitle.Name = "lblPinTitle";
            this.lblPinTitle.Size = new System.Drawing.Size(39, 13);
            this.lblPinTitle.TabIndex = 11;
            this.lblPinTitle.Text = "label2";
            // 
            // lblEnterMessage
            // 
            this.lblEnterMessage.Location = new System.Drawing.Point(4, 170);
            this.lblEnterMessage.Name = "lblEnterMessage";
            this.lblEnterMessage.Size = new System.Drawing.Size(391, 19);
            this.lblEnterMessage.TabIndex = 10;
            this.lblEnterMessage.Text = "label2";
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new System.Drawing.Point(4, 10);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(391, 133);
            this.lblIntro.TabIndex = 8;
            this.lblIntro.Text = "label1";
            // 
            // MFASecuritySetting
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(411, 260);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDecide);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(429, 307);
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.Name = "MFASecuritySetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Two stage authentication";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
