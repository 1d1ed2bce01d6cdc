using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Penguin.Forms;
using System.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using System.Globalization;
using System.Collections.Generic;
using Penguin.Controls;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using OrderSetting = Penguin.Languages.OrderSetting;

namespace Penguin.Controls.HRSFX064000
{
    /// <summary>
    /// The control OCO specified close.
    /// </summary>
    public partial class CtrlPackageCloseOCO : ControlBase, IPDateTimePickerDelegate
    {
        #region Member variables.

        /// <summary>
        /// The sell or buy type
        /// </summary>
        private int m_SellBuyType;

        /// <summary>
        /// The condition number.
        /// </summary>
        private int m_OCO1ExeCondition;

        /// <summary>
        /// The decimal places.
        /// </summary>
        private int m_decimalPlaces;

        /// <summary>
        /// The format decimal places.
        /// </summary>
        private string m_FormatDecimalPlaces;

        /// <summary>
        /// The temp rate.
        /// </summary>
        private TextBox txtOCO1TempRate;

        /// <summary>
        /// The text box of the expected profit loss OCO1.
        /// </summary>
        private TextBox txtOCO1ExpProfitLoss;

        /// <summary>
        /// The string temp expected profit loss.
        /// </summary>
        private string strOCO1TempExpProfitLoss;

        /// <summary>
        /// The temp rate OCO2.
        /// </summary>
        private TextBox txtOCO2TempRate;

        /// <summary>
        /// The text box of the expected profit loss OCO2.
        /// </summary>
        private TextBox txtOCO2ExpProfitLoss;

        /// <summary>
        /// The text box of the trail width OCO2.
        /// </summary>
        private TextBox txtOCO2TempTrailWidth;

        /// <summary>
        /// The string temp trail width.
        /// </summary>
        private string strOCO2TempTrailWidth;

        /// <summary>
        /// The string temp expected profit loss.
        /// </summary>
        private string strOCO2TempExpProfitLoss;

        /// <summary>
        /// The string expected rate.
        /// </summary>
        private string strExpRate;

        /// <summary>
        /// The string expected trail width.
        /// </summary>
        private string strExpTrailWidth;

        /// <summary>
        /// The string expected profit loss.
        /// </summary>
        private string strExpExpProfitLoss;

        /// <summary>
        /// The start index.
        /// </summary>
        private int startIndex;

        /// <summary>
        /// The symbol text.
        /// </summary>
        private String symbolText;
        
        /// <summary>
        /// The with or without show expected profit lost value
        /// </summary>
        private int showHideExpectedProfitLost = 1;

        /// <summary>
        /// The array used expirations
        /// </summary>
        private readonly int[] usedExpirations = new int[] { 3, 1, 8, 6 };

        /// <summary>
        /// The array used exe conditions OCO2
        /// </summary>
        private readonly int[] usedExeConditionsOCO2 = new int[] { 3, 9, 17 };

        /// <summary>
        /// True or false Is First Trail
        /// </summary>
        private bool m_IsFirstTrail = true;

        /// <summary>
        /// True or false Is First Rate
        /// </summary>
        private bool m_isFirstRate = true;

        /// <summary>
        /// The _enable tool tip
        /// </summary>
        private bool _enableToolTip;

        /// <summary>
        /// The m_ Is Load Complete
        /// </summary>
        private bool m_IsLoadComplete;

        /// <summary>
        /// The m_ Current Tool Tip Control
        /// </summary>
        private Control m_CurrentToolTipControl;

        /// <summary>
        /// The Expire Date
        /// </summary>
        private DateTime? ExpireDate;

        /// <summary>
        /// The _parent form
        /// </summary>
        private Penguin.Forms.HRSFX064000 _parentForm;

        /// <summary>
        /// True or false Is Menu Showed
        /// </summary>
        private bool m_IsMenuShowed;

        /// <summary>
        /// True or false Is Auto Close
        /// </summary>
        private bool m_IsAutoClose;

        #endregion

        #region Properties.

        /// <summary>
        /// Gets the condition for selecting OCO1.
        /// </summary>
        public int OCO1ExeCondition
        {
            get
            {
                // m_OCO1ExeCondition is set to SellLimit only in Init, so before Init runs this
                // returns the int default 0.
                return m_OCO1ExeCondition;
            }
        }

        /// <summary>
        /// Gets the condition for selecting OCO2.
        /// </summary>
        public int OCO2ExeCondtion
        {
            get
            {
                // Returns -1 only when nothing is selected; int.Parse throws if the bound value is
                // not an integer text, whereas OCO2ExeCondition below uses TryParse for the same
                // combo.
                int OCO2ExeCondtion = -1;
                if (cbbOCO2ExeCondition.SelectedValue != null)
                {
                    OCO2ExeCondtion = int.Parse(cbbOCO2ExeCondition.SelectedValue.ToString());
                }
                return OCO2ExeCondtion;
            }
        }

        /// <summary>
        /// Gets the rate OCO1.
        /// </summary>
        public string OCO1Rate
        {
            get
            {
                // decimal.ToString() uses the current culture's decimal separator; GetOrderData
                // parses this text back with decimal.Parse under the same culture before
                // formatting it for the order.
                return nudOCO1Rate.Value.ToString();
            }
        }

        /// <summary>
        /// Gets the expected profit loss OCO1.
        /// </summary>
        public string OCO1EstProfitLoss
        {
            get
            {
                // Read by GetCurrentlyStatus as the saved expected profit/loss of the first leg.
                return nudOCO1EstProfitLoss.Value.ToString();
            }
        }

        /// <summary>
        /// Gets the rate OCO2.
        /// </summary>
        public string OCO2Rate
        {
            get
            {
                // GetOrderData parses this back for the second leg only when its condition is
                // BuyLimit or BidAskStop.
                return nudOCO2Rate.Value.ToString();
            }
        }

        /// <summary>
        /// Gets the expected profit loss OCO2.
        /// </summary>
        public string OCO2EstProfitLoss
        {
            get
            {
                return nudOCO2EstProfitLoss.Value.ToString();
            }
        }

        /// <summary>
        /// Gets the expiration OCO1.
        /// </summary>
        public int OCO1ExpirationType
        {
            get
            {
                int val = -1;
                if (cbbOCO1Expiration.SelectedValue != null)
                {
                    // int.TryParse writes 0 to val when the text is not an integer, so the -1
                    // default survives only when SelectedValue is null, for example before the
                    // combo is bound.
                    int.TryParse(cbbOCO1Expiration.SelectedValue.ToString(), out val);
                }
                return val;
            }
        }

        /// <summary>
        /// Gets the Expire Hour
        /// </summary>
        public string ExpireHourValue
        {
            get
            {
                // Raw text of the hour box, kept empty or between 0 and 23 by txtHour_TextChanged;
                // GetOrderData parses it with int.Parse for the day expiration type.
                return txtExpireHour.Text;
            }
        }

        /// <summary>
        /// Gets the Expire Minute
        /// </summary>
        public string ExpireMinuteValue
        {
            get
            {
                // Raw text of the minute box, kept empty or between 0 and 59 by
                // txtMinute_TextChanged; used together with ExpireHourValue for the day type.
                return txtExpireMinute.Text;
            }
        }

        /// <summary>
        /// Gets the expiration Date OCO1.
        /// </summary>
        public DateTime OCO1ExpirationDate
        {
            get
            {
                // .Date drops any time part, so the result is midnight of the picked day;
                // GetOrderData adds the hour and minute separately for the day type.
                return dtpOCO1Expiration.SelectedDayValue.Date;
            }
        }

        /// <summary>
        /// Gets the condition for selecting OCO2.
        /// </summary>
        public int OCO2ExeCondition
        {
            get
            {
                int ocOexedition=-1;
                if (cbbOCO2ExeCondition.SelectedValue != null)
                {
                    // As with OCO1ExpirationType, TryParse writes 0 on a non-integer text, so -1
                    // means only that no item is selected.
                    int.TryParse(cbbOCO2ExeCondition.SelectedValue.ToString(), out ocOexedition);
                }
                
                return ocOexedition;
            }
        }

        /// <summary>
        /// Gets the trail OCO2.
        /// </summary>
        public string OCO2Trail
        {
            get
            {
                // Parsed back and formatted by GetOrderData only when the second leg's condition
                // is TrailIFree.
                return nudOCO2TrailWidth.Value.ToString();
            }
        }

        #endregion

        #region Ctor.

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlPackageCloseOCO"/> class.
        /// </summary>
        /// <param name="sellBuyType">The sell or buy type.</param>
        public CtrlPackageCloseOCO(int sellBuyType, Penguin.Forms.HRSFX064000 parentForm)
        {
            // The parent form is stored first because Init, the calculators and most handlers read
            // its currency pair box, lot count, prices and culture through this field.
            _parentForm = parentForm;
            this.m_SellBuyType = sellBuyType;
            // InitializeComponent must run before the casts below, since the numeric controls and
            // their child controls only exist once it has built them.
            InitializeComponent();
            // Each cast takes the second child of a numeric control as its editing text box, as in
            // a standard NumericUpDown; Init attaches the validation and recalculation handlers to
            // these boxes, and later code writes their Text directly.
            txtOCO1TempRate = (TextBox)nudOCO1Rate.Controls[1];
            txtOCO1ExpProfitLoss = (TextBox)nudOCO1EstProfitLoss.Controls[1];
            txtOCO2TempRate = (TextBox)nudOCO2Rate.Controls[1];
            txtOCO2ExpProfitLoss = (TextBox)nudOCO2EstProfitLoss.Controls[1];
            txtOCO2TempTrailWidth = (TextBox)nudOCO2TrailWidth.Controls[1];
            // All five extend buttons use the same triangle image for both the enabled and
            // disabled states.
            this.btnRateOCO1Value_Extend.Image = Properties.Resources.lot_tri;
            this.btnRateOCO1Value_Extend.ImageDisabled = Properties.Resources.lot_tri;
            this.btnRateOCO2Value_Extend.Image = Properties.Resources.lot_tri;
            this.btnRateOCO2Value_Extend.ImageDisabled = Properties.Resources.lot_tri;
            this.btnExpectedProfitLossOCO1Value_Extend.Image = Properties.Resources.lot_tri;
            this.btnExpectedProfitLossOCO1Value_Extend.ImageDisabled = Properties.Resources.lot_tri;
            this.btnExpectedProfitLossOCO2Value_Extend.Image = Properties.Resources.lot_tri;
            this.btnExpectedProfitLossOCO2Value_Extend.ImageDisabled = Properties.Resources.lot_tri;
            this.btnTrailValue_Extend.Image = Properties.Resources.lot_tri;
            this.btnTrailValue_Extend.ImageDisabled = Properties.Resources.lot_tri;
        }
        #endregion

