/*
 * Manages the order grid, font zoom, toolbar layout and grid columns for this form: it sets or
 * clears tooltips, refreshes the order grid while keeping its sort, scroll position and checked
 * rows, and zooms both grids. The zoom keeps a base width for every data column and a scale
 * fRatio; each zoom step first turns columns the user has dragged back into base widths, then
 * applies the new font and ratio, then records the widths it set as the baseline for the next
 * step. Form resizing and one-click setting changes both end in limitSizeBtn, which places the
 * close and one-click buttons from the summed widths of the controls before them. m_cbState1 holds
 * the checked order keys and lasts across grid rebuilds.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Resources;

using System.Text;

using System.Data;
using System.Configuration.Install;
using System.Security.Cryptography;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using System.Drawing;
using Penguin.Controls.CustomControl;
using System.Drawing.Imaging;
using GlobalMethod = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        #region tooltip for control

        /// <summary>
        /// Clears the tooltip on every ToolStripMenuItem of the first grid's context menu, then on
        /// two named items of the second grid's menu. Items of other ToolStripItem types, such as
        /// separators, fail the type check and keep their settings.
        /// </summary>
        public void disableTooltipCtxMnStripOnDGV()
        {
            for (int iPos = 0; iPos < mnDataGrid_ContextMenu.Items.Count; iPos++)
            {
                if (mnDataGrid_ContextMenu.Items[iPos] is ToolStripMenuItem)
                {
                    ToolStripMenuItem tMnItem = (ToolStripMenuItem)mnDataGrid_ContextMenu.Items[iPos];
                    // For an item with a submenu, the submenu's own item tooltips are turned off
                    // too, because the loop only visits top-level items.
                    if (tMnItem.HasDropDownItems)
                    {
                        tMnItem.ToolTipText = null;
                        tMnItem.DropDown.ShowItemToolTips = false;
                        // With AutoToolTip on, a ToolStripItem whose ToolTipText is empty shows
                        // its Text as the tooltip, so clearing ToolTipText alone would not hide
                        // it.
                        tMnItem.AutoToolTip = false;
                    }
                    else
                        tMnItem.ToolTipText = null;
                }
            }
            mnDataGrid2_ContextMenu1.ToolTipText = null;
            mnDataGrid2_ContextMenu2.ToolTipText = null;
        }


        /// <summary>
        /// The base class handles its part first, and the flag is stored for other code to read.
        /// ShowAlways lets tips appear while the form is not active, and Active switches every tip
        /// registered on toolTip1 at once.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            m_enableTooltip = enable;

            toolTip1.ShowAlways = true;
            toolTip1.Active = enable;

            if (enable)
            {
                // Both header checkbox cells share one resource string, looked up with the form's
                // culture.
                m_cbHeader1.ToolTipText = m_rm.GetString("header.table.checkbox.label.tip", this._culInfo);
                m_cbHeader2.ToolTipText = m_rm.GetString("header.table.checkbox.label.tip", this._culInfo);     

                toolTip1.SetToolTip(cbCurrencyPair, m_rm.GetString("main.form.combo.currency.filter.label.tip", this._culInfo));
                toolTip1.SetToolTip(cboSellBuy, m_rm.GetString("main.form.combo.selllbuy.filter.label.tip", this._culInfo));

                // slide menu
                this.toolStrip_PrintScreen.ToolTipText = m_rm.GetString("slidebar.mnu.printscreen.label", this._culInfo);
                this.lockToolStripMenuItem.ToolTipText = m_rm.GetString("slidebar.mnu.lock.label", this._culInfo);
                this.unlockToolStripMenuItem.ToolTipText = m_rm.GetString("slidebar.mnu.unlock.label", this._culInfo);
            }
            else
            {
                // Only the disabling branch touches the context menus; the enabling branch does
                // not put their tooltips back.
                disableTooltipCtxMnStripOnBtn();
                disableTooltipCtxMnStripOnDGV();

                m_cbHeader1.ToolTipText = null;
                m_cbHeader2.ToolTipText = null;

                // Passing null to SetToolTip removes the text registered for that control.
                toolTip1.SetToolTip(cbCurrencyPair, null);
                toolTip1.SetToolTip(cboSellBuy, null);

                //slide menu
                this.toolStrip_PrintScreen.ToolTipText = string.Empty;
                this.lockToolStripMenuItem.ToolTipText = string.Empty;
                this.unlockToolStripMenuItem.ToolTipText = string.Empty;
            }
        }

        #endregion

        #region update datagrid

        /// <summary>
        /// Applies the delete, update and insert sets to the position data first, so the currency
        /// pair combo is rebuilt after the changes are in place.
        /// </summary>
        protected void LoadData(PositionSearch[] lstDelete,
            PositionSearch[] lstUpdate, PositionSearch[] lstInsert)
        {
            updatePosition(lstDelete, lstUpdate, lstInsert);

            InitCurrencyPairComboBox();
        }

        /// <summary>
        /// Update data for order list
        /// </summary>
        /// <param name="lstDelete"></param>
        /// <param name="lstInsert"></param>
        /// <param name="lstUpdate"></param>
        private void updateDataForOrderList(OrderSearch[] lstDelete, OrderSearch[] lstInsert, OrderSearch[] lstUpdate)
        {
            // Before the rebuild, m_cbState1 is synced with the selected rows. Each key is the
            // account text followed by the order number text, so account "A1" with order "23"
            // gives "A123". A selected row adds its key and an unselected row removes it.
            for (int i = 0; i < gridviewCustom2.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom2.dataGridview.Rows[i].Selected)
                {
                    // The Contains check keeps each key to one entry when a row stays selected
                    // across refreshes.
                    if (!m_cbState1.Contains(gridviewCustom2.dataGridview.Rows[i].Cells["account"].Value.ToString()
                        + gridviewCustom2.dataGridview.Rows[i].Cells["orderNo"].Value.ToString()))
                    {
                        m_cbState1.Add(gridviewCustom2.dataGridview.Rows[i].Cells["account"].Value.ToString()
                                + gridviewCustom2.dataGridview.Rows[i].Cells["orderNo"].Value.ToString(), 1);
                    }
                }
                else
                {
                    if (m_cbState1.Contains(gridviewCustom2.dataGridview.Rows[i].Cells["account"].Value.ToString()
                    + gridviewCustom2.dataGridview.Rows[i].Cells["orderNo"].Value.ToString()))
                    {
                        m_cbState1.Remove(gridviewCustom2.dataGridview.Rows[i].Cells["account"].Value.ToString()
                        + gridviewCustom2.dataGridview.Rows[i].Cells["orderNo"].Value.ToString());
                    }
                }
            }

            // The scroll position is saved before updateDataDGV2 and setData4GDV2 rebuild the
            // rows, and is set back afterward.
            int iHorizontalScrollingOffset = gridviewCustom2.dataGridview.HorizontalScrollingOffset;
            int iFirstDisplayedRowIndex = gridviewCustom2.dataGridview.FirstDisplayedScrollingRowIndex;
            updateDataDGV2(lstDelete, lstInsert, lstUpdate);
            setData4GDV2();
            // Turns the grid's current sort direction into a sort string for the view. Ascending
            // gives DESC and Descending gives ASC for "account", for "countdown" (which sorts on
            // execCount) and for plain columns. A column with a companion named with "Num" added
            // sorts on that companion in the same direction as the grid instead, e.g. "price" with
            // "priceNum" present gives "priceNum ASC".
            if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
            {
                if (m_strSortColumnName1.Equals("account"))
                {
                    m_dtTemp1.DefaultView.Sort = "account DESC";
                }
                else if (m_strSortColumnName1.Equals("countdown")) {
                    m_dtTemp1.DefaultView.Sort = "execCount DESC";
                }
                else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + "Num"))
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + "Num ASC";
                }
                else
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + " DESC";
                }
            }
            else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
            {
                if (m_strSortColumnName1.Equals("account"))
                {
                    m_dtTemp1.DefaultView.Sort = "account ASC";
                }
                else if (m_strSortColumnName1.Equals("countdown"))
                {
                    m_dtTemp1.DefaultView.Sort = "execCount ASC";
                }
                else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + "Num"))
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + "Num DESC";
                }
                else
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + " ASC";
                }
            }

            // Zero is the default offset, so only a positive saved offset is written back.
            if (iHorizontalScrollingOffset > 0)
            {
                gridviewCustom2.dataGridview.HorizontalScrollingOffset = iHorizontalScrollingOffset;
            }
            // The saved first row is set back only if it still exists after deletions: with index
            // 40 and 30 rows left, the grid keeps its own position. Index 0 is already the
            // default.
            if (iFirstDisplayedRowIndex > 0 && gridviewCustom2.dataGridview.Rows.Count > iFirstDisplayedRowIndex)
            {
                gridviewCustom2.dataGridview.FirstDisplayedScrollingRowIndex = iFirstDisplayedRowIndex;
            }
            // Selection is cleared here and then rebuilt from m_cbState1 by keppCboxState1, so it
            // follows the checked keys and not the leftover grid state.
            gridviewCustom2.dataGridview.ClearSelection();
            keppCboxState1();
            buttonStatusDGV2();
        }

        /// <summary>
        /// Puts back the checkboxes and selection from m_cbState1 after a rebuild. Column 0 holds
        /// the checkbox value, and a row with its key in the set is checked and selected. The
        /// header checkbox comment is refreshed last, once every row has its value.
        /// </summary>
        private void keppCboxState1()
        {
            if (gridviewCustom2.dataGridview.Rows.Count > 0)
            {
                // Setting CurrentCell also selects that row, so the selection is cleared right
                // after to undo it.
                gridviewCustom2.dataGridview.CurrentCell = gridviewCustom2.dataGridview.Rows[0].Cells["account"];
                gridviewCustom2.dataGridview.ClearSelection();
            }

            for (int i = 0; i < gridviewCustom2.dataGridview.Rows.Count; i++)
            {
                if (m_cbState1.Contains(gridviewCustom2.dataGridview.Rows[i].Cells["account"].Value.ToString()
                + gridviewCustom2.dataGridview.Rows[i].Cells["orderNo"].Value.ToString()))
                {
                    gridviewCustom2.dataGridview.Rows[i].Cells[0].Value = true;
                }
                else
                {
                    gridviewCustom2.dataGridview.Rows[i].Cells[0].Value = false;
                }
            }

            foreach (DataGridViewRow row in gridviewCustom2.dataGridview.Rows)
            {
                // Unboxing a null cell value to bool would throw, so a null becomes false before
                // the cast.
                if (row.Cells[0].Value == null)
                {
                    row.Cells[0].Value = false;
                }
                if ((bool)row.Cells[0].Value)
                {
                    row.Selected = true;
                }
                else
                {
                    row.Selected = false;
                }
            }

            setCheckboxHeaderComment1();
        }

        #endregion

        #region Zoom Font Size 
        /// <summary>
        /// Zooms both grids. The first two blocks save column widths the user changed at the old
        /// ratio back into the base lists; the size switch then sets fonts and fRatio; autoRowHeght
        /// rescales from the base lists. fRatio must still hold the old value when the first two
        /// blocks run.
        /// </summary>
        public override void FontSize(int size)
        {
            #region This function will calculate new ratio for change font size

            //if you change font size of form then will save ratio, and will recall this function
            if (aLst_ColumnWidthChange_Position.Count > 0)
            {
                //save ratio to origin
                System.Collections.ArrayList aLstWidthTemp = new System.Collections.ArrayList();
                // Columns 1 through NUMBER_COLUMN_POSITION are the scaled ones; column 0 is
                // skipped, so list index i matches grid column i + 1.
                for (int ii = 1; ii <= NUMBER_COLUMN_POSITION; ii++)
                {
                    aLstWidthTemp.Add(gridviewCustom1.dataGridview.Columns[ii].Width.ToString());
                }

                for (int i = 0; i < aLst_ColumnWidthChange_Position.Count; i++)
                {
                    // A width that differs from the one recorded after the last zoom means the
                    // user dragged that column. Its base becomes width / old ratio: 150 at ratio
                    // 1.2 gives a base of 125.
                    if (!aLst_ColumnWidthChange_Position[i].ToString().Equals(aLstWidthTemp[i].ToString()))
                    {
                        int ratioTemp = (int)Math.Round(int.Parse(aLstWidthTemp[i].ToString()) / fRatio);
                        aLst_ColumnWidthOrigin_Position[i] = ratioTemp.ToString();
                    }
                }
            }

            if (aLst_ColumnWidthChange_Order.Count > 0)
            {
                //save ratio to origin
                System.Collections.ArrayList aLstWidthTemp = new System.Collections.ArrayList();
                for (int ii = 1; ii <= NUMBER_COLUMN_ORDER; ii++)
                {
                    aLstWidthTemp.Add(this.gridviewCustom2.dataGridview.Columns[ii].Width.ToString());
                }

                for (int i = 0; i < aLst_ColumnWidthChange_Order.Count; i++)
                {
                    // Same rule for the order grid, against its own lists and NUMBER_COLUMN_ORDER.
                    if (!aLst_ColumnWidthChange_Order[i].ToString().Equals(aLstWidthTemp[i].ToString()))
                    {
                        int ratioTemp = (int)Math.Round(int.Parse(aLstWidthTemp[i].ToString()) / fRatio);
                        aLst_ColumnWidthOrigin_Order[i] = ratioTemp.ToString();
                    }
                }
            }


            //draw new table with new ratio;
            if (size == 0)
            {
                // Sizes 0 to 4 pick the 90, 100, 120, 140 and 160 fonts and their ratios, with
                // size 1 as 1. Any other value leaves fonts and fRatio as they were, but row
                // heights and column widths are still recalculated below.
                this.gridviewCustom1.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;

                gridviewCustom2.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;
                gridviewCustom2.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;
                gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_90;

                fRatio = RATIO_FONT_SIZE1;
            }
            else if (size == 1)
            {
                this.gridviewCustom1.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;

                gridviewCustom2.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;
                gridviewCustom2.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;
                gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_100;

                fRatio = 1f;
            }
            else if (size == 2)
            {
                this.gridviewCustom1.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;

                gridviewCustom2.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;
                gridviewCustom2.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;
                gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_120;

                fRatio = RATIO_FONT_SIZE3;
            }
            else if (size == 3)
            {
                this.gridviewCustom1.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;

                gridviewCustom2.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;
                gridviewCustom2.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;
                gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_140;

                fRatio = RATIO_FONT_SIZE4;
            }
            else if (size == 4)
            {
                this.gridviewCustom1.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;
                this.gridviewCustom1.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;
                this.gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;

                gridviewCustom2.dataGridview.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;
                gridviewCustom2.dataGridview.RowsDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;
                gridviewCustom2.dataGridview.ColumnHeadersDefaultCellStyle.Font = GlobalMethod.GetFontMainLabel().FontSize_All_160;

                fRatio = RATIO_FONT_SIZE5;
            }

            // Row heights follow the new font before the columns are rescaled, and the base class
            // is called last.
            this.autoRowsSize(gridviewCustom1.dataGridview);
            this.autoRowsSize(gridviewCustom2.dataGridview);
            this.autoRowHeght(size);
            #endregion

            base.FontSize(size);
        }

        /// <summary>
        /// Gives the header, the row template and every existing row one height, the shared font
        /// height plus 10 (a font height of 16 gives 26). SuspendLayout and ResumeLayout wrap the
        /// loop so the grid lays out once instead of once per row.
        /// </summary>
        private void autoRowsSize(DataGridView _dgv)
        {
            _dgv.SuspendLayout();

            int h = CommonUtility.GetFontHeight() + 10;

            // The template height covers rows added later; the loop covers rows that already
            // exist.
            _dgv.ColumnHeadersHeight = _dgv.RowTemplate.Height = h;

            for (int i = 0; i < _dgv.Rows.Count; i++)
            {
                _dgv.Rows[i].Height = h;
            }

            _dgv.ResumeLayout();
        }

        /// <summary>
        /// Sets each scaled column to base width × fRatio, rounded up, for both grids, then records
        /// the widths just set. FontSize compares against that record on the next zoom to find
        /// columns the user resized.
        /// </summary>
        private void autoRowHeght(int iOldHeight)
        {
            //auto increase column width position
            for (int i = 1; i <= NUMBER_COLUMN_POSITION; i++)
            {
                // Base 83 at ratio 1.2 gives 99.6, set as 100. Because 100 is also recorded, an
                // untouched column matches on the next zoom and its base stays 83, so repeated
                // zooms do not drift through rounding.
                this.gridviewCustom1.dataGridview.Columns[i].Width = (int)Math.Ceiling((int.Parse(aLst_ColumnWidthOrigin_Position[i - 1].ToString()) * fRatio));
            }

            //will when change font size agian 
            aLst_ColumnWidthChange_Position.Clear();
            // The record is cleared and refilled, so it always holds exactly
            // NUMBER_COLUMN_POSITION entries in column order.
            for (int i = 1; i <= NUMBER_COLUMN_POSITION; i++)
            {
                aLst_ColumnWidthChange_Position.Add(this.gridviewCustom1.dataGridview.Columns[i].Width.ToString());
            }

            // auto increase column width order
            for (int i = 1; i <= NUMBER_COLUMN_ORDER; i++)
            {
                this.gridviewCustom2.dataGridview.Columns[i].Width = (int)Math.Ceiling((int.Parse(aLst_ColumnWidthOrigin_Order[i - 1].ToString()) * fRatio));
            }

            //will when change font size agian 
            aLst_ColumnWidthChange_Order.Clear();
            for (int i = 1; i <= NUMBER_COLUMN_ORDER; i++)
            {
                aLst_ColumnWidthChange_Order.Add(this.gridviewCustom2.dataGridview.Columns[i].Width.ToString());
            }
        }
        #endregion

        #region Override event
        /// <summary>
        /// m_LoadTimeAlert is 1 while the form is shown and 0 while hidden, and each time it
        /// becomes visible the selection of checked positions is applied again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Visible)
            {
                m_LoadTimeAlert = 1;
                SetSelectedForCheckedPosition();
            }
            else
            {
                m_LoadTimeAlert = 0;
            }
        }

        //When form resize
        protected override void OnResize(System.EventArgs e)
        {
            // The split container fills the client area less 10 pixels across and 29 down. Each
            // side is set only when its guard leaves room, so a very small form does not produce a
            // negative size.
            base.OnResize(e);

            //adjust size of form winwow
            if ((this.DisplayRectangle.Width - 10) >= 0)
            {
                splitContainer1.Width = this.DisplayRectangle.Width - 10;
            }
            if ((this.DisplayRectangle.Height - 27) >= 0)
            {
                splitContainer1.Height = this.DisplayRectangle.Height - 29;
            }

            // The buttons are placed for the new width before the split container is repainted.
            this.limitSizeBtn();

            if (this.splitContainer1 != null)
            {
                this.splitContainer1.Invalidate();
            }
        }

        /// <summary>
        /// originalWidth is the width the toolbar row needs: the controls up to clOrder, every
        /// button and combo, margins, and the lock, swap and one-click buttons when visible. If the
        /// form is wider, mode 0 aligns the one-click and close-all buttons to the right edge.
        /// Otherwise mode 0 places them right after the other controls. In any other mode
        /// btnAllCloseOrder is not moved and the one-click buttons follow it.
        /// </summary>
        private void limitSizeBtn()
        {
            // star_btn and end_btn share one slot, so star_btn's width plus 6 is counted when
            // either is visible.
            int distanceToBorderRight = this.star_btn.Visible || this.end_btn.Visible ? this.star_btn.Width + 6 : 0;
            int widthBtnPositionLock = btnPositionLockDefault.Visible ? btnPositionLockDefault.Width + btnPositionLockDropDown.Width : 0;
            int widthBtnSwitchSwap = this.btnSwapPointTransfer.Visible ? this.btnSwapPointTransfer.Width : 0;

            int originalWidth = (this.clOrder.Location.X + this.clOrder.Width) 
                + this.btnclOrder.Width 
                + this.pkCloseOrder.Width 
                + this.btnPkCloseOrder.Width 
                + this.btnCSVOutput.Width 
                + this.cbCurrencyPair.Width 
                + this.cboSellBuy.Width 
                + this.btnAllCloseOrder.Width 
                + distanceToBorderRight 
                + 12 * 2 
                + widthBtnPositionLock 
                + widthBtnSwitchSwap
                + 6;

            // The right-edge start point is the client width less a 12-pixel margin and 6 more.
            int offSet = this.DisplayRectangle.Width - 12 - 6;

            if (this.btnAllCloseOrder != null && this.star_btn != null && this.end_btn != null)
            {
                if (this.DisplayRectangle.Width > originalWidth)
                {
                    if (this.displayCloseButtonMode == 0)
                    {
                        if (this.star_btn.Visible || this.end_btn.Visible)
                        {
                            // Example: a client width of 1000 gives 982. A visible star_btn of
                            // width 80 moves it to 900 for both one-click buttons, and a close-all
                            // button of width 100 goes to 900 − 102 = 798.
                            offSet -= this.star_btn.Visible ? this.star_btn.DisplayRectangle.Width + 2 : this.end_btn.DisplayRectangle.Width + 2;
                            this.star_btn.Left = offSet;
                            this.end_btn.Left = this.star_btn.Left;
                        }

                        this.btnAllCloseOrder.Left = offSet - (this.btnAllCloseOrder.DisplayRectangle.Width + 2);
                    }
                    else
                    {
                        if (this.star_btn.Visible || this.end_btn.Visible)
                        {
                            offSet = this.btnAllCloseOrder.Left + (this.btnAllCloseOrder.Width + 2);
                            this.star_btn.Left = offSet;
                            this.end_btn.Left = this.star_btn.Left;
                        }
                    }
                }
                else
                {
                    if (this.displayCloseButtonMode == 0)
                    {
                        // On a narrow form the close-all button is placed right after the other
                        // controls, using their summed widths and fixed gaps of 8, 4 and 6.
                        this.btnAllCloseOrder.Left = (this.clOrder.Location.X + this.clOrder.Width)
                        + this.btnclOrder.Width + this.pkCloseOrder.Width + this.btnPkCloseOrder.Width
                        + this.btnCSVOutput.Width + this.cbCurrencyPair.Width + this.cboSellBuy.Width + 8 + 4
                        + widthBtnPositionLock 
                        + widthBtnSwitchSwap
                        + 6;

                        offSet = this.btnAllCloseOrder.Left;

                        // The one-click buttons sit 2 pixels right of the close-all button.
                        if (this.star_btn.Visible || this.end_btn.Visible)
                        {
                            offSet += this.btnAllCloseOrder.Width + 2;
                            this.star_btn.Left = offSet;
                            this.end_btn.Left = this.star_btn.Left;

                            offSet += this.star_btn.Visible ? this.star_btn.Width : this.end_btn.Width;
                        }
                    }
                    else
                    {
                        if (this.star_btn.Visible || this.end_btn.Visible)
                        {
                            offSet = this.btnAllCloseOrder.Left + (this.btnAllCloseOrder.Width + 2);
                            this.star_btn.Left = offSet;
                            this.end_btn.Left = this.star_btn.Left;
                        }
                    }
                }
            }
            //adjust position of sup
            this.star_btn.Top = this.btnAllCloseOrder.Top;
            // Top alignment runs in every branch, keeping the one-click buttons level with the
            // close-all button.
            this.end_btn.Top = this.star_btn.Top;
        }
        #endregion

        #region method

        /// <summary>
        /// Reads the two one-click settings and acts only when a value differs from the cached one.
        /// Columns are added or removed only while end_btn is visible. The buttons are then hidden
        /// when both settings are 0 and shown when either is on, and the layout is recalculated for
        /// the new set of buttons.
        /// </summary>
        public void processOneClick()
        {
            int iUsedOneClickClose = OperationSetting.Instance().UsedOneClickClose;
            int iIsOneClickOpen = OperationSetting.Instance().IsOneClickOpen;

            // The cached value is updated before the column change, so a repeat call with the same
            // setting does nothing.
            if (this.m_isOnClick != iUsedOneClickClose)
            {
                this.m_isOnClick = iUsedOneClickClose;
                if (this.end_btn.Visible)
                {
                    if (this.m_isOnClick == 0)
                    {
                        this.removeColumnButtonOneClick();
                    }
                    else
                    {
                        this.CreateColumnButtonOneClick();
                    }
                }
            }

            if (this._isOneClickOpen != iIsOneClickOpen)
            {
                this._isOneClickOpen = iIsOneClickOpen;
                if (this.end_btn.Visible)
                {
                    if (this._isOneClickOpen == 0)
                    {
                        this.RemoveColumnDotenClick();
                    }
                    else
                    {
                        this.CreateColumnDotenClick();
                    }
                }
            }

            // Buttons are removed only if one is showing and created only if neither is, so
            // neither call runs twice in a row.
            if (this.m_isOnClick == 0 && this._isOneClickOpen == 0)
            {
                if (this.star_btn.Visible || this.end_btn.Visible)
                {
                    this.removeButtonOneClick();
                }
            }
            else
            {
                if (!this.star_btn.Visible && !this.end_btn.Visible)
                {
                    this.createButtonOneclick();
                }
            }

            this.limitSizeBtn();
        }

        /// <summary>
        /// Removes the extra grid column if present and moves the header checkbox cell to whichever
        /// column should show it. The field is set to null afterward, so a second call skips the
        /// removal and only refreshes the header comment.
        /// </summary>
        private void RemoveColumnDotenClick()
        {
            if (_dotenColumnButton != null)
            {
                // The selection count is read before the column is removed, so that a grid with
                // nothing selected is cleared again after the removal.
                int selectionCount = this.gridviewCustom1.dataGridview.SelectedRows.Count;
                gridviewCustom1.dataGridview.Columns.Remove(_dotenColumnButton);
                if (selectionCount == 0)
                {
                    ClearSelectionInPositionDGV();
                }
                // If the one-click column remains it takes the shared header checkbox cell;
                // otherwise column 0 takes m_cbHeader1.
                if (_oneClickColumnButton != null)
                {
                    _oneClickColumnButton.HeaderCell = _cellCheckBoxHeader;
                }
                else
                {
                    this.gridviewCustom1.dataGridview.Columns[0].HeaderCell = m_cbHeader1;
                }
                _dotenColumnButton = null;
            }
            setCheckboxHeaderComment();
        }

        #endregion
    }
}
