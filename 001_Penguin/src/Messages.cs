namespace Penguin
{
    /// <summary>
    /// Message keys and codes of the quick order and the position close. The texts are not in the
    /// source tree, so each key's value is its own name. ZERO is the text of a zero lot.
    /// </summary>
    public class Messages
    {
        public const string ACCEPTABLE_PRICE_WIDTH_WARNING = "ACCEPTABLE_PRICE_WIDTH_WARNING";
        public const string ACCEPT_SPREAD_TEXT_LESS_TRAIL_TEXT_WARNING = "ACCEPT_SPREAD_TEXT_LESS_TRAIL_TEXT_WARNING";
        public const string CLOSE_ORDER_MAXIMUM_LOT_SIZE_WARNING = "CLOSE_ORDER_MAXIMUM_LOT_SIZE_WARNING";
        public const string INPUT_LIMIT_PRICE_WARNING = "INPUT_LIMIT_PRICE_WARNING";
        public const string INPUT_LOT_SIZE_WARNING = "INPUT_LOT_SIZE_WARNING";
        public const string INPUT_PERMISSABLE_SLIPPAGE_WARNING = "INPUT_PERMISSABLE_SLIPPAGE_WARNING";
        public const string INPUT_STOP_PRICE_WARNING = "INPUT_STOP_PRICE_WARNING";
        public const string INPUT_TRAIL_WIDTH_WARNING = "INPUT_TRAIL_WIDTH_WARNING";
        public const string MAXIMUM_LOT_SIZE_WARNING = "MAXIMUM_LOT_SIZE_WARNING";
        public const string MINIMUM_LIMIT_WIDTH_AMOUNT = "MINIMUM_LIMIT_WIDTH_AMOUNT";
        public const string MINIMUM_LIMIT_WIDTH_AMOUNT_PIPS = "MINIMUM_LIMIT_WIDTH_AMOUNT_PIPS";
        public const string MINIMUM_TRAILING_WIDTH_AMOUNT_PIPS = "MINIMUM_TRAILING_WIDTH_AMOUNT_PIPS";
        public const string PERMISSIBLE_SLIPPAGE_WARNING = "PERMISSIBLE_SLIPPAGE_WARNING";
        public const string QUICK_ORDER = "QUICK_ORDER";
        public const string TAB_WITH_CARRIAGE_RETURN = "TAB_WITH_CARRIAGE_RETURN";
        public const string WARNING = "WARNING";
        public const string ZERO = "0";

        /// <summary>
        /// Message ids of the close-order results.
        /// </summary>
        public class MessageId
        {
            public const string AQUIRE_POSITION_FAIL = "AQUIRE_POSITION_FAIL";
            public const string CMPL_CLOSING_ORDERS = "CMPL_CLOSING_ORDERS";
            public const string EXCEPTION_IN_SENDING_CLOSE_BUY_SELL = "EXCEPTION_IN_SENDING_CLOSE_BUY_SELL";
            public const string MESSCOMMON03NE00007 = "MESSCOMMON03NE00007";
            public const string NORMAL_TRADE = "NORMAL_TRADE";
            public const string NO_NEED_TO_FURTHER_ACTION = "NO_NEED_TO_FURTHER_ACTION";
        }
    }
}
