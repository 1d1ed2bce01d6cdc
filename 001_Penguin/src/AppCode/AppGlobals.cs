using System.Drawing;
using System.IO;

namespace Penguin.AppCode
{
    /// <summary>
    /// Program-wide values of the news and chart windows: the settings folder, the text fonts of
    /// the five window sizes and the edition (rd, as CommonState.g_APCVersion).
    /// </summary>
    public class AppGlobals
    {
        private static AppGlobals _instance;

        /// <summary>
        /// The edition the program runs as (App.CONSUMER_VERSION, PRO_VERSION or SECURITIES_VERSION).
        /// </summary>
        public static int rd => CommonState.g_APCVersion;

        public static AppGlobals Instance()
        {
            if (_instance == null)
            {
                _instance = new AppGlobals();
            }
            return _instance;
        }

        /// <summary>
        /// The folder of the user's settings, ending in a separator.
        /// </summary>
        public string SettingFolder => CommonUtility.GetAppDataPath() + Path.DirectorySeparatorChar;

        public Font FontXSmall => ThemeStore.GetInstance().FontXSmall;
        public Font FontSmall => ThemeStore.GetInstance().FontSmall;
        public Font FontMedium => ThemeStore.GetInstance().FontMedium;
        public Font FontLarge => ThemeStore.GetInstance().FontLarge;
        public Font FontXLarge => ThemeStore.GetInstance().FontXLarge;
    }
}
