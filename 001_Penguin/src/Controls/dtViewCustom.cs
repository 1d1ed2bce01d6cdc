/*
 * Draws a themed DataGridView whose header strip, separator lines, header bevels and sort arrows
 * are painted by hand in colors read from the ThemeStore singleton, and lets the user widen or
 * narrow a column by dragging near a header cell edge. PaintBackground fills the header band and
 * some full-height side strips first. OnCellPainting then paints each cell's parts without
 * borders, adds its own lines, and marks the cell handled. OnMouseDown, OnMouseMove and OnMouseUp
 * share four private fields for the drag: a header press sets them, each move recomputes the width
 * from them, and release ends the drag.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Penguin.AppCode;

namespace Penguin.Controls
{
    public class dtViewCustom : DataGridView
    {
        /// <summary>
        /// PaintBackground overwrites the backing field of BgHeaderGV from
        /// ThemeStore.HeaderBackColor on every call, so a value set through this property lasts
        /// only until the next background paint.
        /// </summary>
        public Color BgGridView { get => bgGridView; set => bgGridView = value; }
        public Color BgHeaderGV { get => bgHeaderGV; set => bgHeaderGV = value; }

        private Color bgGridView = Color.Black;
        private Color bgHeaderGV = Color.Blue;

        /// <summary>
        /// Index of the column whose right edge is being dragged. OnMouseDown sets it and
        /// OnMouseMove resizes that column.
        /// </summary>
        private int ColumnResized;
        /// <summary>
        /// True from a qualifying header press until the next mouse up. OnMouseMove changes widths
        /// only while it is set.
        /// </summary>
        private bool ColumnResizing;
        /// <summary>
        /// Mouse X at the press. Moves are measured from here, not from the previous move, so
        /// widths do not drift over a long drag.
        /// </summary>
        private int ColumnOffset;
        /// <summary>
        /// Column width at the press, the base that every move adds the drag distance to.
        /// </summary>
        private int ColumnWidth;

        public dtViewCustom()
        {
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer the custom drawing is
            // composed off-screen. ResizeRedraw repaints the whole control when its size changes.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

        }

        /// <summary>
        /// Declared without override, so it hides the base property: only callers holding a
        /// dtViewCustom reference get the range check, and calls through a DataGridView reference
        /// go straight to the base.
        /// </summary>
        public virtual int FirstDisplayedScrollingRowIndex
        {
            get
            {
                return base.FirstDisplayedScrollingRowIndex;
            }
            set
            {
                // Out-of-range values are dropped silently. With 10 rows, 0 to 9 are passed on,
                // while -1 or 10 leave the scroll position unchanged.
                if (Rows.Count > value && value > -1)
                    base.FirstDisplayedScrollingRowIndex = value;
            }
        }
        protected override void PaintBackground(Graphics graphics, System.Drawing.Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);
            graphics.SmoothingMode = SmoothingMode.HighSpeed;
            // Rereading the theme on each paint lets a theme change show up at the next repaint.
            bgHeaderGV = ThemeStore.GetInstance().HeaderBackColor;

            // With no columns, Columns[0] throws. The empty catch then ends painting after the
            // header band is filled.
            try
            {
                using (Brush b = new SolidBrush(bgHeaderGV))
                {
                    graphics.FillRectangle(b, gridBounds.Location.X, gridBounds.Location.Y, gridBounds.Width, ColumnHeadersHeight);
                    // A visible checkbox first column under 40 px wide gets a full-height strip in
                    // the header color behind it.
                    if (Columns[0].Width < 40 && Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Visible)
                    {
                        graphics.FillRectangle(b, gridBounds.Location.X, gridBounds.Location.Y, Columns[0].Width, gridBounds.Height);
                    }
                    // For a visible button column at the end, the strip starts at the grid's left
                    // edge. Its width is the last column's width, plus the first column's when
                    // that is visible: 30 + 80 gives 110 px.
                    if (Columns[Columns.Count - 1] is DataGridViewButtonColumn && Columns[Columns.Count - 1].Visible)
                    {
                        if (Columns[0].Visible)
                            graphics.FillRectangle(b, gridBounds.Location.X, gridBounds.Location.Y, Columns[Columns.Count - 1].Width + Columns[0].Width, gridBounds.Height);
                        else
                            graphics.FillRectangle(b, gridBounds.Location.X, gridBounds.Location.Y, Columns[Columns.Count - 1].Width, gridBounds.Height);

                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// The base runs first so CellPainting subscribers can set the style. The three back colors
        /// below return before Handled is set, so those cells get the grid's default painting.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.CellStyle.BackColor == Color.Transparent)
            {
                return;
            }
            else if (e.CellStyle.BackColor == Color.FromArgb(0, 65, 116))
            {
                return;
            }
            else if (e.CellStyle.BackColor == Color.FromArgb(221, 222, 221))
            {
                return;
            }
            // The pens are created after the early returns and disposed at the end of the method.
            System.Drawing.Pen penEven = new System.Drawing.Pen(ThemeStore.GetInstance().RowBackColor);
            System.Drawing.Pen penOdd = new System.Drawing.Pen(ThemeStore.GetInstance().AlternatingRowBackColor);
            System.Drawing.Pen penBorder = new System.Drawing.Pen(ThemeStore.GetInstance().BorderColor);
            System.Drawing.Pen penH = new System.Drawing.Pen(ThemeStore.GetInstance().HighlightLineColor);
            
            // The rectangle is one pixel narrower, so x = rect.X + rect.Width is the cell's last
            // pixel column. For X 100 and width 80 the line falls at x 179.
            Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height);
            System.Drawing.Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighSpeed;

            // Row header cells (column -1 with row 0 or more) match neither branch, so nothing is
            // drawn for them here, yet they are still marked handled below.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Border is left out of the paint parts, so the grid's own grid lines are not
                // drawn. The vertical line drawn next stands in for them.
                e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                // Even rows get a right-edge line in AlternatingRowBackColor and odd rows one in
                // RowBackColor. Column 0 is handled in its own branch.
                if (e.ColumnIndex != 0 && e.RowIndex % 2 == 0)
                {
                    g.DrawLine(penOdd, new Point(rect.X + rect.Width, rect.Y + rect.Height - 1), new Point(rect.X + rect.Width, rect.Y));
                }
                else if (e.ColumnIndex != 0 && e.RowIndex % 2 != 0)
                {
                    g.DrawLine(penEven, new Point(rect.X + rect.Width, rect.Y + rect.Height - 1), new Point(rect.X + rect.Width, rect.Y));
                }
                else if (e.ColumnIndex == 0)
                {
                    // Column 0 is painted again here. A checkbox cell is then repainted one pixel
                    // to the left without its content background and outlined in BorderColor.
                    e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                    if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        Rectangle nrect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        e.Paint(nrect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                        g.DrawRectangle(penBorder, nrect);
                    }
                    else if (e.RowIndex % 2 != 0)
                    {
                        g.DrawLine(penEven, new Point(rect.X + rect.Width, rect.Y + rect.Height - 1), new Point(rect.X + rect.Width, rect.Y));
                    }
                    else if (e.RowIndex % 2 == 0)
                    {
                        g.DrawLine(penOdd, new Point(rect.X + rect.Width, rect.Y + rect.Height - 1), new Point(rect.X + rect.Width, rect.Y));
                    }
                }
            }
            else if (e.RowIndex < 0)
            {
                // Header cells are painted without Border, and the lines below draw a bevel:
                // highlight on the left and top, shadow on the bottom and right. The bottom points
                // use rect.Height - 1 as an absolute y, which is the bottom edge when the header
                // starts at y 0.
                e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                if (e.ColumnIndex > 0)
                {
                    // A column shown after the first position puts its shadow edge at x = rect.X +
                    // rect.Width. The else branch draws the first displayed column's right edge
                    // one pixel further in.
                    if (Columns[e.ColumnIndex].DisplayIndex != 0)
                    {
                        Point p1 = new Point(rect.X, rect.Height - 1);
                        Point p2 = new Point(rect.X, rect.Y);
                        Point p3 = new Point((rect.X + rect.Width) - 1, rect.Y);
                        Point p5 = new Point(rect.X + rect.Width, rect.Height - 1);
                        Point p6 = new Point(rect.X + rect.Width, rect.Y);
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().HighlightLineColor), new[] { p1, p2, p3 });
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().ShadowLineColor), new[] { p1, p5, p6 });
                    }
                    else
                    {
                        Point p1 = new Point(rect.X, rect.Height - 1);
                        Point p2 = new Point(rect.X, rect.Y);
                        Point p3 = new Point(rect.X + rect.Width - 1, rect.Y);
                        Point p4 = new Point(rect.X + rect.Width - 1, rect.Height - 1);
                        Point p5 = new Point(rect.X + rect.Width - 1, rect.Y);
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().HighlightLineColor), new[] { p1, p2, p3 });
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().ShadowLineColor), new[] { p1, p4, p5 });
                    }
                }
                else if (e.ColumnIndex == 0)
                {
                    // Column 0 displayed first gets the bevel unless it is a checkbox column,
                    // whose header keeps only the base-painted parts.
                    if (Columns[e.ColumnIndex].DisplayIndex == 0)
                    {
                        if (!(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                        {
                            Point p1 = new Point(rect.X, rect.Height - 1);
                            Point p2 = new Point(rect.X, rect.Y);
                            Point p3 = new Point(rect.X + rect.Width, rect.Y);
                            Point p5 = new Point(rect.X + rect.Width, rect.Height - 1);
                            Point p6 = new Point(rect.X + rect.Width, rect.Y);
                            g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().HighlightLineColor), new[] { p1, p2, p3 });
                            g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().ShadowLineColor), new[] { p1, p5, p6 });
                        }
                    }
                    else
                    {
                        // Column 0 moved away from the first position has its whole bevel shifted
                        // one pixel to the left.
                        Point p1 = new Point(rect.X - 1, rect.Height - 1);
                        Point p2 = new Point(rect.X - 1, rect.Y);
                        Point p3 = new Point((rect.X - 1) + rect.Width, rect.Y);
                        Point p5 = new Point((rect.X - 1) + rect.Width, rect.Height - 1);
                        Point p6 = new Point((rect.X - 1) + rect.Width, rect.Y);
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().HighlightLineColor), new[] { p1, p2, p3 });
                        g.DrawLines(new System.Drawing.Pen(ThemeStore.GetInstance().ShadowLineColor), new[] { p1, p5, p6 });
                    }
                }
            }
            // The sort arrow is a triangle 10 px wide and 7 px tall whose left corner sits 12 px
            // in from the cell's right edge, 8 px below the top. For X 200 and width 100, the
            // ascending points are at x 293, 288 and 298.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns[e.ColumnIndex].Visible && Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                        {
                            Point p1 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12 + 5, e.CellBounds.Location.Y + 8);
                            Point p2 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12, e.CellBounds.Location.Y + 8 + 7);
                            Point p3 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12 + 10, e.CellBounds.Location.Y + 8 + 7);
                            e.Graphics.FillPolygon(ThemeStore.GetInstance().SortGlyphBrush, new Point[] { p1, p2, p3 });
                        }
                        else if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                        {
                            Point p1 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12, e.CellBounds.Location.Y + 8);
                            Point p2 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12 + 10, e.CellBounds.Location.Y + 8);
                            Point p3 = new Point(e.CellBounds.Location.X + e.CellBounds.Width - 12 + 5, e.CellBounds.Location.Y + 8 + 7);
                            e.Graphics.FillPolygon(ThemeStore.GetInstance().SortGlyphBrush, new Point[] { p1, p2, p3 });
                        }
                    }
                }
            }
            // Setting Handled stops the grid from painting the cell again over the custom drawing.
            e.Handled = true;
            penEven.Dispose();
            penOdd.Dispose();
            penBorder.Dispose();
            penH.Dispose();
        }
        /// <summary>
        /// A header press within 8 px of a cell's left edge is taken to mean the previous column.
        /// It then starts a drag only if it lies within 5 px of that column's right edge. With a
        /// column spanning 200 to 300, a press at 205 grabs the previous column and a press at 297
        /// grabs this one. A press at 250 grabs neither. A press near the left edge of column 0
        /// gives -1, and the &gt;= 0 check skips it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            DataGridView.HitTestInfo hit = this.HitTest(e.X, e.Y);
            ColumnResized = hit.ColumnIndex;
            if (hit.RowIndex == -1)
            {
                if (e.X < GetCellDisplayRectangle(ColumnResized, hit.RowIndex, false).Left + 8)
                {
                    ColumnResized -= 1;
                }
                if (ColumnResized >= 0)
                {
                    if (e.X >= GetCellDisplayRectangle(ColumnResized, hit.RowIndex, false).Right - 5)
                    {
                        ColumnOffset = e.X;
                        ColumnWidth = Columns[ColumnResized].Width;
                        ColumnResizing = true;
                    }
                }
            }
        }
        /// <summary>
        /// Release only ends the drag. Widths are already applied during each move.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ColumnResizing = false;
        }
        /// <summary>
        /// Dragging right widens by the distance moved: width 100, press at 300, move to 350 gives
        /// 150. A move back to the press X leaves the width unchanged.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ColumnResizing)
            {
                if (e.X > ColumnOffset)
                {
                    Columns[ColumnResized].Width = ColumnWidth + (e.X - ColumnOffset);
                }
                else if (e.X < ColumnOffset)
                {
                    // Dragging left shrinks by the same distance: width 100, press at 300, move to
                    // 260 gives 60. The width stops at the column's MinimumWidth.
                    Columns[ColumnResized].Width = System.Math.Max(Columns[ColumnResized].MinimumWidth, ColumnWidth - (ColumnOffset - e.X));
                }
            }
        }
        /// <summary>
        /// The base method is not called, so the RowPostPaint event is not raised for subscribers
        /// of this grid.
        /// </summary>
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rect = e.RowBounds;
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            using (System.Drawing.Pen p = new System.Drawing.Pen(ThemeStore.GetInstance().PanelBorderColor, .5f))
            {
            }
        }
    }
}
