#pragma warning disable 1591

namespace Penguin.Controls.ZALNETIX
{
    partial class NewstelopSpeedSetting
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbNewstelopSpeedSetting = new Penguin.Controls.CustomGroupBox();
            this.rdFast = new Penguin.Controls.CustomRadiobutton();
            this.rdNormal = new Penguin.Controls.CustomRadiobutton();
            this.rdSlow = new Penguin.Controls.CustomRadiobutton();
            this.gbNewstelopSpeedSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbNewstelopSpeedSetting
            // 
            this.gbNewstelopSpeedSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gbNewstelopSpeedSetting.BorderColor = System.Drawing.Color.Black;
            this.gbNewstelopSpeedSetting.BorderSize = 1;
            this.gbNewstelopSpeedSetting.Controls.Add(this.rdSlow);
            this.gbNewstelopSpeedSetting.Controls.Add(this.rdNormal);
            this.gbNewstelopSpeedSetting.Controls.Add(this.rdFast);
            this.gbNewstelopSpeedSetting.Location = new System.Drawing.Point(0, 0);
            this.gbNewstelopSpeedSetting.Name = "gbNewstelopSpeedSetting";
            this.gbNewstelopSpeedSetting.Size = new System.Drawing.Size(456, 56);
            this.gbNewstelopSpeedSetting.TabIndex = 0;
            this.gbNewstelopSpeedSetting.TextColor = System.Drawing.Color.Black;
            // 
            // rdFast
            // 
            this.rdFast.AutoSize = true;
            this.rdFast.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdFast.Location = new System.Drawing.Point(34, 18);
            this.rdFast.Name = "RdFast";
            this.rdFast.Size = new System.Drawing.Size(159, 21);
            this.rdFast.TabIndex = 2;
            this.rdFast.TabStop = true;
            this.rdFast.Text = "速い";
            this.rdFast.UseVisualStyleBackColor = true;
            // 
            // rdNormal
            // 
            this.rdNormal.AutoSize = true;
            this.rdNormal.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdNormal.Location = new System.Drawing.Point(193, 18);
            this.rdNormal.Name = "RdNormal";
            this.rdNormal.Size = new System.Drawing.Size(159, 21);
            this.rdNormal.TabIndex = 3;
            this.rdNormal.TabStop = true;
            this.rdNormal.Text = "普通";
            this.rdNormal.UseVisualStyleBackColor = true;
            // 
            // rdSlow
            // 
            this.rdSlow.AutoSize = true;
            this.rdSlow.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdSlow.Location = new System.Drawing.Point(382, 18);
            this.rdSlow.Name = "RdNormal";
            this.rdSlow.Size = new System.Drawing.Size(159, 21);
            this.rdSlow.TabIndex = 3;
            this.rdSlow.TabStop = true;
            this.rdSlow.Text = "普通";
            this.rdSlow.UseVisualStyleBackColor = true;
            // 
            // NewstelopSpeedSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbNewstelopSpeedSetting);
            this.Name = "NewstelopSpeedSetting";
            this.Size = new System.Drawing.Size(456, 56);
            this.gbNewstelopSpeedSetting.ResumeLayout(false);
            this.gbNewstelopSpeedSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Penguin.Controls.CustomGroupBox gbNewstelopSpeedSetting;
        private Penguin.Controls.CustomRadiobutton rdNormal;
        private Penguin.Controls.CustomRadiobutton rdFast;
        private Penguin.Controls.CustomRadiobutton rdSlow;
    }
}
#pragma warning restore 1591