        /// <summary>
        /// Initialization data, event.
        /// </summary>
        private void Init()
        {
            // The server time text from the login instance bounds the expiration picker from the
            // server's current date up to 100 days later, so a day D allows D through D+100.
            string serverTime = Data.Login.LoginInstance().ServerDatetime;
            try
            {
                if (!string.IsNullOrEmpty(serverTime))
                {
                    dtpOCO1Expiration.MinDate = serverTime.GetServerDateTime().Date;
                    dtpOCO1Expiration.MaxDate = serverTime.GetServerDateTime().Date.AddDays(100);
                }
            }
            catch (Exception ex)
            {
                // If converting the server time fails, the stack trace is logged, an error message
                // is shown, and Init stops before any other setup, so m_IsLoadComplete stays
                // false.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(null, this.Name, SystemMessages.MessageText(MessageID.MessageCommon_11), _parentForm);
                return;
            }

            // Without a currency pair box there is no market data for decimal places or rates, so
            // the rest of the setup is skipped and the panel keeps its designer defaults.
            if (_parentForm.currencyPairBox == null)
            {
                return;
            }
            // symbolText is passed to every rate formatter and calculator, so it has to be set
            // before the radios are checked below and their handlers run UpdateCalculate.
            symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;

            // The first leg's side label follows the side given to the constructor: the sell text
            // for Sell, the buy text for anything else.
            if (this.m_SellBuyType == (int)(GeneralDivision.Sell))
            {
                lblOCO1DispSellBuy.Text = Common.SellTextValue;
            }
            else
            {
                lblOCO1DispSellBuy.Text = Common.BuyTextValue;
            }
            // The first leg's condition is fixed to SellLimit whatever the side;
            // GetCurrentlyStatus also stores SellLimit, and the calculators receive it through
            // OCO1ExeCondition.
            m_OCO1ExeCondition = (int)(OrderCondition.SellLimit);
            m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            m_FormatDecimalPlaces = "0.";
            // Builds the rate output format from the pair's precision: with 3 decimal places "0."
            // is padded to length 5, giving "0.000", so a rate of 110.5 is sent as "110.500".
            m_FormatDecimalPlaces = m_FormatDecimalPlaces.PadRight(2 + m_decimalPlaces, '0');

            // The regex patterns and numeric ranges must exist before the handlers below are
            // attached, because those handlers validate against strExpRate, strExpTrailWidth and
            // strExpExpProfitLoss.
            this.SetDecimalPlacesForCombobox();
            // The handlers sit on the inner text boxes, so they see the edit text as it is typed,
            // before the numeric control commits it to Value.
            txtOCO1TempRate.TextChanged += new System.EventHandler(this.txtOCO1TempRate_TextChanged);
            txtOCO1ExpProfitLoss.TextChanged += new System.EventHandler(this.txtOCO1ExpProfitLoss_TextChanged);
            txtOCO2TempRate.TextChanged += new System.EventHandler(this.txtOCO2TempRate_TextChanged);
            txtOCO2ExpProfitLoss.TextChanged += new System.EventHandler(this.txtOCO2ExpProfitLoss_TextChanged);
            txtOCO2TempTrailWidth.TextChanged += new System.EventHandler(this.txtOCO2TempTrailWidth_TextChanged);
            
            //Displayed execute OCO1.
            lblOCO1DispExeCondition.Text = Common.dicOrderType[OCO1ExeCondition];

            // Both legs' rate and profit/loss labels start empty; the radio handlers below fill
            // the derived side once a close lot count exists.
            lblOCO1DispRate.Text = "";
            lblOCO1DispEstProfitLoss.Text = "";

            lblOCO2DispRate.Text = "";
            lblOCO2DispEstProfitLoss.Text = "";

            #region Set init check box rate and unchecked box expected profit and loss.

            // Checking the second leg first and then the first leg raises each leg's
            // CheckedChanged, which runs the matching ShowHide method and UpdateCalculate, so the
            // initial layout and derived values are set here.
            rdOCO2Rate.Checked = true;
            rdOCO1Rate.Checked = true;

            #endregion Set init check box rate and unchecked box expected profit and loss.

            // Binding each combo raises its SelectedIndexChanged handler; for the second leg that
            // shows the matching panel and seeds its first rate or trail width through
            // ShowHideOCO2ControlByExeCondition.
            this.InitDataForOCO1CbbExpiration();
            this.InitDataForCbbOCO2ExeCondition();

            // Each rate label gets its numeric control's width and a fixed size, so when it
            // replaces the hidden rate input in profit/loss mode it takes the same space.
            this.lblOCO1DispRate.AutoSize = false;
            this.lblOCO1DispRate.Width = this.nudOCO1Rate.Width;

            this.lblOCO2DispRate.AutoSize = false;
            this.lblOCO2DispRate.Width = this.nudOCO2Rate.Width;

            //init value.
            decimal masterRate = _parentForm.currencyPairBox.GetBidOrAskRate(this.m_SellBuyType);
            // The margin stays 0 when the master pair is missing or its CloseLimitMargin text does
            // not parse, because TryParse writes 0 on failure.
            decimal masterMargin = (decimal)(0.0);
            
            CURRENCYPAIR currencyPairSelected = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
            if (currencyPairSelected != null)
            {
                decimal.TryParse(currencyPairSelected.CloseLimitMargin, out masterMargin);
            }
            // CalculateRate derives the first leg's default rate from the current bid or ask, the
            // close-limit margin, the side and SellLimit at the pair's precision. The result is
            // clamped because NumericUpDown.Value throws outside Minimum..Maximum; with a range of
            // 0 to 9999999.999, a negative result becomes 0.
            decimal tempCalValue = Common.CalculateRate(masterMargin, masterRate, this.m_SellBuyType, m_OCO1ExeCondition, m_decimalPlaces);
            if (tempCalValue < nudOCO1Rate.Minimum)
            {
                this.nudOCO1Rate.Value = this.nudOCO1Rate.Minimum;
            }
            else if (tempCalValue > nudOCO1Rate.Maximum)
            {
                this.nudOCO1Rate.Value = this.nudOCO1Rate.Maximum;
            }
            else
            {
                this.nudOCO1Rate.Value = tempCalValue;
            }

            #region Init tooltip for input control
            // Tooltip texts come from the OrderToolTip resources in the parent form's culture;
            // only the expiration combo, the expiration picker and the second leg's condition
            // combo get one.
            var orderResource = new System.Resources.ResourceManager(typeof(OrderToolTip));
            var info = _parentForm.Culture;
            toolTipOCOCloseCtrl.SetToolTip(this.cbbOCO1Expiration, orderResource.GetString("OCOClose_cbbOCO1_Expiration", info));
            toolTipOCOCloseCtrl.SetToolTip(this.dtpOCO1Expiration, orderResource.GetString("OCOClose_dtpOCO1_Expiration", info));
            toolTipOCOCloseCtrl.SetToolTip(this.cbbOCO2ExeCondition, orderResource.GetString("OCOClose_cbbOCO2_ExeCondition", info));
            #endregion

            // On each mouse enter, ActiveToolTipOnControls applies the enabled state stored by
            // Tooltip.
            cbbOCO1Expiration.MouseEnter += cbbOCO1Expiration_MouseEnter;
            dtpOCO1Expiration.MouseEnter += dtpOCO1Expiration_MouseEnter;
            cbbOCO2ExeCondition.MouseEnter += cbbOCO2ExeCondition_MouseEnter;
            // The picker calls back ShowToolTipOnDatePicker and HideToolTipOnDatePicker through
            // this delegate.
            dtpOCO1Expiration.Delegate = this;
            InitValueSetting initValueSetting = InitValueSetting.Instance();
            // The starting expiration type comes from the saved initial-value settings and
            // replaces the index 0 chosen when the combo was bound.
            cbbOCO1Expiration.SelectedValue = initValueSetting.Exparition;
            this.SetThemes();
            // Set last, after themes, so the Load handler does not repeat setup; the early returns
            // above leave it false.
            m_IsLoadComplete = true;
        }

        #region ToolTip casted variable

        private void ActiveToolTipOnControls()
        {
            // When tooltips are enabled, Active is switched off and back on each time the pointer
            // enters one of the three controls; when they are disabled, it is kept off.
            if (_enableToolTip)
            {
                toolTipOCOCloseCtrl.Active = false;
                toolTipOCOCloseCtrl.Active = true;
            }
            else
            {
                toolTipOCOCloseCtrl.Active = false;
            }
        }

        #endregion

        #region Event Mouse Enter to control
        /// <summary>
        /// Manages cbbOCO2ExeCondition Mouse Enter event
        /// </summary>
        private void cbbOCO2ExeCondition_MouseEnter(object sender, EventArgs e)
        {
            // All three mouse-enter handlers only apply the stored tooltip state.
            this.ActiveToolTipOnControls();

        }
        /// <summary>
        /// Manages dtpOCO1Expiration Mouse Enter event
        /// </summary>
        private void dtpOCO1Expiration_MouseEnter(object sender, EventArgs e)
        {
            this.ActiveToolTipOnControls();
        }
        /// <summary>
        /// Manages cbbOCO1Expiration Mouse Enter event
        /// </summary>
        private void cbbOCO1Expiration_MouseEnter(object sender, EventArgs e)
        {
            this.ActiveToolTipOnControls();
        }
        #endregion

        #region Init initial data.
        #region Input OCO1.

        /// <summary>
        /// Sets the decimal places of combo box expiration.
        /// </summary>
        public void SetDecimalPlacesForCombobox()
        {
            // Sets the input patterns and numeric ranges for every rate, trail and profit/loss
            // input from m_decimalPlaces, so it must run after Init reads the precision. The
            // profit/loss pattern allows an optional minus and up to 11 digits, with no decimal
            // point; the empty string also matches.
            int integerPart;
            //Expression rate.
            integerPart = 10 - m_decimalPlaces;
            // After the replacement, with 3 decimal places the pattern is
            // ^([0-9]{0,9})+(\.[0-9]{0,3})?$: digits, then an optional point with up to 3 fraction
            // digits, so "110.125" passes and "110.1255" fails; empty text also matches.
            this.strExpRate = "^([0-9]{0,9})+(\\.[0-9]{0,$})?$";
            this.strExpRate = this.strExpRate.Replace("{0,$}", "{0," + m_decimalPlaces.ToString() + "}");

            //Expression Trail.
            integerPart = 7 - m_decimalPlaces;
            // Trail pattern built the same way; with 3 decimal places "12.5" passes and "12.3456"
            // fails.
            this.strExpTrailWidth = "^([0-9]{0,7})+(\\.[0-9]{0,$})?$";
            this.strExpTrailWidth = this.strExpTrailWidth.Replace("{0,$}", "{0," + m_decimalPlaces.ToString() + "}");

            //Expression expected profit loss.
            this.strExpExpProfitLoss = "^(-?[0-9]{0,11})$";

            //Set max, min and increment for nudOCO1Rate.
            decimal powValue = (decimal)(Math.Pow(10, m_decimalPlaces));
            // The maximum is ten nines scaled by the precision: 9999999999 / 1000 = 9999999.999
            // for 3 decimal places, and Increment 1 / 1000 = 0.001 is one step of the last digit;
            // the second leg's rate below uses the same values.
            nudOCO1Rate.Maximum = 9999999999 / powValue;
            nudOCO1Rate.Minimum = decimal.Zero;
            nudOCO1Rate.Increment = (decimal)(1) / powValue;
            nudOCO1Rate.DecimalPlaces = m_decimalPlaces;
            nudOCO1Rate.DecimalPlaceFormat = m_decimalPlaces;

            //Set max, min and increment for nudOCO2Rate.
            nudOCO2Rate.Maximum = 9999999999 / powValue;
            nudOCO2Rate.Minimum = decimal.Zero;
            nudOCO2Rate.Increment = (decimal)(1) / powValue;
            nudOCO2Rate.DecimalPlaces = m_decimalPlaces;
            nudOCO2Rate.DecimalPlaceFormat = m_decimalPlaces;

            //Set max, min and increment for nudOCO2TrailWidth.
            nudOCO2TrailWidth.Maximum = 9999999 / powValue;
            // The trail width uses seven nines: 9999999 / 1000 = 9999.999 for 3 decimal places,
            // with the same 0.001 step.
            nudOCO2TrailWidth.Minimum = decimal.Zero;
            nudOCO2TrailWidth.Increment = (decimal)(1) / powValue;
            nudOCO2TrailWidth.DecimalPlaces = m_decimalPlaces;
            nudOCO2TrailWidth.DecimalPlaceFormat = m_decimalPlaces;

            //Set max, min and increment for the expected profit loss of OCO1 and OCO2.
            this.nudOCO1EstProfitLoss.Maximum = 999999999999;
            // Both profit/loss inputs take whole numbers from -999999999999 to 999999999999 in
            // steps of 1, replacing the designer's 999999999 maximum and allowing negative values.
            this.nudOCO1EstProfitLoss.Minimum = -999999999999;
            this.nudOCO1EstProfitLoss.Increment = 1;
            this.nudOCO1EstProfitLoss.DecimalPlaces = 0;
            this.nudOCO2EstProfitLoss.Maximum = 999999999999;
            this.nudOCO2EstProfitLoss.Minimum = -999999999999;
            this.nudOCO2EstProfitLoss.Increment = 1;
            this.nudOCO2EstProfitLoss.DecimalPlaces = 0;
        }

