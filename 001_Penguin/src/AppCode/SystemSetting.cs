using System.Drawing;
using System.Globalization;

namespace Penguin.AppCode
{
    /// <summary>
    /// The display settings of the whole program as the history and download screens read them:
    /// the fonts of the five grid sizes, the form and text colours of the current theme (ThemeStore) and the
    /// language. ColorPattern and FxType select the edition's colour pattern and its themes.
    /// </summary>
    public class SystemSetting
    {
        private static SystemSetting _instance;

        /// <summary>
        /// Colour pattern of the profit and loss texts (1: minus coloured, plus and zero only on the
        /// white theme; 2: all three coloured; 3: only minus coloured).
        /// </summary>
        public static int ColorPattern = 1;

        /// <summary>
        /// Edition; edition 2 has no white theme.
        /// </summary>
        public static int FxType = 1;

        public static SystemSetting Instance()
        {
            if (_instance == null)
            {
                _instance = new SystemSetting();
            }
            return _instance;
        }

        public CultureInfo CurrentLanguage => CultureInfo.CurrentUICulture;

        public Font FormMenuFont => ThemeStore.GetInstance().BaseFont;
        public Font FontSmall => ThemeStore.GetInstance().FontXSmall;
        public Font FontMedium => ThemeStore.GetInstance().FontSmall;
        public Font FontLarge => ThemeStore.GetInstance().FontMedium;
        public Font FontLL => ThemeStore.GetInstance().FontLarge;
        public Font FontLLL => ThemeStore.GetInstance().FontXLarge;

        public Color CommonFormBackColor => ThemeStore.GetInstance().BackColor;
        public Color CommonTextColor => ThemeStore.GetInstance().TextColor;
        public Color FormColor => ThemeStore.GetInstance().BackColor;
        public Color FormBorderColor => ThemeStore.GetInstance().BorderColor;
    }
}
