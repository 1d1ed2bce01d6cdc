/*
 * Grid that paints its own column headers, cell borders and scrollbar corner in theme colours,
 * flips checkbox cells on a single mouse press, and lets the user resize a column by dragging near
 * a header edge. The constructor turns on user painting and loads the border colours once from the
 * theme singleton, and the paint overrides then reuse those cached colours. Resizing spans three
 * calls that share fields: OnMouseDown picks the column and records the starting X and width,
 * OnMouseMove applies the drag while ColumnResizing is set, and OnMouseUp clears that flag. Errors
 * in painting go to ExportErrorAndRefreshForm, which logs them and can close and reposition the
 * parent form.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Consts = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class MultiCheckBoxDataGridview : DataGridView
    {
        #region "USER DEFINED VARIABLE"

        private bool _isResizeColumn = true;
        private bool _isUserMultiSelect = true;
        private bool _isBlueBorderLine = true;

        private List<int> lstCellMouseEnterIndex = new List<int>();
        /// <summary>
        /// Read from the theme singleton once, when the control is created, so later theme changes
        /// do not reach these two colours.
        /// </summary>
        private Color bgGridView = Consts.Instance().PROCESSING_FORM_BACK_COLOR;
        private Color bgHeaderGV = Consts.Instance().BACKGROUND_COLOR;
        private bool isEnable = true;

        private MasterForm _parentForm;
        public static bool IsFocusForm;
        private bool _isCellMouseEnter;
        private bool _isUserKeyDown;
        private bool _isParentFocus;
        private bool m_IsChangeColumnHeaderColor;

        private Color _DefaultCellBorderColor;
        private Color _AlternateCellBorderColor;
        private Color _BorderColor;
        private Color _BorderTopLeftColor;
        private Color _BorderBottomRightColor;
        private Color _HighlightBorder;

        public bool Enable
        {
            get
            {
                return isEnable;
            }
            set
            {
                // Refresh repaints right away so the header text switches between the active font
                // colour and gray. The header click overrides also read this flag to drop clicks
                // while the grid is disabled.
                isEnable = value;
                this.Refresh();
            }
        }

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

        #endregion "USER DEFINED VARIABLE"

        public MultiCheckBoxDataGridview()
        {
            // UserPaint together with AllPaintingInWmPaint and double buffering lets the overrides
            // below draw without flicker, and ResizeRedraw repaints the whole grid on every size
            // change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Caches the border colours before any painting, since OnCellPainting reads only these
            // fields.
            GetColor();
        }

        private void GetColor()
        {
            //Default color
            _DefaultCellBorderColor = Consts.Instance().INACTIVED_DIALOG_COLOR;
            _AlternateCellBorderColor = Consts.Instance().ALTERNATE_BORDER_COLOR;
            _BorderColor = Consts.Instance().BACK_AREA;
            _BorderTopLeftColor = Consts.Instance().BORDER_TOP_LEFT_COLOR;
            _BorderBottomRightColor = Consts.Instance().BORDER_BOTTOM_RIGHT_COLOR;
            _HighlightBorder = Consts.Instance().FONT_ACTIVED;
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

        public bool UserKeyDown
        {
            get
            {
                return _isUserKeyDown;
            }

            set
            {
                _isUserKeyDown = value;
            }
        }

        public bool IsCellMouseEnter
        {
            get
            {
                return _isCellMouseEnter;
            }

            set
            {
                _isCellMouseEnter = value;
            }
        }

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

        public Color BgGridView
        {
            get
            {
                return bgGridView;
            }

            set
            {
                bgGridView = value;
            }
        }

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

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region " Paint Event "

        /// <summary>
        /// Base background first, then a strip of header colour as wide as the grid and as tall as
        /// ColumnHeadersHeight across its top. This strip shows behind and beyond the header cells.
        /// </summary>
        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);

            graphics.SmoothingMode = SmoothingMode.HighSpeed;
            try

            {
                using (Brush brsHeaderBackground = new SolidBrush(bgHeaderGV))
                {
                    graphics.FillRectangle(brsHeaderBackground,
                                           gridBounds.Location.X,
                                           gridBounds.Location.Y,
                                           gridBounds.Width,
                                           this.ColumnHeadersHeight);
                }
            }
            catch (Exception ex)
            {
                ExportErrorAndRefreshForm(ex);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // With both scrollbars shown, the square where they meet is filled with the header
                // background and outlined. Its position is derived from the control size minus
                // each bar's thickness.
                if (this.HorizontalScrollBar.Visible && this.VerticalScrollBar.Visible)
                {
                    e.Graphics.FillRectangle(
                              new SolidBrush(Consts.Instance().BACKGROUND_HEADER),
                              this.Width - this.VerticalScrollBar.Width,
                              this.Height - this.HorizontalScrollBar.Height,
                              this.VerticalScrollBar.Width,
                              this.HorizontalScrollBar.Height
                              );
                    //draw scrollbar border
                    using (Pen penTopLeft = new Pen(Consts.Instance().BACK_AREA))
                    {
                        e.Graphics.DrawRectangle(
                                  penTopLeft,
                                  this.Width - this.VerticalScrollBar.Width,
                                  this.Height - this.HorizontalScrollBar.Height,
                                  this.VerticalScrollBar.Width,
                                  this.HorizontalScrollBar.Height
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                ExportErrorAndRefreshForm(ex);
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            try
            {
                // Cells whose style back colour is transparent or one of the two listed colours
                // return before Handled is set, so the grid paints them in its default way.
                if (e.CellStyle.BackColor == Color.Transparent || e.CellStyle.BackColor == Color.FromArgb(0, 65, 116) || e.CellStyle.BackColor == Color.FromArgb(221, 222, 221))
                {
                    return;
                }
                // One pixel is taken off the width and height so the right and bottom border lines
                // fall inside the cell.
                Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                Graphics graph = e.Graphics;
                graph.SmoothingMode = SmoothingMode.HighSpeed;

                Pen penCorlor = new Pen(_BorderColor);
                Pen penTopLeft = new Pen(_BorderTopLeftColor);
                Pen penBottomRight = new Pen(_BorderBottomRightColor);

                int iPadding = 2;

                #region " Paint Header Row Event "

                // Header Event
                if (e.RowIndex < 0 && e.ColumnIndex >= 0)
                {
                    // Only the background, error icon and selection parts are painted here,
                    // because the header text is drawn by hand below.
                    e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground); // Painting cell default

                    // The two polylines give a raised edge: the top-left colour runs up the left
                    // side and along the top, and the bottom-right colour runs along the bottom
                    // and up the right side.
                    Point pBottomLeft = new Point(rect.X, rect.Height);
                    Point pTopLeft = new Point(rect.X, rect.Y);
                    Point pTopRight = new Point(rect.Right, rect.Y);
                    Point pBottomRight = new Point(rect.Right, rect.Height);

                    Pen p = new Pen(_BorderTopLeftColor);
                    graph.DrawLines(p, new Point[] { pBottomLeft, pTopLeft, pTopRight });
                    graph.DrawLines(penBottomRight, new Point[] { pBottomLeft, pBottomRight, pTopRight });

                    SizeF sizeText = graph.MeasureString(this.Columns[e.ColumnIndex].HeaderText, this.Font);
                    PointF pointCenter = new PointF();
                    Brush brs = new SolidBrush(this.Enable ? Consts.Instance().FONT_ACTIVED : Color.Gray);

                    // When the column is wider than the text, the text is centred. For example,
                    // with cell X 0, width 100 and text width 40, x = 50 + 0 - 20 = 30. Otherwise
                    // the text starts at the cell's left edge.
                    if (this.Columns[e.ColumnIndex].Width > sizeText.Width)
                    {
                        pointCenter = new PointF(
                               (e.CellBounds.Width / 2) + e.CellBounds.X - sizeText.Width / 2,
                               (e.CellBounds.Height / 2) + e.CellBounds.Y - (int)(sizeText.Height / 2));
                    }
                    else
                    {
                        pointCenter = new PointF(
                               e.CellBounds.X,
                               (e.CellBounds.Height / 2) + e.CellBounds.Y - (int)(sizeText.Height / 2));
                    }

                    string textResize = "";
                    // Sort is passed as false, so no space is kept for a sort triangle when the
                    // text is shortened.
                    textResize = this.GetTextWhenResizeHeaderCell(this.Columns[e.ColumnIndex].HeaderText, this.Font, e.CellBounds, iPadding, false);

                    //Draw cell HeaderText
                    //Draw HeaderText Color
                    graph.DrawString(textResize, this.Font, brs, pointCenter);
                }
                else if (e.ColumnIndex >= 0)
                {
                    e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground); // Painting cell default

                    using (Pen penDefault = new Pen(_DefaultCellBorderColor))
                    {
                        using (Pen penAlternate = new Pen(_AlternateCellBorderColor))
                        {
                            // Body cells get only a right-hand vertical line. Odd rows use the
                            // default border colour and even rows use the alternate colour, which
                            // gives alternating column dividers.
                            if ((e.RowIndex % 2) != 0)
                            {
                                graph.DrawLine(
                                    penDefault,
                                    new Point(rect.Right, rect.Bottom),
                                    new Point(rect.Right, rect.Y));
                            }
                            else
                            {

                                graph.DrawLine(
                                    penAlternate,
                                    new Point(rect.Right, rect.Bottom),
                                    new Point(rect.Right, rect.Y));
                            }
                        }
                    }
                }

                #endregion " Paint Header Row Event "

                penCorlor.Dispose();
                penTopLeft.Dispose();
                penBottomRight.Dispose();

                //Override all paint parts
                e.Handled = true;
            }

            catch (Exception ex)
            {
                ExportErrorAndRefreshForm(ex);
            }
        }

        #endregion " Paint Event "

        #region " Format Error to log file "

        /// <summary>
        /// Builds a log entry from the stack trace, target site, every entry in Data and the help
        /// link, and writes it in the error colour.
        /// </summary>
        private void ExportErrorAndRefreshForm(Exception ex)
        {
            StringBuilder errMessage = new StringBuilder();
            errMessage.Append("** Stack Trace ");
            errMessage.AppendLine();
            errMessage.Append(ex.StackTrace);
            errMessage.AppendLine();
            errMessage.Append("** Target Site ");
            errMessage.AppendLine();
            errMessage.Append(ex.TargetSite);
            errMessage.AppendLine();
            if (ex.Data != null)
            {
                errMessage.Append("** Data ");
                errMessage.AppendLine();
                foreach (System.Collections.DictionaryEntry d in ex.Data)
                {
                    errMessage.Append(ex.Data);
                    errMessage.AppendLine(string.Format("** Data :Key:{0} : Value:{1} ", d.Key, d.Value));
                }
            }
            errMessage.Append("** Help Link:");
            errMessage.AppendLine();
            errMessage.Append(ex.HelpLink);

            CommonUtility.WriteLog(errMessage.ToString(), Consts.Instance().ERROR_COLOR);

            // Only when the parent form is HRSFX023000 does this record the form's location and
            // one-click button state in the PositionListUSerTemplateSetting singleton, flag the
            // reopen as caused by an error, and close the form. It then calls PositionList on
            // Workspace.Parent, which must be an HRSFX002000 for the cast to succeed.
            if (_parentForm != null && _parentForm is HRSFX023000)
            {
                PositionListUSerTemplateSetting position = PositionListUSerTemplateSetting.Instance();
                position.IsDisplayByError = true;
                position.LocationWhenError = _parentForm.Location;
                position.IsOpenOneClickButton = ((HRSFX023000)_parentForm).IsOpenOneClickButton();

                _parentForm.Close();
                ((Penguin.Forms.HRSFX002000)Workspace.Parent).PositionList();
            }
        }

        #endregion " Format Error to log file "

        #region " Draw Triangle Icon "

        /// <summary>
        /// Returns the three corners of a sort triangle whose side is 7/9 of the text height (18 px
        /// text gives 14). The triangle is placed to the right of the centred text, or pinned to
        /// the right edge less the padding when the text, triangle and padding are wider than the
        /// cell. isUp puts the apex at the top, and otherwise at the bottom.
        /// </summary>
        private PointF[] GetPolygon(Rectangle _rect, int _padding, string _Text, Font _Font, bool _isUp)
        {
            Size sizeText = System.Windows.Forms.TextRenderer.MeasureText(_Text, _Font);

            float _writeCenterCharacterCell = _rect.Height / 2;
            float _writeCenterCharacter = sizeText.Height / 2;
            float _isScaleTriangle = sizeText.Height * 7 / 9;

            float centerText = _rect.Left + _rect.Width
                                 / 2 + sizeText.Width / 2 + _padding * 2
                                 - _isScaleTriangle / 2f;


            if (sizeText.Width + _isScaleTriangle + _padding * 2 > _rect.Width)
            {
                centerText = _rect.Right - _padding - _isScaleTriangle / 2f;
            }

            float start = centerText - _isScaleTriangle / 2f;
            float end = centerText + _isScaleTriangle / 2f;
            float up = _writeCenterCharacterCell - _writeCenterCharacter + _padding;
            float down = up + sizeText.Height - _padding * 2;

            PointF p1 = new PointF(centerText, _isUp ? up : down);
            PointF p2 = new PointF(start, _isUp ? down : up);
            PointF p3 = new PointF(end, _isUp ? down : up);

            return new PointF[] { p1, p2, p3 };
        }

        #endregion " Draw Triangle Icon "

        /// <summary>
        /// Resets the header colour of every column; the index argument does not narrow this.
        /// </summary>
        private void SetDefaultBackcolor(int _indexColum)
        {
            for (int i = 0; i < this.Columns.Count; i++)
            {
                this.Columns[i].HeaderCell.Style.BackColor = Consts.Instance().BACKGROUND_COLOR;
            }
        }

        private void ResetBackColorHeaderByIndex(int columnIndex)
        {
            //Reset Color Header
            if (columnIndex >= 0)
            {
                this.Columns[columnIndex].HeaderCell.Style.BackColor = Consts.Instance().BACKGROUND_COLOR;
            }
        }

        /// <summary>
        /// When both this column and the one before it are in their original display positions, the
        /// previous index is returned directly. Otherwise the columns are searched for the one
        /// whose DisplayIndex is one less. The search gives -1 when nothing matches, for example
        /// for the first displayed column.
        /// </summary>
        protected int GetPreviousColumnIndex(int ColumnIndex)
        {
            if (this.Columns[ColumnIndex].DisplayIndex == ColumnIndex &&
               this.Columns[ColumnIndex - 1].DisplayIndex == ColumnIndex - 1)
                return ColumnIndex - 1;

            foreach (DataGridViewColumn Column in this.Columns)
                if (Column.DisplayIndex == this.Columns[ColumnIndex].DisplayIndex - 1)
                    return Column.Index;

            return -1;  // Error
        }

        private int ColumnResized;
        private int ColumnOffset;
        private int ColumnWidth;
        private bool ColumnResizing;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Stores the hit column even when no resize starts, because OnMouseMove reads this
            // field only while ColumnResizing is true.
            DataGridView.HitTestInfo hitTestInfo = this.HitTest(e.X, e.Y);
            ColumnResized = hitTestInfo.ColumnIndex;

            // Resizing is considered only for header hits, and not on checkbox or button columns.
            if (hitTestInfo.RowIndex == -1 && hitTestInfo.ColumnIndex != -1 &&
                !(Columns[ColumnResized] is DataGridViewCheckBoxColumn) &&
                !(Columns[ColumnResized] is DataGridViewButtonColumn))
            {
                Rectangle ColumnRect = this.GetCellDisplayRectangle(ColumnResized, hitTestInfo.RowIndex, false);

                // A press within 8 px of the header's left edge is on the border with the left
                // neighbour, so that neighbour becomes the one resized. The resize is cancelled
                // when the neighbour is the first column or a checkbox column.
                if (e.X < ColumnRect.Left + 8)
                {
                    if (ColumnResized != 0 &&
                       Columns[ColumnResized].DisplayIndex != 0 &&
                       !(Columns[this.Columns[ColumnResized].DisplayIndex - 1] is DataGridViewCheckBoxColumn))
                    {
                        ColumnResized = this.GetPreviousColumnIndex(ColumnResized);
                    }
                    else
                    {
                        ColumnResized = -1;
                        return;
                    }
                }

                // The drag starts only when the grid's cursor is already the horizontal resize
                // cursor, and only the left button sets ColumnResizing. ColumnOffset and
                // ColumnWidth are the baseline that OnMouseMove measures against.
                if (ColumnResized >= 0 && this.Cursor == System.Windows.Forms.Cursors.SizeWE)
                {
                    ColumnOffset = e.X;
                    ColumnWidth = this.Columns[ColumnResized].Width;
                    if (e.Button == MouseButtons.Left)
                    {
                        ColumnResizing = true;
                    }

                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ending the drag on any button release stops OnMouseMove from changing the width
            // further.
            ColumnResizing = false;
        }

        public new virtual int FirstDisplayedScrollingRowIndex
        {
            get
            {
                return base.FirstDisplayedScrollingRowIndex;
            }
            set
            {
                // Values outside 0..Rows.Count-1 are ignored instead of being passed to the base
                // property, so setting -1 or a value on an empty grid leaves scrolling unchanged.
                if (Rows.Count > value && value > -1)
                {
                    base.FirstDisplayedScrollingRowIndex = value;
                }
            }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);

            // Each press on a body checkbox cell flips its value. A null value counts as false, so
            // the first press sets it to true. Any other non-bool value makes the cast throw.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {

                if (this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;

                this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !(bool)this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }

        }

        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (IsResizeColumn)
            {
                if (ColumnResizing && ColumnResized >= 0)
                {
                    // New width = starting width plus the drag distance. For example, with width
                    // 80 and a start at x 200, the mouse at x 230 gives 110. Moving to x 150 gives
                    // max(MinimumWidth, 30), so shrinking stops at the column minimum.
                    if (e.X > ColumnOffset)
                    {
                        this.Columns[ColumnResized].Width = ColumnWidth + (e.X - ColumnOffset);
                    }
                    else if (e.X < ColumnOffset)
                    {
                        this.Columns[ColumnResized].Width = Math.Max(this.Columns[ColumnResized].MinimumWidth, ColumnWidth - (ColumnOffset - e.X));
                    }
                }
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // Every added column is made non-sortable, so header clicks never sort the rows.
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (this.Enable)
            {
                base.OnColumnHeaderMouseClick(e);
            }
        }

        protected override void OnColumnHeaderMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (this.Enable)
            {
                base.OnColumnHeaderMouseDoubleClick(e);
            }
        }

        #region " Process Highlight Button "

        /// <summary>
        /// Negative rows such as the header row are skipped. Package order button cells get their
        /// pressed flag set to isHighLight and are repainted. DataGridViewCellCustomLeft cells are
        /// only repainted, and their own flag is left as it is.
        /// </summary>
        public void ProcessHighLightButton(int rowIndex, int columnIndex, bool isHighLight)
        {
            if (rowIndex < 0)
            {
                return;
            }

            DataGridViewCell _grdViewCell = this.Rows[rowIndex].Cells[columnIndex];

            if (_grdViewCell is DataGridViewButtonCellForPackageOrder)
            {
                ((DataGridViewButtonCellForPackageOrder)_grdViewCell).m_isMouseDown = isHighLight;
                this.InvalidateCell(_grdViewCell);
                return;
            }
            else if (_grdViewCell is DataGridViewCellCustomLeft)
            {
                this.InvalidateCell(_grdViewCell);
            }
        }

        /// <summary>
        /// Only button columns are scanned. The first pressed cell found, of either custom type, is
        /// cleared and repainted, and then both loops stop, so at most one cell is reset per call.
        /// </summary>
        public void RemoveHighLightButton()
        {
            bool isHightLightBtn = false;
            foreach (DataGridViewColumn _grdViewClm in this.Columns)
            {
                if (_grdViewClm is DataGridViewButtonColumn)
                {

                    foreach (DataGridViewRow _grdViewRow in this.Rows)
                    {
                        DataGridViewCell _grdViewCell = _grdViewRow.Cells[_grdViewClm.Index];

                        if (_grdViewCell is DataGridViewCellCustomLeft)
                        {
                            if (((DataGridViewCellCustomLeft)_grdViewCell).m_isMouseDown)
                            {
                                ((DataGridViewCellCustomLeft)_grdViewCell).m_isMouseDown = false;
                                this.InvalidateCell(_grdViewCell);
                                isHightLightBtn = true;
                                break;
                            }

                        }
                        else if (_grdViewCell is DataGridViewButtonCellForPackageOrder)
                        {
                            if (((DataGridViewButtonCellForPackageOrder)_grdViewCell).m_isMouseDown)
                            {
                                ((DataGridViewButtonCellForPackageOrder)_grdViewCell).m_isMouseDown = false;
                                this.InvalidateCell(_grdViewCell);
                                isHightLightBtn = true;
                                break;
                            }

                        }
                    }
                    if (isHightLightBtn)
                    {
                        break;
                    }
                }
            }
        }

        #endregion " Process Highlight Button "

        /// <summary>
        /// return text shortened with ".." when it is too long for the header cell
        /// </summary>
        /// <param name="_Text"></param>
        /// <param name="_Font"></param>
        /// <param name="_RectangleBounds"></param>
        /// <param name="_Padding"></param>
        /// <param name="_IsSort"></param>
        /// <returns></returns>
        private string GetTextWhenResizeHeaderCell(string _Text, Font _Font,
            Rectangle _RectangleBounds, int _Padding, bool _IsSort)
        {
            StringBuilder Chuoi = new StringBuilder(_Text);
            Size sizeText = System.Windows.Forms.TextRenderer.MeasureText(_Text, _Font);
            int _isScaleTriangle = 0;

            if (_IsSort)
            {
                _isScaleTriangle = sizeText.Height * 7 / 9;
            }

            if (sizeText.Width + _Padding * 2 + _isScaleTriangle > _RectangleBounds.Width)
            {
                if (Chuoi.Length > 0)
                {
                    // One character is dropped before the first measurement, so the loop below
                    // always measures a shortened text.
                    Chuoi = Chuoi.Remove(_Text.Length - 1, 1);
                }

                // Starting from the last index, each step that is still too wide removes the
                // character at i, which is always the current last character. Once the text fits,
                // the later steps remove nothing. For example, a too-wide "Quantity" is measured
                // as "Quantit..", then "Quanti..", and so on until it fits or is empty.
                for (int i = Chuoi.Length - 1; i >= 0; i--)
                {
                    Size sizeTextoken = System.Windows.Forms.TextRenderer.MeasureText(Chuoi.ToString() + "..", _Font);

                    if ((sizeTextoken.Width + _Padding * 2 + _isScaleTriangle > _RectangleBounds.Width) && Chuoi.Length > 0)
                    {
                        Chuoi = Chuoi.Remove(i, 1);
                    }
                }
                Chuoi.Append("..");
            }
            return Chuoi.ToString();
        }
    }
}
