using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Fonts of the five window sizes and the colours of the order history in the current theme.
    /// </summary>
    public class StaticObjects
    {
        private static StaticObjects _instance;

        public static StaticObjects Instance()
        {
            if (_instance == null)
            {
                _instance = new StaticObjects();
            }
            return _instance;
        }

        public Font CurrentFont => ThemeStore.GetInstance().BaseFont;
        public Font SmallFont => ThemeStore.GetInstance().FontXSmall;
        public Font MediumSmallFont => ThemeStore.GetInstance().FontSmall;
        public Font MediumFont => ThemeStore.GetInstance().FontMedium;
        public Font MediumLargeFont => ThemeStore.GetInstance().FontLarge;
        public Font LargeFont => ThemeStore.GetInstance().FontXLarge;

        public Color FormBackColor => ThemeStore.GetInstance().BackColor;
        public Color CurRePriceSelectRowBackColor => ThemeStore.GetInstance().SelectedBackColor;
    }
}
