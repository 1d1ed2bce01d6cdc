/*
 * Edits the closing leg of an order inside the HRSFX061000 form. On first Load it fills two
 * radio-button arrays, then Init takes the if-done entry from the parent's ChangeOrderParas,
 * labels and tags the condition and expiration radios, shows the panels that fit the saved
 * condition and expiration, and fills in the rate, trail width, specified time and expiry date.
 * Checking a radio re-runs the show/hide logic, and condition changes also recalculate through
 * ctrlRatePLAndRateDiff. The parent then calls ValidateInputtedInfor and SaveChangeData, which
 * writes edited values back and reports whether anything changed. m_DoneParas, ExpireDate and the
 * radio arrays carry state between these steps, and the arrays hold nulls until Load fills them.
 */
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;
using Skin = Penguin.AppCode.ThemeManager;
namespace Penguin.Controls.HRSFX061000 {

   using System;
   using System.Data;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Globalization;
   using System.Text.RegularExpressions;
   using System.ComponentModel;
   using Resources = System.Resources.ResourceManager;
   using Penguin.Controls;
   using Penguin.Data;
   using Forms;
   using AppCode;
   using AppCode.Data;
   using AppCode.Data.Setting;
   using Languages;
   using Components;
   using CustomControl;

   /// <summary>
   /// Passed as the Delegate of both date pickers in Init, so the pickers reach this control
   /// through IPDateTimePickerDelegate.
   /// </summary>
   public class CtrlNormalSpecifiedClose: ControlBase, IPDateTimePickerDelegate {

      #region Properties
      #region Selectable values
      // Expiration
      readonly int[] usedExpirations = { 3, 1, 8, 6 };
      // Execution condition
      readonly int[] usedTriggerExeConditions = { 1, 14, 15, 16 };
      /// <summary>
      /// Five codes, one per condition radio. InitDataForCbbExeCondition picks this set when the
      /// first order in the list has a condition other than 14, 15 or 16.
      /// </summary>
      readonly int[] usedNormalExeConditions = { 1, 2, 3, 9, 17 };
      /// <summary>
      /// Picked when the parent's OrderMethod is 7, so only three condition radios are shown.
      /// </summary>
      readonly int[] usedNormalSpecifiedTimeExeConditions = { 10, 11, 12 };
      #endregion

      /// <summary>
      /// Set by InitDataForCbbExeCondition to one of the three arrays above. Its entries become the
      /// Tag values of the condition radios, in the same order.
      /// </summary>
      int[] usedExeConditions;
      /// <summary>
      /// Filled in Load with condition1RadButton to condition5RadButton in that order. Index i here
      /// carries usedExeConditions[i] as its Tag.
      /// </summary>
      RadioButton[] conditionInputs = new RadioButton[5];
      /// <summary>
      /// Filled in Load with expire1RadButton to expire4RadButton. Index i carries
      /// usedExpirations[i] as its Tag.
      /// </summary>
      RadioButton[] expirationInputs = new RadioButton[4];

      /// <summary>
      /// The inner text box of nudTrailWidth (its Controls[1]), so that
      /// txtTempTrailWidth_TextChanged can check the typed text against a regex.
      /// </summary>
      TextBox txtTempTrailWidth;
      /// <summary>
      /// Last trail-width text that passed the regex. It is restored when a later edit fails to
      /// match.
      /// </summary>
      String strTempTrailWidth;
      /// <summary>
      /// Regex pattern built by SetDecimalPlacesForCombobox from Common.EXP_TRAIL_WIDTH_NUMERIC,
      /// with its placeholders replaced by decimal counts.
      /// </summary>
      String strExpTrailWidth;
      /// <summary>
      /// Caret position captured on KeyDown, so a rejected edit can put the caret back where it
      /// was.
      /// </summary>
      int startIndex;
      /// <summary>
      /// The if-done entry of the parent's order list, set by SetDataForControls. Init,
      /// ApplyLanguage, validation and the show/hide logic all read it, so that entry has to exist
      /// first.
      /// </summary>
      private OrderParas m_DoneParas;
      /// <summary>
      /// Position dealing price copied in Init. UpdateCalculate uses it unless the parent's
      /// CalculateByCurrentRate is 0.
      /// </summary>
      decimal m_dealingPrice;
      /// <summary>
      /// Decimal places of the currency pair. They fix the trail-width step, its maximum and its
      /// regex.
      /// </summary>
      private int m_decimalPlaces;
      /// <summary>
      /// Control whose tooltip is showing, so HideToolTipOnDatePicker and timer1_Tick know what to
      /// hide.
      /// </summary>
      private Control _currentToolTipControl;
      /// <summary>
      /// Set by Tooltip and read by ActiveToolTipOnControls on mouse enter.
      /// </summary>
      private bool _enableToolTip;
      private String symbolText;
      /// <summary>
      /// Parent form that supplies prices, the order list, the culture, lot count and the order
      /// method.
      /// </summary>
      private HRSFX061000 _parentForm;

      /// <summary>
      /// Tooltip timer state. _second counts ticks of timer1, and timer1_Tick resets all three
      /// values on the third tick.
      /// </summary>
      public bool _isTimer;
      public int _second;
      public bool _isShowed;

      /// <summary>
      /// Load runs its setup only while this is false. Init sets it after the early returns, so an
      /// Init that stopped early lets a later Load try again.
      /// </summary>
      private bool m_IsLoadComplete;

      #region interface for caller
      /// <summary>
      /// Get specified rate
      /// </summary>
      public decimal RateValue { get { decimal value = 0; decimal.TryParse(ctrlRatePLAndRateDiff.GetInfo().SpecRate, out value); return value; } }

      /// <summary>
      /// Current value of nudTrailWidth. ValidateInputtedInfor and SaveChangeData read it.
      /// </summary>
      public decimal TrailWidthValue { get { return nudTrailWidth.Value; } }

      /// <summary>
      ///  Get Execution condition value
      /// </summary>
      public int ExeCondition {
         // Parses the Tag of the first checked condition radio as an int. Returns -1 when no radio
         // is checked.
         get {
            int executionCondition = -1;
            for (int i = 0; i < conditionInputs.Length; i++) {
               if (conditionInputs[i].Checked) {
                  int.TryParse(conditionInputs[i].Tag.ToString(), out executionCondition);
                  break;
               }
            }
            return executionCondition;
         }
         // value.Equals(Tag) matches only a Tag stored as a boxed int with the same value. If
         // nothing matches, the first radio is checked, so setting 99 checks condition1RadButton.
         set {
            for (int i = 0; i < conditionInputs.Length; i++) {
               if (value.Equals(conditionInputs[i].Tag)) {
                  conditionInputs[i].Checked = true;
                  return;
               }
            }
            if (conditionInputs.Length > 0)
               conditionInputs[0].Checked = true;
         }
      }

      /// <summary>
      /// Expiration value
      /// </summary>
      public int Expiration {
         // Parses the Tag of the first checked expiration radio as an int, or returns -1 when none
         // is checked.
         get {
            int expiration = -1;
            for (int i = 0; i < expirationInputs.Length; i++) {
               if (expirationInputs[i].Checked) {
                  int.TryParse(expirationInputs[i].Tag.ToString(), out expiration);
                  break;
               }
            }
            return expiration;
         }
         // Unlike ExeCondition, a value with no matching Tag changes nothing. Whatever radio was
         // checked stays checked, and if none was, none is.
         set {
            for (int i = 0; i < expirationInputs.Length; i++) {
               if (value.Equals(expirationInputs[i].Tag)) {
                  expirationInputs[i].Checked = true;
                  return;
               }
            }
         }
      }
      #endregion 
      #endregion

      #region Construct
      /// <summary>
      /// InitializeComponent runs first because the next lines read nudTrailWidth and
      /// btnTrailValue_Extend, which exist only after it.
      /// </summary>
      public CtrlNormalSpecifiedClose(HRSFX061000 parentForm) {
         this._parentForm = parentForm;

         InitializeComponent();

         // Assumes the numeric box's second child is its text box. The cast throws if it is not.
         txtTempTrailWidth = (TextBox)nudTrailWidth.Controls[1];
         btnTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
         btnTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
      }
      #endregion

      #region Public methods

      #region Initialization
      /// <summary>
      /// Called once from Load. It bounds both pickers to the server date, reads market data from
      /// the parent and loads the if-done order into the controls. It then wires tooltips and
      /// picker delegates, hands the rate control its starting values and recalculates.
      /// </summary>
      void Init() {
         //Set datetime range for control
         string ServerDatetime = Penguin.Data.Login.LoginInstance().ServerDatetime;
         // A failure while parsing the server date is logged and shown in a dialog. Init then
         // stops, leaving m_IsLoadComplete false.
         try {
            if (!string.IsNullOrEmpty(ServerDatetime)) {
               // The pickers allow the server date's day D through D plus 100 days. An empty
               // server date leaves the wide range set in InitializeComponent.
               this.dtpExpiration.MinDate = DateTexts.ParseDateTime(ServerDatetime).Date;
               this.dtpExpiration.MaxDate = DateTexts.ParseDateTime(ServerDatetime).Date.AddDays(100);
               this.dtpSpecTime.MinDate = DateTexts.ParseDateTime(ServerDatetime).Date;
               this.dtpSpecTime.MaxDate = DateTexts.ParseDateTime(ServerDatetime).Date.AddDays(100);
            }
            dtpSpecTime.setEnableWeekend(true);
         } catch (Exception ex) {
            CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            CommonUtility.ShowErrorDialog(_parentForm.Culture, ex.Message, this._parentForm);
            return;
         }
         // The price-dependent setup below needs both the currency pair box and the position
         // panel, so Init returns early without them.
         if (_parentForm.currencyPairBox == null || _parentForm.postionPanelCtrl == null) {
            return;
         }
         m_decimalPlaces = _parentForm.currencyPairBox.GetDecimalPlaces();
         m_dealingPrice = _parentForm.postionPanelCtrl.DealingPrice;
         symbolText = _parentForm.currencyPairBox.GetMarketCondtion().SymbolText;
         // Sets the numeric limits and the regex before SetDataForControls puts the saved trail
         // width into nudTrailWidth.
         SetDecimalPlacesForCombobox();
         // Subscribed only after strExpTrailWidth exists, so the handler never runs with a null
         // pattern.
         txtTempTrailWidth.TextChanged += new System.EventHandler(this.txtTempTrailWidth_TextChanged);
         SetDataForControls();
         Resources rm = new Resources(typeof(OrderToolTip));
         CultureInfo info = _parentForm.Culture;

         toolTipNormal.SetToolTip(dtpExpiration, rm.GetString("dtpExpiration", info));
         toolTipNormal.SetToolTip(dtpSpecTime, rm.GetString("dtpSpecTime", info));

         dtpExpiration.MouseEnter += this.dtpExpiration_MouseEnter;
         dtpExpiration.Delegate = this;
         dtpSpecTime.Delegate = this;

         // Resets the tooltip timer state. timer1 will tick every 1000 ms once started.
         _isTimer = false;
         _second = 0;
         _isShowed = true;
         timer1.Interval = 1000;
         // Set before SetThemes and the rate setup, so Load does not rerun Init even if a later
         // step throws.
         m_IsLoadComplete = true;
         SetThemes();
         // Gives the rate control the saved rate, the parent's bid or ask for the saved side and
         // condition, and the decimal places. It also passes whether a rate was already saved, the
         // dealing price, the lot count, the pair code and the condition. decimal.Parse throws on
         // rate text that is not a number.
         ctrlRatePLAndRateDiff.Initialization(m_DoneParas.specifiedRate, decimal.Parse(_parentForm.GetBidAskRate(m_DoneParas.sellBuyType, m_DoneParas.executionCondition)), 
            _parentForm.currencyPairBox.GetDecimalPlaces(), !string.IsNullOrEmpty(m_DoneParas.specifiedRate), _parentForm.postionPanelCtrl.DealingPrice, 
            _parentForm.LotNumberValue, m_DoneParas.currencyPairCode, m_DoneParas.executionCondition);
         UpdateCalculate();
         // Breaks the flow after condition4RadButton, so condition5RadButton starts a new row.
         conditionFlowPanel.SetFlowBreak(condition4RadButton, true);
         // condition5RadButton is shown outright when the saved order already uses BidAskStop.
         // Otherwise it shows only if BidAskStop is among the offered codes and the operation
         // setting BidAskStop is 1; if not offered, its visibility is left as it was.
         if (m_DoneParas.executionCondition.Equals(Common.BidAskStop))
            condition5RadButton.Visible = true;
         else {
            foreach (int exCondition in usedExeConditions) {
               if (exCondition == Common.BidAskStop) {
                  condition5RadButton.Visible = OperationSetting.Instance().BidAskStop == 1 ? true : false;
                  break;
               }
                  
            }
         }
            
      }
      #endregion

