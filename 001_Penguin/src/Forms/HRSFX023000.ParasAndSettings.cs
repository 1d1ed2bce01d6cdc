/*
 * Works out button and menu state from the selection in the second grid, and turns a selected grid
 * row into parameter objects for other screens. Change parameters combine the matching rows of
 * m_tableDGV2 (via FilterDataTable) with the matching row of m_tbData; close parameters are read
 * straight from a first-grid row. It also saves and restores column order, widths, visible counts,
 * check-box flags and splitter distance through
 * PenguinApplicationSetting.Instance().PositionListScreen. NewSaveSetting appends a record to
 * LstPositionListSetting, and each NewLoadSetting overload removes entry 0, so records are used in
 * the order they were saved.
 */
using

    Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using static Penguin.AppCode.Data.Workspace;
using Penguin.Controls;
using Penguin.Data;
using Penguin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Forms
{
  public partial class HRSFX023000 : MDIForm
  {
    /// <summary>
    /// Sets btnChangeOrder and context item 1 from flag1, and btnChangeOrder1 and context item 0
    /// from flag2. Both flags can only become true on the first selected row (num1 == 0). A later
    /// selected row can only clear them: any later "1" or "0" in the first checked cell clears
    /// flag2, and a later "0" in the second cell clears flag1. A cell holding neither "1" nor "0"
    /// leaves its flag as it was. num1 ends as the number of selected rows.
    /// </summary>
    private void buttonStatusDGV2()
    {
      int num1 = 0;
      bool flag1 = false;
      bool flag2 = false;
      for (int index = 0; index < gridviewCustom2.dataGridview.Rows.Count; ++index)
      {
        if (gridviewCustom2.dataGridview.Rows[index].Selected)
        {
          if (gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(153074)].Value.ToString().Equals(1.ToString()))
          {
            if (num1 == 0)
            {
              flag2 = true;
              // The order id comes from the data source's default view at the same index as the
              // grid row, so grid row order and view row order must match.
              string orderId = ((DataTable) gridviewCustom2.dataGridview.DataSource).DefaultView.ToTable().Rows[index][js.bta(153042)].ToString();
              // flag2 is cleared by the first snapshot entry with this order id that has the type
              // EXECUTION_CONDITION_13_VALUE, or that has sub id 11, 12, 14 or 15 together with
              // one of the types 5, 6 or 7. Once one entry matches, the loop stops.
              foreach (OrderSearch rawOrderSearch in RawOrderList.Instance().LstOrderSearch_Copy)
              {
                if (orderId == rawOrderSearch.OrderId && rawOrderSearch.OrderType == EXECUTION_CONDITION_13_VALUE)
                {
                  flag2 = false;
                  break;
                }
                if (orderId == rawOrderSearch.OrderId && (rawOrderSearch.OrderSubId == 14.ToString() || rawOrderSearch.OrderSubId == 15.ToString()) && (rawOrderSearch.OrderType == EXECUTION_CONDITION_5_VALUE || rawOrderSearch.OrderType == EXECUTION_CONDITION_6_VALUE || rawOrderSearch.OrderType == EXECUTION_CONDITION_7_VALUE))
                {
                  flag2 = false;
                  break;
                }
                if (orderId == rawOrderSearch.OrderId && (rawOrderSearch.OrderSubId == 11.ToString() || rawOrderSearch.OrderSubId == 12.ToString()) && (rawOrderSearch.OrderType == EXECUTION_CONDITION_5_VALUE || rawOrderSearch.OrderType == EXECUTION_CONDITION_6_VALUE || rawOrderSearch.OrderType == EXECUTION_CONDITION_7_VALUE))
                {
                  flag2 = false;
                  break;
                }
              }
            }
            else if (num1 > 0)
              flag2 = false;
          }
          else if (gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(153074)].Value.ToString().Equals(0.ToString()))
            flag2 = false;
          if (gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(153022)].Value.ToString().Equals(1.ToString()))
          {
            if (num1 == 0)
              flag1 = true;
          }
          else if (gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(153022)].Value.ToString().Equals(0.ToString()))
            flag1 = false;
          ++num1;
        }
      }
      // With no selection both buttons and both menu items are disabled. The menu is only touched
      // when it has items, and it is then indexed at 0 and 1.
      if (num1 == 0)
      {
        btnChangeOrder.Enabled = false;
        btnChangeOrder1.Enabled = false;
        if (gridviewCustom2.dataGridContextMenu.Items == null || gridviewCustom2.dataGridContextMenu.Items.Count <= 0)
          return;
        gridviewCustom2.dataGridContextMenu.Items[0].Enabled = false;
        gridviewCustom2.dataGridContextMenu.Items[1].Enabled = false;
      }
      else
      {
        // With exactly one selection, each button follows its own flag. Every branch that touches
        // the menu first checks that the item list is non-null and non-empty.
        if (num1 == 1)
        {
          if (flag1)
          {
            btnChangeOrder.Enabled = true;
            if (gridviewCustom2.dataGridContextMenu.Items != null && gridviewCustom2.dataGridContextMenu.Items.Count > 0)
              gridviewCustom2.dataGridContextMenu.Items[1].Enabled = true;
          }
          else
          {
            btnChangeOrder.Enabled = false;
            if (gridviewCustom2.dataGridContextMenu.Items != null && gridviewCustom2.dataGridContextMenu.Items.Count > 0)
              gridviewCustom2.dataGridContextMenu.Items[1].Enabled = false;
          }
          if (flag2)
          {
            btnChangeOrder1.Enabled = true;
            if (gridviewCustom2.dataGridContextMenu.Items == null || gridviewCustom2.dataGridContextMenu.Items.Count <= 0)
              return;
            gridviewCustom2.dataGridContextMenu.Items[0].Enabled = true;
            return;
          }
          btnChangeOrder1.Enabled = false;
          if (gridviewCustom2.dataGridContextMenu.Items == null || gridviewCustom2.dataGridContextMenu.Items.Count <= 0)
            return;
          gridviewCustom2.dataGridContextMenu.Items[0].Enabled = false;
        }
        else
        {
          // num1 is above 1 here, so this return is never reached. With several rows selected,
          // btnChangeOrder still follows flag1, but btnChangeOrder1 and item 0 are always
          // disabled, since flag2 is false in that case anyway.
          if (num1 <= 1)
            return;
          if (flag1)
          {
            btnChangeOrder.Enabled = true;
            if (gridviewCustom2.dataGridContextMenu.Items != null && gridviewCustom2.dataGridContextMenu.Items.Count > 0)
              gridviewCustom2.dataGridContextMenu.Items[1].Enabled = true;
          }
          else
          {
            btnChangeOrder.Enabled = false;
            if (gridviewCustom2.dataGridContextMenu.Items != null && gridviewCustom2.dataGridContextMenu.Items.Count > 0)
              gridviewCustom2.dataGridContextMenu.Items[1].Enabled = false;
          }
          btnChangeOrder1.Enabled = false;
          if (gridviewCustom2.dataGridContextMenu.Items == null || gridviewCustom2.dataGridContextMenu.Items.Count <= 0)
            return;
          gridviewCustom2.dataGridContextMenu.Items[0].Enabled = false;
        }
      }
    }

    /// <summary>
    /// GetTable1 runs first, so the columns styled below exist before they are indexed. Giving
    /// column 0 the same selection colour as its normal colour means selecting a row does not
    /// highlight that column.
    /// </summary>
    private void InitGridViewData2()
    {
      GetTable1();
      gridviewCustom2.dataGridview.EnableHeadersVisualStyles = false;
      gridviewCustom2.dataGridview.Columns[0].DefaultCellStyle.SelectionBackColor = gridviewCustom2.dataGridview.Columns[0].DefaultCellStyle.BackColor;
      if (gridviewCustom2.dataGridview != null && gridviewCustom2.dataGridview.Rows.Count > 0)
        gridviewCustom2.dataGridview.ClearSelection();
      // Column 0 stays fixed while the grid scrolls sideways.
      gridviewCustom2.dataGridview.Columns[0].Frozen = true;
      // The pair column is named through the hidden string table; a name that names no column
      // (the js stand-in gives each id its own text) leaves the colours of InitGridviewComponent2.
      if (gridviewCustom2.dataGridview.Columns.Contains(js.bta(150190)))
        gridviewCustom2.dataGridview.Columns[js.bta(150190)].CellTemplate.Style.ForeColor = ProgramVariant.Current == ProgramVariant.Numbers.Second ? ThemeStore.GetInstance().CurrencyPairTextColor : currencyPairsTextColor;
      // The selection is cleared again after the styling, so the grid opens with no row selected
      // and buttonStatusDGV2 sees a count of zero.
      gridviewCustom2.dataGridview.ClearSelection();
    }

    /// <summary>
    /// Copies into a schema-only clone of m_dtTemp1 every row whose key column text equals cell 1
    /// of some selected grid row. Rows come out in m_dtTemp1 order, not in selection order. A key
    /// that occurs in several rows copies all of those rows, and no selection gives an empty table
    /// with the same columns.
    /// </summary>
    private DataTable createTableDataToSend()
    {
      DataTable clone = m_dtTemp1.Clone();
      ArrayList arrayList = new ArrayList();
      for (int index = 0; index < gridviewCustom2.dataGridview.SelectedRows.Count; ++index)
        arrayList.Add(gridviewCustom2.dataGridview.SelectedRows[index].Cells[1].Value.ToString());
      for (int index = 0; index < m_dtTemp1.Rows.Count; ++index)
      {
        if (arrayList.Contains(m_dtTemp1.Rows[index][js.bta(149882)].ToString()))
        {
          DataRow row = m_dtTemp1.Rows[index];
          clone.ImportRow(row);
        }
      }
      return clone;
    }

    /// <summary>
    /// Builds an untyped snapshot of the second grid, with one column per grid column named by its
    /// header text. Cell values are placed by column index. Two columns whose header texts are
    /// equal when case is ignored make DataTable.Columns.Add throw.
    /// </summary>
    private DataTable sendGridData()
    {
      DataTable dataTable = new DataTable();
      foreach (DataGridViewColumn column in (BaseCollection) gridviewCustom2.dataGridview.Columns)
        dataTable.Columns.Add(column.HeaderText);
      foreach (DataGridViewRow row in (IEnumerable) gridviewCustom2.dataGridview.Rows)
      {
        DataRow row1 = dataTable.NewRow();
        foreach (DataGridViewCell cell in (BaseCollection) row.Cells)
          row1[cell.ColumnIndex] = cell.Value;
        dataTable.Rows.Add(row1);
      }
      return dataTable;
    }

    /// <summary>
    /// Returns the rows of m_tableDGV2 whose key column text appears in str, in a clone that has
    /// the same columns. An empty list gives an empty table.
    /// </summary>
    private DataTable FilterDataTable(List<string> str)
    {
      DataTable clone = m_tableDGV2.Clone();
      for (int index = 0; index < m_tableDGV2.Rows.Count; ++index)
      {
        if (str.Contains(m_tableDGV2.Rows[index][js.bta(149793)].ToString()))
        {
          DataRow row = m_tableDGV2.Rows[index];
          clone.ImportRow(row);
        }
      }
      return clone;
    }

    /// <summary>
    /// Uses the first selected row in index order. The order list comes from one cell and the
    /// position from another. It returns null when no row is selected. The position inside the
    /// result can also be null when createPositionParas finds no matching row in m_tbData.
    /// </summary>
    private ChangeOrderParas sendLineCheckToChangeOrderScreen()
    {
      for (int index = 0; index < gridviewCustom2.dataGridview.Rows.Count; ++index)
      {
        if (gridviewCustom2.dataGridview.Rows[index].Selected)
        {
          List<OrderParas> orderParasList = createOrderParas(gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(149966)].Value.ToString());
          return new ChangeOrderParas(createPositionParas(gridviewCustom2.dataGridview.Rows[index].Cells[js.bta(149889)].Value.ToString()), orderParasList);
        }
      }
      return null;
    }

    /// <summary>
    /// Builds the same pair for an explicit row index and does not check whether that row is
    /// selected. An index outside the grid throws.
    /// </summary>
    private ChangeOrderParas sendLineCheckToChangeOrderScreen(
      int _rowindex)
    {
      List<OrderParas> orderParasList = createOrderParas(gridviewCustom2.dataGridview.Rows[_rowindex].Cells[js.bta(149570)].Value.ToString());
      return new ChangeOrderParas(createPositionParas(gridviewCustom2.dataGridview.Rows[_rowindex].Cells[js.bta(149552)].Value.ToString()), orderParasList);
    }

    /// <summary>
    /// Takes the first entry of SelectedRows, which is not necessarily the lowest row index, and
    /// returns null when nothing is selected.
    /// </summary>
    private CloseOrderParas sendDataToCloseOrderScreen(int sender)
    {
      return gridviewCustom1.dataGridview.SelectedRows.Count <= 0 ? null : createCloseOrderParas(sender, gridviewCustom1.dataGridview.SelectedRows[0].Index);
    }

    private CloseOrderParas sendDataToCloseOrderScreen(int sender, int _rowindex)
    {
      return createCloseOrderParas(sender, _rowindex);
    }

    /// <summary>
    /// Copies the row's fields as text, except orderType, which must be integer text or int.Parse
    /// throws. Any index of zero or below reads row 0: for example, _rowindex -1 reads the first
    /// row. closedLOT starts equal to remainedLOT, so the default close quantity is the whole
    /// remaining lot.
    /// </summary>
    private CloseOrderParas createCloseOrderParas(int sender, int _rowindex)
    {
      CloseOrderParas closeOrderParas = new CloseOrderParas();
      int num = 0;
      if (_rowindex > 0)
        num = _rowindex;
      closeOrderParas.positionID = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(149544)].Value.ToString();
      closeOrderParas.currencyPairCode = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(149504)].Value.ToString();
      closeOrderParas.currencyPairText = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(149734)].Value.ToString();
      closeOrderParas.orderType = int.Parse(gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(149723)].Value.ToString());
      closeOrderParas.remainedLOT = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(148376)].Value.ToString();
      closeOrderParas.closedLOT = closeOrderParas.remainedLOT;
      closeOrderParas.dealtPrice = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(148041)].Value.ToString();
      closeOrderParas.appraisalProfitLoss = gridviewCustom1.dataGridview.Rows[num].Cells[js.bta(148030)].Value.ToString();
      // sender picks the orderMethod/exeCondition pair. Case 0 copies the initial-value settings
      // and leaves exeCondition as it is when CloseExeCondition is 9999. Case 5 sets only
      // orderMethod. Any value not listed falls back to the same pair as case 1.
      switch (sender)
      {
        case 0:
          closeOrderParas.orderMethod = InitValueSetting.Instance().CloseMethod;
          if (InitValueSetting.Instance().CloseExeCondition != 9999)
          {
            closeOrderParas.exeCondition = InitValueSetting.Instance().CloseExeCondition;
            break;
          }
          break;
        case 1:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 1;
          break;
        case 2:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 2;
          break;
        case 3:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 3;
          break;
        case 4:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 9;
          break;
        case 5:
          closeOrderParas.orderMethod = 5;
          break;
        case 6:
          closeOrderParas.orderMethod = 7;
          closeOrderParas.exeCondition = 10;
          break;
        case 7:
          closeOrderParas.orderMethod = 7;
          closeOrderParas.exeCondition = 11;
          break;
        case 8:
          closeOrderParas.orderMethod = 7;
          closeOrderParas.exeCondition = 12;
          break;
        case 9:
          closeOrderParas.orderMethod = 2;
          closeOrderParas.exeCondition = 2;
          break;
        case 10:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 14;
          break;
        case 11:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 15;
          break;
        case 12:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 16;
          break;
        default:
          closeOrderParas.orderMethod = 1;
          closeOrderParas.exeCondition = 1;
          break;
      }
      return closeOrderParas;
    }

    /// <summary>
    /// Filters m_tableDGV2 down to orderId, then keeps only rows whose id column still equals
    /// orderId and whose status is neither of two excluded values. One OrderParas is produced per
    /// kept row. The numeric columns must hold integer text or int.Parse throws.
    /// </summary>
    private List<OrderParas> createOrderParas(string orderId)
    {
      List<string> str = new List<string>();
      str.Add(orderId);
      DataTable dataTable = FilterDataTable(str);
      List<OrderParas> orderParasList = new List<OrderParas>();
      OrderParas orderParas = null;
      for (int index = 0; index < dataTable.Rows.Count; ++index)
      {
        if (dataTable.Rows[index][js.bta(147816)].ToString().Equals(orderId) && !dataTable.Rows[index][js.bta(147744)].ToString().Equals(js.bta(147756)) && !dataTable.Rows[index][js.bta(147744)].ToString().Equals(js.bta(147728)))
        {
          orderParas = new OrderParas();
          orderParas.OrderID = orderId;
          orderParas.OrderStatus = dataTable.Rows[index][js.bta(147721)].ToString();
          orderParas.currencyPair = dataTable.Rows[index][js.bta(147963)].ToString();
          orderParas.currencyPairCode = dataTable.Rows[index][js.bta(147560)].ToString();
          orderParas.orderMethod = int.Parse(dataTable.Rows[index][js.bta(149480)].ToString());
          orderParas.sellBuyType = int.Parse(dataTable.Rows[index][js.bta(149466)].ToString());
          orderParas.orderType = int.Parse(dataTable.Rows[index][js.bta(149446)].ToString());
          orderParas.crossOrder = int.Parse(dataTable.Rows[index][js.bta(149432)].ToString());
          orderParas.executionCondition = int.Parse(dataTable.Rows[index][js.bta(148999)].ToString());
          orderParas.specifiedRate = dataTable.Rows[index][js.bta(162717)].ToString();
          orderParas.trail = dataTable.Rows[index][js.bta(162697)].ToString();
          orderParas.lotNumber = dataTable.Rows[index][js.bta(162423)].ToString();
          orderParas.orderAcceptanceDateTime = dataTable.Rows[index][js.bta(163683)].ToString();
          // The expiration type and text are read only when the type column holds text. An empty
          // or DBNull cell gives an empty string and leaves both fields at their defaults.
          if (dataTable.Rows[index][js.bta(163601)].ToString() != null && dataTable.Rows[index][js.bta(163601)].ToString() != string.Empty)
          {
            orderParas.expirationType = int.Parse(dataTable.Rows[index][js.bta(163601)].ToString());
            orderParas.expirationText = dataTable.Rows[index][js.bta(163833)].ToString();
          }
          orderParas.specifyingTime = dataTable.Rows[index][js.bta(163814)].ToString();
          orderParas.allowedSlip = dataTable.Rows[index][js.bta(163051)].ToString();
          orderParas.activePrice = dataTable.Rows[index][js.bta(163009)].ToString();
          orderParasList.Add(orderParas);
        }
      }
      return orderParasList;
    }

    /// <summary>
    /// Searches m_tbData in a straight line and returns the first row whose id equals posId, with
    /// the numeric side column parsed to int. It returns null when there is no match.
    /// </summary>
    private PositionParas createPositionParas(string posId)
    {
      for (int index = 0; index < m_tbData.Rows.Count; ++index)
      {
        if (m_tbData.Rows[index][js.bta(162952)].ToString().Equals(posId))
          return new PositionParas()
          {
            positionID = m_tbData.Rows[index][js.bta(162952)].ToString(),
            currencyPair = m_tbData.Rows[index][js.bta(160613)].ToString(),
            currencyPairCode = m_tbData.Rows[index][js.bta(159866)].ToString(),
            sellBuyType = int.Parse(m_tbData.Rows[index][js.bta(159829)].ToString()),
            dealingLotNumber = m_tbData.Rows[index][js.bta(159818)].ToString(),
            remainLotNumber = m_tbData.Rows[index][js.bta(159807)].ToString(),
            dealingPrice = m_tbData.Rows[index][js.bta(159764)].ToString(),
            appraisalRate = m_tbData.Rows[index][js.bta(159753)].ToString(),
            pipProfitLoss = m_tbData.Rows[index][js.bta(159968)].ToString(),
            positionProfitLoss = m_tbData.Rows[index][js.bta(159948)].ToString(),
            unrealizedSwap = m_tbData.Rows[index][js.bta(161241)].ToString(),
            appraisalProfitLoss = m_tbData.Rows[index][js.bta(161230)].ToString(),
            dealingDateTime = m_tbData.Rows[index][js.bta(161181)].ToString(),
            closeLimit = m_tbData.Rows[index][js.bta(160883)].ToString(),
            closeStopLoss = m_tbData.Rows[index][js.bta(160833)].ToString(),
            closeTrail = m_tbData.Rows[index][js.bta(160814)].ToString()
          };
      }
      return null;
    }

    /// <summary>
    /// Restores nothing when no position-list settings exist, so NewLoadSetting can assume
    /// PositionListScreen is non-null.
    /// </summary>
    public override void LoadSetting()
    {
      if (PenguinApplicationSetting.Instance().PositionListScreen == null)
        return;
      NewLoadSetting();
    }

    /// <summary>
    /// Lists column names from index 1 up to count - 1, so column 0 is skipped. An image column is
    /// written under a fixed name that depends on type. For any type other than the two checked
    /// ones, image columns are left out. The first type also sets the upper visible count to 18 and
    /// appends two named columns; the second sets the lower count to 19.
    /// </summary>
    private StringCollection defaultColTbSetting(
      CustomDataGridview dgv,
      string type,
      int count)
    {
      StringCollection stringCollection = new StringCollection();
      for (int index = 1; index < count; ++index)
      {
        if ((dgv.Columns[index] as DataGridViewImageColumn) == null)
          stringCollection.Add(dgv.Columns[index].Name);
        else if (type == js.bta(160961))
          stringCollection.Add(js.bta(160974));
        else if (type == js.bta(160931))
          stringCollection.Add(js.bta(160898));
      }
      if (type == js.bta(160961))
      {
        m_ColDisPlayCountUp = 18;
        stringCollection.Add(dgv.Columns[js.bta(160910)].Name);
        stringCollection.Add(dgv.Columns[js.bta(158591)].Name);
      }
      else if (type == js.bta(160931))
        m_ColDisPlayCountDown = 19;
      return stringCollection;
    }

    /// <summary>
    /// Each width entry is the column name, a separator and the width. NewLoadSetting splits
    /// entries on ':' and reads part 0 as the name and part 1 as the width. A collapsed container
    /// (height 1 or less) is first stretched to the virtual screen height, and an m_splitDistance
    /// of -1 means the live SplitterDistance is stored.
    /// </summary>
    public void NewSaveSetting()
    {
      PositionListSetting positionListSetting = new PositionListSetting();
      positionListSetting.WorkspaceID = Workspaces.IndexOf(Workspace);
      positionListSetting.DisplayCloseButtonMode = displayCloseButtonMode;
      if (splitContainer1.Size.Height <= 1)
        splitContainer1.Height = SystemInformation.VirtualScreen.Height;
      positionListSetting.SplitterDistance = m_splitDistance == -1 ? splitContainer1.SplitterDistance : m_splitDistance;
      splitContainer1.MinimumSize = new System.Drawing.Size(0, 0);
      positionListSetting.Position_IsCheckBox = m_Check;
      positionListSetting.Position_ColDisPlayCount = m_ColDisPlayCountUp;
      for (int index = 0; index < m_ColListFromTbSettingUp.Count; ++index)
      {
        // A list name containing this text has no grid column of its own, so the entry is written
        // from one fixed column's name and width instead.
        if (!m_ColListFromTbSettingUp[index].Contains(js.bta(158638)))
        {
          positionListSetting.Position_ListColumnWidth.Add(gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[index]].Name + js.bta(158595) + gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[index]].Width.ToString());
        }
        else
        {
          string str1 = gridviewCustom1.dataGridview.Columns[js.bta(158597)].Name;
          string str2 = gridviewCustom1.dataGridview.Columns[js.bta(158597)].Width.ToString();
          positionListSetting.Position_ListColumnWidth.Add(str1 + js.bta(158595) + str2);
        }
      }
      positionListSetting.Order_IsCheckBox = m_Check1;
      positionListSetting.Order_ColDisPlayCount = m_ColDisPlayCountDown;
      for (int index = 0; index < m_ColListFromTbSettingDown.Count; ++index)
      {
        if (!m_ColListFromTbSettingDown[index].Contains(js.bta(158294)))
        {
          positionListSetting.Order_ListColumnWidth.Add(gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[index]].Name + js.bta(158595) + gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[index]].Width.ToString());
        }
        else
        {
          string str1 = gridviewCustom2.dataGridview.Columns[js.bta(158267)].Name;
          string str2 = gridviewCustom2.dataGridview.Columns[js.bta(158267)].Width.ToString();
          positionListSetting.Order_ListColumnWidth.Add(str1 + js.bta(158595) + str2);
        }
      }
      // Each call appends one record; a later NewLoadSetting removes record 0.
      if (PenguinApplicationSetting.Instance().PositionListScreen == null)
        PenguinApplicationSetting.Instance().PositionListScreen = new ListPositionListSetting();
      PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting.Add(positionListSetting);
    }

    /// <summary>
    /// Builds the same layout record as NewSaveSetting, but without DisplayCloseButtonMode, and
    /// returns it instead of appending it. It still creates the PositionListScreen holder when it
    /// is missing, and it resizes the split container in the same way.
    /// </summary>
    public PositionListSetting GetSetting()
    {
      PositionListSetting positionListSetting = new PositionListSetting();
      positionListSetting.WorkspaceID = Workspaces.IndexOf(Workspace);
      if (splitContainer1.Size.Height <= 1)
        splitContainer1.Height = SystemInformation.VirtualScreen.Height;
      positionListSetting.SplitterDistance = m_splitDistance == -1 ? splitContainer1.SplitterDistance : m_splitDistance;
      splitContainer1.MinimumSize = new System.Drawing.Size(0, 0);
      positionListSetting.Position_IsCheckBox = m_Check;
      positionListSetting.Position_ColDisPlayCount = m_ColDisPlayCountUp;
      for (int index = 0; index < m_ColListFromTbSettingUp.Count; ++index)
      {
        if (!m_ColListFromTbSettingUp[index].Contains(js.bta(159506)))
        {
          positionListSetting.Position_ListColumnWidth.Add(gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[index]].Name + js.bta(159495) + gridviewCustom1.dataGridview.Columns[m_ColListFromTbSettingUp[index]].Width.ToString());
        }
        else
        {
          string str1 = gridviewCustom1.dataGridview.Columns[js.bta(159733)].Name;
          string str2 = gridviewCustom1.dataGridview.Columns[js.bta(159733)].Width.ToString();
          positionListSetting.Position_ListColumnWidth.Add(str1 + js.bta(159495) + str2);
        }
      }
      positionListSetting.Order_IsCheckBox = m_Check1;
      positionListSetting.Order_ColDisPlayCount = m_ColDisPlayCountDown;
      for (int index = 0; index < m_ColListFromTbSettingDown.Count; ++index)
      {
        if (!m_ColListFromTbSettingDown[index].Contains(js.bta(159742)))
        {
          positionListSetting.Order_ListColumnWidth.Add(gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[index]].Name + js.bta(159495) + gridviewCustom2.dataGridview.Columns[m_ColListFromTbSettingDown[index]].Width.ToString());
        }
        else
        {
          string str1 = gridviewCustom2.dataGridview.Columns[js.bta(159684)].Name;
          string str2 = gridviewCustom2.dataGridview.Columns[js.bta(159684)].Width.ToString();
          positionListSetting.Order_ListColumnWidth.Add(str1 + js.bta(159495) + str2);
        }
      }
      if (PenguinApplicationSetting.Instance().PositionListScreen == null)
        PenguinApplicationSetting.Instance().PositionListScreen = new ListPositionListSetting();
      return positionListSetting;
    }

    /// <summary>
    /// Assumes PositionListScreen is non-null and returns when it holds no records. Every entry
    /// must contain ':' followed by a width, and Position_ColDisPlayCount must not exceed the
    /// number of entries, or the indexing throws. The first count entries set the visible names and
    /// widths; all entries set the column order.
    /// </summary>
    public void NewLoadSetting()
    {
      PositionListSetting positionListSetting = null;
      if (PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting != null && PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting.Count > 0)
        positionListSetting = PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting[0];
      if (positionListSetting == null)
        return;
      if (m_ColListFromTbSettingUp != null)
        m_ColListFromTbSettingUp.Clear();
      else
        m_ColListFromTbSettingUp = new StringCollection();
      m_displayColDGV1 = new StringCollection();
      m_colWithDGV1 = new StringCollection();
      // The result of this lookup is discarded.
      Workspaces.IndexOf(Workspace);
      m_Check = positionListSetting.Position_IsCheckBox;
      m_ColDisPlayCountUp = positionListSetting.Position_ColDisPlayCount;
      for (int index = 0; index < m_ColDisPlayCountUp; ++index)
      {
        string[] strArray = positionListSetting.Position_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        m_displayColDGV1.Add(strArray[0]);
        m_colWithDGV1.Add(strArray[1]);
      }
      for (int index = 0; index < positionListSetting.Position_ListColumnWidth.Count; ++index)
      {
        string[] strArray = positionListSetting.Position_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        if (!strArray[0].Equals(js.bta(158953)))
          m_ColListFromTbSettingUp.Add(strArray[0]);
        else
          m_ColListFromTbSettingUp.Add(js.bta(158943));
      }
      if (!m_ColListFromTbSettingUp.Contains(js.bta(158906)))
        m_ColListFromTbSettingUp.Add(js.bta(158906));
      // A missing column is inserted at the end of the visible block and counted as visible with a
      // fixed width. For example, with a count of 18 it goes in at index 18 and the count becomes
      // 19.
      if (!m_ColListFromTbSettingUp.Contains(js.bta(158882)))
      {
        m_ColListFromTbSettingUp.Insert(m_ColDisPlayCountUp, js.bta(158882));
        m_displayColDGV1.Add(js.bta(158882));
        m_colWithDGV1.Add(js.bta(158871));
        ++m_ColDisPlayCountUp;
      }
      // A column that is missing from the saved order is appended and hidden, so that it is still
      // listed without being shown.
      if (!m_ColListFromTbSettingUp.Contains(js.bta(158875)))
      {
        m_ColListFromTbSettingUp.Add(js.bta(158875));
        gridviewCustom1.dataGridview.Columns[js.bta(158875)].Visible = false;
      }
      m_splitDistance = positionListSetting.SplitterDistance;
      disableColFromSetting(m_displayColDGV1, m_colWithDGV1);
      if (m_ColListFromTbSettingDown != null)
        m_ColListFromTbSettingDown.Clear();
      else
        m_ColListFromTbSettingDown = new StringCollection();
      m_displayColDGV2 = new StringCollection();
      m_colWithDGV2 = new StringCollection();
      m_Check1 = positionListSetting.Order_IsCheckBox;
      m_ColDisPlayCountDown = positionListSetting.Order_ColDisPlayCount;
      // Entries with the dropped name are left out and the visible count shrinks. Because the loop
      // bound is that same count, it also stops sooner: with a count of 3 and entries A, X, B,
      // where X is the dropped name, only A is kept and the count ends at 2.
      for (int index = 0; index < m_ColDisPlayCountDown && index < positionListSetting.Order_ListColumnWidth.Count; ++index)
      {
        string[] strArray = positionListSetting.Order_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        if (strArray[0].Equals(js.bta(158861)))
        {
          --m_ColDisPlayCountDown;
        }
        else
        {
          m_displayColDGV2.Add(strArray[0]);
          m_colWithDGV2.Add(strArray[1]);
        }
      }
      // Reads at most the first 19 entries. Dropped entries are removed from the record itself,
      // and index is stepped back so the entry that moves into that slot is still read.
      for (int index = 0; index < 19 && index < positionListSetting.Order_ListColumnWidth.Count; ++index)
      {
        string[] strArray = positionListSetting.Order_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        if (strArray[0].Equals(js.bta(158861)))
        {
          positionListSetting.Order_ListColumnWidth.RemoveAt(index);
          --index;
        }
        else if (!strArray[0].Equals(js.bta(156518)))
          m_ColListFromTbSettingDown.Add(strArray[0]);
        else
          m_ColListFromTbSettingDown.Add(js.bta(156499));
      }
      if (!m_ColListFromTbSettingDown.Contains(js.bta(158875)))
      {
        m_ColListFromTbSettingDown.Add(js.bta(158875));
        gridviewCustom2.dataGridview.Columns[js.bta(158875)].Visible = false;
      }
      if (!m_ColListFromTbSettingDown.Contains(js.bta(156479)))
      {
        m_ColListFromTbSettingDown.Add(js.bta(156479));
        gridviewCustom2.dataGridview.Columns[js.bta(156479)].Visible = false;
      }
      // As on the upper grid, a missing column is inserted at the current visible count and
      // becomes visible with the same fixed width.
      if (!m_ColListFromTbSettingDown.Contains(js.bta(156436)))
      {
        m_ColListFromTbSettingDown.Insert(m_ColDisPlayCountDown, js.bta(156436));
        m_displayColDGV2.Add(js.bta(156436));
        m_colWithDGV2.Add(js.bta(158871));
        ++m_ColDisPlayCountDown;
      }
      displayCloseButtonMode = positionListSetting.DisplayCloseButtonMode;
      disableColFromSettingDGV2(m_displayColDGV2, m_colWithDGV2);
      // Removes the record it just applied, so the next load takes the following saved record.
      PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting.RemoveAt(0);
    }

    /// <summary>
    /// Applies a given record with fewer fix-ups: only one hidden column is added, to the upper
    /// grid, and nothing is dropped from the lower list. For the lower grid, names are kept only
    /// for the first Order_ColDisPlayCount entries but widths for every entry, so the two lists can
    /// differ in length.
    /// </summary>
    public void NewLoadSetting(PositionListSetting setting)
    {
      if (setting == null)
        return;
      if (m_ColListFromTbSettingUp != null)
        m_ColListFromTbSettingUp.Clear();
      else
        m_ColListFromTbSettingUp = new StringCollection();
      m_displayColDGV1 = new StringCollection();
      m_colWithDGV1 = new StringCollection();
      Workspaces.IndexOf(Workspace);
      m_Check = setting.Position_IsCheckBox;
      m_ColDisPlayCountUp = setting.Position_ColDisPlayCount;
      for (int index = 0; index < m_ColDisPlayCountUp; ++index)
      {
        string[] strArray = setting.Position_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        m_displayColDGV1.Add(strArray[0]);
        m_colWithDGV1.Add(strArray[1]);
      }
      for (int index = 0; index < setting.Position_ListColumnWidth.Count; ++index)
      {
        string[] strArray = setting.Position_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        if (!strArray[0].Equals(js.bta(157261)))
          m_ColListFromTbSettingUp.Add(strArray[0]);
        else
          m_ColListFromTbSettingUp.Add(js.bta(157238));
      }
      if (!m_ColListFromTbSettingUp.Contains(js.bta(157227)))
      {
        m_ColListFromTbSettingUp.Add(js.bta(157227));
        gridviewCustom1.dataGridview.Columns[js.bta(157227)].Visible = false;
      }
      m_splitDistance = setting.SplitterDistance;
      disableColFromSetting(m_displayColDGV1, m_colWithDGV1);
      if (m_ColListFromTbSettingDown != null)
        m_ColListFromTbSettingDown.Clear();
      else
        m_ColListFromTbSettingDown = new StringCollection();
      m_displayColDGV2 = new StringCollection();
      m_colWithDGV2 = new StringCollection();
      m_Check1 = setting.Order_IsCheckBox;
      m_ColDisPlayCountDown = setting.Order_ColDisPlayCount;
      for (int index = 0; index < setting.Order_ListColumnWidth.Count; ++index)
      {
        string[] strArray = setting.Order_ListColumnWidth[index].Split(new char[1]
        {
          ':'
        });
        if (index < m_ColDisPlayCountDown)
          m_displayColDGV2.Add(strArray[0]);
        m_colWithDGV2.Add(strArray[1]);
        if (!strArray[0].Equals(js.bta(157213)))
          m_ColListFromTbSettingDown.Add(strArray[0]);
        else
          m_ColListFromTbSettingDown.Add(js.bta(157194));
      }
      disableColFromSettingDGV2(m_displayColDGV2, m_colWithDGV2);
      // The first queued record is still removed even though the setting came from the caller, so
      // each call consumes one stored record. PositionListScreen must already exist.
      if (PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting.Count > 0)
        PenguinApplicationSetting.Instance().PositionListScreen.LstPositionListSetting.RemoveAt(0);
      splitter_distance = setting.SplitterDistance;
    }

    /// <summary>
    /// Clears the tooltip text of every item in contextMenuStrip1 and of the two change-order
    /// items.
    /// </summary>
    public void disableTooltipCtxMnStripOnBtn()
    {
      for (int index = 0; index < contextMenuStrip1.Items.Count; ++index)
        contextMenuStrip1.Items[index].ToolTipText = null;
      item1ChangeOrder.ToolTipText = null;
      item2ChangeOrder.ToolTipText = null;
    }
  }
}
