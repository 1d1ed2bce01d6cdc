using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Split container of the position list (position grid above, order grid below). It paints
    /// double buffered so the two panels do not flicker while the splitter moves.
    /// </summary>
    public class CustomSplitContainer : SplitContainer
    {
        public CustomSplitContainer()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
