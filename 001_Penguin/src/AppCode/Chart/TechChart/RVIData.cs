/*
 * Holds one bar of an indicator's values in a fixed array of 14 doubles addressed by static
 * offsets, and reports the value range of its two indicator series for chart scaling. The offsets
 * chain from DateTimeIndex = -1, so the twelve bid, ask and average price fields take slots 0 to
 * 11 and the two series take 12 and 13.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart.TechChart
{
    public class RVIData : cChartCalcData
    {
        public static int MaxRangeValue = 14;
        //TDataRangeIndex Define 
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

        public static int PointsIndex = AverageCloseIndex + 1;
        public static int SignalPointsIndex = PointsIndex + 1;

        public RVIData()
        {
            m_arrValue = new double[MaxRangeValue];
        }

        /// <summary>
        /// 数値の範囲を返します
        /// </summary>
        /// <returns></returns>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Position 0 is the points series and position 1 the signal series; the same positions
            // index the toggle list below, which must have at least two entries.
            double[] arr = new double[] { m_arrValue[PointsIndex], m_arrValue[SignalPointsIndex] };

            double minValue = arr[0];
            double maxValue = arr[0];

            // The seed is the first non-NaN of the two, so Points = NaN, Signal = 5 starts both
            // bounds at 5; if both are NaN the result stays NaN, NaN.
            foreach (double item in arr)
            {
                if (!Double.IsNaN(item))
                {
                    minValue = item;
                    maxValue = item;
                    break;
                }
            }

            ArrayList arrToggles = chartSettings.m_arrToggles;

            // Only switched-on series widen the range; NaN values fail both comparisons and are
            // passed over.
            for (int i = 0; i < arr.Length; i++)
            {
                if ((bool)arrToggles[i] == true)
                {
                    if (minValue > arr[i])
                    { minValue = arr[i]; }
                    if (maxValue < arr[i])
                    { maxValue = arr[i]; }
                }
            }
            return new double[] { minValue, maxValue };
        }
    }
}
