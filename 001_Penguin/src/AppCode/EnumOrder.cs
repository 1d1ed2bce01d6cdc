namespace Penguin.AppCode
{
    /// <summary>
    /// Order codes as the confirmation of a changed close order (CtrlConfirmNormalSpecifiedClose)
    /// reads them, with the values of Common's order enums.
    /// </summary>
    public static class EnumOrder
    {
        public static class OrderMethod
        {
            public const int NORMAL_b = (int)Common.OrderSubID.Normal;
        }

        public static class SellBuyType
        {
            public const int SELL = (int)Common.SellBuyType.Sell;
        }

        public static class ExecutionCondition
        {
            public const int TARGET_RATE_b = (int)Common.OrderType.Limit;
            public const int STOP_RATE_b = (int)Common.OrderType.Stop;
            public const int LIMIT_b = (int)Common.OrderType.Trail;
            public const int TIME_SPECIFED_b = (int)Common.OrderType.TimeSpecMakert;
            public const int TIME_SPECIFED_LIMIT_b = (int)Common.OrderType.TimeSpecLimit;
            public const int TIME_SPECIFED_STOP_b = (int)Common.OrderType.TimeSpecStopLoss;
            public const int LIMIT_ENTRY_b = (int)Common.OrderType.TriggerLimit;
            public const int STOP_ENTRY_b = (int)Common.OrderType.TriggerStop;
            public const int LIMIT_ENTRY_C = (int)Common.OrderType.TriggerTrail;
            /// <summary>
            /// The bid/ask stop, whose text depends on the side.
            /// </summary>
            public const int STOP_b = (int)Common.OrderType.BIDASKStoploss;
        }

        public static class ExpirationType
        {
            /// <summary>
            /// Until the end of a date.
            /// </summary>
            public const int SPECIFY_TIME = (int)Common.Expiration.GTDD;
            /// <summary>
            /// Until a date and time.
            /// </summary>
            public const int SPECIFY_DATE = (int)Common.Expiration.GTD;
        }
    }
}
