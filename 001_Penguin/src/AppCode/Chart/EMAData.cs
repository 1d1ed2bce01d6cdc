/*
 * Holds one candle's prices and its three EMA results in a fixed 15-slot array, and reports the
 * min and max of whichever of the three EMA values are toggled on.
 */
namespace Penguin.AppCode.Chart
{
    public class EMAData : cChartCalcData
    {
        // -1    : Date/Time
        // 0~3   : Bid Data
        // 4~7   : Ask Data
        // 8~11  : Avg. Data
        // 12~14 : result data
        public static int EMADATA_MAX_RANGE_VALUE = 15;
        /// <summary>
        /// Each index is defined from the one before it, and static initializers run in text order,
        /// so moving a line above the field it reads would make it read 0. Starting at -1 puts
        /// BIDOPEN at 0.
        /// </summary>
        public static int EMADATA_DATETIME_INDEX    = -1;
        public static int EMADATA_BIDOPEN_INDEX     = EMADATA_DATETIME_INDEX + 1;
        public static int EMADATA_BIDHIGHT_INDEX    = EMADATA_BIDOPEN_INDEX + 1;
        public static int EMADATA_BIDLOW_INDEX      = EMADATA_BIDHIGHT_INDEX + 1;
        public static int EMADATA_BIDCLOSE_INDEX    = EMADATA_BIDLOW_INDEX + 1;
        public static int EMADATA_ASKOPEN_INDEX     = EMADATA_BIDCLOSE_INDEX + 1;
        public static int EMADATA_ASKHIGHT_INDEX    = EMADATA_ASKOPEN_INDEX + 1;
        public static int EMADATA_ASKLOW_INDEX      = EMADATA_ASKHIGHT_INDEX + 1;
        public static int EMADATA_ASKCLOSE_INDEX    = EMADATA_ASKLOW_INDEX + 1;
        public static int EMADATA_AVERAGE_OPEN_INDEX    = EMADATA_ASKCLOSE_INDEX + 1;
        public static int EMADATA_AVERAGE_HIGHT_INDEX   = EMADATA_AVERAGE_OPEN_INDEX + 1;
        public static int EMADATA_AVERAGE_LOW_INDEX     = EMADATA_AVERAGE_HIGHT_INDEX + 1;
        public static int EMADATA_AVERAGE_CLOSE_INDEX   = EMADATA_AVERAGE_LOW_INDEX + 1;
        public static int EMADATA_SHORT_POINTS_INDEX = EMADATA_AVERAGE_CLOSE_INDEX + 1;
        public static int EMADATA_MID_POINTS_INDEX = EMADATA_SHORT_POINTS_INDEX + 1;
        public static int EMADATA_LONG_POINTS_INDEX = EMADATA_MID_POINTS_INDEX + 1;

        public EMAData()
        {
            // Slots stay 0.0 until filled; EMACalc.Calc writes all 15 for each non-null candle.
            m_arrValue = new double[EMADATA_MAX_RANGE_VALUE];
        }

        /// <summary>
        /// chartSettings must be non-null with at least three bool toggles, and toggle i enables
        /// EMA value i (short, mid, long). Example: short 1.10, mid 1.20 switched off, long 1.05
        /// gives [1.05, 1.10].
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // default
            double[] tempMinMaxArray = new double[]{m_arrValue[EMADATA_SHORT_POINTS_INDEX],
                                                    m_arrValue[EMADATA_MID_POINTS_INDEX],
                                                    m_arrValue[EMADATA_LONG_POINTS_INDEX] };

            // Min and max start as NaN and are set only from lines whose toggle is on.
            double minDataValue = double.NaN;
            double maxDataValue = double.NaN;

            System.Collections.ArrayList tempArrayList = chartSettings.m_arrToggles;

            for (int i = 0; i < tempMinMaxArray.Length; i++)
            {
                bool bTemp = false;
                if ((bool)tempArrayList[0] == true &&
                    i == 0)
                {
                    bTemp = true;
                }

                if ((bool)tempArrayList[1] == true &&
                    i == 1)
                {
                    bTemp = true;
                }

                if ((bool)tempArrayList[2] == true &&
                    i == 2)
                {
                    bTemp = true;
                }

                if (bTemp == true)
                {
                    if (double.IsNaN(minDataValue) || minDataValue > tempMinMaxArray[i])
                    {
                        minDataValue = tempMinMaxArray[i];
                    }

                    if (double.IsNaN(maxDataValue) || maxDataValue < tempMinMaxArray[i])
                    {
                        maxDataValue = tempMinMaxArray[i];
                    }
                }
            }
            // An enabled NaN value never replaces a number already taken, so it is skipped; if
            // every enabled value is NaN, both bounds stay NaN.
            return (new double[]{minDataValue , maxDataValue});
        }
    }
}
