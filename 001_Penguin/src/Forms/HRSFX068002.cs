/*
 * Shows a read-only list of order-history entries that the user confirms with OK or dismisses with
 * Cancel. The constructor loads theme colors before it builds four fixed columns, because the
 * column setup reads those colors. Only then does it bind a copy of the caller's DataTable, whose
 * columns must carry the ListOrder_col names because AutoGenerateColumns is off. While cells are
 * formatted, integer straddle values are replaced by localized CrossOrder names, written into the
 * copy so the caller's table keeps its numbers. Any selection is cleared as soon as it is made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Dialogs;

using System.Web.Configuration;
using static Penguin.AppCode.Common;

using System.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data;
using ThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// [HRSFX068002] Order History Editの内容確認
    /// </summary>
    public partial class HRSFX068002 : MasterDialog
    {
        #region constant

        //--------------------------------------------------//
        //const CommonColumn
        //--------------------------------------------------//
        private const string COL_CURRENCYPAIR = "ListOrder_colCurrencypair";
        /// <summary>
        /// Each key serves both as the resource key for a header text and as the DataTable column
        /// name its grid column binds to.
        /// </summary>
        private const string COL_LOT = "ListOrder_colLot";
        private const string COL_STRADDLE = "ListOrder_colStraddle";
        private const string COL_SELL_BUY = "ListOrder_colSellBuy";

        #endregion

        #region member variable
        /// <summary>カレンシーペアテキストの色</summary>
        private System.Drawing.Color _currencyPairsTextColor;
        /// <summary>カレンシーペア以外テキストの色</summary>
        private System.Drawing.Color _commonTextColor;
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataSource">確認したい履歴の一覧</param>
        public HRSFX068002(DataTable dataSource)
        {
            InitializeComponent();
            setupControlsEN();
            // InitColorSetting must run before InitDataGridView, which copies _commonTextColor and
            // _currencyPairsTextColor into cell styles.
            InitColorSetting();
            InitDataGridView();
            gridviewCustom1.dataGridview.SelectionChanged += dataGridview_SelectionChanged;

            // DataTable CloneとCopyの違い:  
            // Clone メソッドは,構造のみをコピーした新しい DataTable オブジェクトを返す
            // Copy メソッドは,構造とデータをコピーした新しい DataTable オブジェクトを返す
            // (Clone は Copy とは異なり, 元の DataTable の行は返されない)
            gridviewCustom1.dataGridview.DataSource = dataSource.Copy();

        }

        /// <summary>
        /// Clearing on every selection change keeps rows from ever showing as selected, so the grid
        /// is only viewed.
        /// </summary>
        private void dataGridview_SelectionChanged(object sender, EventArgs e)
        {
            gridviewCustom1.dataGridview.ClearSelection();
        }
        #endregion

        #region Private Method

        /// <summary>
        /// （Order History Editで活用）
        /// グリッドビュー初期化
        /// </summary>
        private void InitDataGridView()
        {
            // Header visual styles are turned off so the themed header colors set further down
            // take effect.
            gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
            gridviewCustom1.dataGridview.AllowUserToAddRows = false;
            gridviewCustom1.dataGridview.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            gridviewCustom1.ApplyTheme(_theme);
            //Scroll設定
            gridviewCustom1.dataGridview.ScrollBars = ScrollBars.Vertical;
            //DataGridViewの表示ズレ対策
            gridviewCustom1.dataGridview.AllowUserToResizeColumns = false;//列ヘッダーの境界線ドラッグ禁止
            gridviewCustom1.dataGridview.IsResizeColumn = false;//リサイズ禁止

            // The formatting handler finds the straddle column by Name, which only column 2 is
            // given below.
            gridviewCustom1.dataGridview.CellFormatting += dataGridview_CellFormatting;
            //Add設定
            gridviewCustom1.dataGridview.AutoGenerateColumns = false;

            // カラム定義
            gridviewCustom1.dataGridview.Columns.AddRange(new DataGridViewColumn[]
            {
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewImageColumn()
            });

            // Header texts come from the HRSFX021001 resources, while the straddle cell text comes
            // from HRSFX068000.
            ResourceManager rMgr = new ResourceManager(typeof(Penguin.Languages.HRSFX021001));

            //--------------------------------------------------//
            // cell setting
            //--------------------------------------------------//
            // 通常文字色
            gridviewCustom1.dataGridview.RowsDefaultCellStyle.ForeColor = _commonTextColor;
            // A cell's own style outranks RowsDefaultCellStyle, so cells built from this template
            // keep the currency-pair color while the other columns use the common color.
            gridviewCustom1.dataGridview.Columns[0].CellTemplate.Style.ForeColor = _currencyPairsTextColor;
            // Width
            // カラムサイズは、テキストが収まる程度に変える
            gridviewCustom1.dataGridview.Columns[0].Width = (int)ColumnWidth.CurrencyPair;
            gridviewCustom1.dataGridview.Columns[1].Width = (int)ColumnWidth.Lot;
            gridviewCustom1.dataGridview.Columns[2].Width = (int)ColumnWidth.Straddle;
            // The three fixed widths add up to 400 pixels, and column 3 takes whatever width the
            // grid has left.
            gridviewCustom1.dataGridview.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gridviewCustom1.dataGridview.Columns[0].HeaderText = rMgr.GetString(COL_CURRENCYPAIR, _culInfo);
            gridviewCustom1.dataGridview.Columns[1].HeaderText = rMgr.GetString(COL_LOT, _culInfo);
            gridviewCustom1.dataGridview.Columns[2].HeaderText = rMgr.GetString(COL_STRADDLE, _culInfo);
            // Giving only this column a Name is how dataGridview_CellFormatting tells it apart
            // from the other three.
            gridviewCustom1.dataGridview.Columns[2].Name = COL_STRADDLE;
            gridviewCustom1.dataGridview.Columns[3].HeaderText = rMgr.GetString(COL_SELL_BUY, _culInfo);

            // DataPropertyName
            gridviewCustom1.dataGridview.Columns[0].DataPropertyName = COL_CURRENCYPAIR;
            // AutoGenerateColumns is off, so these names must match the DataTable's column names
            // for the cells to show data.
            gridviewCustom1.dataGridview.Columns[1].DataPropertyName = COL_LOT;
            gridviewCustom1.dataGridview.Columns[2].DataPropertyName = COL_STRADDLE;
            gridviewCustom1.dataGridview.Columns[3].DataPropertyName = COL_SELL_BUY;

            // ReadOnly
            gridviewCustom1.dataGridview.Columns[0].ReadOnly = true;
            gridviewCustom1.dataGridview.Columns[1].ReadOnly = true;
            gridviewCustom1.dataGridview.Columns[2].ReadOnly = true;
            gridviewCustom1.dataGridview.Columns[3].ReadOnly = true;

            // Resizable
            gridviewCustom1.dataGridview.Columns[0].Resizable = DataGridViewTriState.False;
            gridviewCustom1.dataGridview.Columns[1].Resizable = DataGridViewTriState.False;
            gridviewCustom1.dataGridview.Columns[2].Resizable = DataGridViewTriState.False;
            gridviewCustom1.dataGridview.Columns[3].Resizable = DataGridViewTriState.False;

            // Sort
            gridviewCustom1.dataGridview.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridviewCustom1.dataGridview.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridviewCustom1.dataGridview.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridviewCustom1.dataGridview.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            // align
            gridviewCustom1.dataGridview.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridviewCustom1.dataGridview.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridviewCustom1.dataGridview.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridviewCustom1.dataGridview.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            gridviewCustom1.dataGridview.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridviewCustom1.dataGridview.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridviewCustom1.dataGridview.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridviewCustom1.dataGridview.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // --------------------------------------------------//
            // header
            // --------------------------------------------------//
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.BackColor = ThemeSetting.CurrentTheme.LSHeaderBackColor;
            headerStyle.ForeColor = ThemeSetting.CurrentTheme.DialogTextColor;
            headerStyle.Padding = new Padding(0, 3, 0, 3);
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle = headerStyle;

            // Header height
            gridviewCustom1.dataGridview.ColumnHeadersHeight = 22;
            // Together with the 22-pixel height and the padding in headerStyle, removing header
            // borders gives the header row its themed flat look.
            gridviewCustom1.dataGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        }

        /// <summary>
        /// （Order History Editで活用）
        /// グリッドビューCellFormatイベント捕獲
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dataGridview_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ResourceManager rMgr = new ResourceManager(typeof(Penguin.Languages.HRSFX068000));
            // 値が入っているもののみ処理を実施
            // 空白の場合はそのまま表示
            if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].Name.Equals(COL_STRADDLE))
            { 
                int value;
                // Only integers are translated; once a cell holds the localized text, later
                // formatting passes fail TryParse and leave it alone, and a DBNull cell converts
                // to an empty string and is shown as is.
                if(Int32.TryParse(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out value))
                {
                    // Writing Value stores the text in the bound copy. An integer that is not a
                    // defined CrossOrder value makes Enum.GetName return null, which
                    // ResourceManager.GetString rejects with ArgumentNullException.
                    gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                        rMgr.GetString(Enum.GetName(typeof(CrossOrder), value), _culInfo);
                }
            }
            else
            {
                return;
            }
        }
        #endregion

        #region Theme

        /// <summary>
        /// [栗][メソッド] カラー設定
        /// </summary>
        private void InitColorSetting()
        {
            // The theme colors are copied into the fields once, when the dialog is built.
            _commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            _currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        #endregion

        #region <<Protected Method>>

        /// <summary>
        /// [栗][メソッド] 英語用レイアウト初期化
        /// </summary>
        protected override void setupControlsEN()
        {
            // Runs in the constructor before the grid is built; it sets the panel background and
            // takes the OK, Cancel and title texts from HRSFX068000.
            base.setupControlsEN();

            this.pnlMain.BackColor = ThemeSetting.CurrentTheme.DialogBackgroundColor;

            ResourceManager rMgr = new ResourceManager(typeof(Penguin.Languages.HRSFX068000));
			this.btnOk.Text = rMgr.GetString("HRS_OK", _culInfo);
			this.btCancel.Text = rMgr.GetString("HRS_CANCEL", _culInfo);
            this.Text = rMgr.GetString("HistoryOrder_Title", _culInfo);
        }
        #endregion
        #region <<EventHandler>>

        /// <summary>
        /// キャンセルボタン選択
        /// </summary>
        /// <param name="sender">PCButton</param>
        /// <param name="e">EventArgs</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // btCancel is also the form's CancelButton, so pressing Esc ends the dialog the same
            // way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタン選択
        /// </summary>
        /// <param name="sender">PCButton</param>
        /// <param name="e">EventArgs</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the result is returned; the dialog hands no data back to the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region <<Enum>>
        /// <summary>
        /// カラム幅
        /// </summary>
        public enum ColumnWidth
        {
            /// <summary>
            /// Pixel widths that InitDataGridView applies to the first three columns.
            /// </summary>
            CurrencyPair = 164,
            Lot = 134,
            Straddle = 102,
            SellBuy = 102
        }
        #endregion
    }
}
