/*
 * Computes a twelve-line exponential moving average ribbon over candle bars and draws it. Calc
 * runs CalcGMMA once for each period in periodTermArr, which settings parameters can overwrite,
 * and stores one GMMAData per bar. Each GMMAData holds the bar's copied bid, ask and average
 * prices plus the twelve results, with the first six in the S slots and the last six in the L
 * slots. DrawOn reads the list Calc built, maps the visible bars to twelve point arrays and flags
 * when the mouse lies on a toggled line. It then hands the arrays to drawLines and drawHeaderText,
 * and FixLenghtHeaderTextValue trims header text that would run past the right edge. The series
 * runs backward in index: each average is seeded at the highest usable index and carried down
 * toward index 0.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Keeps its periods in periodTermArr and uses the base members m_arrOrgData, m_Setting,
    /// m_arrSetting and m_arrChartCalcData for its input, options and output.
    /// </summary>
    public class GMMACalc : cChartCalc
    {
        /// <summary>
        /// Twelve default periods, shortest first. Entries 0 to 5 feed S1 to S6 and entries 6 to 11
        /// feed L1 to L6. Calc overwrites them in place from the settings parameters, so the values
        /// persist on this instance, and drawHeaderText prints whatever Calc last stored.
        /// </summary>
        int[] periodTermArr = new int[] { 3, 5, 8, 10, 12, 15, 30, 35, 40, 45, 50, 60 };

        /// <summary>
        /// Every argument goes straight to the base class, and nothing is computed until Calc runs.
        /// </summary>
        public GMMACalc(ArrayList _arrOrgData , cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex ,string _strInterval)
            :base( _arrOrgData , _Setting,_arrSetting ,_strCurrencyPairIndex , _strInterval)
        { }

        /// <summary>
        /// Returns one average per bar in [startIndex, startIndex + count), stored at i -
        /// startIndex. Slots with too few bars at and above them are NaN. The first slot with a
        /// full window is seeded with a simple average of average-close values, and every lower
        /// slot applies the exponential step to the slot just above it. Calc always calls this with
        /// startIndex 0 and count equal to the bar total.
        /// </summary>
        private double[] CalcGMMA(int period, int startIndex, int count)
        {
            // Sized one slot past count. The result for bar i lands at i - startIndex, and the
            // recursion reads the slot at i - startIndex + 1.
            double[] arrRetValue = new double[count + 1];
            // The highest index that still has a full period of bars at and above it. With count
            // 10 and period 3 this is 7, so indices 8 and 9 get NaN. If period exceeds count, the
            // value is negative and every result is NaN.
            int countOfPeriod = count - period;
            // Smoothing factor 2 / (period + 1). Period 3 gives 0.5 and period 12 gives 2/13,
            // about 0.1538.
            double divCount = 2.0 / (period + 1);

            // Walks from the highest index down, because each result needs the result one index
            // above it to be computed first.
            for (int i = startIndex + count - 1; i >= startIndex; i--)
            {
                // A slot without enough bars above it is NaN, and so is a null bar. That NaN then
                // flows through the exponential step into every lower index, because each step
                // builds on the slot above.
                if (i > countOfPeriod)
                    arrRetValue[i - startIndex] = Double.NaN;
                else if (m_arrOrgData[i] == null)
                    arrRetValue[i - startIndex] = Double.NaN;
                else
                {
                    cCandleChartData oData;
                    double value = 0d;

                    // With startIndex 0, the seed is taken at i == countOfPeriod, the first index
                    // reached that has a full period of bars above it.
                    if ((i == (startIndex + count) && i <= countOfPeriod) ||
                        ((startIndex + count) > countOfPeriod && i == countOfPeriod))
                    {
                        int avgCount = 0;

                        // Simple average of i through i + period - 1, counting only non-null bars.
                        // For example, closes of 1.10, 1.20 and 1.30 at indices 7, 8 and 9 give a
                        // seed of 1.20. If every bar in the window is null, 0 / 0 leaves the seed
                        // as NaN.
                        for (int j = 0; j < period; j++)
                        {
                            oData = (cCandleChartData)m_arrOrgData[i + j];
                            if (oData != null)
                            {
                                avgCount++;
                                // Reads the source bar through GMMAData's index constant, so the
                                // candle data must keep its average close at that same position.
                                value += oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_CLOSE_INDEX];
                            }
                        }
                        value /= avgCount;
                    }
                    else
                    {
                        oData = (cCandleChartData)m_arrOrgData[i];
                        // Exponential step from the result one index higher. With factor 0.5, a
                        // previous result of 1.20 and a close of 1.40, the result is (1.40 - 1.20)
                        // * 0.5 + 1.20 = 1.30.
                        value = (oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_CLOSE_INDEX] - arrRetValue[i - startIndex + 1]) * divCount + arrRetValue[i - startIndex + 1];
                    }

                    arrRetValue[i - startIndex] = value;
                }
            }

            return arrRetValue;
        }

        /// <summary>
        /// Runs only when source bars exist. It applies any period parameters from m_Setting,
        /// computes the twelve averages over the full bar list, then rebuilds m_arrChartCalcData
        /// bar by bar so that each index matches m_arrOrgData.
        /// </summary>
        public override bool Calc()
        {
            if (m_arrOrgData.Count > 0)
            {
                if (m_Setting != null)
                {
                    // Parameters overwrite periods by position, and each one must convert with
                    // Convert.ToInt32. A shorter list leaves the remaining entries as they were.
                    // The array has twelve slots, so the list may hold at most twelve entries.
                    for (int i = 0; i < m_Setting.m_arrParams.Count; i++)
                    {
                        periodTermArr[i] = Convert.ToInt32(m_Setting.m_arrParams[i]);
                    }
                }

                // tryCount steps through periodTermArr, so points1 to points12 use periods 0 to 11
                // in order.
                int tryCount = 0;

                double[] points1 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points2 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points3 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points4 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points5 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points6 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points7 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points8 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points9 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points10 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points11 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);
                double[] points12 = CalcGMMA(periodTermArr[tryCount++], 0, m_arrOrgData.Count);

                // A fresh list replaces any earlier result, with exactly one entry per source bar.
                this.m_arrChartCalcData = new ArrayList();
                for (int i = 0; i < m_arrOrgData.Count; i++)
                {
                    GMMAData oData = new GMMAData();
                    // A null bar, which CalcGMMA tolerates, gives a null entry here too.
                    cCandleChartData arrOrgData = (cCandleChartData)m_arrOrgData[i];
                    if (arrOrgData == null)
                    {
                        m_arrChartCalcData.Add(null);
                        continue;
                    }

                    oData.m_Date = arrOrgData.m_Date;

                    // Bid, ask and average open, high, low and close are copied by index. The
                    // GMMAData constants also index the source bar's array, so both layouts must
                    // match.
                    oData.m_arrValue[GMMAData.GMMADATA_BIDOPEN_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_BIDOPEN_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_BIDHIGHT_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_BIDHIGHT_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_BIDLOW_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_BIDLOW_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_BIDCLOSE_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_BIDCLOSE_INDEX];

                    oData.m_arrValue[GMMAData.GMMADATA_ASKOPEN_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_ASKOPEN_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_ASKHIGHT_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_ASKHIGHT_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_ASKLOW_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_ASKLOW_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_ASKCLOSE_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_ASKCLOSE_INDEX];

                    oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_OPEN_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_AVERAGE_OPEN_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_HIGHT_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_AVERAGE_HIGHT_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_LOW_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_AVERAGE_LOW_INDEX];
                    oData.m_arrValue[GMMAData.GMMADATA_AVERAGE_CLOSE_INDEX] = arrOrgData.m_arrValue[GMMAData.GMMADATA_AVERAGE_CLOSE_INDEX];

                    // The first six periods fill the S slots and the last six fill the L slots.
                    // DrawOn and drawHeaderText read them back in this same order.
                    oData.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX] = points1[i];
                    oData.m_arrValue[GMMAData.GMMADATA_S2_POINTS_INDEX] = points2[i];
                    oData.m_arrValue[GMMAData.GMMADATA_S3_POINTS_INDEX] = points3[i];
                    oData.m_arrValue[GMMAData.GMMADATA_S4_POINTS_INDEX] = points4[i];
                    oData.m_arrValue[GMMAData.GMMADATA_S5_POINTS_INDEX] = points5[i];
                    oData.m_arrValue[GMMAData.GMMADATA_S6_POINTS_INDEX] = points6[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L1_POINTS_INDEX] = points7[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L2_POINTS_INDEX] = points8[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L3_POINTS_INDEX] = points9[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L4_POINTS_INDEX] = points10[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L5_POINTS_INDEX] = points11[i];
                    oData.m_arrValue[GMMAData.GMMADATA_L6_POINTS_INDEX] = points12[i];

                    m_arrChartCalcData.Add(oData);
                }
            }

            // Returns true in every case. With no source bars, m_arrChartCalcData is left as it
            // was.
            return true;
        }

        /// <summary>
        /// Turns the visible bars _iStart to _iStart + _iNum - 1 into twelve point arrays, one per
        /// line, then draws the lines and the header row. The first branch handles a window that
        /// lies fully inside the data, and the second handles a window that runs past it. Both walk
        /// from the highest index down while xPos moves right one bar width per step, and both set
        /// isOnMouseMove during the walk.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double min, double max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Cleared before hit-testing and set below when the mouse lies on any toggled segment.
            isOnMouseMove = false;

            // Toggles are unboxed as bool at positions 0 to 11, so m_Setting must be non-null and
            // its list must hold at least twelve bool values.
            ArrayList toggles = m_Setting.m_arrToggles;

            // The whole window, from _iStart through _iStart + _iNum - 1, lies inside the
            // calculated list.
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                double[] newRange = new double[2] { min, max };

                // Each bar gets an equal slice, and its point sits at the slice centre. For
                // example, _Width 600 over 60 bars gives 10, so the first point is at _X + 5, the
                // next at _X + 15, and so on.
                double width = (double)_Width / _iNum;
                // Starts at the window's highest index. Higher indices are drawn on the left, and
                // xPos grows as drawIndex falls.
                int drawIndex = _iStart + _iNum - 1;

                System.Collections.Generic.List<PointF[]> lstArrPoints = new System.Collections.Generic.List<PointF[]>();

                // One point array per line, each _iNum long and indexed by the bar's offset from
                // _iStart.
                for (int i = 0; i < 12; i++)
                    lstArrPoints.Add(new PointF[_iNum]);

                double xPos = _X + width / 2;
                double yPoint1 = _Y;

                double yPoint2 = _Y;
                double yPoint3 = _Y;
                double yPoint4 = _Y;
                double yPoint5 = _Y;
                double yPoint6 = _Y;
                double yPoint7 = _Y;
                double yPoint8 = _Y;
                double yPoint9 = _Y;
                double yPoint10 = _Y;
                double yPoint11 = _Y;
                double yPoint12 = _Y;

                double yMax = newRange[1];
                double yMin = newRange[0];

                // pointIndex stays equal to drawIndex - _iStart, so slot 0 of each array holds the
                // rightmost point and slot _iNum - 1 the leftmost.
                int pointIndex = drawIndex - _iStart;

                while (drawIndex >= _iStart)
                {
                    if (drawIndex > m_arrChartCalcData.Count - 1)
                    {
                        drawIndex = m_arrChartCalcData.Count - 1;
                        pointIndex = drawIndex - _iStart;
                    }
                    else
                    {
                        GMMAData oChartData = (GMMAData)m_arrChartCalcData[drawIndex];
                        if (oChartData != null)
                        {
                            // Each line's value is placed by xutil.MapValueToY against the min to
                            // max range and _Height, then offset by the panel top _Y.
                            yPoint1 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX], true));

                            yPoint2 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S2_POINTS_INDEX], true));
                            yPoint3 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S3_POINTS_INDEX], true));
                            yPoint4 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S4_POINTS_INDEX], true));
                            yPoint5 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S5_POINTS_INDEX], true));
                            yPoint6 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S6_POINTS_INDEX], true));
                            yPoint7 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L1_POINTS_INDEX], true));
                            yPoint8 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L2_POINTS_INDEX], true));
                            yPoint9 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L3_POINTS_INDEX], true));
                            yPoint10 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L4_POINTS_INDEX], true));
                            yPoint11 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L5_POINTS_INDEX], true));
                            yPoint12 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L6_POINTS_INDEX], true));

                            // tryCount selects point arrays 0 to 11 in the same S1 to S6, then L1
                            // to L6, order that Calc used.
                            int tryCount = 0;

                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint1);

                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint2);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint3);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint4);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint5);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint6);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint7);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint8);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint9);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint10);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint11);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint12);

                            // The window's first bar has no earlier point, so it is not
                            // hit-tested. Each later segment runs from the point placed just
                            // before, at pointIndex + 1, to the current one.
                            if (drawIndex < _iStart + _iNum - 1)
                            {
                                if ((bool)toggles[0] && CommonUtility.IsOnLine(lstArrPoints[0][pointIndex + 1], lstArrPoints[0][pointIndex], pMousePoint))
                                    isOnMouseMove = true;


                                if ((bool)toggles[1] && CommonUtility.IsOnLine(lstArrPoints[1][pointIndex + 1], lstArrPoints[1][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[2] && CommonUtility.IsOnLine(lstArrPoints[2][pointIndex + 1], lstArrPoints[2][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[3] && CommonUtility.IsOnLine(lstArrPoints[3][pointIndex + 1], lstArrPoints[3][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[4] && CommonUtility.IsOnLine(lstArrPoints[4][pointIndex + 1], lstArrPoints[4][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[5] && CommonUtility.IsOnLine(lstArrPoints[5][pointIndex + 1], lstArrPoints[5][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[6] && CommonUtility.IsOnLine(lstArrPoints[6][pointIndex + 1], lstArrPoints[6][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[7] && CommonUtility.IsOnLine(lstArrPoints[7][pointIndex + 1], lstArrPoints[7][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[8] && CommonUtility.IsOnLine(lstArrPoints[8][pointIndex + 1], lstArrPoints[8][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[9] && CommonUtility.IsOnLine(lstArrPoints[9][pointIndex + 1], lstArrPoints[9][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[10] && CommonUtility.IsOnLine(lstArrPoints[10][pointIndex + 1], lstArrPoints[10][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[11] && CommonUtility.IsOnLine(lstArrPoints[11][pointIndex + 1], lstArrPoints[11][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                            }
                        }
                        else
                        {
                            // A null bar becomes NaN in all twelve arrays, so all lines share the
                            // same gap.
                            for (int i = 0; i < 12; i++)
                                lstArrPoints[i][pointIndex] = new PointF(float.NaN, float.NaN);
                        }

                        // Moves one slice right and one index down. The point array position
                        // follows drawIndex.
                        xPos += width;
                        drawIndex--;
                        pointIndex--;
                    }
                }

                // The point arrays are wrapped in line order for drawLines and drawHeaderText. The
                // header gets _AllWidth - 2, so trimmed text stops two pixels short of the edge.
                var tempArrayList = new ArrayList();

                for (int i = 0; i < 12; i++)
                    tempArrayList.Add(lstArrPoints[i]);

                this.drawLines(_Gd, m_Setting, tempArrayList);
                this.drawHeaderText(_Gd, m_Setting, tempArrayList, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // The window runs past the last calculated bar.
                double[] newRange = new double[2] { min, max };

                double width = (double)_Width / _iNum;
                // When _iStart is above 0, this start lies past the last index. The first loop
                // pass only clamps drawIndex and pointIndex and draws nothing. Array slots above
                // the clamped pointIndex stay NaN, so they are skipped when drawing.
                int drawIndex = _iStart + m_arrChartCalcData.Count - 1;

                System.Collections.Generic.List<PointF[]> lstArrPoints = new System.Collections.Generic.List<PointF[]>();

                // Every slot starts as NaN, so positions with no bar behind them keep no real
                // coordinate.
                for (int i = 0; i < 12; i++)
                {
                    PointF[] arrNaNPoints = new PointF[_iNum];
                    for (int k = 0; k < _iNum; k++)
                        arrNaNPoints[k] = new PointF(float.NaN, float.NaN);
                    lstArrPoints.Add(arrNaNPoints);
                }

                double xPos = _X + width / 2;
                double yPoint1 = _Y;

                double yPoint2 = _Y;
                double yPoint3 = _Y;
                double yPoint4 = _Y;
                double yPoint5 = _Y;
                double yPoint6 = _Y;
                double yPoint7 = _Y;
                double yPoint8 = _Y;
                double yPoint9 = _Y;
                double yPoint10 = _Y;
                double yPoint11 = _Y;
                double yPoint12 = _Y;

                double yMax = newRange[1];
                double yMin = newRange[0];

                // For example, with _iStart 0, 40 entries and _iNum 60, slots 39 down to 0 are
                // filled from the left edge and slots 40 to 59 stay NaN. If _iStart is at or past
                // the entry count, the clamp puts drawIndex below _iStart and nothing is filled.
                int pointIndex = drawIndex - _iStart;

                while (drawIndex >= _iStart)
                {
                    if (drawIndex > m_arrChartCalcData.Count - 1)
                    {
                        drawIndex = m_arrChartCalcData.Count - 1;
                        pointIndex = drawIndex - _iStart;
                    }
                    else
                    {
                        GMMAData oChartData = (GMMAData)m_arrChartCalcData[drawIndex];
                        if (oChartData != null)
                        {
                            yPoint1 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX], true));

                            yPoint2 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S2_POINTS_INDEX], true));
                            yPoint3 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S3_POINTS_INDEX], true));
                            yPoint4 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S4_POINTS_INDEX], true));
                            yPoint5 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S5_POINTS_INDEX], true));
                            yPoint6 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_S6_POINTS_INDEX], true));
                            yPoint7 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L1_POINTS_INDEX], true));
                            yPoint8 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L2_POINTS_INDEX], true));
                            yPoint9 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L3_POINTS_INDEX], true));
                            yPoint10 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L4_POINTS_INDEX], true));
                            yPoint11 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L5_POINTS_INDEX], true));
                            yPoint12 = (_Y + xutil.MapValueToY(newRange[0], newRange[1], _Height, oChartData.m_arrValue[GMMAData.GMMADATA_L6_POINTS_INDEX], true));

                            int tryCount = 0;

                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint1);

                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint2);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint3);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint4);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint5);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint6);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint7);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint8);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint9);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint10);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint11);
                            lstArrPoints[tryCount++][pointIndex] = new PointF((float)xPos, (float)yPoint12);

                            // In this branch, the condition holds for every drawn bar. The first
                            // drawn bar is therefore tested against its NaN neighbour at
                            // pointIndex + 1.
                            if (drawIndex < _iStart + _iNum - 1)
                            {
                                if ((bool)toggles[0] && CommonUtility.IsOnLine(lstArrPoints[0][pointIndex + 1], lstArrPoints[0][pointIndex], pMousePoint))
                                    isOnMouseMove = true;


                                if ((bool)toggles[1] && CommonUtility.IsOnLine(lstArrPoints[1][pointIndex + 1], lstArrPoints[1][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[2] && CommonUtility.IsOnLine(lstArrPoints[2][pointIndex + 1], lstArrPoints[2][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[3] && CommonUtility.IsOnLine(lstArrPoints[3][pointIndex + 1], lstArrPoints[3][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[4] && CommonUtility.IsOnLine(lstArrPoints[4][pointIndex + 1], lstArrPoints[4][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[5] && CommonUtility.IsOnLine(lstArrPoints[5][pointIndex + 1], lstArrPoints[5][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[6] && CommonUtility.IsOnLine(lstArrPoints[6][pointIndex + 1], lstArrPoints[6][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[7] && CommonUtility.IsOnLine(lstArrPoints[7][pointIndex + 1], lstArrPoints[7][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[8] && CommonUtility.IsOnLine(lstArrPoints[8][pointIndex + 1], lstArrPoints[8][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[9] && CommonUtility.IsOnLine(lstArrPoints[9][pointIndex + 1], lstArrPoints[9][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[10] && CommonUtility.IsOnLine(lstArrPoints[10][pointIndex + 1], lstArrPoints[10][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                                if ((bool)toggles[11] && CommonUtility.IsOnLine(lstArrPoints[11][pointIndex + 1], lstArrPoints[11][pointIndex], pMousePoint))
                                    isOnMouseMove = true;
                            }
                        }
                        else
                        {
                            // A null bar writes NaN over its slot in all twelve arrays.
                            for (int i = 0; i < 12; i++)
                                lstArrPoints[i][pointIndex] = new PointF(float.NaN, float.NaN);
                        }

                        xPos += width;
                        drawIndex--;
                        pointIndex--;
                    }
                }

                // Draws and labels the same way as the first branch, using the partly NaN arrays.
                var tempArrayList = new ArrayList();

                for (int i = 0; i < 12; i++)
                    tempArrayList.Add(lstArrPoints[i]);

                this.drawLines(_Gd, m_Setting, tempArrayList);
                this.drawHeaderText(_Gd, m_Setting, tempArrayList, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }

            // Resets smoothing to None after anti-aliased drawing, for whatever draws next on this
            // Graphics.
            _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        }

        /// <summary>
        /// Draws each line's point array. With no settings, it uses fixed colours for all arrays;
        /// otherwise it draws only toggled lines, using the configured colour, dash style and
        /// width.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            if (_setting == null)
            {
                // Without settings, every array is drawn straight through Graphics.DrawLines,
                // regardless of toggles and including any NaN points. The colour table must have
                // at least as many entries as there are arrays.
                Color[] arrClrStd = new Color[]
                {
                    Color.Red,
                    Color.Yellow,
                    Color.Green,
                    Color.Yellow,
                    Color.Green,
                    Color.Green,
                    Color.Yellow,
                    Color.Green,
                    Color.Green,
                    Color.Yellow,
                    Color.Green,
                    Color.Green
                };

                for (int i = 0; i < _arrayPoints.Count; i++)
                    _Gd.DrawLines(new Pen(new SolidBrush(arrClrStd[i])), (PointF[])_arrayPoints[i]);

                return;
            }

            ArrayList toggles = _setting.m_arrToggles;
            ArrayList periods = _setting.m_arrParams;
            ArrayList colors = _setting.m_arrColors;
            ArrayList lineStyles = _setting.m_arrLineStyle;
            ArrayList lineWidth = _setting.m_arrLineWidth;

            // The toggles, colors, lineStyles and lineWidth lists are read at each array index, so
            // each must be at least as long as the array list.
            for (int i = 0; i < _arrayPoints.Count; i++)
            {
                // Starts as a solid black pen of width 1. The colour is replaced below, and a
                // style code outside 0 to 5 leaves the solid style and width 1 unchanged.
                Pen pen = new Pen(new SolidBrush(Color.Black));

                // A line whose toggle is off gets no drawing at all.
                if ((bool)toggles[i])
                {
                    PointF[] points = (PointF[])_arrayPoints[i];

                    pen.Color = (Color)colors[i];

                    // Codes 0 to 2 take their width from lineWidth, and codes 3 to 5 use a fixed
                    // width of 2.0. Codes 0 and 3 are solid, 1 and 4 are dashed, and 2 and 5 are
                    // dash-dot. Style and width entries must be boxed int, because unboxing any
                    // other type throws InvalidCastException.
                    switch ((int)lineStyles[i])
                    {
                        case 0:
                            {
                                pen.Width = (int)lineWidth[i];
                                break;
                            }

                        case 1:
                            {
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                pen.Width = (int)lineWidth[i];
                                break;
                            }

                        case 2:
                            {
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = (int)lineWidth[i];
                                break;
                            }

                        case 3:
                            {
                                pen.Width = 2.0f;
                                break;
                            }

                        case 4:
                            {
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                pen.Width = 2.0f;
                                break;
                            }

                        case 5:
                            {
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = 2.0f;
                                break;
                            }
                    }

                    // The configured pen and the raw point array, which may contain NaN slots, go
                    // to drawLineWithoutNaNValue.
                    drawLineWithoutNaNValue(_Gd, pen, points);
                }
            }
        }

        /// <summary>
        /// Shortens the string through ref until text that starts at xIndex fits within _AllWidth,
        /// and returns whether anything was removed. For example, at xIndex 900 with _AllWidth
        /// 1000, text that measures 130 loses trailing characters until it measures 100 or less.
        /// </summary>
        private bool FixLenghtHeaderTextValue(Graphics _Gd, double _AllWidth, float xIndex, Font mFont, ref string s)
        {
            bool bFix = false;
            // Re-measures the whole string after each single character is dropped. It stops at an
            // empty string, so text that cannot fit at all ends up empty.
            while (!string.IsNullOrEmpty(s) && xIndex + _Gd.MeasureString(s, mFont).Width > _AllWidth)
            {
                s = s.Substring(0, s.Length - 1);
                bFix = true;
            }

            return bFix;
        }

        /// <summary>
        /// After the base handling, sets isOnHeaderMouseMove when pMousePoint falls inside a
        /// 45.694443 by 15 box at the left edge, one pixel below m_HeaderTextPointF.Y. The test
        /// uses pMousePoint rather than the x and y arguments, and the box size is fixed rather
        /// than measured from the label.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            // Cleared on every move, so the flag reflects only the current pointer position.
            isOnHeaderMouseMove = false;

            Font mFont = null;

            // Font height is (DisplayTechnicalTextSize - 1) * 1.3333334 pixels, and the font is
            // bold only when the size is 17. Size 13 gives 16 px regular, and size 17 gives about
            // 21.33 px bold.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);

            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            string strIndicatorName = resource.GetString(js.bta(305191), m_CultureInfo) + js.bta(305196);

            string[] text = new string[] { strIndicatorName };

            SizeF sizef = new SizeF(45.694443f, 15f);

            // Coordinates are truncated to int for both the box and the mouse point before the
            // containment test.
            Rectangle rec = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)sizef.Width, (int)sizef.Height);

            if (rec.Contains(new Point((int)this.pMousePoint.X, (int)this.pMousePoint.Y)))
            {
                this.isOnHeaderMouseMove = true;
            }

        }

        /// <summary>
        /// Draws the underlined indicator label at the left edge, then one formatted value per
        /// toggled line, moving right. It stops after the first value that had to be shortened to
        /// fit within _AllWidth.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            Font mFont = null;

            // Uses the same font rule as OnMouseMove, so the text size matches the header hit box
            // logic.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);

            // When the cross line is hidden, the values come from entry m_ValidID. When the cross
            // line is shown, or that entry is null, the m_StdValue fields keep whatever they
            // already held.
            if (!m_bIsShowCrossLine && m_arrChartCalcData[m_ValidID] != null)
            {
                m_StdValue1 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX];
                m_StdValue2 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S2_POINTS_INDEX];
                m_StdValue3 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S3_POINTS_INDEX];
                m_StdValue4 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S4_POINTS_INDEX];
                m_StdValue5 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S5_POINTS_INDEX];
                m_StdValue6 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_S6_POINTS_INDEX];
                m_StdValue7 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L1_POINTS_INDEX];
                m_StdValue8 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L2_POINTS_INDEX];
                m_StdValue9 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L3_POINTS_INDEX];
                m_StdValue10 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L4_POINTS_INDEX];
                m_StdValue11 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L5_POINTS_INDEX];
                m_StdValue12 = ((GMMAData)m_arrChartCalcData[m_ValidID]).m_arrValue[GMMAData.GMMADATA_L6_POINTS_INDEX];
            }

            ResourceManager resource = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            // The label is looked up in the language resource for m_CultureInfo.
            string strIndicatorName = resource.GetString(js.bta(305198), m_CultureInfo);

            // Entry 0 is the label. Entries 1 to 12 serve as format strings, given the period and
            // the formatted value as arguments, in the same line order as the point arrays.
            string[] text = new string[]
            {
                strIndicatorName + js.bta(305171),
                js.bta(305174),
                js.bta(305153),
                js.bta(305164),
                js.bta(305399),
                js.bta(305378),
                js.bta(305389),
                js.bta(305368),
                js.bta(305347),
                js.bta(305358),
                js.bta(305337),
                js.bta(305316),
                js.bta(305327)
            };

            // Without settings, the header is not drawn at all.
            if (_setting != null)
            {
                _Gd.DrawString(text[0], mFont, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0.0f, m_HeaderTextPointF.Y + 1.0f);
                var strIndicatorSize = _Gd.MeasureString(text[0], mFont);
                // Underlines the label two pixels above the bottom of its measured height, ending
                // five pixels short of its measured width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + strIndicatorSize.Height - 2, strIndicatorSize.Width - 5, (int)m_HeaderTextPointF.Y + strIndicatorSize.Height - 2);

                // A single format string, built from _DecimalEffectiveDigit, is applied to every
                // value below.
                string mformat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);

                var TextMeasure = strIndicatorSize;
                // Values start right after the label and move right by each value's untrimmed
                // width. For example, a label 60 wide and a first value 80 wide put the second
                // value at 140.
                float xPos = TextMeasure.Width;

                ArrayList toggles = _setting.m_arrToggles;
                ArrayList periods = _setting.m_arrParams;
                ArrayList colors = _setting.m_arrColors;
                ArrayList lineStyles = _setting.m_arrLineStyle;

                string strParamValues = "";
                bool bFix = false;

                // Loops over toggles.Count, so colors must hold at least that many entries. Lines
                // that are toggled off take up no horizontal space.
                for (int i = 0; i < toggles.Count; i++)
                {
                    Pen pen = new Pen(new SolidBrush((Color)colors[i]));

                    if ((bool)toggles[i] && !bFix)
                    {
                        double value = Double.NaN;

                        // Maps the loop index to the matching stored value. An index above 11
                        // would leave the value as NaN.
                        switch (i)
                        {
                            case 0:
                            {
                                value = m_StdValue1;
                                break;
                            }

                            case 1:
                            {
                                value = m_StdValue2;
                                break;
                            }

                            case 2:
                            {
                                value = m_StdValue3;
                                break;
                            }

                            case 3:
                            {
                                value = m_StdValue4;
                                break;
                            }

                            case 4:
                            {
                                value = m_StdValue5;
                                break;
                            }

                            case 5:
                            {
                                value = m_StdValue6;
                                break;
                            }

                            case 6:
                            {
                                value = m_StdValue7;
                                break;
                            }

                            case 7:
                            {
                                value = m_StdValue8;
                                break;
                            }

                            case 8:
                            {
                                value = m_StdValue9;
                                break;
                            }

                            case 9:
                            {
                                value = m_StdValue10;
                                break;
                            }

                            case 10:
                            {
                                value = m_StdValue11;
                                break;
                            }

                            case 11:
                            {
                                value = m_StdValue12;
                                break;
                            }
                        }

                        // The period shown is periodTermArr[i], the value Calc last used. A NaN
                        // value is shown as a fixed placeholder string instead of a number.
                        strParamValues = string.Format(text[i + 1], periodTermArr[i], (Double.IsNaN(value) ? js.bta(305306) : string.Format(mformat, value)));

                        // Measured before trimming. This width only advances xPos when no trimming
                        // happened.
                        var intParamsValue = _Gd.MeasureString(strParamValues, mFont);

                        // Trims the text against _AllWidth, starting at the current xPos.
                        bFix = FixLenghtHeaderTextValue(_Gd, _AllWidth, xPos, mFont, ref strParamValues);

                        _Gd.DrawString(strParamValues, mFont, new SolidBrush(pen.Color), xPos, m_HeaderTextPointF.Y + 1.0f);

                        // A shortened value is drawn, and then no further values follow.
                        if (bFix)
                            break;

                        xPos += intParamsValue.Width;
                    }
                }
            }
        }
    }
}
