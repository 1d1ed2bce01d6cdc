/*
 * Draws and hit-tests a straight trend line between two anchors, _startTime/_startPrice and
 * _endTime/_endPrice. Draw and the hit tests convert anchors to pixels the same way: X comes from
 * the calculator's TrendGetXAtTime, and Y from xutil.TrendMapValueToY plus _top. They then pull
 * any X that lands on a bar dated after its anchor back to the previous bar, though Draw skips
 * this while IsMoving is true. The constructor and InitIntervalChart take their defaults from
 * ChartTrendlineSetting.Instance().StraightLine, and Draw can extend the line from either end to a
 * vertical chart edge.
 */
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Penguin.AppCode.Chart.Trenline
{
    public class Line : ObjectBase
    {

        #region Constants

        /// <summary>
        /// Pixel tolerance SearchSelected uses both for the bounding-box margin and for the
        /// perpendicular distance.
        /// </summary>
        protected const double selectRegion = 5;

        #endregion

        #region variable
        /// <summary>
        /// Pixel positions computed by Draw: start1/end1 are the X of the start and end anchors,
        /// and start2/end2 their Y before _top is added.
        /// </summary>
        protected double start1;
        protected double start2;
        protected double end1;
        protected double end2;
        /// <summary>
        /// Dash pattern used for clones and for Dashed extensions.
        /// </summary>
        protected float[] DashValues = new float[] { 3, 3, 3, 3 };
        #endregion

        #region Propeties

        #endregion

        #region Construction
        /// <summary>
        /// A straight line is trend-line type 2. The extension flags and start/end line styles come
        /// from the straight-line settings, and IsShowAllFootType is true only for
        /// TRENDLINE_OPTIONS_ALL_CHART.
        /// </summary>
        public Line()
        {
            _nearStartPoint = false;
            _nearEndPoint = false;
            IsMoving = false;
            trendLineType = 2;
            _isCheckStartExtendLine = ChartTrendlineSetting.Instance().StraightLine.IsLineStartExtend;
            _isCheckEndExtendLine = ChartTrendlineSetting.Instance().StraightLine.IsLineEndExtend;
            StartLineType = ChartTrendlineSetting.Instance().StraightLine.StartLineType;
            EndLineType = ChartTrendlineSetting.Instance().StraightLine.EndLineType;
            if (ChartTrendlineSetting.Instance().StraightLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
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
        /// Same rules as HorizontalLine.InitIntervalChart, but driven by the straight-line display
        /// setting. Specific-chart mode shows only interval_key; lower-chart mode shows every key
        /// up to and including interval_key in array order; any other setting adds nothing.
        /// </summary>
        public void InitIntervalChart(string interval_key)
        {
            if (ChartTrendlineSetting.Instance().StraightLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)
            {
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
            else if (ChartTrendlineSetting.Instance().StraightLine.DisplaySetting == cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)
            {
                string[] keys = new string[] { ((int)eTrendTimeInterval.tti15m).ToString(), ((int)eTrendTimeInterval.tti1d).ToString(),
                ((int)eTrendTimeInterval.tti2d).ToString(), ((int)eTrendTimeInterval.tti3d).ToString(), ((int)eTrendTimeInterval.tti4h).ToString(), ((int)
                eTrendTimeInterval.tti5h).ToString(), ((int)eTrendTimeInterval.tti6h).ToString(), ((int)
                eTrendTimeInterval.tti7h).ToString(), ((int)eTrendTimeInterval.tti8h).ToString(), ((int)eTrendTimeInterval.tti9h).ToString(), ((int)
                eTrendTimeInterval.tti30m).ToString(), ((int)eTrendTimeInterval.tti1m).ToString(), ((int)eTrendTimeInterval.tti1w).ToString(), ((int)eTrendTimeInterval.tti1Month).ToString()
                };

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

        #endregion

        #region Common override function
        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double
            _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc
            m_BasicChartCalc)
        {

            _g = g;
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            SetRegionDrawing(_g, _AllWidth, _AllHeight, _left, _top, _right, _bottom);

            // Y values here exclude _top, which is added when points a and b are built.
            start1 = m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, _AllWidth - (_left +
                _right), _left, _iStart, _iNum);
            end1 = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left + _right), _left,
                _iStart, _iNum);

            start2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true);
            end2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true);

            //	Xét giá trị start1 có nhỏ hơn giá trị của 0 hoặc các dãy 1... < 0
            //
            if (IsMoving == false)
            {
                // Plot width and the width of one bar, used to step one bar left; a 700 px plot
                // with 70 visible bars gives 10 px per bar.
                double mAllWidthAvaiable = _AllWidth - (_right + _left);
                double mWidthElement = mAllWidthAvaiable / _iNum;
                // Both ends inside the plot: each end is snapped on its own, and neither moves the
                // other.
                if (start1 > 0 && start1 < mAllWidthAvaiable && end1 > 0 && end1 < mAllWidthAvaiable)
                {
                    cChartCalcData mData = m_BasicChartCalc.GetDataAtX(start1, mAllWidthAvaiable, _iStart,
                        _iNum);
                    cChartCalcData mData1 = m_BasicChartCalc.GetDataAtX(end1, mAllWidthAvaiable, _iStart, _iNum);

                    // If the bar under this X is dated after the anchor's date, the X steps one
                    // bar width left and takes that bar's mPointTop.X. Only bars with mPointTop.X
                    // above 0 trigger this.
                    if (mData != null && mData.mPointTop.X > 0 && mData.m_Date.Date > _startTime.Date)
                    {
                        mData = m_BasicChartCalc.GetDataAtX(start1 - mWidthElement, mAllWidthAvaiable, _iStart,
                            _iNum);
                        if (mData != null)
                            start1 = mData.mPointTop.X;
                    }

                    if (mData1 != null && mData1.mPointTop.X > 0 && mData1.m_Date.Date > _endTime.Date)
                    {
                        mData1 = m_BasicChartCalc.GetDataAtX(end1 - mWidthElement, mAllWidthAvaiable, _iStart,
                            _iNum);
                        if (mData1 != null)
                            end1 = mData1.mPointTop.X;
                    }

                }
                else if (start1 > 0 && start1 < mAllWidthAvaiable)
                {
                    // Only the start is inside: it is snapped, and end1 is shifted by the same
                    // amount so the line keeps its horizontal length. If start1 205 snaps to 198,
                    // mT is -7 and end1 900 becomes 893.
                    cChartCalcData mData = m_BasicChartCalc.GetDataAtX(start1, mAllWidthAvaiable, _iStart,
                        _iNum);

                    if (mData != null && mData.mPointTop.X > 0)
                    {
                        double mT = start1;
                        if (mData.m_Date.Date > _startTime.Date)
                        {
                            mData = m_BasicChartCalc.GetDataAtX(start1 - mWidthElement, mAllWidthAvaiable,
                                _iStart, _iNum);
                            if (mData != null)
                                start1 = mData.mPointTop.X;
                        }

                        // mT held start1 before snapping, so it becomes the snap offset, zero when
                        // no bar was found to the left.
                        mT = start1 - mT;
                        end1 += mT;
                    }
                    else if (end1 > 0 && end1 < mAllWidthAvaiable)
                    {
                        cChartCalcData mData1 = m_BasicChartCalc.GetDataAtX(end1, mAllWidthAvaiable, _iStart,
                            _iNum);

                        if (mData1 != null && mData1.mPointTop.X > 0)
                        {
                            double mT = end1;

                            if (mData1.m_Date.Date > _endTime.Date)
                            {
                                mData1 = m_BasicChartCalc.GetDataAtX(end1 - mWidthElement, mAllWidthAvaiable,
                                    _iStart, _iNum);
                                if (mData1 != null)
                                    end1 = mData1.mPointTop.X;
                            }

                            mT = end1 - mT;
                            start1 += mT;
                        }
                    }
                }
                else if (end1 > 0 && end1 < mAllWidthAvaiable)
                {
                    // Only the end is inside: it is snapped, and start1 moves by the same offset,
                    // mirroring the start-only case.
                    cChartCalcData mData1 = m_BasicChartCalc.GetDataAtX(end1, mAllWidthAvaiable, _iStart,
                        _iNum);

                    if (mData1 != null && mData1.mPointTop.X > 0)
                    {
                        double mT = end1;

                        if (mData1.m_Date.Date > _endTime.Date)
                        {
                            mData1 = m_BasicChartCalc.GetDataAtX(end1 - mWidthElement, mAllWidthAvaiable,
                                _iStart, _iNum);
                            if (mData1 != null)
                                end1 = mData1.mPointTop.X;
                        }

                        mT = end1 - mT;
                        start1 += mT;
                    }
                }
            }


            PointF a = new PointF((float)start1, (float)start2 + _top);
            PointF b = new PointF((float)end1, (float)end2 + _top);

		

            // When both ends map to the same pixel, nothing is drawn, not even the handles.
            if (a == b)
                return;

            //	Set vi trí cho 2 điểm bắt đầu và kết thúc của đường line nằm ngoài màn hình.
            //
            _start = new PointF((float)start1, (float)start2);
            _endMove = new PointF((float)end1, (float)end2);

            Pen p = CreatePenForDraw();
	    // Exceptions raised while drawing the segment or its extensions are caught and discarded
	    // below, so the handles are still drawn.
	    try
	    {
		    if (isClone)
		    	p.DashPattern = DashValues;
		    LineP line = new LineP(new PointD(a), new PointD(b));
		    if (line.clip(_AllWidth, _AllHeight))
		    	line.DrawLine(_g, p);

		    // The start extension runs from the start point to where the line meets a vertical
		    // edge: x = 0 when the start lies left of the end, otherwise x = _AllWidth. The
		    // intersection is computed without _top, which is added to both points. For start
		    // (100,50) and end (300,150), y = 0.5x meets x = 0 at (0,0), so the extension runs
		    // from (0, _top) to (100, 50 + _top).
		    if (IsCheckStartExtendLine == true)
		    {
		    	PointF mPointFrom = IntersectionPoint(new PointF((float)start1, (float)start2), new PointF((float)end1, (float)end2),
				    	new PointF((float)_AllWidth, 0), new PointF((float)_AllWidth, (float)_AllHeight));
		    	if (start1 < end1)
		    	{
			   	mPointFrom = IntersectionPoint(new PointF((float)start1, (float)start2), new PointF((float)end1, (float)end2),
					  new PointF(0, 0), new PointF(0, (float)_AllHeight));
		    	}
		    	// The pen from the main segment is reused, so the style is set again here.
		    	// Assigning DashPattern gives a custom dash, setting DashStyle selects a built-in
		    	// style instead, and Dotted is drawn as DashDot.
		    	switch (_startLineType)
		    	{
			 	case (int)ChartTrendlineSetting.eLinetype.Dashed:
			    		p.DashPattern = DashValues;
			    		break;
			 	case (int)ChartTrendlineSetting.eLinetype.Dotted:
                            	p.DashStyle = DashStyle.DashDot;
			   	break;
			 	default:
                            	p.DashStyle = DashStyle.Solid;
			    		break;
		    	}

		    	LineP line_extend = new LineP(new PointD(mPointFrom.X, mPointFrom.Y + _top), new PointD(start1, start2 + _top));
		    	if (line_extend.clip(_AllWidth, _AllHeight))
			    	line_extend.DrawLine(_g, p);
		    }
		    // The end extension mirrors the start one, meeting x = 0 when the end lies left of the
		    // start and x = _AllWidth otherwise. In the example above, on an 800 px chart the line
		    // reaches (800, 400).
		    if(IsCheckEndExtendLine == true)
		    {
		    	PointF mPointFrom = IntersectionPoint(new PointF((float)start1, (float)start2), new PointF((float)end1, (float)end2),
				    	new PointF((float)_AllWidth, 0), new PointF((float)_AllWidth, (float)_AllHeight));
		    	if (end1 < start1)
		    	{
			    	mPointFrom = IntersectionPoint(new PointF((float)start1, (float)start2), new PointF((float)end1, (float)end2),
					new PointF(0, 0), new PointF(0, (float)_AllHeight));
		    	}

		    	switch (_endLineType)
		    	{
			    	case (int)ChartTrendlineSetting.eLinetype.Dashed:
				    	p.DashPattern = DashValues;
				    	break;
			    	case (int)ChartTrendlineSetting.eLinetype.Dotted:
                        			p.DashStyle = DashStyle.DashDot;
					    break;
			    	default:
                        			p.DashStyle = DashStyle.Solid;
					    break;
		    	}

		    	LineP line_extend = new LineP(new PointD(mPointFrom.X, mPointFrom.Y + _top), new PointD(end1, end2 + _top));
		    	if (line_extend.clip(_AllWidth, _AllHeight))
			     	line_extend.DrawLine(_g, p);
		    }
	    }
	    catch
	    {
	    }

            // Same markers as HorizontalLine: an 8 px circle marks the end near the cursor and 6
            // px squares mark the others. An unselected line shows markers only when an end is
            // near the cursor.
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

        }

        /// <summary>
        /// Intersects the line through a1 and a2 with the line through b1 and b2, writing each as y
        /// = d*x + c. Equal slopes return the default PointF (0,0). Otherwise x = (ca - cb) / (db -
        /// da). For a from (0,0) to (10,10) and b from (0,4) to (10,4): da = 1, ca = 0, db = 0 and
        /// cb = 4, so the result is (4,4).
        /// </summary>
        public PointF IntersectionPoint(PointF a1, PointF a2, PointF b1, PointF b2)
        {
            float da = (a2.Y - a1.Y) / (a2.X - a1.X);//slope of a                                        
            float db = (b2.Y - b1.Y) / (b2.X - b1.X);//slope of b

            if (da == db)
                return new PointF();//paralell lines                                               

            float newx, newy, ca, cb;

            if ((a2.X - a1.X) <= 0)//parrallel to y axis.                                                    
            {
                newx = a1.X;
                cb = b1.Y - db * b1.X;
                newy = db * newx + cb;
            }
            else if ((b2.X - b1.X) <= 0)//parrallel to y axis.                                               
            {
                // With Draw's vertical edge as b (b1.X equal to b2.X) and a running left to right,
                // this branch applies: x is the edge's X and y is read off line a.
                ca = a1.Y - da * a1.X;
                newx = b1.X;
                newy = da * newx + ca;
            }
            else
            {
                ca = a1.Y - da * a1.X;
                cb = b1.Y - db * b1.X;

                newx = (float)((ca - cb) / (db - da));
                newy = da * newx + ca;
            }

		    return new PointF(newx, newy);
        }

        /// <summary>
        /// Uses the same conversion and snapping as Draw's both-ends-inside case, but without range
        /// checks or shifting the other end. It then applies the bounding-box and
        /// perpendicular-distance tests, with selectRegion as the tolerance. A null calculator
        /// returns false.
        /// </summary>
        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min,
            double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom,
            cChartCalc m_BasicChartCalc)
        {
            if (m_BasicChartCalc == null)
                return false;
            double start1 = m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, _AllWidth - (_left +
                _right), _left, _iStart, _iNum);

            double end1 = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left + _right), _left,
                _iStart, _iNum);

            double start2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true);
            double end2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true);

            double mAllWidthAvaiable = _AllWidth - (_right + _left);
            double mWidthElement = mAllWidthAvaiable / _iNum;
            cChartCalcData mData = m_BasicChartCalc.GetDataAtX(start1, mAllWidthAvaiable, _iStart, _iNum);
            cChartCalcData mData1 = m_BasicChartCalc.GetDataAtX(end1, mAllWidthAvaiable, _iStart, _iNum);

            if (mData != null && mData.mPointTop.X > 0 && mData.m_Date.Date > _startTime.Date)
            {
                mData = m_BasicChartCalc.GetDataAtX(start1 - mWidthElement, mAllWidthAvaiable, _iStart,_iNum);
                if (mData != null)
                    start1 = mData.mPointTop.X;
            }

            if (mData1 != null && mData1.mPointTop.X > 0 && mData1.m_Date.Date > _endTime.Date)
            {
                mData1 = m_BasicChartCalc.GetDataAtX(end1 - mWidthElement, mAllWidthAvaiable, _iStart,
                    _iNum);
                if (mData1 != null)
                    end1 = mData1.mPointTop.X;
            }

            PointF a = new PointF((float)start1, (float)start2 + _top);
            PointF b = new PointF((float)end1, (float)end2 + _top);

            // A point more than 5 px outside the box spanned by a and b on either axis is rejected
            // before the distance is computed. For a (100,50), b (300,150) and p (98,40), 50 - 40
            // = 10 > 5, so p is rejected.
            if (a.X < b.X)
            {
                if ((a.X - p.X > selectRegion) || (p.X - b.X > selectRegion))
                    return false;
            }
            else
            {
                if ((b.X - p.X > selectRegion) || (p.X - a.X > selectRegion))
                    return false;
            }

            if (a.Y < b.Y)
            {
                if ((a.Y - p.Y > selectRegion) || (p.Y - b.Y > selectRegion))
                    return false;
            }
            else
            {
                if ((b.Y - p.Y > selectRegion) || (p.Y - a.Y > selectRegion))
                    return false;
            }

            if (DistancePoint2Line(a, b, p) <= selectRegion)
                return true;
            return false;
        }

        /// <summary>
        /// True when p is within distance of the start point, after the same snap to the previous
        /// bar as Draw. For a (100,50) and p (103,54) the distance is exactly 5, so a distance of 5
        /// gives true, because only a larger gap fails.
        /// </summary>
        public override bool NearStartPoint(PointF p, double _AllWidth, double _AllHeight, double _Min,
            double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double
            distance, cChartCalc m_BasicChartCalc)
        {


            double start1 = m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, _AllWidth - (_left +
                _right), _left, _iStart, _iNum);

            double start2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true);

            double mAllWidthAvaiable = _AllWidth - (_right + _left);
            double mWidthElement = mAllWidthAvaiable / _iNum;

            cChartCalcData mData = m_BasicChartCalc.GetDataAtX(start1, mAllWidthAvaiable, _iStart, _iNum);

            if (mData != null && mData.mPointTop.X > 0 && mData.m_Date.Date > _startTime.Date)
            {
                mData = m_BasicChartCalc.GetDataAtX(start1 - mWidthElement, mAllWidthAvaiable, _iStart,_iNum);
                if (mData != null)
                    start1 = mData.mPointTop.X;
            }

            PointF a = new PointF((float)start1, (float)start2 + _top);

            if (Math.Sqrt(Math.Pow(p.X - a.X, 2) + Math.Pow(p.Y - a.Y, 2)) > distance)
                return false;
            return true;
        }

        /// <summary>
        /// End-point counterpart of NearStartPoint, using the end anchor's time and price.
        /// </summary>
        public override bool NearEndPoint(PointF p, double _AllWidth, double _AllHeight, double _Min, double
            _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, double distance,
            cChartCalc m_BasicChartCalc)
        {

            double mAllWidthAvaiable = _AllWidth - (_right + _left);
            double mWidthElement = mAllWidthAvaiable / _iNum;
            double end1 = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left +
                _right), _left, _iStart, _iNum);
            double end2 = xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true);

            cChartCalcData mData1 = m_BasicChartCalc.GetDataAtX(end1, mAllWidthAvaiable, _iStart, _iNum);

            if (mData1 != null && mData1.mPointTop.X > 0 && mData1.m_Date.Date > _endTime.Date)
            {
                mData1 = m_BasicChartCalc.GetDataAtX(end1 - mWidthElement, mAllWidthAvaiable, _iStart,
                    _iNum);
                if (mData1 != null)
                    end1 = mData1.mPointTop.X;
            }

            PointF b = new PointF((float)end1, (float)end2 + _top);

            if (Math.Sqrt(Math.Pow(p.X - b.X, 2) + Math.Pow(p.Y - b.Y, 2)) > distance)
                return false;
            return true;
        }
        #endregion


        /// <summary>
        /// Perpendicular distance from p to the infinite line through p1 and p2, as |cross product|
        /// / |p2 - p1|. When p1 equals p2, both parts are zero and the result is NaN, so the
        /// comparison in SearchSelected fails.
        /// </summary>
        protected double DistancePoint2Line(PointF p1, PointF p2, PointF p)
        {
            double distance = Math.Sqrt(Math.Pow((double)((p2.Y - p1.Y) * (p.X - p1.X) - (p2.X -
                p1.X) * (p.Y - p1.Y)), 2) / (Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2)));
            return distance;
        }

    }
}