      /// <summary>
      /// When tooltips are enabled, flips Active off and back on to reset the ToolTip before it
      /// shows on the control just entered. Otherwise it keeps the ToolTip inactive.
      /// </summary>
      private void ActiveToolTipOnControls() {
         if (_enableToolTip) {
            toolTipNormal.Active = false;
            toolTipNormal.Active = true;
         } else
            toolTipNormal.Active = false;
      }

      /// <summary>
      /// ActiveToolTipOnControls
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dtpExpiration_MouseEnter(object sender, EventArgs e) {
         ActiveToolTipOnControls();
      }

      /// <summary>
      /// ActiveToolTipOnControls
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void cbbExpiration_MouseEnter(object sender, EventArgs e) {
         ActiveToolTipOnControls();
      }

      /// <summary>
      /// ActiveToolTipOnControls
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void cbbExeCondition_MouseEnter(object sender, EventArgs e) {
         ActiveToolTipOnControls();
      }
      #region Set initialization method 

      /// <summary>
      /// Fits the trail-width input to the pair's precision. With m_decimalPlaces 3, inc is 1000,
      /// Increment becomes 0.001 and Maximum becomes Common.MaxNumberInNumeric / 1000. The regex
      /// gets Common.DecimalPart - 3 and 3 in place of its RIGHT and DECIMAL_PLACE markers.
      /// </summary>
      public void SetDecimalPlacesForCombobox() {
         int expRight = Common.DecimalPart - m_decimalPlaces;
         strExpTrailWidth = Common.EXP_TRAIL_WIDTH_NUMERIC.Replace(Common.RIGHT, expRight.ToString());
         strExpTrailWidth = strExpTrailWidth.Replace(Common.DECIMAL_PLACE, m_decimalPlaces.ToString());

         decimal inc = (decimal)Math.Pow(10, m_decimalPlaces);

         nudTrailWidth.Maximum = Common.MaxNumberInNumeric / inc;
         nudTrailWidth.Minimum = 0;
         nudTrailWidth.Increment = (decimal)(1) / inc;
         nudTrailWidth.DecimalPlaces = m_decimalPlaces;
         nudTrailWidth.DecimalPlaceFormat = m_decimalPlaces;
      }

      /// <summary>
      /// Set data for controls
      /// </summary>
      private void SetDataForControls() {
         // Leaves every control untouched when there is no order list or it is empty. m_DoneParas
         // then stays unset.
         if (_parentForm.ChangeOrderParas == null
            || _parentForm.ChangeOrderParas.ListOrderParas == null
            || _parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
            return;

         // Picks the first order whose orderMethod is OrderMethodIfDone. Later entries with the
         // same method are ignored.
         int index = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == Common.OrderMethodIfDone);
         if (index == -1)
            return;

         // The order below matters. The condition radios get Tags and a check first, because
         // ShowHideCotrolByExeCondition reads ExeCondition. The expiration radios are filled next,
         // so Expiration is readable in the block that follows.
         m_DoneParas = _parentForm.ChangeOrderParas.ListOrderParas[index];

         #region Get data of control from orderParas

         // executionCondition
         InitDataForCbbExeCondition();

         //Show hide control base on ExeCondition
         ShowHideCotrolByExeCondition();

         // expirationType
         InitDataForCbbExpiration();

         //Get dtpExpiration value each time changed control's state from dtpExpiration_ValueChanged(dtpExpiration.Enabled 
         //change will be change SelectedValue of dtpExpiration to ExpireDate
         if (!Expiration.Equals(-1)) {
            // For GTD, text with a slash is parsed with Common.DateFormat and other text with
            // DateTexts.ParseDateTime. A saved date before today is ignored, leaving the picker
            // and ExpireDate unset.
            if (Expiration == Common.expireGTD) { //dtpExpiration must contains any day 
               DateTime expireDay = DateTime.Now;
               if (!string.IsNullOrEmpty(m_DoneParas.expirationText)) {
                  if (m_DoneParas.expirationText.Contains("/"))
                     expireDay = DateTexts.ParseExact(m_DoneParas.expirationText, Common.DateFormat);
                  else
                     expireDay = DateTexts.ParseDateTime(m_DoneParas.expirationText);
                  // Compares date parts only, so an expiry dated today is still restored.
                  if (DateTime.Compare(expireDay.Date, DateTime.Today) >= 0) {
                     dtpExpiration.SelectedDayValue = expireDay.Date;
                     ExpireDate = expireDay.Date;
                  }
               }
            } else if (Expiration == Common.expireGTT) {
               // GTT text is split on a space into a date in Common.DateFormat and an H:M part. A
               // time part of 14:30 puts 14 and 30 into the hour and minute boxes. Unlike GTD, the
               // date is restored without a check against today.
               DateTime expireDay = DateTime.Now;
               if (!string.IsNullOrEmpty(m_DoneParas.expirationText)) {
                  expireDay = DateTexts.ParseExact(m_DoneParas.expirationText.Split(' ')[0], Common.DateFormat);
                  string time = m_DoneParas.expirationText.Split(' ')[1];
                  txtExpireHour.Text = time.Split(':')[0];
                  txtExpireMinute.Text = time.Split(':')[1];
                  dtpExpiration.SelectedDayValue = expireDay.Date;
                  ExpireDate = expireDay.Date;
               }
            }
         }
         #endregion
      }

      /// <summary>
      /// Initial data for cbbExeCondition
      /// </summary>
      private void InitDataForCbbExeCondition() {
         // Any exception here is caught and dropped, leaving whatever labels, Tags and checks were
         // already set.
         try {
            ChangeOrderParas changeOrderParas = _parentForm.ChangeOrderParas;
            int[] addCondition = new int[0];
            switch (_parentForm.OrderMethod) {
               case Common.OrderMethodIfDone:
                  // The first list entry decides, and it need not be the if-done entry held in
                  // m_DoneParas. For codes 14, 15 and 16, the Tags come from
                  // usedTriggerExeConditions but the captions come from usedNormalExeConditions at
                  // the same index. So radio 2 gets Tag 14 with the caption of code 2.
                  if (changeOrderParas.ListOrderParas[0].executionCondition != 14
                     && changeOrderParas.ListOrderParas[0].executionCondition != 15
                     && changeOrderParas.ListOrderParas[0].executionCondition != 16) {
                     usedExeConditions = usedNormalExeConditions;
                  } else {
                     usedExeConditions = usedTriggerExeConditions;
                     addCondition = usedNormalExeConditions;
                  }
                  conditionFlowPanel.SetFlowBreak(condition1RadButton, false);
                  break;
               // OrderMethod 7 offers three codes, with a flow break after condition1RadButton.
               case 7:
                  usedExeConditions = usedNormalSpecifiedTimeExeConditions;
                  conditionFlowPanel.SetFlowBreak(condition1RadButton, true);
                  break;
               default:
                  break;
            }

            // All five radios are hidden first, so only the first usedExeConditions.Length become
            // visible. With three codes, condition4 and condition5 stay hidden until Init revisits
            // condition5RadButton.
            for (int i = 0; i < conditionInputs.Length; i++)
               conditionInputs[i].Visible = false;

            for (int i = 0; i < usedExeConditions.Length; i++) {
               if (addCondition.Length != 0) {
                  conditionInputs[i].Text = Common.dicOrderType[addCondition[i]];
               } else
                  conditionInputs[i].Text = Common.dicOrderType[usedExeConditions[i]];

               // Stored as a boxed int, which is what the ExeCondition setter's Equals needs to
               // match.
               conditionInputs[i].Tag = usedExeConditions[i];
               conditionInputs[i].Visible = true;
            }
            // Checks the radio for the saved condition. An unlisted code falls back to the first
            // radio, and checking fires conditionInput_CheckedChanged.
            ExeCondition = m_DoneParas.executionCondition;
         } catch (Exception) { }
      }

      /// <summary>
      /// Initial data for cbbExpiration
      /// </summary>
      private void InitDataForCbbExpiration() {
         // Tags and captions follow usedExpirations in order, so expire1RadButton to
         // expire4RadButton carry 3, 1, 8 and 6.
         try {
            for (int i = 0; i < usedExpirations.Length; i++) {
               expirationInputs[i].Tag = usedExpirations[i];
               expirationInputs[i].Text = Common.dicExpiration[usedExpirations[i]];
            }
            // A saved type that is a key in Common.dicExpiration gets its radio checked. Otherwise
            // 0 is passed, which matches none of the four Tags, so Expiration reads -1 if nothing
            // was checked before.
            if (Common.dicExpiration.ContainsKey(m_DoneParas.expirationType))
               Expiration = m_DoneParas.expirationType;
            else
               Expiration = 0;
         } catch (Exception) { }
      }

