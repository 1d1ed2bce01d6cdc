using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// The split container that stacks the chart window's price chart and technical charts: a
    /// SplitContainer that redraws without flicker and paints its splitter bar in its own
    /// BackColor, so the bar looks like the chart's frame.
    /// </summary>
    public class chartspliter : SplitContainer
    {
        public chartspliter()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, SplitterRectangle);
            }
        }
    }
}
