/*
 * Holds the chart screens' shared numbers: the bounds and default texts that CommonAction's
 * text-box handlers compare with, enums that number chart areas, indicators and template-tree
 * entries, bar lengths and interval codes, and a table that turns a template entry into an
 * indicator position. The interval type codes reuse ChartConst's interval codes, so a feed and a
 * chart request share one numbering. Several members are static fields rather than constants, so
 * any code can change them at run time and every reader sees the change. The template enum,
 * TOTAL_CHART_SETTING and ListChartOrder must stay in step, since entry values index the table.
 */
using System;

namespace Penguin.AppCode.Chart
{
    public class CommonValue
    {
        /// <summary>
        /// Upper limit that setDefaultValue enforces on a typed integer: text reading 1500 is
        /// replaced by "1000", built by appending emptyString to this number.
        /// </summary>
        public static int maxValue = 1000;
        public static int minValue = -1000;
        /// <summary>
        /// CommonAction compares TextBox.Text with this to detect an empty box.
        /// </summary>
        public static string emptyString = "";
        /// <summary>
        /// The "0" text: setDefaultValue looks for it at the start of a box, and textboxLeave puts
        /// the initial value back when the box parses to 0.
        /// </summary>
        public static string checkValue = "0";
        /// <summary>
        /// insertNumber checks whether a box's text starts with this "1".
        /// </summary>
        public static string defaulValue = "1";
        public static int maxScaleValue = 100;
        public static int minScaleValue = -100;

        /// <summary>
        /// Its two values, 0 and 1, back CHART_EVENT_INIT and CHART_EVENT_DATA further down.
        /// </summary>
        public enum ChartDataEventEnum : int
        {
            INITIAL_DATA = 0,
            TICK_DATA
        }

        /// <summary>
        /// TechChart1 to TechChart8 are 0 to 7; TotalTechChartArea is 8, the number of technical
        /// areas, and Standard shares that 8, so the standard area's index follows the last
        /// technical one.
        /// </summary>
        public enum ChartModeEnum : int
        {
            TechChart1 = 0,
            TechChart2,
            TechChart3,
            TechChart4,
            TechChart5,
            TechChart6,
            TechChart7,
            TechChart8,
            TotalTechChartArea,
            Standard = TotalTechChartArea
        }

        /// <summary>
        /// Member counts per group: 12 matches Stochastic to Heikinashi in each TechChartEnum
        /// group, and the standard count of 10 matches StandardChartEnum's members.
        /// </summary>
        public static int TOTAL_TECHNICAL_CHART_NUMBER = 12;
        public static int TOTAL_STANDARD_CHART_NUMBER = 10;

