using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The start: the server checks, the log-in and its screens, the session's end, against the
    /// stand-in server of App.config.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class StartTests : IDisposable
    {
        private const string User = StandInServerFixture.UserId;
        private const string Pass = StandInServerFixture.Password;

        // What these tests change of the state the other test classes share (one process, one
        // session, one main window on the PositionsUi thread), given back after each test.
        private readonly string sessionId = PDBase.Instance().SessionId;
        private readonly Login login = Login.LoginInstance();
        private readonly Login screenLogin = HRSFX001000.Login;
        private readonly Program.MainForm runningForm = Program.runningForm;
        private readonly int screenType = AppInfo.ScreenType;
        private readonly bool appEnd = AutoUpdate.AppEnd, endAutoUpdate = AutoUpdate.EndAutoUpdate;
        private readonly bool saveSetting = Penguin.AppCode.Data.Setting.DialogSettings.Instance().SaveSetting;
        private readonly FieldInfo[] workspaceFields = typeof(Penguin.AppCode.Data.Workspace).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        private readonly object[] workspace;
        private readonly string savedWorkspace = PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting;
        private readonly FieldInfo[] heartBeatEvents = new[] { typeof(HeartRateThread), typeof(PositionUpdateManager) }
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType))).ToArray();
        private readonly object[] heartBeatHandlers;

        /// <summary>
        /// The tests run on the shared UI thread, which pumps their windows: Mono's X11 driver crashes
        /// when a second thread makes windows while that thread's loop reads X events.
        /// </summary>
        static StartTests()
        {
            PositionsUi.Start();
        }

        public StartTests(StandInServerFixture server)
        {
            // The log-in runs before the program has a main window: an open one (the other test
            // classes' one) would take the session's end of these tests (the push reconnected by a
            // new log-in, the refused heart beat) as its own, log out and end its thread, and its
            // windows would take the positions the log-in loads as changes of theirs, so its handlers
            // of the session's and the positions' events are set aside until the test ends (Dispose).
            workspace = workspaceFields.Select(f => f.GetValue(null)).ToArray();
            heartBeatHandlers = heartBeatEvents.Select(f => f.GetValue(null)).ToArray();
            Array.ForEach(heartBeatEvents, f => f.SetValue(null, null));
            Program.runningForm = Program.MainForm.None;
            // A first start: no saved workspace, so the loading opens no window of the other
            // classes' saved layouts on this thread (they would take the shared pushes).
            PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting = null;
        }

        public void Dispose()
        {
            HeartRateThread.Instance().StopHeartBeat();
            Notification.Instance().DisposeTimer();
            PDBase.Instance().SessionId = sessionId;
            PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting = savedWorkspace;
            Login.Copy(login);
            HRSFX001000.Login = screenLogin;
            Program.runningForm = runningForm;
            AppInfo.ScreenType = screenType;
            AutoUpdate.AppEnd = appEnd;
            AutoUpdate.EndAutoUpdate = endAutoUpdate;
            Penguin.AppCode.Data.Setting.DialogSettings.Instance().SaveSetting = saveSetting;
            for (int i = 0; i < workspaceFields.Length; i++)
            {
                workspaceFields[i].SetValue(null, workspace[i]);
            }
            for (int i = 0; i < heartBeatEvents.Length; i++)
            {
                heartBeatEvents[i].SetValue(null, heartBeatHandlers[i]);
            }
        }

        #region helpers
        private static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        private static bool Pump(Func<bool> done, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Closes (declines) every update offer while it runs.</summary>
        private static System.Windows.Forms.Timer DeclineUpdates()
        {
            System.Windows.Forms.Timer decline = new System.Windows.Forms.Timer { Interval = 200 };
            decline.Tick += (sender, e) => Application.OpenForms.OfType<AutoUpdateForm>().ToList().ForEach(form => form.Close());
            decline.Start();
            return decline;
        }

        private static void Click(Form form, string button)
        {
            form.Show();
            Application.DoEvents();
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>The log-in screen, filled and sent as the user does it.</summary>
        private static Login LoginScreen(string user, string pass)
        {
            HRSFX001000 screen = new HRSFX001000();
            Find<TextBox>(screen, "txtUserId").Text = user;
            Find<TextBox>(screen, "txtPassword").Text = pass;
            Click(screen, "btnLogin");
            return HRSFX001000.Login;
        }

        /// <summary>Opens a session with the log-in request of the progress screen.</summary>
        private static PIXAPIResponse SignIn(string pass = Pass)
        {
            LoginScreen(User, pass);
            HRSFX001001 progress = (HRSFX001001)FormatterServices.GetUninitializedObject(typeof(HRSFX001001));
            GC.SuppressFinalize(progress);
            return progress.LoginProcess();
        }

        /// <summary>
        /// Lets the progress screen load everything and hands back its result instead of its own
        /// completion (which, after a failure, restarts the program).
        /// </summary>
        private static RunWorkerCompletedEventArgs RunProgress(HRSFX001001 progress)
        {
            BackgroundWorker worker = (BackgroundWorker)typeof(HRSFX001001).GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(progress);
            worker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), progress, "RunWorkerCompleted");
            RunWorkerCompletedEventArgs completed = null;
            worker.RunWorkerCompleted += (sender, e) => completed = e;
            Assert.True(Pump(() => completed != null, 60000), "the loading did not end");
            Assert.Null(completed.Error);
            return completed;
        }
        #endregion

        #region server-alive check and update check
        [Fact]
        public void ServerCheckAndUpdateCheckLetTheLogInGoAhead() => PositionsUi.Run(() =>
        {
            MaintenanceCheck check = new MaintenanceCheck();
            check.CheckServerAlive();
            Assert.True(Pump(() => check.GetStatusLocked(ref check.Check) >= MaintenanceCheck.StatusCode.Success), "the server check did not end");
            Assert.Equal(MaintenanceCheck.StatusCode.Success, check.GetStatusLocked(ref check.Check));

            AutoUpdate.EndAutoUpdate = false;
            AutoUpdate.AppEnd = false;
            // An offered update would wait for an answer: it is declined, and the test fails below.
            System.Windows.Forms.Timer decline = DeclineUpdates();
            AutoUpdate.CheckUpdate();
            Assert.True(Pump(() => AutoUpdate.EndAutoUpdate), "the update check did not end");
            decline.Stop();
            Assert.False(AutoUpdate.AppEnd);
            Assert.False(AutoUpdate.ConnectionFailed);
        });

        [Fact]
        public void DecliningAMandatoryUpdateEndsTheProgram() => PositionsUi.Run(() =>
        {
            AutoUpdate.AppEnd = false;
            AutoUpdate.EndAutoUpdate = false;
            System.Windows.Forms.Timer decline = DeclineUpdates();
            AutoUpdate.AutoUpdaterOnCheckForUpdateEvent(new AutoUpdaterDotNET.UpdateInfoEventArgs
            {
                IsUpdateAvailable = true,
                Mandatory = true,
                CurrentVersion = new Version(9, 0, 0, 0),
                InstalledVersion = new Version(1, 0, 0, 0)
            });
            decline.Stop();
            Assert.True(AutoUpdate.AppEnd);
            Assert.True(AutoUpdate.EndAutoUpdate);
        });
        #endregion

        #region log-in screen
        [Fact]
        public void LogInScreenHandsTheUserToTheProgressScreen() => PositionsUi.Run(() =>
        {
            Login login = LoginScreen(User, Pass);
            Assert.Equal(Program.MainForm.Progress, Program.runningForm);
            Assert.Equal(User, login.LoginInfoDto.UserId);
            Assert.Equal(Pass, HRSFX001000.PassWord);
        });

        [Fact]
        public void LogInScreenRefusesAnEmptyUserIdOrPassword() => PositionsUi.Run(() =>
        {
            HRSFX001000.Login = null;
            HRSFX001000 screen = new HRSFX001000();
            Find<TextBox>(screen, "txtUserId").Text = " ";
            Find<TextBox>(screen, "txtPassword").Text = Pass;
            Click(screen, "btnLogin");
            Assert.Equal("ErrorUserID", Find<Label>(screen, "lblMessage").Text);

            Find<TextBox>(screen, "txtUserId").Text = User;
            Find<TextBox>(screen, "txtPassword").Text = "";
            Find<Button>(screen, "btnLogin").PerformClick();
            Assert.Equal("ErrorPassword", Find<Label>(screen, "lblMessage").Text);
            Assert.Equal(Program.MainForm.None, Program.runningForm);
            Assert.Null(HRSFX001000.Login);
            screen.Close();
        });

        [Fact]
        public void LogInScreenAfterAFailedLogInShowsTheMessageAndTheUser() => PositionsUi.Run(() =>
        {
            HRSFX001000 screen = new HRSFX001000(new StringCollection { "the password is wrong", User, "" });
            Assert.Equal("the password is wrong", Find<Label>(screen, "lblMessage").Text);
            Assert.Equal(User, Find<TextBox>(screen, "txtUserId").Text);
            screen.Dispose();
        });

        [Fact]
        public void FilesBackToTheLogInScreenKeepThePasswordOnlyEncrypted() => PositionsUi.Run(() =>
        {
            LoginScreen(User, Pass);
            // after a failed log-in (HRSFX001001.CreateSettingFile) and after a log-out without a
            // setting file (HRSFX002000.CreateNotFoundSetting)
            string mess = Path.GetTempFileName();
            HRSFX001001 progress = (HRSFX001001)FormatterServices.GetUninitializedObject(typeof(HRSFX001001));
            GC.SuppressFinalize(progress);
            typeof(HRSFX001001).GetField("PATH", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(progress, mess);
            typeof(HRSFX001001).GetMethod("CreateSettingFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(progress, new object[] { "the password is wrong" });
            HRSFX002000 main = (HRSFX002000)FormatterServices.GetUninitializedObject(typeof(HRSFX002000));
            GC.SuppressFinalize(main);
            typeof(HRSFX002000).GetMethod("CreateNotFoundSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            string[][] files = new[] { mess, CommonUtility.GetAppDataPath() + js.bta(0x1A8F1) }.Select(File.ReadAllLines).ToArray();
            File.Delete(mess);
            File.Delete(CommonUtility.GetAppDataPath() + js.bta(0x1A8F1));
            foreach (string[] lines in files)
            {
                Assert.DoesNotContain(Pass, lines);
                // read back as Program.Main hands the file to the log-in screen
                StringCollection sc = new StringCollection();
                sc.AddRange(lines);
                HRSFX001000 screen = new HRSFX001000(sc);
                Assert.Equal(User, Find<TextBox>(screen, "txtUserId").Text);
                Assert.Equal(Pass, Find<TextBox>(screen, "txtPassword").Text);
                screen.Dispose();
            }
        });
        #endregion

        #region log-in progress and master data
        [Fact]
        public void ProgressScreenLogsInLoadsTheDataAndOpensTheTradingScreen() => PositionsUi.Run(() =>
        {
            LoginScreen(User, Pass);
            HRSFX001001 progress = new HRSFX001001();
            PIXAPIResponse result = (PIXAPIResponse)RunProgress(progress).Result;
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, result.sCode);
            Assert.False(string.IsNullOrEmpty(PDBase.Instance().SessionId));
            Assert.Equal(6, CurencyPairs.Instance().Master.Count);
            progress.OpenForm();
            Assert.Equal(Program.MainForm.Trade, Program.runningForm);
            progress.Dispose();
        });

        [Fact]
        public void MasterDataTakesAPairWithoutASequenceAndOrdersTheOthersBySequence() => PositionsUi.Run(() =>
        {
            var master = CurencyPairs.Instance().Master;
            try
            {
                CurencyPairs.Instance().GetMasterData(new[]
                {
                    new MarketConditions { SymbolCode = "1", SymbolText = "USD/JPY", symbolSequence = "2" },
                    new MarketConditions { SymbolCode = "2", SymbolText = "EUR/JPY", symbolSequence = "" },
                    new MarketConditions { SymbolCode = "3", SymbolText = "GBP/JPY", symbolSequence = "3" },
                    new MarketConditions { SymbolCode = "4", SymbolText = "AUD/JPY", symbolSequence = "1" },
                }.ToList());
                Assert.Equal(new[] { "4", "1", "2", "3" }, CurencyPairs.Instance().Master.Select(p => p.SymbolCode).ToArray());
            }
            finally
            {
                CurencyPairs.Instance().Master = master;
            }
        });

        [Fact]
        public void WrongPasswordIsRefusedByTheLogIn() => PositionsUi.Run(() =>
        {
            PIXAPIResponse result = SignIn("not-the-password");
            Assert.NotEqual(HTTPRESULT.SUCCESS_CODE, result.sCode);
            Assert.False(string.IsNullOrEmpty(result.sMessage));
        });
        #endregion

        #region two-factor code
        [Fact]
        public void TwoFactorCodeBoxKeepsDigitsAndIsTakenOnDecide() => PositionsUi.Run(() =>
        {
            InputTwoFactorCode input = new InputTwoFactorCode();
            Find<TextBox>(input, "txtAuthenKeyInput").Text = "12a34";
            Assert.Equal("1234", input.AuthenCode);
            Click(input, "btnDecide");
            Assert.Equal(DialogResult.OK, input.DialogResult);
            input.Dispose();
        });

        [Fact]
        public void TwoFactorLogInWithoutAPendingCodeIsRefused() => PositionsUi.Run(() =>
        {
            LoginScreen(User, Pass);
            HRSFX001000.Login.UserInfoDto = new UserInfo { MfaSessionId = "no-such-session" };
            HRSFX001001 progress = (HRSFX001001)FormatterServices.GetUninitializedObject(typeof(HRSFX001001));
            GC.SuppressFinalize(progress);
            Assert.NotEqual(HTTPRESULT.SUCCESS_2FA_CODE, progress.LoginMFAProcess("123456").sCode);
        });
        #endregion

        #region operator log-in
        [Fact]
        public void OperatorLogInFromTheLinkOpensTheAgencyTradingScreen() => PositionsUi.Run(() =>
        {
            NameValueCollection link = new NameValueCollection
            {
                { "ver", "obrelin_post001" },
                { HRSFX001001_Resource.key, HRSFX001001_Resource.HRSFX_AGENCY },
                { HRSFX001001_Resource.key1, "operator-session" },
                { HRSFX001001_Resource.key2, "seed" },
            };
            HRSFX001001 progress = new HRSFX001001(link);
            Assert.Equal("operator-session", PDBase.Instance().SessionId);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, ((PIXAPIResponse)RunProgress(progress).Result).sCode);
            progress.OpenForm();
            Assert.Equal(Program.MainForm.TradeAgency, Program.runningForm);
            progress.Dispose();
        });
        #endregion

        #region automatic re-login
        [Fact]
        public void QueLineWrittenAtLogOutLogsInAgain() => PositionsUi.Run(() =>
        {
            // Written as HRSFX002000.CreateSettingFile writes it, read as Program.Main reads it.
            string separator = js.bta(0x1A85B);
            string line = AesHelper.Encrypt(string.Join(separator, new[] { User, Pass, "key", "0", "SE", "1", "1 win", "ja_JP", "1" }));
            string[] dd = AesHelper.Decrypt(line).Split(new string[] { separator }, StringSplitOptions.None);
            Login login = new Login();
            login.LoginInfoDto = new LoginInfo { UserId = dd[0], Password = dd[1] };
            login.ApiKey = dd[2];
            login.Channel = dd[3];
            login.CompanyId = dd[4];
            login.CheckAppliVer = dd[5];
            login.AppliVer = dd[6];
            login.Locale = "ja_JP";
            login.ReLoginFlag = "1";
            HRSFX001000.Login = login;

            HRSFX001001 progress = new HRSFX001001(login);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, ((PIXAPIResponse)RunProgress(progress).Result).sCode);
            progress.OpenForm();
            Assert.Equal(Program.MainForm.Trade, Program.runningForm);
            progress.Dispose();
        });

        /// <summary>
        /// Starts the program on its own with the re-login file que in its folder (two levels above
        /// the application-data folder, README); the copy names a listener of the test as the
        /// trading server.
        /// </summary>
        private static Process StartCopy(string que, out string dir, out HttpListener server)
        {
            dir = Path.Combine(Path.GetTempPath(), "penguin-que-" + Guid.NewGuid().ToString("N"));
            string bin = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dir, "user", "Penguin"));
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            File.WriteAllText(Path.Combine(dir, "user", "Penguin", "que"), que);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            File.Copy(Path.Combine(bin, "Penguin.exe"), Path.Combine(dir, "bin", "Penguin.exe"));
            File.WriteAllText(Path.Combine(dir, "bin", "Penguin.exe.config"), Regex.Replace(File.ReadAllText(Path.Combine(bin, "Penguin.exe.config")), "http://127.0.0.1:[0-9]+/", url));
            server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "bin", "Penguin.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "user", "AppData", "Roaming");
            start.EnvironmentVariables["MONO_PATH"] = bin;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        /// <summary>The running copies of the program started from dir (the first one and its restarts).</summary>
        private static Process[] Copies(string dir)
        {
            return Process.GetProcesses().Where(p =>
            {
                try
                {
                    return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(dir);
                }
                catch (Exception)
                {
                    return false;
                }
            }).ToArray();
        }

        [Fact]
        public void AnEmptyQueFileGoesOnToTheLogIn()
        {
            // The program started with an empty re-login file: the log-in's server check reaches
            // the listener.
            Process program = StartCopy(string.Empty, out string dir, out HttpListener server);
            try
            {
                Assert.True(server.GetContextAsync().Wait(60000), "the start did not go on to the log-in");
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                server.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AnErrorWhileLoadingGoesBackToTheLogIn()
        {
            // The re-login of a que line (as QueLineWrittenAtLogOutLogsInAgain writes it), answered
            // by a server whose log-in and auto-settlement replies are successes that hold nothing:
            // the loading throws on the missing setting, and the progress screen goes back as after
            // a refused log-in, starting the program again for the log-in screen.
            string que = AesHelper.Encrypt(string.Join(js.bta(0x1A85B), new[] { User, Pass, "key", "0", "SE", "1", "1 win", "ja_JP", "1" }));
            Process program = StartCopy(que, out string dir, out HttpListener server);
            try
            {
                byte[] reply = Encoding.UTF8.GetBytes("{\"result\":\"200\",\"message\":\"\"}");
                for (int i = 0; i < 2; i++)
                {
                    Task<HttpListenerContext> request = server.GetContextAsync();
                    Assert.True(request.Wait(60000), "the loading did not reach the server");
                    request.Result.Response.OutputStream.Write(reply, 0, reply.Length);
                    request.Result.Response.Close();
                }
                Assert.True(program.WaitForExit(30000), "the progress screen did not end");
                Assert.True(SpinWait.SpinUntil(() => Copies(dir).Length > 0, 30000), "the program did not start again");
            }
            finally
            {
                foreach (Process copy in Copies(dir))
                {
                    copy.Kill();
                    copy.WaitForExit();
                }
                server.Stop();
                Directory.Delete(dir, true);
            }
        }
        #endregion

        #region terms agreement
        [Fact]
        public void AgreeingToTheTermsGoesOnToTheTradingScreen() => PositionsUi.Run(() =>
        {
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, SignIn().sCode);
            HRSFX001002.RegisterLater = false;
            HRSFX001002 agreement = new HRSFX001002(false);
            Assert.False(Find<Button>(agreement, "btnLater").Visible);
            Click(agreement, "btnAgree");
            Assert.Equal(Program.MainForm.Trade, Program.runningForm);
        });

        [Fact]
        public void AgreementRefusedByTheServerStaysOnTheScreen() => PositionsUi.Run(() =>
        {
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, SignIn().sCode);
            PDBase.Instance().SessionId = "no-such-session";
            HRSFX001002 agreement = new HRSFX001002(false);
            Click(agreement, "btnAgree");
            Assert.Equal(Program.MainForm.None, Program.runningForm);
            Assert.NotEqual("", Find<Label>(agreement, "lblResult").Text);
            agreement.Close();
        });
        #endregion

        #region first PIN registration
        [Fact]
        public void FirstPinRegistrationGoesOnToTheTradingScreen() => PositionsUi.Run(() =>
        {
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, SignIn().sCode);
            PinRegistration pin = new PinRegistration(false);
            Find<TextBox>(pin, "txtNewPIN").Text = "1234";
            Find<TextBox>(pin, "txtConfirm").Text = "1234";
            Click(pin, "btnRegist");
            Assert.Equal(Program.MainForm.Trade, Program.runningForm);
        });

        [Fact]
        public void PinRegistrationRefusesAShortOrUnconfirmedPin() => PositionsUi.Run(() =>
        {
            PinRegistration pin = new PinRegistration(true);
            Find<TextBox>(pin, "txtNewPIN").Text = "12";
            Find<TextBox>(pin, "txtConfirm").Text = "12";
            Click(pin, "btnRegist");
            Assert.Equal(js.bta(52930), Find<Label>(pin, "lblMessage").Text);
            Find<TextBox>(pin, "txtNewPIN").Text = "1234";
            Find<TextBox>(pin, "txtConfirm").Text = "1235";
            Find<Button>(pin, "btnRegist").PerformClick();
            Assert.Equal(js.bta(52918), Find<Label>(pin, "lblMessage").Text);
            Assert.Equal(Program.MainForm.None, Program.runningForm);
            pin.Close();
        });
        #endregion

        #region notices
        [Fact]
        public void NoticesAreReadAtLogInWithTheirText() => PositionsUi.Run(() =>
        {
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, SignIn().sCode);
            Notification notification = Notification.Instance();
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, notification.getCustomerNotificationWhenLogin().sCode);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, notification.getNotificationWhenLogin().sCode);
            InformationDto first = notification.CustomerNotificationList.InfomationDtos[0];
            HRSFX004000 notices = new HRSFX004000();
            Assert.Equal(first.HeadLine, Find<Label>(Find<Control>(notices, "pListView1"), "lbl2_0").Text);
            notices.Dispose();
            string code;
            CustomerInformationDetailService detail = notification.getCustomNotificationDetail(PDBase.Instance().SessionId, first.InfomationID, out code);
            Assert.Equal(GlobalConstant.JSONSCCD, code);
            Assert.Equal(first.HeadLine, detail.InfomationDto.HeadLine);
            Assert.False(string.IsNullOrEmpty(detail.InfomationContent));
        });
        #endregion

        #region log out and exit
        [Fact]
        public void LogOutDialogKeepsTheChoiceNotToSave() => PositionsUi.Run(() =>
        {
            HRSFX003000 dialog = new HRSFX003000();
            dialog.Title = (int)HRSFX003000.Titles.LOGOUT;
            dialog.Show();
            Find<RadioButton>(dialog, "radioButton2").Checked = true;
            Find<Button>(dialog, "button1").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.True(dialog.Selection);
            Assert.Equal((int)HRSFX003000.Options.DONTSAVE, dialog.Option);
            Assert.False(Penguin.AppCode.Data.Setting.DialogSettings.Instance().SaveSetting);
            dialog.Dispose();
        });
        #endregion

        #region forced disconnect
        [Fact]
        public void RefusedHeartBeatEndsTheSessionAsDisconnected() => PositionsUi.Run(() =>
        {
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, SignIn().sCode);
            PDBase.Instance().SessionId = "ended-by-the-server";
            bool disconnected = false;
            EventHandler onDisconnect = (sender, e) => disconnected = true;
            HeartRateThread.DisconnectEvent += onDisconnect;
            try
            {
                HeartRateThread.Instance().StartHeartBeat();
                Assert.True(Pump(() => disconnected, 10000));
            }
            finally
            {
                HeartRateThread.DisconnectEvent -= onDisconnect;
            }
        });
        #endregion
    }
}
