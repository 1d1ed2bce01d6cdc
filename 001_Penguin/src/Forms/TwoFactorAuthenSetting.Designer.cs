namespace Penguin.Forms
{
    partial class TwoFactorAuthenSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Components.PCButton btnClose;
        private System.Windows.Forms.Label lblIntro;
        private Controls.CustomControl.CustomPanel pnContent;
        private Cytara.Controls.DisableEffectCheckbox chkEnableTwoFactor;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.btnClose = new Controls.Components.PCButton();
            this.pnContent = new Controls.CustomControl.CustomPanel();
            this.chkEnableTwoFactor = new Cytara.Controls.DisableEffectCheckbox();
            this.lblIntro = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(366, 215);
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
            this.pnContent.Controls.Add(this.lblIntro);
            this.pnContent.EnableAutoScrollVertical = true;
            this.pnContent.Location = new System.Drawing.Point(4, 5);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(453, 206);
            this.pnContent.TabIndex = 3;
            this.pnContent.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // chkEnableTwoFactor
            // 
            this.chkEnableTwoFactor.AutoSize = true;
            this.chkEnableTwoFactor.Checked = true;
            this.chkEnableTwoFactor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTwoFactor.Location = new System.Drawing.Point(15, 180);
            this.chkEnableTwoFactor.Name = "chkEnableTwoFactor";
            this.chkEnableTwoFactor.Size = new System.Drawing.Size(174, 20);
            this.chkEnableTwoFactor.TabIndex = 14;
            this.chkEnableTwoFactor.Text = "Enable two-factor authentication";
            this.chkEnableTwoFactor.TextDraw = null;
            this.chkEnableTwoFactor.UseVisualStyleBackColor = true;
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new System.Drawing.Point(4, 10);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(445, 163);
            this.lblIntro.TabIndex = 8;
            this.lblIntro.Text = "label1";
            // 
            // TwoFactorAuthenSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(461, 240);
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.btnClose);
            this.Name = "TwoFactorAuthenSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Two-factor authentication settings";
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
