/*
 * Builds a modal order-settings dialog. A list on the left chooses which of many pre-built setting
 * controls is shown in the panel on the right. The OK button copies the values from every control
 * into the application's setting singletons, then pushes them to open forms in all workspaces. The
 * constructor creates the colors, the designer controls and the setting controls before it fills
 * the list, because selecting index 0 at once shows the first control. SaveSetting reads each
 * control through out parameters, stores the values, and then refreshes the rate list, rate panel,
 * lot, quick order, position list and chart forms. Cancel closes the dialog without saving.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Penguin.AppCode.Data;
using Penguin.Forms;
using Penguin.Controls;
using Penguin.AppCode;
using SettlementOrderType = Penguin.AppCode.Common.SettlementOrderType;
using CloseOptionType = Penguin.AppCode.Common.CloseOptionType;
using Penguin.Controls.ZALNETIX;
using System.Resources;
using Penguin.Languages;
using OrderSetting = Penguin.Languages.OrderSetting;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.CustomControl;
using DisplayResolution = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
	/// <summary>
	/// Summary description for ZALNETIX.
	/// </summary>
	public class ZALNETIX : MasterForm
	{
		/// <summary>
		/// Each setting control below is created once in InitControl and kept for the life of the
		/// form. A list selection only swaps which one sits inside pnDisplay, so values entered in
		/// a panel that is not shown are still there when OK runs SaveSetting.
		/// </summary>
		private Penguin.Controls.ZALNETIX.InitValue m_CtrlInitValue;
		private Penguin.Controls.ZALNETIX.OrderMethod_RateList m_CtrlOrtherMethod_RateList;
		private Penguin.Controls.ZALNETIX.OrderMethod_RatePanel m_CtrlOrtherMethod_RatePanel;
		private Penguin.Controls.ZALNETIX.Operation m_CtrlOperation;
		private Penguin.Controls.ZALNETIX.CurrencyPairGridview m_CtrlCurrencyPairGridview;
		private Penguin.Controls.ZALNETIX.PipSetting m_CtrlPipSetting;
		private Penguin.Controls.ZALNETIX.LotNumberSetting m_CtrlLotNumberSetting;
		private Penguin.Controls.ZALNETIX.QuickOrderSetting m_CtrlQuickOrderSetting;
		private Penguin.Controls.ZALNETIX.ForeGroundSetting m_CtrlForeGroundSetting;
		private Penguin.Controls.ZALNETIX.QuitSetting m_CtrlQuitSetting;
		/// <summary>
		/// In SaveSetting, this control's GetValue writes straight into the ChartTrendlineSetting
		/// singleton passed to it.
		/// </summary>
		private Penguin.Controls.ZALNETIX.TrendLineDisplaySetting m_ChartTrendlineSetting;		
		private Penguin.Controls.ZALNETIX.MarginStatusSetting m_MarginStatusSetting;
        private Penguin.Controls.ZALNETIX.ShortcutDisplaySettingControl m_ShortcutDisplaySetting;
        private Penguin.Controls.ZALNETIX.TrendlineToolSettingControl m_TrendlineToolSettingControl;
        /// <summary>
        /// Shown only at list index 19, which exists only when the customer type is not 3. It is
        /// still created in InitControl and read in SaveSetting in either case.
        /// </summary>
        private Penguin.Controls.ZALNETIX.AllSettlementOrderSetting m_AllSettlementOrderSetting;
		private Penguin.Controls.ZALNETIX.AlertSetting m_Ctrl_AlertSetting;
		private Penguin.Controls.ZALNETIX.WebBrowserSetting m_Ctrl_WebBrowserSetting;
        /// <summary>
        /// Tab strip used by list entry 9. It holds two tabs whose values are ContextMenu and Ashi,
        /// and it is built in CreateTabControlForChart.
        /// </summary>
        private Penguin.Controls.TabHeaderControl chartSettingTabHeader;
        /// <summary>
        /// Holds whichever chart tab is selected. ChartSettingTabHeader_SelectedChanged replaces
        /// its single child.
        /// </summary>
        private Panel panelTabContent;
        /// <summary>
        /// Theme colors are read once in InitColorSetting and passed to the constructors of the
        /// currency pair and pip controls.
        /// </summary>
        private Color currencyPairsTextColor;
		private Color commonTextColor;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Docked to the top of pnDisplay. For list entry 9, the tab header and the tab content are
        /// placed relative to its Bottom.
        /// </summary>
        private Penguin.Controls.ZALNETIX.ChartStartTimeSetting m_Ctrl_ChartStartTimeSetting;
        /// <summary>
        /// This control and the Ashi control are not docked. The tab handler places them at Y 0
        /// inside panelTabContent when their tab is selected.
        /// </summary>
        private Penguin.Controls.ZALNETIX.ChartContextMenuDisplaySetting m_Ctrl_ChartContextMenuDisplaySetting;
	    private Penguin.Controls.ZALNETIX.ChartAshiItemSetting m_Ctrl_ChartAshiItemSetting;
        private Penguin.Controls.ZALNETIX.NewstelopSpeedSetting m_Ctrl_NewstelopSpeedSetting;
		private Penguin.Controls.ZALNETIX.TradeSetting m_Ctrl_TradeSetting;
		
		/// <summary>
		/// The order of these calls matters. InitControl's constructors need the theme colors, and
		/// each control is sized from pnDisplay, which InitializeComponent creates. InitListBox
		/// selects index 0, which runs the handler that adds m_CtrlInitValue to pnDisplay, so the
		/// controls must already exist. Tooltip comes last because it calls into the created
		/// controls.
		/// </summary>
		public ZALNETIX()
		{
			InitColorSetting();

			InitializeComponent();

			InitControl();

			InitListBox();

			InitButton();

			// Set Theme
			this.SetThemes();
            // Same 629 by 303 floor that OnResizeBegin and OnResizeEnd enforce by hand.
            this.MinimumSize = new Size(629, 303);
			Tooltip(Workspace.TooltipVisible);
		}
		void InitColorSetting()
		{
			// Both colors come from the current theme at construction time, so they reflect the
			// theme active when the dialog is opened.
			this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
			this.currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
		}
		/// <summary>
		/// Replaces the designer placeholder captions with OK and Cancel texts from the
		/// OrderSetting resources in the form's culture, and lets both buttons take focus.
		/// </summary>
		void InitButton()
		{
			ResourceManager m_ResManForm = new ResourceManager(typeof(OrderSetting));
			this.btnCancel.Text = m_ResManForm.GetString("OTHER_CANCEL_BUTTON", this._culInfo);
			this.btnDecide.Text = m_ResManForm.GetString("OTHER_OK_BUTTON", this._culInfo);

            this.btnCancel.EnableFocus = true;
            this.btnDecide.EnableFocus = true;
		}
		/// <summary>
		/// Sets the window title and fills the navigation list. The order of the Add calls fixes
		/// the indexes that listItem_SelectedIndexChanged switches on, from 0 for initial values to
		/// 19 for batch close. Inserting or moving an entry means renumbering those cases to match.
		/// </summary>
		void InitListBox()
		{
			ResourceManager m_ResManForm = new ResourceManager(typeof(OrderSetting));
			this.Text = m_ResManForm.GetString("TITLE_ORDER_SETTING_FORM", this._culInfo);
            // Variable owner drawing makes listItem_MeasureItem and listItem_DrawItem decide each
            // row's height and appearance.
            this.listItem.DrawMode = DrawMode.OwnerDrawVariable;
			this.listItem.Items.Add(m_ResManForm.GetString("DEFALUT_INIT_VALUE_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("CUSTOM_TITLE_OTHER_METHOD_RATE_LIST", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("CUSTOM_TITLE_OTHER_METHOD_RATE_PANEL", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TITLE_OPERATION", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("CUSTOMGRIDVIEW_DISPLAY_ITEM_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("PIP_DISPLAY_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TITLE_LOT_NUMBER", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("QUICK_ORDER_STATUS_SETTING", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TOP_MOST_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TITLE_CHART_TIME_SETTING", this._culInfo));
            this.listItem.Items.Add(m_ResManForm.GetString("TRENDLINE_CALCULATION_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TRENDLINE_TOOL_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("EXIT_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TITLE_ALERT", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("MARGIN_STATUS_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TITLE_SHORTCUT_DISPLAY_SETTING", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("WEB_BROWSER_TITLE", this._culInfo));
            this.listItem.Items.Add(m_ResManForm.GetString("NEWSTELOP_SPEED_SETTING_TITLE", this._culInfo));
			this.listItem.Items.Add(m_ResManForm.GetString("TRADE_TITLE", this._culInfo));
			// Customer type 3 gets no batch close entry. That leaves 19 items, indexes 0 to 18, so
			// case 19 can never be selected for them.
			if (CustomerInfo.CustomerType != 3)
			    this.listItem.Items.Add(m_ResManForm.GetString("BATCH_CLOSE_ORDER_TITLE", this._culInfo));
			
			// Handlers are attached before SelectedIndex is set, so the assignment to 0 below
			// fires listItem_SelectedIndexChanged and shows the first panel at once.
			this.listItem.DrawItem += new DrawItemEventHandler(listItem_DrawItem);
            this.listItem.MeasureItem += new MeasureItemEventHandler(listItem_MeasureItem);
			this.listItem.SelectedIndexChanged += new EventHandler(listItem_SelectedIndexChanged);			
			this.listItem.SelectedIndex = 0;
		}
		/// <summary>
		/// Creates each setting control, localizes it with _culInfo, sizes it to the current client
		/// width of pnDisplay and docks it. None is added to pnDisplay here; the list handler adds
		/// one control per selection.
		/// </summary>
		void InitControl()
		{
			this.m_CtrlInitValue = new InitValue();
			this.m_CtrlInitValue.ApplyLanguage(_culInfo);
			// Width comes from pnDisplay's display rectangle, so InitializeComponent must have
			// run. The height passed is the control's own default height.
			this.m_CtrlInitValue.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlInitValue.Height);
			this.m_CtrlInitValue.Dock = DockStyle.Fill;

			this.m_CtrlOrtherMethod_RateList = new OrderMethod_RateList();
			this.m_CtrlOrtherMethod_RateList.ApplyLanguage(_culInfo);
			this.m_CtrlOrtherMethod_RateList.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlOrtherMethod_RateList.Height);
			this.m_CtrlOrtherMethod_RateList.Dock = DockStyle.Fill;

			this.m_CtrlOrtherMethod_RatePanel = new OrderMethod_RatePanel();
			this.m_CtrlOrtherMethod_RatePanel.ApplyLanguage(_culInfo);
			this.m_CtrlOrtherMethod_RatePanel.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlOrtherMethod_RateList.Height);
			this.m_CtrlOrtherMethod_RatePanel.Dock = DockStyle.Fill;
			
			this.m_CtrlOperation = new Operation();
			this.m_CtrlOperation.ApplyLanguage(_culInfo);
			this.m_CtrlOperation.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlOperation.Height);
			this.m_CtrlOperation.Dock = DockStyle.Fill;
						
			// These two take the theme colors captured in InitColorSetting, which is why that
			// method runs first in the constructor.
			this.m_CtrlCurrencyPairGridview = new CurrencyPairGridview(this.currencyPairsTextColor, this.commonTextColor);
			this.m_CtrlCurrencyPairGridview.ApplyLanguage(_culInfo);
			// This overload takes only the width.
			this.m_CtrlCurrencyPairGridview.setSize(this.pnDisplay.DisplayRectangle.Width);
			this.m_CtrlCurrencyPairGridview.Dock = DockStyle.Fill;

			this.m_CtrlPipSetting = new PipSetting(this.currencyPairsTextColor, this.commonTextColor);
			this.m_CtrlPipSetting.ApplyLanguage(_culInfo);
			this.m_CtrlPipSetting.setSize(this.pnDisplay.DisplayRectangle.Width);
			this.m_CtrlPipSetting.Dock = DockStyle.Fill;

			this.m_CtrlLotNumberSetting = new Penguin.Controls.ZALNETIX.LotNumberSetting();
			this.m_CtrlLotNumberSetting.ApplyLanguage(_culInfo);
			this.m_CtrlLotNumberSetting.setSize(this.pnDisplay.DisplayRectangle.Width);
			this.m_CtrlLotNumberSetting.Dock = DockStyle.Fill;

			this.m_CtrlQuickOrderSetting = new Penguin.Controls.ZALNETIX.QuickOrderSetting();
			this.m_CtrlQuickOrderSetting.ApplyLanguage(_culInfo);
			this.m_CtrlQuickOrderSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuickOrderSetting.Height);
			this.m_CtrlQuickOrderSetting.Dock = DockStyle.Fill;

			this.m_CtrlForeGroundSetting = new Penguin.Controls.ZALNETIX.ForeGroundSetting();
			this.m_CtrlForeGroundSetting.ApplyLanguage(_culInfo);
			this.m_CtrlForeGroundSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlForeGroundSetting.Height);
			this.m_CtrlForeGroundSetting.Dock = DockStyle.Fill;

			this.m_CtrlQuitSetting = new QuitSetting();
			this.m_CtrlQuitSetting.ApplyLanguage(_culInfo);
			this.m_CtrlQuitSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
			this.m_CtrlQuitSetting.Dock = DockStyle.Fill;

			this.m_Ctrl_ChartStartTimeSetting = new Penguin.Controls.ZALNETIX.ChartStartTimeSetting();
			this.m_Ctrl_ChartStartTimeSetting.ApplyLanguage(_culInfo);
			this.m_Ctrl_ChartStartTimeSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_Ctrl_ChartStartTimeSetting.Height);
			// Docked to the top rather than filling the panel, because list entry 9 stacks the tab
			// header and the tab content beneath it.
			this.m_Ctrl_ChartStartTimeSetting.Dock = DockStyle.Top;

            // Builds the tab header and panelTabContent before the two controls they host are
            // created. Those controls are only referenced later, when the tab selection changes.
            this.CreateTabControlForChart();

            this.m_Ctrl_ChartContextMenuDisplaySetting = new ChartContextMenuDisplaySetting();
            this.m_Ctrl_ChartContextMenuDisplaySetting.ApplyLanguage(_culInfo);
            // Left undocked; its location inside panelTabContent is set by
            // ChartSettingTabHeader_SelectedChanged.
            this.m_Ctrl_ChartContextMenuDisplaySetting.SetSize(this.pnDisplay.DisplayRectangle.Width,
                this.m_Ctrl_ChartContextMenuDisplaySetting.Height);

            this.m_Ctrl_ChartAshiItemSetting = new ChartAshiItemSetting();
            this.m_Ctrl_ChartAshiItemSetting.ApplyLanguage(this._culInfo);
            this.m_Ctrl_ChartAshiItemSetting.SetSize(this.pnDisplay.DisplayRectangle.Width,
                this.m_Ctrl_ChartAshiItemSetting.Height);

            this.m_ChartTrendlineSetting = new TrendLineDisplaySetting();
            this.m_ChartTrendlineSetting.ApplyLanguage(_culInfo);
			this.m_ChartTrendlineSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
			this.m_ChartTrendlineSetting.Dock = DockStyle.Fill;
			
			this.m_MarginStatusSetting = new Penguin.Controls.ZALNETIX.MarginStatusSetting();
			this.m_MarginStatusSetting.ApplyLanguage(_culInfo);
			this.m_MarginStatusSetting.SetSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
			this.m_MarginStatusSetting.Dock = DockStyle.Fill;

			this.m_ShortcutDisplaySetting = new ShortcutDisplaySettingControl();
			this.m_ShortcutDisplaySetting.ApplyLanguage(_culInfo);
			this.m_ShortcutDisplaySetting.SetSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
			this.m_ShortcutDisplaySetting.Dock = DockStyle.Fill;

            this.m_TrendlineToolSettingControl = new TrendlineToolSettingControl();
            this.m_TrendlineToolSettingControl.ApplyLanguage(this._culInfo);
            this.m_TrendlineToolSettingControl.SetSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
            this.m_TrendlineToolSettingControl.Dock = DockStyle.Fill;

			this.m_Ctrl_AlertSetting = new AlertSetting();
			this.m_Ctrl_AlertSetting.ApplyLanguage(_culInfo);
			this.m_Ctrl_AlertSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_Ctrl_AlertSetting.Height);
			this.m_Ctrl_AlertSetting.Dock = DockStyle.Fill;
			
			this.m_Ctrl_WebBrowserSetting = new Penguin.Controls.ZALNETIX.WebBrowserSetting();
			this.m_Ctrl_WebBrowserSetting.ApplyLanguage(_culInfo);
			this.m_Ctrl_WebBrowserSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_Ctrl_AlertSetting.Height);
			this.m_Ctrl_WebBrowserSetting.Dock = DockStyle.Fill;

            this.m_Ctrl_NewstelopSpeedSetting = new Penguin.Controls.ZALNETIX.NewstelopSpeedSetting();
            this.m_Ctrl_NewstelopSpeedSetting.ApplyLanguage(_culInfo);
            this.m_Ctrl_NewstelopSpeedSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_Ctrl_NewstelopSpeedSetting.Height);
            this.m_Ctrl_NewstelopSpeedSetting.Dock = DockStyle.Fill;

            this.m_Ctrl_TradeSetting = new Penguin.Controls.ZALNETIX.TradeSetting();
            this.m_Ctrl_TradeSetting.ApplyLanguage(_culInfo);
            this.m_Ctrl_TradeSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_Ctrl_TradeSetting.Height);
            this.m_Ctrl_TradeSetting.Dock = DockStyle.Fill;

			this.m_AllSettlementOrderSetting = new Penguin.Controls.ZALNETIX.AllSettlementOrderSetting();
			this.m_AllSettlementOrderSetting.ApplyLanguage(_culInfo);
			this.m_AllSettlementOrderSetting.setSize(this.pnDisplay.DisplayRectangle.Width, this.m_CtrlQuitSetting.Height);
			this.m_AllSettlementOrderSetting.Dock = DockStyle.Fill;

		}

        /// <summary>
        /// Builds the chart tab header in code, in the same style as designer output. It has two
        /// tabs whose values, ContextMenu and Ashi, are the strings the tab handler and list entry
        /// 9 compare against.
        /// </summary>
        private void CreateTabControlForChart()
        {
            this.chartSettingTabHeader = new Penguin.Controls.TabHeaderControl();
            // 
            // chartSettingTabHeader
            // 
            this.chartSettingTabHeader.BackColor = System.Drawing.Color.Transparent;
            // This starting location is replaced every time list entry 9 is shown.
            this.chartSettingTabHeader.Location = new System.Drawing.Point(3, 112);
            this.chartSettingTabHeader.Margin = new Padding(3, 0, 3, 0);
            this.chartSettingTabHeader.Name = "chartSettingTabHeader";
            this.chartSettingTabHeader.SelectedItem = null;
            this.chartSettingTabHeader.SelectedTabBorderColor = System.Drawing.Color.White;
            this.chartSettingTabHeader.SelectedTabForeColor = System.Drawing.Color.White;
            this.chartSettingTabHeader.Size = new System.Drawing.Size(250,29);
            this.chartSettingTabHeader.Font = DisplayResolution.Instance().FontBoldLeft;
            this.chartSettingTabHeader.TabIndex = 0;
            // The handler is attached before the tabs are added below.
            this.chartSettingTabHeader.SelectedChanged += new System.EventHandler(this.ChartSettingTabHeader_SelectedChanged);

            // Theme 1 replaces the white border and text of the selected tab with silver and
            // black.
            if (_theme == 1)
            {
                this.chartSettingTabHeader.SelectedTabBorderColor = Color.Silver;
                this.chartSettingTabHeader.SelectedTabForeColor = Color.Black;
            }

            // Any exception while loading or adding the tab captions is swallowed. The header may
            // then have fewer than two tabs, and the selection handler returns early when it has
            // none.
            try
            {
                ResourceManager m_ResManForm = new ResourceManager(typeof(OrderSetting));
                this.chartSettingTabHeader.AddItem(m_ResManForm.GetString("CHART_CONTEXT_MENU_TITLE", this._culInfo), "ContextMenu");
                this.chartSettingTabHeader.AddItem(m_ResManForm.GetString("CHART_ASHI_ITEM_TITLE", this._culInfo), "Ashi");
            }
            catch(Exception){}

            // No size or location is set here; list entry 9 sets both each time it is shown.
            this.panelTabContent = new Panel();
            this.panelTabContent.Name = "panelTabContent";
        }

	    /// <summary>
	    /// Replaces the single child of the tab panel. It shows the Ashi control when the selected
	    /// value is Ashi and the context menu control in every other case, including when no tab is
	    /// selected. The child goes at Y 0, with the X of the start-time control so the columns
	    /// line up.
	    /// </summary>
	    private void ChartSettingTabHeader_SelectedChanged(object sender, EventArgs e)
	    {
            // With no tabs there is nothing to choose, and the panel keeps its current child.
            if(this.chartSettingTabHeader.TabCount == 0)
                return;

            this.panelTabContent.Controls.Clear();
            // The SelectedItem null check comes first so SelectedValue is only compared when a tab
            // is selected.
            if (this.chartSettingTabHeader.SelectedItem != null && this.chartSettingTabHeader.SelectedValue.Equals("Ashi"))
            {
			    this.panelTabContent.Controls.Add(this.m_Ctrl_ChartAshiItemSetting);
                this.m_Ctrl_ChartAshiItemSetting.Location = new Point(this.m_Ctrl_ChartStartTimeSetting.Location.X, 0);
            }
            else
            {
                this.panelTabContent.Controls.Add(this.m_Ctrl_ChartContextMenuDisplaySetting);
                this.m_Ctrl_ChartContextMenuDisplaySetting.Location = new Point(this.m_Ctrl_ChartStartTimeSetting.Location.X, 0);
            }
	    }

		/// <summary>
		/// Only the group box border follows the theme; the designer sets it to black.
		/// </summary>
		void SetThemes()
		{
			this.gbMain.BorderColor = DisplayResolution.Instance().DialogBorder;
		}

		/// <summary>
		/// Called by the OK button after the confirmation message. For each area it pulls the
		/// control's values through out parameters, stores them in the matching setting singleton,
		/// and refreshes the open forms that depend on them. Some steps rely on order:
		/// UpdatePositionListSetting and UpdateLotNumberSetting run after
		/// OperationSetting.UpdateData, and the trendline tool rearrangement runs after that
		/// control has saved.
		/// </summary>
		public override void SaveSetting()
		{
            int initTrendlinePeriod = 0;
            int initChartZoomRate = 0;
            int initChartRemainingPeriod = 0;
            int initChartJumpPeriod = 0;
            int initUnitFundAmount = 0;
            int initUnitFundAmountIndicator = 0;
            int initInterestRate = 0;
            int initMarginRate = 0;

            int orderMethod = 0;
            int packageOrderMethod = 0;
            int interceptionPrice = 0;
            int restraintWriteOff = 0;
            int restraintWriteOffIndicator = 0;
            int useLevelRateIsExcess = 0;
            int marginEnable = 0;
            int expActivationTime_Open = 0;
            int expActivationTime_Close = 0;
            int pipDisplayType = 0;
			SettlementOrderType settlementType = SettlementOrderType.FIFO;
            CloseOptionType closeMethod = CloseOptionType.CLOSE;
            int yenStandardDisplay = 2;
            int tempPreferredOrderMethod = 2;
            int linkSettingUse = 1;
            int expectedProfitLossType = 2;
            int rateDisplayType = 2;
            int rateDecimalType = 1;
            int checkOutRangeRate = 2;
            int expActivationTime = 200;
            int crossOrderWarningType = 1;

            int rateListOrderMethod = 0;
            bool rateListUseLimitPip = false;
            bool rateListUseStopPip = false;
            bool rateListUseTrailPip = false;
            int ratePanelOrderMethod = 0;
            bool ratePanelUseLimitPip = false;
            bool ratePanelUseStopPip = false;
            bool ratePanelUseTrailPip = false;

            bool isOptionHolding = true;
            bool isTurnOn = true;
            bool isLit = true;
            bool isAddPrevRate = false;
            bool isDisplayContinuousReturn = false;
            bool isRiskyRateFlagMax = true;
            bool isShowIfOpenOrderExist = true;
            bool isDisplayExpectedProfitLossBox = true;
            bool isDispExpectedProfitLossOff = true;
            bool isEnableUsableAmountCalculation = true;
            bool isShowTotalHoldingAmount = true;

            bool isOtherTopMost = true;
            bool isOrderTopMost = true;
            bool showConfirmCompletedDialog = true;
            bool showConfirmCompletedSaveDialogFlag = true;

            int alertstate = 0;
            int orderitemtooltip = 1;
			int NewstelopSpeed = 1;

			int WebBrowserAddressSetting = 0;
            int TradeSelectSetCode = 0;
            int dispAccountTotalAmount = 0;
            int chartStart = 0;
            int chartStartTime = 0;
            int chartOffsetValue = 10;

			// Init Value
			this.m_CtrlInitValue.GetValue(
                out initTrendlinePeriod        
                , out initChartZoomRate    
                , out initChartRemainingPeriod 
                , out initChartJumpPeriod      
                , out initUnitFundAmount         
                , out initUnitFundAmountIndicator      
                , out initInterestRate      
                , out initMarginRate        
			);

            InitValueSetting.UpdateData(initTrendlinePeriod,
                    initChartZoomRate,
                    initChartRemainingPeriod,
                    initChartJumpPeriod,
                    initUnitFundAmount,
                    initUnitFundAmountIndicator,
                    initInterestRate,
                    initMarginRate);

			// Operation
			this.m_CtrlOperation.GetValue(
                    out orderMethod,
                    out packageOrderMethod,
                    out interceptionPrice,
                    out restraintWriteOff,
                    out restraintWriteOffIndicator,
                    out useLevelRateIsExcess,
                    out marginEnable,
                    out expActivationTime_Open,
			        out expActivationTime_Close,
                    out pipDisplayType,
                    out settlementType,
                    out closeMethod,
                    out yenStandardDisplay,
                    out tempPreferredOrderMethod,
                    out linkSettingUse,
                    out expectedProfitLossType,
                    out rateDisplayType,
                    out rateDecimalType,
                    out checkOutRangeRate,
                    out expActivationTime,
                    out crossOrderWarningType);

			// Preferred order method 2 also turns off the spread error setting. Any other value
			// leaves that flag as it was.
			if (tempPreferredOrderMethod == 2)
			{
				PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = false;
			}

            // crossOrderWarningType is not passed to OperationSetting. Its only effect is this
            // application flag: true for 2, false for any other value.
            if (crossOrderWarningType == 2)
            {
                Penguin.AppCode.PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = true;
            }
            else
            {
                Penguin.AppCode.PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = false;
            }

			OperationSetting.UpdateData(orderMethod,
										packageOrderMethod,
										interceptionPrice,
										restraintWriteOff,
										restraintWriteOffIndicator,
										useLevelRateIsExcess,
										marginEnable,
                                        expActivationTime_Open,
			                            expActivationTime_Close,
										pipDisplayType,
										settlementType,
										closeMethod,
                                        yenStandardDisplay,
                                        tempPreferredOrderMethod,
                                        linkSettingUse,
                                        expectedProfitLossType,
                                        rateDisplayType,
                                        rateDecimalType,
                                        checkOutRangeRate,
                                        expActivationTime);

            // Open position list forms are refreshed right after OperationSetting has received the
            // new values.
            this.UpdatePositionListSetting();

			this.m_CtrlOrtherMethod_RateList.GetValue(
				out rateListOrderMethod,
				out rateListUseLimitPip,
				out rateListUseStopPip,
				out rateListUseTrailPip
			);
			// Stored first. UpdateMethodRateList then maps the same four values onto the default
			// rate list template and onto the selected option in every open rate list form.
			OrderMethodRateSetting.UpdateDataRateList(
				rateListOrderMethod,
				rateListUseLimitPip,
				rateListUseStopPip,
				rateListUseTrailPip);
			this.UpdateMethodRateList(rateListOrderMethod, rateListUseLimitPip, rateListUseStopPip, rateListUseTrailPip);

			this.m_CtrlOrtherMethod_RatePanel.GetValue(
				out ratePanelOrderMethod,
				out ratePanelUseLimitPip,
				out ratePanelUseStopPip,
				out ratePanelUseTrailPip
			);
			// Same pattern as the rate list: store the values, then push them to the rate panel
			// template and to the open rate panel forms.
			OrderMethodRateSetting.UpdateDataRatePanel(
				ratePanelOrderMethod,
				ratePanelUseLimitPip,
				ratePanelUseStopPip,
				ratePanelUseTrailPip);
			this.UpdateMethodRatePanel(ratePanelOrderMethod, ratePanelUseLimitPip, ratePanelUseStopPip, ratePanelUseTrailPip);

            this.m_ChartTrendlineSetting.GetValue(ChartTrendlineSetting.Instance());

			// The lot setting is saved before UpdateLotNumberSetting rebuilds lot and rate lists
			// in open order forms. That method also reads OperationSetting, which was updated
			// above.
			m_CtrlLotNumberSetting.UpdateData();
			UpdateLotNumberSetting();
			// linkSettingUse comes from the Operation control read earlier and is sent to both
			// chart forms and quick order forms.
			UpdateLinkSettingForChart(linkSettingUse);
			UpdateLinkSettingForQuickOrder(linkSettingUse);

			// These controls save their own values; the form only triggers them.
			this.m_MarginStatusSetting.SaveSetting();
			this.m_ShortcutDisplaySetting.SaveSetting();

            this.m_Ctrl_ChartContextMenuDisplaySetting.SaveSetting();

            this.m_Ctrl_ChartAshiItemSetting.SaveSetting();

            this.m_TrendlineToolSettingControl.SaveSetting();
            // Called only after the trendline tool control has saved.
            this.ApplyTrendlineToolDisplaySetting();

		    int expandPreviousRate, displayVolume, displayHolderCount;
		    bool useVolume, useHolderCount, useHolderCountCombinedWithVolume; 
            int liquidExtract = 0;
            bool isIntegratedDeposit = false;
            int usuallyLotKeep = 1;
            int shorting = 0;

			// Twenty-one values come back and are passed unchanged, in the same order, to
			// QuickOrderSetting.UpdateData.
			m_CtrlQuickOrderSetting.GetValue(
				out isOptionHolding,
				out usuallyLotKeep,
				out isTurnOn,
				out isLit,
				out isAddPrevRate,
				out isDisplayContinuousReturn,
				out isRiskyRateFlagMax,
				out isShowIfOpenOrderExist,
				out isDisplayExpectedProfitLossBox,
				out isDispExpectedProfitLossOff,
				out isEnableUsableAmountCalculation,
				out isShowTotalHoldingAmount,
			    out useVolume,
			    out useHolderCount,
			    out useHolderCountCombinedWithVolume,
			    out expandPreviousRate,
			    out displayVolume,
			    out displayHolderCount,
				out liquidExtract,
				out shorting,
				out isIntegratedDeposit);
			
			// Save setting
            Penguin.AppCode.Data.Setting.QuickOrderSetting.UpdateData(isOptionHolding,
                                    usuallyLotKeep,
                                    isTurnOn,
                                    isLit,
                                    isAddPrevRate,
                                    isDisplayContinuousReturn,
                                    isRiskyRateFlagMax,
                                    isShowIfOpenOrderExist,
                                    isDisplayExpectedProfitLossBox,
                                    isDispExpectedProfitLossOff,
                                    isEnableUsableAmountCalculation,
                                    isShowTotalHoldingAmount,
                                    useVolume,	
                                    useHolderCount,	
                                    useHolderCountCombinedWithVolume,
                                    expandPreviousRate,
                                    displayVolume,	
                                    displayHolderCount,	
                                    liquidExtract,
                                    shorting,
                                    isIntegratedDeposit);

			// TopMost Settings
			m_CtrlForeGroundSetting.GetValue(
                out isOrderTopMost, 
                out isOtherTopMost);
			// Foreground flags are set directly on the TopMostSettings singleton rather than
			// through an UpdateData call.
			TopMostSettings.Instance().OrderTopMost = isOrderTopMost;
            TopMostSettings.Instance().OtherTopMost = isOtherTopMost;

			// Dialog Settings
			m_CtrlQuitSetting.GetValue(
                out showConfirmCompletedDialog,
                out showConfirmCompletedSaveDialogFlag);
			
            // The completed-dialog and save-confirmation flags are assigned directly on the
            // DialogSettings singleton.
            DialogSettings.Instance().ConfirmCompletedDialog = showConfirmCompletedDialog;
            DialogSettings.Instance().SaveSetting = showConfirmCompletedSaveDialogFlag;

			this.m_Ctrl_AlertSetting.GetValue(
                out alertstate,
                out orderitemtooltip);
            // Alert state and order item tooltip value are stored together in one call.
            AlertMethodSetting.Instance().UpdateData(alertstate,orderitemtooltip);

			
			this.m_Ctrl_WebBrowserSetting.GetValue(out WebBrowserAddressSetting);
            Penguin.AppCode.Data.Setting.WebBrowserSetting.Instance().UpdateData(WebBrowserAddressSetting);

            // Chart start option, start time and offset are stored together.
            m_Ctrl_ChartStartTimeSetting.GetValue(out chartStart, out chartStartTime, out chartOffsetValue);
            Penguin.AppCode.Data.Setting.Chart.ChartStartTimeSetting.Instance().UpdateData(chartStart, chartStartTime, chartOffsetValue);

			// The ticker speed is also sent to the main window a few lines below.
			m_Ctrl_NewstelopSpeedSetting.GetValue(out NewstelopSpeed);
            Penguin.AppCode.Data.Setting.NewstelopSpeedSetting.Instance().UpdateData(NewstelopSpeed);

			this.m_Ctrl_TradeSetting.GetValue(out TradeSelectSetCode, out dispAccountTotalAmount);
            Penguin.AppCode.Data.Setting.TradeSetting.Instance().UpdateData(TradeSelectSetCode);
			// Only the trade code goes to TradeSetting; the account total display value goes to
			// NotificationDisplaySetting. The next two calls cast Workspace.Parent to HRSFX002000,
			// so a parent of any other type throws InvalidCastException. They pass it the new
			// ticker speed and the trade code.
			NotificationDisplaySetting.Instance().UpdateData(dispAccountTotalAmount);

			((HRSFX002000)Workspace.Parent).UpdateNewstelopSpeed(NewstelopSpeed);
			((HRSFX002000)Workspace.Parent).ShowHideUserInfo(TradeSelectSetCode);
            // The grid and pip controls save their own values.
            this.m_CtrlCurrencyPairGridview.SaveSetting();
            this.m_CtrlPipSetting.SaveSetting();
						
            // Save All SettlementOrder Settings
			string upperlimit = "";
			string lowerlimit = "";
			// Upper and lower limits are stored as the strings the control returns. They are saved
			// even when the batch close entry is hidden for customer type 3.
			this.m_AllSettlementOrderSetting.GetValue(out upperlimit, out lowerlimit);
			Penguin.AppCode.Data.Setting.AllSettlementOrderSetting.Instance().UpperLimit = upperlimit;
			Penguin.AppCode.Data.Setting.AllSettlementOrderSetting.Instance().LowerLimit = lowerlimit;
		}

        /// <summary>
        /// Rearranges the HRSFX033000 singleton dialog, then every chart form in each workspace's
        /// HRSFX032000Collection, so all of them pick up the saved trendline tool setting.
        /// </summary>
        private void ApplyTrendlineToolDisplaySetting()
        {
            Dialogs.HRSFX033000.Instance().ArrangeControlsFromTrendlineToolSetting();

            foreach (var ws in Workspace.Workspaces)
            {
                foreach (HRSFX032000 chartForm in ws.HRSFX032000Collection)
                {
                    chartForm.ArrangeControlsFromTrendlineToolSetting();
                }
            }
        }


        /// <summary>
        /// Maps an order method and its three pip flags to a form-setting index. Method 1 gives 0
        /// and method 5 gives 1. Method 6 gives 2 to 7 depending on the flags: none, limit only,
        /// stop only, trail only, limit and stop, limit and trail. For example, method 6 with limit
        /// and stop set and trail clear gives 6.
        /// </summary>
        private int UpdateOrderMethodFormSetting(
            int orderMethod
            , bool isLimitPip
            , bool isStopPip
            , bool isTrailPip
        )
        {
            int orderForm = 0;
            if (orderMethod == 1)
            {
                orderForm = 0;
            }
            else if (orderMethod == 5)
            {
                orderForm = 1;
            }
            else if (orderMethod == 6 && !isLimitPip && !isStopPip && !isTrailPip)
            {
                orderForm = 2;
            }
            else if (orderMethod == 6 && isLimitPip && !isStopPip && !isTrailPip)
            {
                orderForm = 3;
            }
            else if (orderMethod == 6 && !isLimitPip && isStopPip && !isTrailPip)
            {
                orderForm = 4;
            }
            else if (orderMethod == 6 && !isLimitPip && !isStopPip && isTrailPip)
            {
                orderForm = 5;
            }
            else if (orderMethod == 6 && isLimitPip && isStopPip && !isTrailPip)
            {
                orderForm = 6;
            }
            else if (orderMethod == 6 && isLimitPip && !isStopPip && isTrailPip)
            {
                orderForm = 7;
            }

            // Inputs that no branch matches return 0, the same as method 1. These include method
            // 0, method 6 with stop and trail both set, and any other method number.
            return orderForm;
        }

		/// <summary>
		/// Walks every open form of every workspace and refreshes order-entry forms by type.
		/// HRSFX060000 and HRSFX061000 rebuild lot and rate lists, apply the expected profit/loss
		/// visibility and recompute possible lots. HRSFX063000 and HRSFX064000 rebuild rate lists
		/// and apply the visibility. HRSFX066000 only applies the visibility. The two HRSFX069000
		/// types re-read input settings and possible lots. HRSFX067000 and HRSFX067002 also reload
		/// lot data, while HRSFX067001 only recomputes possible lots.
		/// </summary>
		private void UpdateLotNumberSetting()
		{
			// When the workspace list is null, no form is refreshed.
			if (Workspace.Workspaces != null)
			{
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX060000)
						{
							((HRSFX060000)Workspace.Workspaces[i].OpenForm[j]).InitLotList();
							((HRSFX060000)Workspace.Workspaces[i].OpenForm[j]).InitRateList();

							((HRSFX060000)Workspace.Workspaces[i].OpenForm[j]).ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);

							((HRSFX060000)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX061000)
						{
							((HRSFX061000)Workspace.Workspaces[i].OpenForm[j]).InitLotList();
							((HRSFX061000)Workspace.Workspaces[i].OpenForm[j]).InitRateList();
							((HRSFX061000)Workspace.Workspaces[i].OpenForm[j]).ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
							((HRSFX061000)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX063000)
						{
							((HRSFX063000)Workspace.Workspaces[i].OpenForm[j]).InitRateList();
							((HRSFX063000)Workspace.Workspaces[i].OpenForm[j]).ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX064000)
						{
							((HRSFX064000)Workspace.Workspaces[i].OpenForm[j]).InitRateList();
							((HRSFX064000)Workspace.Workspaces[i].OpenForm[j]).ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX066000)
						{
							((HRSFX066000)Workspace.Workspaces[i].OpenForm[j]).ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX069000)
						{
							((HRSFX069000)Workspace.Workspaces[i].OpenForm[j]).InitInputSetting();
							((HRSFX069000)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX069000_Change)
						{
							((HRSFX069000_Change)Workspace.Workspaces[i].OpenForm[j]).InitInputSetting();
							((HRSFX069000_Change)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067000)
						{
							((HRSFX067000)Workspace.Workspaces[i].OpenForm[j]).InitLotData();
							((HRSFX067000)Workspace.Workspaces[i].OpenForm[j]).InitInputSetting();
							((HRSFX067000)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067001)
						{
							((HRSFX067001)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067002)
						{
							((HRSFX067002)Workspace.Workspaces[i].OpenForm[j]).InitLotData();
							((HRSFX067002)Workspace.Workspaces[i].OpenForm[j]).InitInputSetting();
							((HRSFX067002)Workspace.Workspaces[i].OpenForm[j]).UpdatePossibleLot();
						}
					}
				}
			}
		}

		/// <summary>
		/// Sends the link setting value to the layout update of the three quick order form types.
		/// Other open forms are skipped.
		/// </summary>
		private void UpdateLinkSettingForQuickOrder(int use)
		{
			if (Workspace.Workspaces != null)
			{
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067000)
						{
							((HRSFX067000)Workspace.Workspaces[i].OpenForm[j]).UpdateLinkSettingLayout(use);
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067001)
						{
							((HRSFX067001)Workspace.Workspaces[i].OpenForm[j]).UpdateLinkSettingLayout(use);
						}
						else if (Workspace.Workspaces[i].OpenForm[j] is HRSFX067002)
						{
							((HRSFX067002)Workspace.Workspaces[i].OpenForm[j]).UpdateLinkSettingLayout(use);
						}
					}
				}
			}
		}

		/// <summary>
		/// Tells each open HRSFX023000 form to reload its position list setting. It runs from
		/// SaveSetting right after OperationSetting is updated.
		/// </summary>
		private void UpdatePositionListSetting()
		{
			if (Workspace.Workspaces != null)
			{
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX023000)
						{
							((HRSFX023000)Workspace.Workspaces[i].OpenForm[j]).UpdatePositionListSetting();
						}
					}
				}
			}
		}

		/// <summary>
		/// Sends the link setting value to each HRSFX032000 form listed in the workspaces' OpenForm
		/// lists.
		/// </summary>
		private void UpdateLinkSettingForChart(int use)
		{
			if (Workspace.Workspaces != null)
			{
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX032000)
						{
							((HRSFX032000)Workspace.Workspaces[i].OpenForm[j]).UpdateLinkSettingLayout(use);
						}

					}
				}
			}
		}

		/// <summary>
		/// Stores the mapped form-setting index in the default rate list template, then checks one
		/// of nine order-method options in each open HRSFX021000. The flag positions are: method 0,
		/// method 1, method 5, then method 6 with no pip, limit only, stop only, trail only, limit
		/// and stop, and limit and trail. For example, method 6 with limit and trail set checks the
		/// ninth.
		/// </summary>
		private void UpdateMethodRateList(int orderMethod, bool isLimitPip, bool isStopPip, bool isTrailPip)
		{
			if (Workspace.Workspaces != null)
			{
				// The template is updated only inside the null check, so it is left unchanged when
				// there is no workspace list.
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormSetting.RegisteredOrderMethod=UpdateOrderMethodFormSetting(orderMethod, isLimitPip, isStopPip, isTrailPip);
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX021000)
						{
							// A combination that no branch matches makes no call, so the form
							// keeps its current choice.
							if (orderMethod == 0)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(true, false, false, false, false, false, false, false, false);
							}
							else if (orderMethod == 1)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, true, false, false, false, false, false, false, false);
							}
							else if (orderMethod == 5)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, true, false, false, false, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && !isStopPip && !isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
							}
							else if (orderMethod == 6 && isLimitPip && !isStopPip && !isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, true, false, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && isStopPip && !isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, true, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && !isStopPip && isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, true, false, false);
							}
							else if (orderMethod == 6 && isLimitPip && isStopPip && !isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, false, true, false);
							}
							else if (orderMethod == 6 && isLimitPip && !isStopPip && isTrailPip)
							{
								((HRSFX021000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, false, false, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same as UpdateMethodRateList, but it sets the rate panel template's OrderMethod and
		/// updates open HRSFX020000 forms.
		/// </summary>
		private void UpdateMethodRatePanel(int orderMethod, bool isLimitPip, bool isStopPip, bool isTrailPip)
		{
			if (Workspace.Workspaces != null)
			{
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormSetting.OrderMethod=UpdateOrderMethodFormSetting(orderMethod, isLimitPip, isStopPip, isTrailPip);
				for (int i = 0; i < Workspace.Workspaces.Count; ++i)
				{
					for (int j = 0; j < Workspace.Workspaces[i].OpenForm.Count; ++j)
					{
						if (Workspace.Workspaces[i].OpenForm[j] is HRSFX020000)
						{
							if (orderMethod == 0)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(true, false, false, false, false, false, false, false, false);
							}
							else if (orderMethod == 1)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, true, false, false, false, false, false, false, false);
							}
							else if (orderMethod == 5)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, true, false, false, false, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && !isStopPip && !isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
							}
							else if (orderMethod == 6 && isLimitPip && !isStopPip && !isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, true, false, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && isStopPip && !isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, true, false, false, false);
							}
							else if (orderMethod == 6 && !isLimitPip && !isStopPip && isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, true, false, false);
							}
							else if (orderMethod == 6 && isLimitPip && isStopPip && !isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, false, true, false);
							}
							else if (orderMethod == 6 && isLimitPip && !isStopPip && isTrailPip)
							{
								((HRSFX020000)Workspace.Workspaces[i].OpenForm[j]).controlCheckedOrderMethod(false, false, false, false, false, false, false, false, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called from the constructor with Workspace.TooltipVisible. It forwards the flag to the
		/// base form and then to each setting control listed here.
		/// </summary>
		public override void Tooltip(bool enable)
		{
			base.Tooltip(enable);

			this.m_CtrlCurrencyPairGridview.Tooltip(enable);

			m_CtrlInitValue.Tooltip(enable);
			this.m_CtrlOperation.Tooltip(enable);
			m_CtrlOrtherMethod_RateList.Tooltip(enable);
			m_CtrlOrtherMethod_RatePanel.Tooltip(enable);
			m_CtrlPipSetting.Tooltip(enable);
			m_CtrlLotNumberSetting.Tooltip(enable);
			m_CtrlQuitSetting.Tooltip(enable);
			m_CtrlForeGroundSetting.Tooltip(enable);
			m_CtrlQuickOrderSetting.Tooltip(enable);
			
			this.m_ShortcutDisplaySetting.Tooltip(enable);
            this.m_TrendlineToolSettingControl.Tooltip(enable);

			this.m_Ctrl_AlertSetting.Tooltip(enable);
			this.m_Ctrl_NewstelopSpeedSetting.Tooltip(enable);
			this.m_Ctrl_TradeSetting.Tooltip(enable);
		}

        /// <summary>
        /// Lets a caller open the dialog on a chosen entry. Indexes outside the list are ignored
        /// and the current selection stays, including 19 when the batch close entry is absent.
        /// </summary>
        public void SetOrderSettingIndex(int _index)
        {
            if (listItem != null && listItem.Items.Count > 0 && _index >= 0 && _index < listItem.Items.Count)
            {
                this.listItem.SelectedIndex = _index;
            }
        }
        #region Event Handler
		/// <summary>
		/// Index of the entry whose panel is currently shown. It starts at -1 so the first
		/// selection, index 0, always fills pnDisplay.
		/// </summary>
		int m_iSelectedIndex = -1;

		/// <summary>
		/// Clears pnDisplay and adds the control for the new index; the cases match the order of
		/// the Add calls in InitListBox. Selecting the index already shown does nothing, so that
		/// panel is not removed and added again.
		/// </summary>
		private void listItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listItem.SelectedIndex != m_iSelectedIndex)
			{
				this.pnDisplay.Controls.Clear();
				switch (listItem.SelectedIndex)
				{
					case 0:
						this.pnDisplay.Controls.Add(m_CtrlInitValue);
						break;
					case 1:
						this.pnDisplay.Controls.Add(m_CtrlOrtherMethod_RateList);
						break;
					case 2:
						this.pnDisplay.Controls.Add(m_CtrlOrtherMethod_RatePanel);
						break;
					case 3:
						this.pnDisplay.Controls.Add(m_CtrlOperation);
						break;
					case 4:
						this.pnDisplay.Controls.Add(m_CtrlCurrencyPairGridview);
						break;
					case 5:
						this.pnDisplay.Controls.Add(m_CtrlPipSetting);
						break;
					case 6:
						this.pnDisplay.Controls.Add(m_CtrlLotNumberSetting);
						break;
					case 7:
						this.pnDisplay.Controls.Add(m_CtrlQuickOrderSetting);
						break;
					case 8:
						this.pnDisplay.Controls.Add(m_CtrlForeGroundSetting);
						break;
                    // Entry 9 is the only one that shows several controls. The start-time control
                    // sits at the top, the tab header 2 pixels below its Bottom, and the tab
                    // content 30 pixels below, 440 pixels tall and as wide as the start-time
                    // control.
                    case 9:

                        this.pnDisplay.Controls.Add(this.m_Ctrl_ChartStartTimeSetting);
                        this.pnDisplay.Controls.Add(this.chartSettingTabHeader);
                        this.pnDisplay.Controls.Add(this.panelTabContent);

                        // Set location
                        this.chartSettingTabHeader.Location = new Point(m_Ctrl_ChartStartTimeSetting.Location.X,
                            m_Ctrl_ChartStartTimeSetting.Bottom + 2);

                        this.panelTabContent.Location = new Point(m_Ctrl_ChartStartTimeSetting.Location.X,
                            m_Ctrl_ChartStartTimeSetting.Bottom + 30);

                        this.panelTabContent.Size = new Size(m_Ctrl_ChartStartTimeSetting.Width, 440);
                        
                        // Each time this entry is shown, the selection returns to the context menu
                        // tab.
                        this.chartSettingTabHeader.SelectItemByValue("ContextMenu");

                        this.pnDisplay.Refresh();
                        break;

				    case 10:
						this.pnDisplay.Controls.Add(m_ChartTrendlineSetting);
						break;
					case 11:
						this.pnDisplay.Controls.Add(this.m_TrendlineToolSettingControl);
						break;
					case 12:
						this.pnDisplay.Controls.Add(this.m_CtrlQuitSetting);
						break;
					case 13:
						this.pnDisplay.Controls.Add(this.m_Ctrl_AlertSetting);
						break;
					case 14:
						this.pnDisplay.Controls.Add(this.m_MarginStatusSetting);
						break;
					case 15:
						this.pnDisplay.Controls.Add(this.m_ShortcutDisplaySetting);
						break;
					case 16:
						this.pnDisplay.Controls.Add(m_Ctrl_WebBrowserSetting);
						break;
					case 17:
						this.pnDisplay.Controls.Add(this.m_Ctrl_NewstelopSpeedSetting);
						break;
					case 18:
						this.pnDisplay.Controls.Add(this.m_Ctrl_TradeSetting);
						break;
					case 19:
						this.pnDisplay.Controls.Add(this.m_AllSettlementOrderSetting);
						break;
				}
				// Recorded only after the panel has been filled, so the next event can detect a
				// repeated index.
				m_iSelectedIndex = listItem.SelectedIndex;
			}
		}

        /// <summary>
        /// Every row is 20 pixels high. With variable owner drawing this height is used instead of
        /// the designer's ItemHeight of 12.
        /// </summary>
        private void listItem_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

		/// <summary>
		/// Paints each row: a theme color behind the selected row, white behind the others, and the
		/// item text in black in the theme's bold font, 5 pixels below the top of the row.
		/// </summary>
		private void listItem_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to draw, and indexing Items with it would throw.
			if (e.Index < 0)
				return;
			e.DrawBackground();
			e.DrawFocusRectangle();

			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				e.Graphics.FillRectangle(new SolidBrush(DisplayResolution.Instance().ContentSelectedBackColor), e.Bounds);
			}
			else
			{                
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			}

			e.Graphics.DrawString(this.listItem.Items[e.Index].ToString(),
				DisplayResolution.Instance().FontBoldLeft,
				new SolidBrush(Color.Black), 
				new PointF(e.Bounds.X, e.Bounds.Y + 5));
		}

		/// <summary>
		/// Closes without calling SaveSetting; the designer gives this button a DialogResult of
		/// Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the confirmation message first and then saves. After that it refreshes dependent
		/// forms: the three quick order collections re-lay out, the summary panel is updated or
		/// profit and loss are requested, and each live chart restarts its data thread and reloads
		/// its context menu and time unit. Only then is the result set to OK and the form closed.
		/// </summary>
		private void btnDecide_Click(object sender, System.EventArgs e)
		{
            this.CheckToDisplayConfirmMessage();

            this.SaveSetting();

			if (Workspace.HRSFX06700Collection != null)
			{
				for (int i = 0; i < Workspace.HRSFX06700Collection.Count; ++i)
				{
					// Forms whose state is Close are skipped; the other two collection loops below
					// do the same.
					if (Workspace.HRSFX06700Collection[i].FormState!=Penguin.Forms.FormState.Close)
						Workspace.HRSFX06700Collection[i].InitLayoutBySetting();
				}
			}

			if (Workspace.HRSFX067001Collection != null)
			{
				for (int i = 0; i < Workspace.HRSFX067001Collection.Count; ++i)
				{
					if (Workspace.HRSFX067001Collection[i].FormState!=Penguin.Forms.FormState.Close)
						Workspace.HRSFX067001Collection[i].InitLayoutBySetting();
				}
			}

			if (Workspace.HRSFX067002Collection != null)
			{
				for (int i = 0; i < Workspace.HRSFX067002Collection.Count; ++i)
				{
					if (Workspace.HRSFX067002Collection[i].FormState!=Penguin.Forms.FormState.Close)
						Workspace.HRSFX067002Collection[i].InitLayoutBySetting();
				}
			}

			// 概況情報
			bool loadedSummaryList = false;
			for (int i = 0; i < Workspace.Workspaces.Count; i++)
			{
				Workspace ws = Workspace.Workspaces[i];

				// Only the first AutoDealing entry of each workspace is checked, and it is cast to
				// HRSFX050005. When its summary panel is open, it gets the summer time start flag
				// from MarginStatusSetting.
				if (ws.AutoDealing.Count > 0)
				{
					if (ws.AutoDealing[0] != null && !ws.AutoDealing[0].IsDisposed && ((HRSFX050005)ws.AutoDealing[0]).IsSummaryPanelOpen)
					{
						((HRSFX050005)ws.AutoDealing[0]).UpdateStartTimeBySetting(Penguin.AppCode.Data.Setting.MarginStatusSetting.Instance().IsStartFromSummerTime);
						loadedSummaryList = true;
					}
				}
			}
			// When no open summary panel was updated, profit and loss are requested from
			// AccountInfoWorker instead.
			if (!loadedSummaryList)
			{
				AccountInfoWorker.Instance().RequestProfitLoss();
			}
				// Runs whether or not a summary panel was found.
				for (int i = 0; i < Workspace.Workspaces.Count; i++)
				{
					Workspace ws = Workspace.Workspaces[i];
					if (ws.HRSFX032000Collection.Count > 0)
					{
						for (int j = 0; j < ws.HRSFX032000Collection.Count; j++)
						{
							// Null or disposed chart forms in the collection are skipped.
							if (ws.HRSFX032000Collection[j] != null && !ws.HRSFX032000Collection[j].IsDisposed)
							{
								// The data thread is restarted before the context menu and time
								// unit are reloaded, so each chart uses the settings saved above.
								ws.HRSFX032000Collection[j].RestartDataThreadByChangingSetting();
                                ws.HRSFX032000Collection[j].ChangeContextMenuDisplaySetting();
                                ws.HRSFX032000Collection[j].loadtimeunit();
							}
						}
					}
				}


			this.DialogResult = DialogResult.OK;
			this.Close();
		}

        /// <summary>
        /// Shows an informational message before saving whenever any order form is open. Its result
        /// is not checked, and btnDecide_Click calls SaveSetting afterwards in every case.
        /// </summary>
        private void CheckToDisplayConfirmMessage()
        {

            if (OrderForm.CountOrderForm > 0)
            {
                ResourceManager m_ResManForm = new ResourceManager(typeof(OrderSetting));
                string strTitle = m_ResManForm.GetString("TITLE_CONFIRM_COMBINING_SETTING_MODIFICATION", this._culInfo);
                string strMessage = m_ResManForm.GetString("MESSAGE_CONFIRM_COMBINING_SETTING_MODIFICATION", this._culInfo);
                CommonUtility.ShowMessage(strTitle, null, strMessage, this);
            }
        }
        #endregion

		/// <summary>
		/// Only calls the base handler; the size floor is applied in OnResizeBegin and OnResizeEnd.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
		}


		/// <summary>
		/// Keeps the form at 629 by 303 or larger when a drag starts, matching MinimumSize. A size
		/// exactly at the floor is simply set to the same value again.
		/// </summary>
		protected override void OnResizeBegin(EventArgs e)
		{
			base.OnResizeBegin(e);
			if (this.Width <= 629)
			{
				this.Width = 629;
			}
			if (this.Height <= 303)
			{
				this.Height = 303;
			}
		}


		/// <summary>
		/// Applies the same floor before calling the base handler, so base.OnResizeEnd sees the
		/// clamped size.
		/// </summary>
		protected override void OnResizeEnd(EventArgs e)
		{
			if (this.Width <= 629)
			{
				this.Width = 629;
			}
			if (this.Height <= 303)
			{
				this.Height = 303;
			}
			base.OnResizeEnd(e);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here; the rest is left to the
			// base form.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbMain = new Penguin.Controls.CustomGroupBox();
            this.pnDisplay = new Penguin.Controls.CustomControl.CustomPanel();
            this.listItem = new System.Windows.Forms.ListBox();
            this.btnDecide = new Penguin.Controls.Components.PCButton();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMain.BorderColor = System.Drawing.Color.Black;
            this.gbMain.BorderSize = 1;
            this.gbMain.Controls.Add(this.pnDisplay);
            this.gbMain.Controls.Add(this.listItem);
            this.gbMain.Location = new System.Drawing.Point(2, 8);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(975, 547);
            this.gbMain.TabIndex = 0;
            this.gbMain.TextColor = System.Drawing.Color.Black;
            // 
            // pnDisplay
            // 
            this.pnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDisplay.Location = new System.Drawing.Point(180, 4);
            this.pnDisplay.Name = "pnDisplay";
            this.pnDisplay.Size = new System.Drawing.Size(788, 539);
            this.pnDisplay.TabIndex = 1;
            // 
            // listItem
            // 
            this.listItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listItem.FormattingEnabled = true;
            this.listItem.ItemHeight = 12;
            this.listItem.Location = new System.Drawing.Point(6, 4);
            this.listItem.Name = "listItem";
            this.listItem.Size = new System.Drawing.Size(164, 532);
            this.listItem.TabIndex = 0;
            // 
            // btnDecide
            // 
            this.btnDecide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnDecide.BackColor = System.Drawing.Color.Transparent;
            this.btnDecide.Location = new System.Drawing.Point(354, 560);
            this.btnDecide.Name = "btnDecide";
            this.btnDecide.ReadOnly = false;
            this.btnDecide.Size = new System.Drawing.Size(80, 21);
            this.btnDecide.TabIndex = 1;
            this.btnDecide.Text = "pcButton1";
            this.btnDecide.UseVisualStyleBackColor = false;
            this.btnDecide.Click += new System.EventHandler(this.btnDecide_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(440, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 21);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "pcButton2";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ZALNETIX
            // 
            this.AcceptButton = this.btnDecide;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(982, 586);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDecide);
            this.Controls.Add(this.gbMain);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(992, 633);
            this.LocationForShowDialog = new System.Drawing.Point(15, 15);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZALNETIX";
            this.Text = "注文設定";
            this.gbMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Group box around the list and the display panel; SetThemes sets its border color from
        /// the theme.
        /// </summary>
        private Penguin.Controls.CustomGroupBox gbMain;
        /// <summary>
        /// The OK button; it is also the form's AcceptButton, so Enter triggers btnDecide_Click.
        /// </summary>
        private Penguin.Controls.Components.PCButton btnDecide;
        /// <summary>
        /// The Cancel button; it is also the form's CancelButton, so Escape closes the dialog
        /// without saving.
        /// </summary>
        private Penguin.Controls.Components.PCButton btnCancel;
        /// <summary>
        /// Owner-drawn navigation list whose indexes select the panel shown in pnDisplay.
        /// </summary>
        private System.Windows.Forms.ListBox listItem;
        /// <summary>
        /// Hosts one setting control at a time, except for entry 9, which stacks three.
        /// </summary>
        private Penguin.Controls.CustomControl.CustomPanel pnDisplay;
	}
}
