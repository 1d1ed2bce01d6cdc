using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX061001
{
	partial class CtrConfirmChangeOrderIFDONE
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナによって生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
			this.panelIfTitle = new Penguin.Controls.CustomControl.CustomPanel();
			this.panelIfContainer = new Penguin.Controls.CustomControl.CustomPanel();
			this.panelDoneContainer = new Penguin.Controls.CustomControl.CustomPanel();
			this.lblDoneTrailTitle = new System.Windows.Forms.Label();
			this.lblDispDoneExeCondition = new System.Windows.Forms.Label();
			this.lblDispDoneRateOrTrail = new System.Windows.Forms.Label();
			this.lblDispDoneExpiration = new System.Windows.Forms.Label();
			this.lblDoneExpirationTitle = new System.Windows.Forms.Label();
			this.lblDoneRateTitle = new System.Windows.Forms.Label();
			this.lblDoneSellBuyTitle = new System.Windows.Forms.Label();
			this.lblDoneExeConditionTitle = new System.Windows.Forms.Label();
			this.doneSellBuyPicture = new System.Windows.Forms.PictureBox();
			this.doneTitleLabel = new System.Windows.Forms.Label();
			this.ifTitleLabel = new System.Windows.Forms.Label();
			this.flPanelContainer.SuspendLayout();
			this.panelIfTitle.SuspendLayout();
			this.panelDoneContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// flPanelContainer
			// 
			this.flPanelContainer.AutoSize = true;
			this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flPanelContainer.Controls.Add(this.panelIfTitle);
			this.flPanelContainer.Controls.Add(this.panelIfContainer);
			this.flPanelContainer.Controls.Add(this.panelDoneContainer);
			this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
			this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.flPanelContainer.Name = "flPanelContainer";
			this.flPanelContainer.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.flPanelContainer.Size = new System.Drawing.Size(246, 188);
			this.flPanelContainer.TabIndex = 57;
			// 
			// panelIfTitle
			// 
			this.panelIfTitle.Controls.Add(this.ifTitleLabel);
			this.panelIfTitle.Location = new System.Drawing.Point(6, 0);
			this.panelIfTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelIfTitle.Name = "panelIfTitle";
			this.panelIfTitle.Size = new System.Drawing.Size(240, 20);
			this.panelIfTitle.TabIndex = 53;
			// 
			// panelIfContainer
			// 
			this.panelIfContainer.Location = new System.Drawing.Point(6, 23);
			this.panelIfContainer.Margin = new System.Windows.Forms.Padding(0);
			this.panelIfContainer.Name = "panelIfContainer";
			this.panelIfContainer.Size = new System.Drawing.Size(240, 50);
			this.panelIfContainer.TabIndex = 50;
			// 
			// panelDoneContainer
			// 
			this.panelDoneContainer.Controls.Add(this.doneTitleLabel);
			this.panelDoneContainer.Controls.Add(this.doneSellBuyPicture);
			this.panelDoneContainer.Controls.Add(this.lblDoneTrailTitle);
			this.panelDoneContainer.Controls.Add(this.lblDispDoneExeCondition);
			this.panelDoneContainer.Controls.Add(this.lblDispDoneRateOrTrail);
			this.panelDoneContainer.Controls.Add(this.lblDispDoneExpiration);
			this.panelDoneContainer.Controls.Add(this.lblDoneExpirationTitle);
			this.panelDoneContainer.Controls.Add(this.lblDoneRateTitle);
			this.panelDoneContainer.Controls.Add(this.lblDoneSellBuyTitle);
			this.panelDoneContainer.Controls.Add(this.lblDoneExeConditionTitle);
			this.panelDoneContainer.Location = new System.Drawing.Point(6, 78);
			this.panelDoneContainer.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.panelDoneContainer.Name = "panelDoneContainer";
			this.panelDoneContainer.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.panelDoneContainer.Size = new System.Drawing.Size(240, 110);
			this.panelDoneContainer.TabIndex = 55;
			// 
			// lblDoneTrailTitle
			// 
			this.lblDoneTrailTitle.AutoSize = true;
			this.lblDoneTrailTitle.Location = new System.Drawing.Point(3, 69);
			this.lblDoneTrailTitle.Name = "lblDoneTrailTitle";
			this.lblDoneTrailTitle.Size = new System.Drawing.Size(27, 13);
			this.lblDoneTrailTitle.TabIndex = 69;
			this.lblDoneTrailTitle.Text = "トレール";
			// 
			// lblDispDoneExeCondition
			// 
			this.lblDispDoneExeCondition.AutoSize = true;
			this.lblDispDoneExeCondition.Location = new System.Drawing.Point(85, 47);
			this.lblDispDoneExeCondition.Name = "lblDispDoneExeCondition";
			this.lblDispDoneExeCondition.Size = new System.Drawing.Size(69, 13);
			this.lblDispDoneExeCondition.TabIndex = 68;
			this.lblDispDoneExeCondition.Text = "売指/買指替約定";
			// 
			// lblDispDoneRateOrTrail
			// 
			this.lblDispDoneRateOrTrail.AutoSize = true;
			this.lblDispDoneRateOrTrail.Location = new System.Drawing.Point(85, 69);
			this.lblDispDoneRateOrTrail.Name = "lblDispDoneRateOrTrail";
			this.lblDispDoneRateOrTrail.Size = new System.Drawing.Size(30, 13);
			this.lblDispDoneRateOrTrail.TabIndex = 67;
			this.lblDispDoneRateOrTrail.Text = "2.185";
			// 
			// lblDispDoneExpiration
			// 
			this.lblDispDoneExpiration.AutoSize = true;
			this.lblDispDoneExpiration.Location = new System.Drawing.Point(85, 91);
			this.lblDispDoneExpiration.Name = "lblDispDoneExpiration";
			this.lblDispDoneExpiration.Size = new System.Drawing.Size(29, 13);
			this.lblDispDoneExpiration.TabIndex = 66;
			this.lblDispDoneExpiration.Text = "FAS";
			// 
			// lblDoneExpirationTitle
			// 
			this.lblDoneExpirationTitle.AutoSize = true;
			this.lblDoneExpirationTitle.Location = new System.Drawing.Point(3, 91);
			this.lblDoneExpirationTitle.Name = "lblDoneExpirationTitle";
			this.lblDoneExpirationTitle.Size = new System.Drawing.Size(53, 13);
			this.lblDoneExpirationTitle.TabIndex = 65;
			this.lblDoneExpirationTitle.Text = "有効期間";
			// 
			// lblDoneRateTitle
			// 
			this.lblDoneRateTitle.AutoSize = true;
			this.lblDoneRateTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDoneRateTitle.Location = new System.Drawing.Point(3, 70);
			this.lblDoneRateTitle.Name = "lblDoneRateTitle";
			this.lblDoneRateTitle.Size = new System.Drawing.Size(30, 13);
			this.lblDoneRateTitle.TabIndex = 64;
			this.lblDoneRateTitle.Text = "レート";
			// 
			// lblDoneSellBuyTitle
			// 
			this.lblDoneSellBuyTitle.AutoSize = true;
			this.lblDoneSellBuyTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDoneSellBuyTitle.Location = new System.Drawing.Point(3, 25);
			this.lblDoneSellBuyTitle.Name = "lblDoneSellBuyTitle";
			this.lblDoneSellBuyTitle.Size = new System.Drawing.Size(42, 13);
			this.lblDoneSellBuyTitle.TabIndex = 58;
			this.lblDoneSellBuyTitle.Text = "発注区分";
			// 
			// lblDoneExeConditionTitle
			// 
			this.lblDoneExeConditionTitle.AutoSize = true;
			this.lblDoneExeConditionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDoneExeConditionTitle.Location = new System.Drawing.Point(3, 47);
			this.lblDoneExeConditionTitle.Name = "lblDoneExeConditionTitle";
			this.lblDoneExeConditionTitle.Size = new System.Drawing.Size(51, 13);
			this.lblDoneExeConditionTitle.TabIndex = 59;
			this.lblDoneExeConditionTitle.Text = "執行条件";
			// 
			// doneSellBuyPicture
			// 
			this.doneSellBuyPicture.Location = new System.Drawing.Point(90, 20);
			this.doneSellBuyPicture.Name = "doneSellBuyPicture";
			this.doneSellBuyPicture.Size = new System.Drawing.Size(22, 22);
			this.doneSellBuyPicture.TabIndex = 70;
			this.doneSellBuyPicture.TabStop = false;
			// 
			// doneTitleLabel
			// 
			this.doneTitleLabel.AutoSize = true;
			this.doneTitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.doneTitleLabel.Location = new System.Drawing.Point(3, 3);
			this.doneTitleLabel.Name = "doneTitleLabel";
			this.doneTitleLabel.Size = new System.Drawing.Size(38, 13);
			this.doneTitleLabel.TabIndex = 71;
			this.doneTitleLabel.Text = "ＤＯＮＥ";
			// 
			// ifTitleLabel
			// 
			this.ifTitleLabel.AutoSize = true;
			this.ifTitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ifTitleLabel.Location = new System.Drawing.Point(3, 3);
			this.ifTitleLabel.Name = "ifTitleLabel";
			this.ifTitleLabel.Size = new System.Drawing.Size(16, 13);
			this.ifTitleLabel.TabIndex = 72;
			this.ifTitleLabel.Text = "IF ";
			// 
			// CtrConfirmChangeOrderIFDONE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.Controls.Add(this.flPanelContainer);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CtrConfirmChangeOrderIFDONE";
			this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.Size = new System.Drawing.Size(252, 188);
			this.Load += new System.EventHandler(this.CtrConfirmChangeOrderIFDONE_Load);
			this.flPanelContainer.ResumeLayout(false);
			this.panelIfTitle.ResumeLayout(false);
			this.panelIfTitle.PerformLayout();
			this.panelDoneContainer.ResumeLayout(false);
			this.panelDoneContainer.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
		private System.Windows.Forms.Panel panelIfTitle;
		private System.Windows.Forms.Panel panelIfContainer;
		private System.Windows.Forms.Panel panelDoneContainer;
		private System.Windows.Forms.Label lblDoneRateTitle;
		private System.Windows.Forms.Label lblDoneSellBuyTitle;
		private System.Windows.Forms.Label lblDoneExeConditionTitle;
		private System.Windows.Forms.Label lblDoneExpirationTitle;
		private System.Windows.Forms.Label lblDispDoneExpiration;
		private System.Windows.Forms.Label lblDispDoneExeCondition;
		private System.Windows.Forms.Label lblDispDoneRateOrTrail;
		private System.Windows.Forms.Label lblDoneTrailTitle;
		PictureBox doneSellBuyPicture;
		Label ifTitleLabel;
		Label doneTitleLabel;
	}
}
