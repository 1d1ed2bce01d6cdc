/*
 * Computes five indicator series from candle data, stores one record per position, and draws them
 * as lines with shaded bands between them. Calc reads the range parameters into fields and builds
 * a copy of the input with null entries added in front. It then has CalcSpanModel fill the series
 * arrays and packs them, with the candle values, into m_arrChartCalcData. DrawOn maps the stored
 * records to screen points, tests the mouse against the lines and bands, then calls DrawLines and
 * drawHeaderText. The range fields set by Calc are read again by drawHeaderText, so Calc must run
 * before any drawing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;



namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Keeps the range settings from the last Calc and the padded input copy. Results go into the
    /// base m_arrChartCalcData list as one SpanModelData per padded position, which gives more
    /// records than input candles.
    /// </summary>
    internal class SpanModelCalc : cChartCalc
    {
        /// <summary>
        /// Window length for the standard midpoint. It comes from parameter slot 2, the same slot
        /// that fills _delayRange.
        /// </summary>
        private double _standardRange;

        /// <summary>
        /// Window length for the turning midpoint. It comes from parameter slot 0, the same slot
        /// that fills _preceding1St.
        /// </summary>
        private double _turningRange;

        /// <summary>
        /// Sets the number of null entries Calc puts in front of the copy (this value minus one,
        /// less any shortfall). It is also the number shown in the first preceding line's header
        /// label.
        /// </summary>
        private double _preceding1St;

        /// <summary>
        /// Window length for the second preceding midpoint, taken from parameter slot 1 and shown
        /// in its header label.
        /// </summary>
        private double _preceding2Nd;

        /// <summary>
        /// Offset for the delay line: the value at padded position i is the average close found
        /// delayRange minus one positions earlier in the padded copy.
        /// </summary>
        private double _delayRange;

        /// <summary>
        /// Input list with nulls inserted at index 0. CalcSpanModel reads only this list, so Calc
        /// must rebuild it before each CalcSpanModel call.
        /// </summary>
        private ArrayList _spanModelOrgData;


        /// <summary>
        /// Hands every argument to the base class. The range fields stay zero until Calc reads the
        /// parameters.
        /// </summary>
        public SpanModelCalc(ArrayList arrOrgData, cChartSetting setting, cChartSetting[] arrSetting,
            string strCurrencyPairIndex, string strInterval) : base(arrOrgData,
            setting, arrSetting, strCurrencyPairIndex, strInterval)
        {
        }

        /// <summary>
        /// Rebuilds m_arrChartCalcData from scratch on each call and returns true on every path
        /// that finishes without an exception.
        /// </summary>
        public override bool Calc()
        {
            // With no setting, the range fields keep whatever the previous Calc left in them, or
            // zero on the first run.
            if (m_Setting != null)
            {
                // Copies the parameter list into a plain array. The list needs at least three
                // entries, or reading slot 2 throws.
                var array = new double[m_Setting.m_arrParams.Count];
                m_Setting.m_arrParams.CopyTo(array);
                // Example: parameters {9, 52, 26} give standard 26, turning 9, first preceding 9,
                // second preceding 52 and delay 26.
                _standardRange = array[2];
                _turningRange = array[0];
                _preceding1St = array[0];
                _preceding2Nd = array[1];
                _delayRange = array[2];
            }

            // Total span the indicator needs: the first preceding value plus the longer of the two
            // midpoint windows. With the example parameters that is 9 + max(26, 9) = 35.
            var num = (int)_preceding1St + Math.Max((int)_standardRange, (int)_turningRange);
            var num2 = 0;
            // When the input is shorter than that span, the shortfall less two reduces the
            // padding. With 30 candles: 35 - 30 - 2 = 3.
            if (num > m_arrOrgData.Count)
            {
                num2 = num - m_arrOrgData.Count - 2;
            }

            // Clone gives a shallow copy, so the padded list shares the cChartData objects with
            // m_arrOrgData. Inserting nulls into it leaves the input list untouched.
            _spanModelOrgData = new ArrayList();
            _spanModelOrgData = (ArrayList)m_arrOrgData.Clone();
            // Puts preceding1St - 1 - shortfall nulls in front of the copy. That is 8 nulls for
            // 100 candles and 5 for 30 candles with the example parameters. The matching pad
            // length is worked out again inside CalcSpanModel.
            for (var i = 0; i < _preceding1St - 1.0 - num2; i++)
            {
                _spanModelOrgData.Insert(0, null);
            }

            // Starts at index 0. The five returned arrays come back in the order first preceding,
            // second preceding, delay, standard, turning.
            var arrayList = CalcSpanModel(0, 0, ChartConst.MAX_CHART_CANDLE, m_arrOrgData.Count, _standardRange,
                _turningRange, _preceding1St, _preceding2Nd, _delayRange);
            m_arrChartCalcData = new ArrayList();
            // Walks the padded length, so the record list ends up pad entries longer than the
            // input. The series arrays are read at the same index j.
            for (var j = 0; j < _spanModelOrgData.Count; j++)
            {
                var spanModelData = new SpanModelData();
                // Only the first count records get candle values, and they come from the unpadded
                // input at j. So record j holds original candle j next to the series values of
                // padded position j. Records past the input carry only series values and no date.
                if (j < m_arrOrgData.Count)
                {
                    var chartData = (cChartData)m_arrOrgData[j];
                    spanModelData.m_Date = chartData.m_Date;
                    spanModelData.m_arrValue[SpanModelData.BidOpenIndex] =
                        chartData.m_arrValue[SpanModelData.BidOpenIndex];
                    spanModelData.m_arrValue[SpanModelData.BigHightIndex] =
                        chartData.m_arrValue[SpanModelData.BigHightIndex];
                    spanModelData.m_arrValue[SpanModelData.BidLowIndex] =
                        chartData.m_arrValue[SpanModelData.BidLowIndex];
                    spanModelData.m_arrValue[SpanModelData.BidCloseIndex] =
                        chartData.m_arrValue[SpanModelData.BidCloseIndex];
                    spanModelData.m_arrValue[SpanModelData.AskOpenIndex] =
                        chartData.m_arrValue[SpanModelData.AskOpenIndex];
                    spanModelData.m_arrValue[SpanModelData.AskHightIndex] =
                        chartData.m_arrValue[SpanModelData.AskHightIndex];
                    spanModelData.m_arrValue[SpanModelData.AskLowIndex] =
                        chartData.m_arrValue[SpanModelData.AskLowIndex];
                    spanModelData.m_arrValue[SpanModelData.AskCloseIndex] =
                        chartData.m_arrValue[SpanModelData.AskCloseIndex];
                    spanModelData.m_arrValue[SpanModelData.AverageOpenIndex] =
                        chartData.m_arrValue[SpanModelData.AverageOpenIndex];
                    spanModelData.m_arrValue[SpanModelData.AverageHightIndex] =
                        chartData.m_arrValue[SpanModelData.AverageHightIndex];
                    spanModelData.m_arrValue[SpanModelData.AverageLowIndex] =
                        chartData.m_arrValue[SpanModelData.AverageLowIndex];
                    spanModelData.m_arrValue[SpanModelData.AverageCloseIndex] =
                        chartData.m_arrValue[SpanModelData.AverageCloseIndex];
                }

                // Maps the five result arrays into the record slots in the order CalcSpanModel
                // returned them.
                spanModelData.m_arrValue[SpanModelData.FirstPrecedingPointsIndex] =
                    ((double[])arrayList[0])[j];
                spanModelData.m_arrValue[SpanModelData.SecondPrecedingPointsIndex] =
                    ((double[])arrayList[1])[j];
                spanModelData.m_arrValue[SpanModelData.DelayPointsIndex] = ((double[])arrayList[2])[j];
                spanModelData.m_arrValue[SpanModelData.StandardPointsIndex] = ((double[])arrayList[3])[j];
                spanModelData.m_arrValue[SpanModelData.TurningPointsIndex] = ((double[])arrayList[4])[j];
                m_arrChartCalcData.Add(spanModelData);
            }

            return true;
        }


        /// <summary>
        /// Projects the records from _iStart onward into five point arrays, one slot per visible
        /// candle. It hit-tests the mouse against them and draws lines, bands and header. The two
        /// branches differ only in whether the window runs past the last record.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height,
            double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Anti-aliasing is switched on for the lines and polygons and set back to None at the
            // end of this method.
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;
            var arrToggles = m_Setting.m_arrToggles;
            // Cleared on every draw. Any line or band test below that finds the mouse point sets
            // it again.
            isOnMouseMove = false;
            // When the extra records past the input outnumber the slots left beyond
            // NUMBER_DISPLAY_CANDLE, and the input fills the window, the start moves right by the
            // difference. Example: 8 extra records and a gap of 3 move _iStart by 5.
            if (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE < m_arrChartCalcData.Count - m_arrOrgData.Count &&
                m_arrOrgData.Count > _iNum)
            {
                _iStart += m_arrChartCalcData.Count - m_arrOrgData.Count -
                           (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE);
            }

            // The first branch runs when every slot of the window has a record. Otherwise the
            // second branch pre-fills NaN points and draws only the records that exist.
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                double[] array = { _Min, _Max };
                // Slot width in pixels. Example: _Width 800 and _iNum 80 give 10 px, so the first
                // point sits at _X + 5.
                var num = _Width / _iNum;
                // Starts at the highest record index in the window and walks down to _iStart.
                var num2 = _iStart + _iNum - 1;
                var array2 = new PointF[_iNum];
                var array3 = new PointF[_iNum];
                var array4 = new PointF[_iNum];
                var array5 = new PointF[_iNum];
                var array6 = new PointF[_iNum];
                // X starts at the left slot centre and grows by one slot per step while the record
                // index falls. So array position k holds record _iStart + k, and the highest index
                // is drawn at the left edge.
                var num3 = _X + num / 2.0;
                var num4 = num2 - _iStart;
                while (num2 >= _iStart)
                {
                    if (num2 > m_arrChartCalcData.Count - 1)
                    {
                        num2 = m_arrChartCalcData.Count - 1;
                        num4 = num2 - _iStart;
                    }
                    else
                    {
                        var spanModelData = (SpanModelData)m_arrChartCalcData[num2];
                        double value;
                        double value2;
                        double value3;
                        double value4;
                        double value5;
                        // A null record gives NaN coordinates, which the drawing routines later
                        // skip.
                        if (spanModelData != null)
                        {
                            value = _Y + xutil.MapValueToY(array[0], array[1], _Height,
                                        spanModelData.m_arrValue[SpanModelData.FirstPrecedingPointsIndex], true);
                            value2 = _Y + xutil.MapValueToY(array[0], array[1], _Height,
                                         spanModelData.m_arrValue[SpanModelData.SecondPrecedingPointsIndex], true);
                            value3 = _Y + xutil.MapValueToY(array[0], array[1], _Height,
                                         spanModelData.m_arrValue[SpanModelData.DelayPointsIndex], true);
                            value4 = _Y + xutil.MapValueToY(array[0], array[1], _Height,
                                         spanModelData.m_arrValue[SpanModelData.StandardPointsIndex], true);
                            value5 = _Y + xutil.MapValueToY(array[0], array[1], _Height,
                                         spanModelData.m_arrValue[SpanModelData.TurningPointsIndex], true);
                        }
                        else
                        {
                            value = double.NaN;
                            value2 = double.NaN;
                            value3 = double.NaN;
                            value4 = double.NaN;
                            value5 = double.NaN;
                        }

                        var pointF = new PointF((float)num3, (float)value);
                        var pointF2 = new PointF((float)num3, (float)value2);
                        var pointF3 = new PointF((float)num3, (float)value3);
                        var pointF4 = new PointF((float)num3, (float)value4);
                        var pointF5 = new PointF((float)num3, (float)value5);
                        array2[num4] = pointF;
                        array3[num4] = pointF2;
                        array4[num4] = pointF3;
                        array5[num4] = pointF4;
                        array6[num4] = pointF5;
                        // The first point processed has no stored neighbour yet. Segment tests
                        // start from the second point, pairing the current point with the one
                        // stored at num4 + 1 on the previous step.
                        if (num2 < _iStart + _iNum - 1)
                        {
                            // Toggles 0, 1 and 2 guard the first preceding, second preceding and
                            // delay lines. Once one hits, the later tests are skipped.
                            if ((bool)arrToggles[0] && CommonUtility.IsOnLine(array2[num4 + 1], pointF, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)arrToggles[1] && isOnMouseMove == false &&
                                CommonUtility.IsOnLine(array3[num4 + 1], pointF2, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)arrToggles[2] && isOnMouseMove == false &&
                                CommonUtility.IsOnLine(array4[num4 + 1], pointF3, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }
                        }

                        num3 += num;
                        num2--;
                        num4--;
                    }
                }

                // The band outline runs along the first preceding points forward and back along
                // the second preceding points. Together they form one closed polygon for the
                // containment test.
                if ((bool)arrToggles[3] && isOnMouseMove == false)
                {
                    var arrayList = new ArrayList();
                    arrayList.AddRange(array2);
                    for (var num5 = array3.Length - 1; num5 >= 0; num5--)
                    {
                        arrayList.Add(array3[num5]);
                    }

                    isOnMouseMove = CommonUtility.IsInPolygon(arrayList, pMousePoint);
                }

                // Keeps the result order of CalcSpanModel. DrawLines relies on positions 0 and 1
                // being the preceding pair and positions 2 and 3 being delay and standard.
                var obj = new ArrayList
                {
                    array2,
                    array3,
                    array4,
                    array5,
                    array6
                };
                DrawLines(_Gd, m_Setting, obj);
                drawHeaderText(_Gd, m_Setting, obj, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // The window reaches past the last record, so some slots have no data.
                double[] array7 = { _Min, _Max };
                var num6 = _Width / _iNum;
                // Example: 108 records with _iStart 50 give 157. The first pass clamps this to 107
                // and sets num9 to 57, without moving X or stepping down. Slots 58 to 79 keep
                // their NaN points.
                var num7 = _iStart + m_arrChartCalcData.Count - 1;
                var array8 = new PointF[_iNum];
                var array9 = new PointF[_iNum];
                var array10 = new PointF[_iNum];
                var array11 = new PointF[_iNum];
                var array12 = new PointF[_iNum];
                // Pre-filling with NaN makes empty slots drop out of line drawing and of the
                // polygon filters.
                for (var n = 0; n < _iNum; n++)
                {
                    array8[n] = array9[n] = array10[n] = array11[n] = array12[n] = new PointF(float.NaN, float.NaN);
                }

                var num8 = _X + num6 / 2.0;
                var num9 = num7 - _iStart;
                while (num7 >= _iStart)
                {
                    // This pass only clamps the index and realigns the array position. The loop
                    // then repeats with the clamped value.
                    if (num7 > m_arrChartCalcData.Count - 1)
                    {
                        num7 = m_arrChartCalcData.Count - 1;
                        num9 = num7 - _iStart;
                    }
                    else
                    {
                        var spanModelData2 = (SpanModelData)m_arrChartCalcData[num7];
                        double value6;
                        double value7;
                        double value8;
                        double value9;
                        double value10;
                        if (spanModelData2 != null)
                        {
                            value6 = _Y + xutil.MapValueToY(array7[0], array7[1], _Height,
                                         spanModelData2.m_arrValue[SpanModelData.FirstPrecedingPointsIndex], true);
                            value7 = _Y + xutil.MapValueToY(array7[0], array7[1], _Height,
                                         spanModelData2.m_arrValue[SpanModelData.SecondPrecedingPointsIndex], true);
                            value8 = _Y + xutil.MapValueToY(array7[0], array7[1], _Height,
                                         spanModelData2.m_arrValue[SpanModelData.DelayPointsIndex], true);
                            value9 = _Y + xutil.MapValueToY(array7[0], array7[1], _Height,
                                         spanModelData2.m_arrValue[SpanModelData.StandardPointsIndex], true);
                            value10 = _Y + xutil.MapValueToY(array7[0], array7[1], _Height,
                                          spanModelData2.m_arrValue[SpanModelData.TurningPointsIndex], true);
                        }
                        else
                        {
                            value6 = double.NaN;
                            value7 = double.NaN;
                            value8 = double.NaN;
                            value9 = double.NaN;
                            value10 = double.NaN;
                        }

                        var pointF6 = new PointF((float)num8, (float)value6);
                        var pointF7 = new PointF((float)num8, (float)value7);
                        var pointF8 = new PointF((float)num8, (float)value8);
                        var pointF9 = new PointF((float)num8, (float)value9);
                        var pointF10 = new PointF((float)num8, (float)value10);
                        array8[num9] = pointF6;
                        array9[num9] = pointF7;
                        array10[num9] = pointF8;
                        array11[num9] = pointF9;
                        array12[num9] = pointF10;
                        // Same neighbour rule as the first branch. Here toggle 3 also tests the
                        // standard line.
                        if (num7 < _iStart + _iNum - 1)
                        {
                            if ((bool)arrToggles[0] && CommonUtility.IsOnLine(array8[num9 + 1], pointF6, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)arrToggles[1] && isOnMouseMove == false &&
                                CommonUtility.IsOnLine(array9[num9 + 1], pointF7, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)arrToggles[2] && isOnMouseMove == false &&
                                CommonUtility.IsOnLine(array10[num9 + 1], pointF8, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }

                            if ((bool)arrToggles[3] && isOnMouseMove == false &&
                                CommonUtility.IsOnLine(array11[num9 + 1], pointF9, pMousePoint))
                            {
                                isOnMouseMove = true;
                            }
                        }

                        num8 += num6;
                        num7--;
                        num9--;
                    }
                }

                // In this branch the band test is guarded by toggle 2. The outline goes forward
                // through the point with the larger Y at each slot, then backward through the
                // other point. Slots where the two Y values are equal, or where the second
                // preceding value is NaN, add no vertex.
                if ((bool)arrToggles[2] && isOnMouseMove == false)
                {
                    var arrayList2 = new ArrayList();
                    for (var num10 = 0; num10 < array8.Length; num10++)
                    {
                        if (!double.IsNaN(array8[num10].Y))
                        {
                            if (array8[num10].Y > array9[num10].Y)
                            {
                                arrayList2.Add(array8[num10]);
                            }
                            else if (array8[num10].Y < array9[num10].Y)
                            {
                                arrayList2.Add(array9[num10]);
                            }
                        }
                    }

                    for (var num11 = array9.Length - 1; num11 >= 0; num11--)
                    {
                        if (!double.IsNaN(array9[num11].Y))
                        {
                            if (array8[num11].Y > array9[num11].Y)
                            {
                                arrayList2.Add(array9[num11]);
                            }
                            else if (array9[num11].Y < array8[num11].Y)
                            {
                                arrayList2.Add(array8[num11]);
                            }
                        }
                    }

                    isOnMouseMove = CommonUtility.IsInPolygon(arrayList2, pMousePoint);
                }

                // Same series order as in the first branch, so DrawLines and drawHeaderText read
                // the slots the same way.
                var obj2 = new ArrayList
                {
                    array8,
                    array9,
                    array10,
                    array11,
                    array12
                };
                DrawLines(_Gd, m_Setting, obj2);
                drawHeaderText(_Gd, m_Setting, obj2, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
            }

            _Gd.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Counts the points with a NaN X or Y, copies the rest in their original order into an
        /// array of exact size, and fills that polygon. Example: five points with two NaN ones give
        /// a three-vertex polygon.
        /// </summary>
        private void RemoveNaNAndFillPoligon(Graphics Graphics, PointF[] points, SolidBrush color)
        {
            var num = 0;
            for (var i = 0; i < points.Length; i++)
            {
                var pointF = points[i];
                if (double.IsNaN(pointF.X))
                {
                    num++;
                }
                else if (double.IsNaN(pointF.Y))
                {
                    num++;
                }
            }

            // The size is the count from the first pass, so the second pass fills the new array
            // exactly.
            var array = new PointF[points.Length - num];
            var num2 = 0;
            for (var j = 0; j < points.Length; j++)
            {
                var pointF2 = points[j];
                if (!double.IsNaN(pointF2.X) && !double.IsNaN(pointF2.Y))
                {
                    array[num2] = pointF2;
                    num2++;
                }
            }

            Graphics.FillPolygon(color, array);
        }

        /// <summary>
        /// Draws the first three series as lines, then shades the band between a pair of series.
        /// The band is split into one polygon per run where the pair keeps the same order, and each
        /// polygon is closed at the crossing point.
        /// </summary>
        private void DrawLines(Graphics gd, cChartSetting setting, ArrayList arrayPoints)
        {
            // Any exception inside ends the rest of the drawing for this call without being
            // reported, including failed casts of setting entries.
            try
            {
                // Without a setting it uses fixed colours and shades the band between the delay
                // and standard series.
                if (setting == null)
                {
                    var array = new[]
                    {
                        Color.Purple,
                        Color.Green,
                        Color.Orange,
                        Color.Red,
                        Color.White
                    };
                    // Count - 2 limits the loop to the first three series, drawn in purple, green
                    // and orange.
                    for (var i = 0; i < arrayPoints.Count - 2; i++)
                    {
                        var array2 = (PointF[])arrayPoints[i];
                        for (var j = 0; j < array2.Length - 1; j++)
                        {
                            // A segment is drawn only when both ends have a Y value, so NaN gaps
                            // show as breaks.
                            if (!double.IsNaN(array2[j].Y) && !double.IsNaN(array2[j + 1].Y))
                            {
                                gd.DrawLine(new Pen(new SolidBrush(array[i])), array2[j], array2[j + 1]);
                            }
                        }
                    }

                    var array3 = (PointF[])arrayPoints[2];
                    var array4 = (PointF[])arrayPoints[3];
                    // The starting side comes from position 0. Each later position is compared
                    // against it to find where the two series cross.
                    var flag = array3[0].Y > array4[0].Y;
                    var arrayList = new ArrayList();
                    var color = Color.FromArgb(80, Color.Blue);
                    var color2 = Color.FromArgb(80, Color.Red);
                    var num = 0;
                    int k;
                    // The upper edge is collected from position 1. The scan stops at the first NaN
                    // in either series.
                    for (k = 1; k < array3.Length; k++)
                    {
                        var y = array3[k].Y;
                        var y2 = array4[k].Y;
                        if (double.IsNaN(y) || double.IsNaN(y2))
                        {
                            break;
                        }

                        // While the order matches the current side, the delay point is added to
                        // the current run's outline.
                        if (flag == y > y2)
                        {
                            arrayList.Add(array3[k]);
                            continue;
                        }

                        var pointF = array3[k];
                        var pointF2 = array4[k];
                        var pointF3 = array3[k - 1];
                        var pointF4 = array4[k - 1];
                        var pointF5 = findIntersection(pointF2, pointF3, pointF, pointF4);
                        pointF5.X = pointF.X;
                        pointF5.Y = pointF.Y;
                        arrayList.Add(pointF5);
                        // Closes the run by walking the standard series back from the previous
                        // position to where the run began.
                        for (var num2 = k - 1; num2 >= num; num2--)
                        {
                            arrayList.Add(array4[num2]);
                        }

                        var array5 = new PointF[arrayList.Count];
                        for (var l = 0; l < arrayList.Count; l++)
                        {
                            array5[l] = (PointF)arrayList[l];
                        }

                        arrayList.Clear();
                        // The next run begins at the crossing position. Its colour is picked from
                        // the new side: blue at alpha 80 when delay Y is greater, red at alpha 80
                        // otherwise.
                        num = k;
                        flag = y > y2;
                        RemoveNaNAndFillPoligon(gd, array5, flag ? new SolidBrush(color) : new SolidBrush(color2));
                    }

                    // Closes the last run the same way, from where the scan stopped back to the
                    // run start.
                    for (var num3 = k - 1; num3 >= num; num3--)
                    {
                        arrayList.Add(array4[num3]);
                    }

                    var array6 = new PointF[arrayList.Count];
                    for (var m = 0; m < arrayList.Count; m++)
                    {
                        array6[m] = (PointF)arrayList[m];
                    }

                    RemoveNaNAndFillPoligon(gd, array6, flag ? new SolidBrush(color) : new SolidBrush(color2));
                }
                else
                {
                    // With a setting, toggles, colours, styles and widths are read by series
                    // index.
                    var arrToggles = setting.m_arrToggles;
                    var arrColors = setting.m_arrColors;
                    var arrLineStyle = setting.m_arrLineStyle;
                    var arrLineWidth = setting.m_arrLineWidth;
                    // Series 0 to 2 each get their own pen. Series whose toggle is off are not
                    // drawn.
                    for (var n = 0; n < arrayPoints.Count - 2; n++)
                    {
                        var pen = new Pen(new SolidBrush(Color.Black));
                        if ((bool)arrToggles[n])
                        {
                            // Rebuilt from RGB only, so any alpha in the configured colour is
                            // dropped and the line is opaque.
                            pen.Color = Color.FromArgb(((Color)arrColors[n]).R, ((Color)arrColors[n]).G,
                                ((Color)arrColors[n]).B);
                            // Styles 0 to 2 use the configured width, and 3 to 5 the same dash
                            // patterns at width 2. Any other value keeps a solid pen of the
                            // default width.
                            switch ((int)arrLineStyle[n])
                            {
                                case 0:
                                    pen.Width = (int)arrLineWidth[n];
                                    break;
                                case 1:
                                    pen.DashStyle = DashStyle.Dash;
                                    pen.Width = (int)arrLineWidth[n];
                                    break;
                                case 2:
                                    pen.DashStyle = DashStyle.DashDot;
                                    pen.Width = (int)arrLineWidth[n];
                                    break;
                                case 3:
                                    pen.Width = 2f;
                                    break;
                                case 4:
                                    pen.DashStyle = DashStyle.Dash;
                                    pen.Width = 2f;
                                    break;
                                case 5:
                                    pen.DashStyle = DashStyle.DashDot;
                                    pen.Width = 2f;
                                    break;
                            }

                            var arrayPoints2 = (PointF[])arrayPoints[n];
                            drawLineWithoutNaNValue(gd, pen, arrayPoints2);
                        }
                    }

                    // Toggle 3 shades the band between the two preceding series. It uses colours 3
                    // and 4 at alpha 80.
                    if ((bool)arrToggles[3])
                    {
                        var array7 = (PointF[])arrayPoints[0];
                        var array8 = (PointF[])arrayPoints[1];
                        var flag2 = array7[0].Y > array8[0].Y;
                        var arrayList2 = new ArrayList();
                        var color2 = Color.FromArgb(80,
                            Color.FromArgb(((Color)arrColors[3]).R, ((Color)arrColors[3]).G,
                                ((Color)arrColors[3]).B));
                        var color3 = Color.FromArgb(80,
                            Color.FromArgb(((Color)arrColors[4]).R, ((Color)arrColors[4]).G,
                                ((Color)arrColors[4]).B));
                        var num4 = 0;
                        int n;
                        for (n = 0; n < array8.Length; n++)
                        {
                            var y3 = array7[n].Y;
                            var y4 = array8[n].Y;
                            // When both values are NaN the position is skipped. When exactly one
                            // is NaN the scan stops.
                            if (double.IsNaN(y3) || double.IsNaN(y4))
                            {
                                if (double.IsNaN(y3) && !double.IsNaN(y4))
                                {
                                    break;
                                }

                                if (double.IsNaN(y3) || !double.IsNaN(y4))
                                {
                                    continue;
                                }

                                break;
                            }

                            // While the first preceding Y stays on the same side of the second,
                            // the second preceding point extends the run.
                            if (flag2 == y3 > y4)
                            {
                                arrayList2.Add(array8[n]);
                                continue;
                            }

                            // A side change with an empty run only records the new side and starts
                            // the run there, so there is no crossing to close.
                            if (arrayList2.Count == 0)
                            {
                                arrayList2.Add(array8[n]);
                                flag2 = y3 > y4;
                                continue;
                            }

                            var pointF6 = array8[n];
                            var pointF7 = array7[n];
                            var pointF8 = array8[n - 1];
                            var pointF9 = array7[n - 1];
                            // Crossing of the second preceding segment from n - 1 to n with the
                            // first preceding segment between the same positions. It is shared by
                            // the closing run and the next one.
                            var pointF10 = findIntersection2(pointF8, pointF6, pointF7, pointF9);
                            arrayList2.Add(pointF10);
                            // Closes the run back along the first preceding points to the run
                            // start. Example: a run from 0 crossing at 5 gives second preceding
                            // points 0 to 4, the crossing, then first preceding points 4 to 0.
                            for (var num5 = n - 1; num5 >= num4; num5--)
                            {
                                arrayList2.Add(array7[num5]);
                            }

                            var array9 = new PointF[arrayList2.Count];
                            for (var num6 = 0; num6 < arrayList2.Count; num6++)
                            {
                                array9[num6] = (PointF)arrayList2[num6];
                            }

                            // The next run starts with the crossing as its first vertex. Stepping
                            // n back one makes the loop revisit position n, which now matches the
                            // new side and is added after the crossing.
                            arrayList2.Clear();
                            arrayList2.Add(pointF10);
                            num4 = n;
                            flag2 = y3 > y4;
                            // The colour follows the new side. A finished run where first
                            // preceding Y was not greater gets colour 3, and the other side gets
                            // colour 4.
                            RemoveNaNAndFillPoligon(gd, array9,
                                flag2 ? new SolidBrush(color2) : new SolidBrush(color3));
                            n--;
                        }

                        // Closes the final run from where the scan ended back to its start.
                        for (var num7 = n - 1; num7 >= num4; num7--)
                        {
                            arrayList2.Add(array7[num7]);
                        }

                        var array10 = new PointF[arrayList2.Count];
                        for (var num8 = 0; num8 < arrayList2.Count; num8++)
                        {
                            array10[num8] = (PointF)arrayList2[num8];
                        }

                        // Uses the same colour rule as the runs closed inside the loop. An empty
                        // outline is not filled.
                        if (!flag2)
                        {
                            if (array10.Length != 0)
                            {
                                RemoveNaNAndFillPoligon(gd, array10, new SolidBrush(color2));
                            }
                        }
                        else if (array10.Length != 0)
                        {
                            RemoveNaNAndFillPoligon(gd, array10, new SolidBrush(color3));
                        }
                    }
                }
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// After the base handler, recomputes only whether the mouse lies over the indicator title
        /// in the header.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) *
                    1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) *
                    1.3333334f, GraphicsUnit.Pixel);
            }

            var resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
            var headerTexts = new[]
            {
                resourceManager.GetString(js.bta(303334), m_CultureInfo) + js.bta(303314),
                resourceManager.GetString(js.bta(303317), m_CultureInfo) + js.bta(303305),
                resourceManager.GetString(js.bta(303282), m_CultureInfo) + js.bta(303305),
                resourceManager.GetString(js.bta(303266), m_CultureInfo) + js.bta(303305)
            };
            // The title box is 84 by 15 pixels at the left edge, starting one pixel below the
            // header Y. Example: header Y 40 covers rows 41 to 55 and columns 0 to 83.
            if (
                new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, 84, 15).Contains(
                    new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Draws the underlined title and up to three labels, each showing a range parameter and
        /// the matching series value. The labels sit side by side on the header line.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints,
            double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            Font font;
            // The size is (DisplayTechnicalTextSize - 1) * 4/3 pixels, and bold only at exactly
            // 17. Example: 17 gives about 21.3 px bold, and 12 gives about 14.7 px regular.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) *
                    1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1f) *
                    1.3333334f, GraphicsUnit.Pixel);
            }

            // With the crosshair shown, the m_StdValue fields are left as they are. Without it
            // they are refreshed from a record chosen here.
            if (!m_bIsShowCrossLine)
            {
                // When the standard window still fits past m_ValidID, the record turningRange - 1
                // entries further on is used. Example: m_ValidID 10 and turning 9 read record 18.
                // Otherwise record m_ValidID itself is used.
                if ((int)_standardRange + m_ValidID < m_arrChartCalcData.Count)
                {
                    m_StdValue1 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID + (int)_turningRange - 1]).m_arrValue[
                            SpanModelData.StandardPointsIndex];
                    m_StdValue2 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID + (int)_turningRange - 1]).m_arrValue[
                            SpanModelData.TurningPointsIndex];
                    m_StdValue3 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID + (int)_turningRange - 1]).m_arrValue[
                            SpanModelData.FirstPrecedingPointsIndex];
                    m_StdValue4 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID + (int)_turningRange - 1]).m_arrValue[
                            SpanModelData.SecondPrecedingPointsIndex];
                    m_StdValue5 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID + (int)_turningRange - 1]).m_arrValue[
                            SpanModelData.DelayPointsIndex];
                }
                else
                {
                    m_StdValue1 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID]).m_arrValue[
                            SpanModelData.StandardPointsIndex];
                    m_StdValue2 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID]).m_arrValue[
                            SpanModelData.TurningPointsIndex];
                    m_StdValue3 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID]).m_arrValue[
                            SpanModelData.FirstPrecedingPointsIndex];
                    m_StdValue4 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID]).m_arrValue[
                            SpanModelData.SecondPrecedingPointsIndex];
                    m_StdValue5 =
                        ((SpanModelData)m_arrChartCalcData[m_ValidID]).m_arrValue[SpanModelData.DelayPointsIndex];
                }
            }

            var resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
            // Entry 0 is the title. Entries 1 to 3 are format strings that take the range number
            // as the first argument and the formatted value as the second.
            var strArray = new[]
            {
                resourceManager.GetString(js.bta(303248), m_CultureInfo) + js.bta(303260),
                resourceManager.GetString(js.bta(303233), m_CultureInfo) + js.bta(305009),
                resourceManager.GetString(js.bta(305018), m_CultureInfo) + js.bta(305009),
                resourceManager.GetString(js.bta(305002), m_CultureInfo) + js.bta(305009)
            };
            // Nothing is drawn without a setting.
            if (_setting != null)
            {
                _Gd.DrawString(strArray[0], font,
                    new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0.0f,
                    m_HeaderTextPointF.Y + 1f);
                var sizeF = _Gd.MeasureString(strArray[0], font);
                // The underline runs two pixels above the bottom of the measured title and stops
                // five pixels short of its width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)),
                    0.0f, (int)m_HeaderTextPointF.Y + sizeF.Height - 2.0f, sizeF.Width - 5.0f,
                    (int)m_HeaderTextPointF.Y + sizeF.Height - 2.0f);
                // Format string built from the decimal digit count, applied to each value below.
                var text = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
                // Running X position. Each drawn label adds its measured width so the next one
                // starts where it ends.
                var num = sizeF.Width;
                var arrToggles = _setting.m_arrToggles;
                var arrColors = _setting.m_arrColors;
                if ((bool)arrToggles[0])
                {
                    var pen = new Pen(new SolidBrush(Color.FromArgb(((Color)arrColors[0]).R, ((Color)arrColors[0]).G,
                        ((Color)arrColors[0]).B)));
                    // A NaN value is replaced by a fixed placeholder string instead of being
                    // formatted.
                    var stringToDraw = string.Format(strArray[1], _preceding1St,
                        !double.IsNaN(m_StdValue3)
                            ? string.Format(text, m_StdValue3)
                            : js.bta(304982));
                    _Gd.DrawString(stringToDraw, font, new SolidBrush(pen.Color), num,
                        m_HeaderTextPointF.Y + 1f);
                    sizeF = _Gd.MeasureString(stringToDraw, font);
                    num += sizeF.Width;
                }

                if ((bool)arrToggles[1])
                {
                    var pen2 = new Pen(new SolidBrush(Color.FromArgb(((Color)arrColors[1]).R, ((Color)arrColors[1]).G,
                        ((Color)arrColors[1]).B)));
                    var stringToDraw2 = string.Format(strArray[2], _preceding2Nd,
                        !double.IsNaN(m_StdValue4)
                            ? string.Format(text, m_StdValue4)
                            : js.bta(304982));
                    _Gd.DrawString(stringToDraw2, font, new SolidBrush(pen2.Color), num,
                        m_HeaderTextPointF.Y + 1f);
                    sizeF = _Gd.MeasureString(stringToDraw2, font);
                    num += sizeF.Width;
                }

                // With the delay toggle off the method returns here, after the first two labels.
                if (!(bool)arrToggles[2])
                {
                    return;
                }

                var pen3 = new Pen(new SolidBrush(Color.FromArgb(((Color)arrColors[2]).R, ((Color)arrColors[2]).G,
                    ((Color)arrColors[2]).B)));
                var stringToDraw3 = string.Format(strArray[3], _delayRange,
                    !double.IsNaN(m_StdValue5)
                        ? string.Format(text, m_StdValue5)
                        : js.bta(304982));
                _Gd.DrawString(stringToDraw3, font, new SolidBrush(pen3.Color), num,
                    m_HeaderTextPointF.Y + 1f);
                sizeF = _Gd.MeasureString(stringToDraw3, font);
                num += sizeF.Width;
            }
        }

        /// <summary>
        /// Fills five arrays of length count plus pad, one entry per padded position, from the
        /// padded copy. The standard, turning and second preceding values are midpoints of the
        /// highest AverageHigh and lowest AverageLow over a forward window. First preceding is the
        /// mean of standard and turning, and delay is a lagged AverageClose.
        /// </summary>
        private ArrayList CalcSpanModel(int startIndex, int min, int max, int count, double standardRange,
            double turningRange, double preceding1St, double preceding2Nd, double delayRange)
        {
            var arrayList = new ArrayList();
            double num = max;
            double num2 = min;
            double num6 = double.MinValue;
            var num7 = double.MaxValue;
            // Pad length. Like Calc, it is preceding1St - 1, reduced by the shortfall when the
            // data is shorter than the needed span, so the array length lines up with the padded
            // list.
            var num8 = (int)preceding1St - 1;
            if ((int)preceding1St + Math.Max((int)standardRange, (int)turningRange) > count)
            {
                var num9 = (int)preceding1St + Math.Max((int)standardRange, (int)turningRange) - count - 2;
                if (num9 < num8)
                {
                    num8 -= num9;
                }
            }

            // Example: 100 candles and a pad of 8 give arrays of 108 entries. 30 candles and a pad
            // of 5 give 35.
            var num10 = count + num8;
            var array = new double[num10];
            var array2 = new double[num10];
            var array3 = new double[num10];
            var array4 = new double[num10];
            var array5 = new double[num10];
            for (var i = 0; i < num10; i++)
            {
                var num3 = i + startIndex;
                // Every slot starts as NaN and keeps it unless a value below is computed for it.
                array[i] = double.NaN;
                array2[i] = double.NaN;
                array3[i] = double.NaN;
                array4[i] = double.NaN;
                array5[i] = double.NaN;
                // Positions past the padded list and the null padding get no values at all.
                if (num3 >= _spanModelOrgData.Count || _spanModelOrgData[num3] == null)
                {
                    continue;
                }

                // A window is computed only when it fits inside the padded list. This leaves the
                // last standardRange - 1 positions as NaN.
                if (num3 + standardRange <= _spanModelOrgData.Count)
                {
                    var num11 = 0;
                    for (var j = num3; j < num3 + standardRange; j++)
                    {
                        if (j >= 0 && j < _spanModelOrgData.Count)
                        {
                            var cChartData = (cChartData)_spanModelOrgData[j];
                            if (cChartData == null)
                            {
                                continue;
                            }

                            // The extremes accumulate in num6 and num7, which are shared by all
                            // windows. That is why they are reset after each window.
                            num6 = Math.Max(num6,
                                cChartData.m_arrValue[SpanModelData.AverageHightIndex]);
                            num7 = Math.Min(num7,
                                cChartData.m_arrValue[SpanModelData.AverageLowIndex]);
                        }

                        num11++;
                    }

                    // Example: a highest high of 1.20 and a lowest low of 1.10 give a standard
                    // value of 1.15. The count guards against a window with no usable entries.
                    if (num11 > 0)
                    {
                        array[i] = (num6 + num7) / 2.0;
                        if (i < count)
                        {
                            num = Math.Max(num, array[i]);
                            num2 = Math.Min(num2, array[i]);
                        }
                    }

                    // The reset keeps this window's extremes from leaking into the turning window
                    // that follows.
                    num6 = double.MinValue;
                    num7 = double.MaxValue;
                }

                // Same window scan over turningRange entries for the turning value.
                if (num3 + turningRange <= _spanModelOrgData.Count)
                {
                    var num12 = 0;
                    for (var k = num3; k < num3 + turningRange; k++)
                    {
                        if (k >= 0 && k < _spanModelOrgData.Count)
                        {
                            var cCandleChartData = (cCandleChartData)_spanModelOrgData[k];
                            if (cCandleChartData == null)
                            {
                                continue;
                            }

                            num6 = Math.Max(num6,
                                cCandleChartData.m_arrValue[SpanModelData.AverageHightIndex]);
                            num7 = Math.Min(num7,
                                cCandleChartData.m_arrValue[SpanModelData.AverageLowIndex]);
                        }

                        num12++;
                    }

                    if (num12 > 0)
                    {
                        array2[i] = (num6 + num7) / 2.0;
                        if (i < count)
                        {
                            num = Math.Max(num, array2[i]);
                            num2 = Math.Min(num2, array2[i]);
                        }
                    }

                    num6 = double.MinValue;
                    num7 = double.MaxValue;
                }

                // Example: with delay 26, padded position 30 takes the average close from position
                // 5.
                if (num3 >= delayRange - 1.0)
                {
                    var cCandleChartData2 = (cCandleChartData)_spanModelOrgData[num3 - ((int)delayRange - 1)];
                    if (cCandleChartData2 != null)
                    {
                        array3[i] = cCandleChartData2.m_arrValue[SpanModelData.AverageCloseIndex];
                        if (i < count)
                        {
                            num = Math.Max(num, array3[i]);
                            num2 = Math.Min(num2, array3[i]);
                        }
                    }
                }

                // Example: standard 1.15 and turning 1.13 give a first preceding value of 1.14. It
                // is set only when both are present.
                if (i >= 0 && !double.IsNaN(array[i]) && !double.IsNaN(array2[i]))
                {
                    double num13 = (array[i] + array2[i]) / 2.0;
                    array4[i] = num13;
                    num = Math.Max(num, num13);
                    num2 = Math.Min(num2, num13);
                }

                // The second preceding window is computed only where both midpoints exist and the
                // window fits.
                if (i < 0 || num3 + preceding2Nd > _spanModelOrgData.Count || double.IsNaN(array[i]) ||
                    double.IsNaN(array2[i]))
                {
                    continue;
                }

                var num14 = 0;
                for (var l = num3; l < num3 + preceding2Nd; l++)
                {
                    if (l >= 0 && l < _spanModelOrgData.Count)
                    {
                        var cCandleChartData3 = (cCandleChartData)_spanModelOrgData[l];
                        if (cCandleChartData3 == null)
                        {
                            continue;
                        }

                        num6 = Math.Max(num6,
                            cCandleChartData3.m_arrValue[SpanModelData.AverageHightIndex]);
                        num7 = Math.Min(num7,
                            cCandleChartData3.m_arrValue[SpanModelData.AverageLowIndex]);
                    }

                    num14++;
                }

                if (num14 > 0)
                {
                    // Midpoint over the second preceding window, computed the same way as the
                    // standard value.
                    var num15 = (num6 + num7) / 2.0;
                    array5[i] = num15;
                    num = Math.Max(num, num15);
                    num2 = Math.Min(num2, num15);
                }

                // Resets the shared extremes before the next position.
                num6 = double.MinValue;
                num7 = double.MaxValue;
            }

            // This order is what Calc and DrawOn index by: first preceding, second preceding,
            // delay, standard, turning.
            arrayList.Add(array4);
            arrayList.Add(array5);
            arrayList.Add(array3);
            arrayList.Add(array);
            arrayList.Add(array2);
            return arrayList;
        }

        private PointF findIntersection(PointF point1, PointF point2, PointF point3, PointF point4)
        {
            var result = default(PointF);
            // Cross product of the two segment directions. Zero means the segments are parallel.
            double num = (point4.Y - point3.Y) * (point2.X - point1.X) - (point4.X - point3.X) * (point2.Y - point1.Y);
            double num2 = (point4.X - point3.X) * (point1.Y - point3.Y) - (point4.Y - point3.Y) * (point1.X - point3.X);
            double num3 = (point2.X - point1.X) * (point1.Y - point3.Y) - (point2.Y - point1.Y) * (point1.X - point3.X);
            if (num == 0.0)
            {
                result.X = -1f;
                result.X = -1f;
                return result;
            }

            double num4 = num2 / num;
            var num5 = num3 / num;
            if (num4 >= 0.0 && num4 <= 1.0 && num5 >= 0.0 &&
                num5 <= 1.0)
            {
                result.X = (float)(point1.X + num4 * (point2.X - point1.X));
                result.Y = (float)(point1.Y + num4 * (point2.Y - point1.Y));
            }

            result.X = 50f;
            result.Y = 50f;
            return result;
        }

        /// <summary>
        /// Returns the point where the line through p1 and p2 meets the line through p3 and p4.
        /// There is no check that the point lies inside either segment. Example: p1 (0,0), p2
        /// (2,2), p3 (0,2), p4 (2,0) give the parameter -4 / -8 = 0.5 and the point (1,1).
        /// </summary>
        private PointF findIntersection2(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            double num = (p4.X - p3.X) * (p1.Y - p3.Y) - (p4.Y - p3.Y) * (p1.X - p3.X);
            double num2 = (p4.Y - p3.Y) * (p2.X - p1.X) - (p4.X - p3.X) * (p2.Y - p1.Y);
            // For parallel lines the divisor is zero, and the double division yields infinity or
            // NaN instead of throwing.
            num /= num2;
            var num3 = p1.Y + num * (p2.Y - p1.Y);
            num = p1.X + num * (p2.X - p1.X);
            return new PointF((float)num, (float)num3);
        }
    }
}
