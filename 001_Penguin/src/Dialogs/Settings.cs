using System.Drawing;
using Penguin.AppCode;

namespace Penguin.Dialogs
{
    /// <summary>
    /// Colours and font of the message dialogs (HRSFX031001 to HRSFX031006, HRSFX007001), taken
    /// from the current theme (hy): dialog background, text, frame border and buttons.
    /// </summary>
    public static class Settings
    {
        public static Font FontLabel
        {
            get { return hy.axr().bzm; }
        }

        public static Color TextFontColor
        {
            get { return hy.axr().cak; }
        }

        public static Color BackGroundColor
        {
            get { return hy.axr().cbe; }
        }

        public static Color BorderColor
        {
            get { return hy.axr().cbf; }
        }

        public static Color BorderButtonNormalColor
        {
            get { return hy.axr().cbf; }
        }

        public static Color BackGroundButtonNoFocusColor
        {
            get { return hy.axr().cbe; }
        }

        public static Color BorderButtonFocusColor
        {
            get { return hy.axr().cbf; }
        }
    }
}
