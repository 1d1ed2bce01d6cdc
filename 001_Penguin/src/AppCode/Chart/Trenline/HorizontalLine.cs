/*
 * Draws and hit-tests a horizontal trend line at one price, _startPrice, spanning the plot from
 * the left margin to _AllWidth - _right, with an optional boxed price label. The constructors read
 * the display side and chart visibility from ChartTrendlineSetting.Instance().HorizontalLine. When
 * that setting limits which charts show the line, InitIntervalChart then fills ShownFootTypes for
 * the current interval. Draw and SearchSelected map the price to Y the same way and add _top, so a
 * click is tested against where the line was drawn. Neither uses the anchor times: the X extent
 * comes only from the width and margins.
 */
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Penguin.AppCode.Chart.Trenline
{
    public class HorizontalLine : ObjectBase
    {
	
        /// <summary>
        /// Per-chart detail setting; when it is non-null, Draw takes the label font size from
        /// HorizontalPriceTextSize instead of the theme font.
        /// </summary>
        private cChartDetailSetting mDetailSetting;	
		
		[System.Xml.Serialization.XmlIgnore]
		public cChartDetailSetting Setting { get { return mDetailSetting; } set { mDetailSetting = value; } }

        #region variable



        #endregion



        #region Construction


        /// <summary>
        /// Pen dash pattern used when the line is a clone (isClone): 3 on, 3 off, repeated.
        /// </summary>
        private float[] dashValues = new float[] { 3, 3, 3, 3 };
        /// <summary>
        /// Sets up the shared state for a horizontal line: type 3, no extensions, not moving and no
        /// end near the cursor. It keeps detailSetting for label sizing. IsShowAllFootType is true
        /// only when the display setting is TRENDLINE_OPTIONS_ALL_CHART.
        /// </summary>
        public HorizontalLine(cChartDetailSetting detailSetting)
        {
            _nearStartPoint = false;
            _nearEndPoint = false;
            IsMoving = false;
            trendLineType = 3;
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;
            _displaySide = ChartTrendlineSetting.Instance().HorizontalLine.DisplaySide;
            mDetailSetting = detailSetting;
            if (ChartTrendlineSetting.Instance().HorizontalLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }


        /// <summary>
        /// Same setup as the other constructor but leaves mDetailSetting null, so the label uses
        /// the theme chart font size minus 1.5.
        /// </summary>
        public HorizontalLine()
        {
            _nearStartPoint = false;
            _nearEndPoint = false;
            IsMoving = false;
            trendLineType = 3;
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;
            _displaySide = ChartTrendlineSetting.Instance().HorizontalLine.DisplaySide;
            if (ChartTrendlineSetting.Instance().HorizontalLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }

        #endregion

        #region setter
        /// <summary>
        /// Fills ShownFootTypes according to the horizontal-line display setting, with one entry
        /// per interval keyed by the enum's integer value as a string. Any other setting adds
        /// nothing. Entries are added with Add, so none of these keys should be present yet.
        /// </summary>
        public void InitIntervalChart(string interval_key)
        {
            if (ChartTrendlineSetting.Instance().HorizontalLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                // Specific-chart mode: every interval is added hidden, then only the entry for
                // interval_key is set to true.
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti15m).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti1d).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti2d).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti3d).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti4h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti5h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti6h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti7h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti8h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti9h).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti30m).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti1m).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti1w).ToString(), false);
                ShownFootTypes.Add(((int)eTrendTimeInterval.tti1Month).ToString(), false);
                ShownFootTypes[interval_key] = true;
            }
            else if (ChartTrendlineSetting.Instance().HorizontalLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                string[] keys = new string[] { ((int)eTrendTimeInterval.tti15m).ToString(), ((int)eTrendTimeInterval.tti1d).ToString(),
                ((int)eTrendTimeInterval.tti2d).ToString(), ((int)eTrendTimeInterval.tti3d).ToString(), ((int)eTrendTimeInterval.tti4h).ToString(), ((int)
                eTrendTimeInterval.tti5h).ToString(), ((int)eTrendTimeInterval.tti6h).ToString(), ((int)
                eTrendTimeInterval.tti7h).ToString(), ((int)eTrendTimeInterval.tti8h).ToString(), ((int)eTrendTimeInterval.tti9h).ToString(), ((int)
                eTrendTimeInterval.tti30m).ToString(), ((int)eTrendTimeInterval.tti1m).ToString(), ((int)eTrendTimeInterval.tti1w).ToString(), ((int)eTrendTimeInterval.tti1Month).ToString()
                };

                // Lower-chart mode, walking the array in its listed order: keys up to and
                // including interval_key are shown, and later keys are hidden. With interval_key
                // equal to the tti4h key, 15m, 1d, 2d, 3d and 4h are true and the other nine
                // false. If interval_key matches no key, all 14 are true.
                bool isShow = true;
                for (int i = 0; i < keys.Length; i++)
                {
                    if (isShow == true)
                    {
                        ShownFootTypes.Add(keys[i], true);
                    }
                    else
                    {
                        ShownFootTypes.Add(keys[i], false);
                    }
                    if (keys[i] == interval_key)
                        isShow = false;
                }
            }
        }

        /// <summary>
        /// The clip starts at (_left, _top) and its height leaves out the top and bottom margins.
        /// Its width is the full _AllWidth, so the area right of the plot stays drawable for the
        /// label. With _AllWidth 800, _AllHeight 400, _left 10, _top 20 and _bottom 30, the clip is
        /// (10, 20, 800, 350).
        /// </summary>
        void SetRegionDrawing2(Graphics g, double _AllWidth, double _AllHeight, int _left, int _top, int _right, int _bottom)
        {
            Region region = new Region(new System.Drawing.Rectangle(_left, _top, (int)_AllWidth, (int)_AllHeight - _top - _bottom));
            g.Clip = region;
        }

        #endregion

        #region Common override function
        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double
            _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc
            m_BasicChartCalc)
        {

            _g = g;
            _g.SmoothingMode = SmoothingMode.None;
            SetRegionDrawing2(_g, _AllWidth, _AllHeight, _left, _top, _right, _bottom);
            // start1 and start2 are the X of the left and right ends; start and end are one shared
            // Y, the mapped _startPrice plus _top.
            double start1 = _left;
            double start2 = _AllWidth - _right;
            double start = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true) + _top;
            double end = start;

            PointF a = new PointF((float)start1, (float)start);
            PointF b = new PointF((float)start2, (float)end);

            Pen p = CreatePenForDraw();
            if (isClone)
                p.DashPattern = dashValues;
            LineP line = new LineP(new PointD(a), new PointD(b));
            if (line.clip(_AllWidth, _AllHeight))
                line.DrawLine(_g, p);

            // While selected or being selected, both ends get markers: the end near the cursor is
            // an 8 px circle and the other a 6 px square. Otherwise markers appear only when the
            // cursor is near an end.
            if (_selected == true || _IsSelecting == true)
            {
                SolidBrush brushClipPoint = new SolidBrush(_color);
                if (_nearStartPoint == true)
                {
                    _g.FillEllipse(brushClipPoint, a.X - 4, a.Y - 4, 8, 8);
                    _g.FillRectangle(brushClipPoint, b.X - 3, b.Y - 3, 6, 6);
                }
                else if (_nearEndPoint == true)
                {
                    _g.FillRectangle(brushClipPoint, a.X - 3, a.Y - 3, 6, 6);
                    _g.FillEllipse(brushClipPoint, b.X - 4, b.Y - 4, 8, 8);
                }
                else
                {
                    _g.FillRectangle(brushClipPoint, a.X - 3, a.Y - 3, 6, 6);
                    _g.FillRectangle(brushClipPoint, b.X - 3, b.Y - 3, 6, 6);
                }
            }
            else
            {
                if (_nearStartPoint == true)
                {
                    SolidBrush brushClipPoint = new SolidBrush(_color);
                    _g.FillEllipse(brushClipPoint, a.X - 4, a.Y - 4, 8, 8);
                    _g.FillRectangle(brushClipPoint, b.X - 3, b.Y - 3, 6, 6);
                }
                else if (_nearEndPoint == true)
                {
                    SolidBrush brushClipPoint = new SolidBrush(_color);
                    _g.FillRectangle(brushClipPoint, a.X - 3, a.Y - 3, 6, 6);
                    _g.FillEllipse(brushClipPoint, b.X - 4, b.Y - 4, 8, 8);
                }
            }
            // _displaySide places the label relative to the right end start2: 2 to its right, 1 to
            // its left inside the plot, 3 centred on it. A value of 0 or any other value draws no
            // label.
            if (_displaySide != 0)
            {
		        Color txtKeyColor = Color.Black;
		        Color lineColor = Color.Black;
		        Color bgColor = Color.White;
                Font font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, ThemeManager.GetInstance().ChartFont.Size - 1.5f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
		        if(mDetailSetting != null)
		        {
			        font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, mDetailSetting.HorizontalPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
		        }
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
		        string txtKey = string.Format(xutil.doCreateParserFormatDoubleToString(_decimalDigit), _startPrice);
                SizeF size = _g.MeasureString(txtKey, font);
                // The box is the measured text width plus 4 px wide and size.Height + 2 tall, with
                // its top 2 px above the centred text rectangle.
                float widthText = (float)size.Width + 4;
                if (_displaySide == 2)
                {
                    // Keeps the box inside the chart. With start2 at 760, a box 44 px wide and
                    // _AllWidth 800, 804 exceeds 800, so the box moves to start at 756.
                    if(start2 + widthText > _AllWidth)
                    {
                        start2 = _AllWidth - widthText;
                    }
                    _g.FillRectangle(new SolidBrush(bgColor), (float)start2, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
                    _g.DrawRectangle(new Pen(new SolidBrush(lineColor)), (float)start2, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
			        var rectangleF = new RectangleF((float)start2, (float)(end - size.Height / 2), widthText, (float)size.Height);
                    _g.DrawString(txtKey, font, new SolidBrush(txtKeyColor), rectangleF, sf);
                }
                else if (_displaySide == 1)
                {
                    _g.FillRectangle(new SolidBrush(bgColor), (float)start2 - widthText, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
                    _g.DrawRectangle(new Pen(new SolidBrush(lineColor)), (float)start2 - widthText, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
			        var rectangleF = new RectangleF((float)start2 - widthText, (float)(end - size.Height / 2), widthText, (float)size.Height);
                    _g.DrawString(txtKey, font, new SolidBrush(txtKeyColor), rectangleF, sf);
                }
                else if (_displaySide == 3)
                {
                    _g.FillRectangle(new SolidBrush(bgColor), (float)start2 - widthText / 2, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
                    _g.DrawRectangle(new Pen(new SolidBrush(lineColor)), (float)start2 - widthText / 2, (float)(end - (size.Height / 2) - 2), widthText, (float)size.Height + 2);
			        var rectangleF = new RectangleF((float)start2 - widthText / 2, (float)(end - size.Height / 2), widthText, (float)size.Height);
                    _g.DrawString(txtKey, font, new SolidBrush(txtKeyColor), rectangleF, sf);
                }
            }
        }

        /// <summary>
        /// Returns true when p is within 5 px of the drawn line. It first rejects points more than
        /// 5 px outside the box spanned by the two ends, then checks the perpendicular distance. Y
        /// is mapped without _top, and _top is added to both points, giving the same Y as Draw.
        /// </summary>
        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min,
            double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom,
            cChartCalc m_BasicChartCalc)
        {

            double _extendRegion = 5;

            double start1 = _left;
            double start2 = _AllWidth - _right;
            double start = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true);
            double end = start;

            PointF a = new PointF((float)start1, (float)start + _top);
            PointF b = new PointF((float)start2, (float)end + _top);

            if (a.X < b.X)
            {
                if ((a.X - p.X > _extendRegion) || (p.X - b.X > _extendRegion))
                    return false;
            }
            else
            {
                if ((b.X - p.X > _extendRegion) || (p.X - a.X > _extendRegion))
                    return false;
            }

            // Both ends share one Y, so this amounts to |p.Y - a.Y| <= 5; for a line at Y 120, a
            // click at Y 126 is rejected here.
            if (a.Y < b.Y)
            {
                if ((a.Y - p.Y > _extendRegion) || (p.Y - b.Y > _extendRegion))
                    return false;
            }
            else
            {
                if ((b.Y - p.Y > _extendRegion) || (p.Y - a.Y > _extendRegion))
                    return false;
            }

            if (DistancePoint2Line(a, b, p) <= _extendRegion)
                return true;
            return false;
        }

        /// <summary>
        /// Perpendicular distance from p to the infinite line through p1 and p2, taken as the
        /// square root of (cross product)^2 / |p2 - p1|^2. For p1 (0,0), p2 (10,0) and p (3,4):
        /// cross = 0*3 - 10*4 = -40, and 1600 / 100 = 16, so the distance is 4.
        /// </summary>
        double DistancePoint2Line(PointF p1, PointF p2, PointF p)
        {
            double distance = Math.Sqrt(Math.Pow((double)((p2.Y - p1.Y) * (p.X - p1.X) - (p2.X - p1.X) * (p.Y - p1.Y)), 2) / (Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2)));
            return distance;
        }

        #endregion


    }
}
