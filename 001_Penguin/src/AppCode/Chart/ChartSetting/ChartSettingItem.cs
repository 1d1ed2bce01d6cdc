namespace Penguin.AppCode.Chart.ChartSetting
{
    /// <summary>
    /// Positions in a chart's setting array (CommonValue.TemplateContentEnum).
    /// </summary>
    public enum ChartSettingItem
    {
        CHART_DETAIL_SETTING = (int)CommonValue.TemplateContentEnum.DetailSetting
    }

    /// <summary>
    /// Positions in the toggle list of the HL band setting (cChartstdHLBand.transferData).
    /// </summary>
    public enum ChartSettingTech
    {
        HLBAND_HBAND,
        HLBAND_INTER,
        HLBAND_LBAND
    }
}
