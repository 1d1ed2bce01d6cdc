/*
 * Computes a band indicator from candle data and draws it on a chart: a moving average of the
 * average close over a window of bars, three pairs of bands at one, two and three sample standard
 * deviations around it, and a span line of closes shifted by a second period. Calc must run first.
 * It reads both periods from the setting, computes eight value series in CalcSuperBollinger and
 * stores one SuperBollingerData per bar in m_arrChartCalcData. DrawOn then maps the visible bars
 * to pixel points through CalculatePoints, tests the mouse against the toggled lines and fills,
 * and hands the points to DrawLines and drawHeaderText. The eight series keep one order throughout
 * (C up, B up, A up, standard, A down, B down, C down, span), and toggles, colours and styles 0 to
 * 7 follow that order, while toggles 8 to 13 select the fills between neighbouring lines.
 */
namespace Penguin.AppCode.Chart
{
    using Penguin.AppCode;
    using ChartHitTest = Penguin.AppCode.CommonUtility;
    using ChartFonts = Penguin.AppCode.ThemeManager;
    using Penguin.Languages;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// Works on state held by the cChartCalc base (m_Setting, m_arrSetting, m_arrOrgData,
    /// m_arrChartCalcData, pMousePoint, isOnMouseMove) and overrides Calc, DrawOn, OnMouseMove and
    /// drawHeaderText from it.
    /// </summary>
    public class SuperBollingerCalc : cChartCalc
    {
        // Fields
        private double _standardPeriod;
        /// <summary>
        /// Shift, in bars, for the span line; the first setting parameter is the window length
        /// (_standardPeriod) and this is the second, both set by Calc and truncated to int before
        /// use.
        /// </summary>
        private double _chikouSpanPeriod;
        /// <summary>
        /// These three values equal the deviation multipliers for the A, B and C bands, which
        /// CalcSuperBollinger and drawHeaderText write as the literals 1.0, 2.0 and 3.0.
        /// </summary>
        private const double LineAPeriod = 1.0;
        private const double LineBPeriod = 2.0;
        private const double LineCPeriod = 3.0;
        /// <summary>
        /// Matches the false that Calc passes as showCover to CalcSuperBollinger.
        /// </summary>
        private const bool IsShowCover = false;
        /// <summary>
        /// Snapshot of the source bars taken by Calc; CalcSuperBollinger reads only this list, so
        /// Calc must assign it before calling it.
        /// </summary>
        private ArrayList _superBollingerOrgData;

        // Methods
        public SuperBollingerCalc(ArrayList orgData, cChartSetting setting, cChartSetting[] arrSetting, string currencyPairIndex, string interval) : base(orgData, setting, arrSetting, currencyPairIndex, interval)
        {
        }

