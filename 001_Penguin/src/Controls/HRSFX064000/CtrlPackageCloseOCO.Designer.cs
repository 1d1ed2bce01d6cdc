using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;

namespace Penguin.Controls.HRSFX064000
{
    partial class CtrlPackageCloseOCO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPackageCloseOCO));
            this.flPanelContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Common = new CustomPanel();
            this.lblOCO1DispSellBuy = new System.Windows.Forms.Label();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.userOCO1CtrlTitle = new UserControl2();
            this.lblOCO1ExeConditionTitle = new System.Windows.Forms.Label();
            this.lblOCO1SellBuyTitle = new System.Windows.Forms.Label();
            this.panelOCO1Limit_Stop = new CustomPanel();
            this.flOCO1PanelProfitLoss = new System.Windows.Forms.FlowLayoutPanel();
            this.nudOCO1EstProfitLoss = new PCNumericUpDown();
            this.panelExpOCO1ProfitLossLabel = new CustomPanel();
            this.lblOCO1DispEstProfitLoss = new System.Windows.Forms.Label();
            this.panellUnitLabel = new CustomPanel();
            this.lblOCO1Unit = new System.Windows.Forms.Label();
            this.rdOCO1Rate = new PCRadioButton();
            this.rdOCO1EstProfitLoss = new PCRadioButton();
            this.nudOCO1Rate = new PCNumericUpDown();
            this.lblOCO1DispRate = new System.Windows.Forms.Label();
            this.panelOCO1Expiration = new CustomPanel();
            this.cbbOCO1Expiration = new System.Windows.Forms.ComboBox();
            this.lblOCO1ExpirationTitle = new System.Windows.Forms.Label();
            this.panelOCO1dtpExpiration = new CustomPanel();
            this.dtpOCO1Expiration = new PDateTimePicker();
            this.pnlExpireTime = new CustomPanel();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.flPanelContainer2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO2Common = new CustomPanel();
            this.lblOCO2DisSellBuy = new System.Windows.Forms.Label();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.userOCO2CtrlTitle = new UserControl2();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.cbbOCO2ExeCondition = new System.Windows.Forms.ComboBox();
            this.flPanelOCO2LimitStop_Trail = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO2Limit_Stop = new CustomPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.nudOCO2EstProfitLoss = new PCNumericUpDown();
            this.panelOCO2ExpProfitLossLabel = new CustomPanel();
            this.lblOCO2DispEstProfitLoss = new System.Windows.Forms.Label();
            this.panel2 = new CustomPanel();
            this.lblOCO2Unit = new System.Windows.Forms.Label();
            this.rdOCO2Rate = new PCRadioButton();
            this.rdOCO2EstProfitLoss = new PCRadioButton();
            this.nudOCO2Rate = new PCNumericUpDown();
            this.lblOCO2DispRate = new System.Windows.Forms.Label();
            this.panel0C02TrailWidth = new CustomPanel();
            this.nudOCO2TrailWidth = new PCNumericUpDown();
            this.lblOCO2TrailWidthTitle = new System.Windows.Forms.Label();
            this.panelOCO2Expiration = new CustomPanel();
            this.lblOCO2DispExpiration = new System.Windows.Forms.Label();
            this.lblOCO2ExpirationTitle = new System.Windows.Forms.Label();
            this.btnRateOCO1Value_Extend = new PCCircleButton();
            this.btnRateOCO2Value_Extend = new PCCircleButton();
            this.ctmnsRateOCO1List = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsRateOCO2List = new System.Windows.Forms.ContextMenuStrip();
            this.btnExpectedProfitLossOCO1Value_Extend = new PCCircleButton();
            this.btnExpectedProfitLossOCO2Value_Extend = new PCCircleButton();
            this.ctmnsExpectedProfitLossOCO1List = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsExpectedProfitLossOCO2List = new System.Windows.Forms.ContextMenuStrip();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.btnTrailValue_Extend = new PCCircleButton();
            this.toolTipOCOCloseCtrl = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelContainer1.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panelOCO1Common.SuspendLayout();
            this.panelOCO1Limit_Stop.SuspendLayout();
            this.flOCO1PanelProfitLoss.SuspendLayout();
            this.panelExpOCO1ProfitLossLabel.SuspendLayout();
            this.panellUnitLabel.SuspendLayout();
            this.panelOCO1Expiration.SuspendLayout();
            this.panelOCO1dtpExpiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.flPanelContainer2.SuspendLayout();
            this.panelOCO2Common.SuspendLayout();
            this.flPanelOCO2LimitStop_Trail.SuspendLayout();
            this.panelOCO2Limit_Stop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelOCO2ExpProfitLossLabel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel0C02TrailWidth.SuspendLayout();
            this.panelOCO2Expiration.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsRateOCO1List
            // 
            this.ctmnsRateOCO1List.Name = "ctmnsRateOCO1List";
            this.ctmnsRateOCO1List.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateOCO1List.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsRateOCO1List.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsRateOCO2List
            // 
            this.ctmnsRateOCO2List.Name = "ctmnsRateOCO2List";
            this.ctmnsRateOCO2List.Size = new System.Drawing.Size(61, 4);
            this.ctmnsRateOCO2List.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsRateOCO2List.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsExpectedProfitLossOCO1List
            // 
            this.ctmnsExpectedProfitLossOCO1List.Name = "ctmnsExpectedProfitLossOCO1List";
            this.ctmnsExpectedProfitLossOCO1List.Size = new System.Drawing.Size(61, 4);
            this.ctmnsExpectedProfitLossOCO1List.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsExpectedProfitLossOCO1List.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // ctmnsExpectedProfitLossOCO2List
            // 
            this.ctmnsExpectedProfitLossOCO2List.Name = "ctmnsExpectedProfitLossOCO2List";
            this.ctmnsExpectedProfitLossOCO2List.Size = new System.Drawing.Size(61, 4);
            this.ctmnsExpectedProfitLossOCO2List.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsCloseRateList_ItemClicked);
            this.ctmnsExpectedProfitLossOCO2List.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // flPanelContainer1
            // 
            this.flPanelContainer1.AutoSize = true;
            this.flPanelContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer1.Controls.Add(this.flPanelContainer);
            this.flPanelContainer1.Controls.Add(this.pnlExpireTime);
            this.flPanelContainer1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer1.Location = new System.Drawing.Point(6, 0);
            this.flPanelContainer1.Name = "flPanelContainer1";
            this.flPanelContainer1.Size = new System.Drawing.Size(320, 217);
            this.flPanelContainer1.TabIndex = 0;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelOCO1Common);
            this.flPanelContainer.Controls.Add(this.panelOCO1Limit_Stop);
            this.flPanelContainer.Controls.Add(this.panelOCO1Expiration);
            this.flPanelContainer.Controls.Add(this.panelOCO1dtpExpiration);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(320, 189);
            this.flPanelContainer.TabIndex = 0;
            // 
            // panelOCO1Common
            // 
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispSellBuy);
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1Common.Controls.Add(this.userOCO1CtrlTitle);
            this.panelOCO1Common.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1Common.Controls.Add(this.lblOCO1SellBuyTitle);
            this.panelOCO1Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO1Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Common.Name = "panelOCO1Common";
            this.panelOCO1Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Common.Size = new System.Drawing.Size(320, 78);
            this.panelOCO1Common.TabIndex = 0;
            // 
            // lblOCO1DispSellBuy
            // 
            this.lblOCO1DispSellBuy.AutoSize = true;
            this.lblOCO1DispSellBuy.Location = new System.Drawing.Point(102, 33);
            this.lblOCO1DispSellBuy.Name = "lblOCO1DispSellBuy";
            this.lblOCO1DispSellBuy.Size = new System.Drawing.Size(57, 13);
            this.lblOCO1DispSellBuy.TabIndex = 52;
            this.lblOCO1DispSellBuy.Text = "";
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(102, 55);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(100, 13);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "";
            // 
            // userOCO1CtrlTitle
            // 
            this.userOCO1CtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userOCO1CtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userOCO1CtrlTitle.Name = "userOCO1CtrlTitle";
            this.userOCO1CtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userOCO1CtrlTitle.TabIndex = 51;
            this.userOCO1CtrlTitle.TabStop = false;
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "";
            // 
            // lblOCO1SellBuyTitle
            // 
            this.lblOCO1SellBuyTitle.AutoSize = true;
            this.lblOCO1SellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblOCO1SellBuyTitle.Name = "lblOCO1SellBuyTitle";
            this.lblOCO1SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO1SellBuyTitle.TabIndex = 50;
            this.lblOCO1SellBuyTitle.Text = "";
            // 
            // panelOCO1Limit_Stop
            // 
            this.panelOCO1Limit_Stop.Controls.Add(this.flOCO1PanelProfitLoss);
            this.panelOCO1Limit_Stop.Controls.Add(this.rdOCO1Rate);
            this.panelOCO1Limit_Stop.Controls.Add(this.rdOCO1EstProfitLoss);
            this.panelOCO1Limit_Stop.Controls.Add(this.nudOCO1Rate);
            this.panelOCO1Limit_Stop.Controls.Add(this.lblOCO1DispRate);
            this.panelOCO1Limit_Stop.Controls.Add(this.btnRateOCO1Value_Extend);
            this.panelOCO1Limit_Stop.Location = new System.Drawing.Point(0, 78);
            this.panelOCO1Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Limit_Stop.Name = "panelOCO1Limit_Stop";
            this.panelOCO1Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Limit_Stop.Size = new System.Drawing.Size(320, 55);
            this.panelOCO1Limit_Stop.TabIndex = 0;
            // 
            // btnRateOCO1Value_Extend
            // 
            this.btnRateOCO1Value_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateOCO1Value_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateOCO1Value_Extend.Location = new System.Drawing.Point(207, 3);
            this.btnRateOCO1Value_Extend.Name = "btnRateOCO1Value_Extend";
            this.btnRateOCO1Value_Extend.ReadOnly = false;
            this.btnRateOCO1Value_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnRateOCO1Value_Extend.TabIndex = 116;
            this.btnRateOCO1Value_Extend.TabStop = false;
            this.btnRateOCO1Value_Extend.Text = null;
            this.btnRateOCO1Value_Extend.UseVisualStyleBackColor = false;
            this.btnRateOCO1Value_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // flOCO1PanelProfitLoss
            // 
            this.flOCO1PanelProfitLoss.AutoSize = true;
            this.flOCO1PanelProfitLoss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flOCO1PanelProfitLoss.Controls.Add(this.nudOCO1EstProfitLoss);
            this.flOCO1PanelProfitLoss.Controls.Add(this.panelExpOCO1ProfitLossLabel);
            this.flOCO1PanelProfitLoss.Controls.Add(this.panellUnitLabel);
            this.flOCO1PanelProfitLoss.Location = new System.Drawing.Point(105, 27);
            this.flOCO1PanelProfitLoss.Margin = new System.Windows.Forms.Padding(0);
            this.flOCO1PanelProfitLoss.Name = "flOCO1PanelProfitLoss";
            this.flOCO1PanelProfitLoss.Size = new System.Drawing.Size(216, 26);
            this.flOCO1PanelProfitLoss.TabIndex = 38;
            // 
            // nudOCO1EstProfitLoss
            // 
            this.nudOCO1EstProfitLoss.DecimalPlaceFormat = 0;
            this.nudOCO1EstProfitLoss.Location = new System.Drawing.Point(0, 3);
            this.nudOCO1EstProfitLoss.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nudOCO1EstProfitLoss.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO1EstProfitLoss.Name = "nudOCO1EstProfitLoss";
            this.nudOCO1EstProfitLoss.Size = new System.Drawing.Size(100, 20);
            this.nudOCO1EstProfitLoss.TabIndex = 4;
            this.nudOCO1EstProfitLoss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelExpOCO1ProfitLossLabel
            // 
            this.panelExpOCO1ProfitLossLabel.AutoSize = true;
            this.panelExpOCO1ProfitLossLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelExpOCO1ProfitLossLabel.Controls.Add(this.lblOCO1DispEstProfitLoss);
            this.panelExpOCO1ProfitLossLabel.Location = new System.Drawing.Point(103, 0);
            this.panelExpOCO1ProfitLossLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpOCO1ProfitLossLabel.Name = "panelExpOCO1ProfitLossLabel";
            this.panelExpOCO1ProfitLossLabel.Size = new System.Drawing.Size(81, 18);
            this.panelExpOCO1ProfitLossLabel.TabIndex = 0;
            // 
            // lblOCO1DispEstProfitLoss
            // 
            this.lblOCO1DispEstProfitLoss.AutoSize = true;
            this.lblOCO1DispEstProfitLoss.Location = new System.Drawing.Point(0, 5);
            this.lblOCO1DispEstProfitLoss.Margin = new System.Windows.Forms.Padding(0);
            this.lblOCO1DispEstProfitLoss.Name = "lblOCO1DispEstProfitLoss";
            this.lblOCO1DispEstProfitLoss.Size = new System.Drawing.Size(81, 13);
            this.lblOCO1DispEstProfitLoss.TabIndex = 34;
            this.lblOCO1DispEstProfitLoss.Text = "";
            this.lblOCO1DispEstProfitLoss.Click += new System.EventHandler(this.lblOCO1DispEstProfitLoss_Click);
            // 
            // panellUnitLabel
            // 
            this.panellUnitLabel.AutoSize = true;
            this.panellUnitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panellUnitLabel.Controls.Add(this.lblOCO1Unit);
            this.panellUnitLabel.Controls.Add(this.btnExpectedProfitLossOCO1Value_Extend);
            this.panellUnitLabel.Location = new System.Drawing.Point(184, 3);
            this.panellUnitLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panellUnitLabel.Name = "panellUnitLabel";
            this.panellUnitLabel.Size = new System.Drawing.Size(29, 15);
            this.panellUnitLabel.TabIndex = 0;
            // 
            // lblOCO1Unit
            // 
            this.lblOCO1Unit.AutoSize = true;
            this.lblOCO1Unit.Location = new System.Drawing.Point(0, 3);
            this.lblOCO1Unit.Name = "lblOCO1Unit";
            this.lblOCO1Unit.Size = new System.Drawing.Size(26, 13);
            this.lblOCO1Unit.TabIndex = 35;
            this.lblOCO1Unit.Text = "";
            this.lblOCO1Unit.Click += new System.EventHandler(this.lblOCO1Unit_Click);
            // 
            // btnExpectedProfitLossOCO1Value_Extend
            // 
            this.btnExpectedProfitLossOCO1Value_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitLossOCO1Value_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExpectedProfitLossOCO1Value_Extend.Location = new System.Drawing.Point(27, 3);
            this.btnExpectedProfitLossOCO1Value_Extend.Name = "btnExpectedProfitLossOCO1Value_Extend";
            this.btnExpectedProfitLossOCO1Value_Extend.ReadOnly = false;
            this.btnExpectedProfitLossOCO1Value_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnExpectedProfitLossOCO1Value_Extend.TabIndex = 36;
            this.btnExpectedProfitLossOCO1Value_Extend.TabStop = false;
            this.btnExpectedProfitLossOCO1Value_Extend.Text = null;
            this.btnExpectedProfitLossOCO1Value_Extend.UseVisualStyleBackColor = false;
            this.btnExpectedProfitLossOCO1Value_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // rdOCO1Rate
            // 
            this.rdOCO1Rate.AutoSize = true;
            this.rdOCO1Rate.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.rdOCO1Rate.Location = new System.Drawing.Point(6, 5);
            this.rdOCO1Rate.Name = "rdOCO1Rate";
            this.rdOCO1Rate.Size = new System.Drawing.Size(48, 17);
            this.rdOCO1Rate.TabIndex = 0;
            this.rdOCO1Rate.TabStop = true;
            this.rdOCO1Rate.Text = "";
            this.rdOCO1Rate.UseVisualStyleBackColor = true;
            this.rdOCO1Rate.CheckedChanged += new System.EventHandler(this.rdOCO1Rate_CheckedChanged);
            // 
            // rdOCO1EstProfitLoss
            // 
            this.rdOCO1EstProfitLoss.AutoSize = true;
            this.rdOCO1EstProfitLoss.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOCO1EstProfitLoss.Location = new System.Drawing.Point(6, 30);
            this.rdOCO1EstProfitLoss.Name = "rdOCO1EstProfitLoss";
            this.rdOCO1EstProfitLoss.Size = new System.Drawing.Size(86, 17);
            this.rdOCO1EstProfitLoss.TabIndex = 2;
            this.rdOCO1EstProfitLoss.TabStop = true;
            this.rdOCO1EstProfitLoss.Text = "";
            this.rdOCO1EstProfitLoss.UseVisualStyleBackColor = true;
            this.rdOCO1EstProfitLoss.CheckedChanged += new System.EventHandler(this.rdOCO1ExpProfitLoss_CheckedChanged);
            // 
            // nudOCO1Rate
            // 
            this.nudOCO1Rate.DecimalPlaceFormat = 0;
            this.nudOCO1Rate.DecimalPlaces = 3;
            this.nudOCO1Rate.Location = new System.Drawing.Point(105, 2);
            this.nudOCO1Rate.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO1Rate.Name = "nudOCO1Rate";
            this.nudOCO1Rate.Size = new System.Drawing.Size(100, 20);
            this.nudOCO1Rate.TabIndex = 1;
            this.nudOCO1Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO1Rate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO1Rate_KeyDown);
            // 
            // lblOCO1DispRate
            // 
            this.lblOCO1DispRate.AutoSize = true;
            this.lblOCO1DispRate.Location = new System.Drawing.Point(102, 7);
            this.lblOCO1DispRate.Name = "lblOCO1DispRate";
            this.lblOCO1DispRate.Size = new System.Drawing.Size(65, 13);
            this.lblOCO1DispRate.TabIndex = 33;
            this.lblOCO1DispRate.Text = "";
            this.lblOCO1DispRate.Click += new System.EventHandler(this.lblOCO1Rate_Click);
            // 
            // panelOCO1Expiration
            // 
            this.panelOCO1Expiration.Controls.Add(this.cbbOCO1Expiration);
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1ExpirationTitle);
            this.panelOCO1Expiration.Location = new System.Drawing.Point(0, 133);
            this.panelOCO1Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Expiration.Name = "panelOCO1Expiration";
            this.panelOCO1Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Expiration.Size = new System.Drawing.Size(320, 28);
            this.panelOCO1Expiration.TabIndex = 0;
            // 
            // cbbOCO1Expiration
            // 
            this.cbbOCO1Expiration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOCO1Expiration.FormattingEnabled = true;
            this.cbbOCO1Expiration.Location = new System.Drawing.Point(105, 3);
            this.cbbOCO1Expiration.Name = "cbbOCO1Expiration";
            this.cbbOCO1Expiration.Size = new System.Drawing.Size(100, 21);
            this.cbbOCO1Expiration.TabIndex = 6;
            this.cbbOCO1Expiration.SelectedIndexChanged += new System.EventHandler(this.cbbOCO1Expiration_SelectedIndexChanged);
            // 
            // lblOCO1ExpirationTitle
            // 
            this.lblOCO1ExpirationTitle.AutoSize = true;
            this.lblOCO1ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO1ExpirationTitle.Name = "lblOCO1ExpirationTitle";
            this.lblOCO1ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO1ExpirationTitle.TabIndex = 35;
            this.lblOCO1ExpirationTitle.Text = "";
            // 
            // panelOCO1dtpExpiration
            // 
            this.panelOCO1dtpExpiration.Controls.Add(this.dtpOCO1Expiration);
            this.panelOCO1dtpExpiration.Location = new System.Drawing.Point(0, 161);
            this.panelOCO1dtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1dtpExpiration.Name = "panelOCO1dtpExpiration";
            this.panelOCO1dtpExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1dtpExpiration.Size = new System.Drawing.Size(320, 28);
            this.panelOCO1dtpExpiration.TabIndex = 0;
            // 
            // dtpOCO1Expiration
            // 
            this.dtpOCO1Expiration.Enable = true;
            this.dtpOCO1Expiration.EnableHolidays = false;
            this.dtpOCO1Expiration.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dtpOCO1Expiration.Holidays")));
            this.dtpOCO1Expiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpOCO1Expiration.IsManualGetDate = false;
            this.dtpOCO1Expiration.Location = new System.Drawing.Point(105, 3);
            this.dtpOCO1Expiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpOCO1Expiration.MaximumSize = new System.Drawing.Size(1000, 22);
            this.dtpOCO1Expiration.MinDate = new System.DateTime(((long)(0)));
            this.dtpOCO1Expiration.MinimumSize = new System.Drawing.Size(0, 22);
            this.dtpOCO1Expiration.Name = "dtpOCO1Expiration";
            this.dtpOCO1Expiration.SelectedDayText = null;
            this.dtpOCO1Expiration.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtpOCO1Expiration.Size = new System.Drawing.Size(100, 22);
            this.dtpOCO1Expiration.TabIndex = 7;
            this.dtpOCO1Expiration.ValueChanged += new System.EventHandler(this.dtpOCO1Expiration_ValueChanged);
            // 
            // pnlExpireTime
            // 
            this.pnlExpireTime.Controls.Add(this.txtExpireHour);
            this.pnlExpireTime.Controls.Add(this.txtExpireMinute);
            this.pnlExpireTime.Controls.Add(this.lblExpireHour);
            this.pnlExpireTime.Controls.Add(this.lblExpireMinute);
            this.pnlExpireTime.Location = new System.Drawing.Point(0, 189);
            this.pnlExpireTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExpireTime.Name = "pnlExpireTime";
            this.pnlExpireTime.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.pnlExpireTime.Size = new System.Drawing.Size(320, 28);
            this.pnlExpireTime.TabIndex = 9;
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(105, 2);
            this.txtExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(32, 20);
            this.txtExpireHour.TabIndex = 1;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(158, 2);
            this.txtExpireMinute.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(32, 20);
            this.txtExpireMinute.TabIndex = 2;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.AutoSize = true;
            this.lblExpireHour.Location = new System.Drawing.Point(139, 5);
            this.lblExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(21, 13);
            this.lblExpireHour.TabIndex = 1;
            this.lblExpireHour.Text = "";
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(190, 5);
            this.lblExpireMinute.Margin = new System.Windows.Forms.Padding(0);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(18, 13);
            this.lblExpireMinute.TabIndex = 2;
            this.lblExpireMinute.Text = "";
            // 
            // flPanelContainer2
            // 
            this.flPanelContainer2.AutoSize = true;
            this.flPanelContainer2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer2.Controls.Add(this.panelOCO2Common);
            this.flPanelContainer2.Controls.Add(this.flPanelOCO2LimitStop_Trail);
            this.flPanelContainer2.Controls.Add(this.panelOCO2Expiration);
            this.flPanelContainer2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer2.Location = new System.Drawing.Point(340, 0);
            this.flPanelContainer2.Name = "flPanelContainer2";
            this.flPanelContainer2.Size = new System.Drawing.Size(320, 161);
            this.flPanelContainer2.TabIndex = 0;
            // 
            // panelOCO2Common
            // 
            this.panelOCO2Common.Controls.Add(this.lblOCO2DisSellBuy);
            this.panelOCO2Common.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.panelOCO2Common.Controls.Add(this.userOCO2CtrlTitle);
            this.panelOCO2Common.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelOCO2Common.Controls.Add(this.cbbOCO2ExeCondition);
            this.panelOCO2Common.Location = new System.Drawing.Point(0, 0);
            this.panelOCO2Common.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Common.Name = "panelOCO2Common";
            this.panelOCO2Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Common.Size = new System.Drawing.Size(320, 78);
            this.panelOCO2Common.TabIndex = 0;
            // 
            // lblOCO2DisSellBuy
            // 
            this.lblOCO2DisSellBuy.AutoSize = true;
            this.lblOCO2DisSellBuy.Location = new System.Drawing.Point(103, 33);
            this.lblOCO2DisSellBuy.Name = "lblOCO2DisSellBuy";
            this.lblOCO2DisSellBuy.Size = new System.Drawing.Size(57, 13);
            this.lblOCO2DisSellBuy.TabIndex = 57;
            this.lblOCO2DisSellBuy.Text = "";
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(1, 55);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(51, 13);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "";
            // 
            // userOCO2CtrlTitle
            // 
            this.userOCO2CtrlTitle.Location = new System.Drawing.Point(0, 0);
            this.userOCO2CtrlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userOCO2CtrlTitle.Name = "userOCO2CtrlTitle";
            this.userOCO2CtrlTitle.Size = new System.Drawing.Size(320, 20);
            this.userOCO2CtrlTitle.TabIndex = 27;
            this.userOCO2CtrlTitle.TabStop = false;
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(1, 33);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(42, 13);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "";
            // 
            // cbbOCO2ExeCondition
            // 
            this.cbbOCO2ExeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOCO2ExeCondition.FormattingEnabled = true;
            this.cbbOCO2ExeCondition.Location = new System.Drawing.Point(105, 52);
            this.cbbOCO2ExeCondition.Name = "cbbOCO2ExeCondition";
            this.cbbOCO2ExeCondition.Size = new System.Drawing.Size(100, 21);
            this.cbbOCO2ExeCondition.TabIndex = 8;
            this.cbbOCO2ExeCondition.SelectedIndexChanged += new System.EventHandler(this.cbbOCO2ExeCondition_SelectedIndexChanged);
            // 
            // flPanelOCO2LimitStop_Trail
            // 
            this.flPanelOCO2LimitStop_Trail.Controls.Add(this.panelOCO2Limit_Stop);
            this.flPanelOCO2LimitStop_Trail.Controls.Add(this.panel0C02TrailWidth);
            this.flPanelOCO2LimitStop_Trail.Location = new System.Drawing.Point(0, 78);
            this.flPanelOCO2LimitStop_Trail.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelOCO2LimitStop_Trail.Name = "flPanelOCO2LimitStop_Trail";
            this.flPanelOCO2LimitStop_Trail.Size = new System.Drawing.Size(305, 55);
            this.flPanelOCO2LimitStop_Trail.TabIndex = 0;
            // 
            // panelOCO2Limit_Stop
            // 
            this.panelOCO2Limit_Stop.Controls.Add(this.flowLayoutPanel1);
            this.panelOCO2Limit_Stop.Controls.Add(this.rdOCO2Rate);
            this.panelOCO2Limit_Stop.Controls.Add(this.rdOCO2EstProfitLoss);
            this.panelOCO2Limit_Stop.Controls.Add(this.nudOCO2Rate);
            this.panelOCO2Limit_Stop.Controls.Add(this.btnRateOCO2Value_Extend);
            this.panelOCO2Limit_Stop.Controls.Add(this.lblOCO2DispRate);
            this.panelOCO2Limit_Stop.Location = new System.Drawing.Point(0, 0);
            this.panelOCO2Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Limit_Stop.Name = "panelOCO2Limit_Stop";
            this.panelOCO2Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Limit_Stop.Size = new System.Drawing.Size(320, 55);
            this.panelOCO2Limit_Stop.TabIndex = 0;
            // 
            // btnRateOCO2Value_Extend
            // 
            this.btnRateOCO2Value_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnRateOCO2Value_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRateOCO2Value_Extend.Location = new System.Drawing.Point(207, 3);
            this.btnRateOCO2Value_Extend.Name = "btnRateOCO2Value_Extend";
            this.btnRateOCO2Value_Extend.ReadOnly = false;
            this.btnRateOCO2Value_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnRateOCO2Value_Extend.TabIndex = 116;
            this.btnRateOCO2Value_Extend.TabStop = false;
            this.btnRateOCO2Value_Extend.Text = null;
            this.btnRateOCO2Value_Extend.UseVisualStyleBackColor = false;
            this.btnRateOCO2Value_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.nudOCO2EstProfitLoss);
            this.flowLayoutPanel1.Controls.Add(this.panelOCO2ExpProfitLossLabel);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(106, 25);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(216, 26);
            this.flowLayoutPanel1.TabIndex = 46;
            // 
            // nudOCO2EstProfitLoss
            // 
            this.nudOCO2EstProfitLoss.DecimalPlaceFormat = 0;
            this.nudOCO2EstProfitLoss.Location = new System.Drawing.Point(0, 3);
            this.nudOCO2EstProfitLoss.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.nudOCO2EstProfitLoss.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO2EstProfitLoss.Name = "nudOCO2EstProfitLoss";
            this.nudOCO2EstProfitLoss.Size = new System.Drawing.Size(100, 20);
            this.nudOCO2EstProfitLoss.TabIndex = 4;
            this.nudOCO2EstProfitLoss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelOCO2ExpProfitLossLabel
            // 
            this.panelOCO2ExpProfitLossLabel.AutoSize = true;
            this.panelOCO2ExpProfitLossLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOCO2ExpProfitLossLabel.Controls.Add(this.lblOCO2DispEstProfitLoss);
            this.panelOCO2ExpProfitLossLabel.Location = new System.Drawing.Point(103, 0);
            this.panelOCO2ExpProfitLossLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2ExpProfitLossLabel.Name = "panelOCO2ExpProfitLossLabel";
            this.panelOCO2ExpProfitLossLabel.Size = new System.Drawing.Size(81, 18);
            this.panelOCO2ExpProfitLossLabel.TabIndex = 0;
            // 
            // lblOCO2DispEstProfitLoss
            // 
            this.lblOCO2DispEstProfitLoss.AutoSize = true;
            this.lblOCO2DispEstProfitLoss.Location = new System.Drawing.Point(0, 5);
            this.lblOCO2DispEstProfitLoss.Margin = new System.Windows.Forms.Padding(0);
            this.lblOCO2DispEstProfitLoss.Name = "lblOCO2DispEstProfitLoss";
            this.lblOCO2DispEstProfitLoss.Size = new System.Drawing.Size(81, 13);
            this.lblOCO2DispEstProfitLoss.TabIndex = 34;
            this.lblOCO2DispEstProfitLoss.Text = "";
            this.lblOCO2DispEstProfitLoss.Click += new System.EventHandler(this.lblOCO2DispEstProfitLoss_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.lblOCO2Unit);
            this.panel2.Controls.Add(this.btnExpectedProfitLossOCO2Value_Extend);
            this.panel2.Location = new System.Drawing.Point(184, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(29, 15);
            this.panel2.TabIndex = 0;
            // 
            // lblOCO2Unit
            // 
            this.lblOCO2Unit.AutoSize = true;
            this.lblOCO2Unit.Location = new System.Drawing.Point(0, 3);
            this.lblOCO2Unit.Name = "lblOCO2Unit";
            this.lblOCO2Unit.Size = new System.Drawing.Size(26, 13);
            this.lblOCO2Unit.TabIndex = 35;
            this.lblOCO2Unit.Text = "";
            this.lblOCO2Unit.Click += new System.EventHandler(this.lblOCO2Unit_Click);
            // 
            // btnExpectedProfitLossOCO2Value_Extend
            // 
            this.btnExpectedProfitLossOCO2Value_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnExpectedProfitLossOCO2Value_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExpectedProfitLossOCO2Value_Extend.Location = new System.Drawing.Point(27, 3);
            this.btnExpectedProfitLossOCO2Value_Extend.Name = "btnExpectedProfitLossOCO2Value_Extend";
            this.btnExpectedProfitLossOCO2Value_Extend.ReadOnly = false;
            this.btnExpectedProfitLossOCO2Value_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnExpectedProfitLossOCO2Value_Extend.TabIndex = 36;
            this.btnExpectedProfitLossOCO2Value_Extend.TabStop = false;
            this.btnExpectedProfitLossOCO2Value_Extend.Text = null;
            this.btnExpectedProfitLossOCO2Value_Extend.UseVisualStyleBackColor = false;
            this.btnExpectedProfitLossOCO2Value_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // rdOCO2Rate
            // 
            this.rdOCO2Rate.AutoSize = true;
            this.rdOCO2Rate.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOCO2Rate.Location = new System.Drawing.Point(4, 5);
            this.rdOCO2Rate.Name = "rdOCO2Rate";
            this.rdOCO2Rate.Size = new System.Drawing.Size(48, 17);
            this.rdOCO2Rate.TabIndex = 9;
            this.rdOCO2Rate.Text = "";
            this.rdOCO2Rate.UseVisualStyleBackColor = true;
            this.rdOCO2Rate.CheckedChanged += new System.EventHandler(this.rdOCO2Rate_CheckedChanged);
            // 
            // rdOCO2EstProfitLoss
            // 
            this.rdOCO2EstProfitLoss.AutoSize = true;
            this.rdOCO2EstProfitLoss.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOCO2EstProfitLoss.Location = new System.Drawing.Point(4, 28);
            this.rdOCO2EstProfitLoss.Name = "rdOCO2EstProfitLoss";
            this.rdOCO2EstProfitLoss.Size = new System.Drawing.Size(86, 17);
            this.rdOCO2EstProfitLoss.TabIndex = 11;
            this.rdOCO2EstProfitLoss.Text = "";
            this.rdOCO2EstProfitLoss.UseVisualStyleBackColor = true;
            this.rdOCO2EstProfitLoss.CheckedChanged += new System.EventHandler(this.rdOCO2ProfitLoss_CheckedChanged);
            // 
            // nudOCO2Rate
            // 
            this.nudOCO2Rate.DecimalPlaceFormat = 0;
            this.nudOCO2Rate.DecimalPlaces = 3;
            this.nudOCO2Rate.Location = new System.Drawing.Point(105, 2);
            this.nudOCO2Rate.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO2Rate.Name = "nudOCO2Rate";
            this.nudOCO2Rate.Size = new System.Drawing.Size(100, 20);
            this.nudOCO2Rate.TabIndex = 10;
            this.nudOCO2Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO2Rate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO2Rate_KeyDown);
            // 
            // lblOCO2DispRate
            // 
            this.lblOCO2DispRate.AutoSize = true;
            this.lblOCO2DispRate.Location = new System.Drawing.Point(102, 7);
            this.lblOCO2DispRate.Name = "lblOCO2DispRate";
            this.lblOCO2DispRate.Size = new System.Drawing.Size(65, 13);
            this.lblOCO2DispRate.TabIndex = 42;
            this.lblOCO2DispRate.Text = "";
            this.lblOCO2DispRate.Click += new System.EventHandler(this.lblOCO2Rate_Click);
            // 
            // panel0C02TrailWidth
            // 
            this.panel0C02TrailWidth.Controls.Add(this.nudOCO2TrailWidth);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_Extend);
            this.panel0C02TrailWidth.Controls.Add(this.lblOCO2TrailWidthTitle);
            this.panel0C02TrailWidth.Location = new System.Drawing.Point(0, 55);
            this.panel0C02TrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panel0C02TrailWidth.Name = "panel0C02TrailWidth";
            this.panel0C02TrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel0C02TrailWidth.Size = new System.Drawing.Size(257, 28);
            this.panel0C02TrailWidth.TabIndex = 0;
            // 
            // nudOCO2TrailWidth
            // 
            this.nudOCO2TrailWidth.DecimalPlaceFormat = 0;
            this.nudOCO2TrailWidth.Location = new System.Drawing.Point(105, 2);
            this.nudOCO2TrailWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO2TrailWidth.Name = "nudOCO2TrailWidth";
            this.nudOCO2TrailWidth.Size = new System.Drawing.Size(100, 20);
            this.nudOCO2TrailWidth.TabIndex = 38;
            this.nudOCO2TrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO2TrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO2TrailWidth_KeyDown);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(206, 3);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 36;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnValueExtend_Click);
            // 
            // lblOCO2TrailWidthTitle
            // 
            this.lblOCO2TrailWidthTitle.AutoSize = true;
            this.lblOCO2TrailWidthTitle.ForeColor = System.Drawing.Color.White;
            this.lblOCO2TrailWidthTitle.Location = new System.Drawing.Point(0, 4);
            this.lblOCO2TrailWidthTitle.Name = "lblOCO2TrailWidthTitle";
            this.lblOCO2TrailWidthTitle.Size = new System.Drawing.Size(27, 13);
            this.lblOCO2TrailWidthTitle.TabIndex = 35;
            this.lblOCO2TrailWidthTitle.Text = "";
            // 
            // panelOCO2Expiration
            // 
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2DispExpiration);
            this.panelOCO2Expiration.Controls.Add(this.lblOCO2ExpirationTitle);
            this.panelOCO2Expiration.Location = new System.Drawing.Point(0, 133);
            this.panelOCO2Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Expiration.Name = "panelOCO2Expiration";
            this.panelOCO2Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Expiration.Size = new System.Drawing.Size(320, 28);
            this.panelOCO2Expiration.TabIndex = 0;
            // 
            // lblOCO2DispExpiration
            // 
            this.lblOCO2DispExpiration.AutoSize = true;
            this.lblOCO2DispExpiration.Location = new System.Drawing.Point(103, 6);
            this.lblOCO2DispExpiration.Name = "lblOCO2DispExpiration";
            this.lblOCO2DispExpiration.Size = new System.Drawing.Size(74, 13);
            this.lblOCO2DispExpiration.TabIndex = 36;
            this.lblOCO2DispExpiration.Text = "";
            // 
            // lblOCO2ExpirationTitle
            // 
            this.lblOCO2ExpirationTitle.AutoSize = true;
            this.lblOCO2ExpirationTitle.Location = new System.Drawing.Point(1, 6);
            this.lblOCO2ExpirationTitle.Name = "lblOCO2ExpirationTitle";
            this.lblOCO2ExpirationTitle.Size = new System.Drawing.Size(53, 13);
            this.lblOCO2ExpirationTitle.TabIndex = 35;
            this.lblOCO2ExpirationTitle.Text = "";
            // 
            // toolTipOCOCloseCtrl
            // 
            this.toolTipOCOCloseCtrl.ShowAlways = true;
            // 
            // CtrlPackageCloseOCO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer1);
            this.Controls.Add(this.flPanelContainer2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlPackageCloseOCO";
            this.Size = new System.Drawing.Size(663, 220);
            this.Load += new System.EventHandler(this.CtrlIFOCOSpecifiedClose_Load);
            this.flPanelContainer1.ResumeLayout(false);
            this.flPanelContainer1.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.panelOCO1Common.ResumeLayout(false);
            this.panelOCO1Common.PerformLayout();
            this.panelOCO1Limit_Stop.ResumeLayout(false);
            this.panelOCO1Limit_Stop.PerformLayout();
            this.flOCO1PanelProfitLoss.ResumeLayout(false);
            this.flOCO1PanelProfitLoss.PerformLayout();
            this.panelExpOCO1ProfitLossLabel.ResumeLayout(false);
            this.panelExpOCO1ProfitLossLabel.PerformLayout();
            this.panellUnitLabel.ResumeLayout(false);
            this.panellUnitLabel.PerformLayout();
            this.panelOCO1Expiration.ResumeLayout(false);
            this.panelOCO1Expiration.PerformLayout();
            this.panelOCO1dtpExpiration.ResumeLayout(false);
            this.pnlExpireTime.ResumeLayout(false);
            this.pnlExpireTime.PerformLayout();
            this.flPanelContainer2.ResumeLayout(false);
            this.panelOCO2Common.ResumeLayout(false);
            this.panelOCO2Common.PerformLayout();
            this.flPanelOCO2LimitStop_Trail.ResumeLayout(false);
            this.panelOCO2Limit_Stop.ResumeLayout(false);
            this.panelOCO2Limit_Stop.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelOCO2ExpProfitLossLabel.ResumeLayout(false);
            this.panelOCO2ExpProfitLossLabel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel0C02TrailWidth.ResumeLayout(false);
            this.panel0C02TrailWidth.PerformLayout();
            this.panelOCO2Expiration.ResumeLayout(false);
            this.panelOCO2Expiration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flPanelContainer1;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer2;
        private System.Windows.Forms.Panel panelOCO2Common;
        private System.Windows.Forms.Label lblOCO1DispExeCondition;
        private System.Windows.Forms.Label lblOCO2ExeConditionTitle;
        private UserControl2 userOCO2CtrlTitle;
        private System.Windows.Forms.Label lblOCO2SellBuyTitle;
        private System.Windows.Forms.Panel panelOCO2Limit_Stop;
        private System.Windows.Forms.Panel panelOCO2Expiration;
        private System.Windows.Forms.Label lblOCO2DispExpiration;
        private System.Windows.Forms.Label lblOCO2ExpirationTitle;
        private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
        private System.Windows.Forms.Panel panelOCO1Common;
        private System.Windows.Forms.Label lblOCO1DispSellBuy;
        private UserControl2 userOCO1CtrlTitle;
        private System.Windows.Forms.Label lblOCO1ExeConditionTitle;
        private System.Windows.Forms.Label lblOCO1SellBuyTitle;
        private System.Windows.Forms.ComboBox cbbOCO2ExeCondition;
        private System.Windows.Forms.Panel panelOCO1Limit_Stop;
        private PCNumericUpDown nudOCO1Rate;
        private System.Windows.Forms.Label lblOCO1DispRate;
        private System.Windows.Forms.Panel panelOCO1Expiration;
        private System.Windows.Forms.ComboBox cbbOCO1Expiration;
        private System.Windows.Forms.Label lblOCO1ExpirationTitle;
        private System.Windows.Forms.Panel panelOCO1dtpExpiration;
        private PDateTimePicker dtpOCO1Expiration;
        private System.Windows.Forms.Label lblOCO2DisSellBuy;
        private PCNumericUpDown nudOCO2Rate;
        private System.Windows.Forms.Label lblOCO2DispRate;
        private System.Windows.Forms.Panel panel0C02TrailWidth;
        private PCNumericUpDown nudOCO2TrailWidth;
        private System.Windows.Forms.Label lblOCO2TrailWidthTitle;
        private System.Windows.Forms.FlowLayoutPanel flPanelOCO2LimitStop_Trail;
        private System.Windows.Forms.ToolTip toolTipOCOCloseCtrl;
        private System.Windows.Forms.FlowLayoutPanel flOCO1PanelProfitLoss;
        private PCNumericUpDown nudOCO1EstProfitLoss;
        private System.Windows.Forms.Panel panelExpOCO1ProfitLossLabel;
        private System.Windows.Forms.Label lblOCO1DispEstProfitLoss;
        private System.Windows.Forms.Panel panellUnitLabel;
        private System.Windows.Forms.Label lblOCO1Unit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private PCNumericUpDown nudOCO2EstProfitLoss;
        private System.Windows.Forms.Panel panelOCO2ExpProfitLossLabel;
        private System.Windows.Forms.Label lblOCO2DispEstProfitLoss;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOCO2Unit;
        private System.Windows.Forms.Panel pnlExpireTime;
        private System.Windows.Forms.TextBox txtExpireHour;
        private System.Windows.Forms.TextBox txtExpireMinute;
        private System.Windows.Forms.Label lblExpireHour;
        private System.Windows.Forms.Label lblExpireMinute;
        private PCRadioButton rdOCO1Rate;
        private PCRadioButton rdOCO1EstProfitLoss;
        private PCRadioButton rdOCO2Rate;
        private PCRadioButton rdOCO2EstProfitLoss;
        private PCCircleButton btnRateOCO1Value_Extend;
        private PCCircleButton btnRateOCO2Value_Extend;
        private System.Windows.Forms.ContextMenuStrip ctmnsRateOCO1List;
        private System.Windows.Forms.ContextMenuStrip ctmnsRateOCO2List;
        private PCCircleButton btnExpectedProfitLossOCO1Value_Extend;
        private PCCircleButton btnExpectedProfitLossOCO2Value_Extend;
        private System.Windows.Forms.ContextMenuStrip ctmnsExpectedProfitLossOCO1List;
        private System.Windows.Forms.ContextMenuStrip ctmnsExpectedProfitLossOCO2List;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;
        private PCCircleButton btnTrailValue_Extend;
    }
}
