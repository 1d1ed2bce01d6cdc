/*
 * Event handlers and helpers for an MDI form with two grids: gridviewCustom1 in the upper pane and
 * gridviewCustom2 in the lower pane, whose sort is applied through m_dtTemp1.DefaultView. The
 * upper grid's selection sets the enabled state of the order buttons and context menu items
 * through buttonStatus, and releasing the mouse there calls setData4GDV2 and then reapplies the
 * lower grid's last header sort. Header clicks on the lower grid store that sort column in
 * m_strSortColumnName1, which the upper grid's mouse-up reads again later. Column lists from
 * PassData are applied through displayColDGV1 and displayColDGV2. On closing, each grid's column
 * order, widths, checkbox visibility and sort are written to PositionListUSerTemplateSetting, and
 * once the form has closed it unsubscribes from the position and order update events and releases
 * its tables and lists.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using SYLENEX061000 = Penguin.Forms.HRSFX061000;
using SYLENEX062000 = Penguin.Forms.HRSFX062000;


namespace Penguin.Forms
{
    /// <summary>
	/// 画面操作用クラス
	/// </summary>
  public partial  class HRSFX023000 : MDIForm
    {
        #region 分割バーの描画処理
        /// <summary>
        /// Draws two 1-pixel horizontal lines across the splitter: the lower line sits one pixel
        /// below SplitterDistance and the upper line sits on it, both running from x = 2 to Width -
        /// 4. Despite their names, y3 and x1 are the start and end x, and y1 and y2 are the two y
        /// values. For example, with SplitterDistance 200 and Width 600, the lines run from (2,201)
        /// to (596,201) and from (2,200) to (596,200).
        /// </summary>
        private void splitContainer1_Paint(object sender, PaintEventArgs e)
        {
            if (splitContainer1 != null)
            {
                int x1, x2, y1, y2, y3;

                y1 = splitContainer1.SplitterDistance;

                y2 = y1 + 1;

                y3 = 2;

                x1 = splitContainer1.Width - 4;

                e.Graphics.DrawLine(new Pen(AppCode.ThemeManager.Instance().SplitterLowerLineColor,
                                     1F), y3, y2, x1, y2);

                e.Graphics.DrawLine(new Pen(AppCode.ThemeManager.Instance().SplitterUpperLineColor,
                                     1F), y3, y1, x1, y1);
            }
        }
        #endregion;
        #region ボタン処理

        /// <summary>
        /// ボタンの状態を変更する処理
        /// </summary>
        private void buttonStatus()
        {
            // The flag is reset on every call and becomes true only in the multi-row branch, when
            // every selected row matches the first one.
            m_flagShowCtxMnStrip4BtnGDVUp = false;

            // CSV output depends only on whether m_dtTemp holds entries, not on the selection.
            btnCSVOutput.Enabled = (m_dtTemp.Count > 0);
            if (gridviewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                clOrder.Enabled = true;
                btnclOrder.Enabled = true;
                btnSwapPointTransfer.Enabled = true;
                btnPositionLockDropDown.Enabled = true;
                btnPositionLockDefault.Enabled = true;
                // Item 0 of the grid context menu stays enabled for any non-empty selection; the
                // branches below only change items from index 1 upward.
                gridviewCustom1.dataGridContextMenu.Items[0].Enabled = true;
                if (gridviewCustom1.dataGridview.SelectedRows.Count == 1)
                {
                    clOrder.Enabled = true;
                    btnclOrder.Enabled = true;
                    pkCloseOrder.Enabled = true;
                    btnPkCloseOrder.Enabled = true;
                    // With one selected row, items 0 to 13 of the grid menu are enabled, skipping
                    // separators, and items 0 to 11 of contextMenuStrip1 are enabled. The grid
                    // menu must therefore hold at least 14 items and contextMenuStrip1 at least
                    // 12, or Items[i] throws.
                    for (int i = 0; i <= 13; i++)
                    {
                        // separator to be ignored.
                        if (gridviewCustom1.dataGridContextMenu.Items[i] is ToolStripMenuItem)
                        {
                            gridviewCustom1.dataGridContextMenu.Items[i].Enabled = true;
                        }

                        if (i <= 11)
                        {
                            contextMenuStrip1.Items[i].Enabled = true;
                        }
                    }
                }
                else
                {
                    // With several rows selected, the first selected row's APRODUCT and ABSSKBN
                    // values are the reference for the rest. Both cells must hold a value, since
                    // ToString is called on it.
                    string symbol1 = gridviewCustom1.dataGridview.SelectedRows[0].Cells[APRODUCT].Value.ToString();
                    string column2val = gridviewCustom1.dataGridview.SelectedRows[0].Cells[ABSSKBN].Value.ToString();

                    // Each further selected row is compared with the reference, and the first
                    // mismatch clears the flag and stops the loop. For example, three rows with
                    // equal APRODUCT and ABSSKBN leave the flag true; if the second row differs,
                    // it ends false.
                    for (int iRow = 1; iRow < gridviewCustom1.dataGridview.SelectedRows.Count; iRow++)
                    {
                        if (gridviewCustom1.dataGridview.SelectedRows[iRow].Cells[APRODUCT].Value.ToString().Equals(symbol1) &&
                            gridviewCustom1.dataGridview.SelectedRows[iRow].Cells[ABSSKBN].Value.ToString().Equals(column2val))
                        {
                            m_flagShowCtxMnStrip4BtnGDVUp = true;
                        }
                        else
                        {
                            m_flagShowCtxMnStrip4BtnGDVUp = false;
                            break;
                        }
                    }
               
                    // For a selection that matches throughout, the close-order controls stay
                    // usable, items 1 to 11 are disabled and item 13 is enabled. Item 12 and item
                    // 0 keep their earlier state, and contextMenuStrip1 is not touched in this
                    // branch.
                    if (m_flagShowCtxMnStrip4BtnGDVUp)
                    {
                        pkCloseOrder.Enabled = true;
                        btnPkCloseOrder.Enabled = true;
                        for (int i = 1; i <= 11; i++)
                        {
                            gridviewCustom1.dataGridContextMenu.Items[i].Enabled = false;
                        }
                        gridviewCustom1.dataGridContextMenu.Items[13].Enabled = true;
                    }
                    else
                    {
                        // For a mixed selection, the close-order controls are disabled and every
                        // non-separator item from 1 to 13 is disabled, which leaves only item 0
                        // enabled.
                        pkCloseOrder.Enabled = false;
                        btnPkCloseOrder.Enabled = false;
                        for (int i = 1; i <= 13; i++)
                        {
                            // separator to be ignored.
                            if (gridviewCustom1.dataGridContextMenu.Items[i] is ToolStripMenuItem)
                            {
                                gridviewCustom1.dataGridContextMenu.Items[i].Enabled = false;
                            }
                        }
                    }
                }
            }
            else if(gridviewCustom1.dataGridview.SelectedRows.Count == 0)
            {
                // With nothing selected, the order, lock, swap and close buttons are disabled; the
                // context menu items keep whatever state they had before.
                clOrder.Enabled = false;
                btnclOrder.Enabled = false;
                btnPositionLockDropDown.Enabled = false;
                btnPositionLockDefault.Enabled = false;
                btnSwapPointTransfer.Enabled = false;
                pkCloseOrder.Enabled = false;
                btnPkCloseOrder.Enabled = false;
            }
        }
        #endregion


        #region グリッド処理
        /// <summary>
        /// マウスボタンを離したら発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_MouseUp(object sender, MouseEventArgs e)
        {
            // m_iNotMove goes back to 0 on every release; CellMouseDown sets it to 1 when
            // m_CheckBoxClickComment is set.
            m_iNotMove = 0;
            buttonStatus();
            // setData4GDV2 runs after the button state is recomputed, and the lower grid's stored
            // sort is then reapplied to m_dtTemp1.DefaultView.
            setData4GDV2();

            // An empty m_strSortColumnName1 means no header sort has been chosen for the lower
            // grid, so the DefaultView sort is left unchanged.
            if (!m_strSortColumnName1.Equals(""))
            {
                // The direction comes from the lower grid's SortOrderColumn. AIMDAY and
                // ASLDMEUMONITORPRICE map to fixed sort strings. A column that has a companion
                // column named with the ELAPSED suffix gets the ELAPSED1 or ELAPSED2 suffix, and
                // any other column gets WEIGHT or ELAPSED3.
                if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
                {
                    if (m_strSortColumnName1.Equals(AIMDAY))
                    {
                        m_dtTemp1.DefaultView.Sort = ASLDOMONITORPRICE;
                    }
                    else if (m_strSortColumnName1.Equals(ASLDMEUMONITORPRICE))
                    {
                        m_dtTemp1.DefaultView.Sort = CUSTOM_COLUMN_INDEX;
                    }
                    else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + ELAPSED))
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + ELAPSED1;
                    }
                    else
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + WEIGHT;
                    }
                }
                else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
                {
                    if (m_strSortColumnName1.Equals(AIMDAY))
                    {
                        m_dtTemp1.DefaultView.Sort = AKAISANSUCHI;
                    }
                    else if (m_strSortColumnName1.Equals(ASLDMEUMONITORPRICE))
                    {
                        m_dtTemp1.DefaultView.Sort = ASLDOMONITORPRICESORT;
                    }
                    else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + ELAPSED))
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + ELAPSED2;
                    }
                    else
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + ELAPSED3;
                    }
                }
            }
            // Rows are resized for the new content. m_cbState1 is emptied before keppCboxState1
            // fills it again so that no state from the previous rows remains, and the lower grid's
            // buttons are then updated through buttonStatusDGV2.
            autoRowsSize(gridviewCustom2.dataGridview);
            m_cbState1.Clear();
            keppCboxState1();
            buttonStatusDGV2();
        }
        /// <summary>
        /// グリッドソート完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_Sorted(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// グリッドでマウスを押下したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The hit test uses the current mouse position rather than e; its row and column are
            // used only to check whether the clicked cell is already part of a multi-row
            // selection.
            Point pnt = gridviewCustom1.dataGridview.PointToClient(Control.MousePosition);
            DataGridView.HitTestInfo hit = gridviewCustom1.dataGridview.HitTest(pnt.X, pnt.Y);

            if (e.Button == MouseButtons.Right)
            {
                // m_iMouseRight is set for right clicks on the header row, the checkbox column 0,
                // or the last column when a one-click column exists. It is not reset in this
                // handler.
                if ((e.RowIndex == -1) || (e.ColumnIndex == 0) || (_oneClickColumnButton != null && e.ColumnIndex == gridviewCustom1.dataGridview.Columns.Count - 1))
                {
                    m_iMouseRight = true;
                }
                if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                {
                    //Fix BUG1510 when click right on button One Click, Close Halft  don't show the menu
                    if ((_oneClickColumnButton != null && e.ColumnIndex == _oneClickColumnButton.Index) ||
                        (_dotenColumnButton != null && e.ColumnIndex == _dotenColumnButton.Index))
                        return;
                    // With zero or one selected row, the right-clicked row becomes the only
                    // selection in both this grid and the position grid. With several rows
                    // selected, the selection is kept if the clicked cell is already selected, so
                    // the menu acts on the whole group. For example, with rows 2, 3 and 4
                    // selected, a right click on row 3 keeps all three and a right click on row 7
                    // selects only row 7.
                    if (gridviewCustom1.dataGridview.SelectedRows.Count <= 1 && gridviewCustom1.dataGridview.SelectedRows.Count >= 0)
                    {
                        ClearSelectionInPositionDGV();
                        gridviewCustom1.dataGridview.ClearSelection();
                        gridviewCustom1.dataGridview.Rows[e.RowIndex].Selected = true;
                    }
                    else if (gridviewCustom1.dataGridview.SelectedRows.Count > 1)
                    {
                        if (!gridviewCustom1.dataGridview.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected)
                        {
                            ClearSelectionInPositionDGV();
                            gridviewCustom1.dataGridview.ClearSelection();
                            gridviewCustom1.dataGridview.Rows[e.RowIndex].Selected = true;
                        }
                    }
                    // The custom context menu opens at the mouse point in grid client coordinates;
                    // right clicks on the header or column 0 never reach this line.
                    gridviewCustom1.ContextMenuStripCustom.Show(gridviewCustom1.dataGridview, new Point(pnt.X, pnt.Y));
                }
            }
            else
            {
                // For other buttons, m_iNotMove is set to 1 only while m_CheckBoxClickComment is
                // set, and the mouse-up handler resets it.
                if (m_CheckBoxClickComment)
                {
                    m_iNotMove = 1;
                }
            }
            
        }

        #endregion

        #region Tooltipの表示
        /// <summary>
        /// Tooltipの状態を変更する処理
        /// </summary>
        private void activeToolTip4Btn()
        {
            // Switching Active off and back on resets the tooltip so that it can appear again for
            // the button just entered; nothing happens while m_enableTooltip is false.
            if (m_enableTooltip)
            {
                toolTip1.Active = false;
                toolTip1.Active = true;
            }
        }
        /// <summary>
        /// Each MouseEnter handler below only calls activeToolTip4Btn.
        /// </summary>
        private void clOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnclOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void pkCloseOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnPkCloseOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnCSVOutput_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnChangeOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnCancelOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnChangeOrder1_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        private void btnAllCloseOrder_MouseEnter(object sender, EventArgs e)
        {
            activeToolTip4Btn();
        }

        #endregion

        #region 画面の終了処理  
        /// <summary>
        /// 画面の終了処理</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Both column lists are emptied first and then rebuilt entirely from the grids'
            // current state, so columns removed since the last save do not remain.
            base.OnFormClosing(e);
            PositionListUSerTemplateSetting.Instance().ColumnList_Order.Clear();
            PositionListUSerTemplateSetting.Instance().ColumnList_Position.Clear();
            //---------------------------------------------------------------------
            PositionListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn_Position = m_Check;
            PositionListUSerTemplateSetting.Instance().DisplayColumn_Position = m_ColDisPlayCountUp;
            // Saved entries follow the order of m_ColListFromTbSettingUp, with each grid column's
            // current name and width. An entry containing CUSTOM_COLUMN_INDEX is saved as the
            // CLOSE_COLUMN_NAME column instead. Every other entry must name an existing grid
            // column.
            for (int rowIndex = 0; rowIndex < m_ColListFromTbSettingUp.Count; rowIndex++)
            {
                if (!m_ColListFromTbSettingUp[rowIndex].Contains(CUSTOM_COLUMN_INDEX))
                {
                    PositionListUSerTemplateSetting.Instance().ColumnList_Position.Add
                        (new GridViewColumnSetting(gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[rowIndex]].Name,
                        gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[rowIndex]].Width));
                }
                else
                //if one click column is visible, write it too
                {
                    PositionListUSerTemplateSetting.Instance().ColumnList_Position.Add
                       (new GridViewColumnSetting(gridviewCustom1.dataGridview.Columns[CLOSE_COLUMN_NAME].Name,
                       gridviewCustom1.dataGridview.Columns[CLOSE_COLUMN_NAME].Width));
                }
            }
            //---------------------------------------------------------------------
            PositionListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn_Order = m_Check1;
            // The lower grid is saved the same way from m_ColListFromTbSettingDown, where entries
            // containing ELAPSED4 become the CANCEL_COLUMN_NAME column.
            PositionListUSerTemplateSetting.Instance().DisplayColumn_Order = m_ColDisPlayCountDown;
            PositionListUSerTemplateSetting.Instance().DisplayCloseButtonMode = displayCloseButtonMode;
            for (int rowIndex = 0; rowIndex < m_ColListFromTbSettingDown.Count; rowIndex++)
            {
                if (!m_ColListFromTbSettingDown[rowIndex].Contains(ELAPSED4))
                {
                    PositionListUSerTemplateSetting.Instance().ColumnList_Order.Add
                        (new GridViewColumnSetting(gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[rowIndex]].Name,
                        gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[rowIndex]].Width));
                }
                else
                //if one click column is visible, write it too
                {
                    PositionListUSerTemplateSetting.Instance().ColumnList_Order.Add
                       (new GridViewColumnSetting(gridviewCustom2.dataGridview.Columns[CANCEL_COLUMN_NAME].Name,
                       gridviewCustom2.dataGridview.Columns[CANCEL_COLUMN_NAME].Width));
                }
            }
            //---------------------------------------------

            PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Position = gridviewCustom1.dataGridview.IndexColumnSort;
            // The sort column index and direction of both grids are kept so they can be restored
            // with the template.
            PositionListUSerTemplateSetting.Instance().SortOrder_Position = gridviewCustom1.dataGridview.SortOrderColumn;

            PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Order = gridviewCustom2.dataGridview.IndexColumnSort;
            PositionListUSerTemplateSetting.Instance().SortOrder_Order = gridviewCustom2.dataGridview.SortOrderColumn;

            // The form's placement is stored through Workspace.FormInfo.CreateInfoFromForm
            // together with AttachedInfo._order.
            PositionListUSerTemplateSetting.Instance().PositionListFormInfo = Workspace.FormInfo.CreateInfoFromForm(this, AttachedInfo._order);
        }
    
        /// <summary>
        /// Runs once the form has closed. It detaches the settings and update-event handlers so
        /// this form receives no further pushes, then empties and drops its tables, lists, menus
        /// and resource managers, and finally records the form's default location and size.
        /// </summary>
        private void SYLENEX023000_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppCode.Data.Setting.ColorSetting.RemoveEventDesignSettingSaved(
           new ColorSettingChangedHandler(this.SettingsSavingEventHandler));
            // Remove the current event delegate
            Penguin.AppCode.PositionUpdateManager.PositionListChanged -= new AppCode.PositionUpdateManager.PositionListChangedHandler(PushPositionThread_UpdatePosition);
            // Removing with a new delegate instance still detaches the handler, because delegate
            // equality compares the target object and the method.
            Penguin.AppCode.PositionUpdateManager.PositionListRefreshed -= new AppCode.PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
            Penguin.AppCode.OrderUpdateProcessor.OrderListChanged -= new AppCode.OrderUpdateProcessor.OrderListChangedEventHandler(PushOrderThread_UpdateOrder);
            Penguin.AppCode.OrderUpdateProcessor.OrderListReset -= new AppCode.OrderUpdateProcessor.OrderListResetEventHandler(PushOrderThread_UpdateOrderRate);

            //ResourceManager Resoure Dispose
            if (m_rm != null)
                m_rm.ReleaseAllResources();
            if (m_rm22 != null)
                m_rm22.ReleaseAllResources();
            //ToolTips Remove
            m_currentToolTipControl = null;
            m_currentToolTipControl1 = null;

            // Each table is cleared before its field is set to null, so its rows are emptied even
            // if another object still refers to the same table.
            if (m_tableDGV2 != null)
                m_tableDGV2.Clear();
            m_tableDGV2 = null;

            if (m_dtTemp1 != null)
                m_dtTemp1.Clear();
            m_dtTemp1 = null;

            if (m_tbData != null)
                m_tbData.Clear();
            m_tbData = null;

            // m_dtTemp is only set to null, without being cleared first.
            m_dtTemp = null;

            m_cbHeader1 = null;
            m_cbHeader2 = null;

            if (m_PosListSettingDown != null)
            {
                m_PosListSettingDown.Clear();
                m_PosListSettingDown = null;
            }

            if (m_ColListFromTbSettingDown != null)
            {
                m_ColListFromTbSettingDown.Clear();
                m_ColListFromTbSettingDown = null;
            }
            if (m_ColListFromTbSettingUp != null)
            {
                m_ColListFromTbSettingUp.Clear();
                m_ColListFromTbSettingUp = null;
            }

            if (m_PosListSettingUp != null)
            {
                m_PosListSettingUp.Clear();
                m_PosListSettingUp = null;
            }

            if (m_displayColDGV1 != null)
            {
                m_displayColDGV1.Clear();
                m_displayColDGV1 = null;
            }

            if (m_displayColDGV2 != null)
            {
                m_displayColDGV2.Clear();
                m_displayColDGV2 = null;
            }
            
            if (m_colWithDGV1 != null)
            {
                m_colWithDGV1.Clear();
                m_colWithDGV1 = null;
            }

            if (m_colWithDGV2 != null)
            {
                m_colWithDGV2.Clear();
                m_colWithDGV2 = null;
            }

            // The header checkbox cell and the three context menus are disposed here.
            if (_cellCheckBoxHeader != null)
            {
                _cellCheckBoxHeader.Dispose();
            }

            if (mnDataGrid_ContextMenu != null)
            {
                mnDataGrid_ContextMenu.Dispose();
            }

            if (mnDataGrid2_ContextMenu1 != null)
            {
                mnDataGrid2_ContextMenu1.Dispose();
            }

            if (mnDataGrid2_ContextMenu2 != null)
            {
                mnDataGrid2_ContextMenu2.Dispose();
            }

            if (m_cbState1 != null)
                m_cbState1.Clear();
            m_cbState1 = null;

            // Marks the default template as holding this form and stores AttachedLocationMDI as
            // its location.
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm23000 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormLocation = AttachedLocationMDI;
            // When Attached is true the current Size is saved; otherwise the size stored in
            // AttachedInfo is saved.
            if (Attached)
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormSize = this.Size;
            else
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor23000.FormSize = AttachedInfo._size;
        }
        #endregion

        #region 注文一覧リストのイベント

        /// <summary>
        /// The state is synced only after loading has finished, since PassData sets m_LoadTimeAlert
        /// to 0 while it rebuilds and back to 1 afterwards. Unless the click was on the checkbox
        /// strip, each row's checkbox cell 0 follows its selection, and the header checkbox is then
        /// updated to match.
        /// </summary>
        private void gridviewCustom2_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //Bug:NSUX-3712
            if (m_LoadTimeAlert > 0)
            {
                if (!CheckBoxClickComment1)
                    e.Row.Cells[0].Value = e.Row.Selected;
                setCheckboxHeaderComment1();
            }
        }

        /// <summary>
        /// グリッドでマウスを押下したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_Mousedown1(object sender, MouseEventArgs e)
        {
            // A right press sets m_iRightClick1, which cbHeader2_OnCheckBoxClicked reads to undo
            // the header toggle that follows.
            if (e.Button == MouseButtons.Right)
            {
                m_iRightClick1 = true;
            }
            // A press within 20 pixels of the left edge counts as a click on the checkbox column.
            // For example, e.X = 12 sets CheckBoxClickComment1 and e.X = 45 clears it.
            if (e.X < 20)
            {
                CheckBoxClickComment1 = true;
            }
            else
            {
                CheckBoxClickComment1 = false;
            }
        }

        private void dataGridview_ColumnHeaderMouseClick1(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Code fix BUG: 3472
            // When dataGridView2 don't have any row user right click on header an exception occur
            // we need fix it by:1# return the function if DataGridView2.Datasource is null
            //                   2# return the function if e.Button = MouseButtons.Right;
            if (gridviewCustom2.dataGridview.DataSource == null)
                return;
            // Column 0 is the checkbox column, so a header click there sorts nothing and leaves
            // m_cbState1 unchanged.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // The data property name is stored so that dataGridview_MouseUp can apply the same
                // sort again after the lower grid is reloaded.
                m_strSortColumnName1 = gridviewCustom2.dataGridview.Columns[e.ColumnIndex].DataPropertyName;

                // The direction is read from the grid's own SortOrderColumn. ASKALL and
                // ASSETUPTIME map to fixed sort strings. A column with a companion column named
                // with the ELAPSED suffix uses CUSTOM_COLUMN_NAME or AVRGPRC2, and any other
                // column uses ELAPSED4 or AVRGPRC.
                if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
                {
                    if (m_strSortColumnName1.Equals(ASKALL))
                    {
                        m_dtTemp1.DefaultView.Sort = SJYUNO;
                    }
                    else if (m_strSortColumnName1.Equals(ASSETUPTIME))
                    {
                        m_dtTemp1.DefaultView.Sort = AACCOUNT;
                    }
                    else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + ELAPSED))
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + CUSTOM_COLUMN_NAME;
                    }
                    else
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + ELAPSED4;
                    }
                    // Selection is cleared after each sort change so that no row stays highlighted
                    // at its new position.
                    gridviewCustom2.dataGridview.ClearSelection();
                }
                else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
                {
                    if (m_strSortColumnName1.Equals(ASKALL))
                    {
                        m_dtTemp1.DefaultView.Sort = AACPOSITIONEDGE;
                    }
                    else if (m_strSortColumnName1.Equals(ASSETUPTIME))
                    {
                        m_dtTemp1.DefaultView.Sort = ASKOVERPROFITMONITOR;
                    }
                    else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + ELAPSED))
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + AVRGPRC2;
                    }
                    else
                    {
                        m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + AVRGPRC;
                    }
                    gridviewCustom2.dataGridview.ClearSelection();
                }
                else
                {
                    ((DataTable)gridviewCustom2.dataGridview.DataSource).DefaultView.Sort = string.Empty;
                    // When the grid reports no sort order, the DataSource's default view sort is
                    // cleared. This cast requires the DataSource to be a DataTable.
                    gridviewCustom2.dataGridview.ClearSelection();
                }
            }
            // Stored checkbox states are dropped because the row order has changed; a right click
            // on a header also reaches this line, without any sort change.
            if (m_cbState1 != null)
                m_cbState1.Clear();
            autoRowsSize(gridviewCustom2.dataGridview);
        }

        /// <summary>
        /// グリッドソート完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_Sorted1(object sender, EventArgs e)
        {
            // Clears the selection again once the grid reports its sort as done.
            gridviewCustom2.dataGridview.ClearSelection();
        }

        /// <summary>
        /// グリッドでマウスを押下したイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridview_CellMousedown1(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Follows the upper grid's right-click logic, but it has no button-column exceptions
            // and does not touch the position grid's selection; header and column 0 right clicks
            // do nothing here.
            Point pnt = gridviewCustom2.dataGridview.PointToClient(Control.MousePosition);
            DataGridView.HitTestInfo hit = gridviewCustom2.dataGridview.HitTest(pnt.X, pnt.Y);

            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                {
                    if (gridviewCustom2.dataGridview.SelectedRows.Count <= 1 && gridviewCustom2.dataGridview.SelectedRows.Count >= 0)
                    {
                        gridviewCustom2.dataGridview.ClearSelection();
                        gridviewCustom2.dataGridview.Rows[e.RowIndex].Selected = true;
                    }
                    else if (gridviewCustom2.dataGridview.SelectedRows.Count > 1)
                    {
                        if (!gridviewCustom2.dataGridview.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected)
                        {
                            gridviewCustom2.dataGridview.ClearSelection();
                            gridviewCustom2.dataGridview.Rows[e.RowIndex].Selected = true;
                        }
                    }

                    gridviewCustom2.ContextMenuStripCustom.Show(gridviewCustom2.dataGridview, new Point(pnt.X, pnt.Y));
                }
            }
        }

        /// <summary>
        /// Only clicks on data rows refresh the header checkbox; header clicks have RowIndex -1.
        /// </summary>
        private void gridviewCustom2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
                setCheckboxHeaderComment1();
        }

        /// <summary>
        /// A header toggle caused by a right click is undone by flipping Checked back, and the flag
        /// is consumed. Otherwise, CheckBoxClickComment1 is cleared so RowStateChanged copies each
        /// row's selection into its checkbox cell. Checked selects all rows and unchecked deselects
        /// each row. With no rows, the header checkbox is forced back to unchecked.
        /// </summary>
        private void cbHeader2_OnCheckBoxClicked(bool state)
        {
            if (m_iRightClick1)
            {
                m_cbHeader2.Checked = !m_cbHeader2.Checked;
                m_iRightClick1 = false;
            }
            else
            {
                if (gridviewCustom2.dataGridview.Rows.Count > 0)
                {
                    CheckBoxClickComment1 = false;

                    // The current cell moves to row 0's CLTBLORDER cell before the selection
                    // changes, so CLTBLORDER must be an existing column.
                    gridviewCustom2.dataGridview.CurrentCell = gridviewCustom2.dataGridview.Rows[0].Cells[CLTBLORDER];

                    if (state == true)
                    {
                        gridviewCustom2.dataGridview.SelectAll();
                    }
                    else
                    {
                        foreach (DataGridViewRow row in gridviewCustom2.dataGridview.Rows)
                        {
                            row.Selected = state;
                        }
                    }
                }
                else
                {
                    m_cbHeader2.Checked = false;
                }
            }
        }


        private void mnDataGrid2_ContextMenu1_Click(object sender, EventArgs e)
        {
            // -1 makes ChangeCloseOrder build its parameters from the parameterless
            // sendLineCheckToChangeOrderScreen overload.
            ChangeCloseOrder(-1);
        }
        

        /// <summary>
        /// A negative _rowindex uses the parameterless overload, while zero or above passes the row
        /// index. If any order parameter has executionCondition equal to NUMBER_COLUMN_POSITION and
        /// OperationSetting.BidAskStop is 2, a message is shown and no form opens. If inParams is
        /// null, the scan is skipped and the form is opened with null.
        /// </summary>
        private void ChangeCloseOrder(int _rowindex)
        {
            ChangeOrderParas inParams = _rowindex < 0 ? this.sendLineCheckToChangeOrderScreen() : this.sendLineCheckToChangeOrderScreen(_rowindex);
            //Gen718-2
            bool isStop = false;
            if (inParams != null)
            {
                for (int i = 0; i < inParams.ListOrderParas.Count; i++)
                {
                    if (inParams.ListOrderParas[i].executionCondition == NUMBER_COLUMN_POSITION)
                    {
                        isStop = true;
                        break;
                    }
                }
            }
            if (isStop && OperationSetting.Instance().BidAskStop == 2)
            {
                ResourceManager res = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                // The N800005 text is formatted with Environment.NewLine as its only argument, and
                // N800004 is passed as the second argument.
                CommonUtility.ShowMessage(res.GetString("N800003", Culture), "N800004", string.Format(res.GetString("N800005", Culture), Environment.NewLine), this);
            }
            else
            {
                SYLENEX061000 form = new SYLENEX061000(inParams);

                // When the form is attached, the new form is owned by Workspace.Parent; otherwise
                // it is owned by this form.
                if (_isAttached)
                    form.Owner = Penguin.AppCode.Data.Workspace.Parent;
                else
                    form.Owner = this;
                // With a manual start position the assigned Location stands: the form is first
                // placed at (-1000, -1000) and then centered over this form using its own Bounds
                // before ShowInstance shows it.
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(-1000, -1000);
                form.ShowInTaskbar = false;
                form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
                SYLENEX061000.ShowInstance(form);
            }
        }
        private void mnDataGrid2_ContextMenu2_Click(object sender, EventArgs e)
        {
            // Opens SYLENEX062000 with the table from createTableDataToSend, using the same owner
            // and centering but without the off-screen placement.
            SYLENEX062000 form = new SYLENEX062000(createTableDataToSend());

            if (_isAttached)
                form.Owner = Penguin.AppCode.Data.Workspace.Parent;
            else
                form.Owner = this;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
            form.ShowInTaskbar = false;
            SYLENEX062000.ShowInstance(form);
        }
        #endregion
        #region 板操作画面.帳票印刷のイベント

        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            // w and h are filled by CalculatePrintSize with the grid's print size and then limited
            // to the visible grid. When the grid's width is 0, the form's width is used. For
            // example, with a grid 500 wide and a computed width of 700, w becomes 500.
            int w = 0;
            int h = 0;

            int Grid1_w = gridviewCustom1.Width;
            int Grid1_h = gridviewCustom1.Height;

            Common.CalculatePrintSize(gridviewCustom1.dataGridview, ref w, ref h, true);

            if (Grid1_w == 0)
            {
                w = this.Width;
            }
            else if (Grid1_w < w)
            {
                w = Grid1_w;
            }

            // If the grid starts below the form's height, Grid1_h becomes 0 and only the header
            // text is printed.
            if (this.Height < gridviewCustom1.Location.Y)
            {
                Grid1_h = 0;
            }
            else if (Grid1_h < h)
            {
                h = Grid1_h;
            }

            Bitmap buff = null;
            // The header line joins the form text, SettingsResources.STRING1, and the currency
            // pair and sell/buy texts, separated by a full-width space.
            Bitmap imgHeader1 = Penguin.AppCode.Common.CreateBitmapImageFromString(this.Text + SettingsResources.STRING1 +
                  string.Format("{0}　{1}", cbCurrencyPair.Text, cboSellBuy.Text), w, 0);

            if ((Grid1_w > 0 && Grid1_h > 0))
            {
                Bitmap dg = new Bitmap(Grid1_w, Grid1_h);
                gridviewCustom1.DrawToBitmap(dg, new Rectangle(0, 0, Grid1_w, Grid1_h));

                // The crop starts at the width of column 0, so the checkbox column is left out of
                // the printed image.
                Rectangle bounds = new Rectangle(gridviewCustom1.dataGridview.Columns[0].Width, 0, w, h);
                Bitmap bitmap = Common.CropImage(dg, bounds);
                buff = Common.MergeTwoImages(imgHeader1, bitmap);
            }
            else
            {
                Common.PrintImage(imgHeader1);
                return;
            }

            // The lower grid is handled the same way, reusing w and h, and its section title from
            // resource STRING38 is appended before its image. Here h is not limited to the visible
            // height.
            Grid1_w = gridviewCustom2.dataGridview.Width;
            Grid1_h = gridviewCustom2.dataGridview.Height;
            Common.CalculatePrintSize(gridviewCustom2.dataGridview, ref w, ref h, true);

            if (Grid1_w == 0)
            {
                w = this.Width; ;
            }
            else if (Grid1_w < w)
            {
                w = Grid1_w;
            }

            Bitmap imgHeader2 = Penguin.AppCode.Common.CreateBitmapImageFromString(this.m_rm.GetString(SettingsResources.STRING38,
                                         this._culInfo), w, 0);
            buff = Common.MergeTwoImages(buff, imgHeader2);

            if ((Grid1_w > 0 && Grid1_h > 0))
            {
                Bitmap dg = new Bitmap(Grid1_w, Grid1_h);
                gridviewCustom2.DrawToBitmap(dg, new Rectangle(0, 0, Grid1_w, Grid1_h));

                Rectangle bounds = new Rectangle(gridviewCustom2.dataGridview.Columns[0].Width, 0, w, h);
                Bitmap bitmap = Common.CropImage(dg, bounds);
                buff = Common.MergeTwoImages(buff, bitmap);
            }
            // The merged image holds the upper header, the upper grid, the lower title and, if it
            // has a size, the lower grid.
            Common.PrintImage(buff);

        }

        #endregion

        /// <summary>
        /// Does nothing unless _ischange is true. sender must be a StringCollection with at least
        /// count entries, and its first count names become the visible upper-grid columns.
        /// m_LoadTimeAlert is 0 while columns change, so RowStateChanged does not sync checkboxes
        /// during the rebuild, and it is set back to 1 at the end.
        /// </summary>
        private void PassData(bool _ischange, int count, object sender, bool _ischeck)
        {
            if (_ischange)
            {
                m_LoadTimeAlert = 0;
                this.m_ColListFromTbSettingUp = (System.Collections.Specialized.StringCollection)sender;
                this.m_ColDisPlayCountUp = count;
                m_Check = _ischeck;
                System.Collections.Specialized.StringCollection Col = new System.Collections.Specialized.StringCollection();

                for (int i = 0; i < count; i++)
                {
                    Col.Add(m_ColListFromTbSettingUp[i]);
                }

                displayColDGV1(Col);

                // _ischeck sets the visibility of the checkbox column 0 and the header checkbox's
                // check value. When it is false, the header checkbox is refreshed only if a
                // one-click or doten column exists.
                if (_ischeck)
                {
                    if (gridviewCustom1.dataGridview.Columns.Count > 0)
                        gridviewCustom1.dataGridview.Columns[0].Visible = true;
                    if (_cellCheckBoxHeader != null)
                    {
                        _cellCheckBoxHeader.check = true;
                        _cellCheckBoxHeader.refresh();
                    }
                }
                else
                {
                    if (gridviewCustom1.dataGridview.Columns.Count > 0)
                        gridviewCustom1.dataGridview.Columns[0].Visible = false;
                    if (_oneClickColumnButton != null || _dotenColumnButton != null)
                    {
                        if (_cellCheckBoxHeader != null)
                        {
                            _cellCheckBoxHeader.check = false;
                            _cellCheckBoxHeader.refresh();
                        }
                    }
                }
                setData4GDV2();

                // isIgnoredStateChange is set after setData4GDV2 has run, and loading is then
                // marked as finished.
                isIgnoredStateChange = true;
                m_LoadTimeAlert = 1;
            }
        }

        /// <summary>
        /// The listed columns are placed from display index 1, plus one for each one-click or doten
        /// column present, so they come after the checkbox and button columns. The loop covers the
        /// column count minus those button columns. For example, with only the one-click column
        /// present and the list ["A", "B"], A gets display index 2 and B gets 3.
        /// </summary>
        private void displayColDGV1(System.Collections.Specialized.StringCollection collection)
        {
            int iCol = 1;

            int iVisibleCount = gridviewCustom1.dataGridview.Columns.Count;

            if (_oneClickColumnButton != null)
            {
                iCol++;
                iVisibleCount--;
            }
            if (_dotenColumnButton != null)
            {
                iCol++;
                iVisibleCount--;
            }

            for (int j = 0; j < iVisibleCount; j++)
            {


               
                // Entry j is placed and shown at the next display index. An entry containing
                // FIELED_NAME_SYUMOKU is skipped by continue, which also skips the hiding check
                // for column j in that pass. An entry containing CUSTOM_COLUMN_INDEX is shown as
                // the CLOSE_COLUMN_NAME column.
                if (j < collection.Count)
                {
                    if (collection[j].Contains(FIELED_NAME_SYUMOKU))
                        continue;
                    if (!collection[j].Contains(CUSTOM_COLUMN_INDEX))
                    {
                        gridviewCustom1.dataGridview.Columns[collection[j].ToString().Trim()].DisplayIndex = iCol;
                        gridviewCustom1.dataGridview.Columns[collection[j].ToString().Trim()].Visible = true;
                    }
                    else
                    {
                        //Code Fix BUG-2861: Point: 4# Update column name one click by using constant string because the name will not change from setting screen 
                        gridviewCustom1.dataGridview.Columns[CLOSE_COLUMN_NAME].DisplayIndex = iCol;
                        gridviewCustom1.dataGridview.Columns[CLOSE_COLUMN_NAME].Visible = true;
                    }
                    iCol++;
                }

                // Column j, taken by position rather than by list entry, is hidden unless it is
                // the close column or its name equals a trimmed list entry.
                bool IsMatch = false;

                for (int z = 0; z < collection.Count; z++)
                {
                    if (collection[z].Contains(FIELED_NAME_SYUMOKU))
                        continue;
                    if (gridviewCustom1.dataGridview.Columns[j].Name.Equals(CLOSE_COLUMN_NAME) ||
                        gridviewCustom1.dataGridview.Columns[j].Name.Equals(collection[z].ToString().Trim()))
                    {
                        IsMatch = true;
                        break;
                    }
                }
                if (!IsMatch)
                {
                    gridviewCustom1.dataGridview.Columns[j].Visible = false;
                }
            }

            // After the loop, column 0's visibility always follows m_Check, whatever the loop did
            // to it.
            if (m_Check)
            {
                gridviewCustom1.dataGridview.Columns[0].Visible = true;
            }
            else
            {
                gridviewCustom1.dataGridview.Columns[0].Visible = false;
            }
        }

        /// <summary>
        /// Works like displayColDGV1 for the lower grid, but display indexes always start at 1 and
        /// every column is checked. FIELED_NAME_SYUMOKU2 entries are skipped, entries containing
        /// ELAPSED4 map to CANCEL_COLUMN_NAME, and column 0's visibility follows m_Check1.
        /// </summary>
        private void displayColDGV2(System.Collections.Specialized.StringCollection collection)
        {
            int iCol = 1;

            for (int j = 0; j < gridviewCustom2.dataGridview.Columns.Count; j++)
            {
                if (j < collection.Count)
                {
                    if (collection[j].Contains(FIELED_NAME_SYUMOKU2))
                        continue;
                    if (!collection[j].Contains(ELAPSED4))
                    {
                        gridviewCustom2.dataGridview.Columns[collection[j].ToString().Trim()].DisplayIndex = iCol;
                        gridviewCustom2.dataGridview.Columns[collection[j].ToString().Trim()].Visible = true;
                    }
                    else
                    {
                        //Code Fix BUG-2861: Point: 4# Update column name cancel button by using constant string becauce the name will not change from setting screen 
                        gridviewCustom2.dataGridview.Columns[CANCEL_COLUMN_NAME].DisplayIndex = iCol;
                        gridviewCustom2.dataGridview.Columns[CANCEL_COLUMN_NAME].Visible = true;
                    }
                    iCol++;
                }

                bool IsMatch = false;

                for (int z = 0; z < collection.Count; z++)
                {
                    if (collection[z].Contains(FIELED_NAME_SYUMOKU2))
                        continue;
                    if (gridviewCustom2.dataGridview.Columns[j].Name.Equals(CANCEL_COLUMN_NAME) ||
                        gridviewCustom2.dataGridview.Columns[j].Name.Equals(collection[z].ToString().Trim()))
                    {
                        IsMatch = true;
                        break;
                    }
                }
                if (!IsMatch)
                {
                    gridviewCustom2.dataGridview.Columns[j].Visible = false;
                }
            }

            if (m_Check1)
            {
                gridviewCustom2.dataGridview.Columns[0].Visible = true;
            }
            else
            {
                gridviewCustom2.dataGridview.Columns[0].Visible = false;
            }
        }
    }
}
