/*
 * Draws a Fibonacci expansion tool on a price chart and hit-tests it against mouse points.
 * Construction copies defaults from the shared trend-line settings. Draw first calls the base
 * drawing, then DrawVertexLine, then DrawLineType once for each enabled ratio. DrawVertexLine
 * places the vertex (vertexTime, vertexPrice) while the line is temporary, and the horizontal
 * levels are priced from that vertex. SearchSelected, SearchSelectedForDelete and NearVertexPoint
 * work out the vertex position the same way Draw does, so that clicks land on what was drawn.
 * InitIntervalChart fills ShownFootTypes, which decides the intervals on which the drawing is
 * shown.
 */
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart.Trenline
{
    public class FiboExpansion : FiboLine
    {
        #region Draw status

        /// <summary>
        /// Optional per-chart settings; when null, DrawLineType keeps the default label font from
        /// ObjectBase.
        /// </summary>
        private cChartDetailSetting mDetailSetting;
        //FE % (61.8%; 100%; 161.8%; 261.8%)
        private readonly float[] TRACE_PERCENT = new float[] { 0.618f, 1f, 1.618f, 2.618f };
        private readonly float[] _dashValues = new float[] { 4, 2, 1, 2 };

        /// <summary>
        /// One flag per entry of TRACE_PERCENT, matched by index: flag i turns on the level at
        /// TRACE_PERCENT[i]. Each instance gets its own array from this initializer, so the
        /// constructors' writes into it never reach other instances.
        /// </summary>
        private bool[] _drawnFiboLines = { true, true, true, false };

        /// <summary>
        /// Draw loops over this array's length and reads TRACE_PERCENT at the same index, so it is
        /// meant to hold exactly four flags.
        /// </summary>
        public bool[] DrawnFiboLines
        {
            get { return _drawnFiboLines; }
            // Arrays of length 4 or more are stored by reference, not copied. Shorter arrays are
            // rebuilt from their first three flags, with the fourth (261.8%) level forced off.
            set
            {
                if (value.Length < 4)
                {
                    _drawnFiboLines = new[] { value[0], value[1], value[2], false };
                }
                else
                {
                    _drawnFiboLines = value;
                }
            }
        }

        #endregion [Draw status]
        /// <summary>
        /// Excluded from XmlSerializer output, so a deserialized instance has no detail setting
        /// until one is assigned.
        /// </summary>
        [XmlIgnore]
        public cChartDetailSetting Setting
        {
            get { return mDetailSetting; }
            set { mDetailSetting = value; }
        }

        /// <summary>
        /// Starts as a temporary line, so the first DrawVertexLine call computes the vertex from
        /// the start and end points. vertexTime starts at DateTime's default value until then.
        /// </summary>
        public FiboExpansion()
        {
            this.trendLineType = VertexTrendLineType;
            this._isCheckStartExtendLine = false;
            this._isCheckEndExtendLine = false;
            this.isTemporaryLine = true;
            this.vertexTime = new DateTime();
            this.isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboExpanLine.IsDisplayValue;
            this._displaySide = ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySide;
            // Copies the four level flags one at a time into this instance's own array rather than
            // sharing the settings array.
            this._drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[0];
            this._drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[1];
            this._drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[2];
            this._drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[3];

            this.isDefaultDraw = ChartTrendlineSetting.Instance().FiboExpanLine.IsDefaultCheck;
            // A setting of TRENDLINE_OPTIONS_ALL_CHART shows the drawing on every interval; any
            // other setting leaves the per-interval choice to InitIntervalChart.
            if (ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.IsShowAllFootType = true;
            }
            else
            {
                this.IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, plus a detail setting that lets
        /// DrawLineType size its labels from FiboExpanValueTextSize.
        /// </summary>
        public FiboExpansion(cChartDetailSetting detailSetting)
        {
            this.trendLineType = VertexTrendLineType;
            this._isCheckStartExtendLine = false;
            this._isCheckEndExtendLine = false;
            this.isTemporaryLine = true;
            this.vertexTime = new DateTime();
            this.isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboExpanLine.IsDisplayValue;
            this._displaySide = ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySide;
            this._drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[0];
            this._drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[1];
            this._drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[2];
            this._drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboExpanLine.DrawnFiboLines[3];

            this.isDefaultDraw = ChartTrendlineSetting.Instance().FiboExpanLine.IsDefaultCheck;
            // Set before IsShowAllFootType is chosen; the order between the two does not matter,
            // because neither step reads the other.
            this.mDetailSetting = detailSetting;
            if (ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                this.IsShowAllFootType = true;
            }
            else
            {
                this.IsShowAllFootType = false;
            }
        }


        /// <summary>
        /// Init when user change interval of chart
        /// </summary>
        public void InitIntervalChart(string interval_key)
        {
            // Only the SPECIFIC and LOWER display settings fill ShownFootTypes here; any other
            // setting leaves it untouched.
            if (ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
                //Initialize hide all foot type
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti15m).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti1d).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti2d).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti3d).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti4h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti5h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti6h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti7h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti8h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti9h).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti30m).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti1m).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti1w).ToString(), false);
                this.ShownFootTypes.Add(((int)eTrendTimeInterval.tti1Month).ToString(), false);
                // After every listed interval is added as hidden, only the interval passed in is
                // switched on.
                this.ShownFootTypes[interval_key] = true;

            }
            else if (ChartTrendlineSetting.Instance().FiboExpanLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                //Initialize show from default interval type
                string[] key_arr = new string[] { ((int)eTrendTimeInterval.tti15m).ToString(), ((int)eTrendTimeInterval.tti1d).ToString(), ((int)eTrendTimeInterval.tti2d).ToString(), ((int)eTrendTimeInterval.tti3d).ToString(), ((int)eTrendTimeInterval.tti4h).ToString(), ((int)eTrendTimeInterval.tti5h).ToString(), ((int)eTrendTimeInterval.tti6h).ToString(), ((int)eTrendTimeInterval.tti7h).ToString(), ((int)eTrendTimeInterval.tti8h).ToString(), ((int)eTrendTimeInterval.tti9h).ToString(), ((int)eTrendTimeInterval.tti30m).ToString(), ((int)eTrendTimeInterval.tti1m).ToString(), ((int)eTrendTimeInterval.tti1w).ToString(), ((int)eTrendTimeInterval.tti1Month).ToString() };
                // Walks key_arr in order: every key up to and including interval_key is shown, and
                // every later key is hidden. For example, with the key for tti4h, the 15m, 1d, 2d,
                // 3d and 4h entries are true and the rest are false. If interval_key is not in the
                // list, every entry stays true.
                bool isShow = true;
                for (int i = 0; i < key_arr.Length; i++)
                {
                    if (isShow)
                    {
                        ShownFootTypes.Add(key_arr[i], true);
                    }
                    else
                    {
                        ShownFootTypes.Add(key_arr[i], false);
                    }
                    // Flipped after the Add, so the matching key itself is still shown.
                    if (key_arr[i] == interval_key)
                    {
                        isShow = false;
                    }

                }

            }
        }

        /// <summary>
        /// Only the levels whose _drawnFiboLines flag is set are drawn. The temporary-line branch
        /// of DrawVertexLine may reset vertexPrice before the loop reads it.
        /// </summary>
        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            // The base class draws its own part of the tool first, so the vertex line and the
            // levels are painted on top of it.
            base.Draw(g, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
            double vertex_Y = this.DrawVertexLine(g, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
            // Each pass hands DrawLineType the ratio at the same index, such as 1.618 for i = 2.
            for (int i = 0; i < _drawnFiboLines.Length; i++)
            {
                if (_drawnFiboLines[i])
                {
                    DrawLineType(
                        g,
                        _AllWidth,
                        _AllHeight,
                        _Min,
                        _Max,
                        _iStart,
                        _iNum,
                        _left,
                        _top,
                        _right,
                        _bottom,
                        TRACE_PERCENT[i],
                        m_BasicChartCalc,
                        this.vertexPrice);
                }
            }
        }

        /// <summary>
        /// Returns the vertex's Y offset within the plot area (without _top) and draws a segment
        /// from (end1, end2) to the vertex.
        /// </summary>
        private double DrawVertexLine(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {

            #region vertexデータ作成
            // While the line is temporary, the vertex is recomputed from the start and end points
            // on every draw, so it follows the end point as the user drags.
            if (this.isTemporaryLine)
            {
                // The vertex sits 38.2% of the start-to-end move back from the end price. Example:
                // start 100, end 120 gives 120 - 20 * 0.382 = 112.36.
                vertexPrice = this._endPrice - (this._endPrice - this._startPrice) * 0.382f;
                TimeSpan distanceTime = this._endTime - this._startTime;
                // Caps the horizontal offset at 10% of the visible bar count, truncated. Example:
                // 50 visible bars gives 5 bars.
                int distance = (int)(0.1 * _iNum);

                // Uses the last visible bar's duration as the bar width in time.
                cChartCalcData startData = (cChartCalcData)m_BasicChartCalc.m_arrChartCalcData[_iStart + _iNum - 1];
                if (startData != null)
                {
                    TimeSpan interval_time = startData.m_DateEnd - startData.m_Date;
                    double compare1 = (double)distanceTime.TotalSeconds * 0.382f;
                    double compare2 = (double)interval_time.TotalSeconds * distance;
                    // Offsets the vertex past the end time by the smaller of 38.2% of the
                    // start-to-end span and the bar cap. Example: a 36000 s span gives 13752 s,
                    // and 5 bars of 900 s give 4500 s, so the vertex lands 4500 s after the end.
                    if (this._endTime >= this._startTime)
                    {
                        vertexTime = this._endTime.AddSeconds(Math.Min(compare1, compare2));
                    }
                    else
                    {
                        // When the end is earlier than the start, the span is negative, so its
                        // absolute value is compared with the cap and the offset is subtracted,
                        // which moves the vertex further into the past.
                        vertexTime = this._endTime.AddSeconds(-Math.Min(Math.Abs(compare1), compare2));
                    }

                }
                else
                {
                    // With no bar data there is no cap, and the full 38.2% time offset is used.
                    double _time = (double)distanceTime.TotalSeconds * 0.382f;
                    vertexTime = this._endTime.AddSeconds(_time);
                }
            }



            #endregion
            //vertex line check and drawing
            double end_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), vertexPrice, true);
            double end_X = m_BasicChartCalc.TrendGetXAtTime(vertexTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            // While the tool is being moved, the vertex X is left unsnapped; otherwise the same
            // one-bar step back used by the hit tests is applied here.
            if (!this.IsMoving)
            {
                var chartWidth = _AllWidth - (_right + _left);
                var widthData = chartWidth / _iNum;
                // The snap is only tried when X lies strictly between 0 and the plot width.
                if (end_X > 0 && end_X < chartWidth)
                {
                    cChartCalcData point = m_BasicChartCalc.GetDataAtX(end_X - _left, chartWidth, _iStart, _iNum);
                    // The bar lookup takes X relative to the plot's left edge. If the bar found
                    // there is dated after the vertex, X moves to the top point of the bar one
                    // bar-width to the left, when that bar exists.
                    if (point != null && point.m_Date.Date > vertexTime)
                    {
                        point = m_BasicChartCalc.GetDataAtX(end_X - _left - widthData, chartWidth, _iStart, _iNum);
                        if (point != null)
                            end_X = point.mPointTop.X;
                    }
                }

            }


            // Screen Y values add _top because the price-to-Y mapping works inside the plot area
            // only.
            PointF StartPoint = new PointF((float)this.end1, (float)this.end2 + _top);
            PointF EndPoint = new PointF((float)end_X, (float)end_Y + _top);
            // A zero-length segment is not drawn, and no selection marker is shown for it.
            if (StartPoint == EndPoint)
            {
                return end_Y;
            }
            Pen blackPen = CreatePenForDraw();
            try
            {
                //Draw dash line
                if (this.isClone)
                {
                    // Cloned drawings use a dashed pen so they can be told apart from the tool
                    // being edited.
                    blackPen.DashPattern = this.DashValues;
                }
                LineP line = new LineP(new PointD(StartPoint), new PointD(EndPoint));
                // clip trims the segment to the area from 0 to the full width and height, and it
                // is skipped when it lies wholly outside.
                if (line.clip(_AllWidth, _AllHeight))
                {
                    line.DrawLine(_g, blackPen);
                }


                //Draw circle point
                if (this._selected || _IsSelecting || this._nearVertexPoint)
                {
                    // Marks the vertex with a filled 6x6 square centred on it.
                    SolidBrush solidBrush = new SolidBrush(this._color);//Selected point = fill circle
                    _g.FillRectangle(solidBrush, EndPoint.X - 3, EndPoint.Y - 3, 6, 6);
                }
                else if (this._nearStartPoint || this._nearVertexPoint || this._nearVertexPoint)
                {
                    SolidBrush solidBrush = new SolidBrush(this._color);
                    _g.FillRectangle(solidBrush, EndPoint.X - 3, EndPoint.Y - 3, 6, 6);
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are logged with their stack trace and do not propagate, so one
                // bad drawing does not stop the chart from painting.
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }

            return end_Y;
        }

        /// <summary>
        /// Draws one horizontal level from the tool's start X (start1) to the plot's right edge,
        /// with optional price and percent labels above it.
        /// </summary>
        private void DrawLineType(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, float Percentage, cChartCalc m_BasicChartCalc, double vertexPrice)
        {
            #region Init value

            // Default label font; a detail setting below replaces it with the theme font at the
            // configured text size.
            Font noteFont = new Font(ObjectBase._font.FontFamily, ObjectBase._font.Size, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            Color noteColor = this._color;
            if (this.mDetailSetting != null)
            {
                noteFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, mDetailSetting.FiboExpanValueTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            }
            #endregion [Init value]
            //Vertex Check
            PointF line_StartPoint = new PointF((float)this.start1, (float)this.start2 + _top);
            PointF line_EndPoint = new PointF((float)this.start1, (float)this.end2 + _top);
            // Both points share start1 and differ only in start2 versus end2, so no level is drawn
            // when those two Y values are equal.
            if (line_StartPoint == line_EndPoint)
            {
                return;
            }
            string fibo_percent = String.Format("{0}%", Percentage * 100);
            // Level price is the vertex price plus the start-to-end move times the ratio. Example:
            // with a vertex at 112.36 and a move from 100 to 120, the 1.618 level is at 112.36 +
            // 32.36 = 144.72.
            double calculated_price = vertexPrice + ((this._endPrice - this._startPrice) * Percentage);
            // Maps the level price with MapValueToY_Trenline, the same mapping that
            // SearchSelectedFELine uses, so clicks match the drawn line.
            line_StartPoint.Y = (float)xutil.MapValueToY_Trenline(_Min, _Max, _AllHeight - (_top + _bottom), calculated_price, true) + _top;
            using (Pen blackPen = CreatePenForDraw())
            {

                //Draw dash line
                if (this.isClone)
                {
                    blackPen.DashPattern = this.DashValues;
                }

                try
                {
                    PointF startPoint = new PointF(line_StartPoint.X, line_StartPoint.Y);
                    // Runs to the right edge of the plot area, not the full control width.
                    PointF endPoint = new PointF((float)_AllWidth - _right, (float)line_StartPoint.Y);
                    LineP line = new LineP(new PointD(startPoint), new PointD(endPoint));
                    if (line.clip(_AllWidth, _AllHeight))
                    {
                        line.DrawLine(g, blackPen);
                    }

                }
                catch { }


                //Draw notices
                if (line_EndPoint.X <= _AllWidth - _right)
                {
                    // Labels sit just above the line: each text's Y is the line's Y minus the
                    // measured text height. Price text uses _decimalDigit decimals and the prefix
                    // R=.
                    if (isDisplayRateOrRatio)
                    {
                        string calcPrice = "R=" + string.Format(xutil.doCreateParserFormatDoubleToString(_decimalDigit), calculated_price);
                        // With display side 6, the price is drawn at the line's start and the
                        // percent is right-aligned at the plot edge.
                        if (this.DisplaySide == 6)
                        {
                            g.DrawString(calcPrice, noteFont, new SolidBrush(noteColor), new PointF(line_StartPoint.X, line_StartPoint.Y - g.MeasureString(calcPrice, noteFont).Height));
                            g.DrawString(fibo_percent, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - g.MeasureString(fibo_percent, noteFont).Width, line_StartPoint.Y - g.MeasureString(fibo_percent, noteFont).Height));
                        }
                        else if (this.DisplaySide == 1)// Right
                        {
                            // Right: the percent ends at the plot edge and the price ends 3 px to
                            // the left of the percent.
                            SizeF fiboPercentSize = g.MeasureString(fibo_percent, noteFont);
                            SizeF fiboRateSize = g.MeasureString(calcPrice, noteFont);
                            g.DrawString(fibo_percent, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - fiboPercentSize.Width, line_StartPoint.Y - fiboPercentSize.Height));
                            g.DrawString(calcPrice, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - fiboPercentSize.Width - fiboRateSize.Width - 3, line_StartPoint.Y - fiboRateSize.Height));
                        }
                        else //Left
                        {
                            // Left: the order is swapped, with the price ending at the plot edge
                            // and the percent ending 3 px to the left of the price.
                            SizeF fiboPercentSize = g.MeasureString(fibo_percent, noteFont);
                            SizeF fiboRateSize = g.MeasureString(calcPrice, noteFont);
                            g.DrawString(fibo_percent, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - fiboPercentSize.Width - fiboRateSize.Width - 3, line_StartPoint.Y - fiboPercentSize.Height));
                            g.DrawString(calcPrice, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - fiboRateSize.Width, line_StartPoint.Y - fiboRateSize.Height));
                        }

                    }
                    else
                        g.DrawString(fibo_percent, noteFont, new SolidBrush(noteColor), new PointF((float)_AllWidth - _right - g.MeasureString(fibo_percent, noteFont).Width, line_StartPoint.Y - g.MeasureString(fibo_percent, noteFont).Height));

                }
            }
        }

        /// <summary>
        /// Snaps the vertex X the same way the selection tests do, then reports a hit when the
        /// Euclidean distance from p to the vertex is at most distance. Example: p at (103,104)
        /// with the vertex at (100,100) gives 5, so distance 5 is a hit.
        /// </summary>
        public override bool NearVertexPoint(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double distance, cChartCalc m_BasicChartCalc)
        {
            double chart_range = _AllWidth - (_right + _left);
            double widthData = chart_range / _iNum;
            double vertex_X = m_BasicChartCalc.TrendGetXAtTime(vertexTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double vertex_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), vertexPrice, true);
            cChartCalcData point = m_BasicChartCalc.GetDataAtX(vertex_X, chart_range, _iStart, _iNum);
            // If the vertex falls on a bar from a later day, X moves back one bar when that bar
            // exists.
            if (point != null && point.mPointTop.X > 0 && point.m_Date.Date > vertexTime.Date)
            {
                point = m_BasicChartCalc.GetDataAtX(vertex_X - widthData, chart_range, _iStart, _iNum);
                if (point != null)
                    vertex_X = point.mPointTop.X;
            }
            PointF vertex = new PointF((float)vertex_X, (float)vertex_Y + _top);
            // The vertex point includes _top, so p is expected in the same screen coordinates.
            double d = Math.Sqrt(Math.Pow(p.X - vertex.X, 2) + Math.Pow(p.Y - vertex.Y, 2));
            if (d > distance)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same tests as SearchSelected, in the same order: base parts, then the levels,
        /// then the segment from the end point to the vertex.
        /// </summary>
        public override bool SearchSelectedForDelete(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {

            if (m_BasicChartCalc == null)
            {
                return false;
            }

            // Returns false at once when there is no chart data, because every later step needs
            // it.
            if (base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc))
            {
                return true;
            }

            // A hit on any expansion level counts as selecting the whole tool.
            if (this.SearchSelectedFELine(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc))
            {
                return true;
            }

            //Trend line check and setting
            double start_X = m_BasicChartCalc.TrendGetXAtTime(this._endTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            // The segment tested starts at the end point (_endTime, _endPrice) and runs to the
            // vertex.
            double start_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), this._endPrice, true);

            double chartWidth = _AllWidth - (_right + _left);
            double widthData = chartWidth / _iNum;
            double vertex_X = m_BasicChartCalc.TrendGetXAtTime(vertexTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double vertex_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), vertexPrice, true);
            cChartCalcData point = m_BasicChartCalc.GetDataAtX(vertex_X, chartWidth, _iStart, _iNum);
            if (point != null && point.mPointTop.X > 0 && point.m_Date.Date > vertexTime.Date)
            {
                point = m_BasicChartCalc.GetDataAtX(vertex_X - widthData, chartWidth, _iStart, _iNum);
                if (point != null)
                    vertex_X = point.mPointTop.X;
            }


            PointF StartPoint = new PointF((float)start_X, (float)start_Y + _top);
            PointF TPoint = new PointF((float)vertex_X, (float)vertex_Y + _top);
            // Rejects points more than 5 px outside the segment's horizontal span, whichever end
            // is further left.
            if (StartPoint.X < TPoint.X)
            {

                if (StartPoint.X - p.X > 5 || p.X - TPoint.X > 5)
                {
                    return false;
                }
            }
            else
            {
                if (TPoint.X - p.X > 5 || p.X - StartPoint.X > 5)
                {
                    return false;
                }
            }


            // Applies the same 5 px margin vertically; the box tests cheaply rule out points
            // beyond the segment's ends before the distance check.
            if (StartPoint.Y < TPoint.Y)
            {
                if (StartPoint.Y - p.Y > 5 || p.Y - TPoint.Y > 5)
                {
                    return false;
                }
            }
            else
            {
                if (TPoint.Y - p.Y > 5 || p.Y - StartPoint.Y > 5)
                {
                    return false;
                }
            }

            // Within the box, a point counts as a hit when it is at most 5 px from the line
            // through the two points.
            if (DistancePoint2Line(StartPoint, TPoint, p) <= 5)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true when p hits the base drawing, any expansion level, or the segment from the
        /// end point to the vertex.
        /// </summary>
        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {

            if (m_BasicChartCalc == null)
            {
                return false;
            }

            // Checked first, so the base class's own hit test takes priority over the expansion
            // parts.
            if (base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc))
            {
                return true;
            }

            if (this.SearchSelectedFELine(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc))
            {
                return true;
            }

            //Trend line check and setting
            double start_X = m_BasicChartCalc.TrendGetXAtTime(this._endTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double start_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), this._endPrice, true);

            double chartWidth = _AllWidth - (_right + _left);
            double widthData = chartWidth / _iNum;
            double vertex_X = m_BasicChartCalc.TrendGetXAtTime(vertexTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            double vertex_Y = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), vertexPrice, true);
            cChartCalcData point = m_BasicChartCalc.GetDataAtX(vertex_X, chartWidth, _iStart, _iNum);
            if (point != null && point.mPointTop.X > 0 && point.m_Date.Date > vertexTime.Date)
            {
                point = m_BasicChartCalc.GetDataAtX(vertex_X - widthData, chartWidth, _iStart, _iNum);
                if (point != null)
                    vertex_X = point.mPointTop.X;
            }

            PointF StartPoint = new PointF((float)start_X, (float)start_Y + _top);
            PointF TPoint = new PointF((float)vertex_X, (float)vertex_Y + _top);
            // The vertex X here is snapped back one bar under the same condition Draw uses when
            // the tool is not moving, so the segment tested matches the one drawn.
            if (StartPoint.X < TPoint.X)
            {

                if (StartPoint.X - p.X > 5 || p.X - TPoint.X > 5)
                {
                    return false;
                }
            }
            else
            {
                if (TPoint.X - p.X > 5 || p.X - StartPoint.X > 5)
                {
                    return false;
                }
            }


            if (StartPoint.Y < TPoint.Y)
            {
                if (StartPoint.Y - p.Y > 5 || p.Y - TPoint.Y > 5)
                {
                    return false;
                }
            }
            else
            {
                if (TPoint.Y - p.Y > 5 || p.Y - StartPoint.Y > 5)
                {
                    return false;
                }
            }

            // The 5 px tolerance is the same as in the box checks above.
            if (DistancePoint2Line(StartPoint, TPoint, p) <= 5)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tests p against the levels only, as horizontal bands 5 px above and below each level.
        /// </summary>
        private bool SearchSelectedFELine(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            #region Init value

            // Covers every ratio in TRACE_PERCENT, including levels switched off in
            // _drawnFiboLines.
            int fiboCount = TRACE_PERCENT.Length;

            #endregion [Init value]

            // Levels extend right from start1 only, so points at or left of it never hit a level.
            if (p.X > this.start1)
            {
                for (int i = 0; i < fiboCount; i++)
                {
                    // Same level price formula as DrawLineType.
                    double calculated_price = vertexPrice + (this._endPrice - this._startPrice) * TRACE_PERCENT[i];
                    float line_Y = (float)xutil.MapValueToY_Trenline(_Min, _Max, _AllHeight - (_top + _bottom), calculated_price, true) + _top;

                    // Strict bounds: a point exactly 5 px from the level is not a hit.
                    if (line_Y - 5d < p.Y && p.Y < line_Y + 5d)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
