/*
 * Lets the user set up how a position is closed: an execution condition, a rate or trail width, an
 * expiration, and an optional date and time. Condition and expiration codes are stored in radio
 * button Tags, and ExeCondition and ExpirationType read the checked button back. On Load the
 * buttons are gathered into arrays, and Init then sets date ranges, decimal places, tags, saved
 * defaults and the embedded rate control. Checking a condition button re-runs
 * ShowHideControlByExeCondition and UpdateCalculate. The parent form supplies prices, lots and
 * culture, and it holds the trigger-price and expected profit/loss flags that this control
 * switches. GetCurrentlyStatus and SetCloseStatus save the inputs to a ClosedStatus and restore
 * them from one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System.Globalization;
using Penguin.Languages;
using Penguin.Controls.SYLENEX060000;
using Penguin.Forms;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode;
using Penguin.Data;
using Penguin.Properties;
using Penguin.Controls.CustomControl;
using Penguin.Controls.HRSFX063000;
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;

namespace Penguin.Controls.SYLENEX063000
{
    /// <summary>
    /// Init assigns this instance as the Delegate of both dtpExpiration and dtpSpecTime, so the
    /// pickers can call ShowToolTipOnDatePicker and HideToolTipOnDatePicker. Most members read
    /// condition and expiration state from the radio buttons, not from fields, so the buttons are
    /// the single source of truth for the current selection.
    /// </summary>
    public class CtrlNormalClose : ControlBase, Penguin.Controls.Components.IPDateTimePickerDelegate
    {
        /// <summary>
        /// InitDataForExpiration copies entry j into the Tag of expirationInputs[j], so the order
        /// here fixes which button means which expiration. There are four entries for four buttons.
        /// Init checks the first entry before it applies the saved setting, so that entry is the
        /// fallback.
        /// </summary>
        private readonly int[] usedExpirations = { 
            BasicInfo.Set_ExpTime_Expirations.TODAY_DAY,
            BasicInfo.Set_ExpTime_Expirations.GTC,
            BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME,
            BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY
        };

        /// <summary>
        /// Holds the five condition codes for the five condition buttons when the order method is
        /// NORMAL. InitDataForExecuteCondition also takes the button captions from this array by
        /// index, whichever code set ends up in the Tags.
        /// </summary>
        private readonly int[] usedExeCondition = { BasicInfo.SetExeCondition.MARKET, 
                                                      BasicInfo.SetExeCondition.LIMIT, 
                                                      BasicInfo.SetExeCondition.STOP,
                                                      BasicInfo.SetExeCondition.TRAIL,
                                                      BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL
                                                      };

        /// <summary>
        /// Replaces usedExeCondition as the Tag source when the constructor's exeCondition is
        /// STOP_LOSS_LIMIT, TAKE_PROFIT_STOP or TAKEPROFITLIMIT_STOPLOSSSTOP. It has the same
        /// length, so every button still gets a Tag.
        /// </summary>
        private readonly int[] usedExeConditionExtra = { BasicInfo.SetExeCondition.MARKET, 
                                                           BasicInfo.SetExeCondition.STOP_LOSS_LIMIT, 
                                                           BasicInfo.SetExeCondition.TAKE_PROFIT_STOP, 
                                                           BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP,
                                                           BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL
                                                           };

        /// <summary>
        /// Fills only the first three condition buttons in TIME_NORMAL mode. Buttons four and five
        /// stay hidden there.
        /// </summary>
        private readonly int[] usedTimeExeCondition = { BasicInfo.SetExeCondition.TIME_MARKET, BasicInfo.SetExeCondition.TIME_LIMIT, BasicInfo.SetExeCondition.TIME_STOP };

        /// <summary>
        /// Holds the condition passed to the constructor. It pre-checks the matching button, picks
        /// the extra code set, and is handed to the rate control. While it is negative, Init
        /// applies the saved CloseExeCondition instead.
        /// </summary>
        private int m_exeCondition = -1;
        /// <summary>
        /// The constructor sets this to TIME_NORMAL for timed conditions. After that only
        /// SwitchOrderMethod changes it, and InitDataForExecuteCondition reads it to decide which
        /// buttons to show.
        /// </summary>
        private int _orderMethod = BasicInfo.ORDER_METHOD.NORMAL;

        /// <summary>
        /// The elements stay null until CtrlNormalClose_Load fills them. ExeCondition,
        /// ExpirationType and InitDataForExecuteCondition must therefore not run before Load.
        /// </summary>
        private RadioButton[] conditionInputs = new RadioButton[5];
        private RadioButton[] expirationInputs = new RadioButton[4];
        /// <summary>
        /// Points to the inner edit box of nudTrailWidth, so each keystroke can be checked against
        /// the decimal-places pattern in txtTempTrailWidth_TextChanged.
        /// </summary>
        private TextBox txtTempTrailWidth;
        /// <summary>
        /// Holds the last trail width text that passed the pattern. Rejected edits are reverted to
        /// it. It stays null until the first TextChanged records a baseline.
        /// </summary>
        private string strTempTrailWidth = null;
        /// <summary>
        /// Holds the regular expression built by SetDecimalPlaces, which limits integer and
        /// fraction digits of the trail width.
        /// </summary>
        private string strExpTrailWidth = null;
        /// <summary>
        /// Holds the caret position captured on KeyDown, so a rejected edit can put the caret back
        /// where the user was typing.
        /// </summary>
        private int startIndex = 0;
        /// <summary>
        /// Comes from the parent's position panel in Init. Rate prefills and UpdateCalculate use it
        /// unless the parent asks for current-rate calculation.
        /// </summary>
        private decimal m_dealingPrice = decimal.Zero;
        private int m_decimalPlaces;
        private int m_SellBuyType;
        private string symbolText = null;

        private bool _enableToolTip;
        /// <summary>
        /// Filled from ClosedStatus.PreviousExeCondition. GetCurrentlyStatus uses it once for the
        /// normal-specified tab and then resets it to -1.
        /// </summary>
        private int previousExeConditionValue = -1;
        /// <summary>
        /// Holds the condition that was checked before the last order method switch, so a second
        /// switch can restore it. The value -1 means no switch has happened yet.
        /// </summary>
        private int _previousExeCondByOrderMethod = -1;
        /// <summary>
        /// The trail width is prefilled from the currency pair master only on the first time a
        /// trail-type condition is shown.
        /// </summary>
        private bool m_IsFirstTrail = true;
        /// <summary>
        /// The rate is prefilled from a margin only once, whichever rate-type condition comes
        /// first. GetCurrentlyStatus also leaves RateValue unset until this flag turns false.
        /// </summary>
        private bool m_isFirstRate = true;
        /// <summary>
        /// Set at the end of a successful Init, so the Load handler does not rebuild arrays or
        /// handlers a second time. If Init returns early, the flag stays false.
        /// </summary>
        private bool m_IsLoadComplete = false;
        /// <summary>
        /// Both titles are filled by ApplyLanguage and shown by InitDataForExecuteCondition. The
        /// language must therefore be applied before the buttons are built, or the title stays
        /// blank.
        /// </summary>
        private string _normalTitle;
        private string _timeNormalTitle;
        private Control m_CurrentToolTipControl = null;
        private Penguin.Forms.HRSFX063000 _parentForm;
        /// <summary>
        /// Remembers the last date chosen in dtpExpiration. When the user switches between
        /// expiration types, the picker is restored from it rather than cleared.
        /// </summary>
        private DateTime? ExpireDate;
        /// <summary>
        /// m_IsMenuShowed and m_IsAutoClose coordinate the trail step menu between
        /// btnTrailValueExtend_Click and ctmnsTrailList_Closed.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        /// <summary>
        /// Reads and writes the parent form directly, so the expected profit/loss flag is shared
        /// with the form rather than stored here.
        /// </summary>
        private bool IsShowExpectedProfitLossRef
        {
            get
            {
                return _parentForm.IsShowExpectedProfitLoss;
            }
            set
            {
                _parentForm.IsShowExpectedProfitLoss = value;
            }
        }

        public int SellBuyType
        {
            get { return m_SellBuyType; }
            set { m_SellBuyType = value; }
        }

        public int ExeCondition
        {
            // Returns the Tag of the first checked button, hidden or not, parsed as an integer.
            // The result is -1 when no button is checked, and also when the Tag does not parse.
            get
            {
                int value = -1;
                for (int i = 0; i < conditionInputs.Length; ++i)
                {
                    if (conditionInputs[i].Checked)
                    {
                        int.TryParse(conditionInputs[i].Tag.ToString(), out value);
                        break;
                    }
                }
                return value;
            }
            set
            {
                // The flag is cleared first and turned back on only when MARKET ends up checked in
                // the first slot.
                IsShowExpectedProfitLossRef = false;
                // The trigger price is enabled for every price-bearing kind, and only when the
                // selection actually changes. Example: switching from MARKET to LIMIT enables it;
                // switching to MARKET or to any timed code disables it.
                if (value != ExeCondition)
                {
                    _parentForm.EnableTriggerPrice = value == BasicInfo.SetExeCondition.LIMIT || value == BasicInfo.SetExeCondition.STOP || value == BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL ||
                    value == BasicInfo.SetExeCondition.TRAIL || value == BasicInfo.SetExeCondition.STOP_LOSS_LIMIT || value == BasicInfo.SetExeCondition.TAKE_PROFIT_STOP || value == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP;
                }
                for (int i = 0; i < conditionInputs.Length; ++i)
                {
                    // Equals compares a boxed int against the Tag. A match needs the Tag to hold
                    // an int, as InitDataForExecuteCondition stores it. Checking the button fires
                    // conditionInput_CheckedChanged, which refreshes the panels and the
                    // calculation.
                    if (value.Equals(conditionInputs[i].Tag))
                    {   
                        conditionInputs[i].Checked = true;
                        // only expected profit/loss use

                        if (i == 0 && (int)conditionInputs[i].Tag == BasicInfo.SetExeCondition.MARKET)
                        {
                            IsShowExpectedProfitLossRef = true;
                        }
                        return;
                    }
                }

                // When no button carries the requested code, the first button is checked instead.
                // Example: in TIME_NORMAL mode, asking for LIMIT ends up on the first timed
                // button.
                if (conditionInputs.Length > 0)
                {
                    conditionInputs[0].Checked = true;

                    // only expected profit/loss use
                    if ((int)conditionInputs[0].Tag == BasicInfo.SetExeCondition.MARKET)
                    {
                        IsShowExpectedProfitLossRef = true;
                    }
                    
                }
                
            }
            
        }

        public decimal Rate
        {
            // An empty SpecRate gives zero, which ValidateInputtedInfor treats as missing. Any
            // other text goes through decimal.Parse under the current culture.
            get
            {
                if (!ctrlRatePLandRateDiff.GetInfo().SpecRate.Equals(string.Empty))
                {
                    return decimal.Parse(ctrlRatePLandRateDiff.GetInfo().SpecRate);
                }
                return decimal.Zero;
            }
        }

        public string ExpProfitLoss
        {
            get
            {
                return ctrlRatePLandRateDiff.GetInfo().ExpProfitLoss;
            }
        }

        public string RateDiff
        {
            get
            {
                return ctrlRatePLandRateDiff.GetInfo().SpecRateDiff;
            }
        }

        public string TrailMarginValue
        {
            get
            {
                // This is the control's numeric Value formatted with the current culture, not the
                // raw text the user typed.
                return this.nudTrailWidth.Value.ToString();
            }
        }

        public string SpecTimeValue
        {
            // Only the date part of the picker value is kept, formatted as a culture-dependent
            // short date. GetCurrentlyStatus parses it back with DateTime.Parse under the same
            // culture.
            get
            {
                DateTime content = this.dtpSpecTime.SelectedDayValue;
                content = content.Date;
                return content.ToShortDateString();
            }
        }

        public string HourValue
        {
            get
            {
                return this.txtHour.Text;
            }
        }

        public string MinuteValue
        {
            get
            {
                return this.txtMinute.Text;
            }
        }

        public string ExpireHourValue
        {
            get
            {
                return this.txtExpireHour.Text;
            }
        }

        public string ExpireMinuteValue
        {
            get
            {
                return this.txtExpireMinute.Text;
            }
        }

        public int ExpirationType
        {
            // Works like the ExeCondition getter: it returns the first checked button's Tag, or
            // -1.
            get
            {
                int value = -1;
                for (int i = 0; i < expirationInputs.Length; ++i)
                {
                    if (expirationInputs[i].Checked)
                    {
                        int.TryParse(expirationInputs[i].Tag.ToString(), out value);
                        break;
                    }
                }
                return value;
            }
            // If no button carries the value, the current selection is left unchanged rather than
            // falling back to a default.
            set
            {
                for (int i = 0; i < expirationInputs.Length; ++i)
                {
                    if (value.Equals(expirationInputs[i].Tag))
                    {
                        expirationInputs[i].Checked = true;
                        return;
                    }
                }
            }
        }

        public string ExpirationDateValue
        {
            get
            {
                DateTime content = this.dtpExpiration.SelectedDayValue;
                content = content.Date;
                return content.ToShortDateString();
            }
        }

        public string SpecifiedDateValue
        {
            // Formats the same picker value the same way as SpecTimeValue.
            get
            {
                DateTime content = this.dtpSpecTime.SelectedDayValue;
                content = content.Date;
                return content.ToShortDateString();
            }
        }
        public int SwitchOrderMethod
        {
            get
            {
                return _orderMethod;
            }
            // Saves the current condition, rebuilds the buttons for the new method, and then swaps
            // the saved conditions. Example: NORMAL with LIMIT switched to TIME_NORMAL stores
            // LIMIT and selects the first timed button. Switching back restores LIMIT and stores
            // the timed code that was checked.
            set
            {
                if(_orderMethod == value)
                {
                    return;
                }
                
                _orderMethod = value;
                int previousOrderCond = ExeCondition;
                InitDataForExecuteCondition();
                if (_previousExeCondByOrderMethod == -1)
                {
                    _previousExeCondByOrderMethod = previousOrderCond;
                    // The button is unchecked and then checked, so CheckedChanged fires even if it
                    // was already checked. This forces the panels and the calculation to refresh.
                    condition1RadButton.Checked = false;
                    condition1RadButton.Checked = true;
                }
                else
                {
                    ExeCondition = _previousExeCondByOrderMethod;
                    // The restored condition can land on a hidden button, such as a bid/ask stop
                    // that is turned off. In that case no visible checked button is found and the
                    // first button is forced instead.
                    RadioButton radCheck = GetCheckedExeCondControl();
                    if (radCheck != null)
                    {
                        radCheck.Checked = false;
                        radCheck.Checked = true;
                    }
                    else
                    {
                        condition1RadButton.Checked = false;
                        condition1RadButton.Checked = true;
                    }

                    _previousExeCondByOrderMethod = previousOrderCond;
                }
            }
        }

        /// <summary>
        /// Initialization
        /// </summary>
        public CtrlNormalClose(int positionSellBuyType, int exeCondition, Penguin.Forms.HRSFX063000 parentForm)
        {
            // A close order runs against the position, so a BUY position closes with SELL and
            // anything else closes with BUY.
            _parentForm = parentForm;
            m_SellBuyType = positionSellBuyType == BasicInfo.SellBuyType.BUY ? BasicInfo.SellBuyType.SELL : BasicInfo.SellBuyType.BUY;
            // The order method is chosen before the controls are built, so
            // InitDataForExecuteCondition later builds the timed buttons.
            if (exeCondition == BasicInfo.SetExeCondition.TIME_MARKET || exeCondition == BasicInfo.SetExeCondition.TIME_LIMIT || exeCondition == BasicInfo.SetExeCondition.TIME_STOP)
            {
                _orderMethod = BasicInfo.ORDER_METHOD.TIME_NORMAL;
            }
            m_exeCondition = exeCondition;
            InitializeComponent();
            // Relies on the edit box being the second child control of nudTrailWidth.
            this.txtTempTrailWidth = (TextBox)this.nudTrailWidth.Controls[1];            
            btnTrailValue_Extend.Image = Resources.lot_tri;
            btnTrailValue_Extend.ImageDisabled = Resources.lot_tri;
        }

        private void Init()
        {
            // Both pickers are limited to the server date through 100 days later. Weekend days
            // stay selectable on the specified-time picker.
            string serverDateTime = Login.LoginInstance().ServerDatetime;
            try
            {
                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    this.dtpSpecTime.MinDate = DateTexts.Parse(serverDateTime, 1).Date;
                    this.dtpSpecTime.MaxDate = DateTexts.Parse(serverDateTime, 1).Date.AddDays(100);
                }
                this.dtpSpecTime.setEnableWeekend(true);
                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    this.dtpExpiration.MinDate = DateTexts.Parse(serverDateTime, 1).Date;
                    this.dtpExpiration.MaxDate = DateTexts.Parse(serverDateTime, 1).Date.AddDays(100);
                }
            }
            catch (Exception ex)
            {
                // If the server time cannot be parsed, the error is logged and shown, and Init
                // stops. m_IsLoadComplete then stays false, and none of the later setup runs.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(null, this.Name, Languages.OrderResource.FailedToCloseTitle, _parentForm);
                return;
            }

            // Without the parent's currency pair box or position panel, there are no prices or
            // decimal places to work with. Setup ends here, and the buttons keep no Tags.
            if (_parentForm.currencyPairBox == null || _parentForm.positionPanelCtrl == null)
            {
                return;
            }

            m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            m_dealingPrice = _parentForm.positionPanelCtrl.DealingPrice;
            symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
            // The trail width regex and numeric limits must exist before the TextChanged handler
            // below starts checking edits.
            this.SetDecimalPlaces();

            this.txtTempTrailWidth.TextChanged += new System.EventHandler(this.txtTempTrailWidth_TextChanged);

            // Tags are assigned here before any ExeCondition or ExpirationType setter runs,
            // because both setters match on Tag.
            InitDataForExecuteCondition();
            InitDataForExpiration();

            // The first expiration is checked, then overwritten by the saved setting. If the saved
            // value matches no button, the first stays checked.
            ExpirationType = int.Parse(expirationInputs[0].Tag.ToString());

            InitValueSetting setting = InitValueSetting.Instance();
            // The saved close condition applies only when no condition was passed in and the
            // stored value is not 9999.
            if (m_exeCondition < 0 && setting.CloseExeCondition != 9999)
            {
                ExeCondition = setting.CloseExeCondition;
            }
            ExpirationType = setting.Exparition;

            SetThemes();

            Tooltip(Workspace.TooltipVisible);

            dtpSpecTime.MouseEnter += new EventHandler(dtpSpecTime_MouseEnter);
            dtpExpiration.MouseEnter += new EventHandler(dtpExpiration_MouseEnter);

            dtpExpiration.Delegate = this;
            dtpSpecTime.Delegate = this;

            // The rate control receives the saved spec rate if there is one, the bid or ask for
            // the close side, the decimal places, the dealing price, the closing lot, the symbol
            // and the initial condition.
            ctrlRatePLandRateDiff.Initialization(_parentForm.CloseOrderParas != null ? _parentForm.CloseOrderParas.specRateValue : null, _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType), _parentForm.currencyPairBox.GetDecimalPlaces(),
               true, _parentForm.positionPanelCtrl.DealingPrice, _parentForm.ClosingLotNumber, _parentForm.currencyPairBox.GetMarketCondtion().SymbolCode, m_exeCondition);
            // calculate rate for first time control update after data has been fetched
            
            if (_parentForm.CloseOrderParas == null || String.IsNullOrEmpty(_parentForm.CloseOrderParas.specRateValue))
            {
                decimal closingLot = _parentForm.ClosingLotNumber;
                decimal dealPrice = m_dealingPrice;
                // A CalculateByCurrentRate of zero swaps the position's dealing price for the live
                // bid or ask. The same rule appears in ShowHideControlByExeCondition and
                // UpdateCalculate.
                if (_parentForm.CalculateByCurrentRate == 0)
                {
                    dealPrice = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                }
                ctrlRatePLandRateDiff.CalcalateRateByOrderSetting(dealPrice, m_SellBuyType);
            }

            // Breaks the flow after the fourth condition button, so the fifth wraps onto its own
            // line.
            conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
            
            m_IsLoadComplete = true;
        }

        public RadioButton GetCheckedExeCondControl()
        {
            // Only visible buttons count. A checked but hidden button, such as the bid/ask stop
            // when that option is off, yields null.
            for (int i = 0; i < conditionInputs.Length; i++)
            {
                if (conditionInputs[i].Visible && conditionInputs[i].Checked)
                {
                    return conditionInputs[i];
                }
            }
            return null;
        }
        public void AddEventForControl()
        {
            ctrlRatePLandRateDiff.AddEventOnLoaded();
        }

        /// <summary>
        /// Turning Active off and back on re-arms the tooltip, so it can appear again when the
        /// mouse re-enters a date picker. With tooltips disabled it stays off.
        /// </summary>
        private void ActiveToolTipOnControls()
        {
            if (_enableToolTip)
            {
                toolTipCtrlNormalClose.Active = false;
                toolTipCtrlNormalClose.Active = true;
            }
            else
            {
                toolTipCtrlNormalClose.Active = false;
            }
        }

        #region "Events"

        private void dtpExpiration_MouseEnter(object sender, EventArgs e)
        {
            this.ActiveToolTipOnControls();
        }

        private void dtpSpecTime_MouseEnter(object sender, EventArgs e)
        {
            this.ActiveToolTipOnControls();
        }

        #endregion

        #region "Custom Methods"

        //Set trailwidth decimalplace
        public void SetDecimalPlaces()
        {
            // Splits the seven digits of the trail width between integer and fraction. Example: 3
            // decimal places give the pattern ^\d{0,4}(\.\d{0,3})?$, a maximum of 9999999/1000 =
            // 9999.999 and an increment of 0.001.
            int zeroDecimalPlaces = 7 - m_decimalPlaces;

            strExpTrailWidth = @"^\d{0,zero_places}(\.\d{0,exp_places})?$".Replace("zero_places", zeroDecimalPlaces.ToString());
            strExpTrailWidth = strExpTrailWidth.Replace("exp_places", m_decimalPlaces.ToString());
              decimal maximum = (decimal)Math.Pow(10, m_decimalPlaces);
            nudTrailWidth.Maximum = (9999999.0M / maximum);
            nudTrailWidth.Minimum = decimal.Zero;       
            nudTrailWidth.Increment = 1.0M / maximum;
            nudTrailWidth.DecimalPlaces = m_decimalPlaces;
            nudTrailWidth.DecimalPlaceFormat = m_decimalPlaces;
        }

        public void ShowHideProfitLoss(int use)
        {
            // Passes the value straight to the embedded rate control.
            this.ctrlRatePLandRateDiff.ShowExpectedProfit(use);
        }

        private void InitDataForExecuteCondition()
        {
            int[] arrConditionExeConditionRef;
            //hide all execute condition buttons
            for (int j = 0; j < conditionInputs.Length; ++j)
            {
                conditionInputs[j].Visible = false;
            }

            //setting for normal order
            if (_orderMethod == BasicInfo.ORDER_METHOD.NORMAL)
            {
                // In NORMAL mode all buttons flow on as few lines as possible, under the normal
                // title.
                conditionFlowPanel.SetFlowBreak(condition1RadButton, false);
                this.titleLabel.Text = _normalTitle;
                if (m_exeCondition == BasicInfo.SetExeCondition.STOP_LOSS_LIMIT || m_exeCondition == BasicInfo.SetExeCondition.TAKE_PROFIT_STOP || m_exeCondition == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP)
                {
                    arrConditionExeConditionRef = usedExeConditionExtra;
                }
                else
                {
                    arrConditionExeConditionRef = usedExeCondition;
                }
                
                // Button texts come from the Order resources in the parent form's culture.
                ResourceManager rm = new ResourceManager(typeof(Order));
                for (int j = 0; j < conditionInputs.Length; ++j)
                {
                    if (arrConditionExeConditionRef.Length == usedExeCondition.Length)
                    {
                        if (usedExeCondition[j] == BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL)
                        {
                            // The bid/ask stop caption names the price side it watches: Bid when
                            // closing with BUY, Ask when closing with SELL.
                            if (m_SellBuyType == BasicInfo.SellBuyType.BUY)
                            {
                                conditionInputs[j].Text = rm.GetString("ORDER_btnBid", _parentForm.Culture);
                            }
                            else
                            {
                                conditionInputs[j].Text = rm.GetString("ORDER_btnAsk", _parentForm.Culture);
                            }
                        }
                        else
                        {
                            conditionInputs[j].Text = Common.dicOrderType[usedExeCondition[j]];
                        }
                    }
                    else
                    {
                        conditionInputs[j].Text = Common.dicOrderType[usedExeCondition[j]];
                    }
                    
                    // Equivalent to j < Length. A slot gets a Tag and becomes visible only if the
                    // chosen code set reaches that index.
                    if (j <= (arrConditionExeConditionRef.Length - 1))
                    {
                        conditionInputs[j].Tag = arrConditionExeConditionRef[j];
                        if (arrConditionExeConditionRef[j] != BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL)
                        {
                            conditionInputs[j].Visible = true;
                        }
                        else
                        {
                            // The bid/ask stop button is shown only when the operation setting
                            // BidAskStop equals 1.
                            conditionInputs[j].Visible = OperationSetting.Instance().BidAskStop == 1;
                        }
                        
                        // Pre-checks the button for the constructor's condition. If nothing
                        // matches, nothing is checked here.
                        if (arrConditionExeConditionRef[j] == m_exeCondition)
                        {
                            conditionInputs[j].Checked = true;
                        }
                    }
                    else
                    {
                        conditionInputs[j].Visible = false;
                    }
                }
            }
            else
            {
                // In TIME_NORMAL mode a break after the first button starts the second on a new
                // line. Only three slots are relabelled; slots four and five keep their hidden
                // state and earlier Tags.
                conditionFlowPanel.SetFlowBreak(condition1RadButton, true);
                this.titleLabel.Text = _timeNormalTitle;
                for (int j = 0; j < usedTimeExeCondition.Length; ++j)
                {
                    conditionInputs[j].Text = Common.dicOrderType[usedTimeExeCondition[j]];
                    conditionInputs[j].Tag = usedTimeExeCondition[j];
                    conditionInputs[j].Visible = true;

                    if (usedTimeExeCondition[j] == m_exeCondition)
                    {
                        conditionInputs[j].Checked = true;
                    }
                }
            }
        }

        private void InitDataForExpiration()
        {
            try
            {
                // If a dictionary lookup throws, the loop ends and the exception is swallowed.
                // Buttons after the failing index then keep no Tag and no text.
                for (int j = 0; j < usedExpirations.Length; ++j)
                {
                    expirationInputs[j].Tag = usedExpirations[j];
                    expirationInputs[j].Text = Common.dicExpiration[usedExpirations[j]];
                }

            }
            catch (Exception)
            {

            }
        }

        private void ShowHideControlByExeCondition()
        {
            // Tells the rate control the new condition, then applies a visibility table. MARKET
            // shows no extra panel. Limit and stop kinds show the rate and expiration panels.
            // Trail kinds show trail width and expiration. Timed kinds show the specified-time
            // panel, plus the rate panel for TIME_LIMIT and TIME_STOP.
            IsShowExpectedProfitLossRef = false;
            ctrlRatePLandRateDiff.ChangeExeCondition(ExeCondition);
            switch (ExeCondition)
            {
                case BasicInfo.SetExeCondition.MARKET:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;

                    // only expected profit/loss use
                   
                    IsShowExpectedProfitLossRef = true;
                   
                    break;
                case BasicInfo.SetExeCondition.LIMIT:
                case BasicInfo.SetExeCondition.STOP:
                case BasicInfo.SetExeCondition.STOP_LOSS_LIMIT:
                case BasicInfo.SetExeCondition.TAKE_PROFIT_STOP:
                case BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL:
                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    paneldtpExpiration.Visible = false;
                    // Runs after panelExpiration becomes visible, so the date and time row follows
                    // the expiration radio currently checked.
                    ShowHideControlByExpiration();
                    if (m_isFirstRate)
                    {
                        int executeCond = ExeCondition;
                        decimal dealPrice = m_dealingPrice;
                        if (_parentForm.CalculateByCurrentRate == 0)
                        {
                            dealPrice = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                        }
                        decimal valueSet = decimal.Zero;
                        // LIMIT takes the pair's close limit margin and the stop kinds take the
                        // stop loss margin. A missing pair or an unparsable margin leaves the
                        // margin at zero. Common.CalculateRate then turns margin, price, side and
                        // condition into the starting rate.
                        CURRENCYPAIR curr = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        if (curr != null)
                        {
                            if (executeCond == BasicInfo.SetExeCondition.LIMIT)
                            {
                                decimal.TryParse(curr.CloseLimitMargin, out valueSet);
                            }
                            else
                            {
                                decimal.TryParse(curr.CloseStopLossMargin, out valueSet);
                            }
                        }
                        decimal value = Common.CalculateRate(valueSet, dealPrice, m_SellBuyType, executeCond, m_decimalPlaces);
                        
                        // The computed rate goes into whichever input the rate control currently
                        // has checked.
                        ctrlRatePLandRateDiff.UpdateDispRateText(value.ToString(), ctrlRatePLandRateDiff.GetInfo().CurrentCheckedIndex);
                        m_isFirstRate = false;
                    }
                    break;
                case BasicInfo.SetExeCondition.TRAIL:
                case BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = true;
                    panelSpecTime.Visible = false;
                    panelExpiration.Visible = true;
                    paneldtpExpiration.Visible = false;
                    ShowHideControlByExpiration();
                    if (m_IsFirstTrail)
                    {
                        // The pair's TrailMargin seeds the width, or 0 when it is missing or not a
                        // number. A missing or empty margin also blanks the text, so the field
                        // looks empty rather than showing 0.
                        CURRENCYPAIR curr = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        decimal trailValue = decimal.Zero;
                        if (curr != null)
                        {
                            decimal.TryParse(curr.TrailMargin, out trailValue);
                            
                        }
                        nudTrailWidth.Value = trailValue;
                        if (curr == null || curr.TrailMargin == string.Empty)
                        {
                            txtTempTrailWidth.Text = string.Empty;
                        }
                        m_IsFirstTrail = false;
                    }
                    break;

                case BasicInfo.SetExeCondition.TIME_MARKET:
                    panelLimit_Stop.Visible = false;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;
                    break;

                case BasicInfo.SetExeCondition.TIME_LIMIT:
                case BasicInfo.SetExeCondition.TIME_STOP:
                    panelLimit_Stop.Visible = true;
                    panelTrailWidth.Visible = false;
                    panelSpecTime.Visible = true;
                    panelExpiration.Visible = false;
                    paneldtpExpiration.Visible = false;
                    // Uses the same one-time prefill as the limit and stop case: TIME_LIMIT takes
                    // the close limit margin and TIME_STOP the stop loss margin.
                    if (m_isFirstRate)
                    {
                        int executeCond = ExeCondition;
                        decimal dealPrice = m_dealingPrice;
                        if (_parentForm.CalculateByCurrentRate == 0)
                        {
                            dealPrice = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);
                        }
                        decimal valueSet = decimal.Zero;
                        CURRENCYPAIR curr = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        if (curr != null)
                        {
                            if (executeCond == BasicInfo.SetExeCondition.TIME_LIMIT)
                            {
                                decimal.TryParse(curr.CloseLimitMargin, out valueSet);
                            }
                            else
                            {
                                //TIME STOP
                                decimal.TryParse(curr.CloseStopLossMargin, out valueSet);
                            }
                        }
                        decimal value = Common.CalculateRate(valueSet, dealPrice, m_SellBuyType, executeCond, m_decimalPlaces);
                        ctrlRatePLandRateDiff.UpdateDispRateText(value.ToString(), ctrlRatePLandRateDiff.GetInfo().CurrentCheckedIndex);
                        m_isFirstRate = false;
                    }
                    
                    break;
            }
        }

        private void ShowHideControlByExpiration()
        {
            // Returns when no expiration button is checked, which also covers the time before Tags
            // exist.
            if (ExpirationType == -1)
            {
                return;
            }

            if (ExeCondition == BasicInfo.SetExeCondition.LIMIT || ExeCondition == BasicInfo.SetExeCondition.STOP || ExeCondition == BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL
                || ExeCondition == BasicInfo.SetExeCondition.STOP_LOSS_LIMIT || ExeCondition == BasicInfo.SetExeCondition.TAKE_PROFIT_STOP || ExeCondition == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP
                || ExeCondition == BasicInfo.SetExeCondition.TRAIL)
            {
                switch (ExpirationType)
                {
                    // A specified expiration shows the date picker with weekends blocked. The hour
                    // and minute boxes are disabled and greyed, and their EnabledChanged handler
                    // stores and clears their text.
                    case BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME:
                        paneldtpExpiration.Visible = true;
                        txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                        txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                        dtpExpiration.setEnableWeekend(false);
                        break;
                    // Date entry enables the hour and minute boxes, and their EnabledChanged
                    // handler restores the stored text. Weekend dates become selectable.
                    case BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY:
                        paneldtpExpiration.Visible = true;
                        txtExpireHour.Enabled = txtExpireMinute.Enabled = true;
                        txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.White;
                        dtpExpiration.setEnableWeekend(true);
                        break;
                    default:
                        paneldtpExpiration.Visible = false;
                        txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                        txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                        break;
                }
            }
            else
            {
                paneldtpExpiration.Visible = false;
                txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
            }

        }

        public void UpdateCalculate()
        {
            // The closing lot is pushed first, so the rate control calculates with the current
            // lot. The parent's bid or ask for this side and condition is always passed as the
            // market price. The dealing price switches to it only when current-rate calculation is
            // on.
            decimal closingLotNumber = _parentForm.ClosingLotNumber;           
            ctrlRatePLandRateDiff.UpdateClosingLot(closingLotNumber);

            decimal dealPrice = m_dealingPrice;
            if (_parentForm.CalculateByCurrentRate == 0)
            {
                dealPrice = decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, ExeCondition));
            }                

            ctrlRatePLandRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_SellBuyType, ExeCondition)), m_SellBuyType, dealPrice, _parentForm.ClosingLotNumber);
        }

        public bool ValidateInputtedInfor()
        {
            // Checks run in a fixed order, and the first failure shows one caution message and
            // returns false. Example: TRAIL with a blank width passes the trigger and rate checks,
            // then fails on the trail width.
            CultureInfo culture = _parentForm.Culture;

            ResourceManager rm = new ResourceManager(typeof(OrderMessages));
            string title = rm.GetString("ORDER_Msg_cptCaution", culture);
            string message = "";
            // A non-positive active price fails only while the trigger price is enabled, which the
            // ExeCondition setter decides.
            if(_parentForm.ActivePrice <= decimal.Zero && _parentForm.EnableTriggerPrice)
            {
                message = String.Format(rm.GetString("ORDER_Msg_noValidInput", culture), Environment.NewLine);
                CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                return false;
            }

            if (ExeCondition == BasicInfo.SetExeCondition.LIMIT || ExeCondition == BasicInfo.SetExeCondition.STOP || ExeCondition == BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL
             || ExeCondition == BasicInfo.SetExeCondition.TAKE_PROFIT_STOP || ExeCondition == BasicInfo.SetExeCondition.STOP_LOSS_LIMIT
             || ExeCondition == BasicInfo.SetExeCondition.TIME_LIMIT || ExeCondition == BasicInfo.SetExeCondition.TIME_STOP)
            {
                // Rate already yields zero for empty text, so an empty or zero spec rate fails
                // here for limit, stop and timed limit or stop.
                if (this.Rate <= decimal.Zero || string.IsNullOrEmpty(ctrlRatePLandRateDiff.GetInfo().SpecRate))
                {
                    message = String.Format(rm.GetString("ORDER_Msg_noValidRateInput", culture), Environment.NewLine);
                    CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                    return false;
                }
               
            }

            if (ExeCondition == BasicInfo.SetExeCondition.TRAIL || ExeCondition == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP)
            {
                // Checks both the numeric Value and the raw edit text, so a cleared box fails even
                // though Value may still hold an older number.
                if (nudTrailWidth.Value <= decimal.Zero || string.IsNullOrEmpty(((TextBox)nudTrailWidth.Controls[1]).Text))
                {
                    message = rm.GetString("ORDER_Msg_noValidTrailInput", culture);
                    CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                    return false;
                }
            }

            if (ExeCondition == BasicInfo.SetExeCondition.LIMIT || ExeCondition == BasicInfo.SetExeCondition.STOP_LOSS_LIMIT || ExeCondition == BasicInfo.SetExeCondition.TAKE_PROFIT_STOP || 
				ExeCondition == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP || ExeCondition == BasicInfo.SetExeCondition.STOP || ExeCondition == BasicInfo.SetExeCondition.STOP_BYBID_ASK_DETAIL || ExeCondition == BasicInfo.SetExeCondition.TRAIL)
            {
                // A specified expiration needs a chosen date. Date entry also needs both hour and
                // minute. Other expiration types need neither.
                if (ExpirationType == BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME)
                {
                    if (dtpExpiration.SelectedDayText == null)
                    {
                        message = rm.GetString("ORDER_Msg_noValidDate", culture);
                        CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                        return false;
                    }
                }
                else if (ExpirationType == BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY)
                {
                    if (dtpExpiration.SelectedDayText == null)
                    {
                        message = rm.GetString("ORDER_Msg_noValidDate", culture);
                        CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                        return false;
                    }
                    if (string.IsNullOrEmpty(txtExpireHour.Text) || string.IsNullOrEmpty(txtExpireMinute.Text))
                    {
                        message = rm.GetString("ORDER_Msg_noValidTime", culture);
                        CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                        return false;
                    }
                }
            }

            // Timed conditions need the specified date plus both hour and minute, whatever
            // expiration is checked.
            if (ExeCondition == BasicInfo.SetExeCondition.TIME_MARKET || ExeCondition == BasicInfo.SetExeCondition.TIME_LIMIT || ExeCondition == BasicInfo.SetExeCondition.TIME_STOP)
            {
                if (dtpSpecTime.SelectedDayText == null)
                {
                    message = rm.GetString("ORDER_Msg_noValidDate", culture);
                    CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty(txtHour.Text) || string.IsNullOrEmpty(txtMinute.Text))
                    {                       
                        message = rm.GetString("ORDER_Msg_noValidTime", culture);
                        CommonUtility.ShowMessage(title, "ABC-005", message, _parentForm);
                        return false;
                    }
                }
            }

            return true;
        }

        public ClosedStatus GetCurrentlyStatus(bool isNormalSpecifiedMethod)
        {
            // Takes a snapshot of the current inputs. RateValue stays unset until a rate has been
            // prefilled. A date is stored only when its picker shows a selected date, and it is
            // parsed back from the short date text.
            ClosedStatus closeStatus = new ClosedStatus();
            closeStatus.ExeCondition = ExeCondition;
            closeStatus.RateCheck = ctrlRatePLandRateDiff.GetInfo().CheckSpecRateValue;
            closeStatus.RateDiffCheck = ctrlRatePLandRateDiff.GetInfo().CheckSpecRateDiffValue;
            closeStatus.ExpProfitLossCheck = ctrlRatePLandRateDiff.GetInfo().CheckExpProfitLossValue;
            if (!m_isFirstRate)
            {
                closeStatus.RateValue = Rate.ToString();
            }

            closeStatus.RateDiffValue = RateDiff;
            closeStatus.ExpProfitLossValue = ExpProfitLoss;
            closeStatus.ExpirationType = ExpirationType;
            if (dtpExpiration.SelectedDayText == null)
            {
                closeStatus.ExpirationDate = null;
            }
            else
            {
                closeStatus.ExpirationDate = DateTime.Parse(ExpirationDateValue).Date;
            }

            if (dtpSpecTime.SelectedDayText == null)
            {
                closeStatus.SpecifiledTime = null;
            }
            else
            {
                closeStatus.SpecifiledTime = DateTime.Parse(SpecifiedDateValue).Date;
            }

            // Hour and minute come from the specified-time boxes for the normal-specified tab,
            // otherwise from the expiration boxes. A pending previous condition replaces
            // ExeCondition once and is then cleared.
            if (isNormalSpecifiedMethod)
            {
                closeStatus.IsFromNormalSpcifiedTab = isNormalSpecifiedMethod;
                closeStatus.Hour = HourValue;
                closeStatus.Minute = MinuteValue;
                if (previousExeConditionValue != -1)
                {
                    closeStatus.ExeCondition = previousExeConditionValue;
                    previousExeConditionValue = -1;
                }
            }
            else
            {
                closeStatus.Hour = txtExpireHour.Text;
                closeStatus.Minute = txtExpireMinute.Text;
            }
            return closeStatus;
        }

        public void SetCloseStatus(ClosedStatus closeStatus)
        {
            // The condition is set first, so CheckedChanged has already rebuilt the panels before
            // any values are written into them.
            ExeCondition = closeStatus.ExeCondition;
            previousExeConditionValue = closeStatus.PreviousExeCondition;
            // Only one value is restored, chosen by priority: the rate if its check is set, else
            // the rate difference, else expected profit/loss. A null value leaves the control as
            // it was.
            if (closeStatus.RateCheck)
            {
                if (closeStatus.RateValue != null)
                {
                    ctrlRatePLandRateDiff.UpdateRate(closeStatus.RateValue.ToString());
                }
            }
            else if (closeStatus.RateDiffCheck)
            {
                if (closeStatus.RateDiffValue != null)
                {
                    ctrlRatePLandRateDiff.UpdateRateDiff(closeStatus.RateDiffValue.ToString());
                }
            }
            else
            {
                if (closeStatus.ExpProfitLossValue != null)
                {
                    ctrlRatePLandRateDiff.UpdateExpectedPL(closeStatus.ExpProfitLossValue.ToString());
                }
            }
            UpdateCalculate();

            #region Set for expiration

            // Setting ExpirationType can enable or disable the expiration boxes. The hour and
            // minute stored in Tag next are what txtExpire_EnabledChanged puts back when the boxes
            // become enabled.
            ExpirationType = closeStatus.ExpirationType;
            txtExpireHour.Tag = closeStatus.Hour;
            txtExpireMinute.Tag = closeStatus.Minute;
            if (!closeStatus.ExpirationDate.HasValue)
            {
                // With no saved date, the picker is cleared and ExpireDate forgotten. Date entry
                // keeps the saved hour and minute, and a specified expiration blanks them.
                this.dtpExpiration.ResetEmptyTime();
                ExpireDate = null;
                if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY))
                {
                    this.txtExpireHour.Text = closeStatus.Hour;
                    this.txtExpireMinute.Text = closeStatus.Minute;
                }
                else if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME))
                {
                    this.txtExpireHour.Text = this.txtExpireMinute.Text = "";
                }
            }
            else
            {
                // The saved date goes into both the picker and ExpireDate, so a later change of
                // expiration radio brings it back.
                ExpireDate = this.dtpExpiration.SelectedDayValue = closeStatus.ExpirationDate.Value.Date;

                if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY))
                {
                    this.txtExpireHour.Text = closeStatus.Hour;
                    this.txtExpireMinute.Text = closeStatus.Minute;
                }
                else if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME))
                {
                    this.txtExpireHour.Text = this.txtExpireMinute.Text = "";
                }
            }

            #endregion

            #region Set for Specified Time
            // The specified-time picker and boxes are filled from the same saved ExpirationDate,
            // hour and minute, and only when a date is present.
            if (closeStatus.ExpirationDate.HasValue)
            {
                txtHour.Tag = closeStatus.Hour;
                txtMinute.Tag = closeStatus.Minute;

                this.dtpSpecTime.SelectedDayValue = closeStatus.ExpirationDate.Value.Date;

                if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY))
                {
                    this.txtHour.Text = closeStatus.Hour;
                    this.txtMinute.Text = closeStatus.Minute;
                }
                else if (closeStatus.ExpirationType.Equals(BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME))
                {
                    this.txtHour.Text = this.txtMinute.Text = "";
                }
            }

            #endregion
        }

        #endregion

        #region "Event Handlers"

        private void expirationInput_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            // Each switch raises CheckedChanged for the button that loses the check as well. Only
            // the newly checked one is handled.
            if (control == null || !control.Checked)
                return;
            int expirationType = this.ExpirationType;

            // Layout is suspended so the panels appear and disappear in one pass.
            this.SuspendLayout();
            ShowHideControlByExpiration();
            this.ResumeLayout();

            // For both date-bearing types, the picker shows the remembered ExpireDate or is
            // cleared when none exists.
            switch (expirationType)
            {
                case BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY:
                    if (!ExpireDate.HasValue)
                    {
                        this.dtpExpiration.SelectedDayText = null;
                        this.dtpExpiration.ResetEmptyTime();
                    }
                    else
                    {
                        this.dtpExpiration.SelectedDayValue = ExpireDate.Value.Date;
                    }
                    break;
                case BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME:
                    if (!ExpireDate.HasValue)
                    {
                        this.dtpExpiration.SelectedDayText = null;
                        this.dtpExpiration.ResetEmptyTime();
                    }
                    else
                    {
                        this.dtpExpiration.SelectedDayValue = ExpireDate.Value.Date;
                    }
                    break;
            }
        }

        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Captures the caret before the key changes the text, so a rejected edit can restore
            // it.
            startIndex = this.txtTempTrailWidth.SelectionStart;
        }

        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // The first call only records a baseline, so that text is never validated.
            if (strTempTrailWidth == null)
            {
                strTempTrailWidth = this.txtTempTrailWidth.Text;
            }

            if (this.txtTempTrailWidth.Text != strTempTrailWidth)
            {
                // Edits are validated only while the numeric box has focus. Values set from code,
                // such as step buttons or prefills, pass through. Example with 3 decimal places:
                // typing 12.3456 fails the pattern and reverts to 12.345.
                if (nudTrailWidth.Focused)
                {
                    string value = ((TextBox)sender).Text;
                    Regex r = new Regex(strExpTrailWidth);
                    if (r.IsMatch(value))
                    {
                        strTempTrailWidth = this.txtTempTrailWidth.Text;
                    }
                    else
                    {
                        this.txtTempTrailWidth.Text = strTempTrailWidth;
                        this.txtTempTrailWidth.SelectionStart = startIndex;
                    }

                    if (txtTempTrailWidth.Text == string.Empty)
                    {
                        txtTempTrailWidth.Text = string.Empty;
                    }
                }

            }
        }

        private void conditionInput_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking events are ignored, as in the expiration handler.
            RadioButton control = (RadioButton)sender;
            if (control == null || !control.Checked)
                return;

            if (ExeCondition == BasicInfo.SetExeCondition.MARKET)
            {
                _parentForm.ShowOrHideTriggerPanel(true);
            }
            else
            {
                _parentForm.ShowOrHideTriggerPanel(true);
            }
            // Panels are re-laid out in one pass, and then the rate control recalculates for the
            // new condition.
            this.SuspendLayout();
            ShowHideControlByExeCondition();
            this.ResumeLayout();
            UpdateCalculate();
        }

        private void CtrlNormalClose_Load(object sender, EventArgs e)
        {
            if (!m_IsLoadComplete)
            {
                // Fills the arrays in button order, so array index, Tag index and on-screen
                // position line up.
                int i = 0;
                expirationInputs[i++] = expire1RadButton;
                expirationInputs[i++] = expire2RadButton;
                expirationInputs[i++] = expire3RadButton;
                expirationInputs[i++] = expire4RadButton;

                i = 0;
                conditionInputs[i++] = condition1RadButton;
                conditionInputs[i++] = condition2RadButton;
                conditionInputs[i++] = condition3RadButton;
                conditionInputs[i++] = condition4RadButton;
                conditionInputs[i++] = condition5RadButton;

                // Init must come after the arrays are filled, because it builds Tags on them. The
                // rate control's load events and the trail step buttons follow.
                Init();
                ctrlRatePLandRateDiff.AddEventOnLoaded();
                InitInputSetting();
            }
        }

        #endregion

        #region "Time Events"

        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            // Shared by txtHour and txtExpireHour. Text that Common.IsNumber rejects is cleared,
            // and values above 23 are clamped. Example: 45 becomes 23. MaxLength 2 keeps the input
            // at two digits.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
            {
                ((TextBox)sender).Text = "23";
            }

        }

        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the box. Pasted text is still
            // caught by the TextChanged handler.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            // Shared by txtMinute and txtExpireMinute. It works like the hour handler, with 59 as
            // the cap.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
            {
                ((TextBox)sender).Text = "59";
            }

        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void dtpSpecTime_ValueChanged(object sender, EventArgs e)
        {
            

        }

        private void dtpExpiration_ValueChanged(object sender, EventArgs e)
        {
            // Keeps ExpireDate in step with the picker for expirationInput_CheckedChanged and
            // SetCloseStatus.
            ExpireDate = this.dtpExpiration.SelectedDayValue;
        }

        #endregion

        #region "Themes"

        private void SetThemes()
        {
            // Colours and fonts come from the theme manager at Init time. Init calls this once.
            this.BackColor = AppCode.ThemeManager.Instance().ContentBackColor;

            titleLabel.ForeColor = lblTrailWidth.ForeColor = conditionFlowPanel.ForeColor = condition1RadButton.ForeColor = condition2RadButton.ForeColor = condition3RadButton.ForeColor = condition4RadButton.ForeColor = condition5RadButton.ForeColor = expirationFlowPanel.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblExeCondition.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblExpiration.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblTittleSpecTime.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblSpeHour.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblSpecMinute.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblExpireHour.ForeColor = AppCode.ThemeManager.Instance().LabelColor;
            lblExpireMinute.ForeColor = AppCode.ThemeManager.Instance().LabelColor;

            conditionFlowPanel.Font = expirationFlowPanel.Font = titleLabel.Font = condition1RadButton.Font = condition2RadButton.Font = condition3RadButton.Font = condition4RadButton.Font = condition5RadButton.Font = lblTrailWidth.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblExeCondition.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblExpiration.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblTittleSpecTime.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblSpeHour.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblSpecMinute.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblExpireHour.Font = AppCode.ThemeManager.Instance().NormalFont11;
            lblExpireMinute.Font = AppCode.ThemeManager.Instance().NormalFont11;
            nudTrailWidth.Font = AppCode.ThemeManager.Instance().NormalFont11;
            dtpExpiration.Font = AppCode.ThemeManager.Instance().NormalFont11;
            dtpSpecTime.Font = AppCode.ThemeManager.Instance().NormalFont11;
            txtHour.Font = AppCode.ThemeManager.Instance().NormalFont11;
            txtMinute.Font = AppCode.ThemeManager.Instance().NormalFont11;
        }

        #endregion

        #region Languages

        public override void ApplyLanguage(CultureInfo info)
        {
            // The two titles are stored rather than shown, because InitDataForExecuteCondition
            // chooses between them by order method.
            base.ApplyLanguage(info);
            ctrlRatePLandRateDiff.ApplyLanguage(info);
            ResourceManager rm = new ResourceManager(typeof(Order));
            lblExeCondition.Text = rm.GetString("ORDER_Lbl_execondition", info);
            lblTrailWidth.Text = rm.GetString("ORDER_Lbl_trailwidth", info);
            lblTittleSpecTime.Text = rm.GetString("ORDER_Lbl_specifiedtime", info);
            lblSpeHour.Text = rm.GetString("ORDER_Lbl_hour", info);
            lblSpecMinute.Text = rm.GetString("ORDER_Lbl_minute", info);
            lblExpireHour.Text = rm.GetString("ORDER_Lbl_hour", info);
            lblExpireMinute.Text = rm.GetString("ORDER_Lbl_minute", info);
            lblExpiration.Text = rm.GetString("ORDER_Lbl_exparation", info);
            _normalTitle = rm.GetString("ORDER_Gb_normal", info);
            _timeNormalTitle = rm.GetString("ORDER_Gb_timelynormal", info);

            btnTrailValue_1.Text = rm.GetString("ORDER_BTN_02001", info);

            // The tooltip texts set here are what ShowToolTipOnDatePicker reads back with
            // GetToolTip.
            rm = new ResourceManager(typeof(OrderToolTip));
            toolTipCtrlNormalClose.SetToolTip(dtpSpecTime, rm.GetString("ORDERTOOLTIP_dtpGTDTime", info));
            toolTipCtrlNormalClose.SetToolTip(dtpExpiration, rm.GetString("ORDERTOOLTIP_dtpExpTime", info));
            this.dtpExpiration.ApplyLanguage(info);
            this.dtpSpecTime.ApplyLanguage(info);

        }

        #endregion

        #region "Theme"

        public override void ApplyTheme(int theme)
        {
            // The base class applies the theme to this control, and the date pickers receive it
            // explicitly.
            base.ApplyTheme(theme);            
            this.dtpExpiration.ApplyTheme(theme);
            this.dtpSpecTime.ApplyTheme(theme);
        }

        #endregion

        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            // Stores the flag that ActiveToolTipOnControls uses to re-arm or suppress the tooltip.
            _enableToolTip = enable;
            toolTipCtrlNormalClose.Active = enable;
        }

        /// <summary>
        /// Show tooltip specify datepicker control
        /// </summary>
        /// <param name="datePicker"></param>
        public void ShowToolTipOnDatePicker(Components.PDateTimePicker datePicker)
        {
            // Shows the picker's registered tooltip just below it, horizontally offset by the
            // current cursor's hot spot, for 5000 ms. The control is remembered so Hide knows what
            // to close.
            Control parent = datePicker;
            string message = toolTipCtrlNormalClose.GetToolTip(parent);
            int left = Cursor.Current.HotSpot.X;
            int top = datePicker.Height + 2;
            toolTipCtrlNormalClose.Show(message, parent, left, top, 5000);
            m_CurrentToolTipControl = parent;
        }

        /// <summary>
        /// Hide tooltip specify datepicker control
        /// </summary>
        /// <param name="datePicker"></param>
        public void HideToolTipOnDatePicker(Components.PDateTimePicker datePicker)
        {
            // Hides only the remembered control's tooltip and then forgets it.
            if (m_CurrentToolTipControl != null)
            {
                toolTipCtrlNormalClose.Hide(m_CurrentToolTipControl);
            }
            m_CurrentToolTipControl = null;
        }

        private void txtExpire_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling stores the text in Tag and clears the box. Enabling restores a non-empty
            // Tag. Example: 15 typed, then disabled, leaves Tag 15 and an empty box; re-enabling
            // shows 15 again.
            TextBox textBox = (TextBox)sender;
            if (textBox == null)
                return;
            if (textBox.Enabled)
            {
                if (textBox.Tag != null && textBox.Tag.ToString() != string.Empty)
                {
                    textBox.Text = textBox.Tag.ToString();
                }
            }
            else
            {
                textBox.Tag = textBox.Text;
                textBox.Text = string.Empty;
            }
        }

        private void controlBorder_Paint(object sender, PaintEventArgs e)
        {
            Control control = (Control)sender; ;
            if (control != null)
            {
                // One pixel is taken off the width and height, so the right and bottom edges are
                // drawn inside the client area.
                Rectangle rect = control.ClientRectangle;
                rect.Width -= 1;
                rect.Height -= 1;
                e.Graphics.DrawRectangle(new Pen(FormHelper.DemoBorderColor), rect);
            }
        }

        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int extVal = 0;
            // Menu item text is read as a whole number of smallest steps. Example: 3 decimal
            // places and item 50 add 50 × 0.001 = 0.050. A result above Maximum is clamped to it.
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref extVal))
            {
                decimal point = (decimal)Math.Pow(10, -1 * nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + extVal * point)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value += extVal * point;
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
                
            }
            else
            {
                // this is the "Median".Just set all zeroes to the width.
                txtTempTrailWidth.Text = "0";
                nudTrailWidth.Value = 0;
            }
        }

        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            // Opens the step menu 15 pixels to the right of the click point and records that the
            // button opened it.
            if (!m_IsAutoClose)
            {
                ctmnsTrailList.Show(btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
            
        }

        private void btnTrailValue_Click(object sender, EventArgs e)
        {
            int extVal = 0;
            // Shared by the three step buttons, whose captions are the step counts. It works like
            // the menu handler: the value is capped at Maximum, and a non-numeric caption resets
            // the width to zero.
            if (CommonUtility.TryParseInt(((Components.PCButton)sender).Text, ref extVal))
            {
                decimal point = (decimal)Math.Pow(10, -1 * nudTrailWidth.DecimalPlaceFormat);
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + extVal * point)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value += extVal * point;
                }

            }
            else
            {
                // this is the "Median".Just set all zeroes to the width.
                    txtTempTrailWidth.Text = "0";
                    nudTrailWidth.Value = 0;
            }
        }

        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // After a menu opened by the button closes, m_IsAutoClose is cleared, so the next
            // button click opens the menu again.
            if (m_IsMenuShowed)
                m_IsAutoClose = false;
        }

        public void InitInputSetting()
        {
            // Configures the three step buttons, the extend button and the menu for the parent's
            // culture, then lets the rate control set up its own inputs.
            CommonUtility.SetupTrailButtons(this.btnTrailValue_1, this.btnTrailValue_2, this.btnTrailValue_3, this.btnTrailValue_Extend, this.ctmnsTrailList, _parentForm.Culture);
            if (this.ctrlRatePLandRateDiff != null)
            {
                this.ctrlRatePLandRateDiff.InitInputSetting();
            }
        }

        private void flPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel line along the top of the outer flow panel.
            FormHelper.DrawTopLine(flPanelContainer, e, 1);
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the tooltip, so Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Components.PCNumericUpDown nudTrailWidth;
        private Label lblTrailWidth;
        private Label lblExeCondition;
        private FlowLayoutPanel flPanelContainer;
        private Label lblExpiration;
        private Components.PDateTimePicker dtpExpiration;
        private Label lblTittleSpecTime;
        private Label lblSpeHour;
        private Label lblSpecMinute;
        private TextBox txtHour;
        private TextBox txtMinute;
        private Components.PDateTimePicker dtpSpecTime;
        private ToolTip toolTipCtrlNormalClose;
        private TextBox txtExpireMinute;
        private TextBox txtExpireHour;
        private Label lblExpireHour;
        private Label lblExpireMinute;
        private Label titleLabel;
        private FlowLayoutPanel expirationFlowPanel;
        private FlowLayoutPanel conditionFlowPanel;
        private Components.PCButton btnTrailValue_1;
        private Components.PCButton btnTrailValue_3;
        private Components.PCButton btnTrailValue_2;
        private CustomRadioButton expire1RadButton;
        private CustomRadioButton expire2RadButton;
        private CustomRadioButton expire3RadButton;
        private CustomRadioButton expire4RadButton;
        private CustomRadioButton condition1RadButton;
        private CustomRadioButton condition2RadButton;
        private CustomRadioButton condition3RadButton;
        private CustomRadioButton condition4RadButton;
        private CustomRadioButton condition5RadButton;
        private CustomPanel panelTrailWidth;
        private CustomPanel panelLimit_Stop;
        private CustomPanel panelCommon;
        private CustomPanel panelExpiration;
        private CustomPanel paneldtpExpiration;
        private CustomPanel panelSpecTime;
        private RatePLAndRateDiff ctrlRatePLandRateDiff;
        private Components.PCCircleButton btnTrailValue_Extend;
        private ContextMenuStrip ctmnsTrailList;

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose. The base class then
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top-down flow of panels: title and condition buttons, the rate control, trail
        /// width, specified time, expiration radios and the expiration date and time. Hiding a
        /// panel closes the gap in the flow. The hour and minute handlers are shared by both time
        /// rows, while only the expiration boxes stash text on EnabledChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNormalClose));
            this.panelTrailWidth = new CustomPanel();
            this.lblTrailWidth = new Label();
            this.btnTrailValue_1 = new Components.PCButton();
            this.btnTrailValue_3 = new Components.PCButton();
            this.btnTrailValue_2 = new Components.PCButton();
            this.nudTrailWidth = new Components.PCNumericUpDown();
            this.panelLimit_Stop = new CustomPanel();
            this.panelCommon = new CustomPanel();
            this.titleLabel = new Label();
            this.lblExeCondition = new Label();
            this.conditionFlowPanel = new FlowLayoutPanel();
            this.condition1RadButton = new CustomRadioButton();
            this.condition2RadButton = new CustomRadioButton();
            this.condition3RadButton = new CustomRadioButton();
            this.condition4RadButton = new CustomRadioButton();
            this.condition5RadButton = new CustomRadioButton();
            this.flPanelContainer = new FlowLayoutPanel();
            this.panelSpecTime = new CustomPanel();
            this.dtpSpecTime = new Components.PDateTimePicker();
            this.lblTittleSpecTime = new Label();
            this.txtMinute = new TextBox();
            this.txtHour = new TextBox();
            this.lblSpeHour = new Label();
            this.lblSpecMinute = new Label();
            this.panelExpiration = new CustomPanel();
            this.expirationFlowPanel = new FlowLayoutPanel();
            this.expire1RadButton = new CustomRadioButton();
            this.expire2RadButton = new CustomRadioButton();
            this.expire3RadButton = new CustomRadioButton();
            this.expire4RadButton = new CustomRadioButton();
            this.lblExpiration = new Label();
            this.paneldtpExpiration = new CustomPanel();
            this.txtExpireMinute = new TextBox();
            this.dtpExpiration = new Components.PDateTimePicker();
            this.txtExpireHour = new TextBox();
            this.lblExpireHour = new Label();
            this.lblExpireMinute = new Label();
            this.toolTipCtrlNormalClose = new ToolTip(this.components);
            this.ctrlRatePLandRateDiff = new RatePLAndRateDiff();
            this.btnTrailValue_Extend = new Components.PCCircleButton();
            this.ctmnsTrailList = new ContextMenuStrip();
            this.panelTrailWidth.SuspendLayout();
            this.panelLimit_Stop.SuspendLayout();
            this.panelCommon.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.flPanelContainer.SuspendLayout();
            this.panelSpecTime.SuspendLayout();
            this.panelExpiration.SuspendLayout();
            this.expirationFlowPanel.SuspendLayout();
            this.paneldtpExpiration.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "";
            this.ctmnsTrailList.Size = new Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // panelTrailWidth
            // 
            this.panelTrailWidth.Controls.Add(this.lblTrailWidth);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_1);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_3);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_2);
            this.panelTrailWidth.Controls.Add(this.nudTrailWidth);
            this.panelTrailWidth.Controls.Add(this.btnTrailValue_Extend);
            this.panelTrailWidth.Location = new Point(0, 122);
            this.panelTrailWidth.Margin = new Padding(0);
            this.panelTrailWidth.Name = "";
            this.panelTrailWidth.Size = new Size(335, 23);
            this.panelTrailWidth.TabIndex = 0;
            // 
            // lblTrailWidth
            // 
            this.lblTrailWidth.AutoSize = true;
            this.lblTrailWidth.Location = new Point(3, 2);
            this.lblTrailWidth.Name = "";
            this.lblTrailWidth.Padding = new Padding(3);
            this.lblTrailWidth.Size = new Size(61, 19);
            this.lblTrailWidth.TabIndex = 35;
            this.lblTrailWidth.Text = "";
            this.lblTrailWidth.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = Color.Transparent;
            this.btnTrailValue_1.Location = new Point(180, 2);
            this.btnTrailValue_1.Name = "";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new Size(44, 20);
            this.btnTrailValue_1.TabIndex = 47;
            this.btnTrailValue_1.Text = "";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = Color.Transparent;
            this.btnTrailValue_3.Location = new Point(268, 2);
            this.btnTrailValue_3.Name = "";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new Size(44, 20);
            this.btnTrailValue_3.TabIndex = 49;
            this.btnTrailValue_3.Text = "";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new Point(313, 4);
            this.btnTrailValue_Extend.Name = "";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 112;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new EventHandler(this.btnTrailValueExtend_Click);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = Color.Transparent;
            this.btnTrailValue_2.Location = new Point(224, 2);
            this.btnTrailValue_2.Name = "";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new Size(44, 20);
            this.btnTrailValue_2.TabIndex = 48;
            this.btnTrailValue_2.Text = "";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new EventHandler(this.btnTrailValue_Click);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = ImeMode.Disable;
            this.nudTrailWidth.Location = new Point(77, 2);
            this.nudTrailWidth.Name = "";
            this.nudTrailWidth.Size = new Size(100, 20);
            this.nudTrailWidth.TabIndex = 7;
            this.nudTrailWidth.TextAlign = HorizontalAlignment.Right;
            this.nudTrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudTrailWidth.KeyDown += new KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // panelLimit_Stop
            // 
            this.panelLimit_Stop.Controls.Add(this.ctrlRatePLandRateDiff);
            this.panelLimit_Stop.Location = new Point(0, 48);
            this.panelLimit_Stop.Margin = new Padding(0);
            this.panelLimit_Stop.Name = "";
            this.panelLimit_Stop.Size = new Size(380, 74);
            this.panelLimit_Stop.TabIndex = 0;
            // 
            // panelCommon
            // 
            this.panelCommon.AutoSize = true;
            this.panelCommon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelCommon.Controls.Add(this.titleLabel);
            this.panelCommon.Controls.Add(this.lblExeCondition);
            this.panelCommon.Controls.Add(this.conditionFlowPanel);
            this.panelCommon.Location = new Point(0, 3);
            this.panelCommon.Margin = new Padding(0, 3, 0, 0);
            this.panelCommon.Name = "";
            this.panelCommon.Size = new Size(303, 45);
            this.panelCommon.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new Point(3, 3);
            this.titleLabel.Name = "";
            this.titleLabel.Padding = new Padding(3);
            this.titleLabel.Size = new Size(33, 19);
            this.titleLabel.TabIndex = 50;
            this.titleLabel.Text = "";
            // 
            // lblExeCondition
            // 
            this.lblExeCondition.AutoSize = true;
            this.lblExeCondition.Location = new Point(3, 24);
            this.lblExeCondition.Name = "";
            this.lblExeCondition.Padding = new Padding(3);
            this.lblExeCondition.Size = new Size(75, 19);
            this.lblExeCondition.TabIndex = 49;
            this.lblExeCondition.Text = "";
            this.lblExeCondition.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.condition1RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition2RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition3RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition4RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition5RadButton);
            this.conditionFlowPanel.Location = new Point(77, 24);
            this.conditionFlowPanel.Margin = new Padding(2);
            this.conditionFlowPanel.Name = "";
            this.conditionFlowPanel.Size = new Size(224, 19);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // condition1RadButton
            // 
            this.condition1RadButton.AutoSize = true;
            this.condition1RadButton.DisableForeColor = Color.Empty;
            this.condition1RadButton.Location = new Point(3, 1);
            this.condition1RadButton.Margin = new Padding(3, 1, 1, 1);
            this.condition1RadButton.Name = "";
            this.condition1RadButton.Size = new Size(53, 17);
            this.condition1RadButton.TabIndex = 6;
            this.condition1RadButton.Text = "";
            this.condition1RadButton.UseVisualStyleBackColor = true;
            this.condition1RadButton.CheckedChanged += new EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition2RadButton
            // 
            this.condition2RadButton.AutoSize = true;
            this.condition2RadButton.DisableForeColor = Color.Empty;
            this.condition2RadButton.Location = new Point(60, 1);
            this.condition2RadButton.Margin = new Padding(3, 1, 1, 1);
            this.condition2RadButton.Name = "";
            this.condition2RadButton.Size = new Size(53, 17);
            this.condition2RadButton.TabIndex = 7;
            this.condition2RadButton.Text = "";
            this.condition2RadButton.UseVisualStyleBackColor = true;
            this.condition2RadButton.CheckedChanged += new EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition3RadButton
            // 
            this.condition3RadButton.AutoSize = true;
            this.condition3RadButton.DisableForeColor = Color.Empty;
            this.condition3RadButton.Location = new Point(115, 1);
            this.condition3RadButton.Margin = new Padding(1);
            this.condition3RadButton.Name = "";
            this.condition3RadButton.Size = new Size(53, 17);
            this.condition3RadButton.TabIndex = 8;
            this.condition3RadButton.Text = "";
            this.condition3RadButton.UseVisualStyleBackColor = true;
            this.condition3RadButton.CheckedChanged += new EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition4RadButton
            // 
            this.condition4RadButton.AutoSize = true;
            this.condition4RadButton.DisableForeColor = Color.Empty;
            this.condition4RadButton.Location = new Point(170, 1);
            this.condition4RadButton.Margin = new Padding(1);
            this.condition4RadButton.Name = "";
            this.condition4RadButton.Size = new Size(53, 17);
            this.condition4RadButton.TabIndex = 9;
            this.condition4RadButton.Text = "";
            this.condition4RadButton.UseVisualStyleBackColor = true;
            this.condition4RadButton.Visible = false;
            this.condition4RadButton.CheckedChanged += new EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition5RadButton
            // 
            this.condition5RadButton.AutoSize = true;
            this.condition5RadButton.DisableForeColor = Color.Empty;
            this.condition5RadButton.Location = new Point(170, 1);
            this.condition5RadButton.Margin = new Padding(1);
            this.condition5RadButton.Name = "";
            this.condition5RadButton.Size = new Size(53, 17);
            this.condition5RadButton.TabIndex = 9;
            this.condition5RadButton.Text = "";
            this.condition5RadButton.UseVisualStyleBackColor = true;
            this.condition5RadButton.Visible = false;
            this.condition5RadButton.CheckedChanged += new EventHandler(this.conditionInput_CheckedChanged);
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.panelCommon);
            this.flPanelContainer.Controls.Add(this.panelLimit_Stop);
            this.flPanelContainer.Controls.Add(this.panelTrailWidth);
            this.flPanelContainer.Controls.Add(this.panelSpecTime);
            this.flPanelContainer.Controls.Add(this.panelExpiration);
            this.flPanelContainer.Controls.Add(this.paneldtpExpiration);
            this.flPanelContainer.FlowDirection = FlowDirection.TopDown;
            this.flPanelContainer.Location = new Point(0, 0);
            this.flPanelContainer.Margin = new Padding(0);
            this.flPanelContainer.Name = "";
            this.flPanelContainer.Size = new Size(390, 215);
            this.flPanelContainer.TabIndex = 0;
            this.flPanelContainer.Paint += new PaintEventHandler(this.flPanelContainer_Paint);
            // 
            // panelSpecTime
            // 
            this.panelSpecTime.Controls.Add(this.dtpSpecTime);
            this.panelSpecTime.Controls.Add(this.lblTittleSpecTime);
            this.panelSpecTime.Controls.Add(this.txtMinute);
            this.panelSpecTime.Controls.Add(this.txtHour);
            this.panelSpecTime.Controls.Add(this.lblSpeHour);
            this.panelSpecTime.Controls.Add(this.lblSpecMinute);
            this.panelSpecTime.Location = new Point(0, 145);
            this.panelSpecTime.Margin = new Padding(0);
            this.panelSpecTime.Name = "";
            this.panelSpecTime.Size = new Size(335, 24);
            this.panelSpecTime.TabIndex = 0;
            // 
            // dtpSpecTime
            // 
            this.dtpSpecTime.BackColor = Color.White;
            this.dtpSpecTime.Enable = true;
            this.dtpSpecTime.EnableHolidays = false;
            this.dtpSpecTime.Holidays = ((List<DateTime>)(resources.GetObject("")));
            this.dtpSpecTime.HolidaysColor = Color.Red;
            this.dtpSpecTime.IsManualGetDate = false;
            this.dtpSpecTime.Location = new Point(85, 2);
            this.dtpSpecTime.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpSpecTime.MaximumSize = new Size(1000, 20);
            this.dtpSpecTime.MinDate = new DateTime(0L);
            this.dtpSpecTime.MinimumSize = new Size(0, 20);
            this.dtpSpecTime.Name = "";
            this.dtpSpecTime.SelectedDayText = null;
            this.dtpSpecTime.SelectedDayValue = new DateTime(0L);
            this.dtpSpecTime.Size = new Size(100, 20);
            this.dtpSpecTime.TabIndex = 8;
            this.dtpSpecTime.ValueChanged += new EventHandler(this.dtpSpecTime_ValueChanged);
            // 
            // lblTittleSpecTime
            // 
            this.lblTittleSpecTime.AutoSize = true;
            this.lblTittleSpecTime.Location = new Point(3, 3);
            this.lblTittleSpecTime.Name = "";
            this.lblTittleSpecTime.Padding = new Padding(3);
            this.lblTittleSpecTime.Size = new Size(84, 19);
            this.lblTittleSpecTime.TabIndex = 46;
            this.lblTittleSpecTime.Text = "";
            this.lblTittleSpecTime.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // txtMinute
            // 
            this.txtMinute.Location = new Point(242, 2);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "";
            this.txtMinute.Size = new Size(30, 20);
            this.txtMinute.TabIndex = 10;
            this.txtMinute.TextAlign = HorizontalAlignment.Right;
            this.txtMinute.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new KeyPressEventHandler(this.txtMinute_KeyPress);
            // 
            // txtHour
            // 
            this.txtHour.Location = new Point(192, 2);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "";
            this.txtHour.Size = new Size(30, 20);
            this.txtHour.TabIndex = 9;
            this.txtHour.TextAlign = HorizontalAlignment.Right;
            this.txtHour.TextChanged += new EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // lblSpeHour
            // 
            this.lblSpeHour.AutoSize = true;
            this.lblSpeHour.Location = new Point(223, 5);
            this.lblSpeHour.Name = "";
            this.lblSpeHour.Size = new Size(21, 13);
            this.lblSpeHour.TabIndex = 44;
            this.lblSpeHour.Text = "";
            // 
            // lblSpecMinute
            // 
            this.lblSpecMinute.AutoSize = true;
            this.lblSpecMinute.Location = new Point(271, 5);
            this.lblSpecMinute.Name = "";
            this.lblSpecMinute.Size = new Size(18, 13);
            this.lblSpecMinute.TabIndex = 45;
            this.lblSpecMinute.Text = "";
            // 
            // panelExpiration
            // 
            this.panelExpiration.Controls.Add(this.expirationFlowPanel);
            this.panelExpiration.Controls.Add(this.lblExpiration);
            this.panelExpiration.Location = new Point(0, 169);
            this.panelExpiration.Margin = new Padding(0);
            this.panelExpiration.Name = "";
            this.panelExpiration.Size = new Size(335, 22);
            this.panelExpiration.TabIndex = 0;
            // 
            // expirationFlowPanel
            // 
            this.expirationFlowPanel.AutoSize = true;
            this.expirationFlowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.expirationFlowPanel.Controls.Add(this.expire1RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire2RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire3RadButton);
            this.expirationFlowPanel.Controls.Add(this.expire4RadButton);
            this.expirationFlowPanel.Location = new Point(50, 2);
            this.expirationFlowPanel.Name = "";
            this.expirationFlowPanel.Size = new Size(198, 19);
            this.expirationFlowPanel.TabIndex = 106;
            this.expirationFlowPanel.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // expire1RadButton
            // 
            this.expire1RadButton.AutoSize = true;
            this.expire1RadButton.DisableForeColor = Color.Empty;
            this.expire1RadButton.Location = new Point(3, 1);
            this.expire1RadButton.Margin = new Padding(3, 1, 1, 1);
            this.expire1RadButton.Name = "";
            this.expire1RadButton.Size = new Size(47, 17);
            this.expire1RadButton.TabIndex = 6;
            this.expire1RadButton.Text = "";
            this.expire1RadButton.UseVisualStyleBackColor = true;
            this.expire1RadButton.CheckedChanged += new EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire2RadButton
            // 
            this.expire2RadButton.AutoSize = true;
            this.expire2RadButton.DisableForeColor = Color.Empty;
            this.expire2RadButton.Location = new Point(52, 1);
            this.expire2RadButton.Margin = new Padding(1);
            this.expire2RadButton.Name = "";
            this.expire2RadButton.Size = new Size(47, 17);
            this.expire2RadButton.TabIndex = 7;
            this.expire2RadButton.Text = "";
            this.expire2RadButton.UseVisualStyleBackColor = true;
            this.expire2RadButton.CheckedChanged += new EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire3RadButton
            // 
            this.expire3RadButton.AutoSize = true;
            this.expire3RadButton.DisableForeColor = Color.Empty;
            this.expire3RadButton.Location = new Point(101, 1);
            this.expire3RadButton.Margin = new Padding(1);
            this.expire3RadButton.Name = "";
            this.expire3RadButton.Size = new Size(47, 17);
            this.expire3RadButton.TabIndex = 8;
            this.expire3RadButton.Text = "";
            this.expire3RadButton.UseVisualStyleBackColor = true;
            this.expire3RadButton.CheckedChanged += new EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire4RadButton
            // 
            this.expire4RadButton.AutoSize = true;
            this.expire4RadButton.DisableForeColor = Color.Empty;
            this.expire4RadButton.Location = new Point(150, 1);
            this.expire4RadButton.Margin = new Padding(1);
            this.expire4RadButton.Name = "";
            this.expire4RadButton.Size = new Size(47, 17);
            this.expire4RadButton.TabIndex = 9;
            this.expire4RadButton.Text = "";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new EventHandler(this.expirationInput_CheckedChanged);
            // 
            // lblExpiration
            // 
            this.lblExpiration.AutoSize = true;
            this.lblExpiration.Location = new Point(3, 2);
            this.lblExpiration.Name = "";
            this.lblExpiration.Padding = new Padding(3);
            this.lblExpiration.Size = new Size(59, 19);
            this.lblExpiration.TabIndex = 35;
            this.lblExpiration.Text = "";
            this.lblExpiration.Paint += new PaintEventHandler(this.controlBorder_Paint);
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.txtExpireMinute);
            this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
            this.paneldtpExpiration.Controls.Add(this.txtExpireHour);
            this.paneldtpExpiration.Controls.Add(this.lblExpireHour);
            this.paneldtpExpiration.Controls.Add(this.lblExpireMinute);
            this.paneldtpExpiration.Location = new Point(0, 191);
            this.paneldtpExpiration.Margin = new Padding(0);
            this.paneldtpExpiration.Name = "";
            this.paneldtpExpiration.Size = new Size(335, 24);
            this.paneldtpExpiration.TabIndex = 0;
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new Point(241, 2);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "";
            this.txtExpireMinute.Size = new Size(30, 20);
            this.txtExpireMinute.TabIndex = 10;
            this.txtExpireMinute.TextAlign = HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtExpireMinute.EnabledChanged += new EventHandler(this.txtExpire_EnabledChanged);
            // 
            // dtpExpiration
            // 
            this.dtpExpiration.BackColor = Color.White;
            this.dtpExpiration.Enable = true;
            this.dtpExpiration.EnableHolidays = false;
            this.dtpExpiration.Holidays = ((List<DateTime>)(resources.GetObject("")));
            this.dtpExpiration.HolidaysColor = Color.Red;
            this.dtpExpiration.IsManualGetDate = false;
            this.dtpExpiration.Location = new Point(85, 2);
            this.dtpExpiration.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpExpiration.MaximumSize = new Size(1000, 20);
            this.dtpExpiration.MinDate = new DateTime(0L);
            this.dtpExpiration.MinimumSize = new Size(0, 20);
            this.dtpExpiration.Name = "";
            this.dtpExpiration.SelectedDayText = null;
            this.dtpExpiration.SelectedDayValue = new DateTime(0L);
            this.dtpExpiration.Size = new Size(100, 20);
            this.dtpExpiration.TabIndex = 12;
            this.dtpExpiration.ValueChanged += new EventHandler(this.dtpExpiration_ValueChanged);
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new Point(191, 2);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "";
            this.txtExpireHour.Size = new Size(30, 20);
            this.txtExpireHour.TabIndex = 9;
            this.txtExpireHour.TextAlign = HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtExpireHour.EnabledChanged += new EventHandler(this.txtExpire_EnabledChanged);
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.AutoSize = true;
            this.lblExpireHour.Location = new Point(222, 5);
            this.lblExpireHour.Name = "";
            this.lblExpireHour.Size = new Size(21, 13);
            this.lblExpireHour.TabIndex = 44;
            this.lblExpireHour.Text = "";
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new Point(269, 5);
            this.lblExpireMinute.Name = "";
            this.lblExpireMinute.Size = new Size(18, 13);
            this.lblExpireMinute.TabIndex = 45;
            this.lblExpireMinute.Text = "";
            // 
            // ctrlRatePLandRateDiff
            // 
            this.ctrlRatePLandRateDiff.AutoSize = true;
            this.ctrlRatePLandRateDiff.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ctrlRatePLandRateDiff.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlRatePLandRateDiff.Location = new Point(0, 0);
            this.ctrlRatePLandRateDiff.Margin = new Padding(0);
            this.ctrlRatePLandRateDiff.Name = "";
            this.ctrlRatePLandRateDiff.PreventUpdate = false;
            this.ctrlRatePLandRateDiff.Size = new Size(380, 74);
            this.ctrlRatePLandRateDiff.TabIndex = 0;
            // 
            // CtrlNormalClose
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.Margin = new Padding(0);
            this.Name = "";
            this.Size = new Size(380, 215);
            this.Load += new EventHandler(this.CtrlNormalClose_Load);
            this.panelTrailWidth.ResumeLayout(false);
            this.panelTrailWidth.PerformLayout();
            this.panelLimit_Stop.ResumeLayout(false);
            this.panelLimit_Stop.PerformLayout();
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.panelSpecTime.ResumeLayout(false);
            this.panelSpecTime.PerformLayout();
            this.panelExpiration.ResumeLayout(false);
            this.panelExpiration.PerformLayout();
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
