namespace Penguin.AppCode
{
    /// <summary>
    /// chartType of a chart log request: the four-price bar of the day.
    /// </summary>
    public enum ChartLogType
    {
        OHLC = 1
    }

    /// <summary>
    /// makingType of a chart log request: bars made from the middle of bid and ask.
    /// </summary>
    public enum ReceiveType
    {
        Medium = 2
    }
}
