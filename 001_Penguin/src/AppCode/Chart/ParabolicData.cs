using System;
using System.Collections;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// パラボリックのデータ
    /// </summary>
	class ParabolicData : cChartCalcData
    {
        /// <summary>
        /// PARABOLICDATA の最大値
        /// </summary>
        public static int PARABOLICDATA_MAX_RANGE_VALUE = 14;

        /// <summary>
        /// PARABOLICDATA の時間
        /// </summary>
        public static int PARABOLICDATA_DATETIME_INDEX = -1;
        /// <summary>
        /// BIDOPEN
        /// </summary>
        public static int PARABOLICDATA_BIDOPEN_INDEX = PARABOLICDATA_DATETIME_INDEX + 1;
        /// <summary>
        /// BIDHIGHT
        /// </summary>
        public static int PARABOLICDATA_BIDHIGHT_INDEX = PARABOLICDATA_BIDOPEN_INDEX + 1;
        /// <summary>
        /// BIDLOW
        /// </summary>
        public static int PARABOLICDATA_BIDLOW_INDEX = PARABOLICDATA_BIDHIGHT_INDEX + 1;
        /// <summary>
        /// BIDCLOSE
        /// </summary>
        public static int PARABOLICDATA_BIDCLOSE_INDEX = PARABOLICDATA_BIDLOW_INDEX + 1;
        /// <summary>
        /// ASKOPEN
        /// </summary>
        public static int PARABOLICDATA_ASKOPEN_INDEX = PARABOLICDATA_BIDCLOSE_INDEX + 1;
        /// <summary>
        /// ASKHIGHT
        /// </summary>
        public static int PARABOLICDATA_ASKHIGHT_INDEX = PARABOLICDATA_ASKOPEN_INDEX + 1;
        /// <summary>
        /// ASKLOW
        /// </summary>
        public static int PARABOLICDATA_ASKLOW_INDEX = PARABOLICDATA_ASKHIGHT_INDEX + 1;
        /// <summary>
        /// ASKCLOSE
        /// </summary>
        public static int PARABOLICDATA_ASKCLOSE_INDEX = PARABOLICDATA_ASKLOW_INDEX + 1;
        /// <summary>
        /// 仲値Open
        /// </summary>
        public static int PARABOLICDATA_AVERAGE_OPEN_INDEX = PARABOLICDATA_ASKCLOSE_INDEX + 1;
        /// <summary>
        /// 仲値High
        /// </summary>
        public static int PARABOLICDATA_AVERAGE_HIGHT_INDEX = PARABOLICDATA_AVERAGE_OPEN_INDEX + 1;
        /// <summary>
        /// 仲値Low
        /// </summary>
        public static int PARABOLICDATA_AVERAGE_LOW_INDEX = PARABOLICDATA_AVERAGE_HIGHT_INDEX + 1;
        /// <summary>
        /// 仲値Close
        /// </summary>
        public static int PARABOLICDATA_AVERAGE_CLOSE_INDEX = PARABOLICDATA_AVERAGE_LOW_INDEX + 1;
        /// <summary>
        /// 買いシグナル
        /// </summary>
        public static int PARABOLICDATA_BUY_VALUE_INDEX = PARABOLICDATA_AVERAGE_CLOSE_INDEX + 1;
        /// <summary>
        /// 売りシグナル
        /// </summary>
        public static int PARABOLICDATA_SELL_VALUE_INDEX = PARABOLICDATA_BUY_VALUE_INDEX + 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParabolicData()
            : base()
        {
            // Slots run from BIDOPEN (0) to SELL (13), so 14 entries; the date is held in m_Date,
            // not in the array, which is why its index is -1.
            m_arrValue = new double[PARABOLICDATA_MAX_RANGE_VALUE];
        }

        /// <summary>
        /// 最大値、最小値を返します。
        /// </summary>
        /// <param name="chartSettings">chartSettings</param>
        /// <returns>最大値、最小値</returns>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Only the two signal slots set the vertical range; price slots are ignored here.
            double[] arrPara = new double[2];
            arrPara[0] = this.m_arrValue[PARABOLICDATA_BUY_VALUE_INDEX];
            arrPara[1] = this.m_arrValue[PARABOLICDATA_SELL_VALUE_INDEX];

            // Both bounds start as NaN and are set only from lines that are switched on. When
            // no such line has a value the result stays NaN.
            double dMin = double.NaN;
            double dMax = double.NaN;

            ArrayList arrToggles = chartSettings.m_arrToggles;
            for (int i = 0; i < arrPara.Length; i++)
            {
                bool bDisplay = false;
                // Toggle 0 governs the buy line and toggle 1 the sell line; a hidden line does not
                // widen the range.
                if ((bool)arrToggles[i])
                {
                    bDisplay = true;
                }
                if (bDisplay)
                {
                    // A NaN signal never replaces a number already taken.
                    if (Double.IsNaN(dMin) || dMin > arrPara[i])
                    {
                        dMin = arrPara[i];
                    }
                    if (Double.IsNaN(dMax) || dMax < arrPara[i])
                    {
                        dMax = arrPara[i];
                    }
                }
            }

            return new double[] { dMin, dMax };
        }
    }
}
