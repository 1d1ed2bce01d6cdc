using System;
using System.Windows.Forms.VisualStyles;

namespace Penguin.AppCode
{
    /// <summary>
    /// Small helpers of the rate list and the order entry panels.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// A server time text for a list cell: the time of day alone (HH:mm) when timeOnly is
        /// set, else the date and time (yyyy/MM/dd HH:mm); withSecond "true" adds the seconds.
        /// An empty text gives an empty string and a text that is no date is returned as it is.
        /// </summary>
        public static string FormatTime(string time, bool timeOnly, string withSecond)
        {
            if (string.IsNullOrEmpty(time))
            {
                return string.Empty;
            }
            string format = (timeOnly ? "HH:mm" : "yyyy/MM/dd HH:mm") + (withSecond == "true" ? ":ss" : string.Empty);
            try
            {
                return DateTexts.FormatDateTime(time, format);
            }
            catch (FormatException)
            {
                return time;
            }
        }

        /// <summary>
        /// The sub order id of the first leg of an order of the given method: 1 normal (and at
        /// a specified time), 2 streaming, 4 IF-DONE, 11 OCO, 13 IF-OCO.
        /// </summary>
        public static int OrderMethodToOrderSubId(int orderMethod)
        {
            switch ((Common.OrderMethod)orderMethod)
            {
                case Common.OrderMethod.Streamming:
                    return (int)Common.OrderSubID.Streamming;
                case Common.OrderMethod.IF_DONE:
                    return (int)Common.OrderSubID.IFD;
                case Common.OrderMethod.OCO:
                    return (int)Common.OrderSubID.OCO1;
                case Common.OrderMethod.IF_OCO:
                    return (int)Common.OrderSubID.IFO;
                default:
                    return (int)Common.OrderSubID.Normal;
            }
        }

        /// <summary>
        /// Whether the user runs a visual-style theme.
        /// </summary>
        public static bool IsThemeEnabled()
        {
            return VisualStyleInformation.IsEnabledByUser;
        }
    }
}
