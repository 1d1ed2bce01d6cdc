using System;
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting.Chart
{
    /// <summary>
    /// The bar intervals the chart window's time-unit box offers, in display order, by the names
    /// of Common.enumIntervalType (the box's keys are their values). The application setting keeps
    /// it as a comma-separated text (AppSetting.ChartAshiItemSetting); by default every interval
    /// is offered.
    /// </summary>
    public class ChartAshiItemSetting : SettingBase
    {
        private static ChartAshiItemSetting m_Instance;

        private List<string> _lstChartAshiItemSetting = new List<string>();

        public List<string> LstChartAshiItemSetting
        {
            get { return _lstChartAshiItemSetting; }
            set { _lstChartAshiItemSetting = value ?? new List<string>(); }
        }

        public static ChartAshiItemSetting Instance()
        {
            if (m_Instance == null)
                m_Instance = new ChartAshiItemSetting();
            return m_Instance;
        }

        private ChartAshiItemSetting()
        {
            _lstChartAshiItemSetting = DefaultItems();
        }

        /// <summary>Every interval, from the shortest to the longest.</summary>
        public static List<string> DefaultItems()
        {
            return new List<string>
            {
                Common.enumIntervalType.Tick.ToString(), Common.enumIntervalType.Second_10.ToString(),
                Common.enumIntervalType.Minute_1.ToString(), Common.enumIntervalType.Minute_5.ToString(),
                Common.enumIntervalType.Minute_10.ToString(), Common.enumIntervalType.Minute_15.ToString(),
                Common.enumIntervalType.Minute_30.ToString(), Common.enumIntervalType.Minute_60.ToString(),
                Common.enumIntervalType.Hour_2.ToString(), Common.enumIntervalType.Hour_4.ToString(),
                Common.enumIntervalType.Hour_8.ToString(), Common.enumIntervalType.Hour_12.ToString(),
                Common.enumIntervalType.Day.ToString(), Common.enumIntervalType.Week.ToString(),
                Common.enumIntervalType.Month.ToString()
            };
        }

        /// <summary>Reads the saved text; names of no interval are left out, and an empty list keeps the default.</summary>
        public override void Load(string value)
        {
            if (value == null) return;
            List<string> items = new List<string>();
            foreach (string name in value.Split(','))
            {
                if (Enum.IsDefined(typeof(Common.enumIntervalType), name) && !items.Contains(name))
                    items.Add(name);
            }
            if (items.Count > 0) _lstChartAshiItemSetting = items;
        }

        public override string Save()
        {
            return string.Join(",", _lstChartAshiItemSetting);
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.ChartAshiItemSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_Instance = null;
        }
    }
}
