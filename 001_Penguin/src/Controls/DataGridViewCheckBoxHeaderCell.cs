using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Penguin.Controls
{
    /// <summary>
    /// Column header cell that draws a checkbox centered in the header and flips its own checked
    /// state when that box is clicked.
    /// </summary>
    internal class DatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        Point checkBoxLocation;
        Size checkBoxSize;
        bool _checked = false;
        Point _cellLocation = new Point();
        CheckBoxState _cbState = CheckBoxState.UncheckedNormal;

        /// <summary>
        /// On/Of state of checkbox
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                // Setting Checked from code repaints the cell but does not raise
                // OnCheckBoxClicked. The cell has to belong to a column in a grid at this point.
                this.OwningColumn.DataGridView.InvalidateCell(this);
            }
        }
        /// <summary>
        /// Check box clicked event
        /// </summary>
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// Check box entered event
        /// </summary>
        public event CheckBoxClickedHandler OnCheckBoxEnter;

        /// <summary>
        /// Check box left event
        /// </summary>
        public event CheckBoxClickedHandler OnCheckBoxLeave;

        public DatagridViewCheckBoxHeaderCell()
        {
            // Empty handlers are attached so the enter and leave events always have at least one
            // subscriber, which lets OnMouseEnter and OnMouseLeave invoke them without a null
            // check.
            this.OnCheckBoxEnter += new CheckBoxClickedHandler(DatagridViewCheckBoxHeaderCell_OnCheckBoxEnter);
            this.OnCheckBoxLeave += new CheckBoxClickedHandler(DatagridViewCheckBoxHeaderCell_OnCheckBoxLeave);
        }

        /// <summary>
        /// Default handler for the check box left event
        /// </summary>
        /// <param name="state">Unused</param>
        private void DatagridViewCheckBoxHeaderCell_OnCheckBoxLeave(bool state)
        {
        }

        /// <summary>
        /// Default handler for the check box entered event
        /// </summary>
        /// <param name="state">Unused</param>
        private void DatagridViewCheckBoxHeaderCell_OnCheckBoxEnter(bool state)
        {
        }

        /// <summary>
        /// Paint function for checkbox
        /// </summary>
        /// <param name="graphics">Paint arguments</param>
        /// <param name="clipBounds"></param>
        /// <param name="cellBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="dataGridViewElementState"></param>
        /// <param name="value"></param>
        /// <param name="formattedValue"></param>
        /// <param name="errorText"></param>
        /// <param name="cellStyle"></param>
        /// <param name="advancedBorderStyle"></param>
        /// <param name="paintParts"></param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Point p1 = new Point();

            Size size = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            // The glyph is centered in the cell and moved up and left by 1 pixel. For a 100x24
            // cell at the origin with a 13x13 glyph this gives (50 - 6 - 1, 12 - 6 - 1) = (43, 5).
            p1.X = cellBounds.Location.X + (cellBounds.Width / 2) - (size.Width / 2) - 1;
            p1.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (size.Height / 2) - 1;
            // The cell origin and checkbox rectangle are saved for hit testing in OnMouseClick, so
            // a click is only matched correctly once the cell has been painted.
            _cellLocation = cellBounds.Location;
            checkBoxLocation = p1;
            checkBoxSize = size;
            if (_checked)
                _cbState = CheckBoxState.CheckedNormal;
            else
                _cbState = CheckBoxState.UncheckedNormal;
            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
        }

        /// <summary>
        /// Convert mouse clicked location to current control and invoke OnCheckboxClick
        /// </summary>
        /// <param name="e">Click arguments</param>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Mouse coordinates arrive relative to the cell, so the saved cell origin is added to
            // bring them into the grid coordinates used by checkBoxLocation.
            Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);
            if (p.X >= checkBoxLocation.X && p.X <= checkBoxLocation.X + checkBoxSize.Width && p.Y >= checkBoxLocation.Y && p.Y <= checkBoxLocation.Y + checkBoxSize.Height)
            {
                // The state flips even when nobody is subscribed, but in that case the cell is not
                // repainted here.
                _checked = !_checked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(_checked);
                    this.DataGridView.InvalidateCell(this);
                }
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// OnMouseClick
        /// </summary>
        /// <param name="e">Click arguments</param>
        protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            // A double click counts as one more click, so two fast clicks on the box toggle it
            // twice.
            OnMouseClick(e);
        }

        /// <summary>
        /// Check box entered event
        /// </summary>
        /// <param name="rowIndex">Row entered</param>
        protected override void OnMouseEnter(int rowIndex)
        {
            this.OnCheckBoxEnter(true);
            base.OnMouseEnter(rowIndex);
        }

        /// <summary>
        /// Check box left event
        /// </summary>
        /// <param name="rowIndex">Row left</param>
        protected override void OnMouseLeave(int rowIndex)
        {
            this.OnCheckBoxLeave(true);
            base.OnMouseLeave(rowIndex);
        }
    }
}
