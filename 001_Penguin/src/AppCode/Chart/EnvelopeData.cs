/*
 * Holds one candle's prices, a standard value and eight up/down band pairs in a 29-slot array, and
 * reports the min and max over the values whose lines are switched on in the setting's toggles.
 */
namespace Penguin.AppCode.Chart
{
    public class EnvelopeData : cChartCalcData
    {
        // -1    : Date/Time
        // 0~3   : Bid Data
        // 4~7   : Ask Data
        // 8~11  : Avg. Data
        // 12    : Standard 
        // 13~28 : Band Data
        public static int ENVELOPE_MAX_RANGE_VALUE = 29;
        /// <summary>
        /// Each index is defined from the one before it and initialized in text order, so moving a
        /// line above the field it reads would make it read 0. The pairs run up then down: PREAUP
        /// is 13, PREADOWN 14, and so on up to PREHDOWN at 28.
        /// </summary>
        public static int ENVELOPE_DATETIME_INDEX    = -1;
        public static int ENVELOPE_BIDOPEN_INDEX     = ENVELOPE_DATETIME_INDEX + 1;
        public static int ENVELOPE_BIDHIGHT_INDEX    = ENVELOPE_BIDOPEN_INDEX + 1;
        public static int ENVELOPE_BIDLOW_INDEX      = ENVELOPE_BIDHIGHT_INDEX + 1;
        public static int ENVELOPE_BIDCLOSE_INDEX    = ENVELOPE_BIDLOW_INDEX + 1;
        public static int ENVELOPE_ASKOPEN_INDEX     = ENVELOPE_BIDCLOSE_INDEX + 1;
        public static int ENVELOPE_ASKHIGHT_INDEX    = ENVELOPE_ASKOPEN_INDEX + 1;
        public static int ENVELOPE_ASKLOW_INDEX      = ENVELOPE_ASKHIGHT_INDEX + 1;
        public static int ENVELOPE_ASKCLOSE_INDEX    = ENVELOPE_ASKLOW_INDEX + 1;
        public static int ENVELOPE_AVERAGE_OPEN_INDEX    = ENVELOPE_ASKCLOSE_INDEX + 1;
        public static int ENVELOPE_AVERAGE_HIGHT_INDEX   = ENVELOPE_AVERAGE_OPEN_INDEX + 1;
        public static int ENVELOPE_AVERAGE_LOW_INDEX     = ENVELOPE_AVERAGE_HIGHT_INDEX + 1;
        public static int ENVELOPE_AVERAGE_CLOSE_INDEX   = ENVELOPE_AVERAGE_LOW_INDEX + 1;
        public static int ENVELOPE_STANDARD_VALUE_INDEX = ENVELOPE_AVERAGE_CLOSE_INDEX + 1;
        public static int ENVELOPE_PREAUP_VALUE_INDEX   = ENVELOPE_STANDARD_VALUE_INDEX + 1;
        public static int ENVELOPE_PREADOWN_VALUE_INDEX = ENVELOPE_PREAUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREBUP_VALUE_INDEX   = ENVELOPE_PREADOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREBDOWN_VALUE_INDEX = ENVELOPE_PREBUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PRECUP_VALUE_INDEX   = ENVELOPE_PREBDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PRECDOWN_VALUE_INDEX = ENVELOPE_PRECUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREDUP_VALUE_INDEX   = ENVELOPE_PRECDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREDDOWN_VALUE_INDEX = ENVELOPE_PREDUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREEUP_VALUE_INDEX   = ENVELOPE_PREDDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREEDOWN_VALUE_INDEX = ENVELOPE_PREEUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREFUP_VALUE_INDEX   = ENVELOPE_PREEDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREFDOWN_VALUE_INDEX = ENVELOPE_PREFUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREGUP_VALUE_INDEX   = ENVELOPE_PREFDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREGDOWN_VALUE_INDEX = ENVELOPE_PREGUP_VALUE_INDEX + 1;
        public static int ENVELOPE_PREHUP_VALUE_INDEX   = ENVELOPE_PREGDOWN_VALUE_INDEX + 1;
        public static int ENVELOPE_PREHDOWN_VALUE_INDEX = ENVELOPE_PREHUP_VALUE_INDEX + 1;
        
        public EnvelopeData()
        {
            // Slots stay 0.0 until a calculation fills them.
            m_arrValue = new double[ENVELOPE_MAX_RANGE_VALUE];
        }

        /// <summary>
        /// Gathers the standard value at position 0 and the 16 band values at positions 1 to 16 in
        /// pair order, so toggle 0 enables the standard value and toggle k, for k from 1 to 8,
        /// enables positions 2k-1 and 2k. Example: with only toggles 0 and 2 on, standard 100,
        /// PREBUP 102 and PREBDOWN 98, the result is [98, 102].
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // default
            double[] tempMinMaxArray = new double[]{m_arrValue[ENVELOPE_STANDARD_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREAUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREADOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREBUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREBDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PRECUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PRECDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREDUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREDDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREEUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREEDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREFUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREFDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREGUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREGDOWN_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREHUP_VALUE_INDEX],
                                                    m_arrValue[ENVELOPE_PREHDOWN_VALUE_INDEX]};

            // Min and max start as NaN and are set only from lines whose toggle is on.
            double minDataValue = double.NaN;
            double maxDataValue = double.NaN;

            System.Collections.ArrayList tempArrayList = chartSettings.m_arrToggles;

            for (int i = 0; i < tempMinMaxArray.Length; i++)
            {
                bool bTemp = false;
                // Toggles 0 to 5 are always read, so chartSettings must be non-null and its list
                // must hold at least six bool entries.
                if ((bool) tempArrayList[0] == true &&
                    i == 0)
                {
                    bTemp = true;
                }

                if ((bool) tempArrayList[1] == true)
                {
                    if (i == 1 || 
                        i == 2)
                    {
                        bTemp = true;
                    }
                }

                if ((bool) tempArrayList[2] == true)
                {
                    if (i == 3 || 
                        i == 4)
                    {
                        bTemp = true;
                    }
                }

                if ((bool) tempArrayList[3] == true)
                {
                    if (i == 5 || 
                        i == 6)
                    {
                        bTemp = true;
                    }
                }

                if ((bool) tempArrayList[4] == true)
                {
                    if (i == 7 || 
                        i == 8)
                    {
                        bTemp = true;
                    }
                }

                if ((bool) tempArrayList[5] == true)
                {
                    if (i == 9 || 
                        i == 10)
                    {
                        bTemp = true;
                    }
                }

                // With exactly six toggles the PREF, PREG and PREH pairs (positions 11 to 16) are
                // never considered; with more than six, entries 6 to 8 are all read, so the list
                // must then hold at least nine.
                if (tempArrayList.Count > 6)
                {
                    if ((bool) tempArrayList[6] == true)
                    {
                        if (i == 11 || 
                            i == 12)
                        {
                            bTemp = true;
                        }
                    }

                    if ((bool) tempArrayList[7] == true)
                    {
                        if (i == 13 || 
                            i == 14)
                        {
                            bTemp = true;
                        }
                    }

                    if ((bool) tempArrayList[8] == true)
                    {
                        if (i == 15 || 
                            i == 16)
                        {
                            bTemp = true;
                        }
                    }
                }

                // A NaN band value never replaces a number already taken, so it does not change
                // the result.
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
            // When no toggle is on, both bounds come back NaN.
            return (new double[]{minDataValue , maxDataValue});
        }
    } 
}
