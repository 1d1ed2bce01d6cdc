using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using Penguin.Controls.CustomControl;

namespace Penguin.Controls.HRSFX061001
{
	public partial class CtrlConfirmChangeOrderCommon
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblExeConditionTitle = new Label();
			lblSellBuyTitle = new Label();
			flPanelContainer = new FlowLayoutPanel();
			panelCommon = new CustomPanel();
			sellBuyPicture = new PictureBox();
			lblDispExeCondition = new Label();
			pnlTriggerPrice = new CustomPanel();
			lblTriggerPriceValue = new Label();
			lblTriggerPriceTitle = new Label();
			panelLimt_StopLoss = new CustomPanel();
			lblDispSpecRate = new Label();
			lblSpecRateTitle = new Label();
			panel_SpecTime = new CustomPanel();
			lblDispDate = new Label();
			lblDispHourMinute = new Label();
			lblSpecTimeTitle = new Label();
			panel_Expiration = new CustomPanel();
			lblDispExpiration = new Label();
			lblExpirationTitle = new Label();
			pnlExpireTime = new CustomPanel();
			lblExpireTime = new Label();
			pnRepeatTime = new CustomPanel();
			lblRepeatEnd = new Label();
			lblRepeatEndTitle = new Label();
			lblRepeatStart = new Label();
			lblRepeatStartTitle = new Label();
			lblRepeatTime = new Label();
			lblRepeatTimeTitle = new Label();
			panelContainer = new CustomPanel();
			flPanelContainer.SuspendLayout();
			panelCommon.SuspendLayout();
			pnlTriggerPrice.SuspendLayout();
			panelLimt_StopLoss.SuspendLayout();
			panel_SpecTime.SuspendLayout();
			panel_Expiration.SuspendLayout();
			pnlExpireTime.SuspendLayout();
			pnRepeatTime.SuspendLayout();
			SuspendLayout();
			lblExeConditionTitle.AutoSize = true;
			lblExeConditionTitle.Location = new System.Drawing.Point(1, 30);
			lblExeConditionTitle.Name = js.bta(207452);
			lblExeConditionTitle.Size = new System.Drawing.Size(67, 17);
			lblExeConditionTitle.TabIndex = 49;
			lblExeConditionTitle.Text = js.bta(207389);
			lblSellBuyTitle.AutoSize = true;
			lblSellBuyTitle.Location = new System.Drawing.Point(1, 8);
			lblSellBuyTitle.Name = js.bta(207534);
			lblSellBuyTitle.Size = new System.Drawing.Size(55, 17);
			lblSellBuyTitle.TabIndex = 50;
			lblSellBuyTitle.Text = js.bta(207495);
			flPanelContainer.AutoSize = true;
			flPanelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flPanelContainer.Controls.Add(panelCommon);
			flPanelContainer.Controls.Add(pnlTriggerPrice);
			flPanelContainer.Controls.Add(panelLimt_StopLoss);
			flPanelContainer.Controls.Add(panel_SpecTime);
			flPanelContainer.Controls.Add(panel_Expiration);
			flPanelContainer.Controls.Add(pnlExpireTime);
			flPanelContainer.Controls.Add(pnRepeatTime);
			flPanelContainer.FlowDirection = FlowDirection.TopDown;
			flPanelContainer.Location = new System.Drawing.Point(0, 0);
			flPanelContainer.Margin = new Padding(0);
			flPanelContainer.Name = js.bta(207188);
			flPanelContainer.Size = new System.Drawing.Size(240, 267);
			flPanelContainer.TabIndex = 57;
			panelCommon.Controls.Add(sellBuyPicture);
			panelCommon.Controls.Add(lblDispExeCondition);
			panelCommon.Controls.Add(lblExeConditionTitle);
			panelCommon.Controls.Add(lblSellBuyTitle);
			panelCommon.Location = new System.Drawing.Point(0, 0);
			panelCommon.Margin = new Padding(0);
			panelCommon.Name = js.bta(208550);
			panelCommon.Padding = new Padding(3, 0, 0, 0);
			panelCommon.Size = new System.Drawing.Size(240, 51);
			panelCommon.TabIndex = 53;
			sellBuyPicture.Location = new System.Drawing.Point(90, 3);
			sellBuyPicture.Name = js.bta(208268);
			sellBuyPicture.Size = new System.Drawing.Size(22, 22);
			sellBuyPicture.TabIndex = 55;
			sellBuyPicture.TabStop = false;
			lblDispExeCondition.AutoSize = true;
			lblDispExeCondition.Location = new System.Drawing.Point(85, 30);
			lblDispExeCondition.Name = js.bta(207995);
			lblDispExeCondition.Size = new System.Drawing.Size(124, 17);
			lblDispExeCondition.TabIndex = 53;
			lblDispExeCondition.Text = js.bta(207983);
			pnlTriggerPrice.Controls.Add(lblTriggerPriceValue);
			pnlTriggerPrice.Controls.Add(lblTriggerPriceTitle);
			pnlTriggerPrice.Location = new System.Drawing.Point(0, 51);
			pnlTriggerPrice.Margin = new Padding(0);
			pnlTriggerPrice.Name = js.bta(207938);
			pnlTriggerPrice.Padding = new Padding(3, 0, 0, 0);
			pnlTriggerPrice.Size = new System.Drawing.Size(240, 26);
			pnlTriggerPrice.TabIndex = 51;
			lblTriggerPriceValue.AutoSize = true;
			lblTriggerPriceValue.Location = new System.Drawing.Point(85, 4);
			lblTriggerPriceValue.Name = js.bta(207922);
			lblTriggerPriceValue.Size = new System.Drawing.Size(46, 17);
			lblTriggerPriceValue.TabIndex = 33;
			lblTriggerPriceValue.Text = js.bta(207911);
			lblTriggerPriceTitle.AutoSize = true;
			lblTriggerPriceTitle.Location = new System.Drawing.Point(1, 4);
			lblTriggerPriceTitle.Name = js.bta(207918);
			lblTriggerPriceTitle.Size = new System.Drawing.Size(38, 17);
			lblTriggerPriceTitle.TabIndex = 34;
			lblTriggerPriceTitle.Text = js.bta(207875);
			panelLimt_StopLoss.Controls.Add(lblDispSpecRate);
			panelLimt_StopLoss.Controls.Add(lblSpecRateTitle);
			panelLimt_StopLoss.Location = new System.Drawing.Point(0, 77);
			panelLimt_StopLoss.Margin = new Padding(0);
			panelLimt_StopLoss.Name = js.bta(207880);
			panelLimt_StopLoss.Padding = new Padding(3, 0, 0, 0);
			panelLimt_StopLoss.Size = new System.Drawing.Size(240, 26);
			panelLimt_StopLoss.TabIndex = 50;
			lblDispSpecRate.AutoSize = true;
			lblDispSpecRate.Location = new System.Drawing.Point(85, 4);
			lblDispSpecRate.Name = js.bta(208123);
			lblDispSpecRate.Size = new System.Drawing.Size(112, 17);
			lblDispSpecRate.TabIndex = 33;
			lblDispSpecRate.Text = js.bta(208123);
			lblSpecRateTitle.AutoSize = true;
			lblSpecRateTitle.Location = new System.Drawing.Point(1, 4);
			lblSpecRateTitle.Name = js.bta(208107);
			lblSpecRateTitle.Size = new System.Drawing.Size(38, 17);
			lblSpecRateTitle.TabIndex = 34;
			lblSpecRateTitle.Text = js.bta(207875);
			panel_SpecTime.Controls.Add(lblDispDate);
			panel_SpecTime.Controls.Add(lblDispHourMinute);
			panel_SpecTime.Controls.Add(lblSpecTimeTitle);
			panel_SpecTime.Location = new System.Drawing.Point(0, 103);
			panel_SpecTime.Margin = new Padding(0);
			panel_SpecTime.Name = js.bta(208092);
			panel_SpecTime.Padding = new Padding(3, 0, 0, 0);
			panel_SpecTime.Size = new System.Drawing.Size(240, 43);
			panel_SpecTime.TabIndex = 51;
			lblDispDate.AutoSize = true;
			lblDispDate.Location = new System.Drawing.Point(85, 6);
			lblDispDate.Name = js.bta(208075);
			lblDispDate.Size = new System.Drawing.Size(86, 17);
			lblDispDate.TabIndex = 45;
			lblDispDate.Text = js.bta(208055);
			lblDispHourMinute.AutoSize = true;
			lblDispHourMinute.Location = new System.Drawing.Point(85, 25);
			lblDispHourMinute.Name = js.bta(208032);
			lblDispHourMinute.Size = new System.Drawing.Size(81, 17);
			lblDispHourMinute.TabIndex = 43;
			lblDispHourMinute.Text = js.bta(208018);
			lblSpecTimeTitle.AutoSize = true;
			lblSpecTimeTitle.Location = new System.Drawing.Point(1, 6);
			lblSpecTimeTitle.Name = js.bta(208029);
			lblSpecTimeTitle.Size = new System.Drawing.Size(71, 17);
			lblSpecTimeTitle.TabIndex = 37;
			lblSpecTimeTitle.Text = js.bta(205670);
			panel_Expiration.Controls.Add(lblDispExpiration);
			panel_Expiration.Controls.Add(lblExpirationTitle);
			panel_Expiration.Location = new System.Drawing.Point(0, 146);
			panel_Expiration.Margin = new Padding(0);
			panel_Expiration.Name = js.bta(205679);
			panel_Expiration.Padding = new Padding(3, 0, 0, 0);
			panel_Expiration.Size = new System.Drawing.Size(240, 26);
			panel_Expiration.TabIndex = 52;
			panel_Expiration.Paint += panel_Expiration_Paint;
			lblDispExpiration.AutoSize = true;
			lblDispExpiration.Location = new System.Drawing.Point(85, 5);
			lblDispExpiration.Name = js.bta(205642);
			lblDispExpiration.Size = new System.Drawing.Size(102, 17);
			lblDispExpiration.TabIndex = 46;
			lblDispExpiration.Text = js.bta(205602);
			lblExpirationTitle.AutoSize = true;
			lblExpirationTitle.Location = new System.Drawing.Point(1, 5);
			lblExpirationTitle.Name = js.bta(205569);
			lblExpirationTitle.Size = new System.Drawing.Size(70, 17);
			lblExpirationTitle.TabIndex = 35;
			lblExpirationTitle.Text = js.bta(205737);
			pnlExpireTime.Controls.Add(lblExpireTime);
			pnlExpireTime.Location = new System.Drawing.Point(0, 172);
			pnlExpireTime.Margin = new Padding(0);
			pnlExpireTime.Name = js.bta(205431);
			pnlExpireTime.Padding = new Padding(3, 0, 0, 0);
			pnlExpireTime.Size = new System.Drawing.Size(240, 26);
			pnlExpireTime.TabIndex = 53;
			lblExpireTime.AutoSize = true;
			lblExpireTime.Location = new System.Drawing.Point(85, 5);
			lblExpireTime.Name = js.bta(205395);
			lblExpireTime.Size = new System.Drawing.Size(102, 17);
			lblExpireTime.TabIndex = 46;
			lblExpireTime.Text = js.bta(205602);
			pnRepeatTime.Controls.Add(lblRepeatEnd);
			pnRepeatTime.Controls.Add(lblRepeatEndTitle);
			pnRepeatTime.Controls.Add(lblRepeatStart);
			pnRepeatTime.Controls.Add(lblRepeatStartTitle);
			pnRepeatTime.Controls.Add(lblRepeatTime);
			pnRepeatTime.Controls.Add(lblRepeatTimeTitle);
			pnRepeatTime.Dock = DockStyle.Fill;
			pnRepeatTime.Location = new System.Drawing.Point(0, 198);
			pnRepeatTime.Margin = new Padding(0);
			pnRepeatTime.Name = js.bta(205565);
			pnRepeatTime.Padding = new Padding(3, 0, 0, 0);
			pnRepeatTime.Size = new System.Drawing.Size(240, 69);
			pnRepeatTime.TabIndex = 58;
			lblRepeatEnd.AutoSize = true;
			lblRepeatEnd.Location = new System.Drawing.Point(85, 47);
			lblRepeatEnd.Name = js.bta(205534);
			lblRepeatEnd.Size = new System.Drawing.Size(38, 17);
			lblRepeatEnd.TabIndex = 40;
			lblRepeatEnd.Text = js.bta(205493);
			lblRepeatEndTitle.AutoSize = true;
			lblRepeatEndTitle.Location = new System.Drawing.Point(3, 47);
			lblRepeatEndTitle.Name = js.bta(205498);
			lblRepeatEndTitle.Size = new System.Drawing.Size(71, 17);
			lblRepeatEndTitle.TabIndex = 41;
			lblRepeatEndTitle.Text = js.bta(205670);
			lblRepeatStart.AutoSize = true;
			lblRepeatStart.Location = new System.Drawing.Point(85, 26);
			lblRepeatStart.Name = js.bta(205462);
			lblRepeatStart.Size = new System.Drawing.Size(38, 17);
			lblRepeatStart.TabIndex = 38;
			lblRepeatStart.Text = js.bta(205493);
			lblRepeatStartTitle.AutoSize = true;
			lblRepeatStartTitle.Location = new System.Drawing.Point(3, 26);
			lblRepeatStartTitle.Name = js.bta(205177);
			lblRepeatStartTitle.Size = new System.Drawing.Size(71, 17);
			lblRepeatStartTitle.TabIndex = 39;
			lblRepeatStartTitle.Text = js.bta(205670);
			lblRepeatTime.AutoSize = true;
			lblRepeatTime.Location = new System.Drawing.Point(85, 5);
			lblRepeatTime.Name = js.bta(205141);
			lblRepeatTime.Size = new System.Drawing.Size(38, 17);
			lblRepeatTime.TabIndex = 35;
			lblRepeatTime.Text = js.bta(205493);
			lblRepeatTimeTitle.AutoSize = true;
			lblRepeatTimeTitle.Location = new System.Drawing.Point(3, 5);
			lblRepeatTimeTitle.Name = js.bta(205089);
			lblRepeatTimeTitle.Size = new System.Drawing.Size(71, 17);
			lblRepeatTimeTitle.TabIndex = 37;
			lblRepeatTimeTitle.Text = js.bta(205670);
			panelContainer.AutoSize = true;
			panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panelContainer.Location = new System.Drawing.Point(66, 80);
			panelContainer.Name = js.bta(205068);
			panelContainer.Size = new System.Drawing.Size(0, 0);
			panelContainer.TabIndex = 56;
			AutoScaleMode = AutoScaleMode.Inherit;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = System.Drawing.Color.SteelBlue;
			Controls.Add(flPanelContainer);
			Controls.Add(panelContainer);
			Margin = new Padding(0);
			Name = js.bta(205265);
			Size = new System.Drawing.Size(240, 267);
			Load += new EventHandler(CtrlConfirmChangeOrderCommon_Load);
			flPanelContainer.ResumeLayout(false);
			panelCommon.ResumeLayout(false);
			panelCommon.PerformLayout();
			pnlTriggerPrice.ResumeLayout(false);
			pnlTriggerPrice.PerformLayout();
			panelLimt_StopLoss.ResumeLayout(false);
			panelLimt_StopLoss.PerformLayout();
			panel_SpecTime.ResumeLayout(false);
			panel_SpecTime.PerformLayout();
			panel_Expiration.ResumeLayout(false);
			panel_Expiration.PerformLayout();
			pnlExpireTime.ResumeLayout(false);
			pnlExpireTime.PerformLayout();
			pnRepeatTime.ResumeLayout(false);
			pnRepeatTime.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private Label lblExeConditionTitle;

		private Label lblSellBuyTitle;

		private FlowLayoutPanel flPanelContainer;

		private Label lblDispSpecRate;

		private Label lblSpecRateTitle;

		private Label lblSpecTimeTitle;

		private Label lblExpirationTitle;

		private Label lblDispExeCondition;

		private Label lblDispHourMinute;

		private Label lblDispDate;

		private Label lblDispExpiration;

		private Label lblExpireTime;

		private PictureBox sellBuyPicture;

		private CustomPanel panelCommon;

		private CustomPanel panelLimt_StopLoss;

		private CustomPanel panel_SpecTime;

		private CustomPanel panel_Expiration;

		private CustomPanel panelContainer;

		private CustomPanel pnlExpireTime;

		private CustomPanel pnlTriggerPrice;

		private Label lblTriggerPriceValue;

		private Label lblTriggerPriceTitle;

		private CustomPanel pnRepeatTime;

		private Label lblRepeatEnd;

		private Label lblRepeatEndTitle;

		private Label lblRepeatStart;

		private Label lblRepeatStartTitle;

		private Label lblRepeatTime;

		private Label lblRepeatTimeTitle;
	}
}
