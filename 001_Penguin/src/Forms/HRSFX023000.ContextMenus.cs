/*
 * Builds and handles the context menus and position-lock controls of the HRSFX023000 form, and
 * filters and sorts the second grid's table. Menu item names are a prefix plus a number, and click
 * handlers parse that number back out to decide what data to pass to the HRSFX063000, HRSFX064000
 * or HRSFX066000 form. Each of those forms is kept to one open instance: a handler activates the
 * existing instance, or builds a new one, sets its owner and centres it over this form. Lock and
 * unlock requests collect the selected rows of gridviewCustom1 into a PositionLockDto list, send
 * it on a BackgroundWorker, and show the server's answer when the worker completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using HTTP = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// Rebuilds m_dtTemp1 from the m_tableDGV2 rows whose js.bta(126766) column text is in str,
        /// binds it to gridviewCustom2 when it has rows, then sets a sort that matches the grid's
        /// current sort column and direction.
        /// </summary>
        private void displayRowsDGV2(List<string> str)
        {
            // The first call clones only the schema of m_tableDGV2; later calls reuse the table
            // and drop its old rows.
            if (m_dtTemp1 != null)
            {
                m_dtTemp1.Rows.Clear();
            }
            else
            {
                m_dtTemp1 = m_tableDGV2.Clone();
            }
            for (int i = 0; i < m_tableDGV2.Rows.Count; i++)
            {
                // The match is exact and case-sensitive on the cell's string form. A DBNull cell
                // gives an empty string, so it matches only if str holds an empty string.
                if (str.Contains(m_tableDGV2.Rows[i][js.bta(126766)].ToString()))
                {
                    // A DataRow that belongs to m_tableDGV2 cannot be added to a second table, so
                    // a new row is created in m_dtTemp1 and given the same values.
                    DataRow dr = m_tableDGV2.Rows[i];
                    DataRow dr2 = m_dtTemp1.NewRow();
                    dr2.ItemArray = dr.ItemArray;
                    m_dtTemp1.Rows.Add(dr2);
                }
            }
            // With zero matches the grid keeps its previous DataSource, and the sort below is set
            // on the empty m_dtTemp1.
            if (m_dtTemp1.Rows.Count > 0)
            {
                m_dtTemp1.DefaultView.Sort = js.bta(126726);
                // ToTable returns a new table whose rows are in the sorted order, and m_dtTemp1
                // now refers to it. The next call therefore clears this new table, which is also
                // the one bound to the grid.
                m_dtTemp1 = m_dtTemp1.DefaultView.ToTable();
                gridviewCustom2.dataGridview.DataSource = m_dtTemp1;
            }
            // Applies the grid's sort direction to the view. With SortOrder.None neither branch
            // runs, and the default order from above stays.
            if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
            {
                // The sort column names js.bta(126942) and js.bta(126853) map to fixed sort
                // expressions instead of the column name plus a direction.
                if (m_strSortColumnName1.Equals(js.bta(126942)))
                {
                    m_dtTemp1.DefaultView.Sort = js.bta(126923);
                }
                else if (m_strSortColumnName1.Equals(js.bta(126853)))
                {
                    m_dtTemp1.DefaultView.Sort = js.bta(126577);
                }
                else if (gridviewCustom2.dataGridview.Columns.Contains(m_strSortColumnName1 + js.bta(126522)))
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + js.bta(126497);
                }
                else
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + js.bta(126710);
                }
            }
            else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
            {
                // Same four cases as the ascending branch, each with its descending expression.
                if (m_strSortColumnName1.Equals(js.bta(126942)))
                {
                    m_dtTemp1.DefaultView.Sort = js.bta(126661);
                }
                else if (m_strSortColumnName1.Equals(js.bta(126853)))
                {
                    m_dtTemp1.DefaultView.Sort = js.bta(126592);
                }
                else if (gridviewCustom2.dataGridview.Columns.Contains(m_strSortColumnName1 + js.bta(126522)))
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + js.bta(126282);
                }
                else
                {
                    m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + js.bta(126208);
                }
            }
            gridviewCustom2.dataGridview.ClearSelection();
            // An empty result also clears m_cbState1.
            if (m_dtTemp1.Rows.Count == 0)
            {
                m_cbState1.Clear();
            }
        }

        /// <summary>
        /// Fills gridviewCustom1's context menu with 14 entries. Entries 1 to 12 and 14 are menu
        /// items whose Name, Text and ToolTipText come from a prefix plus the index. Entry 13 is a
        /// separator.
        /// </summary>
        private void InitContextMenuOfDataGrid()
        {
            this.mnDataGrid_ContextMenu = gridviewCustom1.ContextMenuStripCustom;
            this.mnDataGrid_ContextMenu.ShowImageMargin = true;
            for (int i = 1; i <= 14; i++)
            {
                // Only i == 13 fails this test, so exactly one separator goes between item 12 and
                // item 14.
                if (i <= 12 || i > 13)
                {
                    ToolStripMenuItem item1 = new ToolStripMenuItem();

                    item1.Name = js.bta(126053) + i.ToString();
                    // Text and tooltip are looked up in m_rm for _culInfo, using the same numbered
                    // key as the item's Name.
                    item1.Text = m_rm.GetString(js.bta(126053) + i.ToString(), _culInfo);
                    item1.ToolTipText = m_rm.GetString(js.bta(126011) + i.ToString(), _culInfo);

                    // Item 14 is a parent: creMenuStrip hangs 12 child items under it, and those
                    // children report clicks to mnItem_Click, not to this menu's ItemClicked.
                    if (i == 14)
                    {
                        creMenuStrip(ref item1);
                    }
                    mnDataGrid_ContextMenu.Items.Add(item1);
                }
                else
                {
                    ToolStripSeparator tSeparator = new ToolStripSeparator();
                    mnDataGrid_ContextMenu.Items.Add(tSeparator);
                }
            }
            // Attached once here. A second call would add 14 more entries and a second handler.
            mnDataGrid_ContextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.mnDataGrid_ContextMenu_ItemClicked);
        }

        /// <summary>
        /// Routes a click on gridviewCustom1's context menu by item name: number 14 does nothing,
        /// number 1 depends on how many rows are selected, and any other named item opens
        /// HRSFX063000 for its number.
        /// </summary>
        private void mnDataGrid_ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking parent item 14 only opens its submenu; its children are handled in
            // mnItem_Click.
            if (e.ClickedItem.Name.Equals(js.bta(126146) + 14.ToString()))
            {
            }
            else if (e.ClickedItem.Name.Equals(js.bta(126146) + 1.ToString()))
            {
                // With no selected rows, neither branch runs and the click does nothing.
                if (this.gridviewCustom1.dataGridview.SelectedRows.Count == 1)
                {
                    CallCloseOrder(1, -1);
                }
                else if (this.gridviewCustom1.dataGridview.SelectedRows.Count > 1)
                {
                    // HRSFX066000 is not opened while an HRSFX063000 instance is live; a message
                    // from OrderMessages is shown instead.
                    if (HRSFX063000.FormInstance != null && !HRSFX063000.FormInstance.IsDisposed)
                    {
                        ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        CommonUtility.ShowMessage(rm.GetString(js.bta(126116), Culture), js.bta(123714), rm.GetString(js.bta(123717), Culture), this);
                    }
                    else
                    {
                        // Only one HRSFX066000 exists at a time: a live instance is activated,
                        // otherwise a new one is built from dataSendfrm66().
                        if (HRSFX066000.FormInstance == null || HRSFX066000.FormInstance.IsDisposed)
                        {
                            HRSFX066000 Form66 = new HRSFX066000(dataSendfrm66());
                            // メインタブを親として設定する。
                            if (_isAttached)
                            {
                                Form66.Owner = Penguin.AppCode.Data.Workspace.Parent;
                            }
                            else
                            {
                                // When the form is not attached to the workspace, this form owns
                                // the dialog, so the dialog stays above it.
                                Form66.Owner = this;
                            }
                            Form66.StartPosition = FormStartPosition.Manual;
                            // Centred from this form's bounds and the new form's own size, not by
                            // the system, because StartPosition is Manual.
                            Form66.Location = CommonUtility.GetCenterLocation(this, Form66.Bounds);
                            Form66.ShowInTaskbar = false;
                            HRSFX066000.ShowInstance(Form66);
                            Form66.BringToFront();
                            Form66.Activate();
                        }
                        else
                        {
                            HRSFX066000.FormInstance.Activate();
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(e.ClickedItem.Name))
            {
                if (HRSFX063000.FormInstance == null || HRSFX063000.FormInstance.IsDisposed)
                {
                    string masnCloseMenuClicked = e.ClickedItem.Name;
                    // The number is whatever follows the js.bta(126146) prefix; for example, a
                    // name of that prefix plus "7" gives i = 7. The suffix must parse as an int,
                    // or int.Parse throws.
                    int i = int.Parse(masnCloseMenuClicked.Substring((js.bta(126146)).Length, masnCloseMenuClicked.Length - (js.bta(126146)).Length));
                    HRSFX063000 Form63 = new HRSFX063000(sendDataToCloseOrderScreen(i));
                    // メインタブを親として設定する。
                    if (_isAttached)
                    {
                        Form63.Owner = Penguin.AppCode.Data.Workspace.Parent;
                    }
                    else
                    {
                        Form63.Owner = this;
                    }
                    Form63.StartPosition = FormStartPosition.Manual;
                    // The off-screen point is replaced by the centred location two lines later,
                    // before ShowInstance is called.
                    Form63.Location = new Point(-1000, -1000);
                    Form63.ShowInTaskbar = false;
                    Form63.Location = CommonUtility.GetCenterLocation(this, Form63.Bounds);
                    HRSFX063000.ShowInstance(Form63);
                }
                else
                {
                    HRSFX063000.FormInstance.Activate();
                }
            }
        }

        /// <summary>
        /// Opens, or activates, the single HRSFX063000 for menu number _sender. A _rowindex below
        /// zero means no specific row. Nothing opens while an HRSFX066000 instance is live.
        /// </summary>
        private void CallCloseOrder(int _sender, int _rowindex)
        {
            if (HRSFX066000.FormInstance != null && !HRSFX066000.FormInstance.IsDisposed)
            {
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(rm.GetString(js.bta(123881), Culture), js.bta(123863), rm.GetString(js.bta(123847), Culture), this);
            }
            else
            {
                if (HRSFX063000.FormInstance == null || HRSFX063000.FormInstance.IsDisposed)
                {
                    // A negative _rowindex picks the one-argument overload. For example, the menu
                    // path calls CallCloseOrder(1, -1), which builds the form from
                    // sendDataToCloseOrderScreen(1).
                    HRSFX063000 Form63 = new HRSFX063000(_rowindex < 0 ? sendDataToCloseOrderScreen(_sender) : sendDataToCloseOrderScreen(_sender, _rowindex));
                    // メインタブを親として設定する。
                    if (_isAttached)
                    {
                        Form63.Owner = Penguin.AppCode.Data.Workspace.Parent;
                    }
                    else
                    {
                        Form63.Owner = this;
                    }
                    Form63.StartPosition = FormStartPosition.Manual;
                    Form63.Location = new Point(-1000, -1000);
                    Form63.ShowInTaskbar = false;
                    Form63.Location = CommonUtility.GetCenterLocation(this, Form63.Bounds);
                    HRSFX063000.ShowInstance(Form63);
                    Form63.BringToFront();
                    Form63.Activate();
                }
                else
                {
                    HRSFX063000.FormInstance.Activate();
                }
            }
        }

        /// <summary>
        /// Adds 12 child items, numbered 1 to 12, under item. Each child takes its name, text and
        /// tooltip from resource keys built with the same index, and each child's Click goes to
        /// mnItem_Click.
        /// </summary>
        private void creMenuStrip(ref ToolStripMenuItem item)
        {
            //メニュー作成
            for (int i = 1; i <= 12; i++)
            {
                ToolStripMenuItem child_item = new ToolStripMenuItem();
                child_item.Name = js.bta(123804) + i.ToString();
                child_item.Text = m_rm.GetString(js.bta(123804) + i.ToString(), _culInfo);
                child_item.ToolTipText = m_rm.GetString(js.bta(123353) + i.ToString(), _culInfo);

                child_item.Click += new EventHandler(mnItem_Click);

                item.DropDownItems.Add(child_item);
            }
        }

        /// <summary>
        /// Opens, or activates, the single HRSFX064000, passing the number taken from the clicked
        /// child's Name.
        /// </summary>
        private void mnItem_Click(object sender, EventArgs e)
        {
            if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
            {
                ToolStripMenuItem namnCloseMenuClick = (ToolStripMenuItem)sender;
                // Strips the js.bta(123302) prefix from the sender's Name and parses the rest. The
                // sender must be a ToolStripMenuItem, or the cast throws.
                int i = int.Parse(namnCloseMenuClick.Name.Substring((js.bta(123302)).Length, namnCloseMenuClick.Name.Length - (js.bta(123302)).Length));
                HRSFX064000 Form64 = new HRSFX064000(sendDataToPKcloseOrderScreen(i));
                // メインタブを親として設定する。
                if (_isAttached)
                {
                    Form64.Owner = Penguin.AppCode.Data.Workspace.Parent;
                }
                else
                {
                    Form64.Owner = this;
                }
                Form64.StartPosition = FormStartPosition.Manual;
                Form64.Location = new Point(-1000, -1000);
                Form64.ShowInTaskbar = false;
                Form64.Location = CommonUtility.GetCenterLocation(this, Form64.Bounds);
                HRSFX064000.ShowInstance(Form64);
            }
            else
            {
                HRSFX064000.FormInstance.Activate();
            }
        }

        /// <summary>
        /// Localises contextMenuStrip1 and the two change-order items, and adds two new items to
        /// gridviewCustom2's context menu.
        /// </summary>
        private void InitContextMenuStripButton()
        {
            for (int i = 0; i < this.contextMenuStrip1.Items.Count; i++)
            {
                // Items are labelled by position: index 0 uses key suffix 1, index 1 uses suffix
                // 2, and so on, so the designer order must match the resource numbering.
                this.contextMenuStrip1.Items[i].Text = m_rm.GetString(js.bta(124381) + (i + 1), _culInfo);
            }
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);

            this.item1ChangeOrder.Text = m_rm.GetString(js.bta(124365), _culInfo);
            this.item2ChangeOrder.Text = m_rm.GetString(js.bta(124289), _culInfo);

            // Both change-order items start disabled; this method does not enable them.
            this.item1ChangeOrder.Enabled = false;
            this.item2ChangeOrder.Enabled = false;
            //gridviewCustom2にメニュー追加
            mnDataGrid2_ContextMenu1 = new ToolStripMenuItem(this.m_rm.GetString(js.bta(137940), _culInfo));
            mnDataGrid2_ContextMenu2 = new ToolStripMenuItem(this.m_rm.GetString(js.bta(137902), _culInfo));

            mnDataGrid2_ContextMenu1.ToolTipText = m_rm.GetString(js.bta(137590), _culInfo);
            mnDataGrid2_ContextMenu2.ToolTipText = m_rm.GetString(js.bta(137566), _culInfo);

            mnDataGrid2_ContextMenu1.Click += new EventHandler(this.mnDataGrid2_ContextMenu1_Click);
            mnDataGrid2_ContextMenu2.Click += new EventHandler(this.mnDataGrid2_ContextMenu2_Click);
            gridviewCustom2.dataGridContextMenu.Items.Add(this.mnDataGrid2_ContextMenu1);
            gridviewCustom2.dataGridContextMenu.Items.Add(this.mnDataGrid2_ContextMenu2);
            // Turns on the image margin for gridviewCustom2's menu, which now includes the two
            // added items.
            gridviewCustom2.dataGridContextMenu.ShowImageMargin = true;
        }
        /// <summary>
        /// Localises the lock and unlock items, leaves both disabled, and sends clicks on the
        /// position-lock menu to positionLockContextMenu_ItemClicked.
        /// </summary>
        private void InitContextMenuStripPositionLock()
        {
            this.lockToolStripMenuItem.Text = this.m_rm.GetString(js.bta(137712), _culInfo);
            this.unlockToolStripMenuItem.Text = this.m_rm.GetString(js.bta(137684), _culInfo);

            this.lockToolStripMenuItem.Enabled = false;
            this.unlockToolStripMenuItem.Enabled = false;
            this.positionLockContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(positionLockContextMenu_ItemClicked);
        }
        /// <summary>
        /// Lock sends every selected row with status "1" at once. Unlock first asks for
        /// confirmation, then sends the selected rows with status "2". Either request runs on a
        /// BackgroundWorker.
        /// </summary>
        private void positionLockContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            List<PositionLockDto> PositionLockDtoList = new List<PositionLockDto>();

            if (e.ClickedItem.Name.Equals(js.bta(137621)))
            {
                // Walks Rows rather than SelectedRows, so the list follows the grid's row order,
                // not the order in which rows were selected.
                for (int index = 0; index < gridviewCustom1.dataGridview.Rows.Count; ++index)
                {
                    if (gridviewCustom1.dataGridview.Rows[index].Selected)
                    {
                        PositionLockDto item = new PositionLockDto();
                        item.positionId = gridviewCustom1.dataGridview.Rows[index].Cells[js.bta(137334)].Value.ToString();
                        item.positionLockStatus = 1.ToString();
                        PositionLockDtoList.Add(item);
                    }
                }

                // With no selected rows, no worker starts and no request is sent.
                if (PositionLockDtoList.Count > 0)
                {
                    BackgroundWorker bgWokerPositionLock = new BackgroundWorker();
                    bgWokerPositionLock.DoWork += new DoWorkEventHandler(bgwPositionLock_DoWork);
                    bgWokerPositionLock.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPositionLock_RunWorkerCompleted);
                    bgWokerPositionLock.RunWorkerAsync(PositionLockDtoList);
                }
            }
            else if (e.ClickedItem.Name.Equals(js.bta(138812)))
            {
                // Button texts and the body come from the OrderSetting resources; the body's
                // format placeholder receives Environment.NewLine.
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
                HRSFX031003 HRSFX031003Dialog = new HRSFX031003();
                HRSFX031003Dialog.TextButtonOK = rm.GetString(js.bta(138755), _culInfo);
                HRSFX031003Dialog.TextButtonCancel = rm.GetString(js.bta(138987), _culInfo);
                HRSFX031003Dialog.TextContent = string.Format(rm.GetString(js.bta(135889), _culInfo), Environment.NewLine);
                HRSFX031003Dialog.Text = m_rm.GetString(js.bta(135884), _culInfo);
                HRSFX031003Dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                // Any result other than Cancel, including closing through another button, counts
                // as confirmation.
                if (HRSFX031003Dialog.DialogResult != DialogResult.Cancel)
                {
                    for (int index = 0; index < gridviewCustom1.dataGridview.Rows.Count; ++index)
                    {
                        if (gridviewCustom1.dataGridview.Rows[index].Selected)
                        {
                            PositionLockDto item = new PositionLockDto();
                            item.positionId = gridviewCustom1.dataGridview.Rows[index].Cells[js.bta(137334)].Value.ToString();
                            item.positionLockStatus = 2.ToString();
                            PositionLockDtoList.Add(item);
                        }
                    }

                    if (PositionLockDtoList.Count > 0)
                    {
                        BackgroundWorker bgWokerPositionLock = new BackgroundWorker();
                        bgWokerPositionLock.DoWork += new DoWorkEventHandler(bgwPositionLock_DoWork);
                        bgWokerPositionLock.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPositionLock_RunWorkerCompleted);
                        bgWokerPositionLock.RunWorkerAsync(PositionLockDtoList);
                    }
                }
                // ShowDialog does not dispose the form when it closes, so it is disposed here on
                // both paths.
                HRSFX031003Dialog.Dispose();
            }
        }

        /// <summary>
        /// Sends a lock request, status "1", for every selected row of gridviewCustom1, reading the
        /// position id from the js.bta(135631) column.
        /// </summary>
        private void btnPositionLockDefault_Click(object sender, System.EventArgs e)
        {
            List<PositionLockDto> PositionLockDtoList = new List<PositionLockDto>();

            for (int index = 0; index < gridviewCustom1.dataGridview.Rows.Count; ++index)
            {
                if (gridviewCustom1.dataGridview.Rows[index].Selected)
                {
                    PositionLockDto item = new PositionLockDto();
                    item.positionId = gridviewCustom1.dataGridview.Rows[index].Cells[js.bta(135631)].Value.ToString();
                    item.positionLockStatus = 1.ToString();
                    PositionLockDtoList.Add(item);
                }
            }

            if (PositionLockDtoList.Count > 0)
            {
                BackgroundWorker bgWokerPositionLock = new BackgroundWorker();
                bgWokerPositionLock.DoWork += new DoWorkEventHandler(bgwPositionLock_DoWork);
                bgWokerPositionLock.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPositionLock_RunWorkerCompleted);
                bgWokerPositionLock.RunWorkerAsync(PositionLockDtoList);
            }
        }
        /// <summary>
        /// Reapplies both OperationSetting values to the toolbar, so it can be called again after
        /// those settings change.
        /// </summary>
        public void UpdatePositionListSetting()
        {
            SetPositionLockSetting();
            SetSwapPointTransferSetting();
        }

        /// <summary>
        /// The lock buttons are shown only when PositionLockStatus is exactly 1; any other value
        /// hides both.
        /// </summary>
        private void SetPositionLockSetting()
        {
            int isUsePosition = Penguin.AppCode.Data.Setting.OperationSetting.Instance().PositionLockStatus;
            if (isUsePosition == 1)
            {
                btnPositionLockDefault.Visible = true;
                btnPositionLockDropDown.Visible = true;
            }
            else
            {
                btnPositionLockDefault.Visible = false;
                btnPositionLockDropDown.Visible = false;
            }
        }
        /// <summary>
        /// Shows or hides btnSwapPointTransfer and moves the controls to its right by its width
        /// plus 6 pixels. swapPointTransferUsed records the applied state, so repeated calls do not
        /// shift them twice.
        /// </summary>
        private void SetSwapPointTransferSetting()
        {
            int isSwapPointTransfer = Penguin.AppCode.Data.Setting.OperationSetting.Instance().SwapPointTransfer;
            // The move happens only on a change of state: setting 1 while the applied state is 2,
            // or setting 2 while it is 1. Any other pair, such as an applied value of 0, leaves
            // the layout as it is.
            if (isSwapPointTransfer == 1 && swapPointTransferUsed == 2)
            {
                btnSwapPointTransfer.Visible = true;
                // For example, with a button 80 pixels wide, btnCSVOutput at X = 200 moves to 286;
                // the hide branch reverses this to 200.
                btnCSVOutput.Location = new System.Drawing.Point(btnCSVOutput.Location.X + btnSwapPointTransfer.Width + 6, btnCSVOutput.Location.Y);
                cbCurrencyPair.Location = new System.Drawing.Point(cbCurrencyPair.Location.X + btnSwapPointTransfer.Width + 6, cbCurrencyPair.Location.Y);
                cboSellBuy.Location = new System.Drawing.Point(cboSellBuy.Location.X + btnSwapPointTransfer.Width + 6, cboSellBuy.Location.Y);
                btnPositionLockDefault.Location = new System.Drawing.Point(btnPositionLockDefault.Location.X + btnSwapPointTransfer.Width + 6, btnPositionLockDefault.Location.Y);
                btnPositionLockDropDown.Location = new System.Drawing.Point(btnPositionLockDropDown.Location.X + btnSwapPointTransfer.Width + 6, btnPositionLockDropDown.Location.Y);
                swapPointTransferUsed = isSwapPointTransfer;
            }
            else if (isSwapPointTransfer == 2 && swapPointTransferUsed == 1)
            {
                btnSwapPointTransfer.Visible = false;
                btnCSVOutput.Location = new System.Drawing.Point(btnCSVOutput.Location.X - btnSwapPointTransfer.Width - 6, btnCSVOutput.Location.Y);
                cbCurrencyPair.Location = new System.Drawing.Point(cbCurrencyPair.Location.X - btnSwapPointTransfer.Width - 6, cbCurrencyPair.Location.Y);
                cboSellBuy.Location = new System.Drawing.Point(cboSellBuy.Location.X - btnSwapPointTransfer.Width - 6, cboSellBuy.Location.Y);
                btnPositionLockDefault.Location = new System.Drawing.Point(btnPositionLockDefault.Location.X - btnSwapPointTransfer.Width - 6, btnPositionLockDefault.Location.Y);
                btnPositionLockDropDown.Location = new System.Drawing.Point(btnPositionLockDropDown.Location.X - btnSwapPointTransfer.Width - 6, btnPositionLockDropDown.Location.Y);
                swapPointTransferUsed = isSwapPointTransfer;
            }
        }
        /// <summary>
        /// Runs on the UI thread after bgwPositionLock_DoWork. A null result or response shows
        /// nothing.
        /// </summary>
        private void bgwPositionLock_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            LockResult result = e.Result as LockResult;
            if (result != null && result.Response != null)
            {
                ResourceManager rmCMMSG = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                // The success notice differs by LockType: "1" gets the first CMMSG message, and
                // any other value gets the second.
                if (result.Response.sCode == js.bta(135234))
                {
                    if (result.LockType == 1.ToString())
                    {
                        CommonUtility.ShowNoticeMessage(m_rm.GetString(js.bta(136833), _culInfo), null, rmCMMSG.GetString(js.bta(136545), _culInfo), this, 0, null);
                    }
                    else
                    {
                        CommonUtility.ShowNoticeMessage(m_rm.GetString(js.bta(136833), _culInfo), null, rmCMMSG.GetString(js.bta(136521), _culInfo), this, 0, null);
                    }
                }
                else if (result.Response.sCode == js.bta(136476))
                {
                    // This code is handed to ShowResponseNotice with the whole response.
                    CommonUtility.ShowResponseNotice(_culInfo, result.Response, this);
                }
                else if (result.Response.sCode != string.Empty)
                {
                    CommonUtility.ShowNoticeMessage(m_rm.GetString(js.bta(136833), _culInfo), js.bta(135234), result.Response.sMessage, this, 0, null);
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread with the PositionLockDto list from RunWorkerAsync, posts it as
        /// JSON with the session id to the trading server's position-lock path, and returns the
        /// response wrapped in a LockResult.
        /// </summary>
        private void bgwPositionLock_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string strurl = ProgramConstants.TradingServerUrl + ProgramConstants.PositionLockServicePath;
            HTTP check_service = new HTTP();
            PositionLockService posLockSevice = new PositionLockService();
            posLockSevice.SessionId = PDBase.Instance().SessionId;
            posLockSevice.PositionLockDtos = e.Argument as List<PositionLockDto>;
            // The DTO list and session id are serialised together into a single JSON body, so all
            // the selected positions go in one request.
            string strUpDateJson = posLockSevice.ToJson(true);
            PIXAPIResponse ES = check_service.WebMethod(strUpDateJson, strurl);
            LockResult result = new LockResult();
            // Each caller fills the list with one status only, so the first entry gives the status
            // of the whole request. Callers start the worker only when the list has at least one
            // entry.
            result.LockType = posLockSevice.PositionLockDtos[0].positionLockStatus;
            result.Response = ES;
            // Stored in e.Result so that bgwPositionLock_RunWorkerCompleted can read it on the UI
            // thread.
            e.Result = result;
        }
        /// <summary>
        /// Handles contextMenuStrip1. m_isBtnClOrderClick chooses between the
        /// HRSFX063000/HRSFX066000 path and the HRSFX064000 path, and the item's number is passed
        /// to the chosen form.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //新規決済
            if (e.ClickedItem.Name.Equals(js.bta(136694)))
            {
                if (m_isBtnClOrderClick)
                {
                    // With the flag set, one selected row opens HRSFX063000 for number 1, more
                    // than one opens HRSFX066000, and none does nothing.
                    if (this.gridviewCustom1.dataGridview.SelectedRows.Count == 1)
                    {
                        if (HRSFX063000.FormInstance == null || HRSFX063000.FormInstance.IsDisposed)
                        {
                            HRSFX063000 Form63 = new HRSFX063000(sendDataToCloseOrderScreen(1));
                            // メインタブを親として設定する。
                            if (_isAttached)
                            {
                                Form63.Owner = Penguin.AppCode.Data.Workspace.Parent;
                            }
                            else
                            {
                                Form63.Owner = this;
                            }
                            Form63.StartPosition = FormStartPosition.Manual;
                            Form63.Location = new Point(-1000, -1000);
                            Form63.ShowInTaskbar = false;
                            Form63.Location = CommonUtility.GetCenterLocation(this, Form63.Bounds);
                            HRSFX063000.ShowInstance(Form63);
                        }
                        else
                        {
                            HRSFX063000.FormInstance.Activate();
                        }
                    }
                    else if (this.gridviewCustom1.dataGridview.SelectedRows.Count > 1)
                    {
                        if (HRSFX066000.FormInstance == null || HRSFX066000.FormInstance.IsDisposed)
                        {
                            HRSFX066000 Form66 = new HRSFX066000(dataSendfrm66());
                            // メインタブを親として設定する。
                            if (_isAttached)
                            {
                                Form66.Owner = Penguin.AppCode.Data.Workspace.Parent;
                            }
                            else
                            {
                                Form66.Owner = this;
                            }
                            Form66.StartPosition = FormStartPosition.Manual;
                            Form66.Location = CommonUtility.GetCenterLocation(this, Form66.Bounds);
                            Form66.ShowInTaskbar = false;
                            HRSFX066000.ShowInstance(Form66);
                        }
                        else
                        {
                            HRSFX066000.FormInstance.Activate();
                        }
                    }
                }
                else
                {
                    // With the flag clear, HRSFX064000 opens for number 1 whatever the row
                    // selection.
                    if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
                    {
                        HRSFX064000 Form64 = new HRSFX064000(sendDataToPKcloseOrderScreen(1));
                        // メインタブを親として設定する。
                        if (_isAttached)
                        {
                            Form64.Owner = Penguin.AppCode.Data.Workspace.Parent;
                        }
                        else
                        {
                            Form64.Owner = this;
                        }
                        Form64.StartPosition = FormStartPosition.Manual;
                        Form64.Location = new Point(-1000, -1000);
                        Form64.ShowInTaskbar = false;
                        Form64.Location = CommonUtility.GetCenterLocation(this, Form64.Bounds);
                        HRSFX064000.ShowInstance(Form64);
                    }
                    else
                    {
                        HRSFX064000.FormInstance.Activate();
                    }
                }
            }
            else
            {
                string masnCloseMenuClicked = e.ClickedItem.Name;
                // Every other item must be named js.bta(136661) plus an integer. That integer
                // becomes the number passed to the opened form.
                int i = int.Parse(masnCloseMenuClicked.Substring((js.bta(136661)).Length, masnCloseMenuClicked.Length - (js.bta(136661)).Length));
                // The same flag as above chooses HRSFX063000 or HRSFX064000 for the numbered item;
                // the row selection is not checked here.
                if (m_isBtnClOrderClick)
                {
                    if (HRSFX063000.FormInstance == null || HRSFX063000.FormInstance.IsDisposed)
                    {
                        HRSFX063000 Form63 = new HRSFX063000(sendDataToCloseOrderScreen(i));
                        // メインタブを親として設定する。
                        if (_isAttached)
                        {
                            Form63.Owner = Penguin.AppCode.Data.Workspace.Parent;
                        }
                        else
                        {
                            Form63.Owner = this;
                        }
                        Form63.StartPosition = FormStartPosition.Manual;
                        Form63.Location = new Point(-1000, -1000);
                        Form63.ShowInTaskbar = false;
                        Form63.Location = CommonUtility.GetCenterLocation(this, Form63.Bounds);
                        HRSFX063000.ShowInstance(Form63);
                    }
                    else
                    {
                        HRSFX063000.FormInstance.Activate();
                    }
                }
                else
                {
                    if (HRSFX064000.FormInstance == null || HRSFX064000.FormInstance.IsDisposed)
                    {
                        HRSFX064000 Form64 = new HRSFX064000(sendDataToPKcloseOrderScreen(i));
                        // メインタブを親として設定する。
                        if (_isAttached)
                        {
                            Form64.Owner = Penguin.AppCode.Data.Workspace.Parent;
                        }
                        else
                        {
                            Form64.Owner = this;
                        }
                        Form64.StartPosition = FormStartPosition.Manual;
                        Form64.Location = new Point(-1000, -1000);
                        Form64.ShowInTaskbar = false;
                        Form64.Location = CommonUtility.GetCenterLocation(this, Form64.Bounds);
                        HRSFX064000.ShowInstance(Form64);
                    }
                    else
                    {
                        HRSFX064000.FormInstance.Activate();
                    }
                }
            }
        }
    }
}
