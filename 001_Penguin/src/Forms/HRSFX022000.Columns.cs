using Meta = Penguin.AppCode.ViewModels.HRSFX022000.OrderList_DataGridView_Meta;

namespace Penguin.Forms
{
    /// <summary>
    /// The other names the order list's files give its columns. Each stands for the column of
    /// OrderList_DataGridView_Meta that it reads or writes, so a column is found under one name:
    /// the table's (GetTable), which the grid binds to and names its columns by.
    /// </summary>
    public partial class HRSFX022000
    {
        /// <summary>
        /// Grid columns (InitGridviewComponent): the visible columns, then the hidden ones that
        /// carry the codes and flags the list reads from a row. The remaining keys are texts.
        /// </summary>
        private static class ComonConst
        {
            public static readonly string COMMON_KEY7 = Meta.ORDER_NO;
            public static readonly string COMMON_KEY10 = Meta.ORDER_RECIEVED_DATE;
            public static readonly string COMMON_KEY158 = Meta.TR_SYMBOL_TEXT;
            public static readonly string COMMON_KEY417 = Meta.ORDER_METHOD_TEXT;
            public static readonly string COMMON_KEY397 = Meta.BUY_SELL_IMG;
            public static readonly string COMMON_KEY406 = Meta.LIMIT_STOP_TEXT;
            public static readonly string COMMON_KEY387 = Meta.CROSS_ORDER_TEXT;
            public static readonly string COMMON_KEY367 = Meta.EXECUTION_CONDITION_TEXT;
            public static readonly string COMMON_KEY376 = Meta.ORDER_STS;
            public static readonly string COMMON_KEY360 = Meta.EXPIRATION_TEXT;
            public static readonly string MARGIN_KEY24 = Meta.EXECUTION_CONDITION_TRAIL_PRICE;
            public static readonly string MARGIN_KEY27 = Meta.CLOSE_PRICE;
            public static readonly string MARGIN_KEY157 = Meta.EXECUTION_CONDITION_PRICE;
            public static readonly string MARGIN_KEY101 = Meta.ORDER_QTY;
            public static readonly string MARGIN_KEY84 = Meta.SLIPPAGE_PIP;
            public static readonly string COMMON_KEY71 = Meta.SPREAD_PIP;
            public static readonly string COMMON_KEY304 = Meta.ACCEPTABLE_SPREAD_PIP;
            public static readonly string COMMON_KEY278 = Meta.IFDOCO_INF;
            public static readonly string COMMON_KEY313 = Meta.DELIVERY_AFTER_MARKET;
            public static readonly string COMMON_KEY103 = Meta.ACTIVATE_TR_SYMBOL_TEXT;
            public static readonly string COMMON_KEY97 = Meta.ENFORCE_CONDITION;
            public static readonly string COMMON_KEY251 = Meta.REPEAT_CONDITION;
            public static readonly string COMMON_KEY301 = Meta.HDN_REPEAT_CONDITION_DATE;
            public static readonly string COMMON_KEY211 = Meta.EXPIRATION_INPUT;
            public static readonly string COMMON_KEY183 = Meta.POSITION_ID;
            public static readonly string COMMON_KEY167 = Meta.HDN_CORRECTABLE;
            public static readonly string COMMON_KEY128 = Meta.HDN_CANCELABLE;
            public static readonly string COMMON_KEY292 = Meta.TR_SYMBOL_CD;
            public static readonly string COMMON_KEY5 = Meta.TR_SYMBOL_TEXT;
            public static readonly string COMMON_KEY357 = Meta.ORDER_METHOD;
            public static readonly string COMMON_KEY4 = Meta.SELLBUY_TYPE;
            public static readonly string MARGIN_KEY126 = Meta.EXECUTION_CONDITION;
            public static readonly string COMMON_KEY236 = Meta.CORD_ID;
            public static readonly string COMMON_KEY129 = Meta.ORDER_TYPE;
            public static readonly string COMMON_KEY165 = Meta.HDN_ORDER_STS;

            // Header and tooltip texts of Languages.HRSFX022000.
            public const string COMMON_KEY378 = "COMMON_KEY378";
            public const string COMMON_KEY155 = "COMMON_KEY155";
            public const string COMMON_KEY276 = "COMMON_KEY276";
            public const string COMMON_KEY295 = "COMMON_KEY295";
            public const string COMMON_KEY297 = "COMMON_KEY297";
            public const string COMMON_KEY298 = "COMMON_KEY298";
            public const string COMMON_KEY300 = "COMMON_KEY300";
            public const string COMMON_KEY552 = "COMMON_KEY552";
        }

