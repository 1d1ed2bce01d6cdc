/*
 * Defines the per-bar record that DMICalc produces: sixteen doubles laid out as bid, ask and
 * average open/high/low/close, followed by +DI, -DI, ADX and ADXR. It reports a fixed value range
 * for scaling.
 */
namespace Penguin.AppCode.Chart
{
    public class DMIData : cChartCalcData
    {
        /// <summary>
        /// Must equal the number of slots below. The last index, AdxrValue, is 15, so 16 slots are
        /// needed.
        /// </summary>
        public static int MaxRangeValue = 16;
        /// <summary>
        /// Set to -1 so the first price field, BidOpenIndex, lands at slot 0. The date is kept in
        /// m_Date, not in the array.
        /// </summary>
        public static int DateTimeIndex = -1;

        public static int BidOpenIndex = DateTimeIndex + 1;
        public static int BidHightIndex = BidOpenIndex + 1;
        public static int BidLowIndex = BidHightIndex + 1;
        public static int BidCloseIndex = BidLowIndex + 1;

        public static int AskOpenIndex = BidCloseIndex + 1;
        public static int AskHightIndex = AskOpenIndex + 1;
        public static int AskLowIndex = AskHightIndex + 1;
        public static int AskCloseIndex = AskLowIndex + 1;

        public static int AverageOpenIndex = AskCloseIndex + 1;
        public static int AverageHightIndex = AverageOpenIndex + 1;
        public static int AverageLowIndex = AverageHightIndex + 1;
        public static int AverageCloseIndex = AverageLowIndex + 1;

        /// <summary>
        /// Indicator slots 12 to 15 follow the twelve price fields.
        /// </summary>
        public static int PdiValue = AverageCloseIndex + 1;
        public static int MdiValue = PdiValue + 1;

        public static int AdxValue = MdiValue + 1;
        public static int AdxrValue = AdxValue + 1;

        public DMIData() : base()
        {
            m_arrValue = new double[MaxRangeValue];
        }

        /// <summary>
        /// Always returns -10 to 110, which brackets the 0 to 100 range of DI and DX with 10 to
        /// spare on each side.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            return new double[] { -10, 110 };
        }
    }
}
