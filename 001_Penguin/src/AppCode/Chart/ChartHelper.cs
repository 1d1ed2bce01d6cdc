using System;
using System.Globalization;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Number text helpers of the chart scales.
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// Rounds the number in value up (toward positive infinity) to the given decimals and
        /// returns it as text, e.g. "1.2341" at 3 decimals gives "1.235".
        /// </summary>
        public static string RoundUp(string value, int decimals)
        {
            decimal number = decimal.Parse(value, NumberStyles.Float, CultureInfo.CurrentCulture);
            decimal scale = (decimal)Math.Pow(10, decimals);
            return (Math.Ceiling(number * scale) / scale).ToString(CultureInfo.CurrentCulture);
        }
    }
}
