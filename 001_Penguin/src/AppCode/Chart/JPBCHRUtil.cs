using System;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Time texts of the cross line's time label.
    /// </summary>
    public static class JPBCHRUtil
    {
        /// <summary>
        /// The time in the given format. A format in braces is a clock pattern of digit groups:
        /// "{00:00:00}" gives hours, minutes and seconds and "{00:00:00.000}" adds milliseconds.
        /// </summary>
        public static string GetHoga(DateTime time, string format)
        {
            if (format.StartsWith("{") && format.EndsWith("}"))
            {
                format = format.Trim('{', '}').Replace("00:00:00", "HH:mm:ss").Replace(".000", ".fff");
            }
            return time.ToString(format);
        }
    }

    /// <summary>
    /// Kinds of the cross line's time label by the chart's time-unit key: the tick chart (0), the
    /// 10-second chart (15) and the 1-minute chart (1); a tick chart of minutes has no key of its
    /// own.
    /// </summary>
    public enum PeriodType
    {
        틱차트 = 0,
        분차트 = 1,
        분틱차트 = 14,
        초차트 = 15
    }
}
