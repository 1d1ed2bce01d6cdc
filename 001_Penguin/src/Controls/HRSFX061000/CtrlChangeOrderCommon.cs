/*
 * Provides the editable condition part of an order-change screen: execution-condition and
 * expiration radio buttons, a specified-time picker, a rate or rate-difference input, a trail
 * width, and optional limit and stop/trail pip widths for follow-up legs. On Load the radio arrays
 * are filled first. Init then sets the date ranges and builds the condition and expiration choices
 * from the order method, and InitForPip and SetDataForPip fill the pip boxes from the currency
 * pair master and the parent form's leg list. Checking a condition or expiration radio shows or
 * hides panels; once m_IsLoadComplete is set, it also recalculates the rate and raises
 * RaiseEventUpdateExpectedProfitLoss. ValidateInputtedInfor checks the inputs and stops at the
 * first failure, and SaveChangeData copies them into an OrderParas and the edited legs, returning
 * whether any value differed. Text typed into the pip and trail edit boxes is matched against
 * regular expressions and reverted to the last accepted text when it fails.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using System;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.Languages;
using Penguin.Forms;
using Penguin.Controls.HRSFX060000;

namespace Penguin.Controls.HRSFX061000
{
    public partial class CtrlChangeOrderCommon : ControlBase, IPDateTimePickerDelegate
    {
        #region Properties

        /// <summary>
        /// Plain wrapper over m_SellBuyType; Init copies the edited order's sellBuyType into it.
        /// </summary>
        public int SellBuyType
        {
            get { return m_SellBuyType; }
            set { m_SellBuyType = value; }
        }

        /// <summary>
        /// Set only by the constructor. InitDataForCbbExeCondition switches on it to pick the
        /// condition list, and conditionInput_CheckedChanged uses it to send OCO orders to the
        /// parent's OCO control.
        /// </summary>
        public int OrderMethod
        {
            get
            {
                return m_OrderMethod;
            }
        }

        /// <summary>
        /// Reads or selects the execution condition through the Tag values that
        /// InitDataForCbbExeCondition stores on the condition radios, so it is meaningful only
        /// after that method has run.
        /// </summary>
        public int ExeConditionValue
        {
            get
            {
                // -1 is returned when no radio is checked; CalculateRateOrRatePip and
                // ShowHideControlsByExpiration treat -1 as no condition chosen.
                int exeCondition = -1;
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    if (conditionInputs[i].Checked)
                    {
                        // The first checked radio wins. Its Tag is the boxed OrderType code, read
                        // back through its text form; if parsing fails, TryParse sets exeCondition
                        // to 0.
                        int.TryParse(conditionInputs[i].Tag.ToString(), out exeCondition);
                        break;
                    }
                }

                return exeCondition;
            }

            set
            {
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    // value is boxed and compared with the boxed int in Tag, so a match needs the
                    // same int code; a radio whose Tag is still null never matches.
                    if (value.Equals(conditionInputs[i].Tag))
                    {
                        conditionInputs[i].Checked = true;
                        return;
                    }
                }

                // No radio carries the requested code, so the first radio is checked instead; this
                // fires conditionInput_CheckedChanged if that radio was not already checked.
                if (conditionInputs.Length > 0) conditionInputs[0].Checked = true;
            }
        }

        public bool CheckSpecRateValue
        {
            get
            {
                // Read straight from the rate control's info each time; this class keeps no copy
                // of the flag.
                return this.ctrlRateAndRateDiff.GetInfo().CheckSpecRateValue;
            }
        }

        public bool CheckSpecRateValuePip
        {
            get
            {
                return this.ctrlRateAndRateDiff.GetInfo().CheckSpecRateDiffValue;
            }
        }

        /// <summary>
        /// Parses the rate text held by ctrlRateAndRateDiff. Empty or non-numeric text yields 0,
        /// which ValidateInputtedInfor treats as a missing rate, and an exception thrown while
        /// reading the info also yields 0.
        /// </summary>
        public decimal SpecRateValue
        {
            get
            {
                try
                {
                    decimal specRate = 0;
                    decimal.TryParse(this.ctrlRateAndRateDiff.GetInfo().SpecRate, out specRate);

                    return specRate;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same parsing as SpecRateValue, applied to the rate-difference text; 0 stands for empty
        /// or unparsable input.
        /// </summary>
        public decimal SpecRatePipValue
        {
            get
            {
                try
                {
                    decimal specRate = 0;
                    decimal.TryParse(this.ctrlRateAndRateDiff.GetInfo().SpecRateDiff, out specRate);

                    return specRate;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Raw text of the specified-time hour box and may be empty; txtHour_TextChanged keeps it
        /// numeric and no greater than 23.
        /// </summary>
        public string HourValue { get { return this.txtHour.Text; } }

        public string MinuteValue { get { return this.txtMinute.Text; } }

        /// <summary>
        /// Only the date part is used; SaveChangeData combines it with txtHour and txtMinute to
        /// build the full time.
        /// </summary>
        public DateTime SpecTimeValue { get { return this.dtpSpecTime.SelectedDayValue; } }

        public DateTime ExpirationTimeValue { get { return this.dtpExpiration.SelectedDayValue; } }

        /// <summary>
        /// Same Tag-based lookup as ExeConditionValue, applied to the four expiration radios whose
        /// Tags InitDataForCbbExpiration assigns from usedExpirations.
        /// </summary>
        public int ExpirationTypeValue
        {
            get
            {
                int expType = -1;
                for (int i = 0; i < expirationInputs.Length; i++)
                {
                    if (expirationInputs[i].Checked)
                    {
                        int.TryParse(expirationInputs[i].Tag.ToString(), out expType);
                        break;
                    }
                }

                return expType;
            }

            set
            {
                // Unlike ExeConditionValue, an unknown code selects nothing and leaves the current
                // choice in place.
                for (int i = 0; i < expirationInputs.Length; i++)
                {
                    if (value.Equals(expirationInputs[i].Tag))
                    {
                        expirationInputs[i].Checked = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Current values of the limit, stop-loss and trail pip boxes. An emptied box reads 0
        /// because, after InitForPip has wired them, the TextChanged handlers reset Value when the
        /// text becomes empty.
        /// </summary>
        public decimal LimitPip { get { return this.limitNumbericUpDown.Value; } }

        public decimal StopLossPip { get { return this.stoplossNumbericUpDown.Value; } }

        public decimal TrailPip { get { return this.trailNumbericUpDown.Value; } }

        /// <summary>
        /// Trail width for trail conditions; ValidateInputtedInfor rejects 0, and SaveChangeData
        /// writes it with the parent's decimal format.
        /// </summary>
        public decimal TrailWidth { get { return this.nudTrailWidth.Value; } }

        #endregion Properties
        #region Variables

        /// <summary>
        /// Condition codes offered for a normal order, in radio order: entry i becomes the Tag of
        /// conditionInputs[i], so a list may hold at most five codes.
        /// </summary>
        private readonly int[] usedNormalExeConditions = new int[] {
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_ASAP,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_SpecifiedRate,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_StopLoss,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_Trail,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_BidAskStop,
        };

        /// <summary>
        /// Used in place of the method's own list when the existing order already has a trigger
        /// condition. InitDataForCbbExeCondition then tags each radio with the code from here but
        /// labels it from the same index of the method's own list.
        /// </summary>
        private readonly int[] usedTriggerExeConditions = new int[]{
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_ASAP,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Trigger_While,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Trigger_Cross,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Trigger_UnCross,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_BidAskStop,
        };

        /// <summary>
        /// Three codes for specified-time orders, so only the first three condition radios are
        /// shown.
        /// </summary>
        private readonly int[] usedNormalSpecifiedTimeExeConditions = new int[] {
            (int)Penguin.AppCode.Data.OrderParams.OrderType.SpecifiedTime,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.SpecifiedTime_RateCondition,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.SpecifiedTime_UnCross
        };

        /// <summary>
        /// IF_DONE list. It has the same content as the normal list and also supplies the labels
        /// when an IF_DONE order is in a trigger condition.
        /// </summary>
        private readonly int[] usedIfDoneExeConditions = new int[]
        {
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_ASAP,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_SpecifiedRate,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_StopLoss,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_Trail,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_BidAskStop,
        };

        /// <summary>
        /// The OCO list has four codes with Normal_BidAskStop last, which is why ApplyLanguage
        /// relabels condition4RadButton when usedExeConditions has length 4.
        /// </summary>
        private int[] usedOCOExeConditions = new int[] {
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_SpecifiedRate,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_StopLoss,
            (int)OrderParams.OrderType.Normal_Trail,
            (int)OrderParams.OrderType.Normal_BidAskStop,
        };

        private readonly int[] usedIfOCOExeConditionCDs = new int[] {
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_ASAP,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_SpecifiedRate,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_StopLoss,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_Trail,
            (int)Penguin.AppCode.Data.OrderParams.OrderType.Normal_BidAskStop
        };

        /// <summary>
        /// One code per expiration radio, in order; InitDataForCbbExpiration stores them as Tags
        /// and looks up their labels in Common.dicExpiration.
        /// </summary>
        private readonly int[] usedExpirations = new int[] { (int)OrderParams.ExpirationType.UNTIL_CANCELED, (int)OrderParams.ExpirationType.End_Of_Day, (int)OrderParams.ExpirationType.Specify_Time, (int)OrderParams.ExpirationType.Release_Time };

        /// <summary>
        /// Filled with the designer radios at the start of CtrlCommon_Load. Until then every entry
        /// is null, so the fill must come before Init or any member that loops over these arrays.
        /// </summary>
        private RadioButton[] conditionInputs = new RadioButton[5];
        private RadioButton[] expirationInputs = new RadioButton[4];

        private int m_SellBuyType;
        /// <summary>
        /// Points at one of the lists above once InitDataForCbbExeCondition has run; ApplyLanguage
        /// and CtrlCommon_Load read its length and entries.
        /// </summary>
        private int[] usedExeConditions;
        /// <summary>
        /// The order being edited, supplied by the constructor. It seeds the condition, expiration,
        /// rate, time and trail inputs, and SaveChangeData's SpecifiedTime branch reads its
        /// specifyingTime.
        /// </summary>
        private OrderParas m_OrderParams;
        private int m_OrderMethod;

        private string strExpLot;

        private int m_defaultValueOfPipLarge = 100;
        /// <summary>
        /// Caret position captured by the KeyDown handlers before a key changes the text; the
        /// matching TextChanged handler restores it after reverting an invalid edit. All four edit
        /// boxes share this one field.
        /// </summary>
        private int startIndex = 0;

        /// <summary>
        /// Mirror of the tooltip switch set by Tooltip; ActiveToolTipOnControls reads it when the
        /// mouse enters a control.
        /// </summary>
        private bool _enableToolTip = false;
        private Control _currentToolTipControl = null;
        /// <summary>
        /// Tooltip timing state. _second counts timer1 ticks, and _isShowed goes false after the
        /// timer hides a tooltip, which stops panelCommon_MouseMove from showing one again until
        /// the mouse leaves.
        /// </summary>
        public bool _isTimer;
        public int _second;
        public bool _isShowed;

        /// <summary>
        /// Set at the end of Init's successful path. Until then, checking condition radios during
        /// setup only adjusts panels, without recalculating the rate or raising
        /// RaiseEventUpdateExpectedProfitLoss. It also stops CtrlCommon_Load from running its setup
        /// twice.
        /// </summary>
        private bool m_IsLoadComplete = false;

        /// <summary>
        /// Refreshed from AppConfig.Instance.AppLanguage each time ShowHideControlsByExeCondition
        /// runs, and passed to the button setup in InitInputSetting.
        /// </summary>
        private CultureInfo _culInfo;

        private string languageString;

        /// <summary>
        /// Last expiration date chosen or loaded. expirationInput_CheckedChanged puts it back into
        /// dtpExpiration after switching panels, or clears the picker when it has no value.
        /// </summary>
        private DateTime? ExpireDate;

        /// <summary>
        /// Regular expressions built in InitForPip that text in the limit, stop and trail edit
        /// boxes must match. strExpTrailWidth stays null when the currency pair is not found in the
        /// master list.
        /// </summary>
        private string strExpLimitWidth;
        private string strExpStopWidth;
        private string strExpTrailWidth;
        /// <summary>
        /// Inner edit boxes of the four numeric up-downs, taken in the constructor so that their
        /// text and TextChanged can be handled directly.
        /// </summary>
        private TextBox txtTempLimitWidth;
        private TextBox txtTempStopWidth;
        private TextBox txtTempTrailWidth;
        private TextBox txtTempTrailWidth2;

        /// <summary>
        /// Last text that passed validation for each edit box; an invalid edit is replaced by this
        /// value. All four start null.
        /// </summary>
        private string strTempLimitWidth;
        private string strTempStopWidth;
        private string strTempTrailWidth;
        private string strTempTrailWidth2;

        /// <summary>
        /// Set by CtrlCommon_Load when the parent's leg list has three entries. SetDataForPip then
        /// reads the limit width from leg 1 and the stop or trail width from leg 2.
        /// </summary>
        private bool isDoneOrOCO = false;
        /// <summary>
        /// True when a follow-up leg uses Normal_BidAskStop; CtrlCommon_Load then keeps
        /// radBidAskStop visible and the taller group box height even if the BidAskStop setting is
        /// off.
        /// </summary>
        private bool isShowBidAskStop;

        /// <summary>
        /// Flags shared by btnTrailValueExtend_Click and ctmnsTrailList_Closed that decide whether
        /// a click on the extend button opens the trail menu.
        /// </summary>
        private bool m_IsMenuShowed = false;
        private bool m_IsAutoClose = false;

        /// <summary>
        /// Raised after a condition change once loading is complete. It is also re-raised with this
        /// control as sender whenever ctrlRateAndRateDiff raises its event of the same name.
        /// </summary>
        public event EventHandler RaiseEventUpdateExpectedProfitLoss;
        private Penguin.Forms.HRSFX061000 _parentForm;

        #endregion Variables

        #region Overrided

        /// <summary>
        /// The order, method and parent form are stored before InitializeComponent. Data loading
        /// waits for the Load event, which runs Init and InitForPip.
        /// </summary>
        public CtrlChangeOrderCommon(int orderMethod, OrderParas orderParas, Penguin.Forms.HRSFX061000 parentForm)
        {
            _parentForm = parentForm;
            m_OrderParams = orderParas;
            m_OrderMethod = orderMethod;
            InitializeComponent();

            // Controls[1] of each up-down is cast to TextBox and kept as its edit box; InitForPip
            // attaches the validation handlers to these.
            this.txtTempLimitWidth = (TextBox)this.limitNumbericUpDown.Controls[1];
            this.txtTempStopWidth = (TextBox)this.stoplossNumbericUpDown.Controls[1];
            this.txtTempTrailWidth = (TextBox)this.trailNumbericUpDown.Controls[1];
            this.txtTempTrailWidth2 = (TextBox)this.nudTrailWidth.Controls[1];

            // The extend button shows the same image whether enabled or disabled.
            btnTrailValueNew_Extend.Image = Properties.Resources.lot_tri;
            btnTrailValueNew_Extend.ImageDisabled = Properties.Resources.lot_tri;
        }

        /// <summary>
        /// Prepares the limit, stop-loss and trail pip boxes. It builds their validation patterns,
        /// wires the validation handlers, and loads default widths and trail scaling from the
        /// currency pair of the first leg. CtrlCommon_Load calls it right after Init, and
        /// SetDataForPip may then overwrite the defaults with the order's own legs.
        /// </summary>
        public void InitForPip()
        {
            // negativeInt sets the digit counts in the limit and stop patterns: [1-9][0-9]{0,8}
            // allows up to nine integer digits, and the fraction allows up to nine digits.
            int negativeInt = 9;
            int positiveInt = 7;
            strExpLimitWidth = @"^^(-(0(\.[0-9]{0," + negativeInt + "})?|[1-9]{1,1}[0-9]{0," + (negativeInt - 1) + "}(\\.[0-9]{0," + (negativeInt) + "})?)+)?$";
            strExpStopWidth = @"^^(-(0(\.[0-9]{0," + negativeInt + "})?|[1-9]{1,1}[0-9]{0," + (negativeInt - 1) + "}(\\.[0-9]{0," + (negativeInt) + "})?)+)?$";

            // Validation is wired here rather than in the designer, so typed text is not checked
            // before this method runs.
            this.txtTempLimitWidth.TextChanged += new System.EventHandler(this.txtTempLimitWidth_TextChanged);
            this.txtTempStopWidth.TextChanged += new System.EventHandler(this.txtTempStopWidth_TextChanged);
            this.txtTempTrailWidth.TextChanged += new System.EventHandler(this.txtTempTrailWidth_TextChanged);
            this.txtTempTrailWidth2.TextChanged += new EventHandler(txtTempTrailWidth2_TextChanged);
            this.limitNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseLimitMargin_KeyDown);
            this.stoplossNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            this.trailNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);

            limitClearButton.EnableFocus = limitAddButton.EnableFocus = limitSubButton.EnableFocus = btnTrailValue_1.EnableFocus = btnTrailValue_2.EnableFocus = btnTrailValue_3.EnableFocus = true;
            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

            decimal lotNumber = 0;
            decimal limitApart = 0;
            decimal stopApart = 0;
            decimal trailWidth = 0;
            CURRENCYPAIR cuTemp = null;

            // The currency pair comes from leg 0 of the parent's ChangeOrderParas, not from
            // m_OrderParams. If the pair is missing from the master list, cuTemp stays null, no
            // defaults are loaded and no trail pattern is built.
            string symbolCode = _parentForm.ChangeOrderParas.ListOrderParas[0].currencyPairCode;
            int idx = CurencyPairs.Instance().Master.FindIndex(curTemp => curTemp.SymbolCode == symbolCode);
            if (idx >= 0)
            {
                cuTemp = CurencyPairs.Instance().Master[idx];

                // The trail pattern is sized from the pair's effective digits. For
                // DecimalEffectiveDigit "3", positiveInt becomes 4, which allows up to four
                // integer digits ([1-9] plus [0-9]{0,3}) and, before the Replace below, four
                // fractional digits.
                positiveInt = positiveInt - int.Parse(cuTemp.DecimalEffectiveDigit);
                strExpTrailWidth = @"^^(-(0(\.[0-9]{0," + positiveInt + "})?|[1-9]{1,1}[0-9]{0," + (positiveInt - 1) + "}(\\.[0-9]{0," + positiveInt + "})?)+)?$";
                // In that example both fractional parts read \.[0-9]{0,4}, and the Replace narrows
                // each to \.[0-9]{0,3}, so the allowed decimals match the pair.
                strExpTrailWidth = strExpTrailWidth.Replace("\\.[0-9]{0," + positiveInt + "}", "\\.[0-9]{0," + cuTemp.DecimalEffectiveDigit + "}");
            }

            // Both branches load the same pip defaults from the pair; only the first, for an order
            // without a lot number, also parses the pair's standard lot number.
            if (m_OrderParams == null || string.IsNullOrEmpty(m_OrderParams.lotNumber))
            {
                if (cuTemp != null)
                {
                    decimal.TryParse(cuTemp.StardardLotNumber, out lotNumber);
                    decimal.TryParse(cuTemp.LimitPip, out limitApart);
                    decimal.TryParse(cuTemp.StopPip, out stopApart);
                    decimal.TryParse(cuTemp.TrailPip, out trailWidth);

                    limitNumbericUpDown.Value = limitApart;
                    stoplossNumbericUpDown.Value = stopApart;
                    // Trail box scaling from the pair's digits. With 3 digits, maxValue is 1000,
                    // so Maximum is 9999999 / 1000 = 9999.999, Increment is 0.001 and three
                    // decimals are shown.
                    decimal maxValue = (decimal)System.Math.Pow(10, int.Parse(cuTemp.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = 9999999 / maxValue;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / maxValue;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cuTemp.DecimalEffectiveDigit);

                    // With no trail default, the edit box is emptied instead of showing 0.
                    if (string.IsNullOrEmpty(cuTemp.TrailPip))
                    {
                        ((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = trailWidth;
                    }
                }
            }
            else
            {
                if (cuTemp != null)
                {
                    decimal.TryParse(cuTemp.LimitPip, out limitApart);
                    decimal.TryParse(cuTemp.StopPip, out stopApart);
                    decimal.TryParse(cuTemp.TrailPip, out trailWidth);

                    limitNumbericUpDown.Value = limitApart;
                    stoplossNumbericUpDown.Value = stopApart;
                    decimal maxValue = (decimal)System.Math.Pow(10, int.Parse(cuTemp.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = 9999999 / maxValue;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / maxValue;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cuTemp.DecimalEffectiveDigit);

                    if (string.IsNullOrEmpty(cuTemp.TrailPip))
                    {
                        ((TextBox)this.trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = trailWidth;
                    }
                }
            }

            ((TextBox)this.limitNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)this.trailNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)this.stoplossNumbericUpDown.Controls[1]).MaxLength = 9;

            // The pip area starts unchecked; because the designer checked it, this change runs
            // isShowPipAreaCheckBox_CheckedChanged, which hides pnlIFDoneOCO. CtrlCommon_Load
            // checks it again when the order has follow-up legs.
            this.isShowPipAreaCheckBox.Checked = false;
        }

        /// <summary>
        /// Copies the existing follow-up legs of the parent's ChangeOrderParas into the pip boxes
        /// and disables the side the order does not use. When isDoneOrOCO is false only leg 1 is
        /// read; otherwise leg 1 supplies the limit and leg 2 the stop or trail.
        /// </summary>
        private void SetDataForPip()
        {
            if (!isDoneOrOCO)
            {
                // pipSpread is the leg's width text and is parsed with int.Parse, while trail
                // widths use decimal.Parse because they can carry decimals.
                string pipNumber = _parentForm.ChangeOrderParas.ListOrderParas[1].pipSpread;

                if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_SpecifiedRate)
                {
                    if (!string.IsNullOrEmpty(pipNumber)) limitNumbericUpDown.Value = int.Parse(pipNumber);

                    // A limit-only leg disables every stop/trail control, so only the limit width
                    // can be edited.
                    btnTrailValue_2.Enabled = btnTrailValue_3.Enabled = false;
                    stopLossRadButton.Enabled = stoplossNumbericUpDown.Enabled = trailRadButton.Enabled = trailNumbericUpDown.Enabled = false;
                    stop_trailCheckBox.Enabled = btnTrailValue_1.Enabled = false;
                }
                else if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss || _parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop)
                {
                    // Remembered so that CtrlCommon_Load keeps radBidAskStop visible for an
                    // existing BidAskStop leg.
                    isShowBidAskStop = _parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop;

                    if (!string.IsNullOrEmpty(pipNumber)) stoplossNumbericUpDown.Value = int.Parse(pipNumber);

                    // A stop-loss or BidAskStop leg disables the whole limit group.
                    limitAddButton.Enabled = limitSubButton.Enabled = limitClearButton.Enabled = limitNumbericUpDown.Enabled = limitCheckBox.Enabled = false;
                }
                else if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_Trail)
                {
                    if (!string.IsNullOrEmpty(_parentForm.ChangeOrderParas.ListOrderParas[1].trail)) trailNumbericUpDown.Value = decimal.Parse(_parentForm.ChangeOrderParas.ListOrderParas[1].trail);
                    limitAddButton.Enabled = limitNumbericUpDown.Enabled = limitCheckBox.Enabled = limitClearButton.Enabled = limitSubButton.Enabled = false;
                }
            }
            else
            {
                string limitWidth = _parentForm.ChangeOrderParas.ListOrderParas[1].pipSpread;
                string stopTrailWidth = _parentForm.ChangeOrderParas.ListOrderParas[2].pipSpread;
                // BidAskStop on either leg keeps the BidAskStop choice visible.
                isShowBidAskStop = (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop) || (_parentForm.ChangeOrderParas.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop);
                // For a trail leg the width is read from trail rather than pipSpread.
                if (_parentForm.ChangeOrderParas.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_Trail)
                {
                    stopTrailWidth = _parentForm.ChangeOrderParas.ListOrderParas[2].trail;
                }

                if (!string.IsNullOrEmpty(limitWidth)) this.limitNumbericUpDown.Value = int.Parse(limitWidth);
                if (!string.IsNullOrEmpty(stopTrailWidth))
                {
                    // Leg 2's condition decides which radio is checked and which box receives the
                    // width. Checking trailRadButton also swaps the visible box through
                    // stopLoss_TrailRadioButton_CheckedChanged.
                    if (_parentForm.ChangeOrderParas.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss)
                    {
                        stopLossRadButton.Checked = true;
                        stoplossNumbericUpDown.Value = (decimal)int.Parse(stopTrailWidth);
                    }
                    else if (_parentForm.ChangeOrderParas.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop)
                    {
                        radBidAskStop.Checked = true;
                        stoplossNumbericUpDown.Value = (decimal)int.Parse(stopTrailWidth);
                    }
                    else if (_parentForm.ChangeOrderParas.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_Trail)
                    {
                        trailRadButton.Checked = true;
                        trailNumbericUpDown.Value = decimal.Parse(stopTrailWidth);
                    }
                }
            }
        }

        /// <summary>
        /// Main setup, run from CtrlCommon_Load: date limits, decimal places, the rate control,
        /// condition and expiration choices, tooltips, themes and event forwarding. The
        /// conditionInputs and expirationInputs arrays must already be filled.
        /// </summary>
        private void Init()
        {
            string serverDateTime = Login.LoginInstance().ServerDatetime;
            try
            {
                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    // Both date pickers accept dates from the server's current date up to 100 days
                    // later.
                    this.dtpSpecTime.MinDate = DateTexts.ParseDateTime(serverDateTime).Date;
                    this.dtpSpecTime.MaxDate = DateTexts.ParseDateTime(serverDateTime).Date.AddDays(100);
                }

                this.dtpSpecTime.setEnableWeekend(true);

                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    this.dtpExpiration.MinDate = DateTexts.ParseDateTime(serverDateTime).Date;
                    this.dtpExpiration.MaxDate = DateTexts.ParseDateTime(serverDateTime).Date.AddDays(100);
                }
            }
            catch (System.Exception ex)
            {
                // A failure while parsing the server time is logged and reported, and Init returns
                // before anything else is set up, leaving m_IsLoadComplete false.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(null, this.Name, "failed_to_get_server_datetime", _parentForm);
                return;
            }

            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // Decimal places come from the parent's currency pair box and scale nudTrailWidth and
            // trailNumbericUpDown.
            this.SetDecimalPlaces();

            SellBuyType = m_OrderParams.sellBuyType;

            // The rate control receives the order's specified rate, the current bid or ask rate,
            // the decimal places, whether a rate already exists, the parent's SellBuyType, the
            // pair and the condition.
            this.ctrlRateAndRateDiff.Initialization(m_OrderParams.specifiedRate, _parentForm.currencyPairBox.GetBidOrAskRate(),
                                                        _parentForm.currencyPairBox.GetDecimalPlaces(),
                                                        !string.IsNullOrEmpty(m_OrderParams.specifiedRate), _parentForm.SellBuyType, m_OrderParams.currencyPairCode, m_OrderParams.executionCondition);

            // Building the condition list checks the radio that matches the order's condition,
            // which runs conditionInput_CheckedChanged and lays out the panels; because
            // m_IsLoadComplete is still false, no rate recalculation or event follows.
            InitDataForCbbExeCondition();
            InitDataForCbbExpiration();

            this._isTimer = false;
            this._second = 0;
            this._isShowed = true;
            this.timer1.Interval = 1000;

            // Set only after the condition and expiration radios are populated, so from here on
            // condition changes trigger recalculation and RaiseEventUpdateExpectedProfitLoss.
            m_IsLoadComplete = true;

            this.SetToolTipForControls();

            this.dtpExpiration.MouseEnter += new EventHandler(dtpSpecTime_MouseEnter);
            this.dtpExpiration.MouseEnter += new EventHandler(dtpExpiration_MouseEnter);
            // Both pickers call back into this control through IPDateTimePickerDelegate, which
            // this class implements.
            this.dtpExpiration.Delegate = this;
            this.dtpSpecTime.Delegate = this;

            // Selecting the order's expiration radio fires expirationInput_CheckedChanged, which
            // shows the expiration date row when the condition needs it and restores the stored
            // date.
            ExpirationTypeValue = m_OrderParams.expirationType;

            // Puts radBidAskStop on its own line below the stop-loss and trail radios.
            flExecutionStopTrail.SetFlowBreak(trailRadButton, true);

            SetThemes();

            // Subscribed last, so events the rate control raises during its initialization are not
            // forwarded.
            this.ctrlRateAndRateDiff.RaiseEventUpdateExpectedProfitLoss += ctrlRateAndRateDiff_RaiseEventUpdateExpectedProfitLoss;
        }

        /// <summary>
        /// Re-raises the rate control's event with this control as sender, provided something has
        /// subscribed.
        /// </summary>
        void ctrlRateAndRateDiff_RaiseEventUpdateExpectedProfitLoss(object sender, EventArgs e)
        {
            if (this.RaiseEventUpdateExpectedProfitLoss != null)
            {
                this.RaiseEventUpdateExpectedProfitLoss(this, new EventArgs());
            }
        }

        /// <summary>
        /// Turning Active off and on again restarts the tooltip so it can appear for the control
        /// just entered; when tooltips are disabled it stays off.
        /// </summary>
        private void ActiveToolTipOnControls()
        {
            if (_enableToolTip)
            {
                toolTipCtrlCommon.Active = false;
                toolTipCtrlCommon.Active = true;
            }
            else
            {
                toolTipCtrlCommon.Active = false;
            }
        }

        private void dtpExpiration_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void dtpSpecTime_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        /// <summary>
        /// Each of these mouse-enter handlers only refreshes the tooltip state.
        /// </summary>
        private void cbbExpiration_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void cbbExeCondition_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void rdbBuy_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        private void rdbSell_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControls();
        }

        /// <summary>
        /// Only dtpExpiration receives a tooltip, read from the OrderToolTip resources in the
        /// parent form's culture.
        /// </summary>
        private void SetToolTipForControls()
        {
            ResourceManager resourceManager = new ResourceManager(typeof(Languages.OrderToolTip));
            CultureInfo culInfo = _parentForm.Culture;

            toolTipCtrlCommon.SetToolTip(dtpExpiration, resourceManager.GetString("8Expires", culInfo));
            toolTipCtrlCommon.SetToolTip(dtpExpiration, resourceManager.GetString("8Expires", culInfo));
        }

        /// <summary>
        /// Scales the two trail boxes by the current pair's decimal places. With no currencyPairBox
        /// the count stays 0, giving Maximum 9999999 and Increment 1; with 2 places, Maximum is
        /// 99999.99 and Increment 0.01.
        /// </summary>
        public void SetDecimalPlaces()
        {
            int numberOfDecimalPlaces = 0;

            if (_parentForm.currencyPairBox != null)
            {
                numberOfDecimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            }

            int negativeInt = 9;
            strExpLot = @"^^(-(0(\.[0-9]{0," + negativeInt + "})?|[1-9]{1,1}[0-9]{0," + (negativeInt - 1) + "}(\\.[0-9]{0," + (negativeInt) + "})?)+)?$";
            decimal maxValue = (decimal)System.Math.Pow(10, numberOfDecimalPlaces);
            this.nudTrailWidth.Maximum = 9999999 / maxValue;
            this.nudTrailWidth.Increment = 1 / maxValue;
            this.nudTrailWidth.DecimalPlaces = numberOfDecimalPlaces;
            // DecimalPlaceFormat is set as well because the step buttons and the trail menu
            // compute their step from it as 10^-DecimalPlaceFormat.
            this.nudTrailWidth.DecimalPlaceFormat = numberOfDecimalPlaces;

            this.trailNumbericUpDown.Maximum = 9999999 / maxValue;
            this.trailNumbericUpDown.Increment = 1 / maxValue;
            this.trailNumbericUpDown.DecimalPlaces = numberOfDecimalPlaces;
            this.trailNumbericUpDown.DecimalPlaceFormat = numberOfDecimalPlaces;
        }

        /// <summary>
        /// Chooses the condition list for the order method. It then tags, labels and shows one
        /// radio per code and checks the radio equal to the order's condition. Exceptions are
        /// swallowed.
        /// </summary>
        private void InitDataForCbbExeCondition()
        {
            try
            {
                // Clears the break that the specified-time case sets, before a case places its own
                // break.
                this.conditionFlowPanel.SetFlowBreak(condition1RadButton, false);
                int[] usedOldExeCondition = new int[] { };

                switch (OrderMethod)
                {
                    #region Normal

                    case (int)OrderParams.OrderMethod.Normal:
                        {
                            // An order already in a trigger condition gets trigger codes as Tags,
                            // but its labels come from the normal list, kept in
                            // usedOldExeCondition.
                            if (m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger ||
                                 m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_Cross ||
                                 m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_UnCross)
                            {
                                usedExeConditions = this.usedTriggerExeConditions;
                                usedOldExeCondition = this.usedNormalExeConditions;
                            }
                            else usedExeConditions = this.usedNormalExeConditions;
                            // The break after the fourth radio moves the fifth onto a second line.
                            this.conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        }
                        break;
                    #endregion
                    #region Specified time
                    case (int)OrderParams.OrderMethod.SpecifiedTime:
                        {
                            usedExeConditions = this.usedNormalSpecifiedTimeExeConditions;
                            // The break after the first radio puts the other two specified-time
                            // choices on the next line.
                            this.conditionFlowPanel.SetFlowBreak(condition1RadButton, true);
                        }
                        break;
                    #endregion
                    #region OCO

                    case (int)OrderParams.OrderMethod.OCO:
                        {
                            this.usedExeConditions = this.usedOCOExeConditions;
                            // OCO breaks after the third radio, so the fourth, BidAskStop, sits on
                            // the second line.
                            this.conditionFlowPanel.SetFlowBreak(condition3RadButton, true);
                        }
                        break;

                    #endregion
                    #region If OCO

                    case (int)OrderParams.OrderMethod.IF_OCO:
                        {
                            usedExeConditions = this.usedIfOCOExeConditionCDs;
                            if (m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger ||
                                m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_Cross ||
                                m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_UnCross)
                            {
                                usedExeConditions = this.usedTriggerExeConditions;
                                usedOldExeCondition = this.usedIfOCOExeConditionCDs;
                            }
                            else usedExeConditions = this.usedIfOCOExeConditionCDs;
                            this.conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        }
                        break;

                    #endregion
                    #region If Done

                    case (int)OrderParams.OrderMethod.IF_DONE:
                        {
                            usedExeConditions = this.usedIfDoneExeConditions;
                            if (m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger ||
                                m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_Cross ||
                                m_OrderParams.executionCondition == (int)OrderParams.OrderType.Trigger_UnCross)
                            {
                                usedOldExeCondition = this.usedIfDoneExeConditions;
                                usedExeConditions = this.usedTriggerExeConditions;
                            }
                            else usedExeConditions = this.usedIfDoneExeConditions;
                            this.conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        }
                        break;

                        #endregion
                }
                // All five radios are hidden first, so the unused ones stay hidden when the list
                // is shorter.
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    conditionInputs[i].Visible = false;
                }

                for (int i = 0; i < usedExeConditions.Length; i++)
                {
                    if (usedOldExeCondition.Length > 0)
                    {
                        // Labels come from Common.dicOrderType, keyed by code. For trigger orders
                        // the key is the entry at the same index in usedOldExeCondition, so a
                        // radio's label and Tag can name different codes.
                        conditionInputs[i].Text = Common.dicOrderType[usedOldExeCondition[i]];
                    }
                    else
                    {
                        conditionInputs[i].Text = Common.dicOrderType[usedExeConditions[i]];
                    }
                    conditionInputs[i].Tag = usedExeConditions[i];
                    conditionInputs[i].Visible = true;
                    // Checking the match fires conditionInput_CheckedChanged. If no code matches,
                    // none of the radios is checked here and ExeConditionValue reads -1.
                    if (usedExeConditions[i] == m_OrderParams.executionCondition)
                    {
                        conditionInputs[i].Checked = true;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Tags and labels the four expiration radios from usedExpirations. It is called from Init
        /// and again whenever a rate or trail condition is shown, and errors are swallowed.
        /// </summary>
        private void InitDataForCbbExpiration()
        {
            try
            {
                for (int i = 0; i < usedExpirations.Length; i++)
                {
                    expirationInputs[i].Tag = usedExpirations[i];
                    expirationInputs[i].Text = Common.dicExpiration[usedExpirations[i]];
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Shows the panels the chosen condition needs and loads the order's stored rate, time or
        /// trail into them. Layout is suspended for the switch and resumed in finally, including
        /// after the early returns. A condition with no case leaves visibility as it was.
        /// </summary>
        private void ShowHideControlsByExeCondition(int exeCondition)
        {
            try
            {
                decimal specifiedRate = 0;
                // The culture is refreshed here, so _culInfo holds the current application
                // language when InitInputSetting next uses it.
                this.languageString = AppConfig.Instance.AppLanguage;
                _culInfo = CultureInfo.CreateSpecificCulture(languageString);
                // The rate control is switched to the same condition.
                ctrlRateAndRateDiff.ChangeExeCondition(exeCondition);
                this.SuspendLayout();

                switch (exeCondition)
                {
                    //即時
                    case (int)OrderParams.OrderType.Normal_ASAP:
                        panelLimt_StopLoss.Visible = false;
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        panelTrail.Visible = false;
                        break;
                    //時間指定(未到達執行基準)
                    case (int)OrderParams.OrderType.SpecifiedTime:
                        panelLimt_StopLoss.Visible = false;
                        panel_SpecTime.Visible = true;
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        panelTrail.Visible = false;
                        // A stored specifying time is parsed with the slash format when it
                        // contains "/", and with DateTexts.Parse otherwise. It goes into the
                        // picker and the hour and minute boxes only if it is not in the past.
                        if (!string.IsNullOrEmpty(m_OrderParams.specifyingTime))
                        {
                            DateTime specifyingTime;
                            if (m_OrderParams.specifyingTime.Contains("/"))
                            {
                                specifyingTime = DateTexts.ParseExact(m_OrderParams.specifyingTime, "yyyy/MM/dd HH:mm:ss");
                            }
                            else
                            {
                                specifyingTime = DateTexts.Parse(m_OrderParams.specifyingTime, 0);
                            }

                            if (DateTime.Compare(specifyingTime, DateTime.Now) >= 0)
                            {
                                this.dtpSpecTime.SelectedDayValue = specifyingTime.Date;
                                this.txtHour.Text = specifyingTime.Hour.ToString();
                                this.txtMinute.Text = specifyingTime.Minute.ToString();
                            }
                        }
                        break;
                    //指値、逆指値、待上抜け、待下抜け
                    case (int)OrderParams.OrderType.Normal_SpecifiedRate:
                    case (int)OrderParams.OrderType.Normal_StopLoss:
                    case (int)OrderParams.OrderType.Trigger_Cross_Down:
                    case (int)OrderParams.OrderType.Trigger_Cross_Up:
                    case (int)OrderParams.OrderType.Normal_BidAskStop:
                        // Rate-based conditions show the rate panel and the expiration radios; the
                        // rate control is reloaded with the order's stored rate and the expiration
                        // radios are tagged again. The expiration date row keeps its visibility.
                        panelLimt_StopLoss.Visible = true;
                        panel_SpecTime.Visible = false;
                        panel_Expiration.Visible = true;
                        panelTrail.Visible = false;

                        decimal.TryParse(m_OrderParams.specifiedRate, out specifiedRate);
                        ctrlRateAndRateDiff.UpdateRate(m_OrderParams.specifiedRate);
                        InitDataForCbbExpiration();
                        break;
                    //トレール、トレール指値、トレール逆指値
                    case (int)OrderParams.OrderType.Normal_Trail:
                    case (int)OrderParams.OrderType.Trigger_Cross_Up_Down:
                        panelLimt_StopLoss.Visible = false;
                        panel_SpecTime.Visible = false;
                        panelTrail.Visible = true;
                        this.btnTrailValueNew_1.Enabled = true;
                        panel_Expiration.Visible = true;

                        // The trail width is loaded from the order's trail text; empty or
                        // unparsable text gives 0, which ValidateInputtedInfor later rejects.
                        decimal trailVal = 0;
                        decimal.TryParse(m_OrderParams.trail, out trailVal);
                        this.nudTrailWidth.Value = trailVal;
                        InitDataForCbbExpiration();
                        break;
                    //時間指定(到達条件付)、時間指定(未抜け)
                    case (int)OrderParams.OrderType.SpecifiedTime_RateCondition:
                    case (int)OrderParams.OrderType.SpecifiedTime_UnCross:
                        // Rate-conditioned specified-time orders show both the rate panel and the
                        // time panel but no expiration controls.
                        panelLimt_StopLoss.Visible = true;
                        panel_SpecTime.Visible = true;
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        panelTrail.Visible = false;
                        decimal.TryParse(m_OrderParams.specifiedRate, out specifiedRate);

                        ctrlRateAndRateDiff.UpdateRate(m_OrderParams.specifiedRate);

                        if (!string.IsNullOrEmpty(m_OrderParams.specifyingTime))
                        {
                            DateTime specifyingTime;
                            if (m_OrderParams.specifyingTime.Contains("/"))
                            {
                                specifyingTime = DateTexts.ParseExact(m_OrderParams.specifyingTime, "yyyy/MM/dd HH:mm:ss");
                            }
                            else
                            {
                                specifyingTime = DateTexts.Parse(m_OrderParams.specifyingTime, 0);
                            }

                            if (DateTime.Compare(specifyingTime, DateTime.Now) >= 0)
                            {
                                this.dtpSpecTime.SelectedDayValue = specifyingTime.Date;
                                this.txtHour.Text = specifyingTime.Hour.ToString();
                                this.txtMinute.Text = specifyingTime.Minute.ToString();
                            }
                        }
                        break;
                }
                return;
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Shows the expiration date and time row only for Specify_Time or Release_Time, and only
        /// while the condition is a rate, stop or trail type. The hour and minute boxes are enabled
        /// only for Release_Time, and the stored expirationText is loaded into the row. Errors are
        /// swallowed.
        /// </summary>
        private void ShowHideControlsByExpiration(int expType)
        {
            try
            {
                int iExe = this.ExeConditionValue;

                // -1 for either value, or any other condition, hides the row and ends the method.
                if (expType == -1 || iExe == -1 || iExe != (int)OrderParams.OrderType.Normal_SpecifiedRate
                     && iExe != (int)OrderParams.OrderType.Normal_StopLoss
                     && iExe != (int)OrderParams.OrderType.Normal_BidAskStop
                     && iExe != (int)OrderParams.OrderType.Normal_Trail
                     && iExe != (int)OrderParams.OrderType.Trigger_Cross_Up_Down
                     && iExe != (int)OrderParams.OrderType.Trigger_Cross_Up
                     && iExe != (int)OrderParams.OrderType.Trigger_Cross_Down)
                {
                    this.paneldtpExpiration.Visible = false;
                    return;
                }

                if (expType.Equals((int)OrderParams.ExpirationType.Specify_Time))
                {
                    this.paneldtpExpiration.Visible = true;
                    // Disabling the boxes runs txtHour_EnabledChanged, which moves their text into
                    // Tag and empties them; they are also greyed out.
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    this.txtExpireHour.BackColor = this.txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                    this.dtpExpiration.setEnableWeekend(false);

                    // The stored date is read as yyyy/MM/dd when it contains a slash, and kept
                    // only if it is today or later; an older date leaves the picker and ExpireDate
                    // unchanged.
                    DateTime expireDateTime = System.DateTime.Now;
                    if (!string.IsNullOrEmpty(m_OrderParams.expirationText))
                    {
                        if (m_OrderParams.expirationText.Contains("/"))
                        {
                            expireDateTime = DateTexts.ParseExact(m_OrderParams.expirationText, "yyyy/MM/dd");
                        }
                        else
                        {
                            expireDateTime = DateTexts.Parse(m_OrderParams.expirationText, 0);
                        }

                        if (DateTime.Compare(expireDateTime, System.DateTime.Today) >= 0)
                        {
                            this.dtpExpiration.SelectedDayValue = expireDateTime.Date;
                            this.ExpireDate = expireDateTime.Date;

                        }
                    }
                }
                else if (expType.Equals((int)OrderParams.ExpirationType.Release_Time))
                {
                    this.paneldtpExpiration.Visible = true;
                    // Enabling the boxes lets txtHour_EnabledChanged restore any text they held
                    // before being disabled.
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = true;
                    this.txtExpireHour.BackColor = this.txtExpireMinute.BackColor = System.Drawing.Color.White;
                    this.dtpExpiration.setEnableWeekend(true);
                    DateTime expireDateTime = System.DateTime.Now;
                    if (!string.IsNullOrEmpty(m_OrderParams.expirationText))
                    {
                        // Release_Time text is expected as a date, a space, then hour:minute; a
                        // time part of "9:30" puts "9" in the hour box and "30" in the minute box.
                        // Text without the space or the colon throws, and the catch swallows it.
                        expireDateTime = DateTexts.ParseExact(m_OrderParams.expirationText.Split(' ')[0], "yyyy/MM/dd");
                        this.dtpExpiration.SelectedDayValue = expireDateTime.Date;

                        string strTime = m_OrderParams.expirationText.Split(' ')[1];
                        this.txtExpireHour.Text = strTime.Split(':')[0];
                        this.txtExpireMinute.Text = strTime.Split(':')[1];

                        this.dtpExpiration.SelectedDayValue = expireDateTime.Date;
                        this.ExpireDate = expireDateTime.Date;

                    }
                }
                else
                {
                    this.paneldtpExpiration.Visible = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Asks ctrlRateAndRateDiff to recalculate the rate or rate difference from the parent's
        /// current bid or ask rate. Nothing happens without a currency pair box or a selected
        /// condition, and Normal_ASAP, SpecifiedTime and Normal_Trail are skipped.
        /// </summary>
        public void CalculateRateOrRatePip()
        {
            if (_parentForm.currencyPairBox == null || this.ExeConditionValue == -1) return;

            int exeCondition = this.ExeConditionValue;

            switch (exeCondition)
            {
                //即時
                case (int)OrderParams.OrderType.Normal_ASAP:
                //時間指定(未到達執行基準)
                case (int)OrderParams.OrderType.SpecifiedTime:
                //トレール
                case (int)OrderParams.OrderType.Normal_Trail:
                    break;

                default:
                    // The parent returns the rate as text for the side and condition;
                    // decimal.Parse throws if that text is not numeric.
                    ctrlRateAndRateDiff.CalculateRateOrRatePip(decimal.Parse(_parentForm.GetBidAskRate(_parentForm.SellBuyType, exeCondition)), _parentForm.SellBuyType);
                    break;

            }
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first problem, showing a localized message
        /// from OrderMessages and returning false. It covers the lot range, the trigger price, the
        /// rate, the expiration date and time, the specified time, follow-up pip widths and the
        /// trail width.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            ResourceManager resourceManager = new ResourceManager(typeof(Languages.OrderMessages));
            CultureInfo culInfo = _parentForm.Culture;

            String title = resourceManager.GetString("43IncorrectData", culInfo);
            String strError = "";

            // A zero lot number is rejected before anything else.
            if (_parentForm.LotNumberValue == 0)
            {
                strError = resourceManager.GetString("8ZeroLotnumber", culInfo);
                CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                return false;
            }

            // The upper bound is the pair's maximum order lot, which is inserted into the message
            // together with a line break.
            int cctMaxLot = _parentForm.currencyPairBox.GetOrderMaxLot();
            if (_parentForm.LotNumberValue > cctMaxLot)
            {
                strError = String.Format(resourceManager.GetString("8TooMuchLotnumber", culInfo), cctMaxLot, System.Environment.NewLine);
                CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                return false;
            }

            // Trigger conditions need a non-zero active price on the parent form.
            if (this.ExeConditionValue == (int)OrderParams.OrderType.Trigger
                || this.ExeConditionValue == (int)OrderParams.OrderType.Trigger_Cross
                || this.ExeConditionValue == (int)OrderParams.OrderType.Trigger_UnCross)
            {
                if (_parentForm.ActivePrice == 0)
                {
                    strError = resourceManager.GetString("error_reached_price_empty", culInfo);
                    CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                    return false;
                }
            }

            int exeType = this.ExeConditionValue;
            if ((int)OrderParams.OrderType.Normal_SpecifiedRate == exeType
                 || (int)OrderParams.OrderType.Normal_Trail == exeType
                 || ((int)OrderParams.OrderType.Trigger == exeType)
                 || ((int)OrderParams.OrderType.Trigger_Cross == exeType)
                 || ((int)OrderParams.OrderType.Trigger_UnCross == exeType)
                 || (int)OrderParams.OrderType.Normal_StopLoss == exeType
                 || (int)OrderParams.OrderType.Normal_BidAskStop == exeType
               )
            {
                // Trail conditions skip the rate check because they are checked on TrailWidth
                // further down. Every other condition needs a rate that is both non-zero and
                // non-empty text.
                if ((int)OrderParams.OrderType.Normal_Trail != exeType && (int)OrderParams.OrderType.Trigger_Cross_Up_Down != exeType)
                {
                    if (this.SpecRateValue == 0 || string.IsNullOrEmpty(this.ctrlRateAndRateDiff.GetInfo().SpecRate))
                    {
                        strError = resourceManager.GetString("8IncorrectAccsRate", culInfo);
                        CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                        return false;
                    }
                }

                // A null SelectedDayText means no date has been picked. Release_Time also needs
                // both the hour and the minute.
                if (this.ExpirationTypeValue == (int)OrderParams.ExpirationType.Specify_Time)
                {
                    if (this.dtpExpiration.SelectedDayText == null)
                    {
                        strError = resourceManager.GetString("8IncorrectDate", culInfo);
                        CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                        return false;
                    }
                }
                else if (this.ExpirationTypeValue == (int)OrderParams.ExpirationType.Release_Time)
                {
                    if (this.dtpExpiration.SelectedDayText == null)
                    {
                        strError = resourceManager.GetString("8IncorrectDate", culInfo);
                        CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                        return false;
                    }

                    if (string.IsNullOrEmpty(this.txtExpireHour.Text) || string.IsNullOrEmpty(this.txtExpireMinute.Text))
                    {
                        strError = resourceManager.GetString("IncorrectTime", culInfo);
                        CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                        return false;
                    }
                }
            }

            // Specified-time conditions need a date and both time fields. When the pip area is
            // shown, each checked follow-up leg also needs a non-empty width in the box for its
            // chosen type.
            if ((int)OrderParams.OrderType.SpecifiedTime_UnCross == exeType
                 || (int)OrderParams.OrderType.SpecifiedTime == exeType
                 || (int)OrderParams.OrderType.SpecifiedTime_RateCondition == exeType)
            {
                if (this.dtpSpecTime.SelectedDayText == null)
                {
                    strError = resourceManager.GetString("8IncorrectDate", culInfo);
                    CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                    return false;
                }

                if (string.IsNullOrEmpty(this.txtHour.Text) || string.IsNullOrEmpty(this.txtMinute.Text))
                {
                    strError = resourceManager.GetString("IncorrectTime", culInfo);
                    CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                    return false;
                }


                if (this.isShowPipAreaCheckBox.Checked)
                {
                    if (this.limitCheckBox.Checked)
                    {
                        if (((TextBox)this.limitNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                        {
                            strError = resourceManager.GetString("IncorrectLimit", culInfo);
                            CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                            return false;
                        }
                    }

                    if (this.stop_trailCheckBox.Checked)
                    {
                        if (stopLossRadButton.Checked || radBidAskStop.Checked)
                        {
                            if (((TextBox)this.stoplossNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                            {
                                strError = resourceManager.GetString("8NoStopLoss", culInfo);
                                CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                                return false;
                            }
                        }
                        if (this.trailRadButton.Checked)
                        {
                            if (((TextBox)this.trailNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                            {
                                strError = resourceManager.GetString("error_enter_value_trail", culInfo);
                                CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                                return false;
                            }
                        }
                    }
                }
            }

            // Trail conditions require a non-zero width.
            if ((int)OrderParams.OrderType.Normal_Trail == exeType
                || (int)OrderParams.OrderType.Trigger_Cross_Up_Down == exeType
                )
            {
                if (TrailWidth == 0)
                {
                    strError = resourceManager.GetString("8IncorrectTrailwidth", culInfo);
                    CommonUtility.ShowMessage(title, "OK", strError, _parentForm);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the inputs into orderParas and returns true when any written value differs from
        /// what it held. The switch follows orderParas' stored executionCondition, not the radio
        /// selection, and the SpecifiedTime branch also updates the parent's OrderDataAfterEdit
        /// legs.
        /// </summary>
        public bool SaveChangeData(OrderParas orderParas)
        {
            bool isChanged = false;
            string formatDec = "F10"; // default
            // The parent's format string decides how rates and trail widths are written; for
            // example, "F3" gives three fixed decimals.
            formatDec = _parentForm.FormatDecimalPlaces;

            DateTime date = DateTime.Now;
            int exeConditionTemp = orderParas.executionCondition;

            // The lot number is written for every condition.
            if (orderParas.lotNumber != _parentForm.LotNumberValue.ToString()) isChanged = true;
            orderParas.lotNumber = _parentForm.LotNumberValue.ToString();

            switch (exeConditionTemp)
            {
                #region Trigger

                case (int)OrderParams.OrderType.Trigger:
                case (int)OrderParams.OrderType.Trigger_Cross:
                case (int)OrderParams.OrderType.Trigger_UnCross:
                    {
                        if (orderParas.activePrice != _parentForm.ActivePrice.ToString(formatDec)) isChanged = true;
                        orderParas.activePrice = _parentForm.ActivePrice.ToString(formatDec);
                    }
                    // Trigger orders record the active price, then continue into the rate branch
                    // below.
                    goto case (int)OrderParams.OrderType.Normal_SpecifiedRate;

                #endregion

                #region Normal_SpecifiedRate Normal_StopLoss BidAskStop Normal_Trail
                case (int)OrderParams.OrderType.Normal_SpecifiedRate:
                case (int)OrderParams.OrderType.Normal_StopLoss:
                case (int)OrderParams.OrderType.Normal_BidAskStop:
                case (int)OrderParams.OrderType.Normal_Trail:
                    {
                        // Trail orders store the trail width; the other rate orders store the
                        // specified rate.
                        if (orderParas.executionCondition == (int)OrderParams.OrderType.Normal_Trail || orderParas.executionCondition == (int)OrderParams.OrderType.Trigger_Cross_Up_Down)
                        {
                            if (orderParas.trail != TrailWidth.ToString(formatDec)) isChanged = true;
                            orderParas.trail = TrailWidth.ToString(formatDec);
                        }
                        else
                        {
                            if (orderParas.specifiedRate != SpecRateValue.ToString()) isChanged = true;
                            orderParas.specifiedRate = SpecRateValue.ToString(formatDec);
                        }

                        // With no expiration radio checked, the expiration fields are left as they
                        // are.
                        if (this.ExpirationTypeValue == -1) break;

                        // A changed expiration type rewrites expirationText in the form that type
                        // uses: the date with a zero time for Specify_Time, or the date plus the
                        // typed hour and minute for Release_Time.
                        if (orderParas.expirationType != this.ExpirationTypeValue)
                        {
                            orderParas.expirationType = this.ExpirationTypeValue;
                            isChanged = true;
                            if (orderParas.expirationType == (int)OrderParams.ExpirationType.Specify_Time)
                            {
                                orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd 00:00:00", DateTexts.Culture);
                            }
                            else if (orderParas.expirationType == (int)OrderParams.ExpirationType.Release_Time)
                            {
                                orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)
                                                                                                  + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;

                            }
                        }
                        else
                        {
                            if (orderParas.expirationType == (int)OrderParams.ExpirationType.Specify_Time)
                            {
                                // For an unchanged Specify_Time, the old text is compared against
                                // a format chosen by the length of its first slash-separated part
                                // (2 or 4 characters). In both cases the text is then rewritten as
                                // the full date with a zero time.
                                if (orderParas.expirationText.Split('/')[0].Length == 2)
                                {
                                    if (orderParas.expirationText != dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd ", DateTexts.Culture))
                                    {
                                        isChanged = true;
                                    }
                                }
                                else if (orderParas.expirationText.Split('/')[0].Length == 4)
                                {
                                    if (orderParas.expirationText != dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd 00:00:00", DateTexts.Culture))
                                    {
                                        isChanged = true;
                                    }
                                }
                                orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd 00:00:00", DateTexts.Culture);
                            }
                            else if (orderParas.expirationType == (int)OrderParams.ExpirationType.Release_Time)
                            {
                                // Hour and minute are appended as typed, without padding, so "9"
                                // and "5" end the text with "9:5". The text is replaced only when
                                // it differs.
                                string formattedDate = dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)
                                                         + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;
                                if (!orderParas.expirationText.Equals(formattedDate))
                                {
                                    isChanged = true;
                                    orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)
                                                             + " " + this.txtExpireHour.Text + ":" + this.txtExpireMinute.Text;

                                }

                            }


                        }

                    }
                    break;
                #endregion

                #region SpecifiedTime_RateCondition SpecifiedTime_UnCross

                case (int)OrderParams.OrderType.SpecifiedTime_RateCondition:
                case (int)OrderParams.OrderType.SpecifiedTime_UnCross:
                    {
                        if (orderParas.specifiedRate != SpecRateValue.ToString()) isChanged = true;
                        orderParas.specifiedRate = SpecRateValue.ToString(formatDec);
                    }
                    goto case (int)OrderParams.OrderType.SpecifiedTime;

                #endregion

                #region TimeSpecified

                case (int)OrderParams.OrderType.SpecifiedTime:
                    {
                        // An empty specifying time is replaced with a fixed value in the expected
                        // format so that ParseExact can read it. This write goes to m_OrderParams,
                        // which is also the source compared below.
                        if (m_OrderParams.specifyingTime == "")
                        {
                            m_OrderParams.specifyingTime = "2000/01/01 00:00:00";
                        }
                        date = DateTexts.ParseExact(m_OrderParams.specifyingTime, "yyyy/MM/dd HH:mm:ss");
                        // A change is detected by comparing the date, hour and minute separately.
                        // int.Parse needs both time boxes to hold digits, which
                        // ValidateInputtedInfor checks for specified-time conditions.
                        if (date.Date != this.dtpSpecTime.SelectedDayValue.Date || date.Hour != int.Parse(this.txtHour.Text) || date.Minute != int.Parse(this.txtMinute.Text))
                        {
                            isChanged = true;
                            orderParas.specifyingTime = (new DateTime(this.dtpSpecTime.SelectedDayValue.Year,
                                                                     this.dtpSpecTime.SelectedDayValue.Month,
                                                                     this.dtpSpecTime.SelectedDayValue.Day,
                                                                     int.Parse(this.txtHour.Text),
                                                                     int.Parse(this.txtMinute.Text), 0))
                                                                     .ToString("yyyy/MM/dd HH:mm:ss", DateTexts.Culture);
                        }

                        // With two legs there is one follow-up leg at index 1. A checked limit box
                        // takes precedence; otherwise a checked stop/trail box updates the leg's
                        // pipSpread or trail according to that leg's condition. Widths are copied
                        // as raw edit-box text.
                        if (this._parentForm.OrderDataAfterEdit.ListOrderParas.Count == 2)
                        {
                            if (limitCheckBox.Checked)
                            {
                                if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread != this.txtTempLimitWidth.Text)
                                {
                                    isChanged = true;
                                    this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread = this.txtTempLimitWidth.Text;
                                }
                            }
                            else if (stop_trailCheckBox.Checked)
                            {
                                if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss || this._parentForm.OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop)
                                {
                                    if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread != this.txtTempStopWidth.Text)
                                    {
                                        isChanged = true;
                                        this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread = this.txtTempStopWidth.Text;
                                    }
                                }
                                else if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_Trail)
                                {
                                    if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].trail != this.txtTempTrailWidth.Text)
                                    {
                                        isChanged = true;
                                        this._parentForm.OrderDataAfterEdit.ListOrderParas[1].trail = this.txtTempTrailWidth.Text;
                                    }
                                }
                            }
                        }
                        else if (this._parentForm.OrderDataAfterEdit.ListOrderParas.Count == 3)
                        {
                            // With three legs, the limit updates leg 1 and the stop or trail
                            // updates leg 2, each on its own.
                            if (limitCheckBox.Checked)
                            {
                                if (this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread != this.txtTempLimitWidth.Text)
                                {
                                    isChanged = true;
                                    this._parentForm.OrderDataAfterEdit.ListOrderParas[1].pipSpread = this.txtTempLimitWidth.Text;
                                }
                            }

                            if (stop_trailCheckBox.Checked)
                            {
                                if (this._parentForm.OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss || this._parentForm.OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop)
                                {
                                    if (this._parentForm.OrderDataAfterEdit.ListOrderParas[2].pipSpread != this.txtTempStopWidth.Text)
                                    {
                                        isChanged = true;
                                        this._parentForm.OrderDataAfterEdit.ListOrderParas[2].pipSpread = this.txtTempStopWidth.Text;
                                    }
                                }
                                else if (this._parentForm.OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)OrderParams.OrderType.Normal_Trail)
                                {
                                    if (this._parentForm.OrderDataAfterEdit.ListOrderParas[2].trail != this.txtTempTrailWidth.Text)
                                    {
                                        isChanged = true;
                                        this._parentForm.OrderDataAfterEdit.ListOrderParas[2].trail = this.txtTempTrailWidth.Text;
                                    }
                                }
                            }
                        }

                        break;
                    }
                #endregion

            }

            return isChanged;
        }

        /// <summary>
        /// Applies the theme's colours and normal font to labels, radios and expiration inputs;
        /// Init calls it once at its end.
        /// </summary>
        public void SetThemes()
        {
            this.BackColor = ThemeManager.Instance().BackgroundColor;

            this.condition1RadButton.ForeColor = this.condition2RadButton.ForeColor = this.condition3RadButton.ForeColor = this.condition4RadButton.ForeColor = this.condition5RadButton.ForeColor = this.radBidAskStop.ForeColor = ThemeManager.Instance().RadioForeColor;
            this.lblExeCondition.ForeColor = ThemeManager.Instance().TextForeColor;
            this.lblSpecTime.ForeColor = ThemeManager.Instance().TextForeColor;
            this.lblSpeHour.ForeColor = ThemeManager.Instance().TextForeColor;
            this.lblSpecMinute.ForeColor = ThemeManager.Instance().TextForeColor;
            this.lblTrailTitle.ForeColor = ThemeManager.Instance().TextForeColor;
            this.expire1RadButton.ForeColor = this.expire2RadButton.ForeColor = this.expire3RadButton.ForeColor = this.expire4RadButton.ForeColor =
            this.lblExpiration.ForeColor = this.isShowPipAreaCheckBox.ForeColor = this.stop_trailCheckBox.ForeColor = this.expirationFlowPanel.ForeColor = ThemeManager.Instance().TextForeColor;

            this.limitCheckBox.ForeColor = ThemeManager.Instance().TextForeColor;
            this.stopLossRadButton.ForeColor = ThemeManager.Instance().TextForeColor;
            this.trailRadButton.ForeColor = ThemeManager.Instance().TextForeColor;

            this.lblExpireMinute.ForeColor = ThemeManager.Instance().TextForeColor;
            this.lblExpireHour.ForeColor = ThemeManager.Instance().TextForeColor;
            this.condition1RadButton.Font = this.condition2RadButton.Font = this.condition3RadButton.Font = this.condition4RadButton.Font = this.lblExeCondition.Font = this.condition5RadButton.Font = this.radBidAskStop.Font = ThemeManager.Instance().NormalFont;
            this.lblSpecTime.Font = ThemeManager.Instance().NormalFont;
            this.lblSpeHour.Font = ThemeManager.Instance().NormalFont;
            this.lblSpecMinute.Font = ThemeManager.Instance().NormalFont;
            this.lblTrailTitle.Font = ThemeManager.Instance().NormalFont;
            this.expire1RadButton.Font = this.expire2RadButton.Font = this.expire3RadButton.Font = this.expire4RadButton.Font = this.pnlIFDoneOCO.Font = this.lblExpiration.Font = this.isShowPipAreaCheckBox.Font = ThemeManager.Instance().NormalFont;
            this.lblExpireHour.Font = ThemeManager.Instance().NormalFont;
            this.lblExpireMinute.Font = ThemeManager.Instance().NormalFont;
            this.dtpExpiration.Font = ThemeManager.Instance().NormalFont;
            this.txtExpireHour.Font = ThemeManager.Instance().NormalFont;
            this.txtExpireMinute.Font = ThemeManager.Instance().NormalFont;
            this.dtpExpiration.Font = ThemeManager.Instance().NormalFont;
        }
        #region From Common base

        /// <summary>
        /// Keeps _enableToolTip in step with the tooltip switch, so the mouse-enter handlers
        /// respect it.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);

            _enableToolTip = enable;
            toolTipCtrlCommon.Active = enable;
        }

        /// <summary>
        /// Sets every localized text for the given culture, then rebuilds the step buttons through
        /// InitInputSetting. It reads usedExeConditions, so InitDataForCbbExeCondition must have
        /// run first.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            dtpExpiration.ApplyLanguage(info);
            dtpExpiration.ApplyLanguage(info);
            ctrlRateAndRateDiff.ApplyLanguage(info);

            ResourceManager resourceManagerFormName = new ResourceManager(typeof(Languages.Order));
            ResourceManager resourceManagerBtn = new ResourceManager(typeof(Languages.HRSFX067000));

            this.lblExeCondition.Text = resourceManagerFormName.GetString("ExecutionCondition", info);
            this.lblSpecTime.Text = resourceManagerFormName.GetString("SpecifiedTime2", info);
            this.lblSpeHour.Text = resourceManagerFormName.GetString("h", info);
            this.lblSpecMinute.Text = resourceManagerFormName.GetString("m", info);

            this.lblExpireHour.Text = resourceManagerFormName.GetString("h", info);
            this.lblExpireMinute.Text = resourceManagerFormName.GetString("m", info);

            this.lblExpiration.Text = resourceManagerFormName.GetString("ValidityPeriod", info);

            this.limitClearButton.Text = this.btnTrailValue_1.Text = resourceManagerFormName.GetString("Clear", info);
            this.lblTrailTitle.Text = resourceManagerFormName.GetString("TrailTitle", info);

            this.limitCheckBox.Text = resourceManagerFormName.GetString("Limit", info);
            this.stopLossRadButton.Text = resourceManagerBtn.GetString("StopLoss", info);
            this.trailRadButton.Text = resourceManagerBtn.GetString("Trail", info);
            this.isShowPipAreaCheckBox.Text = resourceManagerBtn.GetString("IfDoneOco", info);
            this.stop_trailCheckBox.Text = resourceManagerFormName.GetString("Limit2", info);

            // In the four- and five-entry lists the last condition radio holds Normal_BidAskStop.
            // When sellBuyType is 2, that radio gets the OverShoot2 text and radBidAskStop gets
            // BidAskStop; for any other value the two texts are swapped. A three-entry list leaves
            // the condition radios unchanged.
            if (this.m_OrderParams.sellBuyType == 2)
            {
                if (usedExeConditions.Length == 4) this.condition4RadButton.Text = resourceManagerFormName.GetString("OverShoot2", info);
                else if (usedExeConditions.Length == 5) this.condition5RadButton.Text = resourceManagerFormName.GetString("OverShoot2", info);
                this.radBidAskStop.Text = resourceManagerFormName.GetString("BidAskStop", info);
            }
            else
            {
                if (usedExeConditions.Length == 4) this.condition4RadButton.Text = resourceManagerFormName.GetString("BidAskStop", info);
                else if (usedExeConditions.Length == 5) this.condition5RadButton.Text = resourceManagerFormName.GetString("BidAskStop", info);
                this.radBidAskStop.Text = resourceManagerFormName.GetString("OverShoot2", info);
            }

            InitInputSetting();
        }

        /// <summary>
        /// Forwards the theme to the expiration picker after the base class.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            dtpExpiration.ApplyTheme(theme);
            dtpExpiration.ApplyTheme(theme);
        }

        #endregion

        #endregion Overrided
        #region Events

        private void cbbExpiration_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the hour boxes of both time rows. Non-numeric text is cleared, and a value
        /// above 23, such as "25", becomes "00".
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
            {
                ((TextBox)sender).Text = "00";
            }
        }

        /// <summary>
        /// Blocks every key except digits and control keys such as Backspace; the TextChanged
        /// handler still checks text that arrives by other means.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same rule for minutes: a value above 59, such as "75", becomes "00".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
            {
                ((TextBox)sender).Text = "00";
            }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs setup once. It fills the radio arrays and runs Init and InitForPip. For a Normal
        /// order with follow-up legs, it checks the pip area and the leg boxes to match those legs
        /// and loads their widths. Last, it shows or hides the BidAskStop choices according to the
        /// operation setting.
        /// </summary>
        private void CtrlCommon_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                int index = 0;
                this.conditionInputs[index++] = this.condition1RadButton;
                this.conditionInputs[index++] = this.condition2RadButton;
                this.conditionInputs[index++] = this.condition3RadButton;
                this.conditionInputs[index++] = this.condition4RadButton;
                this.conditionInputs[index++] = this.condition5RadButton;

                index = 0;
                this.expirationInputs[index++] = this.expire1RadButton;
                this.expirationInputs[index++] = this.expire2RadButton;
                this.expirationInputs[index++] = this.expire3RadButton;
                this.expirationInputs[index++] = this.expire4RadButton;

                Init();
                InitForPip();

                // Only Normal orders with more than one leg in the parent's ChangeOrderParas have
                // follow-up widths to show.
                if ((m_OrderParams.orderMethod == (int)OrderParams.OrderMethod.Normal) && (_parentForm.ChangeOrderParas.ListOrderParas.Count > 1))
                {
                    // With two legs, the single follow-up leg's condition decides:
                    // Normal_SpecifiedRate checks the limit box, StopLoss or BidAskStop checks
                    // stop/trail with the matching radio, and any other condition is treated as
                    // trail.
                    if (_parentForm.ChangeOrderParas.ListOrderParas.Count == 2)
                    {
                        if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_SpecifiedRate)
                        {
                            isShowPipAreaCheckBox.Checked = true;

                            limitCheckBox.Checked = true;
                            stop_trailCheckBox.Checked = false;
                        }
                        else if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss || _parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_BidAskStop)
                        {
                            isShowPipAreaCheckBox.Checked = true;

                            limitCheckBox.Checked = false;
                            if (_parentForm.ChangeOrderParas.ListOrderParas[1].executionCondition == (int)OrderParams.OrderType.Normal_StopLoss)
                            {
                                stopLossRadButton.Checked = true;
                            }
                            else
                            {
                                radBidAskStop.Checked = true;
                            }
                            trailRadButton.Checked = false;
                            stop_trailCheckBox.Checked = true;
                        }
                        else
                        {
                            isShowPipAreaCheckBox.Checked = true;

                            limitCheckBox.Checked = false;
                            stopLossRadButton.Checked = false;
                            trailRadButton.Checked = true;
                            stop_trailCheckBox.Checked = true;
                        }
                    }
                    else if (_parentForm.ChangeOrderParas.ListOrderParas.Count == 3)
                    {
                        // Three legs check both sides and make SetDataForPip read legs 1 and 2.
                        isShowPipAreaCheckBox.Checked = true;

                        limitCheckBox.Checked = true;
                        stop_trailCheckBox.Checked = true;

                        isDoneOrOCO = true;
                    }

                    SetDataForPip();
                }

                ctrlRateAndRateDiff.AddEventOnLoaded();

                // The BidAskStop condition radio, wherever it sits in the list, is shown only when
                // OperationSetting.BidAskStop is 1.
                for (int i = 0; i < usedExeConditions.Length; i++)
                {
                    if (usedExeConditions[i] == (int)OrderParams.OrderType.Normal_BidAskStop)
                    {
                        if (OperationSetting.Instance().BidAskStop == 1)
                        {
                            conditionInputs[i].Visible = true;
                        }
                        else
                        {
                            conditionInputs[i].Visible = false;
                        }
                        break;
                    }
                }

                // The group boxes are 109 pixels high while radBidAskStop stays visible and 93
                // pixels when it is hidden.
                if (isShowBidAskStop || OperationSetting.Instance().BidAskStop == 1)
                {
                    stop_trailGroupBox.Height = 109;
                    limitGroupBox.Height = 109;
                }
                else
                {
                    radBidAskStop.Visible = false;
                    stop_trailGroupBox.Height = 93;
                    limitGroupBox.Height = 93;
                }
            }
        }

        /// <summary>
        /// Keeps ExpireDate in step with the picker, so a later switch of expiration type can
        /// restore it.
        /// </summary>
        private void dtpExpiration_ValueChanged(object sender, EventArgs e)
        {
            this.ExpireDate = dtpExpiration.SelectedDayValue;
        }

        /// <summary>
        /// Shows the tooltip of a disabled child of panelCommon under the mouse, at the cursor
        /// hot-spot offset plus 20 pixels down relative to that child, and starts timer1 to hide
        /// it. A non-null _currentToolTipControl stops it from showing again while over the same
        /// child; moving off all children hides the tooltip and allows showing again.
        /// </summary>
        private void panelCommon_MouseMove(object sender, MouseEventArgs e)
        {
            if (!(this.panelCommon.GetChildAtPoint(e.Location) == null))
            {
                Control currentControl = null;

                currentControl = this.panelCommon.GetChildAtPoint(e.Location);

                if (!(currentControl == null))
                    if (!currentControl.Enabled && this._currentToolTipControl == null && this._isShowed == true)
                    {
                        string toolTipText = this.toolTipCtrlCommon.GetToolTip(currentControl);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        this.toolTipCtrlCommon.Show(toolTipText, currentControl, x, y + 20);
                        this._currentToolTipControl = currentControl;
                        this._isTimer = true;
                        timer1.Start();
                    }
            }
            else
            {
                if (this._currentToolTipControl != null)
                {
                    this.toolTipCtrlCommon.Hide(this._currentToolTipControl);
                    this._isTimer = false;
                    this._isShowed = true;
                    timer1.Stop();
                }
                this._currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the panel hides any tooltip, stops the timer and allows showing again.
        /// </summary>
        private void panelCommon_MouseLeave(object sender, EventArgs e)
        {
            if (this._currentToolTipControl != null)
            {
                this.toolTipCtrlCommon.Hide(this._currentToolTipControl);
                this._isTimer = false;
                timer1.Stop();
            }
            this._currentToolTipControl = null;

            this._isShowed = true;
        }
        /// <summary>
        /// Shows the picker's tooltip 2 pixels below its bottom edge for 5000 ms and remembers the
        /// picker as the current tooltip control.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control currentControl = datePicker;
            string toolTipText = this.toolTipCtrlCommon.GetToolTip(currentControl);
            int x = Cursor.Current.HotSpot.X;
            int y = datePicker.Height + 2;
            this.toolTipCtrlCommon.Show(toolTipText, currentControl, x, y,5000);
            this._currentToolTipControl = currentControl;
        }

        /// <summary>
        /// Hides the tooltip shown by ShowToolTipOnDatePicker, if one is showing.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (this._currentToolTipControl != null)
            {
                this.toolTipCtrlCommon.Hide(this._currentToolTipControl);
            }
            this._currentToolTipControl = null;
        }
        /// <summary>
        /// With the 1000 ms interval set in Init, the third tick hides the tooltip after about
        /// three seconds and sets _isShowed to false, so panelCommon_MouseMove does not reopen it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this._second++;

            if (this._second == 3)
            {
                this.toolTipCtrlCommon.Hide(this._currentToolTipControl);
                this._second = 0;
                this._isTimer = false;
                timer1.Stop();
                this._isShowed = false;
            }
        }

        /// <summary>
        /// Every key press on the picker is swallowed.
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
        /// Runs when a condition radio changes, and only the newly checked radio acts. It lays out
        /// the panels for the condition; after loading, it routes an OCO order to the OCO control
        /// or recalculates the rate, then raises RaiseEventUpdateExpectedProfitLoss.
        /// </summary>
        private void conditionInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton input = (RadioButton)sender;

            // Unchecking also raises CheckedChanged, so the radio that loses its check is ignored.
            if (input == null || !input.Checked) return;

            // The code is read from the Tag that InitDataForCbbExeCondition placed on the radio.
            ShowHideControlsByExeCondition(int.Parse(input.Tag.ToString()));

            if (m_IsLoadComplete)
            {
                // OCO hands the update to the parent's OCO control instead of recalculating the
                // rate here.
                // In an IF-OCO order the OCO legs are the OCO panel inside ifOcoUserCtrl.
                CtrlChangeOrderOCO ocoPanel = _parentForm.ocoUserCtrl
                    ?? (_parentForm.ifOcoUserCtrl != null ? _parentForm.ifOcoUserCtrl.OcoControl : null);
                // If neither OCO control exists, the rate is recalculated here even for an OCO
                // order.
                if (OrderMethod == (int)OrderParams.OrderMethod.OCO && ocoPanel != null)
                {
                    ocoPanel.UpdateStatusOCO2();
                }
                else
                {
                    CalculateRateOrRatePip();
                }
            }

            if (RaiseEventUpdateExpectedProfitLoss != null && m_IsLoadComplete)
            {
                RaiseEventUpdateExpectedProfitLoss(this, new EventArgs());
            }

        }

        /// <summary>
        /// Runs for the newly checked expiration radio. It lays out the expiration row under
        /// suspended layout, then restores the picker from ExpireDate or clears it.
        /// </summary>
        private void expirationInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton input = (RadioButton)sender;

            if (input == null || !input.Checked) return;

            // Assigning the radio's own code checks the same radio again, which is already checked
            // and so raises no further event.
            this.ExpirationTypeValue = int.Parse(input.Tag.ToString());

            int exe = this.ExpirationTypeValue;

            this.SuspendLayout();

            ShowHideControlsByExpiration(exe);

            this.ResumeLayout();

            // Without a remembered date the picker is emptied, so ValidateInputtedInfor asks for a
            // date under Specify_Time or Release_Time.
            if (!this.ExpireDate.HasValue)
            {
                this.dtpExpiration.SelectedDayText = null;
                this.dtpExpiration.ResetEmptyTime();
            }
            else
            {
                this.dtpExpiration.SelectedDayValue = this.ExpireDate.Value.Date;
            }
        }

        /// <summary>
        /// Shared by all four hour and minute boxes. Disabling a box moves its text into Tag and
        /// empties it, and enabling it puts non-empty Tag text back, so a typed time survives a
        /// switch to Specify_Time and back.
        /// </summary>
        private void txtHour_EnabledChanged(object sender, EventArgs e)
        {
            TextBox input = (TextBox)sender;

            if (input == null) return;
            if (input.Enabled)
            {
                if (input.Tag != null && input.Tag.ToString() != string.Empty)
                {
                    input.Text = input.Tag.ToString();
                }
            }
            else
            {
                input.Tag = input.Text;
                input.Text = string.Empty;
            }
        }

        /// <summary>
        /// Adds the clicked menu number to nudTrailWidth in steps of the smallest decimal. With
        /// DecimalPlaceFormat 3, the item "5" adds 0.005, and a sum above Maximum sets the value to
        /// Maximum. An item whose text is not an integer resets the width to 0.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int currentLotSize = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref currentLotSize))
            {
                decimal addValue = (decimal)System.Math.Pow(10, -this.nudTrailWidth.DecimalPlaceFormat);

                if (this.nudTrailWidth.Maximum < this.nudTrailWidth.Value + currentLotSize * addValue)
                {
                    this.nudTrailWidth.Value = this.nudTrailWidth.Maximum;
                }
                else
                {
                    this.nudTrailWidth.Value += ((Decimal)currentLotSize * addValue);
                }

                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            }
            else
            {
                this.nudTrailWidth.Value = 0;
            }
        }

        /// <summary>
        /// Opens the trail menu 15 pixels to the right of the click point unless m_IsAutoClose is
        /// set; otherwise it sets m_IsAutoClose and clears m_IsMenuShowed.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsTrailList.Show(btnTrailValueNew_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Sets up the step buttons: the trail-width buttons and menu, the rate control's own
        /// inputs, then the three limit buttons and the three stop/trail buttons through the same
        /// helper.
        /// </summary>
        public void InitInputSetting()
        {
            CommonUtility.SetupTrailButtons(btnTrailValueNew_1, btnTrailValueNew_2, btnTrailValueNew_3, btnTrailValueNew_Extend, ctmnsTrailList, _culInfo);

            if (ctrlRateAndRateDiff != null)
            {
                ctrlRateAndRateDiff.InitInputSetting();
            }

            // The array is reused for the second group by overwriting its three slots.
            Button[] btns = new Button[] { limitClearButton, limitAddButton, limitSubButton };
            CommonUtility.SetupTrailButtonArray(btns, _culInfo);

            btns[0] = btnTrailValue_1;
            btns[1] = btnTrailValue_2;
            btns[2] = btnTrailValue_3;
            CommonUtility.SetupTrailButtonArray(btns, _culInfo);
        }

        /// <summary>
        /// Shared Click handler for the step buttons, routed by the sender's Name. Limit buttons
        /// add whole pips, the three trail-width buttons add in the smallest decimal step, and the
        /// remaining buttons add to the stop-loss or trail box, whichever is active. A button whose
        /// text is not an integer clears its target instead.
        /// </summary>
        private void btnButtonActionValue_Click(object sender, EventArgs e)
        {
            //pip width
            if (((PCButton)sender).Name == limitClearButton.Name || ((PCButton)sender).Name == limitAddButton.Name || ((PCButton)sender).Name == limitSubButton.Name)
            {
                int currentLotSize = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref currentLotSize))
                {
                    // Whole-number step with clamping: with Value 999999995 and a step of 10, the
                    // sum exceeds Maximum 999999999, so the value is set to Maximum.
                    if (this.limitNumbericUpDown.Maximum < limitNumbericUpDown.Value + ((Decimal)currentLotSize))
                    {
                        this.limitNumbericUpDown.Value = this.limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        this.limitNumbericUpDown.Value += ((Decimal)currentLotSize);
                    }
                }
                else
                {
                    // Clearing sets Value to 0 and then empties the edit box, so the box is left
                    // blank instead of showing 0.
                    this.limitNumbericUpDown.Value = 0;
                    this.txtTempLimitWidth.Text = "";
                }
            }
            else if (((PCButton)sender).Name == btnTrailValueNew_1.Name || ((PCButton)sender).Name == btnTrailValueNew_2.Name || ((PCButton)sender).Name == btnTrailValueNew_3.Name)
            {
                int currentLotSize = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref currentLotSize))
                {
                    // The step is scaled by DecimalPlaceFormat: with 2 places, a button labelled
                    // "10" adds 0.10.
                    decimal addValue = (decimal)System.Math.Pow(10, -this.nudTrailWidth.DecimalPlaceFormat);

                    if (this.nudTrailWidth.Maximum < this.nudTrailWidth.Value + currentLotSize * addValue)
                    {
                        this.nudTrailWidth.Value = this.nudTrailWidth.Maximum;
                    }
                    else
                    {
                        this.nudTrailWidth.Value += ((Decimal)currentLotSize * addValue);
                    }
                }
                else
                {
                    this.nudTrailWidth.Value = 0;
                    this.txtTempTrailWidth2.Text = "";
                }
            }
            //stop loss / trail
            else
            {
                int currentLotSize = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref currentLotSize))
                {
                    // trailRadButton decides the target; otherwise the stop-loss box, which serves
                    // both stop-loss and BidAskStop, receives whole pips.
                    if (this.trailRadButton.Checked)
                    {
                        decimal addValue = (decimal)System.Math.Pow(10, -this.trailNumbericUpDown.DecimalPlaceFormat);

                        if (this.trailNumbericUpDown.Maximum < this.trailNumbericUpDown.Value + currentLotSize * addValue)
                        {
                            this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Maximum;
                        }
                        else
                        {
                            this.trailNumbericUpDown.Value += ((Decimal)currentLotSize * addValue);
                        }
                    }
                    else
                    {
                        if (this.stoplossNumbericUpDown.Maximum < this.stoplossNumbericUpDown.Value + ((Decimal)currentLotSize))
                        {
                            this.stoplossNumbericUpDown.Value = this.stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {
                            this.stoplossNumbericUpDown.Value += ((Decimal)currentLotSize);
                        }
                    }
                }
                else
                {
                    // Clearing targets whichever radio is checked; with neither checked, nothing
                    // changes.
                    if (this.stopLossRadButton.Checked || radBidAskStop.Checked)
                    {
                        this.stoplossNumbericUpDown.Value = 0;
                        this.txtTempStopWidth.Text = "";
                    }
                    else if (this.trailRadButton.Checked)
                    {
                        this.trailNumbericUpDown.Value = 0;
                        this.txtTempTrailWidth.Text = "";
                    }
                }
            }
        }

        #endregion Events

        /// <summary>
        /// After the menu closes, m_IsAutoClose is reset only if btnTrailValueExtend_Click had
        /// opened the menu.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Shared Paint handler that draws a border through FormHelper for the labels and flow
        /// panels wired to it.
        /// </summary>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// The pip area's visibility follows the check box, and hiding it can show a warning.
        /// </summary>
        private void isShowPipAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlIFDoneOCO.Visible = this.isShowPipAreaCheckBox.Checked;
            ShowWarningWhenHidePipArea();
        }

        /// <summary>
        /// Warns only when the area is hidden while a limit or stop/trail leg is still checked; the
        /// leg check boxes keep their state.
        /// </summary>
        private void ShowWarningWhenHidePipArea()
        {
            if (!this.isShowPipAreaCheckBox.Checked)
            {
                if (this.limitCheckBox.Checked || this.stop_trailCheckBox.Checked)
                {
                    ResourceManager resourceManager = new ResourceManager(typeof(Languages.HRSFX067000));
                    CultureInfo culInfo = this._parentForm.Culture;
                    // No message is shown once the control has been disposed.
                    if (!this.IsDisposed)
                    {
                        CommonUtility.ShowMessage(resourceManager.GetString("8WarningTitle", culInfo), null, resourceManager.GetString("8WarningMess", culInfo), _parentForm);
                    }
                }
            }
        }

        /// <summary>
        /// KeyDown fires before the key edits the text, so startIndex holds the caret position to
        /// restore if the edit is rejected.
        /// </summary>
        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempStopWidth.SelectionStart;
        }

        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempLimitWidth.SelectionStart;
        }

        /// <summary>
        /// Validates the trail edit box against strExpTrailWidth and does nothing when no pattern
        /// was built. A rejected edit brings back the last accepted text and caret position; an
        /// accepted edit becomes the new last text.
        /// </summary>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // Comparing with strTempTrailWidth stops the handler from acting again when it writes
            // the old text back, because that write fires TextChanged with an equal text.
            if (this.txtTempTrailWidth.Text != this.strTempTrailWidth && this.strExpTrailWidth != null)
            {
                String str = ((TextBox)sender).Text;
                Regex validator = new Regex(this.strExpTrailWidth);

                if (!validator.IsMatch(str))
                {
                    this.txtTempTrailWidth.Text = this.strTempTrailWidth;
                    this.txtTempTrailWidth.SelectionStart = startIndex;
                }
                else
                {
                    this.strTempTrailWidth = this.txtTempTrailWidth.Text;
                    // Empty text sets Value to 0, which can write a number into the box, so the
                    // text is emptied again to keep the box blank.
                    if (this.txtTempTrailWidth.Text == string.Empty)
                    {
                        trailNumbericUpDown.Value = 0;
                        this.txtTempTrailWidth.Text = string.Empty;
                    }
                }

            }
        }

        /// <summary>
        /// The same validation for the stop-loss edit box, using strExpStopWidth.
        /// </summary>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempStopWidth.Text != this.strTempStopWidth)
            {
                String str = ((TextBox)sender).Text;
                Regex validator = new Regex(this.strExpStopWidth);

                if (!validator.IsMatch(str))
                {
                    this.txtTempStopWidth.Text = this.strTempStopWidth;
                    this.txtTempStopWidth.SelectionStart = startIndex;
                }
                else
                {
                    this.strTempStopWidth = this.txtTempStopWidth.Text;
                    if (this.txtTempStopWidth.Text == string.Empty)
                    {
                        stoplossNumbericUpDown.Value = 0;
                        this.txtTempStopWidth.Text = string.Empty;
                    }
                }

            }
        }

        /// <summary>
        /// The same validation for the limit edit box, using strExpLimitWidth.
        /// </summary>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempLimitWidth.Text != this.strTempLimitWidth)
            {
                String str = ((TextBox)sender).Text;
                Regex validator = new Regex(this.strExpLimitWidth);

                if (!validator.IsMatch(str))
                {
                    this.txtTempLimitWidth.Text = this.strTempLimitWidth;
                    this.txtTempLimitWidth.SelectionStart = startIndex;
                }
                else
                {
                    this.strTempLimitWidth = this.txtTempLimitWidth.Text;
                    if (this.txtTempLimitWidth.Text == string.Empty)
                    {
                        limitNumbericUpDown.Value = 0;
                        this.txtTempLimitWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the stop-loss and trail boxes: stopLossRadButton shows the stop-loss
        /// box and trailRadButton shows the trail box. The choice follows the sender's name, not
        /// its Checked state, and a sender with neither name leaves the current box visible.
        /// </summary>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            if (rbtn != null)
            {
                if (rbtn.Name.Equals(stopLossRadButton.Name))
                {
                    this.stoplossNumbericUpDown.Visible = true;
                }
                else if (rbtn.Name.Equals(trailRadButton.Name))
                {
                    this.stoplossNumbericUpDown.Visible = false;
                }
                // The trail box is always set to the opposite visibility of the stop-loss box, so
                // only one is shown.
                this.trailNumbericUpDown.Visible = !this.stoplossNumbericUpDown.Visible;
            }
        }

        /// <summary>
        /// The same validation for nudTrailWidth's edit box, also using strExpTrailWidth.
        /// </summary>
        private void txtTempTrailWidth2_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempTrailWidth2.Text != this.strTempTrailWidth2)
            {
                String str = ((TextBox)sender).Text;
                Regex validator = new Regex(this.strExpTrailWidth);

                if (!validator.IsMatch(str))
                {
                    this.txtTempTrailWidth2.Text = this.strTempTrailWidth2;
                    this.txtTempTrailWidth2.SelectionStart = startIndex;
                }
                else
                {
                    this.strTempTrailWidth2 = this.txtTempTrailWidth2.Text;
                    if (this.txtTempTrailWidth2.Text == string.Empty)
                    {
                        nudTrailWidth.Value = 0;
                        this.txtTempTrailWidth2.Text = string.Empty;
                    }
                }

            }
        }

        /// <summary>
        /// Captures the caret of nudTrailWidth's edit box for txtTempTrailWidth2_TextChanged.
        /// </summary>
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidth2.SelectionStart;
        }
    }
}
