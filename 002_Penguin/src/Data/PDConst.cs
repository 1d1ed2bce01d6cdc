namespace Penguin.Data
{
    /// <summary>
    /// JSON keys shared by the one-time URL and price requests.
    /// </summary>
    public static class PDConst
    {
        public const string RESULT = "result";
        public const string MESSAGE = "message";
        public const string SESSIONID = "sessionId";
        public const string OPERATIONNUMBER = "operationNumber";
        public const string ONETIMEURL = "oneTimeURL";
        public const string FROM = "from";
        public const string TO = "to";
        public const string MONTH = "month";
        public const string SYMBOLCODE = "symbolCode";
        public const string ARRAY = "priceAndQuotationDtos";
        public const string SEQ = "seq";
        public const string ASKRATE = "askRate";
        public const string BIDRATE = "bidRate";
        public const string CALCTIME = "calcTime";
        public const string CHANGERATIO = "changeRatio";
        public const string OPENPRICE = "openPrice";
        public const string HIGHPRICE = "highPrice";
        public const string LOWPRICE = "lowPrice";
    }
}
