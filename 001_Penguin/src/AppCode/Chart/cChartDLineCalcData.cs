/*
 * Per-bar store for line chart values: twelve slots start at CHART_VALUE_NOTHING, and
 * GetValueMinMax reports the smallest and largest of all twelve.
 */
using System;
using System.Drawing.Drawing2D;

using Penguin.AppCode.Chart.BasicChart;

namespace Penguin.AppCode.Chart
{
    public class cChartDLineCalcData : cChartCalcData
    {
        public cChartDLineCalcData()
        {
            m_arrValue = new double[12];
            for (int i = 0; i < 12; i++)
            {
                m_arrValue[i] = cChartData.CHART_VALUE_NOTHING;
            }
        }

        /// <summary>
        /// Unlike the candle store, every slot takes part, so a slot still holding
        /// CHART_VALUE_NOTHING enters the range too.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            double dMin, dMax;
            dMin = Double.MaxValue;
            dMax = Double.MinValue;

            for (int i = 0; i < 12; i++)
            {
                if (dMin > m_arrValue[i])
                {
                    dMin = m_arrValue[i];
                }
                if (dMax < m_arrValue[i])
                {
                    dMax = m_arrValue[i];
                }
            }
            return new double[] { dMin, dMax };
        }
    }
}
