/*
 * Holds one bar's values in a fixed 20-slot array, addressed by the index constants, and reports
 * the low and high of the band and chikou-span slots for chart scaling. GetValueMinMax pulls eight
 * of those slots in a fixed order and filters them by the setting's toggle list, whose positions
 * match that order.
 */
namespace Penguin.AppCode.Chart
{
    class SuperBollingerData : cChartCalcData
    {
        /// <summary>
        /// 一つのレートが保持している値の最大値
        /// </summary>
        public static int MaxRangeValue		= 20;

		public static int DateTimeIndex = -1;
		public static int BidOpenIndex		= 0;
		public static int BidHightIndex		= 1;
        public static int BidLowIndex		= 2;
        public static int BidCloseIndex		= 3;
        public static int AskOpenIndex		= 4;
        public static int AskHightIndex		= 5;
        public static int AskLowIndex		= 6;
        public static int AskCloseIndex		= 7;
		public static int AverageOpenIndex	= 8;
        public static int AverageHightIndex	= 9;
        public static int AverageLowIndex	= 10;
        public static int AverageCloseIndex	= 11;

        public static int StandardValueIndex	= 12;
        public static int AUpValueIndex			= 13;
        public static int ADownValueIndex		= 14;
		public static int BUpValueIndex			= 15;
		public static int BDownValueIndex		= 16;
		public static int CUpValueIndex			= 17;
		public static int CDownValueIndex		= 18;
		public static int ChikouSpanValueIndex	= 19;

		public SuperBollingerData()
        {
			// Each slot index below 20 fits this array; every slot starts at 0 until filled.
			m_arrValue = new double[ MaxRangeValue ];
		}

		public override double[] GetValueMinMax( cChartSetting chartSettings )
		{
			// Position i here pairs with toggle i, so reordering changes which toggle hides which
			// line; the toggle list needs at least eight bool entries.
			double[] values = new double[]
			{
				m_arrValue[ CUpValueIndex ],
				m_arrValue[ BUpValueIndex ],
				m_arrValue[ AUpValueIndex ],
				m_arrValue[ StandardValueIndex ],
				m_arrValue[ ADownValueIndex ],
				m_arrValue[ BDownValueIndex ],
				m_arrValue[ CDownValueIndex ],
				m_arrValue[ ChikouSpanValueIndex ],
			};

			// The fallback seed is the standard line; if no toggled value is non-NaN, it is
			// returned for both ends, even when it is NaN.
			double min = values[ 3 ];
			double max = values[ 3 ];

			// 最初からNaNじゃない値を探す
			for ( int i=0; i<values.Length; i++ ){
				// The seed comes from the first non-NaN value whose toggle is on.
				if ( double.IsNaN( values[ i ] ) == false && (bool)chartSettings.m_arrToggles[ i ] ){
					min = values[ i ];
					max = values[ i ];
					break;
				}
			}

			// Toggleに当てはまる値だけを高安計算に入れる
			System.Collections.ArrayList toggles = chartSettings.m_arrToggles;
			for ( int i=0; i<values.Length; i++ ){
				if ( (bool)toggles[ i ] == false ){ continue; }
				// NaN compares false both ways, so NaN entries never move min or max.
				if ( min > values[ i ] ){ min = values[ i ]; }
				if ( max < values[ i ] ){ max = values[ i ]; }
			}

			return new double[]{ min, max };
		}
    }
}
