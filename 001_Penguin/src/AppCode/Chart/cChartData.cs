using System;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Base record for one chart point: a date, an end date and a flat value array filled from one
    /// comma-separated result line.
    /// </summary>
    public class cChartData{

        // data type
        public static int CHART_DATA_TYPE_TICK = 0;
        public static int CHART_DATA_TYPE_CANDLE = 1;
        //

        public static double CHART_VALUE_NOTHING = -1;  // no value

        public static char[] WEBSERVICE_LINE_SEP = { ',' };

        public DateTime m_Date;
        public DateTime m_DateEnd;
        public double[] m_arrValue;

        public int m_fixedflag;            // new date flag
        public string m_lastID;

        public int m_iDateIndex;           // date column index in webservice result line
        public int m_iWsValueRange;        // value column range in webservice result line
        public int m_iValueRange;          // value column range in chart data
        public int m_iStartValueIndex;     // value start index in webservice result line
        public int m_iAct;                 // option. central value of item (0:bid,1:ask,2: (bid + ask)/2 )

        public cChartData() { }
        public cChartData(string _strDate, string _strFormat) {
            SetDate(_strDate, _strFormat);
        }

        public void SetDate(string _strDate, string _strFormat)
        {
            m_Date = DateTime.ParseExact(_strDate, _strFormat, DateTexts.Culture);
        }

        /// <summary>
        /// Every slot starts at CHART_VALUE_NOTHING (-1) so unfilled values can be told from parsed
        /// ones.
        /// </summary>
        public void AllocValue() {
            m_arrValue = new double[m_iValueRange];
            // init
            for (int i = 0; i < m_iValueRange; i++) {
                m_arrValue[i] = CHART_VALUE_NOTHING;
            }
        }

        /// <summary>
        /// Columns from m_iStartValueIndex for m_iWsValueRange items are copied to value slots
        /// starting at 0; empty columns keep CHART_VALUE_NOTHING. Fewer columns than the range
        /// throws IndexOutOfRange, and AllocValue must run first.
        /// </summary>
        public virtual void SplitResultLine(string _strData, string _strFormat)
        {
            string[] items = _strData.Split(WEBSERVICE_LINE_SEP);

            SetDate(items[m_iDateIndex], _strFormat);            

            for (int i = m_iStartValueIndex; i < (m_iWsValueRange + m_iStartValueIndex) ; i ++) {
                if (!string.IsNullOrEmpty(items[i])) {
                    double v = 0;
                    // Parsing uses the invariant culture, so values always use a dot decimal
                    // separator regardless of locale.
                    v = double.Parse(items[i], System.Globalization.CultureInfo.InvariantCulture);
                    m_arrValue[i - m_iStartValueIndex] = v;
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to derive values after parsing; AddItem calls it once m_iAct and
        /// m_DateEnd are set.
        /// </summary>
        public virtual void AdjustData() {
            
        }
    }
}
