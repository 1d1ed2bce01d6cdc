/*
 * Builds and drives the order grid of the HRSFX022000 form. InitGridviewComponent adds an unbound
 * checkbox column with a clickable header and pads the grid to 39 columns. It binds each column by
 * index to a data column name and a localized header, wires the grid's events, and sizes headers
 * and rows from the font height. Because columns are addressed by fixed index, the checkbox column
 * must be added first and ColumnCount set before any index is used. CellFormatting colours the
 * currency-pair column from the shared CurencyPairs master list, and a left double-click opens the
 * change-order form unless an entry in RawOrderList's copied order list blocks it. The check
 * column's header shows a hover hint whose state lives in bShowToolTip, while InitGridViewData,
 * InitContextMenuOfDataGrid and ChangeDataTable reset selection, add menu items and reload data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Forms;
using Penguin.Controls;

namespace Penguin.Forms
{
  /// <summary>
  /// Summary description for HRSFX022000.
  /// </summary>
  public partial class HRSFX022000 : MDIForm
  {
    /// <summary>
    /// Must run once and before a DataSource is bound, since setting ColumnCount on a bound
    /// DataGridView throws InvalidOperationException; the handlers below are attached with +=, so a
    /// second call would attach each of them twice.
    /// </summary>
    private void InitGridviewComponent()
    {
      //IsChangeColumnHeaderColor
      gridviewCustom1.dataGridview.IsChangeColumnHeaderColor = true;
      //chỉ cho data grid có focus khi chọn key tắt '&1'
      gridviewCustom1.dataGridview.UserKeyDown = true;
      // Keeps the image button out of the tab order, so tabbing through the form does not stop on
      // it.
      gridviewCustom1.imagebutton.TabStop = false;

      // This column is added before ColumnCount is set, so it becomes index 0 and every Columns[0]
      // setting below applies to it.
      DataGridViewCheckBoxColumn tmpLstColumn = new DataGridViewCheckBoxColumn();
      // cbHeader is a form field: the header cell draws its own checkbox, raises OnCheckBoxClicked
      // (wired below) and gets its own tooltip text at the end of this method.
      cbHeader = new DatagridViewCheckBoxHeaderCell();
      tmpLstColumn.HeaderCell = cbHeader;
      // A fixed 20-pixel width; the column is later also made non-resizable and frozen.
      tmpLstColumn.Width = 20;
      tmpLstColumn.CellTemplate = new DataGridViewCheckBoxCell();
      // Check cells take the header background for both the normal and the selected state, so
      // selecting a row does not recolour the checkbox cell.
      tmpLstColumn.CellTemplate.Style.BackColor = gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
      tmpLstColumn.CellTemplate.Style.SelectionBackColor =
        gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;
      gridviewCustom1.dataGridview.Columns.Add(tmpLstColumn);
      // Clicking the checkbox drawn in the header raises cbHeader_OnCheckBoxClicked.
      cbHeader.OnCheckBoxClicked += new CheckBoxClickedHandler(cbHeader_OnCheckBoxClicked);
      DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
      // With automatic generation off, binding a table adds no columns; only columns whose
      // DataPropertyName matches a table column receive values, and column 0 has none, so it stays
      // unbound.
      gridviewCustom1.dataGridview.AutoGenerateColumns = false;
      // ColumnCount pads the grid with DataGridViewTextBoxColumn instances: with the checkbox
      // column already present, 38 are added, giving indexes 0 to 38 that every following line
      // relies on.
      gridviewCustom1.dataGridview.ColumnCount = 39;


      // Column 0 gets only a name, Code.DG_CHECK_COLUMN_NAME, which is how the check column can be
      // found by name.
      gridviewCustom1.dataGridview.Columns[0].Name = Code.DG_CHECK_COLUMN_NAME;
      //通貨ペア
      gridviewCustom1.dataGridview.Columns[1].DataPropertyName = ComonConst.COMMON_KEY7;
      // Each bound column follows one pattern: DataPropertyName binds it to a table column, Name
      // lets a row's cell be read by that key, and HeaderText is looked up in rm under the same
      // key for the culture _culInfo.
      gridviewCustom1.dataGridview.Columns[1].Name = ComonConst.COMMON_KEY7;
      gridviewCustom1.dataGridview.Columns[1].HeaderText = rm.GetString(ComonConst.COMMON_KEY7, _culInfo);
      // Columns given no Width keep the default column width of 100 pixels.
      gridviewCustom1.dataGridview.Columns[1].Width = 130;
      gridviewCustom1.dataGridview.Columns[1].ReadOnly = true;
      //期限
      gridviewCustom1.dataGridview.Columns[2].HeaderText = rm.GetString(ComonConst.COMMON_KEY10, _culInfo);
      gridviewCustom1.dataGridview.Columns[2].DataPropertyName = ComonConst.COMMON_KEY10;
      gridviewCustom1.dataGridview.Columns[2].Name = ComonConst.COMMON_KEY10;
      gridviewCustom1.dataGridview.Columns[2].ReadOnly = true;
      //方向
      gridviewCustom1.dataGridview.Columns[3].DataPropertyName = ComonConst.COMMON_KEY158;
      gridviewCustom1.dataGridview.Columns[3].Name = ComonConst.COMMON_KEY158;
      gridviewCustom1.dataGridview.Columns[3].HeaderText = rm.GetString(ComonConst.COMMON_KEY158, _culInfo);
      gridviewCustom1.dataGridview.Columns[3].ReadOnly = true;
      //取引方法
      gridviewCustom1.dataGridview.Columns[4].DataPropertyName = ComonConst.COMMON_KEY417;
      gridviewCustom1.dataGridview.Columns[4].Name = ComonConst.COMMON_KEY417;
      gridviewCustom1.dataGridview.Columns[4].HeaderText = rm.GetString(ComonConst.COMMON_KEY417, _culInfo);
      gridviewCustom1.dataGridview.Columns[4].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[4].Width = 140;
      //取引回数
      gridviewCustom1.dataGridview.Columns.RemoveAt(5);
      gridviewCustom1.dataGridview.Columns.Insert(5, new DataGridViewImageColumn());
      gridviewCustom1.dataGridview.Columns[5].DataPropertyName = ComonConst.COMMON_KEY397;
      gridviewCustom1.dataGridview.Columns[5].Name = ComonConst.COMMON_KEY397;
      // The header text comes from resource key COMMON_KEY378, while the name and binding use
      // COMMON_KEY397.
      gridviewCustom1.dataGridview.Columns[5].HeaderText = rm.GetString(ComonConst.COMMON_KEY378, _culInfo);

      gridviewCustom1.dataGridview.Columns[5].Width = 50;
      //イフダン
      gridviewCustom1.dataGridview.Columns[6].DataPropertyName = ComonConst.COMMON_KEY406;
      gridviewCustom1.dataGridview.Columns[6].Name = ComonConst.COMMON_KEY406;
      gridviewCustom1.dataGridview.Columns[6].HeaderText = rm.GetString(ComonConst.COMMON_KEY406, _culInfo);
      gridviewCustom1.dataGridview.Columns[6].ReadOnly = true;
      //決/解
      gridviewCustom1.dataGridview.Columns[7].DataPropertyName = ComonConst.COMMON_KEY387;
      gridviewCustom1.dataGridview.Columns[7].Name = ComonConst.COMMON_KEY387;
      gridviewCustom1.dataGridview.Columns[7].HeaderText = rm.GetString(ComonConst.COMMON_KEY387, _culInfo);
      gridviewCustom1.dataGridview.Columns[7].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[7].Width = 50;
      //株価CFD注文種類
      gridviewCustom1.dataGridview.Columns[8].DataPropertyName = ComonConst.COMMON_KEY367;
      gridviewCustom1.dataGridview.Columns[8].Name = ComonConst.COMMON_KEY367;
      gridviewCustom1.dataGridview.Columns[8].HeaderText = rm.GetString(ComonConst.COMMON_KEY367, _culInfo);
      gridviewCustom1.dataGridview.Columns[8].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[8].Width = 100;
      //注文種類
      gridviewCustom1.dataGridview.Columns[9].Name = ComonConst.COMMON_KEY376;
      gridviewCustom1.dataGridview.Columns[9].HeaderText = rm.GetString(ComonConst.COMMON_KEY376, _culInfo);
      gridviewCustom1.dataGridview.Columns[9].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[9].DataPropertyName = ComonConst.COMMON_KEY376;
      gridviewCustom1.dataGridview.Columns[9].Width = 140;
      //期限
      gridviewCustom1.dataGridview.Columns[10].DataPropertyName = ComonConst.COMMON_KEY360;
      gridviewCustom1.dataGridview.Columns[10].Name = ComonConst.COMMON_KEY360;
      gridviewCustom1.dataGridview.Columns[10].HeaderText = rm.GetString(ComonConst.COMMON_KEY360, _culInfo);
      gridviewCustom1.dataGridview.Columns[10].ReadOnly = true;



      //取引価格 or 注文価格帯(From)
      gridviewCustom1.dataGridview.Columns[11].DataPropertyName = ComonConst.MARGIN_KEY24;
      gridviewCustom1.dataGridview.Columns[11].Name = ComonConst.MARGIN_KEY24;
      // Right-aligned, as are the other price and value columns 12 to 15.
      gridviewCustom1.dataGridview.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridviewCustom1.dataGridview.Columns[11].HeaderText = rm.GetString(ComonConst.MARGIN_KEY24, _culInfo);
      gridviewCustom1.dataGridview.Columns[11].ReadOnly = true;
      //価格帯(To)
      gridviewCustom1.dataGridview.Columns[12].DataPropertyName = ComonConst.MARGIN_KEY27;
      gridviewCustom1.dataGridview.Columns[12].Name = ComonConst.MARGIN_KEY27;
      gridviewCustom1.dataGridview.Columns[12].HeaderText = rm.GetString(ComonConst.MARGIN_KEY27, _culInfo);
      gridviewCustom1.dataGridview.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridviewCustom1.dataGridview.Columns[12].ReadOnly = true;
      //現在値
      gridviewCustom1.dataGridview.Columns[13].DataPropertyName = ComonConst.MARGIN_KEY157;
      gridviewCustom1.dataGridview.Columns[13].Name = ComonConst.MARGIN_KEY157;
      gridviewCustom1.dataGridview.Columns[13].HeaderText = rm.GetString(ComonConst.MARGIN_KEY157, _culInfo);
      gridviewCustom1.dataGridview.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridviewCustom1.dataGridview.Columns[13].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[13].Width = 80;
      //売コストスプレッド
      gridviewCustom1.dataGridview.Columns[14].DataPropertyName = ComonConst.MARGIN_KEY101;
      gridviewCustom1.dataGridview.Columns[14].Name = ComonConst.MARGIN_KEY101;
      gridviewCustom1.dataGridview.Columns[14].HeaderText = rm.GetString(ComonConst.MARGIN_KEY101, _culInfo);
      gridviewCustom1.dataGridview.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridviewCustom1.dataGridview.Columns[14].ReadOnly = true;
      //百分率
      gridviewCustom1.dataGridview.Columns[15].DataPropertyName = ComonConst.MARGIN_KEY84;
      gridviewCustom1.dataGridview.Columns[15].Name = ComonConst.MARGIN_KEY84;
      gridviewCustom1.dataGridview.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridviewCustom1.dataGridview.Columns[15].HeaderText = rm.GetString(ComonConst.MARGIN_KEY84, _culInfo);
      gridviewCustom1.dataGridview.Columns[15].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[15].Width = 50;
      //売コストスワップ
      gridviewCustom1.dataGridview.Columns[16].DataPropertyName = ComonConst.COMMON_KEY71;
      gridviewCustom1.dataGridview.Columns[16].Name = ComonConst.COMMON_KEY71;
      gridviewCustom1.dataGridview.Columns[16].HeaderText = rm.GetString(ComonConst.COMMON_KEY71, _culInfo);
      gridviewCustom1.dataGridview.Columns[16].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[16].Width = 150;
      //損益予定 (取引)
      gridviewCustom1.dataGridview.Columns[17].DataPropertyName = ComonConst.COMMON_KEY304;
      gridviewCustom1.dataGridview.Columns[17].Name = ComonConst.COMMON_KEY304;
      gridviewCustom1.dataGridview.Columns[17].HeaderText = rm.GetString(ComonConst.COMMON_KEY304, _culInfo);
      gridviewCustom1.dataGridview.Columns[17].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[17].Width = 150;
      //決済時手数料おおよそ
      gridviewCustom1.dataGridview.Columns[18].DataPropertyName = ComonConst.COMMON_KEY278;
      gridviewCustom1.dataGridview.Columns[18].Name = ComonConst.COMMON_KEY278;
      gridviewCustom1.dataGridview.Columns[18].HeaderText = rm.GetString(ComonConst.COMMON_KEY278, _culInfo);
      gridviewCustom1.dataGridview.Columns[18].ReadOnly = true;
      //損失
      gridviewCustom1.dataGridview.Columns[19].DataPropertyName = ComonConst.COMMON_KEY313;
      gridviewCustom1.dataGridview.Columns[19].Name = ComonConst.COMMON_KEY313;
      gridviewCustom1.dataGridview.Columns[19].Width = 150;
      gridviewCustom1.dataGridview.Columns[19].HeaderText = rm.GetString(ComonConst.COMMON_KEY313, _culInfo);
      gridviewCustom1.dataGridview.Columns[19].ReadOnly = true;
      //リスク値(入金額/証拠金)
      gridviewCustom1.dataGridview.Columns[20].DataPropertyName = ComonConst.COMMON_KEY103;
      gridviewCustom1.dataGridview.Columns[20].Name = ComonConst.COMMON_KEY103;
      gridviewCustom1.dataGridview.Columns[20].HeaderText = rm.GetString(ComonConst.COMMON_KEY103, _culInfo);
      gridviewCustom1.dataGridview.Columns[20].ReadOnly = true;
      //新規注文受付Flag
      gridviewCustom1.dataGridview.Columns[21].DataPropertyName = ComonConst.COMMON_KEY97;
      gridviewCustom1.dataGridview.Columns[21].HeaderText = rm.GetString(ComonConst.COMMON_KEY97, _culInfo);
      gridviewCustom1.dataGridview.Columns[21].Name = ComonConst.COMMON_KEY97;
      gridviewCustom1.dataGridview.Columns[21].ReadOnly = true;
      //新規受付可能時間
      gridviewCustom1.dataGridview.Columns[22].DataPropertyName = ComonConst.COMMON_KEY251;
      gridviewCustom1.dataGridview.Columns[22].HeaderText = rm.GetString(ComonConst.COMMON_KEY251, _culInfo);
      gridviewCustom1.dataGridview.Columns[22].Name = ComonConst.COMMON_KEY251;
      gridviewCustom1.dataGridview.Columns[22].ReadOnly = true;

      //有効期限日時
      gridviewCustom1.dataGridview.Columns[23].DataPropertyName = ComonConst.COMMON_KEY301;
      gridviewCustom1.dataGridview.Columns[23].HeaderText = rm.GetString(ComonConst.COMMON_KEY301, _culInfo);
      gridviewCustom1.dataGridview.Columns[23].Name = ComonConst.COMMON_KEY301;
      gridviewCustom1.dataGridview.Columns[23].ReadOnly = true;
      //有効期限日時
      gridviewCustom1.dataGridview.Columns[23].Width = 120;
      //注文受付時間
      gridviewCustom1.dataGridview.Columns[24].DataPropertyName = ComonConst.COMMON_KEY211;
      gridviewCustom1.dataGridview.Columns[24].HeaderText = rm.GetString(ComonConst.COMMON_KEY211, _culInfo);
      gridviewCustom1.dataGridview.Columns[24].Name = ComonConst.COMMON_KEY211;
      gridviewCustom1.dataGridview.Columns[24].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[24].Width = 120;

      //期限日時
      gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].DataPropertyName = ComonConst.COMMON_KEY183;
      // NUMBER_COLUMN is a named index rather than a literal; it must differ from the literal
      // indexes used around it, or one column's settings would overwrite another's.
      gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].HeaderText = rm.GetString(ComonConst.COMMON_KEY183, _culInfo);
      gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].Name = ComonConst.COMMON_KEY183;
      gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[NUMBER_COLUMN].Width = 120;
      //Tick [COMMODITY CODE]
      gridviewCustom1.dataGridview.Columns[26].DataPropertyName = ComonConst.COMMON_KEY167;
      gridviewCustom1.dataGridview.Columns[26].Name = ComonConst.COMMON_KEY167;
      // Columns 26 to 38 are all hidden: they still hold bound values that code can read from a
      // row by column name, without showing them.
      gridviewCustom1.dataGridview.Columns[26].Visible = false;
      gridviewCustom1.dataGridview.Columns[26].ReadOnly = true;
      //外貨建証拠金
      gridviewCustom1.dataGridview.Columns[27].DataPropertyName = ComonConst.COMMON_KEY128;
      gridviewCustom1.dataGridview.Columns[27].Name = ComonConst.COMMON_KEY128;
      gridviewCustom1.dataGridview.Columns[27].Visible = false;
      gridviewCustom1.dataGridview.Columns[27].ReadOnly = true;
      //取引価格
      gridviewCustom1.dataGridview.Columns[28].DataPropertyName = ComonConst.COMMON_KEY417;
      gridviewCustom1.dataGridview.Columns[28].Name = ComonConst.COMMON_KEY417;
      gridviewCustom1.dataGridview.Columns[28].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[28].Visible = false;
      //(取引)元本
      gridviewCustom1.dataGridview.Columns[29].DataPropertyName = ComonConst.COMMON_KEY292;
      gridviewCustom1.dataGridview.Columns[29].Name = ComonConst.COMMON_KEY292;
      gridviewCustom1.dataGridview.Columns[29].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[29].Visible = false;

      //外貨CFD取引ﾁｪｯｸ用通貨ペア
      gridviewCustom1.dataGridview.Columns[30].DataPropertyName = ComonConst.COMMON_KEY5;
      // DataGridview_CellFormatting finds this column by its name, COMMON_KEY5, to apply the
      // currency-pair colours.
      gridviewCustom1.dataGridview.Columns[30].Name = ComonConst.COMMON_KEY5;
      gridviewCustom1.dataGridview.Columns[30].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[30].Visible = false;
      //スクリーンコード　移動先
      gridviewCustom1.dataGridview.Columns[31].DataPropertyName = ComonConst.COMMON_KEY357;
      gridviewCustom1.dataGridview.Columns[31].Name = ComonConst.COMMON_KEY357;
      gridviewCustom1.dataGridview.Columns[31].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[31].Visible = false;
      //外貨CDF取引銘柄
      gridviewCustom1.dataGridview.Columns[32].DataPropertyName = ComonConst.COMMON_KEY4;
      gridviewCustom1.dataGridview.Columns[32].Name = ComonConst.COMMON_KEY4;
      gridviewCustom1.dataGridview.Columns[32].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[32].Visible = false;
      //貴金属取引銘柄
      gridviewCustom1.dataGridview.Columns[33].DataPropertyName = ComonConst.MARGIN_KEY126;
      gridviewCustom1.dataGridview.Columns[33].Name = ComonConst.MARGIN_KEY126;
      gridviewCustom1.dataGridview.Columns[33].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[33].Visible = false;
      //貴金属取引 必要証拠金
      gridviewCustom1.dataGridview.Columns[34].DataPropertyName = ComonConst.COMMON_KEY167;
      gridviewCustom1.dataGridview.Columns[34].Name = ComonConst.COMMON_KEY167;
      gridviewCustom1.dataGridview.Columns[34].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[34].Visible = false;
      //取引日寄り値取得要求
      gridviewCustom1.dataGridview.Columns[35].DataPropertyName = ComonConst.COMMON_KEY236;
      gridviewCustom1.dataGridview.Columns[35].Name = ComonConst.COMMON_KEY236;
      gridviewCustom1.dataGridview.Columns[35].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[35].Visible = false;
      //株価CFD銘柄コードhidden for Re-quote method
      gridviewCustom1.dataGridview.Columns[36].DataPropertyName = ComonConst.COMMON_KEY7;
      gridviewCustom1.dataGridview.Columns[36].Name = ComonConst.COMMON_KEY7;
      gridviewCustom1.dataGridview.Columns[36].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[36].Visible = false;
      //取引機能FLG
      gridviewCustom1.dataGridview.Columns[37].DataPropertyName = ComonConst.COMMON_KEY129;
      gridviewCustom1.dataGridview.Columns[37].Name = ComonConst.COMMON_KEY129;
      gridviewCustom1.dataGridview.Columns[37].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[37].Visible = false;
      //ﾈｯﾄFX注文日時
      gridviewCustom1.dataGridview.Columns[38].DataPropertyName = ComonConst.COMMON_KEY165;
      gridviewCustom1.dataGridview.Columns[38].Name = ComonConst.COMMON_KEY165;
      gridviewCustom1.dataGridview.Columns[38].ReadOnly = true;
      gridviewCustom1.dataGridview.Columns[38].Visible = false;

      // set resizable DataGridView
      gridviewCustom1.dataGridview.Columns[0].Resizable = DataGridViewTriState.False;
      gridviewCustom1.dataGridview.CellClick += new DataGridViewCellEventHandler(gridviewCustom1_CellClick);
      gridviewCustom1.dataGridview.MouseUp += new MouseEventHandler(dataGridview_MouseUp);
      gridviewCustom1.dataGridview.RowStateChanged +=new DataGridViewRowStateChangedEventHandler(gridviewCustom1_RowStateChanged);
      gridviewCustom1.dataGridview.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseDown);
      gridviewCustom1.dataGridview.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
      // A header double-click goes to the same handler as a single header click.
      gridviewCustom1.dataGridview.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
      gridviewCustom1.dataGridview.MouseDown +=new MouseEventHandler(dataGridview_MouseDown);
      gridviewCustom1.dataGridview.Sorted += new EventHandler(dataGridview_Sorted);
      gridviewCustom1.imagebutton.Click += new EventHandler(btnImageButton_Click);
      gridviewCustom1.Paint += new PaintEventHandler(gridviewCustom1_Paint);
      gridviewCustom1.dataGridview.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridview_RowsAdded);
      gridviewCustom1.dataGridview.KeyUp += new KeyEventHandler(dataGridview_KeyUp);

      // These four handlers drive the check-header hover hint and the double-click path to the
      // change-order form, all defined in this file.
      gridviewCustom1.dataGridview.CellMouseMove += dataGridview_CellMouseMove;
      gridviewCustom1.dataGridview.CellMouseLeave += dataGridview_CellMouseLeave;
      gridviewCustom1.dataGridview.MouseLeave += dataGridview_MouseLeave;
      gridviewCustom1.dataGridview.CellMouseDoubleClick += dataGridview_CellMouseDoubleClick;
      // CellFormatting runs whenever a cell's value is formatted for display, so the colours
      // follow the current data without being stored in the cells.
      gridviewCustom1.dataGridview.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridview_CellFormatting);

      for (int i = 0; i < gridviewCustom1.dataGridview.Columns.Count; i++)
      {
        // Applied after all 39 columns exist, so every column, including the image and hidden
        // ones, can shrink to no less than 15 pixels.
        gridviewCustom1.dataGridview.Columns[i].MinimumWidth = 15;
      }
      //init gridview data common config
      InitGridViewData();
      //fixed.
      gridviewCustom1.dataGridview.Columns[0].Frozen = true;

      //set tool tip
      HRSFX022000ToolTip.SetToolTip(gridviewCustom1.imagebutton, rm.GetString(ComonConst.COMMON_KEY298, _culInfo));
      // The header cell carries its own tooltip text, separate from HRSFX022000ToolTip, which
      // serves the image button and the hover hint.
      cbHeader.ToolTipText = rm.GetString(ComonConst.COMMON_KEY276, _culInfo);
      // Header and row heights follow the font height plus 10 pixels; with a 12-pixel font both
      // become 22.
      iFontHeight = CommonUtility.GetFontHeight();
      // Both branches set the header height; existing rows are resized one by one, and with no
      // rows only the header is set.
      if (gridviewCustom1.dataGridview.Rows.Count > 0)
      {
        gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;
        for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
        {
          gridviewCustom1.dataGridview.Rows[i].Height = iFontHeight + 10;
        }
      }
      else
      {
        gridviewCustom1.dataGridview.ColumnHeadersHeight = iFontHeight + 10;

      }
    }

    /// <summary>
    /// Colours cells as they are formatted: the COMMON_KEY5 column by its currency pair's settings,
    /// every other column with commonTextColor. Only e.CellStyle changes, so the stored values are
    /// left untouched.
    /// </summary>
    private void DataGridview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].Name == ComonConst.COMMON_KEY5)
      {

        // Takes the first master entry whose SymbolText equals the cell text; Find returns null
        // when none matches, as for a symbol absent from the master list.
        CURRENCYPAIR crc = CurencyPairs.Instance().Master.Find(cur => cur.SymbolText == e.Value.ToString());
        // Stays Regular unless the pair asks for bold or italic.
        FontStyle fontStyle = FontStyle.Regular;
        if (crc != null)
        {


          // A pair with its own text colour uses it for both normal and selected text.
          if (crc.IsChangeTextColor)
          {
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor = crc.ColorTextColor;


          }
          else
          {
            // Otherwise the shared currencyPairsTextColor is used for normal text.
            e.CellStyle.ForeColor = currencyPairsTextColor;
            // When AppCode.ProgramVariant.Current is 2, the selection colour comes from
            // ThemeStore.GetInstance().SelectedCurrencyPairTextColor instead of the pair colour.
            e.CellStyle.SelectionForeColor = AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Second ? currencyPairsTextColor : Penguin.AppCode.ThemeStore.GetInstance().SelectedCurrencyPairTextColor;


          }

          // The background is replaced only when the pair sets one; otherwise the grid's own
          // background stays.
          if (crc.IsChangeBackgroundColor)
          {

            e.CellStyle.BackColor = crc.ColorBackgroundColor;


          }

          // Bold wins: a pair flagged both bold and italic is drawn bold only.
          if (crc.IsBold)
          {
            fontStyle = FontStyle.Bold;

          }
          else if (crc.IsItalic)
          {
            fontStyle = FontStyle.Italic;

          }
          // A new Font is built from the cell's current font with only the style changed, on every
          // formatting call for this column.
          e.CellStyle.Font = new Font(e.CellStyle.Font, fontStyle);



        }
        else
        {
          // A symbol not found in the master list falls back to the shared currency-pair colour,
          // with the same variant rule for selected text.
          e.CellStyle.ForeColor = currencyPairsTextColor;
          e.CellStyle.SelectionForeColor = AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Second ? currencyPairsTextColor : Penguin.AppCode.ThemeStore.GetInstance().SelectedCurrencyPairTextColor;

        }
      }
      else
      {

        // All other columns use commonTextColor for normal text.
        e.CellStyle.ForeColor = commonTextColor;
        // When AppCode.ProgramVariant.Current is 2, the selection fore colour is left as the grid sets it rather
        // than matched to the text colour.
        if (Penguin.AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Second)
        {
          // Selected cells then keep the same text colour as unselected ones.
          e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
      }

    }

    /// <summary>
    /// Occurs when cell mouse double click, perform move to order form
    /// Show modify form corresponding with order condition
    /// </summary>
    private void dataGridview_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)      
    {
      // RowIndex -1 is the header row, so header double-clicks are ignored; a right-button
      // double-click, or one made while Shift, Ctrl or Alt is held, also does nothing.
      if (e.RowIndex > -1 &&
        e.Button == MouseButtons.Left
        && ModifierKeys == Keys.None)
      {
        // Only rows whose CHANGE_ORDER_COLUMN cell reads "1" may be changed; the value is compared
        // as text.
        if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[DataTableConstant.CHANGE_ORDER_COLUMN].Value.ToString().Equals(1.ToString()))
        {
          // Starts true and is cleared by the first blocking entry found in the loop.
          bool iExcecuteFlag = true;
          // The order id is read as text from the ORDER_ID_NO cell and compared with the OrderId
          // of each entry in the copied order list.
          string Id = gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[DataTableConstant.ORDER_ID_NO].Value.ToString();
          // An entry with this id blocks the change when its OrderType is
          // EXECUTION_CONDITION_13_VALUE, or when its OrderType is the 5, 6 or 7 condition and
          // either OrderDiv is "3" or OrderSubId is "11", "12", "14" or "15". Example: same id,
          // OrderSubId "12" and OrderType EXECUTION_CONDITION_6_VALUE clears the flag and stops
          // the loop.
          foreach (Penguin.Data.OrderSearch item in RawOrderList.Instance().LstOrderSearch_Copy)
          {
            if ((Id == item.OrderId) && (item.OrderType == EXECUTION_CONDITION_13_VALUE))
            {
              iExcecuteFlag = false;
              break;
            }
            if ((Id == item.OrderId))
            {
              if (item.OrderDiv == 3.ToString() && (item.OrderType == EXECUTION_CONDITION_5_VALUE || item.OrderType == EXECUTION_CONDITION_6_VALUE || item.OrderType == EXECUTION_CONDITION_7_VALUE))
              {
                iExcecuteFlag = false;
                break;
              }
            }
            if ((Id == item.OrderId))
            {
              if ((item.OrderSubId == 14.ToString() || item.OrderSubId == 15.ToString()) && (item.OrderType == EXECUTION_CONDITION_5_VALUE || item.OrderType == EXECUTION_CONDITION_6_VALUE || item.OrderType == EXECUTION_CONDITION_7_VALUE))
              {
                iExcecuteFlag = false;
                break;
              }
            }
            if ((Id == item.OrderId))
            {
              if ((item.OrderSubId == 11.ToString() || item.OrderSubId == 12.ToString()) && (item.OrderType == EXECUTION_CONDITION_5_VALUE || item.OrderType == EXECUTION_CONDITION_6_VALUE || item.OrderType == EXECUTION_CONDITION_7_VALUE))
              {
                iExcecuteFlag = false;
                break;
              }
            }
          }
          DataView dv = ((DataTable)(gridviewCustom1.dataGridview.DataSource)).DefaultView;
          System.Data.DataTable config = dv.ToTable();

          // A blocked order returns here, so no form opens and nothing else changes.
          if (!iExcecuteFlag)
          {
            return;
          }
          if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[DataTableConstant.CHANGE_ORDER_COLUMN].Value.ToString().Equals(1.ToString()))
          {
            CallChangeOrderForm(e.RowIndex);
          }
        }
      }
    }

    /// <summary>
    /// Runs on every key release in the grid; KeepSelection is called before
    /// UpdateCloseButtonState, so the button state is computed after the selection step.
    /// </summary>
    void dataGridview_KeyUp(object sender, KeyEventArgs e)
    {

      KeepSelection();

      UpdateCloseButtonState();

    }

    /// <summary>
    /// Leaving the grid hides any hint and clears bShowToolTip, so the next hover over the check
    /// header shows it again.
    /// </summary>
    void dataGridview_MouseLeave(object sender, EventArgs e)
    {
        HRSFX022000ToolTip.Hide(gridviewCustom1.dataGridview);
        bShowToolTip = false;
    }

    void dataGridview_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
        // Acts only when leaving the header cell of the check column (row -1, column 0) while
        // bEnableToolTip is set.
        if (e.RowIndex == -1 && e.ColumnIndex == 0 && bEnableToolTip)
        {
            HRSFX022000ToolTip.Hide(gridviewCustom1.dataGridview);
            bShowToolTip = false;
        }
    }

    void dataGridview_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Hovering that header cell with hints enabled shows the text once; bShowToolTip keeps
      // repeated mouse-move events from calling Show again.
      if (e.RowIndex == -1 && e.ColumnIndex == 0 && bEnableToolTip)
        {
            string addListStr = rm.GetString(ComonConst.COMMON_KEY552, _culInfo);
            // The coordinates come from the current cursor's HotSpot and are passed to Show, which
            // places the text relative to the grid, 20 pixels lower, for 5000 milliseconds.
            int x = Cursor.Current.HotSpot.X;
            int y = Cursor.Current.HotSpot.Y;
            if (!bShowToolTip)
            {
                HRSFX022000ToolTip.Show(addListStr, gridviewCustom1.dataGridview, x, y + 20, 5000);
                bShowToolTip = true;
            }

        }
        else
        {
            // Moving over any other cell hides the hint and resets the flag.
            HRSFX022000ToolTip.Hide(gridviewCustom1.dataGridview);
            bShowToolTip = false;
        }
    }

    /// <summary>
    /// init gridview data common config
    /// </summary>
    private void InitGridViewData()
    {
      //if error update the error color is can't select
      //reset the selected color
      gridviewCustom1.dataGridview.Columns[0].DefaultCellStyle.SelectionBackColor =
        gridviewCustom1.dataGridview.Columns[0].DefaultCellStyle.BackColor;

      // request init all currency pair of  (mnemonic: currency pair)
      GetAllCurrencyPairs();


      // Column 0 is frozen here as well as at the end of InitGridviewComponent, so it stays in
      // place when the grid scrolls horizontally.
      gridviewCustom1.dataGridview.Columns[0].Frozen = true;

      //set cell type
      InitCurrencyPairComboBox();
      //---for error field
      setColumnColor();
      // Leaves no row or cell selected after the setup above.
      gridviewCustom1.dataGridview.ClearSelection();
      // Column 0 is unbound, so its cells hold null until set; each null becomes false, while
      // cells that already hold a value are left as they are.
      for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
      {
        //set checkbox NULL => end
        if (gridviewCustom1.dataGridview.Rows[i].Cells[0].Value == null)
        {
          gridviewCustom1.dataGridview.Rows[i].Cells[0].Value = false;
        }

      }
    }

    /// <summary>
    /// Init content of context menu of data grid
    /// </summary>
    private void InitContextMenuOfDataGrid()
    {    
      // context of menu item 1
      ToolStripMenuItem cellMenuItem1 = new ToolStripMenuItem(rm.GetString(ComonConst.COMMON_KEY300, _culInfo));
      // context of menu item 2
      ToolStripMenuItem cellMenuItem2 = new ToolStripMenuItem(rm.GetString(ComonConst.COMMON_KEY297, _culInfo));


      // Each menu item also gets tooltip text from its own resource key.
      cellMenuItem1.ToolTipText = rm.GetString(ComonConst.COMMON_KEY295, _culInfo);
      cellMenuItem2.ToolTipText = rm.GetString(ComonConst.COMMON_KEY155, _culInfo);


     //init event for context menu item
      cellMenuItem1.Click += new EventHandler(mnDataGrid_ContextMenu1_Click);
      // Each item has its own Click handler, attached before the item is added to the menu.
      cellMenuItem2.Click += new EventHandler(mnDataGrid_ContextMenu2_Click);

      //add event item into context menu
      this.gridviewCustom1.dataGridContextMenu.Items.Add(cellMenuItem1);
      // Items are appended to the grid's existing context menu, so calling this method again would
      // add a second pair.
      this.gridviewCustom1.dataGridContextMenu.Items.Add(cellMenuItem2);

    }

    /// <summary>
    /// Call function change data in data grid view
    /// </summary>
    /// <param name="dt"> Data Table</param>
    private void ChangeDataTable(DataTable dt)
    {
      // The grid content is rebuilt from dt first, and GetAllCurrencyPairs runs after it.
      CreateDataForGridView(dt);
      if (dt.Rows.Count >= 0)
      {
        GetAllCurrencyPairs();
      }

    }
  }
}