        /// <summary>
        /// Columns of the push update (UpdateOriginalTable) and its date formats.
        /// </summary>
        private static class Const_Penguin
        {
            public static readonly string dtTemp_ORIGINAL_ORDER_NO_Index = Meta.ORDER_NO;
            public static readonly string dtTemp_ORDER_STATUS_NO_Index = Meta.HDN_ORDER_STS;
            public static readonly string dtTemp_ORDER_STATUS_Index = Meta.ORDER_STS;
            public static readonly string dtTemp_DEFAULT_6_Index = Meta.SELLBUY_TYPE;
            public static readonly string dtTemp_SELL_BUY_TYPE_Index = Meta.BUY_SELL_IMG;
            public static readonly string dtTemp_SYMBOL_CODE_Index = Meta.TR_SYMBOL_CD;
            public static readonly string dtTemp_SYMBOL_NAME_Index = Meta.TR_SYMBOL_TEXT;
            public static readonly string dtTemp_SYMBOL_SEQUNCE_Index = Meta.TR_SYMBOL_NM;
            public static readonly string dtTemp_ACTIVATE_SYMBOL_NAME_Index = Meta.ACTIVATE_TR_SYMBOL_TEXT;
            public static readonly string dtTemp_ACTIVATE_SYMBOL_SEQUNCE_Index = Meta.ACTIVATE_TR_SYMBOL_NM;
            public static readonly string dtTemp_ROLE_DIV_Index = Meta.ORDER_METHOD;
            public static readonly string dtTemp_ROLE_DIV_NAME_Index = Meta.ORDER_METHOD_TEXT;
            public static readonly string dtTemp_ORDER_TYPE_Index = Meta.ORDER_TYPE;
            public static readonly string dtTemp_ORDER_TYPE_NAME_Index = Meta.LIMIT_STOP_TEXT;
            public static readonly string dtTemp_Penguin_32_Index = Meta.CROSS_ORDER;
            public static readonly string dtTemp_Penguin_33_Index = Meta.CROSS_ORDER_TEXT;
            public static readonly string dtTemp_Penguin_146_Index = Meta.EXPIRATION;
            public static readonly string dtTemp_Penguin_148_Index = Meta.EXPIRATION_INPUT;
            public static readonly string dtTemp_Penguin_147_Index = Meta.EXPIRATION_TEXT;
            public static readonly string dtTemp_Penguin_124_Index = Meta.EXECUTION_CONDITION;
            public static readonly string dtTemp_Penguin_126_Index = Meta.EXECUTION_CONDITION_TEXT;
            public static readonly string dtTemp_Penguin_142_Index = Meta.EXECUTION_CONDITION_TRAIL_PRICE;
            public static readonly string dtTemp_ORDER_PRICE_RATE_Index = Meta.HDN_EXECUTION_CONDITION_TRAIL_PRICE;
            public static readonly string dtTemp_Penguin_135_Index = Meta.CLOSE_PRICE;
            public static readonly string dtTemp_Penguin_141_Index = Meta.HDN_CLOSE_PRICE;
            public static readonly string dtTemp_Penguin_134_Index = Meta.ORDER_QTY;
            public static readonly string dtTemp_ORDER_LT_Index = Meta.HDN_ORDER_QTY;
            public static readonly string dtTemp_Penguin_132_Index = Meta.ORDER_RECIEVED_DATE;
            public static readonly string dtTemp_Penguin_130_Index = Meta.SLIPPAGE_PIP;
            public static readonly string dtTemp_Penguin_127_Index = Meta.HDN_SLIPPAGE_PIP;
            public static readonly string dtTemp_Penguin_136_Index = Meta.ACCEPTABLE_SPREAD_PIP;
            public static readonly string dtTemp_Penguin_152_Index = Meta.POSITION_ID;
            public static readonly string dtTemp_Penguin_151_Index = Meta.CORD_ID;
            public static readonly string dtTemp_Penguin_154_Index = Meta.HDN_CANCELABLE;
            public static readonly string dtTemp_Penguin_155_Index = Meta.HDN_CORRECTABLE;
            public static readonly string dtTemp_Penguin_145_Index = Meta.SPREAD_PIP;
            public static readonly string dtTemp_Penguin_144_Index = Meta.HDN_PIP_SPREAD;
            public static readonly string dtTemp_ACTIVATE_PRICE_Index = Meta.EXECUTION_CONDITION_PRICE;
            public static readonly string dtTemp_Penguin_137_Index = Meta.HDN_EXECUTION_CONDITION_TARGET_PRICE;
            public static readonly string dtTemp_Penguin_139_Index = Meta.HDN_EXECUTIONCONDITIONTARGETPRICE;
            public static readonly string dtTemp_Penguin_156_Index = Meta.HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE;
            public static readonly string dtTemp_Penguin_143_Index = Meta.ENFORCE_CONDITION;
            public static readonly string dtTemp_Penguin_150_Index = Meta.REPEAT_CONDITION;
            public static readonly string dtTemp_Penguin_149_Index = Meta.HDN_REPEAT_CONDITION_DATE;

            // Date formats of the shown times, as CreateDataForGridView writes them.
            public const string I_FOM_30_1 = "yyyy/MM/dd HH:mm";
            public const string I_FOM_24_2 = "yyyy/MM/dd HH:mm:ss";
            public const string str8桁表示 = "yyyy/MM/dd";
        }

