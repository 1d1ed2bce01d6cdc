/*
 * A user control that shows one grid row per currency pair from the shared master list, with
 * editable limit, stop and trail pip values, and writes the edited values back to that master. The
 * constructor stores two text colors and hooks the grid events, then ApplyLanguage sets the
 * captions, builds the columns, fills the rows, sets tooltips and themes, and sizes the rows, in
 * that order. Grid row i is treated as Master[i] by saving, trail editing and formatting lookups,
 * so rows must stay in master order. The reset button refills the rows with zero limit and stop
 * values after a confirmation, and the package button sends any value shared by all rows to a
 * dialog and applies its result to every row.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Penguin.Dialogs;
using Themes = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.ZALNETIX {
  public partial class PipSetting : ControlBase {
    /// <summary>
    /// Positions of the four grid columns; they match the order of the AddRange in
    /// InitDataGridView, so every cell lookup by these values depends on that order.
    /// </summary>
    public enum ColumnIndex {
      CurrencyPair,
      LimitPip,
      StopPip,
      TrailPip
    }

    /// <summary>
    /// Pixel widths kept as enum values and cast to int when the columns are built.
    /// </summary>
    public enum ColumnWidth {
      CurrencyPair = 105,
      LimitPip = 105,
      StopPip = 105,
      TrailPip = 127
    }

    /// <summary>
    /// Culture passed to every resource lookup; ApplyLanguage sets it before any caption, header or
    /// tooltip text is read.
    /// </summary>
    private CultureInfo m_CulInfo; // 語言表示
    /// <summary>
    /// Created in the constructor; supplies the group box, button and reset-dialog texts.
    /// </summary>
    private ResourceManager rmOrderSetting;

    /// <summary>
    /// Text color of the currency-pair column for pairs that have no color of their own.
    /// </summary>
    private Color currencyPairsTextColor;
    /// <summary>
    /// Text color of the pip columns and of the grid's default cell style.
    /// </summary>
    Color commonTextColor;

    /// <summary>
    /// Value of the limit and stop cells of a new row.
    /// </summary>
    private const string DEFAULT_PIP_ZERO = "0";

    /// <summary>
    /// Records the last value passed to Tooltip.
    /// </summary>
    private bool m_IsEnableToolTip;

    private IContainer components;
    private CustomGroupBox gbCurrencyGridview;
    private CustomDataGridview gvCusCurrencyPair;
    private PCButton btnReturnDefault;
    private PCButton btnChangePackage;
    private ToolTip toolTipCurrencyGridviewSetting;

    /// <summary>
    /// DataGridView.DoubleBuffered is protected, so it is reached through reflection with
    /// non-public instance binding; double buffering reduces flicker while rows repaint.
    /// </summary>
    private void DoDoubleBuffered(DataGridView dgv, bool setting) {
      Type dgvType = dgv.GetType();
      PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
        BindingFlags.Instance | BindingFlags.NonPublic);
      pi.SetValue(dgv, setting, null);
    }

    /// <summary>
    /// Columns must exist before rows are added, and SetThemes loops over those columns. Each
    /// ApplyLanguage call runs this, rebuilding the columns and refilling the rows from the master.
    /// </summary>
    private void Init() {
      OrderSetting s = OrderSetting.Instance();
      InitDataGridView();
      this.SetDataForControls();
      this.SetToolTips();
      this.SetThemes();
    }

    private void InitDataGridView() {
      #region DataGridView :: gvCusCurrencyPair

      gvCusCurrencyPair.BackColor = Themes.Instance().BackgroundColorForCommonDataGridViewColor;
      gvCusCurrencyPair.BackgroundColor = Themes.Instance().DataGridBackgoundColor;

      gvCusCurrencyPair.AllowUserToAddRows = false; //　行追加禁止
      gvCusCurrencyPair.AllowUserToDeleteRows = false; //　行削除禁止
      gvCusCurrencyPair.AllowUserToOrderColumns = false; //　列移動禁止
      gvCusCurrencyPair.AllowUserToResizeColumns = true; //　列サイズ変更
      gvCusCurrencyPair.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      gvCusCurrencyPair.AllowUserToResizeRows = false; //　行サイズ変更禁止
      gvCusCurrencyPair.RowHeadersVisible = false; //　RowHeader非表示
      gvCusCurrencyPair.EnableHeadersVisualStyles = false; // Windows XP style off ( Need for Changing forecolor of header )

      // 枠線の色
      gvCusCurrencyPair.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
      gvCusCurrencyPair.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
      gvCusCurrencyPair.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
      gvCusCurrencyPair.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;

      // Input pattern shared by the limit and stop columns.
      string regularExpression = Constants.strNumericInputRegEx_KeDocSx_0_DotSep.Replace("9", 9.ToString());

      // Header texts come from the OrderSetting resources in the culture held by m_CulInfo.
      ResourceManager rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
      // Grid 生成
      // 列1
      DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
      // One style instance is assigned to all three pip columns, so a later change to its
      // properties shows in each of them.
      cellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;

      cellStyle1.ForeColor = Themes.Instance().TextColorForCommonDataGridView;
      cellStyle1.SelectionForeColor = Themes.Instance().TextColorForCommonDataGridView;

      // Read-only column that shows each pair's symbol text, centered instead of right-aligned.
      DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
      col1.HeaderText = rmOrderSetting.GetString(Constants.PIP_SETTING_CURRENCY_PAIR_TEXT, m_CulInfo);
      col1.ReadOnly = true;
      col1.SortMode = DataGridViewColumnSortMode.NotSortable;
      col1.Width = (int)PipSetting.ColumnWidth.CurrencyPair;      
      col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      col1.DefaultCellStyle.ForeColor = Themes.Instance().TextColorForDGVPipSetCurrenyPairColumn;
      col1.DefaultCellStyle.SelectionForeColor = Themes.Instance().TextColorForDGVPipSetCurrenyPairColumn;

      // 列２
      DataGridViewNumericUpDownColumnExt col2 = new DataGridViewNumericUpDownColumnExt();
      col2.HeaderText = rmOrderSetting.GetString(Constants.PIP_SETTING_LIMIT_PIP_TEXT, m_CulInfo);
      col2.SortMode = DataGridViewColumnSortMode.NotSortable;
      col2.Width = (int)PipSetting.ColumnWidth.LimitPip;
      col2.DefaultCellStyle = cellStyle1;
      col2.RegularExpression = regularExpression;
      // Limit values are capped at 999999999 and get no decimal places here.
      col2.Maximum = 999999999m;

      // 列3
      DataGridViewNumericUpDownColumnExt col3 = new DataGridViewNumericUpDownColumnExt();
      col3.HeaderText = rmOrderSetting.GetString(Constants.PIP_SETTING_STOP_PIP_TEXT, m_CulInfo);
      col3.SortMode = DataGridViewColumnSortMode.NotSortable;
      col3.Width = (int)PipSetting.ColumnWidth.StopPip;
      col3.DefaultCellStyle = cellStyle1;
      col3.RegularExpression = regularExpression;
      col3.Maximum = 999999999m;

      // 列4
      DataGridViewNumericUpDownColumnExt col4 = new DataGridViewNumericUpDownColumnExt();
      col4.HeaderText = rmOrderSetting.GetString(Constants.PIP_SETTING_TRAIL_PIP_TEXT, m_CulInfo);
      col4.SortMode = DataGridViewColumnSortMode.NotSortable;
      col4.Width = (int)PipSetting.ColumnWidth.TrailPip;
      // The trail column gets no pattern or range here; DataGridView_CellBeginEdit sets them for
      // the row being edited.
      col4.DefaultCellStyle = cellStyle1;

      // Clearing first keeps repeated ApplyLanguage calls from stacking a second set of columns.
      gvCusCurrencyPair.Columns.Clear();
      gvCusCurrencyPair.Columns.AddRange(new DataGridViewColumn[] { col1, col2, col3, col4 });

      // Headerスタイル
      DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
      cellStyle2.BackColor = Themes.Instance().BackgroundColorForCommonDataGridViewHeader;
      cellStyle2.ForeColor = Themes.Instance().TextColorForCommonDataGridView;
      cellStyle2.Font = Themes.Instance().DefaultFont;
      cellStyle2.Padding = new Padding(0, 3, 0, 3);
      cellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;

      gvCusCurrencyPair.ColumnHeadersDefaultCellStyle = cellStyle2;
      // SetHeightCellDataGrid later replaces this height with one derived from the font.
      gvCusCurrencyPair.ColumnHeadersHeight = 22;
      gvCusCurrencyPair.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      gvCusCurrencyPair.BorderStyle = BorderStyle.None;
      gvCusCurrencyPair.BorderStyle = BorderStyle.None;
      #endregion DataGridView     :: gvCusCurrencyPair
    }

    private void SetDataForControls() {
      //通貨ペア
      this.SetDataForDGVCurrencyPair();
    }

    /// <summary>
    /// Returns before clearing when the master is null or empty, so existing rows stay. Rows with
    /// index 0, 2, 4 get BackColorRowOdd and the others BackColorRowEven; the selection color
    /// equals the background, so selecting a row does not recolor it.
    /// </summary>
    private void SetDataForDGVCurrencyPair() {
      // GridView Data 作成
      List<CURRENCYPAIR> sym = CurencyPairs.Instance().Master;
      if (sym == null || sym.Count == 0)
        return;
      gvCusCurrencyPair.Rows.Clear();
      for (int i = 0; i < sym.Count; i++) {
        //通貨ペアの枠を作成
        gvCusCurrencyPair.Rows.Add(new object[]{
                                                      sym[i].SymbolText, // "【FX】AUD/CAD"
                                                      sym[i].LimitPip,
                                                      sym[i].StopPip,
                                                      sym[i].TrailPip
                                                  });
        gvCusCurrencyPair.DefaultCellStyle.ForeColor = commonTextColor;
        if (i % 2 == 0) {
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.BackColor = Themes.Instance().BackColorRowOdd;
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.SelectionBackColor = Themes.Instance().BackColorRowOdd;
        }
        else {
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.BackColor = Themes.Instance().BackColorRowEven;
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.SelectionBackColor = Themes.Instance().BackColorRowEven;
        }
      }
    }

    /// <summary>
    /// Writes a non-empty string into the limit or stop cell of every row; an empty string leaves
    /// that column unchanged. For example ("10", "") sets every limit to "10" and keeps every stop
    /// and trail value.
    /// </summary>
    private void SetDataForDGVCurrencyPair(string _limitPip, string _stopPip) {
      DataGridView tempGV = gvCusCurrencyPair;

      for (int i = 0; i < tempGV.Rows.Count; i++) {
        int intDecInputDecPipNum = 0;
        int.TryParse(
          CurencyPairs.Instance().Master[i].MarketCondition.DecimalEffectDigitBasisPips, out intDecInputDecPipNum);

        if (!String.IsNullOrEmpty(_limitPip))
          tempGV.Rows[i].Cells[(int)ColumnIndex.LimitPip].Value = _limitPip;

        if (!String.IsNullOrEmpty(_stopPip))
          tempGV.Rows[i].Cells[(int)ColumnIndex.StopPip].Value = _stopPip;
      }
    }

    /// <summary>
    /// Column 0 gets currencyPairsTextColor and the others commonTextColor, with the theme font on
    /// all of them; column 0 colors can still be replaced per cell in
    /// GvCusCurrencyPair_CellFormatting.
    /// </summary>
    private void SetThemes() {
      this.gbCurrencyGridview.BorderColor = Themes.Instance().ColorForGroupBorder;
      this.gbCurrencyGridview.TextColor = Themes.Instance().TextColorForCommonDataGridView;

      for (int i = 0; i < gvCusCurrencyPair.Columns.Count; i++) {
        gvCusCurrencyPair.Columns[i].DefaultCellStyle.Font = Themes.Instance().DefaultFont;
        if (i == 0) {
          gvCusCurrencyPair.Columns[i].DefaultCellStyle.ForeColor = currencyPairsTextColor;
          gvCusCurrencyPair.Columns[i].DefaultCellStyle.SelectionForeColor = currencyPairsTextColor;
        }
        else {
          gvCusCurrencyPair.Columns[i].DefaultCellStyle.ForeColor = commonTextColor;
          gvCusCurrencyPair.Columns[i].DefaultCellStyle.SelectionForeColor = commonTextColor;

        }
      }
    }

    /// <summary>
    /// Sets the group box and button captions from the OrderSetting resources in m_CulInfo.
    /// </summary>
    private void SetControlsEN() {
      #region GroupBox

      this.gbCurrencyGridview.Text = this.rmOrderSetting.GetString(Constants.PIP_SETTING_PIP_SETTING_TEXT, m_CulInfo);

      #endregion GroupBox

      #region Button

      this.btnReturnDefault.Text = this.rmOrderSetting.GetString(Constants.PIP_SETTING_RETURN_DEFAULT_BUTTON_TEXT, m_CulInfo);
      this.btnChangePackage.Text = this.rmOrderSetting.GetString(Constants.PIP_SETTING_CHANGE_PACKAGE_BUTTON_TEXT, m_CulInfo);

      this.btnChangePackage.EnableFocus = true;
      this.btnReturnDefault.EnableFocus = true;
      #endregion Button
    }

    /// <summary>
    /// Initializes a new instance of the PipSetting class.
    /// </summary>
    public PipSetting(Color currencyPairsColor, Color commonColor) {

      // Stored before InitializeComponent because Init and the formatting handler read them later.
      currencyPairsTextColor = currencyPairsColor;
      commonTextColor = commonColor;
      InitializeComponent();


      this.rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
      this.DoDoubleBuffered(this.gvCusCurrencyPair, true);
      // Grid handlers are attached here; InitializeComponent attaches only the two button clicks.
      this.gvCusCurrencyPair.CellClick += DataGridView_CellClick;
      this.gvCusCurrencyPair.Enter += DataGridView_Enter;
      this.gvCusCurrencyPair.CellBeginEdit += DataGridView_CellBeginEdit;
      this.gvCusCurrencyPair.CellEndEdit += DataGridView_CellEndEdit;
      this.gvCusCurrencyPair.CellFormatting += GvCusCurrencyPair_CellFormatting;
    }

    /// <summary>
    /// For the currency-pair column only, finds the master entry whose SymbolText equals the shown
    /// text and applies its own text color, background color and font style. Bold wins over italic,
    /// so a pair flagged as both is drawn bold only. A pair not found in the master gets
    /// currencyPairsTextColor.
    /// </summary>
    private void GvCusCurrencyPair_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
      if (e.ColumnIndex == (int)ColumnIndex.CurrencyPair) {
        var currencyPair = CurencyPairs.Instance().Master.Find(cur => cur.SymbolText == e.Value.ToString());
        var fontStype = FontStyle.Regular;
        if (currencyPair != null) {
          if (currencyPair.IsChangeTextColor) {
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = currencyPair.ColorTextColor;
          }
          else {
            e.CellStyle.ForeColor = this.currencyPairsTextColor;
            e.CellStyle.SelectionForeColor = this.currencyPairsTextColor;
          }
          if (currencyPair.IsChangeBackgroundColor) {
            e.CellStyle.BackColor = currencyPair.ColorBackgroundColor;
          }
          if (currencyPair.IsBold) {
            fontStype = FontStyle.Bold;
          }
          else if (currencyPair.IsItalic) {
            fontStype = FontStyle.Italic;
          }
          // A new Font is built from the cell's current font with the chosen style on each
          // formatting call for this column.
          e.CellStyle.Font = new Font(e.CellStyle.Font, fontStype);
        } else {
          e.CellStyle.ForeColor = this.currencyPairsTextColor;
          e.CellStyle.SelectionForeColor = this.currencyPairsTextColor;
        }
      }
    }

    /// <summary>
    /// The width follows the caller, while the height is always 437.
    /// </summary>
    public void setSize(int width) {
      this.Width = width;
      this.Height = 437;
    }

    /// <summary>
    /// Row heights are set last because SetHeightCellDataGrid resizes the rows that Init has just
    /// added.
    /// </summary>
    public override void ApplyLanguage(CultureInfo info) {
      base.ApplyLanguage(info);
      this.m_CulInfo = info;
      this.SetControlsEN();
      this.Init();
      SetHeightCellDataGrid();
    }

    /// <summary>
    /// Header and every row get the truncated font height plus 10; for a font height of 15.6 that
    /// is 15 + 10 = 25 pixels. The header is resized even when there are no rows.
    /// </summary>
    private void SetHeightCellDataGrid() {
      int height = (int)Themes.Instance().DefaultFont.GetHeight();
      if(gvCusCurrencyPair.Rows.Count > 0) {
        gvCusCurrencyPair.ColumnHeadersHeight = height + 10;
        for (int i = 0; i < gvCusCurrencyPair.Rows.Count; i++) {
          gvCusCurrencyPair.Rows[i].Height = height + 10;

        }
      } else {
        gvCusCurrencyPair.ColumnHeadersHeight = height + 10;
      }
    }

    /// <summary>
    /// Builds a new list with one entry per grid row, taking code and text from Master[i] and the
    /// pip values from the cells as strings, then hands it to SavePipToMasterData. Limit and stop
    /// values are read with ToString directly, so those cells must hold a value; an empty trail
    /// cell is stored as an empty string.
    /// </summary>
    public void SaveSetting() {
      List<CURRENCYPAIR> sym = CurencyPairs.Instance().Master;
      DataGridView temp = gvCusCurrencyPair;

      List<CURRENCYPAIR> DataPip = new List<CURRENCYPAIR>();

      for (int i = 0; i < temp.Rows.Count; i++) {
        CURRENCYPAIR currencyPip = new CURRENCYPAIR();
        currencyPip.SymbolCode = sym[i].SymbolCode;
        currencyPip.SymbolText = sym[i].SymbolText;
        currencyPip.LimitPip = temp.Rows[i].Cells[(int)ColumnIndex.LimitPip].Value.ToString();
        currencyPip.StopPip = temp.Rows[i].Cells[(int)ColumnIndex.StopPip].Value.ToString();
        if(temp.Rows[i].Cells[(int)ColumnIndex.TrailPip].Value != null) {
          currencyPip.TrailPip = temp.Rows[i].Cells[(int)ColumnIndex.TrailPip].Value.ToString();

        } else {
          currencyPip.TrailPip = string.Empty;
        }

        DataPip.Add(currencyPip);
      }
      CurencyPairs.Instance().SavePipToMasterData(DataPip);
    }

    /// <summary>
    /// Turns the tooltip component on or off as a whole and records the flag.
    /// </summary>
    public override void Tooltip(bool enable) {
      this.m_IsEnableToolTip = enable;
      if (enable) {
        this.toolTipCurrencyGridviewSetting.Active = true;
      } else {
        this.toolTipCurrencyGridviewSetting.Active = false;
      }
    }

    /// <summary>
    /// Button tooltips come from the OrderToolTip resources rather than OrderSetting.
    /// </summary>
    private void SetToolTips() {
      ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));

      toolTipCurrencyGridviewSetting.SetToolTip(this.btnReturnDefault,
        rm.GetString(Constants.PIP_SETTING_RETURN_DEFAULT_BUTTON_TOOLTIP_TEXT, this.m_CulInfo));

      toolTipCurrencyGridviewSetting.SetToolTip(this.btnChangePackage,
        rm.GetString(Constants.PIP_SETTING_CHANGE_PACKAGE_BUTTON_TOOLTIP_TEXT, this.m_CulInfo));
    }

    /// <summary>
    /// Refills the grid from the master with "0" for limit and stop and an empty trail for every
    /// pair. Returns before clearing when the master is null or empty.
    /// </summary>
    private void SetDefaultDataForDataGridView() {
      List<CURRENCYPAIR> sym = CurencyPairs.Instance().Master;
      if (sym == null || sym.Count == 0)
        return;

      // FirstDisplayedScrollingRowIndex is -1 when no row is shown; only a value above 0 is
      // restored below.
      int first_row = gvCusCurrencyPair.FirstDisplayedScrollingRowIndex;
      gvCusCurrencyPair.Rows.Clear();

      for (int i = 0; i < sym.Count; i++) {
        //通貨ペアの枠を作成
        gvCusCurrencyPair.Rows.Add(new object[]{
                                                    sym[i].SymbolText,
                                                    PipSetting.DEFAULT_PIP_ZERO,
                                                    PipSetting.DEFAULT_PIP_ZERO,
                                                    ""
                                                });
        gvCusCurrencyPair.DefaultCellStyle.ForeColor = commonTextColor;
        if (i % 2 == 0) {
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.BackColor = Themes.Instance().BackColorRowOdd;
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.SelectionBackColor = Themes.Instance().BackColorRowOdd;
        }
        else {
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.BackColor = Themes.Instance().BackColorRowEven;
          gvCusCurrencyPair.Rows[i].DefaultCellStyle.SelectionBackColor = Themes.Instance().BackColorRowEven;
        }

        // Runs inside the loop, so the scroll position is restored once enough rows exist: a saved
        // index of 5 applies from the sixth added row onward.
        if (first_row > 0 && gvCusCurrencyPair.Rows.Count > first_row) {
          gvCusCurrencyPair.FirstDisplayedScrollingRowIndex = first_row;
        }
        SetHeightCellDataGrid();
      }
    }

    /// <summary>
    /// Before a trail cell is edited, the shared trail column is reconfigured for that row's pair
    /// using d, its DecimalEffectiveDigit (0 if it does not parse). With d = 3 the maximum is
    /// 9999999 / 1000 = 9999.999, the increment is 0.001, three decimal places are shown, and the
    /// pattern gets 7 - 3 = 4 and 3 in its placeholders.
    /// </summary>
    private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
      if (e.ColumnIndex == (int)ColumnIndex.TrailPip) {
        CURRENCYPAIR SymbolInfo = CurencyPairs.Instance().Master[e.RowIndex];
        int intDecInputDecPipNum = 0;
        int.TryParse(SymbolInfo.DecimalEffectiveDigit, out intDecInputDecPipNum);

        // Math.Pow returns a double, cast to decimal for the column limits.
        decimal decVolatility = (decimal)Math.Pow(10, intDecInputDecPipNum);
        int forcePrecision = 7 - intDecInputDecPipNum;
        string strPrecision = Constants.strNumericInputRegEx_KeDocSx_DotSep.Replace(Constants.sPrecision, forcePrecision.ToString());
        strPrecision = strPrecision.Replace(Constants.basePrecision, intDecInputDecPipNum.ToString());

        var objColumnCurrencyTrailing = (DataGridViewNumericUpDownColumnExt)gvCusCurrencyPair.Columns[(int)ColumnIndex.TrailPip];

        // 有効桁数は最小数を基準とする
        objColumnCurrencyTrailing.Maximum = 9999999m / decVolatility;
        objColumnCurrencyTrailing.Minimum = 0m;
        objColumnCurrencyTrailing.Increment = 1 / decVolatility;
        objColumnCurrencyTrailing.RegularExpression = strPrecision; //根据设定的小数位数调整输入制约
        objColumnCurrencyTrailing.DecimalPlaces = intDecInputDecPipNum;

      }
    }

    /// <summary>
    /// An emptied limit or stop cell is set back to 0 when editing ends; the trail cell may stay
    /// empty, which SaveSetting stores as an empty string.
    /// </summary>
    private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
      if ((e.ColumnIndex != (int)ColumnIndex.TrailPip) &&
          (String.IsNullOrEmpty(gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))) {
        gvCusCurrencyPair.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
      }
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // No cell is current when the control first appears.
      this.gvCusCurrencyPair.CurrentCell = null;
    }

    private void DataGridView_Enter(object sender, EventArgs e) {
    }

    /// <summary>
    /// A click on a data row in any pip column starts editing at once without selecting the whole
    /// text; the header row (index -1) and the read-only currency-pair column are excluded.
    /// </summary>
    private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
      //マウスでクリックしたセルをすぐに編集モードに入れる
      if (e.RowIndex >= 0 & e.ColumnIndex > (int)PipSetting.ColumnIndex.CurrencyPair) {
        gvCusCurrencyPair.BeginEdit(false);
      }
    }

    /// <summary>
    /// Shows a modal confirmation and resets the rows only on OK, disposing the dialog after its
    /// result is read. The confirm text is formatted with Environment.NewLine as its argument.
    /// </summary>
    private void btnReturnDefault_Click(object sender, EventArgs e) {

      HRSFX031003 xyesNoDialog = new HRSFX031003() {
        TextButtonOK = this.rmOrderSetting.GetString(Constants.PIP_SETTING_RETURN_DEFAULT_OK_TEXT,this.m_CulInfo),
        TextButtonCancel = this.rmOrderSetting.GetString(Constants.PIP_SETTING_RETURN_DEFAULT_CANCEL_TEXT,this.m_CulInfo),
        TextContent = string.Format(this.rmOrderSetting.GetString(Constants.PIP_SETTING_RETURN_DEFAULT_CONFIRM,this.m_CulInfo),System.Environment.NewLine),
        Text = this.rmOrderSetting.GetString("A20_2226",this.m_CulInfo)
      };

      xyesNoDialog.ShowDialog(this);

      if (xyesNoDialog.DialogResult == DialogResult.OK) {
        this.SetDefaultDataForDataGridView();
      }

      xyesNoDialog.Dispose();

      // Whether or not the reset ran, the first row's limit cell becomes current when the grid has
      // rows.
      if(this.gvCusCurrencyPair.Rows.Count > 0 && this.gvCusCurrencyPair.Columns.Count > 0) {
        this.gvCusCurrencyPair.CurrentCell = this.gvCusCurrencyPair.Rows[0].Cells[(int)ColumnIndex.LimitPip];
      }

    }

    /// <summary>
    /// Passes each pip column's common value to the package dialog, or an empty string when rows
    /// differ, and on OK writes the returned values into every row.
    /// </summary>
    private void btnChangePackage_Click(object sender, EventArgs e) {
      DataGridView tmpGrdCurrencyPair = this.gvCusCurrencyPair;

      //全部同じ値ではない場合
      bool isChangeLimitPip = false;
      bool vIsChangeStopPip = false;

      // Every pair of rows is compared on the text of the values, so "5" and "5.0" count as
      // different. Limits 5, 5, 5 give "5", while 5, 5, 8 give an empty string; with one row the
      // loop does not run and that row's values are passed.
      for (int i = 0; i < tmpGrdCurrencyPair.Rows.Count - 1; i++) {
        for (int j = i + 1; j < tmpGrdCurrencyPair.Rows.Count; j++) {
          if (!tmpGrdCurrencyPair.Rows[i].Cells[(int)ColumnIndex.LimitPip].Value.ToString().
                Equals(tmpGrdCurrencyPair.Rows[j].Cells[(int)ColumnIndex.LimitPip].Value.ToString())) {
            isChangeLimitPip = true;
          }

          if (!tmpGrdCurrencyPair.Rows[i].Cells[(int)ColumnIndex.StopPip].Value.ToString().
                Equals(tmpGrdCurrencyPair.Rows[j].Cells[(int)ColumnIndex.StopPip].Value.ToString())) {
            vIsChangeStopPip = true;
          }
        }
      }

      string limitPip = string.Empty;
      string stopPip = string.Empty;

      if (!isChangeLimitPip) {
        limitPip = tmpGrdCurrencyPair.Rows[0].Cells[(int)ColumnIndex.LimitPip].Value.ToString();
      }

      if (!vIsChangeStopPip) {
        stopPip = tmpGrdCurrencyPair.Rows[0].Cells[(int)ColumnIndex.StopPip].Value.ToString();
      }

      PackageChange_OrderMethodRate objChangePackage = new PackageChange_OrderMethodRate(limitPip, stopPip);

      objChangePackage.StartPosition = FormStartPosition.CenterParent;
      objChangePackage.ShowInTaskbar = false;
      objChangePackage.ShowDialog(this);

      if (objChangePackage.DialogResult == DialogResult.OK) {
        this.SetDataForDGVCurrencyPair(objChangePackage.LimitPip, objChangePackage.StopPip);
      }

    }

    /// <summary>
    /// Disposing the components container also disposes the tooltip created in it.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Creates the two buttons, the group box and the grid inside it, sets their layout and
    /// anchors, and attaches the button click handlers.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.toolTipCurrencyGridviewSetting = new System.Windows.Forms.ToolTip(this.components);
      this.btnChangePackage = new PCButton();
      this.btnReturnDefault = new PCButton();
      this.gbCurrencyGridview = new CustomGroupBox();
      this.gvCusCurrencyPair = new CustomDataGridview(null,false);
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
      this.btnChangePackage.Text = "パッケージ変更";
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
      this.btnReturnDefault.Text = "規定値に戻す";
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
      this.gbCurrencyGridview.Text = "通貨ペアPips設定";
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
      // PipSetting
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.btnChangePackage);
      this.Controls.Add(this.btnReturnDefault);
      this.Controls.Add(this.gbCurrencyGridview);
      this.Name = "PipSetting";
      this.Size = new System.Drawing.Size(680, 138);
      this.gbCurrencyGridview.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }

}
