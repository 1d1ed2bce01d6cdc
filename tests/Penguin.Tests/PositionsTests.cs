using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The screens that the position list and the position summary hand on to, opened as their
    /// callers open them, with the parameter objects built from the positions that the stand-in
    /// server of App.config holds: close one, close selected, bulk close, close all and swap
    /// transfer; the list's one-click doten, its lock request, the summary's push handler and the
    /// auto-settlement setting. Under the js stand-in the
    /// position worker (PositionUpdateManager.Worker_DoWork, its culture) and the list's reads of
    /// its row cells stop at hidden names, so pushed positions reach no window: the tests assert
    /// at the stand-in, and the list shows the positions it loads when it opens.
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

        private PositionSearch Held(string positionId)
        {
            return Held().Single(p => p.PositionId == positionId);
        }

        private void CloseAtServer(string positionId)
        {
            PositionExitOrderService exit = new PositionExitOrderService
            {
                SessionId = server.SessionId,
                CancelOtherOrder = "1",
                ExitOrderDtos = new List<ExitOrder> { new ExitOrder { PositionId = positionId, InputOrderDtoOfFirst = new InputOrder { OrderSubId = "1", OrderQty = Held(positionId).PositionQty, OrderType = "1" } } },
            };
            Assert.Equal("6", new PIXAPI().WebMethod(exit.ToJson(true), ApiUrl.BaseUrl + ApiUrl.ExitOrder).sCode);
        }

        /// <summary>
        /// A held position as the list hands it on (HRSFX023000.sendDataToPKcloseOrderScreen,
        /// dataSendfrmSwapTransfer): the row's values.
        /// </summary>
        private static PositionParas Paras(PositionSearch held, bool selected = true)
        {
            return new PositionParas
            {
                IsSelected = selected, positionID = held.PositionId, currencyPairCode = held.SymbolCode, currencyPair = Common.GetSymbolText(held.SymbolCode),
                sellBuyType = int.Parse(held.Side), remainLotNumber = held.ExitPossibleQty, dealingLotNumber = held.ExitPossibleQty, dealingPrice = held.ExecPrice,
                appraisalRate = held.EvaluationPrice, pipProfitLoss = held.PipProfitLoss, positionProfitLoss = held.UnfixedYenProfitLoss, unrealizedSwap = held.OpenSwapProfitLoss,
                appraisalProfitLoss = held.TotalProfitLoss, dealingDateTime = held.ExecDateTime, positionLockStatus = held.PositionLockStatus,
            };
        }

        /// <summary>
        /// A held position as the list hands it on to the close screens (createCloseOrderParas,
        /// dataSendfrm66), for a close at market (the menu's sender 1).
        /// </summary>
        private static CloseOrderParas CloseParas(PositionSearch held)
        {
            return new CloseOrderParas
            {
                positionID = held.PositionId, currencyPairCode = held.SymbolCode, currencyPairText = Common.GetSymbolText(held.SymbolCode), orderType = int.Parse(held.Side),
                remainedLOT = held.ExitPossibleQty, closedLOT = held.ExitPossibleQty, dealtPrice = held.ExecPrice, appraisalProfitLoss = held.TotalProfitLoss,
                expectedProfitLoss = held.UnfixedYenProfitLoss, tradeUnit = "C", dealingDateTime = held.ExecDateTime, orderMethod = 1, exeCondition = 1,
            };
        }

        /// <summary>
        /// Opens a screen as the list opens it (owned by the main window, placed by hand, kept as
        /// the screen's one instance).
        /// </summary>
        private static T Show<T>(Func<T> create, Action<T> showInstance) where T : Form
        {
            return PositionsUi.Run(() =>
            {
                T form = create();
                form.Owner = PositionsUi.Main;
                form.StartPosition = FormStartPosition.Manual;
                form.ShowInTaskbar = false;
                showInstance(form);
                return form;
            });
        }

        /// <summary>
        /// A press of the screen's order button; its confirmation is answered with OK.
        /// </summary>
        private static void Order(Form form)
        {
            PositionsUi.TakeDialogs();
            PositionsUi.Post(() => Call(form, "btnOrder_Click", null, EventArgs.Empty));
        }

        /// <summary>
        /// The position list of the main window (HRSFX002000.PositionList), opened anew after the
        /// positions are loaded as the login loads them (RawPosition.UpdatePositionSearch).
        /// </summary>
        private static HRSFX023000 PositionList()
        {
            // A list whose order result is still on screen does not close, and the main window
            // would then hand that list on: it is closed again until it is gone.
            HRSFX023000 earlier = PositionsUi.Run(() => Workspace.Current.HRSFX02300);
            Assert.True(WaitFor(() => PositionsUi.Run(() =>
            {
                if (earlier != null && !earlier.IsDisposed)
                {
                    earlier.Close();
                }
                return earlier == null || earlier.IsDisposed;
            })), "the earlier list stays open");
            return PositionsUi.Run(() =>
            {
                Assert.Equal(HTTPRESULT.SUCCESS_CODE, RawPosition.Instance().UpdatePositionSearch().sCode);
                PositionsUi.Main.PositionList();
                return Workspace.Current.HRSFX02300;
            });
        }

        /// <summary>
        /// A left press and release on the row's cell of a one-click button column (a field of the
        /// list), as the mouse gives them to the grid.
        /// </summary>
        private static void ClickButton(HRSFX023000 list, string column, string positionId)
        {
            PositionsUi.Run(() =>
            {
                DataGridView grid = Field<GridviewCustom>(list, "gridviewCustom1").dataGridview;
                int col = Field<DataGridViewColumn>(list, column).Index;
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["PositionId"].Value) == positionId).Index;
                DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Call(grid, "OnCellMouseDown", e);
                Call(grid, "OnCellMouseUp", e);
            });
        }

        private static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            return PositionsUi.WaitFor(condition, ms);
        }
        #endregion


        #region position list
        [Fact]
        public void ListShowsTheHeldPositionsAndWritesThemToCsv()
        {
            string id = Open("1", "2", "5");
            HRSFX023000 list = PositionList();
            string file = Path.GetTempFileName();
            PositionsUi.Run(() => list.WriteCsv(file));
            string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal(Held().Count + 1, lines.Length);
            Assert.Contains(lines.Skip(1), line => line.Split(',')[1] == Common.GetSymbolText("5") && line.Split(',')[3] == "2");
            PositionsUi.Run(() => list.Close());
            CloseAtServer(id);
        }

        /// <summary>
        /// Rows that come into the grid in one added-rows event (as .NET raises it when it binds
        /// the list's view anew, e.g. after a sort or a filter) each take their one-click and
        /// doten buttons from their own close mark: rows marked for the overnight close
        /// (ProcedureTypeText, as the list's push update marks them) get both disabled.
        /// </summary>
        [Fact]
        public void RowsAddedTogetherAllTakeTheirButtonState()
        {
            string first = Open("1", "1", "4"), second = Open("1", "2", "4");
            HRSFX023000 list = PositionList();
            OperationSetting setting = OperationSetting.Instance();
            int oneClickClose = setting.UsedOneClickClose, doten = setting.IsOneClickOpen;
            try
            {
                List<bool> enabled = PositionsUi.Run(() =>
                {
                    setting.UsedOneClickClose = 1;
                    setting.IsOneClickOpen = 1;
                    list.processOneClick();
                    Call(list, "star_btn_Click", null, EventArgs.Empty);
                    foreach (DataRow row in Field<DataTable>(list, "m_tbData").Rows)
                    {
                        row["ProcedureTypeText"] = "overnight";
                    }
                    DataGridView grid = Field<GridviewCustom>(list, "gridviewCustom1").dataGridview;
                    Call(grid, "OnRowsAdded", new DataGridViewRowsAddedEventArgs(0, grid.Rows.Count));
                    int oneClick = Field<DataGridViewColumn>(list, "_oneClickColumnButton").Index;
                    int reverse = Field<DataGridViewColumn>(list, "_dotenColumnButton").Index;
                    return grid.Rows.Cast<DataGridViewRow>()
                        .SelectMany(r => new[] { ((DataGridViewCellCustomLeft)r.Cells[oneClick]).Enabled, ((DataGridViewCellCustomLeft)r.Cells[reverse]).Enabled })
                        .ToList();
                });
                Assert.True(enabled.Count >= 4, "the rows are not shown");
                Assert.All(enabled, Assert.False);
            }
            finally
            {
                PositionsUi.Run(() =>
                {
                    setting.UsedOneClickClose = oneClickClose;
                    setting.IsOneClickOpen = doten;
                    list.Close();
                });
                CloseAtServer(first);
                CloseAtServer(second);
            }
        }

        /// <summary>
        /// A pair chosen in the list's pair box shows that pair's positions only, not those of a
        /// pair whose code ends in the same digit (11 beside 1, as a server with more pairs gives).
        /// </summary>
        [Fact]
        public void ThePairChosenShowsOnlyThatPairsPositions()
        {
            string id = Open("1");
            // the pair box offers the pairs in position, which the position updates add as here
            CurencyPairs.Instance().CheckAndAddByCodeInCurrencyInPosition(UsdJpy);
            HRSFX023000 list = PositionList();
            try
            {
                List<string> shown = PositionsUi.Run(() =>
                {
                    DataTable table = Field<DataTable>(list, "m_tbData");
                    DataRow other = table.NewRow();
                    other.ItemArray = table.Rows[0].ItemArray;
                    other["PositionId"] = "other";
                    other["SymbolCode"] = "11";
                    table.Rows.Add(other);
                    ComboBox pairs = Field<ComboBox>(list, "cbCurrencyPair");
                    pairs.SelectedValue = UsdJpy;
                    // Under the js stand-in the list's load stops before it hooks the pair box, and
                    // the filter stops after it is set, where it clears the selected rows under a
                    // hidden name (README): the handler is called as the box calls it.
                    try
                    {
                        Call(list, "cbCurrencyPair_SelectedIndexChanged", pairs, EventArgs.Empty);
                    }
                    catch (TargetInvocationException)
                    {
                    }
                    return Field<DataView>(list, "m_dtTemp").Cast<DataRowView>().Select(r => r["SymbolCode"].ToString()).ToList();
                });
                Assert.NotEmpty(shown);
                Assert.All(shown, code => Assert.Equal(UsdJpy, code));
            }
            finally
            {
                PositionsUi.Run(() => list.Close());
                CloseAtServer(id);
            }
        }
        #endregion

        #region closing
        [Fact]
        public void CloseOneClosesThePositionAtTheServer()
        {
            string id = Open("2", "2");
            HRSFX063000 close = Show(() => new HRSFX063000(CloseParas(Held(id))), HRSFX063000.ShowInstance);
            Assert.Equal(2m, PositionsUi.Run(() => close.ClosingLotNumber));
            Order(close);
            Assert.True(WaitFor(() => Held().All(p => p.PositionId != id)), "the stand-in still holds the position");
            Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("SYLENEX063001|"));
        }

        [Fact]
        public void AnOcoCloseTakesATrailWidthWithFourWholeDigits()
        {
            string id = Open("1");
            CloseOrderParas paras = CloseParas(Held(id));
            paras.orderMethod = (int)Common.OrderMethod.OCO;
            // The screen keeps one instance: one left open by an earlier close goes first.
            PositionsUi.Run(() => Application.OpenForms.OfType<HRSFX063000>().ToList().ForEach(form => form.Close()));
            HRSFX063000 close = Show(() => new HRSFX063000(paras), HRSFX063000.ShowInstance);
            try
            {
                // The second leg's trail condition, then a width typed key by key into its box;
                // USD/JPY has three decimal places, so a width goes up to 9999.999.
                string kept = PositionsUi.Run(() =>
                {
                    Control oco = Field<Control>(close, "ocoCtrl");
                    Field<RadioButton[]>(oco, "conditionInputs")[1].Checked = true;
                    TextBox width = Field<TextBox>(oco, "txtOCO2TempTrailWidth");
                    close.Activate();
                    width.Focus();
                    foreach (char key in "1234.5")
                    {
                        width.Text += key;
                    }
                    return width.Text;
                });
                Assert.Equal("1234.5", kept);
            }
            finally
            {
                PositionsUi.Run(() => close.Close());
                CloseAtServer(id);
            }
        }

        [Fact]
        public void CloseSelectedClosesEverySelectedPosition()
        {
            string first = Open("1", "1", "3"), second = Open("2", "1", "4");
            HRSFX066000 close = Show(() => new HRSFX066000(new List<CloseOrderParas> { CloseParas(Held(first)), CloseParas(Held(second)) }), HRSFX066000.ShowInstance);
            Order(close);
            Assert.True(WaitFor(() => !Held().Any(p => p.PositionId == first || p.PositionId == second)), "the stand-in still holds a selected position");
        }

        [Fact]
        public void EnterOnTheBackButtonOfTheCloseConfirmationGoesBack()
        {
            Penguin.Dialogs.HRSFX066001 confirm = PositionsUi.Run(() =>
            {
                Penguin.Dialogs.HRSFX066001 dlg = new Penguin.Dialogs.HRSFX066001(new List<CloseOrderParas>()) { Owner = PositionsUi.Main, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false };
                dlg.Show();
                Field<Button>(dlg, "btnBack").Focus();
                Call(dlg, "HRSFX066001_KeyDown", dlg, new KeyEventArgs(Keys.Enter));
                return dlg;
            });
            Assert.Equal(DialogResult.Cancel, PositionsUi.Run(() => confirm.DialogResult));
            Assert.Equal(0, confirm.Result);
            PositionsUi.Run(() => confirm.Dispose());
        }

        [Fact]
        public void BulkCloseClosesTheTickedPositionsOfThePairAndSide()
        {
            string first = Open("1", "1", "5"), second = Open("1", "2", "5");
            // The list hands on every position of the pair and side, ticked as its rows are
            // selected (the menu's sender 1: at market).
            PackageCloseOrderParas package = new PackageCloseOrderParas
            {
                ListPosition = new List<PositionParas> { Paras(Held(first)), Paras(Held(second), false) },
                OrderMethod = OrderMethod.Package,
                ExeCondition = 1,
            };
            HRSFX064000 bulk = Show(() => new HRSFX064000(package), HRSFX064000.ShowInstance);
            // Its confirmation (HRSFX064001) stops at a hidden property name in its constructor, so
            // the screen's confirmation box is unticked, as the trader may.
            PositionsUi.Run(() => Field<CheckBox>(bulk, "chbDisplayConfirm").Checked = false);
            Order(bulk);
            Assert.True(WaitFor(() => Held().All(p => p.PositionId != first)), "the stand-in still holds the ticked position");
            Assert.Contains(Held(), p => p.PositionId == second);
            Assert.True(WaitFor(() => PositionsUi.Run(() => bulk.IsDisposed)), "the bulk close screen stays open");
            CloseAtServer(second);
        }

        [Fact]
        public void BulkCloseOfTheBidAskStopOpensOnTheFirstConditionWhileThatStopIsSwitchedOff()
        {
            string id = Open("1", "1", "5");
            int bidAskStop = PositionsUi.Run(() => OperationSetting.Instance().BidAskStop);
            PositionsUi.Run(() => OperationSetting.Instance().BidAskStop = 0);
            try
            {
                // The list hands on the saved close condition (InitValueSetting.CloseExeCondition),
                // here the bid/ask stop (17), which the switched-off setting leaves out of the list.
                PackageCloseOrderParas package = new PackageCloseOrderParas
                {
                    ListPosition = new List<PositionParas> { Paras(Held(id)) },
                    OrderMethod = OrderMethod.Package,
                    ExeCondition = 17,
                };
                HRSFX064000 bulk = Show(() => new HRSFX064000(package), HRSFX064000.ShowInstance);
                Control normal = PositionsUi.Run(() => Field<Control>(bulk, "normalCtrl"));
                Assert.Equal(0, PositionsUi.Run(() => Field<ComboBox>(normal, "cbbExeCondition").SelectedIndex));
                // The rest of the screen is set up too: the expiration box has its choices.
                Assert.NotEqual(0, PositionsUi.Run(() => Field<ComboBox>(normal, "cbbExpiration").Items.Count));
                PositionsUi.Run(() => bulk.Close());
            }
            finally
            {
                PositionsUi.Run(() => OperationSetting.Instance().BidAskStop = bidAskStop);
                CloseAtServer(id);
            }
        }

        [Fact]
        public void CloseAllClosesEveryPosition()
        {
            Open("1");
            Open("2", "1", "2");
            HRSFX065000 all = Show(() => new HRSFX065000(), HRSFX065000.ShowInstance);
            Order(all);
            Assert.True(WaitFor(() => Held().Count == 0), "positions are left at the stand-in");
        }

        [Fact]
        public void CloseAllWhoseReplyHasNoCodeShowsTheScreenAgain()
        {
            HRSFX065000 all = Show(() => new HRSFX065000(), HRSFX065000.ShowInstance);
            // The order sent while no request reaches the server (PIXAPI.Stop_AllCommonHttp): the
            // reply has an empty code and message.
            PIXAPI.Stop_AllCommonHttp = true;
            try
            {
                PositionsUi.Run(() => all.SendOrder());
                Assert.True(WaitFor(() => PositionsUi.Run(() => all.Visible)), "the hidden screen is neither shown again nor closed");
            }
            finally
            {
                PIXAPI.Stop_AllCommonHttp = false;
                PositionsUi.Run(() => all.Close());
            }
        }

        [Fact]
        public void DotenClosesTheRowAndOpensTheReverse()
        {
            string id = Open("1", "3", "6");
            HRSFX023000 list = PositionList();
            Penguin.AppCode.Data.Setting.OperationSetting setting = Penguin.AppCode.Data.Setting.OperationSetting.Instance();
            int doten = setting.IsOneClickOpen;
            try
            {
                // The doten column shows with the setting on and the start button pressed.
                PositionsUi.Run(() =>
                {
                    setting.IsOneClickOpen = 1;
                    list.processOneClick();
                    Call(list, "star_btn_Click", null, EventArgs.Empty);
                });
                ClickButton(list, "_dotenColumnButton", id);
                Assert.True(WaitFor(() => Held().Any(p => p.SymbolCode == "6" && p.Side == "2" && p.PositionQty == "3") && Held().All(p => p.PositionId != id)), "no reverse position");
            }
            finally
            {
                PositionsUi.Run(() =>
                {
                    setting.IsOneClickOpen = doten;
                    list.Close();
                });
            }
            CloseAtServer(Held().Single(p => p.SymbolCode == "6" && p.Side == "2").PositionId);
        }

        [Fact]
        public void BulkCloseStreamingNamesItsSellPriceAsTheCloseStreamingPanelDoes()
        {
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.HRSFX064000.CtrlPackageCloseStreaming bulk = new Penguin.Controls.HRSFX064000.CtrlPackageCloseStreaming(1, null))
                using (Penguin.Controls.HRSFX063000.Streaming59 single = new Penguin.Controls.HRSFX063000.Streaming59(1, null))
                {
                    bulk.ApplyLanguage(System.Globalization.CultureInfo.CurrentCulture);
                    single.ApplyLanguage(System.Globalization.CultureInfo.CurrentCulture);
                    // The first price box of both panels is the sell (bid) price.
                    Assert.Equal(Field<CtrlCurrency>(single, "currencyControl1").LblCurrencyName, Field<CtrlCurrency>(bulk, "currencyControl1").LblCurrencyName);
                }
            });
        }

        [Fact]
        public void CloseOcoConfirmationShowsTheSecondLegsExpiryAsTheBulkCloseOcoPanelDoes()
        {
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.SYLENEX063001.OCO60 confirm = new Penguin.Controls.SYLENEX063001.OCO60())
                using (Penguin.Controls.HRSFX064000.CtrlPackageCloseOCO bulk = new Penguin.Controls.HRSFX064000.CtrlPackageCloseOCO(1, null))
                {
                    confirm.ApplyLanguage(System.Globalization.CultureInfo.CurrentCulture);
                    bulk.ApplyLanguage(System.Globalization.CultureInfo.CurrentCulture);
                    Assert.Equal(Field<Label>(bulk, "lblOCO2DispExpiration").Text, Field<Label>(confirm, "lblExpirationOCO2").Text);
                }
            });
        }
        #endregion

        #region lock
        [Fact]
        public void LockRequestLocksAndUnlocksThePositionAtTheServer()
        {
            string id = Open("1");
            HRSFX023000 list = PositionList();
            // The list's lock button and menu (HRSFX023000.ContextMenus) read the selected rows' ids under a
            // hidden cell name; the request worker they start takes the list they build.
            foreach (string status in new[] { "1", "2" })
            {
                Call(list, "bgwPositionLock_DoWork", null, new DoWorkEventArgs(new List<PositionLockDto> { new PositionLockDto { positionId = id, positionLockStatus = status } }));
                Assert.Equal(status, Held(id).PositionLockStatus);
            }
            PositionsUi.Run(() => list.Close());
            CloseAtServer(id);
        }
        #endregion

        #region swap-point transfer
        [Fact]
        public void SwapTransferSendsTheTickedPositionAndShowsTheServersRefusal()
        {
            string id = Open("1", "1", "2");
            // The stand-in books swap only at a day change: a row that shows 500 of swap is sent,
            // and the screen shows the server's refusal, then itself again.
            PositionParas row = Paras(Held(id));
            row.unrealizedSwap = "500";
            SwapPointTransfer swap = Show(() => new SwapPointTransfer(new List<PositionParas> { row }), SwapPointTransfer.ShowInstance);
            Order(swap);
            Assert.True(WaitFor(() => PositionsUi.Dialogs.Any(d => d.Contains("no swap to transfer on position " + id))), "the server's answer was not shown: " + string.Join(";", PositionsUi.Dialogs));
            Assert.True(WaitFor(() => PositionsUi.Run(() => swap.Visible)));
            PositionsUi.Run(() => swap.Close());
            CloseAtServer(id);
        }

        [Fact]
        public void SwapTransferAmountsStayWithTheirPositionsThroughAPushAndASort()
        {
            string a = Open("1", "1", "2"), b = Open("1", "1", "2");
            PositionParas rowA = Paras(Held(a)), rowB = Paras(Held(b));
            rowA.unrealizedSwap = "500";
            rowB.unrealizedSwap = "300";
            SwapPointTransfer swap = Show(() => new SwapPointTransfer(new List<PositionParas> { rowA, rowB }), SwapPointTransfer.ShowInstance);
            DataGridView grid = PositionsUi.Run(() => Field<DataGridViewWithScrollBar>(swap, "gvPosition").DataGridView);
            // Presses on the position id's header: ascending, descending (b above a), unsorted.
            Action sortById = () => Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Func<string, string> amount = id => PositionsUi.Run(() => Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[1].Value) == id).Cells[6].Value));
            PositionsUi.Run(() => { sortById(); sortById(); });
            // What PositionUpdateManager hands on when a's swap grows to 600 and b's stays.
            PositionSearch pushA = Held(a), pushB = Held(b);
            pushA.OpenSwapProfitLoss = "600";
            pushB.OpenSwapProfitLoss = "300";
            PositionSearch[] none = new PositionSearch[0];
            PositionsUi.Run(() => Call(swap, "UpdatePosition", none, none, new[] { pushA, pushB }));
            Assert.Equal(new[] { "600", "300" }, new[] { amount(a), amount(b) });
            PositionsUi.Run(sortById);
            Assert.Equal(new[] { "600", "300" }, new[] { amount(a), amount(b) });
            PositionsUi.Run(() => swap.Close());
            CloseAtServer(a);
            CloseAtServer(b);
        }
        #endregion

        #region position summary
        [Fact]
        public void SummaryTakesAndDropsThePairOfThePush()
        {
            string id = Open("1", "1", "4");
            PositionSummary service = new PositionSummary { SessionId = server.SessionId, SymbloCode = string.Empty };
            PIXAPIResponse reply = new PIXAPI().WebMethod(service.ToJson(true), C2Global.HttpsUrl + URL.PositionSummary);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, reply.sCode);
            service.ParseJson(reply.sRespJson);
            OtcPositionSummaryDto pair = service.PositiontSummaryDto.otcPoisitionSummaryDtos.Single(s => s.symbolCode == "4");
            CloseAtServer(id);

            HRSFX024000 summary = PositionsUi.Run(() =>
            {
                PositionsUi.Main.PositionSummary();
                return Workspace.Current.HRSFX02400;
            });
            Func<int> rows = () => PositionsUi.Run(() => Field<DataTable>(summary, "m_tbData").Rows.Cast<DataRow>().Count(r => Convert.ToString(r[14]) == "4"));
            int before = rows();
            // What PositionUpdateManager.ProcessPositions raises for the pair's first position,
            // then for the close of its last one.
            OtcPositionSummaryDto[] none = new OtcPositionSummaryDto[0], one = { pair };
            PositionsUi.Run(() => Call(summary, "PushPositionThread_UpdatePositionSummary", null, new PositionUpdateManager.PositionSummaryEventArgs(none, one, none)));
            Assert.Equal(before + 1, rows());
            PositionsUi.Run(() => Call(summary, "PushPositionThread_UpdatePositionSummary", null, new PositionUpdateManager.PositionSummaryEventArgs(one, none, none)));
            Assert.Equal(before, rows());
        }

        [Fact]
        public void SummaryTakesTheShowSummaryChoiceOfTheSavedTemplate()
        {
            Penguin.AppCode.Data.Setting.PositionSummaryUSerTemplateSetting current = Penguin.AppCode.Data.Setting.PositionSummaryUSerTemplateSetting.Instance();
            bool shown = current.IsShowSummaryData;
            // The template as the setting file gives it (a copy of this one), which the main
            // window's start hands on.
            Penguin.AppCode.Data.Setting.PositionSummaryUSerTemplateSetting saved = (Penguin.AppCode.Data.Setting.PositionSummaryUSerTemplateSetting)
                typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(current, null);
            saved.IsShowSummaryData = !shown;
            try
            {
                current.InitInstance(saved);
                Assert.Equal(!shown, current.IsShowSummaryData);
            }
            finally
            {
                current.IsShowSummaryData = shown;
            }
        }
        #endregion

        #region auto-settlement
        [Fact]
        public void AutoSettlementSettingIsSavedAndReadBack()
        {
            string upper = new Random().Next(100000, 999999).ToString();
            Penguin.Dialogs.HRSFX024001 saving = null;
            PositionsUi.Run(() =>
            {
                Penguin.Dialogs.HRSFX024001 dialog = saving = new Penguin.Dialogs.HRSFX024001();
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
            // the accepted save ends the dialog with OK
            Assert.True(WaitFor(() => PositionsUi.Run(() => saving.DialogResult == DialogResult.OK)), "the accepted save does not end the dialog with OK");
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
    /// its message loop runs the push dispatch (PushHandler), the windows and their modal dialogs. A timer on
    /// it answers every modal dialog with OK and keeps its type and texts in Dialogs. When another
    /// test class already made the main window, that one is used.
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
                // No push is handed on any more (PushHandler buffers them), the ones under way end, then the loop.
                Run(() => PushHandler.Instance().IsActive = false);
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
            // (CommonUtility.ShowCheckMessage, HRSFX031005: the spread refusal), of this thread only. The
            // start tests' update offer is left to their own timer, which declines it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && (f.Modal || f is Penguin.Dialogs.HRSFX031005) && !(f is AutoUpdateForm)).ToList())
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
        /// PushHandler and the three push workers) made active as the main window does once it is shown.
        /// </summary>
        private static void SignInAndLoad()
        {
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            Raw.CreateRawInstance();
            PushHandler.Instance();
            ThemeStore.ApplyTheme(Penguin.AppCode.Data.Setting.AppConfig.Instance.Theme);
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
            PushHandler.Instance().Start();
            PositionUpdateManager.Instance().Start();
            OrderUpdateProcessor.Instance().Start();
            AccountInfoWorker.Instance().Start();
            PushHandler.Instance().IsActive = true;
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
