/*
 * Shows one editable row of order settings for each currency pair in
 * CurencyPairs.Instance().Master, and writes the edited grid back through SaveSetting.
 * ApplyLanguage drives setup: it stores the culture and localizes the group box and buttons. Init
 * then rebuilds the nine columns, fills rows from Master, sets tooltips and theme colors, and
 * SetHeightCellDataGrid sizes the rows to the theme font. Editing and saving pair grid row i with
 * Master[i] by position, so row order must match Master. The two buttons either replace every row
 * with fixed default values or push values from a package dialog into all rows.
 */
namespace Penguin.Controls.ZALNETIX
{
    using Penguin.AppCode;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Setting;
    using Penguin.Dialogs;
    using Penguin.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using SYLENEX031003 = Penguin.Dialogs.HRSFX031003;
    using SYLENEX010001 = Penguin.Forms.HRSFX010001;
    using Settings = Penguin.AppCode.ThemeManager;

    /// <summary>
    /// Grid of the order settings for each currency pair.
    /// </summary>
    /// <seealso cref="Penguin.AppCode.ControlBase" />
    public class CurrencyPairGridview : ControlBase
    {
        #region Variables
        /// <summary>
        /// Its Active flag is switched by Tooltip; SetToolTips attaches the localized texts to the
        /// two buttons.
        /// </summary>
        private ToolTip toolTipCurrencyGridviewSetting;
        /// <summary>
        /// Owns the tooltip component created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomGroupBox gbCurrencyGridview;
        /// <summary>
        /// The settings grid. Its columns are rebuilt on every ApplyLanguage call, and their order
        /// must match ColumnIndex because cells are addressed through that enum.
        /// </summary>
        private CustomDataGridview gvCusCurrencyPair;
        private Penguin.Controls.Components.PCButton btnReturnDefault;
        private Penguin.Controls.Components.PCButton btnChangePackage;

        /// <summary>
        /// Culture saved by ApplyLanguage and passed to every resource lookup. It has to be set
        /// before Init runs, because column headers and tooltips are read with it.
        /// </summary>
        private CultureInfo m_CulInfo;
        /// <summary>
        /// Created in the constructor and used for the group box and button texts and the reset
        /// confirmation dialog.
        /// </summary>
        private ResourceManager rmOrderSetting;

        #endregion

        #region Enum
        // Enum for DataGridView Column Width
        public enum ColumnWidth
        {
            CurrencyPair = 105,
            StardardLotNumber = 80,
            TrailMargin = 80,
            AllowedSlip = 80,
            AcceptSpread = 100,
            LimitMargin = 79,
            StopLossMargin = 81,
            CloseLimitMargin = 81,
            CloseStopLossMargin = 81
        }

        /// <summary>
        /// Zero-based positions of the columns as added in InitDataGridView. Casting a member to
        /// int gives the cell index that SaveSetting, SetDataForDGVCurrencyPair(paras) and
        /// btnChangePackage_Click read and write.
        /// </summary>
        public enum ColumnIndex
        {
            CurrencyPair,
            StardardLotNumber,
            TrailMargin,
            AllowedSlip,
            AcceptSpread,
            LimitMargin,
            StopLossMargin,
            CloseLimitMargin,
            CloseStopLossMargin
        }
        #endregion Enum

        #region Constructors

        /// <summary>
        /// The two colors are stored before InitializeComponent. SetThemes and the formatting
        /// handler read them later: column 0 uses currencyPairsColor and the other columns use
        /// commonColor.
        /// </summary>
        public CurrencyPairGridview(Color currencyPairsColor, Color commonColor)
        {
            this.currencyPairsTextColor = currencyPairsColor;
            this.commonTextColor = commonColor;

            InitializeComponent();

            rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));

            // DoubleBuffered is protected on Control, so it is set through reflection to cut
            // flicker when the grid repaints.
            this.DoDoubleBuffered(this.gvCusCurrencyPair, true);

