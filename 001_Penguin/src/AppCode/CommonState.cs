using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// The edition the program runs as (App.CONSUMER_VERSION, PRO_VERSION or SECURITIES_VERSION)
    /// and the font and colours of the active window in the current theme.
    /// </summary>
    public class CommonState
    {
        private static CommonState _instance;

        public static int g_APCVersion = Penguin.App.CONSUMER_VERSION;

        public static CommonState GetInstance()
        {
            if (_instance == null)
            {
                _instance = new CommonState();
            }
            return _instance;
        }

        public Font applFont => ThemeStore.GetInstance().BaseFont;
        public Color ActiveForeColor => ThemeStore.GetInstance().TextColor;
        public Color ActiveBorderColor => ThemeStore.GetInstance().BorderColor;
        public Color ActiveFormBackColor => ThemeStore.GetInstance().BackColor;
    }
}
