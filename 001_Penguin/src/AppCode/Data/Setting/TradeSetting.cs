namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding whether the title bar shows the user information:
    /// Common.TradeScreen_UserInfoDisplaySetting (0 shown, the default, 1 hidden). Persisted as its
    /// number in ApplicationSetting.TradeDisplayUserInfoSetting.
    /// </summary>
    public class TradeSetting : SettingBase
    {
        private static TradeSetting m_TradeSetting;

        private int m_TradeUserInfoDisplaySetting = (int)Common.TradeScreen_UserInfoDisplaySetting.Display;

        public int TradeUserInfoDisplaySetting
        {
            get { return m_TradeUserInfoDisplaySetting; }
            set { m_TradeUserInfoDisplaySetting = value; }
        }

        public static TradeSetting Instance()
        {
            if (m_TradeSetting == null)
            {
                m_TradeSetting = new TradeSetting();
            }
            return m_TradeSetting;
        }

        private TradeSetting()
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
                m_TradeUserInfoDisplaySetting = display;
            }
        }

        public override string Save()
        {
            return m_TradeUserInfoDisplaySetting.ToString();
        }

        public void UpdateData(int tradeUserInfoDisplaySetting)
        {
            m_TradeUserInfoDisplaySetting = tradeUserInfoDisplaySetting;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.TradeDisplayUserInfoSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_TradeSetting = null;
        }
    }
}