        /// <summary>
        /// Columns read by the filter, the column layout and the change and cancel screens.
        /// </summary>
        private static class Code
        {
            public static readonly string COLUMNS_NAME_ORDER_ID = Meta.ORDER_NO;
            public static readonly string COLUMN_NAME_GROUP_ID = Meta.ORDER_NO;
            public static readonly string COL_ORDER_STATUS = Meta.HDN_ORDER_STS;
            public static readonly string COLUMN_NAME_CURRENCY_PAIR_NAME = Meta.TR_SYMBOL_TEXT;
            public static readonly string ORIGINAL_CURRENCY_PAIR_CODE = Meta.TR_SYMBOL_CD;
            public static readonly string COLUMN_NAME_ORDER_TYPE_CODE = Meta.ORDER_METHOD;
            public static readonly string COLUMN_NAME_SELL_BUY_TYPE_CODE = Meta.SELLBUY_TYPE;
            public static readonly string COLUMN_NAME_EXECUTION_TYPE_CODE = Meta.ORDER_TYPE;
            public static readonly string COLUMN_NAME_CROSS_POSITION_TYPE_CODE = Meta.CROSS_ORDER;
            public static readonly string COLUMN_NAME_EXECUTION_CONDITION_CODE = Meta.EXECUTION_CONDITION;
            public static readonly string COLUMN_NAME_SPECYFIED_RATE = Meta.EXECUTION_CONDITION_TRAIL_PRICE;
            public static readonly string COLUMN_NAME_TRAIL = Meta.CLOSE_PRICE;
            public static readonly string COLUMN_NAME_LOT = Meta.ORDER_QTY;
            public static readonly string ORIGINAL_ORDER_ACCEPTANCE_TIME = Meta.ORDER_RECIEVED_DATE;
            public static readonly string COLUMN_NAME_PERIOD_TYPE_CODE = Meta.EXPIRATION;
            public static readonly string COLUMN_NAME_PERIOD_TYPE_NAME = Meta.EXPIRATION_TEXT;
            public static readonly string ORIGINAL_TARGET_TIME = Meta.EXPIRATION_INPUT;
            public static readonly string COLUMN_NAME_ALLOWED_SLIP = Meta.SLIPPAGE_PIP;
            public static readonly string COLUMN_NAME_PIP = Meta.SPREAD_PIP;
            public static readonly string COLUMN_NAME_ACTIVE_PRICE = Meta.EXECUTION_CONDITION_PRICE;
            public static readonly string COLUMN_NAME_REPEAT_INTEVAL_FLAG = Meta.REPEAT_CONDITION;
            public static readonly string ORIGINAL_REPEAT_END_TIME = Meta.HDN_REPEAT_CONDITION_DATE;
            public static readonly string CURRENCY_PAIR_CODE = "[" + Meta.TR_SYMBOL_CD + "]";
            public static readonly string CURRENCY_PAIR_NAME = Meta.TR_SYMBOL_TEXT;
            /// <summary>
            /// The rows of one order in dtData (FilterDataTable adds the order id).
            /// </summary>
            public static readonly string QUERY_STR_AND_PARENT_ORDER_ID = "[" + Meta.ORDER_NO + "] = ";

            /// <summary>
            /// Joins the clauses of the filter.
            /// </summary>
            public const string COLUMN_VALUE_FILTER = " AND ";
            /// <summary>
            /// Name of the check box column (grid column 0).
            /// </summary>
            public const string DG_CHECK_COLUMN_NAME = "ColumnCheckbox";
            // Columns of the currency pair box's table.
            public const string CURRENCY_PAIR_VALUE = "Value";
            public const string CURRENCY_PAIR_TEXT = "Text";
            /// <summary>
            /// A repeat order (repeatInteval of OrderParas) and a plain one.
            /// </summary>
            public const string ORDER_REPEAT_INTEVAL_FLAG = "1";
            public const string ORDER_REPEAT_INTEVAL_FLAG_NOT = "0";
        }

        /// <summary>
        /// Columns of the push delete and of the selection kept across refreshes.
        /// </summary>
        private static class DataFields
        {
            public static readonly string FLD_ORDERID_63289 = Meta.ORDER_NO;
            public static readonly string FLD_ORDER_SUBNO_63249 = Meta.ORDER_METHOD;
            public static readonly string FLD_ORDERID_CHANGECANCEL_71213 = Meta.ORDER_NO;
            public static readonly string FLD_CXL_CHG_FLAG_70961 = Meta.HDN_CANCELABLE;
        }

        /// <summary>
        /// Columns read when a row is double-clicked.
        /// </summary>
        private static class DataTableConstant
        {
            public static readonly string CHANGE_ORDER_COLUMN = Meta.HDN_CORRECTABLE;
            public static readonly string ORDER_ID_NO = Meta.ORDER_NO;
        }

        /// <summary>
        /// Order kind of a row (the ORDER_TYPE column): an order that closes a position.
        /// </summary>
        private enum TradingView
        {
            STATE_CLASSIFICATION_IN_POSITION = Penguin.AppCode.Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE
        }
    }
}
