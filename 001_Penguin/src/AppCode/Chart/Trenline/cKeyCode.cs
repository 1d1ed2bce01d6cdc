namespace Penguin.AppCode.Chart.Trenline
{
    /// <summary>
    /// Codes of the drawing tools: the trend line type of a Fibonacci object (the tool number of
    /// HRSFX033000), the display setting of a line kind (every chart, only the chart it was drawn
    /// on, or that chart and the shorter bars), where its value labels go, and the decimals a
    /// level price is rounded to.
    /// </summary>
    public static class cKeyCode
    {
        public const int LINETYPE_FIBORETRACE = 5;
        public const int LINETYPE_FIBOFAN = 7;

        public const int TRENDLINE_OPTIONS_ALL_CHART = 0;
        public const int TRENDLINE_OPTIONS_SPECIFIC_CHART = 1;
        public const int TRENDLINE_OPTIONS_LOWER_CHART = 2;

        public const int TRENDLINE_POSITION_LEFT = 1;
        public const int TRENDLINE_POSITION_RIGHT = 2;
        public const int TRENDLINE_POSITION_BOTHSIDE = 6;

        public const int CHARTTOOL_LEVEL = 5;
    }

    /// <summary>
    /// Where a vertical line shows its date: nowhere, above the chart, on the line, or in the
    /// time axis (the codes of VerticalControl's radio buttons).
    /// </summary>
    public static class DisplaySides
    {
        public const int none = 0;
        public const int center = 3;
        public const int top = 4;
        public const int bottom = 5;
    }
}
