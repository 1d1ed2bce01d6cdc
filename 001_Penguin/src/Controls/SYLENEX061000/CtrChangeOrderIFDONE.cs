/*
 * Edits the IF leg and the DONE leg of an existing IF-DONE order inside a parent change-order
 * form. On its first Load it finds both legs in the parent's ChangeOrderParas list, hosts a
 * CtrlChangeOrderCommon for the IF leg, and fills either a RateAndPipDiff control or a trail-width
 * box for the DONE leg, which trades the side opposite to the parent's. When the IF rate changes,
 * the common control raises an event, and the DONE leg recomputes its pip-based rate and its
 * expected profit/loss. ValidateInputtedInfor checks both legs, and SaveDataChange writes the
 * edited values back into a parameter list and reports whether anything changed. A timer and panel
 * mouse handlers show tooltips over disabled DONE controls for about three seconds.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Controls.SYLENEX060000;
using Penguin.Controls.HRSFX061000;
using DataManager = Penguin.AppCode.ThemeManager;
using Penguin.Forms;
using Penguin.Languages;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;

namespace Penguin.Controls.SYLENEX061000
{
	public class CtrChangeOrderIFDONE : ControlBase
    {
        #region Codes as this panel names them
        /// <summary>Execution conditions of the DONE leg (values of Common.OrderType).</summary>
        private static class OrderType
        {
            /// <summary>
            /// Market orders, used only to tell whether the IF leg carries a specified rate that
            /// the DONE rate must be checked against.
            /// </summary>
            public const int NORMAL = (int)Common.OrderType.Market;
            public const int LIMIT = (int)Common.OrderType.Limit;
            public const int STOP = (int)Common.OrderType.Stop;
            public const int TRAIL_RANGE = (int)Common.OrderType.Trail;
            public const int BID_ASK_STOP = (int)Common.OrderType.BIDASKStoploss;
        }

        /// <summary>
        /// Side codes, used to flip the parent's side into the DONE side and to pick the matching
        /// image and caption.
        /// </summary>
        private static class OrderSellBuyTypes
        {
            public const int BUY = (int)Common.SellBuyType.Buy;
            public const int SELL = (int)Common.SellBuyType.Sell;
        }

        /// <summary>The DONE leg is good till cancelled.</summary>
        private static class OrderExpirationType
        {
            public const int GTC = (int)Common.Expiration.GTC;
        }

        /// <summary>OperationSetting.BidAskStop: 1 shows the bid/ask stop condition.</summary>
        private static class BidAskStopType
        {
            /// <summary>
            /// Compared with OperationSetting.Instance().BidAskStop when neither leg already uses a
            /// bid/ask stop.
            /// </summary>
            public const int SHOW = 1;
        }

        /// <summary>
        /// Trail width pattern: DecimalPart is filled with the integer digits (7 - decimal
        /// places), IntergerPart with the decimal places; RateFormat is the default rate format.
        /// </summary>
        private sealed class RegexPatternConstant
        {
            /// <summary>
            /// A single shared instance, because the patterns are read as instance fields.
            /// </summary>
            public static readonly RegexPatternConstant Instance = new RegexPatternConstant();
            public readonly string DecimalPart = "[DecimalPart]";
            public readonly string IntergerPart = "[IntergerPart]";
            /// <summary>
            /// With 3 decimal places, SetDecimalPlaces turns this into ^[0-9]{0,4}(\.[0-9]{0,3})?$.
            /// That allows up to 4 integer digits and 3 decimals, 7 digits in all, and it also
            /// matches the empty string.
            /// </summary>
            public readonly string DecimalFormatter = "^[0-9]{0,[DecimalPart]}(\\.[0-9]{0,[IntergerPart]})?$";
            /// <summary>
            /// SaveDataChange reads this as a default, then replaces it with the parent form's
            /// FormatDecimalPlaces before using it.
            /// </summary>
            public readonly string RateFormat = "0.#";
        }
        #endregion

        /// <summary>
        /// The IF-leg editor. It is created in SetDataForControls only when an IF leg exists, so it
        /// stays null until Load, and members that can run earlier test it for null.
        /// </summary>
        private CtrlChangeOrderCommon m_CtrlCommon;

        /// <summary>
        /// The list entries for the IF and DONE legs, taken by reference from the parent's
        /// ChangeOrderParas. Init requires both to be set.
        /// </summary>
        private OrderParas m_IfOrderParas;
        private OrderParas m_DoneOrderParas;

        /// <summary>
        /// The per-currency trail-width regex, built by SetDecimalPlaces and applied on every text
        /// change.
        /// </summary>
        private string strExpTrailWidth;
        /// <summary>
        /// The edit box inside nudTrailWidth. Typed text is checked here before the numeric control
        /// parses it.
        /// </summary>
        private TextBox txtTempTrailWidth;
        /// <summary>
        /// The last trail text that matched the pattern. It is restored when a keystroke produces
        /// text that does not match.
        /// </summary>
        private string strTempTrailWidth;
        /// <summary>
        /// The caret position captured on KeyDown, so it can be put back after an edit is rejected.
        /// </summary>
        private int startIndex;

        /// <summary>
        /// The disabled child whose tooltip is currently shown by the panel handlers, or null when
        /// none is shown.
        /// </summary>
        private Control _currentToolTipControl;
        private bool _enableToolTip;
        /// <summary>
        /// Tooltip timer state. _second counts one-second ticks, and _isShowed is cleared after an
        /// auto-hide so the same tooltip is not reopened until the mouse leaves.
        /// </summary>
        public bool _isTimer;
        public int _second;
        public bool _isShowed;
        /// <summary>
        /// Makes Init run once, even if the Load event fires again.
        /// </summary>
        private bool m_IsLoadComplete;
        private Penguin.Forms.HRSFX061000 _parentForm;
        /// <summary>
        /// Flags shared by the extend button's Click handler and the menu's Closed handler to
        /// decide whether a click should open the trail menu.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        private IContainer components;
        private FlowLayoutPanel flPanelContainer;
        private ToolTip toolTipIfDone;
        private Timer timer1;
        private Label labelIfTitle;
        private PictureBox pictureBoxSellBuyDone;
        private Label labelDoneTitle;
        private Label lblDoneTrailTitle;
        private PCButton btnDoneTrailValue_1;
        private PCNumericUpDown nudTrailWidth;
        private PCButton btnDoneTrailValue_3;
        private PCButton btnDoneTrailValue_2;
        private Label lblDoneExeConditionTitle;
        private FlowLayoutPanel conditionFlowPanel;
        private PCRadioButton conditionLimitRadButton;
        private PCRadioButton conditionStopLossRadButton;
        private PCRadioButton conditionTrailRadButton;
        private PCRadioButton conditionBidAskStopRadButton;
        private CustomPanel panelIfContainer;
        private CustomPanel panelDone;
        private CustomPanel panelTrail;
        private CustomPanel panelLimitStopLoss;
        private RateAndPipDiff ctrlDoneRateAndPipDiff;
        private PCCircleButton btnDoneTrailValue_Extend;
        private ContextMenuStrip ctmnsTrailList;

        /// <summary>
        /// The DONE rate is parsed from the rate control's text. Text that is empty or does not
        /// parse yields 0, which ValidateIfDone treats as "not entered".
        /// </summary>
        public decimal RateDone
        {
            get
            {
                decimal result = 0m;
                decimal.TryParse(ctrlDoneRateAndPipDiff.GetInfo().SpecRate, out result);

                return result;
            }
        }

        /// <summary>
        /// The first checked radio button in the order limit, stop, bid/ask stop, trail decides the
        /// result. It is -1 when none is checked.
        /// </summary>
        public int ExeConditionDone
        {
            get
            {
                try
                {
                    return conditionLimitRadButton.Checked
                        ? (int)OrderType.LIMIT
                        : conditionStopLossRadButton.Checked
                            ? (int)OrderType.STOP
                            : conditionBidAskStopRadButton.Checked
                                ? (int)OrderType.BID_ASK_STOP
                                : conditionTrailRadButton.Checked ? (int)OrderType.TRAIL_RANGE : -1;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        public int DoneSellBuyType
        {
            // The DONE leg closes the IF position, so it takes the opposite side. A parent side of
            // SELL gives BUY, and any other value gives SELL.
            get { return _parentForm.SellBuyType != (int)OrderSellBuyTypes.SELL ? (int)OrderSellBuyTypes.SELL : (int)OrderSellBuyTypes.BUY; }
        }
        

        public CtrlChangeOrderCommon ControlCommon { get { return m_CtrlCommon; } }

        public decimal TrailWidthValue
        {
            get { return this.nudTrailWidth.Value; }
        }

        public int DoneExpirationType
        {
            // Fixed to GTC whatever the saved order held.
            get { return (int)OrderExpirationType.GTC; }
        }

        /// <summary>
        /// The parent form must be set before InitializeComponent, because later handlers read its
        /// currency pair, rates and culture.
        /// </summary>
        public CtrChangeOrderIFDONE(Penguin.Forms.HRSFX061000 parentForm)
        {
            this._parentForm = parentForm;
            InitializeComponent();

            // The cast assumes the numeric control's second child is its edit box. The trail-text
            // checks and saving read this box directly.
            this.txtTempTrailWidth = (TextBox)this.nudTrailWidth.Controls[1];
            this.btnDoneTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            this.btnDoneTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
        }

        /// <summary>
        /// The order of steps matters. Decimal places and the regex come first. SetDataForControls
        /// then loads both legs and builds the IF editor. Only after that can the DONE rate control
        /// be initialized, since it needs the DONE parameters and m_CtrlCommon's rate and
        /// condition.
        /// </summary>
        private void Init()
        {
            panelIfContainer.AutoSize = true;
            panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            SetDecimalPlaces();

            this.txtTempTrailWidth.TextChanged += new EventHandler(TrailWidth_TextChanged);

            SetDataForControls();
            
            // The DONE control is seeded with the saved rate or pip spread. Bid/ask and lot come
            // from the parent, and the IF leg's current rate and condition are passed so pip
            // differences can be measured from it.
            this.ctrlDoneRateAndPipDiff.Initialization(m_DoneOrderParas.specifiedRate, this._parentForm.currencyPairBox.GetDecimalPlaces(), this._parentForm.GetBidAskRate(m_DoneOrderParas.sellBuyType, m_DoneOrderParas.executionCondition), this._parentForm.LotNumberValue, !string.IsNullOrEmpty(m_DoneOrderParas.specifiedRate), m_DoneOrderParas.sellBuyType, m_CtrlCommon.SpecRateValue, m_CtrlCommon.ExeConditionValue, m_DoneOrderParas.executionCondition, m_DoneOrderParas.pipSpread);
            this.ctrlDoneRateAndPipDiff.UpdateDecimalPlaces(this._parentForm.currencyPairBox.GetDecimalPlaces(), this._parentForm.GetBidAskRate(m_DoneOrderParas.sellBuyType, m_DoneOrderParas.executionCondition), m_DoneOrderParas.currencyPairCode);
            this.ctrlDoneRateAndPipDiff.ShowHideControlChangeOrder();

            // A saved pip spread, rather than a fixed rate, means the DONE rate must be derived
            // from the IF rate before profit/loss is computed.
            if (!string.IsNullOrEmpty(m_DoneOrderParas.pipSpread))
            {
                this.CalculateRateByPip();
            }
            this.ctrlDoneRateAndPipDiff.CaculateExpectedProfitLoss();

            this._isTimer = false;
            this._second = 0;
            this._isShowed = true;
            // Each tick is one second, so timer1_Tick hides a tooltip on its third tick.
            this.timer1.Interval = 1000;

            this.m_IsLoadComplete = true;
            this.SetThemes();

            // If either saved leg already uses a bid/ask stop, the option stays visible so the
            // current order can be shown. Otherwise visibility follows the operation setting.
            if (m_IfOrderParas.executionCondition == (int)OrderType.BID_ASK_STOP || m_DoneOrderParas.executionCondition == (int)OrderType.BID_ASK_STOP)
            {
                this.conditionBidAskStopRadButton.Visible = true;
            }
            else
                this.conditionBidAskStopRadButton.Visible = OperationSetting.Instance().BidAskStop == (int)BidAskStopType.SHOW;
        }

        /// <summary>
        /// While tooltips are enabled, Active is turned off and back on. When they are disabled, it
        /// is simply left off.
        /// </summary>
        private void ActiveToolTipOnControls()
        {
            if (this._enableToolTip)
            {
                toolTipIfDone.Active = false;
                toolTipIfDone.Active = true;
            }
            else
            {
                toolTipIfDone.Active = false;
            }
        }
        
        private void cbbDoneExeCondition_MouseEnter(object sender, EventArgs e)
        {
            this.ActiveToolTipOnControls();
        }

        /// <summary>
        /// Returns early without error when the list is missing or empty, or when no IF leg is
        /// found. In that case neither m_CtrlCommon nor m_DoneOrderParas is set. A missing DONE leg
        /// leaves only the IF editor in place.
        /// </summary>
        private void SetDataForControls()
        {
            if (this._parentForm.ChangeOrderParas == null ||
                this._parentForm.ChangeOrderParas.ListOrderParas == null ||
                this._parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            {
                return;
            }

            int indexIf = this._parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == (int)OrderMethod.IFDONE_ORDER_IF);
            if (indexIf == -1)
            {
                return;
            }
            m_IfOrderParas = this._parentForm.ChangeOrderParas.ListOrderParas[indexIf];

            this.m_CtrlCommon = new CtrlChangeOrderCommon((int)OrderMethod.IFDONE, m_IfOrderParas, this._parentForm);
            // Subscribed before the DONE leg loads, so later IF-rate edits reach
            // m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss.
            this.m_CtrlCommon.RaiseEventUpdateExpectedProfitLoss += m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss;
            
            panelIfContainer.Controls.Add(this.m_CtrlCommon);

            int indexDone = this._parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == (int)OrderMethod.IFDONE_ORDER_DONE);
            if (indexDone == -1)
            {
                return;
            }
            m_DoneOrderParas = this._parentForm.ChangeOrderParas.ListOrderParas[indexDone];

            this.SetSellBuyLabel(m_DoneOrderParas.sellBuyType);

            // Setting Checked raises conditionRadButton_CheckedChanged, which picks the panel and
            // recalculates rates. So this runs after m_DoneOrderParas is set.
            InitDataForCbbDoneExeCondition(m_DoneOrderParas.executionCondition);

            ShowHideControlByDoneExeCondition();
        }

        /// <summary>
        /// Trail width uses the pair's decimal places. For 3 decimal places the maximum is 9999999
        /// / 1000 = 9999.999 and the step is 0.001. With no currency box, 0 decimal places give
        /// whole numbers up to 9999999.
        /// </summary>
        public void SetDecimalPlaces()
        {
            int decimalPlaces = 0;
            if (this._parentForm.currencyPairBox != null)
            {
                decimalPlaces = this._parentForm.currencyPairBox.GetDecimalPlaces();
            }

            // The 7 digits available are split between the integer part (7 - decimal places) and
            // the fraction. The two placeholders are filled into the pattern in that order.
            int tempTrailWidthDecimalPlaces = 7 - decimalPlaces;
            strExpTrailWidth = RegexPatternConstant.Instance.DecimalFormatter.Replace(RegexPatternConstant.Instance.DecimalPart, tempTrailWidthDecimalPlaces.ToString());
            strExpTrailWidth = strExpTrailWidth.Replace(RegexPatternConstant.Instance.IntergerPart, decimalPlaces.ToString());

            decimal decimalRate = (decimal)Math.Pow(10, decimalPlaces);
            nudTrailWidth.Maximum = 9999999m / decimalRate;
            nudTrailWidth.Minimum = decimal.Zero;
            nudTrailWidth.Increment = decimal.One / decimalRate;
            nudTrailWidth.DecimalPlaces = decimalPlaces;
            nudTrailWidth.DecimalPlaceFormat = decimalPlaces;
        }

        public void SetSellBuyLabel(int sellBuyType)
        {
            // The image follows DoneSellBuyType. If dicSellBuy has no entry for that side, the
            // current image is kept.
            if(Common.dicSellBuy.ContainsKey(this.DoneSellBuyType))
            {
                if ((int)OrderSellBuyTypes.BUY == DoneSellBuyType)
                {
                    pictureBoxSellBuyDone.Image = ColorSetting.getBuyImageDefault();
                }
                else if ((int)OrderSellBuyTypes.SELL == DoneSellBuyType)
                {
                    pictureBoxSellBuyDone.Image = ColorSetting.getSellImageDefault();
                }
            }
        }

        /// <summary>
        /// A code that matches none of the four conditions leaves every radio button unchecked, and
        /// ExeConditionDone then reports -1.
        /// </summary>
        private void InitDataForCbbDoneExeCondition(int doneExeCondition)
        {
            if (doneExeCondition == (int)OrderType.LIMIT)
            {
                conditionLimitRadButton.Checked = true;
            }
            else if (doneExeCondition == (int)OrderType.STOP)
            {
                conditionStopLossRadButton.Checked = true;
            }
            else if (doneExeCondition == (int)OrderType.BID_ASK_STOP)
            {
                conditionBidAskStopRadButton.Checked = true;
            }
            else if (doneExeCondition == (int)OrderType.TRAIL_RANGE)
            {
                conditionTrailRadButton.Checked = true;
            }
        }

        /// <summary>
        /// Uses the radio selection, not the saved code. Only a trail condition shows the width
        /// box, which is filled from the saved trail text. Trail text that does not parse becomes
        /// 0.
        /// </summary>
        private void ShowHideControlByDoneExeCondition()
        {
            int doneExeCondition = this.ExeConditionDone;

            switch (doneExeCondition)
            {
                case (int)OrderType.LIMIT:
                case (int)OrderType.STOP:
                case (int)OrderType.BID_ASK_STOP:
                    if (!string.IsNullOrEmpty(m_DoneOrderParas.specifiedRate))
                    {
                        lblDoneTrailTitle.Visible = false;
                        nudTrailWidth.Visible = false;
                    }
                    else
                    {
                        lblDoneTrailTitle.Visible = false;
                        nudTrailWidth.Visible = false;
                    }

                    break;
                case (int)OrderType.TRAIL_RANGE:
                    lblDoneTrailTitle.Visible = true;
                    nudTrailWidth.Visible = true;
                    decimal trailDone = 0m;
                    // Unparsable or empty text leaves trailDone at 0.
                    decimal.TryParse(m_DoneOrderParas.trail, out trailDone);
                    nudTrailWidth.Value = trailDone;
                    break;
            }
        }

        /// <summary>
        /// Shows a message on the first failure and returns false. A rate entered as a pip
        /// difference (CheckSpecRateDiffValue) skips the rate checks and passes.
        /// </summary>
        private bool ValidateIfDone()
        {
            ResourceManager msg = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
            CultureInfo culture = this._parentForm.Culture;
            string strFormTitle = msg.GetString(MessageContant.RetryOrderTitle, culture);
            string strMsgContent = "";
            // Rate-based conditions need a nonzero DONE rate. A trail condition instead needs a
            // nonzero width and non-empty text.
            if (this.ExeConditionDone == (int)OrderType.LIMIT || this.ExeConditionDone == (int)OrderType.STOP || this.ExeConditionDone == (int)OrderType.BID_ASK_STOP)
            {
                if (ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateDiffValue)
                {
                    return true;
                }

                if (RateDone == 0m || string.IsNullOrEmpty(ctrlDoneRateAndPipDiff.GetInfo().SpecRate))
                {
                    strMsgContent = msg.GetString(MessageContant.RateNotInput, culture);
                    CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                    return false;
                }
            }
            else
            {
                if (TrailWidthValue == 0m || string.IsNullOrEmpty(((TextBox)nudTrailWidth.Controls[1]).Text))
                {
                    strMsgContent = msg.GetString(MessageContant.TrailMustNotBeZero, culture);
                    CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                    return false;
                }
            }

            // The DONE rate is compared with the IF rate only when the IF leg is not a market
            // order.
            if (ControlCommon.ExeConditionValue != (int)OrderType.NORMAL)
            {
                if (ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateDiffValue)
                {
                    return true;
                }

                // For a sell IF leg, a limit DONE must be below the IF rate and a stop DONE must
                // be above it. For example, IF 110.00 with a limit DONE of 110.50 gives 110.00 <=
                // 110.50, which is rejected.
                if (ControlCommon.SellBuyType == (int)OrderSellBuyTypes.SELL)
                {
                    if (ExeConditionDone == (int)OrderType.LIMIT && ControlCommon.SpecRateValue <= RateDone)
                    {
                        strMsgContent = msg.GetString(MessageContant.ifDongLimitSpecSmallerDone, culture);
                        CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                        return false;
                    }
                    else if ((ExeConditionDone == (int)OrderType.STOP || ExeConditionDone == (int)OrderType.BID_ASK_STOP) && ControlCommon.SpecRateValue >= RateDone)
                    {
                        strMsgContent = msg.GetString(MessageContant.ifDongStopLossSpecGreaterDone, culture);
                        CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                        return false;
                    }
                }
                else
                {
                    // For a buy IF leg the rules reverse. A limit DONE must be above the IF rate,
                    // and a stop or bid/ask stop DONE must be below it.
                    if (ExeConditionDone == (int)OrderType.LIMIT && ControlCommon.SpecRateValue >= RateDone)
                    {
                        strMsgContent = msg.GetString(MessageContant.ifDongStopLossSpecGreaterDone, culture);
                        CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                        return false;
                    }
                    else if (ExeConditionDone == (int)OrderType.STOP || ExeConditionDone == (int)OrderType.BID_ASK_STOP)
                    {
                        if (ControlCommon.SpecRateValue <= RateDone)
                        {
                            strMsgContent = msg.GetString(MessageContant.ifDongLimitSpecSmallerDone, culture);
                            CommonUtility.ShowMessage(strFormTitle, null, strMsgContent, this._parentForm);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The IF leg is validated first. DONE checks run only when it passes, so only one message
        /// appears per attempt.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            if (!ControlCommon.ValidateInputtedInfor())
            {
                return false;
            }
            
            if (!ValidateIfDone())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The IF leg is recalculated first. The DONE bid/ask is then refreshed from the saved DONE
        /// side and condition, not from the current radio selection.
        /// </summary>
        public void CalculateRateOrRatePip()
        {
            ControlCommon.CalculateRateOrRatePip();

            ctrlDoneRateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(m_DoneOrderParas.sellBuyType, m_DoneOrderParas.executionCondition));
        }

        public void UpdateLotNumber(decimal _lotNumber)
        {
            ctrlDoneRateAndPipDiff.UpdateLotNumber(_lotNumber);
        }

        /// <summary>
        /// The switch follows the saved DONE condition, not the radio selection. The result is true
        /// when either leg changed.
        /// </summary>
        public bool SaveDataChange(ChangeOrderParas changeOrderParas)
        {
            string format = RegexPatternConstant.Instance.RateFormat;
            string lotNumberValue = string.Empty;
            // The parent's format replaces the default 0.# before any value is written.
            format = _parentForm.FormatDecimalPlaces;

            bool hasChange = false;

            int indexIf = changeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == (int)OrderMethod.IFDONE_ORDER_IF);
            if (indexIf >= 0)
            {
                OrderParas orderParas = changeOrderParas.ListOrderParas[indexIf];
                hasChange = ControlCommon.SaveChangeData(orderParas);
                // Remembered so the DONE leg can be given the same lot. If there is no IF leg, the
                // DONE lot becomes an empty string.
                lotNumberValue = orderParas.lotNumber;
            }

            int indexDone = changeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == (int)OrderMethod.IFDONE_ORDER_DONE);
            if (indexDone >= 0)
            {
                OrderParas orderParas = changeOrderParas.ListOrderParas[indexDone];

                orderParas.lotNumber = lotNumberValue;

                switch (orderParas.executionCondition)
                {
                    case (int)OrderType.BID_ASK_STOP:
                    case (int)OrderType.LIMIT:
                    case (int)OrderType.STOP:
                        // Rate mode stores the formatted rate and clears the pip spread. Pip mode
                        // stores the spread and clears the rate. This ensures only one of the two
                        // is ever saved.
                        if (ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateValue)
                        {
                            if (orderParas.specifiedRate != this.RateDone.ToString())
                            {
                                hasChange = true;
                            }
                            orderParas.pipSpread = string.Empty;
                            orderParas.specifiedRate = this.RateDone.ToString(format);
                        }
                        else
                        {
                            if (orderParas.pipSpread != ctrlDoneRateAndPipDiff.GetInfo().SpecRateDiff)
                            {
                                hasChange = true;
                            }
                            orderParas.pipSpread = ctrlDoneRateAndPipDiff.GetInfo().SpecRateDiff;
                            orderParas.specifiedRate = string.Empty;
                        }
                        break;

                    case (int)OrderType.TRAIL_RANGE:
                        // Compares the saved trail with the raw text in the box, then stores the
                        // numeric value formatted with the parent's format.
                        if (orderParas.trail != txtTempTrailWidth.Text)
                        {
                            hasChange = true;
                        }
                        orderParas.trail = this.TrailWidthValue.ToString(format);
                        break;
                    default:
                        break;
                }
            }
            return hasChange;
        }

        /// <summary>
        /// Reads colors and fonts from DataManager, the alias for ThemeManager, and applies them to
        /// the labels, radio buttons and trail box.
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = DataManager.Instance().BackgroundColor;

            lblDoneTrailTitle.ForeColor =
                conditionLimitRadButton.ForeColor =
                conditionStopLossRadButton.ForeColor =
                conditionTrailRadButton.ForeColor =
                conditionBidAskStopRadButton.ForeColor =
                labelIfTitle.ForeColor =
                lblDoneExeConditionTitle.ForeColor =
                labelDoneTitle.ForeColor= DataManager.Instance().FontColor;

            lblDoneExeConditionTitle.ForeColor = DataManager.Instance().FontColor;
            lblDoneExeConditionTitle.ForeColor = DataManager.Instance().FontColor;
            lblDoneTrailTitle.ForeColor = DataManager.Instance().FontColor;

            lblDoneExeConditionTitle.Font = DataManager.Instance().DefaultFont;
            lblDoneExeConditionTitle.Font = DataManager.Instance().DefaultFont;
            lblDoneExeConditionTitle.Font = DataManager.Instance().DefaultFont;
            labelIfTitle.Font = DataManager.Instance().DefaultFont;
            labelDoneTitle.Font = DataManager.Instance().DefaultFont;
            lblDoneTrailTitle.Font =
                conditionLimitRadButton.Font =
                conditionStopLossRadButton.Font =
                conditionTrailRadButton.Font =
                conditionBidAskStopRadButton.Font = DataManager.Instance().DefaultFont;
            nudTrailWidth.Font = DataManager.Instance().DefaultFont;
        }
        
        /// <summary>
        /// Passes the setting on to the IF editor when it exists. _enableToolTip also controls
        /// ActiveToolTipOnControls.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            this._enableToolTip = enable;

            if(this.ControlCommon != null)
            {
                this.ControlCommon.Tooltip(enable);
            }

            toolTipIfDone.Active = enable;
        }

        /// <summary>
        /// The IF editor exists only after Load, hence the null check. The bid/ask caption depends
        /// on the DONE side: SELL shows the bid stop text, any other side the ask stop text.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyLanguage(info);
            }

            ctrlDoneRateAndPipDiff.ApplyLanguage(info);

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));
            labelIfTitle.Text = rm.GetString(OrderHeaderConstant.IfHeaderTitle, info);
            labelDoneTitle.Text = rm.GetString(OrderHeaderConstant.DoneHeaderTitle, info);
            lblDoneTrailTitle.Text = rm.GetString(OrderHeaderConstant.DoneTrailHeaderTitle, info);
            conditionLimitRadButton.Text = Common.dicOrderType[(int)OrderType.LIMIT];
            conditionStopLossRadButton.Text = Common.dicOrderType[(int)OrderType.STOP];
            conditionTrailRadButton.Text = Common.dicOrderType[(int)OrderType.TRAIL_RANGE];
            this.conditionBidAskStopRadButton.Text = DoneSellBuyType == (int)OrderSellBuyTypes.SELL ? rm.GetString(OrderHeaderConstant.DoneBidStop, info) : rm.GetString(OrderHeaderConstant.DoneAskStop, info);
            
            lblDoneExeConditionTitle.Text = rm.GetString(OrderHeaderConstant.DoneExeConditionTitle, info);

            // Rebuilds the trail buttons and the menu for the parent's culture each time the
            // language is applied.
            this.InitInputSetting();
        }

        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);

            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyTheme(theme);
            }
        }

        private void cbbExeConditionDone_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the text differs from the last accepted value, so the restore below does
        /// not loop. Text that does not match is replaced by the previous text, with the caret put
        /// back where KeyDown found it.
        /// </summary>
        private void TrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidth.Text != strTempTrailWidth)
            {
                var textbox = (TextBox)sender;
                var str = textbox.Text;
                var tought = new Regex(strExpTrailWidth);
                if (!tought.IsMatch(str))
                {
                    //KHONG DUNG
                    txtTempTrailWidth.Text = strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = startIndex;
                }
                else
                {
                    strTempTrailWidth = txtTempTrailWidth.Text;
                    if (txtTempTrailWidth.Text == string.Empty)
                    {
                        this.txtTempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Records the caret before the keystroke changes the text, so TrailWidth_TextChanged can
        /// restore it.
        /// </summary>
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = this.txtTempTrailWidth.SelectionStart;
        }

        private void IFDONE_Load(object sender, EventArgs e)
        {
            if (!this.m_IsLoadComplete) 
            {
                this.Init();
                this.ctrlDoneRateAndPipDiff.AddEventOnLoaded();
            }
        }

        /// <summary>
        /// Disabled controls raise no mouse events, so the panel finds the disabled child under the
        /// pointer and shows that child's tooltip. The tooltip sits 20 pixels below the cursor
        /// hotspot offset, and the timer is started to hide it.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            Control childControl = panelDone.GetChildAtPoint(e.Location);
            if (childControl != null)
            {
                if (!childControl.Enabled && this._currentToolTipControl == null && this._isShowed)
                {
                    string toolTipText = toolTipIfDone.GetToolTip(childControl);
                    int cursorX = Cursor.Current.HotSpot.X;
                    int cursorY = Cursor.Current.HotSpot.Y;
                    toolTipIfDone.Show(toolTipText, childControl, cursorX, cursorY + 20);
                    this._currentToolTipControl = childControl;
                    this._isTimer = true;
                    timer1.Start();
                }
            }
            else
            {
                if (this._currentToolTipControl != null)
                {
                    toolTipIfDone.Hide(this._currentToolTipControl);
                    this._isTimer = false;
                    this._isShowed = true;
                    timer1.Stop();
                }
                this._currentToolTipControl = null;
            }
        }

        public void ShowHideProfitLoss(int use)
        {
            ctrlDoneRateAndPipDiff.ShowExpectedProfit(use);
        }

        /// <summary>
        /// Leaving the panel clears both the tooltip and the timer state. _isShowed is reset so
        /// tooltips can appear on the next entry.
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            if (this._currentToolTipControl != null)
            {
                toolTipIfDone.Hide(this._currentToolTipControl);
                this._isTimer = false;
                timer1.Stop();
            }
            this._currentToolTipControl = null;
            this._isShowed = true;
        }

        /// <summary>
        /// On the third one-second tick the tooltip is hidden. _isShowed is cleared, so MouseMove
        /// will not reopen it until the pointer leaves the child or the panel.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this._second++;
            if (this._second == 3)
            {
                toolTipIfDone.Hide(this._currentToolTipControl);
                this._second = 0;
                this._isTimer = false;
                timer1.Stop();
                this._isShowed = false;
            }
        }

        /// <summary>
        /// Runs for every radio whose Checked changes, including the one being unchecked. It
        /// switches between the rate panel and the trail panel and recomputes the rate and
        /// profit/loss for the current side and condition.
        /// </summary>
        private void conditionRadButton_CheckedChanged(object sender, EventArgs e)
        {
            panelLimitStopLoss.Visible = conditionLimitRadButton.Checked || conditionStopLossRadButton.Checked || conditionBidAskStopRadButton.Checked;
            panelTrail.Visible = conditionTrailRadButton.Checked;
            btnDoneTrailValue_1.Enabled = conditionTrailRadButton.Checked;

            ctrlDoneRateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone));
            this.CalculateRateByPip();
            this.CaculateExpectedProfitLoss();
        }

        /// <summary>
        /// The IF rate is the base for a DONE rate given as a pip difference. It is pushed in
        /// before the DONE rate and profit/loss are recomputed.
        /// </summary>
        private void m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss(object sender, EventArgs e)
        {
            ctrlDoneRateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
            ctrlDoneRateAndPipDiff.CalculateRateByPip();
            this.CaculateExpectedProfitLoss();
        }

        /// <summary>
        /// The item text is a step count in units of the last decimal place. With 3 places and an
        /// item of 5, 0.005 is added, and results above the maximum are set to the maximum. Text
        /// that does not parse resets the width to 0.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int trailStep = 0;
            if (!CommonUtility.TryParseInt(e.ClickedItem.Text, ref trailStep))
            {
                nudTrailWidth.Value = decimal.Zero;
                return;
            }

            decimal unit = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
            decimal newValue = nudTrailWidth.Value + trailStep * unit;
            if (newValue > nudTrailWidth.Maximum)
            {
                nudTrailWidth.Value = nudTrailWidth.Maximum;
            }
            else
            {
                nudTrailWidth.Value += trailStep * unit;
            }

            ctmnsTrailList.Close();
            ctmnsTrailList.Visible = false;
        }

        /// <summary>
        /// The event args are cast to MouseEventArgs to place the menu 15 pixels right of the
        /// click. When m_IsAutoClose is set, the click only resets the flags and the menu does not
        /// open.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (this.m_IsAutoClose)
            {
                this.m_IsAutoClose = true;
                this.m_IsMenuShowed = false;
                return;
            }

            MouseEventArgs mouseArgs = (MouseEventArgs)e;
            ctmnsTrailList.Show(btnDoneTrailValue_Extend, mouseArgs.X + 15, mouseArgs.Y);
            this.m_IsMenuShowed = true;
        }

        /// <summary>
        /// After a close that follows a menu this button opened, m_IsAutoClose is cleared so the
        /// next click opens the menu again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.m_IsMenuShowed)
            {
                this.m_IsAutoClose = false;
            }
        }

        public void InitInputSetting()
        {
            CommonUtility.SetupTrailButtons(btnDoneTrailValue_1, btnDoneTrailValue_2, btnDoneTrailValue_3, btnDoneTrailValue_Extend, ctmnsTrailList, this._parentForm.Culture);

            if (ctrlDoneRateAndPipDiff != null)
            {
                ctrlDoneRateAndPipDiff.InitInputSetting();
            }
        }

        /// <summary>
        /// Same step rule as the menu: button text 10 with 2 decimal places adds 0.10, capped at
        /// the maximum. Unparsable text clears both the value and the edit box.
        /// </summary>
        private void btTrailValue_Click(object sender, EventArgs e)
        {
            int trailStep = 0;
            if (!CommonUtility.TryParseInt(((PCButton)sender).Text, ref trailStep))
            {
                nudTrailWidth.Value = decimal.Zero;
                txtTempTrailWidth.Text = "";
                return;
            }

            decimal unit = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
            decimal newValue = nudTrailWidth.Value + trailStep * unit;
            if (newValue > nudTrailWidth.Maximum)
            {
                nudTrailWidth.Value = nudTrailWidth.Maximum;
            }
            else
            {
                nudTrailWidth.Value += trailStep * unit;
            }
        }

        /// <summary>
        /// Profit/loss is not computed for a trail DONE, or when the parent form is not in IF-DONE
        /// mode.
        /// </summary>
        public void CaculateExpectedProfitLoss()
        {
            if (conditionTrailRadButton.Checked || _parentForm.OrderMethod != (int)OrderMethod.IFDONE)
            {
                return;
            }

            ctrlDoneRateAndPipDiff.CaculateExpectedProfitLoss();
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Draws a line at the top of the container and another 2 pixels above the DONE section,
        /// separating the IF and DONE areas.
        /// </summary>
        private void flPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(flPanelContainer, e, 1);
            if (panelDone != null)
            {
                FormHelper.DrawTopLine(flPanelContainer, e, panelDone.Location.Y - 2);
            }
        }

        public void CalculateRateByPip()
        {
            ctrlDoneRateAndPipDiff.CalculateRateByPip();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four condition radio buttons are created disabled. Their CheckedChanged still fires
        /// when code sets Checked. The rate panel and the trail panel stack in a top-down flow,
        /// with the visibility of each decided by the selected condition.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.labelIfTitle = new System.Windows.Forms.Label();
            this.panelIfContainer = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelDone = new Penguin.Controls.CustomControl.CustomPanel();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.conditionLimitRadButton = new PCRadioButton();
            this.conditionStopLossRadButton = new PCRadioButton();
            this.conditionTrailRadButton = new PCRadioButton();
            this.conditionBidAskStopRadButton = new PCRadioButton();
            this.lblDoneExeConditionTitle = new System.Windows.Forms.Label();
            this.pictureBoxSellBuyDone = new System.Windows.Forms.PictureBox();
            this.labelDoneTitle = new System.Windows.Forms.Label();
            this.panelLimitStopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDoneTrailTitle = new System.Windows.Forms.Label();
            this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnDoneTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnDoneTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnDoneTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.toolTipIfDone = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ctrlDoneRateAndPipDiff = new Penguin.Controls.SYLENEX060000.RateAndPipDiff();
            this.btnDoneTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelContainer.SuspendLayout();
            this.panelDone.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelLimitStopLoss.SuspendLayout();
            this.panelTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.labelIfTitle);
            this.flPanelContainer.Controls.Add(this.panelIfContainer);
            this.flPanelContainer.Controls.Add(this.panelDone);
            this.flPanelContainer.Controls.Add(this.panelLimitStopLoss);
            this.flPanelContainer.Controls.Add(this.panelTrail);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(300, 203);
            this.flPanelContainer.TabIndex = 1;
            this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
            // 
            // labelIfTitle
            // 
            this.labelIfTitle.AutoSize = true;
            this.labelIfTitle.Location = new System.Drawing.Point(3, 6);
            this.labelIfTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelIfTitle.Name = "labelIfTitle";
            this.labelIfTitle.Padding = new System.Windows.Forms.Padding(3);
            this.labelIfTitle.Size = new System.Drawing.Size(61, 19);
            this.labelIfTitle.TabIndex = 70;
            this.labelIfTitle.Text = "labelIfTitle";
            // 
            // panelIfContainer
            // 
            this.panelIfContainer.Location = new System.Drawing.Point(0, 28);
            this.panelIfContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelIfContainer.Name = "panelIfContainer";
            this.panelIfContainer.Size = new System.Drawing.Size(300, 25);
            this.panelIfContainer.TabIndex = 1;
            // 
            // panelDone
            // 
            this.panelDone.AutoSize = true;
            this.panelDone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDone.Controls.Add(this.conditionFlowPanel);
            this.panelDone.Controls.Add(this.lblDoneExeConditionTitle);
            this.panelDone.Controls.Add(this.pictureBoxSellBuyDone);
            this.panelDone.Controls.Add(this.labelDoneTitle);
            this.panelDone.Location = new System.Drawing.Point(0, 59);
            this.panelDone.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelDone.Name = "panelDone";
            this.panelDone.Size = new System.Drawing.Size(300, 48);
            this.panelDone.TabIndex = 2;
            this.panelDone.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panelDone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.conditionLimitRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionStopLossRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionTrailRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionBidAskStopRadButton);
            this.conditionFlowPanel.Location = new System.Drawing.Point(77, 26);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(1);
            this.conditionFlowPanel.MaximumSize = new System.Drawing.Size(200, 99);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(168, 19);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // conditionLimitRadButton
            // 
            this.conditionLimitRadButton.AutoSize = true;
            this.conditionLimitRadButton.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.conditionLimitRadButton.Enabled = false;
            this.conditionLimitRadButton.Location = new System.Drawing.Point(3, 1);
            this.conditionLimitRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionLimitRadButton.Name = "conditionLimitRadButton";
            this.conditionLimitRadButton.Size = new System.Drawing.Size(43, 17);
            this.conditionLimitRadButton.TabIndex = 6;
            this.conditionLimitRadButton.Text = "conditionLimitRadButton";
            this.conditionLimitRadButton.UseVisualStyleBackColor = true;
            this.conditionLimitRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionStopLossRadButton
            // 
            this.conditionStopLossRadButton.AutoSize = true;
            this.conditionStopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionStopLossRadButton.Enabled = false;
            this.conditionStopLossRadButton.Location = new System.Drawing.Point(52, 1);
            this.conditionStopLossRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionStopLossRadButton.Name = "conditionStopLossRadButton";
            this.conditionStopLossRadButton.Size = new System.Drawing.Size(66, 17);
            this.conditionStopLossRadButton.TabIndex = 7;
            this.conditionStopLossRadButton.Text = "conditionStopLossRadButton";
            this.conditionStopLossRadButton.UseVisualStyleBackColor = true;
            this.conditionStopLossRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionTrailRadButton
            // 
            this.conditionTrailRadButton.AutoSize = true;
            this.conditionTrailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionTrailRadButton.Enabled = false;
            this.conditionTrailRadButton.Location = new System.Drawing.Point(124, 1);
            this.conditionTrailRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionTrailRadButton.Name = "conditionTrailRadButton";
            this.conditionTrailRadButton.Size = new System.Drawing.Size(41, 17);
            this.conditionTrailRadButton.TabIndex = 8;
            this.conditionTrailRadButton.Text = "conditionTrailRadButton";
            this.conditionTrailRadButton.UseVisualStyleBackColor = true;
            this.conditionTrailRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionBidAskStopRadButton
            // 
            this.conditionBidAskStopRadButton.AutoSize = true;
            this.conditionBidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionBidAskStopRadButton.Enabled = false;
            this.conditionBidAskStopRadButton.Location = new System.Drawing.Point(124, 1);
            this.conditionBidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionBidAskStopRadButton.Name = "conditionBidAskStopRadButton";
            this.conditionBidAskStopRadButton.Size = new System.Drawing.Size(41, 17);
            this.conditionBidAskStopRadButton.TabIndex = 8;
            this.conditionBidAskStopRadButton.Text = "conditionTrailRadButton";
            this.conditionBidAskStopRadButton.UseVisualStyleBackColor = true;
            this.conditionBidAskStopRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // lblDoneExeConditionTitle
            // 
            this.lblDoneExeConditionTitle.AutoSize = true;
            this.lblDoneExeConditionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDoneExeConditionTitle.Location = new System.Drawing.Point(3, 26);
            this.lblDoneExeConditionTitle.Name = "lblDoneExeConditionTitle";
            this.lblDoneExeConditionTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblDoneExeConditionTitle.Size = new System.Drawing.Size(75, 19);
            this.lblDoneExeConditionTitle.TabIndex = 59;
            this.lblDoneExeConditionTitle.Text = "lblDoneExeConditionTitle";
            // 
            // pictureBoxSellBuyDone
            // 
            this.pictureBoxSellBuyDone.Location = new System.Drawing.Point(90, 3);
            this.pictureBoxSellBuyDone.Name = "pictureBoxSellBuyDone";
            this.pictureBoxSellBuyDone.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyDone.TabIndex = 71;
            this.pictureBoxSellBuyDone.TabStop = false;
            // 
            // labelDoneTitle
            // 
            this.labelDoneTitle.AutoSize = true;
            this.labelDoneTitle.Location = new System.Drawing.Point(3, 3);
            this.labelDoneTitle.Name = "labelDoneTitle";
            this.labelDoneTitle.Padding = new System.Windows.Forms.Padding(3);
            this.labelDoneTitle.Size = new System.Drawing.Size(81, 19);
            this.labelDoneTitle.TabIndex = 70;
            this.labelDoneTitle.Text = "labelDoneTitle";
            // 
            // panelLimitStopLoss
            // 
            this.panelLimitStopLoss.AutoSize = true;
            this.panelLimitStopLoss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLimitStopLoss.Controls.Add(this.ctrlDoneRateAndPipDiff);
            this.panelLimitStopLoss.Location = new System.Drawing.Point(0, 107);
            this.panelLimitStopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimitStopLoss.Name = "panelLimitStopLoss";
            this.panelLimitStopLoss.Size = new System.Drawing.Size(300, 70);
            this.panelLimitStopLoss.TabIndex = 113;
            // 
            // panelTrail
            // 
            this.panelTrail.Controls.Add(this.lblDoneTrailTitle);
            this.panelTrail.Controls.Add(this.nudTrailWidth);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_1);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_3);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_2);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_Extend);
            this.panelTrail.Location = new System.Drawing.Point(0, 177);
            this.panelTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrail.Name = "panelTrail";
            this.panelTrail.Size = new System.Drawing.Size(300, 26);
            this.panelTrail.TabIndex = 110;
            // 
            // lblDoneTrailTitle
            // 
            this.lblDoneTrailTitle.AutoSize = true;
            this.lblDoneTrailTitle.Location = new System.Drawing.Point(3, 3);
            this.lblDoneTrailTitle.Name = "lblDoneTrailTitle";
            this.lblDoneTrailTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblDoneTrailTitle.Size = new System.Drawing.Size(59, 19);
            this.lblDoneTrailTitle.TabIndex = 67;
            this.lblDoneTrailTitle.Text = "lblDoneTrailTitle";
            this.lblDoneTrailTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(80, 4);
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
            // btnDoneTrailValue_1
            // 
            this.btnDoneTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_1.Location = new System.Drawing.Point(140, 3);
            this.btnDoneTrailValue_1.Name = "btnDoneTrailValue_1";
            this.btnDoneTrailValue_1.ReadOnly = false;
            this.btnDoneTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_1.TabIndex = 109;
            this.btnDoneTrailValue_1.Text = "btnDoneTrailValue_1";
            this.btnDoneTrailValue_1.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_1.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnDoneTrailValue_3
            // 
            this.btnDoneTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_3.Location = new System.Drawing.Point(228, 3);
            this.btnDoneTrailValue_3.Name = "btnDoneTrailValue_3";
            this.btnDoneTrailValue_3.ReadOnly = false;
            this.btnDoneTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_3.TabIndex = 111;
            this.btnDoneTrailValue_3.Text = "btnDoneTrailValue_3";
            this.btnDoneTrailValue_3.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_3.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnDoneTrailValue_2
            // 
            this.btnDoneTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_2.Location = new System.Drawing.Point(184, 3);
            this.btnDoneTrailValue_2.Name = "btnDoneTrailValue_2";
            this.btnDoneTrailValue_2.ReadOnly = false;
            this.btnDoneTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_2.TabIndex = 110;
            this.btnDoneTrailValue_2.Text = "btnDoneTrailValue_2";
            this.btnDoneTrailValue_2.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_2.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnDoneTrailValue_Extend
            // 
            this.btnDoneTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDoneTrailValue_Extend.Location = new System.Drawing.Point(274, 6);
            this.btnDoneTrailValue_Extend.Name = "btnDoneTrailValue_Extend";
            this.btnDoneTrailValue_Extend.ReadOnly = false;
            this.btnDoneTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnDoneTrailValue_Extend.TabIndex = 112;
            this.btnDoneTrailValue_Extend.TabStop = false;
            this.btnDoneTrailValue_Extend.Text = null;
            this.btnDoneTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnDoneTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctrlDoneRateAndPipDiff
            // 
            this.ctrlDoneRateAndPipDiff.AutoSize = true;
            this.ctrlDoneRateAndPipDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlDoneRateAndPipDiff.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlDoneRateAndPipDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlDoneRateAndPipDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDoneRateAndPipDiff.Name = "ctrlDoneRateAndPipDiff";
            this.ctrlDoneRateAndPipDiff.PreventUpdate = false;
            this.ctrlDoneRateAndPipDiff.Size = new System.Drawing.Size(300, 65);
            this.ctrlDoneRateAndPipDiff.TabIndex = 0;
            // 
            // CtrChangeOrderIFDONE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "CtrChangeOrderIFDONE";
            this.Size = new System.Drawing.Size(300, 203);
            this.Load += new System.EventHandler(this.IFDONE_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.panelDone.ResumeLayout(false);
            this.panelDone.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelLimitStopLoss.ResumeLayout(false);
            this.panelLimitStopLoss.PerformLayout();
            this.panelTrail.ResumeLayout(false);
            this.panelTrail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
