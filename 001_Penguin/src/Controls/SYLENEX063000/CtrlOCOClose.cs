/*
 * Builds and runs the entry panel for a two-part closing order on a position. The first part is
 * fixed to a limit order with an expiration choice. The second part offers limit, trail or stop,
 * and may also show a bid/ask stop option. The constructor picks the side opposite the position.
 * The Load handler fills the radio-button arrays once and calls Init, which reads server time and
 * the parent form's currency-pair box and position panel to seed both rate sub-controls, the
 * radios, the themes and the tooltips. After that, radio CheckedChanged handlers switch the
 * visible panels and recalculate. The properties read the current entries, GetCurrentlyStatus and
 * SetCloseStatus save and restore the first part, and ValidateInputtedInfor reports the first
 * invalid entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Penguin.Forms;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Resources;
using System.Linq;
using PenguinTheme = Penguin.AppCode.ThemeManager;
using Penguin.Controls.HRSFX063000;

namespace Penguin.Controls.SYLENEX063000
{
    public partial class CtrlOCOClose : Penguin.Controls.ControlBase, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Index i of this array becomes the Tag and Text of expirationInputs[i] in
        /// InitDataForOCO1CbbExpiration, so the four codes map one-to-one onto the four expiration
        /// radios in this order.
        /// </summary>
        private readonly int[] usedExpirations = new int[] { FunctionID.ORDER_EXPIRATION_TYPE_TODAY, FunctionID.ORDER_EXPIRATION_TYPE_CLOSING, FunctionID.ORDER_EXPIRATION_TYPE_GTD, FunctionID.ORDER_EXPIRATION_TYPE_GTC };
        /// <summary>
        /// Mapped by index onto conditionInputs: limit goes to the first radio, trail to the second
        /// and stop to the third. The stop entry gets a side-specific label instead of the
        /// dictionary name.
        /// </summary>
        private readonly int[] usedExeConditionsOCO2 = new int[] { FunctionID.PUT_ORDER_LIMIT, FunctionID.PUT_ORDER_TRAIL, FunctionID.PUT_ORDER_STOP };

        /// <summary>
        /// Filled in the Load handler before Init runs; every member that walks this array needs
        /// Load to have run first, or its elements are still null.
        /// </summary>
        private RadioButton[] conditionInputs = new RadioButton[3];

        /// <summary>
        /// Filled in the Load handler alongside conditionInputs; ExpirationOCO1 and the expiration
        /// init depend on that having happened.
        /// </summary>
        private RadioButton[] expirationInputs = new RadioButton[4];
        /// <summary>
        /// The trail width is seeded from the currency pair's trail margin only the first time
        /// trail is chosen, so switching away and back keeps whatever the user typed.
        /// </summary>
        private bool m_IsFirstTrail = true;
        /// <summary>
        /// The second-part rate is seeded from the close margin only on the first limit/stop
        /// selection. GetCurrentlyStatus also saves RateValue only after this has been cleared.
        /// </summary>
        private bool m_isFirstRate = true;

        #region fields
        //  Added for checking and replacing old string with new string in trail width text box.
        private int m_SellBuyType;
        /// <summary>
        /// Set to PUT_ORDER_LIMIT in Init and not reassigned anywhere in this class, so the first
        /// part always uses the limit execution condition.
        /// </summary>
        private int m_OCO1ExeCondition;
        /// <summary>
        /// Position dealing price captured in Init; it is the default base for the rate
        /// calculations unless the parent form is set to calculate by current rate.
        /// </summary>
        private decimal m_dealingPrice;
        /// <summary>
        /// Currency pair decimal places from Init; they drive the trail-width regex, the maximum,
        /// the increment and the step buttons.
        /// </summary>
        private int m_decimalPlaces;
        /// <summary>
        /// The numeric control's inner edit box, hooked in Init so raw keystrokes can be checked
        /// against the trail-width pattern.
        /// </summary>
        private TextBox txtOCO2TempTrailWidth;
        /// <summary>
        /// Last text that passed the pattern; restored when a new edit fails it.
        /// </summary>
        private string strOCO2TempTrailWidth;
        /// <summary>
        /// Pattern built by SetDecimalPlacesForCombobox from m_decimalPlaces.
        /// </summary>
        private string strExpTrailWidth;
        /// <summary>
        /// Caret position recorded on KeyDown, before the keystroke changes the text, so a rejected
        /// edit can put the caret back.
        /// </summary>
        private int startIndex;
        private string symbolText;
        
        //for tool tip
        private bool _enableToolTip;
        /// <summary>
        /// Guards the Load handler so arrays and Init run once. Init sets this only at its very
        /// end, so an early return from Init leaves it false.
        /// </summary>
        private bool m_IsLoadComplete;
        /// <summary>
        /// Control whose tooltip ShowToolTipOnDatePicker opened, kept so HideToolTipOnDatePicker
        /// knows what to hide.
        /// </summary>
        private Control m_CurrentToolTipControl;
        /// <summary>
        /// Remembers the chosen expiration date across switches between expiration types; null
        /// means no date has been chosen.
        /// </summary>
        private DateTime? ExpireDate;
        /// <summary>
        /// Source of the currency-pair box, position panel, culture, closing lot and calculation
        /// setting used throughout.
        /// </summary>
        private Penguin.Forms.HRSFX063000 _parentForm;
        /// <summary>
        /// Set when the extend button opens the trail menu; the menu's Closed handler checks it.
        /// </summary>
        private bool m_IsMenuShowed;
        /// <summary>
        /// Read by the extend button's click handler; the menu is shown only while this is false.
        /// </summary>
        private bool m_IsAutoClose;
        #endregion

        #region properties
        /// <summary>
        /// Returns 0 before Init and the limit code after it.
        /// </summary>
        public int OCO1ExeCondition
        {
            get { return m_OCO1ExeCondition; }
        }

        public int OCO2ExeCondtion
        {
            // Parses the Tag of the first checked radio; with none checked, it returns -1. Tags
            // are ints set in InitDataForCbbOCO2ExeCondition, so the ToString/TryParse round trip
            // yields the same code.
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
            // Setting a code that no radio carries checks the first radio (limit) instead of
            // leaving the selection unchanged. Checking a radio fires
            // conditionInput_CheckedChanged, which switches panels and recalculates.
            set
            {
                for (int i = 0; i < conditionInputs.Length; i++)
                {
                    // value is boxed to int and compared with the Tag; a match needs the Tag to
                    // hold a boxed int of the same value. A Tag holding the same digits as a
                    // string would not match.
                    if (value.Equals(conditionInputs[i].Tag))
                    {
                        conditionInputs[i].Checked = true;
                        return;
                    }
                }
                if (conditionInputs.Length != 0)
                {
                    conditionInputs[0].Checked = true;
                }
            }
        }

        public decimal RateValueOCO1
        {
            // An empty SpecRate reads as zero. Any other text goes through decimal.Parse in the
            // current culture, which throws FormatException on non-numeric text.
            get
            {
                if (!ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate.Equals(string.Empty))
                {
                    return decimal.Parse(ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate);
                }
                return decimal.Zero;
            }
        }

        public decimal RateValueOCO2
        {
            // Same rule as RateValueOCO1, read from the second-part sub-control.
            get
            {
                if (!ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate.Equals(string.Empty))
                {
                    return decimal.Parse(ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate);
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// These four properties pass through the sub-controls' text values unparsed, so they can
        /// be empty strings.
        /// </summary>
        public string ExpProfitLossValueOCO1
        {
            get { return ctrlOCO1RatePLAndRateDiff.GetInfo().ExpProfitLoss; }
        }

        public string ExpProfitLossValueOCO2
        {
            get { return ctrlOCO2RatePLAndRateDiff.GetInfo().ExpProfitLoss; }
        }

        public string RateDiffValueOCO1
        {
            get { return ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRateDiff; }
        }

        public string RateDiffValueOCO2
        {
            get { return ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRateDiff; }
        }

        public int ExpirationOCO1
        {
            // Returns -1 when no expiration radio is checked, for example when the stored default
            // at Init matched no Tag.
            get
            {
                int expiration = -1;
                for (int i = 0; i < expirationInputs.Length; i++)
                {
                    if (expirationInputs[i].Checked)
                    {
                        int.TryParse(expirationInputs[i].Tag.ToString(), out expiration);
                        break;
                    }
                }
                return expiration;
            }
            // Unlike OCO2ExeCondtion, a code matching no radio leaves the current selection as it
            // is. A match fires expirationInput_CheckedChanged, which shows or hides the date and
            // time panel.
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

        public string ExpirationDateOCO1
        {
            // Only the date part, formatted as a short date in the current culture.
            // GetCurrentlyStatus parses it back with DateTime.Parse under the same culture.
            get { return dtpOCO1Expiration.SelectedDayValue.Date.ToShortDateString(); }
        }

        public string ExpireHourValue
        {
            // Raw text, possibly empty. It is also empty whenever the box is disabled, because
            // txtExpire_EnabledChanged moves the text into Tag.
            get { return txtExpireHour.Text; }
        }

        public string ExpireMinuteValue
        {
            get { return txtExpireMinute.Text; }
        }

        public int ExeConditionOCO2
        {
            // Reports the second-part condition only when an expiration is chosen; otherwise -1.
            // ValidateInputtedInfor therefore skips the second-part checks when no expiration is
            // chosen.
            get
            {
                int exeCondition = -1;
                if (ExpirationOCO1 != -1)
                {
                    exeCondition = OCO2ExeCondtion;
                }
                return exeCondition;
            }
        }

        public string TrailOCO2
        {
            // Formatted with the current culture and the numeric control's decimal value, for
            // example "12.50".
            get { return nudOCO2TrailWidth.Value.ToString(); }
        }
        #endregion

        /// <summary>
        /// The order side is the opposite of the position side: a sell position yields a buy close
        /// order, and any other side yields sell. Data setup waits for Load, as the note in Init
        /// explains.
        /// </summary>
        public CtrlOCOClose(int positionSellBuyType, Penguin.Forms.HRSFX063000 parentForm)
        {
            this._parentForm = parentForm;

            // Set sell/buy for opposite of postion
            if (positionSellBuyType == OrderConstant.SELL_BUY_TYPE_SELL)
                m_SellBuyType = OrderConstant.SELL_BUY_TYPE_BUY;
            else
                m_SellBuyType = OrderConstant.SELL_BUY_TYPE_SELL;

            // Must precede the next line, because the numeric control and its children only exist
            // after InitializeComponent.
            InitializeComponent();

            // Relies on the inner edit box being the numeric control's second child.
            txtOCO2TempTrailWidth = (TextBox)nudOCO2TrailWidth.Controls[1];
            
            // The same arrow image is used for the enabled and disabled states, so the button
            // looks the same in both.
            btnTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
        }


        /// <summary>
        /// Called only from the Load handler, after the radio arrays are filled. Order matters:
        /// decimal places, dealing price and the trail regex are set before the radios are
        /// initialised, because checking the first condition radio already triggers rate
        /// calculation.
        /// </summary>
        private void Init()
        {
            #region Set ServerDatetime as MinDate and MaxDate for date time picker
            // Limits the expiration picker to server dates: for a server date D the range runs
            // from D through D plus 100 days. On any failure it logs, shows the
            // cannot-get-server-time message and returns, skipping the rest of Init.
            try
            {
                string serverDatetime = Login.LoginInstance().ServerDatetime;
                if (!string.IsNullOrEmpty(serverDatetime))
                {
                    dtpOCO1Expiration.MinDate = DateTexts.ParseDateTime(serverDatetime).Date;
                    dtpOCO1Expiration.MaxDate = DateTexts.ParseDateTime(serverDatetime).Date.AddDays(100);
                }
            }
            catch (Exception ex)
            {
                // Logs only the stack trace, at error level.
                CommonMessage.Instance.WriteTraceLog(ex.StackTrace, CommonMessage.HYPER_TRACE_KIND.HTERROR);
                CommonMessage.Instance.MessageError(null, this.Name, UIMessageKeyName.MSG_CANNOT_GET_SERVER_TIME, _parentForm);
                return;
            }

            #endregion

            /* This control will be removed from prent form after close previous child form by calling ClosePreTabPage.
             * If we init data in child form constructor, some events associated with controls will be rasied when removing that controls. 
             * Thus, we should init data in Load event of child form.
             */

            if (_parentForm.currencyPairBox == null || _parentForm.positionPanelCtrl == null) return;

            //Init Rate,RatePL,RateDiff
            ctrlOCO1RatePLAndRateDiff.Initialization(_parentForm.CloseOrderParas != null ? _parentForm.CloseOrderParas.specRateValue : null, _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType), _parentForm.currencyPairBox.GetDecimalPlaces(), true, _parentForm.positionPanelCtrl.DealingPrice, _parentForm.ClosingLotNumber, _parentForm.currencyPairBox.GetMarketCondtion().SymbolCode, OrderConstant.PUT_ORDER_LIMIT);
            // Both sub-controls get the saved spec rate when the parent has one, plus the current
            // bid/ask for the order side, decimal places, dealing price, closing lot and symbol.
            // The first is typed as limit and the second as trail.
            ctrlOCO2RatePLAndRateDiff.Initialization(_parentForm.CloseOrderParas != null ? _parentForm.CloseOrderParas.specRateValue : null, _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType), _parentForm.currencyPairBox.GetDecimalPlaces(), true, _parentForm.positionPanelCtrl.DealingPrice, _parentForm.ClosingLotNumber, _parentForm.currencyPairBox.GetMarketCondtion().SymbolCode, OrderConstant.PUT_ORDER_TRAIL	);
            // Without a saved spec rate, both sub-controls compute a default rate, based on the
            // dealing price or, if the parent is set to calculate by current rate, on the live
            // bid/ask for the order side.
            if (_parentForm.CloseOrderParas == null || string.IsNullOrEmpty(_parentForm.CloseOrderParas.specRateValue))
            {
                decimal dealingPrice = _parentForm.positionPanelCtrl.DealingPrice;
                if (_parentForm.CalculateByCurrentRate == OrderConstant.CALCULATE_BY_CURRENT_RATE_OF_OP_CTR)
                {
                    dealingPrice = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                }
                ctrlOCO1RatePLAndRateDiff.CalcalateRateByOrderSetting(dealingPrice, m_SellBuyType);
                ctrlOCO2RatePLAndRateDiff.CalcalateRateByOrderSetting(dealingPrice, m_SellBuyType);
            }

            //Init other
			m_OCO1ExeCondition = OrderConstant.PUT_ORDER_LIMIT;
			// Must be set before SetDecimalPlacesForCombobox below, which builds the trail pattern
			// and limits from it.
			m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            m_dealingPrice = _parentForm.positionPanelCtrl.DealingPrice;
            symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
            //For trail width
            SetDecimalPlacesForCombobox();
            // Subscribed once, after the pattern exists, so the first edit is checked against a
            // built regex.
            txtOCO2TempTrailWidth.TextChanged += new EventHandler(txtOCO2TempTrailWidth_TextChanged);
            

            // The first part's condition label shows the dictionary name of the limit order type.
            lblOCO1DispExeCondition.Text = Common.dicOrderType[this.OCO1ExeCondition];
            //Init expiration for OCO1
            InitDataForOCO1CbbExpiration();
            //Init execondition for OCO2
            InitDataForCbbOCO2ExeCondition();


            decimal calRate = _parentForm.positionPanelCtrl.DealingPrice;
            if (_parentForm.CalculateByCurrentRate == OrderConstant.CALCULATE_BY_CURRENT_RATE_OF_OP_CTR)
            {
                calRate = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
            }
            decimal paramCloseOrderMaginValue;
            paramCloseOrderMaginValue = 0;
            // The close limit margin falls back to zero when the currency pair is not found or its
            // text does not parse.
            CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
            if (currencyPair != null)
            {
                decimal.TryParse(currencyPair.CloseLimitMargin, out paramCloseOrderMaginValue);
            }

            Common.CalculateRate(paramCloseOrderMaginValue, calRate, m_SellBuyType, this.m_OCO1ExeCondition, m_decimalPlaces);
            // Selects the stored default expiration; through the setter this fires the expiration
            // handler, so the expiration radios must already carry their Tags.
            InitValueSetting sData = InitValueSetting.Instance();
            this.ExpirationOCO1 = sData.Exparition;
            //Apply themes setting
            SetThemes();
            //Param = true mean visible
            Tooltip(Workspace.TooltipVisible);

            //register to triger the mouse enter action to date time picker
            this.dtpOCO1Expiration.MouseEnter += new EventHandler(dtpOCO1Expiration_MouseEnter);
            // The picker calls back into ShowToolTipOnDatePicker and HideToolTipOnDatePicker
            // through the IPDateTimePickerDelegate implementation here.
            this.dtpOCO1Expiration.Delegate = this;

            // Runs after InitDataForCbbOCO2ExeCondition made all three condition radios visible,
            // so this setting has the final say on the third radio.
            this.condition3RadButton.Visible = OperationSetting.Instance().BidAskStop==OrderConstant.USE_BID_ASK_STOP_DIALOG;

            // Breaks the flow after the second condition radio so the third sits on its own row
            // inside the width-limited flow panel.
            conditionFlowPanel.SetFlowBreak(condition2RadButton, true);
            // Reached only when nothing above returned early.
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// Active tool tip on each control in OCO panel
        /// </summary>
        private void ActiveToolTipOnControls()
        {
            // While tooltips are enabled, the tooltip is switched off and back on each time the
            // mouse enters the picker; while disabled it stays off.
            if (_enableToolTip)
            {
                this.toolTipOCOCloseCtrl.Active = false;
                this.toolTipOCOCloseCtrl.Active = true;
            }
            else
                this.toolTipOCOCloseCtrl.Active = false;
        }


        /// <summary>
        /// Mouse enter on Expiration Date Picker
        /// </summary>
        private void dtpOCO1Expiration_MouseEnter(object sender, EventArgs e)
        {
            //Active tool tip
            this.ActiveToolTipOnControls();
        }

        /// <summary>
        /// Builds the trail-width pattern and limits so that the whole width has at most 7 digits.
        /// Example with 3 decimal places: the integer part has 1 to 4 digits, optionally followed
        /// by a point and 0 to 3 digits; the maximum is 9999999/1000 = 9999.999 and the increment
        /// is 0.001. With 0 places the integer part has up to 7 digits, the maximum is 9999999 and
        /// the step is 1. These limits replace the designer's maximum.
        /// </summary>
        public void SetDecimalPlacesForCombobox()
        {
            int decimalSub = 7 - m_decimalPlaces;
            this.strExpTrailWidth = @"^[0-9]{1,<SUB>}$|(^[0-9]{1,<SUB>}(\.)[0-9]{0,<DP>}$)";
            this.strExpTrailWidth = this.strExpTrailWidth.Replace("<SUB>", decimalSub.ToString());
            this.strExpTrailWidth = this.strExpTrailWidth.Replace("<DP>", m_decimalPlaces.ToString());
            // Math.Pow returns double, cast to decimal; exact for the small whole powers of ten
            // used here.
            decimal divideNum = (decimal)Math.Pow(10, m_decimalPlaces);
            nudOCO2TrailWidth.Maximum = 9999999 / divideNum;
            nudOCO2TrailWidth.Minimum = 0;
            nudOCO2TrailWidth.Increment = (decimal)1.0 / divideNum;
            nudOCO2TrailWidth.DecimalPlaces = m_decimalPlaces;
            nudOCO2TrailWidth.DecimalPlaceFormat = m_decimalPlaces;
        }

        /// <summary>
        /// Hides every condition radio, then labels, tags and shows one radio per code in
        /// usedExeConditionsOCO2. Any exception is swallowed, which leaves the remaining radios
        /// hidden or untagged.
        /// </summary>
        private void InitDataForCbbOCO2ExeCondition()
        {
            try
            {
                for (int i = 0; i < this.conditionInputs.Length; i++)
                {
                    this.conditionInputs[i].Visible = false;
                }
                for (int i = 0; i < this.usedExeConditionsOCO2.Length; i++)
                {
                    if (usedExeConditionsOCO2[i] == FunctionID.PUT_ORDER_STOP)
                    {
                        ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.Order));
                        // The stop radio's label depends on the order side: buy gets the buy
                        // stop-loss text, and sell gets the sell text.
                        if (m_SellBuyType == OrderConstant.SELL_BUY_TYPE_BUY)
                        {
                            conditionInputs[i].Text = resource.GetString(nameof(Penguin.Languages.Order.Order_LabelSLPriceBuy), _parentForm.Culture);
                        }
                        else
                        {
                            conditionInputs[i].Text = resource.GetString(nameof(Penguin.Languages.Order.Order_LabelSLPriceSell), _parentForm.Culture);
                        }

                    }
                    else
                    {
                        conditionInputs[i].Text = Common.dicOrderType[usedExeConditionsOCO2[i]];
                    }

                    conditionInputs[i].Tag = usedExeConditionsOCO2[i];
                    conditionInputs[i].Visible = true;
                }
                // Checking the first radio fires conditionInput_CheckedChanged. That shows the
                // limit/stop panel, seeds the second-part rate once and runs UpdateCalculate.
                conditionInputs[0].Checked = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Tags and labels the expiration radios by index without checking any of them. Init checks
        /// one afterwards through ExpirationOCO1. A code missing from dicExpiration throws and ends
        /// the loop, with the exception swallowed.
        /// </summary>
        private void InitDataForOCO1CbbExpiration()
        {
            try
            {
                for (int i = 0; i < this.usedExpirations.Length; i++)
                {
                    expirationInputs[i].Tag = usedExpirations[i];
                    expirationInputs[i].Text = Common.dicExpiration[usedExpirations[i]];
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Set correspond control enable/disable by exeCondition.
        /// </summary>
        /// <param name="expType">Expiration from OCO1</param>
        private void ShowHideControlsByExpiration(int expType)
        {
            // Good-till-date: the date panel is shown, hour and minute are greyed and disabled,
            // and weekends are disabled on the picker. Good-till-cancel: the panel is shown, hour
            // and minute are enabled on white, and weekends are allowed. Any other code hides the
            // panel and disables hour and minute. Changing Enabled fires txtExpire_EnabledChanged,
            // which stashes or restores the typed time.
            try
            {
                // nothing to do with -1
                if (expType == -1) return;

                if (expType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTD))
                {
                    //Between lblEcpiration and lblExeCondition2
                    panelOCO1dtpExpiration.Visible = true;
                    // Each box raises EnabledChanged only if its state actually flips.
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                    this.dtpOCO1Expiration.setEnableWeekend(false);
                }
                else if (expType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTC))
                {
                    //Between lblEcpiration and lblExeCondition2
                    panelOCO1dtpExpiration.Visible = true;
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = true;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.White;
                    this.dtpOCO1Expiration.setEnableWeekend(true);
                }
                else
                {
                    panelOCO1dtpExpiration.Visible = false;
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);

                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Set correspond control enable/disable by exeCondition.
        /// </summary>
        /// <param name="exeCondition">ExeCondition from OCO2</param>
        private void ShowHideOCO2ControlByExeCondition(int exeCondition)
        {
            // Limit, stop and bid/ask stop show the rate panel; trail shows the trail-width panel;
            // any other code changes nothing. Layout is suspended while panels toggle and resumed
            // in finally, so it resumes even when an exception is swallowed.
            try
            {
                this.SuspendLayout();
                //Limit, Loss
                if (exeCondition == FunctionID.PUT_ORDER_LIMIT || exeCondition == FunctionID.PUT_ORDER_STOP || exeCondition == FunctionID.PUT_ORDER_BID_ASK_STOP)
                {
                    this.panelOCO2Limit_Stop.Visible = true;
                    this.panel0C02TrailWidth.Visible = false;
                    // Seeds the rate only on the first visit. The limit type uses the pair's close
                    // limit margin, and every other type here uses the close stop-loss margin,
                    // each zero when the pair is missing or its text does not parse.
                    if (m_isFirstRate)
                    {
                        int limitType = exeCondition;
                        decimal calRate = m_dealingPrice;
                        if (_parentForm.CalculateByCurrentRate == OrderConstant.CALCULATE_BY_CURRENT_RATE_OF_OP_CTR)
                        {
                            calRate = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                        }
                        decimal paramCloseOrderMaginValue;
                        paramCloseOrderMaginValue = 0;
                        CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        if (currencyPair != null)
                        {
                            if (limitType == OrderConstant.PUT_ORDER_LIMIT)
                            {
                                decimal.TryParse(currencyPair.CloseLimitMargin, out paramCloseOrderMaginValue);
                            }
                            else
                            {
                                decimal.TryParse(currencyPair.CloseStopLossMargin, out paramCloseOrderMaginValue);
                            }
                        }
                        // The rate computed from margin, base rate, side, order type and decimal
                        // places is written into the sub-control as text.
                        decimal samplRate = Common.CalculateRate(paramCloseOrderMaginValue, calRate, m_SellBuyType, limitType, m_decimalPlaces);
                        ctrlOCO2RatePLAndRateDiff.UpdateRate(samplRate.ToString());
                        m_isFirstRate = false;
                    }
                }//Trail
                else if (exeCondition == FunctionID.PUT_ORDER_TRAIL)
                {
                    this.panelOCO2Limit_Stop.Visible = false;
                    this.panel0C02TrailWidth.Visible = true;
                    // Seeds the width once from the pair's trail margin, or zero when that does
                    // not parse.
                    if (m_IsFirstTrail)
                    {
                        CURRENCYPAIR currencyPair = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        decimal trailMargin;
                        trailMargin = 0;
                        if (currencyPair != null)
                        {
                            decimal.TryParse(currencyPair.TrailMargin, out trailMargin);
                        }
                        this.nudOCO2TrailWidth.Value = trailMargin;
                        // An empty trail margin blanks the edit box instead of showing a formatted
                        // zero.
                        if (currencyPair.TrailMargin == string.Empty)
                        {
                            this.txtOCO2TempTrailWidth.Text = String.Empty;
                        }
                        m_IsFirstTrail = false;
                    }
                }
                return;
            }
            catch (Exception)
            { return; }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Passes the closing lot to the first-part sub-control only, then has both sub-controls
        /// recalculate against the live bid/ask for the side and each part's condition. The dealing
        /// price is the reference price unless the parent calculates by current rate, in which case
        /// that same live rate is used. GetBidAskRate returns text, so it goes through
        /// decimal.Parse.
        /// </summary>
        public void UpdateCalculate()
        {
            decimal val = _parentForm.ClosingLotNumber;
            ctrlOCO1RatePLAndRateDiff.UpdateClosingLot(val);
            decimal rateCurrentPriceOCO1 = m_dealingPrice;
            decimal rateCurrentPriceOCO2 = m_dealingPrice;
            if (_parentForm.CalculateByCurrentRate == OrderConstant.CALCULATE_BY_CURRENT_RATE_OF_OP_CTR)
            {
                rateCurrentPriceOCO1 = decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, this.m_OCO1ExeCondition));
                rateCurrentPriceOCO2 = decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, this.OCO2ExeCondtion));
            }
            ctrlOCO1RatePLAndRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, this.m_OCO1ExeCondition)), m_SellBuyType, rateCurrentPriceOCO1, _parentForm.ClosingLotNumber);
            ctrlOCO2RatePLAndRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, this.OCO2ExeCondtion)), m_SellBuyType, rateCurrentPriceOCO2, _parentForm.ClosingLotNumber);
        }

        /// <summary>
        /// Captures only the first part: its mode flags, values, expiration type, date and time.
        /// RateValue is filled only once the second-part rate has been seeded. The date is null
        /// when the picker has no selected text; otherwise ExpirationDateOCO1 is parsed back to a
        /// date.
        /// </summary>
        public ClosedStatus GetCurrentlyStatus()
        {
            ClosedStatus closeStatus = new ClosedStatus();
            closeStatus.ExeCondition = OrderConstant.PUT_ORDER_LIMIT;
            closeStatus.RateCheck = ctrlOCO1RatePLAndRateDiff.GetInfo().CheckSpecRateValue;
            closeStatus.RateDiffCheck = ctrlOCO1RatePLAndRateDiff.GetInfo().CheckSpecRateDiffValue;
            closeStatus.ExpProfitLossCheck = ctrlOCO1RatePLAndRateDiff.GetInfo().CheckExpProfitLossValue;
            if (!m_isFirstRate)
            {
                closeStatus.RateValue = RateValueOCO1.ToString();
            }
            closeStatus.RateDiffValue = RateDiffValueOCO1;
            closeStatus.ExpProfitLossValue = ExpProfitLossValueOCO1;
            closeStatus.ExpirationType = ExpirationOCO1;
            if (dtpOCO1Expiration.SelectedDayText == null)
            {
                closeStatus.ExpirationDate = null;
            }
            else
            {
                closeStatus.ExpirationDate = DateTime.Parse(ExpirationDateOCO1).Date;
            }
            closeStatus.Hour = ExpireHourValue;
            closeStatus.Minute = ExpireMinuteValue;
            return closeStatus;
        }

        /// <summary>
        /// Restores the first part from a saved status. The mode precedence is rate, then rate
        /// difference, then expected profit/loss. A rate with no saved value is recomputed from the
        /// live bid/ask for the side. After recalculating, it restores the expiration. Setting
        /// ExpirationOCO1 fires the expiration handler while ExpireDate still holds its old value;
        /// the lines after it then overwrite the picker and ExpireDate.
        /// </summary>
        public void SetCloseStatus(ClosedStatus closeStatus)
        {
            //OCO1 - Update all tree mode in OCO1
            if (closeStatus.RateCheck)
            {
                this.ctrlOCO1RatePLAndRateDiff.SetItemChecked(FunctionID.ORDER_SPEC_RATE);
                if (closeStatus.RateValue != null)
                {
                    this.ctrlOCO1RatePLAndRateDiff.UpdateRate(closeStatus.RateValue);
                }
                else
                {
                    this.ctrlOCO1RatePLAndRateDiff.CalcalateRateByOrderSetting(this._parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType), m_SellBuyType);
                }
            }
            else if (closeStatus.RateDiffCheck)
            {
                this.ctrlOCO1RatePLAndRateDiff.SetItemChecked(FunctionID.ORDER_SPEC_RATE_DIFF);
                if (closeStatus.RateDiffValue != null) this.ctrlOCO1RatePLAndRateDiff.UpdateRateDiff(closeStatus.RateDiffValue);
            }
            else
            {
                this.ctrlOCO1RatePLAndRateDiff.SetItemChecked(FunctionID.ORDER_EXPECTED_PROFIT_LOSS);
                if (closeStatus.ExpProfitLossValue != null) this.ctrlOCO1RatePLAndRateDiff.UpdateExpectedPL(closeStatus.ExpProfitLossValue);
            }
            this.UpdateCalculate();

            this.ExpirationOCO1 = closeStatus.ExpirationType;
            // Hour and minute go into Tag first, so txtExpire_EnabledChanged restores them if the
            // boxes become enabled later.
            this.txtExpireHour.Tag = closeStatus.Hour;
            this.txtExpireMinute.Tag = closeStatus.Minute;
            if (closeStatus.ExpirationDate == null)
            {
                // The picker is reset and ExpireDate cleared, so later switches to good-till-date
                // or good-till-cancel also show an empty date.
                dtpOCO1Expiration.ResetEmptyTime();
                this.ExpireDate = null;
                if (closeStatus.ExpirationType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTC))
                {
                    this.txtExpireHour.Text = closeStatus.Hour;
                    this.txtExpireMinute.Text = closeStatus.Minute;
                }
                else if (closeStatus.ExpirationType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTD))
                {
                    this.txtExpireHour.Text = this.txtExpireMinute.Text = "";
                }
            }
            else
            {
                // The chained assignment gives the picker and ExpireDate the same date-only value.
                this.ExpireDate = dtpOCO1Expiration.SelectedDayValue = closeStatus.ExpirationDate.Value.Date;
                if (closeStatus.ExpirationType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTC))
                {
                    this.txtExpireHour.Text = closeStatus.Hour;
                    this.txtExpireMinute.Text = closeStatus.Minute;
                }
                else if (closeStatus.ExpirationType.Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTD))
                {
                    this.txtExpireHour.Text = this.txtExpireMinute.Text = "";
                }

            }

        }

        /// <summary>
        /// Runs only while the numeric control has focus and the text differs from the last
        /// accepted value. Rejected edits restore the previous text and caret; accepted ones become
        /// the new baseline. Example with 2 decimal places: typing a third fraction digit after
        /// "123.45" fails the pattern, and the box reverts to "123.45". The revert raises this
        /// event again, but the text then equals the baseline, so the handler skips it.
        /// </summary>
        private void txtOCO2TempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            //Need check focused because when the rate in control is changed, this event also is called. Then txtOCO2TempTrailWidth is cleared.
            if (this.txtOCO2TempTrailWidth.Text != strOCO2TempTrailWidth && this.nudOCO2TrailWidth.Focused)
            {
                string test = ((TextBox)sender).Text;
                // The regex is rebuilt from strExpTrailWidth on each accepted-path edit.
                Regex CSSTxtTruilWidth = new Regex(strExpTrailWidth);
                if (!CSSTxtTruilWidth.IsMatch(test))
                {
                    this.txtOCO2TempTrailWidth.Text = this.strOCO2TempTrailWidth;
                    this.txtOCO2TempTrailWidth.SelectionStart = this.startIndex;
                }
                else
                {
                    this.strOCO2TempTrailWidth = this.txtOCO2TempTrailWidth.Text;
                    if (this.txtOCO2TempTrailWidth.Text == string.Empty)
                    {
                        this.txtOCO2TempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }

        private void nudOCO2TrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Fires before the key edits the text, so startIndex is the caret position to return
            // to on rejection.
            this.startIndex = this.txtOCO2TempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// Fills the radio arrays before Init, because Init's helpers index them. It then hooks the
        /// rate sub-controls' events and sets up the trail buttons. Because of the guard, a
        /// repeated Load does nothing once Init has completed.
        /// </summary>
        private void CtrlIFOCOSpecifiedClose_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                int i = 0;
                conditionInputs[i++] = condition1RadButton;
                conditionInputs[i++] = condition2RadButton;
                conditionInputs[i++] = condition3RadButton;
                i = 0;
                expirationInputs[i++] = expire1RadButton;
                expirationInputs[i++] = expire2RadButton;
                expirationInputs[i++] = expire3RadButton;
                expirationInputs[i++] = expire4RadButton;

                this.Init();
                this.ctrlOCO1RatePLAndRateDiff.AddEventOnLoaded();
                this.ctrlOCO2RatePLAndRateDiff.AddEventOnLoaded();
                this.InitInputSetting();
            }
        }

        /// <summary>
        /// Checks the entries in order and stops at the first failure, showing its message with the
        /// confirm title and returning false. The first-part rate must be positive. Good-till-date
        /// needs a date. Good-till-cancel needs a date plus hour and minute. A second-part limit or
        /// stop needs a positive rate, and trail needs a positive width. Any other second-part
        /// code, including -1, passes.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            CultureInfo info = _parentForm.Culture;
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
            string regStrYes = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageConfirmTitle), info);
            string content = "";
            // An empty SpecRate already reads as zero through RateValueOCO1, so either test
            // rejects it.
            if (this.RateValueOCO1 <= 0 || String.IsNullOrEmpty(ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate))
            {
                content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInvalidLimitRate), info);
                CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                return false;
            }

            if (ExpirationOCO1 == FunctionID.ORDER_EXPIRATION_TYPE_GTD)
            {
                if (this.dtpOCO1Expiration.SelectedDayText == null)
                {
                    content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInvalidExpirationDay), info);
                    CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                    return false;
                }
            }
            else if (ExpirationOCO1 == FunctionID.ORDER_EXPIRATION_TYPE_GTC)
            {
                if (this.dtpOCO1Expiration.SelectedDayText == null)
                {
                    content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInvalidExpirationDay), info);
                    CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                    return false;
                }
                if (string.IsNullOrEmpty(this.txtExpireHour.Text) || string.IsNullOrEmpty(this.txtExpireMinute.Text))
                {
                    content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInputCorrectExpirationTime), info);
                    CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                    return false;
                }
            }

            // ExeConditionOCO2 is -1 when no expiration is selected, which skips both second-part
            // checks.
            if (this.ExeConditionOCO2 == FunctionID.PUT_ORDER_LIMIT || this.ExeConditionOCO2 == FunctionID.PUT_ORDER_STOP)
            {
                if (this.RateValueOCO2 <= 0 || String.IsNullOrEmpty(ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate))
                {
                    content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInvalidLimitRate), info);
                    CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                    return false;
                }
            }
            if (ExeConditionOCO2 == FunctionID.PUT_ORDER_TRAIL)
            {
                if (this.nudOCO2TrailWidth.Value <= 0)
                {
                    content = resource.GetString(nameof(Penguin.Languages.OrderMessages.Order_MessageInvalidTrailWidth), info);
                    CommonMessage.Instance.MessageInformation(regStrYes, "Script_Title_OK", content, _parentForm);
                    return false;
                }
            }
            return true;
        }

        private void dtpOCO1Expiration_ValueChanged(object sender, EventArgs e)
        {
            // Kept so switching between good-till-date and good-till-cancel puts the same date
            // back on the picker.
            this.ExpireDate = dtpOCO1Expiration.SelectedDayValue;
        }

        /// <summary>
        /// Applies the theme: group-box background on the panels, title colour on labels and
        /// radios, and bold default font on labels, radios, the picker and the trail box.
        /// </summary>
        private void SetThemes()
        {
            //Set value for all controls
            this.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.flPanelMain.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.panelOCO2Common.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.labelOCO1Title.ForeColor =
            this.labelOCO2Title.ForeColor =
            this.lblOCO1DispExeCondition.ForeColor =
            this.lblExeCondition2.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;

            this.panelOCO2Limit_Stop.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.panelOCO1Common.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.lblExeCondition.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.panelOCO1Limit_Stop.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.panelOCO1Expiration.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.lblOCO1Expiration.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.panelOCO1dtpExpiration.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.panel0C02TrailWidth.BackColor = PenguinTheme.ORDER_GRP_BOX;
            this.lblOCO2TrailWidthTitle.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;

            this.lblExpireHour.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.lblExpireMinute.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;

            this.expire1RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.expire2RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.expire3RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.expire4RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;

            this.condition1RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.condition2RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;
            this.condition3RadButton.ForeColor = PenguinTheme.ORDER_TITLE_LABEL;

            //Set value for font
            this.lblOCO1DispExeCondition.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.lblExeCondition2.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.lblExeCondition.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.lblOCO1Expiration.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.lblOCO2TrailWidthTitle.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

            this.nudOCO2TrailWidth.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.dtpOCO1Expiration.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

            this.expire1RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.expire2RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
           this.expire3RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.expire4RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

            this.condition1RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.condition2RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.condition3RadButton.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

            this.labelOCO1Title.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.labelOCO2Title.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

            this.lblExpireHour.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;
            this.lblExpireMinute.Font = PenguinTheme.ORDER_DEFAULT_FONT_BOLD;

        }

        /// <summary>
        /// Repeats the sub-control hook-up that the Load handler performs, for callers that need it
        /// after Load.
        /// </summary>
        public void AddEventForControls()
        {
            this.ctrlOCO1RatePLAndRateDiff.AddEventOnLoaded();
            this.ctrlOCO2RatePLAndRateDiff.AddEventOnLoaded();
        }

        /// <summary>
        /// Sets every label from the Order resources for the given culture, sets the picker tooltip
        /// from OrderToolTip, and passes the culture to both sub-controls.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.Order));

            this.lblExeCondition.Text =
            this.lblExeCondition2.Text = resource.GetString(nameof(Penguin.Languages.Order.lblExecutionCondition), info);
            this.lblOCO1Expiration.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_ExpirationURL), info);

            this.labelOCO1Title.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Panel_OCOOCO_LabelFirstOrder), info);
            this.labelOCO2Title.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Panel_OCOOCO_LabelSecondOrder), info);
            this.lblOCO2TrailWidthTitle.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Panel_OCOOCO_LabelTrailWidth), info);

            this.lblExpireHour.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Hour), info);
            this.lblExpireMinute.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Minute), info);
            this.btnTrailValue_1.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_Trail1), info);
            // InitDataForCbbOCO2ExeCondition also writes this button's text, from a different
            // resource key, so whichever of the two runs later decides the label.
            if (m_SellBuyType == OrderConstant.SELL_BUY_TYPE_BUY)
            {
                this.condition3RadButton.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_LabelSLIFBuy), info);
            }
            else
            {
                this.condition3RadButton.Text = resource.GetString(nameof(Penguin.Languages.Order.Order_LabelSLIFSell), info);
            }

            resource = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            this.toolTipOCOCloseCtrl.SetToolTip(this.dtpOCO1Expiration, resource.GetString(nameof(Penguin.Languages.OrderToolTip.Order_Expiration), info));

            this.ctrlOCO1RatePLAndRateDiff.ApplyLanguage(info);
            this.ctrlOCO2RatePLAndRateDiff.ApplyLanguage(info);
        }

        /// <summary>
        /// The flag is kept for ActiveToolTipOnControls, which re-applies it when the mouse enters
        /// the picker.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _enableToolTip = enable;
            this.toolTipOCOCloseCtrl.Active = enable;
        }


        /// <summary>
        /// Shows the picker's tooltip for 5000 ms, at the current cursor's hot-spot X and 2 pixels
        /// below the picker's bottom edge, and records the control so it can be hidden later.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control control = datePicker;
            string toolTip = toolTipOCOCloseCtrl.GetToolTip(control);
            int x = Cursor.Current.HotSpot.X;
            int y = datePicker.Height + 2;
            toolTipOCOCloseCtrl.Show(toolTip, control, x, y, 5000);
            //Keep current control for calling HideToolTipOnDatePicker
            m_CurrentToolTipControl = control;
        }


        /// <summary>
        /// Hides the tooltip only if one was recorded, then forgets it either way.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (this.m_CurrentToolTipControl != null)
                toolTipOCOCloseCtrl.Hide(this.m_CurrentToolTipControl);

            this.m_CurrentToolTipControl = null;
        }

        /// <summary>
        /// Text that is not a number is cleared, and a value above 23 is clamped. For example, "45"
        /// becomes "23", and that write re-enters the handler and passes. MaxLength 2 keeps the
        /// input to two digits.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
            {
                ((TextBox)sender).Text = "23";
            }
        }

        /// <summary>
        /// Blocks every typed character except digits and control keys such as backspace. Pasted
        /// text bypasses KeyPress and is handled by TextChanged.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the hour handler with a ceiling of 59: "75" becomes "59".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
            }
            else if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
            {
                ((TextBox)sender).Text = "59";
            }
        }

        /// <summary>
        /// Same digit and control-key filter as the hour box.
        /// </summary>
        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The clicked item's text is parsed into a step count, and each step is one unit of the
        /// last decimal place. With 3 places, an item of 5 adds 0.005; a result above the maximum
        /// clamps to it, so 9999.998 plus 0.005 becomes 9999.999. On success the menu is closed and
        /// hidden.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int trayVal = 0;

            if (CommonMessage.Instance.TryParseTrailValue(e.ClickedItem.Text, ref trayVal))
            {
                // 10 to the power of minus the decimal places: 2 places give 0.01, and 0 places
                // give 1.
                decimal delta = (decimal)Math.Pow(10, -nudOCO2TrailWidth.DecimalPlaceFormat);
                if (nudOCO2TrailWidth.Maximum < nudOCO2TrailWidth.Value + trayVal * delta)
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Maximum;
                else
                    nudOCO2TrailWidth.Value += trayVal * delta;
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            }
            else
            {
                // When the item text does not parse, the edit box shows "-" and the value is reset
                // to zero.
                txtOCO2TempTrailWidth.Text = @"-";
                nudOCO2TrailWidth.Value = 0;
            }
        }

        /// <summary>
        /// Casts the click arguments to MouseEventArgs to place the menu 15 pixels right of the
        /// click point inside the button. The menu is shown only while m_IsAutoClose is false.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsTrailList.Show(btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else if (m_IsAutoClose == true)
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Passes the same setting to both parts' sub-controls.
        /// </summary>
        public void ShowHideProfitLoss(int use)
        {
            ctrlOCO1RatePLAndRateDiff.ShowExpectedProfit(use);
            ctrlOCO2RatePLAndRateDiff.ShowExpectedProfit(use);
        }

        /// <summary>
        /// Works like the menu handler but takes the step count from the button's own text. With 2
        /// decimal places, a button reading 10 adds 0.10, clamped at the maximum. When the text
        /// does not parse, the box shows "+" and the value is reset to zero.
        /// </summary>
        private void btnTrailValue_Click(object sender, EventArgs e)
        {
            int trayVal = 0;

            if (CommonMessage.Instance.TryParseTrailValue(((PCButton)sender).Text, ref trayVal))
            {
                decimal delta = (decimal)Math.Pow(10, -nudOCO2TrailWidth.DecimalPlaceFormat);
                if (nudOCO2TrailWidth.Maximum < nudOCO2TrailWidth.Value + trayVal * delta)
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Maximum;
                else
                    nudOCO2TrailWidth.Value += trayVal * delta;
            }
            else
            {
                txtOCO2TempTrailWidth.Text = @"+";
                nudOCO2TrailWidth.Value = 0;
            }
        }

        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Clears m_IsAutoClose only for a menu that the extend button opened.
            if (m_IsMenuShowed) m_IsAutoClose = false;
        }

        public void InitInputSetting()
        {
            // Trail buttons, extend button and menu are configured together for the parent's
            // culture, then each rate sub-control applies its own input settings.
            CommonMessage.Instance.InitTrailButtons(this.btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);
            if (ctrlOCO1RatePLAndRateDiff != null)
                ctrlOCO1RatePLAndRateDiff.InitInputSetting();
            if (ctrlOCO2RatePLAndRateDiff != null)
                ctrlOCO2RatePLAndRateDiff.InitInputSetting();
        }

        /// <summary>
        /// Fires for both the radio being unchecked and the one being checked; only the checked one
        /// proceeds. For good-till-cancel and good-till-date it puts the remembered date back on
        /// the picker, or empties the picker when none is remembered. Comparing the two codes as
        /// strings gives the same result as comparing the ints.
        /// </summary>
        private void expirationInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton expirationInput = (RadioButton)sender;
            if (expirationInput != null && expirationInput.Checked)
            {
                ShowHideControlsByExpiration(ExpirationOCO1);
                if (ExpirationOCO1.ToString().Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTC.ToString()))
                {
                    if (this.ExpireDate == null)
                    {
                        this.dtpOCO1Expiration.SelectedDayText = null;
                        this.dtpOCO1Expiration.ResetEmptyTime();
                    }
                    else
                    {
                        this.dtpOCO1Expiration.SelectedDayValue = this.ExpireDate.Value.Date;
                    }
                }
                else if (ExpirationOCO1.ToString().Equals(FunctionID.ORDER_EXPIRATION_TYPE_GTD.ToString()))
                {
                    if (this.ExpireDate == null)
                    {
                        this.dtpOCO1Expiration.SelectedDayText = null;
                        this.dtpOCO1Expiration.ResetEmptyTime();
                    }
                    else
                    {
                        this.dtpOCO1Expiration.SelectedDayValue = this.ExpireDate.Value.Date;
                    }
                }
            }
        }

        /// <summary>
        /// Only the newly checked radio acts. Its Tag holds the condition code, which switches the
        /// second-part panels and then triggers a recalculation.
        /// </summary>
        private void conditionInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton conditionInput = (RadioButton)sender;
            if (conditionInput != null && conditionInput.Checked)
            {
                ShowHideOCO2ControlByExeCondition(int.Parse(conditionInput.Tag.ToString()));
                this.UpdateCalculate();
            }
        }

        /// <summary>
        /// Disabling moves the typed text into Tag and clears the box. Enabling restores a
        /// non-empty Tag. Example: "09" typed under good-till-cancel becomes empty on switching to
        /// good-till-date and returns as "09" on switching back.
        /// </summary>
        private void txtExpire_EnabledChanged(object sender, EventArgs e)
        {
            TextBox expireInput = (TextBox)sender;
            if (expireInput == null) return;

            if (expireInput.Enabled)
            {
                if (expireInput.Tag != null && expireInput.Tag.ToString() != string.Empty)
                {
                    expireInput.Text = expireInput.Tag.ToString();
                }
            }
            else
            {
                expireInput.Tag = expireInput.Text;
                expireInput.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shared Paint handler for the labels and flow panels that draw a border.
        /// </summary>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Draws one line at the top of the main panel and another 2 pixels above the second-order
        /// block, separating the two parts.
        /// </summary>
        private void flPanelMain_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(flPanelMain, e, 1);
            if (panelOCO2Common != null)
            {
                FormHelper.DrawTopLine(flPanelMain, e, panelOCO2Common.Location.Y - 2);
            }

        }
    }
}
