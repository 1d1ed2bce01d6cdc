using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Fixed colours of the small security dialogs, taken from the applied theme.
    /// </summary>
    public static class FixInfos
    {
        /// <summary>
        /// Colour variant of the dialogs: 1 and 2 are the variants with their own title, 2 the dark
        /// one; this program uses the default variant.
        /// </summary>
        public const int colorType = 0;

        public static Color activeColor
        {
            get { return ThemeManager.GetInstance().ButtonBorderColor; }
        }

        public static Color backActiveColor
        {
            get { return ThemeManager.GetInstance().ButtonBackColor; }
        }

        public static Color focusColor
        {
            get { return ThemeManager.GetInstance().BorderFocusColor; }
        }
    }
}
