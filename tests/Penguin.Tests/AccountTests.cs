using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.API;
using Penguin.Controls;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The account windows: notices, news, calendars, margin status, password/PIN/MFA settings,
    /// transfers, history, reports and version, through the main window's menu entries and the
    /// windows' own handlers against the stand-in server (PositionsUi's thread).
    /// </summary>
    [Collection(StandInServer.Name)]
    public class AccountTests
    {
        public AccountTests(StandInServerFixture server)
        {
            PositionsUi.Start();
            PositionsUi.TakeDialogs();
        }

        private static object Member(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                FieldInfo f = t.GetField(name, all);
                if (f != null) return f.GetValue(owner);
                PropertyInfo p = args.Length == 0 ? t.GetProperty(name, all) : null;
                if (p != null) return p.GetValue(owner);
                MethodInfo m = t.GetMethods(all).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        private static T Ui<T>(Func<T> f) => PositionsUi.Run(f);

        private static void Close(Form form) => PositionsUi.Run(() => { form.Close(); form.Dispose(); });

        [Fact]
        public void MarginStatusShowsTheAccountFromTheServer()
        {
            HRSFX025000 form = Ui(() => { PositionsUi.Main.MarginStatus(); return Workspace.Current.HRSFX02500; });
            string cash = Ui(() => ((Label)((ArrayList)Member(form, "m_LabelsValue"))[0]).Text);
            Close(form);
            Assert.Equal(decimal.Parse(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.CashAmount).ToString("#,0"), cash);
        }

        [Fact]
        public void MarginWorkerFetchesTheProfitLossAskedTogetherWithTheAccount()
        {
            AccountInfoWorker worker = AccountInfoWorker.Instance();
            Assert.True(worker.IsBusy);
            // a mark in the kept summary, which only a fetch of the worker replaces
            SearchDto kept = Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto;
            SearchDto marked = kept;
            marked.entryExecQty = "not fetched";
            Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = marked;
            // an account fetch first; while the worker pauses after it, the account and the
            // profit and loss are both asked for, so one wake-up finds both
            worker.RequestAccountInfo();
            System.Threading.Thread.Sleep(500);
            worker.RequestAccountInfo();
            worker.RequestProfitLoss();
            bool fetched = PositionsUi.WaitFor(() => Ui(() => Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.entryExecQty) != "not fetched", 15000);
            if (!fetched)
            {
                Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = kept;
            }
            Assert.True(fetched, "the profit and loss asked with the account was never fetched");
        }

        [Fact]
        public void MarginWorkerKeepsTheProfitLossWhenItsFetchFails()
        {
            AccountInfoWorker worker = AccountInfoWorker.Instance();
            SearchDto kept = Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto;
            SearchDto marked = kept;
            marked.entryExecQty = "kept";
            Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = marked;
            // the profit and loss asked for while no request reaches the server; the worker takes
            // it, pauses 2 seconds, then fetches
            PIXAPI.Stop_AllCommonHttp = true;
            try
            {
                worker.RequestProfitLoss();
                Assert.True(PositionsUi.WaitFor(() => !(bool)Member(worker, "profitLossRequested")));
                System.Threading.Thread.Sleep(3000);
            }
            finally
            {
                PIXAPI.Stop_AllCommonHttp = false;
            }
            string qty = Ui(() => Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto.entryExecQty);
            Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = kept;
            Assert.Equal("kept", qty);
        }

        /// <summary>A listener of the test on a free port of this machine, at url.</summary>
        private static System.Net.HttpListener Listener(out string url)
        {
            System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            System.Net.HttpListener server = new System.Net.HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            return server;
        }

        [Fact]
        public void MarginWorkerTakesAnAccountWhoseProfitLossIsEmpty()
        {
            AccountInfoWorker worker = AccountInfoWorker.Instance();
            // A listener of this test answers the worker's account fetch with an empty position
            // profit and loss (the stand-in always sends a number) and refuses any other request.
            System.Net.HttpListener server = Listener(out string url);
            System.Threading.Tasks.Task.Run(() =>
            {
                while (server.IsListening)
                {
                    System.Net.HttpListenerContext context = server.GetContext();
                    string body = context.Request.Url.AbsolutePath.EndsWith("AccountReferenceService")
                        ? "{\"result\":\"success\",\"message\":\"\",\"accountMarginInfoDto\":{\"cashAmount\":\"1234567\",\"paymentScheduledAmount\":\"0\",\"positionProfitLoss\":\"\",\"openSwapProfitLoss\":\"0\"}}"
                        : "{\"result\":\"ERR\",\"message\":\"\"}";
                    byte[] reply = System.Text.Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });
            FieldInfo apiUrl = typeof(Apiinfo).GetField("ApiURL");
            object serverUrl = apiUrl.GetValue(null);
            AccountMarginInfo kept = Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto;
            bool taken;
            apiUrl.SetValue(null, url);
            try
            {
                worker.RequestAccountInfo();
                taken = PositionsUi.WaitFor(() => Ui(() => Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto.CashAmount) == "1234567", 15000);
            }
            finally
            {
                apiUrl.SetValue(null, serverUrl);
                server.Stop();
                Ui(() => Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto = kept);
            }
            Assert.True(taken, "the account with an empty profit and loss never reached the margin info");
            Assert.True(worker.IsBusy);
        }

        [Fact]
        public void NewsBarOpensTheDetailOfAHeadline()
        {
            // The news window's list names each vendor through a hidden code table, which the js
            // stand-in leaves as an id (README); a headline of the news bar opens the detail, here
            // the stand-in's first news (stubs/server/settings.json).
            Penguin.Controls.HRSFX002000.NewsItemClass item = new Penguin.Controls.HRSFX002000.NewsItemClass { NewsID = "1001", VendorID = "1", Title = "Dollar firm against the yen ahead of US data" };
            PositionsUi.Run(() => item.ShowNewsDetails());
            NewsDetails detail = Ui(() => Application.OpenForms.OfType<NewsDetails>().Single());
            Func<string> text = () => Ui(() => ((Control)Member(detail, "rtxtDetails")).Text);
            // the headline, the rule line, then the server's body
            Assert.True(PositionsUi.WaitFor(() => text().Contains(item.Title) && text().EndsWith("as markets waited for US employment data.")), "the detail has no body: " + text());
            Close(detail);
        }

        [Fact]
        public void OperationCalendarListsTheSwapPoints()
        {
            HRSFX028000 form = Ui(() => { Member(PositionsUi.Main, "OperationCalendar"); return Workspace.Current.HRSFX02800; });
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((DataGridView)Member(Member(form, "gridViewOperationCalender"), "dataGridview")).RowCount) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            Close(form);
        }

        [Fact]
        public void TradeConditionListsEveryPair()
        {
            HRSFX029000 form = Ui(() => { Member(PositionsUi.Main, "TradeCondition"); return Workspace.Current.HRSFX02900; });
            int rows = Ui(() => ((DataTable)Member(form, "tbData")).Rows.Count);
            Close(form);
            Assert.Equal(CurencyPairs.Instance().Master.Count, rows);
        }

        [Fact]
        public void VersionShowsTheProgramsVersion()
        {
            PositionsUi.Post(() => Member(PositionsUi.Main, "Version"));
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any()));
            string dialog = PositionsUi.TakeDialogs().Single();
            Assert.StartsWith("HRSFX013000|", dialog);
            // the build date is the linker timestamp of the program (a deterministic build writes a hash there)
            Assert.Contains(System.IO.File.GetLastWriteTime(typeof(Penguin.Program).Assembly.Location).ToString("yyyy/MM/dd"), dialog);
        }

        private static void Set(Form form, string box, string text) => PositionsUi.Run(() => ((Control)Member(form, box)).Text = text);

        /// <summary>Clicks a button handler on the UI thread and returns the message boxes it showed.</summary>
        private static string Click(Form form, string handler, Func<bool> done = null)
        {
            PositionsUi.TakeDialogs();
            PositionsUi.Post(() => Member(form, handler, form, EventArgs.Empty));
            PositionsUi.WaitFor(done ?? (() => PositionsUi.Dialogs.Any()));
            // the handler goes on once its message box is answered
            PositionsUi.WaitFor(() => Ui(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible)));
            System.Threading.Thread.Sleep(300);
            PositionsUi.Run(() => { });
            return string.Join("\n", PositionsUi.TakeDialogs());
        }

        private static T Show<T>(Func<T> make) where T : Form => Ui(() => { T form = make(); form.Show(); return form; });

        /// <summary>The six-digit code of an authenticator app for the stand-in's secret (RFC 6238).</summary>
        private static string Totp()
        {
            byte[] step = BitConverter.GetBytes(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30);
            Array.Reverse(step);
            byte[] h = new HMACSHA1(new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0x21, 0xDE, 0xAD, 0xBE, 0xEF }).ComputeHash(step);
            int o = h[19] & 15;
            return ((((h[o] & 0x7f) << 24) | (h[o + 1] << 16) | (h[o + 2] << 8) | h[o + 3]) % 1000000).ToString("D6");
        }

        private static string ChangePassword(string old, string now, string confirm, bool check = true)
        {
            HRSFX016000 form = Show(() => new HRSFX016000());
            Set(form, "txtOldPassword", old);
            Set(form, "txtNewPassword", now);
            Set(form, "txtConfirm", confirm);
            DoWorkEventArgs sent = new DoWorkEventArgs(null);
            // the stand-in's own password has a '-', which the dialog's check refuses: it goes back by the request alone
            string shown = check ? Click(form, "btnChange_Click") + "|" + form.DialogResult : ((Penguin.Core.HTTP.PIXAPIResponse)Ui(() => { Member(form, "RunLD", null, sent); return sent.Result; })).sCode;
            Close(form);
            return shown;
        }

        [Fact]
        public void PasswordChangeIsRefusedLocallyOrSavedAtTheServer()
        {
            Assert.Contains("PasswordChange_ErrMismatch", ChangePassword(StandInServerFixture.Password, "abc123", "abc124"));
            Assert.Contains("PasswordChange_ErrTitle", ChangePassword("wrong", "abc123", "abc123"));
            Assert.EndsWith("|OK", ChangePassword(StandInServerFixture.Password, "abc123", "abc123"));
            Assert.Equal(Penguin.Core.HTTP.HTTPRESULT.SUCCESS_CODE, ChangePassword("abc123", StandInServerFixture.Password, StandInServerFixture.Password, false));
        }

        private static string ChangePin(string old, string now)
        {
            ChangeRegisteredPIN form = Show(() => new ChangeRegisteredPIN());
            Set(form, "txtOldPIN", old);
            Set(form, "txtNewPIN", now);
            Set(form, "txtConfirm", now);
            string shown = Click(form, "btnChange_Click") + "|" + form.DialogResult;
            Close(form);
            return shown;
        }

        [Fact]
        public void PinChangeIsSavedAtTheServer()
        {
            Assert.EndsWith("|None", ChangePin("1234", "12"));
            Assert.EndsWith("|None", ChangePin("9999", "5678"));
            Assert.EndsWith("|OK", ChangePin("1234", "5678"));
            Assert.EndsWith("|OK", ChangePin("5678", "1234"));
        }

        [Fact]
        public void SavedPinSettingIsKeptAndReadBack()
        {
            bool wasEnabled = Login.LoginInstance().IsEnablePin;
            string pin = Login.LoginInstance().Pin;
            ChangePinSaveSetting form = Show(() => new ChangePinSaveSetting());
            PositionsUi.Run(() => ((RadioButton)Member(form, "radEnableSetting")).Checked = true);
            Set(form, "textBox_input", "4321");
            Click(form, "BtnDecide_Click");
            Close(form);
            Assert.True(Login.LoginInstance().IsEnablePin);
            Assert.Equal("4321", Login.LoginInstance().Pin);
            form = Show(() => new ChangePinSaveSetting());
            Assert.True(Ui(() => ((RadioButton)Member(form, "radEnableSetting")).Checked));
            PositionsUi.Run(() => ((RadioButton)Member(form, wasEnabled ? "radEnableSetting" : "radDisableSetting")).Checked = true);
            Set(form, "textBox_input", pin ?? "");
            Click(form, "BtnDecide_Click");
            Close(form);
            Assert.Equal(wasEnabled, Login.LoginInstance().IsEnablePin);
        }

        private static bool MfaShown(bool set)
        {
            MFASecuritySetting form = Show(() => new MFASecuritySetting());
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((Control)Member(form, "btnDecide")).Enabled)));
            bool shown = Ui(() => ((CheckBox)Member(form, "chkEnableTwoFactor")).Checked);
            PositionsUi.Run(() => ((CheckBox)Member(form, "chkEnableTwoFactor")).Checked = set);
            Set(form, "txtPinInput", "1234");
            string said = Click(form, "BtnDecide_Click");
            Assert.True(form.DialogResult == DialogResult.OK, said);
            Close(form);
            return shown;
        }

        [Fact]
        public void MfaSettingIsSavedAtTheServer()
        {
            bool was = MfaShown(true);
            Assert.True(MfaShown(was));
        }

        [Fact]
        public void TwoFactorSetupShowsTheQrCodeAndChecksTheCode()
        {
            DoWorkEventArgs fetched = new DoWorkEventArgs(null);
            Member(PositionsUi.Main, "BgwGetPasswordSetting_DoWork", null, fetched);
            TwoFactorAuthenSetting setting = Show(() => new TwoFactorAuthenSetting((Penguin.Data.PasswordService.GetSetting)fetched.Result));
            PositionsUi.Run(() => ((CheckBox)Member(setting, "chkEnableTwoFactor")).Checked = true);
            Assert.True(PositionsUi.WaitFor(() => setting.DialogResult == DialogResult.OK), string.Join("\n", PositionsUi.TakeDialogs()));
            Assert.StartsWith("otpauth://", setting.QRCode);
            TwoFactorQRCodeAuthen qr = Show(() => new TwoFactorQRCodeAuthen(setting.QRCode, setting.SecretKey));
            Assert.NotNull(Ui(() => ((PictureBox)Member(qr, "picQRCode")).Image));
            Set(qr, "txtAuthenKeyInput", "000000");
            Click(qr, "BtnDecide_Click");
            Assert.NotEqual(DialogResult.OK, qr.DialogResult);
            Set(qr, "txtAuthenKeyInput", Totp());
            Click(qr, "BtnDecide_Click");
            Assert.Equal(DialogResult.OK, qr.DialogResult);
            Close(qr);
            // back to no two-factor log-in (the confirmation is answered with OK)
            setting.DialogResult = DialogResult.None;
            PositionsUi.Post(() => ((CheckBox)Member(setting, "chkEnableTwoFactor")).Checked = false);
            Assert.True(PositionsUi.WaitFor(() => setting.DialogResult != DialogResult.None));
            Close(setting);
        }

        private static int Rows(object grid) => Ui(() => ((DataGridView)Member(grid, "dataGridview")).RowCount);

        [Fact]
        public void NoticesListTheServersNotices()
        {
            // the log-in reads both lists (HRSFX001001), the window shows them
            Notification.Instance().getCustomerNotificationWhenLogin();
            Notification.Instance().getNotificationWhenLogin();
            HRSFX004000 form = Show(() => new HRSFX004000());
            int important = Ui(() => ((IList)Member(form, "_items1")).Count), general = Ui(() => ((IList)Member(form, "_items2")).Count);
            Close(form);
            Notification.Instance().DisposeTimer();
            Assert.Equal(Notification.Instance().CustomerNotificationList.InfomationDtos.Count, important);
            Assert.Equal(Notification.Instance().NotificationList.InfomationDtos.Count, general);
            Assert.True(important + general > 0);
        }

        [Fact]
        public void EconomicCalendarListsTheIndicators()
        {
            EconomicIndicator form = Show(() => new EconomicIndicator());
            Assert.True(PositionsUi.WaitFor(() => Rows(Member(form, "gridEconomic")) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            PositionsUi.Run(() => form.StopTimer());
            Close(form);
        }

        [Fact]
        public void TransferIsRequestedListedAndCancelled()
        {
            PositionsUi.Post(() => PositionsUi.Main.RealTimeInputTransferRequest());
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any()));
            Assert.StartsWith("HRSFX040000|", PositionsUi.TakeDialogs().Single());
            // the confirmation of an amount over the instant limit (HRSFX040000.btnConfirm_Click: type 4)
            HRSFX040001 execute = Show(() => new HRSFX040001("4", "3000000", "100", "500", "", false, false));
            string said = Click(execute, "btnTransferExecute_Click");
            Close(execute);
            HRSFX041000 list = Show(() => new HRSFX041000());
            Func<int, bool> search = rows =>
            {
                // as a user can, once the running search has given the button back
                PositionsUi.WaitFor(() => Ui(() => ((Button)Member(list, "button4")).Enabled));
                Click(list, "button4_Click", () => true);
                return PositionsUi.WaitFor(() => Rows(Member(list, "ursDtViewCustom1")) == rows);
            };
            Assert.True(search(1), said);
            PositionsUi.Run(() => Member(list, "dataGridview_CellClick", null, new DataGridViewCellEventArgs(0, 0)));
            Click(list, "button3_Click", () => true);
            Assert.True(search(0));
            Close(list);
        }

        [Fact]
        public void ATransferConfirmedAfterARefusedConfirmationGoesOnToItsExecution()
        {
            HRSFX040000 form = Ui(() => new HRSFX040000());
            // the confirmation of an amount within the limits, as btnConfirm_Click asks for it
            DoWorkEventArgs confirmed = new DoWorkEventArgs(new ConfirmBondTransfer { SessionId = PDBase.Instance().SessionId, BondTransferDto = new BondTransfer { TransferAmount = "1000", CashFlowType = "25" } });
            Member(form, "bgwConfirmTransferService_DoWork", null, confirmed);
            PositionsUi.TakeDialogs();
            // a refusal first: its message and the form shown again are answered, then the confirmation
            Func<object, object> completed = result => Ui(() => Member(form, "bgwConfirmTransferService_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(result, null, false)));
            completed(new PIXAPIResponse { sCode = "E1", sMessage = "refused" });
            completed(confirmed.Result);
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any(d => d.StartsWith("HRSFX040001|"))), string.Join("\n", PositionsUi.TakeDialogs()));
            PositionsUi.Run(() => form.Dispose());
        }

        [Fact]
        public void ARefusedSubmissionShowsTheTransferAgain()
        {
            HRSFX040000 form = Ui(() => new HRSFX040000());
            // replies that come while the form is hidden for a submission: the PIN mail request of a
            // confirmation with MFA refused as a session error and otherwise, and a confirmation
            // whose reply has no code; each message is answered, then the form
            foreach (var reply in new[] { ("BgwMFAPinCodeMailRequest_RunWorkerCompleted", js.bta(55815)), ("BgwMFAPinCodeMailRequest_RunWorkerCompleted", "E1"), ("bgwConfirmTransferService_RunWorkerCompleted", "") })
            {
                Ui(() => Member(form, reply.Item1, null, new RunWorkerCompletedEventArgs(new PIXAPIResponse { sCode = reply.Item2, sMessage = "refused" }, null, false)));
                Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("HRSFX040000|"));
            }
            PositionsUi.Run(() => form.Dispose());
        }

        [Fact]
        public void ATransferWhoseLoadFailedCanBeOpenedAgain()
        {
            // the load while no request reaches the server (PIXAPI.Stop_AllCommonHttp): its reply
            // has an empty code
            PIXAPI.Stop_AllCommonHttp = true;
            try
            {
                PositionsUi.Run(() => PositionsUi.Main.RealTimeInputTransferRequest());
                PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any(), 3000);
            }
            finally
            {
                PIXAPI.Stop_AllCommonHttp = false;
            }
            PositionsUi.TakeDialogs();
            PositionsUi.Post(() => PositionsUi.Main.RealTimeInputTransferRequest());
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Any(d => d.StartsWith("HRSFX040000|"))), "the transfer does not open again");
            PositionsUi.TakeDialogs();
        }

        private static bool dealt;

        /// <summary>A deal for the history (the class runs first, before any order): one lot bought and sold at the stand-in.</summary>
        private static void Deal()
        {
            if (dealt) return;
            NormalOrderService order = new NormalOrderService { SessionId = PDBase.Instance().SessionId, InputOrderDto = new InputOrder { OrderSubId = "1", SymbolCode = "1", OrderQty = "1", OrderType = "1", Side = "2", OpenClose = "1", Straddle = "1" } };
            PIXAPIResponse reply = new PIXAPI().WebMethod(order.ToJson(true), ApiUrl.BaseUrl + ApiUrl.NormalOrder);
            order.ParseJson(reply.sRespJson);
            PositionInfomationByCondition held = new PositionInfomationByCondition { SessionId = PDBase.Instance().SessionId, PositionSearchConditionDto = new PositionSearchCondition { SymbolCode = string.Empty } };
            held.ParseJson(new PIXAPI().WebMethod(held.ToJson(true), C2Global.HttpsUrl + URL.GetPositionInfo).sRespJson);
            PositionExitOrderService exit = new PositionExitOrderService
            {
                SessionId = PDBase.Instance().SessionId, CancelOtherOrder = "1",
                ExitOrderDtos = new System.Collections.Generic.List<ExitOrder> { new ExitOrder { PositionId = held.PositiontSearchDtos.Single(p => p.EntryCiOrderId == order.OrderId).PositionId, InputOrderDtoOfFirst = new InputOrder { OrderSubId = "1", OrderQty = "1", OrderType = "1" } } },
            };
            Assert.Equal("6", new PIXAPI().WebMethod(exit.ToJson(true), ApiUrl.BaseUrl + ApiUrl.ExitOrder).sCode);
            dealt = true;
        }

        /// <summary>The condition screen decided with its pair and side on "all", for the history type at index type.</summary>
        private static HRSFX050000 Condition(int type)
        {
            HRSFX050000 condition = Show(() => new HRSFX050000(0));
            PositionsUi.Run(() => ((ComboBox)Member(condition, "cboSearchHistory")).SelectedIndex = type);
            Click(condition, "btnDecide_Click", () => condition.DialogResult == DialogResult.OK);
            Assert.Equal(type, condition.GoToScreen);
            return condition;
        }

        [Fact]
        public void HistorySearchWithAllListsTheDealsAndTheOrders()
        {
            Deal();
            HRSFX050000 condition = Condition(0);
            HRSFX050001 list = Show(() => new HRSFX050001(condition.SearchPara));
            Close(condition);
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((DataTable)Member(list, "_dataTable")).Rows.Count) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            Close(list);
            // the order history, as the main window opens it (HistorySearching)
            condition = Condition(1);
            HRSFX050002 orders = Show(() => new HRSFX050002 { SearchPara = condition.SearchPara });
            Close(condition);
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((IList)Member(orders, "m_OrderSearchData"))?.Count ?? 0) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            Close(orders);
        }

        [Fact]
        public void OrderHistoryCsvWritesEachOrderWithItsSide()
        {
            Deal();
            HRSFX050000 condition = Condition(1);
            HRSFX050002 orders = Show(() => new HRSFX050002 { SearchPara = condition.SearchPara });
            Close(condition);
            DataGridView grid = Ui(() => (DataGridView)Member(Member(orders, "gridviewCustom1"), "dataGridview"));
            Assert.True(PositionsUi.WaitFor(() => Ui(() => grid.RowCount) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            string file = System.IO.Path.GetTempFileName();
            // the save dialog's OK on the chosen file (btnExportCSV_Click), and the side of each row
            string[] sides = Ui(() =>
            {
                ((SaveFileDialog)Member(orders, "saveFileDialog1")).FileName = file;
                Member(orders, "saveFileDialog1_FileOk", null, new CancelEventArgs());
                return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[OrderGridConstants.STR_COLUMN_SIDE].Value.ToString() == "1" ? "buy_1" : "sell_2").ToArray();
            });
            Close(orders);
            string[] lines = System.IO.File.ReadAllLines(file, System.Text.Encoding.GetEncoding("Shift_JIS"));
            System.IO.File.Delete(file);
            // the conditions, their values and the header, then each order with its side as text
            Assert.Equal(3 + sides.Length, lines.Length);
            for (int i = 0; i < sides.Length; i++)
            {
                Assert.Contains(sides[i], lines[3 + i].Split(','));
            }
        }

        [Fact]
        public void OrderHistoryChangeHistoryOpensTheChangesOfTheClickedOrder()
        {
            Deal();
            HRSFX050000 condition = Condition(1);
            HRSFX050002 orders = Show(() => new HRSFX050002 { SearchPara = condition.SearchPara });
            Close(condition);
            DataGridView grid = Ui(() => (DataGridView)Member(Member(orders, "gridviewCustom1"), "dataGridview"));
            Assert.True(PositionsUi.WaitFor(() => Ui(() => grid.RowCount) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            // a row with correction flag "1" selected and clicked, then the change-history button
            string id = Ui(() =>
            {
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[OrderGridConstants.STR_COLUMN_CORECT_DETAIL_FLAG].Value.ToString() == "1");
                row.Selected = true;
                Member(orders, "dataGridview_CellClick", grid, new DataGridViewCellEventArgs(0, row.Index));
                return row.Cells[OrderGridConstants.STR_COLUMN_ORDER_ID].Value.ToString();
            });
            string said = Click(orders, "btnChangeHistory_Click");
            Close(orders);
            Assert.StartsWith("HRSFX050004|", said);
            Assert.Contains(id, said.Split('|'));
        }

        [Fact]
        public void OrderHistoryChangeHistoryFollowsTheSelectedOrdersStatus()
        {
            Deal();
            // a buy limit far below the rate whose time in force (type 6, date and time) has come:
            // the stand-in ends it as expired (status 20)
            string now = DateTime.Now.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            NormalOrderService order = new NormalOrderService { SessionId = PDBase.Instance().SessionId, InputOrderDto = new InputOrder { OrderSubId = "1", SymbolCode = "1", OrderQty = "1", OrderType = "2", Price = "1.000", Side = "1", OpenClose = "1", Straddle = "1", OrderExpireType = "6", OrderExpireDate = now.Substring(0, 10), OrderExpireTime = now.Substring(11) } };
            order.ParseJson(new PIXAPI().WebMethod(order.ToJson(true), ApiUrl.BaseUrl + ApiUrl.NormalOrder).sRespJson);
            System.Threading.Thread.Sleep(2000);
            HRSFX050000 condition = Condition(1);
            HRSFX050002 orders = Show(() => new HRSFX050002 { SearchPara = condition.SearchPara });
            Close(condition);
            DataGridView grid = Ui(() => (DataGridView)Member(Member(orders, "gridviewCustom1"), "dataGridview"));
            Assert.True(PositionsUi.WaitFor(() => Ui(() => grid.RowCount) > 1), string.Join("\n", PositionsUi.TakeDialogs()));
            // the button follows the selected row: on for the expired order, off for a dealt one
            Func<bool, bool> select = expired => Ui(() =>
            {
                grid.Rows.Cast<DataGridViewRow>().First(r => (r.Cells[OrderGridConstants.STR_COLUMN_ORDER_ID].Value.ToString() == order.OrderId) == expired).Selected = true;
                return ((Control)Member(orders, "btnChangeHistory")).Enabled;
            });
            bool onExpired = select(true), onDealt = select(false);
            Close(orders);
            Assert.True(onExpired);
            Assert.False(onDealt);
        }

        [Fact]
        public void AutoDealingHistoryListsTheDeals()
        {
            Deal();
            HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((DataTable)Member(form, "_dataTable"))?.Rows.Count ?? 0) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            Close(form);
        }

        [Fact]
        public void AutoDealingHistoryTakesAFinishedOrderAsARow()
        {
            Deal();
            HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((DataTable)Member(form, "_dataTable"))?.Rows.Count ?? 0) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            // a new market buy filled now, as the order push hands finished orders on
            // (OrderUpdateProcessor.FinishedOrdersReceived)
            OrderSearch filled = new OrderSearch { OrderId = "990061", OrderSubId = "1", SymbolCode = "1", BuySellType = "1", OrderType = "1", OrderQty = "1", ExecQty = "1", ExecPrice = "150.000", OrderPrice = string.Empty, Straddle = "1", PositionId = string.Empty, ExecuteDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) };
            string[] orderIds = Ui(() =>
            {
                Member(form, "AutoUpdateDealing", null, new OrderUpdateProcessor.FinishedOrdersEventArgs(new[] { filled }));
                return ((DataTable)Member(form, "_dataTable")).Rows.Cast<DataRow>().Select(r => r["Dealing_history_1"].ToString()).ToArray();
            });
            Close(form);
            Assert.Contains(filled.OrderId, orderIds);
        }

        [Fact]
        public void AutoDealingHistoryDrawsThePairColumnInThePairColour()
        {
            Deal();
            HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
            Assert.True(PositionsUi.WaitFor(() => Ui(() => ((DataTable)Member(form, "_dataTable"))?.Rows.Count ?? 0) > 0), string.Join("\n", PositionsUi.TakeDialogs()));
            // the first row's execution date (column 0) and pair (column 3) as the grid formats
            // them, and their cell colours after the colour settings are saved
            System.Drawing.Color[] colours = Ui(() =>
            {
                DataGridView grid = (DataGridView)Member(form, "_dgv");
                Member(form, "SettingsSavingEventHandler", null, EventArgs.Empty);
                return new[] { "Dealing_history_0", "Dealing_history_3" }.SelectMany(name =>
                {
                    DataGridViewCell cell = grid.Rows[0].Cells[name];
                    DataGridViewCellFormattingEventArgs format = new DataGridViewCellFormattingEventArgs(cell.ColumnIndex, 0, cell.Value, typeof(string), new DataGridViewCellStyle { Font = grid.Font });
                    Member(form, "_dgv_CellFormatting", grid, format);
                    return new[] { format.CellStyle.ForeColor, cell.Style.ForeColor };
                }).ToArray();
            });
            Close(form);
            Assert.Equal(new[] { System.Drawing.Color.Empty, System.Drawing.Color.Empty }, colours.Take(2));
            Assert.DoesNotContain(System.Drawing.Color.Empty, colours.Skip(2));
        }

        [Fact]
        public void AutoDealingSummaryStartsAtTheTimeOfTheCheckedStartRadio()
        {
            HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
            // A listener of this test takes the window's requests in place of the trading server
            // and keeps the summary's start; it answers each with an empty result, for which the
            // window opens no message (a modal message would keep the window from closing).
            System.Net.HttpListener server = Listener(out string url);
            System.Collections.Concurrent.BlockingCollection<string> starts = new System.Collections.Concurrent.BlockingCollection<string>();
            System.Threading.Tasks.Task.Run(() =>
            {
                while (server.IsListening)
                {
                    System.Net.HttpListenerContext context = server.GetContext();
                    string body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    System.Text.RegularExpressions.Match from = System.Text.RegularExpressions.Regex.Match(body, "\"dateTimeFrom\"\\s*:\\s*\"([^\"]*)\"");
                    if (from.Success) starts.Add(from.Groups[1].Value);
                    byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"result\":\"\",\"message\":\"\"}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            });
            FieldInfo serverUrl = typeof(ProgramConstants).GetField("TradingServerUrl");
            object kept = serverUrl.GetValue(null);
            bool summer = Penguin.AppCode.Data.Setting.MarginStatusSetting.Instance().IsStartFromSummerTime;
            string[] said = new string[2], labels = new string[2];
            serverUrl.SetValue(null, url);
            try
            {
                // each radio checked refetches the list and the summary
                int i = 0;
                foreach (string radio in summer ? new[] { "radTimeDefault", "radTimeSummer" } : new[] { "radTimeSummer", "radTimeDefault" })
                {
                    labels[i] = Ui(() => { RadioButton button = (RadioButton)Member(form, radio); button.Checked = true; return button.Text; });
                    Assert.True(starts.TryTake(out said[i++], 15000), "no summary was asked for after " + radio);
                }
            }
            finally
            {
                serverUrl.SetValue(null, kept);
                server.Stop();
                Penguin.AppCode.Data.Setting.MarginStatusSetting.Instance().IsStartFromSummerTime = summer;
                Close(form);
                PositionsUi.TakeDialogs();
            }
            Assert.EndsWith(" " + labels[0], said[0]);
            Assert.EndsWith(" " + labels[1], said[1]);
        }

        [Fact]
        public void AutoDealingHistoryKeepsItsColumnsShownWhenItFallsBackToTheDefaultLayout()
        {
            HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
            int shown = Ui(() =>
            {
                Member(form, "InitDefaultModeWhenLoadSettingFailed");
                return ((DataGridView)Member(form, "_dgv")).Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);
            });
            Close(form);
            Assert.Equal(18, shown);
        }

        [Fact]
        public void AutoDealingHistoryClosesWithASavedLayoutNamingAColumnItLacks()
        {
            // the saved template (as the start loads it) with the grid's 18 columns and one more
            // name, which the window opens with
            Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting template = Penguin.AppCode.Data.Setting.AutoDealingHistoryUserTemplateSetting.Instance();
            int total = template.TotalColumn;
            var columns = template.ColumnList.ToList();
            template.TotalColumn = 18;
            template.ColumnList.Clear();
            template.ColumnList.AddRange(Enumerable.Range(0, 20).Where(i => i != 15 && i != 17).Select(i => new Penguin.AppCode.Data.Setting.GridViewColumnSetting("Dealing_history_" + i, 80)));
            template.ColumnList.Add(new Penguin.AppCode.Data.Setting.GridViewColumnSetting("Dealing_history_99", 80));
            System.Collections.Generic.List<Exception> thrown = new System.Collections.Generic.List<Exception>();
            System.Threading.ThreadExceptionEventHandler onThrown = (sender, e) => thrown.Add(e.Exception);
            try
            {
                HRSFX050005 form = Ui(() => { Member(PositionsUi.Main, "AutoUpdateDealingHistory"); return (HRSFX050005)Workspace.Current.AutoDealing.Last(); });
                bool closed = Ui(() =>
                {
                    Application.ThreadException += onThrown;
                    form.Close();
                    Application.ThreadException -= onThrown;
                    return form.IsDisposed;
                });
                Assert.Empty(thrown);
                Assert.True(closed);
            }
            finally
            {
                template.TotalColumn = total;
                template.ColumnList.Clear();
                template.ColumnList.AddRange(columns);
            }
        }

        [Fact]
        public void DownloadHistoryWritesTheCsv()
        {
            Deal();
            DownloadHistoryCsv form = Show(() => new DownloadHistoryCsv());
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(file);
            // the deals, then the orders with the pair and side on "all" (the dialog switched to them)
            foreach (string worker in new[] { "StartDealingWS", "StartOrderWS" })
            {
                PositionsUi.Run(() =>
                {
                    if (worker == "StartOrderWS") ((ComboBox)Member(form, "cboSearchHistory")).SelectedIndex = 1;
                    typeof(DownloadHistoryCsv).GetField("strSaveFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
                    Member(form, worker, Member(form, "GetServiceParam"));
                });
                Assert.True(PositionsUi.WaitFor(() => System.IO.File.Exists(file)), worker + ": " + string.Join("\n", PositionsUi.TakeDialogs()));
                System.IO.File.Delete(file);
            }
            Close(form);
        }

        [Fact]
        public void ReportsOpenTheTradeReport()
        {
            HRSFX051000 form = Show(() => new HRSFX051000());
            string said = Click(form, "btnDisplayTradeReport_Click");
            Close(form);
            // the one-time URL of the report is offered for download
            Assert.StartsWith("HRSFX007001|", said);
        }

        [Fact]
        public void BankAccountLinkIsAOneTimeUrlOfTheServer()
        {
            DoWorkEventArgs got = new DoWorkEventArgs(null);
            Member(PositionsUi.Main, "GetOneTimeUrlBankAccount", null, got);
            PIXAPIResponse reply = (PIXAPIResponse)got.Result;
            OneTimeUrlBankAccount link = new OneTimeUrlBankAccount();
            link.ParseJson(reply.sRespJson);
            Assert.True(reply.sCode == js.bta(0x1B4CB), reply.sCode + " " + reply.sMessage);
            using (System.Net.WebClient web = new System.Net.WebClient())
            {
                Assert.NotEmpty(web.DownloadString(link.OneTimeURL));
            }
        }
    }
}
