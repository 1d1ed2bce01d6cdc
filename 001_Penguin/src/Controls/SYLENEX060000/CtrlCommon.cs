/*
 * Builds the execute-condition part of an order form and turns the user's choices into order data
 * for the parent form. The choices are a condition radio, an expiration radio, a specified date
 * and time, a trail width, and optional limit and stop/trail pip settlement values. On Load,
 * CtrlCommon_Load copies the designer radio buttons into conditionInputs and expirationInputs,
 * then Init picks the conditions for the order method and InitForPip loads pip defaults from the
 * currency pair master. Checking a condition runs conditionInput_CheckedChanged, which rebuilds
 * the visible panels and, once loading is done, updates the parent form and the rate control.
 * SettingString and LoadSetting write and read one comma-separated layout, and GetStatus and
 * SetStatus carry the same state through a CtrlCommonStatus. GetOrderData and
 * GetCompositeOrderData build the orders to send, reading the parent form's lot, side and rates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.AppCode;
using Penguin.Forms;
using Penguin.Controls.HRSFX060000;
using Penguin.Data;
using Penguin.AppCode.Data.Collection;
using System.Collections.Generic;
using Penguin;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.CustomControl;
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;
using CustomCheckBox = Penguin.Controls.CustomCheckbox;
using Themes = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.SYLENEX060000
{
    public class CtrlCommon : ControlBase, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Condition codes offered for the current order method, chosen in
        /// InitDataForExecuteCondition from the arrays below. conditionInputs[i] stands for
        /// usedExeConditions[i], so index i links a button to its code. The field stays null until
        /// Init runs, and UpdateBidAskStopText and SetStatus loop over it.
        /// </summary>
        int[] usedExeConditions;
        // normal, if done, oco: 1-2-3-9-17; normal specifiedTime: 10-11-12
        readonly int[] usedNormalExeConditions = new int[] { (int)Common.ExeCondition._1Normal, (int)Common.ExeCondition._2OpenPositionHigher, (int)Common.ExeCondition._3OpenPositionLower, (int)Common.ExeCondition._9Trail, (int)Common.ExeCondition._17BidAskStop };
        /// <summary>
        /// Condition set for Order_Special_time; with three entries, condition4RadButton and
        /// condition5RadButton stay hidden and Init shows no bid/ask stop condition.
        /// </summary>
        readonly int[] usedNormalSpecifiedTimeExeConditions = new int[] { (int)Common.ExeCondition._10SpecTimeLimit, (int)Common.ExeCondition._11SpecTimeMarket, (int)Common.ExeCondition._12SpecTimeStopLoss };
        readonly int[] usedIfDoneExeConditions = new int[] { (int)Common.ExeCondition._1Normal, (int)Common.ExeCondition._2OpenPositionHigher, (int)Common.ExeCondition._3OpenPositionLower, (int)Common.ExeCondition._9Trail, (int)Common.ExeCondition._17BidAskStop };
        /// <summary>
        /// Condition set for Order_IFD_OCO; it has no _1Normal, so _17BidAskStop is the fourth
        /// entry and lands on condition4RadButton.
        /// </summary>
        int[] usedOCOExeConditions = new int[] { (int)Common.ExeCondition._2OpenPositionHigher, (int)Common.ExeCondition._3OpenPositionLower, (int)Common.ExeCondition._9Trail, (int)Common.ExeCondition._17BidAskStop };
        /// <summary>
        /// Condition set for Order_IFD, even though its name differs from the method it serves; the
        /// five codes match the normal and if-done sets.
        /// </summary>
        readonly int[] usedIfOCOExeConditionCDs = new int[] { (int)Common.ExeCondition._1Normal, (int)Common.ExeCondition._2OpenPositionHigher, (int)Common.ExeCondition._3OpenPositionLower, (int)Common.ExeCondition._9Trail, (int)Common.ExeCondition._17BidAskStop };
        /// <summary>
        /// Expiration codes in button order; InitDataForExpiration writes each one into the Tag and
        /// caption of expire1RadButton to expire4RadButton in this order.
        /// </summary>
        readonly int[] usedExpirations = new int[] { (int)Common.Expiration._3DAY, (int)Common.Expiration._1DAY, (int)Common.Expiration._8Day, (int)Common.Expiration._6TimesPeriod };
        /// <summary>
        /// Filled with condition1RadButton to condition5RadButton in CtrlCommon_Load; the five
        /// slots cover the longest condition set, and slots past usedExeConditions.Length are
        /// hidden.
        /// </summary>
        RadioButton[] conditionInputs = new RadioButton[5];
        /// <summary>
        /// Filled with expire1RadButton to expire4RadButton in CtrlCommon_Load, one slot per entry
        /// of usedExpirations.
        /// </summary>
        RadioButton[] expirationInputs = new RadioButton[4];

        /// <summary>
        /// Condition code that the ExeConditionValue setter was asked to select when no button
        /// carries it; -1 means none. GetStatus reports it once for the specified-time tab and then
        /// resets it to -1.
        /// </summary>
        int previousExeConditionValue = -1;

        /// <summary>
        /// Order parameters passed in by the parent form. Init passes specRateValue and
        /// exeCondition on to the rate control, ResetRate then clears specRateValue, and
        /// InitDefaultValueFromOrderSetting uses exeCondition to preselect a condition.
        /// </summary>
        OrderItem m_OrderParas;
        /// <summary>
        /// Order method code. It picks the condition set in InitDataForExecuteCondition and is
        /// turned into the order sub ID in GetOrderData.
        /// </summary>
        int m_OrderMethod;
        string strExpRateDiff;
        string strExpLotNumber;
        /// <summary>
        /// Caret position taken on KeyDown in a numeric box. When the following TextChanged rejects
        /// the new text, the handler restores the old text and puts the caret back here. All four
        /// boxes share this one field, so it holds whichever box saw the last key.
        /// </summary>
        int startIndex;
        /// <summary>
        /// Set at the end of InitForPip. Until then, condition changes only rebuild the layout and
        /// skip the parent form and rate updates, and CtrlCommon_Load runs its one-time setup while
        /// it is false.
        /// </summary>
        bool m_IsLoadComplete;
        /// <summary>
        /// Tooltip switch saved by Tooltip(bool); AciveToolTipOnControl reads it on each mouse
        /// entry into a date picker.
        /// </summary>
        bool _enableToolTip;
        /// <summary>
        /// Control whose tooltip ShowToolTipOnDatePicker opened, so HideToolTipOnDatePicker knows
        /// what to hide; null when nothing is shown.
        /// </summary>
        Control m_CurrentToolTipControl;
        /// <summary>
        /// Last expiration date picked in dtpExpiration or restored by SetStatus; null means no
        /// date. expirationInput_CheckedChanged puts it back into the picker when the user switches
        /// to a dated expiration type.
        /// </summary>
        DateTime? ExpireDate;
        bool isLoadSetting;
        /// <summary>
        /// Regex patterns checked against the raw text of the limit, stop-loss and trail boxes in
        /// their TextChanged handlers. The trail pattern depends on the pair's decimal digits and
        /// is rebuilt whenever the pair changes.
        /// </summary>
        string strExpLimitWidth;
        string strExpStopWidth;
        string strExpTrailWidth;
        /// <summary>
        /// Edit boxes inside the numeric up-downs, taken from Controls[1] in the constructor.
        /// Keeping them lets the TextChanged handlers see what the user types before the up-down
        /// parses it.
        /// </summary>
        TextBox txtTempLimitWidth;
        TextBox txtTempStopWidth;
        TextBox txtTempTrailWidth;
        TextBox txtTempTrailWidthNew;
        /// <summary>
        /// Last text each edit box accepted. A TextChanged handler puts this text back when new
        /// input fails the pattern, and because it then equals the box text, the re-raised
        /// TextChanged does nothing.
        /// </summary>
        string strTempLimitWidth;
        string strTempStopWidth;
        string strTempTrailWidth;
        string strTempTrailWidthNew;
        /// <summary>
        /// Culture saved by ApplyLanguage and used for the resource lookups that build labels and
        /// header text.
        /// </summary>
        System.Globalization.CultureInfo _culInfo;
        /// <summary>
        /// Parent order form. Much of this control reads its symbol, side, lot, rates, culture and
        /// currency pair box, or calls back into it.
        /// </summary>
        Penguin.Forms.HRSFX060000 _parentForm;
        /// <summary>
        /// Flags read and written by btnTrailValueExtend_Click and ctmnsTrailList_Closed around
        /// showing the trail step menu.
        /// </summary>
        bool m_IsMenuShowed;
        bool m_IsAutoClose;

        #region [Define delegate event]
        /// <summary>
        /// Re-raised with this control as sender whenever ctrlRateAndRateDiff raises its own event
        /// of the same name; Init makes that link.
        /// </summary>
        public event EventHandler RaiseEventUpdateExpectedProfitLoss;
        /// <summary>
        /// Raised at the end of conditionInput_CheckedChanged each time a condition button becomes
        /// checked, including while loading.
        /// </summary>
        public event EventHandler ExeConditionChanged;
        #endregion


        #region [empty definition]
        /// <summary>
        /// True when either settlement box is ticked; in that case GetCompositeOrderData adds one
        /// or two contingent orders after the main one.
        /// </summary>
        public bool IsCompositeOrder {
            get { return limitCheckBox.Checked || stop_trailCheckBox.Checked; }
        }
        public decimal TrailWidth {
            get { return nudTrailWidth.Value; }
        }
        /// <summary>
        /// Parses the rate text held by the rate control; TryParse leaves 0 when the text is empty
        /// or not a number.
        /// </summary>
        public decimal SpecRateValue {
            get
            {
                decimal specRate = 0;
                decimal.TryParse(ctrlRateAndRateDiff.GetInfo().SpecRate, out specRate);
                return specRate;
            }
        }
        /// <summary>
        /// Returns the Tag of the first checked condition button as an int, or -1 when none is
        /// checked.
        /// </summary>
        public int ExeConditionValue {
            get
            {
                int exeCondition = -1;
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    if (conditionInputs[i].Checked)
                    {
                        int.TryParse(conditionInputs[i].Tag.ToString(), out exeCondition);
                        break;
                    }
                }
                return exeCondition;
            }
            set
            {
                // Selects the button whose Tag equals the code. int.Equals(object) matches only a
                // boxed int of the same value, and InitDataForExecuteCondition stores the codes as
                // boxed ints.
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    if (value.Equals(conditionInputs[i].Tag))
                    {
                        // The handler is unhooked while setting Checked and then called by hand
                        // below, so it runs exactly once. The manual call also runs when the
                        // button was already checked, because setting Checked to an unchanged
                        // value raises no event.
                        conditionInputs[i].CheckedChanged -= conditionInput_CheckedChanged;
                        conditionInputs[i].Checked = true;
                        conditionInputs[i].CheckedChanged += conditionInput_CheckedChanged;
                        // The handler receives the button as sender; it ignores the args, so
                        // passing null is enough.
                        conditionInput_CheckedChanged(conditionInputs[i], null);
                        return;
                    }
                }
                // No visible button carries the code. The first button is checked instead, and the
                // requested code is kept in previousExeConditionValue so GetStatus can still
                // report it.
                if (conditionInputs.Length != 0)
                {
                    conditionInputs[0].Checked = true;
                    previousExeConditionValue = value;
                }
            }
        }
        public string HourValue {
            get { return txtHour.Text; }
        }
        public string MinuteValue {
            get { return txtMinute.Text; }
        }
        public string ExpireHourValue {
            get { return txtExpireHour.Text; }
        }
        public string ExpireMinuteValue {
            get { return txtExpireMinute.Text; }
        }
        public DateTime SpecTimeValue {
            get { return dtpSpecTime.SelectedDayValue; }
        }
        public DateTime ExpirationTimeValue {
            get { return dtpExpiration.SelectedDayValue; }
        }
        /// <summary>
        /// Works like ExeConditionValue over expirationInputs. The setter relies on the normal
        /// CheckedChanged event and does nothing when no Tag matches, so the current choice stays.
        /// </summary>
        public int ExpirationTypeValue {
            get
            {
                int expirationType = -1;
                for (int i = 0; i < expirationInputs.Length; i++)
                {
                    if (expirationInputs[i].Checked)
                    {
                        int.TryParse(expirationInputs[i].Tag.ToString(), out expirationType);
                        break;
                    }
                }
                return expirationType;
            }
            set
            {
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
        public decimal LimitPip {
            get { return limitNumbericUpDown.Value; }
        }
        public decimal StopLossPip {
            get { return stoplossNumbericUpDown.Value; }
        }
        public decimal TrailPip {
            get { return trailNumbericUpDown.Value; }
        }
        #endregion

        #region [Constructor of CtrlCommonOrder]
        /// <summary>
        /// The parent form and order parameters must be stored before InitializeComponent, because
        /// designer-wired handlers and the later Load setup read them. SetThemes comes after
        /// InitializeComponent because it styles the controls that method creates.
        /// </summary>
        public CtrlCommon(int orderMethod, OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm)
        {
            _parentForm = parentForm;
            m_OrderParas = orderParas;
            m_OrderMethod = orderMethod;
            InitializeComponent();
            SetThemes();

            // In a WinForms up-down, Controls[1] is the edit box. The casts assume that layout,
            // and the captured boxes are watched by the pattern-checking handlers hooked in
            // InitForPip.
            txtTempTrailWidthNew = (TextBox)nudTrailWidth.Controls[1];
            txtTempLimitWidth = (TextBox)limitNumbericUpDown.Controls[1];
            txtTempStopWidth = (TextBox)stoplossNumbericUpDown.Controls[1];
            txtTempTrailWidth = (TextBox)trailNumbericUpDown.Controls[1];

            // Any change to the settlement boxes or their values rebuilds the parent form's header
            // text straight away.
            limitCheckBox.Click += UpdateQuickOrderHeaderText;
            stop_trailCheckBox.Click += UpdateQuickOrderHeaderText;
            limitNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;
            stoplossNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;
            trailNumbericUpDown.ValueChanged += UpdateQuickOrderHeaderText;

            // The same image is used for the enabled and disabled states, so the extend button
            // looks the same either way.
            btnTrailValueNew_Extend.Image = Properties.Resources.lot_tri;
            btnTrailValueNew_Extend.ImageDisabled = Properties.Resources.lot_tri;
        }
        #endregion
        #region [When default setting state change or currency pair change, update UI follow to this state]

        //EWO24-246
        //This function is called only when EXE Condition index has been chanaged 
        //This function will set current Header depended on current exe condition
        public void SetHeaderParent()
        {
            // Reuses the header builder with this control as sender; the builder ignores both
            // arguments.
            UpdateQuickOrderHeaderText(this, null);
        }

        //EWO24-246
        //This function will set current Header for QuickOrder depended on Limit/Stop/Trail/Bid Ask Stop
        private void UpdateQuickOrderHeaderText(object sender, EventArgs e)
        {
            // Builds the header from two parts. The first part is "  + <limit text>(<limit
            // value>)" or a resource text followed by dashes. The second part is "  - <stop
            // text>(<stop value>)", a trail text, or a resource text when stop/trail is off. For
            // example, limit ticked at 30 with stop loss at 20 gives "  + <limit text>(30)  -
            // <stop text>(20)". When neither box is ticked the header is empty.
            string strHeaderText = "";
            System.Resources.ResourceManager rm1 = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX067000));

            //First part: "Limit":
            if (!limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                //If the both, neither of "Stop/Trail" Label nor "Limit" Label has been checked
                strHeaderText = String.Empty;
            }
            else
            {
                // The limit value is written with decimal.ToString through string.Format, so it
                // keeps its own scale, for example 30 or 30.5.
                strHeaderText += limitCheckBox.Checked ? string.Format("  + {0}({1})", limitCheckBox.Text, limitNumbericUpDown.Value) : rm1.GetString("N_SYLENEX050101_205", _culInfo) + "  - - - - - - - -";

                //Second part: "Stop/Trail", or "Bid Ask/Stop" or "None"
                string strSecondPartText = "";
                if (stop_trailCheckBox.Checked)
                {
                    if (stopLossRadButton.Checked)
                    {
                        strSecondPartText = string.Format("  - {0}({1})", stopLossRadButton.Text, stoplossNumbericUpDown.Value);
                    }
                    else if (bidAskStopRadButton.Checked)
                    {
                        strSecondPartText = "  - " + string.Format("{0}({1})", stopLossRadButton.Text, stoplossNumbericUpDown.Value);
                    }
                    else //trailRadButton
                    {
                        // The trail value is formatted with "F" plus DecimalPlaceFormat, so 0.5
                        // with 3 places becomes "0.500".
                        strSecondPartText = trailRadButton.Text + "(" + trailNumbericUpDown.Value.ToString("F" + trailNumbericUpDown.DecimalPlaceFormat.ToString());
                    }
                }
                else
                {
                    strSecondPartText = rm1.GetString("N_SYLENEX050101_302", _culInfo);
                }
                strHeaderText += strSecondPartText;
            }
            // The finished text is handed to the parent form, which owns the header; this control
            // keeps no copy.
            _parentForm.SetHeaderText(strHeaderText);
        }

        #region [support for Pip --- Start]
        /// <summary>
        /// One-time pip setup, called from CtrlCommon_Load right after Init. It hooks the pattern
        /// handlers, looks up the current symbol in the currency pair master, and loads the limit,
        /// stop and trail pip defaults from it. It also sets the trail box's range and step, caps
        /// each edit box at 9 characters, and finally marks the control as loaded.
        /// </summary>
        public void InitForPip()
        {
            int pipMaxLengthDefault = 9;
            int trailMaxLengthDefault = 7;

            // The limit and stop patterns allow an optional minus sign, any number of digits, and
            // an optional decimal part.
            strExpLimitWidth = @"^-?\d*(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", pipMaxLengthDefault.ToString());
            strExpStopWidth = @"^-?\d*(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", pipMaxLengthDefault.ToString());

            // Hooked here rather than in the constructor, so the designer's default values and the
            // constructor's setup are not checked against patterns that do not exist yet.
            txtTempLimitWidth.TextChanged += txtTempLimitWidth_TextChanged;
            txtTempStopWidth.TextChanged += txtTempStopWidth_TextChanged;
            txtTempTrailWidth.TextChanged += txtTempTrailWidth_TextChanged;
            txtTempTrailWidthNew.TextChanged += txtTempTrailWidthNew_TextChanged;

            limitNumbericUpDown.KeyDown += nudCloseLimitMargin_KeyDown;
            stoplossNumbericUpDown.KeyDown += nudCloseStopLossMargin_KeyDown;
            trailNumbericUpDown.KeyDown += nudCloseTrailMargin_KeyDown;
            // Lets the limit and stop/trail quick buttons take focus.
            btnTrailValue_2.EnableFocus = btnTrailValue_3.EnableFocus = limitClearButton.EnableFocus = limitAddButton.EnableFocus = limitSubButton.EnableFocus = btnTrailValue_1.EnableFocus = true;

            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

            decimal stadardLot = 0;
            decimal limitPip = 0;
            decimal stopPip = 0;
            decimal trailPip = 0;
            CURRENCYPAIR currencyPair = null;
            String symbolCode = _parentForm.SymbolCode;
            // FindIndex returns -1 when the symbol is not in the master list. In that case
            // currencyPair stays null, the defaults below are skipped and the trail pattern is not
            // built here.
            int currencyPairs = CurencyPairs.Instance().Master.FindIndex(delegate(CURRENCYPAIR curTemp)
                                            {
                                                return (curTemp.SymbolCode == symbolCode);
                                            });
            if (currencyPairs >= 0)
            {
                currencyPair = CurencyPairs.Instance().Master[currencyPairs];
                // The finished trail pattern allows at most DecimalEffectiveDigit decimals; with 3
                // digits it ends up as ^-?\d*(\.\d{0,3})?$.
                trailMaxLengthDefault = trailMaxLengthDefault - int.Parse(currencyPair.DecimalEffectiveDigit);
                this.strExpTrailWidth = @"^-?\d*(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", trailMaxLengthDefault.ToString());
                this.strExpTrailWidth = strExpTrailWidth.Replace("<decimalplaceholder>", currencyPair.DecimalEffectiveDigit);
            }
            // Both branches load the same pip defaults; only the first one also parses the
            // standard lot number. Which branch runs depends on whether the order parameters
            // already carry a lot value.
            if (m_OrderParas == null || String.IsNullOrEmpty(m_OrderParas.lotValue))
            {
                if (currencyPair != null)
                {
                    decimal.TryParse(currencyPair.StardardLotNumber, out stadardLot);
                    decimal.TryParse(currencyPair.LimitPip, out limitPip);
                    decimal.TryParse(currencyPair.StopPip, out stopPip);
                    decimal.TryParse(currencyPair.TrailPip, out trailPip);

                    // TryParse leaves 0 for a blank or non-numeric master value, so the boxes then
                    // show 0.
                    limitNumbericUpDown.Value = limitPip;
                    stoplossNumbericUpDown.Value = stopPip;
                    // The scale is 10 raised to the pair's decimal digits. With 3 digits it is
                    // 1000, which gives Maximum 9999999 / 1000 = 9999.999, Increment 0.001 and 3
                    // decimal places.
                    decimal iDecimalDigit = (decimal)Math.Pow(10, int.Parse(currencyPair.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = (decimal)9999999 / iDecimalDigit;
                    trailNumbericUpDown.Minimum = (decimal)0;
                    trailNumbericUpDown.Increment = (decimal)1 / iDecimalDigit;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(currencyPair.DecimalEffectiveDigit);

                    // An empty master TrailPip leaves the trail box blank instead of showing 0.
                    if (String.IsNullOrEmpty(currencyPair.TrailPip))
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = String.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = trailPip;
                    }
                }
            }
            else
            {
                // Same steps as above, for order parameters that already carry a lot value.
                if (currencyPair != null)
                {
                    decimal.TryParse(currencyPair.LimitPip, out limitPip);
                    decimal.TryParse(currencyPair.StopPip, out stopPip);
                    decimal.TryParse(currencyPair.TrailPip, out trailPip);

                    limitNumbericUpDown.Value = limitPip;
                    stoplossNumbericUpDown.Value = stopPip;
                    decimal iDecimalDigit = (decimal)Math.Pow(10, int.Parse(currencyPair.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = (decimal)9999999 / iDecimalDigit;
                    trailNumbericUpDown.Minimum = (decimal)0;
                    trailNumbericUpDown.Increment = (decimal)1 / iDecimalDigit;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(currencyPair.DecimalEffectiveDigit);

                    if (String.IsNullOrEmpty(currencyPair.TrailPip))
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = String.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = trailPip;
                    }
                }
            }
            ((TextBox)limitNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)trailNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)stoplossNumbericUpDown.Controls[1]).MaxLength = 9;
            // The designer starts this box checked, so unchecking it raises
            // isShowPipAreaCheckBox_CheckedChanged, which hides pnlIFDoneOCO.
            isShowPipAreaCheckBox.Checked = false;
            // From here on, condition changes also update the parent form and recalculate the
            // rate, and later Load events skip the setup.
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// Reloads pip defaults after a currency pair change. It rebuilds the trail pattern, resets
        /// the limit, stop and trail values from the master, and resets the trail box's range, step
        /// and decimals. It also sets DecimalPlaceFormat, which btnIFValue_Click uses as its step
        /// size.
        /// </summary>
        public void UpdatePipByCurrencyPair()
        {
            // Unlike InitForPip, this looks the pair up through GetMasterCurrencyPair and uses the
            // result straight away.
            CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.SymbolCode);
            int trailMaxLengthDefault = 7;
            trailMaxLengthDefault = trailMaxLengthDefault - int.Parse(currencyPair.DecimalEffectiveDigit);
            this.strExpTrailWidth = @"^-?\d*(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", trailMaxLengthDefault.ToString());
            this.strExpTrailWidth = strExpTrailWidth.Replace("<decimalplaceholder>", currencyPair.DecimalEffectiveDigit);
            decimal limitPip = 0;
            decimal stopPip = 0;
            decimal trailPip = 0;
            decimal.TryParse(currencyPair.LimitPip, out limitPip);
            decimal.TryParse(currencyPair.StopPip, out stopPip);
            decimal.TryParse(currencyPair.TrailPip, out trailPip);

            // Setting these values overwrites what the user typed for the previous pair.
            limitNumbericUpDown.Value = limitPip;
            stoplossNumbericUpDown.Value = stopPip;
            decimal iDecimalDigit = (decimal)Math.Pow(10, int.Parse(currencyPair.DecimalEffectiveDigit));
            trailNumbericUpDown.Maximum = (decimal)9999999 / iDecimalDigit;
            trailNumbericUpDown.Minimum = (decimal)0;
            trailNumbericUpDown.Increment = (decimal)1 / iDecimalDigit;
            trailNumbericUpDown.DecimalPlaces = int.Parse(currencyPair.DecimalEffectiveDigit);
            // btnIFValue_Click and the header text read DecimalPlaceFormat, so it has to follow
            // DecimalPlaces here.
            trailNumbericUpDown.DecimalPlaceFormat = int.Parse(currencyPair.DecimalEffectiveDigit);

            // A blank master TrailPip sets the value to 0 and then blanks the text, so the box
            // shows nothing rather than "0".
            if (String.IsNullOrEmpty(currencyPair.TrailPip))
            {
                trailNumbericUpDown.Value = (decimal)0;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = String.Empty;
            }
            else
            {
                trailNumbericUpDown.Value = trailPip;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = trailPip.ToString();
            }

            // The trail width is filled from the pair's TrailMargin only while it is 0, so a width
            // the user already entered survives the pair change.
            if (nudTrailWidth.Value == 0)
            {
                if (currencyPair != null)
                {
                    // The pattern handler is unhooked during the write, so it does not check this
                    // text against strTempTrailWidthNew.
                    txtTempTrailWidthNew.TextChanged -= txtTempTrailWidthNew_TextChanged;
                    decimal trailMargin = 0;
                    decimal.TryParse(currencyPair.TrailMargin, out trailMargin);
                    nudTrailWidth.Value = trailMargin;
                    txtTempTrailWidthNew.Text = currencyPair.TrailMargin;
                    txtTempTrailWidthNew.TextChanged += txtTempTrailWidthNew_TextChanged;
                }
                else
                {
                    txtTempTrailWidthNew.Text = String.Empty;
                }
            }
        }
        #endregion

        /// <summary>
        /// Relabels the bid/ask stop condition button and the bid/ask stop settlement radio for the
        /// given side. The two get opposite resource texts: for a sell, the condition shows
        /// N_ORDER_1555 and the settlement radio shows N_ORDER_1550, and the other way round for a
        /// buy. The settlement radio describes the contingent order, which GetCompositeOrderData
        /// places on the other side.
        /// </summary>
        public void UpdateBidAskStopText(int sellBuyType)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            // Only the first slot carrying _17BidAskStop is relabeled; the break stops the search
            // there.
            for (int i = 0; i < usedExeConditions.Length; i++)
            {
                if (usedExeConditions[i] == (int)Common.ExeCondition._17BidAskStop)
                {
                    if (sellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        conditionInputs[i].Text = rm.GetString("N_ORDER_1555", _culInfo);
                    }
                    else
                    {
                        conditionInputs[i].Text = rm.GetString("N_ORDER_1550", _culInfo);
                    }
                    break;
                }
            }

            if (sellBuyType == (int)Common.SellBuyType.Sell)
            {
                bidAskStopRadButton.Text = rm.GetString("N_ORDER_1550", _culInfo);
            }
            else
            {
                bidAskStopRadButton.Text = rm.GetString("N_ORDER_1555", _culInfo);
            }
        }

        #region [Get into setting of Struct]
        /// <summary>
        /// Writes the control's state as comma-separated text after the parent form's own setting
        /// text. LoadSetting reads the exe condition at index 2, the specified time at 3, the rate
        /// or trail text at 5, the expiration type at 6 and its date at 7. The pip fields come
        /// last. Empty fields keep these positions fixed for every condition.
        /// </summary>
        public string SettingString()
        {
            string strSetting = "";
            strSetting += _parentForm.SettingString();
            // ExeConditionValue is read once more into a local variable below, so every branch
            // tests the same value.
            strSetting += "," + ExeConditionValue.ToString();
            int _ExeConditionValue = ExeConditionValue;
            // The specified-time field is "<day>.<hour>.<minute>". LoadSetting splits it on '.'
            // and reads year, month and day from its first three parts, then hour and minute.
            if (_ExeConditionValue.Equals((int)Common.ExeCondition._11SpecTimeMarket) || _ExeConditionValue.Equals((int)Common.ExeCondition._10SpecTimeLimit) || _ExeConditionValue.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                // A null SelectedDayText means no date is picked, so the day part is left empty
                // and LoadSetting keeps the picker as it is.
                if (dtpSpecTime.SelectedDayText != null)
                    strSetting += "," + DateTexts.FormatDay(dtpSpecTime.SelectedDayValue) + "." + txtHour.Text + "." + txtMinute.Text;
                else
                    strSetting += "," + "" + "." + txtHour.Text + "." + txtMinute.Text;
            }
            else
            {
                // Writes an empty field so that later fields keep their positions.
                strSetting += ",";
            }

            //support for Pip --- Start
            RateAndRateDiffInfo info = ctrlRateAndRateDiff.GetInfo();
            // Rate conditions write an empty field and then either the specified rate or the rate
            // difference, depending on CheckSpecRateValue. LoadSetting passes field 5 to the rate
            // control as its initial text.
            if (_ExeConditionValue.Equals((int)Common.ExeCondition._2OpenPositionHigher) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._3OpenPositionLower) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._17BidAskStop) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._11SpecTimeMarket) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                if (info.CheckSpecRateValue)
                {
                    strSetting += ",";
                    strSetting += ("," + info.SpecRate);
                }
                else
                {
                    strSetting += ",";
                    strSetting += ("," + info.SpecRateDiff);
                }
            }
            else if (_ExeConditionValue.Equals((int)Common.ExeCondition._9Trail))
            {
                // For _9Trail, field 5 holds the raw text of the trail width box rather than its
                // Value, so a blank box stays blank.
                strSetting += ",";
                strSetting += ("," + ((TextBox)nudTrailWidth.Controls[1]).Text);
            }

            // Conditions with an expiration add the expiration type. _6TimesPeriod is followed by
            // "<day>.<hour>.<minute>", and _8Day by the day alone. For example, _9Trail with _8Day
            // gives "<parent>,9,,,<trail>,<type>,<day>".
            if (_ExeConditionValue.Equals((int)Common.ExeCondition._2OpenPositionHigher) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._3OpenPositionLower) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._17BidAskStop) ||
                _ExeConditionValue.Equals((int)Common.ExeCondition._9Trail))
            {
                int _ExpirationTypeValue = ExpirationTypeValue;
                strSetting += "," + _ExpirationTypeValue;
                if (_ExpirationTypeValue.Equals((int)Common.Expiration._6TimesPeriod))
                {
                    if (dtpExpiration.SelectedDayText != null)
                        strSetting += "," + DateTexts.FormatDay(dtpExpiration.SelectedDayValue) + "." + txtExpireHour.Text + "." + txtExpireMinute.Text;
                    else
                        strSetting += "," + "" + "." + txtExpireHour.Text + "." + txtExpireMinute.Text;
                }
                else if (_ExpirationTypeValue.Equals((int)Common.Expiration._8Day))
                {
                    if (dtpExpiration.SelectedDayText != null)
                        strSetting += "," + DateTexts.FormatDay(dtpExpiration.SelectedDayValue);
                    else
                        strSetting += "," + "";
                }
            }

            //support for Pip --- Start
            if (_ExeConditionValue.Equals((int)Common.ExeCondition._11SpecTimeMarket) ||
               _ExeConditionValue.Equals((int)Common.ExeCondition._10SpecTimeLimit) ||
               _ExeConditionValue.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                // Specified-time conditions add the pip fields: pip area shown, limit ticked,
                // limit value, stop/trail ticked, stop loss chosen, stop value, trail value, and
                // bid/ask stop chosen. The booleans are written by bool.ToString as "True" or
                // "False", which bool.Parse reads back.
                strSetting += "," + isShowPipAreaCheckBox.Checked.ToString();
                strSetting += "," + limitCheckBox.Checked.ToString() + "," + limitNumbericUpDown.Value.ToString();
                strSetting += "," + stop_trailCheckBox.Checked.ToString() + "," + stopLossRadButton.Checked.ToString() + "," + stoplossNumbericUpDown.Value.ToString() + "," + trailNumbericUpDown.Value.ToString() + ","
                              + bidAskStopRadButton.Checked.ToString();
            }
            //support for Pip --- End
            return strSetting;
        }
        #endregion

        #region [Get from setting of Struct]
        /// <summary>
        /// Restores state from SettingString output. The condition is applied first because setting
        /// it rebuilds the panels that the later fields fill in. Each later block reads fixed
        /// indexes for that condition. The method ends by reinitialising the rate control for
        /// conditions that use a rate, then marks that a setting was loaded.
        /// </summary>
        public void LoadSetting(string strSetting)
        {
            // Empty fields stay in the array, so "<parent>,2,,,1.5,<type>" still puts the rate at
            // index 5.
            string[] arrListStr = strSetting.Split(',');
            // Default first argument for the rate control's Initialization; a non-empty field 5
            // replaces it.
            string bidAskOrTrailText = Languages.Order.N_ORDER_1593;
            bool isShowPipCheck = false;
            int __exeCondition = -1;
            try
            {
                // A failed parse leaves -1, so the blocks below that test for a specific condition
                // are skipped. Setting ExeConditionValue also runs conditionInput_CheckedChanged.
                __exeCondition = int.Parse(arrListStr[2]);
                ExeConditionValue = __exeCondition;
            }
            catch { };
            if (__exeCondition.Equals((int)Common.ExeCondition._11SpecTimeMarket) ||
                __exeCondition.Equals((int)Common.ExeCondition._10SpecTimeLimit) ||
                __exeCondition.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                // Splits "<year>.<month>.<day>.<hour>.<minute>". An empty day part keeps the
                // picker as it is, but hour and minute are still copied.
                string[] specTimes = arrListStr[3].Split('.');
                if (!String.IsNullOrEmpty(specTimes[0]))
                    dtpSpecTime.SelectedDayValue = new DateTime(int.Parse(specTimes[0]), int.Parse(specTimes[1]), int.Parse(specTimes[2]));
                txtHour.Text = specTimes[3];
                txtMinute.Text = specTimes[4];

            }
            // Rate conditions read field 4 as the pip-area flag passed to the rate control and
            // field 5 as the rate text.
            if (__exeCondition.Equals((int)Common.ExeCondition._2OpenPositionHigher) ||
                __exeCondition.Equals((int)Common.ExeCondition._3OpenPositionLower) ||
                __exeCondition.Equals((int)Common.ExeCondition._17BidAskStop) ||
                __exeCondition.Equals((int)Common.ExeCondition._11SpecTimeMarket) ||
                __exeCondition.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                // Only "1" or "0" changes the flag; any other text leaves it false.
                if (arrListStr[4].Equals("1"))
                {
                    isShowPipCheck = true;
                }
                else if (arrListStr[4].Equals("0"))
                {
                    isShowPipCheck = false;
                }
                if (!String.IsNullOrEmpty(arrListStr[5]))
                    bidAskOrTrailText = arrListStr[5];
            }
            else if (__exeCondition.Equals((int)Common.ExeCondition._9Trail))
            {
                // Field 5 is copied into the trail edit box and parsed into the value. An empty
                // field blanks the box and leaves the value as it was.
                if (!String.IsNullOrEmpty(arrListStr[5]))
                {
                    ((TextBox)nudTrailWidth.Controls[1]).Text = arrListStr[5];
                    nudTrailWidth.Value = decimal.Parse(arrListStr[5]);
                }
                else
                {
                    ((TextBox)nudTrailWidth.Controls[1]).Text = String.Empty;
                }
            }
            // Field 6 is the expiration type, and setting it runs expirationInput_CheckedChanged.
            // Field 7 is the date, read the same way as the specified time. For _8Day only the day
            // part is used.
            if (__exeCondition.Equals((int)Common.ExeCondition._2OpenPositionHigher) ||
                __exeCondition.Equals((int)Common.ExeCondition._3OpenPositionLower) ||
                __exeCondition.Equals((int)Common.ExeCondition._17BidAskStop) ||
                __exeCondition.Equals((int)Common.ExeCondition._9Trail))
            {
                int  __expirationValue = -1;
                try
                {
                    __expirationValue = int.Parse(arrListStr[6]);
                    ExpirationTypeValue = __expirationValue;
                }
                catch { };
                if (__expirationValue.Equals((int)Common.Expiration._6TimesPeriod))
                {
                    string[] expirationTimes = arrListStr[7].Split('.');
                    if (!String.IsNullOrEmpty(expirationTimes[0]))
                        dtpExpiration.SelectedDayValue = new DateTime(int.Parse(expirationTimes[0]), int.Parse(expirationTimes[1]), int.Parse(expirationTimes[2]));
                    txtExpireHour.Text = expirationTimes[3];
                    txtExpireMinute.Text = expirationTimes[4];
                }
                else if (__expirationValue.Equals((int)Common.Expiration._8Day))
                {
                    string[] expirationTimes = arrListStr[7].Split('.');
                    if (!String.IsNullOrEmpty(expirationTimes[0]))
                        dtpExpiration.SelectedDayValue = new DateTime(int.Parse(expirationTimes[0]), int.Parse(expirationTimes[1]), int.Parse(expirationTimes[2]));
                }
            }
            //support for Pip --- Start
            if (__exeCondition.Equals((int)Common.ExeCondition._11SpecTimeMarket) ||
                __exeCondition.Equals((int)Common.ExeCondition._10SpecTimeLimit) ||
                __exeCondition.Equals((int)Common.ExeCondition._12SpecTimeStopLoss))
            {
                // The pip fields start at index 4 for _10SpecTimeLimit, which writes no rate, and
                // at index 6 for _11 and _12, which write an empty field and a rate first. That is
                // why the two branches use offsets two apart.
                if (__exeCondition.Equals((int)Common.ExeCondition._10SpecTimeLimit))
                {
                    isShowPipAreaCheckBox.Checked = bool.Parse(arrListStr[4]);
                    limitCheckBox.Checked = bool.Parse(arrListStr[5]);
                    limitNumbericUpDown.Value = decimal.Parse(arrListStr[6]);
                    stop_trailCheckBox.Checked = bool.Parse(arrListStr[7]);
                    stopLossRadButton.Checked = bool.Parse(arrListStr[8]);
                    stoplossNumbericUpDown.Value = decimal.Parse(arrListStr[9]);
                    trailNumbericUpDown.Value = decimal.Parse(arrListStr[10]);

                    // Settings written without the bid/ask stop field still load; the trail radio
                    // is then derived from stop loss alone.
                    if (arrListStr.Length > 11)
                    {
                        bidAskStopRadButton.Checked = bool.Parse(arrListStr[11]);
                    }

                    // When neither stop loss nor bid/ask stop is chosen, trail is checked, so one
                    // of the three radios is always checked after loading.
                    trailRadButton.Checked = !(stopLossRadButton.Checked || bidAskStopRadButton.Checked);

                }
                else
                {
                    isShowPipAreaCheckBox.Checked = bool.Parse(arrListStr[6]);
                    limitCheckBox.Checked = bool.Parse(arrListStr[7]);
                    limitNumbericUpDown.Value = decimal.Parse(arrListStr[8]);
                    stop_trailCheckBox.Checked = bool.Parse(arrListStr[9]);
                    stopLossRadButton.Checked = bool.Parse(arrListStr[10]);
                    // For _11 and _12, the bid/ask flag is index 13 and the stop and trail values
                    // are 11 and 12. The radios are set before the values in this branch.
                    if (arrListStr.Length > 13)
                    {
                        bidAskStopRadButton.Checked = bool.Parse(arrListStr[13]);
                    }

                    trailRadButton.Checked = !(stopLossRadButton.Checked || bidAskStopRadButton.Checked);

                    stoplossNumbericUpDown.Value = decimal.Parse(arrListStr[11]);
                    trailNumbericUpDown.Value = decimal.Parse(arrListStr[12]);

                }

            }
            //support for Pip --- End
            if (!__exeCondition.Equals((int)Common.ExeCondition._1Normal) &&
                !__exeCondition.Equals((int)Common.ExeCondition._10SpecTimeLimit) &&
                !__exeCondition.Equals((int)Common.ExeCondition._9Trail))
            {
                // Reinitialises the rate control for every condition except _1Normal,
                // _10SpecTimeLimit and _9Trail, which use no rate. It uses the saved text, the
                // parent's current bid or ask rate, the pair's decimals, and the pip-area flag
                // read above.
                ctrlRateAndRateDiff.Initialization(bidAskOrTrailText, _parentForm.CtrlCurrencyPairBox.GetBidOrAskRate(_parentForm.SellBuyType), _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), isShowPipCheck, _parentForm.SellBuyType, _parentForm.SymbolCode, int.Parse(arrListStr[2]));
            }

            isLoadSetting = true;
        }
        #endregion

        #region [Update text box`s decimal places follow to currenct currency pair]
        /// <summary>
        /// Moves this control to the parent form's current currency pair. It passes the new
        /// decimals and rate to the rate control and rebuilds the trail pattern for those decimals.
        /// It also rescales nudTrailWidth, optionally resets the trail width from TrailMargin, and
        /// then reloads pip defaults. Any exception ends the method silently, leaving the remaining
        /// steps undone.
        /// </summary>
        public void UpdateDecimalPlaces(bool isRefreshFirstRate)
        {
            try
            {
                int __DecimalPlaceHolder = _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
                // The rate control needs the current bid or ask rate for the chosen condition;
                // decimal.Parse throws when the parent form returns no number.
                ctrlRateAndRateDiff.ChangeCurrecyPair(_parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), _parentForm.CurrencyPair.SymbolCode, decimal.Parse(_parentForm.GetBidAskRate(_parentForm.SellBuyType, ExeConditionValue)), isRefreshFirstRate);

                // The pattern allows 10 - decimals integer digits. With 3 decimals it becomes
                // ^-?\d{0,7}(\.\d{0,3})?$.
                int __TotalPlaceHolder = 10 - __DecimalPlaceHolder;
                strExpTrailWidth = @"^-?\d{0,<totallengthplaceholder>}(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", __TotalPlaceHolder.ToString());
                strExpTrailWidth = strExpTrailWidth.Replace("<decimalplaceholder>", __DecimalPlaceHolder.ToString());
                __TotalPlaceHolder = 9;
                strExpRateDiff = @"^-?\d{0,<totallengthplaceholder>}(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", __TotalPlaceHolder.ToString());
                __TotalPlaceHolder = 9;
                strExpLotNumber = @"^-?\d{0,<totallengthplaceholder>}(\.\d{0,<decimalplaceholder>})?$".Replace("<totallengthplaceholder>", __TotalPlaceHolder.ToString());

                // Same scaling as the pip trail box. With 3 decimals, nudTrailWidth gets Maximum
                // 9999.999 and step 0.001.
                decimal iDecimalDigit = (decimal)Math.Pow(10, __DecimalPlaceHolder);
                nudTrailWidth.Maximum = (decimal)9999999 / iDecimalDigit;
                nudTrailWidth.Increment = (decimal)1 / iDecimalDigit;
                nudTrailWidth.DecimalPlaces = __DecimalPlaceHolder;
                nudTrailWidth.DecimalPlaceFormat = __DecimalPlaceHolder;
                // true resets the trail width to the new pair's TrailMargin, or blanks the trail
                // box when the pair is not in the master list. Init passes false, so the first
                // load keeps the designer default.
                if (isRefreshFirstRate)
                {
                    CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                    if (currencyPair != null)
                    {
                        txtTempTrailWidthNew.TextChanged -= txtTempTrailWidthNew_TextChanged;
                        decimal trailMargin = 0;
                        decimal.TryParse(currencyPair.TrailMargin, out trailMargin);
                        nudTrailWidth.Value = trailMargin;
                        txtTempTrailWidth.Text = currencyPair.TrailMargin;
                        txtTempTrailWidthNew.TextChanged += txtTempTrailWidthNew_TextChanged;
                    }
                    else
                    {
                        txtTempTrailWidth.Text = String.Empty;
                    }
                }
                //re-update the trail pip based on decimal place
                UpdatePipByCurrencyPair();
            }
            catch (Exception ex) { }
        }
        #endregion

        #region [Calculate rate or rate pip of currency pair by server]
        /// <summary>
        /// Asks the rate control to recompute its rate and pip fields from the parent's current bid
        /// or ask rate. It does nothing until the parent has finished loading and has a currency
        /// pair box.
        /// </summary>
        public void CalculateRateOrRatePip()
        {
            if (!_parentForm.LoadCompleted)
            {
                return;
            }
            if (_parentForm.CtrlCurrencyPairBox == null)
            {
                return;
            }
            ctrlRateAndRateDiff.CalculateRateOrRatePip(decimal.Parse(_parentForm.GetBidAskRate(_parentForm.SellBuyType, ExeConditionValue)), _parentForm.SellBuyType);
        }
        #endregion

        #region [Reset rate value to init]
        /// <summary>
        /// Clears the order parameters' specified rate after Init has passed it to the rate
        /// control, so later initialisations start without it.
        /// </summary>
        public void ResetRate()
        {
            if (!String.IsNullOrEmpty(m_OrderParas.specRateValue))
                m_OrderParas.specRateValue = null;
        }
        #endregion

        #region [Validate inputted information]
        /// <summary>
        /// Checks the inputs in a fixed order: lot, trigger price, maximum lot, rate, expiration,
        /// trail width, then the specified time and pip boxes. The first failure shows its message
        /// over the parent form and returns false. Any exception returns false with no message.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            try
            {
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.OrderMessages));
                System.Globalization.CultureInfo culInfo = _parentForm.Culture;

                string ____messageTitle = rm.GetString("N_ORDER_4001", culInfo);
                string ____message;
                #region [Validate Order Lot number]
                // A lot of 0 is rejected before anything else is checked.
                if (_parentForm.LotNumberValue == 0)
                {
                    ____message = rm.GetString("N_ORDER_849", culInfo);
                    CommonUtility.ShowMessage(____messageTitle, "", ____message
                                        , _parentForm);
                    return false;

                }
                #endregion
                #region [Validate Execute trigger rate]
                // A zero trigger price is rejected only while the parent form has the trigger
                // price turned on.
                if (_parentForm.ActivePrice == 0 && _parentForm.EnableTriggerPrice)
                {
                    ____message = rm.GetString("N_ORDER_851", culInfo);
                    CommonUtility.ShowMessage(____messageTitle, "", ____message
                                        , _parentForm);
                    return false;
                }
                #endregion
                #region [Validate Lot number value can`t large than max lot number]
                // The maximum comes from the currency pair box; the message gets the maximum and a
                // line break as format arguments.
                int iOrderMaxLot = _parentForm.CtrlCurrencyPairBox.GetOrderMaxLot();
                if (_parentForm.LotNumberValue > iOrderMaxLot)
                {
                    ____message = string.Format(rm.GetString("N_ORDER_829", culInfo), iOrderMaxLot, Environment.NewLine);
                    CommonUtility.ShowMessage(____messageTitle, "", ____message
                                        , _parentForm);
                    return false;
                }
                #endregion
                #region [Validate open position higher/lower]
                // Rate conditions need a rate. The test is against the rate control's text, where
                // an empty string or the exact text "0" fails.
                if (ExeConditionValue == (int)Common.ExeCondition._2OpenPositionHigher ||
                                                ExeConditionValue == (int)Common.ExeCondition._3OpenPositionLower ||
                                                ExeConditionValue == (int)Common.ExeCondition._17BidAskStop ||
                                                ExeConditionValue == (int)Common.ExeCondition._11SpecTimeMarket ||
                                                ExeConditionValue == (int)Common.ExeCondition._12SpecTimeStopLoss)
                {
                    if (String.IsNullOrEmpty(ctrlRateAndRateDiff.GetInfo().SpecRate) ||
                        ctrlRateAndRateDiff.GetInfo().SpecRate.Equals("0"))
                    {
                        ____message = rm.GetString("N_ORDER_845", culInfo);
                        CommonUtility.ShowMessage(____messageTitle, "", ____message
                                            , _parentForm);
                        return false;
                    }
                }
                #endregion
                #region [Validate expiration]
                // Dated expiration types need a picked day; _6TimesPeriod also needs hour and
                // minute.
                if (ExeConditionValue == (int)Common.ExeCondition._2OpenPositionHigher ||
                                               ExeConditionValue == (int)Common.ExeCondition._3OpenPositionLower ||
                                               ExeConditionValue == (int)Common.ExeCondition._17BidAskStop ||
                                               ExeConditionValue == (int)Common.ExeCondition._9Trail)
                {
                    if (ExpirationTypeValue == (int)Common.Expiration._8Day)
                    {
                        if (dtpExpiration.SelectedDayText == null)
                        {
                            ____message = rm.GetString("N_ORDER_846", culInfo);
                            CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                , _parentForm);
                            return false;
                        }
                    }
                    else if (ExpirationTypeValue == (int)Common.Expiration._6TimesPeriod)
                    {
                        if (dtpExpiration.SelectedDayText == null)
                        {
                            ____message = rm.GetString("N_ORDER_846", culInfo);
                            CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                , _parentForm);
                            return false;
                        }
                        if (String.IsNullOrEmpty(txtExpireHour.Text) || String.IsNullOrEmpty(txtExpireMinute.Text))
                        {
                            ____message = rm.GetString("N_ORDER_847", culInfo);
                            CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                , _parentForm);
                            return false;
                        }
                    }
                }

                #endregion
                #region [Validate Trail Width]
                // TrailWidth reads nudTrailWidth.Value, so a blank box, which resets the value to
                // 0, also fails here.
                if (ExeConditionValue == (int)Common.ExeCondition._9Trail)
                {
                    if (TrailWidth == 0)
                    {
                        ____message = rm.GetString("N_ORDER_9017", culInfo);
                        CommonUtility.ShowMessage(____messageTitle, "", ____message
                                            , _parentForm);
                        return false;
                    }

                }
                #endregion
                #region [Validate special time]
                // Specified-time conditions need a day, hour and minute. When the pip area is
                // shown, each ticked settlement value must be non-blank, which is checked on the
                // edit box text because the numeric value alone cannot tell blank from 0.
                if (ExeConditionValue == (int)Common.ExeCondition._11SpecTimeMarket ||
                    ExeConditionValue == (int)Common.ExeCondition._10SpecTimeLimit ||
                    ExeConditionValue == (int)Common.ExeCondition._12SpecTimeStopLoss)
                {
                    if (dtpSpecTime.SelectedDayText == null)
                    {
                        ____message = rm.GetString("N_ORDER_846", culInfo);
                        CommonUtility.ShowMessage(____messageTitle, "", ____message
                                            , _parentForm);
                        return false;
                    }
                    if (String.IsNullOrEmpty(txtHour.Text) || String.IsNullOrEmpty(txtMinute.Text))
                    {
                        ____message = rm.GetString("N_ORDER_847", culInfo);
                        CommonUtility.ShowMessage(____messageTitle, "", ____message
                                            , _parentForm);
                        return false;
                    }

                    //validate pip
                    if (isShowPipAreaCheckBox.Checked == true)
                    {
                        // Limit must have text when limit is ticked.
                        if ((limitCheckBox.Checked == true)
                        && (((TextBox)limitNumbericUpDown.Controls[1]).Text.Equals(String.Empty)))
                        {
                            ____message = rm.GetString("N_ORDER_9034", culInfo);
                            CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                , _parentForm);
                            return false;
                        }
                        if (stop_trailCheckBox.Checked == true)
                        {
                            // Stop loss and bid/ask stop share stoplossNumbericUpDown, so both are
                            // checked against its text.
                            if ((stopLossRadButton.Checked == true || bidAskStopRadButton.Checked == true)
                                && (((TextBox)stoplossNumbericUpDown.Controls[1]).Text.Equals(String.Empty)))
                            {
                                ____message = rm.GetString("N_ORDER_9035", culInfo);
                                CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                    , _parentForm);
                                return false;
                            }
                            if ((trailRadButton.Checked == true)
                                && (((TextBox)trailNumbericUpDown.Controls[1]).Text.Equals(String.Empty)))
                            {
                                ____message = rm.GetString("N_ORDER_9036", culInfo);
                                CommonUtility.ShowMessage(____messageTitle, "", ____message
                                                    , _parentForm);
                                return false;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            { return false; }
            return true;
        }
        #endregion

        #region [Get|set controls status to send data order]
        /// <summary>
        /// Takes a snapshot of the condition, expiration and rate state for SetStatus to restore,
        /// for example when the parent form switches tabs. Dates are stored without their time and
        /// only when the picker has a picked day. Hour and minute come from the specified-time
        /// boxes when isNormalSpecifiedMethod is true and from the expiry boxes otherwise. Any
        /// exception returns null, which SetStatus ignores.
        /// </summary>
        public CtrlCommonStatus GetStatus(bool isNormalSpecifiedMethod)
        {
            try
            {
                CtrlCommonStatus ctrlCommonStatus = new CtrlCommonStatus
                {
                    ExeCondition = ExeConditionValue,
                    ExpirationDate = dtpExpiration.SelectedDayText == null ? null : (DateTime?)ExpirationTimeValue.Date,
                    SpecTime = dtpSpecTime.SelectedDayText == null ? null : (DateTime?)SpecTimeValue.Date,
                    ExpirationType = ExpirationTypeValue
                };
                if (isNormalSpecifiedMethod == true)
                {

                    ctrlCommonStatus.IsFromNormalSpcifiedTab = isNormalSpecifiedMethod;

                    ctrlCommonStatus.Hour = HourValue;
                    ctrlCommonStatus.Minute = MinuteValue;

                    // A condition that could not be selected earlier replaces the selected one
                    // here, and it is cleared so that only one snapshot reports it.
                    if (previousExeConditionValue != -1)
                    {
                        ctrlCommonStatus.ExeCondition = this.previousExeConditionValue;
                        this.previousExeConditionValue = -1;
                    }

                }
                else
                {

                    ctrlCommonStatus.Hour = ExpireHourValue;
                    ctrlCommonStatus.Minute = ExpireMinuteValue;

                }
                // The rate control's info object carries the specified rate, the rate difference,
                // and which of the two is in use.
                ctrlCommonStatus.RateAndRateDiffInfoObj = ctrlRateAndRateDiff.GetInfo();
                ctrlCommonStatus.TrailValue = TrailWidth.ToString();
                return ctrlCommonStatus;
            }
            catch (Exception ex) { return null; }
        }

        public void CopyStatus(CtrlCommon source)
        {
        }
        #endregion

        #region [Set status for CtrlCommon - Start]
        /// <summary>
        /// Restores a GetStatus snapshot. Condition and expiration are set first, because their
        /// handlers rebuild the panels, and for _8Day that also clears the expiry hour and minute.
        /// The texts written afterwards therefore survive. The rate, trail width and condition
        /// captions follow. An exception in any later step ends the method silently.
        /// </summary>
        public void SetStatus(CtrlCommonStatus ctrlCommonStatus, bool willGetNewRate)
        {
            try
            {
                if (ctrlCommonStatus == null)
                    return;

                try
                {
                    // Selecting the condition and expiration runs their CheckedChanged handlers,
                    // which can show, hide and clear boxes written below.
                    ExeConditionValue = ctrlCommonStatus.ExeCondition;
                    ExpirationTypeValue = ctrlCommonStatus.ExpirationType;
                }
                catch (Exception) { }

                System.Resources.ResourceManager rm;

                // Without an expiration date, the picker is emptied and ExpireDate cleared, so
                // switching to a dated type later shows no date.
                if (ctrlCommonStatus.ExpirationDate == null)
                {
                    dtpExpiration.ResetEmptyTime();
                    // The Tag holds the hour and minute for txtExpire_EnabledChanged, which copies
                    // the Tag back into a box when it becomes enabled again.
                    txtExpireHour.Tag = ctrlCommonStatus.Hour;
                    txtExpireMinute.Tag = ctrlCommonStatus.Minute;
                    ExpireDate = null;
                    if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._6TimesPeriod))
                    {
                        txtExpireHour.Text = ctrlCommonStatus.Hour;
                        txtExpireMinute.Text = ctrlCommonStatus.Minute;
                    }
                    else if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._8Day))
                    {
                        txtExpireHour.Text = txtExpireMinute.Text = "";
                    }
                }
                else
                {
                    // With a date, the same day, hour and minute also go into the specified-time
                    // picker and boxes. Those boxes are blanked for _8Day just like the expiry
                    // boxes.
                    ExpireDate = dtpExpiration.SelectedDayValue = ctrlCommonStatus.ExpirationDate.Value.Date;
                    txtExpireHour.Tag = txtExpireHour.Text = ctrlCommonStatus.Hour;
                    txtExpireMinute.Tag = txtExpireMinute.Text = ctrlCommonStatus.Minute;
                    if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._6TimesPeriod))
                    {
                        txtExpireHour.Text = ctrlCommonStatus.Hour;
                        txtExpireMinute.Text = ctrlCommonStatus.Minute;
                    }
                    else if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._8Day))
                    {
                        txtExpireHour.Text = txtExpireMinute.Text = "";
                    }
                    txtHour.Tag = ctrlCommonStatus.Hour;
                    txtMinute.Tag = ctrlCommonStatus.Minute;
                    dtpSpecTime.SelectedDayValue = ctrlCommonStatus.ExpirationDate.Value.Date;
                    if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._6TimesPeriod))
                    {
                        txtHour.Text = ctrlCommonStatus.Hour;
                        txtMinute.Text = ctrlCommonStatus.Minute;
                    }
                    else if (ctrlCommonStatus.ExpirationType.Equals((int)Common.Expiration._8Day))
                    {
                        txtHour.Text = txtMinute.Text = "";
                    }
                }
                // The rate is restored when the condition uses a rate, or when the snapshot holds
                // a specified rate other than 0. decimal.Parse throws on non-numeric text, which
                // ends the method through the outer catch.
                if ((ctrlCommonStatus.ExeCondition != (int)Common.ExeCondition._1Normal
                    && ctrlCommonStatus.ExeCondition != (int)Common.ExeCondition._9Trail
                    && ctrlCommonStatus.ExeCondition != (int)Common.ExeCondition._10SpecTimeLimit)
                    || (!String.IsNullOrEmpty(ctrlCommonStatus.RateAndRateDiffInfoObj.SpecRate)
                        && decimal.Parse(ctrlCommonStatus.RateAndRateDiffInfoObj.SpecRate) != 0))
                {
                    // CheckSpecRateValue selects which of the two values is put back: the rate
                    // itself or the rate difference.
                    if (ctrlCommonStatus.RateAndRateDiffInfoObj.CheckSpecRateValue)
                    {
                        ctrlRateAndRateDiff.UpdateRate(ctrlCommonStatus.RateAndRateDiffInfoObj.SpecRate);
                    }
                    else
                    {
                        ctrlRateAndRateDiff.UpdateRateDiff(ctrlCommonStatus.RateAndRateDiffInfoObj.SpecRateDiff);
                    }
                }
                else if (ctrlCommonStatus.ExeCondition == (int)Common.ExeCondition._1Normal
                    && ctrlCommonStatus.ExeCondition == (int)Common.ExeCondition._10SpecTimeLimit
                    && _parentForm.OrderMethod == (int)Common.OrderMethod.Order_IFD_OCO)
                {
                    ctrlRateAndRateDiff.CalcalateRateByOrderSetting();
                }
                // The trail width is written with the pattern handler unhooked, and the accepted
                // text is updated too, so the next edit is compared against the restored value.
                if (ctrlCommonStatus.ExeCondition == (int)Common.ExeCondition._9Trail)
                {
                    txtTempTrailWidthNew.TextChanged -= txtTempTrailWidthNew_TextChanged;
                    decimal trailValue = 0;
                    decimal.TryParse(ctrlCommonStatus.TrailValue, out trailValue);
                    nudTrailWidth.Value = trailValue;
                    txtTempTrailWidthNew.Text = ctrlCommonStatus.TrailValue;
                    strTempTrailWidthNew = ctrlCommonStatus.TrailValue;
                    txtTempTrailWidthNew.TextChanged += txtTempTrailWidthNew_TextChanged;
                }
                #region [Update language to combo box]
                // Captions are rebuilt because the parent form's side may have changed: the
                // bid/ask stop condition gets its side-specific text, and the others come from
                // Common.dicOrderType.
                rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
                for (int i = 0; i < usedExeConditions.Length; i++)
                {
                    if (usedExeConditions[i] == (int)Common.ExeCondition._17BidAskStop)
                    {
                        if (_parentForm.SellBuyType == (int)Common.SellBuyType.Sell)
                        {
                            conditionInputs[i].Text = rm.GetString("N_ORDER_1555", _culInfo);
                        }
                        else
                        {
                            conditionInputs[i].Text = rm.GetString("N_ORDER_1550", _culInfo);
                        }
                    }
                    else { conditionInputs[i].Text = Common.dicOrderType[usedExeConditions[i]]; }
                }
                #endregion
            }
            catch (Exception ex) { }
        }
        #endregion
        #region [For re-use - start]
        /// <summary>
        /// Builds the main order from the current inputs. Only the fields the condition needs are
        /// filled: the rate for rate conditions, the trail for _9Trail, the expiration for dated
        /// conditions and the specified time for time conditions. A parse failure, for example an
        /// empty hour, returns null.
        /// </summary>
        public OrderData GetOrderData()
        {
            try
            {
                // The decimal format string is applied through decimal.ToString. For example, a
                // rate of 110.5 with "0.000" becomes "110.500".
                string decimalPlaces = _parentForm.FormatDecimalPlaces; // decimalPlaces has format 0.000.
                OrderData data = new OrderData();

                // The sub ID comes from the order method; GetCompositeOrderData overwrites it when
                // settlement orders are added.
                data.OrderSubID = CommonHelper.OrderMethodToOrderSubId(m_OrderMethod);
                data.ExeCondition = ExeConditionValue;
                data.SellBuyType = _parentForm.SellBuyType;
                data.LotNumber = _parentForm.LotNumberValue.ToString();
                if (ExeConditionValue == (int)Common.ExeCondition._2OpenPositionHigher ||
                    ExeConditionValue == (int)Common.ExeCondition._3OpenPositionLower ||
                    ExeConditionValue == (int)Common.ExeCondition._17BidAskStop ||
                    ExeConditionValue == (int)Common.ExeCondition._11SpecTimeMarket ||
                    ExeConditionValue == (int)Common.ExeCondition._12SpecTimeStopLoss)
                {
                    data.Rate = SpecRateValue.ToString(decimalPlaces);
                }
                else if (ExeConditionValue == (int)Common.ExeCondition._9Trail)
                {
                    data.Trail = TrailWidth.ToString(decimalPlaces);
                }

                if (ExeConditionValue == (int)Common.ExeCondition._2OpenPositionHigher ||
                    ExeConditionValue == (int)Common.ExeCondition._3OpenPositionLower ||
                    ExeConditionValue == (int)Common.ExeCondition._17BidAskStop ||
                    ExeConditionValue == (int)Common.ExeCondition._9Trail)
                {
                    data.ExpirationType = ExpirationTypeValue;
                    if (data.ExpirationType == (int)Common.Expiration._8Day)
                    {
                        data.ExpirationDate = dtpExpiration.SelectedDayValue;
                    }
                    else if (data.ExpirationType == (int)Common.Expiration._6TimesPeriod)
                    {
                        // For _6TimesPeriod the picked day is combined with the expiry hour and
                        // minute, seconds 0. Int32.Parse throws on blank boxes, which
                        // ValidateInputtedInfor rules out beforehand.
                        data.ExpirationDate = new DateTime(ExpirationTimeValue.Year, ExpirationTimeValue.Month, ExpirationTimeValue.Day, Int32.Parse(ExpireHourValue), Int32.Parse(ExpireMinuteValue), 0);
                    }
                }
                if (ExeConditionValue == (int)Common.ExeCondition._10SpecTimeLimit ||
                    ExeConditionValue == (int)Common.ExeCondition._11SpecTimeMarket ||
                    ExeConditionValue == (int)Common.ExeCondition._12SpecTimeStopLoss)
                {
                    // The specified time is built the same way from the spec-time picker and the
                    // txtHour and txtMinute boxes.
                    data.SpecTime = new DateTime(SpecTimeValue.Year, SpecTimeValue.Month, SpecTimeValue.Day, Int32.Parse(HourValue), Int32.Parse(MinuteValue), 0);
                }
                return data;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //EWO24_214
        public List<OrderData> GetCompositeOrderData()
        {
            // The main order comes first. Each ticked settlement adds a contingent order on the
            // opposite side with expiration _3DAY. The OCO second and third orders fill only the
            // fields shown below.
            List<OrderData> result = new List<OrderData>();
            result.Add(GetOrderData());
            // Limit only: the main order becomes IFD_NORMAL, and one IFD_CONTINGENT order with
            // _2OpenPositionHigher and the limit pips as PipSpread is added.
            if ((limitCheckBox.Checked == true) && (stop_trailCheckBox.Checked == false))
            {
                result[0].OrderSubID = (int)Common.OrderSubID.IFD_NORMAL;
                OrderData secondOrder = new OrderData();

                secondOrder.OrderSubID = (int)Common.OrderSubID.IFD_CONTINGENT;
                secondOrder.ExeCondition = (int)Common.ExeCondition._2OpenPositionHigher;
                secondOrder.ExpirationType = (int)Common.Expiration._3DAY;
                secondOrder.PipSpread = LimitPip.ToString();
                // The contingent order takes the other side; a side that is neither Sell nor Buy
                // leaves the contingent side unset.
                if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                {
                    secondOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                }
                else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                {
                    secondOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                }
                result.Add(secondOrder);
            }
            else if ((limitCheckBox.Checked == false) && (stop_trailCheckBox.Checked == true))
            {
                // Stop only: the contingent order uses _3OpenPositionLower for stop loss or
                // _17BidAskStop for bid/ask stop, with the stop pips as PipSpread.
                if ((stopLossRadButton.Checked == true) || (bidAskStopRadButton.Checked == true))
                {
                    result[0].OrderSubID = (int)Common.OrderSubID.IFD_NORMAL;
                    OrderData secondOrder = new OrderData();

                    secondOrder.OrderSubID = (int)Common.OrderSubID.IFD_CONTINGENT;
                    if (stopLossRadButton.Checked == true)
                    {
                        secondOrder.ExeCondition = (int)Common.ExeCondition._3OpenPositionLower;
                    }
                    else if (bidAskStopRadButton.Checked == true)
                    {
                        secondOrder.ExeCondition = (int)Common.ExeCondition._17BidAskStop;
                    }
                    secondOrder.ExpirationType = (int)Common.Expiration._3DAY;
                    secondOrder.PipSpread = StopLossPip.ToString();
                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }
                    result.Add(secondOrder);
                }
                else if (trailRadButton.Checked == true)
                {
                    // Trail only: the contingent order is _9Trail, and its trail is the raw text
                    // of the trail pip box.
                    result[0].OrderSubID = (int)Common.OrderSubID.IFD_NORMAL;
                    OrderData secondOrder = new OrderData();

                    secondOrder.OrderSubID = (int)Common.OrderSubID.IFD_CONTINGENT;
                    secondOrder.ExeCondition = (int)Common.ExeCondition._9Trail;
                    secondOrder.ExpirationType = (int)Common.Expiration._3DAY;
                    secondOrder.Trail = txtTempTrailWidth.Text;

                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }
                    result.Add(secondOrder);
                }
            }
            else if ((limitCheckBox.Checked == true) && (stop_trailCheckBox.Checked == true))
            {
                // Both ticked: the main order becomes IFD_OCO. CONTINGENT1 carries the limit and
                // CONTINGENT2 carries the stop or trail, so three orders are returned.
                if ((stopLossRadButton.Checked == true) || (bidAskStopRadButton.Checked == true))
                {
                    result[0].OrderSubID = (int)Common.OrderSubID.IFD_OCO;
                    OrderData secondOrder = new OrderData();
                    OrderData thirdOrder = new OrderData();

                    secondOrder.OrderSubID = (int)Common.OrderSubID.IFD_OCO_CONTINGENT1;
                    secondOrder.ExeCondition = (int)Common.ExeCondition._2OpenPositionHigher;
                    secondOrder.ExpirationType = (int)Common.Expiration._3DAY;
                    secondOrder.PipSpread = LimitPip.ToString();

                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }

                    thirdOrder.OrderSubID = (int)Common.OrderSubID.IFD_OCO_CONTINGENT2;
                    if (stopLossRadButton.Checked == true)
                    {
                        thirdOrder.ExeCondition = (int)Common.ExeCondition._3OpenPositionLower;
                    }
                    else if (bidAskStopRadButton.Checked == true)
                    {
                        thirdOrder.ExeCondition = (int)Common.ExeCondition._17BidAskStop;
                    }
                    thirdOrder.PipSpread = StopLossPip.ToString();
                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        thirdOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        thirdOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }

                    result.Add(secondOrder);
                    result.Add(thirdOrder);
                }
                else if (trailRadButton.Checked == true)
                {
                    // Same three-order layout as above, with a _9Trail third order that takes the
                    // trail box's raw text.
                    result[0].OrderSubID = (int)Common.OrderSubID.IFD_OCO;
                    OrderData secondOrder = new OrderData();
                    OrderData thirdOrder = new OrderData();

                    secondOrder.OrderSubID = (int)Common.OrderSubID.IFD_OCO_CONTINGENT1;
                    secondOrder.ExeCondition = (int)Common.ExeCondition._2OpenPositionHigher;
                    secondOrder.ExpirationType = (int)Common.Expiration._3DAY;
                    secondOrder.PipSpread = LimitPip.ToString();

                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        secondOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }


                    thirdOrder.OrderSubID = (int)Common.OrderSubID.IFD_OCO_CONTINGENT2;
                    thirdOrder.ExeCondition = (int)Common.ExeCondition._9Trail;
                    thirdOrder.Trail = txtTempTrailWidth.Text;
                    if (result[0].SellBuyType == (int)Common.SellBuyType.Sell)
                    {
                        thirdOrder.SellBuyType = (int)Common.SellBuyType.Buy;
                    }
                    else if (result[0].SellBuyType == (int)Common.SellBuyType.Buy)
                    {
                        thirdOrder.SellBuyType = (int)Common.SellBuyType.Sell;
                    }

                    result.Add(secondOrder);
                    result.Add(thirdOrder);
                }
            }
            // When neither box is ticked, the list holds only the main order with the sub ID from
            // GetOrderData.
            return result;
        }
        #endregion
        #endregion

        #region [Show tooltip of date picker]
        /// <summary>
        /// Shows the tooltip text registered for the picker by SetToolTipForControls, for 5000 ms,
        /// and remembers the picker so HideToolTipOnDatePicker can close it.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control ControlHover = datePicker;
            string text = toolTipCtrlCommon.GetToolTip(ControlHover);
            int point_x = Cursor.Current.HotSpot.X;
            // The tip is drawn 2 pixels below the picker's bottom edge.
            int point_y = datePicker.Height + 2;
            toolTipCtrlCommon.Show(text, ControlHover, point_x, point_y, 5000);
            m_CurrentToolTipControl = ControlHover;
        }
        #endregion

        #region [Hide tooltip of date picker]
        /// <summary>
        /// Hides the tip only if one was shown; either way the remembered control is cleared.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (m_CurrentToolTipControl != null)
            {
                toolTipCtrlCommon.Hide(m_CurrentToolTipControl);
            }
            m_CurrentToolTipControl = null;
        }
        #endregion

        #region [Init the Tooltip]
        /// <summary>
        /// Saves the switch for AciveToolTipOnControl. ShowAlways makes tips appear even while the
        /// form is not active.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _enableToolTip = enable;
            toolTipCtrlCommon.ShowAlways = true;
            toolTipCtrlCommon.Active = enable;
        }

        #endregion

        #region [Language]
        /// <summary>
        /// Saves the culture and relabels every label, button and radio from the Order and
        /// SYLENEX067000 resources. It passes the culture on to both date pickers and the rate
        /// control, picks the bid/ask stop text by side, and re-captions the quick buttons through
        /// InitInputSetting.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Saved before the lookups below, because the bid/ask stop text and InitInputSetting
            // read _culInfo rather than the parameter.
            _culInfo = info;
            #region [Update language in UserCtrl to data picker]
            dtpExpiration.ApplyLanguage(info);
            dtpSpecTime.ApplyLanguage(info);
            //support for Pip --- Start
            ctrlRateAndRateDiff.ApplyLanguage(info);
            System.Resources.ResourceManager rmComon = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            System.Resources.ResourceManager rmQS = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX067000));
            lblExeCondition.Text = rmComon.GetString("N_ORDER_1467", info);
            lblSpecTime.Text = rmComon.GetString("N_ORDER_1425", info);
            lblSpeHour.Text = rmComon.GetString("N_ORDER_010", info);
            lblSpecMinute.Text = rmComon.GetString("N_ORDER_1143", info);
            lblExpireHour.Text = rmComon.GetString("N_ORDER_010", info);
            lblExpireMinute.Text = rmComon.GetString("N_ORDER_1143", info);
            lblExpiration.Text = rmComon.GetString("N_ORDER_1105", info);
            clearRatePipButton.Text = rmComon.GetString("N_ORDER_002", info);
            limitClearButton.Text = btnTrailValue_1.Text = rmComon.GetString("N_ORDER_002", info);
            lblTrailTitle.Text = rmComon.GetString("N_ORDER_1058", info);
            limitCheckBox.Text = rmComon.GetString("N_ORDER_1064", info);
            stopLossRadButton.Text = rmQS.GetString("N_ORDER_1050", info);
            trailRadButton.Text = rmQS.GetString("N_ORDER_1038", info);
            isShowPipAreaCheckBox.Text = rmQS.GetString("N_SYLENEX050101_92", info);
            stop_trailCheckBox.Text = rmComon.GetString("N_ORDER_718", info);

            // The settlement radio's bid/ask stop text depends on the parent form's side at the
            // moment this runs.
            if (_parentForm.SellBuyType == (int)Common.SellBuyType.Sell)
            {
                bidAskStopRadButton.Text = rmComon.GetString("N_ORDER_668", _culInfo);
            }
            else
            {
                bidAskStopRadButton.Text = rmComon.GetString("N_ORDER_626", _culInfo);
            }
            //support for Pip --- End
            InitInputSetting();
            #endregion
        }

        #endregion

        #region [Apply color theme]
        /// <summary>
        /// The date pickers get the theme themselves because they are custom controls with their
        /// own ApplyTheme.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            dtpExpiration.ApplyTheme(theme);
            dtpSpecTime.ApplyTheme(theme);
        }
        #endregion

        #region [Initialization UI]
        /// <summary>
        /// Setup that runs once from CtrlCommon_Load after the radio arrays are filled. The steps
        /// are: limit the date pickers to the server date plus 100 days, fill the condition and
        /// expiration radios, scale the trail width box, and set tooltips. Then it initialises the
        /// rate control, preselects the condition and expiration, and hooks the picker events.
        /// Last, it shows or hides the bid/ask stop choices from the parent form's flag.
        /// </summary>
        private void Init()
        {
            // Without a server time the pickers keep the designer's full date range.
            string _ServerDatetime = Data.Login.LoginInstance().ServerDatetime;
            if (!string.IsNullOrEmpty(_ServerDatetime))
            {
                // Example: a server date of day D allows D to D+100 for both pickers.
                dtpSpecTime.MinDate = DateTexts.ParseDateTime(_ServerDatetime).Date;
                dtpSpecTime.MaxDate = dtpSpecTime.MinDate.AddDays(100);
            }
            // Weekends can be picked for the specified time.
            dtpSpecTime.setEnableWeekend(true);
            if (!string.IsNullOrEmpty(_ServerDatetime))
            {
                dtpExpiration.MinDate = DateTexts.ParseDateTime(_ServerDatetime).Date;
                dtpExpiration.MaxDate = DateTexts.ParseDateTime(_ServerDatetime).Date.AddDays(100);
            }
            // The condition radios must carry their Tags before UpdateDecimalPlaces, which reads
            // ExeConditionValue, and before the preselection below.
            InitDataForExecuteCondition();
            InitDataForExpiration();

            UpdateDecimalPlaces(false);
            try
            {
                SetToolTipForControls();
            }
            catch (Exception)
            {

            }
            // The special-time method starts the rate control as _10SpecTimeLimit; the other
            // methods pass the condition from the order parameters.
            if (_parentForm.OrderMethod == (int)Common.OrderMethod.Order_Special_time)
            {
                ctrlRateAndRateDiff.Initialization(m_OrderParas.specRateValue, _parentForm.CtrlCurrencyPairBox.GetBidOrAskRate(), _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), true, _parentForm.SellBuyType, _parentForm.SymbolCode, (int)Common.ExeCondition._10SpecTimeLimit);
            }
            else
            {
                ctrlRateAndRateDiff.Initialization(m_OrderParas.specRateValue, _parentForm.CtrlCurrencyPairBox.GetBidOrAskRate(), _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), true, _parentForm.SellBuyType, _parentForm.SymbolCode, m_OrderParas.exeCondition);
            }

            ctrlRateAndRateDiff.RaiseEventUpdateExpectedProfitLoss += new EventHandler(RateAndRateDiff_RaiseEventUpdateExpectedProfitLoss);
            // ResetRate runs after Initialization has used specRateValue, so the passed rate is
            // applied only once.
            ResetRate();
            // m_IsLoadComplete is still false here, so selecting the condition only rebuilds the
            // layout.
            InitDefaultValueFromOrderSetting();

            dtpSpecTime.MouseEnter += dtpSpecTime_MouseEnter;
            dtpExpiration.MouseEnter += dtpExpiration_MouseEnter;
            // Both pickers report back through this control's IPDateTimePickerDelegate
            // implementation.
            dtpExpiration.Delegate = this;
            dtpSpecTime.Delegate = this;

            // Hide/Show Bid/Ask Stop radio based on security data
            if (usedExeConditions.Length == 4)
            {
                // The bid/ask stop condition is the last code in the four-entry OCO set and in the
                // five-entry sets, so condition4RadButton or condition5RadButton carries it.
                condition4RadButton.Visible = _parentForm.IsShowBidAskStop;
            }
            else if (usedExeConditions.Length == 5)
            {
                condition5RadButton.Visible = _parentForm.IsShowBidAskStop;
            }
            bidAskStopRadButton.Visible = _parentForm.IsShowBidAskStop;
            if (bidAskStopRadButton.Visible == true)
            {
                // The limit group box is taller when the bid/ask stop radio adds its row.
                limitGroupBox.Height = 107;  // fix UI for Bid/Ask Stop display
            }
            else
            {
                limitGroupBox.Height = 94;   // fix UI for Bid/Ask Stop display
            }
        }

        /// <summary>
        /// Passes the rate control's event on with this control as sender.
        /// </summary>
        private void RateAndRateDiff_RaiseEventUpdateExpectedProfitLoss(object sender, EventArgs e)
        {
            if (RaiseEventUpdateExpectedProfitLoss != null)
            {
                RaiseEventUpdateExpectedProfitLoss(this, new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Lets the parent form turn on the rate control's events after loading.
        /// </summary>
        public void AddEvent()
        {
            ctrlRateAndRateDiff.AddEventOnLoaded();
        }

        /// <summary>
        /// When tooltips are enabled, Active is switched off and on again on each mouse entry into
        /// a date picker; when they are disabled it stays off.
        /// </summary>
        private void AciveToolTipOnControl()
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

        void dtpExpiration_MouseEnter(object sender, EventArgs e)
        {
            AciveToolTipOnControl();
        }

        void dtpSpecTime_MouseEnter(object sender, EventArgs e)
        {
            AciveToolTipOnControl();
        }

        /// <summary>
        /// Setup tooltip for controls
        /// </summary>
        private void SetToolTipForControls()
        {
            // Tooltips come from the OrderToolTip resources in the parent form's culture.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            System.Globalization.CultureInfo culInfo = _parentForm.Culture;
            toolTipCtrlCommon.SetToolTip(dtpSpecTime, rm.GetString("N_ORDER_1391", culInfo));
            toolTipCtrlCommon.SetToolTip(dtpExpiration, rm.GetString("N_ORDER_1364", culInfo));
            toolTipCtrlCommon.SetToolTip(limitCheckBox, rm.GetString("N_ORDER_1160", culInfo));
            toolTipCtrlCommon.SetToolTip(stopLossRadButton, rm.GetString("N_ORDER_1137", culInfo));
            toolTipCtrlCommon.SetToolTip(trailRadButton, rm.GetString("N_ORDER_1120", culInfo));
            toolTipCtrlCommon.SetToolTip(isShowPipAreaCheckBox, rm.GetString("N_ORDER_1100", culInfo));
        }

        #region [Init datasource to Execute Condition]
        /// <summary>
        /// Chooses the condition set for the order method and sets where the radio row wraps. It
        /// then hides all five radios and shows, captions and tags one radio per code in that set.
        /// Exceptions are swallowed.
        /// </summary>
        private void InitDataForExecuteCondition()
        {
            try
            {
                // The break on condition1RadButton is cleared first because only the special-time
                // case sets it.
                conditionFlowPanel.SetFlowBreak(condition1RadButton, false);
                switch (m_OrderMethod)
                {
                    // Normal: five codes, with a break after the fourth, so bid/ask stop wraps
                    // onto a second line.
                    case (int)Common.OrderMethod.Order_Normal:
                        usedExeConditions = usedNormalExeConditions;
                        conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        break;
                    // Special time: three codes, with a break after the first.
                    case (int)Common.OrderMethod.Order_Special_time:
                        usedExeConditions = usedNormalSpecifiedTimeExeConditions;
                        conditionFlowPanel.SetFlowBreak(condition1RadButton, true);
                        break;
                    // IFD_OCO: four codes, with a break after the third.
                    case (int)Common.OrderMethod.Order_IFD_OCO:
                        usedExeConditions = usedOCOExeConditions;
                        conditionFlowPanel.SetFlowBreak(condition3RadButton, true);
                        break;
                    case (int)Common.OrderMethod.Order_IFD:
                        usedExeConditions = usedIfOCOExeConditionCDs;
                        conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        break;
                    case (int)Common.OrderMethod.Order_IFDOCO:
                        usedExeConditions = usedIfDoneExeConditions;
                        conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
                        break;
                        
                }

                // Every radio is hidden first, so radios past the set length stay hidden.
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    conditionInputs[i].Visible = false;
                }
                for (int i = 0; i < usedExeConditions.Length; i++)
                {
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
                    // The bid/ask stop caption depends on the parent form's side; the other
                    // captions come from Common.dicOrderType.
                    if (usedExeConditions[i] == (int)Common.ExeCondition._17BidAskStop)
                    {
                        if (_parentForm.SellBuyType == (int)Common.SellBuyType.Sell)
                        {
                            conditionInputs[i].Text = rm.GetString("N_ORDER_1555", _culInfo);
                        }
                        else
                        {
                            conditionInputs[i].Text = rm.GetString("N_ORDER_1550", _culInfo);
                        }
                    }
                    else { conditionInputs[i].Text = Common.dicOrderType[usedExeConditions[i]]; }
                    // The Tag holds the boxed code that ExeConditionValue reads and matches.
                    conditionInputs[i].Tag = usedExeConditions[i];
                    conditionInputs[i].Visible = true;
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region [Init datasource to Expiration]
        /// <summary>
        /// Stores each expiration code as the Tag of its radio and captions it from
        /// Common.dicExpiration. All four radios are used, so none are hidden.
        /// </summary>
        private void InitDataForExpiration()
        {
            try
            {
                for (int i = 0; i < usedExpirations.Length; i++)
                {
                    expirationInputs[i].Tag = usedExpirations[i];
                    expirationInputs[i].Text = Common.dicExpiration[usedExpirations[i]];
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region [Init default value form order setting]
        /// <summary>
        /// Preselects the condition and expiration. A condition of 0 or more in the order
        /// parameters wins; otherwise the saved open condition is used unless it is _None, and then
        /// the first radio. The expiration always comes from the saved setting.
        /// </summary>
        private void InitDefaultValueFromOrderSetting()
        {
            try
            {
                InitValueSetting objSetting = InitValueSetting.Instance();

                // A negative condition means the order parameters name no condition.
                if (m_OrderParas.exeCondition < 0)
                {
                    if (objSetting.OpenExeCondition != (int)Common.ExeCondition._None)
                    {
                        ExeConditionValue = objSetting.OpenExeCondition;
                    }
                    else
                    {
                        conditionInputs[0].Checked = true;
                    }
                }
                else
                {
                    ExeConditionValue = m_OrderParas.exeCondition;
                }
                ExpirationTypeValue = objSetting.Exparition;
            }
            catch (Exception) { }
        }

        #endregion
        #region [Set state for UI by Execute Condition]
        /// <summary>
        /// Shows and hides the rate, specified-time, trail, pip and expiration panels for a
        /// condition. Conditions not listed leave the panels as they were. Drawing and layout are
        /// suspended during the change and resumed in finally, even when an exception is swallowed.
        /// </summary>
        private void SetHideShowCtrlsByExeCondition(int exeCondition)
        {
            try
            {
                this.SuspendLayout();
                ControlBase.SuspendDrawing(this);
                switch (exeCondition)
                {
                    // Normal needs no extra input, so every optional panel is hidden.
                    case (int)Common.ExeCondition._1Normal:
                        panelLimt_StopLoss.Visible = false;
                        panel_SpecTime.Visible = false;
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        pnlIFDoneOCO.Visible = false;
                        panelTrail.Visible = false;
                        break;
                    // _10SpecTimeLimit shows only the specified-time panel.
                    case (int)Common.ExeCondition._10SpecTimeLimit:
                        panelLimt_StopLoss.Visible = false;
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        panel_SpecTime.Visible = true;
                        panelTrail.Visible = false;
                        break;
                    case (int)Common.ExeCondition._2OpenPositionHigher:
                    case (int)Common.ExeCondition._3OpenPositionLower:
                    case (int)Common.ExeCondition._17BidAskStop:
                        panel_SpecTime.Visible = false;
                        // Rate conditions hide the pip settlement area.
                        pnlIFDoneOCO.Visible = false;//EWO24-483
                        panelLimt_StopLoss.Visible = true;
                        panel_Expiration.Visible = true;
                        panelTrail.Visible = false;
                        // The date row depends on the expiration type, so it is rebuilt through
                        // SetHideShowCtrlsByExpiration. The rate control is then told the
                        // condition.
                        SetHideShowCtrlsByExpiration(ExpirationTypeValue);
                        ctrlRateAndRateDiff.ChangeExeCondition(exeCondition);
                        break;

                    // Timed rate conditions show the rate and specified-time panels and leave
                    // pnlIFDoneOCO as the pip checkbox last set it.
                    case (int)Common.ExeCondition._11SpecTimeMarket:
                    case (int)Common.ExeCondition._12SpecTimeStopLoss:
                        panel_Expiration.Visible = false;
                        paneldtpExpiration.Visible = false;
                        panelLimt_StopLoss.Visible = true;
                        panel_SpecTime.Visible = true;
                        panelTrail.Visible = false;
                        ctrlRateAndRateDiff.ChangeExeCondition(exeCondition);
                        break;
                    // Trail shows the width panel and the expiration choice, but not the rate
                    // panel.
                    case (int)Common.ExeCondition._9Trail:
                        paneldtpExpiration.Visible = false;
                        panelLimt_StopLoss.Visible = false;
                        panel_SpecTime.Visible = false;
                        panelTrail.Visible = true;
                        panel_Expiration.Visible = true;
                        SetHideShowCtrlsByExpiration(ExpirationTypeValue);
                        break;
                }
            }
            catch (Exception) { }
            finally
            {
                // Layout is resumed before drawing, so the refresh paints the finished layout
                // once.
                this.ResumeLayout();
                this.PerformLayout();
                ControlBase.ResumeDrawing(this);
                this.Refresh();
            }
        }
        #endregion

        #region [Set state for UI by Expiration]
        /// <summary>
        /// Shows the date row only for dated types under conditions that use an expiration;
        /// otherwise it hides it. With _8Day only the day can be picked: hour and minute are
        /// disabled, grey and blank, and weekends are off. With _6TimesPeriod hour and minute are
        /// enabled and weekends allowed. Exceptions are swallowed.
        /// </summary>
        private void SetHideShowCtrlsByExpiration(int expType)
        {
            try
            {
                // The condition is read from the radios rather than passed in, so the result
                // follows the current selection.
                int exeCondition = ExeConditionValue;
                if (expType == -1 || exeCondition == -1 ||
                    !(exeCondition == (int)Common.ExeCondition._2OpenPositionHigher ||
                      exeCondition == (int)Common.ExeCondition._3OpenPositionLower ||
                      exeCondition == (int)Common.ExeCondition._17BidAskStop ||
                      exeCondition == (int)Common.ExeCondition._9Trail))
                {
                    paneldtpExpiration.Visible = false;
                    return;
                }
                if (expType.Equals((int)Common.Expiration._8Day))
                {
                    paneldtpExpiration.Visible = true;
                    // Disabling the boxes raises txtExpire_EnabledChanged, which saves their text
                    // into Tag before blanking it.
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                    dtpExpiration.setEnableWeekend(false);
                    txtExpireHour.Text = txtExpireMinute.Text = "";
                }
                else if (expType.Equals((int)Common.Expiration._6TimesPeriod))
                {
                    paneldtpExpiration.Visible = true;
                    // Enabling the boxes raises txtExpire_EnabledChanged, which restores any text
                    // saved in Tag.
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = true;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.White;
                    dtpExpiration.setEnableWeekend(true);

                }
                else
                {
                    paneldtpExpiration.Visible = false;
                }
            }
            catch (Exception ex) { }
        }
        #endregion

        #region [Set color theme]
        /// <summary>
        /// Applies the theme's white background, gray text and normal font from the ThemeManager
        /// instance; it runs from the constructor.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = Themes.Instance().WhiteColor;
            lblExeCondition.ForeColor =
            conditionFlowPanel.ForeColor = expirationFlowPanel.ForeColor =
            lblSpecTime.ForeColor = lblSpeHour.ForeColor = lblSpecMinute.ForeColor =
            lblExpiration.ForeColor = lblExpireHour.ForeColor = lblExpireMinute.ForeColor =
            limitCheckBox.ForeColor = stopLossRadButton.ForeColor = trailRadButton.ForeColor =
            isShowPipAreaCheckBox.ForeColor = stop_trailCheckBox.ForeColor = Themes.Instance().FontGray;
            lblExeCondition.Font = conditionFlowPanel.Font = expirationFlowPanel.Font =
            lblSpecTime.Font = lblSpeHour.Font = lblSpecMinute.Font = lblExpiration.Font = dtpSpecTime.Font = txtHour.Font = txtMinute.Font = dtpExpiration.Font = lblExpireHour.Font = lblExpireMinute.Font =
            bidAskStopRadButton.Font = trailNumbericUpDown.Font = stop_trailCheckBox.Font = Themes.Instance().NormalFont;
            bidAskStopRadButton.ForeColor = Themes.Instance().FontGray;
            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;
            lblTrailTitle.ForeColor = Themes.Instance().FontGray;
        }

        #endregion

        #region [Combobox events]

        /// <summary>
        /// Handles every condition radio. Only the radio that became checked acts. It rebuilds the
        /// panels, and once loading is done it sets the parent's trigger panel, recalculates the
        /// rate and, for IFD_OCO, updates the OCO2 control. It then raises ExeConditionChanged.
        /// </summary>
        private void conditionInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton != null)
            {
                // A radio that was unchecked also raises CheckedChanged; this test ignores it.
                if (radioButton.Checked)
                {
                    SetHideShowCtrlsByExeCondition(int.Parse(radioButton.Tag.ToString()));
                    if (m_IsLoadComplete)
                    {
                        //support for Pip --- start
                        if (ExeConditionValue == (int)Common.ExeCondition._1Normal ||
                                ExeConditionValue == (int)Common.ExeCondition._17BidAskStop)
                        {
                            // Normal and bid/ask stop hide the trigger panel.
                            _parentForm.SetVisibleTriggerPanel(false);
                        }
                        else if (_parentForm.OrderMethod != (int)Common.OrderMethod.Order_IFD_OCO)
                        {
                            // Outside IFD_OCO, _2, _3 and _9 show the trigger panel when the
                            // parent's trigger button is on. Other conditions leave it as it is.
                            if (ExeConditionValue == (int)Common.ExeCondition._2OpenPositionHigher ||
                                    ExeConditionValue == (int)Common.ExeCondition._3OpenPositionLower ||
                                    ExeConditionValue == (int)Common.ExeCondition._9Trail)
                            {
                                _parentForm.SetVisibleTriggerPanel(_parentForm.ButtonTriggerChecked);
                            }
                        }
                        CalculateRateOrRatePip();
                        // In IFD_OCO this control feeds the parent's OCO control, which is
                        // refreshed after each condition change.
                        if (m_OrderMethod == (int)Common.OrderMethod.Order_IFD_OCO)
                        {
                            _parentForm.ocoUserCtrl.UpdateStatusOCO2();//EWO24-483
                        }
                        //support for Pip --- end
                    }
                    if (ExeConditionChanged != null)
                    {
                        ExeConditionChanged(this, new EventArgs());
                    }
                }
            }
        }
       #endregion

        #region [Expiration events]

        /// <summary>
        /// Handles every expiration radio. Only the newly checked one acts: it rebuilds the date
        /// row with drawing suspended, then restores the remembered ExpireDate into the picker for
        /// dated types, or empties the picker when there is none.
        /// </summary>
        private void expirationInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;

            if (radioButton != null)
            {
                if (radioButton.Checked)
                {
                    int expirationType = ExpirationTypeValue;
                    // Layout is suspended outside the try, and drawing is resumed in finally, so a
                    // swallowed exception still repaints.
                    this.SuspendLayout();
                    try
                    {
                        ControlBase.SuspendDrawing(this);
                        SetHideShowCtrlsByExpiration(expirationType);
                    }
                    catch { }
                    finally
                    {
                        ControlBase.ResumeDrawing(this);
                        this.Refresh();
                    }
                    this.ResumeLayout();
                    this.PerformLayout();

                    // Both dated types restore the same remembered day, so switching between them
                    // keeps the picked date.
                    if (expirationType.Equals((int)Common.Expiration._6TimesPeriod))
                    {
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
                    else if (expirationType.Equals((int)Common.Expiration._8Day))
                    {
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
                }
            }
        }

        #endregion

        #region [Textbox events]

        /// <summary>
        /// Shared by txtHour and txtExpireHour. Non-numeric text is cleared, and an hour over 23 is
        /// replaced with "00"; for example, "25" becomes "00". MaxLength 2 keeps the text to two
        /// digits.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!String.IsNullOrEmpty(((TextBox)sender).Text))
                if (int.Parse(((TextBox)sender).Text) > 23)
                {
                    ((TextBox)sender).Text = "00";
                }
        }

        /// <summary>
        /// Allows only digits and control keys such as Backspace; other keys are marked handled so
        /// they never reach the box.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by txtMinute and txtExpireMinute; works like the hour check with a limit of 59,
        /// so "75" becomes "00".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!String.IsNullOrEmpty(((TextBox)sender).Text))
                if (int.Parse(((TextBox)sender).Text) > 59)
                {
                    ((TextBox)sender).Text = "00";
                }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region [Call funtions from other form]
        private void CallRaiseEventUpdateExpectedProfitLoss()
        {
            if (RaiseEventUpdateExpectedProfitLoss != null)
            {
                RaiseEventUpdateExpectedProfitLoss(null, new EventArgs());
            }
        }
        #endregion

        #region [Load resource]
        /// <summary>
        /// The radio arrays are filled before Init, whose helpers index them. The setup runs while
        /// m_IsLoadComplete is false, and InitForPip sets it at its end. The header is refreshed on
        /// every Load.
        /// </summary>
        private void CtrlCommon_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                int index = 0;
                conditionInputs[index++] = condition1RadButton;
                conditionInputs[index++] = condition2RadButton;
                conditionInputs[index++] = condition3RadButton;
                conditionInputs[index++] = condition4RadButton;
                conditionInputs[index++] = condition5RadButton;

                index = 0;
                expirationInputs[index++] = expire1RadButton;
                expirationInputs[index++] = expire2RadButton;
                expirationInputs[index++] = expire3RadButton;
                expirationInputs[index++] = expire4RadButton;
                Init();
                InitForPip();
            }
            //EWO24-246
            //Update/Refresh/Reset header
            UpdateQuickOrderHeaderText(this, null);
            
        }

        /// <summary>
        /// Sets up the trail width buttons, the extend button and the trail step menu through
        /// CommonUtility. It then captions the limit buttons and the stop/trail buttons, reusing
        /// one three-slot array for both groups.
        /// </summary>
        public void InitInputSetting()
        {
            CommonUtility.SetupTrailButtons(btnTrailValueNew_1, btnTrailValueNew_2, btnTrailValueNew_3, btnTrailValueNew_Extend, ctmnsTrailList, _culInfo);

            if (ctrlRateAndRateDiff != null)
            {
                ctrlRateAndRateDiff.InitInputSetting();
            }

            Button[] lstButton = { limitClearButton, limitAddButton, limitSubButton, };
            CommonUtility.SetupTrailButtonArray(lstButton, _culInfo);

            // The array is refilled in place with the stop/trail buttons for the second call.
            lstButton[0] = btnTrailValue_1;
            lstButton[1] = btnTrailValue_2;
            lstButton[2] = btnTrailValue_3;

            CommonUtility.SetupTrailButtonArray(lstButton, _culInfo);
        }

        /// <summary>
        /// Handles the limit and stop/trail quick buttons by their captions. A numeric caption adds
        /// that amount, capped at the up-down's Maximum; any other caption clears the value to 0.
        /// Limit buttons act on the limit box. The other buttons act on the trail box when trail is
        /// chosen and on the stop box otherwise.
        /// </summary>
        private void btnIFValue_Click(object sender, EventArgs e)
        {
            int tempValue;
            // Buttons are told apart by Name, because all six share this handler.
            if (((PCButton)sender).Name == limitClearButton.Name || ((PCButton)sender).Name == limitAddButton.Name || ((PCButton)sender).Name == limitSubButton.Name)
            {
                tempValue = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref tempValue))
                {
                    if (limitNumbericUpDown.Maximum < (limitNumbericUpDown.Value + tempValue))
                    {
                        limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        limitNumbericUpDown.Value = limitNumbericUpDown.Value + tempValue;
                    }
                }
                else
                {
                    limitNumbericUpDown.Value = 0;
                }
            }
            else
            {
                tempValue = 0;
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref tempValue))
                {
                    if (trailRadButton.Checked)
                    {
                        // Trail steps are scaled by 10^-DecimalPlaceFormat. For example, caption
                        // "5" with 3 places adds 0.005.
                        decimal increment = (decimal)Math.Pow(10, -trailNumbericUpDown.DecimalPlaceFormat);
                        if (trailNumbericUpDown.Maximum < (trailNumbericUpDown.Value + tempValue * increment))
                        {
                            trailNumbericUpDown.Value = trailNumbericUpDown.Maximum;
                        }
                        else
                        {
                            trailNumbericUpDown.Value = trailNumbericUpDown.Value + tempValue * increment;
                        }
                    }
                    else
                    {
                        // Stop steps are whole pips, with no scaling.
                        if (stoplossNumbericUpDown.Maximum < (stoplossNumbericUpDown.Value + tempValue))
                        {
                            stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Maximum;
                        }
                        else
                        {
                            stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Value + tempValue;
                        }
                    }
                }
                else if (stopLossRadButton.Checked || bidAskStopRadButton.Checked)
                {
                    // A non-numeric caption clears the box of the chosen radio.
                    stoplossNumbericUpDown.Value = 0;
                }
                else if (trailRadButton.Checked)
                {
                    trailNumbericUpDown.Value = 0;
                }
            }
        }
        #endregion

        #region "DATE PICKER"

        /// <summary>
        /// Remembers the picked expiration day, so expirationInput_CheckedChanged can put it back
        /// after a type switch.
        /// </summary>
        private void dtpExpiration_ValueChanged(object sender, EventArgs e)
        {
            int expirationType = ExpirationTypeValue;
            ExpireDate = dtpExpiration.SelectedDayValue;
        }

        private void dtpSpecTime_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marking every key as handled stops typing into the pickers, so dates can only be picked.
        /// </summary>
        private void dtpExpiration_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void dtpSpecTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region [Trail event processing]

        /// <summary>
        /// Handles the trail step menu. A numeric item adds that many steps of
        /// 10^-DecimalPlaceFormat to nudTrailWidth, capped at Maximum, and closes the menu. Any
        /// other item clears the width to 0.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int tempValue = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref tempValue))
            {
                decimal increment = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < (nudTrailWidth.Value + tempValue * increment))
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value = nudTrailWidth.Value + tempValue * increment;
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            }
            else
            {
                nudTrailWidth.Value = 0;
            }
        }

        /// <summary>
        /// Opens the trail step menu 15 pixels right of the click point while m_IsAutoClose is
        /// false. The cast expects a mouse click to raise the event.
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
        /// After a menu that this button opened closes, m_IsAutoClose goes back to false so the
        /// next click opens the menu again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Handles the trail width buttons. A numeric caption adds that many steps of
        /// 10^-DecimalPlaceFormat, capped at Maximum; any other caption clears the width and blanks
        /// the trail pip edit box.
        /// </summary>
        private void btTrailValue_Click(object sender, EventArgs e)
        {
            int tempValue = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref tempValue))
            {
                decimal increment = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < (nudTrailWidth.Value + tempValue * increment))
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value = nudTrailWidth.Value + tempValue * increment;
                }
            }
            else
            {
                nudTrailWidth.Value = 0;
                txtTempTrailWidth.Text = "";
            }
        }


        #endregion

        /// <summary>
        /// Shared by the expiry hour and minute boxes. Disabling saves the text into Tag and blanks
        /// the box; enabling restores a non-empty Tag. SetStatus also writes Tag so the restore
        /// shows its values.
        /// </summary>
        private void txtExpire_EnabledChanged(object sender, EventArgs e)
        {
            TextBox txtInput = (TextBox)sender;
            if (txtInput == null) return;
            if (txtInput.Enabled)
            {
                if ((txtInput.Tag != null) && (txtInput.Tag.ToString() != String.Empty))
                {
                    txtInput.Text = txtInput.Tag.ToString();
                }
            }
            else
            {
                txtInput.Tag = txtInput.Text;
                txtInput.Text = String.Empty;
            }
        }

        #region [Panel events]
        /// <summary>
        /// Shared Paint handler that draws a border around labels and radio panels through
        /// FormHelper.
        /// </summary>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        #endregion
    
        /// <summary>
        /// Shows or hides the pip settlement area with the checkbox, then warns if settlement
        /// choices are being hidden.
        /// </summary>
        private void isShowPipAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            pnlIFDoneOCO.Visible = isShowPipAreaCheckBox.Checked;
            ShowWarningWhenHidePipArea();
        }

        /// <summary>
        /// Warns only when the area is hidden while limit or stop/trail is still ticked. The check
        /// skips a disposed control, and the message is shown over the top-level form cast to the
        /// parent form type.
        /// </summary>
        private void ShowWarningWhenHidePipArea()
        {
            //Get data show error dialog
            if (!isShowPipAreaCheckBox.Checked)
            {
                if (limitCheckBox.Checked || stop_trailCheckBox.Checked)
                {
                    System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
                    System.Globalization.CultureInfo culInfo = _parentForm.Culture;
                    if (!IsDisposed)
                    {
                        CommonUtility.ShowMessage(rm.GetString("N_CMMSG_317", culInfo), null, rm.GetString("N_CMMSG_157", culInfo), (Penguin.Forms.HRSFX060000)this.TopLevelControl);
                    }
                }
            }
        }

        /// <summary>
        /// These KeyDown handlers save the caret position of their own edit box before the
        /// keystroke changes the text.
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
        /// Checks the trail pip box against strExpTrailWidth, but only while its up-down has focus,
        /// so text set by code is not checked. Rejected text is replaced by the last accepted text
        /// with the caret restored. Accepted empty text sets the value to 0 and keeps the box
        /// blank.
        /// </summary>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidth.Text != strTempTrailWidth)
            {
                if (trailNumbericUpDown.Focused)
                {
                    string strTextInput = ((TextBox)sender).Text;
                    // A new Regex is built on each change because the pattern follows the current
                    // pair's decimal digits.
                    Regex strRegex = new Regex(strExpTrailWidth);
                    if (!strRegex.IsMatch(strTextInput))
                    {
                        txtTempTrailWidth.Text = strTempTrailWidth;
                        txtTempTrailWidth.SelectionStart = startIndex;
                    }
                    else
                    {
                        strTempTrailWidth = txtTempTrailWidth.Text;
                        if (txtTempTrailWidth.Text == String.Empty)
                        {
                            trailNumbericUpDown.Value = 0;
                            txtTempTrailWidth.Text = String.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same check for the trail width box, with no focus test. Code that writes this box
        /// unhooks the handler first, as UpdatePipByCurrencyPair and SetStatus do.
        /// </summary>
        private void txtTempTrailWidthNew_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidthNew.Text != strTempTrailWidthNew)
            {
                string strTextInput = ((TextBox)sender).Text;
                Regex strRegex = new Regex(strExpTrailWidth);
                if (!strRegex.IsMatch(strTextInput))
                {
                    txtTempTrailWidthNew.Text = strTempTrailWidthNew;
                    txtTempTrailWidthNew.SelectionStart = startIndex;
                }
                else
                {
                    strTempTrailWidthNew = txtTempTrailWidthNew.Text;
                    if (txtTempTrailWidthNew.Text == String.Empty)
                    {
                        nudTrailWidth.Value = 0;
                        txtTempTrailWidthNew.Text = String.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the caret of the trail width edit box for the handler above.
        /// </summary>
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidthNew.SelectionStart;
        }

        /// <summary>
        /// Same check for the stop-loss box against strExpStopWidth, with no focus test.
        /// </summary>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempStopWidth.Text != strTempStopWidth)
            {
                string strTextInput = ((TextBox)sender).Text;
                Regex strRegex = new Regex(strExpStopWidth);
                if (!strRegex.IsMatch(strTextInput))
                {
                    txtTempStopWidth.Text = strTempStopWidth;
                    txtTempStopWidth.SelectionStart = startIndex;
                }
                else
                {
                    strTempStopWidth = txtTempStopWidth.Text;
                    if (txtTempStopWidth.Text == String.Empty)
                    {
                        stoplossNumbericUpDown.Value = 0;
                        txtTempStopWidth.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same check for the limit box against strExpLimitWidth, with no focus test.
        /// </summary>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempLimitWidth.Text != strTempLimitWidth)
            {
                string strTextInput = ((TextBox)sender).Text;
                Regex strRegex = new Regex(strExpLimitWidth);
                if (!strRegex.IsMatch(strTextInput))
                {
                    txtTempLimitWidth.Text = strTempLimitWidth;
                    txtTempLimitWidth.SelectionStart = startIndex;
                }
                else
                {
                    strTempLimitWidth = txtTempLimitWidth.Text;
                    if (txtTempLimitWidth.Text == String.Empty)
                    {
                        limitNumbericUpDown.Value = 0;
                        txtTempLimitWidth.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the stop loss, bid/ask stop and trail radios. Stop loss and bid/ask stop show
        /// stoplossNumbericUpDown, trail shows trailNumbericUpDown, and exactly one of the two is
        /// visible afterwards. The header is then rebuilt. The choice is made from the sender's
        /// name, not its Checked state.
        /// </summary>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton != null)
            {
                if (radioButton.Name.Equals(stopLossRadButton.Name) || radioButton.Name.Equals(bidAskStopRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = true;
                }

                else if (radioButton.Name.Equals(trailRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = false;
                }
                trailNumbericUpDown.Visible = !stoplossNumbericUpDown.Visible;
            }
            //EWO24-246
            UpdateQuickOrderHeaderText(sender, e);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExeCondition;
        private System.Windows.Forms.Label lblSpecTime;
        private System.Windows.Forms.Label lblSpeHour;
        private System.Windows.Forms.Label lblSpecMinute;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.TextBox txtMinute;
        private PDateTimePicker dtpSpecTime;
        private System.Windows.Forms.Label lblExpiration;
        private PDateTimePicker dtpExpiration;
        private System.Windows.Forms.ToolTip toolTipCtrlCommon;
        private System.Windows.Forms.TextBox txtExpireHour;
        private System.Windows.Forms.TextBox txtExpireMinute;
        private System.Windows.Forms.Label lblExpireHour;
        private System.Windows.Forms.Label lblExpireMinute;
        private System.Windows.Forms.FlowLayoutPanel conditionFlowPanel;
        private System.Windows.Forms.FlowLayoutPanel expirationFlowPanel;
        private PCButton clearRatePipButton;
        private PCButton addRatePipButton;
        private PCButton subRatePipButton;
        private PCButton recentRateButton;
        private PCButton addRateButton;
        private PCButton subRateButton;
        private PFlowLayoutPanel flPanelContainer;
        private CustomPanel panelCommon;
        private CustomPanel panelLimt_StopLoss;
        private CustomPanel panel_SpecTime;
        private CustomPanel panel_Expiration;
        private CustomPanel paneldtpExpiration;
        private CustomRadioButton condition2RadButton;
        private CustomRadioButton condition1RadButton;
        private CustomRadioButton condition3RadButton;
        private CustomRadioButton condition4RadButton;
        private CustomRadioButton condition5RadButton;
        private CustomPanel panelTrail;
        private System.Windows.Forms.Label lblTrailTitle;
        private PCNumericUpDown nudTrailWidth;
        private PCButton btnTrailValueNew_1;
        private PCButton btnTrailValueNew_3;
        private PCButton btnTrailValueNew_2;
        private CustomRadioButton expire1RadButton;
        private CustomRadioButton expire2RadButton;
        private CustomRadioButton expire3RadButton;
        private CustomRadioButton expire4RadButton;
        private CustomPanel ratesInputPanel;
        private System.Windows.Forms.Panel pnlIFDoneOCO;
        private CustomGroupBox limitGroupBox;
        private CustomCheckBox limitCheckBox;
        private PCNumericUpDown limitNumbericUpDown;
        private PCButton limitClearButton;
        private PCButton limitAddButton;
        private PCButton limitSubButton;
        private CustomGroupBox stop_trailGroupBox;
        private CustomCheckBox stop_trailCheckBox;
        private CustomRadioButton trailRadButton;
        private PCButton btnTrailValue_1;
        private CustomRadioButton stopLossRadButton;
        private PCNumericUpDown stoplossNumbericUpDown;
        private PCButton btnTrailValue_3;
        private PCButton btnTrailValue_2;
        private PCNumericUpDown trailNumbericUpDown;
        private CustomCheckBox isShowPipAreaCheckBox;
        private RateAndRateDiff ctrlRateAndRateDiff;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CustomRadioButton bidAskStopRadButton;
        private CustomPanel customPanel1;
        private System.Windows.Forms.FlowLayoutPanel flStopTrail;
        private PCCircleButton btnTrailValueNew_Extend;
        private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;

        /// <summary>
        /// Disposes the designer components, then lets the base class dispose the child controls.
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
        /// Designer layout. It builds every child and stacks the panels in flPanelContainer from
        /// top to bottom: condition row, rate, specified time, trail width, pip settlement,
        /// expiration choice and date row. It also wires the handlers used above, and the Load
        /// handler wired here starts the runtime setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipCtrlCommon = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelContainer = new PFlowLayoutPanel();
            this.panelCommon = new CustomPanel();
            this.lblExeCondition = new System.Windows.Forms.Label();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.condition1RadButton = new CustomRadioButton();
            this.condition2RadButton = new CustomRadioButton();
            this.condition3RadButton = new CustomRadioButton();
            this.condition4RadButton = new CustomRadioButton();
            this.condition5RadButton = new CustomRadioButton();
            this.panelLimt_StopLoss = new CustomPanel();
            this.ctrlRateAndRateDiff = new RateAndRateDiff();
            this.panel_SpecTime = new CustomPanel();
            this.isShowPipAreaCheckBox = new CustomCheckBox();
            this.lblSpecTime = new System.Windows.Forms.Label();
            this.dtpSpecTime = new PDateTimePicker();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.lblSpecMinute = new System.Windows.Forms.Label();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.lblSpeHour = new System.Windows.Forms.Label();
            this.panelTrail = new CustomPanel();
            this.btnTrailValueNew_Extend = new PCCircleButton();
            this.lblTrailTitle = new System.Windows.Forms.Label();
            this.nudTrailWidth = new PCNumericUpDown();
            this.btnTrailValueNew_1 = new PCButton();
            this.btnTrailValueNew_3 = new PCButton();
            this.btnTrailValueNew_2 = new PCButton();
            this.pnlIFDoneOCO = new System.Windows.Forms.Panel();
            this.limitGroupBox = new CustomGroupBox();
            this.limitCheckBox = new CustomCheckBox();
            this.limitNumbericUpDown = new PCNumericUpDown();
            this.limitClearButton = new PCButton();
            this.limitAddButton = new PCButton();
            this.limitSubButton = new PCButton();
            this.stop_trailGroupBox = new CustomGroupBox();
            this.flStopTrail = new System.Windows.Forms.FlowLayoutPanel();
            this.stop_trailCheckBox = new CustomCheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.stopLossRadButton = new CustomRadioButton();
            this.trailRadButton = new CustomRadioButton();
            this.bidAskStopRadButton = new CustomRadioButton();
            this.customPanel1 = new CustomPanel();
            this.btnTrailValue_3 = new PCButton();
            this.trailNumbericUpDown = new PCNumericUpDown();
            this.btnTrailValue_2 = new PCButton();
            this.btnTrailValue_1 = new PCButton();
            this.stoplossNumbericUpDown = new PCNumericUpDown();
            this.panel_Expiration = new CustomPanel();
            this.lblExpiration = new System.Windows.Forms.Label();
            this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.expire1RadButton = new CustomRadioButton();
            this.expire2RadButton = new CustomRadioButton();
            this.expire3RadButton = new CustomRadioButton();
            this.expire4RadButton = new CustomRadioButton();
            this.paneldtpExpiration = new CustomPanel();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.dtpExpiration = new PDateTimePicker();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.clearRatePipButton = new PCButton();
            this.subRatePipButton = new PCButton();
            this.recentRateButton = new PCButton();
            this.addRatePipButton = new PCButton();
            this.subRateButton = new PCButton();
            this.ratesInputPanel = new CustomPanel();
            this.addRateButton = new PCButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelContainer.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelLimt_StopLoss.SuspendLayout();
            this.panel_SpecTime.SuspendLayout();
            this.panelTrail.SuspendLayout();
            this.pnlIFDoneOCO.SuspendLayout();
            this.limitGroupBox.SuspendLayout();
            this.stop_trailGroupBox.SuspendLayout();
            this.flStopTrail.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.panel_Expiration.SuspendLayout();
            this.expirationFlowPanel.SuspendLayout();
            this.paneldtpExpiration.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // toolTipCtrlCommon
            // 
            this.toolTipCtrlCommon.ShowAlways = true;
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.panelLimt_StopLoss);
            this.flPanelContainer.Controls.Add(this.panel_SpecTime);
            this.flPanelContainer.Controls.Add(this.panelTrail);
            this.flPanelContainer.Controls.Add(this.pnlIFDoneOCO);
            this.flPanelContainer.Controls.Add(this.panel_Expiration);
            this.flPanelContainer.Controls.Add(this.paneldtpExpiration);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(352, 330);
            this.flPanelContainer.TabIndex = 0;
            // 
            // panelCommon
            // 
            this.panelCommon.AutoSize = true;
            this.panelCommon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCommon.Controls.Add(this.lblExeCondition);
            this.panelCommon.Controls.Add(this.conditionFlowPanel);
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new System.Drawing.Size(352, 21);
            this.panelCommon.TabIndex = 0;
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new System.Drawing.Point(3, 2);
            this.lblExeCondition.Name = "lblExeCondition";
            this.lblExeCondition.Padding = new System.Windows.Forms.Padding(3);
            this.lblExeCondition.Size = new System.Drawing.Size(87, 19);
            this.lblExeCondition.TabIndex = 49;
            this.lblExeCondition.Text = "";
            this.lblExeCondition.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.condition1RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition2RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition3RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition4RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition5RadButton);
            this.conditionFlowPanel.Location = new System.Drawing.Point(77, 2);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(2);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(273, 15);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // condition1RadButton
            // 
            this.condition1RadButton.AutoSize = true;
            this.condition1RadButton.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.condition1RadButton.Location = new System.Drawing.Point(3, 1);
            this.condition1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition1RadButton.Name = "condition1RadButton";
            this.condition1RadButton.Size = new System.Drawing.Size(54, 13);
            this.condition1RadButton.TabIndex = 6;
            this.condition1RadButton.Text = "";
            this.condition1RadButton.UseVisualStyleBackColor = true;
            this.condition1RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition2RadButton
            // 
            this.condition2RadButton.AutoSize = true;
            this.condition2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition2RadButton.Location = new System.Drawing.Point(61, 1);
            this.condition2RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition2RadButton.Name = "condition2RadButton";
            this.condition2RadButton.Size = new System.Drawing.Size(54, 13);
            this.condition2RadButton.TabIndex = 7;
            this.condition2RadButton.Text = "";
            this.condition2RadButton.UseVisualStyleBackColor = true;
            this.condition2RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition3RadButton
            // 
            this.condition3RadButton.AutoSize = true;
            this.condition3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition3RadButton.Location = new System.Drawing.Point(119, 1);
            this.condition3RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition3RadButton.Name = "condition3RadButton";
            this.condition3RadButton.Size = new System.Drawing.Size(54, 13);
            this.condition3RadButton.TabIndex = 8;
            this.condition3RadButton.Text = "";
            this.condition3RadButton.UseVisualStyleBackColor = true;
            this.condition3RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition4RadButton
            // 
            this.condition4RadButton.AutoSize = true;
            this.condition4RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition4RadButton.Location = new System.Drawing.Point(177, 1);
            this.condition4RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition4RadButton.Name = "condition4RadButton";
            this.condition4RadButton.Size = new System.Drawing.Size(39, 13);
            this.condition4RadButton.TabIndex = 9;
            this.condition4RadButton.Text = "";
            this.condition4RadButton.UseVisualStyleBackColor = true;
            this.condition4RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition5RadButton
            // 
            this.condition5RadButton.AutoSize = true;
            this.condition5RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition5RadButton.Location = new System.Drawing.Point(220, 1);
            this.condition5RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.condition5RadButton.Name = "condition5RadButton";
            this.condition5RadButton.Size = new System.Drawing.Size(52, 13);
            this.condition5RadButton.TabIndex = 9;
            this.condition5RadButton.Text = "";
            this.condition5RadButton.UseVisualStyleBackColor = true;
            this.condition5RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // panelLimt_StopLoss
            // 
            this.panelLimt_StopLoss.AutoSize = true;
            this.panelLimt_StopLoss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLimt_StopLoss.Controls.Add(this.ctrlRateAndRateDiff);
            this.panelLimt_StopLoss.Location = new System.Drawing.Point(0, 21);
            this.panelLimt_StopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimt_StopLoss.Name = "panelLimt_StopLoss";
            this.panelLimt_StopLoss.Size = new System.Drawing.Size(300, 50);
            this.panelLimt_StopLoss.TabIndex = 4;
            // 
            // ctrlRateAndRateDiff
            // 
            this.ctrlRateAndRateDiff.AutoSize = true;
            this.ctrlRateAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlRateAndRateDiff.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlRateAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlRateAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlRateAndRateDiff.Name = "ctrlRateAndRateDiff";
            this.ctrlRateAndRateDiff.PreventUpdate = false;
            this.ctrlRateAndRateDiff.Size = new System.Drawing.Size(300, 50);
            this.ctrlRateAndRateDiff.TabIndex = 0;
            // 
            // panel_SpecTime
            // 
            this.panel_SpecTime.Controls.Add(this.isShowPipAreaCheckBox);
            this.panel_SpecTime.Controls.Add(this.lblSpecTime);
            this.panel_SpecTime.Controls.Add(this.dtpSpecTime);
            this.panel_SpecTime.Controls.Add(this.txtHour);
            this.panel_SpecTime.Controls.Add(this.lblSpecMinute);
            this.panel_SpecTime.Controls.Add(this.txtMinute);
            this.panel_SpecTime.Controls.Add(this.lblSpeHour);
            this.panel_SpecTime.Location = new System.Drawing.Point(0, 71);
            this.panel_SpecTime.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SpecTime.Name = "panel_SpecTime";
            this.panel_SpecTime.Size = new System.Drawing.Size(300, 45);
            this.panel_SpecTime.TabIndex = 5;
            // 
            // isShowPipAreaCheckBox
            // 
            this.isShowPipAreaCheckBox.AutoSize = true;
            this.isShowPipAreaCheckBox.Checked = true;
            this.isShowPipAreaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isShowPipAreaCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.isShowPipAreaCheckBox.Location = new System.Drawing.Point(6, 26);
            this.isShowPipAreaCheckBox.Name = "isShowPipAreaCheckBox";
            this.isShowPipAreaCheckBox.Size = new System.Drawing.Size(182, 16);
            this.isShowPipAreaCheckBox.TabIndex = 73;
            this.isShowPipAreaCheckBox.Text = "";
            this.isShowPipAreaCheckBox.UseVisualStyleBackColor = true;
            this.isShowPipAreaCheckBox.CheckedChanged += new System.EventHandler(this.isShowPipAreaCheckBox_CheckedChanged);
            // 
            // lblSpecTime
            // 
            this.lblSpecTime.AutoSize = true;
            this.lblSpecTime.Location = new System.Drawing.Point(3, 2);
            this.lblSpecTime.Name = "lblSpecTime";
            this.lblSpecTime.Padding = new System.Windows.Forms.Padding(3);
            this.lblSpecTime.Size = new System.Drawing.Size(69, 19);
            this.lblSpecTime.TabIndex = 37;
            this.lblSpecTime.Text = "";
            this.lblSpecTime.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // dtpSpecTime
            // 
            this.dtpSpecTime.BackColor = System.Drawing.Color.White;
            this.dtpSpecTime.Enable = true;
            this.dtpSpecTime.EnableHolidays = false;
            this.dtpSpecTime.Holidays = new System.Collections.Generic.List<System.DateTime>();
            this.dtpSpecTime.HolidaysColor = System.Drawing.Color.Red;
            this.dtpSpecTime.IsManualGetDate = false;
            this.dtpSpecTime.Location = new System.Drawing.Point(77, 1);
            this.dtpSpecTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpSpecTime.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpSpecTime.MinDate = new System.DateTime(0L);
            this.dtpSpecTime.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpSpecTime.Name = "dtpSpecTime";
            this.dtpSpecTime.SelectedDayText = null;
            this.dtpSpecTime.SelectedDayValue = new System.DateTime(0L);
            this.dtpSpecTime.Size = new System.Drawing.Size(100, 20);
            this.dtpSpecTime.TabIndex = 0;
            this.dtpSpecTime.ValueChanged += new System.EventHandler(this.dtpSpecTime_ValueChanged);
            this.dtpSpecTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSpecTime_KeyPress);
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(185, 2);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(27, 19);
            this.txtHour.TabIndex = 1;
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblSpecMinute
            // 
            this.lblSpecMinute.AutoSize = true;
            this.lblSpecMinute.Location = new System.Drawing.Point(260, 5);
            this.lblSpecMinute.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpecMinute.Name = "lblSpecMinute";
            this.lblSpecMinute.Size = new System.Drawing.Size(20, 13);
            this.lblSpecMinute.TabIndex = 2;
            this.lblSpecMinute.Text = "";
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new System.Drawing.Point(233, 2);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(27, 19);
            this.txtMinute.TabIndex = 2;
            this.txtMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblSpeHour
            // 
            this.lblSpeHour.AutoSize = true;
            this.lblSpeHour.Location = new System.Drawing.Point(214, 5);
            this.lblSpeHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblSpeHour.Name = "lblSpeHour";
            this.lblSpeHour.Size = new System.Drawing.Size(22, 13);
            this.lblSpeHour.TabIndex = 1;
            this.lblSpeHour.Text = "";
            // 
            // panelTrail
            // 
            this.panelTrail.Controls.Add(this.btnTrailValueNew_Extend);
            this.panelTrail.Controls.Add(this.lblTrailTitle);
            this.panelTrail.Controls.Add(this.nudTrailWidth);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_1);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_3);
            this.panelTrail.Controls.Add(this.btnTrailValueNew_2);
            this.panelTrail.Location = new System.Drawing.Point(0, 116);
            this.panelTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrail.Name = "panelTrail";
            this.panelTrail.Size = new System.Drawing.Size(300, 26);
            this.panelTrail.TabIndex = 0;
            // 
            // btnTrailValueNew_Extend
            // 
            this.btnTrailValueNew_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValueNew_Extend.Location = new System.Drawing.Point(272, 7);
            this.btnTrailValueNew_Extend.Name = "btnTrailValueNew_Extend";
            this.btnTrailValueNew_Extend.ReadOnly = false;
            this.btnTrailValueNew_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValueNew_Extend.TabIndex = 112;
            this.btnTrailValueNew_Extend.TabStop = false;
            this.btnTrailValueNew_Extend.Text = null;
            this.btnTrailValueNew_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValueNew_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // lblTrailTitle
            // 
            this.lblTrailTitle.AutoSize = true;
            this.lblTrailTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTrailTitle.Name = "lblTrailTitle";
            this.lblTrailTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblTrailTitle.Size = new System.Drawing.Size(38, 19);
            this.lblTrailTitle.TabIndex = 67;
            this.lblTrailTitle.Text = "";
            this.lblTrailTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(76, 3);
            this.nudTrailWidth.Name = "nudTrailWidth";
            this.nudTrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudTrailWidth.Size = new System.Drawing.Size(60, 19);
            this.nudTrailWidth.TabIndex = 1;
            this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // btnTrailValueNew_1
            // 
            this.btnTrailValueNew_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_1.Location = new System.Drawing.Point(138, 3);
            this.btnTrailValueNew_1.Name = "btnTrailValueNew_1";
            this.btnTrailValueNew_1.ReadOnly = false;
            this.btnTrailValueNew_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_1.TabIndex = 109;
            this.btnTrailValueNew_1.Text = "";
            this.btnTrailValueNew_1.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_1.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnTrailValueNew_3
            // 
            this.btnTrailValueNew_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_3.Location = new System.Drawing.Point(226, 3);
            this.btnTrailValueNew_3.Name = "btnTrailValueNew_3";
            this.btnTrailValueNew_3.ReadOnly = false;
            this.btnTrailValueNew_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_3.TabIndex = 111;
            this.btnTrailValueNew_3.Text = "";
            this.btnTrailValueNew_3.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_3.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnTrailValueNew_2
            // 
            this.btnTrailValueNew_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValueNew_2.Location = new System.Drawing.Point(182, 3);
            this.btnTrailValueNew_2.Name = "btnTrailValueNew_2";
            this.btnTrailValueNew_2.ReadOnly = false;
            this.btnTrailValueNew_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValueNew_2.TabIndex = 110;
            this.btnTrailValueNew_2.Text = "";
            this.btnTrailValueNew_2.UseVisualStyleBackColor = true;
            this.btnTrailValueNew_2.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // pnlIFDoneOCO
            // 
            this.pnlIFDoneOCO.AutoSize = true;
            this.pnlIFDoneOCO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlIFDoneOCO.Controls.Add(this.limitGroupBox);
            this.pnlIFDoneOCO.Controls.Add(this.stop_trailGroupBox);
            this.pnlIFDoneOCO.Location = new System.Drawing.Point(3, 145);
            this.pnlIFDoneOCO.Name = "pnlIFDoneOCO";
            this.pnlIFDoneOCO.Size = new System.Drawing.Size(294, 136);
            this.pnlIFDoneOCO.TabIndex = 74;
            // 
            // limitGroupBox
            // 
            this.limitGroupBox.BorderColor = System.Drawing.Color.Black;
            this.limitGroupBox.BorderSize = 1;
            this.limitGroupBox.Controls.Add(this.limitCheckBox);
            this.limitGroupBox.Controls.Add(this.limitNumbericUpDown);
            this.limitGroupBox.Controls.Add(this.limitClearButton);
            this.limitGroupBox.Controls.Add(this.limitAddButton);
            this.limitGroupBox.Controls.Add(this.limitSubButton);
            this.limitGroupBox.Location = new System.Drawing.Point(1, 1);
            this.limitGroupBox.Name = "limitGroupBox";
            this.limitGroupBox.Size = new System.Drawing.Size(143, 132);
            this.limitGroupBox.TabIndex = 0;
            this.limitGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = true;
            this.limitCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.limitCheckBox.Location = new System.Drawing.Point(5, 6);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new System.Drawing.Size(41, 16);
            this.limitCheckBox.TabIndex = 0;
            this.limitCheckBox.Text = "";
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.limitNumbericUpDown.Location = new System.Drawing.Point(5, 85);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.limitNumbericUpDown.TabIndex = 1;
            this.limitNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limitNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // limitClearButton
            // 
            this.limitClearButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.limitClearButton.BackColor = System.Drawing.Color.Transparent;
            this.limitClearButton.Location = new System.Drawing.Point(73, 85);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.ReadOnly = false;
            this.limitClearButton.Size = new System.Drawing.Size(66, 21);
            this.limitClearButton.TabIndex = 2;
            this.limitClearButton.Text = "";
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // limitAddButton
            // 
            this.limitAddButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.limitAddButton.BackColor = System.Drawing.Color.Transparent;
            this.limitAddButton.Location = new System.Drawing.Point(4, 107);
            this.limitAddButton.Name = "limitAddButton";
            this.limitAddButton.ReadOnly = false;
            this.limitAddButton.Size = new System.Drawing.Size(66, 21);
            this.limitAddButton.TabIndex = 3;
            this.limitAddButton.Text = "";
            this.limitAddButton.UseVisualStyleBackColor = true;
            this.limitAddButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // limitSubButton
            // 
            this.limitSubButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.limitSubButton.BackColor = System.Drawing.Color.Transparent;
            this.limitSubButton.Location = new System.Drawing.Point(73, 107);
            this.limitSubButton.Name = "limitSubButton";
            this.limitSubButton.ReadOnly = false;
            this.limitSubButton.Size = new System.Drawing.Size(66, 21);
            this.limitSubButton.TabIndex = 4;
            this.limitSubButton.Text = "";
            this.limitSubButton.UseVisualStyleBackColor = true;
            this.limitSubButton.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.stop_trailGroupBox.AutoSize = true;
            this.stop_trailGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stop_trailGroupBox.BorderColor = System.Drawing.Color.Black;
            this.stop_trailGroupBox.BorderSize = 1;
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Location = new System.Drawing.Point(143, 1);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new System.Drawing.Size(150, 107);
            this.stop_trailGroupBox.TabIndex = 1;
            this.stop_trailGroupBox.TextColor = System.Drawing.Color.Black;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = true;
            this.flStopTrail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stop_trailCheckBox);
            this.flStopTrail.Controls.Add(this.flowLayoutPanel1);
            this.flStopTrail.Controls.Add(this.customPanel1);
            this.flStopTrail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flStopTrail.Location = new System.Drawing.Point(3, 3);
            this.flStopTrail.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new System.Drawing.Size(144, 103);
            this.flStopTrail.TabIndex = 9;
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = true;
            this.stop_trailCheckBox.DisableForeColor = System.Drawing.Color.Empty;
            this.stop_trailCheckBox.Location = new System.Drawing.Point(3, 0);
            this.stop_trailCheckBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new System.Drawing.Size(97, 16);
            this.stop_trailCheckBox.TabIndex = 0;
            this.stop_trailCheckBox.Text = "";
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.stopLossRadButton);
            this.flowLayoutPanel1.Controls.Add(this.trailRadButton);
            this.flowLayoutPanel1.Controls.Add(this.bidAskStopRadButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(122, 32);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.Checked = true;
            this.stopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.stopLossRadButton.Location = new System.Drawing.Point(3, 3);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new System.Drawing.Size(68, 13);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.Text = "";
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.flowLayoutPanel1.SetFlowBreak(this.trailRadButton, true);
            this.trailRadButton.Location = new System.Drawing.Point(77, 3);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new System.Drawing.Size(42, 13);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.Text = "";
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // bidAskStopRadButton
            // 
            this.bidAskStopRadButton.AutoSize = true;
            this.bidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.bidAskStopRadButton.Location = new System.Drawing.Point(3, 19);
            this.bidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.bidAskStopRadButton.Name = "bidAskStopRadButton";
            this.bidAskStopRadButton.Size = new System.Drawing.Size(80, 13);
            this.bidAskStopRadButton.TabIndex = 3;
            this.bidAskStopRadButton.Text = "";
            this.bidAskStopRadButton.UseVisualStyleBackColor = true;
            this.bidAskStopRadButton.CheckedChanged += new System.EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // customPanel1
            // 
            this.customPanel1.AutoSize = true;
            this.customPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.customPanel1.Controls.Add(this.btnTrailValue_3);
            this.customPanel1.Controls.Add(this.trailNumbericUpDown);
            this.customPanel1.Controls.Add(this.btnTrailValue_2);
            this.customPanel1.Controls.Add(this.btnTrailValue_1);
            this.customPanel1.Controls.Add(this.stoplossNumbericUpDown);
            this.customPanel1.Location = new System.Drawing.Point(3, 54);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(138, 49);
            this.customPanel1.TabIndex = 7;
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(69, 25);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_3.TabIndex = 6;
            this.btnTrailValue_3.Text = "";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trailNumbericUpDown.Location = new System.Drawing.Point(1, 4);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.trailNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.trailNumbericUpDown.Visible = false;
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(1, 25);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_2.TabIndex = 5;
            this.btnTrailValue_2.Text = "";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(69, 2);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(66, 21);
            this.btnTrailValue_1.TabIndex = 4;
            this.btnTrailValue_1.Text = "";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnIFValue_Click);
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new System.Drawing.Point(1, 4);
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new System.Drawing.Size(66, 19);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stoplossNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // panel_Expiration
            // 
            this.panel_Expiration.Controls.Add(this.lblExpiration);
            this.panel_Expiration.Controls.Add(this.expirationFlowPanel);
            this.panel_Expiration.Location = new System.Drawing.Point(0, 284);
            this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Expiration.Name = "panel_Expiration";
            this.panel_Expiration.Size = new System.Drawing.Size(300, 22);
            this.panel_Expiration.TabIndex = 6;
            // 
            // lblExpiration
            // 
            this.lblExpiration.AutoSize = true;
            this.lblExpiration.Location = new System.Drawing.Point(3, 2);
            this.lblExpiration.Name = "lblExpiration";
            this.lblExpiration.Padding = new System.Windows.Forms.Padding(3);
            this.lblExpiration.Size = new System.Drawing.Size(68, 19);
            this.lblExpiration.TabIndex = 35;
            this.lblExpiration.Text = "";
            this.lblExpiration.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // expirationFlowPanel
            // 
            this.expirationFlowPanel.AutoSize = true;
            this.expirationFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expirationFlowPanel.Controls.Add(this.expire1RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire2RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire3RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire4RadButton);
            this.expirationFlowPanel.Location = new System.Drawing.Point(50, 2);
            this.expirationFlowPanel.Name = "expirationFlowPanel";
            this.expirationFlowPanel.Size = new System.Drawing.Size(198, 15);
            this.expirationFlowPanel.TabIndex = 105;
            this.expirationFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // expire1RadButton
            // 
            this.expire1RadButton.AutoSize = true;
            this.expire1RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire1RadButton.Location = new System.Drawing.Point(3, 1);
            this.expire1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.expire1RadButton.Name = "expire1RadButton";
            this.expire1RadButton.Size = new System.Drawing.Size(47, 13);
            this.expire1RadButton.TabIndex = 6;
            this.expire1RadButton.Text = "";
            this.expire1RadButton.UseVisualStyleBackColor = true;
            this.expire1RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire2RadButton
            // 
            this.expire2RadButton.AutoSize = true;
            this.expire2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire2RadButton.Location = new System.Drawing.Point(52, 1);
            this.expire2RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire2RadButton.Name = "expire2RadButton";
            this.expire2RadButton.Size = new System.Drawing.Size(47, 13);
            this.expire2RadButton.TabIndex = 7;
            this.expire2RadButton.Text = "";
            this.expire2RadButton.UseVisualStyleBackColor = true;
            this.expire2RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire3RadButton
            // 
            this.expire3RadButton.AutoSize = true;
            this.expire3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire3RadButton.Location = new System.Drawing.Point(101, 1);
            this.expire3RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire3RadButton.Name = "expire3RadButton";
            this.expire3RadButton.Size = new System.Drawing.Size(47, 13);
            this.expire3RadButton.TabIndex = 8;
            this.expire3RadButton.Text = "";
            this.expire3RadButton.UseVisualStyleBackColor = true;
            this.expire3RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire4RadButton
            // 
            this.expire4RadButton.AutoSize = true;
            this.expire4RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire4RadButton.Location = new System.Drawing.Point(150, 1);
            this.expire4RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire4RadButton.Name = "expire4RadButton";
            this.expire4RadButton.Size = new System.Drawing.Size(47, 13);
            this.expire4RadButton.TabIndex = 9;
            this.expire4RadButton.Text = "";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.txtExpireHour);
            this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
            this.paneldtpExpiration.Controls.Add(this.txtExpireMinute);
            this.paneldtpExpiration.Controls.Add(this.lblExpireHour);
            this.paneldtpExpiration.Controls.Add(this.lblExpireMinute);
            this.paneldtpExpiration.Location = new System.Drawing.Point(0, 306);
            this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.paneldtpExpiration.Name = "paneldtpExpiration";
            this.paneldtpExpiration.Size = new System.Drawing.Size(300, 24);
            this.paneldtpExpiration.TabIndex = 7;
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(185, 2);
            this.txtExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(27, 19);
            this.txtExpireHour.TabIndex = 1;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // dtpExpiration
            // 
            this.dtpExpiration.BackColor = System.Drawing.Color.White;
            this.dtpExpiration.Enable = true;
            this.dtpExpiration.EnableHolidays = false;
            this.dtpExpiration.Holidays = new System.Collections.Generic.List<System.DateTime>();
            this.dtpExpiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpExpiration.IsManualGetDate = false;
            this.dtpExpiration.Location = new System.Drawing.Point(77, 1);
            this.dtpExpiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpExpiration.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpExpiration.MinDate = new System.DateTime(0L);
            this.dtpExpiration.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpExpiration.Name = "dtpExpiration";
            this.dtpExpiration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpExpiration.SelectedDayText = null;
            this.dtpExpiration.SelectedDayValue = new System.DateTime(0L);
            this.dtpExpiration.Size = new System.Drawing.Size(100, 20);
            this.dtpExpiration.TabIndex = 0;
            this.dtpExpiration.ValueChanged += new System.EventHandler(this.dtpExpiration_ValueChanged);
            this.dtpExpiration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpExpiration_KeyPress);
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(233, 2);
            this.txtExpireMinute.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(27, 19);
            this.txtExpireMinute.TabIndex = 2;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.AutoSize = true;
            this.lblExpireHour.Location = new System.Drawing.Point(214, 5);
            this.lblExpireHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
            this.lblExpireHour.TabIndex = 1;
            this.lblExpireHour.Text = "";
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(260, 5);
            this.lblExpireMinute.Margin = new System.Windows.Forms.Padding(3);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(20, 13);
            this.lblExpireMinute.TabIndex = 2;
            this.lblExpireMinute.Text = "";
            // 
            // clearRatePipButton
            // 
            this.clearRatePipButton.BackColor = System.Drawing.Color.Transparent;
            this.clearRatePipButton.Location = new System.Drawing.Point(0, 0);
            this.clearRatePipButton.Name = "clearRatePipButton";
            this.clearRatePipButton.ReadOnly = false;
            this.clearRatePipButton.Size = new System.Drawing.Size(75, 23);
            this.clearRatePipButton.TabIndex = 0;
            this.clearRatePipButton.Text = null;
            this.clearRatePipButton.UseVisualStyleBackColor = false;
            // 
            // subRatePipButton
            // 
            this.subRatePipButton.BackColor = System.Drawing.Color.Transparent;
            this.subRatePipButton.Location = new System.Drawing.Point(0, 0);
            this.subRatePipButton.Name = "subRatePipButton";
            this.subRatePipButton.ReadOnly = false;
            this.subRatePipButton.Size = new System.Drawing.Size(75, 23);
            this.subRatePipButton.TabIndex = 0;
            this.subRatePipButton.Text = null;
            this.subRatePipButton.UseVisualStyleBackColor = false;
            // 
            // recentRateButton
            // 
            this.recentRateButton.BackColor = System.Drawing.Color.Transparent;
            this.recentRateButton.Location = new System.Drawing.Point(0, 0);
            this.recentRateButton.Name = "recentRateButton";
            this.recentRateButton.ReadOnly = false;
            this.recentRateButton.Size = new System.Drawing.Size(75, 23);
            this.recentRateButton.TabIndex = 0;
            this.recentRateButton.Text = null;
            this.recentRateButton.UseVisualStyleBackColor = false;
            // 
            // addRatePipButton
            // 
            this.addRatePipButton.BackColor = System.Drawing.Color.Transparent;
            this.addRatePipButton.Location = new System.Drawing.Point(0, 0);
            this.addRatePipButton.Name = "addRatePipButton";
            this.addRatePipButton.ReadOnly = false;
            this.addRatePipButton.Size = new System.Drawing.Size(75, 23);
            this.addRatePipButton.TabIndex = 0;
            this.addRatePipButton.Text = null;
            this.addRatePipButton.UseVisualStyleBackColor = false;
            // 
            // subRateButton
            // 
            this.subRateButton.BackColor = System.Drawing.Color.Transparent;
            this.subRateButton.Location = new System.Drawing.Point(0, 0);
            this.subRateButton.Name = "subRateButton";
            this.subRateButton.ReadOnly = false;
            this.subRateButton.Size = new System.Drawing.Size(75, 23);
            this.subRateButton.TabIndex = 0;
            this.subRateButton.Text = null;
            this.subRateButton.UseVisualStyleBackColor = false;
            // 
            // ratesInputPanel
            // 
            this.ratesInputPanel.Location = new System.Drawing.Point(0, 0);
            this.ratesInputPanel.Name = "ratesInputPanel";
            this.ratesInputPanel.Size = new System.Drawing.Size(200, 100);
            this.ratesInputPanel.TabIndex = 0;
            // 
            // addRateButton
            // 
            this.addRateButton.BackColor = System.Drawing.Color.Transparent;
            this.addRateButton.Location = new System.Drawing.Point(0, 0);
            this.addRateButton.Name = "addRateButton";
            this.addRateButton.ReadOnly = false;
            this.addRateButton.Size = new System.Drawing.Size(75, 23);
            this.addRateButton.TabIndex = 0;
            this.addRateButton.Text = null;
            this.addRateButton.UseVisualStyleBackColor = false;
            // 
            // CtrlCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlCommon";
            this.Size = new System.Drawing.Size(352, 330);
            this.Load += new System.EventHandler(this.CtrlCommon_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelLimt_StopLoss.ResumeLayout(false);
            this.panelLimt_StopLoss.PerformLayout();
            this.panel_SpecTime.ResumeLayout(false);
            this.panel_SpecTime.PerformLayout();
            this.panelTrail.ResumeLayout(false);
            this.panelTrail.PerformLayout();
            this.pnlIFDoneOCO.ResumeLayout(false);
            this.pnlIFDoneOCO.PerformLayout();
            this.limitGroupBox.ResumeLayout(false);
            this.limitGroupBox.PerformLayout();
            this.stop_trailGroupBox.ResumeLayout(false);
            this.stop_trailGroupBox.PerformLayout();
            this.flStopTrail.ResumeLayout(false);
            this.flStopTrail.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.panel_Expiration.ResumeLayout(false);
            this.panel_Expiration.PerformLayout();
            this.expirationFlowPanel.ResumeLayout(false);
            this.expirationFlowPanel.PerformLayout();
            this.paneldtpExpiration.ResumeLayout(false);
            this.paneldtpExpiration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
