using System;

namespace Penguin.AppCode.Data.Setting.Chart
{
    /// <summary>
    /// The chart options of the setting dialog's chart page: where the 2/4/8/12-hour bars start
    /// (ChartStartTime: 0 at time 0, 1 at the market opening, Common.ChartStartTimeSetting), whether
    /// line charts label their turning points (LineChartTurningSetting: 1 shown, 0 hidden) and how
    /// many empty bars the chart leaves right of the newest one (ChartMarginValue, 0 to 100). The
    /// application setting keeps them as "start,turning,margin" (AppSetting.ChartStartTimeSetting).
    /// </summary>
    public class ChartStartTimeSetting : SettingBase
    {
        public const int DEFAULT_CHART_MARGIN = 5;

        private static ChartStartTimeSetting m_Instance;

        public int ChartStartTime { get; set; }
        public int LineChartTurningSetting { get; set; }
        public int ChartMarginValue { get; set; }

        public static ChartStartTimeSetting Instance()
        {
            if (m_Instance == null)
                m_Instance = new ChartStartTimeSetting();
            return m_Instance;
        }

        private ChartStartTimeSetting()
        {
            ChartStartTime = (int)Common.ChartStartTimeSetting.TimeBase0;
            LineChartTurningSetting = 0;
            ChartMarginValue = DEFAULT_CHART_MARGIN;
        }

        /// <summary>The values chosen in the setting dialog; the margin is kept within 0 to 100.</summary>
        public void UpdateData(int chartStartTime, int lineChartTurningSetting, int chartMarginValue)
        {
            ChartStartTime = chartStartTime;
            LineChartTurningSetting = lineChartTurningSetting;
            ChartMarginValue = Math.Max(0, Math.Min(100, chartMarginValue));
        }

        /// <summary>Reads "start,turning,margin"; a missing or unreadable part keeps its value.</summary>
        public override void Load(string value)
        {
            if (string.IsNullOrEmpty(value)) return;
            string[] parts = value.Split(',');
            int n;
            if (parts.Length > 0 && int.TryParse(parts[0], out n)) ChartStartTime = n;
            if (parts.Length > 1 && int.TryParse(parts[1], out n)) LineChartTurningSetting = n;
            if (parts.Length > 2 && int.TryParse(parts[2], out n)) ChartMarginValue = Math.Max(0, Math.Min(100, n));
        }

        public override string Save()
        {
            return ChartStartTime + "," + LineChartTurningSetting + "," + ChartMarginValue;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.ChartStartTimeSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_Instance = null;
        }
    }
}
