using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Button cell of the package order grid, drawn like the list grids' button cell. The grid
    /// sets m_isMouseDown to show the pressed look.
    /// </summary>
    public class DataGridViewButtonCellForPackageOrder : DataGridViewButtonCell
    {
        public bool m_isMouseDown;
        private int _theme;

        /// <summary>
        /// Used when the grid clones the column's cell template for a new row.
        /// </summary>
        public DataGridViewButtonCellForPackageOrder()
        {
        }

        public DataGridViewButtonCellForPackageOrder(int theme)
        {
            _theme = theme;
        }

        public override object Clone()
        {
            DataGridViewButtonCellForPackageOrder cell = (DataGridViewButtonCellForPackageOrder)base.Clone();
            cell._theme = _theme;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle,
                paintParts & ~(DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground));
            DataGridViewCellCustomLeft.PaintButton(graphics, cellBounds, cellStyle, formattedValue as string, _theme, m_isMouseDown, true);
        }
    }
}
