using Penguin.AppCode.Data.API;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The rate windows: rate panel HRSFX020000, rate list HRSFX021000, my currency pairs
    /// HRSFX011000, quick orders HRSFX067000/067001/067002, one-click orders. The windows run on one
    /// UI thread of their own (RatesUi) under the main window, signed in and loaded as HRSFX001001
    /// does, with the push of the stand-in server feeding PushHandler.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class RatesTests
    {
        private readonly StandInServerFixture server;

        public RatesTests(StandInServerFixture server)
        {
            this.server = server;
            PositionsUi.Start();
        }

        // ---------------------------------------------------------------- rate panel

        [Fact]
        public void RatePanelShowsThePushedRatesAndFollowsThem()
        {
            HRSFX020000 panel = OpenRatePanel();
            Func<List<string>> shown = () => PositionsUi.Run(() => Tiles(panel).Select(t => t.GetRateData().bidValue + "/" + t.GetRateData().askValue).ToList());
            List<string> first = null;
            Assert.True(PositionsUi.WaitFor(() => { first = shown(); return first.Count > 0 && first.All(r => r != "/"); }), "the tiles show no rate");
            Assert.True(PositionsUi.WaitFor(() => !shown().SequenceEqual(first)), "the tiles do not follow the push");
            // Each tile shows its pair's last pushed quote (Raw keeps it in the price list).
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => Tiles(panel).All(t =>
            {
                RateItem item = t.GetRateData();
                PriceAndQuotation quote = CommonUtility.GetPriceAndQuotation(item.id);
                return item.bidValue == quote.BidRate && item.askValue == quote.AskRate;
            }))), "a tile does not show its pair's last rate");
        }

        // ---------------------------------------------------------------- rate list

        [Fact]
        public void RateListShowsThePushedRatesAndFollowsThem()
        {
            PositionsUi.Run(() => PositionsUi.Main.RateList());
            HRSFX021000 list = PositionsUi.Run(() => Workspace.Current.HRSFX02100);
            DataGridView grid = PositionsUi.Run(() => Find<DataGridView>(list).First());
            Func<List<string>> shown = () => PositionsUi.Run(() => grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Ratelist_0"].Tag + " " + r.Cells["Ratelist_1"].Value + "/" + r.Cells["Ratelist_2"].Value).ToList());
            List<string> first = null;
            Assert.True(PositionsUi.WaitFor(() => { first = shown(); return first.Count > 0 && first.All(r => !r.EndsWith(" /")); }), "the rows show no rate");
            Assert.True(PositionsUi.WaitFor(() => !shown().SequenceEqual(first)), "the rows do not follow the push");
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => grid.Rows.Cast<DataGridViewRow>().All(r =>
            {
                PriceAndQuotation quote = CommonUtility.GetPriceAndQuotation(r.Cells["Ratelist_0"].Tag.ToString());
                return Equals(r.Cells["Ratelist_1"].Value, quote.BidRate) && Equals(r.Cells["Ratelist_2"].Value, quote.AskRate);
            }))), "a row does not show its pair's last rate");
            PositionsUi.Run(() => list.Close());
        }

        /// <summary>
        /// The rows built when the list opens hold each value in its own column, as the updates do.
        /// </summary>
        [Fact]
        public void RateListOpensWithTheOpenAndPreviousCloseInTheirColumns()
        {
            PositionsUi.Run(() =>
            {
                PositionsUi.Main.RateList();
                HRSFX021000 list = Workspace.Current.HRSFX02100;
                DataGridViewRow row = Find<DataGridView>(list).First().Rows[0];
                PriceAndQuotation quote = CommonUtility.GetPriceAndQuotation(row.Cells["Ratelist_0"].Tag.ToString());
                Assert.Equal(quote.OpenPrice, row.Cells["Ratelist_6"].Value);
                Assert.Equal(quote.PreviousClosePrice, row.Cells["Ratelist_12"].Value);
                list.Close();
            });
        }

        /// <summary>
        /// A press and a release on an ask cell, the pointer not moved, is a click: it opens the
        /// new order window on the buy side with the row's lot (no row drag starts on the press).
        /// </summary>
        [Fact]
        public void AClickOnAnAskCellOfTheRateListOpensTheNewOrderOnTheBuySide()
        {
            PositionsUi.Run(() => PositionsUi.Main.RateList());
            HRSFX021000 list = PositionsUi.Run(() => Workspace.Current.HRSFX02100);
            DataGridView grid = PositionsUi.Run(() => Find<DataGridView>(list).First());
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => grid.Rows.Count > 0)), "the list shows no row");
            PositionsUi.Run(() => list.controlCheckedOrderMethod(false, true, false, false, false, false, false, false, false));
            List<HRSFX060000> before = PositionsUi.Run(() => Workspace.HRSFX06000Collection.ToList());
            PositionsUi.Post(() =>
            {
                var cell = grid.GetCellDisplayRectangle(grid.Columns["Ratelist_2"].Index, 0, false);
                MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string raise in new[] { "OnMouseDown", "OnMouseUp" })
                {
                    typeof(Control).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { press });
                }
            });
            HRSFX060000 order = null;
            Assert.True(PositionsUi.WaitFor(() => (order = PositionsUi.Run(() => Workspace.HRSFX06000Collection.Except(before).FirstOrDefault())) != null), "no new order window opened");
            Assert.False(PositionsUi.WaitFor(() => PositionsUi.Run(() => order.IsDisposed), 2000), "the new order window closed while loading");
            Assert.Equal(Common.BUY, PositionsUi.Run(() => order.SellBuyType));
            PositionsUi.Run(() =>
            {
                order.Close();
                list.Close();
            });
        }

        // ---------------------------------------------------------------- my currency pairs

        [Fact]
        public void MyCurrencyPairsHidesAPairAndTheQuickOrderNoLongerOffersIt()
        {
            List<CURRENCYPAIR> before = PositionsUi.Run(() => CurencyPairs.Instance().Current.ToList());
            CURRENCYPAIR hidden = before.First(p => p.Visible);
            try
            {
                PositionsUi.Run(() =>
                {
                    HRSFX011000 dialog = new HRSFX011000();
                    dialog.Show();
                    ListBox shownList = Field<ListBox>(dialog, "listBox2");
                    shownList.SelectedIndex = shownList.Items.IndexOf(hidden.SymbolText);
                    Click(Field<Control>(dialog, "button2"));   // hide
                    Click(Field<Control>(dialog, "button5"));   // decide
                    dialog.Close();
                });
                List<CURRENCYPAIR> after = PositionsUi.Run(() => CurencyPairs.Instance().Current.ToList());
                Assert.Equal(before.Count, after.Count);
                Assert.False(after.Single(p => p.SymbolCode == hidden.SymbolCode).Visible);
                Assert.True(after.Where(p => p.Visible).All(p => after.IndexOf(p) < after.IndexOf(after.Single(h => h.SymbolCode == hidden.SymbolCode))),
                    "the hidden pair is not after the shown ones");

                // The quick order's pair list (as the main window refreshes it after the dialog).
                HRSFX067000 quick = OpenQuickOrder("standard", before.First(p => p.Visible && p.SymbolCode != hidden.SymbolCode)) as HRSFX067000;
                List<string> offered = PositionsUi.Run(() =>
                {
                    quick.InitDataForCbbCurrencyPair(false);
                    ComboBox pairs = Find<ComboBox>(quick).First(c => c.Items.Count > 1);
                    return pairs.Items.Cast<object>().Select(i => pairs.GetItemText(i)).ToList();
                });
                Assert.DoesNotContain(offered, t => t.Contains(hidden.SymbolText));
                PositionsUi.Run(() => quick.Close());
            }
            finally
            {
                PositionsUi.Run(() => CurencyPairs.Instance().Current = before.Select(p => { p.Visible = p.Visible || p.SymbolCode == hidden.SymbolCode; return p; }).ToList());
            }
        }

        // ---------------------------------------------------------------- quick order

        [Theory]
        [InlineData("standard")]
        [InlineData("horizontal")]
        [InlineData("large")]
        public void QuickOrderBuysTheLotsEnteredAndThePositionAppears(string kind)
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder(kind, pair);
            PositionsUi.TakeDialogs();
            decimal net = NetQty(pair.SymbolCode);
            PositionsUi.Run(() => SetLot(quick, "3"));
            ClickRate(quick, "currencyCtrlBuy");
            Assert.True(PositionsUi.WaitFor(() => NetQty(pair.SymbolCode) == net + 3), "the positions did not change by the purchase: " + string.Join(" | ", PositionsUi.Dialogs));
            PositionsUi.Run(() => quick.Close());
        }

        [Fact]
        public void QuickOrderRefusesAZeroOrEmptyLot()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder("standard", pair);
            decimal net = NetQty(pair.SymbolCode);
            foreach (string lot in new[] { "0", "" })
            {
                PositionsUi.TakeDialogs();
                PositionsUi.Run(() => SetLot(quick, lot));
                ClickRate(quick, "currencyCtrlSell");
                Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Count > 0), "no refusal shown for lot '" + lot + "'");
                Assert.Contains(Messages.INPUT_LOT_SIZE_WARNING, PositionsUi.TakeDialogs().Single());
            }
            Thread.Sleep(1500);
            Assert.Equal(net, NetQty(pair.SymbolCode));
            PositionsUi.Run(() => quick.Close());
        }

        /// <summary>
        /// The standard quick order's summary grid: the side headers above the sell and buy
        /// columns, the row captions in the middle column (texts are their keys, ScreenElements).
        /// </summary>
        [Fact]
        public void QuickOrderSummaryHasTheSideHeadersAboveAndTheRowCaptionsBetween()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder("standard", pair);
            string[] texts = PositionsUi.Run(() =>
            {
                // the cells row by row as laid out, three to a row
                string[] cells = Field<TableLayoutPanel>(quick, "tlGrid").Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left)
                    .Select(c => c.Controls.OfType<System.Windows.Forms.Label>().Single().Text).ToArray();
                return new[] { cells[0], cells[2], cells[4], cells[7] };
            });
            PositionsUi.Run(() => quick.Close());
            Assert.Equal(new[] { ScreenElements.SELL, ScreenElements.BUY, ScreenElements.PIECE, ScreenElements.AVERAGE }, texts);
        }

        [Fact]
        public void LargeQuickOrderTakesALotOfOne()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            HRSFX067002 quick = (HRSFX067002)OpenQuickOrder("large", pair);
            PositionsUi.TakeDialogs();
            PositionsUi.Run(() => SetLot(quick, "1"));
            Assert.True(PositionsUi.Run(() => quick.ValidateInputtedInfor(false)), "a lot of one refused: " + string.Join(" | ", PositionsUi.TakeDialogs()));
            PositionsUi.Run(() => quick.Close());
        }

        /// <summary>
        /// The lot chooser pressed from the keyboard (Click with plain EventArgs) opens its menu.
        /// </summary>
        [Theory]
        [InlineData("standard")]
        [InlineData("large")]
        public void QuickOrderLotChooserOpensFromTheKeyboard(string kind)
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder(kind, pair);
            try
            {
                PositionsUi.Run(() =>
                {
                    Click(Field<Control>(quick, "btnLotChooser"));
                    ContextMenuStrip menu = Field<ContextMenuStrip>(quick, "contextMenuStripLot");
                    Assert.True(menu.Visible, "the lot menu did not open");
                    menu.Close();
                });
            }
            finally
            {
                PositionsUi.Run(() => quick.Close());
            }
        }

        /// <summary>
        /// The large quick order's limit width takes a number of up to nine digits and reverts
        /// other text to the last one taken; its spin arrows step it; the lot unit label shows the
        /// pair's lot amount.
        /// </summary>
        [Fact]
        public void LargeQuickOrderLimitWidthKeepsANumberAndRevertsOtherText()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder("large", pair);
            try
            {
                PositionsUi.Run(() =>
                {
                    NumericUpDown limit = Field<NumericUpDown>(quick, "limitNumbericUpDown");
                    TextBox width = Field<TextBox>(quick, "txtTempLimitWidth");
                    width.Text = "20";
                    Assert.Equal("20", width.Text);
                    foreach (string refused in new[] { "20a", "2.5", "1234567890" })
                    {
                        width.Text = refused;
                        Assert.Equal("20", width.Text);
                    }
                    limit.UpButton();
                    Assert.Equal("21", width.Text);
                    limit.DownButton();
                    limit.DownButton();
                    Assert.Equal("19", width.Text);
                    Assert.Contains(pair.MarketCondition.LotAmount, Field<Control>(quick, "lotUnitLabel").Text);
                });
            }
            finally
            {
                PositionsUi.Run(() => quick.Close());
            }
        }

        // ---------------------------------------------------------------- one-click order

        [Fact]
        public void OneClickOnTheRatePanelSellsTheTileLotAtOnce()
        {
            HRSFX020000 panel = OpenRatePanel();
            Screen18Control tile = PositionsUi.Run(() => Tiles(panel).First());
            string symbol = PositionsUi.Run(() => tile.GetRateData().id);
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => !string.IsNullOrEmpty(tile.GetRateData().bidValue))), "the tile shows no rate");
            PositionsUi.Run(() =>
            {
                panel.controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
                tile.updateLotValue(2, false);
            });
            decimal net = NetQty(symbol);
            PositionsUi.TakeDialogs();
            ClickTile(tile, "currencySell");
            // Sold 2: either a new sell position or, with cross orders off, buy positions closed.
            Assert.True(PositionsUi.WaitFor(() => NetQty(symbol) == net - 2), "the positions did not change by the sale: " + string.Join(" | ", PositionsUi.Dialogs));
        }

        [Fact]
        public void ABuyClickOnTheRatePanelOpensTheNewOrderOnTheBuySide()
        {
            HRSFX020000 panel = OpenRatePanel();
            Screen18Control tile = PositionsUi.Run(() => Tiles(panel).First());
            PositionsUi.Run(() => panel.controlCheckedOrderMethod(false, true, false, false, false, false, false, false, false));
            List<HRSFX060000> before = PositionsUi.Run(() => Workspace.HRSFX06000Collection.ToList());
            ClickTile(tile, "currencyBuy");
            HRSFX060000 order = null;
            Assert.True(PositionsUi.WaitFor(() => (order = PositionsUi.Run(() => Workspace.HRSFX06000Collection.Except(before).FirstOrDefault())) != null), "no new order window opened");
            Assert.Equal(Common.BUY, PositionsUi.Run(() => order.SellBuyType));
            PositionsUi.Run(() => order.Close());
        }

        [Fact]
        public void OneClickWithNoLotIsRefusedAndSendsNothing()
        {
            HRSFX020000 panel = OpenRatePanel();
            Screen18Control tile = PositionsUi.Run(() => Tiles(panel).First());
            string symbol = PositionsUi.Run(() => tile.GetRateData().id);
            PositionsUi.Run(() =>
            {
                panel.controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
                tile.updateLotValue(-1, false);
            });
            decimal net = NetQty(symbol);
            PositionsUi.TakeDialogs();
            ClickTile(tile, "currencyBuy");
            // A late acceptance message of an earlier test's order may come first.
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any(d => d.Contains("CMERR05"))), "no refusal shown");
            PositionsUi.TakeDialogs();
            Thread.Sleep(1500);
            Assert.Equal(net, NetQty(symbol));
        }

        [Fact]
        public void OneClickOcoOrderIsTheTradeWithALimitAndAStopLegOnTheOtherSide()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First());
            List<InputOrder> legs = Screen18Control.GetOneClickOrders(pair.SymbolCode, "1", "2", 6);
            Assert.Equal(new[] { "13", "14", "15" }, legs.Select(l => l.OrderSubId));
            Assert.Equal(new[] { "1", "2", "2" }, legs.Select(l => l.Side));
            Assert.Equal(new[] { "1", "2", "3" }, legs.Select(l => l.OrderType));
            Assert.Equal("2", legs[0].OrderQty);
            Assert.Equal(pair.LimitPip, legs[1].PipSpread);
            Assert.Equal(pair.StopPip, legs[2].PipSpread);
            Assert.Equal(new[] { "2", "2" }, legs.Skip(1).Select(l => l.OpenClose));
        }

        [Fact]
        public void OneClickTrailOrderNeedsTheTrailPipOfThePair()
        {
            CURRENCYPAIR pair = PositionsUi.Run(() => CurencyPairs.Instance().Master.First(p => string.IsNullOrEmpty(p.TrailPip)));
            Assert.Null(Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 5));
            Assert.Null(Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 7));
            Assert.Equal(2, Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 4).Count);
        }

        [Fact]
        public void TileSplitsTheRateIntoItsLastPipDigitsAndShowsThePlaceholderWithoutOne()
        {
            PositionsUi.Run(() =>
            {
                Screen18Control tile = new Screen18Control(System.Globalization.CultureInfo.InvariantCulture, 0);
                CtrlCurrency sell = Field<CtrlCurrency>(tile, "currencySell");
                CtrlCurrency buy = Field<CtrlCurrency>(tile, "currencyBuy");
                tile.updateBidAsk("118.367", "1.08512");
                Assert.Equal(new[] { "118.", "36", "7" }, new[] { sell.LblValueCurrency1, sell.LblValueCurrency2, sell.LblValueCurrency3 });
                Assert.Equal(new[] { "1.08", "51", "2" }, new[] { buy.LblValueCurrency1, buy.LblValueCurrency2, buy.LblValueCurrency3 });
                tile.updateBidAsk("", "1.1");
                Assert.Equal(CPublicConstants.SPACE_VALUE, sell.LblValueCurrency1);
                Assert.Equal(CPublicConstants.SPACE_VALUE, buy.LblValueCurrency1);
                tile.Dispose();
            });
        }

        // ---------------------------------------------------------------- push reconnection

        [Fact]
        public void TheRateStoreMadeAgainOnAReconnectionIsTheOnlyOneThePushedRatesReach()
        {
            // As the main window does on a push reconnection (HRSFX002000.StartReconnectPush, then
            // LoadDataByDisconnect's price list, account, period summary and initial prices).
            Delegate subscribers = PositionsUi.Run(() =>
            {
                Raw.ReCreateRawInstance();
                foreach (CURRENCYPAIR pair in CurencyPairs.Instance().Master)
                {
                    Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Add(new PriceAndQuotation
                    {
                        SymbolCode = pair.SymbolCode, OpenPrice = "-.-----", HighPrice = "-.-----", LowPrice = "-.-----", PreviousClosePrice = "-.-----",
                    });
                }
                Raw.Instance().UpdateAccount();
                Raw.Instance().GetPeriodSummary();
                Raw.Instance().UpdateInitPriceListSetting();
                return (Delegate)typeof(PushHandler).GetField("RateReceived", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            });
            Assert.Equal(new object[] { PositionsUi.Run(() => Raw.Instance()) }, subscribers.GetInvocationList().Select(h => h.Target).OfType<Raw>());
            // the initial prices took the place of the placeholders, so pushed rates reach the charts again
            Assert.True((bool)typeof(Raw).GetField("initializedPrice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PositionsUi.Run(() => Raw.Instance())));
        }

        /// <summary>
        /// A pushed rate of a pair outside the master list, handed on as PushHandler hands a rate
        /// on, is passed over by the rate store: it has no pair to take a market condition from.
        /// </summary>
        [Fact]
        public void ARatePushedForAPairOutsideTheMasterListIsPassedOver()
        {
            Rate rate = new Rate { symbolCode = "99", calcTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"), askRate = "1.23460", bidRate = "1.23450", seq = "1" };
            PositionsUi.Run(() =>
            {
                Assert.Null(CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(rate.symbolCode));
                PushHandler.RateReceivedHandler received = (PushHandler.RateReceivedHandler)typeof(PushHandler).GetField("RateReceived", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                received(null, new PushHandler.RateEventArgs(rate));
            });
        }

        // ---------------------------------------------------------------- helpers

        private static HRSFX020000 OpenRatePanel()
        {
            PositionsUi.Run(() => PositionsUi.Main.RatePanel());
            return PositionsUi.Run(() => Workspace.Current.HRSFX02000);
        }

        /// <summary>
        /// Opens a quick order as the main window does (standard, horizontal or large) for the
        /// pair, and waits until its streaming boxes show a rate.
        /// </summary>
        private static Form OpenQuickOrder(string kind, CURRENCYPAIR pair)
        {
            OrderItem item = new OrderItem { currencyPairCode = pair.SymbolCode, currencyPairText = pair.SymbolText };
            Form form = PositionsUi.Run<Form>(() =>
            {
                switch (kind)
                {
                    case "horizontal":
                        PositionsUi.Main.QuickOrder_Horizontal(item, null);
                        return Workspace.HRSFX067001Collection.Last();
                    case "large":
                        PositionsUi.Main.QuickOrder_Large(item, null);
                        return Workspace.HRSFX067002Collection.Last();
                    default:
                        PositionsUi.Main.QuickOrder(item, null);
                        return Workspace.HRSFX06700Collection.Last();
                }
            });
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() =>
            {
                CtrlCurrency.TagInfo tag = Field<Control>(Field<Control>(form, "ctr_Streaming"), "currencyCtrlBuy").Tag as CtrlCurrency.TagInfo;
                decimal price;
                return tag != null && decimal.TryParse(tag.Price, out price);
            })), "the quick order shows no rate");
            return form;
        }

        private static void SetLot(Form quick, string lot)
        {
            NumericUpDown box = Field<NumericUpDown>(quick, quick is HRSFX067001 ? "cbLotNumber" : "lotNumberNUpDown");
            decimal value;
            if (decimal.TryParse(lot, out value))
            {
                box.Value = value;
            }
            box.Controls[1].Text = lot;
            // The widest spread the window accepts, so that the live spread of the stand-in never
            // refuses the order.
            Field<NumericUpDown>(quick, "nudAcceptSpread").Value = 999;
        }

        /// <summary>
        /// A left click on a price box of the quick order's streaming control; it runs later on
        /// the UI thread, since the order may end in a modal message.
        /// </summary>
        private static void ClickRate(Form quick, string box)
        {
            Control target = PositionsUi.Run(() => Field<Control>(Field<Control>(quick, "ctr_Streaming"), box));
            PositionsUi.Post(() => RaiseClick(target));
        }

        private static void ClickTile(Screen18Control tile, string box)
        {
            Control target = PositionsUi.Run(() => Field<Control>(tile, box));
            PositionsUi.Post(() => RaiseClick(target));
        }

        private static void RaiseClick(Control target)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        private static void Click(Control button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The pair's bought minus sold quantity as the program holds it (RawPosition, kept by the
        /// ORD push through PositionUpdateManager).
        /// </summary>
        /// <summary>
        /// The net lots of the pair that the stand-in holds (buys less sells). The program's own
        /// position list cannot be read here: its worker starts with a hidden culture name, which
        /// the js stand-in leaves as an id (README).
        /// </summary>
        private decimal NetQty(string symbol)
        {
            PositionInfomationByCondition service = new PositionInfomationByCondition { SessionId = server.SessionId, PositionSearchConditionDto = new PositionSearchCondition { SymbolCode = string.Empty } };
            PIXAPIResponse reply = new PIXAPI().WebMethod(service.ToJson(true), C2Global.HttpsUrl + URL.GetPositionInfo);
            service.ParseJson(reply.sRespJson);
            return service.PositiontSearchDtos
                .Where(p => p.SymbolCode == symbol)
                .Sum(p => decimal.Parse(p.PositionQty, System.Globalization.CultureInfo.InvariantCulture) * (p.Side == "1" ? 1 : -1));
        }

        internal static T Field<T>(object owner, string name) where T : class
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static List<T> Find<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    found.Add((T)c);
                }
                found.AddRange(Find<T>(c));
            }
            return found;
        }

        private static List<Screen18Control> Tiles(Control parent)
        {
            List<Screen18Control> tiles = new List<Screen18Control>();
            foreach (Control c in parent.Controls)
            {
                Screen18Control tile = c as Screen18Control;
                if (tile != null)
                {
                    tiles.Add(tile);
                }
                else
                {
                    tiles.AddRange(Tiles(c));
                }
            }
            return tiles;
        }
    }
}
