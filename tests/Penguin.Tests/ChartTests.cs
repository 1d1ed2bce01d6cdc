using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.SettingTemplate;
using Penguin.Data;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// Part "chart": the chart feed built from the stand-in's chart log and moved by pushed rates
    /// (job 43), the chart templates (job 47) and the comment list of the chart (job 48). The
    /// indicators (job 44) are in ChartIndicatorTests.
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
            saved.Clear();
        }

        [Fact]
        public void CommentsAreNumberedAfterTheLastAndDeletedById()
        {
            if (PenguinApplicationSetting.Instance().Chart == null)
            {
                PenguinApplicationSetting.Instance().Chart = new Penguin.AppCode.Chart.Data.ChartSettings(true);
            }
            ib comments = new ib();
            comments.bir();
            List<CommentSetting> saved = PenguinApplicationSetting.Instance().Chart.CommentSettings;
            saved.Clear();
            CommentSetting first = new CommentSetting(), second = new CommentSetting();
            comments.bik(first);
            comments.bik(second);
            Assert.Equal(1, first.IDComment);
            Assert.Equal(2, second.IDComment);

            comments.bim(null, new List<CommentSetting> { first });
            Assert.Equal(new[] { 2 }, saved.ConvertAll(c => c.IDComment).ToArray());
            comments.bik(new CommentSetting());
            Assert.Equal(3, saved[saved.Count - 1].IDComment);
            saved.Clear();
        }
    }
}
