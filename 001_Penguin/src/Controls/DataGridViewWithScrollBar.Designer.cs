namespace Penguin.Controls
{
    partial class DataGridViewWithScrollBar
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.dataGridView = new Penguin.Controls.CustomDataGridview(null, isSort);
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(1, 1);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(500, 154);
            this.dataGridView.TabIndex = 0;
            // 
            // DataGridViewWithScrollBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dataGridView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DataGridViewWithScrollBar";
            this.Size = new System.Drawing.Size(503, 156);
            this.Load += new System.EventHandler(this.DataGridViewWithScrollBar_Load);
            this.ResumeLayout(false);
        }

        private CustomDataGridview dataGridView;
    }
}
