/*
 * Draws a vertical time marker on a price chart and tests whether a mouse point hits it. Both
 * constructors read the display side and display mode from the shared ChartTrendlineSetting.
 * InitIntervalChart then fills ShownFootTypes for the current interval key according to that mode.
 * Draw maps _endTime to an x pixel, snaps it to a bar's top point, clips and draws the line,
 * handle markers and an optional white date label. SearchSelected works out the same x again and
 * checks whether the point lies within 5 px of the line.
 */
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Language;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using AppTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart.Trenline
{
    public class VerticalLine : ObjectBase
    {
        private cChartDetailSetting mDetailSetting;

        [System.Xml.Serialization.XmlIgnore]
        public cChartDetailSetting Setting
        {
            get { return mDetailSetting; }
            set { mDetailSetting = value; }
        }

        /// <summary>
        /// Fallback offset for the top label: when the centred box would start at or above y = 0,
        /// it is placed at _top - 15 instead.
        /// </summary>
        private const float minTopDraw = 15f;

        /// <summary>
        /// Dash pattern for clone lines: 3 px drawn, 3 px gap, repeated.
        /// </summary>
        private float[] dashValues = new float[] { 3f, 3f, 3f,3f };
        /// <summary>
        /// Keeps detailSetting so that Draw can size the label font from VerticalPriceTextSize. A
        /// DisplaySetting of 0 shows the line on every foot type.
        /// </summary>
        public VerticalLine(cChartDetailSetting detailSetting)
        {
            _nearStartPoint = false;
            _nearEndPoint = false;
            IsMoving = false;
            trendLineType = 4;
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;

            _displaySide = ChartTrendlineSetting.Instance().VerticalLine.DisplaySide;

            mDetailSetting = detailSetting;
            if ((ChartTrendlineSetting.Instance().VerticalLine.DisplaySetting) == 0)
            {
                this.IsShowAllFootType = true;
            }
            else
            {
                this.IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Leaves mDetailSetting null, so Draw falls back to a font built from the theme.
        /// </summary>
        public VerticalLine()
        {
            _nearStartPoint = false;
            _nearEndPoint = false;
            IsMoving = false;
            trendLineType = 4;
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;

            _displaySide = ChartTrendlineSetting.Instance().VerticalLine.DisplaySide;

            if ((ChartTrendlineSetting.Instance().VerticalLine.DisplaySetting) == 0)
            {
                this.IsShowAllFootType = true;
            }
            else
            {
                this.IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Initial ShownFootTypes when drawing on the chart
        /// </summary>
        /// <param name="interval_key"></param>
        public void InitIntervalChart(string interval_key)
        {
            // Mode 1 adds all 14 keys as false, in the order 15, 1–9, 13, 10–12. The indexer then
            // sets only the current interval's key to true. Any other mode, including 0, leaves
            // ShownFootTypes unchanged.
            if ((ChartTrendlineSetting.Instance().VerticalLine.DisplaySetting) == 1)
            {
                ShownFootTypes.Add(15.ToString(), false);
                ShownFootTypes.Add(1.ToString(), false);
                ShownFootTypes.Add(2.ToString(), false);
                ShownFootTypes.Add(3.ToString(), false);
                ShownFootTypes.Add(4.ToString(), false);
                ShownFootTypes.Add(5.ToString(), false);
                ShownFootTypes.Add(6.ToString(), false);
                ShownFootTypes.Add(7.ToString(), false);
                ShownFootTypes.Add(8.ToString(), false);
                ShownFootTypes.Add(9.ToString(), false);
                ShownFootTypes.Add(13.ToString(), false);
                ShownFootTypes.Add(10.ToString(), false);
                ShownFootTypes.Add(11.ToString(), false);
                ShownFootTypes.Add(12.ToString(), false);

                ShownFootTypes[interval_key] = true;
            }
            else
            if ((ChartTrendlineSetting.Instance().VerticalLine.DisplaySetting) == 2)
            {
                // Mode 2 uses the same key order as mode 1. Every key up to and including
                // interval_key is true and the rest are false. For example, "3" gives 15, 1, 2 and
                // 3 true and 4 through 12 false. A key that matches none leaves all 14 true.
                string[] tFootTypes = {  15.ToString(),
                1.ToString(),
                2.ToString(),
                3.ToString(),
                4.ToString(),
                5.ToString(),
                6.ToString(),
                7.ToString(),
                8.ToString(),
                9.ToString(),
                13.ToString(),
                10.ToString(),
                11.ToString(),
                12.ToString()
                };

                bool process = true;

                for (int i = 0; i < tFootTypes.Length; i++)
                {
                    if (process == true)
                    {
                        ShownFootTypes.Add(tFootTypes[i], true);
                    }
                    else
                    {
                        ShownFootTypes.Add(tFootTypes[i], false);
                    }

                    // The flag is cleared after the matching key is added, so that key is still
                    // marked true.
                    if (tFootTypes[i] == interval_key)
                    {
                        process = false;
                    }
                }
            }
        }

        //from frmchart
        private void SetRegionDrawing2(Graphics g, double _AllWidth, double _AllHeight, int _left, int _top, int _right, int _bottom)
        {
            // Clip width is _AllWidth minus both side margins, and height is _AllHeight minus top
            // and bottom. For example, 800 wide with left 10 and right 60 gives 730.
            Region _ClipRegion;
            _ClipRegion = new Region(new Rectangle(_left, _top, (int)_AllWidth - (_left + _right), (int)_AllHeight - (_top + _bottom)));
            g.Clip = _ClipRegion;
        }

        public void drawWhenMoveMouse(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc, cChartDetailSetting _ChartDetailSetting, int _DecimalEffectiveDigit)
        {

        }


        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            this._g = g;
            _g.SmoothingMode = SmoothingMode.None;
            var tText = "";
            float tWidth = 0, tHeight = 0;
            // This default font is replaced by a pixel-sized font whenever a detail setting is
            // present.
            Font f = new Font(AppTheme.FONT_CHART_INDICATOR.FontFamily, AppTheme.FONT_CHART_TEXT.Size - 1.5f);
            if (mDetailSetting != null)
            {
                f = new Font(AppTheme.FONT_CHART_INDICATOR.FontFamily, mDetailSetting.VerticalPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            }
            StringFormat drawFormat = new StringFormat();
            // The label text follows _intervalChart: 13 gives date only; 12 and above gives date
            // plus hh:mm; 10–11 adds seconds; below 10 gives date only. Patterns come from
            // LanguageService with the literal as a fallback, and "hh" in .NET is a 12-hour hour.
            if (_displaySide != DisplaySides.none)
            {
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                if (_intervalChart == 13)
                {
                    tText = _startTime.ToString(LanguageService.Parse("Date_Format", "yyyy/MM/dd"));
                }
                else
                if (12 <= _intervalChart)
                {
                    tText = _startTime.ToString(LanguageService.Parse("Date_Format2", "yyyy/MM/dd hh:mm"));
                }
                else
                if (10 <= _intervalChart)
                {
                    tText = _startTime.ToString(LanguageService.Parse("Date_Format3", "yyyy/MM/dd hh:mm:ss"));
                }
                else
                {
                    tText = _startTime.ToString(LanguageService.Parse("Date_Format", "yyyy/MM/dd"));
                }
                // The label box is the measured text plus 4 px of width and 1 px of height.
                SizeF tText_s = _g.MeasureString(tText, f);
                tWidth = tText_s.Width + 4;
                tHeight = tText_s.Height + 1;

                // The clip top is raised by the label height plus 1 so that a label drawn above
                // the plot area stays visible.
                SetRegionDrawing2(_g, _AllWidth, _AllHeight, _left, _top - (int)tHeight-1, _right, _bottom);
            }
            else
            {
                SetRegionDrawing2(_g, _AllWidth, _AllHeight, _left, _top, _right, _bottom);
            }
            // The x position comes from _endTime, while the label text shows _startTime. Since
            // xEnd equals xStart, the line is vertical.
            double xStart = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double xEnd = xStart;
            double yTop = _top;
            double yBottom = _AllHeight - _bottom;

            double tWidthAvail = _AllWidth - (_right + _left);

            // An x below 0 or beyond the available width returns before the line or the label is
            // drawn.
            if (xStart < 0 || xStart > tWidthAvail)
            {
                return;
            }

            // GetDataAtX receives x measured from the plot's left edge.
            var tDataSatrt = m_BasicChartCalc.GetDataAtX((xStart - _left), tWidthAvail, _iStart, _iNum);
            // Bar pitch is the available width divided by the visible bar count, for example 730 /
            // 73 = 10 px. With a count of 0, double division gives infinity.
            double tBarWidth = tWidthAvail / _iNum;//chua ke khoang cach

            if (tDataSatrt != null)
            {
                // If the bar found under x is dated after the line's start date, the lookup moves
                // back one bar width, so the line snaps to the earlier bar when that bar exists.
                // Like the first, this second lookup subtracts _left.
                if (tDataSatrt.m_Date.Date > _startTime.Date)
                {
                    tDataSatrt = m_BasicChartCalc.GetDataAtX((xStart - _left - tBarWidth), tWidthAvail, _iStart, _iNum) ?? tDataSatrt;
                }
                // Snaps both ends to the X of the chosen bar's top point, so the line sits on a
                // bar and not on the raw time position.
                var n = tDataSatrt.mPointTop;
                xStart = n.X;
                xEnd = n.X;

            }

            // The line spans from the top margin to the bottom edge of the plot.
            PointF _startPoint = new PointF((float)xStart, (float)yTop);
            PointF _endPoint = new PointF((float)xEnd, (float)yBottom);

            // Clones draw with the dash pattern; other lines keep the pen from CreatePenForDraw.
            Pen p = CreatePenForDraw();
            if (this.isClone)
            {
                p.DashPattern = dashValues;
            }
            LineP _realLine = new LineP(new PointD(_startPoint), new PointD(_endPoint));
            // Draws only when clip reports that part of the segment remains inside the canvas.
            if (_realLine.clip(_AllWidth, _AllHeight))
            {
                _realLine.DrawLine(_g, p);
            }

            // The end nearest the cursor gets an 8 px circle and the other end a 6 px square. A
            // selected line with neither end near shows two squares. An unselected line shows
            // handles only when the cursor is near an end.
            if (_selected || _IsSelecting)
            {
                SolidBrush brhue = new SolidBrush(_color);
                if (_nearStartPoint)
                {
                    _g.FillEllipse(brhue, _startPoint.X - 4, _startPoint.Y - 4, 8, 8);
                    _g.FillRectangle(brhue, _endPoint.X - 3, _endPoint.Y - 3, 6, 6);
                }
                else
                if (_nearEndPoint)
                {
                    _g.FillRectangle(brhue, _startPoint.X - 3, _startPoint.Y - 3, 6, 6);
                    _g.FillEllipse(brhue, _endPoint.X - 4, _endPoint.Y - 4, 8, 8);
                }
                else
                {
                    _g.FillRectangle(brhue, _startPoint.X - 3, _startPoint.Y - 3, 6, 6);
                    _g.FillRectangle(brhue, _endPoint.X - 3, _endPoint.Y - 3, 6, 6);
                }
            }
            else
            {
                if (_nearStartPoint)
                {
                    SolidBrush brhue = new SolidBrush(_color);
                    _g.FillEllipse(brhue, _startPoint.X - 4, _startPoint.Y - 4, 8, 8);
                    _g.FillRectangle(brhue, _endPoint.X - 3, _endPoint.Y - 3, 6, 6);
                }
                else
                if (_nearEndPoint)
                {
                    SolidBrush brhue = new SolidBrush(_color);
                    _g.FillRectangle(brhue, _startPoint.X - 3, _startPoint.Y - 3, 6, 6);
                    _g.FillEllipse(brhue, _endPoint.X - 4, _endPoint.Y - 4, 8, 8);
                }
            }

            // Label colours are fixed at black text and border on white, whatever the theme.
            if (_displaySide != DisplaySides.none)
            {
                System.Drawing.Color _bcolorText = System.Drawing.Color.Black;
                System.Drawing.Color _lcolorText = System.Drawing.Color.Black;
                System.Drawing.Color _colorFill = System.Drawing.Color.White;
                if (_displaySide == DisplaySides.bottom)//bottom
                {
                    // Bottom mode caps the box height at TopTimeAxisHeight so the box sits just
                    // above _top. The fill is 2 px shorter than the text height and the text
                    // rectangle is shifted down 1 px.
                    float _tempHeight = tHeight > TopTimeAxisHeight ? TopTimeAxisHeight : tHeight;
                    float tTop2 = _top - _tempHeight + 1;
                    float tTop = _top - _tempHeight;
                    _g.FillRectangle(new SolidBrush(_colorFill), (float)_startPoint.X - tWidth / 2, tTop, tWidth, tHeight - 2);
                    _g.DrawRectangle(new Pen(new SolidBrush(_lcolorText)), (float)_startPoint.X - tWidth / 2, tTop, tWidth, tHeight - 1);
                    RectangleF rect = new RectangleF((float)_startPoint.X - tWidth / 2, tTop2, tWidth, tHeight);
                    _g.DrawString(tText, f, new SolidBrush(_bcolorText), rect, drawFormat);
                }
                else
                if (_displaySide == DisplaySides.center)//center
                {
                    // Centre mode anchors the box 1 px above the line's top point, which is the
                    // plot's top margin.
                    _g.FillRectangle(new SolidBrush(_colorFill), (float)_startPoint.X - tWidth / 2, (float)_startPoint.Y - 1, tWidth, tHeight);
                    _g.DrawRectangle(new Pen(new SolidBrush(_lcolorText)), (float)_startPoint.X - tWidth / 2, (float)_startPoint.Y - 1, tWidth, tHeight);
                    RectangleF rect = new RectangleF((float)_startPoint.X - tWidth / 2, (float)_startPoint.Y - 1, tWidth, tHeight);
                    _g.DrawString(tText, f, new SolidBrush(_bcolorText), rect, drawFormat);
                }
                else
                if (_displaySide == DisplaySides.top)
                {
                    // Top mode centres the box on _top. For example, _top 10 with height 16 gives
                    // 2 and is kept, while height 24 gives -2 and falls back to 10 - 15 = -5.
                    float tTop = _top - tHeight / 2;
                    tTop = tTop > 0 ? tTop : _top - minTopDraw;
                    _g.FillRectangle(new SolidBrush(_colorFill), (float)_startPoint.X - tWidth / 2, tTop, tWidth, tHeight);
                    _g.DrawRectangle(new Pen(new SolidBrush(_lcolorText)), (float)_startPoint.X - tWidth / 2, tTop, tWidth, tHeight);
                    RectangleF rect = new RectangleF((float)_startPoint.X - tWidth / 2, tTop, tWidth, tHeight);
                    _g.DrawString(tText, f, new SolidBrush(_bcolorText), rect, drawFormat);
                }
            }
            return;
        }

        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            // Without a calculator no x can be computed, so nothing is reported as hit.
            if (m_BasicChartCalc == null)
                return false;
            double _tempMargin = 5;
            double xStart = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double xEnd = xStart;
            // The top end maps _Max through TrendMapValueToY. The next lines then shift both ends
            // down by _top.
            double yTop = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _Max, true);
            double yBottom = _AllHeight - _bottom;

            PointF _startPoint = new PointF((float)xStart, (float)yTop + _top);
            PointF _endPoint = new PointF((float)xEnd, (float)yBottom + _top);

            // A cheap bounding-box test comes first: the point must lie within 5 px of the
            // segment's x range and y range before the distance is computed.
            if (_startPoint.X < _endPoint.X)
            {
                if ((_startPoint.X - p.X > _tempMargin) || (p.X - _endPoint.X > _tempMargin))
                    return false;
            }
            else
            {
                if ((_endPoint.X - p.X > _tempMargin) || (p.X - _startPoint.X > _tempMargin))
                    return false;
            }

            if (_startPoint.Y < _endPoint.Y)
            {
                if ((_startPoint.Y - p.Y > _tempMargin) || (p.Y - _endPoint.Y > _tempMargin))
                    return false;
            }
            else
            {
                if ((_endPoint.Y - p.Y > _tempMargin) || (p.Y - _startPoint.Y > _tempMargin))
                    return false;
            }

            // Only a point within 5 px of the line counts as a hit. For a vertical line this
            // distance equals |p.X - x|.
            double subject_dis = DistancePoint2Line(_startPoint, _endPoint, p);
            if (subject_dis <= _tempMargin)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Perpendicular distance from p to the infinite line through p1 and p2, found as the
        /// absolute cross product divided by the segment length. If p1 equals p2, the division is
        /// 0/0, which gives NaN, so the caller's comparison fails.
        /// </summary>
        private double DistancePoint2Line(PointF p1, PointF p2, PointF p)
        {
            double dis = Math.Sqrt(Math.Pow(((p2.Y - p1.Y) * (p.X - p1.X) - (p2.X - p1.X) * (p.Y - p1.Y)), 2) / (Math.Pow((p2.X - p1.X), 2) + Math.Pow((p2.Y - p1.Y), 2)));
            return dis;
        }
    }
}
