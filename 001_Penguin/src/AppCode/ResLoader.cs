using System.Drawing;

namespace Penguin.AppCode
{
    /// <summary>
    /// Shared drawing resources of the program. ResArea holds the bold Arial fonts of the buy and
    /// sell badges (ColorSetting), one per window font size (FontSizeIndex) and one for the badge
    /// of fixed size.
    /// </summary>
    public static class ResLoader
    {
        public static class ResArea
        {
            private static Font ArialBold(float pixels)
            {
                return new Font("Arial", pixels, FontStyle.Bold, GraphicsUnit.Pixel);
            }

            public static readonly Font mbvArialRateFont = ArialBold(12f);
            public static readonly Font mbArialRateFont_S = ArialBold(10f);
            public static readonly Font mbArialRateFont = ArialBold(12f);
            public static readonly Font mbArialRateFont_L = ArialBold(14f);
            public static readonly Font mbArialRateFont_LL = ArialBold(17f);
            public static readonly Font mbArialRateFont_LLL = ArialBold(22f);
        }
    }
}
