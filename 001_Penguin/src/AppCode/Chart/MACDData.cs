using System.Collections;

namespace Penguin.AppCode.Chart
{
    #region MACDデータ
    /// <summary>
    /// MACDデータ。
    /// </summary>
    public class MACDData : cChartCalcData
    {
        #region 成員
        /// <summary>
        /// 値の数。
        /// </summary>
        public static int MaxRangeValue = 15;

        /// <summary>
        /// 時間の引数。
        /// </summary>
        public static int DateTimeIndex = -1;
        /// <summary>
        /// Bid Openの引数。
        /// </summary>
        public static int BidOpenIndex = DateTimeIndex + 1;
        /// <summary>
        /// Bid Hightの引数。
        /// </summary>
        public static int BidHightIndex = BidOpenIndex + 1;
        /// <summary>
        /// Bid Lowの引数。
        /// </summary>
        public static int BidLowIndex = BidHightIndex + 1;
        /// <summary>
        /// Bid Closeの引数。
        /// </summary>
        public static int BidCloseIndex = BidLowIndex + 1;
        /// <summary>
        /// Ask Openの引数。
        /// </summary>
        public static int AskOpenIndex = BidCloseIndex + 1;
        /// <summary>
        /// Ask Hightの引数。
        /// </summary>
        public static int AskHightIndex = AskOpenIndex + 1;
        /// <summary>
        /// Ask Lowの引数。
        /// </summary>
        public static int AskLowIndex = AskHightIndex + 1;
        /// <summary>
        /// Ask Closeの引数。
        /// </summary>
        public static int AskCloseIndex = AskLowIndex + 1;
        /// <summary>
        /// Average Openの引数。
        /// </summary>
        public static int AverageOpenIndex = AskCloseIndex + 1;
        /// <summary>
        /// Average Hightの引数。
        /// </summary>
        public static int AverageHightIndex = AverageOpenIndex + 1;
        /// <summary>
        /// Average Lowの引数。
        /// </summary>
        public static int AverageLowIndex = AverageHightIndex + 1;
        /// <summary>
        /// Average Closeの引数。
        /// </summary>
        public static int AverageCloseIndex = AverageLowIndex + 1;

        /// <summary>
        /// Signalの引数。
        /// </summary>
        public static int SignalValue = AverageCloseIndex + 1;

        /// <summary>
        /// MACDの引数。
        /// </summary>
        public static int MACDValue = SignalValue + 1;

        /// <summary>
        /// Separationの引数。
        /// </summary>
        public static int SeparationValue = MACDValue + 1;
        #endregion 成員

        #region コンストラクタ
        /// <summary>
        /// 基本のコンストラクタです。
        /// </summary>
        public MACDData() : base()
        {
            // Holds MaxRangeValue (15) slots. The last named index, SeparationValue, is 14, so all
            // named indexes fit.
            m_arrValue = new double[MaxRangeValue];
        }
        #endregion コンストラクタ

        #region 値の範囲を求める
        /// <summary>
        /// 値の範囲を求める
        /// </summary>
        /// <param name="chartSettings">チャートの設定情報</param>
        /// <returns>チャートの最小値と最大値</returns>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Only the signal, MACD and separation values take part in the range. Price and
            // average slots are ignored here.
            double[] arrMACD = { m_arrValue[SignalValue], m_arrValue[MACDValue], m_arrValue[SeparationValue] };

            // The seed starts as the signal value and is then replaced by the first non-NaN of the
            // three. If all three are NaN, NaN is returned for both bounds.
            double min = arrMACD[0];
            double max = arrMACD[0];
            foreach (double v in arrMACD)
            {
                if (double.IsNaN(v) == false)
                {
                    min = v;
                    max = v;
                    break;
                }
            }
            // Toggle i lines up with arrMACD[i]: signal, MACD, separation. A hidden line does not
            // widen the range, but the seed above may still come from a hidden value. NaN values
            // fail both comparisons and are skipped.
            ArrayList arrToggle = chartSettings.m_arrToggles;
            for (int i = 0; i < arrMACD.Length; ++i)
            {
                if ((bool)arrToggle[i])
                {
                    if (min > arrMACD[i])
                    {
                        min = arrMACD[i];
                    }
                    if (max < arrMACD[i])
                    {
                        max = arrMACD[i];
                    }
                }
            }

            return new double[] { min, max };
        }
        #endregion 値の範囲を求める
    }
    #endregion MACDデータ
}
