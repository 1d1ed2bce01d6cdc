/*
 * Holds one span-model chart row: twelve price columns and five indicator values, with a min/max
 * over the three plotted lines.
 */
using System;
using System.Collections;
using System.Resources;
using Penguin.Languages;

namespace Penguin.AppCode.Chart
{
    class SpanModelData : cChartCalcData
    {
        public static int MaxRangeValue = 17;

        public static int DateTimeIndex = -1;
        public static int BidOpenIndex = 0;
        public static int BigHightIndex = 1;
        public static int BidLowIndex = 2;
        public static int BidCloseIndex = 3;
        public static int AskOpenIndex = 4;
        public static int AskHightIndex = 5;
        public static int AskLowIndex = 6;
        public static int AskCloseIndex = 7;
        public static int AverageOpenIndex = 8;
        public static int AverageHightIndex = 9;
        public static int AverageLowIndex = 10;
        public static int AverageCloseIndex = 11;

        public static int StandardPointsIndex = 12;
        public static int TurningPointsIndex = 13;
        public static int DelayPointsIndex = 14;
        public static int FirstPrecedingPointsIndex = 15;
        public static int SecondPrecedingPointsIndex = 16;

        public SpanModelData()
            : base()
        {
            // Seventeen slots: price columns 0-11 and the five indicator values in 12-16.
            m_arrValue = new double[MaxRangeValue];
        }

        public override double[] GetValueMinMax( cChartSetting chartSettings )
        {
            // Toggle 0 is the first preceding line, toggle 1 the second preceding line, and toggle
            // 2 the delay line.
            double[] SpanModelValue = { m_arrValue[FirstPrecedingPointsIndex], m_arrValue[SecondPrecedingPointsIndex], m_arrValue[DelayPointsIndex] };
            // The seed is the first non-NaN of the three, whether or not its line is on. For
            // example, values {NaN, 5, 3} with toggles {on, off, on} give min 3 and max 5. If all
            // three are NaN, the result is NaN, NaN.
            double min = SpanModelValue[0];
            double max = SpanModelValue[0];
            for (int i = 0; i < SpanModelValue.Length; i++)
            {
                if (!Double.IsNaN(SpanModelValue[i]))
                {
                    min = SpanModelValue[i];
                    max = SpanModelValue[i];
                    break;
                }
            }
            ArrayList arrToggles = chartSettings.m_arrToggles;
            for(int i=0;i<SpanModelValue.Length;i++)
            {
                if((bool)arrToggles[i])
                {
                    if (min > SpanModelValue[i]) min = SpanModelValue[i];
                    if (max < SpanModelValue[i]) max = SpanModelValue[i];
                }
            }
            return new double[] { min, max };
        }
    }
}
