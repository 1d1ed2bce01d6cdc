/*
 * Holds one chart sample's values in a 24-slot array: bid, ask and average open/high/low/close in
 * slots 0 to 11, and twelve point values (S1 to S6, L1 to L6) in slots 12 to 23. The static index
 * fields name each slot. GetValueMinMax reports the lowest and highest of the twelve points whose
 * matching toggle in the chart settings is on.
 */
using System.Collections;

namespace Penguin.AppCode.Chart
{
    public class GMMAData : cChartCalcData
    {
        public GMMAData() 
        {
            // Allocates one slot for each index 0 through 23; static fields are initialized before
            // this constructor runs, so the count is already set.
            m_arrValue = new double[GMMADATA_MAX_RANGE_VALUE];
        }

        // override 
        override public double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Gathers slots 12 to 23 in S1..S6 then L1..L6 order; position i is paired with toggle
            // i below, so toggle 0 governs S1 and toggle 11 governs L6.
            double[] arrPoints = new double[]{
                m_arrValue[GMMADATA_S1_POINTS_INDEX] , 
                m_arrValue[GMMADATA_S2_POINTS_INDEX] , 
                m_arrValue[GMMADATA_S3_POINTS_INDEX] ,

                m_arrValue[GMMADATA_S4_POINTS_INDEX] , 
                m_arrValue[GMMADATA_S5_POINTS_INDEX] ,
                m_arrValue[GMMADATA_S6_POINTS_INDEX] , 

                m_arrValue[GMMADATA_L1_POINTS_INDEX] ,
                m_arrValue[GMMADATA_L2_POINTS_INDEX] , 
                m_arrValue[GMMADATA_L3_POINTS_INDEX] , 

                m_arrValue[GMMADATA_L4_POINTS_INDEX] , 
                m_arrValue[GMMADATA_L5_POINTS_INDEX] , 
                m_arrValue[GMMADATA_L6_POINTS_INDEX] }; 


            double dMin = arrPoints[0];
            double dMax = arrPoints[0];

            ArrayList arrToggle = null;
            // The toggle list needs at least twelve entries, each a boxed bool: a shorter list
            // throws ArgumentOutOfRangeException and a non-bool entry throws InvalidCastException
            // at the cast.
            arrToggle = chartSettings.m_arrToggles;

            bool bToggle = false;

            for (int i = 0; i < arrPoints.Length; i++)            
            {
                
                bToggle = false;

                if ( (bool)arrToggle[i] == true  )
                    bToggle = true;

                // Only toggled-on points can widen the range. For example, points 1.10, 1.20 and
                // 1.05 with the third toggled off give min 1.10 and max 1.20.
                if ( bToggle )
                {
                    if (dMin > arrPoints[i])
                        dMin = arrPoints[i];

                    if (dMax < arrPoints[i])
                        dMax = arrPoints[i];
                }
            }



            // Index 0 holds the low end and index 1 the high end.
            return new double[2]{ dMin , dMax};
        }

        public static int  GMMADATA_MAX_RANGE_VALUE     = 24 ;

        /// <summary>
        /// Starting at -1, the +1 chain puts BIDOPEN at 0, ask at 4 to 7 and average at 8 to 11.
        /// Static fields initialize in textual order, so reordering them would make a field read 0.
        /// </summary>
        public static int GMMADATA_DATETIME_INDEX = -1;
        public static int GMMADATA_BIDOPEN_INDEX = GMMADATA_DATETIME_INDEX + 1 ;
        public static int GMMADATA_BIDHIGHT_INDEX = GMMADATA_BIDOPEN_INDEX + 1 ;
        public static int GMMADATA_BIDLOW_INDEX = GMMADATA_BIDHIGHT_INDEX + 1 ;
        public static int GMMADATA_BIDCLOSE_INDEX = GMMADATA_BIDLOW_INDEX + 1 ;

        public static int GMMADATA_ASKOPEN_INDEX = GMMADATA_BIDCLOSE_INDEX + 1 ;
        public static int GMMADATA_ASKHIGHT_INDEX = GMMADATA_ASKOPEN_INDEX + 1 ;
        public static int GMMADATA_ASKLOW_INDEX = GMMADATA_ASKHIGHT_INDEX + 1 ;
        public static int GMMADATA_ASKCLOSE_INDEX = GMMADATA_ASKLOW_INDEX + 1 ;

        public static int GMMADATA_AVERAGE_OPEN_INDEX = GMMADATA_ASKCLOSE_INDEX + 1 ;
        public static int GMMADATA_AVERAGE_HIGHT_INDEX = GMMADATA_AVERAGE_OPEN_INDEX + 1 ;
        public static int GMMADATA_AVERAGE_LOW_INDEX = GMMADATA_AVERAGE_HIGHT_INDEX + 1 ;
        public static int GMMADATA_AVERAGE_CLOSE_INDEX = GMMADATA_AVERAGE_LOW_INDEX + 1 ;

        public static int GMMADATA_S1_POINTS_INDEX = 12;
        public static int GMMADATA_S2_POINTS_INDEX = 13;
        public static int GMMADATA_S3_POINTS_INDEX = 14;
        public static int GMMADATA_S4_POINTS_INDEX = 15;
        public static int GMMADATA_S5_POINTS_INDEX = 16;
        public static int GMMADATA_S6_POINTS_INDEX = 17;
        public static int GMMADATA_L1_POINTS_INDEX = 18;
        public static int GMMADATA_L2_POINTS_INDEX = 19;
        public static int GMMADATA_L3_POINTS_INDEX = 20;
        public static int GMMADATA_L4_POINTS_INDEX = 21;
        public static int GMMADATA_L5_POINTS_INDEX = 22;
        public static int GMMADATA_L6_POINTS_INDEX = 23;

        /// <summary>
        /// Holds the same order GetValueMinMax uses. It must stay below the fields it copies from.
        /// </summary>
        public static int[] GMMADATA_POINTS_INDEX = new int[12]{
                                                GMMADATA_S1_POINTS_INDEX , 
                                                GMMADATA_S2_POINTS_INDEX , 
                                                GMMADATA_S3_POINTS_INDEX ,

                                                GMMADATA_S4_POINTS_INDEX , 
                                                GMMADATA_S5_POINTS_INDEX ,
                                                GMMADATA_S6_POINTS_INDEX , 

                                                GMMADATA_L1_POINTS_INDEX ,
                                                GMMADATA_L2_POINTS_INDEX , 
                                                GMMADATA_L3_POINTS_INDEX , 

                                                GMMADATA_L4_POINTS_INDEX , 
                                                GMMADATA_L5_POINTS_INDEX , 
                                                GMMADATA_L6_POINTS_INDEX };
    }
}
