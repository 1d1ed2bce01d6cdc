using System.Drawing;
using Penguin.AppCode.Data.Setting;

namespace Penguin.AppCode
{
    /// <summary>
    /// Hands out the colour and font sets of the current theme (ThemeStore and the colour setting of the
    /// theme) under the names that the margin-status and quick-order screens read.
    /// </summary>
    public static class PenguinFactory
    {
        /// <summary>
        /// The theme set shared by the summary screens (margin status, position summary).
        /// </summary>
        public static ThemeSetting SharedThemeSetting => new ThemeSetting();

        /// <summary>
        /// A new resource set of the current theme.
        /// </summary>
        public static ThemeSetting NewPenguinResource()
        {
            return new ThemeSetting();
        }

        /// <summary>
        /// Colours and fonts of the current theme, read when asked for.
        /// </summary>
        public class ThemeSetting
        {
            public Color HRSForm24252627_FormBackgroundColor => ThemeStore.GetInstance().BackColor;
            public Color HRSForm24252627_BackgroundColor => ThemeStore.GetInstance().BackColor;
            public Color HRSForm24252627_ControlBackgroundColor => ThemeStore.GetInstance().HeaderBackColor;
            public Color HRSForm24252627_SummaryBackgroundColor => ThemeStore.GetInstance().GridBackColor;
            public Color HRSForm24252627_SummaryBackgroundEvenColor => ThemeStore.GetInstance().RowBackColor;
            public Color HRSForm24252627_SummaryBackgroundOddColor => ThemeStore.GetInstance().AlternatingRowBackColor;
            public Color HRSForm24252627_SummaryValueBackgroundColor => ThemeStore.GetInstance().GridBackColor;
            public Color TextColor => ThemeStore.GetInstance().TextColor;
            public Color SummaryMainTextColor => ThemeStore.GetInstance().TextColor;
            public Color QTO_TotalProfitLossLabelColor => ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            public Color QTO_TotalLabelColor => ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            public Color PanelBarDefault => ThemeStore.GetInstance().GridBackColor;

            public Font LBLFont1 => ThemeStore.GetInstance().BaseFont;
            public Font LBLFont8 => ThemeStore.GetInstance().FontXSmall;
            public Font LBLFont10 => ThemeStore.GetInstance().FontSmall;
            public Font LBLFont4 => ThemeStore.GetInstance().FontMedium;
            public Font LBLFont5 => ThemeStore.GetInstance().FontLarge;
            public Font LBLFont6 => ThemeStore.GetInstance().FontXLarge;
        }
    }
}
