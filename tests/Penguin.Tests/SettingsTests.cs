using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.HRSFX070000;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Forms;
using Xunit;
using MailSetting = Penguin.AppCode.Data.Collection.MailSetting;

namespace Penguin.Tests
{
    /// <summary>
    /// The settings: the setting dialog's pages saved and read back after a restart, the design
    /// setting, the sound setting, the rate alerts and the mail setting on the stand-in server of
    /// App.config, saving and the factory reset and the server-saved settings page; then the rules
    /// these rest on.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class SettingsTests
    {
        private readonly StandInServerFixture server;

        public SettingsTests(StandInServerFixture server)
        {
            this.server = server;
            EnsureEntryAssembly();
            // What the start does before the main window (Program: the setting folders;
            // HRSFX001001: the theme, the order texts and the account data).
            Config.InitConfigFile(ApplicationSettingManager.GetPenguinDefaultSettingPath());
            ThemeStore.ApplyTheme(0);
            Common.LoadData(CultureInfo.CurrentCulture);
            // The setting dialogs open from the main window, whose theme they take: the shared
            // UI's, signed in with the account data loaded.
            PositionsUi.Start();
        }

        #region helpers
        /// <summary>
        /// The program names its folders after the entry assembly, which the test host's domain
        /// lacks: running an empty program of the program's version in this domain makes it the
        /// entry assembly.
        /// </summary>
        private static void EnsureEntryAssembly()
        {
            if (Assembly.GetEntryAssembly() != null)
            {
                return;
            }
            string dir = Path.Combine(Path.GetTempPath(), "penguin-settings-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PenguinSettingsTestHost") { Version = typeof(Program).Assembly.GetName().Version }, AssemblyBuilderAccess.Save, dir);
            ModuleBuilder module = assembly.DefineDynamicModule("PenguinSettingsTestHost", "PenguinSettingsTestHost.exe");
            TypeBuilder type = module.DefineType("PenguinSettingsTestHost", TypeAttributes.Public | TypeAttributes.Class);
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Ldc_I4_0);
            il.Emit(OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main);
            assembly.Save("PenguinSettingsTestHost.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "PenguinSettingsTestHost.exe"));
        }

        /// <summary>
        /// What a restart does to the settings: the loaded file and every setting singleton are
        /// dropped, then the file is read again and OrderSetting.LoadSetting applies it, as the main
        /// window does when it opens.
        /// </summary>
        private static void Restart()
        {
            foreach (SettingBase setting in new SettingBase[] { TopMostSettings.Instance(), WebBrowserSetting.Instance(),
                NewstelopSpeedSetting.Instance(), NotificationDisplaySetting.Instance(), TradeSetting.Instance(),
                AllSettlementOrderSetting.Instance(), InitValueSetting.Instance(), AlertMethodSetting.Instance() })
            {
                setting.Destroy();
            }
            PenguinApplicationSetting.Instance().ResetData();
            OrderSetting.LoadSetting();
        }

