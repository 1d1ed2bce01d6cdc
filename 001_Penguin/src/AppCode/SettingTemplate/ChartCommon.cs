namespace Penguin.AppCode.SettingTemplate
{
    /// <summary>
    /// Names of the chart settings that the chart templates store as text.
    /// </summary>
    public static class ChartCommon
    {
        /// <summary>
        /// Chart kinds; a template names its chart kind by the member's name.
        /// </summary>
        public enum CHART_KINDS
        {
            BarOHLC
        }
    }
}
