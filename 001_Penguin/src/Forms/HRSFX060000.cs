/*
 * Provides an order-entry window for one currency pair: it tracks the pair's live bid and ask,
 * lets the user choose pair, side, lot, cross order, an optional trigger price and one order
 * method, and sends the resulting order. Each order method has its own user control, created the
 * first time its tab is selected by ChangeControl and then reused, so the form holds all of them
 * in fields and checks each for null before use. HRSFX060000_Load wires events, runs Init,
 * restores any saved setting and then shows the form. Pushed quotes arrive through Raw.UpdateRate
 * and reach LoadData, which stores the rate strings and asks every existing panel to recalculate.
 * An order runs btnOrder_Click, then ProccessOrder (validate, optional confirm dialog), then
 * SendOrder (convert legs to InputOrder), then a BackgroundWorker whose completion either hands
 * the transaction to an OrderResultWatcher or reports the error and shows the form again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Order;
using System.Configuration;
using System.Drawing;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.HRSFX060000;
using Penguin.Controls.SYLENEX060000;
using Penguin.Controls.Components;
using Penguin.AppCode.Data.Collection;
using System.ComponentModel;
using Penguin.AppCode.Data.Setting;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Data;
using System.Globalization;
using Penguin.Data;
using HardCoded = Penguin.AppCode.ThemeManager;
using GlobalCore = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    public partial class HRSFX060000 : OrderForm
    {
        #region PROPERTIES
        /// <summary>
        /// Adds two extended styles on top of whatever the base form already requests, so the base
        /// styles are kept. WS_EX_COMPOSITED makes Windows paint the form and all its children in
        /// one double-buffered pass, which together with DoubleBuffered cuts flicker while
        /// ChangeControl swaps method panels.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createdParams = base.CreateParams;
                createdParams.ExStyle |= (int)WinAPI.WS_EX_COMPOSITED;
                createdParams.ExStyle |= 0x00080000; // WS_EX_LAYERED
                return createdParams;
            }
        }

        /// <summary>
        /// Name of this window with a key of its own (set in the constructor).
        /// </summary>
        public string TupleKey { get; private set; }

        /// <summary>
        /// Read-only views of the two trail strings declared below, which start as empty strings;
        /// the form only hands them out.
        /// </summary>
        public String CurrencyPairTrailMargin { get { return currencyPairTrailMargin; } }
        public String CurrencyPairTrailPip { get { return currencyPairTrailPip; } }

        /// <summary>
        /// Maps the two side radio buttons to the Common.SELL and Common.BUY codes used by the
        /// panels and by GetBidAskRateForTriggerValue.
        /// </summary>
        public Int32 SellBuyType
        {
            get
            {
                // Whenever Sell is not checked the side reads as BUY, even if Buy is not checked
                // either.
                return rdbSell.Checked ? Penguin.AppCode.Common.SELL : Penguin.AppCode.Common.BUY;
            }
            set
            {
                // Any value other than Common.SELL, including an unknown code, checks Buy. Once
                // the Load handler has attached sellBuy_CheckedChanged, this raises it, so the
                // pair box image and the panel labels follow.
                if (value.Equals(Penguin.AppCode.Common.SELL))
                {
                    rdbSell.Checked = true;
                }
                else
                {
                    rdbBuy.Checked = true;
                }
            }
        }

        /// <summary>
        /// Reads the up-down's Value, not its text box; when the text is cleared,
        /// txtTempLotNumber_TextChanged sets Value to 0, so a blank box reads as 0.
        /// </summary>
        public decimal LotNumberValue
        {
            get
            {
                return nudLotNumber.Value;
            }
        }

        /// <summary>
        /// Returns the trigger up-down's Value whether or not the trigger is switched on;
        /// EnableTriggerPrice tells callers whether the value applies.
        /// </summary>
        public decimal ActivePrice
        {
            get
            {
                return nudTriggerPrice.Value;
            }
        }

        /// <summary>
        /// The gate that btnOrder_Click consults before processing an order;
        /// NudLotNumber_ValueChanged feeds it the lot as its interval.
        /// </summary>
        public OrderSafetyTimer OrderSafety
        {
            get
            {
                return _orderSafetyTimer;
            }
        }

        /// <summary>
        /// Set to true near the end of HRSFX060000_Load, after Init and any saved setting have been
        /// applied and just before the possible-lot panel is set up and the form shown.
        /// </summary>
        public bool LoadCompleted
        {
            get { return m_IsLoadComplete; }
        }

        /// <summary>
        /// True only when the checkbox is ticked and the trigger panel is visible, so a ticked box
        /// on a hidden panel reads as false.
        /// </summary>
        public bool EnableTriggerPrice
        {
            get
            {
                return chkTriggerPrice.Checked && pnlTriggerPrice.Visible;
            }
            set
            {
                // While the trigger panel is hidden the setter does nothing, so the panel must be
                // made visible (ShowOrHideTriggerPanel) before this is set.
                if (pnlTriggerPrice.Visible)
                {
                    chkTriggerPrice.Checked = value;
                }
            }
        }

        /// <summary>
        /// Starts at -1 until the first tab selection. GetListOrderData may swap it to IFDONE or
        /// IFOCO for a specified-time order, and bgwOrder_RunWorkerCompleted restores it from
        /// tmpOrderMethod.
        /// </summary>
        public int OrderMethod
        {
            get { return iOrderMethod; }
        }

        /// <summary>
        /// Reads the combo's bound CODE value; with no selection SelectedValue is null and this
        /// throws, so it holds only once a pair is selected.
        /// </summary>
        public string SymbolCode
        {
            get { return cbbCurrencyPair.SelectedValue.ToString(); }
        }

        public Int32 CrossOrder
        {
            // The Tags are Common.FALSE and Common.TRUE, assigned in setupControlsEN. Yes is used
            // whenever None is not checked.
            get { return int.Parse(crossOrderNoneRadButton.Checked ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString()); }
        }

        public MarketConditions CurrencyPair
        {
            // Filled by GetCurrencyPairData from the master pair list; the pair box, the streaming
            // panel and the decimal-format step all read it.
            get { return m_CurrencyPair; }
            set { m_CurrencyPair = value; }
        }

        public string FormatDecimalPlaces
        {
            // Built in cbbCurrencyPair_SelectedIndexChanged by padding the default price format
            // with zeros.
            get { return strFormatDecimalPlaces; }
            set { strFormatDecimalPlaces = value; }
        }

        /// <summary>
        /// Passes through the title-bar trigger state; the same flag gates the trigger remapping in
        /// GetOrderDataForConfirm and GetListOrderData.
        /// </summary>
        public bool ButtonTriggerChecked { get { return mdidlg.BtnTriggerState; } }

        /// <summary>
        /// Starts from OperationSetting in the constructor. NewLoadSetting can override it from a
        /// saved setting, and SaveSetting writes it back.
        /// </summary>
        public Boolean IsShowBidAskStop
        {
            get
            {
                return isShowBidAskStop;
            }
            set
            {
                this.isShowBidAskStop = value;
            }
        }
        #endregion

        #region MEMBER VARIABLES

        /// <summary>
        /// Holds the last result of GetCommonControl. ChangeControl, sellBuy_CheckedChanged, the
        /// currency handler and InitRateList all reassign it, and it is null for streaming or for a
        /// panel not yet built.
        /// </summary>
        public CtrlCommon ctrlCommon;
        /// <summary>
        /// The method panels below are created on first selection by ChangeControl and kept
        /// afterwards, even when removed from panelContainer, so inputs survive tab switches; each
        /// stays null until its tab has been shown once.
        /// </summary>
        public NormalSpecifiedTime normalSpecifiedTimeUserCtrl;
        public Normal normalUserCtrl;
        public OCO ocoUserCtrl;
        public IFDONE ifDoneUserCtrl;
        public IFOCO ifOcoUserCtrl;
        public Streamming streammingUserCtrl;
        /// <summary>
        /// Created in Init; it is null before Init runs and stays null if Init returns early
        /// because there is no order item.
        /// </summary>
        public CtrlCurrencyPairBox CtrlCurrencyPairBox;

        private String strFormatDecimalPlaces;

        /// <summary>
        /// -1 until OnShown records the current cross order. CrossOrderNoneRadButton_CheckedChanged
        /// warns only when this is above zero and differs from None's Tag.
        /// </summary>
        private int m_PreCrossOrder = -1;

        /// <summary>
        /// Latest quote strings for the selected pair. GetCurrencyPairData fills them from the
        /// initial price list, or empties all four when the pair has none there, and LoadData
        /// overwrites them from pushes.
        /// </summary>
        String strBidRate;
        String strAskRate;
        String strSeqNumber;
        String strCalcTime;

        /// <summary>
        /// The pair whose data is loaded. The currency handler compares against it to skip repeated
        /// selections, and LoadData uses it to ignore pushes for other pairs.
        /// </summary>
        String strSymbolCode;
        /// <summary>
        /// The pair the window was asked to open on. If that pair is not among the visible ones, it
        /// is added as an extra first combo row and remembered in strCurNotExistSetting.
        /// </summary>
        String strPreCurrencyPair = String.Empty;
        String strCurNotExistSetting = String.Empty;

        /// <summary>
        /// The method shown before the current tab change. ChangeControl reads it to take the
        /// previous panel's inputs, and the tab handler updates it only after ChangeControl
        /// returns.
        /// </summary>
        int iPreOrderMethod = -1;

        int iOrderMethod = -1;

        /// <summary>
        /// IsFirstOrderMethod makes the first switch to a non-streaming tab take remain and confirm
        /// defaults from OperationSetting; later switches restore the user's own choices.
        /// IsFirstCurrency lets the currency handler skip the first row selected by data binding.
        /// </summary>
        bool IsFirstOrderMethod = true;
        bool IsFirstCurrency = true;

        /// <summary>
        /// Leg prices captured from the confirm data in ProccessOrder. When confirmation is on,
        /// GetInuputOrderData sends these instead of the rates it reads again from the panel: the
        /// first for the main leg, the second for the OCO second leg.
        /// </summary>
        string m_strTempPrice1 = string.Empty;
        string m_strTempPrice2 = string.Empty;

        /// <summary>
        /// The order item the window was opened with; Init reads its side, pair and lot, and every
        /// method panel receives it in its constructor.
        /// </summary>
        private OrderItem m_OrderParas;

        /// <summary>
        /// The disabled control whose tooltip panelBottom_MouseMove is currently showing by hand;
        /// null when none is shown.
        /// </summary>
        private Control _currentToolTipControl;

        /// <summary>
        /// Set in ProccessOrder from the streaming price or the pair box, then overwritten by the
        /// out value the background send produces.
        /// </summary>
        private Decimal dRateAtOrder;

        /// <summary>
        /// Which side the last right-click on the pair box hit; the alert menu item reads it to
        /// choose BID or ASK.
        /// </summary>
        bool isBid = true;

        /// <summary>
        /// Static, so shared by every instance of this form; each NewLoadSetting call increments
        /// it.
        /// </summary>
        public static Int32 iIndexZero = 0;

        /// <summary>
        /// Passed to each panel's SetStatus in ChangeControl. It starts false when the order item
        /// carries specRateValue, becomes true on a pair change for streaming or for immediate and
        /// price-delivered conditions, and becomes false after any switch to a non-streaming tab.
        /// </summary>
        bool _isGetNewRateValue = true;

        String _tempOrderID = String.Empty;

        /// <summary>
        /// IsShowConfirm keeps the confirm choice for non-streaming methods, m_isRemainOrder and
        /// m_isRemainOrderStreaming keep the remain choice per mode, and the tab handler restores
        /// each when the user switches back.
        /// </summary>
        private bool IsShowConfirm;
        private bool IsEnableToolTip;
        private bool m_IsFirstShowStreaming;
        private bool m_isRemainOrder;
        private bool m_isRemainOrderStreaming;
        private bool m_IsLoadComplete;

        /// <summary>
        /// Parts of a saved SettingControl string split on Common.TWO_CH. The first holds
        /// comma-separated common fields, starting with lot and side; the second is handed to the
        /// IFDONE, OCO and IFOCO panels.
        /// </summary>
        private string strArrayCommon;
        private string strDoneOCOSetting;
        /// <summary>
        /// Set by NewLoadSetting; when true, HRSFX060000_Load restores the form from loadsetting
        /// instead of using OperationSetting defaults.
        /// </summary>
        private bool isLoadSetting = false;
        private OpenOrderSetting loadsetting;

        /// <summary>
        /// The inner text boxes of the two up-down controls, captured as Controls[1] in
        /// HRSFX060000_Load before Init runs; Init hooks events on them, so they must be assigned
        /// first.
        /// </summary>
        private TextBox txtTempLotNumber;
        private TextBox txtTempTriggerPrice;

        /// <summary>
        /// isShowPossibleLot comes from a loaded setting or from OperationSetting.ShowPossibleLot
        /// equal to 1, and decides in LoadPossibleLoadSetting whether the possible-lot panel
        /// appears.
        /// </summary>
        private bool isShowBidAskStop;
        private bool isShowPossibleLot;

        /// <summary>
        /// Created with the form, so btnOrder_Click and NudLotNumber_ValueChanged can use it from
        /// the start.
        /// </summary>
        private OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();
        private string currencyPairTrailMargin = "";
        private string currencyPairTrailPip = "";

        /// <summary>
        /// Snapshot of the previous method's CtrlCommon inputs, taken at the start of ChangeControl
        /// and applied to the newly shown panel. It keeps its last value when the previous method
        /// has no common control, such as streaming.
        /// </summary>
        CtrlCommonStatus ctrlCommonStatus;

        MarketConditions m_CurrencyPair;

        /// <summary>
        /// Builds the form hidden, applies texts and theme, subscribes to pushed rates and colour
        /// changes, and derives a unique window key; HRSFX060000_Load later fills the form and
        /// shows it.
        /// </summary>
        public HRSFX060000(OrderItem orderItem)
        {
            // Kept hidden until HRSFX060000_Load finishes and calls Show, so partly initialised
            // state is never displayed.
            this.Hide();
            isShowBidAskStop = OperationSetting.Instance().BidAskStop == Common.OPEN_ORDER_TRIGGER.TEXT;
            mdidlg.IsShowTriggerButton = true;
            // Stored first because Init, NewLoadSetting and every method panel read m_OrderParas.
            m_OrderParas = orderItem;
            InitializeComponent();
            btnCancel.EnableFocus = true;
            btnOrder.EnableFocus = true;
            // A preset rate on the order item means the panels keep that rate rather than take a
            // fresh one; the flag is passed to SetStatus in ChangeControl.
            if (!String.IsNullOrEmpty(orderItem.specRateValue))
            {
                _isGetNewRateValue = false;
            }
            // Assigns texts and the radio Tags; SellBuyType, CrossOrder and the cross-order
            // handlers parse those Tags, so this must run before any of them.
            setupControlsEN();
            SetThemes();
            // Raw.UpdateRate and the colour-setting event are static publishers. OnClosed removes
            // both handlers; otherwise the publishers would keep referencing this form.
            Raw.UpdateRate += new Raw.UpdateRateEventHandler(Raw_UpdateRate);
            ColorSetting.AddEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));//For Changing Color
            mdidlg.attachCommentSetting();
            // Enables OnDragOver and OnDragDrop, so a rate tile or a rate-list row can be dropped
            // on the form to change the pair.
            this.AllowDrop = true;
            // Base64 of the 16 GUID bytes gives 24 characters ending in "==". Stripping '/', '+'
            // and '=' leaves at most 22 letters and digits, so TupleKey becomes Name + "_" + that
            // key.
            Guid guid = Guid.NewGuid();
            string key = Convert.ToBase64String(guid.ToByteArray());
            key = key.Replace("/", "");
            key = key.Replace("+", "");
            key = key.Replace("=", "");
            TupleKey = this.Name + "_" + key;
            // Hooked after InitializeComponent because nudLotNumber only exists from then on.
            nudLotNumber.ValueChanged += NudLotNumber_ValueChanged;
        }

        /// <summary>
        /// Offers a move only for a Screen18Control or a DataGridViewRow payload; any other data
        /// gets DragDropEffects.None, so the cursor shows it cannot drop.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Turns a dropped payload into pair text and selects the matching combo row. Setting
        /// SelectedIndex raises cbbCurrencyPair_SelectedIndexChanged, which loads the new pair. Any
        /// exception is swallowed, so a bad drop leaves the selection as it was.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            drgevent.Effect = DragDropEffects.None;
            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                Screen18Control sc = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
                if (sc != null)
                {
                    try
                    {
                        // Converts the tile's rate id to display text. FindString returns the
                        // first item whose text starts with it, ignoring case, or -1, in which
                        // case nothing changes.
                        string currencySymbolText = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(sc.GetRateData().id);
                        int foundIndex = this.cbbCurrencyPair.FindString(currencySymbolText);
                        if (foundIndex >= 0)
                        {
                            this.cbbCurrencyPair.SelectedIndex = foundIndex;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                DataGridViewRow dr = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
                if (dr != null)
                {
                    try
                    {
                        // Cell Ratelist_0 holds pair text. It is converted to a code and back to
                        // text so that it matches the master list's text form before searching the
                        // combo.
                        string sellbuySymbol = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(dr.Cells["Ratelist_0"].Value.ToString());
                        string currencySymbolText = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(sellbuySymbol);
                        // Only the first open HRSFX021000 window is told to release its drag
                        // resources, then the loop stops.
                        for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                        {
                            if (Workspace.Current.OpenForm[i] is HRSFX021000)
                            {
                                ((HRSFX021000)Workspace.Current.OpenForm[i]).ReleaseDragResouce(drgevent);
                                break;
                            }
                        }

                        int foundIndex = this.cbbCurrencyPair.FindString(currencySymbolText);
                        if (foundIndex >= 0)
                        {
                            this.cbbCurrencyPair.SelectedIndex = foundIndex;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// SettingsSavingEventHandler
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Runs when colour settings are saved. It repaints the streaming panel and the pair
            // box with fresh colours, then redraws the sell/buy labels of the IFDONE or IFOCO
            // panel when iOrderMethod matches Common.IF_DONE or Common.IF_OCO and that panel
            // exists.
            if (streammingUserCtrl != null)
            {
                streammingUserCtrl.initDefaultColors();
                streammingUserCtrl.Invalidate();
            }

            CtrlCurrencyPairBox.initDefaultColors();
            CtrlCurrencyPairBox.SetCurrencyStyle();
            CtrlCurrencyPairBox.Invalidate();
            switch (iOrderMethod)
            {
                case Penguin.AppCode.Common.IF_DONE:
                    if (ifDoneUserCtrl == null)
                        return;
                    ifDoneUserCtrl.SetSellBuyLabel();
                    break;
                case Penguin.AppCode.Common.IF_OCO:
                    if (ifOcoUserCtrl == null)
                        return;
                    ifOcoUserCtrl.SetSellBuyLabel();
                    break;
            }
        }

        private PushRate newRate;

        /// <summary>
        /// Stores the pushed quote first because LoadData reads newRate rather than taking it as a
        /// parameter.
        /// </summary>
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            newRate = e.Current;
            LoadData();
        }

        /// <summary>
        /// Dispose when close
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // A new delegate built on the same instance and method compares equal to the one added
            // in the constructor, so these lines detach the original handlers.
            Raw.UpdateRate -= new Raw.UpdateRateEventHandler(Raw_UpdateRate);
            ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler)); //For Changing Color

            this.Dispose();
            base.OnClosed(e);
        }

        #endregion

        /// <summary>
        /// Set visible for panel trigger
        /// </summary>
        /// <param name="isVisible">Is the panel visible</param>
        public void SetVisibleTriggerPanel(bool isVisible)
        {
            // Only writes Visible when it actually changes.
            if (pnlTriggerPrice.Visible != isVisible)
            {
                this.pnlTriggerPrice.Visible = isVisible;
            }
        }

        /// <summary>
        /// Forwards the setting to the IFDONE and IFOCO panels that exist, whether or not they are
        /// shown, so a later switch already reflects it.
        /// </summary>
        public void ShowHideProfitLoss(int use)
        {
            if (ifDoneUserCtrl != null)
            {
                ifDoneUserCtrl.ShowHideProfitLoss(use);
            }
            if (ifOcoUserCtrl != null)
            {
                ifOcoUserCtrl.ShowHideProfitLoss(use);
            }
        }

        /// <summary>
        /// Returns the stored string as is; it is empty when the pair had no initial quote and no
        /// push has arrived yet.
        /// </summary>
        public String GetAskRate()
        {
            return strAskRate;
        }

        public String GetBidRate()
        {
            return strBidRate;
        }

        /// <summary>
        /// Get bid or ask rate for the side; order type 17 takes the opposite rate
        /// </summary>
        /// <param name="sellbuytype"></param>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public String GetBidAskRate(int sellbuytype, int orderType)
        {

            // Normally a sell is priced at the bid and a buy at the ask; order type 17 swaps this,
            // so for example SELL with type 17 returns strAskRate. An unknown side returns an
            // empty string.
            if (orderType == 17)
            {
                if (sellbuytype == Penguin.AppCode.Common.BUY)
                    return strBidRate;
                if (sellbuytype == Penguin.AppCode.Common.SELL)
                    return strAskRate;
            }
            else
            {
                if (sellbuytype == Penguin.AppCode.Common.SELL)
                    return strBidRate;
                if (sellbuytype == Penguin.AppCode.Common.BUY)
                    return strAskRate;
            }
            return "";
        }

        /// <summary>
        /// Get bid or ask rate used as trigger value for the side
        /// </summary>
        /// <param name="sellbuytype"></param>
        /// <returns></returns>
        public String GetBidAskRateForTriggerValue(int sellbuytype)
        {

            // Same mapping as the non-17 branch of GetBidAskRate: sell gives bid, buy gives ask,
            // anything else an empty string. The trigger buttons call it and decimal.Parse the
            // result, which throws on an empty string.
            if (sellbuytype == Penguin.AppCode.Common.SELL)
                return strBidRate;
            if (sellbuytype == Penguin.AppCode.Common.BUY)
                return strAskRate;
            return "";
        }

        /// <summary>
        /// Initialize form data
        /// </summary>
        public void Init()
        {
            // Called once from HRSFX060000_Load. It sets side, lot and pair from the order item,
            // creates the pair box, fills the pair combo and method tabs, applies tooltips and
            // defaults, and hooks the remaining events. Any exception is logged, error A000011 is
            // shown and the form closes.
            try
            {
                // Lets the container grow and shrink to fit whichever method panel ChangeControl
                // puts in it.
                panelContainer.AutoSize = true;
                panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                if (m_OrderParas == null)
                {
                    return;
                }

                // The side handlers are already attached by the Load handler, but
                // sellBuy_CheckedChanged does nothing while CtrlCurrencyPairBox is still null, as
                // it is here.
                SellBuyType = m_OrderParas.orderType;
                strPreCurrencyPair = m_OrderParas.currencyPairCode;
                if (!String.IsNullOrEmpty(m_OrderParas.lotValue))
                {
                    // Parsed with the current culture; malformed text throws and ends in the catch
                    // below, which closes the form.
                    nudLotNumber.Value = Decimal.Parse(m_OrderParas.lotValue);
                }
                // Must run before the pair box is built, because the box takes m_CurrencyPair and
                // the rate strings set here.
                GetCurrencyPairData(m_OrderParas.currencyPairCode);
                CtrlCurrencyPairBox = new CtrlCurrencyPairBox(m_OrderParas.orderType);
                CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);

                CtrlCurrencyPairBox.NowBidRate = strBidRate;
                CtrlCurrencyPairBox.NowAskRate = strAskRate;
                CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);
                CtrlCurrencyPairBox.showUpDownIcon();

                this.panelCurrencyPairBox.Controls.Add(CtrlCurrencyPairBox);

                // Binding the combo can raise cbbCurrencyPair_SelectedIndexChanged, which uses
                // CtrlCurrencyPairBox, so the box must exist by now.
                InitDataForCbbCurrencyPair();

                // Selecting a tab here reaches orderMethodsTabHeader_SelectedChanged and then
                // ChangeControl when the tab header raises SelectedChanged, which builds the first
                // method panel from the pair data prepared above.
                InitDataForCbbOrderMethod();

                SetToolTipForControls();

                Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                // Runs after the tabs exist because the default it applies depends on whether an
                // IF method is selected.
                InitDefaultValueFromOrderSetting();
                // Lots are whole numbers from 0 to 999999999 in steps of 1.
                nudLotNumber.Maximum = 999999999;
                nudLotNumber.Minimum = 0;
                nudLotNumber.Increment = 1;
                nudLotNumber.DecimalPlaces = 0;
                // show event
                btnOrder.MouseEnter += new EventHandler(btnOrder_MouseEnter);
                btnCancel.MouseEnter += new EventHandler(btnCancel_MouseEnter);
                chbDisplayConfirm.MouseEnter += new EventHandler(chbDisplayConfirm_MouseEnter);
                this.txtTempLotNumber.TextChanged += new EventHandler(txtTempLotNumber_TextChanged);
                this.txtTempLotNumber.KeyPress += new KeyPressEventHandler(txtTempLotNumber_KeyPress);
                this.txtTempTriggerPrice.TextChanged += new EventHandler(txtTempTriggerPrice_TextChanged);
                // A right-click on the pair box's inner panel goes to HRSFX060000_MouseUp, which
                // offers the alert menu.
                CtrlCurrencyPairBox.getContainPanel().MouseUp += HRSFX060000_MouseUp;
                mdidlg.OrderSettingItemOpenIndex = 0;
            }
            catch (Exception ex)
            {
                // On any setup failure the stack trace is logged, error A000011 is shown and the
                // window is closed, rather than leaving a half-built form.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "A000011", this);
                this.Close();
            }
        }

        #region Load possible lot amount setting

        /// <summary>
        /// Load possible lot amount setting
        /// </summary>
        /// <param name="isShowPosLot">Is show possile lot panel</param>
        private void LoadPossibleLoadSetting(bool isShowPosLot)
        {
            // Fills the explanation label with the configured possible-lot ratio. When the panel
            // is shown, the button shows the computed amount and gains a click handler; each call
            // with true adds one more handler, and it is called once from Load.
            System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            this.lblPossibleLotExplain.Text = String.Format(resorceManager.GetString("HRSFX060000_ID_29", _culInfo), OperationSetting.Instance().PossibleLotRatio);
            if (isShowPosLot)
            {
                btnPossibleLot.Text = CalculatePosibleLot();
                pnPossibleLot.Visible = true;
                btnPossibleLot.Click += new EventHandler(BtnPossibleLot_Click);
            }
            else
            {
                btnPossibleLot.Text = Penguin.Languages.Order.HRSFX060000_ID_32;
                this.pnPossibleLot.Visible = false;
            }
        }

        /// <summary>
        /// Calculate posible lot amount
        /// </summary>
        /// <returns>Posible lot amount</returns>
        private String CalculatePosibleLot()
        {
            // Formats the volume CommonUtility reports for the currently loaded pair code.
            return CommonUtility.FormatAmount(CommonUtility.GetPossibleOrderVolume(this.strSymbolCode).ToString());
        }

        /// <summary>
        /// Handle BtnPossibleLot_Click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            // Strips the HRSFX060000_ID_32 resource text, then parses with thousands separators in
            // the current culture, so "1,200" gives 1200. When parsing fails TryParse leaves lot
            // at 0, which still passes the check and sets the lot to 0.
            int lot = 0;
            int.TryParse(btnPossibleLot.Text.Replace(Penguin.Languages.Order.HRSFX060000_ID_32, ""), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out lot);
            if (lot >= 0)
            {
                nudLotNumber.Value = lot;
                if (this.streammingUserCtrl != null)
                {
                    // The streaming panel keeps its own lot, so it is told about the new value as
                    // well.
                    streammingUserCtrl.UpdatePossibleLotNumber(lot);
                }
            }
        }

        /// <summary>
        /// Refreshes the explanation label and the button amount; the label uses resource
        /// HRSFX060000_ID_25, while LoadPossibleLoadSetting uses HRSFX060000_ID_29.
        /// </summary>
        public void UpdatePossibleLot()
        {
            System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            this.lblPossibleLotExplain.Text = String.Format(resorceManager.GetString("HRSFX060000_ID_25", _culInfo), OperationSetting.Instance().PossibleLotRatio);
            UpdatePossibleLotButton();
        }

        #endregion

        /// <summary>
        /// Open alert setting dialog for the clicked bid or ask rate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellToolStripMenuItemCreateAlert_Click(object sender, EventArgs e)
        {
            // Opens the alert dialog in insert mode, prefilled with the pair text, the side chosen
            // by the last right-click and that side's current rate string. It is centred on the
            // workspace, kept on screen, shown modally and disposed afterwards.
            HRSFX032006 alertDialog = new HRSFX032006(this);
            Penguin.AppCode.SettingTemplate.AlertSetting alertSetting = new Penguin.AppCode.SettingTemplate.AlertSetting();
            string rateType = m_CurrencyPair.SymbolText;
            string bidAsk = isBid ? "BID" : "ASK";
            string rateValue = isBid ? GetBidRate() : GetAskRate();
            alertSetting.RateType = rateType;
            alertSetting.RateValue = rateValue;
            alertSetting.BidAsk = bidAsk;
            alertDialog.AlertSetObj = alertSetting;
            alertDialog.Mode = HRSFX032006.MODES.Insert;
            alertDialog.StartPosition = FormStartPosition.Manual;
            alertDialog.Location = CommonUtility.GetCenterLocation(Workspace.Parent, alertDialog.Bounds);
            HRSFX002000.MakeValidFormLocation(alertDialog);
            alertDialog.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
            alertDialog.Dispose();
        }

        /// <summary>
        /// Only right-clicks inside the pair box's bid or ask background open the alert menu; isBid
        /// records which one, and the menu appears at the screen cursor position.
        /// </summary>
        private void HRSFX060000_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (CtrlCurrencyPairBox.rectBidBackground.Contains(e.Location))
                {
                    isBid = true;
                    this.contextMenuStripAlertSetting.Show(System.Windows.Forms.Cursor.Position);
                }
                else if (CtrlCurrencyPairBox.rectAskBackground.Contains(e.Location))
                {
                    isBid = false;
                    this.contextMenuStripAlertSetting.Show(System.Windows.Forms.Cursor.Position);
                }
            }
        }


        /// <summary>
        /// Lot number textbox key press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every printable key except digits. Control keys such as Backspace and paste
            // shortcuts pass, so pasted text is filtered later in txtTempLotNumber_TextChanged.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;  //just allowed number key to enter          
            }
        }

        /// <summary>
        /// TriggerPrice textbox text changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempTriggerPrice_TextChanged(object sender, EventArgs e)
        {
            // Compares with the last accepted text. When the change puts back _triggerPriceTmp
            // itself, the handler raised by that assignment sees equal text and returns at once.
            if (txtTempTriggerPrice.Text != _triggerPriceTmp)
            {
                string tmpText = ((TextBox)sender).Text;
                Regex myReg = new Regex(_triggerPriceRegex);
                // Neu text nhap vao sai dinh dang
                if (!string.IsNullOrEmpty(tmpText) && !myReg.IsMatch(tmpText))
                {
                    this.txtTempTriggerPrice.Text = _triggerPriceTmp;
                    this.txtTempTriggerPrice.SelectionStart = startIndex;
                }
                else
                {
                    _triggerPriceTmp = this.txtTempTriggerPrice.Text;
                    if (this.txtTempTriggerPrice.Text == string.Empty)
                    {
                        // An empty box resets Value to 0, and the text is emptied again so that
                        // the box stays blank instead of showing 0.
                        this.nudTriggerPrice.Value = 0;
                        this.txtTempTriggerPrice.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Initialize lot list
        /// </summary>
        public void InitLotList()
        {
            // Fills the first four configured lot values into buttons lot1 to lot4 and puts the
            // rest in the drop-down menu. For example, six values show four buttons plus the arrow
            // with two menu items; exactly four show no arrow.
            LotNumberSetting setting = LotNumberSetting.Instance();
            // Clears the menu and hides the buttons first, so calling this again after the lot
            // settings change rebuilds the list.
            ctmnsLotList.Items.Clear();
            lot1Button.Visible = lot2Button.Visible = lot3Button.Visible = lot4Button.Visible = btnLotValue.Visible = false;
            int i;
            for (i = 0; i < setting.LstLotSetting.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        lot1Button.Visible = true;
                        lot1Button.Text = setting.LstLotSetting[i].ToString();
                        break;
                    case 1:
                        lot2Button.Visible = true;
                        lot2Button.Text = setting.LstLotSetting[i].ToString();
                        break;
                    case 2:
                        lot3Button.Visible = true;
                        lot3Button.Text = setting.LstLotSetting[i].ToString();
                        break;
                    case 3:
                        lot4Button.Visible = true;
                        lot4Button.Text = setting.LstLotSetting[i].ToString();
                        break;
                    default:
                        ToolStripMenuItem tmpMenu = new ToolStripMenuItem();
                        tmpMenu.Text = setting.LstLotSetting[i].ToString();
                        ctmnsLotList.Items.Add(tmpMenu);
                        break;
                }
            }
            // Neu so luong button > 4 thi hien thi them button khac
            if (i > 4)
            {
                btnLotValue.Visible = true;
                // The menu height is the first item's height times the number of items plus 5.
                this.ctmnsLotList.Height = ctmnsLotList.Items[0].Height * ctmnsLotList.Items.Count + 5;
            }

        }

        /// <summary>
        /// Loads tooltip texts for the current culture. The order button's tooltip depends on the
        /// confirm box at this moment; chbDisplayConfirm_CheckedChanged updates it afterwards.
        /// </summary>
        private void SetToolTipForControls()
        {
            // Initialize tooltips
            System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderToolTip));

            toolTipHRSFX06000.SetToolTip(cbbCurrencyPair, resorceManager.GetString("tooltip_ID_59", _culInfo));
            this.cellToolStripMenuItemCreateAlert.Text = resorceManager.GetString("tooltip_ID_93", _culInfo);
            this.cellToolStripMenuItemCreateAlert.ToolTipText = resorceManager.GetString("tooltip_ID_265", _culInfo);

            toolTipHRSFX06000.SetToolTip(rdbSell, resorceManager.GetString("tooltip_ID_34", _culInfo));
            toolTipHRSFX06000.SetToolTip(rdbBuy, resorceManager.GetString("tooltip_ID_33", _culInfo));

            toolTipHRSFX06000.SetToolTip(chbRemainOrder, resorceManager.GetString("tooltip_ID_16", _culInfo));
            toolTipHRSFX06000.SetToolTip(chbDisplayConfirm, resorceManager.GetString("tooltip_ID_15", _culInfo));

            if (chbDisplayConfirm.Checked)
            {
                toolTipHRSFX06000.SetToolTip(btnOrder, resorceManager.GetString("tooltip_ID_62", _culInfo));
            }
            else
            {
                toolTipHRSFX06000.SetToolTip(btnOrder, resorceManager.GetString("tooltip_ID_60", _culInfo));
            }

            toolTipHRSFX06000.SetToolTip(btnPossibleLot, resorceManager.GetString("tooltip_ID_61", _culInfo));
            toolTipHRSFX06000.SetToolTip(btnCancel, resorceManager.GetString("tooltip_ID_58", _culInfo));
        }

        private void InitDataForCbbOrderMethod()
        {
            try
            {
                // One tab per entry of Common.dicOrderMethod, with the key as the tab value;
                // CheckSelectedOrderMethod and every int.Parse of SelectedValue rely on that.
                foreach (Int32 key in Common.dicOrderMethod.Keys)
                {
                    this.orderMethodsTabHeader.AddItem(Common.dicOrderMethod[key], key.ToString());
                }

                // A method given by the order item wins only when it is a known key. Otherwise the
                // default method from InitValueSetting is selected, and the streaming tab replaces
                // it when the item has no execution condition and the defaults are the
                // remained-order method with the remained execution condition.
                if (m_OrderParas.orderMethod != -1)
                {
                    if (Common.dicOrderMethod.ContainsKey(m_OrderParas.orderMethod))
                    {
                        orderMethodsTabHeader.SelectItemByValue(m_OrderParas.orderMethod.ToString());
                    }
                }
                else
                {
                    orderMethodsTabHeader.SelectItemByValue(InitValueSetting.Instance().OpenMethod.ToString());
                    if (m_OrderParas.exeCondition < 0)
                    {
                        if (InitValueSetting.Instance().OpenMethod == Common.IE_REMAINED_ORDER && InitValueSetting.Instance().OpenExeCondition == Common.HRSFX060000_EXE_CONDITION_REMAINED)
                        {
                            // Remained order.
                            orderMethodsTabHeader.SelectItemByValue(Common.HRSFX060000_STREAMMING.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public void InitDataForCbbCurrencyPair()
        {
            try
            {
                // Builds a CODE/NAME table for the combo. If the requested pair is not visible in
                // the pair list, it is added as the first row so that the window can still open on
                // it.
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("CODE");
                dtbl.Columns.Add("NAME");
                DataRow newRow = null;

                // Reset so that the selection made by binding the data source can be skipped by
                // cbbCurrencyPair_SelectedIndexChanged.
                IsFirstCurrency = true;
                if (!string.IsNullOrEmpty(strPreCurrencyPair))
                {
                    if (CurencyPairs.Instance().Current.FindIndex(cur => cur.SymbolCode == strPreCurrencyPair && cur.Visible) < 0)
                    {
                        strCurNotExistSetting = strPreCurrencyPair;
                        newRow = dtbl.NewRow();
                        newRow["CODE"] = strPreCurrencyPair;
                        newRow["NAME"] = Common.GetSymbolText(strPreCurrencyPair);
                        dtbl.Rows.Add(newRow);
                    }
                    else
                    {
                        strCurNotExistSetting = string.Empty;
                    }
                }

                foreach (CURRENCYPAIR item in CurencyPairs.Instance().Current.FindAll(cur => cur.Visible))
                {
                    newRow = dtbl.NewRow();
                    newRow["CODE"] = item.SymbolCode;
                    newRow["NAME"] = item.SymbolText;
                    dtbl.Rows.Add(newRow);
                }
                // Display and value members are set before DataSource, so binding already uses the
                // CODE and NAME columns.
                cbbCurrencyPair.DisplayMember = "NAME";
                cbbCurrencyPair.ValueMember = "CODE";
                cbbCurrencyPair.DataSource = dtbl;

                // Set for user selected before currency pair.
                if (!string.IsNullOrEmpty(strPreCurrencyPair))
                {
                    // Selecting the requested pair after binding raises the currency handler for
                    // it. Once the user moves to a visible pair, the handler calls this method
                    // again and the extra row is dropped, because strPreCurrencyPair then holds a
                    // visible pair.
                    cbbCurrencyPair.SelectedValue = strPreCurrencyPair;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Set default cross order from init value setting
        /// </summary>
        private void InitDefaultValueFromOrderSetting()
        {
            // IF methods take the default from IFCrossOrder, all other methods from CrossOrder; a
            // default that does not equal None's Tag checks Yes.
            if (CheckSelectedOrderMethod(Common.OrderMethod.IF_DONE) || CheckSelectedOrderMethod(Common.OrderMethod.IF_OCO))
            {
                if (InitValueSetting.Instance().IFCrossOrder.Equals(crossOrderNoneRadButton.Tag))
                {
                    crossOrderNoneRadButton.Checked = true;
                }
                else
                {
                    crossOrderYesRadButton.Checked = true;
                }
            }
            else
            {
                if (InitValueSetting.Instance().CrossOrder.Equals(crossOrderNoneRadButton.Tag))
                {
                    crossOrderNoneRadButton.Checked = true;
                }
                else
                {
                    crossOrderYesRadButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Get Control of OrderMethod 
        /// </summary>
        /// <param name="orderMethod"></param>
        /// <returns></returns>
        private CtrlCommon GetCommonControl(int orderMethod)
        {
            // Returns the shared input control of the given method's panel, or null for streaming,
            // unknown methods and panels not yet created.
            switch (orderMethod)
            {
                case Penguin.AppCode.Common.HRSFX060000_NORMAL:
                    if (normalUserCtrl == null)
                        return null;

                    return normalUserCtrl.ControlCommon;

                case Penguin.AppCode.Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    if (normalSpecifiedTimeUserCtrl == null)
                        return null;

                    return normalSpecifiedTimeUserCtrl.ControlCommon;

                case Penguin.AppCode.Common.HRSFX060000_OCO:
                    if (ocoUserCtrl == null)
                        return null;

                    return ocoUserCtrl.ControlCommon;

                case Penguin.AppCode.Common.HRSFX060000_IFDONE:
                    if (ifDoneUserCtrl == null)
                        return null;

                    return ifDoneUserCtrl.ControlCommon;

                case Penguin.AppCode.Common.HRSFX060000_IFOCO:
                    if (ifOcoUserCtrl == null)
                        return null;
                    return ifOcoUserCtrl.ControlCommon;

                default: return null;
            }
        }

        /// <summary>
        /// Validating inputted informations
        /// </summary>
        /// <returns>False if there are any invalid informations</returns>
        private bool ValidateInputtedInfor()
        {
            // Asks the selected tab's panel to validate. The panel exists because ChangeControl
            // built it when the tab was shown; an unknown method returns false, so nothing is
            // sent.
            switch (int.Parse(orderMethodsTabHeader.SelectedValue))
            {
                case Common.HRSFX060000_NORMAL:
                    return normalUserCtrl.ValidateInputtedInfor();
                case Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    return normalSpecifiedTimeUserCtrl.ValidateInputtedInfor();
                case Common.HRSFX060000_OCO:
                    return ocoUserCtrl.ValidateInputtedInfor();
                case Common.HRSFX060000_IFDONE:
                    return ifDoneUserCtrl.ValidateInputtedInfor();
                case Common.HRSFX060000_IFOCO:
                    return ifOcoUserCtrl.ValidateInputtedInfor();
                case Common.HRSFX060000_STREAMMING:
                    return streammingUserCtrl.ValidateInputtedInfor();
                default: return false;
            }
        }

        /// <summary>
        /// Get quotation data for Confirm dialog without check trigger price.
        /// </summary>
        /// <returns>Order data</returns>
        private Penguin.AppCode.Data.OpenOrderParas GetOrderDataForConfirm()
        {
            // Without tabs there is no method to report, so null is returned.
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return null;
            }

            Penguin.AppCode.Data.OpenOrderParas result = new Penguin.AppCode.Data.OpenOrderParas();

            // A missing pair selection gives currency pair code -1 instead of an exception.
            int orderMethod = int.Parse(orderMethodsTabHeader.SelectedValue);
            int currencyPairCode = -1;
            if (cbbCurrencyPair.SelectedValue != null)
            {
                currencyPairCode = int.Parse(cbbCurrencyPair.SelectedValue.ToString());
            }
            int crossOrder = this.crossOrderNoneRadButton.Checked ? int.Parse(crossOrderNoneRadButton.Tag.ToString()) : int.Parse(crossOrderYesRadButton.Tag.ToString());


            result.OrderMethod = orderMethod;
            result.CurrencyPairCode = currencyPairCode;
            result.CrossOrder = crossOrder;

            switch (orderMethod)
            {
                case Common.HRSFX060000_NORMAL:
                    result.LstOrderData = normalUserCtrl.GetOrderData();
                    // When the title-bar trigger button is on and the trigger box is checked, the
                    // trigger price goes on the first leg. Its limit, stop or trail condition
                    // becomes the trigger one. This must stay the same as the remapping in
                    // GetListOrderData, so the dialog shows what will actually be sent.
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        result.LstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
                case Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    // A specified-time order reports itself by leg count: two legs are shown as
                    // IF_DONE and three as IF_OCO, matching the remapping GetListOrderData makes
                    // before sending.
                    result.LstOrderData = normalSpecifiedTimeUserCtrl.GetOrderData();
                    if (result.LstOrderData.Count == 2)
                    {
                        result.OrderMethod = Penguin.AppCode.Common.IF_DONE;
                    }
                    else if (result.LstOrderData.Count == 3)
                    {
                        result.OrderMethod = Penguin.AppCode.Common.IF_OCO;
                    }
                    break;
                case Common.HRSFX060000_OCO:
                    // OCO legs are passed on as built; the trigger price never applies to them.
                    result.LstOrderData = ocoUserCtrl.GetOrderData();
                    break;
                case Common.HRSFX060000_IFDONE:
                    result.LstOrderData = ifDoneUserCtrl.GetOrderData();
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        result.LstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
                case Common.HRSFX060000_IFOCO:
                    result.LstOrderData = ifOcoUserCtrl.GetOrderData();
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        result.LstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (result.LstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            result.LstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
            }
            return result;
        }

        public void ProccessOrder()
        {
            // IsDraw is switched on for the whole order attempt and back off on every exit path:
            // validation failure here, or the result and error handlers later.
            if (streammingUserCtrl != null)
                streammingUserCtrl.IsDraw = true;
            if (!ValidateInputtedInfor())
            {
                if (streammingUserCtrl != null)
                    streammingUserCtrl.IsDraw = false;
                return;
            }
            // The reference rate comes from the streaming panel's own price, or from the pair
            // box's current bid or ask for every other method.
            if (OrderMethod == Common.HRSFX060000_STREAMMING)
            {
                dRateAtOrder = this.streammingUserCtrl.OrderPrice;
            }
            else
            {
                dRateAtOrder = CtrlCurrencyPairBox.GetBidOrAskRate();
            }

            // With confirmation on, the leg prices shown in the dialog are captured now, so the
            // order sends exactly those even if the panels recalculate while the dialog is open.
            if (chbDisplayConfirm.Checked)
            {
                OpenOrderParas odata = GetOrderDataForConfirm();
                if (!CheckSelectedOrderMethod(Common.OrderMethod.OCO))
                {
                    // Empty rates leave the previous captured price in place. Only OCO fills the
                    // second slot, from leg 1.
                    if (!string.IsNullOrEmpty(odata.LstOrderData[0].Rate))
                    {
                        m_strTempPrice1 = odata.LstOrderData[0].Rate;
                    }
                }
                else if (CheckSelectedOrderMethod(Common.OrderMethod.OCO))
                {
                    if (!string.IsNullOrEmpty(odata.LstOrderData[0].Rate))
                    {
                        m_strTempPrice1 = odata.LstOrderData[0].Rate;
                    }
                    if (!string.IsNullOrEmpty(odata.LstOrderData[1].Rate))
                    {
                        m_strTempPrice2 = odata.LstOrderData[1].Rate;
                    }
                }
                Penguin.Dialogs.HRSFX060001 dlg = new Dialogs.HRSFX060001(odata);
                // The dialog opens at a fixed size centred on this form; only OK sends the order,
                // and the dialog is disposed either way.
                dlg.Size = new Size(267, 247);
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);
                if (dlg.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    SendOrder();
                }
                dlg.Dispose();
            }
            else
            {
                SendOrder();
            }
        }

        private void SendOrder()
        {
            // Unless the form should remain, it is hidden at once and later closed by ShowOrder or
            // ShowSuccessMessage; on an error, bgwOrder_RunWorkerCompleted shows it again.
            if (!chbRemainOrder.Checked)
            {
                this.Hide();
            }
            if (this.Owner != null)
            {
                this.Owner.Activate();
            }
            OrderInFlight<InputOrder> mwParas = new OrderInFlight<InputOrder>();
            // For specified-time orders this call also switches iOrderMethod by leg count, so the
            // method check below already sees IFDONE or IFOCO for two or three legs and takes the
            // IF conversion.
            List<OrderData> lstOrderData = GetListOrderData();
            mwParas.Orders = new List<InputOrder>();
            for (int i = 0; i < lstOrderData.Count; i++)
            {
                mwParas.Orders.Add(GetInuputOrderData(lstOrderData[i]));
            }

            // Combine specified time send data into one order.
            if (OrderMethod == Common.HRSFX060000_NORMAL || OrderMethod == Common.HRSFX060000_NORMALSPECIFIEDTIME
                || (OrderMethod == Common.HRSFX060000_STREAMMING && mwParas.Orders.Count == 1))
            {
                // Single-order methods send one merged order built from the first entry; the other
                // methods convert the whole list.
                mwParas.Orders[0] = OrderHelper.ConvertSpecifiedTimeSendDataToNormal(mwParas.Orders[0]);
            }
            else
            {
                mwParas.Orders = OrderHelper.ConvertSpecifiedTimeSendDataToIF(mwParas.Orders);
            }

            // The watcher calls ShowOrder with a result report or ShowSuccessMessage on
            // acceptance, and is marked busy before the send starts.
            mwParas.resultNotifier = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(ShowOrder), new OrderResultWatcher.AcceptedHandler(ShowSuccessMessage));
            mwParas.resultNotifier.MarkBusy();

            // Sending runs on a worker thread; its completion handler runs back on the thread that
            // called RunWorkerAsync, so it can touch the form.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += bgwOrder_DoWork;
            worker.RunWorkerCompleted += bgwOrder_RunWorkerCompleted;
            worker.RunWorkerAsync(mwParas);
            
        }

        /// <summary>
        /// Send order in background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and reads OrderMethod, which GetListOrderData may have
            // remapped; that value is only restored in the completion handler.
            OrderInFlight<InputOrder> mwParas = e.Argument as OrderInFlight<InputOrder>;
            string Err = string.Empty;
            string errMsg = string.Empty;
            string executionQty = string.Empty;

            if (OrderMethod == Common.HRSFX060000_NORMAL
                    || OrderMethod == Common.HRSFX060000_NORMALSPECIFIEDTIME
                    || (OrderMethod == Common.HRSFX060000_STREAMMING && mwParas.Orders.Count == 1))
            {
                // Sends the order and fills the error code, message, rate and execution value
                // through out parameters.
                OrderHelper.GetErrConditionFromInputOrder(mwParas.Orders[0], out Err, out errMsg, out dRateAtOrder, out executionQty);
            }
            else
            {
                OrderHelper.GetErrConditionFromInputOrderIFDone_OCO(mwParas.Orders, out Err, out errMsg, out dRateAtOrder, out executionQty);
            }

            mwParas.ServerErrorCode = Err;
            mwParas.ServerMessage = errMsg;
            // The execution value is added to TransactionID; on success the watcher follows those
            // IDs.
            mwParas.TransactionID.Add(executionQty);

            e.Result = mwParas;
        }

        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check for errors
            OrderInFlight<InputOrder> mwParas = e.Result as OrderInFlight<InputOrder>;

            // Success hands the transaction to the watcher with 3000, and the watcher later calls
            // ShowOrder or ShowSuccessMessage.
            if (mwParas.ServerErrorCode == A000000.A000000_STRING)
            {
                // Process will be done here
                mwParas.resultNotifier.Watch(mwParas.TransactionID, 3000);
            }
            else
            {
                // A000020 shows the server message as an error; AP9333 shows a check message only
                // while ShowSpreadErrorSetting is false; any other non-empty code shows a generic
                // message. Each branch stops streaming redraw and shows the form again if it was
                // hidden.
                if (mwParas.ServerErrorCode.Equals(A000020.A000020_STRING))
                {
                    CommonUtility.ShowErrorDialog(_culInfo, mwParas.ServerMessage, this);
                    if (streammingUserCtrl != null)
                        streammingUserCtrl.IsDraw = false;
                    if (!chbRemainOrder.Checked)
                    {
                        base.Show();
                    }
                }
                else if (mwParas.ServerErrorCode.Equals(AP9333.AP9333_STRING))
                {
                    if (!PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                    {
                        System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        CommonUtility.ShowCheckMessage(resorceManager.GetString("HRSFX060000_ID_1", _culInfo), null, resorceManager.GetString("HRSFX060000_ID_2", _culInfo),
                            resorceManager.GetString("HRSFX060000_ID_3", _culInfo), this, new Penguin.Dialogs.HRSFX031005.OnCloseDelegateDelegate(OnCloseDialog), false);
                    }
                    if (streammingUserCtrl != null)
                        streammingUserCtrl.IsDraw = false;
                    if (!chbRemainOrder.Checked)
                    {
                        base.Show();
                    }
                }
                else if (!string.IsNullOrEmpty(mwParas.ServerErrorCode))
                {
                    CommonUtility.ShowMessage(new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages)).GetString("HRSFX060000_ID_4", _culInfo), null, mwParas.ServerMessage, this);
                    if (streammingUserCtrl != null)
                        streammingUserCtrl.IsDraw = false;
                    if (!chbRemainOrder.Checked)
                    {
                        base.Show();
                    }
                }
                // The watcher is stopped on every failure, including an empty error code that
                // matched nothing above and showed no message.
                mwParas.resultNotifier.Stop();
            }

            // Puts back the method GetListOrderData replaced for a specified-time order, so the
            // form again reports the tab the user chose.
            if (tmpOrderMethod != -1)
            {
                iOrderMethod = tmpOrderMethod;
                tmpOrderMethod = -1;
            }
        }

        /// <summary>
        /// Holds the original method while GetListOrderData has remapped a specified-time order; -1
        /// means there is nothing to restore.
        /// </summary>
        private int tmpOrderMethod = -1;

        /// <summary>
        /// OnCloseDialog callback delegate
        /// </summary>
        /// <param name="isShowAgain">nshow dialog again</param>
        private void OnCloseDialog(Boolean isShowAgain)
        {
            // The setting is only ever set to true here, never cleared; once true, the AP9333
            // check message is no longer shown.
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        /// <summary>
        /// Show confirm dialog if user has changed exe condition from IF_DONE to NORMAL or reverse
        /// </summary>
        /// <param name="isOK">Is user press OK button</param>
        /// <param name="isNotShowAgain">Is user check for remember for feature</param>
        private void OnCloseCrossOrderWarningDialog(Boolean isOK, Boolean isNotShowAgain)
        {
            // OK accepts None as the new baseline and may store the choice to skip future
            // warnings. Cancel checks Yes again, and CrossOrderYesRadButton_CheckedChanged then
            // records Yes.
            if (isOK)
            {
                if (isNotShowAgain)
                {
                    PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                this.m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
            }
            else
            {
                crossOrderYesRadButton.Checked = true;
            }
        }

        /// <summary>
        /// Change the order method control shown in the container
        /// </summary>
        public void ChangeControl()
        {
            // First saves the outgoing method's inputs: the streaming lot is copied back to the
            // form's lot box, and other methods take a status snapshot of their CtrlCommon.
            if (iPreOrderMethod == Common.HRSFX060000_STREAMMING)
            {
                nudLotNumber.Value = streammingUserCtrl.LotNumber;
            }
            else
            {
                ctrlCommon = this.GetCommonControl(iPreOrderMethod);
                if (ctrlCommon != null)
                {
                    ctrlCommonStatus = ctrlCommon.GetStatus(iPreOrderMethod == Common.HRSFX060000_NORMALSPECIFIEDTIME);
                    // A specified-time snapshot carries its time as the expiration for the next
                    // panel: with an hour or minute it becomes a set-time expiry, otherwise an
                    // until-date expiry.
                    if (iPreOrderMethod == Common.HRSFX060000_NORMALSPECIFIEDTIME)
                    {
                        if (ctrlCommonStatus.SpecTime != null)
                        {
                            ctrlCommonStatus.ExpirationDate = ctrlCommonStatus.SpecTime;
                            if (!String.IsNullOrEmpty(ctrlCommonStatus.Hour) || !String.IsNullOrEmpty(ctrlCommonStatus.Minute))
                            {
                                ctrlCommonStatus.ExpirationType = Common.HRSFX060000_SETTIME;
                            }
                            else
                            {
                                ctrlCommonStatus.ExpirationType = Common.HRSFX060000_UNTILDATE;
                            }
                        }
                    }
                }
            }
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }
            try
            {
                // Layout and drawing stay suspended while panels are swapped; the finally block
                // always resumes them.
                this.SuspendLayout();
                panelContainer.SuspendLayout();
                flPanelTop.SuspendLayout();
                Penguin.Controls.ControlBase.SuspendDrawing(flPanelTop);
                #region XAC DINH GIA TRI HIEN THI

                if (iOrderMethod == Common.HRSFX060000_STREAMMING)
                {
                    // The top panel height changes only when the lot row's visibility actually
                    // flips, so repeated calls do not shrink or grow it twice. With the lot row 25
                    // high and panelTop's margin 0, the height changes by 25.
                    if (this.lotNumberPanel.Visible)
                    {
                        this.panelTop.Height -= this.lotNumberPanel.Height + this.panelTop.Margin.Bottom;
                    }

                    lotNumberPanel.Visible = sellBuyPanel.Visible = false;
                }
                else
                {
                    if (!this.lotNumberPanel.Visible)
                    {
                        this.panelTop.Height += this.lotNumberPanel.Height + this.panelTop.Margin.Bottom;
                    }

                    lotNumberPanel.Visible = sellBuyPanel.Visible = true;
                }
                #endregion 


                switch (iOrderMethod)
                {
                    case Common.HRSFX060000_NORMAL:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        // Clearing removes the old panel from the container without disposing it;
                        // it stays in its field and is reused on the next visit.
                        panelContainer.Controls.Clear();
                        if (normalUserCtrl == null)
                        {
                            // Built only on first use; language and theme are applied while its
                            // layout is suspended.
                            normalUserCtrl = new Normal(m_OrderParas, this); // m_OrderParas = null neu k co setting
                            normalUserCtrl.SuspendLayout();
                            normalUserCtrl.ApplyLanguage(_culInfo);
                            normalUserCtrl.ApplyTheme(_theme);
                        }

                        this.panelContainer.Controls.Add(normalUserCtrl);
                        // The snapshot from the previous method is applied to the shown panel
                        // every time, so shared inputs carry across tabs.
                        normalUserCtrl.ControlCommon.SetStatus(ctrlCommonStatus, _isGetNewRateValue);
                        normalUserCtrl.Tooltip(IsEnableToolTip);
                        normalUserCtrl.ResumeLayout();
                        normalUserCtrl.PerformLayout();
                        #endregion
                        break;
                    case Common.HRSFX060000_NORMALSPECIFIEDTIME:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        panelContainer.Controls.Clear();
                        if (normalSpecifiedTimeUserCtrl == null)
                        {
                            normalSpecifiedTimeUserCtrl = new NormalSpecifiedTime(m_OrderParas, this); // m_OrderParas = null neu k co setting
                            normalSpecifiedTimeUserCtrl.SuspendLayout();
                            normalSpecifiedTimeUserCtrl.ApplyLanguage(_culInfo);
                            normalSpecifiedTimeUserCtrl.ApplyTheme(_theme);
                        }

                        this.panelContainer.Controls.Add(normalSpecifiedTimeUserCtrl);
                        normalSpecifiedTimeUserCtrl.ControlCommon.SetStatus(ctrlCommonStatus, _isGetNewRateValue);
                        normalSpecifiedTimeUserCtrl.Tooltip(IsEnableToolTip);
                        normalSpecifiedTimeUserCtrl.ResumeLayout();
                        normalSpecifiedTimeUserCtrl.PerformLayout();
                        #endregion
                        break;
                    case Common.HRSFX060000_OCO:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        panelContainer.Controls.Clear();
                        if (ocoUserCtrl == null)
                        {
                            ocoUserCtrl = new OCO(m_OrderParas, this);
                            ocoUserCtrl.SuspendLayout();
                            ocoUserCtrl.ApplyLanguage(_culInfo);
                            ocoUserCtrl.ApplyTheme(_theme);
                        }
                        this.panelContainer.Controls.Add(ocoUserCtrl);
                        ocoUserCtrl.ControlCommon.SetStatus(ctrlCommonStatus, _isGetNewRateValue);
                        ocoUserCtrl.Tooltip(IsEnableToolTip);
                        ocoUserCtrl.ResumeLayout();
                        ocoUserCtrl.PerformLayout();
                        #endregion
                        break;
                    case Common.HRSFX060000_IFDONE:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        panelContainer.Controls.Clear();
                        if (ifDoneUserCtrl == null)
                        {
                            ifDoneUserCtrl = new IFDONE(m_OrderParas, this);
                            ifDoneUserCtrl.SuspendLayout();
                            ifDoneUserCtrl.ApplyLanguage(_culInfo);
                            ifDoneUserCtrl.ApplyTheme(_theme);
                        }

                        this.panelContainer.Controls.Add(ifDoneUserCtrl);
                        ifDoneUserCtrl.ControlCommon.SetStatus(ctrlCommonStatus, _isGetNewRateValue);
                        ifDoneUserCtrl.Tooltip(IsEnableToolTip);
                        // IF panels also recompute expected profit or loss, pip-based rates, the
                        // done or OCO rate and the side labels when shown; with the spread
                        // condition the pip fields get their defaults.
                        ifDoneUserCtrl.CaculateExpectedProfitLoss();
                        ifDoneUserCtrl.CalculateRateByPip();
                        ifDoneUserCtrl.SetValueRateDone();
                        ifDoneUserCtrl.SetSellBuyLabel();
                        if (ifDoneUserCtrl.IFExeCondition == Common.HRSFX060000_CONDITIONSPREAD)
                        {
                            ifDoneUserCtrl.SetPipDefaultValue();
                        }
                        ifDoneUserCtrl.ResumeLayout();
                        ifDoneUserCtrl.PerformLayout();
                        #endregion
                        break;
                    case Common.HRSFX060000_IFOCO:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        panelContainer.Controls.Clear();
                        if (ifOcoUserCtrl == null)
                        {
                            ifOcoUserCtrl = new IFOCO(m_OrderParas, this);
                            ifOcoUserCtrl.SuspendLayout();
                            ifOcoUserCtrl.ApplyLanguage(_culInfo);
                            ifOcoUserCtrl.ApplyTheme(_theme);
                        }
                        this.panelContainer.Controls.Add(ifOcoUserCtrl);
                        ifOcoUserCtrl.ControlCommon.SetStatus(ctrlCommonStatus, _isGetNewRateValue);
                        ifOcoUserCtrl.Tooltip(IsEnableToolTip);
                        ifOcoUserCtrl.CaculateExpectedProfitLoss();
                        ifOcoUserCtrl.CalculateRateByPip();
                        ifOcoUserCtrl.SetValueRateOCO();
                        ifOcoUserCtrl.SetSellBuyLabel();
                        if (ifOcoUserCtrl.ControlCommon.ExeConditionValue == Common.HRSFX060000_CONDITIONSPREAD)
                        {
                            ifOcoUserCtrl.SetPipDefaultValue();
                        }
                        ifOcoUserCtrl.ResumeLayout();
                        ifOcoUserCtrl.PerformLayout();
                        #endregion
                        break;
                    case Common.HRSFX060000_STREAMMING:
                        #region REMOVE CONTROL .. INSTALL CONTROL
                        panelContainer.Controls.Clear();
                        if (streammingUserCtrl == null)
                        {
                            // Only a newly built streaming panel receives market conditions and
                            // the current quote here; UpdateByCurrencyPair keeps an existing one
                            // current.
                            streammingUserCtrl = new Streamming(m_OrderParas, this);
                            this.streammingUserCtrl.ApplyLanguage(_culInfo);
                            streammingUserCtrl.SetMarketCondition(m_CurrencyPair);
                            streammingUserCtrl.UpdateByCurrencyPair(strBidRate, strAskRate, strSeqNumber, strCalcTime);
                        }
                        this.panelContainer.Controls.Add(streammingUserCtrl);
                        // The streaming panel takes the form's lot each time it is shown, the
                        // reverse of the copy made when leaving it.
                        streammingUserCtrl.LotNumber = LotNumberValue;
                        streammingUserCtrl.ResumeLayout();
                        streammingUserCtrl.PerformLayout();
                        #endregion
                        break;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even when building a panel failed, whose exception the empty catch
                // swallows, so layout and drawing always resume and the rates of every existing
                // panel are recalculated.
                this.panelContainer.ResumeLayout(false);
                this.flPanelTop.ResumeLayout(false);
                // Lays the panel out with its new method control before the window measures it
                // (Mono keeps the panel's last measured size until the panel itself is laid out).
                this.flPanelTop.PerformLayout();
                Penguin.Controls.ControlBase.ResumeDrawing(flPanelTop);
                this.ResumeLayout(false);
                this.PerformLayout();
                this.flPanelTop.Refresh();
                UpdateCalculateRate();
            }
            // Trigger panel visibility is set for the new method while the checkbox keeps its
            // state.
            ShowOrHideTriggerPanel(true);
        }

        public String SettingString()
        {
            // Uses the lot box's raw text, so a blank box saves an empty lot field;
            // HRSFX060000_Load reads this field back as the lot and the next one as the side.
            return string.Format(Penguin.AppCode.Common.SUBJECT_OPENORDER_COMMON_FORMAT
                , ((TextBox)nudLotNumber.Controls[1]).Text
                , this.SellBuyType);
        }

        /// <summary>
        /// Takes the first queued open-order setting and prepares the form to restore it in
        /// HRSFX060000_Load. It must run before Load, since it changes the order item's pair that
        /// Init reads.
        /// </summary>
        public void NewLoadSetting()
        {
            OpenOrderSetting settingOpenOrder = null;
            if (PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder != null && PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder.Count > 0)
            {
                settingOpenOrder = PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder[0];
            }
            if (settingOpenOrder == null)
                return;

            loadsetting = settingOpenOrder;

            // The first part of the split holds the common fields; without a second part,
            // strDoneOCOSetting keeps its earlier value.
            String[] arrayString = settingOpenOrder.SettingControl.Split(Penguin.AppCode.Common.TWO_CH);

            this.strArrayCommon = arrayString[0];
            if (arrayString.Length >= 2)
            {
                this.strDoneOCOSetting = arrayString[1];
            }
            if (!String.IsNullOrEmpty(settingOpenOrder.CurrencyPair))
            {
                m_OrderParas.currencyPairCode = settingOpenOrder.CurrencyPair;
            }
            this.isShowBidAskStop = settingOpenOrder.IsShowBidAskStop;
            this.isShowPossibleLot = settingOpenOrder.Is_ShowPossibleLot;
            isLoadSetting = true;
            iIndexZero++;
            // The setting is removed from the queue, so the next window opened takes the next one.
            PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder.RemoveAt(0);

        }

        /// <summary>
        /// Same as the overload above for a given setting, except that it does not copy the
        /// bid-ask-stop and possible-lot flags. It still removes the first queued entry, and
        /// RemoveAt throws when the queue is empty.
        /// </summary>
        public void NewLoadSetting(Penguin.AppCode.Data.Setting.OpenOrderSetting setting)
        {
            if (setting == null)
                return;


            loadsetting = setting;

            String[] arrayString = setting.SettingControl.Split(Penguin.AppCode.Common.TWO_CH);

            this.strArrayCommon = arrayString[0];
            if (arrayString.Length >= 2)
            {
                this.strDoneOCOSetting = arrayString[1];
            }
            if (!String.IsNullOrEmpty(setting.CurrencyPair))
            {
                m_OrderParas.currencyPairCode = setting.CurrencyPair;
            }
            isLoadSetting = true;
            iIndexZero++;
            PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder.RemoveAt(0);

        }
        /// <summary>
        /// SaveSetting
        /// </summary>
        public override void SaveSetting()
        {
            // Builds a setting from the current form and panel and appends it to the saved queue,
            // so that NewLoadSetting, which reads from the head, restores windows in the order
            // they were saved.
            Penguin.AppCode.Data.Setting.OpenOrderSetting setting = new Penguin.AppCode.Data.Setting.OpenOrderSetting();

            setting.OrderMethod = orderMethodsTabHeader.SelectedValue;
            setting.CurrencyPair = cbbCurrencyPair.SelectedValue.ToString();
            setting.CrossOrder = crossOrderNoneRadButton.Checked ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString();

            setting.IsDisplayConfirm = chbDisplayConfirm.Checked;
            setting.IsRemainOrder = chbRemainOrder.Checked;
            setting.IsTriggerCheck = chkTriggerPrice.Checked;
            setting.TriggerPrice = txtTempTriggerPrice.Text;
            setting.IsTriggerOn = mdidlg.BtnTriggerState;
            setting.IsShowBidAskStop = isShowBidAskStop;
            setting.Is_ShowPossibleLot = isShowPossibleLot;
            #region SETTING
            if (CheckSelectedOrderMethod(Common.OrderMethod.Normal))//normal
            {
                // The panel of the selected method writes its own field string; a later match
                // replaces an earlier one.
                setting.SettingControl = normalUserCtrl.SettingString();
            }
            if (CheckSelectedOrderMethod(Common.OrderMethod.NormalSpecifiedTime))//normal specified time
            {
                setting.SettingControl = normalSpecifiedTimeUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.IF_DONE))//if done
            {
                setting.SettingControl = ifDoneUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.OCO))//oco
            {
                setting.SettingControl = ocoUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.IF_OCO))//if oco.
            {
                setting.SettingControl = ifOcoUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.Streamming))//streamming
            {
                setting.SettingControl = streammingUserCtrl.SettingString();
            }
            #endregion
            // The queue container is created on first save.
            if (PenguinApplicationSetting.Instance().OpenOrderScreen == null)
            {
                PenguinApplicationSetting.Instance().OpenOrderScreen = new ListOpenOrderSetting();
            }
            PenguinApplicationSetting.Instance().OpenOrderScreen.LstOpenOrder.Add(setting);
        }

        public Penguin.AppCode.Data.Setting.OpenOrderSetting GetSetting()
        {
            // Builds the same setting as SaveSetting, minus the trigger and display flags, and
            // returns it instead of queuing it; the base class's save runs first.
            base.SaveSetting();

            Penguin.AppCode.Data.Setting.OpenOrderSetting setting = new Penguin.AppCode.Data.Setting.OpenOrderSetting();

            setting.OrderMethod = orderMethodsTabHeader.SelectedValue;
            setting.CurrencyPair = cbbCurrencyPair.SelectedValue.ToString();
            setting.CrossOrder = crossOrderNoneRadButton.Checked ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString();

            setting.IsDisplayConfirm = chbDisplayConfirm.Checked;
            setting.IsRemainOrder = chbRemainOrder.Checked;
            #region SETTING
            if (CheckSelectedOrderMethod(Common.OrderMethod.Normal))//normal
            {
                setting.SettingControl = normalUserCtrl.SettingString();
            }
            if (CheckSelectedOrderMethod(Common.OrderMethod.NormalSpecifiedTime))//normal specified time
            {
                setting.SettingControl = normalSpecifiedTimeUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.IF_DONE))//if done
            {
                setting.SettingControl = ifDoneUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.OCO))//oco
            {
                setting.SettingControl = ocoUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.IF_OCO))//if oco.
            {
                setting.SettingControl = ifOcoUserCtrl.SettingString();
            }
            else if (CheckSelectedOrderMethod(Common.OrderMethod.Streamming))//streamming
            {
                setting.SettingControl = streammingUserCtrl.SettingString();
            }
            #endregion
            // Only ensures the queue container exists; the returned setting is not added to it.
            if (PenguinApplicationSetting.Instance().OpenOrderScreen == null)
            {
                PenguinApplicationSetting.Instance().OpenOrderScreen = new ListOpenOrderSetting();
            }
            return setting;
        }

        public override void LoadSetting()
        {
            // Restores only when a saved open-order list exists; NewLoadSetting then returns early
            // when it is empty.
            if (PenguinApplicationSetting.Instance().OpenOrderScreen != null)
            {
                NewLoadSetting();
            }
        }


        /// <summary>
        /// Load data
        /// </summary>
        protected void LoadData()
        {
            // Called for every pushed quote; exceptions are swallowed so a bad push never disturbs
            // the form.
            try
            {
                if (cbbCurrencyPair.SelectedValue == null)
                {
                    return;
                }
                #region DO DATA
                String symbolCode = strSymbolCode;
                String symboltext = Common.GetSymbolText(symbolCode);

                // Pushes for other pairs are dropped, except one for the pair named by the
                // quote-side text of the current pair plus Common.OJPY. For text "AAA/BBB", that
                // is the code for "BBB" plus OJPY, and such a push only refreshes the expected
                // loss.
                if (newRate.MarketCondition.SymbolCode != symbolCode)
                {
                    if (Common.getSymbolCode(symboltext.Split(Penguin.AppCode.Common.SLASH)[1] + Penguin.AppCode.Common.OJPY).Equals(newRate.MarketCondition.SymbolCode))
                    {
                        CaculateExpectedLoss();
                    }
                    return;
                }
                // All four quote fields come from the same push, so sequence and calculation time
                // always match the rates.
                strBidRate = newRate.PriceQuotation.BidRate;
                strAskRate = newRate.PriceQuotation.AskRate;

                strSeqNumber = newRate.PriceQuotation.Seq;
                strCalcTime = newRate.PriceQuotation.CalcTime;

                #endregion

                // Recalculates every existing panel with the new rates.
                UpdateCalculateRate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Active or disable tooltip on form
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            // Switches the form's tooltips and remembers the state, so ChangeControl can apply it
            // to panels shown later.
            base.Tooltip(enable);
            toolTipHRSFX06000.Active = enable;
            IsEnableToolTip = enable;
            if (enable)
            {
                System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderToolTip));
                this.cellToolStripMenuItemCreateAlert.ToolTipText = resorceManager.GetString("tooltip_ID_1", _culInfo);
            }
            else
            {
                this.cellToolStripMenuItemCreateAlert.ToolTipText = "";
            }
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }
            // Only the selected panel is updated now; the others receive IsEnableToolTip when
            // ChangeControl next shows them.
            switch (int.Parse(orderMethodsTabHeader.SelectedValue))
            {
                case Common.HRSFX060000_NORMAL:
                    {
                        if (normalUserCtrl == null)
                        {
                            break;
                        }
                        normalUserCtrl.Tooltip(enable);
                        break;
                    }
                case Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    {
                        if (normalSpecifiedTimeUserCtrl == null)
                        {
                            break;
                        }
                        normalSpecifiedTimeUserCtrl.Tooltip(enable);
                        break;
                    }
                case Common.HRSFX060000_OCO:
                    {
                        if (ocoUserCtrl == null)
                        {
                            break;
                        }
                        ocoUserCtrl.Tooltip(enable);
                        break;
                    }
                case Common.HRSFX060000_IFDONE:
                    {
                        if (ifDoneUserCtrl == null)
                        {
                            break;
                        }
                        ifDoneUserCtrl.Tooltip(enable);
                        break;
                    }
                case Common.HRSFX060000_IFOCO:
                    {
                        if (ifOcoUserCtrl == null)
                        {
                            break;
                        }
                        ifOcoUserCtrl.Tooltip(enable);
                        break;
                    }
                case Common.HRSFX060000_STREAMMING:
                    {
                        if (streammingUserCtrl == null)
                        {
                            break;
                        }
                        streammingUserCtrl.Tooltip(enable);
                        break;
                    }
            }
        }

        /// <summary>
        /// set up controls which were used on form
        /// </summary>
        protected override void setupControlsEN()
        {
            // Theme 1 uses a silver border and black text for the selected tab instead of the
            // designer's white.
            if (_theme == 1)
            {
                this.orderMethodsTabHeader.SelectedTabBorderColor = Color.Silver;
                this.orderMethodsTabHeader.SelectedTabForeColor = Color.Black;
            }

            System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            this.Text = resorceManager.GetString("HRSFX060000_ID_7", _culInfo);

            this.rdbSell.Text = resorceManager.GetString("ID_1114", _culInfo);
            // The radio Tags set here are the codes that SellBuyType, CrossOrder, the side handler
            // and the cross-order handlers parse or cast, so they must be set before those run.
            this.rdbSell.Tag = Penguin.AppCode.Common.SELL;
            this.rdbBuy.Text = resorceManager.GetString("ID_1243", _culInfo);
            this.rdbBuy.Tag = Penguin.AppCode.Common.BUY;

            this.lblCrossOrder.Text = resorceManager.GetString("ID_1552", _culInfo);
            this.crossOrderNoneRadButton.Text = Common.dicCrossOrder[Penguin.AppCode.Common.FALSE];
            this.crossOrderNoneRadButton.Tag = Penguin.AppCode.Common.FALSE;
            this.crossOrderYesRadButton.Text = Common.dicCrossOrder[Penguin.AppCode.Common.TRUE];
            this.crossOrderYesRadButton.Tag = Penguin.AppCode.Common.TRUE;

            this.lblLotNumber.Text = resorceManager.GetString("ID_1559", _culInfo);

            this.chbDisplayConfirm.Text = resorceManager.GetString("ID_1749", _culInfo);
            this.chbRemainOrder.Text = resorceManager.GetString("ID_1755", _culInfo);

            this.btnOrder.Text = resorceManager.GetString("ID_1764", _culInfo);
            this.btnCancel.Text = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX067000)).GetString("ID_1770", _culInfo);


            this.chbDisplayConfirm.Font = HardCoded.Instance().plainFont;
            this.chbRemainOrder.Font = HardCoded.Instance().plainFont;
            this.btnOrder.Font = HardCoded.Instance().plainFont;
            this.btnCancel.Font = HardCoded.Instance().plainFont;
            this.orderMethodsTabHeader.Font = HardCoded.Instance().plainFont;

            this.cbbCurrencyPair.Font = HardCoded.Instance().plainFont;
            this.lblCrossOrder.Font = this.crossOrderNoneRadButton.Font = this.crossOrderYesRadButton.Font = this.rdbSell.Font = this.rdbBuy.Font = this.lblLotNumber.Font = this.nudLotNumber.Font = this.lblPossibleLotTitle.Font = this.lblPossibleLotExplain.Font = this.btnPossibleLot.Font = HardCoded.Instance().plainFont;
            lotUnitLabel.Font = HardCoded.Instance().bigFont;

            //trigger
            this.chkTriggerPrice.Text = resorceManager.GetString("HRSCM059000_ID_10", _culInfo);
            this.btnTriggerPriceValue_1.Text = resorceManager.GetString("ID_814", _culInfo);
            this.lblPossibleLotTitle.Text = resorceManager.GetString("HRSFX060001_ID_14", _culInfo);
            this.lblPossibleLotExplain.Text = resorceManager.GetString("HRSFX060001_ID_12", _culInfo);
        }

        private void SetThemes()
        {
            // Applies theme colours to the form and labels, and the same arrow image to both
            // drop-down buttons, enabled or not.
            this.BackColor = GlobalCore.Instance().screenColor;
            this.rdbSell.ForeColor = this.rdbBuy.ForeColor = this.chkTriggerPrice.ForeColor = lblCrossOrder.ForeColor = crossOrderYesRadButton.ForeColor = crossOrderNoneRadButton.ForeColor = lblLotNumber.ForeColor = lotUnitLabel.ForeColor = lblPossibleLotExplain.ForeColor = lblPossibleLotTitle.ForeColor = GlobalCore.Instance().fontdefaultColor;
            this.btnLotValue.Image = Properties.Resources.lot_tri;
            this.btnLotValue.ImageDisabled = Properties.Resources.lot_tri;
            this.btnTriggerPriceValue_extend.Image = Properties.Resources.lot_tri;
            this.btnTriggerPriceValue_extend.ImageDisabled = Properties.Resources.lot_tri;
            this.chbDisplayConfirm.ForeColor = this.chbRemainOrder.ForeColor = GlobalCore.Instance().fontdefaultColor;
            this.orderMethodsTabHeader.BackColor = Color.Transparent;
            this.chkTriggerPrice.Font = HardCoded.Instance().plainFont;
        }

        /// <summary>
        /// Watcher callback with the order result: shows it when deal-acceptance messages are on,
        /// stops streaming redraw and closes the form unless it should remain.
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == Common.ShowDealAcceptanceMsg_OK)
            {
                CommonUtility.ShowOrderResult(report, _culInfo, this);
            }
            if (streammingUserCtrl != null)
                streammingUserCtrl.IsDraw = false;
            if (!chbRemainOrder.Checked)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Watcher callback for an accepted order: shows the success message when deal-acceptance
        /// messages are on, stops streaming redraw and closes the form unless it should remain.
        /// </summary>
        private void ShowSuccessMessage()
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == Common.ShowDealAcceptanceMsg_OK)
            {
                System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(resorceManager.GetString("HRSFX060000_ID_1", _culInfo), null, resorceManager.GetString("HRSFX060000_ID_2", _culInfo), this);
            }
            if (streammingUserCtrl != null)
                streammingUserCtrl.IsDraw = false;
            if (!chbRemainOrder.Checked)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Get INPUT_ORDER data
        /// </summary>
        /// <param name="orderData"></param>
        /// <returns></returns>
        private Penguin.Data.InputOrder GetInuputOrderData(OrderData orderData)
        {
            // Converts one panel leg into the request the server receives: sub-ID, quantity, order
            // type, side, price or trigger price, trail, expiry, activation price and open/close
            // kind. For example, a main leg with the limit condition and confirmation on sends
            // m_strTempPrice1 as its price.
            Penguin.Data.InputOrder inputOrder = new Penguin.Data.InputOrder();
            inputOrder.OrderSubId = orderData.OrderSubID.ToString();
            // Cross order and symbol are filled only for legs whose sub-ID is not a CHOKA or OCO
            // sub-order, so those legs leave both fields empty.
            if (orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_MARKET && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_LIMIT
                && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_STOP && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_OCO)
            {
                inputOrder.Straddle = CrossOrder.ToString();
                inputOrder.SymbolCode = SymbolCode.ToString();
            }
            inputOrder.OrderQty = orderData.LotNumber.ToString();
            // Limit, stop and trail sub-orders start as a limit order carrying slippage, spread,
            // tick data and price; a positive ExeCondition below then replaces the order type.
            if (orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_LIMIT
                || orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_STOP
                || orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_TRAIL)
            {
                inputOrder.OrderType = Penguin.AppCode.Common.ORDER_TYPE_LIMIT.ToString();
                inputOrder.SlippagePrice = orderData.AllowedSlip;
                inputOrder.AcceptSpread = orderData.AcceptSpread;
                inputOrder.ClientTickId = orderData.seqNumber;
                inputOrder.ClientTickCalcDateTime = orderData.calcTime;
                inputOrder.Price = orderData.Rate;
            }

            if (orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_MARKET
                || orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_LIMIT
                || orderData.OrderSubID == Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_STOP)
            {
                inputOrder.PipSpread = orderData.PipSpread;
            }
            if (orderData.ExeCondition > 0)
            {
                inputOrder.OrderType = orderData.ExeCondition.ToString();
            }
            inputOrder.Side = orderData.SellBuyType.ToString();

            // Limit-type conditions set the price; the trigger-value and OCO-border variants count
            // as limit-type here.
            if (orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMIT || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_OCO_BORDER)
            {
                if (orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_MARKET
                    && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_LIMIT
                    && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_STOP)
                {
                    // For non-CHOKA legs the main leg uses the first captured price and the OCO
                    // sub-leg the second one, but only when confirmation was shown; otherwise, and
                    // for CHOKA legs, the leg's own rate is sent.
                    if (orderData.OrderSubID != AppCode.Common.SUB_ORDER_ID_OCO)
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            inputOrder.Price = orderData.Rate;
                        }
                        else
                        {
                            inputOrder.Price = m_strTempPrice1;
                        }
                    }
                    else if (!chbDisplayConfirm.Checked)
                    {
                        inputOrder.Price = orderData.Rate;
                    }
                    else
                    {
                        inputOrder.Price = m_strTempPrice2;
                    }
                }
                else
                {
                    inputOrder.Price = orderData.Rate;
                }
            }
            // Stop-type conditions follow the same choice of price but write it to TriggerPrice.
            if (orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_STOP || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMITAIL || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRIGGER_VALUE_STOP || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_OCO_STOP)
            {
                if (orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_MARKET
                    && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_LIMIT
                    && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_STOP)
                {
                    if (orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_OCO)
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            inputOrder.TriggerPrice = orderData.Rate;
                        }
                        else
                        {
                            inputOrder.TriggerPrice = m_strTempPrice1;
                        }
                    }
                    else if (!chbDisplayConfirm.Checked)
                    {
                        inputOrder.TriggerPrice = orderData.Rate;
                    }
                    else
                    {
                        inputOrder.TriggerPrice = m_strTempPrice2;
                    }
                }
                else
                {
                    inputOrder.TriggerPrice = orderData.Rate;
                }
            }
            if (orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRAIL || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMITAIL_TRAIL)
            {
                inputOrder.AdjPrice = orderData.Trail;
            }

            // For these conditions the expiry type is sent except on CHOKA-stop and OCO sub-legs.
            // A set-time expiry sends date and time and an until-date expiry only the date;
            // ExpirationDate.Value throws when the date is null for those types.
            if (orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMIT
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_STOP
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMITAIL
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRAIL
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_TRIGGER_VALUE_STOP
                || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_LIMITAIL_TRAIL)
            {
                if (orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_CHOKA_STOP && orderData.OrderSubID != Penguin.AppCode.Common.SUB_ORDER_ID_OCO)
                {
                    inputOrder.OrderExpireType = orderData.ExpirationType.ToString();
                }
                if (orderData.ExpirationType == Penguin.AppCode.Common.HRSFX060000_SETTIME)
                {
                    inputOrder.OrderExpireDate = OrderHelper.FormatDateToDB(orderData.ExpirationDate.Value);
                    inputOrder.OrderExpireTime = orderData.ExpirationDate.Value.ToString(PenguinFormat.TIME_FORMAT_PUSH);
                }
                else if (orderData.ExpirationType == Penguin.AppCode.Common.HRSFX060000_UNTILDATE)
                {
                    inputOrder.OrderExpireDate = OrderHelper.FormatDateToDB(orderData.ExpirationDate.Value);
                }
            }
            else if (orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_SPECIFIED_TIME_NORMAL || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_SPECIFIED_TIME_GROUP || orderData.ExeCondition == Penguin.AppCode.Common.ORDER_TYPE_SPECIFIED_TIME_STOP)
            {
                inputOrder.OrderExpireDate = OrderHelper.FormatDateToDB(orderData.SpecTime.Value);
                inputOrder.OrderExpireTime = orderData.SpecTime.Value.ToString(PenguinFormat.TIME_FORMAT_PUSH);
            }

            inputOrder.activatePrice = orderData.activatePrice;
            // The open/close kind comes from the cross-order choice combined with the leg's
            // sub-ID.
            inputOrder.OpenClose = OrderHelper.CheckDealKind(CrossOrder, orderData.OrderSubID).ToString();
            return inputOrder;
        }

        /// <summary>
        /// Get list of OrderData
        /// </summary>
        /// <returns></returns>
        private List<OrderData> GetListOrderData()
        {
            // Reads the legs from the selected panel; an unknown method returns null.
            int orderMethod = this.OrderMethod;
            List<OrderData> lstOrderData = null;
            switch (orderMethod)
            {
                case Penguin.AppCode.Common.HRSFX060000_NORMAL:
                    lstOrderData = normalUserCtrl.GetOrderData();
                    // The same trigger remapping as in GetOrderDataForConfirm: limit, stop and
                    // trail become their trigger conditions, and only on the first leg. Any other
                    // ExeCondition keeps its value but still carries activatePrice.
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        lstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
                case Penguin.AppCode.Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    lstOrderData = normalSpecifiedTimeUserCtrl.GetOrderData();
                    // Saves the chosen method, then reports by leg count: one leg stays
                    // specified-time, two become IFDONE, three become IFOCO.
                    // bgwOrder_RunWorkerCompleted puts the saved method back.
                    tmpOrderMethod = iOrderMethod;
                    if (lstOrderData.Count == 1)
                    {
                        iOrderMethod = Penguin.AppCode.Common.HRSFX060000_NORMALSPECIFIEDTIME;
                    }
                    else if (lstOrderData.Count == 2)
                    {
                        iOrderMethod = Penguin.AppCode.Common.HRSFX060000_IFDONE;
                    }
                    else if (lstOrderData.Count == 3)
                    {
                        iOrderMethod = Penguin.AppCode.Common.HRSFX060000_IFOCO;
                    }
                    break;
                case Penguin.AppCode.Common.HRSFX060000_OCO:
                    lstOrderData = ocoUserCtrl.GetOrderData();
                    break;
                case Penguin.AppCode.Common.HRSFX060000_IFDONE:
                    lstOrderData = ifDoneUserCtrl.GetOrderData();
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        lstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
                case Penguin.AppCode.Common.HRSFX060000_IFOCO:
                    lstOrderData = ifOcoUserCtrl.GetOrderData();
                    if (mdidlg.BtnTriggerState && chkTriggerPrice.Checked)
                    {
                        lstOrderData[0].activatePrice = txtTempTriggerPrice.Text;
                        if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_LIMIT)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_LIMIT;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_STOP)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_TRIGGER_VALUE_STOP;
                        }
                        else if (lstOrderData[0].ExeCondition == Common.ORDER_TYPE_TRAIL)
                        {
                            lstOrderData[0].ExeCondition = Common.ORDER_TYPE_LIMITAIL_TRAIL;
                        }
                    }
                    break;
                case Penguin.AppCode.Common.HRSFX060000_STREAMMING:
                    lstOrderData = streammingUserCtrl.GetOrderData();
                    break;
            }
            return lstOrderData;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The margin handler added in OnShown is detached only when the close is not
            // cancelled, so a cancelled close keeps the possible-lot updates running.
            if (!e.Cancel)
            {
                AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
            }
        }

        /// <summary>
        /// Loads one pair's master data and initial quote into the form's fields, and sets the lot
        /// unit label and, when the order item has no lot, the standard lot.
        /// </summary>
        private void GetCurrencyPairData(string symbolCode)
        {
            try
            {
                CURRENCYPAIR inforCurrencyPair = CurencyPairs.GetMasterCurrencyPair(symbolCode);
                if (inforCurrencyPair != null)
                {
                    m_CurrencyPair = inforCurrencyPair.MarketCondition;
                    // An integer lot amount goes into LOT_NUMBER_LABEL; any other text is shown
                    // through DISPLAYUNIT_FORMAT instead.
                    try
                    {
                        this.lotUnitLabel.Text = string.Format(Penguin.AppCode.Common.LOT_NUMBER_LABEL, int.Parse(
                            m_CurrencyPair.LotAmount));
                    }
                    catch
                    {
                        this.lotUnitLabel.Text = string.Format(Penguin.AppCode.Common.DISPLAYUNIT_FORMAT, m_CurrencyPair.LotAmount);
                    }

                    if (string.IsNullOrEmpty(m_OrderParas.lotValue))
                    {
                        Decimal tmp;

                        tmp = default(decimal);
                        // A standard lot that cannot be parsed gives 0; when it is an empty
                        // string, the text box is also cleared, so the box shows blank rather than
                        // 0.
                        decimal.TryParse(inforCurrencyPair.StardardLotNumber, out tmp);

                        nudLotNumber.Value = tmp;
                        if (inforCurrencyPair.StardardLotNumber == string.Empty)
                        {
                            txtTempLotNumber.Text = inforCurrencyPair.StardardLotNumber;
                        }
                    }
                }
                Raw raw = Raw.Instance();

                // Looks up the pair's quote in the initial price list; without one, all four quote
                // fields are emptied.
                int priceQuotationIndex = raw.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(price => price.SymbolCode == symbolCode);
                if (priceQuotationIndex >= 0)
                {
                    PriceAndQuotation priceQuotation = raw.InitPriceListAndSetting.PriceAndQuotationDtos[priceQuotationIndex];
                    strBidRate = priceQuotation.BidRate;
                    strAskRate = priceQuotation.AskRate;
                    strSeqNumber = priceQuotation.Seq;
                    strCalcTime = priceQuotation.CalcTime;
                }
                else
                {
                    strBidRate = string.Empty;
                    strAskRate = string.Empty;
                    strSeqNumber = string.Empty;
                    strCalcTime = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update colume calculate rate by new rate
        /// </summary>
        public void UpdateCalculateRate()
        {
            // Recalculates every panel that exists, not only the shown one, so switching tabs
            // shows current numbers; the streaming panel is not included here.
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }
            // for every Order Method;
            if (normalUserCtrl != null)
            {
                normalUserCtrl.CalculateRateOrRatePip();
            }
            if (normalSpecifiedTimeUserCtrl != null)
            {
                normalSpecifiedTimeUserCtrl.CalculateRateOrRatePip();
            }
            if (ocoUserCtrl != null)
            {
                ocoUserCtrl.CalculateRateOrRatePip();
            }
            if (ifDoneUserCtrl != null)
            {
                ifDoneUserCtrl.CalculateRateOrRatePip();
                ifDoneUserCtrl.CalculateRateByPip();
                ifDoneUserCtrl.CaculateExpectedProfitLoss();
            }
            if (ifOcoUserCtrl != null)
            {
                ifOcoUserCtrl.CalculateRateOrRatePip();
                ifOcoUserCtrl.CalculateRateByPip();
                ifOcoUserCtrl.CaculateExpectedProfitLoss();
            }
        }

        /// <summary>
        /// Update view when changing currency pair
        /// </summary>
        public void UpdateByCurrencyPair(bool isRefreshFirstRate)
        {
            // Resets the trigger price input to the pair's precision and then refreshes the shown
            // panel. isRefreshFirstRate is passed on to decide whether the panel reloads its first
            // rate.
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }

            #region DECIMAL PLACES

            int decimalPoint = CtrlCurrencyPairBox.GetDecimalPlaces();
            if (CtrlCurrencyPairBox != null)
            {
                int val;
                nudTriggerPrice.DecimalPlaceFormat = val = CtrlCurrencyPairBox.GetDecimalPlaces();
                decimalPoint = val;

            }
            int integerPart = 6 - decimalPoint;
         
            // The trigger-price input pattern comes from DecimalExpression, filled in with the
            // allowed digit counts. The integer part gets 6 minus the decimal places, so a pair
            // with 3 decimals allows 3 integer digits.
            _triggerPriceRegex = Common.DecimalExpression.Replace(Common.ReplaceToMaxInt, integerPart.ToString());
            _triggerPriceRegex = _triggerPriceRegex.Replace(Common.ReplaceToMaxDec, decimalPoint.ToString());

          
            // With 3 decimals the factor is 1000, so the maximum is 9999999999 / 1000 =
            // 9999999.999 and each step is 0.001.
            decimal decimalFactor = (decimal)Math.Pow(10, decimalPoint);
            nudTriggerPrice.Maximum = (Decimal)9999999999 / decimalFactor;
            nudTriggerPrice.Minimum = (Decimal)0;
            nudTriggerPrice.Increment = (Decimal)(1) / decimalFactor;
            nudTriggerPrice.DecimalPlaces = decimalPoint;

            #endregion
            // Only the shown panel gets the new decimal places. The streaming panel is given the
            // market conditions and the quote twice, once to store and once to redraw.
            switch (iOrderMethod)
            {
                case Penguin.AppCode.Common.HRSFX060000_NORMAL:
                    if (normalUserCtrl == null)
                        break;
                    normalUserCtrl.UpdateDecimalPlaces(isRefreshFirstRate);
                    break;
                case Penguin.AppCode.Common.HRSFX060000_NORMALSPECIFIEDTIME:
                    if (normalSpecifiedTimeUserCtrl == null)
                        break;
                    normalSpecifiedTimeUserCtrl.UpdateDecimalPlaces(isRefreshFirstRate);
                    break;
                case Penguin.AppCode.Common.HRSFX060000_OCO:
                    if (ocoUserCtrl == null)
                        break;
                    ocoUserCtrl.UpdateDecimalPlaces(true, isRefreshFirstRate);
                    break;
                case Penguin.AppCode.Common.HRSFX060000_IFDONE:
                    if (ifDoneUserCtrl == null)
                        break;
                    ifDoneUserCtrl.UpdateDecimalPlaces(true, isRefreshFirstRate);
                    break;
                case Penguin.AppCode.Common.HRSFX060000_IFOCO:
                    if (ifOcoUserCtrl == null)
                        break;
                    ifOcoUserCtrl.UpdateDecimalPlaces(true, isRefreshFirstRate);
                    break;
                case Penguin.AppCode.Common.HRSFX060000_STREAMMING:
                    if (streammingUserCtrl != null)
                    {
                        streammingUserCtrl.SetMarketCondition(m_CurrencyPair);
                        streammingUserCtrl.SetAskBidRate(strBidRate, strAskRate, strSeqNumber, strCalcTime);
                        streammingUserCtrl.UpdateByCurrencyPair(strBidRate, strAskRate, strSeqNumber, strCalcTime);
                    }
                    break;
            }
        }

        /// <summary>
        /// _triggerPriceTmp is the last accepted trigger text, _triggerPriceRegex the pattern built
        /// by UpdateByCurrencyPair, and startIndex the caret position recorded on key down.
        /// </summary>
        private string _triggerPriceTmp;
        private string _triggerPriceRegex;
        private int startIndex;

        /// <summary>
        /// Check whether the given order method is selected
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        private bool CheckSelectedOrderMethod(Common.OrderMethod method)
        {
            // Compares the selected tab value with the enum's integer as text, which works because
            // tab values are dictionary keys as strings; with no selected tab the answer is false.
            if (orderMethodsTabHeader.SelectedItem != null)
            {
                if (orderMethodsTabHeader.SelectedValue.Equals(((int)method).ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Validate Form Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX060000_Load(object sender, EventArgs e)
        {
            // Order matters: handlers are attached first, the inner text boxes are captured before
            // Init hooks them, Init builds the data, and a saved setting is applied last, over
            // Init's defaults.
            this.rdbSell.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            this.rdbBuy.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            this.crossOrderYesRadButton.CheckedChanged += new EventHandler(CrossOrderYesRadButton_CheckedChanged);
            this.crossOrderNoneRadButton.CheckedChanged += new EventHandler(CrossOrderNoneRadButton_CheckedChanged);
            this.ctmnsLotList.Closed += new ToolStripDropDownClosedEventHandler(ctmnsLotList_Closed);
            this.ctmnsTriggerPriceList.Closed += new ToolStripDropDownClosedEventHandler(ctmnsLotList_Closed);

            txtTempLotNumber = ((TextBox)nudLotNumber.Controls[1]);
            txtTempTriggerPrice = ((TextBox)nudTriggerPrice.Controls[1]);
            txtTempTriggerPrice.Text = string.Empty;

            txtTempLotNumber.ImeMode = ImeMode.Disable;

            this.Init();

            InitLotList();
            CommonUtility.SetupRateButtons(this.btnTriggerPriceValue_1, btnTriggerPriceValue_2,
                btnTriggerPriceValue_3, btnTriggerPriceValue_extend, ctmnsTriggerPriceList, _culInfo);
            mdidlg.BtnTriggerStateChange += mdidlg_BtnTriggerStateChange;
            // The trigger button always starts off; a loaded setting may switch it on below.
            mdidlg.BtnTriggerState = false;
            if (isLoadSetting && loadsetting != null)
            {
                // Selecting the saved tab builds that method's panel through ChangeControl; the
                // panel's LoadSetting call at the end of this block needs it.
                orderMethodsTabHeader.SelectItemByValue(loadsetting.OrderMethod);
                if (!string.IsNullOrEmpty(loadsetting.CurrencyPair))
                {
                    cbbCurrencyPair.SelectedValue = loadsetting.CurrencyPair;
                }
                else
                {
                    cbbCurrencyPair.SelectedIndex = 0;
                }
                if (loadsetting.CrossOrder.Equals(crossOrderNoneRadButton.Tag.ToString()))
                {
                    crossOrderNoneRadButton.Checked = true;
                }
                else
                {
                    crossOrderYesRadButton.Checked = true;
                }

                // The saved common string needs at least two comma-separated fields: field 0 is
                // the lot (blank clears the box) and field 1 the side code.
                String[] arrayString = strArrayCommon.Split(Penguin.AppCode.Common.COMMA);

                if (!String.IsNullOrEmpty(arrayString[0]))
                {
                    nudLotNumber.Value = Decimal.Parse(arrayString[0]);
                }
                else
                {
                    ((TextBox)nudLotNumber.Controls[1]).Text = string.Empty;
                }

                // The saved side is ignored when the restored method is streaming.
                if (iOrderMethod != Penguin.AppCode.Common.HRSFX060000_STREAMMING)
                {
                    if (arrayString[1].Equals(Penguin.AppCode.Common.SELL.ToString()))
                    {
                        rdbSell.Checked = true;
                    }
                    else if (arrayString[1].Equals(Penguin.AppCode.Common.BUY.ToString()))
                    {
                        rdbBuy.Checked = true;
                    }
                }
                chbRemainOrder.Checked = loadsetting.IsRemainOrder;
                chbDisplayConfirm.Checked = loadsetting.IsDisplayConfirm;
                mdidlg.BtnTriggerState = loadsetting.IsTriggerOn;
                chkTriggerPrice.Checked = loadsetting.IsTriggerCheck;
                isShowPossibleLot = loadsetting.Is_ShowPossibleLot;
                if (!string.IsNullOrEmpty(loadsetting.TriggerPrice))
                {
                    // The value is set for calculations and the text mirrored, so the box shows
                    // the saved text exactly.
                    nudTriggerPrice.Value = decimal.Parse(loadsetting.TriggerPrice);
                    txtTempTriggerPrice.Text = loadsetting.TriggerPrice;
                }
                else
                {
                    txtTempTriggerPrice.Text = string.Empty;
                }
                // Each panel restores its own fields; the IF and OCO panels also receive the
                // second part of the saved string.
                switch (int.Parse(loadsetting.OrderMethod))
                {
                    case Penguin.AppCode.Common.HRSFX060000_NORMAL:
                        normalUserCtrl.LoadSetting(strArrayCommon);
                        break;
                    case Penguin.AppCode.Common.HRSFX060000_NORMALSPECIFIEDTIME:
                        normalSpecifiedTimeUserCtrl.LoadSetting(strArrayCommon);
                        break;
                    case Penguin.AppCode.Common.HRSFX060000_IFDONE:
                        ifDoneUserCtrl.LoadSetting(strArrayCommon, strDoneOCOSetting);
                        break;
                    case Penguin.AppCode.Common.HRSFX060000_OCO:
                        ocoUserCtrl.LoadSetting(strArrayCommon, strDoneOCOSetting);
                        break;
                    case Penguin.AppCode.Common.HRSFX060000_IFOCO:
                        ifOcoUserCtrl.LoadSetting(strArrayCommon, strDoneOCOSetting);
                        break;
                    case Penguin.AppCode.Common.HRSFX060000_STREAMMING:
                        streammingUserCtrl.LoadSetting(strArrayCommon);
                        this.streammingUserCtrl.SetHeaderParent();
                        break;
                }

            }
            else
            {
                isShowPossibleLot = OperationSetting.Instance().ShowPossibleLot == 1;
            }

            m_IsLoadComplete = true;

            // Position clamping is skipped when either coordinate is exactly -1000.
            if (this.Location.X != -1000)
            {
                if (this.Location.Y != -1000)
                {
                    HRSFX002000.MakeValidFormLocation(this);
                }
            }
            LoadPossibleLoadSetting(isShowPossibleLot);
            this.Show();
        }

        /// <summary>
        /// CrossOrderNoneRadButton_CheckedChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrossOrderNoneRadButton_CheckedChanged(object sender, EventArgs e)
        {
            // Warns only when None becomes checked and a known earlier choice (above zero)
            // differed from None's Tag; the initial -1 never warns.
            if (crossOrderNoneRadButton.Checked && m_PreCrossOrder > 0 && m_PreCrossOrder != (int)this.crossOrderNoneRadButton.Tag)
            {
                if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                {
                    // IF methods and other methods show different explanation texts; the answer
                    // arrives in OnCloseCrossOrderWarningDialog.
                    if (CheckSelectedOrderMethod(Common.OrderMethod.IF_DONE) || CheckSelectedOrderMethod(Common.OrderMethod.IF_OCO))
                    {
                        System.Resources.ResourceManager resorceManagerSettings = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
                        System.Resources.ResourceManager resorceManagerMsg = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));

                        CommonUtility.ShowConfirmMessage(resorceManagerSettings.GetString("HRSFX031006_ID_1", _culInfo),
                            resorceManager.GetString("HRSFX060000_ID_43", _culInfo),
                            resorceManager.GetString("HRSFX060000_ID_44", _culInfo),
                            resorceManagerMsg.GetString("HRSFX060000_ID_1", _culInfo), string.Format(resorceManagerSettings.GetString("HRSFX031006_ID_2", _culInfo), Environment.NewLine), this,
                            new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog), true);
                    }
                    else
                    {
                        System.Resources.ResourceManager resorceManagerSettings = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
                        System.Resources.ResourceManager resorceManagerMsg = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        System.Resources.ResourceManager resorceManager = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));

                        CommonUtility.ShowConfirmMessage(resorceManagerSettings.GetString("HRSFX031006_ID_1", _culInfo), resorceManager.GetString("HRSFX060000_ID_43", _culInfo),
                            resorceManager.GetString("HRSFX060000_ID_44", _culInfo), resorceManagerMsg.GetString("HRSFX060000_ID_1", _culInfo),
                            string.Format(resorceManagerSettings.GetString("HRSFX031006_ID_3", _culInfo), Environment.NewLine),
                            this, new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog), true);
                    }
                }
                else
                {
                    // With warnings turned off, None is accepted at once as the new baseline.
                    this.m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
                }
            }
        }

        #region CrossOrderYesRadButton_CheckedChanged, NudLotNumber_ValueChanged

        /// <summary>
        /// CrossOrderYesRadButton_CheckedChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrossOrderYesRadButton_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to Yes never warns; it only records Yes as the baseline.
            if (crossOrderYesRadButton.Checked)
            {
                this.m_PreCrossOrder = (int)crossOrderYesRadButton.Tag;
            }
        }

        private void NudLotNumber_ValueChanged(object sender, EventArgs e)
        {
            // The lot value is truncated to an int and passed as the timer interval, so 12 gives
            // 12.
            if (_orderSafetyTimer != null)
                _orderSafetyTimer.SetTimerInterval((int)this.nudLotNumber.Value);
        }

        #endregion

        /// <summary>
        /// OnShown event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Margin updates start only once the form is shown and are stopped in OnFormClosing.
            // The cross order in effect now becomes the baseline for the change warning.
            this.Invalidate();
            AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(PushMarginThread_UpdateMargin);
            m_PreCrossOrder = this.CrossOrder;
        }

        /// <summary>
        /// Update possible lot amount
        /// </summary>
        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();
        }

        /// <summary>
        /// Each margin update recomputes the possible-lot amount on the button.
        /// </summary>
        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            UpdatePossibleLotButton();
        }

        #region MOUSE EVENT
        /// <summary>
        /// Handle button cancel mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            // Re-applies the stored tooltip state when the mouse enters, so the tooltip follows
            // the current setting.
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// Handle button order mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// Handle chbRemainOrder mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// Handle chbDisplayConfirm mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// Handle cbbCurrencyPair mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCurrencyPair_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }
        #endregion
        /// <summary>
        /// Handle Panel top paint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            // Draws the border of the side and cross-order panels.
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Hanlde sellbuy checked change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sellBuy_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise this when the side changes; only the one that became checked acts,
            // and nothing happens before Init has created the pair box.
            RadioButton sellbuyControl = (RadioButton)sender;
            if (sellbuyControl != null && sellbuyControl.Checked)
            {
                int sellBuyTypeValue = int.Parse(((RadioButton)sender).Tag.ToString());
                if (CtrlCurrencyPairBox != null)
                {
                    CtrlCurrencyPairBox.SetBidAskImage(sellBuyTypeValue);
                    // The IF panels update their side labels and recalculate, and OCO updates its
                    // second order; the match uses Common.IF_DONE, OCO and IF_OCO.
                    switch (this.OrderMethod)
                    {
                        case Common.IF_DONE:
                            ifDoneUserCtrl.SetSellBuyLabel();
                            ifDoneUserCtrl.CaculateExpectedProfitLoss();
                            ifDoneUserCtrl.CalculateRateByPip();
                            break;
                        case Common.OCO:
                            ocoUserCtrl.UpdateStatusOCO2();
                            break;
                        case Common.IF_OCO:
                            ifOcoUserCtrl.SetSellBuyLabel();
                            ifOcoUserCtrl.CaculateExpectedProfitLoss();
                            ifOcoUserCtrl.CalculateRateByPip();
                            break;
                    }
                    ctrlCommon = GetCommonControl(this.OrderMethod);
                    if (ctrlCommon != null)
                    {
                        // The shared control updates its bid/ask stop text for the new side; a
                        // failing recalculation is ignored.
                        ctrlCommon.UpdateBidAskStopText(sellBuyTypeValue);
                        try
                        {
                            ctrlCommon.CalculateRateOrRatePip();
                        }
                        catch
                        {
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Handle order method tab header selected item change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void orderMethodsTabHeader_SelectedChanged(object sender, EventArgs e)
        {
            // Handles a tab change. The None cross-order handler is detached while defaults are
            // applied, so resetting cross order here raises no warning; it is attached again at
            // the end.
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }
            
                this.crossOrderNoneRadButton.CheckedChanged -= new EventHandler(CrossOrderNoneRadButton_CheckedChanged);
                // Records the selected tab's position and width on the flow panel.
                flPanelTop.XSelectedT = orderMethodsTabHeader.SelectedItem.Location.X;
                flPanelTop.WidhtSelectedT = orderMethodsTabHeader.SelectedItem.Size.Width;
                int selectedOrderMethod = int.Parse(orderMethodsTabHeader.SelectedValue);

                // Everything below runs only when the method really changes; iOrderMethod is set
                // before ChangeControl, while iPreOrderMethod still names the old method.
                if (iOrderMethod != selectedOrderMethod )
                {
                    this.iOrderMethod = selectedOrderMethod;
                    ChangeControl();
                    OperationSetting operSetting = OperationSetting.Instance();
                    if (CheckSelectedOrderMethod(Penguin.AppCode.Common.OrderMethod.Streamming))
                    {
                        // Streaming disables the order button and the confirm box. Remain comes
                        // from the streaming setting the first time and from the user's last
                        // streaming choice after that, while confirm comes from the setting every
                        // time.
                        this.btnOrder.Enabled = false;
                        this.chbDisplayConfirm.Enabled = false;

                        // Set defalut value for remain order and remain order setting.
                        if (!m_IsFirstShowStreaming)
                        {
                            // Setting Checked raises chbRemainOrder_CheckedChanged, which stores
                            // the value for streaming because the streaming tab is already
                            // selected.
                            this.chbRemainOrder.Checked = operSetting.RemainStreammingOrderScreen == Common.OPEN_ORDER_TRIGGER.TEXT;
                            this.m_IsFirstShowStreaming = true;
                        }
                        else
                        {
                            this.chbRemainOrder.Checked = m_isRemainOrderStreaming;
                        }
                        this.chbDisplayConfirm.Checked = operSetting.ShowConfirmStreammingOrderScreen == Common.OPEN_ORDER_TRIGGER.TEXT;
                        this.CtrlCurrencyPairBox.HideBidAskImage();
                        if (this.streammingUserCtrl != null)
                        {
                            this.streammingUserCtrl.SetHeaderParent();
                        }
                        this.CtrlCurrencyPairBox.DisableDrawFrame();
                        this.UpdateByCurrencyPair(false);
                    }
                    else
                    {
                        this.btnOrder.Enabled = true;
                        this.chbDisplayConfirm.Enabled = true;
                        // Set defalut value for remain order and remain order setting.
                        if (this.IsFirstOrderMethod)
                        {
                            // The first non-streaming tab takes remain and confirm from
                            // OperationSetting; later switches restore the user's own values.
                            this.chbRemainOrder.Checked = operSetting.RemainOrderScreen == Common.OPEN_ORDER_TRIGGER.TEXT;
                            this.chbDisplayConfirm.Checked = operSetting.ShowConfirmOrderScreen == Common.OPEN_ORDER_TRIGGER.TEXT;
                            this.IsFirstOrderMethod = false;
                        }
                        else
                        {
                            this.chbRemainOrder.Checked = m_isRemainOrder;
                            this.chbDisplayConfirm.Checked = this.IsShowConfirm;
                        }
                        this.CtrlCurrencyPairBox.SetBidAskImage();

                        this.CtrlCurrencyPairBox.SetDrawFrame();

                        // Coming back from streaming, the first rate is refreshed only when the
                        // new panel's pair differs from the streaming panel's; for example,
                        // streaming on one pair and a normal panel last used on another refreshes
                        // it.
                        if (iPreOrderMethod == Common.HRSFX060000_STREAMMING)
                        {
                            bool isCheckUpdate = false;
                            if (iOrderMethod == Common.HRSFX060000_NORMAL)
                            {
                                if (normalUserCtrl != null)
                                {
                                    if (normalUserCtrl.SymbolCode != streammingUserCtrl.SymbolCode)
                                        isCheckUpdate = true;
                                }
                            }
                            else if (iOrderMethod == Common.HRSFX060000_OCO)
                            {
                                if (ocoUserCtrl != null)
                                {
                                    if (ocoUserCtrl.SymbolCode != streammingUserCtrl.SymbolCode)
                                        isCheckUpdate = true;
                                }
                            }
                            else if (iOrderMethod == Common.HRSFX060000_IFDONE)
                            {
                                if (ifDoneUserCtrl != null)
                                {
                                    if (ifDoneUserCtrl.SymbolCode != streammingUserCtrl.SymbolCode)
                                        isCheckUpdate = true;
                                }
                            }
                            else if (iOrderMethod == Common.HRSFX060000_IFOCO)
                            {
                                if (ifOcoUserCtrl != null)
                                {
                                    if (ifOcoUserCtrl.SymbolCode != streammingUserCtrl.SymbolCode)
                                        isCheckUpdate = true;
                                }
                            }

                            if (isCheckUpdate)
                            {
                                this.UpdateByCurrencyPair(true);
                            }
                            else
                            {
                                this.UpdateByCurrencyPair(false);
                            }

                        }
                        else
                        {
                            this.UpdateByCurrencyPair(false);
                        }

                        // After a non-streaming switch the panels keep their rate rather than take
                        // a new one, until a currency change sets the flag again.
                        this._isGetNewRateValue = false;
                        if (CheckSelectedOrderMethod(Common.OrderMethod.NormalSpecifiedTime))
                        {
                            if (normalSpecifiedTimeUserCtrl != null)
                            {
                                normalSpecifiedTimeUserCtrl.ControlCommon.SetHeaderParent();
                            }
                        }
                        else
                        {
                            this.mdidlg.LabelTitle = String.Empty;
                        }
                    }
                    // Updated only after ChangeControl, so the next switch knows which panel to
                    // take inputs from.
                    iPreOrderMethod = int.Parse(this.orderMethodsTabHeader.SelectedValue);

                    // Every method change resets cross order to the configured default for its
                    // group, replacing the user's earlier choice.
                    if (CheckSelectedOrderMethod(Common.OrderMethod.IF_DONE) || CheckSelectedOrderMethod(Common.OrderMethod.IF_OCO))
                    {
                        if (InitValueSetting.Instance().IFCrossOrder.Equals(crossOrderNoneRadButton.Tag))
                        {
                            crossOrderNoneRadButton.Checked = true;
                        }
                        else
                        {
                            crossOrderYesRadButton.Checked = true;
                        }
                    }
                    else
                    {
                        if (InitValueSetting.Instance().CrossOrder.Equals(crossOrderNoneRadButton.Tag))
                        {
                            crossOrderNoneRadButton.Checked = true;
                        }
                        else
                        {
                            crossOrderYesRadButton.Checked = true;
                        }
                    }

                    ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
                }

                this.crossOrderNoneRadButton.CheckedChanged += new EventHandler(CrossOrderNoneRadButton_CheckedChanged);
            
        }

        /// <summary>
        /// Handle TextChanged event of TempLot Number textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempLotNumber_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a number, or that contains Common.DOT, is cleared, so lots stay
            // whole numbers; clearing raises this handler again with empty text.
            if (!Common.IsNumber(((TextBox)sender).Text) || ((TextBox)sender).Text.Contains(Penguin.AppCode.Common.DOT))
            {
                ((TextBox)sender).Text = "";
                return;
            }

            // Blank text sets the lot to 0 while keeping the box blank.
            if (string.IsNullOrEmpty(txtTempLotNumber.Text))
            {
                this.nudLotNumber.Value = 0;
                this.txtTempLotNumber.Text = string.Empty;
            }

            // IF panels keep their own copy of the lot and are told the new value; expected loss
            // is then recalculated.
            switch (this.iOrderMethod)
            {
                case Common.IF_DONE:
                    if (this.ifDoneUserCtrl == null)
                        return;
                    ifDoneUserCtrl.UpdateLotNumber(nudLotNumber.Value);
                    break;
                case Common.IF_OCO:
                    if (this.ifOcoUserCtrl == null)
                        return;
                    ifOcoUserCtrl.UpdateLotNumber(nudLotNumber.Value);
                    break;
            }
            CaculateExpectedLoss();
        }

        /// <summary>
        /// Handle cbb Currency Pair selected index change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores an empty selection and a re-selection of the pair already loaded.
            if (cbbCurrencyPair.SelectedValue == null || (strSymbolCode != null && strSymbolCode.Equals(cbbCurrencyPair.SelectedValue.ToString())))
            {
                return;
            }

            // Any trigger price belongs to the previous pair, so it is reset.
            nudTriggerPrice.Value = 0;
            txtTempTriggerPrice.Text = string.Empty;
            strSymbolCode = cbbCurrencyPair.SelectedValue.ToString();
            // The row selected by data binding is skipped when it is not the requested pair:
            // strSymbolCode is updated, but nothing is loaded until the requested pair is
            // selected.
            if (IsFirstCurrency && strSymbolCode != strPreCurrencyPair && !string.IsNullOrEmpty(strPreCurrencyPair) && cbbCurrencyPair.SelectedIndex == 0)
            {
                IsFirstCurrency = false;
                return;
            }
            IsFirstCurrency = false;
            strPreCurrencyPair = strSymbolCode;
            // Loads the pair's master data and quote, then refreshes the pair box and the decimal
            // places of the shown panel with a first-rate refresh.
            GetCurrencyPairData(strSymbolCode);
            CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);

            CtrlCurrencyPairBox.NowBidRate = strBidRate;
            CtrlCurrencyPairBox.NowAskRate = strAskRate;
            CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);

            UpdateByCurrencyPair(true);
            ctrlCommon = GetCommonControl(iOrderMethod);
            if (orderMethodsTabHeader.SelectedItem != null)
            {
                if (CheckSelectedOrderMethod(Common.OrderMethod.Streamming))
                {
                    CtrlCurrencyPairBox.HideBidAskImage();
                    // Streaming, and conditions that execute immediately or when a price is
                    // delivered, take a fresh rate for the new pair.
                    _isGetNewRateValue = true;
                }
                else if (ctrlCommon != null)
                {
                    if (ctrlCommon.ExeConditionValue == Common.HRSFX060000_EXE_CONDITION_IMMEDIATELY || ctrlCommon.ExeConditionValue == Common.HRSFX060000_EXE_CONDITION_PRICE_DELIVERED)
                    {
                        _isGetNewRateValue = true;
                    }
                }
            }

            int decimalPoint = 0;
            // With DecimalEffectDigit "3" the default format is padded with '0' to 5 characters;
            // unparsable text gives 0 and a width of 2, and PadRight never shortens the format.
            int.TryParse(m_CurrencyPair.DecimalEffectDigit, out decimalPoint);
            strFormatDecimalPlaces = PenguinFormat.PRICE_ON_SCREEN_FORMAT_DEFAULT;
            strFormatDecimalPlaces = strFormatDecimalPlaces.PadRight(decimalPoint + 2, '0');

            // Leaving the extra row for a pair that is not visible rebuilds the combo without that
            // row.
            if (strSymbolCode != strCurNotExistSetting && !string.IsNullOrEmpty(strCurNotExistSetting))
            {
                this.InitDataForCbbCurrencyPair();
            }

            this.CaculateExpectedLoss();
            if (this.MenuItemWindowManagement != null)
            {
                // The window-menu entry shows the title, "[" and the pair text.
                this.MenuItemWindowManagement.Text = this.Text + "[" + m_CurrencyPair.SymbolText;
            }
            UpdatePossibleLotButton();
        }

        /// <summary>
        /// Handle button cancel click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handle button order click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The order runs only when the safety timer reports that it is safe to proceed;
            // otherwise the click does nothing.
            if (_orderSafetyTimer.IsSafety())
            {
                ProccessOrder();
            }
        }

        /// <summary>
        /// Handle chbDisplayConfirm check changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // The confirm choice is remembered only for non-streaming methods; the button text and
            // tooltip follow every change.
            if (this.OrderMethod != Common.HRSFX060000_STREAMMING)
            {
                this.IsShowConfirm = chbDisplayConfirm.Checked;
            }
            // Write code set text & tooltip for Order button
            Penguin.AppCode.Common.setTextBtnOrder(btnOrder, toolTipHRSFX06000, chbDisplayConfirm.Checked, _culInfo);
        }

        /// <summary>
        /// PanelBottom mouse move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelBottom_MouseMove(object sender, MouseEventArgs e)
        {
            // WinForms shows no tooltip on disabled controls, so this shows one by hand for a
            // disabled child under the cursor whose runtime type is exactly CheckBox or PCButton.
            if (panelBottom.GetChildAtPoint(e.Location) != null)
            {
                Control con = null;
                if (panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(CheckBox)
                    || panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(PCButton))
                {
                    con = panelBottom.GetChildAtPoint(e.Location);
                }

                if (con != null)
                {
                    // Moving to a different disabled control hides the old tooltip and shows the
                    // new one 20 pixels below the cursor hotspot for
                    // Common.WAIT_TIME_TO_HIDE_TOOLTIP.
                    if (!con.Enabled && _currentToolTipControl != con && _currentToolTipControl != null)
                    {
                        toolTipHRSFX06000.Hide(_currentToolTipControl);
                        string toolTip = toolTipHRSFX06000.GetToolTip(con);
                        int mouceX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int mouceY = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                        toolTipHRSFX06000.Show(toolTip, con, mouceX, mouceY + 20, Common.WAIT_TIME_TO_HIDE_TOOLTIP);
                        _currentToolTipControl = con;
                    }
                    if (!con.Enabled && _currentToolTipControl == null)
                    {
                        string toolTip = toolTipHRSFX06000.GetToolTip(con);
                        int mouceX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int mouceY = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                        toolTipHRSFX06000.Show(toolTip, con, mouceX, mouceY + 20, Common.WAIT_TIME_TO_HIDE_TOOLTIP);
                        _currentToolTipControl = con;
                    }
                    return;
                }
                // Over an enabled control, another child or empty space, any tooltip shown by hand
                // is hidden and forgotten.
                if (_currentToolTipControl != null)
                {
                    toolTipHRSFX06000.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
                return;
            }
            if (_currentToolTipControl != null)
            {
                toolTipHRSFX06000.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// PanelBottom mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelBottom_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel hides any tooltip shown by hand.
            if (_currentToolTipControl != null)
            {
                toolTipHRSFX06000.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Handle Remain Order checked chage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbRemainOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Remain is stored separately for streaming and for other methods, so each mode keeps
            // its own choice.
            if (CheckSelectedOrderMethod(Common.OrderMethod.Streamming))
            {
                this.m_isRemainOrderStreaming = this.chbRemainOrder.Checked;
            }
            else
            {
                this.m_isRemainOrder = this.chbRemainOrder.Checked;
            }
        }

        /// <summary>
        /// Drop-down state shared by the lot and trigger arrow buttons: a menu is shown on click
        /// while m_IsAutoClose is false, and ctmnsLotList_Closed sets it false when either menu
        /// closes after being shown.
        /// </summary>
        private bool m_IsMenuShowed = false;
        private bool m_IsAutoClose = false;
        private IContainer components;

        /// <summary>
        /// Disposes the designer components, such as the tooltip and context menus, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Designer layout. flPanelTop flows top-down through the top settings, the trigger panel,
        /// the method container and the bottom buttons; it and the form auto-size, which is why
        /// ChangeControl lays them out again after each swap.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX060000));
            this.contextMenuStripAlertSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cellToolStripMenuItemCreateAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCrossOrder = new System.Windows.Forms.Label();
            this.cbbCurrencyPair = new Penguin.Controls.CustomControl.MultipleColorTextCombobox();
            this.btnOrder = new Penguin.Controls.Components.PCButton();
            this.chbDisplayConfirm = new Penguin.Controls.CustomCheckbox();
            this.chbRemainOrder = new Penguin.Controls.CustomCheckbox();
            this.panelCurrencyPairBox = new System.Windows.Forms.Panel();
            this.orderMethodsTabHeader = new Penguin.Controls.TabHeaderControl();
            this.flPanelTop = new Penguin.Controls.PFlowLayoutPanel();
            this.panelTop = new Penguin.Controls.PFlowLayoutPanel();
            this.sellBuyPanel = new System.Windows.Forms.Panel();
            this.pnCurrencySetting = new System.Windows.Forms.Panel();
            this.rdbBuy = new Penguin.Controls.PCRadioButton();
            this.rdbSell = new Penguin.Controls.PCRadioButton();
            this.crossOrderPanel = new System.Windows.Forms.Panel();
            this.crossOrderNoneRadButton = new Penguin.Controls.PCRadioButton();
            this.crossOrderYesRadButton = new Penguin.Controls.PCRadioButton();
            this.lotNumberPanel = new System.Windows.Forms.Panel();
            this.lotUnitLabel = new System.Windows.Forms.Label();
            this.lblLotNumber = new System.Windows.Forms.Label();
            this.lot4Button = new Penguin.Controls.Components.PCButton();
            this.nudLotNumber = new Penguin.Controls.Components.PCNumericUpDown();
            this.lot3Button = new Penguin.Controls.Components.PCButton();
            this.btnLotValue = new Penguin.Controls.Components.PCCircleButton();
            this.lot2Button = new Penguin.Controls.Components.PCButton();
            this.lot1Button = new Penguin.Controls.Components.PCButton();
            this.pnPossibleLot = new System.Windows.Forms.Panel();
            this.lblPossibleLotTitle = new System.Windows.Forms.Label();
            this.lblPossibleLotExplain = new System.Windows.Forms.Label();
            this.btnPossibleLot = new Penguin.Controls.Components.PCButton();
            this.pnlTriggerPrice = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnTriggerPriceValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerPriceValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerPriceValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTriggerPriceValue_extend = new Penguin.Controls.Components.PCCircleButton();
            this.nudTriggerPrice = new Penguin.Controls.Components.PCNumericUpDown();
            this.chkTriggerPrice = new Penguin.Controls.CustomCheckbox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Penguin.Controls.Components.PCButton();
            this.toolTipHRSFX06000 = new System.Windows.Forms.ToolTip(this.components);
            this.ctmnsLotList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmnsTriggerPriceList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripAlertSetting.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.sellBuyPanel.SuspendLayout();
            this.crossOrderPanel.SuspendLayout();
            this.lotNumberPanel.SuspendLayout();
            this.pnPossibleLot.SuspendLayout();
            this.pnlTriggerPrice.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();

            this.mdidlg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("title-bar_className")));
            this.mdidlg.Size = new System.Drawing.Size(323, 20);
            // 
            // contextMenuStripAlertSetting
            // 
            this.contextMenuStripAlertSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripAlertSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cellToolStripMenuItemCreateAlert });
            this.contextMenuStripAlertSetting.Name = "contextMenuStripAlertSetting";
            this.contextMenuStripAlertSetting.Size = new System.Drawing.Size(221, 28);
            // 
            // cellToolStripMenuItemCreateAlert
            // 
            this.cellToolStripMenuItemCreateAlert.Name = "cellToolStripMenuItemCreateAlert";
            this.cellToolStripMenuItemCreateAlert.Size = new System.Drawing.Size(220, 24);
            this.cellToolStripMenuItemCreateAlert.Click += new System.EventHandler(cellToolStripMenuItemCreateAlert_Click);
            // 
            // lblCrossOrder
            // 
            this.lblCrossOrder.AutoSize = true;
            this.lblCrossOrder.Location = new System.Drawing.Point(3, 3);
            this.lblCrossOrder.Name = "lblCrossOrder";
            this.lblCrossOrder.Size = new System.Drawing.Size(72, 13);
            this.lblCrossOrder.TabIndex = 5;
            // 
            // cbbCurrencyPair
            // 
            this.cbbCurrencyPair.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCurrencyPair.FormattingEnabled = true;
            this.cbbCurrencyPair.Location = new System.Drawing.Point(3, 3);
            this.cbbCurrencyPair.Name = "cbbCurrencyPair";
            this.cbbCurrencyPair.Size = new System.Drawing.Size(105, 20);
            this.cbbCurrencyPair.TabIndex = 1;
            this.cbbCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cbbCurrencyPair_SelectedIndexChanged);
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Location = new System.Drawing.Point(43, 25);
            this.btnOrder.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new System.Drawing.Size(100, 23);
            this.btnOrder.TabIndex = 5;
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = System.Drawing.Color.Empty;
            this.chbDisplayConfirm.Location = new System.Drawing.Point(171, 6);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new System.Drawing.Size(97, 16);
            this.chbDisplayConfirm.TabIndex = 4;
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new System.EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // chbRemainOrder
            // 
            this.chbRemainOrder.AutoSize = true;
            this.chbRemainOrder.DisableForeColor = System.Drawing.Color.Empty;
            this.chbRemainOrder.Location = new System.Drawing.Point(35, 6);
            this.chbRemainOrder.Name = "chbRemainOrder";
            this.chbRemainOrder.Size = new System.Drawing.Size(87, 16);
            this.chbRemainOrder.TabIndex = 3;
            this.chbRemainOrder.UseVisualStyleBackColor = true;
            this.chbRemainOrder.CheckedChanged += new System.EventHandler(this.chbRemainOrder_CheckedChanged);
            // 
            // panelCurrencyPairBox
            // 
            this.panelCurrencyPairBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelCurrencyPairBox.Location = new System.Drawing.Point(15, 26);
            this.panelCurrencyPairBox.Margin = new System.Windows.Forms.Padding(0);
            this.panelCurrencyPairBox.Name = "panelCurrencyPairBox";
            this.panelCurrencyPairBox.Size = new System.Drawing.Size(292, 86);
            this.panelCurrencyPairBox.TabIndex = 99;
            // 
            // orderMethodsTabHeader
            // 
            this.orderMethodsTabHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.orderMethodsTabHeader.BackColor = System.Drawing.Color.Transparent;
            this.orderMethodsTabHeader.Location = new System.Drawing.Point(3, 112);
            this.orderMethodsTabHeader.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.orderMethodsTabHeader.Name = "orderMethodsTabHeader";
            this.orderMethodsTabHeader.SelectedItem = null;
            this.orderMethodsTabHeader.SelectedTabBorderColor = System.Drawing.Color.White;
            this.orderMethodsTabHeader.SelectedTabForeColor = System.Drawing.Color.White;
            this.orderMethodsTabHeader.Size = new System.Drawing.Size(319, 29);
            this.orderMethodsTabHeader.TabIndex = 0;
            this.orderMethodsTabHeader.SelectedChanged += new System.EventHandler(this.orderMethodsTabHeader_SelectedChanged);
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.Controls.Add(this.pnlTriggerPrice);
            this.flPanelTop.Controls.Add(this.panelContainer);
            this.flPanelTop.Controls.Add(this.panelBottom);
            this.flPanelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelTop.Location = new System.Drawing.Point(3, 141);
            this.flPanelTop.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new System.Windows.Forms.Padding(2);
            this.flPanelTop.Size = new System.Drawing.Size(316, 210);
            this.flPanelTop.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.pnCurrencySetting);
            this.panelTop.Controls.Add(this.pnPossibleLot);
            this.panelTop.Controls.Add(this.lotNumberPanel);
            this.panelTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelTop.WrapContents = false;
            this.panelTop.Location = new System.Drawing.Point(2, 2);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Padding = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(309, 87);
            this.panelTop.TabIndex = 1;
            // 
            // pnCurrencySetting
            // 
            this.pnCurrencySetting.Controls.Add(this.sellBuyPanel);
            this.pnCurrencySetting.Controls.Add(this.cbbCurrencyPair);
            this.pnCurrencySetting.Controls.Add(this.crossOrderPanel);
            this.pnCurrencySetting.Location = new System.Drawing.Point(2, 2);
            this.pnCurrencySetting.Margin = new System.Windows.Forms.Padding(0);
            this.pnCurrencySetting.Name = "pnCurrencySetting";
            this.pnCurrencySetting.Size = new System.Drawing.Size(305, 25);
            this.pnCurrencySetting.TabIndex = 1;
            // 
            // sellBuyPanel
            // 
            this.sellBuyPanel.Controls.Add(this.rdbBuy);
            this.sellBuyPanel.Controls.Add(this.rdbSell);
            this.sellBuyPanel.Location = new System.Drawing.Point(110, 4);
            this.sellBuyPanel.Name = "sellBuyPanel";
            this.sellBuyPanel.Size = new System.Drawing.Size(76, 20);
            this.sellBuyPanel.TabIndex = 108;
            this.sellBuyPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbBuy.Location = new System.Drawing.Point(39, 1);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(39, 16);
            this.rdbBuy.TabIndex = 105;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.DisableForeColor = System.Drawing.Color.Empty;
            this.rdbSell.Location = new System.Drawing.Point(3, 1);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(38, 16);
            this.rdbSell.TabIndex = 104;
            this.rdbSell.TabStop = true;
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // crossOrderPanel
            // 
            this.crossOrderPanel.Controls.Add(this.crossOrderNoneRadButton);
            this.crossOrderPanel.Controls.Add(this.crossOrderYesRadButton);
            this.crossOrderPanel.Controls.Add(this.lblCrossOrder);
            this.crossOrderPanel.Location = new System.Drawing.Point(188, 4);
            this.crossOrderPanel.Name = "crossOrderPanel";
            this.crossOrderPanel.Size = new System.Drawing.Size(115, 20);
            this.crossOrderPanel.TabIndex = 101;
            this.crossOrderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // crossOrderNoneRadButton
            // 
            this.crossOrderNoneRadButton.AutoSize = true;
            this.crossOrderNoneRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderNoneRadButton.Location = new System.Drawing.Point(74, 1);
            this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
            this.crossOrderNoneRadButton.Size = new System.Drawing.Size(34, 16);
            this.crossOrderNoneRadButton.TabIndex = 7;
            this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
            // 
            // crossOrderYesRadButton
            // 
            this.crossOrderYesRadButton.AutoSize = true;
            this.crossOrderYesRadButton.Checked = true;
            this.crossOrderYesRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.crossOrderYesRadButton.Location = new System.Drawing.Point(33, 1);
            this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
            this.crossOrderYesRadButton.Size = new System.Drawing.Size(39, 16);
            this.crossOrderYesRadButton.TabIndex = 6;
            this.crossOrderYesRadButton.TabStop = true;
            this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
            // 
            // lotNumberPanel
            // 
            this.lotNumberPanel.Controls.Add(this.lotUnitLabel);
            this.lotNumberPanel.Controls.Add(this.lblLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot4Button);
            this.lotNumberPanel.Controls.Add(this.nudLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot3Button);
            this.lotNumberPanel.Controls.Add(this.btnLotValue);
            this.lotNumberPanel.Controls.Add(this.lot2Button);
            this.lotNumberPanel.Controls.Add(this.lot1Button);
            this.lotNumberPanel.Location = new System.Drawing.Point(3, 3);
            this.lotNumberPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lotNumberPanel.Name = "lotNumberPanel";
            this.lotNumberPanel.Size = new System.Drawing.Size(286, 25);
            this.lotNumberPanel.TabIndex = 0;
            // 
            // lotUnitLabel
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new System.Drawing.Point(4, 14);
            this.lotUnitLabel.Name = "lotUnitLabel";
            this.lotUnitLabel.Size = new System.Drawing.Size(46, 13);
            this.lotUnitLabel.TabIndex = 113;
            // 
            // lblLotNumber
            // 
            this.lblLotNumber.AutoSize = true;
            this.lblLotNumber.Location = new System.Drawing.Point(4, 1);
            this.lblLotNumber.Name = "lblLotNumber";
            this.lblLotNumber.Size = new System.Drawing.Size(69, 13);
            this.lblLotNumber.TabIndex = 106;
            // 
            // lot4Button
            // 
            this.lot4Button.BackColor = System.Drawing.Color.Transparent;
            this.lot4Button.Location = new System.Drawing.Point(231, 3);
            this.lot4Button.Name = "lot4Button";
            this.lot4Button.ReadOnly = false;
            this.lot4Button.Size = new System.Drawing.Size(36, 20);
            this.lot4Button.TabIndex = 112;
            this.lot4Button.UseVisualStyleBackColor = true;
            this.lot4Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // nudLotNumber
            // 
            this.nudLotNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudLotNumber.DecimalPlaceFormat = 0;
            this.nudLotNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudLotNumber.Location = new System.Drawing.Point(66, 4);
            this.nudLotNumber.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudLotNumber.Name = "nudLotNumber";
            this.nudLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudLotNumber.Size = new System.Drawing.Size(56, 19);
            this.nudLotNumber.TabIndex = 102;
            this.nudLotNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLotNumber.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lot3Button
            // 
            this.lot3Button.BackColor = System.Drawing.Color.Transparent;
            this.lot3Button.Location = new System.Drawing.Point(195, 3);
            this.lot3Button.Name = "lot3Button";
            this.lot3Button.ReadOnly = false;
            this.lot3Button.Size = new System.Drawing.Size(36, 20);
            this.lot3Button.TabIndex = 111;
            this.lot3Button.UseVisualStyleBackColor = true;
            this.lot3Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // btnLotValue
            // 
            this.btnLotValue.BackColor = System.Drawing.Color.Transparent;
            this.btnLotValue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLotValue.Location = new System.Drawing.Point(269, 6);
            this.btnLotValue.Name = "btnLotValue";
            this.btnLotValue.ReadOnly = false;
            this.btnLotValue.Size = new System.Drawing.Size(14, 15);
            this.btnLotValue.TabIndex = 103;
            this.btnLotValue.TabStop = false;
            this.btnLotValue.Text = null;
            this.btnLotValue.UseVisualStyleBackColor = false;
            this.btnLotValue.Click += new System.EventHandler(this.btnLotValue_Click);
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = System.Drawing.Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.lot2Button.Location = new System.Drawing.Point(159, 3);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.ReadOnly = false;
            this.lot2Button.Size = new System.Drawing.Size(36, 20);
            this.lot2Button.TabIndex = 110;
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = System.Drawing.Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lot1Button.Location = new System.Drawing.Point(123, 3);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.ReadOnly = false;
            this.lot1Button.Size = new System.Drawing.Size(36, 20);
            this.lot1Button.TabIndex = 109;
            this.lot1Button.UseVisualStyleBackColor = true; 
            this.lot1Button.Click += new System.EventHandler(this.lotButton_Click);
            // 
            // pnPossibleLot
            // 
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotTitle);
            this.pnPossibleLot.Controls.Add(this.btnPossibleLot);
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotExplain);
            this.pnPossibleLot.Location = new System.Drawing.Point(3, 0);
            this.pnPossibleLot.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnPossibleLot.Name = "pnPossibleLot";
            this.pnPossibleLot.Size = new System.Drawing.Size(286, 22);
            this.pnPossibleLot.TabIndex = 114;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new System.Drawing.Point(4, 4);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new System.Drawing.Size(69, 13);
            this.lblPossibleLotTitle.TabIndex = 106;
            // 
            // lblPossibleLotExplain
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new System.Drawing.Point(159, 4);
            this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
            this.lblPossibleLotExplain.Size = new System.Drawing.Size(100, 13);
            this.lblPossibleLotExplain.TabIndex = 106;
            // 
            // btnPossibleLot
            // 
            this.btnPossibleLot.BackColor = System.Drawing.Color.Transparent;
            this.btnPossibleLot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPossibleLot.Location = new System.Drawing.Point(85, 0);
            this.btnPossibleLot.Name = "btnPossibleLot";
            this.btnPossibleLot.ReadOnly = false;
            this.btnPossibleLot.Size = new System.Drawing.Size(70, 20);
            this.btnPossibleLot.TabIndex = 109;
            this.btnPossibleLot.UseVisualStyleBackColor = true;
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_1);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_2);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_3);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_extend);
            this.pnlTriggerPrice.Controls.Add(this.nudTriggerPrice);
            this.pnlTriggerPrice.Controls.Add(this.chkTriggerPrice);
            this.pnlTriggerPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTriggerPrice.Location = new System.Drawing.Point(5, 92);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Size = new System.Drawing.Size(306, 29);
            this.pnlTriggerPrice.TabIndex = 100;
            this.pnlTriggerPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.customPanel1_Paint);
            // 
            // btnTriggerPriceValue_1
            // 
            this.btnTriggerPriceValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerPriceValue_1.Location = new System.Drawing.Point(156, 5);
            this.btnTriggerPriceValue_1.Name = "btnTriggerPriceValue_1";
            this.btnTriggerPriceValue_1.ReadOnly = false;
            this.btnTriggerPriceValue_1.Size = new System.Drawing.Size(44, 21);
            this.btnTriggerPriceValue_1.TabIndex = 63;
            this.btnTriggerPriceValue_1.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_1.Click += new System.EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_2
            // 
            this.btnTriggerPriceValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerPriceValue_2.Location = new System.Drawing.Point(200, 5);
            this.btnTriggerPriceValue_2.Name = "btnTriggerPriceValue_2";
            this.btnTriggerPriceValue_2.ReadOnly = false;
            this.btnTriggerPriceValue_2.Size = new System.Drawing.Size(44, 21);
            this.btnTriggerPriceValue_2.TabIndex = 64;
            this.btnTriggerPriceValue_2.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_2.Click += new System.EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_3
            // 
            this.btnTriggerPriceValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerPriceValue_3.Location = new System.Drawing.Point(243, 5);
            this.btnTriggerPriceValue_3.Name = "btnTriggerPriceValue_3";
            this.btnTriggerPriceValue_3.ReadOnly = false;
            this.btnTriggerPriceValue_3.Size = new System.Drawing.Size(44, 21);
            this.btnTriggerPriceValue_3.TabIndex = 65;
            this.btnTriggerPriceValue_3.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_3.Click += new System.EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_extend
            // 
            this.btnTriggerPriceValue_extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerPriceValue_extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTriggerPriceValue_extend.Location = new System.Drawing.Point(289, 9);
            this.btnTriggerPriceValue_extend.Name = "btnTriggerPriceValue_extend";
            this.btnTriggerPriceValue_extend.ReadOnly = false;
            this.btnTriggerPriceValue_extend.Size = new System.Drawing.Size(14, 15);
            this.btnTriggerPriceValue_extend.TabIndex = 103;
            this.btnTriggerPriceValue_extend.TabStop = false;
            this.btnTriggerPriceValue_extend.Text = null;
            this.btnTriggerPriceValue_extend.UseVisualStyleBackColor = false;
            this.btnTriggerPriceValue_extend.Click += new System.EventHandler(this.btnTriggerPriceValueExtend_Click);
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
            this.nudTriggerPrice.Location = new System.Drawing.Point(94, 7);
            this.nudTriggerPrice.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudTriggerPrice.Name = "nudTriggerPrice";
            this.nudTriggerPrice.NeedToResetValueWhenTextEmpty = true;
            this.nudTriggerPrice.Size = new System.Drawing.Size(60, 19);
            this.nudTriggerPrice.TabIndex = 62;
            this.nudTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTriggerPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTriggerPrice_KeyDown);
            // 
            // chkTriggerPrice
            // 
            this.chkTriggerPrice.AutoSize = true;
            this.chkTriggerPrice.DisableForeColor = System.Drawing.Color.Empty;
            this.chkTriggerPrice.Location = new System.Drawing.Point(6, 10);
            this.chkTriggerPrice.Name = "chkTriggerPrice";
            this.chkTriggerPrice.Size = new System.Drawing.Size(114, 16);
            this.chkTriggerPrice.TabIndex = 0;
            this.chkTriggerPrice.UseVisualStyleBackColor = true;
            this.chkTriggerPrice.CheckedChanged += new System.EventHandler(this.chkTriggerPrice_CheckedChanged);
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.Location = new System.Drawing.Point(5, 127);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(306, 22);
            this.panelContainer.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelBottom.Controls.Add(this.btnOrder);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.chbDisplayConfirm);
            this.panelBottom.Controls.Add(this.chbRemainOrder);
            this.panelBottom.Location = new System.Drawing.Point(2, 152);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(312, 56);
            this.panelBottom.TabIndex = 2;
            this.panelBottom.MouseLeave += new System.EventHandler(this.panelBottom_MouseLeave);
            this.panelBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBottom_MouseMove);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(169, 25);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolTipHRSFX06000
            // 
            this.toolTipHRSFX06000.ShowAlways = true;
            // 
            // ctmnsLotList
            // 
            this.ctmnsLotList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmnsLotList.Name = "ctmnsLotList";
            this.ctmnsLotList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsLotList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsLotList_ItemClicked);
            // 
            // ctmnsTriggerPriceList
            // 
            this.ctmnsTriggerPriceList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmnsTriggerPriceList.Name = "ctmnsTriggerPriceList";
            this.ctmnsTriggerPriceList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTriggerPriceList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTriggerPriceList_ItemClicked);
            // 
            // HRSFX060000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(323, 292);
            this.Controls.Add(this.panelCurrencyPairBox);
            this.Controls.Add(this.orderMethodsTabHeader);
            this.Controls.Add(this.flPanelTop);
            this.DetachedSizeForShowDialog = new System.Drawing.Size(313, 301);
            this.DoubleBuffered = true;
            this.Name = "HRSFX060000";
            this.PLocation = new System.Drawing.Point(15, 15);
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.HRSFX060000_Load);
           
            this.Controls.SetChildIndex(this.flPanelTop, 0);
            this.Controls.SetChildIndex(this.orderMethodsTabHeader, 0);
            this.Controls.SetChildIndex(this.panelCurrencyPairBox, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.contextMenuStripAlertSetting.ResumeLayout(false);
            this.flPanelTop.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.sellBuyPanel.ResumeLayout(false);
            this.sellBuyPanel.PerformLayout();
            this.crossOrderPanel.ResumeLayout(false);
            this.crossOrderPanel.PerformLayout();
            this.lotNumberPanel.ResumeLayout(false);
            this.lotNumberPanel.PerformLayout();
            this.pnPossibleLot.ResumeLayout(false);
            this.pnPossibleLot.PerformLayout();
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer controls; the inner text boxes of nudLotNumber and nudTriggerPrice are reached
        /// as Controls[1] and kept in txtTempLotNumber and txtTempTriggerPrice.
        /// </summary>
        private Penguin.Controls.CustomControl.MultipleColorTextCombobox cbbCurrencyPair;
        private Label lblCrossOrder;
        private Penguin.Controls.CustomCheckbox chbDisplayConfirm;
        private Penguin.Controls.CustomCheckbox chbRemainOrder;
        private PFlowLayoutPanel flPanelTop;
        private Panel panelContainer;
        private Panel panelCurrencyPairBox;
        private PCButton btnOrder;
        private PCButton btnCancel;
        private ToolTip toolTipHRSFX06000;
        private Panel panelBottom;
        private Panel crossOrderPanel;
        private Label lblLotNumber;
        private PCCircleButton btnLotValue;
        private PCCircleButton btnTriggerPriceValue_extend;
        private PCNumericUpDown nudLotNumber;
        private Panel sellBuyPanel;
        private PCButton lot4Button;
        private PCButton lot3Button;
        private PCButton lot2Button;
        private PCButton lot1Button;
        private Label lotUnitLabel;
        private ContextMenuStrip ctmnsLotList;
        private ContextMenuStrip ctmnsTriggerPriceList;
        private ContextMenuStrip contextMenuStripAlertSetting;
        private TabHeaderControl orderMethodsTabHeader;
        private Panel lotNumberPanel;
        private PFlowLayoutPanel panelTop;
        private Penguin.Controls.PCRadioButton crossOrderNoneRadButton;
        private Penguin.Controls.PCRadioButton crossOrderYesRadButton;
        private Penguin.Controls.PCRadioButton rdbBuy;
        private Penguin.Controls.PCRadioButton rdbSell;
        private Penguin.Controls.CustomControl.CustomPanel pnlTriggerPrice;
        private Penguin.Controls.CustomCheckbox chkTriggerPrice;
        private PCButton btnTriggerPriceValue_1;
        private PCButton btnTriggerPriceValue_2;
        private PCButton btnTriggerPriceValue_3;
        private PCNumericUpDown nudTriggerPrice;
        private ToolStripMenuItem cellToolStripMenuItemCreateAlert;
        private Panel pnPossibleLot;
        private Panel pnCurrencySetting;
        private Label lblPossibleLotTitle;
        private Label lblPossibleLotExplain;
        private PCButton btnPossibleLot;

        /// <summary>
        /// Handler for TriggerPriceCheckChange event
        /// </summary>
        public event EventHandler<TriggerPriceCheckChangeArgs> TriggerPriceCheckChange;

        /// <summary>
        /// On event button lot click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lotButton_Click(object sender, EventArgs e)
        {
            // Copies the button's lot text into the lot box; unparsable text leaves the lot
            // unchanged.
            try
            {
                nudLotNumber.Value = Decimal.Parse(((PCButton)sender).Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handle event ctmnsLotList being closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsLotList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Runs for both menus; when a menu shown by a button closes, the next arrow click
            // shows it again.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Handle button lot click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLotValue_Click(object sender, EventArgs e)
        {
           
                // Shows the extra lot menu 15 pixels right of the click. The cast needs a Click
                // raised with MouseEventArgs.
                if (!m_IsAutoClose)
                {
                    this.ctmnsLotList.Show(this.btnLotValue, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                    this.m_IsMenuShowed = true;
                }
                else
                {
                    this.m_IsAutoClose = true;
                    m_IsMenuShowed = false;
                }
            
        }

        /// <summary>
        /// Init rate list
        /// </summary>
        public void InitRateList()
        {
            // Rebuilds the trigger rate buttons and has the shared control and every existing IF,
            // OCO and streaming panel reload their input settings.
            CommonUtility.SetupRateButtons(this.btnTriggerPriceValue_1, btnTriggerPriceValue_2,
               btnTriggerPriceValue_3, btnTriggerPriceValue_extend, ctmnsTriggerPriceList, _culInfo);
            // Set setting
            ctrlCommon = GetCommonControl(iOrderMethod);
            if (ctrlCommon != null)
            {
                ctrlCommon.InitInputSetting();
            }
            if (this.ocoUserCtrl != null)
            {
                this.ocoUserCtrl.InitInputSetting();
            }
            if (this.ifDoneUserCtrl != null)
            {
                this.ifDoneUserCtrl.InitInputSetting();
            }
            if (this.ifOcoUserCtrl != null)
            {
                this.ifOcoUserCtrl.InitInputSetting();
            }
            if (streammingUserCtrl != null)
            {
                streammingUserCtrl.InitInputSetting();
            }
        }

        /// <summary>
        /// Handle btnTriggerPriceValueExtend_Click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTriggerPriceValueExtend_Click(object sender, EventArgs e)
        {
            // Same toggle as btnLotValue_Click, for the trigger-price step menu.
            if (!m_IsAutoClose)
            {
                this.ctmnsTriggerPriceList.Show(this.btnTriggerPriceValue_extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                this.m_IsMenuShowed = true;
            }
            else
            {
                this.m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }
        /// <summary>
        /// Handle item of lot list item clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsLotList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Sets the lot from the clicked menu item's text, then closes and hides the menu.
            nudLotNumber.Value = Decimal.Parse(e.ClickedItem.Text);
            ctmnsLotList.Close();
            ctmnsLotList.Visible = false;
        }

        /// <summary>
        /// Handle event of rate list of calc time list (event click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsTriggerPriceList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // An integer item adds that many minimum steps to the trigger price, capped at
            // Maximum: with 3 decimals, item 5 turns 1.234 into 1.239. Any other item sets the
            // price to the side's current rate and mirrors it in the text.
            int value = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref value))
            {
                decimal negativeFactor = (decimal)System.Math.Pow(10, -1*nudTriggerPrice.DecimalPlaceFormat);
                if (this.nudTriggerPrice.Maximum < (this.nudTriggerPrice.Value + value * negativeFactor))
                {
                    this.nudTriggerPrice.Value = this.nudTriggerPrice.Maximum;
                }
                else
                {
                    nudTriggerPrice.Value = nudTriggerPrice.Value + value * negativeFactor;
                }
                ctmnsTriggerPriceList.Close();
                ctmnsTriggerPriceList.Visible = false;
            }
            else
            {
                // Neu bang 0 thi set gia tri la BID hoac ASK
                nudTriggerPrice.Value = decimal.Parse(GetBidAskRateForTriggerValue(this.SellBuyType));
                txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
            }
        }
        /// <summary>
        /// Set value of Header
        /// </summary>
        /// <param name="header"></param>
        public void SetHeaderText(String header)
        {
            // Sets the title-bar label text; the tab handler clears it for methods other than
            // specified time.
            mdidlg.LabelTitle = header;
        }

        /// <summary>
        /// Display Expected Loss/Gain of control
        /// </summary>
        public void CaculateExpectedLoss()
        {
            // Only the IF methods show expected profit or loss, so only their panels recalculate,
            // matched by Common.IF_DONE and Common.IF_OCO.
            switch (this.iOrderMethod)
            {
                case Common.IF_DONE:
                    if (ifDoneUserCtrl == null)
                        return;
                    ifDoneUserCtrl.CaculateExpectedProfitLoss();
                    ifDoneUserCtrl.CalculateRateByPip();
                    break;
                case Common.IF_OCO:
                    if (ifOcoUserCtrl == null)
                        return;
                    ifOcoUserCtrl.CaculateExpectedProfitLoss();
                    ifOcoUserCtrl.CalculateRateByPip();
                    break;
            }
        }

        /// <summary>
        /// Handle customer panel paint event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customPanel1_Paint(object sender, PaintEventArgs e)
        {
            // Draws the trigger panel's top line.
            FormHelper.DrawTopLine(sender as Panel, e, 1);
        }

        /// <summary>
        /// Handle btnTriggerPriceValue_1, btnTriggerPriceValue_2, btnTriggerPriceValue_3 click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTriggerPriceValue_Click(object sender, EventArgs e)
        {
            // Same rule as the trigger menu: an integer button adds that many minimum steps,
            // capped at Maximum, and any other text sets the price to the current rate for the
            // side.
            int value = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref value))
            {
                decimal negativeFactor = (decimal)System.Math.Pow(10, -1*nudTriggerPrice.DecimalPlaceFormat);
                if (this.nudTriggerPrice.Maximum < this.nudTriggerPrice.Value + value * negativeFactor)
                {
                    this.nudTriggerPrice.Value = this.nudTriggerPrice.Maximum;
                }
                else
                {
                    nudTriggerPrice.Value = nudTriggerPrice.Value + value * negativeFactor;
                }
            }
            else
            {
                // Neu bang 0 thi set gia tri la BID hoac ASK
                nudTriggerPrice.Value = decimal.Parse(GetBidAskRateForTriggerValue(this.SellBuyType));
                txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
            }
        }

        /// <summary>
        /// NudTriggerPrice key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudTriggerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Records the caret before the key changes the text, so
            // txtTempTriggerPrice_TextChanged can put it back after rejecting input.
            startIndex = txtTempTriggerPrice.SelectionStart;
        }

        /// <summary>
        /// Trigger rate check change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTriggerPrice_CheckedChanged(object sender, EventArgs e)
        {
            // Raises TriggerPriceCheckChange with the new checked state for any subscribers.
            EventHandler<TriggerPriceCheckChangeArgs> handler = TriggerPriceCheckChange;
            if (TriggerPriceCheckChange != null)
            {
                handler(this, new TriggerPriceCheckChangeArgs(this.chkTriggerPrice.Checked));
            }
        }

        private void mdidlg_BtnTriggerStateChange(object sender, EventArgs e)
        {
            // When the title-bar trigger button changes, the checkbox is synced to it along with
            // the panel's visibility.
            ShowOrHideTriggerPanel(false);
        }

        /// <summary>
        /// Show or hide trigger panel
        /// </summary>
        /// <param name="isKeepCheckbox">
        /// True: Not chage the checked value for checkbox
        /// False: Set the checkbox from the trigger button state</param>
        private void ShowOrHideTriggerPanel(bool isKeepCheckbox)
        {
            // Does nothing while no method panel is shown, including leaving the checkbox as it
            // is.
            if (this.panelContainer.Controls.Count > 0)
            {
                // Only normal, IFDONE and IFOCO can use a trigger. Their panel is found as the
                // container's first control, which matches iOrderMethod because ChangeControl
                // clears the container before adding.
                if (iOrderMethod == Common.HRSFX060000_NORMAL || iOrderMethod == Common.HRSFX060000_IFDONE || iOrderMethod == Common.HRSFX060000_IFOCO)
                {
                    CtrlCommon ctrlCommon = null;
                    if (iOrderMethod == Common.HRSFX060000_NORMAL)
                    {
                        ctrlCommon = ((Normal)panelContainer.Controls[0]).ControlCommon;
                    }
                    else if (iOrderMethod == Common.HRSFX060000_IFDONE)
                    {
                        ctrlCommon = ((IFDONE)panelContainer.Controls[0]).ControlCommon;
                    }
                    else if (iOrderMethod == Common.HRSFX060000_IFOCO)
                    {
                        ctrlCommon = ((IFOCO)panelContainer.Controls[0]).ControlCommon;
                    }
                    // Conditions that execute immediately or when a price is delivered never show
                    // the trigger panel; otherwise it follows the trigger button.
                    if (ctrlCommon != null
                        && (ctrlCommon.ExeConditionValue == Common.HRSFX060000_EXE_CONDITION_IMMEDIATELY
                        || ctrlCommon.ExeConditionValue == Common.HRSFX060000_EXE_CONDITION_PRICE_DELIVERED))
                    {
                        this.pnlTriggerPrice.Visible = false;
                    }
                    else
                    {
                        this.pnlTriggerPrice.Visible = mdidlg.BtnTriggerState;
                    }
                }
                else
                {
                    this.pnlTriggerPrice.Visible = false;
                }
                if (!isKeepCheckbox)
                {
                    this.chkTriggerPrice.Checked = mdidlg.BtnTriggerState;
                }
            }

        }

        private delegate void ProgressData();
    }
}
