/*
 * Declares the nested types, enums, delegates and static fields shared by the partial form class
 * HRSFX032000. Its static fields belong to the class and not to one form, so every open chart form
 * reads and writes the same symbol dictionary, trendline limit, alert counter, chart list and save
 * flag. The crossline delegate takes the argument class defined alongside it. The date-time picker
 * interface named on the class has no members here.
 */
using System;
using System.Collections;
using Penguin.AppCode.Chart;
using System.Resources;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.Components;
using Penguin.AppCode.Data.Collection;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, Controls.Components.IPDateTimePickerDelegate
    {

        #region Chart information for template

        /// <summary>
        /// Holds six string settings with no validation, and every field starts as null until it is
        /// assigned.
        /// </summary>
        public class ChartInformationForTemplate
        {
            string symbolText;
            string ashiText;
            string tradeText;
            string chartZoomText;
            string guid_id;
            string technicalText;

            #region Property

            public string SymbolText
            {
                get { return symbolText; }
                set { symbolText = value; }
            }

            public string AshiText
            {
                get { return ashiText; }
                set { ashiText = value; }
            }

            public string TradeText
            {
                get { return tradeText; }
                set { tradeText = value; }
            }

            public string ChartZoomText
            {
                get { return chartZoomText; }
                set { chartZoomText = value; }
            }

            public string Guid_id
            {
                get { return guid_id; }
                set { guid_id = value; }
            }

            public string TechnicalText
            {
                get { return technicalText; }
                set { technicalText = value; }
            }

            #endregion

        }
        #endregion

        #region DataUpdate on Chart

        /// <summary>
        /// One dictionary shared by every instance of the form, so an entry added by one chart is
        /// seen by all of them.
        /// </summary>
        public static Dictionary<string, string> SymbolCodesNeedUpdateDataForChart = new Dictionary<string, string>();        
                
        #endregion

        #region MaxTrendlineChart

        /// <summary>
        /// Public, static and writable, so any code can change the limit of 75 for every chart at
        /// once.
        /// </summary>
        public static int MaxTrenline = 75;
        /// <summary>
        /// Starts at zero and is shared by all instances of the form.
        /// </summary>
        public static int NumberTurningAlert = 0;


        #endregion

            #region Class Delegate         
        /// <summary>
        /// Passes the new minimum and maximum as a double array whose length the delegate does not
        /// enforce.
        /// </summary>
        public delegate void UpdateMinMaxHandler(object sender, double[] _NewMinMax);
        public delegate void UpdateChartEventHandler(object sender, System.Collections.Generic.Dictionary<string, string> e);
        #endregion

        #region IndexOf Chart setting UI

        /// <summary>
        /// Numbering starts at 10, so TopLine is 10, TopRate 11, BottomeRate 12 and HorZoom 13.
        /// </summary>
        enum IndexOfUI
        {
            TopLine = 10,
            TopRate,
            BottomeRate,
            HorZoom
        }
        #endregion

        #region Enum MoveMode
        enum MoveMode
        {
            Normal,
            Free
        };
        #endregion

        #region Enum OtherChartSettingIndex
        /// <summary>
        /// The first five members take 0 to 4. Numbering then jumps to 14, so BottomRatePosition is
        /// 15, KeepTimeAxis 16, RadAlertRight 17 and CurrentPriceSetting 18, and 5 to 13 have no
        /// name.
        /// </summary>
        enum OtherChartSettingIndex
        {
            CommentDisplay,
            AlertDisplay,
            PositionDisplay,
            NewOrderDisplay,
            CloseOrderDisplay,
            TopRatePosition = 14,
            BottomRatePosition,
            KeepTimeAxis,
            RadAlertRight,
            CurrentPriceSetting
        }
        #endregion

        #region Enum RatePosition
        public enum RatePosition
        {
            Left,
            Right
        };
        #endregion

        #region Enum ScaleMode
        /// <summary>
        /// Takes default values 0, 1 and 2 in declaration order.
        /// </summary>
        enum ScaleMode
        {
            Auto,
            FixMinMax,
            FixPipMinMax
        };
        #endregion

        #region Enum TradeType
        /// <summary>
        /// Takes default values 0 to 6 in declaration order, so CANDLE_BID is 0 and HEIKIN_ASK is
        /// 6. Inserting a member shifts every later value.
        /// </summary>
        public enum TradeType
        {
            CANDLE_BID,
            CANDLE_ASK,
            LINE_BID,
            LINE_ASK,
            BIDASK,
            HEIKIN_BID,
            HEIKIN_ASK
        }
        #endregion

        #region Enum QuickFunctionTrendlineEnum
        enum QuickFunctionTrendlineEnum
        {
            None,
            Move,
            Copy
        }
        #endregion

        #region Enum Position Side
        /// <summary>
        /// Indicate where to display  
        /// </summary>
        public enum PositionSide
        {
            Left,
            Right
        };
        #endregion

        /// <summary>
        /// A non-generic list shared by every instance, so items read from it must be cast.
        /// </summary>
        private static ArrayList _allCharts = new ArrayList();
        /// <summary>
        /// Shared across all instances and starts false.
        /// </summary>
        public static bool IsStartLocalSave = false;

        #region QuickFunctionKeyChange
        public delegate void ChartCrosslineSynchronizationHandler(ChartCrosslineSynchronizationArgs args);

        #endregion

        #region chart quick function key down event
        /// <summary>
        /// The flag tells handlers whether the key was released rather than pressed.
        /// </summary>
        public delegate void ChartQucikFunctionKeyChangeHandler(bool isKeyUp);

        #endregion

        
    }
}
