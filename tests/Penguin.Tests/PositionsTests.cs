using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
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
    /// Part "positions": the position list and its pushes (job 33), the close screens (34-38), the
    /// position lock (39), the summary (40), the auto-settlement setting (41) and the swap-point
    /// transfer (42), driven through the program's windows against the stand-in server of App.config.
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

        private static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            return PositionsUi.WaitFor(condition, ms);
        }
        #endregion


        [Fact]
        public void Debug_NullTexts()
        {
            string found = PositionsUi.Run(() =>
            {
                HRSFX023000 f = new HRSFX023000();
                List<string> names = new List<string>();
                Action<Control> walk = null;
                walk = c => { foreach (Control x in c.Controls) { if (x.Text == null) names.Add(x.GetType().Name + ":" + x.Name); walk(x); } };
                walk(f);
                return string.Join(",", names);
            });
            throw new Exception("NULLTEXT " + found);
        }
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
                            EnsureEntryAssembly();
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
                }
                if (startError != null)
                {
                    throw new InvalidOperationException("the positions UI did not start", startError);
                }
            }
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)invoker.Invoke(f);
        }

        public static void Run(Action a)
        {
            invoker.Invoke(a);
        }

        /// <summary>
        /// For an action that may open a modal dialog: it runs later on the UI thread.
        /// </summary>
        public static void Post(Action a)
        {
            invoker.BeginInvoke(a);
        }

        public static bool WaitFor(Func<bool> condition, int ms)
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
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                Dialogs.Enqueue(form.GetType().Name + "|" + form.Text + "|" + string.Join("|", Texts(form)));
                form.DialogResult = DialogResult.OK;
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
            Check(Raw.Instance().UpdateAccount());
            Check(RawOrderList.Instance().UpdateOrderInformation());
            Check(RawPosition.Instance().UpdatePositionSearch());
            CurencyPairs.Instance().CreateCurrencyPairIndexForPositionSearch();
            Check(Raw.Instance().UpdateInitPriceListSetting());
            Check(RawPosition.Instance().UpdatePositionSumary());

            Workspace.Load(HRSFX001001_Resource.workspaceTrade);
            Workspace.FirstLoad = true;
            Main = new HRSFX002000(false);
            Main.CreateControl();
            IntPtr handle = Main.Handle;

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

        /// <summary>
        /// The program names its setting folders after the entry assembly, which the test host's
        /// domain lacks: running an empty program in this domain makes it the entry assembly.
        /// </summary>
        private static void EnsureEntryAssembly()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                return;
            }
            string dir = Path.Combine(Path.GetTempPath(), "penguin-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PenguinTestHost"), AssemblyBuilderAccess.Save, dir);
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
