/*
 * Defines the value layout of one stochastics row: named slot indexes into m_arrValue, an array of
 * the matching length, and a fixed 0 to 100 value range.
 */
#region using
using System.Resources;
using System.Drawing.Drawing2D;
#endregion

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// 計算データの設定データ
    /// </summary>
    public class StochasticsData : cChartCalcData
    {
        #region フィールド
        /// <summary>
        /// Array length: one more than the last index, SlowDValueIndex, which is 20.
        /// </summary>
        public static int MaxRangeValue = 21;

        /// <summary>
        /// Each index is the previous one plus one, starting at -1, so BidOpenIndex is 0 and
        /// AverageCloseIndex is 11. Reordering or inserting a line shifts every later slot, and
        /// MaxRangeValue would need to change with it.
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
        /// The stochastics values take slots 12 to 20, after the twelve price slots.
        /// </summary>
        public static int MinlowIndex = AverageCloseIndex + 1;
        public static int CloseMinLowSubIndex = MinlowIndex + 1;
        public static int MaxHighIndex = CloseMinLowSubIndex + 1;
        public static int MaxHighMinLowSubIndex = MaxHighIndex + 1;
        public static int KValueIndex = MaxHighMinLowSubIndex + 1;
        public static int SumCloseMinLowSubIndex = KValueIndex + 1;
        public static int SumMaxHighMinLowSubIndex = SumCloseMinLowSubIndex + 1;
        public static int DValueIndex = SumMaxHighMinLowSubIndex + 1;
        public static int SlowDValueIndex = DValueIndex + 1;



        #endregion

        #region コンストラクタ
        public StochasticsData()
        {
            m_arrValue = new double[MaxRangeValue];
        }
        #endregion
        #region メソッド
        /// <summary>
        /// The settings are ignored and the range is always 0 to 100, so the vertical scale never
        /// follows the data.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)

        {
            double[] dRet = { 0, 100 };
            return dRet;
        }
        #endregion
    }
}
