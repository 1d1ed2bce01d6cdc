using System.Drawing;
using Penguin.AppCode;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Colours and font of the message dialogs (HRSFX031001 to HRSFX031006, HRSFX007001), taken
    /// from the current theme (ThemeStore): dialog background, text, frame border and buttons.
    /// </summary>
    public static class Settings
    {
        public static Font FontLabel
        {
            get { return ThemeStore.GetInstance().BaseFont; }
        }

        public static Color TextFontColor
        {
            get { return ThemeStore.GetInstance().TextColor; }
        }

        public static Color BackGroundColor
        {
            get { return ThemeStore.GetInstance().BackColor; }
        }

        public static Color BorderColor
        {
            get { return ThemeStore.GetInstance().BorderColor; }
        }

        public static Color BorderButtonNormalColor
        {
            get { return ThemeStore.GetInstance().BorderColor; }
        }

        public static Color BackGroundButtonNoFocusColor
        {
            get { return ThemeStore.GetInstance().BackColor; }
        }

        public static Color BorderButtonFocusColor
        {
            get { return ThemeStore.GetInstance().BorderColor; }
        }
    }
}
