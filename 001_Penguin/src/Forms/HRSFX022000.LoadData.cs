/*
 * Builds the order grid's table layout, refreshes the grid after order deletions, updates and
 * insertions, and recomputes which order actions are enabled for the selected rows. LoadData saves
 * the chosen currency pair and the scroll position, then calls UpdateOrder. It calls updateData
 * with bRowState set, and finally restores the scroll position and sets the row heights.
 * updateData rebuilds the currency combo, refilters, restores the selection and reselects the
 * saved pair. It ends with UpdateCloseButtonState, which sets the cancel and change buttons and
 * their context-menu items from per-row flag cells and the raw order list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using js = Penguin.js;

using Penguin.AppCode.ViewModels.HRSFX022000;

namespace Penguin.Forms
{
    public partial class HRSFX022000 : MDIForm
    {
        /// <summary>
        /// 詳細データ取得
        /// </summary>
        /// <returns>[DataTable]詳細データ</returns>
        private System.Data.DataTable GetTable()
        {
            // The new table has no rows; each column name is resolved at runtime through js.bta
            // from a numeric key, and the declared types decide how a bound grid reads and
            // displays each cell.
            System.Data.DataTable data = new DataTable();
            //gridview data
            data.Columns.Add(js.bta(121914), typeof(Int64));             // OrderID
            data.Columns.Add(js.bta(121903), typeof(System.String));     // OrderTime
            data.Columns.Add(js.bta(122107), typeof(System.String));     // CurrenceyPair
            data.Columns.Add(js.bta(122049), typeof(System.Int32));      // BuyOrSell
            data.Columns.Add(js.bta(122017), typeof(System.String));     // Quantity
            data.Columns.Add(js.bta(119410), typeof(System.Int32));      // OrderKind
            data.Columns.Add(js.bta(119391), typeof(System.String));     // OrderRate
            // A Bitmap-typed column lets a bound grid cell render its value as an image rather
            // than as text.
            data.Columns.Add(js.bta(119371), typeof(System.Drawing.Bitmap)); // CloseStatusIcon
            data.Columns.Add(js.bta(119352), typeof(System.String));     // StockPrice
            data.Columns.Add(js.bta(119332), typeof(System.Int32));      // NettingFlag
            data.Columns.Add(js.bta(119318), typeof(System.String));     // ProfitLoss
            data.Columns.Add(js.bta(119428), typeof(System.Int32));      // TotalStatus
            data.Columns.Add(js.bta(119142), typeof(System.String));     // Comment
            data.Columns.Add(js.bta(119111), typeof(System.String));     // (Filter) DealStatus
            data.Columns.Add(js.bta(119077), typeof(System.String));     // (Filter) SettlementDateFrom
            data.Columns.Add(js.bta(119057), typeof(System.Int32));      // (Filter) AfterSettlementDate
            data.Columns.Add(js.bta(119284), typeof(System.String));     // (Filter) SettlementDateTo
            data.Columns.Add(js.bta(119260), typeof(System.String));     // (Filter) ExpirationDate
            data.Columns.Add(js.bta(119222), typeof(System.String));     // (Filter) OrderIDCaption
            data.Columns.Add(js.bta(119187), typeof(System.String));     // (Filter) OpenOrder
            data.Columns.Add(js.bta(118904), typeof(System.String));     // (Filter) ProfitAndLoss
            data.Columns.Add(js.bta(118894), typeof(System.String));     // (Filter) Swap
            data.Columns.Add(js.bta(118843), typeof(System.String));     // (Filter) CloseOrder
            data.Columns.Add(js.bta(120085), typeof(System.String));     // (Filter) OrderInfo

            data.Columns.Add(js.bta(120311), typeof(System.Int32));     // (Filter) AmountLower
            data.Columns.Add(js.bta(120258), typeof(System.String));    // (Filter) Lot'Unit OrderView
            data.Columns.Add(js.bta(120233), typeof(System.String));    // (Filter) Lot'Unit OrderClose
            data.Columns.Add(js.bta(120214), typeof(System.String));    // (Filter) OrderType
            data.Columns.Add(js.bta(120192), typeof(System.String));    // (Filter) OrderView
            data.Columns.Add(js.bta(120204), typeof(System.Int32));     // (Filter) CLickClose
            // Single-typed columns hold fractional values, unlike the Int32 flag columns around
            // them.
            data.Columns.Add(js.bta(119909), typeof(System.Single));    // (Filter) OrderViewRest
            data.Columns.Add(js.bta(119902), typeof(System.Single));    // (Filter) OrderClosesRest
            data.Columns.Add(js.bta(119865), typeof(System.String));    // (Filter) Amount
            data.Columns.Add(js.bta(119824), typeof(System.String));    // (Filter) Rate
            data.Columns.Add(js.bta(120043), typeof(System.Int32));     // (Filter) Unit
            data.Columns.Add(js.bta(117236), typeof(System.Int64));     // (Filter) LongTermOrderId
            data.Columns.Add(js.bta(117230), typeof(System.Int32));     // (Filter) PLFlg
            data.Columns.Add(js.bta(118516), typeof(System.Int32));     // (Filter) CloseStatus
            data.Columns.Add(js.bta(118483), typeof(System.Single));     // (Filter) LossCutExecPL
            data.Columns.Add(js.bta(118478), typeof(System.Int32));    //Location
            data.Columns.Add(js.bta(115300), typeof(System.String));  // filter_SummaryInformation
            data.Columns.Add(js.bta(115282), typeof(System.Int32));   // filter_InitialOrderUnit
            data.Columns.Add(js.bta(115263), typeof(System.String));  // filter_OrderRateUnit
            data.Columns.Add(js.bta(115229), typeof(System.Int32));   // filter_NOwariIni
            data.Columns.Add(js.bta(115443), typeof(System.String));  // filter_SessionOrderId
            data.Columns.Add(js.bta(114946), typeof(System.Int32));    // specifiedDateType
            data.Columns.Add(js.bta(115183), typeof(System.String));    // specifiedDate
            data.Columns.Add(js.bta(115143), typeof(System.String));    // autoUpdateDateTime
            // CreateDataForGridView runs only after every column exists, so any row it fills can
            // set all of them; the same instance is then returned.
            CreateDataForGridView(data);
            return data;
        }

        /// <summary>
        /// 【メソッド名】    Load_Data
        /// 【処理概要】    一覧を表示する
        /// パラメータ        lstDelete    [IN] 削除対象
        /// パラメータ        lstUpdate    [IN] 更新対象
        /// パラメータ        lstInsert    [IN] 追加対象
        /// </summary>
        protected void LoadData(Penguin.Data.OrderSearch[] lstDelete, Penguin.Data.OrderSearch[] lstUpdate, Penguin.Data.OrderSearch[] lstInsert)
        {
            // The selected pair is saved before the refresh so updateData can reselect it after
            // InitCurrencyPairComboBox rebuilds the combo; an empty or missing combo leaves the
            // previous value of strCurrencyPair.
            if (this.cboCurrencyPair != null && cboCurrencyPair.Items.Count > 0)
            {
                strCurrencyPair = cboCurrencyPair.SelectedValue.ToString();
            }

            // The pixel offset and the index of the top displayed row are saved so the view can be
            // put back after the rows change.
            iHScrollOffset = gridviewCustom1.dataGridview.HorizontalScrollingOffset;
            iVScrollOffset = gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex;

            UpdateOrder(lstDelete, lstUpdate, lstInsert);
            if (dtData.Rows.Count >= 0)
            {
                //indicate the currency 夏ダイヤの韓国語通貨ペア対応
                GetAllCurrencyPairs();
            }

            // While bRowState is true, ProcessComboboxSelected skips UpdateCloseButtonState, so
            // changing the combo inside updateData does not recompute button states partway;
            // updateData makes its own call at the end.
            bRowState = true;
            updateData();
            bRowState = false;

            gridviewCustom1.dataGridview.HorizontalScrollingOffset = iHScrollOffset;
            // Any exception from setting the top row is swallowed, so a failed scroll restore
            // never stops the height updates below.
            try
            {
                // The saved index is reapplied only if it is valid for the new row count: with 20
                // saved and 15 rows now, the grid keeps its current top row; -1, meaning no row
                // was displayed, is skipped too.
                if ((iVScrollOffset > -1) && (gridviewCustom1.dataGridview.Rows.Count > iVScrollOffset))
                {
                    gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex = iVScrollOffset;
                }
            }
            catch
            {
            }

            // Header and rows all get the font height plus 10 pixels; a font height of 12 gives
            // 22-pixel rows, and the header is resized even when the grid is empty.
            iFontHeight = Penguin.AppCode.CommonUtility.GetFontHeight();
            //行が1行ない場合には一行に合わせて行の高さをセット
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
        /// 注文ができるかどうか
        /// </summary>
        private void UpdateCloseButtonState()
        {
            // The field counts selected rows seen so far; it is reset here and also serves, inside
            // the loop, to tell whether the current row is the first selected one.
            iCountRowSelected = 0;

            // Cancel ends up allowed only if the first selected row's cancel flag is 1 and no
            // later selected row has 0. Selected rows A=1 and B=0 give false; A=0 and B=1 also
            // give false, because a later 1 never sets the flag again.
            bool bCancelOrderChoiceAllowable = false;
            bool bChangeOrderChoiceAllowable = false;

            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    // A copy of the bound table's default view is taken, and its row i is read as
                    // the data behind grid row i, so this lookup depends on the grid showing the
                    // view's rows in the view's order.
                    DataTable dtTableCopy = ((DataTable)this.gridviewCustom1.dataGridview.DataSource).DefaultView.ToTable();

                    // Cell values are compared as strings with "1" and "0"; any other value leaves
                    // the flag as it was.
                    if (gridviewCustom1.dataGridview.Rows[i].Cells[js.bta(114855)].Value.ToString().Equals((1).ToString()))
                    {
                        if (iCountRowSelected == 0)
                        {
                            bChangeOrderChoiceAllowable = true;
                            // The order id of the first selected row is checked against every
                            // entry of the shared raw order list to see whether its order may be
                            // changed.
                            string s123 = dtTableCopy.Rows[i][js.bta(114819)].ToString();

                            // An entry with the same id blocks change if its OrderType equals
                            // EXECUTION_CONDITION_13_VALUE. It also blocks change if its OrderDiv
                            // is "3" or its OrderSubId is 14, 15, 11 or 12, and its OrderType is
                            // one of the 5, 6 or 7 conditions. The first blocking entry ends the
                            // scan.
                            foreach (Penguin.Data.OrderSearch data_2 in Penguin.AppCode.Data.Collection.RawOrderList.Instance().LstOrderSearch_Copy)
                            {
                                if (s123 == data_2.OrderId && data_2.OrderType == EXECUTION_CONDITION_13_VALUE)
                                {
                                    bChangeOrderChoiceAllowable = false;
                                    break;
                                }
                                else if (s123 == data_2.OrderId && data_2.OrderDiv == (3).ToString())
                                {
                                    if (data_2.OrderType == EXECUTION_CONDITION_5_VALUE || data_2.OrderType == EXECUTION_CONDITION_6_VALUE || data_2.OrderType == EXECUTION_CONDITION_7_VALUE)
                                    {
                                        bChangeOrderChoiceAllowable = false;
                                        break;
                                    }
                                }
                                else if (s123 == data_2.OrderId && (data_2.OrderSubId == (14).ToString() || data_2.OrderSubId == (15).ToString()))
                                {
                                    if (data_2.OrderType == EXECUTION_CONDITION_5_VALUE || data_2.OrderType == EXECUTION_CONDITION_6_VALUE || data_2.OrderType == EXECUTION_CONDITION_7_VALUE)
                                    {
                                        bChangeOrderChoiceAllowable = false;
                                        break;
                                    }
                                }
                                else if (s123 == data_2.OrderId && (data_2.OrderSubId == (11).ToString() || data_2.OrderSubId == (12).ToString()))
                                {
                                    if (data_2.OrderType == EXECUTION_CONDITION_5_VALUE || data_2.OrderType == EXECUTION_CONDITION_6_VALUE || data_2.OrderType == EXECUTION_CONDITION_7_VALUE)
                                    {
                                        bChangeOrderChoiceAllowable = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (iCountRowSelected > 0)
                        {
                            // Any second or later selected row with a change flag of 1 clears
                            // change permission, since change applies to a single order.
                            bChangeOrderChoiceAllowable = false;
                        }
                    }
                    else if (gridviewCustom1.dataGridview.Rows[i].Cells[js.bta(114855)].Value.ToString().Equals((0).ToString()))
                    {
                        bChangeOrderChoiceAllowable = false;
                    }

                    // The cancel flag is read from a separate column and follows the same
                    // first-row-sets, a-0-clears rule as change.
                    if (gridviewCustom1.dataGridview.Rows[i].Cells[js.bta(129823)].Value.ToString().Equals((1).ToString()))
                    {
                        if (iCountRowSelected == 0)
                        {
                            bCancelOrderChoiceAllowable = true;
                        }
                    }
                    else if (gridviewCustom1.dataGridview.Rows[i].Cells[js.bta(129823)].Value.ToString().Equals((0).ToString()))
                    {
                        bCancelOrderChoiceAllowable = false;
                    }

                    // The count rises only after both flags are checked, so the checks above still
                    // see the count before this row.
                    iCountRowSelected++;
                }
            }


            // Context-menu item 0 mirrors the change button and item 1 mirrors the cancel button
            // throughout the branches below.
            if (iCountRowSelected == 0)
            {
                this.btnCancelOrder.Enabled = false;
                this.btnChangeOrder.Enabled = false;
                if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                {
                    this.gridviewCustom1.dataGridContextMenu.Items[0].Enabled = false;
                    this.gridviewCustom1.dataGridContextMenu.Items[1].Enabled = false;
                }
            }
            else if (iCountRowSelected == 1)
            {
                // With exactly one row selected, each button and its menu item follow their own
                // flag.
                if (bCancelOrderChoiceAllowable)
                {
                    this.btnCancelOrder.Enabled = true;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[1].Enabled = true;
                    }
                }
                else
                {
                    this.btnCancelOrder.Enabled = false;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[1].Enabled = false;
                    }
                }
                if (bChangeOrderChoiceAllowable)
                {
                    this.btnChangeOrder.Enabled = true;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[0].Enabled = true;
                    }
                }
                else
                {
                    this.btnChangeOrder.Enabled = false;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[0].Enabled = false;
                    }
                }
            }
            else if (iCountRowSelected > 1)
            {
                // With several rows selected, cancel still follows its flag, but change and menu
                // item 0 are always disabled.
                if (bCancelOrderChoiceAllowable)
                {
                    this.btnCancelOrder.Enabled = true;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[1].Enabled = true;
                    }
                }
                else
                {
                    this.btnCancelOrder.Enabled = false;

                    if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                    {
                        this.gridviewCustom1.dataGridContextMenu.Items[1].Enabled = false;
                    }
                }
                this.btnChangeOrder.Enabled = false;

                if (this.gridviewCustom1.dataGridContextMenu.Items != null && this.gridviewCustom1.dataGridContextMenu.Items.Count > 0)
                {
                    this.gridviewCustom1.dataGridContextMenu.Items[0].Enabled = false;
                }
            }
        }

        /// <summary>
        /// 通貨ペアのコンボボックスを下選択した後の表示
        /// </summary>
        private void ProcessComboboxSelected()
        {
            // bClickFilter is set to true before Filter runs, and this method does not set it
            // back.
            bClickFilter = true;
            Filter();

            // Both order-ID lists are emptied and the grid selection cleared, so a change of
            // currency pair starts with no rows selected.
            if (null != aLst_OrderIDList)
            {
                aLst_OrderIDList.Clear();
            }
            if (null != aLst_OrderIDList_Backup)
            {
                aLst_OrderIDList_Backup.Clear();
            }
            gridviewCustom1.dataGridview.ClearSelection();

            // Inside updateData bRowState is true, so the button update is left to updateData's
            // own final call.
            if (!bRowState)
            {
                UpdateCloseButtonState();
            }
        }

        /// <summary>
        /// 表示情報を更新する
        /// </summary>
        private void updateData()
        {
            // When the backup list is null, updateData does nothing at all: no combo rebuild, no
            // filter and no button update.
            if (null != aLst_OrderIDList_Backup)
            {
                if (dtData.Rows.Count >= 0)
                {
                    InitCurrencyPairComboBox();
                }

                // Filtering, moving the current cell and restoring the selection happen only when
                // the grid has rows.
                if (gridviewCustom1.dataGridview.Rows.Count > 0)
                {
                    Filter();

                    if (this.gridviewCustom1.dataGridview.CurrentCell != null)
                    {
                        // カレントセルが表示用にチェック付きの場合、
                        // 次のチェックができる場所にフォーカスを移動させる
                        if (this.gridviewCustom1.dataGridview.Columns[this.gridviewCustom1.dataGridview.CurrentCell.ColumnIndex] is
                            System.Windows.Forms.DataGridViewCheckBoxColumn)
                        {
                            // The current cell moves to the next visible column to its right in
                            // the same row. With the check box in column 3, column 4 hidden and
                            // column 5 visible, it lands on 5; if no visible column follows, it
                            // stays.
                            for (int i = this.gridviewCustom1.dataGridview.CurrentCell.ColumnIndex + 1; i < this.gridviewCustom1.dataGridview.Columns.Count; i++)
                            {
                                if (this.gridviewCustom1.dataGridview.Columns[i].Visible)
                                {
                                    this.gridviewCustom1.dataGridview.CurrentCell = this.gridviewCustom1.dataGridview.Rows[this.gridviewCustom1.dataGridview.CurrentCell.RowIndex].Cells[i];
                                    break;
                                }
                            }
                        }
                    }
                    // The selection is cleared first so Restore_Selection starts from nothing,
                    // before the check-box header comment is set.
                    gridviewCustom1.dataGridview.ClearSelection();

                    Restore_Selection();

                    setCheckboxHeaderComment();

                }
                // The loop test does not depend on i: if the saved pair is in lstCurrencyList, the
                // first pass selects it and stops. If not, index 0 is selected on each pass. With
                // no items the combo is left untouched.
                if (strCurrencyPair != string.Empty)
                {
                    for (int i = 0; i < cboCurrencyPair.Items.Count; i++)
                    {
                        //　夏ダイヤの韓国語通貨ペア対応
                        if (lstCurrencyList.Contains(strCurrencyPair))
                        {
                            cboCurrencyPair.SelectedValue = strCurrencyPair;
                            break;
                        }
                        else
                        {
                            cboCurrencyPair.SelectedIndex = 0;
                        }
                    }
                }
                // This call runs even while bRowState is true, so the button states are always
                // recomputed after the filter and the selection restore.
                UpdateCloseButtonState();
            }
        }
    }
}
