namespace Penguin.AppCode
{
    /// <summary>
    /// Codes the horizontal quick order compares with: the sides of an order (those of
    /// Common.SellBuyType), the "show" value of the deal acceptance message setting, and the
    /// process type of an order request sent while the market is on or off line.
    /// </summary>
    public static class GlobalVar
    {
        public enum BuySell
        {
            BUY = Common.SellBuyType.Buy,
            SELL = Common.SellBuyType.Sell
        }

        public enum ShowDealAcceptanceMsg
        {
            SHOW = Common.UseFunction.Use,
            HIDE = Common.UseFunction.NotUse
        }

        public enum BussinessTime
        {
            ON_LINE = 0,
            OFF_LINE = 1
        }
    }

    /// <summary>
    /// Events the horizontal quick order writes to the control-data log.
    /// </summary>
    public static class FormEvent
    {
        public const string CURRENCY_PAIR = "CURRENCY_PAIR";
        public const string LOT_NUMBER = "LOT_NUMBER";
        public const string ALLOWED_SLIP_RANGE = "ALLOWED_SLIP_RANGE";
        public const string INP_CONF_OPEN = "INP_CONF_OPEN";
        public const string STR_TAB = "STR_TAB";
    }

    /// <summary>
    /// State of an order watcher after an order is sent: None while it has not been handled.
    /// </summary>
    public static class DoneProcess
    {
        public const int None = 0;
    }
}
