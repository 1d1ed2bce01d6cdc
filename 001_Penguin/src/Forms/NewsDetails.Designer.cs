namespace Penguin.Forms
{
    partial class NewsDetails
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
            this.rtxtDetails = new Penguin.Controls.ViewOnlyRichTextBox();
            this.SuspendLayout();
            // 
            // rtxtDetails
            // 
            this.rtxtDetails.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rtxtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtDetails.Location = new System.Drawing.Point(0, 0);
            this.rtxtDetails.Name = "rtxtDetails";
            this.rtxtDetails.ReadOnly = true;
            this.rtxtDetails.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtxtDetails.Size = new System.Drawing.Size(326, 384);
            this.rtxtDetails.TabIndex = 0;
            this.rtxtDetails.Text = "";
            // 
            // NewsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(326, 384);
            this.Controls.Add(this.rtxtDetails);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewsDetails";
            this.Text = "NewsDetails";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewsDetails_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private Penguin.Controls.ViewOnlyRichTextBox rtxtDetails;
    }
}
