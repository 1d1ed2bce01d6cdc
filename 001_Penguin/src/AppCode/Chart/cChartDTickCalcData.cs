/*
 * Holds one chart point as twelve doubles that start as CHART_VALUE_NOTHING. It reports the
 * point's vertical range from slots 0 and 4 when both are set, and falls back to slot 8 when
 * either is unset.
 */
using System.Drawing.Drawing2D;
using Penguin.AppCode.Chart.BasicChart;

namespace Penguin.AppCode.Chart
{
    public class cChartDTickCalcData : cChartCalcData
    {
        public cChartDTickCalcData()
        {
            m_arrValue = new double[12];
            for (var i = 0; i < 12; i++)
            {
                m_arrValue[i] = cChartData.CHART_VALUE_NOTHING;
            }
        }

        //------------------------------------------
        // GetValueMinMax
        // 戻値 : 
        //		配列 : 指定データの最大・最小をdouble型で返す
        //------------------------------------------	
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            var lResult = false;
            var lResult2 = false;
            lResult = !(m_arrValue[0] == cChartData.CHART_VALUE_NOTHING);
            lResult2 = !(m_arrValue[4] == cChartData.CHART_VALUE_NOTHING);
            // Both slots need a value: 1.2 in slot 0 and 1.1 in slot 4 give {1.1, 1.2}. Otherwise
            // slot 8 is returned as both ends, still CHART_VALUE_NOTHING if it was never set.
            if (lResult & lResult2)
            {
                var dLowMin = (m_arrValue[4] < m_arrValue[0]) ? m_arrValue[4] : m_arrValue[0];
                var dHighMax = (m_arrValue[4] > m_arrValue[0]) ? m_arrValue[4] : m_arrValue[0];
                return new[] { dLowMin, dHighMax };
            }
            return new[] { m_arrValue[8], m_arrValue[8] };
        }
    }
}
