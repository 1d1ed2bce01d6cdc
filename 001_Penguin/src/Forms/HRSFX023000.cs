/*
 * Drives a window with two linked grids, an upper position grid (gridviewCustom1) and a lower
 * order grid (gridviewCustom2), and keeps them in step with saved user layouts, live update events
 * and theme settings. init builds the data tables, menus and default column lists.
 * LoadLayoutFromUserTemplate then overlays the saved column order, widths and close-button mode,
 * and the Load handler subscribes to the static position and order update events. OnShown restores
 * the saved sort state and hooks up drag-and-drop column tracking. The m_ColListFromTbSettingUp
 * and m_ColListFromTbSettingDown lists are shared by the layout loader and the drag-and-drop
 * handlers, and hold the column order that gets persisted.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;

using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;

using Penguin.Data;

using Penguin.Languages;

namespace Penguin.Forms
{
	public partial class HRSFX023000 : MDIForm
    {
        protected override void OnShown(EventArgs e)
        {
            // The base call runs first so base-class show logic has finished before the one-click,
            // position-lock and swap-transfer settings are applied on top of it.
            base.OnShown(e);

            processOneClick();
            SetPositionLockSetting();

            SetSwapPointTransferSetting();

            limitSizeBtn();
			//----
			if (PositionListUSerTemplateSetting.Instance().DisplayColumn_Position > 0
				&& PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Position >= 0)
			{
				// Restores the saved position-grid sort only when the template shows at least one
				// column and records a real sort column index, since -1 means no saved sort. The
				// column name is looked up by that index, so the index must still be valid for the
				// grid's current columns.
				this.gridviewCustom1.dataGridview.SortOrderColumn = PositionListUSerTemplateSetting.Instance().SortOrder_Position;
				this.gridviewCustom1.dataGridview.IndexColumnSort  = PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Position;
				this.m_strSortColumnName	   = this.gridviewCustom1.dataGridview.Columns[PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Position].Name;
				// RestoreSort_Position only builds _SortString from the name and direction; the
				// next call is what applies that string to the grid's rows.
				RestoreSort_Position();
                this.ReSetDataPositionForDGVAfterSort(this._SortString);
				//--- [SETTING REFACTORING]
            	this.UpdateIndexOfPositionList();

		        // Button-column styling and cell formatting are reapplied after re-sorting,
		        // because the rows have been rearranged.
		        this.ChangeStyleButtonColumn();

                this.gridviewCustom1.dataGridview.ClearSelection();
    	        this.addFormatCellCondition();
			}
			// [Order List]
			if (PositionListUSerTemplateSetting.Instance().DisplayColumn_Order > 0
				&& PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Order >= 0)
			{
				// The order grid follows the same rule as above, but RestoreSort_OrderList writes
				// the sort straight onto m_dtTemp1's view, so no separate re-sort call is needed.
				this.gridviewCustom2.dataGridview.SortOrderColumn = PositionListUSerTemplateSetting.Instance().SortOrder_Order;
				this.gridviewCustom2.dataGridview.IndexColumnSort  = PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Order;
				this.m_strSortColumnName1	   = this.gridviewCustom2.dataGridview.Columns[PositionListUSerTemplateSetting.Instance().IndexSortedColumn_Order].Name;
				this.RestoreSort_OrderList();
			}

            // Drag-and-drop tracking is attached here, after the saved sort has been restored, so
            // the restore steps above never fire the column-moved handlers.
            this.btnSwapPointTransfer.Click += new EventHandler(BtnSwapPointTransfer_Click);

            this.gridviewCustom1.dataGridview.EnableDragDrop();
            this.gridviewCustom1.dataGridview.AfterChangedColumnByDragDrop += new CustomDataGridview.AfterChangedColumnByDragDropEventHandler(DataGridviewPosition_AfterChangedColumnByDragDrop);
            this.gridviewCustom2.dataGridview.EnableDragDrop();
            this.gridviewCustom2.dataGridview.AfterChangedColumnByDragDrop += new CustomDataGridview.AfterChangedColumnByDragDropEventHandler(DataGridviewOrder_AfterChangedColumnByDragDrop);

            // DropDownItems index 0 is the Right item and index 1 is the Left item, because
            // CreateCloseButtonLocationToolMenuStrip adds Right first. Mode 0 therefore checks
            // Right and mode 1 checks Left.
            if (displayCloseButtonMode == 0)
            {
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[0]).Checked = true;
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[1]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[0]).Checked = false;
                ((ToolStripMenuItem)toolStrip_CloseButtonLocation.DropDownItems[1]).Checked = true;
            }

            // UpdateLayoutByCloseOrderButtonLocation shifts controls relative to where they are
            // now, and the designed layout already matches mode 0. It is called only for mode 1,
            // because calling it in mode 0 would shift the grid up by a second
            // positionAllCloseHeight.
            if(displayCloseButtonMode == 1)
            {
                UpdateLayoutByCloseOrderButtonLocation();
            }
        }

        /// <summary>
        /// Keeps m_ColListFromTbSettingDown in the order of the lower grid after the user drags a
        /// column. The moved name is removed and then reinserted at toDisplayIndex - 1. The grid
        /// column named "OneClick" is recorded as "OneClickColumn".
        /// </summary>
        private void DataGridviewOrder_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
        {
            string srcColName = this.gridviewCustom2.dataGridview.Columns[srcIndex].Name;
            string toColName = this.gridviewCustom2.dataGridview.Columns[toIndex].Name;

            if (srcColName.Equals("OneClick"))
            {
                srcColName = "OneClickColumn";
            }

            if(toColName.Equals("OneClick"))
            {
                toColName = "OneClickColumn";
            }

            // StringCollection.Remove drops only the first match and does nothing when the name is
            // absent.
            this.m_ColListFromTbSettingDown.Remove(srcColName);

            // Clamps the target so the insert index never passes the end of the list. For example,
            // with 5 names left and toDisplayIndex 9, 9 - 1 = 8 > 5, so toDisplayIndex becomes 6
            // and the name is inserted at index 5, the end.
            if(toDisplayIndex - 1 > this.m_ColListFromTbSettingDown.Count)
            {
                toDisplayIndex = this.m_ColListFromTbSettingDown.Count + 1;
            }

            this.m_ColListFromTbSettingDown.Insert(toDisplayIndex - 1, srcColName);
        }

        /// <summary>
        /// Same bookkeeping as the order handler, for the upper grid and m_ColListFromTbSettingUp,
        /// where the grid column "Button" is recorded as "OneClickColumn". The display index is
        /// reduced by an offset that depends on the one-click flags before it is used as a list
        /// index.
        /// </summary>
        private void DataGridviewPosition_AfterChangedColumnByDragDrop(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex)
        {
            string srcColName = this.gridviewCustom1.dataGridview.Columns[srcIndex].Name;
            string toColName = this.gridviewCustom1.dataGridview.Columns[toIndex].Name;

            if (srcColName.Equals("Button"))
            {
                srcColName = "OneClickColumn";
            }

            if(toColName.Equals("Button"))
            {
                toColName = "OneClickColumn";
            }

            this.m_ColListFromTbSettingUp.Remove(srcColName);

            // When end_btn is visible, the offset is 3 if both m_isOnClick and _isOneClickOpen are
            // 1, and 2 if only one of them is. Otherwise it is 1. For example, with both flags
            // set, toDisplayIndex 6 inserts at list index 3. With 2 names in the list and
            // toDisplayIndex 10, 10 - 3 = 7 > 2, so the index is clamped to 5 and the name is
            // appended at index 2.
            if(this.m_isOnClick == 1 && this._isOneClickOpen == 1
                && this.end_btn.Visible)
            {
                if(toDisplayIndex - 3 > this.m_ColListFromTbSettingUp.Count)
                {
                    toDisplayIndex = this.m_ColListFromTbSettingUp.Count + 3;
                }

                this.m_ColListFromTbSettingUp.Insert(toDisplayIndex - 3, srcColName);
            }
            else if((this.m_isOnClick == 1 || this._isOneClickOpen == 1)
                && this.end_btn.Visible)
            {
                if(toDisplayIndex - 2 > this.m_ColListFromTbSettingUp.Count)
                {
                    toDisplayIndex = this.m_ColListFromTbSettingUp.Count + 2;
                }

                this.m_ColListFromTbSettingUp.Insert(toDisplayIndex - 2, srcColName);
            }
            else
            {
                if(toDisplayIndex - 1 > this.m_ColListFromTbSettingUp.Count)
                {
                    toDisplayIndex = this.m_ColListFromTbSettingUp.Count + 1;
                }

                this.m_ColListFromTbSettingUp.Insert(toDisplayIndex - 1, srcColName);
            }
        }

		/// <summary>
		/// Handles button swap point transfer click
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The event data</param>
		private void BtnSwapPointTransfer_Click(object sender, EventArgs e)
		{
			// Keeps at most one swap-transfer window. A new one is built only when none exists or
			// the previous one has been disposed; otherwise the open one is brought to the front.
			if(SwapPointTransfer.FormInstance == null || SwapPointTransfer.FormInstance.IsDisposed)
			{
				// Clears the close-order click flag before the new window is created from the
				// current data in dataSendfrmSwapTransfer().
				this.m_isBtnClOrderClick = false;

				SwapPointTransfer swapForm = new SwapPointTransfer(dataSendfrmSwapTransfer());

		    	// When attached, the window is owned by the workspace's parent form; otherwise it
		    	// is owned by this form.
		    	if (_isAttached)
        		{
            		swapForm.Owner = Workspace.Parent;
        		}
        		else
        		{
            		swapForm.Owner = this;
        		}

				// Manual start position makes the assigned Location take effect. The window is
				// parked off-screen first, then CommonUtility.GetCenterLocation uses its Bounds to
				// center it over this form.
				swapForm.StartPosition = FormStartPosition.Manual;
        		swapForm.Location = new Point(-1000, -1000);
        		swapForm.ShowInTaskbar = false;

        		swapForm.Location = CommonUtility.GetCenterLocation(this, swapForm.Bounds);

				SwapPointTransfer.ShowInstance(swapForm);
			}
			else
			{
				SwapPointTransfer.FormInstance.Activate();
			}
		}

		/// <summary>
        /// Restore the last sort state of position datagrid
        /// </summary>
        private void RestoreSort_Position()
        {
            // restore thuw user's sort order(asc sort)
            if (this.gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Ascending)
            {
                // Sorting by "Profit" uses the combined value (Profit + ValuationGain) rather than
                // the raw column. For example, an ascending Profit sort yields "(Profit +
                // ValuationGain) ASC". The early return stops the generic assignment below from
                // overwriting this expression.
                if(this.m_strSortColumnName.Equals("Profit"))
                {
                    // Default value
                    this._SortString = "(Profit + ValuationGain) ASC";

                    // [MODIFY 1119]
                    return;
                }
                else if(this.m_strSortColumnName.Equals("Equity"))
                {
                    // Default value
                    this._SortString = "(Equity - HSF_Valuation) DESC";

                    // [MODIFY 1119]
                    return;
                }

                // The generic case is the column name plus the direction; for example, column
                // "Rate" ascending gives "Rate ASC".
                this._SortString = this.m_strSortColumnName + " ASC";
            }
            else if (this.gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.Descending) // restore thuw user's sort order(desc sort)
            {
                if(this.m_strSortColumnName.Equals("Profit"))
                {
                    // Default value
                    this._SortString = "(Profit + ValuationGain) DESC";

                    // [MODIFY 1119]
                    return;
                }
                else if(this.m_strSortColumnName.Equals("Equity"))
                {
                    // Default value
                    this._SortString = "(Equity - HSF_Valuation) ASC";

                    // [MODIFY 1119]
                    return;
                }

                // Same generic form for descending, for example "Rate DESC".
                this._SortString = this.m_strSortColumnName + " DESC";
            }
            else if (this.gridviewCustom1.dataGridview.SortOrderColumn == SortOrder.None) // restore thuw user's sort order
            {
                // The default value
                this._SortString = "Code ASC";
            }
        }

        /// <summary>
        /// Restore the last sort state of order datagrid
        /// </summary>
        private void RestoreSort_OrderList()
        {
            // Applies the saved order-grid sort directly to m_dtTemp1.DefaultView. Profit maps to
            // ValuationBefore, and OneClick maps to OneClickColumn.
            if (this.gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Ascending)
            {
                if (this.m_strSortColumnName1.Equals("Profit"))
                {
                    // Default value
                    this.m_dtTemp1.DefaultView.Sort = "ValuationBefore ASC";
                }
                else if (this.m_strSortColumnName1.Equals("OneClick"))
                {
                    this.m_dtTemp1.DefaultView.Sort = "OneClickColumn ASC";
                }
                else if (this.m_dtTemp1.Columns.Contains(this.m_strSortColumnName1 + "Id"))
                {
                    this.m_dtTemp1.DefaultView.Sort = this.m_strSortColumnName1 + "Id ASC";
                }
                else
                {
                    this.m_dtTemp1.DefaultView.Sort = this.m_strSortColumnName1 + " ASC";
                }

                // Selection is cleared after re-sorting so no highlighted row is carried over to
                // different data.
                this.gridviewCustom2.dataGridview.ClearSelection();
            }
            else if (this.gridviewCustom2.dataGridview.SortOrderColumn == SortOrder.Descending)
            {
                if (this.m_strSortColumnName1.Equals("Profit"))
                {
                    // Default value
                    this.m_dtTemp1.DefaultView.Sort = "ValuationBefore DESC";
                }
                else if (this.m_strSortColumnName1.Equals("OneClick"))
                {
                    this.m_dtTemp1.DefaultView.Sort = "OneClickColumn DESC";
                }
                else if (this.m_dtTemp1.Columns.Contains(this.m_strSortColumnName1 + "Id"))
                {
                    this.m_dtTemp1.DefaultView.Sort = this.m_strSortColumnName1 + "Id DESC";
                }
                else
                {
                    this.m_dtTemp1.DefaultView.Sort = this.m_strSortColumnName1 + " DESC";
                }

                this.gridviewCustom2.dataGridview.ClearSelection();
            }
            else
            {
                ((DataTable)this.gridviewCustom2.dataGridview.DataSource).DefaultView.Sort = string.Empty;

                this.gridviewCustom2.dataGridview.ClearSelection();
            }
        }
        //------>

        protected override void UpdateLayoutAfterCopyMinimize()
        {
            // Widening and then narrowing splitContainer1 by one pixel leaves its size unchanged
            // but forces it to lay out again after the copy/minimize change.
            base.UpdateLayoutAfterCopyMinimize();

           splitContainer1.Width += 1;
           splitContainer1.Width -= 1;

            // A pending splitter_distance is applied once and then reset to 0, so later calls
            // leave the user's splitter position alone.
            if (this.splitter_distance > 0)
            {
                splitContainer1.SplitterDistance = splitter_distance;
                splitter_distance = 0;
            }
        }

#region >> Non
        /// <summary>
        /// Load the user template for position datagrid
        /// </summary>
        public void LoadLayoutFromUserTemplate()
        {
            // Does nothing unless the template shows at least one position column. Otherwise it
            // rebuilds both grids' display lists, widths and full column orders from
            // PositionListUSerTemplateSetting, then restores window state.
            if (PositionListUSerTemplateSetting.Instance().DisplayColumn_Position > 0)
            {
                #region >> Load option for upper datagrid (position datagrid)
                // The new position columns combination that has been saved in settings
                if (this.m_ColListFromTbSettingUp != null)
                {
                    // The existing list is cleared and reused rather than replaced, so any other
                    // holder of the same reference sees the new contents.
                    this.m_ColListFromTbSettingUp.Clear();
                }
                else
                {
                    this.m_ColListFromTbSettingUp = new StringCollection();
                }

                this.m_displayColDGV1 = new StringCollection();
                this.m_colWithDGV1 = new StringCollection();
                this.m_Check = PositionListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn_Position;
                this.m_ColDisPlayCountUp = PositionListUSerTemplateSetting.Instance().DisplayColumn_Position;

                // The first DisplayColumn_Position entries are the visible columns, with widths
                // stored as strings. This loop has no bound on the list size, so it needs
                // ColumnList_Position to hold at least that many entries.
                for (int i = 0; i < this.m_ColDisPlayCountUp; i++)
                {
                    this.m_displayColDGV1.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Position[i].Name);
                    this.m_colWithDGV1.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Position[i].Width.ToString());
                }
                // [MODIFY 0705] 2011/08/08  Jira/RED-45
                for (int i = 0; i < PositionListUSerTemplateSetting.Instance().ColumnList_Position.Count; i++)
                {
                    // The full saved order goes into m_ColListFromTbSettingUp, with the saved name
                    // "OneClickColumn" stored as "Button", the grid's name for that column.
                    if (!PositionListUSerTemplateSetting.Instance().ColumnList_Position[i].Name.Equals("OneClickColumn"))
                    {
                        this.m_ColListFromTbSettingUp.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Position[i].Name);
                    }
                    else
                    {
                        // Button column name is changed by system, so we need to replace it
                        this.m_ColListFromTbSettingUp.Add("Button");
                    }
                }
                // Applies the visible-name and width lists to the upper grid.
                this.disableColFromSetting(this.m_displayColDGV1, this.m_colWithDGV1);
                #endregion
                #region >> Load option for lower datagrid (order list datagrid)
                // The new Order columns combination that has been saved in settings
                if (this.m_ColListFromTbSettingDown != null)
                {
                    this.m_ColListFromTbSettingDown.Clear();
                }
                else
                {
                    this.m_ColListFromTbSettingDown = new StringCollection();
                }

                this.m_displayColDGV2 = new StringCollection();
                this.m_colWithDGV2 = new StringCollection();
                this.m_Check1 = PositionListUSerTemplateSetting.Instance().IsDisplayCheckboxColumn_Order;
                this.m_ColDisPlayCountDown = PositionListUSerTemplateSetting.Instance().DisplayColumn_Order;
                // The close-button mode read here is what OnShown later uses to check the menu
                // item and shift the layout.
                this.displayCloseButtonMode = PositionListUSerTemplateSetting.Instance().DisplayCloseButtonMode;
                // [MODIFY 0924] 2011/08/08  
                for (int i = 0; i < this.m_ColDisPlayCountDown && i < PositionListUSerTemplateSetting.Instance().ColumnList_Order.Count; i++)
                {
                    this.m_displayColDGV2.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Order[i].Name);
                    this.m_colWithDGV2.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Order[i].Width.ToString());
                }
                // [MODIFY 0924] 2011/08/08  
                // [MODIFY 1119] 2011/11/19 Upper-Lower
                for (int i = 0; i < NUMBER_COLUMN_ORDER && i < PositionListUSerTemplateSetting.Instance().ColumnList_Order.Count; i++)
                {
                    if (!PositionListUSerTemplateSetting.Instance().ColumnList_Order[i].Name.Equals("OneClickColumn"))
                    {
                        this.m_ColListFromTbSettingDown.Add(PositionListUSerTemplateSetting.Instance().ColumnList_Order[i].Name);
                    }
                    else
                    {
                        // Button column name is changed by system, so we need to replace it
                        this.m_ColListFromTbSettingDown.Add("OneClick");
                    }
                }
                this.disableColFromSettingDGV2(this.m_displayColDGV2, this.m_colWithDGV2);
                #endregion

                this.gridviewCustom1.dataGridview.ClearSelection();

                // Restores the form state for the workspace's selected index from the saved form
                // info, leaving the location alone.
                this.UpdateStateWithoutLocation(Workspace.SelecedtIndex, PositionListUSerTemplateSetting.Instance().PositionListFormInfo);

                mdiControlPanel1.Actived = true;

                // After a display-by-error, the saved error location is restored and the flag is
                // reset, so this happens only once. The one-click buttons are reopened through
                // star_btn_Click if they were open.
                if(PositionListUSerTemplateSetting.Instance().IsDisplayByError)
                {
                    this.Location = PositionListUSerTemplateSetting.Instance().LocationWhenError;
                    PositionListUSerTemplateSetting.Instance().IsDisplayByError = false;

                    if(PositionListUSerTemplateSetting.Instance().IsOpenOneClickButton)
                    {
                        this.star_btn_Click(this.star_btn, new EventArgs());
                    }
                }

            }
        }
        /// <summary>
        /// Check if the user have opened one click button or not
        /// </summary>
        /// <returns>true is opened, elsewhere</returns>
        public bool IsOpenOneClickButton()
        {
            // Reports open when either the one-click column button or the doten column button
            // exists.
            return (this._oneClickColumnButton != null || this._dotenColumnButton != null);
        }
        /// <summary>
        /// Unselect the current row of position datagrid after data binding
        /// </summary>
        private void dataGridviewPosition_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Row selection after binding is kept only when the row's chk is true and
            // m_LoadTimeAlert is non-zero. Otherwise the row is unselected.
            if (gridviewCustom1.dataGridview.CurrentRow != null && gridviewCustom1.dataGridview.CurrentRow.Selected)
            {
                //--- [MODIFY 0703]
                if (((DataRowView)gridviewCustom1.dataGridview.CurrentRow.DataBoundItem)["chk"].Equals(false) || this.m_LoadTimeAlert == 0)
                {
                    // "chk" is compared with the boxed value false. A DBNull or any non-boolean
                    // value does not match, so such a row stays selected unless m_LoadTimeAlert is
                    // 0.
                    gridviewCustom1.dataGridview.CurrentRow.Selected = false; // unselect the row
                }
            }
        }
        /// <summary>
        /// Order Confirm Event
        /// </summary>
        private void PushOrderThread_UpdateOrderRate(object sender, OrderUpdateProcessor.OrderListResetEventArgs e)
        {
            // A reset event carries the full order set, which is passed whole to UpdateOrder
            // instead of being applied as a change list.
            UpdateOrder(e.Orders);
        }
        /// <summary>
        /// Show the deal acceptance message
        /// </summary>
        private void ShowSuccessMessage()
        {
            try
            {
                // The doten flag is cleared before SendNewOrder runs, so a re-entrant call cannot
                // send the same order twice.
                if (this._isDotenClick)
                {
                    this._isDotenClick = false;
                    this.SendNewOrder();
                }

                // The acceptance message is shown only when the operation setting is exactly 1.
                // Text and caption come from the OrderMessages resources for the form's culture.
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(rm.GetString("strDealAcceptance", this._culInfo),
                        null, rm.GetString("MSGH000601", this._culInfo), this);
                }
            }
            catch { }
            finally
            {
                // Any exception from sending or showing the message is discarded. This finally
                // block still clears m_strOneClickPosition in every case.
                this.m_strOneClickPosition = string.Empty;
            }
        }

        #region NewSettingHandler
        /// <summary>
        /// Setting saving event
        /// </summary>
        /// <param name="_sender">Sender object</param>
        /// <param name="_event">Event arguments</param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Re-reads the theme colors first and refreshes both grids, so cells repaint with the
            // new colors. ApplySetting then replaces the buy/sell images.
            this.InitColorSetting();
            this.gridviewCustom1.dataGridview.Refresh();
            this.gridviewCustom2.dataGridview.Refresh();

            this.ApplySetting();
        }

        /// <summary>
        /// Init color setting for controls
        /// </summary>
        private void InitColorSetting()
        {
            // Copies the current theme's minus, zero, plus, common and currency-pair text colors
            // into fields that the grids read when painting.
            this.minusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            this.zeroValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            this.plusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            this.commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            this.currencyPairsTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// Apply setting for controls
        /// </summary>
        private void ApplySetting()
        {
            // Returns without changes if either the position table or m_dtTemp1 has not been
            // created yet.
            if(this.m_tbData == null)
            {
                return;
            }

            if(this.m_dtTemp1 == null)
            {
                return;
            }

            for(int i=0; i<this.m_tbData.Rows.Count; i++)
            {
                // A row gets the buy image only when BuySellKey equals the string "1".
                // Object.Equals does not match a numeric 1 or DBNull, so those rows get the sell
                // image.
                this.m_tbData.Rows[i]["SellBuyImage"]
                    = this.m_tbData.Rows[i]["BuySellKey"].Equals("1") ?
                        Penguin.AppCode.Data.Setting.ColorSetting.getBuyImage() : Penguin.AppCode.Data.Setting.ColorSetting.getSellImage();
            }

            for (int j = 0; j < this.m_dtTemp1.Rows.Count; j++)
            {
                // The same rule applies to the order tables through HSF_BuySellKey1, and both
                // m_dtTemp1 and m_tableDGV2 are updated so each copy shows the current theme's
                // images.
                if (this.m_dtTemp1.Rows[j]["HSF_BuySellKey1"].Equals("1") )
                {
                    this.m_dtTemp1.Rows[j]["ImageBuySell"] = Penguin.AppCode.Data.Setting.ColorSetting.getBuyImage();
                }
                else
                {
                    this.m_dtTemp1.Rows[j]["ImageBuySell"] = Penguin.AppCode.Data.Setting.ColorSetting.getSellImage();
                }
            }

            for (int j = 0; j < this.m_tableDGV2.Rows.Count; j++)
            {
                if (this.m_tableDGV2.Rows[j]["HSF_BuySellKey1"].Equals("1"))
                {
                    this.m_tableDGV2.Rows[j]["ImageBuySell"] = Penguin.AppCode.Data.Setting.ColorSetting.getBuyImage();
                }
                else
                {
                    this.m_tableDGV2.Rows[j]["ImageBuySell"] = Penguin.AppCode.Data.Setting.ColorSetting.getSellImage();
                }
            }

            // Invalidate marks both grids for repaint so the swapped images appear.
            this.gridviewCustom1.dataGridview.Invalidate();
            this.gridviewCustom2.dataGridview.Invalidate();
        }
        #endregion

        private void PushOrderThread_UpdateOrder(object sender, OrderUpdateProcessor.OrderListChangedEventArgs e)
        {
            // Passes the change sets in removed, added, updated order, which is the parameter
            // order of updateDataForOrderList.
            updateDataForOrderList(e.Removed, e.Added, e.Updated);
        }
        private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            // MOD/0503 ------------------------->>
            this.m_CheckBoxClickComment = true;
            // Remembers the selected rows by PositionId before reloading. This relies on
            // PositionId being unique among them, since Hashtable.Add throws on a repeated key.
            int selectedRowCount = this.gridviewCustom1.dataGridview.SelectedRows.Count;
            Hashtable ht = null;
            if (selectedRowCount > 0)
            {
                ht = new Hashtable(selectedRowCount);
                foreach (DataGridViewRow rw in this.gridviewCustom1.dataGridview.SelectedRows)
                {
                    ht.Add(((DataRowView)rw.DataBoundItem)["PositionId"].ToString(), 1);
                }

                // Ids removed by this update are dropped from the set, so they are not searched
                // for after the reload.
                foreach (PositionSearch row in e.Removed)
                {
                    if (ht.Contains(row.PositionId))
                    {
                        ht.Remove(row.PositionId);
                    }
                }
            }
            // ---------------<<

            LoadData(e.Removed, e.Updated, e.Added);

            // sort selected data with datagrid
            if (this.gridviewCustom1.dataGridview.SortOrderColumn != SortOrder.None)
            {
                // A re-sort is needed only when a sort direction is active, because LoadData can
                // change or add rows.
                ReSetDataPositionForDGVAfterSort(this._SortString);
            }

            // Clears every selection first; the loop below then reselects only the remembered
            // positions that still exist.
            SetSelectionValueForAllPosition(false, false);

            if (selectedRowCount > 0)
            {
                foreach (DataGridViewRow row in this.gridviewCustom1.dataGridview.Rows)
                {
                    string str = ((DataRowView)row.DataBoundItem)["PositionId"].ToString();
                    if (ht.Contains(str))
                    {
                        // A reselected row also gets "chk" set to true so the checkbox matches the
                        // selection. The loop stops as soon as every remembered id has been found.
                        row.Selected = true;
                        ((DataRowView)row.DataBoundItem)["chk"] = true;
                        ht.Remove(str);
                        if (ht.Count == 0)
                        {
                            break;
                        }
                    }
                }
            }
            // Row indexes and the button states of both grids are recalculated after the position
            // set changes.
            UpdateIndexOfPositionList();
            this.buttonStatus();
            this.buttonStatusDGV2();
        }
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            // Rate refreshes update values in the existing table rows. Refresh is enough to redraw
            // them, with no reselection or re-sort.
            UpdateOriginalTable(e.Positions);

            this.gridviewCustom1.dataGridview.Refresh();
        }
        private void HRSFX023000_Load(object sender, System.EventArgs e)
        {
            // Both grids are filled before subscribing to the static update events, so the first
            // pushed change finds the tables ready.
            InitGridViewData();
            InitGridViewData2();
            PositionUpdateManager.PositionListRefreshed += new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
            PositionUpdateManager.PositionListChanged += new PositionUpdateManager.PositionListChangedHandler(PushPositionThread_UpdatePosition);
            OrderUpdateProcessor.OrderListChanged += new OrderUpdateProcessor.OrderListChangedEventHandler(PushOrderThread_UpdateOrder);
            OrderUpdateProcessor.OrderListReset += new OrderUpdateProcessor.OrderListResetEventHandler(PushOrderThread_UpdateOrderRate);
            // The currency-pair handler is run once by hand with null event args to apply the
            // initial filter. It is attached to SelectedIndexChanged only at the end of Load, so
            // changes made during loading do not fire it.
            this.cbCurrencyPair_SelectedIndexChanged(this.cbCurrencyPair, null);
            _cellCheckBoxHeader = new DataGridViewCellCustomHeaderLeft();

            if (m_splitDistance >= 0)
            {
                // When the container has not been laid out yet (height 1 or less), its minimum
                // height is temporarily raised to the virtual screen height so the splitter
                // distance can be applied. The minimum size is reset afterwards.
                if (this.splitContainer1.Height <= 1)
                {
                    this.splitContainer1.MinimumSize = new Size(150, SystemInformation.VirtualScreen.Height);
                }
                // The saved distance is applied only if it fits inside the container's current
                // height.
                if (this.splitContainer1.Height >= m_splitDistance)
                {
                    this.splitContainer1.SplitterDistance = m_splitDistance;
                }
                this.splitContainer1.MinimumSize = new Size(0, 0);
            }
            splitContainer1.SplitterMoved += new SplitterEventHandler(splitContainer1_SplitterMoved);
            // Mod 20110516
            if (this.gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                // Clears the selection of the current row that binding leaves behind.
                this.gridviewCustom1.dataGridview.CurrentRow.Selected = false;
            }

            if (m_dtTemp != null && m_dtTemp.Count > 0)
            {
                // CSV output is enabled only when the filtered position view has at least one row.
                this.btnCSVOutput.Enabled = true;
            }
            else
            {
                this.btnCSVOutput.Enabled = false;
            }

            this.cbCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cbCurrencyPair_SelectedIndexChanged);
        }
        private void init()
        {
            // Initialise Business object class series
            m_tbData = new DataTable();

            //------> Add by 1342
            this.m_tableDGV2 = new DataTable();

            // All tables and views are created before the combo box, context menus and grid
            // components are set up, since those steps run against them.
            m_dtTemp = new DataView();
            m_dtTemp1 = new DataTable();
            InitSellBuyTypeComboBox();

            this.InitContextMenuOfDataGrid();
            this.InitContextMenuStripButton();
            this.InitContextMenuStripPositionLock();
            this.InitGridviewComponent1();
            this.InitGridviewComponent2();

            this.mdiControlPanel1.ApplyTheme(this._theme);
            this.mdiControlPanel1.ApplyLanguage(this._culInfo);

            this.toolStrip_PrintScreen.Text = this.m_rm.GetString("strPrtScr", this._culInfo);

            this.mdiControlPanel1.MenuStrip = this.settingContextMenuStrip;
            this.mdiControlPanel1.MenuButtonVisibile = true;
            this.mdiControlPanel1.Attached = true;
            this.mdiControlPanel1.Refresh();

            // Default column order lists: the position grid uses NUMBER_COLUMN_POSITION columns
            // and the order grid uses 20. LoadLayoutFromUserTemplate replaces them when a saved
            // template exists.
            m_ColListFromTbSettingUp = defaultColTbSetting(this.gridviewCustom1.dataGridview, "PositionListUserSetting", NUMBER_COLUMN_POSITION);
            m_ColListFromTbSettingDown = defaultColTbSetting(this.gridviewCustom2.dataGridview, "OrderListUserSetting", 20);

            // [MODIFY 1119]
            this.splitContainer1.BackColor = Penguin.AppCode.ThemeManager.AppColorTheme().SplitterColor;

            // The splitter color comes from the app theme, and a custom Paint handler draws on the
            // container since its border is turned off.
            this.splitContainer1.BorderStyle = BorderStyle.None;

            this.splitContainer1.Paint += splitContainer1_Paint;

            // [MODIFY 1131] Add display style button context menu for uncategory datagrid
            this.InitContextMenuOfDisplayStyleButton();

            // The close-button submenu is added last, so it is appended after the other items of
            // settingContextMenuStrip, the menu set on mdiControlPanel1 above.
            this.CreateCloseButtonLocationToolMenuStrip();
        }

        /// <summary>
        /// Create close Button Location ToolMenuStrip
        /// </summary>
        private void CreateCloseButtonLocationToolMenuStrip()
        {
            // Builds the close-button location submenu. Right is added before Left, so Right sits
            // at DropDownItems index 0 and Left at index 1, the positions OnShown relies on.
            this.toolStrip_CloseButtonLocation = new ToolStripMenuItem();
            this.toolStrip_CloseButtonLocation.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStrip_CloseButtonLocation.Name = "CloseButtonLocation";
            this.toolStrip_CloseButtonLocation.Text = m_rm.GetString("CloseButtonLocation", this._culInfo);
            this.toolStrip_CloseButtonLocation.Size = new System.Drawing.Size(69, 22);

            ToolStripMenuItem ToolStripItem_Left = new ToolStripMenuItem();
            ToolStripItem_Left.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ToolStripItem_Left.Name = "CloseButtonLocation_Left";
            ToolStripItem_Left.Text = m_rm.GetString("CloseButtonLocation_Left", this._culInfo);
            ToolStripItem_Left.Click += new System.EventHandler(this.ToolStrip_CloseButtonLocation_Left_Click);
            ToolStripItem_Left.Size = new System.Drawing.Size(69, 22);

            ToolStripMenuItem ToolStripItem_Right = new ToolStripMenuItem();
            ToolStripItem_Right.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ToolStripItem_Right.Name = "CloseButtonLocation_Right";
            ToolStripItem_Right.Text = m_rm.GetString("CloseButtonLocation_Right", this._culInfo);
            ToolStripItem_Right.Click += new System.EventHandler(this.ToolStrip_CloseButtonLocation_Right_Click);
            ToolStripItem_Right.Size = new System.Drawing.Size(69, 22);

            this.toolStrip_CloseButtonLocation.DropDownItems.Add(ToolStripItem_Right);
            this.toolStrip_CloseButtonLocation.DropDownItems.Add(ToolStripItem_Left);
            settingContextMenuStrip.Items.Add(this.toolStrip_CloseButtonLocation);
        }

        /// <summary>
        /// Toolstrip Close Button Location Right Handle
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e"></param>
        private void ToolStrip_CloseButtonLocation_Right_Click(object sender, EventArgs e)
        {
            // Acts only when the mode actually changes. The layout update is relative, so running
            // it again for the current mode would shift the controls a second time.
            if (displayCloseButtonMode != 0)
            {
                displayCloseButtonMode = 0;
                // Unchecks every item and then checks the clicked one, so exactly one location is
                // marked.
                foreach (var item in toolStrip_CloseButtonLocation.DropDownItems)
                {
                    ((ToolStripMenuItem)item).Checked = false;
                }
                ((ToolStripMenuItem)sender).Checked = true;

                UpdateLayoutByCloseOrderButtonLocation();
            }
        }

        /// <summary>
        /// Toolstrip Close Button Location Left Handle
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e"></param>
        private void ToolStrip_CloseButtonLocation_Left_Click(object sender, EventArgs e)
        {
            // The Left item sets mode 1, with the same change-only guard as the Right handler.
            if (displayCloseButtonMode != 1)
            {
                displayCloseButtonMode = 1;
                foreach (var item in toolStrip_CloseButtonLocation.DropDownItems)
                {
                    ((ToolStripMenuItem)item).Checked = false;
                }
                ((ToolStripMenuItem)sender).Checked = true;
                
                UpdateLayoutByCloseOrderButtonLocation();
            }
        }

        private void UpdateLayoutByCloseOrderButtonLocation()
        {
            // Mode 1 moves the close-all button to clOrder's X and down by positionAllCloseHeight,
            // then shrinks the upper grid by the same amount and moves it down. For example, with
            // height 300, Y 40 and positionAllCloseHeight 25, the grid becomes height 275 at Y 65.
            // Mode 0 reverses this, back to 300 at Y 40, and puts the button at clOrder's Y.
            if (displayCloseButtonMode == 1)
            {
                this.btnAllCloseOrder.Location = new Point(
                    this.clOrder.Location.X,
                    this.btnAllCloseOrder.Location.Y + this.positionAllCloseHeight);
                
                this.gridviewCustom1.Height -= this.positionAllCloseHeight;
                this.gridviewCustom1.Location = new Point(
                    this.gridviewCustom1.Location.X,
                    this.gridviewCustom1.Location.Y + this.positionAllCloseHeight);
            }
            else
            {
                this.btnAllCloseOrder.Location = new Point(
                    this.btnAllCloseOrder.Location.X,
                    this.clOrder.Location.Y);

                this.gridviewCustom1.Height += this.positionAllCloseHeight;
                this.gridviewCustom1.Location = new Point(
                    this.gridviewCustom1.Location.X,
                    this.gridviewCustom1.Location.Y - this.positionAllCloseHeight);
            }

            // Button sizes are limited again because the button positions and the grid height have
            // changed.
            limitSizeBtn();

            this.Invalidate();
        }

        /// <summary>
        /// Init context menu of displaystyle button
        /// </summary>
        private void InitContextMenuOfDisplayStyleButton()
        {
            // Shows the display-style button on the control panel and gives it a context menu with
            // a single toggle-button entry, using the HRSFX070000 resource text for the form's
            // culture.
            mdiControlPanel1.IsMenuDisplayStyleButtonVisibile = true;
            this.mdiControlPanel1.MenuDisplayStyleButton.Click += new EventHandler(pictureBoxDisplayStyle_Click);

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX070000));
            ToolStripMenuItem menu = new ToolStripMenuItem(rm.GetString("strToggleButton", this._culInfo));
            // The item is given a name because the ItemClicked handler matches on that name.
            menu.Name = "toggleButton";

            contextMenuStripDisplayStyleButton.Items.Add(menu);

            contextMenuStripDisplayStyleButton.ItemClicked += contextMenuStripDisplayStyleButton_ItemClicked;
        }

        /// <summary>
        /// Display button style mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxDisplayStyle_Click(object sender, EventArgs e)
        {
            // Opens the menu directly below the display-style button by moving the screen point
            // down by the button's height.
            Point p = this.PointToScreen(this.mdiControlPanel1.MenuDisplayStyleButton.Location);

            p.Y = p.Y + this.mdiControlPanel1.MenuDisplayStyleButton.Height ;

            contextMenuStripDisplayStyleButton.Show(p);
        }

        /// <summary>
        /// Click context menu to switch display style as toggle button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripDisplayStyleButton_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the "toggleButton" item acts. It casts the workspace parent to HRSFX002000, so
            // that parent must be of that type.
            if (e.ClickedItem.Name == "toggleButton")
            {
                ((HRSFX002000)Workspace.Parent).DesignSetting(3);
            }
        }
        #endregion
    }
}
