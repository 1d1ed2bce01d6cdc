/*
 * Per-bar values of a line chart: twelve slots start at the no-value marker, and the price range
 * is taken from slots 8 to 11 only.
 */
using System;

namespace Penguin.AppCode.Chart
{
    public class cChartLineCalcData : cChartCalcData
    {
        public cChartLineCalcData() : base()
        {
            m_arrValue = new double[12];
            for (int i = 0; i < 12; i++)
            {
                m_arrValue[i] = cChartData.CHART_VALUE_NOTHING;
            }
        }

        /// <summary>
        /// Returns {min, max} over slots 8 to 11; slots still holding CHART_VALUE_NOTHING take part
        /// in the comparison like real values.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            var min = Double.MaxValue;
            var max = Double.MinValue;

            for (int i = 8; i < 12; i++)
            {
                    if (min > m_arrValue[i])
                    {
                        min = m_arrValue[i];
                    }
                    if (max < m_arrValue[i])
                    {
                        max = m_arrValue[i];
                    }
            }

            return new double[2] { min, max };
        }
    }
}
