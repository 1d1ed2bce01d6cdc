using System;
using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting.Chart
{
    /// <summary>
    /// The items of the chart window's context menu that are shown, in display order, by the
    /// names of the menu items (Common.ChartContextMenuSetting). The application setting keeps it
    /// as a comma-separated text (AppSetting.ChartContextMenuDisplaySetting); by default every
    /// item is shown.
    /// </summary>
    public class ChartContextMenuDisplaySetting : SettingBase
    {
        private static ChartContextMenuDisplaySetting m_Instance;

        private List<string> _lstChartContextMenuDisplaySetting = new List<string>();

        public List<string> LstChartContextMenuDisplaySetting
        {
            get { return _lstChartContextMenuDisplaySetting; }
            set { _lstChartContextMenuDisplaySetting = value ?? new List<string>(); }
        }

        public static ChartContextMenuDisplaySetting Instance()
        {
            if (m_Instance == null)
                m_Instance = new ChartContextMenuDisplaySetting();
            return m_Instance;
        }

        private ChartContextMenuDisplaySetting()
        {
            _lstChartContextMenuDisplaySetting = new List<string>(Enum.GetNames(typeof(Common.ChartContextMenuSetting)));
        }

        /// <summary>Reads the saved text; names of no menu item are left out.</summary>
        public override void Load(string value)
        {
            if (value == null) return;
            List<string> items = new List<string>();
            foreach (string name in value.Split(','))
            {
                if (Enum.IsDefined(typeof(Common.ChartContextMenuSetting), name) && !items.Contains(name))
                    items.Add(name);
            }
            _lstChartContextMenuDisplaySetting = items;
        }

        public override string Save()
        {
            return string.Join(",", _lstChartContextMenuDisplaySetting);
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.ChartContextMenuDisplaySetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_Instance = null;
        }
    }
}
