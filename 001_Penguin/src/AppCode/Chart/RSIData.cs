/*
 * Defines the 15-slot layout of an RSI row: bid, ask and average open, high, low and close fill
 * slots 0 to 11, followed by three indicator values in slots 12 to 14.
 */
namespace Penguin.AppCode.Chart
{
    public class RSIData : cChartCalcData
    {
        public static int MaxRangeValue = 15;

        public static int DateTimeIndex = -1;

        /// <summary>
        /// Static initializers run in text order, so each index is set from the one before it;
        /// DateTimeIndex of -1 puts BidOpenIndex at 0.
        /// </summary>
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

        public static int ShortValueIndex = AverageCloseIndex + 1;
        public static int MidValueIndex = ShortValueIndex + 1;
        public static int LongValueIndex = MidValueIndex + 1;


        public RSIData()
        {
            this.m_arrValue = new double[MaxRangeValue];
        }
        /// <summary>
        /// The scale is fixed at 0 to 100, whatever the settings.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            return new double[] { 0, 100 };
        }
    }
}