        #endregion

        #region Input OCO2.
        /// <summary>
        /// Inits the data for CBB OCO2 Ex condition.
        /// </summary>
        private void InitDataForCbbOCO2ExeCondition()
        {
            // Builds the second leg's condition list as a Name/ExeCondition table, one row per
            // entry of usedExeConditionsOCO2 in array order.
            DataTable dtbOCO2ExeCondtion = new DataTable();
            dtbOCO2ExeCondtion.Columns.Add("Name");
            dtbOCO2ExeCondtion.Columns.Add("ExeCondition");
            DataRow row = null;
            for (int i = 0; i < usedExeConditionsOCO2.Length; i++)
            {
                // Every condition other than BidAskStop is listed and labelled from
                // Common.dicOrderType.
                if (usedExeConditionsOCO2[i] != (int)(OrderCondition.BidAskStop))
                {
                    row = dtbOCO2ExeCondtion.NewRow();
                    row["ExeCondition"] = usedExeConditionsOCO2[i];
                    row["Name"] = Common.dicOrderType[usedExeConditionsOCO2[i]];
                    dtbOCO2ExeCondtion.Rows.Add(row);
                }
                else
                {
                    // BidAskStop is listed only when the operation setting BidAskStop is 1; it is
                    // labelled as a bid stop for a sell and an ask stop for a buy, from the Order
                    // resources in the parent form's culture.
                    if (OperationSetting.Instance().BidAskStop == 1)
                    {
                        row = dtbOCO2ExeCondtion.NewRow();
                        row["ExeCondition"] = usedExeConditionsOCO2[i];
                        var orderResource = new System.Resources.ResourceManager(typeof(Order));
                        if (m_SellBuyType == (int)(GeneralDivision.Sell))
                        {
                            row["Name"] = orderResource.GetString("Order_OrderCondition_BidStop", _parentForm.Culture);
                        }
                        else
                        {
                            row["Name"] = orderResource.GetString("Order_OrderCondition_AskStop", _parentForm.Culture);
                        }
                        dtbOCO2ExeCondtion.Rows.Add(row);
                    }
                }
            }
            // The display and value members are set before the DataSource, so SelectedValue yields
            // the ExeCondition column value when binding raises SelectedIndexChanged.
            cbbOCO2ExeCondition.DisplayMember = "Name";
            cbbOCO2ExeCondition.ValueMember = "ExeCondition";
            cbbOCO2ExeCondition.DataSource = dtbOCO2ExeCondtion;
            // Selecting the first row raises SelectedIndexChanged, which shows the matching panel
            // and seeds that condition's rate or trail width once.
            cbbOCO2ExeCondition.SelectedIndex = 0;
        }

        #endregion

