/*
 * Computes three exponential moving averages of each candle's average close and draws them as
 * lines, with a legend, over a chart panel. Calc reads the three periods from the setting, runs
 * CalcEMA once per period over the whole source list, and stores one EMAData per candle holding
 * the copied bid, ask and average prices plus the three results. DrawOn and drawHeaderText read
 * only that stored list, so Calc has to run before them. CalcEMA walks the source list from its
 * highest index down, so the seed average sits at the high end and each lower index builds on the
 * one above. DrawOn maps the visible window to points, tests the mouse against each segment, then
 * paints the lines and the header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Text;

using ChartGeometry = Penguin.AppCode.CommonUtility;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Derives from cChartCalc; the constructor hands the source candles, this indicator's setting,
    /// the full settings array and the pair and interval strings to that base, and m_arrOrgData,
    /// m_Setting, m_arrChartCalcData and the mouse fields used below are inherited from it.
    /// </summary>
    public class EMACalc : cChartCalc
    {
        // Date , 
        // AVG.Bid.Open , AVG.Bid.High , AVG.Bid.Low , AVG.Bid.Close , 
        // AVG.Ask.Open , AVG.Ask.High , AVG.Ask.Low , AVG.Ask.Close , 
        // AVG.Open , AVG.High , AVG.Low , AVG.Close , 
        // EMA short
        // EMA mid
        // EMA long
        //
        // Parameters
        // Short term
        // Mid term
        // Long term
        private int _ShortTerm = 5;
        /// <summary>
        /// The defaults 5, 13 and 21 hold only until Calc runs with a non-null setting, which
        /// overwrites all three; drawHeaderText prints whichever values are current.
        /// </summary>
        private int _MidTerm = 13;
        private int _LongTerm = 21;

        /// <summary>
        /// Everything is passed through to the base; no calculation happens until Calc is called.
        /// </summary>
        public EMACalc(System.Collections.ArrayList _arrOrgData,
                       cChartSetting _Setting,
                       cChartSetting[] _arrSetting,
                       string _strCurrencyPairIndex,
                       string _strInterval)
            :base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
        }

        /// <summary>
        /// Rebuilds m_arrChartCalcData from scratch and always returns true. With an empty source
        /// list nothing is rebuilt, so whatever list was there before is left as it was.
        /// </summary>
        public override bool Calc()
        {
            if (m_arrOrgData.Count > 0)
            {
                // Without a setting, the periods from the previous run or the defaults are kept.
                if (m_Setting != null)
                {
                    // The parameter list is copied into a double array and its first three entries
                    // are taken as the short, mid and long periods, so it must hold at least three
                    // numeric entries; the int casts truncate, e.g. 13.9 becomes 13.
                    double[] temp_values = new double[m_Setting.m_arrParams.Count];
                    m_Setting.m_arrParams.CopyTo(temp_values);

                    _ShortTerm = (int)temp_values[0];
                    _MidTerm = (int)temp_values[1];
                    _LongTerm = (int)temp_values[2];
                }

                // Each period gets its own pass over the whole list starting at index 0; each
                // result array is one slot longer than the list, and only indices 0 to Count-1 are
                // read below.
                double[] arrShortResult = CalcEMA(_ShortTerm, 0, m_arrOrgData.Count);
                double[] arrMidResult = CalcEMA(_MidTerm, 0, m_arrOrgData.Count);
                double[] arrLongResult = CalcEMA(_LongTerm, 0, m_arrOrgData.Count);

                // A fresh list, filled in source order, so entry i, null gaps included, always
                // corresponds to source candle i.
                m_arrChartCalcData = new System.Collections.ArrayList();

                for (int i = 0; i < m_arrOrgData.Count; i++)
                {
                    var newCalcdata = new EMAData();
                    cCandleChartData chartData = (cCandleChartData)m_arrOrgData[i];
                    // A null candle yields a null entry instead of being skipped, which keeps
                    // positions aligned; DrawOn turns such entries into NaN points and
                    // drawHeaderText keeps its previous values for them.
                    if (chartData == null)
                    {
                        m_arrChartCalcData.Add(null);
                        continue;
                    }

                    // in order to be able to do post-mortem draw, a date-time is copied
                    newCalcdata.m_Date = chartData.m_Date;

                    // Slots 0 to 11 are read from the candle's own array with EMAData's indices,
                    // so the candle array must follow the same bid, ask and average layout and
                    // hold at least 12 values.
                    newCalcdata.m_arrValue[EMAData.EMADATA_BIDOPEN_INDEX]   = chartData.m_arrValue[EMAData.EMADATA_BIDOPEN_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_BIDHIGHT_INDEX]  = chartData.m_arrValue[EMAData.EMADATA_BIDHIGHT_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_BIDLOW_INDEX]    = chartData.m_arrValue[EMAData.EMADATA_BIDLOW_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_BIDCLOSE_INDEX]  = chartData.m_arrValue[EMAData.EMADATA_BIDCLOSE_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_ASKOPEN_INDEX]   = chartData.m_arrValue[EMAData.EMADATA_ASKOPEN_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_ASKHIGHT_INDEX]  = chartData.m_arrValue[EMAData.EMADATA_ASKHIGHT_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_ASKLOW_INDEX]    = chartData.m_arrValue[EMAData.EMADATA_ASKLOW_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_ASKCLOSE_INDEX]  = chartData.m_arrValue[EMAData.EMADATA_ASKCLOSE_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_AVERAGE_OPEN_INDEX]  = chartData.m_arrValue[EMAData.EMADATA_AVERAGE_OPEN_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_AVERAGE_HIGHT_INDEX] = chartData.m_arrValue[EMAData.EMADATA_AVERAGE_HIGHT_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_AVERAGE_LOW_INDEX]   = chartData.m_arrValue[EMAData.EMADATA_AVERAGE_LOW_INDEX];
                    newCalcdata.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX] = chartData.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX];

                    // The three results for index i go into slots 12 to 14; for the last period-1
                    // indices of each series they are NaN.
                    newCalcdata.m_arrValue[EMAData.EMADATA_SHORT_POINTS_INDEX] = arrShortResult[i];
                    newCalcdata.m_arrValue[EMAData.EMADATA_MID_POINTS_INDEX] = arrMidResult[i];
                    newCalcdata.m_arrValue[EMAData.EMADATA_LONG_POINTS_INDEX] = arrLongResult[i];

                    m_arrChartCalcData.Add(newCalcdata);
                }
            }

            return (true);
        }

        #region EMA Indicator

        /// <summary>
        /// Returns an array whose slot x-startIndex holds the EMA at source index x. It walks from
        /// the highest index down: indices above count-period are NaN, index count-period is seeded
        /// with the plain mean of the average closes of itself and the next period-1 candles, and
        /// each lower index applies (close - previous) * multiplier + previous, with previous taken
        /// from the slot just above. Example: count 10, period 5 gives NaN at 6 to 9, the mean of 5
        /// to 9 at index 5, and multiplier 2/6 from index 4 down.
        /// </summary>
        private double[] CalcEMA(int period, int startIndex, int count)
        {
            // One slot longer than count; the loop writes only slots 0 to count-1.
            double[] arrResult = new double[count + 1];
            // Cut-off index; when period exceeds count it is negative and every slot becomes NaN,
            // and when period equals count the seed lands on index 0.
            int nLoopStart = count - period;
            // Smoothing factor 2/(period+1): period 5 gives 0.333, 13 gives 0.143, 21 gives
            // 0.0909.
            double multiplier = (double)(2.0 / (period + 1));

            for (int x = (startIndex + count - 1); x >= startIndex; x--)
            {
                if (x > nLoopStart)
                {
                    arrResult[x - startIndex] = double.NaN;
                }
                else
                {
                    // A null candle gets NaN, and because each lower index is computed from the
                    // slot above, that NaN carries into every lower index of this series.
                    if (m_arrOrgData[x] == null)
                    {
                        arrResult[x - startIndex] = double.NaN;
                    }
                    else
                    {
                        double dEmaValue = 0.0;
                        // With startIndex 0 and a period of at least 1, as Calc calls it, only the
                        // seed index x == nLoopStart takes this branch.
                        if ((x == (startIndex + count) && x <= nLoopStart) ||
                            ((startIndex + count) > nLoopStart && x == nLoopStart))
                        {
                            // x+y stays within count-1 because x equals count-period. Null candles
                            // in the seed window are left out of both the sum and the divisor, and
                            // nCount is at least 1 since the candle at x was checked non-null.
                            // Example: closes 1.0, null, 2.0, 3.0, 4.0 give 10 / 4 = 2.5.
                            int nCount = 0;
                            for (int y = 0; y < period; y++)
                            {
                                cCandleChartData item = (cCandleChartData)m_arrOrgData[x + y];
                                if (item != null)
                                {
                                    nCount++;
                                    dEmaValue += item.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX];
                                }
                            }
                            dEmaValue /= nCount;
                        }
                        else
                        {
                            // arrResult[x - startIndex + 1] is the value just computed for index
                            // x+1, which is why the loop must run top-down. Example: previous 2.5,
                            // close 3.1, period 5 gives (3.1 - 2.5) * 0.333 + 2.5 = 2.7.
                            cCandleChartData item = (cCandleChartData)m_arrOrgData[x];
                            dEmaValue = (item.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX] - arrResult[x - startIndex + 1]) * multiplier + arrResult[x - startIndex + 1];
                        }
                        arrResult[x - startIndex] = dEmaValue;
                    }
                }
            }
            return (arrResult);
        }

        /// <summary>
        /// Draws the window of _iNum slots starting at _iStart. The window's highest index is
        /// placed at the left edge, half a slot in, and each lower index steps one slot to the
        /// right, while the point arrays are filled at idx = index - _iStart, so array order runs
        /// right to left on screen. It also sets isOnMouseMove when pMousePoint lies on a segment
        /// of a visible line. The first branch handles a window lying fully inside the data, the
        /// second one reaching past its end.
        /// </summary>
        public override void DrawOn(Graphics _Gd, 
                                    double _AllWidth,
                                    double _AllHeight,
                                    double _Width,
                                    double _Height,
                                    double _X,
                                    double _Y,
                                    double min,
                                    double max,
                                    int _iStart,
                                    int _iNum,
                                    int _DecimalEffectiveDigit)
        {
            // Anti-aliasing is set only for these lines and reset to None at the end of the
            // method.
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;

            // Cleared on every redraw, so it reports only a hit found during this call.
            isOnMouseMove = false;

            // Without a setting all three lines count as visible for hit-testing; otherwise the
            // setting's toggle list must hold at least three bool entries.
            System.Collections.ArrayList tempArrayList = m_Setting != null
                ? m_Setting.m_arrToggles
                : new System.Collections.ArrayList { true, true, true };

            // Example: with 100 entries, _iStart 90 and _iNum 10 take this branch, while _iNum 20
            // would need index 109 and takes the else branch.
            if ((_iStart + _iNum) <= m_arrChartCalcData.Count)
            {
                // start
                double[] m_minmax = new double[] { min, max };

                // Slot width; e.g. _Width 500 and _iNum 50 give 10, so points sit at _X+5, _X+15
                // and so on.
                double _OneWidth = (double)((double)_Width / _iNum);
                int Last = _iStart + _iNum - 1;

                // Not pre-filled, because this branch assigns every slot from _iNum-1 down to 0;
                // an unassigned slot would be a real (0,0) point, not a gap.
                System.Drawing.PointF[] listPoints_short = new PointF[_iNum];
                System.Drawing.PointF[] listPoints_mid = new PointF[_iNum];
                System.Drawing.PointF[] listPoints_long = new PointF[_iNum];

                double xpoint = _X + _OneWidth / 2;
                double ypoint_short = _Y;
                double ypoint_mid = _Y;
                double ypoint_long = _Y;
                double MaxValue = m_minmax[1];
                double MinValue = m_minmax[0];

                // idx always equals Last - _iStart and indexes the point arrays.
                int idx = Last - _iStart;
                while (Last >= _iStart)
                {
                    if (Last > m_arrChartCalcData.Count - 1)
                    {
                        Last = m_arrChartCalcData.Count - 1;
                        idx = Last - _iStart;
                        continue;
                    }

                    EMAData data = (EMAData)m_arrChartCalcData[Last];

                    if (data != null)
                    {
                        // Each EMA value is turned into an offset by xutil.MapValueToY from the
                        // visible min and max and the panel height, then shifted by the panel top
                        // _Y.
                        ypoint_short = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_SHORT_POINTS_INDEX], true));
                        ypoint_mid = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_MID_POINTS_INDEX], true));
                        ypoint_long = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_LONG_POINTS_INDEX], true));

                        PointF p_short = new PointF((float)xpoint, (float)ypoint_short);
                        PointF p_mid = new PointF((float)xpoint, (float)ypoint_mid);
                        PointF p_long = new PointF((float)xpoint, (float)ypoint_long);

                        listPoints_short[idx] = p_short;
                        listPoints_mid[idx] = p_mid;
                        listPoints_long[idx] = p_long;

                        // The first point processed has no neighbour yet; after that
                        // listPoints[idx + 1] is the point one slot to the left, so each test
                        // covers the segment just completed.
                        if (Last < _iStart + _iNum - 1)
                        {
                            // Lines are tested short, mid, long; once one hits, the later tests
                            // for this segment are skipped and the flag stays true.
                            if ((bool)tempArrayList[0] == true &&
                                ChartGeometry.IsOnLine(listPoints_short[idx + 1], p_short, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)tempArrayList[1] == true &&
                                isOnMouseMove == false && 
                                ChartGeometry.IsOnLine(listPoints_mid[idx + 1], p_mid, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)tempArrayList[2] == true &&
                                isOnMouseMove == false && 
                                ChartGeometry.IsOnLine(listPoints_long[idx + 1], p_long, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }
                        }
                    }
                    else
                    {
                        // A null entry becomes a NaN point, which drawLineWithoutNaNValue skips.
                        listPoints_short[idx] = new PointF(float.NaN, float.NaN);
                        listPoints_mid[idx] = new PointF(float.NaN, float.NaN);
                        listPoints_long[idx] = new PointF(float.NaN, float.NaN);
                    }

                    // One slot to the right for each step to a lower index.
                    xpoint += _OneWidth;
                    Last--;
                    idx--;
                }

                // draw
                System.Collections.ArrayList tempArrayLists = new System.Collections.ArrayList();
                tempArrayLists.Add(listPoints_short);
                tempArrayLists.Add(listPoints_mid);
                tempArrayLists.Add(listPoints_long);

                // Lines are painted first, so the header text is drawn over any line it overlaps.
                drawLines(_Gd, m_Setting, tempArrayLists);

                drawHeaderText(_Gd,
                                m_Setting,
                                tempArrayLists,
                                _AllWidth - 2,
                                _Y,
                                _DecimalEffectiveDigit);
                // end
            }
            else
            {
                // start
                double[] m_minmax = new double[] { min, max };

                double _OneWidth = (double)((double)_Width / (double)_iNum);
                // Starts at the index that would fill the window's top slot; when _iStart is above
                // 0 that is past the end of the data and the first pass clamps it to Count-1.
                // Example: 30 entries, _iStart 5, _iNum 40: Last starts at 34, clamps to 29, idx
                // becomes 24, and slots 25 to 39 stay NaN.
                int Last = _iStart + m_arrChartCalcData.Count - 1;

                System.Drawing.PointF[] listPoints_short = new PointF[_iNum];
                System.Drawing.PointF[] listPoints_mid = new PointF[_iNum];
                System.Drawing.PointF[] listPoints_long = new PointF[_iNum];
                // Pre-filled with NaN because only slots 0 to Count-1-_iStart receive real points
                // here. If _iStart lies beyond the data, the loop exits right after the clamp and
                // every slot stays NaN.
                for (int n = 0; n < _iNum; n++)
                {
                    listPoints_short[n] = listPoints_mid[n] = listPoints_long[n] = new PointF(float.NaN, float.NaN);
                }

                double xpoint = _X + _OneWidth / 2;
                double ypoint_short = _Y;
                double ypoint_mid = _Y;
                double ypoint_long = _Y;
                double MaxValue = m_minmax[1];
                double MinValue = m_minmax[0];

                int idx = Last - _iStart;
                while (Last >= _iStart)
                {
                    // continue makes the loop condition re-check the clamped index before any
                    // point is read.
                    if (Last > (m_arrChartCalcData.Count - 1))
                    {
                        Last = m_arrChartCalcData.Count - 1;
                        idx = Last - _iStart;
                        continue;
                    }

                    EMAData data = (EMAData)m_arrChartCalcData[Last];

                    if (data != null)
                    {
                        ypoint_short = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_SHORT_POINTS_INDEX], true));
                        ypoint_mid = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_MID_POINTS_INDEX], true));
                        ypoint_long = _Y + (double)(xutil.MapValueToY(m_minmax[0], m_minmax[1], _Height, data.m_arrValue[EMAData.EMADATA_LONG_POINTS_INDEX], true));

                        PointF p_short = new PointF((float)xpoint, (float)ypoint_short);
                        PointF p_mid = new PointF((float)xpoint, (float)ypoint_mid);
                        PointF p_long = new PointF((float)xpoint, (float)ypoint_long);

                        listPoints_short[idx] = p_short;
                        listPoints_mid[idx] = p_mid;
                        listPoints_long[idx] = p_long;

                        // Here Last is always below _iStart+_iNum-1, so even the first point is
                        // tested, against the pre-filled NaN in the slot above it.
                        if (Last < _iStart + _iNum - 1)
                        {
                            if ((bool)tempArrayList[0] == true &&
                                ChartGeometry.IsOnLine(listPoints_short[idx + 1], p_short, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)tempArrayList[1] == true &&
                                isOnMouseMove == false && 
                                ChartGeometry.IsOnLine(listPoints_mid[idx + 1], p_mid, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)tempArrayList[2] == true &&
                                isOnMouseMove == false && 
                                ChartGeometry.IsOnLine(listPoints_long[idx + 1], p_long, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }
                        }
                    }
                    else
                    {
                        listPoints_short[idx] = new PointF(float.NaN, float.NaN);
                        listPoints_mid[idx] = new PointF(float.NaN, float.NaN);
                        listPoints_long[idx] = new PointF(float.NaN, float.NaN);
                    }

                    xpoint += _OneWidth;
                    Last--;
                    idx--;
                }

                // draw
                System.Collections.ArrayList tempArrayLists = new System.Collections.ArrayList();
                tempArrayLists.Add(listPoints_short);
                tempArrayLists.Add(listPoints_mid);
                tempArrayLists.Add(listPoints_long);

                drawLines(_Gd, m_Setting, tempArrayLists);

                drawHeaderText(_Gd,
                                m_Setting,
                                tempArrayLists,
                                _AllWidth - 2,
                                _Y,
                                _DecimalEffectiveDigit);
                // end
            }  
            
            // Restores the mode set at the start of DrawOn.
            _Gd.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Draws each point array with the pen its position selects; position i in the setting's
        /// toggles, colours, styles and widths all refer to array i, so those lists must be at
        /// least as long as _arrayPoints.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, System.Collections.ArrayList _arrayPoints)
        {
            if (_setting == null)
            {
                // Without a setting, every series is drawn with fixed red, yellow and green, one
                // per point array, so there must be no more than three arrays. NaN points are
                // skipped when drawing.
                Color[] tempColorArrays = new Color[] { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    drawLineWithoutNaNValue(_Gd, new Pen(new SolidBrush(tempColorArrays[i])), (PointF[])_arrayPoints[i]);
                }
                return;
            }

            // get setting value
            System.Collections.ArrayList arrToggles = _setting.m_arrToggles;
            System.Collections.ArrayList arrParams = _setting.m_arrParams;
            System.Collections.ArrayList arrColors = _setting.m_arrColors;
            System.Collections.ArrayList arrLineStyles = _setting.m_arrLineStyle;
            System.Collections.ArrayList arrLineWidths = _setting.m_arrLineWidth;
            
            for (int i = 0; i < _arrayPoints.Count; i++)
            {
                // Created for every array, including ones switched off; if the style code matches
                // no case, the pen keeps a solid style and width 1.
                Pen tempPen = new Pen(new SolidBrush(Color.Black));

                // A toggled-off line is not drawn, matching DrawOn, which also skips it when
                // hit-testing.
                if ((bool)arrToggles[i] == true)
                {
                    PointF[] tempPoint = (PointF[])_arrayPoints[i];

                    tempPen.Color = (Color)arrColors[i];

                    // NORMAL, DASH and DOTTED take the configured width, while the _THICK styles
                    // fix it at 2; both DOTTED styles use DashDot. Style and width entries must be
                    // boxed ints, since unboxing to int throws for any other type.
                    switch((int)arrLineStyles[i])
                    {
                        case (int)ChartConst.LineStyleIndex.NORMAL:
                            tempPen.Width = (float)((int)arrLineWidths[i]);
                            break;
                        case (int)ChartConst.LineStyleIndex.DASH:
                            tempPen.DashStyle = DashStyle.Dash;
                            tempPen.Width = (float)((int)arrLineWidths[i]);
                            break;
                        case (int)ChartConst.LineStyleIndex.DOTTED:
                            tempPen.DashStyle = DashStyle.DashDot;
                            tempPen.Width = (float)((int)arrLineWidths[i]);
                            break;
                        case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                            tempPen.Width = (float)2;
                            break;
                        case (int)ChartConst.LineStyleIndex.DASH_THICK:
                            tempPen.DashStyle = DashStyle.Dash;
                            tempPen.Width = (float)2;
                            break;
                        case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                            tempPen.DashStyle = DashStyle.DashDot;
                            tempPen.Width = (float)2;
                            break;
                    }

                    drawLineWithoutNaNValue(_Gd, tempPen, tempPoint);
                }
            }        
        }

        /// <summary>
        /// Runs the base handling first, then sets isOnHeaderMouseMove when pMousePoint falls
        /// inside a fixed box at the left of the header; the box width is a constant, not the
        /// measured label text.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            // Reset on every move so the flag reflects only the current pointer position.
            isOnHeaderMouseMove = false;

            Font tempfont;
            // Size 17 gives a bold font of (17 - 1) * 1.3333334 ≈ 21.33 pixels; any other size is
            // regular, e.g. 13 gives 16 pixels. The settings entry at index 30 must be a
            // cChartDetailSetting or the cast throws.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                tempfont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                                    FontStyle.Bold,
                                    GraphicsUnit.Pixel);
            }
            else
            {
                tempfont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                                    GraphicsUnit.Pixel);
            }

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            string[] strEMAs = new string[]
                    { 
                        rm.GetString(ConstantData2.cswidgetlang_dett_031207, m_CultureInfo) + ConstantData2.csdettEMAprefix,
                        rm.GetString(ConstantData2.cswidgetlang_dett_031222, m_CultureInfo) + ConstantData2.csdettEMAposfix3,
                        rm.GetString(ConstantData2.cswidgetlang_dett_031221, m_CultureInfo) + ConstantData2.csdettEMAposfix3,
                        rm.GetString(ConstantData2.cswidgetlang_dett_031215, m_CultureInfo) + ConstantData2.csdettEMAposfix3
                    };

            // The int casts below truncate the width 117.07031 to 117.
            SizeF tSizef = new SizeF(117.07031f, ConstantData2.csfontsize_15);
            // Left edge at cslocation_0, top edge one unit below the header text's y.
            Rectangle tRect = new Rectangle(
                (int)ConstantData2.cslocation_0,
                (int)m_HeaderTextPointF.Y + 1,
                (int)tSizef.Width,
                (int)tSizef.Height);

            // The mouse position is truncated to int first; Rectangle.Contains includes the left
            // and top edges but not the right and bottom ones.
            if (tRect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Draws the legend only when a setting exists: the title, an underline beneath it, then
        /// one coloured label per toggled-on line, laid out left to right, each showing the line's
        /// period and its value, or csstrnonewithdash when the value is NaN.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd,
                                            cChartSetting _setting,
                                            System.Collections.ArrayList _arrayPoints,
                                            double _AllWidth,
                                            double _Y,
                                            int _DecimalEffectiveDigit)
        {
            Font tempfont = null;
            // Same font rule as OnMouseMove.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                tempfont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                                    FontStyle.Bold,
                                    GraphicsUnit.Pixel);
            }
            else
            {
                tempfont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily,
                                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                                    GraphicsUnit.Pixel);
            }

            // Values come from the entry at m_ValidID unless the cross line is shown or that entry
            // is null; in those cases m_StdValue1 to 3 keep what they held before. m_ValidID must
            // be a valid index into the list.
            if (m_bIsShowCrossLine == false &&
                m_arrChartCalcData[m_ValidID] != null)
            {
                m_StdValue1 = ((EMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[EMAData.EMADATA_SHORT_POINTS_INDEX];
                m_StdValue2 = ((EMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[EMAData.EMADATA_MID_POINTS_INDEX];
                m_StdValue3 = ((EMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[EMAData.EMADATA_LONG_POINTS_INDEX];
            }

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            // Entry 0 is the title; entries 1 to 3 are composite format strings filled with a
            // period and a formatted value.
            string[] strEMAs = new string[]
                            { 
                                rm.GetString(ConstantData2.cswidgetlang_dett_031223, m_CultureInfo) + ConstantData2.csdettEMAposfix1,
                                rm.GetString(ConstantData2.cswidgetlang_dett_031210, m_CultureInfo) + ConstantData2.csdettEMAposfix2,
                                rm.GetString(ConstantData2.cswidgetlang_dett_031200, m_CultureInfo) + ConstantData2.csdettEMAposfix2,
                                rm.GetString(ConstantData2.cswidgetlang_dett_031176, m_CultureInfo) + ConstantData2.csdettEMAposfix2
                            };

            if (_setting != null)
            {
                // The title uses the detail setting's text colour rather than a line colour.
                _Gd.DrawString(strEMAs[0],
                                tempfont,
                                new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor),
                                (float)ConstantData2.cslocation_0,
                                m_HeaderTextPointF.Y + ConstantData2.csposfix_1);
                        
                // The title's measured size sets both the underline length and where the first
                // label starts.
                SizeF size = _Gd.MeasureString(strEMAs[0], tempfont);

                // under line
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 
                                                    (float)ConstantData2.cslocation_0,
                                                    (int)m_HeaderTextPointF.Y + size.Height - (float)ConstantData2.cslocation_2,
                                                    size.Width - (float)ConstantData2.cslocation_5,
                                                    (int)m_HeaderTextPointF.Y + size.Height - (float)ConstantData2.cslocation_2);

                // The returned string is itself used as the composite format passed to
                // string.Format for each value.
                string strParserFormat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);

                // Running x position; each drawn label advances it by its own measured width, so
                // switched-off lines take no space. Example: a title 80 wide and a short label 60
                // wide put the mid label at 140.
                float nCurrentStrStart = size.Width;

                System.Collections.ArrayList tempArrayList = _setting.m_arrToggles;
                System.Collections.ArrayList arrParams = _setting.m_arrParams;
                System.Collections.ArrayList arrColors = _setting.m_arrColors;
                System.Collections.ArrayList arrLineStyles = _setting.m_arrLineStyle;

                string strText = "";
                // Loops over the whole toggle list, but only positions 0 to 2 draw anything;
                // arrColors must be at least as long as the toggle list because a pen is built for
                // every position before its toggle is checked.
                for (int i = 0; i < tempArrayList.Count; i++)
                {
                    // The pen is used only for its colour.
                    Pen tempPen = new Pen(new SolidBrush((Color)arrColors[i]));

                    if ((bool)tempArrayList[i] == true)
                    {
                        switch (i)
                        {
                            case 0:
                            {
                                // NaN here means the series has no value at that index, e.g. one
                                // of the last period-1 indices of the source list.
                                if (double.IsNaN(m_StdValue1) == false)
                                {
                                     strText = string.Format(strEMAs[1],
                                                        _ShortTerm,
                                                        string.Format(strParserFormat, m_StdValue1));
                                }
                                else
                                {
                                    strText = string.Format(strEMAs[1],
                                                        _ShortTerm,
                                                        ConstantData2.csstrnonewithdash);
                                }
                                _Gd.DrawString(strText,
                                                tempfont,
                                                new SolidBrush(tempPen.Color),
                                                (float)nCurrentStrStart,
                                                m_HeaderTextPointF.Y + ConstantData2.csposfix_1);
                                size = _Gd.MeasureString(strText, tempfont);
                                nCurrentStrStart += size.Width;
                            }
                            break;
                            case 1:
                            {
                                if (double.IsNaN(m_StdValue2) == false)
                                {
                                    strText = string.Format(strEMAs[2],
                                                            _MidTerm,
                                                            string.Format(strParserFormat, m_StdValue2));
                                }
                                else
                                {
                                    strText = string.Format(strEMAs[2],
                                                            _MidTerm,
                                                            ConstantData2.csstrnonewithdash);
                                }
                                _Gd.DrawString(strText,
                                                tempfont,
                                                new SolidBrush(tempPen.Color),
                                                (float)nCurrentStrStart,
                                                m_HeaderTextPointF.Y + ConstantData2.csposfix_1);
                                size = _Gd.MeasureString(strText, tempfont);
                                nCurrentStrStart += size.Width;
                            }
                            break;
                            case 2:
                            {
                                if (double.IsNaN(m_StdValue3) == false)
                                {
                                    strText = string.Format(strEMAs[3],
                                                            _LongTerm,
                                                            string.Format(strParserFormat, m_StdValue3));
                                }
                                else
                                {
                                    strText = string.Format(strEMAs[3],
                                                            _LongTerm,
                                                            ConstantData2.csstrnonewithdash);
                                }
                                _Gd.DrawString(strText,
                                                tempfont,
                                                new SolidBrush(tempPen.Color),
                                                (float)nCurrentStrStart,
                                                m_HeaderTextPointF.Y + ConstantData2.csposfix_1);
                                size = _Gd.MeasureString(strText, tempfont);
                                nCurrentStrStart += size.Width;
                            }
                            break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
