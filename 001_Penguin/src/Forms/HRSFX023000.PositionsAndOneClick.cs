/*
 * Keeps a grid of open positions, held in the table m_tbData, in step with the server, and sends
 * one-click close and new orders. updatePosition applies a batch in a fixed order: updates, then
 * deletions, then insertions at the top. Updates find their rows through the id-to-index map
 * lstIndexOriginal. star_btn and end_btn swap visibility and add or remove the one-click button
 * column and the Doten column. Each column is tied to its own flag, m_isOnClick or
 * _isOneClickOpen, which is compared with 1, and both columns share the _cellCheckBoxHeader header
 * cell. Orders run on BackgroundWorker threads, and their completion handlers either pass
 * transaction ids to an OrderResultWatcher or show errors. The state m_strOneClickPosition and
 * iRunningWS is reset on the error paths and in ShowOrder.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Languages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PositionLockStatus = Penguin.AppCode.Common.PositionLockStatus;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// Updates run first because UpdateOriginalTable finds rows by the indexes stored in
        /// lstIndexOriginal, and deleting or inserting rows shifts those indexes. A shifted index
        /// is caught only by the id check there, which then skips the update.
        /// </summary>
        private void updatePosition(Penguin.Data.PositionSearch[] lstDelete, Penguin.Data.PositionSearch[] lstUpdate, Penguin.Data.PositionSearch[] lstInsert)
        {
            UpdateOriginalTable(lstUpdate);
            // Read before any row changes so the scroll position can be restored at the end. It is
            // -1 when the grid shows no rows, and the check at the end then skips the restore.
            int oldIndex = this.gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex;

            for (int i = 0; i < lstDelete.Length; i++)
            {
                // A linear search for each deleted id. Only the first matching row is removed, and
                // the break is needed because RemoveAt shifts later rows. Ids with no matching row
                // are ignored.
                for (int j = 0; j < m_tbData.Rows.Count; j++)
                {
                    if (m_tbData.Rows[j]["PositionId"].ToString().Equals(lstDelete[i].PositionId))
                    {
                        m_tbData.Rows.RemoveAt(j);
                        break;
                    }
                }
            }

            for (int i = 0; i < lstInsert.Length; i++)
            {
                DataRow dataRow = m_tbData.NewRow();
                string strSymbol = string.Empty;
                int decimalDigit = 0;
                // For an unknown symbol currencyPair is null. SymbolText then stays empty,
                // SortIndex and SortSymbolCode stay unset, and decimalDigit stays 0, so both
                // prices are truncated with 0 digits.
                CURRENCYPAIR currencyPair = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(lstInsert[i].SymbolCode);
                if (currencyPair != null)
                {
                    strSymbol = currencyPair.SymbolText;
                    dataRow["SortIndex"] = currencyPair.MarketCondition.symbolSequence;
                    // SortSymbolCode actually stores the pair's DecimalEffectiveDigit, and
                    // UpdateOriginalTable reads it back to truncate later prices. int.Parse throws
                    // here if the digit text is not numeric.
                    dataRow["SortSymbolCode"] = decimalDigit = int.Parse(currencyPair.DecimalEffectiveDigit);
                }
                dataRow["PositionId"] = lstInsert[i].PositionId;
                dataRow["SymbolCode"] = lstInsert[i].SymbolCode;
                dataRow["SymbolText"] = strSymbol;
                dataRow["SideKBN"] = lstInsert[i].Side;
                dataRow["SideText"] = CommonUtility.GetBuySellImage(lstInsert[i].Side);
                dataRow["PositionQty"] = lstInsert[i].PositionQty;
                dataRow["ExitPossibleQty"] = lstInsert[i].ExitPossibleQty;
                dataRow["ExecPrice"] = CommonUtility.ParseAndTruncate(lstInsert[i].ExecPrice, decimalDigit);
                dataRow["EvaluationPrice"] = CommonUtility.ParseAndTruncate(lstInsert[i].EvaluationPrice, decimalDigit);
                dataRow["PipGainLoss"] = lstInsert[i].PipProfitLoss;
                dataRow["UnRealizedGourijyunsonYen"] = lstInsert[i].UnfixedYenProfitLoss;
                dataRow["ManagementCharge"] = lstInsert[i].OpenSwapProfitLoss;
                dataRow["EvaluationGourijyunsonYen"] = lstInsert[i].TotalProfitLoss;

                // Any exception while formatting the date is swallowed and the cell is set to
                // null, so one bad date does not stop the insert.
                try { dataRow["ContractDateTime"] = DateTexts.FormatDateTime(lstInsert[i].ExecDateTime, Properties.Settings.Default.RecieveFormDateFormat); } catch { dataRow["ContractDateTime"] = null; }

                dataRow["EntryOrderNumber"] = lstInsert[i].EntryCiOrderId;
                // The four settle columns are looked up by position id and use the same digit
                // count as the prices.
                dataRow["SettleLimit"] = GetSettleLimit(lstInsert[i].PositionId, decimalDigit);
                dataRow["SettleStopLoss"] = GetSettleStopLoss(lstInsert[i].PositionId, decimalDigit);
                dataRow["SettleTrail"] = GetSettleTrail(lstInsert[i].PositionId, decimalDigit);
                dataRow["SettleActivePrice"] = GetSettleActivePrice(lstInsert[i].PositionId, decimalDigit);

                // The rate column is written only when the text is non-empty; otherwise the new
                // row keeps the column default.
                if (!string.IsNullOrEmpty(lstInsert[i].YenConvertRate))
                {
                    dataRow["ConversionRateForCalculatingUnrealizedGourijyunsonYen"] = lstInsert[i].YenConvertRate;
                }
                // The lock status is compared as text with the numeric value of
                // PositionLockStatus.Lock. Any other value, null included, leaves LnLock empty.
                if (lstInsert[i].PositionLockStatus == ((int)PositionLockStatus.Lock).ToString())
                {
                    dataRow["LnLock"] = m_rm.GetString("LnLock", _culInfo);
                }
                else
                {
                    dataRow["LnLock"] = string.Empty;
                }

                // Every cached order is scanned. If any order for this position has the
                // OvernightSettle type, ProcedureTypeText gets the closing label, and
                // CreateColumnButtonOneClick later disables that row's button because of it.
                foreach (Penguin.Data.OrderSearch ods in Penguin.AppCode.Data.Collection.RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos)
                {
                    if (ods.PositionId.Equals(dataRow["PositionId"]))
                    {
                        if (ods.OrderType.Equals(((int)OrderTypeUC.OvernightSettle).ToString()))
                        {
                            dataRow["ProcedureTypeText"] = m_rm.GetString("HRSFX023000_LnClosingKBN", _culInfo);
                        }
                    }
                }

                dataRow["chk"] = false;

                // The selection count is read before the insert. If nothing was selected, the grid
                // selection is cleared after the row is added, so inserting never leaves a row
                // newly selected.
                int selectionCount = gridviewCustom1.dataGridview.SelectedRows.Count;

                // Each row goes to index 0, so a batch ends up in reverse order: inserting A and
                // then B leaves B at the top.
                m_tbData.Rows.InsertAt(dataRow, 0);

                if (selectionCount == 0)
                {
                    gridviewCustom1.dataGridview.ClearSelection();
                }
            }

            // The old scroll row is restored only if that index still exists after deletions and
            // inserts.
            if (oldIndex >= 0 && gridviewCustom1.dataGridview.Rows.Count > oldIndex)
            {
                gridviewCustom1.dataGridview.FirstDisplayedScrollingRowIndex = oldIndex;
            }
        }


        /// <summary>
        /// Overwrites the quantity, price, profit, date, settle and lock columns of existing rows;
        /// it never adds rows. An id missing from lstIndexOriginal, an index past the end of the
        /// table, or a row whose id no longer matches is skipped silently. Unlike the insert path,
        /// this also writes the PositionLockStatus column.
        /// </summary>
        private void UpdateOriginalTable(Penguin.Data.PositionSearch[] lstUpdate)
        {
            for (int i = 0; i < lstUpdate.Length; i++)
            {
                string strPositionId = lstUpdate[i].PositionId;
                if (lstIndexOriginal.ContainsKey(strPositionId))
                {
                    int indexItem = lstIndexOriginal[strPositionId];
                    if (indexItem < m_tbData.Rows.Count)
                    {
                        // Guards against lstIndexOriginal being out of date: the stored index must
                        // still point at the same position.
                        if (m_tbData.Rows[indexItem]["PositionId"].ToString() != strPositionId)
                            continue;

                        // This reads the row's decimal digits (SortSymbolCode), and int.Parse throws if that
                        // value is not numeric.
                        int decimalDigit = int.Parse(m_tbData.Rows[indexItem]["SortSymbolCode"].ToString());

                        m_tbData.Rows[indexItem]["PositionQty"] = lstUpdate[i].PositionQty;
                        m_tbData.Rows[indexItem]["ExitPossibleQty"] = lstUpdate[i].ExitPossibleQty;
                        m_tbData.Rows[indexItem]["ExecPrice"] = CommonUtility.ParseAndTruncate(lstUpdate[i].ExecPrice, decimalDigit);
                        m_tbData.Rows[indexItem]["EvaluationPrice"] = CommonUtility.ParseAndTruncate(lstUpdate[i].EvaluationPrice, decimalDigit);
                        m_tbData.Rows[indexItem]["PipGainLoss"] = lstUpdate[i].PipProfitLoss;
                        m_tbData.Rows[indexItem]["UnRealizedGourijyunsonYen"] = lstUpdate[i].UnfixedYenProfitLoss;
                        m_tbData.Rows[indexItem]["ManagementCharge"] = lstUpdate[i].OpenSwapProfitLoss;
                        m_tbData.Rows[indexItem]["EvaluationGourijyunsonYen"] = lstUpdate[i].TotalProfitLoss;
                        // Uses the same format-or-null rule for the date as updatePosition.
                        try { m_tbData.Rows[indexItem]["ContractDateTime"] = DateTexts.FormatDateTime(lstUpdate[i].ExecDateTime, Properties.Settings.Default.RecieveFormDateFormat); } catch { m_tbData.Rows[indexItem]["ContractDateTime"] = null; }
                        m_tbData.Rows[indexItem]["SettleLimit"] = GetSettleLimit(strPositionId, decimalDigit);
                        m_tbData.Rows[indexItem]["SettleStopLoss"] = GetSettleStopLoss(strPositionId, decimalDigit);
                        m_tbData.Rows[indexItem]["SettleTrail"] = GetSettleTrail(strPositionId, decimalDigit);
                        m_tbData.Rows[indexItem]["SettleActivePrice"] = GetSettleActivePrice(strPositionId, decimalDigit);
                        if (!String.IsNullOrEmpty(lstUpdate[i].YenConvertRate))
                        {
                            m_tbData.Rows[indexItem]["ConversionRateForCalculatingUnrealizedGourijyunsonYen"] = lstUpdate[i].YenConvertRate;
                        }
                        // A locked position gets the LnLock label and the status text. Any other
                        // status clears both columns.
                        if (lstUpdate[i].PositionLockStatus == ((int)PositionLockStatus.Lock).ToString())
                        {
                            m_tbData.Rows[indexItem]["LnLock"] = m_rm.GetString("LnLock", _culInfo);
                            m_tbData.Rows[indexItem]["PositionLockStatus"] = lstUpdate[i].PositionLockStatus;
                        }
                        else
                        {
                            m_tbData.Rows[indexItem]["LnLock"] = string.Empty;
                            m_tbData.Rows[indexItem]["PositionLockStatus"] = string.Empty;
                        }
                        // This only sets ProcedureTypeText. When no overnight settle order exists,
                        // a value the row already has is left as it is.
                        foreach (Penguin.Data.OrderSearch ods in Penguin.AppCode.Data.Collection.RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos)
                        {
                            if (ods.PositionId.Equals(m_tbData.Rows[indexItem]["PositionId"]))
                            {
                                if (ods.OrderType.Equals(((int)OrderTypeUC.OvernightSettle).ToString()))
                                {
                                    m_tbData.Rows[indexItem]["ProcedureTypeText"] = m_rm.GetString("HRSFX023000_LnClosingKBN", _culInfo);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls limitSizeBtn when m_isOnClick is 1, then shows star_btn so the user can turn the
        /// button columns on.
        /// </summary>
        private void createButtonOneclick()
        {
            if (m_isOnClick == 1)
            {
                limitSizeBtn();
            }
            Point btnStarPoint = new Point(this.star_btn.Location.X - this.btnAllCloseOrder.Width - 2 , this.btnAllCloseOrder.Location.Y);
            star_btn.Visible = true;
        }

        /// <summary>
        /// Removes both button columns whatever the flags are, and hides both toggle buttons.
        /// </summary>
        private void removeButtonOneClick()
        {
            removeColumnButtonOneClick();
            RemoveColumnDotenClick();
            this.star_btn.Visible = false;
            this.end_btn.Visible = false;
        }

        /// <summary>
        /// Switches back to the star_btn state and clears m_btnOneClickDisplay. Each column is
        /// removed only if its flag is 1.
        /// </summary>
        private void end_btn_Click(object sender, EventArgs e)
        {
            this.end_btn.Visible = false;
            this.star_btn.Visible = true;
            m_btnOneClickDisplay = false;

            if (m_isOnClick == 1)
            {
                removeColumnButtonOneClick();
            }

            if (_isOneClickOpen == 1)
            {
                RemoveColumnDotenClick();
            }
        }

        /// <summary>
        /// The mirror of end_btn_Click. Each column is created only if its flag is 1.
        /// </summary>
        private void star_btn_Click(object sender, EventArgs e)
        {
            this.star_btn.Visible = false;
            this.end_btn.Visible = true;
            m_btnOneClickDisplay = true;

            if (m_isOnClick == 1)
            {
                CreateColumnButtonOneClick();
            }
            if (_isOneClickOpen == 1)
            {
                CreateColumnDotenClick();
            }
        }
        /// <summary>
        /// Returns at once if the column already exists, so repeated clicks never add a second
        /// button column. The shared header's check state follows whether column 0 is visible.
        /// </summary>
        private void CreateColumnButtonOneClick()
        {
            if (_oneClickColumnButton != null)
            {
                return;
            }
            _oneClickColumnButton = CreateButtonColumn();

            DisplayButtonColumn(_oneClickColumnButton, 0);

            m_isOnClick = 1;

            if (gridviewCustom1.dataGridview.Columns[0].Visible == true)
            {
                _cellCheckBoxHeader.check = true;
            }
            else
            {
                _cellCheckBoxHeader.check = false;
            }

            // When rows are already selected, the header is marked selected and redrawn to match.
            if (gridviewCustom1.dataGridview.SelectedRows.Count > 0)
            {
                _cellCheckBoxHeader.setSelected(true);
                _cellCheckBoxHeader.refresh();
            }

            // Labels every row's button. A row whose ProcedureTypeText holds non-blank text, set
            // when an overnight settle order exists, gets a disabled button.
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index].Value = m_rm.GetString("HRSFX023000_BtnOneClickClose", _culInfo);
                gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index].Style.Font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, 9);
                // The cast holds because the column's CellTemplate is a
                // DataGridViewCellCustomLeft, set in CreateButtonColumn.
                DataGridViewCellCustomLeft buttonCell = (DataGridViewCellCustomLeft)gridviewCustom1.dataGridview.Rows[i].Cells[_oneClickColumnButton.Index];
                if (gridviewCustom1.dataGridview.Rows[i].Cells["ProcedureTypeText"].Value != null &&
                    gridviewCustom1.dataGridview.Rows[i].Cells["ProcedureTypeText"].Value.ToString().Trim() != string.Empty)
                {
                    buttonCell.Enabled = false;
                }
                else
                {
                    buttonCell.Enabled = true;
                }
            }

            // Repaints the first cell of row 0 so column 0 draws with its new template and header.
            if (gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                gridviewCustom1.dataGridview.InvalidateCell(gridviewCustom1.dataGridview.Rows[0].Cells[0]);
            }
        }

        /// <summary>
        /// Gives column 0 right-side custom cells and a right header, then appends buttonColumn and
        /// moves it to displayIndex. While DisplayIndex changes, freezing is lifted from column 0
        /// and from the column that was last before the add, then restored.
        /// </summary>
        private void DisplayButtonColumn(DataGridViewButtonColumn buttonColumn, int displayIndex)
        {
            gridviewCustom1.dataGridview.Columns[0].HeaderCell = new DataGridViewColumnHeaderCell();

            DataGridViewCellCustomHeaderRight rightCell = new DataGridViewCellCustomHeaderRight();

            gridviewCustom1.dataGridview.Columns[0].CellTemplate = new DataGridViewCellCustomRight(_theme);
            gridviewCustom1.dataGridview.Columns[0].HeaderCell = rightCell;

            gridviewCustom1.dataGridview.Columns.Add(buttonColumn);

            gridviewCustom1.dataGridview.Columns[0].Frozen = false;

            bool agreementWordColumnIsFreeze = false;

            // After the Add, Columns.Count - 2 is the column that was last before buttonColumn was
            // appended.
            if (gridviewCustom1.dataGridview.Columns[gridviewCustom1.dataGridview.Columns.Count - 2].Frozen == true)
            {
                agreementWordColumnIsFreeze = true;
                gridviewCustom1.dataGridview.Columns[gridviewCustom1.dataGridview.Columns.Count - 2].Frozen = false;
            }

            buttonColumn.DisplayIndex = displayIndex;

            if (agreementWordColumnIsFreeze == true)
            {
                gridviewCustom1.dataGridview.Columns[gridviewCustom1.dataGridview.Columns.Count - 2].Frozen = true;
            }

            buttonColumn.Width = 50;
            buttonColumn.Resizable = DataGridViewTriState.False;
            // Columns.Count - 1 is buttonColumn itself, so its selection color equals its own back
            // color and selecting a row does not recolor the button cells.
            buttonColumn.DefaultCellStyle.SelectionBackColor = gridviewCustom1.dataGridview.Columns[gridviewCustom1.dataGridview.Columns.Count - 1].DefaultCellStyle.BackColor;
            gridviewCustom1.dataGridview.Columns[0].Frozen = true;
        }


        /// <summary>
        /// Each call makes a new _cellCheckBoxHeader. It goes on the Doten column's header when
        /// that column exists, or else on the new column's header, so only one of the two columns
        /// carries it.
        /// </summary>
        private DataGridViewButtonColumn CreateButtonColumn()
        {
            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            _cellCheckBoxHeader = new DataGridViewCellCustomHeaderLeft();
            buttonColumn.HeaderCell = new DataGridViewCellCustomHeaderRight();
            if (_oneClickColumnButton != null)
            {
                _oneClickColumnButton.HeaderCell = new DataGridViewCellCustomHeaderRight();
            }

            if (_dotenColumnButton != null)
            {
                _dotenColumnButton.HeaderCell = new DataGridViewCellCustomHeaderRight();
                _dotenColumnButton.HeaderCell = _cellCheckBoxHeader;
            }
            else
            {
                buttonColumn.HeaderCell = _cellCheckBoxHeader;
            }

            DataGridViewCellCustomLeft customRightCell = new DataGridViewCellCustomLeft(_theme);
            buttonColumn.CellTemplate = customRightCell;
            // Button cells get padding 10 and the theme header color as their selection color.
            buttonColumn.CellTemplate.Style.Padding = new Padding(10);
            buttonColumn.CellTemplate.Style.SelectionBackColor = ThemeStore.GetInstance().HeaderBackColor;

            return buttonColumn;
        }


        /// <summary>
        /// Any tooltip request switches ShowCellToolTips off on both grids.
        /// </summary>
        private void dataGridview_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            gridviewCustom1.dataGridview.ShowCellToolTips = false;
            gridviewCustom2.dataGridview.ShowCellToolTips = false;
        }


        /// <summary>
        /// Removes the button column if it exists. The shared header then returns to the Doten
        /// column if that exists, or else column 0 gets m_cbHeader1. setCheckboxHeaderComment runs
        /// even when there was no column to remove.
        /// </summary>
        private void removeColumnButtonOneClick()
        {
            if (_oneClickColumnButton != null)
            {
                // As on insert, if nothing was selected before the column is removed, any
                // selection that appears afterwards is cleared.
                int selectionCount = gridviewCustom1.dataGridview.SelectedRows.Count;
                gridviewCustom1.dataGridview.Columns.Remove(_oneClickColumnButton);
                if (selectionCount == 0)
                {
                    ClearSelectionInPositionDGV();
                }

                if (_dotenColumnButton != null)
                {
                    _dotenColumnButton.HeaderCell = _cellCheckBoxHeader;
                }
                else
                {
                    gridviewCustom1.dataGridview.Columns[0].HeaderCell = m_cbHeader1;
                }

                _oneClickColumnButton = null;
            }
            setCheckboxHeaderComment();
        }

        private void bgwCloseOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The argument must be an OrderInFlight<ExitOrder>.
            OrderInFlight<ExitOrder> param = e.Argument as OrderInFlight<ExitOrder>;
            string resultCode = string.Empty;
            string resultMess = string.Empty;
            string sMsg = string.Empty;
            string returnSenderID = string.Empty;
            System.Collections.Generic.List<string> lstMsg = new System.Collections.Generic.List<string>();
            // Sends the exit orders with CLOSE_CANCELOTHERORDER. Of the returned message list,
            // only the first entry is kept, as the transaction id.
            JsonData.PCAPINormalOrder(param.Orders, CLOSE_CANCELOTHERORDER, out resultCode, out resultMess, out sMsg, out lstMsg);
            param.ServerErrorCode = resultCode;
            param.ServerMessage = resultMess;
            if (lstMsg != null)
            {
                if (lstMsg.Count > 0)
                {
                    param.TransactionID.Add(lstMsg[0]);
                }
            }
            e.Result = param;
        }

        /// <summary>
        /// On success the transaction ids go to the watcher with 3000, and the state reset is left
        /// to the watcher's callbacks. An order error shows a dialog, and any other non-empty code
        /// shows MC0017; both clear the one-click state. An empty code does nothing at all.
        /// </summary>
        private void bgwCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OrderInFlight<ExitOrder> res = e.Result as OrderInFlight<ExitOrder>;
            if (res.ServerErrorCode.Equals(((int)CommRecvCodeEOrderUC.Success).ToString()))
            {
                //Pop up
                res.resultNotifier.Watch(res.TransactionID, 3000);
            }
            else if (res.ServerErrorCode.Equals(((int)CommRecvCodeEOrderUC.commErrorOrder).ToString()))
            {   //応答値異常
                CommonUtility.ShowErrorDialog(_culInfo, res.ServerMessage, this);
                m_strOneClickPosition = string.Empty;
                iRunningWS = false;
            }
            else
            {
                if (!res.ServerErrorCode.Equals(string.Empty))
                {
                    //CM0017 A communication or a system error in a system has occurred.
                    CommonUtility.ShowMessage(new ResourceManager(typeof(CMMSG)).GetString("MC0017", _culInfo), null, res.ServerMessage, this);
                    m_strOneClickPosition = string.Empty;
                    iRunningWS = false;
                }
            }
        }

        /// <summary>
        /// Wraps _newInputOrder, after CheckNewOrderTypeAndSetClientRate, as a single-order batch.
        /// It attaches a watcher with ShowOrder and ShowSuccessMessage as callbacks and starts a
        /// new BackgroundWorker for each call.
        /// </summary>
        private void SendNewOrder()
        {
            OrderInFlight<InputOrder> orderParam = new OrderInFlight<InputOrder>();
            orderParam.Orders = new List<InputOrder>();
            orderParam.Orders.Add(JsonData.CheckNewOrderTypeAndSetClientRate(this._newInputOrder));

            orderParam.resultNotifier = new OrderResultWatcher(this, ShowOrder, ShowSuccessMessage);

            // MarkBusy is called on the UI thread before the worker starts. ShowOrder and
            // ShowSuccessMessage are the callbacks handed to OrderResultWatcher.
            orderParam.resultNotifier.MarkBusy();

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += bgwOrder_DoWork;
            bgw.RunWorkerCompleted += bgwOrder_RunWorkerCompleted;
            bgw.RunWorkerAsync(orderParam);
        }

        /// <summary>
        /// A watcher callback. When _isDotenClick is set, the flag is cleared before SendNewOrder,
        /// so the ShowOrder call for that new order does not send again; this lets a close be
        /// followed by exactly one new order.
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            try
            {
                if (_isDotenClick)
                {
                    _isDotenClick = false;
                    SendNewOrder();
                }
                // The result popup appears only when ShowDealAcceptanceMsg is 1.
                if (Penguin.AppCode.Data.Setting.OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    //Pop up
                    CommonUtility.ShowOrderResult(report, _culInfo, this);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                // The finally block runs even when the catch swallows an exception, so the
                // one-click state is always reset here.
                m_strOneClickPosition = string.Empty;
                iRunningWS = false;
            }

        }

        /// <summary>
        /// Runs on the worker thread. iRunningWS is set there, and SendOrder writes the deal rate
        /// straight into the field _dotenDealRate. returnSenderID is added to TransactionID
        /// whatever the result code is.
        /// </summary>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            iRunningWS = true;
            OrderInFlight<InputOrder> param = e.Argument as OrderInFlight<InputOrder>;
            string resultCode = string.Empty;
            string resultMess = string.Empty;
            string returnSenderID = string.Empty;
            JsonData.SendOrder(param.Orders[0], out resultCode, out resultMess, out this._dotenDealRate, out returnSenderID);
            param.ServerErrorCode = resultCode;
            param.ServerMessage = resultMess;
            param.TransactionID.Add(returnSenderID);
            e.Result = param;
        }

        /// <summary>
        /// Order errors show a dialog, and other non-empty codes show MC0017 from OrderMessages. An
        /// empty code shows nothing but still reaches Stop.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OrderInFlight<InputOrder> res = e.Result as OrderInFlight<InputOrder>;

            // Success returns early, so Stop is reached only for non-success codes, including an
            // empty one.
            if (res.ServerErrorCode == ((int)CommRecvCode.Success).ToString())
            {
                //Pop up
                res.resultNotifier.Watch(res.TransactionID, 3000);
                return;
            }
            else if (res.ServerErrorCode.Equals(((int)CommRecvCode.commErrorOrder).ToString()))
            {
                //応答値異常
                CommonUtility.ShowErrorDialog(_culInfo, res.ServerMessage, this);
            }
            else if (!string.IsNullOrEmpty(res.ServerErrorCode))
            {
                //CM0017 A communication or a system error in a system has occurred.
                CommonUtility.ShowMessage(new System.Resources.ResourceManager(typeof(OrderMessages)).GetString("MC0017", _culInfo), null, res.ServerMessage, this);
            }
            res.resultNotifier.Stop();
        }

        /// <summary>
        /// Builds a one-element list holding a market-price exit order for positionID with quantity
        /// DealtLot. Its second input order has every field set to an empty string rather than
        /// null.
        /// </summary>
        private System.Collections.Generic.List<ExitOrder> GetListExitOrder(string positionID, string DealtLot)
        {
            System.Collections.Generic.List<ExitOrder> lstReturnExitOrder = new System.Collections.Generic.List<ExitOrder>()
                {
                   new ExitOrder(){
                       PositionId=positionID,
                       InputOrderDtoOfFirst= new InputOrder(){
                           OrderSubId=((int)OrderSubId.First).ToString(),
                           OrderQty = DealtLot,
                           OrderType=((int) OrderTypeUC.Marketprice).ToString(),
                           SlippagePrice="",
                           OrderExpireType="",
                           OrderExpireDate="",
                           OrderExpireTime="",
                           Price="",
                           TriggerPrice="",
                           AdjPrice=""
                       },
                       InputOrderDtoOfSecond=new InputOrder(){
                    OrderSubId="",
                    OrderQty="",
                    OrderType="",
                    TriggerPrice="",
                    AdjPrice=""
                   }
                 }
            };

            return lstReturnExitOrder;
        }
        /// <summary>
        /// The splitter distance is saved only while the form is visible, so layout moves while it
        /// is hidden do not overwrite the saved value.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            //set focus on panel splitter
            splitContainer1.Panel1.Focus();
            if (this.Visible)
            {
                m_splitDistance = splitContainer1.SplitterDistance;
            }
        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
