namespace Penguin.AppCode.Chart.Trenline
{
    /// <summary>
    /// Time-unit keys of the chart's time combo box (the keys of HRSFX032000's IntervalLut) that
    /// a trend line's ShownFootTypes is keyed by, in the order from the shortest bar (10
    /// seconds) to the longest (1 month).
    /// </summary>
    public enum eTrendTimeInterval
    {
        tti15m = 15,
        tti1d = 1,
        tti2d = 2,
        tti3d = 3,
        tti4h = 4,
        tti5h = 5,
        tti6h = 6,
        tti7h = 7,
        tti8h = 8,
        tti9h = 9,
        tti30m = 13,
        tti1m = 10,
        tti1w = 11,
        tti1Month = 12
    }
}

namespace Penguin.AppCode.Chart.Trenline
{
    /// <summary>
    /// The same time-unit keys as text, as TrendLineSetting tags its time-frame check boxes and a
    /// trend line's ShownFootTypes holds them: the values of Common.enumIntervalType, the keys of
    /// the chart window's time-unit box (_timeUnitSelectedKey).
    /// </summary>
    public static class FootType
    {
        public const string FOOT10SEC = "15";
        public const string FOOT1MIN = "1";
        public const string FOOT5MINS = "2";
        public const string FOOT10MINS = "3";
        public const string FOOT15MINS = "4";
        public const string FOOT30MINS = "5";
        public const string FOOT1HOUR = "6";
        public const string FOOT2HOURS = "7";
        public const string FOOT4HOURS = "8";
        public const string FOOT8HOURS = "9";
        public const string FOOT12HOURS = "13";
        public const string FOOT1DAY = "10";
        public const string FOOT1WEEK = "11";
        public const string FOOT1MONTH = "12";
    }
}