        /// <summary>
        /// Returns true on every path that completes; the periods keep their earlier values when
        /// m_Setting is null.
        /// </summary>
        public override bool Calc()
        {
            if (base.m_Setting != null)
            {
                // ArrayList.CopyTo into a double[] only works when every parameter is a boxed
                // double, and the reads below need at least two of them: window length first, span
                // shift second.
                double[] objArray = new double[base.m_Setting.m_arrParams.Count];
                base.m_Setting.m_arrParams.CopyTo(objArray);
                double num = objArray[0];
                double num2 = objArray[1];
                this._standardPeriod = num;
                this._chikouSpanPeriod = num2;
            }
            // ArrayList.Clone is shallow: the list is separate but the bar objects are shared with
            // m_arrOrgData.
            this._superBollingerOrgData = (ArrayList) base.m_arrOrgData.Clone();
            // The returned list holds eight arrays, each as long as the bar list, in the order C
            // up, B up, A up, standard, A down, B down, C down, span; the index assignments below
            // rely on that order.
            ArrayList plBollingers = this.CalcSuperBollinger((int) this._standardPeriod, (int) this._chikouSpanPeriod, false);
            // Rebuilt from scratch on each call, so the result always has one entry per source
            // bar, including null bars.
            base.m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < this._superBollingerOrgData.Count; i++)
            {
                cChartData data;
                SuperBollingerData data2 = new SuperBollingerData();
                if (i < this._superBollingerOrgData.Count)
                {
                    data = (cChartData) this._superBollingerOrgData[i];
                    if (data != null)
                    {
                        data2.m_Date = data.m_Date;
                        // Copies the bid, ask and average open/high/low/close values so each
                        // result entry can also serve as the candle for its bar.
                        data2.m_arrValue[SuperBollingerData.BidOpenIndex] = data.m_arrValue[SuperBollingerData.BidOpenIndex];
                        data2.m_arrValue[SuperBollingerData.BidHightIndex] = data.m_arrValue[SuperBollingerData.BidHightIndex];
                        data2.m_arrValue[SuperBollingerData.BidLowIndex] = data.m_arrValue[SuperBollingerData.BidLowIndex];
                        data2.m_arrValue[SuperBollingerData.BidCloseIndex] = data.m_arrValue[SuperBollingerData.BidCloseIndex];
                        data2.m_arrValue[SuperBollingerData.AskOpenIndex] = data.m_arrValue[SuperBollingerData.AskOpenIndex];
                        data2.m_arrValue[SuperBollingerData.AskHightIndex] = data.m_arrValue[SuperBollingerData.AskHightIndex];
                        data2.m_arrValue[SuperBollingerData.AskLowIndex] = data.m_arrValue[SuperBollingerData.AskLowIndex];
                        data2.m_arrValue[SuperBollingerData.AskCloseIndex] = data.m_arrValue[SuperBollingerData.AskCloseIndex];
                        data2.m_arrValue[SuperBollingerData.AverageOpenIndex] = data.m_arrValue[SuperBollingerData.AverageOpenIndex];
                        data2.m_arrValue[SuperBollingerData.AverageHightIndex] = data.m_arrValue[SuperBollingerData.AverageHightIndex];
                        data2.m_arrValue[SuperBollingerData.AverageLowIndex] = data.m_arrValue[SuperBollingerData.AverageLowIndex];
                        data2.m_arrValue[SuperBollingerData.AverageCloseIndex] = data.m_arrValue[SuperBollingerData.AverageCloseIndex];
                    }
                    else if (i < base.m_arrOrgData.Count)
                    {
                        data = (cChartData) base.m_arrOrgData[i];
                        if (data != null)
                        {
                            data2.m_Date = data.m_Date;
                        }
                    }
                }
                // Index i is valid in every band array because CalcSuperBollinger sizes them all
                // to the snapshot's count.
                data2.m_arrValue[SuperBollingerData.CUpValueIndex] = ((double[]) plBollingers[0])[i];
                data2.m_arrValue[SuperBollingerData.BUpValueIndex] = ((double[]) plBollingers[1])[i];
                data2.m_arrValue[SuperBollingerData.AUpValueIndex] = ((double[]) plBollingers[2])[i];
                data2.m_arrValue[SuperBollingerData.StandardValueIndex] = ((double[]) plBollingers[3])[i];
                data2.m_arrValue[SuperBollingerData.ADownValueIndex] = ((double[]) plBollingers[4])[i];
                data2.m_arrValue[SuperBollingerData.BDownValueIndex] = ((double[]) plBollingers[5])[i];
                data2.m_arrValue[SuperBollingerData.CDownValueIndex] = ((double[]) plBollingers[6])[i];
                data2.m_arrValue[SuperBollingerData.ChikouSpanValueIndex] = ((double[]) plBollingers[7])[i];
                base.m_arrChartCalcData.Add(data2);
            }
            return true;
        }