        /// <summary>
        /// The save of the main window (HRSFX002000.SaveAllSetting) for the order settings: the
        /// singletons into the application setting, then the file.
        /// </summary>
        private static void Save()
        {
            OrderSetting.SaveSetting();
            Assert.True(PenguinApplicationSetting.Instance().SaveApplicationSetting());
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private static SpecifiedRateSettingDto FindAlert(string settingId)
        {
            PIXAPIResponse reply = SpecifiedRateSettingAPI.getSpecifiedRateSetting(PDBase.Instance().SessionId);
            Assert.Equal(js.bta(167552), reply.sCode);
            SpecifiedRateSettingService list = new SpecifiedRateSettingService();
            list.ParseJson(reply.sRespJson);
            return (list.SpecifiedRateSettingDtos ?? new System.Collections.Generic.List<SpecifiedRateSettingDto>())
                .FirstOrDefault(a => a.settingId == settingId);
        }
        #endregion

        #region the setting windows
        [Fact]
        public void SettingPagesAreSavedToTheFileAndReadBackAfterARestart()
        {
            // On the UI thread, as the main window opens it: its OK refreshes the open windows, and
            // with an order window open it first shows a modal confirmation (answered there).
            DialogResult result = PositionsUi.Run(() =>
            {
                using (ZALNETIX dialog = new ZALNETIX())
                {
                    // The news ticker, trade, web browser, foreground and batch-close pages, changed
                    // as the user changes them, then OK.
                    Field<RadioButton>(Field<Control>(dialog, "m_Ctrl_NewstelopSpeedSetting"), "rdSlow").Checked = true;
                    Field<RadioButton>(Field<Control>(dialog, "m_Ctrl_TradeSetting"), "rdHide").Checked = true;
                    Field<RadioButton>(Field<Control>(dialog, "m_Ctrl_TradeSetting"), "rdLightUp").Checked = true;
                    Field<RadioButton>(Field<Control>(dialog, "m_Ctrl_WebBrowserSetting"), "rdIE").Checked = true;
                    Field<ComboBox>(Field<Control>(dialog, "m_CtrlForeGroundSetting"), "cbbOrderScreen").SelectedIndex = 1;
                    Field<TextBox>(Field<Control>(dialog, "m_AllSettlementOrderSetting"), "txtUpperAmount").Text = "5000000";
                    Call(dialog, "btnDecide_Click", null, EventArgs.Empty);
                    return dialog.DialogResult;
                }
            });
            PositionsUi.TakeDialogs();
            Assert.Equal(DialogResult.OK, result);
            Save();

            Restart();

            Assert.Equal((int)Common.NewstelopSpeedSetting.Slow, NewstelopSpeedSetting.Instance().NewstelopSpeed);
            Assert.Equal((int)Common.TradeScreen_UserInfoDisplaySetting.Hide, TradeSetting.Instance().TradeUserInfoDisplaySetting);
            Assert.Equal((int)Common.NotificationDisplaySetting.LightUp, NotificationDisplaySetting.Instance().NotificationDisplay);
            Assert.Equal((int)Common.WebBrowserSetting.IE, WebBrowserSetting.Instance().WebBrowser);
            Assert.False(TopMostSettings.Instance().OrderTopMost);
            Assert.Equal(2, ForeGroundSetting.Instance().OrderScreenCrossOrder);
            Assert.Equal("5000000", AllSettlementOrderSetting.Instance().UpperLimit);
        }

        [Fact]
        public void DesignSettingRecoloursTheThemeAndTellsTheWindows()
        {
            int told = 0;
            ColorSettingChangedHandler handler = (sender, e) => told++;
            ColorSetting.AddEventDesignSettingSaved(handler);
            try
            {
                // On the UI thread: the save recolours the open windows, which live there.
                PositionsUi.Run(() =>
                {
                    using (HRSFX070000 dialog = new HRSFX070000())
                    {
                        // The first page is the rate panel; its first row is the header background.
                        Control page = dialog.Controls.Find("panelRightContainer", true)[0].Controls.OfType<GridviewColorPickerDesignSetting>().Single();
                        DataGridView grid = Field<DataGridView>(page, "dgvMain");
                        ((DataGridviewColoPickerCell)(object)grid.Rows[0].Cells[1]).ForeColor = Color.FromArgb(255, 1, 2, 3);

                        dialog.SaveSetting();
                    }
                });
                Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), ColorSetting.CurrentThemeSetting.RPHeaderBackgroundColor.ToArgb());
                Assert.Equal(1, told);
            }
            finally
            {
                ColorSetting.RemoveEventDesignSettingSaved(handler);
            }
        }

        [Fact]
        public void SoundSettingIsKeptInTheFileAndPlaysThroughThePlayers()
        {
            PositionsUi.Run(() =>
            {
                using (HRSFX012000 dialog = new HRSFX012000())
                {
                    Field<NumericUpDown>(dialog, "numAlertCtr").Value = 35;
                    Field<CheckBox>(dialog, "chkDealtMute").Checked = true;
                    Field<RadioButton>(dialog, "radioButtonAlertUpSound3").Checked = true;
                    Call(dialog, "radioAlertUpSound_Click", Field<RadioButton>(dialog, "radioButtonAlertUpSound3"), EventArgs.Empty);
                    Call(dialog, "btnDone_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            });
            // The main window's save (HRSFX002000.SaveAllSetting), then the log-in reads the sound
            // back from the file (HRSFX001001).
            PenguinApplicationSetting.Instance().AppSetting.NewSoundSetting = PSound.GetNewSoundSetting();
            Assert.True(PenguinApplicationSetting.Instance().SaveApplicationSetting());
            PSound.VolumnAlert = 50;
            PSound.MuteDeal = false;
            PSound.AlertUpSoundSelectedNumber = 0;
            PenguinApplicationSetting.Instance().ResetData();
            PSound.ReadSoundSetting(PenguinApplicationSetting.Instance().AppSetting.NewSoundSetting);
            Assert.Equal(35, PSound.VolumnAlert);
            Assert.True(PSound.MuteDeal);
            Assert.Equal(3, PSound.AlertUpSoundSelectedNumber);

            // The dialog made the players; an alert plays and stops without an error.
            PSound.PlayAlert();
            PSound.StopAlert();
            Assert.False(PSound.onPlaySound);
        }

        [Fact]
        public void RateAlertIsAddedListedAndDeletedOnTheServer()
        {
            // The alert as the rate-alert dialog (HRSFX014001) sends it.
            SpecifiedRateSettingDto alert = new SpecifiedRateSettingDto
            {
                symbolCode = "1",
                triggerCondition = "1",
                settingPrice = "151.250",
                expireDate = "2099/12/31",
                mailAddress = StandInServerFixture.UserId + "@example.com",
            };
            PIXAPIResponse added = SpecifiedRateSettingAPI.confirmAndUpdate(alert);
            Assert.Equal(ActiveFxApi.SUCCESS_CONNECTION, added.sCode);
            ConfirmAndUpdate reply = new ConfirmAndUpdate();
            reply.ParseJson(added.sRespJson);
            string id = reply.SpecifiedRateSettingDto.settingId;
            Assert.Equal("151.250", FindAlert(id).settingPrice);

            // The delete of the task list (HRSFX014000).
            Assert.Equal(js.bta(178618), SpecifiedRateSettingAPI.cancelSetting(id).sCode);
            Assert.Null(FindAlert(id).settingId);
        }

        [Fact]
        public void RateAlertDialogIsFreedAgainAfterARefusalWithNoCode()
        {
            MailSetting.Instance().UpdateData();
            HRSFX014001 dialog = PositionsUi.Run(() =>
            {
                HRSFX014001 shown = new HRSFX014001();
                shown.Show();
                Field<ComboBox>(shown, "cbbCurrency").SelectedIndex = 1;
                Field<RadioButton>(shown, "rdbHighPrice").Checked = true;
                Field<RadioButton>(shown, "rdbAbove").Checked = true;
                return shown;
            });
            // Decide while no request reaches the server (PIXAPI.Stop_AllCommonHttp): the reply
            // has an empty code and message.
            PIXAPI.Stop_AllCommonHttp = true;
            try
            {
                PositionsUi.Run(() => Call(dialog, "btnDecide_Click", null, EventArgs.Empty));
                Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => !Field<Control>(dialog, "transparentPanel1").Visible && Field<bool>(dialog, "isClickable"))),
                    "the dialog stays covered and takes no further Decide");
            }
            finally
            {
                PIXAPI.Stop_AllCommonHttp = false;
                PositionsUi.Run(() => dialog.Dispose());
            }
        }

        [Fact]
        public void MailSettingIsReadChangedAndReadAgainFromTheServer()
        {
            PIXAPIResponse read = MailSetting.Instance().UpdateData();
            Assert.Equal(ActiveFxApi.SUCCESS_CONNECTION, read.sCode);
            MailDelivery delivery = MailSetting.Instance().MailDelivery;
            Assert.False(string.IsNullOrEmpty(delivery.MailSettingDto.mailAddress));

            Penguin.Data.MailSetting dto = delivery.MailSettingDto;
            dto.mobileMailAddress = "penguin01@mobile.example.com";
            delivery.MailSettingDto = dto;
            Assert.Equal(Penguin.Languages.CMMSG.MessageId61970, MailSetting.Instance().UpdateMailSetting().sCode);

            MailSetting.Instance().UpdateData();
            Assert.Equal("penguin01@mobile.example.com", MailSetting.Instance().MailDelivery.MailSettingDto.mobileMailAddress);
        }

        /// <summary>
        /// The mail setting window (HRSFX015000): the option chosen for the order receipt by web
        /// mail is what Done sends.
        /// </summary>
        [Fact]
        public void MailSettingWindowSendsTheChosenOption()
        {
            MailSetting.Instance().UpdateData();
            Penguin.Data.MailSetting before = MailSetting.Instance().MailDelivery.MailSettingDto;
            string chosen = null;
            try
            {
                PositionsUi.Run(() =>
                {
                    HRSFX015000 window = new HRSFX015000();
                    window.Show();
                    ComboBox receipt = ((ComboBox[])typeof(HRSFX015000).GetField("_comboBoxesEmail1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window))[0];
                    receipt.SelectedIndex = 1 - receipt.SelectedIndex;
                    chosen = (string)receipt.SelectedValue;
                    typeof(HRSFX015000).GetMethod("btnDone_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                    window.Dispose();
                });
                PositionsUi.TakeDialogs();
                MailSetting.Instance().UpdateData();
                Assert.Equal(chosen, MailSetting.Instance().MailDelivery.MailSettingDto.orderWebFlg);
            }
            finally
            {
                MailSetting.Instance().MailDelivery.MailSettingDto = before;
                MailSetting.Instance().UpdateMailSetting();
            }
        }

        [Fact]
        public void ServerSavedSettingPageOpensThroughItsOneTimeUrl()
        {
            // The request of the menu MN_INQ_SERVER_SETTING (HRSFX002000.mnuItem_Click).
            OneTimeUrlServerSavedSetting request = new OneTimeUrlServerSavedSetting();
            request.SessionId = PDBase.Instance().SessionId;
            PIXAPIResponse reply = new PIXAPI().WebMethod(request.ToJson(true), string.Concat(Penguin.CrossLib.Config.BaseUrl, Penguin.CrossLib.Config.GetServerSetting));
            Assert.Equal(Penguin.CrossLib.APIServices.APIConstants.Response.Success, reply.sCode);
            request.ParseJson(reply.sRespJson);
            Assert.StartsWith(ProgramConstants.TradingServerUrl, request.OneTimeURL);
            using (System.Net.WebClient page = new System.Net.WebClient())
            {
                Assert.Contains(StandInServerFixture.UserId, page.DownloadString(request.OneTimeURL));
            }

            // The in-app browser it opens in.
            PositionsUi.Run(() =>
            {
                using (HRSFX007000 browser = new HRSFX007000())
                {
                    browser.Url = request.OneTimeURL;
                    Assert.Equal(request.OneTimeURL, browser.Url);
                }
            });
        }

        [Fact]
        public void FactoryResetBringsBackTheDefaults()
        {
            NewstelopSpeedSetting.Instance().UpdateData((int)Common.NewstelopSpeedSetting.Fast);
            TradeSetting.Instance().UpdateData((int)Common.TradeScreen_UserInfoDisplaySetting.Hide);
            TopMostSettings.Instance().OtherTopMost = true;
            Save();

            // The factory reset of the menu MN_RESET_SETTING, then the next start.
            OrderSetting.ClearSetting();
            Assert.Null(PenguinApplicationSetting.Instance().AppSetting.TradeDisplayUserInfoSetting);
            ApplicationSettingManager.Instance().DeleteApplicationSetting();
            Restart();

            Assert.Equal((int)Common.TradeScreen_UserInfoDisplaySetting.Display, TradeSetting.Instance().TradeUserInfoDisplaySetting);
            Assert.Equal((int)Common.NewstelopSpeedSetting.Normal, NewstelopSpeedSetting.Instance().NewstelopSpeed);
            Assert.False(TopMostSettings.Instance().OtherTopMost);
            Assert.True(TopMostSettings.Instance().OrderTopMost);
        }
        #endregion

        #region rules
        [Fact]
        public void EveryPageOfTheSettingDialogOpens()
        {
            // On the shared UI thread: GDI+ text from two threads at once corrupts Mono's text layout.
            PositionsUi.Run(() =>
            {
                using (ZALNETIX dialog = new ZALNETIX())
                {
                    ListBox list = Field<ListBox>(dialog, "listItem");
                    Panel display = Field<Panel>(dialog, "pnDisplay");
                    Assert.Equal(20, list.Items.Count);
                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        dialog.SetOrderSettingIndex(i);
                        Assert.Equal(i, list.SelectedIndex);
                        Assert.NotEmpty(display.Controls);
                    }
                    // An index past the list leaves the page shown.
                    dialog.SetOrderSettingIndex(list.Items.Count);
                    Assert.Equal(list.Items.Count - 1, list.SelectedIndex);
                }
            });
        }

        [Fact]
        public void TheTopMostChoiceIsWhatTheOrderWindowsRead()
        {
            TopMostSettings.Instance().OrderTopMost = true;
            TopMostSettings.Instance().OtherTopMost = false;
            Assert.Equal(1, ForeGroundSetting.Instance().OrderScreenCrossOrder);
            Assert.Equal(2, ForeGroundSetting.Instance().OtherScreenCrossOrder);
            Assert.Equal("1,2", TopMostSettings.Instance().Save());
        }

        [Fact]
        public void ABrokenSavedTextGivesTheDefaultsOrKeepsTheValue()
        {
            TopMostSettings.Instance().Load("2,x");
            Assert.True(TopMostSettings.Instance().OrderTopMost);
            Assert.False(TopMostSettings.Instance().OtherTopMost);

            NewstelopSpeedSetting.Instance().UpdateData((int)Common.NewstelopSpeedSetting.Fast);
            NewstelopSpeedSetting.Instance().Load("fast");
            Assert.Equal((int)Common.NewstelopSpeedSetting.Fast, NewstelopSpeedSetting.Instance().NewstelopSpeed);

            AllSettlementOrderSetting.Instance().Load("700000");
            Assert.Equal("700000", AllSettlementOrderSetting.Instance().UpperLimit);
            Assert.Equal(string.Empty, AllSettlementOrderSetting.Instance().LowerLimit);
        }

        [Fact]
        public void AnEmptiedRateListIsSavedSoTheListsAfterItAreReadBackInPlace()
        {
            LotNumberSetting setting = LotNumberSetting.Instance();
            System.Collections.ArrayList lots = new System.Collections.ArrayList(setting.LstLotSetting), rates = new System.Collections.ArrayList(setting.LstRateInputSetting),
                trails = new System.Collections.ArrayList(setting.LstRateDiffTrailInputSetting), amounts = new System.Collections.ArrayList(setting.LstAmountInputSetting);
            try
            {
                // The rate list's Delete on the lot page can remove all its entries.
                LotNumberSetting.UpdateData(lots, new System.Collections.ArrayList(), trails, amounts);
                setting.Load(setting.Save());
                Assert.Equal(lots.ToArray(), setting.LstLotSetting.ToArray());
                Assert.Equal(trails.ToArray(), setting.LstRateDiffTrailInputSetting.ToArray());
                Assert.Equal(amounts.ToArray(), setting.LstAmountInputSetting.ToArray());
            }
            finally
            {
                LotNumberSetting.UpdateData(lots, rates, trails, amounts);
            }
        }

        [Fact]
        public void TheDefaultOrderMethodWithAFillConditionIsSavedAsSeven()
        {
            // On the shared UI thread: X11 calls from two threads at once crash Mono's X11 driver.
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.ZALNETIX.InitValue page = new Penguin.Controls.ZALNETIX.InitValue())
                {
                    InitValueSetting.Instance();
                    InitValueSetting.UpdateData(1, 1, 2, 1, 3, (int)EOrderType.Fill_And_Kill, (int)EOrderType.Market, 2);
                    page.ApplyLanguage(CultureInfo.CurrentCulture);
                    int open, close, cross, ifCross, expiration, openCondition, closeCondition, pipCross;
                    page.GetValue(out open, out close, out cross, out ifCross, out expiration, out openCondition, out closeCondition, out pipCross);
                    Assert.Equal(7, open);
                    Assert.Equal(1, close);
                }
            });
        }

        [Fact]
        public void TheShortcutPageCaptionsItsListsAsTheContextMenuPageDoes()
        {
            CaptionsAsItsSibling<Penguin.Controls.ZALNETIX.ShortcutDisplaySettingControl, Penguin.Controls.ZALNETIX.ChartContextMenuDisplaySetting>("lblHide", "lblDisplay");
        }

        [Fact]
        public void TheRateListPageNamesItsNormalOrderOptionAsTheRatePanelPageDoes()
        {
            CaptionsAsItsSibling<Penguin.Controls.ZALNETIX.OrderMethod_RateList, Penguin.Controls.ZALNETIX.OrderMethod_RatePanel>("rdNormalOrder");
        }

        /// <summary>
        /// A settings page, its language applied, captions the named controls as its sibling page
        /// captions its own controls of those names.
        /// </summary>
        private static void CaptionsAsItsSibling<TPage, TSibling>(params string[] controls)
            where TPage : Penguin.Controls.ControlBase, new() where TSibling : Penguin.Controls.ControlBase, new()
        {
            PositionsUi.Run(() =>
            {
                using (TPage page = new TPage())
                using (TSibling sibling = new TSibling())
                {
                    page.ApplyLanguage(CultureInfo.CurrentCulture);
                    sibling.ApplyLanguage(CultureInfo.CurrentCulture);
                    foreach (string control in controls)
                    {
                        Assert.Equal(Field<Control>(sibling, control).Text, Field<Control>(page, control).Text);
                    }
                }
            });
        }
        #endregion
    }
}
