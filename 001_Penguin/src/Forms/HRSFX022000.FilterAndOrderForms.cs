/*
 * Builds the localized filter combo boxes for an order list, filters the list on the selected
 * values, and opens the change and cancel order dialogs for the chosen grid rows. Each combo is
 * bound to a small Value/Text DataTable whose first row has value 0 and means "no restriction".
 * Filter turns the four selections into one DataTable.Select expression over dtData, copies the
 * matches newest first into dtTemp, then resets grid row heights and calls ApplySetting. The
 * currency pair list is built once and later patched by comparing hLst_CurrencyList with a saved
 * snapshot. Column order and visibility come from a string collection of column names applied
 * through PassData.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Languages;
using Penguin.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;
using ColorManager = Penguin.AppCode.ThemeManager;

using Penguin.AppCode.ViewModels.HRSFX022000;

namespace Penguin.Forms
{
    public partial class HRSFX022000 : MDIForm
    {
        #region "Public"
        #region "FormLoad"

        /// <summary>
        /// Order type
        /// </summary>
        private void InitOrderTypeComboBox()
        {
            // create data table
            DataTable _datatable = new DataTable();
            // Both columns are untyped, so the values are stored as strings; Filter reads them
            // back through int.Parse on SelectedValue.
            _datatable.Columns.Add("Value");
            _datatable.Columns.Add("Text");

            //add indexing 0 data.
            DataRow _datarow = _datatable.NewRow();
            _datarow["Text"] = rm.GetString("ALL", _culInfo);
            // Filter treats selected index 0 as "no restriction" on the order method column rather
            // than matching value 0.
            _datarow["Value"] = 0;

            _datatable.Rows.Add(_datarow);

            //// Add indexing 1 data for Limit-order.
            _datarow = _datatable.NewRow();
            // Filter compares the selected value's string form with ORDER_TYPE_1_VALUE. Any other
            // non-zero choice, including this stop-order row's ORDER_TYPE_3_VALUE, becomes "order
            // method is not ORDER_TYPE_1_VALUE" rather than an equality test.
            _datarow["Value"] = ORDER_TYPE_1_VALUE;
            _datarow["Text"] = rm.GetString("LIMIT_ORDER", _culInfo);
            _datatable.Rows.Add(_datarow);

            //// Add indexing 2 data for Stop-order.
            _datarow = _datatable.NewRow();
            _datarow["Value"] = ORDER_TYPE_3_VALUE;
            _datarow["Text"] = rm.GetString("STOP_ORDER", _culInfo);
            _datatable.Rows.Add(_datarow);

            // Display data 
            cboOrderType.DataSource = _datatable;
            cboOrderType.DisplayMember = "Text";
            cboOrderType.ValueMember = "Value";
            // Starts on "All", so the first filter pass applies no order type restriction.
            cboOrderType.SelectedIndex = 0;
            this.HRSFX022000ToolTip.SetToolTip(this.cboOrderType, rm.GetString("CB_ORDER_TYPE_SHOW_TOOLTIP", _culInfo));

        }

        /// <summary>
        /// CurrencyPair type
        /// </summary>
        private void InitCurrencyPairComboBox()
        {
            // Set only when the key set of hLst_CurrencyList differs from the snapshot in
            // hLst_CurrencyList_Old; it decides whether an existing dtCurrencyPair is patched
            // below. When hLst_CurrencyList is null it stays false and the table is left as it is.
            bool isUpdateCurrencyPair = false;
            if (hLst_CurrencyList != null)
            {
                if (hLst_CurrencyList_Old != null)
                {
                    // A different entry count counts as a change. The snapshot is replaced with a
                    // fresh Hashtable copy, so later edits to the live table do not show up in it.
                    if (hLst_CurrencyList.Count != hLst_CurrencyList_Old.Count)
                    {
                        isUpdateCurrencyPair = true;
                        hLst_CurrencyList_Old.Clear();
                        hLst_CurrencyList_Old = new Hashtable(hLst_CurrencyList);
                    }
                    else
                    {
                        // With equal counts, each live key is looked up in the snapshot and a
                        // missing key (null entry) marks a change. A changed value under a key
                        // that is already present does not set the flag.
                        for (int i = 0; i < hLst_CurrencyList.Count; i++)
                        {
                            foreach (var key in hLst_CurrencyList.Keys)
                            {
                                if (hLst_CurrencyList_Old[key] == null)
                                {
                                    isUpdateCurrencyPair = true;
                                    hLst_CurrencyList_Old.Clear();
                                    hLst_CurrencyList_Old = new Hashtable(hLst_CurrencyList);
                                    break;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // First call with a list: take the snapshot and force a refresh.
                    hLst_CurrencyList_Old = new Hashtable(hLst_CurrencyList);
                    isUpdateCurrencyPair = true;
                }
            }
            // First build. Later calls keep this table and its current selection and only patch
            // its rows.
            if (dtCurrencyPair == null)
            {
                dtCurrencyPair = new DataTable();
                // The value column is typed int, so the row value strings below are converted on
                // insert and the sort orders numerically.
                dtCurrencyPair.Columns.Add(Code.CURRENCY_PAIR_VALUE, typeof(int));
                dtCurrencyPair.Columns.Add(Code.CURRENCY_PAIR_TEXT);
                //add indexing 0 data.
                DataRow _datarow = dtCurrencyPair.NewRow();
                _datarow[Code.CURRENCY_PAIR_TEXT] = rm.GetString("ALL", _culInfo);
                _datarow[Code.CURRENCY_PAIR_VALUE] = 0;
                dtCurrencyPair.Rows.Add(_datarow);
                //Add Row for CurrencyPair
                if (hLst_CurrencyList != null && hLst_CurrencyList.Count > 0)
                {
                    // Hashtable enumeration order is not defined, so rows are added in arbitrary
                    // order and put in order by the view sort below. Each key is the display text
                    // and its value is the pair code.
                    foreach (var key in hLst_CurrencyList.Keys)
                    {
                        DataRow datarow = dtCurrencyPair.NewRow();
                        datarow[Code.CURRENCY_PAIR_VALUE] = hLst_CurrencyList[key].ToString();
                        datarow[Code.CURRENCY_PAIR_TEXT] = key;
                        dtCurrencyPair.Rows.Add(datarow);
                    }
                }
                // The combo binds through the default view, so this sort lists pairs by numeric
                // code, with code 0 ("All") ahead of any positive code.
                dtCurrencyPair.DefaultView.Sort = Code.CURRENCY_PAIR_VALUE;
                cboCurrencyPair.DataSource = dtCurrencyPair; 
                cboCurrencyPair.DisplayMember = Code.CURRENCY_PAIR_TEXT;
                cboCurrencyPair.ValueMember = Code.CURRENCY_PAIR_VALUE;
                // Index 0 is the first row of the sorted view, and Filter treats index 0 as "All".
                cboCurrencyPair.SelectedIndex = 0;
            }
            else
            {
                // Only a changed key set patches the rows. Otherwise the bound rows and the user's
                // selection stay as they are.
                if (isUpdateCurrencyPair)
                {
                    if (hLst_CurrencyList != null && hLst_CurrencyList.Count > 0)
                    {
                        // Walks backwards so RemoveAt does not shift rows that are still to be
                        // checked. The "0" row is always kept, and every other row is dropped when
                        // its code is absent from lstCurrencyList.
                        for (int i = dtCurrencyPair.Rows.Count - 1; i >= 0; i--)
                        {
                            if (!dtCurrencyPair.Rows[i][Code.CURRENCY_PAIR_VALUE].ToString().Equals("0"))//not all
                            {
                                if (!lstCurrencyList.Contains(dtCurrencyPair.Rows[i][Code.CURRENCY_PAIR_VALUE].ToString()))
                                {
                                    dtCurrencyPair.Rows.RemoveAt(i);
                                }
                            }
                        }
                        // Adds each code that has no row yet. Example: rows hold 0, 1 and 3, and
                        // the list brings code 5. At j=2, the last row, nothing has matched, so a
                        // row for 5 is added. Rows.Count becomes 4, j=3 reaches the new row, it
                        // matches, and the loop breaks.
                        foreach (var key in hLst_CurrencyList.Keys)
                        {
                            for (int j = 0; j < dtCurrencyPair.Rows.Count; j++)
                            {
                                if(hLst_CurrencyList[key].ToString().Equals(dtCurrencyPair.Rows[j][Code.CURRENCY_PAIR_VALUE].ToString()))
                                {
                                    break;
                                }
                                else
                                {
                                    if(j == dtCurrencyPair.Rows.Count - 1)
                                    {
                                        DataRow datarow = dtCurrencyPair.NewRow();
                                        datarow[Code.CURRENCY_PAIR_VALUE] = hLst_CurrencyList[key].ToString();
                                        datarow[Code.CURRENCY_PAIR_TEXT] = key;
                                        dtCurrencyPair.Rows.Add(datarow);
                                    }
                                }
                            }
                           
                        }
                    }
                    else if (hLst_CurrencyList != null && hLst_CurrencyList.Count == 0)
                    {
                        // An empty list strips the table down to the "All" row.
                        for (int i = dtCurrencyPair.Rows.Count - 1; i >= 0; i--)
                        {
                            if (!dtCurrencyPair.Rows[i][Code.CURRENCY_PAIR_VALUE].ToString().Equals("0"))//not all
                            {
                                dtCurrencyPair.Rows.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            // The tooltip is set on every call, whichever path was taken above.
            this.HRSFX022000ToolTip.SetToolTip(this.cboCurrencyPair, rm.GetString("CB_CURRENCY_PAIR_SHOW_TOOLTIP", _culInfo));
        }

        public void ShowTopMost()
        {
            // Only sets the control panel's IsTopMost flag.
            this.mdiControlPanel1.IsTopMost = true;
        }
        /// <summary>
        /// SellBuy type
        /// </summary>
        private void InitSellBuyTypeComboBox()
        {
            // create data table
            DataTable _datatable = new DataTable();
            _datatable.Columns.Add("Value");
            _datatable.Columns.Add("Text");

            //add indexing 0 data.
            DataRow _datarow = _datatable.NewRow();
            _datarow["Text"] = rm.GetString("ALL", _culInfo);
            _datarow["Value"] = 0;
            _datatable.Rows.Add(_datarow);

            //add indexing 1 data
            for (int i = 1; i <= 2; i++)
            {
                if (i == 1)
                {
                    _datarow = _datatable.NewRow();
                    _datarow["Value"] = 2;
                    _datarow["Text"] = rm.GetString("name_tabOptionSellOrder", _culInfo);
                    _datatable.Rows.Add(_datarow);
                }
                else if (i == 2)
                {
                    _datarow = _datatable.NewRow();
                    _datarow["Value"] = 1;
                    _datarow["Text"] = rm.GetString("name_tabOptionBuyOrder", _culInfo);
                    _datatable.Rows.Add(_datarow);
                }
            }
            cboSellType.DataSource = _datatable;
            cboSellType.DisplayMember = "Text";
            cboSellType.ValueMember = "Value";
            cboSellType.SelectedIndex = 0;
            this.HRSFX022000ToolTip.SetToolTip(this.cboSellType, rm.GetString("CB_SELL_TYPE_SHOW_TOOLTIP", _culInfo));
        }

        /// <summary>
        /// ExecutionCondition type
        /// </summary>
        private void InitExecutionConditionComboBox()
        {
            // create data table
            DataTable _datatable = new DataTable();
            _datatable.Columns.Add("Value");
            _datatable.Columns.Add("Text");

            //add indexing 0 data.
            DataRow _datarow = _datatable.NewRow();
            // Row 0 uses its own resource text, but Filter still treats index 0 as "no
            // restriction".
            _datarow["Text"] = rm.GetString("API_EXCEUTION_CONDITION_0", _culInfo);
            _datarow["Value"] = 0;
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 2;
            _datarow["Text"] = rm.GetString("API_EXCEUTION_CONDITION_2", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 3;
            _datarow["Text"] = rm.GetString("API_getExecTypeList3", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 9;
            _datarow["Text"] = rm.GetString("API_EXCEUTION_CONDITION_9", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 10;
            _datarow["Text"] = rm.GetString("API_EXCEUTION_CONDITION_10", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 11;
            _datarow["Text"] = rm.GetString("API_CONTRACT_PERIOD_11", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 12;
            _datarow["Text"] = rm.GetString("API_getExecTypeList12", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 14;
            _datarow["Text"] = rm.GetString("API_getExecTypeList14", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 15;
            _datarow["Text"] = rm.GetString("API_getExecTypeList15", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 16;
            _datarow["Text"] = rm.GetString("API_getExecTypeList16", _culInfo);
            _datatable.Rows.Add(_datarow);

            //add indexing 17 data
            _datarow = _datatable.NewRow();
            // CallChangeOrderForm checks for execution condition 17 before opening the change
            // dialog.
            _datarow["Value"] = 17;
            _datarow["Text"] = rm.GetString("API_BIDASK", _culInfo);
            _datatable.Rows.Add(_datarow);

            _datarow = _datatable.NewRow();
            _datarow["Value"] = 18;
            _datarow["Text"] = rm.GetString("API_LASTPRICE", _culInfo);
            _datatable.Rows.Add(_datarow);

            // Display data 
            cboExecutionCondition.DataSource = _datatable;
            cboExecutionCondition.DisplayMember = "Text";
            cboExecutionCondition.ValueMember = "Value";
            cboExecutionCondition.SelectedIndex = 0;
            this.HRSFX022000ToolTip.SetToolTip(this.cboExecutionCondition, rm.GetString("CB_EXECUTION_CONDITION_SHOW_TOOLTIP", _culInfo));
        }
        #endregion "FormLoad"

        #region "Filter"

        /// <summary>
        /// 絞り込む
        /// </summary>
        private void Filter()
        {
            // No currency pair selected (index -1, for example after the bound rows changed) falls
            // back to "All" before the guard below.
            if (this.cboCurrencyPair.SelectedIndex < 0)
            {
                this.cboCurrencyPair.SelectedIndex = 0;
            }
            // Nothing is filtered unless all four combos have a selection and dtData exists. The
            // flag reset and ApplySetting at the end still run when this guard fails.
            if (this.cboCurrencyPair.SelectedIndex >= 0 && this.cboOrderType.SelectedIndex >= 0 && this.cboSellType.SelectedIndex >= 0 && this.cboExecutionCondition.SelectedIndex >= 0 && this.dtData != null)
            {
                DataRow[] rows;
                // The query is rebuilt only when bClickFilter is set. Otherwise the previous
                // strQuery is reused against the current dtData, so the last applied filter
                // persists across calls.
                if (this.bClickFilter)
                {
                    // Example: pair code 5, order type All, Sell (2), execution All gives
                    // "CURRENCY_PAIR_CODE = 5" + joiner + "[ORDER_METHOD] <> 0" + joiner +
                    // "[SELLBUY_TYPE] = 2" + joiner + "[EXECUTION_CONDITION] <> 0".
                    this.strQuery = string.Empty;
                    int _Value0 = 0;
                    int _Value1 = 0;
                    int _Value2 = 0;
                    int _Value3 = 0;

                    //check value
                    if (cboCurrencyPair.SelectedIndex != 0)
                    {
                        // Decided by index, not value: index 0 is taken as "All" without reading
                        // SelectedValue.
                        _Value0 = int.Parse(cboCurrencyPair.SelectedValue.ToString());
                    }
                    else
                    {
                        _Value0 = 0;
                    }

                    if (cboOrderType.SelectedIndex != 0)
                    {
                        _Value1 = int.Parse(cboOrderType.SelectedValue.ToString());
                    }
                    else
                    {
                        _Value1 = 0;
                    }

                    if (cboSellType.SelectedIndex != 0)
                    {
                        _Value2 = int.Parse(cboSellType.SelectedValue.ToString());
                    }
                    else
                    {
                        _Value2 = 0;
                    }

                    if (cboExecutionCondition.SelectedIndex != 0)
                    {
                        _Value3 = int.Parse(cboExecutionCondition.SelectedValue.ToString());
                    }
                    else
                    {
                        _Value3 = 0;
                    }


                    //start get value of columns
                    if (_Value0 != 0)
                    {
                        // Code.COLUMN_VALUE_FILTER follows each of the first three clauses so that
                        // the four conditions form one Select expression. The last clause has no
                        // joiner.
                        strQuery += Code.CURRENCY_PAIR_CODE + " = " + _Value0.ToString() + Code.COLUMN_VALUE_FILTER;
                    }
                    else
                    {
                        // "All" (0) keeps every row, as the order type's "All" below does.
                        strQuery += Code.CURRENCY_PAIR_CODE + " <> " + _Value0.ToString() + Code.COLUMN_VALUE_FILTER;
                    }

                    if (_Value1 != 0)
                    {
                    // The left side is an int turned into a string and the right side is the
                    // string constant. Any non-matching type choice goes to the exclusion branch
                    // below.
                    if (_Value1.ToString().Equals(ORDER_TYPE_1_VALUE))
                    {
                            strQuery += " [" + OrderList_DataGridView_Meta.ORDER_METHOD + "] = " + _Value1.ToString() + Code.COLUMN_VALUE_FILTER;
                    }
                    else
                    {
                        // The constant is parsed back to int so the clause compares with a number,
                        // matching the other clauses.
                        strQuery += " [" + OrderList_DataGridView_Meta.ORDER_METHOD + "] <> " + int.Parse(ORDER_TYPE_1_VALUE) + Code.COLUMN_VALUE_FILTER;
                    }
                }
                    else
                    {
                        strQuery += " [" + OrderList_DataGridView_Meta.ORDER_METHOD + "] <> " + _Value1.ToString() + Code.COLUMN_VALUE_FILTER;
                    }

                    if (_Value2 != 0)
                    {
                        strQuery += " [" + OrderList_DataGridView_Meta.SELLBUY_TYPE + "] = " + _Value2.ToString() + Code.COLUMN_VALUE_FILTER;
                    }
                    else
                    {
                        strQuery += " [" + OrderList_DataGridView_Meta.SELLBUY_TYPE + "] <> " + _Value2.ToString() + Code.COLUMN_VALUE_FILTER;
                    }

                    if (_Value3 != 0)
                    {
                        // Final clause, so no joiner follows it.
                        strQuery += " [" + OrderList_DataGridView_Meta.EXECUTION_CONDITION + "] = " + _Value3.ToString();
                    }
                    else
                    {
                        strQuery += " [" + OrderList_DataGridView_Meta.EXECUTION_CONDITION + "] <> " + _Value3.ToString();
                    }
                }
                //filter
                rows = this.dtData.Select(this.strQuery, OrderList_DataGridView_Meta.ORDER_RECIEVED_DATE + " DESC");

                //clear datatable
                this.dtTemp.Rows.Clear();

                //adding rows to datatable
                if (rows != null && rows.Length > 0)
                {
                    // Matching rows come back sorted by ORDER_RECIEVED_DATE descending. dtTemp was
                    // cleared just before this, so it ends up holding only the current matches,
                    // newest first. ImportRow copies each row into dtTemp.
                    foreach (DataRow row in rows)
                    {
                        this.dtTemp.ImportRow(row);
                    }
                }

                // Freeze CHECK_COLUMN_NAME
                this.gridviewCustom1.dataGridview.Columns[0].Frozen = true;

                // Colors are set on the cell template, so they apply to cells that the column
                // creates from it.
                this.gridviewCustom1.dataGridview.Columns[Code.CURRENCY_PAIR_NAME].CellTemplate.Style.ForeColor = this.currencyPairsTextColor;
                this.gridviewCustom1.dataGridview.Columns[Code.CURRENCY_PAIR_NAME].CellTemplate.Style.SelectionForeColor = ColorManager.Instance().SellBuyType_1_Color;
                    
                this.setCheckboxHeaderComment();

                //get height of font for set height of rows and header
                this.iFontHeight = CommonUtility.GetFontHeight();
                // Header height is always font height + 10. Rows are resized only when there are
                // any, for example 22 pixels each for a 12 pixel font.
                if (this.gridviewCustom1.dataGridview.Rows.Count > 0)
                {
                    this.gridviewCustom1.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
                    for (int k = 0; k < this.gridviewCustom1.dataGridview.Rows.Count; k++)
                    {
                        this.gridviewCustom1.dataGridview.Rows[k].Height = this.iFontHeight + 10;
                    }
                }
                else
                {
                    this.gridviewCustom1.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
                }
            }
            // Cleared on every call, so the next call reuses strQuery unless the flag is set
            // again.
            this.bClickFilter = false;

            // Runs whether or not the guard above passed.
            ApplySetting();
        }


        /// <summary>
        /// set height of cell for datagridview
        /// </summary>
        private void SetHeightCellDataGrid()
        {
            // Thiết lập chiều cao cho các cell trong datagridview
            this.iFontHeight = CommonUtility.GetFontHeight();
            // Same sizing rule as in Filter: font height + 10. For example, a font height of 14
            // gives 24 pixel rows and header.
            if (this.gridviewCustom1.dataGridview.Rows.Count > 0)
            {
                this.gridviewCustom1.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
                for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
                {
                    this.gridviewCustom1.dataGridview.Rows[i].Height = this.iFontHeight + 10;
                }
            }
            else
            {
                this.gridviewCustom1.dataGridview.ColumnHeadersHeight = this.iFontHeight + 10;
            }
        }

        #endregion "Filter"

        #region "Button"

        /// <summary>
        /// Init button
        /// </summary>
        private void InitButton()
        {
            // Cancel and change start disabled below, before any row is selected.
            btnCancelOrder.Text = rm.GetString("BUTTON_NO_CANCEL_LINE", _culInfo);
            btnChangeOrder.Text = rm.GetString("BUTTON_CHANGE_ORDER", _culInfo);
            btnChangeOrder.EnableFocus = true;
            this.HRSFX022000ToolTip.SetToolTip(this.btnCancelOrder, rm.GetString("BUTTON_CANCEL_ORDER_TOOLTIPS", _culInfo));
            this.HRSFX022000ToolTip.SetToolTip(this.btnChangeOrder, rm.GetString("HRSFX022000_CHANGE_TOOLTIP", _culInfo));
            this.HRSFX022000ToolTip.SetToolTip(btnArrow, rm.GetString("BUTTON_CANCEL_ORDER_TOOLTIPS", _culInfo));

            btnCancelOrder.Enabled = false;
            btnChangeOrder.Enabled = false;
            // Removing the facing borders makes the cancel button and the arrow button look like
            // one split button.
            btnCancelOrder.NoneBorderRight = true;
            btnArrow.NoneBorderLeft = true;

            btnCancelOrder.EnableFocus = true;

            // Only the blue theme gets the blue image set. Every other theme uses the white set.
            if (_theme == ThemeManager.BLUE)
            {
                btnArrow.BackgroundImageNormal = Resources.button_bg_blue;
                btnArrow.BackgroundImageClick = Resources.buttonClick_bg_blue;
                btnArrow.Image = Resources.down_blue;
                btnArrow.ImageDisabled = Resources.down_disable_blue;
            }
            else
            {
                btnArrow.BackgroundImageNormal = Resources.button_bg_white;
                btnArrow.BackgroundImageClick = Resources.buttonClick_bg_white;
                btnArrow.Image = Resources.down_white;
                btnArrow.ImageDisabled = Resources.down_disable_white;
            }

            btnArrow.BorderColor = ColorManager.Instance().Seperate_Line_Color;
        }
        
        private void ProcessMouseEnterButton()
        {
            // Turning Active off and on again resets the shared tooltip so it can show for the
            // button just entered.
            if (this.bEnableToolTip)
            {
                this.HRSFX022000ToolTip.Active = false;
                this.HRSFX022000ToolTip.Active = true;
            }
        }
        #endregion "Button"

        #region "Menustrip"

        /// <summary>
        /// Init menu strip
        /// </summary>
        private void InitMenuStrip()
        {
            // Menu order is fixed: index 0 is the single cancel item, 1 is a separator and 2 is
            // the group cancel item. The Enabled checks below rely on these indexes.
            ToolStripMenuItem _subMenuItem = new ToolStripMenuItem(rm.GetString("API_MENU_NO_CANCEL", _culInfo));
            ToolStripMenuItem _subMenuItem2 = new ToolStripMenuItem(rm.GetString("API_MENU_GROUP_CANCEL", _culInfo));
            _subMenuItem.ToolTipText = rm.GetString("BUTTON_NO_CANCEL_LINE_TOOLTIP", _culInfo);
            _subMenuItem2.ToolTipText = rm.GetString("BUTTON_MENUSTRIP_CANCEL_ORDER_TOOLTIP", _culInfo);

            _subMenuItem.Click += mnbtnCancelOrder_menuButton1_Click;
            _subMenuItem2.Click += mnbtnCancelOrder_menuButton2_Click;

            contextMenuStrip1.Items.Add(_subMenuItem);
            contextMenuStrip1.Items.Add(new ToolStripSeparator());
            contextMenuStrip1.Items.Add(_subMenuItem2);
            // Only the single cancel item depends on the selection. The group cancel item stays
            // enabled as created.
            if (this.gridviewCustom1.dataGridview.SelectedRows.Count == 0)
            {
                contextMenuStrip1.Items[0].Enabled = false;
            }
            else if (this.gridviewCustom1.dataGridview.SelectedRows.Count >= 1)
            {
                contextMenuStrip1.Items[0].Enabled = true;
            }
        }

        private void CallChangeOrderForm(int _rowindex)
        {
            // A negative row index means "use the first selected grid row". With no selected row
            // the result is null, both checks below stay false, and null is passed to the order
            // dialog.
            ChangeOrderParas _data = (_rowindex < 0) ? this.sendLineCheckToChangeOrderScreen() : this.sendLineCheckToChangeOrderScreen(_rowindex);
            bool isCheckActiveRateOrder = false;
            bool isCheckRepeatIntevalFlag = false;
            // One pass over every order in the group sets two flags: whether any order repeats and
            // whether any uses execution condition 17.
            if (_data != null)
            {
                for (int i = 0; i < _data.ListOrderParas.Count; i++)
                {
                    if (_data.ListOrderParas[i].repeatInteval == Code.ORDER_REPEAT_INTEVAL_FLAG)
                    {
                        isCheckRepeatIntevalFlag = true;
                    }
                    if (_data.ListOrderParas[i].executionCondition == 17)
                    {
                        isCheckActiveRateOrder = true;
                    }
                }
            }
            if (isCheckActiveRateOrder)
            {
                // When the operation setting BidAskStop is 2, a group containing a condition 17
                // order gets an error message and no dialog opens.
                if (OperationSetting.Instance().BidAskStop == 2)
                {
                    ResourceManager _rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(_rm.GetString("API_BIDASK_OPERATION_SETTING", this.Culture), CommonFunction.TITLE_DIALOG_ERRORS, string.Format(_rm.GetString("API_BIDASK_OPERATION_SETTING_MSG", this.Culture), Environment.NewLine), this);
                    return;
                }
            }
            // Groups with no repeating order open HRSFX061000. Groups with any repeating order
            // open HRSFX069000_Change.
            if (isCheckRepeatIntevalFlag == false)
            {
                HRSFX061000 frmOrderOrder = new HRSFX061000(_data);
                // An attached form is owned by the workspace's parent, and a detached one by this
                // form itself.
                if (this._isAttached)
                {
                    frmOrderOrder.Owner = Workspace.Parent;
                }
                else
                {
                    frmOrderOrder.Owner = this;
                }
                // Manual positioning lets the computed location take effect, centering the dialog
                // on this form.
                frmOrderOrder.StartPosition = FormStartPosition.Manual;
                frmOrderOrder.Location = CommonUtility.GetCenterLocation(this, frmOrderOrder.Bounds);
                HRSFX061000.ShowInstance(frmOrderOrder);
            }
            else
            {
                HRSFX069000_Change frmOrderOrder = new HRSFX069000_Change(_data);
                if (this._isAttached)
                {
                    frmOrderOrder.Owner = Workspace.Parent;
                }
                else
                {
                    frmOrderOrder.Owner = this;
                }
                frmOrderOrder.StartPosition = FormStartPosition.Manual;
                frmOrderOrder.Location = CommonUtility.GetCenterLocation(this, frmOrderOrder.Bounds);
                HRSFX069000_Change.ShowInstance(frmOrderOrder);
            }
        }

        /// <summary>
        /// Open Cancel form.
        /// </summary>
        private void CallCancelOrderForm()
        {
            // 選択された行の取得
            DataTable dtCancel = dtData.Clone();
            // Collects the order IDs of selected grid rows from cell 1. They are compared as
            // strings with dtData's order ID column.
            ArrayList lstOrderIDSelect = new ArrayList();
            for (int i = 0; i < gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                if (gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    lstOrderIDSelect.Add(gridviewCustom1.dataGridview.Rows[i].Cells[1].Value.ToString()); 
                }
            }
            // Copies the matching rows from dtData, not from the filtered grid. dtCancel is a
            // schema-only clone, so it holds exactly the selected orders, in dtData order.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                if (lstOrderIDSelect.Contains(dtData.Rows[i][Code.COLUMNS_NAME_ORDER_ID].ToString()))
                {
                    DataRow dr = dtData.Rows[i];
                    dtCancel.ImportRow(dr);
                }
            }

            // The cancel dialog receives its own table of the selected rows.
            HRSFX062000 frmOrderCancel = new HRSFX062000(dtCancel);

            if (this._isAttached)
            {
                frmOrderCancel.Owner = Workspace.Parent;
            }
            else
            {
                frmOrderCancel.Owner = this;
            }
            frmOrderCancel.StartPosition = FormStartPosition.Manual;
            // Kept out of the taskbar, unlike the change dialogs above.
            frmOrderCancel.ShowInTaskbar = false;
            frmOrderCancel.Location = CommonUtility.GetCenterLocation(this, frmOrderCancel.Bounds);
            HRSFX062000.ShowInstance(frmOrderCancel);
        }

        #endregion "Menustrip"

        #region "datasetting"

        /// <summary>
        /// 一覧カラム設定
        /// </summary>
        /// <param name="_isChange">変更の有無</param>
        private void PassData(bool _isChange, int _displayCnt, System.Collections.Specialized.StringCollection _sender, bool _isCheck)
        {
            // Column layout changes only when _isChange is true. Column 0's visibility and bCheck
            // are set on every call.
            if (_isChange)
            {
                this.iDisplayColumn = _displayCnt;
                this.strLst_collection = _sender;
                // Display indexes start at 1 and are assigned in collection order. Example: names
                // [A, B, C] with _displayCnt 2 give A at 1 and visible, B at 2 and visible, C at 3
                // and hidden.
                int displayIndex = 1;
                for (int i = 0; i < this.gridviewCustom1.dataGridview.Columns.Count; i++)
                {
                    if (i < this.strLst_collection.Count)
                    {
                        // Entries containing the check column's name are mapped to that column
                        // directly rather than looked up by the trimmed entry.
                        if (!this.strLst_collection[i].Contains(Code.DG_CHECK_COLUMN_NAME))
                        {
                            this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i].ToString().Trim()].DisplayIndex = displayIndex;
                            // Visibility depends on the entry's position in the collection: the
                            // first iDisplayColumn entries are shown.
                            if (i < this.iDisplayColumn)
                            {
                                this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i].ToString().Trim()].Visible = true;
                            }
                            else
                            {
                                this.gridviewCustom1.dataGridview.Columns[this.strLst_collection[i].ToString().Trim()].Visible = false;
                            }
                        }
                        else
                        {
                            // Sort icon header of check
                            this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].DisplayIndex = displayIndex;
                            if (i < this.iDisplayColumn)
                            {
                                this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].Visible = true;
                            }
                            else
                            {
                                this.gridviewCustom1.dataGridview.Columns[Code.DG_CHECK_COLUMN_NAME].Visible = false;
                            }
                        }
                        displayIndex++;
                    }
                }
                // With no current cell, the first row's check cell becomes current. Making it
                // current selects it, so the selection is cleared right after.
                if (this.gridviewCustom1.dataGridview.CurrentCell == null && this.gridviewCustom1.dataGridview.Rows.Count > 0)
                {
                    this.gridviewCustom1.dataGridview.CurrentCell = this.gridviewCustom1.dataGridview.Rows[0].Cells[Code.DG_CHECK_COLUMN_NAME];
                    this.gridviewCustom1.dataGridview.ClearSelection();
                }
                // Reapplies the saved selection after the layout change.
                this.Restore_Selection();
            }

            // Column 0 is shown or hidden according to _isCheck, independent of the name
            // collection.
            if (_isCheck)
            {
                if (this.gridviewCustom1.dataGridview.Columns.Count > 0)
                    this.gridviewCustom1.dataGridview.Columns[0].Visible = true;
            }
            else
            {
                if (this.gridviewCustom1.dataGridview.Columns.Count > 0)
                    this.gridviewCustom1.dataGridview.Columns[0].Visible = false;
            }
            this.bCheck = _isCheck;
            // Cleared after every settings pass.
            this.strLoadTime = string.Empty;
        }

        private void defaultColTbSetting()
        {
            // Default layout: column names from index 1 through NUMBER_COLUMN inclusive. Column 0
            // is skipped.
            this.strLst_collection = new System.Collections.Specialized.StringCollection();

            // Both branches add the column's own name, so the list mirrors the grid's column
            // order.
            for (int i = 1; i <= NUMBER_COLUMN; i++)
            {
                if (!this.gridviewCustom1.dataGridview.Columns[i].Name.Equals(Code.DG_CHECK_COLUMN_NAME))
                {
                    this.strLst_collection.Add(this.gridviewCustom1.dataGridview.Columns[i].Name);
                }
                else
                {
                    this.strLst_collection.Add(Code.DG_CHECK_COLUMN_NAME);
                }
            }
            // The display count equals the entry count, so every listed column is visible by
            // default.
            this.iDisplayColumn = this.strLst_collection.Count;
        }

        /// <summary>
        /// 注文変更情報送付
        /// </summary>
        private ChangeOrderParas sendLineCheckToChangeOrderScreen()
        {
            // get current rows are selected.
            for (int i = 0; i < this.gridviewCustom1.dataGridview.Rows.Count; i++)
            {
                // Uses only the first selected row in grid order and returns at once. Null is
                // returned when no row is selected.
                if (this.gridviewCustom1.dataGridview.Rows[i].Selected)
                {
                    string key = this.gridviewCustom1.dataGridview.Rows[i].Cells[Code.COLUMNS_NAME_ORDER_ID].Value.ToString();
                    List<OrderParas> listOrderParas = createOrderParas(key);
                    PositionParas positionParas = new PositionParas();
                    // Position data is filled in only when the row's order type is the in-position
                    // state, its position ID is non-empty and the position search results are
                    // loaded. Otherwise PositionParas keeps its default values.
                    if (this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.ORDER_TYPE].Value.ToString().Equals(((int)TradingView.STATE_CLASSIFICATION_IN_POSITION).ToString())//持高
                            && this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.POSITION_ID].Value.ToString() != string.Empty
                            && this.obj_Raw.InitPositionSearchService.PositiontSearchDtos != null)
                    {
                        for (int j = 0; j < this.obj_Raw.InitPositionSearchService.PositiontSearchDtos.Count; j++)
                        {
                            // Scans all loaded positions without stopping, so if several share the
                            // ID the last one wins.
                            if (this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId != null && this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId.Equals(this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.POSITION_ID].Value.ToString()))
                            {
                                positionParas.positionID = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId;
                                positionParas.remainLotNumber = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].ExitPossibleQty;
                                positionParas.dealingLotNumber = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionQty;
                                // The position's side is stored as text and parsed to int here, so
                                // a non-numeric side throws.
                                positionParas.sellBuyType = int.Parse(this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].Side);
                                positionParas.dealingPrice = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].ExecPrice;
                                positionParas.currencyPair = this.gridviewCustom1.dataGridview.Rows[i].Cells[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].Value.ToString();
                                positionParas.currencyPairCode = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].SymbolCode;
                            }
                        }
                    }
                    ChangeOrderParas orderParas = new ChangeOrderParas(positionParas, listOrderParas);
                    return orderParas;
                }
            }
            // No selected row was found.
            return null;
        }

        private ChangeOrderParas sendLineCheckToChangeOrderScreen(int _rowindex)
        {
            // Same as the parameterless overload but for a given row index, whether or not that
            // row is selected.
            string key = this.gridviewCustom1.dataGridview.Rows[_rowindex].Cells[Code.COLUMNS_NAME_ORDER_ID].Value.ToString();
            List<OrderParas> listOrderParas = createOrderParas(key);
            PositionParas positionParas = new PositionParas();
            if (this.gridviewCustom1.dataGridview.Rows[_rowindex].Cells[OrderList_DataGridView_Meta.ORDER_TYPE].Value.ToString().Equals(((int)TradingView.STATE_CLASSIFICATION_IN_POSITION).ToString())//持高
                            && this.gridviewCustom1.dataGridview.Rows[_rowindex].Cells[OrderList_DataGridView_Meta.POSITION_ID].Value.ToString() != string.Empty
                            && this.obj_Raw.InitPositionSearchService.PositiontSearchDtos != null)
            {
                for (int j = 0; j < this.obj_Raw.InitPositionSearchService.PositiontSearchDtos.Count; j++)
                {
                    if (this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId != null && this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId.Equals(this.gridviewCustom1.dataGridview.Rows[_rowindex].Cells[OrderList_DataGridView_Meta.POSITION_ID].Value.ToString()))
                    {
                        positionParas.positionID = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionId;
                        positionParas.remainLotNumber = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].ExitPossibleQty;
                        positionParas.dealingLotNumber = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].PositionQty;
                        positionParas.sellBuyType = int.Parse(this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].Side);
                        positionParas.dealingPrice = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].ExecPrice;
                        positionParas.currencyPair = this.gridviewCustom1.dataGridview.Rows[_rowindex].Cells[OrderList_DataGridView_Meta.TR_SYMBOL_TEXT].Value.ToString();
                        positionParas.currencyPairCode = this.obj_Raw.InitPositionSearchService.PositiontSearchDtos[j].SymbolCode;
                    }
                }
            }
            ChangeOrderParas orderParas = new ChangeOrderParas(positionParas, listOrderParas);
            return orderParas;
        }

        private List<OrderParas> createOrderParas(string orderId)
        {
            // FilterDataTable narrows dtData to the rows of this parent order before the group ID
            // check below.
            DataTable dataTable = FilterDataTable(orderId);
            List<OrderParas> listOrderParas = new List<OrderParas>();
            OrderParas orderParas = null;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Only rows whose group ID equals the order ID become entries. The list is empty
                // when none match.
                if (dataTable.Rows[i][Code.COLUMN_NAME_GROUP_ID].ToString().Equals(orderId))
                {
                    orderParas = new OrderParas();
                    orderParas.OrderID = orderId;
                    orderParas.OrderStatus = dataTable.Rows[i][Code.COL_ORDER_STATUS].ToString();
                    orderParas.currencyPair = dataTable.Rows[i][Code.COLUMN_NAME_CURRENCY_PAIR_NAME].ToString();
                    orderParas.currencyPairCode = dataTable.Rows[i][Code.ORIGINAL_CURRENCY_PAIR_CODE].ToString();
                    // Each numeric code is parsed only when its cell text is non-empty. Otherwise
                    // that field keeps its default value, and non-numeric text throws.
                    if (dataTable.Rows[i][Code.COLUMN_NAME_ORDER_TYPE_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_ORDER_TYPE_CODE].ToString() != string.Empty)
                    {
                        orderParas.orderMethod = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_ORDER_TYPE_CODE].ToString());
                    }
                    if (dataTable.Rows[i][Code.COLUMN_NAME_SELL_BUY_TYPE_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_SELL_BUY_TYPE_CODE].ToString() != string.Empty)
                    {
                        orderParas.sellBuyType = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_SELL_BUY_TYPE_CODE].ToString());
                    }
                    if (dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_TYPE_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_TYPE_CODE].ToString() != string.Empty)
                    {
                        orderParas.orderType = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_TYPE_CODE].ToString());
                    }
                    if (dataTable.Rows[i][Code.COLUMN_NAME_CROSS_POSITION_TYPE_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_CROSS_POSITION_TYPE_CODE].ToString() != string.Empty)
                    {
                        orderParas.crossOrder = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_CROSS_POSITION_TYPE_CODE].ToString());
                    }
                    if (dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_CONDITION_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_CONDITION_CODE].ToString() != string.Empty)
                    {
                        orderParas.executionCondition = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_EXECUTION_CONDITION_CODE].ToString());
                    }
                    // Text fields are copied as strings, so DBNull cells become empty strings.
                    orderParas.specifiedRate = dataTable.Rows[i][Code.COLUMN_NAME_SPECYFIED_RATE].ToString();
                    orderParas.trail = dataTable.Rows[i][Code.COLUMN_NAME_TRAIL].ToString();
                    orderParas.lotNumber = dataTable.Rows[i][Code.COLUMN_NAME_LOT].ToString();
                    orderParas.orderAcceptanceDateTime = dataTable.Rows[i][Code.ORIGINAL_ORDER_ACCEPTANCE_TIME].ToString();
                    // The expiration text is copied only together with a non-empty period type
                    // code.
                    if (dataTable.Rows[i][Code.COLUMN_NAME_PERIOD_TYPE_CODE].ToString() != null && dataTable.Rows[i][Code.COLUMN_NAME_PERIOD_TYPE_CODE].ToString() != string.Empty)
                    {
                        orderParas.expirationType = int.Parse(dataTable.Rows[i][Code.COLUMN_NAME_PERIOD_TYPE_CODE].ToString());
                        orderParas.expirationText = dataTable.Rows[i][Code.COLUMN_NAME_PERIOD_TYPE_NAME].ToString();
                    }
                    orderParas.specifyingTime = dataTable.Rows[i][Code.ORIGINAL_TARGET_TIME].ToString();
                    orderParas.allowedSlip = dataTable.Rows[i][Code.COLUMN_NAME_ALLOWED_SLIP].ToString();
                    orderParas.pipSpread = dataTable.Rows[i][Code.COLUMN_NAME_PIP].ToString();
                    orderParas.activePrice = dataTable.Rows[i][Code.COLUMN_NAME_ACTIVE_PRICE].ToString();
                    // Any non-empty repeat flag text marks the order as repeating.
                    // CallChangeOrderForm uses this to choose which change dialog to open.
                    orderParas.repeatInteval = (dataTable.Rows[i][Code.COLUMN_NAME_REPEAT_INTEVAL_FLAG].ToString() != "") ? Code.ORDER_REPEAT_INTEVAL_FLAG : Code.ORDER_REPEAT_INTEVAL_FLAG_NOT;
                    orderParas.repeatEndDate = dataTable.Rows[i][Code.ORIGINAL_REPEAT_END_TIME].ToString();
                    listOrderParas.Add(orderParas);
                }
            }
            // Entries keep the row order of the filtered table.
            return listOrderParas;
        }

        private DataTable FilterDataTable(string orderID)
        {
            string strPositionIdDTDataFilter = string.Empty;
            // The filter is the constant prefix followed by the raw order ID, so it is non-empty
            // whenever either part is. The ID is placed into the expression as given.
            strPositionIdDTDataFilter = Code.QUERY_STR_AND_PARENT_ORDER_ID + orderID;
            if (!strPositionIdDTDataFilter.Equals(string.Empty))
            {
                DataTable dt;
                // Matching rows are imported into a schema-only clone of dtData.
                DataRow[] rows = this.dtData.Select(strPositionIdDTDataFilter);
                dt = dtData.Clone();

                //adding rows to datatable
                if (rows != null && rows.Length > 0)
                {
                    foreach (DataRow row in rows)
                    {
                        dt.ImportRow(row);
                    }
                }
                // Returns an empty table, not null, when no rows match.
                return dt;
            }
            return null;
        }

        #endregion "datasetting"
        #endregion
    }
}
