using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Penguin.Dialogs;
using Penguin.Languages;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using PC = Penguin.Controls;
using Penguin.Data;
using PCPDB = Penguin.Data.PDBase;
using Penguin.AppCode.Data;
using static Penguin.AppCode.Common;
using ColorTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// Search transaction history (per deal)
    /// </summary>
    public partial class HRSFX050001 : MDIForm
    {
        #region VARIABLE DECLARATION
        /// <summary>
        /// Text colours copied from the current theme by InitColorSetting. The minus, zero and plus
        /// colours paint the profit and loss cells by sign in updatePipProfitValueColor, and all of
        /// them are reloaded whenever the colour settings are saved.
        /// </summary>
        private Color minusValueTextColor;
        private Color zeroValueTextColor;
        private Color plusValueTextColor;
        private Color currencyPairsTextColor;
        private Color commonTextColor;
        /// <summary>
        /// Raw side code of each row on the current page, kept at the same index as its grid row.
        /// SettingsSavingEventHandler uses it to rebuild the buy/sell images after a theme change,
        /// because the grid cell holds only a bitmap.
        /// </summary>
        private List<string> arrSellBuyCode;
        /// <summary>
        /// Sort state of the column that was last clicked: 0 means no sort, and 1 and 2 are the two
        /// directions that header clicks cycle through. The settings loaders set 1 for ascending
        /// and 2 for descending, so the next click carries on from the restored state.
        /// </summary>
        private int iChange = 0;
        /// <summary>
        /// Set to 1 when a header click starts a sorted fetch and back to 0 once a response is
        /// handled, so further header clicks are ignored while that request is running.
        /// </summary>
        private int iEnterMouseClick = 0;
        /// <summary>
        /// Index of the column that was last clicked for sorting. It starts at -1, so the first
        /// click on any column counts as a new column and starts at state 1.
        /// </summary>
        private int iLastChange = -1;
        /// <summary>
        /// Index of the entry selected in the page combo. ProcessPagingResult reselects it when the
        /// combo is refilled, as long as that page still exists.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Zero-based page sent to the server. Page n covers rows n*100+1 to (n+1)*100, so page 2
        /// covers rows 201 to 300.
        /// </summary>
        private int _pageRowIndex = 0;
        /// <summary>
        /// Number of leading names in _totalColList that are visible. It starts at TOTALCOLUMNS,
        /// which means every column is shown.
        /// </summary>
        private int _totalColumnCnt = 0;
        private int iColumnIndex = -1;
        /// <summary>
        /// Row under the cursor during a drag selection. _dgv_Scroll checks whether it is
        /// non-negative to choose between the last row and the first displayed row.
        /// </summary>
        private int iRowIndexScroll = -1;
        /// <summary>
        /// Scale applied to the base column widths for the current font size. It is 1 for the small
        /// font and is changed by FontSize.
        /// </summary>
        private float fRatio = 1;
        /// <summary>
        /// True while the left button is held down over the row area of the grid. While it is set,
        /// entering a cell or scrolling selects a single row.
        /// </summary>
        private bool _isRow = false;
        /// <summary>
        /// Mirrors the last Tooltip(enable) call. panel1_MouseMove shows tooltips for disabled
        /// controls only while it is true.
        /// </summary>
        private bool _enableTooltip = false;
        /// <summary>
        /// False from the start of bgwPullApi_DoWork until the last line of the completion handler.
        /// Page changes and attach toggles start a new request only while it is true.
        /// </summary>
        private bool _isWSCompleted = false;
        /// <summary>
        /// True until the user clicks the page combo. While it is true, SelectedIndexChanged
        /// records the page but does not fetch, so code can fill the combo without starting
        /// requests. It is set again when a search returns no rows.
        /// </summary>
        private bool _isFirstStartWS = false;
        /// <summary>
        /// Set in FormClosed so that a request which finishes after the form has closed is thrown
        /// away instead of touching disposed controls.
        /// </summary>
        private bool _isFormClosed = false;
        /// <summary>
        /// Localized label texts loaded in SetupLanguage. UpdateFormLabels joins them into the
        /// period label, and ExportCSVFile turns them into the CSV condition header.
        /// </summary>
        private string _PeriodLabel = string.Empty;
        private string _CPLabel = string.Empty;
        private string _DLTypeLabel = string.Empty;
        private string _SellByTypeLabel = string.Empty;
        private string _cbItemLabel = string.Empty;
        /// <summary>
        /// Separator placed between values in the labels and in the page ranges of the combo.
        /// </summary>
        private string _rangeText = string.Empty;
        /// <summary>
        /// Status text shown in currentInfoLb while a request is running.
        /// </summary>
        private string _searchingText = string.Empty;
        private string _currentInfoText = string.Empty;
        /// <summary>
        /// Localized duration text that SearchHistoryParas.Duration is compared with. When the two
        /// match, the labels and the CSV also show the from and to dates.
        /// </summary>
        private string DURATIONTYPE_0 = String.Empty;
        /// <summary>
        /// Server-side field name to sort by, taken from a column's Tag. An empty value requests no
        /// sort.
        /// </summary>
        private string _sortName = string.Empty;
        /// <summary>
        /// Form name followed by a random suffix built in InitObjects, and exposed through the Guid
        /// property.
        /// </summary>
        private string guid = "";

        /// <summary>
        /// Shared by every instance: the position in the settings records of the next record that
        /// ProcessData should apply, or -1 when no pass is in progress.
        /// </summary>
        public static int iFormIndex = -1;
        /// <summary>
        /// Shared counter that is set back to 0 after settings are loaded and once every instance
        /// has saved.
        /// </summary>
        public static int iTabZero = 0;
        /// <summary>
        /// Shared count of instances that have saved in the current save pass. It is reset together
        /// with iTabZero once it reaches the number of these forms open in all workspaces.
        /// </summary>
        public static int iFormSaveIndex = 0;

        /// <summary>
        /// Vertical gaps in pixels that panel1_Resize keeps between the grid, the totals bar and
        /// the message label.
        /// </summary>
        public const int MARGIN_TOP_DISPLAYING_INFO_BAR = 3;
        public const int MARGIN_TOP_SCREEN_MSG_LB = 9;

        /// <summary>
        /// Column settings dialog. It is created on first use, reused afterwards, and disposed when
        /// the form closes.
        /// </summary>
        private Dialogs.HRSFX021001 _hrsfx021001 = null;

        /// <summary>
        /// Base column widths stored as strings, index-aligned with the grid's columns. These are
        /// the widths at ratio 1 that FontSize scales from.
        /// </summary>
        private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
        /// <summary>
        /// Column widths as strings, recorded right after the last FontSize call. FontSize compares
        /// them with the current widths to find the columns the user has resized since then.
        /// </summary>
        private ArrayList aLst_ColumnWidthChange = new ArrayList();

        /// <summary>
        /// Current search conditions. They are null when the form is built with the parameterless
        /// constructor, and in that case OnLoad does not fetch.
        /// </summary>
        private SearchHistoryParas _searchParams = null;

        /// <summary>
        /// The grid inside customDataGrid. Most of the code works on it directly.
        /// </summary>
        private CustomDataGridview _dgv = null;
        /// <summary>
        /// Data source of the grid. Its rows are cleared and rebuilt for every page.
        /// </summary>
        private DataTable _dataTable = null;
        /// <summary>
        /// Disabled control whose tooltip panel1_MouseMove is currently showing. Remembering it
        /// means the tooltip is shown once per hover and can be hidden when the cursor leaves.
        /// </summary>
        private Control _currentToolTipControl = null;
        /// <summary>
        /// Every column name in display order. The first _totalColumnCnt entries are the visible
        /// columns, and the rest are hidden.
        /// </summary>
        private StringCollection _totalColList = null;

        #endregion

        #region RESOURCE MANAGERS
        /// <summary>
        /// Resource managers for this form's texts and for the column header texts it shares with
        /// the table settings dialog. Both are released when the form closes.
        /// </summary>
        private System.Resources.ResourceManager _hrsfx050001RM = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX050001));
        private System.Resources.ResourceManager _hrsfx021001RM = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX021001));
        #endregion

        #region GRIDVIEW COLUMNS
        /// <summary>
        /// Grid column names. They are also the DataTable column names and the DataPropertyName
        /// values, so each grid column binds to its data by name. The number at the end of each
        /// name equals the column's index in the grid.
        /// </summary>
        private const string DGV_COL0_NAME = "Dealing_history_0";
        private const string DGV_COL1_NAME = "Dealing_history_1";
        private const string DGV_COL2_NAME = "Dealing_history_2";
        private const string DGV_COL3_NAME = "Dealing_history_3";
        private const string DGV_COL4_NAME = "Dealing_history_4";
        private const string DGV_COL5_NAME = "Dealing_history_5";
        private const string DGV_COL6_NAME = "Dealing_history_6";
        private const string DGV_COL7_NAME = "Dealing_history_7";
        private const string DGV_COL8_NAME = "Dealing_history_8";
        private const string DGV_COL9_NAME = "Dealing_history_9";
        private const string DGV_COL10_NAME = "Dealing_history_10";
        private const string DGV_COL11_NAME = "Dealing_history_11";
        private const string DGV_COL12_NAME = "Dealing_history_12";
        private const string DGV_COL13_NAME = "Dealing_history_13";
        private const string DGV_COL14_NAME = "Dealing_history_14";
        private const string DGV_COL15_NAME = "Dealing_history_15";
        private const string DGV_COL16_NAME = "Dealing_history_16";
        private const string DGV_COL17_NAME = "Dealing_history_17";
        private const string DGV_COL18_NAME = "Dealing_history_18";
        private const string DGV_COL19_NAME = "Dealing_history_19";
        private const string DGV_COL20_NAME = "Dealing_history_20";

        // Total column counts
        private const int TOTALCOLUMNS = 21;

        /// <summary>
        /// Column objects that InitDefaultGridViewVLayout adds to the grid in this order. col9 is
        /// an image column that shows the buy/sell bitmap, and all the others show text.
        /// </summary>
        private DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
        private DataGridViewImageColumn col9 = new DataGridViewImageColumn();
        private DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col12 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col13 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col14 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col15 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn col16 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col17 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col18 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col19 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn col20 = new DataGridViewTextBoxColumn();

        #endregion

        #region GRIDVIEW STYLES

        private DataGridViewCellStyle _alternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle _rowsDefaultCellStyle = new DataGridViewCellStyle();
        #endregion

        #region WS URL
        /// <summary>
        /// Endpoint for the deal search request, made by joining the configured server address and
        /// path.
        /// </summary>
        private string URL = ApplicationURLS.Default.AppServerURL + ApplicationURLS.Default.TranHistDealCer;
        #endregion

        #region SORT MODES
        private const string SORTMODEASC = "ASC";
        private const string SORTMODEDESC = "DESC";
        private const string SORTMODENONE = "";
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Init with parameter
        /// </summary>
        /// <param name="searchParams">Search parameters</param>
        public HRSFX050001(SearchHistoryParas searchParams)
        {
            // Colours are read before the grid is laid out, because InitDefaultGridViewVLayout and
            // SetupTheme apply them to columns and cell styles.
            InitColorSetting();
            InitializeComponent();

            _searchParams = searchParams;
            // InitObjects assigns _dgv and builds _totalColList, so it has to run before
            // SetupTheme, InitDefaultGridViewVLayout and the width capture below, which all use
            // _dgv.
            InitObjects();
            SetupLanguage();
            SetupTheme();
            SetupTooltip();
            UpdateFormLabels(_searchParams);

            // Adds the 21 columns. The loop below reads their widths, so this call has to come
            // first.
            InitDefaultGridViewVLayout();

            Penguin.Controls.ExtensionMethods.DoubleBuffered(panel1, true);

            //create list column width origin
            aLst_ColumnWidthOrigin.Clear();
            // Records the starting widths as the base that FontSize scales. With the defaults,
            // entry 0 is "150" and entry 3 is "97".
            for (int i = 0; i < TOTALCOLUMNS; i++)
            {
                aLst_ColumnWidthOrigin.Add(_dgv.Columns[i].Width.ToString());
            }

            // Re-applies the colours whenever colour settings are saved. FormClosed removes this
            // handler again.
            ColorSetting.AddEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));

            this.CSVOutputBtn.EnableFocus = true;
            this.updateBtn.EnableFocus = true;
            this.changeConditionBtn.EnableFocus = true;
            // Keeps the totals bar and the message label below the grid whenever the panel changes
            // size.
            this.panel1.Resize += new EventHandler(panel1_Resize);
        }

        /// <summary>
        /// ParentForm is set after the base load. The form fetches and places the condition button
        /// right away only when it was given conditions.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _dgv.ParentForm = this;

            if (_searchParams != null)
            {
                StartWS();
                HRSFX050001_Resize(null, null);
            }
        }

        /// <summary>
        /// Drag-and-drop column moves are enabled only once the form is shown, and each move is
        /// copied into _totalColList so the saved order and the CSV follow it.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _dgv.EnableDragDrop();
            _dgv.AfterChangedColumnByDragDrop += new CustomDataGridview.AfterChangedColumnByDragDropEventHandler(_dgv_AfterChangedColumnByDragDrop);
        }

        /// <summary>
        /// Keeps _totalColList in display order after a column is dragged. The source name is
        /// removed and then inserted again at the target display index, or added at the end when
        /// that index is past the end. For example, with names 0 to 20 in order, dropping column 3
        /// at display index 0 gives 3, 0, 1, 2, 4 and so on up to 20.
        /// </summary>
        void _dgv_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
        {
            string srcColName = _dgv.Columns[srcIndex].Name;
            string toColName = _dgv.Columns[toIndex].Name;

            _totalColList.Remove(srcColName);

            if (toDisplayIndex <= _totalColList.Count)
                _totalColList.Insert(toDisplayIndex, srcColName);
            else
                _totalColList.Add(srcColName);
        }

        /// <summary>
        /// Overloading
        /// </summary>
        public HRSFX050001()
            : this(null)
        {

        }
        #endregion

        #region EVENT HANDLER
        /// <summary>
        /// Price color settings changed event handler
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Reloads the theme colours and repaints every row. Value cells get their colour by
            // sign, the currency pair cell gets the pair colour, and the buy/sell image is rebuilt
            // from arrSellBuyCode for each row index that list covers.
            InitColorSetting();
            // In the MATRIX variant the selection text colour is left to the theme instead of
            // being forced to the common text colour.
            if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
            {
                _dgv.RowsDefaultCellStyle.SelectionForeColor = this.commonTextColor;
            }
            _dgv.RowsDefaultCellStyle.ForeColor = this.commonTextColor;

            for (int i = 0; i < _dgv.Rows.Count; i++)
            {
                //Set color Profit Loss, Swap Profit Loss, Settles Profit Loss, Pip Profit Loss
                updatePipProfitValueColor(_dgv.Rows[i]);

                //Currency Pair
                _dgv.Rows[i].Cells[DGV_COL3_NAME].Style.ForeColor = this.currencyPairsTextColor;
                // Selected currency cells keep the pair colour, except in the MATRIX variant,
                // which uses the theme's table selection colour.
                _dgv.Rows[i].Cells[DGV_COL3_NAME].Style.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX ? this.currencyPairsTextColor : ThemeManager.GetInstance().TableSelectionTextColor;

                //Sell/Buy
                if (arrSellBuyCode != null && arrSellBuyCode.Count > i)
                {
                    // A new Bitmap is built for each row from the image for its side code.
                    _dgv.Rows[i].Cells[DGV_COL9_NAME].Value = new Bitmap(CommonUtility.GetBuySellImage(arrSellBuyCode[i]));
                }
            }
        }

        /// <summary>
        /// Copies the five text colours from the current theme setting into fields, so later
        /// painting reads the fields instead of the setting.
        /// </summary>
        private void InitColorSetting()
        {
            this.minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            this.zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            this.plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            this.commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            this.currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }
        #endregion

        #region METHODS
        #region PRIVATE METHODS
        /// <summary>
        /// Sets up the title bar panel, the grid and its event handlers, and the column
        /// bookkeeping. It uses the designer controls, so it must run after InitializeComponent,
        /// and it must run before anything else touches _dgv.
        /// </summary>
        private void InitObjects()
        {
            mdiControlPanel1.ApplyLanguage(_culInfo);
            toolStrip_PrintScreen.Text = _hrsfx050001RM.GetString("HRSFX050001_0101", _culInfo);
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;
            mdiControlPanel1.MenuButtonVisibile = true;
            mdiControlPanel1.ApplyTheme(_theme);
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Refresh();

            // Overrides the designer value of 1 for SortFlag, and turns off multi-select on the
            // custom grid.
            customDataGrid.SortFlag = 0;
            customDataGrid.imagebutton.TabStop = false;
            customDataGrid.dataGridview.IsUserMultiSelect = false;

            _dataTable = new DataTable();
            this._totalColList = new StringCollection();
            this._dgv = customDataGrid.dataGridview;
            this._totalColumnCnt = TOTALCOLUMNS;

            // Starts with every column visible in its natural order, Dealing_history_0 through
            // Dealing_history_20.
            for (int i = 0; i < _totalColumnCnt; i++)
                _totalColList.Add("Dealing_history_" + i.ToString());

            InitDataTableColumns();

            // Stops index changes in the combo from fetching until the user clicks the combo.
            _isFirstStartWS = true;

            this.mdiControlPanel1.AttachButton.Click += new EventHandler(AttachButton_Click);
            this.customDataGrid.imagebutton.Click += new EventHandler(tableSetting_Click);
            this._dgv.CellMouseEnter += new DataGridViewCellEventHandler(_dgv_CellMouseEnter);
            this._dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(_dgv_ColumnHeaderMouseClick);
            this._dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(_dgv_DataBindingComplete);
            this._dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(_dgv_RowsAdded);
            this._dgv.RowStateChanged += new DataGridViewRowStateChangedEventHandler(_dgv_RowStateChanged);
            this._dgv.MouseDown += new MouseEventHandler(_dgv_MouseDown);
            this._dgv.MouseUp += new MouseEventHandler(_dgv_MouseUp);
            this._dgv.Scroll += new ScrollEventHandler(_dgv_Scroll);
            panel1.BackColor = ColorTheme.currentTheme.WorkspaceBackgroundButtonBarBGColor;
            // Builds a short random suffix. A Guid has 16 bytes, which give 24 Base64 characters
            // ending in "=="; removing "=" and "+" leaves at most 22 characters, so the result is
            // "HRSFX050001_" followed by up to 22 characters.
            System.Guid g = System.Guid.NewGuid();
            string GuidString = Convert.ToBase64String(g.ToByteArray());
            GuidString = GuidString.Replace("=", "");
            GuidString = GuidString.Replace("+", "");
            GuidString = GuidString.Replace("-", "");
            guid = this.Name + "_" + GuidString;
        }

        /// <summary>
        /// Loads every localized text for the culture in _culInfo. UpdateFormLabels and
        /// ExportCSVFile later join the label fields set here, so this must run before either of
        /// them.
        /// </summary>
        private void SetupLanguage()
        {
            displayingInfoBar1.ApplyLanguage(_culInfo);
            _PeriodLabel = _hrsfx050001RM.GetString("HRSFX050001_0300", _culInfo);
            _CPLabel = _hrsfx050001RM.GetString("HRSFX050001_0302", _culInfo);
            _DLTypeLabel = _hrsfx050001RM.GetString("HRSFX050001_0303", _culInfo);
            _SellByTypeLabel = _hrsfx050001RM.GetString("HRSFX050001_0366", _culInfo);
            _cbItemLabel = _hrsfx050001RM.GetString("HRSFX050001_0404", _culInfo);
            _rangeText = _hrsfx050001RM.GetString("HRSFX050001_0401", _culInfo);
            _searchingText = _hrsfx050001RM.GetString("HRSFX050001_0402", _culInfo);
            _currentInfoText = _hrsfx050001RM.GetString("HRSFX050001_0300", _culInfo);
            updateBtn.Text = _hrsfx050001RM.GetString("HRSFX050001_0501", _culInfo);
            CSVOutputBtn.Text = _hrsfx050001RM.GetString("HRSFX050001_0405", _culInfo);
            changeConditionBtn.Text = _hrsfx050001RM.GetString("HRSFX050001_0700", _culInfo);
            screenMsgLb.Text = _hrsfx050001RM.GetString("HRSFX050001_0701", _culInfo);
            // DURATIONTYPE_0 is taken from the HRSFX050000 resources, the same resource set that
            // InitDefaultModeWhenLoadSettingFailed uses for its default conditions.
            DURATIONTYPE_0 = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX050000)).GetString("HRSFX050000_1102", _culInfo);
        }

        /// <summary>
        /// Applies workspace colours to the form, the labels and the grid. It reads
        /// commonTextColor, so InitColorSetting must have run before it.
        /// </summary>
        private void SetupTheme()
        {
            this.BackColor = ColorTheme.currentTheme.WorkspaceBackgroundColor;
            customDataGrid.ApplyTheme(_theme);
            periodLb.ForeColor = ColorTheme.currentTheme.WorkspaceTextColor;
            currentInfoLb.ForeColor = ColorTheme.currentTheme.WorkspaceTextColor;
            screenMsgLb.ForeColor = ColorTheme.currentTheme.WorkspaceTextColor;

            _dgv.RowsDefaultCellStyle.ForeColor = this.commonTextColor;

            if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
            {
                _dgv.RowsDefaultCellStyle.SelectionForeColor = this.commonTextColor;
            }
        }

        /// <summary>
        /// Registers tooltip texts for the three buttons and the table settings button.
        /// panel1_MouseMove reads these texts back to show tooltips for buttons that are disabled.
        /// </summary>
        private void SetupTooltip()
        {
            toolTip1.SetToolTip(this.changeConditionBtn, _hrsfx050001RM.GetString("HRSFX050001_0450", _culInfo));
            toolTip1.SetToolTip(this.updateBtn, _hrsfx050001RM.GetString("HRSFX050001_0430", _culInfo));
            toolTip1.SetToolTip(this.CSVOutputBtn, _hrsfx050001RM.GetString("HRSFX050001_0407", _culInfo));
            toolTip1.SetToolTip(this.customDataGrid.imagebutton, _hrsfx050001RM.GetString("HRSFX050001_0500", _culInfo));
        }

        /// <summary>
        /// Creates one DataTable column for each grid column, with the same names. All are strings
        /// except the buy/sell column, which holds a Bitmap. ProcessDataAfterSearching fills rows
        /// by these names.
        /// </summary>
        private void InitDataTableColumns()
        {
            _dataTable.Columns.Add(DGV_COL0_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL1_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL2_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL3_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL4_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL5_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL6_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL7_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL8_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL9_NAME, typeof(Bitmap));
            _dataTable.Columns.Add(DGV_COL10_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL11_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL12_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL13_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL14_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL15_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL16_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL17_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL18_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL19_NAME, typeof(string));
            _dataTable.Columns.Add(DGV_COL20_NAME, typeof(string));
        }

        /// <summary>
        /// Defines the 21 columns, each with header text, width, a minimum width of 15 and a Tag
        /// holding the server-side field name that a header click sends as the sort key.
        /// AutoGenerateColumns is off so that binding the DataTable adds no extra columns, and each
        /// column finds its data through DataPropertyName.
        /// </summary>
        private void InitDefaultGridViewVLayout()
        {
            customDataGrid.dataGridview.IsCellMouseEnter = true;
            customDataGrid.dataGridview.IsUserMultiSelect = false;
            
            _dgv.AutoGenerateColumns = false;
            _dgv.EnableHeadersVisualStyles = false;
            _dgv.MultiSelect = true;
            // The header height is the font height plus 10 pixels. ProcessDataAfterSearching and
            // FontSize give rows the same height.
            _dgv.ColumnHeadersHeight = CommonUtility.GetFontHeight() + 10;
            _dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Column: Execution Day
            col0.Name = DGV_COL0_NAME;
            col0.HeaderText = _hrsfx021001RM.GetString("Dealing_history_0", _culInfo);
            col0.DataPropertyName = DGV_COL0_NAME;
            col0.Width = 150;
            col0.MinimumWidth = 15;
            // Programmatic sort mode stops the grid from sorting its own rows when a header is
            // clicked; _dgv_ColumnHeaderMouseClick asks the server for a sorted page instead.
            col0.SortMode = DataGridViewColumnSortMode.Programmatic;
            col0.ReadOnly = true;
            // This Tag is sent as the sort field name in the search request when the column's
            // header is clicked.
            col0.Tag = "settleExecDate";

            // Column: Order ID
            col1.Name = DGV_COL1_NAME;
            col1.HeaderText = _hrsfx021001RM.GetString("Dealing_history_1", _culInfo);
            col1.DataPropertyName = DGV_COL1_NAME;
            col1.Width = 140;
            col1.MinimumWidth = 15;
            col1.SortMode = DataGridViewColumnSortMode.Programmatic;
            col1.ReadOnly = true;
            col1.Tag = "orderId";

            // Column: Position ID
            col2.Name = DGV_COL2_NAME;
            col2.HeaderText = _hrsfx021001RM.GetString("Dealing_history_2", _culInfo);
            col2.DataPropertyName = DGV_COL2_NAME;
            col2.Width = 140;
            col2.MinimumWidth = 15;
            col2.SortMode = DataGridViewColumnSortMode.Programmatic;
            col2.ReadOnly = true;
            col2.Tag = "positionId";

            // Column: Currency Pair
            col3.Name = DGV_COL3_NAME;
            col3.HeaderText = _hrsfx021001RM.GetString("Dealing_history_3", _culInfo);
            col3.DataPropertyName = DGV_COL3_NAME;
            // Currency pair cells use the theme's pair colour by default.
            col3.DefaultCellStyle.ForeColor = this.currencyPairsTextColor;
            col3.Width = 97;
            col3.MinimumWidth = 15;
            col3.SortMode = DataGridViewColumnSortMode.Programmatic;
            col3.ReadOnly = true;
            col3.Tag = "symbolCode";

            // Column: Order Quatation
            col4.Name = DGV_COL4_NAME;
            col4.HeaderText = _hrsfx021001RM.GetString("Dealing_history_4", _culInfo);
            col4.DataPropertyName = DGV_COL4_NAME;
            col4.Width = 99;
            col4.MinimumWidth = 15;
            col4.SortMode = DataGridViewColumnSortMode.Programmatic;
            col4.ReadOnly = true;
            col4.Tag = "straddle";

            // Column: Order Method
            col5.Name = DGV_COL5_NAME;
            col5.HeaderText = _hrsfx021001RM.GetString("Dealing_history_5", _culInfo);
            col5.DataPropertyName = DGV_COL5_NAME;
            col5.Width = 99;
            col5.MinimumWidth = 15;
            col5.SortMode = DataGridViewColumnSortMode.Programmatic;
            col5.ReadOnly = true;
            col5.Tag = "orderSubId";

            // Column: Dealing Type
            col6.Name = DGV_COL6_NAME;
            col6.HeaderText = _hrsfx021001RM.GetString("Dealing_history_6", _culInfo);
            col6.DataPropertyName = DGV_COL6_NAME;
            col6.Width = 99;
            col6.MinimumWidth = 15;
            col6.SortMode = DataGridViewColumnSortMode.Programmatic;
            col6.ReadOnly = true;
            col6.Tag = "settleType";

            // Column: Execution Conditions
            col7.Name = DGV_COL7_NAME;
            col7.HeaderText = _hrsfx021001RM.GetString("Dealing_history_7", _culInfo);
            col7.DataPropertyName = DGV_COL7_NAME;
            col7.Width = 99;
            col7.MinimumWidth = 15;
            col7.SortMode = DataGridViewColumnSortMode.Programmatic;
            col7.ReadOnly = true;
            col7.Tag = "orderType";

            // Column: Rate
            col8.Name = DGV_COL8_NAME;
            col8.HeaderText = _hrsfx021001RM.GetString("Dealing_history_8", _culInfo);
            col8.DataPropertyName = DGV_COL8_NAME;
            // Numeric columns are right-aligned.
            col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col8.Width = 105;
            col8.MinimumWidth = 15;
            col8.SortMode = DataGridViewColumnSortMode.Programmatic;
            col8.ReadOnly = true;
            col8.Tag = "rate";

            // Column: Buy/Sell
            col9.Name = DGV_COL9_NAME;
            col9.HeaderText = _hrsfx021001RM.GetString("Dealing_history_9", _culInfo);
            col9.DataPropertyName = DGV_COL9_NAME;
            col9.Width = 71;
            col9.MinimumWidth = 15;
            col9.SortMode = DataGridViewColumnSortMode.Programmatic;
            col9.ReadOnly = true;
            col9.Tag = "side";

            // Column: Executed Amount
            col10.Name = DGV_COL10_NAME;
            col10.HeaderText = _hrsfx021001RM.GetString("Dealing_history_10", _culInfo);
            col10.DataPropertyName = DGV_COL10_NAME;
            col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col10.Width = 77;
            col10.MinimumWidth = 15;
            col10.SortMode = DataGridViewColumnSortMode.Programmatic;
            col10.ReadOnly = true;
            col10.Tag = "execQty";

            // Column: Valuation date
            col11.Name = DGV_COL11_NAME;
            col11.HeaderText = _hrsfx021001RM.GetString("Dealing_history_11", _culInfo);
            col11.DataPropertyName = DGV_COL11_NAME;
            col11.Width = 140;
            col11.MinimumWidth = 15;
            col11.SortMode = DataGridViewColumnSortMode.Programmatic;
            col11.ReadOnly = true;
            col11.Tag = "newExecDate";

            // Column: Evaluation date/time price
            col12.Name = DGV_COL12_NAME;
            col12.HeaderText = _hrsfx021001RM.GetString("Dealing_history_12", _culInfo);
            col12.DataPropertyName = DGV_COL12_NAME;
            col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col12.Width = 113;
            col12.MinimumWidth = 15;
            col12.SortMode = DataGridViewColumnSortMode.Programmatic;
            col12.ReadOnly = true;
            col12.Tag = "newExecRate";

            // Column: Settlement date/time price
            col13.Name = DGV_COL13_NAME;
            col13.HeaderText = _hrsfx021001RM.GetString("Dealing_history_13", _culInfo);
            col13.DataPropertyName = DGV_COL13_NAME;
            col13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col13.Width = 113;
            col13.MinimumWidth = 15;
            col13.SortMode = DataGridViewColumnSortMode.Programmatic;
            col13.ReadOnly = true;
            col13.Tag = "settleExecRate";

            // Column: Pip Profit Loss
            col14.Name = DGV_COL14_NAME;
            col14.HeaderText = _hrsfx021001RM.GetString("Dealing_history_14", _culInfo);
            col14.DataPropertyName = DGV_COL14_NAME;
            col14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col14.Width = 88;
            col14.MinimumWidth = 15;
            col14.SortMode = DataGridViewColumnSortMode.Programmatic;
            col14.ReadOnly = true;
            col14.Tag = "pipProfitLoss";

            // Column: Yen conversion rate
            col15.Name = DGV_COL15_NAME;
            col15.HeaderText = _hrsfx021001RM.GetString("Dealing_history_15", _culInfo);
            col15.DataPropertyName = DGV_COL15_NAME;
            col15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col15.Width = 119;
            col15.MinimumWidth = 15;
            col15.SortMode = DataGridViewColumnSortMode.Programmatic;
            col15.ReadOnly = true;
            col15.Tag = "yenConvertRate";

            // Column: Profit and Loss
            col16.Name = DGV_COL16_NAME;
            col16.HeaderText = _hrsfx021001RM.GetString("Dealing_history_16", _culInfo);
            col16.DataPropertyName = DGV_COL16_NAME;
            col16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col16.Width = 99;
            col16.MinimumWidth = 15;
            col16.SortMode = DataGridViewColumnSortMode.Programmatic;
            col16.ReadOnly = true;
            col16.Tag = "totalProfitLoss";

            // Column: Commission
            col17.Name = DGV_COL17_NAME;
            col17.HeaderText = _hrsfx021001RM.GetString("Dealing_history_17", _culInfo);
            col17.DataPropertyName = DGV_COL17_NAME;
            col17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col17.Width = 85;
            col17.MinimumWidth = 15;
            col17.SortMode = DataGridViewColumnSortMode.Programmatic;
            col17.ReadOnly = true;
            col17.Tag = "commission";

            // Column: Swap Profit and Loss
            col18.Name = DGV_COL18_NAME;
            col18.HeaderText = _hrsfx021001RM.GetString("Dealing_history_18", _culInfo);
            col18.DataPropertyName = DGV_COL18_NAME;
            col18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col18.Width = 116;
            col18.MinimumWidth = 15;
            col18.SortMode = DataGridViewColumnSortMode.Programmatic;
            col18.ReadOnly = true;
            col18.Tag = "swapProfitLoss";

            // Column: Settlement Profit and Loss
            col19.Name = DGV_COL19_NAME;
            col19.HeaderText = _hrsfx021001RM.GetString("Dealing_history_19", _culInfo);
            col19.DataPropertyName = DGV_COL19_NAME;
            col19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            col19.Width = 99;
            col19.MinimumWidth = 15;
            col19.SortMode = DataGridViewColumnSortMode.Programmatic;
            col19.ReadOnly = true;
            col19.Tag = "settleProfitLoss";

            // Column: Channel
            col20.Name = DGV_COL20_NAME;
            col20.HeaderText = _hrsfx021001RM.GetString("Dealing_history_20", _culInfo);
            col20.DataPropertyName = DGV_COL20_NAME;
            col20.Width = 100;
            col20.MinimumWidth = 15;
            col20.SortMode = DataGridViewColumnSortMode.Programmatic;
            col20.ReadOnly = true;
            col20.Tag = "channelName";

            // Adding the columns in this order makes each column's index equal the number in its
            // name. FontSize and the width lists depend on that.
            _dgv.Columns.AddRange(new DataGridViewColumn[] {
                                        col0, col1, col2, col3, col4, col5, col6, col7, col8,
                                        col9, col10, col11, col12, col13, col14, col15,
                                        col16, col17, col18, col19, col20 });
        }

        /// <summary>
        /// Writes a Shift-JIS CSV file. When conditions are set, it first writes a label line and a
        /// value line that describe the search; it then writes one header line and one line per
        /// grid row, both limited to the visible columns in display order. Any failure is logged
        /// and reported as MSG0505.
        /// </summary>
        private void ExportCSVFile(string fileName)
        {
            //Initialize a new instance of the StreamWriter class using the specified encoding.
            System.IO.StreamWriter fStream = new StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            try
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder sbLine1 = new StringBuilder();

                if (_searchParams != null)
                {
                    // For the DURATIONTYPE_0 duration the value line also carries the from and to
                    // dates, so it holds six values under four labels.
                    if (_searchParams.Duration.Equals(DURATIONTYPE_0))
                    {
                        // Each label loses its last character before the labels are joined with
                        // commas, so a label of 5 characters keeps its first 4.
                        sb.Append(_PeriodLabel.Substring(0, _PeriodLabel.Length - 1) + ","
                               + _CPLabel.Substring(0, _CPLabel.Length - 1) + ","
                               + _DLTypeLabel.Substring(0, _DLTypeLabel.Length - 1) + ","
                               + _SellByTypeLabel.Substring(0, _SellByTypeLabel.Length - 1));
                        fStream.WriteLine(sb.ToString());
                        sb.Length = 0;
                        sb.Append(_searchParams.Duration + ","
                               + Common.ConvertDateTimeToString(_searchParams.DateTimeFrom) + ","
                               + Common.ConvertDateTimeToString(_searchParams.DateTimeTo) + ","
                               + _searchParams.Currency + ","
                               + _searchParams.DealType + ","
                               + _searchParams.SellBuyType);
                        fStream.WriteLine(sb.ToString());
                    }
                    else
                    {
                        sb.Append(_PeriodLabel.Substring(0, _PeriodLabel.Length - 1) + ","
                               + _CPLabel.Substring(0, _CPLabel.Length - 1) + ","
                               + _DLTypeLabel.Substring(0, _DLTypeLabel.Length - 1) + ","
                               + _SellByTypeLabel.Substring(0, _SellByTypeLabel.Length - 1));
                        fStream.WriteLine(sb.ToString());
                        sb.Length = 0;
                        sb.Append(_searchParams.Duration + ","
                               + _searchParams.Currency + ","
                               + _searchParams.DealType + ","
                               + _searchParams.SellBuyType);
                        fStream.WriteLine(sb.ToString());
                    }
                }

                if (_totalColList != null)
                {
                    // Only the first _totalColumnCnt names of _totalColList are written, so the
                    // header follows the visible columns in display order.
                    for (int i = 0; i < _totalColumnCnt; i++)
                        sbLine1.Append(_dgv.Columns[_totalColList[i]].HeaderText + ",");
                }

                if (sbLine1 != null && sbLine1.Length > 0)
                {
                    // Drops the trailing comma.
                    sbLine1.Length -= 1;
                    fStream.WriteLine(sbLine1.ToString());
                }

                foreach (DataGridViewRow row in _dgv.Rows)
                {
                    StringBuilder sbValue = new StringBuilder();
                    // The buy/sell cell holds an image, so its CSV text comes from the Tag that
                    // ProcessDataAfterSearching set.
                    for (int i = 0; i < _totalColumnCnt; i++)
                    {
                        // do not get Sell/Buy column text
                        if (_totalColList[i] == DGV_COL9_NAME)
                            sbValue.Append(row.Cells[DGV_COL9_NAME].Tag.ToString() + ",");
                        else
                        {
                            string strTemp = row.Cells[_totalColList[i]].Value.ToString();
                            // Commas inside a value are removed so that each value stays one CSV
                            // field; for example, "1,234" is written as 1234.
                            if (strTemp.Contains(","))
                                sbValue.Append(strTemp.Replace(",", "") + ",");
                            else
                                sbValue.Append(strTemp + ",");
                        }
                    }
                    // Drops the trailing comma.
                    sbValue.Length -= 1;
                    fStream.WriteLine(sbValue.ToString());
                }
                fStream.Flush();
                fStream.Close();
                fStream.Dispose();
            }
            catch (Exception ex)
            {
                // The stack trace goes to the log file before the user sees the error message.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "MSG0505", this);                
            }
            finally
            {
                // Close the file.
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                    fStream = null;
                }
            }
        }

        /// <summary>
        /// Callback from the table settings dialog. When isChanged is true, it takes the dialog's
        /// visible count and column list and reorders the grid to match; otherwise nothing changes.
        /// </summary>
        private void GetDisplayColList(bool isChanged, int colCount, StringCollection colList, bool isChecked)
        {
            if (isChanged)
            {
                if (_totalColList == null) return;

                _totalColList.Clear();
                _totalColumnCnt = colCount;
                _totalColList = colList;

                ReOrderDGVColumns(_totalColList);
            }
        }

        /// <summary>
        /// Goes through every grid column position. The first _totalColumnCnt names get display
        /// index i and are made visible; the rest are hidden and keep their display index. With a
        /// count of 5, names 0 to 4 of colList fill display slots 0 to 4 and the other 16 columns
        /// are hidden. colList needs an entry for every grid column.
        /// </summary>
        private void ReOrderDGVColumns(StringCollection colList)
        {
            if (_dgv != null && colList != null)
            {
                int iColCnt = _dgv.Columns.Count;
                for (int i = 0; i < iColCnt; i++)
                {
                    if (i < _totalColumnCnt)
                    {
                        _dgv.Columns[colList[i]].DisplayIndex = i;
                        _dgv.Columns[colList[i]].Visible = true;
                    }
                    else
                        _dgv.Columns[colList[i]].Visible = false;
                }

                _dgv.ClearSelection();
            }
        }
        #endregion
        #region INTERNAL METHODS     
        /// <summary>
        /// For loading layout from user template setting
        /// </summary>
        public void LoadLayoutFromUserTemplate()
        {
            // Restores the layout that OnClosing stored in the shared template: column order,
            // widths, visible count, form placement and sort. Nothing happens unless the template
            // has a positive column count and at least one column.
            if (DealingHistoryUserTemplateSetting.Instance().TotalColumn > 0
                && DealingHistoryUserTemplateSetting.Instance().ColumnList.Count > 0)
            {
                _totalColumnCnt = DealingHistoryUserTemplateSetting.Instance().TotalColumn;
                if (_totalColList != null) _totalColList.Clear();
                // Every column is hidden first, so only the template's leading TotalColumn names
                // end up visible.
                foreach (DataGridViewColumn col in _dgv.Columns)
                    col.Visible = false;

                for (int i = 0; i < DealingHistoryUserTemplateSetting.Instance().ColumnList.Count; i++)
                {
                    _totalColList.Add(DealingHistoryUserTemplateSetting.Instance().ColumnList[i].Name);
                    _dgv.Columns[DealingHistoryUserTemplateSetting.Instance().ColumnList[i].Name].DisplayIndex = i;
                    _dgv.Columns[DealingHistoryUserTemplateSetting.Instance().ColumnList[i].Name].Width = DealingHistoryUserTemplateSetting.Instance().ColumnList[i].Width;
                    if (i < DealingHistoryUserTemplateSetting.Instance().TotalColumn)
                    {
                        _dgv.Columns[DealingHistoryUserTemplateSetting.Instance().ColumnList[i].Name].Visible = true;
                    }
                }

                // Applies the stored form placement for the currently selected workspace.
                UpdateStateWithoutLocation(Penguin.AppCode.Data.Workspace.SelecedtIndex, DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo);

                // A negative stored index means there is no sort. The sort key becomes the stored
                // column's Tag, and iChange is set to match the stored direction, so the next
                // header click on that column carries on the cycle from there.
                if (DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn >= 0)
                {
                    _sortName = _dgv.Columns[DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn].Tag.ToString();
                    iLastChange = DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn;
                    _dgv.IndexColumnSort = DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn;
                    _dgv.SortOrderColumn = DealingHistoryUserTemplateSetting.Instance().SortOrder;
                    if (DealingHistoryUserTemplateSetting.Instance().SortOrder == SortOrder.Ascending)
                    {
                        iChange = 1;
                        // Sorts the rows already in the grid to match the restored direction.
                        _dgv.Sort(_dgv.Columns[DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn], ListSortDirection.Ascending);
                    }
                    else if (DealingHistoryUserTemplateSetting.Instance().SortOrder == SortOrder.Descending)
                    {
                        iChange = 2;
                        _dgv.Sort(_dgv.Columns[DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn], ListSortDirection.Descending);
                    }
                    else
                    {
                        iChange = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the layout into the shared user template before the form closes. It stores the
        /// column list with widths (or every column in grid order when _totalColList is empty), the
        /// form placement, and the sorted column and its direction. LoadLayoutFromUserTemplate
        /// reads these values back.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Cleared first so that entries from an earlier close are not kept.
            DealingHistoryUserTemplateSetting.Instance().ColumnList.Clear();

            if (_totalColList != null && _totalColList.Count > 0)
            {
                DealingHistoryUserTemplateSetting.Instance().TotalColumn = _totalColumnCnt;
                foreach (string colName in _totalColList)
                {
                    DealingHistoryUserTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(colName, _dgv.Columns[colName].Width));
                }
            }
            else
            {
                DealingHistoryUserTemplateSetting.Instance().TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    DealingHistoryUserTemplateSetting.Instance().ColumnList.Add(new GridViewColumnSetting(col.Name, col.Width));
                }
            }

            DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo = Penguin.AppCode.Data.Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
            DealingHistoryUserTemplateSetting.Instance().IndexSortedColumn = _dgv.IndexColumnSort;
            DealingHistoryUserTemplateSetting.Instance().SortOrder = customDataGrid.dataGridview.SortOrderColumn;
        }

        /// <summary>
        /// Update form labels
        /// </summary>
        /// <param name="searchData">Search parameter object</param>
        private void UpdateFormLabels(SearchHistoryParas searchData)
        {
            // Builds the title and the period label from the conditions; a null argument leaves
            // both unchanged. The period label shows dates only when the duration equals
            // DURATIONTYPE_0. The condition button is moved last, because the width of the
            // auto-sized label may have changed.
            if (searchData != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(_hrsfx050001RM.GetString("HRSFX050001_0402", _culInfo)); //Search
                // The title reads: search text, duration, separator, currency pair, ":", deal
                // type, separator, sell/buy type.
                sb.Append(searchData.Duration + _rangeText + searchData.Currency + ":" + searchData.DealType + _rangeText + searchData.SellBuyType);

                this.Text = sb.ToString();
                mdiControlPanel1.Text = sb.ToString();

                if (searchData.Duration.Equals(DURATIONTYPE_0))
                {
                    sb.Length = 0;
                    sb.Append(_PeriodLabel
                           + searchData.Duration + _rangeText
                           + Common.ConvertDateTimeToString(searchData.DateTimeFrom) + _rangeText
                           + Common.ConvertDateTimeToString(searchData.DateTimeTo) + _rangeText
                           + _CPLabel + searchData.Currency + _rangeText
                           + _DLTypeLabel + searchData.DealType + _rangeText
                           + _SellByTypeLabel + searchData.SellBuyType);
                    periodLb.Text = sb.ToString();
                }
                else
                {
                    sb.Length = 0;
                    sb.Append(_PeriodLabel
                           + searchData.Duration + _rangeText
                           + _CPLabel + searchData.Currency + _rangeText
                           + _DLTypeLabel + searchData.DealType + _rangeText
                           + _SellByTypeLabel + searchData.SellBuyType);
                    periodLb.Text = sb.ToString();
                }

                sb = null;

                CalculateButtonPosition();
            }
        }

        /// <summary>
        /// Rebuilds _dataTable from the first searchCount entries of data and binds it to the grid,
        /// keeping each row's side code and side text. It then updates the page combo from
        /// totalCount and fills the totals bar from the sums held by the service. A null data list
        /// leaves everything unchanged.
        /// </summary>
        private void ProcessDataAfterSearching(ContractSearchService _service, int searchCount, int totalCount, List<ContractSearchDto> data)
        {
            if (data != null)
            {
                // Total size of data
                if (arrSellBuyCode == null)
                    arrSellBuyCode = new List<string>(searchCount);

                // arrSellBuyCode is created once and then reused; clearing it keeps its indexes in
                // line with the new rows.
                arrSellBuyCode.Clear();

                string[] arrSellBuyText = new string[searchCount];

                // Clearing removes only the rows, so the columns created by InitDataTableColumns
                // stay.
                _dataTable.Clear();

                for (int rowIndex = 0; rowIndex < searchCount; rowIndex++)
                {
                    DataRow row = _dataTable.NewRow();

                    string symbolText = Common.GetSymbolText(data[rowIndex].symbolCode);

                    row[DGV_COL0_NAME] = Common.ConvertDateTimeToString(data[rowIndex].settleExecDate);                             //EXECUTION DAY                    
                    row[DGV_COL1_NAME] = data[rowIndex].orderId;                                                                    //ORDER ID
                    row[DGV_COL2_NAME] = data[rowIndex].positionId;                                                                 //POSITION ID
                    row[DGV_COL3_NAME] = symbolText;                                                                                //SYMBOL CODE
                    row[DGV_COL4_NAME] = GetCrossOrderTypeText(data[rowIndex].straddle, _culInfo);                                 //STRADDLE
                    row[DGV_COL5_NAME] = GetOrderMethodText(data[rowIndex].orderSubId, _culInfo);                                  //ORDER SUB ID
                    row[DGV_COL6_NAME] = GetDealingTypeText(data[rowIndex].settleType, _culInfo);                                  //SETTLE TYPE                    

                    // When orderSubId parses to 2, 7 or 8, the execution condition column shows
                    // one fixed text instead of the text for orderType.
                    if (!string.IsNullOrEmpty(data[rowIndex].orderSubId) && int.Parse(data[rowIndex].orderSubId) == 2 ||
                        (!string.IsNullOrEmpty(data[rowIndex].orderSubId) && int.Parse(data[rowIndex].orderSubId) == 7 ||
                        !string.IsNullOrEmpty(data[rowIndex].orderSubId) && int.Parse(data[rowIndex].orderSubId) == 8))                //SETTLE RATE          
                        row[DGV_COL7_NAME] = _hrsfx050001RM.GetString("HRSFX050001_0256", _culInfo);
                    else
                        row[DGV_COL7_NAME] = GetExecutionConsText(data[rowIndex].orderType, _culInfo);                               //ORDER TYPE
                    // Rates are formatted according to the pair's display text.
                    row[DGV_COL8_NAME] = data[rowIndex].rate.Price2InputFormat(symbolText);                                //RATE
                    row[DGV_COL9_NAME] = new Bitmap(CommonUtility.GetBuySellImage(data[rowIndex].side));                               //Sell/Buy (IsSell)                   
                    row[DGV_COL10_NAME] = data[rowIndex].execQty;                                                                  //Execution Qty
                    row[DGV_COL11_NAME] = Common.ConvertDateTimeToString(data[rowIndex].newExecDate);                             //VALUATION DATE
                    row[DGV_COL12_NAME] = data[rowIndex].newExecRate.Price2InputFormat(symbolText);                        //NEW EXECUTION RATE
                    row[DGV_COL13_NAME] = data[rowIndex].settleExecRate.Price2InputFormat(symbolText);                     //SETTLE EXECUTION RATE
                    row[DGV_COL14_NAME] = Common.ConvertNumberToString(data[rowIndex].pipProfitLoss);                                //PIP PROFIT LOSS
                    // The yen conversion rate uses the decimal digits of the pair that converts
                    // the quote currency into JPY; see FormatYenExchange.
                    row[DGV_COL15_NAME] = FormatYenExchange(data[rowIndex].yenConvertRate, symbolText);                              //YEN CONVERT RATE
                    row[DGV_COL16_NAME] = Common.ConvertNumberToString(data[rowIndex].totalProfitLoss);                              //TOTAL PROFIT LOSS
                    row[DGV_COL17_NAME] = data[rowIndex].commission;                                                               //COMMISSION
                    row[DGV_COL18_NAME] = Common.ConvertNumberToString(data[rowIndex].swapProfitLoss);                               //SWAP PROFIT LOSS
                    row[DGV_COL19_NAME] = Common.ConvertNumberToString(data[rowIndex].settleProfitLoss);                             //SETTLE PROFIT LOSS
                    row[DGV_COL20_NAME] = data[rowIndex].channelName;                                                                //CHANNEL                       

                    _dataTable.Rows.Add(row);

                    //GET TEXT OF SELL/BUY                    
                    arrSellBuyText[rowIndex] = GetSellBuyText(data[rowIndex].side, _culInfo);
                    // Inserting at rowIndex into a list that was just cleared adds to the end, so
                    // arrSellBuyCode[i] belongs to grid row i.
                    arrSellBuyCode.Insert(rowIndex, data[rowIndex].side);

                    row = null;
                }

                // The grid binds to the filled table. Row cells exist only after binding, so the
                // Tags and row heights are set afterwards.
                _dgv.DataSource = _dataTable;
                int delta = CommonUtility.GetFontHeight() + 10;
                for (int i = 0; i < searchCount; i++)
                {
                    // The buy/sell text goes into the Tag of the image cell for the CSV export,
                    // and every row gets the font height plus 10.
                    _dgv.Rows[i].Cells[DGV_COL9_NAME].Tag = arrSellBuyText[i];
                    _dgv.Rows[i].Height = delta;
                }
                _dgv.ClearSelection();

                // Rebuilds the page ranges and turns the grid, combo and CSV button on or off.
                ProcessPagingResult(totalCount);

                string TotalExecQty = Common.ConvertNumberToString(_service.TotalExecQty);
                string TotalProfitLoss = Common.ConvertNumberToString(_service.TotalProfitLoss);
                string TotalSwapProfitLoss = Common.ConvertNumberToString(_service.TotalSwapProfitLoss);
                string TotalSettleProfitLoss = Common.ConvertNumberToString(_service.TotalSettleProfitLoss);
                string TotalPipProfitLoss = Common.ConvertNumberToString(_service.TotalPipProfitLoss);

                displayingInfoBar1.UpdateData(TotalExecQty, TotalProfitLoss, TotalSwapProfitLoss, TotalSettleProfitLoss, TotalPipProfitLoss);

                // Allows header clicks to start a sorted fetch again.
                iEnterMouseClick = 0;

                arrSellBuyText = null;
                data = null;
            }
        }

        /// <summary>
        /// Fills the page combo with 100-row ranges for the total count and turns the grid, the CSV
        /// button and the combo on or off. Zero rows gives a single "0" entry, disables the combo
        /// and the CSV button, and unbinds the grid. From 1 to 100 rows gives one range, and 250
        /// rows give 1 to 100, 101 to 200 and 201 to 250, joined with _rangeText.
        /// </summary>
        private void ProcessPagingResult(int count)
        {
            cbItemNumber.Items.Clear();

            if (count == 0)
            {
                cbItemNumber.Items.Add("0" + _cbItemLabel);
                cbItemNumber.SelectedIndex = 0;
                _pageRowIndex = 0;
                cbItemNumber.Enabled = false;
                CSVOutputBtn.Enabled = false;
                _dgv.DataSource = null;
                _dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
                _dgv.Enable = false;
            }
            else if (count <= 100)
            {
                cbItemNumber.Items.Add("1" + _rangeText + count.ToString() + _cbItemLabel);
                cbItemNumber.SelectedIndex = 0;
                cbItemNumber.Enabled = true;
                CSVOutputBtn.Enabled = true;
                _dgv.ColumnHeadersDefaultCellStyle.ForeColor = ColorTheme.currentTheme.WorkspaceTextColor;
                _dgv.Enable = true;
            }
            else if (count > 100)
            {
                int temp = count;
                int start = 1;
                int end = 0;
                // Each pass adds one full 100-row range, and the entry added after the loop ends
                // at the total. For 200 rows the loop runs once, adding 1 to 100, and the final
                // entry is 101 to 200.
                while (count > 100)
                {
                    cbItemNumber.Items.Add(start.ToString() + _rangeText + (end + 100).ToString() + _cbItemLabel);
                    start += 100;
                    end += 100;
                    count -= 100;
                }
                cbItemNumber.Items.Add(start.ToString() + _rangeText + temp.ToString() + _cbItemLabel);

                // Keeps the page chosen before when it still exists, and falls back to the first
                // page otherwise.
                if (cbItemNumber.Items.Count - 1 >= _index)
                {
                    cbItemNumber.SelectedIndex = _index;
                }
                else
                {
                    cbItemNumber.SelectedIndex = 0;
                }

                cbItemNumber.Enabled = true;
                CSVOutputBtn.Enabled = true;
                _dgv.ColumnHeadersDefaultCellStyle.ForeColor = ColorTheme.currentTheme.WorkspaceTextColor;
                _dgv.Enable = true;
            }
            // Re-enables the condition button that StartWS disabled.
            changeConditionBtn.Enabled = true;
        }

        /// <summary>
        /// Applies one comma-separated settings record from param. Field 0 is a workspace index,
        /// field 1 is the visible column count, fields 2 to 22 are name:width pairs for all 21
        /// columns, and fields 24 to 33 are the search conditions. Among the records for this
        /// form's workspace, it takes the one at the shared iFormIndex, starts a search, and then
        /// applies the columns.
        /// </summary>
        private void ProcessData(StringCollection param)
        {
            // Any exception, such as a record that is too short or a field that is not a number,
            // is swallowed, and whatever was applied before the failure stays as it is.
            try
            {
                int iLastFormIndex = 0;
                // Finds the last record for this workspace and, when no pass is in progress, the
                // first one.
                for (int i = 0; i < param.Count; i++)
                {
                    string[] tmp = param[i].Split(',');
                    if (int.Parse(tmp[0]) == Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace))
                    {
                        iLastFormIndex = i;
                        if (HRSFX050001.iFormIndex == -1)
                        {
                            HRSFX050001.iFormIndex = i;
                        }
                    }
                }

                // Example: this workspace has records at positions 1 and 2. The first form takes
                // record 1 and moves iFormIndex to 2; the second form takes record 2 and, since
                // that is the last match, sets iFormIndex back to -1 for the next pass.
                if (HRSFX050001.iFormIndex <= iLastFormIndex)
                {
                    string[] tmp = param[HRSFX050001.iFormIndex].Split(',');

                    _searchParams = new SearchHistoryParas();
                    _searchParams.Duration = tmp[24];
                    _searchParams.Duration_Code = tmp[25];
                    _searchParams.DateTimeFrom = tmp[26];
                    _searchParams.DateTimeTo = tmp[27];
                    _searchParams.Currency = tmp[28];
                    _searchParams.DealType = tmp[29];
                    _searchParams.SellBuyType = tmp[30];
                    _searchParams.Currency_Code = tmp[31];
                    _searchParams.DealType_Code = tmp[32];
                    _searchParams.SellBuyType_Code = tmp[33];
                    UpdateFormLabels(_searchParams);
                    // The search starts before the columns are rearranged, and the request runs on
                    // a worker thread.
                    StartWS();

                    _totalColumnCnt = int.Parse(tmp[1]);
                    if (_totalColList != null) _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                        col.Visible = false;

                    int iCofIndex = 0;
                    // All 21 pairs are read to fill _totalColList and set each column's order and
                    // width; for example, "Dealing_history_3:97" gives the name Dealing_history_3
                    // and a width of 97.
                    for (int j = 2; j < TOTALCOLUMNS + 2; j++)
                    {
                        string colName = tmp[j].Split(':')[0];
                        int colWidth = int.Parse(tmp[j].Split(':')[1]);                       

                        _totalColList.Add(colName);
                        _dgv.Columns[colName].DisplayIndex = iCofIndex;
                        _dgv.Columns[colName].Width = colWidth;
                        iCofIndex++;
                    }

                    // Only the first _totalColumnCnt pairs are made visible.
                    for (int j = 2; j < _totalColumnCnt + 2; j++)
                    {
                        _dgv.Columns[tmp[j].Split(':')[0]].Visible = true;
                    }

                    if (HRSFX050001.iFormIndex < iLastFormIndex)
                    {
                        HRSFX050001.iFormIndex++;
                    }
                    else
                    {
                        HRSFX050001.iFormIndex = -1;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clear existing data
        /// </summary>
        /// <param name="errorCode">Error Code that passed from server</param>
        private void ProcessWhenInvalidateCaseOrServerError(string errorCode)
        {
            // Resets paging to zero rows, shows "---" for every total, and brings back the
            // controls that were hidden during the search.
            ProcessPagingResult(0);
            displayingInfoBar1.UpdateData("---", "---", "---", "---", "---");
            DisplayControlsAfterSearching(errorCode);
        }

        /// <summary>
        /// Error code "5004" replaces the status text with a common message. Any other value shows
        /// the server time shifted by the "-5" offset, followed by _currentInfoText. The combo and
        /// the buttons that StartWS hid are shown again.
        /// </summary>
        private void DisplayControlsAfterSearching(string errorCode)
        {
            if (errorCode == "5004")
            {
                ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
                currentInfoLb.Text = rm.GetString("CMMSG_0004", _culInfo);
            }
            else
            {
                currentInfoLb.Text = Common.ConvertDateTimeAddMinusByOffSet(Login.LoginInstance().ServerDatetime, "-5") + _currentInfoText;
            }

            cbItemNumber.Visible = true;
            updateBtn.Visible = true;
            CSVOutputBtn.Visible = true;
        }

        /// <summary>
        /// Adjust buttons postion
        /// </summary>
        private void CalculateButtonPosition()
        {
            // Puts the condition button near the right edge when the form is wider than the period
            // label plus the button plus a gap, and just to the right of the label otherwise.
            // Detached example: a label at x 4 with width 400 and a button of 73 give
            // 4+400+73+8=485; at a display width of 656 the button goes to Width-73-25, and at a
            // narrower width it goes to 405. The attached case uses a gap of 10 and a right margin
            // of 10.
            if (changeConditionBtn != null)
            {
                if (!_isAttached)
                {
                    int tmpWidthButtonPosition = periodLb.Location.X + periodLb.Width + changeConditionBtn.Width + 8; // Additional 8 width
                    if (this.DisplayRectangle.Width > tmpWidthButtonPosition)
                        changeConditionBtn.Left = this.Width - changeConditionBtn.Width - 25;
                    else
                        changeConditionBtn.Left = periodLb.Location.X + periodLb.Width + 1;
                }
                else
                {
                    int tmpWidthButtonPosition = periodLb.Location.X + periodLb.Width + changeConditionBtn.Width + 10; // Additional 10 width
                    if (this.DisplayRectangle.Width > tmpWidthButtonPosition)
                        changeConditionBtn.Left = this.Width - changeConditionBtn.Width - 10;
                    else
                        changeConditionBtn.Left = periodLb.Location.X + periodLb.Width + 1;
                }
            }
        }

        /// <summary>
        /// Sets every row to the given height; the callers pass the font height plus 10.
        /// </summary>
        private void UpdateRowsHeight(int delta)
        {
            for (int i = 0; i < _dgv.RowCount; i++)
            {
                _dgv.Rows[i].Height = delta;
            }
        }

        /// <summary>
        /// Start web service
        /// </summary>
        private void StartWS()
        {
            // Greys the header, disables the grid and the condition button, shows the searching
            // text, and hides the page combo and the update and CSV buttons until the completion
            // handler restores them.
            _dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
            _dgv.Enable = false;
            changeConditionBtn.Enabled = false;
            currentInfoLb.Text = _searchingText;
            cbItemNumber.Visible = false;
            updateBtn.Visible = false;
            CSVOutputBtn.Visible = false;

            // A new BackgroundWorker is created for each request. Because it is started from the
            // UI thread, its completion handler runs on that thread and can update controls.
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgwPullApi_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPullApi_RunWorkerCompleted);
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Call async webserviece
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Background worker do work object</param>
        private void bgwPullApi_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It builds the condition DTO from _searchParams and the
            // current sort and page, posts it as JSON to URL, and puts the response in e.Result
            // for the completion handler.
            _isWSCompleted = false;
            ContractSearchService webservice = new ContractSearchService();
            Penguin.Data.ContractSearchConditionDto condition = new ContractSearchConditionDto();
            TableResultCondition tableSearchCondition = new TableResultCondition();
            string fromDate = _searchParams.DateTimeFrom;
            string toDate = _searchParams.DateTimeTo;

            // Adjusts the from and to dates in place according to the duration code.
            CommonUtility.GetChartPeriodRange(_searchParams.Duration_Code, ref fromDate, ref toDate);

            // For duration code "0" the labels are rebuilt. Invoke runs that step on the UI
            // thread, because this method runs on the worker thread.
            if (_searchParams.Duration_Code == "0")
            {
                this.Invoke(new MethodInvoker(() => UpdateFormLabels(this._searchParams)));
            }

            //SET CONDITION DTO
            condition.execDateTimeFrom = fromDate;
            condition.execDateTimeTo = toDate;
            // A code of "0" sends an empty filter for that field; the same rule applies to deal
            // type and side below.
            if (_searchParams.Currency_Code.Equals("0"))
            {
                condition.symbolCode = "";
            }
            else
            {
                condition.symbolCode = _searchParams.Currency_Code;
            }
            if (_searchParams.DealType_Code.Equals("0"))
            {
                condition.settleType = "";
            }
            else
            {
                condition.settleType = _searchParams.DealType_Code;
            }
            if (_searchParams.SellBuyType_Code.Equals("0"))
            {
                condition.side = "";
            }
            else
            {
                condition.side = _searchParams.SellBuyType_Code;
            }

            //TableConditionDTO
            tableSearchCondition.PageIndex = (_pageRowIndex + 1).ToString();
            // Pages are 100 rows, matching the ranges that ProcessPagingResult builds. The page
            // index above is one-based, so combo entry 2 asks for page 3.
            tableSearchCondition.PageRowSize = "100";
            tableSearchCondition.Sortname = _sortName;
            // The sort direction comes from the grid's SortOrderColumn and the field name from
            // _sortName.
            tableSearchCondition.Sortorder = CommonUtility.GetSortOrderText(customDataGrid.dataGridview.SortOrderColumn);
            condition.tableResultConditionDto = tableSearchCondition;

            webservice.ContractSearchConditionDto = condition;
            webservice.SessionId = PDBase.Instance().SessionId;
            // The request body is the service object, carrying the condition and session id,
            // serialized to JSON.
            String postquery = webservice.ToJson(true);

            // The call returns the response directly, so this worker thread waits until the server
            // answers.
            Penguin.Core.HTTP.PIXAPIResponse res = new Penguin.Core.HTTP.PIXAPI().WebMethod(postquery, URL);
            e.Result = res; // set result for later
        }

        /// <summary>
        /// Process when finish calling webservice
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Run worker completed object</param>
        private void bgwPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Get the result
            Penguin.Core.HTTP.PIXAPIResponse res = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            // Discards the result when the form has already closed or no response object arrived.
            if (_isFormClosed || res == null)
            {
                return;
            }
            // Status "200" parses the body. Both the row count and the total count must parse as
            // integers; otherwise the grid is cleared and MSG0501 is shown.
            if (res.sCode.Equals("200"))
            {
                ContractSearchService webservice = new ContractSearchService();
                webservice.ParseJson(res.sRespJson);
                if (webservice != null)
                {
                    int searchCount = 0;
                    int totalCount = 0;

                    try
                    {
                        searchCount = int.Parse(webservice.ContractSearchDtosCnt);
                        totalCount = int.Parse(webservice.PagingResultDto.TotalCount);
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                        ProcessWhenInvalidateCaseOrServerError(string.Empty);
                        CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "MSG0501", this);
                        return;
                    }

                    // Whether count equals 0 or not
                    if (searchCount > 0)
                    {
                        ProcessDataAfterSearching(webservice, searchCount, totalCount, webservice.ContractSearchDtos);
                        DisplayControlsAfterSearching(string.Empty);
                    }
                    else
                    {
                        // The requested page has no rows. If the page index is above 1, the search
                        // restarts from the first page; otherwise the grid is cleared.
                        // _isFirstStartWS is set so that refilling the combo does not start a
                        // fetch.
                        _isFirstStartWS = true;
                        if (_pageRowIndex > 1)
                        {
                            _pageRowIndex = 0;
                            StartWS();
                        }
                        else
                            ProcessWhenInvalidateCaseOrServerError(string.Empty);
                    }

                    iEnterMouseClick = 0;
                }
            }
            else if (res.sCode.Equals("200/Invalid session"))
            {
                // An invalid session clears the grid and shows the error text from the response.
                ProcessWhenInvalidateCaseOrServerError(string.Empty);
                CommonUtility.ShowResponseError(_culInfo, res, this);
                iEnterMouseClick = 0;
            }
            else if (res.sCode.Equals("5004"))// Clear existing data & display an error message 
            {
                // Code "5004" clears the grid and puts the common message in the status label.
                ProcessWhenInvalidateCaseOrServerError("5004");
                iEnterMouseClick = 0;
            }
            else if (!res.sCode.Equals(string.Empty))
            {
                // Any other non-empty code clears the grid and shows the server error message. An
                // empty code changes nothing, but the request is still marked as done.
                ProcessWhenInvalidateCaseOrServerError(string.Empty);
                ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));
                CommonFunction.ShowServerErrorMessage(rm.GetString("CMMSG_0005", _culInfo), "200", res.sCode, this); //Display the error message, set the connection failure flag
                iEnterMouseClick = 0;
                rm.ReleaseAllResources();
            }

            // Set last, so that combo selections made while this response was being handled do not
            // start another request.
            _isWSCompleted = true;
        }

        /// <summary>
        /// Init setting default when load setting failed
        /// </summary>
        private void InitDefaultModeWhenLoadSettingFailed()
        {
            // Builds one default record as comma-separated fields and applies it through
            // ProcessData, which reads fields by position. The record starts with workspace 0 and
            // the current column list with widths, followed by conditions from resources and the
            // server's current day from 00:00 to 23:59.
            StringBuilder param = new StringBuilder();
            param.Append(0); //at 0
            if (_totalColList != null && _totalColList.Count > 0)
            {
                // Field 1 is the visible count, and the name:width pairs follow from field 2 on.
                param.Append("," + _totalColumnCnt.ToString()); //at 1                    
                foreach (string f in _totalColList)
                {
                    param.Append("," + f + ":" + _dgv.Columns[f].Width.ToString());
                }
            }
            else
            {
                param.Append("," + TOTALCOLUMNS.ToString()); //at 1
                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    param.Append("," + col.Name + ":" + col.Width.ToString());
                }
            }

            // FORM SIZE
            param.Append("," + _hrsfx050001RM.GetString("HRSFX050001_0600", _culInfo));

            // SEARCH INFORMATION
            ResourceManager rmCommon = new ResourceManager(typeof(Penguin.Languages.HRSFX050000));
            string curDate = Common.ConvertDateTimeAddMinusByOffSet(Login.LoginInstance().ServerDatetime, "-5");
            
            param.Append("," + rmCommon.GetString("HRSFX050000_0105", _culInfo));
            param.Append("," + rmCommon.GetString("HRSFX050000_0106", _culInfo)); 
            param.Append("," + rmCommon.GetString("HRSFX050000_0300", _culInfo));
            param.Append("," + rmCommon.GetString("HRSFX050000_1102", _culInfo));
            param.Append("," + rmCommon.GetString("HRSFX050000_0105", _culInfo));

            param.Append("," + "0");
            param.Append("," + curDate + " 00:00");
            param.Append("," + curDate + " 23:59");
            param.Append("," + rmCommon.GetString("HRSFX050000_0106", _culInfo)); 
            param.Append("," + rmCommon.GetString("HRSFX050000_0300", _culInfo));
            param.Append("," + rmCommon.GetString("HRSFX050000_1102", _culInfo));

            param.Append("," + "0");
            param.Append("," + "0");
            param.Append("," + "0");

            StringCollection tmp = new StringCollection();
            tmp.Add(param.ToString());

            ProcessData(tmp);

            param = null;
            curDate = null;
            tmp = null;
            rmCommon.ReleaseAllResources();
        }

        /// <summary>
        /// Turns a numeric code string into localized text. An empty, non-numeric or unknown code
        /// gives an empty string. The other Get...Text helpers follow the same pattern.
        /// </summary>
        private string GetCrossOrderTypeText(string crossType, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(crossType))
                return "";

            string text = string.Empty;
            try
            {
                switch (int.Parse(crossType))
                {
                    case (int)Common.CrossOrderType.NORMAL:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0257", _culInfo);
                        break;
                    case (int)Common.CrossOrderType.CROSS:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0254", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        private string GetOrderMethodText(string orderType, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(orderType))
                return "";

            string text = string.Empty;
            try
            {
                // Several codes share one text: RATE and MARKET map to one resource, and
                // SETTLEMENT, ALLWAYS and SPECIFIED map to another.
                switch (int.Parse(orderType))
                {
                    case (int)Common.DisplayOrderType.RATE:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0253", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.MARKET:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0253", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.SETTLEMENT:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0250", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.ALLWAYS:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0250", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.SPECIFIED:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0250", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.IFDEREVATIOVE:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0245", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.JUMP_ODER:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0200", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.TWO_PHASE_LINE_ORDER:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0201", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.THREE_PHASE_LINE_ORDER:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0203", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.POSITION_CONFIRMATION_DEALING_ORDER:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0413", _culInfo);
                        break;
                    case (int)Common.DisplayOrderType.MULTI_POSITION_CONFIRMATION_FIX:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0295", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        /// <summary>
        /// Only the open and close codes have texts; any other code gives an empty string.
        /// </summary>
        private string GetDealingTypeText(string dealingType, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(dealingType))
                return "";


            string text = string.Empty;
            try
            {
                switch (int.Parse(dealingType))
                {
                    case (int)Common.DealingType.Open:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0170", _culInfo);
                        break;
                    case (int)Common.DealingType.Close:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0169", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        /// <summary>
        /// Each known execution type code maps to its own resource; unknown codes give an empty
        /// string.
        /// </summary>
        private string GetExecutionConsText(string exeCondition, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(exeCondition))
                return "";

            string text = string.Empty;
            try
            {
                switch (int.Parse(exeCondition))
                {
                    case (int)Common.ExecutionType.NEW_DEALING:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0168", _culInfo);
                        break;
                    case (int)Common.ExecutionType.IFD_OCO:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0190", _culInfo);
                        break;
                    case (int)Common.ExecutionType.IFD_OCO_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0187", _culInfo);
                        break;
                    case (int)Common.ExecutionType.ORDER_FOR_SB_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0211", _culInfo);
                        break;
                    case (int)Common.ExecutionType.ORDER_FOR_SM_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0208", _culInfo);
                        break;
                    case (int)Common.ExecutionType.JUMP_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0205", _culInfo);
                        break;
                    case (int)Common.ExecutionType.TWO_PHASE_LINE_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0262", _culInfo);
                        break;
                    case (int)Common.ExecutionType.THREE_PHASE_LIQUIDATION:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0259", _culInfo);
                        break;
                    case (int)Common.ExecutionType.IFDNORMAL:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0241", _culInfo);
                        break;
                    case (int)Common.ExecutionType.CONFIRMATIONOFCLOSED:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0238", _culInfo);
                        break;
                    case (int)Common.ExecutionType.CONFIRMATIONOFUNCONFIRMED:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0235", _culInfo);
                        break;
                    case (int)Common.ExecutionType.CONFIRMATIONOFCONFIRMED:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0221", _culInfo);
                        break;
                    case (int)Common.ExecutionType.RESERVATION_CANCELLATIONIFDOCO:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0217", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        /// <summary>
        /// Channel codes 1 to 9, 11 to 15 and 18 to 21 each have their own resource. Codes 10, 16
        /// and 17, and any other value, give an empty string.
        /// </summary>
        private string GetChannelText(string channelCode, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(channelCode))
                return "";

            string text = string.Empty;
            try
            {
                switch (int.Parse(channelCode))
                {
                    case 1:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_01", _culInfo);
                        break;
                    case 2:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_02", _culInfo);
                        break;
                    case 3:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_03", _culInfo);
                        break;
                    case 4:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_04", _culInfo);
                        break;
                    case 5:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_05", _culInfo);
                        break;
                    case 6:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_06", _culInfo);
                        break;
                    case 7:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_07", _culInfo);
                        break;
                    case 8:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_08", _culInfo);
                        break;
                    case 9:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_09", _culInfo);
                        break;
                    case 11:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_11", _culInfo);
                        break;
                    case 12:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_12", _culInfo);
                        break;
                    case 13:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_13", _culInfo);
                        break;
                    case 14:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_14", _culInfo);
                        break;
                    case 15:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_15", _culInfo);
                        break;
                    case 18:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_18", _culInfo);
                        break;
                    case 19:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_19", _culInfo);
                        break;
                    case 20:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_20", _culInfo);
                        break;
                    case 21:
                        text = _hrsfx050001RM.GetString("HRSFX050001_CHANNEL_21", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        /// <summary>
        /// Maps the BUY and SELL side codes to their texts. ProcessDataAfterSearching stores the
        /// result in the cell Tag for the CSV.
        /// </summary>
        private string GetSellBuyText(string side, CultureInfo _culInfo)
        {
            if (string.IsNullOrEmpty(side))
                return "";

            string text = string.Empty;
            try
            {
                switch (int.Parse(side))
                {
                    case (int)Common.SideType.BUY:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0109", _culInfo);
                        break;
                    case (int)Common.SideType.SELL:
                        text = _hrsfx050001RM.GetString("HRSFX050001_0110", _culInfo);
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return text;
        }

        /// <summary>
        /// When the pair's quote currency is JPY, returns raw with a trailing space. Otherwise it
        /// looks up the JPY pair for the quote currency in the currency master and formats raw with
        /// that pair's decimal digits: for "EUR/USD", the pair "USDJPY" with 3 digits turns "110.5"
        /// into "110.500". If no pair matches, raw comes back unchanged, and an empty input gives
        /// an empty string.
        /// </summary>
        private string FormatYenExchange(string raw, string symbolText)
        {
            if (raw.Equals(string.Empty) || symbolText.Equals(string.Empty))
                return string.Empty;

            if (symbolText.Split('/')[1].Equals("JPY"))
            {
                return raw + " ";
            }
            else
            {
                String yenPair = symbolText.Split('/')[1] + "JPY";
                String result = raw;
                var currencies = CurencyPairs.Instance().Master;

                for (var i = 0; i < currencies.Count; i++)
                {
                    if (currencies[i].SymbolText.Equals(yenPair))
                    {
                        int zero = 0;
                        int dec = int.Parse(currencies[i].DecimalEffectiveDigit);
                        // zero.ToString("f3") gives "0.000", so the format string becomes
                        // "{0:0.000}".
                        result = String.Format("{0:" + zero.ToString("f" + dec.ToString()) + "}", Double.Parse(result));
                        break;
                    }
                }

                return result;
            }
        }
        #endregion

        //====================================================
        // PUBLIC METHODS - BEGIN
        //====================================================
        public override void Tooltip(bool enable)
        {
            // Keeps the flag for panel1_MouseMove, passes it to the base form and to the column
            // dialog when one exists, and switches the print menu tooltip and the form's tooltips
            // on or off.
            _enableTooltip = enable;
            base.Tooltip(enable);

            if (_hrsfx021001 != null)
                _hrsfx021001.Tooltip(enable);

            if (enable)
            {
                toolStrip_PrintScreen.ToolTipText = _hrsfx050001RM.GetString("HRSFX050001_0601", _culInfo);
                toolTip1.Active = true;
            }
            else
            {
                toolStrip_PrintScreen.ToolTipText = string.Empty;
                toolTip1.Active = false;
            }
        }

        // Changing font size in the settings screeen
        public override void FontSize(int size)
        {
            // Sets the grid font for sizes 0 to 4 and scales the column widths from their base
            // widths by ratios of 0.86, 1, 1.2, 1.45 and 1.84. Any other size keeps the previous
            // font and ratio.
            base.FontSize(size);

            //create list column width origin
            if (aLst_ColumnWidthChange.Count > 0)
            {
                // A column whose current width differs from the width this method last set has
                // been resized by the user, so its base is recomputed by dividing by the old
                // ratio; a width of 180 at ratio 1.2 gives a base of 150.
                ArrayList aLst_tmp = new ArrayList(); //ColumnWidthTmp: change font size
                for (int i = 0; i < TOTALCOLUMNS; i++)
                {
                    aLst_tmp.Add(_dgv.Columns[i].Width.ToString());
                }
                for (int i = 0; i < aLst_ColumnWidthChange.Count; i++) //ColumnWidthChange: change font size
                {
                    if (!aLst_ColumnWidthChange[i].ToString().Equals(aLst_tmp[i].ToString()))
                    {
                        int iTmp = (int)Math.Round((int.Parse(aLst_tmp[i].ToString()) / fRatio));
                        aLst_ColumnWidthOrigin[i] = iTmp.ToString();
                    }
                }
            }

            switch (size)
            {
                case 0:
                    _dgv.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XSmall;
                    _dgv.ColumnHeadersDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XSmall;
                    _dgv.RowsDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XSmall;
                    fRatio = 0.86f;
                    break;
                case 1:
                    _dgv.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Small;
                    _dgv.ColumnHeadersDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Small;
                    _dgv.RowsDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Small;
                    fRatio = 1f;
                    break;
                case 2:
                    _dgv.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Medium;
                    _dgv.ColumnHeadersDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Medium;
                    _dgv.RowsDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Medium;
                    fRatio = 1.2f;
                    break;
                case 3:
                    _dgv.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Large;
                    _dgv.ColumnHeadersDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Large;
                    _dgv.RowsDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_Large;
                    fRatio = 1.45f;
                    break;
                case 4:
                    _dgv.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XLarge;
                    _dgv.ColumnHeadersDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XLarge;
                    _dgv.RowsDefaultCellStyle.Font = LayoutInfo.Instance().H_Deal_Grid_Font_XLarge;
                    fRatio = 1.84f;
                    break;
            }

            // The header and rows take the height of the new font plus 10.
            int delta = CommonUtility.GetFontHeight() + 10;
            if (_dgv.RowCount > 0)
            {
                _dgv.ColumnHeadersHeight = delta;
                UpdateRowsHeight(delta);
            }
            else
            {
                _dgv.ColumnHeadersHeight = delta;
            }

            try
            {
                // The new width is the base times the new ratio, rounded up; a base of 150 at size
                // 3 gives ceil(217.5) = 218.
                for (int i = 0; i < TOTALCOLUMNS; i++)
                {
                    _dgv.Columns[i].Width = (int)Math.Ceiling(int.Parse(aLst_ColumnWidthOrigin[i].ToString()) * fRatio);
                }
            }
            catch (ArgumentOutOfRangeException) { }

            // Records the widths just set, so the next call can tell which columns the user
            // changed.
            aLst_ColumnWidthChange.Clear();
            for (int i = 0; i < TOTALCOLUMNS; i++)
            {
                aLst_ColumnWidthChange.Add(_dgv.Columns[i].Width.ToString());
            }
        }
        #endregion

        #region SETTINGS
        /// <summary>
        /// Saves only when the application setting singleton exists.
        /// </summary>
        public override void SaveSetting()
        {
            if (PenguinApplicationSetting.Instance() != null)
            {
                // Save XML
                this.SaveXMLSetting();
            }
        }

        /// <summary>
        /// Adds a HistorySetting for this form to the shared list. It holds the workspace index,
        /// the column names and widths in display order with the visible count (or every column
        /// when _totalColList is empty), the title and the conditions.
        /// </summary>
        public void SaveXMLSetting()
        {
            HistorySetting obj = new HistorySetting();
            obj.WorkspaceID = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);

            if (_totalColList != null && _totalColList.Count > 0)
            {
                obj.TotalColumn = _totalColumnCnt;

                foreach (string colName in _totalColList)
                {
                    obj.ColumnList.Add(new GridViewColumnSetting(colName, _dgv.Columns[colName].Width));
                }
            }
            else
            {
                obj.TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    obj.ColumnList.Add(new GridViewColumnSetting(col.Name, col.Width));
                }                
            }

            obj.Title = this.Text;
            obj.SearchHistory = _searchParams;

            PenguinApplicationSetting.Instance().DealtHistorySettingList.Add(obj);

            // Counts these forms across the HistorySearching lists of all workspaces. When this
            // save brings iFormSaveIndex up to that count, every instance has saved, and both
            // shared counters go back to 0.
            int iCnt = 0;
            for (int i = 0; i < Penguin.AppCode.Data.Workspace.Workspaces.Count; i++)
            {
                if (Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching != null)
                    for (int j = 0; j < Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching.Count; j++)
                    {
                        if (Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching[j] is HRSFX050001)
                            iCnt++;
                    }
            }
            iFormSaveIndex++;
            if (iFormSaveIndex == iCnt)
            {
                iFormSaveIndex = 0;
                iTabZero = 0;
            }
        }

        /// <summary>
        /// Retrieving setting for save to XML
        /// </summary>
        /// <returns>HistorySetting Object</returns>
        public HistorySetting GetXMLSetting()
        {
            // Builds and adds the same record as SaveXMLSetting, after the base form's
            // SaveSetting. It also sets the sorted column index and order on that record and
            // returns it.
            base.SaveSetting();

            HistorySetting obj = new HistorySetting();
            obj.WorkspaceID = Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);

            if (_totalColList != null && _totalColList.Count > 0)
            {
                obj.TotalColumn = _totalColumnCnt;

                foreach (string colName in _totalColList)
                {
                    obj.ColumnList.Add(new GridViewColumnSetting(colName, _dgv.Columns[colName].Width));
                }
            }
            else
            {
                obj.TotalColumn = TOTALCOLUMNS;
                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    obj.ColumnList.Add(new GridViewColumnSetting(col.Name, col.Width));
                }
            }

            obj.Title = this.Text;
            obj.SearchHistory = _searchParams;

            PenguinApplicationSetting.Instance().DealtHistorySettingList.Add(obj);

            int iCnt = 0;
            for (int i = 0; i < Penguin.AppCode.Data.Workspace.Workspaces.Count; i++)
            {
                if (Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching != null)
                    for (int j = 0; j < Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching.Count; j++)
                    {
                        if (Penguin.AppCode.Data.Workspace.Workspaces[i].HistorySearching[j] is HRSFX050001)
                            iCnt++;
                    }
            }
            iFormSaveIndex++;
            if (iFormSaveIndex == iCnt)
            {
                iFormSaveIndex = 0;
                iTabZero = 0;
            }

            //for sort
            obj.IndexSortedColumn = _dgv.IndexColumnSort;
            obj.SortOrder = customDataGrid.dataGridview.SortOrderColumn;

            return obj;
        }

        /// <summary>
        /// Loads only when saved history settings exist.
        /// </summary>
        public override void LoadSetting()
        {
            if (PenguinApplicationSetting.Instance().DealtHistorySettingList != null && PenguinApplicationSetting.Instance().DealtHistorySettingList.Count > 0)
            {
                LoadXMLSetting();
            }
        }

        /// <summary>
        /// Applies the first saved setting for this form's workspace, then removes it from the
        /// shared list so that the next form in the same workspace receives the next one. Any
        /// exception is swallowed.
        /// </summary>
        private void LoadXMLSetting()
        {
            if (PenguinApplicationSetting.Instance().DealtHistorySettingList != null)
            {
                try
                {
                    HistorySetting objHistorySetting = GetSettingByWSIndex();
                    if (objHistorySetting == null) return;

                    // A currency code of "0" is replaced with the code and text of the first
                    // current currency pair.
                    if (objHistorySetting.SearchHistory.Currency_Code == "0")
                    {
                        objHistorySetting.SearchHistory.Currency_Code = CurencyPairs.Instance().Current[0].SymbolCode;
                        objHistorySetting.SearchHistory.Currency = CurencyPairs.Instance().Current[0].SymbolText;
                    }

                    _searchParams = objHistorySetting.SearchHistory;
                    {
                        if (_searchParams == null)
                        {
                            _searchParams = new SearchHistoryParas();
                        }
                        UpdateFormLabels(_searchParams);
                    }


                    // ORDER OF COLUMNS IN GRIDVIEW
                    _totalColumnCnt = objHistorySetting.TotalColumn;
                    // The column order, widths and visible count are applied the same way as in
                    // LoadLayoutFromUserTemplate.
                    if (_totalColList != null) _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                        col.Visible = false;

                    for (int i = 0; i < objHistorySetting.ColumnList.Count; i++)
                    {
                        _totalColList.Add(objHistorySetting.ColumnList[i].Name);
                        _dgv.Columns[objHistorySetting.ColumnList[i].Name].DisplayIndex = i;
                        _dgv.Columns[objHistorySetting.ColumnList[i].Name].Width = objHistorySetting.ColumnList[i].Width;
                        if (i < objHistorySetting.TotalColumn)
                        {
                            _dgv.Columns[objHistorySetting.ColumnList[i].Name].Visible = true;
                        }
                    }

                    PenguinApplicationSetting.Instance().DealtHistorySettingList.Remove(objHistorySetting);
                }
                catch (Exception)
                { }
            }

            // Resets the shared counter after the load attempt.
            iTabZero = 0;
        }

        /// <summary>
        /// Load setting from the given setting object
        /// </summary>
        /// <param name="obj">Setting of form</param>
        public void LoadXMLSetting(HistorySetting obj)
        {
            // Applies the given setting: conditions, columns and sort. It then removes the setting
            // from the shared list. A null argument only runs the base load and resets the
            // counter.
            base.LoadSetting();

            if (obj != null)
            {
                try
                {
                    if (obj.SearchHistory.Currency_Code == "0")
                    {
                        obj.SearchHistory.Currency_Code = CurencyPairs.Instance().Current[0].SymbolCode;
                        obj.SearchHistory.Currency = CurencyPairs.Instance().Current[0].SymbolText;
                    }

                    _searchParams = obj.SearchHistory;
                    if (_searchParams == null)
                    {
                        _searchParams = new SearchHistoryParas();
                    }
                    UpdateFormLabels(_searchParams);

                    // ORDER OF COLUMNS IN GRIDVIEW
                    _totalColumnCnt = obj.TotalColumn;
                    if (_totalColList != null) _totalColList.Clear();
                    foreach (DataGridViewColumn col in _dgv.Columns)
                        col.Visible = false;

                    for (int i = 0; i < obj.ColumnList.Count; i++)
                    {
                        _totalColList.Add(obj.ColumnList[i].Name);
                        _dgv.Columns[obj.ColumnList[i].Name].DisplayIndex = i;
                        _dgv.Columns[obj.ColumnList[i].Name].Width = obj.ColumnList[i].Width;
                        if (i < obj.TotalColumn)
                        {
                            _dgv.Columns[obj.ColumnList[i].Name].Visible = true;
                        }
                    }

                    //for sort
                    if (obj.IndexSortedColumn >= 0)
                    {
                        // The sort key sent to the server is the Tag of the stored column. iChange
                        // is set to 1 or 2 to match ascending or descending, so the next header
                        // click carries on the cycle.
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
                    PenguinApplicationSetting.Instance().DealtHistorySettingList.Remove(obj);
                }
                catch (Exception)
                { }
            }

            iTabZero = 0;
        }
        #endregion

        /// <summary>
        /// Marks the title bar panel as top-most.
        /// </summary>
        public void ShowTopMost()
        {
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Get setting by index of workspace
        /// </summary>
        /// <returns>Setting of form</returns>
        private HistorySetting GetSettingByWSIndex()
        {
            // Returns the first setting whose WorkspaceID equals this form's workspace index, or
            // null when there is none.
            HistorySetting setting = null;

            //Beginning to append settings
            if (PenguinApplicationSetting.Instance().DealtHistorySettingList != null)
            {
                foreach (HistorySetting s in PenguinApplicationSetting.Instance().DealtHistorySettingList)
                {
                    if (s.WorkspaceID == Penguin.AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace))
                    {
                        setting = s;
                        break;
                    }
                }
            }

            return setting;
        }

        // Print screen button
        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            // Prints a header image with the title, the period label, the status and the page
            // text, joined above an image of the grid cropped to the print size.
            int width = 0;
            int height = 0;
            int gridViewWidth = customDataGrid.dataGridview.Width;
            int gridViewHeight = customDataGrid.dataGridview.Height;
            Common.CalculatePrintSize(customDataGrid.dataGridview, ref width, ref height, false);

            // if that width is larger than real form size, we set real one for print
            if (gridViewWidth == 0)
                width = this.Width;
            else if (gridViewWidth < width)
                width = gridViewWidth;

            // When the form is shorter than the top of the grid, the grid is left out and only the
            // header image is printed.
            if (this.Height < customDataGrid.Location.Y)
                gridViewHeight = 0;
            else if (gridViewHeight < height)
                height = gridViewHeight;

            Bitmap printBmpImg = Common.CreateBitmapImageFromString(this.Text + "\r\n" + 
                periodLb.Text + "\r\n" + 
                string.Format("{0} {1}", currentInfoLb.Text, cbItemNumber.Text), 
                width, 0);

            // The grid image is drawn at full size and then cropped to the computed width and
            // height before it is joined to the header.
            if (gridViewWidth > 0 && gridViewHeight > 0)
            {
                Bitmap gvBmpImg = new Bitmap(gridViewWidth, gridViewHeight);
                customDataGrid.DrawToBitmap(gvBmpImg, new Rectangle(0, 0, gridViewWidth, gridViewHeight));
                Rectangle rect = new Rectangle(0, 0, width, height);
                Bitmap gvCroppedBmpImg = Common.CropImage(gvBmpImg, rect);

                Common.PrintImage(Common.MergeTwoImages(printBmpImg, gvCroppedBmpImg));
            }
            else
            {
                Common.PrintImage(printBmpImg);
            }
        }

        #region CONTROLS EVENT HANDLERS

        /// <summary>
        /// Resizes panel1 for the state in _isAttached, resets the row heights, and fetches again
        /// only when no request is running.
        /// </summary>
        private void AttachButton_Click(object sender, EventArgs e)
        {
            if (!_isAttached)
                panel1.Size = new System.Drawing.Size(this.Width - 22, this.Height - 63);
            else
                panel1.Size = new System.Drawing.Size(this.Width - 6, this.Height - 25);

            UpdateRowsHeight(CommonUtility.GetFontHeight() + 10);

            if (_isWSCompleted)
                StartWS();
        }

        /// <summary>
        /// Open the table setting dialog in mode 5
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void tableSetting_Click(object sender, EventArgs e)
        {
            // The dialog is created once in mode 5 and then reused. It receives the current
            // visible count and column list, and GetDisplayColList receives its result.
            if (_hrsfx021001 == null)
                _hrsfx021001 = new Dialogs.HRSFX021001(5);
            _hrsfx021001.updateCols(_totalColumnCnt, _totalColList, true);
            _hrsfx021001.PassCtrl = new Dialogs.HRSFX021001.PassControl(GetDisplayColList);
            _hrsfx021001.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            _hrsfx021001.ShowInTaskbar = false;
            _hrsfx021001.Location = CommonUtility.GetCenterLocation(this, _hrsfx021001.Bounds);
            _hrsfx021001.ShowDialog(CommonUtility.GetTopMostForm(this));
        }

        /// <summary>
        /// Open the search condition form
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void changeConditionBtn_Click(object sender, EventArgs e)
        {
            // Opens the condition form with the current conditions. On OK it takes the new
            // conditions, returns to the first page and fetches.
            using (HRSFX050000 frm = new HRSFX050000(1))
            {
                frm.SearchPara = _searchParams;
                frm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
                frm.ShowInTaskbar = false;
                if (frm.ShowDialog(CommonUtility.GetTopMostForm(this)) == System.Windows.Forms.DialogResult.OK)
                {
                    _searchParams = frm.SearchPara;
                    UpdateFormLabels(_searchParams);
                    _pageRowIndex = _index = 0;
                    StartWS();
                }
            }
        }

        /// <summary>
        /// Update data for control of form
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void updateBtn_Click(object sender, EventArgs e)
        {
            // Fetches the current page again with the same conditions and sort.
            StartWS();
        }

        /// <summary>
        /// Change index when changing combo box
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void cbItemNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the chosen page. It fetches only when no request is running and the user has
            // clicked the combo, so combo changes made in code do not fetch.
            _index = ((ComboBox)sender).SelectedIndex;
            _pageRowIndex = _index;
            if (_isWSCompleted && !_isFirstStartWS)
            {
                StartWS();
            }
        }

        /// <summary>
        /// Turn the first start flag false
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void cbItemNumber_Click(object sender, EventArgs e)
        {
            // The user's first click on the combo allows later page changes to fetch.
            _isFirstStartWS = false;
        }

        private void CSVOutputBtn_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog l_SaveFileDlg = new SaveFileDialog())
            {
                // The dialog texts use the installed UI culture, unlike the rest of the form,
                // which uses _culInfo.
                string strTitle = _hrsfx050001RM.GetString("HRSFX050001_0409", System.Globalization.CultureInfo.InstalledUICulture);
                string strFilter1 = _hrsfx050001RM.GetString("HRSFX050001_0408", System.Globalization.CultureInfo.InstalledUICulture);
                string strFilter2 = _hrsfx050001RM.GetString("HRSFX050001_0406", System.Globalization.CultureInfo.InstalledUICulture);
                // The filter is made of two resource strings joined together.
                l_SaveFileDlg.Filter = strFilter2 + strFilter1;
                l_SaveFileDlg.Title = strTitle;

                if (l_SaveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    ExportCSVFile(l_SaveFileDlg.FileName);
               }
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Disabled buttons do not show their own tooltips, so the panel finds a disabled child
            // under the cursor and shows that child's tooltip for 5 seconds, once per hover. The
            // tooltip is hidden when the cursor is over no child.
            if (_enableTooltip)
            {
                Control ctr = panel1.GetChildAtPoint(e.Location);
                if (ctr != null)
                {
                    if (!ctr.Enabled && _currentToolTipControl == null)
                    {
                        string text = toolTip1.GetToolTip(ctr);
                        {
                            int x = Cursor.Current.HotSpot.X;
                            int y = Cursor.Current.HotSpot.Y;
                            // Turn on tooltip
                            toolTip1.Show(text, ctr, x - 5, y + 25, 5000);
                            _currentToolTipControl = ctr;
                        }
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                        toolTip1.Hide(_currentToolTipControl);

                    _currentToolTipControl = null;
                }
            }

            // Also tells the grid whether its parent form is attached. In detached mode, focus
            // moves to the grid when the form itself has focus.
            if (_isAttached)
            {
                customDataGrid.dataGridview.IsParentFocus = true;
            }
            else
            {
                customDataGrid.dataGridview.IsParentFocus = false;
                if (this.Focused)
                {
                    customDataGrid.dataGridview.Focus();
                }
            }
        }

        #region GRIDVIEW CONTROL AND EVENT HANDLERS
        /// <summary>
        /// Releasing the button ends drag selection.
        /// </summary>
        private void _dgv_MouseUp(object sender, MouseEventArgs e)
        {
            _isRow = false;
        }

        /// <summary>
        /// A left-button press below the header row, with rows present, starts drag selection.
        /// </summary>
        private void _dgv_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Y > dgv.ColumnHeadersHeight && e.Button == MouseButtons.Left && dgv.RowCount > 0)
                _isRow = true;
        }

        /// <summary>
        /// During drag selection the row under the cursor becomes the only selected row. Header
        /// cells have row index -1 and are skipped.
        /// </summary>
        private void _dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_isRow)
            {
                iRowIndexScroll = e.RowIndex;
                if (e.RowIndex > -1)
                {
                    DataGridView dgv = (DataGridView)sender;
                    dgv.ClearSelection();
                    dgv.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Cycles the sort of the clicked column: the first click sets state 1, the next sets 2,
        /// and the next sets 0, which clears the sort key; clicking a different column starts again
        /// at 1. It then fetches the page. Clicks made while an earlier one is still being served
        /// are ignored.
        /// </summary>
        private void _dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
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
                            _sortName = string.Empty;
                            break;
                        default:
                            _sortName = string.Empty;
                            break;
                    }
                }
                else
                {
                    iLastChange = iColumnIndex;
                    iChange = 1;
                    _sortName = dgv.Columns[iColumnIndex].Tag.ToString();
                }

                StartWS();
            }
        }

        /// <summary>
        /// Colours the value cells of every bound row once binding is complete.
        /// </summary>
        private void _dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (((DataGridView)sender).Rows.Count > 0)
            {
                foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
                {
                    //Set color Profit Loss, Swap Profit Loss, Settles Profit Loss, Pip Profit Loss                    
                    updatePipProfitValueColor(row);
                }
            }
        }

        /// <summary>
        /// Colours the currency pair cell and picks the minus, zero or plus colour by sign for the
        /// profit and loss, settlement, swap and pip columns; empty cells keep their colour. For
        /// example, -3.5 gets the minus colour and 0 the zero colour. A failure is logged and
        /// reported as MSG0506.
        /// </summary>
        private void updatePipProfitValueColor(DataGridViewRow row)
        {
            try
            {
                //Set color Currency Pair                
                row.Cells[DGV_COL3_NAME].Style.ForeColor = this.currencyPairsTextColor;
                row.Cells[DGV_COL3_NAME].Style.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX ? this.currencyPairsTextColor : ThemeManager.GetInstance().TableSelectionTextColor;

                //Set color Profit Loss, Swap Profit Loss, Settles Profit Loss, Pip Profit Loss
                if (!string.IsNullOrEmpty(row.Cells[DGV_COL16_NAME].Value.ToString()))
                {
                    double value = double.Parse(row.Cells[DGV_COL16_NAME].Value.ToString());

                    if (value < 0)
                        row.Cells[DGV_COL16_NAME].Style.ForeColor = this.minusValueTextColor;
                    else if (value == 0)
                        row.Cells[DGV_COL16_NAME].Style.ForeColor = this.zeroValueTextColor;
                    else
                        row.Cells[DGV_COL16_NAME].Style.ForeColor = this.plusValueTextColor;

                    if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
                    {
                        // Outside the MATRIX variant, a selected cell keeps the same sign colour.
                        row.Cells[DGV_COL16_NAME].Style.SelectionForeColor = row.Cells[DGV_COL16_NAME].Style.ForeColor;
                    }
                }
                if (!string.IsNullOrEmpty(row.Cells[DGV_COL19_NAME].Value.ToString()))
                {
                    double value = double.Parse(row.Cells[DGV_COL19_NAME].Value.ToString());
                    if (value < 0)
                        row.Cells[DGV_COL19_NAME].Style.ForeColor = this.minusValueTextColor;
                    else if (value == 0)
                        row.Cells[DGV_COL19_NAME].Style.ForeColor = this.zeroValueTextColor;
                    else
                        row.Cells[DGV_COL19_NAME].Style.ForeColor = this.plusValueTextColor;

                    if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
                    {
                        row.Cells[DGV_COL19_NAME].Style.SelectionForeColor = row.Cells[DGV_COL19_NAME].Style.ForeColor;
                    }
                }
                if (!string.IsNullOrEmpty(row.Cells[DGV_COL18_NAME].Value.ToString()))
                {
                    double value = double.Parse(row.Cells[DGV_COL18_NAME].Value.ToString());
                    if (value < 0)
                        row.Cells[DGV_COL18_NAME].Style.ForeColor = this.minusValueTextColor;
                    else if (value == 0)
                        row.Cells[DGV_COL18_NAME].Style.ForeColor = this.zeroValueTextColor;
                    else
                        row.Cells[DGV_COL18_NAME].Style.ForeColor = this.plusValueTextColor;
                    if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
                    {
                        row.Cells[DGV_COL18_NAME].Style.SelectionForeColor = row.Cells[DGV_COL18_NAME].Style.ForeColor;
                    }
                }
                if (!string.IsNullOrEmpty(row.Cells[DGV_COL14_NAME].Value.ToString()))
                {
                    double value = double.Parse(row.Cells[DGV_COL14_NAME].Value.ToString());
                    if (value < 0)
                        row.Cells[DGV_COL14_NAME].Style.ForeColor = this.minusValueTextColor;
                    else if (value == 0)
                        row.Cells[DGV_COL14_NAME].Style.ForeColor = this.zeroValueTextColor;
                    else
                        row.Cells[DGV_COL14_NAME].Style.ForeColor = this.plusValueTextColor;


                    if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
                    {
                        row.Cells[DGV_COL14_NAME].Style.SelectionForeColor = row.Cells[DGV_COL14_NAME].Style.ForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                // The stack trace is logged before the message is shown.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "MSG0506", this);
            }
        }

        /// <summary>
        /// New rows start with nothing selected.
        /// </summary>
        private void _dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        /// <summary>
        /// Keeps a single row selected by clearing every other row whenever one becomes selected.
        /// </summary>
        private void _dgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.Row.Selected)
            {
                DataGridView dgv = sender as DataGridView;
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (i != e.Row.Index)
                        dgv.Rows[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// While a drag selection is active, scrolling selects the last row if a row was entered
        /// during the drag, and the first displayed row otherwise; the grid is then repainted.
        /// </summary>
        private void _dgv_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isRow)
            {
                ((DataGridView)sender).ClearSelection();
                if (iRowIndexScroll >= 0)
                {
                    ((DataGridView)sender).Rows[((DataGridView)sender).RowCount - 1].Selected = true;
                }
                else
                {
                    ((DataGridView)sender).Rows[((DataGridView)sender).FirstDisplayedScrollingRowIndex].Selected = true;
                }
                customDataGrid.Refresh();
            }
        }
        #endregion

        private void _dgv_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the condition button when the form is resized.
        /// </summary>
        private void HRSFX050001_Resize(object sender, EventArgs e)
        {
            CalculateButtonPosition();
        }

        /// <summary>
        /// Removes the colour handler and marks the form closed so that a late response is ignored.
        /// It then disposes the dialog, the table and the grid, releases the resources, and records
        /// in the default template that this form existed and where it was attached.
        /// </summary>
        private void HRSFX050001_FormClosed(object sender, FormClosedEventArgs e)
        {
            ColorSetting.RemoveEventDesignSettingSaved(new ColorSettingChangedHandler(SettingsSavingEventHandler));
            _isFormClosed = true;
            if (_hrsfx021001 != null)
            {
                _hrsfx021001.clearData();
                _hrsfx021001.Dispose();
                _hrsfx021001 = null;
            }

            if (this._dataTable != null)
            {
                this._dataTable.Dispose();
                this._dataTable = null;
            }
            if (this._dgv != null)
            {
                this._dgv.Dispose();
                this._dgv = null;
            }
            if (this._totalColList != null)
            {
                this._totalColList.Clear();
                this._totalColList = null;
            }
            this._searchParams = null;
            _hrsfx021001RM.ReleaseAllResources();
            _hrsfx050001RM.ReleaseAllResources();
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50001 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50001.FormLocation = this.AttachedLocationMDI;
        }

        /// <summary>
        /// Keeps the totals bar and message label below the grid when the panel resizes. A grid
        /// bottom of 255 puts the bar at 258, and with the bar's height of 21 the label goes to
        /// 288.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            if (displayingInfoBar1 != null && customDataGrid.Height > 0)
            {
                displayingInfoBar1.Top = customDataGrid.Bottom + MARGIN_TOP_DISPLAYING_INFO_BAR;
                this.screenMsgLb.Top = displayingInfoBar1.Bottom + MARGIN_TOP_SCREEN_MSG_LB;
            }
        }
        #endregion

        /// <summary>
        /// Read-only identifier built once in InitObjects.
        /// </summary>
        public string Guid
        {
            get
            {
                return guid;
            }
        }
    }
}
