namespace FXLib
{
    /// <summary>
    /// Order codes as the confirmation of a changed IF-DONE close order reads them: the sub order
    /// ID of the settling leg, the side, the execution conditions and the expiration types (the
    /// codes of Penguin.AppCode.Common).
    /// </summary>
    public static class FXLibHRS
    {
        public static class OrderMethod
        {
            /// <summary>
            /// The settling (DONE) leg.
            /// </summary>
            public const int OCO = (int)Penguin.AppCode.Common.OrderSubID.DONE;
        }

        public static class SellBuyType
        {
            public const int Sell = (int)Penguin.AppCode.Common.SellBuyType.Sell;
        }

        public static class ExecutionCondition
        {
            public const int Limit = (int)Penguin.AppCode.Common.OrderType.Limit;
            public const int Stop = (int)Penguin.AppCode.Common.OrderType.Stop;
            /// <summary>
            /// The bid/ask stop, whose text depends on the side.
            /// </summary>
            public const int TrailingStop = (int)Penguin.AppCode.Common.OrderType.BIDASKStoploss;
            /// <summary>
            /// The trail, shown with its trail width.
            /// </summary>
            public const int MIT = (int)Penguin.AppCode.Common.OrderType.Trail;
        }

        public static class ExpirationType
        {
            public const int GTD = (int)Penguin.AppCode.Common.Expiration.GTDD;
            public const int GTT = (int)Penguin.AppCode.Common.Expiration.GTD;
        }
    }
}
