namespace Penguin.AppCode.Chart
{
    #region  CONSTANT
    public static class ChartConst
    {
        //define constants
        public static int NUMBER_DISPLAY_CANDLE = 10;
        // this is set sleep depending on data counter
        public static int SLEEP_STEP = 5;

        /// <summary>
        /// Shared mutable flag; every chart reads and writes the same value.
        /// </summary>
        public static bool IS_CHART_MOVING = false;

        public static int MAX_CHART_CANDLE = 1000;
        /// <summary>
        /// Chart request codes of the web service (chartType of a chart log request). The four
        /// start-time variants of the 2, 4, 8 and 12 hour bars are 16 to 19 (ECHART_KEY.T2H16H ...).
        /// </summary>
        public const int INTERVALCODE_TICK = 0;
        public const int INTERVALCODE_1M = 1;
        public const int INTERVALCODE_5M = 2;
        public const int INTERVALCODE_10M = 3;
        public const int INTERVALCODE_15M = 4;
        public const int INTERVALCODE_30M = 5;
        public const int INTERVALCODE_60M = 6;
        public const int INTERVALCODE_2H = 7;
        public const int INTERVALCODE_4H = 8;
        public const int INTERVALCODE_12H = 9;
        public const int INTERVALCODE_1D = 10;
        public const int INTERVALCODE_1W = 11;
        public const int INTERVALCODE_1MON = 12;
        public const int INTERVALCODE_8H = 13;
        public const int INTERVALCODE_10S = 15;

        /// <summary>
        /// makingType of a chart request: bars of the bid, of the ask, or of the middle of both
        /// (ReceiveType.Medium).
        /// </summary>
        public const int CHARTMAKINGTYPE_BID = 0;
        public const int CHARTMAKINGTYPE_ASK = 1;
        public const int CHARTMAKINGTYPE_BIDASK = 2;
        /// <summary>
        /// Bid/ask selector text of a feed ("B" + time type) that asks for that side.
        /// </summary>
        public const string ASK_BID_ACT_ASK = "B0";

        /// <summary>
        /// Header texts of the moving averages: "(period shift) value" after each label.
        /// </summary>
        public const string TECHNICAL_STAN_MA = " ";
        public const string TECHNICAL_SYMBOLMAPlus = "({0}{1}) {2}  ";
        public const string TECHNICAL_SYMBOLASKCanWrite = " ";
        public const string TECHNICAL_STAN_TE = "({0}{1}) {2}  ";
        public const string TECHNICAL_STAN_OPEN = " +{0}";
        public const string TECHNICAL_DEFAULT_BLANCK = "---";
        /// <summary>
        /// Number format of oscillator values in the header.
        /// </summary>
        public const string SHOW_ADJUST = "0.00";

        /// <summary>
        /// Index of the detail (display) setting in a chart's setting array.
        /// </summary>
        public enum TabType { CANDLE = 30 }
        public enum ChartDetailSettingIndex { TV_DISP_INFO_IT = 30 }

        /// <summary>
        /// Line types of the line-type combo boxes: solid, dash, dash-dot, then the same three at
        /// width 2.
        /// </summary>
        public enum LineStyleIndex { NORMAL, DASH, DOTTED, NORMAL_THICK, DASH_THICK, DOTTED_THICK }

        /// <summary>
        /// Positions in the lists that cChartBollingerBands.transferData fills, and in the point
        /// lists of BollingerCalc.DrawOn.
        /// </summary>
        public enum BollingerBandsToggles { USE_STANDARD, USE_PRE_A, USE_PRE_B, USE_PRE_C, VOID_INTERVAL }
        public enum BollingerBandsParams { STD_PERIOD, PRE_A_PERIOD, PRE_B_PERIOD, PRE_C_PERIOD }
        public enum BollingerBandsColorIndex { STANDARD, PRE_A, PRE_B, PRE_C }
        public enum BollingerBandsLineStyle { STANDARD, PRE_A, PRE_B, PRE_C }
        public enum BollingerBandsLineWidth { STANDARD, PRE_A, PRE_B, PRE_C }
        public enum BollingerBandsPointIndex { STANDARD, PRE_A1, PRE_A2, PRE_B1, PRE_B2, PRE_C1, PRE_C2 }
    }
    #endregion
}
