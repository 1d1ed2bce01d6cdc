using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Fonts of the dealing-history grid for the five window sizes.
    /// </summary>
    public class LayoutInfo
    {
        private static LayoutInfo _instance;

        public static LayoutInfo Instance()
        {
            if (_instance == null)
            {
                _instance = new LayoutInfo();
            }
            return _instance;
        }

        public Font H_Deal_Grid_Font_XSmall => ThemeStore.GetInstance().FontXSmall;
        public Font H_Deal_Grid_Font_Small => ThemeStore.GetInstance().FontSmall;
        public Font H_Deal_Grid_Font_Medium => ThemeStore.GetInstance().FontMedium;
        public Font H_Deal_Grid_Font_Large => ThemeStore.GetInstance().FontLarge;
        public Font H_Deal_Grid_Font_XLarge => ThemeStore.GetInstance().FontXLarge;
    }
}
