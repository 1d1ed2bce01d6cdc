/*
 * Shows the cash-flow history for one set of search parameters as a server-paged grid of 100 rows
 * per page, with CSV export, screen printing and saved column layouts. A search starts in StartWS,
 * which locks the UI and runs bgwPullApi_DoWork on a BackgroundWorker to post the conditions built
 * from _searchParams, _pageRowIndex and _sortName. bgwPullApi_RunWorkerCompleted then either fills
 * _dataTable through ProcessDataAfterSearching or clears the screen through
 * ProcessWhenInvalidateCaseOrServerError. The column layout lives in _totalColList, all column
 * names in display order, and _totalColumnCnt, how many of the leading names are visible.
 * Drag-drop, the column dialog, saved settings and the user template all rewrite this pair, and
 * export and saving read it back. The static counters iFormIndex, iFormSaveIndex and iTabZero are
 * shared by every open instance of the form.
 */
#region REFERENCE

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ConnectionBase = Penguin.Core.HTTP.PIXAPI;
using ConnectionHTTP = Penguin.Core.HTTP.PIXAPI;
using HTTPResult = Penguin.Core.HTTP.PIXAPIResponse;

#endregion

namespace Penguin.Forms
{
    /// <summary>
    /// Receipt and transfer history
    /// </summary>
    public partial class HRSFX050003 : MDIForm
    {
        #region "Constants"

        /// <summary>
        /// SORTMODENONE is the empty sort name sent to the server after a third click on the same
        /// header clears the sort.
        /// </summary>
        private const string SORTMODEASC = "ASC";
        private const string SORTMODEDESC = "DESC";
        private const string SORTMODENONE = "";
        /// <summary>
        /// Every column name is this shared prefix plus its index, and InitObjects rebuilds the
        /// default order by concatenating the prefix with 0..8, so new names must keep the same
        /// pattern.
        /// </summary>
        private const string DGV_COL0_NAME = "Receipt_transfer_history_0"; // 入出金ID
        private const string DGV_COL1_NAME = "Receipt_transfer_history_1"; // 取扱日付
        private const string DGV_COL2_NAME = "Receipt_transfer_history_2"; // 適用日付
        private const string DGV_COL3_NAME = "Receipt_transfer_history_3"; // 取引科目
        private const string DGV_COL4_NAME = "Receipt_transfer_history_4"; // 出金額
        private const string DGV_COL5_NAME = "Receipt_transfer_history_5"; // 入金確定額
        private const string DGV_COL6_NAME = "Receipt_transfer_history_6"; // 入金額
        private const string DGV_COL7_NAME = "Receipt_transfer_history_7"; // 状態
        private const string DGV_COL8_NAME = "Receipt_transfer_history_8"; // 入出金種別
        /// <summary>
        /// Must equal the number of DGV_COLn names and grid columns. The constructor, FontSize and
        /// ProcessData loop over grid column indexes 0..8 on that assumption.
        /// </summary>
        private const int TOTALCOLUMNS = 9;
        private const string BEGIN_TIME_DOT = "00.00.00";
        private const string END_TIME_DOT = "23.59.59";
        #endregion

        /// <summary>
        /// Built once per instance. Every request from bgwPullApi_DoWork is posted to this address.
        /// </summary>
        private string URL = ServerUrl.BaseUrl + ServerUrl.CashFlowHistorySearch;
        // HRSFX021001:display and hide columns in grid view control
        private Dialogs.HRSFX021001 _hrsfx021001 = null;
        // resource string for getting language
        private ResourceManager _hrsfx021001RM = new ResourceManager(typeof(Languages.HRSFX021001));
        /// <summary>
        /// _hrsfx050000RM supplies the subject, transfer-type and duration texts, and
        /// _hrsfx021001RM supplies the column header texts. All three managers are released in
        /// HRSFX050003_FormClosed.
        /// </summary>
        private ResourceManager _hrsfx050000RM = new ResourceManager(typeof(Languages.HRSFX050000));
        private ResourceManager _hrsfx050003RM = new ResourceManager(typeof(Languages.HRSFX050003));
        /// <summary>
        /// The grid columns. Name and DataPropertyName match the _dataTable column names, and Tag
        /// holds the server sort key sent as Sortname when the header is clicked.
        /// </summary>
        private DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn(); // 入出金ID
        private DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn(); // 取扱日時
        private DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn(); // 適用日付
        private DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn(); // 取引科目
        // 出金額
        private DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
        // 入金確定額
        private DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
        // 入金額
        private DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
        // 状態
        private DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
        // 入出金種別
        private DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
        private DataGridViewCellStyle _alternatingRowsDefaultCellStyle = new DataGridViewCellStyle(); // to set back color when mouse move
        private DataGridViewCellStyle _rowsDefaultCellStyle = new DataGridViewCellStyle();
        /// <summary>
        /// Origin keeps each column width as a string at the medium scale (ratio 1). Change keeps
        /// the widths as they were after the last FontSize call, so a later call can tell which
        /// columns the user resized in between.
        /// </summary>
        private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
        private ArrayList aLst_ColumnWidthChange = new ArrayList();
        private Color commonTextColor;
        /// <summary>
        /// Walked by _dgv_ColumnHeaderMouseClick in the cycle 0, 1, 2, 0 on repeated clicks of the
        /// same header. LoadXMLSetting(HistorySetting) and LoadLayoutFromUserTemplate set it to
        /// match a restored sort.
        /// </summary>
        private int iChange = 0;       // index number: 0 : no sort, 1: Asc sort, 2: Desc sort
        private int iLastChange = -1;  // index number: -1: no sort.
        /// <summary>
        /// Set to 1 when a header click starts a search and reset to 0 when the response is
        /// handled, so header clicks are ignored while a sort request is in flight.
        /// </summary>
        private int iEnterMouseClick = 0;  // index number: 0 : conditional operator once by time
        private int iColumnIndex = -1; // it's used for sorting(at clicking column header.To show up ICON of sort)
        /// <summary>
        /// _index is the selected page entry in cbItemNumber and is kept across searches so the
        /// same page can be reselected. _pageRowIndex is the zero-based page sent to the server as
        /// PageIndex + 1.
        /// </summary>
        private int _index = 0;          //SAVE INDEX OF DATA TABLE IN CBBOX ITEM
        private int _pageRowIndex = 0;  // index number from 0 to n - 1. It's used as value of PageNo at conditions of search in table.         
        /// <summary>
        /// How many leading names in _totalColList are visible. The remaining names stay in the
        /// list as hidden columns.
        /// </summary>
        private int _totalColumnCnt;
        // flag for status of WebService processing is completed.
        private bool _isWSCompleted = false;
        // flag of mouse is down on rows
        private bool _isRow = false;
        // flag judgment for client paints latest tooltip style
        private bool _enableTooltip = false;
        // flag judgment for client have changed, created a new tooltip for drag control
        private Control _currentToolTipControl = null;        
        /// <summary>
        /// While true, a SelectedIndexChanged caused by refilling cbItemNumber does not start a
        /// search. It becomes false only when the user clicks the combo box, and goes back to true
        /// when a search returns no rows.
        /// </summary>
        private bool _isFirstStartWS = true;
        /// <summary>
        /// Set in HRSFX050003_FormClosed so a response that arrives after closing is dropped before
        /// it touches disposed controls.
        /// </summary>
        private bool _isFormClosed = false;        
        /// <summary>
        /// Current font scale factor. It converts between base widths and on-screen widths in
        /// FontSize.
        /// </summary>
        private float fRatio = 1f;       
        private string _currentInfoText;//"総件数: %s件"
        private string _PeriodLabel;//"期間:"
        private string _TransferTypeLabel;//"入出金種別:"
        private string _SubjectLabel;//"取引科目:"
        private string _cbItemText;//"件"
        private string _rangeText;//"~"
        private string _sortName = string.Empty;
        private string _searchingText; //"検索中です。"
        private string guid = "";

        /// <summary>
        /// Localized duration text. When _searchParams.Duration equals it, the labels and the CSV
        /// also show the explicit from and to dates.
        /// </summary>
        private string DURATIONTYPE_0;
        private SearchHistoryParas _searchParams = null; // 入出金履歴の検索画面に表示している検索条件
        private CustomDataGridview _dgv;
        private DataTable _dataTable;
        /// <summary>
        /// Column names in display order. Only the first _totalColumnCnt entries are shown.
        /// </summary>
        private StringCollection _totalColList;
        /// <summary>
        /// Shared by all instances. iFormIndex walks the entries that ProcessData finds for one
        /// workspace, and iFormSaveIndex counts saves until every open instance has saved once.
        /// </summary>
        public static int iFormIndex = -1;  // index number for Workspace 
        public static int iTabZero = 0;
        public static int iFormSaveIndex = 0;

        #region "Constructors"

        /// <summary>
        /// set the parameters for serach ( from search condition form )
        /// </summary>
        /// <param name="searchParams"></param>
        public HRSFX050003(SearchHistoryParas searchParams)
        {
            // Reads the theme text colour into commonTextColor, which SetupTheme later applies to
            // the grid rows.
            InitColorSetting();
            InitializeComponent();
            _searchParams = searchParams;
            // InitObjects must run before InitDefaultGridViewLayout because it assigns _dgv.
            // SetupLanguage must run before UpdateFormLabels because the labels are built from the
            // cached texts and DURATIONTYPE_0.
            InitObjects();
            SetupLanguage();
            SetupTheme();
            SetupTooltip();
            UpdateFormLabels(_searchParams);
            InitDefaultGridViewLayout();
            panel1.DoubleBuffered(true);
            // Takes the base widths after the columns exist (140, 140, 140, 71, 85, 113, 113, 71,
            // 120). FontSize scales from these values.
            aLst_ColumnWidthOrigin.Clear();
            // DataGridVIew Resize
            for (int i = 0; i < TOTALCOLUMNS; i++)
            {
                aLst_ColumnWidthOrigin.Add(_dgv.Columns[i].Width.ToString());
            }
            // Add Setting Saved Listener
            ColorSetting.AddEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));
            changeConditionBtn.EnableFocus = true;
            updateBtn.EnableFocus = true;
            CSVOutputBtn.EnableFocus = true;
            panel1.Resize += new EventHandler(panel1_Resize);

