/*
 * Part of an order form. It fills the currency-pair combo box, builds order legs (a main order
 * plus optional limit, stop or trail settlement legs) from the form's check boxes and radio
 * buttons, and sends them on a BackgroundWorker through JsonData. It then handles the server reply
 * and recolors the position labels by sign. Control flows SendOrder → bgwOrder_DoWork →
 * bgwOrder_RunWorkerCompleted → OrderResultWatcher, which calls back ShowOrder or
 * ShowSuccessMessage. When inputData holds a pending request with ButtonType 0, ShowOrder builds a
 * new order from stored m_ fields and sends it through SendOrder(List). The methods share the
 * _isRunDeleteOrder flag, inputData, dRateAtOrder and ctr_Streaming.IsDraw.
 */
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using ConAPP = Penguin.AppCode.ApplicationErrorCode;
using OrderSubID = Penguin.AppCode.Common.OrderSubID;
using OrderExeCondition = Penguin.AppCode.Common.OrderType;
using SellBuyCondition = Penguin.AppCode.Common.SellBuyType;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Controls.SYLENEX067000.CustomComboBox;
using Penguin.AppCode.Data.Order;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace Penguin.Forms
{
    public partial class HRSFX067000 : OrderForm, IQuickOrder
    {
        #region currencyPairName changed event

        /// <summary>
        /// Rebuilds the field data, the list of symbol texts shown in the combo box. If the preset
        /// pair strPreCurrencyPair is not among the visible pairs, it goes first in the list and is
        /// remembered in strCurNotExistSetting. The visible pairs follow. The selection is then
        /// set, giving the chart's symbol priority over the preset pair.
        /// </summary>
        public void InitDataForCbbCurrencyPair(bool isFromStartup = false)
        {
            // Detaching the handler while items and selection are replaced keeps the rebuild from
            // running currencyPairComboBox_SelectedIndexChanged. At startup the handler is neither
            // detached here nor reattached at the end, so the two steps always stay paired.
            if (!isFromStartup)
                currencyPairComboBox.SelectedIndexChanged -= new System.EventHandler(this.currencyPairComboBox_SelectedIndexChanged);

            try
            {
                DataTable dtCurrencyPair = new DataTable();

                dtCurrencyPair.Columns.Add("SymbolName");
                dtCurrencyPair.Columns.Add("SymbolCode");

                DataRow dr = null;

                // A new list is created on each call. This same instance becomes the drop-down's
                // data and the combo's DataSource, so its order fixes the meaning of every combo
                // index.
                data = new List<string>();
                //Display unexistence currency pair when open order form as default from setting
                if (!string.IsNullOrEmpty(strPreCurrencyPair))
                {
                    // FindIndex returns -1 when the preset code is missing or not Visible.
                    // Example: a preset that is hidden is put at index 0 and kept in
                    // strCurNotExistSetting, so it can still be displayed ahead of the visible
                    // pairs. A preset found among the visible pairs clears strCurNotExistSetting
                    // instead.
                    if (CurencyPairs.Instance().Current.FindIndex(cur => cur.SymbolCode == strPreCurrencyPair && cur.Visible) < 0)
                    {
                       
                        strCurNotExistSetting = strPreCurrencyPair;

                        dr = dtCurrencyPair.NewRow();
                        dr["SymbolCode"] = strPreCurrencyPair;
                        dr["SymbolName"] = Common.GetSymbolText(strPreCurrencyPair);
                        dtCurrencyPair.Rows.Add(dr);

                        data.Add(Common.GetSymbolText(strPreCurrencyPair));
                    }
                    else {
                        strCurNotExistSetting = string.Empty;
                    }
                }
                // Only pairs with Visible set are appended, in the order of the Current list,
                // after any preset entry added above.
                foreach (CURRENCYPAIR item in CurencyPairs.Instance().Current.FindAll(cur => cur.Visible))
                {
                    dr = dtCurrencyPair.NewRow();
                    dr["SymbolCode"] = item.SymbolCode;
                    dr["SymbolName"] = item.SymbolText;
                    dtCurrencyPair.Rows.Add(dr);

                    data.Add(item.SymbolText);
                }

                // On the first call the custom drop-down is created with the list, and its size
                // follows the control size, with resizing by the user turned off. On later calls
                // the existing drop-down gets the new list and the combo is resized to fit it, so
                // the drop-down is created only once.
                if (currencyPairComboBox.DropDownControl == null)
                {
                    Penguin.Controls.HRSFX067000.MyDropDownControl dd = new Penguin.Controls.HRSFX067000.MyDropDownControl(data);

                    dd.Parent = currencyPairComboBox.DropDownControl;

                    currencyPairComboBox.AllowResizeDropDown = false;
                    currencyPairComboBox.DropDownSizeMode = Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox.SizeMode.UseControlSize;
                    currencyPairComboBox.DropDownControl = dd;

                    currencyPairComboBox.DataSource = data;
                }
                else
                {
                    ((Penguin.Controls.HRSFX067000.MyDropDownControl)currencyPairComboBox.DropDownControl).SetData(data);
                    currencyPairComboBox.DataSource = data;
                    currencyPairComboBox.ResizeControlByMyDropDownControl(currencyPairComboBox.DropDownControl);
                }

                // A symbol passed from a chart wins over the preset pair. It is cleared after use
                // so it applies only to this one rebuild. If the lookup returns a negative index,
                // the selection is left as the data binding set it.
                if (!string.IsNullOrEmpty(selectedSymbolCode_OpenFromChart))
                {
                    int idx = GetIndexOfCurrencyPairCombobox(selectedSymbolCode_OpenFromChart);
                    if (idx >= 0)
                    {
                        currencyPairComboBox.SelectedIndex = idx;
                    }
                    selectedSymbolCode_OpenFromChart = "";
                }
                else if (!string.IsNullOrEmpty(strPreCurrencyPair))
                {
                    int idx = GetIndexOfCurrencyPairCombobox(strPreCurrencyPair);
                    if (idx >= 0)
                    {
                        currencyPairComboBox.SelectedIndex = idx;
                    }
                }

                // Scales the drop-down to the form's current size only once the form has been
                // fully shown. Example: a height of 600 with a minimum height of 400 gives a ratio
                // of 1.5.
                if (m_isShowComplete)
                {
                    float ratio = (float)this.Height / (float)this.MinimumSize.Height;
                    currencyPairComboBox.UpdateDropDownSize(ratio);
                }

            }
            catch (Exception) { }

            // Reattaches the handler detached at the start, so user selections raise the event
            // again.
            if (!isFromStartup)
                currencyPairComboBox.SelectedIndexChanged += new System.EventHandler(this.currencyPairComboBox_SelectedIndexChanged);
        }

        #endregion

        #region Normal Order

        /// <summary>
        /// Builds the legs from the streaming control's current side, price, sequence number and
        /// calc time. Neither box checked gives one NORMAL leg. Limit only gives NORMAL_IFD plus a
        /// LIMIT leg. Stop/trail only gives NORMAL_IFD plus a LIMIT-sub-ID leg whose ExeCondition
        /// is stop-loss, bid/ask or trail. Both boxes give NORMAL_OCO, LIMIT_OCO and STOP_OCO.
        /// Every settlement leg takes the side opposite to the main leg.
        /// </summary>
        public List<OrderData> GetOrderData()
        {
            List<OrderData> lstOrderData = new List<OrderData>();
            OrderData ord = new OrderData()
            {
                OrderSubID = (int)OrderSubID.NORMAL,
                SellBuyType = ctr_Streaming.m_OrderSellBuy,
                Rate = ctr_Streaming.m_OrderPrice.ToString() ?? "",
                seqNumber = ctr_Streaming.m_SeqNumber,
                calcTime = ctr_Streaming.m_CalcTime,
                LotNumber = lotNumberNUpDown.Value.ToString(),
                AllowedSlip = allowedSlipNUpDown.Value.ToString()
            };
            // When the accept-spread box is not shown, AcceptSpread stays null so the InputOrder
            // carries no accept-spread value.
            if (isShowAcceptSpread)
            {
                ord.AcceptSpread = txtAcceptSpread.Text;
            }
            else
            {
                ord.AcceptSpread = null;//don't set acceptSpread to InputOrder (maybe this order is Dealing Order)
            }
            lstOrderData.Add(ord);

            // The limit leg's distance comes from LimitPip and it expires by DAY. The main leg is
            // relabelled NORMAL_IFD so that the pair is sent as a linked order.
            if (limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                OrderData data2 = new OrderData()
                {
                    OrderSubID = (int)OrderSubID.LIMIT,
                    ExeCondition = (int)OrderExeCondition.LIMIT,
                    ExpirationType = (int)OrderApproveType.DAY,
                    PipSpread = LimitPip.ToString()
                };
                // SELL maps to BUY and BUY to SELL. A side that is neither leaves SellBuyType at
                // OrderData's default.
                if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                    data2.SellBuyType = (int)SellBuyCondition.BUY;
                else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                    data2.SellBuyType = (int)SellBuyCondition.SELL;
                lstOrderData.Add(data2);
            }
            else if (!limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                // If stop/trail is checked but none of the three radio buttons is, no leg is added
                // here and the main leg stays a plain NORMAL order.
                if (stopLossRadButton.Checked || radBidAskStop.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                    // The stop leg shares the LIMIT sub ID with the limit leg. Only ExeCondition
                    // (STOP_LOSS or BIDASK) and the StopLossPip distance tell the two apart.
                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT
                    };
                    if (stopLossRadButton.Checked)
                        data2.ExeCondition = (int)OrderExeCondition.STOP_LOSS;
                    else if (radBidAskStop.Checked)
                        data2.ExeCondition = (int)OrderExeCondition.BIDASK;
                    data2.ExpirationType = (int)OrderApproveType.DAY;
                    data2.PipSpread = StopLossPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                }
                else if (trailRadButton.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                    // A trail leg carries its distance in Trail from TrailPip instead of in
                    // PipSpread.
                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT,
                        ExeCondition = (int)OrderExeCondition.TRAIL,
                        ExpirationType = (int)OrderApproveType.DAY,
                        Trail = TrailPip.ToString()
                    };
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                }
            }
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                // With both boxes checked, a limit leg and a stop leg are linked as OCO under a
                // NORMAL_OCO main leg. As above, no radio button checked leaves a single NORMAL
                // leg.
                if (stopLossRadButton.Checked || radBidAskStop.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_OCO;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT_OCO,
                        ExeCondition = (int)OrderExeCondition.LIMIT,
                        ExpirationType = (int)OrderApproveType.DAY,
                        PipSpread = LimitPip.ToString(),
                    };
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;

                    // The stop leg built in this block is given no ExpirationType, so it keeps
                    // whatever OrderData provides by default.
                    OrderData data3 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.STOP_OCO,
                    };
                    if (stopLossRadButton.Checked)
                        data3.ExeCondition = (int)OrderExeCondition.STOP_LOSS;
                    else if (radBidAskStop.Checked)
                        data3.ExeCondition = (int)OrderExeCondition.BIDASK;

                    data3.PipSpread = StopLossPip.ToString();
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data3.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data3.SellBuyType = (int)SellBuyCondition.SELL;
                    // The list order is main, limit, then stop. ExportLogParameter finds each leg
                    // by sub ID rather than by position.
                    lstOrderData.Add(data2);
                    lstOrderData.Add(data3);
                }
                else if (trailRadButton.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_OCO;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT_OCO,
                        ExeCondition = (int)OrderExeCondition.LIMIT,
                        ExpirationType = (int)OrderApproveType.DAY,
                        PipSpread = LimitPip.ToString(),
                    };
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;

                    OrderData data3 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.STOP_OCO,
                        ExeCondition = (int)OrderExeCondition.TRAIL,
                        Trail = TrailPip.ToString()
                    };
                    if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.SELL)
                        data3.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (ctr_Streaming.m_OrderSellBuy == (int)SellBuyCondition.BUY)
                        data3.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                    lstOrderData.Add(data3);
                }
            }
            return lstOrderData;
        }

        /// <summary>
        /// Applies the same leg rules as GetOrderData(), but the main leg's side, lot, price,
        /// sequence number and calc time come from the arguments. Allowed slip and the pip
        /// distances are still read from the form's controls. ShowOrder uses this overload to build
        /// the follow-up order.
        /// </summary>
        public List<OrderData> GetOrderData(int sellBuyType, int lotNumber, string price, string seqNumber, string calcTime)
        {
            List<OrderData> lstOrderData = new List<OrderData>();
            OrderData ord = new OrderData()
            {
                OrderSubID = (int)OrderSubID.NORMAL,
                SellBuyType = sellBuyType,
                Rate = price,
                seqNumber = seqNumber,
                calcTime = calcTime,
                LotNumber = lotNumber.ToString(),
                AllowedSlip = allowedSlipNUpDown.Value.ToString()
            };
            if (isShowAcceptSpread)
            {
                ord.AcceptSpread = txtAcceptSpread.Text;
            }
            else
            {
                ord.AcceptSpread = null;//don't set acceptSpread to InputOrder (maybe this order is Dealing Order)
            }
            lstOrderData.Add(ord);

            // From here the branches mirror the parameterless overload. The opposite side of each
            // settlement leg is derived from sellBuyType instead of the streaming control.
            if (limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                OrderData data2 = new OrderData()
                {
                    OrderSubID = (int)OrderSubID.LIMIT,
                    ExeCondition = (int)OrderExeCondition.LIMIT,
                    ExpirationType = (int)OrderApproveType.DAY,
                    PipSpread = LimitPip.ToString()
                };
                if (sellBuyType == (int)SellBuyCondition.SELL)
                    data2.SellBuyType = (int)SellBuyCondition.BUY;
                else if (sellBuyType == (int)SellBuyCondition.BUY)
                    data2.SellBuyType = (int)SellBuyCondition.SELL;
                lstOrderData.Add(data2);
            }
            else if (!limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                if (stopLossRadButton.Checked || radBidAskStop.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT
                    };
                    if (stopLossRadButton.Checked)
                        data2.ExeCondition = (int)OrderExeCondition.STOP_LOSS;
                    else if (radBidAskStop.Checked)
                        data2.ExeCondition = (int)OrderExeCondition.BIDASK;
                    data2.ExpirationType = (int)OrderApproveType.DAY;
                    data2.PipSpread = StopLossPip.ToString();
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                }
                else if (trailRadButton.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_IFD;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT,
                        ExeCondition = (int)OrderExeCondition.TRAIL,
                        ExpirationType = (int)OrderApproveType.DAY,
                        Trail = TrailPip.ToString()
                    };
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                }
            }
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                if (stopLossRadButton.Checked || radBidAskStop.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_OCO;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT_OCO,
                        ExeCondition = (int)OrderExeCondition.LIMIT,
                        ExpirationType = (int)OrderApproveType.DAY,
                        PipSpread = LimitPip.ToString(),
                    };
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;

                    OrderData data3 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.STOP_OCO,
                    };
                    if (stopLossRadButton.Checked)
                        data3.ExeCondition = (int)OrderExeCondition.STOP_LOSS;
                    else if (radBidAskStop.Checked)
                        data3.ExeCondition = (int)OrderExeCondition.BIDASK;


                    data3.PipSpread = StopLossPip.ToString();
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data3.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data3.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                    lstOrderData.Add(data3);
                }
                else if (trailRadButton.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)OrderSubID.NORMAL_OCO;

                    OrderData data2 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.LIMIT_OCO,
                        ExeCondition = (int)OrderExeCondition.LIMIT,
                        ExpirationType = (int)OrderApproveType.DAY,
                        PipSpread = LimitPip.ToString(),
                    };
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data2.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data2.SellBuyType = (int)SellBuyCondition.SELL;

                    OrderData data3 = new OrderData()
                    {
                        OrderSubID = (int)OrderSubID.STOP_OCO,
                        ExeCondition = (int)OrderExeCondition.TRAIL,
                        Trail = TrailPip.ToString()
                    };
                    if (sellBuyType == (int)SellBuyCondition.SELL)
                        data3.SellBuyType = (int)SellBuyCondition.BUY;
                    else if (sellBuyType == (int)SellBuyCondition.BUY)
                        data3.SellBuyType = (int)SellBuyCondition.SELL;
                    lstOrderData.Add(data2);
                    lstOrderData.Add(data3);
                }
            }
            return lstOrderData;
        }

        /// <summary>
        /// Returns at once while _isRunDeleteOrder is set. Otherwise it converts each OrderData leg
        /// into an InputOrder in the same order and posts them to a new worker. A single leg goes
        /// through CheckNewOrderTypeAndSetClientRate, and several legs are combined by
        /// MakeInputOrderDtoForIFD.
        /// </summary>
        public void SendOrder()
        {
            if (_isRunDeleteOrder) return;

            OrderInFlight<InputOrder> input = new OrderInFlight<InputOrder>();

            List<OrderData> list = GetOrderData();

            input.Orders = new List<InputOrder>();

            for (int i = 0; i < list.Count; i++)
            {
                input.Orders.Add(GetInuputOrderData(list[i]));
            }

            if (input.Orders.Count == 1)
            {
                input.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(input.Orders[0]);
            }
            else
            {
                input.Orders = JsonData.MakeInputOrderDtoForIFD(input.Orders);
            }

            // The watcher calls ShowOrder with the final report and ShowSuccessMessage on
            // acceptance. MarkBusy is called before the worker starts, so the form is marked busy
            // before any reply can arrive.
            input.resultNotifier = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(ShowOrder), new OrderResultWatcher.AcceptedHandler(ShowSuccessMessage));
            input.resultNotifier.MarkBusy();

            // A new BackgroundWorker is used for each send, with the request passed as its
            // argument. DoWork runs on a pool thread and RunWorkerCompleted comes back on the
            // thread that started it.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(bgwOrder_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrder_RunWorkerCompleted);
            worker.RunWorkerAsync(input);
        }

        /// <summary>
        /// Unlike SendOrder(), this overload does not check _isRunDeleteOrder. It sets HaveError to
        /// 0, so a connection error on this path is watched with the 30000 ms timeout.
        /// </summary>
        public void SendOrder(List<OrderData> lstOrderData)
        {
            OrderInFlight<InputOrder> input = new OrderInFlight<InputOrder>();
            input.Orders = new List<InputOrder>();
            input.HaveError = 0;
            for (int i = 0; i < lstOrderData.Count; i++)
            {
                input.Orders.Add(GetInuputOrderData(lstOrderData[i]));
            }
            if (input.Orders.Count == 1)
            {
                input.Orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(input.Orders[0]);
            }
            else
            {
                input.Orders = JsonData.MakeInputOrderDtoForIFD(input.Orders);
            }
            input.resultNotifier = new OrderResultWatcher(this, new OrderResultWatcher.ReportHandler(ShowOrder), new OrderResultWatcher.AcceptedHandler(ShowSuccessMessage));
            input.resultNotifier.MarkBusy();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(bgwOrder_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwOrder_RunWorkerCompleted);
            worker.RunWorkerAsync(input);
        }

        /// <summary>
        /// Runs on the worker thread. It makes the blocking JsonData call and logs the request. The
        /// server's error name, message and order number are stored back on the same OrderInFlight
        /// object, which becomes e.Result for the completion handler. dRateAtOrder is a form field
        /// written from this thread.
        /// </summary>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            OrderInFlight<InputOrder> input = e.Argument as OrderInFlight<InputOrder>;
            string exceptionName = string.Empty;

            string exceptionMessage = string.Empty;
            string orderNumber = string.Empty;

            // One leg uses the single-order JsonData.SendOrder and is logged as a normal order.
            // Several legs use the list overload and are logged as a composite order.
            if (input.Orders.Count == 1)
            {
                JsonData.SendOrder(input.Orders[0], out exceptionName, out exceptionMessage, out dRateAtOrder, out orderNumber);
                //Log parameter
                ExportLogParameter(input.Orders, true);
            }
            else
            {
                JsonData.SendOrder(input.Orders, out exceptionName, out exceptionMessage, out dRateAtOrder, out orderNumber);
                ExportLogParameter(input.Orders, false);
            }

            input.ServerErrorCode = exceptionName;
            input.ServerMessage = exceptionMessage;
            // The order number is appended, even if empty, so the watcher can track this
            // transaction when a connection error leads to a retry watch.
            input.TransactionID.Add(orderNumber);
            e.Result = input;
        }
        /// <summary>
        /// Writes one log entry: a header line with th, followed by the request as indented JSON. A
        /// single order is wrapped in NormalOrderService. A composite order fills up to three slots
        /// of CompositOrderService by sub ID. FindIndex takes the first match, and -1 leaves a slot
        /// unset. A non-numeric OrderSubId makes int.Parse throw, and the catch then skips the log
        /// entry.
        /// </summary>
        private void ExportLogParameter(List<InputOrder> lstExport, bool isNormal)
        {
            try
            {
                string strParamJson = "function GetOrder" + th + System.Environment.NewLine;
                if (isNormal)
                {
                    NormalOrderService n = new NormalOrderService()
                    {
                        InputOrderDto = lstExport[0]
                    };
                    strParamJson += n.ToJson(true);
                }
                else
                {
                    CompositOrderService c = new CompositOrderService();
                    // The first slot takes the parent leg: IFD, OCO, IFDOCO, NORMAL_IFD or
                    // NORMAL_OCO. The limit or IFD settlement leg goes to the second slot and
                    // STOP_OCO to the third.
                    int indexFirst = lstExport.FindIndex(data => int.Parse(data.OrderSubId) == (int)OrderSubID.IFD
                                                                    || int.Parse(data.OrderSubId) == (int)OrderSubID.OCO
                                                                        || int.Parse(data.OrderSubId) == (int)OrderSubID.IFDOCO
                                                                            || int.Parse(data.OrderSubId) == (int)OrderSubID.NORMAL_IFD
                                                                                || int.Parse(data.OrderSubId) == (int)OrderSubID.NORMAL_OCO);
                    int indexSecond = lstExport.FindIndex(data => int.Parse(data.OrderSubId) == (int)OrderSubID.IFD_SETTLE
                                                                     || int.Parse(data.OrderSubId) == (int)OrderSubID.LIMIT
                                                                        || int.Parse(data.OrderSubId) == (int)OrderSubID.LIMIT_OCO);
                    int indexThird = lstExport.FindIndex(data => int.Parse(data.OrderSubId) == (int)OrderSubID.STOP_OCO);
                    if (indexFirst >= 0)
                        c.InputOrderDtoOfFirst = lstExport[indexFirst];
                    if (indexSecond >= 0)
                        c.InputOrderDtoOfSecond = lstExport[indexSecond];
                    if (indexThird >= 0)
                        c.InputOrderDtoOfThird = lstExport[indexThird];
                    strParamJson += c.ToJson(true);
                }
                //call log here
                CommonUtility.WriteLog(strParamJson, ThemeStore.GetInstance().LogFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. On a connection exception it starts watching the transaction and
        /// returns early, leaving _isRunDeleteOrder and the watcher running until the watcher
        /// reports. Any other non-empty error shows a dialog and stops the streaming control's
        /// drawing. An empty error code falls through to the final reset, where the watcher is
        /// stopped.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OrderInFlight<InputOrder> input = e.Result as OrderInFlight<InputOrder>;
            if (input.ServerErrorCode == ConAPP.s_ConExceptionName)
            {
                // A HaveError of 0 allows 30000 ms for the result to arrive, and any other value
                // allows 3000 ms.
                if (input.HaveError == 0)
                {
                    // Show Retry Screen
                    input.resultNotifier.Watch(input.TransactionID, 30000);
                }
                else
                {
                    input.resultNotifier.Watch(input.TransactionID, 3000);
                }
                return;
            }
            else if (input.ServerErrorCode.Equals(ConAPP.s_ConRateBoardSpreadText))
            {
                CommonUtility.ShowErrorDialog(_culInfo, input.ServerMessage, this);
                if (ctr_Streaming != null) ctr_Streaming.IsDraw = false;
            }
            else if (input.ServerErrorCode.Equals(ConAPP.s_SpreadError))
            {
                // The spread-error dialog is skipped once the user has checked its
                // don't-show-again box, which is stored through OnCloseDialog. IsDraw is still
                // cleared either way.
                if (PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting != true)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowCheckMessage(rm.GetString("W_ORD_0189", _culInfo), null, rm.GetString("W_ORD_0190", _culInfo), rm.GetString("W_ORD_0783", _culInfo), this, OnCloseDialog, false);
                }
                if (ctr_Streaming != null) ctr_Streaming.IsDraw = false;
            }
            else if (!string.IsNullOrEmpty(input.ServerErrorCode))
            {
                CommonUtility.ShowMessage(new ResourceManager(typeof(OrderMessages)).GetString("W_ORD_0349", _culInfo), null, input.ServerMessage, this);
                if (ctr_Streaming != null) ctr_Streaming.IsDraw = false;
            }
            // Clearing the flag lets SendOrder() accept the next request. Stop closes any
            // processing window the watcher opened.
            _isRunDeleteOrder = false;
            input.resultNotifier.Stop(); //close order_processing window, if any
        }

        /// <summary>
        /// Callback from the spread-error check dialog. Only a true value is saved, so unchecking
        /// the box later never turns the message back on from here.
        /// </summary>
        private void OnCloseDialog(bool isShowAgain)
        {
            if (isShowAgain)
            {
                //isShowAgain is default "false", only set "true" when user choose the checkbox.
                //isShowAgain = true mean don't display spread error anymore
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        #endregion Normal Order

        #region IFD / OCO Order

        /// <summary>
        /// Handles the watcher's final report. If inputData holds a pending request, it stops that
        /// request's monitor, clears RequestData and judges success. On success with ButtonType 0
        /// it immediately sends a follow-up order in direction m_Side, using iSellBuyLot and the
        /// stored price, sequence number and calc time. Any other case shows a message.
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {

            if (inputData != null && inputData.RequestData != null)
            {
                if (inputData.ExecutionMonitor != null) inputData.ExecutionMonitor.Stop();
                inputData.RequestData = null;
                bool result = true;
                // A report that is not Reported counts as success. Examples: OrderCount 1 with no
                // ExecutionPrice fails. OrderCount 2 with ExecutedCount 0 fails, while OrderCount
                // 2 with ExecutedCount 1 succeeds.
                if (report.Reported)
                {
                    if (report.OrderCount == 1)
                    {
                        if (!string.IsNullOrEmpty(report.ExecutionPrice)) result = true;
                        else result = false;
                    }
                    else if (report.OrderCount > 1 && report.ExecutedCount == 0)
                        result = false;
                }
                if (result)
                {
                    if (inputData.ButtonType == 0)
                    {
                        List<OrderData> lstOrderData;
                        // m_Side is a string holding the numeric side value, so it is compared
                        // against the enum value converted to text.
                        if (m_Side == ((int)SellBuyCondition.SELL).ToString())
                        {
                            // The stored price is formatted for the current symbol's digits before
                            // being placed in Rate. _isRunDeleteOrder stays set across this call,
                            // and the follow-up's own completion resets it.
                            lstOrderData = GetOrderData((int)SellBuyCondition.SELL, iSellBuyLot, CommonUtility.FormatTextBySymbol(m_PriceForDotenOrder, ctr_Streaming.GetMarketCondtion().SymbolText), m_SeqNumberForDotenOrder, m_CalcTimeForDotenOrder);
                        }
                        else
                        {
                            lstOrderData = GetOrderData((int)SellBuyCondition.BUY, iSellBuyLot, CommonUtility.FormatTextBySymbol(m_PriceForDotenOrder, ctr_Streaming.GetMarketCondtion().SymbolText), m_SeqNumberForDotenOrder, m_CalcTimeForDotenOrder);
                        }

                        if (lstOrderData != null)
                        {
                            SendOrder(lstOrderData);
                        }
                    }
                    else
                    {
                        // For other button types the sequence ends here, so the flag is cleared
                        // and an acceptance message is shown when the setting allows it.
                        _isRunDeleteOrder = false;
                        if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !IsDisposed) CommonUtility.ShowMessage(rmForm67000.GetString("I_ORD_0091", _culInfo), rmForm67000.GetString("I_ORD_0376", _culInfo), rmForm67000.GetString("I_ORD_0320", _culInfo).Replace(ConAPP.s_NewLine, Environment.NewLine), this);
                    }
                }
                else
                {
                    // On failure the message depends on ButtonType, and the flag is cleared
                    // whether or not the message is shown.
                    if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !IsDisposed)
                    {
                        if (inputData.ButtonType == 0) CommonUtility.ShowMessage(rmForm67000.GetString("I_ORD_0091", _culInfo), rmForm67000.GetString("I_ORD_0376", _culInfo), string.Format(rmForm67000.GetString("W_ORD_0557", _culInfo), Environment.NewLine), this);
                        else CommonUtility.ShowMessage(rmForm67000.GetString("I_ORD_0091", _culInfo), rmForm67000.GetString("I_ORD_0376", _culInfo), string.Format(rmForm67000.GetString("W_ORD_0519", _culInfo), Environment.NewLine), this);
                    }
                    _isRunDeleteOrder = false;
                }
            }
            else
            {
                // With no pending request, the generic result dialog shows the report. The flag is
                // then cleared.
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1 && !IsDisposed) CommonUtility.ShowOrderResult(report, _culInfo, this);
                _isRunDeleteOrder = false;
            }
            // Drawing is turned off after every report, whatever the outcome.
            if (ctr_Streaming != null) ctr_Streaming.IsDraw = false;
        }

        /// <summary>
        /// Acceptance callback. ButtonType is read before inputData is cleared, because clearing it
        /// ends the pending request. When RequestData is null, the acceptance message is shown
        /// regardless of ShowDealAcceptanceMsg. With no inputData at all, a separate message is
        /// shown only when that setting is 1.
        /// </summary>
        private void ShowSuccessMessage()
        {
            if (inputData != null)
            {
                int ifdOco = inputData.ButtonType;
                if (inputData.RequestData != null)
                {
                    inputData = null;
                    if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                    {
                        if (ifdOco != 0)
                        {
                            if (!this.IsDisposed)
                                CommonUtility.ShowMessage(rmForm67000.GetString("M_ORD_0923", _culInfo), rmForm67000.GetString("M_ORD_0199", _culInfo), string.Format(rmForm67000.GetString("I_ORD_0068", _culInfo), Environment.NewLine), this);
                        }
                        else
                        {
                            CommonUtility.ShowMessage(rmForm67000.GetString("M_ORD_0923", _culInfo), rmForm67000.GetString("M_ORD_0199", _culInfo), string.Format(rmForm67000.GetString("M_ORD_0388", _culInfo), Environment.NewLine), this);
                        }
                    }
                }
                else
                {
                    inputData = null;
                    CommonUtility.ShowMessage(rmForm67000.GetString("M_ORD_0923", _culInfo), rmForm67000.GetString("M_ORD_0199", _culInfo), string.Format(rmForm67000.GetString("M_ORD_0388", _culInfo), Environment.NewLine), this);
                }
            }
            else
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
                {
                    ResourceManager resourcemanager = new ResourceManager(typeof(OrderMessages));
                    if (!this.IsDisposed)
                        CommonUtility.ShowMessage(resourcemanager.GetString("W_ORD_0311", _culInfo), null, resourcemanager.GetString("W_ORD_0313", _culInfo), this);
                }
            }
            // Every path clears the flag and stops drawing, so a new order can be sent after
            // acceptance.
            _isRunDeleteOrder = false;
            if (ctr_Streaming != null) ctr_Streaming.IsDraw = false;
        }

        /// <summary>     
        /// Create current color setting       
        /// </summary>       
        private void InitColorSetting()
        {
            // Copies the four list colors from the current theme into fields. updateColorSetting
            // only reads these fields, so it shows new theme colors only after this has run.
            minusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = Penguin.AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSCommonTextColor;
        }

        /// <summary>
        /// Refreshes the streaming control's colors and repaints it. It recolors the plain labels
        /// with the common color and the pip and profit labels by the sign of their text. Pip text
        /// is parsed as decimal and profit text as int. Example: "-1.5" gets the minus color and
        /// "0" the zero color. A text int.Parse cannot read, such as "12.5", throws. The catch then
        /// leaves that label and every label after it with its old color.
        /// </summary>
        private void updateColorSetting()
        {
            try
            {
                if (ctr_Streaming != null)
                {
                    //Update dynamic color
                    ctr_Streaming.initDefaultColors();
                    ctr_Streaming.Invalidate();
                }
                

                //Update sell lot label
                if (lbSellLot != null)
                {
                    lbSellLot.ForeColor = commonTextColor;
                }
                //Update buy lot label
                if (lbBuyLot != null)
                {
                    lbBuyLot.ForeColor = commonTextColor;
                }
                
                //Update sell average
                if (lbSellAverage != null)
                {
                    lbSellAverage.ForeColor =  commonTextColor;
                }
                
                //Update buy average
                if (lbBuyAverage != null)
                {
                    lbBuyAverage.ForeColor = commonTextColor;
                }

                
                //update sell pip
                if (lbSellPip != null && !string.IsNullOrEmpty(lbSellPip.Text))
                {
                    // Empty or missing labels are skipped above, so only labels with text are
                    // parsed.
                    decimal sellPip = decimal.Parse(lbSellPip.Text);
                    if (sellPip < 0.0m)
                    {
                        lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (sellPip == 0.0m)
                    {
                        lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellPip.ForeColor = plusValueTextColor;
                    }
                }

                
                //update sell profit
                if (lbSellProfitOrLoss != null && !string.IsNullOrEmpty(lbSellProfitOrLoss.Text))
                {
                    // Profit is parsed as an integer, so a value with a decimal point or group
                    // separator ends the whole update here.
                    int sellProfit = int.Parse(lbSellProfitOrLoss.Text);
                    if (sellProfit < 0)
                    {
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (sellProfit == 0)
                    {
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }

                //update buy pip
                if (lbBuyPip != null && !string.IsNullOrEmpty(lbBuyPip.Text))
                {
                    decimal buyPip = decimal.Parse(lbBuyPip.Text);
                    if (buyPip < 0)
                    {
                        lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (buyPip == 0)
                    {
                        lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }
                
                //update buy profit
                if (lbBuyProfitOrLoss != null && !string.IsNullOrEmpty(lbBuyProfitOrLoss.Text))
                {
                    int buyProfit = int.Parse(lbBuyProfitOrLoss.Text);
                    if (buyProfit < 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (buyProfit == 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }
            }
            catch(Exception e)
            {
                Console.WriteLine("Exception on updateColorSetting: " + e.Message);
            }
        }

        #endregion

    }
}