            // The grid's cell events are wired in code here, while the button clicks are wired in
            // InitializeComponent.
            this.gvCusCurrencyPair.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
            this.gvCusCurrencyPair.Enter += new System.EventHandler(this.DataGridView_Enter);
            this.gvCusCurrencyPair.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
            this.gvCusCurrencyPair.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
            this.gvCusCurrencyPair.CellFormatting += new DataGridViewCellFormattingEventHandler(GvCusCurrencyPair_CellFormatting);
        }

        /// <summary>
        /// Styles only the currency pair column, using per-pair display choices from the Master
        /// entry whose SymbolText equals the cell text. Other columns keep their column and row
        /// styles.
        /// </summary>
        private void GvCusCurrencyPair_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Find returns the first entry with a matching SymbolText, or null when no entry
                // matches. The null case falls back to the control's pair color.
                var curr = CurencyPairs.Instance().Master.Find(cur => cur.SymbolText == e.Value.ToString());
                FontStyle userChoiceFontStyle = FontStyle.Regular;

                if (curr != null)
                {

                    // When the pair has its own text color, the same color is used for selected
                    // and unselected text, so selecting the row does not change the color.
                    if (curr.IsChangeTextColor)
                    {
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = curr.ColorTextColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = this.currencyPairsTextColor;
                        e.CellStyle.SelectionForeColor = this.currencyPairsTextColor;
                    }

                    // The background is only overridden when the flag is set. Otherwise the
                    // alternating row color from SetDataForDGVCurrencyPair stays.
                    if (curr.IsChangeBackgroundColor)
                    {
                        e.CellStyle.BackColor = curr.ColorBackgroundColor;
                    }

                    // Bold is checked first, so a pair flagged both bold and italic shows bold
                    // only. With neither flag the style stays Regular.
                    if (curr.IsBold)
                    {
                        userChoiceFontStyle = FontStyle.Bold;
                    }
                    else if (curr.IsItalic)
                    {
                        userChoiceFontStyle = FontStyle.Italic;
                    }

                    // A new Font is built from the current cell font each time the cell is
                    // formatted, so only the style changes and the family and size stay the same.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, userChoiceFontStyle);
                }
                else
                {
                    e.CellStyle.ForeColor = this.currencyPairsTextColor;
                    e.CellStyle.SelectionForeColor = this.currencyPairsTextColor;
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the size.
        /// </summary>
        /// <param name="width">The width.</param>
        public void setSize(int width)
        {
            // The height is fixed at 437 whatever width is passed in.
            this.Width = width;
            this.Height = 437;
        }

        /// <summary>
        /// Order matters here. The culture is stored first so that SetControlsEN and Init read
        /// resources in it. Row heights are set last, after Init has filled the rows they apply to.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);

            this.m_CulInfo = info;
            this.SetControlsEN();

            this.Init();
            this.SetHeightCellDataGrid();
        }

        #region Methods
        /// <summary>
        /// Runs on every ApplyLanguage call. Columns are rebuilt before rows are filled, and
        /// SetThemes comes after InitDataGridView so that its text colors replace the column colors
        /// set there.
        /// </summary>
        private void Init()
        {
            var orderInstans = OrderSetting.Instance();

            InitDataGridView();
            SetDataForControls();
            SetToolTips();
            SetThemes();
        }

        /// <summary>
        /// Clearing the current cell on load means no cell shows as selected until the user clicks.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting CurrentCell to null removes the focus rectangle that the grid would
            // otherwise place on its first cell.
            gvCusCurrencyPair.CurrentCell = null;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void InitDataGridView()
        {
            this.gvCusCurrencyPair.BackColor = System.Drawing.SystemColors.Window;
            this.gvCusCurrencyPair.BackgroundColor = System.Drawing.SystemColors.Control;
            // Users cannot add, delete or reorder rows or columns. This keeps the grid rows in
            // step with Master and the columns in step with ColumnIndex.
            this.gvCusCurrencyPair.AllowUserToAddRows = false;
            this.gvCusCurrencyPair.AllowUserToDeleteRows = false;
            this.gvCusCurrencyPair.AllowUserToOrderColumns = false;
            this.gvCusCurrencyPair.AllowUserToResizeColumns = true;
            this.gvCusCurrencyPair.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvCusCurrencyPair.AllowUserToResizeRows = false;
            this.gvCusCurrencyPair.RowHeadersVisible = false;
            this.gvCusCurrencyPair.EnableHeadersVisualStyles = false;
            this.gvCusCurrencyPair.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            this.gvCusCurrencyPair.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            this.gvCusCurrencyPair.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            this.gvCusCurrencyPair.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            // Both expressions come from the same template; only the value put in place of
            // Common.ReplaceToMaxInt differs ("9" for the first and "4" for the second). The
            // resulting pattern is handed to the numeric column as its input rule.
            var strRegularExpressionTwoDigital = Common.PosIntegerExpression.Replace(Common.ReplaceToMaxInt, 9.ToString());
            var strRegularExpressionFourDigital = Common.PosIntegerExpression.Replace(Common.ReplaceToMaxInt, 4.ToString());
            // A separate ResourceManager for the same OrderSetting resources, used only for the
            // column header texts.
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
            DataGridViewCellStyle dataGirdViewCellStyle;
            dataGirdViewCellStyle = new DataGridViewCellStyle();
            dataGirdViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGirdViewCellStyle.ForeColor = Settings.ColorStyle.TextColor;
            dataGirdViewCellStyle.SelectionForeColor = Settings.ColorStyle.TextColor;
            DataGridViewTextBoxColumn CurrencyPair = new DataGridViewTextBoxColumn();
            CurrencyPair.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_CURRENCY_PAIR, m_CulInfo);
            // The pair column is read-only. Together with the ColumnIndex > 0 check in
            // DataGridView_CellClick, this keeps the symbol text from being edited.
            CurrencyPair.ReadOnly = true;
            CurrencyPair.SortMode = DataGridViewColumnSortMode.NotSortable;
            CurrencyPair.Width = 105;
            CurrencyPair.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            CurrencyPair.DefaultCellStyle.ForeColor = Settings.ColorStyle.CurrencyPairTextColor;
            CurrencyPair.DefaultCellStyle.SelectionForeColor = Settings.ColorStyle.CurrencyPairTextColor;
            // Every column after the first is a numeric up-down column, so its input is limited by
            // Maximum and, where set, by RegularExpression.
            DataGridViewNumericUpDownColumnExt StardardLotNumber = new DataGridViewNumericUpDownColumnExt();
            StardardLotNumber.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_LOT_NUM, m_CulInfo);
            StardardLotNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            StardardLotNumber.Width = 80;
            // The style object started out centered. It is switched to right-aligned here, before
            // any column uses it, so all numeric columns show their values right-aligned.
            dataGirdViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            StardardLotNumber.DefaultCellStyle = dataGirdViewCellStyle;
            StardardLotNumber.RegularExpression = strRegularExpressionTwoDigital;
            StardardLotNumber.Maximum = 999999999;
            // TrailMargin gets no expression or maximum here. DataGridView_CellBeginEdit sets them
            // for each row from the pair's decimal digits.
            DataGridViewNumericUpDownColumnExt TrailMargin = new DataGridViewNumericUpDownColumnExt();
            TrailMargin.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_TRAIL_MARGIN, m_CulInfo);
            TrailMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
            TrailMargin.Width = 80;
            TrailMargin.DefaultCellStyle = dataGirdViewCellStyle;
            DataGridViewNumericUpDownColumnExt AllowedSlip = new DataGridViewNumericUpDownColumnExt();
            AllowedSlip.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_ALLOW_SLIP, m_CulInfo);
            AllowedSlip.SortMode = DataGridViewColumnSortMode.NotSortable;
            AllowedSlip.Width = 80;
            AllowedSlip.DefaultCellStyle = dataGirdViewCellStyle;
            AllowedSlip.RegularExpression = strRegularExpressionFourDigital;
            // A 999 cap like this one is also enforced in SetDataForDGVCurrencyPair(paras), which
            // clamps AllowedSlip and AcceptSpread package values to 999.
            AllowedSlip.Maximum = 999;
            DataGridViewNumericUpDownColumnExt AcceptSpread = new DataGridViewNumericUpDownColumnExt();
            AcceptSpread.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_ACCEPT_SPREAD, m_CulInfo);
            AcceptSpread.SortMode = DataGridViewColumnSortMode.NotSortable;
            AcceptSpread.Width = 100;
            AcceptSpread.DefaultCellStyle = dataGirdViewCellStyle;
            AcceptSpread.RegularExpression = strRegularExpressionFourDigital;
            AcceptSpread.Maximum = 999;
            DataGridViewNumericUpDownColumnExt LimitMargin = new DataGridViewNumericUpDownColumnExt();
            LimitMargin.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_LIMIT_MARGIN, m_CulInfo);
            LimitMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
            LimitMargin.Width = 79;
            LimitMargin.DefaultCellStyle = dataGirdViewCellStyle;
            LimitMargin.RegularExpression = strRegularExpressionTwoDigital;
            LimitMargin.Maximum = 999999999;
            DataGridViewNumericUpDownColumnExt StopLossMargin = new DataGridViewNumericUpDownColumnExt();
            StopLossMargin.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_STOPLOSS_MARGIN, m_CulInfo);
            StopLossMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
            StopLossMargin.Width = 81;
            StopLossMargin.DefaultCellStyle = dataGirdViewCellStyle;
            StopLossMargin.RegularExpression = strRegularExpressionTwoDigital;
            StopLossMargin.Maximum = 999999999;
            DataGridViewNumericUpDownColumnExt CloseLimitMargin = new DataGridViewNumericUpDownColumnExt();
            CloseLimitMargin.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_CLOSE_LIMIT_MARGIN, m_CulInfo);
            CloseLimitMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
            CloseLimitMargin.Width = 81;
            CloseLimitMargin.DefaultCellStyle = dataGirdViewCellStyle;
            CloseLimitMargin.RegularExpression = strRegularExpressionTwoDigital;
            CloseLimitMargin.Maximum = 999999999;
            DataGridViewNumericUpDownColumnExt CloseStopLossMargin = new DataGridViewNumericUpDownColumnExt();
            CloseStopLossMargin.HeaderText = rm.GetString(MasterPriceStructCurrencySetting.COL_NAME_CLOSE_STOPLOSS_MARGIN, m_CulInfo);
            CloseStopLossMargin.SortMode = DataGridViewColumnSortMode.NotSortable;
            CloseStopLossMargin.Width = 81;
            CloseStopLossMargin.DefaultCellStyle = dataGirdViewCellStyle;
            CloseStopLossMargin.RegularExpression = strRegularExpressionTwoDigital;
            CloseStopLossMargin.Maximum = 999999999;
            // Clearing before AddRange lets ApplyLanguage run more than once without adding
            // duplicate columns. The new localized headers replace the old ones.
            this.gvCusCurrencyPair.Columns.Clear();
            // This array order defines the column indexes. ColumnIndex, ColumnWidth and the
            // literal indexes 0, 1, 2 and 4 in the event handlers all depend on it.
            this.gvCusCurrencyPair.Columns.AddRange(new DataGridViewColumn[] { CurrencyPair, StardardLotNumber, TrailMargin, AllowedSlip, AcceptSpread, LimitMargin, StopLossMargin, CloseLimitMargin, CloseStopLossMargin });
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            dataGridViewCellStyle6.BackColor = Settings.ColorStyle.GridMainHeaderBgColor;
            dataGridViewCellStyle6.ForeColor = Settings.ColorStyle.TextColor;
            dataGridViewCellStyle6.Font = Settings.ColorStyle.MainCellTextFont;
            dataGridViewCellStyle6.Padding = new Padding(0, 3, 0, 3);
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvCusCurrencyPair.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            // This header height is temporary; SetHeightCellDataGrid later replaces it with one
            // based on the font.
            this.gvCusCurrencyPair.ColumnHeadersHeight = 22;
            this.gvCusCurrencyPair.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.gvCusCurrencyPair.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Sets the data for controls.
        /// </summary>
        private void SetDataForControls()
        {
            // Only one data source is loaded at present, so this simply forwards to
            // SetDataForDGVCurrencyPair.
            SetDataForDGVCurrencyPair();
        }

        /// <summary>
        /// Sets the data for Currency DataGridView.
        /// </summary>
        private void SetDataForDGVCurrencyPair()
        {
            // Reads the shared Master list. SaveSetting and DataGridView_CellBeginEdit later index
            // the same list by row number.
            List<CURRENCYPAIR> collectionFileData
            = CurencyPairs.Instance().Master;

            // With a null or empty Master the method returns before clearing the grid, so any
            // existing rows stay on screen.
            if (collectionFileData == null || collectionFileData.Count == 0)
            {
                return;
            }
            this.gvCusCurrencyPair.Rows.Clear();

            for (int index = 0; index < collectionFileData.Count; index++)
            {
                // The values are added in ColumnIndex order. AcceptSpread is trimmed, so a value
                // made only of spaces shows as an empty cell.
                this.gvCusCurrencyPair.Rows.Add(
                new object[] {
                        collectionFileData[index].SymbolText,
                        collectionFileData[index].StardardLotNumber,
                        collectionFileData[index].TrailMargin,
                        collectionFileData[index].AllowedSlip,
                        collectionFileData[index].AcceptSpread.Trim(),
                        collectionFileData[index].LimitMargin,
                        collectionFileData[index].StopLossMargin,
                        collectionFileData[index].CloseLimitMargin,
                        collectionFileData[index].CloseStopLossMargin});

                // This sets the text color for the whole grid, not just the new row, so repeating
                // it on each pass has the same effect as setting it once.
                this.gvCusCurrencyPair.DefaultCellStyle.ForeColor = this.commonTextColor;

                // Rows alternate between the two group background colors, starting with group 1 at
                // row 0. The selection background is set to the same color, so selecting a row
                // does not change how it looks.
                if (index % 2 == 0)
                {
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.BackColor = Settings.ColorStyle.GridDataGroup1BgColor;
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.SelectionBackColor = Settings.ColorStyle.GridDataGroup1BgColor;
                }
                else
                {
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.BackColor = Settings.ColorStyle.GridDataGroup2BgColor;
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.SelectionBackColor = Settings.ColorStyle.GridDataGroup2BgColor;
                }
            }
        }

        /// <summary>
        /// Sets the themes.
        /// </summary>
        private void SetThemes()
        {
            // The group box frame and caption follow the theme. The grid's cell colors are set per
            // column in the loop below.
            this.gbCurrencyGridview.BorderColor = Settings.ColorStyle.GridBorderColor;
            this.gbCurrencyGridview.TextColor = Settings.ColorStyle.TextColor;

            // Every column gets the theme font. Column 0 takes the pair text color and all other
            // columns take the common text color, for both normal and selected text.
            for (int dataGridViewColIndex = 0; dataGridViewColIndex < this.gvCusCurrencyPair.Columns.Count; dataGridViewColIndex++)
            {
                this.gvCusCurrencyPair.Columns[dataGridViewColIndex].DefaultCellStyle.Font
                = Settings.ColorStyle.MainCellTextFont;

                if (dataGridViewColIndex == 0)
                {
                    this.gvCusCurrencyPair.Columns[dataGridViewColIndex].DefaultCellStyle.ForeColor
                    = this.currencyPairsTextColor;

                    this.gvCusCurrencyPair.Columns[dataGridViewColIndex].DefaultCellStyle.SelectionForeColor
                        = this.currencyPairsTextColor;
                }
                else
                {
                    this.gvCusCurrencyPair.Columns[dataGridViewColIndex].DefaultCellStyle.ForeColor
                    = this.commonTextColor;

                    this.gvCusCurrencyPair.Columns[dataGridViewColIndex].DefaultCellStyle.SelectionForeColor
                    = this.commonTextColor;
                }
            }
        }
        /// <summary>
        /// Sets the controls en.
        /// </summary>
        private void SetControlsEN()
        {
            // These texts replace the designer captions each time the language is applied.
            this.gbCurrencyGridview.Text = this.rmOrderSetting.GetString("LabelCurrencyPairSettingCurrencyPairSetting", m_CulInfo);
            this.btnReturnDefault.Text = this.rmOrderSetting.GetString("BtnReturnDefault", m_CulInfo);
            this.btnChangePackage.Text = this.rmOrderSetting.GetString("BtnChangePackage", m_CulInfo);
            // Focus is turned on for both buttons each time this runs.
            this.btnChangePackage.EnableFocus = true;
            this.btnReturnDefault.EnableFocus = true;
        }

        /// <summary>
        /// Set height for cell's DataGridview
        /// </summary>
        private void SetHeightCellDataGrid()
        {
            // The cast drops the fraction of the font height. For example, a font height of 15.6
            // gives 15, so the header and each row become 25 pixels high.
            int cellHeight = (int)Settings.ColorStyle.MainCellTextFont.GetHeight();

            // Both branches set the same header height; rows are only resized when there are some.
            if (this.gvCusCurrencyPair.Rows.Count > 0)
            {
                this.gvCusCurrencyPair.ColumnHeadersHeight = cellHeight + 10;

                for (int index = 0; index < this.gvCusCurrencyPair.Rows.Count; index++)
                {
                    this.gvCusCurrencyPair.Rows[index].Height = cellHeight + 10;
                }
            }
            else
            {
                this.gvCusCurrencyPair.ColumnHeadersHeight = cellHeight + 10;
            }
        }

        /// <summary>
        /// Saves the setting.
        /// </summary>
        public void SaveSetting()
        {
            // Master is read only for SymbolCode and SymbolText, taken at the same index as the
            // grid row. The grid must therefore not have more rows than Master, and its rows must
            // be in Master's order.
            var master = CurencyPairs.Instance().Master;

            var curencyGridView = this.gvCusCurrencyPair;
            // A new list is built instead of editing Master in place. The finished list is handed
            // to CurencyPairs as one unit.
            List<CURRENCYPAIR> tmpMaster = new List<CURRENCYPAIR>();
            for (int row = 0; row < curencyGridView.Rows.Count; row++)
            {
                // Only the symbol code and text and the eight grid values are set on each new
                // item. Every other property keeps the value that new CURRENCYPAIR() gives it.
                var tmp = new CURRENCYPAIR();
                tmp.SymbolCode = master[row].SymbolCode;
                tmp.SymbolText = master[row].SymbolText;
                // Each cell value is stored as text through ToString, whether the cell holds a
                // string or a number such as the 0 written by DataGridView_CellEndEdit.
                tmp.AllowedSlip = curencyGridView.Rows[row].Cells[(int)ColumnIndex.AllowedSlip].Value.ToString();
                tmp.CloseLimitMargin = curencyGridView.Rows[row].Cells[(int)ColumnIndex.CloseLimitMargin].Value.ToString();
                tmp.CloseStopLossMargin = curencyGridView.Rows[row].Cells[(int)ColumnIndex.CloseStopLossMargin].Value.ToString();
                tmp.LimitMargin = curencyGridView.Rows[row].Cells[(int)ColumnIndex.LimitMargin].Value.ToString();
                tmp.StardardLotNumber = curencyGridView.Rows[row].Cells[(int)ColumnIndex.StardardLotNumber].Value.ToString();
                tmp.StopLossMargin = curencyGridView.Rows[row].Cells[(int)ColumnIndex.StopLossMargin].Value.ToString();
                tmp.TrailMargin = curencyGridView.Rows[row].Cells[(int)ColumnIndex.TrailMargin].Value.ToString();
                tmp.AcceptSpread = curencyGridView.Rows[row].Cells[(int)ColumnIndex.AcceptSpread].Value.ToString();
                tmpMaster.Add(tmp);
            }

            // The rebuilt list is passed to CurencyPairs in a single call, after all rows have
            // been read.
            CurencyPairs.Instance().SaveMasterDataToMemmory(tmpMaster);

        }

        /// <summary>
        /// Stores the requested state and switches the tooltip component on or off, which turns
        /// both button tooltips on or off together.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            m_IsEnableToolTip = enable;
            if (enable)
            {
                this.toolTipCurrencyGridviewSetting.Active = true;
            }
            else
            {
                this.toolTipCurrencyGridviewSetting.Active = false;
            }
        }

        /// <summary>
        /// Sets the tool tips.
        /// </summary>
        private void SetToolTips()
        {
            // Tooltip texts come from the OrderToolTip resources, under the same keys used for the
            // button captions in OrderSetting.
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));

            this.toolTipCurrencyGridviewSetting.SetToolTip(this.btnReturnDefault, rm.GetString("BtnReturnDefault", m_CulInfo));
            this.toolTipCurrencyGridviewSetting.SetToolTip(this.btnChangePackage, rm.GetString("BtnChangePackage", m_CulInfo));
        }

        /// <summary>
        /// Sets the default data for data grid view.
        /// </summary>
        private void SetDefaultDataForDataGridView()
        {
            List<CURRENCYPAIR> collectionFileData = CurencyPairs.Instance().Master;

            // As in SetDataForDGVCurrencyPair, an empty Master leaves the grid as it is.
            if (collectionFileData == null || collectionFileData.Count == 0)
            {
                return;
            }

            // The first visible row is saved before Rows.Clear resets it, so the view can scroll
            // back to the same place.
            int index1 = this.gvCusCurrencyPair.FirstDisplayedScrollingRowIndex;
            this.gvCusCurrencyPair.Rows.Clear();

            for (int index = 0; index < collectionFileData.Count; index++)
            {
                // Defaults in ColumnIndex order: lot "500", trail empty, slip "200", spread empty,
                // and "0.01" for the four limit and stop-loss columns.
                this.gvCusCurrencyPair.Rows.Add(
                    new object[] {
                        collectionFileData[index].SymbolText,
                        "500",
                        "",
                        "200",
                        "",
                        "0.01",
                        "0.01",
                        "0.01",
                        "0.01"});

                this.gvCusCurrencyPair.DefaultCellStyle.ForeColor = this.commonTextColor;

                if (index % 2 == 0)
                {
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.BackColor
                    = Settings.ColorStyle.GridDataGroup1BgColor;
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.SelectionBackColor
                        = Settings.ColorStyle.GridDataGroup1BgColor;
                }
                else
                {
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.BackColor
                    = Settings.ColorStyle.GridDataGroup2BgColor;
                    this.gvCusCurrencyPair.Rows[index].DefaultCellStyle.SelectionBackColor
                        = Settings.ColorStyle.GridDataGroup2BgColor;
                }

                // The saved row is restored only once enough rows exist to reach it. Index 0 needs
                // no restore. For example, a saved index of 5 is applied from the sixth added row
                // onward.
                if (index1 > 0 && this.gvCusCurrencyPair.Rows.Count > index1)
                {
                    this.gvCusCurrencyPair.FirstDisplayedScrollingRowIndex = index1;
                }
                // Row heights are reapplied after each added row, so the finished grid matches the
                // font-based height from SetHeightCellDataGrid.
                SetHeightCellDataGrid();
            }
        }

        /// <summary>
        /// Sets the data for Currency DataGridView.
        /// </summary>
        /// <param name="paras">The paras.</param>
        private void SetDataForDGVCurrencyPair(PackageChangeParas paras)
        {
            DataGridView gvCusCurrencyPair = this.gvCusCurrencyPair;
            for (int index = 0; index < gvCusCurrencyPair.Rows.Count; index++)
            {
                if (!string.IsNullOrEmpty(paras.LotNumber))
                {
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.StardardLotNumber].Value = paras.LotNumber;
                }

                if (!string.IsNullOrEmpty(paras.AllowedSlip))
                {
                    // decimal.Parse uses the current culture and throws on text that is not a
                    // number. Values above 999 become "999"; other values are copied as they were
                    // entered.
                    decimal iAllowedSlip = decimal.Parse(paras.AllowedSlip);
                    string allowedSlip = string.Empty;
                    if (iAllowedSlip > 999)
                    {
                        allowedSlip = new decimal(999).ToString();
                    }
                    else
                    {
                        allowedSlip = paras.AllowedSlip;
                    }
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.AllowedSlip].Value = allowedSlip;
                }

                // AcceptSpread is clamped at both ends. For example, "1500" becomes "999", "0.5"
                // becomes an empty cell because it is below 1, and "20" is kept as it is.
                if (!string.IsNullOrEmpty(paras.AcceptSpread.Trim()))
                {
                    decimal iAcceptSpread = decimal.Parse(paras.AcceptSpread);
                    string acceptSpread = string.Empty;

                    if (iAcceptSpread > 999)
                    {
                        acceptSpread = new decimal(999).ToString();
                    }
                    else if (iAcceptSpread < decimal.One)
                    {
                        acceptSpread = string.Empty;
                    }
                    else
                    {
                        acceptSpread = paras.AcceptSpread;
                    }

                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.AcceptSpread].Value = acceptSpread;
                }
                else
                {
                    // An empty or whitespace-only AcceptSpread clears the cell in every row,
                    // unlike the other fields, which are left unchanged.
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.AcceptSpread].Value = "";
                }

                // Limit and stop-loss values are copied without range checks.
                if (!string.IsNullOrEmpty(paras.Limit))
                {
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.LimitMargin].Value = paras.Limit;
                }
                if (!string.IsNullOrEmpty(paras.StopLoss))
                {
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.StopLossMargin].Value = paras.StopLoss;
                }
                if (!string.IsNullOrEmpty(paras.CloseLimit))
                {
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.CloseLimitMargin].Value = paras.CloseLimit;
                }
                if (!string.IsNullOrEmpty(paras.CloseStopLoss))
                {
                    gvCusCurrencyPair.Rows[index].Cells[(int)ColumnIndex.CloseStopLossMargin].Value = paras.CloseStopLoss;
                }
            }
        }

        /// <summary>
        /// Handles the CellBeginEdit event of the DataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellCancelEventArgs" /> instance containing the event data.</param>
        private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Column 2 is TrailMargin. Its precision comes from the pair's DecimalEffectiveDigit;
            // text that does not parse leaves the digit count at 0.
            if (e.ColumnIndex == 2)
            {
                var tmp = CurencyPairs.Instance().Master[e.RowIndex];
                int decimalEffectDigit = 0;
                int.TryParse(tmp.DecimalEffectiveDigit, out decimalEffectDigit);
                // Worked example: DecimalEffectiveDigit "2" gives max = 100, Maximum = 99999.99,
                // Increment = 0.01 and DecimalPlaces = 2. The pattern then allows up to 5 integer
                // digits and up to 2 decimals.
                decimal max = (decimal)Math.Pow(10, decimalEffectDigit);

                int currentDoubleDigit = 7 - decimalEffectDigit;
                // @1 sets how many integer digits are allowed and @2 how many decimals. The second
                // alternative accepts a zero with an optional fraction.
                string doubleRegular = "^[-/+]?[1-9]??[0-9]{1,@1}(\\.[0-9]{1,@2})?$|^[-/+]?0(\\.[0-9]{1,@2})?$".Replace("@1", currentDoubleDigit.ToString());
                doubleRegular = doubleRegular.Replace("@2", decimalEffectDigit.ToString());

                DataGridViewNumericUpDownColumnExt Focuscontext = (DataGridViewNumericUpDownColumnExt)this.gvCusCurrencyPair.Columns[e.ColumnIndex];
                Focuscontext.Maximum = 9999999 / max;
                Focuscontext.Minimum = 0;
                Focuscontext.Increment = 1 / max;
                Focuscontext.RegularExpression = doubleRegular;
                Focuscontext.DecimalPlaces = decimalEffectDigit;
                return;
            }

            // Column 4 is AcceptSpread. Its lower limit is 1 while it is being edited;
            // DataGridView_CellEndEdit turns a "0" back into an empty cell.
            if (e.ColumnIndex == 4)
            {
                DataGridViewNumericUpDownColumnExt Focuscontext = (DataGridViewNumericUpDownColumnExt)this.gvCusCurrencyPair.Columns[e.ColumnIndex];
                Focuscontext.Minimum = 1;
            }
        }

        /// <summary>
        /// Handles the CellEndEdit event of the DataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                // The value is compared as text, so only an exact "0" is cleared; a value such as
                // "0.0" is kept.
                if (this.gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "0")
                {
                    this.gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                }
            }
            else if (e.ColumnIndex != 2 && e.ColumnIndex != 1 && string.IsNullOrEmpty(this.gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
            {
                this.gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
            }
        }

        /// <summary>
        /// Handles the Enter event of the DataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void DataGridView_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the CellClick event of the DataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.</param>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header and column 0 is the read-only pair name. Any other cell goes
            // straight into edit mode on a single click.
            if (e.RowIndex >= 0 & e.ColumnIndex > 0)
            {
                gvCusCurrencyPair.BeginEdit(false);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnReturnDefault control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnReturnDefault_Click(object sender, EventArgs e)
        {
            SYLENEX031003 Message = new SYLENEX031003();
            Message.TextButtonOK = rmOrderSetting.GetString("Yes", m_CulInfo);
            Message.TextButtonCancel = rmOrderSetting.GetString("No", m_CulInfo);
            // The message resource is formatted with Environment.NewLine as argument {0}, so the
            // text can contain a line break.
            Message.TextContent = String.Format(rmOrderSetting.GetString("MC0620", m_CulInfo), Environment.NewLine);
            Message.Text = rmOrderSetting.GetString("MessageDialogDialogMessage", m_CulInfo);
            Message.ShowDialog(this);
            if (Message.DialogResult == DialogResult.OK)
            {
                this.SetDefaultDataForDataGridView();
            }
            // The dialog is disposed by hand because it was shown with ShowDialog.
            Message.Dispose();
            // Whatever the answer, focus then moves to the lot number cell of the first row, if
            // there is one.
            if (gvCusCurrencyPair.Rows.Count > 0 && gvCusCurrencyPair.Columns.Count > 0
                )
            {
                gvCusCurrencyPair.CurrentCell = gvCusCurrencyPair.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Handles the Click event of the btnChangePackage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnChangePackage_Click(object sender, EventArgs e)
        {
            DataGridView currencyGridView = this.gvCusCurrencyPair;
            bool bIsChangeAllowedSlip = false;
            bool bIsChangeAcceptSpread = false;
            bool bIsChangeLotNumber = false;
            bool bIsChangeLimit = false;
            bool bIsChangeStopLoss = false;
            bool bIsChangeCloseLimit = false;
            bool bIsChangeCloseStopLoss = false;
            // Compares every pair of rows as text. A flag is set as soon as any two rows differ in
            // that column. For example, lots "500", "500" and "300" set bIsChangeLotNumber, so
            // that field is left empty.
            for (int i = 0; i < currencyGridView.Rows.Count - 1; i++)
            {
                for (int j = i + 1; j < currencyGridView.Rows.Count; j++)
                {
                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.StardardLotNumber].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.StardardLotNumber].Value.ToString()))
                    {
                        bIsChangeLotNumber = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.AllowedSlip].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.AllowedSlip].Value.ToString()))
                    {
                        bIsChangeAllowedSlip = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.AcceptSpread].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.AcceptSpread].Value.ToString()))
                    {
                        bIsChangeAcceptSpread = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.LimitMargin].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.LimitMargin].Value.ToString()))
                    {
                        bIsChangeLimit = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.StopLossMargin].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.StopLossMargin].Value.ToString()))
                    {
                        bIsChangeStopLoss = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.CloseLimitMargin].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.CloseLimitMargin].Value.ToString()))
                    {
                        bIsChangeCloseLimit = true;
                    }

                    if (!currencyGridView.Rows[i].Cells[(int)ColumnIndex.CloseStopLossMargin].Value.ToString().Equals(currencyGridView.Rows[j].Cells[(int)ColumnIndex.CloseStopLossMargin].Value.ToString()))
                    {
                        bIsChangeCloseStopLoss = true;
                    }
                }
            }

            string lotNumber = string.Empty;
            string allowedSlip = string.Empty;
            string acceptSpread = string.Empty;
            string limit = string.Empty;
            string stopLoss = string.Empty;
            string closeLimit = string.Empty;
            string closeStopLoss = string.Empty;

            // Columns with no differences take their shared value from row 0, which needs at least
            // one row in the grid.
            if (!bIsChangeLotNumber)
            {
                lotNumber = currencyGridView.Rows[0].Cells[(int)ColumnIndex.StardardLotNumber].Value.ToString();
            }

            if (!bIsChangeAllowedSlip)
            {
                allowedSlip = currencyGridView.Rows[0].Cells[(int)ColumnIndex.AllowedSlip].Value.ToString();
            }

            if (!bIsChangeAcceptSpread)
            {
                acceptSpread = currencyGridView.Rows[0].Cells[(int)ColumnIndex.AcceptSpread].Value.ToString();
            }

            if (!bIsChangeLimit)
            {
                limit = currencyGridView.Rows[0].Cells[(int)ColumnIndex.LimitMargin].Value.ToString();
            }

            if (!bIsChangeStopLoss)
            {
                stopLoss = currencyGridView.Rows[0].Cells[(int)ColumnIndex.StopLossMargin].Value.ToString();
            }

            if (!bIsChangeCloseLimit)
            {
                closeLimit = currencyGridView.Rows[0].Cells[(int)ColumnIndex.CloseLimitMargin].Value.ToString();
            }

            if (!bIsChangeCloseStopLoss)
            {
                closeStopLoss = currencyGridView.Rows[0].Cells[(int)ColumnIndex.CloseStopLossMargin].Value.ToString();
            }

            // paras is given to the dialog and read again afterwards, so whatever values it holds
            // when the dialog closes are the ones applied.
            PackageChangeParas paras = new PackageChangeParas();
            paras.LotNumber = lotNumber;
            paras.AllowedSlip = allowedSlip;
            paras.AcceptSpread = acceptSpread;
            paras.Limit = limit;
            paras.StopLoss = stopLoss;
            paras.CloseLimit = closeLimit;
            paras.CloseStopLoss = closeStopLoss;

            SYLENEX010001 packageSetting = new SYLENEX010001(paras);
            packageSetting.ShowInTaskbar = false;

            // Any result except Cancel counts as confirmation and writes the values into the grid.
            // Nothing is saved until SaveSetting is called.
            if (packageSetting.ShowDialog(this) != DialogResult.Cancel)
            {
                this.SetDataForDGVCurrencyPair(paras);
            }

            packageSetting.Dispose();
        }
        #endregion Events
        #region Variables
        /// <summary>
        /// Set in the constructor. Used by SetThemes, SetDataForDGVCurrencyPair and the formatting
        /// handler for the pair column text.
        /// </summary>
        private Color currencyPairsTextColor;
        /// <summary>
        /// Text color for the numeric columns, and also the grid-wide default text color set while
        /// rows are filled.
        /// </summary>
        private Color commonTextColor;
        /// <summary>
        /// Holds the last value passed to Tooltip.
        /// </summary>
        private bool m_IsEnableToolTip;
        #endregion Variables

        /// <summary>
        /// Finds the non-public instance property DoubleBuffered on the grid's runtime type and
        /// sets it through reflection.
        /// </summary>
        private void DoDoubleBuffered(DataGridView dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }

        /// <summary>
        /// Disposes the designer's component container, and with it the tooltip, before the base
        /// class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the tooltip, the two buttons, the group box and the grid, anchors the buttons to
        /// the bottom right and the grid to all sides, and wires the button Click events. The
        /// captions set here are replaced by SetControlsEN when a language is applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipCurrencyGridviewSetting = new System.Windows.Forms.ToolTip(this.components);
            this.btnChangePackage = new Penguin.Controls.Components.PCButton();
            this.btnReturnDefault = new Penguin.Controls.Components.PCButton();
            this.gbCurrencyGridview = new Penguin.Controls.CustomGroupBox();
            this.gvCusCurrencyPair = new Penguin.Controls.CustomDataGridview(null, false);
            this.gbCurrencyGridview.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChangePackage
            // 
            this.btnChangePackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangePackage.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePackage.Location = new System.Drawing.Point(584, 111);
            this.btnChangePackage.Name = "btnChangePackage";
            this.btnChangePackage.ReadOnly = false;
            this.btnChangePackage.Size = new System.Drawing.Size(88, 21);
            this.btnChangePackage.TabIndex = 2;
            this.btnChangePackage.Text = "一括変更";
            this.btnChangePackage.UseVisualStyleBackColor = true;
            this.btnChangePackage.Click += new System.EventHandler(this.btnChangePackage_Click);
            // 
            // btnReturnDefault
            // 
            this.btnReturnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnDefault.Location = new System.Drawing.Point(494, 111);
            this.btnReturnDefault.Name = "btnReturnDefault";
            this.btnReturnDefault.ReadOnly = false;
            this.btnReturnDefault.Size = new System.Drawing.Size(88, 21);
            this.btnReturnDefault.TabIndex = 1;
            this.btnReturnDefault.Text = "初期化";
            this.btnReturnDefault.UseVisualStyleBackColor = true;
            this.btnReturnDefault.Click += new System.EventHandler(this.btnReturnDefault_Click);
            // 
            // gbCurrencyGridview
            // 
            this.gbCurrencyGridview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCurrencyGridview.BorderColor = System.Drawing.Color.Black;
            this.gbCurrencyGridview.BorderSize = 1;
            this.gbCurrencyGridview.Controls.Add(this.gvCusCurrencyPair);
            this.gbCurrencyGridview.Location = new System.Drawing.Point(0, 0);
            this.gbCurrencyGridview.Name = "gbCurrencyGridview";
            this.gbCurrencyGridview.Size = new System.Drawing.Size(672, 102);
            this.gbCurrencyGridview.TabIndex = 0;
            this.gbCurrencyGridview.Text = "通貨ペア・売買設定";
            this.gbCurrencyGridview.TextColor = System.Drawing.Color.Black;
            // 
            // gvCusCurrencyPair
            // 
            this.gvCusCurrencyPair.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvCusCurrencyPair.Location = new System.Drawing.Point(8, 18);
            this.gvCusCurrencyPair.Margin = new System.Windows.Forms.Padding(0);
            this.gvCusCurrencyPair.Name = "gvCusCurrencyPair";
            this.gvCusCurrencyPair.Size = new System.Drawing.Size(657, 81);
            this.gvCusCurrencyPair.TabIndex = 0;
            // 
            // CurrencyPairGridview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnChangePackage);
            this.Controls.Add(this.btnReturnDefault);
            this.Controls.Add(this.gbCurrencyGridview);
            this.Name = "CurrencyPairGridview";
            this.Size = new System.Drawing.Size(680, 138);
            this.gbCurrencyGridview.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code


    }
}
