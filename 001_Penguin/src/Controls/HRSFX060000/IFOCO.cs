/*
 * Builds an order-entry panel with an IF part, held in a CtrlCommon, and two OCO legs, each shown
 * in a RateAndPipDiff control. The first leg has a fixed condition; the second is a stop (3),
 * bid/ask stop (17) or trail (9), chosen by radio buttons. Both legs take the side opposite the
 * parent form's. The parent form supplies the symbol, decimal places, bid/ask rates and side, and
 * CtrlCommon supplies the IF rate and condition, whose change events are passed on to the legs.
 * After construction, the Load handler runs Init and AddEvent once; then SettingString/LoadSetting
 * save and restore settings and ValidateInputtedInfor/GetOrderData build the order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Resources;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;
using System.Drawing;
using Penguin.Controls.HRSFX060000;
using Penguin.Controls.SYLENEX060000;
using Penguin.Controls.Components;
using ThemeSettings = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.HRSFX060000
{
    public partial class IFOCO : ControlBase
    {
        #region Private Members
        private readonly int[] usedOCOExeConditionCDs = new int[] { 3, 9 };
        #endregion

        #region Public Members
        private CtrlCommon m_CtrlCommon;
        /// <summary>
        /// Exposes the CtrlCommon created in the constructor and placed in panelIfContainer by
        /// Init; its SpecRateValue and ExeConditionValue feed the default-rate, validation and
        /// order-building steps below.
        /// </summary>
        public CtrlCommon ControlCommon
        {
            get { return this.m_CtrlCommon; }
        }

        /// <summary>
        /// Returns the symbol cached by the last UpdateDecimalPlaces call, so it can lag the parent
        /// form until that method runs again; it is empty before Init.
        /// </summary>
        public string SymbolCode
        {
            get
            {
                return m_SymBolCode;
            }
        }

        /// <summary>
        /// SellBuyType
        /// </summary>
        public int SellBuyType
        {
            // Keeps no local copy: reads and writes go straight to the parent form, so changing
            // the side here changes it for the whole form.
            get
            {
                return _parentForm.SellBuyType;
            }
            set
            {
                _parentForm.SellBuyType = value;
            }
        }

        /// <summary>
        /// SellBuyType 
        /// </summary>
        public int OCO1SellBuyType
        {
            // Both OCO legs take the side opposite the parent: a parent value of 2 gives 1, and
            // any other value gives 2. SetSellBuyLabel shows parent value 2 with the buy image.
            get
            {
                return _parentForm.SellBuyType == 2 ? 1 : 2;
            }
        }

        /// <summary>
        /// Same rule as OCO1SellBuyType, so the two legs are always on the same side.
        /// </summary>
        public int OCO2SellBuyType
        {
            get
            {
                return _parentForm.SellBuyType == 2 ? 1 : 2;
            }
        }

        public int OCO1ExeCondition
        {
            // The first leg's execution condition is fixed at 2; Init uses the same code as the
            // key into Common.dicOrderType for the leg's caption.
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// ExecutionCondition
        /// </summary>
        public int OCO2ExeCondition
        {
            get
            {
                try
                {
                    // Maps the radios to codes: stop loss 3, bid/ask stop 17, otherwise 9 for
                    // trail. SettingString writes the same codes, LoadSetting matches them and
                    // ApplyLanguage uses 3 and 9 as dicOrderType keys.
                    return stopLossRadButton.Checked ? 3 : bidAskStopRadButton.Checked ? 17 : 9;
                }
                catch (Exception)
                {
                    // Any exception yields 0. GetOrderData then fills neither the rate nor the
                    // trail fields of the second leg, and ValidateIFOCO checks it like a trail
                    // leg.
                    return 0;
                }
            }

        }

        /// <summary>
        /// ExpirationType
        /// </summary>
        public int OCO1ExpirationType
        {
            // Both legs use expiration type 3, whatever the input.
            get
            {

                return 3;
            }
        }

        /// <summary>
        /// ExpirationType
        /// </summary>
        public int OCO2ExpirationType
        {
            get
            {

                return 3;
            }
        }

        public decimal OCO1Rate
        {
            get
            {
                // TryParse leaves result at 0 when the text is empty, "--" or otherwise unparsable
                // under the current culture, so callers get 0 instead of an exception;
                // ValidateIFOCO relies on that 0 to reject a missing first-leg rate.
                decimal result = 0;
                decimal.TryParse(ctrlOCO1RateAndPipDiff.GetInfo().SpecRate, out result);
                return result;
            }
        }

        public decimal OCO2Rate
        {
            get
            {
                // Same parse-or-zero rule for the second leg; the value only matters while the
                // stop-loss or bid/ask stop radio is checked.
                decimal result = 0;
                decimal.TryParse(ctrlOCO2RateAndPipDiff.GetInfo().SpecRate, out result);
                return result;
            }
        }


        public decimal OCO2TrailWidth
        {
            // Reads the numeric box's Value, whose limits and step come from the pair's decimal
            // places in UpdateDecimalPlaces.
            get { return nudOCO2TrailWidth_New.Value; }

        }

        #endregion

        #region Translate Variables
        int m_defaultValueOfPipLarge = 100;
        string m_SymBolCode = string.Empty;

        #endregion

        #region Constructor
        public IFOCO(OrderItem orderParas, Penguin.Forms.HRSFX060000 parentForm)
        {
            // The parent is stored first because CtrlCommon receives it and nearly every property
            // of this control reads through it.
            _parentForm = parentForm;
            m_CtrlCommon = new CtrlCommon(4, orderParas, parentForm);
            // These handlers use the two leg controls, which exist only after InitializeComponent
            // below, so they depend on CtrlCommon not raising the events before that call returns.
            m_CtrlCommon.RaiseEventUpdateExpectedProfitLoss += new EventHandler(m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss);
            m_CtrlCommon.ExeConditionChanged += m_CtrlCommon_ExeConditionChanged;
            InitializeComponent();
            // SetThemes styles the designer controls, so it has to follow InitializeComponent.
            SetThemes();
            // Takes the numeric box's second child as its text box; the cast throws
            // InvalidCastException if that child is not a TextBox. Trail-width checking and the
            // settings code read and write this text directly.
            txtTrailWidth = (TextBox)nudOCO2TrailWidth_New.Controls[1];
            // Uses the same arrow image for the disabled state, so the extend button looks the
            // same when disabled.
            btnTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            btnTrailValue_Extend.ImageDisabled = Properties.Resources.lot_tri;
        }
        #endregion

        #region m_CtrlCommon_ExeConditionChanged
        /// <summary>
        /// Passes the IF part's new condition to both legs: first the condition, then the radio
        /// state that depends on it. For condition 9 the legs get the symbol's default pip
        /// distances. For any other condition their default rates are recomputed from the IF rate,
        /// which SetValueRateOCO skips until Init has finished.
        /// </summary>
        void m_CtrlCommon_ExeConditionChanged(object sender, EventArgs e)
        {
            ctrlOCO1RateAndPipDiff.ChangeIfExeCondition(this.ControlCommon.ExeConditionValue);
            ctrlOCO2RateAndPipDiff.ChangeIfExeCondition(this.ControlCommon.ExeConditionValue);
            ctrlOCO1RateAndPipDiff.SetStateRadioButtonByIfExe(this.ControlCommon.ExeConditionValue);
            ctrlOCO2RateAndPipDiff.SetStateRadioButtonByIfExe(this.ControlCommon.ExeConditionValue);

            if (this.ControlCommon.ExeConditionValue == 9)
            {
                this.SetPipDefaultValue();
            }
            else
                this.SetValueRateOCO();


        }
        #endregion

        private void SetStateRadioButton()
        {
            ctrlOCO1RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
            ctrlOCO1RateAndPipDiff.CalculateRateByPip();
            ctrlOCO1RateAndPipDiff.CaculateExpectedProfitLoss();

            ctrlOCO2RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
            ctrlOCO2RateAndPipDiff.CalculateRateByPip();
            ctrlOCO2RateAndPipDiff.CaculateExpectedProfitLoss();
        }

        /// <summary>
        /// For each leg, the IF rate is pushed first, then the leg rate is recomputed from its pip
        /// distance, and only then is the expected profit/loss recalculated, so the figure uses the
        /// updated rate.
        /// </summary>
        void m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss(object sender, EventArgs e)
        {
            ctrlOCO1RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
            ctrlOCO1RateAndPipDiff.CalculateRateByPip();
            ctrlOCO1RateAndPipDiff.CaculateExpectedProfitLoss();

            ctrlOCO2RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
            ctrlOCO2RateAndPipDiff.CalculateRateByPip();
            ctrlOCO2RateAndPipDiff.CaculateExpectedProfitLoss();

        }
        #region Private Methods

        #region Init()
        /// <summary>
        /// Runs once from the Load handler. Checking the stop-loss radio raises the CheckedChanged
        /// handler, but its SetValueRateOCO call returns early because m_IsLoadComplete is still
        /// false; the call inside UpdateDecimalPlaces returns early too. The flag is set only at
        /// the end, so default rates are first applied by the next trigger after loading.
        /// </summary>
        private void Init()
        {
            this.stopLossRadButton.Checked = true;

            this.panelIfContainer.AutoSize = true;
            this.panelIfContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIfContainer.Controls.Add(m_CtrlCommon);

            // Builds the trail-width pattern and limits before TrailWidth_TextChanged is attached
            // two lines below, because that handler matches typed text against the pattern.
            UpdateDecimalPlaces(false, false);

            txtTrailWidth.TextChanged += new EventHandler(TrailWidth_TextChanged);
            this.SetSellBuyLabel();
            // The caption uses dicOrderType key 2, the same code that OCO1ExeCondition returns.
            this.lblOCO1DispExeCondition_New.Text = Common.dicOrderType[2];
            //Rate And Rate Difference
            ctrlOCO1RateAndPipDiff.Initialization(
                    null, _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                    _parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition), _parentForm.LotNumberValue, true, OCO1SellBuyType, m_CtrlCommon.SpecRateValue,
                    m_CtrlCommon.ExeConditionValue, OCO1ExeCondition, null);
            // Both legs start in rate mode (the true argument) with no saved rate or difference.
            // They get the pair's decimal places, the bid/ask for each leg's side and condition,
            // the lot size, and the IF part's rate and condition.
            ctrlOCO2RateAndPipDiff.Initialization(null, _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                _parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition), _parentForm.LotNumberValue, true, OCO2SellBuyType, m_CtrlCommon.SpecRateValue,
                m_CtrlCommon.ExeConditionValue, OCO2ExeCondition, null);

            // One handler serves both legs, so switching between rate and difference mode in
            // either leg switches the other too.
            ctrlOCO1RateAndPipDiff.RaiseEventUpdateRateAndPipDiffCheckedChange += new EventHandler(this.ctrlOCO1RateAndPipDiff_RaiseEventUpdateRateAndPipDiffCheckedChange);
            this.ctrlOCO2RateAndPipDiff.RaiseEventUpdateRateAndPipDiffCheckedChange += new EventHandler(this.ctrlOCO1RateAndPipDiff_RaiseEventUpdateRateAndPipDiffCheckedChange);

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            CultureInfo info = _parentForm.Culture;

            // In customPanel2 the order is stop loss, trail, bid/ask stop, so a break after trail
            // puts bid/ask stop on its own row.
            this.customPanel2.SetFlowBreak(this.trailRadButton, true);
            // Whether bid/ask stop can be chosen at all is decided by the parent form.
            this.bidAskStopRadButton.Visible = _parentForm.IsShowBidAskStop;
            // From here on, SetValueRateOCO and CalculateRateOrRatePip do their work instead of
            // returning early.
            this.m_IsLoadComplete = true;
        }

        /// <summary>
        /// The event passes the new checked state as its sender, and it is cast to bool here; any
        /// other sender type throws InvalidCastException. Both legs, including the one that raised
        /// the event, get that state.
        /// </summary>
        void ctrlOCO1RateAndPipDiff_RaiseEventUpdateRateAndPipDiffCheckedChange(object sender, EventArgs e)
        {
            this.ctrlOCO1RateAndPipDiff.ChangeSpecRateChecked((bool)sender);
            this.ctrlOCO2RateAndPipDiff.ChangeSpecRateChecked((bool)sender);
        }

        #region stopLoss_TrailCheckedChanged
        /// <summary>
        /// stopLoss_TrailCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // All three radios share this handler, and it runs for the radio being unchecked as
            // well as the one being checked; only the checked one switches panels. A sender that
            // is not a RadioButton throws at the cast.
            RadioButton rb = (RadioButton)sender;
            if (rb != null && rb.Checked)
            {
                if (rb.Name.Equals(this.stopLossRadButton.Name) || rb.Name.Equals(this.bidAskStopRadButton.Name))
                {
                    this.panelTopLossTrail.Visible = true;
                    this.pnlTrail.Visible = false;
                    // Choosing a stop type recomputes the default stop rate from the IF rate;
                    // choosing trail leaves the rate alone.
                    this.SetValueRateOCO();
                }
                else if (rb.Name.Equals(this.trailRadButton.Name))
                {
                    this.panelTopLossTrail.Visible = false;
                    this.pnlTrail.Visible = true;
                }
            }
            // Runs on every call, so one switch refreshes the second leg's bid/ask twice, once per
            // radio event. Each time it reads OCO2ExeCondition, which already reflects the new
            // choice.
            ctrlOCO2RateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition));
            ctrlOCO2RateAndPipDiff.CalculateRateByPip();
        }
        #endregion //stopLoss_TrailCheckedChanged

        #region  SetSellBuyLabel
        /// <summary>
        /// Picks the images and the bid/ask stop caption by the parent side (2 gives the buy
        /// image), then gives both legs the opposite side and the bid/ask for that side and
        /// condition. The images and leg sides change only when this method is called;
        /// ApplyLanguage later sets the same caption with its own keys.
        /// </summary>
        public void SetSellBuyLabel()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));
            if (SellBuyType == 2)
            {
                this.pictureBoxSellBuyOCO1.Image = ColorSetting.getBuyImageDefault();
                this.pictureBoxSellBuyOCO2.Image = ColorSetting.getBuyImageDefault();
                this.bidAskStopRadButton.Text = rm.GetString("ResId_423_01_A03", _parentForm.Culture);
            }
            else
            {
                this.pictureBoxSellBuyOCO1.Image = ColorSetting.getSellImageDefault();
                this.pictureBoxSellBuyOCO2.Image = ColorSetting.getSellImageDefault();
                this.bidAskStopRadButton.Text = rm.GetString("ResId_423_02_A03", _parentForm.Culture);
            }
            this.ctrlOCO1RateAndPipDiff.SetSellBuyType(OCO1SellBuyType);
            this.ctrlOCO2RateAndPipDiff.SetSellBuyType(OCO2SellBuyType);
            ctrlOCO1RateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition));
            ctrlOCO2RateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition));
        }
        #endregion

        /// <summary>
        /// Writes the CtrlCommon string followed by four fields: first-leg value, second-leg
        /// condition (3, 17 or 9), second-leg value, and a mode flag (1 for rates, 0 for
        /// differences). For example, a stop leg in rate mode gives "&lt;IF
        /// part&gt;,110.450,3,110.400,1". LoadSetting reads the four OCO fields back in this order.
        /// </summary>
        public string SettingString()
        {
            StringBuilder settingBuilder = new StringBuilder();
            settingBuilder.Append(m_CtrlCommon.SettingString());

            settingBuilder.Append(",");
            string strExeSign = string.Empty;
            string strSpec = string.Empty;
            // The first leg's mode decides which value is stored for both legs; that matches
            // because Init links the two legs' modes through one handler.
            if (ctrlOCO1RateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                settingBuilder.Append(ctrlOCO1RateAndPipDiff.GetInfo().SpecRate);
                strExeSign = ",1";
                strSpec = ctrlOCO2RateAndPipDiff.GetInfo().SpecRate;
            }
            else
            {
                settingBuilder.Append(ctrlOCO1RateAndPipDiff.GetInfo().SpecRateDiff);
                strExeSign = ",0";
                strSpec = ctrlOCO2RateAndPipDiff.GetInfo().SpecRateDiff;
            }
            settingBuilder.Append(",");
            if (this.stopLossRadButton.Checked)
            {
                settingBuilder.Append(3);
                settingBuilder.Append(",");
                settingBuilder.Append(strSpec);
            }
            else if (this.bidAskStopRadButton.Checked)
            {
                settingBuilder.Append(17);
                settingBuilder.Append(",");
                settingBuilder.Append(strSpec);
            }
            else
            {
                settingBuilder.Append(9);
                settingBuilder.Append(",");
                // For trail, the raw text of the numeric box is saved instead of its Value, so an
                // empty box is stored as an empty field.
                settingBuilder.Append(nudOCO2TrailWidth_New.Controls[1].Text);
            }

            // The flag goes after the second-leg value, which puts it at index 3 of the OCO fields
            // as LoadSetting expects.
            settingBuilder.Append(strExeSign);

            return settingBuilder.ToString();
        }

        /// <summary>
        /// Sets up the three trail step buttons, the extend button and its menu through the common
        /// helper, then lets each leg reset its own input settings. ApplyLanguage calls this as its
        /// last step.
        /// </summary>
        public void InitInputSetting()
        {
            Penguin.AppCode.CommonUtility.SetupTrailButtons(btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);

            if (this.ctrlOCO1RateAndPipDiff != null)
            {
                this.ctrlOCO1RateAndPipDiff.InitInputSetting();
            }
            if (this.ctrlOCO2RateAndPipDiff != null)
            {
                this.ctrlOCO2RateAndPipDiff.InitInputSetting();
            }
        }

        /// <summary>
        /// Handles a pick from the trail menu. The item text is parsed as a whole number of minimum
        /// steps, where one step is 10 to the power of minus DecimalPlaceFormat. With three places
        /// and the item "50", the width grows by 50 × 0.001 = 0.050, capped at Maximum. Text that
        /// does not parse resets the width to 0 and leaves the menu open.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int _temp = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref _temp))
            {
                decimal minValidIncreasement = (decimal)Math.Pow(10, -nudOCO2TrailWidth_New.DecimalPlaceFormat);

                // Tests before adding so Value never goes past Maximum: for example, 9999.990 plus
                // 0.050 with Maximum 9999.999 is set to 9999.999.
                if (nudOCO2TrailWidth_New.Maximum < nudOCO2TrailWidth_New.Value + (_temp * minValidIncreasement))
                {
                    nudOCO2TrailWidth_New.Value = nudOCO2TrailWidth_New.Maximum;
                }
                else
                {
                    nudOCO2TrailWidth_New.Value += (_temp * minValidIncreasement);
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            }
            else
            {
                this.nudOCO2TrailWidth_New.Value = 0;
            }
        }

        /// <summary>
        /// Opens the trail menu 15 pixels to the right of the click point on the extend button. The
        /// cast requires the Click event to carry MouseEventArgs; any other event arguments throw
        /// InvalidCastException.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (m_IsAutoClose == false)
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

        /// <summary>
        /// Steps the trail width like the menu does. The button text is parsed as a count of
        /// minimum steps; with two places and the text "5", 5 × 0.01 = 0.05 is added, capped at
        /// Maximum. On a parse failure both Value and the text are cleared.
        /// </summary>
        private void btTrailValue_Click(object sender, EventArgs e)
        {
            int _temp = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref _temp))
            {

                decimal minValidIncreasement = (decimal)Math.Pow(10, -nudOCO2TrailWidth_New.DecimalPlaceFormat);

                if (nudOCO2TrailWidth_New.Maximum < nudOCO2TrailWidth_New.Value + (_temp * minValidIncreasement))
                {
                    nudOCO2TrailWidth_New.Value = nudOCO2TrailWidth_New.Maximum;
                }
                else
                {
                    nudOCO2TrailWidth_New.Value += (_temp * minValidIncreasement);
                }
            }
            else
            {
                this.nudOCO2TrailWidth_New.Value = 0;
                this.txtTrailWidth.Text = "";
            }
        }

        /// <summary>
        /// When a menu opened from the extend button closes, m_IsAutoClose is cleared, so the next
        /// click on the button opens the menu again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed == true)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Restores the IF part from the first string and the legs from the four-field OCO string
        /// written by SettingString. With four or more fields, flag "1" restores rates, "0"
        /// restores differences, and any other flag leaves both values empty in difference mode.
        /// Condition 3 or 17 checks that radio and rebuilds the second leg; any other condition
        /// checks trail. Checking a radio raises CheckedChanged, which switches the visible panel.
        /// </summary>
        public void LoadSetting(string strIFSetting, string strOCOSetting)
        {
            // The IF part is loaded first, so the leg initializations below read its restored rate
            // and condition.
            this.m_CtrlCommon.LoadSetting(strIFSetting);

            string[] arrSetting = strOCOSetting.Split(',');
            // Strings with fewer than four fields have no mode flag and take this path.
            if (arrSetting.Length < 4)
            {
                bool isCheckSpecRateValue = false;
                string oco1Rate = string.Empty;
                string oco1RateDiff = string.Empty;
                if (arrSetting.Length > 3 && arrSetting[3] == "1")
                {
                    isCheckSpecRateValue = true;
                    oco1Rate = string.IsNullOrEmpty(arrSetting[0]) ? string.Empty : arrSetting[0];
                }
                else if (arrSetting.Length > 3 && arrSetting[3] == "0")
                {
                    isCheckSpecRateValue = false;
                    oco1RateDiff = string.IsNullOrEmpty(arrSetting[0]) ? string.Empty : arrSetting[0];
                }
                ctrlOCO1RateAndPipDiff.Initialization(oco1Rate, _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                        _parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition), _parentForm.LotNumberValue, isCheckSpecRateValue, OCO1SellBuyType, m_CtrlCommon.SpecRateValue,
                        m_CtrlCommon.ExeConditionValue, OCO1ExeCondition, oco1RateDiff);

                if (arrSetting[1].Equals(3.ToString()))
                {
                    this.stopLossRadButton.Checked = true;
                }
                if (arrSetting[1].Equals(17.ToString()))
                {
                    this.bidAskStopRadButton.Checked = true;
                }
                else if (arrSetting[1].Equals(9.ToString()))
                {
                    this.trailRadButton.Checked = true;
                }

                // Here a stop-loss choice rebuilds the second leg with field 2 as its rate, and a
                // trail choice copies field 2 into the trail text box.
                if (this.stopLossRadButton.Checked)
                {
                    ctrlOCO2RateAndPipDiff.Initialization(arrSetting[2], _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(), 
                        _parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition), _parentForm.LotNumberValue, isCheckSpecRateValue, OCO2SellBuyType, m_CtrlCommon.SpecRateValue,
                        m_CtrlCommon.ExeConditionValue, OCO2ExeCondition, null);
                }
                else if (this.trailRadButton.Checked)
                {
                    if (!string.IsNullOrEmpty(arrSetting[2]))
                    {
                        ((TextBox)nudOCO2TrailWidth_New.Controls[1]).Text = arrSetting[2];
                    }
                    else
                    {
                        ((TextBox)nudOCO2TrailWidth_New.Controls[1]).Text = string.Empty;
                    }
                }                
            }
            else
            {
                bool isCheckSpecRateValue = false;
                string oco1Rate = string.Empty;
                string oco1RateDiff = string.Empty;
                string oco2Rate = string.Empty;
                string oco2RateDiff = string.Empty;
                if (arrSetting[3] == "1")
                {
                    isCheckSpecRateValue = true;
                    oco1Rate = string.IsNullOrEmpty(arrSetting[0]) ? string.Empty : arrSetting[0];
                    oco2Rate = string.IsNullOrEmpty(arrSetting[2]) ? string.Empty : arrSetting[2];
                }
                else if (arrSetting[3] == "0")
                {
                    isCheckSpecRateValue = false;
                    oco1RateDiff = string.IsNullOrEmpty(arrSetting[0]) ? string.Empty : arrSetting[0];
                    oco2RateDiff = string.IsNullOrEmpty(arrSetting[2]) ? string.Empty : arrSetting[2];
                }

                ctrlOCO1RateAndPipDiff.Initialization(oco1Rate, _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                        _parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition), _parentForm.LotNumberValue, isCheckSpecRateValue, OCO1SellBuyType, m_CtrlCommon.SpecRateValue,
                        m_CtrlCommon.ExeConditionValue, OCO1ExeCondition, oco1RateDiff);

                if (arrSetting[1].Equals(3.ToString())
                    || arrSetting[1].Equals(17.ToString()))
                {
                    if (arrSetting[1].Equals(3.ToString()))
                    {
                        this.stopLossRadButton.Checked = true;
                    }
                    else if (arrSetting[1].Equals(17.ToString()))
                    {
                        this.bidAskStopRadButton.Checked = true;
                    }
                    // The second leg is rebuilt after its radio is checked, so OCO2ExeCondition
                    // already returns the restored condition code.
                    ctrlOCO2RateAndPipDiff.Initialization(oco2Rate, _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                        _parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition), _parentForm.LotNumberValue, isCheckSpecRateValue, OCO2SellBuyType, m_CtrlCommon.SpecRateValue,
                        m_CtrlCommon.ExeConditionValue, OCO2ExeCondition, oco2RateDiff);
                }
                else
                {
                    // Field 2 goes into the trail text box, which raises TrailWidth_TextChanged;
                    // that handler keeps the text only if it matches the pattern.
                    this.trailRadButton.Checked = true;
                    ((TextBox)nudOCO2TrailWidth_New.Controls[1]).Text = arrSetting[2];
                }
            }
        }

        private void ActiveToolTipOnControl()
        {
            if (_enableToolTip)
            {
                toolTipIFOCO.Active = false;
                toolTipIFOCO.Active = true;
            }
            else
            {
                toolTipIFOCO.Active = false;
            }
        }
        #endregion //init

        #region public methods

        /// <summary>
        /// Update SymbolCode, DecimalPlace, CtrlCommon, Rate, Rate Difference
        /// </summary>
        /// <param name="isUpdateCtrlCommon">Which signs to update CtrlCommon default is true</param>
        /// <param name="isRefreshFirstRate">Which snigns to update rate default is false</param>
        public void UpdateDecimalPlaces(bool isUpdateCtrlCommon, bool isRefreshFirstRate)
        {
            // Refreshes the cached symbol before anything else, so SymbolCode agrees with the
            // parent after any call.
            m_SymBolCode = _parentForm.SymbolCode;
            if (isUpdateCtrlCommon)
            {
                this.ControlCommon.UpdateDecimalPlaces(isRefreshFirstRate);
            }
            int decimalPlaces = 0;
            // Without a currency box, decimalPlaces stays 0 and only the numeric limits below
            // change, giving a whole-number trail width up to 9999999.
            if (_parentForm.CtrlCurrencyPairBox != null)
            {
                decimalPlaces = _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
                int temp = 10 - decimalPlaces;
                // The integer part of the pattern gets 7 - decimalPlaces digits and the decimal
                // part decimalPlaces. For example, 3 places give 4 and 3, the same digit split as
                // the 9999.999 maximum.
                temp = 7 - decimalPlaces;
                // Fills the placeholders in the shared decimal pattern with the two digit counts;
                // TrailWidth_TextChanged matches typed text against the result.
                strExpTrailWidth = Common.DecimalExpression.Replace(Common.ReplaceToMaxInt, temp.ToString());
                strExpTrailWidth = strExpTrailWidth.Replace(Common.ReplaceToMaxDec, decimalPlaces.ToString());

                // The legs get the decimal places and bid/ask first, then the IF rate, and only
                // then does SetValueRateOCO compute defaults from them.
                ctrlOCO1RateAndPipDiff.UpdateDecimalPlaces(decimalPlaces, _parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition), _parentForm.SymbolCode);
                ctrlOCO2RateAndPipDiff.UpdateDecimalPlaces(decimalPlaces, _parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition), _parentForm.SymbolCode);

                ctrlOCO1RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
                ctrlOCO2RateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);

                SetValueRateOCO();
                // The default trail width comes from the pair's master TrailMargin and is written
                // to both Value and the text box; with no master entry, only the text is cleared.
                CURRENCYPAIR curDefault = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                if (curDefault != null)
                {
                    decimal tmpMargin;
                    decimal.TryParse(curDefault.TrailMargin, out tmpMargin);
                    nudOCO2TrailWidth_New.Value = tmpMargin;
                    txtTrailWidth.Text = curDefault.TrailMargin;
                }
                else
                {
                    txtTrailWidth.Text = string.Empty;
                }
            }

            // Sets the limits: with three places, Maximum = 9999999 / 1000 = 9999.999 and
            // Increment = 0.001. They are set after the default Value above, so that Value is held
            // against the limits left by the designer or by the previous call.
            decimal _temp = (decimal)Math.Pow(10, decimalPlaces);
            nudOCO2TrailWidth_New.Maximum = 9999999 / _temp;
            nudOCO2TrailWidth_New.Minimum = 0;
            nudOCO2TrailWidth_New.Increment = decimal.One / _temp;
            nudOCO2TrailWidth_New.DecimalPlaces = decimalPlaces;
            nudOCO2TrailWidth_New.DecimalPlaceFormat = decimalPlaces;
        }

        /// <summary>
        /// Calculate, Update Rate and Rate Difference
        /// </summary>
        public void CalculateRateByPip()
        {
            ctrlOCO1RateAndPipDiff.CalculateRateByPip();
            ctrlOCO2RateAndPipDiff.CalculateRateByPip();
        }

        /// <summary>
        /// Update Rate and Rate Difference
        /// </summary>
        public void SetValueRateOCO()
        {
            //Không cập nhật giá trị mặc định nếu nằm trong quá trình load
            if (!m_IsLoadComplete)
                return;
            // With IF condition 1, both legs default to the current bid/ask for the legs' side.
            // With any other condition, each leg is derived from the IF rate by its pip default.
            decimal rateOCO1Default = _parentForm.CtrlCurrencyPairBox.GetBidOrAskRate(OCO1SellBuyType);
            decimal rateOCO2Default = rateOCO1Default;
            if (ControlCommon.ExeConditionValue != 1)
            {
                rateOCO1Default = SetRateOOCO1Defaults();
                rateOCO2Default = SetRateOOCO2Defaults();
            }

            // Legs in difference mode keep their difference; only legs in rate mode get the new
            // default.
            if (ctrlOCO1RateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                ctrlOCO1RateAndPipDiff.SetValueRate(rateOCO1Default);
            }
            if (ctrlOCO2RateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                ctrlOCO2RateAndPipDiff.SetValueRate(rateOCO2Default);
            }
        }

        /// <summary>
        /// Finds the first master pair whose symbol matches the parent's, then sends LimitPip to
        /// the first leg and StopPip to the second, each only if it parses as a decimal; if the
        /// pair is missing, nothing changes. ExeConditionChanged calls this for IF condition 9.
        /// </summary>
        public void SetPipDefaultValue()
        {
            string strCurKey = _parentForm.SymbolCode;
            CURRENCYPAIR symbol = null;
            int _temp = CurencyPairs.Instance().Master.FindIndex(delegate(CURRENCYPAIR curTemp) { return curTemp.SymbolCode == strCurKey; });
            if (_temp >= 0)
            {
                symbol = CurencyPairs.Instance().Master[_temp];
            }
            if (symbol != null)
            {
                decimal tempLimit;
                if (decimal.TryParse(symbol.LimitPip, out tempLimit))
                {
                    this.ctrlOCO1RateAndPipDiff.UpdatePip(symbol.LimitPip);
                }
                decimal tempStop;
                if (decimal.TryParse(symbol.StopPip, out tempStop))
                {
                    this.ctrlOCO2RateAndPipDiff.UpdatePip(symbol.StopPip);
                }
            }
        }

        /// <summary>
        /// Set Show or Hide Controls
        /// </summary>
        private void SetShowHideCtrlsByOCOExeCondition()
        {
            if (this.stopLossRadButton.Checked)
            {
                this.panelTopLossTrail.Visible = true;
                this.pnlTrail.Visible = false;
            }
            else if (this.trailRadButton.Checked)
            {
                this.panelTopLossTrail.Visible = false;
                this.pnlTrail.Visible = true;
            }
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure, showing one message under a
        /// shared title and returning false.
        /// </summary>
        private bool ValidateIFOCO()
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
            CultureInfo info = _parentForm.Culture;

            string strTitle = rm.GetString("ResId_389_07_A02", info);
            string strMessage = "";

            // When the first leg is in difference mode and the IF condition is neither 1 nor 9,
            // the method returns true here and skips every later check, including those for the
            // second leg.
            if (ctrlOCO1RateAndPipDiff.GetInfo().CheckSpecRateDiffValue
                && this.ControlCommon.ExeConditionValue != 1
                && this.ControlCommon.ExeConditionValue != 9)
            {
                return true; 
            }

            //Rate OCO1
            if (OCO1Rate == 0 && ctrlOCO1RateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                //Validate Rate.
                strMessage = rm.GetString("ResId_378_12_A02", info);

                CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                return false;
            }

            //OCO2 EXC = Stop or bid/ask
            if (OCO2ExeCondition == 3 || OCO2ExeCondition == 17)
            {
                // The stop rate counts as missing when its text is empty or is the "--"
                // placeholder.
                if (string.IsNullOrEmpty(ctrlOCO2RateAndPipDiff.GetInfo().SpecRate)
                    || ctrlOCO2RateAndPipDiff.GetInfo().SpecRate == "--")
                {
                    strMessage = rm.GetString("ResId_378_12_A02", info);

                    CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                    return false;
                }
            }
            //OCO2 EXC = TRAIL
            else if (OCO2TrailWidth == 0)
            {
                // A trail leg with width 0 is rejected.
                strMessage = rm.GetString("ResId_264_07_A02", info);

                CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                return false;
            }

           
            // Rate order is checked only when the IF condition is neither 1 nor 9 and the second
            // leg is not a trail.
            if (this.ControlCommon.ExeConditionValue != 1 &&
                this.m_CtrlCommon.ExeConditionValue != 9 && OCO2ExeCondition != 9)
            {
                // For parent value 2, the IF rate must be strictly below the first leg and
                // strictly above the second: IF 110.500 passes with legs at 110.550 and 110.450,
                // but fails if the first leg is 110.500.
                if (_parentForm.SellBuyType == 2)
                {
                    if (this.ControlCommon.SpecRateValue <= OCO1Rate)
                    {
                        strMessage = rm.GetString("ResId_264_04_A02", info);

                        CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                        return false;
                    }

                    if (this.ControlCommon.SpecRateValue >= OCO2Rate && (OCO2ExeCondition == 3 || OCO2ExeCondition == 17))
                    {
                        strMessage = rm.GetString("ResId_264_01_A02", info);

                        CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                        return false;
                    }
                }
                else
                {
                    // For any other parent value the order flips: the IF rate must be strictly
                    // above the first leg and strictly below the second.
                    if (this.ControlCommon.SpecRateValue >= OCO1Rate)
                    {
                        strMessage = rm.GetString("ResId_265_08_A02", info);

                        CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                        return false;
                    }

                    if (this.ControlCommon.SpecRateValue <= OCO2Rate)
                    {
                        if (OCO2ExeCondition == 3 || OCO2ExeCondition == 17)
                        {
                            strMessage = rm.GetString("ResId_265_03_A02", info);

                            CommonUtility.ShowMessage(strTitle, "", strMessage, _parentForm);

                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Validate IF.OCO
        /// </summary>
        /// <returns></returns>
        public bool ValidateInputtedInfor()
        {
            // The IF part is validated first, and the OCO checks run only when it passes, so OCO
            // errors appear only after the IF part is accepted.
            if (m_CtrlCommon.ValidateInputtedInfor() == false)
            {
                return false;
            }
            else if (!ValidateIFOCO())
            {
                return false;
            }

            return true;
        }

        public void CalculateRateOrRatePip()
        {
            // Does nothing before Init completes. After that it recalculates the IF part first,
            // then refreshes each leg's bid/ask for its side and condition.
            if (!m_IsLoadComplete)
                return;
            ControlCommon.CalculateRateOrRatePip();

                ctrlOCO1RateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(OCO1SellBuyType, OCO1ExeCondition));
                ctrlOCO2RateAndPipDiff.UpdateBidAskRate(_parentForm.GetBidAskRate(OCO2SellBuyType, OCO2ExeCondition));
        }       

        public List<OrderData> GetOrderData()
        {
            // Returns three entries in fixed order: the IF order from CtrlCommon, the first leg
            // with sub ID 14 and the second with sub ID 15. Rates are formatted with the parent's
            // decimal format.
            string formatDecimal = _parentForm.FormatDecimalPlaces;
            List<OrderData> orderDataList = new List<OrderData>()
            {
                ControlCommon.GetOrderData()
            };

            //OCO1
            OrderData oco1OrderData = new OrderData();

            //OCO Sub ID
            oco1OrderData.OrderSubID = 14;

            //IF.OCO :Buy or Sell
            oco1OrderData.SellBuyType = this.OCO1SellBuyType;

            //IF.OCO :Exe Condition
            oco1OrderData.ExeCondition = this.OCO1ExeCondition;

            // In rate mode Rate is sent and PipSpread is cleared; in difference mode the raw
            // difference text goes in PipSpread and Rate is cleared, so exactly one of the two is
            // set.
            if (ctrlOCO1RateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                //IF.OCO :Rate
                oco1OrderData.Rate = this.OCO1Rate.ToString(formatDecimal);
                oco1OrderData.PipSpread = null;

            }
            else
            {
                oco1OrderData.Rate = null;
                oco1OrderData.PipSpread = ctrlOCO1RateAndPipDiff.GetInfo().SpecRateDiff;
            }

            //IF.OCO :ExpirationType
            oco1OrderData.ExpirationType = this.OCO1ExpirationType;

            //OCO2
            OrderData oco2OrderData = new OrderData();

            //OCO Sub ID
            oco2OrderData.OrderSubID = 15;

            //IF.OCO :Buy or Sell
            oco2OrderData.SellBuyType = OCO2SellBuyType;

            //IF.OCO :Exe Condition
            oco2OrderData.ExeCondition = OCO2ExeCondition;


            //IF.OCO :Rate
            if (oco2OrderData.ExeCondition == 3 || oco2OrderData.ExeCondition == 17)
            {
                // A stop or bid/ask stop leg follows the same rate-or-difference rule as the first
                // leg and never sends a Trail.
                if (ctrlOCO2RateAndPipDiff.GetInfo().CheckSpecRateValue)
                {
                    //IF.OCO :Rate
                    oco2OrderData.Rate = this.OCO2Rate.ToString(formatDecimal);
                    oco2OrderData.Trail = null;
                    oco2OrderData.PipSpread = null;

                }
                else
                {
                    oco2OrderData.Rate = null;

                    oco2OrderData.Trail = null;

                    oco2OrderData.PipSpread = ctrlOCO2RateAndPipDiff.GetInfo().SpecRateDiff;
                }
            }
            else if (oco2OrderData.ExeCondition == 9)
            {
                //IF.OCO :Trail = OCO2TrailWidth
                oco2OrderData.Trail = this.OCO2TrailWidth.ToString(formatDecimal);
                // A trail leg sends only the trail width, formatted like the rates. With the
                // fallback condition 0 neither branch runs, and Rate, Trail and PipSpread keep the
                // values a new OrderData starts with.
                oco2OrderData.PipSpread = null;
                oco2OrderData.Rate = null;
            }

            orderDataList.Add(oco1OrderData);
            orderDataList.Add(oco2OrderData);

            return orderDataList;
        }

        /// <summary>
        /// AddEvent
        /// </summary>
        private void AddEvent()
        {
            // Called from the Load handler right after Init, so CtrlCommon and both legs wire
            // their events only after they have been initialized.
            this.m_CtrlCommon.AddEvent();
            ctrlOCO1RateAndPipDiff.AddEventOnLoaded();
            ctrlOCO2RateAndPipDiff.AddEventOnLoaded();
        }

        #endregion //public
        #endregion //Method
        #region [private methods]
        /// <summary>
        /// Applies theme colors and fonts once, from the constructor; ApplyTheme does not call it
        /// again and only passes the theme on to CtrlCommon.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ThemeSettings.Instance().ControlBackColor;
           
            this.IfTitleLabel.ForeColor =
                this.userCtrlOCO1Title_New.ForeColor = ThemeSettings.Instance().LabelColor;

            this.userCtrlOCO2Title_New.ForeColor = ThemeSettings.Instance().LabelColor;
            this.lblOCO1DispExeCondition_New.ForeColor = ThemeSettings.Instance().LabelColor;
            this.stopLossRadButton.ForeColor = ThemeSettings.Instance().LabelColor;
            this.trailRadButton.ForeColor = ThemeSettings.Instance().LabelColor;
            this.bidAskStopRadButton.ForeColor = ThemeSettings.Instance().LabelColor;

            this.IfTitleLabel.Font =
                this.lblOCO1DispExeCondition_New.Font = ThemeSettings.Instance().TextFont;

            this.stopLossRadButton.Font = ThemeSettings.Instance().TextFont;
            this.trailRadButton.Font = ThemeSettings.Instance().TextFont;
            this.nudOCO2TrailWidth_New.Font = ThemeSettings.Instance().TextFont;
            this.userCtrlOCO1Title_New.Font = ThemeSettings.Instance().TextFont;
            this.userCtrlOCO2Title_New.Font = ThemeSettings.Instance().TextFont;
            this.bidAskStopRadButton.Font = ThemeSettings.Instance().TextFont;
            this.lblExeConditionTitleOco1.Font = ThemeSettings.Instance().TextFont;
            this.lblExeConditionTitleOco2.Font = ThemeSettings.Instance().TextFont;
            this.lblExeConditionTitleOco1.ForeColor = 
                this.lblExeConditionTitleOco2.ForeColor = ThemeSettings.Instance().LabelColor;

            this.lblTrailTitile.ForeColor = ThemeSettings.Instance().LabelColor;
            this.lblTrailTitile.Font = ThemeSettings.Instance().TextFont;

        }

        /// <summary>
        /// Runs in this order: base, CtrlCommon, the legs, then this control's captions. Both
        /// execution-condition titles share one string. The radio captions come from dicOrderType
        /// under keys 3 and 9, the same codes that OCO2ExeCondition returns. It ends with
        /// InitInputSetting, so the trail buttons are set up again for the new culture.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyLanguage(info);
            }
            this.ctrlOCO1RateAndPipDiff.ApplyLanguage(info);
            this.ctrlOCO2RateAndPipDiff.ApplyLanguage(info);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));

            this.IfTitleLabel.Text = rm.GetString("ResId_16_01_A03", info);

            this.userCtrlOCO1Title_New.Text = rm.GetString("ResId_428_10_A03", info);

            this.userCtrlOCO2Title_New.Text = rm.GetString("ResId_428_14_A03", info);

            this.lblExeConditionTitleOco1.Text = 
                this.lblExeConditionTitleOco2.Text = rm.GetString("ResId_428_09_A03", info);

            btnTrailValue_1.Text = rm.GetString("ResId_8216_01_LB", info);

            stopLossRadButton.Text = Penguin.AppCode.Common.dicOrderType[3];
            trailRadButton.Text = Penguin.AppCode.Common.dicOrderType[9];
            // Picks the bid/ask stop caption by OCO1SellBuyType, replacing whatever
            // SetSellBuyLabel set.
            if (OCO1SellBuyType == 2)
            {
                bidAskStopRadButton.Text = rm.GetString("ResId_17_15_A03", info);
            }
            else
            {
                bidAskStopRadButton.Text = rm.GetString("ResId_17_16_A03", info);
            }
            lblTrailTitile.Text = rm.GetString("ResId_108_01_A03", info);
            this.InitInputSetting();
        }
        public void ResetRate()
        {
            // Only the IF part's rate is reset; both legs keep their values.
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ResetRate();
            }
        }

        #region AppearanceCtrlBase
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);
            if (this.ControlCommon != null)
            {
                this.ControlCommon.ApplyTheme(theme);
            }
        }

        /// <summary>
        /// Stores the flag, turns this control's tooltip on or off and passes the setting to
        /// CtrlCommon; the legs are not told.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _enableToolTip = enable;
            if (enable == true)
            {
                this.toolTipIFOCO.Active = true;
            }
            else
            {
                this.toolTipIFOCO.Active = false;
            }

            if (this.ControlCommon != null)
            {
                ControlCommon.Tooltip(enable);
            }
        }
        #endregion
        #endregion
        #region [var]
        /// <summary>
        /// False until the end of Init; it guards the Load handler, SetValueRateOCO and
        /// CalculateRateOrRatePip.
        /// </summary>
        private bool m_IsLoadComplete = false;
        private bool _enableToolTip;
        /// <summary>
        /// Set once in the constructor; most properties and defaults read through it.
        /// </summary>
        Penguin.Forms.HRSFX060000 _parentForm;
        /// <summary>
        /// Set when the extend button opens the menu and read by ctmnsTrailList_Closed.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;
        #endregion

        private void cbbOCOExeCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetShowHideCtrlsByOCOExeCondition();
        }

        #region Trail Width

        /// <summary>
        /// Built by UpdateDecimalPlaces from the shared decimal pattern for the current decimal
        /// places.
        /// </summary>
        string strExpTrailWidth;
        /// <summary>
        /// Last accepted trail text; it starts null, so the first change is always checked against
        /// the pattern.
        /// </summary>
        string strTrailWidth;
        TextBox txtTrailWidth;
        /// <summary>
        /// Accepts a change only if the new text matches the pattern; otherwise it restores the
        /// last accepted text and puts the caret back where it was at KeyDown. Setting Text here
        /// raises the event again, but the restored text equals strTrailWidth, so the outer test
        /// ends that second pass. Accepted empty text also sets Value to 0.
        /// </summary>
        private void TrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTrailWidth.Text != strTrailWidth)
            {

                string strText = ((TextBox)sender).Text;
                Regex regTemp = new Regex(strExpTrailWidth);

                if (regTemp.IsMatch(strText))
                {
                    strTrailWidth = txtTrailWidth.Text;
                    if (txtTrailWidth.Text == string.Empty)
                    {
                        nudOCO2TrailWidth_New.Value = 0;
                        txtTrailWidth.Text = string.Empty;
                    }
                }
                else
                {
                    txtTrailWidth.Text = strTrailWidth;
                    txtTrailWidth.SelectionStart = startIndex;
                }
            }
        }

        /// <summary>
        /// Caret position saved on KeyDown, before the key changes the text, so a rejected edit
        /// puts the caret back where typing began.
        /// </summary>
        int startIndex = 0;
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTrailWidth.SelectionStart;
        }

        #endregion

        private void IFOCO_Load(object sender, EventArgs e)
        {
            // The flag keeps Init and AddEvent from running a second time if Load is raised again.
            if (!m_IsLoadComplete)
            {
                this.Init();
                this.AddEvent();
            }
        }

        #region Caculate Expected Profit Loss
        /// <summary>
        /// Caculate Expected Profit Loss
        /// </summary>
        public void CaculateExpectedProfitLoss()
        {
            // Skips the legs unless the parent's OrderMethod is 4, the same value the constructor
            // passes to CtrlCommon.
            if (_parentForm.OrderMethod != 4)
            {
                return;
            }

            ctrlOCO1RateAndPipDiff.CaculateExpectedProfitLoss();
            ctrlOCO2RateAndPipDiff.CaculateExpectedProfitLoss();
        }

        /// <summary>
        /// Show or Hide Expected Profit Loss
        /// </summary>
        /// <param name="use">0:Hide, 1:Show</param>
        public void ShowHideProfitLoss(int use)
        {
            ctrlOCO1RateAndPipDiff.ShowExpectedProfit(use);
            ctrlOCO2RateAndPipDiff.ShowExpectedProfit(use);
        }


        /// <summary>
        /// Both legs get the same lot size, which they use for their expected profit/loss.
        /// </summary>
        public void UpdateLotNumber(decimal _lotNumber)
        {
            ctrlOCO1RateAndPipDiff.UpdateLotNumber(_lotNumber);
            ctrlOCO2RateAndPipDiff.UpdateLotNumber(_lotNumber);
        }
        #endregion
        #region Paint Line
        /// <summary>
        /// Shared by the paint events of customPanel2 and lblTrailTitile.
        /// </summary>
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        private void flPanelMain_Paint(object sender, PaintEventArgs e)
        {
            //Draw A Horizontal line at top of panel
            FormHelper.DrawTopLine(flPanelMain, e, 1);

            //Draw Top Line of stop loss/trail panel
            if (customPanel4 != null)
            {
                // Draws a second line one pixel above the stop/trail panel; at its designer
                // location of 183 that is 182.
                FormHelper.DrawTopLine(flPanelMain, e, customPanel4.Location.Y - 1);
            }
        }

        private void panelLimit_Paint(object sender, PaintEventArgs e)
        {
            // Draws the line at the top of the first leg's panel.
            FormHelper.DrawTopLine(sender as Panel, e, 1);
        }
        #endregion

        /// <summary>
        /// Returns the default first-leg rate: the IF rate moved by LimitPip pips, where one pip is
        /// 1/10^places. With IF 110.500, three places and LimitPip 50, the offset is 50 / 1000 =
        /// 0.050, giving 110.450 for side 1 and 110.550 for side 2. It returns 0 when the pair is
        /// missing from the master list, when LimitPip does not parse, or when the side is neither
        /// 1 nor 2.
        /// </summary>
        private decimal SetRateOOCO1Defaults()
        {
            string strCurKey = _parentForm.SymbolCode;
            CURRENCYPAIR symbol = null;
            int _temp = CurencyPairs.Instance().Master.FindIndex(delegate(CURRENCYPAIR curTemp) { return curTemp.SymbolCode == strCurKey; });
            if (_temp >= 0)
            {
                symbol = CurencyPairs.Instance().Master[_temp];
            }
            decimal tempCalculateSpecRate = 0;
            int decimalPlaces = _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
            decimal tempTargetRate = ControlCommon.SpecRateValue;
            decimal tempPipDefault;
            if (symbol != null)
            {
                if (OCO1SellBuyType == 1)
                {
                    if (decimal.TryParse(symbol.LimitPip, out tempPipDefault))
                    {
                        // Math.Pow returns a double, which is printed and parsed back as a
                        // decimal, so the divisor is exactly 1000 for three places.
                        tempCalculateSpecRate = tempTargetRate - tempPipDefault / decimal.Parse(Math.Pow(10, decimalPlaces).ToString());
                    }
                }
                else if (OCO1SellBuyType == 2)
                {
                    if (decimal.TryParse(symbol.LimitPip, out tempPipDefault))
                    {
                        tempCalculateSpecRate = tempTargetRate + tempPipDefault / decimal.Parse(Math.Pow(10, decimalPlaces).ToString());
                    }
                }
            }
            return tempCalculateSpecRate;
        }

        /// <summary>
        /// Returns the default second-leg rate, with the signs mirrored: StopPip is added for side
        /// 1 and subtracted for side 2, and only for condition 3 or 17. With IF 110.500, three
        /// places and StopPip 30, that gives 110.530 for side 1 and 110.470 for side 2. A trail
        /// leg, a missing pair or an unparsable StopPip returns 0.
        /// </summary>
        private decimal SetRateOOCO2Defaults()
        {
            string strCurKey = _parentForm.SymbolCode;
            CURRENCYPAIR symbol = null;
            int _temp = CurencyPairs.Instance().Master.FindIndex(delegate(CURRENCYPAIR curTemp) { return curTemp.SymbolCode == strCurKey; });
            if (_temp >= 0)
            {
                symbol = CurencyPairs.Instance().Master[_temp];
            }
            decimal tempCalculateSpecRate = 0;
            int decimalPlaces = _parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
            decimal tempTargetRate = ControlCommon.SpecRateValue;
            decimal tempPipDefault;
            if (symbol != null)
            {
                if (OCO2SellBuyType == 1)
                {
                    if (OCO2ExeCondition == 3 || OCO2ExeCondition == 17)
                    {
                        if (decimal.TryParse(symbol.StopPip, out tempPipDefault))
                        {
                            tempCalculateSpecRate = tempTargetRate + tempPipDefault / decimal.Parse(Math.Pow(10, decimalPlaces).ToString());
                        }
                    }
                }
                else if (OCO2SellBuyType == 2)
                {
                    if (OCO2ExeCondition == 3 || OCO2ExeCondition == 17)
                    {
                        if (decimal.TryParse(symbol.StopPip, out tempPipDefault))
                        {
                            tempCalculateSpecRate = tempTargetRate - tempPipDefault / decimal.Parse(Math.Pow(10, decimalPlaces).ToString());
                        }
                    }
                }
            }
            return tempCalculateSpecRate;
        }
    }
}
