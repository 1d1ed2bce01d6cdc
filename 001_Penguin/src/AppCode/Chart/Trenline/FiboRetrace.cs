/*
 * Draws a Fibonacci retracement/extension tool as horizontal level lines between two price
 * anchors, and tests mouse points against those levels. The constructors copy defaults from the
 * shared ChartTrendlineSetting instance: the value-label flag, the label side, ten on/off level
 * flags, the default-draw flag and the interval display mode. InitIntervalChart fills
 * ShownFootTypes for the interval-limited modes. Draw calls the base drawing and then DrawLineType
 * for each enabled level. DrawLineType places a horizontal line at the level's height from the
 * left anchor to the plot's right edge, followed by its percent and price labels. The hit tests
 * check a ±5 px band around each level and otherwise defer to the base class.
 */
using Penguin.AppCode.Data.Setting;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Penguin.AppCode.Chart.Trenline
{
    public class FiboReTrace : FiboLine
    {
        private cChartDetailSetting mDetailSetting;

        /// <summary>
        /// Level fractions from the start price (0) to the end price (1). Values above 1 lie beyond
        /// the end price. Index i pairs with _drawnFiboLines[i].
        /// </summary>
        private readonly float[] TRACE_PERCENT = new float[] { 0.0F, 0.236F, 0.382F, 0.500F, 0.618F, 0.786F, 1.0F, 1.618F, 2.618F, 4.236F };

        /// <summary>
        /// Dash pattern for every level except 0 and 1.
        /// </summary>
        private readonly float[] _dashValues = new float[] { 4, 2, 1, 2 };

        /// <summary>
        /// Default level flags. Both constructors overwrite all ten from the settings.
        /// </summary>
        private bool[] _drawnFiboLines = { true, false, true, true, true, false, true, true, true, true };

        /// <summary>
        /// Draw indexes TRACE_PERCENT by this array's positions, so a replacement array should keep
        /// one flag per level in the same order.
        /// </summary>
        public bool[] DrawnFiboLines
        {
            get { return _drawnFiboLines; }
            set { _drawnFiboLines = value; }
        }

        // - load ค่าเริ่มต้นจาก Config
        public FiboReTrace()
        {
            trendLineType = (int)cKeyCode.LINETYPE_FIBORETRACE;      // - แทนค่าประเภทเส้นเป้น Tredline

            // - เซ็ตสถานะการคำนวนยืดเส้น
            _isCheckStartExtendLine = false;
            // Neither anchor is extended for this tool.
            _isCheckEndExtendLine = false;

            // - เซ็ตสถานะการแสดงผล xx%|| xxx.xx
            isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboRetraceLine.IsDisplayValue;
            // - ตำแหน่งการแสดงผล
            _displaySide = ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySide;
            
            // - เลือก Fibo ที่จะแสดงผล
            _drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[0];
            // Each flag is copied on its own into this instance's array, so the settings array
            // must hold at least ten entries, and later edits to it do not change an existing
            // tool.
            _drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[1];
            _drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[2];
            _drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[3];
            _drawnFiboLines[4] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[4];
            _drawnFiboLines[5] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[5];
            _drawnFiboLines[6] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[6];
            _drawnFiboLines[7] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[7];
            _drawnFiboLines[8] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[8];
            _drawnFiboLines[9] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[9];

            // - เซ็ตสถานะการแสดงผลแบบ Default
            isDefaultDraw = ChartTrendlineSetting.Instance().FiboRetraceLine.IsDefaultCheck;

            // ALL_CHART shows the tool on every interval. The other modes depend on
            // InitIntervalChart.
            if (ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus the detail setting that sets the label
        /// font size.
        /// </summary>
        public FiboReTrace(cChartDetailSetting detailSetting)
        {
            trendLineType = (int)cKeyCode.LINETYPE_FIBORETRACE;      // - แทนค่าประเภทเส้นเป้น Tredline

            // - เซ็ตสถานะการคำนวนยืดเส้น
            _isCheckStartExtendLine = false;
            _isCheckEndExtendLine = false;

            // - เซ็ตสถานะการแสดงผล xx%|| xxx.xx
            isDisplayRateOrRatio = ChartTrendlineSetting.Instance().FiboRetraceLine.IsDisplayValue;
            // - ตำแหน่งการแสดงผล
            _displaySide = ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySide;

            // - เลือก Fibo ที่จะแสดงผล
            _drawnFiboLines[0] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[0];
            _drawnFiboLines[1] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[1];
            _drawnFiboLines[2] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[2];
            _drawnFiboLines[3] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[3];
            _drawnFiboLines[4] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[4];
            _drawnFiboLines[5] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[5];
            _drawnFiboLines[6] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[6];
            _drawnFiboLines[7] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[7];
            _drawnFiboLines[8] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[8];
            _drawnFiboLines[9] = ChartTrendlineSetting.Instance().FiboRetraceLine.DrawnFiboLines[9];

            // - เซ็ตสถานะการแสดงผลแบบ Default
            isDefaultDraw = ChartTrendlineSetting.Instance().FiboRetraceLine.IsDefaultCheck;

            // DrawLineType uses this to choose the theme font at FiboRetraceValueTextSize.
            mDetailSetting = detailSetting;

            if (ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_ALL_CHART)
            {
                IsShowAllFootType = true;
            }
            else
            {
                IsShowAllFootType = false;
            }
        }

        /// <summary>
        /// Skipped by XmlSerializer. After deserialization it stays null, and labels fall back to
        /// ObjectBase._font.
        /// </summary>
        [XmlIgnore]
        public cChartDetailSetting Setting
        {
            get { return mDetailSetting; }
            set { mDetailSetting = value; }
        }

        /// <summary>
        /// Same interval marking as the fan, but driven by the FiboRetraceLine setting.
        /// SPECIFIC_CHART shows only interval_key, while LOWER_CHART shows every key up to and
        /// including it in the list order.
        /// </summary>
        public void InitIntervalChart(string interval_key)
        {
            if (ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_SPECIFIC_CHART)    // - เลือกแสดงเฉพาะ TimeFram ที่เลือกไว้ 
            {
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
                ShownFootTypes[interval_key] = true;
            }
            else if (ChartTrendlineSetting.Instance().FiboRetraceLine.DisplaySetting == (int)cKeyCode.TRENDLINE_OPTIONS_LOWER_CHART)  // - เลือกแสดงให้เฉพาะ TimeFram ที่ต่งกว่าปัจจุบัน 
            {
                // For interval_key "5", the first six keys ("15" through "5") are shown. An
                // unknown key leaves all fourteen shown.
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

                    if (a[i] == interval_key)
                    {
                        cond = false;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the base anchor line first, then one horizontal level for each enabled flag.
        /// </summary>
        public override void Draw(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            base.Draw(g, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
            // path
            int iMax = TRACE_PERCENT.Length;
            // The loop runs over the flag array and reads the level at the same index.
            for (int i = 0; i < _drawnFiboLines.Length; i++)
            {
                if (_drawnFiboLines[i])
                {
                    DrawLineType(g, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, TRACE_PERCENT[i], m_BasicChartCalc);
                }
            }
        }

        /// <summary>
        /// Draws a single level: a horizontal line from the leftmost anchor x to the plot's right
        /// edge, then its labels. Any exception is logged with its stack trace instead of
        /// propagating.
        /// </summary>
        private void DrawLineType(Graphics g, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, float Percentage, cChartCalc m_BasicChartCalc)
        {
            try
            {
                Font font1 = new Font(ObjectBase._font.FontFamily, ObjectBase._font.Size, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                Color tempColor = _color;

                if (mDetailSetting != null)
                {
                    font1 = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, mDetailSetting.FiboRetraceValueTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                }

                // Both points start at the same x, start1. Their y values are the two anchor
                // heights, shifted by _top.
                PointF start = new PointF((float)start1, (float)start2 + _top);
                PointF end = new PointF((float)start1, (float)end2 + _top);
                // Equal anchor prices collapse every level onto one height, so nothing is drawn.
                if (start == end)
                {
                    return;
                }
                // The levels always begin at the leftmost anchor's x.
                if (start1 > end1)
                {
                    start = new PointF((float)end1, (float)start2 + _top);
                    end = new PointF((float)end1, (float)end2 + _top);
                }

                // For example, 0.618 gives "61.8%" and 4.236 gives "423.6%".
                string precentText = string.Format("{0:#####.###}%", Percentage * 100);
                // Moves the y from the start height toward the end height by the level fraction.
                // With start 100 and end 300, level 0.618 lands at 100 + 200 × 0.618 = 223.6.
                start.Y = start.Y + ((end.Y - start.Y) * Percentage);
                using (Pen pen = CreatePenForDraw())
                {
                    // Levels 0 and 1 stay solid, dashed only for clones. Every other level uses
                    // _dashValues.
                    if (Percentage == 0 || Percentage == 1)
                    {
                        if (isClone)
                        {
                            pen.DashPattern = DashValues;
                        }
                    }
                    else
                    {
                        pen.DashPattern = _dashValues;
                    }

                    #region Draw Line

                    try
                    {
                        // The segment stays at the level's height and runs to the plot's right
                        // edge. An exception while drawing it is swallowed, so the labels are
                        // still attempted.
                        PointF p1 = new PointF(start.X, start.Y);
                        PointF p2 = new PointF((float)_AllWidth - _right, start.Y);
                        LineP tmpLine = new LineP(new PointD(p1), new PointD(p2));
                        if (tmpLine.clip(_AllWidth, _AllHeight))
                        {
                            tmpLine.DrawLine(g, pen);
                        }
                    }
                    catch { };

                    #endregion Draw Line

                    #region Draw percent and value text

                    // Labels are written only when the anchor x is within the plot's right edge.
                    if (end.X <= _AllWidth - _right)
                    {
                        if (isDisplayRateOrRatio)
                        {
                            // Converts the level's y, taken relative to the plot top, back into a
                            // price, which is formatted with _decimalDigit decimals.
                            double lastCalcValue = xutil.TredMapYToValue(_Min, _Max, _AllHeight - (_top + _bottom), start.Y - _top, true, (int)cKeyCode.CHARTTOOL_LEVEL);
                            string fiboValueTxt = string.Format(xutil.doCreateParserFormatDoubleToString(_decimalDigit), lastCalcValue);

                            // BOTHSIDE: the price sits at the level's left end and the percent at
                            // the right edge, both just above the line.
                            if (DisplaySide == (int)cKeyCode.TRENDLINE_POSITION_BOTHSIDE)
                            {
                                g.DrawString(fiboValueTxt, font1, new SolidBrush(tempColor), new PointF((float)start.X, start.Y - g.MeasureString(fiboValueTxt, font1).Height));
                                g.DrawString(precentText, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - g.MeasureString(precentText, font1).Width, start.Y - g.MeasureString(precentText, font1).Height));
                            }
                            else if (DisplaySide == (int)cKeyCode.TRENDLINE_POSITION_LEFT)
                            {
                                // The percent is flush with the right edge, and the price sits 3
                                // px to its left.
                                SizeF pctNameSize = g.MeasureString(precentText, font1);
                                SizeF pctValueSize = g.MeasureString(fiboValueTxt, font1);
                                g.DrawString(precentText, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - pctNameSize.Width, start.Y - pctNameSize.Height));
                                g.DrawString(fiboValueTxt, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - pctNameSize.Width - pctValueSize.Width - 3, start.Y - pctValueSize.Height)); //add 3-px
                            }
                            else
                            {
                                // The price is flush with the right edge, and the percent sits 3
                                // px to its left.
                                SizeF pctNameSize = g.MeasureString(precentText, font1);
                                SizeF pctValueSize = g.MeasureString(fiboValueTxt, font1);
                                g.DrawString(precentText, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - pctNameSize.Width - pctValueSize.Width - 3, start.Y - pctNameSize.Height));  //add 3-px
                                g.DrawString(fiboValueTxt, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - pctValueSize.Width, start.Y - pctValueSize.Height));
                            }
                        }
                        else
                        {
                            // With values off, only the percent is shown, right-aligned at the
                            // plot edge.
                            g.DrawString(precentText, font1, new SolidBrush(tempColor), new PointF((float)_AllWidth - _right - g.MeasureString(precentText, font1).Width, start.Y - g.MeasureString(precentText, font1).Height));
                        }
                    }

                    #endregion Draw percent and value text
                }
            }
            catch (Exception ex)
            {
                // - show log
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }
        }

        #region Cal. Xpoint between startLine and endLine and FiboLine

        /// <summary>
        /// Hit test for deletion, with the same rule as SearchSelected: a point between the earlier
        /// anchor's x and the plot's right edge, within 5 px of any level's height, is a hit.
        /// Otherwise the base SearchSelected decides.
        /// </summary>
        public override bool SearchSelectedForDelete(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            // The band starts at the earlier of the two anchor times, which is the same leftmost x
            // where Draw begins the levels.
            float sX = (float)m_BasicChartCalc.TrendGetXAtTime(_startTime > _endTime ? _endTime : _startTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            float endX = (float)_AllWidth - _right;
            float _posible_y;
            double startY = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true)) + _top;
            double endY = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true)) + _top;
            int _percentLen = TRACE_PERCENT.Length;
            // Both bounds are strict, so a point exactly on either edge is not tested against the
            // levels.
            if (sX < p.X && p.X < endX)
            {
                for (int i = 0; i < _percentLen; i++)
                {
                    // Every level in TRACE_PERCENT is tested here, whatever the _drawnFiboLines
                    // flags say. With startY 100, endY 300 and level 0.5, the level sits at y 200,
                    // so p.Y must fall between 195 and 205.
                    _posible_y = (float)(startY + ((endY - startY) * TRACE_PERCENT[i]));

                    if ((_posible_y - 5 < p.Y && p.Y < _posible_y + 5))
                    {
                        return true;
                    }
                }
            }
            return base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
        }

        /// <summary>
        /// Reports a hit when p lies horizontally between the leftmost anchor and the plot's right
        /// edge and within 5 px of any level's pixel height. Otherwise it falls back to the base
        /// anchor-line test.
        /// </summary>
        public override bool SearchSelected(PointF p, double _AllWidth, double _AllHeight, double _Min, double _Max, int _iStart, int _iNum, int _left, int _top, int _right, int _bottom, cChartCalc m_BasicChartCalc)
        {
            float sX = (float)m_BasicChartCalc.TrendGetXAtTime(_startTime > _endTime ? _endTime : _startTime, _AllWidth, _AllWidth - (_left + _right), _left, _iStart, _iNum);
            float endX = (float)_AllWidth - _right;
            float _posible_y;
            double startY = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _startPrice, true)) + _top;
            double endY = (xutil.TrendMapValueToY(_Min, _Max, _AllHeight - (_top + _bottom), _endPrice, true)) + _top;
            int _percentLen = TRACE_PERCENT.Length;
            // Outside this horizontal band, only the base test can select the tool.
            if (sX < p.X && p.X < endX)
            {
                for (int i = 0; i < _percentLen; i++)
                {
                    _posible_y = (float)(startY + ((endY - startY) * TRACE_PERCENT[i]));

                    if ((_posible_y - 5 < p.Y && p.Y < _posible_y + 5))
                    {
                        return true;
                    }
                }
            }
            return base.SearchSelected(p, _AllWidth, _AllHeight, _Min, _Max, _iStart, _iNum, _left, _top, _right, _bottom, m_BasicChartCalc);
        }

        #endregion Cal. Xpoint between startLine and endLine and FiboLine
    }
}
