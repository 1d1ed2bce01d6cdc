using Penguin.AppCode;

namespace Penguin.Controls.SYLENEX063000
{
    /// <summary>
    /// Codes of the OCO close panel (CtrlOCOClose): expiry types and execution conditions as the
    /// server takes them (Common.Expiration, Common.OrderType), and the items of its rate panels.
    /// </summary>
    public static class FunctionID
    {
        public const int ORDER_EXPIRATION_TYPE_TODAY = (int)Common.Expiration.Day;
        public const int ORDER_EXPIRATION_TYPE_CLOSING = (int)Common.Expiration.GTC;
        /// <summary>Until a date and time.</summary>
        public const int ORDER_EXPIRATION_TYPE_GTC = (int)Common.Expiration.GTD;
        /// <summary>Until a date.</summary>
        public const int ORDER_EXPIRATION_TYPE_GTD = (int)Common.Expiration.GTDD;

        public const int PUT_ORDER_LIMIT = (int)Common.OrderType.Limit;
        public const int PUT_ORDER_STOP = (int)Common.OrderType.Stop;
        public const int PUT_ORDER_TRAIL = (int)Common.OrderType.Trail;
        public const int PUT_ORDER_BID_ASK_STOP = (int)Common.OrderType.BIDASKStoploss;

        /// <summary>Items of a rate panel: the rate, the difference from the rate, the expected profit/loss.</summary>
        public const int ORDER_SPEC_RATE = 0;
        public const int ORDER_SPEC_RATE_DIFF = 1;
        public const int ORDER_EXPECTED_PROFIT_LOSS = 2;
    }

    public static class OrderConstant
    {
        public const int SELL_BUY_TYPE_BUY = (int)Common.SellBuyType.Buy;
        public const int SELL_BUY_TYPE_SELL = (int)Common.SellBuyType.Sell;
        public const int PUT_ORDER_LIMIT = FunctionID.PUT_ORDER_LIMIT;
        public const int PUT_ORDER_TRAIL = FunctionID.PUT_ORDER_TRAIL;

        /// <summary>
        /// Value of the close form's CalculateByCurrentRate when profit and loss are worked out from
        /// the current rate rather than from the position's price.
        /// </summary>
        public const int CALCULATE_BY_CURRENT_RATE_OF_OP_CTR = 0;

        /// <summary>
        /// OperationSetting.BidAskStop value that offers the bid/ask stop condition.
        /// </summary>
        public const int USE_BID_ASK_STOP_DIALOG = 1;
    }

    /// <summary>
    /// Message codes of the close panels.
    /// </summary>
    public static class UIMessageKeyName
    {
        public const string MSG_CANNOT_GET_SERVER_TIME = "MSG_CANNOT_GET_SERVER_TIME";
    }
}
