using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.API;
using Penguin.AppCode.Data.Collection;
using Penguin.Controls;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// Part "positions": the position list and its pushes (job 33), the close screens (34, 35, 37, 38),
    /// the position lock (39) and the auto-settlement setting (41), driven through the program's
    /// windows against the stand-in server of App.config.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class PositionsTests
    {
        private const string UsdJpy = "1";
        private readonly StandInServerFixture server;

        public PositionsTests(StandInServerFixture server)
        {
            this.server = server;
            PositionsUi.Start();
        }

        #region helpers
        private static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner, args);
        }

        /// <summary>
        /// A new market position of the pair and side, opened at the stand-in as the order screens
        /// open one; gives its position id.
        /// </summary>
        private string Open(string side, string qty = "1", string symbol = UsdJpy)
        {
            NormalOrderService order = new NormalOrderService
            {
                SessionId = server.SessionId,
                InputOrderDto = new InputOrder { OrderSubId = "1", SymbolCode = symbol, OrderQty = qty, OrderType = "1", Side = side, OpenClose = "1", Straddle = "1" },
            };
            PIXAPIResponse reply = new PIXAPI().WebMethod(order.ToJson(true), ApiUrl.BaseUrl + ApiUrl.NormalOrder);
            Assert.Equal("6", reply.sCode);
            order.ParseJson(reply.sRespJson);
            return Held().Single(p => p.EntryCiOrderId == order.OrderId).PositionId;
        }

        /// <summary>
        /// The positions the stand-in holds now.
        /// </summary>
        private List<PositionSearch> Held()
        {
            PositionInfomationByCondition service = new PositionInfomationByCondition { SessionId = server.SessionId, PositionSearchConditionDto = new PositionSearchCondition { SymbolCode = string.Empty } };
            PIXAPIResponse reply = new PIXAPI().WebMethod(service.ToJson(true), C2Global.HttpsUrl + URL.GetPositionInfo);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, reply.sCode);
            service.ParseJson(reply.sRespJson);
            return service.PositiontSearchDtos;
        }

        /// <summary>
        /// The position list of the main window (HRSFX002000.PositionList), opened when needed.
        /// </summary>
        private static HRSFX023000 PositionList()
        {
            return PositionsUi.Run(() =>
            {
                PositionsUi.Main.PositionList();
                return Workspace.Current.HRSFX02300;
            });
        }

        private static DataGridView Grid(HRSFX023000 list)
        {
            return Field<GridviewCustom>(list, "gridviewCustom1").dataGridview;
        }

        /// <summary>
        /// The position ids the list shows.
        /// </summary>
        private static List<string> Listed(HRSFX023000 list)
        {
            return PositionsUi.Run(() => Grid(list).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["PositionId"].Value)).ToList());
        }

        /// <summary>
        /// Selects exactly the rows of the given positions, as a click on their check boxes does.
        /// </summary>
        private static void Select(HRSFX023000 list, params string[] positionIds)
        {
            PositionsUi.Run(() =>
            {
                DataGridView grid = Grid(list);
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Selected = positionIds.Contains(Convert.ToString(row.Cells["PositionId"].Value));
                }
            });
        }

        private void CloseAtServer(string positionId)
        {
            PositionExitOrderService exit = new PositionExitOrderService
            {
                SessionId = server.SessionId,
                CancelOtherOrder = "1",
                ExitOrderDtos = new List<ExitOrder> { new ExitOrder { PositionId = positionId, InputOrderDtoOfFirst = new InputOrder { OrderSubId = "1", OrderQty = Held().Single(p => p.PositionId == positionId).PositionQty, OrderType = "1" } } },
            };
            Assert.Equal("6", new PIXAPI().WebMethod(exit.ToJson(true), ApiUrl.BaseUrl + ApiUrl.ExitOrder).sCode);
        }

        private static HRSFX024000 Summary()
        {
            return PositionsUi.Run(() =>
            {
                PositionsUi.Main.PositionSummary();
                return Workspace.Current.HRSFX02400;
            });
        }

        private static string LockStatus(HRSFX023000 list, string positionId)
        {
            return PositionsUi.Run(() => Convert.ToString(Grid(list).Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["PositionId"].Value) == positionId).Cells["PositionLockStatus"].Value));
        }

        /// <summary>
        /// A left press and release on the row's cell of a one-click button column (a field of the
        /// list), as the mouse gives them to the grid.
        /// </summary>
        private static void ClickButton(HRSFX023000 list, string column, string positionId)
        {
            PositionsUi.Run(() =>
            {
                DataGridView grid = Grid(list);
                int col = Field<DataGridViewColumn>(list, column).Index;
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["PositionId"].Value) == positionId).Index;
                DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Call(grid, "OnCellMouseDown", e);
                Call(grid, "OnCellMouseUp", e);
            });
        }

        /// <summary>
        /// Runs the action with the one-click close and doten columns shown (operation setting
        /// on, start button pressed), then puts the setting and the list back as they were.
        /// </summary>
        private static void WithOneClickColumns(HRSFX023000 list, Action action)
        {
            Penguin.AppCode.Data.Setting.OperationSetting setting = Penguin.AppCode.Data.Setting.OperationSetting.Instance();
            int close = setting.UsedOneClickClose, doten = setting.IsOneClickOpen;
            PositionsUi.Run(() =>
            {
                setting.UsedOneClickClose = 1;
                setting.IsOneClickOpen = 1;
                list.processOneClick();
                Call(list, "star_btn_Click", null, EventArgs.Empty);
            });
            try
            {
                action();
            }
            finally
            {
                PositionsUi.Run(() =>
                {
                    Call(list, "end_btn_Click", null, EventArgs.Empty);
                    setting.UsedOneClickClose = close;
                    setting.IsOneClickOpen = doten;
                    list.processOneClick();
                });
            }
        }

        private static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            return PositionsUi.WaitFor(condition, ms);
        }
        #endregion


        #region job 33: position list
        [Fact]
        public void ListShowsThePushedPositionsAndWritesThemToCsv()
        {
            HRSFX023000 list = PositionList();
            string id = Open("1");
            Assert.True(WaitFor(() => Listed(list).Contains(id)), "the new position did not reach the list");

            string file = Path.GetTempFileName();
            PositionsUi.Run(() => list.WriteCsv(file));
            string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal(Listed(list).Count + 1, lines.Length);
            Assert.All(lines, line => Assert.Equal(11, line.Split(',').Length));
        }
        #endregion

        #region jobs 34-38: closing
        [Fact]
        public void CloseOneFromTheListClosesThePositionAtTheServerAndInTheList()
        {
            HRSFX023000 list = PositionList();
            string id = Open("2", "2");
            Assert.True(WaitFor(() => Listed(list).Contains(id)));
            Select(list, id);
            PositionsUi.Run(() => Call(list, "clOrder_Click", null, EventArgs.Empty));
            HRSFX063000 close = PositionsUi.Run(() => (HRSFX063000)HRSFX063000.FormInstance);
            Assert.Equal(id, close.CloseOrderParas.positionID);
            Assert.Equal(2m, PositionsUi.Run(() => close.ClosingLotNumber));
            // The confirmation (SYLENEX063001) opens and is answered with OK.
            PositionsUi.Post(() => Call(close, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => Held().All(p => p.PositionId != id)), "the stand-in still holds the position");
            Assert.True(WaitFor(() => !Listed(list).Contains(id)), "the closed position is still listed");
            Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("SYLENEX063001|"));
        }

        [Fact]
        public void CloseSelectedClosesEverySelectedPosition()
        {
            HRSFX023000 list = PositionList();
            string first = Open("1", "1", "3"), second = Open("2", "1", "4");
            Assert.True(WaitFor(() => Listed(list).Contains(first) && Listed(list).Contains(second)));
            Select(list, first, second);
            PositionsUi.Run(() => Call(list, "clOrder_Click", null, EventArgs.Empty));
            Form close = PositionsUi.Run(() => (Form)HRSFX066000.FormInstance);
            PositionsUi.Post(() => Call(close, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => !Held().Any(p => p.PositionId == first || p.PositionId == second)), "the stand-in still holds a selected position");
            Assert.True(WaitFor(() => !Listed(list).Contains(first) && !Listed(list).Contains(second)));
        }

        [Fact]
        public void CloseAllFromTheSummaryClosesEveryPosition()
        {
            HRSFX023000 list = PositionList();
            string a = Open("1"), b = Open("2", "1", "2");
            Assert.True(WaitFor(() => Listed(list).Contains(a) && Listed(list).Contains(b)));
            HRSFX024000 summary = Summary();
            PositionsUi.Run(() => Call(summary, "allCloseOrder_Click", null, EventArgs.Empty));
            Form all = PositionsUi.Run(() => (Form)HRSFX065000.FormInstance);
            PositionsUi.Post(() => Call(all, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => Held().Count == 0), "positions are left at the stand-in");
            Assert.True(WaitFor(() => !Listed(list).Contains(a) && !Listed(list).Contains(b)), "positions are left in the list: " + string.Join(",", Listed(list)));
        }

        [Fact]
        public void BulkCloseClosesTheTickedPositionsOfThePairAndSide()
        {
            HRSFX023000 list = PositionList();
            string first = Open("1", "1", "5"), second = Open("1", "2", "5");
            Assert.True(WaitFor(() => Listed(list).Contains(first) && Listed(list).Contains(second)));
            PositionsUi.TakeDialogs();
            Select(list, first);
            PositionsUi.Run(() => Call(list, "pkCloseOrder_Click", null, EventArgs.Empty));
            HRSFX064000 bulk = PositionsUi.Run(() => (HRSFX064000)HRSFX064000.FormInstance);
            Assert.Equal(new[] { first }, PositionsUi.Run(() => bulk.SelectedPositions().Select(p => p.positionID).ToArray()));
            // The confirmation (HRSFX064001) opens and is answered with OK.
            PositionsUi.Post(() => Call(bulk, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => Held().All(p => p.PositionId != first)), "the stand-in still holds the ticked position");
            Assert.Contains(Held(), p => p.PositionId == second);
            Assert.True(WaitFor(() => !Listed(list).Contains(first)), "the closed position is still listed");
            Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("HRSFX064001|"));
            Assert.True(WaitFor(() => PositionsUi.Run(() => bulk.IsDisposed)), "the bulk close screen stays open");
            CloseAtServer(second);
        }

        [Fact]
        public void OneClickCloseClosesTheRowsPosition()
        {
            HRSFX023000 list = PositionList();
            string id = Open("2", "2", "3");
            Assert.True(WaitFor(() => Listed(list).Contains(id)));
            WithOneClickColumns(list, () => ClickButton(list, "_oneClickColumnButton", id));
            Assert.True(WaitFor(() => Held().All(p => p.PositionId != id)), "the stand-in still holds the position");
            Assert.True(WaitFor(() => !Listed(list).Contains(id)), "the closed position is still listed");
            Assert.DoesNotContain(Held(), p => p.SymbolCode == "3");
        }

        [Fact]
        public void DotenClosesAndReversesTheRow()
        {
            HRSFX023000 list = PositionList();
            string id = Open("1", "3", "6");
            Assert.True(WaitFor(() => Listed(list).Contains(id)));
            // doten: the position closes and a sell of the same amount opens
            WithOneClickColumns(list, () => ClickButton(list, "_dotenColumnButton", id));
            Assert.True(WaitFor(() => Held().Any(p => p.SymbolCode == "6" && p.Side == "2" && p.PositionQty == "3") && Held().All(p => p.PositionId != id)), "no reverse position");
            string reverse = Held().Single(p => p.SymbolCode == "6" && p.Side == "2").PositionId;
            Assert.True(WaitFor(() => Listed(list).Contains(reverse) && !Listed(list).Contains(id)));
            CloseAtServer(reverse);
        }
        #endregion

        #region job 39: lock
        [Fact]
        public void LockAndUnlockAreSeenAtTheServerAndInTheList()
        {
            HRSFX023000 list = PositionList();
            string id = Open("1");
            Assert.True(WaitFor(() => Listed(list).Contains(id)));
            Select(list, id);
            PositionsUi.Run(() => Call(list, "btnPositionLockDefault_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => Held().Single(p => p.PositionId == id).PositionLockStatus == "1"), "not locked at the stand-in");
            Assert.True(WaitFor(() => LockStatus(list, id) == "1"), "the list does not show the lock");
            Select(list, id);
            PositionsUi.Post(() =>
            {
                ContextMenuStrip menu = Field<ContextMenuStrip>(list, "positionLockContextMenu");
                Call(list, "positionLockContextMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[1]));
            });
            Assert.True(WaitFor(() => Held().Single(p => p.PositionId == id).PositionLockStatus == "2"), "not unlocked at the stand-in");
            Assert.True(WaitFor(() => LockStatus(list, id) == string.Empty), "the list still shows the lock");
            CloseAtServer(id);
        }
        #endregion

        #region job 42: swap-point transfer
        [Fact]
        public void SwapTransferSendsTheTickedPositionsAndShowsTheServersAnswer()
        {
            HRSFX023000 list = PositionList();
            string id = Open("1", "1", "2");
            Assert.True(WaitFor(() => Listed(list).Contains(id)));
            PositionsUi.TakeDialogs();
            Select(list, id);
            // The stand-in books swap only at a day change, so a position opened now has none and
            // the screen refuses a zero amount before sending (ERR_MSG001).
            PositionsUi.Run(() => Call(list, "BtnSwapPointTransfer_Click", null, EventArgs.Empty));
            Form swap = PositionsUi.Run(() => (Form)SwapPointTransfer.FormInstance);
            PositionsUi.Post(() => Call(swap, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => PositionsUi.Dialogs.Any(d => d.EndsWith("|ERR_MSG001"))), "a zero amount was not refused");
            PositionsUi.Run(() => swap.Close());
            // With 500 of swap on the row, the transfer of the ticked position reaches the server,
            // whose refusal (it holds no swap) the screen shows before it shows itself again.
            PositionsUi.TakeDialogs();
            PositionsUi.Run(() =>
            {
                List<PositionParas> rows = (List<PositionParas>)Call(list, "dataSendfrmSwapTransfer");
                rows.ForEach(r => r.unrealizedSwap = "500");
                SwapPointTransfer.ShowInstance(new SwapPointTransfer(rows));
            });
            swap = PositionsUi.Run(() => (Form)SwapPointTransfer.FormInstance);
            PositionsUi.Post(() => Call(swap, "btnOrder_Click", null, EventArgs.Empty));
            Assert.True(WaitFor(() => PositionsUi.Dialogs.Any(d => d.Contains("no swap to transfer on position " + id))), "the server's answer was not shown: " + string.Join(";", PositionsUi.Dialogs));
            Assert.True(WaitFor(() => PositionsUi.Run(() => swap.Visible)));
            PositionsUi.Run(() => swap.Close());
            CloseAtServer(id);
        }
        #endregion

        #region job 40: position summary
        [Fact]
        public void SummaryDropsThePairWhoseLastPositionIsClosed()
        {
            HRSFX024000 summary = Summary();
            Func<bool> shown = () => PositionsUi.Run(() => Field<DataTable>(summary, "m_tbData").Rows.Cast<DataRow>().Any(r => Convert.ToString(r[14]) == "4"));
            string id = Open("1", "1", "4");
            Assert.True(WaitFor(shown), "the pair did not reach the summary");
            CloseAtServer(id);
            Assert.True(WaitFor(() => !shown()), "the summary keeps the pair with no position");
        }
        #endregion

        #region job 41: auto-settlement
        [Fact]
        public void AutoSettlementSettingIsSavedAndReadBack()
        {
            string upper = new Random().Next(100000, 999999).ToString();
            PositionsUi.Run(() =>
            {
                Penguin.Dialogs.HRSFX024001 dialog = new Penguin.Dialogs.HRSFX024001();
                dialog.LoadData();
                Field<CheckBox>(dialog, "chkSetUpper").Checked = true;
                Field<TextBox>(dialog, "txtUpperAmount").Text = upper;
                Field<CheckBox>(dialog, "chkConfirm").Checked = true;
                Call(dialog, "btnDecide_Click", null, EventArgs.Empty);
            });
            Penguin.Core.Data.GetSetting stored = new Penguin.Core.Data.GetSetting { SessionId = server.SessionId };
            Assert.True(WaitFor(() =>
            {
                PIXAPIResponse reply = new PIXAPI().WebMethod(stored.ToJson(true), CommConst.BASEURL + CommConst.AUTOSETTLEMENTSETTING);
                stored.ParseJson(reply.sRespJson);
                return stored.AutoSettlementSettingSearchDto.upperBaseAmount == upper;
            }), "the stand-in did not keep the upper amount");
            // the push of the new setting reaches the program, and a new dialog shows it
            Assert.True(WaitFor(() => PositionsUi.Run(() =>
            {
                Penguin.Dialogs.HRSFX024001 dialog = new Penguin.Dialogs.HRSFX024001();
                dialog.LoadData();
                return Field<TextBox>(dialog, "txtUpperAmount").Text.Replace(",", "") == upper;
            })), "the dialog does not read the saved amount back");
        }
        #endregion
    }

    /// <summary>
    /// One UI thread for the positions tests: the main window (Workspace.Parent) lives there and
    /// its message loop runs the push dispatch (hc), the windows and their modal dialogs. A timer on
    /// it answers every modal dialog with OK and keeps its type and texts in Dialogs. When another
    /// part's tests already made the main window, that one is used.
    /// </summary>
    internal static class PositionsUi
    {
        private static readonly object gate = new object();
        private static Control invoker;
        private static Exception startError;
        public static HRSFX002000 Main;
        public static readonly System.Collections.Concurrent.ConcurrentQueue<string> Dialogs = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public static void Start()
        {
            lock (gate)
            {
                if (invoker == null && startError == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        try
                        {
                            // An exception out of a window's event is printed and the loop goes on, as
                            // .NET's exception dialog lets it (Mono's loop would close every window).
                            Application.ThreadException += (s, e) => Console.WriteLine(e.Exception);
                            Control control = new Control();
                            control.CreateControl();
                            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                            answer.Tick += (s, e) => AnswerDialogs();
                            answer.Start();
                            SignInAndLoad();
                            invoker = control;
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
                    // The UI thread ends itself before xunit unloads the test domain: a thread
                    // waiting in the X11 poll is not aborted from outside, and the unload hangs.
                    AppDomain.CurrentDomain.DomainUnload += (s, e) =>
                    {
                        if (thread.IsAlive && invoker != null && invoker.IsHandleCreated)
                        {
                            invoker.BeginInvoke((Action)(() => Thread.CurrentThread.Abort()));
                            thread.Join(10000);
                        }
                    };
                }
                if (startError != null)
                {
                    throw new InvalidOperationException("the positions UI did not start", startError);
                }
            }
        }

        /// <summary>
        /// Ends the UI thread's message loop (the server fixture, after the last test).
        /// </summary>
        public static void Stop()
        {
            if (invoker != null)
            {
                // No push is handed on any more (hc buffers them), the ones under way end, then the loop.
                Run(() => hc.anr().byf = false);
                Thread.Sleep(1000);
                Run(() => Application.ExitThread());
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

        private static void AnswerDialogs()
        {
            // The modal dialogs, and the message boxes that the order windows open modeless
            // (CommonUtility.ShowCheckMessage, HRSFX031005: the spread refusal), of this thread only: another
            // thread's dialog (the start tests' update offer) is not answered from here.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && (f.Modal || f is Penguin.Dialogs.HRSFX031005)).ToList())
            {
                Dialogs.Enqueue(form.GetType().Name + "|" + form.Text + "|" + string.Join("|", Texts(form)));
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

        private static IEnumerable<string> Texts(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (!(c is ButtonBase) && !string.IsNullOrEmpty(c.Text))
                {
                    yield return c.Text;
                }
                foreach (string inner in Texts(c))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// The loading steps of HRSFX001001 after the login (pairs, prices, account, orders,
        /// positions, summary), the main window, and the push session (HRSFX001001.PushServer, then
        /// hc and the three push workers) made active as the main window does once it is shown.
        /// </summary>
        private static void SignInAndLoad()
        {
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            Raw.CreateRawInstance();
            hc.anr();
            hy.axs(Penguin.AppCode.Data.Setting.AppConfig.Instance.Theme);
            Check(AutoSettlementSetting.Instance().GetAutoSettlementSetting());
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
            Check(RawPosition.Instance().UpdatePositionSumary());
            Common.LoadData(System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP"));

            Workspace.Load(HRSFX001001_Resource.workspaceTrade);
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
            Filtering filtering = new Filtering { SessionId = connect.SessionId, SequenceNumber = "1", SymbolCodes = CurencyPairs.Instance().Master.Select(p => p.SymbolCode).ToList() };
            Check(new PIXAPI { Auth_Key = hash }.WebMethod(filtering.ToJson(true), WebAPI.HTTP_API_REQUEST + WebAPI.PushFilteringRequest));
            hc.anr().anu();
            PositionUpdateManager.Instance().Start();
            OrderUpdateProcessor.Instance().Start();
            AccountInfoWorker.Instance().Start();
            hc.anr().byf = true;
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
