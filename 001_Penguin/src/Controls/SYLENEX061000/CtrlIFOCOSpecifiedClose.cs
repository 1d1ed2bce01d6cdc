/*
 * Edits an existing two-leg close order: the first leg is the first entry in the parent form's
 * order list whose method is a specified-rate or trail close, and the second leg is the first OCO
 * close entry. Each leg's rate, trail width and expiration are loaded into panels, radio buttons
 * and two RatePLAndRateDiff controls. Setup waits for the Load event, which fills the radio-button
 * arrays and runs Init once to set option tags, the date range, both legs and the rate controls.
 * During editing, CheckedChanged and TextChanged handlers show or hide panels, limit what can be
 * typed and recalculate. ValidateInputtedInfor checks the inputs, and SaveChangeData writes them
 * back into a ChangeOrderParas and reports whether anything differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using static Penguin.AppCode.Common;
using Penguin.Forms;
using Penguin.Properties;
using Penguin.AppCode;
using Penguin.Languages;
using Penguin.AppCode.Data;
using Setting = Penguin.AppCode.Data.Setting;
using System.Globalization;
using System.Text.RegularExpressions;
using AppEnvironment = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.SYLENEX061000 {
    /// <summary>
    /// Implements IPDateTimePickerDelegate so the expiration picker, once Init assigns this control
    /// as its Delegate, can call back into ShowToolTipOnDatePicker and HideToolTipOnDatePicker.
    /// </summary>
    public class CtrlIFOCOSpecifiedClose : ControlBase, IPDateTimePickerDelegate {
        #region variables
        /// <summary>
        /// Set to true while timer1 is counting down a manually shown tooltip, and cleared when
        /// that tooltip is hidden.
        /// </summary>
        public bool _isTimer = false;
        /// <summary>
        /// Counts timer1 ticks for the current manual tooltip; timer1_Tick resets it to 0 when the
        /// count reaches 3.
        /// </summary>
        public int _second = 0;
        /// <summary>
        /// While false, panelOCO2Common_MouseMove shows no new tooltip; it becomes false after the
        /// timer hides one and true again once the mouse leaves or moves onto an empty spot.
        /// </summary>
        public bool _isShowed = false;
        /// <summary>
        /// Tag values given in order to the four expiration radio buttons by
        /// InitDataForCbbExpiration, so it must hold exactly as many entries as expirationInputs.
        /// </summary>
        private readonly int[] usedExpirations = { 3, 1, 8, 6 };

        /// <summary>
        /// Tag values for the three second-leg condition buttons, in button order;
        /// InitDataForCbbOCO2ExeCondition indexes conditionInputs with this array's length, so the
        /// two must stay the same size.
        /// </summary>
        private readonly int[] usedExeConditionsOCO2 = new int[]
                                                           {
                                                               Common.Specified_close,
                                                               Common.Trail_close,
                                                               Common.BidAskStopOrder
                                                           };

        /// <summary>
        /// Inner edit box of nudOCO1TrailWidth, taken from its Controls collection in the
        /// constructor, whose TextChanged event runs the trail-width regex check.
        /// </summary>
        private TextBox txtOCO1TempTrailWidth;
        /// <summary>
        /// Last first-leg trail text that passed the regex; a rejected edit puts this text back. It
        /// starts as null.
        /// </summary>
        private string strOCO1TempTrailWidth;
        private TextBox txtOCO2TempTrailWidth;
        private string strOCO2TempTrailWidth;
        /// <summary>
        /// Regex for trail-width text, built from the pair's decimal places by
        /// SetDecimalPlacesForCombobox and shared by both trail boxes.
        /// </summary>
        private string strExpTrailWidth;
        /// <summary>
        /// Caret position saved on KeyDown by whichever trail box has focus, so a rejected edit can
        /// put the caret back where it was.
        /// </summary>
        private int startIndex;
        private int m_defaultValueOfPipLarge = 100;
        private bool isShowBidAskStop;
        /// <summary>
        /// First-leg order parameters found by SetDataForControls. Init, UpdateCalculate and
        /// ApplyLanguage read them without a null check.
        /// </summary>
        private OrderParas m_OCO1Paras;
        /// <summary>
        /// Second-leg order parameters. They stay null when the list holds no OCO close entry, and
        /// ShowHideOCO2ControlByExeCondition checks for that.
        /// </summary>
        private OrderParas m_OCO2Paras;
        /// <summary>
        /// Position dealing price captured in Init. UpdateCalculate uses it unless the parent
        /// form's CalculateByCurrentRate is 0.
        /// </summary>
        private decimal m_dealingPrice;
        private int m_decimalPlaces;
        private string symbolText;
        /// <summary>
        /// The control whose tooltip is currently shown by hand, either the date picker or a
        /// disabled child of panelOCO2Common. The MouseMove path shows a new tip only while this is
        /// null.
        /// </summary>
        private Control _currentToolTipControl = null;
        private bool _enableToolTip;

        /// <summary>
        /// Filled in the Load handler in the order condition1, condition2, condition3. Until then
        /// every entry is null, so OCO2ExeCondtion must not be used before Load.
        /// </summary>
        private RadioButton[] conditionInputs = new RadioButton[3];
        /// <summary>
        /// Filled in the Load handler with expire1 to expire4. ExpirationOCO1 reads these entries,
        /// so it also needs Load to have run.
        /// </summary>
        private RadioButton[] expirationInputs = new RadioButton[4];
        /// <summary>
        /// Set at the very end of Init. The Load handler checks it so the arrays are filled and
        /// Init runs only once.
        /// </summary>
        private bool m_IsLoadComplete = false;
        /// <summary>
        /// Last date chosen or loaded for the expiration. When the expiration type changes, the
        /// handler puts this date back into the picker; null means the picker is cleared.
        /// </summary>
        DateTime? ExpireDate = null;
        private Penguin.Forms.HRSFX061000 _parentForm;
        /// <summary>
        /// Set when the trail preset menu is opened from btnTrailValue_Extend.
        /// ctmnsTrailList_Closed checks it before resetting m_IsAutoClose.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;
        #endregion

        #region designer variables
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flPanelMain;
        private Label lblOCO1DispExeCondition;
        private Label lblOCO1ExeConditionTitle;
        private ToolTip toolTipIfOCO;
        private System.Windows.Forms.Timer timer1;
        private Label labelOCO1Title;
        private Label labelOCO2Title;
        private Label lblOCO1Expiration;
        private FlowLayoutPanel expirationFlowPanel;
        private PCRadioButton expire1RadButton;
        private PCRadioButton expire2RadButton;
        private PCRadioButton expire3RadButton;
        private PCRadioButton expire4RadButton;
        private PCNumericUpDown nudOCO1TrailWidth;
        private Label lblOCO1TrailWidthTitle;
        private FlowLayoutPanel conditionFlowPanel;
        private PCRadioButton condition1RadButton;
        private PCRadioButton condition2RadButton;
        private PCRadioButton condition3RadButton;
        private Label lblExeCondition2;
        private PCButton btnTrailValue_1;
        private PCButton btnTrailValue_3;
        private PCNumericUpDown nudOCO2TrailWidth;
        private Label lblOCO2TrailWidthTitle;
        private PCButton btnTrailValue_2;
        private TextBox txtExpireMinute;
        private PDateTimePicker dtpOCO1Expiration;
        private TextBox txtExpireHour;
        private Label lblExpireMinute;
        private Label lblExpireHour;
        private PCButton clearTrailButtonOCO1;
        private PCButton subTrailButtonOCO1;
        private PCButton addTrailButtonOCO1;
        private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlOCO1RatePLAndRateDiff;
        private CustomPanel panelOCO2Common;
        private CustomPanel panelOCO1Common;
        private CustomPanel panelOCO1Limit_Stop;
        private CustomPanel panelOCO1Expiration;
        private CustomPanel panel0C01TrailWidth;
        private CustomPanel panelOCO2Limit_Stop;
        private CustomPanel panel0C02TrailWidth;
        private CustomPanel panelOCO1dtpExpiration;
        private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlOCO2RatePLAndRateDiff;
        private PCCircleButton btnTrailValue_Extend;
        private ContextMenuStrip ctmnsTrailList;
        #endregion

        #region properties
        /// <summary>
        /// Returns the integer Tag of the first checked expiration button, or -1 when none is
        /// checked. The setter checks the first button whose boxed int Tag equals the value; if no
        /// Tag matches, the current selection stays as it is.
        /// </summary>
        public int ExpirationOCO1 {
            get {
                int result = -1;
                for (int i = 0; i < expirationInputs.Length; ++i) {
                    if (expirationInputs[i].Checked) {
                        int.TryParse(expirationInputs[i].Tag.ToString(), out result);
                        break;
                    }
                }

                return result;
            }
            set {
                for (int i = 0; i < expirationInputs.Length; ++i) {
                    if (value.Equals(expirationInputs[i].Tag)) {
                        expirationInputs[i].Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// return execution_condition
        /// </summary>
        public int OCO2ExeCondtion {
            get {
                int result = -1;
                for (int i = 0; i < conditionInputs.Length; ++i) {
                    if (conditionInputs[i].Checked) {
                        int.TryParse(conditionInputs[i].Tag.ToString(), out result);
                        break;
                    }
                }

                return result;
            }
            set {
                for (int i = 0; i < conditionInputs.Length; ++i) {
                    if (value.Equals(conditionInputs[i].Tag)) {
                        conditionInputs[i].Checked = true;
                        return;
                    }
                }

                if (conditionInputs.Length > 0) {
                    conditionInputs[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// Parses the SpecRate text of the first leg's rate control and returns 0 when the text is
        /// not a number. This lets the validation's "&lt;= 0" test also catch text that cannot be
        /// parsed.
        /// </summary>
        public decimal OCO1RateValue {
            get {
                decimal result = new decimal(0);
                decimal.TryParse(ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate, out result);
                return result;
            }
        }

        public decimal OCO2RateValue {
            get {
                decimal result = new decimal(0);
                decimal.TryParse(ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate, out result);
                return result;
            }
        }
        #endregion
        /// <summary>
        /// InitializeComponent has to run before the trail boxes' child controls exist; the cast
        /// takes the child at index 1 of each numeric up-down as its text box. Data loading waits
        /// for Load because it needs the parent form's pair box and position panel.
        /// </summary>
        public CtrlIFOCOSpecifiedClose(Penguin.Forms.HRSFX061000 parentForm) {
            _parentForm = parentForm;
            InitializeComponent();
            txtOCO1TempTrailWidth = (TextBox)nudOCO1TrailWidth.Controls[1];
            txtOCO2TempTrailWidth = (TextBox)nudOCO2TrailWidth.Controls[1];
            btnTrailValue_Extend.Image = Resources.lot_tri;
            btnTrailValue_Extend.ImageDisabled = Resources.lot_tri;
        }

        #region methods
        /// <summary>
        /// The option lists are filled first because SetDataForControls selects buttons by matching
        /// their Tags. The picker range runs from the server date to 100 days after it; for a
        /// server date D, only D through D+100 can be picked. A parse failure is logged and shown,
        /// and Init returns early, as it also does when the parent's pair box or position panel is
        /// missing. In both cases m_IsLoadComplete stays false.
        /// </summary>
        private void Init() {
            InitDataForCbbExpiration();
            InitDataForCbbOCO2ExeCondition();
            string serverTime = Penguin.Data.Login.LoginInstance().ServerDatetime;

            try {
                if (!string.IsNullOrEmpty(serverTime)) {
                    dtpOCO1Expiration.MinDate = DateTexts.ParseDateTime(serverTime).Date;
                    dtpOCO1Expiration.MaxDate = DateTexts.ParseDateTime(serverTime).Date.AddDays(100);
                }
            } catch (Exception ex) {
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorDialog(_parentForm.Culture, ex.Message, _parentForm);
                return;
            }

            if (_parentForm.currencyPairBox == null || _parentForm.postionPanelCtrl == null) {
                return;
            }

            m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
            m_dealingPrice = _parentForm.postionPanelCtrl.DealingPrice;
            symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
            // Builds the trail regex and the numeric limits before the TextChanged handlers are
            // attached below, so the first validated edit already uses this pair's decimal places.
            SetDecimalPlacesForCombobox();

            txtOCO1TempTrailWidth.TextChanged += txtOCO1TempTrailWidth_TextChanged;
            txtOCO2TempTrailWidth.TextChanged += txtOCO2TempTrailWidth_TextChanged;

            SetDataForControls();
            ResourceManager lang = new ResourceManager(typeof(Languages.OrderToolTip));
            CultureInfo culture = _parentForm.Culture;

            toolTipIfOCO.SetToolTip(dtpOCO1Expiration, lang.GetString("OCO1DateTimePickerToolTip", culture));
            dtpOCO1Expiration.MouseEnter += dtpOCO1Expiration_MouseEnter;
            dtpOCO1Expiration.Delegate = this;
            SetThemes();
            _isTimer = false;
            _second = 0;
            _isShowed = true;
            timer1.Interval = 1000;
            // Primes each rate control with the leg's specified rate, the current bid or ask rate
            // from the parent (parsed as a decimal), the decimal places, whether a rate is already
            // set, the dealing price, the lot count, the pair code and the execution condition.
            ctrlOCO1RatePLAndRateDiff.Initialization(m_OCO1Paras.specifiedRate, decimal.Parse(_parentForm.GetBidAskRate(m_OCO1Paras.sellBuyType, m_OCO1Paras.executionCondition)) , _parentForm.currencyPairBox.GetDecimalPlaces(), !string.IsNullOrEmpty(m_OCO1Paras.specifiedRate), _parentForm.postionPanelCtrl.DealingPrice,
               _parentForm.LotNumberValue, m_OCO1Paras.currencyPairCode, m_OCO1Paras.executionCondition);
            ctrlOCO2RatePLAndRateDiff.Initialization(m_OCO2Paras.specifiedRate, decimal.Parse(_parentForm.GetBidAskRate(m_OCO2Paras.sellBuyType, m_OCO2Paras.executionCondition)), _parentForm.currencyPairBox.GetDecimalPlaces(), !string.IsNullOrEmpty(m_OCO2Paras.specifiedRate), _parentForm.postionPanelCtrl.DealingPrice,
               _parentForm.LotNumberValue, m_OCO2Paras.currencyPairCode, m_OCO2Paras.executionCondition);
            UpdateCalculate();
            // The third condition button is shown whenever either leg already uses the bid/ask
            // stop condition. Otherwise the operation setting decides, and the button appears only
            // when BidAskStop equals 1.
            if ((m_OCO1Paras.orderType == Common.BidAskStopOrder) || (m_OCO2Paras.orderType == Common.BidAskStopOrder)) {
                condition3RadButton.Visible = true;
            }
            else {
                condition3RadButton.Visible = Setting.OperationSetting.Instance().BidAskStop == 1;
            }
            // Forces a line break after the second condition button, so the third one always
            // starts a new row in the flow panel.
            this.conditionFlowPanel.SetFlowBreak(this.condition2RadButton, true);
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// When tooltips are enabled, turning Active off hides any tip in view and turning it back
        /// on lets the next hover show one. When they are disabled, the tooltip simply stays
        /// inactive.
        /// </summary>
        private void ActiveToolTipOnControls() {
            if (_enableToolTip) {
                toolTipIfOCO.Active = false;
                toolTipIfOCO.Active = true;
            } else {
                toolTipIfOCO.Active = false;
            }
        }

        private void dtpOCO1Expiration_MouseEnter(Object sender, EventArgs e) {
            ActiveToolTipOnControls();
        }

        /// <summary>
        /// Passes the show/hide flag unchanged to both legs' rate controls.
        /// </summary>
        public void ShowHideProfitLoss(int use) {
            ctrlOCO1RatePLAndRateDiff.ShowExpectedProfit(use);
            ctrlOCO2RatePLAndRateDiff.ShowExpectedProfit(use);
        }


        private void cbbOCO2ExeCondition_MouseEnter(Object sender, EventArgs e) {
            ActiveToolTipOnControls();
        }

        private void cbbOCO1Expiration_MouseEnter(Object sender, EventArgs e) {
            ActiveToolTipOnControls();
        }

        /// <summary>
        /// Builds the trail-width regex and limits from the decimal places. With 3 places,
        /// exp_width is 4 and the pattern becomes ^(([0-9]{1,4})|([0-9]{1,4})\.[0-9]{0,3})$. The
        /// divisor is 1000, so Maximum is 9999999.999 and Increment is 0.001. Replacing "7" is only
        /// sound because the template has no other 7 outside the quantifiers.
        /// </summary>
        public void SetDecimalPlacesForCombobox() {
            int exp_width = 7 - m_decimalPlaces;
            strExpTrailWidth = @"^(([0-9]{1,7})|([0-9]{1,7})\.[0-9]{0,$digit})$";
            strExpTrailWidth = strExpTrailWidth.Replace("7", exp_width.ToString());
            strExpTrailWidth = strExpTrailWidth.Replace("$digit", m_decimalPlaces.ToString());
            decimal decimalHelper = (decimal)Math.Pow(10, m_decimalPlaces);

            nudOCO1TrailWidth.Maximum = 9999999999M / decimalHelper;
            nudOCO1TrailWidth.Minimum = 0;
            nudOCO1TrailWidth.Increment = 1M / decimalHelper;
            nudOCO1TrailWidth.DecimalPlaces = m_decimalPlaces;
            nudOCO1TrailWidth.DecimalPlaceFormat = m_decimalPlaces;

            nudOCO2TrailWidth.Maximum = 9999999999M / decimalHelper;
            nudOCO2TrailWidth.Minimum = 0;
            nudOCO2TrailWidth.Increment = 1M / decimalHelper;
            nudOCO2TrailWidth.DecimalPlaces = m_decimalPlaces;
            nudOCO2TrailWidth.DecimalPlaceFormat = m_decimalPlaces;
        }

        /// <summary>
        /// Returns without loading anything when the parent has no order list or the list is empty.
        /// Each leg is the first entry whose orderMethod matches; the second leg is only searched
        /// for after the first has been found.
        /// </summary>
        private void SetDataForControls() {
            if ((_parentForm.ChangeOrderParas == null) ||
                _parentForm.ChangeOrderParas.ListOrderParas == null ||
                _parentForm.ChangeOrderParas.ListOrderParas.Count == 0) {
                return;
            }

            int indexOCO1 = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas) {
                return (
                    orderParas.orderMethod == Common.Specified_Rate_Close ||
                    orderParas.orderMethod == Common.Trail_Close
                    );
            });

            if (indexOCO1 == -1) {
                return;
            }

            m_OCO1Paras = _parentForm.ChangeOrderParas.ListOrderParas[indexOCO1];
            SetDataForOCO1();
           
               

            int indexOCO2 = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas) {
                return (
                     orderParas.orderMethod == Common.OCOSpecifiedRateClose ||
                     orderParas.orderMethod == Common.OCOTrailClose
               );
            });

            if (indexOCO2 == -1) {
                return;
            }

            m_OCO2Paras = _parentForm.ChangeOrderParas.ListOrderParas[indexOCO2];
            SetDataForOCO2();
        }

        /// <summary>
        /// Selects the expiration button from the stored type. It then shows the condition name
        /// from dicOrderType, or an empty label when the key is absent, and lays out the rate or
        /// trail panel. The checks after that read the selected button again, so a type that
        /// matches no Tag gives -1 here and no date is loaded.
        /// </summary>
        private void SetDataForOCO1() {
            ExpirationOCO1 = m_OCO1Paras.expirationType;

            if (Common.dicOrderType.ContainsKey(m_OCO1Paras.executionCondition)) {
                lblOCO1DispExeCondition.Text = Common.dicOrderType[m_OCO1Paras.executionCondition];
            }
            else {
                lblOCO1DispExeCondition.Text = string.Empty;
            }
            ShowHideOCO1ControlByExeCondition();

            if (ExpirationOCO1 != -1) {
                if (ExpirationOCO1 == Common.Specified_Date) {
                    DateTime tempDate = System.DateTime.Now;

                    // The stored text is read as "yyyy/MM/dd". A date in the past is kept in
                    // ExpireDate but is not pushed into the picker.
                    if (!string.IsNullOrEmpty(m_OCO1Paras.expirationText)) {
                        tempDate = DateTexts.ParseExact(m_OCO1Paras.expirationText, "yyyy/MM/dd");
                        if (DateTime.Compare(tempDate.Date, System.DateTime.Today) >= 0) {
                            dtpOCO1Expiration.SelectedDayValue = tempDate;
                        }
                        ExpireDate = tempDate;
                    }
                }
                else if (ExpirationOCO1 == Common.OMonth) {
                    DateTime tempDate = System.DateTime.Now;
                    if (!string.IsNullOrEmpty(m_OCO1Paras.expirationText)) {
                        string[] temps = m_OCO1Paras.expirationText.Split(' ');
                        tempDate = DateTexts.ParseExact(temps[0], "yyyy/MM/dd").Date;
                        string dateHourTemps = temps[1];
                        txtExpireHour.Text = dateHourTemps.Split(':')[0];
                        txtExpireMinute.Text = dateHourTemps.Split(':')[1];
                        dtpOCO1Expiration.SelectedDayValue = tempDate.Date;
                        ExpireDate = tempDate.Date;
                    }
                }
            }

        }

        /// <summary>
        /// The second leg needs only its panel layout and condition button synchronised; its rate
        /// is pushed inside ShowHideOCO2ControlByExeCondition.
        /// </summary>
        private void SetDataForOCO2() {
            ShowHideOCO2ControlByExeCondition();
        }

        /// <summary>
        /// This method does functions:
        /// 1: Init data for OCO2 execution condition options
        /// </summary>
        private void InitDataForCbbOCO2ExeCondition() {
            try {
                for (int i = 0; i < conditionInputs.Length; i++) {
                    conditionInputs[i].Visible = false;
                }
                for (int j = 0; j < usedExeConditionsOCO2.Length; j++) {
                    conditionInputs[j].Text = Common.dicOrderType[usedExeConditionsOCO2[j]];
                    conditionInputs[j].Tag = usedExeConditionsOCO2[j];
                    conditionInputs[j].Visible = true;
                }
                conditionInputs[0].Checked = true;
            } catch (Exception) { }
        }

        /// <summary>
        /// This method does functions:
        /// 1: Init data for expiration options
        /// </summary>
        private void InitDataForCbbExpiration() {
            try {                
                for (int i = 0; i < usedExpirations.Length; i++) {
                    expirationInputs[i].Tag = usedExpirations[i];
                    expirationInputs[i].Text = Common.dicExpiration[usedExpirations[i]];
                }
               
            } catch (Exception) { }
        }

        /// <summary>
        /// This method does function:
        /// 1: Show/Hide controls on panel expirationDate according to the selected expiration
        /// </summary>
        private void ShowHideControlsByExpiration() {
            try {
                if (ExpirationOCO1 == -1) {
                    return;
                }
                if (ExpirationOCO1.Equals(Common.Specified_Date)) {
                    panelOCO1dtpExpiration.Visible = true;
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                    dtpOCO1Expiration.setEnableWeekend(false);
                } else if (ExpirationOCO1.Equals(Common.OMonth)) {
                    panelOCO1dtpExpiration.Visible = true;
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = true;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.White;
                    dtpOCO1Expiration.setEnableWeekend(true);
                } else {
                    panelOCO1dtpExpiration.Visible = false;
                    txtExpireHour.Enabled = txtExpireMinute.Enabled = false;
                    txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
                }
           } catch (Exception) {
                
            }
        }

        /// <summary>
        /// Runs on every text change, including pasted text, which never passes through KeyPress.
        /// Text that Common.IsNumber rejects is cleared, and hours above 23 are clamped, so "45"
        /// becomes "23". MaxLength 2 keeps the value to two digits.
        /// </summary>
        private void txtHour_TextChanged(object sender, EventArgs e) {
            if (!Common.IsNumber(((TextBox)sender).Text)) {
                ((TextBox)sender).Text = "";
                return;
            }

            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23) {
                ((TextBox)sender).Text = "23";
            }
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace. Everything else is marked
        /// handled so it never reaches the box.
        /// </summary>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e) {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rules as the hour box, but clamped to 59, so "75" becomes "59".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e) {
            if (!Common.IsNumber(((TextBox)sender).Text)) {
                ((TextBox)sender).Text = "";
                return;
            }

            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59) {
                ((TextBox)sender).Text = "59";
            }
        }

        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e) {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Limit, specified-close and bid/ask-stop legs show the rate panel and pass the stored
        /// rate text to the rate control. Trail legs show the trail panel with the stored width, or
        /// 0 when it does not parse. Any other condition leaves both panels as they are.
        /// </summary>
        private void ShowHideOCO1ControlByExeCondition() {
            switch (m_OCO1Paras.executionCondition) {
                case Common.Limit:
                case Common.Specified_close:
                case Common.BidAskStopOrder: {
                        panelOCO1Limit_Stop.Visible = true;
                        panel0C01TrailWidth.Visible = false;
                        ctrlOCO1RatePLAndRateDiff.UpdateRate(m_OCO1Paras.specifiedRate);
                        break;
                    }
                case Common.Trail_close: {
                        panelOCO1Limit_Stop.Visible = false;
                        panel0C01TrailWidth.Visible = true;
                        decimal trailWidth1 = 0M;
                        decimal.TryParse(m_OCO1Paras.trail, out trailWidth1);
                        nudOCO1TrailWidth.Value = trailWidth1;
                        break;
                    }
            }
        }

        /// <summary>
        /// Lays out the second leg the same way as the first, then selects the matching condition
        /// button. Setting that button raises CheckedChanged, which calls this method again. The
        /// repetition ends there because the button is already checked and no further event is
        /// raised.
        /// </summary>
        private void ShowHideOCO2ControlByExeCondition() {
            if (m_OCO2Paras == null) {
                return;
            }

            switch (m_OCO2Paras.executionCondition) {
                case Common.Limit:
                case Common.Specified_close:
                case Common.BidAskStopOrder: {
                        panelOCO2Limit_Stop.Visible = true;
                        panel0C02TrailWidth.Visible = false;
                        decimal exitPriceComparison2 = 0M;
                        decimal.TryParse(m_OCO2Paras.specifiedRate, out exitPriceComparison2);
                        ctrlOCO2RatePLAndRateDiff.UpdateRate(m_OCO2Paras.specifiedRate);
                        break;
                    }
                case Common.Trail_close: {
                        panelOCO2Limit_Stop.Visible = false;
                        panel0C02TrailWidth.Visible = true;
                        decimal trailWidth2 = 0M;
                        decimal.TryParse(m_OCO2Paras.trail, out trailWidth2);
                        nudOCO2TrailWidth.Value = trailWidth2;
                        break;
                    }
            }

            OCO2ExeCondtion = m_OCO2Paras.executionCondition;
        }

        /// <summary>
        /// Passes the new closing lot to both legs' rate controls.
        /// </summary>
        public void UpdateClosingLot(decimal _lotNumber)
        {
            ctrlOCO1RatePLAndRateDiff.UpdateClosingLot(_lotNumber);
            ctrlOCO2RatePLAndRateDiff.UpdateClosingLot(_lotNumber);
        }

        /// <summary>
        /// By default both legs use the dealing price captured in Init. When the parent's
        /// CalculateByCurrentRate is 0, each leg instead uses its own current bid or ask rate from
        /// the parent. Each rate control then recalculates from the current rate, the side, that
        /// price and the parent's lot count.
        /// </summary>
        public void UpdateCalculate() {
            decimal lastDealingPriceOCO1 = m_dealingPrice;
            decimal lastDealingPriceOCO2 = m_dealingPrice;
            if (_parentForm.CalculateByCurrentRate == 0) {
                lastDealingPriceOCO1 = Decimal.Parse(_parentForm.GetBidAskRate(m_OCO1Paras.sellBuyType, m_OCO1Paras.executionCondition));
                lastDealingPriceOCO2 = Decimal.Parse(_parentForm.GetBidAskRate(m_OCO2Paras.sellBuyType, m_OCO2Paras.executionCondition));
            }
            ctrlOCO1RatePLAndRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_OCO1Paras.sellBuyType, m_OCO1Paras.executionCondition)), 
                m_OCO1Paras.sellBuyType, lastDealingPriceOCO1, _parentForm.LotNumberValue);
            ctrlOCO2RatePLAndRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_OCO2Paras.sellBuyType, m_OCO2Paras.executionCondition)), 
                m_OCO2Paras.sellBuyType, lastDealingPriceOCO2, _parentForm.LotNumberValue);
        }

        /// <summary>
        /// Writes this control's values into the given orders and returns true when at least one
        /// stored value differed. The decimalFormat constant is replaced straight away by the
        /// parent's FormatDecimalPlaces, and that format is used for trail widths.
        /// </summary>
        public bool SaveChangeData(ChangeOrderParas changeOrderParas) {
            bool result = false;
            const string decimalFormat = "0.#########";
            string expireText = string.Empty;
            string formatString = decimalFormat;
            formatString = _parentForm.FormatDecimalPlaces;
            int indexOCO1 = changeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas) {
                return (
                    orderParas.orderMethod == Common.Specified_Rate_Close ||
                    orderParas.orderMethod == Common.Trail_Close);
            });

            // When no first-leg entry exists, nothing for the first leg is written and expireText
            // stays empty.
            if (indexOCO1 >= 0) {
                OrderParas orderParasOCO1 = changeOrderParas.ListOrderParas[indexOCO1];
                // Rate-based legs take the rate control's SpecRate text; trail legs take the
                // numeric value formatted with formatString.
                if ((orderParasOCO1.executionCondition == Common.Specified_close) ||
                    (orderParasOCO1.executionCondition == Common.Limit) ||
                    (orderParasOCO1.executionCondition == Common.BidAskStopOrder)) {
                    if (orderParasOCO1.specifiedRate != ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate) {
                        result = true;
                    }
                    orderParasOCO1.specifiedRate = ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate;
                } else if (orderParasOCO1.executionCondition == Common.Trail_close) {
                    if (orderParasOCO1.trail != nudOCO1TrailWidth.Value.ToString()) {
                        result = true;
                    }
                    orderParasOCO1.trail = nudOCO1TrailWidth.Value.ToString(formatString);
                }

                // When the expiration type changed, the new type is stored with text built from
                // the picker: the date alone for a specified date, or the date plus " hour:minute"
                // for the time-of-day type.
                if (ExpirationOCO1 != -1) {
                    if (orderParasOCO1.expirationType != ExpirationOCO1) {
                        orderParasOCO1.expirationType = ExpirationOCO1;
                        if (orderParasOCO1.expirationType == Common.Specified_Date) {
                            // The '/' in a custom date pattern is replaced by the culture's date
                            // separator, so the stored text depends on DateTexts.Culture.
                            orderParasOCO1.expirationText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture);
                            expireText = orderParasOCO1.expirationText;
                        } else if (orderParasOCO1.expirationType == Common.OMonth) {
                            orderParasOCO1.expirationText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)
                                                                + " "
                                                                + txtExpireHour.Text + ":" + txtExpireMinute.Text;
                            expireText = orderParasOCO1.expirationText;
                        }
                        result = true;
                    } else {
                        // With the type unchanged, the stored text is rebuilt from the picker and
                        // the hour and minute boxes, and result is set only when the new text
                        // differs from the old.
                        if (orderParasOCO1.expirationType == Common.Specified_Date) {
                            if (orderParasOCO1.expirationText != dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)) {
                                orderParasOCO1.expirationText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture);
                                expireText = orderParasOCO1.expirationText;
                                result = true;
                            }
                            if (orderParasOCO1.expirationText.Split('/')[0].Length == 2) {
                                if (orderParasOCO1.expirationText != dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)) {
                                    result = true;
                                }
                            } else if (orderParasOCO1.expirationText.Split('/')[0].Length == 4) {
                                if (orderParasOCO1.expirationText != dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture)) {
                                    result = true;
                                }
                            }
                            orderParasOCO1.expirationText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture);
                            expireText = orderParasOCO1.expirationText;
                        } else if (orderParasOCO1.expirationType == Common.OMonth) {
                            string tempExpireText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture) + " " +
                                                    txtExpireHour.Text + ":" +
                                                    txtExpireMinute.Text;
                            if (!orderParasOCO1.expirationText.Equals(tempExpireText)) {
                                result = true;
                                orderParasOCO1.expirationText = dtpOCO1Expiration.SelectedDayValue.Date.ToString("yyyy/MM/dd", DateTexts.Culture) + " " +
                                                    txtExpireHour.Text + ":" +
                                                    txtExpireMinute.Text;
                            }
                            expireText = orderParasOCO1.expirationText;
                        }
                    }
                }
            }

            // The second leg is matched by the OCO close methods and takes its rate or trail value
            // the same way the first leg does.
            int indexOCO2 = changeOrderParas.ListOrderParas.FindIndex(delegate (OrderParas orderParas) {
                return (
                    orderParas.orderMethod == Common.OCOSpecifiedRateClose ||
                    orderParas.orderMethod == Common.OCOTrailClose);
            });

            if (indexOCO2 >= 0) {
                OrderParas orderParasOCO2 = changeOrderParas.ListOrderParas[indexOCO2];
                if ((orderParasOCO2.executionCondition == Common.Specified_close) ||
                    (orderParasOCO2.executionCondition == Common.Limit) ||
                    (orderParasOCO2.executionCondition == Common.BidAskStopOrder)) {
                    if (orderParasOCO2.specifiedRate != ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate) {
                        result = true;
                    }
                    orderParasOCO2.specifiedRate = ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate;
                }
                else if (orderParasOCO2.executionCondition == Common.Trail_close) {
                    if (orderParasOCO2.trail != nudOCO2TrailWidth.Value.ToString()) {
                        result = true;
                    }
                    orderParasOCO2.trail = nudOCO2TrailWidth.Value.ToString(formatString);
                }

                // The second leg always gets the first leg's expiration text. It is empty when the
                // first leg was missing or its expiration is neither a specified date nor the
                // time-of-day type.
                orderParasOCO2.expirationText = expireText;
            }

            return result;
        }

        /// <summary>
        /// Validate inputted data
        /// </summary>
        public bool ValidateInputtedInfor() {
            ResourceManager lang = new ResourceManager(typeof(Languages.OrderMessages));
            CultureInfo culture = _parentForm.Culture;
            string messageBoxTitle = lang.GetString("OrderInformationMsg", culture);
            string message = "";

            if (OCO1RateValue <= 0 || string.IsNullOrEmpty(ctrlOCO1RatePLAndRateDiff.GetInfo().SpecRate)) {
                message = lang.GetString("Req_Input_InvalidOCO1Rate", culture);
                CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                return false;
            }

            if (OCO2RateValue <= 0 || string.IsNullOrEmpty(ctrlOCO2RatePLAndRateDiff.GetInfo().SpecRate)) {
                if (( m_OCO2Paras.executionCondition == Common.Specified_close) ||
                    (m_OCO2Paras.executionCondition == Common.BidAskStopOrder)) {
                    message = lang.GetString("Req_Input_InvalidOCO2Rate", culture);
                    CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                    return false;
                }
            }

            // The box's text is checked as well as its Value, because a NumericUpDown's Value does
            // not follow typed text until the box validates it.
            if (nudOCO2TrailWidth.Value <= 0 || string.IsNullOrEmpty(((TextBox)nudOCO2TrailWidth.Controls[1]).Text)) {
                if (m_OCO2Paras.executionCondition == Common.Trail_close) {
                    message = lang.GetString("Req_Input_InvalidOCO2TrailWidth", culture);
                    CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                    return false;
                }
            }

            if (this.ExpirationOCO1 == Common.Specified_Date) {
                if (dtpOCO1Expiration.SelectedDayText == null) {
                    message = lang.GetString("OCO_Date_Expand", culture);
                    CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                    return false;
                }
            } else if (this.ExpirationOCO1 == Common.OMonth) {
                if (dtpOCO1Expiration.SelectedDayText == null) {
                    message = lang.GetString("OCO_Date_Expand", culture);
                    CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                    return false;
                }

                if (string.IsNullOrEmpty(txtExpireHour.Text) || string.IsNullOrEmpty(txtExpireMinute.Text)) {
                    message = lang.GetString("Fill_Hour_Min_OCO", culture);
                    CommonUtility.ShowMessage(messageBoxTitle, null, message, _parentForm);
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region set theme
        /// <summary>
        /// This method does functions
        /// 1: set default theme
        /// 2: change theme
        /// </summary>
        public void SetThemes() {
            this.BackColor = AppEnvironment.Instance().PanelBackColor;
            this.flPanelMain.BackColor = AppEnvironment.Instance().PanelBackColor;
            lblOCO1ExeConditionTitle.ForeColor = AppEnvironment.Instance().TextColor;
            lblOCO1DispExeCondition.ForeColor = AppEnvironment.Instance().TextColor;
            lblOCO1Expiration.ForeColor = AppEnvironment.Instance().TextColor;
            lblExpireHour.ForeColor = AppEnvironment.Instance().TextColor;
            lblExpireMinute.ForeColor = AppEnvironment.Instance().TextColor;

            condition3RadButton.ForeColor = AppEnvironment.Instance().TextColor;
            condition3RadButton.Font = AppEnvironment.Instance().TextFont;
            this.labelOCO1Title.ForeColor = lblExeCondition2.ForeColor = labelOCO2Title.ForeColor = lblOCO2TrailWidthTitle.ForeColor = AppEnvironment.Instance().TextColor;
            this.expire1RadButton.ForeColor = this.expire2RadButton.ForeColor = this.expire3RadButton.ForeColor = this.expire4RadButton.ForeColor = AppEnvironment.Instance().TextColor;

            lblOCO1ExeConditionTitle.Font = AppEnvironment.Instance().TextFont;
            lblOCO1DispExeCondition.Font = AppEnvironment.Instance().TextFont;
            lblOCO1Expiration.Font = AppEnvironment.Instance().TextFont;
            lblExpireHour.Font = AppEnvironment.Instance().TextFont;
            lblExpireMinute.Font = AppEnvironment.Instance().TextFont;
            lblOCO2TrailWidthTitle.Font = AppEnvironment.Instance().TextFont;
            dtpOCO1Expiration.Font = AppEnvironment.Instance().TextFont;
            labelOCO1Title.Font = AppEnvironment.Instance().TextFont;
            labelOCO2Title.Font = AppEnvironment.Instance().TextFont;
        }
        /// <summary>
        /// Stores the flag so later MouseEnter calls to ActiveToolTipOnControls respect it, and
        /// switches the tooltip component on or off at once.
        /// </summary>
        public override void Tooltip(bool enable) {
            base.Tooltip(enable);
            _enableToolTip = enable;
            this.toolTipIfOCO.Active = enable;
        }
        #endregion

        /// <summary>
        /// Called back by the date picker. It shows the picker's registered tip for 5 seconds, 2
        /// pixels below the control, with the horizontal offset taken from Cursor.Current.HotSpot.
        /// The control is recorded so the hide call and the panel MouseMove path know a tip is
        /// already visible.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control cell = (datePicker as Control);
            string tooltipText = toolTipIfOCO.GetToolTip(cell);
            int x = Cursor.Current.HotSpot.X;
            int y = (cell.Height + 2);

            toolTipIfOCO.Show(tooltipText, cell, x, y, 5000);
            _currentToolTipControl = cell;
        }

        /// <summary>
        /// Hides the tip only if one was recorded, then clears the record either way.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (_currentToolTipControl != null)
            {
                toolTipIfOCO.Hide(_currentToolTipControl);
            }
            this._currentToolTipControl = null;
        }

        

        /// <summary>
        /// Sets all labels from the Order resources. The text of the third condition button depends
        /// on whether the first leg's sellBuyType is 2, so m_OCO1Paras must already be loaded. The
        /// trail preset buttons are then rebuilt for the new culture.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info) {
            base.ApplyLanguage(info);
            ctrlOCO1RatePLAndRateDiff.ApplyLanguage(info);
            ctrlOCO2RatePLAndRateDiff.ApplyLanguage(info);
            ResourceManager lang = new ResourceManager(typeof(Languages.Order));
            labelOCO1Title.Text = lang.GetString("OCOSpecifiedClose_OCO1Title", info);
            lblOCO1ExeConditionTitle.Text = lang.GetString("OCOSpecifiedClose_ExeCondTitle", info);
            lblOCO1TrailWidthTitle.Text = lang.GetString("OCOSpecifiedClose_TrailWidthTitle", info);
            lblOCO1Expiration.Text = lang.GetString("OCOSpecifiedClose_ExpTitle", info);

            labelOCO2Title.Text = lang.GetString("OCOSpecifiedClose_OCO2Title", info);
            lblExeCondition2.Text = lang.GetString("OCOSpecifiedClose_ExeCondTitle", info);
            lblOCO2TrailWidthTitle.Text = lang.GetString("OCOSpecifiedClose_TrailWidthTitle", info);
            lblExpireHour.Text = lang.GetString("OCOSpecifiedClose_DateComboBoxHour", info);
            lblExpireMinute.Text = lang.GetString("OCOSpecifiedClose_DateComboBoxMinute", info);
            this.btnTrailValue_1.Text = lang.GetString("OCOSpecifiedClose_TrailValue_1", info);
            this.clearTrailButtonOCO1.Text = lang.GetString("OCOSpecifiedClose_TrailValue_1", info);
            if (m_OCO1Paras.sellBuyType == 2) {
                this.condition3RadButton.Text = lang.GetString("OCOSpecifiedClose_4th_Cond", info);
             } else {
                this.condition3RadButton.Text = lang.GetString("OCOSpecifiedClose_3th_Cond", info);
                    }
            dtpOCO1Expiration.ApplyLanguage(info);
            InitInputSetting();
        }
        /// <summary>
        /// Passes the theme to the base control and to the date picker; other colours come from
        /// SetThemes.
        /// </summary>
        public override void ApplyTheme(int theme) {
            base.ApplyTheme(theme);
            dtpOCO1Expiration.ApplyTheme(theme);
        }

        /// <summary>
        /// Validates only while the numeric box has focus, so values set from code pass through
        /// unchecked. Text the regex rejects is replaced with the last accepted text, and the caret
        /// returns to the position saved on KeyDown. Accepted text becomes the new fallback.
        /// </summary>
        private void txtOCO1TempTrailWidth_TextChanged(object sender, EventArgs e) {
            if (txtOCO1TempTrailWidth.Text != strOCO1TempTrailWidth) {
                if (nudOCO1TrailWidth.Focused) {
                    string input = ((TextBox)sender).Text;
                    Regex reg = new Regex(strExpTrailWidth);
                    if (!reg.IsMatch(input)) {
                        txtOCO1TempTrailWidth.Text = strOCO1TempTrailWidth;
                        txtOCO1TempTrailWidth.SelectionStart = startIndex;
                        return;
                    }
                    strOCO1TempTrailWidth = txtOCO1TempTrailWidth.Text;
                }
            }
        }

        /// <summary>
        /// Same check as for the first leg, applied to the second leg's box.
        /// </summary>
        private void txtOCO2TempTrailWidth_TextChanged(object sender, EventArgs e) {
            if (txtOCO2TempTrailWidth.Text != strOCO2TempTrailWidth) {
                if (nudOCO2TrailWidth.Focused) {
                    string input = ((TextBox)sender).Text;
                    Regex reg = new Regex(strExpTrailWidth);
                    if (!reg.IsMatch(input)) {
                        txtOCO2TempTrailWidth.Text = strOCO2TempTrailWidth;
                        txtOCO2TempTrailWidth.SelectionStart = startIndex;
                        return;
                    }
                    strOCO2TempTrailWidth = txtOCO2TempTrailWidth.Text;
                    if (txtOCO2TempTrailWidth.Text == string.Empty) {
                        txtOCO2TempTrailWidth.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the caret position before the key changes the text, so a rejected edit can put it
        /// back.
        /// </summary>
        private void nudOCO1TrailWidth_KeyDown(object sender, KeyEventArgs e) {
            startIndex = txtOCO1TempTrailWidth.SelectionStart;
        }

        private void nudOCO2TrailWidth_KeyDown(object sender, KeyEventArgs e) {
            startIndex = txtOCO2TempTrailWidth.SelectionStart;
        }


        /// <summary>
        /// The radio-button arrays are filled here, before Init, because the option setup and the
        /// property getters index them. The m_IsLoadComplete flag stops a repeated Load from
        /// running Init again.
        /// </summary>
        private void CtrlIFOCOSpecifiedClose_Load(object sender, EventArgs e) {
            if (!m_IsLoadComplete) {
                int j = 0;
                conditionInputs[j++] = this.condition1RadButton;
                conditionInputs[j++] = this.condition2RadButton;
                conditionInputs[j++] = this.condition3RadButton;

                j = 0;
                expirationInputs[j++] = this.expire1RadButton;
                expirationInputs[j++] = this.expire2RadButton;
                expirationInputs[j++] = this.expire3RadButton;
                expirationInputs[j++] = this.expire4RadButton;
                Init();
                ctrlOCO1RatePLAndRateDiff.AddEventOnLoaded();
                ctrlOCO2RatePLAndRateDiff.AddEventOnLoaded();
            }
        }

        #region Handle of OCO1 Events

        private void cbbOCO1Expiration_SelectedIndexChanged(object sender, EventArgs e) {
            ShowHideControlsByExpiration();
            if (ExpireDate == null) {
                dtpOCO1Expiration.SelectedDayText = null;
                dtpOCO1Expiration.ResetEmptyTime();
            } else {
                dtpOCO1Expiration.SelectedDayValue = ExpireDate.Value.Date;
            }
        }

        /// <summary>
        /// Keeps ExpireDate in step with the picker, so switching expiration type later puts back
        /// the last chosen day.
        /// </summary>
        private void dtpOCO1Expiration_ValueChanged(object sender, EventArgs e) {
            ExpireDate = dtpOCO1Expiration.SelectedDayValue;
        }

        #endregion
        /// <summary>
        /// Disabled controls get no mouse events of their own, so the panel looks up the child
        /// under the pointer. It shows that child's tip 20 pixels lower, but only when the child is
        /// disabled, no tip is already up and _isShowed allows it, and it then starts timer1.
        /// Moving onto empty panel space hides any tip and allows a new one.
        /// </summary>
        private void panelOCO2Common_MouseMove(object sender, MouseEventArgs e) {
            if (panelOCO2Common.GetChildAtPoint(e.Location)!= null) {
                Control control = null;
                control = panelOCO2Common.GetChildAtPoint(e.Location);
                if (control != null) {
                    if (!control.Enabled && _currentToolTipControl == null && _isShowed) {
                        string tooltipText = toolTipIfOCO.GetToolTip(control);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        toolTipIfOCO.Show(tooltipText, control, x, y + 20);
                        _currentToolTipControl = control;
                        _isTimer = true;
                        timer1.Start();
                    }
                } else {
                    if (_currentToolTipControl != null) {
                        toolTipIfOCO.Hide(_currentToolTipControl);
                        _isTimer = false;
                        _isShowed = true;
                        timer1.Stop();
                    }
                    _currentToolTipControl = null;
                }
            } else {
                if (_currentToolTipControl != null) {
                    toolTipIfOCO.Hide(_currentToolTipControl);
                    _isTimer = false;
                    _isShowed = true;
                    timer1.Stop();
                }
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the panel hides any manual tip, stops the timer and allows the next hover to
        /// show one again.
        /// </summary>
        private void panelOCO2Common_MouseLeave(object sender, EventArgs e) {
            if (_currentToolTipControl != null) {
                toolTipIfOCO.Hide(_currentToolTipControl);
                _isTimer = false;
                timer1.Stop();
            }
            _currentToolTipControl = null;
            _isShowed = true;
        }

        /// <summary>
        /// Init sets the interval to 1000 ms, so the tip is hidden on the third tick, about 3
        /// seconds after it appears. _isShowed is then cleared so the same hover does not bring it
        /// straight back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            _second++;
            if (_second == 3) {
                toolTipIfOCO.Hide(_currentToolTipControl);
                _second = 0;
                _isTimer = false;
                timer1.Stop();
                _isShowed = false;
            }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged both when they are checked and when they are
        /// unchecked, so only the newly checked button continues. After the layout update, the
        /// picker gets back the remembered date or is cleared.
        /// </summary>
        private void expirationInput_CheckedChanged(object sender, EventArgs e) {
            RadioButton rbInput = (RadioButton)sender;
            if (rbInput == null || !rbInput.Checked) {
                return;
            }
            ShowHideControlsByExpiration();
            if (ExpireDate == null)
            {
                dtpOCO1Expiration.SelectedDayText = null;
                dtpOCO1Expiration.ResetEmptyTime();
            }
            else
            {
                dtpOCO1Expiration.SelectedDayValue = ExpireDate.Value.Date;
            }
        }

        /// <summary>
        /// Only the newly checked condition button continues. It relays the second leg's panels and
        /// recalculates both legs.
        /// </summary>
        private void conditionInput_CheckedChanged(object sender, EventArgs e) {
            RadioButton rbInput = (RadioButton)sender;
            if (rbInput == null || !rbInput.Checked) {
                return;
            }
            ShowHideOCO2ControlByExeCondition();
            this.UpdateCalculate();
        }

        /// <summary>
        /// A menu entry whose text parses as an integer adds that many smallest units to the second
        /// leg's trail width. With DecimalPlaceFormat 3 and the entry "5", the step is 5 × 0.001 =
        /// 0.005. A sum above Maximum is clamped to Maximum. Text that does not parse sets the
        /// width to 0.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            int tagValue = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref tagValue)) {
                decimal decimalHelper = (decimal)Math.Pow(10, (double)(-1 * nudOCO2TrailWidth.DecimalPlaceFormat));
                if (nudOCO2TrailWidth.Maximum < (nudOCO2TrailWidth.Value + tagValue * decimalHelper)) {
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Maximum;
                } else {
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Value + tagValue * decimalHelper;
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
            } else {
                nudOCO2TrailWidth.Value = Decimal.Zero;
            }
        }

        /// <summary>
        /// Opens the preset menu 15 pixels to the right of the click point and records that it is
        /// showing.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e) {
            if (m_IsAutoClose == false) {
                ctmnsTrailList.Show(btnTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            } else {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// The button text works like a menu entry. An integer adds that many smallest units,
        /// clamped at Maximum, and any other text resets both the box text and the value to 0.
        /// </summary>
        private void btnTrailValue_Click(object sender, EventArgs e) {
            int value = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref value)) {
                decimal decimalHelper = (decimal)Math.Pow(10, (double)(-1 * nudOCO2TrailWidth.DecimalPlaceFormat));
                if (nudOCO2TrailWidth.Maximum < (nudOCO2TrailWidth.Value + value * decimalHelper)) {
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Maximum;
                } else {
                    nudOCO2TrailWidth.Value = nudOCO2TrailWidth.Value + value * decimalHelper;
                }
            } else {
                txtOCO2TempTrailWidth.Text = "0";
                nudOCO2TrailWidth.Value = Decimal.Zero;
            }
        }

        /// <summary>
        /// Once a menu opened from the extend button closes, m_IsAutoClose is cleared so the next
        /// click opens it again.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            if (m_IsMenuShowed == true) {
                m_IsAutoClose = false;
            }
        }
        
        /// <summary>
        /// Sets up the three preset buttons, the extend button and the menu for the parent form's
        /// culture, then lets each rate control refresh its own input settings if it exists.
        /// </summary>
        public void InitInputSetting() {
            CommonUtility.SetupTrailButtons(this.btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, this.ctmnsTrailList, this._parentForm.Culture);
            if (ctrlOCO1RatePLAndRateDiff != null) {
                ctrlOCO1RatePLAndRateDiff.InitInputSetting();
            }
            if (ctrlOCO2RatePLAndRateDiff != null) {
                ctrlOCO2RatePLAndRateDiff.InitInputSetting();
            }
        }

        /// <summary>
        /// Disabling a box stores its text in Tag and empties it. Enabling it again puts back the
        /// stored text if Tag holds any, so a time typed earlier returns when the user switches
        /// back to the time-of-day type.
        /// </summary>
        private void txtExpire_EnabledChanged(object sender, EventArgs e) {
            TextBox txtExpire = (TextBox)sender;
            if (txtExpire == null) {
                return;
            }
            if (txtExpire.Enabled) {
                if (txtExpire.Tag != null && txtExpire.Tag.ToString() != string.Empty) {
                    txtExpire.Text = txtExpire.Tag.ToString();
                }
            } else {
                txtExpire.Tag = txtExpire.Text;
                txtExpire.Text = string.Empty;
            }
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Draws a line near the top and another 2 pixels above the second-leg section, separating
        /// the two legs.
        /// </summary>
        private void flPanelMain_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(flPanelMain, e, 1);
            if (panelOCO2Common != null)
            {
                FormHelper.DrawTopLine(flPanelMain, e, panelOCO2Common.Location.Y - 2);
            }
        }

        #region designer
        /// <summary>
        /// Disposes the designer container, which owns the tooltip and the timer, before the base
        /// class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The condition flow panel and its three buttons
        /// are created disabled, so the second leg's condition is shown but cannot be changed by
        /// clicking, and their tips come only through the panel's MouseMove.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlIFOCOSpecifiedClose));
            this.flPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOCO1Common = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO1DispExeCondition = new System.Windows.Forms.Label();
            this.lblOCO1ExeConditionTitle = new System.Windows.Forms.Label();
            this.labelOCO1Title = new System.Windows.Forms.Label();
            this.panelOCO1Limit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlOCO1RatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
            this.panel0C01TrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
            this.nudOCO1TrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.lblOCO1TrailWidthTitle = new System.Windows.Forms.Label();
            this.panelOCO1Expiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblOCO1Expiration = new System.Windows.Forms.Label();
            this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.expire1RadButton = new PCRadioButton();
            this.expire2RadButton = new PCRadioButton();
            this.expire3RadButton = new PCRadioButton();
            this.expire4RadButton = new PCRadioButton();
            this.panelOCO1dtpExpiration = new Penguin.Controls.CustomControl.CustomPanel();
            this.txtExpireMinute = new System.Windows.Forms.TextBox();
            this.dtpOCO1Expiration = new Penguin.Controls.Components.PDateTimePicker();
            this.txtExpireHour = new System.Windows.Forms.TextBox();
            this.lblExpireMinute = new System.Windows.Forms.Label();
            this.lblExpireHour = new System.Windows.Forms.Label();
            this.panelOCO2Common = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblExeCondition2 = new System.Windows.Forms.Label();
            this.labelOCO2Title = new System.Windows.Forms.Label();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.condition1RadButton = new PCRadioButton();
            this.condition2RadButton = new PCRadioButton();
            this.condition3RadButton = new PCRadioButton();
            this.panelOCO2Limit_Stop = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlOCO2RatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
            this.panel0C02TrailWidth = new Penguin.Controls.CustomControl.CustomPanel();
            this.btnTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.nudOCO2TrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.lblOCO2TrailWidthTitle = new System.Windows.Forms.Label();
            this.toolTipIfOCO = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.clearTrailButtonOCO1 = new Penguin.Controls.Components.PCButton();
            this.subTrailButtonOCO1 = new Penguin.Controls.Components.PCButton();
            this.addTrailButtonOCO1 = new Penguin.Controls.Components.PCButton();
            this.btnTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.flPanelMain.SuspendLayout();
            this.panelOCO1Common.SuspendLayout();
            this.panelOCO1Limit_Stop.SuspendLayout();
            this.panel0C01TrailWidth.SuspendLayout();
            this.panelOCO1Expiration.SuspendLayout();
            this.expirationFlowPanel.SuspendLayout();
            this.panelOCO1dtpExpiration.SuspendLayout();
            this.panelOCO2Common.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelOCO2Limit_Stop.SuspendLayout();
            this.panel0C02TrailWidth.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.panelOCO1Common);
            this.flPanelMain.Controls.Add(this.panelOCO1Limit_Stop);
            this.flPanelMain.Controls.Add(this.panel0C01TrailWidth);
            this.flPanelMain.Controls.Add(this.panelOCO1Expiration);
            this.flPanelMain.Controls.Add(this.panelOCO1dtpExpiration);
            this.flPanelMain.Controls.Add(this.panelOCO2Common);
            this.flPanelMain.Controls.Add(this.panelOCO2Limit_Stop);
            this.flPanelMain.Controls.Add(this.panel0C02TrailWidth);
            this.flPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelMain.Location = new System.Drawing.Point(0, 0);
            this.flPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new System.Drawing.Size(350, 359);
            this.flPanelMain.TabIndex = 0;
            this.flPanelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelMain_Paint);
            // 
            // panelOCO1Common
            // 
            this.panelOCO1Common.Controls.Add(this.lblOCO1DispExeCondition);
            this.panelOCO1Common.Controls.Add(this.lblOCO1ExeConditionTitle);
            this.panelOCO1Common.Controls.Add(this.labelOCO1Title);
            this.panelOCO1Common.Location = new System.Drawing.Point(0, 3);
            this.panelOCO1Common.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelOCO1Common.Name = "panelOCO1Common";
            this.panelOCO1Common.Size = new System.Drawing.Size(350, 45);
            this.panelOCO1Common.TabIndex = 68;
            // 
            // lblOCO1DispExeCondition
            // 
            this.lblOCO1DispExeCondition.AutoSize = true;
            this.lblOCO1DispExeCondition.Location = new System.Drawing.Point(83, 27);
            this.lblOCO1DispExeCondition.Name = "lblOCO1DispExeCondition";
            this.lblOCO1DispExeCondition.Size = new System.Drawing.Size(132, 17);
            this.lblOCO1DispExeCondition.TabIndex = 56;
            this.lblOCO1DispExeCondition.Text = "";
            // 
            // lblOCO1ExeConditionTitle
            // 
            this.lblOCO1ExeConditionTitle.AutoSize = true;
            this.lblOCO1ExeConditionTitle.Location = new System.Drawing.Point(3, 24);
            this.lblOCO1ExeConditionTitle.Name = "lblOCO1ExeConditionTitle";
            this.lblOCO1ExeConditionTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO1ExeConditionTitle.Size = new System.Drawing.Size(73, 23);
            this.lblOCO1ExeConditionTitle.TabIndex = 49;
            this.lblOCO1ExeConditionTitle.Text = "";
            // 
            // labelOCO1Title
            // 
            this.labelOCO1Title.AutoSize = true;
            this.labelOCO1Title.Location = new System.Drawing.Point(3, 3);
            this.labelOCO1Title.Name = "labelOCO1Title";
            this.labelOCO1Title.Padding = new System.Windows.Forms.Padding(3);
            this.labelOCO1Title.Size = new System.Drawing.Size(110, 23);
            this.labelOCO1Title.TabIndex = 58;
            this.labelOCO1Title.Text = "labelOCO1Title";
            // 
            // panelOCO1Limit_Stop
            // 
            this.panelOCO1Limit_Stop.Controls.Add(this.ctrlOCO1RatePLAndRateDiff);
            this.panelOCO1Limit_Stop.Location = new System.Drawing.Point(0, 48);
            this.panelOCO1Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Limit_Stop.Name = "panelOCO1Limit_Stop";
            this.panelOCO1Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Limit_Stop.Size = new System.Drawing.Size(380, 74);
            this.panelOCO1Limit_Stop.TabIndex = 2;
            // 
            // ctrlOCO1RatePLAndRateDiff
            // 
            this.ctrlOCO1RatePLAndRateDiff.AutoSize = true;
            this.ctrlOCO1RatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO1RatePLAndRateDiff.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO1RatePLAndRateDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlOCO1RatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO1RatePLAndRateDiff.Name = "ctrlOCO1RatePLAndRateDiff";
            this.ctrlOCO1RatePLAndRateDiff.PreventUpdate = false;
            this.ctrlOCO1RatePLAndRateDiff.Size = new System.Drawing.Size(360, 74);
            this.ctrlOCO1RatePLAndRateDiff.TabIndex = 0;
            // 
            // panel0C01TrailWidth
            // 
            this.panel0C01TrailWidth.Controls.Add(this.nudOCO1TrailWidth);
            this.panel0C01TrailWidth.Controls.Add(this.lblOCO1TrailWidthTitle);
            this.panel0C01TrailWidth.Location = new System.Drawing.Point(0, 122);
            this.panel0C01TrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panel0C01TrailWidth.Name = "panel0C01TrailWidth";
            this.panel0C01TrailWidth.Size = new System.Drawing.Size(344, 24);
            this.panel0C01TrailWidth.TabIndex = 46;
            // 
            // nudOCO1TrailWidth
            // 
            this.nudOCO1TrailWidth.DecimalPlaceFormat = 0;
            this.nudOCO1TrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOCO1TrailWidth.Location = new System.Drawing.Point(83, 2);
            this.nudOCO1TrailWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO1TrailWidth.Name = "nudOCO1TrailWidth";
            this.nudOCO1TrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudOCO1TrailWidth.Size = new System.Drawing.Size(100, 22);
            this.nudOCO1TrailWidth.TabIndex = 38;
            this.nudOCO1TrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO1TrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudOCO1TrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO1TrailWidth_KeyDown);
            // 
            // lblOCO1TrailWidthTitle
            // 
            this.lblOCO1TrailWidthTitle.AutoSize = true;
            this.lblOCO1TrailWidthTitle.Location = new System.Drawing.Point(3, 2);
            this.lblOCO1TrailWidthTitle.Name = "lblOCO1TrailWidthTitle";
            this.lblOCO1TrailWidthTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO1TrailWidthTitle.Size = new System.Drawing.Size(42, 23);
            this.lblOCO1TrailWidthTitle.TabIndex = 35;
            this.lblOCO1TrailWidthTitle.Text = "";
            this.lblOCO1TrailWidthTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // panelOCO1Expiration
            // 
            this.panelOCO1Expiration.Controls.Add(this.lblOCO1Expiration);
            this.panelOCO1Expiration.Controls.Add(this.expirationFlowPanel);
            this.panelOCO1Expiration.Location = new System.Drawing.Point(0, 146);
            this.panelOCO1Expiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1Expiration.Name = "panelOCO1Expiration";
            this.panelOCO1Expiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1Expiration.Size = new System.Drawing.Size(344, 22);
            this.panelOCO1Expiration.TabIndex = 37;
            // 
            // lblOCO1Expiration
            // 
            this.lblOCO1Expiration.AutoSize = true;
            this.lblOCO1Expiration.Location = new System.Drawing.Point(3, 2);
            this.lblOCO1Expiration.Name = "lblOCO1Expiration";
            this.lblOCO1Expiration.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO1Expiration.Size = new System.Drawing.Size(76, 23);
            this.lblOCO1Expiration.TabIndex = 35;
            this.lblOCO1Expiration.Text = "";
            this.lblOCO1Expiration.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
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
            this.expirationFlowPanel.Size = new System.Drawing.Size(218, 19);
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
            this.expire1RadButton.Size = new System.Drawing.Size(52, 17);
            this.expire1RadButton.TabIndex = 6;
            this.expire1RadButton.Text = "";
            this.expire1RadButton.UseVisualStyleBackColor = true;
            this.expire1RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire2RadButton
            // 
            this.expire2RadButton.AutoSize = true;
            this.expire2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire2RadButton.Location = new System.Drawing.Point(57, 1);
            this.expire2RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire2RadButton.Name = "expire2RadButton";
            this.expire2RadButton.Size = new System.Drawing.Size(52, 17);
            this.expire2RadButton.TabIndex = 7;
            this.expire2RadButton.Text = "";
            this.expire2RadButton.UseVisualStyleBackColor = true;
            this.expire2RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire3RadButton
            // 
            this.expire3RadButton.AutoSize = true;
            this.expire3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire3RadButton.Location = new System.Drawing.Point(111, 1);
            this.expire3RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire3RadButton.Name = "expire3RadButton";
            this.expire3RadButton.Size = new System.Drawing.Size(52, 17);
            this.expire3RadButton.TabIndex = 8;
            this.expire3RadButton.Text = "";
            this.expire3RadButton.UseVisualStyleBackColor = true;
            this.expire3RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // expire4RadButton
            // 
            this.expire4RadButton.AutoSize = true;
            this.expire4RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.expire4RadButton.Location = new System.Drawing.Point(165, 1);
            this.expire4RadButton.Margin = new System.Windows.Forms.Padding(1);
            this.expire4RadButton.Name = "expire4RadButton";
            this.expire4RadButton.Size = new System.Drawing.Size(52, 17);
            this.expire4RadButton.TabIndex = 9;
            this.expire4RadButton.Text = "";
            this.expire4RadButton.UseVisualStyleBackColor = true;
            this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
            // 
            // panelOCO1dtpExpiration
            // 
            this.panelOCO1dtpExpiration.Controls.Add(this.txtExpireMinute);
            this.panelOCO1dtpExpiration.Controls.Add(this.dtpOCO1Expiration);
            this.panelOCO1dtpExpiration.Controls.Add(this.txtExpireHour);
            this.panelOCO1dtpExpiration.Controls.Add(this.lblExpireMinute);
            this.panelOCO1dtpExpiration.Controls.Add(this.lblExpireHour);
            this.panelOCO1dtpExpiration.Location = new System.Drawing.Point(0, 168);
            this.panelOCO1dtpExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO1dtpExpiration.Name = "panelOCO1dtpExpiration";
            this.panelOCO1dtpExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO1dtpExpiration.Size = new System.Drawing.Size(344, 24);
            this.panelOCO1dtpExpiration.TabIndex = 38;
            // 
            // txtExpireMinute
            // 
            this.txtExpireMinute.Location = new System.Drawing.Point(209, 2);
            this.txtExpireMinute.MaxLength = 2;
            this.txtExpireMinute.Name = "txtExpireMinute";
            this.txtExpireMinute.Size = new System.Drawing.Size(30, 22);
            this.txtExpireMinute.TabIndex = 10;
            this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtExpireMinute.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            // 
            // dtpOCO1Expiration
            // 
            this.dtpOCO1Expiration.BackColor = System.Drawing.Color.White;
            this.dtpOCO1Expiration.Enable = true;
            this.dtpOCO1Expiration.EnableHolidays = false;
            this.dtpOCO1Expiration.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dtpOCO1Expiration.Holidays")));
            this.dtpOCO1Expiration.HolidaysColor = System.Drawing.Color.Red;
            this.dtpOCO1Expiration.IsManualGetDate = false;
            this.dtpOCO1Expiration.Location = new System.Drawing.Point(49, 0);
            this.dtpOCO1Expiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpOCO1Expiration.MaximumSize = new System.Drawing.Size(1000, 20);
            this.dtpOCO1Expiration.MinDate = new System.DateTime(((long)(0)));
            this.dtpOCO1Expiration.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtpOCO1Expiration.Name = "dtpOCO1Expiration";
            this.dtpOCO1Expiration.SelectedDayText = null;
            this.dtpOCO1Expiration.SelectedDayValue = new System.DateTime(((long)(0)));
            this.dtpOCO1Expiration.Size = new System.Drawing.Size(100, 20);
            this.dtpOCO1Expiration.TabIndex = 7;
            this.dtpOCO1Expiration.ValueChanged += new System.EventHandler(this.dtpOCO1Expiration_ValueChanged);
            this.dtpOCO1Expiration.MouseEnter += new System.EventHandler(this.dtpOCO1Expiration_MouseEnter);
            // 
            // txtExpireHour
            // 
            this.txtExpireHour.Location = new System.Drawing.Point(155, 2);
            this.txtExpireHour.MaxLength = 2;
            this.txtExpireHour.Name = "txtExpireHour";
            this.txtExpireHour.Size = new System.Drawing.Size(30, 22);
            this.txtExpireHour.TabIndex = 9;
            this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
            this.txtExpireHour.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
            // 
            // lblExpireMinute
            // 
            this.lblExpireMinute.AutoSize = true;
            this.lblExpireMinute.Location = new System.Drawing.Point(243, 5);
            this.lblExpireMinute.Name = "lblExpireMinute";
            this.lblExpireMinute.Size = new System.Drawing.Size(50, 17);
            this.lblExpireMinute.TabIndex = 45;
            this.lblExpireMinute.Text = "";
            // 
            // lblExpireHour
            // 
            this.lblExpireHour.Location = new System.Drawing.Point(186, 5);
            this.lblExpireHour.Name = "lblExpireHour";
            this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
            this.lblExpireHour.TabIndex = 44;
            this.lblExpireHour.Text = "";
            // 
            // panelOCO2Common
            // 
            this.panelOCO2Common.AutoSize = true;
            this.panelOCO2Common.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOCO2Common.Controls.Add(this.lblExeCondition2);
            this.panelOCO2Common.Controls.Add(this.labelOCO2Title);
            this.panelOCO2Common.Controls.Add(this.conditionFlowPanel);
            this.panelOCO2Common.Location = new System.Drawing.Point(0, 198);
            this.panelOCO2Common.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelOCO2Common.Name = "panelOCO2Common";
            this.panelOCO2Common.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Common.Size = new System.Drawing.Size(216, 63);
            this.panelOCO2Common.TabIndex = 0;
            this.panelOCO2Common.MouseLeave += new System.EventHandler(this.panelOCO2Common_MouseLeave);
            this.panelOCO2Common.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelOCO2Common_MouseMove);
            // 
            // lblExeCondition2
            // 
            this.lblExeCondition2.AutoSize = true;
            this.lblExeCondition2.Location = new System.Drawing.Point(3, 24);
            this.lblExeCondition2.Name = "lblExeCondition2";
            this.lblExeCondition2.Padding = new System.Windows.Forms.Padding(3);
            this.lblExeCondition2.Size = new System.Drawing.Size(104, 23);
            this.lblExeCondition2.TabIndex = 49;
            this.lblExeCondition2.Text = "";
            // 
            // labelOCO2Title
            // 
            this.labelOCO2Title.AutoSize = true;
            this.labelOCO2Title.Location = new System.Drawing.Point(3, 3);
            this.labelOCO2Title.Name = "labelOCO2Title";
            this.labelOCO2Title.Padding = new System.Windows.Forms.Padding(3);
            this.labelOCO2Title.Size = new System.Drawing.Size(110, 23);
            this.labelOCO2Title.TabIndex = 59;
            this.labelOCO2Title.Text = "labelOCO2Title";
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.condition1RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition2RadButton);
            this.conditionFlowPanel.Controls.Add(this.condition3RadButton);
            this.conditionFlowPanel.Enabled = false;
            this.conditionFlowPanel.Location = new System.Drawing.Point(83, 24);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(1);
            this.conditionFlowPanel.MaximumSize = new System.Drawing.Size(200, 99);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(132, 38);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // condition1RadButton
            // 
            this.condition1RadButton.AutoSize = true;
            this.condition1RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition1RadButton.Enabled = false;
            this.condition1RadButton.Location = new System.Drawing.Point(3, 1);
            this.condition1RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition1RadButton.Name = "condition1RadButton";
            this.condition1RadButton.Size = new System.Drawing.Size(60, 17);
            this.condition1RadButton.TabIndex = 6;
            this.condition1RadButton.Text = "";
            this.condition1RadButton.UseVisualStyleBackColor = true;
            this.condition1RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition2RadButton
            // 
            this.condition2RadButton.AutoSize = true;
            this.condition2RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition2RadButton.Enabled = false;
            this.condition2RadButton.Location = new System.Drawing.Point(69, 1);
            this.condition2RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition2RadButton.Name = "condition2RadButton";
            this.condition2RadButton.Size = new System.Drawing.Size(60, 17);
            this.condition2RadButton.TabIndex = 7;
            this.condition2RadButton.Text = "";
            this.condition2RadButton.UseVisualStyleBackColor = true;
            this.condition2RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // condition3RadButton
            // 
            this.condition3RadButton.AutoSize = true;
            this.condition3RadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.condition3RadButton.Enabled = false;
            this.condition3RadButton.Location = new System.Drawing.Point(3, 20);
            this.condition3RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.condition3RadButton.Name = "condition3RadButton";
            this.condition3RadButton.Size = new System.Drawing.Size(89, 17);
            this.condition3RadButton.TabIndex = 8;
            this.condition3RadButton.Text = "";
            this.condition3RadButton.UseVisualStyleBackColor = true;
            this.condition3RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
            // 
            // panelOCO2Limit_Stop
            // 
            this.panelOCO2Limit_Stop.Controls.Add(this.ctrlOCO2RatePLAndRateDiff);
            this.panelOCO2Limit_Stop.Location = new System.Drawing.Point(0, 261);
            this.panelOCO2Limit_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.panelOCO2Limit_Stop.Name = "panelOCO2Limit_Stop";
            this.panelOCO2Limit_Stop.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelOCO2Limit_Stop.Size = new System.Drawing.Size(380, 74);
            this.panelOCO2Limit_Stop.TabIndex = 2;
            // 
            // ctrlOCO2RatePLAndRateDiff
            // 
            this.ctrlOCO2RatePLAndRateDiff.AutoSize = true;
            this.ctrlOCO2RatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlOCO2RatePLAndRateDiff.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlOCO2RatePLAndRateDiff.Location = new System.Drawing.Point(0, -1);
            this.ctrlOCO2RatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOCO2RatePLAndRateDiff.Name = "ctrlOCO2RatePLAndRateDiff";
            this.ctrlOCO2RatePLAndRateDiff.PreventUpdate = false;
            this.ctrlOCO2RatePLAndRateDiff.Size = new System.Drawing.Size(360, 74);
            this.ctrlOCO2RatePLAndRateDiff.TabIndex = 0;
            // 
            // panel0C02TrailWidth
            // 
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_1);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_3);
            this.panel0C02TrailWidth.Controls.Add(this.nudOCO2TrailWidth);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_2);
            this.panel0C02TrailWidth.Controls.Add(this.lblOCO2TrailWidthTitle);
            this.panel0C02TrailWidth.Controls.Add(this.btnTrailValue_Extend);
            this.panel0C02TrailWidth.Location = new System.Drawing.Point(0, 335);
            this.panel0C02TrailWidth.Margin = new System.Windows.Forms.Padding(0);
            this.panel0C02TrailWidth.Name = "panel0C02TrailWidth";
            this.panel0C02TrailWidth.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel0C02TrailWidth.Size = new System.Drawing.Size(344, 24);
            this.panel0C02TrailWidth.TabIndex = 1;
            // 
            // btnTrailValue_1
            // 
            this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_1.Location = new System.Drawing.Point(187, 2);
            this.btnTrailValue_1.Name = "btnTrailValue_1";
            this.btnTrailValue_1.ReadOnly = false;
            this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_1.TabIndex = 35;
            this.btnTrailValue_1.Text = "";
            this.btnTrailValue_1.UseVisualStyleBackColor = true;
            this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_3
            // 
            this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_3.Location = new System.Drawing.Point(275, 2);
            this.btnTrailValue_3.Name = "btnTrailValue_3";
            this.btnTrailValue_3.ReadOnly = false;
            this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_3.TabIndex = 37;
            this.btnTrailValue_3.Text = "";
            this.btnTrailValue_3.UseVisualStyleBackColor = true;
            this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // btnTrailValue_Extend
            // 
            this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTrailValue_Extend.Location = new System.Drawing.Point(320, 4);
            this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
            this.btnTrailValue_Extend.ReadOnly = false;
            this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnTrailValue_Extend.TabIndex = 112;
            this.btnTrailValue_Extend.TabStop = false;
            this.btnTrailValue_Extend.Text = null;
            this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // nudOCO2TrailWidth
            // 
            this.nudOCO2TrailWidth.DecimalPlaceFormat = 0;
            this.nudOCO2TrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudOCO2TrailWidth.Location = new System.Drawing.Point(83, 2);
            this.nudOCO2TrailWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudOCO2TrailWidth.Name = "nudOCO2TrailWidth";
            this.nudOCO2TrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudOCO2TrailWidth.Size = new System.Drawing.Size(100, 22);
            this.nudOCO2TrailWidth.TabIndex = 38;
            this.nudOCO2TrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOCO2TrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudOCO2TrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudOCO2TrailWidth_KeyDown);
            // 
            // btnTrailValue_2
            // 
            this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnTrailValue_2.Location = new System.Drawing.Point(231, 2);
            this.btnTrailValue_2.Name = "btnTrailValue_2";
            this.btnTrailValue_2.ReadOnly = false;
            this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnTrailValue_2.TabIndex = 36;
            this.btnTrailValue_2.Text = "";
            this.btnTrailValue_2.UseVisualStyleBackColor = true;
            this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // lblOCO2TrailWidthTitle
            // 
            this.lblOCO2TrailWidthTitle.AutoSize = true;
            this.lblOCO2TrailWidthTitle.Location = new System.Drawing.Point(3, 2);
            this.lblOCO2TrailWidthTitle.Name = "lblOCO2TrailWidthTitle";
            this.lblOCO2TrailWidthTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblOCO2TrailWidthTitle.Size = new System.Drawing.Size(144, 23);
            this.lblOCO2TrailWidthTitle.TabIndex = 35;
            this.lblOCO2TrailWidthTitle.Text = "";
            this.lblOCO2TrailWidthTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // toolTipIfOCO
            // 
            this.toolTipIfOCO.ShowAlways = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // clearTrailButtonOCO1
            // 
            this.clearTrailButtonOCO1.BackColor = System.Drawing.Color.Transparent;
            this.clearTrailButtonOCO1.Location = new System.Drawing.Point(188, 2);
            this.clearTrailButtonOCO1.Name = "clearTrailButtonOCO1";
            this.clearTrailButtonOCO1.ReadOnly = false;
            this.clearTrailButtonOCO1.Size = new System.Drawing.Size(44, 20);
            this.clearTrailButtonOCO1.TabIndex = 59;
            this.clearTrailButtonOCO1.Text = "";
            this.clearTrailButtonOCO1.UseVisualStyleBackColor = true;
            this.clearTrailButtonOCO1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // subTrailButtonOCO1
            // 
            this.subTrailButtonOCO1.BackColor = System.Drawing.Color.Transparent;
            this.subTrailButtonOCO1.Location = new System.Drawing.Point(276, 2);
            this.subTrailButtonOCO1.Name = "subTrailButtonOCO1";
            this.subTrailButtonOCO1.ReadOnly = false;
            this.subTrailButtonOCO1.Size = new System.Drawing.Size(44, 20);
            this.subTrailButtonOCO1.TabIndex = 61;
            this.subTrailButtonOCO1.Text = "";
            this.subTrailButtonOCO1.UseVisualStyleBackColor = true;
            this.subTrailButtonOCO1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // addTrailButtonOCO1
            // 
            this.addTrailButtonOCO1.BackColor = System.Drawing.Color.Transparent;
            this.addTrailButtonOCO1.Location = new System.Drawing.Point(232, 2);
            this.addTrailButtonOCO1.Name = "addTrailButtonOCO1";
            this.addTrailButtonOCO1.ReadOnly = false;
            this.addTrailButtonOCO1.Size = new System.Drawing.Size(44, 20);
            this.addTrailButtonOCO1.TabIndex = 60;
            this.addTrailButtonOCO1.Text = "";
            this.addTrailButtonOCO1.UseVisualStyleBackColor = true;
            this.addTrailButtonOCO1.Click += new System.EventHandler(this.btnTrailValue_Click);
            // 
            // CtrlIFOCOSpecifiedClose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlIFOCOSpecifiedClose";
            this.Size = new System.Drawing.Size(350, 359);
            this.Load += new System.EventHandler(this.CtrlIFOCOSpecifiedClose_Load);
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.panelOCO1Common.ResumeLayout(false);
            this.panelOCO1Common.PerformLayout();
            this.panelOCO1Limit_Stop.ResumeLayout(false);
            this.panelOCO1Limit_Stop.PerformLayout();
            this.panel0C01TrailWidth.ResumeLayout(false);
            this.panel0C01TrailWidth.PerformLayout();
            this.panelOCO1Expiration.ResumeLayout(false);
            this.panelOCO1Expiration.PerformLayout();
            this.expirationFlowPanel.ResumeLayout(false);
            this.expirationFlowPanel.PerformLayout();
            this.panelOCO1dtpExpiration.ResumeLayout(false);
            this.panelOCO1dtpExpiration.PerformLayout();
            this.panelOCO2Common.ResumeLayout(false);
            this.panelOCO2Common.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelOCO2Limit_Stop.ResumeLayout(false);
            this.panelOCO2Limit_Stop.PerformLayout();
            this.panel0C02TrailWidth.ResumeLayout(false);
            this.panel0C02TrailWidth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
