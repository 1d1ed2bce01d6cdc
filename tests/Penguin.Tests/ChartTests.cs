using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting.Chart;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Chart;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The chart: its feed built from the stand-in's chart log and moved by pushed rates, the
    /// scale and option dialogs, trend lines drawn with the tool palette, the chart templates, the
    /// comment list of the chart, the CSV export and the SL chart page. The indicators are in
    /// ChartIndicatorTests.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class ChartTests
    {
        private const string UsdJpy = "1";
        private const string RateTime = "yyyy/MM/dd HH:mm:ss.fff";
        private readonly StandInServerFixture server;

        public ChartTests(StandInServerFixture server)
        {
            this.server = server;
        }

        private static cDataThread LoadFeed(string minutes)
        {
            // As the chart window asks for it: pair code, bid/ask keys, interval in minutes.
            cDataThread feed = ChartDataManager.CreateChartData(new ProviderCondition(null, UsdJpy, null, "B", "B", minutes, 0));
            DateTime until = DateTime.Now.AddSeconds(15);
            while (feed.State != CommonValue.RefreshDataStateEnum.INACTIVE && DateTime.Now < until)
            {
                Assert.NotEqual(CommonValue.RefreshDataStateEnum.LOADERROR, feed.State);
                Thread.Sleep(50);
            }
            Assert.Equal(CommonValue.RefreshDataStateEnum.INACTIVE, feed.State);
            return feed;
        }

        private static void Push(string bid, string ask, DateTime time, string symbolCode = UsdJpy)
        {
            List<Rate> rates = new List<Rate> { new Rate { symbolCode = symbolCode, bidRate = bid, askRate = ask, calcTime = time.ToString(RateTime, CultureInfo.InvariantCulture) } };
            ChartDataManager.UpdateTickChartData(rates);
            ChartDataManager.UpdateRateForCandleChartData();
        }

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
        /// A chart window opened as the toolbar's pb_8 opens one, once its candles are drawn; it is
        /// closed after the test.
        /// </summary>
        private static void WithChart(Action<HRSFX032000> test)
        {
            PositionsUi.Start();
            int before = PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection?.Count ?? 0);
            try
            {
                PositionsUi.Run(() => PositionsUi.Main.ChartAdd("", (ChartOtherSetting)null));
                HRSFX032000 chart = PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection.Last());
                Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => chart._basicChartCalc != null && chart._basicChartCalc.m_arrChartCalcData.Count > 0
                    && Field<double[]>(chart, "_stdMinMax") != null)), "no candles: " + string.Join(" / ", PositionsUi.TakeDialogs()));
                test(chart);
            }
            finally
            {
                PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection.Skip(before).ToList().ForEach(c => c.Close()));
                PositionsUi.TakeDialogs();
            }
        }

        /// <summary>
        /// Posts a call that shows a modal dialog and answers the dialog with answer, on the UI
        /// thread, before the dialog timer of PositionsUi would press its OK: the answer is posted
        /// again until the dialog is up, and the message loop takes posted calls before timer ticks.
        /// Returns once the call has ended.
        /// </summary>
        internal static void Answer(Action open, Func<Form, bool> isDialog, Action<Form> answer)
        {
            bool answered = false, ended = false;
            Exception error = null;
            DateTime until = DateTime.Now.AddSeconds(20);
            Action drive = null;
            drive = () =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && isDialog(f));
                if (dialog != null)
                {
                    try { answer(dialog); answered = true; } catch (Exception e) { error = e; }
                }
                else if (DateTime.Now < until)
                {
                    PositionsUi.Post(drive);
                }
            };
            PositionsUi.Post(() =>
            {
                try { open(); } catch (Exception e) { error = e; }
                ended = true;
            });
            PositionsUi.Post(drive);
            Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => ended), 25000), "the call did not end");
            Assert.True(answered && error == null, "the dialog was not answered: " + error + string.Join(" / ", PositionsUi.TakeDialogs()));
        }

        [Fact]
        public void ChartOfAPairIsBuiltFromTheChartLogAndFollowsPushedRates()
        {
            ChartDataManager.Clear();
            cDataThread feed = LoadFeed("15");

            // The log's minute bars become 15-minute bars, newest first, each starting on a
            // quarter hour and 15 minutes long.
            Assert.True(feed.m_arrData.Count >= 2);
            cChartData head = (cChartData)feed.m_arrData[0];
            cChartData previous = (cChartData)feed.m_arrData[1];
            Assert.Equal(TimeSpan.FromMinutes(15), head.m_Date - previous.m_Date);
            Assert.Equal(0, head.m_Date.Minute % 15);
            Assert.Equal(TimeSpan.FromMinutes(15), head.m_DateEnd - head.m_Date);
            Assert.True(previous.m_arrValue[1] >= previous.m_arrValue[0] && previous.m_arrValue[2] <= previous.m_arrValue[3]);

            // A rate inside the newest bar raises its high and moves its close.
            int count = feed.m_arrData.Count;
            double high = head.m_arrValue[1] + 1;
            Push(high.ToString(CultureInfo.InvariantCulture), (high + 0.01).ToString(CultureInfo.InvariantCulture), head.m_Date.AddMinutes(1));
            Assert.Equal(count, feed.m_arrData.Count);
            Assert.Equal(high, ((cChartData)feed.m_arrData[0]).m_arrValue[1], 6);
            Assert.Equal(high, ((cChartData)feed.m_arrData[0]).m_arrValue[3], 6);

            // A rate of the next quarter hour opens a new bar at that rate.
            Push("100.5", "100.51", head.m_Date.AddMinutes(16));
            cChartData opened = (cChartData)feed.m_arrData[0];
            Assert.Equal(head.m_Date.AddMinutes(15), opened.m_Date);
            Assert.Equal(100.5, opened.m_arrValue[0], 6);
            Assert.Equal(100.5, opened.m_arrValue[3], 6);

            // Another pair's rate changes nothing.
            Push("1.5", "1.51", head.m_Date.AddMinutes(17), "2");
            Assert.Equal(100.5, ((cChartData)feed.m_arrData[0]).m_arrValue[3], 6);
            ChartDataManager.Clear();
        }

        [Fact]
        public void TheToolbarsChartButtonOpensAChartWindowWithTheCandlesOfTheChartLog()
        {
            PositionsUi.Start();
            int before = PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection?.Count ?? 0);
            try
            {
                // What the toolbar's pb_8 does (Toolbar_Click): a chart of the default template.
                PositionsUi.Run(() => PositionsUi.Main.ChartAdd("", (ChartOtherSetting)null));
                HRSFX032000 chart = PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection.Last());
                Assert.True(PositionsUi.WaitFor(() => PositionsUi.Run(() => chart._basicChartCalc != null && chart._basicChartCalc.m_arrChartCalcData.Count > 0)),
                    "no candles: " + string.Join(" / ", PositionsUi.TakeDialogs()));
                Assert.True(PositionsUi.Run(() => chart.Visible && chart.ChartArrayData.Count > 1));
            }
            finally
            {
                PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection.Skip(before).ToList().ForEach(c => c.Close()));
                PositionsUi.TakeDialogs();
            }
        }

        [Fact]
        public void ChartsOfTheSameFeedShareOneProvider()
        {
            ChartDataManager.Clear();
            cDataThread first = LoadFeed("5");
            Assert.Same(first, LoadFeed("5"));
            Assert.NotSame(first, LoadFeed("60"));
            ChartDataManager.Clear();
        }

        private class UnreachableFeed : cDataThread
        {
            public UnreachableFeed() : base(null, UsdJpy, null, "B", "B", "5", 0) { }

            public override string CallWebService()
            {
                throw new System.Net.WebException("the trading server is unreachable");
            }
        }

        [Fact]
        public void AFeedWhoseRequestFailsEndsAsALoadError()
        {
            cDataThread feed = new UnreachableFeed();
            feed.RefreshData();
            DateTime until = DateTime.Now.AddSeconds(10);
            while (feed.State == CommonValue.RefreshDataStateEnum.LOADING && DateTime.Now < until)
            {
                Thread.Sleep(50);
            }
            Assert.Equal(CommonValue.RefreshDataStateEnum.LOADERROR, feed.State);
        }

        [Fact]
        public void AChartLogLineKeepsItsPricesWhereTheDecimalSeparatorIsAComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                cCandleChartData bar = new cCandleChartData("2024/01/01 09:00:00,100.5,101.25,99.75,100.125,100.52,101.27,99.77,100.145", "yyyy/MM/dd HH:mm:ss");
                Assert.Equal(100.5, bar.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDOPEN_INDEX], 9);
                Assert.Equal(100.145, bar.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX], 9);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TemplatesStartWithTheFixedOnesAndKeepOneDefaultAndOneLastTemplate()
        {
            if (PenguinApplicationSetting.Instance().Chart == null)
            {
                PenguinApplicationSetting.Instance().Chart = new Penguin.AppCode.Chart.Data.ChartSettings(true);
            }
            PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings = new List<TemplateSetting>();

            // A first start gets the two fixed templates, the first of them the default.
            SettingTemplateXMLParsers.CheckInitTemplateList();
            Assert.Equal(2, SettingTemplateXMLParsers.GetListTemplateByType(SettingTemplateXMLParsers.FIX_TEMPLATE_TYPE).Count);
            Assert.Equal("Template_0001", SettingTemplateXMLParsers.GetDefaultTemplateId());

            // A saved user template made the default takes the mark from the fixed one.
            TemplateSetting mine = new TemplateSetting { ID = "Template_0100", Name = "mine", Type = SettingTemplateXMLParsers.USER_TEMPLATE_TYPE };
            // Its tag line, with no Info set yet.
            Assert.Equal("Template_0100=mine==False", mine.ToString());
            SettingTemplateXMLParsers.SaveUserTemplate(mine, new ChartOtherSetting(), mine.ID);
            SettingTemplateXMLParsers.UpdateTemplateList(mine.ID, null);
            Assert.Equal(mine.ID, SettingTemplateXMLParsers.GetDefaultTemplateId());
            Assert.NotSame(mine, SettingTemplateXMLParsers.GetTemplateByID(mine.ID));

            // Closing charts twice still leaves one last-used template.
            SettingTemplateXMLParsers.UpdateLastTemplate(new ChartOtherSetting { DisplayText = "USD/JPY 5" });
            SettingTemplateXMLParsers.UpdateLastTemplate(new ChartOtherSetting { DisplayText = "EUR/JPY 1" });
            List<TemplateSetting> saved = PenguinApplicationSetting.Instance().Chart.ChartTemplateSettings;
            Assert.Single(saved.FindAll(t => t.ID == SettingTemplateXMLParsers.LASTTEMP_ID));
            Assert.Equal("EUR/JPY 1", SettingTemplateXMLParsers.GetTemplateByID(SettingTemplateXMLParsers.LASTTEMP_ID).Info);
            // The list as the main window's start leaves it, for the charts of the other tests.
            saved.Clear();
            SettingTemplateXMLParsers.CheckInitTemplateList();
        }

        [Fact]
        public void CommentsAreNumberedAfterTheLastAndDeletedById()
        {
            if (PenguinApplicationSetting.Instance().Chart == null)
            {
                PenguinApplicationSetting.Instance().Chart = new Penguin.AppCode.Chart.Data.ChartSettings(true);
            }
            CommentAlertSettingManager comments = new CommentAlertSettingManager();
            comments.EnsureLists();
            List<CommentSetting> saved = PenguinApplicationSetting.Instance().Chart.CommentSettings;
            saved.Clear();
            CommentSetting first = new CommentSetting(), second = new CommentSetting();
            comments.AddComment(first);
            comments.AddComment(second);
            Assert.Equal(1, first.IDComment);
            Assert.Equal(2, second.IDComment);

            comments.DeleteComments(null, new List<CommentSetting> { first });
            Assert.Equal(new[] { 2 }, saved.ConvertAll(c => c.IDComment).ToArray());
            comments.AddComment(new CommentSetting());
            Assert.Equal(3, saved[saved.Count - 1].IDComment);
            saved.Clear();
        }

        [Fact]
        public void TheScaleAndOptionDialogsOfTheChartMenuChangeTheChartAndItsSavedSetting()
        {
            WithChart(chart =>
            {
                // Price scale (tscmPriceScaleSetting): a fixed range of 100 to 120.
                Answer(() => Call(chart, "toolStripMenuItem11_Click", null, EventArgs.Empty), f => f is HRSFX032003, f =>
                {
                    Field<RadioButton>(f, "rdbFixed").Checked = true;
                    Field<TextBox>(f, "txtMin").Text = "100";
                    Field<TextBox>(f, "txtMax").Text = "120";
                    Assert.True(Field<Button>(f, "btnDone").Enabled);
                    Call(f, "btnDone_Click", null, EventArgs.Empty);
                });
                // Chart options (tscmChartDisplaySetting): the position marks switched over.
                bool positions = PositionsUi.Run(() => chart.OtherChartSetting.IsPositionDisplay);
                Answer(() => Call(chart, "toolStripMenuItem12_Click", null, EventArgs.Empty), f => f is HRSFX032005, f =>
                {
                    Field<CheckBox>(f, "cbxDisplayPosition").Checked = !positions;
                    Call(f, "btnDecide_Click", null, EventArgs.Empty);
                });

                ChartOtherSetting saved = PositionsUi.Run(() => chart.GetTemplateData());
                Assert.True(saved.IsSetMinMax);
                Assert.Equal(new[] { 100.0, 120.0 }, saved.FixMinMax);
                Assert.Equal(!positions, saved.OtherChartSettingNew.IsPositionDisplay);
            });
        }

        [Fact]
        public void AChartOpenedFromATemplateOfTheOldFormKeepsItsDisplayFlags()
        {
            WithChart(chart =>
            {
                // The chart's own template, with its display switches in the old flag array only:
                // comments off, positions on, the time axis kept.
                TemplateSetting template = PositionsUi.Run(() => chart.GetLocalSavingTemplate());
                bool[] flags = new bool[17];
                flags[2] = true;
                flags[16] = true;
                template.ChartOtherConfig.OtherChartSettingNew = null;
                template.ChartOtherConfig.OtherChartSetting = flags;

                PositionsUi.Run(() => PositionsUi.Main.ChartAdd("", template));
                HRSFX032000 opened = PositionsUi.Run(() => Workspace.Current.HRSFX032000Collection.Last());
                Assert.NotSame(chart, opened);
                Assert.False(PositionsUi.Run(() => opened.OtherChartSetting.IsCommentDisplay));
                Assert.True(PositionsUi.Run(() => opened.OtherChartSetting.IsPositionDisplay));
                Assert.True(PositionsUi.Run(() => opened.OtherChartSetting.IsKeepTimeAxis));
            });
        }

        [Fact]
        public void TextPastedIntoTheEnvelopesPeriodBoxGivesBackTheLastPeriod()
        {
            PositionsUi.Start();
            // The envelope page of the indicator dialog (HRSFX032002), on the UI thread.
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.Chart.ChartEnvelope page = new Penguin.Controls.Chart.ChartEnvelope())
                {
                    TextBox period = Field<TextBox>(page, "txtStandardLine");
                    period.Text = "25";
                    // A paste is not filtered by the box's KeyPress, which lets only digits be typed.
                    period.Text = "ab";
                    Assert.Equal("25", period.Text);
                }
            });
        }

        [Fact]
        public void ASuperBollingerPeriodTypedIntoTheEmptiedBoxIsKept()
        {
            PositionsUi.Start();
            PositionsUi.Run(() =>
            {
                using (Penguin.Controls.Chart.ChartSuperBollingerBands page = new Penguin.Controls.Chart.ChartSuperBollingerBands())
                {
                    TextBox box = Field<TextBox>(page, "txtStandardLine");
                    box.Text = "21";
                    box.Text = "";
                    box.SelectedText = "25";
                    Call(page, "txtStandardLine_Leave", null, EventArgs.Empty);
                    Assert.Equal("25", box.Text);
                }
            });
        }

        [Fact]
        public void APeriodBoxOfTheIndicatorPagesTakesNoLetter()
        {
            // The indicator pages' period boxes filter keys through insertNumber; a period that
            // starts with 1 takes no letter either.
            PositionsUi.Start();
            bool handled = PositionsUi.Run(() =>
            {
                KeyPressEventArgs key = new KeyPressEventArgs('a');
                CommonAction.insertNumber(new TextBox { Text = "14" }, key);
                return key.Handled;
            });
            Assert.True(handled);
        }

        [Fact]
        public void TheParabolicPageSavesTheLoadedFactorWhenOnlyAPointIsLeftInItsBox()
        {
            PositionsUi.Start();
            cChartParabolic saved = new cChartParabolic { ParamAccelerationFactor = 0.5 };
            PositionsUi.Run(() =>
            {
                ChartParabolic page = new ChartParabolic();
                page.ApplyLanguage(CultureInfo.CurrentCulture);
                page.loadDataFromObject(new cChartParabolic());
                Field<TextBox>(page, "txtAccelerationFactor").Text = ".";
                page.saveDataToObject(saved);
            });
            Assert.Equal(0.01, saved.ParamAccelerationFactor, 9);
        }

        [Fact]
        public void TheRviPageKeepsItsPeriodWhenTextIsPastedIntoIt()
        {
            PositionsUi.Start();
            cChartRVI saved = new cChartRVI { ParamRVITerm = 5 };
            string shown = PositionsUi.Run(() =>
            {
                ChartRVI page = new ChartRVI("RVI");
                page.ApplyLanguage(CultureInfo.CurrentCulture);
                page.loadDataFromObject(new cChartRVI());
                // Pasted text does not pass the key filter.
                Field<TextBox>(page, "txtRVITerm").Text = "abc";
                page.saveDataToObject(saved);
                return Field<TextBox>(page, "txtRVITerm").Text;
            });
            Assert.Equal("10", shown);
            Assert.Equal(10.0, saved.ParamRVITerm, 9);
        }

        [Fact]
        public void TheWilliamsPercentRPageSavesTheLastLevelOfABoxClearedBeforeOk()
        {
            PositionsUi.Start();
            cChartWilliam saved = new cChartWilliam { ParamLine1 = 50 };
            PositionsUi.Run(() =>
            {
                ChartWilliam page = new ChartWilliam("William");
                page.ApplyLanguage(CultureInfo.CurrentCulture);
                page.loadDataFromObject(new cChartWilliam());
                // Cleared, then OK by Enter: the box is never left.
                Field<TextBox>(page, "txtScale1stLine").Text = "";
                page.saveDataToObject(saved);
            });
            Assert.Equal(20, saved.ParamLine1);
        }

        [Fact]
        public void ALineDrawnWithThePalettesTrendLineToolIsKeptByTheChartUntilDeleteAll()
        {
            WithChart(chart =>
            {
                // The chart's trend line button, then the tool bar detached into the palette
                // (HRSFX033000), whose trend line tool is chosen.
                HRSFX033000 palette = PositionsUi.Run(() =>
                {
                    Call(chart, "btnacttrend_Click", null, EventArgs.Empty);
                    Call(chart, "TrendLineTools_Click", Field<Button>(chart, "btnSeparate"), EventArgs.Empty);
                    Call(HRSFX033000.Instance(), "HRSFX033000_Click", Field<Button>(HRSFX033000.Instance(), "btnStraigh"), EventArgs.Empty);
                    return HRSFX033000.Instance();
                });
                try
                {
                    Func<List<ObjectBase>> lines = () => PositionsUi.Run(() => Field<List<ObjectBase>>(chart, "_trendLineList").ToList());
                    int before = lines().Count;
                    PositionsUi.Run(() =>
                    {
                        Control plot = Field<Control>(chart, "chartStd");
                        int x = plot.Width / 3, y = plot.Height * 3 / 4;
                        Call(chart, "chartStd_MouseDown", plot, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                        Call(chart, "chartStd_MouseMove", plot, new MouseEventArgs(MouseButtons.Left, 0, x + 80, y - 60, 0));
                        Call(chart, "chartStd_MouseUp", plot, new MouseEventArgs(MouseButtons.Left, 1, x + 80, y - 60, 0));
                    });
                    Assert.Equal(before + 1, lines().Count);
                    Line line = Assert.IsType<Line>(lines().Last());
                    Assert.True(line.StartPrice < line.EndPrice && line.StartTime < line.EndTime);

                    // The palette's delete-all, confirmed (the dialog timer answers OK): no line of the pair stays.
                    PositionsUi.Post(() => Call(palette, "HRSFX033000_Click", Field<Button>(palette, "btnDeleteAll"), EventArgs.Empty));
                    Assert.True(PositionsUi.WaitFor(() => !lines().Any(l => l.CurrencyPair == line.CurrencyPair)), "the line stays");
                    Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("HRSFX031003|"));
                }
                finally
                {
                    PositionsUi.Run(() => palette.Close());
                }
            });
        }

        [Fact]
        public void TheExportMenuWritesTheChartsCandlesToTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".csv");
            WithChart(chart =>
            {
                // tscmExportCSV; the save dialog (Mono's own form) is given the file name.
                Answer(() => Call(chart, "toolStripMenuItem34_Click", null, EventArgs.Empty), f => f.GetType().Namespace == "System.Windows.Forms", f =>
                {
                    FileDialog dialog = Field<FileDialog>(f, "owner");
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                });
                string[] rows = File.ReadAllLines(file, Encoding.GetEncoding("Shift_JIS"));
                File.Delete(file);
                // the closed candles (a push may still move the newest one)
                List<double[]> closed = PositionsUi.Run(() => chart.ChartArrayData.Cast<cCandleChartData>().Skip(1).Select(c => c.m_arrValue).ToList());
                Assert.Equal(closed.Count + 3, rows.Length);
                // a candle's four prices end its row, written as numbers
                Func<string, double, bool> price = (text, expected) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                    && Math.Abs(value - expected) < 0.001;
                Assert.Contains(rows, r => { string[] f = r.Split(','); return f.Length > 4 && closed.Any(c => new[] { 0, 1, 2, 3 }.All(i => price(f[f.Length - 4 + i], c[i]))); });
            });
        }

        [Fact]
        public void TheChartsHeaderShowsTheNewestCandlesDate()
        {
            WithChart(chart =>
            {
                string header = PositionsUi.Run(() => ((List<string>)Call(chart, "GetHeaderInformation", false))[0]);
                DateTime newest = PositionsUi.Run(() => ((cChartData)chart.ChartArrayData[0]).m_Date);
                Assert.StartsWith(newest.ToString("yyyy/MM/dd") + " ", header);
            });
        }

        [Fact]
        public void TheNextScreenButtonStopsAtTheNewestScreenWhenTheRightMarginIsWide()
        {
            // The setting dialog's right margin of 95 empty bars, a view of 100 bars.
            ChartStartTimeSetting setting = ChartStartTimeSetting.Instance();
            int margin = setting.ChartMarginValue;
            setting.UpdateData(setting.ChartStartTime, setting.LineChartTurningSetting, 95);
            try
            {
                WithChart(chart => PositionsUi.Run(() =>
                {
                    HScrollBar bar = Field<HScrollBar>(chart, "hsbchartmove");
                    Assert.Equal("100", Field<ComboBox>(chart, "cbbchartzoom").Text.Trim());
                    Call(chart, "BtnChartMoveToNextScreen_Click", null, EventArgs.Empty);
                    Assert.Equal(bar.Maximum, bar.Value);
                }));
            }
            finally
            {
                setting.UpdateData(setting.ChartStartTime, setting.LineChartTurningSetting, margin);
            }
        }

        [Fact]
        public void ADecimalPricePastedIntoTheMaxPriceBoxStaysOnTheClipboard()
        {
            WithChart(chart =>
            {
                Answer(() => Call(chart, "toolStripMenuItem11_Click", null, EventArgs.Empty), f => f is HRSFX032003, f =>
                {
                    Field<RadioButton>(f, "rdbFixed").Checked = true;
                    Clipboard.SetText("123.456");
                    Call(Field<TextBox>(f, "txtMax"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
                    Assert.Equal("123.456", Clipboard.GetText());
                    Call(f, "btnCancel_Click", null, EventArgs.Empty);
                });
            });
        }

        [Fact]
        public void TextPastedIntoTheFixedScaleWidthBoxTurnsDoneOff()
        {
            WithChart(chart =>
            {
                Answer(() => Call(chart, "toolStripMenuItem11_Click", null, EventArgs.Empty), f => f is HRSFX032003, f =>
                {
                    Field<RadioButton>(f, "rdbFixedScaleWidth").Checked = true;
                    // A paste from the box's menu is not filtered by its KeyPress.
                    Field<TextBox>(f, "txtScaleWidth").Text = "abc";
                    Assert.False(Field<Button>(f, "btnDone").Enabled);
                    Call(f, "btnCancel_Click", null, EventArgs.Empty);
                });
            });
        }

        [Fact]
        public void TheSlChartMenuOpensTheServersOneTimePageInTheInAppBrowser()
        {
            PositionsUi.Start();
            HRSFX002000 main = PositionsUi.Main;
            // The branch MN_AVENA_14483 of mnuItem_Click (the menu bar's names are hidden strings, so
            // the item is made here): this build's server is neither of the two that open the
            // predictive chart in the default browser, so the SL chart opens in the in-app browser.
            PositionsUi.Run(() => Call(main, "mnuItem_Click", new ToolStripMenuItem { Name = "MN_AVENA_14483" }, EventArgs.Empty));
            HRSFX007000 browser = null;
            Assert.True(PositionsUi.WaitFor(() => (browser = PositionsUi.Run(() => Field<HRSFX007000>(main, "frm_Link_LION"))) != null),
                "no browser: " + string.Join(" / ", PositionsUi.TakeDialogs()));
            try
            {
                string url = PositionsUi.Run(() => browser.Url);
                Assert.StartsWith(ProgramConstants.TradingServerUrl, url);
                using (System.Net.WebClient page = new System.Net.WebClient())
                {
                    Assert.Contains(StandInServerFixture.UserId, page.DownloadString(url));
                }
            }
            finally
            {
                PositionsUi.Run(() => browser.Close());
            }
        }
    }
}
