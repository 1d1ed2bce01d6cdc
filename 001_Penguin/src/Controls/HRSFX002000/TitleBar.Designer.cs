namespace Penguin.Controls.HRSFX002000 {
    partial class TitleBar {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pcLogo;
        private System.Windows.Forms.Panel pnlUser;
        private System.Windows.Forms.ToolTip ttTitleBar;
        private System.Windows.Forms.PictureBox ptbcreatenewuser;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pcLogo = new System.Windows.Forms.PictureBox();
			this.ttTitleBar = new System.Windows.Forms.ToolTip(this.components);
			this.ptbcreatenewuser = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pcLogo
			// 
			this.pcLogo.Location = new System.Drawing.Point( 0, 0 );
			this.pcLogo.Margin = new System.Windows.Forms.Padding(0);
			this.pcLogo.Name = "pcLogo";
			this.pcLogo.Size = new System.Drawing.Size( 129, 28 );
			this.pcLogo.TabIndex = 0;
			this.pcLogo.TabStop = false;
			// 
			// ttTitleBar
			// 
			this.ttTitleBar.AutoPopDelay = 0;
			this.ttTitleBar.InitialDelay = 500;
			this.ttTitleBar.ReshowDelay = 100;
			this.ttTitleBar.ShowAlways = true;
			// 
			// ptbcreatenewuser
			// 
			this.ptbcreatenewuser.BackColor = System.Drawing.SystemColors.Control;
			this.ptbcreatenewuser.Location = new System.Drawing.Point(132, 0);
			this.ptbcreatenewuser.Name = "ptbcreatenewuser";
			this.ptbcreatenewuser.Size = new System.Drawing.Size(100, 28);
			this.ptbcreatenewuser.TabIndex = 1;
			this.ptbcreatenewuser.TabStop = false;
			this.ptbcreatenewuser.Click += new System.EventHandler(this.ptbcreatenewuser_Click);
			// 
			// TitleBar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.ptbcreatenewuser);
			this.Controls.Add(this.pcLogo);
			this.Name = "TitleBar";
			this.Size = new System.Drawing.Size( 976, 28 );
			this.ResumeLayout(false);

		}

		#endregion

	}
}
