using System.Drawing;
using System.Windows.Forms;
using static Penguin.AppCode.Common;

namespace Penguin.Controls.HRSFX067000
{
    /// <summary>
    /// Sell or buy price box of the quick order windows. In DrawMode 0 a rate move is shown by
    /// the box's colours alone; in DrawMode 1 an arrow is also drawn, up or down as IsArrowUp
    /// says, at the top or the bottom of the box (DrawIconPosition). IsAcceptClick is raised when
    /// a click of the box has been taken as an order.
    /// </summary>
    public class CtrlCurrencyResizable : CtrlCurrency
    {
        private int _drawMode;
        private QuickOrderRateIconMethod _drawIconPosition = QuickOrderRateIconMethod.Bottom;
        private bool _isArrowUp;
        private float _fontRatio = 1f;

        public int DrawMode
        {
            get { return _drawMode; }
            set { _drawMode = value; Invalidate(); }
        }

        public QuickOrderRateIconMethod DrawIconPosition
        {
            get { return _drawIconPosition; }
            set { _drawIconPosition = value; Invalidate(); }
        }

        public bool IsArrowUp
        {
            get { return _isArrowUp; }
            set { _isArrowUp = value; Invalidate(); }
        }

        public bool IsAcceptClick { get; set; }

        public void UpdateFontRatio(float ratio)
        {
            _fontRatio = ratio;
            Font = new Font(Font.FontFamily, 9f * _fontRatio);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_drawMode != 1)
            {
                return;
            }
            int size = (int)(8 * _fontRatio);
            int x = ClientSize.Width - size - 4;
            int y = _drawIconPosition == QuickOrderRateIconMethod.Top ? 4 : ClientSize.Height - size - 4;
            Point[] arrow = _isArrowUp
                ? new[] { new Point(x, y + size), new Point(x + size, y + size), new Point(x + size / 2, y) }
                : new[] { new Point(x, y), new Point(x + size, y), new Point(x + size / 2, y + size) };
            using (SolidBrush brush = new SolidBrush(TextColor))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
