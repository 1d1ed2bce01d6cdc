/*
 * Shows a dialog that lists cash-flow history records of type 4 and status 1 fetched from a REST
 * API, and runs two workflows on them: starting a new transfer and cancelling a selected request.
 * Each server call runs in a BackgroundWorker. Its DoWork builds a JSON request carrying the
 * session id, and its RunWorkerCompleted handler runs on the UI thread, re-enables buttons and
 * branches on the result code. A new transfer goes from button2 to the upper-limit query, the
 * amount dialog (processBusiness), the confirm query, an optional MFA PIN mail, the confirmation
 * screen, the execute request and a list refresh; error codes loop back to the amount dialog. The
 * fields transfering, runCancel and m_IsRunSearch decide which buttons may act, while
 * confirmScreen, _confirmBondTransfer and valueTextBox carry a transfer between steps. FontSize
 * rescales the grid columns from stored base widths, so columns the user resized keep their
 * proportions across font changes.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Data.MultiFactorAuthenticationService;
using Penguin.Controls;
using Penguin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using FontDefine = Penguin.AppCode.ThemeManager;
using HttpRestApiConnector = Penguin.Core.HTTP.PIXAPI;
using HttpRestApiResult = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Inherits _theme, _culInfo and the Tooltip, FontSize and setupControlsEN hooks from
    /// MasterDialog, and this class uses or overrides all of them.
    /// </summary>
    public class HRSFX041000 : MasterDialog
    {
        /// <summary>
        /// Set when the upper-limit query returns and cleared when a transfer flow ends: the amount
        /// dialog is cancelled, an error is shown, or a list refresh completes. While it is true,
        /// dtViewCustom1_SelectionChanged keeps button3 disabled.
        /// </summary>
        public bool transfering = false; //振替中か

        /// <summary>
        /// Raised by bgwCancelRequest_DoWork and cleared at the end of its completion handler and
        /// by every list refresh. While it is true, selecting a row does not enable button3.
        /// </summary>
        private bool runCancel = false;  // Cancel.

        /// <summary>
        /// Last value passed to Tooltip. The mouse-enter handlers and the completion handlers
        /// restore toolTip1.Active from it after a request turned the tooltip off.
        /// </summary>
        private bool _enableTooltip;

        /// <summary>
        /// Grid font chosen by FontSize; it keeps the default grid size until FontSize is first
        /// called.
        /// </summary>
        Font fontSizeGV = FontDefine.Instance().gridviewSizeDefault; //gridview
        /// <summary>
        /// Scale factor of the font size FontSize applied last. It scales base widths up and also
        /// converts a width the user dragged back to a base width.
        /// </summary>
        float fRatio = 1;
        /// <summary>
        /// Unscaled widths of the first NUMBER_COLUMN columns, stored as strings. The constructor
        /// seeds them, and FontSize rewrites an entry when the user has resized that column.
        /// </summary>
        ArrayList aLst_ColumnWidthOrigin = new ArrayList();
        /// <summary>
        /// Widths FontSize applied on its previous call, as strings; comparing them with the live
        /// widths shows which columns the user dragged since then. The list is empty until FontSize
        /// runs once.
        /// </summary>
        ArrayList aLst_ColumnWidthChange = new ArrayList();

        /// <summary>
        /// Number of visible grid columns whose widths are tracked; the hidden sixth column holding
        /// the cash flow type is not counted.
        /// </summary>
        const int NUMBER_COLUMN = 5;

        // Selected Index
        int selectedIndex;

        // upper limit
        long paymentPossibleAmount;

        // column
        private string _accept_id;
        /// <summary>
        /// Column header names loaded from resources in setupControlsEN. They are also the
        /// DataTable column names, so they must be set before settingGridview builds the table.
        /// </summary>
        private string _type;
        private string _request_dateTime;
        private string _transfer_request_amout;
        private string _status;
        private string _searching;
        /// <summary>
        /// _item and _about are the text after and between the numbers of each page option in
        /// comboBox1; the paging code splits on their characters to get the numbers back.
        /// </summary>
        private string _item;
        private string _cashFlowType;
        private string _about;
        private string _current_info;
        /// <summary>
        /// Resource manager for this dialog's strings; OnClosing releases its resources.
        /// </summary>
        ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX041000));// Language

        // Record the input value of the confirmation dialog.
        private string valueTextBox;

        // History
        private DataTable table;

        /// <summary>
        /// Filled from the clicked grid row by dataGridview_CellClick and handed to the cancel
        /// confirmation dialog; its cashFlowID goes into the cancel request.
        /// </summary>
        CashFlowHistoryDto cancelPayment;

        // Save the control on which ToolTip is displayed.
        private Control _currentToolTipControl = null;

        // FNC024
        // execute search once again.
        bool m_IsRunSearch = false;

        // When the 振替 button is clicked, 入金限度額照会（FNC020） is executed.
        private ConfirmBondTransfer _confirmBondTransfer;

        // Color Common Text
        private Color commonTextColor;

        // FNC020
        HRSFX042001 confirmScreen;

        // 電子証明書認証用パスワード要求フラグ (0:送信しない、1:送信する)
        private bool isDisplayPinAuthen = false;

        // 多要素認証要求フラグ (0:送信しない、1:送信する)
        private bool isDisplay2FactorAuthen = false;

        /// <summary>
        /// The order matters. InitColorSetting supplies commonTextColor, which setupControlsEN
        /// uses; setupControlsEN loads the column names, which settingGridview then uses to build
        /// the table. settingGridview starts the first search and sets the five visible widths to
        /// 130, 90, 140, 120 and 78, and the loop below records those widths as the base that
        /// FontSize scales.
        /// </summary>
        public HRSFX041000()
        {
            //Color Common Text
            InitColorSetting();
            //------
            InitializeComponent();
            setupControlsEN();
            cancelPayment = new CashFlowHistoryDto();
            settingGridview();            
            button1.EnableFocus = true;
            button2.EnableFocus = true;
            button3.EnableFocus = true;
            button4.EnableFocus = true;
            button5.EnableFocus = true;
            aLst_ColumnWidthOrigin.Clear();
            for (int idx = 0; idx < NUMBER_COLUMN; idx++)
            {
                aLst_ColumnWidthOrigin.Add(this.ursDtViewCustom1.dataGridview.Columns[idx].Width.ToString());
            }

            // Only buttons 2 to 4 get the mouse-enter hook; each one re-arms toolTip1 so that its
            // tooltip can show again.
            button2.MouseEnter += new EventHandler(button2_MouseEnter);
            button3.MouseEnter += new EventHandler(button3_MouseEnter);
            button4.MouseEnter += new EventHandler(button4_MouseEnter);
            this.Load += new EventHandler(HRSFX041000_Load);
        }

        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX041000_Load(object sender, EventArgs e)
        {
            // 6.1	Screen Moving System
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Mouse enter event to change cursol.
        /// </summary>
        /// <param name="sender"> en event event button enter. </param>
        /// <param name="e"> event button enter. </param>
        private void button4_MouseEnter(object sender, EventArgs e)
        {
            InitToolTipForDisableControl();
        }

        /// <summary>
        /// Mouse enter event to change cursol.
        /// </summary>
        /// <param name="sender"> en event event button enter. </param>
        /// <param name="e"> event button enter. </param>
        private void button3_MouseEnter(object sender, EventArgs e)
        {
            InitToolTipForDisableControl();
        }

        /// <summary>
        /// Mouse enter event to change cursol.
        /// </summary>
        /// <param name="sender"> en event event button enter. </param>
        /// <param name="e"> event button enter. </param>
        private void button2_MouseEnter(object sender, EventArgs e)
        {
            InitToolTipForDisableControl();
        }

        /// <summary>
        /// Switching Active off and on again resets toolTip1, so a tooltip can appear on the button
        /// just entered; nothing happens while tooltips are turned off.
        /// </summary>
        private void InitToolTipForDisableControl()
        {
            if (_enableTooltip)
            {
                this.toolTip1.Active = false;
                this.toolTip1.Active = true;
            }
        }

        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;

        }

        /// <summary>
        /// Get cash flow table
        /// </summary>
        /// 
        private void getCancelPaymentInfo()
        {
            // After OnClosing sets table to null, calls here do nothing, so a completion handler
            // that runs after closing cannot start another search.
            if (table != null)
            {
                // clear 
                table.Rows.Clear();
                // The grid empties at once and label1 shows the searching text. comboBox1 stays
                // hidden and button3 and button4 stay disabled until
                // bgwSearchCashFlowHistory_RunWorkerCompleted shows and re-enables them.
                label1.Text = _searching;
                label1.Refresh();
                this.comboBox1.Hide();
                this.button3.Enabled = false;
                this.button4.Enabled = false;
                // A new worker is created for each search; it is started from the UI thread, so
                // its completion handler runs there and may touch controls.
                BackgroundWorker bgwSearchCashFlowHistory = new BackgroundWorker();
                bgwSearchCashFlowHistory.DoWork += new DoWorkEventHandler(bgwSearchCashFlowHistory_DoWork);
                bgwSearchCashFlowHistory.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSearchCashFlowHistory_RunWorkerCompleted);
                bgwSearchCashFlowHistory.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. It builds a search for cashFlowType 4
        /// and cashFlowStatus 1 with an empty division and with the paging and sort values from
        /// Const, then hands the raw API response to the completion handler through e.Result.
        /// </summary>
        private void bgwSearchCashFlowHistory_DoWork(object sender, DoWorkEventArgs e)
        {

            String apiURL = Const.hrsApiURL + Const.HRSFX051020_URI;

            HttpRestApiConnector connector = new HttpRestApiConnector();

            CashFlowHistorySearchService cashFlowHistorySearchService = new CashFlowHistorySearchService();

            CashFlowSearchConditionDto _cashFlowSearchCondition = new CashFlowSearchConditionDto();
            TableResultCondition _tableResultCondition = new TableResultCondition();
            _tableResultCondition.PageIndex = Const.HRSFX051020_pageIndex;
            _tableResultCondition.PageRowSize = Const.HRSFX051020_pageRowSize;
            _tableResultCondition.Sortname = Const.HRSFX051020_sortname;
            _tableResultCondition.Sortorder = Const.HRSFX051020_sortorder;
            // Both codes are sent as strings; 4 is also the CashFlowType that the confirm and
            // execute requests send.
            _cashFlowSearchCondition.cashFlowType = 4.ToString();
            _cashFlowSearchCondition.cashFlowDivision = "";
            _cashFlowSearchCondition.cashFlowStatus = 1.ToString();
            _cashFlowSearchCondition.tableResultConditionDto = _tableResultCondition;
            cashFlowHistorySearchService.SessionId = Data.PDBase.Instance().SessionId;
            cashFlowHistorySearchService.CashFlowSearchConditionDto = _cashFlowSearchCondition;

            string jsonPara = cashFlowHistorySearchService.ToJson(true);
            e.Result = connector.WebMethod(jsonPara, apiURL);
        }

        /// <summary>
        /// Runs on the UI thread. It clears the transfering and runCancel flags, restores the
        /// tooltip state, and sends the response down a success path with a parsed service or a
        /// failure path with a message; setting cashFlowHistorySearchService to null marks the
        /// failure path.
        /// </summary>
        private void bgwSearchCashFlowHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HttpRestApiResult result = e.Result as HttpRestApiResult;
            runCancel = false;
            this.transfering = false;
            this.toolTip1.Active = _enableTooltip;
            string tip = string.Empty;
            CashFlowHistorySearchService cashFlowHistorySearchService = new CashFlowHistorySearchService();

            // APIRESULT_UPSYSTEM gets a message built by FormatErrorMessage; any other code,
            // including a communication failure, uses the response's sMessage as it is.
            if (result.sCode == Const.APIRESULT_OK)
            {
                cashFlowHistorySearchService.ParseJson(result.sRespJson);
            }
            else if (result.sCode == Const.APIRESULT_UPSYSTEM)
            {
                tip = CommonUtility.FormatErrorMessage(result);
                cashFlowHistorySearchService = null;
            }
            else
            {
                // communication error or no response
                tip = result.sMessage;
                cashFlowHistorySearchService = null;
            }

            try
            {
                if (cashFlowHistorySearchService != null)
                {
                    label1.Text = DateTexts.Now() + Const.HRSFX051020_current_separator + _current_info;
                    this.comboBox1.Show();
                    this.comboBox1.Items.Clear();

                    // The record count arrives as a string. Text that is not a number makes
                    // int.Parse throw into the catch below, which skips the rest of the rendering.
                    int num = int.Parse(cashFlowHistorySearchService.CashFlowHistoryDtosCnt);
                    if (num >= 1)
                    {
                        this.ursDtViewCustom1.dataGridview.Enable = true;
                        this.comboBox1.Enabled = true;
                        // Builds one option per 100 records. For example, num = 250 gives i = 2
                        // and j = 50, so the options cover 1 to 100, 101 to 200 and 201 to 250,
                        // each with _about between the numbers and _item after them.
                        int i = num / 100;
                        int j = num % 100;
                        for (int ix = 0; ix < i; ix++)
                        {
                            String option = (ix * 100 + 1).ToString() + _about + (ix * 100 + 100).ToString() + _item;
                            this.comboBox1.Items.Add(option);
                        }
                        if (j != 0)
                        {
                            String option = (i * 100 + 1).ToString() + _about + (i * 100 + j).ToString() + _item;
                            this.comboBox1.Items.Add(option);
                        }
                        // Restores the page the user chose before clicking search. If the new
                        // count has fewer pages, for example saved index 3 with only 2 options, it
                        // falls back to the first page.
                        if (this.comboBox1.Items.Count < selectedIndex + 1)
                        {
                            selectedIndex = 0;
                        }
                        this.comboBox1.SelectedIndex = selectedIndex;
                        // Only themes 0 and 1 change the header text colour; any other value keeps
                        // the colour setupControlsEN set.
                        if (_theme == 0) this.ursDtViewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                        else if (_theme == 1) this.ursDtViewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
                        // Gets the page range back from the option text. Splitting on each
                        // character of _about puts the start at index 0 and the end, still
                        // followed by _item, at the index equal to _about's length, because the
                        // _about characters sit together. Splitting that part on _item's
                        // characters isolates the end. The option for 101 to 200 gives start 101
                        // and end 200.
                        string[] selectedItem = comboBox1.Text.Trim().Split(_about.ToCharArray());
                        int start = int.Parse(selectedItem[0]);
                        int end = int.Parse(selectedItem[_about.ToCharArray().Length].Split(_item.ToCharArray())[0]);
                        List<CashFlowHistoryDto> cashFlowHistoryDtos = cashFlowHistorySearchService.CashFlowHistoryDtos;
                        // num - (num - end) equals end, so k runs from start - 1 to end - 1; with
                        // start 101 and end 200 it copies list entries 100 to 199.
                        for (int k = (start - 1); k < (num - (num - end)); k++)
                        {
                            DataRow dr = table.NewRow();
                            dr[_accept_id] = cashFlowHistoryDtos[k].cashFlowID;
                            // Division and status codes are parsed as ints and turned into
                            // localized names. An unlisted code gives an empty cell, and a code
                            // that is not a number throws into the catch below.
                            dr[_type] = getNameFromCodeValueDevision(int.Parse(cashFlowHistoryDtos[k].cashFlowDivision));

                            // An empty accept time leaves the cell unset. An empty amount shows
                            // the N/A text; any other amount is shown with group separators, so
                            // 1234567 becomes 1,234,567 under a culture that uses commas.
                            if (cashFlowHistoryDtos[k].cashFlowAcceptDateTime != string.Empty)
                            {
                                dr[_request_dateTime] = DateTexts.FormatDateTime(cashFlowHistoryDtos[k].cashFlowAcceptDateTime, Const.HRSFX051020_dateFormatD);
                            }

                            if (cashFlowHistoryDtos[k].bookDepositAmount != string.Empty)
                            {
                                dr[_transfer_request_amout] = string.Format("{0:n0}", long.Parse(cashFlowHistoryDtos[k].bookDepositAmount));
                            }
                            else
                            {
                                dr[_transfer_request_amout] = Const.HRSFX051020_N_A;
                            }
                            dr[_status] = getNameFromCodeValueStatus(int.Parse(cashFlowHistoryDtos[k].cashFlowStatus));
                            dr[_cashFlowType] = cashFlowHistoryDtos[k].cashFlowType;
                            table.Rows.Add(dr);
                        }
                        // Gives the rows alternating yellow and green backgrounds, starting with
                        // yellow at row 0.
                        int j1 = 0;
                        foreach (DataGridViewRow row in this.ursDtViewCustom1.dataGridview.Rows)
                        {
                            if (j1 % 2 == 0) row.DefaultCellStyle.BackColor = FontDefine.Instance().Yellow_gridview;
                            else row.DefaultCellStyle.BackColor = FontDefine.Instance().Green_gridview;
                            j1++;
                        }

                        this.ursDtViewCustom1.dataGridview.DataSource = table;

                        for (int idx = 0; idx < this.ursDtViewCustom1.dataGridview.Columns.Count; idx++)
                        {
                            // Every column, the hidden one included, keeps a width of at least 15
                            // pixels.
                            this.ursDtViewCustom1.dataGridview.Columns[idx].MinimumWidth = 15;
                        }
                    }
                    else
                    {
                        // With no records, the combo shows a single N/A entry and both the combo
                        // and the grid are disabled.
                        this.comboBox1.Items.Add(Const.HRSFX051020_N_A + _item);
                        selectedIndex = 0;
                        this.comboBox1.Enabled = false;
                        this.ursDtViewCustom1.dataGridview.Enable = false;
                    }
                    // In the empty case selectedIndex has been reset to the single item.
                    this.comboBox1.SelectedIndex = selectedIndex;
                    // Both branches leave the transfer and search buttons usable. button3 stays
                    // disabled until a row is selected, because ClearSelection below leaves
                    // nothing selected.
                    this.button2.Enabled = true;
                    this.button4.Enabled = true;

                    this.ursDtViewCustom1.dataGridview.ClearSelection();
                    if (num > 0)
                    {
                        // Row heights need setting only when there are rows.
                        autoRowsSize(this.ursDtViewCustom1.dataGridview);
                    }
                }
                else
                {
                    // Failure path: the grid stays empty because getCancelPaymentInfo cleared the
                    // table, the combo shows a disabled N/A entry, and the message chosen above is
                    // shown through showErrMesg.
                    label1.Text = DateTexts.Now() + Const.HRSFX051020_current_separator + _current_info;
                    this.comboBox1.Show();
                    this.comboBox1.Items.Clear();
                    string option = Const.HRSFX051020_N_A + _item;
                    this.comboBox1.Items.Add(option);
                    this.comboBox1.SelectedIndex = 0;
                    this.comboBox1.Enabled = false;
                    this.button2.Enabled = true;
                    this.button4.Enabled = true;
                    this.showErrMesg(result.sCode, tip);
                    
                }
            }
            catch (Exception ex)
            {

            }
            // Reset on every completion, whether the search succeeded or failed, so button2 clicks
            // are accepted again.
            m_IsRunSearch = false;
        }

        /// <summary>
        /// Tooltip
        /// </summary>
        /// <param name="enable"></param>
        public override void Tooltip(bool enable)
        {
            // Keeps the flag for the mouse-enter and completion handlers, and switches both
            // toolTip1 and tipOnDisable to it.
            base.Tooltip(enable);
            this._enableTooltip = enable;

            this.toolTip1.Active = enable;
            this.tipOnDisable.Active = enable;
        }


        /// <summary>
        /// Font size.
        /// </summary>
        public override void FontSize(int size)
        {
            base.FontSize(size);

            // Before the ratio changes, converts each column the user resized since the previous
            // call back to a base width using the old ratio. For example, at Large (1.2) a column
            // was set to 156 and the user dragged it to 180, so its base becomes round(180 / 1.2)
            // = 150. The first call skips this step because aLst_ColumnWidthChange is still empty.
            if (aLst_ColumnWidthChange.Count > 0)
            {
                ArrayList aLst_ColumnWidthCurrent = new ArrayList();
                for (int idx = 0; idx < NUMBER_COLUMN; idx++)
                {
                    aLst_ColumnWidthCurrent.Add(this.ursDtViewCustom1.dataGridview.Columns[idx].Width.ToString());
                }

                for (int idx = 0; idx < aLst_ColumnWidthChange.Count; idx++)
                {
                    if (!aLst_ColumnWidthChange[idx].ToString().Equals(aLst_ColumnWidthCurrent[idx].ToString()))
                    {
                        int iColumnWidthEdit = (int)Math.Round(int.Parse(aLst_ColumnWidthCurrent[idx].ToString()) / fRatio);
                        aLst_ColumnWidthOrigin[idx] = iColumnWidthEdit.ToString();
                    }
                }
            }

            // Sizes other than 0 to 4 keep the previous font and ratio, but the widths below are
            // applied again all the same.
            switch (size)
            {
                case 0: //"Small"
                    this.fontSizeGV = FontDefine.Instance().gridviewSizeSmall;
                    fRatio = 0.86f;
                    break;
                case 1: // "Standard"
                    this.fontSizeGV = FontDefine.Instance().gridviewSizeStandard;
                    fRatio = 1f;
                    break;
                case 2: // "Large"
                    this.fontSizeGV = FontDefine.Instance().gridviewSizeLarger;
                    fRatio = 1.2f;
                    break;
                case 3:
                    this.fontSizeGV = FontDefine.Instance().gridviewSizeBig;
                    fRatio = 1.45f;
                    break;
                case 4:
                    this.fontSizeGV = FontDefine.Instance().gridviewSizeHuge;
                    fRatio = 1.84f;
                    break;
            }

            // The header and every row get the font height plus 10 pixels, the same rule
            // autoRowsSize uses.
            int iFormHeight = CommonUtility.GetFontHeight();

            if (this.ursDtViewCustom1.dataGridview.Rows.Count > 0)
            {
                this.ursDtViewCustom1.dataGridview.ColumnHeadersHeight = iFormHeight + 10;
                for (int rowCount = 0; rowCount < this.ursDtViewCustom1.dataGridview.Rows.Count; rowCount++)
                {
                    this.ursDtViewCustom1.dataGridview.Rows[rowCount].Height = iFormHeight + 10;
                }
            }
            else
            {
                this.ursDtViewCustom1.dataGridview.ColumnHeadersHeight = iFormHeight + 10;
            }
            //set with column
            for (int idx = 0; idx < NUMBER_COLUMN; idx++)
            {
                // Scales each base width up and rounds up. For example, base 130 gives ceil(130 ×
                // 0.86) = ceil(111.8) = 112 at Small and ceil(130 × 1.84) = ceil(239.2) = 240 at
                // size 4.
                this.ursDtViewCustom1.dataGridview.Columns[idx].Width = (int)Math.Ceiling(int.Parse(aLst_ColumnWidthOrigin[idx].ToString()) * fRatio);
            }

            // Records the widths just applied, so the next call can tell which ones the user
            // changed.
            aLst_ColumnWidthChange.Clear();
            for (int idx = 0; idx < NUMBER_COLUMN; idx++)
            {
                aLst_ColumnWidthChange.Add(this.ursDtViewCustom1.dataGridview.Columns[idx].Width.ToString());
            }
            //Font
            this.ursDtViewCustom1.dataGridview.Font = fontSizeGV;
            this.ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.Font = fontSizeGV;
        }

        /// <summary>
        /// On close.
        /// </summary>
        /// <param name="e"> en event event close. </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // After the base handling, frees the resource sets and drops the table. Setting table
            // to null also stops getCancelPaymentInfo from starting further searches.
            base.OnClosing(e);

            if (rm != null)
            {
                rm.ReleaseAllResources();
            }

            // Table
            if (table != null)
            {
                this.table.Clear();
                this.table = null;
            }
        }

        /// <summary>
        /// Configuration when RealTimeUpdate = true
        /// </summary>
        protected override void setupControlsEN()
        {
            // Applies theme colours to the grid and loads every caption, tooltip and column name
            // for _culInfo. It runs in the constructor before settingGridview, which names its
            // table columns after the fields set at the end of this method.
            base.setupControlsEN();

            // Height column 
            ursDtViewCustom1.dataGridview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Background
            this.BackColor = FontDefine.Instance().BackgroundWhite;
            // Background label  
            this.label1.ForeColor = FontDefine.Instance().ColorDefault;
            // Alternating Rows Style
            ursDtViewCustom1.dataGridview.AlternatingRowsDefaultCellStyle.BackColor = FontDefine.Instance().Green_gridview;
            // Alternating Rows Style 
            ursDtViewCustom1.dataGridview.AlternatingRowsDefaultCellStyle.BackColor = FontDefine.Instance().AlternatingRows_gridview;
            // Row
            //for marquee selection
            ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64); //dimgray
                                                                                                                      //Row Color Text
            ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
            // VersionCode 2 uses a fixed black selection text; every other version uses the
            // theme's common text colour.
            if (VersionMobile.VersionCode == 2)
            {
                ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.SelectionForeColor = FontDefine.Instance().Mode51500P_Black;
            }
            else
            {
                ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
            }

            ursDtViewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            ursDtViewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            ursDtViewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.BackColor = FontDefine.Instance().GirdView_Header;

            ursDtViewCustom1.dataGridview.BackgroundColor = FontDefine.Instance().GridviewBackground;
            //for marquee selection
            ursDtViewCustom1.dataGridview.BgGridView = Color.Black;

            ursDtViewCustom1.dataGridview.RowsDefaultCellStyle.SelectionBackColor = FontDefine.Instance().SELECTION_BACKGROUND;
            ursDtViewCustom1.dataGridview.EnableHeadersVisualStyles = false;

            //reource

            this.Text = rm.GetString(Const.HRSFX051020_text, _culInfo);
            button1.Text = rm.GetString(Const.HRSFX051020_button1, _culInfo);
            button2.Text = rm.GetString(Const.HRSFX051020_button2, _culInfo);
            button3.Text = rm.GetString(Const.HRSFX051020_button3, _culInfo);
            button4.Text = rm.GetString(Const.HRSFX051020_button4, _culInfo);
            toolTip1.SetToolTip(button1, rm.GetString(Const.HRSFX051020_tooltip1, _culInfo));
            toolTip1.SetToolTip(button2, rm.GetString(Const.HRSFX051020_tooltip2, _culInfo));
            toolTip1.SetToolTip(button3, rm.GetString(Const.HRSFX051020_tooltip3, _culInfo));
            toolTip1.SetToolTip(button4, rm.GetString(Const.HRSFX051020_tooltip4, _culInfo));

            _accept_id = rm.GetString(Const.HRSFX051020_accept_id, _culInfo);
            _type = rm.GetString(Const.HRSFX051020_type_id, _culInfo);
            _request_dateTime = rm.GetString(Const.HRSFX051020_request_dateTime_id, _culInfo);
            _transfer_request_amout = rm.GetString(Const.HRSFX051020_transfer_request_amout_id, _culInfo);
            _status = rm.GetString(Const.HRSFX051020_status_id, _culInfo);
            _searching = rm.GetString(Const.HRSFX051020_searching_id, _culInfo);
            // The cash flow type column name comes from Const rather than from resources, so it
            // stays the same in every language.
            _cashFlowType = Const.HRSFX051020_cashFlowType;
            _item = rm.GetString(Const.HRSFX051020_item, _culInfo);
            _about = rm.GetString(Const.HRSFX051020_about, _culInfo);
            _current_info = rm.GetString(Const.HRSFX051020_current_info, _culInfo);
        }

        /// <summary>
        /// Setting gridview
        /// </summary>
        private void settingGridview()
        {
            // Binds the empty six-column table and then configures the columns by position.
            // Columns 0 to 4 follow the order in which the columns were added, and column 5, the
            // cash flow type, is hidden. The first search starts before the widths are set, but
            // its completion handler runs on the UI thread only after the constructor has
            // finished.
            Tooltip(Workspace.TooltipVisible);
            ursDtViewCustom1.dataGridview.CellClick += new DataGridViewCellEventHandler(dataGridview_CellClick);
            ursDtViewCustom1.dataGridview.SelectionChanged += new EventHandler(dtViewCustom1_SelectionChanged);
            ursDtViewCustom1.dataGridview.ReadOnly = true;
            ursDtViewCustom1.dataGridview.DataSource = null;

            this.table = new DataTable();
            this.table.Columns.Add(_accept_id);
            this.table.Columns.Add(_type);
            this.table.Columns.Add(_request_dateTime);
            this.table.Columns.Add(_transfer_request_amout);
            this.table.Columns.Add(_status);
            this.table.Columns.Add(_cashFlowType);
            ursDtViewCustom1.dataGridview.DataSource = table;

            ursDtViewCustom1.dataGridview.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ursDtViewCustom1.dataGridview.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ursDtViewCustom1.dataGridview.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ursDtViewCustom1.dataGridview.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ursDtViewCustom1.dataGridview.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            ursDtViewCustom1.dataGridview.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            ursDtViewCustom1.dataGridview.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ursDtViewCustom1.dataGridview.Columns[5].Visible = false; //非表示
            // Single-row selection keeps cancelPayment tied to one request.
            ursDtViewCustom1.dataGridview.MultiSelect = false;

            getCancelPaymentInfo();

            // column width
            this.ursDtViewCustom1.dataGridview.Columns[0].Width = 130;//Accept ID
            this.ursDtViewCustom1.dataGridview.Columns[1].Width = 90;//Type
            this.ursDtViewCustom1.dataGridview.Columns[2].Width = 140;//Request Date Time
            this.ursDtViewCustom1.dataGridview.Columns[3].Width = 120;//Transfer Request Amout
            this.ursDtViewCustom1.dataGridview.Columns[4].Width = 78;//Status
        }

        /// <summary>
        /// Selection change event.
        /// </summary>
        /// <param name="sender"> en event event. </param>
        /// <param name="e"> event selection change. </param>
        private void dtViewCustom1_SelectionChanged(object sender, EventArgs e)
        {

            // button3 (cancel a request) is usable only when a row is selected and neither a
            // transfer flow nor a cancel request is in progress.
            if (!transfering && !runCancel && this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                this.button3.Enabled = true;
            }
            else
            {
                this.button3.Enabled = false;
            }
        }

        /// <summary>
        /// Auto Rows Size.
        /// </summary>
        /// <param name="dataGridView"> the _dgv. </param>
        private void autoRowsSize(DataGridView _dgv)
        {
            // Sets the header and row heights to the font height plus 10 pixels; with no rows only
            // the header changes. Header resizing is locked afterwards.
            if (_dgv.RowCount > 0)
            {
                _dgv.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10;
                for (int rowCount = 0; rowCount < _dgv.Rows.Count; rowCount++)
                {
                    _dgv.Rows[rowCount].Height = CommonUtility.GetFontHeight() + 10;
                }
            }
            else
            {
                _dgv.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10;
            }

            _dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }

        /// <summary>
        /// name from codevalue cashFlowStatus.
        /// </summary>
        /// <param name="codeValue"> the codeValue. </param>
        /// <returns> the status.</returns>
        private string getNameFromCodeValueStatus(int codeValue)
        {
            string status = "";
            // Codes 2, 3 and any unlisted code return an empty string.
            switch (codeValue)
            {
                case 1: //not transfer
                    status = rm.GetString(Const.HRSFX051020_status_code_1, _culInfo);
                    break;
                case 4: //cancel
                    status = rm.GetString(Const.HRSFX051020_status_code_4, _culInfo);
                    break;
                case 5: //transfer now
                    status = rm.GetString(Const.HRSFX051020_status_code_5, _culInfo);
                    break;
                case 8:
                    status = rm.GetString(Const.HRSFX051020_status_code_8, _culInfo);
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }

            return status;
        }

        /// <summary>
        /// name from codevalue devision.
        /// </summary>
        /// <param name="codeValue"> the codeValue. </param>
        /// <returns> the type. </returns>
        private string getNameFromCodeValueDevision(int codeValue)
        {
            string type = "";
            // Codes outside 1 to 6 return an empty string.
            switch (codeValue)
            {
                case 1: //out put wallet
                    type = rm.GetString(Const.HRSFX051020_type_code_1, _culInfo);
                    break;
                case 2: //transfer pass
                    type = rm.GetString(Const.HRSFX051020_type_code_2, _culInfo);
                    break;
                case 3: //transfer wallet frozen
                    type = rm.GetString(Const.HRSFX051020_type_code_3, _culInfo);
                    break;
                case 4: //transfer loan
                    type = rm.GetString(Const.HRSFX051020_type_code_4, _culInfo);
                    break;
                case 5: //transfer bond
                    type = rm.GetString(Const.HRSFX051020_type_code_5, _culInfo);
                    break;
                case 6: //HPS 充当金振替
                    type = rm.GetString(Const.HRSFX051020_type_code_6, _culInfo);
                    break;
            }

            return type;
        }

        /// <summary>
        /// processBusiness.
        /// </summary>
        /// <param name="priceValue"> the priceValue. </param>
        private void processBusiness(string priceValue)
        {

            // Opens the amount entry dialog with the stored upper limit and a starting value. The
            // value is empty when called from the upper-limit query, and it is the previously
            // entered amount when a later step sends the user back here.
            HRSFX042000 hrsFX041000 = new HRSFX042000(paymentPossibleAmount, priceValue);
            hrsFX041000.ShowInTaskbar = false;
            hrsFX041000.StartPosition = FormStartPosition.Manual;
            hrsFX041000.Location = CommonUtility.GetCenterLocation(this, hrsFX041000.Bounds);
            HRSFX002000.MakeValidFormLocation(hrsFX041000);
            hrsFX041000.ShowDialog(CommonUtility.GetTopMostForm(this));
            // On OK, the entered amount is kept in valueTextBox, the buttons are disabled, and the
            // confirm request is sent with that amount trimmed and cashFlowType 4. On Cancel, the
            // flow ends: transfering is cleared and button3 returns if a row is selected. Any
            // other result does neither.
            if (hrsFX041000.DialogResult == DialogResult.OK)
            {
                valueTextBox = hrsFX041000.ValueTextBox;
                this.ActiveControl = button5;
                this.button2.Enabled = false;
                this.button4.Enabled = false;
                this.button3.Enabled = false;
                _confirmBondTransfer = new ConfirmBondTransfer();
                _confirmBondTransfer.SessionId = Data.PDBase.Instance().SessionId;
                BondTransfer bondTransfer = new BondTransfer();
                bondTransfer.TransferAmount = valueTextBox.Trim();
                bondTransfer.CashFlowType = 4.ToString();
                _confirmBondTransfer.BondTransferDto = bondTransfer;
                BackgroundWorker bgwConfirm = new BackgroundWorker();
                bgwConfirm.DoWork += new DoWorkEventHandler(bgwConfirm_DoWork);
                bgwConfirm.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwConfirm_RunWorkerCompleted);
                // The request object goes to the worker as its argument and is also kept in
                // _confirmBondTransfer, because the completion handler parses the response into
                // that field.
                bgwConfirm.RunWorkerAsync(_confirmBondTransfer);
            }
            else if (hrsFX041000.DialogResult == DialogResult.Cancel)
            {
                this.transfering = false;
                if (this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0)
                {
                    this.button3.Enabled = true;
                }
            }
            hrsFX041000.Dispose();
        }

        /// <summary>
        /// Worker-thread step: serializes the confirm request passed as the argument and posts it
        /// to the confirm URI.
        /// </summary>
        private void bgwConfirm_DoWork(object sender, DoWorkEventArgs e)
        {
            String apiURL = Const.hrsApiURL + Const.HRSFX050020_URI_Confirm;
            ConfirmBondTransfer _confirmBondTransfer = e.Argument as ConfirmBondTransfer;
            HttpRestApiConnector connector = new HttpRestApiConnector();
            string jsonPara = _confirmBondTransfer.ToJson(true);
            e.Result = connector.WebMethod(jsonPara, apiURL);
        }

        /// <summary>
        /// Restores the buttons, then branches on the code. OK continues to the limit check and
        /// authentication; WTK010 shows the formatted error and reopens the amount dialog; HPS009
        /// offers PIN registration; any other non-empty code shows its message and reopens the
        /// amount dialog unless it is HPS021; an empty code only moves focus back to the dialog.
        /// </summary>
        private void bgwConfirm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.button2.Enabled = true;
            this.button4.Enabled = true;
            if (this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                this.button3.Enabled = true;
            }
            this.ActiveControl = button1;
            HttpRestApiResult result = e.Result as HttpRestApiResult;

            if (result.sCode == Const.APIRESULT_OK)
            {
                _confirmBondTransfer.ParseJson(result.sRespJson);

                try
                {
                    if (_confirmBondTransfer != null)
                    {
                        ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX042000));

                        // The limit may contain commas, so they are removed before parsing;
                        // "1,000,000" becomes 1000000. If the limit is below the entered amount,
                        // the user is told so and, after pressing OK, returns to the amount dialog
                        // with the same value.
                        if (long.Parse(_confirmBondTransfer.BondTransferDto.PaymentPossibleAmount.Replace(",", "")) < long.Parse(this.valueTextBox))
                        {
                            String title = rm.GetString(Const.HRSFX050020_HRSFX042000_title, _culInfo);
                            if (CommonUtility.ShowMessage(title, null, string.Format(rm.GetString(Const.HRSFX050020_HRSFX042000_text1, _culInfo), Environment.NewLine), this) == DialogResult.OK)
                            {
                                this.button3.Enabled = true;
                                processBusiness(valueTextBox);
                            }
                            this.Focus();
                        }
                        else
                        {
                            // パスワード入力欄表示設定
                            if (_confirmBondTransfer.PasswordInfoDto.requireWithdrawalPasswordSetting == 1.ToString())
                            {
                                // password電子証明書入力領域の表示
                                isDisplayPinAuthen = true;

                                // お振込入力領域を表示するかを判定
                                if (_confirmBondTransfer.PasswordInfoDto.useWithdrawalMfaFlag == 1.ToString())
                                {
                                    // 多要素認証
                                    isDisplay2FactorAuthen = true;
                                }
                            }

                            // Without MFA the confirmation screen opens at once, showing a
                            // password field only when a withdrawal password is required. With MFA
                            // a PIN mail is requested first, and
                            // BgwMFAPinCodeMailRequest_RunWorkerCompleted opens the screen.
                            if(!isDisplay2FactorAuthen)
                            {
                                // Input Screen.
                                confirmScreen = new HRSFX042001(_confirmBondTransfer.BondTransferDto, isDisplayPinAuthen, isDisplay2FactorAuthen);
                                confirmScreen.ShowInTaskbar = false;
                                confirmScreen.StartPosition = FormStartPosition.Manual;
                                confirmScreen.Location = CommonUtility.GetCenterLocation(this, confirmScreen.Bounds);
                                HRSFX002000.MakeValidFormLocation(confirmScreen);
                                // The screen calls back through CallWebAPIEvent to run the
                                // transfer and through CancelEvent to go back. CancelConfirm and
                                // bgwExcute_RunWorkerCompleted unhook both handlers before
                                // disposing the screen.
                                confirmScreen.CallWebAPIEvent += new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                                confirmScreen.CancelEvent += new HRSFX042001.CancelHandler(CancelConfirm);
                                confirmScreen.ShowDialog(CommonUtility.GetTopMostForm(this));
                            }
                            else
                            {
                                BackgroundWorker bgwMFAPinCodeMailRequest = new BackgroundWorker();
                                bgwMFAPinCodeMailRequest.DoWork += new DoWorkEventHandler(BgwMFAPinCodeMailRequest_DoWork);
                                bgwMFAPinCodeMailRequest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgwMFAPinCodeMailRequest_RunWorkerCompleted);
                                bgwMFAPinCodeMailRequest.RunWorkerAsync();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (result.sCode == Const.HRSFX050020_WTK010)
            {
                this.showErrMesg(result.sCode, CommonUtility.FormatErrorMessage(result));

                this.transfering = false;
                this.processBusiness(this.valueTextBox);
            }
            else if (result.sCode == Const.HRSFX050020_HPS009)
            {
                // For HPS009, the server message is shown with OK and cancel captions, and OK
                // opens the withdrawal PIN registration dialog. Either way the transfer flow ends
                // without reopening the amount dialog.
                HRSFX031003 confirmPinCodeOnMailScreen = new HRSFX031003();
                confirmPinCodeOnMailScreen.Text = this.rm.GetString(Const.HRSFX050020_HRSFX031003_text, _culInfo);
                confirmPinCodeOnMailScreen.StartPosition = FormStartPosition.CenterScreen;
                confirmPinCodeOnMailScreen.TextContent = result.sMessage;
                confirmPinCodeOnMailScreen.TextButtonCancel = rm.GetString(Const.HRSFX050020_HRSFX031003_button2, _culInfo);
                confirmPinCodeOnMailScreen.TextButtonOK = rm.GetString(Const.HRSFX050020_HRSFX031003_button1, _culInfo);
                confirmPinCodeOnMailScreen.StartPosition = FormStartPosition.CenterParent;
                confirmPinCodeOnMailScreen.SetOKButtonWidth(85);
                confirmPinCodeOnMailScreen.ShowDialog(CommonUtility.GetTopMostForm(this));
                if (confirmPinCodeOnMailScreen.DialogResult != DialogResult.OK)
                {
                    this.transfering = false;
                }
                else
                {
                    PinRegistration_Withdraw pinRegistrationWithdraw = new PinRegistration_Withdraw();
                    pinRegistrationWithdraw.StartPosition = FormStartPosition.CenterScreen;
                    pinRegistrationWithdraw.ShowDialog(CommonUtility.GetTopMostForm(this));
                    this.transfering = false;
                }
            }
            else if (result.sCode != "")
            {
                this.showErrMesg(result.sCode, result.sMessage);
                this.transfering = false;
                // HPS021 ends the flow; every other code reopens the amount dialog with the last
                // amount.
                if (result.sCode != Const.HRSFX050020_HPS021)
                {
                    processBusiness(valueTextBox);
                }
            }
            this.Focus();
        }
        private void BgwMFAPinCodeMailRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns at once if the dialog was disposed while the mail request ran, so no message
            // or screen appears over a closed form.
            if (this.IsDisposed) return;

            HttpRestApiResult result = e.Result as HttpRestApiResult;

            // WAL001 is the code that leads on to the confirmation screen. A notice whose wording
            // depends on VersionCode 1, 2 or 3 is shown first (other codes show no notice), and
            // then the screen opens with both flags set.
            if (result.sCode == Const.HRSFX050020_WAL001)
            {
                if (VersionMobile.VersionCode == 1)
                {
                    CommonUtility.ShowMessage(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_title_2, _culInfo), null, string.Format(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_en, _culInfo), Environment.NewLine, rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_2, _culInfo)), this);
                }
                else if (VersionMobile.VersionCode == 2)
                {
                    CommonUtility.ShowMessage(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_title_2, _culInfo), null, string.Format(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_eng, _culInfo), Environment.NewLine, rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_mail_eng, _culInfo)), this);
                }
                else if (VersionMobile.VersionCode == 3)
                {
                    CommonUtility.ShowMessage(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_title_2, _culInfo), null, string.Format(rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_en, _culInfo), Environment.NewLine, rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_text_cp_en, _culInfo)), this);
                }

                isDisplay2FactorAuthen = true;
                isDisplayPinAuthen = true;

                // 確認ダイアログを再表示する 
                // Input Screen.
                confirmScreen = new HRSFX042001(_confirmBondTransfer.BondTransferDto, isDisplay2FactorAuthen, isDisplayPinAuthen);
                confirmScreen.ShowInTaskbar = false;
                confirmScreen.StartPosition = FormStartPosition.Manual;
                confirmScreen.Location = CommonUtility.GetCenterLocation(this, confirmScreen.Bounds);
                HRSFX002000.MakeValidFormLocation(confirmScreen);
                confirmScreen.CallWebAPIEvent += new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                confirmScreen.CancelEvent += new HRSFX042001.CancelHandler(CancelConfirm);
                confirmScreen.ShowDialog(CommonUtility.GetTopMostForm(this));

            }
            else if (result.sCode == Const.HRSFX050020_WTK010)
            {
                // WTK010 goes through ShowResponseError and any other code shows the raw message.
                // In both cases no confirmation screen opens and the transfer flow stops here.
                CommonUtility.ShowResponseError(_culInfo, result, this);
            }
            else
            {
                CommonUtility.ShowMessage(this.rm.GetString(Const.HRSFX050020_mfaPinCodeRequest_title_2, _culInfo), null, result.sMessage, this);
            }
        }

        /// <summary>
        /// Raised when the confirmation screen is cancelled. It unhooks both handlers, which works
        /// with new delegates because delegates compare equal by target and method. It then
        /// disposes the screen and reopens the amount dialog with the last amount.
        /// </summary>
        private void CancelConfirm()
        {
            if (confirmScreen != null)
            {
                confirmScreen.CallWebAPIEvent -= new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                confirmScreen.CancelEvent -= new HRSFX042001.CancelHandler(CancelConfirm);
                confirmScreen.Dispose();
                confirmScreen = null;
            }
            processBusiness(valueTextBox);
        }

        /// <summary>
        /// Raised by the confirmation screen to run the transfer. The amount comes from the confirm
        /// response's BondTransferDto, not from valueTextBox. The password and PIN are read from
        /// the screen only when the matching flag is set, so confirmScreen must still exist when
        /// this runs.
        /// </summary>
        private void ExecuteBondtransferAPI()
        {
            if (this.button5.Visible && this.button5.Enabled)
            {
                this.ActiveControl = this.button5;
            }
            this.button2.Enabled = false;
            this.button4.Enabled = false;
            this.button3.Enabled = false;

            ExecuteBondTransfer _executeBondTransfer = new ExecuteBondTransfer();
            _executeBondTransfer.SessionId = Data.PDBase.Instance().SessionId;
            BondTransfer bondTransfer = new BondTransfer();
            bondTransfer.TransferAmount = _confirmBondTransfer.BondTransferDto.TransferAmount;
            bondTransfer.CashFlowType = 4.ToString();
            _executeBondTransfer.BondTransferDto = bondTransfer;

            if (isDisplayPinAuthen)
            {
                _executeBondTransfer.SecurePassword = confirmScreen.SecurePassword;
            }

            if (isDisplay2FactorAuthen)
            {
                _executeBondTransfer.PinCode = confirmScreen.PinCode;
            }

            BackgroundWorker bgwExcute = new BackgroundWorker();
            bgwExcute.DoWork += new DoWorkEventHandler(bgwExcute_DoWork);
            bgwExcute.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwExcute_RunWorkerCompleted);
            bgwExcute.RunWorkerAsync(_executeBondTransfer);

            if (this.button5.Visible && this.button5.Enabled)
            {
                this.ActiveControl = this.button5;
            }
            this.button2.Enabled = false;
            this.button4.Enabled = false;
            this.button3.Enabled = false;
        }
        private void BgwMFAPinCodeMailRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            string _apiURL = Const.hrsApiURL + Const.HRSFX050020_URI_2;

            HttpRestApiConnector connector = new HttpRestApiConnector();

            MFAPinCodeMailRequest mfaPinCodeMailRequest = new MFAPinCodeMailRequest();
            mfaPinCodeMailRequest.SessionId = Data.PDBase.Instance().SessionId;
            MFASettingDto mFASettingDto = new MFASettingDto();
            mFASettingDto.passwordType = Const.HRSFX050020_mfaPasswordType;
            mfaPinCodeMailRequest.MfaSettingDto = mFASettingDto;

            HttpRestApiResult _result = connector.WebMethod(mfaPinCodeMailRequest.ToJson(true), _apiURL);

            e.Result = _result;
        }
        /// <summary>
        /// Worker-thread step: serializes the execute request passed as the argument and posts it
        /// to the transfer URI.
        /// </summary>
        private void bgwExcute_DoWork(object sender, DoWorkEventArgs e)
        {
            string apiURL = Const.hrsApiURL + Const.HRSFX050020_URI_1;
            ExecuteBondTransfer _executeBondTransfer = e.Argument as ExecuteBondTransfer;
            HttpRestApiConnector connector = new HttpRestApiConnector();
            string jsonPara = _executeBondTransfer.ToJson(true);
            e.Result = connector.WebMethod(jsonPara, apiURL);
        }

        /// <summary>
        /// On success, shows a message with the new CashFlowId, refreshes the list and disposes the
        /// screen. The send-mail error code shows the formatted error and disposes the screen.
        /// HPS008 and multiAuth1 show the error and reopen the same screen so the user can enter
        /// the credentials again. Any other code shows the error and disposes the screen.
        /// </summary>
        private void bgwExcute_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HttpRestApiResult result = e.Result as HttpRestApiResult;
            ExecuteBondTransfer _executeBondTransfer = new ExecuteBondTransfer();
            this.button2.Enabled = true;
            this.button4.Enabled = true;
            if (this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                this.button3.Enabled = true;
            }
            this.ActiveControl = button1;
            if (result.sCode == Const.HRSFX050020_OK)
            {
                _executeBondTransfer.ParseJson(result.sRespJson);

                try
                {
                    if (_executeBondTransfer != null)
                    {
                        // The success texts come from the confirmation screen's own resource set,
                        // not from this dialog's rm.
                        ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX042001));

                        // The new cash flow id is placed into the success text as its second
                        // format argument, after a line break.
                        string key = _executeBondTransfer.BondTransferDto.CashFlowId;
                        // Display message.
                        CommonUtility.ShowMessage(rm.GetString(Const.HRSFX050020_HRSFX042001_title, _culInfo), null, string.Format(rm.GetString(Const.HRSFX050020_HRSFX042001_text, _culInfo), Environment.NewLine, key), this);

                        // Get cash flow history again.
                        getCancelPaymentInfo();
                    }
                }
                catch (Exception ex)
                {
                }

                if (confirmScreen != null)
                {
                    confirmScreen.CallWebAPIEvent -= new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                    confirmScreen.CancelEvent -= new HRSFX042001.CancelHandler(CancelConfirm);
                    confirmScreen.Dispose();
                    confirmScreen = null;
                }
            }
            else if (result.sCode == Const.HRSFX050020_multiAuthSendMailError)
            {
                this.showErrMesg(result.sCode, CommonUtility.FormatErrorMessage(result));
                if (confirmScreen != null)
                {
                    confirmScreen.CallWebAPIEvent -= new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                    confirmScreen.CancelEvent -= new HRSFX042001.CancelHandler(CancelConfirm);
                    confirmScreen.Dispose();
                    confirmScreen = null;
                }
            }
            else
            {
                this.showErrMesg(result.sCode, result.sMessage);

                if (result.sCode == Const.HRSFX050020_HPS008 || result.sCode == Const.HRSFX050020_multiAuth1)
                {
                    if (confirmScreen != null && confirmScreen.IsDisposed == false)
                    {
                        confirmScreen.DialogResult = DialogResult.OK;
                        // The same instance can be shown again because it is not disposed, and its
                        // handlers are still attached, so a retry calls ExecuteBondtransferAPI
                        // again.
                        confirmScreen.ShowDialog(this);
                    }
                }
                else
                {
                    if (confirmScreen != null && confirmScreen.IsDisposed == false)
                    {
                        confirmScreen.CallWebAPIEvent -= new HRSFX042001.CallWebAPI(ExecuteBondtransferAPI);
                        confirmScreen.CancelEvent -= new HRSFX042001.CancelHandler(CancelConfirm);
                        confirmScreen.Dispose();
                        confirmScreen = null;
                    }
                }
            }
            this.Focus();
        }
        /// <summary>
        /// HPS002 goes to the standard error dialog and an empty code shows nothing. Any other code
        /// shows a message whose title depends on whether the code contains errCode_plus. errCode
        /// must not be null, because Equals is called on it.
        /// </summary>
        private void showErrMesg(string errCode, string message)
        {
            if (errCode == Const.HRSFX050020_errCode_HPS002)
            {
                CommonUtility.ShowErrorDialog(_culInfo, message, this);
                return;
            }
            else if (!errCode.Equals(string.Empty))
            {
                String title = rm.GetString(Const.HRSFX050020_errCode_title_2, _culInfo);
                if (errCode.Contains(Const.HRSFX050020_errCode_plus))
                {
                    title = rm.GetString(Const.HRSFX050020_errCode_title_1, _culInfo);
                }
                CommonUtility.ShowMessage(title, null, message, this);
            }
        }

        /// <summary>
        /// Click event to change cash flow.
        /// </summary>
        /// <param name="sender"> en event event cell click. </param>
        /// <param name="e"> event cell click. </param>
        private void dataGridview_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) are ignored. The values are copied as they are displayed, so
            // type and status are localized names and the amount carries group separators or the
            // N/A text. Of these values, only cashFlowID is sent in the cancel request.
            if (e.RowIndex != -1)
            {
                cancelPayment.cashFlowID = this.ursDtViewCustom1.dataGridview.Rows[e.RowIndex].Cells[0].Value.ToString();
                cancelPayment.cashFlowDivision = this.ursDtViewCustom1.dataGridview.Rows[e.RowIndex].Cells[1].Value.ToString();
                cancelPayment.cashFlowAcceptDateTime = this.ursDtViewCustom1.dataGridview.Rows[e.RowIndex].Cells[2].Value.ToString();
                cancelPayment.bookDepositAmount = this.ursDtViewCustom1.dataGridview.Rows[e.RowIndex].Cells[3].Value.ToString();
                cancelPayment.cashFlowStatus = this.ursDtViewCustom1.dataGridview.Rows[e.RowIndex].Cells[4].Value.ToString();
            }
        }

        /// <summary>
        /// Click event to change number row.
        /// </summary>
        /// <param name="sender"> en event event SelectionChangeCommitted. </param>
        /// <param name="e"> event SelectionChangeCommitted. </param>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking a page only updates the label, clears the selection and disables button3.
            // The grid loads that page when button4_Click runs a search with the combo's index.
            label1.Text = DateTexts.Now() + Const.HRSFX051020_selection_separator + _current_info;

            // clear datarow select
            this.ursDtViewCustom1.dataGridview.ClearSelection();
            this.button3.Enabled = false;
        }

        /// <summary>
        /// On mouse move.
        /// </summary>
        /// <param name="e"> en event event. </param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Disabled controls raise no mouse events, so the form handles the move itself. When
            // the pointer is over a disabled child and no tooltip is tracked, that child's
            // toolTip1 text is shown for 5 seconds. It is placed relative to the control at the
            // cursor image's hotspot coordinates, moved 5 pixels left and 20 pixels down. The
            // tooltip shows once per hover, and moving onto empty form area hides it and allows
            // the next one.
            Control ctrl = this.GetChildAtPoint(e.Location);

            if (ctrl != null)
            {
                if (!ctrl.Enabled && _currentToolTipControl == null)
                {

                    string ttString = toolTip1.GetToolTip(ctrl);

                    int x = Cursor.Current.HotSpot.X;
                    int y = Cursor.Current.HotSpot.Y;

                    toolTip1.Show(ttString, ctrl, x - 5, y + 20, 5000);

                    _currentToolTipControl = ctrl;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    toolTip1.Hide(_currentToolTipControl);
                }

                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Mouse leave.
        /// </summary>
        /// <param name="e"> the e. </param>
        protected override void OnMouseLeave(EventArgs e)
        {

            // Leaving the form hides any tooltip shown by OnMouseMove and resets the tracker so
            // the next hover can show one.
            base.OnMouseLeave(e);

            if (_currentToolTipControl != null)
            {
                toolTip1.Hide(_currentToolTipControl);
            }

            _currentToolTipControl = null;
        }

        /// <summary>
        /// Click event to change cash flow.
        /// </summary>
        /// <param name="sender"> en event event cell click. </param>
        /// <param name="e"> event cell click. </param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Opens the cancel confirmation for the last clicked row. On OK, the buttons are
            // disabled and a cancel request for cancelPayment.cashFlowID is sent. On Cancel, the
            // transfer flag is cleared and the list is searched again.
            this.toolTip1.Active = false;

            HRSFX043000 hrsFX043000 = new HRSFX043000(cancelPayment);
            hrsFX043000.StartPosition = FormStartPosition.Manual;
            hrsFX043000.Location = CommonUtility.GetCenterLocation(this, hrsFX043000.Bounds);

            HRSFX002000.MakeValidFormLocation(hrsFX043000);
            hrsFX043000.ShowInTaskbar = false;
            hrsFX043000.ShowDialog(CommonUtility.GetTopMostForm(this));
            if (hrsFX043000.DialogResult == DialogResult.OK)
            {
                this.ActiveControl = button5;
                this.button2.Enabled = false;
                this.button3.Enabled = false;
                this.button4.Enabled = false;
                CancelPaymentRequestService cancelPaymentRequestService = new CancelPaymentRequestService();

                cancelPaymentRequestService.SessionId = Data.PDBase.Instance().SessionId;
                cancelPaymentRequestService.CashFlowId = cancelPayment.cashFlowID;

                BackgroundWorker bgwCancelRequest = new BackgroundWorker();
                bgwCancelRequest.DoWork += new DoWorkEventHandler(bgwCancelRequest_DoWork);
                bgwCancelRequest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCancelRequest_RunWorkerCompleted);
                bgwCancelRequest.RunWorkerAsync(cancelPaymentRequestService);
            }
            else if (hrsFX043000.DialogResult == DialogResult.Cancel)
            {
                this.transfering = false;
                this.getCancelPaymentInfo();
            }
            hrsFX043000.Dispose();
        }

        /// <summary>
        /// Cancel Request
        /// </summary>
        /// <param name="sender"> en event event dowork. </param>
        /// <param name="e"> event dowork. </param>
        private void bgwCancelRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            // Set from the worker thread and cleared only at the end of the completion handler;
            // until then, the completion handler's check and SelectionChanged keep button3
            // disabled.
            runCancel = true;
            String apiURL = Const.hrsApiURL + Const.HRSFX051030_URI;

            CancelPaymentRequestService cancelFormCashFlow = e.Argument as CancelPaymentRequestService;

            HttpRestApiConnector connector = new HttpRestApiConnector();

            string jsonPara = cancelFormCashFlow.ToJson(true);
            e.Result = connector.WebMethod(jsonPara, apiURL);
        }

        /// <summary>
        /// Cancel Request 
        /// </summary>
        /// <param name="sender"> en event event complete work. </param>
        /// <param name="e"> event complete work. </param>
        private void bgwCancelRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HttpRestApiResult result = e.Result as HttpRestApiResult;

            this.button2.Enabled = true;
            if (this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0 && !runCancel)
            {
                this.button3.Enabled = true;
            }
            this.button4.Enabled = true;
            this.toolTip1.Active = _enableTooltip;
            this.ActiveControl = button1;
            // HPS012 shows a result message and refreshes the list once the user presses OK.
            // HPS013 shows the formatted error and refreshes. Any other code shows its message
            // without refreshing.
            if (result.sCode == Const.HRSFX050020_errCode_HPS012)
            {

                // Result Screen.
                ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX043000));
                if (CommonUtility.ShowMessage(rm.GetString("88265", _culInfo), null, string.Format(rm.GetString("88248", _culInfo), Environment.NewLine), this) == DialogResult.OK)
                {
                    this.getCancelPaymentInfo();
                }
            }
            else if (result.sCode == Const.HRSFX050020_errCode_HPS013)
            {
                this.showErrMesg(result.sCode, CommonUtility.FormatErrorMessage(result));
                this.getCancelPaymentInfo();
            }
            else
            {
                this.showErrMesg(result.sCode, result.sMessage);
            }
            this.transfering = false;
            this.runCancel = false;
            this.Focus();
        }

        /// <summary>
        /// FNC024
        /// </summary>
        /// <param name="sender"> en event event. </param>
        /// <param name="e"> event. </param>
        private void button4_Click(object sender, EventArgs e)
        {

            // FNC024-I-ST-12-11
            this.toolTip1.Active = false;

            // FNC024
            // run search
            m_IsRunSearch = true;
            // Saving the combo index lets the completion handler reopen the chosen page, and
            // m_IsRunSearch blocks button2_Click until this search completes.
            selectedIndex = comboBox1.SelectedIndex;
            getCancelPaymentInfo();
        }

        /// <summary>
        /// Click event to change return when pressed.
        /// </summary>
        /// <param name="sender"> en event event. </param>
        /// <param name="e"> event. </param>
        private void button1_Click(object sender, EventArgs e)
        {
            // button1 is also the form's AcceptButton and CancelButton and has DialogResult
            // Cancel, so Enter and Esc close the dialog as well.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// FNC020
        /// </summary>
        /// <param name="sender"> en event event. </param>
        /// <param name="e"> event. </param>
        private void button2_Click(object sender, EventArgs e)
        {
            // FNC024
            if (m_IsRunSearch == false)
            {
                // Starts the transfer flow with the upper-limit query; clicks are ignored while a
                // search is running.
                this.button2.Enabled = false;
                this.button4.Enabled = false;
                this.button3.Enabled = false;

                this.toolTip1.Active = false;
                this.ActiveControl = button5;
                BackgroundWorker bgwTransfer = new BackgroundWorker();

                bgwTransfer.DoWork += new DoWorkEventHandler(bgwTransfer_DoWork);
                bgwTransfer.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwTransfer_RunWorkerCompleted);
                bgwTransfer.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Get UpperLimit
        /// </summary>
        /// <param name="sender"> en event event dowork. </param>
        /// <param name="e"> event dowork. </param>
        private void bgwTransfer_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker-thread step: posts a request carrying only the session id to the upper-limit
            // URI.
            GetBondTransfer getBondTransfer = new GetBondTransfer();
            String apiURL = Const.hrsApiURL + Const.HRSFX050020_URI;
            HttpRestApiConnector connector = new HttpRestApiConnector();
            getBondTransfer.SessionId = Data.PDBase.Instance().SessionId;

            string jsonPara = getBondTransfer.ToJson(true);
            e.Result = connector.WebMethod(jsonPara, apiURL);
        }

        /// <summary>
        /// Get UpperLimit 
        /// </summary>
        /// <param name="sender"> en event event complete work. </param>
        /// <param name="e"> event complete work. </param>
        private void bgwTransfer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // transfering is set before the result is examined and cleared again on both error
            // branches. On success it stays set until the amount dialog is cancelled or a later
            // step clears it.
            this.transfering = true;
            HttpRestApiResult result = e.Result as HttpRestApiResult;
            GetBondTransfer getBondTransfer = new GetBondTransfer();
            this.toolTip1.Active = _enableTooltip;
            this.ActiveControl = button1;
            this.button2.Enabled = true;
            this.button4.Enabled = true;
            if (this.ursDtViewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                this.button3.Enabled = true;
            }

            if (result.sCode == Const.HRSFX050020_errCode_Success)
            {

                string selectedItem = "";

                getBondTransfer.ParseJson(result.sRespJson);

                try
                {
                    if (getBondTransfer != null)
                    {
                        // The limit is stored for processBusiness, which opens the amount dialog
                        // with an empty starting value.
                        paymentPossibleAmount = long.Parse(getBondTransfer.BondTransferDto.PaymentPossibleAmount);
                        this.processBusiness(selectedItem);
                        this.Focus();
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (result.sCode == Const.HRSFX050020_errCode_WFA026)
            {
                this.showErrMesg(result.sCode, CommonUtility.FormatErrorMessage(result));
                this.transfering = false;
                this.Focus();
                return;
            }
            else
            {
                this.showErrMesg(result.sCode, result.sMessage);
                this.transfering = false;
                this.Focus();
            }
        }

        /// <summary>
        /// On paint background.
        /// </summary>
        /// <param name="e"> en event event paint. </param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Draws a one-pixel border inset 5 pixels at the top and sides and 35 pixels at the
            // bottom. For the 602×416 client area the rectangle is (5, 5, 592, 376), which ends at
            // y 381, just above button1 at y 387.
            Rectangle rect = this.ClientRectangle;
            Rectangle rc = new Rectangle(5, 5, rect.Width - 10, rect.Height - 40);

            Graphics g = e.Graphics;
            Pen p = new Pen(FontDefine.Instance().LightBlueFontLogin, 1.0f);
            g.DrawRectangle(p, rc);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing"> en event event disposing. </param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1 and tipOnDisable, so disposing it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The tableLayoutPanel2. 
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// The label5. 
        /// </summary>
        private Label label5;

        /// <summary>
        /// The label6. 
        /// </summary>
        private Label label6;

        /// <summary>
        /// The label7. 
        /// </summary>
        private Label label7;

        /// <summary>
        /// The button4. 
        /// </summary>
        private PCButton button4;

        /// <summary>
        /// The button3. 
        /// </summary>
        private PCButton button3;

        /// <summary>
        /// The button2. 
        /// </summary>
        private PCButton button2;

        /// <summary>
        /// The button1. 
        /// </summary>
        private PCButton button1;

        /// <summary>
        /// The label1. 
        /// </summary>
        private Label label1;

        /// <summary>
        /// The comboBox1. 
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;

        /// <summary>
        /// The toolTip1. 
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// The tipOnDisable. 
        /// </summary>
        private ToolTip tipOnDisable;

        /// <summary>
        /// Gets or Sets ursDtViewCustom1 
        /// </summary>
        private GridviewCustom ursDtViewCustom1;
        /// <summary>
        /// Hidden button (Visible is false in InitializeComponent); ActiveControl is moved to it
        /// while requests run and the visible buttons are disabled.
        /// </summary>
        private PCButton button5;

        /// <summary>
        /// Retrieve the appropriate resources from the dialog components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button5 = new Penguin.Controls.Components.PCButton();
            this.ursDtViewCustom1 = new Penguin.Controls.GridviewCustom(false, false);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button4 = new Penguin.Controls.Components.PCButton();
            this.button3 = new Penguin.Controls.Components.PCButton();
            this.button2 = new Penguin.Controls.Components.PCButton();
            this.button1 = new Penguin.Controls.Components.PCButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tipOnDisable = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(73, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 77);
            this.label5.TabIndex = 11;
            this.label5.Text = "label5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Right;
            this.label6.Location = new System.Drawing.Point(31, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 77);
            this.label6.TabIndex = 10;
            this.label6.Text = "label6";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Location = new System.Drawing.Point(4, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 6);
            this.label7.TabIndex = 8;
            this.label7.Text = "label7";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pcButton1
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.Location = new System.Drawing.Point(286, 31);
            this.button5.Name = "pcButton1";
            this.button5.ReadOnly = false;
            this.button5.Size = new System.Drawing.Size(75, 21);
            this.button5.TabIndex = 1004;
            this.button5.Text = "pcButton1";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            // 
            // ursDtViewCustom1
            // 
            this.ursDtViewCustom1.Location = new System.Drawing.Point(10, 56);
            this.ursDtViewCustom1.Name = "ursDtViewCustom1";
            this.ursDtViewCustom1.PreventUpdate = false;
            this.ursDtViewCustom1.Size = new System.Drawing.Size(579, 308);
            this.ursDtViewCustom1.TabIndex = 1;
            // 
            // comboBox1
            //
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(186, 31);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(83, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 12);
            this.label1.TabIndex = 1003;
            this.label1.Text = "現在直近3ヶ月のお取引履歴を表示中";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.Location = new System.Drawing.Point(155, 8);
            this.button4.Name = "button4";
            this.button4.ReadOnly = false;
            this.button4.Size = new System.Drawing.Size(50, 21);
            this.button4.TabIndex = 1002;
            this.button4.Text = "検　索";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.Location = new System.Drawing.Point(80, 8);
            this.button3.Name = "button3";
            this.button3.ReadOnly = false;
            this.button3.Size = new System.Drawing.Size(70, 21);
            this.button3.TabIndex = 1001;
            this.button3.Text = "振替確認";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.Location = new System.Drawing.Point(10, 8);
            this.button2.Name = "button2";
            this.button2.ReadOnly = false;
            this.button2.Size = new System.Drawing.Size(65, 21);
            this.button2.TabIndex = 1000;
            this.button2.Text = "新規振替";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(269, 387);
            this.button1.Name = "button1";
            this.button1.ReadOnly = false;
            this.button1.Size = new System.Drawing.Size(75, 21);
            this.button1.TabIndex = 0;
            this.button1.Text = "戻　る";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // HRSFX041000
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(602, 416);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.ursDtViewCustom1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "HRSFX041000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "直近の振替一覧";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion
    }
}
