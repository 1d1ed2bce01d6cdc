namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the speed of the news ticker: Common.NewstelopSpeedSetting (0 fast,
    /// 1 normal, the default, 2 slow). Persisted as its number in
    /// ApplicationSetting.NewstelopSpeedSetting.
    /// </summary>
    public class NewstelopSpeedSetting : SettingBase
    {
        private static NewstelopSpeedSetting m_NewstelopSpeedSetting;

        private int m_NewstelopSpeed = (int)Common.NewstelopSpeedSetting.Normal;

        public int NewstelopSpeed
        {
            get { return m_NewstelopSpeed; }
            set { m_NewstelopSpeed = value; }
        }

        public static NewstelopSpeedSetting Instance()
        {
            if (m_NewstelopSpeedSetting == null)
            {
                m_NewstelopSpeedSetting = new NewstelopSpeedSetting();
            }
            return m_NewstelopSpeedSetting;
        }

        private NewstelopSpeedSetting()
        {
        }

        /// <summary>
        /// A value that is not an integer leaves the current speed.
        /// </summary>
        public override void Load(string value)
        {
            int speed;
            if (int.TryParse(value, out speed))
            {
                m_NewstelopSpeed = speed;
            }
        }

        public override string Save()
        {
            return m_NewstelopSpeed.ToString();
        }

        public void UpdateData(int newstelopSpeed)
        {
            m_NewstelopSpeed = newstelopSpeed;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.NewstelopSpeedSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_NewstelopSpeedSetting = null;
        }
    }
}
