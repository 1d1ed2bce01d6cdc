using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Penguin.AppCode.Data.Collection;
using Penguin.Core.HTTP;
using Penguin.Data;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Keeps one chart feed (cDataThread) per feed condition, so every chart window of the same
    /// pair, interval and price side shares its data. A feed loads its history from the chart log
    /// request of the trading server and then follows the pushed rates of its pair.
    /// </summary>
    public static class ChartDataManager
    {
        private static readonly Dictionary<ProviderCondition, ChartDataProvider> m_dicProvider = new Dictionary<ProviderCondition, ChartDataProvider>();
        private static readonly object m_Lock = new object();

        /// <summary>
        /// The feed of the condition. A new feed starts loading at once; an existing one is handed
        /// out as it stands.
        /// </summary>
        public static cDataThread CreateChartData(ProviderCondition condition)
        {
            ChartDataProvider provider;
            lock (m_Lock)
            {
                if (m_dicProvider.TryGetValue(condition, out provider))
                {
                    return provider;
                }
                provider = new ChartDataProvider(condition);
                m_dicProvider.Add(condition, provider);
            }
            provider.Start();
            return provider;
        }

        public static void CreateChartDataWithoutReturnValue(ProviderCondition condition)
        {
            CreateChartData(condition);
        }

        public static bool CheckExistProvider(ProviderCondition condition)
        {
            lock (m_Lock)
            {
                return m_dicProvider.ContainsKey(condition);
            }
        }

        /// <summary>
        /// Ends every feed (at logout): they stop following the rates and are forgotten.
        /// </summary>
        public static void Clear()
        {
            lock (m_Lock)
            {
                foreach (ChartDataProvider provider in m_dicProvider.Values)
                {
                    provider.Stop();
                }
                m_dicProvider.Clear();
                m_lstPendingRates.Clear();
            }
        }

        public static void ClearAllChartData()
        {
            Clear();
        }

        private static readonly List<Rate> m_lstPendingRates = new List<Rate>();

        private static List<ChartDataProvider> Providers(bool tick)
        {
            lock (m_Lock)
            {
                List<ChartDataProvider> list = new List<ChartDataProvider>();
                foreach (ChartDataProvider provider in m_dicProvider.Values)
                {
                    if (provider.IsTick == tick) list.Add(provider);
                }
                return list;
            }
        }

        /// <summary>
        /// First step for every pushed rate (Raw.updateRate): tick feeds of the rate's pair add a
        /// tick at once; the rates are kept for UpdateRateForCandleChartData.
        /// </summary>
        public static void UpdateTickChartData(List<Rate> rates)
        {
            if (rates == null) return;
            lock (m_Lock)
            {
                m_lstPendingRates.AddRange(rates);
            }
            foreach (ChartDataProvider provider in Providers(true))
            {
                foreach (Rate rate in rates) provider.ApplyRate(rate.symbolCode, rate.bidRate, rate.askRate, rate.calcTime);
            }
        }

        /// <summary>
        /// Second step: the bar feeds take the rates kept by UpdateTickChartData (high, low and
        /// close of the newest bar, or a new bar), then the kept rates are dropped.
        /// </summary>
        public static void UpdateRateForCandleChartData()
        {
            List<Rate> rates;
            lock (m_Lock)
            {
                rates = new List<Rate>(m_lstPendingRates);
                m_lstPendingRates.Clear();
            }
            foreach (ChartDataProvider provider in Providers(false))
            {
                foreach (Rate rate in rates) provider.ApplyRate(rate.symbolCode, rate.bidRate, rate.askRate, rate.calcTime);
            }
        }
    }

    /// <summary>
    /// One feed: the chart log of its pair and interval (bars newest first in m_arrData), updated
    /// by every pushed rate of the pair. A tick feed keeps one item per rate.
    /// </summary>
    internal class ChartDataProvider : cDataThread
    {
        private const string LOG_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        private readonly ProviderCondition m_Condition;
        private readonly string m_strSymbolCode;
        private bool m_bStarted;

        public ChartDataProvider(ProviderCondition condition)
            : base(condition._strKey, condition._strComCode, condition._strCount, condition._strBid, condition._strAsk, condition._strInterval, condition._iAct)
        {
            m_Condition = condition;
            m_strSymbolCode = FindSymbolCode(condition._strComCode, m_strComCode);
        }

        internal bool IsTick
        {
            get { return m_strInterval == ChartConst.INTERVALCODE_TICK.ToString(); }
        }

        /// <summary>
        /// The pair's symbol code: the code the base class found for the text, or the master pair
        /// whose text matches once the separators are left out (e.g. "USDJPY" for "USD/JPY").
        /// </summary>
        private static string FindSymbolCode(string text, string found)
        {
            if (!string.IsNullOrEmpty(found)) return found;
            if (string.IsNullOrEmpty(text)) return text;
            string key = Letters(text);
            if (CurencyPairs.Instance().Master == null) return text;
            foreach (CURRENCYPAIR cp in CurencyPairs.Instance().Master)
            {
                if (cp.SymbolCode == text || Letters(cp.SymbolText) == key) return cp.SymbolCode;
            }
            return text;
        }

        private static string Letters(string text)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (char.IsLetterOrDigit(c)) b.Append(c);
            }
            return b.ToString();
        }

        public override void Start()
        {
            if (m_bStarted) return;
            m_bStarted = true;
            RefreshData();
        }

        /// <summary>
        /// Asks the server for the feed's bars: the pair, the interval code as chart type, the
        /// bid/ask making type and at most the buffer size. The reply text goes to
        /// ParserSeviceResult; a failed request gives null, which marks the feed as not loaded.
        /// </summary>
        public override string CallWebService()
        {
            ChartLog send = new ChartLog();
            chartDataDtos dto = new chartDataDtos();
            dto.symbolCode = m_strSymbolCode;
            dto.chartType = IsTick ? ChartConst.INTERVALCODE_1M.ToString() : m_strInterval;
            dto.makingType = getchartmakingtype();
            dto.maxCount = CHARTDATAPROVIDER_GET_MAX.ToString();
            send.ChartDataDtos = new List<chartDataDtos> { dto };
            send.SessionId = PDBase.Instance().SessionId;
            PIXAPIResponse response = new PIXAPI().WebMethod(send.ToJson(true), WebAPI.HTTP_REQUEST + WebAPI.UpdateChartLog);
            if (response == null || string.IsNullOrEmpty(response.sRespJson) || response.sCode == "ERR")
            {
                return null;
            }
            return response.sRespJson;
        }

        /// <summary>
        /// Adds the bars of the reply from the oldest to the newest, so m_arrData ends newest
        /// first. Bars are merged into the feed's interval (a 1-hour feed made of minute bars gets
        /// one bar per hour: first open, highest high, lowest low, last close); bars that already
        /// have the interval's length stay as they are. A tick feed takes the close of each bar
        /// as one tick.
        /// </summary>
        public override void ParserSeviceResult(string _strWSREsult)
        {
            ChartLog log = new ChartLog();
            log.ParseJson(_strWSREsult);
            if (log.ChartDtos == null) return;
            lock (this)
            {
                m_arrData.Clear();
                foreach (chartDtos chart in log.ChartDtos)
                {
                    if (chart.chartLogDtos == null) continue;
                    for (int i = chart.chartLogDtos.Count - 1; i >= 0; i--)
                    {
                        chartLogDtos bar = chart.chartLogDtos[i];
                        DateTime time = DateTime.ParseExact(bar.logTime, LOG_TIME_FORMAT, CultureInfo.InvariantCulture);
                        if (IsTick)
                        {
                            AddTick(time, bar.bidClosePrice, bar.askClosePrice);
                            continue;
                        }
                        double[] v = new double[8];
                        string[] prices = { bar.bidOpenPrice, bar.bidHighPrice, bar.bidLowPrice, bar.bidClosePrice,
                                            bar.askOpenPrice, bar.askHighPrice, bar.askLowPrice, bar.askClosePrice };
                        for (int k = 0; k < 8; k++) v[k] = double.Parse(prices[k], CultureInfo.InvariantCulture);
                        MergeBar(BarStart(time), v);
                    }
                }
            }
        }

        /// <summary>
        /// Start of the bar that holds the time: the day, the week (from Sunday) or the month for
        /// those intervals, otherwise the multiple of the bar length since midnight.
        /// </summary>
        internal DateTime BarStart(DateTime time)
        {
            TimeSpan length = BarLength;
            if (length >= TimeSpan.FromDays(28)) return new DateTime(time.Year, time.Month, 1);
            if (length >= TimeSpan.FromDays(7)) return time.Date.AddDays(-(int)time.DayOfWeek);
            if (length >= TimeSpan.FromDays(1)) return time.Date;
            if (length <= TimeSpan.Zero) return time;
            long ticks = time.TimeOfDay.Ticks;
            return time.Date.AddTicks(ticks - ticks % length.Ticks);
        }

        /// <summary>
        /// Puts one bid/ask OHLC (v: bid open, high, low, close, ask open, high, low, close) into
        /// the bar starting at start: merged into the newest bar when it has that start, else
        /// added as the new newest bar. Older starts are left out.
        /// </summary>
        private void MergeBar(DateTime start, double[] v)
        {
            if (m_arrData.Count > 0)
            {
                cChartData head = (cChartData)m_arrData[0];
                if (head.m_Date == start)
                {
                    double[] h = head.m_arrValue;
                    h[1] = Math.Max(h[1], v[1]); h[2] = Math.Min(h[2], v[2]); h[3] = v[3];
                    h[5] = Math.Max(h[5], v[5]); h[6] = Math.Min(h[6], v[6]); h[7] = v[7];
                    head.AdjustData();
                    return;
                }
                if (head.m_Date > start) return;
            }
            string[] text = new string[9];
            text[0] = start.ToString(LOG_TIME_FORMAT, CultureInfo.InvariantCulture);
            for (int k = 0; k < 8; k++) text[k + 1] = v[k].ToString("R", CultureInfo.InvariantCulture);
            AddItem(new cCandleChartData(string.Join(",", text), LOG_TIME_FORMAT));
        }

        private void AddTick(DateTime time, string bid, string ask)
        {
            cTickChartData item = new cTickChartData(time.ToString(LOG_TIME_FORMAT, CultureInfo.InvariantCulture) + "," + bid + "," + ask, LOG_TIME_FORMAT);
            item.m_iAct = m_Condition._iAct;
            item.AdjustData();
            if (m_arrData.Count >= CHARTDATAPROVIDER_MAX_BUFFER) m_arrData.RemoveAt(m_arrData.Count - 1);
            m_arrData.Insert(0, item);
        }

        /// <summary>
        /// A pushed rate (ChartDataManager.UpdateTickChartData / UpdateRateForCandleChartData): if it
        /// is of the feed's pair, a tick feed adds it; a bar feed moves the newest bar's high, low
        /// and close, or opens the next bar when the rate's time has passed the end of the newest
        /// bar. Rates that arrive while the history is loading are left out (the history holds them).
        /// </summary>
        internal void ApplyRate(string symbolCode, string bidText, string askText, string calcTime)
        {
            if (m_bExit || State != CommonValue.RefreshDataStateEnum.INACTIVE || symbolCode != m_strSymbolCode) return;
            double bid, ask;
            if (!double.TryParse(bidText, NumberStyles.Float, CultureInfo.InvariantCulture, out bid)
                || !double.TryParse(askText, NumberStyles.Float, CultureInfo.InvariantCulture, out ask)) return;
            DateTime time;
            if (!DateTime.TryParseExact(calcTime, new[] { "yyyy/MM/dd HH:mm:ss.fff", LOG_TIME_FORMAT }, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                time = DateTime.Now;
            }
            lock (this)
            {
                if (IsTick)
                {
                    AddTick(time, bidText, askText);
                }
                else
                {
                    MergeBar(BarStart(time), new[] { bid, bid, bid, bid, ask, ask, ask, ask });
                }
            }
            FireEvent();
        }
    }
}
