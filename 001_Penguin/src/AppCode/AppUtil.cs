namespace Penguin.AppCode
{
    /// <summary>
    /// Text helpers of the rate-alert dialog (HRSFX014001).
    /// </summary>
    public static class AppUtil
    {
        /// <summary>
        /// A rate text as the rate box keeps it: the digits after the decimal separator are cut to
        /// decimalPlaces (none when it is 0); anything else, an empty text included, is kept as
        /// typed. For example "1.23456" with 3 places gives "1.234".
        /// </summary>
        public static string DoubleToString(string text, int decimalPlaces)
        {
            int separator = text.IndexOf('.');
            if (separator < 0 || text.Length - separator - 1 <= decimalPlaces)
            {
                return text;
            }
            return text.Substring(0, decimalPlaces == 0 ? separator : separator + 1 + decimalPlaces);
        }
    }
}
