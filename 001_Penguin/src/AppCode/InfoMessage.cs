namespace Penguin.AppCode
{
    /// <summary>
    /// Number formats and no-position texts of the horizontal quick order's position panel
    /// (HRSFX067001): lots and profit/loss are whole numbers with thousands separators, as the other
    /// quick orders show them (Const.AMOUNT_PARSE); a side with no position shows the same "-" as
    /// HRSFX067002 (Const.HYPHEN) in its pip label.
    /// </summary>
    public class InfoMessage
    {
        public const string OUTPUT_FORMAT_NUMBER = "#,0";
        public const string OUTPUT_FORMAT_NUMBER_3 = OUTPUT_FORMAT_NUMBER;
        public const string OUTPUT_FORMAT_NUMBER_4 = OUTPUT_FORMAT_NUMBER;
        public const string VALUE_NO_TRADING = "-";
        public const string VALUE_NO_TRADING_INVERTED = VALUE_NO_TRADING;
        public const string VALUE_NO_TRADING_TRADESTATION = VALUE_NO_TRADING;
    }
}
