namespace Penguin.AppCode
{
    /// <summary>
    /// Codes of a close order as the close confirmation (SYLENEX063001) reads them from
    /// CloseOrderParas: close method, side, execution condition (Common.OrderType codes), expiry
    /// (Common.Expiration codes), and the keys of the side texts in Common.dicSellBuy.
    /// </summary>
    public static class CommonDef
    {
        public const int SELL_TYPE = 1;
        public const int BUY_TYPE = 2;

        public enum E_CLOSE_ORDER_METHOD
        {
            NORMAL = Common.OrderMethod.Normal,
            OCO = Common.OrderMethod.OCO,
            FIXED_TIMING = Common.OrderMethod.NormalSpecifiedTime
        }

        public enum E_ORDER_TYPE
        {
            BUY = Common.SellBuyType.Buy,
            SELL = Common.SellBuyType.Sell,
            /// <summary>The bid/ask stop condition, whose label depends on the side.</summary>
            SELL_AND_BUY = Common.OrderType.BIDASKStoploss
        }

        public enum EXE_CONDITION
        {
            IMMEDIATE = Common.OrderType.Market,
            SPECIFIED = Common.OrderType.Limit,
            SPEC_SETTLE = Common.OrderType.Stop,
            TRAIL_SENSE = Common.OrderType.Trail,
            FKR_FIXED_TIME = Common.OrderType.TimeSpecMakert,
            TIME_FIXED = Common.OrderType.TimeSpecLimit,
            TIME_FIXED_RELOAD = Common.OrderType.TimeSpecStopLoss,
            ALERT = Common.OrderType.TriggerLimit,
            ALERT_RELOAD = Common.OrderType.TriggerStop,
            TRAIL_RELOAD = Common.OrderType.TriggerTrail
        }

        public enum EXPIRATION
        {
            /// <summary>Until a date.</summary>
            SPECIFIED = Common.Expiration.GTDD,
            /// <summary>Until a date and time.</summary>
            DATE_AND_TIME = Common.Expiration.GTD
        }
    }
}
