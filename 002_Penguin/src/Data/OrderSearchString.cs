/*
 * Holds the JSON property names used to build order search requests and read their replies. The
 * request and parse methods of GetClosingOrderByPosition, GetOrderInfomationByCondition and
 * OrderSearchDetailService index JObject values with these strings. Each entry is a compile-time
 * string constant, so an edit changes the key that every user of it sends or reads.
 */
namespace Penguin.Data
{
    /// <summary>
	/// OrderSearchのパラメータ名文字列
	/// </summary>
    public class OrderSearchString
    {
        /// <summary>
        /// Names that also appear in OrderSearchDetailService carry the same text there. The parse
        /// methods mix both classes, so a renamed server field must be updated in both places.
        /// </summary>
        public const System.String SESSIONID = "sessionId";
        public const System.String ORDERID = "orderId";
        public const System.String ORDERSUBID = "orderSubId";
        public const System.String VERSION = "version";
        public const System.String ORDERRECEIVEDDATE = "orderReceivedDate";
        public const System.String SYMBOLCODE = "symbolCode";
        public const System.String OPENCLOSE = "openClose";
        public const System.String BUYSELLTYPE = "buySellType";
        public const System.String ORDERSTATUS = "orderStatus";
        public const System.String ORDERQTY = "orderQty";
        public const System.String ORDERTYPE = "orderType";
        public const System.String ORDERPRICE = "orderPrice";
        public const System.String ORDERDIV = "orderDiv";
        public const System.String ADJPRICE = "adjPrice";
        public const System.String SLIPPAGE = "slippage";
        public const System.String ORDEREXPIRETYPE = "orderExpireType";
        public const System.String ORDEREXPIREDATE = "orderExpireDate";
        public const System.String ORDEREXPIRETIME = "orderExpireTime";
        public const System.String CORRECTABLEFLAG = "correctableFlag";
        public const System.String CANCELABLEFLAG = "cancelableFlag";
        public const System.String STRADDLE = "straddle";
        public const System.String EXECUTEDATE = "executeDate";
        public const System.String ORDERCANCELDATETIME = "orderCancelDateTime";
        public const System.String ORDERREQUIREDMARGIN = "orderRequiredMargin";
        /// <summary>
        /// IFCIORDERID has no twin in OrderSearchDetailService, so both list lookups read
        /// IfCiOrderId from here.
        /// </summary>
        public const System.String IFCIORDERID = "ifCiOrderId";
        /// <summary>
        /// These are top-level wrapper keys. GetClosingOrderByPosition nests its position id under
        /// CLOSINGORDERSEARCHCONDITIONDTO, and GetOrderInfomationByCondition nests its filters
        /// under ORDERSEARCHCONDITIONDTO.
        /// </summary>
        public const System.String CLOSINGORDERSEARCHCONDITIONDTO = "closingOrderSearchConditionDto";
        public const System.String POSITIONID = "positionId";
        public const System.String ORDERSEARCHCONDITIONDTO = "orderSearchConditionDto";
        public const System.String ORDERRECEIVEDDATETIMEFROM = "orderReceivedDateTimeFrom";
        public const System.String ORDERRECEIVEDDATETIMETO = "orderReceivedDateTimeTo";
        public const System.String EXECDATETIMEFROM = "execDateTimeFrom";
        public const System.String EXECDATETIMETO = "execDateTimeTo";
        public const System.String SIDE = "side";
        public const System.String TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        /// <summary>
        /// Response keys for the count text, the entry array and the paging object.
        /// GetOrderInfomationByCondition reads its seven paging values with the keys that follow.
        /// </summary>
        public const System.String ORDERSEARCHDTOSCNT = "orderSearchDtosCnt";
        public const System.String ORDERSEARCHDTOS = "orderSearchDtos";
        /// <summary>
        /// The identifier PAGINRESULTDTO holds "pagingResultDto". Matching against a reply goes by
        /// the string value.
        /// </summary>
        public const System.String PAGINRESULTDTO = "pagingResultDto";
        public const System.String SORTNAME = "sortname";
        public const System.String SORTORDER = "sortorder";
        public const System.String TOTALCOUNT = "totalCount";
        public const System.String COUNT = "count";
        public const System.String PAGEINDEX = "pageIndex";
        public const System.String PAGEROWSIZE = "pageRowSize";
        public const System.String TOTALPAGECOUNT = "totalPageCount";
        public const System.String CURRENTROWFROM = "currentRowFrom";
        public const System.String CURRENTROWTO = "currentRowTo";
        /// <summary>
        /// 詳細系追加
        /// </summary>
        public const System.String OPERATIONNUMBER = "operationNumber";
        public const System.String ORDERIDS = "orderIds";
        public const System.String ORDERDETAILDTOSCNT = "orderDetailDtosCnt";
        public const System.String ORDERDETAILDTOS = "orderDetailDtos";
        public const System.String TRIGGERPRICE = "triggerPrice";
        public const System.String EXPIRETIME = "expireTime";
        /// <summary>
        /// EXECPRICE, EXECQTY, ACCEPT_SPREAD, ACTIVATE_SYMBOL_CODE and ACTIVATE_TARGET_RATE exist
        /// only here. GetOrderInfomationByCondition reads those entry fields with them.
        /// </summary>
        public const System.String EXECPRICE = "execPrice";
        public const System.String EXECQTY = "execQty";
        public const System.String ACCEPT_SPREAD = "acceptSpread";
        public const System.String ACTIVATE_SYMBOL_CODE = "activateSymbolCode";
        public const System.String ACTIVATE_TARGET_RATE = "activateTargetRate";
        public const System.String ORDERDETAILDTOOFFIRST = "orderDetailDtoOfFirst";
        public const System.String ORDERDETAILDTOOFSECOND = "orderDetailDtoOfSecond";
        public const System.String ORDERDETAILDTOOFTHIRD = "orderDetailDtoOfThird";
        public const System.String PIPSPREAD = "pipSpread";
        public const System.String CLOSESEQ = "closeSeq";
        public const System.String CLOSEOPTION = "closeOption";
        public const System.String ACTIVEPRICE = "activatePrice";
        /// <summary>
        /// ACTIVEDATETIME holds "activateDateTime" and has no twin in OrderSearchDetailService, so
        /// both list lookups read ActivateDateTime from here.
        /// </summary>
        public const System.String ACTIVEDATETIME = "activateDateTime";
        public const System.String REPEAT_INTEVAL = "repeatInterval";
        public const System.String REPEAT_ENDDATE = "repeatEndDate";
        /// <summary>
        /// GetOrderInfomationByCondition reads CorrectDetailFlag with this key; the closing-order
        /// lookup does not read that field.
        /// </summary>
        public const System.String CORRECTDETAILFLAG = "correctDetailFlag";
    };
}
