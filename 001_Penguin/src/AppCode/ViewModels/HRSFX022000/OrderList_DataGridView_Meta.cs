namespace Penguin.AppCode.ViewModels.HRSFX022000
{
    /// <summary>
    /// The columns of the order list's table (HRSFX022000.GetTable), one name for each: the
    /// table, the grid's DataPropertyName and Name, the fill and update code, the filter and the
    /// saved layout all use these. A display column and its HDN_ partner hold the shown text and
    /// the raw value that sorting and the change and cancel screens read.
    /// </summary>
    public static class OrderList_DataGridView_Meta
    {
        public static readonly string ORDER_NO = js.bta(121914);
        public static readonly string ORDER_RECIEVED_DATE = js.bta(121903);
        public static readonly string TR_SYMBOL_TEXT = js.bta(122107);
        public static readonly string SELLBUY_TYPE = js.bta(122049);
        public static readonly string ORDER_QTY = js.bta(122017);
        public static readonly string ORDER_METHOD = js.bta(119410);
        public static readonly string EXECUTION_CONDITION_TRAIL_PRICE = js.bta(119391);
        public static readonly string BUY_SELL_IMG = js.bta(119371);
        public static readonly string ORDER_STS = js.bta(119352);
        public static readonly string ORDER_TYPE = js.bta(119332);
        public static readonly string ORDER_METHOD_TEXT = js.bta(119318);
        public static readonly string HDN_ORDER_STS = js.bta(119428);
        public static readonly string LIMIT_STOP_TEXT = js.bta(119142);
        public static readonly string TR_SYMBOL_CD = js.bta(115229);
        public static readonly string TR_SYMBOL_NM = js.bta(119077);
        public static readonly string CROSS_ORDER = js.bta(119057);
        public static readonly string CROSS_ORDER_TEXT = js.bta(119284);
        public static readonly string EXPIRATION_TEXT = js.bta(119260);
        public static readonly string CORD_ID = js.bta(119222);
        public static readonly string EXPIRATION_INPUT = js.bta(119187);
        public static readonly string EXECUTION_CONDITION_TEXT = js.bta(118904);
        public static readonly string CLOSE_PRICE = js.bta(118894);
        public static readonly string POSITION_ID = js.bta(118843);
        public static readonly string SLIPPAGE_PIP = js.bta(120085);
        public static readonly string EXPIRATION = js.bta(120311);
        public static readonly string SPREAD_PIP = js.bta(120258);
        public static readonly string IFDOCO_INF = js.bta(120233);
        public static readonly string DELIVERY_AFTER_MARKET = js.bta(120214);
        public static readonly string EXECUTION_CONDITION_PRICE = js.bta(120192);
        public static readonly string EXECUTION_CONDITION = js.bta(120204);
        public static readonly string HDN_EXECUTION_CONDITION_TRAIL_PRICE = js.bta(119909);
        public static readonly string HDN_CLOSE_PRICE = js.bta(119902);
        public static readonly string HDN_EXECUTIONCONDITIONTARGETPRICE = js.bta(119865);
        public static readonly string ENFORCE_CONDITION = js.bta(119824);
        public static readonly string HDN_ORDER_QTY = js.bta(120043);
        public static readonly string HDN_PIP_SPREAD = js.bta(117236);
        public static readonly string HDN_SLIPPAGE_PIP = js.bta(117230);
        public static readonly string HDN_IFDOCO_COUNT = js.bta(118516);
        public static readonly string HDN_EXECUTION_CONDITION_TARGET_PRICE = js.bta(118483);
        public static readonly string HDN_EXECUTIONCONDITIONTARGETPRICE_VALUE = js.bta(118478);
        public static readonly string ACCEPTABLE_SPREAD_PIP = js.bta(115300);
        public static readonly string HDN_ACCEPTABLE_SPREAD_PIP = js.bta(115282);
        public static readonly string REPEAT_CONDITION = js.bta(115263);
        public static readonly string HDN_CANCELABLE = js.bta(119111);
        public static readonly string HDN_REPEAT_CONDITION_DATE = js.bta(115443);
        public static readonly string HDN_CORRECTABLE = js.bta(114946);
        public static readonly string ACTIVATE_TR_SYMBOL_TEXT = js.bta(115183);
        public static readonly string ACTIVATE_TR_SYMBOL_NM = js.bta(115143);
    }
}
