namespace Penguin.Data
{
    /// <summary>
    /// JSON keys of the order detail and position exit requests. Each constant holds the key as the
    /// server spells it, which is its own name; repeatInteval holds "repeatInterval".
    /// </summary>
    public static class Field
    {
        public const string acceptSpread = "acceptSpread";
        public const string activateDateTime = "activateDateTime";
        public const string activatePrice = "activatePrice";
        public const string adjPrice = "adjPrice";
        public const string buySellType = "buySellType";
        public const string cancelOtherOrder = "cancelOtherOrder";
        public const string cancelableFlag = "cancelableFlag";
        public const string clientTickCalcDateTime = "clientTickCalcDateTime";
        public const string clientTickId = "clientTickId";
        public const string clientTickPrice = "clientTickPrice";
        public const string closeOption = "closeOption";
        public const string closeSeq = "closeSeq";
        public const string correctableFlag = "correctableFlag";
        public const string execPrice = "execPrice";
        public const string execQty = "execQty";
        public const string executeDate = "executeDate";
        public const string exitOrderDtos = "exitOrderDtos";
        public const string expireTime = "expireTime";
        public const string inputOrderDtoOfFirst = "inputOrderDtoOfFirst";
        public const string inputOrderDtoOfSecond = "inputOrderDtoOfSecond";
        public const string openClose = "openClose";
        public const string operationNumber = "operationNumber";
        public const string orderCancelDateTime = "orderCancelDateTime";
        public const string orderDetailDtoOfFirst = "orderDetailDtoOfFirst";
        public const string orderDetailDtoOfSecond = "orderDetailDtoOfSecond";
        public const string orderDetailDtoOfThird = "orderDetailDtoOfThird";
        public const string orderDetailDtos = "orderDetailDtos";
        public const string orderDetailDtosCnt = "orderDetailDtosCnt";
        public const string orderDiv = "orderDiv";
        public const string orderExpireDate = "orderExpireDate";
        public const string orderExpireTime = "orderExpireTime";
        public const string orderExpireType = "orderExpireType";
        public const string orderId = "orderId";
        public const string orderIds = "orderIds";
        public const string orderIdsCnt = "orderIdsCnt";
        public const string orderPrice = "orderPrice";
        public const string orderQty = "orderQty";
        public const string orderReceivedDate = "orderReceivedDate";
        public const string orderStatus = "orderStatus";
        public const string orderSubId = "orderSubId";
        public const string orderType = "orderType";
        public const string pipSpread = "pipSpread";
        public const string positionId = "positionId";
        public const string price = "price";
        public const string repeatEndDate = "repeatEndDate";
        public const string repeatInteval = "repeatInterval";
        public const string sessionId = "sessionId";
        public const string slippage = "slippage";
        public const string slippagePrice = "slippagePrice";
        public const string straddle = "straddle";
        public const string symbolCode = "symbolCode";
        public const string triggerPrice = "triggerPrice";
        public const string version = "version";
    }
}