      /// <summary>
      /// Show hide UI base on execution condition control value
      /// </summary>
      private void ShowHideCotrolByExeCondition() {
         // Returns when no condition radio is checked. Each case shows one set of panels, and
         // panels a case does not name keep their earlier visibility.
         if (this.ExeCondition == -1)
            return;

         // Codes 14, 15 and BidAskStop share the limit/stop layout with the expiration radios.
         // Code 16 shares the trail layout.
         switch (ExeCondition) {
            case Common.LimitExeCondition:
            case Common.StopExeCondition:
            case 14:
            case Common.BidAskStop:
            case 15:
               panelLimit_Stop.Visible = true;
               panel_Expiration.Visible = true;
               panelTrailWidth.Visible = false;
               panel_SpecTime.Visible = false;

               // Puts the saved specified rate back into the rate control each time one of these
               // conditions is shown.
               ctrlRatePLAndRateDiff.UpdateRate(m_DoneParas.specifiedRate);               
               break;

            // Trail layout. panel_Expiration is not touched and keeps its last state, and saved
            // trail text that fails to parse sets the box to 0.
            case Common.TSLExeConditions:
            case 16:
               panelLimit_Stop.Visible = false;
               panelTrailWidth.Visible = true;
               panel_SpecTime.Visible = false;
               decimal value = 0;
               decimal.TryParse(m_DoneParas.trail, out value);
               nudTrailWidth.Value = value;
               break;

            // Shows only the specified-time panel. The expiry time boxes are disabled and greyed
            // to 205,205,205.
            case Common.TimeOnlyExeCondition:
               panel_SpecTime.Visible = true;
               panelLimit_Stop.Visible = false;
               panel_Expiration.Visible = false;
               paneldtpExpiration.Visible = false;
               panelTrailWidth.Visible = false;

               //Disable time control
               pnlExpireTime.Enabled = false;
               txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);

               // Text with a slash is parsed with Common.DateTimeFormat. A saved time is restored
               // only if it is now or later; a past time leaves the picker and the boxes as they
               // were.
               if (!string.IsNullOrEmpty(m_DoneParas.specifyingTime)) {
                  DateTime specifiedTime;
                  if (m_DoneParas.specifyingTime.Contains("/"))
                     specifiedTime = DateTexts.ParseExact(m_DoneParas.specifyingTime, Common.DateTimeFormat);
                  else
                     specifiedTime = DateTexts.ParseDateTime(m_DoneParas.specifyingTime);
                  if (DateTime.Compare(specifiedTime, DateTime.Now) >= 0) {
                     dtpSpecTime.SelectedDayValue = specifiedTime.Date;
                     // Hour and minute are written without padding, so 9:05 fills the boxes with 9
                     // and 5.
                     txtHour.Text = specifiedTime.Hour.ToString();
                     txtMinute.Text = specifiedTime.Minute.ToString();
                  }
               }
               break;

            // Shows both the rate panel and the specified-time panel. Rate and time are restored
            // the same way as in the cases above.
            case Common.TimeAndLimitExeCondition:
            case Common.TimeAndStopExeCondition:
               panelLimit_Stop.Visible = true;
               panel_SpecTime.Visible = true;
               panel_Expiration.Visible = false;
               paneldtpExpiration.Visible = false;
               panelTrailWidth.Visible = false;

               //Disable time control
               pnlExpireTime.Enabled = false;
               txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
               
               ctrlRatePLAndRateDiff.UpdateRate(m_DoneParas.specifiedRate);
               
               if (!string.IsNullOrEmpty(m_DoneParas.specifyingTime)) {
                  DateTime specifiedTime;
                  if (m_DoneParas.specifyingTime.Contains("/"))
                     specifiedTime = DateTexts.ParseExact(m_DoneParas.specifyingTime, Common.DateTimeFormat);
                  else
                     specifiedTime = DateTexts.ParseDateTime(m_DoneParas.specifyingTime);
                  if (DateTime.Compare(specifiedTime, DateTime.Now) >= 0) {
                     dtpSpecTime.SelectedDayValue = specifiedTime.Date;
                     txtHour.Text = specifiedTime.Hour.ToString();
                     txtMinute.Text = specifiedTime.Minute.ToString();
                  }
               }
               break;
         }
      }

      /// <summary>
      /// Show hide UI base on expiration control value
      /// </summary>
      private void ShowHideControlByExpiration() {
         // Runs only when an expiration radio is checked. For limit, stop, BidAskStop, TSL, 14, 15
         // and 16: GTD shows the date row with time entry disabled and calls
         // setEnableWeekend(false), GTT shows it with white, enabled time boxes and weekends on,
         // and other types hide it. All other conditions hide the row and disable time entry.
         if (Expiration == -1)
            return;
         if (ExeCondition == Common.LimitExeCondition || ExeCondition == Common.StopExeCondition
            || ExeCondition == Common.BidAskStop || ExeCondition == 14 || ExeCondition == 15
            || ExeCondition == 16
            || ExeCondition == Common.TSLExeConditions) {
            if (Expiration == Common.expireGTD) { //dtpExpiration must contains any day 
               paneldtpExpiration.Visible = true;
               pnlExpireTime.Enabled = false;
               txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
               dtpExpiration.setEnableWeekend(false);
            } else if (Expiration == Common.expireGTT) {
               paneldtpExpiration.Visible = true;
               // Enabling pnlExpireTime raises EnabledChanged on both boxes, where
               // txtExpire_EnabledChanged restores the text stashed in their Tags.
               pnlExpireTime.Enabled = true;
               txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.White;
               dtpExpiration.setEnableWeekend(true);
            } else {
               paneldtpExpiration.Visible = false;
               txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
               pnlExpireTime.Enabled = false;
            }
         } else {
            //panel can enabled but time can not enabled
            paneldtpExpiration.Visible = false;
            pnlExpireTime.Enabled = false;
            txtExpireHour.BackColor = txtExpireMinute.BackColor = Color.FromArgb(205, 205, 205);
         }
      }

      #endregion

      /// <summary>
      /// Forwards a new lot count to the rate control.
      /// </summary>
      public void UpdateClosingLot(decimal _lotNumber) {
         ctrlRatePLAndRateDiff.UpdateClosingLot(_lotNumber);
      }

      /// <summary>
      /// Recomputes the rate control's figures. The stored position price is the default dealing
      /// price. When the parent's CalculateByCurrentRate is 0, the parent's BidAskRate text is
      /// parsed and used instead.
      /// </summary>
      public void UpdateCalculate() { 
         decimal dealingPrice = m_dealingPrice;
         if (_parentForm.CalculateByCurrentRate == 0)
            dealingPrice = decimal.Parse(_parentForm.BidAskRate);
         // The current rate comes from GetBidAskRate with the saved side and condition, while the
         // side passed next is the parent's SellBuyType.
         ctrlRatePLAndRateDiff.CalculateRateOrRateDiff(decimal.Parse(_parentForm.GetBidAskRate(m_DoneParas.sellBuyType, m_DoneParas.executionCondition)),
                                                       _parentForm.SellBuyType, dealingPrice, _parentForm.LotNumberValue);
      }
      
      #region Check input Data methods
      /// <summary>
      /// Checks inputs against the saved condition in m_DoneParas, not the checked radio. Checks
      /// run in order: active price, rate, trail width, expiry date and time, then specified time.
      /// The first failure shows its message and returns false.
      /// </summary>
      public bool ValidateInputtedInfor() {
         Resources rm = new Resources(typeof(OrderMessages));
         CultureInfo info = _parentForm.Culture;
         string caption = rm.GetString("cap_Order", info);
         string errorMessage = "";

         //check valid of ActivePrice
         if (m_DoneParas.executionCondition == 14 || m_DoneParas.executionCondition == 16 || m_DoneParas.executionCondition == 15) {
            // For codes 14, 15 and 16, an active price of exactly 0 on the parent fails.
            if (_parentForm.ActivePrice == 0) {
               errorMessage = rm.GetString("msg_EnterActiveRate", info);
               CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
               return false;
            }
         }
         //check valid of ChangeRate
         if (RateValue <= 0 || string.IsNullOrEmpty(ctrlRatePLAndRateDiff.GetInfo().SpecRate)) {
            if (m_DoneParas.executionCondition == Common.LimitExeCondition || m_DoneParas.executionCondition == Common.BidAskStop || m_DoneParas.executionCondition == Common.StopExeCondition || m_DoneParas.executionCondition == 14 || m_DoneParas.executionCondition == 15 || m_DoneParas.executionCondition == Common.TimeAndLimitExeCondition || m_DoneParas.executionCondition == Common.TimeAndStopExeCondition) {
               // The message resource has a placeholder that is filled with a line break.
               errorMessage = string.Format(rm.GetString("msg_LimitStopRateIsEmpty", info), Environment.NewLine);
               CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
               return false;
            }
         }

         // Reads the raw inner text as well as the value, so an emptied box fails even if Value
         // still holds an old number.
         if (TrailWidthValue <= 0 || string.IsNullOrEmpty(((TextBox)nudTrailWidth.Controls[1]).Text)) {//TSL
            if (m_DoneParas.executionCondition == Common.TSLExeConditions || m_DoneParas.executionCondition == 16) {
               errorMessage = rm.GetString("msg_EnterTrailWidth", info);
               CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
               return false;
            }
         }

         //check valid of dtpExpiration
         if (this.Expiration == Common.expireGTD) {
            // For GTD, only a chosen date is required. A null SelectedDayText counts as missing.
            if (m_DoneParas.executionCondition == Common.BidAskStop || m_DoneParas.executionCondition == Common.LimitExeCondition 
               || m_DoneParas.executionCondition == Common.StopExeCondition || m_DoneParas.executionCondition == 14 
               || m_DoneParas.executionCondition == 15 
               || m_DoneParas.executionCondition == 16 || m_DoneParas.executionCondition == Common.TSLExeConditions)
               if (dtpExpiration.SelectedDayText == null) {
                  errorMessage = rm.GetString("msg_EnterExpiration", info);
                  CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
                  return false;
               }
         } else if (this.Expiration == Common.expireGTT) {
            // GTT needs a chosen date and both hour and minute boxes filled.
            if (m_DoneParas.executionCondition == Common.BidAskStop || m_DoneParas.executionCondition == Common.LimitExeCondition 
               || m_DoneParas.executionCondition == Common.StopExeCondition || m_DoneParas.executionCondition == 14 
               || m_DoneParas.executionCondition == 15 
               || m_DoneParas.executionCondition == 16 || m_DoneParas.executionCondition == Common.TSLExeConditions) {
               if (dtpExpiration.SelectedDayText == null) {
                  errorMessage = rm.GetString("msg_EnterExpiration", info);
                  CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
                  return false;
               }
               if (string.IsNullOrEmpty(this.txtExpireHour.Text) || string.IsNullOrEmpty(this.txtExpireMinute.Text)) {
                  errorMessage = rm.GetString("msg_EnterExpirationTime", info);
                  CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
                  return false;
               }
            }
         }

         //check valid of DatetimeControl
         if (m_DoneParas.executionCondition == Common.TimeAndLimitExeCondition || m_DoneParas.executionCondition == Common.TimeOnlyExeCondition || m_DoneParas.executionCondition == Common.TimeAndStopExeCondition) {
            // The specified-time checks reuse the expiration messages.
            if (dtpSpecTime.SelectedDayText == null) {
               errorMessage = rm.GetString("msg_EnterExpiration", info);
               CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
               return false;
            }
            if (string.IsNullOrEmpty(this.txtHour.Text) || string.IsNullOrEmpty(this.txtMinute.Text)) {
               errorMessage = rm.GetString("msg_EnterExpirationTime", info);
               CommonUtility.ShowMessage(caption, null, errorMessage, _parentForm);
               return false;
            }
         }
         return true;
      }
      #endregion