        /// <summary>
        /// Enum of Standard Chart
        /// </summary>
        public enum StandardChartEnum : int
        {
            /// <summary>
            /// SMA is 0 and HLBand 9; ListChartOrder stores these numbers for standard entries, for
            /// example 6 for GMMA and 7 for the span model.
            /// </summary>
            SMA,
            EMA,
            IchimokuKinkohyo,
            BollingerBand,
            Parabolic,
            Evelope,
            GMMA,
            SpanModel,
            SuperBollinger,
            HLBand
        }
        /// <summary>
        /// Enum of Technical Chart
        /// </summary>
        public enum TechChartEnum : int
        {
            //Chart 1
            Stochastic,
            /// <summary>
            /// Each chart group restarts at 0, so RelativeStrengthIndex, RelativeStrengthIndex2 and
            /// the rest all equal 1, and Heikinashi is 11 in every group; a value names a position
            /// inside one technical area, not the area. Because names share values, turning a value
            /// back into a name can give any of the names with that value.
            /// </summary>
            RelativeStrengthIndex,
            RateOfDeviation,
            Psychological,
            DMI,
            RCI,
            ROC,
            MACD,
            William,
            Ultimate,
            RVI,
            Heikinashi,
            //Chart 2
            Stochastic2 = 0,
            RelativeStrengthIndex2,
            RateOfDeviation2,
            Psychological2,
            DMI2,
            RCI2,
            ROC2,
            MACD2,
            William2,
            Ultimate2,
            RVI2,
            Heikinashi2,
            //Chart 3
            Stochastic3 = 0,
            RelativeStrengthIndex3,
            RateOfDeviation3,
            Psychological3,
            DMI3,
            RCI3,
            ROC3,
            MACD3,
            William3,
            Ultimate3,
            RVI3,
            Heikinashi3,
            //Chart 4
            Stochastic4 = 0,
            RelativeStrengthIndex4,
            RateOfDeviation4,
            Psychological4,
            DMI4,
            RCI4,
            ROC4,
            MACD4,
            William4,
            Ultimate4,
            RVI4,
            Heikinashi4,
            //Chart 5
            Stochastic5 = 0,
            RelativeStrengthIndex5,
            RateOfDeviation5,
            Psychological5,
            DMI5,
            RCI5,
            ROC5,
            MACD5,
            William5,
            Ultimate5,
            RVI5,
            Heikinashi5,
            //Chart 6
            Stochastic6 = 0,
            RelativeStrengthIndex6,
            RateOfDeviation6,
            Psychological6,
            DMI6,
            RCI6,
            ROC6,
            MACD6,
            William6,
            Ultimate6,
            RVI6,
            Heikinashi6,
            //Chart 7
            Stochastic7 = 0,
            RelativeStrengthIndex7,
            RateOfDeviation7,
            Psychological7,
            DMI7,
            RCI7,
            ROC7,
            MACD7,
            William7,
            Ultimate7,
            RVI7,
            Heikinashi7,
            //Chart 8
            Stochastic8 = 0,
            RelativeStrengthIndex8,
            RateOfDeviation8,
            Psychological8,
            DMI8,
            RCI8,
            ROC8,
            MACD8,
            William8,
            Ultimate8,
            RVI8,
            Heikinashi8
        }

        /// <summary>
        /// Equals the length of ListChartOrder (110 slots, 0 to 109) and the value of
        /// ChartDisplaySetting, the last TemplateContentEnum member.
        /// </summary>
        public const Int32 TOTAL_CHART_SETTING = 110;

        /// <summary>
        /// Enum of tamplate content fo template tree
        /// </summary>
        public enum TemplateContentEnum : int
        {
            /// <summary>
            /// Values count from General at 0 in the order written, not grouped by chart:
            /// DetailSetting is 30, the same index ChartConst gives the detail setting; RVI, RVI2
            /// and GMMA are 31 to 33; charts 3 to 8 take 34 to 105 with twelve entries each; and
            /// ChartDisplaySetting ends at 110. These values index ListChartOrder, so inserting a
            /// member shifts every later entry's slot.
            /// </summary>
            General,
            StandardCommon,
            StandardChartSimple,
            StandardExmponention,
            StandardIchimoku,
            StandardBollinger,
            StandardParabolic,
            StandardEnvelope,
            TechnicalStochastic,
            TechnicalRSI,
            TechnicalROD,
            TechnicalPsychological,
            TechnicalDMI,
            TechnicalRCI,
            TechnicalROC,
            TechnicalMACD,
            TechnicalWilliam,
            TechnicalUltimate,
            TechnicalKeikinashi,
            TechnicalStochastic2,
            TechnicalRSI2,
            TechnicalROD2,
            TechnicalPsychological2,
            TechnicalDMI2,
            TechnicalRCI2,
            TechnicalROC2,
            TechnicalMACD2,
            TechnicalWilliam2,
            TechnicalUltimate2,
            TechnicalKeikinashi2,
            DetailSetting,
            TechnicalRVI,
            TechnicalRVI2,
            StandardGMMA,
            TechnicalStochastic3,
            TechnicalRSI3,
            TechnicalROD3,
            TechnicalPsychological3,
            TechnicalDMI3,
            TechnicalRCI3,
            TechnicalROC3,
            TechnicalMACD3,
            TechnicalWilliam3,
            TechnicalUltimate3,
            TechnicalKeikinashi3,
            TechnicalRVI3,
            TechnicalStochastic4,
            TechnicalRSI4,
            TechnicalROD4,
            TechnicalPsychological4,
            TechnicalDMI4,
            TechnicalRCI4,
            TechnicalROC4,
            TechnicalMACD4,
            TechnicalWilliam4,
            TechnicalUltimate4,
            TechnicalKeikinashi4,
            TechnicalRVI4,
            TechnicalStochastic5,
            TechnicalRSI5,
            TechnicalROD5,
            TechnicalPsychological5,
            TechnicalDMI5,
            TechnicalRCI5,
            TechnicalROC5,
            TechnicalMACD5,
            TechnicalWilliam5,
            TechnicalUltimate5,
            TechnicalKeikinashi5,
            TechnicalRVI5,
            TechnicalStochastic6,
            TechnicalRSI6,
            TechnicalROD6,
            TechnicalPsychological6,
            TechnicalDMI6,
            TechnicalRCI6,
            TechnicalROC6,
            TechnicalMACD6,
            TechnicalWilliam6,
            TechnicalUltimate6,
            TechnicalKeikinashi6,
            TechnicalRVI6,
            TechnicalStochastic7,
            TechnicalRSI7,
            TechnicalROD7,
            TechnicalPsychological7,
            TechnicalDMI7,
            TechnicalRCI7,
            TechnicalROC7,
            TechnicalMACD7,
            TechnicalWilliam7,
            TechnicalUltimate7,
            TechnicalKeikinashi7,
            TechnicalRVI7,
            TechnicalStochastic8,
            TechnicalRSI8,
            TechnicalROD8,
            TechnicalPsychological8,
            TechnicalDMI8,
            TechnicalRCI8,
            TechnicalROC8,
            TechnicalMACD8,
            TechnicalWilliam8,
            TechnicalUltimate8,
            TechnicalKeikinashi8,
            TechnicalRVI8,
            StandardSpanModel,
            StandardSuperBollinger,
            IsHideAllTechChart,
            StandardHLBand,
            ChartDisplaySetting
        }