        /// <summary>
        /// Produces the eight series for the snapshot in one pass per series; showCover picks an
        /// optional seeding path that Calc does not use.
        /// </summary>
        private ArrayList CalcSuperBollinger(int stdPeriod, int chikouSpanPeriod, bool showCover)
        {
            int count = this._superBollingerOrgData.Count;
            ArrayList list = new ArrayList();
            double[] standardValues = new double[count];
            double[] chikouSpanValues = new double[count];
            double[] arPlusAValue = new double[count];
            double[] arMinusAValue = new double[count];
            double[] arPlusBValue = new double[count];
            double[] arMinusBValue = new double[count];
            double[] arPlusCValue = new double[count];
            double[] arMinusCValue = new double[count];
            // Leading null bars get NaN band values; firstIndex ends at the first non-null bar, or
            // at count when every bar is null.
            int firstIndex = 0;
            for (; firstIndex < count; firstIndex++)
            {
                if (this._superBollingerOrgData[firstIndex] != null)
                {
                    break;
                }
                standardValues[firstIndex] = double.NaN;
                arPlusAValue[firstIndex] = double.NaN;
                arMinusAValue[firstIndex] = double.NaN;
                arPlusBValue[firstIndex] = double.NaN;
                arMinusBValue[firstIndex] = double.NaN;
                arPlusCValue[firstIndex] = double.NaN;
                arMinusCValue[firstIndex] = double.NaN;
            }
            int index = firstIndex;
            // Only with showCover true: the start moves back stdPeriod slots, the first two of
            // them are seeded with the first close, and later windows that begin before firstIndex
            // count the first close once for each missing bar.
            if (showCover)
            {
                index -= stdPeriod;
                double firstClose = ((cCandleChartData) this._superBollingerOrgData[firstIndex]).m_arrValue[SuperBollingerData.AverageCloseIndex];
                for (int k = index; k < index + 2; k++)
                {
                    standardValues[k] = firstClose;
                    arPlusAValue[k] = firstClose;
                    arMinusAValue[k] = firstClose;
                    arPlusBValue[k] = firstClose;
                    arMinusBValue[k] = firstClose;
                    arPlusCValue[k] = firstClose;
                    arMinusCValue[k] = firstClose;
                }
                index += 2;
            }
            // The window for slot index covers bars index to index + stdPeriod - 1, so the value
            // sits at the window's first bar. For count 10 and stdPeriod 3 the loop fills slots 0
            // to 7 and slots 8 and 9 are left to the NaN loop below.
            while (index < ((count - stdPeriod) + 1))
            {
                double sum = 0.0;
                int j = index;
                int end = index + stdPeriod;
                // This padding only triggers when the showCover path moved index below firstIndex.
                if (index < firstIndex)
                {
                    sum += ((cCandleChartData) this._superBollingerOrgData[firstIndex]).m_arrValue[SuperBollingerData.AverageCloseIndex] * (firstIndex - index);
                    j += firstIndex - index;
                }
                while (j < end)
                {
                    sum += ((cCandleChartData) this._superBollingerOrgData[j]).m_arrValue[SuperBollingerData.AverageCloseIndex];
                    j++;
                }
                // Mean of the window's average closes; for closes 1, 2 and 3 with stdPeriod 3 this
                // gives 2.
                standardValues[index] = sum / ((double) stdPeriod);
                sum = 0.0;
                j = index;
                if (index < firstIndex)
                {
                    sum += Math.Pow(((cCandleChartData) this._superBollingerOrgData[firstIndex]).m_arrValue[SuperBollingerData.AverageCloseIndex] - standardValues[index], 2.0) * (firstIndex - index);
                    j += firstIndex - index;
                }
                while (j < end)
                {
                    sum += Math.Pow(((cCandleChartData) this._superBollingerOrgData[j]).m_arrValue[SuperBollingerData.AverageCloseIndex] - standardValues[index], 2.0);
                    j++;
                }
                // Sample standard deviation, dividing by stdPeriod - 1: for closes 1, 2, 3 the
                // squared deviations add to 2, 2 / 2 = 1, and the root is 1.
                double deviation = Math.Sqrt(sum / ((double) (stdPeriod - 1)));
                // With mean 2 and deviation 1 the bands come out as A at 3 and 1, B at 4 and 0,
                // and C at 5 and -1.
                arPlusAValue[index] = standardValues[index] + (deviation * 1.0);
                arMinusAValue[index] = standardValues[index] - (deviation * 1.0);
                arPlusBValue[index] = standardValues[index] + (deviation * 2.0);
                arMinusBValue[index] = standardValues[index] - (deviation * 2.0);
                arPlusCValue[index] = standardValues[index] + (deviation * 3.0);
                arMinusCValue[index] = standardValues[index] - (deviation * 3.0);
                index++;
            }
            // Slots whose window would run past the last bar get NaN; the span value set here is
            // overwritten by the next loop, which writes every span slot.
            for (; index < count; index++)
            {
                standardValues[index] = double.NaN;
                chikouSpanValues[index] = double.NaN;
                arPlusAValue[index] = double.NaN;
                arMinusAValue[index] = double.NaN;
                arPlusBValue[index] = double.NaN;
                arMinusBValue[index] = double.NaN;
                arPlusCValue[index] = double.NaN;
                arMinusCValue[index] = double.NaN;
            }
            // Fills the span from the end backwards: for j, slot length - 1 - j takes the close of
            // bar Count - j - chikouSpanPeriod, so slot p holds the close of bar p + 1 -
            // chikouSpanPeriod.
            for (int j = 0; j < chikouSpanValues.Length; j++)
            {
                // A negative source bar means NaN: with a shift of 26, slots 0 to 24 are NaN and
                // slot 25 holds bar 0's close; a shift of 1 copies each bar's own close.
                if (((this._superBollingerOrgData.Count - j) - chikouSpanPeriod) >= 0)
                {
                    chikouSpanValues[(chikouSpanValues.Length - 1) - j] = ((cCandleChartData) this._superBollingerOrgData[(this._superBollingerOrgData.Count - j) - chikouSpanPeriod]).m_arrValue[SuperBollingerData.AverageCloseIndex];
                }
                else
                {
                    chikouSpanValues[(chikouSpanValues.Length - 1) - j] = double.NaN;
                }
            }
            // This order is the contract with Calc and with CalculatePoints, DrawOn and DrawLines,
            // which all address the series by position.
            list.Add(arPlusCValue);
            list.Add(arPlusBValue);
            list.Add(arPlusAValue);
            list.Add(standardValues);
            list.Add(arMinusAValue);
            list.Add(arMinusBValue);
            list.Add(arMinusCValue);
            list.Add(chikouSpanValues);
            return list;
        }

