/*
 * Drives a position list form with a main grid of positions and a second grid of details for the
 * row last clicked. Setup loads localized texts, tooltips and theme images, and starts most action
 * buttons disabled. Header clicks either toggle every row's selection through a check box drawn in
 * a button column's header, or sort the shared view m_dtTemp. Sorting rebuilds m_tbData in the new
 * order and then refreshes the PositionId-to-row map built from it. Mouse-up on a row reloads the
 * second grid and reapplies its sort. Mouse-up on a button cell sends a close order on a
 * BackgroundWorker, guarded by m_strOneClickPosition and iRunningWS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.Data;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.Controls;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.Properties;
using ThemeColors = Penguin.AppCode.ThemeManager;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;
using SYLENEX065000 = Penguin.Forms.HRSFX065000;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        #region Setup Controls Language and Format
        /// <summary>
        /// Applies the culture's texts, tooltips, theme colours and button images. It then sets the
        /// starting enabled state, where btnCancelOrder is the only one of these buttons left
        /// enabled. Each call subscribes the star_btn and end_btn click handlers again, so a second
        /// call on the same form makes each click run its handler twice.
        /// </summary>
        protected override void setupControlsEN() //language
        {
            // m_rm supplies nearly every text on this form, looked up by key with _culInfo.
            // Neither resource manager is created anywhere else shown, so this method must run
            // before any method that calls m_rm.GetString.
            m_rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX023000));
            m_rm22 = new System.Resources.ResourceManager(typeof(Penguin.Languages.SYLENEX022000));
            // The form and both split panels take the same FormBackColor, so a theme change has to
            // be applied here as well as in ThemeManager.
            this.BackColor = ThemeColors.Instance().FormBackColor;
            splitContainer1.Panel1.BackColor = ThemeColors.Instance().FormBackColor;
            splitContainer1.Panel2.BackColor = ThemeColors.Instance().FormBackColor;
            // While EnableHeadersVisualStyles is true, WinForms draws column headers with the
            // system visual style and ignores header cell styles. Turning it off lets the header
            // colours set by ApplyTheme show.
            gridviewCustom1.dataGridview.EnableHeadersVisualStyles = false;
            gridviewCustom2.dataGridview.EnableHeadersVisualStyles = false;
            gridviewCustom1.ApplyTheme(_theme);
            gridviewCustom2.ApplyTheme(_theme);
            this.Text = m_rm.GetString("ShrimpLang5645", _culInfo);

            clOrder.Text = m_rm.GetString("ShrimpLang5663", _culInfo);
            pkCloseOrder.Text = m_rm.GetString("ShrimpLang5478", _culInfo);
            btnCSVOutput.Text = m_rm.GetString("ShrimpLang5482", _culInfo);
            btnAllCloseOrder.Text = m_rm.GetString("ShrimpLang5493", _culInfo);

            btnChangeOrder.Text = m_rm.GetString("ShrimpLang5488", _culInfo);

            btnChangeOrder1.Text = m_rm.GetString("ShrimpLang6301", _culInfo);

            btnPositionLockDefault.Text = m_rm.GetString("ShrimpLang5469", _culInfo);
            btnSwapPointTransfer.Text = m_rm.GetString("ShrimpLang5454", _culInfo);
            star_btn.Text = m_rm.GetString("ShrimpLang5542", _culInfo);
            end_btn.Text = m_rm.GetString("ShrimpLang5539", _culInfo);
            // A _theme of 0 selects the blue image set; any other value falls through to the white
            // set. The four drop-down buttons always change together so they keep matching.
            if (this._theme == 0)
            {
                this.btnPositionLockDropDown.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_blue;
                this.btnPositionLockDropDown.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_blue;
                this.btnPositionLockDropDown.Image = Penguin.Properties.Resources.down_blue;
                this.btnPositionLockDropDown.ImageDisabled = Penguin.Properties.Resources.down_disable_blue;

                this.btnclOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_blue;
                this.btnclOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_blue;
                this.btnclOrder.Image = Penguin.Properties.Resources.down_blue;
                this.btnclOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_blue;

                this.btnPkCloseOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_blue;
                this.btnPkCloseOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_blue;
                this.btnPkCloseOrder.Image = Penguin.Properties.Resources.down_blue;
                this.btnPkCloseOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_blue;

                this.btnCancelOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_blue;
                this.btnCancelOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_blue;
                this.btnCancelOrder.Image = Penguin.Properties.Resources.down_blue;
                this.btnCancelOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_blue;
            }
            else
            {

                this.btnPositionLockDropDown.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_white;
                this.btnPositionLockDropDown.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_white;
                this.btnPositionLockDropDown.Image = Penguin.Properties.Resources.down_white;
                this.btnPositionLockDropDown.ImageDisabled = Penguin.Properties.Resources.down_disable_white;

                this.btnclOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_white;
                this.btnclOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_white;
                this.btnclOrder.Image = Penguin.Properties.Resources.down_white;
                this.btnclOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_white;

                this.btnPkCloseOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_white;
                this.btnPkCloseOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_white;
                this.btnPkCloseOrder.Image = Penguin.Properties.Resources.down_white;
                this.btnPkCloseOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_white;

                this.btnCancelOrder.BackgroundImageNormal = Penguin.Properties.Resources.button_bg_white;
                this.btnCancelOrder.BackgroundImageClick = Penguin.Properties.Resources.buttonClick_bg_white;
                this.btnCancelOrder.Image = Penguin.Properties.Resources.down_white;
                this.btnCancelOrder.ImageDisabled = Penguin.Properties.Resources.down_disable_white;
            }

            // Borders are removed on one side only. The drop-down buttons lose their left border,
            // while clOrder, pkCloseOrder and btnChangeOrder lose their right border.
            btnclOrder.BorderColor = ThemeColors.Instance().ButtonBorderColor;
            this.btnclOrder.NoneBorderLeft = true;
            this.btnPkCloseOrder.BorderColor = ThemeColors.Instance().ButtonBorderColor;
            this.btnPkCloseOrder.NoneBorderLeft = true;
            this.btnCancelOrder.BorderColor = ThemeColors.Instance().ButtonBorderColor;
            this.btnCancelOrder.NoneBorderLeft = true;
            this.clOrder.NoneBorderRight = true;
            this.pkCloseOrder.NoneBorderRight = true;
            btnChangeOrder.NoneBorderRight = true;

            // Most order buttons start disabled and have to be enabled by other code once data is
            // present. btnCancelOrder is deliberately left enabled.
            clOrder.Enabled = false;
            btnclOrder.Enabled = false;
            btnPkCloseOrder.Enabled = false;
            pkCloseOrder.Enabled = false;
            btnCSVOutput.Enabled = false;
            btnChangeOrder.Enabled = false;
            btnCancelOrder.Enabled = true;  // enable change
            btnChangeOrder1.Enabled = false;
            btnPositionLockDropDown.NoneBorderLeft = true;
            btnPositionLockDefault.NoneBorderRight = true;
            btnPositionLockDropDown.Enabled = false;
            btnPositionLockDefault.Enabled = false;
            btnSwapPointTransfer.Enabled = false;
            toolTip1.SetToolTip(clOrder, m_rm.GetString("ShrimpLang4831", _culInfo));
            toolTip1.SetToolTip(pkCloseOrder, m_rm.GetString("ShrimpLang4817", _culInfo));
            toolTip1.SetToolTip(btnCSVOutput, m_rm.GetString("ShrimpLang4670", _culInfo));
            toolTip1.SetToolTip(btnAllCloseOrder, m_rm.GetString("ShrimpLang4661", _culInfo));
            toolTip1.SetToolTip(btnclOrder, m_rm.GetString("ShrimpLang4831", _culInfo));
            toolTip1.SetToolTip(btnPkCloseOrder, m_rm.GetString("ShrimpLang4817", _culInfo));
            toolTip1.SetToolTip(btnChangeOrder, m_rm.GetString("ShrimpLang4764", _culInfo));
            toolTip1.SetToolTip(btnChangeOrder1, m_rm.GetString("ShrimpLang4684", _culInfo));
            toolTip1.SetToolTip(btnCancelOrder, m_rm.GetString("ShrimpLang4764", _culInfo));
            toolTip1.SetToolTip(btnPositionLockDefault, m_rm.GetString("ShrimpLang4677", _culInfo));
            toolTip1.SetToolTip(btnSwapPointTransfer, m_rm.GetString("ShrimpLang4672", _culInfo));
            // Each menu item's tooltip key is the base key with the 1-based position appended:
            // item 0 reads "ShrimpLang46341" and item 1 reads "ShrimpLang46342". An added menu
            // item therefore needs a matching resource entry; without one, GetString returns null
            // and the item shows no tooltip.
            for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
            {
                contextMenuStrip1.Items[i].ToolTipText = m_rm.GetString("ShrimpLang4634" + (i + 1), _culInfo);
            }
            item1ChangeOrder.ToolTipText = m_rm.GetString("ShrimpLang4650", _culInfo);
            item2ChangeOrder.ToolTipText = m_rm.GetString("ShrimpLang4636", _culInfo);
            lockToolStripMenuItem.ToolTipText = m_rm.GetString("ShrimpLang4144", _culInfo);
            unlockToolStripMenuItem.ToolTipText = m_rm.GetString("ShrimpLang4120", _culInfo);
            // Both grids' image buttons share one tooltip text.
            toolTip1.SetToolTip(gridviewCustom1.imagebutton, m_rm.GetString("ShrimpLang4114", _culInfo));
            toolTip1.SetToolTip(gridviewCustom2.imagebutton, m_rm.GetString("ShrimpLang4114", _culInfo));
            toolTip1.SetToolTip(star_btn, m_rm.GetString("ShrimpLang4369", _culInfo));
            toolTip1.SetToolTip(end_btn, m_rm.GetString("ShrimpLang4354", _culInfo));
            star_btn.Click += new EventHandler(star_btn_Click);
            end_btn.Click += new EventHandler(end_btn_Click);
            btnCSVOutput.Font = ThemeColors.Instance().ButtonFont;
        }

        #endregion

        #region method

        /// <summary>
        /// Creates the column doten click.
        /// </summary>
        private void CreateColumnDotenClick()
        {
            // Returns at once when the column exists, so repeated calls never add a second button
            // column.
            if (_dotenColumnButton != null)
            {
                return;
            }

            // The new column shares the _cellCheckBoxHeader header cell, so the select-all check
            // box is drawn in this column's header.
            _dotenColumnButton = CreateButtonColumn();
            _dotenColumnButton.HeaderCell = _cellCheckBoxHeader;
            // Only custom left-aligned cell templates get the yellow text colour.
            // AppSetting.ColorScheme 2 uses a slightly darker shade than every other scheme.
            if (_dotenColumnButton.CellTemplate is DataGridViewCellCustomLeft)
            {
                if (AppSetting.ColorScheme == 2)
                {
                    _dotenColumnButton.CellTemplate.Style.ForeColor = Color.FromArgb(249, 225, 62);
                }
                else
                {
                    _dotenColumnButton.CellTemplate.Style.ForeColor = Color.FromArgb(251, 231, 87);
                }
            }
            // The second argument is 1 when the one-click button column already exists and 0
            // otherwise.
            DisplayButtonColumn(_dotenColumnButton, _oneClickColumnButton == null ? 0 : 1);

            _isOneClickOpen = 1;

            // The header check box is shown only while the grid's first column, the per-row check
            // box column, is visible.
            if (gridviewCustom1.dataGridview.Columns[0].Visible)
            {
                _cellCheckBoxHeader.check = true;
            }
            else
            {
                _cellCheckBoxHeader.check = false;
            }

            // If any row is already selected when the column appears, the header starts in its
            // selected state and is redrawn at once.
            if (gridviewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                _cellCheckBoxHeader.setSelected(true);
                _cellCheckBoxHeader.refresh();
            }

            // Every existing row gets the button text in a 9-point font. ChangeStyleButtonColumn
            // later overwrites both with the ShrimpLang4592 text at 7 points.
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                gridviewCustom1.dataGridview.Rows[i].Cells[_dotenColumnButton.Index].Value = m_rm.GetString("ShrimpLang4699", _culInfo);
                gridviewCustom1.dataGridview.Rows[i].Cells[_dotenColumnButton.Index].Style.Font = new Font(ThemeColors.Instance().ButtonFont.FontFamily, 9);

                // This cast requires every cell of the new column to be a
                // DataGridViewCellCustomLeft; any other cell type throws InvalidCastException.
                DataGridViewCellCustomLeft cell =
                    (DataGridViewCellCustomLeft)gridviewCustom1.dataGridview.Rows[i].Cells[_dotenColumnButton.Index];
                // A row whose update sequence number holds text after trimming gets a disabled
                // button, while null, empty or blank values leave it enabled. For example, "  "
                // trims to empty and enables the cell, and "12" disables it.
                if (gridviewCustom1.dataGridview.Rows[i].Cells[Global.strUpdateSeqNo].Value != null &&
                    gridviewCustom1.dataGridview.Rows[i].Cells[Global.strUpdateSeqNo].Value.ToString().Trim() !=
                    string.Empty)
                {
                    cell.Enabled = false;
                }
                else
                {
                    cell.Enabled = true;
                }
            }

            // InvalidateCell repaints the first cell of row 0 so the header and the new buttons
            // are drawn without waiting for another repaint.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                gridviewCustom1.dataGridview.InvalidateCell(gridviewCustom1.dataGridview.Rows[0].Cells[0]);
            }
        }

        #endregion

        #region Event Function

        /// <summary>
        /// Handles the Click event of the btnAllCloseOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAllCloseOrder_Click(object sender, EventArgs e)
        {
            List<CloseOrderParas> paras = new List<CloseOrderParas>();
            for (int i = 0; i < m_tbData.Rows.Count; i++)
            {
                CloseOrderParas para = new CloseOrderParas();
                para.positionID = m_tbData.Rows[i][Global.PositionId].ToString();
                para.currencyPairCode = m_tbData.Rows[i][Global.SymbolCode].ToString();
                para.currencyPairText = m_tbData.Rows[i][Global.SymbolText].ToString();
                para.orderType = int.Parse(m_tbData.Rows[i][Global.OrderType].ToString());
                para.closedLOT = m_tbData.Rows[i][Global.ExitPossibleQty].ToString();

                paras.Add(para);
            }

            // The bulk-close dialog is owned by the workspace's parent form while this form is
            // attached, and by this form otherwise. Ownership keeps the dialog above its owner.
            SYLENEX065000 f = new SYLENEX065000();
            if (_isAttached)
            {
                f.Owner = Workspace.Parent;
            }
            else
            {
                f.Owner = this;
            }

            // Manual start position is needed for the Location assignment to take effect; any
            // other StartPosition value makes WinForms place the form itself.
            f.StartPosition = FormStartPosition.Manual;
            f.Location = CommonUtility.GetCenterLocation(this, f.Bounds);

            f.ShowInTaskbar = false;

            // The dialog is shown through the static ShowInstance, and then the static
            // FormInstance is brought to the front rather than the local variable.
            SYLENEX065000.ShowInstance(f);
            SYLENEX065000.FormInstance.BringToFront();
        }

        /// <summary>
        /// Cbs the Header_ on check box clicked.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void cbHeader1_OnCheckBoxClicked(bool state)
        {
            // dataGridview_MouseDown sets m_iRightClick on a right press. Here the toggle the
            // click just made is undone and the flag is cleared, so a right click never changes
            // the selection of all rows.
            if (m_iRightClick)
            {
                m_cbHeader1.Checked = !(m_cbHeader1.Checked);
                m_iRightClick = false;
                return;
            }

            // With rows present the new state is applied to every position. With an empty grid the
            // header is forced back to unchecked, so it never stays checked over nothing.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                SetSelectionValueForAllPosition(state, true);
            }
            else
            {
                m_cbHeader1.Checked = false;
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the dataGridview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void dataGridview_MouseDown(object sender, MouseEventArgs e)
        {
            // The right-button flag is consumed later by cbHeader1_OnCheckBoxClicked, which resets
            // it.
            if (e.Button == MouseButtons.Right)
            {
                m_iRightClick = true;
            }

            // m_CheckBoxClickComment records whether the press landed in the row check box's
            // horizontal zone. The zone is x 54 to 68 inclusive while the one-click column exists
            // and x below 20 otherwise. For example, x = 60 counts only when the one-click column
            // is present. gridviewCustom1_RowStateChanged reads the flag and skips copying
            // selection into the check box cell for such presses.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                if (_oneClickColumnButton != null)
                {
                    if (e.X >= 54 && e.X <= 68)
                    {
                        m_CheckBoxClickComment = true;
                    }
                    else
                    {
                        m_CheckBoxClickComment = false;
                    }
                }
                else
                {
                    if (e.X < 20)
                    {
                        m_CheckBoxClickComment = true;
                    }
                    else
                    {
                        m_CheckBoxClickComment = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ColumnHeaderMouseClick event of the dataGridview control.
        /// 一括チェック機能を追加 Columns[0]はチェックボックス列
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellMouseEventArgs"/> instance containing the event data.</param>
        private void dataGridview_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks do nothing until a data source is bound, because sorting below
            // rebuilds the bound view.
            if (gridviewCustom1.dataGridview.DataSource == null)
            {
                return;
            }

            // Clicks on the check box column header are left to the header's own check box
            // handling.
            if (e.ColumnIndex == 0) // チェックボックス列
            {
                return;
            }

            // On a button column header, the click is treated as a hit on the drawn select-all
            // check box instead of as a sort request.
            if ((_oneClickColumnButton != null && e.ColumnIndex == _oneClickColumnButton.Index) ||
                (_dotenColumnButton != null && e.ColumnIndex == _dotenColumnButton.Index))
            {
                // iD is the check box's left offset inside the header: 28 pixels, or 0 when both
                // button columns exist. The hit box is iD < x < iD + 18 and, with integer
                // division, h/2 - 5 < y < h/2 + 10. For a 30-pixel header with iD = 28, that is 28
                // < x < 46 and 10 < y < 25.
                int iD = 28;
                if (_dotenColumnButton != null && _oneClickColumnButton != null)
                {
                    iD = 0;
                }

                // Once a right mouse press has been flagged, header check box clicks are ignored.
                if (m_iMouseRight)
                {
                    return;
                }

                // The check box only acts while the header's check flag is set. It inverts the
                // current state: when not selected, a hit selects every position, and when
                // selected, a hit clears them all.
                if (_cellCheckBoxHeader != null && _cellCheckBoxHeader.check)
                {
                    if (!_cellCheckBoxHeader.isSelected())
                    {
                        if (gridviewCustom1.dataGridview.Rows.Count > 0
                            && e.X > iD && e.X < iD + 18
                            && e.Y > gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5
                            && e.Y < gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5 + 15)
                        {
                            SetSelectionValueForAllPosition(true, true);
                        }
                    }
                    else
                    {
                        if (gridviewCustom1.dataGridview.Rows.Count > 0
                                && e.X > iD && e.X < iD + 18
                                && e.Y > gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5
                                && e.Y < gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5 + 15)
                        {
                            SetSelectionValueForAllPosition(false, true);
                        }
                    }
                }
            }
            else
            {
                // A left click on any other header sorts. The sort expression comes from the
                // column's DataPropertyName and the grid's current SortOrderColumn.
                if (e.Button == MouseButtons.Left)
                {
                    ClearSelectionInPositionDGV();
                    m_strSortColumnName = gridviewCustom1.dataGridview.Columns[e.ColumnIndex].DataPropertyName;
                    if (gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Ascending)
                    {
                        // The CloseOrderMsg and ReorderClickTime columns use fixed sort
                        // expressions from Global and StringConstants. Every other column sorts by
                        // its own name plus the ascending or descending suffix.
                        if (m_strSortColumnName.Equals(Global.CloseOrderMsg))
                        {
                            _SortString = Global.strAdESCCloseOrder;
                        }
                        else if (m_strSortColumnName.Equals(StringConstants.ReorderClickTime))
                        {
                            _SortString = Global.strAdESCDotenTime;
                        }
                        else
                        {
                            _SortString = m_strSortColumnName + StringConstants.order_ASC;
                        }
                    }
                    else if (gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Descending)
                    {
                        if (m_strSortColumnName.Equals(Global.CloseOrderMsg))
                        {
                            _SortString = Global.strDeOrderByCO;
                        }
                        else if (m_strSortColumnName.Equals(StringConstants.ReorderClickTime))
                        {
                            _SortString = StringConstants.strDeOrderBy;
                        }
                        else
                        {
                            _SortString = m_strSortColumnName + StringConstants.order_DESC;
                        }
                    }
                    else if (gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.None)
                    {
                        // With no sort order, the clear-sort expression restores the view's
                        // unsorted order.
                        _SortString = Global.strClearSort;
                    }

                    // The order of these calls matters. The data is rebuilt first, the PositionId
                    // map is then recomputed from the new row order, and the button column texts,
                    // cleared selection and cell format rules are reapplied to the newly bound
                    // rows.
                    ReSetDataPositionForDGVAfterSort(_SortString);
                    UpdateIndexOfPositionList();
                    // 字が消えてしまうので、ここでサイズセット=>WITH回避
                    ChangeStyleButtonColumn();
                    ClearSelectionInPositionDGV();
                    addFormatCellCondition();
                }
            }
        }

        /// <summary>
        /// Changes the style button column.
        /// </summary>
        private void ChangeStyleButtonColumn()
        {
            // Columns.Contains guards against a button column object that has been removed from
            // the grid, whose Index no longer points at it. The Cells.Count check skips rows that
            // do not reach the column.
            if (_oneClickColumnButton != null && gridviewCustom1.dataGridview.Columns.Contains(_oneClickColumnButton))
            {
                for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
                {
                    if (gridviewCustom1.dataGridview.Rows[i].Cells.Count > _oneClickColumnButton.Index)
                    {
                        // One-click cells get the default text only when empty, so a text set
                        // elsewhere for a row is kept. Every call still replaces the cell's font
                        // with a new 7-point one.
                        if (gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index].Value == null)
                        {
                            gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index].Value = m_rm.GetString("ShrimpLang4605", _culInfo);
                        }

                        gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index].Style.Font = new Font(ThemeColors.Instance().ButtonFont.FontFamily, 7);
                    }
                }
            }

            // Reversal cells are always overwritten with the ShrimpLang4592 text at 7 points.
            // gridviewCustom1_RowStateChanged calls this method on every row state change, so
            // these values are restored after each change.
            if (_dotenColumnButton != null && gridviewCustom1.dataGridview.Columns.Contains(_dotenColumnButton))
            {
                for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
                {
                    if (gridviewCustom1.dataGridview.Rows[i].Cells.Count > _dotenColumnButton.Index)
                    {
                        gridviewCustom1.dataGridview.Rows[i].Cells[_dotenColumnButton.Index].Value = m_rm.GetString("ShrimpLang4592", _culInfo);
                        gridviewCustom1.dataGridview.Rows[i].Cells[_dotenColumnButton.Index].Style.Font = new Font(ThemeColors.Instance().ButtonFont.FontFamily, 7);
                    }
                }
            }
        }

        /// <summary>
        /// Res the set data position for DGV after sort.
        /// </summary>
        private void ReSetDataPositionForDGVAfterSort(string sort)
        {
            // The first visible row is saved so the scroll position can be restored after
            // rebinding.
            int index = gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex;

            // The grid is unbound first so it does not react while the view it displays is changed
            // and replaced.
            gridviewCustom1.dataGridview.DataSource = null;
            // Setting Sort on the view and then copying it with ToTable gives a new DataTable
            // whose physical row order follows the sort. The row filter is cleared for the copy so
            // that every row, including hidden ones, is kept in m_tbData.
            m_dtTemp.Sort = sort;
            string rowFilter = m_dtTemp.RowFilter;
            m_dtTemp.RowFilter = string.Empty;
            m_tbData = m_dtTemp.ToTable();
            // The new table's DefaultView becomes m_dtTemp. Its Sort is empty because the rows are
            // already in order, and the saved filter is then put back.
            m_dtTemp = m_tbData.DefaultView;
            m_dtTemp.RowFilter = rowFilter;

            gridviewCustom1.dataGridview.DataSource = m_dtTemp;
            gridviewCustom1.dataGridview.ClearSelection();
            // The old scroll position is reused only if that row still exists. For example, index
            // 5 with only 3 visible rows leaves the grid at the top.
            if (index > -1 & gridviewCustom1.dataGridview.Rows.Count > index)
            {
                this.gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex = index;
            }
        }

        /// <summary>
        /// Updates the index of position list.
        /// </summary>
        private void UpdateIndexOfPositionList()
        {
            // Rebuilds lstIndexOriginal as a map from PositionId text to row number in m_tbData.
            // The numbers follow the table's physical order, so the map has to be rebuilt after
            // each reorder by ReSetDataPositionForDGVAfterSort.
            try
            {
                if (lstIndexOriginal == null)
                {
                    lstIndexOriginal = new Dictionary<string, int>();
                }
                else
                {
                    lstIndexOriginal.Clear();
                }

                if (m_tbData != null)
                {
                    for (int i = 0; i < m_tbData.Rows.Count; i++)
                    {
                        if (m_tbData.Rows[i][Global.PositionId] != null)
                        {
                            // Dictionary.Add throws ArgumentException if two rows carry the same
                            // PositionId text, and that exception lands in the catch block below.
                            lstIndexOriginal.Add(m_tbData.Rows[i][Global.PositionId].ToString(), i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported as text built from the stack trace, target site, data
                // entries and help link, shown through CommonUtility.ShowSimpleMessage.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.Append("Exception Source : ");
                sb.AppendLine();
                sb.Append(ex.StackTrace);
                sb.AppendLine();
                sb.Append("Exception TargetSite : ");

                sb.AppendLine();
                sb.Append(ex.TargetSite);
                sb.AppendLine();
                if (ex.Data != null)
                {
                    sb.Append("Exception Data :");
                    sb.AppendLine();
                    foreach (DictionaryEntry item in ex.Data)
                    {
                        sb.Append(ex.Data);
                        sb.AppendLine(string.Format("key = {0},value = {1}", item.Key, item.Value));
                    }
                }
                sb.Append("Exception HelpLink : ");

                sb.AppendLine();
                sb.Append(ex.HelpLink);
                CommonUtility.ShowSimpleMessage(ThemeColors.Instance().ErrorCaption, sb.ToString());
                // Before closing, the shared PositionListUSerTemplateSetting instance records that
                // the list closed because of an error, along with this form's location and whether
                // the one-click button is open.
                PositionListUSerTemplateSetting.Instance().IsDisplayByError = true;
                PositionListUSerTemplateSetting.Instance().LocationWhenError = this.Location;
                PositionListUSerTemplateSetting.Instance().IsOpenOneClickButton = IsOpenOneClickButton();

                // After closing, the workspace parent is cast to SYLENEX002000 and its
                // PositionList is called; a parent of any other type throws InvalidCastException
                // here.
                this.Close();
                ((SYLENEX002000)Workspace.Parent).PositionList();
            }
        }

        /// <summary>
        /// Handles the RowStateChanged event of the gridviewCustom1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowStateChangedEventArgs"/> instance containing the event data.</param>
        private void gridviewCustom1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Selection is copied into the row's check box cell (column 0) only after loading has
            // counted at least one alert. It is skipped when the press hit the check box zone, for
            // the header row, for a change flagged to be ignored, and while ShowInTaskbar is
            // false.
            if (m_LoadTimeAlert > 0)
            {
                if (!m_CheckBoxClickComment)
                {
                    if (e.Row.Index > -1)
                    {
                        if (!isIgnoredStateChange)
                        {
                            if (ShowInTaskbar)
                            {
                                e.Row.Cells[0].Value = e.Row.Selected;
                            }
                        }
                    }
                }

                // The header check box state is refreshed on every row change once loading is
                // past, even when the copy above is skipped.
                setCheckboxHeaderComment();
            }

            // isIgnoredStateChange suppresses exactly one state-change event, because it is reset
            // on every event whether or not it was used.
            isIgnoredStateChange = false;

            ChangeStyleButtonColumn();
        }

        /// <summary>
        /// dataGridview_CellMouseUp event of the positionDGV control.
        /// ワンクリック返済
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellMouseEventArgs"/> instance containing the event data.</param>
        private void dataGridview_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Data rows (index 0 and up) are handled separately from the header row (index -1). A
            // data row splits further into ordinary cells, which load details, and button cells,
            // which send orders.
            if (e.RowIndex >= 0)
            {
                if (!(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex] is
                    DataGridViewButtonCell))
                {
                    // A flagged right press is consumed here by resetting m_iRightClick's
                    // counterpart m_iMouseRight, so the right click does not reload the detail
                    // grid.
                    if (!m_iMouseRight)
                    {
                        buttonStatus(); //buttonstatus setting

                        // The detail grid is reloaded only when a different row is clicked than
                        // last time. Clicking the same row again just refreshes the button states.
                        if (iMouseDownIndex != e.RowIndex)
                        {
                            setData4GDV2();

                            // The detail grid's sort is reapplied after reloading, based on
                            // m_strSortColumnName1. The PassChecked and Reorder columns use fixed
                            // expressions from Global. When a companion column named with
                            // Global.numCorrectDigit appended exists, that companion is sorted
                            // instead of the shown column; otherwise the column itself is sorted.
                            if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
                            {
                                if (m_strSortColumnName1.Equals(Global.PassChecked))
                                {
                                    m_dtTemp1.DefaultView.Sort = Global.strAdESCPassChecked;
                                }
                                else if (m_strSortColumnName1.Equals(Global.Reorder))
                                {
                                    m_dtTemp1.DefaultView.Sort = Global.strAdESCReorder;
                                }
                                else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + Global.numCorrectDigit))
                                {
                                    this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + Global.numCorrectDigit + StringConstants.order_ASC;
                                }
                                else
                                {
                                    this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + StringConstants.order_ASC;
                                }
                            }
                            else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
                            {
                                if (m_strSortColumnName1.Equals(Global.PassChecked))
                                {
                                    m_dtTemp1.DefaultView.Sort = Global.strDeReorder;
                                }
                                else if (m_strSortColumnName1.Equals(Global.Reorder))
                                {
                                    m_dtTemp1.DefaultView.Sort = Global.strDeReOrderBy;
                                }
                                else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + Global.numCorrectDigit))
                                {
                                    this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + Global.numCorrectDigit + StringConstants.order_DESC;
                                }
                                else
                                {
                                    this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + StringConstants.order_DESC;
                                }
                            }

                            // Rows are resized after sorting, and the check box states of the
                            // detail grid are restored before its buttons are re-evaluated.
                            autoRowsSize(this.gridviewCustom2.dataGridview);
                            // セットしたCboxキープ
                            keppCboxState1();

                            buttonStatusDGV2();
                        }
                        // The clicked row is remembered so the next mouse-up on the same row skips
                        // the reload.
                        iMouseDownIndex = e.RowIndex;
                    }
                    else
                    {
                        m_iMouseRight = false;
                    }
                }
                else
                {
                    // ワンクリック返済
                    if (e.RowIndex > -1)
                    {
                        // Button cells only act while at least one button column exists. The row
                        // index is checked against the row count because the grid may have changed
                        // since the press.
                        if (_oneClickColumnButton != null || _dotenColumnButton != null)
                        {
                            if (e.RowIndex < this.gridviewCustom1.dataGridview.Rows.Count)
                            {
                                // The position id is read with ToString, so a button row with a
                                // null PositionId value throws NullReferenceException.
                                string strPositionID = this.gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[Global.PositionId].Value.ToString();

                                // The timer interval comes from the row's quote time in seconds
                                // when the grid carries one; without it every click goes through.
                                int quotationStartSeconds = 0;
                                if (this.gridviewCustom1.dataGridview.Columns.Contains(Global.PSafeQuotTime))
                                {
                                    int.TryParse(Convert.ToString(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[Global.PSafeQuotTime].Value), out quotationStartSeconds);
                                }
                                // The interval is set on every button mouse-up, before the
                                // one-click check below reads IsSafety.
                                _orderSafetyTimer.SetTimerInterval(quotationStartSeconds);

                                // An order is sent only when five conditions hold. There must be a
                                // recorded press, the release must be a left release, it must be
                                // in the same column and on the same position as that press, and
                                // no close worker may be running.
                                if (_buttonCellMousedownInfor != null
                                    && e.Button == MouseButtons.Left
                                    && e.ColumnIndex == _buttonCellMousedownInfor.CloumnIndex
                                    && strPositionID.Equals(_buttonCellMousedownInfor.PositionID)
                                    && !iRunningWS)
                                {
                                    // -2 is used when there is no one-click column because a
                                    // column index is never below -1, so the comparison can never
                                    // match.
                                    bool isOCButton = e.ColumnIndex == (_oneClickColumnButton == null ? -2 : _oneClickColumnButton.Index);
                                    // _isDotenClick is stored in a field rather than a local, so
                                    // the choice between the two button kinds outlives this
                                    // handler.
                                    _isDotenClick = _dotenColumnButton != null && e.ColumnIndex == _dotenColumnButton.Index;
                                    // The one-click button also requires
                                    // _orderSafetyTimer.IsSafety() to return true. The reversal
                                    // button sends without that check.
                                    if (isOCButton && _orderSafetyTimer.IsSafety())
                                    {
                                        // ワンクリック注文
                                        SendCloseOrder(e.RowIndex, strPositionID);
                                    }
                                    else if (_isDotenClick)
                                    {
                                        // ドテン注文
                                        SendCloseOrder(e.RowIndex, strPositionID);
                                    }
                                }
                            }
                        }
                    }

                    // After a button click the header check box state is refreshed, whether or not
                    // an order was sent.
                    setCheckboxHeaderComment();
                }
            }
            else
            {
                // A mouse-up on the header row follows the same reload path as a data row. The
                // difference is that it first clears m_cbState1, so no earlier detail check box
                // states are carried over, and it does not resize the detail rows.
                if (!m_iMouseRight)
                {
                    buttonStatus(); //buttonstatus setting

                    if (iMouseDownIndex != e.RowIndex)
                    {
                        m_cbState1.Clear();
                        setData4GDV2();

                        if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
                        {
                            if (m_strSortColumnName1.Equals(Global.PassChecked))
                            {
                                m_dtTemp1.DefaultView.Sort = Global.strAdESCPassChecked;
                            }
                            else if (m_strSortColumnName1.Equals(Global.Reorder))
                            {
                                m_dtTemp1.DefaultView.Sort = Global.strAdESCReorder;
                            }
                            else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + Global.numCorrectDigit))
                            {
                                this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + Global.numCorrectDigit + StringConstants.order_ASC;
                            }
                            else
                            {
                                this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + StringConstants.order_ASC;
                            }
                        }
                        else if (gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
                        {
                            if (m_strSortColumnName1.Equals(Global.PassChecked))
                            {
                                m_dtTemp1.DefaultView.Sort = Global.strDeReorder;
                            }
                            else if (m_strSortColumnName1.Equals(Global.Reorder))
                            {
                                m_dtTemp1.DefaultView.Sort = Global.strDeReOrderBy;
                            }
                            else if (m_dtTemp1.Columns.Contains(m_strSortColumnName1 + Global.numCorrectDigit))
                            {
                                this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + Global.numCorrectDigit + StringConstants.order_DESC;
                            }
                            else
                            {
                                this.m_dtTemp1.DefaultView.Sort = m_strSortColumnName1 + StringConstants.order_DESC;
                            }
                        }

                        keppCboxState1();
                        buttonStatusDGV2();
                    }
                    iMouseDownIndex = e.RowIndex;
                }
                else
                {
                    m_iMouseRight = false;
                }
            }

            // The recorded button press is cleared on every mouse-up, so a later release can never
            // pair with an older press.
            _buttonCellMousedownInfor = null;
        }

        /// <summary>
        /// ワンクリック返済
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="strPositionID"></param>
        private void SendCloseOrder(int rowIndex, string strPositionID)
        {
            // A close order is started only while m_strOneClickPosition is empty. This method
            // fills it with the position id and does not clear it itself, so each later call is
            // skipped until other code resets it.
            if (m_strOneClickPosition.Equals(string.Empty))
            {
                // ワンクリック返済
                m_strOneClickPosition = gridviewCustom1.dataGridview.Rows[rowIndex].Cells[Global.PositionId].Value.ToString();
                // The whole closable quantity of the row is closed.
                string strExitQty = gridviewCustom1.dataGridview.Rows[rowIndex].Cells[Global.ExitPossibleQty].Value.ToString();
                // The exit orders cover the row's full closable quantity. They are converted with
                // JsonData.ReChangeExitOrderType before being placed in the OrderInFlight
                // parameters.
                List<ExitOrder> lstExitOrders = GetListExitOrder(strPositionID, strExitQty);

                // _newInputOrder is kept in a field so it stays available outside this call while
                // the close order is in flight.
                _newInputOrder = CreateInputOrder(strPositionID);

                OrderInFlight<ExitOrder> parameters = new OrderInFlight<ExitOrder>();
                parameters.Orders = JsonData.ReChangeExitOrderType(lstExitOrders);
                // The watcher gets ShowOrder and ShowSuccessMessage as its callbacks, and MarkBusy
                // is called before the worker starts.
                parameters.resultNotifier = new OrderResultWatcher(this, ShowOrder, ShowSuccessMessage);
                parameters.resultNotifier.MarkBusy();

                // bgwCloseOrder_DoWork receives the parameters through RunWorkerAsync, and
                // bgwCloseOrder_RunWorkerCompleted handles the result. Setting iRunningWS makes
                // dataGridview_CellMouseUp refuse further button orders while it stays true.
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(bgwCloseOrder_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCloseOrder_RunWorkerCompleted);
                worker.RunWorkerAsync(parameters);
                this.iRunningWS = true;
            }
        }        
        /// <summary>
        /// Builds the order that closes the given position: a normal order with sub id ONE for the
        /// full closable quantity, on the opposite side, priced at the position's evaluation price.
        /// </summary>
        private InputOrder CreateInputOrder(string postionID)
        {
            var rawPosition = RawPosition.Instance();
            PositionSearch positionSearch = default(PositionSearch);
            // The first PositionSearch whose PositionId equals the argument is used. If none
            // matches, positionSearch keeps its default value and the fields below are copied from
            // it.
            foreach (PositionSearch item in rawPosition.InitPositionSearchService.PositiontSearchDtos)
            {
                if (item.PositionId.Equals(postionID))
                {
                    positionSearch = item;
                    break;
                }
            }
            InputOrder input = default(InputOrder);
            input.OrderSubId = ((int)OrdSubId.ONE).ToString();
            input.OrderQty = positionSearch.ExitPossibleQty;
            input.OrderType = ((int)OrdType.Normal).ToString();
            input.SymbolCode = positionSearch.SymbolCode;
            input.Straddle = ((int)Straddle.SET).ToString();
            // The open/close kind is derived from the closing type together with the sub id just
            // set, so the two lines must stay consistent.
            input.OpenClose = CommonUtility.GetOrderKind((int)OpenClsType.CLS, int.Parse(input.OrderSubId)).ToString();
            // The side is reversed: a BUY position produces a SELL order, and any other side value
            // produces BUY.
            input.Side = positionSearch.Side == ((int)Side.BUY).ToString() ? ((int)Side.SELL).ToString() : ((int)Side.BUY).ToString();
            input.ClientTickPrice = positionSearch.EvaluationPrice;
            var temp = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
            int index = -1;
            // ClientTickId is the Seq of the first price entry with the same symbol code, or an
            // empty string when no entry matches.
            for (int i = 0; i < temp.Count; i++)
            {
                if (temp[i].SymbolCode == positionSearch.SymbolCode)
                {
                    index = i;
                    break;
                }
            }
            input.ClientTickId = index != -1 ? temp[index].Seq : string.Empty;
            return input;
        }

        #endregion
    }
}
