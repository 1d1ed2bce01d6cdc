namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Time type of a feed's bid/ask selector text ("B" + time type): tick-based bars or day bars.
    /// </summary>
    public enum ETimeTypeKEY
    {
        ETK_TICK = 0,
        ETK_DAY = 1
    }

    /// <summary>
    /// Price a feed makes its bars from (cChartData.m_iAct): bid, ask or the middle of both.
    /// </summary>
    public enum ESocketKEY
    {
        ESK_BASIC_CHART = 0,
        ESK_RT_ASK_CHART = 1,
        ESK_RT_MID_CHART = 2
    }

    /// <summary>
    /// Bar lengths in minutes of the 2, 4, 8 and 12 hour charts (the chart's interval text), and
    /// the feed keys of their start-time variants (CommonValue.INTERVAL_TYPE_*_FX).
    /// </summary>
    public enum ECHART_KEY
    {
        ECK_2_HOUR = CommonValue.INTERVAL_VAL_2H,
        ECK_4_HOUR = CommonValue.INTERVAL_VAL_4H,
        ECK_8_HOUR = CommonValue.INTERVAL_VAL_8H,
        ECK_12_HOUR = CommonValue.INTERVAL_VAL_12H,
        T2H16H = CommonValue.INTERVAL_TYPE_120m_FX,
        T4H17H = CommonValue.INTERVAL_TYPE_240m_FX,
        T8H18H = CommonValue.INTERVAL_TYPE_480m_FX,
        T12H19H = CommonValue.INTERVAL_TYPE_720m_FX
    }
}
