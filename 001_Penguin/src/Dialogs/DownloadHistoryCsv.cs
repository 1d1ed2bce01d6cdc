/*
 * Collects a history-download condition (executions or orders, a typed period or a preset
 * duration, and symbol and type filters), sends it to a search API on a BackgroundWorker, then
 * asks for a one-time link and saves the CSV it points to in the file the user picked. The
 * constructor fills every combo from resource strings, and the history-type combo must be bound
 * before the deal-type and duration lists, because those read its value. Switching history type
 * saves the outgoing mode's combo indices and period into a per-mode string and restores the
 * incoming mode's string. Worker results reach the UI through BeginInvoke: a saved file sets
 * DialogResult OK and closes the dialog, while several failure paths go to ShowError, which
 * re-enables the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Languages;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;
using Penguin.Controls.Components;
using Penguin.Forms;
using PWRequest = Penguin.Core.HTTP.PIXAPI;
using Response = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Dialogs
{
    public partial class DownloadHistoryCsv : MasterDialog, IPDateTimePickerDelegate
    {
        #region Form constans

        /// <summary>
        /// Created in the constructor from the SYLENEX050000 resources; label, combo-row and
        /// message texts are looked up through it with _culInfo.
        /// </summary>
        private ResourceManager rm;

        /// <summary>
        /// Read from the local clock in InitDateTime, not from a server. It bounds both date
        /// pickers, and the To picker's maximum is one day past it.
        /// </summary>
        private DateTime dtServerDate;
 
        /// <summary>
        /// Text patterns for the period fields: dot- and colon-separated times, a slash-separated
        /// day, and the first and last second of a day.
        /// </summary>
        private const string FORMAT_TIME_DOT = "HH.mm.ss";
        private const string FORMAT_DATE_SPLASH = "yyyy/MM/dd";
        private const string FORMAT_TIME_COLON = "HH:mm:ss";

        private const string BEGIN_TIME_DOT = "00.00.00";
        private const string END_TIME_DOT = "23.59.59";
        private const string BEGIN_TIME_COLON = "00:00:00";
        private const string END_TIME_COLON = "23:59:59";

        /// <summary>
        /// Lower bound for the date pickers when the clock is past it; InitDateTime parses the same
        /// text with DateTexts.Culture.
        /// </summary>
        private const string BEGIN_DATETIME = "1/1/2008";

        #region Form condition history type
        /// <summary>
        /// Matches the codes of the history-type combo: row code 0 is executions (dealing) and 1 is
        /// orders, the same numbers as FORM_DEALING_HISTORY_VALUE and FORM_ORDER_HISTORY_VALUE.
        /// </summary>
        private enum SearchHistoryType
        {
            DealingHistory = 0,
            OrderHistory = 1
        };

        /// <summary>
        /// Saved selection per history type, as "currencyIndex,dealTypeIndex,sellBuyIndex,from,to".
        /// The first three fields are combo SelectedIndex values, not codes, and from and to are a
        /// formatted day, a space and HH:mm:ss. InitDateTime seeds them with "0,0,0,..." and
        /// cboSearchHistory_SelectedIndexChanged saves and restores them.
        /// </summary>
        private string strChosenConditionDealingHistory = string.Empty;
        private string strChosenConditionOrderHistory = string.Empty;
        private string strChosenConditionReceiptTransferHistory = string.Empty;

        /// <summary>
        /// Compared with iSearchHistoryType and with the history combo's SelectedValue to choose
        /// between the dealing path and the order path.
        /// </summary>
        private const int FORM_DEALING_HISTORY_VALUE = 0;
        private const int FORM_ORDER_HISTORY_VALUE = 1;

        /// <summary>
        /// History type shown before the latest switch. The change handler uses it to decide which
        /// saved condition string receives the outgoing selection, and then updates it.
        /// btnDownload_Click uses it to choose the worker.
        /// </summary>
        private int iSearchHistoryType;

        #endregion

        #region Label
        /// <summary>
        /// Resource key names for labels and the invalid-date message; the methods below pass their
        /// own full key strings to rm.
        /// </summary>
        private const string CURRENCY_PAIR_LABEL = "CurrencyPair_Label";
        private const string DEAL_TYPE_LABEL = "DealType_Label";
        private const string SELL_BUY_LABEL = "SellBuy_Label";
        private const string DURATION_LABEL = "Duration_Label";


        private const string RECEIPT_TRANSFER_LABEL = "Receipt_Transfer_Label";
        private const string SUBJECT_LABEL = "Subject_Label";

        private const string INVALID_DATE_TEXT1 = "InvalidDate_Text1";
        private const string INVALID_DATE_TEXT2 = "InvalidDate_Text2";
        private const string INVALID_DATE_TITLE = "InvalidDate_Title";


        #endregion

        #region Duration
        /// <summary>
        /// Count of duration codes 0 to 11 built by InitDurationComboBox; codes 8 and 9 are added
        /// only for the executions history.
        /// </summary>
        private const int NUMBER_OF_DURATION_ITEMS = 12;
        #endregion

        #endregion

        /// <summary>
        /// Path chosen in the save dialog. It is written on the UI thread before a worker starts
        /// and read by DownloadFileUrl on the worker thread, which clears it if the download fails.
        /// </summary>
        string strSaveFileName = "";

        public DownloadHistoryCsv()
        {
            InitializeComponent();

            // Runs before rm exists. It only sets colours, picker language and theme, and
            // tooltips, so it needs no resources.
            setupControlsEN();

            rm = new ResourceManager(typeof(SYLENEX050000));

            this.InitLabelText();
            // InitDateTime runs before the history combo is bound and seeds both saved condition
            // strings from the default period.
            this.InitDateTime();
            this.InitSellBuyType();
            // Must come before InitDurationComboBox and InitDealType, since both read
            // cboSearchHistory.SelectedValue and need a bound row.
            this.InitSearchHistoryComboBox();
            this.InitDurationComboBox();
            this.InitCurrencyPair();
            this.InitDealType();

            GUtil.Translate(this, SystemSetting.Instance().CurrentLanguage);

            // The title is set here and again in OnLoad.
            Text = rm.GetString("SYLENEX050000_Download_History_CSV", _culInfo);
            btnCancel.EnableFocus = true;
            btnDownload.EnableFocus = true;
            // Replaces the CenterScreen position set in InitializeComponent.
            this.StartPosition = FormStartPosition.CenterParent;

            // Registers this dialog as the pickers' IPDateTimePickerDelegate, so they can call
            // HideToolTipOnDatePicker and ShowToolTipOnDatePicker.
            dateTimeFromDate.Delegate = this;
            dateTimeToDate.Delegate = this;
        }

        #region Initial DealType
        /// <summary>
        /// Rebuilds cboDealType for the current history type: settlement-type labels for executions
        /// and buy/sell labels for orders. Any other value leaves the old data source bound. The
        /// untyped DataTable columns hold strings, so SelectedValue later comes back as text such
        /// as "2".
        /// </summary>
        private void InitDealType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Value");

            // Reads the history combo's SelectedValue, so that combo must already be bound when
            // this runs.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 0)
            {
                //INIT deal type
                for (int i = 0; i < 3; i++)
                {
                    DataRow r = dt.NewRow();
                    // Executions: rows 0, 1 and 2 carry IDs equal to their index, and each label
                    // key ends in the same digit.
                    r["Value"] = rm.GetString("SYLENEX050201_Settlement_Type_label_" + i.ToString(), _culInfo);
                    r["ID"] = i;
                    dt.Rows.Add(r);
                }
                cboDealType.DisplayMember = "Value";
                cboDealType.ValueMember = "ID";
                cboDealType.DataSource = dt;
                cboDealType.SelectedIndex = 0;
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 1)
            {
                //INIT order type
                for (int i = 0; i < 3; i++)
                {
                    DataRow r = dt.NewRow();
                    r["Value"] = rm.GetString("SYLENEX050201_OrderType_Label_" + i.ToString(), _culInfo);
                    // Orders: the IDs are swapped after the first row, so row 1 sends 2 and row 2
                    // sends 1. In order mode GetServiceParam sends this value as the sell/buy
                    // code.
                    if (i > 0)
                        r["ID"] = (i == 1 ? 2 : 1);
                    else
                        r["ID"] = 0;
                    dt.Rows.Add(r);
                }
                cboDealType.DisplayMember = "Value";
                cboDealType.ValueMember = "ID";
                cboDealType.DataSource = dt;
                cboDealType.SelectedIndex = 0;
            }

        }
        #endregion

        #region Initial CurrencyPair
        /// <summary>
        /// Puts a localized "all" row with code 0 first, then each visible pair from
        /// CurencyPairs.Instance().Current with its SymbolCode. Hidden pairs are skipped, so a row
        /// index is not a position in the pair list.
        /// </summary>
        private void InitCurrencyPair()
        {
            DataTable dtCurrencyPairData = new DataTable();
            dtCurrencyPairData.Columns.Add("Code");
            dtCurrencyPairData.Columns.Add("Value");// this column is shown on combo box.

            DataRow r = dtCurrencyPairData.NewRow();
            r["Value"] = rm.GetString("SYLENEX050201_All_Currency", _culInfo);
            r["Code"] = 0;
            dtCurrencyPairData.Rows.Add(r);

            List<CURRENCYPAIR> arCurrency = CurencyPairs.Instance().Current;

            for (int j = 0; j < arCurrency.Count; j++)
            {
                if (arCurrency[j].Visible)
                {
                    r = dtCurrencyPairData.NewRow();
                    r["Value"] = arCurrency[j].SymbolText;
                    r["Code"] = arCurrency[j].SymbolCode;
                    dtCurrencyPairData.Rows.Add(r);
                }
            }
            cboCurrencyPair.DisplayMember = "Value";
            cboCurrencyPair.ValueMember = "Code";
            cboCurrencyPair.DataSource = dtCurrencyPairData;
            cboCurrencyPair.SelectedIndex = 0;
        }
        #endregion

        #region Initial Duration
        /// <summary>
        /// Row codes are the loop index, and each label key ends in the same number. For orders,
        /// codes 8 and 9 are skipped, so the list has 10 rows with codes 0 to 7, 10 and 11, and row
        /// 8 carries code 10. GetServiceParam sends the code, not the row index.
        /// </summary>
        private void InitDurationComboBox()
        {
            DataTable dtDurationData = new DataTable();
            dtDurationData.Columns.Add("Code");
            dtDurationData.Columns.Add("Value");

            for (int i = 0; i < NUMBER_OF_DURATION_ITEMS; i++)
            {
                if ((i == 8 || i == 9))
                {
                    if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 0)
                    {
                        DataRow r = dtDurationData.NewRow();
                        r["Value"] = rm.GetString("SYLENEX050201_Time_" + (i).ToString(), _culInfo);
                        r["Code"] = i;
                        dtDurationData.Rows.Add(r);
                    }
                }
                else
                {
                    DataRow r = dtDurationData.NewRow();
                    r["Value"] = rm.GetString("SYLENEX050201_Time_" + (i).ToString(), _culInfo);
                    r["Code"] = i;
                    dtDurationData.Rows.Add(r);
                }
            }
            cboDuration.DisplayMember = "Value";
            cboDuration.ValueMember = "Code";
            cboDuration.DataSource = dtDurationData;
            // Row 0 is the choice that keeps the From and To pickers editable; see
            // cboDuration_SelectedIndexChanged.
            cboDuration.SelectedIndex = 0;
        }
        #endregion

        #region Initial SearchHistory
        /// <summary>
        /// Binds the two history types (code 0 executions, 1 orders), selects the first, sets the
        /// filter labels and visibility for it, and records it in iSearchHistoryType. For orders
        /// the deal-type label and combo are reused for buy/sell, and the separate buy/sell pair is
        /// hidden.
        /// </summary>
        private void InitSearchHistoryComboBox()
        {
            DataTable dtSearchHistoryData = new DataTable();
            dtSearchHistoryData.Columns.Add("Code");
            dtSearchHistoryData.Columns.Add("Value");

            DataRow r = dtSearchHistoryData.NewRow();
            r["Value"] = rm.GetString("SYLENEX050201_Execution_Data_label", _culInfo);
            r["Code"] = 0;
            dtSearchHistoryData.Rows.Add(r);

            r = dtSearchHistoryData.NewRow();
            r["Value"] = rm.GetString("SYLENEX050201_Order_Data_label", _culInfo);
            r["Code"] = 1;
            dtSearchHistoryData.Rows.Add(r);


            cboSearchHistory.DisplayMember = "Value";
            cboSearchHistory.ValueMember = "Code";
            cboSearchHistory.DataSource = dtSearchHistoryData;
            cboSearchHistory.SelectedIndex = 0;

            // The same label and visibility rules are applied again in
            // cboSearchHistory_SelectedIndexChanged on each later switch.
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 0)
            {
                lblCurrencyPair.Text = rm.GetString("SYLENEX050201_Symbol_Name_label", _culInfo);
                lblDealType.Text = rm.GetString("SYLENEX050201_Deal_Type_label_Text", _culInfo);
                lblSellBuyType.Text = rm.GetString("SYLENEX050201_Buy_Sell_label", _culInfo);
                lblSellBuyType.Visible = true;
                cboCurrencyPair.Visible = true;
                cboDealType.Visible = true;
                cboSellBuyType.Visible = true;
            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 1)
            {
                lblCurrencyPair.Text = rm.GetString("SYLENEX050201_Symbol_Name_label", _culInfo);
                lblDealType.Text = rm.GetString("SYLENEX050201_Buy_Sell_label", _culInfo);
                lblSellBuyType.Visible = false;
                cboCurrencyPair.Visible = true;
                cboDealType.Visible = true;
                cboSellBuyType.Visible = false;
            }

            // Sets the baseline mode that the change handler treats as the outgoing one on the
            // first switch.
            iSearchHistoryType = int.Parse(cboSearchHistory.SelectedValue.ToString());

        }
        #endregion

        #region Initial Sell/Buy type
        /// <summary>
        /// Binds the buy/sell filter shown only for executions. As in the order-type list, the IDs
        /// run 0, 2, 1, so the second row sends 2 and the third sends 1.
        /// </summary>
        private void InitSellBuyType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Value");

            for (int i = 0; i < 3; i++)
            {
                DataRow r = dt.NewRow();
                r["Value"] = rm.GetString("SYLENEX050201_Buy_Sell_WithAll_Label_" + i.ToString(), _culInfo);
                if (i > 0)
                    r["ID"] = (i == 1 ? 2 : 1);
                else
                    r["ID"] = 0;
                dt.Rows.Add(r);
            }
            cboSellBuyType.DisplayMember = "Value";
            cboSellBuyType.ValueMember = "ID";
            cboSellBuyType.DataSource = dt;
            cboSellBuyType.SelectedIndex = 0;
        }
        #endregion

        #region Initial Label text
        /// <summary>
        /// Texts for the fixed labels, the buttons and the period group title; the filter labels
        /// are set together with the history type.
        /// </summary>
        private void InitLabelText()
        {
            lblSearchHistory.Text = rm.GetString("SYLENEX050101_Type_Data_label", _culInfo);
            lblDuration.Text = rm.GetString("SYLENEX050101_Term_label", _culInfo);
            btnDownload.Text = rm.GetString("Download", _culInfo);
            btnCancel.Text = rm.GetString("Cancel", _culInfo);
            groupBox2.Text = rm.GetString("SYLENEX050101_Period_Condition_label", _culInfo);
        }
        #endregion

        #region Initial Date time
        /// <summary>
        /// Sets the picker formats and ranges and the default period of today 00:00:00 to tomorrow
        /// 23:59:59, then seeds both saved condition strings from it. An exception after the clock
        /// read is caught by the outer catch and ignored, so whatever was set up to that point
        /// stays.
        /// </summary>
        private void InitDateTime()
        {
            try
            {
                try
                {
                    dtServerDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "SYLENEX050201_UnDefined_ErrorMessage", this);
                    return;
                }


                // Both time pickers show a custom HH:mm:ss text and use up-down spinners.
                dateTimeFromTime.Format = DateTimePickerFormat.Custom;
                dateTimeFromTime.CustomFormat = "HH:mm:ss";

                dateTimeToTime.Format = DateTimePickerFormat.Custom;
                dateTimeToTime.CustomFormat = "HH:mm:ss";
                // If the clock reads before the fixed lower bound, both pickers are limited to the
                // current day and no selection is set here. Otherwise they span from that bound to
                // the current day and select the current day.
                if (dtServerDate < DateTime.Parse("1/1/2008", DateTexts.Culture))
                {
                    dateTimeFromDate.MinDate = dtServerDate;
                    dateTimeFromDate.MaxDate = dtServerDate;

                    dateTimeToDate.MinDate = dtServerDate;
                    dateTimeToDate.MaxDate = dtServerDate;
                }
                else
                {
                    dateTimeFromDate.MinDate = DateTime.Parse("1/1/2008", DateTexts.Culture);
                    dateTimeFromDate.MaxDate = dtServerDate;
                    dateTimeFromDate.SelectedDayValue = dtServerDate;

                    dateTimeToDate.MinDate = DateTime.Parse("1/1/2008", DateTexts.Culture);
                    dateTimeToDate.MaxDate = dtServerDate;
                    dateTimeToDate.SelectedDayValue = dtServerDate;
                }


                // Only the time parts matter: parsing "00:00:00" gives today at midnight, and the
                // pickers show only the time.
                dateTimeFromTime.Value = DateTime.Parse("00:00:00", DateTexts.Culture);
                dateTimeToTime.Value = DateTime.Parse("23:59:59", DateTexts.Culture);


                dateTimeFromDate.setEnableWeekend(true);
                dateTimeToDate.setEnableWeekend(true);
                // The To picker is then widened to one day past the clock and selects that day, so
                // the default To is tomorrow at 23:59:59 while From stays today at 00:00:00.
                DateTime maxToDate = dtServerDate.AddDays(1);
                dateTimeToDate.MaxDate = maxToDate;
                dateTimeToDate.SelectedDayValue = maxToDate;
                // Seed format is "0,0,0,<from>,<to>" (the three combos on "all"), with each date-time
                // written as date, a space, then HH:mm:ss.
                strChosenConditionDealingHistory = "0,0,0,"                                                                           +
                    DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue)          + " "                                   + 
                    dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0] + ","                                    + 
                    DateTexts.FormatDay(dateTimeToDate.SelectedDayValue)            + " "                                   + 
                    dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];

                // The order string starts out identical to the dealing string, so the first switch
                // to orders restores the same default period.
                strChosenConditionOrderHistory = "0,0,0,"                                                                         +
                    DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue)        + " "                                     +
                    dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0] + ","                                    +
                    DateTexts.FormatDay(dateTimeToDate.SelectedDayValue)          + " "                                     +
                    dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
            }
                #region Catch

            catch { }
            #endregion Catch
        }
        #endregion

        /// <summary>
        /// Applies the theme: _theme 0 gives white label text and any other value gives black,
        /// while the back colour and group borders come from SystemSetting in both cases. The date
        /// pickers then get the culture and theme, and tooltips follow Workspace.TooltipVisible.
        /// </summary>
        protected override void setupControlsEN()
        {
            groupBox2.BorderColor = SystemSetting.Instance().FormBorderColor;
            groupBox1.BorderColor = SystemSetting.Instance().FormBorderColor;
            if (_theme == 0)
            {
                this.BackColor = SystemSetting.Instance().FormColor;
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
                this.BackColor = SystemSetting.Instance().FormColor;
                groupBox2.TextColor = Color.Black;
                lblSearchHistory.ForeColor = Color.Black;
                lblDuration.ForeColor = Color.Black;

                lblFrom.ForeColor = Color.Black;
                lblTo.ForeColor = Color.Black;

                lblCurrencyPair.ForeColor = Color.Black;
                lblDealType.ForeColor = Color.Black;
                lblSellBuyType.ForeColor = Color.Black;
            }
            dateTimeFromDate.ApplyLanguage(_culInfo);
            dateTimeToDate.ApplyLanguage(_culInfo);

            dateTimeFromDate.ApplyTheme(_theme);
            dateTimeToDate.ApplyTheme(_theme);

            Tooltip(Workspace.TooltipVisible);
        }

        /// <summary>
        /// Member of IPDateTimePickerDelegate; this dialog takes no action when a picker asks to
        /// hide a tooltip.
        /// </summary>
        public void HideToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            
        }

        /// <summary>
        /// Member of IPDateTimePickerDelegate; this dialog takes no action when a picker asks to
        /// show a tooltip.
        /// </summary>
        public void ShowToolTipOnDatePicker(PDateTimePicker datePicker)
        {
            
        }
       
        /// <summary>
        /// Sets the title again once the form is loaded, then passes the form to
        /// SYLENEX002000.MakeValidFormLocation.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = rm.GetString("SYLENEX050000_Download_History_CSV", _culInfo);

            SYLENEX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Marking each key press as handled stops typing into the date pickers, so the day changes
        /// only through the picker itself.
        /// </summary>
        private void dateTimeFromDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void dateTimeToDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs on each history-type change. It first stores the outgoing mode's combo indices and
        /// period in that mode's condition string, taking iSearchHistoryType as the outgoing mode.
        /// It then rebuilds the combos for the new mode, sets labels, visibility and the To
        /// maximum, restores the new mode's saved string, and records the new mode. For example,
        /// leaving executions with currency row 3 saves "3,...", and coming back later selects row
        /// 3 again.
        /// </summary>
        private void cboSearchHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Save condition
            // The Items.Count checks keep both halves from running against a combo that is not
            // bound yet.
            if ((cboSellBuyType != null) && (cboSellBuyType.Items.Count > 0))
            {



                if (iSearchHistoryType == FORM_DEALING_HISTORY_VALUE)
                {
                    strChosenConditionDealingHistory = cboCurrencyPair.SelectedIndex.ToString() + "," +
                                                   cboDealType.SelectedIndex.ToString() + "," +
                                                   cboSellBuyType.SelectedIndex.ToString() + "," +
                                                   DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " " +
                                                   dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0] + "," +
                                                   DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " " +
                                                   dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
                }
                else if (iSearchHistoryType == FORM_ORDER_HISTORY_VALUE)
                {
                    strChosenConditionOrderHistory = cboCurrencyPair.SelectedIndex.ToString() + "," +
                                                   cboDealType.SelectedIndex.ToString() + "," +
                                                   cboSellBuyType.SelectedIndex.ToString() + "," +
                                                   DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " " +
                                                   dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0] + "," +
                                                   DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " " +
                                                   dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];

                }
            }
            #endregion


            // Rebuilding the combos resets them to row 0 before the saved indices are applied
            // below.
            if ((cboSearchHistory != null) && (cboSearchHistory.Items.Count > 0))
            {
                this.InitDealType();
                this.InitCurrencyPair();
                this.InitDurationComboBox();

                if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 0)
                {
                    lblCurrencyPair.Text = rm.GetString("SYLENEX050201_Symbol_Name_label", _culInfo);
                    lblDealType.Text = rm.GetString("SYLENEX050201_Deal_Type_label_Text", _culInfo);
                    lblSellBuyType.Text = rm.GetString("SYLENEX050201_Buy_Sell_label", _culInfo);
                    lblSellBuyType.Visible = true;
                    cboCurrencyPair.Visible = true;
                    cboDealType.Visible = true;
                    cboSellBuyType.Visible = true;
                    // Sets the To maximum to one day past the clock before a saved To day is
                    // applied.
                    dateTimeToDate.MaxDate = dtServerDate.AddDays(1);
					

                    #region Set condition
                    // Splits on commas: fields 0 to 2 are combo indices, and fields 3 and 4 are
                    // date-times, each given to both the day picker and the time picker. The dates
                    // are restored only when there are more than four fields.
                    if ((strChosenConditionDealingHistory != string.Empty) && (strChosenConditionDealingHistory != string.Empty))
                    {
                        string[] dealingHistoryCondition =
                            strChosenConditionDealingHistory.Split(new char[] { ',' });

                        cboCurrencyPair.SelectedIndex = int.Parse(dealingHistoryCondition[0]);
                        cboDealType.SelectedIndex = int.Parse(dealingHistoryCondition[1]);
                        // In dealing mode this index goes to the visible buy/sell combo; in the
                        // order branch below it is set on the hidden one.
                        cboSellBuyType.SelectedIndex = int.Parse(dealingHistoryCondition[2]);
                        if (dealingHistoryCondition.Length > 4)
                        {
                            dateTimeFromDate.SelectedDayValue = DateTexts.ParseDateTime(dealingHistoryCondition[3]);
                            dateTimeFromTime.Value = DateTexts.ParseDateTime(dealingHistoryCondition[3]);
                            dateTimeToDate.SelectedDayValue = DateTexts.ParseDateTime(dealingHistoryCondition[4]);
                            dateTimeToTime.Value = DateTexts.ParseDateTime(dealingHistoryCondition[4]);
                        }

                    }
                    #endregion

                    #region Set condition
                    if ((strChosenConditionDealingHistory != string.Empty) &&
                        (strChosenConditionDealingHistory != string.Empty))
                    {
                        string[] dealingHistoryCondition = strChosenConditionDealingHistory.Split(new char[] { ',' });

                        cboCurrencyPair.SelectedIndex = int.Parse(dealingHistoryCondition[0]);
                        cboDealType.SelectedIndex = int.Parse(dealingHistoryCondition[1]);
                        cboSellBuyType.SelectedIndex = int.Parse(dealingHistoryCondition[2]);
                        if (dealingHistoryCondition.Length > 4)
                        {
                            dateTimeFromDate.SelectedDayValue = DateTexts.ParseDateTime(dealingHistoryCondition[3]);
                            dateTimeFromTime.Value = DateTexts.ParseDateTime(dealingHistoryCondition[3]);
                            dateTimeToDate.SelectedDayValue = DateTexts.ParseDateTime(dealingHistoryCondition[4]);
                            dateTimeToTime.Value = DateTexts.ParseDateTime(dealingHistoryCondition[4]);
                        }

                    }
                    #endregion Set condition
                }

                else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == 1)
                {
                    lblCurrencyPair.Text = rm.GetString("SYLENEX050201_Symbol_Name_label", _culInfo);
                    lblDealType.Text = rm.GetString("SYLENEX050201_Buy_Sell_label", _culInfo);
                    lblSellBuyType.Visible = false;
                    cboCurrencyPair.Visible = true;
                    cboDealType.Visible = true;
                    cboSellBuyType.Visible = false;
                    dateTimeToDate.MaxDate = dtServerDate.AddDays(1);

                    #region Set condition
                    // Same split and restore for orders. Here cboDealType holds the buy/sell list,
                    // so field 1 of the saved string selects a buy/sell row.
                    if (strChosenConditionOrderHistory != string.Empty)
                    {
                        string[] orderHistoryCondition = strChosenConditionOrderHistory.Split(new char[] { ',' });

                        cboCurrencyPair.SelectedIndex = int.Parse(orderHistoryCondition[0]);
                        cboDealType.SelectedIndex = int.Parse(orderHistoryCondition[1]);
                        cboSellBuyType.SelectedIndex = int.Parse(orderHistoryCondition[2]);
                        if (orderHistoryCondition.Length > 4)
                        {
                            dateTimeFromDate.SelectedDayValue = DateTexts.ParseDateTime(orderHistoryCondition[3]);
                            dateTimeFromTime.Value = DateTexts.ParseDateTime(orderHistoryCondition[3]);
                            dateTimeToDate.SelectedDayValue = DateTexts.ParseDateTime(orderHistoryCondition[4]);
                            dateTimeToTime.Value = DateTexts.ParseDateTime(orderHistoryCondition[4]);
                        }

                    }
                    #endregion
                }
                // From here on this is the outgoing mode for the next switch.
                iSearchHistoryType = int.Parse(cboSearchHistory.SelectedValue.ToString());
            }


            

        }

        /// <summary>
        /// Any duration other than row 0 disables both the date and time pickers, clearing the
        /// pickers' own Enable flag as well as Enabled; row 0 turns them back on. GetServiceParam
        /// checks dateTimeFromDate.Enabled to decide whether to validate the typed range.
        /// </summary>
        private void cboDuration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDuration.SelectedIndex > 0)
            {
                dateTimeFromDate.Enabled = false;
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
        /// Setting DialogResult closes the modal dialog with Cancel, the same result the button's
        /// own DialogResult gives.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Nothing is asked of the user until the parameters pass validation. After a file is
        /// chosen, the controls stay disabled until ShowError or a worker's unexpected-error
        /// message re-enables them or a successful download closes the dialog.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            //get serve param
            SearchHistoryParas service_params = GetServiceParam();

            // null means the range check failed and its message has already been shown.
            if (service_params == null)
                return;

            // The filter text comes from the resources, and OverwritePrompt asks before an
            // existing file is replaced.
            SaveFileDialog fileChoose = new SaveFileDialog();
            fileChoose.DefaultExt = ".csv";
            fileChoose.Filter = rm.GetString("SYLENEX050201_Savefile_Text", _culInfo);

            fileChoose.OverwritePrompt = true;
            if (fileChoose.ShowDialog() == DialogResult.OK)
            {
                // The controls are disabled before the worker starts, so the condition cannot
                // change while a request is running.
                ShowHideItem(false);
                //Set file name
                strSaveFileName = fileChoose.FileName;



                // iSearchHistoryType matches the visible history type here, because the change
                // handler updates it at the end of each switch.
                if (iSearchHistoryType == FORM_DEALING_HISTORY_VALUE)
                    StartDealingWS(service_params);
                else
                    StartOrderWS(service_params);

            }
        }

        /// <summary>
        /// Each download gets a new worker. The completed handlers are empty, so results reach the
        /// UI only through BeginInvoke calls inside DoWork.
        /// </summary>
        private void StartDealingWS(SearchHistoryParas service_params)
        {
            BackgroundWorker _historyWorker = new BackgroundWorker();
            _historyWorker.DoWork += bgwDealingPullApi_DoWork;
            _historyWorker.RunWorkerCompleted += bgwDealingPullApi_RunWorkerCompleted;
            _historyWorker.RunWorkerAsync(service_params);
        }

        /// <summary>
        /// Order counterpart of StartDealingWS, with the same worker setup.
        /// </summary>
        private void StartOrderWS(SearchHistoryParas service_params)
        {
            BackgroundWorker _historyWorker = new BackgroundWorker();
            _historyWorker.DoWork += bgwOrderPullApi_DoWork;
            _historyWorker.RunWorkerCompleted += bgwOrderPullApi_RunWorkerCompleted;
            _historyWorker.RunWorkerAsync(service_params);
        }

        /// <summary>
        /// Builds the request parameters from the controls on the UI thread, where the controls may
        /// be read, before any worker starts. Duration_Code is the duration row's code, not its
        /// index. Returns null after showing a message when the typed From is later than To.
        /// </summary>
        private SearchHistoryParas GetServiceParam()
        {
            SearchHistoryParas service_param = new SearchHistoryParas();
            // Duration is overwritten with the combo text in both mode branches below.
            service_param.Duration = cboDuration.SelectedText;
            service_param.Duration_Code = cboDuration.SelectedValue.ToString();
            // Format: the day from DateTexts.FormatDay, a space, then HH:mm:ss. Split('
            // ')[0] keeps only the first space-separated token of the time text.
            service_param.DateTimeFrom = DateTexts.FormatDay(dateTimeFromDate.SelectedDayValue) + " " +
                dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
            service_param.DateTimeTo = DateTexts.FormatDay(dateTimeToDate.SelectedDayValue) + " " +
                dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
            //FORM_DEALING_HISTORY_VALUE
            if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == FORM_DEALING_HISTORY_VALUE)
            {
                service_param.Duration = cboDuration.Text.ToString();


                service_param.Currency = cboCurrencyPair.Text.ToString();
                service_param.Currency_Code = cboCurrencyPair.SelectedValue.ToString();

                service_param.SellBuyType = cboSellBuyType.Text.ToString();
                service_param.SellBuyType_Code = cboSellBuyType.SelectedValue.ToString();

                service_param.DealType = cboDealType.Text.ToString();
                service_param.DealType_Code = cboDealType.SelectedValue.ToString();

            }
            else if (int.Parse(cboSearchHistory.SelectedValue.ToString()) == FORM_ORDER_HISTORY_VALUE)//FORM_ORDER_HISTORY_VALUE
            {
                service_param.Duration = cboDuration.Text.ToString();

                service_param.Currency = cboCurrencyPair.Text.ToString();
                service_param.Currency_Code = cboCurrencyPair.SelectedValue.ToString();

                service_param.SellBuyType = cboDealType.Text.ToString();
                service_param.SellBuyType_Code = cboDealType.SelectedValue.ToString();
            }


            // Validation runs only while the pickers are enabled, that is, when duration row 0 is
            // chosen. Both strings are rebuilt with the yyyy/MM/dd pattern and parsed with
            // DateTexts.Culture. For example, From 10:00:00 and To 09:00:00 on the same day
            // compare greater than zero, show the invalid-date message and return null, while
            // equal times pass.
            if (dateTimeFromDate.Enabled == true)
            {
                string dtstrFrom = dateTimeFromDate.SelectedDayValue.ToString("yyyy/MM/dd", DateTexts.Culture) + " " +
                    dateTimeFromTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
                string dtstrTo = dateTimeToDate.SelectedDayValue.ToString("yyyy/MM/dd", DateTexts.Culture) + " " +
                    dateTimeToTime.Value.ToString("HH:mm:ss").Split(new char[] { ' ' })[0];
                if (DateTime.Parse(dtstrFrom, DateTexts.Culture).CompareTo(DateTime.Parse(dtstrTo, DateTexts.Culture)) > 0)
                {
                    CommonUtility.ShowMessage(rm.GetString("SYLENEX050201_InvalidDate_Text1", _culInfo), "Error", rm.GetString("SYLENEX050201_InvalidDate_Text2", _culInfo), this);
                    return null;
                }
            }
            return service_param;
        }

        #region Background worker Deailng history

        /// <summary>
        /// Order download on the worker thread. It builds the search condition, calls the search
        /// API to get the total count, stops on zero or on more than 10000 rows, asks for a
        /// one-time CSV link with the same condition, and downloads the file to strSaveFileName.
        /// Every UI update is queued with BeginInvoke.
        /// </summary>
        private void bgwOrderPullApi_DoWork(object sender, DoWorkEventArgs e)
        {

            SearchHistoryParas service_params = e.Argument as SearchHistoryParas;
            // The URL is the configured base address plus the order-history CSV search path.
            string url = ReadConfig.ApiBaseAddress + ReadConfig.CurrencyOrderHistoryConditionsPullApiURL_Csv;
            PWRequest _wsrequest = new PWRequest();

            GetOrderInfomationByCondition getOrderInfomationByCondition = new GetOrderInfomationByCondition();
            // The request carries the session id from PDBase.
            getOrderInfomationByCondition.SessionId = PDBase.Instance().SessionId;

            OrderSearchCondition orderSearchCondition = new OrderSearchCondition();



            // The combos' "all" (GLOBALENIG.COMMON_SETTING_VALUE_ALL) is sent as an empty SymbolCode or Side.
            if (!service_params.Currency_Code.Equals(GLOBALENIG.COMMON_SETTING_VALUE_ALL))
                orderSearchCondition.SymbolCode = service_params.Currency_Code;
            else
                orderSearchCondition.SymbolCode = string.Empty;

            // Side takes SellBuyType_Code, which in order mode came from the buy/sell list in
            // cboDealType.
            if (!service_params.SellBuyType_Code.Equals(GLOBALENIG.COMMON_SETTING_VALUE_ALL))
                orderSearchCondition.Side = service_params.SellBuyType_Code;
            else
                orderSearchCondition.Side = string.Empty;

            string real_dtfrom = service_params.DateTimeFrom;
            string real_dtto = service_params.DateTimeTo;

            // The typed range strings are passed by ref together with the duration code, and the
            // API receives whatever GetChartPeriodRange leaves in them.
            CommonUtility.GetChartPeriodRange(service_params.Duration_Code, ref real_dtfrom, ref real_dtto);

            orderSearchCondition.OrderReceivedDateTimeFrom = real_dtfrom;
            orderSearchCondition.OrderReceivedDateTimeTo = real_dtto;

            // This status value is sent as given and is copied into the one-time request by
            // GetOrderOneTimeDownload.
            orderSearchCondition.OrderStatus = "9999";

            TableResultCondition tableCondition = new TableResultCondition();

            orderSearchCondition.tableResultConditionDto = tableCondition;
            getOrderInfomationByCondition.OrderSearchConditionDto = orderSearchCondition;
            string jsonRequest = getOrderInfomationByCondition.ToJson(true);

            // WebMethod returns the response directly, so the worker waits here.
            Response _response = _wsrequest.WebMethod(jsonRequest, url);

            // Three outcomes by code: success parses the body, SYSTEM_ERROR shows the response
            // through ShowResponseError, and any other non-empty code shows sMessage through
            // ShowError. An empty code shows nothing.
            if (_response.sCode.Equals(GLOBALENIG.STATUS_SUCCESS))
            {
                // The response is parsed into the same object that built the request; its
                // PagingResultDto and OrderSearchConditionDto are read afterwards by
                // GetOrderOneTimeDownload.
                getOrderInfomationByCondition.ParseJson(_response.sRespJson);

                if (getOrderInfomationByCondition != null)
                {
                    int totalCount = 0;

                    try
                    {
                        // A missing or non-numeric TotalCount throws here and goes to the catch,
                        // which logs, shows the undefined-error message and re-enables the
                        // controls.
                        totalCount = int.Parse(getOrderInfomationByCondition.PagingResultDto.TotalCount);
                        if (totalCount <= 0)
                        {
                            // BeginInvoke queues ShowError on the UI thread, and return ends the
                            // worker without waiting for it.
                            this.BeginInvoke((MethodInvoker) delegate ()
                            {
                                ShowError(rm.GetString("SYLENEX050201_NoData_ErrorMessage", _culInfo));

                            });
                            return;
                        }
                            
                        // A count of 10000 passes; 10001 shows the maximum-list message, with
                        // Environment.NewLine filling the resource's format slot.
                        if (totalCount > 10000)
                        {
                            this.BeginInvoke((MethodInvoker) delegate ()
                            {
                                ShowError(string.Format(rm.GetString("SYLENEX050201_Execution_MaximList_ErrorMessage", _culInfo), Environment.NewLine));

                            });
                            return;
                        }
                        string error = "";
                        // Success needs both an empty error and a non-empty link. Otherwise
                        // ShowError gets the error text, which is empty when the one-time call
                        // threw.
                        string oneTimeUrl = GetOrderOneTimeDownload(getOrderInfomationByCondition, out error);
                        if(error.Equals("") && oneTimeUrl !="")
                        {
                            // Runs on this worker thread, so the file transfer blocks the worker,
                            // not the UI.
                            DownloadFileUrl(oneTimeUrl);
                        }
                        else
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                ShowError(error);

                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                        this.BeginInvoke((MethodInvoker) delegate ()
                        {
                            CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "SYLENEX050201_UnDefined_Error", this);
                            ShowHideItem(true);
                        });
                    }


                }
            }
            else if (_response.sCode.Equals(GLOBALENIG.SYSTEM_ERROR))
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    CommonUtility.ShowResponseError(_culInfo, _response, this);

                });
                return;
            }
            else
            {
                if (!_response.sCode.Equals(string.Empty))
                {
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        ShowError(_response.sMessage);

                    });

                }
            }
        }

        /// <summary>
        /// No work is done on completion; DoWork has already queued its UI updates.
        /// </summary>
        private void bgwOrderPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Same flow as the order worker, for executions.
        /// </summary>
        private void bgwDealingPullApi_DoWork(object sender, DoWorkEventArgs e)
        {

            // The arguments come from GetServiceParam on the UI thread.
            SearchHistoryParas service_params = e.Argument as SearchHistoryParas;
            PWRequest _wsrequest = new PWRequest();

            ContractSearchService contractSearchService = new ContractSearchService();
            ContractSearchConditionDto contractSearchCondition = new ContractSearchConditionDto();
            TableResultCondition tableResultCondition = new TableResultCondition();

            string real_dtfrom = service_params.DateTimeFrom;
            string real_dtto = service_params.DateTimeTo;

            // As in the order worker, the period strings go through GetChartPeriodRange with the
            // duration code before they are sent.
            CommonUtility.GetChartPeriodRange(service_params.Duration_Code, ref real_dtfrom, ref real_dtto);

            contractSearchCondition.execDateTimeFrom = real_dtfrom;
            contractSearchCondition.execDateTimeTo = real_dtto;

            // Symbol, settlement type and side each become an empty string for the "all" code and
            // carry the selected code otherwise.
            if (service_params.Currency_Code.Equals(GLOBALENIG.COMMON_SETTING_VALUE_ALL))
                contractSearchCondition.symbolCode = "";
            else
                contractSearchCondition.symbolCode = service_params.Currency_Code;

            if (service_params.DealType_Code.Equals(GLOBALENIG.COMMON_SETTING_VALUE_ALL))
                contractSearchCondition.settleType = "";
            else
                contractSearchCondition.settleType = service_params.DealType_Code;

            if (service_params.SellBuyType_Code.Equals(GLOBALENIG.COMMON_SETTING_VALUE_ALL))
                contractSearchCondition.side = "";
            else
                contractSearchCondition.side = service_params.SellBuyType_Code;

            contractSearchCondition.tableResultConditionDto = tableResultCondition;
            contractSearchService.ContractSearchConditionDto = contractSearchCondition;
            contractSearchService.SessionId = PDBase.Instance().SessionId;

            string jsonRequest = contractSearchService.ToJson(true);

            // The execution search URL is the base address plus the contract-search CSV path.
            Response _response = _wsrequest.WebMethod(jsonRequest, ReadConfig.ApiBaseAddress + ReadConfig.CurrencyContractSearchPullApiURL_Csv);
            if (_response.sCode.Equals(GLOBALENIG.STATUS_SUCCESS))
            {

                // The response is parsed into the same object that built the request, and
                // GetDealingOneTimeDownload reads it afterwards.
                contractSearchService.ParseJson(_response.sRespJson);
                if (contractSearchService != null)
                {
                    int totalCount = 0;

                    try
                    {
                        // The count checks match the order worker but use the execution
                        // maximum-list message.
                        totalCount = int.Parse(contractSearchService.PagingResultDto.TotalCount);
                        if (totalCount <= 0)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                ShowError(rm.GetString("SYLENEX050201_NoData_ErrorMessage", _culInfo));

                            });
                            return;
                        }

                        if (totalCount > 10000)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                ShowError(string.Format(rm.GetString("SYLENEX050201_Deal_MaximList_ErrorMessage", _culInfo), Environment.NewLine));

                            });
                            return;
                        }
                        string error = "";
                        // The one-time request is filled from the condition that was just
                        // searched.
                        string oneTimeUrl = GetDealingOneTimeDownload(contractSearchService, out error);
                        if (error.Equals("") && oneTimeUrl != "")
                        {
                            DownloadFileUrl(oneTimeUrl);
                        }
                        else
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                ShowError(error);

                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                        this.BeginInvoke((MethodInvoker)delegate ()
                        {
                            CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "SYLENEX050201_UnDefined_Error", this);
                            ShowHideItem(true);
                        });
                    }
                }
            }
            else if (_response.sCode.Equals(GLOBALENIG.SYSTEM_ERROR))
            {

                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    CommonUtility.ShowResponseError(_culInfo, _response, this);

                });
                return;
            }
            else
            {
                if (!_response.sCode.Equals(string.Empty))
                {
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        ShowError(_response.sMessage);

                    });

                }
            }
        }
        /// <summary>
        /// Saves the file at url to strSaveFileName. It is called from DoWork, so it runs on the
        /// worker thread and reports back with BeginInvoke: success sets DialogResult OK, which
        /// closes the dialog, and failure clears the path and shows the exception message.
        /// </summary>
        private void DownloadFileUrl(string url)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.DownloadFile(new Uri(url), strSaveFileName);
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        DialogResult = DialogResult.OK;

                    });
                }
                catch (Exception ex)
                {
                    strSaveFileName = "";
                    // The message is copied to a local before queuing, so the delegate carries
                    // plain text.
                    string message = ex.Message;
                    this.BeginInvoke((MethodInvoker)delegate ()
                    {
                        ShowError(message);

                    });
                }
                
            }
        }
        /// <summary>
        /// Asks the server for a one-time CSV link for executions. It copies the period, symbol,
        /// settlement type, side and total count from the searched condition and asks for Shift_JIS
        /// text with CR+LF line ends. It returns the link, or "" with error set to sMessage on a
        /// non-success code; an exception is written to the console and leaves both values empty.
        /// </summary>
        private string GetDealingOneTimeDownload(ContractSearchService service, out string error)
        {

            string oneTimeURL = "";
            error = "";
            try
            {
                string url = ReadConfig.ApiBaseAddress + ReadConfig.CurrencyContractHistoryOneTimeUrl_Csv;
                PWRequest _wsrequest = new PWRequest();

                OneTimeUrlContractListCsv getOrderOneTimeRequest = new OneTimeUrlContractListCsv();
                getOrderOneTimeRequest.SessionId = PDBase.Instance().SessionId;


                getOrderOneTimeRequest.ExecDateTimeFrom = service.contractSearchConditionDto.execDateTimeFrom;
                getOrderOneTimeRequest.ExecDateTimeTo = service.contractSearchConditionDto.execDateTimeTo;
                getOrderOneTimeRequest.SymbolCode = service.contractSearchConditionDto.symbolCode;
                getOrderOneTimeRequest.SettleType = service.contractSearchConditionDto.settleType;
                getOrderOneTimeRequest.Side = service.contractSearchConditionDto.side;
                // The count from the search response is sent with the request.
                getOrderOneTimeRequest.TotalCount = service.PagingResultDto.TotalCount;
                getOrderOneTimeRequest.CharacterCode = "Shift_JIS";
                getOrderOneTimeRequest.LineFeedCode = "CR+LF";
                string jsonRequest = getOrderOneTimeRequest.ToJson(true);

                Response _response = _wsrequest.WebMethod(jsonRequest, url);

                if (_response.sCode.Equals(GLOBALENIG.STATUS_SUCCESS))
                {
                    getOrderOneTimeRequest.ParseJson(_response.sRespJson);
                    oneTimeURL = getOrderOneTimeRequest.OneTimeURL;
                    
                }
                else
                {
                    error = _response.sMessage;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return oneTimeURL;
        }
        /// <summary>
        /// Order version of GetDealingOneTimeDownload, with the same flow and return rules. It
        /// copies the received-date range, symbol, side, order status and total count.
        /// </summary>
        private string GetOrderOneTimeDownload(GetOrderInfomationByCondition service, out string error)
        {
            string oneTimeURL = "";
            error = "";
            try
            {
                string url = ReadConfig.ApiBaseAddress + ReadConfig.CurrencyOrderHistoryOneTimeUrl_Csv;
                PWRequest _wsrequest = new PWRequest();

                OneTimeUrlOrderListCsv getOrderOneTimeRequest = new OneTimeUrlOrderListCsv();
                getOrderOneTimeRequest.SessionId = PDBase.Instance().SessionId;


                getOrderOneTimeRequest.OrderReceivedDateTimeFrom = service.OrderSearchConditionDto.OrderReceivedDateTimeFrom;
                getOrderOneTimeRequest.OrderReceivedDateTimeTo = service.OrderSearchConditionDto.OrderReceivedDateTimeTo;
                getOrderOneTimeRequest.SymbolCode = service.OrderSearchConditionDto.SymbolCode;
                getOrderOneTimeRequest.Side = service.OrderSearchConditionDto.Side;
                getOrderOneTimeRequest.OrderStatus = service.OrderSearchConditionDto.OrderStatus;
                getOrderOneTimeRequest.TotalCount = service.PagingResultDto.TotalCount;
                getOrderOneTimeRequest.CharacterCode = "Shift_JIS";
                getOrderOneTimeRequest.LineFeedCode = "CR+LF";

                string jsonRequest = getOrderOneTimeRequest.ToJson(true);

                Response _response = _wsrequest.WebMethod(jsonRequest, url);

                if (_response.sCode.Equals(GLOBALENIG.STATUS_SUCCESS))
                {
                    getOrderOneTimeRequest.ParseJson(_response.sRespJson);
                    oneTimeURL = getOrderOneTimeRequest.OneTimeURL;

                }
                else
                {
                    error = _response.sMessage;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return oneTimeURL;
        }

        private void bgwDealingPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region Help methods
        /// <summary>
        /// Every failure path but a worker's unexpected error ends here, which also re-enables the
        /// controls disabled in btnDownload_Click.
        /// </summary>
        private void ShowError(string message)
        {
            // The title comes from the resources, the caption is the literal "Error", and message
            // is the detail text, which may be empty.
            CommonUtility.ShowMessage(rm.GetString("SYLENEX050201_Data_ErrorMessage", _culInfo), "Error", message, this);
            // Re-enabling here is what unlocks the dialog after a failed download.
            ShowHideItem(true);
        }
        /// <summary>
        /// Turns both buttons and every input on or off together. The date pickers use their own
        /// Enable flag, and the time pickers and combos use Enabled.
        /// </summary>
        private void ShowHideItem(bool enable)
        {
            btnCancel.Enabled = enable;
            btnDownload.Enabled = enable;
            cboCurrencyPair.Enabled = enable;
            cboDealType.Enabled = enable;
            cboDuration.Enabled = enable;
            cboSearchHistory.Enabled = enable;
            cboSellBuyType.Enabled = enable;
            dateTimeFromDate.Enable = enable;
            dateTimeToDate.Enable = enable;
            dateTimeFromTime.Enabled = enable;
            dateTimeToTime.Enabled = enable;
        }
        #endregion
    }
}