        /// <summary>
        /// Bar lengths in minutes as the chart's interval text holds them (IntervalLut of
        /// HRSFX032000): 0 is the tick chart and -1 the 10-second chart.
        /// </summary>
        public const int INTERVAL_VAL_TICK = 0;
        /// <summary>
        /// The tick chart is 0 and the 10-second chart -1, as neither is a whole number of minutes.
        /// Longer bars are in minutes: 1440 is 24 × 60, 10080 is 7 × 1440, and the month is 43200,
        /// which is 30 × 1440.
        /// </summary>
        public const int INTERVAL_VAL_10S = -1;
        public const int INTERVAL_VAL_1M = 1;
        public const int INTERVAL_VAL_5M = 5;
        public const int INTERVAL_VAL_10M = 10;
        public const int INTERVAL_VAL_15M = 15;
        public const int INTERVAL_VAL_30M = 30;
        public const int INTERVAL_VAL_1H = 60;
        public const int INTERVAL_VAL_2H = 120;
        public const int INTERVAL_VAL_4H = 240;
        public const int INTERVAL_VAL_8H = 480;
        public const int INTERVAL_VAL_12H = 720;
        public const int INTERVAL_VAL_1DAY = 1440;
        public const int INTERVAL_VAL_1WEEK = 10080;
        public const int INTERVAL_VAL_1MONTH = 43200;

