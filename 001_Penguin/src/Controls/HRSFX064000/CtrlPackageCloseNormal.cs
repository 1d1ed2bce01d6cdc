/*
 * Drives a closing-order settings panel. The constructor takes the inner TextBox of each numeric
 * up-down. The first Load calls Init, which sets the date ranges, builds the input patterns and
 * fills the two combo boxes. The selected execution condition decides which panels show, and seeds
 * the rate or trail width once. The rate and the expected profit/loss form a linked pair: editing
 * one recomputes the other from the parent form's lot and average price. The panel state can be
 * saved with GetCurrentlyStatus, restored with SetCloseStatus, or turned into OrderData. Run
 * ValidateInputtedInfor before GetOrderData, because GetOrderData calls int.Parse on the hour and
 * minute boxes and throws when they are empty.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using OrderSetting = Penguin.Languages.OrderSetting;
using Penguin.Controls.CustomControl;
using Penguin.Forms;

namespace Penguin.Controls.HRSFX064000
{
    public partial class CtrlPackageCloseNormal : ControlBase, IPDateTimePickerDelegate
    {
        #region Declarations

        /// <summary>
        /// Expiration values the expiration combo offers, in display order.
        /// InitDataForCbbExpiration builds one row per entry and takes its text from
        /// Common.dicExpiration, so every value here must be a key in that dictionary.
        /// ShowHideControlByExpiration branches on 8 and 6 from this list.
        /// </summary>
        private readonly int[] usedExpirations = { 3, 1, 8, 6 };

        #region Tui
        /// <summary>
        /// Inner edit box of nudRate, taken from Controls[1] in the constructor. Init attaches the
        /// handler that filters typed text against strExpRate. Code that writes to this box, rather
        /// than to nudRate.Value, goes through that filter.
        /// </summary>
        private TextBox txtTempRate;
        private TextBox txtTempEstProfitLoss;
        private TextBox txtTempTrailWidth;

        /// <summary>
        /// Last accepted expected profit/loss text. A rejected edit reverts to it. UpdateCalculate
        /// and ShowHideControlByRadio parse it as the source amount when the profit/loss radio is
        /// selected. A failed parse gives 0.
        /// </summary>
        private string strTempEstProfitLoss;
        /// <summary>
        /// Last accepted trail-width text. It stays null until the first TextChanged, which adopts
        /// the current text as the baseline.
        /// </summary>
        private string strTempTrailWidth;
        /// <summary>
        /// Regex pattern the rate edit box must match. SetDecimalPlaces rebuilds it whenever the
        /// decimal count is known.
        /// </summary>
        private string strExpRate;
        private string strExpTrailWidth;
        private string strExpProfitLoss;
        /// <summary>
        /// Caret position taken on KeyDown in the rate, profit/loss and trail boxes. A rejected
        /// keystroke puts the caret back here, so the cursor does not jump to the start after the
        /// text is reverted.
        /// </summary>
        private int startIndex;

        /// <summary>
        /// Decimal places of the current currency pair, from the parent form's currencyPairBox in
        /// Init. It scales every maximum, increment and pattern built in SetDecimalPlaces.
        /// </summary>
        private int m_decimalPlaces;
        /// <summary>
        /// Numeric format string GetOrderData uses for Rate and Trail. Init pads it with '0' so its
        /// total length is 2 + m_decimalPlaces.
        /// </summary>
        private string m_FormatDecimalPlaces;
        /// <summary>
        /// Side of the order. The code checks only for 2, which selects the sell text and the bid
        /// rate; any other value takes the buy text and the ask rate.
        /// </summary>
        private int m_SellBuyType;
        /// <summary>
        /// Condition passed to the constructor. InitDataForCbbExeCondition uses it to choose the
        /// first selection, and a negative value makes Init apply the stored defaults.
        /// </summary>
        private int m_exeCondition;
        /// <summary>
        /// Condition currently shown. It starts at -1 so that the first SelectedIndexChanged sees a
        /// change from no condition and runs the date hand-over logic.
        /// </summary>
        private int m_iSelectedExeCondition = -1;
        /// <summary>
        /// Current state for ShowHideProfitLoss. It starts at 1, matching the designer layout in
        /// which the profit/loss row is visible and enabled, so a first call with 1 does nothing.
        /// </summary>
        private int showHideExpectedProfitLost = 1;
        private string symbolText;

        /// <summary>
        /// Set by Tooltip. ActiveToolTipOnControls reads it on each MouseEnter.
        /// </summary>
        private bool _enableToolTip = false;
        /// <summary>
        /// Set at the end of a complete Init. The Load handler checks it so that Init,
        /// InitInputSetting and the handler subscriptions are not repeated.
        /// </summary>
        private bool m_IsLoadComplete;
        /// <summary>
        /// True until the first time a trail condition is shown. ShowHideControlByExeCondition
        /// seeds nudTrailWidth from the currency pair only then, so later switches keep the user's
        /// value.
        /// </summary>
        private bool m_IsFirstTrail = true;
        /// <summary>
        /// True until the first time a rate condition is shown. It also gates whether
        /// GetCurrentlyStatus saves RateValue, because before seeding the rate is still the
        /// designer's zero.
        /// </summary>
        private bool m_isFirstRate = true;
        /// <summary>
        /// Records that btnValueExtend_Click opened a drop-down list. The menu Closed handler
        /// clears m_IsAutoClose only when this is set.
        /// </summary>
        private bool m_IsMenuShowed;
        /// <summary>
        /// When true, the next extend-button click does not open a list but resets both menu flags.
        /// </summary>
        private bool m_IsAutoClose;
        /// <summary>
        /// Control whose tooltip ShowToolTipOnDatePicker last showed, so that
        /// HideToolTipOnDatePicker can hide it whatever picker it is given.
        /// </summary>
        private Control m_CurrentToolTipControl = null;
        /// <summary>
        /// Date carried between the expiration picker and the specified-time picker. Null means no
        /// date is chosen. Both pickers' ValueChanged handlers update it, and
        /// cbbExpiration_SelectedIndexChanged restores the picker from it.
        /// </summary>
        private DateTime? ExpireDate;

        /// <summary>
        /// Inner edit box of nudTriggerPrice. GetOrderData reads its text directly as the
        /// activation price.
        /// </summary>
        private TextBox txtTempTriggerPrice;
        /// <summary>
        /// Last accepted trigger-price text, restored when a new text fails _triggerPriceRegex.
        /// </summary>
        private string _triggerPriceTmp;
        /// <summary>
        /// Pattern for trigger-price text. The constructor sets a first value and SetDecimalPlaces
        /// replaces it.
        /// </summary>
        private string _triggerPriceRegex;

        /// <summary>
        /// Owning form. It supplies culture, currency data, lot, average prices and live bid/ask
        /// rates, and it is the parent for every message box.
        /// </summary>
        private Penguin.Forms.HRSFX064000 _parentForm;

        /// <summary>
        /// Plain accessor for m_SellBuyType. Changing it after Init does not relabel lblDispSellBuy
        /// or rebuild the condition list.
        /// </summary>
        public int SellBuyType
        {
            get { return m_SellBuyType; }
            set { m_SellBuyType = value; }
        }

        /// <summary>
        /// The getter reads the combo's bound value and gives -1 when nothing is selected. The
        /// setter only stores m_exeCondition, which Init and InitDataForCbbExeCondition read, so
        /// setting it after Init does not change the combo.
        /// </summary>
        public int ExeCondition
        {
            get
            {
                int val = -1;
                if (cbbExeCondition.SelectedValue != null)
                {
                    // int.Parse throws if the bound value is not an integer. The rows come from
                    // integer arrays, so this holds while the DataSource is the table built in
                    // InitDataForCbbExeCondition.
                    val = int.Parse(cbbExeCondition.SelectedValue.ToString());
                }
                return val;
            }
            set { m_exeCondition = value; }
        }

        /// <summary>
        /// Each of these returns the numeric control's Value as text, not the edit box text, so
        /// unconfirmed typing is not included.
        /// </summary>
        public string Rate { get { return nudRate.Value.ToString(); } }
        public string ExpProfitLoss { get { return nudEstProfitLoss.Value.ToString(); } }
        public string TrailMarginValue { get { return nudTrailWidth.Value.ToString(); } }

        /// <summary>
        /// Only the date part of the picker is kept. Hours and minutes come separately from txtHour
        /// and txtMinute.
        /// </summary>
        public DateTime SpecTimeValue
        {
            get
            {
                return dtpSpecTime.SelectedDayValue.Date;
            }
        }
        /// <summary>
        /// Raw text, which may be empty. Callers that need a number must check it first, as
        /// ValidateInputtedInfor does.
        /// </summary>
        public string HourValue
        {
            get {
                return txtHour.Text;
            }
        }
        public string MinuteValue
        {
            get
            {
                return txtMinute.Text;
            }
        }

        /// <summary>
        /// The expiration hour and minute boxes share their TextChanged and KeyPress handlers with
        /// the specified-time boxes, so they hold the same 0–23 and 0–59 limits.
        /// </summary>
        public string ExpireHourValue
        {
            get
            {
                return txtExpireHour.Text;
            }
        }
        public string ExpireMinuteValue
        {
            get
            {
                return txtExpireMinute.Text;
            }
        }

        /// <summary>
        /// The getter uses TryParse, so an unparsable value gives 0 and no selection gives -1. The
        /// setter writes SelectedValue, which raises cbbExpiration_SelectedIndexChanged when the
        /// selection changes and so relays out the expiration rows.
        /// </summary>
        public int ExpirationType
        {
            get
            {
                int val = -1;
                if (cbbExpiration.SelectedValue != null)
                {
                    int.TryParse(cbbExpiration.SelectedValue.ToString(), out val);
                }
                return val;
            }
            set
            {
                cbbExpiration.SelectedValue = value;
            }
        }
        /// <summary>
        /// Date part of the expiration picker. GetOrderData adds the hour and minute for expiration
        /// 6.
        /// </summary>
        public DateTime ExpirationDateValue
        {
            get
            {
                return dtpExpiration.SelectedDayValue.Date;
            }
        }
        /// <summary>
        /// Same source as SpecTimeValue. The hand-over code in cbbExeCondition_SelectedIndexChanged
        /// uses this name.
        /// </summary>
        public DateTime SpecifiedDateValue
        {
            get
            {
                return dtpSpecTime.SelectedDayValue.Date;
            }
        }

        #endregion
        #endregion Declarations

        #region Contructor
        /// <summary>
        /// The fields are stored before InitializeComponent, because handlers wired there may run
        /// while the control is built.
        /// </summary>
        public CtrlPackageCloseNormal(int sellBuyType, int exeCondition, Penguin.Forms.HRSFX064000 parentForm)
        {
            this._parentForm = parentForm;
            m_SellBuyType = sellBuyType;
            m_exeCondition = exeCondition;

            InitializeComponent();

            // Each cast takes the second child of the numeric control and throws
            // InvalidCastException if it is not a TextBox. Init later hooks these boxes'
            // TextChanged events.
            txtTempRate =  (TextBox)nudRate.Controls[1];
            txtTempEstProfitLoss = (TextBox)nudEstProfitLoss.Controls[1];
            txtTempTrailWidth = (TextBox)nudTrailWidth.Controls[1];
            txtTempTriggerPrice = (TextBox)nudTriggerPrice.Controls[1];
            // Starting pattern. SetDecimalPlaces overwrites it once the pair's decimal count is
            // known.
            _triggerPriceRegex = js.bta(216564);
            // Clearing the box before Init hooks TextChanged means the regex filter never sees
            // this write.
            txtTempTriggerPrice.Text = string.Empty;
            // All four extend buttons use the same image for the enabled and disabled states, so
            // only the Enabled flag set in ShowHideControlByRadio changes their behaviour.
            btnTriggerValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnTriggerValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
            btnRateValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnRateValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
            btnExpectedProfitlossValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnExpectedProfitlossValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
            btnTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
        }
        #endregion Contructor

        #region Method
        #region Fomart
        /// <summary>
        /// One-time setup, run from the Load handler. It sets the date ranges, reads the currency
        /// pair, builds the patterns, subscribes handlers, fills the combos, applies the stored
        /// defaults and the theme, then sets m_IsLoadComplete. Any early return leaves that flag
        /// false.
        /// </summary>
        private void Init()
        {
            // Server time, not local time, sets the date limits. An empty value leaves the
            // designer limits in place.
            string sysDate = Penguin.Data.Login.LoginInstance().ServerDatetime;
            try
            {
                if (!string.IsNullOrEmpty(sysDate))
                {
                    // Both pickers are limited to the server date and the 100 days after it. A
                    // parse failure inside this block goes to the catch.
                    dtpExpiration.MinDate = DateTexts.Parse(sysDate, 1).Date;
                    dtpExpiration.MaxDate = DateTexts.Parse(sysDate, 1).Date.AddDays(100);
                    dtpSpecTime.MinDate = DateTexts.Parse(sysDate, 1).Date;
                    dtpSpecTime.MaxDate = DateTexts.Parse(sysDate, 1).Date.AddDays(100);
                }
                dtpSpecTime.setEnableWeekend(true);
            }
            catch (Exception)
            {
                // A parse or picker error shows a coded error message and stops Init before any
                // handler or combo is set up.
                CommonUtility.ShowErrorCodeMessage(null, Name, js.bta(216167), _parentForm);
                return;
            }

            // With no currency pair box, nothing after this point runs: no decimal places, no
            // patterns, no text filters and no combo data.
            if (_parentForm.currencyPairBox == null)
            {
                return;
            }

            m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            m_FormatDecimalPlaces = js.bta(216153);
            // Example: with 3 decimal places the format becomes five characters long.
            m_FormatDecimalPlaces = m_FormatDecimalPlaces.PadRight(2 + m_decimalPlaces, '0');
            symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
            // This runs before the TextChanged handlers are hooked, so the first edit already has
            // a pattern to check against.
            SetDecimalPlaces();

            txtTempRate.TextChanged += txtTempRate_TextChanged;

            txtTempEstProfitLoss.TextChanged += txtTempEstProfitLoss_TextChanged;

            txtTempTrailWidth.TextChanged += txtTempTrailWidth_TextChanged;

            txtTempTriggerPrice.TextChanged += txtTempTriggerPrice_TextChanged;

            // Only 2 gives the sell label; every other value is shown as buy.
            if (m_SellBuyType == 2)
            {
                lblDispSellBuy.Text = Common.SellTextValue;
            }
            else
            {
                lblDispSellBuy.Text = Common.BuyTextValue;
            }

            // Both display labels start with the same placeholder text, replaced by the first
            // UpdateCalculate or text edit.
            lblDispRate.Text = js.bta(233552);
            lblDispEstProfitLoss.Text = js.bta(233552);

            // Checking the radio raises CheckedChanged, so ShowHideControlByRadio and
            // UpdateCalculate run here, before the combos are filled.
            rdRate.Checked = true;

            // Binding a DataSource and setting SelectedIndex or SelectedValue raise
            // SelectedIndexChanged. This applies the panel layout for the starting condition and
            // expiration during Init.
            InitDataForCbbExeCondition();
            InitDataForCbbExpiration();

            // lblDispRate takes the slot of nudRate when the profit/loss radio is selected. A
            // fixed width equal to the up-down keeps the buttons to its right in place.
            lblDispRate.AutoSize = false;
            lblDispRate.Width = nudRate.Width;
            SetToolTipForControls();
            //-> 21/05/2014 Add ToolTip for some controls
            cbbExeCondition.MouseEnter += cbbExeCondition_MouseEnter;
            // Each MouseEnter calls ActiveToolTipOnControls, which re-arms the tooltip.
            dtpSpecTime.MouseEnter += dtpSpecTime_MouseEnter;
            cbbExpiration.MouseEnter += cbbExpiration_MouseEnter;
            dtpExpiration.MouseEnter += dtpExpiration_MouseEnter;
            //<-
            dtpExpiration.Delegate = this;
            // Registers this control as the IPDateTimePickerDelegate of both pickers;
            // ShowToolTipOnDatePicker and HideToolTipOnDatePicker are its members here.
            dtpSpecTime.Delegate = this;

            //kiem tra xem kieu nay da duoc thiet lap chua
            if (m_exeCondition < 0)
            {
                // Stored defaults are applied only when the constructor was given a negative
                // condition. A CloseExeCondition of 9999 is skipped, leaving the selection made by
                // InitDataForCbbExeCondition.
                InitValueSetting initValue = InitValueSetting.Instance();
                if (initValue.CloseExeCondition != 9999)
                {
                    cbbExeCondition.SelectedValue = initValue.CloseExeCondition;
                }
                cbbExpiration.SelectedValue = initValue.Exparition;
            }

            SetThemes();
            // Set last, so an exception or early return above leaves it false.
            m_IsLoadComplete = true;
        }
        //-> 21/05/2014 Add ToolTip for some controls
        private void ActiveToolTipOnControls()
        {
            // Turning Active off and on again re-arms the tooltip on every MouseEnter while
            // tooltips are enabled; otherwise it is kept off.
            if (_enableToolTip)
            {
                this.toolTipCtrlNormalClose.Active = false;
                this.toolTipCtrlNormalClose.Active = true;
            }
            else
            {
                this.toolTipCtrlNormalClose.Active = false;
            }
        }

        private void dtpExpiration_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void cbbExpiration_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void dtpSpecTime_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void cbbExeCondition_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void SetToolTipForControls()
        {
            // Tooltip texts come from the OrderToolTip resources in the parent form's culture.
            // ActiveToolTipOnControls only toggles them, it does not set them.
            ResourceManager rs = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            CultureInfo culture = _parentForm.Culture;

            this.toolTipCtrlNormalClose.SetToolTip(cbbExeCondition, rs.GetString(js.bta(216220), culture));
            this.toolTipCtrlNormalClose.SetToolTip(dtpSpecTime, rs.GetString(js.bta(213870), culture));
            this.toolTipCtrlNormalClose.SetToolTip(cbbExpiration, rs.GetString(js.bta(213817), culture));
            this.toolTipCtrlNormalClose.SetToolTip(dtpExpiration, rs.GetString(js.bta(213784), culture));
        }
        //<-

        public void SetDecimalPlaces()
        {
            // Rate pattern: the integer-digit count is 10 minus the decimals, so 3 decimals allow
            // 7 integer digits and 3 fraction digits. Two tokens in the shared pattern are
            // replaced by these counts.
            int decNum = 10 - m_decimalPlaces;
            strExpRate = js.bta(214013).Replace(js.bta(213965), decNum.ToString());
            strExpRate = strExpRate.Replace(js.bta(213942), m_decimalPlaces.ToString());
            
            //trailwidth = rate - 3
            decNum = 7 - m_decimalPlaces;
            strExpTrailWidth = js.bta(214013).Replace(js.bta(213965), decNum.ToString());
            strExpTrailWidth = strExpTrailWidth.Replace(js.bta(213942), m_decimalPlaces.ToString());

            // EstProfitLoss
            strExpProfitLoss = js.bta(213951).Replace(js.bta(213965), 11.ToString());

            // With 3 decimals retPow is 1000, so the rate maximum is 9999999.999 and the step is
            // 0.001. This matches the ten-digit pattern above.
            decimal retPow = (decimal)(Math.Pow(10, m_decimalPlaces));
            nudRate.Maximum = 9999999999m / retPow;
            nudRate.Minimum = 0m;
            nudRate.Increment = 1m / retPow;
            nudRate.DecimalPlaces = m_decimalPlaces;
            nudRate.DecimalPlaceFormat = m_decimalPlaces;


            // With 3 decimals the trail maximum is 9999.999, the same digit budget as
            // strExpTrailWidth.
            nudTrailWidth.Maximum = 9999999m / retPow;
            nudTrailWidth.Minimum = 0m;
            nudTrailWidth.Increment = 1m / retPow;
            nudTrailWidth.DecimalPlaces = m_decimalPlaces;
            nudTrailWidth.DecimalPlaceFormat = m_decimalPlaces;

            // Profit/loss is a whole number that may be negative, from -999999999999 to
            // 999999999999.
            nudEstProfitLoss.Maximum = 999999999999m;
            nudEstProfitLoss.Minimum = -999999999999m;
            nudEstProfitLoss.Increment = 1m;
            nudEstProfitLoss.DecimalPlaces = 0;
            
            //-> 20/03/2014 Add Trigger Price Filter
            nudTriggerPrice.DecimalPlaceFormat = m_decimalPlaces;

            // The trigger pattern allows 6 - decimals integer digits, but the numeric maximum uses
            // the same 10-digit bound as the rate.
            int decNumTrigger = 6 - m_decimalPlaces;
            _triggerPriceRegex = js.bta(214013).Replace(js.bta(213965), decNumTrigger.ToString());
            _triggerPriceRegex = _triggerPriceRegex.Replace(js.bta(213942), m_decimalPlaces.ToString());
            decimal powDec = (decimal)Math.Pow(10, m_decimalPlaces);
            nudTriggerPrice.Maximum = 9999999999m / powDec;
            nudTriggerPrice.Minimum = 0m;
            nudTriggerPrice.Increment = 1m / powDec;
            nudTriggerPrice.DecimalPlaces = m_decimalPlaces;
            //<-
        }

        /// <summary>
        /// Acts only when use differs from the last applied value. Any value other than 1 hides the
        /// row. If profit/loss was selected while hiding, the rate radio is checked, so an input is
        /// always selected.
        /// </summary>
        public void ShowHideProfitLoss(int use)
        {
            if (use != showHideExpectedProfitLost)
            {
                if (use == 1)
                {
                    rdEstProfitLoss.Enabled = true;
                    flOCO1PanelProfitLoss.Visible = true;
                }
                else
                {
                    rdEstProfitLoss.Enabled = false;
                    flOCO1PanelProfitLoss.Visible = false;
                    if (rdEstProfitLoss.Checked)
                    {
                        rdRate.Checked = true;
                    }
                }
                showHideExpectedProfitLost = use;
            }
        }
       
        /// <summary>
        /// Combox exeCondition
        /// </summary>
        private void InitDataForCbbExeCondition()
        {
            // Init data for cbbExeCondition
            DataTable dtbExeCondition = new DataTable();
            // Two columns: the display text and the value bound to ValueMember.
            dtbExeCondition.Columns.Add(js.bta(213570));
            dtbExeCondition.Columns.Add(js.bta(213560));

            DataRow dataRowExeCondition = null;
            // Candidate conditions in display order. Each one except 17 must be a key in
            // Common.dicOrderType.
            int[] exeConditionList = new int[] { 1, 2, 3, 9, 10, 11, 12, 14, 15, 16, 17 };
            int selectedIndex = 0;
            //->20/03/2014 For the Limit order on performance
            for (int i = 0; i < exeConditionList.Length; i++)
            {
                // All conditions except 17 are always added. 17 is added only when the BidAskStop
                // operation setting is 1, with a sell or buy caption from the Order resources.
                if (exeConditionList[i] != 17)
                {
                    dataRowExeCondition = dtbExeCondition.NewRow();
                    dataRowExeCondition[js.bta(213560)] = exeConditionList[i];
                    dataRowExeCondition[js.bta(213570)] = Common.dicOrderType[exeConditionList[i]];
                    dtbExeCondition.Rows.Add(dataRowExeCondition);
                }
                else
                {
                    if (OperationSetting.Instance().BidAskStop == 1)
                    {
                        ResourceManager resource = new ResourceManager(typeof(Order));
                        CultureInfo culture = _parentForm.Culture;
                        dataRowExeCondition = dtbExeCondition.NewRow();
                        dataRowExeCondition[js.bta(213560)] = exeConditionList[i];
                        if (m_SellBuyType == 2)
                        {
                            dataRowExeCondition[js.bta(213570)] = resource.GetString(js.bta(213540), culture);
                        }
                        else
                        {
                            dataRowExeCondition[js.bta(213570)] = resource.GetString(js.bta(213517), culture);
                        }
                        dtbExeCondition.Rows.Add(dataRowExeCondition);
                    }
                }
                // Picks position i only if that many rows exist. 17 is last, so when it is left
                // out its i is 10 while only 10 rows exist (indexes 0–9), the test fails and
                // selectedIndex stays at its default of 0.
                if (m_exeCondition == exeConditionList[i] && i < dtbExeCondition.Rows.Count)
                {
                    selectedIndex = i;
                }
            }
            //<-
            cbbExeCondition.DisplayMember = js.bta(213570);
            cbbExeCondition.ValueMember = js.bta(213560);
            // Binding raises SelectedIndexChanged, and cbbExeCondition_SelectedIndexChanged parses
            // SelectedValue. DisplayMember and ValueMember are set before this so that the value
            // is the number and not the row.
            cbbExeCondition.DataSource = dtbExeCondition;
            cbbExeCondition.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Combox expiration
        /// </summary>
        private void InitDataForCbbExpiration()
        {
            DataTable dtbExpiration = new DataTable();
            dtbExpiration.Columns.Add(js.bta(213647));
            dtbExpiration.Columns.Add(js.bta(213364));

            DataRow dataRowExpiration = null;
            for (int i = 0; i < usedExpirations.Length; i++)
            {
                dataRowExpiration = dtbExpiration.NewRow();
                dataRowExpiration[js.bta(213364)] = usedExpirations[i];
                dataRowExpiration[js.bta(213647)] = Common.dicExpiration[usedExpirations[i]];
                dtbExpiration.Rows.Add(dataRowExpiration);
            }

            cbbExpiration.DisplayMember = js.bta(213647);
            cbbExpiration.ValueMember = js.bta(213364);
            cbbExpiration.DataSource = dtbExpiration;
            // Selecting the stored default raises cbbExpiration_SelectedIndexChanged. If the
            // stored value is not in usedExpirations the selection stays as the binding left it.
            cbbExpiration.SelectedValue = InitValueSetting.Instance().Exparition;
        }

        /// <summary>
        /// Swaps between rate input and profit/loss input. The chosen side gets an editable up-down
        /// and enabled quick buttons; the other side gets a read-only label and disabled buttons.
        /// It then calls UpdateCalculate to fill in the derived value. Layout is suspended on the
        /// parent form and the flow panel so the many changes draw once.
        /// </summary>
        private void ShowHideControlByRadio()
        {
            _parentForm.SuspendLayout();
            flOCO1PanelProfitLoss.SuspendLayout();
            if (rdRate.Checked)
            {
                nudRate.Visible = true;
                // Rate mode: nudRate is edited, lblDispRate is hidden, and the profit/loss result
                // is shown in the label panel instead of nudEstProfitLoss.
                lblDispRate.Visible = false;
                nudEstProfitLoss.Visible = false;
                btnExpectedProfitlossValue_1.Enabled = false;
                btnExpectedProfitlossValue_2.Enabled = false;
                btnExpectedProfitlossValue_3.Enabled = false;
                btnExpectedProfitlossValue_Extend.Enabled = false;
                btnRateValue_1.Enabled = true;
                btnRateValue_2.Enabled = true;
                btnRateValue_3.Enabled = true;
                btnRateValue_Extend.Enabled = true;
                panelExpProfitLossLabel.Visible = true;
                lblDispEstProfitLoss.AutoSize = true;
                // The unit panel is sized so that label plus unit fill the width of nudRate,
                // lining the quick buttons up with the rate buttons above. Example: a 60-pixel
                // label and a 100-pixel up-down give a 40-pixel unit panel.
                panellUnitLabel.Width = nudRate.Width - lblDispEstProfitLoss.Width;
                btnExpectedProfitlossValue_1.Left = panellUnitLabel.Right;
                btnExpectedProfitlossValue_2.Left = btnExpectedProfitlossValue_1.Right;
                btnExpectedProfitlossValue_3.Left = btnExpectedProfitlossValue_2.Right;
                btnExpectedProfitlossValue_Extend.Left = btnExpectedProfitlossValue_3.Right;

                decimal rate = (decimal)0.0;
                // lblDispRate holds the rate text even while hidden. A failed parse gives 0, which
                // equals the minimum and is left unchanged.
                decimal.TryParse(lblDispRate.Text, out rate);
                if (rate < nudRate.Minimum)
                {
                    lblDispRate.Text = nudRate.Minimum.ToString();
                }
                else if (rate >= nudRate.Maximum)
                {
                    lblDispRate.Text = nudRate.Maximum.ToString();
                }
                nudRate.Focus();
            }
            else if (rdEstProfitLoss.Checked)
            {
                // Profit/loss mode: the rate becomes a read-only label in the up-down's place, and
                // the profit/loss label panel is hidden because nudEstProfitLoss is shown.
                nudRate.Visible = false;
                lblDispRate.Visible = true;
                nudEstProfitLoss.Visible = true;
                btnExpectedProfitlossValue_1.Enabled = true;
                btnExpectedProfitlossValue_2.Enabled = true;
                btnExpectedProfitlossValue_3.Enabled = true;
                btnExpectedProfitlossValue_Extend.Enabled = true;
                btnRateValue_1.Enabled = false;
                btnRateValue_2.Enabled = false;
                btnRateValue_3.Enabled = false;
                btnRateValue_Extend.Enabled = false;
                panelExpProfitLossLabel.Visible = false;
                lblDispEstProfitLoss.AutoSize = true;
                // Fixed 15-pixel unit panel, with 1-pixel gaps between the buttons in this mode.
                panellUnitLabel.Width = 15;
                btnExpectedProfitlossValue_1.Left = panellUnitLabel.Right;
                btnExpectedProfitlossValue_2.Left = btnExpectedProfitlossValue_1.Right + 1;
                btnExpectedProfitlossValue_3.Left = btnExpectedProfitlossValue_2.Right + 1;
                btnExpectedProfitlossValue_Extend.Left = btnExpectedProfitlossValue_3.Right + 1;

                decimal expProfitLoss = (decimal)0.0;
                // The stored text, not nudEstProfitLoss.Value, is the source. Out-of-range values
                // are clamped in both the label and the stored text.
                decimal.TryParse(strTempEstProfitLoss, out expProfitLoss);
                if (expProfitLoss < nudEstProfitLoss.Minimum)
                {
                    lblDispEstProfitLoss.Text = nudEstProfitLoss.Minimum.ToString(js.bta(213370));
                    strTempEstProfitLoss = nudEstProfitLoss.Minimum.ToString();
                }
                else if (expProfitLoss > nudEstProfitLoss.Maximum)
                {
                    lblDispEstProfitLoss.Text = nudEstProfitLoss.Maximum.ToString(js.bta(213370));
                    strTempEstProfitLoss = nudEstProfitLoss.Maximum.ToString();
                }
                nudEstProfitLoss.Focus();
            }
            flOCO1PanelProfitLoss.ResumeLayout();
            _parentForm.ResumeLayout();
            // Runs after layout resumes, so the derived value matches the newly selected input.
            UpdateCalculate();
        }

        /// <summary>
        /// Sets panel visibility for m_iSelectedExeCondition and, the first time a rate or trail
        /// condition appears, seeds that input from the master currency pair. A value with no case
        /// here keeps the previous panels, with the trigger row hidden.
        /// </summary>
        private void ShowHideControlByExeCondition()
        {
            // The trigger row is hidden first and shown again only for 14, 15 and 16.
            pnlTriggerPrice.Visible = false;
            switch (m_iSelectedExeCondition)
            {
                case 1:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    break;
                case 2:
                case 3:
                case 14:
                case 15:
                case 17:
                    if (m_iSelectedExeCondition == 14 || m_iSelectedExeCondition == 15)
                    {
                        pnlTriggerPrice.Visible = true;
                    }
                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    // The expiration panel was just shown, so the date and time rows below it are
                    // decided from the expiration combo.
                    ShowHideControlByExpiration();
                    if (m_isFirstRate)
                    {
                        // Condition 2 takes CloseLimitMargin and the other conditions in this
                        // group take CloseStopLossMargin. A missing pair or an unparsable margin
                        // gives a margin of 0.
                        int exeCondition = int.Parse(cbbExeCondition.SelectedValue.ToString());
                        decimal currentRate = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                        decimal margin = (decimal)0.0;
                        CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        if (currencyPair != null)
                        {
                            if (exeCondition == 2)
                            {
                                decimal.TryParse(currencyPair.CloseLimitMargin, out margin);
                            }
                            else
                            {
                                decimal.TryParse(currencyPair.CloseStopLossMargin, out margin);
                            }
                        }
                        // The computed rate is clamped to nudRate's range before it is assigned,
                        // so setting Value cannot throw ArgumentOutOfRangeException.
                        decimal rate = Common.CalculateRate(margin, currentRate, m_SellBuyType, exeCondition, m_decimalPlaces);
                        if (rate < nudRate.Minimum)
                        {
                            nudRate.Value = nudRate.Minimum;
                        }
                        else if (rate > nudRate.Maximum)
                        {
                            nudRate.Value = nudRate.Maximum;
                        }
                        else
                        {
                            nudRate.Value = rate;
                        }
                        // Cleared after the first seeding, so going back to a rate condition keeps
                        // whatever the user entered.
                        m_isFirstRate = false;
                    }
                    break;
                case 9:
                case 16:
                    if (m_iSelectedExeCondition == 16)
                    {
                        pnlTriggerPrice.Visible = true;
                    }
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = true;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    ShowHideControlByExpiration();
                    if (m_IsFirstTrail)
                    {
                        CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        decimal trailMargin = (decimal)0.0;
                        if (currencyPair != null)
                        {
                            decimal.TryParse(currencyPair.TrailMargin, out trailMargin);
                        }
                        // An unparsable or missing TrailMargin seeds 0. When the master value is
                        // an empty string the edit box is also cleared, so the field shows blank
                        // and not 0.
                        nudTrailWidth.Value = trailMargin;
                        if (currencyPair != null && currencyPair.TrailMargin == string.Empty)
                        {
                            txtTempTrailWidth.Text = string.Empty;
                        }
                        m_IsFirstTrail = false;
                    }
                    break;
                // Condition 10 shows only the specified date and time rows.
                case 10:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    break;
                case 11:
                case 12:
                    // 11 and 12 combine the rate with a specified time instead of an expiration.
                    // 11 uses CloseLimitMargin and 12 uses CloseStopLossMargin.
                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                    if (m_isFirstRate)
                    {
                        int exeCondition = int.Parse(cbbExeCondition.SelectedValue.ToString());
                        decimal currentRate = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                        decimal margin = (decimal)0.0;
                        CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        if (currencyPair != null)
                        {
                            if (exeCondition == 11)
                            {
                                decimal.TryParse(currencyPair.CloseLimitMargin, out margin);
                            }
                            else
                            {
                                decimal.TryParse(currencyPair.CloseStopLossMargin, out margin);
                            }
                        }
                        decimal rate = Common.CalculateRate(margin, currentRate, m_SellBuyType, exeCondition, m_decimalPlaces);
                        if (rate < nudRate.Minimum)
                        {
                            // Unlike the other group, the clamped value is also written to
                            // lblDispRate, because that label is what UpdateCalculate and the rate
                            // filter read.
                            lblDispRate.Text = nudRate.Minimum.ToString();
                            nudRate.Value = nudRate.Minimum;
                        }
                        else if (rate > nudRate.Maximum)
                        {
                            lblDispRate.Text = nudRate.Maximum.ToString();
                            nudRate.Value = nudRate.Maximum;
                        }
                        else
                        {
                            nudRate.Value = rate;
                        }
                        m_isFirstRate = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the expiration date row, and the time row, for the conditions that have an
        /// expiration. Any other condition hides both.
        /// </summary>
        private void ShowHideControlByExpiration()
        {
            // During combo binding SelectedValue can still be null, so the method does nothing
            // until a value exists.
            if (cbbExpiration.SelectedValue == null)
            {
                return;
            }
            if (ExeCondition == 2 || ExeCondition == 3 || ExeCondition == 17 || ExeCondition == 9 || ExeCondition == 16 || ExeCondition == 15 || ExeCondition == 14)
            {
                int expiration = int.Parse(cbbExpiration.SelectedValue.ToString());
                // Both 8 and 6 show the date picker but set the weekend option differently; 6 also
                // shows the hour and minute row.
                if (expiration == 8)//Until the date
                {
                    paneldtpExpiration.Visible = true;
                    pnlExpireTime.Visible = false;
                    dtpExpiration.setEnableWeekend(false);
                }
                else if (expiration == 6)//Until the specified time
                {
                    paneldtpExpiration.Visible = true;
                    pnlExpireTime.Visible = true;
                    dtpExpiration.setEnableWeekend(true);
                }
                else
                {
                    paneldtpExpiration.Visible = false;
                    pnlExpireTime.Visible = false;
                }
            }
            else
            {
                paneldtpExpiration.Visible = false;
                pnlExpireTime.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes whichever side is not being edited. The rate side uses AvgDealtPrice, and the
        /// profit/loss side uses AvgDealtPriceFormat and the condition. With no lot to close, the
        /// derived side is cleared instead.
        /// </summary>
        public void UpdateCalculate()
        {
            // With a zero close lot, profit/loss mode clears the rate, and rate mode zeroes the
            // profit/loss and sets its label to a fixed text.
            if (_parentForm.CloseLotNumber == 0)
            {
                if (rdEstProfitLoss.Checked)
                {
                    nudRate.Value = (decimal)0.0;
                    lblDispRate.Text = string.Empty;
                    return;
                }
                if (rdRate.Checked)
                {
                    nudEstProfitLoss.Value = (decimal)0.0;
                    lblDispEstProfitLoss.Text = js.bta(213027);
                }
                return;
            }

            decimal lot = _parentForm.CloseLotNumber;
            decimal avgDealtPrice = _parentForm.AvgDealtPrice;
            decimal avgDealtPriceFormat = _parentForm.AvgDealtPriceFormat;
            if (rdRate.Checked)
            {
                decimal rate = (decimal)0.0;
                // The rate comes from lblDispRate's text, so this works while the label is hidden.
                // The result fills the label, the edit box and strTempEstProfitLoss. The edit box
                // write does not reach the profit/loss filter, because that filter acts only in
                // profit/loss mode.
                decimal.TryParse(lblDispRate.Text, out rate);
                decimal expProfitLoss = Common.CalculateExpProfitLossByRate(rate, avgDealtPrice, lot, m_decimalPlaces, m_SellBuyType, symbolText);
                lblDispEstProfitLoss.Text = expProfitLoss.ToString(js.bta(213029));
                txtTempEstProfitLoss.Text = expProfitLoss.ToString(js.bta(213027));
                strTempEstProfitLoss = expProfitLoss.ToString(js.bta(213027));
            }
            else if (rdEstProfitLoss.Checked)
            {
                decimal expProfitLoss = (decimal)0.0;
                decimal.TryParse(strTempEstProfitLoss, out expProfitLoss);
                decimal rate = Common.CalculateRateByExpProfitLoss(expProfitLoss, avgDealtPriceFormat, lot, m_decimalPlaces, m_SellBuyType, ExeCondition, symbolText);
                // A negative computed rate is shown as blank with a zero value, and
                // ValidateInputtedInfor then rejects it for the rate conditions.
                if (rate < (decimal)0.0)
                {
                    lblDispRate.Text = string.Empty;
                    nudRate.Value = (decimal)0.0;
                    txtTempRate.Text = string.Empty;
                    return;
                }
                lblDispRate.Text = CommonUtility.FormatTextBySymbol(rate.ToString(), symbolText);
                // The formatted rate goes to both the label and the edit box. The rate filter
                // ignores it because the rate radio is not checked in this mode.
                txtTempRate.Text = CommonUtility.FormatTextBySymbol(rate.ToString(), symbolText);
            }
        }

        /// <summary>
        /// Checks the inputs the current condition needs, in a fixed order: rate, trigger price,
        /// trail width, expiration date and time, then specified date and time. The first failure
        /// shows a message on the parent form and returns false; true means every check passed.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            ResourceManager rs = new ResourceManager(typeof(OrderMessages));
            CultureInfo culture = _parentForm.Culture;
            string title = rs.GetString(js.bta(212992), culture);
            string message = string.Empty;

            if (ExeCondition == 2 || ExeCondition == 3 || ExeCondition == 17 || ExeCondition == 14 || ExeCondition == 15 || ExeCondition == 11 || ExeCondition == 12)
            {
                // A rate counts as missing if the value is zero or less, the edit box is empty, or
                // the label is empty or equals one particular text.
                if (nudRate.Value <= (decimal)0.0 || txtTempRate.Text.Equals(string.Empty) || lblDispRate.Text.Equals(string.Empty) || lblDispRate.Text.Equals(js.bta(213218)))
                {
                    message = string.Format(rs.GetString(js.bta(214457), culture), Environment.NewLine);
                    CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                    return false;
                }
            }

            // A trigger price of exactly zero is rejected only for 14, 15 and 16.
            if (nudTriggerPrice.Value == (decimal)0.0)
            {
                if (ExeCondition == 14 || ExeCondition == 15 || ExeCondition == 16)
                {
                    message = rs.GetString(js.bta(214457), culture);
                    CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                    return false;
                }
            }

            if (ExeCondition == 16 || ExeCondition == 9)
            {
                // Both the numeric value and the edit text are checked, because the box can be
                // blank while Value still holds an earlier number.
                if (nudTrailWidth.Value <= (decimal)0.0 || string.IsNullOrEmpty(txtTempTrailWidth.Text))
                {
                    message = rs.GetString(js.bta(214098), culture);
                    CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                    return false;
                }
            }

            if (ExeCondition == 2 || ExeCondition == 3 || ExeCondition == 17 || ExeCondition == 9 || ExeCondition == 14 || ExeCondition == 15 || ExeCondition == 16)
            {
                // For expiration 8 only the date is needed; for 6 the date and both hour and
                // minute are needed. Other expirations need nothing here.
                if (ExpirationType == 8)//Until the date
                {
                    if (dtpExpiration.SelectedDayText == null)
                    {
                        message = rs.GetString(js.bta(214065), culture);
                        CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                        return false;
                    }
                }
                else if (ExpirationType == 6)//Until the specified time
                {
                    if (dtpExpiration.SelectedDayText == null)
                    {
                        message = rs.GetString(js.bta(214065), culture);
                        CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtExpireHour.Text) || string.IsNullOrEmpty(txtExpireMinute.Text))
                    {
                        message = rs.GetString(js.bta(214063), culture);
                        CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                        return false;
                    }
                }
            }

            // These conditions use the specified-time picker. Both hour and minute must be
            // non-empty, which is what lets GetOrderData call int.Parse on them.
            if (ExeCondition == 10 || ExeCondition == 11 || ExeCondition == 12)
            {
                if (dtpSpecTime.SelectedDayText == null)
                {
                    message = rs.GetString(js.bta(214065), culture);
                    CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                    return false;
                }
                if (string.IsNullOrEmpty(txtHour.Text) || string.IsNullOrEmpty(txtMinute.Text))
                {
                    message = rs.GetString(js.bta(214063), culture);
                    CommonUtility.ShowMessage(title, js.bta(214136), message, _parentForm);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the quick buttons and drop-down lists from CommonUtility, then widens at most one
        /// rate button and lines the row up.
        /// </summary>
        public void InitInputSetting()
        {
            CommonUtility.SetupRateButtons(btnTriggerValue_1, btnTriggerValue_2, btnTriggerValue_3, btnTriggerValue_Extend, ctmnsTriggerList, _parentForm.Culture);
            CommonUtility.SetupRateButtonsWithSecondOption(btnRateValue_1, btnRateValue_2, btnRateValue_3, btnRateValue_Extend, ctmnsRateList, _parentForm.Culture);
            CommonUtility.SetupAmountButtons(btnExpectedProfitlossValue_1, btnExpectedProfitlossValue_2, btnExpectedProfitlossValue_3, btnExpectedProfitlossValue_Extend, ctmnsExpectedProfitLossList, _parentForm.Culture);
            CommonUtility.SetupTrailButtons(btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);

            // Thuc hien canh do rong
            int value;
            // A button whose text is not an integer and is longer than two characters gets 100
            // pixels, checking in the order 1, 2, 3. The other two get 44. Example: texts +1, +2
            // and Max make the third button 100 wide.
            bool b1 = int.TryParse(btnRateValue_1.Text, out value);
            int value2;
            bool b2 = int.TryParse(btnRateValue_2.Text, out value2);
            int value3;
            bool b3 = int.TryParse(btnRateValue_3.Text, out value3);

            if (!b1 && btnRateValue_1.Text.Length > 2)
            {
                btnRateValue_1.Width = 100;
                btnRateValue_2.Width = 44;
                btnRateValue_3.Width = 44;
            }
            else if (!b2 && btnRateValue_2.Text.Length > 2)
            {
                btnRateValue_1.Width = 44;
                btnRateValue_2.Width = 100;
                btnRateValue_3.Width = 44;
            }
            else if (!b3 && btnRateValue_3.Text.Length > 2)
            {
                btnRateValue_1.Width = 44;
                btnRateValue_2.Width = 44;
                btnRateValue_3.Width = 100;
            }
            else
            {
                btnRateValue_1.Width = 44;
                btnRateValue_2.Width = 44;
                btnRateValue_3.Width = 44;
            }
            // Each button starts 1 pixel after the previous one, so the extend arrow follows the
            // widened button.
            btnRateValue_2.Left = btnRateValue_1.Right + 1;
            btnRateValue_3.Left = btnRateValue_2.Right + 1;
            btnRateValue_Extend.Left = btnRateValue_3.Right + 1;
        }
        /// <summary>
        /// Shows the picker's registered tooltip for 5 seconds, 2 pixels below the picker. The x
        /// offset is the current cursor's hot-spot X. The control is remembered for
        /// HideToolTipOnDatePicker.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control datepkCtrl = datePicker;
            string tooltipStr = toolTipCtrlNormalClose.GetToolTip(datepkCtrl);
            int x = Cursor.Current.HotSpot.X;
            int y = datePicker.Height + 2;
            toolTipCtrlNormalClose.Show(tooltipStr, datepkCtrl, x, y, 5000);
            m_CurrentToolTipControl = datepkCtrl;
        }
        /// <summary>
        /// Hides whichever control ShowToolTipOnDatePicker recorded, not necessarily the picker
        /// passed in, then forgets it.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (m_CurrentToolTipControl != null)
                toolTipCtrlNormalClose.Hide(m_CurrentToolTipControl);
            m_CurrentToolTipControl = null;
        }
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            // Texts come from the Order resources for the given culture. The specified-time and
            // expiration hour and minute labels share the same two keys.
            var resource = new ResourceManager(typeof(Order));

            userCtrlTitle.Label.Text = resource.GetString(js.bta(228515), info);
            lblSellBuyTitle.Text = resource.GetString(js.bta(226160), info);
            lblExeConditionTitle.Text = resource.GetString(js.bta(226148), info);
            rdRate.Text = resource.GetString(js.bta(226115), info);
            rdEstProfitLoss.Text = resource.GetString(js.bta(226103), info);
            lblUnit.Text = resource.GetString(js.bta(226071), info);
            lblTrailTitle.Text = resource.GetString(js.bta(226289), info);
            lblSpecTimeTitle.Text = resource.GetString(js.bta(226274), info);
            lblSpecHour.Text = resource.GetString(js.bta(226286), info);
            lblSpecMinute.Text = resource.GetString(js.bta(226241), info);
            lblExpireHour.Text = resource.GetString(js.bta(226286), info);
            lblExpireMinute.Text = resource.GetString(js.bta(226241), info);
            lblExpirationTitle.Text = resource.GetString(js.bta(225398), info);
            lblTriggerPriceTitle.Text = resource.GetString(js.bta(225377), info);
            // The pickers have their own language and theme handling, so they are forwarded
            // explicitly.
            dtpExpiration.ApplyLanguage(info);
            dtpSpecTime.ApplyLanguage(info);
        }
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            dtpExpiration.ApplyTheme(theme);
            dtpSpecTime.ApplyTheme(theme);
        }
        #endregion

        #region Event

        /// <summary>
        /// Every typed character is swallowed, so dates are chosen only through the picker's own
        /// UI.
        /// </summary>
        private void dtpSpecTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void dtpExpiration_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Switching radios raises CheckedChanged on both the button being checked and the one
        /// being unchecked, so ShowHideControlByRadio runs twice per switch.
        /// </summary>
        private void rdRate_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideControlByRadio();
        }

        private void rdExpProfitLoss_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideControlByRadio();
        }

        private void rdRateDiff_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideControlByRadio();
        }

        /// <summary>
        /// After relayout the picker is synced to ExpireDate. With no date the picker is cleared;
        /// otherwise it shows the carried date, so a date chosen under another condition survives.
        /// </summary>
        private void cbbExpiration_SelectedIndexChanged(object sender, EventArgs e)
        {
            paneldtpExpiration.SuspendLayout();
            pnlExpireTime.SuspendLayout();
            ShowHideControlByExpiration();
            paneldtpExpiration.ResumeLayout();
            pnlExpireTime.ResumeLayout();

            if (ExpireDate == null)
            {
                dtpExpiration.SelectedDayText = null;
                dtpExpiration.ResetEmptyTime();
            }
            else
            {
                dtpExpiration.SelectedDayValue = ExpireDate.Value.Date;
            }
        }

        /// <summary>
        /// Records the caret before the key is applied, for the revert in the matching TextChanged
        /// handler.
        /// </summary>
        private void nudRate_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempRate.SelectionStart;
        }

        private void nudExpProfitLoss_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempEstProfitLoss.SelectionStart;
        }

        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// Filters trail-width typing. The first call only records a baseline. Later changes are
        /// checked against strExpTrailWidth only while nudTrailWidth has focus, so writes from code
        /// and the quick buttons pass unchecked. A mismatch restores the last accepted text and
        /// caret.
        /// </summary>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (strTempTrailWidth == null)
            {
                strTempTrailWidth = txtTempTrailWidth.Text;
            }
            if (txtTempTrailWidth.Text != strTempTrailWidth && nudTrailWidth.Focused)
            {
                string txt = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpTrailWidth);
                if (!reg.IsMatch(txt))
                {
                    txtTempTrailWidth.Text = strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = startIndex;
                    return;
                }
                strTempTrailWidth = txtTempTrailWidth.Text;
                if (txtTempTrailWidth.Text == string.Empty)
                {
                    txtTempTrailWidth.Text = string.Empty;
                }
            }
        }

        private void txtTempEstProfitLoss_TextChanged(object sender, EventArgs e)
        {
            // Acts only in profit/loss mode, so UpdateCalculate and the rate filter can write this
            // box without starting the recalculation below.
            if (txtTempEstProfitLoss.Text != strTempEstProfitLoss && rdEstProfitLoss.Checked)
            {
                string txt = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpProfitLoss);
                // A rejected edit is undone at once. The revert raises this handler again, but
                // then the text equals strTempEstProfitLoss and nothing more happens.
                if (!reg.IsMatch(txt))
                {
                    txtTempEstProfitLoss.Text = strTempEstProfitLoss;
                    txtTempEstProfitLoss.SelectionStart = startIndex;
                    return;
                }
                strTempEstProfitLoss = txtTempEstProfitLoss.Text;
                if (txtTempEstProfitLoss.Text == string.Empty)
                {
                    txtTempEstProfitLoss.Text = string.Empty;
                }

                // After an accepted edit the rate is recomputed with AvgDealtPriceFormat. A
                // negative result blanks the rate, as in UpdateCalculate.
                decimal avgDealPrice = _parentForm.AvgDealtPriceFormat;
                decimal lot = _parentForm.CloseLotNumber;
                decimal expProfitLoss = (decimal)0.0;
                decimal.TryParse(strTempEstProfitLoss, out expProfitLoss);
                decimal rate = Common.CalculateRateByExpProfitLoss(expProfitLoss, avgDealPrice, lot, m_decimalPlaces, m_SellBuyType, ExeCondition, symbolText);
                if (rate < (decimal)0.0)
                {
                    lblDispRate.Text = string.Empty;
                    nudRate.Value = (decimal)0.0;
                    txtTempRate.Text = string.Empty;
                }
                else
                {
                    lblDispRate.Text = CommonUtility.FormatTextBySymbol(rate.ToString(), symbolText);
                    txtTempRate.Text = CommonUtility.FormatTextBySymbol(rate.ToString(), symbolText);
                }
                lblDispEstProfitLoss.Text = txtTempEstProfitLoss.Text;
            }
        }

        private void txtTempRate_TextChanged(object sender, EventArgs e)
        {
            // lblDispRate serves as the last accepted rate text. The handler acts only in rate
            // mode, so writes made in profit/loss mode are not filtered.
            if (txtTempRate.Text != lblDispRate.Text && rdRate.Checked)
            {
                string txt = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpRate);
                if (!reg.IsMatch(txt))
                {
                    txtTempRate.Text = lblDispRate.Text;
                    txtTempRate.SelectionStart = startIndex;
                    return;
                }
                // The label is updated before the recalculation because the rate is parsed from
                // it. Afterwards it is rewritten in the symbol's formatted form.
                lblDispRate.Text = txtTempRate.Text;
                if (txtTempRate.Text == string.Empty)
                {
                    txtTempRate.Text = string.Empty;
                }

                decimal avgDelalPrice = _parentForm.AvgDealtPrice;
                decimal lot = _parentForm.CloseLotNumber;
                decimal rate = (decimal)0.0;
                decimal.TryParse(lblDispRate.Text, out rate);
                // The profit/loss is recomputed with AvgDealtPrice and written to the label, the
                // edit box and strTempEstProfitLoss. The profit/loss filter ignores this write
                // because that mode is not selected.
                decimal expProfitLoss = Common.CalculateExpProfitLossByRate(rate, avgDelalPrice, lot, m_decimalPlaces, m_SellBuyType, symbolText);

                lblDispEstProfitLoss.Text = expProfitLoss.ToString(js.bta(228282));
                txtTempEstProfitLoss.Text = expProfitLoss.ToString(js.bta(227549));
                strTempEstProfitLoss = expProfitLoss.ToString(js.bta(227549));

                lblDispRate.Text = CommonUtility.FormatTextBySymbol(rate.ToString(), symbolText);
            }
        }

        /// <summary>
        /// Clicking the shown value or its unit selects the matching input, through the same
        /// CheckedChanged path as the radios.
        /// </summary>
        private void lblRate_Click(object sender, EventArgs e)
        {
            rdRate.Checked = true;
        }

        private void lblExpProfitLoss_Click(object sender, EventArgs e)
        {
            rdEstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Runs each time the condition changes. Moving into the specified-time conditions 10, 11
        /// or 12 from outside that group copies the expiration date and time into the
        /// specified-time inputs. Moving out of the group copies them back and picks an expiration
        /// type. Moves within or outside the group copy nothing. It then relays out and
        /// recalculates.
        /// </summary>
        private void cbbExeCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oldExeCond = m_iSelectedExeCondition;
            // int.Parse throws if the selection is empty or not numeric, so the combo must stay
            // bound to the table from InitDataForCbbExeCondition.
            m_iSelectedExeCondition = int.Parse(cbbExeCondition.SelectedValue.ToString());

            if (((m_iSelectedExeCondition == 10) ||
               (m_iSelectedExeCondition == 11) ||
               (m_iSelectedExeCondition == 12)) &&
                (!(oldExeCond == 10) &&
                !(oldExeCond == 11) &&
                !(oldExeCond == 12)))
            {
                // Tells GetCurrentlyStatus to report the specified-time values. It is cleared when
                // leaving the group or when a status is taken.
                isNormalSpecifiedMethod = true;
                // The assignment copies the expiration date into the specified-time picker and
                // stores the same value in ExpireDate.
                ExpireDate = (dtpSpecTime.SelectedDayValue = this.ExpirationDateValue);
                if (dtpSpecTime.SelectedDayText != null)
                {
                    int exp = this.ExpirationType;
                    // With expiration 6 the expiration hour and minute are carried over; with 8
                    // both boxes get the same fixed text. If the picker has no date, both are
                    // cleared.
                    if (exp.Equals(6))//Until the specified time
                    {
                        txtHour.Text = ExpireHourValue;
                        txtMinute.Text = ExpireMinuteValue;
                    }
                    else if (exp.Equals(8))//Until the date
                    {
                        txtHour.Text = txtMinute.Text = js.bta(233387);
                    }
                }
                else
                {
                    txtHour.Text = txtMinute.Text = string.Empty;
                }
            }
            else if (oldExeCond == 10 ||
                oldExeCond == 11 ||
                oldExeCond == 12)
            {
                isNormalSpecifiedMethod = false;

                //20/03/2014 Auto updating the expiration time for troubleshooting
                ExpireDate = (dtpExpiration.SelectedDayValue = SpecifiedDateValue);
                //<-
                if (dtpSpecTime.SelectedDayText == null)
                {
                    // With no specified date the expiration falls back to 3 and its time is
                    // cleared. Setting SelectedValue relays out the expiration rows.
                    cbbExpiration.SelectedValue = 3;//No limit
                    txtExpireHour.Text = txtExpireMinute.Text = string.Empty;
                }
                else
                {
                    // If either hour or minute was entered, expiration 6 keeps the time; otherwise
                    // 8 keeps only the date.
                    if (!string.IsNullOrEmpty(txtHour.Text) || !string.IsNullOrEmpty(txtMinute.Text))//Chi so sánh gio và phút neu co gio hoac phut dc nhap thi khong set no limit
                    {
                        this.ExpirationType = 6;
                        txtExpireHour.Text = HourValue;
                        txtExpireMinute.Text = MinuteValue;
                    }
                    else
                    {
                        this.ExpirationType = 8;
                        txtExpireHour.Text = txtExpireMinute.Text = string.Empty;
                    }
                }
            }
            // Layout must come before ShowHideControlByRadio, which ends in UpdateCalculate and
            // reads ExeCondition for the rate.
            ShowHideControlByExeCondition();
            ShowHideControlByRadio();
        }
        /// <summary>
        /// The guard keeps the setup from running again after a complete Init. The SizeChanged
        /// handler is added after the first layout pass.
        /// </summary>
        private void CtrlNormalClose_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                Init();
                InitInputSetting();
                ShowHideControlByRadio();
                lblDispEstProfitLoss.SizeChanged += LblDispEstProfitLoss_SizeChanged;
            }
        }
        /// <summary>
        /// lblDispEstProfitLoss auto-sizes to its text, so in rate mode the unit panel and buttons
        /// are realigned whenever its width changes.
        /// </summary>
        private void LblDispEstProfitLoss_SizeChanged(object sender, EventArgs e)
        {
            if (rdRate.Checked)
            {
                panellUnitLabel.Width = nudRate.Width - lblDispEstProfitLoss.Width;
                btnExpectedProfitlossValue_1.Left = panellUnitLabel.Right;
                btnExpectedProfitlossValue_2.Left = btnExpectedProfitlossValue_1.Right + 1;
                btnExpectedProfitlossValue_3.Left = btnExpectedProfitlossValue_2.Right + 1;
                btnExpectedProfitlossValue_Extend.Left = btnExpectedProfitlossValue_3.Right;
            }
        }
        /// <summary>
        /// Shared by txtHour and txtExpireHour. Text that Common.IsNumber rejects is cleared. A
        /// value above 23, such as 25, is replaced with a fixed text. An empty box passes both
        /// checks.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if(!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = string.Empty;
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
                ((TextBox)sender).Text = js.bta(227491);
        }

        /// <summary>
        /// Only digits and control keys, such as Backspace, reach the box. Text that does not come
        /// from KeyPress, such as pasted text, is still checked by the TextChanged handler.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by txtMinute and txtExpireMinute, with the same steps as the hour handler but a
        /// limit of 59.
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = string.Empty;
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
                ((TextBox)sender).Text = js.bta(227483);
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whichever picker changed last decides ExpireDate, which is the date carried across
        /// condition and expiration changes.
        /// </summary>
        private void dtpSpecTime_ValueChanged(object sender, EventArgs e)
        {
            ExpireDate = dtpSpecTime.SelectedDayValue;
        }
        private void dtpExpiration_ValueChanged(object sender, EventArgs e)
        {
            ExpireDate = dtpExpiration.SelectedDayValue;
        }
        #region Thiết lập barva poľa

        /// <summary>
        /// Colours come from the current ThemeStore instance and fonts from its BaseFont. It runs
        /// once at the end of Init; ApplyTheme forwards only to the pickers and does not call it.
        /// </summary>
        private void SetThemes()
        {
            #region background
            this.BackColor = ThemeStore.GetInstance().BackColor;
            panelTrailWidth.BackColor = ThemeStore.GetInstance().BackColor;
            lblTrailTitle.ForeColor = ThemeStore.GetInstance().TextColor;
            panelLimit_Stop.BackColor = ThemeStore.GetInstance().BackColor;
            rdRate.ForeColor = ThemeStore.GetInstance().TextColor;
            rdEstProfitLoss.ForeColor = ThemeStore.GetInstance().TextColor;
            lblDispRate.ForeColor = ThemeStore.GetInstance().TextColor;
            panelCommon.BackColor = ThemeStore.GetInstance().BackColor;
            lblDispSellBuy.ForeColor = ThemeStore.GetInstance().TextColor;

            lblExeConditionTitle.ForeColor = ThemeStore.GetInstance().TextColor;
            lblSellBuyTitle.ForeColor = ThemeStore.GetInstance().TextColor;

            flPanelContainer.BackColor = ThemeStore.GetInstance().BackColor;
            panelExpiration.BackColor = ThemeStore.GetInstance().BackColor;
            lblExpirationTitle.ForeColor = ThemeStore.GetInstance().TextColor;
            paneldtpExpiration.BackColor = ThemeStore.GetInstance().BackColor;
            flOCO1PanelProfitLoss.BackColor = ThemeStore.GetInstance().BackColor;
            panelExpProfitLossLabel.BackColor = ThemeStore.GetInstance().BackColor;
            lblDispEstProfitLoss.ForeColor = ThemeStore.GetInstance().TextColor;
            panellUnitLabel.BackColor = ThemeStore.GetInstance().BackColor;
            lblUnit.ForeColor = ThemeStore.GetInstance().TextColor;
            panelSpecTime.BackColor = ThemeStore.GetInstance().BackColor;
            lblSpecTimeTitle.ForeColor = ThemeStore.GetInstance().TextColor;
            lblSpecHour.ForeColor = ThemeStore.GetInstance().TextColor;
            lblSpecMinute.ForeColor = ThemeStore.GetInstance().TextColor;

            lblExpireHour.ForeColor = ThemeStore.GetInstance().TextColor;
            lblExpireMinute.ForeColor = ThemeStore.GetInstance().TextColor;
            #endregion background

            #region front
            lblTrailTitle.Font = ThemeStore.GetInstance().BaseFont;
            rdRate.Font = ThemeStore.GetInstance().BaseFont;
            rdEstProfitLoss.Font = ThemeStore.GetInstance().BaseFont;
            lblDispRate.Font = ThemeStore.GetInstance().BaseFont;
            lblDispSellBuy.Font = ThemeStore.GetInstance().BaseFont;
            lblExeConditionTitle.Font = ThemeStore.GetInstance().BaseFont;
            lblSellBuyTitle.Font = ThemeStore.GetInstance().BaseFont;
            lblExpirationTitle.Font = ThemeStore.GetInstance().BaseFont;
            lblDispEstProfitLoss.Font = ThemeStore.GetInstance().BaseFont;
            lblUnit.Font = ThemeStore.GetInstance().BaseFont;
            lblSpecTimeTitle.Font = ThemeStore.GetInstance().BaseFont;
            lblSpecHour.Font = ThemeStore.GetInstance().BaseFont;
            lblSpecMinute.Font = ThemeStore.GetInstance().BaseFont;
            lblExpireHour.Font = ThemeStore.GetInstance().BaseFont;
            lblExpireMinute.Font = ThemeStore.GetInstance().BaseFont;
            userCtrlTitle.Label.Font = ThemeStore.GetInstance().BaseFont;
            cbbExeCondition.Font = ThemeStore.GetInstance().BaseFont;
            nudRate.Font = ThemeStore.GetInstance().BaseFont;
            nudEstProfitLoss.Font = ThemeStore.GetInstance().BaseFont;
            nudTrailWidth.Font = ThemeStore.GetInstance().BaseFont;
            dtpSpecTime.Font = ThemeStore.GetInstance().BaseFont;
            txtHour.Font = ThemeStore.GetInstance().BaseFont;
            txtMinute.Font = ThemeStore.GetInstance().BaseFont;
            cbbExpiration.Font = ThemeStore.GetInstance().BaseFont;
            dtpExpiration.Font = ThemeStore.GetInstance().BaseFont;
            //vector 052
            lblTriggerPriceTitle.Font = ThemeStore.GetInstance().BaseFont;
            #endregion front
            //vector 052
            lblTriggerPriceTitle.ForeColor = ThemeStore.GetInstance().TextColor;
        }
        #endregion

        #endregion
        #region Tui
        /// <summary>
        /// Stores the setting for ActiveToolTipOnControls and applies it to the tooltip at once.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _enableToolTip = enable;
            toolTipCtrlNormalClose.Active = enable;
        }

        #endregion Tui

        /// <summary>
        /// Filters trigger-price typing against _triggerPriceRegex. Unlike the rate and trail
        /// filters it has no focus or mode check, so writes from code are filtered too. An accepted
        /// empty text sets the value to 0.
        /// </summary>
        private void txtTempTriggerPrice_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTriggerPrice.Text != _triggerPriceTmp)
            {
                string txt = ((TextBox)sender).Text;
                Regex reg = new Regex(_triggerPriceRegex);
                if (!reg.IsMatch(txt))
                {
                    // This local caret is read after the edit, not from the KeyDown field, so a
                    // rejected change puts the caret back where the edit left it.
                    int startIndex = txtTempTriggerPrice.SelectionStart;
                    txtTempTriggerPrice.Text = _triggerPriceTmp;
                    txtTempTriggerPrice.SelectionStart = startIndex;
                    return;
                }
                _triggerPriceTmp = txtTempTriggerPrice.Text;
                if (txtTempTriggerPrice.Text == string.Empty)
                {
                    nudTriggerPrice.Value = 0;
                    txtTempTriggerPrice.Text = string.Empty;
                }
            }
        }
        #endregion Method

        #region Khoi moi - Add new functions

        /// <summary>
        /// True after the condition moved into 10, 11 or 12, false after it moved out.
        /// GetCurrentlyStatus reads it to choose which date and time to report, then clears it.
        /// </summary>
        private bool isNormalSpecifiedMethod = false;
        #endregion Khoi moi - Add new functions

        /// <summary>
        /// Snapshot of the inputs for SetCloseStatus to restore later. The rate is saved only after
        /// it has been seeded. Calling this clears isNormalSpecifiedMethod, so two calls in a row
        /// can report from different pickers.
        /// </summary>
        public PackageClosedStatus GetCurrentlyStatus()
        {
            PackageClosedStatus clodeStatus = new PackageClosedStatus();
            clodeStatus.ExeCondition = int.Parse(cbbExeCondition.SelectedValue.ToString());
            clodeStatus.RateCheck = rdRate.Checked;
            clodeStatus.ExpProfitLossCheck = rdEstProfitLoss.Checked;
            if (!m_isFirstRate)
            {
                clodeStatus.RateValue = Rate;
            }
            clodeStatus.ExpProfitLossValue = ExpProfitLoss;
            clodeStatus.ExpirationType = ExpirationType;
            // From the specified-time inputs, a missing date is reported as expiration 3 with no
            // date, while the hour and minute text is kept.
            if (isNormalSpecifiedMethod)
            {
                clodeStatus.IsFromNormalSpcifiedTab = isNormalSpecifiedMethod;
                clodeStatus.ExpiredHour = HourValue;
                clodeStatus.ExpiredMinute = MinuteValue;
                if (dtpSpecTime.SelectedDayText == null)
                {
                    clodeStatus.ExpirationDate = null;
                    clodeStatus.ExpirationType = 3; //No Limit
                }
                else
                {
                    clodeStatus.ExpirationDate = SpecifiedDateValue.Date;
                }
            }
            else
            {
                if (dtpExpiration.SelectedDayText == null)
                {
                    clodeStatus.ExpirationDate = null;
                }
                else
                {
                    clodeStatus.ExpirationDate = ExpirationDateValue.Date;
                }
                // From the expiration inputs, hour and minute are reported only for expiration 6.
                if (clodeStatus.ExpirationType == 6)//Until the Specified Time
                {
                    clodeStatus.ExpiredHour = ExpireHourValue;
                    clodeStatus.ExpiredMinute = ExpireMinuteValue;
                }
            }
            isNormalSpecifiedMethod = false;
            return clodeStatus;
        }
        /// <summary>
        /// Restores a status from GetCurrentlyStatus. The order matters: the condition is set first
        /// so its layout and one-time seeding run, then the mode radio, then the value text.
        /// </summary>
        public void SetCloseStatus(PackageClosedStatus closeStatus)
        {
            cbbExeCondition.SelectedValue = closeStatus.ExeCondition;
            if (closeStatus.RateCheck)
            {
                rdRate.Checked = true;
                if (!string.IsNullOrEmpty(closeStatus.RateValue))
                {
                    // Writing the edit box goes through txtTempRate_TextChanged, which checks
                    // strExpRate and recomputes the profit/loss. A text that fails the pattern is
                    // reverted.
                    txtTempRate.Text = CommonUtility.FormatTextBySymbol(closeStatus.RateValue.ToString(), symbolText);
                }
            }
            else
            {
                rdEstProfitLoss.Checked = true;
                if (!string.IsNullOrEmpty(closeStatus.ExpProfitLossValue))
                {
                    txtTempEstProfitLoss.Text = closeStatus.ExpProfitLossValue;
                }
            }

            cbbExpiration.SelectedValue = closeStatus.ExpirationType;
            // With no saved date both pickers are cleared and ExpireDate is null. Otherwise both
            // pickers and ExpireDate get the same date. In both cases expiration 6 restores hour
            // and minute into both sets of boxes, and 8 clears them.
            if (!closeStatus.ExpirationDate.HasValue)
            {
                dtpExpiration.ResetEmptyTime();
                dtpSpecTime.ResetEmptyTime();
                ExpireDate = null;
                if (closeStatus.ExpirationType == 6)
                {
                    txtHour.Text = txtExpireHour.Text = closeStatus.ExpiredHour;
                    txtMinute.Text = txtExpireMinute.Text = closeStatus.ExpiredMinute;
                }
                else if (closeStatus.ExpirationType == 8)
                {
                    txtExpireHour.Text = txtHour.Text = txtExpireMinute.Text = txtMinute.Text = string.Empty;
                }
            }
            else
            {
                ExpireDate = dtpExpiration.SelectedDayValue = dtpSpecTime.SelectedDayValue =
                closeStatus.ExpirationDate.Value.Date;
                if (closeStatus.ExpirationType == 6)
                {
                    txtHour.Text = txtExpireHour.Text = closeStatus.ExpiredHour;
                    txtMinute.Text = txtExpireMinute.Text = closeStatus.ExpiredMinute;
                }
                else if (closeStatus.ExpirationType == 8)
                {
                    txtExpireHour.Text = txtHour.Text = txtExpireMinute.Text = txtMinute.Text = string.Empty;
                }
            }
        }
        #region OrderData
        /// <summary>
        /// Builds one OrderData with sub-ID 1 for the current condition. Which fields are filled
        /// depends on the condition. A condition with no case here, like 1, carries only side and
        /// condition.
        /// </summary>
        public List<OrderData> GetOrderData()
        {
            DateTime specTime = DateTime.Now;
            OrderData orderData = new OrderData();
            orderData.OrderSubID = 1;
            orderData.SellBuyType = m_SellBuyType;
            orderData.ExeCondition = this.ExeCondition;
            switch (this.ExeCondition)
            {
                case 10:
                    // int.Parse throws on an empty hour or minute. Hour 9 and minute 5 give 09:05
                    // on the picker's date.
                    specTime = new DateTime(this.SpecTimeValue.Year, this.SpecTimeValue.Month, this.SpecTimeValue.Day, int.Parse(this.HourValue), int.Parse(this.MinuteValue), 0);
                    orderData.SpecTime = specTime;
                    break;
                case 1:
                    break;
                case 2:
                case 3:
                case 14:
                case 15:
                case 17:
                    if (this.ExeCondition == 14 || this.ExeCondition == 15)
                    {
                        // The activation price is the raw edit text, not the formatted Value.
                        orderData.activatePrice = txtTempTriggerPrice.Text;
                    }
                    // The rate is formatted with m_FormatDecimalPlaces, the string that Init pads
                    // to 2 + m_decimalPlaces characters.
                    orderData.Rate = decimal.Parse(this.Rate).ToString(this.m_FormatDecimalPlaces);
                    orderData.ExpirationType = this.ExpirationType;
                    if (this.ExpirationType == 8)//Until the date
                    {
                        orderData.ExpirationDate = this.ExpirationDateValue.Date;
                    }
                    else if (this.ExpirationType == 6)//Until the specified time
                    {
                        orderData.ExpirationDate = new DateTime(this.ExpirationDateValue.Year, this.ExpirationDateValue.Month, this.ExpirationDateValue.Day, int.Parse(this.ExpireHourValue), int.Parse(this.ExpireMinuteValue), 0);
                    }
                    else //No limit
                    {
                        orderData.ExpirationDate = null;
                    }
                    break;
                case 9:
                case 16:
                    if (this.ExeCondition == 16)
                    {
                        orderData.activatePrice = txtTempTriggerPrice.Text;
                    }
                    orderData.Trail = decimal.Parse(this.TrailMarginValue).ToString(this.m_FormatDecimalPlaces);
                    orderData.ExpirationType = this.ExpirationType;
                    if (this.ExpirationType == 8)//Until the date
                    {
                        orderData.ExpirationDate = this.ExpirationDateValue.Date;
                    }
                    else if (this.ExpirationType == 6)//Until the specified time
                    {
                        orderData.ExpirationDate = new DateTime(this.ExpirationDateValue.Year, this.ExpirationDateValue.Month, this.ExpirationDateValue.Day, int.Parse(this.ExpireHourValue), int.Parse(this.ExpireMinuteValue), 0);
                    }
                    else //No limit
                    {
                        orderData.ExpirationDate = null;
                    }
                    break;
                case 11:
                case 12:
                    orderData.Rate = decimal.Parse(this.Rate).ToString(this.m_FormatDecimalPlaces);
                    specTime = new DateTime(this.SpecTimeValue.Year, this.SpecTimeValue.Month, this.SpecTimeValue.Day, int.Parse(this.HourValue), int.Parse(this.MinuteValue), 0);
                    orderData.SpecTime = specTime;
                    break;
            }
            List<OrderData> orderDatas = new List<OrderData>();
            orderDatas.Add(orderData);
            return orderDatas;
        }
        #endregion OrderData

        #region // 030// Trigger-(Button)

        #region Penguin
        /// <summary>
        /// button value extend event
        /// </summary>
        private void btnValueExtend_Click(object sender, EventArgs e)
        {
            
                if (!m_IsAutoClose)
                {
                    if (((PCButton)sender).Name == btnTrailValue_Extend.Name)
                    {
                        ctmnsTrailList.Show(btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                    }
                    else if (((PCButton)sender).Name == btnRateValue_Extend.Name)
                    {
                        ctmnsRateList.Show(btnRateValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                    }
                    else if (((PCButton)sender).Name == btnExpectedProfitlossValue_Extend.Name)
                    {
                        ctmnsExpectedProfitLossList.Show(btnExpectedProfitlossValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                    }
                    else if (((PCButton)sender).Name == btnTriggerValue_Extend.Name)
                    {
                        ctmnsTriggerList.Show(btnTriggerValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                    }
                    m_IsMenuShowed = true;
                }
                else
                {
                    m_IsAutoClose = true;
                    m_IsMenuShowed = false;
                }
            
        }

        /// <summary>
        /// Event of the menus trail width list
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
                int value = 0;
                // A numeric item adds that many smallest steps. With 3 decimals, an item of 5 adds
                // 0.005. The sum is capped at Maximum, and the list is closed.
                bool flag = CommonUtility.TryParseInt(e.ClickedItem.Text, ref value);

                if (flag)
                {
                    decimal temp = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);

                    if (nudTrailWidth.Maximum < nudTrailWidth.Value + value * temp)
                    {
                        nudTrailWidth.Value = nudTrailWidth.Maximum;
                    }
                    else
                    {
                        nudTrailWidth.Value += value * temp;
                    }
                    ctmnsTrailList.Close();
                    ctmnsTrailList.Visible = false;
                }
                else
                {
                    // A non-numeric item sets the box to a fixed text and resets the width to 0.
                    txtTempTrailWidth.Text = js.bta(227468);
                    nudTrailWidth.Value = (decimal)0;
                }
            
        }

        /// <summary>
        /// Same stepping as the trail list. A non-numeric item sets the trigger to the current bid
        /// for sell and to the current ask otherwise.
        /// </summary>
        private void ctmnsTriggerList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int value = 0;
            bool flag = CommonUtility.TryParseInt(e.ClickedItem.Text, ref value);

            if (flag)
            {
                decimal temp = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);

                if (nudTriggerPrice.Maximum < nudTriggerPrice.Value + value * temp)
                {
                    nudTriggerPrice.Value = nudTriggerPrice.Maximum;
                }
                else
                {
                    nudTriggerPrice.Value += value * temp;
                }
                ctmnsTriggerList.Close();
                ctmnsTriggerList.Visible = false;
            }
            else
            {
                if (m_SellBuyType == 2)
                {
                    nudTriggerPrice.Value = _parentForm.CurrentBidRate;
                    txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
                }
                else
                {
                    nudTriggerPrice.Value = _parentForm.CurrentAskRate;
                    txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
                }
            }
        }

        /// <summary>
        /// A numeric item steps the rate by smallest units, capped at Maximum. A non-numeric item
        /// is compared with the OrderSetting resource text: a match copies the live bid (sell) or
        /// ask (buy), and any other text copies AvgDealtPriceFormat.
        /// </summary>
        private void ctmnsCloseRateList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
                int value = 0;
                string selectedText = e.ClickedItem.Text;
                bool isNumber = CommonUtility.TryParseInt(selectedText, ref value);
                decimal temp;

                if (isNumber)
                {
                    temp = (decimal)Math.Pow(10, -nudRate.DecimalPlaceFormat);

                    if (nudRate.Maximum < nudRate.Value + value * temp)
                    {
                        nudRate.Value = nudRate.Maximum;
                    }
                    else
                    {
                        nudRate.Value += value * temp;
                    }
                    ctmnsRateList.Close();
                    ctmnsRateList.Visible = false;
                }
                else
                {
                    ResourceManager resource = new ResourceManager(typeof(OrderSetting));
                    string bidAskPriceResource = resource.GetString(js.bta(229205), _parentForm.Culture);
                    //Bid/Ask Price
                    if (selectedText == bidAskPriceResource)
                    {
                        if (m_SellBuyType == 2)
                        {
                            // The edit box is written before Value, so the rate filter and
                            // profit/loss recalculation run on the new text.
                            txtTempRate.Text = _parentForm.CurrentBidRate.ToString();
                            nudRate.Value = _parentForm.CurrentBidRate;
                        }
                        else
                        {
                            txtTempRate.Text = _parentForm.CurrentAskRate.ToString();
                            nudRate.Value = _parentForm.CurrentAskRate;
                        }
                    }
                    else
                    {
                        //Average price of all payments
                        txtTempRate.Text = _parentForm.AvgDealtPriceFormat.ToString();
                        nudRate.Value = _parentForm.AvgDealtPriceFormat;
                    }
                }
            
        }

        /// <summary>
        /// Profit/loss steps are whole units, because its increment is 1, capped at Maximum. A
        /// non-numeric item resets the amount to 0 with a fixed text.
        /// </summary>
        private void ctmnsAmountList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
                int value = 0;
                bool flag = CommonUtility.TryParseInt(e.ClickedItem.Text, ref value);

                if (flag)
                {
                    if (nudEstProfitLoss.Maximum < nudEstProfitLoss.Value + value)
                    {
                        nudEstProfitLoss.Value = nudEstProfitLoss.Maximum;
                    }
                    else
                    {
                        nudEstProfitLoss.Value += value;
                    }
                    ctmnsExpectedProfitLossList.Close();
                    ctmnsExpectedProfitLossList.Visible = false;
                }
                else
                {
                    nudEstProfitLoss.Value = (decimal)0;
                    txtTempEstProfitLoss.Text = js.bta(229126);
                }
            
        }

        /// <summary>
        /// Shared Closed handler for all four lists. When a list had been opened, m_IsAutoClose is
        /// cleared so the next extend click opens a list again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Event of the button angle-width 
        /// </summary>
        private void btnTrailValue_Click(object sender, EventArgs e)
        {
            
                int value = 0;
                bool flag = CommonUtility.TryParseInt(((PCButton)sender).Text, ref value);

                if (flag)
                {
                    decimal temp = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);

                    if (nudTrailWidth.Maximum < nudTrailWidth.Value + value * temp)
                    {
                        nudTrailWidth.Value = nudTrailWidth.Maximum;
                    }
                    else
                    {
                        nudTrailWidth.Value += value * temp;
                    }
                }
                else
                {
                    txtTempTrailWidth.Text = js.bta(229374);
                    nudTrailWidth.Value = (decimal)0;
                }
            
        }

        /// <summary>
        /// Adds whole units, capped at Maximum, or resets to 0 when the caption is not a number.
        /// </summary>
        private void btnAmountValue_Click(object sender, EventArgs e)
        {
                int value = 0;
                bool flag = CommonUtility.TryParseInt(((PCButton)sender).Text, ref value);

                if (flag)
                {
                    if (nudEstProfitLoss.Maximum < nudEstProfitLoss.Value + value)
                    {
                        nudEstProfitLoss.Value = nudEstProfitLoss.Maximum;
                    }
                    else
                    {
                        nudEstProfitLoss.Value += value;
                    }
                    ctmnsExpectedProfitLossList.Close();
                    ctmnsExpectedProfitLossList.Visible = false;
                }
                else
                {
                    nudEstProfitLoss.Value = (decimal)0;
                    txtTempEstProfitLoss.Text = js.bta(229302);
                }

        }

        /// <summary>
        /// A numeric caption steps the trigger by smallest units. Any other caption copies the live
        /// bid for sell and the live ask otherwise.
        /// </summary>
        private void btnTriggerValue_Click(object sender, EventArgs e)
        {
            
                int value = 0;
                bool flag = CommonUtility.TryParseInt(((PCButton)sender).Text, ref value);

                if (flag)
                {
                    decimal temp = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);

                    if (nudTriggerPrice.Maximum < nudTriggerPrice.Value + value * temp)
                    {
                        nudTriggerPrice.Value = nudTriggerPrice.Maximum;
                    }
                    else
                    {
                        nudTriggerPrice.Value += value * temp;
                    }
                }
                else
                {
                    if (m_SellBuyType == 2)
                    {
                        nudTriggerPrice.Value = _parentForm.CurrentBidRate;
                        txtTempTriggerPrice.Text = _parentForm.CurrentBidRate.ToString();
                    }
                    else
                    {
                        nudTriggerPrice.Value = _parentForm.CurrentAskRate;
                        txtTempTriggerPrice.Text = _parentForm.CurrentAskRate.ToString();
                    }
                }
            
        }

        /// <summary>
        /// Same rules as the rate drop-down: numeric captions step the rate, the bid/ask resource
        /// caption copies the live rate for the order's side, and any other caption copies
        /// AvgDealtPriceFormat.
        /// </summary>
        private void btnCloseRateValue_Click(object sender, EventArgs e)
        {
            
                int value = 0;
                string selectedText = ((PCButton)sender).Text;
                bool isNumber = CommonUtility.TryParseInt(selectedText, ref value);
                decimal temp;

                if (isNumber)
                {
                    temp = (decimal)Math.Pow(10, -nudRate.DecimalPlaceFormat);
                    if (nudRate.Maximum < nudRate.Value + value * temp)
                    {
                        nudRate.Value = nudRate.Maximum;
                    }
                    else
                    {
                        nudRate.Value += value * temp;
                    }
                }
                else
                {
                    ResourceManager rs = new ResourceManager(typeof(OrderSetting));
                    string bidAskPriceResource = rs.GetString(js.bta(229265), _parentForm.Culture);

                    if (selectedText == bidAskPriceResource)
                    {
                        if (m_SellBuyType == 2)
                        {
                            txtTempRate.Text = _parentForm.CurrentBidRate.ToString();
                            nudRate.Value = _parentForm.CurrentBidRate;
                        }
                        else
                        {
                            txtTempRate.Text = _parentForm.CurrentAskRate.ToString();
                            nudRate.Value = _parentForm.CurrentAskRate;
                        }
                    }
                    else //Average price of all payments
                    {
                        txtTempRate.Text = _parentForm.AvgDealtPriceFormat.ToString();
                        nudRate.Value = _parentForm.AvgDealtPriceFormat;
                    }
                }
            
        }

        #endregion Penguin
        #endregion

        /// <summary>
        /// Clicking the unit label selects profit/loss input, the same as clicking its value label.
        /// </summary>
        private void lblUnit_Click(object sender, EventArgs e)
        {
            rdEstProfitLoss.Checked = true;
        }
    }
}
