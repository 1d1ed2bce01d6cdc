namespace Penguin.AppCode
{
    /// <summary>
    /// Column names of the order history grid (HRSFX050002). Each name is at once the grid
    /// column's Name and DataPropertyName, the data table column and the resource key of the
    /// header, so they are the keys of that screen's resources and the names its saved column
    /// layouts hold. The *_CODE, *_TEXT and *_VALUE columns exist only in the data table, but for
    /// the status code, which a hidden grid column also holds.
    /// </summary>
    public static class OrderGridConstants
    {
        public const string STR_COLUMN_ACCEPTANCE_DATETIME = "Order_history_0";
        public const string STR_COLUMN_ORDER_ID = "Order_history_1";
        public const string STR_COLUMN_SYMBOL_CODE = "Order_history_2";
        public const string STR_COLUMN_SYMBOL_TEXT = "Order_history_2_Value";
        public const string STR_COLUMN_ORDER_METHOD = "Order_history_3";
        public const string STR_COLUMN_ORDER_METHOD_CODE = "Order_history_3_Value";
        /// <summary>
        /// Buy or sell code column; its resource key is also the header of the image column.
        /// </summary>
        public const string STR_COLUMN_SIDE = "Order_history_4";
        public const string COLUMN_SIDE = "Order_history_4";
        public const string STR_COLUMN_SIDE_IMAGE = "SellBuyImage";
        public const string STR_COLUMN_ORDER_DIVISION = "Order_history_5";
        public const string STR_COLUMN_ORDER_DIVISION_CODE = "Order_history_5_Value";
        public const string STR_COLUMN_STRADDLE_DIVISION = "Order_history_6";
        public const string STR_COLUMN_SIDE_TEXT = "Order_history_6_Value";
        public const string STR_COLUMN_FIFO = "col_FIFO";
        public const string STR_COLUMN_CLOSE_OPTION = "col_closeOption";
        public const string STR_COLUMN_ORDER_QTY = "Order_history_7";
        public const string STR_COLUMN_DEALT_ORDER_QTY = "Order_history_8";
        public const string STR_COLUMN_ORDER_TYPE = "Order_history_9";
        public const string STR_COLUMN_ORDER_TYPE_CODE = "Order_history_9_Value";
        public const string STR_COLUMN_ORDER_PRICE = "Order_history_10";
        public const string STR_COLUMN_ADJ_PRICE = "Order_history_11";
        public const string STR_COLUMN_EXEC_PRICE = "Order_history_12";
        public const string STR_COLUMN_EXEC_CANCEL_DATETIME = "Order_history_13";
        public const string STR_COLUMN_ORDER_STATUS = "Order_history_14";
        public const string STR_COLUMN_ORDER_STATUS_CODE = "Order_history_14_Value";
        public const string STR_COLUMN_STATUS_CODE = "Order_history_14_Value";
        public const string STR_COLUMN_TIME_IN_FORCE = "Order_history_15";
        public const string STR_COLUMN_TIME_IN_FORCE_CODE = "Order_history_15_Value";
        public const string STR_COLUMN_START_TIME = "Order_history_16";
        public const string STR_COLUMN_SLIPPAGE = "Order_history_17";
        public const string STR_COLUMN_PIP_SPREAD = "Order_history_18";
        public const string STR_COLUMN_CORECT_DETAIL_FLAG = "CorrectionFlag";
        public const string STR_COLUMN_ACCEPT_SPREAD = "Accept_Spread";
        public const string STR_COLUMN_ACTIVATE_PRICE = "col_activatePrice";
        public const string STR_COLUMN_ACTIVATE_DATETIME = "col_activateDateTime";
        public const string STR_COLUMN_TRIGGER_SYMBOLCODE = "Trigger_SymbolCode";
        /// <summary>
        /// The trigger pair's text. Unlike the other *_TEXT columns it is also the trigger pair
        /// column's data (the form's COLUMN_TABLE_TRIGGER_SYMBOLCODE), so it has that column's name.
        /// </summary>
        public const string STR_COLUMN_ACTIVE_SYMBOLTEXT = "Trigger_SymbolCode";
        public const string STR_COLUMN_ACTIVE_TARGET_RATE = "Trigger_TargetRate";
        public const string STR_COLUMN_REPEAT_ENDDATE = "col_RepeatEndDate";
        public const string STR_COLUMN_REPEAT_INTEVAL = "col_RepeatInteval";
    }
}
