using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Kind of the running program's screens and the text colour of the start-up screens.
    /// </summary>
    public static class AppInfo
    {
        /// <summary>
        /// 1: GE1001, 2: trading, 3: trading by an operator (agency log-in).
        /// Decides the default workspace and whether the auto-settlement setting is read.
        /// </summary>
        public static int ScreenType = 2;

        /// <summary>
        /// Text colour of the log-in and start-up screens (the theme's main text colour).
        /// </summary>
        public static Color FontColor
        {
            get { return ThemeStore.GetInstance().TextColor; }
        }
    }
}
