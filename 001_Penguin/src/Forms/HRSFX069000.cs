/*
 * Drives a repeat-order entry window. The user picks a currency pair, a side, a cross-order mode,
 * a lot, a daily execution time and a start/end date range, and may add a limit leg and a stop,
 * bid/ask-stop or trail leg. On Load the form builds the pair list, pip defaults and lot
 * shortcuts, then either restores a queued saved setting or falls back to operation settings.
 * Pushed rates and margin updates keep the rate box and the possible-lot button current. An order
 * is validated and optionally confirmed, then turned into one or more OrderData legs, mapped to
 * InputOrder objects and sent on a BackgroundWorker behind a progress dialog. The hour, minute,
 * lot and pip boxes are guarded by key filters, range clamps and regex checks that roll back
 * rejected text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Components;

namespace Penguin.Forms
{
    public partial class HRSFX069000 : OrderForm
    {
        #region Member Variables

        /// <summary>
        /// Rate box placed in panelCurrencyPairBox and created in Init. Handlers that use it (the
        /// color-save handler, the pair change, MouseUp on its panel) expect Init to have run
        /// already.
        /// </summary>
        public CtrlCurrencyPairBox CtrlCurrencyPairBox;
        /// <summary>
        /// Market condition of the selected pair, refreshed by GetCurrencyPairData. It supplies the
        /// pair text for alerts and the effective digit count used to build the price format.
        /// </summary>
        private Penguin.Data.MarketConditions m_CurrencyPair;

        /// <summary>
        /// Tag value of the last accepted cross-order radio. It starts at -1 so the None handler's
        /// warning cannot fire before OnShown records the starting mode.
        /// </summary>
        private int m_PreCrossOrder = -1;
        /// <summary>
        /// Format string built on each pair change, for example "0.000" for three effective digits.
        /// It is exposed through FormatDecimalPlaces.
        /// </summary>
        private string strFormatDecimalPlaces;
        /// <summary>
        /// Last pair the user settled on. InitDataForCbbCurrencyPair reselects it after every
        /// rebind, and keeps it as the first row even when the pair is no longer in the visible
        /// list.
        /// </summary>
        private string strPreCurrencyPair = string.Empty;
        /// <summary>
        /// Symbol code that sits in the combo only because it was the remembered pair but is not
        /// visible any more. It is empty when no such extra row exists.
        /// </summary>
        private string strCurNotExistSetting = string.Empty;
        /// <summary>
        /// Latest bid text for the selected pair, taken first from the initial price list and then
        /// from pushed rates in LoadData. It is empty when the pair has no price entry.
        /// </summary>
        private string strBidRate;
        /// <summary>
        /// Ask, sequence and calculation-time texts follow the same two sources as the bid and are
        /// replaced together, so all four always describe the same tick.
        /// </summary>
        private string strAskRate;
        private string strSeqNumber;
        private string strCalcTime;
        /// <summary>
        /// Symbol code that drives rates and the possible lot. Only
        /// cbbCurrencyPair_SelectedIndexChanged sets it, so it stays null until the first real
        /// selection, and LoadData ignores every pushed rate until then.
        /// </summary>
        private string strSymbolCode;
        /// <summary>
        /// Confirm-checkbox state remembered by chbDisplayConfirm_CheckedChanged and reapplied by
        /// orderMethodsTabHeader_SelectedChanged after its first run.
        /// </summary>
        private bool IsShowConfirm = false;
        /// <summary>
        /// True until orderMethodsTabHeader_SelectedChanged first runs. That first run takes the
        /// confirm default from OperationSetting instead of IsShowConfirm.
        /// </summary>
        private bool IsFirstOrderMethod = true;
        /// <summary>
        /// Set to true before each combo rebind, so that the first selection event landing on row 0
        /// instead of the remembered pair can be ignored.
        /// </summary>
        private bool IsFirstCurrency = true;
        /// <summary>
        /// Mirrors the last Tooltip call. The MouseEnter handlers pass it on, so the tooltip stays
        /// inactive while tooltips are switched off.
        /// </summary>
        private bool IsEnableToolTip = false;

        /// <summary>
        /// External order parameters. InitForPip only checks its lotValue to choose a branch, and
        /// NewLoadSetting(setting) writes the pair code into it.
        /// </summary>
        private OrderItem m_OrderParas;
        /// <summary>
        /// Prices used in place of a leg's Rate when confirmation is on: the first for ordinary
        /// legs, the second for sub ID 12.
        /// </summary>
        private string m_strTempPrice1 = String.Empty;
        private string m_strTempPrice2 = String.Empty;
        /// <summary>
        /// Which side of the rate box was right-clicked, true for bid. HRSFX069000_MouseUp sets it
        /// and the alert menu item reads it.
        /// </summary>
        private bool isBid = true;
        /// <summary>
        /// Control whose tooltip panelBottom_MouseMove is showing by hand, or null when none is
        /// shown; each hide clears it.
        /// </summary>
        private Control _currentToolTipControl = null;
        /// <summary>
        /// Last pushed rate from Raw.UpdateRate. LoadData copies its prices only when its symbol
        /// matches strSymbolCode.
        /// </summary>
        private PushRate newRate;
        /// <summary>
        /// Set to true at the end of InitForPip and again at the end of Load; exposed through
        /// LoadCompleted.
        /// </summary>
        private bool m_IsLoadComplete = false;
        private string _tempOrderID = String.Empty;
        /// <summary>
        /// Rate filled in as an out argument by OrderProcess on the BackgroundWorker thread.
        /// </summary>
        private decimal dRateAtOrder;
        /// <summary>
        /// True once NewLoadSetting has taken a saved setting. Load then restores the controls from
        /// loadsetting instead of applying operation defaults.
        /// </summary>
        private bool isLoadSetting = false;
        private RepeatOrderSetting loadsetting;
        /// <summary>
        /// Static counter shared by every instance. It goes up each time a saved setting is taken
        /// from the queue.
        /// </summary>
        public static int iIndexZero = 0;
        /// <summary>
        /// Edit box inside nudLotNumber. It is used to read and blank the raw lot text, since the
        /// numeric Value cannot show an empty entry.
        /// </summary>
        private TextBox txtTempLotNumber;
        /// <summary>
        /// Order method exposed through OrderMethod. It starts at -1 and changes only when
        /// bgwOrder_RunWorkerCompleted copies a pending tmpOrderMethod into it.
        /// </summary>
        private int iOrderMethod = -1;
        private int tmpOrderMethod = -1;
        /// <summary>
        /// Flags for the extra-lot menu. m_IsMenuShowed is set when btnLotValue opens the menu, and
        /// ctmnsLotList_Closed then clears m_IsAutoClose.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        // Check order safety
        private OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();
        #endregion

        #region Member Varibales Custom Pip

        private int m_defaultValueOfPipLarge = 100; // default value for LARGE

        // Index start at Previous Key Down
        private int startIndex = 0;

        /// <summary>
        /// Edit boxes inside the limit, stop and trail up-down controls. Their TextChanged handlers
        /// check each edit against the patterns set in InitForPip.
        /// </summary>
        TextBox txtTempLimitWidth;
        TextBox txtTempStopWidth;
        TextBox txtTempTrailWidth;

        /// <summary>
        /// Last limit text that passed the regex; a rejected edit restores it. strTempStopWidth and
        /// strTempTrailWidth play the same role for the stop and trail boxes.
        /// </summary>
        private string strTempLimitWidth;
        string strTempStopWidth;
        string strTempTrailWidth;

        /// <summary>
        /// Limit pattern set in InitForPip: empty, one or two digits, or exactly 100. For example
        /// "7", "42" and "100" pass, while "101" and "1.5" are rolled back.
        /// </summary>
        string strExpLimitWidth;

        /// <summary>
        /// Stop-loss pattern, with the same shape and range as the limit pattern.
        /// </summary>
        string strExpStopWidth;

        /// <summary>
        /// Trail pattern. It is rebuilt for each pair so that the number of decimals allowed
        /// follows the pair's effective digits.
        /// </summary>
        string strExpTrailWidth;

        /// <summary>
        /// Whether the possible-lot row is shown. It comes from the saved setting when one is
        /// restored and from OperationSetting otherwise, and SaveSetting writes it back.
        /// </summary>
        private bool isShowPossibleLot = false;

        /// <summary>
        /// Backing values for CurrencyPairTrailMargin and CurrencyPairTrailPip; both start as empty
        /// strings.
        /// </summary>
        private string currencyPairTrailMargin = "";
        private string currencyPairTrailPip = "";

        #endregion

        private delegate void ProgressData();

        /// <summary>
        /// Adds two extended window styles when the window handle is created. WS_EX_COMPOSITED
        /// makes Windows paint the form and all its children bottom to top in one double-buffered
        /// pass, which reduces flicker across the many nested panels.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so that styles set by OrderForm are kept and
                // only these bits are added.
                CreateParams ret = base.CreateParams;
                ret.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                ret.ExStyle |= 0x00080000; // WS_EX_LAYERED
                return ret;
            }
        }

        #region Property

        public string CurrencyPairTrailMargin
        {
            get
            {
                return currencyPairTrailMargin;
            }
        }

        public string CurrencyPairTrailPip
        {
            get
            {
                return currencyPairTrailPip;
            }
        }

        #region Getter-Setter

        /// <summary>
        /// Side code used in orders: 2 when sell is checked and 1 otherwise, so a form with neither
        /// radio checked reads as buy.
        /// </summary>
        public int SellBuyType
        {
            get
            {
                if (rdbSell.Checked)
                    return 2;
                else
                    return 1;
            }
            // Every value other than 2 checks buy, so 0 or 3 also become buy.
            set
            {
                if (value.Equals(2))
                {
                    rdbSell.Checked = true;
                }
                else
                {
                    rdbBuy.Checked = true;
                }
            }
        }

        public decimal LotNumberValue
        {
            get
            {
                return nudLotNumber.Value;
            }
        }

        public OrderSafetyTimer OrderSafety
        {
            get
            {
                return _orderSafetyTimer;
            }
        }

        public bool LoadCompleted
        {
            get { return m_IsLoadComplete; }
        }

        public int OrderMethod
        {
            get { return iOrderMethod; }
        }

        /// <summary>
        /// Reads the value column of the bound pair table; it throws when nothing is selected.
        /// </summary>
        public string SymbolCode
        {
            get { return cbbCurrencyPair.SelectedValue.ToString(); }
        }

        /// <summary>
        /// Parses the Tag of the checked cross-order radio. setupControlsEN assigns these Tags from
        /// SystemConfig.CrossOrder, so this only works after that call.
        /// </summary>
        public int CrossOrder
        {
            get
            {
                return int.Parse(crossOrderNoneRadButton.Checked ? 
                                crossOrderNoneRadButton.Tag.ToString() : 
                                crossOrderYesRadButton.Tag.ToString());
            }
        }

        public Penguin.Data.MarketConditions CurrencyPair
        {
            get { return m_CurrencyPair; }
            set { m_CurrencyPair = value; }
        }

        public string FormatDecimalPlaces
        {
            get { return strFormatDecimalPlaces; }
            set { strFormatDecimalPlaces = value; }
        }

        #endregion //---[[[EndGetter-Setter]]]---//

        #endregion //---[[[enProperty]]]---


        #region HRSFX069000
        /// <summary>
        /// Builds the form hidden; Load calls Show at its end. InitializeComponent must run before
        /// the inner edit boxes are taken from Controls[1] and before texts, themes and button
        /// arrays are applied.
        /// </summary>
        public HRSFX069000()
        {
            this.Hide();
            mdidlg.IsShowTriggerButton = false;

            InitializeComponent();
            //------------------------------
            btnCancel.EnableFocus = true;
            btnOrder.EnableFocus = true;
            //------------------------------
            txtTempLotNumber = ((TextBox)nudLotNumber.Controls[1]);

            // Controls[1] of a NumericUpDown is its text edit part. Keeping references lets the
            // validators see and restore raw text, including an empty entry.
            txtTempLimitWidth = ((TextBox)(limitNumbericUpDown.Controls[1]));
            txtTempStopWidth = ((TextBox)(stoplossNumbericUpDown.Controls[1]));
            txtTempTrailWidth = ((TextBox)(trailNumbericUpDown.Controls[1]));
            // Sets texts and the Tags that CrossOrder and sellBuy_CheckedChanged read. The bid/ask
            // stop text follows SellBuyType, which reads buy (1) at this point because neither
            // radio is checked yet.
            setupControlsEN();
            SetThemes();

            //Register event handler
            Raw.UpdateRate += new Raw.UpdateRateEventHandler(Raw_UpdateRate);
            // Registers with shared publishers by type name; OnClosed removes both registrations.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

            //Add attach client comment
            mdidlg.attachCommentSetting();

            this.AllowDrop = true;
            // Each lot change feeds the order safety timer (see NudLotNumber_ValueChanged).
            nudLotNumber.ValueChanged += NudLotNumber_ValueChanged;

            // Configures both clear/add/subtract button triples through CommonUtility for the
            // current culture.
            InitInputSetting();
        }
        #endregion //---[[[EndHRSFX069000]]]---//
        
        

        /// <summary>
        /// Recomputes the possible-lot text for strSymbolCode and forces the button to repaint.
        /// </summary>
        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();
        }

        /// <summary>
        /// Handler for AccountInfoWorker.AccountMarginUpdated, subscribed in OnShown and removed in
        /// OnClosed; every margin push refreshes the possible lot.
        /// </summary>
        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            UpdatePossibleLotButton();
        }

        #region InitInputSetting

        /// <summary>
        /// Configures the limit triple, then overwrites the same array in place with the stop/trail
        /// triple, so the second call sees only the second set.
        /// </summary>
        public void InitInputSetting()
        {
            Button[] btnValues = { limitClearButton, limitAddButton, limitSubButton };
            CommonUtility.SetupTrailButtonArray(btnValues, _culInfo);
            btnValues[0] = stop_trailClearButton;
            btnValues[1] = trailAddButton;
            btnValues[2] = trailSubButton;
            CommonUtility.SetupTrailButtonArray(btnValues, _culInfo);
        }
        #endregion

        #region UpdatePossibleLot

        public void UpdatePossibleLot()
        {
            // Rebuilds the explanation from a resource format and the current PossibleLotRatio,
            // then refreshes the button text.
            ResourceManager rm = new ResourceManager(typeof(Languages.Order));
            lblPossibleLotExplain.Text = string.Format(rm.GetString("HRSFX067000.lblPossibleLotExplain", _culInfo),
                AppCode.Data.Setting.OperationSetting.Instance().PossibleLotRatio);
            UpdatePossibleLotButton();
        }

        /// <summary>
        /// Shared click handler for both triples. The button text is parsed as an integer step: a
        /// parsable text adds the step, capped at Maximum, and a text that does not parse resets
        /// the field to 0, which makes a clear button work. The limit triple is recognised by
        /// control name; every other sender belongs to the stop/trail box.
        /// </summary>
        private void btnValue_Click(object sender, EventArgs e)
        {
            if (((PCButton)sender).Name == limitClearButton.Name || ((PCButton)sender).Name == limitAddButton.Name || ((PCButton)sender).Name == limitSubButton.Name)// value |0 LMT
            {
                int _lmtValue = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref _lmtValue))
                {
                    // For example, Value 95 and a step of 10 give 105. A step that would pass
                    // Maximum sets Maximum instead, because assigning a Value above Maximum would
                    // throw.
                    if (limitNumbericUpDown.Maximum < limitNumbericUpDown.Value + _lmtValue)
                    {
                        limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        limitNumbericUpDown.Value += _lmtValue;
                    }
                }
                else
                {
                    // A text that does not parse as an integer clears the limit.
                    limitNumbericUpDown.Value = 0;
                }
            }
            else //value |0 S/T
            {
                int _sttValue = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref _sttValue))
                {
                    if (trailRadButton.Checked)
                    {
                        // Trail steps are scaled to the pair's smallest unit. With
                        // DecimalPlaceFormat 3 the scale is 10^-3, so a step of 5 adds 0.005.
                        var value = (decimal)Math.Pow(10, (double)(-trailNumbericUpDown.DecimalPlaceFormat));
                        if (trailNumbericUpDown.Maximum < trailNumbericUpDown.Value + (_sttValue * value))
                        {
                            trailNumbericUpDown.Value = trailNumbericUpDown.Maximum;
                        }
                        else
                        {
                            trailNumbericUpDown.Value += _sttValue * value;
                        }
                    }
                    else
                    {
                        // Stop-loss and bid/ask-stop steps are whole units with no scaling, and
                        // they are capped at Maximum in the same way.
                        if (stoplossNumbericUpDown.Maximum < stoplossNumbericUpDown.Value + _sttValue)
                        {
                            stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {
                            stoplossNumbericUpDown.Value += _sttValue;
                        }
                    }
                }
                else
                {
                    // Clearing resets whichever box the selected radio shows, so a clear button
                    // never touches the hidden box.
                    if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
                    {
                        stoplossNumbericUpDown.Value = 0;
                    }
                    else if (trailRadButton.Checked)
                    {
                        trailNumbericUpDown.Value = 0;
                    }
                }
            }
        }
        #endregion

        #region Event handler for Drag

        /// <summary>
        /// Accepts a dragged Screen18Control or grid row as a Move and refuses everything else, so
        /// the drop handler only ever sees these two payload types.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                drgevent.Effect = DragDropEffects.Move;
                return;
            }

            if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                drgevent.Effect = DragDropEffects.Move;
                return;
            }

            drgevent.Effect = DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            // The effect is reset before the payload is handled; the pair change happens through
            // the combo selection.
            drgevent.Effect = DragDropEffects.None;

            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                // Maps the rate's id to the combo's display text, then selects the first entry
                // starting with that text. A text that is not in the list leaves the pair
                // unchanged, and any exception is swallowed.
                Screen18Control scr = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
                if (scr != null)
                {
                    try
                    {
                        string txt = AppCode.Data.Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(scr.GetRateData().id);
                        int _index = cbbCurrencyPair.FindString(txt);
                        if (_index >= 0)
                        {
                            cbbCurrencyPair.SelectedIndex = _index;
                        }
                    }
                    catch { }
                }
            }
            else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                DataGridViewRow row = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
                if (row != null)
                {
                    try
                    {
                        // The row's symbol cell holds display text. It is converted to a code and
                        // back to text so that the lookup uses the same text form as the combo.
                        string rowvalue = row.Cells["Penguin_SymbolCode"].Value.ToString();
                        string _code = AppCode.Data.Collection.CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(rowvalue);
                        string txt = AppCode.Data.Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(_code);

                        // Only the first open HRSFX021000 is told to release its drag state; the
                        // loop stops after it.
                        for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                        {
                            if (Workspace.Current.OpenForm[i] is HRSFX021000)
                            {
                                ((HRSFX021000)(Workspace.Current.OpenForm[i])).ReleaseDragResouce(drgevent);
                                break;
                            }
                        }

                        int _index = cbbCurrencyPair.FindString(txt);
                        if (_index >= 0)
                        {
                            cbbCurrencyPair.SelectedIndex = _index;
                        }
                    }
                    catch { }
                }
            }

        }
        #endregion

        #region EventHandler

        #region ColorSettingSaved

        /// <summary>
        /// Runs when color settings are saved. The rate box rebuilds its default colors and style,
        /// then repaints.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            CtrlCurrencyPairBox.initDefaultColors();
            CtrlCurrencyPairBox.SetCurrencyStyle();
            CtrlCurrencyPairBox.Invalidate();
        }
        #endregion

        #region Raw_UpdateRate

        /// <summary>
        /// Keeps the newest pushed rate and leaves to LoadData the check of whether it belongs to
        /// the selected pair.
        /// </summary>
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            newRate = e.Current;
            LoadData();
        }
        #endregion

        #region OnClosed

        /// <summary>
        /// Removes every shared subscription this form added (rate push, color save, margin push)
        /// before disposing, so those publishers no longer hold or call the closed form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            Raw.UpdateRate -= new Raw.UpdateRateEventHandler(Raw_UpdateRate);
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
            //Dispose
            this.Dispose();

            base.OnClosed(e);
        }
        #endregion

        #region GetBidAskRate

        public string GetAskRate()
        {
            return strAskRate;
        }

        public string GetBidRate()
        {
            return strBidRate;
        }

        /// <summary>
        /// Picks the rate text for a side. Normally sell (2) gets bid and buy (1) gets ask; order
        /// type 17 swaps them, so a sell gets ask. Any other side returns "-".
        /// </summary>
        public string GetBidAskRate(int sellbuytype, int orderType)
        {
            if (orderType != 17)
            {
                if (sellbuytype == 2)
                {
                    return strBidRate;
                }
                else if (sellbuytype == 1)
                {
                    return strAskRate;
                }
            }
            else
            {
                if (sellbuytype == 1)
                {
                    return strBidRate;
                }
                else if (sellbuytype == 2)
                {
                    return strAskRate;
                }
            }
            return "-";
        }

        /// <summary>
        /// Same side rule as GetBidAskRate, without the swap for order type 17.
        /// </summary>
        public string GetBidAskRateForTriggerValue(int sellbuytype)
        {
            if (sellbuytype == 2)
            {
                return strBidRate;
            }
            else if (sellbuytype == 1)
            {
                return strAskRate;
            }
            return "-";
        }

        #endregion
        #endregion




        #region Method

        #region Init


        /// <summary>
        /// Sets up the rate box, pair list, tooltips, lot limits, extra handlers and date ranges.
        /// It starts from SystemConfig.INFORMATION_CURRENCYCODE_CURRENCY1, and later pair changes
        /// go through cbbCurrencyPair_SelectedIndexChanged. Any failure is logged, an error with
        /// code 1000 is shown and the form closes.
        /// </summary>
        public void Init()
        {
            try
            {
                GetCurrencyPairData(SystemConfig.INFORMATION_CURRENCYCODE_CURRENCY1);

                //Init currency pair box
                CtrlCurrencyPairBox = new CtrlCurrencyPairBox(2);

                // The rate box is primed with the default pair and its initial bid/ask before it
                // joins the panel.
                CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);
                CtrlCurrencyPairBox.NowBidRate = strBidRate;
                CtrlCurrencyPairBox.NowAskRate = strAskRate;
                CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);

                CtrlCurrencyPairBox.showUpDownIcon();

                CtrlCurrencyPairBox.SetDrawFrame();
                // CtrlCurrencyPairBox is non-null from here on. The selection handler needs it
                // when InitDataForCbbCurrencyPair binds the list below, so this order must stay.
                panelCurrencyPairBox.Controls.Add(CtrlCurrencyPairBox);

                //Init currency pair combobox
                InitDataForCbbCurrencyPair();

                //Init tooltip
                SetToolTipForControls();

                // Applies the global tooltip switch, which also sets IsEnableToolTip.
                Tooltip(Workspace.TooltipVisible);

                #region Init SettingProperties
                //Init SettingProperties
                InitDefaultValueFromOrderSetting();
                #endregion

                //======================= Init for Lot Number =====================

                //Set Min Max Lot Number
                nudLotNumber.Maximum = 999999999;
                // Lot limits are whole lots from 0 to 999999999 in steps of 1.
                // ValidateInputtedInfor additionally rejects 0 and values above the rate box's
                // maximum.
                nudLotNumber.Minimum = 0;

                nudLotNumber.Increment = 1;
                nudLotNumber.DecimalPlaces = 0;

                //Init Event For Controls
                btnOrder.MouseEnter += new EventHandler(btnOrder_MouseEnter);
                btnCancel.MouseEnter += new EventHandler(btnCancel_MouseEnter);
                chbDisplayConfirm.MouseEnter += new EventHandler(chbDisplayConfirm_MouseEnter);
                // The lot edit box accepts only digits and blanks itself when the text is not a
                // number.
                txtTempLotNumber.TextChanged += new EventHandler(txtTempLotNumber_TextChanged);
                txtTempLotNumber.KeyPress += new KeyPressEventHandler(txtTempLotNumber_KeyPress);

                // Right-clicks on the rate box land on its inner panel, so MouseUp is hooked there
                // to offer alert creation.
                CtrlCurrencyPairBox.getContainPanel().MouseUp += HRSFX069000_MouseUp;

                //Set OrderSettingItemOpenIndex=0 in case AskRemainOrderConfirm==true and customer don't open OrderSetting screen
                mdidlg.OrderSettingItemOpenIndex = 0;

                //Init repeat start and end dates
                string serverTime = Penguin.Data.Login.LoginInstance().ServerDatetime;
                // Both date pickers are limited to the server date through 100 days later. Without
                // a server time, the range set in InitializeComponent stays.
                if (!String.IsNullOrEmpty(serverTime)) 
                {
                    dpRepeatStartTime.MinDate = DateTexts.ParseDateTime(serverTime).Date;
                    dpRepeatStartTime.MaxDate = dpRepeatStartTime.MinDate.AddDays(100);
                }
                // Weekend days are allowed in both pickers, so the repeat range can start or end
                // on any day.
                dpRepeatStartTime.setEnableWeekend(true);

                if (!String.IsNullOrEmpty(serverTime))
                {
                    dpRepeatEndTime.MinDate = DateTexts.ParseDateTime(serverTime).Date;
                    dpRepeatEndTime.MaxDate = dpRepeatEndTime.MinDate.AddDays(100);
                }
                dpRepeatEndTime.setEnableWeekend(true);

                
            }
            catch (Exception ex)
            {
                // Logs the stack trace only, then shows error code 1000 against this form's name.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                ResourceManager rm = new ResourceManager(typeof(Languages.CMMSG));
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "1000", this);
                this.Close();
            }
        }

        #endregion
        /// <summary>
        /// Sets the possible-lot explanation and either shows the row with a live value or hides it
        /// with "---" as the text.
        /// </summary>
        private void LoadPossibleLoadSetting(bool isShowPosLot)
        {
            //Possible lot with Explaination
            ResourceManager rm = new ResourceManager(typeof(Languages.Order));
            lblPossibleLotExplain.Text = string.Format(rm.GetString("HRSFX067000.lblPossibleLotExplain", _culInfo),
                                OperationSetting.Instance().PossibleLotRatio);

            if (isShowPosLot)
            {
                UpdatePossibleLotButton();
                pnPossibleLot.Visible = true;
                // The click handler is attached only when the row is shown. This method runs once,
                // from Load, so the handler is attached at most once.
                btnPossibleLot.Click += BtnPossibleLot_Click;
            }
            else
            {
                btnPossibleLot.Text = "---";
                pnPossibleLot.Visible = false;
            }
        }

        private string CalculatePosibleLot()
        {
            // Gets the orderable volume for strSymbolCode from CommonUtility and formats it as
            // price text; the click handler strips commas from that text.
            var possibilityLotService = CommonUtility.GetPossibleOrderVolume(strSymbolCode);
            return CommonUtility.FormatPrice(possibilityLotService.ToString());
        }

        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            // Commas are removed before parsing, so "1,200" becomes 1200. A text that does not
            // parse, such as "---", leaves lot at 0, which passes the check, so the lot becomes 0.
            var lot = 0;
            int.TryParse(btnPossibleLot.Text.Replace(",", ""), out lot);
            if (lot >=0)
            //lot that can be bought
            {
                nudLotNumber.Value = lot;
            }
        }

        /// <summary>
        /// Create Alert Setting
        /// </summary>
        private void cellToolStripMenuItemCreateAlert_Click(object sender, EventArgs e)
        {
            // Prefills an alert with the pair's symbol text and the side chosen by the
            // right-click, with its rate text. It opens the alert modally in insert mode, centered
            // on the workspace, and disposes it after it closes.
            HRSFX032006 frm = new HRSFX032006(this);
            AlertSetting AlertSettingObj = new AlertSetting();
            string currencyPairText = m_CurrencyPair.SymbolText;
            string bidAsk = (isBid == true ? "Bid" : "Ask");
            string rate = (isBid == true ? GetBidRate() : GetAskRate());
            AlertSettingObj.RateType = currencyPairText;
            AlertSettingObj.RateValue = rate;
            AlertSettingObj.BidAsk = bidAsk;
            frm.AlertSetObj = AlertSettingObj;
            frm.Mode = HRSFX032006.MODES.Insert;
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = CommonUtility.GetCenterLocation(Workspace.Parent, frm.Bounds);
            HRSFX002000.MakeValidFormLocation(frm);
            frm.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
            frm.Dispose();
        }

        /// <summary>
        /// Only right-clicks inside the bid or ask background rectangle open the alert menu. isBid
        /// records which one, so the menu item uses the matching rate.
        /// </summary>
        private void HRSFX069000_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (CtrlCurrencyPairBox.rectBidBackground.Contains(e.Location))
                {
                    isBid = true;
                    contextMenuStripAlertSetting.Show(Cursor.Position);
                }
                else if (CtrlCurrencyPairBox.rectAskBackground.Contains(e.Location))
                {
                    isBid = false;
                    contextMenuStripAlertSetting.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Accepts digits and control keys only, so a lot cannot be typed with a sign, decimal
        /// point or separator.
        /// </summary>
        private void txtTempLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                //Allowed control key
                //Ignore key event
            }
            else if (char.IsDigit(e.KeyChar))
            {
                //Allowed just only numeric key
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Spreads the configured lot presets: the first four go to lot1Button through lot4Button
        /// and the rest become items of ctmnsLotList. All five buttons are hidden first, so fewer
        /// presets leave the unused ones hidden. For example, six presets fill four buttons and add
        /// two menu items.
        /// </summary>
        public void InitLotList()
        {
            LotNumberSetting ls = LotNumberSetting.Instance();
            ctmnsLotList.Items.Clear();

            lot1Button.Visible = lot2Button.Visible = lot3Button.Visible = lot4Button.Visible = btnLotValue.Visible = false;

            int i;
            for (i = 0; i < ls.LstLotSetting.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        lot1Button.Visible = true;
                        lot1Button.Text = ls.LstLotSetting[i].ToString();
                        break;
                    case 1:
                        lot2Button.Visible = true;
                        lot2Button.Text = ls.LstLotSetting[i].ToString();
                        break;
                    case 2:
                        lot3Button.Visible = true;
                        lot3Button.Text = ls.LstLotSetting[i].ToString();
                        break;
                    case 3:
                        lot4Button.Visible = true;
                        lot4Button.Text = ls.LstLotSetting[i].ToString();
                        break;
                    default:
                        ToolStripMenuItem tsItem = new ToolStripMenuItem();
                        tsItem.Text = ls.LstLotSetting[i].ToString();
                        ctmnsLotList.Items.Add(tsItem);
                        break;
                }
            }

            // i ends at the preset count, so more than four presets means the menu holds at least
            // one item. The menu height is item height times item count plus 5; two 22-pixel items
            // give 49.
            if (i > 4)
            {
                btnLotValue.Visible = true;
                ctmnsLotList.Height = (ctmnsLotList.Items[0].Height * (ctmnsLotList.Items.Count) + 5);
            }
        }

        #region ValidateInputtedInfor

        /// <summary>
        /// Checks in order and stops at the first failure with a warning: lot not zero, lot not
        /// above the maximum, both dates and the hour/minute filled, start before end, and a value
        /// entered for each enabled leg. Any exception returns false without a message.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            try
            {
                ResourceManager rmOrderMsg = new ResourceManager(typeof(Languages.OrderMessages));
                string title = rmOrderMsg.GetString("titleMsg", _culInfo);
                string message = "";

                //Lot must not be zero
                if (nudLotNumber.Value == 0)
                {
                    message = rmOrderMsg.GetString("lotnumbererror2", _culInfo);
                    CommonUtility.ShowMessage(title, "警告", message, this);
                    return false;
                }
                // Maximum lot from the rate box for the selected pair. For example, maxLot 100
                // with a lot of 150 fails with a message that includes 100.
                int maxLot = CtrlCurrencyPairBox.GetOrderMaxLot();
                //Lot must not exceed the server max lot
                if (nudLotNumber.Value > maxLot)
                {
                    message = String.Format(rmOrderMsg.GetString("LotNumberMaxError", _culInfo), maxLot, Environment.NewLine);
                    CommonUtility.ShowMessage(title, "警告", message, this);
                    return false;
                }

                // Date ticket
                if (dpRepeatStartTime.SelectedDayText == null || dpRepeatEndTime.SelectedDayText == null ||
                    String.IsNullOrEmpty(txtHour.Text) || String.IsNullOrEmpty(txtMin.Text))
                {
                    message = rmOrderMsg.GetString("ExpirationTimeError", _culInfo);
                    CommonUtility.ShowMessage(title, "警告", message, this);
                    return false;
                }

                // Date ticket
                if (dpRepeatStartTime.SelectedDayValue >= dpRepeatEndTime.SelectedDayValue)
                {
                    // Reached only with both dates chosen. Equal start and end values fail too, so
                    // the end must come strictly after the start.
                    message = rmOrderMsg.GetString("ExpirationWarning", _culInfo);
                    CommonUtility.ShowMessage(title, "警告", message, this);
                    return false;
                }

                // Limit
                if (limitCheckBox.Checked)
                {
                    // Tests the edit text rather than Value, because a blanked box still reports a
                    // Value of 0.
                    if (((TextBox)(limitNumbericUpDown.Controls[1])).Text.Equals(String.Empty))
                    {
                        message = rmOrderMsg.GetString("LimitValueError", _culInfo);
                        CommonUtility.ShowMessage(title, "警告", message, this);
                        return false;
                    }
                }

                //Stop /Trail
                if (stop_trailCheckBox.Checked)
                {
                    // Only the box behind the selected radio is checked, matching the one
                    // GetCompositeOrderData reads for the leg.
                    if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
                    {
                        if (((TextBox)(stoplossNumbericUpDown.Controls[1])).Text.Equals(String.Empty))
                        {
                            message = rmOrderMsg.GetString("StopValueError", _culInfo);
                            CommonUtility.ShowMessage(title, "警告", message, this);
                            return false;
                        }
                    }
                    if (trailRadButton.Checked)
                    {
                        if (((TextBox)(trailNumbericUpDown.Controls[1])).Text.Equals(String.Empty))
                        {
                            message = rmOrderMsg.GetString("TrailValueError", _culInfo);
                            CommonUtility.ShowMessage(title, "警告", message, this);
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading resources or controls is treated as invalid input, so
                // no order is sent.
                return false;
            }

            return true;
        }
        #endregion

        #region SetToolTipForControls

        /// <summary>
        /// Loads tooltip texts for the culture. The order button's tip depends on whether
        /// confirmation is on at this moment; chbDisplayConfirm_CheckedChanged updates it later
        /// through Common.setTextBtnOrder.
        /// </summary>
        private void SetToolTipForControls()
        {
            ResourceManager rm = new ResourceManager(typeof(Languages.OrderToolTip));
            toolTipHRSFX06000.SetToolTip(cbbCurrencyPair, rm.GetString("HRSFX06100.cbbCurrencyPair.ToolTip", _culInfo));
            cellToolStripMenuItemCreateAlert.Text = rm.GetString("New", _culInfo);
            cellToolStripMenuItemCreateAlert.ToolTipText = rm.GetString("NewTip", _culInfo);
            toolTipHRSFX06000.SetToolTip(rdbSell, rm.GetString("HRSFX067000.rdbSell.ToolTip", _culInfo));
            toolTipHRSFX06000.SetToolTip(rdbBuy, rm.GetString("HRSFX067000.rdbBuy.ToolTip", _culInfo));

            toolTipHRSFX06000.SetToolTip(chbDisplayConfirm, rm.GetString("HRSFX067000.chbDisplayConfirm.ToolTip", _culInfo));
            if (chbDisplayConfirm.Checked)
            {
                toolTipHRSFX06000.SetToolTip(btnOrder, rm.GetString("HRSFX67000.btnOrder.Confirm.ToolTip", _culInfo));
            }
            else
            {
                toolTipHRSFX06000.SetToolTip(btnOrder, rm.GetString("HRSFX67000.btnOrder.ToolTip", _culInfo));
            }

            toolTipHRSFX06000.SetToolTip(btnPossibleLot, rm.GetString("btnPossibleLot.ToolTip", _culInfo));
            toolTipHRSFX06000.SetToolTip(btnCancel, rm.GetString("HRSFX067000.btnCancel.ToolTip", _culInfo));
        }
        #endregion

        #region InitDataForCbbCurrencyPair

        /// <summary>
        /// Rebuilds the pair table from the visible pairs and binds it. If the remembered pair is
        /// no longer visible, it goes in as the first row and is recorded in strCurNotExistSetting
        /// so the selection survives. Errors are swallowed and leave the old binding in place.
        /// </summary>
        public void InitDataForCbbCurrencyPair()
        {
            try
            {
                DataTable dtTeble = new DataTable();
                dtTeble.Columns.Add(ConstantUtility.STRING_CBBCURRENCYPAIR_VALUE);
                dtTeble.Columns.Add(ConstantUtility.STRING_CBBCURRENCYPAIR_DISPLAY);

                DataRow newRow = null;

                // Rebinding raises selection events; this flag lets the handler ignore the first
                // one that lands on row 0.
                IsFirstCurrency = true;
                if (!String.IsNullOrEmpty(strPreCurrencyPair))
                {
                    // A remembered pair counts as present only when it is in the current list and
                    // visible.
                    if (CurencyPairs.Instance().Current.FindIndex(cur => cur.SymbolCode == strPreCurrencyPair && cur.Visible == true) < 0)
                    {
                        //Currently the setting symbol code will be added by the first for cbbCurrencyPair
                        strCurNotExistSetting = strPreCurrencyPair;
                     
                        newRow = dtTeble.NewRow();
                        newRow[ConstantUtility.STRING_CBBCURRENCYPAIR_VALUE] = strPreCurrencyPair;
                        newRow[ConstantUtility.STRING_CBBCURRENCYPAIR_DISPLAY] = Common.GetSymbolText(strPreCurrencyPair);
                        dtTeble.Rows.Add(newRow);
                    }
                    else 
                    {
                        strCurNotExistSetting = String.Empty;
                    }
                }

                // Visible pairs are added in list order after the extra row, if there is one.
                foreach(CURRENCYPAIR _cur in CurencyPairs.Instance().Current.FindAll(cur => cur.Visible == true))
                {
                    newRow = dtTeble.NewRow();
                    newRow[ConstantUtility.STRING_CBBCURRENCYPAIR_VALUE] = _cur.SymbolCode;
                    newRow[ConstantUtility.STRING_CBBCURRENCYPAIR_DISPLAY] = _cur.SymbolText;
                    dtTeble.Rows.Add(newRow);
                }

                // DisplayMember and ValueMember are set before DataSource so the binding uses the
                // right columns from the first selection event.
                cbbCurrencyPair.DisplayMember = ConstantUtility.STRING_CBBCURRENCYPAIR_DISPLAY;
                cbbCurrencyPair.ValueMember = ConstantUtility.STRING_CBBCURRENCYPAIR_VALUE;
                cbbCurrencyPair.DataSource = dtTeble;

                // Restores the remembered pair after binding; with no remembered pair the
                // binding's own first row stays selected.
                if (!String.IsNullOrEmpty(strPreCurrencyPair))
                {
                    cbbCurrencyPair.SelectedValue = strPreCurrencyPair;
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Compares the initial cross-order setting with the None radio's Tag; any other value
        /// selects Yes.
        /// </summary>
        private void InitDefaultValueFromOrderSetting()
        {
            if (Penguin.AppCode.Data.Setting.InitValueSetting.Instance().CrossOrder.Equals(crossOrderNoneRadButton.Tag))
            {
                crossOrderNoneRadButton.Checked = true;
            }
            else
            {
                crossOrderYesRadButton.Checked = true;
            }
        }

        /// <summary>
        /// Loads the master pair record and its initial price for symbolCode. With a record it sets
        /// m_CurrencyPair, the lot-unit label and the standard lot. Without a price entry the four
        /// rate texts become empty. Exceptions go to the caller.
        /// </summary>
        private void GetCurrencyPairData(string symbolCode)
        {
            try
            {
                CURRENCYPAIR currencypair = CurencyPairs.GetMasterCurrencyPair(symbolCode);

                if (currencypair != null)
                {
                    m_CurrencyPair = currencypair.MarketCondition;
                    try
                    {
                        //Lotnumber
                        lotUnitLabel.Text = String.Format("{0}万通貨", int.Parse(m_CurrencyPair.LotAmount));
                    }
                    catch { lotUnitLabel.Text = String.Format("{0}万通貨", m_CurrencyPair.LotAmount); }

                    // decimal.TryParse leaves 0 on failure, so a standard lot that cannot be
                    // parsed sets the lot to 0.
                    decimal temp;
                    temp = 0;

                    decimal.TryParse(currencypair.StardardLotNumber, out temp);
                    nudLotNumber.Value = temp;

                    // A blank standard lot also blanks the edit text, so the box looks empty
                    // instead of showing 0.
                    if (currencypair.StardardLotNumber == string.Empty)
                    {
                        txtTempLotNumber.Text = currencypair.StardardLotNumber;
                    }
                }

                //Get rate by symbol code
                Raw raw = Raw.Instance();
                // Prices come from the initial snapshot; later ticks arrive through Raw_UpdateRate
                // and LoadData.
                int index = raw.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(price => price.SymbolCode == symbolCode);
                if (index >= 0)
                {
                    Penguin.Data.PriceAndQuotation priceAndQuotation = raw.InitPriceListAndSetting.PriceAndQuotationDtos[index];
                    strBidRate = priceAndQuotation.BidRate;
                    strAskRate = priceAndQuotation.AskRate;
                    strSeqNumber = priceAndQuotation.Seq;
                    strCalcTime = priceAndQuotation.CalcTime;
                }
                else
                {
                    strBidRate = String.Empty;
                    strAskRate = String.Empty;
                    strSeqNumber = String.Empty;
                    strCalcTime = String.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Derives the order method code from the two leg checkboxes: neither gives 7, both give 4,
        /// exactly one gives 3. The last test is reached only when exactly one box is checked.
        /// </summary>
        private int GetOrderMethod()
        {
            int orderMethod = 7; // new order

            //Simple
            if (!limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                orderMethod = 7;
            }
            //IFDONE-OCO
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                orderMethod = 4;
            }
            //IFDONE
            else if (limitCheckBox.Checked || stop_trailCheckBox.Checked)
            {
                orderMethod = 3;
            }

            return orderMethod;
        }

        /// <summary>
        /// Builds what the confirmation dialog shows from the same pieces SendOrder uses: the
        /// method code, the pair code parsed as an int (-1 with no selection), the cross-order Tag
        /// and the leg list.
        /// </summary>
        private OpenOrderParas GetOrderDataForConfirm()
        {
            OpenOrderParas openOrderPara = new OpenOrderParas();
            int orderMethod = GetOrderMethod();
            int currencyPairCode = -1;
            int crossOrder = -1;

            // SelectedValue is a symbol code held as text, and it is parsed to int here.
            if (cbbCurrencyPair.SelectedValue != null)
            {
                currencyPairCode = int.Parse(cbbCurrencyPair.SelectedValue.ToString());
            }

            crossOrder = crossOrderNoneRadButton.Checked ? 
                            int.Parse(crossOrderNoneRadButton.Tag.ToString()) : 
                            int.Parse(crossOrderYesRadButton.Tag.ToString());//1 or 2

            openOrderPara.OrderMethod = orderMethod;
            openOrderPara.CurrencyPairCode = currencyPairCode;
            openOrderPara.CrossOrder = crossOrder;

            // Create order
            List<OrderData> lstOrderData = new List<OrderData>();
            // Method 7 sends the base leg alone; 3 and 4 send the base leg plus settlement legs.
            if (orderMethod == 7)
            {
                lstOrderData.Add(GetOrderData(orderMethod));
            }
            else
            {
                lstOrderData = GetCompositeOrderData(orderMethod);
            }
            openOrderPara.LstOrderData = lstOrderData;

            return openOrderPara;
        }

        /// <summary>
        /// Builds the base leg: execution condition 10, side, lot text, and two times made from the
        /// date pickers plus the typed hour and minute. For example, start date D, end date E, hour
        /// "09" and minute "30" give SpecTime D 09:30 and RepeatEndTime E 09:30. Any parse failure
        /// returns null.
        /// </summary>
        public OrderData GetOrderData(int orderMethod)
        {
            try
            {
                string strFormat = strFormatDecimalPlaces;
                OrderData data = new OrderData();

                // The sub ID comes from GetOrderSubID; GetCompositeOrderData overrides it on
                // composite orders.
                data.OrderSubID = GetOrderSubID(orderMethod);
                data.ExeCondition = 10;
                data.SellBuyType = SellBuyType;
                data.LotNumber = nudLotNumber.Value.ToString();

                data.SpecTime = new DateTime(dpRepeatStartTime.SelectedDayValue.Year, dpRepeatStartTime.SelectedDayValue.Month,
                    dpRepeatStartTime.SelectedDayValue.Day, int.Parse(txtHour.Text), int.Parse(txtMin.Text), 0);
                data.RepeatEndTime = new DateTime(dpRepeatEndTime.SelectedDayValue.Year, dpRepeatEndTime.SelectedDayValue.Month,
                    dpRepeatEndTime.SelectedDayValue.Day, int.Parse(txtHour.Text), int.Parse(txtMin.Text), 0);
                // Fixed repeat interval of 1. GetInuputOrderData sends repeatEndDate only for this
                // interval.
                data.repeatInteval = 1;
                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Create the composite order data
        /// </summary>
        /// <param name="orderMethod"></param>
        /// <returns>List<OrderData></returns>
        public List<OrderData> GetCompositeOrderData(int orderMethod)
        {
            // Starts from the base leg and adds settlement legs on the opposite side. A single leg
            // sets the base sub ID to 4 and adds a leg with sub ID 10 and expiration type 3. Limit
            // plus stop or trail sets the base to 13 and adds a limit leg 14 and a stop/trail leg
            // 15. Leg 15 gets no ExpirationType, and GetInuputOrderData sends none for sub ID 15.
            List<OrderData> result = new List<OrderData>();
            result.Add(GetOrderData(orderMethod));

            //limit 指値
            if (limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                result[0].OrderSubID = 4;
                OrderData orderDataLimit = new OrderData();
                orderDataLimit.OrderSubID = 10;
                // Execution condition codes on settlement legs here: 2 for limit, 3 for stop loss,
                // 17 for bid/ask stop and 9 for trail. GetInuputOrderData maps each code to a
                // price, trigger price or adjustment field.
                orderDataLimit.ExeCondition = 2;
                orderDataLimit.ExpirationType = 3;
                // The leg carries a pip width, not a price; GetInuputOrderData sends it as
                // PipSpread for sub IDs 10, 14 and 15.
                orderDataLimit.PipSpread = limitNumbericUpDown.Value.ToString();
                // Opposite side: a buy base (1) gets a sell leg (2), and the reverse.
                if (result[0].SellBuyType == 1)
                {
                    orderDataLimit.SellBuyType = 2;
                }
                else if (result[0].SellBuyType == 2)
                {
                    orderDataLimit.SellBuyType = 1;//売売時は指値反対売
                }
                result.Add(orderDataLimit);
            }
            else if (!limitCheckBox.Checked && stop_trailCheckBox.Checked)// stop or trail 逆指値
            {
                // Stop loss and bid/ask stop share one leg shape and differ only in execution
                // condition, 3 or 17.
                if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
                {
                    result[0].OrderSubID = 4;
                    OrderData orderDataStop = new OrderData();
                    orderDataStop.OrderSubID = 10;
                    if (stopLossRadButton.Checked)
                        orderDataStop.ExeCondition = 3;
                    else if (bidAskStopRadButton.Checked)
                    {
                        orderDataStop.ExeCondition = 17;
                    }
                    orderDataStop.ExpirationType = 3;
                    orderDataStop.PipSpread = stoplossNumbericUpDown.Value.ToString();
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataStop.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataStop.SellBuyType = 1;//売売時は指値反対売
                    }
                    result.Add(orderDataStop);
                }
                else if ((trailRadButton.Checked) && stop_trailCheckBox.Checked)
                {
                    result[0].OrderSubID = 4;
                    OrderData orderDataTrail = new OrderData();
                    orderDataTrail.OrderSubID = 10;
                    orderDataTrail.ExeCondition = 9;
                    orderDataTrail.ExpirationType = 3;
                    // The trail width is taken from the edit text rather than Value, so it keeps
                    // the digits as typed, for example "0.005".
                    orderDataTrail.Trail = txtTempTrailWidth.Text;
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataTrail.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataTrail.SellBuyType = 1;//売売時は指値反対売
                    }
                    result.Add(orderDataTrail);
                }
            }
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)//limit and (stop or trail) 指値+逆指値
            {
                if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
                {
                    // Both legs: base 13, limit 14 and stop 15. They are added limit first, so the
                    // list order is base, limit, stop.
                    result[0].OrderSubID = 13;
                    OrderData orderDataLimit = new OrderData();
                    orderDataLimit.OrderSubID = 14;
                    orderDataLimit.ExeCondition = 2;
                    orderDataLimit.ExpirationType = 3;
                    orderDataLimit.PipSpread = limitNumbericUpDown.Value.ToString();
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataLimit.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataLimit.SellBuyType = 1;//売売時は指値反対売
                    }
                    OrderData orderDataStop = new OrderData();
                    orderDataStop.OrderSubID = 15;
                    if (stopLossRadButton.Checked)
                        orderDataStop.ExeCondition = 3;
                    else if (bidAskStopRadButton.Checked)
                    {
                        orderDataStop.ExeCondition = 17;
                    }
                    orderDataStop.PipSpread = stoplossNumbericUpDown.Value.ToString();
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataStop.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataStop.SellBuyType = 1;//売売時は指値反対売
                    }
                    result.Add(orderDataLimit);
                    result.Add(orderDataStop);
                }
                else if (limitCheckBox.Checked && stop_trailCheckBox.Checked && trailRadButton.Checked)
                {
                    // Limit plus trail follows the same 13/14/15 layout, with the trail leg using
                    // condition 9 and the typed trail text.
                    result[0].OrderSubID = 13;
                    OrderData orderDataLimit = new OrderData();
                    orderDataLimit.OrderSubID = 14;
                    orderDataLimit.ExeCondition = 2;
                    orderDataLimit.ExpirationType = 3;
                    orderDataLimit.PipSpread = limitNumbericUpDown.Value.ToString();
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataLimit.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataLimit.SellBuyType = 1;//売売時は指値反対売
                    }
                    OrderData orderDataTrail = new OrderData();
                    orderDataTrail.OrderSubID = 15;
                    orderDataTrail.ExeCondition = 9;
                    orderDataTrail.Trail = txtTempTrailWidth.Text;
                    if (result[0].SellBuyType == 1)
                    {
                        orderDataTrail.SellBuyType = 2;
                    }
                    else if (result[0].SellBuyType == 2)
                    {
                        orderDataTrail.SellBuyType = 1;//売売時は指値反対売
                    }
                    result.Add(orderDataLimit);
                    result.Add(orderDataTrail);
                }
            }
            return result;
        }
        #endregion



        #region ProccessOrder

        /// <summary>
        /// Entry point after the safety timer allows the order. Invalid input stops here. With
        /// confirmation on, the dialog shows GetOrderDataForConfirm and only OK sends the order;
        /// otherwise the order is sent at once.
        /// </summary>
        public void ProccessOrder()
        {
            if (!ValidateInputtedInfor())
            {
                return;
            }
            if (chbDisplayConfirm.Checked)
            {
                Dialogs.HRSFX060001 HRSFX060001 =
                    new Dialogs.HRSFX060001(GetOrderDataForConfirm());

                HRSFX060001.Size = new Size(267, 247);
                HRSFX060001.StartPosition = FormStartPosition.Manual;

                HRSFX060001.Location = CommonUtility.GetCenterLocation(this, HRSFX060001.Bounds);
                // The dialog is shown modally over the topmost form and is disposed whatever the
                // answer.
                if (HRSFX060001.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    SendOrder();
                }
                HRSFX060001.Dispose();
            }
            else
            {
                SendOrder();
            }
        }

        /// <summary>
        /// Converts each leg to an InputOrder, sets expiry for a single or composite order, opens a
        /// progress dialog, then runs the request on a BackgroundWorker so the window stays
        /// responsive. The leg count chooses both the expiry call here and the API call in
        /// bgwOrder_DoWork, so both must stay in step.
        /// </summary>
        private void SendOrder()
        {
            // The owner is activated first, so focus goes there while the order runs.
            if (Owner != null)
            {
                Owner.Activate();
            }
            var actionThread = new ActionThread<Penguin.Data.InputOrder>();
            List<Penguin.AppCode.Data.OrderData> lstOrderData = GetListOrderData();

            actionThread.Parameter = new List<Penguin.Data.InputOrder>();

            for (int i = 0; i < lstOrderData.Count; i++)
            {
                actionThread.Parameter.Add(GetInuputOrderData(lstOrderData[i]));
            }

            // A single leg gets single-order expiry; two or three legs get composite expiry, which
            // replaces the whole parameter list.
            if (actionThread.Parameter.Count == 1)
            {
                actionThread.Parameter[0] = OrderProcess.SetOrderExpire(actionThread.Parameter[0]);
            }
            else
            {
                actionThread.Parameter = OrderProcess.SetCompositeOrderExpire(actionThread.Parameter);
            }

            // ShowOrder reports the outcome and ShowSuccessMessage shows the acceptance message;
            // both respect ShowDealAcceptanceMsg.
            actionThread.Progress = new ProgressDialog(this,
                new ProgressDialog.ProgressReport(ShowOrder),
                new ProgressDialog.ProgressData(ShowSuccessMessage));

            //Start show progress dialog
            actionThread.Progress.OpenProgress();

            //Start action tread with thread argruments
            BackgroundWorker bgwOrder = new BackgroundWorker();
            // Handlers are attached before RunWorkerAsync, so the completion handler runs even for
            // a very quick request.
            bgwOrder.DoWork += new DoWorkEventHandler(bgwOrder_DoWork);
            bgwOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrder_RunWorkerCompleted);
            bgwOrder.RunWorkerAsync(actionThread);
        }

        /// <summary>
        /// Runs on the worker thread: one leg goes to NewOrder, several go to NewCompositeOrder.
        /// The error code, message and trade id go on the action-thread object, which comes back
        /// through e.Result; no control is touched here.
        /// </summary>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            var actionThread = e.Argument as ActionThread<Penguin.Data.InputOrder>;
            string error = string.Empty;
            string errMess = string.Empty;
            string tradeId = string.Empty;

            if (actionThread.Parameter.Count == 1)
            {
                OrderProcess.NewOrder(actionThread.Parameter[0],
                    out error, out errMess, out dRateAtOrder, out tradeId);
            }
            else
            {
                OrderProcess.NewCompositeOrder(actionThread.Parameter,
                out error, out errMess, out dRateAtOrder, out tradeId);
            }

            actionThread.ErrorCode = error;
            actionThread.ErrorMessage = errMess;
            actionThread.ReportMessage.Add(tradeId);

            e.Result = actionThread;
        }

        /// <summary>
        /// Runs when the worker finishes. On success the progress closes with the trade-id messages
        /// and 3000 as its delay argument. Otherwise: a general error shows its message, a spread
        /// error shows a notice that can be switched off, and any other non-empty code shows a
        /// warning; then control returns to the originating window.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var actionThread = e.Result as ActionThread<Penguin.Data.InputOrder>;
            ResourceManager rmOrderMsg = new ResourceManager(typeof(Penguin.Languages.OrderMessages));

            if (actionThread.ErrorCode == ConstantUtility.STRING_COMMON_SUCCESS_ERRORCODE)
            {
                actionThread.Progress.CloseSuccessProgress(actionThread.ReportMessage, 3000);
            }
            else
            {

                // Error codes are compared with constants from ConstantUtility; an empty
                // non-success code shows nothing but still returns to the originating window.
                if (actionThread.ErrorCode.Equals(ConstantUtility.STRING_COMMON_ERROR_ERRORCODE))
                {
                    CommonUtility.ShowErrorDialog(_culInfo, actionThread.ErrorMessage,this);
                }
                else if (actionThread.ErrorCode.Equals(ConstantUtility.STRING_COMMON_SPREAD_ERRORCODE))
                {
                    if (PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting == false) //only shown while the spread error is not suppressed
                    {
                        CommonUtility.ShowCheckMessage(
                            rmOrderMsg.GetString("AlertMessageOrderSpeadError", _culInfo),
                           null,
                           rmOrderMsg.GetString("messageOrderSpeadError1", _culInfo),
                           rmOrderMsg.GetString("messageOrderSpeadError2", _culInfo),
                            this, this.OnCloseDialog, false);
                    }

                }
                else if (!String.IsNullOrEmpty(actionThread.ErrorCode))
                {
                    ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                    CommonUtility.ShowMessage(
                        rm.GetString("warningMessageOrderError", _culInfo), null,
                        actionThread.ErrorMessage, this);
                }

                actionThread.Progress.RespondToOriginWindow();
            }

            // tmpOrderMethod stays -1 unless set; when set, it replaces iOrderMethod once and is
            // cleared.
            if (tmpOrderMethod != -1)
            {
                iOrderMethod = tmpOrderMethod;
                tmpOrderMethod = -1;
            }
        }

        /// <summary>
        /// Callback from the spread notice. Only a true answer is written, so the setting is never
        /// turned back to false here.
        /// </summary>
        private void OnCloseDialog(bool isShowAgain)
        {
            if (isShowAgain)
            {
                AppCode.PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }

        }
        #endregion


        #region SetProperties

        /// <summary>
        /// Short summary of the raw lot text and the side code; for example, lot 10 on buy gives
        /// "(10, 1)".
        /// </summary>
        public string SettingString()
        {
            return String.Format("({0}, {1})", ((TextBox)nudLotNumber.Controls[1]).Text, SellBuyType);
        }
        /// <summary>
        /// Takes the first queued saved setting and removes it, so windows restored one after
        /// another each get the next setting in the order SaveSetting appended them. Nothing
        /// happens when the list is missing or empty.
        /// </summary>
        public void NewLoadSetting()
        {
            RepeatOrderSetting setting = null;
            //___[[Retrieve the OrderSetting having Index is 0 in the LstOrder]]___
            if (PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder != null && PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder.Count > 0)
            {
                setting = PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder[0];
            }

            if (setting == null)
            {
                return;
            }
            loadsetting = setting;
            isShowPossibleLot = setting.Is_ShowPossibleLot;
            isLoadSetting = true;
            // The counter goes up for every setting taken, whichever overload takes it.
            iIndexZero++;
            PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder.RemoveAt(0);
        }

        /// <summary>
        /// Uses a given setting but still removes the head of the shared queue, one entry per call
        /// like the parameterless overload. It also writes the pair code into m_OrderParas.
        /// </summary>
        public void NewLoadSetting(RepeatOrderSetting setting)
        {
            if (setting == null)
            {
                return;
            }
            loadsetting = setting;
            m_OrderParas.currencyPairCode = setting.CurrencyPair;
            isLoadSetting = true;
            iIndexZero++;
            PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder.RemoveAt(0);
        }

        /// <summary>
        /// Builds the window header summary of enabled legs: empty when no leg is checked,
        /// otherwise the limit part then the stop/trail part, each either formatted with its value
        /// or the "Unused" text. The separator is appended only after the unused limit text,
        /// because + binds tighter than ?:. Trail values use the trail box's decimal places.
        /// </summary>
        private void UpdateQuickOrderHeaderText(object sender, EventArgs e)
        {
            string title = "";

            ResourceManager rmFX06700 = new ResourceManager(typeof(Languages.HRSFX067000));
            if (!limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                title = String.Empty;
            }
            else
            {
                title += (limitCheckBox.Checked == true) ? String.Format(QuickOrderText.FORMAT, limitCheckBox.Text, limitNumbericUpDown.Value) : rmFX06700.GetString("Unused", _culInfo) + QuickOrderText.SEPERATOR;
                string stStatus = (stop_trailCheckBox.Checked == true) ? (stopLossRadButton.Checked == true) ? String.Format(QuickOrderText.FORMAT, stopLossRadButton.Text, stoplossNumbericUpDown.Value) : (bidAskStopRadButton.Checked == true) 
                                                        ? String.Format(QuickOrderText.FORMAT, stopLossRadButton.Text, stoplossNumbericUpDown.Value) :(trailRadButton.Text + QuickOrderText.SEPERATOR + trailNumbericUpDown.Value.ToString(QuickOrderText.NAITVESTRING + trailNumbericUpDown.DecimalPlaceFormat.ToString())) : rmFX06700.GetString("Unused", _culInfo);

                title += stStatus;
            }
            // The text goes to the title bar control rather than the form's Text.
            mdidlg.LabelTitle = title;
        }

        /// <summary>
        /// Appends a snapshot of every control to the repeat-order list. Blank lot or pip text is
        /// left unset, so Load restores it as blank. The start is stored as date, hour and minute
        /// joined by '.', five fields that Load splits on '.'.
        /// </summary>
        public override void SaveSetting()
        {
            RepeatOrderSetting orderSetting = new RepeatOrderSetting();

            orderSetting.CurrencyPair = cbbCurrencyPair.SelectedValue.ToString();

            orderSetting.IsCrossOrder = crossOrderYesRadButton.Checked;
            orderSetting.IsSell = rdbSell.Checked;

            // Tests the edit text, not Value, so a blank lot is saved as unset rather than as 0.
            if (txtTempLotNumber.Text != "")
            {
                orderSetting.LotValue = nudLotNumber.Value.ToString();
            }

            if (txtTempLimitWidth.Text != "")
            {
                orderSetting.LimitNumericValue = limitNumbericUpDown.Value.ToString();
            }

            // Only the box behind the selected radio is saved into the shared
            // StopTrailNumericValue; on load, the saved radios decide which box gets it back.
            if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
            {
                if (txtTempStopWidth.Text != "")
                {
                    orderSetting.StopTrailNumericValue = stoplossNumbericUpDown.Value.ToString();
                }
            }
            else
            {
                if (trailRadButton.Checked)
                {
                    if (txtTempTrailWidth.Text != "")
                    {
                        orderSetting.StopTrailNumericValue = trailNumbericUpDown.Value.ToString();
                    }
                }
            }

            orderSetting.IsLimitCheck = limitCheckBox.Checked;
            orderSetting.IsStopCheck = stop_trailCheckBox.Checked;

            orderSetting.IsStopRadCheck = stopLossRadButton.Checked;
            orderSetting.IsBidAskRadCheck = bidAskStopRadButton.Checked;
            // Bid/ask-stop visibility is saved as well, so a restored window keeps the row layout
            // it was saved with.
            orderSetting.IsShowBidAskStop = bidAskStopRadButton.Visible;

            orderSetting.Is_ShowPossibleLot = isShowPossibleLot;

            orderSetting.SpecDate = dpRepeatStartTime.SelectedDayValue.ToString("yyyy.MM.dd") + "." + txtHour.Text + "." + txtMin.Text;
            orderSetting.EndDate = dpRepeatEndTime.SelectedDayValue.ToString("yyyy.MM.dd");

            orderSetting.IsDisplayConfirm = chbDisplayConfirm.Checked;
            // Creates the list holder on the first save.
            if (PenguinApplicationSetting.Instance().ListRepeatOrderScreen == null)
                PenguinApplicationSetting.Instance().ListRepeatOrderScreen = new ListRepeatOrderSetting();

            PenguinApplicationSetting.Instance().ListRepeatOrderScreen.LstRepeatOrder.Add(orderSetting);
        }

        /// <summary>
        /// Takes the next queued setting when a list exists; Load fills the controls later.
        /// </summary>
        public override void LoadSetting()
        {
            if (PenguinApplicationSetting.Instance().ListRepeatOrderScreen != null)
                NewLoadSetting();
        }

        /// <summary>
        /// Builds the same kind of snapshot as SaveSetting without queueing it, after running
        /// base.SaveSetting. Its date texts use '/' separators, and IsLimitCheck, IsShowBidAskStop
        /// and Is_ShowPossibleLot keep their defaults.
        /// </summary>
        public RepeatOrderSetting GetSetting()
        {
            base.SaveSetting();

            RepeatOrderSetting orderSetting = new RepeatOrderSetting();

            orderSetting.CurrencyPair = cbbCurrencyPair.SelectedValue.ToString();

            orderSetting.IsCrossOrder = crossOrderYesRadButton.Checked;
            orderSetting.IsSell = rdbSell.Checked;

            if (txtTempLotNumber.Text != "")
            {
                orderSetting.LotValue = nudLotNumber.Value.ToString();
            }

            if (txtTempLimitWidth.Text != "")
            {
                orderSetting.LimitNumericValue = limitNumbericUpDown.Value.ToString();
            }

            if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
            {
                if (txtTempStopWidth.Text != "")
                {
                    orderSetting.StopTrailNumericValue = stoplossNumbericUpDown.Value.ToString();
                }
            }
            else
            {
                if (trailRadButton.Checked)
                {
                    if (txtTempTrailWidth.Text != "")
                    {
                        orderSetting.StopTrailNumericValue = trailNumbericUpDown.Value.ToString();
                    }
                }
            }

            orderSetting.IsStopCheck = stop_trailCheckBox.Checked;

            orderSetting.IsStopRadCheck = stopLossRadButton.Checked;
            orderSetting.IsBidAskRadCheck = bidAskStopRadButton.Checked;

            orderSetting.SpecDate = dpRepeatStartTime.SelectedDayValue.ToString("yyyy/MM/dd") + "/" + txtHour.Text + "/" + txtMin.Text;
            orderSetting.EndDate = dpRepeatEndTime.SelectedDayValue.ToString("yyyy/MM/dd");

            orderSetting.IsDisplayConfirm = chbDisplayConfirm.Checked;

            if (PenguinApplicationSetting.Instance().ListRepeatOrderScreen == null)
                PenguinApplicationSetting.Instance().ListRepeatOrderScreen = new ListRepeatOrderSetting();

            return orderSetting;
        }

        /// <summary>
        /// プライスボードが更新されたら値を表示する
        /// 購入法　売,買
        /// 通貨ペア通貨 BID ASK　スプレッド(My指定幅)のラベルを更新
        /// </summary>
        protected void LoadData()
        {
            // Copies bid, ask, sequence and calculation time from newRate only when the rate
            // matches strSymbolCode. No selection, a different symbol or any exception (for
            // example, no rate received yet) leaves the stored rates unchanged.
            try
            {
                if (cbbCurrencyPair.SelectedValue == null)
                    return;

                string currencyCode = strSymbolCode;
                string symbolText = Common.GetSymbolText(currencyCode);

                if (newRate.MarketCondition.SymbolCode != currencyCode)
                {
                    return;
                }

                strBidRate = newRate.PriceQuotation.BidRate;
                strAskRate = newRate.PriceQuotation.AskRate;
                strSeqNumber = newRate.PriceQuotation.Seq;
                strCalcTime = newRate.PriceQuotation.CalcTime;
            }
            catch (Exception) { }
        }
        #endregion



        #region Override method

        /// <summary>
        /// Switches this form's tooltip along with the base, records the state for the MouseEnter
        /// handlers, and sets or clears the alert menu item's tip.
        /// </summary>
        public override void Tooltip(bool enable)
        {

            base.Tooltip(enable);

            toolTipHRSFX06000.Active = enable;

            this.IsEnableToolTip = enable;

            if (enable == true)
            {
                // If you show ToolTip: show relational message 
                ResourceManager rm = new ResourceManager(typeof(Languages.OrderToolTip));
                cellToolStripMenuItemCreateAlert.ToolTipText = rm.GetString("Create_Alert_Down_by_10Pip", _culInfo);
            }
            else // if enable=false  cancel relational message 
            {
                cellToolStripMenuItemCreateAlert.ToolTipText = "";
            }
        }

        /// <summary>
        /// Applies culture texts and fonts, and the Tag values the rest of the form reads: sell 2,
        /// buy 1, and the two SystemConfig.CrossOrder values on the cross-order radios. The bid/ask
        /// stop text follows the current side.
        /// </summary>
        protected override void setupControlsEN()
        {
            ResourceManager rmOrder = new ResourceManager(typeof(Languages.Order));
            ResourceManager rmOrderFx06700 = new ResourceManager(typeof(Languages.HRSFX067000));
            ResourceManager rmOrderData = new ResourceManager(typeof(Languages.OrderData));

            this.Text = rmOrder.GetString("HRSFX069000.Title", _culInfo);

            rdbSell.Text = rmOrder.GetString("OA013.選択通貨名.売注文名", _culInfo);
            rdbSell.Tag = 2;
            rdbBuy.Text = rmOrder.GetString("OA013.選択通貨名.買注文名", _culInfo);
            rdbBuy.Tag = 1;


            lblCrossOrder.Text = rmOrder.GetString("CrossTradetitle", _culInfo);
            // Cross-order radio texts come from Common.dicCrossOrder keyed by the same enum values
            // that become their Tags.
            crossOrderNoneRadButton.Text = Common.dicCrossOrder[(int)SystemConfig.CrossOrder.NORMAL];
            crossOrderNoneRadButton.Tag = (int)SystemConfig.CrossOrder.NORMAL;
            crossOrderYesRadButton.Text = Common.dicCrossOrder[(int)SystemConfig.CrossOrder.CROSSORDER];
            crossOrderYesRadButton.Tag = (int)SystemConfig.CrossOrder.CROSSORDER;


            lblExecutionTitle.Text = rmOrder.GetString("ExecutionTitle", _culInfo);
            lblTimeTitle.Text = rmOrder.GetString("TimeTitle", _culInfo);
            lblHour.Text = rmOrder.GetString("Hours", _culInfo);
            lblMin.Text = rmOrder.GetString("Minutes", _culInfo);
            lblRepeatStartTime.Text = rmOrder.GetString("RepeatStartTime", _culInfo);
            lblRepeatEndTime.Text = rmOrder.GetString("RepeatEndTime", _culInfo);
            lblinkNote.Text = rmOrder.GetString("AlertMessageNote", _culInfo);
            lblLotNumber.Text = rmOrder.GetString("Lot_Number", _culInfo);
            chbDisplayConfirm.Text = rmOrder.GetString("displayConfirm", _culInfo);
            btnOrder.Text = rmOrder.GetString("btnOrder", _culInfo);
            btnCancel.Text = new ResourceManager(typeof(Languages.HRSFX067000)).GetString("cancel", _culInfo);
            lblExecution.Text = rmOrderData.GetString("Execution", _culInfo);

            chbDisplayConfirm.Font = ClientCache.Instance().PFont8;
            btnOrder.Font = ClientCache.Instance().PFont8;
            btnCancel.Font = ClientCache.Instance().PFont8;
            cbbCurrencyPair.Font = ClientCache.Instance().PFont8;
            lblCrossOrder.Font = crossOrderNoneRadButton.Font = crossOrderYesRadButton.Font = rdbSell.Font = lblPossibleLotTitle.Font = lblPossibleLotExplain.Font = btnPossibleLot.Font = rdbBuy.Font = lblLotNumber.Font = nudLotNumber.Font = ClientCache.Instance().PFont8;
            lotUnitLabel.Font = ClientCache.Instance().PFont10;
            limitClearButton.Text = stop_trailClearButton.Text = rmOrder.GetString("Clear", _culInfo);
            limitCheckBox.Text = rmOrder.GetString("LimitTitle", _culInfo);
            stopLossRadButton.Text = rmOrderFx06700.GetString("StopLoss", _culInfo);
            trailRadButton.Text = rmOrderFx06700.GetString("Trail", _culInfo);
            stop_trailCheckBox.Text = rmOrder.GetString("StopTrailTitle", _culInfo);
            if (SellBuyType == 2)
            {
                bidAskStopRadButton.Text = rmOrder.GetString("BidStop", _culInfo);
            }
            else
            {
                bidAskStopRadButton.Text = rmOrder.GetString("AskStop", _culInfo);
            }
            lblPossibleLotTitle.Text = rmOrder.GetString("PossibleLotText", _culInfo);
            lblPossibleLotExplain.Text = rmOrder.GetString("lblPossibleLotExplain", _culInfo);
        }

        /// <summary>
        /// Applies colors, fonts and the lot-arrow image from ClientCache and Properties; it sets
        /// the same arrow for the enabled and disabled states.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ClientCache.Instance().Alice;

            rdbSell.ForeColor = rdbBuy.ForeColor = ClientCache.Instance().ButtonsTextColor;
            lblCrossOrder.ForeColor = lblExecution.ForeColor = lblExecutionTitle.ForeColor = lblHour.ForeColor = lblMin.ForeColor = lblTimeTitle.ForeColor = limitCheckBox.ForeColor = stopLossRadButton.ForeColor = trailRadButton.ForeColor = lblRepeatEndTime.ForeColor = lblPossibleLotExplain.ForeColor = lblPossibleLotTitle.ForeColor = lblRepeatStartTime.ForeColor = stop_trailCheckBox.ForeColor = bidAskStopRadButton.ForeColor = crossOrderYesRadButton.ForeColor = crossOrderNoneRadButton.ForeColor = ClientCache.Instance().ButtonsTextColor;

            lblLotNumber.ForeColor = lotUnitLabel.ForeColor = ClientCache.Instance().ButtonsTextColor;
            btnLotValue.Image = Properties.Resources.lot_tri;
            btnLotValue.ImageDisabled = Properties.Resources.lot_tri;

            chbDisplayConfirm.ForeColor = ClientCache.Instance().ButtonsTextColor;
            lblinkNote.LinkColor = ClientCache.Instance().ButtonsTextColor;
            lblinkNote.VisitedLinkColor = ClientCache.Instance().ButtonsTextColor;

            bidAskStopRadButton.Font = ClientCache.Instance().PFont8;
            bidAskStopRadButton.ForeColor = ClientCache.Instance().ButtonsTextColor;
            trailNumbericUpDown.Font = ClientCache.Instance().PFont8;
            stop_trailCheckBox.Font = lblinkNote.Font = ClientCache.Instance().PFont8;

            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;
        }
        #endregion



        /// <summary>
        /// Shows the order result only when ShowDealAcceptanceMsg is 1; the progress dialog calls
        /// it.
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                CommonUtility.ShowOrderResult(report, _culInfo, this);
            }
        }

        private void ShowSuccessMessage()
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(
                    rm.GetString("infomationMessageOrderSuccess1", _culInfo),
                    null,
                    rm.GetString("infomationMessageOrderSuccess2", _culInfo),
                    this);
            }
        }

        /// <summary>
        /// Maps one leg to the API input. Settlement legs (sub IDs 10, 14, 15 and 12) get no symbol
        /// or cross-order. The execution condition becomes OrderType, and the condition decides
        /// whether the price goes to Price or TriggerPrice, or, for trail 9, the trail text goes to
        /// AdjPrice. For example, the base leg (condition 10) gets symbol, cross-order, OrderType
        /// "10", expiry from SpecTime and repeatEndDate.
        /// </summary>
        private Penguin.Data.InputOrder GetInuputOrderData(Penguin.AppCode.Data.OrderData orderData)
        {
            Data.InputOrder inputObject = new Data.InputOrder();
            inputObject.OrderSubId = orderData.OrderSubID.ToString();

            if (orderData.OrderSubID != 10
                && orderData.OrderSubID != 14
                && orderData.OrderSubID != 15
                && orderData.OrderSubID != 12)
            {
                inputObject.Straddle = CrossOrder.ToString();
                inputObject.SymbolCode = SymbolCode.ToString();
            }
            inputObject.OrderQty = orderData.LotNumber.ToString();

            // Sub IDs 2, 7 and 8 carry slippage, spread and tick fields, with OrderType 2 as a
            // start value.
            if (orderData.OrderSubID == 2 ||
                orderData.OrderSubID == 7 ||
                orderData.OrderSubID == 8)
            {
                inputObject.OrderType = 2.ToString();
                inputObject.SlippagePrice = orderData.AllowedSlip;
                inputObject.AcceptSpread = orderData.AcceptSpread;
                inputObject.ClientTickId = orderData.seqNumber;
                inputObject.ClientTickCalcDateTime = orderData.calcTime;
                inputObject.Price = orderData.Rate;
            }

            if (orderData.OrderSubID == 10 ||
                orderData.OrderSubID == 14 ||
                orderData.OrderSubID == 15)
            {
                inputObject.PipSpread = orderData.PipSpread;
            }

            // OrderType is overwritten whenever ExeCondition is positive, so the condition code
            // wins over the value above.
            if (orderData.ExeCondition > 0)
            {
                inputObject.OrderType = orderData.ExeCondition.ToString();
            }
            inputObject.Side = orderData.SellBuyType.ToString();
            if (orderData.ExeCondition == 2 ||
                orderData.ExeCondition == 14 ||
                orderData.ExeCondition == 11)
            {
                // With confirmation on, the price comes from m_strTempPrice1, or from
                // m_strTempPrice2 for sub ID 12, instead of the leg's Rate; settlement legs always
                // use Rate.
                if (orderData.OrderSubID != 10
                    && orderData.OrderSubID != 14
                    && orderData.OrderSubID != 15)
                {
                    if (orderData.OrderSubID != 12)
                    {
                        if (chbDisplayConfirm.Checked == false)
                        {
                            inputObject.Price = orderData.Rate;
                        }
                        else
                        {
                            inputObject.Price = m_strTempPrice1;
                        }
                    }
                    else
                    {
                        if (chbDisplayConfirm.Checked == false)
                        {
                            inputObject.Price = orderData.Rate;
                        }
                        else
                        {
                            inputObject.Price = m_strTempPrice2;
                        }
                    }
                }
                else
                {
                    inputObject.Price = orderData.Rate;
                }
            }
            // Stop conditions 3, 17, 15 and 12 fill TriggerPrice by the same sub-ID and
            // confirmation rules as Price above.
            if (orderData.ExeCondition == 3 ||
                orderData.ExeCondition == 17 ||
                orderData.ExeCondition == 15 ||
                orderData.ExeCondition == 12)
            {
                if (orderData.OrderSubID != 10
                    && orderData.OrderSubID != 14
                    && orderData.OrderSubID != 15)
                {
                    if (orderData.OrderSubID != 12)
                    {
                        if (chbDisplayConfirm.Checked == false)
                        {
                            inputObject.TriggerPrice = orderData.Rate;
                        }
                        else
                        {
                            inputObject.TriggerPrice = m_strTempPrice1;
                        }
                    }
                    else
                    {
                        if (chbDisplayConfirm.Checked == false)
                        {
                            inputObject.TriggerPrice = orderData.Rate;
                        }
                        else
                        {
                            inputObject.TriggerPrice = m_strTempPrice2;
                        }
                    }
                }
                else
                {
                    inputObject.TriggerPrice = orderData.Rate;
                }
            }
            // Trail width goes to AdjPrice; the trail leg carries the typed text in Trail.
            if (orderData.ExeCondition == 9)
            {
                inputObject.AdjPrice = orderData.Trail;
            }

            if (orderData.ExeCondition == 2 ||
                orderData.ExeCondition == 3 ||
                orderData.ExeCondition == 17 ||
                orderData.ExeCondition == 9 ||
                orderData.ExeCondition == 14 ||
                orderData.ExeCondition == 15 ||
                orderData.ExeCondition == 16)
            {
                // Sub IDs 15 and 12 send no expire type. Type 6 also sends date and time; type 8
                // sends only the date.
                if (orderData.OrderSubID != 15
                    && orderData.OrderSubID != 12)
                {
                    inputObject.OrderExpireType = orderData.ExpirationType.ToString();
                }
                if (orderData.ExpirationType == 6)
                {

                    inputObject.OrderExpireDate = orderData.ExpirationDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                    inputObject.OrderExpireTime = orderData.ExpirationDate.Value.ToString("HH:mm:ss");
                }
                else if (orderData.ExpirationType == 8)
                {
                    inputObject.OrderExpireDate = orderData.ExpirationDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                }
            }
            else if (orderData.ExeCondition == 10 ||
                    orderData.ExeCondition == 11 ||
                    orderData.ExeCondition == 12)
            {
                // Conditions 10, 11 and 12 use SpecTime for expire date and time, so the base
                // leg's start date and daily time travel here.
                inputObject.OrderExpireDate = orderData.SpecTime.Value.ToString("yyyyMMdd", DateTexts.Culture);
                inputObject.OrderExpireTime = orderData.SpecTime.Value.ToString("HH:mm:ss");
            }
            inputObject.repeatInterval = orderData.repeatInteval.ToString();
            // With interval 1 the end date is sent as yyyyMMdd from RepeatEndTime.
            if (orderData.repeatInteval == 1)
            {
                inputObject.repeatEndDate = orderData.RepeatEndTime.Value.ToString("yyyyMMdd", DateTexts.Culture);
            }

            inputObject.activatePrice = orderData.activatePrice;

            // Open/close kind, derived from the cross-order mode and the sub ID by CommonUtility.
            inputObject.OpenClose = CommonUtility.GetOrderKind(CrossOrder, orderData.OrderSubID).ToString();
            return inputObject;
        }

        /// <summary>
        /// Chooses legs the same way as GetOrderDataForConfirm, so the confirmed order and the sent
        /// order are built alike.
        /// </summary>
        private List<Penguin.AppCode.Data.OrderData> GetListOrderData()
        {
            int orderMethod = GetOrderMethod();
            List<OrderData> orderDatas = new List<OrderData>();

            // Create order
            if (orderMethod == 7)
            {
                orderDatas.Add(GetOrderData(orderMethod));
            }
            else
            {
                orderDatas = GetCompositeOrderData(orderMethod);
            }
            return orderDatas;
        }

        #region HRSFX069000_Load

        /// <summary>
        /// Setup order: wire the radio handlers, then Init (rate box and pair list), InitForPip
        /// (needs the bound pair), InitLotList, then restore a queued setting or apply operation
        /// defaults. After that it wires the remaining handlers, builds the possible-lot row and
        /// header, and shows the form. Handlers wired after the restore are not run by the restore
        /// itself.
        /// </summary>
        private void HRSFX069000_Load(object sender, EventArgs e)
        {
            rdbSell.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            rdbBuy.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            crossOrderYesRadButton.CheckedChanged += new EventHandler(CrossOrderYesRadButton_CheckedChanged);
            crossOrderNoneRadButton.CheckedChanged += new EventHandler(CrossOrderNoneRadButton_CheckedChanged);

            // Taken again, as in the constructor, and the IME is disabled so only direct digits
            // reach the lot box.
            txtTempLotNumber = ((TextBox)nudLotNumber.Controls[1]);
            txtTempLotNumber.ImeMode = ImeMode.Disable;

            Init();
            InitForPip();
            InitLotList();
            // Set defaul for attach client comment
            mdidlg.BtnTriggerState = false;

            #region Init SettingProperties

            if (isLoadSetting && loadsetting != null)
            {
                if (!String.IsNullOrEmpty(loadsetting.CurrencyPair))
                {
                    // Selecting the saved pair runs the selection handler, which loads that pair's
                    // rates and pip defaults; the pip values restored below then override those
                    // defaults.
                    cbbCurrencyPair.SelectedValue = loadsetting.CurrencyPair;
                }
                else
                {
                    // Without a saved pair, the first row of the list is selected.
                    cbbCurrencyPair.SelectedIndex = 0;
                }

                // Both radios are set from the saved flag, so the saved mode holds whatever was
                // checked before.
                crossOrderNoneRadButton.Checked = !loadsetting.IsCrossOrder;
                crossOrderYesRadButton.Checked = loadsetting.IsCrossOrder;

                rdbBuy.Checked = !loadsetting.IsSell;
                rdbSell.Checked = loadsetting.IsSell;

                chbDisplayConfirm.Checked = loadsetting.IsDisplayConfirm;

                if (!String.IsNullOrEmpty(loadsetting.SpecDate))
                {
                    // SpecDate is split on '.' into year, month, day, hour and minute, the layout
                    // SaveSetting writes.
                    string[] oStrTime = loadsetting.SpecDate.Split('.');
                    dpRepeatStartTime.SelectedDayValue = new DateTime(int.Parse(oStrTime[0]), int.Parse(oStrTime[1]), int.Parse(oStrTime[2]));
                    txtHour.Text = oStrTime[3];
                    txtMin.Text = oStrTime[4];
                }

                if (!String.IsNullOrEmpty(loadsetting.EndDate))
                {
                    string[] oStrTime = loadsetting.EndDate.Split('.');
                    // The end date has only three fields, because the end time reuses the start's
                    // hour and minute.
                    dpRepeatEndTime.SelectedDayValue = new DateTime(int.Parse(oStrTime[0]), int.Parse(oStrTime[1]), int.Parse(oStrTime[2]));
                }

                limitCheckBox.Checked = loadsetting.IsLimitCheck;
                stop_trailCheckBox.Checked = loadsetting.IsStopCheck;

                // The saved radio flags are applied here, and trail is checked further below
                // exactly when neither stop radio was saved as checked.
                stopLossRadButton.Checked = loadsetting.IsStopRadCheck;
                bidAskStopRadButton.Checked = loadsetting.IsBidAskRadCheck;
                bidAskStopRadButton.Visible = loadsetting.IsShowBidAskStop;

                isShowPossibleLot = loadsetting.Is_ShowPossibleLot;

                //Set value for NumericUpDown
                if (!String.IsNullOrEmpty(loadsetting.LotValue))
                {
                    // A saved lot is parsed as decimal; an unset one blanks the edit box instead
                    // of showing 0.
                    nudLotNumber.Value = decimal.Parse(loadsetting.LotValue);
                }
                else
                {
                    txtTempLotNumber.Text = "";
                }

                if (!String.IsNullOrEmpty(loadsetting.LimitNumericValue))
                {
                    limitNumbericUpDown.Value = decimal.Parse(loadsetting.LimitNumericValue);
                }
                else
                {
                    txtTempLimitWidth.Text = "";
                }

                // One saved value serves both boxes. The saved radio flags decide which box
                // receives it, and a missing value leaves that box's text blank.
                if (loadsetting.IsStopRadCheck || loadsetting.IsBidAskRadCheck)
                {
                    if (!String.IsNullOrEmpty(loadsetting.StopTrailNumericValue))
                    {
                        stoplossNumbericUpDown.Value = decimal.Parse(loadsetting.StopTrailNumericValue);
                    }
                    else
                    {
                        txtTempStopWidth.Text = "";
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(loadsetting.StopTrailNumericValue))
                    {
                        trailNumbericUpDown.Value = decimal.Parse(loadsetting.StopTrailNumericValue);
                    }
                    else
                    {
                        txtTempTrailWidth.Text = "";
                    }
                }

                // Trail is checked exactly when neither stop radio is, so one of the three radios
                // ends up checked.
                trailRadButton.Checked = !(stopLossRadButton.Checked || bidAskStopRadButton.Checked);
            }
            else
            {
                rdbBuy.Checked = true;
                // Defaults without a saved setting: buy side, and confirmation, bid/ask-stop
                // visibility and the possible-lot row all taken from OperationSetting.
                chbDisplayConfirm.Checked = (OperationSetting.Instance().ShowConfirmOrderScreen == 1 ? true : false);
                bidAskStopRadButton.Visible = OperationSetting.Instance().BidAskStop == 1;

                isShowPossibleLot = OperationSetting.Instance().ShowPossibleLot == 1 ? true : false;
            }

            // The limit group height follows the bid/ask-stop row: 107 when it is shown and 94
            // when it is hidden.
            if (bidAskStopRadButton.Visible)
            {
                limitGroupBox.Height = 107;
            }
            else
            {
                limitGroupBox.Height = 94;
            }

            #endregion //---[[[EndInit SettingProperties]]]---//
            rdbSell.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            rdbBuy.CheckedChanged += new EventHandler(sellBuy_CheckedChanged);
            // Closing the extra-lot menu updates the flags that btnLotValue_Click reads.
            ctmnsLotList.Closed += new ToolStripDropDownClosedEventHandler(ctmnsLotList_Closed);
            // Hour and minute boxes get digit-only key filters and range clamps.
            txtHour.TextChanged += new EventHandler(txtHour_TextChanged);
            txtHour.KeyPress += new KeyPressEventHandler(txtHour_KeyPress);
            txtMin.TextChanged += new EventHandler(txtMinute_TextChanged);
            txtMin.KeyPress += new KeyPressEventHandler(txtMinute_KeyPress);
            // Typing into the date pickers is blocked, so dates come only from picking.
            dpRepeatEndTime.KeyPress += new KeyPressEventHandler(DpRepeatEndTime_KeyPress);
            dpRepeatStartTime.KeyPress += new KeyPressEventHandler(DpRepeatStartTime_KeyPress);
            lblinkNote.Click += new EventHandler(LblinkNote_Click);
            //for title name
            limitCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
            stop_trailCheckBox.Click += new EventHandler(UpdateQuickOrderHeaderText);
            limitNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
            stoplossNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);
            trailNumbericUpDown.ValueChanged += new EventHandler(UpdateQuickOrderHeaderText);

            // Uses isShowPossibleLot as restored or defaulted above.
            LoadPossibleLoadSetting(isShowPossibleLot);

            m_IsLoadComplete = true;
            // A position of (-1000, -1000) is left alone; any other position is moved into a valid
            // screen area.
            if (Location.X != -1000 && Location.Y != -1000)
                HRSFX002000.MakeValidFormLocation(this);

            // The header is built once for the restored state; later changes update it through the
            // handlers wired above.
            UpdateQuickOrderHeaderText(this, null);

            // Shown only now; the constructor hid the form so the setup above is not visible.
            this.Show();
        }
        #endregion

        #region CrossOrderRadioButton
        
        /// <summary>
        /// Switching to None after a different accepted mode (m_PreCrossOrder positive and not
        /// None) shows a warning unless the user has switched it off; the answer arrives in
        /// OnCloseCrossOrderWarningDialog. With the warning off, the switch is accepted directly.
        /// </summary>
        private void CrossOrderNoneRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (crossOrderNoneRadButton.Checked && (m_PreCrossOrder > 0 && m_PreCrossOrder != (int)crossOrderNoneRadButton.Tag))
            {
                if (AppCode.PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting == false)
                {
                    ResourceManager rmOrderSetting = new ResourceManager(typeof(Languages.OrderSetting));
                    ResourceManager rmOrderMessages = new ResourceManager(typeof(Languages.OrderMessages));
                    ResourceManager rmOrder = new ResourceManager(typeof(Languages.Order));

                    CommonUtility.ShowConfirmMessage(
                        rmOrderSetting.GetString("AlertChangePositionOrderSetting", _culInfo),
                        rmOrder.GetString("BasicOrderSettingTitle", _culInfo),
                        rmOrder.GetString("AlertSameTime", _culInfo),
                        rmOrderMessages.GetString("CrossOrderWarning2", _culInfo),
                        String.Format(rmOrderSetting.GetString("CrossOrderWarning1", _culInfo),Environment.NewLine),
                        this,
                        this.OnCloseCrossOrderWarningDialog,
                        true);
                }
                else
                {
                    m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
                }
            }
        }

        /// <summary>
        /// Selecting Yes is recorded without a prompt.
        /// </summary>
        private void CrossOrderYesRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if (crossOrderYesRadButton.Checked)
            {
                m_PreCrossOrder = (int)crossOrderYesRadButton.Tag;
            }
        }

        /// <summary>
        /// OK records None as accepted and, if asked, stores the choice not to be shown the warning
        /// again. Cancel checks Yes again, which fires the Yes handler and records Yes.
        /// </summary>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            if (isOK)
            {
                //Set default is isNotShowAgain value
                if (isNotShowAgain)
                {
                    AppCode.PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                m_PreCrossOrder = (int)crossOrderNoneRadButton.Tag;
            }
            else
            {
                crossOrderYesRadButton.Checked = true;
            }
        }
        #endregion

        #region NudLotNumber_ValueChanged

        /// <summary>
        /// Passes the lot to the safety timer as its interval input; the int cast drops any
        /// fraction.
        /// </summary>
        private void NudLotNumber_ValueChanged(object sender, EventArgs e)
        {
            if (_orderSafetyTimer != null)
            {
                _orderSafetyTimer.SetTimerInterval(((int)nudLotNumber.Value));
            }
        }
        #endregion

        #region LblinkNote_Click

        /// <summary>
        /// Shows the repeat-order note with its title and advice from resources; the advice text
        /// gets a line break inserted.
        /// </summary>
        private void LblinkNote_Click(object sender, EventArgs e)
        {
            ResourceManager rmOrder = new ResourceManager(typeof(Languages.Order));
            string title = rmOrder.GetString("TermTradeConfirmation", _culInfo);
            string content = rmOrder.GetString("RepeatOrderNote", _culInfo);
            string advice = String.Format(rmOrder.GetString("RepeatOrderAdvice", _culInfo), Environment.NewLine);

            CommonUtility.ShowMessage(title, content, advice, this);
        }
        #endregion

        #region PIP

        /// <summary>
        /// Sets the pip text validators and their handlers, then loads limit, stop and trail
        /// defaults for the selected pair. The trail range follows the effective digits d: Maximum
        /// 9999999 / 10^d, Increment 10^-d, d decimal places. For example, d = 3 gives Maximum
        /// 9999.999 and Increment 0.001, and MaxLength becomes 8, the length of "9999.999".
        /// </summary>
        public void InitForPip()
        {

            //3 number after, mainly: 100
            int numOfPermissibleNumbersBefore = 3;

            int decimalEffectDigit = 1;

            // Limit and stop boxes accept at most 100, with MaxLength 3 set below.
            strExpLimitWidth = @"^(([0-9]?\d)|(100))?$";

            strExpStopWidth = @"^(([0-9]?\d)|(100))?$";

            strExpTrailWidth = @"^((([1-9]?\d)|(100))([.]\d{1,5})?)?$";

            // TextChanged runs the regex check; KeyDown records the caret position used when an
            // edit is rolled back.
            txtTempLimitWidth.TextChanged += new EventHandler(txtTempLimitWidth_TextChanged);
            txtTempStopWidth.TextChanged += new EventHandler(txtTempStopWidth_TextChanged);
            txtTempTrailWidth.TextChanged += new EventHandler(txtTempTrailWidth_TextChanged);

            limitNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseLimitMargin_KeyDown);
            stoplossNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            trailNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);

            trailAddButton.EnableFocus = trailSubButton.EnableFocus =
            stop_trailClearButton.EnableFocus = limitClearButton.EnableFocus =
            limitAddButton.EnableFocus = limitSubButton.EnableFocus = true;

            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

            decimal stardardLotNumber;
            decimal LimitPip;
            decimal StopPip;
            decimal TrailPip;
            stardardLotNumber = 0;
            LimitPip = 0;
            StopPip = 0;
            TrailPip = 0;


            CURRENCYPAIR cp = null;
            // Needs a bound selection. Load calls this after Init has bound the combo, and a null
            // SelectedValue here would throw.
            string symbolCode = cbbCurrencyPair.SelectedValue.ToString();
            int index = CurencyPairs.Instance().Master.FindIndex(curTemp => curTemp.SymbolCode == symbolCode);
            if (index >= 0)
            {
                cp = CurencyPairs.Instance().Master[index];

                decimalEffectDigit -= int.Parse(cp.DecimalEffectiveDigit);
                strExpTrailWidth = @"^((([0-9]?\d)|(100))([.]\d{0,number})?)?$";
                strExpTrailWidth = strExpTrailWidth.Replace(numOfPermissibleNumbersBefore.ToString(), decimalEffectDigit.ToString());
                // The placeholder becomes the digit count; d = 3 gives \d{0,3}, allowing up to
                // three decimals.
                strExpTrailWidth = strExpTrailWidth.Replace("number", cp.DecimalEffectiveDigit);
            }

            // Both branches load limit, stop and trail defaults from the master record. The first,
            // taken when m_OrderParas has no lot value, also parses the standard lot.
            if (m_OrderParas == null || String.IsNullOrEmpty(m_OrderParas.lotValue))
            {
                if (cp != null)
                {
                    decimal.TryParse(cp.StardardLotNumber, out stardardLotNumber);
                    decimal.TryParse(cp.LimitPip, out LimitPip);
                    decimal.TryParse(cp.StopPip, out StopPip);
                    decimal.TryParse(cp.TrailPip, out TrailPip);

                    limitNumbericUpDown.Value = LimitPip;
                    stoplossNumbericUpDown.Value = StopPip;

                    //pip display settings when the form opens
                    decimal value = (decimal)Math.Pow(10, (Double)(int.Parse(cp.DecimalEffectiveDigit)));
                    trailNumbericUpDown.Maximum = 9999999 / value;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / value;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);
                    // A blank trail default leaves the edit text empty rather than showing 0.
                    if (cp.TrailPip == string.Empty)
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = TrailPip;
                    }
                }
            }
            else
            {
                if (cp != null)
                {
                    decimal.TryParse(cp.LimitPip, out LimitPip);
                    decimal.TryParse(cp.StopPip, out StopPip);
                    decimal.TryParse(cp.TrailPip, out TrailPip);

                    limitNumbericUpDown.Value = LimitPip;
                    stoplossNumbericUpDown.Value = StopPip;

                    //pip display settings when the form opens
                    decimal value = (decimal)Math.Pow(10, (Double)(int.Parse(cp.DecimalEffectiveDigit)));
                    trailNumbericUpDown.Maximum = 9999999 / value;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / value;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);

                    if (cp.TrailPip == string.Empty)
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = TrailPip;
                    }
                }
            }
            ((TextBox)(limitNumbericUpDown.Controls[1])).MaxLength = numOfPermissibleNumbersBefore;
            ((TextBox)(trailNumbericUpDown.Controls[1])).MaxLength = trailNumbericUpDown.Maximum.ToString().Length;
            ((TextBox)(stoplossNumbericUpDown.Controls[1])).MaxLength = numOfPermissibleNumbersBefore;

            // Marks loading as complete; Load sets the flag again at its end.
            m_IsLoadComplete = true;
        }

        #region txtTempTrailWidth_TextChanged

        /// <summary>
        /// Validates only when the text changed from the last accepted value and the trail box has
        /// focus, so text filled in by code is not checked. Text that does not match restores the
        /// last accepted value with the caret at startIndex. For example, with 3 digits "1.25" is
        /// kept and "1.2345" is rolled back.
        /// </summary>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidth.Text != this.strTempTrailWidth && trailNumbericUpDown.Focused)
            {
                string value = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(strExpTrailWidth);

                if (!reg.IsMatch(value))
                {
                    // Restoring the text raises TextChanged again, but it then equals
                    // strTempTrailWidth and is not checked again.
                    this.txtTempTrailWidth.Text = this.strTempTrailWidth;
                    this.txtTempTrailWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempTrailWidth = txtTempTrailWidth.Text;
                    // Clearing sets Value to 0, which can write "0" into the box, so the text is
                    // blanked again to keep the field visibly empty.
                    if (txtTempTrailWidth.Text == string.Empty)
                    {
                        trailNumbericUpDown.Value = 0;
                        txtTempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }
        #endregion

        #region nudCloseTrailMargin_KeyDown

        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // Caret position before the key takes effect, used to place the caret after a
            // rollback. All three boxes share startIndex.
            this.startIndex = txtTempTrailWidth.SelectionStart;
        }
        #endregion

        #region nudCloseStopLossMargin_KeyDown

        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = txtTempStopWidth.SelectionStart;
        }
        #endregion

        #region nudCloseLimitMargin_KeyDown

        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = txtTempLimitWidth.SelectionStart;
        }
        #endregion

        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = txtTempTrailWidth.SelectionStart;
        }

        #region txtTempStopWidth_TextChanged

        /// <summary>
        /// Same rollback rule as the trail box, against strExpStopWidth and without the focus test,
        /// so text set by code is checked as well.
        /// </summary>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempStopWidth.Text != this.strTempStopWidth)
            {
                string value = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(strExpStopWidth);

                if (!reg.IsMatch(value))
                {
                    this.txtTempStopWidth.Text = this.strTempStopWidth;
                    this.txtTempStopWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempStopWidth = txtTempStopWidth.Text;
                    if (txtTempStopWidth.Text == string.Empty)
                    {
                        // An accepted empty text sets Value to 0 and then blanks the box again.
                        stoplossNumbericUpDown.Value = 0;
                        txtTempStopWidth.Text = string.Empty;
                    }
                }
            }
        }
        #endregion

        #region txtTempLimitWidth_TextChanged

        /// <summary>
        /// Same rollback rule for the limit box, against strExpLimitWidth.
        /// </summary>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempLimitWidth.Text != strTempLimitWidth)
            {
                string value = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(this.strExpLimitWidth);

                if (!reg.IsMatch(value))
                {
                    this.txtTempLimitWidth.Text = this.strTempLimitWidth;
                    this.txtTempLimitWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strTempLimitWidth = txtTempLimitWidth.Text;
                    if (txtTempLimitWidth.Text == string.Empty)
                    {
                        limitNumbericUpDown.Value = 0;
                        txtTempLimitWidth.Text = string.Empty;
                    }
                }
            }
        }
        #endregion

        #region StopLoss_TrailRadioButton_CheckedChanged

        /// <summary>
        /// Runs for each radio whose state changes. Stop loss and bid/ask stop show the stop box,
        /// trail shows the trail box, and each call makes the trail box visible exactly when the
        /// stop box is not. Both boxes share one position.
        /// </summary>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb != null)
            {
                if (rb.Name.Equals(stopLossRadButton.Name) || rb.Name.Equals(bidAskStopRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = true;
                }
                else if (rb.Name.Equals(trailRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = false;
                }

                trailNumbericUpDown.Visible = !stoplossNumbericUpDown.Visible;
            }
            // The header is refreshed so the stop/trail part names the newly selected kind.
            UpdateQuickOrderHeaderText(sender, e);
        }
        #endregion
        #endregion

        private void DpRepeatStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void DpRepeatEndTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Text that is not a number is cleared, and values above 23 are clamped; for example, "27"
        /// becomes "23". Writing the clamped text raises this handler once more, and "23" then
        /// passes.
        /// </summary>
        private void txtHour_TextChanged(object sender,EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if (!String.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
                {
                    ((TextBox)sender).Text = "23";
                }
            }
        }

        /// <summary>
        /// Only digits and control keys reach the box.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the hour box, with 59 as the clamp; for example, "75" becomes "59".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if (!String.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
                {
                    ((TextBox)sender).Text = "59";
                }
            }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #region EventHandler

        #region OnShown

        /// <summary>
        /// Margin pushes are subscribed only after the form is shown. The cross-order baseline is
        /// taken from the final radios, which makes the warning possible for later changes.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Invalidate();
            
            AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(PushMarginThread_UpdateMargin);
            m_PreCrossOrder = this.CrossOrder;
        }
        #endregion

        #region btnCancel_MouseEnter

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            // Tooltip activation follows the current switch each time the mouse enters.
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, this.IsEnableToolTip);
        }
        #endregion

        #region btnOrder_MouseEnter

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, this.IsEnableToolTip);
        }
        #endregion

        #region chbRemainOrder_MouseEnter

        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, this.IsEnableToolTip);
        }
        #endregion

        #region chbDisplayConfirm_MouseEnter

        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, this.IsEnableToolTip);
        }
        #endregion

        #region cbbCurrencyPair_MouseEnter

        private void cbbCurrencyPair_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, this.IsEnableToolTip);
        }
        #endregion

        #region ControlEvent

        /// <summary>
        /// Closing after btnLotValue opened the menu clears m_IsAutoClose.
        /// </summary>
        private void ctmnsLotList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
                m_IsAutoClose = false;
        }

        /// <summary>
        /// Opens the extra-lot menu beside the click point. The click arrives as MouseEventArgs,
        /// and the menu is placed 15 pixels right of it.
        /// </summary>
        private void btnLotValue_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsLotList.Show(btnLotValue, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// The item text is the preset value. The menu is then closed and hidden.
        /// </summary>
        private void ctmnsLotList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            nudLotNumber.Value = decimal.Parse(e.ClickedItem.Text);
            ctmnsLotList.Close();
            ctmnsLotList.Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order goes ahead only when IsSafety returns true; otherwise the click does nothing.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {

            if (_orderSafetyTimer.IsSafety())
            {
                this.ProccessOrder();
            }

        }

        /// <summary>
        /// OrderMethod 5 skips remembering the state; the button text and tooltip follow the new
        /// state either way.
        /// </summary>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // remember the confirm setting except in trail mode
            if (OrderMethod != 5)
            {
                IsShowConfirm = chbDisplayConfirm.Checked;
            }

            Common.setTextBtnOrder(btnOrder, toolTipHRSFX06000, chbDisplayConfirm.Checked, _culInfo);
        }

        #region panelBottom_MouseMove

        /// <summary>
        /// Shows tooltips by hand for disabled checkboxes and buttons under the mouse, because a
        /// WinForms ToolTip does not appear for a disabled control. The tip shows 20 pixels below
        /// the cursor hot spot for 5000 ms; leaving the control or the panel hides it.
        /// </summary>
        private void panelBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (panelBottom.GetChildAtPoint(e.Location) != null)
            {
                Control tempControl = null;

                if (panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(CheckBox) ||
                    panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(PCButton))
                {
                    tempControl = panelBottom.GetChildAtPoint(e.Location);
                }

                if (tempControl != null)
                {
                    // Moving between two disabled controls hides the old tip first. The next block
                    // covers the case where no tip is showing yet.
                    if (tempControl.Enabled == false && _currentToolTipControl != tempControl && _currentToolTipControl != null)
                    {
                        toolTipHRSFX06000.Hide(_currentToolTipControl);

                        string toolTip = toolTipHRSFX06000.GetToolTip(tempControl);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;

                        toolTipHRSFX06000.Show(toolTip, tempControl, x, y + 20, 5000);
                        _currentToolTipControl = tempControl;
                    }

                    if (tempControl.Enabled == false && _currentToolTipControl == null)
                    {
                        string toolTip = toolTipHRSFX06000.GetToolTip(tempControl);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;

                        toolTipHRSFX06000.Show(toolTip, tempControl, x, y + 20, 5000);
                        _currentToolTipControl = tempControl;
                    }
                }
                else
                {
                    // Over an enabled child, the hand-shown tip is hidden and cleared.
                    if (_currentToolTipControl != null)
                    {
                        toolTipHRSFX06000.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    toolTipHRSFX06000.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }
        #endregion

        #region panelBottom_MouseLeave

        /// <summary>
        /// Leaving the panel hides any tip shown by hand.
        /// </summary>
        private void panelBottom_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                toolTipHRSFX06000.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// The preset button text becomes the lot. Text that does not parse, or a value outside the
        /// allowed range, is ignored.
        /// </summary>
        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                nudLotNumber.Value = decimal.Parse(((PCButton)sender).Text);
            }
            catch { }
        }
        #endregion

        #region ControlBorder_Paint

        /// <summary>
        /// Draws the border of the side and cross-order panels through FormHelper.
        /// </summary>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }
        #endregion

        #region CustomPanel_Paint

        /// <summary>
        /// Draws a 1-pixel top line over the execution panel.
        /// </summary>
        private void CustomPanel_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(sender as Panel, e, 1);
        }
        #endregion

        #region sellBuy_CheckedChanged

        /// <summary>
        /// Acts only for the radio that became checked, because unchecking the other radio fires
        /// too. The Tag (2 sell, 1 buy) sets the rate box image and the bid/ask stop text: sell
        /// shows bid stop, buy shows ask stop. The local iOrderMethod hides the field of the same
        /// name.
        /// </summary>
        private void sellBuy_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            if (rdb == null || !rdb.Checked)
                return;

            int iOrderMethod = int.Parse(rdb.Tag.ToString());

            if (CtrlCurrencyPairBox != null)
            {
                CtrlCurrencyPairBox.SetBidAskImage(iOrderMethod);
            }

            ResourceManager rmOrder = new ResourceManager(typeof(Languages.Order));
            if (iOrderMethod == 2)
            {
                bidAskStopRadButton.Text = rmOrder.GetString("BidStop", _culInfo);
            }
            else
            {
                bidAskStopRadButton.Text = rmOrder.GetString("AskStop", _culInfo);
            }
        }
        #endregion

        #region orderMethodsTabHeader_SelectedChanged

        /// <summary>
        /// Re-enables the order controls and restores the confirm state: from OperationSetting the
        /// first time, from IsShowConfirm afterwards. It also resets the rate box image and
        /// reselects the default cross-order mode.
        /// </summary>
        private void orderMethodsTabHeader_SelectedChanged(object sender, EventArgs e)
        {
            OperationSetting operationSetting = OperationSetting.Instance();
            btnOrder.Enabled = true;
            chbDisplayConfirm.Enabled = true;

            if (IsFirstOrderMethod)
            {
                chbDisplayConfirm.Checked = (operationSetting.ShowConfirmOrderScreen == 1 ? true : false);
                IsFirstOrderMethod = false;
            }
            else
            {
                chbDisplayConfirm.Checked = IsShowConfirm;
            }
            CtrlCurrencyPairBox.SetBidAskImage();
            //default cross order based on InitValueSetting
           if (Penguin.AppCode.Data.Setting.InitValueSetting.Instance().CrossOrder.Equals(crossOrderNoneRadButton.Tag))
            {
                crossOrderNoneRadButton.Checked = true;
            }
            else
            {
                crossOrderYesRadButton.Checked = true;
            }
        }
        #endregion

        #region txtTempLotNumber_TextChanged

        /// <summary>
        /// Text that is not a number, or that contains '-', is cleared. An empty text sets Value to
        /// 0 and blanks the box again, so an empty lot stays visibly empty while Value reads 0.
        /// </summary>
        private void txtTempLotNumber_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text) || ((TextBox)sender).Text.Contains("-"))
            {
                ((TextBox)sender).Text = "";
            }
            else
            {
                if (txtTempLotNumber.Text == string.Empty)
                {
                    nudLotNumber.Value = 0;
                    txtTempLotNumber.Text = string.Empty;
                }
            }
        }
        #endregion

        private void cbbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            //the combobox may be rebound
            if (cbbCurrencyPair.SelectedValue == null || (strSymbolCode != null && strSymbolCode.Equals(cbbCurrencyPair.SelectedValue.ToString())))
                return;

            // Reacts only to a real change of symbol; a rebind that selects the same code returns
            // before this line.
            strSymbolCode = cbbCurrencyPair.SelectedValue.ToString();

            // A rebind can land on row 0 first. When a remembered pair exists and differs, that
            // first event is ignored so it cannot replace strPreCurrencyPair before SelectedValue
            // restores it.
            if (IsFirstCurrency && strSymbolCode != strPreCurrencyPair && !String.IsNullOrEmpty(strPreCurrencyPair) && cbbCurrencyPair.SelectedIndex == 0)
            {
                IsFirstCurrency = false;
                return;
            }

            IsFirstCurrency = false;

            //setting the symbol has been selected
            strPreCurrencyPair = strSymbolCode;

            // Rates, lot defaults and the rate box all switch to the new pair here.
            GetCurrencyPairData(strSymbolCode);
            CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);
            CtrlCurrencyPairBox.NowBidRate = strBidRate;
            CtrlCurrencyPairBox.NowAskRate = strAskRate;
            CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);

            //other params
            int decimalEffectDigit = 0;
            int.TryParse(m_CurrencyPair.DecimalEffectDigit, out decimalEffectDigit);
            strFormatDecimalPlaces = "0.";
            // For example, 3 effective digits pad "0." to 5 characters, giving "0.000"; a digit
            // count that cannot be parsed gives "0.".
            strFormatDecimalPlaces = strFormatDecimalPlaces.PadRight(decimalEffectDigit + 2, '0');

            // Once another pair is chosen, rebinding drops the extra hidden-pair row, because
            // strPreCurrencyPair now names a visible pair.
            if (strSymbolCode != strCurNotExistSetting)
            {
                //Remove the item in temp list
                if (!String.IsNullOrEmpty(strCurNotExistSetting))
                {
                    InitDataForCbbCurrencyPair();
                }
            }
            // Pip defaults and the trail range follow the new pair, then the possible lot is
            // recomputed for strSymbolCode.
            UpdatePipByCurrencyPair();

            UpdatePossibleLotButton();
        }


        /// <summary>
        /// Loads limit, stop and trail defaults for the pair in the rate box and sets the trail
        /// box's range and decimals from its effective digits, as InitForPip does. It also sets
        /// DecimalPlaceFormat, which btnValue_Click uses to scale trail steps.
        /// </summary>
        public void UpdatePipByCurrencyPair()
        {
            CURRENCYPAIR cp = Penguin.AppCode.Data.Collection.CurencyPairs.GetMasterCurrencyPair(CtrlCurrencyPairBox.GetMarketCondtion().SymbolCode);
            #region 3number after, mainly: 100
            int decimalEffectDigit = 7;
            decimalEffectDigit -= int.Parse(cp.DecimalEffectiveDigit);
            strExpTrailWidth = @"^((([0-9]?\d)|(100))([.]\d{0,number})?)?$";
            strExpTrailWidth = strExpTrailWidth.Replace("3", decimalEffectDigit.ToString());
            // The trail pattern is rebuilt so the decimals allowed match the new pair.
            strExpTrailWidth = strExpTrailWidth.Replace("number", cp.DecimalEffectiveDigit);
            #endregion

            #region  Limit/STOP/TRAIL pips
            decimal LimitPip;
            decimal StopPip;
            decimal TrailPip;
            LimitPip = 0;
            StopPip = 0;
            TrailPip = 0;


            decimal.TryParse(cp.LimitPip, out LimitPip);
            decimal.TryParse(cp.StopPip, out StopPip);
            decimal.TryParse(cp.TrailPip, out TrailPip);

            limitNumbericUpDown.Value = LimitPip;
            stoplossNumbericUpDown.Value = StopPip;

            //pip display settings for the selected currency pair
            decimal value = (decimal)Math.Pow(10, (Double)(int.Parse(cp.DecimalEffectiveDigit)));
            trailNumbericUpDown.Maximum = 9999999 / value;
            trailNumbericUpDown.Minimum = 0;
            trailNumbericUpDown.Increment = 1 / value;
            trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);

            // btnValue_Click reads this to scale trail steps; for example, 2 digits make a step of
            // 5 add 0.05.
            trailNumbericUpDown.DecimalPlaceFormat = int.Parse(cp.DecimalEffectiveDigit);

            // A blank trail default gives Value 0 with empty text; otherwise the value and the
            // text are both set.
            if (cp.TrailPip == string.Empty)
            {
                trailNumbericUpDown.Value = 0;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
            }
            else
            {
                trailNumbericUpDown.Value = TrailPip;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = TrailPip.ToString();
            }
            #endregion 

            // A trail value of 0 after the defaults falls back to the pair's TrailMargin. The
            // validator is detached while the text is written, so the regex and focus rules do not
            // act on it, and reattached afterwards.
            if (trailNumbericUpDown.Value == 0)
            {
                if (cp != null)
                {
                    txtTempTrailWidth.TextChanged -= txtTempTrailWidth_TextChanged;
                    decimal TrailMargin;
                    TrailMargin = 0;
                    decimal.TryParse(cp.TrailMargin, out TrailMargin);

                    trailNumbericUpDown.Value = TrailMargin;
                    txtTempTrailWidth.Text = cp.TrailMargin;
                    txtTempTrailWidth.TextChanged += txtTempTrailWidth_TextChanged;
                }
                else txtTempTrailWidth.Text = string.Empty;
            }
        }
        #endregion

        #endregion
    }
}
