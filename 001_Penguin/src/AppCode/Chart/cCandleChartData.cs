/*
 * Parses one comma-separated web service line of date, four bid prices and four ask prices into a
 * 12-slot candle, then derives four central prices from them. The value ranges must be set before
 * AllocValue sizes the array, and AllocValue must run before SplitResultLine fills it, which the
 * parsing constructor does in that order. Slots 0-3 hold bid open/high/low/close, 4-7 ask, and
 * 8-11 the central value that AdjustData computes according to m_iAct.
 */
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    public class cCandleChartData : cChartData {

        // WEBSERVICE RESULT LINE value
        public static int CANDLE_CHARTDATA_MAX_RANGE_VALUE = 4 * 3; 
        public static int CANDLE_CHARTDATA_DATETIME_INDEX = 0;
        public static int CANDLE_CHARTDATA_BIDOPEN_INDEX = CANDLE_CHARTDATA_DATETIME_INDEX + 1;
        public static int CANDLE_CHARTDATA_BIDHIGHT_INDEX = CANDLE_CHARTDATA_BIDOPEN_INDEX + 1;
        public static int CANDLE_CHARTDATA_BIDLOW_INDEX = CANDLE_CHARTDATA_BIDHIGHT_INDEX + 1;
        public static int CANDLE_CHARTDATA_BIDCLOSE_INDEX = CANDLE_CHARTDATA_BIDLOW_INDEX + 1;
        public static int CANDLE_CHARTDATA_ASKOPEN_INDEX = CANDLE_CHARTDATA_BIDCLOSE_INDEX + 1;
        public static int CANDLE_CHARTDATA_ASKHIGHT_INDEX = CANDLE_CHARTDATA_ASKOPEN_INDEX + 1;
        public static int CANDLE_CHARTDATA_ASKLOW_INDEX = CANDLE_CHARTDATA_ASKHIGHT_INDEX + 1;
        public static int CANDLE_CHARTDATA_ASKCLOSE_INDEX = CANDLE_CHARTDATA_ASKLOW_INDEX + 1;
        /// <summary>
        /// Line columns 9 to 12 are never read, because SplitResultLine stops after m_iWsValueRange
        /// (8) columns; the central prices come from AdjustData instead.
        /// </summary>
        public static int CANDLE_CHARTDATA_OPEN_INDEX = CANDLE_CHARTDATA_ASKCLOSE_INDEX + 1;
        public static int CANDLE_CHARTDATA_HIGHT_INDEX = CANDLE_CHARTDATA_OPEN_INDEX + 1;
        public static int CANDLE_CHARTDATA_LOW_INDEX = CANDLE_CHARTDATA_HIGHT_INDEX + 1;
        public static int CANDLE_CHARTDATA_CLOSE_INDEX = CANDLE_CHARTDATA_LOW_INDEX + 1;


        // CHART DATA value
        public static int CANDLE_CHARTVALUE_BIDOPEN_INDEX = 0;
        public static int CANDLE_CHARTVALUE_BIDHIGHT_INDEX = CANDLE_CHARTVALUE_BIDOPEN_INDEX + 1;
        public static int CANDLE_CHARTVALUE_BIDLOW_INDEX = CANDLE_CHARTVALUE_BIDHIGHT_INDEX + 1;
        public static int CANDLE_CHARTVALUE_BIDCLOSE_INDEX = CANDLE_CHARTVALUE_BIDLOW_INDEX + 1;
        public static int CANDLE_CHARTVALUE_ASKOPEN_INDEX = CANDLE_CHARTVALUE_BIDCLOSE_INDEX + 1;
        public static int CANDLE_CHARTVALUE_ASKHIGHT_INDEX = CANDLE_CHARTVALUE_ASKOPEN_INDEX + 1;
        public static int CANDLE_CHARTVALUE_ASKLOW_INDEX = CANDLE_CHARTVALUE_ASKHIGHT_INDEX + 1;
        public static int CANDLE_CHARTVALUE_ASKCLOSE_INDEX = CANDLE_CHARTVALUE_ASKLOW_INDEX + 1;
        public static int CANDLE_CHARTVALUE_OPEN_INDEX = CANDLE_CHARTVALUE_ASKCLOSE_INDEX + 1;
        public static int CANDLE_CHARTVALUE_HIGHT_INDEX = CANDLE_CHARTVALUE_OPEN_INDEX + 1;
        public static int CANDLE_CHARTVALUE_LOW_INDEX = CANDLE_CHARTVALUE_HIGHT_INDEX + 1;
        public static int CANDLE_CHARTVALUE_CLOSE_INDEX = CANDLE_CHARTVALUE_LOW_INDEX + 1;

        /// <summary>
        /// Sets only the layout and does not allocate, so m_arrValue stays null until AllocValue is
        /// called.
        /// </summary>
        public cCandleChartData() {
            m_iDateIndex = CANDLE_CHARTDATA_DATETIME_INDEX;
            m_iStartValueIndex = CANDLE_CHARTDATA_DATETIME_INDEX + 1;
            m_iValueRange = CANDLE_CHARTDATA_MAX_RANGE_VALUE;        // Chart data item : bid, ask, value((bid + ask)) / 2)
            m_iWsValueRange = (CANDLE_CHARTDATA_MAX_RANGE_VALUE - 4);  // Result from webseice : value in webservice result line
        }

        /// <summary>
        /// Every slot starts at CHART_VALUE_NOTHING, so a bid or ask column left empty in the line
        /// keeps -1.
        /// </summary>
        public cCandleChartData(string _strLine, string _strFormat)
        {
            m_iDateIndex = CANDLE_CHARTDATA_DATETIME_INDEX;
            m_iStartValueIndex = CANDLE_CHARTDATA_DATETIME_INDEX + 1;
            m_iValueRange = CANDLE_CHARTDATA_MAX_RANGE_VALUE;        // Chart data item : bid, ask, value((bid + ask)) / 2)
            m_iWsValueRange = (CANDLE_CHARTDATA_MAX_RANGE_VALUE - 4);  // Result from webseice : value in webservice result line

            AllocValue();
            SplitResultLine(_strLine, _strFormat);
        }

        /// <summary>
        /// Fills slots 8-11 pairwise from the bid and ask groups, e.g. act 2 with bid open 1.10 and
        /// ask open 1.12 gives central open 1.11. For any other m_iAct, slots 8-11 keep the value
        /// they already hold.
        /// </summary>
        public override void AdjustData()
        {
            if (m_iAct == 2)
            {
                for (int i = 0; i < 4; i++)
                {
                    m_arrValue[8 + i] = (m_arrValue[i] + m_arrValue[4+i]) / 2;
                }
            }
            else if (m_iAct == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    m_arrValue[8 + i] = m_arrValue[i];  // bid
                }
            }
            else if (m_iAct == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    m_arrValue[8 + i] = m_arrValue[4 + i];  // ask
                }
            }
        }
    }
}
