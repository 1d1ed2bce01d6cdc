namespace Penguin
{
    /// <summary>
    /// Keys of the standard quick order's texts (grid headers, close dialogs) and the names it
    /// writes to the control log. As with Messages, the texts are not in the source tree, so each
    /// key's value is its own name.
    /// </summary>
    public class ScreenElements
    {
        public const string AVERAGE = "AVERAGE";
        public const string BUY = "BUY";
        public const string CLOSE = "CLOSE";
        public const string CLOSE_POSITION = "CLOSE_POSITION";
        public const string CLOSE_POSITION_COMFIRMATION = "CLOSE_POSITION_COMFIRMATION";
        public const string DIFFERENCE = "DIFFERENCE";
        public const string DONT_CLOSE_POSITION = "DONT_CLOSE_POSITION";
        public const string EARNINGS = "EARNINGS";
        public const string MAKE_ALL_SETTLE_ORDER = "MAKE_ALL_SETTLE_ORDER";
        public const string MAKE_ORDER_BUY = "MAKE_ORDER_BUY";
        public const string MAKE_ORDER_SELL = "MAKE_ORDER_SELL";
        public const string ONE_PAIR_CLOSING = "ONE_PAIR_CLOSING";
        public const string PIECE = "PIECE";
        public const string POSITION_CLOSURE = "POSITION_CLOSURE";
        public const string SELL = "SELL";
        public const string THE_DESIRED_SPREAD_YOU_HAVE_SPECIFIED_IS_LESS_THAN_THE_EFFECTIVE_SPREAD_THEREFORE_THE_ORDER_WILL_NOT_BE_PLACED = "THE_DESIRED_SPREAD_YOU_HAVE_SPECIFIED_IS_LESS_THAN_THE_EFFECTIVE_SPREAD_THEREFORE_THE_ORDER_WILL_NOT_BE_PLACED";
        public const string THE_POSITION_SUMMARY_AND_BUY_OF_YOUR_TOTAL_CURRENCY_PAIR = "THE_POSITION_SUMMARY_AND_BUY_OF_YOUR_TOTAL_CURRENCY_PAIR";
        public const string THE_SELL_POSITION_SUMMARY_PART_OF_THE_THROUGH_SHALL_BE_CLOSED = "THE_SELL_POSITION_SUMMARY_PART_OF_THE_THROUGH_SHALL_BE_CLOSED";
        public const string THE_TOTAL_OF_THE_BUY_POSITION_SHALL_CLOSE_THE_POSITION = "THE_TOTAL_OF_THE_BUY_POSITION_SHALL_CLOSE_THE_POSITION";
        public const string WITHOUT_LOCK = "WITHOUT_LOCK";
    }
}