        /// <summary>
        /// Returns an array of the given length with every element NaN; a length of zero yields an
        /// empty array.
        /// </summary>
        private double[] CreateAdditionalArray(int numberOfElement)
        {
            double[] array = new double[numberOfElement];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = double.NaN;
            }
            return array;
        }

        /// <summary>
        /// Maps one result entry to eight pixel points sharing the same x, in the series order; y
        /// is the top offset added to each value mapped by xutil.MapValueToY within minValue to
        /// maxValue over height.
        /// </summary>
        private List<PointF> CalculatePoints(SuperBollingerData item, double minValue, double maxValue, double height, double x, double y)
        {
            List<PointF> list = new List<PointF>();
            double num = double.NaN;
            double num2 = double.NaN;
            double num3 = double.NaN;
            double num4 = double.NaN;
            double num5 = double.NaN;
            double num6 = double.NaN;
            double num7 = double.NaN;
            double num8 = double.NaN;
            // A null entry leaves all eight Y coordinates NaN, so the list still has eight points
            // and callers can index it the same way.
            if (item != null)
            {
                num = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.CUpValueIndex], true);
                num2 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.BUpValueIndex], true);
                num3 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.AUpValueIndex], true);
                num4 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.StandardValueIndex], true);
                num5 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.ADownValueIndex], true);
                num6 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.BDownValueIndex], true);
                num7 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.CDownValueIndex], true);
                num8 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[SuperBollingerData.ChikouSpanValueIndex], true);
            }
            PointF item2 = new PointF((float) x, (float) num);
            PointF tf2 = new PointF((float) x, (float) num2);
            PointF tf3 = new PointF((float) x, (float) num3);
            PointF tf4 = new PointF((float) x, (float) num4);
            PointF tf5 = new PointF((float) x, (float) num5);
            PointF tf6 = new PointF((float) x, (float) num6);
            PointF tf7 = new PointF((float) x, (float) num7);
            PointF tf8 = new PointF((float) x, (float) num8);
            list.Add(item2);
            list.Add(tf2);
            list.Add(tf3);
            list.Add(tf4);
            list.Add(tf5);
            list.Add(tf6);
            list.Add(tf7);
            list.Add(tf8);
            return list;
        }

        /// <summary>
        /// Draws only the bars from _iStart for _iNum slots, each _Width / _iNum wide;
        /// anti-aliasing is switched on for the lines and fills and switched off again at the end.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;
            ArrayList arrToggles = base.m_Setting.m_arrToggles;
            isOnMouseMove = false;
            // Shifts the start when the calculated list holds more entries than the source. When
            // both have the same count, as Calc builds them, the shift is NUMBER_DISPLAY_CANDLE -
            // _iNum whenever _iNum is below that constant and below the bar count.
            if ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) < (base.m_arrChartCalcData.Count - base.m_arrOrgData.Count))
            {
                if (_iNum < base.m_arrOrgData.Count)
                {
                    _iStart += (base.m_arrChartCalcData.Count - base.m_arrOrgData.Count) - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE);
                }
            }
            double[] numr = new double[] { _Min, _Max };
            // Slot width; x starts at the centre of the first slot, so each point is centred on
            // its bar.
            double num = _Width / ((double) _iNum);
            double x = _X + (num / 2.0);
            PointF[] tfArray = new PointF[_iNum];
            PointF[] tfArray2 = new PointF[_iNum];
            PointF[] tfArray3 = new PointF[_iNum];
            PointF[] tfArray4 = new PointF[_iNum];
            PointF[] tfArray5 = new PointF[_iNum];
            PointF[] tfArray6 = new PointF[_iNum];
            PointF[] tfArray7 = new PointF[_iNum];
            PointF[] tfArray8 = new PointF[_iNum];
            // Last bar to draw: _iStart + _iNum - 1 when that lies inside the data, otherwise
            // _iStart + Count - 1, which the loop clamps to Count - 1 on its first pass. num3 is
            // the bar's offset from _iStart and indexes the eight point arrays.
            int num2 = ((_iStart + _iNum) <= base.m_arrChartCalcData.Count) ? ((_iStart + _iNum) - 1) : ((_iStart + base.m_arrChartCalcData.Count) - 1);
            int num3 = num2 - _iStart;
            while (num2 >= _iStart)
            {
                // The clamping pass neither moves x nor steps the indexes, so the next pass
                // handles the clamped bar.
                if (num2 > (base.m_arrChartCalcData.Count - 1))
                {
                    num2 = base.m_arrChartCalcData.Count - 1;
                    num3 = num2 - _iStart;
                }
                else
                {
                    // Walks from the last bar back to _iStart while x grows by one slot each pass,
                    // so the last bar in the range gets the leftmost x.
                    List<PointF> list = this.CalculatePoints((SuperBollingerData) base.m_arrChartCalcData[num2], numr[0], numr[1], _Height, x, _Y);
                    if ((list != null) && (list.Count == 8))
                    {
                        tfArray[num3] = list[0];
                        tfArray2[num3] = list[1];
                        tfArray3[num3] = list[2];
                        tfArray4[num3] = list[3];
                        tfArray5[num3] = list[4];
                        tfArray6[num3] = list[5];
                        tfArray7[num3] = list[6];
                        tfArray8[num3] = list[7];
                        // Going backwards means the neighbour at num3 + 1 was filled on the
                        // previous pass, so each visible line's segment from that neighbour to
                        // this point can be tested against the mouse; the last slot has no
                        // neighbour and is skipped.
                        if (num2 < ((_iStart + _iNum) - 1))
                        {
                            // Toggles 0 to 7 show the eight lines. Each later test runs only while
                            // no hit has been found, so isOnMouseMove records the first line hit.
                            if ((bool) arrToggles[0])
                            {
                                if (ChartHitTest.IsOnLine(tfArray[num3 + 1], list[0], pMousePoint))
                                {
                                    isOnMouseMove = true;
                                }
                            }
                            if ((bool) arrToggles[1])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray2[num3 + 1], list[1], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if ((bool) arrToggles[2])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray3[num3 + 1], list[2], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if ((bool) arrToggles[3])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray4[num3 + 1], list[3], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if ((bool) arrToggles[4])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray5[num3 + 1], list[4], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if ((bool) arrToggles[5])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray6[num3 + 1], list[5], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if ((bool) arrToggles[6])
                            {
                                if (!isOnMouseMove)
                                {
                                    if (ChartHitTest.IsOnLine(tfArray7[num3 + 1], list[6], pMousePoint))
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                            if (((bool) arrToggles[7]) && !isOnMouseMove)
                            {
                                if (ChartHitTest.IsOnLine(tfArray8[num3 + 1], list[7], pMousePoint))
                                {
                                    isOnMouseMove = true;
                                }
                            }
                        }
                    }
                    // Unfilled slots in the point arrays keep the default PointF, which DrawLines
                    // skips when it builds fill polygons.
                    x += num;
                    num2--;
                    num3--;
                }
            }
            // Toggles 8 to 13 test the mouse against the band between two neighbouring lines: one
            // line's points in order, then the other's in reverse, closing the polygon. These
            // pairs match GetBoundaryLines.
            if ((bool) arrToggles[8])
            {
                if (!isOnMouseMove)
                {
                    ArrayList points = new ArrayList();
                    points.AddRange(tfArray);
                    for (int j = tfArray2.Length - 1; j >= 0; j--)
                    {
                        points.Add(tfArray2[j]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(points, pMousePoint);
                }
            }
            if ((bool) arrToggles[9])
            {
                if (!isOnMouseMove)
                {
                    ArrayList list3 = new ArrayList();
                    list3.AddRange(tfArray2);
                    for (int k = tfArray3.Length - 1; k >= 0; k--)
                    {
                        list3.Add(tfArray3[k]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(list3, pMousePoint);
                }
            }
            if ((bool) arrToggles[10])
            {
                if (!isOnMouseMove)
                {
                    ArrayList list4 = new ArrayList();
                    list4.AddRange(tfArray3);
                    for (int m = tfArray4.Length - 1; m >= 0; m--)
                    {
                        list4.Add(tfArray4[m]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(list4, pMousePoint);
                }
            }
            if ((bool) arrToggles[11])
            {
                if (!isOnMouseMove)
                {
                    ArrayList list5 = new ArrayList();
                    list5.AddRange(tfArray4);
                    for (int n = tfArray5.Length - 1; n >= 0; n--)
                    {
                        list5.Add(tfArray5[n]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(list5, pMousePoint);
                }
            }
            if ((bool) arrToggles[12])
            {
                if (!isOnMouseMove)
                {
                    ArrayList list6 = new ArrayList();
                    list6.AddRange(tfArray5);
                    for (int num7 = tfArray6.Length - 1; num7 >= 0; num7--)
                    {
                        list6.Add(tfArray6[num7]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(list6, pMousePoint);
                }
            }
            if ((bool) arrToggles[13])
            {
                if (!isOnMouseMove)
                {
                    ArrayList list7 = new ArrayList();
                    list7.AddRange(tfArray6);
                    for (int num8 = tfArray7.Length - 1; num8 >= 0; num8--)
                    {
                        list7.Add(tfArray7[num8]);
                    }
                    isOnMouseMove = ChartHitTest.IsInPolygon(list7, pMousePoint);
                }
            }
            // Kept in series order so that DrawLines can use the same index for points, toggles,
            // colours and styles.
            ArrayList arrayPoints = new ArrayList();
            arrayPoints.Add(tfArray);
            arrayPoints.Add(tfArray2);
            arrayPoints.Add(tfArray3);
            arrayPoints.Add(tfArray4);
            arrayPoints.Add(tfArray5);
            arrayPoints.Add(tfArray6);
            arrayPoints.Add(tfArray7);
            arrayPoints.Add(tfArray8);
            // Lines and fills are drawn after the hit tests, so isOnMouseMove reflects the current
            // frame; the header is drawn at the right edge minus two pixels.
            this.DrawLines(_Gd, base.m_Setting, arrayPoints);
            this.drawHeaderText(_Gd, base.m_Setting, arrayPoints, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
            _Gd.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Returns the pair of line indexes bounding the fill for toggle lineIndex: 8 gives C up
        /// and B up, and 10 gives A up and standard. Any value outside 8 to 13 gives 0 and 0.
        /// </summary>
        private int[] GetBoundaryLines(int lineIndex)
        {
            int[] numArray = new int[2];
            switch (lineIndex)
            {
                case 8:
                    numArray[0] = 0;
                    numArray[1] = 1;
                    break;

                case 9:
                    numArray[0] = 1;
                    numArray[1] = 2;
                    break;

                case 10:
                    numArray[0] = 2;
                    numArray[1] = 3;
                    break;

                case 11:
                    numArray[0] = 3;
                    numArray[1] = 4;
                    break;

                case 12:
                    numArray[0] = 4;
                    numArray[1] = 5;
                    break;

                case 13:
                    numArray[0] = 5;
                    numArray[1] = 6;
                    break;

                default:
                    numArray[0] = 0;
                    numArray[1] = 0;
                    break;
            }
            return numArray;
        }

        /// <summary>
        /// Draws the toggled lines first, then the toggled fills on top of them; arrColors,
        /// arrLineStyle and arrLineWidth are indexed like arrToggles.
        /// </summary>
        private void DrawLines(Graphics gd, cChartSetting setting, ArrayList arrayPoints)
        {
            ArrayList arrToggles = setting.m_arrToggles;
            ArrayList arrColors = setting.m_arrColors;
            ArrayList arrLneStyle = setting.m_arrLineStyle;
            ArrayList arrLineWidth = setting.m_arrLineWidth;
            for (int i = 0; i < arrayPoints.Count; i++)
            {
                // A pen made from a brush has width 1, so a style code outside 0 to 5 draws a
                // solid one-pixel line in the configured colour.
                Pen p = new Pen(new SolidBrush(Color.Black));
                if ((bool) arrToggles[i])
                {
                    PointF[] pfArray = (PointF[]) arrayPoints[i];
                    // Rebuilt from R, G and B only, so any alpha in the configured colour is
                    // dropped and lines are drawn opaque.
                    p.Color = Color.FromArgb(((Color) arrColors[i]).R, ((Color) arrColors[i]).G, ((Color) arrColors[i]).B);
                    // Codes 0 to 2 are solid, dashed and dash-dot with the configured width; codes
                    // 3 to 5 are the same patterns at a fixed width of 2.
                    switch (((int) arrLneStyle[i]))
                    {
                        case 0:
                            p.Width = (int) arrLineWidth[i];
                            break;

                        case 1:
                            p.DashStyle = DashStyle.Dash;
                            p.Width = (int) arrLineWidth[i];
                            break;

                        case 2:
                            p.DashStyle = DashStyle.DashDot;
                            p.Width = (int) arrLineWidth[i];
                            break;

                        case 3:
                            p.Width = 2f;
                            break;

                        case 4:
                            p.DashStyle = DashStyle.Dash;
                            p.Width = 2f;
                            break;

                        case 5:
                            p.DashStyle = DashStyle.DashDot;
                            p.Width = 2f;
                            break;

                        default:
                            break;
                    }
                    this.drawLineWithoutNaNValue(gd, p, pfArray);
                }
            }
            // Runs over every toggle from 8 up; arrColors is read even for toggles that are off,
            // so it must have at least as many entries as arrToggles.
            for (int j = 8; j < arrToggles.Count; j++)
            {
                // Alpha 70 out of 255 lets the lines and candles under a fill show through.
                Color c = Color.FromArgb(70, (Color) arrColors[j]);
                if ((bool) arrToggles[j])
                {
                    // Toggles past 13 fall into the default pair (0, 0), which encloses no area.
                    int[] numArray = this.GetBoundaryLines(j);
                    PointF[] tfArray = (PointF[]) arrayPoints[numArray[0]];
                    PointF[] tfArray2 = (PointF[]) arrayPoints[numArray[1]];
                    ArrayList array = new ArrayList();
                    // Points with NaN Y or the default PointF are skipped, so a fill only spans
                    // slots where a band value was mapped.
                    foreach (PointF tf in tfArray)
                    {
                        if (!float.IsNaN(tf.Y) && (tf != PointF.Empty))
                        {
                            array.Add(tf);
                        }
                    }
                    // The second boundary is added in reverse so the polygon runs out along one
                    // line and back along the other instead of crossing itself.
                    for (int x = tfArray2.Length - 1; x >= 0; x--)
                    {
                        if (!float.IsNaN(tfArray2[x].Y) && (tfArray2[x] != PointF.Empty))
                        {
                            array.Add(tfArray2[x]);
                        }
                    }
                    PointF[] points = new PointF[array.Count];
                    for (int y = 0; y < array.Count; y++)
                    {
                        points[y] = (PointF) array[y];
                    }
                    // Fewer than two remaining points, as when both boundaries are NaN across the
                    // view, means no fill is drawn.
                    if (points.Length >= 2)
                    {
                        gd.FillPolygon(new SolidBrush(c), points);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the last character until the text, drawn from xIndex, ends within allWidth or is
        /// empty. Returns true if anything was removed, which callers treat as having run out of
        /// header space.
        /// </summary>
        private bool FixLenghtHeaderTextValue(Graphics graphics, double allWidth, float xIndex, Font font, ref string s)
        {
            bool flag = false;
            while ((!string.IsNullOrEmpty(s) && ((xIndex + graphics.MeasureString(s, font).Width) > allWidth)))
            {
                s = s.Substring(0, s.Length - 1);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Draws one header label at index and moves index past it, unless the label had to be cut;
        /// isOverlap reports the cut so the caller stops adding labels.
        /// </summary>
        private void DrawLineInformation(string stringFormat, string format, double period, double stdValue, Graphics graphics, double allWidth, ref float index, Pen pen, Font font, ref bool isOverlap, bool isStdLine)
        {
            string str = Penguin.js.bta(305147);
            string s = null;
            // A NaN value keeps the placeholder text instead of a formatted number.
            if (!double.IsNaN(stdValue))
            {
                str = string.Format(format, stdValue);
            }
            // stringFormat receives the formatted period as {0} and the value text as {1}.
            s = string.Format(stringFormat, string.Format(Penguin.js.bta(305138), period), str);
            // Measured before any trimming; the advance below uses it only when no trim happened,
            // so it matches the drawn width.
            SizeF tf = graphics.MeasureString(s, font);
            // Every call in drawHeaderText passes false. With true the text would already fit
            // before FixLenghtHeaderTextValue, so isOverlap would come back false.
            if (isStdLine)
            {
                while ((!string.IsNullOrEmpty(s) && ((index + graphics.MeasureString(s, font).Width) > allWidth)))
                {
                    s = s.Substring(0, s.Length - 1);
                }
            }
            isOverlap = this.FixLenghtHeaderTextValue(graphics, allWidth, index, font, ref s);
            graphics.DrawString(s, font, new SolidBrush(pen.Color), index, base.m_HeaderTextPointF.Y + 1f);
            if (!isOverlap)
            {
                index += tf.Width;
            }
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the mouse lies in a fixed-size box at the left of the
        /// header row, where drawHeaderText draws the title.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            SizeF tf;
            Rectangle rectangle;
            base.OnMouseMove(x, y);
            this.isOnHeaderMouseMove = false;
            tf = new SizeF(131.51692f, 15f);
            rectangle = new Rectangle(0, ((int) base.m_HeaderTextPointF.Y) + 1, (int) tf.Width, (int) tf.Height);
            // Tests base.pMousePoint rather than the x and y arguments, truncated to whole pixels.
            if (rectangle.Contains(new Point((int) base.pMousePoint.X, (int) base.pMousePoint.Y)))
            {
                this.isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Draws an underlined title followed by coloured labels for the toggled lines, left to
        /// right, until one no longer fits in _AllWidth.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            ResourceManager res;
            string[] strArray;
            SizeF tf;
            string format;
            float xIndex;
            ArrayList arrToggles;
            ArrayList arrColors;
            bool flag;
            Font font;
            // The pixel size is (DisplayTechnicalTextSize - 1) * 1.3333334, so 12 gives about
            // 14.67; only a size of exactly 17 also turns bold.
            if (((cChartDetailSetting) ((object) base.m_arrSetting[30])).DisplayTechnicalTextSize == 17f)
            {
                font = new Font(ChartFonts.GetInstance().DefaultFont.FontFamily, ((((cChartDetailSetting) ((object) base.m_arrSetting[30])).DisplayTechnicalTextSize - 1f) * 1.3333334f), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(ChartFonts.GetInstance().DefaultFont.FontFamily, ((((cChartDetailSetting) ((object) base.m_arrSetting[30])).DisplayTechnicalTextSize - 1f) * 1.3333334f), GraphicsUnit.Pixel);
            }
            // Without the cross line, the labels show the values of bar m_ValidID; with it,
            // m_StdValue1 to m_StdValue8 keep whatever was stored there before.
            if ((!base.m_bIsShowCrossLine && (base.m_arrChartCalcData[base.m_ValidID] != null)))
            {
                SuperBollingerData data = (SuperBollingerData) base.m_arrChartCalcData[base.m_ValidID];
                this.m_StdValue1 = data.m_arrValue[SuperBollingerData.CUpValueIndex];
                this.m_StdValue2 = data.m_arrValue[SuperBollingerData.BUpValueIndex];
                this.m_StdValue3 = data.m_arrValue[SuperBollingerData.AUpValueIndex];
                this.m_StdValue4 = data.m_arrValue[SuperBollingerData.StandardValueIndex];
                this.m_StdValue5 = data.m_arrValue[SuperBollingerData.ADownValueIndex];
                this.m_StdValue6 = data.m_arrValue[SuperBollingerData.BDownValueIndex];
                this.m_StdValue7 = data.m_arrValue[SuperBollingerData.CDownValueIndex];
                this.m_StdValue8 = data.m_arrValue[SuperBollingerData.ChikouSpanValueIndex];
            }
            res = new ResourceManager(typeof(HRSFX032002));
            // Nine localized labels: entries 0 to 7 follow the series order and entry 8 is the
            // title. Every label has the same suffix appended except the title, which has its own.
            strArray = new string[] { res.GetString(Penguin.js.bta(304696), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304649), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304835), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304806), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304778), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304495), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304451), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304439), base.m_CultureInfo) + Penguin.js.bta(304640), res.GetString(Penguin.js.bta(304428), base.m_CultureInfo) + Penguin.js.bta(304385) };
            if (_setting != null)
            {
                // The title is drawn at x 0 even if it is wider than the header, and is not
                // trimmed.
                _Gd.DrawString(strArray[8], font, new SolidBrush(((cChartDetailSetting) ((object) base.m_arrSetting[30])).DisplayTechnicalTextColor), 0f, base.m_HeaderTextPointF.Y + 1f);
                tf = _Gd.MeasureString(strArray[8], font);
                // The underline runs five pixels short of the title's width, one pixel above the
                // bottom of its measured height.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting) ((object) base.m_arrSetting[30])).DisplayTechnicalTextColor)), 0f, ((int) base.m_HeaderTextPointF.Y) + tf.Height - 1f, tf.Width - 5f, ((int) base.m_HeaderTextPointF.Y) + tf.Height - 1f);
                format = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
                // Labels start right after the title; flag turns true when a label is cut and
                // blocks every later label.
                xIndex = tf.Width;
                arrToggles = _setting.m_arrToggles;
                arrColors = _setting.m_arrColors;
                flag = false;
                // The labels run standard, A up, A down, B up, B down, C up, C down, then span, so
                // each band pair sits together. The first label is drawn without checking flag,
                // since nothing has been cut yet.
                if ((bool) arrToggles[3])
                {
                    Pen pen = new Pen(new SolidBrush((Color) arrColors[3]));
                    this.DrawLineInformation(strArray[3], format, this._standardPeriod, this.m_StdValue4, _Gd, _AllWidth, ref xIndex, pen, font, ref flag, false);
                }
                // The period shown for a band is its deviation multiplier: 1, 2 or 3.
                if ((bool) arrToggles[2])
                {
                    if (!flag)
                    {
                        Pen pen2 = new Pen(new SolidBrush((Color) arrColors[2]));
                        this.DrawLineInformation(strArray[2], format, 1.0, this.m_StdValue3, _Gd, _AllWidth, ref xIndex, pen2, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[4])
                {
                    if (!flag)
                    {
                        Pen pen3 = new Pen(new SolidBrush((Color) arrColors[4]));
                        this.DrawLineInformation(strArray[4], format, 1.0, this.m_StdValue5, _Gd, _AllWidth, ref xIndex, pen3, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[1])
                {
                    if (!flag)
                    {
                        Pen pen4 = new Pen(new SolidBrush((Color) arrColors[1]));
                        this.DrawLineInformation(strArray[1], format, 2.0, this.m_StdValue2, _Gd, _AllWidth, ref xIndex, pen4, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[5])
                {
                    if (!flag)
                    {
                        Pen pen5 = new Pen(new SolidBrush((Color) arrColors[5]));
                        this.DrawLineInformation(strArray[5], format, 2.0, this.m_StdValue6, _Gd, _AllWidth, ref xIndex, pen5, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[0])
                {
                    if (!flag)
                    {
                        Pen pen6 = new Pen(new SolidBrush((Color) arrColors[0]));
                        this.DrawLineInformation(strArray[0], format, 3.0, this.m_StdValue1, _Gd, _AllWidth, ref xIndex, pen6, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[6])
                {
                    if (!flag)
                    {
                        Pen pen7 = new Pen(new SolidBrush((Color) arrColors[6]));
                        this.DrawLineInformation(strArray[6], format, 3.0, this.m_StdValue7, _Gd, _AllWidth, ref xIndex, pen7, font, ref flag, false);
                    }
                }
                if ((bool) arrToggles[7])
                {
                    if (!flag)
                    {
                        Pen pen8 = new Pen(new SolidBrush((Color) arrColors[7]));
                        // The span label shows the shift from the second setting parameter as its
                        // period.
                        this.DrawLineInformation(strArray[7], format, this._chikouSpanPeriod, this.m_StdValue8, _Gd, _AllWidth, ref xIndex, pen8, font, ref flag, false);
                    }
                }
            }
        }
    }
}
