/*
 * Builds the form's position grid and handles its events. InitGridviewComponent1 adds a frozen
 * checkbox column and one bound column per position-table field through AddPositionColumn, then
 * attaches the handlers below to the grid's mouse, key, value, formatting and error events.
 * Several handlers enable the one-click and doten button cells only for rows whose
 * ProcedureTypeText is empty, and they recheck this both when rows are added and when a value
 * changes. Tooltip handlers show a batch-modify hint over certain header areas, using
 * m_bShowToolTip and m_bShowToolTip1 so the hint is not shown again on every move. The first data
 * error closes the form and calls PositionList on the workspace parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.Controls;

namespace Penguin.Forms
{
    public partial class HRSFX023000 : MDIForm
    {
        /// <summary>
        /// Column order matters here. The checkbox column must be added first so that it is column
        /// 0. The loop further down skips index 0 by position, and each AddPositionColumn call
        /// appends one more column, so reordering the calls shifts every later column index. The
        /// button-state handlers look up ProcedureTypeText by name, so that column must exist
        /// before rows arrive.
        /// </summary>
        private void InitGridviewComponent1()
        {
            // Most header texts come from this resource set. SideText and LnLock read theirs from
            // m_rm instead. Every lookup uses _culInfo, so headers follow the form's culture.
            ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX021001));
            DataGridViewCheckBoxColumn dgvColumnChkBox = new DataGridViewCheckBoxColumn();
            // m_cbHeader1 is a custom header cell that draws a checkbox. Clicks on it reach
            // cbHeader1_OnCheckBoxClicked through the handler subscribed a few lines below.
            m_cbHeader1 = new DatagridViewCheckBoxHeaderCell();
            dgvColumnChkBox.HeaderCell = m_cbHeader1;
            dgvColumnChkBox.Width = 20;
            dgvColumnChkBox.CellTemplate = new DataGridViewCellCustomRight(_theme);
            dgvColumnChkBox.CellTemplate.Style.SelectionBackColor = gridviewCustom1.dataGridview.ColumnHeadersDefaultCellStyle.BackColor;//20121101_#424442行追加時に最初のセル（右詰め）がくらくなるの修正
            gridviewCustom1.dataGridview.Columns.Add(dgvColumnChkBox);
            m_cbHeader1.OnCheckBoxClicked += new CheckBoxClickedHandler(cbHeader1_OnCheckBoxClicked);

            // Rows keep a fixed height and are not resized to fit their content.
            gridviewCustom1.dataGridview.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // Without this, binding a table would add a column for every field in the source, next
            // to the ones set up here.
            gridviewCustom1.dataGridview.AutoGenerateColumns = false;

            // Column 0 is the selection checkbox, bound to the table's chk. Every column of the
            // position table (m_tbData, GetTable) follows in the table's order, so grid column
            // i + 1 shows table column i: SetHeaderDNamePositionManagement counts the same way.
            // Each grid column is named after its table column (Cells["PositionId"], ...).
            gridviewCustom1.dataGridview.Columns[0].Name = string.Empty;
            gridviewCustom1.dataGridview.Columns[0].DataPropertyName = "chk";

            // Widths are in pixels. The last argument decides visibility: hidden columns still
            // take an index and keep the grid's column order in step with the table's.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "PositionId", rm.GetString("SelectWindowNameTranlate.position_number", _culInfo), 90, DataGridViewContentAlignment.MiddleCenter, null, true);
            DataGridViewColumn symbolColumn = AddPositionColumn(new DataGridViewTextBoxColumn(), "SymbolText", rm.GetString("symbol", _culInfo), 84, DataGridViewContentAlignment.MiddleCenter, null, true);
            // Symbol text gets its own foreground colour. The selection foreground colour is set
            // separately so that the text stays readable on selected rows.
            symbolColumn.DefaultCellStyle.ForeColor = currencyPairsTextColor;
            symbolColumn.DefaultCellStyle.SelectionForeColor = AppCode.AppSettings.Instance().SelectionCellForeColor;//20121101_#424442行追加時に最初のセル（右詰め）がくらくなるの修正
            // SymbolCode and SideKBN are hidden, so their header text is just the field name.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "SymbolCode", "SymbolCode", 50, DataGridViewContentAlignment.MiddleCenter, null, false);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "SideKBN", "SideKBN", 50, DataGridViewContentAlignment.MiddleCenter, null, false);
            // SideText is an image column, so this field has to hold an image, or something the
            // image column can display, rather than plain text.
            AddPositionColumn(new DataGridViewImageColumn(), "SideText", m_rm.GetString("HRSFX023000.gridviewCustom1.dataGridview.Columns.StateClose3SWidth", _culInfo), 64, DataGridViewContentAlignment.MiddleCenter, null, true);
            // "#,##0" adds group separators and drops decimals, so 10000 shows as "10,000" under a
            // culture that uses commas. The quantity and yen columns below use the same format.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "PositionQty", rm.GetString("SelectWindowNameTranlate.position_kaituke_suryo", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, "#,##0", true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ExitPossibleQty", rm.GetString("SelectWindowNameTranlate.position_ajsute_suryo", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, "#,##0", true);
            // No Format is given for the rate columns, so their values appear in their default
            // text form.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ExecPrice", rm.GetString("SelectWindowNameTranlate.average_position_rate", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "EvaluationPrice", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.avarage", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, true);
            // "n1" shows one decimal place with group separators, so 1234.56 shows as "1,234.6".
            DataGridViewColumn pipsColumn = AddPositionColumn(new DataGridViewTextBoxColumn(), "PipGainLoss", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.avarangeProfitPips", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, "n1", true);
            // An empty NullValue shows a blank cell when there is no pips value.
            pipsColumn.DefaultCellStyle.NullValue = string.Empty;
            AddPositionColumn(new DataGridViewTextBoxColumn(), "UnRealizedGourijyunsonYen", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.column8", _culInfo), 117, DataGridViewContentAlignment.MiddleRight, "#,##0", true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ManagementCharge", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.column9", _culInfo), 127, DataGridViewContentAlignment.MiddleRight, "#,##0", true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "EvaluationGourijyunsonYen", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.column10", _culInfo), 127, DataGridViewContentAlignment.MiddleRight, "#,##0", true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ContractDateTime", rm.GetString("HRSFX021001.gridviewCustom1.dataGridview.Columns.column11", _culInfo), 130, DataGridViewContentAlignment.MiddleCenter, null, true);
            // The close prices are drawn by MultiColourDataGridViewTextBoxCell, which colours the
            // prices of close orders that are still waiting for their activation (LstIsFormat,
            // set by addFormatCellCondition).
            AddPositionColumn(new MultiColourDataGridViewTextBoxColumn(), "SettleLimit", rm.GetString("SelectWindowNameTranlate.open_order_suryou", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, true);
            AddPositionColumn(new MultiColourDataGridViewTextBoxColumn(), "SettleStopLoss", rm.GetString("SelectWindowNameTranlate.close_order_suryou", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, true);
            AddPositionColumn(new MultiColourDataGridViewTextBoxColumn(), "SettleTrail", rm.GetString("SelectWindowNameTranlate.order_suryou_gokei", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "EntryOrderNumber", rm.GetString("SelectWindowNameTranlate.position_number1", _culInfo), 90, DataGridViewContentAlignment.MiddleCenter, null, true);
            // The column's Name is the long field name, and only its header reads
            // "ConversionRate". Code that reads this cell by name must use the long name.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ConversionRateForCalculatingUnrealizedGourijyunsonYen", "ConversionRate", 50, DataGridViewContentAlignment.MiddleRight, null, false);
            // SortIndex and SortSymbolCode are hidden. They only carry values in the row's cells.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "SortIndex", "SortIndex", 50, DataGridViewContentAlignment.MiddleRight, null, false);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "SortSymbolCode", "SortSymbolCode", 50, DataGridViewContentAlignment.MiddleRight, null, false);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "ProcedureTypeText", rm.GetString("SelectWindowNameTranlate.btt_open", _culInfo), 90, DataGridViewContentAlignment.MiddleCenter, null, true);
            // This is a second, hidden column bound to chk. Column 0 has an empty Name, so
            // Cells["chk"] always resolves to this column and not to the checkbox.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "chk", "chk", 20, DataGridViewContentAlignment.MiddleCenter, null, false);
            // SettleActivePrice has a header text, but the column starts out hidden.
            AddPositionColumn(new DataGridViewTextBoxColumn(), "SettleActivePrice", rm.GetString("SelectWindowNameTranlate.loss_cut_btt", _culInfo), 90, DataGridViewContentAlignment.MiddleRight, null, false);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "LnLock", m_rm.GetString("LnLock", _culInfo), 60, DataGridViewContentAlignment.MiddleCenter, null, true);
            AddPositionColumn(new DataGridViewTextBoxColumn(), "PositionLockStatus", "PositionLockStatus", 50, DataGridViewContentAlignment.MiddleCenter, null, false);


            // The loop starts at 1, so only the checkbox column stays editable. Every other column
            // is read-only and keeps a minimum width of 15 pixels.
            for (int i = 1; i < gridviewCustom1.dataGridview.Columns.Count; i++)
            {
                gridviewCustom1.dataGridview.Columns[i].MinimumWidth = 15;
                gridviewCustom1.dataGridview.Columns[i].ReadOnly = true;
            }

            // The checkbox column keeps a fixed width. Its selection back colour is set here to
            // FocusCellBackColor, which replaces the header colour set when the column was
            // created.
            gridviewCustom1.dataGridview.Columns[0].Resizable = DataGridViewTriState.False;
            gridviewCustom1.dataGridview.Columns[0].CellTemplate.Style.SelectionBackColor = AppCode.AppSettings.Instance().FocusCellBackColor;

            gridviewCustom1.dataGridview.IsChangeColumnHeaderColor = true;

            // RowStateChanged goes to gridviewCustom1_RowStateChanged. The handlers from here down
            // are only attached; their bodies are shown below only where they live in this file.
            gridviewCustom1.dataGridview.RowStateChanged += new DataGridViewRowStateChangedEventHandler(gridviewCustom1_RowStateChanged);
            gridviewCustom1.dataGridview.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseDown);



            gridviewCustom1.dataGridview.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
            // The header click and double-click events share one handler, so a double-click on a
            // header is handled like a click.
            gridviewCustom1.dataGridview.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridview_ColumnHeaderMouseClick);
            gridviewCustom1.dataGridview.MouseDown += new MouseEventHandler(dataGridview_MouseDown);
            gridviewCustom1.dataGridview.Sorted += new EventHandler(dataGridview_Sorted);

            gridviewCustom1.imagebutton.Click += new EventHandler(btnImageButton_Click);

            gridviewCustom1.dataGridview.MouseUp += new MouseEventHandler(dataGridview_MouseUp);
            gridviewCustom1.dataGridview.CellMouseUp += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseUp);
            gridviewCustom1.dataGridview.KeyUp += new KeyEventHandler(dataGridview_KeyUp);

            gridviewCustom1.dataGridview.UserKeyDown = true;//20121101_#424444方向キーは操作の対象にならないように修正
            gridviewCustom1.dataGridview.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridview_CellFormatting);
            // A data error ends up in dataGridview_DataError, which closes the whole form.
            gridviewCustom1.dataGridview.DataError += new DataGridViewDataErrorEventHandler(dataGridview_DataError);
            gridviewCustom1.Paint += new PaintEventHandler(gridviewCustom1_Paint);

            //20131205_初期化エラー対応_ToolTipが初期表示されるエラーを修正
            gridviewCustom1.dataGridview.CellMouseMove += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseMove);
            // Leaving a cell hides the hint only for the checkbox header. Leaving the button
            // headers is handled by the mouse-move and mouse-leave handlers.
            gridviewCustom1.dataGridview.CellMouseLeave += new DataGridViewCellEventHandler(dataGridview_CellMouseLeave);
            // Newly added rows get their button cells enabled or disabled here, because
            // CellValueChanged does not run for rows added by binding.
            gridviewCustom1.dataGridview.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridview_RowsAdded);
            gridviewCustom1.dataGridview.MouseMove += new MouseEventHandler(dataGridview_MouseMove);
            gridviewCustom1.dataGridview.MouseLeave += new EventHandler(dataGridview_MouseLeave);

            gridviewCustom1.dataGridview.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseDoubleClick);
            // CellMouseDownForButtonCell is an event of CustomDataGridview. It records which
            // position a button press belongs to.
            gridviewCustom1.dataGridview.CellMouseDownForButtonCell += new CustomDataGridview.CellMouseDownForButtonCellEventHandler(dataGridview_CellMouseDownForButtonCell);

            // Any change to a cell value rechecks that row's button state.
            gridviewCustom1.dataGridview.CellValueChanged += new DataGridViewCellEventHandler(dataGridview_CellValueChanged);
            // Freezing column 0 keeps the checkbox in view while the grid scrolls sideways.
            gridviewCustom1.dataGridview.Columns[0].Frozen = true;
        }

        /// <summary>
        /// Only the first data error is handled. isShowDataError is set to true on it, and any
        /// later call returns before touching e.
        /// </summary>
        private void dataGridview_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (!isShowDataError)
                isShowDataError = true;
            else return;

            // The error is cancelled and not rethrown, so the grid does not raise it any further.
            e.Cancel = true;
            e.ThrowException = false;


            // The dialog text lists the stack trace, the target site, each entry of Exception.Data
            // and the help link, each under its own heading line.
            StringBuilder strText = new StringBuilder();
            strText.Append("メッセージ：");
            strText.AppendLine();
            strText.Append(e.Exception.StackTrace);
            strText.AppendLine();
            strText.Append("ソース:");
            strText.AppendLine();
            strText.Append(e.Exception.TargetSite);
            strText.AppendLine();
            // The dictionary section is written only when Data is not null. Each entry adds a line
            // with its key and value.
            if (e.Exception.Data != null)
            {
                strText.Append("データディクショナリ:");
                strText.AppendLine();
                foreach (DictionaryEntry kvp in e.Exception.Data)
                {
                    strText.Append(e.Exception.Data);
                    strText.AppendLine(string.Format("考えられる原因：{0} : {1}", kvp.Key, kvp.Value));
                }
            }
            strText.Append("詳細情報:");
            strText.AppendLine();
            strText.Append(e.Exception.HelpLink);

            // The dialog comes first. After it, the current location and the one-click button
            // state are written to the PositionListUSerTemplateSetting singleton while the form is
            // still open.
            CommonUtility.ShowErrorDialog(_culInfo, strText.ToString(), this);

            // IsDisplayByError marks that the list is being shown again because of an error, and
            // LocationWhenError and IsOpenOneClickButton hold this form's state for that.
            AppCode.Data.Setting.PositionListUSerTemplateSetting.Instance().IsDisplayByError = true;
            AppCode.Data.Setting.PositionListUSerTemplateSetting.Instance().LocationWhenError = this.Location;
            AppCode.Data.Setting.PositionListUSerTemplateSetting.Instance().IsOpenOneClickButton = this.IsOpenOneClickButton();

            // The form is closed before PositionList is called on the workspace parent, which is
            // cast to HRSFX002000.
            this.Close();

            ((HRSFX002000)(AppCode.Data.Workspace.Parent)).PositionList();
        }

        /// <summary>
        /// A row with a close kind (ProcedureTypeText, the overnight close) has its one-click and doten buttons disabled, and a
        /// row with none has them enabled.
        /// </summary>
        private void dataGridview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The row is checked whichever cell changed. Each button column is touched only if it
            // exists and its Index is still within the grid's Columns.Count. The button cells are
            // cast to DataGridViewCellCustomLeft, so those columns must use that cell type.
            if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells["ProcedureTypeText"].Value == null ||
                            gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells["ProcedureTypeText"].Value.ToString() == string.Empty)
            {
                if (_oneClickColumnButton != null &&
                    gridviewCustom1.dataGridview.Columns.Count > _oneClickColumnButton.Index)
                    ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[_oneClickColumnButton.Index])).Enabled = true;
                if (_dotenColumnButton != null &&
                    gridviewCustom1.dataGridview.Columns.Count > _dotenColumnButton.Index)
                    ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[_dotenColumnButton.Index])).Enabled = true;
            }
            else if (gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells["ProcedureTypeText"].Value.ToString() != string.Empty)
            {
                if (_oneClickColumnButton != null &&
                   gridviewCustom1.dataGridview.Columns.Count > _oneClickColumnButton.Index)
                    ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[_oneClickColumnButton.Index])).Enabled = false;
                if (_dotenColumnButton != null &&
                gridviewCustom1.dataGridview.Columns.Count > _dotenColumnButton.Index)
                    ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[_dotenColumnButton.Index])).Enabled = false;
            }
        }

        /// <summary>
        /// Records which button column was pressed and the row's PositionId at mouse down, so
        /// later handling can tell which position the press belonged to.
        /// </summary>
        private void dataGridview_CellMouseDownForButtonCell(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header presses (row -1) and presses on cells that are not button cells are ignored.
            // Each valid press replaces the previous record with a new ButtonCellMousedownInfor,
            // so only the latest press is kept.
            if (e.RowIndex > -1 && gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell)
            {
                _buttonCellMousedownInfor = new ButtonCellMousedownInfor();
                _buttonCellMousedownInfor.CloumnIndex = e.ColumnIndex;
                _buttonCellMousedownInfor.PositionID = gridviewCustom1.dataGridview.Rows[e.RowIndex].Cells["PositionId"].Value.ToString();
            }
        }

        /// <summary>
        /// Only a plain left double-click on a data row, with no Shift, Ctrl or Alt held, calls
        /// CallCloseOrder with 0 and the clicked row's index.
        /// </summary>
        private void dataGridview_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1 && e.Button == MouseButtons.Left && ModifierKeys == 0)
            {
                CallCloseOrder(0, e.RowIndex);
            }
        }

        /// <summary>
        /// After a key is released in the position grid, the handler runs the button-status and
        /// second-grid updates at the end. dataGridview_UserDefineKeyDown makes the same three
        /// calls in the same order.
        /// </summary>
        private void dataGridview_KeyUp(object sender, KeyEventArgs e)
        {

            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (!gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    bool hasSelected = false;
                    for (int j = 0; j < gridviewCustom1.dataGridview.SelectedRows.Count; j++)
                    {
                        if (gridviewCustom1.dataGridview.SelectedRows[j].Cells["PositionId"].Value.ToString().Equals(gridviewCustom1.dataGridview.Rows[i].Cells["PositionId"].Value.ToString()))
                        {
                            hasSelected = true;
                        }
                    }
                }
            }

            #region custom project
            // The order is kept here: buttonStatus, then setData4GDV2, then buttonStatusDGV2.
            buttonStatus();
            setData4GDV2();
            buttonStatusDGV2();
            #endregion

        }


        /// <summary>
        /// Brings m_cbState1 into line with the selection in the second grid. The key joins
        /// position_id and ssei_sfd_biki_id as text with no separator, so "100" and "5" give
        /// "1005". Selected rows are added with the value 1, and unselected rows are removed. The
        /// Contains checks keep Add from being called with a key that is already there.
        /// </summary>
        private void dataGridview_KeyUp1(object sender, KeyEventArgs e)
        {

            for (int i = 0; i < gridviewCustom2.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom2.dataGridview.Rows[i].Selected)
                {
                    if (!m_cbState1.Contains(gridviewCustom2.dataGridview.Rows[i].Cells["position_id"].Value.ToString() +
                        gridviewCustom2.dataGridview.Rows[i].Cells["ssei_sfd_biki_id"].Value.ToString()))
                    {
                        m_cbState1.Add(gridviewCustom2.dataGridview.Rows[i].Cells["position_id"].Value.ToString() +
                            gridviewCustom2.dataGridview.Rows[i].Cells["ssei_sfd_biki_id"].Value.ToString(), 1);
                    }
                }
                else
                {
                    if (m_cbState1.Contains(gridviewCustom2.dataGridview.Rows[i].Cells["position_id"].Value.ToString() +
                        gridviewCustom2.dataGridview.Rows[i].Cells["ssei_sfd_biki_id"].Value.ToString()))
                    {
                        m_cbState1.Remove(gridviewCustom2.dataGridview.Rows[i].Cells["position_id"].Value.ToString() +
                        gridviewCustom2.dataGridview.Rows[i].Cells["ssei_sfd_biki_id"].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the grid hides the hint and clears m_bShowToolTip, so the next hover can show it
        /// again.
        /// </summary>
        private void dataGridview_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(gridviewCustom1.dataGridview);
            m_bShowToolTip = false;
        }

        /// <summary>
        /// This is the same as dataGridview_MouseLeave, but for the second grid and its own flag,
        /// m_bShowToolTip1.
        /// </summary>
        private void dataGridview_MouseLeave1(object sender, EventArgs e)
        {
            toolTip1.Hide(gridviewCustom2.dataGridview);
            m_bShowToolTip1 = false;
        }

        private void dataGridview_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The loop covers e.RowIndex up to e.RowIndex + e.RowCount - 1. Adding 3 rows at index 5
        /// handles rows 5, 6 and 7.
        /// </summary>
        private void dataGridview_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The one-click and doten buttons are enabled only when ProcedureTypeText is empty. A
            // row marked for the overnight close gets both disabled. Binding adds many rows in one
            // event, so each added row is set.
            for (int rowIndex = e.RowIndex; rowIndex < e.RowIndex + e.RowCount; rowIndex++)
            {
                // The null check comes first, so ToString is never called on a missing value.
                if (gridviewCustom1.dataGridview.Rows[rowIndex].Cells["ProcedureTypeText"].Value == null ||
                    gridviewCustom1.dataGridview.Rows[rowIndex].Cells["ProcedureTypeText"].Value.ToString() == string.Empty)
                {
                    if (_oneClickColumnButton != null)
                        ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[rowIndex].Cells[_oneClickColumnButton.Index])).Enabled = true;
                    if (_dotenColumnButton != null)
                        ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[rowIndex].Cells[_dotenColumnButton.Index])).Enabled = true;
                }
                else if (gridviewCustom1.dataGridview.Rows[rowIndex].Cells["ProcedureTypeText"].Value.ToString() != string.Empty)
                {
                    if (_oneClickColumnButton != null)
                        ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[rowIndex].Cells[_oneClickColumnButton.Index])).Enabled = false;
                    if (_dotenColumnButton != null)
                        ((DataGridViewCellCustomLeft)(gridviewCustom1.dataGridview.Rows[rowIndex].Cells[_dotenColumnButton.Index])).Enabled = false;
                }
            }
        }

        /// <summary>
        /// A key handled by the custom key-down logic runs the same updates as dataGridview_KeyUp.
        /// </summary>
        private void dataGridview_UserDefineKeyDown(object sender, EventArgs e)
        {
            #region custom project
            buttonStatus();
            setData4GDV2();
            buttonStatusDGV2();
            #endregion

        }

        /// <summary>
        /// Over the header of the one-click or doten column, the hint shows only inside a small
        /// box. That box is 18 pixels wide and starts 28 pixels in, or at 0 when both button
        /// columns exist. Vertically it runs from 5 pixels above the header's middle to 10 below
        /// it. With ColumnHeadersHeight 40, Y must lie strictly between 15 and 30. The coordinates
        /// are relative to the cell.
        /// </summary>
        private void dataGridview_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((_oneClickColumnButton != null && e.ColumnIndex == _oneClickColumnButton.Index) ||
                (_dotenColumnButton != null && e.ColumnIndex == _dotenColumnButton.Index))
            {
                if (e.RowIndex == -1 && m_enableTooltip)
                {
                    int _m = 28;
                    if (_dotenColumnButton != null && _oneClickColumnButton != null)
                        _m = 0;
                    if (e.X > _m && e.X < _m + 18 &&
                    e.Y > gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5 &&
                    e.Y < gridviewCustom1.dataGridview.ColumnHeadersHeight / 2 - 5 + 15)
                    {
                        // The same batch-modify text is also set as the standing tooltip of both
                        // grids' image buttons.
                        string strTips = m_rm.GetString("HRSFX021001Command.BatchModifyCommand", _culInfo);
                        toolTip1.SetToolTip(gridviewCustom1.imagebutton, m_rm.GetString("HRSFX021001Command.BatchModifyCommand", _culInfo));
                        toolTip1.SetToolTip(gridviewCustom2.imagebutton, m_rm.GetString("HRSFX021001Command.BatchModifyCommand", _culInfo));
                        // The hint is placed at the cursor's hot spot plus 20 pixels down,
                        // relative to the grid, and stays for 5000 ms. m_bShowToolTip stops it
                        // from being shown again on every mouse move.
                        int iPoint_x = Cursor.Current.HotSpot.X;
                        int iPoint_y = Cursor.Current.HotSpot.Y;
                        if (!m_bShowToolTip)
                        {
                            toolTip1.Show(strTips, gridviewCustom1.dataGridview, iPoint_x, iPoint_y + 20, 5000);
                            m_bShowToolTip = true;
                        }

                    }
                    else
                    {
                        toolTip1.Hide(gridviewCustom1.dataGridview);
                        m_bShowToolTip = false;
                    }
                }
            }
            else
            {
                // When neither button column exists, the checkbox header shows the hint instead.
                // Any other cell hides it.
                if (e.RowIndex == -1 && e.ColumnIndex == 0 && m_enableTooltip && _oneClickColumnButton == null && _dotenColumnButton == null)
                {
                    string strTips = m_rm.GetString("HRSFX021001Command.BatchModifyCommand", _culInfo);
                    int iPoint_x = Cursor.Current.HotSpot.X;
                    int iPoint_y = Cursor.Current.HotSpot.Y;
                    if (!m_bShowToolTip)
                    {
                        toolTip1.Show(strTips, gridviewCustom1.dataGridview, iPoint_x, iPoint_y + 20, 5000);
                        m_bShowToolTip = true;
                    }
                }
                else
                {
                    toolTip1.Hide(gridviewCustom1.dataGridview);
                    m_bShowToolTip = false;
                }
            }
        }

        /// <summary>
        /// The hint is hidden only when the pointer leaves the checkbox header while tooltips are
        /// enabled.
        /// </summary>
        private void dataGridview_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0 && m_enableTooltip)
            {
                toolTip1.Hide(gridviewCustom1.dataGridview);
                m_bShowToolTip = false;
            }
        }

        /// <summary>
        /// This is the second grid's counterpart of dataGridview_CellMouseLeave. It hides the hint
        /// and clears m_bShowToolTip1.
        /// </summary>
        private void dataGridview_CellMouseLeave1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 0 && m_enableTooltip)
            {
                toolTip1.Hide(gridviewCustom2.dataGridview);
                m_bShowToolTip1 = false;
            }
        }

        private void gridviewCustom1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Adds one column of the position grid, bound to the table column of the same name.
        /// Hidden columns only carry values for the code that reads cells by name or index.
        /// </summary>
        private DataGridViewColumn AddPositionColumn(DataGridViewColumn column, string name, string headerText, int width, DataGridViewContentAlignment alignment, string format, bool visible)
        {
            // DataPropertyName equals Name, so each name must match a column of the bound table,
            // or the column stays empty. When format is null, the default format is kept.
            // Programmatic SortMode means header clicks never sort on their own, and any sorting
            // is left to code. The column is returned so that callers can style it further.
            column.Name = name;
            column.DataPropertyName = name;
            column.HeaderText = headerText;
            column.Width = width;
            column.DefaultCellStyle.Alignment = alignment;
            if (format != null)
            {
                column.DefaultCellStyle.Format = format;
            }
            column.Visible = visible;
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            gridviewCustom1.dataGridview.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Selects every row whose bound chk is true. Rows that are not bound to a
        /// DataRowView are skipped, and rows already selected stay selected.
        /// </summary>
        private void SetSelectedForCheckedPosition()
        {
            // row["chk"].Equals(true) holds only for a boxed true, so false or DBNull leave the
            // row as it is. Rows are never deselected here.
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                var row = gridviewCustom1.dataGridview.Rows[i].DataBoundItem as DataRowView;
                if (row != null && row["chk"].Equals(true))
                {
                    gridviewCustom1.dataGridview.Rows[i].Selected = true;
                }
            }
        }

        /// <summary>
        /// m_CheckBoxClickComment is cleared first. When isKeepCurrentCell is set, the current cell
        /// is assigned again before the selection changes, so SelectAll or ClearSelection has the
        /// last word on which rows are selected. A null current cell or a failed assignment is
        /// caught and ignored, and the selection step still runs.
        /// </summary>
        private void SetSelectionValueForAllPosition(bool value, bool isKeepCurrentCell)
        {
            m_CheckBoxClickComment = false;
            if (isKeepCurrentCell)
            {
                DataGridViewCell cell = gridviewCustom1.dataGridview.CurrentCell;

                try
                {
                    //20121102_#424519行追加時に最初のセル(右詰め）がくらくなるの修正
                    if (cell.ColumnIndex == 0 && cell.RowIndex == 0)
                    {
                        // When the current cell is the first row's checkbox, it moves to
                        // SymbolText in that row, so that cell is not left as
                        // current.
                        gridviewCustom1.dataGridview.CurrentCell = gridviewCustom1.dataGridview.Rows[0].Cells["SymbolText"];
                    }
                    else
                    {
                        gridviewCustom1.dataGridview.CurrentCell = cell;
                    }
                }
                catch { }

            }



            // true selects every cell or row the grid allows to be selected, and false clears the
            // whole selection.
            if (value)
            {
                gridviewCustom1.dataGridview.SelectAll();
            }
            else
            {
                gridviewCustom1.dataGridview.ClearSelection();
            }
        }


    }
}
