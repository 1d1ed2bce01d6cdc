/*
 * Owner-draws a DataGridView's headers, cell borders, scrollbar corner and empty-grid message, and
 * adds three header interactions: sort-state cycling, column resizing by dragging near a header
 * edge, and column reordering by shell drag-and-drop. A left mouse-down on a header stores the
 * point and starts a 200 ms timer. If the button is still held when the timer fires, a screenshot
 * of the header cell becomes the drag image, and DoDragDrop starts with this instance's GUID
 * string as payload. DragEnter only takes drags whose string equals that GUID, and the drop moves
 * the column's DisplayIndex and raises AfterChangedColumnByDragDrop. Header hover state
 * (iColumHighlight, iColumnErase) is shared with OnCellPainting and positions the optional image
 * button. EnableDragDrop must be called for reordering, and ParentForm must be set for the drag
 * polling and error recovery to use the host form.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Controls.DragDropLib;
using Penguin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class CustomDataGridview : DataGridView
    {

        #region Attribute Class

        /// <summary>
        /// Host form assigned through the ParentForm property rather than found from the control
        /// tree; the drag poll timer and the error handler only use it when it is non-null.
        /// </summary>
        private MasterForm _parentForm;
        public static bool IsFocusForm;
        /// <summary>
        /// When true, PaintBackground skips the header-colored strip it would otherwise paint under
        /// a visible leading checkbox column.
        /// </summary>
        private bool _isPackageCloseOrderGrid;
        private bool _isCellMouseEnter = false;
        private bool _isUserKeyDown = false;
        private bool _isParentFocus;
        /// <summary>
        /// True from a left mouse-down on a header edge (SizeWE cursor) until mouse-up; while set,
        /// OnMouseMove resizes ColumnResized and OnMouseDown does not start a column drag.
        /// </summary>
        private bool ColumnResizing = false;
        private bool m_IsChangeColumnHeaderColor = false;
        /// <summary>
        /// Column index targeted by a resize, taken from the hit test in OnMouseDown; it may be
        /// moved to the column displayed to its left, or set to -1 when no column may be resized.
        /// </summary>
        private int ColumnResized;
        /// <summary>
        /// Mouse X at the start of a resize; with ColumnWidth it gives the new width, e.g. start X
        /// 200 and width 80, pointer at 230 gives width 110.
        /// </summary>
        private int ColumnOffset;
        private int ColumnWidth;
        /// <summary>
        /// Gates the width changes in OnMouseMove; OnMouseDown still records resize state when this
        /// is false.
        /// </summary>
        private bool _isResizeColumn = true;
        private bool _isUserMultiSelect = true;


        private bool _isBlueBorderLine = true;
        #endregion


        #region Attribute Win2010 Standard
        /// <summary>
        /// Optional button hosted inside the grid; it is hidden until a header is hovered, then
        /// placed at that header's left edge.
        /// </summary>
        private Button btnImage;
        /// <summary>
        /// Border colors are copied from the theme once by GetColor in the constructor, so later
        /// theme changes do not reach an existing grid.
        /// </summary>
        private Color _DefaultCellBorderColor;
        private Color _AlternateCellBorderColor;
        private Color _BorderColor;
        private Color _BorderTopLeftColor;
        private Color _BorderBottomRightColor;
        private Color _HighlightBorder;
        /// <summary>
        /// Fixed at construction; when false, header clicks never change the sort state.
        /// </summary>
        private bool isSort;
        /// <summary>
        /// Header last given the selected back color by a left click; it is reset to bgHeaderGV
        /// when a different header is clicked.
        /// </summary>
        private int iColumnHeaderIndex = -1;
        private List<int> lstCellMouseEnterIndex = new List<int>();
        /// <summary>
        /// Bounds of btnImage as last placed by HighlightBorderHeaderColumn; OnMouseMove tests the
        /// pointer against it to set isHoverbtnImage.
        /// </summary>
        private Rectangle RectoMouseMove;
        /// <summary>
        /// Theme colors read when the grid is created; bgHeaderGV fills the header band and is used
        /// to restore clicked header cells.
        /// </summary>
        private Color bgGridView = ThemeSetting.Instance().GridBackColor;
        private Color bgHeaderGV = ThemeSetting.Instance().HeaderBackColor;
        /// <summary>
        /// Display index (not column index) of the header drawn with the highlight border, or -1
        /// for none; OnCellPainting compares it with each column's DisplayIndex.
        /// </summary>
        private int iColumHighlight = -1;
        /// <summary>
        /// Column index of the last highlighted header, kept so the highlight can be erased later;
        /// it starts at 0, so an erase before any highlight targets column 0.
        /// </summary>
        private int iColumnErase;
        /// <summary>
        /// Set only when an image button is supplied, so headers of a grid without one never get
        /// the highlight border.
        /// </summary>
        private bool isHighlight = false;
        /// <summary>
        /// True while the pointer is over the image button, so leaving the header cell for the
        /// button does not erase the highlight.
        /// </summary>
        private bool isHoverbtnImage = false;
        /// <summary>
        /// Per-instance drag payload; DragEnter compares incoming string data with it, so only
        /// header drags started by this grid are accepted.
        /// </summary>
        String guid = "";
        /// <summary>
        /// Set by EnableDragDrop; OnMouseDown uses it to turn AllowDrop back on after DragEnter
        /// switched it off for a foreign drag.
        /// </summary>
        private bool isDragDrop;
        /// <summary>
        /// Set when the drag timer finds the left button still held; cleared on mouse-up, and by
        /// the poll timer when the button is released outside the host form.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Column index of the header being dragged, -1 when none; dragItemDisplayIndex holds its
        /// DisplayIndex at drag start for the reorder event.
        /// </summary>
        private int dragItemIndex = -1;
        private int dragItemDisplayIndex = -1;
        /// <summary>
        /// Client point of the mouse-down; ProcessDragDop hit-tests it to decide which header is
        /// dragged.
        /// </summary>
        private Point dragPoint;
        /// <summary>
        /// Message drawn in the grid body while there are no rows; an empty value turns the message
        /// off.
        /// </summary>
        private String emtpyString = "";
        #endregion

        /// <summary>
        /// Turns on double-buffered user painting so the custom header and border drawing is
        /// composed off-screen. The image button becomes a hidden child control, and hiding it or
        /// leaving it erases the header highlight.
        /// </summary>
        public CustomDataGridview(PCButton _btnImage, bool _isSort)
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint, true);
            btnImage = _btnImage;
            SortOrderColumn = SortOrder.None;
            isSort = _isSort;

            if (btnImage != null)
            {
                Controls.Add(btnImage);
                isHighlight = true;
                btnImage.Visible = false;
                btnImage.VisibleChanged += btnImage_VisibleChanged;
                btnImage.MouseLeave += btnImage_MouseLeave;
            }
            // Border colors must be loaded before the first paint, because OnCellPainting builds
            // its pens from them.
            GetColor();

            //drag and drop columns
            Guid g;
            // A fresh GUID in Base64 gives each grid its own drag payload, so dropping a header
            // dragged from another grid is refused.
            g = Guid.NewGuid();
            guid = Convert.ToBase64String(g.ToByteArray());

        }

        /// <summary>
        /// Opt-in for header reordering: it enables dropping and wires the four drag handlers. The
        /// handlers are attached on every call, so each call adds another set.
        /// </summary>
        public void EnableDragDrop()
        {
            isDragDrop = true;
            this.AllowDrop = true;
            DragOver += Gridview_DragOver;
            this.DragDrop += Gridview_DragDrop;
            this.DragEnter += Gridview_DragEnter;
            this.DragLeave += Gridview_DragLeave;
        }

        /// <summary>
        /// Forwards the pointer position in client coordinates to the shell drop-target helper,
        /// which keeps the drag image under the cursor; helper exceptions are swallowed so the drag
        /// continues.
        /// </summary>
        void Gridview_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            Point p = PointToClient(new Point { X = Cursor.Position.X, Y = Cursor.Position.Y });
            Win32Point w32Mouse;
            w32Mouse.x = p.X;
            w32Mouse.y = p.Y;

            try
            {
                ((IDropTargetHelper)new DragDropHelper()).DragOver(ref w32Mouse, (int)e.Effect);
            }
            catch { }
        }

        /// <summary>
        /// Tells the shell helper the pointer left the grid, so it stops drawing the drag image
        /// here; failures are ignored.
        /// </summary>
        private void Gridview_DragLeave(object sender, EventArgs e)
        {
            try
            {
                ((IDropTargetHelper)new DragDropHelper()).DragLeave();
            }
            catch { }
        }

        /// <summary>
        /// Lets callers check whether a header drag is active; the flag is set by TmDrag_Tick and
        /// cleared by OnMouseUp and the poll timer.
        /// </summary>
        public bool IsDragging()
        {
            return isDragging;
        }

        /// <summary>
        /// Accepts only drags whose string payload equals this grid's guid and passes them to the
        /// shell helper for the drag image. Any other drag turns AllowDrop off until the next
        /// mouse-down on a drag-enabled grid turns it back on.
        /// </summary>
        void Gridview_DragEnter(object sender, DragEventArgs e)
        {
            Point ptDrop = this.PointToClient(new Point(e.X, e.Y));
            e.Effect = DragDropEffects.Move;
            Point cp = PointToClient(ptDrop);
            Win32Point w32Mouse;
            w32Mouse.x = cp.X;
            w32Mouse.y = cp.Y;
            try
            {
                // A drag with no string data casts to null, which never equals the non-empty guid,
                // so it is refused as well.
                if (guid == (string)e.Data.GetData(typeof(string)))
                {
                    ((IDropTargetHelper)new DragDropHelper()).DragEnter(this.Handle, (System.Windows.Forms.DataObject)e.Data, ref w32Mouse, (int)e.Effect);
                }
                else
                {
                    this.AllowDrop = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Screenshot of the dragged header cell; the poll timer reuses it to restart the drag when
        /// the pointer comes back into the grid.
        /// </summary>
        Bitmap dragImage = null;
        /// <summary>
        /// Set by the poll timer when the pointer leaves the host form with the button held;
        /// re-entering the grid then starts a new DoDragDrop.
        /// </summary>
        private bool isDragLeave = false;
        /// <summary>
        /// Completes a header drop. It notifies the shell helper, hit-tests the drop point, and
        /// moves the dragged column to the target's display slot. A drop outside any column or on a
        /// checkbox column only restores the dragged header's color and returns, before the timer
        /// and dragItemIndex are reset.
        /// </summary>
        void Gridview_DragDrop(object sender, DragEventArgs e)
        {
            dragImage = null;
            e.Effect = DragDropEffects.None;
            Point ptDrop = this.PointToClient(new Point(e.X, e.Y));
            Win32Point w32Mouse;
            w32Mouse.x = ptDrop.X;
            w32Mouse.y = ptDrop.Y;
            ((IDropTargetHelper)new DragDropHelper()).Drop((System.Windows.Forms.DataObject)e.Data, ref w32Mouse, (int)e.Effect);
            if (dragItemIndex >= 0)
            {
                DataGridView.HitTestInfo dh = this.HitTest(ptDrop.X, ptDrop.Y);
                var oldIndex = dragItemIndex;
                var oldDisplayIndex = dragItemDisplayIndex;
                int newIndex = -1;
                int newDisplayIndex = -1;
                newIndex = dh.ColumnIndex;
                // Dropping column 2 (display 2) on column 5 at display 4 sets
                // Columns[2].DisplayIndex = 4, and the event receives (2, 2, 5, 4).
                if (newIndex < 0 || Columns[newIndex] is DataGridViewCheckBoxColumn)
                {
                    ResetBackColorHeaderByIndex(dragItemIndex);
                    return;
                }
                newDisplayIndex = this.Columns[dh.ColumnIndex].DisplayIndex;
                if (dh.ColumnIndex >= 0 && dh.ColumnIndex < this.Columns.Count && oldIndex >= 0 && newIndex >= 0)
                {
                    // Only the dragged column is assigned; the DataGridView shifts the columns in
                    // between to keep display indexes unique.
                    this.Columns[oldIndex].DisplayIndex = newDisplayIndex;
                    AfterChangedColumnByDragDrop?.Invoke(oldIndex, oldDisplayIndex, newIndex, newDisplayIndex);
                    ResetBackColorHeaderByIndex(oldIndex);
                    ResetBackColorHeaderByIndex(newIndex);
                }
                DestroyDragTimer();
            }
            dragItemIndex = -1;
        }

        /// <summary>
        /// Leaving the image button counts as leaving the header, so the highlight recorded in
        /// iColumnErase is erased.
        /// </summary>
        private void btnImage_MouseLeave(object sender, EventArgs e)
        {
            HighlightBorderHeaderColumn(false, iColumnErase);
        }

        /// <summary>
        /// Raised on a left mouse-down on an enabled button cell, with a null sender; the base
        /// mouse-down is not run for those cells.
        /// </summary>
        public event CellMouseDownForButtonCellEventHandler CellMouseDownForButtonCell;

        /// <summary>
        /// Hiding the button, whatever the cause, also erases the header highlight so the border
        /// and button stay in step.
        /// </summary>
        void btnImage_VisibleChanged(object sender, EventArgs e)
        {
            if (btnImage.Visible == false)
            {
                HighlightBorderHeaderColumn(false, iColumnErase);
            }
        }

        /// <summary>
        /// Copies the theme's border and highlight colors into fields; it is only called from the
        /// constructor.
        /// </summary>
        void GetColor()
        {
            _DefaultCellBorderColor = ThemeSetting.Instance().DefaultCellBorderColor;
            _AlternateCellBorderColor = ThemeSetting.Instance().AlternateCellBorderColor;
            _BorderColor = ThemeSetting.Instance().BorderColor;
            _BorderTopLeftColor = ThemeSetting.Instance().BorderTopLeftColor;
            _BorderBottomRightColor = ThemeSetting.Instance().BorderBottomRightColor;
            _HighlightBorder = ThemeSetting.Instance().TextColor;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills a header-colored band the full width of the grid, so space right of the last
        /// column looks like header. Vertical strips of the same color run the full height under
        /// leading checkbox or button columns. It then draws the empty-grid message.
        /// </summary>
        protected override void PaintBackground(Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);
            graphics.SmoothingMode = SmoothingMode.HighSpeed;
            try
            {
                using (Brush brHeaderBackGroundFill = new SolidBrush(bgHeaderGV))
                {
                    graphics.FillRectangle(brHeaderBackGroundFill, gridBounds.Location.X, gridBounds.Location.Y, gridBounds.Width, this.ColumnHeadersHeight);
                    // With no columns only the band is painted; the early return also keeps the
                    // Columns[0] and last-column lookups below in range.
                    if (Columns.Count == 0)
                    {
                        return;
                    }
                    if (Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Visible == true && !_isPackageCloseOrderGrid)
                    {
                        //fill background location.X
                        graphics.FillRectangle(brHeaderBackGroundFill, gridBounds.Location.X, gridBounds.Location.Y, Columns[0].Width, gridBounds.Height);
                    }

                    // For a visible trailing button column the strip starts at the grid's left
                    // edge. Its width adds the first column if visible and the second-to-last
                    // column if it is a button column. Example: first 30 px, last 40 px, previous
                    // button column 40 px gives a 110 px strip.
                    if (Columns[Columns.Count - 1] is DataGridViewButtonColumn && Columns[Columns.Count - 1].Visible == true)
                    {
                        int iWidth = Columns[Columns.Count - 1].Width;

                        if (Columns[0].Visible == true)
                        {
                            iWidth += Columns[0].Width;
                        }
                        if (Columns[Columns.Count - 2] is DataGridViewButtonColumn)
                        {
                            iWidth += Columns[Columns.Count - 2].Width;
                        }
                        graphics.FillRectangle(brHeaderBackGroundFill, gridBounds.Location.X, gridBounds.Location.Y, iWidth, gridBounds.Height);
                    }

                    // A leading button column gets a strip as wide as column 0 plus column 1 when
                    // column 1 is visible.
                    if (Columns[0] is DataGridViewButtonColumn && Columns[Columns.Count - 1].Visible == true)
                    {
                        int iWidth = Columns[0].Width;

                        if (Columns[1].Visible == true)
                        {
                            iWidth += Columns[1].Width;
                        }

                        graphics.FillRectangle(brHeaderBackGroundFill, gridBounds.Location.X, gridBounds.Location.Y, iWidth, gridBounds.Height);
                    }

                    // The message position is fixed, not measured: a 600 px wide grid draws it at
                    // x 200 and 10 px below the header row.
                    if (emtpyString != "" && Rows.Count == 0)
                    {
                        graphics.DrawString(this.emtpyString, this.Font, new SolidBrush(ThemeSetting.Instance().TextColor), new Point(this.Width / 2 - 100, this.ColumnHeadersHeight + 10));
                    }
                }
            }
            catch (Exception ex)
            {
                // Paint failures are not rethrown; they are logged and may close and reopen the
                // host form (see ExportErrorAndRefreshForm).
                ExportErrorAndRefreshForm(ex);
            }
        }

        /// <summary>
        /// After base painting, when both scrollbars are visible, fills and outlines the square
        /// where they meet with theme colors.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                if (HorizontalScrollBar.Visible && VerticalScrollBar.Visible)
                {
                    e.Graphics.FillRectangle(new SolidBrush(ThemeSetting.Instance().ScrollBarCornerColor), (Width - VerticalScrollBar.Width), Height - HorizontalScrollBar.Height, VerticalScrollBar.Width, HorizontalScrollBar.Height);
                    e.Graphics.DrawRectangle(new Pen(ThemeSetting.Instance().BorderColor), (Width - VerticalScrollBar.Width), (Height - HorizontalScrollBar.Height), VerticalScrollBar.Width, HorizontalScrollBar.Height);
                }
            }
            catch (Exception ex)
            {
                ExportErrorAndRefreshForm(ex);
            }
        }

        /// <summary>
        /// Owner-draws every cell and sets Handled so the base drawing is skipped. Header cells get
        /// a two-tone or boxed border, and their text is truncated with an ellipsis and centered,
        /// plus a sort triangle on the sorted column. Body cells get grid lines by column type.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            try
            {
                // Returning before Handled is set leaves cells with these back colors to the
                // default DataGridView painting.
                if (e.CellStyle.BackColor == Color.Transparent || e.CellStyle.BackColor == Color.FromArgb(0, 65, 116) || e.CellStyle.BackColor == Color.FromArgb(221, 222, 221))
                {
                    return;
                }
                //create rectangle of cell
                System.Drawing.Rectangle rectBorderCell = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                //grapthics of cell
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighSpeed;

                //Create pen of cell
                Pen PenBorderCell = new Pen(_BorderColor);

                Pen PenBorderCellTopLeft = new Pen(_BorderTopLeftColor);
                Pen PenBorderCellBottomRight = new Pen(_BorderBottomRightColor);

                int iTextPadding = 2;

                // Only column header cells take this branch. Row header and top-left cells fall
                // into the else branch, where ColumnIndex < 0 draws nothing, yet they are still
                // marked Handled.
                if (e.RowIndex < 0 && e.ColumnIndex >= 0) //header colum
                {
                    //each pain heaer colum
                    e.Paint(rectBorderCell, DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);

                    // Checkbox and button headers get a full box shifted one pixel up and left, so
                    // it lines up with the neighbouring cells' lines.
                    if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                    {
                        g.DrawRectangle(PenBorderCell, new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height));
                    }
                    else
                    {
                        // Other headers get a top-left path (left side, then top) and a
                        // bottom-right path (bottom, then right side). Using Height as the lower Y
                        // matches the bottom edge because the header row starts at Y 0.
                        Point[] pathTopLeft = { new Point(rectBorderCell.X, rectBorderCell.Height), new Point(rectBorderCell.X, rectBorderCell.Y), new Point(rectBorderCell.Right, rectBorderCell.Y) };

                        Point[] pathBottomRight = { new Point(rectBorderCell.X, rectBorderCell.Height), new Point(rectBorderCell.Right, rectBorderCell.Height), new Point(rectBorderCell.Right, rectBorderCell.Y) };

                        PenBorderCellTopLeft = new Pen(_BorderTopLeftColor);

                        // A hovered header whose display index matches iColumHighlight gets its
                        // top-left edge in the text color, but only when an image button exists.
                        if (Columns[e.ColumnIndex].DisplayIndex == iColumHighlight && isHighlight)
                        {
                            PenBorderCellTopLeft = new Pen(_HighlightBorder);
                        }
                        //draw border
                        g.DrawLines(PenBorderCellTopLeft, pathTopLeft);
                        g.DrawLines(PenBorderCellBottomRight, pathBottomRight);
                    }

                    SizeF sizeStringFDrawing = g.MeasureString(Columns[e.ColumnIndex].HeaderText, this.Font);
                    PointF drawPoint = new PointF();
                    // Header text turns grey while Enable is false; the grid's own Enabled state
                    // is not used here.
                    Brush brTextHeaderForeground = new SolidBrush(Enable == true ? ThemeSetting.Instance().TextColor : Color.Gray);

                    string fixText = "";

                    // The sorted column gets the selected header color and its text is truncated
                    // with room left for the glyph. The glyph's size is 7/9 of the text height,
                    // e.g. 18 px text gives a 14 px triangle.
                    if (e.RowIndex == -1 && SortOrderColumn != System.Windows.Forms.SortOrder.None && Columns[e.ColumnIndex].Visible == true && e.ColumnIndex == iColumnSort)
                    {
                        Columns[e.ColumnIndex].HeaderCell.Style.BackColor = ThemeSetting.Instance().HeaderSelectedBackColor;
                        fixText = GetTextWhenResizeHeaderCell(Columns[e.ColumnIndex].HeaderText, this.Font, e.CellBounds, iTextPadding, true/*sert column*/);

                        //header has sorting
                        sizeStringFDrawing = g.MeasureString(fixText, this.Font);
                        float _sizeSort = sizeStringFDrawing.Height * 7 / 9;

                        SizeF sizeString = new SizeF(sizeStringFDrawing.Width + _sizeSort, sizeStringFDrawing.Height);

                        //check whether width of colum > text width + _sizeSort
                        if (Columns[e.ColumnIndex].Width > (_sizeSort + iTextPadding * 2))
                        {
                            g.FillPolygon(ThemeSetting.Instance().SortGlyphBrush, GetPolygon(e.CellBounds, iTextPadding, fixText, this.Font, SortOrderColumn == SortOrder.Ascending ? true : false));
                        }

                        //check whether width of colum >  text width
                        if (Columns[e.ColumnIndex].Width > sizeString.Width)
                        {
                            drawPoint = new PointF((e.CellBounds.Width / 2 + e.CellBounds.X) - (sizeString.Width / 2), e.CellBounds.Height / 2 + e.CellBounds.Y - (((int)sizeStringFDrawing.Height) / 2));
                        }
                        else
                        {
                            drawPoint = new PointF(e.CellBounds.X, e.CellBounds.Height / 2 + e.CellBounds.Y - (((int)sizeStringFDrawing.Height) / 2));

                        }
                        g.DrawString(fixText, this.Font, brTextHeaderForeground, drawPoint);
                    }
                    else
                    {
                        //check whether width of colum >  text width
                        if (Columns[e.ColumnIndex].Width > sizeStringFDrawing.Width)
                        {
                            drawPoint = new PointF((e.CellBounds.Width / 2 + e.CellBounds.X) - (sizeStringFDrawing.Width / 2), e.CellBounds.Height / 2 + e.CellBounds.Y - (((int)sizeStringFDrawing.Height) / 2));
                        }
                        else
                        {
                            drawPoint = new PointF(e.CellBounds.X, e.CellBounds.Height / 2 + e.CellBounds.Y - (((int)sizeStringFDrawing.Height) / 2));

                        }
                        fixText = GetTextWhenResizeHeaderCell(Columns[e.ColumnIndex].HeaderText, this.Font, e.CellBounds, iTextPadding, false);
                        g.DrawString(fixText, this.Font, brTextHeaderForeground, drawPoint);
                    }

                }
                else
                {
                    // Body cells paint background, content and selection through the base parts,
                    // then this code adds the grid lines.
                    if (e.ColumnIndex >= 0)
                    {
                        e.Paint(rectBorderCell, DataGridViewPaintParts.Background | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.ContentBackground);

                        using (Pen defaultColor = new Pen(_DefaultCellBorderColor))
                        {
                            using (Pen alternateColor = new Pen(_AlternateCellBorderColor))
                            {
                                // Checkbox and button body cells get lines in the border color.
                                // Column 0 gets its right and bottom lines, and other columns
                                // their bottom line. Row 0 gets no top line, leaving the header's
                                // bottom border as its top edge.
                                if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                                {
                                    if (e.ColumnIndex == 0)
                                    {
                                        Point p1 = new Point(e.CellBounds.X, e.CellBounds.Y);
                                        Point p2 = new Point(e.CellBounds.X, e.CellBounds.Bottom);
                                        Point p3 = new Point(e.CellBounds.Right - 1, e.CellBounds.Y);
                                        Point p4 = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom);
                                        if (e.RowIndex > 0)
                                        {
                                            g.DrawLine(PenBorderCell, p1, p3);
                                        }
                                        g.DrawLine(PenBorderCell, p3, p4);
                                        g.DrawLine(PenBorderCell, p2, p4);
                                    }
                                    else
                                    {
                                        Point p1 = new Point(e.CellBounds.X, e.CellBounds.Y);
                                        Point p2 = new Point(e.CellBounds.Right, e.CellBounds.Y);
                                        Point p3 = new Point(e.CellBounds.Right, e.CellBounds.Bottom);
                                        Point p4 = new Point(e.CellBounds.X, e.CellBounds.Bottom);
                                        if (e.RowIndex > 0)
                                        {
                                            g.DrawLines(PenBorderCell, new Point[] { p1, p2 });
                                        }
                                        g.DrawLines(PenBorderCell, new Point[] { p4, p3 });
                                    }
                                }
                                else
                                {
                                    // Other columns only get a right-edge line, colored by row
                                    // parity: row 0 uses the alternate color, row 1 the default
                                    // color, and so on.
                                    g.DrawLine(e.RowIndex % 2 != 0 ? defaultColor : alternateColor, new Point(rectBorderCell.Right, rectBorderCell.Bottom), new Point(rectBorderCell.Right, rectBorderCell.Y));
                                }
                            }
                        }
                    }
                }
                PenBorderCell.Dispose();
                PenBorderCellTopLeft.Dispose();
                PenBorderCellBottomRight.Dispose();

                // Marking the event handled stops the base grid from painting over the custom
                // drawing.
                e.Handled = true;
            }
            catch (Exception eX)
            {
                ExportErrorAndRefreshForm(eX);
            }
        }

        /// <summary>
        /// Writes a report of the exception's stack trace, target site, Data entries and help link
        /// to the theme's error log file. If the host form is an HRSFX023000, it also closes that
        /// form and has the workspace rebuild its position list.
        /// </summary>
        private void ExportErrorAndRefreshForm(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Message:");
            sb.AppendLine();
            sb.Append(ex.StackTrace);
            sb.AppendLine();
            sb.Append("Source:");
            sb.AppendLine();
            sb.Append(ex.TargetSite);
            sb.AppendLine();
            if (ex.Data != null)
            {
                sb.Append("Data:");
                sb.AppendLine();
                foreach (System.Collections.DictionaryEntry i in ex.Data)
                {
                    sb.Append(ex.Data);
                    sb.AppendLine(String.Format("The {0} key has this value: {1}", i.Key, i.Value));
                }
            }
            sb.Append("Link Help:");
            sb.AppendLine();
            sb.Append(ex.HelpLink);

            CommonUtility.WriteLog(sb.ToString(), ThemeSetting.Instance().ErrorLogFileName);

            // The form's location and button state are stored in PositionListUSerTemplateSetting
            // before the form closes, so they are already set when PositionList runs on the
            // workspace parent.
            if (_parentForm != null && _parentForm is HRSFX023000)
            {
                PositionListUSerTemplateSetting.Instance().IsDisplayByError = true;
                PositionListUSerTemplateSetting.Instance().LocationWhenError = _parentForm.Location;
                PositionListUSerTemplateSetting.Instance().IsOpenOneClickButton = ((HRSFX023000)_parentForm).IsOpenOneClickButton();
                _parentForm.Close();
                ((Penguin.Forms.HRSFX002000)Workspace.Parent).PositionList();
            }
        }

        /// <summary>
        /// Returns the sort triangle's three points. Its side is 7/9 of the text height, centered
        /// just right of the centered text, or pinned to the cell's right edge when text and glyph
        /// do not fit. Example: cell X 0, width 120, height 24, text 60×18, padding 2 gives h 14
        /// and center 87, so an ascending triangle is (87,5), (80,19), (94,19).
        /// </summary>
        private PointF[] GetPolygon(Rectangle _rect, int _padding, string _Text, Font _Font, bool _isUp)
        {
            Size size = TextRenderer.MeasureText(_Text, _Font);

            float _middleY = _rect.Height / 2;
            float lineHeight = size.Height / 2;
            float h = size.Height * 7 / 9;
            float _xCenter = (_rect.Left + _rect.Width / 2) + (size.Width / 2) + (_padding * 2) - (h / 2);

            // When text plus glyph plus paddings is wider than the cell, the glyph sits padding +
            // h/2 inside the right edge, so it stays visible over the truncated text.
            if ((size.Width + h + _padding * 2) > _rect.Width)//check size of real text whether greater than size of text of cell when has loop sort
            {
                _xCenter = _rect.Right - _padding - (h / 2);
            }



            float x1 = _xCenter - (h / 2);
            float x2 = _xCenter + (h / 2);

            // The Y values are measured from the cell's own height, not its Y position, which
            // matches the header row at the top of the grid.
            float y1 = _middleY - lineHeight + _padding;
            float y2 = y1 + size.Height - (_padding * 2);

            PointF pf1 = new PointF(_xCenter, _isUp == true ? y1 : y2);
            PointF pf2 = new PointF(x1, _isUp == true ? y2 : y1);
            PointF pf3 = new PointF(x2, _isUp == true ? y2 : y1);

            return new PointF[3] { pf1, pf2, pf3 };
        }

        /// <summary>
        /// Gives every header except the given column, and except checkbox and button columns, the
        /// theme's header color. Mouse-up passes the sort column so it keeps its selected color; -1
        /// resets all of them.
        /// </summary>
        private void SetDefaultBackcolor(int _indexColum)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                if (i != _indexColum && !(Columns[i] is DataGridViewCheckBoxColumn) && !(Columns[i] is DataGridViewButtonColumn))
                {
                    Columns[i].HeaderCell.Style.BackColor = ThemeSetting.Instance().HeaderBackColor;
                }
            }
        }

        /// <summary>
        /// A -1 index, meaning no column, is ignored.
        /// </summary>
        private void ResetBackColorHeaderByIndex(int columnIndex)
        {
            if (columnIndex >= 0)
            {
                Columns[columnIndex].HeaderCell.Style.BackColor = ThemeSetting.Instance().HeaderBackColor;
            }
        }

        /// <summary>
        /// Returns the index of the column displayed immediately left of the given one, or -1 if
        /// none. The fast path applies when both the column and its left neighbour sit in their
        /// natural display slots. After reordering it scans for DisplayIndex − 1, e.g. column 3 at
        /// display 1 returns the column at display 0. ColumnIndex must be at least 1 for the fast
        /// path.
        /// </summary>
        protected int GetPreviousColumnIndex(int ColumnIndex)
        {
            if (Columns[ColumnIndex].DisplayIndex == ColumnIndex && Columns[ColumnIndex - 1].DisplayIndex == ColumnIndex - 1)
            {
                return (ColumnIndex - 1);
            }
            else
            {
                foreach (DataGridViewColumn C in Columns)
                {
                    if (C.DisplayIndex == Columns[ColumnIndex].DisplayIndex - 1)
                    {
                        return C.Index;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Hit-tests the press. On a header cell that is not a checkbox or button column, it
        /// prepares either a resize or a delayed column drag. A press within 8 px of the header's
        /// left edge retargets the resize to the column on the left: with the left edge at 100, a
        /// press at 105 resizes the previous column.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (isDragDrop && !this.AllowDrop)
                this.AllowDrop = true;
            base.OnMouseDown(e);

            System.Windows.Forms.DataGridView.HitTestInfo hitInfo = base.HitTest(e.X, e.Y);
            ColumnResized = hitInfo.ColumnIndex;

            if (hitInfo.RowIndex == -1 && hitInfo.ColumnIndex != -1 && !(Columns[ColumnResized] is DataGridViewCheckBoxColumn) && !(Columns[ColumnResized] is DataGridViewButtonColumn))
            {
                Rectangle recC = base.GetCellDisplayRectangle(ColumnResized, hitInfo.RowIndex, false);
                if (e.X < recC.Left + 8)
                {
                    if (ColumnResized > 0 && Columns[ColumnResized].DisplayIndex > 0 && !(Columns[Columns[ColumnResized].DisplayIndex - 1] is DataGridViewCheckBoxColumn))
                    {
                        ColumnResized = GetPreviousColumnIndex(ColumnResized);
                    }
                    else
                    {
                        // The first displayed column, or one whose left neighbour slot holds a
                        // checkbox column, cannot be resized from its left edge.
                        ColumnResized = -1;
                    }
                }
                //recheck
                if (ColumnResized >= 0 && Cursor == Cursors.SizeWE)
                {
                    ColumnOffset = e.X;
                    ColumnWidth = Columns[ColumnResized].Width;
                    if (e.Button == MouseButtons.Left)
                    {
                        ColumnResizing = true;
                    }
                }

                //code drag and drop columns
                if (Cursor != Cursors.SizeWE && hitInfo.ColumnIndex >= 0 && isDragDrop && !ColumnResizing && !(Columns[hitInfo.ColumnIndex] is DataGridViewCheckBoxColumn))
                {
                    dragPoint = new Point(e.X, e.Y);
                    if (tmDrag == null)
                    {
                        tmDrag = new Timer();
                        tmDrag.Tick += TmDrag_Tick;
                        tmDrag.Interval = 200;
                        tmDrag.Start();
                    }
                }
            }
        }

        /// <summary>
        /// tmDrag is a one-shot 200 ms delay that turns a held press into a drag; dragChartTimer
        /// polls every 100 ms while a drag runs.
        /// </summary>
        Timer tmDrag;
        Timer dragChartTimer;
        private SortOrder _SortOrder;

        /// <summary>
        /// One-shot: it removes and stops itself first, then starts the drag only if the left
        /// button is still down. A release within 200 ms therefore stays a plain header click.
        /// </summary>
        private void TmDrag_Tick(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.Left)
            {
                isDragging = true;
            }
            if (tmDrag != null)
            {
                tmDrag.Tick -= TmDrag_Tick;
                tmDrag.Stop();
                tmDrag = null;
            }
            if (Control.MouseButtons == MouseButtons.Left)
            {
                ProcessDragDop();
            }
        }

        /// <summary>
        /// Starts the 100 ms poll timer, records the dragged column and its display index, and
        /// takes a screenshot of that header cell as the drag image. It then begins the shell drag
        /// on the UI thread through Workspace.Parent.Invoke.
        /// </summary>
        private void ProcessDragDop()
        {
            if (isDragging)
            {
                dragChartTimer = new Timer();
                dragChartTimer.Interval = 100;
                dragChartTimer.Tick += dragChartTimer_Tick;
                dragChartTimer.Enabled = true;
                DataGridView.HitTestInfo hitInfo = base.HitTest(dragPoint.X, dragPoint.Y);
                Rectangle dragRec = new Rectangle();
                if (hitInfo.RowIndex == -1 && hitInfo.ColumnIndex != -1 && !(Columns[hitInfo.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Columns[hitInfo.ColumnIndex] is DataGridViewButtonColumn))
                {
                    // The screenshot rectangle is only filled for non-checkbox, non-button
                    // headers; otherwise it stays empty.
                    dragRec = base.GetCellDisplayRectangle(hitInfo.ColumnIndex, hitInfo.RowIndex, false);
                }
                if (hitInfo.ColumnIndex >= 0 && hitInfo.RowIndex == -1)
                {
                    var index = hitInfo.ColumnIndex;
                    dragItemIndex = index;
                    dragItemDisplayIndex = this.Columns[hitInfo.ColumnIndex].DisplayIndex;
                    dragImage = (Bitmap)AppCode.DatagridDragDropHelper.ScreenImage.GetScreenshot(Handle, dragRec.Location, dragRec.Size);
                    Workspace.Parent.Invoke(new MethodInvoker(() =>
                    {
                        var data = new DragDropLib.DataObject();
                        ShDragImage shdi;
                        shdi = new ShDragImage();
                        shdi.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };
                        var p1 = this.PointToClient(Cursor.Position);
                        Win32Point w32Mouse;
                        w32Mouse.x = p1.X;
                        w32Mouse.y = p1.Y;
                        shdi.hbmpDragImage = dragImage.GetHbitmap();
                        // Magenta is the color key, so magenta pixels in the screenshot are
                        // treated as transparent by the shell drag image.
                        shdi.crColorKey = System.Drawing.Color.Magenta.ToArgb();
                        ((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref shdi, data);
                        // DoDragDrop runs its own loop until the drop or cancel; the guid string
                        // is the payload that DragEnter checks.
                        this.DoDragDrop(guid, DragDropEffects.Move);
                    }));
                }
            }
        }
        /// <summary>
        /// Polls during a drag. Outside the host form, a released button cancels the drag and
        /// restores the header, while a held button marks the drag as having left. Back inside the
        /// grid with the button still held, it starts a new DoDragDrop with the same image. The
        /// timer stops once the host form is disposed.
        /// </summary>
        private void dragChartTimer_Tick(object sender, EventArgs e)
        {
            if (_parentForm != null && !_parentForm.IsDisposed)
            {
                if (!ParentForm.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    if (Control.MouseButtons != MouseButtons.Left)
                    {
                        DestroyDragTimer();
                        isDragging = false;
                        dragImage = null;
                        if (dragItemIndex >= 0)
                        {
                            ResetBackColorHeaderByIndex(dragItemIndex);
                            dragItemIndex = -1;
                        }
                    }
                    else
                    {
                        isDragLeave = true;
                    }
                }
            }
            if (dragImage != null && dragItemIndex >= 0 && Control.MouseButtons == MouseButtons.Left)
            {
                if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)) && isDragLeave)
                {
                    isDragLeave = false;
                    Workspace.Parent.Invoke(new MethodInvoker(() =>
                    {
                        var data = new DragDropLib.DataObject();
                        ShDragImage shdi;
                        shdi = new ShDragImage();
                        shdi.sizeDragImage = new Win32Size { cx = dragImage.Width, cy = dragImage.Height };

                        shdi.hbmpDragImage = dragImage.GetHbitmap();
                        shdi.crColorKey = System.Drawing.Color.Magenta.ToArgb();
                        ((IDragSourceHelper)new DragDropHelper()).InitializeFromBitmap(ref shdi, data);
                        this.DoDragDrop(guid, DragDropEffects.Move);
                    }));
                }
            }
            if (ParentForm != null && ParentForm.IsDisposed) //if form has closed then shold auto stop timer
            {
                DestroyDragTimer();
            }
        }

        /// <summary>
        /// Stops, unhooks and drops the poll timer; it does nothing when no timer exists, so
        /// repeated calls are harmless.
        /// </summary>
        private void DestroyDragTimer()
        {
            if (dragChartTimer != null)
            {
                dragChartTimer.Stop();
                dragChartTimer.Tick -= dragChartTimer_Tick;
                dragChartTimer = null;
            }
        }

        /// <summary>
        /// Ends any resize or drag, restores header colors except for the sorted column, and clears
        /// the pressed look of a button cell.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ColumnResizing = false;
            isDragging = false;
            //set annimation stardand
            SetDefaultBackcolor(iColumnSort);
            RemoveHighLightButton();

        }

        /// <summary>
        /// The header highlight is kept when the pointer moved onto the image button; the cell
        /// being left always loses its pressed button look.
        /// </summary>
        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);
            if (!isHoverbtnImage)
            {
                HighlightBorderHeaderColumn(false, iColumnErase);
            }

            ProcessHighLightButton(e.RowIndex, e.ColumnIndex, false);
        }

        /// <summary>
        /// While a resize is active and allowed, it sets the column width from the start width plus
        /// the pointer's travel. It also keeps the image button narrower than the header. Example:
        /// header 14 px and button 15 px gives a 12 px button; wider headers reset it to 15 px.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            //Check mouse on buttono btnimage
            if (RectoMouseMove.Contains(e.Location))
            {
                isHoverbtnImage = true;
            }
            else
            {
                isHoverbtnImage = false;
            }

            if (IsResizeColumn)
            {
                if (ColumnResizing && ColumnResized >= 0)
                {
                    // When the pointer is back at the start X, no assignment is made and the width
                    // stays at its last value.
                    if ((e.X > ColumnOffset))
                    {
                        Columns[ColumnResized].Width = ColumnWidth + (e.X - ColumnOffset);
                    }
                    else if ((e.X < ColumnOffset))
                    {
                        Columns[ColumnResized].Width = ColumnWidth - (ColumnOffset - e.X);
                    }

                    Rectangle r = base.GetCellDisplayRectangle(ColumnResized, -1, true);
                    if (btnImage != null)
                    {
                        if (r.Width <= btnImage.Width + 2)
                        {
                            btnImage.Width = r.Width - 2;
                        }
                        else
                        {
                            btnImage.Width = 15;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicks on button and checkbox cells are swallowed, so they never reach the base
        /// handler or its events.
        /// </summary>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && (Columns[e.ColumnIndex] is DataGridViewButtonColumn || Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                return;
            }
            base.OnCellMouseDoubleClick(e);
        }

        /// <summary>
        /// Left presses on rows are handled by column type, right presses also click the image
        /// button, and left presses on sortable headers update the header colors. Base handling
        /// runs only for ordinary cells, right clicks, and checkbox cells when
        /// IsAllowFireCellMouseDownEvent is set.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && Rows.Count > 0 && e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    // Auto-check toggles the clicked row inside the current selection. A selected
                    // row is deselected and unchecked, and any other row joins the selection.
                    // Every row still selected is then rechecked. Example: rows 1 and 3 selected,
                    // a click on row 3 leaves only row 1; a click on row 5 gives rows 1, 3 and 5.
                    // Checked rows outside the selection keep their values.
                    if (_isAutoCheck)
                    {
                        List<int> lst = new List<int>();
                        for (int i = 0; i < Rows.Count; i++)
                        {

                            if (Rows[i].Selected)
                            {
                                lst.Add(i);
                            }
                        }
                        if (lst.Contains(e.RowIndex))
                        {
                            lst.Remove(e.RowIndex);
                            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        }
                        else
                        {
                            lst.Add(e.RowIndex);
                        }
                        this.ClearSelection();
                        for (int i = 0; i < lst.Count; i++)
                        {
                            Rows[lst[i]].Selected = true;
                            Rows[lst[i]].Cells[e.ColumnIndex].Value = true;
                        }
                    }
                    else
                    {
                        // This flag defaults to false, so with auto-check off a checkbox click
                        // changes nothing unless the flag is set.
                        if (_isAllowFireCellMouseDownEvent)
                        {
                            base.OnCellMouseDown(e);
                        }
                    }
                }
                else if (e.ColumnIndex < 0 || !(Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                {
                    base.OnCellMouseDown(e);
                }
                else if (Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    bool Isdisable = false;

                    if (Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCellCustomLeft)
                    {
                        Isdisable = !((DataGridViewCellCustomLeft)Rows[e.RowIndex].Cells[e.ColumnIndex]).Enabled;
                    }

                    if (!Isdisable)
                    {
                        if (Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCellCustomLeft)
                        {
                            ((DataGridViewCellCustomLeft)Rows[e.RowIndex].Cells[e.ColumnIndex]).m_isMouseDown = true;
                        }
                    }
                    else
                    {
                        return;
                    }
                    ProcessHighLightButton(e.RowIndex, e.ColumnIndex, true);
                    CellMouseDownForButtonCell?.Invoke(null, e);
                }

            }
            else if (e.Button == MouseButtons.Right)
            {
                //show card context
                base.OnCellMouseDown(e);
                if (btnImage != null)
                    btnImage.PerformClick();
            }
            else if (e.RowIndex == -1 && !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                && e.Button == MouseButtons.Left)
            {
                //reset color of column header cell had selected prevous

                if (iColumnHeaderIndex != -1 && iColumnHeaderIndex != e.ColumnIndex)
                {
                    Columns[iColumnHeaderIndex].HeaderCell.Style.BackColor = bgHeaderGV;
                }
                iColumnHeaderIndex = e.ColumnIndex;

                // highlight background cell
                if (m_IsChangeColumnHeaderColor && Cursor != Cursors.SizeWE)
                {
                    Columns[e.ColumnIndex].HeaderCell.Style.BackColor = ThemeSetting.Instance().HeaderSelectedBackColor;
                }
            }
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
        }

        /// <summary>
        /// Every column is made NotSortable, so the base grid never sorts. Sorting is only tracked
        /// in SortOrderColumn and IndexColumnSort and drawn as a glyph; nothing in this class
        /// reorders rows.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        /// <summary>
        /// While Enable is false, header clicks neither advance the sort state nor raise the base
        /// event.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (Enable)
            {
                SortColumn(e);
                base.OnColumnHeaderMouseClick(e);
            }
        }
        /// <summary>
        /// A header double-click advances the sort state just like a single click.
        /// </summary>
        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (Enable)
            {
                SortColumn(e);
                base.OnColumnHeaderMouseDoubleClick(e);
            }
        }

        /// <summary>
        /// Cycles the sort state. A different column starts at Ascending; the same column goes
        /// Ascending, Descending, then None with the index reset to -1. Example: three clicks on
        /// column 2 give Ascending, Descending, None. Button and checkbox columns, or isSort false,
        /// leave the state unchanged.
        /// </summary>
        private void SortColumn(DataGridViewCellMouseEventArgs e)
        {

            if (isSort && !(Columns[e.ColumnIndex] is DataGridViewButtonColumn) && !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                if (iColumnSort != e.ColumnIndex)
                {
                    iColumnSort = e.ColumnIndex;
                    SortOrderColumn = SortOrder.Ascending;
                }
                else
                {
                    if (SortOrderColumn == SortOrder.Ascending)
                    {
                        SortOrderColumn = SortOrder.Descending;
                    }
                    else if (SortOrderColumn == SortOrder.Descending)
                    {
                        SortOrderColumn = SortOrder.None;
                        iColumnSort = -1;
                    }
                    else
                    {
                        SortOrderColumn = SortOrder.Ascending;
                    }
                }
            }

        }

        /// <summary>
        /// Read by OnCellPainting for the glyph direction; setting it does not trigger a repaint.
        /// </summary>
        public SortOrder SortOrderColumn
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                _SortOrder = value;
            }
        }
        private int iColumnSort = -1;
        /// <summary>
        /// Column whose header is painted as sorted, -1 for none; setting it from outside does not
        /// repaint.
        /// </summary>
        public int IndexColumnSort
        {
            get
            {
                return iColumnSort;

            }
            set
            {
                iColumnSort = value;
            }
        }
        private bool isEnable = true;
        /// <summary>
        /// Changing this repaints at once. False greys the header text and ignores header clicks,
        /// while cells still take mouse input.
        /// </summary>
        public bool Enable
        {
            get
            {
                return isEnable;
            }
            set
            {
                isEnable = value;
                Refresh();
            }
        }

        /// <summary>
        /// A left release on a sortable header resets its back color when the header cell's
        /// SortGlyphDirection is None; the pressed button look is cleared for any cell.
        /// </summary>
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            //reset color of column after mouse move off
            if (e.ColumnIndex >= 0 && e.RowIndex == -1 && !(Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Columns[e.ColumnIndex] is DataGridViewButtonColumn))
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.None)
                    {
                        Columns[e.ColumnIndex].HeaderCell.Style.BackColor = bgHeaderGV;
                    }
                }

            }

            ProcessHighLightButton(e.RowIndex, e.ColumnIndex, false);
        }

        /// <summary>
        /// Updates the pressed look of a button cell. DataGridViewButtonCellForPackageOrder cells
        /// get the flag set and are repainted; DataGridViewCellCustomLeft cells are only repainted,
        /// since their flag is set elsewhere. Header rows are ignored, and columnIndex must be a
        /// valid column.
        /// </summary>
        public void ProcessHighLightButton(int rowIndex, int columnIndex, bool isHighLight)
        {
            if (rowIndex < 0)
            {
                return;
            }
            if (Rows[rowIndex].Cells[columnIndex] is DataGridViewButtonCellForPackageOrder)
            {
                ((DataGridViewButtonCellForPackageOrder)Rows[rowIndex].Cells[columnIndex]).m_isMouseDown = isHighLight;

                InvalidateCell(Rows[rowIndex].Cells[columnIndex]);
            }
            else
            {
                if (Rows[rowIndex].Cells[columnIndex] is DataGridViewCellCustomLeft)
                {
                    InvalidateCell(Rows[rowIndex].Cells[columnIndex]);
                }
            }
        }

        /// <summary>
        /// Clears the pressed flag of the first pressed button cell found, scanning button columns
        /// and then their rows, and repaints it. Both loops stop after the first hit, so one call
        /// clears at most one cell.
        /// </summary>
        public void RemoveHighLightButton()
        {
            bool isDone = false;

            foreach (DataGridViewColumn col in Columns)
            {
                if (col is DataGridViewButtonColumn)
                {
                    foreach (DataGridViewRow row in Rows)
                    {
                        if (row.Cells[col.Index] is DataGridViewCellCustomLeft)
                        {
                            if (((DataGridViewCellCustomLeft)row.Cells[col.Index]).m_isMouseDown)
                            {
                                ((DataGridViewCellCustomLeft)row.Cells[col.Index]).m_isMouseDown = false;
                                InvalidateCell(row.Cells[col.Index]);
                                isDone = true;
                                break;
                            }
                        } //For DataGridViewButtonCellForPackageOrder Normal
                        else if (row.Cells[col.Index] is DataGridViewButtonCellForPackageOrder && ((DataGridViewButtonCellForPackageOrder)row.Cells[col.Index]).m_isMouseDown)
                        {
                            ((DataGridViewButtonCellForPackageOrder)row.Cells[col.Index]).m_isMouseDown = false;
                            InvalidateCell(row.Cells[col.Index]);
                            isDone = true;
                            break;
                        }
                    }
                    if (isDone)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A left-button move over a DataGridViewCellCustomLeft cell repaints it to update its
        /// pressed look. Moving over a sortable header moves the highlight there, erasing the old
        /// one first if it was another column. Any other header-row position erases the highlight.
        /// </summary>
        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseMove(e);
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            //check and change color of button when mouse on the field button
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCellCustomLeft)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        InvalidateCell(Rows[e.RowIndex].Cells[e.ColumnIndex]);
                    }
                }
            }
            else
            {
                if (colIndex >= 0 && !(Columns[colIndex] is DataGridViewButtonColumn) && !(Columns[colIndex] is DataGridViewCheckBoxColumn))
                {
                    if (rowIndex == -1)
                    {
                        if (iColumnErase != colIndex)
                        {
                            HighlightBorderHeaderColumn(false, iColumnErase);
                        }
                        HighlightBorderHeaderColumn(true, colIndex);
                    }
                }
                else
                {
                    HighlightBorderHeaderColumn(false, iColumnErase);
                }

            }

        }
        /// <summary>
        /// Highlighting stores the column's display index and remembers the column index for a
        /// later erase; erasing sets the display index to -1. Either way the header cell is
        /// repainted. The image button is placed 2 px inside the header's left edge and centered
        /// vertically. Example: header 24 px and button 16 px gives y = 12 − 8 = 4. The button is
        /// shown only while highlighting.
        /// </summary>
        private void HighlightBorderHeaderColumn(bool _isHighlinght, int _ColumnIndex)
        {
            Rectangle r = base.GetCellDisplayRectangle(_ColumnIndex, -1, true);
            iColumHighlight = Columns[_ColumnIndex].DisplayIndex;
            if (_isHighlinght)
            {
                iColumnErase = _ColumnIndex;
            }
            else
            {
                iColumHighlight = -1;
            }

            InvalidateCell(_ColumnIndex, -1);
            if (btnImage != null)
            {
                btnImage.Location = new Point(r.Location.X + 2, (Columns[_ColumnIndex].HeaderCell.Size.Height / 2) - (btnImage.Height / 2));
                if (r.Width <= btnImage.Width + 2)
                {
                    btnImage.Width = r.Width - 2;
                }
                else
                {
                    btnImage.Width = 15;
                }
                if (btnImage.Visible != _isHighlinght)
                {
                    btnImage.Visible = _isHighlinght;
                }
                RectoMouseMove = btnImage.Bounds;
            }
        }

        /// <summary>
        /// Returns the header text unchanged when it fits, or shortened with an ellipsis. The width
        /// test adds both paddings and, for the sorted column, 7/9 of the text height for the
        /// glyph. Example with 7 px letters, 9 px ellipsis, padding 2 and a 50 px cell: "Quantity"
        /// becomes "Quant...".
        /// </summary>
        private string GetTextWhenResizeHeaderCell(string _Text, Font _Font, Rectangle _RectangleBounds, int _Padding, bool _IsSort)
        {
            StringBuilder sb = new StringBuilder(_Text);

            Size size = TextRenderer.MeasureText(_Text, _Font);
            int iSort = 0;
            if (_IsSort)
            {
                iSort = size.Height * 7 / 9;
            }
            if (size.Width + _Padding * 2 + iSort > _RectangleBounds.Width)
            {
                if (sb.Length > 0)
                {
                    // The last character is dropped before the loop. Each loop step then removes
                    // the current last character while text plus "..." is still too wide; once it
                    // fits, the remaining steps remove nothing.
                    sb = sb.Remove(_Text.Length - 1, 1);
                }

                for (int i = sb.Length - 1; i >= 0; i--)
                {
                    if (TextRenderer.MeasureText(sb.ToString() + "...", _Font).Width + _Padding * 2 + iSort > _RectangleBounds.Width && sb.Length > 0)
                    {
                        sb = sb.Remove(i, 1);
                    }
                }
                sb.Append("...");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the base property: out-of-range values are ignored, so setting it on an empty
        /// grid or past the last row changes nothing.
        /// </summary>
        public virtual int FirstDisplayedScrollingRowIndex
        {
            get
            {
                return base.FirstDisplayedScrollingRowIndex;
            }
            set
            {
                if (Rows.Count > value && value > -1)
                {
                    base.FirstDisplayedScrollingRowIndex = value;
                }
            }
        }
        /// <summary>
        /// Message shown by PaintBackground when the grid has no rows; setting it does not repaint.
        /// </summary>
        public string EmtpyString
        {
            get
            {
                return emtpyString;
            }
            set
            {
                emtpyString = value;
            }
        }

        /// <summary>
        /// Hides Control.ParentForm with a caller-assigned MasterForm. The drag poll timer and
        /// ExportErrorAndRefreshForm read this value, not the form in the control tree.
        /// </summary>
        public MasterForm ParentForm
        {
            get
            {
                return _parentForm;
            }
            set
            {
                _parentForm = value;
            }
        }

        /// <summary>
        /// When true (the default), clicking a checkbox cell toggles the row's selection and checks
        /// all selected rows instead of running the base handler.
        /// </summary>
        public bool IsAutoCheck
        {
            get
            {
                return _isAutoCheck;
            }
            set
            {
                _isAutoCheck = value;
            }
        }


        private bool _isAutoCheck = true;
        #region code drag drop header grid
        /// <summary>
        /// Raised after a header drop with the dragged column's index and original display index
        /// and the target column's index and display index.
        /// </summary>
        public delegate void AfterChangedColumnByDragDropEventHandler(int srcIndex, int srcDisplayIndex, int toIndex, int toDisplayIndex);
        public event AfterChangedColumnByDragDropEventHandler AfterChangedColumnByDragDrop;

        #endregion

        public delegate void CellMouseDownForButtonCellEventHandler(object sender, DataGridViewCellMouseEventArgs e);

        /// <summary>
        /// Defaults to false; only consulted for checkbox cells while IsAutoCheck is off.
        /// </summary>
        private bool _isAllowFireCellMouseDownEvent = false;

        public bool IsAllowFireCellMouseDownEvent
        {
            get
            {
                return _isAllowFireCellMouseDownEvent;
            }
            set
            {
                _isAllowFireCellMouseDownEvent = value;
            }
        }

        public bool IsParentFocus
        {
            get
            {
                return _isParentFocus;
            }
            set
            {
                _isParentFocus = value;
            }
        }

        /// <summary>
        /// When true, PaintBackground skips the header-colored strip under a leading checkbox
        /// column.
        /// </summary>
        public bool IsPackageCloseOrderGrid
        {
            get
            {
                return _isPackageCloseOrderGrid;
            }
            set
            {
                _isPackageCloseOrderGrid = value;
            }
        }


        /// <summary>
        /// When false, OnMouseMove stops changing column widths, though OnMouseDown still records
        /// the resize start.
        /// </summary>
        public bool IsResizeColumn
        {
            get
            {
                return _isResizeColumn;
            }
            set
            {
                _isResizeColumn = value;
            }
        }

        public bool UserKeyDown { get => _isUserKeyDown; set => _isUserKeyDown = value; }
        public bool IsCellMouseEnter { get => _isCellMouseEnter; set => _isCellMouseEnter = value; }

        public bool IsUserMultiSelect
        {
            get
            {
                return _isUserMultiSelect;
            }
            set
            {
                _isUserMultiSelect = value;
            }
        }

        public Color BgGridView { get => bgGridView; set => bgGridView = value; }

        public bool IsBlueBorderLine
        {
            get
            {
                return _isBlueBorderLine;
            }
            set
            {
                _isBlueBorderLine = value;
            }
        }

        /// <summary>
        /// When true, a left click on a sortable header paints it in the selected header color
        /// until another header is clicked or mouse-up resets it.
        /// </summary>
        public bool IsChangeColumnHeaderColor
        {
            get
            {
                return m_IsChangeColumnHeaderColor;
            }
            set
            {
                m_IsChangeColumnHeaderColor = value;
            }
        }
    }
}
