/*
 * Edits the two legs of an existing OCO order inside the change-order form. The first leg's fields
 * are handled by a CtrlChangeOrderCommon built at load time. This control shows the second leg's
 * side and execution condition, plus either a rate editor or a trail-width editor. On the first
 * Load, Init finds both legs in the parent form's ChangeOrderParas by their leg codes, sizes the
 * trail editor to the currency pair's decimal places, fills the controls and applies theme and
 * language. ValidateInputtedInfor checks both legs, and SaveChangeData writes them back, copying
 * lot and expiration from the first leg to the second.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Controls.HRSFX060000;
using Penguin.Forms;
using Penguin.Languages;
using Penguin.Properties;
using System.Text.RegularExpressions;
using ThemeStyle = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX061000
{
    public class CtrlChangeOrderOCO : ControlBase
    {
        #region Members

        /// <summary>
        /// Editor for the first leg; it stays null until SetDataForControls finds both legs, which
        /// is why most callers below test ControlCommon for null.
        /// </summary>
        private CtrlChangeOrderCommon m_CtrlCommon;
        /// <summary>
        /// First and second leg entries found in the parent's ChangeOrderParas by m_OCO1SubId and
        /// m_OCO2SubId; both stay null if either leg is missing.
        /// </summary>
        private OrderParas m_OCO1OrderParas = null;
        private OrderParas m_OCO2OrderParas = null;
        /// <summary>
        /// Inner text box of nudTrailWidth, taken in the constructor so its raw text can be watched
        /// while typing.
        /// </summary>
        private TextBox txtTempTrailWidthOCO2;
        /// <summary>
        /// Last text accepted by the pattern check in txtTempTrailWidthOCO2_TextChanged; a rejected
        /// edit is rolled back to it.
        /// </summary>
        private string strTempTrailWidthOCO2;
        /// <summary>
        /// Pattern the trail text must match; while it is null the text check is skipped entirely.
        /// </summary>
        private string strExpTrailWidth;
        /// <summary>
        /// Caret position saved on KeyDown, restored when a typed edit is rolled back.
        /// </summary>
        private int startIndex = 0;
        /// <summary>
        /// Disabled child of panelOCO2 whose tooltip is currently shown by panel1_MouseMove, or
        /// null when none is.
        /// </summary>
        private Control _currentToolTipControl = null;
        private bool _enableToolTip = true;
        /// <summary>
        /// Tooltip auto-hide state: _isTimer marks a running hide timer, _second counts its ticks,
        /// and _isShowed turns false after the timer hid a tooltip, blocking a re-show until the
        /// pointer moves off.
        /// </summary>
        public bool _isTimer;
        public int _second;
        public bool _isShowed;
        /// <summary>
        /// Set at the end of Init; keeps Init from running twice and keeps CheckedChanged handling
        /// off while the controls are being filled.
        /// </summary>
        private bool m_IsLoadComplete = false;
        private int m_defaultValueOfPipLarge = 100;
        private Penguin.Forms.HRSFX061000 _parentForm;
        /// <summary>
        /// Flags shared by the trail-list button and the menu's Closed handler to decide whether a
        /// click should open the list.
        /// </summary>
        private bool m_IsMenuShowed = false;
        private bool m_IsAutoClose = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Leg codes (OrderParas.orderMethod) of the two legs edited here: OCO1/OCO2 of a plain
        /// OCO order, or DONE_OCO1/DONE_OCO2 when the panel is the OCO part of an IF-OCO order
        /// (CtrChangeOrderIFOCO).
        /// </summary>
        private readonly int m_OCO1SubId = (int)Common.OrderSubID.OCO1;
        private readonly int m_OCO2SubId = (int)Common.OrderSubID.OCO2;
        /// <summary>
        /// Stays OCO for both constructors and is handed to CtrlChangeOrderCommon as the order
        /// method of the first leg.
        /// </summary>
        private readonly int m_CommonOrderMethod = (int)Common.OrderMethod.OCO;

        /// <summary>
        /// Plain OCO order: edits the OCO1 and OCO2 legs.
        /// </summary>
        public CtrlChangeOrderOCO(Penguin.Forms.HRSFX061000 parentForm)
            : this(parentForm, (int)Common.OrderSubID.OCO1, (int)Common.OrderSubID.OCO2)
        {
        }

        /// <summary>
        /// Readonly leg codes may be reassigned here, so these values replace the OCO1/OCO2
        /// initializers above.
        /// </summary>
        public CtrlChangeOrderOCO(Penguin.Forms.HRSFX061000 parentForm, int oco1SubId, int oco2SubId)
        {
            m_OCO1SubId = oco1SubId;
            m_OCO2SubId = oco2SubId;
            _parentForm = parentForm;
            InitializeComponent();
            // Takes the second child control of the trail up-down as its text box; the cast throws
            // if that child is not a TextBox.
            txtTempTrailWidthOCO2 = (TextBox)nudTrailWidth.Controls[1];
        }

        #endregion

        #region Properties

        /// <summary>
        /// Side of the first leg as held by the parent form; ApplyLanguage uses it before the legs
        /// are read.
        /// </summary>
        public int OCO1SellBuyType
        {
            get { return _parentForm.SellBuyType; }
        }

        /// <summary>
        /// Reads the first leg's condition from the common editor, so it needs ControlCommon to
        /// exist.
        /// </summary>
        public int OCO1ExeCondition
        {
            get
            {
                return ControlCommon.ExeConditionValue;
            }
        }

        /// <summary>
        /// Maps the checked condition button to an ORDER_TYPE; with none checked, for example a leg
        /// type SetDataForOCO2 does not handle, the first leg's condition is returned.
        /// </summary>
        public int OCO2ExeCondition
        {
            get
            {
                int exeCondition = -1;
                if (conditionLimitRadButton.Checked)
                {
                    exeCondition = (int)ORDER_TYPE.LIMIT;
                }
                else if (conditionStopLossRadButton.Checked)
                {
                    exeCondition = (int)ORDER_TYPE.STOP_LOSS;
                }
                else if (conditionBidAskStopRadButton.Checked)
                {
                    exeCondition = (int)ORDER_TYPE.BIDASK_STOP;
                }
                else if (conditionTrailRadButton.Checked)
                {
                    exeCondition = (int)ORDER_TYPE.TRAIL;
                }
                else
                {
                    exeCondition = OCO1ExeCondition;
                }
                return exeCondition;
            }
        }

        public CtrlChangeOrderCommon ControlCommon
        {
            get { return m_CtrlCommon; }
        }

        /// <summary>
        /// Any parse failure, including an empty rate, gives zero; ValidateOCO treats zero as a
        /// missing rate.
        /// </summary>
        public decimal OCO2RateValue
        {
            get
            {
                try
                {
                    return decimal.Parse(ctrlOCO2RateAndRateDiff.GetInfo().SpecRate);
                }
                catch (Exception)
                {
                    return decimal.Zero;
                }
            }
        }

        public decimal TrailWidth
        {
            get
            {
                return nudTrailWidth.Value;
            }
        }

        #endregion

        #region Methods and Functions

        private void Init()
        {
            // Lets the first-leg container grow to the size of the common editor added to it
            // later.
            this.panelOCO1Container.AutoSize = true;
            this.panelOCO1Container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Must run before SetDataForControls: it raises the up-down's Maximum, and assigning a
            // stored trail width above the old Maximum would throw.
            SetDecimalPlaces();
            txtTempTrailWidthOCO2.TextChanged += new System.EventHandler(txtTempTrailWidthOCO2_TextChanged);
            // Fills m_OCO2OrderParas, which the rate editor initialization below reads.
            SetDataForControls();
            // Seeds the rate editor with the stored rate and the current bid/ask quote for the
            // second leg's side and condition, using the pair's decimal places.
            ctrlOCO2RateAndRateDiff.Initialization(m_OCO2OrderParas.specifiedRate,
            decimal.Parse(this._parentForm.GetBidAskRate(m_OCO2OrderParas.sellBuyType, m_OCO2OrderParas.executionCondition)),
            this._parentForm.currencyPairBox.GetDecimalPlaces(), !string.IsNullOrEmpty(m_OCO2OrderParas.specifiedRate),
            m_OCO2OrderParas.sellBuyType, m_OCO2OrderParas.currencyPairCode, m_OCO2OrderParas.executionCondition);
            ctrlOCO2RateAndRateDiff.ChangeExeCondition(m_OCO2OrderParas.executionCondition);
            // Initialize the tool tip text.
            ResourceManager resmgrOrderToolTip = new ResourceManager(typeof(OrderToolTip));
            CultureInfo culureOrderToolTip = _parentForm.Culture;
            this.toolTipOCO.SetToolTip(this.rdOCO2Sell, resmgrOrderToolTip.GetString("JAJA2Q==", culureOrderToolTip));
            this.toolTipOCO.SetToolTip(this.rdOCO2Buy, resmgrOrderToolTip.GetString("JAJA1w==", culureOrderToolTip));
            this.rdOCO2Sell.MouseEnter += new EventHandler(rdOCO2Sell_MouseEnter);
            this.rdOCO2Buy.MouseEnter += new EventHandler(rdOCO2Buy_MouseEnter);

            //Apply theme.
            SetThemes();
            _isTimer = false;
            _second = 0;
            _isShowed = true;
            this.timer1.Interval = 1000;
            // The bid/ask stop choice is shown whenever either leg already uses it; otherwise it
            // follows the BidAskStop operation setting.
            if (m_OCO1OrderParas.executionCondition == (int)ORDER_TYPE.BIDASK_STOP
            || m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.BIDASK_STOP)
            {
                //Not add menu item yet but order has bidask_stop.
                this.conditionBidAskStopRadButton.Visible = true;
            }
            else
            {
                this.conditionBidAskStopRadButton.Visible = OperationSetting.Instance().BidAskStop == 1;
            }
            // Starts a new row after the trail button, so the bid/ask stop choice wraps below the
            // others.
            ExeConditionOCO2Panel.SetFlowBreak(conditionTrailRadButton, true);
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// Gives the side buttons a tooltip even while their panel is disabled; turning Active off
        /// and on again resets the tooltip so it can appear on the next mouse enter.
        /// </summary>
        private void ActiveToolTipOnControls()
        {
            #region Tooltip on disable control on panelOCO2.

            //can't use MouseMove event due to control enabled is false
            //e.g invisibility mask
            if (_enableToolTip)
            {
                toolTipOCO.Active = false;
                toolTipOCO.Active = true;
            }
            else
            {
                toolTipOCO.Active = false;
            }
            #endregion
        }

        void rdOCO2Buy_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        void rdOCO2Sell_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        /// <summary>
        /// Finds each leg with FindIndex, taking the first entry whose orderMethod matches the leg
        /// code; any missing leg leaves the control without a first-leg editor and with unfilled
        /// second-leg controls.
        /// </summary>
        private void SetDataForControls()
        {
            if ((_parentForm.ChangeOrderParas == null) ||
                (_parentForm.ChangeOrderParas.ListOrderParas == null) || (_parentForm.ChangeOrderParas.ListOrderParas.Count == 0))
            {
                return;
            }

            int index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == m_OCO1SubId);
            if (index == -1)
            {
                return;
            }
            m_OCO1OrderParas = _parentForm.ChangeOrderParas.ListOrderParas[index];

            index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == m_OCO2SubId);
            if (index == -1)
            {
                return;
            }
            m_OCO2OrderParas = _parentForm.ChangeOrderParas.ListOrderParas[index];

            if (m_OCO1OrderParas == null || m_OCO2OrderParas == null)
            {
                return;
            }

            // The common editor gets the first leg and is placed in panelOCO1Container, which
            // auto-sizes around it.
            m_CtrlCommon = new CtrlChangeOrderCommon(m_CommonOrderMethod, m_OCO1OrderParas, _parentForm);
            panelOCO1Container.Controls.Add(m_CtrlCommon);

            SetDataForOCO2();

        }

        /// <summary>
        /// Any side other than Sell is shown as Buy. Checking a button here fires
        /// rdOCO2Buy_CheckedChanged, which does nothing yet because m_IsLoadComplete is still
        /// false.
        /// </summary>
        private void SetDataForOCO2()
        {
            if (m_OCO2OrderParas.sellBuyType == (int)Common.SellBuyType.Sell)
            {
                rdOCO2Sell.Checked = true;
            }
            else
            {
                rdOCO2Buy.Checked = true;
            }

            if (m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.TRAIL)
            {
                conditionTrailRadButton.Checked = true;
                decimal decimalResult = default(decimal);
                // A trail text that fails to parse leaves zero as the width.
                decimal.TryParse(m_OCO2OrderParas.trail, out decimalResult);
                nudTrailWidth.Value = decimalResult;
            }
            else if (m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.LIMIT)
            {
                conditionLimitRadButton.Checked = true;
            }
            else if (m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.STOP_LOSS)
            {
                conditionStopLossRadButton.Checked = true;
            }
            else if (m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.BIDASK_STOP)
            {
                conditionBidAskStopRadButton.Checked = true;
            }
        }

        /// <summary>
        /// Example: a pair with 3 decimal places gives decVal 1000, Maximum 9999.999, Increment
        /// 0.001 and 3 shown decimals; without a currency pair box the digits are 0, so Maximum is
        /// 9999999 and Increment 1.
        /// </summary>
        private void SetDecimalPlaces()
        {
            int intCurPairDigits = 0;
            if (_parentForm.currencyPairBox != null)
            {
                intCurPairDigits = _parentForm.currencyPairBox.GetDecimalPlaces();
            }
            decimal decVal = (decimal)(Math.Pow(10, intCurPairDigits));

            nudTrailWidth.Maximum = (decimal)9999999 / decVal;
            nudTrailWidth.Increment = (decimal)1 / decVal;
            nudTrailWidth.DecimalPlaces = intCurPairDigits;
            nudTrailWidth.DecimalPlaceFormat = intCurPairDigits;
        }

        /// <summary>
        /// Recalculates both legs' rates, then resets the trail width to the master currency pair's
        /// TrailMargin; an unknown pair only clears the text box.
        /// </summary>
        public void UpdateStatusOCO2()
        {
            CalculateRateOrRatePip();

            CURRENCYPAIR setCurrencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.SymbolCode);

            if (setCurrencyPair == null)
            {
                txtTempTrailWidthOCO2.Text = "";
            }
            else
            {
                decimal decVal = default(decimal);
                // A TrailMargin that fails to parse sets the width to zero, while the text box
                // still shows the raw TrailMargin text.
                decimal.TryParse(setCurrencyPair.TrailMargin, out decVal);
                nudTrailWidth.Value = decVal;
                txtTempTrailWidthOCO2.Text = setCurrencyPair.TrailMargin;
            }
        }

        /// <summary>
        /// Save data of ChangeOrder in confirm page when user confirm.
        /// </summary>
        /// <param name="changeOrderParas"></param>
        public bool SaveChangeData(ChangeOrderParas changeOrderParas)
        {
            // Becomes true when the first leg's editor reports a change or the second leg's trail
            // or rate text differs from the stored one.
            bool isChangedOrderData = false;
            string decimalsPlaceFormat = "0.#";
            string lotNumber = string.Empty;
            string expirationText = string.Empty;
            int expirationType = 0;

            // The parent's format replaces the "0.#" default before any use; for example "0.000"
            // turns a width of 12.5 into "12.500".
            decimalsPlaceFormat = _parentForm.FormatDecimalPlaces;

            // get OCO1 info
            int idx1 = changeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == m_OCO1SubId);
            if (idx1 >= 0)
            {
                OrderParas oCO1OrderParas = changeOrderParas.ListOrderParas[idx1];
                // The first leg is saved first so its lot number and expiration, read just below,
                // are the updated values.
                isChangedOrderData = ControlCommon.SaveChangeData(oCO1OrderParas);
                // OCO2のロット数・証拠金有効期限を、同期化
                lotNumber = oCO1OrderParas.lotNumber;
                expirationText = oCO1OrderParas.expirationText;
                expirationType = oCO1OrderParas.expirationType;
            }

            int idx2 = changeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == m_OCO2SubId);
            if (idx2 >= 0)
            {
                OrderParas oCO2OrderParas = changeOrderParas.ListOrderParas[idx2];

                // The second leg always takes the first leg's lot and expiration; if no first leg
                // was found these are the empty string and zero.
                oCO2OrderParas.lotNumber = lotNumber;
                oCO2OrderParas.expirationText = expirationText;
                oCO2OrderParas.expirationType = expirationType;

                // Branches on the stored leg's condition, not on the buttons; the condition
                // buttons are always disabled, so the two agree.
                if (oCO2OrderParas.executionCondition == (int)ORDER_TYPE.TRAIL)
                {
                    if (oCO2OrderParas.trail != TrailWidth.ToString(decimalsPlaceFormat))
                    {
                        isChangedOrderData = true;
                    }
                    oCO2OrderParas.trail = TrailWidth.ToString(decimalsPlaceFormat);
                }
                else
                {
                    // The stored rate is compared with the plain decimal text, and the value saved
                    // is the text formatted with the parent's decimal places.
                    if (oCO2OrderParas.specifiedRate != OCO2RateValue.ToString())
                    {
                        isChangedOrderData = true;
                    }
                    oCO2OrderParas.specifiedRate = OCO2RateValue.ToString(decimalsPlaceFormat);
                }
            }
            return isChangedOrderData;
        }


        /// <summary>
        /// Calculate rate value when click value buttons
        /// </summary>
        public void CalculateRateOrRatePip()
        {
            // The first leg is recalculated even when the second leg cannot be, for example before
            // the legs are loaded.
            if (this.ControlCommon != null)
            {
                this.ControlCommon.CalculateRateOrRatePip();
            }

            //Inital data is null, return to not calculate.
            if (this._parentForm.currencyPairBox == null || this.m_OCO2OrderParas == null)
            {
                return;
            }

            //Only limt, stoploss and lmt/stpl order can calculate rate.
            if (this.m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.MARKET
            || this.m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.UNDEFINED
            || this.m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.TRAIL)
            {
                return;
            }
            //Calculate rate OR ratePips to change the value of nudOCORate and nudOCO2RatePip.
            this.ctrlOCO2RateAndRateDiff.CalculateRateOrRatePip(decimal.Parse(this._parentForm.GetBidAskRate(m_OCO2OrderParas.sellBuyType, m_OCO2OrderParas.executionCondition)), m_OCO2OrderParas.sellBuyType);
        }

        /// <summary>
        /// Verify input for OCO2 when order change
        /// </summary>
        /// <returns></returns>
        private bool ValidateOCO()
        {
            bool isOk = true;
            ResourceManager resmgrOrderMessagesNewtType = new ResourceManager(typeof(OrderMessages));
            CultureInfo culureOrderMessagesNewtType = this._parentForm.Culture;
            string errorTitle = resmgrOrderMessagesNewtType.GetString("JAJA9kGAOQ==", culureOrderMessagesNewtType);
            string errorMessage = "";
            // Trail legs need a non-zero width; any other condition needs a non-empty, non-zero
            // rate, with a separate message for limit legs.
            if (OCO2ExeCondition == (int)ORDER_TYPE.TRAIL)
            {
                if (TrailWidth == 0)
                {
                    errorMessage = resmgrOrderMessagesNewtType.GetString("JAJBtg==", culureOrderMessagesNewtType);
                    isOk = false;
                }
            }
            else if (OCO2RateValue == 0 || string.IsNullOrEmpty(ctrlOCO2RateAndRateDiff.GetInfo().SpecRate))
            {
                if (m_OCO2OrderParas.executionCondition == (int)ORDER_TYPE.LIMIT)
                {
                    errorMessage = resmgrOrderMessagesNewtType.GetString("JAJBgA==", culureOrderMessagesNewtType);
                }
                else
                {
                    errorMessage = resmgrOrderMessagesNewtType.GetString("JAJBYQ==", culureOrderMessagesNewtType);
                }
                isOk = false;
            }
            // Collects the one failing message and shows it in a single box under the shared error
            // title.
            if (!isOk)
            {
                CommonUtility.ShowMessage(errorTitle, "JAJBaw==", errorMessage, _parentForm);
            }
            return isOk;
        }

        /// <summary>
        /// Use this method when user choose button to change order to verify the input in the panel.
        /// </summary>
        /// <returns></returns>
        public bool ValidateInputtedInfor()
        {
            // Checks the first leg before the second, so only the first failure is reported; any
            // exception, including one from a null ControlCommon, counts as invalid input.
            try
            {
                if (!ControlCommon.ValidateInputtedInfor())
                {
                    return false;
                }

                if (!ValidateOCO())
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Colors and fonts come from the current theme; called from Init, after the controls
        /// exist.
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = flPanelMain.BackColor = ThemeStyle.GetTheme().BackColor;
            lblOCO2ExeConditionTitle.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;
            lblOCO2SellBuyTitle.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;
            rdOCO2Sell.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;
            rdOCO2Buy.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;

            labelTitle1.ForeColor = labelTitle2.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;

            this.conditionFlowPanel.ForeColor = this.conditionLimitRadButton.ForeColor =
            this.conditionStopLossRadButton.ForeColor = this.conditionBidAskStopRadButton.ForeColor
            = this.conditionTrailRadButton.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;

            lblTrailTitle.ForeColor = ThemeStyle.GetTheme().ForeColorLabel;

            //font
            this.lblOCO2ExeConditionTitle.Font = ThemeStyle.GetTheme().FontNormal;
            lblOCO2SellBuyTitle.Font = ThemeStyle.GetTheme().FontNormal;
            rdOCO2Sell.Font = ThemeStyle.GetTheme().FontNormal;
            rdOCO2Buy.Font = ThemeStyle.GetTheme().FontNormal;
            labelTitle1.Font = labelTitle2.Font = ThemeStyle.GetTheme().FontNormal;

            this.conditionFlowPanel.Font = this.conditionLimitRadButton.Font =
            this.conditionStopLossRadButton.Font = this.conditionBidAskStopRadButton.Font = this.conditionTrailRadButton.Font = ThemeStyle.GetTheme().FontNormal;

            lblTrailTitle.Font = ThemeStyle.GetTheme().FontNormal;

        }

        /// <summary>
        /// Turn on tooltip when mouse locate in control
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            // Saved for ActiveToolTipOnControls, which re-enables the side-button tooltip only
            // while this is true.
            _enableToolTip = enable;
            if (this.ControlCommon != null)
            {
                this.ControlCommon.Tooltip(enable);
            }
            toolTipOCO.Active = enable;
        }

        /// <summary>
        /// Also called from OCO_Load after Init, so the common editor built during Init gets its
        /// texts.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyLanguage(info);
            }
            this.ctrlOCO2RateAndRateDiff.ApplyLanguage(info);
            ResourceManager resmgrOrder = new ResourceManager(typeof(Order));
            labelTitle1.Text = resmgrOrder.GetString("JAJB+w==", info);
            labelTitle2.Text = resmgrOrder.GetString("JAJB+Q==", info);
            lblOCO2SellBuyTitle.Text = resmgrOrder.GetString("JAJB+g==", info);
            rdOCO2Sell.Text = resmgrOrder.GetString("JAJC/w==", info);
            rdOCO2Buy.Text = resmgrOrder.GetString("JAJC/g==", info);
            lblOCO2ExeConditionTitle.Text = resmgrOrder.GetString("JAJC9A==", info);
            btnTrailValue_1.Text = resmgrOrder.GetString("JAJC8w==", info);

            // Condition captions come from the shared order-type names rather than from this
            // control's resources.
            this.conditionLimitRadButton.Text = Common.dicOrderType[(int)ORDER_TYPE.LIMIT];
            this.conditionStopLossRadButton.Text = Common.dicOrderType[(int)ORDER_TYPE.STOP_LOSS];
            this.conditionTrailRadButton.Text = Common.dicOrderType[(int)ORDER_TYPE.TRAIL];
            lblTrailTitle.Text = resmgrOrder.GetString("JAJC7w==", info);
            // The bid/ask stop caption depends on the first leg's side. This requires the first
            // leg to be loaded before language is applied.
            // ApplyLanguage also runs right after construction, before Load has read the legs:
            // the parent's side stands in until then.
            int oco1Side = m_OCO1OrderParas != null ? m_OCO1OrderParas.sellBuyType : OCO1SellBuyType;
            if (oco1Side == (int)Common.SellBuyType.Sell)
            {
                conditionBidAskStopRadButton.Text = resmgrOrder.GetString("JAJFMg==", info);
            }
            else
            {
                conditionBidAskStopRadButton.Text = resmgrOrder.GetString("JAJFIA==", info);
            }

            // Re-creates the trail step buttons and the rate editor's input settings for the
            // current culture.
            InitInputSetting();

        }

        /// <summary>
        /// This control's own colors are applied by SetThemes; here only the base class and the
        /// first-leg editor are refreshed.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyTheme(theme);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs the pattern check only when the text really changed. A rejected text is rolled
        /// back, and since the rollback text equals strTempTrailWidthOCO2 the handler it re-raises
        /// stops at the first test.
        /// </summary>
        private void txtTempTrailWidthOCO2_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidthOCO2.Text != strTempTrailWidthOCO2 && strExpTrailWidth != null)
            {
                string strTemp = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(strExpTrailWidth);
                if (!rgx.IsMatch(strTemp))
                {
                    txtTempTrailWidthOCO2.Text = strTempTrailWidthOCO2;
                    txtTempTrailWidthOCO2.SelectionStart = startIndex;
                }
                else
                {
                    strTempTrailWidthOCO2 = txtTempTrailWidthOCO2.Text;
                    // An accepted empty text sets the width to zero, then clears the text again in
                    // case the Value assignment rewrote it.
                    if (txtTempTrailWidthOCO2.Text == string.Empty)
                    {
                        nudTrailWidth.Value = Decimal.Zero;
                        txtTempTrailWidthOCO2.Text = string.Empty;
                    }
                }
            }
        }

        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidthOCO2.SelectionStart;
        }

        /// <summary>
        /// Init and the language pass run on the first Load only, but the show/hide of the
        /// second-leg panels is redone on every Load.
        /// </summary>
        private void OCO_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                Init();
                // The first leg's editor is built in Init, after the parent applied the language:
                // apply it again so that editor gets its texts too.
                ApplyLanguage(_parentForm.Culture);
                // Rate editor events are hooked only now, after the editor was initialized with
                // the leg's values.
                ctrlOCO2RateAndRateDiff.AddEventOnLoaded();
                //below codes for btnTrailValue_Extend resource must be in Load Method for designer visible.
                btnTrailValue_Extend.Image = global::Penguin.Properties.Resources.lot_tri;
                btnTrailValue_Extend.ImageDisabled = global::Penguin.Properties.Resources.lot_tri;
            }
            SetHideShowCtrlsOCO2ByExeCondition();
        }

        /// <summary>
        /// Disabled controls raise no mouse events, so the enclosing panel tracks the pointer and
        /// shows the tooltip of a disabled child itself. Only one tooltip shows at a time, and it
        /// is hidden when the pointer leaves that child.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            #region Tooltip on specific mask on panelOCO2.

            if (panelOCO2.GetChildAtPoint(e.Location) != null)
            {
                Control mouseLocationControl = null;
                mouseLocationControl = panelOCO2.GetChildAtPoint(e.Location);
                if (mouseLocationControl != null)
                {
                    if (!mouseLocationControl.Enabled && _currentToolTipControl == null && _isShowed)
                    {
                        String str = toolTipOCO.GetToolTip(mouseLocationControl);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        // Shows the tooltip relative to the child using the cursor hotspot, 20
                        // pixels lower, and starts the timer that hides it after three ticks.
                        toolTipOCO.Show(str, mouseLocationControl, x, y + 20);
                        _currentToolTipControl = mouseLocationControl;
                        _isTimer = true;
                        timer1.Start();
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                    {
                        toolTipOCO.Hide(_currentToolTipControl);
                        _isTimer = false;
                        // Moving off the child clears the auto-hide block, so the tooltip may
                        // appear again on the next hover.
                        _isShowed = true;
                        timer1.Stop();
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    toolTipOCO.Hide(_currentToolTipControl);
                    _isTimer = false;
                    _isShowed = true;
                    timer1.Stop();
                }
                _currentToolTipControl = null;
            }
            #endregion
        }

        /// <summary>
        /// Leaving the panel always clears the current tooltip and the auto-hide block.
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            #region Tooltip on disable control on panelOCO2.
            if (_currentToolTipControl != null)
            {
                toolTipOCO.Hide(_currentToolTipControl);
                _isTimer = false;
                timer1.Stop();
            }
            _currentToolTipControl = null;
            _isShowed = true;
            #endregion
        }

        /// <summary>
        /// With the 1000 ms interval set in Init, the third tick hides the tooltip after about
        /// three seconds and blocks it from reopening until the pointer moves off.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            _second++;
            if (_second == 3)
            {
                toolTipOCO.Hide(_currentToolTipControl);
                _second = 0;
                _isTimer = false;
                timer1.Stop();
                _isShowed = false;
            }
        }
        /// <summary>
        /// Menu item text is read as a whole number of smallest steps. Example: with 3 decimals,
        /// item "50" adds 50 × 0.001 = 0.050, and a sum above Maximum (say 9999.990 + 0.050 &gt;
        /// 9999.999) is clamped to Maximum. A non-numeric item resets the width to zero.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int intValOutput = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref intValOutput))
            {
                decimal decPips = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + intValOutput * decPips)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value += intValOutput * decPips;
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            }
            else
            {
                nudTrailWidth.Value = Decimal.Zero;
            }
        }

        /// <summary>
        /// Opens the trail list 15 pixels right of the click point while m_IsAutoClose is false,
        /// and records that the menu is showing for the Closed handler.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsTrailList.Show(this.btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Same step rule as the menu items, with the step count taken from the clicked button's
        /// text; a non-numeric caption sets zero and clears the text box.
        /// </summary>
        private void btnTrailValue_Click(object sender, EventArgs e)
        {
            int intValOutput = 0;
            if (CommonUtility.TryParseInt((sender as PCButton).Text, ref intValOutput))
            {
                decimal decPips = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + intValOutput * decPips)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value += intValOutput * decPips;
                }
            }
            else
            {
                nudTrailWidth.Value = Decimal.Zero;
                txtTempTrailWidthOCO2.Text = "";
            }
        }

        /// <summary>
        /// After a menu that was opened by the button closes, the next button click opens it again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            //If ItemClicked and Closed both happen, skip auto close to see the closed effect.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        #endregion

        #region Assist Methods

        /// <summary>
        /// Trail step buttons use the parent form's culture, not the culture passed to
        /// ApplyLanguage.
        /// </summary>
        public void InitInputSetting()
        {
            CommonUtility.SetupTrailButtons(btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);
            if (ctrlOCO2RateAndRateDiff != null)
            {
                ctrlOCO2RateAndRateDiff.InitInputSetting();
            }
        }

        private void rdOCO2Buy_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while SetDataForOCO2 checks the side, which happens before the rate editor
            // has been initialized.
            if (m_IsLoadComplete)
            {
                SetHideShowCtrlsOCO2ByExeCondition();

                CalculateRateOrRatePip();
            }
            rdOCO2Sell.TabStop = true;
        }

        /// <summary>
        /// Side and condition are always locked, so only the rate or trail width of the second leg
        /// is editable. The rate panel shows for limit, stop-loss and bid/ask stop; the trail panel
        /// shows for trail; with nothing checked both are hidden.
        /// </summary>
        private void SetHideShowCtrlsOCO2ByExeCondition()
        {
            // No matter limit or stop loss is initial value , did not show
            conditionLimitRadButton.Enabled = false;
            conditionStopLossRadButton.Enabled = false;
            conditionTrailRadButton.Enabled = false;
            conditionBidAskStopRadButton.Enabled = false;
            panelSellBuyRadControls.Enabled = false;

            panelLimt_StopLoss.Visible = (conditionLimitRadButton.Checked 
                || conditionStopLossRadButton.Checked || conditionBidAskStopRadButton.Checked);
            panelTrail.Visible = conditionTrailRadButton.Checked;
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Draws a line at the top and one 2 pixels above the second-leg section to separate the
        /// two legs.
        /// </summary>
        private void flPanelMain_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(flPanelMain, e, 1);
            if (panelOCO2 != null)
            {
                FormHelper.DrawTopLine(flPanelMain, e, panelOCO2.Location.Y - 2);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTitle1 = new System.Windows.Forms.Label();
            this.panelOCO1Container = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelOCO2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTitle2 = new System.Windows.Forms.Label();
            this.panelSellBuyControls = new System.Windows.Forms.Panel();
            this.lblOCO2SellBuyTitle = new System.Windows.Forms.Label();
            this.panelSellBuyRadControls = new System.Windows.Forms.Panel();
            this.rdOCO2Sell = new Penguin.Controls.CustomCheckbox();
            this.rdOCO2Buy = new Penguin.Controls.CustomCheckbox();
            this.conditionFlowPanel = new System.Windows.Forms.Panel();
            this.lblOCO2ExeConditionTitle = new System.Windows.Forms.Label();
            this.ExeConditionOCO2Panel = new System.Windows.Forms.FlowLayoutPanel();
            this.conditionLimitRadButton = new Penguin.Controls.CustomCheckbox();
            this.conditionStopLossRadButton = new Penguin.Controls.CustomCheckbox();
            this.conditionTrailRadButton = new Penguin.Controls.CustomCheckbox();
            this.conditionBidAskStopRadButton = new Penguin.Controls.CustomCheckbox();
            this.panelLimt_StopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.toolTipOCO = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ctrlOCO2RateAndRateDiff = new Penguin.Controls.HRSFX060000.RateAndRateDiff();
            this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelMain.SuspendLayout();
            this.panelOCO2.SuspendLayout();
            this.panelSellBuyControls.SuspendLayout();
            this.panelSellBuyRadControls.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.ExeConditionOCO2Panel.SuspendLayout();
            this.panelLimt_StopLoss.SuspendLayout();
            this.panelTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.labelTitle1);
            this.flPanelMain.Controls.Add(this.panelOCO1Container);
            this.flPanelMain.Controls.Add(this.panelOCO2);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(303, 206);
            this.flPanelMain.TabIndex = 0;
            this.flPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelMain_Paint);
            // 
            // labelTitle1
            // 
            this.labelTitle1.AutoSize = true;
            this.labelTitle1.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle1.Location = new System.Drawing.Point(3, 6);
            this.labelTitle1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelTitle1.Name = "labelTitle1";
            this.labelTitle1.Padding = new System.Windows.Forms.Padding(3);
            this.labelTitle1.Size = new System.Drawing.Size(74, 19);
            this.labelTitle1.TabIndex = 59;
            this.labelTitle1.Text = "■OCO1注文";
            // 
            // panelOCO1Container
            // 
            this.panelOCO1Container.Location = new System.Drawing.Point(0, 28);
            this.panelOCO1Container.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Container.MinimumSize = new System.Drawing.Size(300, 0);
            this.panelOCO1Container.Name = "panelOCO1Container";
            this.panelOCO1Container.Size = new System.Drawing.Size(300, 25);
            this.panelOCO1Container.TabIndex = 0;
            // 
            // panelOCO2
            // 
            this.panelOCO2.AutoSize = true;
            this.panelOCO2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOCO2.Controls.Add(this.labelTitle2);
            this.panelOCO2.Controls.Add(this.panelSellBuyControls);
            this.panelOCO2.Controls.Add(this.conditionFlowPanel);
            this.panelOCO2.Controls.Add(this.panelLimt_StopLoss);
            this.panelOCO2.Controls.Add(this.panelTrail);
            this.panelOCO2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelOCO2.Location = new System.Drawing.Point(0, 59);
            this.panelOCO2.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelOCO2.Name = "panelOCO2";
            this.panelOCO2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2.Size = new System.Drawing.Size(303, 147);
            this.panelOCO2.TabIndex = 1;
            this.panelOCO2.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panelOCO2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // labelTitle2
            // 
            this.labelTitle2.AutoSize = true;
            this.labelTitle2.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle2.Location = new System.Drawing.Point(6, 3);
            this.labelTitle2.Margin = new System.Windows.Forms.Padding(3);
            this.labelTitle2.Name = "labelTitle2";
            this.labelTitle2.Padding = new System.Windows.Forms.Padding(3);
            this.labelTitle2.Size = new System.Drawing.Size(74, 19);
            this.labelTitle2.TabIndex = 58;
            this.labelTitle2.Text = "■OCO2注文";
            // 
            // panelSellBuyControls
            // 
            this.panelSellBuyControls.AutoSize = true;
            this.panelSellBuyControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSellBuyControls.Controls.Add(this.lblOCO2SellBuyTitle);
            this.panelSellBuyControls.Controls.Add(this.panelSellBuyRadControls);
            this.panelSellBuyControls.Location = new System.Drawing.Point(3, 25);
            this.panelSellBuyControls.Margin = new System.Windows.Forms.Padding(0);
            this.panelSellBuyControls.Name = "panelSellBuyControls";
            this.panelSellBuyControls.Size = new System.Drawing.Size(177, 23);
            this.panelSellBuyControls.TabIndex = 60;
            // 
            // lblOCO2SellBuyTitle
            // 
            this.lblOCO2SellBuyTitle.AutoSize = true;
            this.lblOCO2SellBuyTitle.Location = new System.Drawing.Point(3, 1);
            this.lblOCO2SellBuyTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblOCO2SellBuyTitle.Name = "lblOCO2SellBuyTitle";
            this.lblOCO2SellBuyTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO2SellBuyTitle.Size = new System.Drawing.Size(48, 19);
            this.lblOCO2SellBuyTitle.TabIndex = 50;
            this.lblOCO2SellBuyTitle.Text = "取引種別";
            // 
            // panelSellBuyRadControls
            // 
            this.panelSellBuyRadControls.AutoSize = true;
            this.panelSellBuyRadControls.Controls.Add(this.rdOCO2Sell);
            this.panelSellBuyRadControls.Controls.Add(this.rdOCO2Buy);
            this.panelSellBuyRadControls.Location = new System.Drawing.Point(76, 1);
            this.panelSellBuyRadControls.Margin = new System.Windows.Forms.Padding(1);
            this.panelSellBuyRadControls.Name = "panelSellBuyRadControls";
            this.panelSellBuyRadControls.Size = new System.Drawing.Size(100, 19);
            this.panelSellBuyRadControls.TabIndex = 59;
            this.panelSellBuyRadControls.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdOCO2Sell
            // 
            this.rdOCO2Sell.AutoSize = true;
            this.rdOCO2Sell.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.rdOCO2Sell.Location = new System.Drawing.Point(3, 1);
            this.rdOCO2Sell.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.rdOCO2Sell.Name = "rdOCO2Sell";
            this.rdOCO2Sell.Size = new System.Drawing.Size(38, 17);
            this.rdOCO2Sell.TabIndex = 0;
            this.rdOCO2Sell.TabStop = true;
            this.rdOCO2Sell.Text = "売建";
            this.rdOCO2Sell.UseVisualStyleBackColor = true;
            // 
            // rdOCO2Buy
            // 
            this.rdOCO2Buy.AutoSize = true;
            this.rdOCO2Buy.DisableForeColor = System.Drawing.Color.Empty;
            this.rdOCO2Buy.Location = new System.Drawing.Point(54, 1);
            this.rdOCO2Buy.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.rdOCO2Buy.Name = "rdOCO2Buy";
            this.rdOCO2Buy.Size = new System.Drawing.Size(39, 17);
            this.rdOCO2Buy.TabIndex = 1;
            this.rdOCO2Buy.TabStop = true;
            this.rdOCO2Buy.Text = "買建";
            this.rdOCO2Buy.UseVisualStyleBackColor = true;
            this.rdOCO2Buy.CheckedChanged += new System.EventHandler(this.rdOCO2Buy_CheckedChanged);
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.lblOCO2ExeConditionTitle);
            this.conditionFlowPanel.Controls.Add(this.ExeConditionOCO2Panel);
            this.conditionFlowPanel.Location = new System.Drawing.Point(3, 48);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.conditionFlowPanel.MaximumSize = new System.Drawing.Size(300, 99);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(226, 23);
            this.conditionFlowPanel.TabIndex = 104;
            // 
            // lblOCO2ExeConditionTitle
            // 
            this.lblOCO2ExeConditionTitle.AutoSize = true;
            this.lblOCO2ExeConditionTitle.Location = new System.Drawing.Point(3, 3);
            this.lblOCO2ExeConditionTitle.Name = "lblOCO2ExeConditionTitle";
            this.lblOCO2ExeConditionTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO2ExeConditionTitle.Size = new System.Drawing.Size(57, 19);
            this.lblOCO2ExeConditionTitle.TabIndex = 49;
            this.lblOCO2ExeConditionTitle.Text = "執行条件";
            // 
            // ExeConditionOCO2Panel
            // 
            this.ExeConditionOCO2Panel.AutoSize = true;
            this.ExeConditionOCO2Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ExeConditionOCO2Panel.Controls.Add(this.conditionLimitRadButton);
            this.ExeConditionOCO2Panel.Controls.Add(this.conditionStopLossRadButton);
            this.ExeConditionOCO2Panel.Controls.Add(this.conditionTrailRadButton);
            this.ExeConditionOCO2Panel.Controls.Add(this.conditionBidAskStopRadButton);
            this.ExeConditionOCO2Panel.Location = new System.Drawing.Point(76, 3);
            this.ExeConditionOCO2Panel.Margin = new System.Windows.Forms.Padding(1);
            this.ExeConditionOCO2Panel.Name = "ExeConditionOCO2Panel";
            this.ExeConditionOCO2Panel.Size = new System.Drawing.Size(149, 19);
            this.ExeConditionOCO2Panel.TabIndex = 62;
            this.ExeConditionOCO2Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // conditionLimitRadButton
            // 
            this.conditionLimitRadButton.AutoSize = true;
            this.conditionLimitRadButton.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.conditionLimitRadButton.Location = new System.Drawing.Point(3, 1);
            this.conditionLimitRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionLimitRadButton.Name = "conditionLimitRadButton";
            this.conditionLimitRadButton.Size = new System.Drawing.Size(43, 17);
            this.conditionLimitRadButton.TabIndex = 6;
            this.conditionLimitRadButton.Text = "指値";
            this.conditionLimitRadButton.UseVisualStyleBackColor = true;
            // 
            // conditionStopLossRadButton
            // 
            this.conditionStopLossRadButton.AutoSize = true;
            this.conditionStopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionStopLossRadButton.Location = new System.Drawing.Point(55, 1);
            this.conditionStopLossRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionStopLossRadButton.Name = "conditionStopLossRadButton";
            this.conditionStopLossRadButton.Size = new System.Drawing.Size(66, 17);
            this.conditionStopLossRadButton.TabIndex = 7;
            this.conditionStopLossRadButton.Text = "逆指値";
            this.conditionStopLossRadButton.UseVisualStyleBackColor = true;
            // 
            // conditionTrailRadButton
            // 
            this.conditionTrailRadButton.AutoSize = true;
            this.conditionTrailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionTrailRadButton.Location = new System.Drawing.Point(105, 1);
            this.conditionTrailRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionTrailRadButton.Name = "conditionTrailRadButton";
            this.conditionTrailRadButton.Size = new System.Drawing.Size(41, 17);
            this.conditionTrailRadButton.TabIndex = 8;
            this.conditionTrailRadButton.Text = "追跡";
            this.conditionTrailRadButton.UseVisualStyleBackColor = true;
            // 
            // conditionBidAskStopRadButton
            // 
            this.conditionBidAskStopRadButton.AutoSize = true;
            this.conditionBidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionBidAskStopRadButton.Location = new System.Drawing.Point(105, 1);
            this.conditionBidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionBidAskStopRadButton.Name = "conditionBidAskStopRadButton";
            this.conditionBidAskStopRadButton.Size = new System.Drawing.Size(41, 17);
            this.conditionBidAskStopRadButton.TabIndex = 8;
            this.conditionBidAskStopRadButton.Text = "気配";
            this.conditionBidAskStopRadButton.UseVisualStyleBackColor = true;
            // 
            // panelLimt_StopLoss
            // 
            this.panelLimt_StopLoss.Controls.Add(this.ctrlOCO2RateAndRateDiff);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(3, 71);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(300, 50);
            this.panelLimt_StopLoss.TabIndex = 4;
            // 
            // panelTrail
            // 
            this.panelTrail.AutoSize = true;
            this.panelTrail.Controls.Add(this.lblTrailTitle);
            this.panelTrail.Controls.Add(this.nudTrailWidth);
            this.panelTrail.Controls.Add(this.btnTrailValue_1);
            this.panelTrail.Controls.Add(this.btnTrailValue_3);
            this.panelTrail.Controls.Add(this.btnTrailValue_2);
            this.panelTrail.Controls.Add(this.btnTrailValue_Extend);
            this.panelTrail.Location = new System.Drawing.Point(3, 121);
            this.panelTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrail.Name = "panelTrail";
            this.panelTrail.Size = new System.Drawing.Size(273, 26);
            this.panelTrail.TabIndex = 0;
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(272, 6);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 112;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblTrailTitle.Size = new System.Drawing.Size(33, 19);
            this.lblTrailTitle.TabIndex = 67;
            this.lblTrailTitle.Text = "追跡";
            this.lblTrailTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(76, 3);
            this.nudTrailWidth.Name = "nudTrailWidth";
            this.nudTrailWidth.Size = new System.Drawing.Size(60, 20);
            this.nudTrailWidth.TabIndex = 1;
            this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTrailWidth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(138, 3);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_1.TabIndex = 109;
            this.btnTrailValue_1.Text = "0.1";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(226, 3);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_3.TabIndex = 111;
            this.btnTrailValue_3.Text = "1";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(182, 3);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_2.TabIndex = 110;
            this.btnTrailValue_2.Text = "0.5";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // toolTipOCO
            // 
            this.toolTipOCO.ShowAlways = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctrlOCO2RateAndRateDiff
            // 
            this.ctrlOCO2RateAndRateDiff.AutoSize = true;
            this.ctrlOCO2RateAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO2RateAndRateDiff.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO2RateAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlOCO2RateAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO2RateAndRateDiff.Name = "ctrlOCO2RateAndRateDiff";
            this.ctrlOCO2RateAndRateDiff.PreventUpdate = false;
            this.ctrlOCO2RateAndRateDiff.Size = new System.Drawing.Size(300, 50);
            this.ctrlOCO2RateAndRateDiff.TabIndex = 0;
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsOCO2Rate";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            // 
            // CtrlChangeOrderOCO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlChangeOrderOCO";
            this.Size = new System.Drawing.Size(303, 206);
            this.Load += new System.EventHandler(this.OCO_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.panelOCO2.ResumeLayout(false);
            this.panelOCO2.PerformLayout();
            this.panelSellBuyControls.ResumeLayout(false);
            this.panelSellBuyControls.PerformLayout();
            this.panelSellBuyRadControls.ResumeLayout(false);
            this.panelSellBuyRadControls.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.ExeConditionOCO2Panel.ResumeLayout(false);
            this.ExeConditionOCO2Panel.PerformLayout();
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.panelTrail.ResumeLayout(false);
            this.panelTrail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flPanelMain;
        private System.Windows.Forms.FlowLayoutPanel panelOCO2;
        private System.Windows.Forms.Label lblOCO2ExeConditionTitle;
        private System.Windows.Forms.ToolTip toolTipOCO;
        /// <summary>
        /// Hide timer for the disabled-control tooltip; Init sets its interval to one second.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelTitle1;
        private System.Windows.Forms.Label labelTitle2;
        private System.Windows.Forms.Panel panelSellBuyControls;
        private System.Windows.Forms.Panel panelSellBuyRadControls;
        private Penguin.Controls.CustomCheckbox rdOCO2Sell;
        private Penguin.Controls.CustomCheckbox rdOCO2Buy;
        private System.Windows.Forms.Label lblOCO2SellBuyTitle;
        private System.Windows.Forms.Panel conditionFlowPanel;
        private System.Windows.Forms.FlowLayoutPanel ExeConditionOCO2Panel;
        private Penguin.Controls.CustomCheckbox conditionLimitRadButton;
        private Penguin.Controls.CustomCheckbox conditionStopLossRadButton;
        private Penguin.Controls.CustomCheckbox conditionTrailRadButton;
        private Penguin.Controls.CustomCheckbox conditionBidAskStopRadButton;
        private Penguin.Controls.CustomControl.CustomPanel panelLimt_StopLoss;
        private Penguin.Controls.CustomControl.CustomPanel panelTrail;
        private System.Windows.Forms.Label lblTrailTitle;
        /// <summary>
        /// Trail width editor; its inner text box is txtTempTrailWidthOCO2, and SetDecimalPlaces
        /// sizes its range and step to the pair.
        /// </summary>
        private Penguin.Controls.Components.PCNumericUpDown nudTrailWidth;
        private PCButton btnTrailValue_1;
        private PCButton btnTrailValue_3;
        private PCButton btnTrailValue_2;
        private Penguin.Controls.CustomControl.CustomPanel panelOCO1Container;
        /// <summary>
        /// Rate editor for the second leg, visible for limit, stop-loss and bid/ask stop legs.
        /// </summary>
        private Penguin.Controls.HRSFX060000.RateAndRateDiff ctrlOCO2RateAndRateDiff;
        private Penguin.Controls.Components.PCCircleButton btnTrailValue_Extend;
        /// <summary>
        /// Drop-down of extra trail steps opened by btnTrailValue_Extend; filled by
        /// CommonUtility.SetupTrailButtons.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;

        #endregion
    }
}
