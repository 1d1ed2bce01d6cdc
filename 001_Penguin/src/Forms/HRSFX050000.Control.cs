/*
 * Runs a search-criteria dialog for three kinds of history: dealing, order and receipt/transfer.
 * The user picks a type, a duration, an optional date-time range and filters that depend on the
 * type, and btnDecide packs them into a SearchHistoryParas. The constructor and the SearchPara
 * setter fill every combo box through the Init methods, which read the chosen type from
 * cboSearchHistory, so that box must be bound before the deal-type, currency-pair and duration
 * lists are built. Switching type saves the current filter indexes and dates as a comma-separated
 * string for the old type and restores the saved string of the new one. A custom range is only
 * accepted when its start is not later than its end, and the chosen type is then exposed through
 * GoToScreen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.AppCode;
using Penguin.AppCode.Data;

namespace Penguin.Forms
{
    public partial class HRSFX050000 : Penguin.Dialogs.MasterDialog, IPDateTimePickerDelegate
    {
        #region Varables
        /// <summary>
        /// Names of string resources; each is read through rm.GetString with the current _culInfo,
        /// so a renamed constant needs a matching entry in the language resources.
        /// </summary>
        private const string FORM_ORDER_HISTORY_TEXT = "OrderHistory";    // Search History           <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string FORM_RECEIPT_TRANSFER_HISTORY_TEXT = "ReceiptTranferHistory";
        private const string FORM_TITLE = "FormTitle";
        private const string DISPLAY_MESSAGE = "DisplayMessage";
        private const string FORM_DEALING_HISTORY_TEXT = "DealingHistory";// HRSFX050000                <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string SEARCH_HISTORY_LABEL = "SearchHistory_Label";// SearchHistory_Label         <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string CURRENCY_PAIR_LABEL = "CurrencyPair_Label";  // CurrencyPair_Label          <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string DEAL_TYPE_LABEL = "DealType_Label";          // DealType_Label              <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string SELL_BUY_LABEL = "SellBuy_Label";            // SellBuy_Label               <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string DURATION_LABEL = "Duration_Label";           // Duration_Label              <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string RECEIPT_TRANSFER_LABEL = "Receipt_Transfer_Label";
        private const string SUBJECT_LABEL = "Subject_Label";
        private const string SELLBUYTYPE_ITEM0 = "SellBuyType_Item0";    // Sell_Buy_Label_Item         <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string SELLBUYTYPE_ITEM1 = "SellBuyType_Item1";
        private const string SELLBUYTYPE_ITEM2 = "SellBuyType_Item2";
        private const string SUBJECT_ITEM0 = "Subject_Item0";
        private const string SUBJECT_ITEM1 = "Subject_Item1";
        private const string SUBJECT_ITEM2 = "Subject_Item2";
        private const string SUBJECT_ITEM3 = "Subject_Item3";
        private const string SUBJECT_ITEM4 = "Subject_Item4";
        private const string SUBJECT_ITEM5 = "Subject_Item5";
        private const string SUBJECT_ITEM6 = "Subject_Item6";
        private const string DEALTYPE_ITEM0 = "DealType_Item0";          // Deal_Type_Item              <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string DEALTYPE_ITEM1 = "DealType_Item1";
        private const string DEALTYPE_ITEM2 = "DealType_Item2";
        private const string TRANSFERTYPE_ITEM0 = "TransferType_Item0";
        private const string TRANSFERTYPE_ITEM1 = "TransferType_Item1";
        private const string TRANSFERTYPE_ITEM2 = "TransferType_Item2";
        private const string TRANSFERTYPE_ITEM3 = "TransferType_Item3";
        private const string TRANSFERTYPE_ITEM4 = "TransferType_Item4";
        private const string TRANSFERTYPE_ITEM5 = "TransferType_Item5";
        private const string TRANSFERTYPE_ITEM6 = "TransferType_Item6";
        private const string TRANSFERTYPE_ITEM7 = "TransferType_Item7";
        private const string TRANSFERTYPE_ITEM8 = "TransferType_Item8";
        private const string TRANSFERTYPE_ITEM9 = "TransferType_Item9";
        private const string TRANSFERTYPE_ITEM10 = "TransferType_Item10";
        private const string CURRENCYPAIR_ITEM0 = "CurrencyPair_Item0";// CurrencyPair_Item          <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string SEARCH_HISTORY_TOOLTIP = "SearchHistory_ToolTip";          //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string DURATION_TOOLTIP = "Duration_ToolTip";                     //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string DATE_FROM_TOOLTIP = "DateFrom_ToolTip";                    //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string DATE_TO_TOOLTIP = "DateTo_ToolTip";                        //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string CURRENCY_PAIR_TOOLTIP = "CurrencyPair_ToolTip";            //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string DEALING_TYPE_TOOLTIP = "DealingType_ToolTip";              //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string SELL_BUY_TOOLTIP = "SellBuyType_ToolTip";                  //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string RECEIPT_TRANSFER_TOOLTIP = "ReceiptTransfer_ToolTip";      //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string SUBJECT_TOOLTIP = "Subject_ToolTip";                       //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string INVALID_DATE_TEXT1 = "InvalidDate_Text1";                  //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string INVALID_DATE_TEXT2 = "InvalidDate_Text2";                  //<<<  Penguin.Languages.HRSFX050000.resx >>
        private const string INVALID_DATE_TITLE = "InvalidDate_Title";

        // screens search
        private const int FORM_DEALING_HISTORY_VALUE = 0;   // DealingHistory
        /// <summary>
        /// Numbered the same way as SearchHistoryType: 0 dealing, 1 order, 2 receipt/transfer.
        /// </summary>
        private const int FORM_ORDER_HISTORY_VALUE = 1;     // OrderHistory
        private const int FORM_RECEIPT_TRANSFER_HISTORY_VALUE = 2;  // ReceiptTransferHistory

        // Screen form                             <<< HRSFX002000 - MainForm.cs >>>
        private const int FROM_SCREEN_MAIN = 0;   // Show different Goto:  
        /// <summary>
        /// Same values as the FROM_SCREEN enum, which is what InitSearchHistoryComboBox compares
        /// iFromScreen against.
        /// </summary>
        private const int FROM_SCREEN_DEALING_HISTORY = 1;   //1-DealingHistory,2-OrderHistory,3-Receipt/TransferHistory
        private const int FROM_SCREEN_ORDERHISTORY = 2; 
        private const int FROM_SCREEN_RECEIPT_TRANSFER_HISTORY = 3; 

        /// <summary>
        /// Besides captioning btnDecide, this key is passed to CommonUtility.ShowMessage when
        /// btnDecide_Click rejects a range.
        /// </summary>
        private const string DECIDE_BUTTON_TEXT = "Decide_Button_Text";  // Decide_Button_Text     <<< Penguin.Languages.HRSFX050000.resx >>>
        private const string CANCEL_BUTTON_TEXT = "Cancel_Button_Text";  // Cancel_Button_Text  
        private const string GROUPBOX_TEXT = "GroupBox_Text";            // Penguin.Languages.HRSFX050000.resx //
        /// <summary>
        /// FORMAT_TIME_COLON formats both time pickers and every time written into a condition
        /// string, giving text such as 09:05:00; it has no space, so the later Split(' ')[0] keeps
        /// the whole time.
        /// </summary>
        private const string FORMAT_TIME_DOT = "HH.mm.ss";
        private const string FORMAT_DATE_SPLASH = "yyyy/MM/dd";
        private const string FORMAT_TIME_COLON = "HH:mm:ss";

        private const string BEGIN_TIME_DOT = "00.00.00";
        private const string END_TIME_DOT = "23.59.59";

        /// <summary>
        /// Parsed into the time pickers when no SearchPara is given, so a fresh range spans a whole
        /// day from 00:00:00 to 23:59:59.
        /// </summary>
        private const string BEGIN_TIME_COLON = "00:00:00";
        private const string END_TIME_COLON = "23:59:59";

        /// <summary>
        /// Lower bound for both date pickers in InitDateTime, parsed with DateTexts.Culture.
        /// </summary>
        private const string BEGIN_DATETIME = "1/1/2008";


        // Duration
        private const int NUMBER_OF_DURATION_ITEMS = 12;
        #endregion

        #region Delegation

        /// <summary>
        /// Signature for handing a SearchHistoryParas to a receiver; PassCtrl is a public field
        /// that other code can assign.
        /// </summary>
        public delegate void PassControl(SearchHistoryParas _PassData);
        public PassControl PassCtrl;

        #endregion

        #region Private Fields

        /// <summary>
        /// Created in the constructor after the first setupControlsEN call, which reads no text
        /// from it; every Init method reads labels and list items through it, so it must exist
        /// before any of them runs.
        /// </summary>
        private ResourceManager    rm;

        /// <summary>
        /// A FROM_SCREEN value set once by the constructor; it decides which history types
        /// cboSearchHistory offers.
        /// </summary>
        private int iFromScreen;
        /// <summary>
        /// Set by btnDecide_Click to the SearchHistoryType of the accepted search and read back
        /// through GoToScreen.
        /// </summary>
        private int iGotoScreen;

        /// <summary>
        /// Type whose controls are currently shown. cboSearchHistory_SelectedIndexChanged reads it
        /// as the previous type before overwriting it, and until InitSearchHistoryComboBox first
        /// sets it the default 0 counts as DealingHistory.
        /// </summary>
        private int iSearchHistoryType;

        /// <summary>
        /// Picker whose tooltip ShowToolTipOnDatePicker last showed, so HideToolTipOnDatePicker
        /// knows what to hide.
        /// </summary>
        private Control ctrl_CurrentToolTipControl;

        /// <summary>
        /// Taken from the local clock in InitDateTime; it caps both date pickers, and the to-date
        /// may reach one day past it for dealing and order history.
        /// </summary>
        private DateTime dtServerDate;

        // 過去検索条件
        private string strChosenConditionDealingHistory = string.Empty;
        /// <summary>
        /// Each of these three holds the last filter state of one history type as
        /// "currencyIndex,dealTypeIndex,sellBuyIndex,from date time,to date time", for example
        /// "0,1,0,&lt;day&gt; 00:00:00,&lt;day&gt; 23:59:59". InitDateTime seeds all three with
        /// zero indexes, and the type-change handler writes and reads them.
        /// </summary>
        private string strChosenConditionOrderHistory = string.Empty;
        private string strChosenConditionReceiptTransferHistory = string.Empty;

        /// <summary>
        /// Holds the parameters given through SearchPara, or the ones built by the last
        /// btnDecide_Click.
        /// </summary>
        private SearchHistoryParas obj_SearchHistory;

        #endregion

        #region Enumerations
        /// <summary>
        /// Public form of the FROM_SCREEN constants, passed as an int to the constructor by
        /// callers.
        /// </summary>
        public enum FROM_SCREEN
        {
            FROM_SCREEN_MAIN = 0,   // Show different Goto:  
            FROM_SCREEN_DEALING_HISTORY = 1,   //1-DealingHistory,2-OrderHistory,3-Receipt/TransferHistory
            FROM_SCREEN_ORDERHISTORY = 2,
            FROM_SCREEN_RECEIPT_TRANSFER_HISTORY = 3
        }

        /// <summary>
        /// These values are also the codes stored in cboSearchHistory rows and the values given to
        /// iGotoScreen.
        /// </summary>
        private enum SearchHistoryType
        {
            DealingHistory = 0,
            OrderHistory = 1,
            ReceiptTransferHistory = 2
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this rebuilds every control so that it shows the given parameters. The field is
        /// assigned first because each Init method checks SearchPara to decide between restoring
        /// saved text and choosing the first entry.
        /// </summary>
        public SearchHistoryParas SearchPara
        {
            get { return obj_SearchHistory; }
            set 
            { 
                obj_SearchHistory = value;
                InitLabelText();
                // InitDurationComboBox runs before InitSearchHistoryComboBox here, so it reads the
                // type still selected from the constructor's binding; InitSearchHistoryComboBox
                // then reselects index 0, and the currency-pair and deal-type lists are built for
                // that type.
                InitDateTime();
                InitDurationComboBox();
                InitSellBuyType();
                InitSearchHistoryComboBox();
                InitCurrencyPair();
                InitDealType();
            }
        }

        /// <summary>
        /// Reports which SearchHistoryType the accepted search targets, as set by btnDecide_Click;
        /// it can also be assigned from outside.
        /// </summary>
        public int GoToScreen
        {
            get { return iGotoScreen; }
            set { iGotoScreen = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The caller passes a FROM_SCREEN value, which must be one of the four defined values for
        /// InitSearchHistoryComboBox to bind any rows.
        /// </summary>
        public HRSFX050000(int _iFromScreen)
        {
            InitializeComponent();
            // Applies theme colours and tooltip settings before the resource manager exists; this
            // is possible because setupControlsEN reads no resource strings.
            setupControlsEN();

            // Must be stored before InitSearchHistoryComboBox, which chooses its rows from it.
            iFromScreen = _iFromScreen;

            rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050000));

            // The order matters: InitDateTime runs while iSearchHistoryType is still 0, so with no
            // SearchPara it stretches the to-date to tomorrow. InitSellBuyType needs nothing from
            // cboSearchHistory. InitSearchHistoryComboBox has to come before the duration,
            // currency-pair and deal-type builders, which all parse
            // cboSearchHistory.SelectedValue.
            InitLabelText();
            InitDateTime();
            InitSellBuyType();
            InitSearchHistoryComboBox();
            InitDurationComboBox();
            InitCurrencyPair();
            InitDealType();

            //　言語・テーマ設定
            setupControlsEN();

            // Window title from resources; HRSFX050000_Load sets it again when the form loads.
            this.Text = rm.GetString(FORM_TITLE, _culInfo);
            btnCancel.EnableFocus = true;
            btnDecide.EnableFocus = true;
            this.StartPosition = FormStartPosition.CenterParent;
            // Registers this form as the IPDateTimePickerDelegate of both date pickers, so they
            // call ShowToolTipOnDatePicker and HideToolTipOnDatePicker.
            dateTimeFromDate.Delegate = this;
            dateTimeToDate.Delegate = this;
        }
        #endregion

        #region CallBacks

        /// <summary>
        /// Runs when the history type changes. It first records the filter state of the type that
        /// was shown, then rebuilds the lists for the new type, relabels and shows or hides the
        /// controls, restores the saved state of the new type, and finally records the new type in
        /// iSearchHistoryType.
        /// </summary>
        private void cboSearchHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The save step only runs once cboSellBuyType has items; InitSellBuyType fills it in
            // the constructor before cboSearchHistory is bound.
            if (cboSellBuyType != null)
            {
                if (cboSellBuyType.Items.Count > 0)
                {
                    // iSearchHistoryType still holds the old type here, so the snapshot is filed
                    // under the type being left.
                    if (iSearchHistoryType == (int)SearchHistoryType.DealingHistory)
                    {
                        // Saves positions rather than values: for example currency index 3, deal
                        // index 0 and sell/buy index 1 with a range becomes "3,0,1,<from day>
                        // 09:00:00,<to day> 18:00:00".
                        strChosenConditionDealingHistory = cboCurrencyPair.SelectedIndex.ToString() + ","
                                                         + cboDealType.SelectedIndex.ToString() + ","
                                                         + cboSellBuyType.SelectedIndex.ToString() + ","
                                                         + AppCode.DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " "
                                                         + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                                                         + AppCode.DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " "
                                                         + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];
                    }
                    else if (iSearchHistoryType == (int)SearchHistoryType.OrderHistory)
                    {
                        strChosenConditionOrderHistory = cboCurrencyPair.SelectedIndex.ToString() + ","
                                                        + cboDealType.SelectedIndex.ToString() + ","
                                                        + cboSellBuyType.SelectedIndex.ToString() + ","
                                                        + AppCode.DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " "
                                                        + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                                                        + AppCode.DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " "
                                                        + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];
                    }
                    else if (iSearchHistoryType == (int)SearchHistoryType.ReceiptTransferHistory)
                    {
                        strChosenConditionReceiptTransferHistory = cboCurrencyPair.SelectedIndex.ToString() + ","
                                                         + cboDealType.SelectedIndex.ToString() + ","
                                                         + cboSellBuyType.SelectedIndex.ToString() + ","
                                                         + AppCode.DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " "
                                                         + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                                                         + AppCode.DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " "
                                                         + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];

                    }
                }
            }

            // Skipped while cboSearchHistory has no rows.
            if (cboSearchHistory != null)
            {
                if (cboSearchHistory.Items.Count > 0)
                {
                    // The lists depend on the new type, so they are rebuilt before the saved
                    // indexes are applied to them; any earlier selection in them is replaced.
                    InitDealType();
                    InitCurrencyPair();
                    InitDurationComboBox();

                    // The codes sit in an untyped DataTable column, so SelectedValue is text and
                    // is parsed back to an int before comparing.
                    if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory)
                    {
                        lblCurrencyPair.Text = rm.GetString(CURRENCY_PAIR_LABEL, _culInfo);
                        lblDealType.Text = rm.GetString(DEAL_TYPE_LABEL, _culInfo);
                        lblSellBuyType.Text = rm.GetString(SELL_BUY_LABEL, _culInfo);
                        lblSellBuyType.Visible = true;
                        // Dealing history is the only type that uses the third filter row.
                        cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = true;

                        // For dealing and order history the to-date may run one day past the
                        // current date.
                        dateTimeToDate.MaxDate = dtServerDate.AddDays(1);

                        // Empty only if InitDateTime never completed; otherwise a snapshot exists
                        // for every type.
                        if (strChosenConditionDealingHistory != string.Empty)
                        {
                            // Splitting on commas gives five parts: three combo indexes, then the
                            // from and to date-time texts.
                            string[] arrConditions = strChosenConditionDealingHistory.Split(',');
                            cboCurrencyPair.SelectedIndex = int.Parse(arrConditions[0]);
                            cboDealType.SelectedIndex = int.Parse(arrConditions[1]);
                            cboSellBuyType.SelectedIndex = int.Parse(arrConditions[2]);
                            // The date parts are only applied when both of them are present.
                            if (arrConditions.Length > 4)
                            {
                                // The same parsed value feeds the date picker and the time picker,
                                // each showing its own part.
                                dateTimeFromDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeFromTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeToDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                                dateTimeToTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                            }
                        }
                        this.HRSFX050000_ToolTip.SetToolTip(cboCurrencyPair, rm.GetString(CURRENCY_PAIR_TOOLTIP, _culInfo));
                        this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(DEALING_TYPE_TOOLTIP, _culInfo));
                        this.HRSFX050000_ToolTip.SetToolTip(cboSellBuyType, rm.GetString(SELL_BUY_TOOLTIP, _culInfo));
                    }
                    else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.OrderHistory)
                    {
                        lblCurrencyPair.Text = rm.GetString(CURRENCY_PAIR_LABEL, _culInfo);
                        // For order history the second combo holds sell/buy choices, so its label
                        // and tooltip use the sell/buy texts.
                        lblDealType.Text = rm.GetString(SELL_BUY_LABEL, _culInfo);
                        lblSellBuyType.Visible = false;
                        cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = false;

                        dateTimeToDate.MaxDate = dtServerDate.AddDays(1);

                        if (strChosenConditionOrderHistory != string.Empty)
                        {
                            string[] arrConditions = strChosenConditionOrderHistory.Split(',');
                            cboCurrencyPair.SelectedIndex = int.Parse(arrConditions[0]);
                            cboDealType.SelectedIndex = int.Parse(arrConditions[1]);
                            // The hidden sell/buy combo is restored too, keeping its index in step
                            // with the snapshot.
                            cboSellBuyType.SelectedIndex = int.Parse(arrConditions[2]);
                            if (arrConditions.Length > 4)
                            {
                                dateTimeFromDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeFromTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeToDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                                dateTimeToTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                            }

                        }
                        this.HRSFX050000_ToolTip.SetToolTip(cboCurrencyPair, rm.GetString(CURRENCY_PAIR_TOOLTIP, _culInfo));
                        this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(SELL_BUY_TOOLTIP, _culInfo));
                    }
                    else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.ReceiptTransferHistory)
                    {
                       
                        // For receipt/transfer history the to-date cannot pass the current date;
                        // this is set before the saved date is restored.
                        dateTimeToDate.MaxDate = dtServerDate; 

                        // For this type the first combo lists transfer types and the second lists
                        // subjects, so both are relabelled.
                        lblCurrencyPair.Text = rm.GetString(RECEIPT_TRANSFER_LABEL, _culInfo);
                        lblDealType.Text = rm.GetString(SUBJECT_LABEL, _culInfo);
                        lblSellBuyType.Visible = false;
                        cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = false;

                        if (strChosenConditionReceiptTransferHistory != string.Empty)
                        {
                            string[] arrConditions = strChosenConditionReceiptTransferHistory.Split(',');
                            cboCurrencyPair.SelectedIndex = int.Parse(arrConditions[0]);
                            cboDealType.SelectedIndex = int.Parse(arrConditions[1]);
                            cboSellBuyType.SelectedIndex = int.Parse(arrConditions[2]);
                            if (arrConditions.Length > 4)
                            {
                                dateTimeFromDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeFromTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[3]);
                                dateTimeToDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                                dateTimeToTime.Value = AppCode.DateTexts.ParseDateTime(arrConditions[4]);
                            }
                        }
                        this.HRSFX050000_ToolTip.SetToolTip(cboCurrencyPair, rm.GetString(RECEIPT_TRANSFER_TOOLTIP, _culInfo));
                        this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(SUBJECT_TOOLTIP, _culInfo));
                    }

                    // Recorded last, so the next change saves under the type shown now.
                    iSearchHistoryType = int.Parse(cboSearchHistory.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Closes with Cancel; the designer also sets this button's DialogResult and makes it the
        /// form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds a fresh SearchHistoryParas from the controls, stores the chosen type in
        /// iGotoScreen, and closes with OK unless a custom range ends before it starts. The object
        /// is replaced even when the range is rejected.
        /// </summary>
        private void btnDecide_Click(object sender, EventArgs e)
        {
            obj_SearchHistory = new SearchHistoryParas();

            // 共通部分
            obj_SearchHistory.Duration = cboDuration.SelectedText;
            // The code is the DurationValue of the chosen row, a number from 0 to 11 stored as
            // text; after entries are skipped, position and value can differ.
            obj_SearchHistory.Duration_Code = cboDuration.SelectedValue.ToString();

            // Each bound is joined as FormatDay output, a space, then HH:mm:ss; InitDateTime
            // parses this text back when the parameters are given through SearchPara again.
            obj_SearchHistory.DateTimeFrom = AppCode.DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " " +
                                              this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];
                                              
            obj_SearchHistory.DateTimeTo = AppCode.DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " " +
                                            this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];

            // Each branch maps the shared combos to the fields that match the type, the same
            // fields the Init methods read back when restoring.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory)
            {
                iGotoScreen = (int)SearchHistoryType.DealingHistory;
                // Overwrites the Duration set above with the displayed text of the chosen
                // duration.
                obj_SearchHistory.Duration = cboDuration.Text.ToString();
                obj_SearchHistory.Currency = cboCurrencyPair.Text.ToString();
                obj_SearchHistory.Currency_Code = cboCurrencyPair.SelectedValue.ToString();
                obj_SearchHistory.SellBuyType = cboSellBuyType.Text.ToString();
                obj_SearchHistory.SellBuyType_Code = cboSellBuyType.SelectedValue.ToString();
                obj_SearchHistory.DealType = cboDealType.Text.ToString();
                obj_SearchHistory.DealType_Code = cboDealType.SelectedValue.ToString();
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.OrderHistory)
            {
                iGotoScreen = (int)SearchHistoryType.OrderHistory;
                obj_SearchHistory.Duration = cboDuration.Text.ToString();
                obj_SearchHistory.Currency = cboCurrencyPair.Text.ToString();
                obj_SearchHistory.Currency_Code = cboCurrencyPair.SelectedValue.ToString();
                // For order history the second combo holds sell/buy choices, so it fills the
                // SellBuyType fields; InitDealType reads SellBuyType back for this type.
                obj_SearchHistory.SellBuyType = cboDealType.Text.ToString();
                obj_SearchHistory.SellBuyType_Code = cboDealType.SelectedValue.ToString();
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.ReceiptTransferHistory)
            {
                iGotoScreen = (int)SearchHistoryType.ReceiptTransferHistory;
                obj_SearchHistory.Duration = cboDuration.Text.ToString();
                // For receipt/transfer history the first combo holds transfer types and the second
                // holds subjects.
                obj_SearchHistory.TransferType = cboCurrencyPair.Text.ToString();
                obj_SearchHistory.TransferType_Code = cboCurrencyPair.SelectedValue.ToString();
                obj_SearchHistory.Subject = cboDealType.Text.ToString();
                obj_SearchHistory.Subject_Code = cboDealType.SelectedValue.ToString();
            }

            // The pickers are only enabled when the first duration entry is chosen (see
            // cboDuration_SelectedIndexChanged); any other duration is accepted without checking
            // the range.
            if (dateTimeFromDate.Enabled == true)
            {
                // Both bounds are rebuilt as yyyy/MM/dd HH:mm:ss text and parsed back with
                // DateTexts.Culture so they can be compared as DateTime values.
                string fromDateCompare = this.dateTimeFromDate.SelectedDayValue.ToString("yyyy/MM/dd", AppCode.DateTexts.Culture) + " " + this.dateTimeFromTime.Value.ToString("HH:mm:ss").Split(' ')[0];
                string toDateCompare = this.dateTimeToDate.SelectedDayValue.ToString("yyyy/MM/dd", AppCode.DateTexts.Culture) + " " + this.dateTimeToTime.Value.ToString("HH:mm:ss").Split(' ')[0];

                // Equal bounds pass. If both dates are the same day with a from time of 10:00:00
                // and a to time of 09:00:00, CompareTo returns a positive value and the message
                // below is shown.
                if (System.DateTime.Parse(fromDateCompare, AppCode.DateTexts.Culture).CompareTo(System.DateTime.Parse(toDateCompare, AppCode.DateTexts.Culture)) <= 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                        // DialogResult is left unchanged here, so the dialog stays open for the
                        // user to correct the range.
                        AppCode.CommonUtility.ShowMessage(rm.GetString(INVALID_DATE_TITLE, _culInfo),
                            rm.GetString(DECIDE_BUTTON_TEXT, _culInfo),
                            rm.GetString(INVALID_DATE_TEXT1, _culInfo), this);
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The first entry (index 0) allows a custom range, so both date pickers and both time
        /// pickers are enabled; every other entry disables them. An index of -1 also enables them.
        /// </summary>
        private void cboDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDuration.SelectedIndex > 0)
            {
                dateTimeFromDate.Enabled = false;
                // PDateTimePicker has its own Enable property, set alongside Enabled on both date
                // pickers.
                dateTimeFromDate.Enable = false;
                dateTimeFromTime.Enabled = false;
                dateTimeToDate.Enabled = false;
                dateTimeToDate.Enable = false;
                dateTimeToTime.Enabled = false;
            }
            else
            {
                dateTimeFromDate.Enabled = true;
                dateTimeFromDate.Enable = true;
                dateTimeFromTime.Enabled = true;
                dateTimeToDate.Enabled = true;
                dateTimeToDate.Enable = true;
                dateTimeToTime.Enabled = true;
            }
        }

        /// <summary>
        /// Resets the title from resources and passes the form to
        /// HRSFX002000.MakeValidFormLocation.
        /// </summary>
        private void HRSFX050000_Load(object sender, EventArgs e)
        {
            this.Text = rm.GetString(FORM_TITLE, _culInfo);
            HRSFX002000.MakeValidFormLocation(this);
        }
        #endregion

        #region Date Picker Tooltip

        /// <summary>
        /// Called by a date picker through IPDateTimePickerDelegate. It shows the tooltip text
        /// registered for that picker in InitDateTime for 5000 ms and remembers the control so the
        /// hide callback can close it.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            Control currentControl = datePicker as Control;

            string _toolTipText = HRSFX050000_ToolTip.GetToolTip(currentControl);

            // X comes from the hot spot of the current cursor; Y puts the tip 2 pixels below the
            // picker's bottom edge, relative to the picker.
            int showToolTipPositionX = Cursor.Current.HotSpot.X;

            int showToolTipPositionY = datePicker.Height + 2;

            HRSFX050000_ToolTip.Show(_toolTipText, currentControl, showToolTipPositionX, showToolTipPositionY, 5000);

            ctrl_CurrentToolTipControl = currentControl;
        }

        /// <summary>
        /// Only hides if a tooltip was recorded, then clears the record so a repeated call does
        /// nothing.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            if (ctrl_CurrentToolTipControl != null)
            {
                HRSFX050000_ToolTip.Hide(ctrl_CurrentToolTipControl);
            }
            ctrl_CurrentToolTipControl = null;
        }

        /// <summary>
        /// Swallows every typed character, so the from-date can only be changed through the picker
        /// itself.
        /// </summary>
        private void dateTimeFromDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same for the to-date picker.
        /// </summary>
        private void dateTimeToDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Apply language and theme
        /// </summary>
        protected override void setupControlsEN()
        {
            // Both group boxes take the border colour of the current theme.
            groupBox2.BorderColor = ThemeManager.GetInstance().BorderColor;
            groupBox1.BorderColor = ThemeManager.GetInstance().BorderColor;
            // Theme 0 draws the labels and group caption in white; any other theme draws them in
            // black. The form colour comes from ThemeManager either way.
            if (_theme == 0)
            {
                BackColor = ThemeManager.GetInstance().FormColor;

                groupBox2.TextColor = Color.White;
                lblSearchHistory.ForeColor = Color.White;
                lblDuration.ForeColor = Color.White;                
                lblFrom.ForeColor = Color.White;
                lblTo.ForeColor = Color.White;                
                lblCurrencyPair.ForeColor = Color.White;
                lblDealType.ForeColor = Color.White;
                lblSellBuyType.ForeColor = Color.White;
                
            }
            else
            {
                BackColor = ThemeManager.GetInstance().FormColor;

                groupBox2.TextColor = Color.Black;
                lblSearchHistory.ForeColor = Color.Black;
                lblDuration.ForeColor = Color.Black;
                lblFrom.ForeColor = Color.Black;
                lblTo.ForeColor = Color.Black;
                lblCurrencyPair.ForeColor = Color.Black;
                lblDealType.ForeColor = Color.Black;
                lblSellBuyType.ForeColor = Color.Black;
                
            }

            // The date pickers do their own language and theme work, so they are given _culInfo
            // and _theme directly.
            dateTimeFromDate.ApplyLanguage(_culInfo);
            dateTimeToDate.ApplyLanguage(_culInfo);
            dateTimeFromDate.ApplyTheme(_theme);
            dateTimeToDate.ApplyTheme(_theme);
            // Applies the workspace setting for whether tooltips are shown.
            Tooltip(Workspace.TooltipVisible);
        }
        /// <summary>
        /// Settings of tooltip
        /// </summary>
        public override void Tooltip(bool enable)
        {
            // A tip stays up 5000 ms, appears after 500 ms and reappears after 100 ms when moving
            // between controls; ShowAlways also shows it while the form is inactive, and Active
            // switches them all on or off.
            HRSFX050000_ToolTip.AutoPopDelay = 5000;
            HRSFX050000_ToolTip.InitialDelay = 500;
            HRSFX050000_ToolTip.ReshowDelay = 100;
            HRSFX050000_ToolTip.ShowAlways = true;
            HRSFX050000_ToolTip.Active = enable;

            base.Tooltip(enable); 
        }

        /// <summary>
        /// Init. Date Time
        /// </summary>
        private void InitDateTime()
        {
            // The outer catch swallows any exception from the steps below, leaving the pickers in
            // whatever state they had reached.
            try
            {
                try
                {
                    // Reads the local clock. If that fails, the inner catch logs the stack trace,
                    // shows an error message and returns before any picker is configured.
                    dtServerDate = System.DateTime.Now;
                }
                catch (Exception e)
                {
                    AppCode.CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    AppCode.CommonUtility.ShowErrorCodeMessage(_culInfo, Name, DISPLAY_MESSAGE, this);
                    return;
                }

                // Both time pickers show hours, minutes and seconds in 24-hour form.
                dateTimeFromTime.Format = DateTimePickerFormat.Custom;
                dateTimeFromTime.CustomFormat = FORMAT_TIME_COLON;
                dateTimeToTime.Format = DateTimePickerFormat.Custom;
                dateTimeToTime.CustomFormat = FORMAT_TIME_COLON;

                // If the clock is before the lower bound, both pickers are pinned to the current
                // date, because a range starting at BEGIN_DATETIME would end before it begins.
                if (dtServerDate < System.DateTime.Parse("1/1/2008", AppCode.DateTexts.Culture))
                {
                    //if out of range must set from cur date
                    dateTimeFromDate.MinDate = dtServerDate;
                    dateTimeFromDate.MaxDate = dtServerDate;
                    dateTimeToDate.MinDate = dtServerDate;
                    dateTimeToDate.MaxDate = dtServerDate;
                }
                else
                {
                    // Otherwise dates from BEGIN_DATETIME up to the current date are allowed, and
                    // both pickers start on the current date.
                    dateTimeFromDate.MinDate = System.DateTime.Parse(BEGIN_DATETIME, AppCode.DateTexts.Culture);
                    dateTimeFromDate.MaxDate = dtServerDate;
                    dateTimeFromDate.SelectedDayValue = dtServerDate;
                    dateTimeToDate.MinDate = System.DateTime.Parse(BEGIN_DATETIME, AppCode.DateTexts.Culture);
                    dateTimeToDate.MaxDate = dtServerDate;
                    dateTimeToDate.SelectedDayValue = dtServerDate;    
                }

                // With given parameters, the saved bounds replace the defaults, and dealing and
                // order history get the one-day-later limit on the to-date.
                if (this.SearchPara != null)
                {
                    dateTimeFromDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(SearchPara.DateTimeFrom);
                    dateTimeFromTime.Value = AppCode.DateTexts.ParseDateTime(SearchPara.DateTimeFrom);
                    dateTimeToDate.SelectedDayValue = AppCode.DateTexts.ParseDateTime(SearchPara.DateTimeTo);
                    dateTimeToTime.Value = AppCode.DateTexts.ParseDateTime(SearchPara.DateTimeTo);
                    if (iSearchHistoryType == (int)SearchHistoryType.DealingHistory || iSearchHistoryType == (int)SearchHistoryType.OrderHistory)
                    {
                        dateTimeToDate.MaxDate = dtServerDate.AddDays(1);
                    }
                }
                else 
                {
                    // Without parameters, a fresh range covers the whole of each selected day.
                    dateTimeFromTime.Value = DateTime.Parse(BEGIN_TIME_COLON, AppCode.DateTexts.Culture);
                    dateTimeToTime.Value = DateTime.Parse(END_TIME_COLON, AppCode.DateTexts.Culture);
                }

                // These are the texts that ShowToolTipOnDatePicker later fetches with GetToolTip.
                HRSFX050000_ToolTip.SetToolTip(dateTimeFromDate, rm.GetString(DATE_FROM_TOOLTIP, _culInfo));
                HRSFX050000_ToolTip.SetToolTip(dateTimeToDate, rm.GetString(DATE_TO_TOOLTIP, _culInfo));

                dateTimeFromDate.setEnableWeekend(true);
                dateTimeToDate.setEnableWeekend(true);

                // The receipt/transfer default is captured before the to-date may move to tomorrow
                // below, so its saved to-date never passes the limit that type sets, which is the
                // current date.
                this.strChosenConditionReceiptTransferHistory = "0," + "0," + "0," 
                    + AppCode.DateTexts.FormatDay(this.dateTimeFromDate.SelectedDayValue) + " "
                    + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                    + AppCode.DateTexts.FormatDay(this.dateTimeToDate.SelectedDayValue) + " "
                    + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];

                // For a new search on dealing or order history the to-date starts at tomorrow.
                // Because the constructor calls this while iSearchHistoryType is still 0, this
                // applies then whatever the starting screen is.
                if (SearchPara == null)
                {
                    if (iSearchHistoryType == (int)SearchHistoryType.DealingHistory || iSearchHistoryType == (int)SearchHistoryType.OrderHistory)
                    {
                        dateTimeToDate.MaxDate = dtServerDate.AddDays(1);
                        dateTimeToDate.SelectedDayValue = dtServerDate.AddDays(1);
                    }
                }



                // The dealing and order defaults are captured after that move, so restoring them
                // keeps the to-date at tomorrow.
                this.strChosenConditionDealingHistory = "0," + "0," + "0," 
                    + AppCode.DateTexts.FormatDay(this.dateTimeFromDate.SelectedDayValue) + " "
                    + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                    + AppCode.DateTexts.FormatDay(this.dateTimeToDate.SelectedDayValue) + " "
                    + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];

                this.strChosenConditionOrderHistory = "0," + "0," + "0," 
                    + AppCode.DateTexts.FormatDay(this.dateTimeFromDate.SelectedDayValue) + " "
                    + this.dateTimeFromTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0] + ","
                    + AppCode.DateTexts.FormatDay(this.dateTimeToDate.SelectedDayValue) + " "
                    + this.dateTimeToTime.Value.ToString(FORMAT_TIME_COLON).Split(' ')[0];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Init. Lable text of form
        /// </summary>
        private void InitLabelText()
        {
            // Fixed captions that do not depend on the history type; the type-specific labels are
            // set in InitSearchHistoryComboBox and the type-change handler.
            lblSearchHistory.Text = rm.GetString(SEARCH_HISTORY_LABEL, _culInfo);
            lblDuration.Text = rm.GetString(DURATION_LABEL, _culInfo);
            btnDecide.Text = rm.GetString(DECIDE_BUTTON_TEXT, _culInfo);
            btnCancel.Text = rm.GetString(CANCEL_BUTTON_TEXT, _culInfo);
            groupBox2.Text = rm.GetString(GROUPBOX_TEXT, _culInfo);
        }

        /// <summary>
        /// Init. Search History
        /// </summary>
        private void InitSearchHistoryComboBox()
        {
            // 1-DealingHistory
            // 2-OrderHistory
            // 3-Receipt/TransferHistory

            if (iFromScreen == (int)FROM_SCREEN.FROM_SCREEN_MAIN)
            {
                // From the main screen all three types are offered; from a history screen only
                // that screen's own type is offered. If iFromScreen matches none of the four
                // values, nothing is bound on the first call and the SelectedIndex assignment
                // below fails on the empty box.
                DataTable dtSearchHistory = new DataTable();
                // Columns added by name only are string columns, so the int codes are stored as
                // text and every reader parses SelectedValue back.
                dtSearchHistory.Columns.Add("searchHistoryCode");
                dtSearchHistory.Columns.Add("searchHistoryName");

                DataRow rowDealingHistory = dtSearchHistory.NewRow();

                rowDealingHistory["searchHistoryName"] = rm.GetString("DealingHistory_Text", _culInfo);
                rowDealingHistory["searchHistoryCode"] = (int)SearchHistoryType.DealingHistory;

                dtSearchHistory.Rows.Add(rowDealingHistory);


                DataRow rowOrderHistory = dtSearchHistory.NewRow();

                rowOrderHistory["searchHistoryName"] = rm.GetString("OrderHistory_Text", _culInfo);
                rowOrderHistory["searchHistoryCode"] = (int)SearchHistoryType.OrderHistory;

                dtSearchHistory.Rows.Add(rowOrderHistory);

                DataRow rowReceiptTransferHistory = dtSearchHistory.NewRow();

                rowReceiptTransferHistory["searchHistoryName"] = rm.GetString("TransferHistory_Text", _culInfo);
                rowReceiptTransferHistory["searchHistoryCode"] = (int)SearchHistoryType.ReceiptTransferHistory;

                dtSearchHistory.Rows.Add(rowReceiptTransferHistory);

                // The binding goes through DefaultView, so rows are shown ordered by code; with
                // single-digit codes, text order equals numeric order.
                dtSearchHistory.DefaultView.Sort = "searchHistoryCode";

                this.cboSearchHistory.DisplayMember = "searchHistoryName";
                this.cboSearchHistory.ValueMember = "searchHistoryCode";
                // DisplayMember and ValueMember are set before DataSource so the binding uses
                // those columns from the start.
                this.cboSearchHistory.DataSource = dtSearchHistory;

            }
            else if (iFromScreen == (int)FROM_SCREEN.FROM_SCREEN_DEALING_HISTORY)
            {
                DataTable dtSearchHistory = new DataTable();
                dtSearchHistory.Columns.Add("searchHistoryCode");
                dtSearchHistory.Columns.Add("searchHistoryName");

                DataRow rowDealingHistory = dtSearchHistory.NewRow();

                rowDealingHistory["searchHistoryName"] = rm.GetString("DealingHistory_Text", _culInfo);
                rowDealingHistory["searchHistoryCode"] = (int)SearchHistoryType.DealingHistory;

                dtSearchHistory.Rows.Add(rowDealingHistory);
                dtSearchHistory.DefaultView.Sort = "searchHistoryCode";

                this.cboSearchHistory.DisplayMember = "searchHistoryName";
                this.cboSearchHistory.ValueMember = "searchHistoryCode";
                this.cboSearchHistory.DataSource = dtSearchHistory;
            }
            else if (iFromScreen == ((int)FROM_SCREEN.FROM_SCREEN_ORDERHISTORY))
            {
                DataTable dtSearchHistory = new DataTable();
                dtSearchHistory.Columns.Add("searchHistoryCode");
                dtSearchHistory.Columns.Add("searchHistoryName");

                DataRow rowOrderHistory = dtSearchHistory.NewRow();

                rowOrderHistory["searchHistoryName"] = rm.GetString("OrderHistory_Text", _culInfo);
                rowOrderHistory["searchHistoryCode"] = (int)SearchHistoryType.OrderHistory;

                dtSearchHistory.Rows.Add(rowOrderHistory);

                dtSearchHistory.DefaultView.Sort = "searchHistoryCode";

                this.cboSearchHistory.DisplayMember = "searchHistoryName";
                this.cboSearchHistory.ValueMember = "searchHistoryCode";
                this.cboSearchHistory.DataSource = dtSearchHistory;
            }
            else if (iFromScreen == ((int)FROM_SCREEN.FROM_SCREEN_RECEIPT_TRANSFER_HISTORY))
            {
                DataTable dtSearchHistory = new DataTable();
                dtSearchHistory.Columns.Add("searchHistoryCode");
                dtSearchHistory.Columns.Add("searchHistoryName");

                DataRow rowReceiptTransferHistory = dtSearchHistory.NewRow();

                rowReceiptTransferHistory["searchHistoryName"] = rm.GetString("TransferHistory_Text", _culInfo);
                rowReceiptTransferHistory["searchHistoryCode"] = (int)SearchHistoryType.ReceiptTransferHistory;

                dtSearchHistory.Rows.Add(rowReceiptTransferHistory);

                dtSearchHistory.DefaultView.Sort = "searchHistoryCode";

                this.cboSearchHistory.DisplayMember = "searchHistoryName";
                this.cboSearchHistory.ValueMember = "searchHistoryCode";
                this.cboSearchHistory.DataSource = dtSearchHistory;
            }


            
            // Always starts on the first offered type; a type chosen before a SearchPara
            // assignment is not kept.
            this.cboSearchHistory.SelectedIndex = 0;

            // Sets the same labels and visibility as the type-change handler does for each type.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory)
            {
                lblCurrencyPair.Text = rm.GetString(CURRENCY_PAIR_LABEL, _culInfo);
                lblDealType.Text = rm.GetString(DEAL_TYPE_LABEL, _culInfo);
                lblSellBuyType.Text = rm.GetString(SELL_BUY_LABEL, _culInfo);

                lblSellBuyType.Visible = true;
                cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = true;
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.OrderHistory)
            {
                lblCurrencyPair.Text = rm.GetString(CURRENCY_PAIR_LABEL, _culInfo);
                lblDealType.Text = rm.GetString(SELL_BUY_LABEL, _culInfo);

                lblSellBuyType.Visible = false;
                cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = false;
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.ReceiptTransferHistory)
            {
                lblCurrencyPair.Text = rm.GetString(RECEIPT_TRANSFER_LABEL, _culInfo);
                lblDealType.Text = rm.GetString(SUBJECT_LABEL, _culInfo);

                lblSellBuyType.Visible = false;
                cboCurrencyPair.Visible = true; cboDealType.Visible = true; cboSellBuyType.Visible = false;
            }

            // Records the starting type, so the first type change saves its snapshot under this
            // type.
            iSearchHistoryType = int.Parse(cboSearchHistory.SelectedValue.ToString());

            this.HRSFX050000_ToolTip.SetToolTip(cboSearchHistory, rm.GetString(SEARCH_HISTORY_TOOLTIP, _culInfo));
        }

        /// <summary>
        /// Init. Duration
        /// </summary>
        private void InitDurationComboBox()
        {
            // Dealing History fixed value list
            // (初期値)なし,Today,Yesterday,This week,Last week,This month,Last month,日付指定,昨日以前
            DataTable tblDuration = new DataTable();            
            // DurationValue holds the loop number and DurationKey holds the text from resources
            // key Duration_0 to Duration_11.
            tblDuration.Columns.Add("DurationValue");
            tblDuration.Columns.Add("DurationKey");

            // Builds one row for each of the twelve duration numbers, skipping some for types
            // other than dealing.
            for (int i = 0; i < NUMBER_OF_DURATION_ITEMS; i++)
            {
                // Entries 8 and 9 are only offered for dealing history, so the other types get 10
                // rows; for them rows 8 and 9 carry values 10 and 11.
                if (i == 8 || i == 9)
                {
                    // Reads the type from cboSearchHistory, which must already be bound.
                    if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory)
                    {
                        DataRow data = tblDuration.NewRow();
                        data["DurationKey"] = rm.GetString("Duration_" + i.ToString(), _culInfo);
                        // The stored value stays the loop number, not the row position, so the
                        // Duration_Code set in btnDecide_Click keeps its meaning whatever rows
                        // were skipped.
                        data["DurationValue"] = i;
                        tblDuration.Rows.Add(data);
                    }
                }
                else
                {
                    DataRow data = tblDuration.NewRow();
                    data["DurationKey"] = rm.GetString("Duration_" + i.ToString(), _culInfo);
                    data["DurationValue"] = i;
                    tblDuration.Rows.Add(data);
                }
            }

            this.cboDuration.DisplayMember = "DurationKey";
            this.cboDuration.ValueMember = "DurationValue";
            // Rebinding replaces any earlier list and selection.
            this.cboDuration.DataSource = tblDuration;

            // Index 0 is the entry for which cboDuration_SelectedIndexChanged enables the custom
            // range.
            cboDuration.SelectedIndex = 0;

            // With given parameters, the row whose display text equals the saved Duration is
            // chosen instead.
            if (SearchPara != null)
            {
                cboDuration.Text = SearchPara.Duration;
            }
            this.HRSFX050000_ToolTip.SetToolTip(cboDuration, rm.GetString(DURATION_TOOLTIP, _culInfo));
        }

        /// <summary>
        /// Init. Deal Type
        /// </summary>
        private void InitDealType()
        {
            // The second combo is reused for three different lists: deal types for dealing
            // history, sell/buy choices for order history and subjects for receipt/transfer
            // history.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory)
            {
                DataTable tblDealType = new DataTable();
                tblDealType.Columns.Add("DealTypeValue");
                tblDealType.Columns.Add("DealTypeKey");

                DataRow data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("DealType_Item1", _culInfo);
                // For dealing history the values 0 to 2 follow the row order.
                data["DealTypeValue"] = "0";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("DealType_Item2", _culInfo);
                data["DealTypeValue"] = "1";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("DealType_Item3", _culInfo);
                data["DealTypeValue"] = "2";
                tblDealType.Rows.Add(data);

                this.cboDealType.DisplayMember = "DealTypeKey";
                this.cboDealType.ValueMember = "DealTypeValue";
                this.cboDealType.DataSource = tblDealType;
                // Restores by display text, matching the DealType text saved by btnDecide_Click;
                // without parameters the first row is chosen.
                if (SearchPara != null)
                {
                    cboDealType.Text = SearchPara.DealType;
                }
                else
                {
                cboDealType.SelectedIndex = 0;
                }
                this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(DEALING_TYPE_TOOLTIP, _culInfo));
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.OrderHistory)
            {
                // For order history the rows are listed with values 0, 2, 1, so position and value
                // differ: the second row carries code 2.
                DataTable tblDealType = new DataTable();
                tblDealType.Columns.Add("DealTypeValue");
                tblDealType.Columns.Add("DealTypeKey");

                DataRow data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("OrderHistoryDealType_Item1", _culInfo);
                data["DealTypeValue"] = "0";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("OrderHistoryDealType_Item2", _culInfo);
                data["DealTypeValue"] = "2";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("OrderHistoryDealType_Item3", _culInfo);
                data["DealTypeValue"] = "1";
                tblDealType.Rows.Add(data);

                this.cboDealType.DisplayMember = "DealTypeKey";
                this.cboDealType.ValueMember = "DealTypeValue";
                this.cboDealType.DataSource = tblDealType;
                if (SearchPara != null)
                {
                    // Order history saves this combo's text in SellBuyType, so that is the field
                    // read back here.
                    cboDealType.Text = SearchPara.SellBuyType;
                }
                else
                {
                    cboDealType.SelectedIndex = 0;
                }
                this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(SELL_BUY_TOOLTIP, _culInfo));
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.ReceiptTransferHistory)
            {
                // Seven subjects with values 0 to 6 in row order.
                DataTable tblDealType = new DataTable();
                tblDealType.Columns.Add("DealTypeValue");
                tblDealType.Columns.Add("DealTypeKey");

                DataRow data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item1", _culInfo);
                data["DealTypeValue"] = "0";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item2", _culInfo);
                data["DealTypeValue"] = "1";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item3", _culInfo);
                data["DealTypeValue"] = "2";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item4", _culInfo);
                data["DealTypeValue"] = "3";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item5", _culInfo);
                data["DealTypeValue"] = "4";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item6", _culInfo);
                data["DealTypeValue"] = "5";
                tblDealType.Rows.Add(data);

                data = tblDealType.NewRow();
                data["DealTypeKey"] = rm.GetString("SubjecttonName_Item7", _culInfo);
                data["DealTypeValue"] = "6";
                tblDealType.Rows.Add(data);


                this.cboDealType.DisplayMember = "DealTypeKey";
                this.cboDealType.ValueMember = "DealTypeValue";
                this.cboDealType.DataSource = tblDealType;
                if (SearchPara != null)
                {
                    // Restored from the Subject text saved for receipt/transfer searches.
                    cboDealType.Text = SearchPara.Subject;
                }
                else
                {
                    cboDealType.SelectedIndex = 0;
                }
                this.HRSFX050000_ToolTip.SetToolTip(cboDealType, rm.GetString(SUBJECT_TOOLTIP, _culInfo));
            }
        }

        /// <summary>
        /// Init. Sell/Buy Type
        /// </summary>
        private void InitSellBuyType()
        {
            // Built the same way for every type; it is only shown for dealing history.
            DataTable tblSellBuyType = new DataTable();
            tblSellBuyType.Columns.Add("SellBuyTypeValue");
            tblSellBuyType.Columns.Add("SellBuyTypeKey");

            DataRow dataSellBuyAll = tblSellBuyType.NewRow();
            dataSellBuyAll["SellBuyTypeKey"] = rm.GetString(SELLBUYTYPE_ITEM0, _culInfo);
            // Rows are listed with values 0, 2, 1, so row 1 carries code 2 and row 2 carries code
            // 1; the snapshot strings save row positions, not these codes.
            dataSellBuyAll["SellBuyTypeValue"] = "0";
            tblSellBuyType.Rows.Add(dataSellBuyAll);

            DataRow dataBuy = tblSellBuyType.NewRow();
            dataBuy["SellBuyTypeKey"] = rm.GetString(SELLBUYTYPE_ITEM2, _culInfo);
            dataBuy["SellBuyTypeValue"] = "2";
            tblSellBuyType.Rows.Add(dataBuy);

            DataRow dataSell = tblSellBuyType.NewRow();
            dataSell["SellBuyTypeKey"] = rm.GetString(SELLBUYTYPE_ITEM1, _culInfo);
            dataSell["SellBuyTypeValue"] = "1";
            tblSellBuyType.Rows.Add(dataSell);

            this.cboSellBuyType.DisplayMember = "SellBuyTypeKey";
            this.cboSellBuyType.ValueMember = "SellBuyTypeValue";
            this.cboSellBuyType.DataSource = tblSellBuyType;
            // Starts on the first row, then switches to the row whose text matches SellBuyType
            // when parameters were given.
            cboSellBuyType.SelectedIndex = 0;
            if (SearchPara != null)
            {
                cboSellBuyType.Text = SearchPara.SellBuyType;
            }
            this.HRSFX050000_ToolTip.SetToolTip(cboSellBuyType, rm.GetString(SELL_BUY_TOOLTIP, _culInfo));
        }

        /// <summary>
        /// Init. Currency Pair
        /// </summary>
        private void InitCurrencyPair()
        {
            // Dealing and order history list currency pairs; receipt/transfer history reuses this
            // combo for transfer types.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.DealingHistory ||
                int.Parse(cboSearchHistory.SelectedValue.ToString()) == (int)SearchHistoryType.OrderHistory)
            {
                DataTable tblCurrencyPair = new DataTable();
                tblCurrencyPair.Columns.Add("CurrencyPairValue");
                tblCurrencyPair.Columns.Add("CurrencyPairKey");

                DataRow dataAll = tblCurrencyPair.NewRow();
                dataAll["CurrencyPairKey"] = rm.GetString(CURRENCYPAIR_ITEM0, _culInfo);
                // The first row uses value 0 and a resource text, ahead of the real pairs.
                dataAll["CurrencyPairValue"] = "0";
                tblCurrencyPair.Rows.Add(dataAll);

                // Only pairs marked Visible in the shared currency-pair collection are listed,
                // using SymbolText for display and SymbolCode as the value.
                List<AppCode.Data.Collection.CURRENCYPAIR> ObjCurrencyPair = AppCode.Data.Collection.CurencyPairs.Instance().Current;
                for (int i = 0; i < ObjCurrencyPair.Count; i++)
                {
                    if (ObjCurrencyPair[i].Visible == true)
                    {
                        DataRow dataCurrencyPair = tblCurrencyPair.NewRow();
                        dataCurrencyPair["CurrencyPairKey"] = ObjCurrencyPair[i].SymbolText;
                        dataCurrencyPair["CurrencyPairValue"] = ObjCurrencyPair[i].SymbolCode;
                        tblCurrencyPair.Rows.Add(dataCurrencyPair);
                    }
                }

                this.cboCurrencyPair.DisplayMember = "CurrencyPairKey";
                this.cboCurrencyPair.ValueMember = "CurrencyPairValue";
                this.cboCurrencyPair.DataSource = tblCurrencyPair;
                // Restores by display text, matching the Currency text saved by btnDecide_Click.
                if (SearchPara != null)
                {
                    cboCurrencyPair.Text = SearchPara.Currency;
                }
                else
                {
                    cboCurrencyPair.SelectedIndex = 0;
                }
                this.HRSFX050000_ToolTip.SetToolTip(cboCurrencyPair, rm.GetString(CURRENCY_PAIR_TOOLTIP, _culInfo));
                // Resets the width to 112, which the transfer-type list may have widened.
                cboCurrencyPair.Size = new System.Drawing.Size(112, cboCurrencyPair.Size.Height);

            }
            else
            {
                // The transfer-type list depends on Constants.SITE: every site gets the first
                // three rows, sites other than 3 get four more, and only site 1 gets the last
                // four.
                DataTable tblCurrencyPair = new DataTable();
                tblCurrencyPair.Columns.Add("CurrencyPairValue");
                tblCurrencyPair.Columns.Add("CurrencyPairKey");

                DataRow dataAll = tblCurrencyPair.NewRow();
                dataAll["CurrencyPairKey"] = rm.GetString("TransferType_Item1", _culInfo);
                dataAll["CurrencyPairValue"] = "0";
                tblCurrencyPair.Rows.Add(dataAll);

                DataRow dataReceipt = tblCurrencyPair.NewRow();
                dataReceipt["CurrencyPairKey"] = rm.GetString("TransferType_Item2", _culInfo);
                dataReceipt["CurrencyPairValue"] = "4";
                tblCurrencyPair.Rows.Add(dataReceipt);

                DataRow dataTransfer = tblCurrencyPair.NewRow();
                dataTransfer["CurrencyPairKey"] = rm.GetString("TransferType_Item3", _culInfo);
                dataTransfer["CurrencyPairValue"] = "21";
                tblCurrencyPair.Rows.Add(dataTransfer);

                // These four rows are skipped when SITE is 3.
                if (Constants.SITE != 3)
                {
                    DataRow dataTransferOut = tblCurrencyPair.NewRow();
                    dataTransferOut["CurrencyPairKey"] = rm.GetString("TransferType_Item4", _culInfo);
                    dataTransferOut["CurrencyPairValue"] = "25";
                    tblCurrencyPair.Rows.Add(dataTransferOut);

                    DataRow dataTransferIn = tblCurrencyPair.NewRow();
                    dataTransferIn["CurrencyPairKey"] = rm.GetString("TransferType_Item5", _culInfo);
                    dataTransferIn["CurrencyPairValue"] = "1";
                    tblCurrencyPair.Rows.Add(dataTransferIn);

                    DataRow dataDepositWithdrawal = tblCurrencyPair.NewRow();
                    dataDepositWithdrawal["CurrencyPairKey"] = rm.GetString("TransferType_Item6", _culInfo);
                    dataDepositWithdrawal["CurrencyPairValue"] = "10";
                    tblCurrencyPair.Rows.Add(dataDepositWithdrawal);

                    DataRow dataPointDeduct = tblCurrencyPair.NewRow();
                    dataPointDeduct["CurrencyPairKey"] = rm.GetString("TransferType_Item7", _culInfo);
                    dataPointDeduct["CurrencyPairValue"] = "9";
                    tblCurrencyPair.Rows.Add(dataPointDeduct);
                }

                // These four rows are added only when SITE is 1.
                if (Constants.SITE == 1)
                {
                    DataRow dataItem8 = tblCurrencyPair.NewRow();
                    dataItem8["CurrencyPairKey"] = rm.GetString(TRANSFERTYPE_ITEM8, _culInfo);
                    dataItem8["CurrencyPairValue"] = "37";
                    tblCurrencyPair.Rows.Add(dataItem8);

                    DataRow dataItem9 = tblCurrencyPair.NewRow();
                    dataItem9["CurrencyPairKey"] = rm.GetString(TRANSFERTYPE_ITEM9, _culInfo);
                    dataItem9["CurrencyPairValue"] = "36";
                    tblCurrencyPair.Rows.Add(dataItem9);

                    DataRow dataItem10 = tblCurrencyPair.NewRow();
                    dataItem10["CurrencyPairKey"] = rm.GetString(TRANSFERTYPE_ITEM10, _culInfo);
                    dataItem10["CurrencyPairValue"] = "39";
                    tblCurrencyPair.Rows.Add(dataItem10);

                    DataRow dataItem11 = tblCurrencyPair.NewRow();
                    dataItem11["CurrencyPairKey"] = rm.GetString("TransferType_Item11", _culInfo);
                    dataItem11["CurrencyPairValue"] = "38";
                    tblCurrencyPair.Rows.Add(dataItem11);
                }

                // Here the DataSource is set before the display and value members.
                this.cboCurrencyPair.DataSource = tblCurrencyPair;
                this.cboCurrencyPair.DisplayMember = "CurrencyPairKey";
                this.cboCurrencyPair.ValueMember = "CurrencyPairValue";
                // Unlike the other combos, this one is restored by code rather than text: the
                // saved TransferType_Code is parsed, and a code that cannot be parsed becomes 0
                // before being assigned as SelectedValue.
                if (SearchPara != null)
                {
                    int value = 0;
                    int.TryParse(SearchPara.TransferType_Code, out value);
                    cboCurrencyPair.SelectedValue = value;
                }
                else
                {
                    cboCurrencyPair.SelectedIndex = 0;
                }
                this.HRSFX050000_ToolTip.SetToolTip(cboCurrencyPair, rm.GetString(CURRENCY_PAIR_TOOLTIP, _culInfo));
                // Site 1, which gets the longest list, uses a 125-pixel width; every other site
                // uses 112.
                if (Constants.SITE == 1)
                {
                    cboCurrencyPair.Size = new System.Drawing.Size(125, cboCurrencyPair.Size.Height);
                }
                else
                {
                    cboCurrencyPair.Size = new System.Drawing.Size(112, cboCurrencyPair.Size.Height);

                }
            }
        }
        #endregion
    }
}
