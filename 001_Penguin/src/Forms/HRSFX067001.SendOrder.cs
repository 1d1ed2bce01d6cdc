/*
 * Builds and submits quick orders for this form, and keeps its width text boxes and currency-pair
 * combo box in step with user input. GetOrderData reads the streaming price control and the
 * settlement check boxes and radio buttons into a parent OrderData plus zero, one or two
 * opposite-side settlement children. GetInuputOrderData maps each of those to an InputOrder, and
 * SendOrder hands the batch to a new BackgroundWorker whose OrderResultWatcher reports back
 * through ShowOrder and ShowSuccessMessage. The three width handlers follow one pattern: each box
 * keeps its last accepted string and its own regex, and any edit that fails the regex is reverted.
 * InitDataForCbbCurrencyPair rebuilds the pair list from the visible currency pairs while its
 * selection-changed handler is detached.
 */
namespace Penguin.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Order;
    using Penguin.AppCode.Interface;
    using Penguin.Controls.Components;

    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// Validates edits to the trail width box against strExpTrailWidth, using strTempTrailWidth
        /// as the last accepted text; unlike the stop and limit handlers, it only acts while
        /// numSettlementTrail has focus.
        /// </summary>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // Comparing with the stored text stops the handler's own revert from looping: once
            // Text is set back to strTempTrailWidth, the re-raised TextChanged finds them equal
            // and does nothing.
            if (txtTempTrailWidth.Text != strTempTrailWidth && numSettlementTrail.Focused)
            {
                string s = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex myReg = new System.Text.RegularExpressions.Regex(strExpTrailWidth);
                // A rejected edit restores the previous text and puts the caret back at
                // startIndex, so the typed character simply does not appear.
                if (!myReg.IsMatch(s))
                {
                    txtTempTrailWidth.Text = strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = startIndex;
                    return;
                }
                else
                {
                    // An accepted edit becomes the new baseline that later rejected edits fall
                    // back to.
                    strTempTrailWidth = txtTempTrailWidth.Text;
                    // Clearing the box zeroes the numeric trail value; Text is set to empty again
                    // after that assignment.
                    if (txtTempTrailWidth.Text == String.Empty)
                    {
                        numSettlementTrail.Value = 0;
                        txtTempTrailWidth.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same revert-or-accept pattern as the trail handler, for the stop width box with
        /// strExpStopWidth and strTempStopWidth, but without the focus condition; an empty box
        /// zeroes numSettlementToplost.
        /// </summary>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempStopWidth.Text != strTempStopWidth)
            {
                string s = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex myReg = new System.Text.RegularExpressions.Regex(strExpStopWidth);
                if (!myReg.IsMatch(s))
                {
                    txtTempStopWidth.Text = strTempStopWidth;
                    txtTempStopWidth.SelectionStart = startIndex;
                    return;
                }
                else
                {
                    strTempStopWidth = txtTempStopWidth.Text;
                    if (txtTempStopWidth.Text == String.Empty)
                    {
                        numSettlementToplost.Value = 0;
                        txtTempStopWidth.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same revert-or-accept pattern for the limit width box with strExpLimitWidth and
        /// strTempLimitWidth, also with no focus condition; an empty box zeroes numSettlementLimit.
        /// </summary>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempLimitWidth.Text != strTempLimitWidth)
            {
                string s = ((TextBox)sender).Text;
                System.Text.RegularExpressions.Regex myReg = new System.Text.RegularExpressions.Regex(strExpLimitWidth);
                if (!myReg.IsMatch(s))
                {
                    txtTempLimitWidth.Text = strTempLimitWidth;
                    txtTempLimitWidth.SelectionStart = startIndex;
                    return;
                }
                else
                {
                    strTempLimitWidth = txtTempLimitWidth.Text;
                    if (txtTempLimitWidth.Text == String.Empty)
                    {
                        numSettlementLimit.Value = 0;
                        txtTempLimitWidth.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the currency-pair list and restores the selection. Outside startup the
        /// SelectedIndexChanged handler is removed first, so refilling the data source and setting
        /// SelectedIndex here does not run cbCurrencyPair_SelectedIndexChanged.
        /// </summary>
        public void InitDataForCbbCurrencyPair(bool isFromStartup = false)
        {
            if (!isFromStartup)
            {
                this.cbCurrencyPair.SelectedIndexChanged -= new System.EventHandler(this.cbCurrencyPair_SelectedIndexChanged);
            }
            try
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("Symbol");
                dataTable.Columns.Add("SymbolCode");
                DataRow row = null;
                data = new List<string>();
                // A previously chosen pair that is missing from the visible pairs is put first in
                // the list and remembered in strCurNotExistSetting, so the saved choice can still
                // be shown and selected. A pair that exists but has Visible false also fails the
                // FindIndex test and is handled the same way.
                if (!String.IsNullOrEmpty(strPreCurrencyPair))
                {
                    if (CurencyPairs.Instance().Current.FindIndex(cur => cur.SymbolCode == strPreCurrencyPair && cur.Visible == true) < 0)
                    {
                        //Not Exist 
                        strCurNotExistSetting = strPreCurrencyPair;
                        row = dataTable.NewRow();
                        row["SymbolCode"] = strPreCurrencyPair;
                        row["Symbol"] = Common.GetSymbolText(strPreCurrencyPair);
                        dataTable.Rows.Add(row);
                        data.Add(Common.GetSymbolText(strPreCurrencyPair));
                    }
                    else
                    {
                        // The saved pair is among the visible pairs, so the not-exist marker is
                        // cleared.
                        strCurNotExistSetting = String.Empty;
                    }
                }
                // Visible pairs are appended in the order CurencyPairs holds them, after any
                // prepended missing pair; for example, with a missing saved pair and three visible
                // pairs, data holds four texts and the saved one is at index 0.
                foreach (CURRENCYPAIR currencypair in CurencyPairs.Instance().Current.FindAll(cur => cur.Visible == true))
                {
                    row = dataTable.NewRow();
                    row["SymbolCode"] = currencypair.SymbolCode;
                    row["Symbol"] = currencypair.SymbolText;
                    dataTable.Rows.Add(row);
                    data.Add(currencypair.SymbolText);
                }
                // The custom drop-down is created once, on first fill, and configured to take its
                // size from the control; later calls only push the new list into the existing
                // drop-down and resize it.
                if (cbCurrencyPair.DropDownControl == null)
                {
                    Penguin.Controls.HRSFX067000.MyDropDownControl ctr_myDropDown = new Penguin.Controls.HRSFX067000.MyDropDownControl(data);
                    ctr_myDropDown.Parent = cbCurrencyPair.DropDownControl;
                    cbCurrencyPair.AllowResizeDropDown = false;
                    cbCurrencyPair.DropDownSizeMode = Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox.SizeMode.UseControlSize;
                    cbCurrencyPair.DropDownControl = ctr_myDropDown;
                    cbCurrencyPair.DataSource = data;
                }
                else
                {
                    ((Penguin.Controls.HRSFX067000.MyDropDownControl)cbCurrencyPair.DropDownControl).SetData(data);
                    // The same list becomes the combo box's data source in both branches, so combo
                    // indexes and drop-down entries line up.
                    cbCurrencyPair.DataSource = data;
                    cbCurrencyPair.ResizeControlByMyDropDownControl(cbCurrencyPair.DropDownControl);
                }
                // A symbol passed in from a chart takes priority over the saved pair and is
                // cleared after one use, so later rebuilds fall back to strPreCurrencyPair. A
                // negative index means the symbol is not in the list, and the current selection is
                // left as it is.
                if (!String.IsNullOrEmpty(selectedSymbolCode_OpenFromChart))
                {
                    int id = GetIndexOfCurrencyPairCombobox(selectedSymbolCode_OpenFromChart);
                    if (id >= 0)
                    {
                        this.cbCurrencyPair.SelectedIndex = id;
                    }
                    selectedSymbolCode_OpenFromChart = "";
                }
                else if (!String.IsNullOrEmpty(strPreCurrencyPair))
                {
                    int id = GetIndexOfCurrencyPairCombobox(strPreCurrencyPair);
                    if (id >= 0)
                    {
                        this.cbCurrencyPair.SelectedIndex = id;
                    }
                }
                // Once the form has finished showing, the drop-down is scaled by the form's height
                // relative to its minimum height; for example, a height of 600 against a minimum
                // of 400 gives a factor of 1.5.
                if (m_isShowComplete)
                {
                    float currentCoef = (float)this.Height / (float)this.MinimumSize.Height;
                    cbCurrencyPair.UpdateDropDownSize(currentCoef);
                }
            }
            catch (Exception)
            {
            }
            // Re-attaching sits after the try/catch, so the handler comes back even when the
            // rebuild throws and the exception is swallowed.
            if (!isFromStartup)
            {
                this.cbCurrencyPair.SelectedIndexChanged += new System.EventHandler(this.cbCurrencyPair_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Sends the order described by the form's current inputs. Nothing is sent while
        /// _isRunDeleteOrder is set.
        /// </summary>
        public void SendOrder()
        {
            if (_isRunDeleteOrder)
            {
                return;
            }
            // Each OrderData from GetOrderData, parent first and then the settlement children,
            // becomes one InputOrder in the same order.
            OrderInFlight<Penguin.Data.InputOrder> inputOrder = new OrderInFlight<Penguin.Data.InputOrder>();
            List<OrderData> orderData = GetOrderData();
            inputOrder.Orders = new List<Penguin.Data.InputOrder>();
            for (var i = 0; i < orderData.Count; i++)
            {
                inputOrder.Orders.Add(GetInuputOrderData(orderData[i]));
            }
            
            // A single order only gets its order type checked and its client rate set; two or
            // three orders, a parent with settlement children, are replaced with the list that
            // JsonData.MakeInputOrderDtoForIFD builds.
            if (inputOrder.Orders.Count == 1)
            {
                inputOrder.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(inputOrder.Orders[0]);
            }
            else
            {
                inputOrder.Orders = JsonData.MakeInputOrderDtoForIFD(inputOrder.Orders);
            }

            // The watcher routes results to ShowOrder and acceptance to ShowSuccessMessage, and it
            // is marked busy before the worker starts, so the busy state is already set when
            // bgwOrder_DoWork begins.
            inputOrder.Progress = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(this.ShowOrder), new OrderResultWatcher.AcceptedHandler(this.ShowSuccessMessage));
            inputOrder.Progress.MarkBusy();

            // A fresh BackgroundWorker is made for each send and given the in-flight order as its
            // argument; bgwOrder_DoWork and bgwOrder_RunWorkerCompleted are the handlers it runs.
            BackgroundWorker bgwOrder = new BackgroundWorker();
            bgwOrder.DoWork += new DoWorkEventHandler(bgwOrder_DoWork);
            bgwOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrder_RunWorkerCompleted);
            bgwOrder.RunWorkerAsync(inputOrder);
        }

        /// <summary>
        /// Sends orders built by the caller, for example from GetOrderData with explicit side, lot,
        /// price and tick values. Unlike the parameterless overload, it does not check
        /// _isRunDeleteOrder, and it sets OrderType to 0 before building the orders.
        /// </summary>
        public void SendOrder(List<OrderData> lstOrderData)
        {
            OrderInFlight<Penguin.Data.InputOrder> inputOrder = new OrderInFlight<Penguin.Data.InputOrder>();
            inputOrder.Orders = new List<Penguin.Data.InputOrder>();
            inputOrder.OrderType = 0;
            for (var i = 0; i < lstOrderData.Count; i++)
            {
                inputOrder.Orders.Add(GetInuputOrderData(lstOrderData[i]));
            }
            
            if (inputOrder.Orders.Count == 1)
            {
                inputOrder.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(inputOrder.Orders[0]);
            }
            else
            {
                inputOrder.Orders = JsonData.MakeInputOrderDtoForIFD(inputOrder.Orders);
            }

            inputOrder.Progress = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(this.ShowOrder), new OrderResultWatcher.AcceptedHandler(this.ShowSuccessMessage));
            inputOrder.Progress.MarkBusy();

            BackgroundWorker bgwOrder = new BackgroundWorker();
            bgwOrder.DoWork += new DoWorkEventHandler(bgwOrder_DoWork);
            bgwOrder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrder_RunWorkerCompleted);
            bgwOrder.RunWorkerAsync(inputOrder);
        }


        /// <summary>
        /// Builds the order list from the streaming control and the form: element 0 is the parent
        /// order, followed by up to two settlement children chosen by the two settlement check
        /// boxes and the radio buttons. It returns null when the streaming side is neither 1 nor 2
        /// and a child is needed.
        /// </summary>
        public List<OrderData> GetOrderData()
        {
            var lstOrderData = new List<OrderData>();
            // The parent starts with OrderSubID 2, a plain order; the settlement branches below
            // raise it to 7 for one child or 8 for two children.
            var orderData = new OrderData
            {
                OrderSubID = 2,
                SellBuyType = ctr_Streaming.m_OrderSellBuy,
                Rate = ctr_Streaming.m_OrderPrice.ToString() ?? "",
                seqNumber = ctr_Streaming.m_SeqNumber,
                calcTime = ctr_Streaming.m_CalcTime,
                LotNumber = cbLotNumber.Value.ToString(),
                AllowedSlip = cbAllowedSlip.Value.ToString(),
            };
            // The accept-spread text is only sent when that field is shown; otherwise the value is
            // null.
            if (isShowAcceptSpread)
            {
                orderData.AcceptSpread = txtAcceptSpread.Text;
            }
            else
            {
                orderData.AcceptSpread = null;
            }

            lstOrderData.Add(orderData);


            #region 決済
            //親が指値で、子１が決済指値
            if (cbSettlementLimit.Checked && !cbSettlementToplostTrail.Checked)
            {
                // Limit only: the parent becomes 7 and one child with OrderSubID 10 and
                // ExeCondition 2 carries the limit distance LimitPip as PipSpread, with
                // ExpirationType 3.
                lstOrderData[0].OrderSubID = 7;
                OrderData orderData3 = new OrderData();
                orderData3.OrderSubID = 10;
                orderData3.ExeCondition = 2;
                orderData3.ExpirationType = 3;
                orderData3.PipSpread = LimitPip.ToString();
                // Settlement children always take the opposite side to the parent, 1 to 2 and 2 to
                // 1; any other side value abandons the whole list by returning null.
                if (ctr_Streaming.m_OrderSellBuy == 1)
                {
                    orderData3.SellBuyType = 2;
                }
                else if (ctr_Streaming.m_OrderSellBuy == 2)
                {
                    orderData3.SellBuyType = 1;
                }
                else
                {
                    return null;
                }
                lstOrderData.Add(orderData3);
            }
            else if (!cbSettlementLimit.Checked && cbSettlementToplostTrail.Checked)
            {
                //親が指値で、子１が決済逆指値、子２が決済トレール
                if (radioButtonSettlementTopLost.Checked || radBidAskStop.Checked)
                {
                    // Stop only: one child with OrderSubID 10 and ExeCondition 3, or 17 when the
                    // bid/ask stop radio is checked, carries StopLossPip as PipSpread.
                    lstOrderData[0].OrderSubID = 7;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 10;

                    if (radioButtonSettlementTopLost.Checked)
                    {
                        orderData3.ExeCondition = 3;
                    }
                    else if (radBidAskStop.Checked)
                    {
                        orderData3.ExeCondition = 17;
                    }

                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = StopLossPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                }
                else if (radioButtonSettlementTrail.Checked)
                {
                    // Trail only: one child with ExeCondition 9 carries TrailPip in Trail instead
                    // of PipSpread. If none of the three radios is checked, no child is added and
                    // the parent keeps OrderSubID 2.
                    lstOrderData[0].OrderSubID = 7;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 10;
                    orderData3.ExeCondition = 9;
                    orderData3.ExpirationType = 3;
                    orderData3.Trail = TrailPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                }
            }
            else if (cbSettlementLimit.Checked && cbSettlementToplostTrail.Checked)
            {
                // Both boxes checked: the parent becomes 8, with child 14 as the limit leg and
                // child 15 as the stop or trail leg, added in that order.
                if (radioButtonSettlementTopLost.Checked||radBidAskStop.Checked)
                {
                    //親が指値で、子１が決済指値+子２が決済逆指値
                    lstOrderData[0].OrderSubID = 8;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 14;
                    orderData3.ExeCondition = 2;
                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = LimitPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }

                    // Child 15 gets no ExpirationType here, and GetInuputOrderData also skips
                    // OrderExpireType for OrderSubID 15.
                    OrderData orderData4 = new OrderData();
                    orderData4.OrderSubID = 15;

                    if (radioButtonSettlementTopLost.Checked)
                    {
                        orderData4.ExeCondition = 3;
                    }
                    else if (radBidAskStop.Checked)
                    {
                        orderData4.ExeCondition = 17;
                    }

                    orderData4.PipSpread = StopLossPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData4.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData4.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    // Both children are added only after both side checks pass, so a bad side
                    // never leaves a half-built pair in the list.
                    lstOrderData.Add(orderData3);
                    lstOrderData.Add(orderData4);

                    
                }
                else if (radioButtonSettlementTrail.Checked)
                {
                    //親が指値で、子１が決済指値+子２が決済トレール
                    lstOrderData[0].OrderSubID = 8;
                    // Limit plus trail: child 14 is built exactly as in the limit plus stop case;
                    // only child 15 differs, with ExeCondition 9 and TrailPip.
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 14;
                    orderData3.ExeCondition = 2;
                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = LimitPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }

                    OrderData orderData4 = new OrderData();
                    orderData4.OrderSubID = 15;
                    orderData4.ExeCondition = 9;
                    orderData4.Trail = TrailPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == 1)
                    {
                        orderData4.SellBuyType = 2;
                    }
                    else if (ctr_Streaming.m_OrderSellBuy == 2)
                    {
                        orderData4.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                    lstOrderData.Add(orderData4);
                }
            }
            #endregion 決済

            // With neither box checked, or with only the second box checked and no radio selected,
            // the list holds just the parent.
            return lstOrderData;
        }

        /// <summary>
        /// Same structure as the parameterless GetOrderData, but the parent's side, lot, price,
        /// tick number and calc time come from the arguments, and sellBuyType decides the
        /// children's opposite side. The allowed slip, accept spread and all settlement settings
        /// are still read from the form.
        /// </summary>
        public List<OrderData> GetOrderData(int sellBuyType, int lotNumber, string price, string seqNumber, string calcTime)
        {
            var lstOrderData = new List<OrderData>();
            var orderData = new OrderData
            {
                OrderSubID = 2,
                SellBuyType = sellBuyType,
                Rate = price,
                seqNumber = seqNumber,
                calcTime = calcTime,
                LotNumber = lotNumber.ToString(),
                AllowedSlip = cbAllowedSlip.Value.ToString(),
            };
            if (isShowAcceptSpread)
            {
                orderData.AcceptSpread = txtAcceptSpread.Text;
            }
            else
            {
                orderData.AcceptSpread = null;
            }

            lstOrderData.Add(orderData);


            #region 決済
            //親が指値で、子１が決済指値
            if (cbSettlementLimit.Checked && !cbSettlementToplostTrail.Checked)
            {
                // Limit-only child, as in the other overload: OrderSubID 10, ExeCondition 2,
                // ExpirationType 3, LimitPip.
                lstOrderData[0].OrderSubID = 7;
                OrderData orderData3 = new OrderData();
                orderData3.OrderSubID = 10;
                orderData3.ExeCondition = 2;
                orderData3.ExpirationType = 3;
                orderData3.PipSpread = LimitPip.ToString();
                // sellBuyType 1 gives child side 2 and sellBuyType 2 gives child side 1; any other
                // value returns null.
                if (sellBuyType == 1)
                {
                    orderData3.SellBuyType = 2;
                }
                else if (sellBuyType == 2)
                {
                    orderData3.SellBuyType = 1;
                }
                else
                {
                    return null;
                }
                lstOrderData.Add(orderData3);
            }
            else if (!cbSettlementLimit.Checked && cbSettlementToplostTrail.Checked)
            {
                //親が指値で、子１が決済逆指値、子２が決済トレール
                if (radioButtonSettlementTopLost.Checked || radBidAskStop.Checked)
                {
                    // Stop-only child: ExeCondition 3, or 17 for the bid/ask stop, with
                    // StopLossPip as PipSpread.
                    lstOrderData[0].OrderSubID = 7;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 10;
                    if (radioButtonSettlementTopLost.Checked)
                    {
                        orderData3.ExeCondition = 3;
                    }
                    else if (radBidAskStop.Checked)
                    {
                        orderData3.ExeCondition = 17;
                    }
                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = StopLossPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                }
                else if (radioButtonSettlementTrail.Checked)
                {
                    // Trail-only child: ExeCondition 9 with TrailPip in Trail.
                    lstOrderData[0].OrderSubID = 7;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 10;
                    orderData3.ExeCondition = 9;
                    orderData3.ExpirationType = 3;
                    orderData3.Trail = TrailPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                }
            }
            else if (cbSettlementLimit.Checked && cbSettlementToplostTrail.Checked)
            {
                // Both boxes checked: parent 8, limit child 14 and stop child 15, or trail child
                // 15 in the next branch.
                if (radioButtonSettlementTopLost.Checked || radBidAskStop.Checked)
                {
                    //親が指値で、子１が決済指値+子２が決済逆指値
                    lstOrderData[0].OrderSubID = 8;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 14;
                    orderData3.ExeCondition = 2;
                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = LimitPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }

                    OrderData orderData4 = new OrderData();
                    orderData4.OrderSubID = 15;

                    if (radioButtonSettlementTopLost.Checked)
                    {
                        orderData4.ExeCondition = 3;
                    }
                    else if (radBidAskStop.Checked)
                    {
                        orderData4.ExeCondition = 17;
                    }

                    orderData4.PipSpread = StopLossPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData4.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData4.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                    lstOrderData.Add(orderData4);
                }
                else if (radioButtonSettlementTrail.Checked)
                {
                    //親が指値で、子１が決済指値+子２が決済トレール
                    lstOrderData[0].OrderSubID = 8;
                    OrderData orderData3 = new OrderData();
                    orderData3.OrderSubID = 14;
                    orderData3.ExeCondition = 2;
                    orderData3.ExpirationType = 3;
                    orderData3.PipSpread = LimitPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData3.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData3.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }

                    OrderData orderData4 = new OrderData();
                    orderData4.OrderSubID = 15;
                    orderData4.ExeCondition = 9;
                    orderData4.Trail = TrailPip.ToString();
                    if (sellBuyType == 1)
                    {
                        orderData4.SellBuyType = 2;
                    }
                    else if (sellBuyType == 2)
                    {
                        orderData4.SellBuyType = 1;
                    }
                    else
                    {
                        return null;
                    }
                    lstOrderData.Add(orderData3);
                    lstOrderData.Add(orderData4);
                }
            }
            #endregion 決済

            // The caller gets the parent first and children after it; SendOrder keeps this order
            // when converting.
            return lstOrderData;
        }



        #region Setup Order
        /// <summary>
        /// Maps one OrderData to an InputOrder. OrderSubID decides which parent-only or child-only
        /// fields are copied, ExeCondition decides the order type and which price field and expiry
        /// fields are filled, and the cross-order radio decides Straddle and, through GetOrderKind,
        /// OpenClose.
        /// </summary>
        private Penguin.Data.InputOrder GetInuputOrderData(OrderData orderData)
        {
            Penguin.Data.InputOrder inputOrder;
            inputOrder = new Penguin.Data.InputOrder();
            inputOrder.OrderSubId = (orderData.OrderSubID).ToString();
            // The cross-order radio button gives 1 when Yes is checked and 2 otherwise; the same
            // value goes into GetOrderKind below.
            inputOrder.Straddle = (radioButtonCrossOrderYes.Checked ? 1 : 2).ToString();
            inputOrder.SymbolCode = m_SymbolCode;
            inputOrder.OrderQty = orderData.LotNumber.ToString();

            //普通は ordertype 2, 決済関って単独注文なら 2
            if (orderData.OrderSubID == 2 || orderData.OrderSubID == 7 || orderData.OrderSubID == 8)
            {

                // Parent orders (OrderSubID 2, 7 or 8) carry the market price, slippage, accept
                // spread and streaming tick identifiers, with order type 2.
                inputOrder.OrderType = 2.ToString();
                inputOrder.SlippagePrice = orderData.AllowedSlip;
                inputOrder.AcceptSpread = orderData.AcceptSpread;
                inputOrder.Price = orderData.Rate;
                inputOrder.ClientTickId = orderData.seqNumber;
                inputOrder.ClientTickCalcDateTime = orderData.calcTime;
            }
            //子と孫のパラメータ
            if (orderData.OrderSubID == 10 || orderData.OrderSubID == 14 || orderData.OrderSubID == 15)
            {

                // Children (OrderSubID 10, 14 or 15) carry only their pip distance here; they get
                // no tick id or slippage.
                inputOrder.PipSpread = orderData.PipSpread;
            }

            //子供の場合
            if (orderData.ExeCondition > 0)
            {
                // A positive ExeCondition replaces the order type set for parents; the children
                // built by GetOrderData all set one, so a limit child gets type 2, a stop child 3,
                // a bid/ask stop child 17 and a trail child 9.
                inputOrder.OrderType = orderData.ExeCondition.ToString();
            }

            // Limit-type conditions copy Rate into Price, stop-type conditions 3 and 12 copy it
            // into TriggerPrice, and a trail copies Trail into AdjPrice. ExeCondition 17 matches
            // none of these branches.
            if (orderData.ExeCondition == 2 || orderData.ExeCondition == WM_SETREDRAW)
            {
                if (orderData.OrderSubID != 14 ||
                orderData.OrderSubID != 15)
                {
                    inputOrder.Price = orderData.Rate;
                }
            }
            else if (orderData.ExeCondition == 3 || orderData.ExeCondition == 12)
            {

                inputOrder.TriggerPrice = orderData.Rate;

            }
            else if (orderData.ExeCondition == 9)
            {

                inputOrder.AdjPrice = orderData.Trail;

            }

            if (orderData.ExeCondition == 2 || orderData.ExeCondition == 3 || orderData.ExeCondition == 17 || orderData.ExeCondition == 9)
            {
                // For limit, stop, bid/ask stop and trail conditions, child 15 is given no expire
                // type, so only the parent-level and first-child legs send ExpirationType. For
                // example, child 10 with ExpirationType 3 sends "3".
                if (orderData.OrderSubID != 15)
                {
                    inputOrder.OrderExpireType = orderData.ExpirationType.ToString();
                }
                //specifying time
                if (orderData.ExpirationType == 8)
                {
                    // ExpirationType 8 means an explicit expiry date, which is sent as yyyyMMdd
                    // using DateTexts.Culture.
                    inputOrder.OrderExpireDate = orderData.ExpirationDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                }
            }
            else if (orderData.ExeCondition == 10 || orderData.ExeCondition == WM_SETREDRAW || orderData.ExeCondition == 12)
            {
                // Conditions 10, 12 and WM_SETREDRAW take both the expiry date and the time from
                // SpecTime, as yyyyMMdd and HH:mm.
                inputOrder.OrderExpireDate = orderData.SpecTime.Value.ToString("yyyyMMdd", DateTexts.Culture);
                inputOrder.OrderExpireTime = orderData.SpecTime.Value.ToString("HH:mm");
            }

            // Side is sent as set by GetOrderData, already reversed for settlement children.
            inputOrder.Side = (orderData.SellBuyType).ToString();
            // OpenClose comes from GetOrderKind, using the same straddle value as above and the
            // OrderSubID, so parent and child legs can get different kinds.
            inputOrder.OpenClose = CommonUtility.GetOrderKind(radioButtonCrossOrderYes.Checked ? 1 : 2, orderData.OrderSubID).ToString();
            return inputOrder;
        }
        #endregion
    }
}
