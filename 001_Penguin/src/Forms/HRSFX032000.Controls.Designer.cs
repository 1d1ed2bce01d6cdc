using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.Controls.Chart;
using Penguin.Properties;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX032000));
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbAshiLink = new Penguin.Controls.CustomControl.LinkCombobox();
            this.cbCPLink = new Penguin.Controls.CustomControl.LinkCombobox();
            this.cbbcurrentpair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.cbbtimeunit = new System.Windows.Forms.ComboBox();
            this.btnuptodate = new Penguin.Controls.Components.PCButton();
            this.dtpdatesel = new Penguin.Controls.Components.PDateTimePicker();
            this.cbbtrade = new System.Windows.Forms.ComboBox();
            this.trendlinePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.thicknessNumbericUD = new Penguin.Controls.Components.PCNumericUpDown();
            this.lineTypeComboBox = new System.Windows.Forms.ComboBox();
            this.colorPanel1 = new Penguin.Controls.ColorPanel();
            this.TopLineMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.cbNumberCandleLink = new Penguin.Controls.CustomControl.LinkCombobox();
            this.panel3 = new Penguin.Controls.CustomControl.CustomPanel();
            this.trackBarChangePriceAxis = new Penguin.Controls.Chart.ColorSlider();
            this.btnactdesign = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactchartobj = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactchartcsv = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactrule = new Penguin.Controls.Chart.PChartToolbar();
            this.btnacttrend = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactchartprint = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactchartsel = new Penguin.Controls.Chart.PChartToolbar();
            this.btnacthozunit = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactnote = new Penguin.Controls.Chart.PChartToolbar();
            this.btnactmove = new Penguin.Controls.Chart.PChartToolbar();
            this.panel2 = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblCurrentPrice = new System.Windows.Forms.Label();
            this.pnlScrollZoom = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnlockzoom = new System.Windows.Forms.Button();
            this.btnchartzoomstepout = new Penguin.Controls.MDIChartButton();
            this.btnchartzoomstepin = new Penguin.Controls.MDIChartButton();
            this.btnChartMoveToOldest = new Penguin.Controls.MDIChartButton();
            this.btnChartMoveToLastScreen = new Penguin.Controls.MDIChartButton();
            this.btnChartMoveToNextScreen = new Penguin.Controls.MDIChartButton();
            this.btnChartMoveToLatest = new Penguin.Controls.MDIChartButton();
            this.cbbchartzoom = new System.Windows.Forms.ComboBox();
            this.hsbchartmove = new System.Windows.Forms.HScrollBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstmCrossLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmTrendlineMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmTechnicalSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmPriceScaleSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmChartDisplaySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmListCommentAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstmSyncCrossLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstmApplyTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmSaveTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmPrintChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChartDesignSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmChartContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmQuickOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmOrderBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmOrderSell = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmOrderBuyAtRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmOrderSellAtRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmnAlertAtRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmAddBidAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmAddAskAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_AbovePrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_BelowPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmInputComment = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmOrderSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmCrossLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTrendlineMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTechnicalSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmChartDesignSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmPriceScaleSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmChartDisplaySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmListCommentAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmSyncCrossLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmApplyTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmSaveTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmPrintChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmDuplicateChart = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmDeleteAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmDeleteAllCPAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tipObject = new System.Windows.Forms.ToolTip(this.components);
            this.mdiControlPanel1 = new Penguin.Controls.MDIControlPanel();
            this.tipFormChart = new System.Windows.Forms.ToolTip(this.components);
            this.ctmnPosition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTrendlineSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmTrendlineSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmImportTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmImportTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmExportTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmExportTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmTrendLineToolSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tstmTrendLineToolSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.pdlgChart = new System.Windows.Forms.PrintDialog();
            this.prtDocChart = new System.Drawing.Printing.PrintDocument();
            this.ctmnOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.clientpanel = new Penguin.Controls.CustomControl.CustomPanel();
            this.pnlchart = new Penguin.Controls.CustomControl.CustomPanel();
            this.chartStd = new Penguin.Controls.Chart.chart();
            this.spltechchart = new Penguin.Controls.Chart.chartspliter();
            this.chartTech1 = new Penguin.Controls.Chart.chart();
            this.chartTech2 = new Penguin.Controls.Chart.chart();
            this.chartTech3 = new Penguin.Controls.Chart.chart();
            this.chartTech4 = new Penguin.Controls.Chart.chart();
            this.chartTech5 = new Penguin.Controls.Chart.chart();
            this.chartTech6 = new Penguin.Controls.Chart.chart();
            this.chartTech7 = new Penguin.Controls.Chart.chart();
            this.chartTech8 = new Penguin.Controls.Chart.chart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbTradeLink = new Penguin.Controls.CustomControl.LinkCombobox();
            this.panel4.SuspendLayout();
            this.trendlinePanel.SuspendLayout();
            this.TopLineMenu.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlScrollZoom.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.ctmChartContextMenu.SuspendLayout();
            this.ctmnPosition.SuspendLayout();
            this.ctmnOrder.SuspendLayout();
            this.clientpanel.SuspendLayout();
            this.spltechchart.Panel1.SuspendLayout();
            this.spltechchart.Panel2.SuspendLayout();
            this.spltechchart.SuspendLayout();
            this.SuspendLayout();

            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.cbTradeLink);
            this.panel4.Controls.Add(this.cbAshiLink);
            this.panel4.Controls.Add(this.cbCPLink);
            this.panel4.Controls.Add(this.thicknessNumbericUD);
            this.panel4.Controls.Add(this.lineTypeComboBox);
            this.panel4.Controls.Add(this.colorPanel1);
            this.panel4.Controls.Add(this.cbbcurrentpair);
            this.panel4.Controls.Add(this.cbbtimeunit);
            this.panel4.Controls.Add(this.btnuptodate);
            this.panel4.Controls.Add(this.dtpdatesel);
            this.panel4.Controls.Add(this.cbbtrade);
            this.panel4.Location = new System.Drawing.Point(0, 2);
            this.panel4.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(600, 21);
            this.panel4.TabIndex = 1;
            this.panel4.MouseLeave += new System.EventHandler(this.panel4_MouseLeave);
            this.panel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);
            // 
            // cbAshiLink
            // 
            this.cbAshiLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAshiLink.FormattingEnabled = true;
            this.cbAshiLink.IntegralHeight = false;
            this.cbAshiLink.Location = new System.Drawing.Point(223, 0);
            this.cbAshiLink.Name = "cbAshiLink";
            this.cbAshiLink.Size = new System.Drawing.Size(40, 20);
            this.cbAshiLink.TabIndex = 4;
            // 
            // cbCPLink
            // 
            this.cbCPLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCPLink.FormattingEnabled = true;
            this.cbCPLink.IntegralHeight = false;
            this.cbCPLink.Location = new System.Drawing.Point(107, 0);
            this.cbCPLink.Name = "cbCPLink";
            this.cbCPLink.Size = new System.Drawing.Size(40, 20);
            this.cbCPLink.TabIndex = 2;
            // 
            // cbbcurrentpair
            // 
            this.cbbcurrentpair.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbcurrentpair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbcurrentpair.FormattingEnabled = true;
            this.cbbcurrentpair.Location = new System.Drawing.Point(1, 0);
            this.cbbcurrentpair.Name = "cbbcurrentpair";
            this.cbbcurrentpair.Size = new System.Drawing.Size(105, 20);
            this.cbbcurrentpair.TabIndex = 1;
            this.cbbcurrentpair.SelectedIndexChanged += new System.EventHandler(this.cbbcurrentpair_SelectedIndexChanged);
            // 
            // cbbtimeunit
            // 
            this.cbbtimeunit.FormattingEnabled = true;
            this.cbbtimeunit.Location = new System.Drawing.Point(146, 0);
            this.cbbtimeunit.Name = "cbbtimeunit";
            this.cbbtimeunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbtimeunit.Size = new System.Drawing.Size(74, 20);
            this.cbbtimeunit.TabIndex = 2;
            this.cbbtimeunit.SelectedIndexChanged += new System.EventHandler(this.cbbtimeunit_SelectedIndexChanged);

            this.btnuptodate.BackColor = System.Drawing.Color.Transparent;
            this.btnuptodate.Enabled = false;
            this.btnuptodate.Location = new System.Drawing.Point(507, 0);
            this.btnuptodate.Name = "btnuptodate";
            this.btnuptodate.ReadOnly = false;
            this.btnuptodate.Size = new System.Drawing.Size(39, 18);
            this.btnuptodate.TabIndex = 5;
            this.btnuptodate.Text = "Latest";
            this.btnuptodate.UseVisualStyleBackColor = true;
            this.btnuptodate.Click += new System.EventHandler(this.btnuptodate_Click);
            // 
            // dtpdatesel
            // 
            this.dtpdatesel.BackColor = System.Drawing.Color.White;
            this.dtpdatesel.Enable = true;
            this.dtpdatesel.Enabled = false;
            this.dtpdatesel.EnableHolidays = false;
            this.dtpdatesel.Holidays = null;
            this.dtpdatesel.HolidaysColor = System.Drawing.Color.Red;
            this.dtpdatesel.IsManualGetDate = false;
            this.dtpdatesel.Location = new System.Drawing.Point(416, 0);
            this.dtpdatesel.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpdatesel.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpdatesel.MinDate = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.dtpdatesel.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpdatesel.Name = "dtpdatesel";
            this.dtpdatesel.SelectedDayText = null;
            this.dtpdatesel.SelectedDayValue = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.dtpdatesel.Size = new System.Drawing.Size(90, 20);
            this.dtpdatesel.TabIndex = 4;
            this.dtpdatesel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpdatesel_KeyPress);
            // 
            // cbbtrade
            // 
            this.cbbtrade.FormattingEnabled = true;
            this.cbbtrade.Location = new System.Drawing.Point(264, 0);
            this.cbbtrade.Name = "cbbtrade";
            this.cbbtrade.Size = new System.Drawing.Size(110, 20);
            this.cbbtrade.TabIndex = 3;
            this.cbbtrade.SelectedIndexChanged += new System.EventHandler(this.cbbtrade_SelectedIndexChanged);
            // 
            // trendlinePanel
            // 
            this.trendlinePanel.BackColor = System.Drawing.Color.Transparent;
            this.trendlinePanel.Controls.Add(this.thicknessNumbericUD);
            this.trendlinePanel.Controls.Add(this.lineTypeComboBox);
            this.trendlinePanel.Controls.Add(this.colorPanel1);
            this.trendlinePanel.Location = new System.Drawing.Point(600, 1);
            this.trendlinePanel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.trendlinePanel.Name = "trendlinePanel";
            this.trendlinePanel.Size = new System.Drawing.Size(607, 22);
            this.trendlinePanel.TabIndex = 1;
            this.trendlinePanel.MouseLeave += new System.EventHandler(this.panel4_MouseLeave);
            this.trendlinePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);
            // 
            // thicknessNumbericUD
            // 
            this.thicknessNumbericUD.DecimalPlaceFormat = 0;
            this.thicknessNumbericUD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.thicknessNumbericUD.Location = new System.Drawing.Point(0, 0);
            this.thicknessNumbericUD.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.thicknessNumbericUD.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.thicknessNumbericUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thicknessNumbericUD.Name = "thicknessNumbericUD";
            this.thicknessNumbericUD.NeedToResetValueWhenTextEmpty = true;
            this.thicknessNumbericUD.Size = new System.Drawing.Size(49, 19);
            this.thicknessNumbericUD.TabIndex = 16;
            this.thicknessNumbericUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.thicknessNumbericUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});

            // 
            // lineTypeComboBox
            // 
            this.lineTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lineTypeComboBox.FormattingEnabled = true;
            this.lineTypeComboBox.IntegralHeight = false;
            this.lineTypeComboBox.ItemHeight = 12;
            this.lineTypeComboBox.Location = new System.Drawing.Point(52, 0);
            this.lineTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lineTypeComboBox.Name = "lineTypeComboBox";
            this.lineTypeComboBox.Size = new System.Drawing.Size(83, 20);
            this.lineTypeComboBox.TabIndex = 15;
            // 
            // colorPanel1
            // 
            this.colorPanel1.Location = new System.Drawing.Point(138, 0);
            this.colorPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.PreventUpdate = false;
            this.colorPanel1.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorPanel1.Size = new System.Drawing.Size(74, 22);
            this.colorPanel1.TabIndex = 14;
            this.colorPanel1.Visible = false;
            // 
            // TopLineMenu
            // 
            this.TopLineMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TopLineMenu.Controls.Add(this.panel4);
            this.TopLineMenu.Controls.Add(this.trendlinePanel);
            this.TopLineMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.TopLineMenu.Location = new System.Drawing.Point(TwoLineHeight30, 28);
            this.TopLineMenu.Margin = new System.Windows.Forms.Padding(0);
            this.TopLineMenu.Name = "TopLineMenu";
            this.TopLineMenu.Size = new System.Drawing.Size(607, 23);
            this.TopLineMenu.TabIndex = 1;
            this.TopLineMenu.MouseLeave += new System.EventHandler(this.panel4_MouseLeave);
            this.TopLineMenu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);

            // 
            // cbNumberCandleLink
            // 
            this.cbNumberCandleLink.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbNumberCandleLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumberCandleLink.FormattingEnabled = true;
            this.cbNumberCandleLink.IntegralHeight = false;
            this.cbNumberCandleLink.Location = new System.Drawing.Point(83, 0);
            this.cbNumberCandleLink.Name = "cbNumberCandleLink";
            this.cbNumberCandleLink.Size = new System.Drawing.Size(40, 20);
            this.cbNumberCandleLink.TabIndex = 2;

            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.trackBarChangePriceAxis);
            this.panel3.Controls.Add(this.btnactdesign);
            this.panel3.Controls.Add(this.btnactchartobj);
            this.panel3.Controls.Add(this.btnactchartcsv);
            this.panel3.Controls.Add(this.btnactrule);
            this.panel3.Controls.Add(this.btnacttrend);
            this.panel3.Controls.Add(this.btnactchartprint);
            this.panel3.Controls.Add(this.btnactchartsel);
            this.panel3.Controls.Add(this.btnacthozunit);
            this.panel3.Controls.Add(this.btnactnote);
            this.panel3.Controls.Add(this.btnactmove);
            this.panel3.ForeColor = System.Drawing.Color.Transparent;
            this.panel3.Location = new System.Drawing.Point(5, 75);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(25, 283);
            this.panel3.TabIndex = 2;
            // 
            // trackBarChangePriceAxis
            // 
            this.trackBarChangePriceAxis.BackColor = System.Drawing.Color.Transparent;
            this.trackBarChangePriceAxis.BackgroundColor = System.Drawing.Color.MidnightBlue;
            this.trackBarChangePriceAxis.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarChangePriceAxis.Font = new System.Drawing.Font("MS UI Gothic", 9.5F);
            this.trackBarChangePriceAxis.ForeColor = System.Drawing.Color.White;
            this.trackBarChangePriceAxis.LargeChange = ((uint)(10u));
            this.trackBarChangePriceAxis.Location = new System.Drawing.Point(0, 228);
            this.trackBarChangePriceAxis.Maximum = 200;
            this.trackBarChangePriceAxis.Minimum = 0;
            this.trackBarChangePriceAxis.MinimumSize = new System.Drawing.Size(19, 85);
            this.trackBarChangePriceAxis.MouseWheelBarPartitions = 20;
            this.trackBarChangePriceAxis.Name = "trackBarChangePriceAxis";
            this.trackBarChangePriceAxis.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarChangePriceAxis.Size = new System.Drawing.Size(21, 85);
            this.trackBarChangePriceAxis.SmallChange = ((uint)(5u));
            this.trackBarChangePriceAxis.TabIndex = 17;
            this.trackBarChangePriceAxis.Text = "colorSlider1";
            this.trackBarChangePriceAxis.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.trackBarChangePriceAxis.ThumbSize = 22;
            this.trackBarChangePriceAxis.Value = 100;
            this.trackBarChangePriceAxis.ValueChanged += new System.EventHandler(this.trackBarChangePriceAxis_ValueChanged);
            // 
            // btnactdesign
            // 
            this.btnactdesign.BackColor = System.Drawing.Color.Transparent;
            this.btnactdesign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactdesign.FlatAppearance.BorderSize = 0;
            this.btnactdesign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactdesign.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactdesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactdesign.ForeColor = System.Drawing.Color.Transparent;
            this.btnactdesign.IsClicked = false;
            this.btnactdesign.Location = new System.Drawing.Point(0, 79);
            this.btnactdesign.Margin = new System.Windows.Forms.Padding(0);
            this.btnactdesign.Name = "btnactdesign";
            this.btnactdesign.ReadOnly = false;
            this.btnactdesign.Size = new System.Drawing.Size(19, 18);
            this.btnactdesign.TabIndex = 16;
            this.btnactdesign.TabStop = false;
            this.btnactdesign.Text = null;
            this.btnactdesign.UseVisualStyleBackColor = false;
            this.btnactdesign.Click += new System.EventHandler(this.btnactdesign_Click);
            // 
            // btnactchartobj
            // 
            this.btnactchartobj.BackColor = System.Drawing.Color.Transparent;
            this.btnactchartobj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactchartobj.FlatAppearance.BorderSize = 0;
            this.btnactchartobj.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactchartobj.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactchartobj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactchartobj.ForeColor = System.Drawing.Color.Transparent;
            this.btnactchartobj.IsClicked = false;
            this.btnactchartobj.Location = new System.Drawing.Point(0, 153);
            this.btnactchartobj.Margin = new System.Windows.Forms.Padding(0);
            this.btnactchartobj.Name = "btnactchartobj";
            this.btnactchartobj.ReadOnly = false;
            this.btnactchartobj.Size = new System.Drawing.Size(19, 18);
            this.btnactchartobj.TabIndex = 15;
            this.btnactchartobj.TabStop = false;
            this.btnactchartobj.Text = null;
            this.btnactchartobj.UseVisualStyleBackColor = false;
            this.btnactchartobj.Click += new System.EventHandler(this.btnactchartobj_Click);
            this.btnactchartobj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactchartobj_MouseDown);
            this.btnactchartobj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactchartobj_MouseUp);
            // 
            // btnactchartcsv
            // 
            this.btnactchartcsv.BackColor = System.Drawing.Color.Transparent;
            this.btnactchartcsv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactchartcsv.FlatAppearance.BorderSize = 0;
            this.btnactchartcsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactchartcsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactchartcsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactchartcsv.ForeColor = System.Drawing.Color.Transparent;
            this.btnactchartcsv.IsClicked = false;
            this.btnactchartcsv.Location = new System.Drawing.Point(0, 195);
            this.btnactchartcsv.Margin = new System.Windows.Forms.Padding(0);
            this.btnactchartcsv.Name = "btnactchartcsv";
            this.btnactchartcsv.ReadOnly = false;
            this.btnactchartcsv.Size = new System.Drawing.Size(19, 18);
            this.btnactchartcsv.TabIndex = 13;
            this.btnactchartcsv.TabStop = false;
            this.btnactchartcsv.Text = null;
            this.btnactchartcsv.UseVisualStyleBackColor = true;
            this.btnactchartcsv.Click += new System.EventHandler(this.btnactchartcsv_Click);
            this.btnactchartcsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactchartcsv_MouseDown);
            this.btnactchartcsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactchartcsv_MouseUp);
            // 
            // btnactrule
            // 
            this.btnactrule.BackColor = System.Drawing.Color.Transparent;
            this.btnactrule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactrule.FlatAppearance.BorderSize = 0;
            this.btnactrule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactrule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactrule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactrule.ForeColor = System.Drawing.Color.Transparent;
            this.btnactrule.IsClicked = false;
            this.btnactrule.Location = new System.Drawing.Point(0, 2);
            this.btnactrule.Margin = new System.Windows.Forms.Padding(0);
            this.btnactrule.Name = "btnactrule";
            this.btnactrule.ReadOnly = false;
            this.btnactrule.Size = new System.Drawing.Size(19, 18);
            this.btnactrule.TabIndex = 6;
            this.btnactrule.TabStop = false;
            this.btnactrule.Text = null;
            this.btnactrule.UseVisualStyleBackColor = false;
            this.btnactrule.Click += new System.EventHandler(this.btnactrule_Click);
            this.btnactrule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactrule_MouseDown);
            this.btnactrule.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactrule_MouseUp);
            // 
            // btnacttrend
            // 
            this.btnacttrend.BackColor = System.Drawing.Color.Transparent;
            this.btnacttrend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnacttrend.FlatAppearance.BorderSize = 0;
            this.btnacttrend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnacttrend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnacttrend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnacttrend.ForeColor = System.Drawing.Color.Transparent;
            this.btnacttrend.IsClicked = false;
            this.btnacttrend.Location = new System.Drawing.Point(0, 29);
            this.btnacttrend.Margin = new System.Windows.Forms.Padding(0);
            this.btnacttrend.Name = "btnacttrend";
            this.btnacttrend.ReadOnly = false;
            this.btnacttrend.Size = new System.Drawing.Size(19, 18);
            this.btnacttrend.TabIndex = 7;
            this.btnacttrend.TabStop = false;
            this.btnacttrend.Text = null;
            this.btnacttrend.UseVisualStyleBackColor = false;
            this.btnacttrend.Click += new System.EventHandler(this.btnacttrend_Click);
            this.btnacttrend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnacttrend_MouseDown);
            this.btnacttrend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnacttrend_MouseUp);
            // 
            // btnactchartprint
            // 
            this.btnactchartprint.BackColor = System.Drawing.Color.Transparent;
            this.btnactchartprint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactchartprint.FlatAppearance.BorderSize = 0;
            this.btnactchartprint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactchartprint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactchartprint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactchartprint.ForeColor = System.Drawing.Color.Transparent;
            this.btnactchartprint.IsClicked = false;
            this.btnactchartprint.Location = new System.Drawing.Point(0, 174);
            this.btnactchartprint.Margin = new System.Windows.Forms.Padding(0);
            this.btnactchartprint.Name = "btnactchartprint";
            this.btnactchartprint.ReadOnly = false;
            this.btnactchartprint.Size = new System.Drawing.Size(19, 18);
            this.btnactchartprint.TabIndex = 12;
            this.btnactchartprint.TabStop = false;
            this.btnactchartprint.Text = null;
            this.btnactchartprint.UseVisualStyleBackColor = true;
            this.btnactchartprint.Click += new System.EventHandler(this.btnactchartprint_Click);
            this.btnactchartprint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactchartprint_MouseDown);
            this.btnactchartprint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactchartprint_MouseUp);
            // 
            // btnactchartsel
            // 
            this.btnactchartsel.BackColor = System.Drawing.Color.Transparent;
            this.btnactchartsel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactchartsel.FlatAppearance.BorderSize = 0;
            this.btnactchartsel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactchartsel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactchartsel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactchartsel.ForeColor = System.Drawing.Color.Transparent;
            this.btnactchartsel.IsClicked = false;
            this.btnactchartsel.Location = new System.Drawing.Point(0, 50);
            this.btnactchartsel.Margin = new System.Windows.Forms.Padding(0);
            this.btnactchartsel.Name = "btnactchartsel";
            this.btnactchartsel.ReadOnly = false;
            this.btnactchartsel.Size = new System.Drawing.Size(19, 18);
            this.btnactchartsel.TabIndex = 8;
            this.btnactchartsel.TabStop = false;
            this.btnactchartsel.Text = null;
            this.btnactchartsel.UseVisualStyleBackColor = false;
            this.btnactchartsel.Click += new System.EventHandler(this.btnactchartsel_Click);
            // 
            // btnacthozunit
            // 
            this.btnacthozunit.BackColor = System.Drawing.Color.Transparent;
            this.btnacthozunit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnacthozunit.FlatAppearance.BorderSize = 0;
            this.btnacthozunit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnacthozunit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnacthozunit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnacthozunit.ForeColor = System.Drawing.Color.Transparent;
            this.btnacthozunit.IsClicked = false;
            this.btnacthozunit.Location = new System.Drawing.Point(0, 110);
            this.btnacthozunit.Margin = new System.Windows.Forms.Padding(0);
            this.btnacthozunit.Name = "btnacthozunit";
            this.btnacthozunit.ReadOnly = false;
            this.btnacthozunit.Size = new System.Drawing.Size(19, 18);
            this.btnacthozunit.TabIndex = 9;
            this.btnacthozunit.TabStop = false;
            this.btnacthozunit.Text = null;
            this.btnacthozunit.UseVisualStyleBackColor = false;
            this.btnacthozunit.Click += new System.EventHandler(this.btnacthozunit_Click);
            this.btnacthozunit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnacthozunit_MouseDown);
            this.btnacthozunit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnacthozunit_MouseUp);
            // 
            // btnactnote
            // 
            this.btnactnote.BackColor = System.Drawing.Color.Transparent;
            this.btnactnote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactnote.FlatAppearance.BorderSize = 0;
            this.btnactnote.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactnote.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactnote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactnote.ForeColor = System.Drawing.Color.Transparent;
            this.btnactnote.IsClicked = false;
            this.btnactnote.Location = new System.Drawing.Point(0, 132);
            this.btnactnote.Margin = new System.Windows.Forms.Padding(0);
            this.btnactnote.Name = "btnactnote";
            this.btnactnote.ReadOnly = false;
            this.btnactnote.Size = new System.Drawing.Size(19, 18);
            this.btnactnote.TabIndex = 10;
            this.btnactnote.TabStop = false;
            this.btnactnote.Text = null;
            this.btnactnote.UseVisualStyleBackColor = false;
            this.btnactnote.Click += new System.EventHandler(this.btnactnote_Click);
            this.btnactnote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactnote_MouseDown);
            this.btnactnote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactnote_MouseUp);
            // 
            // btnactmove
            // 
            this.btnactmove.BackColor = System.Drawing.Color.Transparent;
            this.btnactmove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnactmove.FlatAppearance.BorderSize = 0;
            this.btnactmove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnactmove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnactmove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnactmove.ForeColor = System.Drawing.Color.Transparent;
            this.btnactmove.IsClicked = false;
            this.btnactmove.Location = new System.Drawing.Point(2, 206);
            this.btnactmove.Margin = new System.Windows.Forms.Padding(0);
            this.btnactmove.Name = "btnactmove";
            this.btnactmove.ReadOnly = false;
            this.btnactmove.Size = new System.Drawing.Size(19, 18);
            this.btnactmove.TabIndex = 10;
            this.btnactmove.TabStop = false;
            this.btnactmove.Text = null;
            this.btnactmove.UseVisualStyleBackColor = false;
            this.btnactmove.Click += new System.EventHandler(this.btnactmove_Click);
            this.btnactmove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnactmove_MouseDown);
            this.btnactmove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnactmove_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.lblCurrentPrice);
            this.panel2.Controls.Add(this.pnlScrollZoom);
            this.panel2.Location = new System.Drawing.Point(5, 376);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(619, 4);
            this.panel2.TabIndex = 3;
            // 
            // lblCurrentPrice
            // 
            this.lblCurrentPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentPrice.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCurrentPrice.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentPrice.Location = new System.Drawing.Point(1, 0);
            this.lblCurrentPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblCurrentPrice.Name = "lblCurrentPrice";
            this.lblCurrentPrice.Size = new System.Drawing.Size(491, 17);
            this.lblCurrentPrice.TabIndex = 14;
            this.lblCurrentPrice.Text = "Price ->";
            // 
            // pnlScrollZoom
            // 
            this.pnlScrollZoom.Controls.Add(this.btnlockzoom);
            this.pnlScrollZoom.Controls.Add(this.cbNumberCandleLink);
            this.pnlScrollZoom.Controls.Add(this.btnchartzoomstepout);
            this.pnlScrollZoom.Controls.Add(this.btnchartzoomstepin);
            this.pnlScrollZoom.Controls.Add(this.cbbchartzoom);
            this.pnlScrollZoom.Controls.Add(this.btnChartMoveToLatest);
            this.pnlScrollZoom.Controls.Add(this.btnChartMoveToNextScreen);
            this.pnlScrollZoom.Controls.Add(this.btnChartMoveToLastScreen);
            this.pnlScrollZoom.Controls.Add(this.btnChartMoveToOldest);
            this.pnlScrollZoom.Controls.Add(this.hsbchartmove);
            this.pnlScrollZoom.Location = new System.Drawing.Point(0, 20);
            this.pnlScrollZoom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlScrollZoom.Padding = new System.Windows.Forms.Padding(0);
            this.pnlScrollZoom.Name = "pnlScrollZoom";
            this.pnlScrollZoom.Size = new System.Drawing.Size(436, 21);
            this.pnlScrollZoom.TabIndex = 1;
            // 
            // btnlockzoom
            // 
            this.btnlockzoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnlockzoom.BackColor = System.Drawing.Color.Transparent;
            this.btnlockzoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnlockzoom.FlatAppearance.BorderSize = 0;
            this.btnlockzoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnlockzoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnlockzoom.BackgroundImage = global::Penguin.Properties.Resources.chart_scroll_lock;
            this.btnlockzoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnlockzoom.ForeColor = System.Drawing.Color.Transparent;
            this.btnlockzoom.Location = new System.Drawing.Point(419, 1);
            this.btnlockzoom.Margin = new System.Windows.Forms.Padding(0);
            this.btnlockzoom.Name = "btnlockzoom";
            this.btnlockzoom.Size = new System.Drawing.Size(18, 18);
            this.btnlockzoom.TabIndex = 10;
            this.btnlockzoom.TabStop = false;
            this.btnlockzoom.Text = null;
            this.btnlockzoom.UseVisualStyleBackColor = false;
            this.btnlockzoom.Click += new System.EventHandler(this.btnlockzoom_Click);
            // 
            // cbNumberCandleLink
            // 
            this.cbNumberCandleLink.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbNumberCandleLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumberCandleLink.FormattingEnabled = true;
            this.cbNumberCandleLink.IntegralHeight = false;
            this.cbNumberCandleLink.Location = new System.Drawing.Point(83,0);
            this.cbNumberCandleLink.Name = "cbNumberCandleLink";
            this.cbNumberCandleLink.Size = new System.Drawing.Size(40, 21);
            this.cbNumberCandleLink.TabIndex = 2;
            // 
            // btnchartzoomstepout
            // 
            this.btnchartzoomstepout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnchartzoomstepout.BackColor = System.Drawing.Color.Transparent;
            this.btnchartzoomstepout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnchartzoomstepout.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnchartzoomstepout.ForeColor = System.Drawing.Color.Transparent;
            this.btnchartzoomstepout.Location = new System.Drawing.Point(404, 1);
            this.btnchartzoomstepout.Margin = new System.Windows.Forms.Padding(0);
            this.btnchartzoomstepout.Name = "btnchartzoomstepout";
            this.btnchartzoomstepout.Size = new System.Drawing.Size(15, 18);
            this.btnchartzoomstepout.TabIndex = 19;
            this.btnchartzoomstepout.TabStop = false;
            this.btnchartzoomstepout.Click += new System.EventHandler(this.btnchartzoomstepout_Click);
            this.btnchartzoomstepout.DoubleClick += new System.EventHandler(this.btnchartzoomstepout_DoubleClick);
            // 
            // btnchartzoomstepin
            // 
            this.btnchartzoomstepin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnchartzoomstepin.BackColor = System.Drawing.Color.Transparent;
            this.btnchartzoomstepin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnchartzoomstepin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnchartzoomstepin.ForeColor = System.Drawing.Color.Transparent;
            this.btnchartzoomstepin.Location = new System.Drawing.Point(383, 1);
            this.btnchartzoomstepin.Margin = new System.Windows.Forms.Padding(0);
            this.btnchartzoomstepin.Name = "btnchartzoomstepin";
            this.btnchartzoomstepin.Size = new System.Drawing.Size(15, 18);
            this.btnchartzoomstepin.TabIndex = 21;
            this.btnchartzoomstepin.TabStop = false;
            this.btnchartzoomstepin.DoubleClick += new System.EventHandler(this.btnchartzoomstepin_DoubleClick);
            this.btnchartzoomstepin.Click += new System.EventHandler(this.btnchartzoomstepin_Click);
            // 
            // btnChartMoveToLatest
            // 
            this.btnChartMoveToLatest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChartMoveToLatest.BackColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToLatest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChartMoveToLatest.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChartMoveToLatest.ForeColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToLatest.Location = new System.Drawing.Point(398, 0);
            this.btnChartMoveToLatest.Margin = new System.Windows.Forms.Padding(0);
            this.btnChartMoveToLatest.Name = "btnChartMoveToLatest";
            this.btnChartMoveToLatest.Size = new System.Drawing.Size(17, 19);
            this.btnChartMoveToLatest.TabIndex = 20;
            this.btnChartMoveToLatest.TabStop = false;
            // 
            // btnChartMoveToNextScreen
            // 
            this.btnChartMoveToNextScreen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChartMoveToNextScreen.BackColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToNextScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChartMoveToNextScreen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChartMoveToNextScreen.ForeColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToNextScreen.Location = new System.Drawing.Point(398, 0);
            this.btnChartMoveToNextScreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnChartMoveToNextScreen.Name = "btnChartMoveToNextScreen";
            this.btnChartMoveToNextScreen.Size = new System.Drawing.Size(17, 19);
            this.btnChartMoveToNextScreen.TabIndex = 20;
            this.btnChartMoveToNextScreen.TabStop = false;
            // 
            // btnChartMoveToLastScreen
            // 
            this.btnChartMoveToLastScreen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChartMoveToLastScreen.BackColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToLastScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChartMoveToLastScreen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChartMoveToLastScreen.ForeColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToLastScreen.Location = new System.Drawing.Point(398, 0);
            this.btnChartMoveToLastScreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnChartMoveToLastScreen.Name = "btnChartMoveToLastScreen";
            this.btnChartMoveToLastScreen.Size = new System.Drawing.Size(17, 19);
            this.btnChartMoveToLastScreen.TabIndex = 20;
            this.btnChartMoveToLastScreen.TabStop = false;
            // 
            // btnChartMoveToOldest
            // 
            this.btnChartMoveToOldest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChartMoveToOldest.BackColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToOldest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChartMoveToOldest.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnChartMoveToOldest.ForeColor = System.Drawing.Color.Transparent;
            this.btnChartMoveToOldest.Location = new System.Drawing.Point(398, 0);
            this.btnChartMoveToOldest.Margin = new System.Windows.Forms.Padding(0);
            this.btnChartMoveToOldest.Name = "btnChartMoveToOldest";
            this.btnChartMoveToOldest.Size = new System.Drawing.Size(17, 19);
            this.btnChartMoveToOldest.TabIndex = 20;
            this.btnChartMoveToOldest.TabStop = false;
            // 
            // cbbchartzoom
            // 
            this.cbbchartzoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbbchartzoom.DropDownHeight = 100;
            this.cbbchartzoom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbbchartzoom.Font = new System.Drawing.Font("MS UI Gothic", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbbchartzoom.FormattingEnabled = true;
            this.cbbchartzoom.IntegralHeight = false;
            this.cbbchartzoom.ItemHeight = 13;
            this.cbbchartzoom.Location = new System.Drawing.Point(322, 0);
            this.cbbchartzoom.Margin = new System.Windows.Forms.Padding(0);
            this.cbbchartzoom.Name = "cbbchartzoom";
            this.cbbchartzoom.Size = new System.Drawing.Size(48, 21);
            this.cbbchartzoom.TabIndex = 15;
            this.cbbchartzoom.TabStop = false;
            this.cbbchartzoom.SelectedIndexChanged += new System.EventHandler(this.cbbchartzoom_SelectedIndexChanged);
            this.cbbchartzoom.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cbbchartzoom_PreviewKeyDown);
            this.cbbchartzoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbbchartzoom_KeyPress);
            this.cbbchartzoom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbbchartzoom_KeyUp);
            this.cbbchartzoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbbchartzoom_KeyDown);
            this.cbbchartzoom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            // 
            // hsbchartmove
            // 
            this.hsbchartmove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hsbchartmove.LargeChange = 1;
            this.hsbchartmove.Location = new System.Drawing.Point(0, 1);
            this.hsbchartmove.Maximum = 300;
            this.hsbchartmove.MinimumSize = new System.Drawing.Size(42, 0);
            this.hsbchartmove.Name = "hsbchartmove";
            this.hsbchartmove.Size = new System.Drawing.Size(381, 19);
            this.hsbchartmove.TabIndex = 14;
            this.hsbchartmove.Value = 1;
            this.hsbchartmove.ValueChanged += new System.EventHandler(this.hsbchartmove_ValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem24,
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.toolStripMenuItem29,
            this.toolStripMenuItem30,
            this.toolStripSeparator5,
            this.toolStripMenuItem31});
            this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStrip1.Name = "contextMenuStrip";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 154);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem24.Text = "通貨ペア";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem25.Text = "報告書";
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem26.Text = "ユーザーカスタム";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem29.Text = "チャート設定";
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem30.Text = "キータッチ設定";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(114, 6);
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(117, 24);
            this.toolStripMenuItem31.Text = "保存・出力";

            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.contextMenuStrip2.DropShadowEnabled = false;
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstmCrossLine,
            this.tstmTrendlineMode,
            this.tstmTechnicalSetting,
            this.tstmPriceScaleSetting,
            this.tstmChartDisplaySetting,
            this.tstmListCommentAlert,
            this.tstmTrendlineSetting,
            this.tstmTrendLineToolSetting,
            this.tstmSeparator1,
            this.tstmSyncCrossLine,
            this.tstmSeparator2,
            this.tstmApplyTemplate,
            this.tstmSaveTemplate,
            this.tstmExportTemplate,
            this.tstmImportTemplate,
            this.tstmPrintChart,
            this.tstmExportCSV});
            this.contextMenuStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip2.ShowCheckMargin = true;
            this.contextMenuStrip2.ShowImageMargin = false;
            this.contextMenuStrip2.Size = new System.Drawing.Size(290, 376);
            // 
            // tstmCrossLine
            // 
            this.tstmCrossLine.Name = "tstmCrossLine";
            this.tstmCrossLine.Size = new System.Drawing.Size(289, 24);
            this.tstmCrossLine.Text = "クロスラインを表示";
            this.tstmCrossLine.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // tstmTrendlineMode
            // 
            this.tstmTrendlineMode.Name = "tstmTrendlineMode";
            this.tstmTrendlineMode.Size = new System.Drawing.Size(289, 24);
            this.tstmTrendlineMode.Text = "トレンドライン選択モード";
            this.tstmTrendlineMode.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // tstmTechnicalSetting
            // 
            this.tstmTechnicalSetting.Name = "tstmTechnicalSetting";
            this.tstmTechnicalSetting.Size = new System.Drawing.Size(289, 24);
            this.tstmTechnicalSetting.Text = "テクニカル指標一括設定";
            this.tstmTechnicalSetting.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // tstmPriceScaleSetting
            // 
            this.tstmPriceScaleSetting.Name = "tstmPriceScaleSetting";
            this.tstmPriceScaleSetting.Size = new System.Drawing.Size(289, 24);
            this.tstmPriceScaleSetting.Text = "価格スケール設定";
            this.tstmPriceScaleSetting.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // tstmChartDisplaySetting
            // 
            this.tstmChartDisplaySetting.Name = "tstmChartDisplaySetting";
            this.tstmChartDisplaySetting.Size = new System.Drawing.Size(289, 24);
            this.tstmChartDisplaySetting.Text = "チャート表示設定";
            this.tstmChartDisplaySetting.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // tstmListCommentAlert
            // 
            this.tstmListCommentAlert.Name = "tstmListCommentAlert";
            this.tstmListCommentAlert.Size = new System.Drawing.Size(289, 24);
            this.tstmListCommentAlert.Text = "一覧";
            this.tstmListCommentAlert.Click += new System.EventHandler(this.toolStripMenuItem20_Click);

            // 
            // tstmTrendlineSetting
            // 
            this.tstmTrendlineSetting.Name = "tstmTrendlineSetting";
            this.tstmTrendlineSetting.Size = new System.Drawing.Size(289, 24);
            this.tstmTrendlineSetting.Text = "トレンドライン属性";
            this.tstmTrendlineSetting.Click += new System.EventHandler(this.toolStripMenuItem51_Click);
            // 
            // tstmTrendLineToolSetting
            // 
            this.tstmTrendLineToolSetting.Name = "tstmTrendLineToolSetting";
            this.tstmTrendLineToolSetting.Size = new System.Drawing.Size(289, 24);
            this.tstmTrendLineToolSetting.Text = "トレンドライン初期値設定";
            this.tstmTrendLineToolSetting.Click += new System.EventHandler(this.tsTrendLineToolSetting_Click);
            // 
            // tstmSeparator1
            // 
            this.tstmSeparator1.Name = "tstmSeparator1";
            this.tstmSeparator1.Size = new System.Drawing.Size(286, 6);
            // 
            // tstmSyncCrossLine
            // 
            this.tstmSyncCrossLine.Name = "tstmSyncCrossLine";
            this.tstmSyncCrossLine.Size = new System.Drawing.Size(289, 24);
            this.tstmSyncCrossLine.Text = "クロスライン同期";
            this.tstmSyncCrossLine.Click += new System.EventHandler(this.crosslineSynchronizationModeMenuItem_Click);
            // 
            // tstmSeparator2
            // 
            this.tstmSeparator2.Name = "tstmSeparator2";
            this.tstmSeparator2.Size = new System.Drawing.Size(286, 6);
            // 
            // tstmApplyTemplate
            // 
            this.tstmApplyTemplate.Name = "tstmApplyTemplate";
            this.tstmApplyTemplate.Size = new System.Drawing.Size(289, 24);
            this.tstmApplyTemplate.Text = "テンプレート読込";
            this.tstmApplyTemplate.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // tstmSaveTemplate
            // 
            this.tstmSaveTemplate.Name = "tstmSaveTemplate";
            this.tstmSaveTemplate.Size = new System.Drawing.Size(289, 24);
            this.tstmSaveTemplate.Text = "テンプレート指定保存";
            this.tstmSaveTemplate.Click += new System.EventHandler(this.toolStripMenuItem22_Click);

            // 
            // tstmPrintChart
            // 
            this.tstmPrintChart.Name = "tstmPrintChart";
            this.tstmPrintChart.Size = new System.Drawing.Size(289, 24);
            this.tstmPrintChart.Text = "印刷";
            this.tstmPrintChart.Click += new System.EventHandler(this.toolStripMenuItem23_Click);
            // 
            // tstmExportCSV
            // 
            this.tstmExportCSV.Name = "tstmExportCSV";
            this.tstmExportCSV.Size = new System.Drawing.Size(289, 24);
            this.tstmExportCSV.Text = "価格情報CSV出力";
            this.tstmExportCSV.Click += new System.EventHandler(this.toolStripMenuItem27_Click);

            // 
            // toolStripMenuItemChartDesignSetting
            // 
            this.toolStripMenuItemChartDesignSetting.Name = "toolStripMenuItemChartDesignSetting";
            this.toolStripMenuItemChartDesignSetting.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItemChartDesignSetting.Text = "チャートデザイン設定";
            this.toolStripMenuItemChartDesignSetting.Click += new System.EventHandler(this.toolStripMenuItemChartDesignSetting_Click);

            // 
            // ctmChartContextMenu
            // 
            this.ctmChartContextMenu.BackColor = System.Drawing.Color.White;
            this.ctmChartContextMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctmChartContextMenu.DropShadowEnabled = false;
            this.ctmChartContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmQuickOrder,
            this.tscmOrderBuy,
            this.tscmOrderSell,
            this.tscmSeparator1,
            this.tscmOrderBuyAtRate,
            this.tscmOrderSellAtRate,
            this.tscmSeparator2,
            this.tscmTargetMailSetting,
            this.tsmnAlertAtRate,
            this.tscmAddBidAlert,
            this.tscmAddAskAlert,
            this.tscmDeleteAlert,
            this.tscmDeleteAllCPAlert,
            this.tscmSeparator3,
            this.tscmInputComment,
            this.tscmSeparator4,
            this.tscmOrderSetting,
            this.tscmSeparator5,
            this.tscmCrossLine,
            this.tscmTrendlineMode,
            this.tscmTechnicalSetting,
            this.tscmChartDesignSetting,
            this.tscmPriceScaleSetting,
            this.tscmChartDisplaySetting,
            this.tscmListCommentAlert,
            this.tscmTrendlineSetting,
            this.tscmTrendLineToolSetting,
            this.tscmSeparator6,
            this.tscmSyncCrossLine,
            this.tscmSeparator7,
            this.tscmApplyTemplate,
            this.tscmSaveTemplate,
            this.tscmExportTemplate,
            this.tscmImportTemplate,
            this.tscmDuplicateChart,
            this.tscmPrintChart,
            this.tscmExportCSV
           });
            this.ctmChartContextMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.ctmChartContextMenu.Name = "ctmChartContextMenu";
            this.ctmChartContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctmChartContextMenu.ShowCheckMargin = true;
            this.ctmChartContextMenu.ShowImageMargin = false;
            this.ctmChartContextMenu.Size = new System.Drawing.Size(339, 526);
            // 
            // tscmQuickOrder
            // 
            this.tscmQuickOrder.Name = "tscmQuickOrder";
            this.tscmQuickOrder.Size = new System.Drawing.Size(338, 24);
            this.tscmQuickOrder.Text = "クイック発注";
            this.tscmQuickOrder.Click += new System.EventHandler(this.toolStripMenuItemQuickOrder_Click);
            // 
            // tscmOrderBuy
            // 
            this.tscmOrderBuy.Name = "tscmOrderBuy";
            this.tscmOrderBuy.Size = new System.Drawing.Size(338, 24);
            this.tscmOrderBuy.Text = "買で発注";
            this.tscmOrderBuy.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // tscmOrderSell
            // 
            this.tscmOrderSell.Name = "tscmOrderSell";
            this.tscmOrderSell.Size = new System.Drawing.Size(338, 24);
            this.tscmOrderSell.Text = "売で発注";
            this.tscmOrderSell.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // tscmSeparator1
            // 
            this.tscmSeparator1.Name = "tscmSeparator1";
            this.tscmSeparator1.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmOrderBuyAtRate
            // 
            this.tscmOrderBuyAtRate.Name = "tscmOrderBuyAtRate";
            this.tscmOrderBuyAtRate.Size = new System.Drawing.Size(338, 24);
            this.tscmOrderBuyAtRate.Text = "選択のレートで買発注";
            this.tscmOrderBuyAtRate.Click += new System.EventHandler(this.tscmOrderBuyAtRate_Click);
            // 
            // tscmOrderSellAtRate
            // 
            this.tscmOrderSellAtRate.Name = "tscmOrderSellAtRate";
            this.tscmOrderSellAtRate.Size = new System.Drawing.Size(338, 24);
            this.tscmOrderSellAtRate.Text = "選択のレートで売発注";
            this.tscmOrderSellAtRate.Click += new System.EventHandler(this.tscmOrderSellAtRate_Click);
            // 
            // tscmSeparator2
            // 
            this.tscmSeparator2.Name = "tscmSeparator2";
            this.tscmSeparator2.Size = new System.Drawing.Size(335, 6);
            // 
            // tsmnAlertAtRate
            // 
            this.tsmnAlertAtRate.Name = "tsmnAlertAtRate";
            this.tsmnAlertAtRate.Size = new System.Drawing.Size(338, 24);
            this.tsmnAlertAtRate.Text = "アラート追加";
            this.tsmnAlertAtRate.Click += new System.EventHandler(this.tsmnAlertAtRate_Click);

            // 
            // tscmAddBidAlert
            // 
            this.tscmAddBidAlert.Name = "tscmAddBidAlert";
            this.tscmAddBidAlert.Size = new System.Drawing.Size(338, 24);
            this.tscmAddBidAlert.Text = "アラートをBidレートに追加";
            this.tscmAddBidAlert.Click += new System.EventHandler(this.tsAddBidAlert_Click);
            // 
            // tscmAddAskAlert
            // 
            this.tscmAddAskAlert.Name = "tscmAddAskAlert";
            this.tscmAddAskAlert.Size = new System.Drawing.Size(338, 24);
            this.tscmAddAskAlert.Text = "アラートをAskレートに追加";
            this.tscmAddAskAlert.Click += new System.EventHandler(this.tsAddAskAlert_Click);
            // 
            // tscmTargetMailSetting
            // 
            this.tscmTargetMailSetting.Name = "tscmTargetMailSetting";
            this.tscmTargetMailSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting.Text = "通貨ペアアラート";
            // 
            this.tscmTargetMailSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmTargetMailSetting_AbovePrice,
            this.tscmTargetMailSetting_BelowPrice,
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice,
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice,
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice,
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice});
            // 
            // tscmTargetMailSetting_AbovePrice
            // 
            this.tscmTargetMailSetting_AbovePrice.Name = "tscmTargetMailSetting_AbovePrice";
            this.tscmTargetMailSetting_AbovePrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_AbovePrice.Text = "（高値到達/設定）";
            this.tscmTargetMailSetting_AbovePrice.Click += new System.EventHandler(this.tscmTargetMailSetting_AbovePrice_Click);
            // 
            // tscmTargetMailSetting_BelowPrice
            // 
            this.tscmTargetMailSetting_BelowPrice.Name = "tscmTargetMailSetting_BelowPrice";
            this.tscmTargetMailSetting_BelowPrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_BelowPrice.Text = "（安値到達/設定）";
            this.tscmTargetMailSetting_BelowPrice.Click += new System.EventHandler(this.tscmTargetMailSetting_BelowPrice_Click);
            // 
            // tscmTargetMailSetting_AbovePreviousDayHighPrice
            // 
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice.Name = "tscmTargetMailSetting_AbovePreviousDayHighPrice";
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice.Text = "（日足高値上抜け/設定）";
            this.tscmTargetMailSetting_AbovePreviousDayHighPrice.Click += new System.EventHandler(this.tscmTargetMailSetting_AbovePreviousDayHighPrice_Click);
            // 
            // tscmTargetMailSetting_BelowPreviousDayHighPrice
            // 
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice.Name = "tscmTargetMailSetting_BelowPreviousDayHighPrice";
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice.Text = "（日足高値下抜け/設定）";
            this.tscmTargetMailSetting_BelowPreviousDayHighPrice.Click += new System.EventHandler(this.tscmTargetMailSetting_BelowPreviousDayHighPrice_Click);
            // 
            // tscmTargetMailSetting_AbovePreviousDayLowPrice
            // 
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice.Name = "tscmTargetMailSetting_AbovePreviousDayLowPrice";
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice.Text = "（日足安値上抜け/設定）";
            this.tscmTargetMailSetting_AbovePreviousDayLowPrice.Click += new System.EventHandler(this.tscmTargetMailSetting_AbovePreviousDayLowPrice_Click);
            // 
            // tscmTargetMailSetting_BelowPreviousDayLowPrice
            // 
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice.Name = "tscmTargetMailSetting_BelowPreviousDayLowPrice";
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice.Size = new System.Drawing.Size(338, 24);
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice.Text = "（日足安値下抜け/設定）";
            this.tscmTargetMailSetting_BelowPreviousDayLowPrice.Click += new System.EventHandler(this.tscmTargetMailSetting_BelowPreviousDayLowPrice_Click);
            // 
            // tscmSeparator3
            // 
            this.tscmSeparator3.Name = "tscmSeparator3";
            this.tscmSeparator3.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmInputComment
            // 
            this.tscmInputComment.Name = "tscmInputComment";
            this.tscmInputComment.Size = new System.Drawing.Size(338, 24);
            this.tscmInputComment.Text = "チャートにコメントを表示";
            this.tscmInputComment.Click += new System.EventHandler(this.tscmInputComment_Click);
            // 
            // tscmSeparator4
            // 
            this.tscmSeparator4.Name = "tscmSeparator4";
            this.tscmSeparator4.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmOrderSetting
            // 
            this.tscmOrderSetting.Name = "tscmOrderSetting";
            this.tscmOrderSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmOrderSetting.Text = "発注設定";
            this.tscmOrderSetting.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // tscmSeparator5
            // 
            this.tscmSeparator5.Name = "tscmSeparator5";
            this.tscmSeparator5.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmCrossLine
            // 
            this.tscmCrossLine.Checked = true;
            this.tscmCrossLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tscmCrossLine.Name = "tscmCrossLine";
            this.tscmCrossLine.Size = new System.Drawing.Size(338, 24);
            this.tscmCrossLine.Text = "クロスラインを表示";
            this.tscmCrossLine.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // tscmTrendlineMode
            // 
            this.tscmTrendlineMode.Name = "tscmTrendlineMode";
            this.tscmTrendlineMode.Size = new System.Drawing.Size(338, 24);
            this.tscmTrendlineMode.Text = "トレンドライン選択モード";
            this.tscmTrendlineMode.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // tscmTechnicalSetting
            // 
            this.tscmTechnicalSetting.Name = "tscmTechnicalSetting";
            this.tscmTechnicalSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmTechnicalSetting.Text = "テクニカル指標一括設定";
            this.tscmTechnicalSetting.Click += new System.EventHandler(this.toolStripMenuItem10_Click);

            // 
            // tscmChartDesignSetting
            // 
            this.tscmChartDesignSetting.Name = "tscmChartDesignSetting";
            this.tscmChartDesignSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmChartDesignSetting.Text = "チャートデザイン設定";
            this.tscmChartDesignSetting.Click += new System.EventHandler(this.toolStripMenuItemChartDesignSetting2_Click);

            // 
            // tscmPriceScaleSetting
            // 
            this.tscmPriceScaleSetting.Name = "tscmPriceScaleSetting";
            this.tscmPriceScaleSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmPriceScaleSetting.Text = "価格スケール設定";
            this.tscmPriceScaleSetting.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // tscmChartDisplaySetting
            // 
            this.tscmChartDisplaySetting.Name = "tscmChartDisplaySetting";
            this.tscmChartDisplaySetting.Size = new System.Drawing.Size(338, 24);
            this.tscmChartDisplaySetting.Text = "チャート表示設定";
            this.tscmChartDisplaySetting.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // tscmListCommentAlert
            // 
            this.tscmListCommentAlert.Name = "tscmListCommentAlert";
            this.tscmListCommentAlert.Size = new System.Drawing.Size(338, 24);
            this.tscmListCommentAlert.Text = "一覧";
            this.tscmListCommentAlert.Click += new System.EventHandler(this.tscmListCommentAlert_Click);

            // 
            // tscmTrendlineSetting
            // 
            this.tscmTrendlineSetting.Name = "tscmTrendlineSetting";
            this.tscmTrendlineSetting.Size = new System.Drawing.Size(338, 24);
            this.tscmTrendlineSetting.Text = "トレンドライン属性";
            this.tscmTrendlineSetting.Click += new System.EventHandler(this.toolStripMenuItem51_Click);
            // 
            // tscmTrendLineToolSetting
            // 
            this.tscmTrendLineToolSetting.Name = "pscmTrendLineToolSetting";
            this.tscmTrendLineToolSetting.Size = new System.Drawing.Size(289, 24);
            this.tscmTrendLineToolSetting.Text = "トレンドライン初期値設定";
            this.tscmTrendLineToolSetting.Click += new System.EventHandler(this.tsTrendLineToolSetting_Click);
            // 
            // tscmSeparator6
            // 
            this.tscmSeparator6.Name = "tscmSeparator6";
            this.tscmSeparator6.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmSyncCrossLine
            // 
            this.tscmSyncCrossLine.Name = "tscmSyncCrossLine";
            this.tscmSyncCrossLine.Size = new System.Drawing.Size(338, 24);
            this.tscmSyncCrossLine.Text = "クロスライン同期";
            this.tscmSyncCrossLine.Click += new System.EventHandler(this.crosslineSynchronizationModeMenuItem_Click);
            // 
            // tscmSeparator7
            // 
            this.tscmSeparator7.Name = "tscmSeparator7";
            this.tscmSeparator7.Size = new System.Drawing.Size(335, 6);
            // 
            // tscmApplyTemplate
            // 
            this.tscmApplyTemplate.Name = "tscmApplyTemplate";
            this.tscmApplyTemplate.Size = new System.Drawing.Size(338, 24);
            this.tscmApplyTemplate.Text = "テンプレート読込";
            this.tscmApplyTemplate.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // tscmSaveTemplate
            // 
            this.tscmSaveTemplate.Name = "tscmSaveTemplate";
            this.tscmSaveTemplate.Size = new System.Drawing.Size(338, 24);
            this.tscmSaveTemplate.Text = "テンプレート指定保存";
            this.tscmSaveTemplate.Click += new System.EventHandler(this.toolStripMenuItem32_Click);
            // 
            // tscmDuplicateChart
            // 
            this.tscmDuplicateChart.Name = "tscmDuplicateChart";
            this.tscmDuplicateChart.Size = new System.Drawing.Size(338, 24);
            this.tscmDuplicateChart.Text = "複製チャート画面表示";
            this.tscmDuplicateChart.Click += new System.EventHandler(this.toolStripMenuItem53_Click);
            // 
            // tscmPrintChart
            // 
            this.tscmPrintChart.Name = "tscmPrintChart";
            this.tscmPrintChart.Size = new System.Drawing.Size(338, 24);
            this.tscmPrintChart.Text = "印刷";
            this.tscmPrintChart.Click += new System.EventHandler(this.toolStripMenuItem33_Click);
            // 
            // tscmExportCSV
            // 
            this.tscmExportCSV.Name = "tscmExportCSV";
            this.tscmExportCSV.Size = new System.Drawing.Size(338, 24);
            this.tscmExportCSV.Text = "価格情報CSV出力";
            this.tscmExportCSV.Click += new System.EventHandler(this.toolStripMenuItem34_Click);

            // 
            // tscmImportTemplate
            // 
            this.tscmImportTemplate.Name = "tscmImportTemplate";
            this.tscmImportTemplate.Size = new System.Drawing.Size(338, 24);
            this.tscmImportTemplate.Text = "テンプレートインポート(ファイル)";
            this.tscmImportTemplate.Click += new System.EventHandler(this.toolStripImportTemplate_Click);
            // 
            // tscmExportTemplate
            // 
            this.tscmExportTemplate.Name = "tscmExportTemplate";
            this.tscmExportTemplate.Size = new System.Drawing.Size(338, 24);
            this.tscmExportTemplate.Text = "テンプレートエクスポート(ファイル)";
            this.tscmExportTemplate.Click += new System.EventHandler(this.toolStripExportTemplate_Click);
            // 
            // tscmDeleteAlert
            // 
            this.tscmDeleteAlert.Name = "tscmDeleteAlert";
            this.tscmDeleteAlert.Size = new System.Drawing.Size(338, 24);
            this.tscmDeleteAlert.Text = "選択のアラートレート削除";
            this.tscmDeleteAlert.Click += new System.EventHandler(this.toolStripMenuItem54_Click);
            // 
            // tstmExportTemplate
            // 
            this.tstmExportTemplate.Name = "tstmExportTemplate";
            this.tstmExportTemplate.Size = new System.Drawing.Size(338, 24);
            this.tstmExportTemplate.Text = "テンプレートエクスポート(ファイル)";
            this.tstmExportTemplate.Click += new System.EventHandler(this.toolStripExportTemplate_Click);
            // 
            // tstmImportTemplate
            // 
            this.tstmImportTemplate.Name = "tstmImportTemplate";
            this.tstmImportTemplate.Size = new System.Drawing.Size(338, 24);
            this.tstmImportTemplate.Text = "テンプレートインポート(ファイル)";
            this.tstmImportTemplate.Click += new System.EventHandler(this.toolStripImportTemplate_Click);
            // 
            // tscmDeleteAllCPAlert
            // 
            this.tscmDeleteAllCPAlert.Name = "tscmDeleteAllCPAlert";
            this.tscmDeleteAllCPAlert.Size = new System.Drawing.Size(338, 24);
            this.tscmDeleteAllCPAlert.Text = "アラートレートAll削除";
            this.tscmDeleteAllCPAlert.Click += new System.EventHandler(this.toolStripMenuItem55_Click);

            // 
            // tipObject
            // 
            this.tipObject.AutomaticDelay = 0;
            this.tipObject.ShowAlways = true;
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.FrmSize = new System.Drawing.Size(0, 0);
            this.mdiControlPanel1.IsDisplayStandardButton = false;
            this.mdiControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.mdiControlPanel1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new System.Drawing.Size(635, 24);
            this.mdiControlPanel1.TabIndex = 0;
            // 
            // ctmnPosition
            // 
            this.ctmnPosition.BackColor = System.Drawing.Color.White;
            this.ctmnPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctmnPosition.DropShadowEnabled = false;
            this.ctmnPosition.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmnPosition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem36,
            this.toolStripMenuItem37,
            this.toolStripMenuItem38,
            this.toolStripMenuItem39,
            this.toolStripMenuItem40,
            this.toolStripMenuItem41,
            this.toolStripMenuItem42,
            this.toolStripMenuItem43,
            this.toolStripMenuItem44,
            this.toolStripMenuItem46,
            this.toolStripMenuItem47,
            this.toolStripMenuItem48});
            this.ctmnPosition.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.ctmnPosition.Name = "ctmnPosition";
            this.ctmnPosition.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctmnPosition.ShowImageMargin = false;
            this.ctmnPosition.Size = new System.Drawing.Size(339, 292);
            this.ctmnPosition.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnPosition_ItemClicked);
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem36.Text = "左上";
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem37.Text = "左中";
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem38.Text = "左下";
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem39.Text = "上";
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem40.Text = "中央";
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem41.Text = "下";
            // 
            // toolStripMenuItem42
            // 
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem42.Text = "右上";
            // 
            // toolStripMenuItem43
            // 
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem43.Text = "右中";
            // 
            // toolStripMenuItem44
            // 
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem44.Text = "右下";
            // 
            // toolStripMenuItem46
            // 
            this.toolStripMenuItem46.Name = "toolStripMenuItem46";
            this.toolStripMenuItem46.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem46.Text = "チャート表示情報";
            // 
            // toolStripMenuItem47
            // 
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem47.Text = "最小";
            // 
            // toolStripMenuItem48
            // 
            this.toolStripMenuItem48.Name = "toolStripMenuItem48";
            this.toolStripMenuItem48.Size = new System.Drawing.Size(338, 24);
            this.toolStripMenuItem48.Text = "全部";
            // 
            // pdlgChart
            // 
            this.pdlgChart.UseEXDialog = true;
            // 
            // prtDocChart
            // 
            this.prtDocChart.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prtDocChart_BeginPrint);
            this.prtDocChart.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.prtDocChart_EndPrint);
            this.prtDocChart.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prtDocChart_PrintPage);
            // 
            // ctmnOrder
            //
            this.ctmnOrder.BackColor = System.Drawing.Color.White;
            this.ctmnOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctmnOrder.DropShadowEnabled = false;
            this.ctmnOrder.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmnOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem35,
            this.toolStripMenuItem45});

            this.ctmnOrder.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.ctmnOrder.Name = "ctmnPosition";
            this.ctmnOrder.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctmnOrder.ShowImageMargin = false;
            this.ctmnOrder.Size = new System.Drawing.Size(176, 52);
            this.ctmnOrder.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnOrder_ItemClicked);
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(175, 24);
            this.toolStripMenuItem35.Text = "発注ウインドウ";
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(175, 24);
            this.toolStripMenuItem45.Text = "発注設定";

            // 
            // clientpanel
            // 
            this.clientpanel.BackColor = System.Drawing.Color.DarkRed;
            this.clientpanel.Controls.Add(this.pnlchart);
            this.clientpanel.Location = new System.Drawing.Point(TwoLineHeight30, 75);
            this.clientpanel.Name = "clientpanel";
            this.clientpanel.Size = new System.Drawing.Size(607, 298);
            this.clientpanel.TabIndex = 1;
            // 
            // pnlchart
            // 
            this.pnlchart.BackColor = System.Drawing.Color.Transparent;
            this.pnlchart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlchart.Location = new System.Drawing.Point(0, 0);
            this.pnlchart.Name = "pnlchart";
            this.pnlchart.Size = new System.Drawing.Size(607, 298);
            this.pnlchart.TabIndex = 4;
            // 
            // chart1
            // 
            this.chartStd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartStd.ForeColor = System.Drawing.Color.Transparent;
            this.chartStd.Location = new System.Drawing.Point(0, 0);
            this.chartStd.Name = "chart1";
            this.chartStd.Size =  new System.Drawing.Size(882, 346);
            this.chartStd.TabIndex = 0;
            this.chartStd.Text = "chart1";
            this.chartStd.SizeChanged += new System.EventHandler(this.chartStd_SizeChanged);
            this.chartStd.DoubleClick += new System.EventHandler(this.chartStd_DoubleClick);
            this.chartStd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartStd_MouseClick);
            this.chartStd.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartStd_MouseDoubleClick);
            this.chartStd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartStd_MouseDown);
            this.chartStd.MouseLeave += new System.EventHandler(this.chartStd_MouseLeave);
            this.chartStd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartStd_MouseMove);
            this.chartStd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartStd_MouseUp);
            this.chartStd.Resize += new System.EventHandler(this.chartStd_Resize);
            // 
            // spltechchart
            // 
            this.spltechchart.BackColor = System.Drawing.Color.Transparent;
            this.spltechchart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltechchart.Location = new System.Drawing.Point(0, 0);
            this.spltechchart.Name = "spltechchart";
            this.spltechchart.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spltechchart.Panel1
            // 
            this.spltechchart.Panel1.Controls.Add(this.chartTech1);
            this.spltechchart.Panel1MinSize = 0;
            // 
            // spltechchart.Panel2
            // 
            this.spltechchart.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.spltechchart.Panel2.Controls.Add(this.chartTech2);
            this.spltechchart.Panel2MinSize = 0;
            this.spltechchart.Size = new System.Drawing.Size(882, 204);
            this.spltechchart.SplitterDistance = 100;
            this.spltechchart.TabIndex = 0;
            // 
            // chartTech1
            // 
            this.chartTech1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech1.Location = new System.Drawing.Point(0, 0);
            this.chartTech1.Name = "chartTech1";
            this.chartTech1.Size = new System.Drawing.Size(882, 100);
            this.chartTech1.TabIndex = 0;
            this.chartTech1.Text = "chart2";
            this.chartTech1.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech1.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech2
            // 
            this.chartTech2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech2.Location = new System.Drawing.Point(0, 0);
            this.chartTech2.Name = "chartTech2";
            this.chartTech2.Size = new System.Drawing.Size(882, 100);
            this.chartTech2.TabIndex = 0;
            this.chartTech2.Text = "chart3";
            this.chartTech2.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech2.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech3
            // 
            this.chartTech3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech3.Location = new System.Drawing.Point(0, 0);
            this.chartTech3.Name = "chartTech3";
            this.chartTech3.Size = new System.Drawing.Size(882, 100);
            this.chartTech3.TabIndex = 0;
            this.chartTech3.Text = "chart5";
            this.chartTech3.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech3.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech4
            // 
            this.chartTech4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech4.Location = new System.Drawing.Point(0, 0);
            this.chartTech4.Name = "chartTech4";
            this.chartTech4.Size = new System.Drawing.Size(882, 100);
            this.chartTech4.TabIndex = 0;
            this.chartTech4.Text = "chart6";
            this.chartTech4.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech4.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech5
            // 
            this.chartTech5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech5.Location = new System.Drawing.Point(0, 0);
            this.chartTech5.Name = "chartTech5";
            this.chartTech5.Size = new System.Drawing.Size(882, 100);
            this.chartTech5.TabIndex = 0;
            this.chartTech5.Text = "chart7";
            this.chartTech5.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech5.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech6
            // 
            this.chartTech6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech6.Location = new System.Drawing.Point(0, 0);
            this.chartTech6.Name = "chartTech6";
            this.chartTech6.Size = new System.Drawing.Size(882, 100);
            this.chartTech6.TabIndex = 0;
            this.chartTech6.Text = "chart8";
            this.chartTech6.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech6.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech7
            // 
            this.chartTech7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech7.Location = new System.Drawing.Point(0, 0);
            this.chartTech7.Name = "chartTech7";
            this.chartTech7.Size = new System.Drawing.Size(882, 100);
            this.chartTech7.TabIndex = 0;
            this.chartTech7.Text = "chart4";
            this.chartTech7.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech7.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // chartTech8
            // 
            this.chartTech8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTech8.Location = new System.Drawing.Point(0, 0);
            this.chartTech8.Name = "chartTech8";
            this.chartTech8.Size = new System.Drawing.Size(882, 100);
            this.chartTech8.TabIndex = 0;
            this.chartTech8.Text = "chart9";
            this.chartTech8.SizeChanged += new System.EventHandler(this.TechChart_SizeChanged);
            this.chartTech8.DoubleClick += new System.EventHandler(this.TechChart_DoubleClick);
            this.chartTech8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TechChart_MouseMove);
            // 
            // cbTradeLink
            // 
            this.cbTradeLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTradeLink.FormattingEnabled = true;
            this.cbTradeLink.IntegralHeight = false;
            this.cbTradeLink.Location = new System.Drawing.Point(375, 0);
            this.cbTradeLink.Name = "cbTradeLink";
            this.cbTradeLink.Size = new System.Drawing.Size(40, 20);
            this.cbTradeLink.TabIndex = 6;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(635, 394);
            this.Controls.Add(this.TopLineMenu);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.mdiControlPanel1);
            this.Controls.Add(this.clientpanel);
            this.Controls.Add(this.panel2);
            this.DeattachedLocation = new System.Drawing.Point(OneLineHeight15, OneLineHeight15);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(653, 441);
            this.KeyPreview = true;
            this.LocationForShowDialog = new System.Drawing.Point(19, 19);
            this.MinimumSize = new System.Drawing.Size(203, 38);
            this.Name = "HRSFX032000";
            this.Text = "チャート";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmchart_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.HRSFX032000_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HRSFX032000_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HRSFX032000_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HRSFX032000_KeyUp);
            this.ParentChanged += new System.EventHandler(this.HRSFX032000_ParentChanged);
            this.panel4.ResumeLayout(false);
            this.trendlinePanel.ResumeLayout(false);
            this.TopLineMenu.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlScrollZoom.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ctmChartContextMenu.ResumeLayout(false);
            this.ctmnPosition.ResumeLayout(false);               
            this.ctmnOrder.ResumeLayout(false);
            this.clientpanel.ResumeLayout(false);
            this.spltechchart.Panel1.ResumeLayout(false);
            this.spltechchart.Panel2.ResumeLayout(false);
            this.spltechchart.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
