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

        public Font CurrentFont => hy.axr().bzm;
        public Font SmallFont => hy.axr().bzn;
        public Font MediumSmallFont => hy.axr().bzo;
        public Font MediumFont => hy.axr().bzp;
        public Font MediumLargeFont => hy.axr().bzq;
        public Font LargeFont => hy.axr().bzr;

        public Color FormBackColor => hy.axr().cbe;
        public Color CurRePriceSelectRowBackColor => hy.axr().car;
    }
}
