namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// The price-chart indicators by their index in the chart window's _showStd/_stdChartCalc
    /// arrays (CommonValue.StandardChartEnum), as int constants for switch statements.
    /// </summary>
    public static class TradeStdIndicators
    {
        public const int SMA = (int)CommonValue.StandardChartEnum.SMA;
        public const int EMA = (int)CommonValue.StandardChartEnum.EMA;
        public const int ICHIMOKU = (int)CommonValue.StandardChartEnum.IchimokuKinkohyo;
        public const int BOL = (int)CommonValue.StandardChartEnum.BollingerBand;
        public const int PABOLICSAR = (int)CommonValue.StandardChartEnum.Parabolic;
        public const int ENV = (int)CommonValue.StandardChartEnum.Evelope;
        public const int GMMA = (int)CommonValue.StandardChartEnum.GMMA;
        public const int SPANMODEL = (int)CommonValue.StandardChartEnum.SpanModel;
        public const int SB = (int)CommonValue.StandardChartEnum.SuperBollinger;
        public const int HLBAND = (int)CommonValue.StandardChartEnum.HLBand;
    }
}
