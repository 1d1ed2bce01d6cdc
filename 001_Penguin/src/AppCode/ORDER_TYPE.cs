namespace Penguin.AppCode
{
    /// <summary>
    /// Execution conditions of the OCO legs of the change and bulk-close screens, the order type
    /// codes of Common.OrderType. UNDEFINED is a leg without a condition.
    /// </summary>
    public static class ORDER_TYPE
    {
        public const int UNDEFINED = 0;
        public const int MARKET = (int)Common.OrderType.Market;
        public const int LIMIT = (int)Common.OrderType.Limit;
        public const int STOP = (int)Common.OrderType.Stop;
        public const int STOP_LOSS = (int)Common.OrderType.Stop;
        public const int TRAIL = (int)Common.OrderType.Trail;
        public const int W_TRAILING = (int)Common.OrderType.Trail;
        public const int BIDASK_STOP = (int)Common.OrderType.BIDASKStoploss;
        public const int IFD_OCO = (int)Common.OrderType.BIDASKStoploss;
    }
}