        /// <summary>
        /// Interval codes a feed holds (ChartConst.INTERVALCODE_*), and the start-time variants
        /// of the 2, 4, 8 and 12 hour bars (ECHART_KEY.T2H16H ...).
        /// </summary>
        public const int INTERVAL_TYPE_1m = ChartConst.INTERVALCODE_1M;
        public const int INTERVAL_TYPE_5m = ChartConst.INTERVALCODE_5M;
        public const int INTERVAL_TYPE_10m = ChartConst.INTERVALCODE_10M;
        public const int INTERVAL_TYPE_15m = ChartConst.INTERVALCODE_15M;
        public const int INTERVAL_TYPE_30m = ChartConst.INTERVALCODE_30M;
        public const int INTERVAL_TYPE_60m = ChartConst.INTERVALCODE_60M;
        public const int INTERVAL_TYPE_120m = ChartConst.INTERVALCODE_2H;
        public const int INTERVAL_TYPE_240m = ChartConst.INTERVALCODE_4H;
        public const int INTERVAL_TYPE_720m = ChartConst.INTERVALCODE_12H;
        public const int INTERVAL_TYPE_1440m = ChartConst.INTERVALCODE_1D;
        public const int INTERVAL_TYPE_10080m = ChartConst.INTERVALCODE_1W;
        public const int INTERVAL_TYPE_43200m = ChartConst.INTERVALCODE_1MON;
        public const int INTERVAL_TYPE_10s = ChartConst.INTERVALCODE_10S;
        /// <summary>
        /// Codes with no ChartConst name: 14 sits between the 8-hour code 13 and the 10-second code
        /// 15, and 16 to 19 are the start-time variants of the 2, 4, 8 and 12 hour bars, distinct
        /// from the plain codes 7, 8, 13 and 9.
        /// </summary>
        public const int INTERVAL_TYPE_10s_FX = 14;
        public const int INTERVAL_TYPE_120m_FX = 16;
        public const int INTERVAL_TYPE_240m_FX = 17;
        public const int INTERVAL_TYPE_480m_FX = 18;
        public const int INTERVAL_TYPE_720m_FX = 19;

        /// <summary>
        /// Kinds a feed passes to its listeners: the first load (or a reload) and a pushed update.
        /// </summary>
        public const int CHART_EVENT_INIT = (int)ChartDataEventEnum.INITIAL_DATA;
        public const int CHART_EVENT_DATA = (int)ChartDataEventEnum.TICK_DATA;

        /// <summary>
        /// Separator of the parts of a feed key.
        /// </summary>
        public const string SEPRATOR_KEY_ITEM = "_";

        /// <summary>
        /// Time-unit keys of the chart's time combo box, as numbers: TICK.ToString() is the key
        /// "0" the form compares _timeUnitSelectedKey with.
        /// </summary>
        public static class BarTimeType
        {
            public const int TICK = ChartConst.INTERVALCODE_TICK;
        }

        /// <summary>
        /// Brands of the trading server; the screens show a few brand-specific parts
        /// (g_ByiServer holds the brand this build serves).
        /// </summary>
        public enum ServerType
        {
            Standard = 0,
            PFGOLD = 1
        }

        /// <summary>
        /// Starts at Standard (0); it is stored as int, so compare it with a cast ServerType value.
        /// </summary>
        public static int g_ByiServer = (int)ServerType.Standard;

        /// <summary>
        /// Enum for refresh data state
        /// </summary>
        public enum RefreshDataStateEnum : int
        {
            NOTHING = 0,
            LOADING,
            INACTIVE,
            LOADERROR
        }

        /// <summary>
        /// Indexed by a TemplateContentEnum value, each slot holds that entry's StandardChartEnum
        /// or TechChartEnum position, or -1 where the entry has no chart (General, StandardCommon,
        /// DetailSetting, IsHideAllTechChart). Which enum applies depends on the entry's group,
        /// because their values overlap: slot 31 (TechnicalRVI) holds 10, RVI, and slot 33
        /// (StandardGMMA) holds 6, GMMA. ChartDisplaySetting (110) has no slot.
        /// </summary>
        public static int[] ListChartOrder =
        {
            -1, -1, //0, 1 general, standard common
            0, 1, 2, 3, 4, 5, //2 - 7 standard charts
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, //8 - 18 technical chart 1
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, //19 - 29 technical chart 2
            -1, 10, 10, 6, //30 - 33 detail setting, rvi 1 and 2, gmma
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //34 - 45 technical chart 3
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //46 - 57 technical chart 4
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //58 - 69 technical chart 5
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //70 - 81 technical chart 6
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //82 - 93 technical chart 7
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 10, //94 - 105 technical chart 8
            7, 8, //106 - 107 span model, super bollinger
            -1, 9//108 - 109 hide all technical charts, hl bands

        };
    }
}
