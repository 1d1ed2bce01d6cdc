using Penguin.AppCode.Data.Collection;

namespace Penguin.AppCode
{
    /// <summary>
    /// Formats the date and price texts that the server sends, for the list grids.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// A server date text shown in the given format; kind 2 reads the date alone (see DateTexts.Parse).
        /// </summary>
        public static string ToDateTime(this string text, int kind, string format)
        {
            return DateTexts.Format(text, kind, format);
        }

        /// <summary>
        /// A server date-time text shown in the given format.
        /// </summary>
        public static string ToDateTime(this string text, string format)
        {
            return DateTexts.Format(text, 0, format);
        }

        /// <summary>
        /// A price with the decimal digits of the currency pair named by its display text. An
        /// unknown pair leaves the price as it is.
        /// </summary>
        public static string Price2InputFormat(this string price, string currencyPairText)
        {
            string code = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(currencyPairText);
            if (string.IsNullOrEmpty(code))
            {
                return price;
            }
            return CommonUtility.FormatDecimalText(price, CurencyPairs.Instance().GetDecimalEffectiveDigitWithMasterIndexSortedList(code));
        }

        /// <summary>
        /// A price with its integer part grouped by thousands.
        /// </summary>
        public static string Price2InputFormat(this string price)
        {
            return CommonUtility.FormatPrice(price);
        }

        /// <summary>
        /// A number with its integer part grouped by thousands.
        /// </summary>
        public static string ToSeparateFormat(this string value)
        {
            return CommonUtility.FormatPrice(value);
        }

        /// <summary>
        /// A rate with the decimal digits of the currency pair named by its display text, grouped
        /// by thousands.
        /// </summary>
        public static string ToSeperateCurrencyRateFormat(this string rate, string currencyPairText)
        {
            return rate.Price2InputFormat(currencyPairText).Price2InputFormat();
        }

        /// <summary>
        /// Reads a whole number; false leaves value as it was.
        /// </summary>
        public static bool TryParse(this string text, ref int value)
        {
            return CommonUtility.TryParseInt(text, ref value);
        }

        /// <summary>
        /// The server's date-time text as a DateTime.
        /// </summary>
        public static System.DateTime GetServerDateTime(this string text)
        {
            return DateTexts.ParseDateTime(text);
        }

        /// <summary>
        /// A number grouped by thousands.
        /// </summary>
        public static string ToCommaString(this string value)
        {
            return CommonUtility.FormatPrice(value);
        }

        /// <summary>
        /// A server date-time text shown as date and time; "Hm" shows hours and minutes, any other
        /// part also the seconds.
        /// </summary>
        public static string ToConvertDateTimeFullString(this string text, string timePart)
        {
            return DateTexts.FormatDateTime(text, timePart == "Hm" ? "yyyy/MM/dd HH:mm" : "yyyy/MM/dd HH:mm:ss");
        }
    }
}
