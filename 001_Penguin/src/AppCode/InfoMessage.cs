namespace Penguin.AppCode
{
    /// <summary>
    /// Number formats and no-trading texts of the position summary.
    /// The texts are not in the source tree, so each key's value is its own name.
    /// </summary>
    public class InfoMessage
    {
        public const string OUTPUT_FORMAT_NUMBER = "OUTPUT_FORMAT_NUMBER";
        public const string OUTPUT_FORMAT_NUMBER_3 = "OUTPUT_FORMAT_NUMBER_3";
        public const string OUTPUT_FORMAT_NUMBER_4 = "OUTPUT_FORMAT_NUMBER_4";
        public const string VALUE_NO_TRADING = "VALUE_NO_TRADING";
        public const string VALUE_NO_TRADING_INVERTED = "VALUE_NO_TRADING_INVERTED";
        public const string VALUE_NO_TRADING_TRADESTATION = "VALUE_NO_TRADING_TRADESTATION";
    }
}
