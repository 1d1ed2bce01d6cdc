namespace Penguin.AppCode
{
    /// <summary>
    /// Codes of the order screens (new order, confirmation, change, cancel, order list) under the
    /// names those screens use. The values are the codes of the order enums above (OrderMethod,
    /// OrderSubID, OrderType, Expiration, SellBuyType, CrossOrder) as the server sends and takes
    /// them.
    /// </summary>
    public partial class Common
    {
        #region Side and cross order
        public const int BUY = (int)SellBuyType.Buy;
        public const int SELL = (int)SellBuyType.Sell;
        public const int BUYSELLTYPE_SELL = (int)SellBuyType.Sell;

        /// <summary>
        /// Cross order (straddle) yes and no, the keys of dicCrossOrder.
        /// </summary>
        public const int TRUE = (int)CrossOrder.WithCrossOrder;
        public const int FALSE = (int)CrossOrder.WithoutCrossOrder;
        #endregion

        #region Order methods (tabs of the new order screen)
        public const int HRSFX060000_NORMAL = (int)OrderMethod.Normal;
        public const int HRSFX060000_OCO = (int)OrderMethod.OCO;
        public const int HRSFX060000_IFDONE = (int)OrderMethod.IF_DONE;
        public const int HRSFX060000_IFOCO = (int)OrderMethod.IF_OCO;
        public const int HRSFX060000_STREAMMING = (int)OrderMethod.Streamming;
        public const int HRSFX060000_NORMALSPECIFIEDTIME = (int)OrderMethod.NormalSpecifiedTime;
        public const int OCO = (int)OrderMethod.OCO;
        public const int IF_DONE = (int)OrderMethod.IF_DONE;
        public const int IF_OCO = (int)OrderMethod.IF_OCO;
        /// <summary>
        /// The saved initial value that keeps the order screen on its streaming tab: the normal
        /// method with the "remained" (market) condition.
        /// </summary>
        public const int IE_REMAINED_ORDER = (int)OrderMethod.Normal;
        #endregion

        #region Sub order IDs as the new order screen sends them
        /// <summary>
        /// The streaming order and its IFD and IFO forms: sent as a limit at the shown rate with
        /// the allowed slippage and the quote it was taken from.
        /// </summary>
        public const int SUB_ORDER_ID_LIMIT = (int)OrderSubID.Streamming;
        public const int SUB_ORDER_ID_STOP = (int)OrderSubID.IFD_STR;
        public const int SUB_ORDER_ID_TRAIL = (int)OrderSubID.IFO_STR;
        /// <summary>
        /// The settling legs of an IFD or IFO order (given as a rate or as a pip spread) and the
        /// second leg of an OCO; they take the symbol of the first leg.
        /// </summary>
        public const int SUB_ORDER_ID_CHOKA_MARKET = (int)OrderSubID.DONE;
        public const int SUB_ORDER_ID_CHOKA_LIMIT = (int)OrderSubID.DONE_OCO1;
        public const int SUB_ORDER_ID_CHOKA_STOP = (int)OrderSubID.DONE_OCO2;
        public const int SUB_ORDER_ID_OCO = (int)OrderSubID.OCO2;
        #endregion

        #region Execution conditions (order types)
        public const int ORDER_TYPE_LIMIT = (int)OrderType.Limit;
        public const int ORDER_TYPE_STOP = (int)OrderType.Stop;
        public const int ORDER_TYPE_TRAIL = (int)OrderType.Trail;
        public const int ORDER_TYPE_SPECIFIED_TIME_NORMAL = (int)OrderType.TimeSpecMakert;
        public const int ORDER_TYPE_SPECIFIED_TIME_GROUP = (int)OrderType.TimeSpecLimit;
        public const int ORDER_TYPE_SPECIFIED_TIME_STOP = (int)OrderType.TimeSpecStopLoss;
        public const int ORDER_TYPE_OCO_BORDER = (int)OrderType.TimeSpecLimit;
        public const int ORDER_TYPE_OCO_STOP = (int)OrderType.TimeSpecStopLoss;
        public const int ORDER_TYPE_TRIGGER_VALUE_LIMIT = (int)OrderType.TriggerLimit;
        public const int ORDER_TYPE_TRIGGER_VALUE_STOP = (int)OrderType.TriggerStop;
        public const int ORDER_TYPE_LIMITAIL_TRAIL = (int)OrderType.TriggerTrail;
        public const int ORDER_TYPE_LIMITAIL = (int)OrderType.BIDASKStoploss;

        public const int HRSFX060000_EXE_CONDITION_IMMEDIATELY = (int)OrderType.Market;
        public const int HRSFX060000_EXE_CONDITION_PRICE_DELIVERED = (int)OrderType.BIDASKStoploss;
        public const int HRSFX060000_EXE_CONDITION_REMAINED = (int)OrderType.Market;
        /// <summary>
        /// The trail condition: its settling leg is given as a pip spread.
        /// </summary>
        public const int HRSFX060000_CONDITIONSPREAD = (int)OrderType.Trail;

        // Order confirmation (HRSFX060001).
        public const int NARI_SASHINE = (int)OrderType.Market;
        public const int NARIKAKU_SPECIAL = (int)OrderType.TimeSpecMakert;
        public const int NARI_TRAILLIMITORDER = (int)OrderType.Trail;
        public const int NARIKAKU_TRAILLIMITORDER = (int)OrderType.Trail;
        public const int NARI_TRACKINGSTOP = (int)OrderType.TriggerTrail;
        public const int NARIKAKU_OCO = (int)OrderType.BIDASKStoploss;

        // Change of a close order (CtrlNormalSpecifiedClose, CtrlIFOCOSpecifiedClose).
        public const int LimitExeCondition = (int)OrderType.Limit;
        public const int StopExeCondition = (int)OrderType.Stop;
        public const int TSLExeConditions = (int)OrderType.Trail;
        public const int BidAskStop = (int)OrderType.BIDASKStoploss;
        public const int TimeOnlyExeCondition = (int)OrderType.TimeSpecMakert;
        public const int TimeAndLimitExeCondition = (int)OrderType.TimeSpecLimit;
        public const int TimeAndStopExeCondition = (int)OrderType.TimeSpecStopLoss;
        public const int Limit = (int)OrderType.Limit;
        public const int Specified_close = (int)OrderType.Stop;
        public const int Trail_close = (int)OrderType.Trail;
        public const int BidAskStopOrder = (int)OrderType.BIDASKStoploss;
        /// <summary>
        /// The order method of a normal close order; its only leg has the normal sub order ID.
        /// </summary>
        public const int OrderMethodIfDone = (int)OrderMethod.Normal;
        /// <summary>
        /// Sub order IDs of the two settling legs of an IF-OCO close order.
        /// </summary>
        public const int Specified_Rate_Close = (int)OrderSubID.DONE_OCO1;
        public const int Trail_Close = (int)OrderSubID.DONE_OCO1;
        public const int OCOSpecifiedRateClose = (int)OrderSubID.DONE_OCO2;
        public const int OCOTrailClose = (int)OrderSubID.DONE_OCO2;
        #endregion

        #region Expiration types
        /// <summary>
        /// Expiry at a date and time (GTD) and at the end of a date (GTDD).
        /// </summary>
        public const int HRSFX060000_SETTIME = (int)Expiration.GTD;
        public const int HRSFX060000_UNTILDATE = (int)Expiration.GTDD;
        public const int DATE_LIMIT_ORDER = (int)Expiration.GTD;
        public const int WEEK_LIMIT_ORDER = (int)Expiration.GTDD;
        public const int expireGTT = (int)Expiration.GTD;
        public const int expireGTD = (int)Expiration.GTDD;
        public const int OMonth = (int)Expiration.GTD;
        public const int Specified_Date = (int)Expiration.GTDD;
        #endregion

        #region Settings and texts
        /// <summary>
        /// The "used" value of the on/off order settings (bid/ask stop, confirmation, remain
        /// screen, deal acceptance message).
        /// </summary>
        public static class OPEN_ORDER_TRIGGER
        {
            public const int TEXT = (int)UseFunction.Use;
        }
        public const int ShowDealAcceptanceMsg_OK = (int)UseFunction.Use;

        public const char COMMA = ',';
        public const char DOT = '.';
        public const char SLASH = '/';
        /// <summary>
        /// Separates the common part and the DONE part of a saved order screen (IFDONE writes
        /// Globals.COLON).
        /// </summary>
        public const char TWO_CH = ':';
        public const string OJPY = "/" + InternalExchange;
        /// <summary>
        /// Stored expiry dates of a change confirmation, with a two- and a four-digit year.
        /// </summary>
        public const string FORMAT_DISPLAY_DATE_GTD_YY = "yy/MM/dd";
        public const string FORMAT_DISPLAY_DATE_GTD_YYYY = YYYYMMDD_FORMAT;
        /// <summary>
        /// Saved order screen: lot, side.
        /// </summary>
        public const string SUBJECT_OPENORDER_COMMON_FORMAT = "{0},{1}";
        public const string LOT_NUMBER_LABEL = "x{0:#,0}";
        public const string DISPLAYUNIT_FORMAT = "x{0}";
        /// <summary>
        /// Milliseconds a tooltip stays up.
        /// </summary>
        public const int WAIT_TIME_TO_HIDE_TOOLTIP = SecondStopToolTip * 1000;
        #endregion

        #region Change screen: close legs (CtrlNormalSpecifiedClose)
        /// <summary>
        /// Digits of a trail width (integer + decimals): the integer part may have
        /// DecimalPart - decimal places digits. EXP_TRAIL_WIDTH_NUMERIC is filled at RIGHT and
        /// DECIMAL_PLACE.
        /// </summary>
        public const int DecimalPart = 10;
        public const string RIGHT = "[RIGHT]";
        public const string DECIMAL_PLACE = "[DECIMAL_PLACE]";
        public const string EXP_TRAIL_WIDTH_NUMERIC = "^[0-9]{0," + RIGHT + "}(\\.[0-9]{0," + DECIMAL_PLACE + "})?$";
        /// <summary>Largest value of a trail-width box before the decimal scaling.</summary>
        public const decimal MaxNumberInNumeric = 9999999999m;
        /// <summary>
        /// Stored order dates of the change screen (the same texts CtrlChangeOrderCommon and
        /// CtrlIFDONESpecifiedClose write): date, date and time, the time sent back, and the
        /// expiry date of a GTD/GTT leg.
        /// </summary>
        public const string DateFormat = "yyyy/MM/dd";
        public const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
        public const string SendServerDateTimeFormat = "yyyy/MM/dd HH:mm:ss";
        public const string ExpirationDateTimeFormat = "yyyy/MM/dd";
        public const string ExpireDateTimeFormat = "yyyy/MM/dd";
        /// <summary>Stand-in specified time of a leg that has none yet (parsed with DateTimeFormat).</summary>
        public const string DefaultUnsetToDateTimePickerTime = "2000/01/01 00:00:00";
        #endregion


        #region Codes of the change order screen (HRSFX061000)
        /// <summary>
        /// Execution conditions as the change screen names them (values of OrderType): the
        /// trigger orders are named after the composite orders that use them.
        /// </summary>
        public enum ORDER_TYPE
        {
            MARKET_GROUP_ORDER = OrderType.Limit,
            LIMIT_EXECUTE = OrderType.Stop,
            TRAILING_STOP = OrderType.Trail,
            MORE_THAN_EQUAL_BID = OrderType.TimeSpecMakert,
            SETTLE_COMPELLED_BY_DATE_TIME = OrderType.TimeSpecLimit,
            LESS_THAN_EQUAL_BID = OrderType.TimeSpecStopLoss,
            IFD = OrderType.TriggerLimit,
            IFO = OrderType.TriggerStop,
            OCO = OrderType.TriggerTrail,
            /// <summary>Bid/ask stop: the quoted side is the other one.</summary>
            LIMIT_OR_MORE = OrderType.BIDASKStoploss
        }

        public enum SELL_BUY_TYPE
        {
            BUY = SellBuyType.Buy,
            SELL = SellBuyType.Sell
        }

        /// <summary>On/off value of the order settings (OperationSetting).</summary>
        public enum USE
        {
            OFF = 0,
            ON = 1
        }

        /// <summary>Cross order (straddle) of an order: 1 yes, 2 no.</summary>
        public enum CROSS_ORDER
        {
            YES = 1,
            NO = 2
        }

        /// <summary>
        /// Order statuses during which the trigger price of an order can not be changed.
        /// </summary>
        public enum ORDER_STATUS
        {
            UNCONFIRMED = 3,
            ORDER_ACCEPTING = 23
        }

        /// <summary>Expiry types of a changed leg: with a time (GTT) or a date (GTD).</summary>
        public enum ORDER_TIME_TYPE
        {
            DATE_TIME = OMonth,
            MONTH = Specified_Date
        }

        public enum ORDER_DIALOG_TYPE
        {
            ORDER = 0
        }
        #endregion
    }
}
