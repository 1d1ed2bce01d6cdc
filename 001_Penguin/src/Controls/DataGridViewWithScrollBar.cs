/*
 * Wraps a CustomDataGridview inside a one-pixel frame, paints that frame and a header-colored
 * strip beside the column headers, and on Load sizes the grid to a chosen number of rows and
 * applies theme styles. Callers set the row count with SetDisplayRowsNumber before the control
 * loads. The sort flag must be stored before InitializeComponent, which passes it into the grid's
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using System.Drawing.Drawing2D;

namespace Penguin.Controls
{
    public partial class DataGridViewWithScrollBar : UserControl
    {
        /// <summary>
        /// Rows the grid is sized to show on Load; at 0 the grid height covers only its top offset
        /// plus the column headers.
        /// </summary>
        private int m_DisplayRowsNumber = 0;
        public CustomDataGridview DataGridView { get { return dataGridView; } }
        private bool isSort;

        public DataGridViewWithScrollBar()
        {
            InitializeComponent();
            dataGridView.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.DoubleBuffered(true);
        }

        public DataGridViewWithScrollBar(bool _isSort)
        {
            // Must precede InitializeComponent: the designer code reads isSort when it constructs
            // the grid, so assigning it afterwards would pass false.
            isSort = _isSort;
            InitializeComponent();
            dataGridView.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            dataGridView.DoubleBuffered(true);
        }

		/// <summary>
		/// The frame corners run from (0,0) to (Width+1, Height+1) of the grid, which encloses it
		/// only because the designer places the grid at (1,1); with 500x154 the corners are (0,0),
		/// (0,155), (501,155), (501,0).
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

			Point p1 = new Point(0,0);
			Point p2 = new Point(0,dataGridView.Height+1);
			Point p3 = new Point(dataGridView.Width+1, dataGridView.Height+1);
			Point p4 = new Point(dataGridView.Width+1, 0);

			// Starts at the grid's right edge and spans the column-header height; with designer
			// values it begins at x 501, y 1 and is 1 + 154 = 155 wide.
			Rectangle hpRect = new Rectangle(dataGridView.Location.X + dataGridView.Width, dataGridView.Location.Y, dataGridView.Location.Y + dataGridView.Height, dataGridView.ColumnHeadersHeight);

            e.Graphics.FillRectangle(new SolidBrush(AppCode.ThemeManager.CurrentTheme.HeaderColor), hpRect);
            e.Graphics.DrawLine(new Pen(ThemeManager.CurrentTheme.BorderColor), p1, p2);
            e.Graphics.DrawLine(new Pen(ThemeManager.CurrentTheme.BorderColor), p1, p4);
            e.Graphics.DrawLine(new Pen(ThemeManager.CurrentTheme.BorderColor), p4, p3);
			e.Graphics.DrawLine(new Pen(ThemeManager.CurrentTheme.BorderColor), p2, p3);
		}

		/// <summary>
		/// Cells are painted without the Border part, so default grid lines never appear; header
		/// cells get their own edge lines instead.
		/// </summary>
		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Pen whitePen = new Pen(ThemeManager.CurrentTheme.GridLinesColor);
            Pen blackPen = new Pen(ThemeManager.CurrentTheme.AlternativeRowColor);

            Rectangle cellRect = e.CellBounds;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighSpeed;
            // Row-header cells (RowIndex >= 0, ColumnIndex < 0) match neither branch, and since
            // Handled is set below, they are left unpainted.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            { 
                e.Paint(cellRect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            }
            else if (e.RowIndex < 0)
            { 
                e.Paint(cellRect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                // Bottom y is Height - 1 rather than Y + Height - 1, which lands on the cell's
                // last pixel row only because header cells start at y 0.
                Point p1 = new Point(cellRect.X, cellRect.Height - 1);
                Point p2 = new Point(cellRect.X, cellRect.Y);
                Point p3 = new Point(cellRect.X + cellRect.Width - 1, cellRect.Y);
                Point p4 = new Point(cellRect.X + cellRect.Width - 1, cellRect.Height - 1);

                Point p5 = new Point(cellRect.X + cellRect.Width, cellRect.Y);
                Point p6 = new Point(cellRect.X + cellRect.Width, cellRect.Height - 1);

                // Left and top edges use one theme color and bottom and right the other, giving
                // the header a raised look.
                g.DrawLines(new Pen(ThemeManager.CurrentTheme.NonHighlitheLinesColor), new[] { p1, p2, p3 });
                g.DrawLines(new Pen(ThemeManager.CurrentTheme.HilitheLinesColor), new[] { p1, p4, p3 });
                // Draws just past the cell's right edge in the header color, covering the pixel
                // between adjacent header cells.
                g.DrawLine(new Pen(ThemeManager.CurrentTheme.HeaderColor), p5, p6);
            }
            // Suppresses the grid's default painting for every cell passed to this handler.
            e.Handled = true;
            whitePen.Dispose();
            blackPen.Dispose();
        }

        /// <summary>
        /// Only stores the value; it takes effect when the Load handler runs.
        /// </summary>
        public void SetDisplayRowsNumber(int displayRowNumber)
        {
            m_DisplayRowsNumber = displayRowNumber;
        }

        private void DataGridViewWithScrollBar_Load(object sender, EventArgs e)
        {
            dataGridView.Width = this.Width - 2;
            // Example: 5 rows of template height 22, Top 1, headers 23 gives 110 + 1 + 23 = 134,
            // and the control becomes 136 tall to leave the frame pixels.
            dataGridView.Height = m_DisplayRowsNumber * dataGridView.RowTemplate.Height + dataGridView.Top + dataGridView.ColumnHeadersHeight;
            this.Height = dataGridView.Height + 2;
            dataGridView.RowsDefaultCellStyle = CommonUtility.CreateCellStyle(DataGridViewContentAlignment.NotSet, AppCode.ThemeManager.CurrentTheme.GridLinesColor, new Font(AppCode.ThemeManager.CurrentTheme.DataGridFont.FontFamily, AppCode.ThemeManager.CurrentTheme.DataGridFont.Size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128))), AppCode.ThemeManager.CurrentTheme.ForeColor);
            // Set after RowsDefaultCellStyle so alternating rows take the theme's alternate
            // background.
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = AppCode.ThemeManager.CurrentTheme.AlternativeRowColor;
            dataGridView.BackgroundColor = ThemeManager.CurrentTheme.GridColor;

        }
    }
}
