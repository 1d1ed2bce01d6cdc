/*
 * Event handlers for an order grid form, plus two private helpers that keep the form's two order
 * tables and column colors in step. Mouse, key and header-checkbox events share flags
 * (CheckBoxClickComment, iNotMove, iMouseClick, iColumnHeader, bRight). Those flags carry state
 * from MouseDown through CellMouseDown, MouseMove and MouseUp, so each handler can tell a
 * checkbox-strip click from a normal row click or a header sort. Row selection is mirrored into
 * the checkbox cells and into aLst_OrderIDList, and Paint restores any saved selection. Button and
 * menu handlers set which menu items are enabled from each row's change/cancel flag, then open the
 * change, cancel, column-setting and HRSFX062000 windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Dialogs;

namespace Penguin.Forms
{
	public partial class HRSFX022000 :
        MDIForm
    {

        #region Private

        /// <summary>
        /// Update Order data
        /// </summary>
        private void UpdateOrder(OrderSearch[] lstDelete, OrderSearch[] lstUpdate, OrderSearch[] lstInsert)
        {
            // Inserts run first and updates second, and both update calls get the same list so
            // dtTemp and dtData keep matching contents before the deletes below are applied to
            // each.
            InsertTable(lstInsert);
            UpdateOriginalTable(lstUpdate, ref dtTemp);
            UpdateOriginalTable(lstUpdate, ref dtData);

            // Each delete entry removes at most one row per table: the first row whose order ID
            // and sub number, both compared as text, equal the entry's values. An entry that
            // matches nothing leaves the tables unchanged.
            for (int i = 0; i < lstDelete.Length; i++)
            {
                for (int intDt = 0; intDt < dtTemp.Rows.Count; intDt++)
                {
                    if (dtTemp.Rows[intDt][DataFields.FLD_ORDERID_63289].ToString().Equals(lstDelete[i].OrderId)
                    && dtTemp.Rows[intDt][DataFields.FLD_ORDER_SUBNO_63249].ToString().Equals(lstDelete[i].OrderSubId))
                    {
                        // The break right after RemoveAt matters because removal shifts later rows
                        // down one index. Going on with the same counter would skip the row that
                        // moved into this slot.
                        dtTemp.Rows.RemoveAt(intDt);
                        break;
                    }
                }

                // The same match-and-remove runs on dtData, so a deleted order leaves both tables,
                // not just the temporary one.
                for (int intData = 0; intData < dtData.Rows.Count; intData++)
                {
                    if (dtData.Rows[intData][DataFields.FLD_ORDERID_63289].ToString().Equals(lstDelete[i].OrderId)
                    && dtData.Rows[intData][DataFields.FLD_ORDER_SUBNO_63249].ToString().Equals(lstDelete[i].OrderSubId))
                    {
                        dtData.Rows.RemoveAt(intData);
                        break;
                    }
                }

            }

        }

        /// <summary>
        /// Set the text color of the grid columns
        /// </summary>
        private void setColumnColor()
        {
            // Columns 3 and 22 are skipped by the loop, so they keep whatever colors they had
            // already. The bound is inclusive, so column NUMBER_COLUMN itself is also colored.
            Int32[] BlueColumn = { 3, 22 };
            // For example, column 0 gets commonTextColor, column 3 is left alone and column 12
            // gets plusValueTextColor. The change goes on each column's CellTemplate style.
            for (int intColNum = 0; intColNum <= NUMBER_COLUMN; intColNum++)
            {
                if (BlueColumn.Contains(intColNum))
                {
                    continue;
                }
                else if (intColNum == 12)
                {
                    gridviewCustom1.dataGridview.Columns[intColNum].CellTemplate.Style.ForeColor = this.plusValueTextColor;
                    // SelectionForeColor is set only when ProgramVariant.Current is not 2; when it is 2, selected
                    // cells keep their existing selection color.
                    if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
                        gridviewCustom1.dataGridview.Columns[intColNum].CellTemplate.Style.SelectionForeColor = this.plusValueTextColor;
                }
                else
                {
                    // Every other column, including the checkbox column 0, gets the common text
                    // color.
                    gridviewCustom1.dataGridview.Columns[intColNum].CellTemplate.Style.ForeColor = this.commonTextColor;
                    if (ProgramVariant.Current != ProgramVariant.Numbers.Second)
                        gridviewCustom1.dataGridview.Columns[intColNum].CellTemplate.Style.SelectionForeColor = this.commonTextColor;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs only once LoadTimeAlert is positive and strLoadTime differs from the js.bta(62965)
        /// value, so row state changes while data is loading are ignored.
        /// </summary>
        private void gridviewCustom1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (LoadTimeAlert > 0 && (strLoadTime != js.bta(62965)))
            {
                // When the click began in the checkbox strip, the checkbox cell is left as the
                // user set it. Otherwise the checkbox in column 0 mirrors whether the row is
                // selected.
                if (!CheckBoxClickComment)
                    e.Row.Cells[0].Value = e.Row.Selected;

                setCheckboxHeaderComment();
            }
        }

        /// <summary>
        /// Only left clicks on columns after the checkbox column start a sort. The grid height
        /// refresh at the end runs for every header click.
        /// </summary>
        private void dataGridview_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if((e.Button == MouseButtons.Left) && (e.ColumnIndex > 0))
            {
                // iColumnHeader = 1 tells the next MouseUp that this press was a header sort, so
                // it calls ChangeStateRow instead of restoring the saved selection.
                iColumnHeader = 1;
                strSortColumnName = gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName;
                // Some columns sort on a different key than their own DataPropertyName. Each
                // branch below pairs a column name with the key passed to SortDatagrid, and any
                // other column sorts on its own property name.
                if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(62868))
                {
                    if (gridviewCustom1.dataGridview.Rows.Count >= 0)
                    {
                        SortDatagrid(e.ColumnIndex, js.bta(62581));
                    }
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(62556))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60274));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60251))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60251));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60214))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60194));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60180))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60160));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60402))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60414));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60368))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60381));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60364))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60344));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60330))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60311));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60298))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60022));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60008))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(59943));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(61130))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60776));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60763))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(60749));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(60711))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(59171));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(71792))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(72940));
                }
                else if (gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName == js.bta(72911))
                {
                    SortDatagrid(e.ColumnIndex, js.bta(72851));
                }
                else if (e.ColumnIndex != 0)
                {
                    SortDatagrid(e.ColumnIndex, gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName);
                }

                // The glyph direction is read after SortDatagrid has run, so strSortOrder holds
                // the direction this click produced.
                strSortOrder = gridviewCustom1.dataGridview.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection.ToString();

                // Sorting reorders the rows, so both order ID lists are cleared. Later selection
                // tracking rebuilds them instead of keeping IDs tied to the old order.
                if (e.ColumnIndex > 0)
                {
                    if (aLst_OrderIDList != null)
                        aLst_OrderIDList.Clear();
                    if (aLst_OrderIDList_Backup != null)
                        aLst_OrderIDList_Backup.Clear();
                }
            }

            SetHeightCellDataGrid();
        }

        /// <summary>
        /// A finished sort leaves no row selected.
        /// </summary>
        private void dataGridview_Sorted(object sender, EventArgs e)
        {
            gridviewCustom1.dataGridview.ClearSelection();
        }

        private void dataGridview_MouseDown(object sender, MouseEventArgs e)
        {
            // A press within 20 pixels of the grid's left edge counts as a click on the checkbox
            // strip. Any other press sets iMouseClick, which lets CellMouseEnter track the row
            // under the pointer while dragging.
            if (e.X < 20)
                CheckBoxClickComment = true;
            else
            {
                CheckBoxClickComment = false;
                iMouseClick = 1;
            }

            // bRight stays set until the header checkbox handler sees it, and that handler then
            // undoes the toggle a right click caused.
            if (e.Button == MouseButtons.Right)
                bRight = true;
        }
        private void dataGridview_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The hit test uses the current pointer position, not the event's cell-relative
            // coordinates, so it finds the cell under the pointer in grid client space.
            Point clientPoint = gridviewCustom1.dataGridview.PointToClient(Control.MousePosition);
            iCurrentRow = e.RowIndex;

            DataGridView.HitTestInfo hit = gridviewCustom1.dataGridview.HitTest(clientPoint.X, clientPoint.Y);
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                {
                    // With one or no selected rows, a right click selects just the clicked row.
                    // With several selected, the selection is kept when the pointer is on a
                    // selected cell, so the context menu acts on all of them.
                    if (gridviewCustom1.dataGridview.SelectedRows.Count <= 1 && gridviewCustom1.dataGridview.SelectedRows.Count >= 0)
                    {
                        gridviewCustom1.dataGridview.ClearSelection();
                        gridviewCustom1.dataGridview.Rows[e.RowIndex].Selected = true;
                    }
                    else if ((gridviewCustom1.dataGridview.SelectedRows.Count > 1) && (!gridviewCustom1.dataGridview.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Selected))
                    {
                        gridviewCustom1.dataGridview.ClearSelection();
                        gridviewCustom1.dataGridview.Rows[e.RowIndex].Selected = true;
                    }

                    // The menu opens at the pointer in grid coordinates. Right clicks on the
                    // header row or the checkbox column show no menu.
                    gridviewCustom1.ContextMenuStripCustom.Show(gridviewCustom1.dataGridview, new Point(clientPoint.X, clientPoint.Y));
                }
            }
            else
            {
                // A left press in the checkbox strip sets iNotMove, so MouseMove clears any drag
                // selection until MouseUp resets the flag.
                if (CheckBoxClickComment)
                    iNotMove = 1;
            }
        }

        private void gridviewCustom1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a checkbox cell in a data row refresh the header checkbox state. Header
            // cells have row index -1 and are skipped.
            if (e.RowIndex != -1 && e.ColumnIndex == 0)
            {
                setCheckboxHeaderComment();
            }
        }

        private void dataGridview_UserDefineKeyDown(object sender, EventArgs e)
        {
            this.UpdateCloseButtonState();
        }
        private void dataGridview_MouseMove(object sender, MouseEventArgs e)
        {
            if (iNotMove == 1)
                gridviewCustom1.dataGridview.ClearSelection();
        }

        /// <summary>
        /// Brings aLst_OrderIDList in line with the selection after a key press. Selected rows add
        /// their change/cancel order ID once, with no duplicates, and unselected rows remove
        /// theirs.
        /// </summary>
        private void dataGridview_KeyDown(object sender, KeyEventArgs e)
        {
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    if (!aLst_OrderIDList.Contains(gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_ORDERID_CHANGECANCEL_71213].Value.ToString()))
                    {
                        aLst_OrderIDList.Add(gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_ORDERID_CHANGECANCEL_71213].Value.ToString());
                    }
                }
                else
                {
                    if (aLst_OrderIDList.Contains(gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_ORDERID_CHANGECANCEL_71213].Value.ToString()))
                    {
                        aLst_OrderIDList.Remove(gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_ORDERID_CHANGECANCEL_71213].Value.ToString());
                    }
                }
            }
        }

        private void dataGridview_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While a press that began outside the checkbox strip is held, iCurrentCell follows
            // the row the pointer enters.
            if (iMouseClick == 1)
                iCurrentCell = e.RowIndex;
        }

        private void gridviewCustom1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Every repaint clears the grid's selection, then reapplies the one Restore_Selection
            // keeps, so selection survives redraws.
            gridviewCustom1.dataGridview.ClearSelection();
            Restore_Selection();
            SetHeightCellDataGrid();
        }

        private void dataGridview_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // New rows change the content height and come in unselected.
            SetHeightCellDataGrid();
            gridviewCustom1.dataGridview.ClearSelection();
        }

        private void dataGridview_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends both the drag-tracking and no-move states set during
            // MouseDown and CellMouseDown.
            iMouseClick = 0;
            iNotMove = 0;

            if (!CheckBoxClickComment)
            {
                // A normal row click with no pending header sort saves the selection and moves the
                // current cell off the checkbox column. It then restores the selection, because
                // moving CurrentCell can change which rows are selected.
                if (iColumnHeader == 0)
                {
                    KeepSelection();
                    if (gridviewCustom1.dataGridview.CurrentCell != null && gridviewCustom1.dataGridview.CurrentCell.ColumnIndex == 0)
                    {
                        // The current cell moves to the first displayed scrolling column of the
                        // same row.
                        gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[gridviewCustom1.dataGridview.CurrentCell.RowIndex].Cells[gridviewCustom1.dataGridview.FirstDisplayedScrollingColumnIndex];
                    }
                    Restore_Selection();

                    setCheckboxHeaderComment();
                }
                else
                {
                    // After a header sort, ChangeStateRow runs before the selection is saved.
                    // iColumnHeader is not reset in this branch.
                    ChangeStateRow();
                    KeepSelection();
                    setCheckboxHeaderComment();
                }
            }
            else
            {
                // A release in the checkbox strip clears the pending header-sort flag, then saves
                // the selection before ChangeStateRow runs.
                iColumnHeader = 0;
                KeepSelection();
                ChangeStateRow();
            }
            UpdateCloseButtonState();
        }

        private void cboCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four filter combo boxes route to the same ProcessComboboxSelected call.
            ProcessComboboxSelected();
        }

        private void cboSellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessComboboxSelected();
        }

        private void cboOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessComboboxSelected();
        }

        private void cboExecutionCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessComboboxSelected();
        }

        /// <summary>
        /// Print current displayed datagridview
        /// </summary>
        private void toolStrip_PrintScreen_Click(object sender, EventArgs e)
        {
            // The print width and height start at zero and are filled by CalculatePrintSize
            // through ref.
            int prnSizeWidth = 0, prnSizeHeight = 0;

            int displaySizeWidth = gridviewCustom1.Width;
            int displaySizeHeight = gridviewCustom1.Height;

            Common.CalculatePrintSize(gridviewCustom1.dataGridview, ref prnSizeWidth, ref prnSizeHeight, true);
            // With a zero-width grid the form width is used. If the grid is narrower than the
            // computed print width, the width drops by the checkbox column, e.g. an 800 px grid, a
            // 1000 px print width and a 20 px column 0 give 780 px.
            if (displaySizeWidth == 0)
                prnSizeWidth = this.Width;
            else if (displaySizeWidth < prnSizeWidth)
            {
                prnSizeWidth = displaySizeWidth - gridviewCustom1.dataGridview.Columns[0].Width;
            }

            // With the form shorter than the grid's top offset, displaySizeHeight becomes 0, so
            // only the text header image is printed below. Otherwise the print height is capped at
            // the visible grid height.
            if (this.Height < gridviewCustom1.Location.Y) // Can't print when herder hide
                displaySizeHeight = 0;
            else if (displaySizeHeight < prnSizeHeight)
                prnSizeHeight = displaySizeHeight;

            // The header bitmap joins the form title with two formatted pairs of filter texts:
            // currency pair with order type, then sell type with execution condition.
            Bitmap sourceImage = Common.CreateBitmapImageFromString(this.Text + js.bta(71406)
                + string.Format(js.bta(71368), cboCurrencyPair.Text, cboOrderType.Text)
                + string.Format(js.bta(71368), cboSellType.Text, cboExecutionCondition.Text), prnSizeWidth, 0);

            if (displaySizeWidth > 0 && displaySizeHeight > 0)
            {
                // The whole visible grid is drawn to a bitmap, then cropped starting at the
                // checkbox column's width. The checkbox column is thus left out, and the crop is
                // merged under the header image for printing.
                Bitmap imageToPrint = new Bitmap(displaySizeWidth, displaySizeHeight);
                gridviewCustom1.DrawToBitmap(imageToPrint, new Rectangle(0, 0, displaySizeWidth, displaySizeHeight));

                Rectangle rectangleCapture = new System.Drawing.Rectangle(gridviewCustom1.dataGridview.Columns[0].Width, 0, prnSizeWidth, prnSizeHeight);
                Bitmap pnlCrop = Common.CropImage(imageToPrint, rectangleCapture);

                Common.PrintImage(Common.MergeTwoImages(sourceImage, pnlCrop));
            }
            else
            {
                Common.PrintImage(sourceImage);
            }
        }

        #endregion

        #region Control Events

        private void btnArrow_Click(object sender, EventArgs e)
        {
            // iCountRowSelected is a field, reset here and counted in the loop.
            // btnCancelOrder_Click later uses the count from the most recent arrow click.
            iCountRowSelected = 0;
            bool bCancelContextMN = false;
            bool bChangeContextMN = false;
            bool bFirstRow = false;
           
            // Rows are walked in order with these rules. Items[2] ends enabled only when some row
            // is flagged 1 and no row is flagged 0. Items[0] ends enabled only when the first
            // selected row is flagged 1 and no selected row is flagged 0, e.g. selected flags
            // [1,1] enable it, while [1,0] and [0,1] do not.
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    // Only the first selected row can turn the change flag on, because
                    // iCountRowSelected is 0 only there.
                    if (gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_CXL_CHG_FLAG_70961].Value.ToString().Equals((1).ToString()))
                    {
                        if (iCountRowSelected == 0)
                        {
                            if (!bFirstRow)
                                bCancelContextMN = true;
                            bChangeContextMN = true;
                        }
                    }
                    else if (gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_CXL_CHG_FLAG_70961].Value.ToString().Equals((0).ToString()))
                    {
                        // The first row flagged 0 clears the cancel flag and sets bFirstRow, so
                        // later rows flagged 1 can no longer turn it back on.
                        if (!bFirstRow)
                        {
                            bCancelContextMN = false;
                            bFirstRow = true;
                        }
                        bChangeContextMN = false;
                    }
                    // Every selected row is counted, whatever its flag value. Rows whose flag is
                    // neither 0 nor 1 change neither menu flag.
                    iCountRowSelected += 1;
                }
                else if (gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_CXL_CHG_FLAG_70961].Value.ToString().Equals((1).ToString()))
                {
                    if (!bFirstRow)
                        bCancelContextMN = true;
                }
                else if (gridviewCustom1.dataGridview.Rows[i].Cells[DataFields.FLD_CXL_CHG_FLAG_70961].Value.ToString().Equals((0).ToString()))
                {
                    bCancelContextMN = false;
                    bFirstRow = true;
                }
            }

            // No selected rows means the first menu item is disabled, whatever the flags.
            if (iCountRowSelected == 0)
                contextMenuStrip1.Items[0].Enabled = false;
            else if (bChangeContextMN)
                contextMenuStrip1.Items[0].Enabled = true;
            else
                contextMenuStrip1.Items[0].Enabled = false;

            // An empty grid disables the third menu item as well.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                if (bCancelContextMN)
                    contextMenuStrip1.Items[2].Enabled = true;
                else
                    contextMenuStrip1.Items[2].Enabled = false;
            }
            else
                contextMenuStrip1.Items[2].Enabled = false;
            // The menu opens below-right, anchored to the cancel button at a vertical offset equal
            // to the arrow button's height.
            btnArrow.ContextMenuStrip.Show(this.btnCancelOrder, new Point(0, btnArrow.Height), ToolStripDropDownDirection.BelowRight);
        }

        private void btnCancelOrder_Click(object sender, EventArgs e)
        {
            // This relies on iCountRowSelected from the last btnArrow_Click. PerformClick on a
            // disabled item does nothing, so with no counted selection the button has no effect.
            if (iCountRowSelected == 0)
                contextMenuStrip1.Items[0].Enabled = false;
            else
                contextMenuStrip1.Items[0].Enabled = true;

            contextMenuStrip1.Items[0].PerformClick();
        }

        private void btnChangeOrder_Click(object sender, EventArgs e)
        {
            // Both change entry points pass -1 to CallChangeOrderForm.
            CallChangeOrderForm(-1);
        }

        #endregion

        #region Event 

        private void btnImageButton_Click(object sender, EventArgs e)
        {
            // Opens HRSFX021001 with argument 4 as a modal dialog. Its results come back through
            // the PassData delegate given to PassCtrl.
            Form HRSFX021001_Frm = new HRSFX021001(4);// Call HRSFX021001 screen
            ((HRSFX021001)HRSFX021001_Frm).PassCtrl = new HRSFX021001.PassControl(PassData);
            HRSFX021001_Frm.ShowInTaskbar = false;
            HRSFX021001_Frm.StartPosition = FormStartPosition.Manual;
            ((HRSFX021001)HRSFX021001_Frm).Tooltip(bEnableToolTip);
            // The dialog is told whether the checkbox column 0 is showing, along with
            // iDisplayColumn and strLst_collection.
            if (gridviewCustom1.dataGridview.Columns[0].Visible)
            {
                ((HRSFX021001)HRSFX021001_Frm).updateCols(iDisplayColumn, strLst_collection, true);
            }
            else
            {
                ((HRSFX021001)HRSFX021001_Frm).updateCols(iDisplayColumn, strLst_collection, false);
            }
            ((HRSFX021001)HRSFX021001_Frm).Location = CommonUtility.GetCenterLocation(this, ((HRSFX021001)HRSFX021001_Frm).Bounds);
            ((HRSFX021001)HRSFX021001_Frm).ShowDialog(CommonUtility.GetTopMostForm(this));
            ((HRSFX021001)HRSFX021001_Frm).Dispose();
        }

        private void mnDataGrid_ContextMenu1_Click(object sender, EventArgs e)
        {
            CallChangeOrderForm(-1);
        }

        private void mnDataGrid_ContextMenu2_Click(object sender, EventArgs e)
        {
            CallCancelOrderForm();
        }

        private void mnbtnCancelOrder_menuButton1_Click(object sender, EventArgs e)
        {
            CallCancelOrderForm();
        }

        private void mnbtnCancelOrder_menuButton2_Click(object sender, EventArgs e)
        {
            // HRSFX062000 gets dtTemp, the table kept in step with dtData by UpdateOrder.
            HRSFX062000 HRSFX062000_Frm = new HRSFX062000(dtTemp);

            // When the form is attached, the new window is owned by the workspace's parent.
            // Otherwise this form owns it.
            if (_isAttached)
            {
                HRSFX062000_Frm.Owner = Workspace.Parent;
            }
            else
            {
                HRSFX062000_Frm.Owner = this;
            }
            HRSFX062000_Frm.StartPosition = FormStartPosition.Manual;
            HRSFX062000_Frm.ShowInTaskbar = false;
            HRSFX062000_Frm.Location = CommonUtility.GetCenterLocation(this, HRSFX062000_Frm.Bounds);
            // The window is centered on this form before ShowInstance shows it.
            HRSFX062000.ShowInstance(HRSFX062000_Frm);
        }
        #endregion

        #region UOS
        private void cbHeader_OnCheckBoxClicked(bool state)
        {
            // A right click on the header checkbox leaves bRight set from MouseDown. In that case
            // the toggle is reversed and bRight cleared, so right clicks never change the
            // selection.
            if (!bRight)
            {
                // An empty grid cannot be selected, so the header checkbox is unchecked again.
                if (gridviewCustom1.dataGridview.Rows.Count > 0)
                {
                    CheckBoxClickComment = false;
                    if (gridviewCustom1.dataGridview.CurrentCell != null)
                    {
                        // If the current cell is in the checkbox column, it moves to the next
                        // visible column of the same row. If no column after it is visible, it
                        // stays put.
                        if (gridviewCustom1.dataGridview.CurrentCell.ColumnIndex == 0)
                        {
                            for (int j = gridviewCustom1.dataGridview.CurrentCell.ColumnIndex + 1; j < gridviewCustom1.dataGridview.Columns.Count; j++)
                            {
                                if (gridviewCustom1.dataGridview.Columns[j].Visible)
                                {
                                    gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[gridviewCustom1.dataGridview.CurrentCell.RowIndex].Cells[j];
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no current cell, row 0's first displayed scrolling column becomes
                        // current before rows are selected.
                        gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells[gridviewCustom1.dataGridview.FirstDisplayedScrollingColumnIndex];
                    }
                    // Every row's selection is set to the header checkbox state. RowStateChanged
                    // then copies it into each checkbox cell, since CheckBoxClickComment was just
                    // cleared.
                    foreach (DataGridViewRow row in gridviewCustom1.dataGridview.Rows)
                    {
                        row.Selected = state;
                    }
                }
                else
                {
                    cbHeader.Checked = false;
                }
            }
            else
            {
                cbHeader.Checked = !cbHeader.Checked;
                bRight = false;
            }
        }
        #endregion

        #region TOOLTIP
        private void HRSFX022000_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctrl;
            // Disabled child controls get no mouse events of their own, so the form finds the
            // child under the pointer itself to show its tooltip.
            ctrl = this.GetChildAtPoint(e.Location);
            if (ctrl != null)
            {
                // Only one tooltip is tracked at a time. A new one is shown only after the
                // previous one was hidden by the pointer moving over empty form area.
                if (!ctrl.Enabled && ctrl_CurrentToolTipControl == null)
                {
                    string desc = HRSFX022000ToolTip.GetToolTip(ctrl);
                    // The tooltip appears at the control's lower-right corner for 5000 ms.
                    HRSFX022000ToolTip.Show(desc, ctrl, ctrl.Width, ctrl.Height, 5000);
                    ctrl_CurrentToolTipControl = ctrl;
                }
            }
            else
            {
                if (ctrl_CurrentToolTipControl != null)
                    HRSFX022000ToolTip.Hide(ctrl_CurrentToolTipControl);
                ctrl_CurrentToolTipControl = null;
            }

            // When attached, the grid is marked as having parent focus. When detached, it takes
            // keyboard focus while the form itself holds focus.
            if (this._isAttached)
            {
                gridviewCustom1.dataGridview.IsParentFocus = true;
            }
            else
            {
                gridviewCustom1.dataGridview.IsParentFocus = false;
                if (this.Focused)
                {
                    gridviewCustom1.dataGridview.Focus();
                }
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctrl;
            // Does the same disabled-control tooltip check for controls inside panel1, which the
            // form-level handler cannot see through.
            ctrl = panel1.GetChildAtPoint(e.Location);
            if (ctrl != null)
            {
                if (!ctrl.Enabled && ctrl_CurrentToolTipControl == null)
                {
                    string desc = HRSFX022000ToolTip.GetToolTip(ctrl);
                    int mouse_x = Cursor.Current.HotSpot.X;
                    int mouse_y = Cursor.Current.HotSpot.Y;
                    // This tooltip is placed at the cursor hotspot offset 5 px left and 20 px
                    // down, relative to the control.
                    HRSFX022000ToolTip.Show(desc, ctrl, mouse_x - 5, mouse_y + 20, 5000);
                    ctrl_CurrentToolTipControl = ctrl;
                }
            }
            else
            {
                if (ctrl_CurrentToolTipControl != null)
                    HRSFX022000ToolTip.Hide(ctrl_CurrentToolTipControl);
                ctrl_CurrentToolTipControl = null;
            }
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            if (ctrl_CurrentToolTipControl != null)
                HRSFX022000ToolTip.Hide(ctrl_CurrentToolTipControl);
            ctrl_CurrentToolTipControl = null;


            // Leaving the panel also hides any tooltip shown on the grid itself.
            HRSFX022000ToolTip.Hide(gridviewCustom1.dataGridview);

        }

        private void btnCancelOrder_MouseEnter(object sender, EventArgs e)
        {
            // Both action buttons share the same mouse-enter handling.
            ProcessMouseEnterButton();
        }
        private void btnChangeOrder_MouseEnter(object sender, EventArgs e)
        {
            ProcessMouseEnterButton();
        }


        #endregion

        #region Form event
        private void Screen22_Load(object sender, EventArgs e)
        {
            // Clearing first means a repeated load does not append widths twice. Columns 1 to
            // NUMBER_COLUMN are stored as text, so list index i-1 holds column i's starting width,
            // and the checkbox column 0 is not stored.
            aLst_ColumnWidthOrigin.Clear();
            for (int i = 1; i <= NUMBER_COLUMN; i++)
            {
                aLst_ColumnWidthOrigin.Add(gridviewCustom1.dataGridview.Columns[i].Width.ToString());
            }
        }
        #endregion
    }
}
