/*
 * Shows dealing history rows in a grid and an optional profit-and-loss summary panel. Both are
 * filled by HTTP requests that run on BackgroundWorker threads, and each result is applied in its
 * completion handler on the UI thread. The constructor builds the data table, the 18 grid columns
 * and the condition combo. OnShown attaches the change handlers and starts the first grid and
 * summary requests. After that, new requests come from the condition combo, the start-time radio,
 * the summary checkbox, a 1.5-second retry timer and a 1.5-second debounce of position-list
 * notifications. Column order and visibility live in _totalColList and _totalColumnCnt, which the
 * table-setting dialog, drag-and-drop, workspace settings and the user template all read and
 * replace, while static FormIndex and FormSaveIndex are shared by every instance.
 */
#pragma warning disable CS1591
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
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using DesignSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    public partial class HRSFX050005 : MDIForm
    {
        #region Public Variables

        // for Workspace Form Saving | Setting に持っていくべき
        public static int FormIndex = -1;
        /// <summary>
        /// Shared by all instances. It is reset to 0 when FormSaveIndex wraps and at the end of
        /// both LoadXmlSetting overloads.
        /// </summary>
        public static int TabZero = 0;
        /// <summary>
        /// Shared count of save calls across the HRSFX050005 forms of all workspaces.
        /// SaveXmlSetting and GetXmlSetting each increment it and set it back to 0 once it equals
        /// the number of such forms, so with three forms it goes 1, 2, then 0.
        /// </summary>
        public static int FormSaveIndex = 0;

        #endregion

        #region Private Variables
        /// <summary>
        /// Grid text colours from ColorSetting.CurrentThemeSetting. InitColorSetting fills them
        /// before the controls exist and again whenever design settings are saved, and
        /// _dgv_CellFormatting reads them each time a cell is painted.
        /// </summary>
        private Color _currencyPairsTextColor;
        private Color _commonTextColor;
        private Color _minusValueTextColor;
        private Color _zeroValueTextColor;
        private Color _plusValueTextColor;
        /// <summary>
        /// Summary panel colours. InitColorSetting sets these five as one group, either from the
        /// theme's default model or from the current theme setting.
        /// </summary>
        private Color _summaryTextColor;
        private Color _summaryMinusValueTextColor;
        private Color _summaryZeroValueTextColor;
        private Color _summaryPlusValueTextColor;
        private Color _summaryLotNumberTextColor;

        /// <summary>
        /// Label and message texts for this form. _hrsfx021001Rm supplies the grid header texts,
        /// keyed by column name. Both managers are released in HRSFX050005_FormClosed.
        /// </summary>
        private readonly ResourceManager _hrsfx050005Rm = new ResourceManager(typeof(Penguin.Languages.HRSFX050005));
        private readonly ResourceManager _hrsfx021001Rm = new ResourceManager(typeof(Languages.HRSFX021001));
        /// <summary>
        /// Buy/sell side code of each row built by ProcessDataAfterSearching. The codes are kept in
        /// data table row order so that SettingsSavingEventHandler can rebuild the side image of
        /// row i from entry i.
        /// </summary>
        private List<string> _arrSellBuyCode;
        /// <summary>
        /// Position records that AutoUpdateDealing searches by position id or by entry order id. A
        /// matched record is removed, so it serves one order only.
        /// </summary>
        private List<PositionSearch> _receivedPositions;
        /// <summary>
        /// Retry timer, started when the grid request returns Ret1001. It is null while no retry is
        /// pending and is stopped and dropped on the other non-empty result codes.
        /// </summary>
        private Timer refreshPullTimer;
        /// <summary>
        /// Debounce timer for position-list notifications. UpdatePositionList replaces it on each
        /// notification, and PreventCallAPITimer_Tick drops it after one refetch.
        /// </summary>
        private Timer preventCallAPITimer;

        /// <summary>
        /// Selected index of cbDisplayCondition, read by bgwPullApi_DoWork on the worker thread. A
        /// value of 1 adds a 50-row page size to the request and 2 replaces the time window with
        /// the last hour; any other value sends the computed window unchanged.
        /// </summary>
        private int iChosenConditionIndex = 0;
        #endregion

        #region Private Controls Variable

        /// <summary>
        /// Placeholder instances. InitDefaultGridViewVLayout replaces every _colN with a configured
        /// column before adding them to the grid.
        /// </summary>
        private DataGridViewTextBoxColumn _col0 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col1 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col2 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col3 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col4 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col5 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col6 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col7 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col8 = new DataGridViewTextBoxColumn();

        /// <summary>
        /// Image column for the side. Its data table column is typed Bitmap in InitDataTableColumns
        /// so that binding can show the picture.
        /// </summary>
        private DataGridViewImageColumn _col9 = new DataGridViewImageColumn();

        private DataGridViewTextBoxColumn _col10 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col11 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col12 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col13 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col14 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col15 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col16 = new DataGridViewTextBoxColumn();

        private DataGridViewTextBoxColumn _col17 = new DataGridViewTextBoxColumn();

        #endregion

        #region Constants

        /// <summary>
        /// Grid column names. The same strings name the data table columns and appear in
        /// _totalColList and in saved layouts, so all of these must stay equal.
        /// </summary>
        private const string DgvCol0Name = "Dealing_history_0";

        private const string DgvCol1Name = "Dealing_history_1";

        private const string DgvCol2Name = "Dealing_history_2";

        private const string DgvCol3Name = "Dealing_history_3";

        private const string DgvCol4Name = "Dealing_history_4";

        private const string DgvCol5Name = "Dealing_history_5";

        private const string DgvCol6Name = "Dealing_history_6";

        private const string DgvCol7Name = "Dealing_history_7";

        private const string DgvCol8Name = "Dealing_history_8";

        private const string DgvCol9Name = "Dealing_history_9";

        private const string DgvCol10Name = "Dealing_history_10";

        private const string DgvCol11Name = "Dealing_history_11";

        private const string DgvCol12Name = "Dealing_history_12";

        private const string DgvCol13Name = "Dealing_history_13";

        /// <summary>
        /// The last four constants give positions 14 to 17 the names 16, 18, 14 and 19. InitObjects
        /// and InitDataTableColumns use the same sequence, so from position 14 on, a column's
        /// position and the number in its name differ.
        /// </summary>
        private const string DgvCol14Name = "Dealing_history_16";

        private const string DgvCol15Name = "Dealing_history_18";

        private const string DgvCol16Name = "Dealing_history_14";

        private const string DgvCol17Name = "Dealing_history_19";

        /// <summary>
        /// Number of grid columns. The width loops index _dgv.Columns by position from 0 to 17.
        /// LoadXmlSetting and LoadLayoutFromUserTemplate add four names to any name list shorter
        /// than this.
        /// </summary>
        private const int TotalColumns = 18;

        #endregion

        #region Resize Column With Font Size Setting Variables

        /// <summary>
        /// Column widths at font ratio 1, stored as strings and indexed by column position.
        /// FontSize multiplies them by _ratio and replaces the entry of any column the user has
        /// resized.
        /// </summary>
        private readonly ArrayList _columnWidthOrigin = new ArrayList();

        /// <summary>
        /// Widths as the last FontSize call set them. On the next call, a column whose current
        /// width differs from this entry is treated as resized and gets a new baseline.
        /// </summary>
        private readonly ArrayList _columnWidthChange = new ArrayList();

        /// <summary>
        /// Current font scale factor, from 0.86 to 1.84 as chosen in FontSize. It starts at 1 so
        /// that the designer widths recorded in the constructor serve as the ratio-1 baseline.
        /// </summary>
        private float _ratio = 1;

        #endregion

        #region Other Variables

        /// <summary>
        /// Header click state for the column in _lastChange. Repeated clicks on that column step it
        /// through 1, 2 and 0.
        /// </summary>
        private int _change;

        /// <summary>
        /// A header click registers only while this is 0. _dgv_ColumnHeaderMouseClick sets it to 1
        /// when it registers a left click.
        /// </summary>
        private int _enterMouseClick;

        /// <summary>
        /// Number of leading names in _totalColList that are visible. The names after that point
        /// are hidden columns, kept so their order is remembered.
        /// </summary>
        private int _totalColumnCnt;

        /// <summary>
        /// True from a left press below the header row until the button is released. While it is
        /// true, CellMouseEnter and Scroll move the single selection.
        /// </summary>
        private bool _isRow;

        /// <summary>
        /// Row index last entered during a drag, -1 until then. _dgv_Scroll selects the last row
        /// when this is 0 or more.
        /// </summary>
        private int _iRowIndexScroll = -1;

        private ContextMenuStrip contextMenuStripDisplayStyle;

        /// <summary>
        /// Row of the current cell at the last selection change. AutoUpdateDealing derives the row
        /// to reselect from it after inserting.
        /// </summary>
        private int _index;

        /// <summary>
        /// Index of the column whose header was last registered, -1 before any click.
        /// </summary>
        private int _lastChange = -1;

        /// <summary>
        /// Column index of the header click being handled.
        /// </summary>
        private int _columnIndex = -1;

        /// <summary>
        /// Set by Tooltip. panel1_MouseMove shows tooltips for disabled controls only while this is
        /// true.
        /// </summary>
        private bool _enableTooltip;

        /// <summary>
        /// Table-setting dialog, created on first use in tableSetting_Click and reused afterwards.
        /// Tooltip forwards to it, and FormClosed clears and disposes it.
        /// </summary>
        private Penguin.Dialogs.HRSFX021001 _hrsfx021001;
        /// <summary>
        /// Disposed and set to null in HRSFX050005_FormClosed when it is set.
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// Shortcut to customDataGrid.dataGridview, assigned in InitObjects. Nearly every later
        /// method goes through it, so nothing may use it before InitObjects runs.
        /// </summary>
        private DataGridView _dgv;

        /// <summary>
        /// Data source of the grid. Its column names equal the grid columns' DataPropertyName. Both
        /// the pull result and AutoUpdateDealing write rows into it.
        /// </summary>
        private DataTable _dataTable;

        //For tooltip
        private Control _currentToolTipControl;

        //Column List : custom table setting
        private StringCollection _totalColList;

        /// <summary>
        /// Fallback position records. AutoUpdateDealing searches them when the record taken from
        /// _receivedPositions has no ExecDateTime.
        /// </summary>
        private List<PositionSearch> _temp;
        #endregion

        /// <summary>
        /// The call order matters. Colours are read first because SetupTheme uses the summary
        /// colours. InitObjects must assign _dgv and create the table and name list before anything
        /// uses them. The width baseline is recorded only after InitDefaultGridViewVLayout has
        /// added the 18 columns.
        /// </summary>
        public HRSFX050005()
        {
            InitColorSetting();
            InitializeComponent();
            _temp = new List<PositionSearch>();
            _receivedPositions = new List<PositionSearch>();
            InitObjects();
            SetupTheme();
            SetupTooltip();
            SetFormLabels();
            InitDefaultGridViewVLayout();
            // SelectedIndex is set to 0 while no SelectedIndexChanged handler is attached yet, so
            // filling the combo starts no request.
            InitDataConditionComboBox();
            pnMain.DoubleBuffered(true);
            // Records the designer widths as the ratio-1 baseline that FontSize scales from, with
            // entry i holding column i's width.
            _columnWidthOrigin.Clear();

            for (int i = 0; i < TotalColumns; i++)
            {
                _columnWidthOrigin.Add(_dgv.Columns[i].Width.ToString(_culInfo));
            }

            //Add setting event
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

            // 注文照会で取得した建玉情報を更新
            PositionUpdateManager.PositionListChanged += UpdatePositionList;

            // The current row is tracked on every selection change so that AutoUpdateDealing can
            // reselect near it after inserting a row.
            _dgv.SelectionChanged += OnSelectionChanged;
            _dgv.CellFormatting += _dgv_CellFormatting;
            // Restores the stored start time. RadTimeSummer_CheckedChanged is attached only in
            // OnShown, so this starts no request. Checking the summer radio unchecks
            // radTimeDefault, because both radios sit in pnTop.
            radTimeSummer.Checked = MarginStatusSetting.Instance().IsStartFromSummerTime;
        }

        /// <summary>
        /// Attached in OnShown after the first requests, so combo changes made before that start
        /// nothing. Only the grid is refetched, because bgwSummarySearch_DoWork does not read the
        /// condition.
        /// </summary>
        private void CbDisplayCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            iChosenConditionIndex = cbDisplayCondition.SelectedIndex;
            StartWs();
        }

        /// <summary>
        /// Cell style: the currency pair in its own colours and font, the amounts in the colour of
        /// their sign.
        /// </summary>
        /// <param name="sender">CustomDataGridView - GridView can customize</param>
        /// <param name="e">Cell Formatting Event</param>
        private void _dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns[e.ColumnIndex] is the column being painted. Its name selects one of two
            // styling rules, and all other columns keep the row defaults. This runs for every
            // painted cell, so its work repeats on each repaint.
            string colName = _dgv.Columns[e.ColumnIndex].Name;
            if (colName == "Dealing_history_3")
            {
                // Finds the first master currency entry whose SymbolText equals the shown text.
                // Without a match, the pair gets the theme's currency pair colour.
                var search = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master
                    .Find(cur => cur.SymbolText == e.Value.ToString());
                // When an entry has both IsBold and IsItalic, bold wins. When it has neither, the
                // style stays Regular.
                var fontStyle = new FontStyle();
                fontStyle = FontStyle.Regular;
                if (search != null)
                {
                    if (search.IsChangeTextColor)
                    {
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = search.ColorTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = _currencyPairsTextColor;
                        // Under VERSION.MATRIX, selected text uses the theme manager's table
                        // selection colour. In other variants, the selection keeps the pair
                        // colour.
                        e.CellStyle.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX
                            ? _currencyPairsTextColor
                            : ThemeManager.GetInstance().TableSelectionTextColor;
                    }

                    // A custom background is applied only when the entry asks for one; otherwise
                    // the row background stays.
                    if (search.IsChangeBackgroundColor)
                    {
                        e.CellStyle.BackColor = search.ColorBackgroundColor;
                    }

                    if (search.IsBold)
                    {
                        fontStyle = FontStyle.Bold;
                    }
                    else if (search.IsItalic)
                    {
                        fontStyle = FontStyle.Italic;
                    }

                    // A new Font is built from the cell's font with the chosen style on every
                    // formatting pass of a matched cell.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);
                }
                else
                {
                    e.CellStyle.ForeColor = _currencyPairsTextColor;
                    e.CellStyle.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX
                        ? _currencyPairsTextColor
                        : ThemeManager.GetInstance().TableSelectionTextColor;
                }
            }
            else if (colName == "Dealing_history_16" || colName == "Dealing_history_18" ||
                     colName == "Dealing_history_14" || colName == "Dealing_history_19")
            {
                // The profit columns hold formatted strings, so the sign is read back by parsing.
                // For example, "-12.5" gets the minus colour, "0" the zero colour and "3" the plus
                // colour. A null value, or text that does not parse such as an empty string, gets
                // the common colour.
                double tmp;
                if (e.Value != null && double.TryParse(e.Value.ToString(), out tmp))
                {
                    if (tmp > 0)
                    {
                        e.CellStyle.ForeColor = _plusValueTextColor;
                    }
                    else if (tmp == 0)
                    {
                        e.CellStyle.ForeColor = _zeroValueTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = _minusValueTextColor;
                    }
                }
                else
                {
                    e.CellStyle.ForeColor = _commonTextColor;
                }

                // Outside VERSION.MATRIX, a selected cell keeps its sign colour. Under MATRIX, the
                // grid's themed selection colour stays.
                if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
                {
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
        }

        /// <summary>
        /// The designer places the grid below the hidden summary panel while the checkbox starts
        /// unchecked. Calling the handler directly runs its unchecked branch, which moves the grid
        /// up by pnSummary.Height + 10 and grows it by the same amount. With the designer sizes, Y
        /// goes from 84 to 23 and the height from 217 to 278. The handler is not attached until
        /// OnShown, so it has to be called by hand here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            customDataGrid.dataGridview.ParentForm = this;
            if (!chkDisplaySummary.Checked)
            {
                chkDisplaySummary_CheckedChanged(chkDisplaySummary, null);
            }

            // Sets the summer radio text to the start string the request builders use when it is
            // checked: 22:00 when IsUsedInJapan is set, 21:00 otherwise.
            if (PenguinAppConfig.Instance().IsUsedInJapan)
            {
                radTimeSummer.Text = "22:00";
            }
            else
            {
                radTimeSummer.Text = "21:00";
            }
        }

        /// <summary>
        /// The change handlers are attached here, after load, so values set on the checkbox, radio
        /// or combo before the form is shown start no request. OnSizeChanged(null) lays out the
        /// panels for the current size before the first grid and summary requests start. The combo
        /// handler is attached last.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            customDataGrid.dataGridview.EnableDragDrop();
            customDataGrid.dataGridview.AfterChangedColumnByDragDrop += _dgv_AfterChangedColumnByDragDrop;
            chkDisplaySummary.CheckedChanged += chkDisplaySummary_CheckedChanged;
            radTimeSummer.CheckedChanged += RadTimeSummer_CheckedChanged;
            OnSizeChanged(null);
            StartWs();
            StartSummaryWs();
            cbDisplayCondition.SelectedIndexChanged += CbDisplayCondition_SelectedIndexChanged;
        }

        /// <summary>
        /// After changed column by drag drop.
        /// ドラッグ&ドロップにより、カラムを並び替えた後に実行されるイベント
        /// </summary>
        /// <param name="srcIndex">Source column index.（カラムの移動前の場所)</param>
        /// <param name="srcDisplayIndex">Source display index.（在DataGridView上の移動前の場所)</param>
        /// <param name="toIndex">To index.（カラムの移動先の場所)</param>
        /// <param name="toDisplayIndex">To display index.（在DataGridView上の移動先の場所)</param>
        private void _dgv_AfterChangedColumnByDragDrop(
            int srcIndex,
            int srcDisplayIndex,
            int toIndex,
            int toDisplayIndex
        )
        {
            // Keeps _totalColList in display order after a drag. The moved name is removed, then
            // inserted at the target display index, or appended when that index is past the end.
            // For example, with A, B, C, D and A dropped at display index 2, removal gives B, C, D
            // and insertion gives B, C, A, D. _totalColumnCnt is not changed.
            string srcColName = customDataGrid.dataGridview.Columns[srcIndex].Name;
            string toColName = customDataGrid.dataGridview.Columns[toIndex].Name;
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

        /// <summary>
        /// Attached only to the summer radio, but CheckedChanged fires on both checking and
        /// unchecking, so choosing either radio refetches. Both requests restart because the start
        /// time sets the beginning of their windows. The choice is then stored in
        /// MarginStatusSetting, which the constructor reads back.
        /// </summary>
        private void RadTimeSummer_CheckedChanged(object sender, EventArgs e)
        {
            StartWs();
            StartSummaryWs();
            MarginStatusSetting.Instance().IsStartFromSummerTime = radTimeSummer.Checked;
        }

        #region Events

        /// <summary>
        /// When CurrentCell is null, _index keeps its previous value.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs args)
        {
            if (_dgv.CurrentCell != null)
            {
                _index = _dgv.CurrentCell.RowIndex;
            }
        }

        // Setting change event
        private void SettingsSavingEventHandler(object sender, EventArgs _event)
        {
            // Colours are reloaded first because every step below applies the cached fields.
            InitColorSetting();

            // Update grid foreground
            if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
            {
                _dgv.RowsDefaultCellStyle.SelectionForeColor = _commonTextColor;
            }

            _dgv.RowsDefaultCellStyle.ForeColor = _commonTextColor;
            // For each row, this resets the pip column style and the currency pair colours. For
            // rows that have a stored side code, it also sets a new side Bitmap from
            // CommonUtility.GetBuySellImage. The count check skips rows beyond the end of
            // _arrSellBuyCode.
            for (int i = 0; i < _dgv.Rows.Count; i++)
            {
                UpdatePipProfitValueColor(_dgv.Rows[i]);
                _dgv.Rows[i].Cells[DgvCol3Name].Style.ForeColor = _currencyPairsTextColor;
                _dgv.Rows[i].Cells[DgvCol3Name].Style.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX
                    ? _currencyPairsTextColor
                    : ThemeManager.GetInstance().TableSelectionTextColor;
                if (_arrSellBuyCode != null && _arrSellBuyCode.Count > i)
                {
                    _dgv.Rows[i].Cells[DgvCol9Name].Value =
                        new Bitmap(
                            CommonUtility.GetBuySellImage(
                                _arrSellBuyCode[i]
                            )
                        );
                }
            }

            // Invalidate repaints the grid, so _dgv_CellFormatting reapplies the sign and pair
            // colours using the new values.
            _dgv.Invalidate();

            // Update summary foreground
            lblTodayTotalProfitLoss.ForeColor = lblTotalCloseLot.ForeColor = lblTotalCloseProfitLoss.ForeColor =
                lblTotalNewLot.ForeColor = lblTotalPipProfitLoss.ForeColor = lblTotalSwapProfitloss.ForeColor = _summaryTextColor;
            // Recolours the value labels by sign. ChangeForeColor describes the cases it leaves
            // unchanged.
            ChangeSummaryForeColor();
        }
        /// <summary>
        /// Called before InitializeComponent and again from SettingsSavingEventHandler. It reads
        /// ColorSetting and the parent workspace theme and touches no controls.
        /// </summary>
        private void InitColorSetting()
        {
            _commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            _currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
            _minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            _zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            _plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            // When the summary text colour's Name equals this fixed text, all five summary colours
            // come from DefaultColorModels.ForTheme for the parent workspace's theme. Otherwise
            // all five come from the current theme setting.
            if (ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryTextColor.Name == "Color [A=255, R=77, G=76, B=78]")
            {
                ColorModel model = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                _summaryTextColor = model.LSAutoDealingSummaryTextColor;
                _summaryMinusValueTextColor = model.LSAutoDealingSummaryNegativePriceTextColor;
                _summaryZeroValueTextColor = model.LSAutoDealingSummaryZeroPriceTextColor;
                _summaryPlusValueTextColor = model.LSAutoDealingSummaryPlusPriceTextColor;
                _summaryLotNumberTextColor = model.LSAutoDealingSummaryLotNumberTextColor;
            }
            else
            {
                _summaryTextColor = ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryTextColor;
                _summaryMinusValueTextColor = ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryNegativePriceTextColor;
                _summaryZeroValueTextColor = ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryZeroPriceTextColor;
                _summaryPlusValueTextColor = ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryPlusPriceTextColor;
                _summaryLotNumberTextColor = ColorSetting.CurrentThemeSetting.LSAutoDealingSummaryLotNumberTextColor;
            }
        }

        /// <summary>
        /// Opens the design-setting menu just below the display-style button. The button's location
        /// is converted with this form's PointToScreen, and the button height is added to Y.
        /// </summary>
        private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
        {
            Point Screenpoint =
                PointToScreen(this.mdiControlPanel1.MenuDisplayStyleButton
                    .Location);
            Screenpoint.Y +=
                this.mdiControlPanel1.MenuDisplayStyleButton.Height;
            contextMenuStripDisplayStyle.Show(Screenpoint);
        }

        /// <summary>
        /// Builds the one-item context menu that pictureBoxDisplayStyle_Click opens. The menu is
        /// added to components, so the form's Dispose disposes it with the container.
        /// </summary>
        private void InitDisplayStyleContextMenuStrip()
        {
            ToolStripMenuItem toolStripMenuItemDesignSetting =
                new ToolStripMenuItem();
            toolStripMenuItemDesignSetting.Name =
                "toolStripMenuItemDesignSetting";
            toolStripMenuItemDesignSetting.Size =
                new System.Drawing.Size(147, 22);
            // The item text comes from the HRSFX070000 resources, through a ResourceManager
            // created just for this lookup.
            toolStripMenuItemDesignSetting.Text =
                new ResourceManager(typeof(Penguin.Languages.HRSFX070000)
                    ).GetString("toolStripMenuItemDesignSetting", _culInfo);
            toolStripMenuItemDesignSetting.Click +=
                toolStripMenuItemDesignSetting_Click;
            contextMenuStripDisplayStyle = new ContextMenuStrip(components);
            contextMenuStripDisplayStyle.Items.AddRange(
                new ToolStripItem[]
                {
                    toolStripMenuItemDesignSetting
                });
            contextMenuStripDisplayStyle.Name =
                "contextMenuStripDisplayStyle";
            contextMenuStripDisplayStyle.Size =
                new System.Drawing.Size(148, 48);
        }

        /// <summary>
        /// Workspace.Parent is cast to HRSFX002000, so the cast throws InvalidCastException when
        /// the parent is another type. The call asks for design settings of DesignType.ORDER_LIST.
        /// </summary>
        private void toolStripMenuItemDesignSetting_Click(object sender, EventArgs e)
        {
            ((HRSFX002000)Workspace.Parent).DesignSetting(
                DesignSetting.DesignType.ORDER_LIST
            );
        }
        #endregion

        #region Methods

        /// <summary>
        /// Must run before SetupTheme and InitDefaultGridViewVLayout. It assigns _dgv and creates
        /// _dataTable and _totalColList, which they and the event handlers rely on.
        /// </summary>
        private void InitObjects()
        {
            //Init context menu strip for showing into design setting
            InitDisplayStyleContextMenuStrip();

            mdiControlPanel1.ApplyLanguage(_culInfo);
            // The print item's text comes from this form's resources. Its tooltip text is switched
            // by Tooltip.
            toolStrip_PrintScreen.Text =
                _hrsfx050005Rm.GetString("toolStrip_PrintScreen", _culInfo);
            // The control panel's menu button opens settingContextMenuStrip, whose single item
            // prints the grid.
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;
            mdiControlPanel1.MenuButtonVisibile = true;
            mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
            // The display-style button opens contextMenuStripDisplayStyle, built by the call
            // above.
            mdiControlPanel1.MenuDisplayStyleButton.Click += pictureBoxDisplayStyle_Click;
            mdiControlPanel1.ApplyTheme(_theme);
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Refresh();
            // SortFlag 0 replaces the designer's value of 1.
            customDataGrid.SortFlag = 0;
            customDataGrid.imagebutton.TabStop = false;
            customDataGrid.dataGridview.IsUserMultiSelect = false;
            _dataTable = new DataTable();
            _totalColList = new StringCollection();
            _dgv = customDataGrid.dataGridview;
            // All 18 columns start visible.
            _totalColumnCnt = 18;
            // Default display order: names 0 to 13, then 16, 18, 14 and 19. This is the same
            // sequence as InitDataTableColumns and the DgvCol constants.
            for (int ind = 0; ind < _totalColumnCnt; ind++)
            {
                if (ind < 14)
                {
                    _totalColList.Add("Dealing_history_" + ind.ToString());
                }
                else if (ind == 14)
                {
                    _totalColList.Add("Dealing_history_16");
                }
                else if (ind == 15)
                {
                    _totalColList.Add("Dealing_history_18");
                }
                else if (ind == 16)
                {
                    _totalColList.Add("Dealing_history_14");
                }
                else if (ind == 17)
                {
                    _totalColList.Add("Dealing_history_19");
                }
            }

            InitDataTableColumns();

            // Grid events are attached here. SelectionChanged and CellFormatting are attached
            // later in the constructor, and the drag-and-drop and control change handlers in
            // OnShown.
            mdiControlPanel1.AttachButton.Click += AttachButton_Click;
            customDataGrid.imagebutton.Click += tableSetting_Click;
            _dgv.CellMouseEnter += _dgv_CellMouseEnter;
            _dgv.ColumnHeaderMouseClick += _dgv_ColumnHeaderMouseClick;
            _dgv.DataBindingComplete += _dgv_DataBindingComplete;
            _dgv.RowsAdded += _dgv_RowsAdded;
            _dgv.RowStateChanged += _dgv_RowStateChanged;
            _dgv.MouseDown += _dgv_MouseDown;
            _dgv.MouseUp += _dgv_MouseUp;
            _dgv.Scroll += _dgv_Scroll;
            // Applies the configured font size to pnMain and every control inside it.
            CommonUtility.ChangeFont(pnMain, PenguinAppConfig.Instance().FontSize);
        }

        /// <summary>
        /// Reads the cached colour fields, so InitColorSetting must already have run. The row
        /// selection text colour is set only outside VERSION.MATRIX; under MATRIX the grid's themed
        /// value stays.
        /// </summary>
        private void SetupTheme()
        {
            BackColor = PenguinAppConfig.Instance().COLOR_SETTING_BACKGROUND;
            customDataGrid.ApplyTheme(_theme);

            periodLb.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;
            currentInfoLb.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;

            lblBeginTime.ForeColor = chkDisplaySummary.ForeColor = radTimeDefault.ForeColor = radTimeSummer.ForeColor = lblDataCondition.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;

            lblTodayTotalProfitLoss.ForeColor = lblTotalCloseLot.ForeColor = lblTotalCloseProfitLoss.ForeColor =
                lblTotalNewLot.ForeColor = lblTotalPipProfitLoss.ForeColor = lblTotalSwapProfitloss.ForeColor = _summaryTextColor;
            ChangeSummaryForeColor();
            _dgv.RowsDefaultCellStyle.ForeColor = _commonTextColor;

            if (ProgramVariant.Current != (int)Common.VERSION.MATRIX)
            {
                _dgv.RowsDefaultCellStyle.SelectionForeColor = _commonTextColor;
            }
        }

        private void SetupTooltip()
        {
            // Sets the text for the table-setting image button. Whether it shows depends on
            // toolTip1.Active, which Tooltip sets.
            toolTip1.SetToolTip(
                customDataGrid.imagebutton,
                _hrsfx050005Rm.GetString("saveTableSetting", _culInfo)
            );
        }

        /// <summary>
        /// Columns added without a type hold strings, while the side column is typed Bitmap for the
        /// image cell. The names must match the grid columns' DataPropertyName, because
        /// AutoGenerateColumns is off and binding goes by name.
        /// </summary>
        private void InitDataTableColumns()
        {
            _dataTable.Columns.Add("Dealing_history_0");
            _dataTable.Columns.Add("Dealing_history_1");
            _dataTable.Columns.Add("Dealing_history_2");
            _dataTable.Columns.Add("Dealing_history_3");
            _dataTable.Columns.Add("Dealing_history_4");
            _dataTable.Columns.Add("Dealing_history_5");
            _dataTable.Columns.Add("Dealing_history_6");
            _dataTable.Columns.Add("Dealing_history_7");
            _dataTable.Columns.Add("Dealing_history_8");
            _dataTable.Columns.Add("Dealing_history_9", typeof(Bitmap));
            _dataTable.Columns.Add("Dealing_history_10");
            _dataTable.Columns.Add("Dealing_history_11");
            _dataTable.Columns.Add("Dealing_history_12");
            _dataTable.Columns.Add("Dealing_history_13");
            _dataTable.Columns.Add("Dealing_history_16");
            _dataTable.Columns.Add("Dealing_history_18");
            _dataTable.Columns.Add("Dealing_history_14");
            _dataTable.Columns.Add("Dealing_history_19");
        }

        /// <summary>
        /// DataPropertyName equals Name, which binds the column to the data table column of the
        /// same name. The header text is looked up in the HRSFX021001 resources under that name.
        /// Programmatic sort mode means a header click does not sort the grid by itself. Tag holds
        /// a field key string.
        /// </summary>
        private DataGridViewTextBoxColumn CreateTextBoxColumn(string columnName, int width, int minWidth, string tag)
        {
            return new DataGridViewTextBoxColumn()
            {
                Name = columnName,
                HeaderText = _hrsfx021001Rm.GetString(columnName, _culInfo),
                DataPropertyName = columnName,
                Width = width,
                MinimumWidth = minWidth,
                SortMode = DataGridViewColumnSortMode.Programmatic,
                ReadOnly = true,
                Tag = tag
            };
        }

        /// <summary>
        /// Applies the same settings as CreateTextBoxColumn, for the image column.
        /// </summary>
        private DataGridViewImageColumn CreateImageColumn(string columnName, int width, int minWidth, string tag)
        {
            return new DataGridViewImageColumn()
            {
                Name = columnName,
                HeaderText = _hrsfx021001Rm.GetString(columnName, _culInfo),
                DataPropertyName = columnName,
                Width = width,
                MinimumWidth = minWidth,
                SortMode = DataGridViewColumnSortMode.Programmatic,
                ReadOnly = true,
                Tag = tag
            };
        }

        /// <summary>
        /// With AutoGenerateColumns off, binding _dataTable adds no columns of its own. MultiSelect
        /// is on at the grid level, but _dgv_RowStateChanged keeps only one row selected. The
        /// header height is the current font size plus 10, the same rule used for rows elsewhere.
        /// </summary>
        private void InitDefaultGridViewVLayout()
        {
            customDataGrid.dataGridview.IsCellMouseEnter = true;
            customDataGrid.dataGridview.IsUserMultiSelect = false;
            _dgv.AutoGenerateColumns = false;
            _dgv.EnableHeadersVisualStyles = false;
            _dgv.MultiSelect = true;
            _dgv.ColumnHeadersHeight =
                PenguinAppConfig.Instance().CurrentFontSize() + 10;
            _dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #region Columns

            // Default widths are given at font ratio 1, and every column has a minimum width of
            // 15.
            _col0 = CreateTextBoxColumn("Dealing_history_0", 150, 15, "ContractSearchDtos_settleExecDate");
            _col1 = CreateTextBoxColumn("Dealing_history_1", 140, 15, "ContractSearchDtos_orderId");
            _col2 = CreateTextBoxColumn("Dealing_history_2", 140, 15, "ContractSearchDtos_positionId");
            _col3 = CreateTextBoxColumn("Dealing_history_3", 97, 15, "ContractSearchDtos_symbolText");
            _col4 = CreateTextBoxColumn("Dealing_history_4", 99, 15, "ContractSearchDtos_straddle_text");
            _col5 = CreateTextBoxColumn("Dealing_history_5", 99, 15, "ContractSearchDtos_orderSubId_text");
            _col6 = CreateTextBoxColumn("Dealing_history_6", 99, 15, "ContractSearchDtos_settleType_text");

            _col7 = CreateTextBoxColumn("Dealing_history_7", 99, 15, "ContractSearchDtos_orderType_text");

            _col8 = CreateTextBoxColumn("Dealing_history_8", 105, 15, "ContractSearchDtos_rate");

            _col8.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col9 = CreateImageColumn("Dealing_history_9", 71, 15, "ContractSearchDtos_side");

            _col10 = CreateTextBoxColumn("Dealing_history_10", 77, 15, "ContractSearchDtos_execQty");

            _col10.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col11 = CreateTextBoxColumn("Dealing_history_11", 140, 15, "ContractSearchDtos_newntryExecDate");

            _col12 = CreateTextBoxColumn("Dealing_history_12", 113, 15, "ContractSearchDtos_newntryExecRate");

            _col12.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col13 = CreateTextBoxColumn("Dealing_history_13", 113, 15, "ContractSearchDtos_settleExecRate");

            _col13.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col14 = CreateTextBoxColumn("Dealing_history_16", 113, 15, "ContractSearchDtos_pipProfitLoss");

            _col14.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col15 = CreateTextBoxColumn("Dealing_history_18", 113, 15, "ContractSearchDtos_swapProfitLoss");

            _col15.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col16 = CreateTextBoxColumn("Dealing_history_14", 113, 15, "ContractSearchDtos_totalProfitLoss");

            _col16.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            _col17 = CreateTextBoxColumn("Dealing_history_19", 113, 15, "ContractSearchDtos_settleProfitLoss");

            _col17.DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            #endregion Columns
            // This order fixes each column's position index. The width loops and
            // _columnWidthOrigin address columns by those positions.
            _dgv.Columns.AddRange(new DataGridViewColumn[]
            {
                _col0,
                _col1,
                _col2,
                _col3,
                _col4,
                _col5,
                _col6,
                _col7,
                _col8,
                _col9,
                _col10,
                _col11,
                _col12,
                _col13,
                _col14,
                _col15,
                _col16,
                _col17
            });
        }

        /// <summary>
        /// Callback the table-setting dialog calls through PassCtrl. Nothing happens when isChanged
        /// is false or _totalColList is null. Otherwise the old list is cleared, colList becomes
        /// _totalColList itself, colCount becomes the visible count, and the grid is reordered.
        /// </summary>
        private void GetDisplayColList(
            bool isChanged,
            int colCount,
            StringCollection colList,
            bool isChecked
        )
        {
            if (isChanged)
            {
                if (_totalColList == null)
                {
                    return;
                }

                _totalColList.Clear();
                _totalColumnCnt = colCount;
                _totalColList = colList;
                ReOrderDgvColumns(_totalColList);
            }
        }

        /// <summary>
        /// Walks every grid column slot i. The first _totalColumnCnt names in colList get display
        /// index i and are shown; the rest are hidden. colList must hold at least as many names as
        /// the grid has columns, and each name must exist in the grid. With 18 columns and a count
        /// of 12, names 0 to 11 show in list order and names 12 to 17 are hidden.
        /// </summary>
        private void ReOrderDgvColumns(StringCollection colList)
        {
            if (_dgv != null && colList != null)
            {
                int colCnt = _dgv.Columns.Count;
                for (int i = 0; i < colCnt; i++)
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

        private void SetFormLabels()
        {
            // The control panel shows the same title as the form.
            this.Text = mdiControlPanel1.Text =
                _hrsfx050005Rm.GetString("FX_HISTORY", _culInfo);
            lblSubTitle.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;
            lblSubTitle.Text = _hrsfx050005Rm.GetString("DEALING_STATUS_TITLE", _culInfo);
            lblBeginTime.Text = _hrsfx050005Rm.GetString("BeginTime", _culInfo);
            // The radio texts are fixed strings; OnLoad adjusts the summer radio afterwards.
            radTimeDefault.Text = "21:00";
            radTimeSummer.Text = "22:00";
            chkDisplaySummary.Text =
                _hrsfx050005Rm.GetString("toolStrip_ShowSummary", _culInfo);
            lblTotalNewLot.Text =
                _hrsfx050005Rm.GetString("lblTotalNewLot", _culInfo);
            lblTotalCloseLot.Text =
                _hrsfx050005Rm.GetString("lblTotalCloseLot", _culInfo);
            lblTotalPipProfitLoss.Text =
                _hrsfx050005Rm.GetString("lblTotalPipProfitLoss", _culInfo);
            lblTotalSwapProfitloss.Text =
                _hrsfx050005Rm.GetString("lblTotalSwapProfitloss", _culInfo);
            lblTotalCloseProfitLoss.Text =
                _hrsfx050005Rm.GetString("lblTotalCloseProfitLoss", _culInfo);
            lblTodayTotalProfitLoss.Text =
                _hrsfx050005Rm.GetString("lblTodayTotalProfitLoss", _culInfo);
            lblDataCondition.Text =
                _hrsfx050005Rm.GetString("lblDataCondition", _culInfo);
        }

        /// <summary>
        /// Applies one layout entry from param to the grid. The scan records in num the last entry
        /// for this workspace, and sets FormIndex to the first such entry when FormIndex is -1. The
        /// entry at FormIndex is then applied, and FormIndex moves to the next index, or back to -1
        /// once it reaches num. With matches at 1 and 3 and FormIndex at -1, entry 1 is applied and
        /// FormIndex becomes 2.
        /// </summary>
        private void ProcessData(StringCollection param)
        {
            try
            {
                int num = 0;
                for (int j = 0; j < param.Count; j++)
                {
                    // Entry format: workspace index, visible count, "name:width" pairs, then a
                    // closing text. Only entries whose first field equals this workspace's index
                    // are considered.
                    if (int.Parse(param[j].Split(',')[0]) ==
                        Workspace.Workspaces.IndexOf(Workspace))
                    {
                        num = j;
                        if (FormIndex == -1)
                        {
                            FormIndex = j;
                        }
                    }
                }

                if (FormIndex <= num)
                {
                    // Field 1 is the visible count. It sets _totalColumnCnt before the pairs are
                    // read.
                    string[] Temp = param[FormIndex].Split(',');
                    _totalColumnCnt = int.Parse(Temp[1]);
                    if (_totalColList != null)
                    {
                        _totalColList.Clear();
                    }

                    // Every column is hidden first, so columns not named in the entry stay hidden.
                    foreach (DataGridViewColumn col in _dgv.Columns)
                    {
                        col.Visible = false;
                    }

                    int visibleColumCnt = 0;
                    // Skips the two leading fields and the closing text. Each pair sets its
                    // column's display index and width. visibleColumCnt counts every pair,
                    // including one that names no grid column, so display indexes follow pair
                    // positions.
                    for (int i = 2; i < Temp.Length - 1; i++)
                    {
                        string colName = Temp[i].Split(':')[0];
                        int colWidth = int.Parse(Temp[i].Split(':')[1]);
                        if (_totalColList != null)
                        {
                            _totalColList.Add(colName);
                        }

                        DataGridViewColumn dalColumn
                            = _dgv.Columns[colName];
                        if (dalColumn != null)
                        {
                            dalColumn.DisplayIndex
                                = visibleColumCnt;
                            dalColumn.Width
                                = colWidth;
                        }

                        visibleColumCnt++;
                    }

                    // Shows the columns of the first count pairs. A count larger than the number
                    // of pairs reaches the closing text and then the end of the array, and the
                    // catch below ends the method there.
                    for (int i = 2; i < _totalColumnCnt + 2; i++)
                    {
                        DataGridViewColumn dalColumn
                            = _dgv.Columns[Temp[i].Split(':')[0]];
                        if (dalColumn != null)
                        {
                            dalColumn.Visible = true;
                        }
                    }

                    if (FormIndex < num)
                    {
                        FormIndex++;
                    }
                    else
                    {
                        FormIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets every row's height to the value passed in; the value is the height itself.
        /// </summary>
        private void UpdateRowsHeight(int delta)
        {
            for (int i = 0; i < _dgv.RowCount; i++)
            {
                _dgv.Rows[i].Height = delta;
            }
        }

        /// <summary>
        /// Builds one entry in ProcessData's format from the current layout and applies it through
        /// ProcessData. The workspace field is written as 0. When _totalColList is empty, every
        /// grid column is written with a count of 18. A listed name the grid lacks is left out. The
        /// closing field is the custom2 resource text.
        /// </summary>
        private void InitDefaultModeWhenLoadSettingFailed()
        {
            StringBuilder Temp = new StringBuilder();
            Temp.Append(0.ToString());
            if (_totalColList != null && _totalColList.Count > 0)
            {
                Temp.Append("," + _totalColumnCnt.ToString(_culInfo));
                foreach (string name in _totalColList)
                {
                    DataGridViewColumn column = _dgv.Columns[name];
                    if (column != null)
                    {
                        Temp.Append("," + name + ":" + column.Width.ToString());
                    }
                }
            }
            else
            {
                Temp.Append("," + TotalColumns.ToString(_culInfo));
                foreach (DataGridViewColumn column in _dgv.Columns)
                {
                    Temp.Append("," + column.Name + ":" + column.Width.ToString()
                    );
                }
            }

            Temp.Append("," + _hrsfx050005Rm.GetString("custom2", _culInfo));
            StringCollection param = new StringCollection();
            param.Add(Temp.ToString());
            ProcessData(param);
        }

        public override void Tooltip(bool enable)
        {
            // In addition to the base behaviour, forwards the setting to the open table-setting
            // dialog and switches toolTip1 and the print item's tip. _enableTooltip also gates the
            // tooltips in panel1_MouseMove.
            _enableTooltip = enable;
            base.Tooltip(enable);
            if (_hrsfx021001 != null)
            {
                _hrsfx021001.Tooltip(enable);
            }

            this.toolTip1.Active = enable;
            if (enable)
            {

                this.toolStrip_PrintScreen.ToolTipText =
                    _hrsfx050005Rm.GetString("toolTip_PrintScreen", _culInfo);
            }
            else
            {
                this.toolStrip_PrintScreen.ToolTipText = String.Empty;
            }
        }
        #endregion
        #region Font size

        /// <summary>
        /// Applies the font to the grid, its headers and its rows, and stores the ratio that
        /// FontSize uses to scale widths.
        /// </summary>
        private void SetUpFontSize(Font font, float ratio)
        {
            _dgv.Font = font;
            _dgv.ColumnHeadersDefaultCellStyle.Font = font;
            _dgv.RowsDefaultCellStyle.Font = font;
            _ratio = ratio;
        }

        /// <summary>
        /// Rescales column widths for a new font size in three steps. Widths the user changed since
        /// the last call get a new ratio-1 baseline. The font and ratio are then switched. Finally
        /// every width becomes its baseline times the ratio, rounded up.
        /// </summary>
        public override void FontSize(int size)
        {
            base.FontSize(size);
            #region Minus ratio

            // Skipped on the first call, when nothing has been recorded yet. A column whose width
            // differs from the recorded one gets the baseline round(width / _ratio): at ratio 1.2,
            // a column resized to 150 gets 125.
            if (_columnWidthChange.Count > 0)
            {
                ArrayList arrayListTemp = new ArrayList();
                for (int i = 0; i < TotalColumns; i++)
                {
                    arrayListTemp.Add(_dgv.Columns[i].Width.ToString(_culInfo));
                }

                for (int j = 0; j < _columnWidthChange.Count; j++)
                {
                    if (!_columnWidthChange[j].ToString().Equals(arrayListTemp[j].ToString()))
                    {
                        int temp = (int)Math.Round(int.Parse(arrayListTemp[j].ToString()) / _ratio);
                        _columnWidthOrigin[j] = temp.ToString(_culInfo);
                    }
                }
            }

            #endregion Minus ratio
            #region Change Font and save ratio

            // An unknown size changes neither the font nor the ratio, so widths are rescaled with
            // the previous ratio.
            switch (size)
            {
                case (int)PenguinAppConfig.FONT_SMALLEST:
                    SetUpFontSize(PenguinAppConfig.Instance().FONT_SETTING_SMALLEST, 0.86F);
                    break;

                case (int)PenguinAppConfig.FONT_SMALL:
                    SetUpFontSize(PenguinAppConfig.Instance().FONT_SETTING_SMALL, 1F);
                    break;

                case (int)PenguinAppConfig.FONT_NORMAL:
                    SetUpFontSize(PenguinAppConfig.Instance().FONT_SETTING_NORMAL, 1.2F);
                    break;

                case (int)PenguinAppConfig.FONT_LARGE:
                    SetUpFontSize(PenguinAppConfig.Instance().FONT_SETTING_LARGE, 1.45F);
                    break;

                case (int)PenguinAppConfig.FONT_LARGEST:
                    SetUpFontSize(PenguinAppConfig.Instance().FONT_SETTING_LARGEST, 1.84F);
                    break;
            }

            #endregion Change Font and save ratio
            #region Rows height

            // Headers and rows use the current font size plus 10.
            int defaultRowHeadersHeight = PenguinAppConfig.Instance().CurrentFontSize() + 10;
            if (_dgv.RowCount > 0)
            {
                _dgv.ColumnHeadersHeight = defaultRowHeadersHeight;
                UpdateRowsHeight(defaultRowHeadersHeight);
            }
            else
            {
                _dgv.ColumnHeadersHeight = defaultRowHeadersHeight;
            }

            #endregion Rows height
            #region Column width

            try
            {
                for (int i = 0; i < TotalColumns; i++)
                {
                    // With a baseline of 125 and FONT_LARGE (1.45), the width becomes
                    // ceiling(181.25) = 182. An out-of-range index stops the loop, and the widths
                    // already set are kept.
                    _dgv.Columns[i].Width =
                        (int)Math.Ceiling(int.Parse(_columnWidthOrigin[i].ToString()) * _ratio);
                }
            }
            catch (ArgumentOutOfRangeException) { }

            // Records the widths just set, for the next call to compare against.
            _columnWidthChange.Clear();
            for (int i = 0; i < TotalColumns; i++)
            {
                _columnWidthChange.Add(_dgv.Columns[i].Width.ToString(_culInfo));
            }

            #endregion Column width
        }

        #endregion Font size
        #region Setting

        // Save workspace settings
        public override void SaveSetting()
        {
            // Nothing is saved when PenguinApplicationSetting.Instance() returns null.
            if (PenguinApplicationSetting.Instance() != null)
            {
                SaveXmlSetting();
            }
        }

        /// <summary>
        /// Appends one AutoDealingSetting for this form to the shared AutoDealingSettingList.
        /// Columns are written in _totalColList order with their current widths. With a null or
        /// empty list, every grid column is written in grid order with a count of 18. Names the
        /// grid lacks are left out, while TotalColumn still holds _totalColumnCnt.
        /// </summary>
        public void SaveXmlSetting()
        {
            // Create settings XML object
            AutoDealingSetting SettingList = new AutoDealingSetting();

            // Set workspace ID
            SettingList.WorkspaceID = Workspace.Workspaces.IndexOf(Workspace);
            #region Column List

            // Set columns
            if (_totalColList != null && _totalColList.Count > 0)
            {
                SettingList.TotalColumn = _totalColumnCnt;
                foreach (string name in _totalColList)
                {
                    DataGridViewColumn column = _dgv.Columns[name];
                    if (column != null)
                    {
                        SettingList.ColumnList.Add(
                            new GridViewColumnSetting(
                                name,
                                column.Width
                            )
                        );
                    }
                }
            }
            else
            {
                SettingList.TotalColumn = TotalColumns;
                foreach (DataGridViewColumn column in _dgv.Columns)
                {
                    SettingList.ColumnList.Add(
                        new GridViewColumnSetting(
                            column.Name,
                            column.Width
                        )
                    );
                }
            }
            #endregion Column List

            // The checkbox, the summer radio and the condition are stored alongside the columns,
            // and LoadXmlSetting reads them back.
            SettingList.IsCheckSummary = chkDisplaySummary.Checked;
            SettingList.IsCheckSummerTime = radTimeSummer.Checked;
            // SelectedValue is the selected row's ValueText, which InitDataConditionComboBox sets
            // to 0, 1 or 2.
            SettingList.ConditionValue = int.Parse(cbDisplayCondition.SelectedValue.ToString());
            PenguinApplicationSetting.Instance().AutoDealingSettingList.Add(SettingList);
            #region Save order list setting

            // Counts every HRSFX050005 among the AutoDealing forms of all workspaces.
            int MaxOrderListCount = 0;
            for (int i = 0; i < Workspace.Workspaces.Count; i++)
            {
                if (Workspace.Workspaces[i].AutoDealing != null)
                {
                    for (int j = 0; j < Workspace.Workspaces[i].AutoDealing.Count; j++)
                    {
                        if (Workspace.Workspaces[i].AutoDealing[j] is HRSFX050005)
                        {
                            MaxOrderListCount++;
                        }
                    }
                }
            }

            // FormSaveIndex counts saves across all instances and wraps to 0 when it reaches that
            // count, which also resets TabZero.
            FormSaveIndex++;
            if (FormSaveIndex == MaxOrderListCount)
            {
                FormSaveIndex = 0;
                TabZero = 0;
            }
            #endregion Save order list setting
        }

        // Get settings xml object
        public AutoDealingSetting GetXmlSetting()
        {
            // Builds and adds the same entry as SaveXmlSetting and advances the same shared
            // counter, then returns the entry. It sets no ConditionValue, and the two flags are
            // assigned after the entry has been added to the list.
            AutoDealingSetting SettingList = new AutoDealingSetting();
            SettingList.WorkspaceID = Workspace.Workspaces.IndexOf(Workspace);
            #region Column List

            // Set columns
            if (_totalColList != null && _totalColList.Count > 0)
            {
                SettingList.TotalColumn = _totalColumnCnt;
                foreach (string name in _totalColList)
                {
                    DataGridViewColumn column = _dgv.Columns[name];
                    if (column != null)
                    {
                        SettingList.ColumnList.Add(
                            new GridViewColumnSetting(
                                name,
                                column.Width
                            )
                        );
                    }
                }
            }
            else
            {
                SettingList.TotalColumn = TotalColumns;
                foreach (DataGridViewColumn column in _dgv.Columns)
                {
                    SettingList.ColumnList.Add(
                        new GridViewColumnSetting(
                            column.Name,
                            column.Width
                        )
                    );
                }
            }
            #endregion Column List

            PenguinApplicationSetting.Instance().AutoDealingSettingList.Add(SettingList);
            #region Save order list setting

            int MaxOrderListCount = 0;
            for (int i = 0; i < Workspace.Workspaces.Count; i++)
            {
                if (Workspace.Workspaces[i].AutoDealing != null)
                {
                    for (int j = 0; j < Workspace.Workspaces[i].AutoDealing.Count; j++)
                    {
                        if (Workspace.Workspaces[i].AutoDealing[j] is HRSFX050005)
                        {
                            MaxOrderListCount++;
                        }
                    }
                }
            }

            FormSaveIndex++;
            if (FormSaveIndex == MaxOrderListCount)
            {
                FormSaveIndex = 0;
                TabZero = 0;
            }
            #endregion Save order list setting

            SettingList.IsCheckSummary = chkDisplaySummary.Checked;
            SettingList.IsCheckSummerTime = radTimeSummer.Checked;
            return SettingList;
        }

        // Load workspace from settings
        public override void LoadSetting()
        {
            // Loads only when the shared list holds at least one entry.
            if (PenguinApplicationSetting.Instance().AutoDealingSettingList != null &&
                PenguinApplicationSetting.Instance().AutoDealingSettingList.Count > 0)
            {
                LoadXmlSetting();
            }
        }

        // Initialize workspace
        private void LoadXmlSetting()
        {
            // Takes the first entry whose WorkspaceID equals this form's workspace index, applies
            // it and removes it from the shared list, so a later call for the same workspace finds
            // the next entry. Any exception ends loading silently with the layout as far as it
            // got. TabZero is reset either way.
            try
            {
                AutoDealingSetting Temp = GetSettingByWsIndex();
                if (Temp == null)
                {
                    return;
                }

                _totalColumnCnt = Temp.TotalColumn;
                if (_totalColList != null)
                {
                    _totalColList.Clear();
                }

                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    col.Visible = false;
                }

                // Each saved column gets its list position as DisplayIndex and its saved width.
                // Only the first TotalColumn of them are shown. Names the grid lacks are still
                // added to _totalColList.
                for (int columnCnt = 0;
                     columnCnt <
                     Temp.ColumnList.Count;
                     columnCnt++)
                {
                    if (_totalColList != null)
                    {
                        _totalColList.Add(Temp.ColumnList[columnCnt].Name);
                    }

                    DataGridViewColumn column;
                    column = _dgv.Columns[Temp.ColumnList[columnCnt].Name];
                    if (column != null)
                    {
                        column.DisplayIndex = columnCnt;
                        column.Width =
                            Temp.ColumnList[columnCnt].Width;
                    }

                    if (columnCnt < Temp.TotalColumn)
                    {
                        column = _dgv.Columns[Temp.ColumnList[columnCnt].Name];
                        if (column != null)
                        {
                            column.Visible = true;
                        }
                    }
                }

                // A list with fewer than 18 names gets four more, names 14, 13, 9 and 10, placed
                // right after the visible ones and shown, and the visible count rises by 4. With
                // 14 saved names and 10 visible, the four are inserted at positions 10 to 13 and
                // the count becomes 14. They are added whether or not the list already holds them.
                if (_totalColList.Count < TotalColumns)
                {
                    if (_totalColumnCnt == _totalColList.Count)
                    {
                        _totalColList.Add("Dealing_history_14");
                        _totalColList.Add("Dealing_history_13");
                        _totalColList.Add("Dealing_history_9");
                        _totalColList.Add("Dealing_history_10");
                        _dgv.Columns["Dealing_history_14"].DisplayIndex = _totalColumnCnt;
                        _dgv.Columns["Dealing_history_13"].DisplayIndex = _totalColumnCnt + 1;
                        _dgv.Columns["Dealing_history_9"].DisplayIndex = _totalColumnCnt + 2;
                        _dgv.Columns["Dealing_history_10"].DisplayIndex = _totalColumnCnt + 3;
                        _dgv.Columns["Dealing_history_14"].Visible = true;
                        _dgv.Columns["Dealing_history_13"].Visible = true;
                        _dgv.Columns["Dealing_history_9"].Visible = true;
                        _dgv.Columns["Dealing_history_10"].Visible = true;
                    }
                    else
                    {
                        _totalColList.Insert(_totalColumnCnt, "Dealing_history_14");
                        _totalColList.Insert(_totalColumnCnt + 1, "Dealing_history_13");
                        _totalColList.Insert(_totalColumnCnt + 2, "Dealing_history_9");
                        _totalColList.Insert(_totalColumnCnt + 3, "Dealing_history_10");
                        if (_dgv.Columns["Dealing_history_14"] != null)
                        {
                            _dgv.Columns["Dealing_history_14"].Visible = true;
                            _dgv.Columns["Dealing_history_14"].DisplayIndex = _totalColumnCnt;
                        }

                        if (_dgv.Columns["Dealing_history_13"] != null)
                        {
                            _dgv.Columns["Dealing_history_13"].Visible = true;
                            _dgv.Columns["Dealing_history_13"].DisplayIndex = _totalColumnCnt + 1;
                        }

                        if (_dgv.Columns["Dealing_history_9"] != null)
                        {
                            _dgv.Columns["Dealing_history_9"].Visible = true;
                            _dgv.Columns["Dealing_history_9"].DisplayIndex = _totalColumnCnt + 2;
                        }

                        if (_dgv.Columns["Dealing_history_10"] != null)
                        {
                            _dgv.Columns["Dealing_history_10"].Visible = true;
                            _dgv.Columns["Dealing_history_10"].DisplayIndex = _totalColumnCnt + 3;
                        }
                    }

                    _totalColumnCnt += 4;
                }

                // Setting Checked raises the change handlers only after OnShown has attached them.
                // pnSummary.Visible is set directly so the panel matches the checkbox even without
                // the handler.
                radTimeSummer.Checked = Temp.IsCheckSummerTime;
                chkDisplaySummary.Checked = Temp.IsCheckSummary;
                pnSummary.Visible = Temp.IsCheckSummary;
                cbDisplayCondition.SelectedValue = Temp.ConditionValue;
                // The stored value is used as the index. This works because the combo rows hold
                // the values 0, 1 and 2 in that order.
                iChosenConditionIndex = Temp.ConditionValue;
                PenguinApplicationSetting.Instance().AutoDealingSettingList.Remove(Temp);
            }
            catch (Exception ext)
            {
            }

            TabZero = 0;
        }

        /// <summary>
        /// Load workspace from settings xml object
        /// </summary>
        /// <param name="obj">Settings xml object</param>
        public void LoadXmlSetting(AutoDealingSetting obj)
        {
            // Runs the base load first, then applies obj the same way as LoadXmlSetting() but
            // without adding missing columns or restoring the condition. A null obj only resets
            // TabZero.
            base.LoadSetting();
            if (obj != null)
            {
                try
                {
                    _totalColumnCnt = obj.TotalColumn;
                    if (_totalColList != null)
                    {
                        _totalColList.Clear();
                    }

                    foreach (DataGridViewColumn col in _dgv.Columns)
                    {
                        col.Visible = false;
                    }

                    for (int columnCnt = 0;
                         columnCnt < obj.ColumnList.Count;
                         columnCnt++)
                    {
                        if (_totalColList != null)
                        {
                            _totalColList.Add(obj.ColumnList[columnCnt].Name);
                        }

                        DataGridViewColumn column;
                        column = _dgv.Columns[obj.ColumnList[columnCnt].Name];
                        if (column != null)
                        {
                            column.DisplayIndex = columnCnt;
                            column.Width =
                                obj.ColumnList[columnCnt].Width;
                        }

                        if (columnCnt < obj.TotalColumn)
                        {
                            column = _dgv.Columns[obj.ColumnList[columnCnt].Name];
                            if (column != null)
                            {
                                column.Visible = true;
                            }
                        }
                    }

                    radTimeSummer.Checked = obj.IsCheckSummerTime;
                    chkDisplaySummary.Checked = obj.IsCheckSummary;
                    pnSummary.Visible = obj.IsCheckSummary;
                    PenguinApplicationSetting.Instance().AutoDealingSettingList.Remove(obj);
                }
                catch (Exception ext)
                {
                }
            }

            TabZero = 0;
        }
        #endregion
        #region User Template

        /// <summary>
        /// LOGINの時にユーザー情報からカラム名と順番を設定する処理
        /// </summary>
        public void LoadLayoutFromUserTemplate()
        {
            // Runs only when the template singleton holds a positive visible count and at least
            // one column. The layout is applied the same way as in LoadXmlSetting. The template's
            // form info is then passed to UpdateStateWithoutLocation together with
            // Workspace.SelecedtIndex.
            if (AutoDealingHistoryUserTemplateSetting.Instance().TotalColumn > 0 &&
                AutoDealingHistoryUserTemplateSetting.Instance().ColumnList.Count > 0)
            {
                _totalColumnCnt = AutoDealingHistoryUserTemplateSetting.Instance().TotalColumn;
                if (_totalColList != null)
                {
                    _totalColList.Clear();
                }

                foreach (DataGridViewColumn col in _dgv.Columns)
                {
                    col.Visible = false;
                }

                for (int columnCnt = 0;
                     columnCnt <
                     AutoDealingHistoryUserTemplateSetting.Instance().ColumnList.
                         Count;
                     columnCnt++)
                {
                    _totalColList.Add(
                        AutoDealingHistoryUserTemplateSetting.Instance().
                            ColumnList[columnCnt].Name
                    );
                    DataGridViewColumn column
                        = _dgv.Columns[AutoDealingHistoryUserTemplateSetting.Instance().
                            ColumnList[columnCnt].Name];
                    if (column != null)
                    {
                        column.DisplayIndex = columnCnt;
                        column.Width =
                            AutoDealingHistoryUserTemplateSetting.Instance().
                                ColumnList[columnCnt].Width;
                    }

                    if (columnCnt <
                        AutoDealingHistoryUserTemplateSetting.Instance().
                            TotalColumn)
                    {
                        column = _dgv.Columns[AutoDealingHistoryUserTemplateSetting.Instance().
                            ColumnList[columnCnt].Name];
                        if (column != null)
                        {
                            column.Visible = true;
                        }
                    }
                }

                // Same rule as LoadXmlSetting for short lists, but the four names added are 16,
                // 12, 7 and 8.
                if (_totalColList.Count < TotalColumns)
                {
                    if (_totalColumnCnt == _totalColList.Count)
                    {
                        _totalColList.Add("Dealing_history_16");
                        _totalColList.Add("Dealing_history_12");
                        _totalColList.Add("Dealing_history_7");
                        _totalColList.Add("Dealing_history_8");
                        _dgv.Columns["Dealing_history_16"].DisplayIndex = _totalColumnCnt;
                        _dgv.Columns["Dealing_history_12"].DisplayIndex = _totalColumnCnt + 1;
                        _dgv.Columns["Dealing_history_7"].DisplayIndex = _totalColumnCnt + 2;
                        _dgv.Columns["Dealing_history_8"].DisplayIndex = _totalColumnCnt + 3;
                        _dgv.Columns["Dealing_history_16"].Visible = true;
                        _dgv.Columns["Dealing_history_12"].Visible = true;
                        _dgv.Columns["Dealing_history_7"].Visible = true;
                        _dgv.Columns["Dealing_history_8"].Visible = true;
                    }
                    else
                    {
                        _totalColList.Insert(_totalColumnCnt, "Dealing_history_16");
                        _totalColList.Insert(_totalColumnCnt + 1, "Dealing_history_12");
                        _totalColList.Insert(_totalColumnCnt + 2, "Dealing_history_7");
                        _totalColList.Insert(_totalColumnCnt + 3, "Dealing_history_8");
                        if (_dgv.Columns["Dealing_history_16"] != null)
                        {
                            _dgv.Columns["Dealing_history_16"].Visible = true;
                            _dgv.Columns["Dealing_history_16"].DisplayIndex = _totalColumnCnt;
                        }

                        if (_dgv.Columns["Dealing_history_12"] != null)
                        {
                            _dgv.Columns["Dealing_history_12"].Visible = true;
                            _dgv.Columns["Dealing_history_12"].DisplayIndex = _totalColumnCnt + 1;
                        }

                        if (_dgv.Columns["Dealing_history_7"] != null)
                        {
                            _dgv.Columns["Dealing_history_7"].Visible = true;
                            _dgv.Columns["Dealing_history_7"].DisplayIndex = _totalColumnCnt + 2;
                        }

                        if (_dgv.Columns["Dealing_history_8"] != null)
                        {
                            _dgv.Columns["Dealing_history_8"].Visible = true;
                            _dgv.Columns["Dealing_history_8"].DisplayIndex = _totalColumnCnt + 3;
                        }
                    }

                    _totalColumnCnt += 4;
                }

                UpdateStateWithoutLocation(
                    Workspace.SelecedtIndex,
                    AutoDealingHistoryUserTemplateSetting.Instance().AutoDealingHistoryFormInfo
                );
            }
        }
        #endregion
        #region Close
        //  Close the form, free-up resources
        protected override void OnClosing(CancelEventArgs e)
        {
            // After the base closing logic, the current layout is written to the user template.
            // The template's column list is cleared, then filled the way SaveXmlSetting fills its
            // entry, and this form's info is stored. This runs whether or not a Closing handler
            // has set e.Cancel.
            base.OnClosing(e);

            // Save the template
            Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance()
                .ColumnList.Clear();
            // A name in _totalColList that the grid lacks (from a loaded layout) is left out, as
            // SaveXmlSetting does.
            if (_totalColList != null && _totalColList.Count > 0)
            {
                Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance()
                    .TotalColumn = _totalColumnCnt;
                foreach (string name in _totalColList)
                {
                    DataGridViewColumn column = _dgv.Columns[name];
                    if (column != null)
                    {
                        Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance()
                            .ColumnList.Add(
                                new GridViewColumnSetting(
                                    name,
                                    column.Width
                                )
                            );
                    }
                }
            }
            else
            {
                Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance()
                    .TotalColumn = TotalColumns;
                foreach (DataGridViewColumn column in _dgv.Columns)
                {
                    Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance()
                        .ColumnList.Add(
                            new GridViewColumnSetting(
                                column.Name,
                                column.Width
                            )
                        );
                }
            }

            // Save the form info of this form
            Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance().AutoDealingHistoryFormInfo =
                Penguin.AppCode.Data.Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
        }
        #endregion

        public void ShowTopMost()
        {
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Returns the first entry for this form's workspace index, or null when the list is null
        /// or has no match.
        /// </summary>
        private AutoDealingSetting GetSettingByWsIndex()
        {
            AutoDealingSetting Temp = null;
            if (PenguinApplicationSetting.Instance().AutoDealingSettingList != null)
            {
                foreach (AutoDealingSetting item in PenguinApplicationSetting.Instance().AutoDealingSettingList)
                {
                    if (item.WorkspaceID == Workspace.Workspaces.IndexOf(Workspace))
                    {
                        Temp = item;
                        break;
                    }
                }
            }

            return Temp;
        }

        public void UpdateStartTimeBySetting(bool isSummerTime)
        {
            // Checking one radio unchecks the other, since both are in pnTop. When the state
            // changes and OnShown has attached the handler, the summer radio's CheckedChanged then
            // restarts both requests.
            if (isSummerTime)
            {
                radTimeSummer.Checked = true;
            }
            else
            {
                radTimeDefault.Checked = true;
            }
        }
        #region Event

        private void AttachButton_Click(object sender, EventArgs e)
        {
            // The pnMain size depends on _isAttached: Width - 22 by Height - 63 when it is false,
            // and Width - 6 by Height - 25 when it is true. Row heights are then reset to the font
            // size plus 10.
            pnMain.Size = !_isAttached
                ? new Size(Width - 22, Height - 63)
                : new Size(Width - 6, Height - 25);
            UpdateRowsHeight(PenguinAppConfig.Instance().CurrentFontSize() + 10);
        }

        /// <summary>
        /// The dialog receives the current visible count and column list. Its PassCtrl delegate is
        /// GetDisplayColList, through which a changed layout comes back. The dialog opens modally,
        /// centred on this form and owned by the top-most form.
        /// </summary>
        private void tableSetting_Click(object sender, EventArgs e)
        {
            if (_hrsfx021001 == null)
            {
                _hrsfx021001 = new Penguin.Dialogs.HRSFX021001(
                    (int)Penguin.Dialogs.HRSFX021001.FROM_SCREEN.FROM_SCREEN_DEALING_HISTORY
                );
            }

            _hrsfx021001.updateCols(_totalColumnCnt, _totalColList, true);
            _hrsfx021001.PassCtrl =
                new Penguin.Dialogs.HRSFX021001.PassControl(
                    GetDisplayColList
                );
            _hrsfx021001.StartPosition = FormStartPosition.Manual;
            _hrsfx021001.ShowInTaskbar = false;
            _hrsfx021001.Location = CommonUtility.GetCenterLocation(this, _hrsfx021001.Bounds);
            _hrsfx021001.ShowDialog(CommonUtility.GetTopMostForm(this));
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            #region Tooltip

            // A disabled control raises no mouse events of its own, so its tooltip is shown from
            // the panel's MouseMove instead. It is shown once per control for 5 seconds, offset
            // from the cursor hot spot. Moving off every child control hides it and allows the
            // next one.
            if (_enableTooltip)
            {
                Control ctrl = pnMain.GetChildAtPoint(e.Location);
                if (ctrl != null)
                {
                    if (!ctrl.Enabled && (_currentToolTipControl == null))
                    {
                        string ctrlToolTip = toolTip1.GetToolTip(ctrl);
                        if (Cursor.Current != null)
                        {
                            int x = Cursor.Current.HotSpot.X;
                            int y = Cursor.Current.HotSpot.Y;
                            toolTip1.Show(ctrlToolTip, ctrl, x - 5, y + 25, 5000);
                        }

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

            #endregion Tooltip

            // DataGridView state
            if (_isAttached)
            {
                customDataGrid.dataGridview.IsParentFocus = true;
            }
            else
            {
                customDataGrid.dataGridview.IsParentFocus = false;
                if (Focused)
                {
                    customDataGrid.dataGridview.Focus();
                }
            }
        }

        private void _dgv_MouseUp(object sender, MouseEventArgs e)
        {
            _isRow = false;
        }

        /// <summary>
        /// A left press below the header row, on a grid that has rows, starts drag selection;
        /// _dgv_MouseUp ends it.
        /// </summary>
        private void _dgv_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Y > dgv.ColumnHeadersHeight &&
                e.Button == MouseButtons.Left &&
                dgv.RowCount > 0)
            {
                _isRow = true;
            }
        }

        /// <summary>
        /// While dragging, the entered row becomes the only selected row. A header cell has
        /// RowIndex -1; it sets _iRowIndexScroll to -1 and selects nothing.
        /// </summary>
        private void _dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_isRow)
            {
                _iRowIndexScroll = e.RowIndex;
                if (e.RowIndex > -1)
                {
                    DataGridView dgv = (DataGridView)sender;
                    dgv.ClearSelection();
                    dgv.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// A registered left click on the column in _lastChange steps _change from 0 to 1, 1 to 2,
        /// or 2 to 0. A click on another column stores that column in _lastChange and sets _change
        /// to 1.
        /// </summary>
        private void _dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_enterMouseClick == 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    _columnIndex = e.ColumnIndex;
                    _enterMouseClick = 1;
                    if (_columnIndex == _lastChange)
                    {
                        switch ( _change )
                        {
                            case 0:
                                _change = 1;
                                break;

                            case 1:
                                _change = 2;
                                break;

                            case 2:
                                _change = 0;
                                break;
                        }
                    }
                    else
                    {
                        _lastChange = _columnIndex;
                        _change = 1;
                    }
                }
            }
        }

        /// <summary>
        /// After binding, each row's pip column style is reset. On display, _dgv_CellFormatting
        /// still sets that column's text colour by sign.
        /// </summary>
        private void _dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (((DataGridView)sender).Rows.Count > 0)
            {
                foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
                {
                    UpdatePipProfitValueColor(row);
                }
            }
        }

        private void UpdatePipProfitValueColor(DataGridViewRow row)
        {
            // Any exception is logged and reported through ShowErrorCodeMessage, with the
            // DataBindingComplete handler's signature as the location text.
            try
            {
                row.Cells["Dealing_history_16"].Style.ForeColor = _currencyPairsTextColor;
                row.Cells["Dealing_history_16"].Style.SelectionForeColor = ProgramVariant.Current != (int)Common.VERSION.MATRIX
                                            ? _currencyPairsTextColor
                                            : ThemeManager.GetInstance().TableSelectionTextColor;
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, PenguinAppConfig.Instance().COLORERR);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "m_dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)", this);
            }
        }

        /// <summary>
        /// Only the row at e.RowIndex gets the font-based height. When binding adds several rows at
        /// once, bgwPullApi_RunWorkerCompleted sizes the rest with UpdateRowsHeight. New rows are
        /// left unselected.
        /// </summary>
        private void _dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            _dgv.Rows[e.RowIndex].Height =
                PenguinAppConfig.Instance().CurrentFontSize() + 10;
            ((DataGridView)sender).ClearSelection();
        }

        /// <summary>
        /// Keeps a single selected row: when a row becomes selected, every other row is deselected.
        /// Each deselection raises this event again with Selected false, which does nothing.
        /// </summary>
        private void _dgv_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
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

        /// <summary>
        /// During a drag, scrolling moves the selection: to the last row once any row has been
        /// entered, otherwise to the first displayed row.
        /// </summary>
        private void _dgv_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isRow)
            {
                DataGridView dgv = (DataGridView)sender;
                dgv.ClearSelection();
                if (_iRowIndexScroll >= 0)
                {
                    dgv.Rows[dgv.RowCount - 1].Selected = true;
                }
                else
                {
                    dgv.Rows[dgv.FirstDisplayedScrollingRowIndex].Selected = true;
                }

                customDataGrid.Refresh();
            }
        }
        #endregion
        #region Freeing up resources

        /// <summary>
        /// Detaches from ColorSetting, PositionUpdateManager and OrderUpdateProcessor so their
        /// events no longer call into this form. It disposes the dialog, the table and the grid. It
        /// then records in DefaultSettingFormTemplate that the form existed, with its attached
        /// location and a size: the current Size when attached, AttachedInfo._size otherwise.
        /// </summary>
        private void HRSFX050005_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Remove setting event
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);

            if (worker != null)
            {
                worker.Dispose();
                worker = null;
            }

            if (_hrsfx021001 != null)
            {
                _hrsfx021001.clearData();
                _hrsfx021001.Dispose();
                _hrsfx021001 = null;
            }

            if (_dataTable != null)
            {
                _dataTable.Dispose();
                _dataTable = null;
            }

            if (_dgv != null)
            {
                _dgv.Dispose();
                _dgv = null;
            }

            if (_totalColList != null)
            {
                _totalColList.Clear();
                _totalColList = null;
            }

            PositionUpdateManager.PositionListChanged -=
                UpdatePositionList;
            _hrsfx021001Rm.ReleaseAllResources();
            _hrsfx050005Rm.ReleaseAllResources();
            OrderUpdateProcessor.FinishedOrdersReceived -=
                AutoUpdateDealing;

            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50005 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormLocation = AttachedLocationMDI;
            if (Attached)
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormSize = Size;
            }
            else
            {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormSize =
                    AttachedInfo._size;
            }
        }

        #endregion Freeing up resources

        #region Private Methods
        #region PULL WS

        /// <summary>
        /// Each call creates a new BackgroundWorker. The headers are greyed and the grid and
        /// condition controls disabled until bgwPullApi_RunWorkerCompleted re-enables them.
        /// </summary>
        private void StartWs()
        {
            customDataGrid.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = Color.Gray;
            EnableControl(false);
            // 別スレッドで実行する場合は、BackgroundWorker クラスを使用する
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += bgwPullApi_DoWork;
            bgw.RunWorkerCompleted += bgwPullApi_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }

        private void EnableControl(Boolean _enable)
        {
            // The summary checkbox is not in this set; StartSummaryWs and its completion handler
            // disable and enable it.
            _dgv.Enabled = _enable;
            radTimeDefault.Enabled = _enable;
            radTimeSummer.Enabled = _enable;
            lblDataCondition.Enabled = _enable;
            cbDisplayCondition.Enabled = _enable;
        }

        /// <summary>
        /// The rows carry the values 0, 1 and 2, matching the index that iChosenConditionIndex
        /// stores. Index 0 is selected while no change handler is attached.
        /// </summary>
        private void InitDataConditionComboBox()
        {
            DataTable tempTable = new DataTable();
            tempTable.Columns.Add("ValueText");
            tempTable.Columns.Add("DisplayText");
            DataRow defaultRow = tempTable.NewRow();
            defaultRow["DisplayText"] = _hrsfx050005Rm.GetString("dailyConditionText", _culInfo);
            defaultRow["ValueText"] = 0;
            tempTable.Rows.Add(defaultRow);
            defaultRow = tempTable.NewRow();
            defaultRow["ValueText"] = 1;
            defaultRow["DisplayText"] = _hrsfx050005Rm.GetString("Latest50Text", _culInfo);
            tempTable.Rows.Add(defaultRow);
            defaultRow = tempTable.NewRow();
            defaultRow["ValueText"] = 2;
            defaultRow["DisplayText"] = _hrsfx050005Rm.GetString("Latest1HourText", _culInfo);
            tempTable.Rows.Add(defaultRow);
            cbDisplayCondition.DataSource = tempTable;
            cbDisplayCondition.DisplayMember = "DisplayText";
            cbDisplayCondition.ValueMember = "ValueText";
            cbDisplayCondition.SelectedIndex = 0;
        }
        #endregion
        #region 概算損益取得
        /// <summary>
        /// The checkbox stays disabled until bgwSummarySearch_RunWorkerCompleted gets a non-null
        /// result on a form that is not disposed.
        /// </summary>
        private void StartSummaryWs()
        {
            // WS取得に失敗した際の戻るボタンの活性化
            chkDisplaySummary.Enabled = false;
            // 別スレッドで実行する場合は、BackgroundWorker クラスを使用する
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += bgwSummarySearch_DoWork;
            bgw.RunWorkerCompleted += bgwSummarySearch_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and builds the summary request. The window starts on a day
        /// chosen from the server time and the login business days, at the start time, and ends at
        /// the local time plus one hour. The response goes into e.Result for the completion
        /// handler.
        /// </summary>
        private void bgwSummarySearch_DoWork(object sender, DoWorkEventArgs e)
        {
            string pt = PenguinAppConfig.Instance().HTTP_SERVICE_ADDRESS + 
                PenguinAppConfig.Instance().LEVERAGENEPO_HTTP_SERVICE_PATH;
            // 取得条件の作成
            ProfitLossSummarySearchConditionDto con = new ProfitLossSummarySearchConditionDto();
            con.sumRange = "1"; //集計範囲
            con.symbolCode = "";
            con.cashFlowType = "";
            con.cashFlowDivision = "";

            // The server time is parsed once here; both the early-hours branch and the
            // business-day branch use the result.
            DateTime serverTime = DateTexts.Parse(Login.LoginInstance().ServerDatetime, 1);

            int year = serverTime.Year;
            int month = serverTime.Month;
            int day = DateTime.DaysInMonth(year, month);
            // The start is 22:00 only when the summer radio is checked and IsUsedInJapan is set;
            // every other case uses 21:00.
            string start = "21:00";
            bool moreInfoWhenNotTradingTime = false;
            DateTime dtNow = DateTime.Now;
            if (radTimeSummer.Checked)
            {
                if (PenguinAppConfig.Instance().IsUsedInJapan)
                {
                    start = "22:00";
                }
                else
                {
                    start = "21:00";
                }
            }

            // Before 6 local time in Japan, or before 7 elsewhere, branches that use the server
            // date start the window one day earlier.
            if (PenguinAppConfig.Instance().IsUsedInJapan)
            {
                if (DateTime.Now.Hour < 6)
                {
                    moreInfoWhenNotTradingTime = true;
                }
            }
            else
            {
                if (DateTime.Now.Hour < 7)
                {
                    moreInfoWhenNotTradingTime = true;
                }
            }

            // When BusinessDays is null, dateTimeFrom is left unset.
            if (Login.LoginInstance().BusinessDays != null)
            {
                // When a business day is missing and the server time is longer than 10 characters,
                // the window starts on the server date, one day earlier in the early hours, at the
                // start time. Otherwise it starts at Common.CutOff21hours of the local time plus
                // the start time.
                if (string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[0]) ||
                    string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[1]))
                {
                    if (!string.IsNullOrEmpty(Login.LoginInstance().ServerDatetime)
                        && Login.LoginInstance().ServerDatetime.Length > 10
                    )
                    {
                        if (moreInfoWhenNotTradingTime)
                        {
                            DateTime yesterday = serverTime.AddDays(-1);
                            con.dateTimeFrom =
                                yesterday.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + start;
                        }
                        else
                        {
                            con.dateTimeFrom =
                                serverTime.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + start;
                        }
                    }
                    else
                    {
                        con.dateTimeFrom = Common.CutOff21hours(dtNow) + " " +
                                           start;
                    }
                }
                else
                {
                    // With both business days present, a server time before the first business day
                    // gives the server date, or the day before in the early hours. Otherwise the
                    // business day itself is used. In Japan at 03:00 local time with the summer
                    // start and the server time before the business day, the window starts on the
                    // previous server date at 22:00.
                    DateTime businessDate =
                        DateTexts.Parse(
                            Login.LoginInstance().BusinessDays[0],
                            2
                        );
                    if (DateTime.Compare(serverTime, businessDate) < 0)
                    {
                        if (!moreInfoWhenNotTradingTime)
                        {
                            con.dateTimeFrom =
                                serverTime.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + start;
                        }
                        else
                        {
                            DateTime yesterday = serverTime.AddDays(-1);
                            con.dateTimeFrom =
                                yesterday.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + start;
                        }
                    }
                    else
                    {
                        con.dateTimeFrom =
                            businessDate.ToString(
                                "yyyy-MM-dd"
                            ) + " " + start;
                    }
                }
            }

            // The end is the local time plus one hour, formatted with the pattern given.
            dtNow = DateTime.Now;
            dtNow = dtNow.AddHours(1);
            con.dateTimeTo =
                dtNow.ToString(
                    "yyyy-MM-dd Hï¼š00:00"
                );
            // リクエストJSONの作成
            var request = new Penguin.Core.Data.GetProfitLossPeriodSummary()
            {
                ProfitLossSummarySearchConditionDto = con,
                SessionId = PDBase.Instance().SessionId
            };
            // The request carries the session id and is posted by PIXAPI.WebMethod to the address
            // built at the top of this method.
            string reqJson = request.ToJson(true);
            Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();
            Penguin.Core.HTTP.PIXAPIResponse getResult = http.WebMethod(reqJson, pt);
            e.Result = getResult;
        }

        private void bgwSummarySearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region 通信エラー

            // A null result or a disposed form returns before the checkbox is re-enabled.
            var getResult = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            if (getResult == null || this.IsDisposed)
            {
                return;
            }

            #endregion 通信エラー
            #region JSONの解析

            var response = new Penguin.Core.Data.GetProfitLossPeriodSummary();
            response.ParseJson(getResult.sRespJson);
            #endregion JSONの解析
            #region 取得結果欄の設定

            // On Ret200, the six value labels show the converted numbers, the summary is stored in
            // Raw and passed to AccountInfoWorker.RaiseProfitLossUpdated, and the labels are
            // recoloured. Any other code empties the labels.
            if (getResult.sCode.Equals(Penguin.Core.HTTP.HttpStatus.Ret200))
            {
                lblTotalNewLotValue.Text = Common.ConvertNumberToString(response.SearchDto.entryExecQty);
                lblTotalCloseLotValue.Text = Common.ConvertNumberToString(response.SearchDto.exitExecQty);
                lblTotalPipProfitLossValue.Text = Common.ConvertNumberToString(response.SearchDto.pipProfitLoss);
                lblTotalSwapProfitlossValue.Text = Common.ConvertNumberToString(response.SearchDto.swapProfitLoss);
                lblTotalCloseProfitLossValue.Text = Common.ConvertNumberToString(response.SearchDto.totalSettledProfitLoss);
                lblTodayTotalProfitLossValue.Text = Common.ConvertNumberToString(response.SearchDto.transactionProfitLoss);
                // 取得結果を保持する
                SearchDto saveDto = response.SearchDto;
                Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = saveDto;
                AccountInfoWorker.Instance().RaiseProfitLossUpdated(saveDto);
                ChangeSummaryForeColor();
            }
            else
            {
                lblTotalNewLotValue.Text = "";
                lblTotalCloseLotValue.Text = "";
                lblTotalPipProfitLossValue.Text = "";
                lblTotalSwapProfitlossValue.Text = "";
                lblTotalCloseProfitLossValue.Text = "";
                lblTodayTotalProfitLossValue.Text = "";
            }

            #endregion 取得結果欄の設定
            chkDisplaySummary.Enabled = true;
        }

        /// <summary>
        /// The lot labels take the fixed lot colour; the four profit labels are coloured by sign.
        /// </summary>
        private void ChangeSummaryForeColor()
        {
            // Change Lot number text color
            lblTotalNewLotValue.ForeColor = _summaryLotNumberTextColor;
            lblTotalCloseLotValue.ForeColor = _summaryLotNumberTextColor;
            // Change PipProfitLoss text color
            ChangeForeColor(lblTotalPipProfitLossValue);
            ChangeForeColor(lblTotalSwapProfitlossValue);
            ChangeForeColor(lblTotalCloseProfitLossValue);
            ChangeForeColor(lblTodayTotalProfitLossValue);
        }

        private void ChangeForeColor(Label label)
        {
            // Empty text and exactly "0" leave the colour unchanged. "0.00" parses to zero and
            // gets the zero colour, "-3.5" gets the minus colour and "12" the plus colour. Text
            // that double.Parse rejects under the current culture also leaves the colour
            // unchanged.
            if (!string.IsNullOrEmpty(label.Text) && !label.Text.Equals("0"))
            {
                try
                {
                    if (double.Parse(label.Text) < 0)
                    {
                        label.ForeColor = _summaryMinusValueTextColor;
                    }
                    else if (double.Parse(label.Text) > 0)
                    {
                        label.ForeColor = _summaryPlusValueTextColor;
                    }
                    else
                    {
                        label.ForeColor = _summaryZeroValueTextColor;
                    }
                }
                catch (Exception e)
                {
                    // Do nothing
                }
            }
        }
        #endregion
        //------------------------------------------------------------------------------
        // PULL通信（BackgroundWorker）：完了
        //------------------------------------------------------------------------------
        private void bgwPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region 通信エラー

            // A null result or a disposed form returns before EnableControl(true), so the controls
            // stay disabled.
            var getResult = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
            if (getResult == null || this.IsDisposed)
            {
                return;
            }

            #endregion 通信エラー
            #region JSONの解析

            // 実行結果(JSON形式)の解析
            var response = new Penguin.Data.ContractSearchService();
            response.ParseJson(getResult.sRespJson);

            #endregion JSONの解析
            #region ポジション

            // Ret200 stops any retry timer and fills the grid. Ret1002 stops the timer and shows
            // the response error. Ret1001 starts or re-enables a 1.5-second retry. Any other
            // non-empty code stops the retry and shows a server error. An empty code changes
            // nothing except re-enabling the controls below.
            if (getResult.sCode.Equals(Penguin.Core.HTTP.HttpStatus.Ret200))
            {
                // タイマー stop
                if (refreshPullTimer != null)
                {
                    refreshPullTimer.Stop();
                    refreshPullTimer = null;
                }

                int searchDtoCount;
                try
                {
                    // A count that does not parse is logged and reported, and the method returns
                    // with the controls still disabled.
                    searchDtoCount =
                        int.Parse(response.ContractSearchDtosCnt);
                }
                catch (Exception ex)
                {
                    CommonUtility.WriteLog(ex.StackTrace, PenguinAppConfig.Instance().COLORERR);
                    CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "m_bgwPullApi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)", this);
                    return;
                }

                // When there are rows, the table is rebuilt and the headers return to their normal
                // colour. When there are none, the table is only cleared and the headers stay grey
                // from StartWs.
                if (searchDtoCount > 0)
                {
                    ProcessDataAfterSearching(
                        searchDtoCount,
                        response.ContractSearchDtos
                    );

                    customDataGrid.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;
                }
                else
                {
                    _dataTable.Clear();
                }

                customDataGrid.dataGridview.Enabled = true;
                // Binding is reassigned after each result, then the current cell is cleared, the
                // selection removed and the rows sized to the font size plus 10.
                _dgv.DataSource = _dataTable;
                _dgv.CurrentCell = null;
                _dgv.ClearSelection();
                int delta = PenguinAppConfig.Instance().CurrentFontSize() + 10;
                UpdateRowsHeight(delta);
            }
            else if (getResult.sCode.Equals(Penguin.Core.HTTP.HttpStatus.Ret1002))
            {
                // タイマー stop
                if (refreshPullTimer != null)
                {
                    refreshPullTimer.Stop();
                    refreshPullTimer = null;
                }

                CommonUtility.ShowResponseError(_culInfo, getResult, this);
            }
            else if (getResult.sCode.Equals(Penguin.Core.HTTP.HttpStatus.Ret1001))
            {
                // タイマー 起動／再設定
                if (refreshPullTimer == null)
                {
                    // One timer is kept and re-enabled on later Ret1001 results. Each tick
                    // disables it, so it fires once per enable.
                    refreshPullTimer = new Timer();
                    refreshPullTimer.Interval = 1500;
                    refreshPullTimer.Tick += refreshPullTimer_Tick;
                    refreshPullTimer.Enabled = true;
                }
                else
                {
                    refreshPullTimer.Enabled = true;
                }
            }
            else if (!getResult.sCode.Equals(string.Empty))
            {
                // タイマー stop
                if (refreshPullTimer != null)
                {
                    refreshPullTimer.Stop();
                    refreshPullTimer = null;
                }

                ResourceManager m_cmmsg_rm =
                    new ResourceManager(typeof(Languages.CMMSG));
                CommonFunction.ShowServerErrorMessage(
                    m_cmmsg_rm.GetString("net_msg_0001", _culInfo),
                    Penguin.Core.HTTP.HttpStatus.Ret200,
                    getResult.sMessage,
                    this
                );
                m_cmmsg_rm.ReleaseAllResources();
            }

            #endregion ポジション
            EnableControl(true);
        }

        /// <summary>
        /// Disabling the timer first makes it one-shot. Both requests restart, and a later Ret1001
        /// enables the timer again.
        /// </summary>
        private void refreshPullTimer_Tick(object sender, EventArgs e) // TIMER TICK → PULL
        {
            // タイマー stop
            refreshPullTimer.Enabled = false;
            StartWs();
            StartSummaryWs();
        }

        /// <summary>
        /// Uses the same window rules as bgwSummarySearch_DoWork, written to execDateTimeFrom and
        /// execDateTimeTo. The window is then adjusted for the chosen condition before posting to
        /// the business service path.
        /// </summary>
        private void bgwPullApi_DoWork(object sender, DoWorkEventArgs e)
        {
            string pt = PenguinAppConfig.Instance().HTTP_SERVICE_ADDRESS +
                PenguinAppConfig.Instance().HTTP_SERVICE_PATH_BUSINESS;

            // 取得条件の作成
            ContractSearchConditionDto con;
            con = new ContractSearchConditionDto();

            DateTime dtNow = DateTime.Now;
            string sTimeTill = "21:00";
            // Check Time current
            bool moreInfoWhenNotTradingTime = false;
            if (radTimeSummer.Checked)
            {
                if (PenguinAppConfig.Instance().IsUsedInJapan)
                {
                    sTimeTill = "22:00";
                }
                else
                {
                    sTimeTill = "21:00";
                }
            }
            DateTime currentServerTime = DateTexts.Parse(Login.LoginInstance().ServerDatetime, 1);
            if (PenguinAppConfig.Instance().IsUsedInJapan)
            {
                if (DateTime.Now.Hour < 6)
                {
                    moreInfoWhenNotTradingTime = true;
                }
            }
            else
            {
                if (DateTime.Now.Hour < 7)
                {
                    moreInfoWhenNotTradingTime = true;
                }
            }

            if (Login.LoginInstance().BusinessDays != null)
            {
                if (string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[0]) ||
                    string.IsNullOrEmpty(Login.LoginInstance().BusinessDays[1]))
                {
                    if (!string.IsNullOrEmpty(Login.LoginInstance().ServerDatetime)
                        && Login.LoginInstance().ServerDatetime.Length > 10)
                    {
                        if (moreInfoWhenNotTradingTime)
                        {
                            DateTime yesterday =
                                currentServerTime.AddDays(-1);
                            con.execDateTimeFrom =
                                yesterday.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + sTimeTill;
                        }
                        else
                        {
                            con.execDateTimeFrom =
                                currentServerTime.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + sTimeTill;
                        }
                    }
                    else
                    {
                        con.execDateTimeFrom = Common.CutOff21hours(dtNow) + " " +
                                               sTimeTill;
                    }
                }
                else
                {
                    DateTime businessDate =
                        DateTexts.Parse(
                            Login.LoginInstance().BusinessDays[0],
                            2
                        );
                    if (DateTime.Compare(currentServerTime, businessDate) < 0)
                    {
                        if (!moreInfoWhenNotTradingTime)
                        {
                            con.execDateTimeFrom =
                                currentServerTime.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + sTimeTill;
                        }
                        else
                        {
                            DateTime yesterday =
                                currentServerTime.AddDays(-1);
                            con.execDateTimeFrom =
                                yesterday.ToString(
                                    "yyyy-MM-dd"
                                ) + " " + sTimeTill;
                        }
                    }
                    else
                    {
                        con.execDateTimeFrom =
                            businessDate.ToString(
                                "yyyy-MM-dd"
                            ) + " " + sTimeTill;
                    }
                }
            }

            dtNow = DateTime.Now;
            dtNow = dtNow.AddHours(1);
            con.execDateTimeTo =
                dtNow.ToString(
                    "yyyy-MM-dd Hï¼š00:00"
                );
            // Condition 1 keeps the window and asks for a page of 50 rows. Condition 2 replaces
            // both ends with the local time minus one hour and the local time, using the same
            // pattern. Condition 0 sends the window as computed.
            if (iChosenConditionIndex == 1)
            {
                con.tableResultConditionDto = new TableResultCondition()
                {
                    PageIndex = "",
                    PageRowSize = "50",
                    Sortname = "",
                    Sortorder = ""
                };
            }
            else if (iChosenConditionIndex == 2)
            {
                dtNow = DateTime.Now;
                dtNow = dtNow.AddHours(-1);
                con.execDateTimeFrom = dtNow.ToString(
                    "yyyy-MM-dd Hï¼š00:00"
                );
                dtNow = DateTime.Now;
                con.execDateTimeTo = dtNow.ToString(
                    "yyyy-MM-dd Hï¼š00:00"
                );
            }

            // リクエストJSONの作成
            var request = new Penguin.Data.ContractSearchService()
            {
                ContractSearchConditionDto = con,
                SessionId = PDBase.Instance().SessionId
            };

            string reqJson = request.ToJson(true);

            Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();

            // POST送信
            Penguin.Core.HTTP.PIXAPIResponse getResult =
                http.WebMethod(reqJson, pt);
            e.Result = getResult;
        }

        // Handle resize events
        protected override void OnSizeChanged(EventArgs e)
        {
            // pnMain fills the display area less 6 in width and 30 in height. With the summary
            // panel visible, the grid height is pnMain.Height - pnSummary.Height - 33; otherwise
            // it is pnMain.Height - 23. For a pnMain height of 305 and the panel's 51, that gives
            // 221 or 282.
            base.OnSizeChanged(e);

            pnMain.Width = this.DisplayRectangle.Width - 6;
            pnMain.Height = this.DisplayRectangle.Height - 30;

            this.customDataGrid.Width = this.pnMain.Width - 6;

            if (pnSummary.Visible)
            {
                customDataGrid.Height = this.pnMain.Height - pnSummary.Height - 33;
            }
            else
            {
                customDataGrid.Height = this.pnMain.Height - 23;
            }
        }

        /// <summary>
        /// Rebuilds _dataTable and _arrSellBuyCode from the first searchCount entries of data,
        /// which must hold at least that many. When data is null, both are left as they were.
        /// </summary>
        private void ProcessDataAfterSearching(int searchCount, 
            List<Penguin.Data.ContractSearchDto> data)
        {
            if (data != null)
            {
                // 売付コードリストを作成
                if (_arrSellBuyCode == null)
                {
                    _arrSellBuyCode = new List<string>(searchCount);
                }

                _arrSellBuyCode.Clear();
                _dataTable.Clear();
                for (int i = 0; i < searchCount; i++)
                {
                    DataRow row = _dataTable.NewRow();
                    string symbolText =
                        Penguin.AppCode.Common.
                            GetSymbolText(data[i].symbolCode);
                    #region Data Generate

                    // Dates are turned into text by Common.ConvertDateTimeToString.
                    // DefineIndexOfNewRow later parses the text in columns 0 and 11 with the
                    // pattern yyyy/MM/dd HH:mm.
                    row["Dealing_history_0"] =
                        Common.ConvertDateTimeToString(
                            data[i].settleExecDate
                        );
                    row["Dealing_history_1"] = data[i].orderId;
                    row["Dealing_history_2"] = data[i].positionId;
                    row["Dealing_history_3"] = symbolText;
                    row["Dealing_history_4"] =
                        GetCrossOrderTypeText(data[i].straddle, _culInfo);
                    row["Dealing_history_5"] =
                        GetOrderMethodText(data[i].orderSubId, _culInfo);
                    row["Dealing_history_6"] =
                        GetDealingTypeText(data[i].settleType, _culInfo);
                    // && binds tighter than ||, so each int.Parse runs only on a non-empty
                    // orderSubId. Sub ids 2, 7 and 8 show the market text instead of the execution
                    // condition. A non-numeric orderSubId throws.
                    if (!string.IsNullOrEmpty(data[i].orderSubId) &&
                        int.Parse(data[i].orderSubId) == 2 ||
                        !string.IsNullOrEmpty(data[i].orderSubId) &&
                        int.Parse(data[i].orderSubId) == 7 ||
                        !string.IsNullOrEmpty(data[i].orderSubId) &&
                        int.Parse(data[i].orderSubId) == 8
                    )
                    {
                        row["Dealing_history_7"] =
                            _hrsfx050005Rm.GetString("market", _culInfo);
                    }
                    else
                    {
                        row["Dealing_history_7"] =
                            GetExecutionConsText(data[i].orderType, _culInfo);
                    }

                    // Prices are formatted for the pair's symbol text.
                    row["Dealing_history_8"] =
                        data[i].rate.Price2InputFormat(symbolText);
                    row["Dealing_history_9"] =
                        new Bitmap(
                            CommonUtility.GetBuySellImage(
                                data[i].side
                            )
                        );
                    row["Dealing_history_10"] = data[i].execQty;
                    row["Dealing_history_11"] =
                        Common.ConvertDateTimeToString(
                            data[i].newExecDate
                        );
                    row["Dealing_history_12"] =
                        data[i].newExecRate.Price2InputFormat(symbolText);
                    row["Dealing_history_13"] =
                        data[i].settleExecRate.Price2InputFormat(symbolText);
                    // The profit columns hold formatted strings, which _dgv_CellFormatting parses
                    // back to choose their sign colour.
                    row["Dealing_history_14"] =
                        Common.ConvertNumberToString(data[i].totalProfitLoss);
                    row["Dealing_history_18"] =
                        Common.ConvertNumberToString(data[i].swapProfitLoss);
                    row["Dealing_history_16"] =
                        Common.ConvertNumberToString(data[i].pipProfitLoss);
                    row["Dealing_history_19"] =
                        Common.ConvertNumberToString(data[i].settleProfitLoss);
                    #endregion
                    _dataTable.Rows.Add(row);
                    // The list was cleared above, so inserting at i appends and keeps the list
                    // aligned with the rows.
                    _arrSellBuyCode.Insert(i, data[i].side);
                }
            }
        }

        private string GetCrossOrderTypeText(string crossType, CultureInfo culInfo)
        {
            // Maps a numeric code to text. An empty, non-numeric or unlisted code gives an empty
            // string. The three mappers below follow the same rule.
            if (string.IsNullOrEmpty(crossType))
            {
                return "";
            }

            string Temp;
            try
            {
                switch ( int.Parse( crossType ) )
                {
                    case ( int )OrderInfo.GetType.CLOSE:
                        Temp = _hrsfx050005Rm.GetString( "settlement", culInfo );
                        break;

                    case ( int )OrderInfo.GetType.CROSS:
                        Temp = _hrsfx050005Rm.GetString( "crossTran", culInfo );
                        break;

                    default:
                        Temp = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return Temp;
        }

        private string GetOrderMethodText(string orderType, CultureInfo culInfo)
        {
            if (string.IsNullOrEmpty(orderType))
            {
                return "";
            }
            string Temp;
            try
            {
                // Several codes share a text. NORMAL and IFD give normal. OCO, IFO, OSO and
                // MARGIN_STOPLIMIT give stopLimit. MARGIN_IFDSTOP and MARGIN_IFDOCOSTOP give ifds.
                switch ( int.Parse( orderType ) )
                {
                    case ( int )Style.OrderList.ORDER_TYPE_NORMAL:
                        Temp = _hrsfx050005Rm.GetString( "normal", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_IFD:
                        Temp = _hrsfx050005Rm.GetString( "normal", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_OCO:
                        Temp = _hrsfx050005Rm.GetString( "stopLimit", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_IFO:
                        Temp = _hrsfx050005Rm.GetString( "stopLimit", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_OSO:
                        Temp = _hrsfx050005Rm.GetString( "stopLimit", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_IFDOCO:
                        Temp = _hrsfx050005Rm.GetString( "ifdoco", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_MARGIN_STOPLOSS:
                        Temp = _hrsfx050005Rm.GetString( "stop", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_MARGIN_STOPLIMIT:
                        Temp = _hrsfx050005Rm.GetString( "stopLimit", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_MARGIN_IFDSTOP:
                        Temp = _hrsfx050005Rm.GetString( "ifds", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_MARGIN_IFDLIMIT:
                        Temp = _hrsfx050005Rm.GetString( "ifdl", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_TYPE_MARGIN_IFDOCOSTOP:
                        Temp = _hrsfx050005Rm.GetString( "ifds", culInfo );
                        break;

                    default:
                        Temp = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return Temp;
        }

        private string GetDealingTypeText(string dealingType, CultureInfo culInfo)
        {
            if (string.IsNullOrEmpty(dealingType))
            {
                return "";
            }
            string Temp;
            try
            {   
                // MANUAL and AUTO are the only codes that map to text.
                switch ( int.Parse( dealingType ) )
                {
                    case ( int )OrderInfo.GetDealingType.MANUAL:
                        Temp = _hrsfx050005Rm.GetString( "manualDealing", culInfo );
                        break;

                    case ( int )OrderInfo.GetDealingType.AUTO:
                        Temp = _hrsfx050005Rm.GetString( "autoDealing", culInfo );
                        break;

                    default:
                        Temp = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return Temp;
        }

        private string GetExecutionConsText(string exeCondition, CultureInfo culInfo)
        {
            if (string.IsNullOrEmpty(exeCondition))
            {
                return "";
            }
            
            string Temp;
            try
            {
                // FAS, FAS_IFD and FAS_OCO share the ConditionFAS text. The last three cases read
                // _culInfo instead of the culInfo argument.
                switch ( int.Parse( exeCondition ) )
                {
                    case ( int )Style.OrderList.ORDER_EXECCONDITION_NORMAL:
                        Temp = _hrsfx050005Rm.GetString( "normal", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_CANCEL_OFD:
                        Temp = _hrsfx050005Rm.GetString( "sameTimeOco", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_NEWONLY:
                        Temp = _hrsfx050005Rm.GetString( "newOnly", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_CLOSEONLY:
                        Temp = _hrsfx050005Rm.GetString( "closeOnly", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_FAS:
                        Temp = _hrsfx050005Rm.GetString( "ConditionFAS", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_FAS_IFD:
                        Temp = _hrsfx050005Rm.GetString( "ConditionFAS", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_FAS_OCO:
                        Temp = _hrsfx050005Rm.GetString( "ConditionFAS", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_IFD:
                        Temp = _hrsfx050005Rm.GetString( "ifd", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_MARGINCALLLOSSCUT:
                        Temp = _hrsfx050005Rm.GetString( "maintenanceMarginDescription1", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_FORCEDLOSSCUT:
                        Temp = _hrsfx050005Rm.GetString( "ConditionForced", culInfo );
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_SWAPSETTLE: //注文照会で"スワップ確定"
                        Temp = _hrsfx050005Rm.GetString("sw_kahei", culInfo);
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_TOTALFUNDSLIMITATION: //20130318注文照会で"全額拘束"
                        Temp = _hrsfx050005Rm.GetString("nagaregaitan", _culInfo);
                        break;

                    case ( int )Style.OrderList.ORDER_EXECCONDITION_DEADLINEPASSED: //2013年7月29日　注文照会　"有効期限切れ"
                        Temp = _hrsfx050005Rm.GetString("deadline", _culInfo);
                        break;

                    default:
                        Temp = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

            return Temp;
        }

        #endregion PULL WS

        #region 通知受信

        /// <summary>
        /// Restarts a 1.5-second timer on every notification, so a burst leads to a single refetch.
        /// Notifications at 0, 1.0 and 2.0 seconds give one refetch about 3.5 seconds in. The old
        /// timer's handler is detached before the timer is dropped.
        /// </summary>
        private void UpdatePositionList(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            if (preventCallAPITimer == null)
            {
                preventCallAPITimer = new Timer();
                preventCallAPITimer.Interval = 1500;
                preventCallAPITimer.Tick += PreventCallAPITimer_Tick;
                preventCallAPITimer.Start();
            }
            else
            {
                preventCallAPITimer.Tick -= PreventCallAPITimer_Tick;
                preventCallAPITimer.Stop();
                preventCallAPITimer = null;
                preventCallAPITimer = new Timer();
                preventCallAPITimer.Interval = 1500;
                preventCallAPITimer.Tick += PreventCallAPITimer_Tick;
                preventCallAPITimer.Start();
            }
        }

        /// <summary>
        /// One refetch of grid and summary per quiet period. The timer is then detached and
        /// dropped, so the next notification creates a new one.
        /// </summary>
        private void PreventCallAPITimer_Tick(object sender, EventArgs e)
        {
            StartWs();
            StartSummaryWs();
            preventCallAPITimer.Tick -= PreventCallAPITimer_Tick;
            preventCallAPITimer.Stop();
            preventCallAPITimer = null;
        }

        /// <summary>
        /// Adds one row per finished order without a server round trip, merging in cached position
        /// data, and keeps the selection and scroll position. The profit columns of these rows stay
        /// empty. An exception is logged and skips the remaining orders.
        /// </summary>
        private void AutoUpdateDealing(
            object sender,
            OrderUpdateProcessor.FinishedOrdersEventArgs e
        )
        {
            #region Error Check

            if (e == null || e.Orders == null)
            {
                return;
            }

            #endregion Error Check
            try
            {   
                var scrollPosition = _dgv.FirstDisplayedScrollingRowIndex;
                for (int i = 0; i < e.Orders.Length; i++)
                {
                    Penguin.Data.OrderSearch temp = e.Orders[i];
                    DataRow row = _dataTable.NewRow();
                    #region Convert

                    // An empty PositionId marks a new position. For a close, the matching position
                    // record is taken out of _receivedPositions. When that record has no
                    // ExecDateTime, it is replaced by the _temp record with the same id.
                    bool isNewPosition =
                        string.IsNullOrEmpty(temp.PositionId) ? true : false;
                    PositionSearch temp1 = new PositionSearch();
                    string positionId = temp.PositionId;
                    if (!isNewPosition)
                    {
                        for (int i1 = 0; i1 < _receivedPositions.Count; i1++)
                        {
                            if (_receivedPositions[i1].PositionId ==
                                temp.PositionId)
                            {
                                temp1 = _receivedPositions[i1];
                                _receivedPositions.RemoveAt(i1);
                                break;
                            }
                        }

                        if (string.IsNullOrEmpty(temp1.ExecDateTime))
                        {
                            for (int i2 = 0; i2 < _temp.Count; i2++)
                            {
                                if (temp1.PositionId.Equals(
                                        _temp[i2].PositionId
                                    )
                                )
                                {
                                    temp1 = _temp[i2];
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a new position, the record whose EntryCiOrderId equals the order id
                        // supplies the position id and is removed from the list.
                        for (int j = 0; j < _receivedPositions.Count; j++)
                        {
                            if (_receivedPositions[j].EntryCiOrderId ==
                                temp.OrderId)
                            {
                                positionId = _receivedPositions[j].PositionId;
                                _receivedPositions.RemoveAt(j);
                                break;
                            }
                        }
                    }

                    // A new position leaves the settle date and settle price empty and shows the
                    // order's execution as the entry. A close takes its entry date and price from
                    // the position record and its settle values from the order.
                    row["Dealing_history_0"] =
                        isNewPosition ? String.Empty : Common.ConvertDateTimeToString(temp.ExecuteDate);
                    row["Dealing_history_1"] = temp.OrderId;
                    row["Dealing_history_2"] = positionId;
                    string symbolText =
                        Common.GetSymbolText(temp.SymbolCode);
                    row["Dealing_history_3"] = symbolText;
                    row["Dealing_history_4"] =
                        GetCrossOrderTypeText(temp.Straddle, _culInfo);
                    row["Dealing_history_5"] =
                        GetOrderMethodText(
                            temp.OrderSubId,
                            _culInfo
                        );
                    row["Dealing_history_6"] =
                        isNewPosition
                            ? _hrsfx050005Rm.GetString(
                                "newOrder",
                                _culInfo
                            )
                            : _hrsfx050005Rm.GetString(
                                "closeOrder",
                                _culInfo
                            );
                    if (
                        !string.IsNullOrEmpty(temp.OrderSubId) &&
                        int.Parse(temp.OrderSubId) == 2 ||
                        !string.IsNullOrEmpty(temp.OrderSubId) &&
                        int.Parse(temp.OrderSubId) == 7 ||
                        !string.IsNullOrEmpty(temp.OrderSubId) &&
                        int.Parse(temp.OrderSubId) == 8
                    )
                    {
                        row["Dealing_history_7"] =
                            _hrsfx050005Rm.GetString(
                                "pOrder",
                                _culInfo
                            );
                    }
                    else
                    {
                        row["Dealing_history_7"] =
                            GetExecutionConsText(
                                temp.OrderType,
                                _culInfo
                            );
                    }

                    // The trigger price is used when present, otherwise the order price.
                    string rate =
                        string.IsNullOrEmpty(temp.TriggerPrice)
                            ? temp.OrderPrice
                            : temp.TriggerPrice;
                    row["Dealing_history_8"] =
                        rate.Price2InputFormat(symbolText);
                    row["Dealing_history_9"] =
                        new Bitmap(
                            CommonUtility.GetBuySellImage(
                                temp.BuySellType
                            )
                        );
                    row["Dealing_history_10"] = temp.ExecQty;
                    row["Dealing_history_11"] =
                        isNewPosition
                            ? Common.ConvertDateTimeToString(
                                temp.ExecuteDate
                            )
                            : Common.ConvertDateTimeToString(
                                temp1.ExecDateTime
                            );
                    // A close without a matching record has no entry price, so null becomes an
                    // empty string before formatting.
                    string newnetryExecPrice = temp1.ExecPrice ?? string.Empty;
                    row["Dealing_history_12"] =
                        isNewPosition
                            ? temp.ExecPrice.Price2InputFormat(symbolText)
                            : newnetryExecPrice.Price2InputFormat(symbolText);
                    row["Dealing_history_13"] =
                        isNewPosition
                            ? String.Empty
                            : temp.ExecPrice.Price2InputFormat(symbolText);
                    #endregion Convert

                    bool haveSelectRow = _dgv.SelectedRows.Count > 0;
                    int index = 0;
                    // The row goes either on top or just below the current first row, as
                    // DefineIndexOfNewRow decides by comparing with that row only.
                    if (_dataTable.Rows.Count > 0)
                    {
                        index = DefineIndexOfNewRow(
                            row,
                            _dataTable.Rows[0]
                        );
                    }

                    _dataTable.Rows.InsertAt(row, index);
                    // The row to select comes from _index. When _index is above 0 and not the last
                    // row, it drops by one, so _index 3 with 10 rows selects row 2. An _index of 0
                    // stays 0.
                    int selectRowIdx = _index;
                    if (selectRowIdx > 0 && selectRowIdx != _dgv.RowCount - 1)
                    {
                        selectRowIdx--;
                    }

                    _dgv.Rows[selectRowIdx].Selected = true;
                    // Without a prior selection, the current cell is cleared. A table of one row
                    // ends up unselected. With two rows and a prior selection, row 1 is selected,
                    // and _dgv_RowStateChanged deselects the other row.
                    if (!haveSelectRow)
                    {
                        _dgv.CurrentCell = null;
                    }

                    if (_dataTable.Rows.Count == 1)
                    {
                        _dgv.ClearSelection();
                    }

                    if (_dataTable.Rows.Count == 2 & haveSelectRow)
                    {
                        _dgv.Rows[1].Selected = true;
                    }

                    customDataGrid.dataGridview.Enabled = true;
                    customDataGrid.dataGridview.ColumnHeadersDefaultCellStyle.ForeColor = PenguinAppConfig.Instance().COLOR_SETTING_NORMALTEXT;
                }

                // The first displayed row is restored when it is still within the row count.
                int rowCount = _dgv.Rows.Count;
                if (rowCount > scrollPosition && scrollPosition >= 0)
                {
                    _dgv.FirstDisplayedScrollingRowIndex =
                        scrollPosition;
                }
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, PenguinAppConfig.Instance().COLORERR);
            }
        }

        #region Row Changed

        /// <summary>
        /// Returns 0 to place the new row above oldRow, or 1 to place it below. Each row is dated
        /// by column 11, or by column 0 when that is empty, parsed as yyyy/MM/dd HH:mm. A later new
        /// row goes above, so 10:05 against 10:00 gives 0, and an earlier one goes below. On equal
        /// times, a newOrder row goes below a closeOrder row and otherwise above. Null rows or text
        /// that does not parse give 0.
        /// </summary>
        private int DefineIndexOfNewRow(DataRow newRow, DataRow oldRow)
        {
            try
            {
                if (newRow == null || oldRow == null)
                {
                    return 0;
                }

                string newRowValue = string.IsNullOrEmpty(newRow["Dealing_history_11"].ToString())
                    ? newRow["Dealing_history_0"].ToString()
                    : newRow["Dealing_history_11"].ToString();
                string oldRowValue = string.IsNullOrEmpty(oldRow["Dealing_history_11"].ToString())
                    ? oldRow["Dealing_history_0"].ToString()
                    : oldRow["Dealing_history_11"].ToString();
                DateTime newValue = DateTime.ParseExact(
                    newRowValue,
                    "yyyy/MM/dd HH:mm",
                    _culInfo
                );
                DateTime oldValue = DateTime.ParseExact(
                    oldRowValue,
                    "yyyy/MM/dd HH:mm",
                    _culInfo
                );
                if (newValue > oldValue)
                {
                    return 0;
                }

                if (newValue < oldValue)
                {
                    return 1;
                }

                // Compare Text Component
                string newType =
                    newRow["Dealing_history_6"].ToString();
                string oldType =
                    oldRow["Dealing_history_6"].ToString();
                string newOrderText =
                    _hrsfx050005Rm.GetString("newOrder", _culInfo);

                string oldOrderText =
                    _hrsfx050005Rm.GetString("closeOrder", _culInfo);

                if (newType.Equals(newOrderText) &&
                    oldType.Equals(oldOrderText))
                {
                    return 1;
                }

                return 0;
            }
            catch
            {
                return 0;
            }
        }

        #endregion Row Changed

        #endregion 通知受信
        /// <summary>
        /// Print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            int width = 0;
            int height = 0;
            int gridWdt = customDataGrid.dataGridview.Width;
            int gridHgt = customDataGrid.dataGridview.Height;
            // Common.CalculatePrintSize sets the print size, which is then clipped to the grid. A
            // zero grid width, or a form shorter than the grid's top, prints only the title.
            // Otherwise the grid control is drawn to a bitmap, cropped to width by height, and
            // printed under a title image made from the form text and the subtitle.
            Common.CalculatePrintSize(customDataGrid.dataGridview, ref width, ref height, false);
            if (gridWdt == 0)
            {
                width = this.Width;
            }
            else if (gridWdt < width)
            {
                width = gridWdt;
            }

            if (this.Height < customDataGrid.Location.Y)
            {
                gridHgt = 0;
            }
            else if (gridHgt < height)
            {
                height = gridHgt;
            }
            Bitmap titleImage = Common.CreateBitmapImageFromString(this.Text + "  " + lblSubTitle.Text, width, 0);
            if (gridWdt > 0 && gridHgt > 0)
            {
                Bitmap bitmapCustomDataGrid = new Bitmap(gridWdt, gridHgt);
                this.customDataGrid.DrawToBitmap(bitmapCustomDataGrid, new Rectangle(0, 0, gridWdt, gridHgt));
                Rectangle crop = new Rectangle(0, 0, width, height);
                Bitmap imageGridView = Common.CropImage(bitmapCustomDataGrid, crop);
                Common.PrintImage(Common.MergeTwoImages(titleImage, imageGridView));
            }
            else
            {
                Common.PrintImage(titleImage);
            }
        }

        /// <summary>
        /// 概算損益部分の表示/非表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDisplaySummary_CheckedChanged(object sender, EventArgs e)
        {
            // Each call shifts the grid by pnSummary.Height + 10: down and shorter when checked,
            // up and taller when not. Calls must therefore alternate with the checkbox state, and
            // OnLoad relies on running the unchecked branch once. Checking fetches the summary
            // again; unchecking empties the value labels.
            if (chkDisplaySummary.Checked)
            {
                // DataGridを下にずらす
                customDataGrid.Location = new Point(customDataGrid.Location.X,
                    customDataGrid.Location.Y + pnSummary.Height + 10);
                customDataGrid.Height -= (pnSummary.Height + 10);
                pnSummary.Visible = true;
                // 取得し直す
                StartSummaryWs();
            }
            else
            {
                // DataGridを上にずらす
                customDataGrid.Location = new Point(customDataGrid.Location.X,
                    customDataGrid.Location.Y - pnSummary.Height - 10);
                customDataGrid.Height += (pnSummary.Height + 10);

                pnSummary.Visible = false;
                lblTotalNewLotValue.Text = "";
                lblTotalCloseLotValue.Text = "";
                lblTotalPipProfitLossValue.Text = "";
                lblTotalSwapProfitlossValue.Text = "";
                lblTotalCloseProfitLossValue.Text = "";
                lblTodayTotalProfitLossValue.Text = "";
            }
        }
    }
}