      #region Save change data methods
      /// <summary>
      /// Writes this control's values into the first if-done entry of the list passed in. Returns
      /// true if any compared value differed, and false when there is no such entry.
      /// </summary>
      public bool SaveChangeData(ChangeOrderParas changeOrderParas) {
         bool retVal = false;
         string format = "0.#######";
         // The literal default is replaced at once by the parent's FormatDecimalPlaces, which
         // shapes every number written below.
         format = _parentForm.FormatDecimalPlaces;
         int index = changeOrderParas.ListOrderParas.FindIndex(orderParas => orderParas.orderMethod == Common.OrderMethodIfDone);
         if (index >= 0) {
            OrderParas orderParas = changeOrderParas.ListOrderParas[index];
            DateTime tempValue = DateTime.Now;

            //Save data of control to dataTable
            if (orderParas.executionCondition == Common.LimitExeCondition || orderParas.executionCondition == Common.StopExeCondition
               || orderParas.executionCondition == Common.BidAskStop || orderParas.executionCondition == 14 
               || orderParas.executionCondition == 15) {
               // Values are written back even when unchanged. retVal only records whether one
               // differed.
               if (orderParas.activePrice != _parentForm.ActivePrice.ToString(format))
                  retVal = true;
               orderParas.activePrice = _parentForm.ActivePrice.ToString(format);
               if (orderParas.specifiedRate != ctrlRatePLAndRateDiff.GetInfo().SpecRate)
                  retVal = true;
               orderParas.specifiedRate = ctrlRatePLAndRateDiff.GetInfo().SpecRate;
            } else if (orderParas.executionCondition == Common.TSLExeConditions || orderParas.executionCondition == 16) {
               if (orderParas.activePrice != _parentForm.ActivePrice.ToString(format))
                  retVal = true;
               orderParas.activePrice = _parentForm.ActivePrice.ToString(format);
               if (orderParas.trail != TrailWidthValue.ToString())
                  retVal = true;
               orderParas.trail = TrailWidthValue.ToString(format);
            } else if (orderParas.executionCondition == Common.TimeOnlyExeCondition) {
               // An empty saved time is replaced by Common.DefaultUnsetToDateTimePickerTime so it
               // can be parsed for the comparison.
               if (orderParas.specifyingTime == "")
                  orderParas.specifyingTime = Common.DefaultUnsetToDateTimePickerTime;
               tempValue = orderParas.specifyingTime.Contains("/") ? DateTexts.ParseExact(orderParas.specifyingTime, Common.DateTimeFormat) : DateTexts.ParseDateTime(orderParas.specifyingTime);
               // Counts as changed if the picker date, the hour or the minute differs. Int32.Parse
               // needs filled boxes, which ValidateInputtedInfor checks for these conditions.
               if (tempValue.Date != dtpSpecTime.SelectedDayValue.Date
                     || tempValue.Hour != Int32.Parse(txtHour.Text)
                     || tempValue.Minute != Int32.Parse(txtMinute.Text)) {
                  retVal = true;
                  // Builds the new time with seconds set to 0. A picked date with hour 9 and
                  // minute 5 gives 09:05:00 on that date, formatted with
                  // Common.SendServerDateTimeFormat.
                  orderParas.specifyingTime = (new DateTime(dtpSpecTime.SelectedDayValue.Year, dtpSpecTime.SelectedDayValue.Month,
                                                                      dtpSpecTime.SelectedDayValue.Day, Int32.Parse(txtHour.Text), Int32.Parse(txtMinute.Text), 0)).ToString(Common.SendServerDateTimeFormat, DateTexts.Culture);
               }
            } else if (orderParas.executionCondition == Common.TimeAndLimitExeCondition || orderParas.executionCondition == Common.TimeAndStopExeCondition) {
               // The stored rate uses the format string, while the comparison uses RateValue's
               // default text.
               if (orderParas.specifiedRate != RateValue.ToString())
                  retVal = true;
               orderParas.specifiedRate = RateValue.ToString(format);

               if (orderParas.specifyingTime == "")
                  orderParas.specifyingTime = Common.DefaultUnsetToDateTimePickerTime;
               tempValue = orderParas.specifyingTime.Contains("/") ? DateTexts.ParseExact(orderParas.specifyingTime, Common.DateTimeFormat) : DateTexts.ParseDateTime(orderParas.specifyingTime);
               if (tempValue.Date != dtpSpecTime.SelectedDayValue.Date
                     || tempValue.Hour != Int32.Parse(txtHour.Text)
                     || tempValue.Minute != Int32.Parse(txtMinute.Text)) {
                  retVal = true;
                  orderParas.specifyingTime = (new DateTime(dtpSpecTime.SelectedDayValue.Year, dtpSpecTime.SelectedDayValue.Month,
                                                                      dtpSpecTime.SelectedDayValue.Day, Int32.Parse(txtHour.Text), Int32.Parse(txtMinute.Text), 0)).ToString(Common.SendServerDateTimeFormat, DateTexts.Culture);
               }
            }

            // Expiration is synced only while an expiration radio is checked.
            if (Expiration != -1) {
               //expirationText
               if (!orderParas.expirationType.Equals(0) && !orderParas.expirationType.Equals(-1) && orderParas.expirationType != this.Expiration) {
                  orderParas.expirationType = Expiration;
                  retVal = true;
                  if (orderParas.expirationType == Common.expireGTD) {
                     orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpirationDateTimeFormat, DateTexts.Culture);
                  } else if (orderParas.expirationType == Common.expireGTT) {
                     orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpireDateTimeFormat, DateTexts.Culture)
                           + " " + txtExpireHour.Text + ":" + txtExpireMinute.Text;
                  }
               } else if (orderParas.expirationType == Common.expireGTD) {
                  // For an unchanged GTD, the length of the text before its first slash picks the
                  // comparison format: 2 characters uses ExpireDateTimeFormat and 4 uses
                  // ExpirationDateTimeFormat. Either way the text is then rewritten in
                  // ExpirationDateTimeFormat.
                  if (orderParas.expirationText.Split('/')[0].Length == 2) {
                     if (orderParas.expirationText != dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpireDateTimeFormat, DateTexts.Culture))
                        retVal = true;
                  } else if (orderParas.expirationText.Split('/')[0].Length == 4) {
                     if (orderParas.expirationText != dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpirationDateTimeFormat, DateTexts.Culture))
                        retVal = true;
                  }
                  orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpirationDateTimeFormat, DateTexts.Culture);
               } else if (orderParas.expirationType == Common.expireGTT) {
                  // For GTT, the text is rebuilt as the date, a space and the raw hour:minute box
                  // text, and replaced only when it differs.
                  string txt = dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpireDateTimeFormat, DateTexts.Culture)
                              + " " + txtExpireHour.Text + ":" + txtExpireMinute.Text;
                  if (!orderParas.expirationText.Equals(txt)) {
                     retVal = true;
                     orderParas.expirationText = dtpExpiration.SelectedDayValue.Date.ToString(Common.ExpireDateTimeFormat, DateTexts.Culture)
                           + " " + txtExpireHour.Text + ":" + txtExpireMinute.Text;
                  }
               }
            }
         }
         return retVal;
      }
      #endregion

      #region Set themes

      /// <summary>
      /// Reads colours and fonts from the ThemeManager instance on each call, so calling it again
      /// restyles the titles, labels and several radios.
      /// </summary>
      public void SetThemes() {
         BackColor = Skin.Instance().IFDoneBackGroundColor;
         lblExeCondition.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblTrailWidthTitle.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblExpirationTitle.ForeColor = Skin.Instance().NormalOrderTitleColor;
         expire1RadButton.ForeColor = expire2RadButton.ForeColor = expire3RadButton.ForeColor = expire4RadButton.ForeColor =
         labelTitle.ForeColor = lblSpecMinute.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblSpecTime.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblSpeHour.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblExpireHour.ForeColor = Skin.Instance().NormalOrderTitleColor;
         lblExpireMinute.ForeColor = Skin.Instance().NormalOrderTitleColor;
         condition5RadButton.ForeColor = Skin.Instance().NormalOrderTitleColor;
         expire1RadButton.Font = expire2RadButton.Font = expire3RadButton.Font = expire4RadButton.Font =
         labelTitle.Font = lblExeCondition.Font = Skin.Instance().NormalTitleFontStyle;
         lblTrailWidthTitle.Font = Skin.Instance().NormalTitleFontStyle;
         lblExpirationTitle.Font = Skin.Instance().NormalTitleFontStyle;
         condition5RadButton.Font = Skin.Instance().NormalTitleFontStyle;
         nudTrailWidth.Font = Skin.Instance().NormalTitleFontStyle;
         dtpExpiration.Font = Skin.Instance().NormalTitleFontStyle;
         labelTitle.Font = Skin.Instance().NormalTitleFontStyle;
         lblSpecMinute.Font = Skin.Instance().NormalTitleFontStyle;
         lblSpecTime.Font = Skin.Instance().NormalTitleFontStyle;
         lblSpeHour.Font = Skin.Instance().NormalTitleFontStyle;
         lblExpireHour.Font = Skin.Instance().NormalTitleFontStyle;
         lblExpireMinute.Font = Skin.Instance().NormalTitleFontStyle;
      }
      #endregion


      /// <summary>
      /// Enable/Disable ToolTip on contructol
      /// </summary>
      /// <param name="enable">true/false</param>
      public override void Tooltip(bool enable) {
         // Stores the flag for ActiveToolTipOnControls and switches toolTipNormal on or off at
         // once.
         base.Tooltip(enable);
         _enableToolTip = enable;
         toolTipNormal.Active = enable;
      }

      /// <summary>
      /// show tooltip code detail when the control is available for editting
      /// Use toolTipCoder to show toolTip
      /// Save the current tool tip control 
      /// </summary>
      /// <param name="datePicker"></param>
      public void ShowToolTipOnDatePicker(PDateTimePicker datePicker) {
         // Shows the picker's registered tip for 5000 ms, 2 px below the picker, with X taken from
         // Cursor.Current.HotSpot. It remembers the picker so a later hide can close the tip.
         Control ctrl = datePicker;
         string tipText = toolTipNormal.GetToolTip(ctrl);
         int x = Cursor.Current.HotSpot.X;
         int y = datePicker.Height + 2;
         // The tooltip will hide automatically after 5s
         toolTipNormal.Show(tipText, ctrl, x, y, 5000);
         _currentToolTipControl = ctrl;
      }

      /// <summary>
      /// Hide the tooltip shown on the date picker
      /// </summary>
      /// <param name="datePicker"></param>
      public void HideToolTipOnDatePicker(PDateTimePicker datePicker) {
         // Hides only when a tip was recorded, then clears the record in either case.
         if (_currentToolTipControl != null) {
            toolTipNormal.Hide(_currentToolTipControl);
         }
         _currentToolTipControl = null;
      }
      #endregion

      #region Provide Language
      /// <summary>
      /// Sets captions from the Order resources for the given culture, with the title chosen by
      /// whether OrderMethod is if-done. The condition5RadButton caption reads
      /// m_DoneParas.sellBuyType: 1 picks BidAskStopSellType and anything else BidAskStopBuyType.
      /// It ends by relabelling the trail buttons through InitInputSetting.
      /// </summary>
      public override void ApplyLanguage(CultureInfo info) {

         base.ApplyLanguage(info);
         ctrlRatePLAndRateDiff.ApplyLanguage(info);
         Resources rm = new Resources(typeof(Order));

         if (_parentForm.OrderMethod == Common.OrderMethodIfDone)
            labelTitle.Text = rm.GetString("labelIfDoneTitle", info);
         else
            labelTitle.Text = rm.GetString("labelSpecTitle", info);
         lblExeCondition.Text = rm.GetString("lblExeCondition", info);
         lblTrailWidthTitle.Text = rm.GetString("lblTrailWidth", info);
         lblExpirationTitle.Text = rm.GetString("lblExpirationTitle", info);
         lblSpecMinute.Text = rm.GetString("lblMinute", info);
         lblSpeHour.Text = rm.GetString("lblHour", info);
         lblSpecTime.Text = rm.GetString("lblSpecifiedTime", info);
         lblExpireHour.Text = rm.GetString("lblHour", info);
         lblExpireMinute.Text = rm.GetString("lblMinute", info);
         btnTrailValue_1.Text = rm.GetString("TrailValue_1", info);
         if (m_DoneParas.sellBuyType == 1)
            condition5RadButton.Text = rm.GetString("BidAskStopSellType", info);
         else
            condition5RadButton.Text = rm.GetString("BidAskStopBuyType", info);
         InitInputSetting();
      }
      #endregion
      #region Events

      #region CtrlNormalSpecifiedClose_Load
      /// <summary>
      /// CtrlNormalSpecifiedClose_Load
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CtrlIFDONESpecifiedClose_Load(object sender, EventArgs e) {
         // Runs setup only while m_IsLoadComplete is false. The arrays are filled before Init
         // because ExeCondition and Expiration loop over them, and their order decides which radio
         // gets which code.
         if (!m_IsLoadComplete) {
            //init radbutton list
            int i = 0;
            conditionInputs[i++] = condition1RadButton;
            conditionInputs[i++] = condition2RadButton;
            conditionInputs[i++] = condition3RadButton;
            conditionInputs[i++] = condition4RadButton;
            conditionInputs[i++] = condition5RadButton;

            i = 0;
            expirationInputs[i++] = expire1RadButton;
            expirationInputs[i++] = expire2RadButton;
            expirationInputs[i++] = expire3RadButton;
            expirationInputs[i++] = expire4RadButton;

            // Init data logic
            Init();
            // Called after Init, once the rate control has its starting values.
            ctrlRatePLAndRateDiff.AddEventOnLoaded();
         }
      }
      #endregion

      #region Control value changed event

      private void cbbExpiration_SelectedIndexChanged(object sender, EventArgs e) {
         ShowHideControlByExpiration();
         if (ExpireDate == null) {
            //(Set the ExActiveTime field at the time of the transaction)
            dtpExpiration.SelectedDayText = null;
            dtpExpiration.ResetEmptyTime();
         } else {
            dtpExpiration.SelectedDayValue = ((DateTime)ExpireDate).Date;
         }
      }

      /// <summary>
      /// Last known day for the expiry picker. It is set from saved GTD/GTT text and on each picker
      /// ValueChanged. Null means no date yet, and the picker is then cleared when the expiration
      /// radio changes.
      /// </summary>
      private DateTime? ExpireDate;

      /// <summary>
      /// nudTrailWidth_KeyDown
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e) {
         // Records the caret before the key changes the text, for use if the edit is rejected.
         startIndex = txtTempTrailWidth.SelectionStart;
      }

      /// <summary>
      /// txtTempTrailWidth_TextChanged
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void txtTempTrailWidth_TextChanged(object sender, EventArgs e) {
         // Checks only edits made while the numeric box has focus and its text differs from the
         // last accepted value. A non-matching edit restores the last accepted text and caret.
         // Restoring re-enters this handler, but the text then equals strTempTrailWidth and the
         // check is skipped.
         if (txtTempTrailWidth.Text != strTempTrailWidth && nudTrailWidth.Focused) {
            string p = ((TextBox)sender).Text;
            // A new Regex is built from strExpTrailWidth on each checked change.
            Regex regexObj = new Regex(strExpTrailWidth);
            if (!regexObj.IsMatch(p)) {
               txtTempTrailWidth.Text = strTempTrailWidth;
               txtTempTrailWidth.SelectionStart = startIndex;
               return;
            } else {
               strTempTrailWidth = txtTempTrailWidth.Text;
               if (txtTempTrailWidth.Text == string.Empty) {
                  txtTempTrailWidth.Text = string.Empty;
               }
            }
         }
      }

      /// <summary>
      /// Keeps ExpireDate in step with the picker, so switching expiration radios can restore the
      /// same day.
      /// </summary>
      private void dtpExpiration_ValueChanged(object sender, EventArgs e) {
         ExpireDate = dtpExpiration.SelectedDayValue;
      }

      /// <summary>
      /// Hide the tooltip after 3 seconds
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void timer1_Tick(object sender, EventArgs e) {
         // With the 1000 ms Interval set in Init, the third tick comes about 3 s after the timer
         // starts. It hides the current tip, resets the count and stops the timer.
         _second++;
         if (_second == 3) {
            toolTipNormal.Hide(_currentToolTipControl);
            _second = 0;
            _isTimer = false;
            timer1.Stop();
            _isShowed = false;
         }
      }

      /// <summary>
      /// show context menu item for TrailWidth button
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
         // A numeric item caption n adds n smallest steps (10^-DecimalPlaceFormat) to the trail
         // width, capped at Maximum. With 3 places and a value of 0.010, clicking 5 gives 0.015. A
         // non-numeric caption resets the value to 0.
         int indexOfClickedItem = 0;
         if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref indexOfClickedItem) == true) {
            decimal increment = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
            if (nudTrailWidth.Maximum < nudTrailWidth.Value + indexOfClickedItem*increment) {
               nudTrailWidth.Value = nudTrailWidth.Maximum;
            } else {
               nudTrailWidth.Value = nudTrailWidth.Value + indexOfClickedItem*increment;
            }
            ctmnsTrailList.Close();
            ctmnsTrailList.Visible = false;
         } else {
            //clear the input
            nudTrailWidth.Value = 0;
         }
      }

      /// <summary>
      /// When m_IsAutoClose is false, opens the trail menu 15 px right of the click point and marks
      /// it shown. Otherwise it only clears m_IsMenuShowed.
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
      /// Same step arithmetic as the menu: caption n adds n smallest steps, capped at Maximum. With
      /// 2 places, a value of 0.50 and caption 10, the result is 0.60. A non-numeric caption zeroes
      /// both the text and the value.
      /// </summary>
      private void btnTrailValue_Click(object sender, EventArgs e) {
         int value = 0;
         if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref value)) {
            decimal increment = (decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat);
            if (nudTrailWidth.Maximum < nudTrailWidth.Value + value * increment) {
               nudTrailWidth.Value = nudTrailWidth.Maximum;
            } else {
               nudTrailWidth.Value = nudTrailWidth.Value + value * increment;
            }
         } else {
            txtTempTrailWidth.Text = "0";
            nudTrailWidth.Value = 0;
         }
      }

      private bool m_IsMenuShowed;
      private bool m_IsAutoClose;
      /// <summary>
      /// Closing a menu the button opened clears m_IsAutoClose, so the next button click opens it
      /// again.
      /// </summary>
      private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
         if (m_IsMenuShowed) {
            m_IsAutoClose = false;
         }
      }
      /// <summary>
      /// initial value of some controls
      /// </summary>
      public void InitInputSetting() {
         //init data for three buttons which contain the value for trail width
         CommonUtility.SetupTrailButtons(btnTrailValue_1, btnTrailValue_2, btnTrailValue_3, btnTrailValue_Extend, ctmnsTrailList, _parentForm.Culture);
         // Also runs the rate control's own input setup when that control exists.
         if (ctrlRatePLAndRateDiff != null) {
            ctrlRatePLAndRateDiff.InitInputSetting();
         }

      }

      /// <summary>
      /// Show or hide the expected profit on ctrlRatePLAndRateDiff
      /// </summary>
      /// <param name="use"></param>
      public void ShowHideProfitLoss(int use) {
         // Forwards the profit display setting to the rate control.
         ctrlRatePLAndRateDiff.ShowExpectedProfit(use);
      }
      #endregion

      #endregion

      /// <summary>
      /// Shared by txtHour and txtExpireHour. Text that Common.IsNumber rejects is cleared, and
      /// values above 23 become 23, so typing 7 then 5 gives 75, which becomes 23.
      /// </summary>
      private void txtHour_TextChanged(object sender, EventArgs e) {
         if(!Common.IsNumber(((TextBox)sender).Text)) {
            ((TextBox)sender).Text = "";
         } else if (!String.IsNullOrEmpty(((TextBox)sender).Text) && (int.Parse(((TextBox)sender).Text) > 23)) {
            ((TextBox)sender).Text = "23";
         }
      }

      /// <summary>
      /// Drops every key except digits and control keys such as Backspace. Pasted text still goes
      /// through the TextChanged range check.
      /// </summary>
      private void txtHour_KeyPress(object sender, KeyPressEventArgs e) {
         if (!System.Char.IsDigit(e.KeyChar) && !System.Char.IsControl(e.KeyChar)){
            e.Handled = true;
         }
      }

      /// <summary>
      /// Shared by txtMinute and txtExpireMinute. Non-numeric text is cleared and values above 59
      /// become 59, so 60 becomes 59.
      /// </summary>
      private void txtMinute_TextChanged(object sender, EventArgs e) {
         if(!Common.IsNumber(((TextBox)sender).Text)) {
            ((TextBox)sender).Text = "";
         } else if (!String.IsNullOrEmpty(((TextBox)sender).Text) && (int.Parse(((TextBox)sender).Text) > 59)) {
            ((TextBox)sender).Text = "59";
         }
      }

      /// <summary>
      /// Same key filter as the hour boxes.
      /// </summary>
      private void txtMinute_KeyPress(object sender, KeyPressEventArgs e) {
         if (!System.Char.IsDigit(e.KeyChar) && !System.Char.IsControl(e.KeyChar)) {
            e.Handled = true;
         }
      }

      private void expirationInput_CheckedChanged(object sender, EventArgs e) {
         RadioButton rb = (RadioButton)sender;
         // CheckedChanged fires for the radio losing its check and the one gaining it; only the
         // checked one continues. After the panels are laid out, the picker is cleared when
         // ExpireDate is null or else set to that day.
         if (rb == null || !rb.Checked) { return; }
         ShowHideControlByExpiration();
         if (ExpireDate == null) {
            //(Set the ExActiveTime field at the time of the transaction)
            dtpExpiration.SelectedDayText = null;
            dtpExpiration.ResetEmptyTime();
         } else {
            dtpExpiration.SelectedDayValue = ((DateTime)ExpireDate).Date;
         }
      }

      private void conditionInput_CheckedChanged(object sender, EventArgs e) {
         RadioButton rb = (RadioButton)sender;
         // Only the newly checked radio continues. This also runs when the ExeCondition setter
         // checks a radio during setup, so layout and recalculation happen then too.
         if (rb == null || !rb.Checked) { return; }
         ShowHideCotrolByExeCondition();
         UpdateCalculate();
      }

      private void txtExpire_EnabledChanged(object sender, EventArgs e) {
         TextBox txt = (TextBox)sender;
         // When disabled, the box moves its text into Tag and empties itself; when enabled again,
         // a non-empty Tag is copied back. So 14 typed, then disabled, gives Tag "14" and empty
         // text, and enabling again shows 14.
         if (txt == null) { return; }
         if (txt.Enabled) {
            if (txt.Tag != null && txt.Tag.ToString() != string.Empty) {
               txt.Text = txt.Tag.ToString();
            }
         } else {
            txt.Tag = txt.Text;
            txt.Text = string.Empty;
         }
      }

      private void dtpExpiration_KeyPress(object sender, KeyPressEventArgs e) {
         // Marks every key press handled, so no typed character reaches the expiry picker.
         e.Handled = true;
      }

      private void dtpSpecTime_KeyPress(object sender, KeyPressEventArgs e) {
         // Marks every key press handled, so no typed character reaches the specified-time picker.
         e.Handled = true;
      }

      #region draw border control
      private void ControlBorder_Paint(object sender, PaintEventArgs e) {
         // Draws a border around each control wired to this paint handler.
         FormHelper.DrawControlBorder(sender, e);
      }

      private void flPanelContainer_Paint(object sender, PaintEventArgs e) {
         // Draws a 1 px line at the top of the container.
         FormHelper.DrawTopLine(flPanelContainer, e, 1);
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         // toolTipNormal and timer1 are created with this container, so disposing it also disposes
         // them.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.FlowLayoutPanel flPanelContainer;
      private System.Windows.Forms.ToolTip toolTipNormal;
      private System.Windows.Forms.Timer timer1;
      private System.Windows.Forms.TextBox txtMinute;
      private System.Windows.Forms.Label lblSpecTime;
      private System.Windows.Forms.Label lblSpeHour;
      private System.Windows.Forms.Label lblSpecMinute;
      private System.Windows.Forms.TextBox txtHour;
      private PDateTimePicker dtpSpecTime;
      private System.Windows.Forms.Label labelTitle;
      private System.Windows.Forms.Label lblExpirationTitle;
      private System.Windows.Forms.FlowLayoutPanel expirationFlowPanel;
      private System.Windows.Forms.TextBox txtExpireMinute;
      private System.Windows.Forms.TextBox txtExpireHour;
      private System.Windows.Forms.Label lblExpireHour;
      private System.Windows.Forms.Label lblExpireMinute;
      private PDateTimePicker dtpExpiration;
      private PCButton btnTrailValue_1;
      private PCButton btnTrailValue_3;
      private PCNumericUpDown nudTrailWidth;
      private System.Windows.Forms.Label lblTrailWidthTitle;
      private PCButton btnTrailValue_2;
      private System.Windows.Forms.Label lblExeCondition;
      private System.Windows.Forms.FlowLayoutPanel conditionFlowPanel;
      private CustomRadioButton condition1RadButton;
      private CustomRadioButton condition2RadButton;
      private CustomRadioButton condition3RadButton;
      private CustomRadioButton condition4RadButton;
      private CustomRadioButton condition5RadButton;
      private CustomRadioButton expire1RadButton;
      private CustomRadioButton expire2RadButton;
      private CustomRadioButton expire3RadButton;
      private CustomRadioButton expire4RadButton;
      private CustomPanel panel_SpecTime;
      private CustomPanel panelIfTitle;
      private CustomPanel panel_Expiration;
      private CustomPanel paneldtpExpiration;
      private CustomPanel pnlExpireTime;
      private CustomPanel panelLimit_Stop;
      private CustomPanel panelTrailWidth;
      /// <summary>
      /// Rate and profit control hosted in panelLimit_Stop. Init, UpdateCalculate and validation
      /// read its specified rate.
      /// </summary>
      private Penguin.Controls.SYLENEX060000.RatePLAndRateDiff ctrlRatePLAndRateDiff;
      private PCCircleButton btnTrailValue_Extend;
      private System.Windows.Forms.ContextMenuStrip ctmnsTrailList;

      /// <summary>
      /// Builds the control tree with layout suspended while properties are set. flPanelContainer
      /// stacks, top down, the title/condition panel, the rate panel, the trail panel, the
      /// specified-time panel, the expiration radios and the expiry date row. The condition radios
      /// sit in conditionFlowPanel, which starts disabled, and condition3 to condition5 start
      /// hidden. The hour and minute boxes of both rows share one pair of handlers.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlNormalSpecifiedClose));
         this.panelIfTitle = new CustomPanel();
         this.lblExeCondition = new System.Windows.Forms.Label();
         this.labelTitle = new System.Windows.Forms.Label();
         this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.condition1RadButton = new CustomRadioButton();
         this.condition2RadButton = new CustomRadioButton();
         this.condition3RadButton = new CustomRadioButton();
         this.condition4RadButton = new CustomRadioButton();
         this.condition5RadButton = new CustomRadioButton();
         this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
         this.panelLimit_Stop = new CustomPanel();
         this.panelTrailWidth = new CustomPanel();
         this.btnTrailValue_1 = new PCButton();
         this.btnTrailValue_3 = new PCButton();
         this.nudTrailWidth = new PCNumericUpDown();
         this.btnTrailValue_2 = new PCButton();
         this.lblTrailWidthTitle = new System.Windows.Forms.Label();
         this.panel_SpecTime = new CustomPanel();
         this.txtMinute = new System.Windows.Forms.TextBox();
         this.lblSpeHour = new System.Windows.Forms.Label();
         this.lblSpecMinute = new System.Windows.Forms.Label();
         this.txtHour = new System.Windows.Forms.TextBox();
         this.dtpSpecTime = new PDateTimePicker();
         this.lblSpecTime = new System.Windows.Forms.Label();
         this.panel_Expiration = new CustomPanel();
         this.expirationFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.expire1RadButton = new CustomRadioButton();
         this.expire2RadButton = new CustomRadioButton();
         this.expire3RadButton = new CustomRadioButton();
         this.expire4RadButton = new CustomRadioButton();
         this.lblExpirationTitle = new System.Windows.Forms.Label();
         this.paneldtpExpiration = new CustomPanel();
         this.lblExpireHour = new System.Windows.Forms.Label();
         this.lblExpireMinute = new System.Windows.Forms.Label();
         this.pnlExpireTime = new CustomPanel();
         this.txtExpireMinute = new System.Windows.Forms.TextBox();
         this.txtExpireHour = new System.Windows.Forms.TextBox();
         this.dtpExpiration = new PDateTimePicker();
         this.toolTipNormal = new System.Windows.Forms.ToolTip(this.components);
         this.timer1 = new System.Windows.Forms.Timer(this.components);
         this.ctrlRatePLAndRateDiff = new Penguin.Controls.SYLENEX060000.RatePLAndRateDiff();
         this.btnTrailValue_Extend = new PCCircleButton();
         this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
         this.panelIfTitle.SuspendLayout();
         this.conditionFlowPanel.SuspendLayout();
         this.flPanelContainer.SuspendLayout();
         this.panelLimit_Stop.SuspendLayout();
         this.panelTrailWidth.SuspendLayout();
         this.panel_SpecTime.SuspendLayout();
         this.panel_Expiration.SuspendLayout();
         this.expirationFlowPanel.SuspendLayout();
         this.paneldtpExpiration.SuspendLayout();
         this.pnlExpireTime.SuspendLayout();
         this.SuspendLayout();
         // 
         // ctmnsTrailList
         // 
         this.ctmnsTrailList.Name = "ctmnsTrailList";
         this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
         this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
         this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
         // 
         // panelIfTitle
         // 
         this.panelIfTitle.AutoSize = true;
         this.panelIfTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.panelIfTitle.Controls.Add(this.lblExeCondition);
         this.panelIfTitle.Controls.Add(this.labelTitle);
         this.panelIfTitle.Controls.Add(this.conditionFlowPanel);
         this.panelIfTitle.Location = new System.Drawing.Point(0, 3);
         this.panelIfTitle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.panelIfTitle.Name = "panelIfTitle";
         this.panelIfTitle.Size = new System.Drawing.Size(303, 45);
         this.panelIfTitle.TabIndex = 55;
         // 
         // lblExeCondition
         // 
         this.lblExeCondition.AutoSize = true;
         this.lblExeCondition.Location = new System.Drawing.Point(3, 24);
         this.lblExeCondition.Name = "lblExeCondition";
         this.lblExeCondition.Padding = new System.Windows.Forms.Padding(3);
         this.lblExeCondition.Size = new System.Drawing.Size(75, 19);
         this.lblExeCondition.TabIndex = 49;
         this.lblExeCondition.Text = "lblExeCondition";
         // 
         // labelTitle
         // 
         this.labelTitle.AutoSize = true;
         this.labelTitle.Location = new System.Drawing.Point(3, 3);
         this.labelTitle.Name = "labelTitle";
         this.labelTitle.Padding = new System.Windows.Forms.Padding(3);
         this.labelTitle.Size = new System.Drawing.Size(55, 19);
         this.labelTitle.TabIndex = 70;
         this.labelTitle.Text = "labelTitle";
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
         this.conditionFlowPanel.Enabled = false;
         this.conditionFlowPanel.Location = new System.Drawing.Point(77, 24);
         this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(2);
         this.conditionFlowPanel.Name = "conditionFlowPanel";
         this.conditionFlowPanel.Size = new System.Drawing.Size(224, 19);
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
         this.condition1RadButton.Size = new System.Drawing.Size(53, 17);
         this.condition1RadButton.TabIndex = 6;
         this.condition1RadButton.Text = "condition1RadButton";
         this.condition1RadButton.UseVisualStyleBackColor = true;
         this.condition1RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
         // 
         // condition2RadButton
         // 
         this.condition2RadButton.AutoSize = true;
         this.condition2RadButton.DisableForeColor = System.Drawing.Color.Empty;
         this.condition2RadButton.Location = new System.Drawing.Point(60, 1);
         this.condition2RadButton.Margin = new System.Windows.Forms.Padding(3, 1, 1, 1);
         this.condition2RadButton.Name = "condition2RadButton";
         this.condition2RadButton.Size = new System.Drawing.Size(53, 17);
         this.condition2RadButton.TabIndex = 7;
         this.condition2RadButton.Text = "condition2RadButton";
         this.condition2RadButton.UseVisualStyleBackColor = true;
         this.condition2RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
         // 
         // condition3RadButton
         // 
         this.condition3RadButton.AutoSize = true;
         this.condition3RadButton.DisableForeColor = System.Drawing.Color.Empty;
         this.condition3RadButton.Location = new System.Drawing.Point(115, 1);
         this.condition3RadButton.Margin = new System.Windows.Forms.Padding(1);
         this.condition3RadButton.Name = "condition3RadButton";
         this.condition3RadButton.Size = new System.Drawing.Size(53, 17);
         this.condition3RadButton.TabIndex = 8;
         this.condition3RadButton.Text = "condition3RadButton";
         this.condition3RadButton.UseVisualStyleBackColor = true;
         this.condition3RadButton.Visible = false;
         this.condition3RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
         // 
         // condition4RadButton
         // 
         this.condition4RadButton.AutoSize = true;
         this.condition4RadButton.DisableForeColor = System.Drawing.Color.Empty;
         this.condition4RadButton.Location = new System.Drawing.Point(170, 1);
         this.condition4RadButton.Margin = new System.Windows.Forms.Padding(1);
         this.condition4RadButton.Name = "condition4RadButton";
         this.condition4RadButton.Size = new System.Drawing.Size(53, 17);
         this.condition4RadButton.TabIndex = 9;
         this.condition4RadButton.Text = "condition4RadButton";
         this.condition4RadButton.UseVisualStyleBackColor = true;
         this.condition4RadButton.Visible = false;
         this.condition4RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
         // 
         // condition5RadButton
         // 
         this.condition5RadButton.AutoSize = true;
         this.condition5RadButton.DisableForeColor = System.Drawing.Color.Empty;
         this.condition5RadButton.Location = new System.Drawing.Point(170, 1);
         this.condition5RadButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
         this.condition5RadButton.Name = "condition5RadButton";
         this.condition5RadButton.Size = new System.Drawing.Size(53, 17);
         this.condition5RadButton.TabIndex = 10;
         this.condition5RadButton.Text = "condition4RadButton";
         this.condition5RadButton.UseVisualStyleBackColor = true;
         this.condition5RadButton.Visible = false;
         this.condition5RadButton.CheckedChanged += new System.EventHandler(this.conditionInput_CheckedChanged);
         // 
         // flPanelContainer
         // 
         this.flPanelContainer.AutoSize = true;
         this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.flPanelContainer.Controls.Add(this.panelIfTitle);
         this.flPanelContainer.Controls.Add(this.panelLimit_Stop);
         this.flPanelContainer.Controls.Add(this.panelTrailWidth);
         this.flPanelContainer.Controls.Add(this.panel_SpecTime);
         this.flPanelContainer.Controls.Add(this.panel_Expiration);
         this.flPanelContainer.Controls.Add(this.paneldtpExpiration);
         this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
         this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
         this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
         this.flPanelContainer.Name = "flPanelContainer";
         this.flPanelContainer.Size = new System.Drawing.Size(380, 216);
         this.flPanelContainer.TabIndex = 59;
         this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
         // 
         // panelLimit_Stop
         // 
         this.panelLimit_Stop.Controls.Add(this.ctrlRatePLAndRateDiff);
         this.panelLimit_Stop.Location = new System.Drawing.Point(0, 48);
         this.panelLimit_Stop.Margin = new System.Windows.Forms.Padding(0);
         this.panelLimit_Stop.Name = "panelLimit_Stop";
         this.panelLimit_Stop.Size = new System.Drawing.Size(380, 74);
         this.panelLimit_Stop.TabIndex = 116;
         // 
         // panelTrailWidth
         // 
         this.panelTrailWidth.Controls.Add(this.btnTrailValue_1);
         this.panelTrailWidth.Controls.Add(this.btnTrailValue_3);
         this.panelTrailWidth.Controls.Add(this.nudTrailWidth);
         this.panelTrailWidth.Controls.Add(this.btnTrailValue_2);
         this.panelTrailWidth.Controls.Add(this.lblTrailWidthTitle);
         this.panelTrailWidth.Controls.Add(this.btnTrailValue_Extend);
         this.panelTrailWidth.Location = new System.Drawing.Point(0, 122);
         this.panelTrailWidth.Margin = new System.Windows.Forms.Padding(0);
         this.panelTrailWidth.Name = "panelTrailWidth";
         this.panelTrailWidth.Size = new System.Drawing.Size(335, 24);
         this.panelTrailWidth.TabIndex = 117;
         // 
         // btnTrailValue_1
         // 
         this.btnTrailValue_1.BackColor = System.Drawing.Color.Transparent;
         this.btnTrailValue_1.Location = new System.Drawing.Point(181, 1);
         this.btnTrailValue_1.Name = "btnTrailValue_1";
         this.btnTrailValue_1.ReadOnly = false;
         this.btnTrailValue_1.Size = new System.Drawing.Size(44, 20);
         this.btnTrailValue_1.TabIndex = 35;
         this.btnTrailValue_1.Text = "btnTrailValue_1";
         this.btnTrailValue_1.UseVisualStyleBackColor = true;
         this.btnTrailValue_1.Click += new System.EventHandler(this.btnTrailValue_Click);
         // 
         // btnTrailValue_3
         // 
         this.btnTrailValue_3.BackColor = System.Drawing.Color.Transparent;
         this.btnTrailValue_3.Location = new System.Drawing.Point(269, 1);
         this.btnTrailValue_3.Name = "btnTrailValue_3";
         this.btnTrailValue_3.ReadOnly = false;
         this.btnTrailValue_3.Size = new System.Drawing.Size(44, 20);
         this.btnTrailValue_3.TabIndex = 37;
         this.btnTrailValue_3.Text = "btnTrailValue_3";
         this.btnTrailValue_3.UseVisualStyleBackColor = true;
         this.btnTrailValue_3.Click += new System.EventHandler(this.btnTrailValue_Click);
         // 
         // btnTrailValue_Extend
         // 
         this.btnTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
         this.btnTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.btnTrailValue_Extend.Location = new System.Drawing.Point(314, 4);
         this.btnTrailValue_Extend.Name = "btnTrailValue_Extend";
         this.btnTrailValue_Extend.ReadOnly = false;
         this.btnTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
         this.btnTrailValue_Extend.TabIndex = 112;
         this.btnTrailValue_Extend.TabStop = false;
         this.btnTrailValue_Extend.Text = null;
         this.btnTrailValue_Extend.UseVisualStyleBackColor = false;
         this.btnTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
         // 
         // nudTrailWidth
         // 
         this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.nudTrailWidth.DecimalPlaceFormat = 0;
         this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
         this.nudTrailWidth.Location = new System.Drawing.Point(77, 2);
         this.nudTrailWidth.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
         this.nudTrailWidth.Name = "nudTrailWidth";
         this.nudTrailWidth.Size = new System.Drawing.Size(100, 20);
         this.nudTrailWidth.TabIndex = 38;
         this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.nudTrailWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
         this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
         // 
         // btnTrailValue_2
         // 
         this.btnTrailValue_2.BackColor = System.Drawing.Color.Transparent;
         this.btnTrailValue_2.Location = new System.Drawing.Point(225, 1);
         this.btnTrailValue_2.Name = "btnTrailValue_2";
         this.btnTrailValue_2.ReadOnly = false;
         this.btnTrailValue_2.Size = new System.Drawing.Size(44, 20);
         this.btnTrailValue_2.TabIndex = 36;
         this.btnTrailValue_2.Text = "btnTrailValue_2";
         this.btnTrailValue_2.UseVisualStyleBackColor = true;
         this.btnTrailValue_2.Click += new System.EventHandler(this.btnTrailValue_Click);
         // 
         // lblTrailWidthTitle
         // 
         this.lblTrailWidthTitle.AutoSize = true;
         this.lblTrailWidthTitle.Location = new System.Drawing.Point(3, 2);
         this.lblTrailWidthTitle.Name = "lblTrailWidthTitle";
         this.lblTrailWidthTitle.Padding = new System.Windows.Forms.Padding(3);
         this.lblTrailWidthTitle.Size = new System.Drawing.Size(81, 19);
         this.lblTrailWidthTitle.TabIndex = 35;
         this.lblTrailWidthTitle.Text = "lblTrailWidthTitle";
         this.lblTrailWidthTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
         // 
         // panel_SpecTime
         // 
         this.panel_SpecTime.Controls.Add(this.txtMinute);
         this.panel_SpecTime.Controls.Add(this.lblSpeHour);
         this.panel_SpecTime.Controls.Add(this.lblSpecMinute);
         this.panel_SpecTime.Controls.Add(this.txtHour);
         this.panel_SpecTime.Controls.Add(this.dtpSpecTime);
         this.panel_SpecTime.Controls.Add(this.lblSpecTime);
         this.panel_SpecTime.Location = new System.Drawing.Point(0, 146);
         this.panel_SpecTime.Margin = new System.Windows.Forms.Padding(0);
         this.panel_SpecTime.Name = "panel_SpecTime";
         this.panel_SpecTime.Size = new System.Drawing.Size(335, 24);
         this.panel_SpecTime.TabIndex = 36;
         // 
         // txtMinute
         // 
         this.txtMinute.Location = new System.Drawing.Point(244, 2);
         this.txtMinute.MaxLength = 2;
         this.txtMinute.Name = "txtMinute";
         this.txtMinute.Size = new System.Drawing.Size(30, 20);
         this.txtMinute.TabIndex = 11;
         this.txtMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
         this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
         // 
         // lblSpeHour
         // 
         this.lblSpeHour.AutoSize = true;
         this.lblSpeHour.Location = new System.Drawing.Point(224, 5);
         this.lblSpeHour.Name = "lblSpeHour";
         this.lblSpeHour.Size = new System.Drawing.Size(21, 13);
         this.lblSpeHour.TabIndex = 1;
         this.lblSpeHour.Text = "lblSpeHour";
         // 
         // lblSpecMinute
         // 
         this.lblSpecMinute.AutoSize = true;
         this.lblSpecMinute.Location = new System.Drawing.Point(277, 5);
         this.lblSpecMinute.Name = "lblSpecMinute";
         this.lblSpecMinute.Size = new System.Drawing.Size(18, 13);
         this.lblSpecMinute.TabIndex = 2;
         this.lblSpecMinute.Text = "lblSpecMinute";
         // 
         // txtHour
         // 
         this.txtHour.Location = new System.Drawing.Point(192, 2);
         this.txtHour.MaxLength = 2;
         this.txtHour.Name = "txtHour";
         this.txtHour.Size = new System.Drawing.Size(30, 20);
         this.txtHour.TabIndex = 10;
         this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
         this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
         // 
         // dtpSpecTime
         // 
         this.dtpSpecTime.BackColor = System.Drawing.Color.White;
         this.dtpSpecTime.Enable = true;
         this.dtpSpecTime.EnableHolidays = false;
         this.dtpSpecTime.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dtpSpecTime.Holidays")));
         this.dtpSpecTime.HolidaysColor = System.Drawing.Color.Red;
         this.dtpSpecTime.IsManualGetDate = false;
         this.dtpSpecTime.Location = new System.Drawing.Point(85, 1);
         this.dtpSpecTime.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
         this.dtpSpecTime.MaximumSize = new System.Drawing.Size(1000, 20);
         this.dtpSpecTime.MinDate = new System.DateTime(0L);
         this.dtpSpecTime.MinimumSize = new System.Drawing.Size(0, 20);
         this.dtpSpecTime.Name = "dtpSpecTime";
         this.dtpSpecTime.SelectedDayText = null;
         this.dtpSpecTime.SelectedDayValue = new System.DateTime(0L);
         this.dtpSpecTime.Size = new System.Drawing.Size(100, 20);
         this.dtpSpecTime.TabIndex = 9;
         this.dtpSpecTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpSpecTime_KeyPress);
         // 
         // lblSpecTime
         // 
         this.lblSpecTime.AutoSize = true;
         this.lblSpecTime.Location = new System.Drawing.Point(3, 2);
         this.lblSpecTime.Name = "lblSpecTime";
         this.lblSpecTime.Padding = new System.Windows.Forms.Padding(3);
         this.lblSpecTime.Size = new System.Drawing.Size(61, 19);
         this.lblSpecTime.TabIndex = 37;
         this.lblSpecTime.Text = "lblSpecTime";
         this.lblSpecTime.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
         // 
         // panel_Expiration
         // 
         this.panel_Expiration.Controls.Add(this.expirationFlowPanel);
         this.panel_Expiration.Controls.Add(this.lblExpirationTitle);
         this.panel_Expiration.Location = new System.Drawing.Point(0, 170);
         this.panel_Expiration.Margin = new System.Windows.Forms.Padding(0);
         this.panel_Expiration.Name = "panel_Expiration";
         this.panel_Expiration.Size = new System.Drawing.Size(335, 22);
         this.panel_Expiration.TabIndex = 113;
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
         this.expirationFlowPanel.Size = new System.Drawing.Size(198, 19);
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
         this.expire1RadButton.Size = new System.Drawing.Size(47, 17);
         this.expire1RadButton.TabIndex = 6;
         this.expire1RadButton.Text = "expire1RadButton";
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
         this.expire2RadButton.Size = new System.Drawing.Size(47, 17);
         this.expire2RadButton.TabIndex = 7;
         this.expire2RadButton.Text = "expire2RadButton";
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
         this.expire3RadButton.Size = new System.Drawing.Size(47, 17);
         this.expire3RadButton.TabIndex = 8;
         this.expire3RadButton.Text = "expire3RadButton";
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
         this.expire4RadButton.Size = new System.Drawing.Size(47, 17);
         this.expire4RadButton.TabIndex = 9;
         this.expire4RadButton.Text = "expire4RadButton";
         this.expire4RadButton.UseVisualStyleBackColor = true;
         this.expire4RadButton.CheckedChanged += new System.EventHandler(this.expirationInput_CheckedChanged);
         // 
         // lblExpirationTitle
         // 
         this.lblExpirationTitle.AutoSize = true;
         this.lblExpirationTitle.Location = new System.Drawing.Point(3, 2);
         this.lblExpirationTitle.Name = "lblExpirationTitle";
         this.lblExpirationTitle.Padding = new System.Windows.Forms.Padding(3);
         this.lblExpirationTitle.Size = new System.Drawing.Size(59, 19);
         this.lblExpirationTitle.TabIndex = 35;
         this.lblExpirationTitle.Text = "lblExpirationTitle";
         this.lblExpirationTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
         // 
         // paneldtpExpiration
         // 
         this.paneldtpExpiration.Controls.Add(this.lblExpireHour);
         this.paneldtpExpiration.Controls.Add(this.lblExpireMinute);
         this.paneldtpExpiration.Controls.Add(this.pnlExpireTime);
         this.paneldtpExpiration.Controls.Add(this.dtpExpiration);
         this.paneldtpExpiration.Location = new System.Drawing.Point(0, 192);
         this.paneldtpExpiration.Margin = new System.Windows.Forms.Padding(0);
         this.paneldtpExpiration.Name = "paneldtpExpiration";
         this.paneldtpExpiration.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
         this.paneldtpExpiration.Size = new System.Drawing.Size(335, 24);
         this.paneldtpExpiration.TabIndex = 114;
         // 
         // lblExpireHour
         // 
         this.lblExpireHour.Location = new System.Drawing.Point(224, 6);
         this.lblExpireHour.Name = "lblExpireHour";
         this.lblExpireHour.Size = new System.Drawing.Size(22, 13);
         this.lblExpireHour.TabIndex = 44;
         this.lblExpireHour.Text = "lblExpireHour";
         // 
         // lblExpireMinute
         // 
         this.lblExpireMinute.AutoSize = true;
         this.lblExpireMinute.Location = new System.Drawing.Point(278, 6);
         this.lblExpireMinute.Name = "lblExpireMinute";
         this.lblExpireMinute.Size = new System.Drawing.Size(18, 13);
         this.lblExpireMinute.TabIndex = 45;
         this.lblExpireMinute.Text = "lblSpecMinute";
         // 
         // pnlExpireTime
         // 
         this.pnlExpireTime.Controls.Add(this.txtExpireMinute);
         this.pnlExpireTime.Controls.Add(this.txtExpireHour);
         this.pnlExpireTime.Location = new System.Drawing.Point(192, 1);
         this.pnlExpireTime.Name = "pnlExpireTime";
         this.pnlExpireTime.Size = new System.Drawing.Size(88, 23);
         this.pnlExpireTime.TabIndex = 60;
         // 
         // txtExpireMinute
         // 
         this.txtExpireMinute.Location = new System.Drawing.Point(54, 1);
         this.txtExpireMinute.MaxLength = 2;
         this.txtExpireMinute.Name = "txtExpireMinute";
         this.txtExpireMinute.Size = new System.Drawing.Size(30, 20);
         this.txtExpireMinute.TabIndex = 10;
         this.txtExpireMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtExpireMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
         this.txtExpireMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
         this.txtExpireMinute.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
         // 
         // txtExpireHour
         // 
         this.txtExpireHour.Location = new System.Drawing.Point(0, 1);
         this.txtExpireHour.MaxLength = 2;
         this.txtExpireHour.Name = "txtExpireHour";
         this.txtExpireHour.Size = new System.Drawing.Size(30, 20);
         this.txtExpireHour.TabIndex = 9;
         this.txtExpireHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.txtExpireHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
         this.txtExpireHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHour_KeyPress);
         this.txtExpireHour.EnabledChanged += new System.EventHandler(this.txtExpire_EnabledChanged);
         // 
         // dtpExpiration
         // 
         this.dtpExpiration.BackColor = System.Drawing.Color.White;
         this.dtpExpiration.Enable = true;
         this.dtpExpiration.EnableHolidays = false;
         this.dtpExpiration.Holidays = ((System.Collections.Generic.List<System.DateTime>)(resources.GetObject("dtpExpiration.Holidays")));
         this.dtpExpiration.HolidaysColor = System.Drawing.Color.Red;
         this.dtpExpiration.IsManualGetDate = false;
         this.dtpExpiration.Location = new System.Drawing.Point(85, 1);
         this.dtpExpiration.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
         this.dtpExpiration.MaximumSize = new System.Drawing.Size(1000, 20);
         this.dtpExpiration.MinDate = new System.DateTime(0L);
         this.dtpExpiration.MinimumSize = new System.Drawing.Size(0, 20);
         this.dtpExpiration.Name = "dtpExpiration";
         this.dtpExpiration.SelectedDayText = null;
         this.dtpExpiration.SelectedDayValue = new System.DateTime(0L);
         this.dtpExpiration.Size = new System.Drawing.Size(100, 20);
         this.dtpExpiration.TabIndex = 7;
         this.dtpExpiration.ValueChanged += new System.EventHandler(this.dtpExpiration_ValueChanged);
         this.dtpExpiration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpExpiration_KeyPress);
         this.dtpExpiration.MouseEnter += new System.EventHandler(this.dtpExpiration_MouseEnter);
         // 
         // toolTipNormal
         // 
         this.toolTipNormal.ShowAlways = true;
         // 
         // timer1
         // 
         this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
         // 
         // ctrlRatePLAndRateDiff
         // 
         this.ctrlRatePLAndRateDiff.AutoSize = true;
         this.ctrlRatePLAndRateDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ctrlRatePLAndRateDiff.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
         this.ctrlRatePLAndRateDiff.Location = new System.Drawing.Point(0, 0);
         this.ctrlRatePLAndRateDiff.Margin = new System.Windows.Forms.Padding(0);
         this.ctrlRatePLAndRateDiff.Name = "ctrlRatePLAndRateDiff";
         this.ctrlRatePLAndRateDiff.PreventUpdate = false;
         this.ctrlRatePLAndRateDiff.Size = new System.Drawing.Size(360, 74);
         this.ctrlRatePLAndRateDiff.TabIndex = 0;
         // 
         // CtrlNormalSpecifiedClose
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.AutoSize = true;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.Controls.Add(this.flPanelContainer);
         this.Margin = new System.Windows.Forms.Padding(0);
         this.Name = "CtrlNormalSpecifiedClose";
         this.Size = new System.Drawing.Size(350, 216);
         this.Load += new System.EventHandler(this.CtrlIFDONESpecifiedClose_Load);
         this.panelIfTitle.ResumeLayout(false);
         this.panelIfTitle.PerformLayout();
         this.conditionFlowPanel.ResumeLayout(false);
         this.conditionFlowPanel.PerformLayout();
         this.flPanelContainer.ResumeLayout(false);
         this.flPanelContainer.PerformLayout();
         this.panelLimit_Stop.ResumeLayout(false);
         this.panelLimit_Stop.PerformLayout();
         this.panelTrailWidth.ResumeLayout(false);
         this.panelTrailWidth.PerformLayout();
         this.panel_SpecTime.ResumeLayout(false);
         this.panel_SpecTime.PerformLayout();
         this.panel_Expiration.ResumeLayout(false);
         this.panel_Expiration.PerformLayout();
         this.expirationFlowPanel.ResumeLayout(false);
         this.expirationFlowPanel.PerformLayout();
         this.paneldtpExpiration.ResumeLayout(false);
         this.paneldtpExpiration.PerformLayout();
         this.pnlExpireTime.ResumeLayout(false);
         this.pnlExpireTime.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
