using Penguin.AppCode;

namespace Penguin.Controls.SYLENEX063000
{
    /// <summary>
    /// Codes of the close order panel (CtrlNormalClose): order method, side, execution condition
    /// (the Common.OrderType codes the server takes) and expiry (Common.Expiration codes).
    /// </summary>
    public static class BasicInfo
    {
        public static class ORDER_METHOD
        {
            public const int NORMAL = (int)Common.OrderMethod.Normal;
            public const int TIME_NORMAL = (int)Common.OrderMethod.NormalSpecifiedTime;
        }

        public static class SellBuyType
        {
            public const int BUY = (int)Common.SellBuyType.Buy;
            public const int SELL = (int)Common.SellBuyType.Sell;
        }

        public static class SetExeCondition
        {
            public const int MARKET = (int)Common.OrderType.Market;
            public const int LIMIT = (int)Common.OrderType.Limit;
            public const int STOP = (int)Common.OrderType.Stop;
            public const int TRAIL = (int)Common.OrderType.Trail;
            public const int TIME_MARKET = (int)Common.OrderType.TimeSpecMakert;
            public const int TIME_LIMIT = (int)Common.OrderType.TimeSpecLimit;
            public const int TIME_STOP = (int)Common.OrderType.TimeSpecStopLoss;
            public const int STOP_LOSS_LIMIT = (int)Common.OrderType.TriggerLimit;
            public const int TAKE_PROFIT_STOP = (int)Common.OrderType.TriggerStop;
            public const int TAKEPROFITLIMIT_STOPLOSSSTOP = (int)Common.OrderType.TriggerTrail;
            public const int STOP_BYBID_ASK_DETAIL = (int)Common.OrderType.BIDASKStoploss;
        }

        public static class Set_ExpTime_Expirations
        {
            public const int TODAY_DAY = (int)Common.Expiration.Day;
            public const int GTC = (int)Common.Expiration.GTC;
            public const int DATE_ENTRY = (int)Common.Expiration.GTD;
            public const int SPECIFIED_EXP_TIME = (int)Common.Expiration.GTDD;
        }
    }
}
