/*
 * Places a position marker on a price chart and lets the user drag it, remembering where it was
 * dropped. UpDate finds the marker's anchor point m_Pos from the position's execution time and
 * price. It also sets m_bVisibleNumer to say whether that time is before, inside or after the
 * visible bars. OnDraw then draws a horizontal price line and a triangle icon showing the
 * quantity, and stores the icon's hit box in m_RectImage. The mouse handlers must run in order:
 * CheckMouseDown makes a drag copy in m_Sel, CheckMouseMove locks it to one axis, and CheckMouseUp
 * saves the icon's x as a width ratio in the shared ChartPositionSettingRatioXList, which later
 * draws read back by PositionId.
 */
using Penguin.Data;
using Penguin.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    internal class cPositionObj : cChartObject
    {
        /// <summary>
        /// Drag axis lock, stored as an int in draggingDirection; it stays None until the pointer
        /// has moved more than half the icon size along one axis.
        /// </summary>
        private enum DirectionEnum : int
        {
            None,
            Horizontal,
            Vertical
        }

        /// <summary>
        /// Chooses which draw method OnDraw calls; the mouse handlers reset it to Normal.
        /// </summary>
        public enum StatusModes : int
        {
            Normal,
            Highlight
        }

        /// <summary>
        /// Position 정보
        /// </summary>
        public PositionSearch Position
        {
            get { return m_PositionObj; }
            set { m_PositionObj = value; }
        }

        private Color m_RectColor = Color.FromArgb(255, 238, 0);
        public ArrayList m_arrImgs = new ArrayList();
        public ArrayList m_arrSelImgs = new ArrayList();
        public ArrayList m_arrHiImgs = new ArrayList();

        public ArrayList m_arrImgRects = new ArrayList();
        public ArrayList m_arrSelRects = new ArrayList();
        public ArrayList m_arrHiRects = new ArrayList();

        /// <summary>
        /// Set to the icon's width and height (30 by 30) by the highlight draw only.
        /// </summary>
        public PointF m_SelPoint = PointF.Empty;
        /// <summary>
        /// Hit box of the icon from the last draw; it stays Empty until an icon is drawn, so
        /// IsInRegion is false before the first draw.
        /// </summary>
        public RectangleF m_RectImage = RectangleF.Empty;
        public PointF m_LastPos = PointF.Empty;
        public PointF m_MovePos = PointF.Empty;
        /// <summary>
        /// Anchor from UpDate: X is the centre of the matching bar slot (0 when the time is outside
        /// the view), and Y is the execution price in pixels.
        /// </summary>
        public PointF m_Pos = PointF.Empty;
        public bool IsSel;

        /// <summary>
        /// Reset to None by CheckMouseUp, so each drag decides its axis again.
        /// </summary>
        private int draggingDirection = (int)DirectionEnum.None;

        public cPositionObj m_Sel; // 임시 생성 위치 마커
        public int m_relX; // 드래그 시작시 마커의 마우스로부터 떨어진 x 거리
        public int m_relY; // 드래그 시작시 마커의 Y 마우스로부터 떨어진 거리

        /// <summary>
        /// Centre of the dragged icon: the image position plus half the icon size.
        /// </summary>
        public double m_dfX;
        public double m_dfY;
        /// <summary>
        /// m_iImgX is the icon's right edge before clamping, because the draw methods start the
        /// icon at m_iImgX minus its width.
        /// </summary>
        public int m_iImgX;
        public int m_iImgY;

        private const string FONTNUMBER = "Century";

        public StatusModes m_iMode;
        public int m_bVisibleNumer; // 1:차트 왼쪽, 2:차트 내부, 3:차트 오른쪽
        private Color lineColor;
        private Color bgColor;
        /// <summary>
        /// Created only in UpdateStyle, so UpdateStyle must run before any draw with isDrawLine
        /// set.
        /// </summary>
        private Pen penLine;
        private PositionSearch m_PositionObj;
        public bool m_IsTooltipVisible = false;
        private bool isDrawLine = true;
        public bool isDrawIcon = true;
        public cPositionObj()
        {
            m_bIsActive = true;
            m_bIsVisible = true;
            m_iMode = StatusModes.Normal;
        }

        public bool IsInRegionNormal(PointF _Pos)
        {
            Boolean bRet = false;
            // RectangleF.Contains includes the left and top edges and excludes the right and
            // bottom ones.
            if (m_RectImage.Contains(new PointF(_Pos.X, _Pos.Y)) == true)
            {
                bRet = true;
            }
            return bRet;
        }

        public bool IsInRegionHighLight(PointF _Pos)
        {
            int iCnt = m_arrHiRects.Count;
            for (int i = 0; i < iCnt; i++)
            {
                // The pointer is truncated to whole pixels before the test against the integer
                // rectangles.
                if (((Rectangle)m_arrHiRects[i]).Contains(new Point((int)_Pos.X, (int)_Pos.Y)) == true)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsInRegion(PointF _Pos)
        {
            return IsInRegionNormal(_Pos);
        }

        /// <summary>
        /// Only a left click inside the icon starts a drag; other buttons and misses leave the
        /// state unchanged.
        /// </summary>
        public void CheckMouseDown(int x, int y, MouseButtons _btn)
        {
            if (_btn == MouseButtons.Left)
            {
                if (IsInRegion(new PointF(x, y)))
                {
                    m_bIsLeftMouseDown = true;
                    m_bIsSelected = true;
                    m_bIsMoving = true;

                    m_iMode = StatusModes.Normal;

                    // The copy carries IsSel and m_bIsMoving, so the draw methods show it at half
                    // opacity and keep its own m_iImgX instead of recomputing it.
                    m_Sel = Copy();
                    m_Sel.IsSel = true;
                    m_Sel.m_bIsMoving = true;

                    // Keeps the grab offset: a press at x = 100 on an icon with m_iImgX = 140
                    // gives m_relX = 40, so a later x of 120 moves the icon to 160.
                    m_relX = m_Sel.m_iImgX - x;
                    m_relY = m_Sel.m_iImgY - y;
                }
            }
        }

        /// <summary>
        /// Copies the position, the flags and the image coordinates only; colours, pen, m_Pos and
        /// m_bVisibleNumer keep their defaults in the copy.
        /// </summary>
        private cPositionObj Copy()
        {
            cPositionObj marker = new cPositionObj();
            marker.Position = this.Position;
            marker.m_bIsVisible = this.m_bIsVisible;
            marker.m_bIsSelected = this.m_bIsSelected;
            marker.IsSel = this.IsSel;
            marker.m_dfX = this.m_dfX;
            marker.m_dfY = this.m_dfY;
            marker.m_iImgX = this.m_iImgX;
            marker.m_iImgY = this.m_iImgY;
            marker.m_bIsActive = this.m_bIsActive;
            return marker;
        }

        /// <summary>
        /// Ends the press and move flags; the saving of the drop position is done separately by
        /// CheckMouseUp.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e, int _iChartMode)
        {
            m_bIsLeftMouseDown = false;
            m_bIsMoving = false;

            m_iMode = StatusModes.Normal;
        }

        //! 마우스가 놓인 경우 
        public void CheckMouseUp(MasterForm parent)
        {
            // The drop is saved only when a drag copy exists and its position has a non-empty
            // PositionId; in every case the drag state is cleared at the end.
            if (m_Sel != null && !string.IsNullOrEmpty(m_Sel.Position.PositionId))
            {
                // The parent must be an HRSFX032000, otherwise the cast throws
                // InvalidCastException.
                HRSFX032000 form032000 = (HRSFX032000)parent;
                // Example: chartStd.Width 668 gives a divisor of 600, so m_iImgX 300 is stored as
                // 0.5 and a later draw with _Width 800 puts m_iImgX at 400.
                double _ratioImgx = (double)m_Sel.m_iImgX / (double)(form032000.chartStd.Width - 63 - 5);

                PositionSearch p = default(PositionSearch);
                bool isFindData = false;
                // A null list is replaced by an empty one, and the new entry is then added below.
                if (PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList == null)
                {
                    PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList = new List<PositionSearch>();
                }
                else
                {
                    for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList.Count; i++)
                    {
                        p = PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList[i];
                        // The first entry with the same PositionId is updated, so at most one
                        // entry per id changes.
                        if (!string.IsNullOrEmpty(p.PositionId) && p.PositionId.Equals(m_Sel.Position.PositionId))
                        {
                            // The changed element is written back to the list, so the list holds
                            // the new ratio.
                            p.RatioImgX = _ratioImgx.ToString();
                            PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList[i] = p;
                            isFindData = true;
                            break;
                        }
                    }
                }

                // When no entry matches, a new one is made from the dragged position with the
                // ratio set and then appended.
                if (!isFindData)
                {
                    p = m_Sel.Position;
                    p.RatioImgX = _ratioImgx.ToString();
                    PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList.Add(p);
                }
            }
            // Clearing m_Sel ends the drag, so later moves fall back to hit testing.
            m_Sel = null;
            draggingDirection = (int)DirectionEnum.None;
        }

        //! 마우스가 움직인 경우 
        public bool CheckMouseMove(int x, int y)
        {
            // Returns true only when no drag is active and the pointer is inside one of
            // m_arrHiRects; during a drag it moves m_Sel and returns false.
            bool bInRegion = false;

            if (m_Sel != null)
            {
                if (draggingDirection == (int)DirectionEnum.None)
                {
                    // Compares how far the target image point (grab offset plus mouse) is from the
                    // copy's current image point on each axis.
                    bool isHorizon = Math.Abs(Math.Abs(this.m_relX + x) - Math.Abs(this.m_Sel.m_iImgX))
                        > Math.Abs(Math.Abs(this.m_relY + y) - Math.Abs(this.m_Sel.m_iImgY));
                    // Example: with a 30-pixel icon, a horizontal move of 20 against a vertical
                    // move of 4 passes the 15-pixel limit and locks the drag to horizontal.
                    if (isHorizon && Math.Abs(Math.Abs(this.m_relX + x) - Math.Abs(this.m_Sel.m_iImgX)) > this.m_Sel.GetImageToDraw().Width / 2)
                    {
                        this.m_Sel.m_iImgX = this.m_relX + x;
                        this.m_Sel.m_dfX = this.m_Sel.m_iImgX + this.m_Sel.GetImageToDraw().Width / 2;
                        draggingDirection = (int)DirectionEnum.Horizontal;
                    }
                    else if (Math.Abs(Math.Abs(this.m_relY + y) - Math.Abs(this.m_Sel.m_iImgY)) > this.m_Sel.GetImageToDraw().Height / 2)
                    {
                        this.m_Sel.m_iImgY = this.m_relY + y;
                        this.m_Sel.m_dfY = this.m_Sel.m_iImgY + this.m_Sel.GetImageToDraw().Height / 2;
                        draggingDirection = (int)DirectionEnum.Vertical;
                    }
                    // The tooltip stays hidden until an axis is locked; if neither move exceeds
                    // half the icon size, nothing is locked yet.
                    m_IsTooltipVisible = false;
                }
                else
                {
                    // Once locked, only the chosen coordinate follows the mouse and the other one
                    // stays fixed.
                    if ((int)DirectionEnum.Horizontal == draggingDirection)
                    {
                        this.m_Sel.m_iImgX = this.m_relX + x;
                        this.m_Sel.m_dfX = this.m_Sel.m_iImgX + this.m_Sel.GetImageToDraw().Width / 2;
                        m_IsTooltipVisible = true;
                    }
                    else if ((int)DirectionEnum.Vertical == draggingDirection)
                    {
                        this.m_Sel.m_iImgY = this.m_relY + y;
                        this.m_Sel.m_dfY = this.m_Sel.m_iImgY + this.m_Sel.GetImageToDraw().Height / 2;
                        m_IsTooltipVisible = true;
                    }
                }
            }
            else
            {
                // Without a drag, a hover test on the highlight rectangles decides the return
                // value.
                bInRegion = IsInRegionHighLight(new PointF(x, y));
            }

            return bInRegion;
        }

        /// <summary>
        /// Builds the hover-style image only to read its size; the bitmap is always 30 by 30, so
        /// the half sizes used above are 15.
        /// </summary>
        private Image GetImageToDraw()
        {
            Image image = null;
            // Side "1" gives the upward triangle and any other number gives the downward one; text
            // that is not a number makes int.Parse throw.
            int side = int.Parse(m_PositionObj.Side);
            if (side == 1)
            {
                image = makeChartPositionObjectImage(m_PositionObj.ExitPossibleQty, true, true);
            }
            else
            {
                image = makeChartPositionObjectImage(m_PositionObj.ExitPossibleQty, false, true);
            }
            return image;
        }
        /// <summary>
        /// Draws a filled triangle in bgColor with the quantity text, plus a larger outline when
        /// isHover is set, on a new 30 by 30 bitmap.
        /// </summary>
        private Image makeChartPositionObjectImage(String lot, bool isUp, bool isHover)
        {
            Rectangle inRt = new Rectangle(1, -6, 30, 38);
            Point[] down = new Point[] { new Point(4, 7), new Point(15, 26), new Point(26, 7) };
            Point[] hover = new Point[] { new Point(1, 6), new Point(15, 29), new Point(29, 6) };
            // The upward triangle has its apex at the top and its base at y = 24, and its text box
            // is moved down (centre y 18 instead of 13) so the number sits in the wide lower part.
            if (isUp)
            {
                down = new Point[] { new Point(4, 24), new Point(15, 4), new Point(26, 24) };
                hover = new Point[] { new Point(1, 26), new Point(15, 0), new Point(29, 26) };
                inRt = new Rectangle(1, -2, 30, 40);
            }
            Bitmap bit = new Bitmap(30, 30);

            using (Graphics graphics = Graphics.FromImage(bit))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPolygon(new SolidBrush(bgColor), down, FillMode.Winding);
                if (isHover)
                {
                    graphics.DrawPolygon(new Pen(bgColor), hover);
                }
                Font font = new Font(FONTNUMBER, 9, GraphicsUnit.Pixel);
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;

                SizeF sz = graphics.MeasureString(lot, font);
                RectangleF rectClearing;
                // For 3 or 4 characters, a bgColor rectangle the width of the text is filled
                // behind it; for example, the upward case starts at (4.5, 13) with height 8 and
                // the downward case starts at (4.5, 9) with height 10.
                if (isUp)
                {
                    if (lot.Length == 4)
                    {
                        rectClearing = new RectangleF(inRt.X + (float)3.5, inRt.Y + 15, sz.Width - 1, (float)inRt.Height - 32);
                        graphics.FillRectangle(new SolidBrush(bgColor), rectClearing);
                    }
                    else if (lot.Length == 3)
                    {
                        rectClearing = new RectangleF(inRt.X + (float)5.5, inRt.Y + 15, sz.Width - 1, (float)inRt.Height - 32);
                        graphics.FillRectangle(new SolidBrush(bgColor), rectClearing);
                    }
                }
                else
                {
                    if (lot.Length == 4)
                    {
                        rectClearing = new RectangleF(inRt.X + (float)3.5, inRt.Y + 15, sz.Width - 1, (float)inRt.Height - 28);
                        graphics.FillRectangle(new SolidBrush(bgColor), rectClearing);
                    }
                    else if (lot.Length == 3)
                    {
                        rectClearing = new RectangleF(inRt.X + (float)5.5, inRt.Y + 15, sz.Width - 1, (float)inRt.Height - 28);
                        graphics.FillRectangle(new SolidBrush(bgColor), rectClearing);
                    }
                }
                // The text is centred in inRt both ways; other lengths get no background
                // rectangle.
                graphics.DrawString(lot, font, new SolidBrush(Color.Black), inRt, drawFormat);
            }
            return bit;
        }

        /// <summary>
        /// Stores the colours and the draw flags and builds a new pen for the price line.
        /// </summary>
        public void UpdateStyle(Color _lineColor, Color _bgColor, Boolean _isDrawLine, Boolean _isDrawIcon, int _lineStyle)
        {
            lineColor = _lineColor;
            bgColor = _bgColor;
            isDrawLine = _isDrawLine;
            isDrawIcon = _isDrawIcon;
            penLine = new Pen(new SolidBrush(lineColor));
            // Styles 0 to 2 use width 1 and styles 3 to 5 use width 2, each cycling Solid, Dash
            // and DashDot; any other value keeps the new pen's width 1 solid line.
            switch (_lineStyle)
            {
                case 0:
                    penLine.Width = 1;
                    penLine.DashStyle = DashStyle.Solid;
                    break;
                case 1:
                    penLine.Width = 1;
                    penLine.DashStyle = DashStyle.Dash;
                    break;
                case 2:
                    penLine.Width = 1;
                    penLine.DashStyle = DashStyle.DashDot;
                    break;
                case 3:
                    penLine.Width = 2;
                    penLine.DashStyle = DashStyle.Solid;
                    break;
                case 4:
                    penLine.Width = 2;
                    penLine.DashStyle = DashStyle.Dash;
                    break;
                case 5:
                    penLine.Width = 2;
                    penLine.DashStyle = DashStyle.DashDot;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same placement as OnDrawNormalMode, but it adds the hover outline, draws the line before
        /// placing the icon and records the icon size in m_SelPoint.
        /// </summary>
        public void OnDrawHightLightMode(int _iChartMode, Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max,
           int _iStart, int _iNum)
        {
            string lot = m_PositionObj.ExitPossibleQty;
            Image image = null;
            int side = int.Parse(m_PositionObj.Side);
            if (side == 1)
            {
                image = makeChartPositionObjectImage(lot, true, true);
            }
            else
            {
                image = makeChartPositionObjectImage(lot, false, true);
            }
            if (isDrawLine)
            {
                _Gd.DrawLine(penLine, (float)_X, (float)m_Pos.Y, (float)(_X + _Width), (float)m_Pos.Y);
            }

            m_SelPoint.X = image.Width;
            m_SelPoint.Y = image.Height;

            bool isFindData = false;
            PositionSearch p = default(PositionSearch);
            // Looks up a saved drop ratio for this PositionId; a null list is replaced by an empty
            // one and then counts as not found.
            if (PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList == null)
            {
                PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList = new List<PositionSearch>();
            }
            else
            {
                for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList.Count; i++)
                {
                    p = PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList[i];
                    if (!string.IsNullOrEmpty(p.PositionId) && p.PositionId.Equals(this.Position.PositionId))
                    {
                        isFindData = true;
                        break;
                    }
                }
            }

            // The drag copy keeps the m_iImgX set by the mouse and is only made half transparent.
            if (IsSel && m_bIsMoving)
            {
                image = ImageTransparency.ChangeOpacity(image, 0.5F);
            }
            else if (!isFindData)
            {
                // Inside the view the icon is centred on the bar: with m_Pos.X = 125 and width 30,
                // m_iImgX is 140 and the icon spans 110 to 140.
                if (m_bVisibleNumer == 2)
                {
                    this.m_iImgX = (int)this.m_Pos.X + image.Width / 2;
                }
                else
                {
                    // Outside the view, the position's own ratio is used if present; otherwise the
                    // icon goes to the left edge (0) or the right end (_X + _Width).
                    this.m_iImgX = (int)(this.Position.RatioImgX == null ? (m_bVisibleNumer == 1 ? 0 : (_Width + _X)) : double.Parse(this.Position.RatioImgX) * _Width);
                }
            }
            else
            {
                // A saved drop ratio has priority over the bar position; it is scaled by the
                // current _Width.
                double _ratioImgx = double.Parse(p.RatioImgX);
                this.m_iImgX = (int)(_ratioImgx * _Width);
            }
            // Clamps the icon into the plot: with _X 0, _Width 600 and width 30, an m_iImgX of 640
            // gives xx 610, which exceeds 585 and becomes 570, so the icon ends at 600.
            float xx = m_iImgX - image.Width;
            if (xx < _X)
            {
                xx = (float)_X;
            }
            else if (xx > _Width - image.Width / 2)
            {
                xx = (float)(_X + _Width - image.Width);
            }
            if (isDrawIcon)
            {
                // The three cases draw at the same place; the hit box is stored 2 pixels higher
                // than the drawn image, and it is not updated when the icon is hidden or
                // m_bVisibleNumer is 0.
                switch (m_bVisibleNumer)
                {
                    case 1:
                        _Gd.DrawImage(image, xx, (int)m_Pos.Y - image.Height / 2, image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    case 2:
                        _Gd.DrawImage(image, xx, (int)(m_Pos.Y - image.Height / 2), image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    case 3:
                        _Gd.DrawImage(image, xx, (int)(m_Pos.Y - image.Height / 2), image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Places and draws the icon without the hover outline, drawing the price line after the
        /// icon position is computed.
        /// </summary>
        public void OnDrawNormalMode(int _iChartMode, Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max,
            int _iStart, int _iNum)
        {
            string lot = m_PositionObj.ExitPossibleQty;
            Image image = null;
            int side = int.Parse(m_PositionObj.Side);
            if (side == 1)
            {
                image = makeChartPositionObjectImage(lot, true, false);
            }
            else
            {
                image = makeChartPositionObjectImage(lot, false, false);
            }

            // Same saved-ratio lookup as the highlight draw, with the same handling of a null
            // list.
            bool isFindData = false;
            PositionSearch p = default(PositionSearch);
            if (PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList == null)
            {
                PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList = new List<PositionSearch>();
            }
            else
            {
                for (int i = 0; i < PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList.Count; i++)
                {
                    p = PenguinApplicationSetting.Instance().Chart.ChartPositionSettingRatioXList[i];
                    if (!string.IsNullOrEmpty(p.PositionId) && p.PositionId.Equals(this.Position.PositionId))
                    {
                        isFindData = true;
                        break;
                    }
                }
            }

            if (IsSel && m_bIsMoving)
            {
                image = ImageTransparency.ChangeOpacity(image, 0.5F);
            }
            else if (!isFindData)
            {
                // Same x rules as the highlight draw: a bar-centred icon inside the view, and the
                // position's own ratio or an edge outside it.
                if (m_bVisibleNumer == 2)
                {
                    this.m_iImgX = (int)this.m_Pos.X + image.Width / 2;
                }
                else
                {
                    this.m_iImgX = (int)(this.Position.RatioImgX == null ? (m_bVisibleNumer == 1 ? 0 : (_X + _Width)) : double.Parse(this.Position.RatioImgX) * _Width);
                }
            }
            else
            {
                double _ratioImgx = double.Parse(p.RatioImgX);
                this.m_iImgX = (int)(_ratioImgx * _Width);
            }
            // Same clamp as the highlight draw, keeping the icon between _X and the right end of
            // the plot.
            float xx = this.m_iImgX - image.Width;
            if (xx < _X)
            {
                xx = (float)_X;
            }
            else if (xx > _Width - image.Width / 2)
            {
                xx = (float)(_X + _Width - image.Width);
            }

            if (isDrawLine)
            {
                _Gd.DrawLine(penLine, (float)_X, (float)m_Pos.Y, (float)(_X + _Width), (float)m_Pos.Y);
            }

            if (isDrawIcon)
            {
                switch (m_bVisibleNumer)
                {
                    case 1:
                        _Gd.DrawImage(image, xx, (int)m_Pos.Y - image.Height / 2, image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    case 2:
                        _Gd.DrawImage(image, xx, (int)(m_Pos.Y - image.Height / 2), image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    case 3:
                        _Gd.DrawImage(image, xx, (int)(m_Pos.Y - image.Height / 2), image.Width, image.Height);
                        m_RectImage = new RectangleF(xx, m_Pos.Y - image.Height / 2f - 2, image.Width, image.Height);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Draws only when the marker is both active and visible, dispatching on m_iMode.
        /// </summary>
        public override void OnDraw(int _iChartMode, Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max,
            int _iStart, int _iNum)
        {
            if (m_bIsActive && m_bIsVisible)
            {
                _Gd.SmoothingMode = SmoothingMode.HighQuality;
                switch (m_iMode)
                {
                    case StatusModes.Normal:
                        OnDrawNormalMode(_iChartMode, _Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum);
                        break;
                    case StatusModes.Highlight:
                        OnDrawHightLightMode(_iChartMode, _Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum);
                        break;
                    default:
                        break;
                }
                _Gd.SmoothingMode = SmoothingMode.HighQuality;
            }
        }

        //! Update
        public override void UpDate(int _iChartMode, cChartCalc _Basic, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max,
            int _iStart, int _iNum, int _iMouseStatus, string _currencyPair)
        {
            // Width of one bar slot: for example, _Width 600 over 60 bars gives 10 pixels.
            double skip = (double)_Width / (double)_iNum;

            // Clamps the last visible index: start 0 with 60 bars over 50 items gives end 49.
            int end = _iStart + _iNum - 1;
            if (end >= _Basic.m_arrChartCalcData.Count)
            {
                end = _Basic.m_arrChartCalcData.Count - 1;
            }
            double xx = (double)_X;
            if (_Basic != null && _Basic.m_arrChartCalcData.Count > 0)
            {
                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;

                // The slot walk below puts index end at the left, so d1 is the oldest shown bar's
                // start and d2 the newest shown bar's end; a null item leaves the current time in
                // place.
                if (_Basic.m_arrChartCalcData[end] != null)
                {
                    d1 = ((cChartCalcData)_Basic.m_arrChartCalcData[end]).m_Date;
                }

                if (_Basic.m_arrChartCalcData[_iStart] != null)
                {
                    d2 = ((cChartCalcData)_Basic.m_arrChartCalcData[_iStart]).m_DateEnd;
                }
                else
                {
                    // When the start item is null, d2 comes from the first non-null item, scanning
                    // from index 0.
                    for (int i = 0; i < _Basic.m_arrChartCalcData.Count; i++)
                    {
                        if (_Basic.m_arrChartCalcData[i] != null)
                        {
                            d2 = ((cChartCalcData)_Basic.m_arrChartCalcData[i]).m_DateEnd;
                            break;
                        }
                    }
                }

                // yy is _Y plus the offset xutil.MapValueToY gives for ExecPrice within _Min to
                // _Max over _Height.
                double yy = (double)_Y + xutil.MapValueToY(_Min, _Max, _Height, double.Parse(m_PositionObj.ExecPrice), true);
                // ExecDateTime must match exactly, or ParseExact throws FormatException.
                DateTime dt = DateTime.ParseExact(m_PositionObj.ExecDateTime, "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                // A time from d1 up to but not including d2 is inside the view; a time equal to d2
                // matches none of the three branches, so m_Pos and m_bVisibleNumer keep their old
                // values.
                if (DateTime.Compare(dt, d1) >= 0 && DateTime.Compare(dt, d2) < 0)
                {
                    m_bVisibleNumer = 2;
                    // Walks from the oldest shown index to the newest, moving one slot right each
                    // step.
                    for (int i = end; i >= _iStart; i--)
                    {
                        if (i < _Basic.m_arrChartCalcData.Count)
                        {
                            object obj = _Basic.m_arrChartCalcData[i];
                            if (obj != null)
                            {
                                DateTime entryDate = DateTime.Now;
                                DateTime entryDate2 = DateTime.Now;

                                // The bar's date range is read by its runtime type name; other
                                // types leave both dates at the current time.
                                switch (obj.GetType().Name)
                                {
                                    case jsChartCalcClass.CANDLECALCDATA:
                                        cChartCandleCalcData cc = (cChartCandleCalcData)obj;
                                        entryDate = cc.m_Date;
                                        entryDate2 = cc.m_DateEnd;
                                        break;
                                    case jsChartCalcClass.DLINECALCDATA:
                                        cChartDLineCalcData dc = (cChartDLineCalcData)obj;
                                        entryDate = dc.m_Date;
                                        entryDate2 = dc.m_DateEnd;
                                        break;
                                    case jsChartCalcClass.LINECALCDATA:
                                        cChartLineCalcData lc = (cChartLineCalcData)obj;
                                        entryDate = lc.m_Date;
                                        entryDate2 = lc.m_DateEnd;
                                        break;
                                    case jsChartCalcClass.HEIKINASHINCALCDATA:
                                        cChartHeikinAshinCalcData hc = (cChartHeikinAshinCalcData)obj;
                                        entryDate = hc.m_Date;
                                        entryDate2 = hc.m_DateEnd;
                                        break;
                                    default:
                                        break;
                                }

                                // The first bar from the left that contains the time, or starts
                                // after it, gives the anchor at its slot centre; for example, the
                                // third slot with _X 0 and skip 10 gives x 25.
                                if (DateTime.Compare(dt, entryDate) >= 0 && DateTime.Compare(dt, entryDate2) <= 0)
                                {
                                    m_Pos = new PointF((float)(xx + (double)(skip / 2)), (float)yy);
                                    break;
                                }
                                else if (DateTime.Compare(dt, entryDate) < 0)
                                {
                                    m_Pos = new PointF((float)(xx + (double)(skip / 2)), (float)yy);
                                    break;
                                }
                            }
                        }
                        // The position advances for null items too, so each index keeps its own
                        // slot.
                        xx += skip;
                    }
                }
                else if (DateTime.Compare(dt, d2) > 0)
                {
                    // A time after the newest bar puts the marker past the right side.
                    m_Pos = new PointF(0, (float)yy);
                    m_bVisibleNumer = 3;
                }
                else if (DateTime.Compare(dt, d1) < 0)
                {
                    // A time before the oldest bar puts the marker past the left side.
                    m_Pos = new PointF(0, (float)yy);
                    m_bVisibleNumer = 1;
                }
            }
        }
    }
}
