namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Fixed application texts used by the data classes.
    /// </summary>
    public class AppSetting
    {
        private static AppSetting _instance;

        /// <summary>
        /// Title of the alert boxes of the sound player.
        /// </summary>
        public string AlertTitle
        {
            get { return "Alert"; }
        }

        /// <summary>
        /// Colours of the notice and log-out dialogs, from the applied theme.
        /// </summary>
        public AppColorSetting ColorSetting
        {
            get { return _colorSetting; }
        }

        /// <summary>
        /// Font of the dialogs, from the applied theme.
        /// </summary>
        public AppCultureSetting CultureSetting
        {
            get { return _cultureSetting; }
        }

        /// <summary>
        /// Colour scheme of the screens: the applied theme index (AppConfig.Theme).
        /// </summary>
        public static int ColorScheme
        {
            get { return Setting.AppConfig.Instance.Theme; }
        }

        private AppColorSetting _colorSetting = new AppColorSetting();
        private AppCultureSetting _cultureSetting = new AppCultureSetting();

        public static AppSetting GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AppSetting();
            }
            return _instance;
        }

        private AppSetting()
        {
        }
    }

    public class AppColorSetting
    {
        /// <summary>Background of the dialogs.</summary>
        public System.Drawing.Color PaleGray
        {
            get { return ThemeStore.GetInstance().BackColor; }
        }

        /// <summary>Text of the dialogs.</summary>
        public System.Drawing.Color BlackishGray
        {
            get { return ThemeStore.GetInstance().TextColor; }
        }

        /// <summary>Frame lines of the dialogs.</summary>
        public System.Drawing.Color LineGreen
        {
            get { return ThemeStore.GetInstance().BorderColor; }
        }

        /// <summary>Header bars of the dialogs.</summary>
        public System.Drawing.Color SlightlyFadedGreen
        {
            get { return ThemeStore.GetInstance().RowBackColor; }
        }
    }

    public class AppCultureSetting
    {
        public System.Drawing.Font CurrentFont
        {
            get { return ThemeStore.GetInstance().BaseFont; }
        }
    }
}
