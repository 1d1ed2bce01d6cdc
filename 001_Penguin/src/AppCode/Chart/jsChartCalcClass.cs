using Penguin.AppCode.Chart.TechChart;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Class names of the calculated chart points (and of the technical Heikin-Ashi calc) that
    /// the chart window and the chart objects switch on with GetType().Name, and the date format
    /// at which a point's date and the cursor date are matched.
    /// </summary>
    public static class jsChartCalcClass
    {
        public const string DATECHART_DATEMODE = "yyyy/MM/dd HH:mm:ss";

        public const string STOCHASTICSLISINGFAST = nameof(StochasticsData);
        public const string RSILISING = nameof(RSIData);
        public const string RODLISING = nameof(RODData);
        public const string PCILISING = nameof(PCIData);
        public const string DMILISING = nameof(DMIData);
        public const string RCILISING = nameof(RCIData);
        public const string ROCLISING = nameof(ROCData);
        public const string MACDLISING = nameof(MACDData);
        public const string WILLIAMSRLISING = nameof(WilliamsRData);
        public const string ULTIMATEOSCILLATORLISING = nameof(UltimateOscillatorData);
        public const string HEIKINASHILISTING = nameof(cChartHeikinAshinCalcData);
        public const string HEIKINASHIRISING = nameof(HeikinTechCalc);
        public const string RVIRISING_FIRST = nameof(RVIData);

        public const string CANDLECALCDATA = nameof(cChartCandleCalcData);
        public const string DLINECALCDATA = nameof(cChartDLineCalcData);
        public const string LINECALCDATA = nameof(cChartLineCalcData);
        public const string HEIKINASHINCALCDATA = nameof(cChartHeikinAshinCalcData);
    }
}
