namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Values of the chart's other settings (OtherChartSetting) for the side of the position
    /// info and of the top and bottom rate texts: 0 left, 1 right, as HRSFX032005 stores them.
    /// </summary>
    public static class CommonConstant
    {
        /// <summary>OtherChartSetting.PositionSide: the position tag before (left of) or after the line.</summary>
        public enum PositionBuySell
        {
            Before = 0,
            After = 1
        }

        /// <summary>OtherChartSetting.TopRatePosition / BottomRatePosition.</summary>
        public enum LeftRight
        {
            Left = 0,
            Right = 1
        }
    }
}
