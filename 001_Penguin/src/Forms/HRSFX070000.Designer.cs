namespace Penguin.Forms
{
    partial class HRSFX070000
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null ;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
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
            this.panelRightContainer = new System.Windows.Forms.Panel();
            this.listBoxLeftContainer = new Penguin.Controls.Components.PListBox();
            this.pcButton1 = new Penguin.Controls.Components.PCButton();
            this.pcButton2 = new Penguin.Controls.Components.PCButton();
            this.pcButton3 = new Penguin.Controls.Components.PCButton();
            this.formBackground = new System.Windows.Forms.Panel();
            this.panelRightContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRightContainer
            // 
            this.panelRightContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRightContainer.Controls.Add(this.listBoxLeftContainer);
            this.panelRightContainer.Location = new System.Drawing.Point(7, 8);
            this.panelRightContainer.Name = "panelRightContainer";
            this.panelRightContainer.Size = new System.Drawing.Size(464, 430);
            this.panelRightContainer.TabIndex = 1;
            // 
            // listBoxLeftContainer
            // 
            this.listBoxLeftContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxLeftContainer.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.listBoxLeftContainer.FormattingEnabled = true;
            this.listBoxLeftContainer.ItemHeight = 14;
            this.listBoxLeftContainer.Location = new System.Drawing.Point(11, 5);
            this.listBoxLeftContainer.Name = "listBoxLeftContainer";
            this.listBoxLeftContainer.Size = new System.Drawing.Size(140, 368);
            this.listBoxLeftContainer.TabIndex = 1;
            this.listBoxLeftContainer.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox1_MeasureItem);
            this.listBoxLeftContainer.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // pcButton1
            // 
            this.pcButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pcButton1.BackColor = System.Drawing.Color.Transparent;
            this.pcButton1.Location = new System.Drawing.Point(84, 444);
            this.pcButton1.Name = "pcButton1";
            this.pcButton1.ReadOnly = false;
            this.pcButton1.Size = new System.Drawing.Size(75, 21);
            this.pcButton1.TabIndex = 2;
            this.pcButton1.Text = "OK";
            this.pcButton1.UseVisualStyleBackColor = true;
            this.pcButton1.Click += new System.EventHandler(this.pcButton1_Click);
            // 
            // pcButton2
            // 
            this.pcButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pcButton2.BackColor = System.Drawing.Color.Transparent;
            this.pcButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pcButton2.Location = new System.Drawing.Point(193, 444);
            this.pcButton2.Name = "pcButton2";
            this.pcButton2.ReadOnly = false;
            this.pcButton2.Size = new System.Drawing.Size(75, 21);
            this.pcButton2.TabIndex = 2;
            this.pcButton2.Text = "Cancel";
            this.pcButton2.UseVisualStyleBackColor = true;
            this.pcButton2.Click += new System.EventHandler(this.pcButton2_Click);
            // 
            // pcButton3
            // 
            this.pcButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pcButton3.BackColor = System.Drawing.Color.Transparent;
            this.pcButton3.Location = new System.Drawing.Point(304, 444);
            this.pcButton3.Name = "pcButton3";
            this.pcButton3.ReadOnly = false;
            this.pcButton3.Size = new System.Drawing.Size(75, 21);
            this.pcButton3.TabIndex = 2;
            this.pcButton3.Text = "Apply";
            this.pcButton3.UseVisualStyleBackColor = true;
            this.pcButton3.Click += new System.EventHandler(this.pcButton3_Click);
            // 
            // formBackground
            // 
            this.formBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formBackground.Location = new System.Drawing.Point(0, 0);
            this.formBackground.Name = "formBackground";
            this.formBackground.Size = new System.Drawing.Size(477, 473);
            this.formBackground.TabIndex = 4;
            // 
            // HRSFX070000
            // 
            this.AcceptButton = this.pcButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.pcButton2;
            this.ClientSize = new System.Drawing.Size(477, 473);
            this.Controls.Add(this.pcButton3);
            this.Controls.Add(this.pcButton2);
            this.Controls.Add(this.pcButton1);
            this.Controls.Add(this.panelRightContainer);
            this.Controls.Add(this.formBackground);
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HRSFX070000";
            this.Load += new System.EventHandler(this.HRSFX070000_Load);
            this.panelRightContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelRightContainer;
        private Penguin.Controls.Components.PListBox listBoxLeftContainer;
        private Penguin.Controls.Components.PCButton pcButton1;
        private Penguin.Controls.Components.PCButton pcButton2;
        private Penguin.Controls.Components.PCButton pcButton3;
        private System.Windows.Forms.Panel formBackground;
    }
}
