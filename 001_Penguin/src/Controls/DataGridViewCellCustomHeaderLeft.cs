using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Penguin.Controls
{
    /// <summary>
    /// Header cell of a button column (one-click close, doten) that also carries the list's
    /// select-all check box. check shows or hides the box; setSelected sets its state. The owner
    /// handles the click itself (by the box's area in the header), so the cell only draws.
    /// </summary>
    public class DataGridViewCellCustomHeaderLeft : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Whether the check box is drawn.
        /// </summary>
        public bool check = true;
        private bool _selected;

        public bool isSelected()
        {
            return _selected;
        }

        public void setSelected(bool selected)
        {
            _selected = selected;
        }

        /// <summary>
        /// Repaints the header so a changed state shows.
        /// </summary>
        public void refresh()
        {
            if (this.DataGridView != null && this.ColumnIndex >= 0)
            {
                this.DataGridView.InvalidateCell(this);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (check)
            {
                Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
                Point p = new Point(cellBounds.X + (cellBounds.Width - size.Width) / 2, cellBounds.Y + (cellBounds.Height - size.Height) / 2);
                CheckBoxRenderer.DrawCheckBox(graphics, p, _selected ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            }
        }
    }
}
