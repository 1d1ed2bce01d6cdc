using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// The look of the order and position screens under the name some of them read it by
    /// (AppSettings.Instance().X). Nothing is stored here: every value is the current theme's
    /// (ThemeManager / ThemeStore), as the screens' siblings read it.
    /// </summary>
    public class AppSettings
    {
        private static readonly AppSettings _instance = new AppSettings();

        private AppSettings()
        {
        }

        public static AppSettings Instance()
        {
            return _instance;
        }

        private static ThemeManager Theme
        {
            get { return ThemeManager.GetInstance(); }
        }

        /// <summary>Background of a panel or form (ThemeStore.BackColor).</summary>
        public Color BackgroundColor { get { return Theme.BackgroundColor; } }
        public Color FormBackColor { get { return Theme.FormBackColor; } }
        /// <summary>Text of labels and radio buttons (ThemeStore.TextColor).</summary>
        public Color DarkTextColor { get { return Theme.TextColor; } }
        /// <summary>Label font (ThemeStore.BaseFont).</summary>
        public Font LabelFont { get { return Theme.LabelFont; } }
        /// <summary>Border of group boxes (ThemeStore.BorderColor).</summary>
        public Color GroupBoxBorderColor { get { return Theme.GroupBoxBorderColor; } }
        /// <summary>Text of a selected grid cell (ThemeStore.SelectedCurrencyPairTextColor, as the order list's selected cells).</summary>
        public Color SelectionCellForeColor { get { return Theme.TableSelectionTextColor; } }
        /// <summary>Background of the focused (selected) grid cell (ThemeStore.SelectedBackColor).</summary>
        public Color FocusCellBackColor { get { return Theme.SelectedBackColor; } }
    }
}
