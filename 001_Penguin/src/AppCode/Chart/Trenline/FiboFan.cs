/*
 * Draws a Fibonacci fan on the chart and tests mouse points against it. The constructors copy the
 * fan's defaults from the shared ChartTrendlineSetting instance: the value-label flag, which of
 * the six ratios are on, the default-draw flag and the interval display mode. InitIntervalChart
 * then fills ShownFootTypes when the mode limits which intervals show the tool. Draw turns the
 * anchor times and prices into pixels, snaps them to bar positions unless the line is moving, and
 * calls DrawFiboLine once per enabled ratio to draw a ray and its label. The two hit tests rebuild
 * the same rays from unsnapped anchors, report a hit within 5 pixels of one, and otherwise defer
 * to the base class.
 */
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart.Trenline
{
    public class FiboFan : FiboLine
    {
        private cChartDetailSetting mDetailSetting;

        /// <summary>
        /// Fan ratios, measured from the end anchor toward the start anchor. Index i here pairs
        /// with index i of _drawnFiboLines, so both arrays must keep the same order and length.
        /// </summary>
        private readonly float[] _fiboRatio = new float[] { 0.236f, 0.382f, 0.500f, 0.618f, 0.786f, 1.0f };

        /// <summary>
        /// Per-ratio on/off flags. These literals only hold until a constructor overwrites all six
        /// from the settings.
        /// </summary>
        private bool[] _drawnFiboLines = { false, true, true, true, false, false };

        /// <summary>
        /// Draw and both hit tests index this array at the same positions as _fiboRatio, so a
        /// replacement array needs one flag per ratio.
        /// </summary>
        public bool[] DrawnFiboLines
        {
            get { return _drawnFiboLines; }
            set { _drawnFiboLines = value; }
        }

        /// <summary>
        /// Not written by XmlSerializer. An instance built through the parameterless constructor
        /// keeps this null until it is assigned, and DrawFiboLine then labels with
        /// ObjectBase._font.
        /// </summary>
        [XmlIgnore]
        public cChartDetailSetting Setting
        {
            get { return mDetailSetting; }
            set { mDetailSetting = value; }
        }

        // - load ค่าเริ่มต้นจาก Config
        public FiboFan()
        {
            trendLineType = (int)cKeyCode.LINETYPE_FIBOFAN;      // - แทนค่าประเภทเส้นเป้น Tredline

            // - เซ็ตสถานะการคำนวนยืดเส้น
            _isCheckStartExtendLine = false;
            // Neither anchor is extended for this tool.
            _isCheckEndExtendLine = false;

            // - เซ็ตสถานะการแสดงผล xx%|| xxx.xx
            isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboFanLine.IsDisplayValue;

            // - เลือก Fibo ที่จะแสดงผล
            _drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[0];
            // Index 0 above and indices 1 to 5 here copy each flag into this instance's own array,
            // so later edits to the settings array do not change an existing fan. The settings
            // array needs at least six entries.
            _drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[1];
            _drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[2];
            _drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[3];
            _drawnFiboLines[4] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[4];
            _drawnFiboLines[5] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[5];

            // - เซ็ตสถานะการแสดงผลแบบ Default
            isDefaultDraw = ChartTrendlineSetting.Instance().FiboFanLine.IsDefaultCheck;

            // ALL_CHART shows the fan on every interval. The other modes rely on InitIntervalChart
            // to say which intervals show it.
            if (ChartTrendlineSetting.Instance().FiboFanLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but also keeps the detail setting that sets
        /// the label font size.
        /// </summary>
        public FiboFan(cChartDetailSetting detailSetting)
        {
            trendLineType = (int)cKeyCode.LINETYPE_FIBOFAN;      // - แทนค่าประเภทเส้นเป้น Tredline

            // - เซ็ตสถานะการคำนวนยืดเส้น
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;

            // - เซ็ตสถานะการแสดงผล xx%|| xxx.xx
            isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboFanLine.IsDisplayValue;

            // - เลือก Fibo ที่จะแสดงผล
            _drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[0];
            _drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[1];
            _drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[2];
            _drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[3];
            _drawnFiboLines[4] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[4];
            _drawnFiboLines[5] = ChartTrendlineSetting.Instance().FiboFanLine.DrawnFiboLines[5];

            // - เซ็ตสถานะการแสดงผลแบบ Default
            isDefaultDraw = ChartTrendlineSetting.Instance().FiboFanLine.IsDefaultCheck;

            // DrawFiboLine reads this to pick the theme font and FiboFanValueTextSize for the
            // percent labels.
            mDetailSetting = detailSetting;

            if (ChartTrendlineSetting.Instance().FiboFanLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Fills ShownFootTypes for the current interval key. SPECIFIC_CHART marks only that key.
        /// LOWER_CHART marks every key up to and including it in the fixed order below. Any other
        /// mode adds nothing.
        /// </summary>
        public void InitIntervalChart(string interval_key)
        {
            if (ChartTrendlineSetting.Instance().FiboFanLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)    // - เลือกแสดงเฉพาะ TimeFram ที่เลือกไว้ 
            {
                // Every known interval key starts hidden.
                ShownFootTypes.Add("15", false);
                ShownFootTypes.Add("1", false);
                ShownFootTypes.Add("2", false);
                ShownFootTypes.Add("3", false);
                ShownFootTypes.Add("4", false);
                ShownFootTypes.Add("5", false);
                ShownFootTypes.Add("6", false);
                ShownFootTypes.Add("7", false);
                ShownFootTypes.Add("8", false);
                ShownFootTypes.Add("9", false);
                ShownFootTypes.Add("13", false);
                ShownFootTypes.Add("10", false);
                ShownFootTypes.Add("11", false);
                ShownFootTypes.Add("12", false);
                // Only the interval the fan was drawn on is shown.
                ShownFootTypes[interval_key] = true;
            }
            else if (ChartTrendlineSetting.Instance().FiboFanLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)  // - เลือกแสดงให้เฉพาะ TimeFram ที่ต่งกว่าปัจจุบัน 
            {
                // The array order sets what counts as lower: entries before interval_key are
                // treated as lower intervals. For interval_key "3", keys "15", "1", "2" and "3"
                // become true and the rest false. A key not in the list leaves all fourteen true.
                string[] a = { "15", "1", "2", "3", "4", "5", "6", "7", "8", "9", "13", "10", "11", "12" };
                bool cond = true;
                for (int i = 0; i < a.Length; i++)
                {
                    if (cond)
                    {
                        ShownFootTypes.Add(a[i], true);
                    }
                    else
                    {
                        ShownFootTypes.Add(a[i], false);
                    }

                    // The flag is cleared only after the matching key has been added, so the
                    // current interval itself stays shown.
                    if (a[i] == interval_key)
                    {
                        cond = false;
                    }
                }
            }
        }

        /// <summary>
        /// Computes pixel anchors into start1/end1 (x) and start2/end2 (y), snaps them to bars,
        /// orders them left to right, then draws one ray per enabled ratio with a single pen.
        /// </summary>
        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            base.Draw(g, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);

            // X comes from the anchor times across the plot width between the left and right
            // margins. Y comes from the prices in the plot height, shifted down by _top.
            start1 = m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            end1 = m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            start2 = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true)) + _top;
            end2 = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true)) + _top;

            PointF start, end;

            // dont calc for moving trendline
            if (!IsMoving)
            {
                // Plot width and the width of one bar. For example, 900 px over 90 bars gives
                // charWidth 10.
                double mAllWidth = _AllWidth - (_right + _left);
                double charWidth = mAllWidth / _iNum;

                // Both anchors visible: each is snapped on its own, so the fan's width may change.
                if (start1 > 0 && start1 < mAllWidth && end1 > 0 && end1 < mAllWidth)
                {
                    cChartCalcData tmpData = m_BasicChartCalc.GetDataAtX(start1 - _left, mAllWidth, _iStart, _iNum);
                    cChartCalcData tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left, mAllWidth, _iStart, _iNum);

                    // If the bar found at this x is dated after the anchor's date, the x fell one
                    // bar too far right. Looking one bar width to the left gives the anchor's own
                    // bar, whose top X becomes the new start.
                    if (tmpData != null && tmpData.mPointTop.X > 0 && tmpData.m_Date.Date > _startTime.Date)
                    {
                        // Like the first lookup, this one subtracts the left offset.
                        tmpData = m_BasicChartCalc.GetDataAtX(start1 - _left - charWidth, mAllWidth, _iStart, _iNum);
                        if (tmpData != null)
                        {
                            start1 = tmpData.mPointTop.X;
                        }
                    }

                    // Same one-bar step back for the end anchor, judged against _endTime.
                    if (tmpData2 != null && tmpData2.mPointTop.X > 0 && tmpData2.m_Date.Date > _endTime.Date)
                    {
                        tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left - charWidth, mAllWidth, _iStart, _iNum);

                        if (tmpData2 != null)
                        {
                            end1 = tmpData2.mPointTop.X;
                        }
                    }
                }
                else if (start1 > 0 && start1 < mAllWidth)
                {
                    // Only the start is visible: snap it, then move the end by the same amount.
                    cChartCalcData tmpData = m_BasicChartCalc.GetDataAtX(start1 - _left, mAllWidth, _iStart, _iNum);

                    if (tmpData != null && tmpData.mPointTop.X > 0)
                    {
                        if (tmpData.m_Date.Date > _startTime.Date)
                        {
                            tmpData = m_BasicChartCalc.GetDataAtX(start1 - _left - charWidth, mAllWidth, _iStart, _iNum);
                        }

                        if (tmpData != null)
                        {
                            // The shift keeps the fan's width. For example, start1 moving from 203
                            // to 200 gives a shift of -3, so end1 also moves 3 px left.
                            var shift = start1;
                            start1 = tmpData.mPointTop.X;

                            shift = start1 - shift;
                            end1 = end1 + shift;
                        }
                    }
                    else if (end1 > 0 && end1 < mAllWidth)
                    {
                        // Reached when the start was in range but no usable bar was found there.
                        // The end is then tried, and the start follows it.
                        cChartCalcData tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left, mAllWidth, _iStart, _iNum);

                        if (tmpData2 != null && tmpData2.mPointTop.X > 0)
                        {
                            if (tmpData2.m_Date.Date > _endTime.Date)
                            {
                                tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left - charWidth, mAllWidth, _iStart, _iNum);
                            }

                            if (tmpData2 != null)
                            {
                                var shift = end1;
                                end1 = tmpData2.mPointTop.X;

                                shift = end1 - shift;
                                start1 = start1 + shift;
                            }
                        }
                    }
                }
                else if (end1 > 0 && end1 < mAllWidth)
                {
                    // Only the end is visible: snap it and move the start by the same shift.
                    cChartCalcData tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left, mAllWidth, _iStart, _iNum);
                    if (tmpData2 != null && tmpData2.mPointTop.X > 0)
                    {
                        if (tmpData2.m_Date.Date > _endTime.Date)
                        {
                            tmpData2 = m_BasicChartCalc.GetDataAtX(end1 - _left - charWidth, mAllWidth, _iStart, _iNum);
                        }

                        if (tmpData2 != null)
                        {
                            var shift = end1;
                            end1 = tmpData2.mPointTop.X;

                            shift = end1 - shift;
                            start1 += shift;
                        }
                    }
                }
            }
            start = new PointF((float)start1, (float)start2);
            end = new PointF((float)end1, (float)end2);

            // Anchors on the same pixel give no direction for a ray, so nothing is drawn.
            if (start == end)
            {
                return;
            }
            // Swaps whole points, x and y together, so start is always the left anchor. The rays
            // fan out from it to the right.
            if (start1 > end1)
            {
                end = new PointF((float)start1, (float)start2);
                start = new PointF((float)end1, (float)end2);
            }

            // One pen serves every ray and is disposed after the loop. Clones get the DashValues
            // pattern on top of it.
            using (Pen pen = CreatePenForDraw())
            {
                if (isClone)
                {
                    pen.DashPattern = DashValues;
                }
                for (int i = 0; i < _drawnFiboLines.Length; i++)
                {
                    // Equal x values mean a vertical anchor pair, where every ratio point would
                    // sit on the same x as the start. All rays are skipped.
                    if (start.X != end.X)
                    {
                        if (_drawnFiboLines[i])
                        {
                            DrawFiboLine(g, _fiboRatio[i], start, end, pen, _AllWidth, _AllHeight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one ray for a single ratio, starting at start and aimed through the point at end.X
        /// whose height lies that fraction of the way from end.Y back toward start.Y. When value
        /// display is on, it also writes the percent label just above that point.
        /// </summary>
        public void DrawFiboLine(Graphics g, float fiboRaito, PointF start, PointF end, Pen pen, double allWidth, double allHeigh)
        {
            // With start.Y 100, end.Y 300 and ratio 0.382, the result is 300 + (-200 × 0.382) =
            // 223.6. A ratio of 1.0 puts the point level with start, giving a horizontal ray.
            float resultHeight = (end.Y) + ((start.Y - end.Y) * fiboRaito);
            // The ray's far point comes from IntersectionPoint with the vertical line x =
            // allWidth, so the drawn ray runs past end.X to the full chart width.
            PointF tempEndP = IntersectionPoint(start, new PointF(end.X, resultHeight), new PointF((float)allWidth, 0),
                                                                        new PointF((float)allWidth, (float)allHeigh));

            LineP tmpLine = new LineP(new PointD(start), new PointD(tempEndP));
            // Only a segment that clip keeps is drawn.
            if (tmpLine.clip(allWidth, allHeigh))
            {
                tmpLine.DrawLine(g, pen);
            }

            #region Droow precent and text value

            if (isDisplayRateOrRatio)
            {
                // The default label font is ObjectBase._font in pixel units. A non-null detail
                // setting replaces it with the theme font at FiboFanValueTextSize.
                Font font1 = new Font(ObjectBase._font.FontFamily, ObjectBase._font.Size, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                Color tempColor = _color;

                if (mDetailSetting != null)
                {
                    font1 = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, mDetailSetting.FiboFanValueTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                }

                // Shows the ratio as a percentage with up to four decimals, for example 0.382 as
                // "38.2%" and 0.5 as "50%".
                string fiboValueTxt = string.Format("{0:0.####}%", fiboRaito * 100);

                // Centres the label on end.X, with its bottom edge on the ray's height there.
                g.DrawString(fiboValueTxt, font1, new SolidBrush(tempColor), new PointF((float)end.X - (g.MeasureString(fiboValueTxt, font1).Width / 2), resultHeight - g.MeasureString(fiboValueTxt, font1).Height));
            }

            #endregion Droow precent and text value
        }

        #region Cal. Xpoint between startLine and endLine and FiboLine

        /// <summary>
        /// Hit test used for deletion. The logic is the same as SearchSelected below: a ray within
        /// 5 px counts as a hit, and otherwise the base SearchSelected decides.
        /// </summary>
        public override bool SearchSelectedForDelete(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            double mAllWidth = _AllWidth - (_left + _right);
            double mAllHeight = _AllHeight - (_top + _bottom);

            // Right edge of the plot area. Rays are tested only up to here, not to the full width
            // that Draw uses.
            float cal_cliper_x = (float)_AllWidth - (_right);
            // Anchors come straight from times and prices, without the bar snapping that Draw
            // applies, so a hit is judged against the unsnapped rays.
            float sx = (float)m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, mAllWidth, _left, _iStart, _iNum);
            float ex = (float)m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, mAllWidth, _left, _iStart, _iNum);
            float sy = (float)((xutil.TrendMapValueToY(_Min, _Max, mAllHeight, _startPrice, true)) + _top);
            float ey = (float)((xutil.TrendMapValueToY(_Min, _Max, mAllHeight, _endPrice, true)) + _top);
            PointF start = new PointF(sx, sy);
            PointF end = new PointF(ex, ey);

            if (sx > ex)
            {
                end = new PointF(sx, sy);
                start = new PointF(ex, ey);
            }

            try
            {
                int iMax = _fiboRatio.Length;
                for (int i = 0; i < iMax; i++)
                {
                    if (start.X != end.X)
                    {
                        // Skips disabled ratios and points left of the fan's origin, right of the
                        // plot or above the top margin.
                        if (!_drawnFiboLines[i] || p.X < start.X || cal_cliper_x < p.X || p.Y < _top)
                        { continue; }

                        // This ray point uses end.Y + (start.Y - end.Y) * ratio, measured from
                        // the end anchor, the same as in Draw.
                        PointF tmpP = IntersectionPoint(start, new PointF(end.X, end.Y + ((start.Y - end.Y) * _fiboRatio[i])), new PointF(cal_cliper_x, 0), new PointF(cal_cliper_x, (float)_AllHeight));

                        // A NaN y means no usable far point. Points beyond the ray's far end or
                        // below the bottom margin are also skipped.
                        if (float.IsNaN(tmpP.Y) || tmpP.X < p.X || _AllHeight - _bottom < p.Y)
                        { continue; }

                        // Perpendicular distance from p to the line through start and tmpP, as a
                        // cross product divided by the segment length. With start (0,0), tmpP
                        // (100,0) and p (50,3), this gives |0·50 − 100·3| / 100 = 3.
                        double resultPonitToSegmentLine = Math.Abs((tmpP.Y - start.Y) * (p.X - start.X) - (tmpP.X - start.X) * (p.Y - start.Y)) / Math.Sqrt(Math.Pow(tmpP.Y - start.Y, 2) + Math.Pow(tmpP.X - start.X, 2));

                        // Tolerance is 5 px either side of the ray.
                        if (resultPonitToSegmentLine < 5)
                        {
                            return true;
                        }
                    }
                }

                //3. Search selected Parent.
                return base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reports whether p is within 5 px of any enabled ray, building each ray from unsnapped
        /// anchors to the plot's right edge. Otherwise it falls back to the base selection test for
        /// the anchor line.
        /// </summary>
        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            double mAllWidth = _AllWidth - (_left + _right);
            double mAllHeight = _AllHeight - (_top + _bottom);

            float cal_cliper_x = (float)_AllWidth - (_right);
            float sx = (float)m_BasicChartCalc.TrendGetXAtTime(_startTime, _AllWidth, mAllWidth, _left, _iStart, _iNum);
            float ex = (float)m_BasicChartCalc.TrendGetXAtTime(_endTime, _AllWidth, mAllWidth, _left, _iStart, _iNum);
            float sy = (float)((xutil.TrendMapValueToY(_Min, _Max, mAllHeight, _startPrice, true)) + _top);
            float ey = (float)((xutil.TrendMapValueToY(_Min, _Max, mAllHeight, _endPrice, true)) + _top);
            PointF start = new PointF(sx, sy);
            PointF end = new PointF(ex, ey);

            if (sx > ex)
            {
                end = new PointF(sx, sy);
                start = new PointF(ex, ey);
            }

            try
            {
                int iMax = _fiboRatio.Length;
                for (int i = 0; i < iMax; i++)
                {
                    if (start.X != end.X)
                    {
                        if (!_drawnFiboLines[i] || p.X < start.X || cal_cliper_x < p.X || p.Y < _top)
                        { continue; }

                        // Same ray definition as Draw's DrawFiboLine, end.Y + (start.Y − end.Y) ×
                        // ratio, but cut at cal_cliper_x rather than the full width.
                        PointF tmpP = IntersectionPoint(start, new PointF(end.X, end.Y + ((start.Y - end.Y) * _fiboRatio[i])), new PointF(cal_cliper_x, 0), new PointF(cal_cliper_x, (float)_AllHeight));

                        if (float.IsNaN(tmpP.Y) || tmpP.X < p.X || _AllHeight - _bottom < p.Y)
                        { continue; }

                        double resultPonitToSegmentLine = Math.Abs((tmpP.Y - start.Y) * (p.X - start.X) - (tmpP.X - start.X) * (p.Y - start.Y)) / Math.Sqrt(Math.Pow(tmpP.Y - start.Y, 2) + Math.Pow(tmpP.X - start.X, 2));

                        if (resultPonitToSegmentLine < 5)
                        {
                            return true;
                        }
                    }
                }

                //3. Search selected Parent.
                return base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Cal. Xpoint between startLine and endLine and FiboLine
    }
}
