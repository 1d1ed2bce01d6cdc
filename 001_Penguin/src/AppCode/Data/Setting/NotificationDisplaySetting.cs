namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding how the title bar shows a pending notification:
    /// Common.NotificationDisplaySetting (0 blinking, the default, 1 lit). Persisted as its number
    /// in ApplicationSetting.NotificationDisplaySetting.
    /// </summary>
    public class NotificationDisplaySetting : SettingBase
    {
        private static NotificationDisplaySetting m_NotificationDisplaySetting;

        private int m_NotificationDisplay = (int)Common.NotificationDisplaySetting.Blink;

        public int NotificationDisplay
        {
            get { return m_NotificationDisplay; }
            set { m_NotificationDisplay = value; }
        }

        public static NotificationDisplaySetting Instance()
        {
            if (m_NotificationDisplaySetting == null)
            {
                m_NotificationDisplaySetting = new NotificationDisplaySetting();
            }
            return m_NotificationDisplaySetting;
        }

        private NotificationDisplaySetting()
        {
        }

        /// <summary>
        /// A value that is not an integer leaves the current choice.
        /// </summary>
        public override void Load(string value)
        {
            int display;
            if (int.TryParse(value, out display))
            {
                m_NotificationDisplay = display;
            }
        }

        public override string Save()
        {
            return m_NotificationDisplay.ToString();
        }

        public void UpdateData(int notificationDisplay)
        {
            m_NotificationDisplay = notificationDisplay;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.NotificationDisplaySetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_NotificationDisplaySetting = null;
        }
    }
}
