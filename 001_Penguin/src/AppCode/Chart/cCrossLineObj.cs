/*
 * Draws a crosshair over a chart: a vertical line with a time label in the strip above the plot
 * area, and a horizontal line with a price label in the right margin. Pointer positions and
 * on-chart flags for a main pane and eight technical panes are public fields. OnDraw takes the
 * position of the first pane whose flag is set and builds a pen from the optional common setting.
 * It then calls a private helper for each part the base-class switches enable. The label values
 * m_dfValuePos and m_DateTimePos and the detail setting come from the base object, and nothing is
 * drawn while ChartDetailSetting is null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    internal class cCrossLineObj : cChartObject
    {
        public int m_DecimalCount; //소숫점 이하 몇자리
        public RectangleF m_ChartRect = RectangleF.Empty;
        /// <summary>
        /// Last pointer position per pane. Only the Std point is written by this class, in
        /// OnMouseMove; the Tech points must be assigned by the caller before OnDraw reads them.
        /// </summary>
        public PointF m_MousePointStd = PointF.Empty;
        public PointF m_MousePointTech1 = PointF.Empty;
        public PointF m_MousePointTech2 = PointF.Empty;
        public PointF m_MousePointTech3 = PointF.Empty;
        public PointF m_MousePointTech4 = PointF.Empty;
        public PointF m_MousePointTech5 = PointF.Empty;
        public PointF m_MousePointTech6 = PointF.Empty;
        public PointF m_MousePointTech7 = PointF.Empty;
        public PointF m_MousePointTech8 = PointF.Empty;
        public int m_TopValueType;    // 차트별 하단에 날짜, 시간 표시 방식	
        /// <summary>
        /// OnDraw tests these flags in order Std, Tech1 … Tech8 and uses the first true one; if
        /// none is set, x and y both stay 0.
        /// </summary>
        public bool m_bMouseOnChartStd = false;
        public bool m_bMouseOnChartTech1 = false;
        public bool m_bMouseOnChartTech2 = false;
        public bool m_bMouseOnChartTech3 = false;
        public bool m_bMouseOnChartTech4 = false;
        public bool m_bMouseOnChartTech5 = false;
        public bool m_bMouseOnChartTech6 = false;
        public bool m_bMouseOnChartTech7 = false;
        public bool m_bMouseOnChartTech8 = false;

        public bool m_IMouseDown = false;
        /// <summary>
        /// May be null; OnDraw then uses the theme text color and a solid 1-pixel line.
        /// </summary>
        private cCharttdSettingCommon _setting;

        /// <summary>
        /// Starts active and visible, so the crosshair is drawn as soon as the base object's
        /// ChartDetailSetting is available.
        /// </summary>
        public cCrossLineObj(RectangleF _ChartRect, cCharttdSettingCommon setting)
        {
            m_bIsActive = true;
            m_bIsVisible = true;
            m_ChartRect = _ChartRect;
            m_IMouseDown = false;
            _setting = setting;
        }

        public void UpdateChartSetting(cCharttdSettingCommon setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Tests a 1×1 square at the position, so the whole square must lie inside m_ChartRect;
        /// with a rect of 0,0,100,100, the point (99.5, 50) returns false because 99.5 + 1 exceeds
        /// 100.
        /// </summary>
        public override bool IsInRegion(PointF _Pos)
        {
            if (m_ChartRect.Contains(new RectangleF(_Pos.X, _Pos.Y, 1, 1)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the Std point is updated, whichever pane the pointer is on; the event's Delta is
        /// copied into ChartMode.
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e, int _iChartMode)
        {
            m_MousePointStd.X = e.X;
            m_MousePointStd.Y = e.Y;
            ChartMode = e.Delta;
        }

        public override void OnDraw(int _iChartMode, System.Drawing.Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X
                                    , double _Y, double _Min, double _Max, int _iStart, int _iNum)
        {
            // Label sizes and colors come from ChartDetailSetting, so without it no part of the
            // crosshair is drawn.
            if (ChartDetailSetting == null)
            {
                return;
            }
            if (m_bIsActive && m_bIsVisible)
            {
                float drawingWidth = (float)_Width;
                float drawingHeight = (float)_Height;
                float marginLeft = (float)_X;
                float marginTop = (float)_Y;

                double x = 0;
                double y = 0;
                if (m_bMouseOnChartStd)
                {
                    x = m_MousePointStd.X;
                    y = m_MousePointStd.Y;
                }
                else if (m_bMouseOnChartTech1)
                {
                    x = m_MousePointTech1.X;
                    y = m_MousePointTech1.Y;
                }
                else if (m_bMouseOnChartTech2)
                {
                    x = m_MousePointTech2.X;
                    y = m_MousePointTech2.Y;
                }
                else if (m_bMouseOnChartTech3)
                {
                    x = m_MousePointTech3.X;
                    y = m_MousePointTech3.Y;
                }
                else if (m_bMouseOnChartTech4)
                {
                    x = m_MousePointTech4.X;
                    y = m_MousePointTech4.Y;
                }
                else if (m_bMouseOnChartTech5)
                {
                    x = m_MousePointTech5.X;
                    y = m_MousePointTech5.Y;
                }
                else if (m_bMouseOnChartTech6)
                {
                    x = m_MousePointTech6.X;
                    y = m_MousePointTech6.Y;
                }
                else if (m_bMouseOnChartTech7)
                {
                    x = m_MousePointTech7.X;
                    y = m_MousePointTech7.Y;
                }
                else if (m_bMouseOnChartTech8)
                {
                    x = m_MousePointTech8.X;
                    y = m_MousePointTech8.Y;
                }
                // The theme text color is the fallback; a present setting overrides it with the
                // crosshair line color.
                Color mycolor = ThemeManager.GetInstance().TextColor;
                if (_setting != null)
                {
                    mycolor = _setting.ColorCrosslineLine;
                }
                using (Pen _SpanPen = new Pen(mycolor))
                {
                    // LineCrossLine codes 0–2 give solid, dash and dash-dot at 1 pixel, and 3–5
                    // give the same styles at 2 pixels; any other value keeps the pen's default
                    // solid style at width 1.
                    var _LineType = 1;

                    if (_setting != null)
                    {
                        mycolor = _setting.ColorCrosslineLine;
                        if (_setting.LineCrossLine == 0) //실선,1픽셀
                        {
                            _LineType = 1;
                            _SpanPen.DashStyle = DashStyle.Solid;
                        }
                        else if (_setting.LineCrossLine == 1) //점선,1픽셀
                        {
                            _LineType = 1;
                            _SpanPen.DashStyle = DashStyle.Dash;
                        }
                        else if (_setting.LineCrossLine == 2) //일점쇄선,1픽셀
                        {
                            _LineType = 1;
                            _SpanPen.DashStyle = DashStyle.DashDot;
                        }
                        else if (_setting.LineCrossLine == 3) //실선,2픽셀
                        {
                            _LineType = 2;
                            _SpanPen.DashStyle = DashStyle.Solid;
                        }
                        else if (_setting.LineCrossLine == 4) //점선,2픽셀
                        {
                            _LineType = 2;
                            _SpanPen.DashStyle = DashStyle.Dash;
                        }
                        else if (_setting.LineCrossLine == 5) //일점쇄선,2픽셀
                        {
                            _LineType = 2;
                            _SpanPen.DashStyle = DashStyle.DashDot;
                        }
                    }
                    _SpanPen.Width = _LineType;
                    var rightColor = ThemeManager.GetInstance().TextColor;

                    // Converts the setting's size, less 2, from points to pixels at 96 per 72; a
                    // size of 11 gives 9 × 96 / 72 = 12 pixels.
                    var _font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                        (ChartDetailSetting.PriceCrossLineTextSize - 2) * 96 / 72,
                        GraphicsUnit.Pixel);

                    //오른쪽 가격 정보
                    float _rightEndLineX = (float)(marginLeft + drawingWidth);
                    // Formats with m_DecimalCount decimals and the current culture's group
                    // separators, so 2 decimals give a string such as 1,234.50.
                    string valueString = string.Format("{0:N" + m_DecimalCount + "}", m_dfValuePos);
                    SizeF sf = _Gd.MeasureString(valueString, _font);
                    // Anchor of the price label. Sizes up to 14 use the plot's right edge. Larger
                    // sizes push the text flush to _AllWidth unless it fits in the right margin
                    // minus 8. With marginLeft 0, _AllWidth 800 and drawingWidth 700, the margin
                    // test is 92: text 95 wide at size 16 gives 705, while text 80 wide stays at
                    // 700.
                    float pointX = ChartDetailSetting.PriceCrossLineTextSize <= 14 ? _rightEndLineX : (float)_AllWidth - sf.Width;
                    if (sf.Width < _AllWidth - drawingWidth - 8)
                    {
                        pointX = _rightEndLineX;
                    }

                    // The vertical line needs x inside the plot, strictly right of marginLeft; the
                    // time label only needs x above 0, so it can still show in the left margin.
                    if (x <= marginLeft + drawingWidth)
                    {
                        if (IsVerticalLine && marginLeft < x)
                        {
                            DrawVerticalLine(_SpanPen, _Gd, drawingWidth, drawingHeight, marginLeft, marginTop, (float)x);
                        }

                        if (IsTimeText && 0 < x)
                        {
                            drawTopText(rightColor, _Gd, marginTop, (float)x);
                        }
                    }

                    // The horizontal line and price label appear only while the base value lies
                    // within the visible _Min.._Max range; y is the pointer's pixel row, not
                    // derived from that value.
                    if (_Min <= m_dfValuePos && m_dfValuePos <= _Max)
                    {
                        if (IsHorizontalLine)
                        {
                            DrawHorizontalLine(_SpanPen, _Gd, (float)_AllWidth, drawingWidth, drawingHeight, marginLeft, marginTop, pointX, (float)y);
                        }

                        if (IsValueText)
                        {
                            drawRighText(_iChartMode, rightColor, _Gd, (float)_AllWidth, drawingWidth, marginLeft, marginTop, pointX, (float)y, _font, sf, valueString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 수직선(수평축) 그리기
        /// </summary>
        private void DrawVerticalLine(Pen pen, Graphics graphic
            , float drawingWidth, float drawingHeight, float marginLeft, float marginTop, float pointX)
        {
            // Runs at the pointer column from marginTop down to marginTop + drawingHeight.
            graphic.DrawLine(pen, pointX, marginTop
                , pointX, marginTop + drawingHeight);
        }

        /// <summary>
        /// 차트 하단 날짜 텍스트를 그립니다.
        /// </summary>
        private void drawTopText(Color fill, Graphics graphic, float marginTop, float pointX)
        {
            if (ChartDetailSetting == null)
            {
                return;
            }
            // DateTime.MaxValue marks that no time position exists, and then no time label is
            // drawn.
            if (m_DateTimePos != DateTime.MaxValue)
            {
                string timeString = string.Empty;
                // The format string passed to JPBCHRUtil.GetHoga depends on the period type, with
                // "dd일" for any type not listed.
                switch (m_TopValueType)
                {
                    case (int)PeriodType.분틱차트:
                        timeString = Penguin.AppCode.Chart.JPBCHRUtil.GetHoga(m_DateTimePos, "{00:00:00.000}");
                        break;

                    case (int)PeriodType.초차트:
                    case (int)PeriodType.틱차트:
                        timeString = Penguin.AppCode.Chart.JPBCHRUtil.GetHoga(m_DateTimePos, "{00:00:00}");
                        break;

                    case (int)PeriodType.분차트:
                        timeString = Penguin.AppCode.Chart.JPBCHRUtil.GetHoga(m_DateTimePos, "MM/dd HH:mm");
                        break;

                    default:
                        timeString = Penguin.AppCode.Chart.JPBCHRUtil.GetHoga(m_DateTimePos, "dd일");
                        break;
                }

                // This size, measured with the theme font, is used only to center the box on the
                // pointer; the box itself is sized from sf1, measured with the label font f.
                SizeF sf = graphic.MeasureString(timeString, ThemeManager.GetInstance().ChartFont);
                // The box sits in the time-axis strip just above the plot. Its left edge is
                // clamped at 0, but nothing stops it running past the right edge.
                float pointY = marginTop - m_frm.TimeAxisHeightArea;
                float pointX2 = pointX - (sf.Width / 2);
                if (pointX2 < 0)
                {
                    pointX2 = 0;
                }

                var f = new System.Drawing.Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                                                    (ChartDetailSetting.TimeCrossLineTextSize - 2) * 96 / 72,
                                                    GraphicsUnit.Pixel);
                var timeTextMargin = m_frm.TimeAxisHeightArea - 2;
                SizeF sf1 = graphic.MeasureString(timeString, f);

                // Sizes above 11 use the text height, and smaller ones fill the strip less 2;
                // sizes below 11 also widen the box by 4, so text 40 wide gives a box 44 wide.
                float containerHeight = ChartDetailSetting.TimeCrossLineTextSize > 11 ? sf1.Height : timeTextMargin;
                float containerWidth = ChartDetailSetting.TimeCrossLineTextSize >= 11 ? sf1.Width : sf1.Width + 4;
                // Centers the text vertically in the box and adds 1; a result of 16 or less is
                // raised to 16 whenever the strip starts below y = 4.
                float containerTop = pointY + ((containerHeight - sf1.Height) / 2) + 1f;

                if (containerTop <= 16 && pointY > 4)
                {
                    containerTop = 16;
                }

                // Anti-aliasing is off for the box and text and set back to AntiAlias afterwards,
                // whatever mode was active before.
                graphic.SmoothingMode = SmoothingMode.None;
                // Alpha 200 of 255 lets chart content show faintly through the label background.
                graphic.FillRectangle(new SolidBrush(Color.FromArgb(200, ChartDetailSetting.TimeCrosslineBackgroundColor)),
                                        pointX2, pointY, containerWidth, containerHeight);

                graphic.DrawRectangle(new Pen(new SolidBrush(ChartDetailSetting.BorderOfTimeCrosslineColor)),
                                        pointX2, pointY, containerWidth, containerHeight);
                graphic.DrawString(timeString, f,
                                        new SolidBrush(ChartDetailSetting.TimeCrosslineTextColor),
                                        pointX2,
                                        containerTop);

                graphic.SmoothingMode = SmoothingMode.AntiAlias;
            }
        }

        /// <summary>
        /// 수평선(수직축) 그리기
        /// </summary>
        private void DrawHorizontalLine(Pen pen, Graphics graphic, float allWidth
            , double drawingWidth, double drawingHeight, double marginLeft, double marginTop, float endLineX, float pointY)
        {
            // Stops 10 pixels before endLineX, which is exactly where the price label's arrow tip
            // starts, so the line meets the tip.
            graphic.DrawLine(pen, (float)marginLeft, pointY
                , endLineX - 10, pointY);
        }

        /// <summary>
        /// 차트 오른쪽 가격 텍스트를 그립니다.
        /// </summary>
        private void drawRighText(int _iChartMode, Color fill, Graphics graphic, float allWidth, float drawingWidth, float marginLeft, float marginTop
            , float pointX, float pointY, System.Drawing.Font f, SizeF sf, string valueString)
        {
            if (ChartDetailSetting == null)
            {
                return;
            }

            // Keeps the label from rising above the plot's top edge.
            if (pointY < marginTop)
            {
                pointY = marginTop;
            }

            float containerLeft = 0;
            float containerWidth = 0;

            // Uses the same size and fit rules as the pointX choice in OnDraw, so the box always
            // starts at the same x as the arrow anchor.
            if (ChartDetailSetting.PriceCrossLineTextSize <= 14)
            {
                containerLeft = marginLeft + drawingWidth;
                containerWidth = allWidth - drawingWidth - 8;
            }
            else
            {
                if (sf.Width >= allWidth - drawingWidth - 8)
                {
                    containerWidth = sf.Width;
                    containerLeft = allWidth - sf.Width;
                }
                else
                {
                    containerLeft = marginLeft + drawingWidth;
                    containerWidth = allWidth - drawingWidth - 8;
                }
            }
            // The five points form a left-pointing arrow: the tip at pointX − 10 on the pointer
            // row, then a box from containerLeft to allWidth − 2 that extends 2 pixels beyond the
            // text above and below. With pointY 200 and a text height 14, the box spans y 191 to
            // 209.
            PointF point1 = new PointF(containerLeft, pointY - sf.Height / 2 - 2);
            PointF point2 = new PointF(allWidth - 2, point1.Y);
            PointF point3 = new PointF(point2.X, pointY + sf.Height / 2 + 2);
            PointF point4 = new PointF(containerLeft, point3.Y);
            PointF[] points =
                    {
                            new PointF(pointX - 10, pointY),
                            point1,
                            point2,
                            point3,
                            point4
                        };

            // Fill and outline use the fast mode, and AntiAlias is restored once the text is
            // drawn.
            graphic.SmoothingMode = SmoothingMode.HighSpeed;
            graphic.FillPolygon(new SolidBrush(Color.FromArgb(200, ChartDetailSetting.PriceCrosslineBackgroundColor))
                    , points);
            graphic.DrawPolygon(new Pen(new SolidBrush(ChartDetailSetting.BorderOfPriceCrosslineColor)), points);

            //한 줄에 가운데 정렬
            RectangleF containerRect = new RectangleF(containerLeft, pointY - sf.Height / 2, containerWidth, sf.Height);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            graphic.DrawString(valueString, f, new SolidBrush(ChartDetailSetting.PriceCrosslineTextColor), containerRect, stringFormat);
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
        }
    }
}
