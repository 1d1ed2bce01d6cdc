using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Button cell drawn by hand for the list grids. The grid sets m_isMouseDown while the button
    /// is held, and a cell with Enabled false is drawn greyed and ignores clicks.
    /// </summary>
    public class DataGridViewCellCustomLeft : DataGridViewButtonCell
    {
        public bool m_isMouseDown;
        private bool _enabled = true;
        private int _theme;

        /// <summary>
        /// Used when the grid clones the column's cell template for a new row.
        /// </summary>
        public DataGridViewCellCustomLeft()
        {
        }

        public DataGridViewCellCustomLeft(int theme)
        {
            _theme = theme;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public override object Clone()
        {
            DataGridViewCellCustomLeft cell = (DataGridViewCellCustomLeft)base.Clone();
            cell._theme = _theme;
            cell._enabled = _enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground));
            PaintButton(graphics, cellBounds, cellStyle, formattedValue as string, _theme, m_isMouseDown, _enabled);
        }

        /// <summary>
        /// Draws the button face inside the cell padding. Theme 0 is the dark (blue) theme, any
        /// other value the light one. A pressed button is drawn one shade darker or lighter.
        /// </summary>
        internal static void PaintButton(Graphics graphics, Rectangle cellBounds, DataGridViewCellStyle cellStyle, string text, int theme, bool isPressed, bool enabled)
        {
            Rectangle face = new Rectangle(cellBounds.X + cellStyle.Padding.Left, cellBounds.Y + cellStyle.Padding.Top,
                cellBounds.Width - cellStyle.Padding.Horizontal - 1, cellBounds.Height - cellStyle.Padding.Vertical - 1);
            if (face.Width <= 0 || face.Height <= 0)
            {
                // With a padding of 10 a row must be over 20 px high to leave room for the face.
                face = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 5);
            }

            Color faceColor = theme == 0 ? Color.FromArgb(70, 78, 92) : SystemColors.Control;
            Color borderColor = theme == 0 ? Color.FromArgb(120, 130, 145) : SystemColors.ControlDark;
            if (!enabled)
            {
                faceColor = theme == 0 ? Color.FromArgb(50, 54, 60) : SystemColors.ControlLight;
            }
            else if (isPressed)
            {
                faceColor = theme == 0 ? ControlPaint.Light(faceColor) : ControlPaint.Dark(faceColor, 0.1f);
            }

            using (SolidBrush brush = new SolidBrush(faceColor))
            using (Pen pen = new Pen(borderColor))
            {
                graphics.FillRectangle(brush, face);
                graphics.DrawRectangle(pen, face);
            }

            if (!string.IsNullOrEmpty(text))
            {
                Color textColor = enabled ? cellStyle.ForeColor : SystemColors.GrayText;
                Font font = cellStyle.Font ?? Control.DefaultFont;
                TextRenderer.DrawText(graphics, text, font, face, textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
