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

        public Font H_Deal_Grid_Font_XSmall => hy.axr().bzn;
        public Font H_Deal_Grid_Font_Small => hy.axr().bzo;
        public Font H_Deal_Grid_Font_Medium => hy.axr().bzp;
        public Font H_Deal_Grid_Font_Large => hy.axr().bzq;
        public Font H_Deal_Grid_Font_XLarge => hy.axr().bzr;
    }
}
