/*
 * Handles the buttons, menus, dialogs and tooltips of a form with two grids: gridviewCustom1 lists
 * positions and gridviewCustom2 lists orders. Button clicks open drop-down menus whose items are
 * enabled according to the current grid selection. Close, package-close and change-order screens
 * are opened as single instances, fed with data read from the selected grid rows. A
 * column-settings dialog reports its choices back through PassData or PassData1. A save dialog
 * drives WriteCsv to export the position table. Tooltips for disabled controls are shown by
 * hit-testing the split container's panels on mouse move, with the shown control remembered in
 * fields so each tooltip is raised once.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Languages;
using HRSFX021001 = Penguin.Dialogs.HRSFX021001;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.Properties;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// Callback given to the HRSFX021001 dialog opened in mode 2 by btnImageButton1_Click. When
        /// _ischange is true it stores the full column list, the display count and the check flag,
        /// so the next dialog opening starts from them. It then rebuilds gridviewCustom2 from the
        /// first count names only. count must not exceed the collection's size, or the indexer
        /// fails. Column 0's visibility follows _ischeck even when nothing else changed.
        /// </summary>
        private void PassData1(bool _ischange, int count, object sender, bool _ischeck)
        {

            if (_ischange)
            {
                m_ColListFromTbSettingDown = (StringCollection)sender;
                m_ColDisPlayCountDown = count;
                m_Check1 = _ischeck;
                StringCollection tempcol = new StringCollection();

                // Copies only the first count entries. For example, a list of 8 names with count 5
                // shows the first 5 columns and keeps the other 3 stored for the dialog.
                for (int i = 0; i < count; i++)
                {
                    tempcol.Add(m_ColListFromTbSettingDown[i]);
                }
                displayColDGV2(tempcol);

                // After the rebuild the grid may have no current cell. Row 0's Return cell is made
                // current so later code that reads CurrentCell finds one, and the selection is
                // then cleared so no row looks chosen.
                if (this.gridviewCustom2.dataGridview.CurrentCell == null && this.gridviewCustom2.dataGridview.Rows.Count > 0)
                {
                    this.gridviewCustom2.dataGridview.CurrentCell = this.gridviewCustom2.dataGridview.Rows[0].Cells[(int)SetHeaderName.Return];
                    this.gridviewCustom2.dataGridview.ClearSelection();
                }
            }

            if (_ischeck)
            {
                if (this.gridviewCustom2.dataGridview.Columns.Count > 0)
                {
                    this.gridviewCustom2.dataGridview.Columns[0].Visible = true;
                }
            }
            else
            {
                if (this.gridviewCustom2.dataGridview.Columns.Count > 0)
                {
                    this.gridviewCustom2.dataGridview.Columns[0].Visible = false;
                }
            }

            // Cleared again on every call, including calls where _ischange is false, so the grid
            // is left with nothing highlighted.
            this.gridviewCustom2.dataGridview.ClearSelection();
            keppCboxState1();

        }

        /// <summary>
        /// Hides the tooltip raised by panel2_MouseMove and forgets its control, so the next hover
        /// over a disabled control can show it again.
        /// </summary>
        private void Panel2_MouseLeave(object sender, EventArgs e)
        {
            if (this.m_currentToolTipControl1 != null)
            {
                this.toolTip1.Hide(this.m_currentToolTipControl1);
            }

            this.m_currentToolTipControl1 = null;
        }

        /// <summary>
        /// Same reset as Panel2_MouseLeave, for the tooltip state kept by panel1_MouseMove.
        /// </summary>
        private void Panel1_MouseLeave(object sender, EventArgs e)
        {
            if (this.m_currentToolTipControl != null)
            {
                this.toolTip1.Hide(this.m_currentToolTipControl);
            }

            this.m_currentToolTipControl = null;
        }

        /// <summary>
        /// A disabled WinForms control raises no mouse events and shows no tooltip of its own, so
        /// the panel hit-tests its children and shows the disabled control's tooltip by hand.
        /// m_currentToolTipControl1 stays set while the tooltip is up, which keeps the tooltip from
        /// being re-shown on every mouse move over the same control.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            Control hitControl = this.splitContainer1.Panel2.GetChildAtPoint(e.Location);
            if (hitControl != null)
            {
                if (hitControl.Enabled == false && this.m_currentToolTipControl1 == null)
                {
                    // tooltipの表示
                    string toolTipMsg = this.toolTip1.GetToolTip(hitControl);

                    // x and y are the cursor's hot spot inside the cursor image, not the mouse
                    // position. The tooltip is placed relative to hitControl's top-left, 25 pixels
                    // lower, and disappears after 5000 ms.
                    int x = System.Windows.Forms.Cursor.Current.HotSpot.X;
                    int y = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                    this.toolTip1.Show(toolTipMsg, hitControl, x, y + 25, 5000);
                    this.m_currentToolTipControl1 = hitControl;
                }
            }
            else
            {
                // The pointer is over bare panel area: the tooltip is hidden and the guard is
                // cleared.
                if (this.m_currentToolTipControl1 != null)
                {
                    this.toolTip1.Hide(this.m_currentToolTipControl1);
                }

                this.m_currentToolTipControl1 = null;
            }
        }

        /// <summary>
        /// Shows the save dialog with whatever settings it already holds. Choosing a file runs
        /// saveFileDialog1_FileOk, which writes the CSV.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Panel1 twin of panel2_MouseMove. It also requires the hit control to be visible, so
        /// hidden disabled controls under the pointer show no tooltip.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            Control hitControl = this.splitContainer1.Panel1.GetChildAtPoint(e.Location);
            if (hitControl != null)
            {
                if (hitControl.Enabled == false && hitControl.Visible && m_currentToolTipControl == null)
                {
                    // tooltipの表示
                    string toolTipMsg = this.toolTip1.GetToolTip(hitControl);

                    int x = Cursor.Current.HotSpot.X;
                    int y = Cursor.Current.HotSpot.Y;
                    this.toolTip1.Show(toolTipMsg, hitControl, x, y + 25, 5000);
                    this.m_currentToolTipControl = hitControl;
                }
            }
            else
            {
                if (this.m_currentToolTipControl != null)
                {
                    this.toolTip1.Hide(this.m_currentToolTipControl);
                }

                this.m_currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Opens the column-settings dialog in mode 1 for the upper grid. The dialog is seeded with
        /// the stored count, column list and check flag, and PassData is given as the callback.
        /// ShowDialog blocks until the dialog closes, so Dispose runs only after any callback has
        /// finished.
        /// </summary>
        private void btnImageButton_Click(object sender, EventArgs e)
        {
            HRSFX021001 dlg = new HRSFX021001(1);
            dlg.PassCtrl = new HRSFX021001.PassControl(this.PassData);
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.updateCols(m_ColDisPlayCountUp, m_ColListFromTbSettingUp, m_Check);
            dlg.Tooltip(m_enableTooltip);
            dlg.ShowInTaskbar = false;
            dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);
            dlg.ShowDialog(CommonUtility.GetTopMostForm(this));
            dlg.Dispose();
        }

        /// <summary>
        /// Lower-grid counterpart: mode 2, the ...Down fields and m_Check1, with PassData1
        /// receiving the result.
        /// </summary>
        private void btnImageButton1_Click(object sender, EventArgs e)
        {
            HRSFX021001 dlg = new HRSFX021001(2);
            dlg.PassCtrl = new HRSFX021001.PassControl(this.PassData1);
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.updateCols(m_ColDisPlayCountDown, m_ColListFromTbSettingDown, m_Check1);
            dlg.Tooltip(m_enableTooltip);
            dlg.ShowInTaskbar = false;
            dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);
            dlg.ShowDialog(CommonUtility.GetTopMostForm(this));
            dlg.Dispose();
        }

        /// <summary>
        /// Runs when the user confirms a file name. Any exception from WriteCsv is logged to the
        /// theme's log file and not shown to the user. e.Cancel is left unset, so the dialog closes
        /// even if the write failed.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                WriteCsv(this.saveFileDialog1.FileName);
            }
            catch (System.Exception ee)
            {
                CommonUtility.WriteLog(ee.ToString(), ThemeStore.GetInstance().LogFilePath);
            }
        }

        /// <summary>
        /// Writes every position of the list (m_tbData, unfiltered) to a CSV file in Shift_JIS, so
        /// that localized header text and the sell/buy labels keep their characters: dealing time,
        /// pair, side, quantity, dealt price, evaluation price, unrealized profit, swap, total
        /// profit, pips and the account's cash. The header takes the grid's column titles (two of
        /// them come from CMTXT).
        /// </summary>
        internal void WriteCsv(string fileName)
        {
            // Each name in columns must exist both as a gridviewCustom1 column (for the header)
            // and as an m_tbData column (for the values), and the two loops rely on using the same
            // order.
            ResourceManager resMngCmn = new ResourceManager(typeof(CMTXT));
            string[] columns = { "ContractDateTime", "SymbolText", "SideText", "PositionQty", "ExecPrice", "EvaluationPrice",
                                 "UnRealizedGourijyunsonYen", "ManagementCharge", "EvaluationGourijyunsonYen", "PipGainLoss" };
            // The append argument is false, so an existing file is overwritten.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                List<string> header = new List<string>();
                foreach (string column in columns)
                {
                    // Only this one header is taken from a resource string; every other header
                    // copies the grid column's current HeaderText.
                    header.Add(column == "EvaluationGourijyunsonYen"
                        ? resMngCmn.GetString("ATCPHEADERTXT21_3", _culInfo)
                        : gridviewCustom1.dataGridview.Columns[column].HeaderText);
                }
                // The cash column has no grid column of its own, so its header is added after the
                // loop from a resource string.
                header.Add(resMngCmn.GetString("ATCPHEADERTXT21_4", _culInfo));
                sw.WriteLine(string.Join(",", header.ToArray()));

                // cash stays empty when AccountReferenceInfo is null. That one value is repeated
                // at the end of every data row.
                string cash = string.Empty;
                Raw instance = Raw.Instance();
                if (instance.AccountReferenceInfo != null)
                {
                    cash = Convert.ToString(instance.AccountReferenceInfo.AccountMarginInfoDto.CashAmount);
                }
                for (int i = 0; i < m_tbData.Rows.Count; i++)
                {
                    DataRow row = m_tbData.Rows[i];
                    List<string> fields = new List<string>();
                    foreach (string column in columns)
                    {
                        if (column == "SideText")
                        {
                            // The side is written as text: "1" is a buy position, any other a sell.
                            fields.Add(resMngCmn.GetString(row["SideKBN"].ToString().Equals(((int)Common.SellBuyType.Buy).ToString()) ? "buy" : "sell", _culInfo));
                        }
                        else
                        {
                            // Values are converted with the invariant culture, and every comma is
                            // removed so that no value can split into extra CSV fields. For
                            // example, a value formatted as "1,234.5" is written as 1234.5.
                            fields.Add(Convert.ToString(row[column], CultureInfo.InvariantCulture).Replace(",", ""));
                        }
                    }
                    fields.Add((cash ?? string.Empty).Replace(",", ""));
                    sw.WriteLine(string.Join(",", fields.ToArray()));
                }
            }
        }

        private void btnArrow_Click(object sender, EventArgs e)
        {
            // Opens contextMenuStrip1 at clOrder's bottom-left corner, converted to screen
            // coordinates, so the menu drops down from the button.
            Point pt = new Point(0, clOrder.Height); // just below the button
            pt = clOrder.PointToScreen(pt);
            contextMenuStrip1.Show(pt);
        }

        /// <summary>
        /// Opens the shared contextMenuStrip1 under pkCloseOrder. When
        /// m_flagShowCtxMnStrip4BtnGDVUp is set, every item is re-enabled; otherwise items keep
        /// whatever state they last had.
        /// </summary>
        private void btnPkCloseOrder_Click(object sender, EventArgs e)
        {
            Point pt = new Point(0, pkCloseOrder.Height); // just below the button
            pt = pkCloseOrder.PointToScreen(pt);
            if (m_flagShowCtxMnStrip4BtnGDVUp)
            {
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    contextMenuStrip1.Items[i].Enabled = true;
                }
            }
            contextMenuStrip1.Show(pt);
            // btnclOrder_Click sets this flag to true and this handler sets it to false, so it
            // records which of the two buttons last opened contextMenuStrip1.
            m_isBtnClOrderClick = false;
        }
        /// <summary>
        /// Every position-lock menu item is enabled when at least one position row is selected and
        /// disabled when none is; the menu is then shown under btnPositionLockDefault.
        /// </summary>
        private void btnPositionLockDropDown_Click(object sender, EventArgs e)
        {
            Point pt = new Point(0, btnPositionLockDefault.Height); // just below the button
            pt = btnPositionLockDefault.PointToScreen(pt);
            for (int i = 0; i < positionLockContextMenu.Items.Count; i++)
            {
                if (this.gridviewCustom1.dataGridview.SelectedRows.Count > 0)
                {
                    positionLockContextMenu.Items[i].Enabled = true;
                }
                else
                {
                    positionLockContextMenu.Items[i].Enabled = false;
                }
            }
            positionLockContextMenu.Show(pt);
        }

        private void cbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo box has no selection, for example during a
            // data-source refill; filtering is skipped then.
            if (this.cbCurrencyPair.SelectedIndex < 0)
            {
                return;
            }
            Filter();
        }

        /// <summary>
        /// Sets the states of contextMenuStrip2 items 0 and 2 from the order rows' condition types,
        /// then shows the menu under btnChangeOrder. Both flags are overwritten as the scan goes,
        /// so the last matching row decides them. For example, with a selected conditional row
        /// followed by a selected normal row, the first sets both flags true and the second sets
        /// both false, which leaves item 0 disabled.
        /// </summary>
        private void btnCancelOrder_Click(object sender, EventArgs e)
        {
            int numOfSelectedRows = 0; bool hasSPExecOrder = false; bool isNeedInvalidSP = false;

            for (int i = 0; i < this.gridviewCustom2.dataGridview.Rows.Count; i++)
            {
                if (this.gridviewCustom2.dataGridview.Rows[i].Selected)
                {
                    // A conditional row only sets the flags while numOfSelectedRows is still 0,
                    // which means no selected row has been counted before it.
                    if (this.gridviewCustom2.dataGridview.Rows[i].Cells[(int)SetHeaderDNameDW.orderConditionType].Value.ToString().Equals(((int)StpOrderCondition.ConditionalOrder).ToString()))
                    {
                        if (numOfSelectedRows == 0)
                        {
                            hasSPExecOrder = true;
                            isNeedInvalidSP = true;
                        }
                    }
                    else
                    {
                        if (this.gridviewCustom2.dataGridview.Rows[i].Cells[(int)SetHeaderDNameDW.orderConditionType].Value.ToString().Equals(((int)StpOrderCondition.Normal).ToString()))
                        {
                            hasSPExecOrder = false;
                            isNeedInvalidSP = false;
                        }
                    }
                    numOfSelectedRows++;
                }
                else
                {
                    // Unselected rows never change isNeedInvalidSP; they only update
                    // hasSPExecOrder under the same rules as selected rows.
                    if (this.gridviewCustom2.dataGridview.Rows[i].Cells[(int)SetHeaderDNameDW.orderConditionType].Value.ToString().Equals(((int)StpOrderCondition.ConditionalOrder).ToString()))
                    {
                        if (numOfSelectedRows == 0)
                        {
                            hasSPExecOrder = true;
                        }
                    }
                    else
                    {
                        if (this.gridviewCustom2.dataGridview.Rows[i].Cells[(int)SetHeaderDNameDW.orderConditionType].Value.ToString().Equals(((int)StpOrderCondition.Normal).ToString()))
                        {
                            hasSPExecOrder = false;
                        }
                    }
                }
            }

            // Item 0 is enabled only when at least one row is selected and isNeedInvalidSP ended
            // true.
            if (numOfSelectedRows == 0)
            {
                contextMenuStrip2.Items[0].Enabled = false;
            }
            else
            {
                if (isNeedInvalidSP)
                {
                    contextMenuStrip2.Items[0].Enabled = true;
                }
                else
                {
                    contextMenuStrip2.Items[0].Enabled = false;
                }
            }
            // Item 2 is enabled only when the grid has rows and hasSPExecOrder ended true; with an
            // empty grid it is always disabled.
            if (this.gridviewCustom2.dataGridview.Rows.Count > 0)
            {
                if (hasSPExecOrder)
                {
                    contextMenuStrip2.Items[2].Enabled = true;
                }
                else
                {
                    contextMenuStrip2.Items[2].Enabled = false;
                }
            }
            else
            {
                contextMenuStrip2.Items[2].Enabled = false;
            }
            Point pt = new Point(0, btnChangeOrder.Height); // just below the button
            pt = btnChangeOrder.PointToScreen(pt);
            contextMenuStrip2.Show(pt);

        }

        /// <summary>
        /// Presets the save dialog to the user's Documents folder, a default file name and a
        /// CSV-only filter before showing it. The write itself happens in saveFileDialog1_FileOk.
        /// </summary>
        private void btnCSVOutput_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.FileName = "Session.csv";
            saveFileDialog1.DefaultExt = ".csv";
            saveFileDialog1.Filter = "CSV file(*.csv)|*.csv";

            saveFileDialog1.ShowDialog();
        }

        private void cboSellBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// Opens the change-order screen with a newly built table. item2ChangeOrder_Click differs
        /// only in passing the stored m_dtTemp1 instead.
        /// </summary>
        private void item1ChangeOrder_Click(object sender, EventArgs e)
        {
            HRSFX062000 frmChange = new HRSFX062000(createTableDataToSend());
            // When the form is attached, the workspace's parent owns the new window; otherwise
            // this form owns it, and the window is centred on this form.
            if (_isAttached)
                frmChange.Owner = Workspace.Parent;
            else
                frmChange.Owner = this;
            frmChange.StartPosition = FormStartPosition.Manual;
            frmChange.Location = CommonUtility.GetCenterLocation(this, frmChange.Bounds);
            frmChange.ShowInTaskbar = false;
            HRSFX062000.ShowInstance(frmChange);
        }

        private void item2ChangeOrder_Click(object sender, EventArgs e)
        {
            HRSFX062000 frmChange = new HRSFX062000(m_dtTemp1);
            if (_isAttached)
                frmChange.Owner = Workspace.Parent;
            else
                frmChange.Owner = this;
            frmChange.StartPosition = FormStartPosition.Manual;
            frmChange.Location = CommonUtility.GetCenterLocation(this, frmChange.Bounds);
            frmChange.ShowInTaskbar = false;
            HRSFX062000.ShowInstance(frmChange);
        }

        private void btnChangeOrder1_Click(object sender, EventArgs e)
        {
            ChangeCloseOrder(-1);
        }
        /// <summary>
        /// Drop-down for the close button. When m_flagShowCtxMnStrip4BtnGDVUp is set, only item 0
        /// is enabled. Otherwise item 0 is always enabled, and the other items are enabled for
        /// exactly one selected row and disabled for more than one. With no row selected, items
        /// after 0 keep their previous state.
        /// </summary>
        private void btnclOrder_Click(object sender, EventArgs e)
        {
            Point pt = new Point(0, clOrder.Height); // just below the button
            pt = clOrder.PointToScreen(pt);
            if (m_flagShowCtxMnStrip4BtnGDVUp)
            {
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (i == 0)
                    {
                        contextMenuStrip1.Items[i].Enabled = true;
                    }
                    else
                    {
                        contextMenuStrip1.Items[i].Enabled = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (i == 0)
                    {
                        contextMenuStrip1.Items[i].Enabled = true;
                    }
                    else if (this.gridviewCustom1.dataGridview.SelectedRows.Count > 1)
                    {
                        contextMenuStrip1.Items[i].Enabled = false;
                    }
                    else if (this.gridviewCustom1.dataGridview.SelectedRows.Count == 1)
                    {
                        contextMenuStrip1.Items[i].Enabled = true;
                    }

                }
            }
            contextMenuStrip1.Show(pt);
            m_isBtnClOrderClick = true;
        }
        /// <summary>
        /// Opens a close screen that depends on how many position rows are selected: one row opens
        /// HRSFX063000 and several open HRSFX066000. If the other kind of screen is already open, a
        /// message is shown and nothing opens, so the two are never open together. With no row
        /// selected nothing happens.
        /// </summary>
        private void clOrder_Click(object sender, EventArgs e)
        {
            m_isBtnClOrderClick = true;
            if (m_isBtnClOrderClick)
            {
                if (this.gridviewCustom1.dataGridview.SelectedRows.Count == 1)
                {
                    if (HRSFX066000.FormInstance != null && !HRSFX066000.FormInstance.IsDisposed)
                    {
                        ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                        CommonUtility.ShowMessage(rm.GetString("GE_ORD_E2006", Culture), "3004", rm.GetString("NonameOrder", Culture), this);
                        return;
                    }
                    else
                    {
                        // HRSFX063000 is kept as a single instance through FormInstance. If it is
                        // already open it is only activated, and the data for the current
                        // selection is not passed to it.
                        if (HRSFX063000.FormInstance == null || HRSFX063000.FormInstance.IsDisposed)
                        {
                            HRSFX063000 frmCloseOrder = new HRSFX063000(sendDataToCloseOrderScreen(0));

                            if (_isAttached)
                                frmCloseOrder.Owner = Workspace.Parent;
                            else
                                frmCloseOrder.Owner = this;
                            frmCloseOrder.StartPosition = FormStartPosition.Manual;

                            // The form is first placed at (-1000, -1000) and then moved to the
                            // centre of this form before ShowInstance displays it.
                            frmCloseOrder.Location = new Point(-1000, -1000);
                            frmCloseOrder.ShowInTaskbar = false;
                            frmCloseOrder.Location = CommonUtility.GetCenterLocation(this, frmCloseOrder.Bounds);
                            HRSFX063000.ShowInstance(frmCloseOrder);
                            frmCloseOrder.BringToFront();
                            frmCloseOrder.Activate();
                        }
                        else
                        {
                            HRSFX063000.FormInstance.Activate();
                        }
                    }
                }
                else if (this.gridviewCustom1.dataGridview.SelectedRows.Count > 1)
                {
                    if (HRSFX063000.FormInstance != null && !HRSFX063000.FormInstance.IsDisposed)
                    {
                        ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                        CommonUtility.ShowMessage(rm.GetString("GE_ORD_E2006", Culture), "3004", rm.GetString("NonameOrder", Culture), this);
                        return;
                    }
                    else
                    {
                        // Same single-instance rule for the multi-position close screen: a new
                        // window is made only when none exists or the old one is disposed.
                        if (HRSFX066000.FormInstance == null || HRSFX066000.FormInstance.IsDisposed)
                        {
                            HRSFX066000 frmPkCloseOrder = new HRSFX066000(dataSendfrm66());

                            if (_isAttached)
                                frmPkCloseOrder.Owner = Workspace.Parent;
                            else
                                frmPkCloseOrder.Owner = this;
                            frmPkCloseOrder.StartPosition = FormStartPosition.Manual;

                            frmPkCloseOrder.Location = CommonUtility.GetCenterLocation(this, frmPkCloseOrder.Bounds);
                            frmPkCloseOrder.ShowInTaskbar = false;
                            HRSFX066000.ShowInstance(frmPkCloseOrder);
                            frmPkCloseOrder.BringToFront();
                            frmPkCloseOrder.Activate();
                        }
                        else
                        {
                            HRSFX066000.FormInstance.Activate();
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Builds one close request per selected position row, in SelectedRows order. closedLOT is
        /// copied from remainedLOT, so each request starts with the full remaining quantity, and
        /// tradeUnit is always "C". int.Parse throws if a sell-type cell does not hold an integer.
        /// </summary>
        private List<CloseOrderParas> dataSendfrm66()
        {
            List<CloseOrderParas> listCloseOrderData = new List<CloseOrderParas>();
            for (int i = 0; i < this.gridviewCustom1.dataGridview.SelectedRows.Count; i++)
            {
                CloseOrderParas info = new CloseOrderParas();
                info.positionID = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.positionID].Value.ToString();
                info.currencyPairText = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.currencyPairDisplayed].Value.ToString();
                info.currencyPairCode = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.currencyPair].Value.ToString();
                info.orderType = int.Parse(this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.sellType].Value.ToString());
                info.remainedLOT = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.quantityForClose].Value.ToString();
                info.closedLOT = info.remainedLOT;
                info.dealtPrice = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.avgDealingPrice].Value.ToString();
                info.appraisalProfitLoss = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.assessmentProfitLoss].Value.ToString();
                info.expectedProfitLoss = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.positionStatus].Value.ToString();
                info.tradeUnit = "C";
                info.dealingDateTime = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNamePositionManagement.dealingDateTime].Value.ToString();

                listCloseOrderData.Add(info);
            }
            return listCloseOrderData;
        }
        /// <summary>
        /// Like dataSendfrm66 but reads cells through the SetHeaderDNameSwapTransfer indices and
        /// marks every entry as selected, so it needs the grid to have that column layout.
        /// </summary>
        private List<PositionParas> dataSendfrmSwapTransfer()
        {
            List<PositionParas> listCloseOrderData = new List<PositionParas>();
            for (int i = 0; i < this.gridviewCustom1.dataGridview.SelectedRows.Count; i++)
            {
                PositionParas info = new PositionParas();
                info.IsSelected = true;
                info.positionID = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.positionID].Value.ToString();
                info.currencyPair = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.currencyPairDisplayed].Value.ToString();
                info.currencyPairCode = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.currencyPair].Value.ToString();
                info.sellBuyType = int.Parse(this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.sellType].Value.ToString());
                info.remainLotNumber = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.remainingLot].Value.ToString();
                info.unrealizedSwap = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.unrealizedSwap].Value.ToString();
                info.dealingDateTime = this.gridviewCustom1.dataGridview.SelectedRows[i].Cells[(int)SetHeaderDNameSwapTransfer.dealingDateTime].Value.ToString();

                listCloseOrderData.Add(info);
            }
            return listCloseOrderData;
        }
        /// <summary>
        /// Opens the package-close screen as a single instance, passing code 0 so that order method
        /// and execution condition come from the stored initial settings. If the screen is already
        /// open it is only activated, and the current selection is not passed to it.
        /// </summary>
        private void pkCloseOrder_Click(object sender, EventArgs e)
        {
            if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
            {
                m_isBtnClOrderClick = false;
                HRSFX064000 frmPkCloseOrder = new HRSFX064000(sendDataToPKcloseOrderScreen(0));

                if (_isAttached)
                    frmPkCloseOrder.Owner = Workspace.Parent;
                else
                    frmPkCloseOrder.Owner = this;
                frmPkCloseOrder.StartPosition = FormStartPosition.Manual;
                frmPkCloseOrder.Location = new Point(-1000, -1000);
                frmPkCloseOrder.ShowInTaskbar = false;
                frmPkCloseOrder.Location = CommonUtility.GetCenterLocation(this, frmPkCloseOrder.Bounds);
                HRSFX064000.ShowInstance(frmPkCloseOrder);
            }
            else
            {
                HRSFX064000.FormInstance.Activate();
            }
        }
        /// <summary>
        /// Collects every grid row whose displayed pair and sell type match the first selected row,
        /// not only the selected rows. IsSelected records which of them the user picked. At least
        /// one row must be selected, because SelectedRows[0] is read for every row.
        /// </summary>
        private PackageCloseOrderParas sendDataToPKcloseOrderScreen(int sender)
        {
            List<PositionParas> listPosition = new List<PositionParas>();

            for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.currencyPairDisplayed].Value.ToString().Equals(this.gridviewCustom1.dataGridview.SelectedRows[0].Cells[(int)SetHeaderDNamePositionManagement.currencyPairDisplayed].Value.ToString())
                    && this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.sellType].Value.ToString().Equals(this.gridviewCustom1.dataGridview.SelectedRows[0].Cells[(int)SetHeaderDNamePositionManagement.sellType].Value.ToString()))
                {

                    PositionParas posPara = new PositionParas();
                    posPara.IsSelected = this.gridviewCustom1.dataGridview.Rows[i].Selected;
                    posPara.positionID = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.positionID].Value.ToString();
                    posPara.currencyPairCode = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.currencyPair].Value.ToString();
                    posPara.currencyPair = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.currencyPairDisplayed].Value.ToString();
                    posPara.sellBuyType = int.Parse(this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.sellType].Value.ToString());
                    posPara.remainLotNumber = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.quantityForClose].Value.ToString();
                    posPara.dealingLotNumber = posPara.remainLotNumber;
                    posPara.dealingPrice = CommonUtility.FormatDecimalText(this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.avgDealingPrice4Display].Value.ToString(), int.Parse(this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.pipUnit4Display].Value.ToString()));
                    posPara.appraisalRate = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.assessmentExchangeRate].Value.ToString();
                    posPara.pipProfitLoss = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.profitLossPips].Value.ToString();
                    posPara.positionProfitLoss = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.profitLossOfPosition].Value.ToString();
                    posPara.unrealizedSwap = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.unrealizedSwap].Value.ToString();
                    posPara.appraisalProfitLoss = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.assessmentProfitLoss].Value.ToString();
                    posPara.dealingDateTime = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.dealingDateTime].Value.ToString();
                    posPara.closeLimit = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.closeLimit].Value.ToString();
                    posPara.closeStopLoss = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.closeStopLoss].Value.ToString();
                    posPara.closeTrail = this.gridviewCustom1.dataGridview.Rows[i].Cells[(int)SetHeaderDNamePositionManagement.closeTrail].Value.ToString();
                    // The lock status is not a grid cell, so it is found by scanning m_tbData for
                    // the matching PositionId. The scan stops at the first match and leaves the
                    // field unset when no row matches.
                    foreach (DataRow r in m_tbData.Rows)
                    {
                        if (r["PositionId"].ToString().Equals(posPara.positionID))
                        {
                            posPara.positionLockStatus = r["PositionLockStatus"].ToString();
                            break;
                        }
                    }
                    listPosition.Add(posPara);
                }
            }
            PackageCloseOrderParas packageData = new PackageCloseOrderParas();
            packageData.ListPosition = listPosition;
            // sender is a menu code that chooses the order method and execution condition. Codes 5
            // and 9 set only the method, and any unknown code falls back to the package method
            // with a market condition.
            switch (sender)
            {
                case 0://Btn ToPackageCloseOrderScreen
                    // With code 0 the stored close method is used, except that the SP setting is
                    // replaced by the package method.
                    if (InitValueSetting.Instance().CloseMethod == (int)CloseMethodDefaultValue.SP)
                    {
                        packageData.OrderMethod = (int)OrderMethod.Package;
                    }
                    else
                    {
                        packageData.OrderMethod = InitValueSetting.Instance().CloseMethod;
                    }
                    // ExeCondition is copied only when the stored setting is not 9999; otherwise
                    // it keeps PackageCloseOrderParas' own initial value.
                    if (InitValueSetting.Instance().CloseExeCondition != 9999)
                    {
                        packageData.ExeCondition = InitValueSetting.Instance().CloseExeCondition;
                    }
                    break;
                case 1://packageMarket
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.Market;
                    break;
                case 2://packageAheadOneTick
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.AheadOneTick;
                    break;
                case 3://packageAheadTwoTick
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.AheadTwoTick;
                    break;
                case 4://packageWatchingForOneSec
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.WatchingForOneSec;
                    break;
                case 5://packageOCO
                    packageData.OrderMethod = (int)OrderMethod.OCO;
                    break;
                case 6://packageAheadFourTick
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.AheadFourTick;
                    break;
                case 7://packageAheadSevenTick
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.AheadSevenTick;
                    break;
                case 8://packageAheadTenTick
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.AheadTenTick;
                    break;
                case 9://packageIFD
                    packageData.OrderMethod = (int)OrderMethod.IFD;
                    break;
                case 10://package1TouchDone
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.TouchDone;
                    break;
                case 11://package2TouchDone
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.TwotouchDone;
                    break;
                case 12://package3TouchDone
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.ThreetouchDone;
                    break;
                default:
                    packageData.OrderMethod = (int)OrderMethod.Package;
                    packageData.ExeCondition = (int)ExecuteCondition.Market;
                    break;
            }
            return packageData;
        }
        /// <summary>
        /// Same steps as item1ChangeOrder_Click: a change-order screen with a freshly built table,
        /// owned and centred the same way.
        /// </summary>
        private void btnChangeOrder_Click(object sender, EventArgs e)
        {
            HRSFX062000 frmChange = new HRSFX062000(createTableDataToSend());
            if (_isAttached)
                frmChange.Owner = Workspace.Parent;
            else
                frmChange.Owner = this;
            frmChange.StartPosition = FormStartPosition.Manual;
            frmChange.Location = CommonUtility.GetCenterLocation(this, frmChange.Bounds);
            frmChange.ShowInTaskbar = false;
            HRSFX062000.ShowInstance(frmChange);
        }

        public void ShowTopMost()
        {
            // Only sets IsTopMost on mdiControlPanel1.
            this.mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Fills the sell/buy filter with three items whose values are the StpSellBuyType names and
        /// whose texts are localized strings. Setting DataSource and then SelectedIndex 0 selects
        /// the first item and can raise SelectedIndexChanged.
        /// </summary>
        private void InitSellBuyTypeComboBox()
        {
            List<ComboBoxDataItem> dataSourceSellBuyTypeMappingList = new List<ComboBoxDataItem>();
            dataSourceSellBuyTypeMappingList.Add(new ComboBoxDataItem(StpSellBuyType.All.ToString(), m_rm.GetString("TXPO045", _culInfo)));
            dataSourceSellBuyTypeMappingList.Add(new ComboBoxDataItem(StpSellBuyType.Sell.ToString(), m_rm.GetString("TXPO046", _culInfo)));
            dataSourceSellBuyTypeMappingList.Add(new ComboBoxDataItem(StpSellBuyType.Buy.ToString(), m_rm.GetString("TXPO044", _culInfo)));
            this.cboSellBuy.DisplayMember = "Text";
            this.cboSellBuy.ValueMember = "Value";
            this.cboSellBuy.DataSource = dataSourceSellBuyTypeMappingList;
            this.cboSellBuy.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the pair list only when it no longer matches the pairs that currently hold
        /// positions, and keeps the user's choice when that pair still exists. The handler is
        /// detached during the refill so that the refill does not run Filter.
        /// </summary>
        private void InitCurrencyPairComboBox()
        {
            if (!_CurrencyPairList4Position.CompareWithSortedList(CurencyPairs.Instance().CurrencyInPositionIndexSList))
            {
                // Captured before the refill, because the refill can change SelectedItem.
                ComboBoxDataItem itemCbb = this.cbCurrencyPair.SelectedItem as ComboBoxDataItem;
                this.cbCurrencyPair.SelectedIndexChanged -= new EventHandler(this.cbCurrencyPair_SelectedIndexChanged);
                _CurrencyPairList4Position.FillNewDataFromSortedList(CurencyPairs.Instance().CurrencyInPositionIndexSList);
                this.cbCurrencyPair.Refresh();

                {
                    if (itemCbb.Value != "-1")
                    {
                        // The previously chosen pair no longer has positions, so the selection
                        // falls back to index 0. The handler is still detached, so it is called
                        // directly to run Filter for that new selection.
                        if (!CurencyPairs.Instance().CurrencyInPositionIndexSList.ContainsValue(itemCbb.Text))
                        {
                            cbCurrencyPair.SelectedIndex = 0;
                            cbCurrencyPair_SelectedIndexChanged(cbCurrencyPair, null);
                        }
                        else
                        {
                            // The pair still exists and is reselected by value. Because the
                            // handler is detached, Filter is not run again.
                            this.cbCurrencyPair.SelectedValue = itemCbb.Value;
                        }
                    }
                }

                // Reattached only after the selection is restored, so later user changes filter
                // the grid again.
                this.cbCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cbCurrencyPair_SelectedIndexChanged);
            }
        }
    }
}
