/*
 * Turns a tick line of date, bid and ask into the same 12-slot layout as a candle, so tick and
 * candle items can be stored and drawn alike. After parsing, AdjustData picks the central price by
 * m_iAct and copies each price into all four of its group's slots, giving a flat bar one second
 * long.
 */
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    public class cTickChartData : cCandleChartData
    {
        // WEBSERVICE RESULT LINE value
        public static int STICKCHARTDATA_MAX_RANGE_VALUE = 4 * 3;

        public static int STICKCHARTDATA_DATETIME_INDEX = 0;
        public static int STICKCHARTDATA_BIDCLOSE_INDEX = STICKCHARTDATA_DATETIME_INDEX + 1;
        public static int STICKCHARTDATA_ASKCLOSE_INDEX = STICKCHARTDATA_BIDCLOSE_INDEX + 1;


        // CHART DATA 
        public static int TICK_CHARTVALUE_BIDOCLOSE_INDEX = 0;
        public static int TICK_CHARTVALUE_ASKCLOSE_INDEX = 4;
        public static int TICK_CHARTVALUE_CLOSE_INDEX = 8;


        public cTickChartData() {
            m_iDateIndex = STICKCHARTDATA_DATETIME_INDEX;
            m_iStartValueIndex = STICKCHARTDATA_DATETIME_INDEX + 1;
            m_iValueRange = STICKCHARTDATA_MAX_RANGE_VALUE;
            // The base constructor has already set a range of 8; this narrows parsing to the two
            // columns bid and ask before AllocValue runs.
            m_iWsValueRange = 2;
        }

        public cTickChartData(string _strLine, string _strFormat) {
            m_iDateIndex = STICKCHARTDATA_DATETIME_INDEX;
            m_iStartValueIndex = STICKCHARTDATA_DATETIME_INDEX + 1;
            m_iValueRange = STICKCHARTDATA_MAX_RANGE_VALUE;
            m_iWsValueRange = 2;

            AllocValue();
            SplitResultLine(_strLine, _strFormat);
        }

        /// <summary>
        /// Picks the central price (the mean for act 2 or any other value, bid for 0, ask for 1)
        /// and repeats each price across its group. E.g. bid 1.10 and ask 1.12 with act 2 give
        /// slots 0-3 = 1.10, 4-7 = 1.12 and 8-11 = 1.11.
        /// </summary>
        public override void AdjustData()
        {
            double fBid = m_arrValue[0];
            double fAsk = m_arrValue[1];
            double fClose = 0;

            m_arrValue[2] = (m_arrValue[0] + m_arrValue[1]) / 2;
            if (m_iAct == 2)
            {
                m_arrValue[2] = (m_arrValue[0] + m_arrValue[1]) / 2;
            }
            else if (m_iAct == 0)
            {
                m_arrValue[2] = m_arrValue[0];
            }
            else if (m_iAct == 1)
            {
                m_arrValue[2] = m_arrValue[1];
            }

            fClose = m_arrValue[2];

            for(int i=0; i<4 ; i ++)
            {
                m_arrValue[i] = fBid;
                m_arrValue[4+i] = fAsk;
                m_arrValue[8+i] = fClose;
            }

            // Runs after AddItem has set the interval-based end time, so a tick's end is always
            // one second after its date.
            m_DateEnd = m_Date.AddSeconds(1);
        }
    }
}
