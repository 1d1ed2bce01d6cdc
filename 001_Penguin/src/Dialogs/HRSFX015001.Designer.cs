namespace Penguin.Dialogs
{
    partial class HRSFX015001
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMailAddr = new System.Windows.Forms.TextBox();
            this.lblMailAddr = new System.Windows.Forms.Label();
            this.btnOK = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txtMailAddr
            // 
            this.txtMailAddr.Location = new System.Drawing.Point(87, 18);
            this.txtMailAddr.MaxLength = 128;
            this.txtMailAddr.Name = "txtMailAddr";
            this.txtMailAddr.Size = new System.Drawing.Size(199, 19);
            this.txtMailAddr.TabIndex = 1;
            // 
            // lblMailAddr
            // 
            this.lblMailAddr.AutoSize = true;
            this.lblMailAddr.Location = new System.Drawing.Point(10, 20);
            this.lblMailAddr.Name = "lblMailAddr";
            this.lblMailAddr.Size = new System.Drawing.Size(0, 12);
            this.lblMailAddr.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Location = new System.Drawing.Point(76, 51);
            this.btnOK.Name = "btnOK";
            this.btnOK.ReadOnly = false;
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(157, 51);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = null;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // HRSFX015001
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 77);
            this.Controls.Add(this.txtMailAddr);
            this.Controls.Add(this.lblMailAddr);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(316, 105);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.Name = "HRSFX015001";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.HRSFX015001_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMailAddr;
        private System.Windows.Forms.TextBox txtMailAddr;
        private Penguin.Controls.Components.PCButton btnOK;
        private Penguin.Controls.Components.PCButton btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
