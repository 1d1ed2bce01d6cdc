namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the browser that opens the web pages of the program:
    /// Common.WebBrowserSetting (0 the in-app browser, 1 the default browser, the default).
    /// Persisted as its number in ApplicationSetting.WebBrowserSetting.
    /// </summary>
    public class WebBrowserSetting : SettingBase
    {
        private static WebBrowserSetting m_WebBrowserSetting;

        private int m_WebBrowser;

        public int WebBrowser
        {
            get { return m_WebBrowser; }
            set { m_WebBrowser = value; }
        }

        public static WebBrowserSetting Instance()
        {
            if (m_WebBrowserSetting == null)
            {
                m_WebBrowserSetting = new WebBrowserSetting();
            }
            return m_WebBrowserSetting;
        }

        private WebBrowserSetting()
        {
            m_WebBrowser = (int)Common.WebBrowserSetting.Default;
        }

        /// <summary>
        /// A value that is not an integer leaves the current choice.
        /// </summary>
        public override void Load(string value)
        {
            int webBrowser;
            if (int.TryParse(value, out webBrowser))
            {
                m_WebBrowser = webBrowser;
            }
        }

        public override string Save()
        {
            return m_WebBrowser.ToString();
        }

        public void UpdateData(int webBrowser)
        {
            m_WebBrowser = webBrowser;
        }

        public void SaveSetting()
        {
            PenguinApplicationSetting.Instance().AppSetting.WebBrowserSetting = Save();
        }

        public override void Destroy()
        {
            base.Destroy();
            m_WebBrowserSetting = null;
        }
    }
}
