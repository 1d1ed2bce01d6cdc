using System;
using System.Globalization;

namespace Penguin.AppCode
{
    /// <summary>
    /// Display formats of values that come from the server. Partial: parts that format other
    /// values add their members in a file of their own.
    /// </summary>
    public partial class FormatHelper
    {
        /// <summary>
        /// Server date and time (yyyy/MM/dd HH:mm:ss) in the given format; text that is not a date
        /// is returned as it is.
        /// </summary>
        public static string dateFormat(string date, string format)
        {
            DateTime value;
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value.ToString(format);
            }
            return date;
        }
    }
}
