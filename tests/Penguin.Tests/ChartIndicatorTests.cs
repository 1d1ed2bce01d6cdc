using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.TechChart;
using Penguin.AppCode.Data.Collection;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// Each technical indicator of the chart computed by its AppCode/Chart class on one
    /// small hand-made series of 12 bars, checked against values worked out by hand from the
    /// indicator's rule. The bars, oldest to newest, close at 100 102 101 104 103 106 108 107
    /// 110 109 112 111; each opens at the previous close (the first at 99), its high is 1 above
    /// the higher of open and close and its low 1 below the lower. Like the chart's feeds, the
    /// list is newest first: index 0 is the bar that closes at 111 (O 112 H 113 L 110).
    /// </summary>
    public class ChartIndicatorTests
    {
        private const double Eps = 1e-9;
        private static readonly double[] ClosesOldestFirst = { 100, 102, 101, 104, 103, 106, 108, 107, 110, 109, 112, 111 };

        /// <summary>The 12 bars, newest first, as the chart log gives them (bid prices; ask 0.02 above).</summary>
        internal static ArrayList Bars()
        {
            ArrayList bars = new ArrayList();
            DateTime time = new DateTime(2024, 1, 1, 9, 0, 0);
            double open = 99;
            foreach (double close in ClosesOldestFirst)
            {
                double high = Math.Max(open, close) + 1, low = Math.Min(open, close) - 1;
                string line = string.Join(",", time.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                    N(open), N(high), N(low), N(close), N(open + 0.02), N(high + 0.02), N(low + 0.02), N(close + 0.02));
                cCandleChartData bar = new cCandleChartData(line, "yyyy/MM/dd HH:mm:ss");
                bar.m_iAct = 0;
                bar.AdjustData();
                bars.Insert(0, bar);
                open = close;
                time = time.AddMinutes(5);
            }
            return bars;
        }

        private static string N(double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        private static cChartSetting Params(params double[] values)
        {
            cChartSetting setting = new cChartSetting(null);
            foreach (double v in values) setting.m_arrParams.Add(v);
            return setting;
        }

        private static double V(cChartCalc calc, int bar, int index)
        {
            return ((cChartCalcData)calc.m_arrChartCalcData[bar]).m_arrValue[index];
        }

        private static cChartCalc Run(cChartCalc calc)
        {
            Assert.True(calc.Calc());
            return calc;
        }

        [Fact]
        public void SimpleMovingAverage()
        {
            cCharttdSettingSimple setting = new cCharttdSettingSimple { ParamShortTerm = 3, ParamMidTerm = 5 };
            setting.transferData(setting);
            cChartCalc calc = Run(new SMACalc(Bars(), setting, null, "USDJPY", "5"));
            // (111 + 112 + 109) / 3 and (112 + 109 + 110) / 3; the 5-bar average is 549 / 5.
            Assert.Equal(332.0 / 3, V(calc, 0, SMAData.SMADATA_SHORT_POINTS_INDEX), 9);
            Assert.Equal(331.0 / 3, V(calc, 1, SMAData.SMADATA_SHORT_POINTS_INDEX), 9);
            Assert.Equal(109.8, V(calc, 0, SMAData.SMADATA_MID_POINTS_INDEX), 9);
            Assert.True(double.IsNaN(V(calc, 10, SMAData.SMADATA_SHORT_POINTS_INDEX)));
        }

        [Fact]
        public void ExponentialMovingAverage()
        {
            cChartCalc calc = Run(new EMACalc(Bars(), Params(3, 5, 8), null, "USDJPY", "5"));
            // Seeded with the average of the 3 oldest closes (101), then e = e + (close - e) / 2.
            Assert.Equal(101.0, V(calc, 9, EMAData.EMADATA_SHORT_POINTS_INDEX), 9);
            Assert.Equal(110.662109375, V(calc, 0, EMAData.EMADATA_SHORT_POINTS_INDEX), 9);
            Assert.Equal(109.75903063557385, V(calc, 0, EMAData.EMADATA_MID_POINTS_INDEX), 9);
            Assert.True(double.IsNaN(V(calc, 10, EMAData.EMADATA_SHORT_POINTS_INDEX)));
        }

        [Fact]
        public void ANullBarIsKeptAsAGap()
        {
            // A feed may hold an empty (null) bar; each indicator keeps it as an empty entry.
            cCharttdSettingSimple sma = new cCharttdSettingSimple();
            sma.transferData(sma);
            Func<ArrayList, cChartCalc>[] indicators =
            {
                bars => new SMACalc(bars, sma, null, "USDJPY", "5"),
                bars => new EMACalc(bars, Params(3, 5, 8), null, "USDJPY", "5"),
                bars => new MACDCalc(bars, Params(3, 5, 2), null, "USDJPY", "5"),
                bars => new RSICalc(bars, Params(3, 4, 5), null, "USDJPY", "5"),
                bars => new RCICalc(bars, Params(5, 6, 7), null, "USDJPY", "5"),
                bars => new ParabolicCalc(bars, Params(0.02, 0.2, 0.02), null, "USDJPY", "5"),
                bars => new EnvelopeCalc(bars, Params(5, 1, 2, 3, 4, 5, 6, 7, 8), null, "USDJPY", "5"),
                bars => new HLBandDataCalc(bars, Params(4, 4), null, "USDJPY", "5"),
                bars => new GMMACalc(bars, Params(3, 5, 8, 10, 12, 15, 30, 35, 40, 45, 50, 60), null, "USDJPY", "5"),
                bars => new RODCalc(bars, Params(5, 6, 7), null, "USDJPY", "5"),
                bars => new PCICalc(bars, Params(3, 2, 2), null, "USDJPY", "5"),
            };
            foreach (Func<ArrayList, cChartCalc> indicator in indicators)
            {
                ArrayList bars = Bars();
                bars[0] = null;
                cChartCalc calc = Run(indicator(bars));
                Assert.Null(calc.m_arrChartCalcData[0]);
                Assert.NotNull(calc.m_arrChartCalcData[1]);
            }
        }

        [Fact]
        public void BollingerBands()
        {
            cChartSetting setting = Params(5, 1, 2, 3);
            setting.m_arrToggles.AddRange(new object[] { true, true, true, true, false });
            cChartCalc calc = Run(new BollingerCalc(Bars(), setting, null, "USDJPY", "5"));
            // Mean 109.8 of 111 112 109 110 107; sample deviation sqrt(14.8 / 4).
            double sigma = Math.Sqrt(14.8 / 4);
            Assert.Equal(109.8, V(calc, 0, BollingerData.StandardValueIndex), 9);
            Assert.Equal(109.8 + sigma, V(calc, 0, BollingerData.PreA1ValueIndex), 9);
            Assert.Equal(109.8 - 2 * sigma, V(calc, 0, BollingerData.PreB2ValueIndex), 9);
        }

        [Fact]
        public void SuperBollinger()
        {
            cChartCalc calc = Run(new SuperBollingerCalc(Bars(), Params(5, 3), null, "USDJPY", "5"));
            double sigma = Math.Sqrt(14.8 / 4);
            Assert.Equal(109.8, V(calc, 0, SuperBollingerData.StandardValueIndex), 9);
            Assert.Equal(109.8 + 3 * sigma, V(calc, 0, SuperBollingerData.CUpValueIndex), 9);
            // The lagging span puts each close 3 - 1 bars back: bar 2 shows the newest close.
            Assert.Equal(111.0, V(calc, 2, SuperBollingerData.ChikouSpanValueIndex), 9);
            Assert.Equal(112.0, V(calc, 3, SuperBollingerData.ChikouSpanValueIndex), 9);
        }

        [Fact]
        public void Ichimoku()
        {
            // Standard 4, turning 2, leading span 1 shifted 3 - 1 bars ahead, span 2 over 5, lagging 3.
            cChartCalc calc = Run(new IchimokuCalc(Bars(), Params(4, 2, 3, 5, 3), null, "USDJPY", "5"));
            // Two future slots come first, so the newest bar is item 2.
            Assert.Equal((113 + 106) / 2.0, V(calc, 2, IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX), 9);
            Assert.Equal((113 + 108) / 2.0, V(calc, 2, IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX), 9);
            Assert.Equal(110.0, V(calc, 0, IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX), 9);
            Assert.Equal(109.5, V(calc, 0, IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX), 9);
            Assert.Equal(111.0, V(calc, 4, IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX), 9);
        }

        [Fact]
        public void IchimokuRangeLeavesOutHiddenLines()
        {
            // Only the turning line and the lagging span are shown; the hidden standard line (108
            // on item 4) does not widen the range of turning 108.5 and lagging 111.
            cChartSetting setting = Params(4, 2, 3, 5, 3);
            setting.m_arrToggles.AddRange(new object[] { false, true, false, false, true });
            cChartCalc calc = Run(new IchimokuCalc(Bars(), setting, null, "USDJPY", "5"));
            double[] range = ((cChartCalcData)calc.m_arrChartCalcData[4]).GetValueMinMax(setting);
            Assert.Equal(108.5, range[0], 9);
            Assert.Equal(111.0, range[1], 9);
        }

        [Fact]
        public void SpanModel()
        {
            // Turning (and the shift) 2, span 2 over 5, standard (and lagging) 4; spans are not shifted.
            cChartCalc calc = Run(new SpanModelCalc(Bars(), Params(2, 5, 4), null, "USDJPY", "5"));
            Assert.Equal(109.5, V(calc, 1, SpanModelData.StandardPointsIndex), 9);
            Assert.Equal(110.5, V(calc, 1, SpanModelData.TurningPointsIndex), 9);
            Assert.Equal(110.0, V(calc, 1, SpanModelData.FirstPrecedingPointsIndex), 9);
            Assert.Equal(109.5, V(calc, 1, SpanModelData.SecondPrecedingPointsIndex), 9);
            Assert.Equal(111.0, V(calc, 4, SpanModelData.DelayPointsIndex), 9);
        }

        [Fact]
        public void Macd()
        {
            cChartCalc calc = Run(new MACDCalc(Bars(), Params(3, 5, 2), null, "USDJPY", "5"));
            // EMA(3) - EMA(5) of the closes, shown times 100; the signal is its EMA(2), seeded with
            // the average of its first two values; the histogram is MACD - signal.
            Assert.Equal(90.30787394261779, V(calc, 0, MACDData.MACDValue), 9);
            Assert.Equal(97.87397833790799, V(calc, 0, MACDData.SignalValue), 9);
            Assert.Equal(-7.566104395290196, V(calc, 0, MACDData.SeparationValue), 9);
        }

        [Fact]
        public void Rsi()
        {
            cChartCalc calc = Run(new RSICalc(Bars(), Params(3, 4, 5), null, "USDJPY", "5"));
            // First value from the 3 oldest changes (+2 -1 +3 → 5/6 of 6 = 83.33...), then
            // Wilder's smoothing up = (up * 2 + gain) / 3.
            Assert.Equal(250.0 / 3, V(calc, 8, RSIData.ShortValueIndex), 9);
            Assert.Equal(67.48710936387204, V(calc, 0, RSIData.ShortValueIndex), 9);
            Assert.True(double.IsNaN(V(calc, 9, RSIData.ShortValueIndex)));
        }

        [Fact]
        public void Rci()
        {
            cChartCalc calc = Run(new RCICalc(Bars(), Params(5, 6, 7), null, "USDJPY", "5"));
            // Price ranks 2 1 4 3 5 against time ranks 1..5: sum d² = 4, 1 - 6 * 4 / 120.
            Assert.Equal(80.0, V(calc, 0, RCIData.ShortValueIndex), 9);
            Assert.True(double.IsNaN(V(calc, 8, RCIData.ShortValueIndex)));
        }

        [Fact]
        public void Dmi()
        {
            cChartCalc calc = Run(new DMICalc(Bars(), Params(3, 3, 3, 3, 2), null, "USDJPY", "5"));
            // Every bar's +DM is 0 or 2 and its -DM 0; TR and +DM smoothed by (m * 2 + x) / 3.
            Assert.Equal(22.210584269964684, V(calc, 0, DMIData.PdiValue), 9);
            Assert.Equal(0.0, V(calc, 0, DMIData.MdiValue), 9);
            Assert.Equal(100.0, V(calc, 0, DMIData.AdxValue), 9);
            Assert.Equal(100.0, V(calc, 0, DMIData.AdxrValue), 9);
        }

        [Fact]
        public void Stochastics()
        {
            cChartCalc calc = Run(new StochasticsCalc(Bars(), Params(4, 3, 2), null, "USDJPY", "5"));
            // %K: (111 - 106) / (113 - 106); %D: summed over 3 bars (15 / 20); slow %D: average of 2 %D.
            Assert.Equal(500.0 / 7, V(calc, 0, StochasticsData.KValueIndex), 9);
            Assert.Equal(75.0, V(calc, 0, StochasticsData.DValueIndex), 9);
            Assert.Equal(78.4090909090909, V(calc, 0, StochasticsData.SlowDValueIndex), 9);
        }

        [Fact]
        public void StochasticsWithAMissingBar()
        {
            ArrayList bars = Bars();
            bars[5] = null;
            cChartCalc calc = Run(new StochasticsCalc(bars, Params(4, 3, 2), null, "USDJPY", "5"));
            // The newest %K window (bars 0 to 3) does not reach the missing bar.
            Assert.Equal(500.0 / 7, V(calc, 0, StochasticsData.KValueIndex), 9);
        }

        [Fact]
        public void ParabolicSar()
        {
            cChartCalc calc = Run(new ParabolicCalc(Bars(), Params(0.02, 0.2, 0.02), null, "USDJPY", "5"));
            // The 4 oldest bars set the start (rising: close 104 above their mean 101.75, low 98,
            // high 105); the next SAR is 98 + 0.02 * (105 - 98), a buy value.
            Assert.Equal(98.14, V(calc, 7, ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX), 9);
            Assert.True(double.IsNaN(V(calc, 7, ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX)));
            Assert.True(double.IsNaN(V(calc, 8, ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX)));
        }

        [Fact]
        public void Envelope()
        {
            cChartCalc calc = Run(new EnvelopeCalc(Bars(), Params(5, 1, 2, 3, 4, 5, 6, 7, 8), null, "USDJPY", "5"));
            Assert.Equal(109.8, V(calc, 0, EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX), 9);
            Assert.Equal(109.8 * 1.01, V(calc, 0, EnvelopeData.ENVELOPE_PREAUP_VALUE_INDEX), 9);
            Assert.Equal(109.8 * 0.98, V(calc, 0, EnvelopeData.ENVELOPE_PREBDOWN_VALUE_INDEX), 9);
        }

        [Fact]
        public void HighLowBand()
        {
            cChartCalc calc = Run(new HLBandDataCalc(Bars(), Params(4, 4), null, "USDJPY", "5"));
            // The 4 bars before the newest: highs 113 111 111 109, lows 108 108 106 106.
            Assert.Equal(113.0, V(calc, 0, HLBandData.HLBANDDATA_HBAND_INDEX), 9);
            Assert.Equal(106.0, V(calc, 0, HLBandData.HLBANDDATA_LBAND_INDEX), 9);
            Assert.Equal(109.5, V(calc, 0, HLBandData.HLBANDDATA_INTERBAND_INDEX), 9);
        }

        [Fact]
        public void Gmma()
        {
            cChartCalc calc = Run(new GMMACalc(Bars(), Params(3, 5, 8, 10, 12, 15, 30, 35, 40, 45, 50, 60), null, "USDJPY", "5"));
            Assert.Equal(110.662109375, V(calc, 0, GMMAData.GMMADATA_S1_POINTS_INDEX), 9);
            Assert.Equal(109.75903063557385, V(calc, 0, GMMAData.GMMADATA_S2_POINTS_INDEX), 9);
            // A period longer than the series leaves the line empty.
            Assert.True(double.IsNaN(V(calc, 0, GMMAData.GMMADATA_L1_POINTS_INDEX)));
        }

        [Fact]
        public void HeikinAshi()
        {
            cChartCalc calc = Run(new HeikinTechCalc(Bars(), Params(), null, "USDJPY", "5"));
            // The second-oldest bar opens at the oldest bar's OHLC mean (99.5) and closes at its
            // own (101); later opens are the mean of the previous open and close, cut to 4 decimals.
            cChartCalcData second = (cChartCalcData)calc.m_arrChartCalcData[10];
            Assert.Equal(99.5, second.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], 9);
            Assert.Equal(101.0, second.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], 9);
            cChartCalcData newest = (cChartCalcData)calc.m_arrChartCalcData[0];
            Assert.Equal(109.4858, newest.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], 9);
            Assert.Equal(111.5, newest.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], 9);
            Assert.Null(calc.m_arrChartCalcData[11]);
        }

        [Fact]
        public void RateOfChange()
        {
            cChartCalc calc = Run(new ROCCalc(Bars(), Params(3, 4, 5), null, "USDJPY", "5"));
            // 111 / 109 * 100 and 112 / 110 * 100, to 4 decimals.
            Assert.Equal(101.8349, V(calc, 0, ROCData.ShortPointsIndex), 9);
            Assert.Equal(101.8182, V(calc, 1, ROCData.ShortPointsIndex), 9);
        }

        [Fact]
        public void RateOfDeviation()
        {
            cChartCalc calc = Run(new RODCalc(Bars(), Params(5, 6, 7), null, "USDJPY", "5"));
            // 111 against the 5-bar mean 109.8: 1 + 1.2 / 109.8, to 4 decimals.
            Assert.Equal(1.0109, V(calc, 0, RODData.ShortValueIndex), 9);
        }

        [Fact]
        public void PsychologicalLine()
        {
            cChartCalc calc = Run(new PCICalc(Bars(), Params(3, 2, 2), null, "USDJPY", "5"));
            // Of the last 3 changes (-1 +3 -1) one is a rise; one bar earlier two of three are.
            Assert.Equal(100.0 / 3, V(calc, 0, PCIData.PointsIndex), 9);
            Assert.Equal(200.0 / 3, V(calc, 1, PCIData.PointsIndex), 9);
            Assert.Equal(50.0, V(calc, 0, PCIData.PercentPointsIndex), 9);
        }

        [Fact]
        public void Rvi()
        {
            cChartCalc calc = Run(new RVICalc(Bars(), Params(3), null, "USDJPY", "5"));
            // Weighted (1 2 2 1) close - open over weighted high - low, summed over 3 bars, then
            // its weighted signal; both to 3 decimals.
            Assert.Equal(0.239, V(calc, 0, RVIData.PointsIndex), 9);
            Assert.Equal(0.285, V(calc, 0, RVIData.SignalPointsIndex), 9);
        }

        [Fact]
        public void WilliamsPercentR()
        {
            cChartCalc calc = Run(new WilliamsRCalc(Bars(), Params(4, 5, 6), null, "USDJPY", "5"));
            // (113 - 111) * 100 / (113 - 106) and (113 - 112) * 100 / (113 - 106).
            Assert.Equal(200.0 / 7, V(calc, 0, WilliamsRData.ShortValueIndex), 9);
            Assert.Equal(100.0 / 7, V(calc, 1, WilliamsRData.ShortValueIndex), 9);
        }

        [Fact]
        public void UltimateOscillator()
        {
            cChartCalc calc = Run(new UltimateOscillatorCalc(Bars(), Params(2, 3, 4), null, "USDJPY", "5"));
            // Buying pressure close - min(low, prior close) over true range, averaged 4:2:1.
            Assert.Equal(60.22727272727273, V(calc, 0, UltimateOscillatorData.UosiValueIndex), 9);
            Assert.Equal(64.42307692307693, V(calc, 1, UltimateOscillatorData.UosiValueIndex), 9);
        }
    }
}
