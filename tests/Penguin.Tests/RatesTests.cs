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
    /// The part "rates" (issue 8): rate panel HRSFX020000, rate list HRSFX021000, my currency pairs
    /// HRSFX011000, quick orders HRSFX067000/067001/067002, one-click orders. The windows run on one
    /// UI thread of their own (RatesUi) under the main window, signed in and loaded as HRSFX001001
    /// does, with the push of the stand-in server feeding hc.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class RatesTests
    {
        private readonly StandInServerFixture server;

        public RatesTests(StandInServerFixture server)
        {
            this.server = server;
            RatesUi.Start();
        }

        // ---------------------------------------------------------------- job 16: rate panel

        [Fact]
        public void RatePanelShowsThePushedRatesAndFollowsThem()
        {
            HRSFX020000 panel = OpenRatePanel();
            Func<List<string>> shown = () => RatesUi.Run(() => Tiles(panel).Select(t => t.GetRateData().bidValue + "/" + t.GetRateData().askValue).ToList());
            List<string> first = null;
            Assert.True(RatesUi.WaitFor(() => { first = shown(); return first.Count > 0 && first.All(r => r != "/"); }), "the tiles show no rate");
            Assert.True(RatesUi.WaitFor(() => !shown().SequenceEqual(first)), "the tiles do not follow the push");
            // Each tile shows its pair's last pushed quote (Raw keeps it in the price list).
            Assert.True(RatesUi.WaitFor(() => RatesUi.Run(() => Tiles(panel).All(t =>
            {
                RateItem item = t.GetRateData();
                PriceAndQuotation quote = CommonUtility.GetPriceAndQuotation(item.id);
                return item.bidValue == quote.BidRate && item.askValue == quote.AskRate;
            }))), "a tile does not show its pair's last rate");
        }

        // ---------------------------------------------------------------- job 17: rate list

        [Fact]
        public void RateListShowsThePushedRatesAndFollowsThem()
        {
            RatesUi.Run(() => RatesUi.Main.RateList());
            HRSFX021000 list = RatesUi.Run(() => Workspace.Current.HRSFX02100);
            DataGridView grid = RatesUi.Run(() => Find<DataGridView>(list).First());
            Func<List<string>> shown = () => RatesUi.Run(() => grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Ratelist_0"].Tag + " " + r.Cells["Ratelist_1"].Value + "/" + r.Cells["Ratelist_2"].Value).ToList());
            List<string> first = null;
            Assert.True(RatesUi.WaitFor(() => { first = shown(); return first.Count > 0 && first.All(r => !r.EndsWith(" /")); }), "the rows show no rate");
            Assert.True(RatesUi.WaitFor(() => !shown().SequenceEqual(first)), "the rows do not follow the push");
            Assert.True(RatesUi.WaitFor(() => RatesUi.Run(() => grid.Rows.Cast<DataGridViewRow>().All(r =>
            {
                PriceAndQuotation quote = CommonUtility.GetPriceAndQuotation(r.Cells["Ratelist_0"].Tag.ToString());
                return Equals(r.Cells["Ratelist_1"].Value, quote.BidRate) && Equals(r.Cells["Ratelist_2"].Value, quote.AskRate);
            }))), "a row does not show its pair's last rate");
            RatesUi.Run(() => list.Close());
        }

        // ---------------------------------------------------------------- job 18: my currency pairs

        [Fact]
        public void MyCurrencyPairsHidesAPairAndTheQuickOrderNoLongerOffersIt()
        {
            List<CURRENCYPAIR> before = RatesUi.Run(() => CurencyPairs.Instance().Current.ToList());
            CURRENCYPAIR hidden = before.First(p => p.Visible);
            try
            {
                RatesUi.Run(() =>
                {
                    HRSFX011000 dialog = new HRSFX011000();
                    dialog.Show();
                    ListBox shownList = Field<ListBox>(dialog, "listBox2");
                    shownList.SelectedIndex = shownList.Items.IndexOf(hidden.SymbolText);
                    Click(Field<Control>(dialog, "button2"));   // hide
                    Click(Field<Control>(dialog, "button5"));   // decide
                    dialog.Close();
                });
                List<CURRENCYPAIR> after = RatesUi.Run(() => CurencyPairs.Instance().Current.ToList());
                Assert.Equal(before.Count, after.Count);
                Assert.False(after.Single(p => p.SymbolCode == hidden.SymbolCode).Visible);
                Assert.True(after.Where(p => p.Visible).All(p => after.IndexOf(p) < after.IndexOf(after.Single(h => h.SymbolCode == hidden.SymbolCode))),
                    "the hidden pair is not after the shown ones");

                // The quick order's pair list (as the main window refreshes it after the dialog).
                HRSFX067000 quick = OpenQuickOrder("standard", before.First(p => p.Visible && p.SymbolCode != hidden.SymbolCode)) as HRSFX067000;
                List<string> offered = RatesUi.Run(() =>
                {
                    quick.InitDataForCbbCurrencyPair(false);
                    ComboBox pairs = Find<ComboBox>(quick).First(c => c.Items.Count > 1);
                    return pairs.Items.Cast<object>().Select(i => pairs.GetItemText(i)).ToList();
                });
                Assert.DoesNotContain(offered, t => t.Contains(hidden.SymbolText));
                RatesUi.Run(() => quick.Close());
            }
            finally
            {
                RatesUi.Run(() => CurencyPairs.Instance().Current = before.Select(p => { p.Visible = p.Visible || p.SymbolCode == hidden.SymbolCode; return p; }).ToList());
            }
        }

        // ---------------------------------------------------------------- job 25: quick order

        [Theory]
        [InlineData("standard")]
        [InlineData("horizontal")]
        [InlineData("large")]
        public void QuickOrderBuysTheLotsEnteredAndThePositionAppears(string kind)
        {
            CURRENCYPAIR pair = RatesUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder(kind, pair);
            RatesUi.TakeDialogs();
            decimal net = NetQty(pair.SymbolCode);
            RatesUi.Run(() => SetLot(quick, "3"));
            ClickRate(quick, "currencyCtrlBuy");
            Assert.True(RatesUi.WaitFor(() => NetQty(pair.SymbolCode) == net + 3), "the positions did not change by the purchase: " + string.Join(" | ", RatesUi.Dialogs));
            RatesUi.Run(() => quick.Close());
        }

        [Fact]
        public void QuickOrderRefusesAZeroOrEmptyLot()
        {
            CURRENCYPAIR pair = RatesUi.Run(() => CurencyPairs.Instance().Master.First());
            Form quick = OpenQuickOrder("standard", pair);
            decimal net = NetQty(pair.SymbolCode);
            foreach (string lot in new[] { "0", "" })
            {
                RatesUi.TakeDialogs();
                RatesUi.Run(() => SetLot(quick, lot));
                ClickRate(quick, "currencyCtrlSell");
                Assert.True(RatesUi.WaitFor(() => RatesUi.Dialogs.Count > 0), "no refusal shown for lot '" + lot + "'");
                Assert.Contains(Messages.INPUT_LOT_SIZE_WARNING, RatesUi.TakeDialogs().Single());
            }
            Thread.Sleep(1500);
            Assert.Equal(net, NetQty(pair.SymbolCode));
            RatesUi.Run(() => quick.Close());
        }

        // ---------------------------------------------------------------- job 26: one-click order

        [Fact]
        public void OneClickOnTheRatePanelSellsTheTileLotAtOnce()
        {
            HRSFX020000 panel = OpenRatePanel();
            Screen18Control tile = RatesUi.Run(() => Tiles(panel).First());
            string symbol = RatesUi.Run(() => tile.GetRateData().id);
            Assert.True(RatesUi.WaitFor(() => RatesUi.Run(() => !string.IsNullOrEmpty(tile.GetRateData().bidValue))), "the tile shows no rate");
            RatesUi.Run(() =>
            {
                panel.controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
                tile.updateLotValue(2, false);
            });
            decimal net = NetQty(symbol);
            RatesUi.TakeDialogs();
            ClickTile(tile, "currencySell");
            // Sold 2: either a new sell position or, with cross orders off, buy positions closed.
            Assert.True(RatesUi.WaitFor(() => NetQty(symbol) == net - 2), "the positions did not change by the sale: " + string.Join(" | ", RatesUi.Dialogs));
        }

        [Fact]
        public void OneClickWithNoLotIsRefusedAndSendsNothing()
        {
            HRSFX020000 panel = OpenRatePanel();
            Screen18Control tile = RatesUi.Run(() => Tiles(panel).First());
            string symbol = RatesUi.Run(() => tile.GetRateData().id);
            RatesUi.Run(() =>
            {
                panel.controlCheckedOrderMethod(false, false, false, true, false, false, false, false, false);
                tile.updateLotValue(-1, false);
            });
            decimal net = NetQty(symbol);
            RatesUi.TakeDialogs();
            ClickTile(tile, "currencyBuy");
            Assert.True(RatesUi.WaitFor(() => RatesUi.Dialogs.Count > 0), "no refusal shown");
            Assert.Contains("CMERR05", RatesUi.TakeDialogs().Single());
            Thread.Sleep(1500);
            Assert.Equal(net, NetQty(symbol));
        }

        [Fact]
        public void OneClickOcoOrderIsTheTradeWithALimitAndAStopLegOnTheOtherSide()
        {
            CURRENCYPAIR pair = RatesUi.Run(() => CurencyPairs.Instance().Master.First());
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
            CURRENCYPAIR pair = RatesUi.Run(() => CurencyPairs.Instance().Master.First(p => string.IsNullOrEmpty(p.TrailPip)));
            Assert.Null(Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 5));
            Assert.Null(Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 7));
            Assert.Equal(2, Screen18Control.GetOneClickOrders(pair.SymbolCode, "2", "1", 4).Count);
        }

        [Fact]
        public void TileSplitsTheRateIntoItsLastPipDigitsAndShowsThePlaceholderWithoutOne()
        {
            RatesUi.Run(() =>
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

        // ---------------------------------------------------------------- helpers

        private static HRSFX020000 OpenRatePanel()
        {
            RatesUi.Run(() => RatesUi.Main.RatePanel());
            return RatesUi.Run(() => Workspace.Current.HRSFX02000);
        }

        /// <summary>
        /// Opens a quick order as the main window does (standard, horizontal or large) for the
        /// pair, and waits until its streaming boxes show a rate.
        /// </summary>
        private static Form OpenQuickOrder(string kind, CURRENCYPAIR pair)
        {
            OrderItem item = new OrderItem { currencyPairCode = pair.SymbolCode, currencyPairText = pair.SymbolText };
            Form form = RatesUi.Run<Form>(() =>
            {
                switch (kind)
                {
                    case "horizontal":
                        RatesUi.Main.QuickOrder_Horizontal(item, null);
                        return Workspace.HRSFX067001Collection.Last();
                    case "large":
                        RatesUi.Main.QuickOrder_Large(item, null);
                        return Workspace.HRSFX067002Collection.Last();
                    default:
                        RatesUi.Main.QuickOrder(item, null);
                        return Workspace.HRSFX06700Collection.Last();
                }
            });
            Assert.True(RatesUi.WaitFor(() => RatesUi.Run(() =>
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
            Control target = RatesUi.Run(() => Field<Control>(Field<Control>(quick, "ctr_Streaming"), box));
            RatesUi.Post(() => RaiseClick(target));
        }

        private static void ClickTile(Screen18Control tile, string box)
        {
            Control target = RatesUi.Run(() => Field<Control>(tile, box));
            RatesUi.Post(() => RaiseClick(target));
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
        private static decimal NetQty(string symbol)
        {
            return RatesUi.Run(() => RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos
                .Where(p => p.SymbolCode == symbol)
                .Sum(p => decimal.Parse(p.PositionQty, System.Globalization.CultureInfo.InvariantCulture) * (p.Side == "1" ? 1 : -1)));
        }

        private static T Field<T>(object owner, string name) where T : class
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

    /// <summary>
    /// One UI thread for the rates tests: the main window (Workspace.Parent) lives there and its
    /// message loop runs the push dispatch (hc), the windows and their modal dialogs. A timer on it
    /// closes every modal dialog and keeps its text in Dialogs.
    /// </summary>
    internal static class RatesUi
    {
        private static Thread thread;
        private static Control invoker;
        private static Exception startError;
        public static HRSFX002000 Main;
        public static readonly ConcurrentQueue<string> Dialogs = new ConcurrentQueue<string>();

        public static void Start()
        {
            lock (Dialogs)
            {
                if (thread != null)
                {
                    if (startError != null)
                    {
                        throw new InvalidOperationException("the rates UI did not start", startError);
                    }
                    return;
                }
                ManualResetEvent ready = new ManualResetEvent(false);
                thread = new Thread(() =>
                {
                    try
                    {
                        EnsureEntryAssembly();
                        invoker = new Control();
                        invoker.CreateControl();
                        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                        closer.Tick += (s, e) => CloseDialogs();
                        closer.Start();
                        SignInAndLoad();
                    }
                    catch (Exception e)
                    {
                        startError = e;
                    }
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
                if (startError != null)
                {
                    throw new InvalidOperationException("the rates UI did not start", startError);
                }
            }
        }

        public static T Run<T>(Func<T> f)
        {
            IAsyncResult call = invoker.BeginInvoke(f);
            if (!call.AsyncWaitHandle.WaitOne(60000))
            {
                throw new TimeoutException("the UI thread did not answer within a minute");
            }
            return (T)invoker.EndInvoke(call);
        }

        public static void Run(Action a)
        {
            Run<object>(() => { a(); return null; });
        }

        /// <summary>
        /// For an action that may open a modal dialog: it runs later on the UI thread.
        /// </summary>
        public static void Post(Action a)
        {
            invoker.BeginInvoke(a);
        }

        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        public static List<string> TakeDialogs()
        {
            List<string> texts = new List<string>();
            string text;
            while (Dialogs.TryDequeue(out text))
            {
                texts.Add(text);
            }
            return texts;
        }

        private static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // The modal messages, and the message boxes the order windows open modeless
                // (CommonUtility.ShowCheckMessage: the spread refusal).
                if (form.Visible && (form.Modal || form.GetType().Name.StartsWith("HRSFX031")))
                {
                    IEnumerable<string> texts = Labels(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t));
                    Dialogs.Enqueue(form.GetType().Name + "|" + form.Text + "|" + string.Join("|", texts));
                    if (form.Modal)
                    {
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        form.Close();
                    }
                }
            }
        }

        private static IEnumerable<Control> Labels(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (!(c is ButtonBase) && !(c is TextBoxBase))
                {
                    yield return c;
                }
                foreach (Control inner in Labels(c))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// The loading steps of HRSFX001001 after the login (pairs, prices, account, orders,
        /// positions), then the main window and the push (HRSFX001001.PushServer, hc.anu) made
        /// active as the main window does once it is shown.
        /// </summary>
        private static void SignInAndLoad()
        {
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            Raw.CreateRawInstance();
            hc.anr();
            hy.axs(Penguin.AppCode.Data.Setting.AppConfig.Instance.Theme);
            OrderRuleService rules = new OrderRuleService { SessionId = PDBase.Instance().SessionId };
            PIXAPIResponse reply = new PIXAPI().WebMethod(rules.ToJson(true), WebAPI.HTTP_REQUEST + WebAPI.CurrencyPairService);
            Check(reply);
            rules.ParseJson(reply.sRespJson);
            CurencyPairs.Instance().GetMasterData(rules.MarketConditionDtos);
            CurencyPairs.Instance().AlertRate = rules.AlertRatio;
            CurencyPairs.Instance().LossCutRate = rules.LossCutRatio;
            CurencyPairs.Instance().MarginCalculatingSystem = rules.MarginCalculationSystem;
            CurencyPairs.Instance().LoadMasterData();
            Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Clear();
            foreach (CURRENCYPAIR pair in CurencyPairs.Instance().Master)
            {
                Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Add(new PriceAndQuotation
                {
                    SymbolCode = pair.SymbolCode, OpenPrice = "0", HighPrice = "0", LowPrice = "0", PreviousClosePrice = "0",
                });
            }
            CurencyPairs.Instance().LoadCurrentData();
            BusinessDayService businessDays = new BusinessDayService
            {
                BusinessDayDto = new BusinessDay { StartDate = "", DayCount = HRSFX001001_Resource.MetaMax },
                SessionId = PDBase.Instance().SessionId,
            };
            reply = new PIXAPI().WebMethod(businessDays.ToJson(true), WebAPI.HTTP_REQUEST + WebAPI.UpdateBusinessDay);
            Check(reply);
            businessDays.ParseJson(reply.sRespJson);
            Login.LoginInstance().BusinessDays = businessDays.BusinessDays;
            Check(Raw.Instance().UpdateAccount());
            Check(RawOrderList.Instance().UpdateOrderInformation());
            Check(RawPosition.Instance().UpdatePositionSearch());
            CurencyPairs.Instance().CreateCurrencyPairIndexForPositionSearch();
            Check(Raw.Instance().UpdateInitPriceListSetting());
            Raw.Instance().GetPeriodSummary();
            Common.LoadData(Main == null ? System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP") : Main.Culture);
            Check(RawPosition.Instance().UpdatePositionSumary());

            // HRSFX001001.LoadDefaultScreen: the default workspace (no window open).
            Workspace.Load(HRSFX001001_Resource.workspaceTrade.Replace(HRSFX001001_Resource.WindowFxName, HRSFX001001_Resource.WindowFxName));
            Workspace.FirstLoad = true;
            Main = new HRSFX002000(false);
            Main.CreateControl();
            IntPtr handle = Main.Handle;
            // The main window's loading of the workspace's windows (none open by default): it
            // makes the window collections the order windows are kept in.
            Main.LoadSetting();

            Connect connect = new Connect { Channel = "0", CompanyId = "SE", AppliVer = "10", ApiKey = WebAPI.ApiKey };
            reply = new PIXAPI().WebMethod(connect.ToJson(true), WebAPI.HTTP_API_REQUEST + WebAPI.PushConnect);
            Check(reply);
            connect.ParseJson(reply.sRespJson);
            string hash = AesHelper.GetMd5Hash(connect.CompanyId + "-" + connect.ApiKey + "-" + connect.AuthSeed + "-" + connect.SessionId);
            PushLogin.PushLoginInstance().PushMD5Hash = hash;
            PushLogin.PushLoginInstance().PushSessionID = connect.SessionId;
            Check(new PIXAPI { Auth_Key = hash }.WebMethod(new PushLogin { SessionId = connect.SessionId, UserId = Login.LoginInstance().UserInfoDto.LoginId }.ToJson(true), WebAPI.HTTP_API_REQUEST + WebAPI.PushLogin));
            Filtering filtering = new Filtering
            {
                SessionId = connect.SessionId,
                SequenceNumber = "1",
                SymbolCodes = CurencyPairs.Instance().Master.Select(p => p.SymbolCode).ToList(),
            };
            Check(new PIXAPI { Auth_Key = hash }.WebMethod(filtering.ToJson(true), WebAPI.HTTP_API_REQUEST + WebAPI.PushFilteringRequest));
            hc.anr().anu();
            PositionUpdateManager.Instance().Start();
            OrderUpdateProcessor.Instance().Start();
            AccountInfoWorker.Instance().Start();
            hc.anr().byf = true;
        }

        /// <summary>
        /// The program names its setting folders after the entry assembly and compares its version
        /// with the server's, and the test host's domain has none: running an empty program (with
        /// the program's version) in this domain makes it the entry assembly.
        /// </summary>
        private static void EnsureEntryAssembly()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                return;
            }
            string dir = Path.Combine(Path.GetTempPath(), "penguin-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(
                new AssemblyName("PenguinTestHost") { Version = typeof(Penguin.Program).Assembly.GetName().Version }, AssemblyBuilderAccess.Save, dir);
            ModuleBuilder module = assembly.DefineDynamicModule("PenguinTestHost", "PenguinTestHost.exe");
            TypeBuilder type = module.DefineType("PenguinTestHost", TypeAttributes.Public | TypeAttributes.Class);
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Ldc_I4_0);
            il.Emit(OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main);
            assembly.Save("PenguinTestHost.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "PenguinTestHost.exe"));
        }

        private static void Check(PIXAPIResponse reply)
        {
            if (reply.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                throw new InvalidOperationException("the stand-in server refused a loading step: " + reply.sCode + " " + reply.sMessage);
            }
        }
    }
}
