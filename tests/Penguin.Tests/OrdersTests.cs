using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.ViewModels.HRSFX022000;
using Penguin.Controls;
using Penguin.Data;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The orders: new orders of each kind, the smart order list, the repeat order, the order
    /// list, the change of an order and of a repeat order and the cancel, through the windows' own
    /// sending steps against the stand-in server of App.config, then the rules these rest on.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class OrdersTests
    {
        private const string UsdJpy = "1";
        private const string Buy = "1";
        private const string Sell = "2";
        /// <summary>Far from the stand-in's USD/JPY (150.000), so these orders stay live.</summary>
        private const string FarBelow = "50.000";
        private const string FarAbove = "300.000";

        private readonly StandInServerFixture server;

        public OrdersTests(StandInServerFixture server)
        {
            this.server = server;
            // JsonData formats the reply text of an accepted order in the main window's culture,
            // and the windows' buttons read its read-only state: the shared UI's main window.
            PositionsUi.Start();
        }

        #region helpers
        /// <summary>
        /// One leg as the new order window builds it (HRSFX060000.GetInuputOrderData): the first
        /// leg carries the pair and the cross order, a settling or OCO2 leg does not; openClose
        /// comes from the window's CheckDealKind.
        /// </summary>
        private static InputOrder Leg(Common.OrderSubID subId, Common.OrderType type, string side, string price, string qty = "1", bool first = true)
        {
            InputOrder leg = new InputOrder();
            leg.OrderSubId = ((int)subId).ToString();
            leg.OrderType = ((int)type).ToString();
            leg.Side = side;
            leg.OrderQty = qty;
            leg.OpenClose = HRSFX060000.OrderHelper.CheckDealKind(1, (int)subId).ToString();
            if (first)
            {
                leg.SymbolCode = UsdJpy;
                leg.Straddle = "1";
            }
            if (type == Common.OrderType.Stop || type == Common.OrderType.BIDASKStoploss)
            {
                leg.TriggerPrice = price;
            }
            else
            {
                leg.Price = price;
            }
            if (type != Common.OrderType.Market)
            {
                leg.OrderExpireType = ((int)Common.Expiration.GTC).ToString();
            }
            return leg;
        }

        /// <summary>Sends one order the way the new order window does; returns its id.</summary>
        private static string SendNew(InputOrder order)
        {
            string code, message, orderId;
            decimal rate;
            order = HRSFX060000.OrderHelper.ConvertSpecifiedTimeSendDataToNormal(order);
            HRSFX060000.OrderHelper.GetErrConditionFromInputOrder(order, out code, out message, out rate, out orderId);
            Assert.True(code == HRSFX060000.A000000.A000000_STRING, code + " " + message);
            Assert.False(string.IsNullOrEmpty(orderId));
            return orderId;
        }

        private static string SendNew(params InputOrder[] legs)
        {
            string code, message, orderId;
            decimal rate;
            List<InputOrder> list = HRSFX060000.OrderHelper.ConvertSpecifiedTimeSendDataToIF(legs.ToList());
            HRSFX060000.OrderHelper.GetErrConditionFromInputOrderIFDone_OCO(list, out code, out message, out rate, out orderId);
            Assert.True(code == HRSFX060000.A000000.A000000_STRING, code + " " + message);
            return orderId;
        }

        /// <summary>The live orders as the order list requests them.</summary>
        private static List<OrderSearch> LiveOrders()
        {
            string code, message;
            GetOrderInfomationByCondition list = JsonData.PCAPIGetOrderInfomationByCondition(out code, out message);
            Assert.Equal(ApplicationErrorCode.API_ERROR_CODE_SUCCESS, code);
            return list.OrderSearchDtos ?? new List<OrderSearch>();
        }

        /// <summary>
        /// The cancel window's deleting step (its worker's RunLD) for one order; the window is
        /// shown and closed on the UI thread, as the program does (OnClosed leaves the theme event).
        /// </summary>
        private static HRSFX062000.DeleteResult CancelInWindow(string orderId)
        {
            HRSFX062000 cancel = PositionsUi.Run(() =>
            {
                HRSFX062000 form = new HRSFX062000();
                form.Show();
                return form;
            });
            try
            {
                DoWorkEventArgs work = new DoWorkEventArgs(new List<string> { orderId });
                cancel.RunLD(null, work);
                return (HRSFX062000.DeleteResult)work.Result;
            }
            finally
            {
                PositionsUi.Run(() => cancel.Close());
            }
        }

        /// <summary>The new order window as the toolbar's buy button opens it.</summary>
        internal static HRSFX060000 OpenNewOrderWindow()
        {
            List<HRSFX060000> before = PositionsUi.Run(() => Workspace.HRSFX06000Collection.ToList());
            // Posted: the window may first ask with a modal warning.
            PositionsUi.Post(() => PositionsUi.Main.OrderBuy());
            HRSFX060000 opened = null;
            Assert.True(PositionsUi.WaitFor(() => (opened = PositionsUi.Run(() => Workspace.HRSFX06000Collection.Except(before).FirstOrDefault())) != null), "the new order window did not open");
            return opened;
        }

        private static void ChooseTab(HRSFX060000 order, int method)
        {
            RatesTests.Field<TabHeaderControl>(order, "orderMethodsTabHeader").SelectItemByValue(method.ToString());
        }

        private static void Cancel(string orderId)
        {
            string code, message;
            JsonData.PCAPISingleOrderDelete(new List<string> { orderId }, out code, out message);
        }
        #endregion

        #region the order windows
        [Fact]
        public void NewOrdersOfEachKindAreSentAndSeenInTheOrderList()
        {
            string tomorrow = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
            InputOrder specified = Leg(Common.OrderSubID.Normal, Common.OrderType.TimeSpecLimit, Buy, FarBelow);
            specified.OrderExpireType = ((int)Common.Expiration.GTD).ToString();
            specified.OrderExpireDate = tomorrow;
            specified.OrderExpireTime = "1000";
            InputOrder streaming = Leg(Common.OrderSubID.Streamming, Common.OrderType.Limit, Buy, FarBelow);
            streaming.SlippagePrice = "5";

            var sent = new Dictionary<string, string>
            {
                ["normal"] = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow)),
                ["specified time"] = SendNew(specified),
                // The settling legs go without a lot, as the window sends them (IFDONE, IFOCO).
                ["IFD"] = SendNew(Leg(Common.OrderSubID.IFD, Common.OrderType.Limit, Buy, FarBelow, qty: "2"),
                                  Leg(Common.OrderSubID.DONE, Common.OrderType.Limit, Sell, FarAbove, qty: "", first: false)),
                ["IFO"] = SendNew(Leg(Common.OrderSubID.IFO, Common.OrderType.Limit, Buy, FarBelow),
                                  Leg(Common.OrderSubID.DONE_OCO1, Common.OrderType.Limit, Sell, FarAbove, qty: "", first: false),
                                  Leg(Common.OrderSubID.DONE_OCO2, Common.OrderType.Stop, Sell, "40.000", qty: "", first: false)),
                ["OCO"] = SendNew(Leg(Common.OrderSubID.OCO1, Common.OrderType.Limit, Buy, FarBelow),
                                  Leg(Common.OrderSubID.OCO2, Common.OrderType.Stop, Buy, FarAbove, first: false)),
                ["streaming"] = SendNew(streaming),
            };

            List<OrderSearch> live = LiveOrders();
            foreach (var kind in sent)
            {
                Assert.True(live.Any(o => o.OrderId == kind.Value), kind.Key + " order " + kind.Value + " is not in the order list");
            }
            // The settling leg of the IFD waits for its first leg (status 9) with the first leg's lot.
            Assert.Contains(live, o => o.OrderId == sent["IFD"] && o.OrderSubId == "10" && o.OrderStatus == "9" && decimal.Parse(o.OrderQty) == 2m);
            Assert.Equal(3, live.Count(o => o.OrderId == sent["IFO"]));
            foreach (string id in sent.Values)
            {
                Cancel(id);
            }
        }

        /// <summary>
        /// On the normal, IFD and OCO tabs the window's own order button lies inside the window,
        /// and the lot box shows its number clear of the spin buttons.
        /// </summary>
        [Fact]
        public void NewOrderWindowShowsItsOrderButtonOnEachTab()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    foreach (int method in new[] { Common.HRSFX060000_NORMAL, Common.HRSFX060000_IFDONE, Common.HRSFX060000_OCO })
                    {
                        ChooseTab(order, method);
                        for (Control c = RatesTests.Field<Control>(order, "btnOrder"); c != order; c = c.Parent)
                        {
                            Assert.True(c.Parent.ClientRectangle.Contains(c.Bounds), "tab " + method + ": " + c.Name + " " + c.Bounds + " is outside " + c.Parent.Name + " " + c.Parent.ClientRectangle);
                        }
                    }
                    NumericUpDown lot = RatesTests.Field<NumericUpDown>(order, "nudLotNumber");
                    Assert.True(lot.Controls[1].Bounds.Right <= lot.Controls[0].Left, "the lot's number lies under the spin buttons");
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        /// <summary>
        /// A lot typed as one edit (select all, 2) is the window's lot, after the window has set
        /// the box's text itself.
        /// </summary>
        [Fact]
        public void NewOrderWindowTakesALotTypedInOneEdit()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    RatesTests.Field<NumericUpDown>(order, "nudLotNumber").Controls[1].Text = "2";
                    Assert.Equal(2m, order.LotNumberValue);
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        [Fact]
        public void ALotOverThePairsMaximumIsRefusedWithTheServersMessage()
        {
            string code, message, orderId;
            decimal rate;
            InputOrder order = HRSFX060000.OrderHelper.ConvertSpecifiedTimeSendDataToNormal(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow, qty: "101"));
            HRSFX060000.OrderHelper.GetErrConditionFromInputOrder(order, out code, out message, out rate, out orderId);
            Assert.NotEqual(HRSFX060000.A000000.A000000_STRING, code);
            Assert.Contains("orderMaxLot", message);
        }

        [Fact]
        public void SmartOrderListSendsARowAsAnOrderThatIsExecuted()
        {
            InputOrder row = Leg(Common.OrderSubID.Normal, Common.OrderType.Market, Buy, null);
            row = HRSFX068000.OrderService.PrepareOrder(row);
            string result, message, orderId;
            HRSFX068000.OrderService.SendOrder(row, out result, out message, out orderId);
            Assert.Equal(ApplicationErrorCode.API_ERROR_CODE_SUCCESS, result);

            string code;
            GetOrderDetail detail = JsonData.PCAPIGetOrderDetail(orderId, out code, out message);
            decimal execPrice;
            Assert.True(JsonData.GetExecPriceByOrderId(detail, orderId, out execPrice), "the market order was not executed");
            Assert.True(execPrice > 0m);
        }

        /// <summary>
        /// The smart order list's change dialog (its change-all button) opens with the lot it is
        /// given, takes a typed lot and reverts other text.
        /// </summary>
        [Fact]
        public void SmartOrderChangeDialogTakesATypedLot()
        {
            PositionsUi.Run(() =>
            {
                using (HRSFX068001 change = new HRSFX068001("2", "1", "5"))
                {
                    change.Show();
                    TextBox lot = (TextBox)RatesTests.Field<NumericUpDown>(change, "nudLot").Controls[1];
                    Assert.Equal("5", lot.Text);
                    lot.Text = "12";
                    lot.Text = "12a";
                    Assert.Equal("12", lot.Text);
                }
            });
        }

        [Fact]
        public void RepeatOrderIsSentWithItsTimeAndRepeatEnd()
        {
            DateTime start = DateTime.Now.AddDays(1);
            InputOrder repeat = Leg(Common.OrderSubID.Normal, Common.OrderType.TimeSpecMakert, Buy, null);
            repeat.OrderExpireDate = start.ToString("yyyyMMdd");
            repeat.OrderExpireTime = "0930";
            repeat.repeatInterval = "1";
            repeat.repeatEndDate = start.AddDays(7).ToString("yyyyMMdd");
            repeat = HRSFX069000.OrderProcess.SetOrderExpire(repeat);
            string error, message, orderId;
            decimal rate;
            HRSFX069000.OrderProcess.NewOrder(repeat, out error, out message, out rate, out orderId);
            Assert.True(error == ApplicationErrorCode.API_ERROR_CODE_SUCCESS, error + " " + message);

            OrderSearch listed = LiveOrders().Single(o => o.OrderId == orderId);
            Assert.Equal("1", listed.RepeatInteval);
            Assert.False(string.IsNullOrEmpty(listed.RepeatEndDate));
            Cancel(orderId);
        }

        [Fact]
        public void OrderListTakesThePushedOrdersUnderItsColumnNames()
        {
            string orderId = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            OrderSearch[] added = LiveOrders().Where(o => o.OrderId == orderId).ToArray();
            // The list as the main window opens it, on the UI thread; closed as the program closes
            // it (OnClosed leaves the ORD push, which would otherwise reach the dead window).
            HRSFX022000 list = PositionsUi.Run(() =>
            {
                PositionsUi.Main.OrderList();
                return Workspace.Current.HRSFX02200;
            });
            try
            {
                PositionsUi.Run(() =>
                {
                    // What the ORD push hands the list (OrderUpdateProcessor.OrderListChanged).
                    MethodInfo pushed = typeof(HRSFX022000).GetMethod("PushOrderThread_UpdateOrder", BindingFlags.NonPublic | BindingFlags.Instance);
                    pushed.Invoke(list, new object[] { null, new OrderUpdateProcessor.OrderListChangedEventArgs(new OrderSearch[0], added, new OrderSearch[0]) });

                    DataTable table = (DataTable)typeof(HRSFX022000).GetField("dtData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    Assert.Contains(table.Rows.Cast<DataRow>(), r => r[OrderList_DataGridView_Meta.ORDER_NO].ToString() == orderId);
                });
            }
            finally
            {
                PositionsUi.Run(() => list.Close());
                Cancel(orderId);
            }
        }

        /// <summary>
        /// A push batch of a GTD order and an order placed and cancelled in the same batch:
        /// OrderUpdateProcessor hands the list both as added but keeps only the GTD order in the
        /// shared order list, ahead of the earlier order. The GTD order's row shows its release date.
        /// </summary>
        [Fact]
        public void OrderListShowsTheReleaseDateOfAPushedGtdOrder()
        {
            // The push carries the orders once it carries the rates: a new rate has come.
            string seq = PushHandler.LastRate.seq;
            Assert.True(PositionsUi.WaitFor(() => PushHandler.LastRate.seq != seq), "no rate was pushed");
            string earlier = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            DateTime release = DateTime.Today.AddDays(1).AddHours(9).AddMinutes(30);
            InputOrder gtd = Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow);
            gtd.OrderExpireType = ((int)Common.Expiration.GTD).ToString();
            gtd.OrderExpireDate = release.ToString("yyyyMMdd");
            gtd.OrderExpireTime = release.ToString("HHmm");
            string orderId = SendNew(gtd);
            string cancelled = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            HRSFX022000 list = null;
            try
            {
                List<OrderSearch> live = LiveOrders();
                OrderSearch[] added = { live.Single(o => o.OrderId == cancelled), live.Single(o => o.OrderId == orderId) };
                Func<string, string, bool> pushed = (first, second) => PositionsUi.WaitFor(() => PositionsUi.Run(() =>
                {
                    List<OrderSearch> shared = RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos;
                    return shared.Count > 1 && shared[0].OrderId == first && shared[1].OrderId == second;
                }));
                Assert.True(pushed(cancelled, orderId), "the push did not reach the shared order list");
                Cancel(cancelled);
                Assert.True(pushed(orderId, earlier), "the cancel's push did not reach the shared order list");
                list = PositionsUi.Run(() =>
                {
                    PositionsUi.Main.OrderList();
                    return Workspace.Current.HRSFX02200;
                });
                PositionsUi.Run(() =>
                {
                    MethodInfo handler = typeof(HRSFX022000).GetMethod("PushOrderThread_UpdateOrder", BindingFlags.NonPublic | BindingFlags.Instance);
                    handler.Invoke(list, new object[] { null, new OrderUpdateProcessor.OrderListChangedEventArgs(new[] { added[0] }, added, new OrderSearch[0]) });

                    DataTable table = (DataTable)typeof(HRSFX022000).GetField("dtData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                    List<DataRow> rows = table.Rows.Cast<DataRow>().Where(r => r[OrderList_DataGridView_Meta.ORDER_NO].ToString() == orderId).ToList();
                    Assert.NotEmpty(rows);
                    Assert.All(rows, r => Assert.Equal(release.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture), r[OrderList_DataGridView_Meta.EXPIRATION_TEXT].ToString()));
                });
            }
            finally
            {
                if (list != null)
                {
                    PositionsUi.Run(() => list.Close());
                }
                Cancel(cancelled);
                Cancel(orderId);
                Cancel(earlier);
            }
        }

        [Fact]
        public void ChangedOrderKeepsItsNewPrice()
        {
            string orderId = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            OrderSearch change = new OrderSearch
            {
                OrderId = orderId,
                OrderSubId = ((int)Common.OrderSubID.Normal).ToString(),
                OrderQty = "2",
                OrderPrice = "60.000",
                OpenClose = "1",
                OrderExpireType = ((int)Common.Expiration.GTC).ToString(),
            };
            string code, message;
            JsonData.PCAPIReChangeStraddle((int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN, new List<OrderSearch> { change }, out code, out message);
            Assert.True(code == ApplicationErrorCode.API_ERROR_CODE_SUCCESS, code + " " + message);

            OrderSearch listed = LiveOrders().Single(o => o.OrderId == orderId);
            Assert.Equal(60m, decimal.Parse(listed.OrderPrice));
            Assert.Equal(2m, decimal.Parse(listed.OrderQty));
            Cancel(orderId);
        }

        [Fact]
        public void ChangedRepeatOrderKeepsItsNewRepeatEnd()
        {
            DateTime start = DateTime.Now.AddDays(1);
            InputOrder repeat = Leg(Common.OrderSubID.Normal, Common.OrderType.TimeSpecMakert, Buy, null);
            repeat.OrderExpireDate = start.ToString("yyyyMMdd");
            repeat.OrderExpireTime = "0930";
            repeat.repeatInterval = "1";
            repeat.repeatEndDate = start.AddDays(3).ToString("yyyyMMdd");
            string error, message, orderId;
            decimal rate;
            HRSFX069000.OrderProcess.NewOrder(HRSFX069000.OrderProcess.SetOrderExpire(repeat), out error, out message, out rate, out orderId);
            Assert.Equal(ApplicationErrorCode.API_ERROR_CODE_SUCCESS, error);

            string newEnd = start.AddDays(10).ToString("yyyyMMdd");
            OrderSearch change = new OrderSearch
            {
                OrderId = orderId,
                OrderSubId = ((int)Common.OrderSubID.Normal).ToString(),
                OrderQty = "1",
                OpenClose = "1",
                RepeatEndDate = newEnd,
            };
            string code;
            JsonData.PCAPIReChangeStraddle(1, new List<OrderSearch> { change }, out code, out message);
            Assert.True(code == ApplicationErrorCode.API_ERROR_CODE_SUCCESS, code + " " + message);
            Assert.Equal(newEnd, LiveOrders().Single(o => o.OrderId == orderId).RepeatEndDate);
            Cancel(orderId);
        }

        /// <summary>
        /// The repeat order window as the main window opens it takes a limit width of 100 and a
        /// trail width typed with decimals, and reverts other text.
        /// </summary>
        [Fact]
        public void RepeatOrderWindowTakesItsWidths()
        {
            List<HRSFX069000> before = PositionsUi.Run(() => Workspace.HRSFX06900Collection.ToList());
            PositionsUi.Run(() => typeof(HRSFX002000).GetMethod("OpenRepeatOrder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(PositionsUi.Main, null));
            HRSFX069000 repeat = PositionsUi.Run(() => Workspace.HRSFX06900Collection.Except(before).Single());
            try
            {
                PositionsUi.Run(() =>
                {
                    TextBox limit = RatesTests.Field<TextBox>(repeat, "txtTempLimitWidth");
                    limit.Text = "100";
                    limit.Text = "10a";
                    Assert.Equal("100", limit.Text);

                    RatesTests.Field<CheckBox>(repeat, "stop_trailCheckBox").Checked = true;
                    RatesTests.Field<RadioButton>(repeat, "trailRadButton").Checked = true;
                    RatesTests.Field<NumericUpDown>(repeat, "trailNumbericUpDown").Focus();
                    TextBox trail = RatesTests.Field<TextBox>(repeat, "txtTempTrailWidth");
                    foreach (string typed in new[] { "1", "1.", "1.5", "1.5a" })
                    {
                        trail.Text = typed;
                    }
                    Assert.Equal("1.5", trail.Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => repeat.Close());
            }
        }

        /// <summary>A live limit order of one leg as the order list hands it to the change window.</summary>
        private static OrderParas ChangeLeg(Common.OrderSubID subId, int expirationType, string expirationText)
        {
            return new OrderParas
            {
                OrderID = "1",
                orderMethod = (int)subId,
                orderType = (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN,
                sellBuyType = int.Parse(Buy),
                crossOrder = 1,
                currencyPair = "USD/JPY",
                currencyPairCode = UsdJpy,
                executionCondition = (int)Common.OrderType.Limit,
                specifiedRate = FarBelow,
                lotNumber = "1",
                expirationType = expirationType,
                expirationText = expirationText,
            };
        }

        /// <summary>A held USD/JPY position of one lot on the given side, as the position list hands it on.</summary>
        private static PositionParas HeldPosition(string side)
        {
            return new PositionParas
            {
                positionID = "1",
                currencyPair = "USD/JPY",
                currencyPairCode = UsdJpy,
                sellBuyType = int.Parse(side),
                remainLotNumber = "1",
                dealingLotNumber = "1",
                dealingPrice = "150.000",
                appraisalProfitLoss = "0",
            };
        }

        /// <summary>The change window shown for the given legs, as the order list opens it.</summary>
        private static HRSFX061000 OpenChangeWindow(params OrderParas[] legs)
        {
            return PositionsUi.Run(() =>
            {
                HRSFX061000 form = new HRSFX061000(new ChangeOrderParas(legs.ToList()));
                form.Show();
                return form;
            });
        }

        /// <summary>
        /// A repeat order whose only settlement is a stop or a trail opens in the repeat change
        /// window with that leg's width in its own box, so an unedited save finds no change.
        /// </summary>
        [Theory]
        [InlineData((int)Common.OrderType.Stop, "stoplossNumbericUpDown", "37")]
        [InlineData((int)Common.OrderType.Trail, "trailNumbericUpDown", "0.500")]
        public void RepeatChangeWindowShowsTheOnlySettlementsWidthInItsBox(int condition, string box, string width)
        {
            OrderParas entry = ChangeLeg(Common.OrderSubID.IFD, (int)Common.Expiration.GTC, null);
            entry.repeatInteval = "1";   // the flag that sends the order list to the repeat change window
            entry.specifyingTime = DateTime.Today.AddDays(1).ToString(Common.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            entry.repeatEndDate = DateTime.Today.AddDays(8).ToString(Common.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            OrderParas settle = ChangeLeg(Common.OrderSubID.DONE, (int)Common.Expiration.GTC, null);
            settle.executionCondition = condition;
            settle.pipSpread = condition == (int)Common.OrderType.Trail ? null : width;
            settle.trail = condition == (int)Common.OrderType.Trail ? width : null;
            HRSFX069000_Change change = PositionsUi.Run(() =>
            {
                HRSFX069000_Change form = new HRSFX069000_Change(new ChangeOrderParas(new List<OrderParas> { entry, settle }));
                form.Show();
                return form;
            });
            try
            {
                PositionsUi.Run(() =>
                {
                    Assert.Equal(decimal.Parse(width), RatesTests.Field<NumericUpDown>(change, box).Value);
                    // The order button's step: the legs are compared on the window's copy.
                    ChangeOrderParas edited = change.ChangeOrderParas.Clone();
                    typeof(HRSFX069000_Change).GetField("m_OrderDataAfterEdit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(change, edited);
                    Assert.False(change.SaveChangeData(edited));
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        /// <summary>
        /// A three-leg IF-DONE repeat order changed with the confirmation on: the order button,
        /// once the confirmation is answered, sends the entry leg under its own sub-type.
        /// </summary>
        [Fact]
        public void RepeatChangeWithConfirmationSendsTheEntryLegsSubType()
        {
            OrderParas entry = ChangeLeg(Common.OrderSubID.IFD, (int)Common.Expiration.GTC, null);
            entry.repeatInteval = "1";
            entry.specifyingTime = DateTime.Today.AddDays(1).ToString(Common.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            entry.repeatEndDate = DateTime.Today.AddDays(8).ToString(Common.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
            OrderParas limit = ChangeLeg(Common.OrderSubID.DONE_OCO1, (int)Common.Expiration.GTC, null);
            limit.pipSpread = "30";
            OrderParas stop = ChangeLeg(Common.OrderSubID.DONE_OCO2, (int)Common.Expiration.GTC, null);
            stop.executionCondition = (int)Common.OrderType.Stop;
            stop.pipSpread = "20";
            HRSFX069000_Change change = PositionsUi.Run(() =>
            {
                HRSFX069000_Change form = new HRSFX069000_Change(new ChangeOrderParas(new List<OrderParas> { entry, limit, stop }));
                form.Show();
                return form;
            });
            try
            {
                PositionsUi.Run(() => RatesTests.Field<CheckBox>(change, "chbDisplayConfirm").Checked = true);
                PositionsUi.TakeDialogs();
                PositionsUi.Post(() => typeof(HRSFX069000_Change).GetMethod("btnOrder_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(change, new object[] { null, EventArgs.Empty }));
                List<string> dialogs = new List<string>();
                // The confirmation is answered with OK; the send's answer comes after it.
                Assert.True(PositionsUi.WaitFor(() => { dialogs.AddRange(PositionsUi.TakeDialogs()); return dialogs.Count > 1; }), "dialogs: " + string.Join(" / ", dialogs));
                Assert.StartsWith(typeof(Penguin.Dialogs.HRSFX061001).Name, dialogs[0]);
                ChangeOrderParas sent = PositionsUi.Run(() => (ChangeOrderParas)typeof(HRSFX069000_Change).GetField("m_OrderDataAfterEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(change));
                Assert.Equal((int)Common.OrderSubID.IFD, sent.ListOrderParas[0].orderMethod);
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        [Fact]
        public void ChangedReleaseTimeLoadsAgainWhenTheOrderIsReopened()
        {
            string day = DateTime.Today.AddDays(1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            HRSFX061000 change = OpenChangeWindow(ChangeLeg(Common.OrderSubID.Normal, (int)Common.Expiration.GTD, day + " 09:30"));
            OrderParas saved;
            try
            {
                saved = PositionsUi.Run(() =>
                {
                    object common = change.normalUserCtrl.ControlCommon;
                    Assert.Equal("09", RatesTests.Field<TextBox>(common, "txtExpireHour").Text);
                    RatesTests.Field<TextBox>(common, "txtExpireHour").Text = "10";
                    RatesTests.Field<TextBox>(common, "txtExpireMinute").Text = "45";
                    ChangeOrderParas edited = change.ChangeOrderParas.Clone();
                    Assert.True(change.SaveChangeData(edited));
                    return edited.ListOrderParas[0];
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }

            HRSFX061000 reopened = OpenChangeWindow(saved);
            try
            {
                PositionsUi.Run(() =>
                {
                    object common = reopened.normalUserCtrl.ControlCommon;
                    Assert.Equal("10", RatesTests.Field<TextBox>(common, "txtExpireHour").Text);
                    Assert.Equal("45", RatesTests.Field<TextBox>(common, "txtExpireMinute").Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => reopened.Close());
            }
        }

        /// <summary>
        /// An order's expiry or specified time changed in the change window reaches the server as
        /// its date and, where it has one, its time as HHmm: a release time typed before ten
        /// o'clock, a specified date, a specified time.
        /// </summary>
        [Theory]
        [InlineData(Common.OrderType.Limit, Common.Expiration.GTD, "dtpExpiration", "txtExpireHour", "txtExpireMinute", "0905")]
        [InlineData(Common.OrderType.Limit, Common.Expiration.GTDD, "dtpExpiration", null, null, "")]
        [InlineData(Common.OrderType.TimeSpecLimit, Common.Expiration.GTD, "dtpSpecTime", "txtHour", "txtMinute", "0905")]
        public void ChangedExpiryReachesTheServerAsItsDateAndTime(Common.OrderType condition, Common.Expiration expiration, string dayBox, string hourBox, string minuteBox, string time)
        {
            DateTime day = DateTime.Today.AddDays(1);
            bool timed = expiration == Common.Expiration.GTD;
            InputOrder order = Leg(Common.OrderSubID.Normal, condition, Buy, FarBelow);
            order.OrderExpireType = ((int)expiration).ToString();
            order.OrderExpireDate = day.ToString("yyyyMMdd");
            order.OrderExpireTime = timed ? "1030" : null;
            string orderId = SendNew(order);
            string stored = day.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            OrderParas leg = ChangeLeg(Common.OrderSubID.Normal, (int)expiration, timed ? stored + " 10:30" : stored);
            leg.OrderID = orderId;
            leg.executionCondition = (int)condition;
            leg.specifyingTime = stored + " 10:30:00";
            HRSFX061000 change = OpenChangeWindow(leg);
            try
            {
                PositionsUi.Run(() =>
                {
                    object common = change.normalUserCtrl.ControlCommon;
                    RatesTests.Field<Penguin.Controls.Components.PDateTimePicker>(common, dayBox).SelectedDayValue = day.AddDays(1);
                    if (hourBox != null)
                    {
                        RatesTests.Field<TextBox>(common, hourBox).Text = "9";
                        RatesTests.Field<TextBox>(common, minuteBox).Text = "05";
                    }
                    RatesTests.Field<CheckBox>(change, "chbDisplayConfirm").Checked = false;
                });
                PositionsUi.TakeDialogs();
                PositionsUi.Post(() => typeof(HRSFX061000).GetMethod("btnOrder_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(change, new object[] { null, EventArgs.Empty }));
                Assert.True(PositionsUi.WaitFor(() => LiveOrders().Single(o => o.OrderId == orderId).OrderExpireDate != order.OrderExpireDate), "dialogs: " + string.Join(" / ", PositionsUi.TakeDialogs()));
                OrderSearch listed = LiveOrders().Single(o => o.OrderId == orderId);
                Assert.Equal(day.AddDays(1).ToString("yyyyMMdd") + " " + time, listed.OrderExpireDate + " " + listed.OrderExpireTime);
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
                Cancel(orderId);
            }
        }

        [Theory]
        [InlineData((int)OrderParams.OrderType.SpecifiedTime)]
        [InlineData((int)OrderParams.OrderType.SpecifiedTime_RateCondition)]
        public void SpecifiedTimePanelShowsTheStoredTimeInTheFormItSaves(int condition)
        {
            HRSFX061000 change = OpenChangeWindow(ChangeLeg(Common.OrderSubID.Normal, (int)Common.Expiration.GTC, null));
            OrderParas leg = ChangeLeg(Common.OrderSubID.Normal, (int)Common.Expiration.GTC, null);
            leg.executionCondition = condition;
            leg.specifyingTime = DateTime.Today.AddDays(1).AddHours(9).AddMinutes(30).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                PositionsUi.Run(() =>
                {
                    Penguin.Controls.HRSFX061000.CtrlChangeOrderCommon panel = new Penguin.Controls.HRSFX061000.CtrlChangeOrderCommon((int)OrderParams.OrderMethod.SpecifiedTime, leg, change);
                    change.Controls.Add(panel);
                    Assert.Equal("9", RatesTests.Field<TextBox>(panel, "txtHour").Text);
                    Assert.Equal("30", RatesTests.Field<TextBox>(panel, "txtMinute").Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        /// <summary>
        /// A position's specified-time settlement whose time is stored without slashes, as the
        /// position list writes it (yyyy.MM.dd HH:mm): the close change panel shows it, and a save
        /// with nothing edited finds no change.
        /// </summary>
        [Fact]
        public void SpecifiedCloseTimeStoredWithoutSlashesSavesAsUnchanged()
        {
            OrderParas settle = ChangeLeg(Common.OrderSubID.Normal, (int)Common.Expiration.GTC, null);
            settle.orderType = (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE;
            settle.sellBuyType = int.Parse(Sell);
            settle.executionCondition = (int)Common.OrderType.TimeSpecMakert;
            settle.specifyingTime = DateTime.Today.AddDays(1).AddHours(9).AddMinutes(30).ToString("yyyy.MM.dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            PositionParas position = HeldPosition(Buy);
            HRSFX061000 change = PositionsUi.Run(() =>
            {
                HRSFX061000 form = new HRSFX061000(new ChangeOrderParas(position, new List<OrderParas> { settle }));
                form.Show();
                return form;
            });
            try
            {
                PositionsUi.Run(() =>
                {
                    Assert.Equal("9", RatesTests.Field<TextBox>(change.normalSpecCloseCtrl, "txtHour").Text);
                    ChangeOrderParas edited = change.ChangeOrderParas.Clone();
                    Assert.False(change.SaveChangeData(edited));
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        [Fact]
        public void AChangePanelWithoutItsOrderRefusesTheInputInsteadOfThrowing()
        {
            // An OCO order: its list holds no Normal leg.
            HRSFX061000 change = OpenChangeWindow(ChangeLeg(Common.OrderSubID.OCO1, (int)Common.Expiration.GTC, null), ChangeLeg(Common.OrderSubID.OCO2, (int)Common.Expiration.GTC, null));
            try
            {
                PositionsUi.Run(() =>
                {
                    Penguin.Controls.HRSFX061000.CtrlChangeOrderNormal normal = new Penguin.Controls.HRSFX061000.CtrlChangeOrderNormal(change);
                    change.Controls.Add(normal);
                    Assert.Null(normal.ControlCommon);
                    Assert.False(normal.ValidateInputtedInfor());
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        /// <summary>
        /// The confirmation of a settling order's change shows its release date and time: the OCO
        /// settlement's first leg and the IF-DONE's settling leg.
        /// </summary>
        [Theory]
        [InlineData(Common.OrderSubID.OCO1, "ifOCOSpecCloseCtrl", "lblOCO1DispExpirationType")]
        [InlineData(Common.OrderSubID.DONE, "ifDoneSpecCloseCtrl", "lblDispExpiration")]
        public void CloseChangeConfirmationShowsTheReleaseTime(Common.OrderSubID leg, string panel, string dateLabel)
        {
            DateTime day = DateTime.Today.AddDays(1);
            OrderParas first = ChangeLeg(leg, (int)Common.Expiration.GTD, day.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + " 09:30");
            OrderParas second = ChangeLeg(Common.OrderSubID.OCO2, (int)Common.Expiration.GTD, null);
            first.orderType = second.orderType = (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE;
            List<OrderParas> legs = leg == Common.OrderSubID.OCO1 ? new List<OrderParas> { first, second } : new List<OrderParas> { first };
            PositionParas position = HeldPosition(Sell);
            Penguin.Dialogs.HRSFX061001 confirm = PositionsUi.Run(() =>
            {
                Penguin.Dialogs.HRSFX061001 form = new Penguin.Dialogs.HRSFX061001(true, new ChangeOrderParas(position, legs));
                form.Show();
                return form;
            });
            try
            {
                PositionsUi.Run(() =>
                {
                    object shown = RatesTests.Field<object>(confirm, panel);
                    Assert.Equal(string.Format(Common.DATE_FORMAT, day.Year, day.Month, day.Day), RatesTests.Field<Label>(shown, dateLabel).Text);
                    Assert.Equal(string.Format(Common.HOUR_MINUTE_FORMAT, 9, 30), RatesTests.Field<Label>(shown, "lblExpireTime").Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => confirm.Close());
            }
        }

        /// <summary>
        /// The OCO settlement of a position keeps one expiry for both legs: the second leg takes
        /// the first leg's when the change is saved, a date newly chosen or a release time kept.
        /// </summary>
        [Theory]
        [InlineData((int)Common.Expiration.GTC, (int)Common.Expiration.GTDD)]
        [InlineData((int)Common.Expiration.GTD, (int)Common.Expiration.GTD)]
        public void OcoSettlementsSecondLegTakesTheFirstLegsExpiry(int storedType, int chosenType)
        {
            string day = DateTime.Today.AddDays(1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            string stored = storedType == (int)Common.Expiration.GTD ? day + " 09:30" : null;
            OrderParas first = ChangeLeg(Common.OrderSubID.DONE_OCO1, storedType, stored);
            OrderParas second = ChangeLeg(Common.OrderSubID.DONE_OCO2, storedType, stored);
            first.orderType = second.orderType = (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE;
            first.sellBuyType = second.sellBuyType = int.Parse(Sell);
            first.specifiedRate = FarAbove;
            second.executionCondition = (int)Common.OrderType.Stop;
            second.specifiedRate = FarBelow;
            PositionParas position = HeldPosition(Buy);
            HRSFX061000 change = PositionsUi.Run(() =>
            {
                HRSFX061000 form = new HRSFX061000(new ChangeOrderParas(position, new List<OrderParas> { first, second }));
                form.Show();
                return form;
            });
            try
            {
                PositionsUi.Run(() =>
                {
                    change.ifOCOSpecCloseCtrl.ExpirationOCO1 = chosenType;
                    RatesTests.Field<Penguin.Controls.Components.PDateTimePicker>(change.ifOCOSpecCloseCtrl, "dtpOCO1Expiration").SelectedDayValue = DateTime.Today.AddDays(1);
                    ChangeOrderParas edited = change.ChangeOrderParas.Clone();
                    change.SaveChangeData(edited);
                    Assert.Equal(chosenType, edited.ListOrderParas[0].expirationType);
                    Assert.StartsWith(day, edited.ListOrderParas[0].expirationText);
                    Assert.Equal(edited.ListOrderParas[0].expirationText, edited.ListOrderParas[1].expirationText);
                });
            }
            finally
            {
                PositionsUi.Run(() => change.Close());
            }
        }

        [Fact]
        public void CancelWindowCancelsTheOrder()
        {
            string orderId = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            Assert.Equal("1", CancelInWindow(orderId).AppStatus);
            Assert.DoesNotContain(LiveOrders(), o => o.OrderId == orderId);
        }
        #endregion

        #region rules and error paths
        [Theory]
        [InlineData("6", "1")]     // accepted: the window closes
        [InlineData("", "0")]      // no answer: shown as a connection error
        [InlineData("ERR", "ERR")] // refused: the server's message is shown
        public void CancelResultCodeBecomesTheWindowsStatus(string returnCode, string status)
        {
            Assert.Equal(status, HRSFX062000.ToDeleteStatus(returnCode));
        }

        [Fact]
        public void ACancelledOrderCanNotBeCancelledAgain()
        {
            string orderId = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            Cancel(orderId);
            HRSFX062000.DeleteResult result = CancelInWindow(orderId);
            Assert.NotEqual("1", result.AppStatus);
            Assert.Contains("can not be cancelled", result.Message);
        }

        [Fact]
        public void AChangedLotOverThePairsMaximumIsRefused()
        {
            string orderId = SendNew(Leg(Common.OrderSubID.Normal, Common.OrderType.Limit, Buy, FarBelow));
            OrderSearch change = new OrderSearch { OrderId = orderId, OrderSubId = "1", OrderQty = "101", OrderPrice = FarBelow, OpenClose = "1" };
            string code, message;
            JsonData.PCAPIReChangeStraddle(1, new List<OrderSearch> { change }, out code, out message);
            Assert.NotEqual(ApplicationErrorCode.API_ERROR_CODE_SUCCESS, code);
            Assert.Contains("invalid orderQty", message);
            Assert.Equal(1m, decimal.Parse(LiveOrders().Single(o => o.OrderId == orderId).OrderQty));
            Cancel(orderId);
        }

        [Fact]
        public void OnlyTheSettlingLegsOfAnOrderAreSentAsClosing()
        {
            // openClose: 2 for the legs that settle what the first leg opened, 1 for a new leg
            // with a cross order, 3 (settle the opposite positions first) without one.
            Assert.Equal(2, HRSFX060000.OrderHelper.CheckDealKind(1, (int)Common.OrderSubID.DONE));
            Assert.Equal(2, HRSFX060000.OrderHelper.CheckDealKind(2, (int)Common.OrderSubID.DONE_OCO2));
            Assert.Equal(1, HRSFX060000.OrderHelper.CheckDealKind(1, (int)Common.OrderSubID.OCO2));
            Assert.Equal(3, HRSFX060000.OrderHelper.CheckDealKind(2, (int)Common.OrderSubID.Normal));
        }

        [Fact]
        public void OcoTrailWidthKeepsANumberOfThePairsDigitsAndRevertsOtherText()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    ChooseTab(order, Common.HRSFX060000_OCO);
                    TextBox width = RatesTests.Field<TextBox>(RatesTests.Field<object>(order, "ocoUserCtrl"), "txtTempTrailWidthOCO2");
                    width.Text = "1.5";
                    Assert.Equal("1.5", width.Text);
                    foreach (string refused in new[] { "1.5x", "1.1234567", "12345678" })
                    {
                        width.Text = refused;
                        Assert.Equal("1.5", width.Text);
                    }
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        [Fact]
        public void IfDoneTrailWidthKeepsANumberAndRevertsOtherText()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    ChooseTab(order, Common.HRSFX060000_IFDONE);
                    TextBox width = RatesTests.Field<TextBox>(order.ifDoneUserCtrl, "txtTempTrailWidth");
                    width.Text = "1.5";
                    Assert.Equal("1.5", width.Text);
                    width.Text = "1.5x";
                    Assert.Equal("1.5", width.Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        [Fact]
        public void OcoSecondLegSettingIsRestoredAsSaved()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    ChooseTab(order, Common.HRSFX060000_OCO);
                    object oco = order.ocoUserCtrl;
                    RatesTests.Field<RadioButton>(oco, "rdOCO2Sell").Checked = true;
                    RatesTests.Field<RadioButton>(oco, "conditionTrailRadButton").Checked = true;
                    RatesTests.Field<TextBox>(oco, "txtTempTrailWidthOCO2").Text = "1.5";
                    string saved = (string)oco.GetType().GetMethod("OCO2SettingString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oco, null);

                    RatesTests.Field<RadioButton>(oco, "rdOCO2Buy").Checked = true;
                    RatesTests.Field<RadioButton>(oco, "conditionLimitRadButton").Checked = true;
                    oco.GetType().GetMethod("OCO2LoadSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oco, new object[] { saved });
                    Assert.True(RatesTests.Field<RadioButton>(oco, "rdOCO2Sell").Checked, saved);
                    Assert.True(RatesTests.Field<RadioButton>(oco, "conditionTrailRadButton").Checked, saved);
                    Assert.Equal(1.5m, decimal.Parse(RatesTests.Field<TextBox>(oco, "txtTempTrailWidthOCO2").Text, System.Globalization.CultureInfo.InvariantCulture));
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        [Fact]
        public void StreamingSettingSavedBeforeTheAcceptSpreadFieldsLoads()
        {
            HRSFX060000 order = OpenNewOrderWindow();
            try
            {
                PositionsUi.Run(() =>
                {
                    ChooseTab(order, Common.HRSFX060000_STREAMMING);
                    string[] saved = order.streammingUserCtrl.SettingString().Split(',');
                    // The first ten fields: lot, slip, limit, stop, trail, pip area, stop/trail.
                    order.streammingUserCtrl.LoadSetting(string.Join(",", saved.Take(10)));
                    Assert.Equal(saved[7], RatesTests.Field<TextBox>(order.streammingUserCtrl, "txtTempTrailWidth").Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => order.Close());
            }
        }

        /// <summary>
        /// The rate button whose caption is not a whole number (its designer caption 0.01) loads
        /// the current bid/ask rate into the rate box, and does nothing while none is stored.
        /// </summary>
        [Fact]
        public void ChangeOrderRateButtonLoadsTheCurrentRateOnceOneIsStored()
        {
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.SYLENEX060000.RateAndPipDiff rate = new Penguin.Controls.SYLENEX060000.RateAndPipDiff())
                {
                    NumericUpDown box = RatesTests.Field<NumericUpDown>(rate, "nudSpecRate");
                    MethodInfo click = rate.GetType().GetMethod("btnRateValue_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                    object button = RatesTests.Field<object>(rate, "btnRateValue_1");
                    decimal before = box.Value;
                    click.Invoke(rate, new object[] { button, EventArgs.Empty });
                    Assert.Equal(before, box.Value);

                    rate.UpdateDecimalPlaces(3, "150.123", UsdJpy);
                    click.Invoke(rate, new object[] { button, EventArgs.Empty });
                    Assert.Equal(150.123m, box.Value);
                }
            });
        }

        [Fact]
        public void AnOrderWithoutCrossOrderOpensAPositionWhenNoneIsOpposite()
        {
            InputOrder order = Leg(Common.OrderSubID.Normal, Common.OrderType.Market, Sell, null);
            order.SymbolCode = "5";   // a pair no other test of this class trades
            order.Straddle = "2";
            order.OpenClose = HRSFX060000.OrderHelper.CheckDealKind(2, (int)Common.OrderSubID.Normal).ToString();
            string orderId = SendNew(order);

            string code, message;
            GetOrderDetail detail = JsonData.PCAPIGetOrderDetail(orderId, out code, out message);
            OrderSearch executed = detail.OrderDetailDtos.Single(d => d.OrderId == orderId).OrderDetailDtoOfFirst;
            Assert.False(string.IsNullOrEmpty(executed.PositionId), "the order opened no position");
        }
        #endregion
    }
}
