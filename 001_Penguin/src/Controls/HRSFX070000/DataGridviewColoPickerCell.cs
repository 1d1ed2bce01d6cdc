/*
 * Implements a grid column whose cells draw a gray-bordered color square centered over the normal
 * text-cell content and open a full color dialog when that square is clicked. The chosen color is
 * held in the cell's own ForeColor property, not in its Value. Paint computes the square and
 * records the cell origin, and OnMouseClick uses both for hit-testing. A click can therefore only
 * hit the square after the cell has been painted at least once. When HideCell is set, the square
 * is neither drawn nor clickable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Penguin.Controls.HRSFX070000
{ 
    #region Custom DataGridView with Color Picker
    /// <summary>
    /// Create custom dgv
    /// </summary>
    public class DataGridviewColorPickerColumn : DataGridViewColumn
    {
        /// <summary>
        /// Uses the picker cell as the template cell, so each row added to this column gets a
        /// picker cell.
        /// </summary>
        public DataGridviewColorPickerColumn()
            : base(new DataGridviewColoPickerCell())
        { }
    }


    /// <summary>
    /// Create custom datagrid cell
    /// </summary>
    public class DataGridviewColoPickerCell : DataGridViewTextBoxCell
    {
        #region variable

        /// <summary>
        /// Square of the last paint, in grid client coordinates; (0,0,0,0) until the first Paint.
        /// </summary>
        Rectangle RecToMouseClick;

        /// <summary>
        /// Created per cell with FullOpen, so the custom-color area is expanded when the dialog
        /// opens.
        /// </summary>
        ColorDialog colordialog;

        //Custom property
        private Color _ForeColor;
        public Color ForeColor { set { _ForeColor = value; } get { return _ForeColor; } }

        /// <summary>
        /// Origin of the cell at the last paint, used to move the stored square into cell-relative
        /// coordinates.
        /// </summary>
        int xtemp, ytemp;

        private bool isHideCell;

        public bool HideCell { get { return isHideCell; } set { isHideCell = value; } }

       
        #endregion

        #region constructor
        public DataGridviewColoPickerCell()
        {
            RecToMouseClick = new Rectangle();
            colordialog = new ColorDialog();
            colordialog.FullOpen = true;
            ForeColor = colordialog.Color;
        }
        #endregion

        #region method public
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The base text-cell content is painted first, so the square is drawn over it.
            if (! isHideCell)
            {
                DrawColorPicker(graphics, cellBounds, 2, ForeColor);
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (isHideCell) return;
            // The mouse location in DataGridViewCellMouseEventArgs is relative to the cell, so the
            // square is shifted by the painted cell origin before the Contains test.
            Rectangle RecGlobleMouseClick = new Rectangle(new Point(RecToMouseClick.Location.X - xtemp, RecToMouseClick.Location.Y - ytemp), RecToMouseClick.Size);
            if (RecGlobleMouseClick.Contains(e.Location))
            {
                // Opens the dialog preset to the current color; Cancel leaves ForeColor unchanged
                // and raises nothing.
                colordialog.Color = ForeColor;
                if (colordialog.ShowDialog() == DialogResult.OK)
                {
                    Color newcolor = colordialog.Color;
                    //update after select new color
                    ForeColor = newcolor;
                    // Raises CellValueChanged even though Value is untouched, so grid handlers can
                    // react to the new ForeColor.
                    DataGridViewCellEventArgs dgvCellEvent = new DataGridViewCellEventArgs(ColumnIndex, RowIndex);
                    RaiseCellValueChanged(dgvCellEvent);
                }
            }
        }
        #endregion
        #region method private
        /// <summary>
        /// Sizes the square to the cell height minus padding on both sides and centers it. For
        /// example, with a height of 23, a padding of 2, a width of 60 and X=180, recSize is 19 and
        /// recPosx is 180+30-9=201. recPosy is Y+11-9-1=Y+1.
        /// </summary>
        void DrawColorPicker(Graphics graphics, Rectangle cellBounds, int _Padding, Color _FillColor)
        {
            int recSize = cellBounds.Height - _Padding * 2;
            int recPosx = cellBounds.X + cellBounds.Width / 2 - recSize / 2;
            int recPosy = cellBounds.Y + cellBounds.Height / 2 - recSize / 2 - 1;
            xtemp = cellBounds.X;
            ytemp = cellBounds.Y;
            RecToMouseClick = new Rectangle(new Point(recPosx, recPosy), new Size(recSize, recSize));
            graphics.FillRectangle(new SolidBrush(_FillColor), RecToMouseClick);
            graphics.DrawRectangle(new Pen(Color.Gray, 1), RecToMouseClick);
        }
        #endregion
    }
    #endregion
}