            // Create new guid
            System.Guid g = System.Guid.NewGuid();
            // A 16-byte Guid encodes to 24 Base64 characters ending in "==". Removing '=', '+' and
            // '/' leaves at most 22 letters and digits, which are appended to the form name and a
            // fixed marker to make the Guid property value.
            string guidString = Convert.ToBase64String(g.ToByteArray());
            guidString = guidString.Replace("=", "");
            guidString = guidString.Replace("+", "");
            guidString = guidString.Replace("/", "");
            guid = this.Name + "CMFX010000" + guidString;
        }

        protected override void OnLoad(EventArgs e)
        {
            // ParentForm is set on each load. A search is started only when parameters already
            // exist, and the resize call then places changeConditionBtn for the current attached
            // state.
            base.OnLoad(e);
            _dgv.ParentForm = this;
            if (_searchParams != null)
            {
                // UPDATE ITEMS IN GRIDVIEW WITH CURRENT CATEGORY CDOE
                StartWS();
                
                // If open WS from tree, we need set form with correct size
                HRSFX050003_Resize(null, null);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Drag-drop is enabled only once the form is shown. The handler keeps _totalColList in
            // step with columns the user drags.
            base.OnShown(e);
            _dgv.EnableDragDrop();
            _dgv.AfterChangedColumnByDragDrop += new CustomDataGridview.AfterChangedColumnByDragDropEventHandler(_dgv_AfterChangedColumnByDragDrop);
        }

        private void _dgv_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
        {
            // Moves the dragged name to its new display position. Example: with c0..c8 in order,
            // dragging c0 to display index 3 removes it and inserts it at 3, giving c1, c2, c3,
            // c0, c4 and so on. A target past the end of the shortened list appends instead.
            string srcColName = _dgv.Columns[srcIndex].Name;
            string toColName = _dgv.Columns[toIndex].Name;
            _totalColList.Remove(srcColName);
            if (toDisplayIndex <= _totalColList.Count)
            {
                _totalColList.Insert(toDisplayIndex, srcColName);
            }
            else
            {
                _totalColList.Add(srcColName);
            }
        }
        #endregion

        /// <summary>
        /// With no parameters, OnLoad starts no search. _searchParams can be filled later by
        /// LoadXMLSetting or ProcessData.
        /// </summary>
        public HRSFX050003()
            : this(null)
        {
        }

        #region "Private function"

        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }

        public void ShowTopMost()
        {
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Define All Controls in Screen
        /// </summary>
        private void InitObjects()
        {
            // Sets up the title panel: language, print menu, theme and attached state.
            mdiControlPanel1.ApplyLanguage(_culInfo);
            toolStrip_PrintScreen.Text = _hrsfx050003RM.GetString("HRSFX050003_025", _culInfo);
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;
            mdiControlPanel1.MenuButtonVisibile = true;
            mdiControlPanel1.ApplyTheme(_theme);
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Refresh();

            // disable column header sort mode
            customDataGrid.SortFlag = 0;
            // The grid's setting button and single-row selection are configured before any data is
            // bound.
            customDataGrid.imagebutton.TabStop = false;
            customDataGrid.dataGridview.IsUserMultiSelect = false;

            // add new table
            _dataTable = new DataTable();

            // Revival sort xml list
            _totalColList = new StringCollection();
            
            // _dgv is the inner grid that every other method works on. It must be assigned before
            // the handler hookups below.
            _dgv = customDataGrid.dataGridview;
            
            _totalColumnCnt = TOTALCOLUMNS;
            // Default order is column 0 to 8 with all nine visible, matching _totalColumnCnt =
            // TOTALCOLUMNS.
            for (int i = 0; i < _totalColumnCnt; i++)
            {
                _totalColList.Add("Receipt_transfer_history_" + i.ToString());
            }
            // call function to add columns to _dataTable
            InitDataTableColumns();

            _isFirstStartWS = true;

            // Button 表示列設定
            mdiControlPanel1.AttachButton.Click += new EventHandler(AttachButton_Click);
            // The grid's image button opens the column show/hide dialog through
            // tableSetting_Click.
            customDataGrid.imagebutton.Click += new EventHandler(tableSetting_Click);
            
            // default layout of gridview cotrol
            // width of cell on row was fixed (by right - command false)
            _dgv.CellMouseEnter += new DataGridViewCellEventHandler(_dgv_CellMouseEnter);
            // Header clicks drive server-side sorting. RowsAdded and RowStateChanged keep at most
            // one row selected, and MouseDown, MouseUp and Scroll track drag selection through
            // _isRow.
            _dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(_dgv_ColumnHeaderMouseClick);
            _dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(_dgv_RowsAdded);
            _dgv.RowStateChanged += new DataGridViewRowStateChangedEventHandler(_dgv_RowStateChanged);
            _dgv.MouseDown += new MouseEventHandler(_dgv_MouseDown);
            _dgv.MouseUp += new MouseEventHandler(_dgv_MouseUp);
            _dgv.Scroll += new ScrollEventHandler(_dgv_Scroll);
            // Update Font
            CommonUtility.ChangeFont(panel1, SystemSetting.Instance().FormMenuFont);
        }

        private void SetupTheme()
        {
            // Form and label colours come from SystemSetting. The row colour comes from
            // commonTextColor, read from the theme.
            BackColor = SystemSetting.Instance().CommonFormBackColor;
            customDataGrid.ApplyTheme(_theme);
            periodLb.ForeColor = SystemSetting.Instance().CommonTextColor;
            currentInfoLb.ForeColor = SystemSetting.Instance().CommonTextColor;
            screenMsgLb.ForeColor = SystemSetting.Instance().CommonTextColor;
            customDataGrid.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
            // The selection text colour is set only when AppFlags.sIsColorTable80 is not 2.
            // SettingsSavingEventHandler repeats the same rule.
            if (AppFlags.sIsColorTable80 != 2)
            {
                customDataGrid.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
            }
        }

        private void SetupLanguage()
        {
            // Caches the localized label parts that UpdateFormLabels, ExportCSVFile and
            // ProcessPagingResult assemble later.
            displayingInfoBar1.ApplyLanguage(_culInfo);
            _PeriodLabel               = _hrsfx050003RM.GetString("HRSFX050003_002", _culInfo);
            _TransferTypeLabel         = _hrsfx050003RM.GetString("HRSFX050003_006", _culInfo);
            _SubjectLabel              = _hrsfx050003RM.GetString("HRSFX050003_017", _culInfo);

            _currentInfoText           = _hrsfx050003RM.GetString("HRSFX050003_005", _culInfo);
            _cbItemText                = _hrsfx050003RM.GetString("HRSFX050003_008", _culInfo);
            _rangeText                 = _hrsfx050003RM.GetString("HRSFX050003_009", _culInfo);
            _searchingText             = _hrsfx050003RM.GetString("HRSFX050003_010", _culInfo);
            updateBtn.Text             = _hrsfx050003RM.GetString("HRSFX050003_014", _culInfo);
            CSVOutputBtn.Text          = _hrsfx050003RM.GetString("HRSFX050003_016", _culInfo);
            changeConditionBtn.Text    = _hrsfx050003RM.GetString("HRSFX050003_026", _culInfo);
            screenMsgLb.Text           = _hrsfx050003RM.GetString("HRSFX050003_032", _culInfo);

            DURATIONTYPE_0             = _hrsfx050000RM.GetString("HRSFX050000_012", _culInfo);
        }

        private void SetupTooltip()
        {
            // These are the tips that panel1_MouseMove also shows by hand for disabled controls.
            toolTip1.SetToolTip(changeConditionBtn          , _hrsfx050003RM.GetString("HRSFX050003_025", _culInfo));
            toolTip1.SetToolTip(updateBtn                   , _hrsfx050003RM.GetString("HRSFX050003_020", _culInfo));
            toolTip1.SetToolTip(CSVOutputBtn                , _hrsfx050003RM.GetString("HRSFX050003_019", _culInfo));
            toolTip1.SetToolTip(customDataGrid.imagebutton  , _hrsfx050003RM.GetString("HRSFX050003_022", _culInfo));
        }

        private void InitDataTableColumns()
        {
            // add columns with special types
            // add normal column
            _dataTable.Columns.Add(DGV_COL0_NAME, typeof(string)); // 入出金ID
            // Every column is a string because ProcessDataAfterSearching stores dates and amounts
            // already formatted.
            _dataTable.Columns.Add(DGV_COL1_NAME, typeof(string)); // 取扱日時
            _dataTable.Columns.Add(DGV_COL2_NAME, typeof(string)); // 適用日付
            _dataTable.Columns.Add(DGV_COL3_NAME, typeof(string)); // 取引科目
            _dataTable.Columns.Add(DGV_COL4_NAME, typeof(string)); // 出金額
            _dataTable.Columns.Add(DGV_COL5_NAME, typeof(string)); // 入金確定額
            _dataTable.Columns.Add(DGV_COL6_NAME, typeof(string)); // 入金額
            _dataTable.Columns.Add(DGV_COL7_NAME, typeof(string)); // 状態                        
            _dataTable.Columns.Add(DGV_COL8_NAME, typeof(string)); // 入出金種別            
        }

        /// <summary>
        /// default layout of gridview cotrol
        /// width of cell on row was fixed (by right - command false)
        /// </summary>
        private void InitDefaultGridViewLayout()
        {
            // AutoGenerateColumns is false, so binding _dataTable only fills the nine columns
            // below, matched through DataPropertyName.
            customDataGrid.dataGridview.IsCellMouseEnter = true;  // effect when mouse hover on cell        	
        	customDataGrid.dataGridview.IsUserMultiSelect = false;
            // let DataGridView to create columns itself, when it was created and attached to data source.
            // that mean auto create colmns happen when DataGridView is not empty.            
            _dgv.AutoGenerateColumns = false;
            _dgv.EnableHeadersVisualStyles = false;
        	_dgv.MultiSelect = true;
        	// Header height is font height plus 10, the same formula used for row heights in
        	// FontSize, AttachButton_Click and ProcessDataAfterSearching.
        	_dgv.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10;
            _dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Add Columns to DataGridView
            // Column[0]: 入出金ID
            col0.Name = DGV_COL0_NAME;
            col0.HeaderText = _hrsfx021001RM.GetString(DGV_COL0_NAME, _culInfo);
            col0.DataPropertyName = DGV_COL0_NAME;
            col0.Width = 140;
            col0.MinimumWidth = 15;
            // With Programmatic sort mode a header click does not reorder rows locally.
            // _dgv_ColumnHeaderMouseClick sends the Tag as the sort key and asks the server again.
            col0.SortMode = DataGridViewColumnSortMode.Programmatic;
            col0.ReadOnly = true;
            col0.Tag = "CASH_FLOW_ID";

            // Column[1]: 取扱日付
            col1.Name = DGV_COL1_NAME;
            col1.HeaderText = _hrsfx021001RM.GetString(DGV_COL1_NAME, _culInfo);
            col1.DataPropertyName = DGV_COL1_NAME;
            col1.Width = 140;
            col1.MinimumWidth = 15;
            col1.SortMode = DataGridViewColumnSortMode.Programmatic;
            col1.ReadOnly = true;
            col1.Tag = "CASH_FLOW_ACCEPT_DATETIME";

            // Column[2]: 適用日付
            col2.Name = DGV_COL2_NAME;
            col2.HeaderText = _hrsfx021001RM.GetString(DGV_COL2_NAME, _culInfo);
            col2.DataPropertyName = DGV_COL2_NAME;
            col2.Width = 140;
            col2.MinimumWidth = 15;
            col2.SortMode = DataGridViewColumnSortMode.Programmatic;
            col2.ReadOnly = true;
            col2.Tag = "VALUE_DATE";

            // Column[3]: 取引科目
            col3.Name = DGV_COL3_NAME;
            col3.HeaderText = _hrsfx021001RM.GetString(DGV_COL3_NAME, _culInfo);
            col3.DataPropertyName = DGV_COL3_NAME;
            col3.Width = 71;
            col3.MinimumWidth = 15;
            col3.SortMode = DataGridViewColumnSortMode.Programmatic;
            col3.ReadOnly = true;
            col3.Tag = "CASH_FLOW_DIVISION";

            // Column[4]: 出金額
            col4.Name = DGV_COL4_NAME;
            col4.HeaderText = _hrsfx021001RM.GetString(DGV_COL4_NAME, _culInfo);
            col4.DataPropertyName = DGV_COL4_NAME;
            // Amount columns (4, 5 and 6) are right-aligned.
            col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col4.Width = 85;
            col4.MinimumWidth = 15;
            col4.SortMode = DataGridViewColumnSortMode.Programmatic;
            col4.ReadOnly = true;
            col4.Tag = "CASH_FLOW_AMOUNT_OUT";

            // Column[5]: 入金確定額
            col5.Name = DGV_COL5_NAME;
            col5.HeaderText = _hrsfx021001RM.GetString(DGV_COL5_NAME, _culInfo);
            col5.DataPropertyName = DGV_COL5_NAME;
            col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col5.Width = 113;
            col5.MinimumWidth = 15;
            col5.SortMode = DataGridViewColumnSortMode.Programmatic;
            col5.ReadOnly = true;
            col5.Tag = "BOOK_DEPOSIT_AMOUNT";

            // Column[6]: 入金額
            col6.Name = DGV_COL6_NAME;
            col6.HeaderText = _hrsfx021001RM.GetString(DGV_COL6_NAME, _culInfo);
            col6.DataPropertyName = DGV_COL6_NAME;
            col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col6.Width = 113;
            col6.MinimumWidth = 15;
            col6.SortMode = DataGridViewColumnSortMode.Programmatic;
            col6.ReadOnly = true;
            col6.Tag = "CASH_FLOW_AMOUNT_IN";

            // Column[7]: 状態
            col7.Name = DGV_COL7_NAME;
            col7.HeaderText = _hrsfx021001RM.GetString(DGV_COL7_NAME, _culInfo);
            col7.DataPropertyName = DGV_COL7_NAME;
            col7.Width = 71;
            col7.MinimumWidth = 15;
            col7.SortMode = DataGridViewColumnSortMode.Programmatic;
            col7.ReadOnly = true;
            col7.Tag = "CASH_FLOW_STATUS";

            // Column[8]: 入出金種別
            col8.Name = DGV_COL8_NAME;
            col8.HeaderText = _hrsfx021001RM.GetString(DGV_COL8_NAME, _culInfo);
            col8.DataPropertyName = DGV_COL8_NAME;
            col8.Width = 120;
            col8.MinimumWidth = 15;
            col8.SortMode = DataGridViewColumnSortMode.Programmatic;
            col8.ReadOnly = true;
            col8.Tag = "CASH_FLOW_TYPE";

            // The AddRange order fixes the collection indexes 0..8 that the index-based loops
            // depend on. Display order is changed later only through DisplayIndex.
            _dgv.Columns.AddRange(new DataGridViewColumn[] { col0, col1, col2, col3, col4, col5, col6, col7, col8});
        }

        private void ExportCSVFile(string fileName)
        {
            StreamWriter sw = null;

            try
            {
                // Writes Shift_JIS and overwrites any existing file.
                sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS"));
                StringBuilder sb = new StringBuilder();
                StringBuilder sbColName = new StringBuilder();                
                
                if (_searchParams.Duration.Equals(DURATIONTYPE_0))
                {
                    sb.Append(_PeriodLabel.Substring(0, _PeriodLabel.Length - 1) + Constants.CSVDELIMITER + _TransferTypeLabel.Substring(0, _TransferTypeLabel.Length - 1) + Constants.CSVDELIMITER + _SubjectLabel.Substring(0, _SubjectLabel.Length - 1));
                    sw.WriteLine(sb.ToString());
                    sb.Length = 0;
                    sb.Append(_searchParams.Duration + Constants.CSVDELIMITER + CommonFunction.ConvertToDateFormat(_searchParams.DateTimeFrom) + Constants.CSVDELIMITER + CommonFunction.ConvertToDateFormat(_searchParams.DateTimeTo) + Constants.CSVDELIMITER + _searchParams.TransferType + Constants.CSVDELIMITER + _searchParams.Subject);
                    sw.WriteLine(sb.ToString());
                }
                else
                {
                    sb.Append(_PeriodLabel.Substring(0, _PeriodLabel.Length - 1) + Constants.CSVDELIMITER + _TransferTypeLabel.Substring(0, _TransferTypeLabel.Length - 1) + Constants.CSVDELIMITER + _SubjectLabel.Substring(0, _SubjectLabel.Length - 1));
                    sw.WriteLine(sb.ToString());
                    sb.Length = 0;
                    sb.Append(_searchParams.Duration + Constants.CSVDELIMITER + _searchParams.TransferType + Constants.CSVDELIMITER + _searchParams.Subject);
                    sw.WriteLine(sb.ToString());
                }
                // The header row follows the current display order. It covers only the first
                // _totalColumnCnt names, so hidden columns are not exported.
                if (_totalColList != null)
                {
                    for (int i = 0; i < _totalColumnCnt; i++)
                    {
                        sbColName.Append(_dgv.Columns[_totalColList[i]].HeaderText + Constants.CSVDELIMITER);
                    }
                }
                if (sbColName != null && sbColName.Length > 0)
                {
                    // Drops the trailing delimiter added after the last header.
                    sbColName.Length = sbColName.Length - 1;
                    sw.WriteLine(sbColName.ToString());
                }

                // Only rows bound to the grid are written, meaning the current page of at most
                // 100, not every match.
                foreach (DataGridViewRow dr in _dgv.Rows)
                {
                    StringBuilder sbCell = new StringBuilder();
                    for (int i = 0; i < _totalColumnCnt; i++)
                    {
                        string strItem = dr.Cells[_totalColList[i]].Value.ToString();
                        // Values are not quoted. Any delimiter inside a value is removed, so if
                        // the delimiter is a comma, "1,000" is written as "1000".
                        if (strItem.Contains(Constants.CSVDELIMITER))
                            sbCell.Append(strItem.Replace(Constants.CSVDELIMITER , "") + Constants.CSVDELIMITER);
                        else
                            sbCell.Append(strItem + Constants.CSVDELIMITER);
                    }
                    sbCell.Length = sbCell.Length - 1;
                    sw.WriteLine(sbCell.ToString());
                }

                // A write failure is logged and the CMMSG_007 message shown. The finally block
                // closes the writer on both paths.
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "CMMSG_007", this);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
            }
        }

        private void DisplayControlsAfterSearching(string errorCode)
        {
            // no data
            if (errorCode == "ERR900")
            {
                ResourceManager _resourceCommon = new ResourceManager(typeof(CMMSG));
                currentInfoLb.Text = _resourceCommon.GetString("CMMSG_010", _culInfo);
            }
            else
            {
                currentInfoLb.Text = DateTexts.Now() + _currentInfoText;
            }
            // for update(伝票照会)
            cbItemNumber.Visible = true;
            updateBtn.Visible = true;
            // for CSVOutput        
            CSVOutputBtn.Visible = true;
        }

        /// <summary>
        /// Each entry is comma-separated: field 0 is a workspace index, field 1 the visible column
        /// count, fields 2 to 10 are "name:width" pairs for the nine columns, and fields 11 to 18
        /// are the search parameters.
        /// </summary>
        private void ProcessData(StringCollection param)
        {
            try
            {
                int iTotalIndex = 0;               
                // Finds the last entry for this form's workspace. On the first call iFormIndex is
                // set to the first match, so successive forms in the same workspace take
                // successive entries.
                for (int i = 0; i < param.Count; i++)
                {
                    if (int.Parse(param[i].Split(new char[] { ',' })[0]) == Workspace.Workspaces.IndexOf(Workspace))
                    {
                        iTotalIndex = i;
                        if (iFormIndex == -1)
                            iFormIndex = i;
                    }
                }               

                if (iFormIndex <= iTotalIndex)
                {
                    string[] strTemp = param[iFormIndex].Split(new char[] { ',' });
                    // Get old history search params
                    _searchParams = new SearchHistoryParas();
                    _searchParams.Duration = strTemp[11];
                    _searchParams.Duration_Code = strTemp[12];
                    _searchParams.DateTimeFrom = strTemp[13];
                    _searchParams.DateTimeTo = strTemp[14];
                    _searchParams.TransferType = strTemp[15];
                    _searchParams.Subject = strTemp[16];
                    _searchParams.TransferType_Code = strTemp[17];
                    _searchParams.Subject_Code = strTemp[18];
                    // Update Labels with previous search history
                    UpdateFormLabels(_searchParams);
                    // The search starts before the layout below is applied. Its completion handler
                    // runs on the UI thread only after this method returns, so it sees the new
                    // layout.
                    StartWS();
                    _totalColumnCnt = int.Parse(strTemp[1]);
                    if (_totalColList != null)
                        _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                    {
                        col.Visible = false;
                    }
                    int index = 0;
                    // All nine pairs set order and width. Only the first _totalColumnCnt names
                    // become visible: with a count of 7, fields 2 to 8 are shown and the last two
                    // stay hidden.
                    for (int i = 2; i < (TOTALCOLUMNS + 2); i++)
                    {
                        // get col name
                        string strColName = strTemp[i].Split(new char[] { ':' })[0];
                        // get col width
                        int colWidth = int.Parse(strTemp[i].Split(new char[] { ':' })[1]);
                        // add to collection
                        _totalColList.Add(strColName);
                        // set display order
                        _dgv.Columns[strColName].DisplayIndex = index;
                        // set width
                        _dgv.Columns[strColName].Width = colWidth;
                        index++;
                    }
                    for (int i = 2; i < (_totalColumnCnt+2); i++)
                    {
                        _dgv.Columns[strTemp[i].Split(new char[] { ':' })[0]].Visible = true;
                    }
                    // Moves the shared cursor to the next matching entry, or resets it to -1 after
                    // the last one so the next load starts over.
                    if (iFormIndex < iTotalIndex)
                        iFormIndex++;
                    else
                        iFormIndex = -1;
                }
            }
            catch (Exception ex) { }
        }

        private void ProcessPagingResult(int count)
        {
            if (cbItemNumber != null)
            {
                // One combo entry per 100 rows. With the range text shown as "~", 250 rows gives
                // "1~100", "101~200" and "201~250", since the loop adds full pages while more than
                // 100 remain and the tail entry ends at the total.
                cbItemNumber.Items.Clear();
                if (count == 0)
                {
                    // With zero results the grid is unbound and greyed out, and paging and export
                    // are disabled.
                    cbItemNumber.Items.Add("0" + _cbItemText);
                    cbItemNumber.SelectedIndex = 0;
                    _pageRowIndex = 0;
                    cbItemNumber.Enabled = false;
                    CSVOutputBtn.Enabled = false;
                    _dgv.DataSource = null;
                    _dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
                    _dgv.Enable = false;
                }
                else if ((count > 0) && (count <= 100))
                {
                    cbItemNumber.Items.Add("1" + _rangeText + count.ToString() + _cbItemText);
                    cbItemNumber.SelectedIndex = 0;
                    cbItemNumber.Enabled = true;
                    CSVOutputBtn.Enabled = true;
                    _dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemSetting.Instance().CommonTextColor;
                    _dgv.Enable = true;
                }
                else if (count > 100)
                {
                    int totalTemp = count;
                    int temp = 1;
                    int Temp = 0;
                    while (count > 100)
                    {
                        cbItemNumber.Items.Add(temp.ToString() + _rangeText + (Temp + 100).ToString() + _cbItemText);
                        temp += 100;
                        Temp += 100;
                        count -= 100;
                    }
                    cbItemNumber.Items.Add(temp.ToString() + _rangeText + totalTemp.ToString() + _cbItemText);
                    // Keeps the previously chosen page when it still exists, otherwise falls back
                    // to the first page. _isWSCompleted is still false here, so the
                    // SelectedIndexChanged this raises does not start another search.
                    if ((cbItemNumber.Items.Count - 1) >= _index)
                        cbItemNumber.SelectedIndex = _index;
                    else
                        cbItemNumber.SelectedIndex = 0;
                    cbItemNumber.Enabled = true;
                    CSVOutputBtn.Enabled = true;
                    _dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemSetting.Instance().CommonTextColor;
                    _dgv.Enable = true;
                }
            }
            // Re-enabled on every path, undoing the lock set in StartWS.
            changeConditionBtn.Enabled = true;
        }

        /// <summary>
        /// Common failure path: empty paging, the error or no-data text, reset totals, and the
        /// completion flag set so paging and the attach button can search again.
        /// </summary>
        private void ProcessWhenInvalidateCaseOrServerError(string errorCode)
        {
            ProcessPagingResult(0);
            DisplayControlsAfterSearching(errorCode);
            displayingInfoBar1.UpdateData(PCHARS.AMOUNT_INIT_VALUE, PCHARS.AMOUNT_INIT_VALUE, PCHARS.AMOUNT_INIT_VALUE);
            _isWSCompleted = true;
        }

        private void ProcessDataAfterSearching(CashFlowHistorySearchService _service, int searchCount, int totalCount, List<CashFlowHistoryDto> data)
        {
            if (data != null)
            {
                // The table is cleared and refilled in place, so the same DataTable object stays
                // the grid's source from one page to the next.
                _dataTable.Clear();
                for (int i = 0; i < searchCount; i++)
                {
                    // Add boundary amount here because it can be NULL value
                    string bookDepositAmount = String.Empty;
                    // Only this amount is parsed locally. Empty or null leaves the cell blank, and
                    // the other amounts are formatted by CommonUtility.
                    if (!String.IsNullOrEmpty(data[i].bookDepositAmount))
                    {
                        try
                        {
                            // Formats the whole number with group separators, so "1234567" becomes
                            // "1,234,567". A non-numeric value aborts the whole page through the
                            // failure path, which also unbinds the grid.
                            bookDepositAmount = (long.Parse(data[i].bookDepositAmount)).ToString("#,0", CultureInfo.InvariantCulture);
                        }
                        catch (Exception ex)
                        {
                            CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                            ProcessWhenInvalidateCaseOrServerError(string.Empty);
                            CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "CMMSG_004", this);
                            iEnterMouseClick = 0;
                            data = null;
                            return;
                        }
                    }

                    DataRow dr1 = _dataTable.NewRow();
                    dr1[DGV_COL0_NAME] = data[i].cashFlowID;       // 入出金ID
                    // Dates are reformatted and code columns are turned into localized text. A
                    // code that is empty, non-numeric or unknown gives an empty cell.
                    dr1[DGV_COL1_NAME] = CommonFunction.ConvertToDateFormat(data[i].cashFlowAcceptDateTime);
                    dr1[DGV_COL2_NAME] = CommonFunction.ConvertToDateFormat(data[i].valueDate); // 適用日付
                    dr1[DGV_COL3_NAME] = GetTransferSubjectText(data[i].cashFlowDivision,_culInfo); // 取引科目
                    dr1[DGV_COL4_NAME] = CommonUtility.FormatPrice(data[i].foundAmount); // 出金額
                    dr1[DGV_COL5_NAME] = bookDepositAmount; // 入金確定額
                    dr1[DGV_COL6_NAME] = CommonUtility.FormatPrice(data[i].depositAmount); // 入金額
                    dr1[DGV_COL7_NAME] = GetStatusText(data[i].cashFlowStatus,_culInfo); // 状態
                    dr1[DGV_COL8_NAME] = GetTransferTypeText(data[i].cashFlowType,_culInfo); // 入出金種別
                    _dataTable.Rows.Add(dr1);
                    dr1 = null; // For GC
                }
                _dgv.DataSource = _dataTable;
                _dgv.ClearSelection();
                // Defines row height
                int rowHeightDelta = CommonUtility.GetFontHeight() + 10;
                UpdateRowsHeight(rowHeightDelta);

                // Update PageRow and CSV Output Combobox with total found count
                ProcessPagingResult(totalCount);
                // Update Amount on DisplayingInfoBar
                string fundAmountText = CommonUtility.FormatPrice(_service.TotalFoundAmount);
                string depositAmountText = CommonUtility.FormatPrice(_service.TotalDepositAmount);
                string netAmountText = CommonUtility.FormatPrice(_service.TotalNetAmount);
                displayingInfoBar1.UpdateData(fundAmountText, depositAmountText, netAmountText);
                // 検索完了フラグON
                _isWSCompleted = true;
                iEnterMouseClick = 0;
                data = null; // For GC
            }
        }

        /// <summary>
        /// Callback from the HRSFX021001 dialog. It does nothing unless the user confirmed a
        /// change; on a change it takes the dialog's list and count as the new layout.
        /// </summary>
        private void GetDisplayColList(bool isChanged, int colCount, StringCollection colList, bool isChecked)
        {
            if (isChanged) // user have changed something(OK button)
            {
                if (_totalColList == null)
                {
                    return;
                }
                _totalColList.Clear();
                _totalColumnCnt = colCount;
                _totalColList = colList;
                ReOrderDGVColumns(_totalColList);
            }
        }

        private void ReOrderDGVColumns(StringCollection colList)
        {
            if (_dgv != null && colList != null)
            {
                // Expects colList to hold every column name. The first _totalColumnCnt get display
                // positions 0 upward and become visible; the others are hidden. With a count of 5,
                // names 0 to 4 are shown.
                int dgvColCnt = _dgv.Columns.Count;
                for (int i = 0; i < dgvColCnt; i++)
                {
                    if (i < _totalColumnCnt)
                    {
                        _dgv.Columns[colList[i]].DisplayIndex = i;
                        _dgv.Columns[colList[i]].Visible = true;
                    }
                    else
                    {
                        _dgv.Columns[colList[i]].Visible = false;
                    }
                }
                _dgv.ClearSelection();
            }
        }

        /// <summary>
        /// The guard checks the field, not the argument, and every caller passes _searchParams.
        /// </summary>
        private void UpdateFormLabels(SearchHistoryParas searchData)
        {
            if (_searchParams != null)
            {
                // Update Labels with current search params
                StringBuilder sbLabelTitle = new StringBuilder();
                sbLabelTitle.Append(_hrsfx050003RM.GetString("HRSFX050003_001", _culInfo)); // 入出金 履歴
                // Window title is the fixed resource text followed by "Duration: TransferType:
                // Subject". The same text goes to the MDI title panel.
                sbLabelTitle.Append(searchData.Duration + ": " + searchData.TransferType + ": " + searchData.Subject);
                Text = sbLabelTitle.ToString();
                mdiControlPanel1.Text = sbLabelTitle.ToString();
                // Only the DURATIONTYPE_0 duration adds the from/to dates, joined by the range
                // text, to the period label.
                if (searchData.Duration.Equals(DURATIONTYPE_0))
                {
                    sbLabelTitle.Length = 0;
                    sbLabelTitle.Append(_PeriodLabel + searchData.Duration + ": " + CommonFunction.ConvertToDateFormat(searchData.DateTimeFrom) + _rangeText + CommonFunction.ConvertToDateFormat(searchData.DateTimeTo) + ": " + _TransferTypeLabel + searchData.TransferType + ": " + _SubjectLabel + searchData.Subject);
                    periodLb.Text = sbLabelTitle.ToString();
                }
                else
                {
                    sbLabelTitle.Length = 0;
                    sbLabelTitle.Append(_PeriodLabel + searchData.Duration + ": " + _TransferTypeLabel + searchData.TransferType + ": " + _SubjectLabel + searchData.Subject);
                    periodLb.Text = sbLabelTitle.ToString();
                }
                // for GC
                sbLabelTitle = null; 
            }
        }

        private void UpdateRowsHeight(int delta)
        {
            // Sets every row to the same height. FontSize and AttachButton_Click call it after the
            // font height changes.
            for (int i = 0; i < _dgv.RowCount; i++)
            {
                _dgv.Rows[i].Height = delta;
            }
        }

        private void StartWS()
        {
            // Marks the search as running, greys out the grid and hides paging, update and CSV
            // until DisplayControlsAfterSearching shows them again.
            _isWSCompleted = false;
            _dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
            _dgv.Enable = false;
            changeConditionBtn.Enabled = false;
            currentInfoLb.Text = _searchingText;
            cbItemNumber.Visible = false;
            updateBtn.Visible = false;
            CSVOutputBtn.Visible = false;
            // Create new Thread
            BackgroundWorker _bgwPullApi = new BackgroundWorker();
            _bgwPullApi.DoWork += new DoWorkEventHandler(bgwPullApi_DoWork);
            _bgwPullApi.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPullApi_RunWorkerCompleted);
            _bgwPullApi.RunWorkerAsync();
        }

        private void bgwPullApi_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. A closed form or a null result ends here without touching the
            // controls.
            HTTPResult result = e.Result as HTTPResult;

            // error: null object
            // cmct0029 : connection was disconnected when this form is closed
            if (_isFormClosed || result == null)
            {
                return;
            }

            // success
            if (result.sCode.Equals(CONSTANT.FX_HTTP_SUCCESSFUL))
            {
                // process the return http result
                CashFlowHistorySearchService _service = new CashFlowHistorySearchService();
                // Both counts arrive as strings. If either is not a number, the failure path runs
                // and CMMSG_004 is shown.
                _service.ParseJson(result.sRespJson);
                int serviceResultCount;
                int totalCount = 0;
                try
                {
                    serviceResultCount = int.Parse(_service.CashFlowHistoryDtosCnt);
                    totalCount = int.Parse(_service.PagingResultDto.TotalCount);
                }
                catch (Exception ex)
                {
                    CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    ProcessWhenInvalidateCaseOrServerError(string.Empty);
                    CommonUtility.ShowErrorCodeMessage(_culInfo, Name, "CMMSG_004", this);
                    return;
                }
                // check if there is any result
                if (serviceResultCount > 0)
                {
                    // Process data with _service and result count if there is any
                    ProcessDataAfterSearching(_service, serviceResultCount, totalCount, _service.CashFlowHistoryDtos);
                    // Update Screen
                    DisplayControlsAfterSearching(string.Empty);
                }
                else
                {
                    // An empty page sends paging back to the guarded state. If the requested page
                    // index is above 1, the search restarts from the first page; otherwise the
                    // screen shows no data.
                    _isFirstStartWS = true;
                    // For case of search more than [100] items and user click N page button and server return none data
                    if (_pageRowIndex > 1)
                    {
                        _pageRowIndex = 0;
                        StartWS();
                    }
                    else
                    {
                        ProcessWhenInvalidateCaseOrServerError(string.Empty);
                    }
                }
                iEnterMouseClick = 0;
            }
            // #120個別 担当者会社一致チェック
            else if (result.sCode.Equals(CONSTANT.FX_HTTP_SESSIONCHECK))
            {
                ProcessWhenInvalidateCaseOrServerError(string.Empty);
                CommonFunction.ShowMessageForSessionCheck(_culInfo, result, this);
                iEnterMouseClick = 0;
            }
            // SESSION CHECK: ERR800
            else if (result.sCode.Equals(CONSTANT.FX_HTTP_SESSIONERROR))
            {
                ProcessWhenInvalidateCaseOrServerError(CONSTANT.FX_HTTP_SESSIONERROR);
                iEnterMouseClick = 0;
            }
            // error
            else if (!result.sCode.Equals(string.Empty))
            {
                ProcessWhenInvalidateCaseOrServerError(string.Empty);
                ResourceManager rsCommon = new ResourceManager(typeof(CMMSG));
                CommonFunction.ShowServerErrorMessage(rsCommon.GetString("CMMSG_005", _culInfo), CONSTANT.FX_HTTP_SUCCESSFUL, result.sMessage, this);
                iEnterMouseClick = 0;
                rsCommon.ReleaseAllResources();
            }
        }

        private void bgwPullApi_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads form state directly: _searchParams,
            // _pageRowIndex, _sortName and the grid's sort order.
            CashFlowHistorySearchService _service = new CashFlowHistorySearchService();
            // condition for sorting
            CashFlowSearchConditionDto _condition = new CashFlowSearchConditionDto();
            // add new search condition
            TableResultCondition _tableResultCondition = new TableResultCondition();
            DateTime serverDateTime = DateTime.Now;          

            string dateFrom = _searchParams.DateTimeFrom;
            string dateTo = _searchParams.DateTimeTo;            
            // GetChartPeriodRange may replace the stored from/to dates according to Duration_Code
            // before they are sent.
            CommonUtility.GetChartPeriodRange(_searchParams.Duration_Code, ref dateFrom, ref dateTo);           

            _condition.cashFlowAcceptDateFrom = dateFrom;
            _condition.cashFlowAcceptDateTo = dateTo;
            // Code "0" means no filter, so an empty type or division is sent.
            if (_searchParams.TransferType_Code.Equals("0"))
            {
                _condition.cashFlowType = "";
            }
            else
            {
                _condition.cashFlowType = _searchParams.TransferType_Code;
            }
            if (_searchParams.Subject_Code.Equals("0"))
            {
                _condition.cashFlowDivision = "";
            }
            else
            {
                _condition.cashFlowDivision = _searchParams.Subject_Code;
            }

            // The page index is one-based for the server: _pageRowIndex 2 is sent as "3". The page
            // size of 100 matches the 100-row entries built in ProcessPagingResult.
            _tableResultCondition.PageIndex = (_pageRowIndex + 1).ToString();
            _tableResultCondition.PageRowSize = "100";
            _tableResultCondition.Sortname = _sortName;
            _tableResultCondition.Sortorder = CommonUtility.GetSortOrderText(customDataGrid.dataGridview.SortOrderColumn);
            _condition.tableResultConditionDto = _tableResultCondition;

            _service.CashFlowSearchConditionDto = _condition;
            _service.SessionId = PDBase.Instance().SessionId;

            // Build Json
            String json = _service.ToJson(true);
            // Create connection object
            ConnectionBase connection = new ConnectionHTTP();
            // create HTTPResult object to process response data
            HTTPResult result = connection.WebMethod(json, URL);
            // pass result to RunWorkerCompleted method
            e.Result = result;
        }

        /// <summary>
        /// Default mode when initial value of settings are failed to load
        /// </summary>
        private void InitDefaultModeWhenLoadSettingFailed()
        {
            // Builds one entry in ProcessData's comma format, starting with workspace field "0".
            // ProcessData therefore applies it only when this form sits in workspace 0.
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append(0);
            // The current layout is used if there is one, otherwise all grid columns at their
            // current widths with the full count.
            if (_totalColList != null && _totalColList.Count > 0)
            {
                strTemp.Append("," + _totalColumnCnt.ToString());
                foreach (string _str in _totalColList)
                {
                    strTemp.Append("," + _str + ":" + _dgv.Columns[_str].Width.ToString());
                }
            }
            else
            {
                strTemp.Append("," + TOTALCOLUMNS);
                foreach (DataGridViewColumn dc in _dgv.Columns)
                {
                    strTemp.Append("," + dc.Name + ":" + dc.Width.ToString());
                }
            }

            strTemp.Append("," + _hrsfx050003RM.GetString("HRSFX050003_023", _culInfo));
            ResourceManager resourceCommon = new ResourceManager(typeof(Languages.HRSFX050000));
            // Server date as yyyyMMdd, followed by 0000 and 2359 below, giving the start and end
            // of that day.
            string dateTime = DateTexts.FormatDateTime(Login.LoginInstance().ServerDatetime, "yyyyMMdd");
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_012", _culInfo)); // DURATIONTYPE_0
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_035", _culInfo)); // 期間 
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_051", _culInfo)); // 入出金種別
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_012", _culInfo)); // DURATIONTYPE_0
            strTemp.Append("," + "0");
            strTemp.Append("," + dateTime + "0000"); // LAST_MONTH_START_DAY
            strTemp.Append("," + dateTime + "2359"); // LAST_MONTH_END_DAY
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_035", _culInfo)); // 期間
            strTemp.Append("," + resourceCommon.GetString("HRSFX050000_051", _culInfo)); // 入出金種別
            strTemp.Append("," + "0"); // will replace at process function
            strTemp.Append("," + "0"); // will replace at process function
            StringCollection sc = new StringCollection();
            sc.Add(strTemp.ToString());
            // ProcessData reads the search fields by position from index 11, so the order of the
            // appends above decides which value lands in which parameter.
            ProcessData(sc);
            // For GC
            strTemp = null; 
            dateTime = null; 
            sc = null;
            resourceCommon.ReleaseAllResources();
        }

        private string GetTransferSubjectText(string subjectCode, CultureInfo _culInfo)
        {
            //0XY  X:0: no cond
            //     1: FX取引
            //     2: その他入出金
            //     3: FX銀行振替
            //     4: 外為入出金
            //     5: 関連会社振替金
            // 抽出条件区分2（取引科目）
            if (String.IsNullOrEmpty(subjectCode)) return "";
            // A non-numeric code is caught and gives "". An unlisted number also gives "".
            string subject = string.Empty;
            try
            {
                switch (int.Parse(subjectCode))
                {
                    case (int)CNCT0084_CASHFLOW_DIVISION.ALLCASH: //1 : FX取引
                        subject = _hrsfx050000RM.GetString("HRSFX050000_067", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_DIVISION.FX: //2 : その他入出金
                        subject = _hrsfx050000RM.GetString("HRSFX050000_027", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_DIVISION.OTHER: //3 : FX銀行振替
                        subject = _hrsfx050000RM.GetString("HRSFX050000_057", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_DIVISION.FOREIGN: //４ : 外為入出金
                        subject = _hrsfx050000RM.GetString("HRSFX050000_029", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_DIVISION.RELATED: //5 : 関連会社振替金
                        subject = _hrsfx050000RM.GetString("HRSFX050000_026", _culInfo);
                        break; 
                    case (int)CNCT0084_CASHFLOW_DIVISION.OTHER_COMPANY: //6
                        subject = _hrsfx050000RM.GetString("HRSFX050000_DIVISION_6", _culInfo);
                        break;
                    default:
                        subject = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return subject;
        }

        private string GetTransferTypeText(string transfer_type, CultureInfo _culInfo)
        {
            // 抽出条件区分3（入出金種別）
            if (string.IsNullOrEmpty(transfer_type)) return "";
            string type = string.Empty;
            try
            {
                // Same rules as the subject lookup: empty, non-numeric or unlisted codes give an
                // empty string.
                switch (int.Parse(transfer_type))
                {
                    case (int)CNCT0084_CASHFLOW_TYPE.NORMAL_DEPOSIT: // 証拠金預入
                        type = _hrsfx050000RM.GetString("HRSFX050000_046", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.WITHDRAWAL: // 出金
                        type = _hrsfx050000RM.GetString("HRSFX050000_039", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.HK_DEPOSIT: // 4 : 証拠金預入（香港）
                        type = _hrsfx050000RM.GetString("HRSFX050000_047", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.SONYBANK_WITHDRAWAL: // 9 : 証拠金－ソニー銀行（出金）
                        type = _hrsfx050000RM.GetString("HRSFX050000_060", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.SONYBANK_DEPOSIT: // 10 : 証拠金－ソニー銀行（預入）
                        type = _hrsfx050000RM.GetString("HRSFX050000_055", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.GMOTSUBAME_WITHDRAWAL: // 21 : 証拠金－GMOクリック証券（つばめ）（出金）
                        type = _hrsfx050000RM.GetString("HRSFX050000_056", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.CITY_WITHDRAWAL: // 25 : 証拠金－シティバンク銀行（出金） 
                        type = _hrsfx050000RM.GetString("HRSFX050000_043", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.EXCHANGE_NATIONAL_DEPOSIT: // 37 : 両替（証拠金預入外貨→内貨）   
                        type = _hrsfx050000RM.GetString("HRSFX050000_073", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.EXCHANGE_FOREIGN_DEPOSIT: // 36: 両替（証拠金預入内貨→外貨）
                        type = _hrsfx050000RM.GetString("HRSFX050000_072", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.EXCHANGE_FOREIGN_WITHDRAWAL: // 39: 両替（出金　外貨→内貨）  
                        type = _hrsfx050000RM.GetString("HRSFX050000_069", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_TYPE.EXCHANGE_NATIONAL_WITHDRAWAL: // 38: 両替（出金　内貨→外貨）
                        type = _hrsfx050000RM.GetString("HRSFX050000_064", _culInfo);
                        break;
                    default:
                        type = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }
            return type;
        }

        private string GetStatusText(string statusCode, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(statusCode)) return "";
            string status = string.Empty;
            try
            {
                // Maps status codes to this form's own resource texts. Empty, non-numeric or
                // unlisted codes give "".
                switch (int.Parse(statusCode))
                {
                    case (int)CNCT0084_CASHFLOW_STATUS.PRE_RECEIEVED:
                        status = _hrsfx050003RM.GetString("HRSFX050003_033", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_STATUS.COMPLETED:
                        status = _hrsfx050003RM.GetString("HRSFX050003_034", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_STATUS.REMAINDER:
                        status = _hrsfx050003RM.GetString("HRSFX050003_035", _culInfo);
                        break;
                    case (int)CNCT0084_CASHFLOW_STATUS.CANCEL:
                        status = _hrsfx050003RM.GetString("HRSFX050003_036", _culInfo);
                        break;
                    default:
                        status = "";
                        break;
        		}
            }
            catch (Exception ex)
            {
                return "";
            }
            return status;
        }

        /// <summary>
        /// Get WorkspaceSetting at current index
        /// </summary>
        /// <returns></returns>
        private HistorySetting GetSettingByWSIndex()
        {
            // No setting data
            HistorySetting getItem = null;
            // Returns the first saved entry whose WorkspaceID equals this form's workspace index,
            // or null when the list is null or has no match.
            if (PenguinApplicationSetting.Instance().ReceiptHistorySettingList != null)
            {
                foreach (HistorySetting item in PenguinApplicationSetting.Instance().ReceiptHistorySettingList)
                {
                    if (item.WorkspaceID == Workspace.Workspaces.IndexOf(Workspace))
                    {
                        getItem = item;
                        break;
                    }
                }
            }
            return getItem;
        }       

        #endregion

        #region "Public function"

        public override void Tooltip(bool enable)
        {
            // Passes the switch on to the column dialog if it exists. toolTip1.Active turns all
            // tips of this form on or off, and _enableTooltip gates the manual tips in
            // panel1_MouseMove.
            base.Tooltip(enable);
            _enableTooltip = enable;
            if (_hrsfx021001 != null)
                _hrsfx021001.Tooltip(enable);
            if (enable)
            {
                toolStrip_PrintScreen.ToolTipText = _hrsfx050003RM.GetString("HRSFX050003_022", _culInfo);
                toolTip1.Active = true;
            }
            else
            {
                toolStrip_PrintScreen.ToolTipText = string.Empty;
                toolTip1.Active = false;
            }
        }

        public override void FontSize(int size)
        {
            base.FontSize(size);            
            // Detects columns the user resized since the last call by comparing current widths
            // with aLst_ColumnWidthChange, then turns them back into base widths using the old
            // ratio. Example: a column at 180 under large (1.20) becomes base 150, and under small
            // it is then shown at 129.
            if (aLst_ColumnWidthChange.Count > 0)
            {
                // DataGridVIew Resize
                ArrayList aLst_ColumnWidthTemp = new ArrayList();

                for (int i = 0; i < TOTALCOLUMNS; i++)
                {
                    aLst_ColumnWidthTemp.Add(_dgv.Columns[i].Width.ToString());
                }

                for (int i = 0; i < aLst_ColumnWidthChange.Count; i++)
                {
                    if (!aLst_ColumnWidthChange[i].ToString().Equals(aLst_ColumnWidthTemp[i].ToString()))
                    {
                        int tempColWidth = (int)(Math.Round(int.Parse(aLst_ColumnWidthTemp[i].ToString()) / fRatio));
                        aLst_ColumnWidthOrigin[i] = tempColWidth.ToString();
                    }
                }
            }            

            // Sizes 0 to 4 map to ratios 0.86, 1, 1.20, 1.45 and 1.84. Any other size keeps the
            // previous fonts and ratio.
            switch (size)
            {
                case 0: // small

                    {
                        _dgv.Font = SystemSetting.Instance().FontSmall;
                        _dgv.ColumnHeadersDefaultCellStyle.Font = SystemSetting.Instance().FontSmall;
                        _dgv.RowsDefaultCellStyle.Font = SystemSetting.Instance().FontSmall;
                        fRatio = 0.86f;
                        break;
                    }
                case 1: // medium
                    {
                        _dgv.Font = SystemSetting.Instance().FontMedium;
                        _dgv.ColumnHeadersDefaultCellStyle.Font = SystemSetting.Instance().FontMedium;
                        _dgv.RowsDefaultCellStyle.Font = SystemSetting.Instance().FontMedium;
                        fRatio = 1;
                        break;
                    }
                case 2: // large
                    {
                        _dgv.Font = SystemSetting.Instance().FontLarge;
                        _dgv.ColumnHeadersDefaultCellStyle.Font = SystemSetting.Instance().FontLarge;
                        _dgv.RowsDefaultCellStyle.Font = SystemSetting.Instance().FontLarge;
                        fRatio = 1.20f;
                        break;
                    }
                case 3: // LL
                    {
                        _dgv.Font = SystemSetting.Instance().FontLL;
                        _dgv.ColumnHeadersDefaultCellStyle.Font = SystemSetting.Instance().FontLL;
                        _dgv.RowsDefaultCellStyle.Font = SystemSetting.Instance().FontLL;
                        fRatio = 1.45f;
                        break;
                    }
                case 4: // LLL
                    {
                        _dgv.Font = SystemSetting.Instance().FontLLL;
                        _dgv.ColumnHeadersDefaultCellStyle.Font = SystemSetting.Instance().FontLLL;
                        _dgv.RowsDefaultCellStyle.Font = SystemSetting.Instance().FontLLL;
                        fRatio = 1.84f;
                        break;
                    }
            }
            // Header and rows both use the new font height plus 10.
            int iTemp = CommonUtility.GetFontHeight() + 10;
            if (_dgv.RowCount > 0)
            {
                _dgv.ColumnHeadersHeight = iTemp;
                UpdateRowsHeight(iTemp);
            }
            else
            {
                _dgv.ColumnHeadersHeight = iTemp;
            }

            try
            {
                for (int i = 0; i < TOTALCOLUMNS; i++)
                {
                    // Width is base times ratio rounded up: base 140 under LL gives Ceiling(203.0)
                    // = 203. If the exception is raised, the remaining columns keep their old
                    // widths.
                    _dgv.Columns[i].Width = (int)(Math.Ceiling(int.Parse(aLst_ColumnWidthOrigin[i].ToString()) * fRatio));
                }
            }
            catch (ArgumentOutOfRangeException ex)
            { }
            // Records the widths just applied so the next call can tell user resizes from scaling.
            aLst_ColumnWidthChange.Clear();
            for (int i = 0; i < TOTALCOLUMNS; i++)
            {
                aLst_ColumnWidthChange.Add(_dgv.Columns[i].Width.ToString());
            }
        }        

        public override void SaveSetting()
        {
            // Saving runs only when the application settings object exists.
            if (PenguinApplicationSetting.Instance() != null)
            {
                SaveXMLSetting();
            }
        }

        public void SaveXMLSetting()
        {
            // Captures workspace index, visible count, column order and widths, title and search
            // parameters, and appends the entry to the shared list.
            HistorySetting tempSetting = new HistorySetting();
            tempSetting.WorkspaceID = Workspace.Workspaces.IndexOf(Workspace);
            if (_totalColList != null && _totalColList.Count > 0)
            {
                tempSetting.TotalColumn = _totalColumnCnt;
                foreach (string _str in _totalColList)
                {
                    tempSetting.ColumnList.Add(
                        new GridViewColumnSetting(_str, _dgv.Columns[_str].Width)
                       );
                }
            }
            else
            {
                tempSetting.TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn dc in _dgv.Columns)
                {
                    tempSetting.ColumnList.Add(
                        new GridViewColumnSetting(dc.Name, dc.Width)
                       );
                }
            }
            tempSetting.Title = Text;
            tempSetting.SearchHistory = _searchParams;
            PenguinApplicationSetting.Instance().ReceiptHistorySettingList.Add(tempSetting);
            // WORKSPACE FIRST || WORKSPACE LAST
            int iCountFormHistorySearch50003 = 0;
            // Counts this form's instances across all workspaces. Once every instance has saved,
            // iFormSaveIndex and iTabZero go back to 0: with three forms the counter goes 1, 2,
            // then resets at 3.
            for (int ia = 0; ia < Workspace.Workspaces.Count; ia++)
            {
                if (Workspace.Workspaces[ia].HistorySearching != null)
                {
                    for (int iChild = 0; iChild < Workspace.Workspaces[ia].HistorySearching.Count; iChild++)
                    {
                        if (Workspace.Workspaces[ia].HistorySearching[iChild] is HRSFX050003)
                        {
                            iCountFormHistorySearch50003++;
                        }
                    }
                }
            }

            iFormSaveIndex++;
            if (iFormSaveIndex == iCountFormHistorySearch50003)
            {
                iFormSaveIndex = 0;
                iTabZero = 0;
            }
        }

        public HistorySetting GetXMLSetting()
        {
            // Same capture as SaveXMLSetting, but the entry is returned instead of added to the
            // list, and the current sort column and order are stored as well.
            base.SaveSetting();
            HistorySetting tempSetting = new HistorySetting();
            tempSetting.WorkspaceID = Workspace.Workspaces.IndexOf(Workspace);
            if (_totalColList != null && _totalColList.Count > 0)
            {
                tempSetting.TotalColumn = _totalColumnCnt;
                foreach (string _str in _totalColList)
                {
                    tempSetting.ColumnList.Add(
                        new GridViewColumnSetting(_str, _dgv.Columns[_str].Width)
                       );
                }
            }
            else
            {
                tempSetting.TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn dc in _dgv.Columns)
                {
                    tempSetting.ColumnList.Add(
                        new GridViewColumnSetting(dc.Name, dc.Width)
                       );
                }
            }
            tempSetting.Title = Text;
            tempSetting.SearchHistory = _searchParams;
            // WORKSPACE FIRST || WORKSPACE LAST
            int iCountFormHistorySearch50003 = 0;
            for (int ia = 0; ia < Workspace.Workspaces.Count; ia++)
            {
                if (Workspace.Workspaces[ia].HistorySearching != null)
                {
                    for (int iChild = 0; iChild < Workspace.Workspaces[ia].HistorySearching.Count; iChild++)
                    {
                        if (Workspace.Workspaces[ia].HistorySearching[iChild] is HRSFX050003)
                        {
                            iCountFormHistorySearch50003++;
                        }
                    }
                }
            }

            iFormSaveIndex++;
            if (iFormSaveIndex == iCountFormHistorySearch50003)
            {
                iFormSaveIndex = 0;
                iTabZero = 0;
            }

            // Store current sorted info
            tempSetting.IndexSortedColumn = _dgv.IndexColumnSort;
            tempSetting.SortOrder = customDataGrid.dataGridview.SortOrderColumn;

            return tempSetting;
        }

        public override void LoadSetting()
        {
            // Runs LoadXMLSetting only when the saved list has entries.
            if (PenguinApplicationSetting.Instance().ReceiptHistorySettingList != null && PenguinApplicationSetting.Instance().ReceiptHistorySettingList.Count > 0)
            {
                // Load Previous screen setting if there is any
                LoadXMLSetting();
            }
        }

        public void LoadXMLSetting()
        {
            if (PenguinApplicationSetting.Instance().ReceiptHistorySettingList != null)
            {
                try
                {
                    // Return null when there is no item matched with workspaceID
                    HistorySetting item = GetSettingByWSIndex();

                    // Break for default setting
                    if (item == null)
                    {
                        return;
                    }

                    // Load search condition that we stored last time
                    _searchParams = item.SearchHistory;
                    if (_searchParams == null)
                    {
                        // last time, we didn't store setting
                        _searchParams = new SearchHistoryParas();
                    }
                    else
                    {
                        // Get Transfer subject code by language
                        _searchParams.TransferType = GetTransferTypeText(_searchParams.TransferType_Code, _culInfo);
                    }
                    // Update Labels with previous search history
                    UpdateFormLabels(_searchParams);

                    _totalColumnCnt = item.TotalColumn;
                    if (_totalColList != null)
                        _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                    {
                        col.Visible = false;
                    }
                    // Entries set order and width, and only the first TotalColumn names are made
                    // visible.
                    for (int i = 0; i < item.ColumnList.Count; i++)
                    {
                        _totalColList.Add(item.ColumnList[i].Name);
                        _dgv.Columns[item.ColumnList[i].Name].DisplayIndex = i;
                        _dgv.Columns[item.ColumnList[i].Name].Width = item.ColumnList[i].Width;
                        if (i < item.TotalColumn)
                            _dgv.Columns[item.ColumnList[i].Name].Visible = true;
                    }

                    // The used entry is removed, so the next instance in the same workspace
                    // matches the following entry.
                    PenguinApplicationSetting.Instance().ReceiptHistorySettingList.Remove(item);
                    // A list with fewer than nine names and no column 8 gets column 8 added as
                    // visible. Eight saved names with eight shown become nine, all shown.
                    if (_totalColList.Count < 9 && !_totalColList.Contains(DGV_COL8_NAME))
                    {
                        _totalColList.Add(DGV_COL8_NAME);
                        _totalColumnCnt++;
                        col8.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            iTabZero = 0;
        }

        // OVERLOAD: LOAD TO BE FORM DUPLICATION 
        public void LoadXMLSetting(HistorySetting obj)
        {
            // Used when a form is duplicated. It applies the given entry directly rather than
            // searching the list by workspace.
            if (obj != null)
            {
                try
                {
                    // Load search condition that we stored last time
                    _searchParams = obj.SearchHistory;
                    if (_searchParams == null)
                    {
                        // last time, we didn't store setting
                        _searchParams = new SearchHistoryParas();
                    }
                    // Update Labels with previous search history
                    UpdateFormLabels(_searchParams);

                    _totalColumnCnt = obj.TotalColumn;
                    if (_totalColList != null)
                        _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                    {
                        col.Visible = false;
                    }
                    for (int i = 0; i < obj.ColumnList.Count; i++)
                    {
                        _totalColList.Add(obj.ColumnList[i].Name);
                        _dgv.Columns[obj.ColumnList[i].Name].DisplayIndex = i;
                        _dgv.Columns[obj.ColumnList[i].Name].Width = obj.ColumnList[i].Width;
                        if (i < obj.TotalColumn)
                            _dgv.Columns[obj.ColumnList[i].Name].Visible = true;
                    }
                    // SortKey order
                    if (obj.IndexSortedColumn >= 0)
                    {
                        // Restores the sort key from the column Tag and sets iLastChange and
                        // iChange to match the saved order, so the next header click continues the
                        // same 0, 1, 2 cycle.
                        _sortName = _dgv.Columns[obj.IndexSortedColumn].Tag.ToString();
                        iLastChange = obj.IndexSortedColumn;
                        _dgv.IndexColumnSort = obj.IndexSortedColumn;
                        _dgv.SortOrderColumn = obj.SortOrder;
                        if (obj.SortOrder == SortOrder.Ascending)
                        {
                            iChange = 1;
                            _dgv.Sort(_dgv.Columns[obj.IndexSortedColumn], ListSortDirection.Ascending);
                        }
                        else if (obj.SortOrder == SortOrder.Descending)
                        {
                            iChange = 2;
                            _dgv.Sort(_dgv.Columns[obj.IndexSortedColumn], ListSortDirection.Descending);
                        }
                        else
                        {
                            iChange = 0;
                        }
                    }
                    // The entry is removed from the shared list after use, and column 8 is added
                    // if it is missing, as in the other load.
                    PenguinApplicationSetting.Instance().ReceiptHistorySettingList.Remove(obj);
                    if (_totalColList.Count < 9 && !_totalColList.Contains(DGV_COL8_NAME))
                    {
                        _totalColList.Add(DGV_COL8_NAME);
                        _totalColumnCnt++;
                        col8.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            iTabZero = 0;
        }

        /// <summary>
        /// Apply the column layout, form state and sort order stored in the user template
        /// </summary>
        public void LoadLayoutFromUserTemplate()
        {
            // Singleton filled by OnClosing. It is applied only when it holds a visible count and
            // at least one column.
            ReceipTransferHistoryUserTemplateSetting template = ReceipTransferHistoryUserTemplateSetting.Instance();
            if (template.TotalColumn > 0 && template.ColumnList.Count > 0)
            {
                _totalColumnCnt = template.TotalColumn;
                if (_totalColList != null)
                    _totalColList.Clear();
                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    col.Visible = false;
                }
                for (int i = 0; i < template.ColumnList.Count; i++)
                {
                    string colName = template.ColumnList[i].Name;
                    _totalColList.Add(colName);
                    _dgv.Columns[colName].DisplayIndex = i;
                    _dgv.Columns[colName].Width = template.ColumnList[i].Width;
                    if (i < template.TotalColumn)
                        _dgv.Columns[colName].Visible = true;
                }
                if (_totalColList.Count < 9 && !_totalColList.Contains(DGV_COL8_NAME))
                {
                    _totalColList.Add(DGV_COL8_NAME);
                    _totalColumnCnt++;
                    col8.Visible = true;
                }
                // Restores the saved form state, except location, for the selected workspace.
                UpdateStateWithoutLocation(AppCode.Data.Workspace.SelecedtIndex, template.ReceiptTransferHistoryFormInfo);
                // SortKey order
                int sortedIndex = template.IndexSortedColumn;
                // A negative index means no sort was saved. Otherwise the sort is restored with
                // the same iChange mapping as LoadXMLSetting(HistorySetting).
                if (sortedIndex >= 0)
                {
                    _sortName = _dgv.Columns[sortedIndex].Tag.ToString();
                    iLastChange = sortedIndex;
                    _dgv.IndexColumnSort = sortedIndex;
                    _dgv.SortOrderColumn = template.SortOrder;
                    if (template.SortOrder == SortOrder.Ascending)
                    {
                        iChange = 1;
                        _dgv.Sort(_dgv.Columns[sortedIndex], ListSortDirection.Ascending);
                    }
                    else if (template.SortOrder == SortOrder.Descending)
                    {
                        iChange = 2;
                        _dgv.Sort(_dgv.Columns[sortedIndex], ListSortDirection.Descending);
                    }
                    else
                    {
                        iChange = 0;
                    }
                }
            }
        }

        #endregion

        protected override void OnClosing(CancelEventArgs e)
        {
            // The layout is written here because HRSFX050003_FormClosed, which runs later,
            // disposes _dgv and clears _totalColList.
            base.OnClosing(e);
            // Store the current layout to the user template
            ReceipTransferHistoryUserTemplateSetting template = ReceipTransferHistoryUserTemplateSetting.Instance();
            // The template keeps only the layout of the last form to close.
            template.ColumnList.Clear();
            if (_totalColList != null && _totalColList.Count > 0)
            {
                template.TotalColumn = _totalColumnCnt;
                foreach (string _str in _totalColList)
                {
                    template.ColumnList.Add(new GridViewColumnSetting(_str, _dgv.Columns[_str].Width));
                }
            }
            else
            {
                template.TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn dc in _dgv.Columns)
                {
                    template.ColumnList.Add(new GridViewColumnSetting(dc.Name, dc.Width));
                }
            }
            // The form state, visible count, column list and sort are stored so
            // LoadLayoutFromUserTemplate can reapply them.
            template.ReceiptTransferHistoryFormInfo = AppCode.Data.Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
            template.IndexSortedColumn = _dgv.IndexColumnSort;
            template.SortOrder = customDataGrid.dataGridview.SortOrderColumn;
        }

        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Re-reads the theme colour and applies it to row text. The selection colour follows
            // the same flag rule as SetupTheme.
            InitColorSetting();
            customDataGrid.dataGridview.RowsDefaultCellStyle.ForeColor = commonTextColor;
            if (AppFlags.sIsColorTable80 != 2)
            {
                customDataGrid.dataGridview.RowsDefaultCellStyle.SelectionForeColor = commonTextColor;
            }
        }

        private void AttachButton_Click(object sender, EventArgs e)
        {
            // The panel is fitted to the form with different margins: detached loses 22 in width
            // and 63 in height, attached loses 6 and 25.
            if (!_isAttached)
            {
                panel1.Size = new System.Drawing.Size(Width - 22, Height - 63);
            }
            else
            {
                panel1.Size = new System.Drawing.Size(Width - 6, Height - 25);
            }
            // Defines row height            
            UpdateRowsHeight(CommonUtility.GetFontHeight() + 10);

            // A search is restarted only if the previous one finished.
            if (_isWSCompleted)
                StartWS();
        }

        private void tableSetting_Click(object sender, EventArgs e)
        {
            // The dialog is created on first use and reused afterwards. It is disposed in
            // HRSFX050003_FormClosed.
            if (_hrsfx021001 == null)
            {
                _hrsfx021001 = new Dialogs.HRSFX021001((int)Dialogs.HRSFX021001.FROM_SCREEN.FROM_SCREEN_RECEIPT_TRANFER_HISTORY);
            }
            // The dialog receives the current count and list. GetDisplayColList is its callback to
            // apply the user's choice.
            _hrsfx021001.updateCols(_totalColumnCnt, _totalColList, true);
            _hrsfx021001.PassCtrl = new Dialogs.HRSFX021001.PassControl(GetDisplayColList);
            _hrsfx021001.StartPosition = FormStartPosition.Manual;
            _hrsfx021001.Location = CommonUtility.GetCenterLocation(this, _hrsfx021001.Bounds);
            _hrsfx021001.ShowInTaskbar = false;
            _hrsfx021001.ShowDialog(CommonUtility.GetTopMostForm(this));
        }

        /// <summary>
        /// Come back to HRSFX050000 Form for re-input search para
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeConditionBtn_Click(object sender, EventArgs e)
        {
            // Opens the search condition form with the current parameters. Only OK applies new
            // ones.
            using (HRSFX050000 _hrsfx050000 = new HRSFX050000(3))
            {
                _hrsfx050000.SearchPara = _searchParams;
                _hrsfx050000.StartPosition = FormStartPosition.Manual;
                _hrsfx050000.ShowInTaskbar = false;
                _hrsfx050000.Location = CommonUtility.GetCenterLocation(this, _hrsfx050000.Bounds);

                if (_hrsfx050000.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    _searchParams = _hrsfx050000.SearchPara;
                    // Update Labels text with data still
                    UpdateFormLabels(_searchParams);
                    // Re-Send Requet to Server                    
                    _pageRowIndex = 0;
                    _index = 0;
                    StartWS();
                }
            }
        }

        /// <summary>
        /// Update criteria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateBtn_Click(object sender, EventArgs e)
        {
            // Repeats the search with the current page, sort and conditions.
            StartWS();
        }

        /// <summary>
        ///User click CSV Output button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CSVOutputBtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // Dialog texts use the installed UI culture rather than _culInfo. The filter is
                // the two resource strings joined.
                string title = _hrsfx050003RM.GetString("HRSFX050003_018", CultureInfo.InstalledUICulture);
                string fileTypeCSV = _hrsfx050003RM.GetString("CSVFILE", CultureInfo.InstalledUICulture);
                string fileType = _hrsfx050003RM.GetString("FILTEROUTPUT", CultureInfo.InstalledUICulture);
                saveFileDialog.Filter = fileType + fileTypeCSV;
                saveFileDialog.Title = title;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExportCSVFile(saveFileDialog.FileName);
                }
            }
        }

        private void _dgv_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends drag selection.
            _isRow = false;
        }

        private void _dgv_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView _dgv = (DataGridView)sender;
            // Drag selection starts only for a left press below the header row while rows exist.
            if (e.Y > _dgv.ColumnHeadersHeight && e.Button == MouseButtons.Left && _dgv.RowCount > 0)
                _isRow = true;
        }

        /// <summary>
        /// To avoid page load, other data from DataBase is showed at DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView _dgv = (DataGridView)sender;
            // While dragging, the row under the cursor becomes the only selected row.
            if (_isRow && e.RowIndex > -1)
            {
                _dgv.ClearSelection();
                _dgv.Rows[e.RowIndex].Selected = true;
            }
        }

        private void _dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignored for other buttons and while a sort search is pending. Clicks on the same
            // header cycle through ascending, descending and none; a different header always
            // starts at ascending.
            if (iEnterMouseClick == 0 && e.Button == MouseButtons.Left)
            {
                iColumnIndex = e.ColumnIndex;
                DataGridView dgv = (DataGridView)sender;
                iEnterMouseClick = 1;
                if (iColumnIndex == iLastChange)
                {
                    switch (iChange)
                    {
                        case 0:
                            iChange = 1;
                            _sortName = dgv.Columns[iColumnIndex].Tag.ToString();
                            break;
                        case 1:
                            iChange = 2;
                            _sortName = dgv.Columns[iColumnIndex].Tag.ToString();
                            break;
                        case 2:
                            iChange = 0;
                            _sortName = SORTMODENONE;
                            break;
                        default:
                            _sortName = SORTMODENONE;
                            break;
                    }
                }
                else
                {
                    iLastChange = iColumnIndex;
                    iChange = 1;
                    _sortName = dgv.Columns[iColumnIndex].Tag.ToString();
                }
                // Every accepted header click asks the server again with the new sort name.
                StartWS();
            }
        }

        private void _dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Newly bound rows start with no selection.
            dgv.ClearSelection();
        }

        private void _dgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Keeps single selection by clearing every other row whenever one row becomes
            // selected.
            if (e.Row.Selected)
            {
                DataGridView dgv = (DataGridView)sender;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (i != e.Row.Index)
                    {
                        dgv.Rows[i].Selected = false;
                    }
                }
            }
        }

        private void _dgv_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Scrolling during a drag selects only the last row. The grid is repainted on every
            // scroll.
            if (_isRow)
            {
                dgv.ClearSelection();
                dgv.Rows[dgv.RowCount - 1].Selected = true;
            }
            customDataGrid.Refresh();
        }

        private void cbItemNumber_Click(object sender, EventArgs e)
        {
            // Only a real click on the combo box allows page changes to start searches.
            _isFirstStartWS = false;
        }

        private void cbItemNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is the zero-based page. A search starts only after the last one
            // finished and the user has clicked the combo box.
            _index = ((ComboBox)sender).SelectedIndex;
            _pageRowIndex = _index;
            if (_isWSCompleted && !_isFirstStartWS)
                StartWS();
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // We only show tooltip when mouse enter into specific drag control that we want.
            // In other word, when mouse enter out of a particular control that we want, we hide
            // and destroy tooltip.
            if (_enableTooltip)
            {
                // Disabled children get their tip shown from here, on the panel's mouse move. Only
                // one tip is shown until the mouse reaches an empty area of the panel.
                Control currentControl = panel1.GetChildAtPoint(e.Location);
                if (currentControl != null)
                {
                    // Only show tooltip when user move mouse on disabled controls(to auto disable things and never drage control)
                    if (!currentControl.Enabled)
                    {
                        if (_currentToolTipControl == null) // After created a tooltip, won't let create a new tooltip
                        {
                            string strTip = toolTip1.GetToolTip(currentControl);
                            // HotSpot is the point inside the cursor image, so the tip is placed
                            // relative to the control's origin, offset by the hotspot, and hides
                            // after 5000 ms.
                            int x = Cursor.Current.HotSpot.X;
                            int y = Cursor.Current.HotSpot.Y;
                            toolTip1.Show(strTip, currentControl, x - 5, y + 25, 5000);
                            _currentToolTipControl = currentControl;
                        }
                    }
                }
                else
                {
                    // Destroy tooltip object
                    if (_currentToolTipControl != null)
                    {
                        toolTip1.Hide(_currentToolTipControl);
                    }
                    // Reset value to store new control for when when mouse moves next time
                    _currentToolTipControl = null;
                }
            }

            // set focus on first item when switch other window
            if (_isAttached)
            {
                customDataGrid.dataGridview.IsParentFocus = true;
            }
            else // commands rely on other cond
            {
                customDataGrid.dataGridview.IsParentFocus = false;
                if (Focused)
                {
                    customDataGrid.dataGridview.Focus();
                }
            }
        }

        private void HRSFX050003_Resize(object sender, EventArgs e)
        {
            if (changeConditionBtn != null)
            {
                if (!_isAttached)
                {
                    // Right-aligns the button with a 25 margin (detached) or 10 (attached) when
                    // there is room. Example: periodLb at X 4 and width 300 gives an attached
                    // minimum of 4 + 300 + 73 + 10 = 387.
                    int minWidth = periodLb.Location.X + periodLb.Width + changeConditionBtn.Width + 8;
                    if (DisplayRectangle.Width > minWidth)
                    {
                        changeConditionBtn.Left = (Width - changeConditionBtn.Width) - 25;
                    }
                    else
                    {
                        // Without room, the button sits just after the period label.
                        changeConditionBtn.Left = periodLb.Location.X + periodLb.Width + 1;
                    }
                }
                else
                {
                    int minWidth = periodLb.Location.X + periodLb.Width + changeConditionBtn.Width + 10;
                    if (DisplayRectangle.Width > minWidth)
                    {
                        changeConditionBtn.Left = (Width - changeConditionBtn.Width) - 10;
                    }
                    else
                    {
                        changeConditionBtn.Left = periodLb.Location.X + periodLb.Width + 2;
                    }
                }
            }
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            if (displayingInfoBar1 != null && customDataGrid.Height > 0)
            {
                // Keeps the totals bar 3 below the grid and the message label 9 below the bar as
                // the grid grows with its anchors.
                displayingInfoBar1.Top = customDataGrid.Bottom + 3;
                screenMsgLb.Top = displayingInfoBar1.Bottom + 9;
            }
        }

        private void HRSFX050003_FormClosed(object sender, FormClosedEventArgs e)
        {
            ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));
            // After this flag is set, a late search result is ignored in
            // bgwPullApi_RunWorkerCompleted.
            _isFormClosed = true;

            // Dispose of forms
            if (_hrsfx021001 != null)
            {
                _hrsfx021001.Dispose();
                _hrsfx021001 = null;
            }

            // clear and dispose _dataTable
            if (_dataTable != null)
            {
                _dataTable.Dispose();
                _dataTable = null;
            }

            // clear and dispose _dgv
            if (_dgv != null)
            {
                _dgv.Dispose();
                _dgv = null;
            }

            // Clear and destroy _totalColList
            if (_totalColList != null)
            {
                _totalColList.Clear();
                _totalColList = null;
            }

            // Clear and dispose _searchParams
            _searchParams = null;

            _hrsfx021001RM.ReleaseAllResources();
            _hrsfx050000RM.ReleaseAllResources();
            _hrsfx050003RM.ReleaseAllResources();

            // Update user template for this form
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50003 = true;
            // Stores position and size for the default template. When attached, the current size
            // is stored; otherwise the size saved in AttachedInfo.
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50003.FormLocation = AttachedLocationMDI;
            if (Attached)
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50003.FormSize = Size;
            }
            else
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50003.FormSize = AttachedInfo._size;
            }
        }

        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            int printHeight = 0;
            int printWidth = 0;
            int controlVisibleWidth = customDataGrid.dataGridview.Width;
            int controlVisibleHeight = customDataGrid.dataGridview.Height;
            // The print area is the grid's content size, capped at what is visible on screen. A
            // grid of zero width uses the form width.
            Common.CalculatePrintSize(customDataGrid.dataGridview, ref printWidth, ref printHeight, false);
            if (controlVisibleWidth == 0)
                printWidth = this.Width;
            else if (controlVisibleWidth < printWidth)
                printWidth = controlVisibleWidth;
            // A form shorter than the grid's top has no visible grid, so only the title image is
            // printed.
            if (this.Height < customDataGrid.Location.Y)
                controlVisibleHeight = 0;
            else if (controlVisibleHeight < printHeight)
                printHeight = controlVisibleHeight;
            // The title image holds the window title, the period label, and the info text with the
            // current page entry.
            Bitmap _bmpFormTitle = Common.CreateBitmapImageFromString(this.Text + Constants.LINE_SEPARATOR + periodLb.Text + Constants.LINE_SEPARATOR + string.Format("{0} : {1}", currentInfoLb.Text, cbItemNumber.Text), printWidth, 0);

            if (controlVisibleWidth > 0 && controlVisibleHeight > 0)
            {
                // The whole visible grid is drawn, cropped to the print size and printed below the
                // title image.
                Bitmap _bmpFullImage = new Bitmap(controlVisibleWidth, controlVisibleHeight);
                customDataGrid.DrawToBitmap(_bmpFullImage, new Rectangle(0, 0, controlVisibleWidth, controlVisibleHeight));
                Rectangle track = new Rectangle(0, 0, printWidth, printHeight);
                Bitmap _bmpcropImage = Common.CropImage(_bmpFullImage, track);
                Common.PrintImage(Common.MergeTwoImages(_bmpFormTitle, _bmpcropImage));
            }
            else
            {
                Common.PrintImage(_bmpFormTitle);
            }
        }

        public string Guid
        {
            // The identifier built in the constructor from the form name and a trimmed Base64
            // Guid.
            get { return guid; }
        }
        
        #region Dispose

        /// <summary>
        /// clean up any resource being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's container, which owns toolTip1 and the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
