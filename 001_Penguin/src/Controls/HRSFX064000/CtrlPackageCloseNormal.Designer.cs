using Penguin.Controls.CustomControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX064000
{
	partial class CtrlPackageCloseNormal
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #region Designer

        private Penguin.Controls.CustomControl.CustomPanel panelTrailWidth;

        private Penguin.Controls.Components.PCNumericUpDown nudTrailWidth;
        private System.Windows.Forms.Label lblTrailTitle;
        private Penguin.Controls.CustomControl.CustomPanel panelLimit_Stop;

        private Penguin.Controls.Components.PCNumericUpDown nudRate;
        private System.Windows.Forms.Label lblDispRate;
        private System.Windows.Forms.Label lblDispSellBuy;

        private UserControl2 userCtrlTitle;
        private System.Windows.Forms.Label lblExeConditionTitle;
        private System.Windows.Forms.Label lblSellBuyTitle;
        private Penguin.Controls.CustomControl.CustomPanel panelCommon;
        private System.Windows.Forms.ComboBox cbbExeCondition;

        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private Penguin.Controls.CustomControl.CustomPanel panelExpiration;
        private System.Windows.Forms.ComboBox cbbExpiration;
        private System.Windows.Forms.Label lblExpirationTitle;
        private Penguin.Controls.CustomControl.CustomPanel paneldtpExpiration;
        private Penguin.Controls.Components.PDateTimePicker dtpExpiration;

        private Penguin.Controls.CustomControl.CustomPanel panelExpProfitLossLabel;
        private Penguin.Controls.CustomControl.CustomPanel panellUnitLabel;
        private System.Windows.Forms.FlowLayoutPanel flOCO1PanelProfitLoss;
        private Penguin.Controls.Components.PCNumericUpDown nudEstProfitLoss;
        private System.Windows.Forms.Label lblDispEstProfitLoss;
        private System.Windows.Forms.Label lblUnit;

        private Penguin.Controls.CustomControl.CustomPanel panelSpecTime;
        private Penguin.Controls.CustomControl.CustomPanel pnlExpireTime;
        private System.Windows.Forms.Label lblSpecTimeTitle;
        private System.Windows.Forms.Label lblSpecHour;
        private System.Windows.Forms.Label lblSpecMinute;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMinute;
        private Penguin.Controls.Components.PDateTimePicker dtpSpecTime;
        private System.Windows.Forms.ToolTip toolTipCtrlNormalClose;
        private System.Windows.Forms.TextBox txtExpireMinute;
        private System.Windows.Forms.TextBox txtExpireHour;
        private System.Windows.Forms.Label lblExpireHour;
        private System.Windows.Forms.Label lblExpireMinute;
        private CustomRadiobutton rdRate;
        private CustomRadiobutton rdEstProfitLoss;

        #region Tui
        private Penguin.Controls.CustomControl.CustomPanel pnlTriggerPrice;
        private Penguin.Controls.Components.PCNumericUpDown nudTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPriceTitle;
        #endregion Tui

        #region Method

        #region Fomart

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPackageCloseNormal));
            this.panelTrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
            this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.panelLimit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.flOCO1PanelProfitLoss = new System.Windows.Forms.FlowLayoutPanel();
            this.nudEstProfitLoss = new Penguin.Controls.Components.PCNumericUpDown();
            this.panelExpProfitLossLabel = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispEstProfitLoss = new System.Windows.Forms.Label();
            this.panellUnitLabel = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.rdRate = new CustomRadiobutton();
            this.rdEstProfitLoss = new CustomRadiobutton();
            this.nudRate = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblDispRate = new System.Windows.Forms.Label();
            this.panelCommon = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDispSellBuy = new System.Windows.Forms.Label();
            this.userCtrlTitle = new UserControl2();
            this.lblExeConditionTitle = new System.Windows.Forms.Label();
            this.lblSellBuyTitle = new System.Windows.Forms.Label();
            this.cbbExeCondition = new System.Windows.Forms.ComboBox();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            #region Tui
            this.pnlTriggerPrice = new Penguin.Controls.CustomControl.CustomPanel();
            this.nudTriggerPrice = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblTriggerPriceTitle = new System.Windows.Forms.Label();
            #endregion Tui
            this.panelSpecTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.lblSpecTimeTitle = new System.Windows.Forms.Label();
            this.lblSpecHour = new System.Windows.Forms.Label();
            this.lblSpecMinute = new System.Windows.Forms.Label();
            this.dtpSpecTime = new Penguin.Controls.Components.PDateTimePicker();
            this.panelExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.cbbExpiration = new System.Windows.Forms.ComboBox();
            this.lblExpirationTitle = new System.Windows.Forms.Label();
            this.paneldtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.dtpExpiration = new Penguin.Controls.Components.PDateTimePicker();
            this.pnlExpireTime = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.toolTipCtrlNormalClose = new System.Windows.Forms.ToolTip(this.components);
            this.btnTriggerValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.btnRateValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnRateValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.btnExpectedProfitlossValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnExpectedProfitlossValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnExpectedProfitlossValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnExpectedProfitlossValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTriggerList = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsRateList = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsExpectedProfitLossList = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.panelTrailWidth.SuspendLayout();
            this.panelLimit_Stop.SuspendLayout();
            this.flOCO1PanelProfitLoss.SuspendLayout();
            this.panelExpProfitLossLabel.SuspendLayout();
            this.panellUnitLabel.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            #region Tui
            this.pnlTriggerPrice.SuspendLayout();
            #endregion Tui
            this.panelSpecTime.SuspendLayout();
            this.panelExpiration.SuspendLayout();
            this.paneldtpExpiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTriggerList
            // 
            this.ctmnsTriggerList.Name = js.bta(225286);
            this.ctmnsTriggerList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTriggerList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsTriggerList_ItemClicked);
            this.ctmnsTriggerList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsRateList
            // 
            this.ctmnsRateList.Name = js.bta(225473);
            this.ctmnsRateList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsRateList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsExpectedProfitLossList
            // 
            this.ctmnsExpectedProfitLossList.Name = js.bta(225429);
            this.ctmnsExpectedProfitLossList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsExpectedProfitLossList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsAmountList_ItemClicked);
            this.ctmnsExpectedProfitLossList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // panelTrailWidth
            // 
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_1);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_3);
            this.panelTrailWidth.Controls.Add(this.nudTrailWidth);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_2);
            this.panelTrailWidth.Controls.Add(this.lblTrailTitle);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_Extend);
            this.panelTrailWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTrailWidth.Location = new System.Drawing.Point(0, 167);
            this.panelTrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrailWidth.Name = "panelTrailWidth";
            this.panelTrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelTrailWidth.Size = new System.Drawing.Size(324, 28);
            this.panelTrailWidth.TabIndex = 0;
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(105, 3);
            this.nudTrailWidth.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudTrailWidth.Name = "nudTrailWidth";
            this.nudTrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudTrailWidth.Size = new System.Drawing.Size(100, 22);
            this.nudTrailWidth.TabIndex = 7;
            this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTrailWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new System.Drawing.Point(1, 5);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Size = new System.Drawing.Size(36, 17);
            this.lblTrailTitle.TabIndex = 35;
            this.lblTrailTitle.Text = "Width";
            // 
            // panelLimit_Stop
            // 
            this.panelLimit_Stop.Controls.Add(this.btnRateValue_1);
            this.panelLimit_Stop.Controls.Add(this.btnRateValue_3);
            this.panelLimit_Stop.Controls.Add(this.btnRateValue_2);
            this.panelLimit_Stop.Controls.Add(this.btnRateValue_Extend);
            this.panelLimit_Stop.Controls.Add(this.flOCO1PanelProfitLoss);
            this.panelLimit_Stop.Controls.Add(this.rdRate);
            this.panelLimit_Stop.Controls.Add(this.rdEstProfitLoss);
            this.panelLimit_Stop.Controls.Add(this.nudRate);
            this.panelLimit_Stop.Controls.Add(this.lblDispRate);
            this.panelLimit_Stop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLimit_Stop.Location = new System.Drawing.Point(0, 110);
            this.panelLimit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimit_Stop.Name = "panelLimit_Stop";
            this.panelLimit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelLimit_Stop.Size = new System.Drawing.Size(324, 57);
            this.panelLimit_Stop.TabIndex = 0;
            // 
            // flOCO1PanelProfitLoss
            // 
            this.flOCO1PanelProfitLoss.AutoSize = false;
            this.flOCO1PanelProfitLoss.Controls.Add(this.nudEstProfitLoss);
            this.flOCO1PanelProfitLoss.Controls.Add(this.panelExpProfitLossLabel);
            this.flOCO1PanelProfitLoss.Controls.Add(this.panellUnitLabel);
            this.flOCO1PanelProfitLoss.Controls.Add(this.btnExpectedProfitlossValue_1);
            this.flOCO1PanelProfitLoss.Controls.Add(this.btnExpectedProfitlossValue_2);
            this.flOCO1PanelProfitLoss.Controls.Add(this.btnExpectedProfitlossValue_3);
            this.flOCO1PanelProfitLoss.Controls.Add(this.btnExpectedProfitlossValue_Extend);
            this.flOCO1PanelProfitLoss.Location = new System.Drawing.Point(105, 25);
            this.flOCO1PanelProfitLoss.Margin = new System.Windows.Forms.Padding(0);
            this.flOCO1PanelProfitLoss.Name = "flOCO1PanelProfitLoss";
            this.flOCO1PanelProfitLoss.Size = new System.Drawing.Size(415, 28);
            this.flOCO1PanelProfitLoss.TabIndex = 0;
            // 
            // nudEstProfitLoss
            // 
            this.nudEstProfitLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudEstProfitLoss.DecimalPlaceFormat = 0;
            this.nudEstProfitLoss.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudEstProfitLoss.Location = new System.Drawing.Point(0, 3);
            this.nudEstProfitLoss.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nudEstProfitLoss.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudEstProfitLoss.Name = "nudEstProfitLoss";
            this.nudEstProfitLoss.NeedToResetValueWhenTextEmpty = true;
            this.nudEstProfitLoss.Size = new System.Drawing.Size(100, 22);
            this.nudEstProfitLoss.TabIndex = 4;
            this.nudEstProfitLoss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudEstProfitLoss.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudEstProfitLoss.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudExpProfitLoss_KeyDown);
            // 
            // panelExpProfitLossLabel
            // 
            this.panelExpProfitLossLabel.AutoSize = true;
            this.panelExpProfitLossLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelExpProfitLossLabel.Controls.Add(this.lblDispEstProfitLoss);
            this.panelExpProfitLossLabel.Location = new System.Drawing.Point(103, 0);
            this.panelExpProfitLossLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpProfitLossLabel.Name = "panelExpProfitLossLabel";
            this.panelExpProfitLossLabel.Size = new System.Drawing.Size(242, 25);
            this.panelExpProfitLossLabel.TabIndex = 0;
            // 
            // lblDispEstProfitLoss
            // 
            this.lblDispEstProfitLoss.AutoSize = true;
            this.lblDispEstProfitLoss.Location = new System.Drawing.Point(0, 7);
            this.lblDispEstProfitLoss.Margin = new System.Windows.Forms.Padding(0);
            this.lblDispEstProfitLoss.Name = "lblDispEstProfitLoss";
            this.lblDispEstProfitLoss.Size = new System.Drawing.Size(108, 17);
            this.lblDispEstProfitLoss.TabIndex = 34;
            this.lblDispEstProfitLoss.Text = "Exp. Profit/Loss";
            this.lblDispEstProfitLoss.Click += new System.EventHandler(this.lblExpProfitLoss_Click);
            // 
            // panellUnitLabel
            // 
            this.panellUnitLabel.Controls.Add(this.lblUnit);
            this.panellUnitLabel.Location = new System.Drawing.Point(345, 0);
            this.panellUnitLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.panellUnitLabel.Name = "panellUnitLabel";
            this.panellUnitLabel.Size = new System.Drawing.Size(36, 21);
            this.panellUnitLabel.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(0, 6);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(33, 17);
            this.lblUnit.TabIndex = 35;
            this.lblUnit.Text = "Unit";
            this.lblUnit.Click += new System.EventHandler(this.lblUnit_Click);
            // 
            // rdRate
            // 
            this.rdRate.AutoSize = true;
            this.rdRate.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdRate.Location = new System.Drawing.Point(6, 5);
            this.rdRate.Name = "rdRate";
            this.rdRate.Size = new System.Drawing.Size(48, 17);
            this.rdRate.TabIndex = 1;
            this.rdRate.TabStop = true;
            this.rdRate.Text = "Rate";
            this.rdRate.UseVisualStyleBackColor = true;
            this.rdRate.CheckedChanged += new System.EventHandler(this.rdRate_CheckedChanged);
            // 
            // rdEstProfitLoss
            // 
            this.rdEstProfitLoss.AutoSize = true;
            this.rdEstProfitLoss.DisableForeColor = System.Drawing.Color.Empty;
            this.rdEstProfitLoss.Location = new System.Drawing.Point(6, 30);
            this.rdEstProfitLoss.Name = "rdEstProfitLoss";
            this.rdEstProfitLoss.Size = new System.Drawing.Size(99, 17);
            this.rdEstProfitLoss.TabIndex = 3;
            this.rdEstProfitLoss.TabStop = true;
            this.rdEstProfitLoss.Text = "Exp Profit/Loss";
            this.rdEstProfitLoss.UseVisualStyleBackColor = true;
            this.rdEstProfitLoss.CheckedChanged += new System.EventHandler(this.rdExpProfitLoss_CheckedChanged);
            // 
            // nudRate
            // 
            this.nudRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudRate.DecimalPlaceFormat = 0;
            this.nudRate.DecimalPlaces = 3;
            this.nudRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudRate.Location = new System.Drawing.Point(105, 2);
            this.nudRate.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudRate.Name = "nudRate";
            this.nudRate.NeedToResetValueWhenTextEmpty = true;
            this.nudRate.Size = new System.Drawing.Size(100, 22);
            this.nudRate.TabIndex = 2;
            this.nudRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudRate_KeyDown);
            // 
            // lblDispRate
            // 
            this.lblDispRate.AutoSize = true;
            this.lblDispRate.Location = new System.Drawing.Point(102, 7);
            this.lblDispRate.Name = "lblDispRate";
            this.lblDispRate.Size = new System.Drawing.Size(84, 17);
            this.lblDispRate.TabIndex = 33;
            this.lblDispRate.Text = "lblDispRate";
            this.lblDispRate.Click += new System.EventHandler(this.lblRate_Click);
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.lblDispSellBuy);
            this.panelCommon.Controls.Add(this.userCtrlTitle);
            this.panelCommon.Controls.Add(this.lblExeConditionTitle);
            this.panelCommon.Controls.Add(this.lblSellBuyTitle);
            this.panelCommon.Controls.Add(this.cbbExeCondition);
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelCommon.Size = new System.Drawing.Size(415, 78);
            this.panelCommon.TabIndex = 0;
            // 
            // lblDispSellBuy
            // 
            this.lblDispSellBuy.AutoSize = true;
            this.lblDispSellBuy.Location = new System.Drawing.Point(102, 33);
            this.lblDispSellBuy.Name = "lblDispSellBuy";
            this.lblDispSellBuy.Size = new System.Drawing.Size(75, 17);
            this.lblDispSellBuy.TabIndex = 52;
            this.lblDispSellBuy.Text = "lblDispSellBuy";
            // 
            // userCtrlTitle
            // 
            this.userCtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userCtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userCtrlTitle.Name = "userCtrlTitle";
            this.userCtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userCtrlTitle.TabIndex = 51;
            this.userCtrlTitle.TabStop = false;
            // 
            // lblExeConditionTitle
            // 
            this.lblExeConditionTitle.AutoSize = true;
            this.lblExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblExeConditionTitle.Name = "lblExeConditionTitle";
            this.lblExeConditionTitle.Size = new System.Drawing.Size(67, 17);
            this.lblExeConditionTitle.TabIndex = 49;
            this.lblExeConditionTitle.Text = "Condition";
            // 
            // lblSellBuyTitle
            // 
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new System.Drawing.Size(55, 17);
            this.lblSellBuyTitle.TabIndex = 50;
            this.lblSellBuyTitle.Text = "Sell/Buy";
            // 
            // cbbExeCondition
            // 
            this.cbbExeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExeCondition.FormattingEnabled = true;
            this.cbbExeCondition.Location = new System.Drawing.Point(105, 52);
            this.cbbExeCondition.Name = "cbbExeCondition";
            this.cbbExeCondition.Size = new System.Drawing.Size(123, 24);
            this.cbbExeCondition.TabIndex = 0;
            this.cbbExeCondition.SelectedIndexChanged += new System.EventHandler(this.cbbExeCondition_SelectedIndexChanged);
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            #region Tui
            this.flPanelContainer.Controls.Add(this.pnlTriggerPrice);
            #endregion Tui
            this.flPanelContainer.Controls.Add(this.panelLimit_Stop);
            this.flPanelContainer.Controls.Add(this.panelTrailWidth);
            this.flPanelContainer.Controls.Add(this.panelSpecTime);
            this.flPanelContainer.Controls.Add(this.panelExpiration);
            this.flPanelContainer.Controls.Add(this.paneldtpExpiration);
            this.flPanelContainer.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(324, 335);
            this.flPanelContainer.TabIndex = 0;
            #region Tui
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerValue_1);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerValue_3);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerValue_2);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerValue_Extend);
            this.pnlTriggerPrice.Controls.Add(this.nudTriggerPrice);
            this.pnlTriggerPrice.Controls.Add(this.lblTriggerPriceTitle);
            this.pnlTriggerPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTriggerPrice.Location = new System.Drawing.Point(3, 81);
            this.pnlTriggerPrice.Name = "panelTriggerPrice";
            this.pnlTriggerPrice.Size = new System.Drawing.Size(415, 26);
            this.pnlTriggerPrice.TabIndex = 48;
            // 
            // nudTriggerPrice
            // 
            this.nudTriggerPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTriggerPrice.DecimalPlaceFormat = 0;
            this.nudTriggerPrice.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTriggerPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.nudTriggerPrice.Location = new System.Drawing.Point(102, 3);
            this.nudTriggerPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudTriggerPrice.Name = "nudTriggerPrice";
            this.nudTriggerPrice.NeedToResetValueWhenTextEmpty = true;
            this.nudTriggerPrice.Size = new System.Drawing.Size(100, 22);
            this.nudTriggerPrice.TabIndex = 36;
            this.nudTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTriggerPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblTriggerPriceTitle
            // 
            this.lblTriggerPriceTitle.AutoSize = true;
            this.lblTriggerPriceTitle.Location = new System.Drawing.Point(-2, 5);
            this.lblTriggerPriceTitle.Name = "lblTriggerPriceTitle";
            this.lblTriggerPriceTitle.Size = new System.Drawing.Size(36, 17);
            this.lblTriggerPriceTitle.TabIndex = 37;
            this.lblTriggerPriceTitle.Text = "Width";
            #endregion Tui
            // 
            // panelSpecTime
            // 
            this.panelSpecTime.Controls.Add(this.txtMinute);
            this.panelSpecTime.Controls.Add(this.txtHour);
            this.panelSpecTime.Controls.Add(this.lblSpecTimeTitle);
            this.panelSpecTime.Controls.Add(this.lblSpecHour);
            this.panelSpecTime.Controls.Add(this.lblSpecMinute);
            this.panelSpecTime.Controls.Add(this.dtpSpecTime);
            this.panelSpecTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSpecTime.Location = new System.Drawing.Point(0, 195);
            this.panelSpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpecTime.Name = "panelSpecTime";
            this.panelSpecTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelSpecTime.Size = new System.Drawing.Size(415, 56);
            this.panelSpecTime.TabIndex = 0;
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new System.Drawing.Point(155, 32);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(30, 22);
            this.txtMinute.TabIndex = 10;
            this.txtMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(105, 32);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(30, 22);
            this.txtHour.TabIndex = 9;
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblSpecTimeTitle
            // 
            this.lblSpecTimeTitle.AutoSize = true;
            this.lblSpecTimeTitle.Location = new System.Drawing.Point(1, 8);
            this.lblSpecTimeTitle.Name = "lblSpecTimeTitle";
            this.lblSpecTimeTitle.Size = new System.Drawing.Size(71, 17);
            this.lblSpecTimeTitle.TabIndex = 46;
            this.lblSpecTimeTitle.Text = "Specified at";
            // 
            // lblSpecHour
            // 
            this.lblSpecHour.Location = new System.Drawing.Point(136, 36);
            this.lblSpecHour.Name = "lblSpecHour";
            this.lblSpecHour.Size = new System.Drawing.Size(19, 13);
            this.lblSpecHour.TabIndex = 44;
            this.lblSpecHour.Text = "h";
            // 
            // lblSpecMinute
            // 
            this.lblSpecMinute.AutoSize = true;
            this.lblSpecMinute.Location = new System.Drawing.Point(184, 36);
            this.lblSpecMinute.Name = "lblSpecMinute";
            this.lblSpecMinute.Size = new System.Drawing.Size(22, 17);
            this.lblSpecMinute.TabIndex = 45;
            this.lblSpecMinute.Text = "m.";
            // 
            // dtpSpecTime
            // 
            this.dtpSpecTime.BackColor = System.Drawing.Color.White;
            this.dtpSpecTime.Enable = true;
            this.dtpSpecTime.EnableHolidays = false;
            this.dtpSpecTime.Holidays = (List<DateTime>)resources.GetObject(js.bta(222022));
            this.dtpSpecTime.HolidaysColor = System.Drawing.Color.Red;
            this.dtpSpecTime.IsManualGetDate = false;
            this.dtpSpecTime.Location = new System.Drawing.Point(105, 4);
            this.dtpSpecTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpSpecTime.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpSpecTime.MinDate = new System.DateTime(0);
            this.dtpSpecTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpSpecTime.Name = "dtpSpecTime";
            this.dtpSpecTime.SelectedDayText = null;
            this.dtpSpecTime.SelectedDayValue = new System.DateTime(0);
            this.dtpSpecTime.Size = new System.Drawing.Size(100, 20);
            this.dtpSpecTime.TabIndex = 8;
            this.dtpSpecTime.ValueChanged += new System.EventHandler(this.dtpSpecTime_ValueChanged);
            this.dtpSpecTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dtpSpecTime_KeyPress);
            // 
            // panelExpiration
            // 
            this.panelExpiration.Controls.Add(this.cbbExpiration);
            this.panelExpiration.Controls.Add(this.lblExpirationTitle);
            this.panelExpiration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExpiration.Location = new System.Drawing.Point(0, 251);
            this.panelExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpiration.Name = "panelExpiration";
            this.panelExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelExpiration.Size = new System.Drawing.Size(324, 28);
            this.panelExpiration.TabIndex = 0;
            // 
            // cbbExpiration
            // 
            this.cbbExpiration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbExpiration.FormattingEnabled = true;
            this.cbbExpiration.Location = new System.Drawing.Point(105, 3);
            this.cbbExpiration.Name = "cbbExpiration";
            this.cbbExpiration.Size = new System.Drawing.Size(100, 24);
            this.cbbExpiration.TabIndex = 11;
            this.cbbExpiration.SelectedIndexChanged += new System.EventHandler(this.cbbExpiration_SelectedIndexChanged);
            // 
            // lblExpirationTitle
            // 
            this.lblExpirationTitle.AutoSize = true;
            this.lblExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new System.Drawing.Size(70, 17);
            this.lblExpirationTitle.TabIndex = 35;
            this.lblExpirationTitle.Text = "Expiration";
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
            this.paneldtpExpiration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneldtpExpiration.Location = new System.Drawing.Point(0, 279);
            this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.paneldtpExpiration.Name = "paneldtpExpiration";
            this.paneldtpExpiration.Size = new System.Drawing.Size(324, 28);
            this.paneldtpExpiration.TabIndex = 0;
            // 
            // dtpExpiration
            // 
            this.dtpExpiration.BackColor = System.Drawing.Color.White;
            this.dtpExpiration.Enable = true;
            this.dtpExpiration.EnableHolidays = false;
            this.dtpExpiration.Holidays = (List<DateTime>)resources.GetObject(js.bta(222121));
            this.dtpExpiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpExpiration.IsManualGetDate = false;
            this.dtpExpiration.Location = new System.Drawing.Point(105, 3);
            this.dtpExpiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpExpiration.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpExpiration.MinDate = new System.DateTime(0);
            this.dtpExpiration.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpExpiration.Name = "dtpExpiration";
            this.dtpExpiration.SelectedDayText = null;
            this.dtpExpiration.SelectedDayValue = new System.DateTime(0);
            this.dtpExpiration.Size = new System.Drawing.Size(100, 20);
            this.dtpExpiration.TabIndex = 12;
            this.dtpExpiration.ValueChanged += new System.EventHandler(this.dtpExpiration_ValueChanged);
            this.dtpExpiration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dtpExpiration_KeyPress);
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.txtExpireMinute);
            this.pnlExpireTime.Controls.Add(this.txtExpireHour);
            this.pnlExpireTime.Controls.Add(this.lblExpireHour);
            this.pnlExpireTime.Controls.Add(this.lblExpireMinute);
            this.pnlExpireTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPanelContainer.SetFlowBreak(this.pnlExpireTime, true);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 307);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(324, 28);
            this.pnlExpireTime.TabIndex = 47;
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(155, 3);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(30, 22);
            this.txtExpireMinute.TabIndex = 10;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(105, 3);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(30, 22);
            this.txtExpireHour.TabIndex = 9;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.Location = new System.Drawing.Point(136, 7);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(19, 13);
            this.lblExpireHour.TabIndex = 44;
            this.lblExpireHour.Text = "h";
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(184, 7);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(22, 17);
            this.lblExpireMinute.TabIndex = 45;
            this.lblExpireMinute.Text = "m.";
            // 
            #region Trigger (button)
            // 
            this.btnTriggerValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerValue_1.Location = new System.Drawing.Point(204, 2);
            this.btnTriggerValue_1.Name = "btnTriggerValue_1";
            this.btnTriggerValue_1.ReadOnly = false;
            this.btnTriggerValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnTriggerValue_1.TabIndex = 113;
            this.btnTriggerValue_1.Text = "+1";
            this.btnTriggerValue_1.UseVisualStyleBackColor = true;
            this.btnTriggerValue_1.Click += new System.EventHandler(this.btnTriggerValue_Click);
            // 
            // btnTriggerValue_3
            // 
            this.btnTriggerValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerValue_3.Location = new System.Drawing.Point(292, 2);
            this.btnTriggerValue_3.Name = "btnTriggerValue_3";
            this.btnTriggerValue_3.ReadOnly = false;
            this.btnTriggerValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnTriggerValue_3.TabIndex = 115;
            this.btnTriggerValue_3.Text = "Max";
            this.btnTriggerValue_3.UseVisualStyleBackColor = true;
            this.btnTriggerValue_3.Click += new System.EventHandler(this.btnTriggerValue_Click);
            // 
            // btnTriggerValue_2
            // 
            this.btnTriggerValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerValue_2.Location = new System.Drawing.Point(248, 2);
            this.btnTriggerValue_2.Name = "btnTriggerValue_2";
            this.btnTriggerValue_2.ReadOnly = false;
            this.btnTriggerValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnTriggerValue_2.TabIndex = 114;
            this.btnTriggerValue_2.Text = "+2";
            this.btnTriggerValue_2.UseVisualStyleBackColor = true;
            this.btnTriggerValue_2.Click += new System.EventHandler(this.btnTriggerValue_Click);
            // 
            // btnTriggerValue_Extend
            // 
            this.btnTriggerValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTriggerValue_Extend.Location = new System.Drawing.Point(337, 5);
            this.btnTriggerValue_Extend.Name = "btnTriggerValue_Extend";
            this.btnTriggerValue_Extend.ReadOnly = false;
            this.btnTriggerValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTriggerValue_Extend.TabIndex = 116;
            this.btnTriggerValue_Extend.TabStop = false;
            this.btnTriggerValue_Extend.Text = null;
            this.btnTriggerValue_Extend.UseVisualStyleBackColor = false;
            this.btnTriggerValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            #endregion // 030
            #region Rate (button)
            // 
            this.btnRateValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_1.Location = new System.Drawing.Point(207, 1);
            this.btnRateValue_1.Name = "btnRateValue_1";
            this.btnRateValue_1.ReadOnly = false;
            this.btnRateValue_1.Size = new System.Drawing.Size(100, 20);
            this.btnRateValue_1.TabIndex = 113;
            this.btnRateValue_1.Text = "+1";
            this.btnRateValue_1.UseVisualStyleBackColor = true;
            this.btnRateValue_1.Click += new System.EventHandler(this.btnCloseRateValue_Click);
            // 
            // btnRateValue_3
            // 
            this.btnRateValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_3.Location = new System.Drawing.Point(351, 1);
            this.btnRateValue_3.Name = "btnRateValue_3";
            this.btnRateValue_3.ReadOnly = false;
            this.btnRateValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_3.TabIndex = 115;
            this.btnRateValue_3.Text = "Max";
            this.btnRateValue_3.UseVisualStyleBackColor = true;
            this.btnRateValue_3.Click += new System.EventHandler(this.btnCloseRateValue_Click);
            // 
            // btnRateValue_2
            // 
            this.btnRateValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_2.Location = new System.Drawing.Point(307, 1);
            this.btnRateValue_2.Name = "btnRateValue_2";
            this.btnRateValue_2.ReadOnly = false;
            this.btnRateValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnRateValue_2.TabIndex = 114;
            this.btnRateValue_2.Text = "+2";
            this.btnRateValue_2.UseVisualStyleBackColor = true;
            this.btnRateValue_2.Click += new System.EventHandler(this.btnCloseRateValue_Click);
            // 
            // btnRateValue_Extend
            // 
            this.btnRateValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateValue_Extend.Location = new System.Drawing.Point(396, 5);
            this.btnRateValue_Extend.Name = "btnRateValue_Extend";
            this.btnRateValue_Extend.ReadOnly = false;
            this.btnRateValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnRateValue_Extend.TabIndex = 116;
            this.btnRateValue_Extend.TabStop = false;
            this.btnRateValue_Extend.Text = null;
            this.btnRateValue_Extend.UseVisualStyleBackColor = false;
            this.btnRateValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            #endregion
            #region trail width (button)
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(208, 2);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_1.TabIndex = 117;
            this.btnTrailValue_1.Text = "+1";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(296, 2);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_3.TabIndex = 119;
            this.btnTrailValue_3.Text = "Max";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(252, 2);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_2.TabIndex = 118;
            this.btnTrailValue_2.Text = "+2";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(341, 5);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 120;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            #endregion
            #region Expproloss (button)
            // 
            this.btnExpectedProfitlossValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitlossValue_1.Location = new System.Drawing.Point(3, 2);
            this.btnExpectedProfitlossValue_1.Name = "btnExpectedProfitlossValue_1";
            this.btnExpectedProfitlossValue_1.ReadOnly = false;
            this.btnExpectedProfitlossValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnExpectedProfitlossValue_1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnExpectedProfitlossValue_1.TabIndex = 113;
            this.btnExpectedProfitlossValue_1.Text = "+1";
            this.btnExpectedProfitlossValue_1.UseVisualStyleBackColor = true;
            this.btnExpectedProfitlossValue_1.Click += new System.EventHandler(this.btnAmountValue_Click);
            // 
            // btnExpectedProfitlossValue_2
            // 
            this.btnExpectedProfitlossValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitlossValue_2.Location = new System.Drawing.Point(180, 2);
            this.btnExpectedProfitlossValue_2.Name = "btnExpectedProfitlossValue_2";
            this.btnExpectedProfitlossValue_2.ReadOnly = false;
            this.btnExpectedProfitlossValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnExpectedProfitlossValue_2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnExpectedProfitlossValue_2.TabIndex = 115;
            this.btnExpectedProfitlossValue_2.Text = "Max";
            this.btnExpectedProfitlossValue_2.UseVisualStyleBackColor = true;
            this.btnExpectedProfitlossValue_2.Click += new System.EventHandler(this.btnAmountValue_Click);
            // 
            // btnExpectedProfitlossValue_3
            // 
            this.btnExpectedProfitlossValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitlossValue_3.Location = new System.Drawing.Point(136, 2);
            this.btnExpectedProfitlossValue_3.Name = "btnExpectedProfitlossValue_3";
            this.btnExpectedProfitlossValue_3.ReadOnly = false;
            this.btnExpectedProfitlossValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnExpectedProfitlossValue_3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnExpectedProfitlossValue_3.TabIndex = 114;
            this.btnExpectedProfitlossValue_3.Text = "+2";
            this.btnExpectedProfitlossValue_3.UseVisualStyleBackColor = true;
            this.btnExpectedProfitlossValue_3.Click += new System.EventHandler(this.btnAmountValue_Click);
            // 
            // btnExpectedProfitlossValue_Extend
            // 
            this.btnExpectedProfitlossValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitlossValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExpectedProfitlossValue_Extend.Location = new System.Drawing.Point(225, 5);
            this.btnExpectedProfitlossValue_Extend.Name = "btnExpectedProfitlossValue_Extend";
            this.btnExpectedProfitlossValue_Extend.ReadOnly = false;
            this.btnExpectedProfitlossValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnExpectedProfitlossValue_Extend.Margin = new System.Windows.Forms.Padding(2, 5, 0, 3);
            this.btnExpectedProfitlossValue_Extend.TabIndex = 116;
            this.btnExpectedProfitlossValue_Extend.TabStop = false;
            this.btnExpectedProfitlossValue_Extend.Text = null;
            this.btnExpectedProfitlossValue_Extend.UseVisualStyleBackColor = false;
            this.btnExpectedProfitlossValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            #endregion
            // CtrlNormalClose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlNormalClose";
            this.Size = new System.Drawing.Size(415, 338);
            this.Load += new System.EventHandler(this.CtrlNormalClose_Load);
            this.panelTrailWidth.ResumeLayout(false);
            this.panelTrailWidth.PerformLayout();
            this.panelLimit_Stop.ResumeLayout(false);
            this.panelLimit_Stop.PerformLayout();
            this.flOCO1PanelProfitLoss.ResumeLayout(false);
            this.flOCO1PanelProfitLoss.PerformLayout();
            this.panelExpProfitLossLabel.ResumeLayout(false);
            this.panelExpProfitLossLabel.PerformLayout();
            this.panellUnitLabel.ResumeLayout(false);
            this.panellUnitLabel.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            #region Tui
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            #endregion Tui
            this.panelSpecTime.ResumeLayout(false);
            this.panelSpecTime.PerformLayout();
            this.panelExpiration.ResumeLayout(false);
            this.panelExpiration.PerformLayout();
            this.paneldtpExpiration.ResumeLayout(false);
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Fomart
        #endregion Method
        #endregion
        #region Tui
        #region Trigger (button)
        private Penguin.Controls.Components.PCButton btnTriggerValue_1;
        private Penguin.Controls.Components.PCButton btnTriggerValue_3;
        private Penguin.Controls.Components.PCButton btnTriggerValue_2;
        private Penguin.Controls.Components.PCCircleButton btnTriggerValue_Extend;
        #endregion // 030
        #region Rate (button)
        private Penguin.Controls.Components.PCButton btnRateValue_1;
        private Penguin.Controls.Components.PCButton btnRateValue_3;
        private Penguin.Controls.Components.PCButton btnRateValue_2;
        private Penguin.Controls.Components.PCCircleButton btnRateValue_Extend;
        #endregion
        #region trail width (button)
        private Penguin.Controls.Components.PCButton btnTrailValue_1;
        private Penguin.Controls.Components.PCButton btnTrailValue_3;
        private Penguin.Controls.Components.PCButton btnTrailValue_2;
        private Penguin.Controls.Components.PCCircleButton btnTrailValue_Extend;
        #endregion
        #region Expproloss (button)
        private Penguin.Controls.Components.PCButton btnExpectedProfitlossValue_1;
        private Penguin.Controls.Components.PCButton btnExpectedProfitlossValue_2;
        private Penguin.Controls.Components.PCButton btnExpectedProfitlossValue_3;
        private Penguin.Controls.Components.PCCircleButton btnExpectedProfitlossValue_Extend;
        #endregion
        private System.Windows.Forms.ContextMenuStrip ctmnsTriggerList;
        private System.Windows.Forms.ContextMenuStrip ctmnsRateList;
        private System.Windows.Forms.ContextMenuStrip ctmnsExpectedProfitLossList;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
        #endregion Tui
    }
}