        #region Init common.
        /// <summary>
        /// Inits the data for CBB OC o1 expiration.
        /// </summary>
        private void InitDataForOCO1CbbExpiration()
        {
            // Rows follow usedExpirations in array order, each labelled from Common.dicExpiration;
            // the members are set before the DataSource so SelectedValue returns the Expiration
            // column.
            DataTable dtbOCO1Expiration = new DataTable();
            dtbOCO1Expiration.Columns.Add("Name");
            dtbOCO1Expiration.Columns.Add("Expiration");
            DataRow row = null;
            for (int i = 0; i < usedExpirations.Length; i++)
            {
                row = dtbOCO1Expiration.NewRow();
                row["Expiration"] = usedExpirations[i];
                row["Name"] = Common.dicExpiration[usedExpirations[i]];
                dtbOCO1Expiration.Rows.Add(row);
            }
            cbbOCO1Expiration.DisplayMember = "Name";
            cbbOCO1Expiration.ValueMember = "Expiration";
            cbbOCO1Expiration.DataSource = dtbOCO1Expiration;

            // Index 0 is only the starting choice; Init later applies the saved default
            // expiration.
            cbbOCO1Expiration.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the or hide panel expiration OCO1.
        /// </summary>
        private void ShowHideControlsByExpiration()
        {
            // Nothing is selected while the combo is being bound, so the method returns before
            // calling int.Parse.
            if (cbbOCO1Expiration.SelectedValue == null)
            {
                return;
            }
            //GTD
            if (int.Parse(cbbOCO1Expiration.SelectedValue.ToString()) == (int)(Expiration.GTD))
            {
                // GTD shows the date picker, hides the hour/minute row and passes false to
                // setEnableWeekend.
                panelOCO1dtpExpiration.Visible = true;
                pnlExpireTime.Visible = false;
                dtpOCO1Expiration.setEnableWeekend(false);
            }
            //DAY
            else if (int.Parse(cbbOCO1Expiration.SelectedValue.ToString()) == (int)(Expiration.DAY))
            {
                // DAY shows both the date picker and the hour/minute row and passes true to
                // setEnableWeekend.
                panelOCO1dtpExpiration.Visible = true;
                pnlExpireTime.Visible = true;
                dtpOCO1Expiration.setEnableWeekend(true);
            }
            else
            {
                // Any other type hides both rows; GetOrderData sends no expiration date for these
                // types.
                panelOCO1dtpExpiration.Visible = false;
                pnlExpireTime.Visible = false;
            }
        }

        /// <summary>
        /// Shows the or hide expected profit lose.
        /// </summary>
        /// <param name="use">The enable use.</param>
        public void ShowHideProfitLoss(int use)
        {
            // have profitloss.
            if (use != showHideExpectedProfitLost)
            {
                // Acts only when the requested state differs from the cached one, which starts at
                // 1 (shown); ShowHideProfitLoss(0) hides both profit/loss inputs, and a second
                // call with 0 changes nothing.
                if (use == 1)
                {
                    rdOCO1EstProfitLoss.Enabled = true;
                    flOCO1PanelProfitLoss.Visible = true;

                    rdOCO2EstProfitLoss.Enabled = true;
                    flowLayoutPanel1.Visible = true;
                }
                //Not have profitloss.
                else
                {
                    // When profit/loss is hidden, a leg still in profit/loss mode is moved back to
                    // rate mode, since its input can no longer be seen.
                    rdOCO1EstProfitLoss.Enabled = false;
                    flOCO1PanelProfitLoss.Visible = false;

                    if (rdOCO1EstProfitLoss.Checked)
                    {
                        rdOCO1Rate.Checked = true;
                    }

                    rdOCO2EstProfitLoss.Enabled = false;
                    flowLayoutPanel1.Visible = false;

                    if (rdOCO2EstProfitLoss.Checked)
                    {
                        rdOCO2Rate.Checked = true;
                    }
                }
                // The cache is updated only after the controls change, so the next call compares
                // against the state actually shown.
                showHideExpectedProfitLost = use;
            }

        }

        /// <summary>
        /// Shows the hide OCO1 control by radio.
        /// </summary>
        private void ShowHideOCO1ControlByRadio()
        {
            // Both first-leg radios route here, so a mode switch calls it once per radio; each
            // call reads the current Checked states, so both lay out the same mode. Rate mode
            // shows the rate input and shows the profit/loss as a label.
            if (rdOCO1Rate.Checked)
            {
                nudOCO1Rate.Visible = true;
                lblOCO1DispRate.Visible = false;
                nudOCO1EstProfitLoss.Visible = false;
                panelExpOCO1ProfitLossLabel.Visible = true;

                btnExpectedProfitLossOCO1Value_Extend.Visible = false;
                btnRateOCO1Value_Extend.Visible = true;

                lblOCO1DispEstProfitLoss.AutoSize = true;
                // In rate mode the unit label fills the gap left by the hidden profit/loss input:
                // with input width 100 and label width 81, 100 - 81 = 19, which is under 20, so
                // the unit label falls back to AutoSize.
                lblOCO1Unit.AutoSize = false;
                lblOCO1Unit.Width = nudOCO1EstProfitLoss.Width - lblOCO1DispEstProfitLoss.Width;
                if (lblOCO1Unit.Width < 20)
                {
                    lblOCO1Unit.AutoSize = true;
                }
                // The extend button sits one pixel to the right of the unit label, whatever width
                // the unit label ends up with.
                btnExpectedProfitLossOCO1Value_Extend.Left = lblOCO1Unit.Right + 1;

                //check valid rate number
                decimal rateValue = 0;

                decimal.TryParse(lblOCO1DispRate.Text, out rateValue);

                if (rateValue < this.nudOCO1Rate.Minimum)
                {
                    this.lblOCO2DispRate.Text = nudOCO1Rate.Minimum.ToString();
                }
                else if (rateValue > this.nudOCO1Rate.Maximum)
                {
                    this.lblOCO2DispRate.Text = nudOCO1Rate.Maximum.ToString();
                }
                this.nudOCO1Rate.Focus();
            }
            else if (rdOCO1EstProfitLoss.Checked)
            {
                // Profit/loss mode swaps the roles: the rate becomes a label and the profit/loss
                // input and its extend button are shown.
                nudOCO1Rate.Visible = false;
                lblOCO1DispRate.Visible = true;
                nudOCO1EstProfitLoss.Visible = true;
                panelExpOCO1ProfitLossLabel.Visible = false;

                btnExpectedProfitLossOCO1Value_Extend.Visible = true;
                btnRateOCO1Value_Extend.Visible = false;

                lblOCO1DispEstProfitLoss.AutoSize = true;
                lblOCO1Unit.AutoSize = true;
                btnExpectedProfitLossOCO1Value_Extend.Left = lblOCO1Unit.Right + 1;

                //check valid expected profit loss number
                decimal expectedProfitLoss = 0;

                // The last accepted profit/loss text is clamped to the input's range, and the
                // baseline and label are updated together; "1000000000000" becomes 999999999999.
                decimal.TryParse(strOCO1TempExpProfitLoss, out expectedProfitLoss);

                if (expectedProfitLoss < this.nudOCO1EstProfitLoss.Minimum)
                {
                    strOCO1TempExpProfitLoss = this.nudOCO1EstProfitLoss.Minimum.ToString();
                    this.lblOCO1DispEstProfitLoss.Text = nudOCO1EstProfitLoss.Minimum.ToString("0");
                }
                else if (expectedProfitLoss > this.nudOCO1EstProfitLoss.Maximum)
                {
                    strOCO1TempExpProfitLoss = this.nudOCO1EstProfitLoss.Maximum.ToString();
                    this.lblOCO1DispEstProfitLoss.Text = nudOCO1EstProfitLoss.Maximum.ToString("0");
                }
                this.nudOCO1EstProfitLoss.Focus();
            }
            // UpdateCalculate runs after either branch so the hidden side is recomputed from the
            // visible one.
            this.UpdateCalculate();
        }

        /// <summary>
        /// Shows the hide OCO2 control by radio.
        /// </summary>
        private void ShowHideOCO2ControlByRadio()
        {
            // Second-leg counterpart of ShowHideOCO1ControlByRadio; it is called from both
            // second-leg radios and lays out the same way.
            if (rdOCO2Rate.Checked)
            {
                nudOCO2Rate.Visible = true;
                lblOCO2DispRate.Visible = false;
                nudOCO2EstProfitLoss.Visible = false;
                panelOCO2ExpProfitLossLabel.Visible = true;

                btnExpectedProfitLossOCO2Value_Extend.Visible = false;
                btnRateOCO2Value_Extend.Visible = true;

                lblOCO2DispEstProfitLoss.AutoSize = true;
                lblOCO2Unit.AutoSize = false;
                // Same gap sizing as the first leg: the unit label fills the profit/loss input
                // width minus the label width, or autosizes when that is under 20 pixels.
                lblOCO2Unit.Width = nudOCO2EstProfitLoss.Width - lblOCO2DispEstProfitLoss.Width;
                if (lblOCO2Unit.Width < 20)
                {
                    lblOCO2Unit.AutoSize = true;
                }
                btnExpectedProfitLossOCO2Value_Extend.Left = lblOCO2Unit.Right + 1;

                //check valid rate number
                decimal rateValue = 0;
                decimal.TryParse(lblOCO2DispRate.Text, out rateValue);
                
                if (rateValue < this.nudOCO2Rate.Minimum)
                {
                    this.lblOCO2DispRate.Text = nudOCO2Rate.Minimum.ToString();
                }
                else if (rateValue > this.nudOCO2Rate.Maximum)
                {
                    this.lblOCO2DispRate.Text = nudOCO2Rate.Maximum.ToString();
                }
                this.nudOCO2Rate.Focus();
            }
            else if (rdOCO2EstProfitLoss.Checked)
            {
                nudOCO2Rate.Visible = false;
                lblOCO2DispRate.Visible = true;
                nudOCO2EstProfitLoss.Visible = true;
                panelOCO2ExpProfitLossLabel.Visible = false;

                btnExpectedProfitLossOCO2Value_Extend.Visible = true;
                btnRateOCO2Value_Extend.Visible = false;

                lblOCO2DispEstProfitLoss.AutoSize = true;
                lblOCO2Unit.AutoSize = true;
                btnExpectedProfitLossOCO2Value_Extend.Left = lblOCO2Unit.Right + 1;

                //check valid expected profit loss number
                decimal expectedProfitLoss = 0;
                decimal.TryParse(strOCO2TempExpProfitLoss, out expectedProfitLoss);

                if (expectedProfitLoss < this.nudOCO2EstProfitLoss.Minimum)
                {
                    strOCO2TempExpProfitLoss = this.nudOCO2EstProfitLoss.Minimum.ToString();
                    // "N0" groups digits by the current culture, so the minimum shows as
                    // "-999,999,999,999" where groups are three digits.
                    this.lblOCO2DispEstProfitLoss.Text = nudOCO2EstProfitLoss.Minimum.ToString("N0");
                }
                else if (expectedProfitLoss > this.nudOCO1EstProfitLoss.Maximum)
                {
                    strOCO2TempExpProfitLoss = this.nudOCO2EstProfitLoss.Maximum.ToString();
                    this.lblOCO2DispEstProfitLoss.Text = nudOCO2EstProfitLoss.Maximum.ToString("N0");
                }
                this.nudOCO2EstProfitLoss.Focus();
            }
            // Recomputes the hidden side of both legs after the second leg's layout changes.
            this.UpdateCalculate();
        }

        /// <summary>
        /// Shows the hide OCO2 condition by exe condition.
        /// </summary>
        private void ShowHideOCO2ControlByExeCondition()
        {
            // Returns before int.Parse while the combo has no selection, for example during
            // binding.
            if (cbbOCO2ExeCondition.SelectedValue == null)
            {
                return;
            }
            //Limit or Stop.
            switch (int.Parse(cbbOCO2ExeCondition.SelectedValue.ToString()))
            {
                case (int)(OrderCondition.SellLimit):
                case (int)(OrderCondition.BuyLimit):
                case (int)(OrderCondition.BidAskStop):
                    // Limit and stop share one rate panel, so the trail width panel and its menu
                    // button are hidden.
                    panelOCO2Limit_Stop.Visible = true;
                    panel0C02TrailWidth.Visible = false;

                    btnTrailValue_Extend.Visible = false;
                    //Init value for rate.
                    if (m_isFirstRate)
                    {
                        // m_isFirstRate limits seeding to the first time any limit or stop
                        // condition is shown, so a rate the user has edited survives later
                        // switches between them.
                        int exeCondition = int.Parse(cbbOCO2ExeCondition.SelectedValue.ToString());
                        decimal masterRate = _parentForm.currencyPairBox.GetBidOrAskRate(m_SellBuyType);

                        decimal masterMargin = (decimal)(0.0);
                        

                            CURRENCYPAIR currencyPairSelected = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);

                            if (currencyPairSelected != null)
                            {
                                // SellLimit takes the pair's CloseLimitMargin and every other
                                // condition in this branch takes CloseStopLossMargin; a missing
                                // pair or unparsable text leaves the margin at 0.
                                if (exeCondition == (int)(OrderCondition.SellLimit))
                                {
                                    decimal.TryParse(currencyPairSelected.CloseLimitMargin, out masterMargin);
                                }
                                else
                                {
                                    decimal.TryParse(currencyPairSelected.CloseStopLossMargin, out masterMargin);
                                }
                            }
                        
                       
                        // The seed comes from the current bid or ask, the chosen margin, the side
                        // and the selected condition at the pair's precision.
                        decimal tempCalValue = Common.CalculateRate(masterMargin,
                                                                    masterRate,
                                                                    this.m_SellBuyType,
                                                                    exeCondition,m_decimalPlaces);

                        // Clamped before assignment because Value throws outside Minimum..Maximum;
                        // at a bound, the label is also set to the bound's text.
                        if (tempCalValue < nudOCO2Rate.Minimum)
                        {
                            this.lblOCO2DispRate.Text = nudOCO2Rate.Minimum.ToString();
                            this.nudOCO2Rate.Value = nudOCO2Rate.Minimum;
                        }
                        else if (tempCalValue > nudOCO2Rate.Maximum)
                        {
                            this.lblOCO2DispRate.Text = nudOCO2Rate.Maximum.ToString();
                            this.nudOCO2Rate.Value = nudOCO2Rate.Maximum;
                        }
                        else
                        {
                            this.nudOCO2Rate.Value = tempCalValue;
                        }

                        // Cleared after the first seeding; GetCurrentlyStatus reads this flag to
                        // decide whether to store a rate.
                        m_isFirstRate = false;
                    }

                    break;
                case (int)(OrderCondition.TrailIFree):
                    // Trail shows only the trail width row and its menu button.
                    panelOCO2Limit_Stop.Visible = false;
                    panel0C02TrailWidth.Visible = true;
                    btnTrailValue_Extend.Visible = true;
                    //Init value for trail width.
                    if (m_IsFirstTrail)
                    {
                        // The trail width is seeded once from the pair's TrailMargin, and is 0
                        // when the pair is missing or the text does not parse.
                        CURRENCYPAIR currencyPairSelected = CurencyPairs.GetMasterCurrencyPair(_parentForm.CurrencyPair.SymbolCode);
                        decimal masterTrailWidth = (decimal)(0.0);
                        if (currencyPairSelected != null)
                        {
                            decimal.TryParse(currencyPairSelected.TrailMargin, out masterTrailWidth);
                        }

                        this.nudOCO2TrailWidth.Value = masterTrailWidth;

                        // With no master trail margin, the inner text is cleared so the box shows
                        // empty instead of a seeded 0.
                        if (currencyPairSelected == null || currencyPairSelected.TrailMargin == string.Empty)
                        {
                            this.txtOCO2TempTrailWidth.Text = string.Empty;
                        }

                        m_IsFirstTrail = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates the calculate.
        /// </summary>
        public void UpdateCalculate()
        {
            // With no close lots nothing can be derived, so each leg's hidden side is reset: rate
            // mode zeroes the profit/loss and shows "0", and profit/loss mode zeroes the rate and
            // blanks its label.
            if (_parentForm.CloseLotNumber == 0)
            {
                if (rdOCO1EstProfitLoss.Checked)
                {
                    this.nudOCO1Rate.Value = (decimal)(0.0);
                    this.lblOCO1DispRate.Text = string.Empty;
                }
                else
                {
                    if (rdOCO1Rate.Checked)
                    {
                        this.nudOCO1EstProfitLoss.Value = (decimal)(0.0);
                        this.lblOCO1DispEstProfitLoss.Text = "0";
                    }
                }
                if (rdOCO2EstProfitLoss.Checked)
                {
                    this.nudOCO2Rate.Value = (decimal)(0.0);
                    this.lblOCO2DispRate.Text = string.Empty;
                }
                else
                {
                    if (rdOCO2Rate.Checked)
                    {
                        this.nudOCO2EstProfitLoss.Value = (decimal)(0.0);
                        this.lblOCO2DispEstProfitLoss.Text = "0";
                    }
                }
            }
            else
            {
                // A profit/loss derived from a rate uses AvgDealtPrice, and a rate derived from a
                // profit/loss uses AvgDealtPriceFormat; both come from the parent form, as does
                // the close lot count.
                decimal dealtLots = _parentForm.CloseLotNumber;
                decimal masterRate = _parentForm.AvgDealtPrice;
                decimal avgDealPrice = _parentForm.AvgDealtPriceFormat;
                if (rdOCO1Rate.Checked)
                {
                    decimal rateValue = 0;
                    // The rate is read from the label, which the rate text handler keeps in step
                    // with the typed text; an empty label parses as 0.
                    decimal.TryParse(lblOCO1DispRate.Text, out rateValue);

                    var tempProfitLoss = Common.CalculateExpProfitLossByRate(rateValue, masterRate, dealtLots, this.m_decimalPlaces, this.m_SellBuyType, symbolText);

                    // The baseline gets the same "0" text written to the inner box two lines
                    // below, so txtOCO1ExpProfitLoss_TextChanged sees no difference; it is also
                    // inactive in rate mode.
                    strOCO1TempExpProfitLoss = tempProfitLoss.ToString("0");
                    // The commas in "##,##,##,##0" only switch on grouping, and group sizes come
                    // from the current culture, so 1234567 shows as "1,234,567" where groups are
                    // three digits.
                    lblOCO1DispEstProfitLoss.Text = tempProfitLoss.ToString("##,##,##,##0");
                    txtOCO1ExpProfitLoss.Text = tempProfitLoss.ToString("0");
                }
                else if (rdOCO1EstProfitLoss.Checked)
                {
                    decimal valueOf_OCO1ExpProfitLoss = 0;
                    decimal.TryParse(strOCO1TempExpProfitLoss, out valueOf_OCO1ExpProfitLoss);

                    // The rate is derived from the last accepted profit/loss text with the first
                    // leg's fixed condition; an empty or unparsable text counts as 0.
                    var tempRate = Common.CalculateRateByExpProfitLoss(valueOf_OCO1ExpProfitLoss,
                                                       avgDealPrice,
                                                       dealtLots,
                                                       this.m_decimalPlaces,
                                                       this.m_SellBuyType,
                                                       OCO1ExeCondition,
                                                       symbolText);

                    // A derived rate below 0 lies outside the rate input's range, so the label and
                    // inner text are blanked and the value is zeroed; otherwise both show the rate
                    // in the symbol's format.
                    if (tempRate < 0)
                    {
                        this.lblOCO1DispRate.Text = string.Empty;
                        this.nudOCO1Rate.Value = (decimal)(0.0);
                        this.txtOCO1TempRate.Text = string.Empty;
                    }
                    else
                    {
                        lblOCO1DispRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                        txtOCO1TempRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                    }
                }

                // The same derivation for the second leg, with the condition taken from its combo
                // when deriving a rate.
                if (rdOCO2Rate.Checked)
                {
                    decimal rateValue = 0;
                    decimal.TryParse(lblOCO2DispRate.Text, out rateValue);

                    var tempProfitLoss = Common.CalculateExpProfitLossByRate(rateValue, masterRate, dealtLots, this.m_decimalPlaces, this.m_SellBuyType, symbolText);

                    strOCO2TempExpProfitLoss = tempProfitLoss.ToString("0");
                    lblOCO2DispEstProfitLoss.Text = tempProfitLoss.ToString("##,##,##,##0");
                    txtOCO2ExpProfitLoss.Text = tempProfitLoss.ToString("0");
                }
                else if (rdOCO2EstProfitLoss.Checked)
                {
                    decimal valueOf_OCO2ExpProfitLoss = 0;

                    decimal.TryParse(strOCO2TempExpProfitLoss, out valueOf_OCO2ExpProfitLoss);

                    var tempRate = Common.CalculateRateByExpProfitLoss(valueOf_OCO2ExpProfitLoss,
                                                       avgDealPrice,
                                                       dealtLots,
                                                       this.m_decimalPlaces,
                                                       this.m_SellBuyType,
                                                       OCO2ExeCondtion,
                                                       symbolText);

                    if (tempRate < 0)
                    {
                        this.lblOCO2DispRate.Text = string.Empty;
                        this.nudOCO2Rate.Value = (decimal)(0.0);
                        this.txtOCO2TempRate.Text = string.Empty;
                    }
                    else
                    {
                        lblOCO2DispRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                        txtOCO2TempRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                    }
                }
            }
        }

        #endregion
        #endregion

        #region Get and set close condition.
        /// <summary>
        /// Gets the order data.
        /// </summary>
        /// <returns>The current close status.</returns>
        public PackageClosedStatus GetCurrentlyStatus()
        {
            // Captures only the first leg's inputs; the condition is always stored as SellLimit.
            PackageClosedStatus closeStatus = new PackageClosedStatus();
            closeStatus.ExeCondition = (int)(OrderCondition.SellLimit);
            closeStatus.RateCheck = rdOCO1Rate.Checked;
            closeStatus.ExpProfitLossCheck = rdOCO1EstProfitLoss.Checked;
            //init value rate = .00 when open form.
            if (!this.m_isFirstRate)
            {
                // RateValue stays unset until the second leg's first rate seeding has cleared
                // m_isFirstRate.
                closeStatus.RateValue = OCO1Rate;
            }
            closeStatus.ExpProfitLossValue = OCO1EstProfitLoss;
            closeStatus.ExpirationType = OCO1ExpirationType;

            // A null SelectedDayText means no day was picked, and it is stored as a null date.
            if (dtpOCO1Expiration.SelectedDayText == null)
            {
                closeStatus.ExpirationDate = null;
            }
            else
            {
                closeStatus.ExpirationDate = dtpOCO1Expiration.SelectedDayValue.Date;
            }
            // Hour and minute are stored only for the day type, the only type that uses them.
            if (closeStatus.ExpirationType == (int)Expiration.DAY)
            {
                closeStatus.ExpiredHour = this.txtExpireHour.Text;
                closeStatus.ExpiredMinute = this.txtExpireMinute.Text;
            }

            return closeStatus;
        }

        /// <summary>
        /// Sets the close condition.
        /// </summary>
        /// <param name="closeStatus">The order data.</param>
        public void SetCloseStatus(PackageClosedStatus closeStatus)
        {
            // Checking a radio runs its layout handler before the value is written, so the text
            // handler for that mode is active when the inner box text is set and recomputes the
            // other side from it.
            if (closeStatus.RateCheck)
            {
                this.rdOCO1Rate.Checked = true;

                if (!string.IsNullOrEmpty(closeStatus.RateValue))
                {
                    txtOCO1TempRate.Text = CommonUtility.FormatTextBySymbol(closeStatus.RateValue.ToString(), symbolText);
                }
            }
            else
            {
                this.rdOCO1EstProfitLoss.Checked = true;
                if (!string.IsNullOrEmpty(closeStatus.ExpProfitLossValue))
                {
                    // The restored text goes through txtOCO1ExpProfitLoss_TextChanged, so it must
                    // match the profit/loss pattern (optional minus, up to 11 digits) or it
                    // reverts to the previous baseline.
                    txtOCO1ExpProfitLoss.Text = closeStatus.ExpProfitLossValue;
                }
            }

            // Setting the combo first runs cbbOCO1Expiration_SelectedIndexChanged with the old
            // ExpireDate; the branches below then overwrite ExpireDate and the picker from the
            // saved status.
            cbbOCO1Expiration.SelectedValue = closeStatus.ExpirationType;
            if (closeStatus.ExpirationDate == null)
            {
                // With no saved date, the picker is reset to empty and ExpireDate is cleared, so
                // later expiration changes also leave it empty; DAY restores the hour and minute
                // and GTD clears them.
                this.dtpOCO1Expiration.ResetEmptyTime();
                this.ExpireDate = null;
                if (closeStatus.ExpirationType == (int)Expiration.DAY)
                {
                    this.txtExpireHour.Text = closeStatus.ExpiredHour;
                    this.txtExpireMinute.Text = closeStatus.ExpiredMinute;
                }
                else if (closeStatus.ExpirationType == (int)Expiration.GTD)
                {
                    this.txtExpireHour.Text = txtExpireMinute.Text = "";
                }
            }
            else
            {
                // A saved date sets both the picker and ExpireDate to its date part, keeping them
                // in step for later combo changes.
                this.ExpireDate = dtpOCO1Expiration.SelectedDayValue = closeStatus.ExpirationDate.Value.Date;
                if (closeStatus.ExpirationType == (int)Expiration.DAY)
                {
                    this.txtExpireHour.Text = closeStatus.ExpiredHour;
                    this.txtExpireMinute.Text = closeStatus.ExpiredMinute;
                }
                else if (closeStatus.ExpirationType == (int)Expiration.GTD)
                {
                    this.txtExpireHour.Text = this.txtExpireMinute.Text = "";
                }
            }
        }
        #endregion

        #region Button Extend click.

        /// <summary>
        /// Manages Click event of a control
        /// </summary>
        private void btnValueExtend_Click(object sender, EventArgs e)
        {
            // All five extend buttons share this handler, and the sender's Name picks which menu
            // opens, 15 pixels right of the click point inside the button. The args are cast to
            // MouseEventArgs, so the click has to come from the mouse.
            if (!m_IsAutoClose)
            {
                if (((PCButton)sender).Name == btnRateOCO1Value_Extend.Name)
                {
                    ctmnsRateOCO1List.Show(btnRateOCO1Value_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (((PCButton)sender).Name == btnRateOCO2Value_Extend.Name)
                {
                    this.ctmnsRateOCO2List.Show(btnRateOCO2Value_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (((PCButton)sender).Name == btnExpectedProfitLossOCO1Value_Extend.Name)
                {
                    ctmnsExpectedProfitLossOCO1List.Show(btnExpectedProfitLossOCO1Value_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (((PCButton)sender).Name == btnExpectedProfitLossOCO2Value_Extend.Name)
                {
                    this.ctmnsExpectedProfitLossOCO2List.Show(btnExpectedProfitLossOCO2Value_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }
                else if (((PCButton)sender).Name == btnTrailValue_Extend.Name)
                {
                    this.ctmnsTrailList.Show(btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                }

                // m_IsMenuShowed tells ctmnsTrailList_Closed that the menu closing was opened from
                // here.
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the ctmnsTrailList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        private void ctmnsCloseRateList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // All five menus share this handler, and the sender's Name selects the target input.
            // Items whose text parses as an integer add that many steps; other items set a special
            // value.
            int value = 0;

            if (((ContextMenuStrip)sender).Name == ctmnsRateOCO1List.Name)
            {
                if (e.ClickedItem.Text.TryParse(ref value))
                {
                    // One step is 10 to the power -DecimalPlaceFormat, so with 3 decimal places an
                    // item "5" adds 0.001 × 5 = 0.005; a sum above Maximum is capped at Maximum.
                    decimal incrementValue = (decimal)(Math.Pow(10, -nudOCO1Rate.DecimalPlaceFormat)) * value;
                    if (this.nudOCO1Rate.Maximum < this.nudOCO1Rate.Value + incrementValue)
                    {
                        this.nudOCO1Rate.Value = this.nudOCO1Rate.Maximum;
                    }
                    else
                    {
                        this.nudOCO1Rate.Value += incrementValue;
                    }

                    // Step items hide the menu explicitly after changing the value.
                    this.ctmnsRateOCO1List.Close();
                    this.ctmnsRateOCO1List.Visible = false;
                }
                else
                {
                    // A non-numeric item is compared with the localized current-market text: that
                    // item fills in the current bid for a sell or the ask for a buy, and any other
                    // non-numeric item fills in the parent's formatted average dealt price. The
                    // inner text is written before Value.
                    var orderSettingResource = new System.Resources.ResourceManager(typeof(OrderSetting));
                    String strCurrentMarket = orderSettingResource.GetString("OrderSetting_OperationSettingType_CurrentMarket", _parentForm.Culture);
                    if (e.ClickedItem.Text == strCurrentMarket)
                    {
                        if (this.m_SellBuyType == (int)(GeneralDivision.Sell))
                        {
                            this.txtOCO1TempRate.Text = this._parentForm.CurrentBidRate.ToString();
                            this.nudOCO1Rate.Value = this._parentForm.CurrentBidRate;
                        }
                        else
                        {
                            this.txtOCO1TempRate.Text = this._parentForm.CurrentAskRate.ToString();
                            this.nudOCO1Rate.Value = this._parentForm.CurrentAskRate;
                        }
                    }
                    else
                    {
                        this.txtOCO1TempRate.Text = this._parentForm.AvgDealtPriceFormat.ToString();
                        this.nudOCO1Rate.Value = this._parentForm.AvgDealtPriceFormat;
                    }
                }
            }
            else
            {
                if (((ContextMenuStrip)sender).Name == ctmnsRateOCO2List.Name)
                {
                    if (e.ClickedItem.Text.TryParse(ref value))
                    {
                        // Same step handling for the second leg's rate, using its own
                        // DecimalPlaceFormat and Maximum.
                        decimal incrementValue = (decimal)(Math.Pow(10, -nudOCO2Rate.DecimalPlaceFormat)) * value;
                        if (this.nudOCO2Rate.Maximum < this.nudOCO2Rate.Value + incrementValue)
                        {
                            this.nudOCO2Rate.Value = this.nudOCO2Rate.Maximum;
                        }
                        else
                        {
                            this.nudOCO2Rate.Value += incrementValue;
                        }

                        this.ctmnsRateOCO2List.Close();
                        this.ctmnsRateOCO2List.Visible = false;
                    }
                    else
                    {
                        // Same current-market and dealt-price filling as the first leg, written to
                        // the second leg's rate.
                        var orderSettingResource = new System.Resources.ResourceManager(typeof(OrderSetting));
                        String strCurrentMarket = orderSettingResource.GetString("OrderSetting_OperationSettingType_CurrentMarket", _parentForm.Culture);
                        if (e.ClickedItem.Text == strCurrentMarket)
                        {
                            if (this.m_SellBuyType == (int)(GeneralDivision.Sell))
                            {
                                this.txtOCO2TempRate.Text = this._parentForm.CurrentBidRate.ToString();
                                this.nudOCO2Rate.Value = this._parentForm.CurrentBidRate;
                            }
                            else
                            {
                                this.txtOCO2TempRate.Text = this._parentForm.CurrentAskRate.ToString();
                                this.nudOCO2Rate.Value = this._parentForm.CurrentAskRate;
                            }
                        }
                        else
                        {
                            this.txtOCO2TempRate.Text = this._parentForm.AvgDealtPriceFormat.ToString();
                            this.nudOCO2Rate.Value = this._parentForm.AvgDealtPriceFormat;
                        }
                    }
                }
                else //for expected profit loss
                {
                    if (((ContextMenuStrip)sender).Name == ctmnsExpectedProfitLossOCO1List.Name)
                    {
                        if (e.ClickedItem.Text.TryParse(ref value))
                        {
                            // Profit/loss items add the parsed integer directly, since the step is
                            // 1; item "1000" adds 1000, capped at Maximum.
                            if (this.nudOCO1EstProfitLoss.Maximum < this.nudOCO1EstProfitLoss.Value + value)
                            {
                                this.nudOCO1EstProfitLoss.Value = this.nudOCO1EstProfitLoss.Maximum;
                            }
                            else
                            {
                                this.nudOCO1EstProfitLoss.Value += value;
                            }

                            this.ctmnsExpectedProfitLossOCO1List.Close();
                            this.ctmnsExpectedProfitLossOCO1List.Visible = false;
                        }
                        else
                        {
                            // A non-numeric profit/loss item resets the value to 0 and writes
                            // "0.0" to the inner box.
                            this.nudOCO1EstProfitLoss.Value = (decimal)(0.0);
                            this.txtOCO1ExpProfitLoss.Text = "0.0";
                        }
                    }
                    else
                    {
                        if (((ContextMenuStrip)sender).Name == ctmnsExpectedProfitLossOCO2List.Name)
                        {
                            if (e.ClickedItem.Text.TryParse(ref value))
                            {
                                // Second-leg profit/loss steps follow the same rule as the first
                                // leg.
                                if (this.nudOCO2EstProfitLoss.Maximum < this.nudOCO2EstProfitLoss.Value + value)
                                {
                                    this.nudOCO2EstProfitLoss.Value = this.nudOCO2EstProfitLoss.Maximum;
                                }
                                else
                                {
                                    this.nudOCO2EstProfitLoss.Value += value;
                                }

                                this.ctmnsExpectedProfitLossOCO2List.Close();
                                this.ctmnsExpectedProfitLossOCO2List.Visible = false;
                            }
                            else
                            {
                                this.nudOCO2EstProfitLoss.Value = (decimal)(0.0);
                                this.txtOCO2ExpProfitLoss.Text = "0.0";
                            }
                        }
                        else  // for trail
                        {
                            if (((ContextMenuStrip)sender).Name == ctmnsTrailList.Name)
                            {
                                if (e.ClickedItem.Text.TryParse(ref value))
                                {
                                    // Trail steps use the trail input's precision: with 3 decimal
                                    // places an item "10" adds 0.010, capped at the trail Maximum.
                                    decimal incrementValue = (decimal)(Math.Pow(10, -nudOCO2TrailWidth.DecimalPlaceFormat)) * value;
                                    if (this.nudOCO2TrailWidth.Maximum < this.nudOCO2TrailWidth.Value + incrementValue)
                                    {
                                        this.nudOCO2TrailWidth.Value = this.nudOCO2TrailWidth.Maximum;
                                    }
                                    else
                                    {
                                        this.nudOCO2TrailWidth.Value += incrementValue;
                                    }

                                    this.ctmnsTrailList.Close();
                                    this.ctmnsTrailList.Visible = false;
                                }
                                else
                                {
                                    // A non-numeric trail item resets the width to 0 and writes
                                    // "0.0" to the inner box.
                                    this.nudOCO2TrailWidth.Value = (decimal)(0.0);
                                    this.txtOCO2TempTrailWidth.Text = "0.0";
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles the Closed event of the ctmnsTrailList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ToolStripDropDownClosedEventArgs"/> instance containing the event data.</param>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Wired to all five menus' Closed events; once a menu opened from an extend button
            // closes, m_IsAutoClose is cleared so the next button click opens a menu again.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }
        #endregion

        #region Multi language and theme for controls.

        /// <summary>
        /// Inits the input setting.
        /// </summary>
        public void InitInputSetting()
        {
            // Fills the step menus for the two rate buttons, the two profit/loss buttons and the
            // trail button in the parent's culture; ctmnsCloseRateList_ItemClicked parses the item
            // texts these setups create.
            CommonUtility.SetupRateMenu(btnRateOCO1Value_Extend, ctmnsRateOCO1List, _parentForm.Culture);
            CommonUtility.SetupRateMenu(btnRateOCO2Value_Extend, ctmnsRateOCO2List, _parentForm.Culture);
            CommonUtility.SetupAmountMenu(btnExpectedProfitLossOCO1Value_Extend, ctmnsExpectedProfitLossOCO1List, _parentForm.Culture);
            CommonUtility.SetupAmountMenu(btnExpectedProfitLossOCO2Value_Extend, ctmnsExpectedProfitLossOCO2List, _parentForm.Culture);
            CommonUtility.SetupTrailMenu(btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);
        }

        #endregion

        /// <summary>
        /// Gets the data about order/amend (full close).
        /// </summary>
        /// <returns>The OCO1 and OCO2 object.</returns>
        public List<OrderData> GetOrderData()
        {
            // Builds the first leg as OCO1 with the fixed SellLimit condition; callers are
            // expected to run ValidateInputtedInfor first, because the parsing below throws on
            // empty fields.
            OrderData ocO1Order = new OrderData();
            ocO1Order.OrderSubID = (int)(OrderSubID.OCO1);
            ocO1Order.SellBuyType = this.m_SellBuyType;
            ocO1Order.ExeCondition = OCO1ExeCondition;
            // decimal.Parse reads back the text from OCO1Rate under the same culture, then
            // m_FormatDecimalPlaces fixes the digits; with "0.000", 110.5 becomes "110.500".
            ocO1Order.Rate = decimal.Parse(OCO1Rate).ToString(m_FormatDecimalPlaces);

            ocO1Order.ExpirationType = OCO1ExpirationType;

            // GTD sends only the picked day at midnight.
            if (ocO1Order.ExpirationType == (int)(Expiration.GTD))
            {
                ocO1Order.ExpirationDate = OCO1ExpirationDate.Date;
            }
            else if (ocO1Order.ExpirationType == (int)(Expiration.DAY))
            {
                // The day type joins the picked date with the typed hour and minute and 0 seconds;
                // hour "9" and minute "30" give 09:30 on that day. int.Parse throws on empty text,
                // which ValidateInputtedInfor rejects for this type.
                DateTime ocO1ExpirationDate = new DateTime(this.OCO1ExpirationDate.Year
                     , this.OCO1ExpirationDate.Month
                     , this.OCO1ExpirationDate.Day
                     , int.Parse(this.ExpireHourValue)
                     , int.Parse(this.ExpireMinuteValue)
                     , 0
                     );


                ocO1Order.ExpirationDate = ocO1ExpirationDate;
            }
            else
            {
                // Any other expiration type sends no date, matching the hidden date rows.
                ocO1Order.ExpirationDate = null;
            }

            OrderData ocO2Order = new OrderData();
            ocO2Order.OrderSubID = (int)(OrderSubID.OCO2);
            ocO2Order.SellBuyType = this.m_SellBuyType;
            ocO2Order.ExeCondition = OCO2ExeCondition;

            // Only BuyLimit and BidAskStop carry a rate, and only TrailIFree carries a trail
            // width; any other condition leaves both unset.
            switch (ocO2Order.ExeCondition)
            {
                case (int)(OrderCondition.BuyLimit):
                case (int)(OrderCondition.BidAskStop):
                    ocO2Order.Rate = decimal.Parse(OCO2Rate).ToString(m_FormatDecimalPlaces);
                    break;
                case (int)(OrderCondition.TrailIFree):
                    ocO2Order.Trail = decimal.Parse(OCO2Trail).ToString(m_FormatDecimalPlaces);
                    break;
            }
            // The list always holds the first leg and then the second.
            return new List<OrderData> { ocO1Order, ocO2Order };
        }

        #region Checked change and key press event of controls.

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO1Rate_CheckedChanged(object sender, EventArgs e)
        {
            // Both first-leg radios route here, so switching modes runs the layout once per radio.
            this.ShowHideOCO1ControlByRadio();
        }

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO1ExpProfitLoss_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowHideOCO1ControlByRadio();
        }

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO1RateDiff_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowHideOCO1ControlByRadio();
        }

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO2Rate_CheckedChanged(object sender, EventArgs e)
        {
            // Both second-leg radios route here, so switching modes runs the second leg's layout
            // once per radio.
            this.ShowHideOCO2ControlByRadio();
        }

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO2ProfitLoss_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowHideOCO2ControlByRadio();
        }

        /// <summary>
        /// Manages Checked Changed event of a control
        /// </summary>
        private void rdOCO2RateDiff_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowHideOCO2ControlByRadio();
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO1Rate_Click(object sender, EventArgs e)
        {
            // The rate label replaces the rate input in profit/loss mode; clicking it switches the
            // first leg back to rate mode.
            rdOCO1Rate.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO1ExpProfitLoss_Click(object sender, EventArgs e)
        {
            rdOCO1EstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO2Rate_Click(object sender, EventArgs e)
        {
            // Same for the second leg: clicking its rate label returns it to rate mode.
            rdOCO2Rate.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO2ExpProfitLoss_Click(object sender, EventArgs e)
        {
            rdOCO2EstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtOCO1ExpProfitLoss_TextChanged(object sender, EventArgs e)
        {
            // Reacts only while profit/loss mode is on and the text differs from the last accepted
            // value, so the handler ignores its own reverts and the text UpdateCalculate writes in
            // rate mode.
            if ((txtOCO1ExpProfitLoss.Text != strOCO1TempExpProfitLoss) && (rdOCO1EstProfitLoss.Checked))
            {
                string strValue = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpExpProfitLoss);
                // Text that fails the profit/loss pattern, such as "12a" or a 12-digit number, is
                // replaced with the last accepted text, and the caret goes back to startIndex, the
                // position saved by a KeyDown handler.
                if (!reg.IsMatch(strValue))
                {
                    txtOCO1ExpProfitLoss.Text = strOCO1TempExpProfitLoss;
                    txtOCO1ExpProfitLoss.SelectionStart = startIndex;
                }
                else
                {
                    // Accepted text becomes the new baseline; the rate is then recomputed from it
                    // with AvgDealtPrice and the close lot count, and an empty text counts as 0.
                    strOCO1TempExpProfitLoss = txtOCO1ExpProfitLoss.Text;

                    if (txtOCO1ExpProfitLoss.Text == string.Empty)
                    {
                        txtOCO1ExpProfitLoss.Text = string.Empty;
                    }

                    //re-calculate rate.
                    decimal mRate = _parentForm.AvgDealtPrice;
                    decimal dealtLots = _parentForm.CloseLotNumber;

                    decimal valueOf_OCO1ExpProfitLoss = 0;
                    decimal.TryParse(strOCO1TempExpProfitLoss, out valueOf_OCO1ExpProfitLoss);

                    decimal tempRate = Common.CalculateRateByExpProfitLoss(valueOf_OCO1ExpProfitLoss,
                                                       mRate,
                                                       dealtLots,
                                                       m_decimalPlaces,
                                                       this.m_SellBuyType,
                                                       OCO1ExeCondition,
                                                       symbolText);

                    // A negative derived rate blanks both the label and the rate's inner text
                    // instead of showing a value below the input's minimum.
                    if (tempRate < 0)
                    {
                        lblOCO1DispRate.Text = string.Empty;
                        txtOCO1TempRate.Text = string.Empty;
                    }
                    else
                    {
                        // Writing the rate's inner text raises txtOCO1TempRate_TextChanged, which
                        // does nothing here because rate mode is off.
                        lblOCO1DispRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                        txtOCO1TempRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                    }

                    // The profit/loss label echoes the typed text as is, without grouping.
                    lblOCO1DispEstProfitLoss.Text = txtOCO1ExpProfitLoss.Text;
                }
            }
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtOCO1TempRate_TextChanged(object sender, EventArgs e)
        {
            // Reacts only while rate mode is on and the text differs from the rate label, which
            // holds the last accepted rate; writes that already match the label pass through.
            if ((txtOCO1TempRate.Text != lblOCO1DispRate.Text) && (rdOCO1Rate.Checked))
            {
                string strValue = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpRate);
                // With 3 decimal places, "110.1234" fails the rate pattern and the text reverts to
                // the label's value, with the caret restored to startIndex.
                if (!reg.IsMatch(strValue))
                {
                    txtOCO1TempRate.Text = lblOCO1DispRate.Text;
                    txtOCO1TempRate.SelectionStart = startIndex;
                }
                else
                {
                    // The label takes the new text first, so the comparison above already holds if
                    // the text is written again during this pass.
                    lblOCO1DispRate.Text = txtOCO1TempRate.Text;
                    if (txtOCO1TempRate.Text == string.Empty)
                    {
                        txtOCO1TempRate.Text = string.Empty;
                    }
                    //re-calculate rate.
                    decimal mRate = _parentForm.AvgDealtPrice;
                    decimal dealtLots = _parentForm.CloseLotNumber;

                    decimal rateValue = 0;
                    decimal.TryParse(lblOCO1DispRate.Text, out rateValue);

                    // The profit/loss is derived from the typed rate with AvgDealtPrice and the
                    // close lot count; an unparsable rate counts as 0.
                    var tempProfitLoss = Common.CalculateExpProfitLossByRate(rateValue, mRate, dealtLots, m_decimalPlaces, this.m_SellBuyType, symbolText);

                    // "#########0.0" gives one decimal, so 1500 becomes "1500.0"; the baseline is
                    // set before the inner box so the profit/loss handler sees no change, and it
                    // is inactive in rate mode anyway.
                    strOCO1TempExpProfitLoss = tempProfitLoss.ToString("#########0.0");

                    lblOCO1DispEstProfitLoss.Text = tempProfitLoss.ToString("##,##,##,##0");
                    txtOCO1ExpProfitLoss.Text = tempProfitLoss.ToString("#########0.0");
                    // The label is rewritten last in the symbol's format from the parsed value, so
                    // the next keystroke is compared against the formatted text.
                    lblOCO1DispRate.Text = CommonUtility.FormatTextBySymbol(rateValue.ToString(), symbolText);
                }
            }
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtOCO2TempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // Validates only while nudOCO2TrailWidth reports Focused, so writes made while it is
            // not focused, such as seeding or menu steps, are not checked; strOCO2TempTrailWidth
            // holds the last accepted text.
            if ((txtOCO2TempTrailWidth.Text != strOCO2TempTrailWidth) && (this.nudOCO2TrailWidth.Focused))
            {
                string strValue = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpTrailWidth);
                // With 3 decimal places "12.3456" fails the trail pattern and reverts to the last
                // accepted text.
                if (!reg.IsMatch(strValue))
                {
                    txtOCO2TempTrailWidth.Text = strOCO2TempTrailWidth;
                    txtOCO2TempTrailWidth.SelectionStart = startIndex;
                }
                else
                {
                    strOCO2TempTrailWidth = txtOCO2TempTrailWidth.Text;
                    if (txtOCO2TempTrailWidth.Text == string.Empty)
                    {
                        txtOCO2TempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtOCO2ExpProfitLoss_TextChanged(object sender, EventArgs e)
        {
            // Second-leg counterpart of the first leg's profit/loss handler, with the same
            // baseline guard and revert.
            if ((txtOCO2ExpProfitLoss.Text != strOCO2TempExpProfitLoss) && (rdOCO2EstProfitLoss.Checked))
            {
                string strValue = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpExpProfitLoss);
                if (!reg.IsMatch(strValue))
                {
                    txtOCO2ExpProfitLoss.Text = strOCO2TempExpProfitLoss;
                    txtOCO2ExpProfitLoss.SelectionStart = startIndex;
                }
                else
                {
                    strOCO2TempExpProfitLoss = txtOCO2ExpProfitLoss.Text;
                    if (txtOCO2ExpProfitLoss.Text == string.Empty)
                    {
                        txtOCO2ExpProfitLoss.Text = string.Empty;
                    }

                    //re-calculate rate.
                    decimal mRate = _parentForm.AvgDealtPrice;
                    decimal dealtLots = _parentForm.CloseLotNumber;

                    decimal valueOf_OCO2ExpProfitLoss = 0;
                    decimal.TryParse(strOCO2TempExpProfitLoss, out valueOf_OCO2ExpProfitLoss);

                    // The second leg's rate is derived with the condition currently selected in
                    // its combo.
                    decimal tempRate = Common.CalculateRateByExpProfitLoss(valueOf_OCO2ExpProfitLoss,
                                                       mRate,
                                                       dealtLots,
                                                       m_decimalPlaces,
                                                       this.m_SellBuyType,
                                                       OCO2ExeCondtion,
                                                       symbolText);

                    if (tempRate < 0)
                    {
                        lblOCO2DispRate.Text = string.Empty;
                        txtOCO2TempRate.Text = string.Empty;
                    }
                    else
                    {
                        lblOCO2DispRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                        txtOCO2TempRate.Text = CommonUtility.FormatTextBySymbol(tempRate.ToString(), symbolText);
                    }

                    lblOCO2DispEstProfitLoss.Text = txtOCO2ExpProfitLoss.Text;
                }
            }
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtOCO2TempRate_TextChanged(object sender, EventArgs e)
        {
            // Second-leg counterpart of the first leg's rate handler, guarded by rate mode and the
            // rate label.
            if ((txtOCO2TempRate.Text != lblOCO2DispRate.Text) && (rdOCO2Rate.Checked))
            {
                string strValue = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpRate);
                if (!reg.IsMatch(strValue))
                {
                    txtOCO2TempRate.Text = lblOCO2DispRate.Text;
                    txtOCO2TempRate.SelectionStart = startIndex;
                }
                else
                {
                    lblOCO2DispRate.Text = txtOCO2TempRate.Text;
                    if (txtOCO2TempRate.Text == string.Empty)
                    {
                        txtOCO2TempRate.Text = string.Empty;
                    }
                    //re-calculate rate.
                    decimal masterRate = _parentForm.AvgDealtPrice;
                    decimal dealtLots = _parentForm.CloseLotNumber;

                    decimal rateValue = 0;

                    decimal.TryParse(lblOCO2DispRate.Text, out rateValue);

                    var tempProfitLoss = Common.CalculateExpProfitLossByRate(rateValue, masterRate, dealtLots, m_decimalPlaces, this.m_SellBuyType, symbolText);

                    // Here the baseline and inner box use "##,##,##,##0", so they carry culture
                    // group separators, for example "1,500".
                    strOCO2TempExpProfitLoss = tempProfitLoss.ToString("##,##,##,##0");

                    lblOCO2DispEstProfitLoss.Text = tempProfitLoss.ToString("##,##,##,##0");
                    txtOCO2ExpProfitLoss.Text = tempProfitLoss.ToString("##,##,##,##0");
                    lblOCO2DispRate.Text = CommonUtility.FormatTextBySymbol(rateValue.ToString(), symbolText);
                }
            }
        }

        /// <summary>
        /// Manages KeyDown event of a control
        /// </summary>
        private void nudOCO1Rate_KeyDown(object sender, EventArgs e)
        {
            // Records the caret before the key is applied, so a rejected edit in a text handler
            // can put the caret back where it was.
            startIndex = txtOCO1TempRate.SelectionStart;
        }

        /// <summary>
        /// Manages KeyDown event of a control
        /// </summary>
        private void nudOCO1ExpProfitLoss_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtOCO1ExpProfitLoss.SelectionStart;
        }

        /// <summary>
        /// Manages KeyDown event of a control
        /// </summary>
        private void nudOCO2Rate_KeyDown(object sender, KeyEventArgs e)
        {
            // Same caret capture for the second leg's rate box.
            startIndex = txtOCO2TempRate.SelectionStart;
        }

        /// <summary>
        /// Manages KeyDown event of a control
        /// </summary>
        private void nudOCO2ExpProfitLoss_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtOCO2ExpProfitLoss.SelectionStart;
        }

        /// <summary>
        /// Manages KeyDown event of a control
        /// </summary>
        private void nudOCO2TrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            // Same caret capture for the trail width box.
            startIndex = txtOCO2TempTrailWidth.SelectionStart;
        }
        #endregion

        #region Event handler.

        /// <summary>
        /// Manages Load event of a control
        /// </summary>
        private void CtrlIFOCOSpecifiedClose_Load(object sender, EventArgs e)
        {
            // The flag set at the end of Init keeps setup from repeating; if Init returned early,
            // the flag stays false.
            if (!m_IsLoadComplete)
            {
                Init();
                // Order matters: Init sets precision and defaults, InitInputSetting fills the step
                // menus, and then both layouts are applied again with the final values.
                InitInputSetting();
                ShowHideOCO1ControlByRadio();
                ShowHideOCO2ControlByRadio();
            }
        }

        /// <summary>
        /// Manages SelectedIndexChanged event of a control
        /// </summary>
        private void cbbOCO1Expiration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout is suspended on both rows while their visibility changes, then resumed so the
            // flow panel lays them out again.
            this.panelOCO1dtpExpiration.SuspendLayout();
            this.pnlExpireTime.SuspendLayout();
            this.ShowHideControlsByExpiration();
            this.panelOCO1dtpExpiration.ResumeLayout();
            this.pnlExpireTime.ResumeLayout();
            // The picker is restored from ExpireDate, which dtpOCO1Expiration_ValueChanged keeps,
            // so switching between day and GTD keeps the chosen date; with no date it is cleared.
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

        /// <summary>
        /// Manages SelectedIndexChanged event of a control
        /// </summary>
        private void cbbOCO2ExeCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the limit/stop or trail row for the new condition and seeds that row once.
            this.ShowHideOCO2ControlByExeCondition();
        }

        /// <summary>
        /// Validates the inputted infor.
        /// </summary>
        /// <returns>True when the inputted information is valid.</returns>
        public bool ValidateInputtedInfor()
        {
            // Checks run in a fixed order, and the first failure shows its localized message with
            // the form title and returns false; every message uses the "txtOCO1Rate" key.
            var orderAlertMessageResource = new System.Resources.ResourceManager(typeof(OrderMessages));
            var info = _parentForm.Culture;
            String strFormTitle = orderAlertMessageResource.GetString("OrderMessages_FormTitle", info);
            string strAlertMsg = "";
            // The first leg's rate must be above 0 with non-empty inner text and label; a label
            // reading exactly "0.0" also fails.
            if ((nudOCO1Rate.Value <= decimal.Zero) || (txtOCO1TempRate.Text.Equals(string.Empty))
                 || (lblOCO1DispRate.Text.Equals(string.Empty)) || (lblOCO1DispRate.Text.Equals("0.0")))
            {
                strAlertMsg = orderAlertMessageResource.GetString("OrderMessages_OCO1Rate", info);
                CommonUtility.ShowMessage(strFormTitle, "txtOCO1Rate", strAlertMsg, _parentForm);
                return false;

            }

            // Day and GTD need a picked day, meaning a non-null SelectedDayText; the day type also
            // needs both hour and minute, which GetOrderData parses.
            if (this.OCO1ExpirationType == (int)(Expiration.DAY) || OCO1ExpirationType == (int)(Expiration.GTD))
            {
                if (dtpOCO1Expiration.SelectedDayText == null)
                {
                    strAlertMsg = orderAlertMessageResource.GetString("OrderMessages_OCO1FormatGTDEDate", info);
                    CommonUtility.ShowMessage(strFormTitle, "txtOCO1Rate", strAlertMsg, _parentForm);
                    return false;
                }

                if (OCO1ExpirationType == (int)(Expiration.DAY))
                {
                    if (string.IsNullOrEmpty(txtExpireHour.Text) || string.IsNullOrEmpty(txtExpireMinute.Text))
                    {
                        strAlertMsg = orderAlertMessageResource.GetString("OrderMessages_OCO1_ExpireTime_Invalid", info);
                        CommonUtility.ShowMessage(strFormTitle, "txtOCO1Rate", strAlertMsg, _parentForm);
                        return false;
                    }
                }
            }


            // The second leg's rate is checked only for BuyLimit and BidAskStop, the conditions
            // for which GetOrderData sends a rate.
            if (OCO2ExeCondition == (int)(OrderCondition.BuyLimit) || OCO2ExeCondition == (int)(OrderCondition.BidAskStop))
            {
                if ((nudOCO2Rate.Value <= decimal.Zero) || (txtOCO2TempRate.Text.Equals(string.Empty)) ||
                    (lblOCO2DispRate.Text.Equals(string.Empty)) || (lblOCO2DispRate.Text.Equals("0.0")))
                {
                    strAlertMsg = orderAlertMessageResource.GetString("OrderMessages_OCO2Rate", info);
                    CommonUtility.ShowMessage(strFormTitle, "txtOCO1Rate", strAlertMsg, _parentForm);
                    return false;
                }

            }

            // A trail order needs a width above 0.
            if (OCO2ExeCondition == (int)(OrderCondition.TrailIFree))
            {
                if (nudOCO2TrailWidth.Value <= decimal.Zero)
                {
                    strAlertMsg = orderAlertMessageResource.GetString("OrderMessages_OCO2TrailWidth", info);
                    CommonUtility.ShowMessage(strFormTitle, "txtOCO1Rate", strAlertMsg, _parentForm);
                    return false;
                }
            }

            // All checks passed, so GetOrderData can build both legs.
            return true;
        }
        /// <summary>
        /// Manages ValueChanged event of a control
        /// </summary>
        private void dtpOCO1Expiration_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the picked day so cbbOCO1Expiration_SelectedIndexChanged can restore it after
            // the expiration type changes.
            this.ExpireDate = this.dtpOCO1Expiration.SelectedDayValue;
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            // Text that Common.IsNumber rejects, for example pasted text, is cleared; KeyPress
            // already blocks typed non-digits.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            // With MaxLength 2, values from 24 to 99 are clamped to "23", so "57" becomes "23";
            // empty text is allowed here and caught by ValidateInputtedInfor.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
            {
                ((TextBox)sender).Text = "23";
            }
        }

        /// <summary>
        /// Manages KeyPress event of a textbox
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and control characters such as Backspace; setting Handled drops any
            // other keystroke.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Manages TextChanged event of a textbox
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            // Values from 60 to 99 are clamped to "59"; empty text is left for
            // ValidateInputtedInfor.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
            {
                ((TextBox)sender).Text = "59";
            }
        }

        /// <summary>
        /// Manages KeyPress event of a textbox
        /// </summary>
        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        #endregion

        #region Manage theme.
        /// <summary>
        /// Sets the themes.
        /// </summary>
        private void SetThemes()
        {
            // Copies the selected theme's main back color to the panels, its price foreground
            // color to labels and radios, and its column-header font to labels and inputs, reading
            // Define.CurrentUserSetting on each call.
            this.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.flPanelContainer1.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.flPanelContainer2.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            //OCO2 Common.
            this.panelOCO2Common.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO1DispExeCondition.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO2ExeConditionTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO2SellBuyTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            //OCO2 Limit/Stop.
            this.panelOCO2Limit_Stop.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;

            //OCO2 Expiration
            this.panelOCO2Expiration.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO2DispExpiration.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO2ExpirationTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            //OCO1 Common.
            this.flPanelContainer.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.panelOCO1Common.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO1DispSellBuy.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO1ExeConditionTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO1SellBuyTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            //OCO1 Limit/Stop.
            this.panelOCO1Limit_Stop.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.rdOCO1Rate.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.rdOCO1EstProfitLoss.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO1DispRate.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;

            //OCO1 Expiration
            this.panelOCO1Expiration.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO1ExpirationTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;

            this.panelOCO1dtpExpiration.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            // OCO2 Common.
            this.lblOCO2DisSellBuy.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;

            //OCO2 Limit/Stop.
            this.rdOCO2Rate.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.rdOCO2EstProfitLoss.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblOCO2DispRate.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            //OCO2 Trail witdh
            this.panel0C02TrailWidth.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO2TrailWidthTitle.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.flPanelOCO2LimitStop_Trail.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;

            //OCO1 ProfitLoss
            this.flOCO1PanelProfitLoss.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.panelExpOCO1ProfitLossLabel.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO1DispEstProfitLoss.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.panellUnitLabel.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO1Unit.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            //OCO2 ProfitLoss
            this.flowLayoutPanel1.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.panelOCO2ExpProfitLossLabel.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO2DispEstProfitLoss.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.panel2.BackColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.MainBackColor;
            this.lblOCO2Unit.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblExpireHour.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            this.lblExpireMinute.ForeColor = Define.CurrentUserSetting.StyleSetting.SelectedTheme.PriceGenenralForeColor;
            #region Set font for controls.
            this.lblOCO1DispExeCondition.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2ExeConditionTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2SellBuyTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2DispExpiration.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2ExpirationTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1DispSellBuy.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1ExeConditionTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1SellBuyTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.rdOCO1Rate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.rdOCO1EstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1DispRate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1ExpirationTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            // OCO2 Common.
            this.lblOCO2DisSellBuy.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;

            //OCO2 Limit/Stop.
            this.rdOCO2Rate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.rdOCO2EstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2DispRate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2TrailWidthTitle.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1DispEstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO1Unit.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2DispEstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblOCO2Unit.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblExpireHour.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.lblExpireMinute.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;

            // The title controls expose a Label whose font is set directly.
            this.userOCO1CtrlTitle.Label.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.userOCO2CtrlTitle.Label.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.nudOCO1Rate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.nudOCO1EstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.cbbOCO1Expiration.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.dtpOCO1Expiration.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.cbbOCO2ExeCondition.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.nudOCO2Rate.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            this.nudOCO2EstProfitLoss.Font = Define.CurrentUserSetting.StyleSetting.SelectedTheme.ColumnHeaderFont;
            #endregion
        }

        /// <summary>
        /// any implicit or explicit interface implementations
        /// This method sets the Tooltip state.
        /// </summary>
        /// <param name="enable">If set to <c>true</c> [enable].</param>
        public override void Tooltip(bool enable)
        {
            // Stores the flag that ActiveToolTipOnControls reads on mouse enter and applies it at
            // once.
            base.Tooltip(enable);
            _enableToolTip = enable;
            toolTipOCOCloseCtrl.Active = enable;
        }

        /// <summary>
        /// any implicit or explicit interface implementations
        /// </summary>
        // To call this method <Show>, must be implemented by ToolTip properties <ShowAlway> = <true>
        public void ShowToolTipOnDatePicker(Penguin.Controls.Components.PDateTimePicker datePicker)
        {
            // Shows the picker's tooltip text registered in Init for 5000 ms, just below the
            // picker (its height + 2) at the cursor hotspot's X offset, and remembers the control
            // for HideToolTipOnDatePicker.
            Control control = datePicker;
            string message = toolTipOCOCloseCtrl.GetToolTip(control);
            int locationX = Cursor.Current.HotSpot.X;
            int locationY = datePicker.Height + 2;

            toolTipOCOCloseCtrl.Show(message, control, locationX, locationY, 5000);
            m_CurrentToolTipControl = control;
        }

        /// <summary>
        /// any implicit or explicit interface implementations
        /// </summary>
        public void HideToolTipOnDatePicker(Penguin.Controls.Components.PDateTimePicker datePicker)
        {
            // Hides only a tooltip this control showed, then forgets the control so a repeated
            // hide does nothing.
            if (m_CurrentToolTipControl != null)
            {
                toolTipOCOCloseCtrl.Hide(m_CurrentToolTipControl);
            }
            m_CurrentToolTipControl = null;
        }
        #endregion

        #region Apply Language
        /// <summary>
        /// any implicit or explicit interface implementations
        /// This method sets the control to the specified language.
        /// </summary>
        /// <param name="info">The info.</param>
        public override void ApplyLanguage(CultureInfo info)
        {
            // Reloads every caption from the Order resources for the given culture; both legs
            // reuse the same keys for shared captions.
            base.ApplyLanguage(info);
            System.Resources.ResourceManager orderLanguage = new System.Resources.ResourceManager(typeof(Order));
            this.userOCO1CtrlTitle.Label.Text = orderLanguage.GetString("Order_OCO1CtrlTitle", info);
            this.lblOCO1SellBuyTitle.Text = orderLanguage.GetString("Order_SellBuyType", info);
            this.lblOCO1ExeConditionTitle.Text = orderLanguage.GetString("Order_ExeCondition", info);
            this.rdOCO1Rate.Text = orderLanguage.GetString("Order_Rate", info);
            this.rdOCO1EstProfitLoss.Text = orderLanguage.GetString("Order_ExpectedProfitLoss", info);
            this.lblOCO1Unit.Text = orderLanguage.GetString("Order_Unit", info);
            this.lblOCO1ExpirationTitle.Text = orderLanguage.GetString("Order_Expiration", info);
            this.userOCO2CtrlTitle.Label.Text = orderLanguage.GetString("Order_OCO2CtrlTitle", info);
            this.lblOCO2SellBuyTitle.Text = orderLanguage.GetString("Order_SellBuyType", info);
            // The second leg's side and expiration rows both show the close-position text instead
            // of a side or a date.
            this.lblOCO2DisSellBuy.Text = orderLanguage.GetString("Order_ClosePosition", info);
            this.lblOCO2ExeConditionTitle.Text = orderLanguage.GetString("Order_ExeCondition", info);
            this.rdOCO2Rate.Text = orderLanguage.GetString("Order_Rate", info);
            this.rdOCO2EstProfitLoss.Text = orderLanguage.GetString("Order_ExpectedProfitLoss", info);
            this.lblOCO2Unit.Text = orderLanguage.GetString("Order_Unit", info);
            this.lblOCO2TrailWidthTitle.Text = orderLanguage.GetString("Order_TrailWidth", info);
            this.lblOCO2ExpirationTitle.Text = orderLanguage.GetString("Order_Expiration", info);
            this.lblOCO2DispExpiration.Text = orderLanguage.GetString("Order_ClosePosition", info);
            this.lblExpireHour.Text = orderLanguage.GetString("Order_ExpireHour", info);
            this.lblExpireMinute.Text = orderLanguage.GetString("Order_ExpireMinute", info);

            // The picker applies its own language for its calendar texts.
            dtpOCO1Expiration.ApplyLanguage(info);
        }
        #endregion

        #region Apply Theme

        /// <summary>
        /// This method sets the control to the specified theme.
        /// </summary>
        /// <param name="theme">The theme.</param>
        public override void ApplyTheme(int theme)
        {
            // Only the base control and the date picker receive the theme number here; the colors
            // and fonts from SetThemes are not reapplied.
            base.ApplyTheme(theme);
            dtpOCO1Expiration.ApplyTheme(theme);
        }
        #endregion

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO1DispEstProfitLoss_Click(object sender, EventArgs e)
        {
            // Clicking the first leg's profit/loss label switches that leg to profit/loss mode.
            rdOCO1EstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO1Unit_Click(object sender, EventArgs e)
        {
            // The unit label beside it does the same.
            rdOCO1EstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO2DispEstProfitLoss_Click(object sender, EventArgs e)
        {
            // Clicking the second leg's profit/loss label switches it to profit/loss mode.
            rdOCO2EstProfitLoss.Checked = true;
        }

        /// <summary>
        /// Manages Click event of a label
        /// </summary>
        private void lblOCO2Unit_Click(object sender, EventArgs e)
        {
            // The second leg's unit label does the same.
            rdOCO2EstProfitLoss.Checked = true;
        }
    }
}
