/*
 * Lays out the value slots of one RCI chart point and fixes its value scale.
 */
namespace Penguin.AppCode.Chart
{
    public class RCIData : cChartCalcData
    {
        public static int MaxRangeValue = 15;
        /// <summary>
        /// The indexes chain from -1, so bid open to average close take slots 0 to 11 and the
        /// short, mid and long values take 12, 13 and 14. The chain works because static
        /// initializers run in the order written. MaxRangeValue, 15, sizes the array and must stay
        /// above LongValueIndex.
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
        public static int ShortValueIndex = AverageCloseIndex + 1;
        public static int MidValueIndex = ShortValueIndex + 1;
        public static int LongValueIndex = MidValueIndex + 1;

        public RCIData()
        {
            m_arrValue = new double[RCIData.MaxRangeValue];
        }

        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // The range is always -120 to 120, whatever the settings.
            return new double[] { -120, 120 };
        }
    }
}
