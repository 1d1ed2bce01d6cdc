/*
 * Holds one record of bid, ask and average open/high/low/close prices plus seven band values in a
 * fixed-size double array, and reports the vertical range of the band values whose toggles are on.
 * The static indexes are chained, so each slot sits one past the previous: bid prices take 0 to 3,
 * ask 4 to 7, averages 8 to 11, the standard value 12 and the six Pre values 13 to 18. That is why
 * MaxRangeValue is 19.
 */
using Penguin.AppCode.Chart;

namespace Penguin.AppCode.Chart
{
    internal class BollingerData : cChartCalcData
    {
        public static int MaxRangeValue = 19;
        /// <summary>
        /// At -1 the date/time gets no slot in m_arrValue; it only anchors the chain so
        /// BidOpenIndex lands on 0.
        /// </summary>
        public static int DateTimeIndex = -1;
        public static int BidOpenIndex = BollingerData.DateTimeIndex + 1;
        public static int BidHightIndex = BollingerData.BidOpenIndex + 1;
        public static int BidLowIndex = BollingerData.BidHightIndex + 1;
        public static int BidCloseIndex = BollingerData.BidLowIndex + 1;
        public static int AskOpenIndex = BollingerData.BidCloseIndex + 1;
        public static int AskHightIndex = BollingerData.AskOpenIndex + 1;
        public static int AskLowIndex = BollingerData.AskHightIndex + 1;
        public static int AskCloseIndex = BollingerData.AskLowIndex + 1;
        public static int AverageOpenIndex = BollingerData.AskCloseIndex + 1;
        public static int AverageHightIndex = BollingerData.AverageOpenIndex + 1;
        public static int AverageLowIndex = BollingerData.AverageHightIndex + 1;
        public static int AverageCloseIndex = BollingerData.AverageLowIndex + 1;
        public static int StandardValueIndex = BollingerData.AverageCloseIndex + 1;
        public static int PreA1ValueIndex = BollingerData.StandardValueIndex + 1;
        public static int PreA2ValueIndex = BollingerData.PreA1ValueIndex + 1;
        public static int PreB1ValueIndex = BollingerData.PreA2ValueIndex + 1;
        public static int PreB2ValueIndex = BollingerData.PreB1ValueIndex + 1;
        public static int PreC1ValueIndex = BollingerData.PreB2ValueIndex + 1;
        public static int PreC2ValueIndex = BollingerData.PreC1ValueIndex + 1;
        public BollingerData()
        {
            this.m_arrValue = new double[BollingerData.MaxRangeValue];
        }

        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            double[] array = new double[]
            {
                this.m_arrValue[BollingerData.StandardValueIndex],
                this.m_arrValue[BollingerData.PreA1ValueIndex],
                this.m_arrValue[BollingerData.PreA2ValueIndex],
                this.m_arrValue[BollingerData.PreB1ValueIndex],
                this.m_arrValue[BollingerData.PreB2ValueIndex],
                this.m_arrValue[BollingerData.PreC1ValueIndex],
                this.m_arrValue[BollingerData.PreC2ValueIndex]
            };
            // Seed min and max with the first non-NaN value of the seven. If all seven are NaN,
            // both results stay NaN. The seed counts even when its group is toggled off.
            double num = array[0];
            double num2 = array[0];
            double[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                double num3 = array2[i];
                if (!double.IsNaN(num3))
                {
                    num = num3;
                    num2 = num3;
                    break;
                }
            }
            System.Collections.ArrayList arrToggles = chartSettings.m_arrToggles;
            for (int i = 0; i < array.Length; i++)
            {
                // Slot 0 is gated by toggle 0, slots 1-2 by toggle 1, 3-4 by toggle 2 and 5-6 by
                // toggle 3. Up to four boxed bools are read, so the list needs at least four. NaN
                // never passes the comparisons. Example: {NaN,1.2,0.8,1.5,0.5,1.7,0.3} with
                // toggles true,true,false,false seeds 1.2 and returns {0.8,1.2}.
                if ((bool)arrToggles[0] && i == 0 || ((bool)arrToggles[1] && (i == 1 || i == 2) || (bool)arrToggles[2] && (i == 3 || i == 4) || ((bool)arrToggles[3] && (i == 5 || i == 6))))
                {
                    if (num > array[i])
                    {
                        num = array[i];
                    }
                    if (num2 < array[i])
                    {
                        num2 = array[i];
                    }
                }
            }
            return new double[]
            {
                num,
                num2
            };
        }
    }
}
