/*
 * Holds one computed chart entry: its values, start and end time, position index and two points,
 * plus a min/max hook that returns null unless a subclass overrides it.
 */
using System;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class cChartCalcData
    {
        public double[] m_arrValue;

        public DateTime m_Date = DateTime.Now;
        public DateTime m_DateEnd = DateTime.Now;

        public int m_iIndex;

        public PointF mPointTop;
        public PointF mPointBottom;

        // 그림그리기에서 사용하는 최소값과 최대값을 구한다. 
        public virtual double[] GetValueMinMax(cChartSetting chartSettings)
        {
            return null;
        }
    }
}
