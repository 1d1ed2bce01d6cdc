using System.Drawing;
using Penguin.AppCode.Data.Setting;

namespace Penguin.AppCode
{
    /// <summary>
    /// Hands out the colour and font sets of the current theme (hy and the colour setting of the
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
            public Color HRSForm24252627_FormBackgroundColor => hy.axr().cbe;
            public Color HRSForm24252627_BackgroundColor => hy.axr().cbe;
            public Color HRSForm24252627_ControlBackgroundColor => hy.axr().can;
            public Color HRSForm24252627_SummaryBackgroundColor => hy.axr().cam;
            public Color HRSForm24252627_SummaryBackgroundEvenColor => hy.axr().cap;
            public Color HRSForm24252627_SummaryBackgroundOddColor => hy.axr().caq;
            public Color HRSForm24252627_SummaryValueBackgroundColor => hy.axr().cam;
            public Color TextColor => hy.axr().cak;
            public Color SummaryMainTextColor => hy.axr().cak;
            public Color QTO_TotalProfitLossLabelColor => ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            public Color QTO_TotalLabelColor => ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            public Color PanelBarDefault => hy.axr().cam;

            public Font LBLFont1 => hy.axr().bzm;
            public Font LBLFont8 => hy.axr().bzn;
            public Font LBLFont10 => hy.axr().bzo;
            public Font LBLFont4 => hy.axr().bzp;
            public Font LBLFont5 => hy.axr().bzq;
            public Font LBLFont6 => hy.axr().bzr;
        }
    }
}
