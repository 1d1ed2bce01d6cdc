/*
 * Holds one bar of the H-L band chart as a flat array of 15 doubles: twelve price slots copied
 * from the source bar (bid, ask and average open/high/low/close) followed by the computed upper,
 * middle and lower band. HLBandDataCalc fills the slots, and GetValueMinMax returns the lowest and
 * highest value among the bands whose toggles are on.
 */
namespace Penguin.AppCode.Chart
{
    public class HLBandData : cChartCalcData
    {
        public static int HLBANDDATA_MAX_RANGE_VALUE = 15;

        /// <summary>
        /// Starting at -1 puts the first real slot, bid open, at 0, so the chain runs 0 through 14
        /// and HLBANDDATA_MAX_RANGE_VALUE of 15 is exactly one past the lower band slot. These are
        /// static fields set in textual order, so moving a declaration above the one it builds on
        /// would make it read 0.
        /// </summary>
        public static int HLBANDDATA_DATETIME_INDEX = -1;

        //BID
        public static int HLBANDDATA_BIDOPEN_INDEX = HLBANDDATA_DATETIME_INDEX + 1;
        public static int HLBANDDATA_BIDHIGHT_INDEX = HLBANDDATA_BIDOPEN_INDEX + 1;
        public static int HLBANDDATA_BIDLOW_INDEX = HLBANDDATA_BIDHIGHT_INDEX + 1;
        public static int HLBANDDATA_BIDCLOSE_INDEX = HLBANDDATA_BIDLOW_INDEX + 1;
        //ASK
        public static int HLBANDDATA_ASKOPEN_INDEX = HLBANDDATA_BIDCLOSE_INDEX + 1;
        public static int HLBANDDATA_ASKHIGHT_INDEX = HLBANDDATA_ASKOPEN_INDEX + 1;
        public static int HLBANDDATA_ASKLOW_INDEX = HLBANDDATA_ASKHIGHT_INDEX + 1;
        public static int HLBANDDATA_ASKCLOSE_INDEX = HLBANDDATA_ASKLOW_INDEX + 1;
        //AVERAGE
        public static int HLBANDDATA_AVERAGE_OPEN_INDEX = HLBANDDATA_ASKCLOSE_INDEX + 1;
        public static int HLBANDDATA_AVERAGE_HIGHT_INDEX = HLBANDDATA_AVERAGE_OPEN_INDEX + 1;
        public static int HLBANDDATA_AVERAGE_LOW_INDEX = HLBANDDATA_AVERAGE_HIGHT_INDEX + 1;
        public static int HLBANDDATA_AVERAGE_CLOSE_INDEX = HLBANDDATA_AVERAGE_LOW_INDEX + 1;

        public static int HLBANDDATA_HBAND_INDEX = HLBANDDATA_AVERAGE_CLOSE_INDEX + 1;
        public static int HLBANDDATA_INTERBAND_INDEX = HLBANDDATA_HBAND_INDEX + 1;
        public static int HLBANDDATA_LBAND_INDEX = HLBANDDATA_INTERBAND_INDEX + 1;

        public HLBandData()
        {
            m_arrValue = new double[HLBANDDATA_MAX_RANGE_VALUE];
        }

        /// <summary>
        /// Toggle positions 0, 1 and 2 are read against upper, middle and lower band in that order,
        /// the same order cChartstdHLBand.TransferData uses to fill m_arrToggles.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            double[] bandValues = new double[]{ m_arrValue[HLBANDDATA_HBAND_INDEX],
                                                m_arrValue[HLBANDDATA_INTERBAND_INDEX],
                                                m_arrValue[HLBANDDATA_LBAND_INDEX]};

            // Both min and max start as NaN and are set only from bands that are toggled on.
            double min = double.NaN;
            double max = double.NaN;

            for (int index = 0; index < bandValues.Length; index++)
            {
                System.Collections.ArrayList toggles = chartSettings.m_arrToggles;
                bool isTaged = false;
                if ((bool)(toggles[index]))
                {
                    isTaged = true;                             //表示ONの場合だけ計算に入れる。
                }

                if (isTaged == true)
                {
                    // A NaN band value never replaces a min that is already set, because min > NaN
                    // is false. Example: bands NaN, 1.20 and 1.10, all toggled on, give min 1.10
                    // and max 1.20; with every toggle off the result stays {NaN, NaN}.
                    if (double.IsNaN(min) || min > bandValues[index])
                    {
                        min = bandValues[index];
                    }

                    if (double.IsNaN(max) || max < bandValues[index])
                    {
                        max = bandValues[index];
                    }
                }
            }

            return new double[] { min, max };
        }
    }
}
