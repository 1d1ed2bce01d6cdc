/*
 * Computes Bollinger Band values (a moving average plus three pairs of upper and lower deviation
 * bands) from candle data, draws them with optional translucent fills between each pair, and draws
 * a header line that shows the current values. Calc must run first: it reads the periods and
 * multipliers from m_Setting, optionally pads the data with blank slots, and stores one
 * BollingerData per slot in m_arrChartCalcData. DrawOn, CalculateDataAtX and drawHeaderText all
 * read that list and apply the same start-index correction for padded slots and the same optional
 * shift. DrawOn builds seven point arrays, hit-tests the mouse against the lines and filled areas,
 * and then passes the arrays to drawLines and drawHeaderText. CalculateDataAtX and drawHeaderText
 * both fill the shared m_StdValue1..7 fields that the header prints.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Drawing.Drawing2D;

using ChartHitTest = Penguin.AppCode.CommonUtility;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Chart calculator for Bollinger Bands, built on cChartCalc, whose fields (m_arrOrgData,
    /// m_arrChartCalcData, m_Setting, m_StdValue1..7, pMousePoint and the mouse flags) carry the
    /// state between calculation, drawing, hit-testing and header text.
    /// </summary>
    public class BollingerCalc : cChartCalc
    {
        // 塗りつぶしトグルの位置
        private const int FillingPreAToggleIndex = 5;
        /// <summary>
        /// Indices 5, 6 and 7 in m_arrToggles are the fill switches for bands A, B and C. They are
        /// used alongside the USE_PRE_* line toggles, so an area is filled or hit-tested only when
        /// both its fill toggle and its line toggle are on.
        /// </summary>
        private const int FillingPreBToggleIndex = 6;
        private const int FillingPreCToggleIndex = 7;

        /// <summary>
        /// Moving-average period, read from the settings in Calc. It sets both the number of blank
        /// slots inserted and the window length. drawHeaderText also prints it, so it keeps its
        /// value only after Calc has run.
        /// </summary>
        double _standardPeriod = 0;
        /// <summary>
        /// Deviation multipliers for bands A, B and C. Each band is the average plus or minus this
        /// factor times the standard deviation. The header shows each one as "+factor".
        /// </summary>
        double _preAPeriod = 0;
        double _preBPeriod = 0;
        double _preCPeriod = 0;
        /// <summary>
        /// Working copy of m_arrOrgData, possibly with null slots inserted at index 0.
        /// CalcBollinger reads only this list, and Calc walks it to build one result item per slot.
        /// </summary>
        ArrayList _bollingerOrgData = null;

        public BollingerCalc(ArrayList orgData, cChartSetting setting, cChartSetting[] arrSetting, string currencyPairIndex, string interval)
                           : base(orgData, setting, arrSetting, currencyPairIndex, interval) 
        {
        }

        // 計算
        public override bool Calc()
        {
            // Starts empty and is replaced by the setting's toggle list when a setting exists.
            ArrayList arrToggles = new ArrayList();

            if (m_Setting != null)
            {
                // Setting情報から各パラメータを取得
                double[] arrParam = new double[m_Setting.m_arrParams.Count];
                // Copies the parameter list into a double array so each value can be read by its
                // BollingerBandsParams position.
                m_Setting.m_arrParams.CopyTo(arrParam);
                _standardPeriod = arrParam[(int)ChartConst.BollingerBandsParams.STD_PERIOD];
                _preAPeriod = arrParam[(int)ChartConst.BollingerBandsParams.PRE_A_PERIOD];
                _preBPeriod = arrParam[(int)ChartConst.BollingerBandsParams.PRE_B_PERIOD];
                _preCPeriod = arrParam[(int)ChartConst.BollingerBandsParams.PRE_C_PERIOD];

                //Setting情報から各valueを取得
                arrToggles = m_Setting.m_arrToggles;
            }

            // ArrayList.Clone is a shallow copy, so inserting nulls below changes only this list's
            // layout and leaves m_arrOrgData's order and count as they were.
            _bollingerOrgData = new ArrayList();
            _bollingerOrgData = (ArrayList)m_arrOrgData.Clone();

            // With the VOID_INTERVAL toggle on, _standardPeriod null slots are put at the front.
            // The same flag is passed to CalcBollinger as showCover, so the padding and the cover
            // logic are always switched together.
            if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.VOID_INTERVAL])
            {
                // The loop runs while i < _standardPeriod, so a period of 20 inserts 20 nulls and
                // m_arrChartCalcData becomes 20 items longer than m_arrOrgData.
                for (int i = 0; i < _standardPeriod; i++)
                {
                    _bollingerOrgData.Insert(0, null);
                }
            }
            // 計算ロジック１
            ArrayList bollinger = CalcBollinger((int)_standardPeriod, _preAPeriod, _preBPeriod, _preCPeriod, (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.VOID_INTERVAL]);

            // The result list has exactly one item per padded slot, index for index with the seven
            // arrays returned by CalcBollinger.
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < _bollingerOrgData.Count; i++)
            {
                BollingerData item = new BollingerData();

                // Padded slots are null here. Real slots are copied field by field (bid, ask and
                // average OHLC) so the result item also carries the candle prices.
                cChartData data = (cChartData)_bollingerOrgData[i];
                if (data != null)
                {
                    item.m_Date = data.m_Date;
                    item.m_arrValue[BollingerData.BidOpenIndex] = data.m_arrValue[BollingerData.BidOpenIndex];
                    item.m_arrValue[BollingerData.BidHightIndex] = data.m_arrValue[BollingerData.BidHightIndex];
                    item.m_arrValue[BollingerData.BidLowIndex] = data.m_arrValue[BollingerData.BidLowIndex];
                    item.m_arrValue[BollingerData.BidCloseIndex] = data.m_arrValue[BollingerData.BidCloseIndex];
                    item.m_arrValue[BollingerData.AskOpenIndex] = data.m_arrValue[BollingerData.AskOpenIndex];
                    item.m_arrValue[BollingerData.AskHightIndex] = data.m_arrValue[BollingerData.AskHightIndex];
                    item.m_arrValue[BollingerData.AskLowIndex] = data.m_arrValue[BollingerData.AskLowIndex];
                    item.m_arrValue[BollingerData.AskCloseIndex] = data.m_arrValue[BollingerData.AskCloseIndex];
                    item.m_arrValue[BollingerData.AverageOpenIndex] = data.m_arrValue[BollingerData.AverageOpenIndex];
                    item.m_arrValue[BollingerData.AverageHightIndex] = data.m_arrValue[BollingerData.AverageHightIndex];
                    item.m_arrValue[BollingerData.AverageLowIndex] = data.m_arrValue[BollingerData.AverageLowIndex];
                    item.m_arrValue[BollingerData.AverageCloseIndex] = data.m_arrValue[BollingerData.AverageCloseIndex];
                }
                else if (i < m_arrOrgData.Count)
                {
                    // For a null padded slot, the date comes from m_arrOrgData at the same index.
                    // Because that list is unpadded, this is the date of a real candle at that
                    // position, and indices past its end get no date.
                    cChartData originData = (cChartData)m_arrOrgData[i];
                    if (originData != null)
                    {
                        item.m_Date = originData.m_Date;
                    }
                }
                // Order of the arrays returned by CalcBollinger: 0 average, 1 and 2 band A upper
                // and lower, 3 and 4 band B, 5 and 6 band C. This order must match the value index
                // constants.
                item.m_arrValue[BollingerData.StandardValueIndex] = ((double[])bollinger[0])[i];
                item.m_arrValue[BollingerData.PreA1ValueIndex] = ((double[])bollinger[1])[i];
                item.m_arrValue[BollingerData.PreA2ValueIndex] = ((double[])bollinger[2])[i];
                item.m_arrValue[BollingerData.PreB1ValueIndex] = ((double[])bollinger[3])[i];
                item.m_arrValue[BollingerData.PreB2ValueIndex] = ((double[])bollinger[4])[i];
                item.m_arrValue[BollingerData.PreC1ValueIndex] = ((double[])bollinger[5])[i];
                item.m_arrValue[BollingerData.PreC2ValueIndex] = ((double[])bollinger[6])[i];
                
                m_arrChartCalcData.Add(item);
            }
            
            // Always reports success. Any exception from the casts or indexing would come through
            // the caller instead.
            return true;
        }
        
        /// <summary>
        /// Finds the candle under horizontal position _X inside a plot of width _Width showing
        /// _iNum candles, and loads its seven band values into m_StdValue1..7. All seven are NaN
        /// when no valid item is found.
        /// </summary>
        public void CalculateDataAtX(double _X, double _Width, int _iStart, int _iNum)
        {
            // 計算データが元データより多い場合は、表示開始位置を余白分ずらす
            if (
                ((_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) < (m_arrChartCalcData.Count - m_arrOrgData.Count)) &&
                m_arrOrgData.Count > _iNum
               )
            {
                // Same start correction as in DrawOn, so that the hovered candle maps to the item
                // that DrawOn drew there. Example: with 20 padded slots and _iNum exceeding
                // NUMBER_DISPLAY_CANDLE by 5, _iStart moves 15 further.
                _iStart = _iStart + (m_arrChartCalcData.Count - m_arrOrgData.Count - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE));
            }
            int iStart = _iStart;  // ローソク足開始位置
            // 1ローソク足の長さ
            double oneCandleWidth = _Width / _iNum;
            // 1-based candle number counted from the left. Example: width 500 and 50 candles give
            // 10 per candle, and _X = 25 gives Ceiling(2.5) = 3.
            int nNo = (int)Math.Ceiling((_X / oneCandleWidth));
            int shiftNum = 0;
            // int.Parse throws on text that is not a number. drawHeaderText reads the same
            // ShiftValue with TryParse and falls back to 0 instead.
            if (((cChartBollingerBands)m_Setting).IsUseShift)
            {
                shiftNum = int.Parse(((cChartBollingerBands)m_Setting).ShiftValue);
            }

            // Reset first so that any miss below leaves NaN, which drawHeaderText prints as "---".
            m_StdValue1 = double.NaN;
            m_StdValue2 = double.NaN;
            m_StdValue3 = double.NaN;
            m_StdValue4 = double.NaN;
            m_StdValue5 = double.NaN;
            m_StdValue6 = double.NaN;
            m_StdValue7 = double.NaN;
            // DrawOn draws the highest item index at the left. Left candle nNo therefore maps to
            // iStart + _iNum - nNo, so in the example above nNo = 3 gives iStart + 47, shifted by
            // shiftNum.
            if (m_arrChartCalcData.Count >= _iNum) {
                int index = iStart + ((_iNum) - nNo) + shiftNum;
                if (index >= 0 && index < m_arrChartCalcData.Count && m_arrChartCalcData[index] != null)
                {
                    m_StdValue1 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.StandardValueIndex];
                    m_StdValue2 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA1ValueIndex];
                    m_StdValue3 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA2ValueIndex];
                    m_StdValue4 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB1ValueIndex];
                    m_StdValue5 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB2ValueIndex];
                    m_StdValue6 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC1ValueIndex];
                    m_StdValue7 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC2ValueIndex];
                    // Returning here only skips the else branch, since nothing else follows in the
                    // method.
                    return;
                }
            }
            else
            {
                // When fewer items exist than candle slots, the list count replaces _iNum in the
                // mapping, so the leftmost filled candle still maps to the last item.
                int index = iStart + ((m_arrChartCalcData.Count) - nNo) + shiftNum;
                if (index >= 0 && index < m_arrChartCalcData.Count && m_arrChartCalcData[index] != null)
                {
                    m_StdValue1 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.StandardValueIndex];
                    m_StdValue2 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA1ValueIndex];
                    m_StdValue3 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA2ValueIndex];
                    m_StdValue4 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB1ValueIndex];
                    m_StdValue5 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB2ValueIndex];
                    m_StdValue6 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC1ValueIndex];
                    m_StdValue7 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC2ValueIndex];
                }
            }
        }

        // ボリンジャーバンド各線の計算
        private ArrayList CalcBollinger(int stdPeriod, double preAPeriod, double preBPeriod, double preCPeriod, bool showCover)
        {
            // Returns seven arrays, each as long as the padded data. Each slot holds a value or
            // NaN, where NaN means that no line point exists there.
            int len = _bollingerOrgData.Count;
            ArrayList result = new ArrayList();

            double[] standardValue = new double[len];
            double[] preA1Value = new double[len];
            double[] preA2Value = new double[len];
            double[] preB1Value = new double[len];
            double[] preB2Value = new double[len];
            double[] preC1Value = new double[len];
            double[] preC2Value = new double[len];

            // i stays in scope after the loop and ends as the index of the first non-null slot.
            // The later loops use it to tell blank slots from real ones.
            int i = 0;
            // まずNaNをセット
            for (; i < len; i++)
            {
                if (_bollingerOrgData[i] != null)
                {
                    break;
                }
                // Leading nulls (the padded slots, or any leading gap in the data) get NaN in all
                // seven arrays.
                standardValue[i] = preA1Value[i] = preA2Value[i] = preB1Value[i] = preB2Value[i] = preC1Value[i] = preC2Value[i] = double.NaN;
            }

            // noCalcLimit is the next slot to fill. From here on it walks forward through the
            // remaining slots.
            int noCalcLimit = i;

            // 空白期間の先頭を先頭データの値で埋める
            if (showCover)
            {
                // With padding of stdPeriod slots and non-null first data, i equals stdPeriod, so
                // this moves noCalcLimit back to 0, the first blank slot.
                noCalcLimit = noCalcLimit - stdPeriod;
                // The AverageClose of the first real slot is the value used to stand in for every
                // blank slot in the calculations below.
                double value = ((cCandleChartData)_bollingerOrgData[i]).m_arrValue[BollingerData.AverageCloseIndex];

                // The first two blank slots are set flat to that value in all seven arrays, giving
                // a zero-width band. The windowed calculation then starts at the third slot.
                standardValue[noCalcLimit] = preA1Value[noCalcLimit] = preA2Value[noCalcLimit] = preB1Value[noCalcLimit] = preB2Value[noCalcLimit] = preC1Value[noCalcLimit] = preC2Value[noCalcLimit] = value;

                standardValue[noCalcLimit + 1] = preA1Value[noCalcLimit + 1] = preA2Value[noCalcLimit + 1] = preB1Value[noCalcLimit + 1] = preB2Value[noCalcLimit + 1] = preC1Value[noCalcLimit + 1] = preC2Value[noCalcLimit + 1] = value;

                noCalcLimit = noCalcLimit + 2;
            }

            // Each slot k from here up to len - stdPeriod gets values from the window k .. k +
            // stdPeriod - 1. The result is stored at the window's first index, not its last.
            // Example: stdPeriod 3 with len 5 computes slots 0 to 2 and leaves 3 and 4 for the NaN
            // loop.
            for (; noCalcLimit < len - stdPeriod + 1; noCalcLimit++)
            {
                // 移動平均の計算
                double totalValue = 0;

                int start = noCalcLimit;
                int end = noCalcLimit + stdPeriod;
                // Part of the window falls on blank slots. Each of the (i - noCalcLimit) blank
                // positions counts as the first real close, and summing then resumes at i.
                // Example: period 3, i = 3 and slot 2 give close[3] * 1 + close[3] + close[4].
                if (noCalcLimit < i)
                {
                    totalValue += ((cCandleChartData)_bollingerOrgData[i]).m_arrValue[BollingerData.AverageCloseIndex] * (i - noCalcLimit);
                    start = start + (i - noCalcLimit);
                }
                // The loop casts every slot from start to end - 1 to cCandleChartData, so these
                // slots must be non-null candles.
                for (int j = start; j < end; j++)
                {
                    totalValue += ((cCandleChartData)_bollingerOrgData[j]).m_arrValue[BollingerData.AverageCloseIndex];
                }
                // Simple moving average. Example: closes 10, 11, 12 in the window give 11.
                standardValue[noCalcLimit] = totalValue / stdPeriod;

                // 標準偏差の計算
                double deviation = 0;
                start = noCalcLimit;

                // 空白期間は先頭データの値として扱う
                if (noCalcLimit < i)
                {
                    deviation += Math.Pow((((cCandleChartData)_bollingerOrgData[i]).m_arrValue[BollingerData.AverageCloseIndex] - standardValue[noCalcLimit]), 2) * (i - noCalcLimit);
                    start = start + (i - noCalcLimit);
                }
                for (int j = start; j < end; j++)
                {
                    deviation += Math.Pow((((cCandleChartData)_bollingerOrgData[j]).m_arrValue[BollingerData.AverageCloseIndex] - standardValue[noCalcLimit]), 2);
                }
                // Sample standard deviation with divisor stdPeriod - 1. Example: closes 10, 11, 12
                // give squares 1 + 0 + 1 = 2, then 2 / 2 = 1 and sigma 1. A period of 1 divides by
                // zero and gives NaN or infinity, not an exception.
                double deviationSigma = Math.Sqrt(deviation / (stdPeriod - 1));

                // A,B,Cの計算
                preA1Value[noCalcLimit] = standardValue[noCalcLimit] + deviationSigma * preAPeriod;
                // Lower line of each pair is the mirror of the upper one. Example: average 11,
                // sigma 1 and factor 2 give A1 = 13 and A2 = 9.
                preA2Value[noCalcLimit] = standardValue[noCalcLimit] - deviationSigma * preAPeriod;
                preB1Value[noCalcLimit] = standardValue[noCalcLimit] + deviationSigma * preBPeriod;
                preB2Value[noCalcLimit] = standardValue[noCalcLimit] - deviationSigma * preBPeriod;
                preC1Value[noCalcLimit] = standardValue[noCalcLimit] + deviationSigma * preCPeriod;
                preC2Value[noCalcLimit] = standardValue[noCalcLimit] - deviationSigma * preCPeriod;
            }
            // Slots too close to the end of the list for a full window are marked NaN, so no line
            // is drawn there.
            for (; noCalcLimit < len; noCalcLimit++)
            {
                standardValue[noCalcLimit] = preA1Value[noCalcLimit] = preA2Value[noCalcLimit] = preB1Value[noCalcLimit] = preB2Value[noCalcLimit] = preC1Value[noCalcLimit] = preC2Value[noCalcLimit] = double.NaN;
            }

            // The order added here is the order Calc reads back by position 0 to 6.
            result.Add(standardValue);
            result.Add(preA1Value);
            result.Add(preA2Value);
            result.Add(preB1Value);
            result.Add(preB2Value);
            result.Add(preC1Value);
            result.Add(preC2Value);

            return result;
        }

        /// <summary>
        /// Maps one item's seven values to screen points that all share horizontal position x. Each
        /// value is mapped by xutil.MapValueToY over height and then moved down by the plot top y.
        /// A null item gives seven points with NaN Y.
        /// </summary>
        private List<PointF> CalculatePoints(BollingerData item, double minValue, double maxValue, double width, double height, double x, double y)
        {
            List<PointF> result = new List<PointF>();
            double yStandard = double.NaN;
            double yPreA1 = double.NaN;
            double yPreA2 = double.NaN;
            double yPreB1 = double.NaN;
            double yPreB2 = double.NaN;
            double yPreC1 = double.NaN;
            double yPreC2 = double.NaN;
            if (item != null)
            {
                // NaN values from CalcBollinger stay NaN unless MapValueToY changes them. The line
                // and fill code relies on NaN Y to skip missing points.
                yStandard = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.StandardValueIndex], true);
                yPreA1 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreA1ValueIndex], true);
                yPreA2 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreA2ValueIndex], true);
                yPreB1 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreB1ValueIndex], true);
                yPreB2 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreB2ValueIndex], true);
                yPreC1 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreC1ValueIndex], true);
                yPreC2 = y + xutil.MapValueToY(minValue, maxValue, height, item.m_arrValue[BollingerData.PreC2ValueIndex], true);
            }

            PointF drawPointStandard = new PointF((float)x, (float)yStandard);
            PointF drawPointPreA1 = new PointF((float)x, (float)yPreA1);
            PointF drawPointPreA2 = new PointF((float)x, (float)yPreA2);
            PointF drawPointPreB1 = new PointF((float)x, (float)yPreB1);
            PointF drawPointPreB2 = new PointF((float)x, (float)yPreB2);
            PointF drawPointPreC1 = new PointF((float)x, (float)yPreC1);
            PointF drawPointPreC2 = new PointF((float)x, (float)yPreC2);

            // Always seven points, in the same order as CalcBollinger's arrays. DrawOn checks for
            // Count == 7 before it uses them.
            result.Add(drawPointStandard);
            result.Add(drawPointPreA1);
            result.Add(drawPointPreA2);
            result.Add(drawPointPreB1);
            result.Add(drawPointPreB2);
            result.Add(drawPointPreC1);
            result.Add(drawPointPreC2);

            return result;
        }

        /// <summary>
        /// Builds the seven visible point arrays for candles _iStart .. _iStart + _iNum - 1, sets
        /// isOnMouseMove when pMousePoint lies on a shown line or inside a shown fill, then draws
        /// the lines, fills and header.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Anti-aliasing stays on for everything drawn here and is switched back off at the
            // end.
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;

            ArrayList arrToggles = m_Setting.m_arrToggles;

            // Cleared on every draw and then set again from the hit-tests below, so it reflects
            // only the latest frame.
            isOnMouseMove = false;

            // 計算データが元データより多い場合は、表示開始位置を余白分ずらす
            if (
                (
                 (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE) <
                 (m_arrChartCalcData.Count - (m_arrOrgData.Count))
                ) && _iNum < m_arrOrgData.Count
               )
            {
                // The result list is longer than the original data by the padded slot count. When
                // that surplus exceeds the _iNum - NUMBER_DISPLAY_CANDLE margin, the window start
                // moves by the remainder. Example: 20 padded slots and a margin of 5 move _iStart
                // by 15.
                _iStart = _iStart + (m_arrChartCalcData.Count - m_arrOrgData.Count - (_iNum - ChartConst.NUMBER_DISPLAY_CANDLE));
            }

            double[] arrValue = new double[] { _Min, _Max };

            double oneCandleWidth = _Width / _iNum;
            // Points sit at candle centres. Example: width 500 with 50 candles gives 10 per
            // candle, so the first point is at _X + 5.
            double x = _X + oneCandleWidth / 2.0; // start at center of first candle

            // Array slot p holds the candle at item index _iStart + p. Because the loop walks
            // indices downward while x moves right, slot _iNum - 1 is the leftmost point and slot
            // 0 the rightmost.
            PointF[] arrStandardPointData = new PointF[_iNum];
            PointF[] arrPreAPoint1Data = new PointF[_iNum];
            PointF[] arrPreAPoint2Data = new PointF[_iNum];
            PointF[] arrPreBPoint1Data = new PointF[_iNum];
            PointF[] arrPreBPoint2Data = new PointF[_iNum];
            PointF[] arrPreCPoint1Data = new PointF[_iNum];
            PointF[] arrPreCPoint2Data = new PointF[_iNum];

            // A shift draws candle k using the values of item k + shiftNum. It is parsed with
            // int.Parse here, as in CalculateDataAtX.
            int shiftNum = 0;
            if (((cChartBollingerBands)m_Setting).IsUseShift)
            {
                shiftNum = int.Parse(((cChartBollingerBands)m_Setting).ShiftValue);
            }

            // Starts from the last visible item, or from _iStart + Count - 1 when the list is
            // shorter than the window. That can still lie past the list end when _iStart is above
            // 0, which the check below handles.
            int itemIndex = (_iStart + _iNum <= m_arrChartCalcData.Count) ? _iStart + _iNum - 1 : _iStart + m_arrChartCalcData.Count - 1;
            int pointIndex = itemIndex - _iStart;
            while (itemIndex >= _iStart)
            {
                // Clamps an index past the end without moving x, then retries with the same x.
                if (itemIndex > m_arrChartCalcData.Count - 1)
                {
                    itemIndex = m_arrChartCalcData.Count - 1;
                    pointIndex = itemIndex - _iStart;
                    continue;
                }

                // Stays empty when the shifted index is outside the list, so the seven array slots
                // keep their default PointF values, which the fill code excludes as PointF.Empty.
                List<PointF> allPoints = new List<PointF>();

                if (itemIndex + shiftNum >= 0 && itemIndex + shiftNum < m_arrChartCalcData.Count)
                {
                    allPoints = CalculatePoints((BollingerData)m_arrChartCalcData[itemIndex + shiftNum], arrValue[0], arrValue[1], _Width, _Height, x, _Y);
                }

                if (allPoints != null && allPoints.Count == 7)
                {
                    // Slots are written by pointIndex, so each array keeps the item-index order
                    // described above whatever the shift is.
                    arrStandardPointData[pointIndex] = allPoints[0];
                    arrPreAPoint1Data[pointIndex] = allPoints[1];
                    arrPreAPoint2Data[pointIndex] = allPoints[2];
                    arrPreBPoint1Data[pointIndex] = allPoints[3];
                    arrPreBPoint2Data[pointIndex] = allPoints[4];
                    arrPreCPoint1Data[pointIndex] = allPoints[5];
                    arrPreCPoint2Data[pointIndex] = allPoints[6];

                    // Calculation nearest lines for mouse position.
                    if (itemIndex < (_iStart + (_iNum - 1)))
                    {
                        // pointIndex + 1 was filled in the previous pass, one candle to the left,
                        // so each test checks the segment between neighbouring points. The guard
                        // skips the first pass of a full window, which has no left neighbour.
                        if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_STANDARD] && ChartHitTest.IsOnLine(arrStandardPointData[pointIndex + 1], allPoints[0], pMousePoint))
                            isOnMouseMove = true;
                        // Each later test runs only while nothing has been hit yet, so the first
                        // matching line in the order average, A, B, C decides the result.
                        if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_A] && !isOnMouseMove &&
                            (ChartHitTest.IsOnLine(arrPreAPoint1Data[pointIndex + 1], allPoints[1], pMousePoint) || // line for upper deviation
                             ChartHitTest.IsOnLine(arrPreAPoint2Data[pointIndex + 1], allPoints[2], pMousePoint)))   // line for lower deviation
                            isOnMouseMove = true;
                        if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_B] && !isOnMouseMove &&
                            (ChartHitTest.IsOnLine(arrPreBPoint1Data[pointIndex + 1], allPoints[3], pMousePoint) || // line for upper deviation
                             ChartHitTest.IsOnLine(arrPreBPoint2Data[pointIndex + 1], allPoints[4], pMousePoint)))   // line for lower deviation
                            isOnMouseMove = true;
                        if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_C] && !isOnMouseMove &&
                            (ChartHitTest.IsOnLine(arrPreCPoint1Data[pointIndex + 1], allPoints[5], pMousePoint) || // line for upper deviation
                             ChartHitTest.IsOnLine(arrPreCPoint2Data[pointIndex + 1], allPoints[6], pMousePoint)))   // line for lower deviation
                            isOnMouseMove = true;
                    }
                }

                // Moves one candle to the right for the next, lower item index.
                x = x + oneCandleWidth;

                itemIndex--;
                pointIndex--;
            }

            // 塗りつぶし領域上のマウス判定
            if ((bool)arrToggles[FillingPreAToggleIndex] && (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_A] && !isOnMouseMove)
            {
                // Builds a closed outline: the upper line in array order, then the lower line in
                // reverse. This lets IsInPolygon test whether the mouse lies between the two
                // lines.
                ArrayList arrFillingPoints = new ArrayList();
                arrFillingPoints.AddRange(arrPreAPoint1Data);

                for (int i = arrPreAPoint2Data.Length - 1; i >= 0; i--)
                {
                    arrFillingPoints.Add(arrPreAPoint2Data[i]);
                }

                // This is an assignment, but it only runs while isOnMouseMove is false, so it
                // cannot clear an earlier hit.
                isOnMouseMove = ChartHitTest.IsInPolygon(arrFillingPoints, pMousePoint);
            }
            // The B and C fill tests follow the same outline rule and run only if no earlier line
            // or fill was hit.
            if ((bool)arrToggles[FillingPreBToggleIndex] && (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_B] && !isOnMouseMove)
            {
                ArrayList arrFillingPoints = new ArrayList();
                arrFillingPoints.AddRange(arrPreBPoint1Data);

                for (int i = arrPreBPoint2Data.Length - 1; i >= 0; i--)
                {
                    arrFillingPoints.Add(arrPreBPoint2Data[i]);
                }

                isOnMouseMove = ChartHitTest.IsInPolygon(arrFillingPoints, pMousePoint);
            }
            if ((bool)arrToggles[FillingPreCToggleIndex] && (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_C] && !isOnMouseMove)
            {
                ArrayList arrFillingPoints = new ArrayList();
                arrFillingPoints.AddRange(arrPreCPoint1Data);

                for (int i = arrPreCPoint2Data.Length - 1; i >= 0; i--)
                {
                    arrFillingPoints.Add(arrPreCPoint2Data[i]);
                }

                isOnMouseMove = ChartHitTest.IsInPolygon(arrFillingPoints, pMousePoint);
            }

            // Same seven-array order as the point lists, and drawLines and the header index into
            // it by BollingerBandsPointIndex.
            ArrayList arrayPoints = new ArrayList();
            arrayPoints.Add(arrStandardPointData);
            arrayPoints.Add(arrPreAPoint1Data);
            arrayPoints.Add(arrPreAPoint2Data);
            arrayPoints.Add(arrPreBPoint1Data);
            arrayPoints.Add(arrPreBPoint2Data);
            arrayPoints.Add(arrPreCPoint1Data);
            arrayPoints.Add(arrPreCPoint2Data);

            // _Min and _Max come through arrValue. Lines and fills are drawn before the header
            // text, so the text lands on top.
            drawLines(_Gd, m_Setting, arrayPoints, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, arrValue[0], arrValue[1]);
            drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2.0f, _Y, _DecimalEffectiveDigit);

            _Gd.SmoothingMode = SmoothingMode.None;
        }

        // 各線の描画と塗りつぶし
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max)
        {
            // Each setting list is indexed by its own ChartConst enum (color, style, width), and
            // the toggles also use FillingPre*ToggleIndex for the fills.
            ArrayList arrToggles = _setting.m_arrToggles;          // 各線トグル　1.移動平均線 2.乖離偏差A 3.乖離偏差B 4.乖離偏差C
            ArrayList arrColors = _setting.m_arrColors;            // 各線カラー
            ArrayList arrLineStyles = _setting.m_arrLineStyle;     // 各線スタイル
            ArrayList arrLineWidths = _setting.m_arrLineWidth;     // 各線幅

            // 塗りつぶし有
            Color colorA = Color.FromArgb(70, (Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_A]);
            // Fill colours reuse each band's line colour with alpha 70 out of 255, so candles stay
            // visible through the fill.
            Color colorB = Color.FromArgb(70, (Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_B]);
            Color colorC = Color.FromArgb(70, (Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_C]);

            // First pass draws only the A, B and C band lines. Fills come next and the average
            // line last, so the average stays on top of the translucent areas.
            for (int index = 0; index < _arrayPoints.Count; index++)
            {
                // A new pen per array index, so a dash style set for one band is never carried
                // over to the next.
                Pen pen = new Pen(new SolidBrush(Color.Black));

                // drawPolygonじゃない線
                if (index == (int)ChartConst.BollingerBandsPointIndex.PRE_A1 ||
                    index == (int)ChartConst.BollingerBandsPointIndex.PRE_A2)
                {
                    if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_A])
                    {
                        PointF[] pointList = (PointF[])_arrayPoints[index];

                        // The line is rebuilt from R, G and B only, which makes it fully opaque
                        // whatever alpha the configured colour has.
                        pen.Color = Color.FromArgb(((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_A]).R, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_A]).G, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_A]).B);
                        // NORMAL, DASH and DOTTED use the configured width. The THICK variants fix
                        // the width at 2. DOTTED is drawn with DashStyle.DashDot. A style value
                        // outside these cases keeps the pen's default width and solid style.
                        switch ((int)arrLineStyles[(int)ChartConst.BollingerBandsLineStyle.PRE_A])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL:
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_A];
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_A];
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_A];
                                break;
                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH_THICK:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                        }
                        // Both members of the pair (upper and lower) pass through here with the
                        // same pen settings.
                        drawLineWithoutNaNValue(_Gd, pen, pointList);
                    }
                }
                if (index == (int)ChartConst.BollingerBandsPointIndex.PRE_B1 ||
                    index == (int)ChartConst.BollingerBandsPointIndex.PRE_B2)
                {
                    if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_B])
                    {
                        PointF[] pointList = (PointF[])_arrayPoints[index];

                        pen.Color = Color.FromArgb(((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_B]).R, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_B]).G, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_B]).B);

                        switch ((int)arrLineStyles[(int)ChartConst.BollingerBandsLineStyle.PRE_B])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL:
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_B];
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_B];
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_B];
                                break;
                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH_THICK:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                        }
                        drawLineWithoutNaNValue(_Gd, pen, pointList);
                    }
                }
                if (index == (int)ChartConst.BollingerBandsPointIndex.PRE_C1 ||
                    index == (int)ChartConst.BollingerBandsPointIndex.PRE_C2)
                {
                    if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_C])
                    {
                        PointF[] pointList = (PointF[])_arrayPoints[index];

                        pen.Color = Color.FromArgb(((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_C]).R, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_C]).G, ((Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.PRE_C]).B);

                        switch ((int)arrLineStyles[(int)ChartConst.BollingerBandsLineStyle.PRE_C])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL:
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_C];
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_C];
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.PRE_C];
                                break;
                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH_THICK:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                        }
                        drawLineWithoutNaNValue(_Gd, pen, pointList);
                    }
                }
            }

            // One brush per band, used only when that band's fill toggle and line toggle are both
            // on.
            SolidBrush solidBrushA = new SolidBrush(colorA);
            SolidBrush solidBrushB = new SolidBrush(colorB);
            SolidBrush solidBrushC = new SolidBrush(colorC);


            if ((bool)arrToggles[FillingPreAToggleIndex] &&
                (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_A])
            {
                PointF[] pointList1 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_A1];
                PointF[] pointList2 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_A2];
                ArrayList filledPoints = new ArrayList();
                // Missing points are dropped, meaning NaN Y or PointF.Empty (0,0), the default for
                // slots that got no values. A point that really lies at (0,0) is dropped too.
                foreach (PointF point in pointList1)
                {
                    if (!float.IsNaN(point.Y) && point != PointF.Empty)
                    {
                        filledPoints.Add(point);
                    }
                }
                // The lower line is appended in reverse so that the polygon traces upper
                // left-to-right order and then comes back along the lower line.
                for (int i = pointList2.Length - 1; i >= 0; i--)
                {
                    if (!float.IsNaN(pointList2[i].Y) && pointList2[i] != PointF.Empty)
                    {
                        filledPoints.Add(pointList2[i]);
                    }
                }
                PointF[] polygonPoints = new PointF[filledPoints.Count];
                for (int i = 0; i < filledPoints.Count; i++)
                {
                    polygonPoints[i] = (PointF)filledPoints[i];
                }
                // The fill is drawn only when at least 2 points remain.
                if (polygonPoints.Length >= 2)
                    _Gd.FillPolygon(solidBrushA, polygonPoints);
            }

            // Band B follows the same outline and fill rules as band A, with its own arrays and
            // brush.
            if ((bool)arrToggles[FillingPreBToggleIndex] &&
                (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_B])
            {
                PointF[] pointList1 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_B1];
                PointF[] pointList2 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_B2];
                ArrayList filledPoints = new ArrayList();
                foreach (PointF point in pointList1)
                {
                    if (!float.IsNaN(point.Y) && point != PointF.Empty)
                    {
                        filledPoints.Add(point);
                    }
                }
                for (int i = pointList2.Length - 1; i >= 0; i--)
                {
                    if (!float.IsNaN(pointList2[i].Y) && pointList2[i] != PointF.Empty)
                    {
                        filledPoints.Add(pointList2[i]);
                    }
                }
                PointF[] polygonPoints = new PointF[filledPoints.Count];
                for (int i = 0; i < filledPoints.Count; i++)
                {
                    polygonPoints[i] = (PointF)filledPoints[i];
                }
                if (polygonPoints.Length >= 2)
                    _Gd.FillPolygon(solidBrushB, polygonPoints);
            }

            // Band C follows the same outline and fill rules, again with its own arrays and brush.
            if ((bool)arrToggles[FillingPreCToggleIndex] &&
                (bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_PRE_C])
            {
                PointF[] pointList1 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_C1];
                PointF[] pointList2 = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.PRE_C2];
                ArrayList filledPoints = new ArrayList();
                foreach (PointF point in pointList1)
                {
                    if (!float.IsNaN(point.Y) && point != PointF.Empty)
                    {
                        filledPoints.Add(point);
                    }
                }
                for (int i = pointList2.Length - 1; i >= 0; i--)
                {
                    if (!float.IsNaN(pointList2[i].Y) && pointList2[i] != PointF.Empty)
                    {
                        filledPoints.Add(pointList2[i]);
                    }
                }

                PointF[] polygonPoints = new PointF[filledPoints.Count];
                for (int i = 0; i < filledPoints.Count; i++)
                {
                    polygonPoints[i] = (PointF)filledPoints[i];
                }
                if (polygonPoints.Length >= 2)
                    _Gd.FillPolygon(solidBrushC, polygonPoints);
            }

            #region  Moving average line
            Pen movingAveragePen = new Pen(new SolidBrush(Color.Black));
            if ((bool)arrToggles[(int)ChartConst.BollingerBandsToggles.USE_STANDARD])
            {
                PointF[] pointList = (PointF[])_arrayPoints[(int)ChartConst.BollingerBandsPointIndex.STANDARD];

                // Unlike the band lines, the average line uses the configured colour as it is,
                // alpha included.
                movingAveragePen.Color = (Color)arrColors[(int)ChartConst.BollingerBandsColorIndex.STANDARD];
                switch ((int)arrLineStyles[(int)ChartConst.BollingerBandsLineStyle.STANDARD])
                {
                    case (int)ChartConst.LineStyleIndex.NORMAL:
                        movingAveragePen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.STANDARD];
                        break;
                    case (int)ChartConst.LineStyleIndex.DASH:
                        movingAveragePen.DashStyle = DashStyle.Dash;
                        movingAveragePen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.STANDARD];
                        break;
                    case (int)ChartConst.LineStyleIndex.DOTTED:
                        movingAveragePen.DashStyle = DashStyle.DashDot;
                        movingAveragePen.Width = (int)arrLineWidths[(int)ChartConst.BollingerBandsLineWidth.STANDARD];
                        break;
                    case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                        movingAveragePen.Width = 2;
                        break;
                    case (int)ChartConst.LineStyleIndex.DASH_THICK:
                        movingAveragePen.DashStyle = DashStyle.Dash;
                        movingAveragePen.Width = 2;
                        break;
                    case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                        movingAveragePen.DashStyle = DashStyle.DashDot;
                        movingAveragePen.Width = 2;
                        break;
                }
                // Drawn last in drawLines so that the average sits above the fills.
                drawLineWithoutNaNValue(_Gd, movingAveragePen, pointList);
            }
            #endregion
        }

        /// <summary>
        /// Shortens s one character at a time until s, drawn from xIndex, ends at or before
        /// allWidth. It returns true if anything was cut. Example: allWidth 300, xIndex 250 and
        /// text measuring 70 are trimmed until the text measures 50 or less.
        /// </summary>
        private bool FixLenghtHeaderTextValue(Graphics graphics, double allWidth, float xIndex, Font font, ref string s)
        {
            bool isOutOfRange = false;
            // Stops at the empty string, so text that cannot fit at all ends up as "" rather than
            // looping forever.
            while (!string.IsNullOrEmpty(s) && xIndex + graphics.MeasureString(s, font).Width > allWidth)
            {
                s = s.Substring(0, s.Length - 1);
                isOutOfRange = true;
            }
            return isOutOfRange;
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the pointer lies in a fixed rectangle at the left of the
        /// header line.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            // The base call runs first. The test below then reads pMousePoint and
            // m_HeaderTextPointF.
            base.OnMouseMove(x, y);

            isOnHeaderMouseMove = false;

            Font textFont;
            // The text size from the candle tab's detail setting picks the font. The value 17
            // selects bold. The size is (setting - 1) * 1.3333334 in pixels, the same rule
            // drawHeaderText uses.
            if (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize == 17)
            {
                textFont = new Font(
                    ThemeManager.GetInstance().ChartFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize - 1) * 1.3333334f,
                    FontStyle.Bold,
                    GraphicsUnit.Pixel);
            }
            else
            {
                textFont = new Font(
                    ThemeManager.GetInstance().ChartFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize - 1) * 1.3333334f,
                    GraphicsUnit.Pixel);
            }

            //ヘッダー部のスケールは固定
            SizeF stringSize = new SizeF(114.296875f, 15f);
            // A rectangle of fixed size whose top is one pixel below the header text baseline
            // position. It does not depend on the actual label width.
            Rectangle headerRect = new Rectangle(
                0,
                (int)m_HeaderTextPointF.Y + 1,
                (int)stringSize.Width,
                (int)stringSize.Height);

            //マウスポインタ判定
            if (headerRect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        // HeaderLineの計算
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // Draws the title with an underline, then one coloured value entry per enabled line
            // from left to right. Drawing stops for good once an entry had to be trimmed to fit
            // _AllWidth.
            Font font;
            if (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize == 17)
            {
                font = new Font(
                    ThemeManager.GetInstance().ChartFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize - 1) * 1.3333334f,
                    FontStyle.Bold,
                    GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(
                    ThemeManager.GetInstance().ChartFont.FontFamily,
                    (((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextSize - 1) * 1.3333334f,
                    GraphicsUnit.Pixel);
            }

            // shiftVal stays "" when shifting is off. Both the label choice and the standard
            // entry's format check this text, and not shiftNum.
            string shiftVal = "";
            int shiftNum = 0;
            if (((cChartBollingerBands)m_Setting).IsUseShift)
            {
                shiftVal = ((cChartBollingerBands)m_Setting).ShiftValue;
                // TryParse leaves shiftNum at 0 for text that is not a number, so the lookup below
                // uses no offset.
                int.TryParse(shiftVal, out shiftNum);
            }

            // Without the cross line, values come from item m_ValidID plus the shift. With the
            // cross line, the m_StdValue fields keep whatever an earlier call, such as
            // CalculateDataAtX, left in them.
            if (!m_bIsShowCrossLine)
            {
                int index = m_ValidID + shiftNum;
                if (index >= 0 && index < m_arrChartCalcData.Count && m_arrChartCalcData[index] != null)
                {
                    m_StdValue1 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.StandardValueIndex];
                    m_StdValue2 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA1ValueIndex];
                    m_StdValue3 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreA2ValueIndex];
                    m_StdValue4 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB1ValueIndex];
                    m_StdValue5 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreB2ValueIndex];
                    m_StdValue6 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC1ValueIndex];
                    m_StdValue7 = ((BollingerData)m_arrChartCalcData[index]).m_arrValue[BollingerData.PreC2ValueIndex];
                }
            }

            // The labels are localised resource strings read with m_CultureInfo. Entries 1 to 7
            // are used as composite format strings below.
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
            // label[0] is the title, label[1] the average entry, and labels 2 to 7 the upper and
            // lower entries of A, B and C in turn. The format calls below pick them by colour
            // index, as colourIndex + 1 for the average and colourIndex * 2 and * 2 + 1 for the
            // pairs.
            string[] label = {
                rm.GetString("32입1", m_CultureInfo) + "  ",
                rm.GetString("32입2", m_CultureInfo) + " ",
                rm.GetString("32입3", m_CultureInfo) + " ",
                rm.GetString("32입4", m_CultureInfo) + " ",
                rm.GetString("32입5", m_CultureInfo) + " ",
                rm.GetString("32입6", m_CultureInfo) + " ",
                rm.GetString("32입7", m_CultureInfo) + " ",
                rm.GetString("32입11", m_CultureInfo) + " "
            };

            // With a non-zero shift, the average label gets the suffix "({0}, {1}) ", and the
            // average entry is formatted with the shift text as an extra argument.
            if (!string.IsNullOrEmpty(shiftVal) && shiftVal != "0")
            {
                label = new string[]{
                rm.GetString("32입1", m_CultureInfo) + "  ",
                rm.GetString("32입2", m_CultureInfo) + "({0}, {1}) ",
                rm.GetString("32입3", m_CultureInfo) + " ",
                rm.GetString("32입4", m_CultureInfo) + " ",
                rm.GetString("32입5", m_CultureInfo) + " ",
                rm.GetString("32입6", m_CultureInfo) + " ",
                rm.GetString("32입7", m_CultureInfo) + " ",
                rm.GetString("32입11", m_CultureInfo) + " "
                };
            }

            if (_setting != null)
            {
                // The title is drawn at x = 0, one pixel below the header line position, in the
                // candle tab's technical text colour.
                _Gd.DrawString(label[0], font, new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextColor), 0, m_HeaderTextPointF.Y + 1);

                //下線
                SizeF labelSize = _Gd.MeasureString(label[0], font);
                // The underline runs from x = 0 to 5 pixels short of the title width, 2 pixels
                // above the bottom of the measured text.
                _Gd.DrawLine(
                    new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartConst.TabType.CANDLE]).DisplayTechnicalTextColor)),
                    (float)(0),
                    (float)((int)m_HeaderTextPointF.Y + labelSize.Height - 2),
                    labelSize.Width - 5,
                    (float)((int)m_HeaderTextPointF.Y + labelSize.Height - 2));

                // The returned string is used as the format for every value, so all entries show
                // _DecimalEffectiveDigit-based precision.
                string dVal = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);

                // addWidth is the running x position. Each drawn entry advances it by its
                // untrimmed measured width.
                float addWidth = labelSize.Width;

                ArrayList arrToggles = _setting.m_arrToggles;          // 各線トグル　1.移動平均線 2.乖離偏差A 3.乖離偏差B 4.乖離偏差C
                ArrayList arrColors = _setting.m_arrColors;            // 各線カラー

                bool isOutOfRange = false;
                // i walks the colour indices from STANDARD to PRE_C. The same i is used as a
                // toggle index, so the first toggles must be in colour-index order.
                for (int i = 0; i <= (int)ChartConst.BollingerBandsColorIndex.PRE_C; i++)
                {
                    Pen pen = new Pen(new SolidBrush((Color)arrColors[i]));

                    // Once any entry has been trimmed, isOutOfRange stays true and every later
                    // line is skipped.
                    if ((bool)arrToggles[i] && !isOutOfRange)
                    {
                        string tmpStr;

                        switch (i)
                        {
                            case (int)ChartConst.BollingerBandsColorIndex.STANDARD:
                                // No shift: the average entry gets the period and the value. A NaN
                                // value prints "---".
                                if (string.IsNullOrEmpty(shiftVal) || shiftVal == "0")
                                {
                                    tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.STANDARD + 1],
                                               _standardPeriod,
                                               (!double.IsNaN(m_StdValue1)) ? string.Format(dVal, m_StdValue1) : "---");
                                }
                                else
                                {
                                    tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.STANDARD + 1],
                                               _standardPeriod,
                                               shiftVal,
                                               (!double.IsNaN(m_StdValue1)) ? string.Format(dVal, m_StdValue1) : "---");
                                }
                                // Measured before trimming, so addWidth would advance by the full
                                // text width. The advance only happens when nothing was trimmed.
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                while (!string.IsNullOrEmpty(tmpStr) && (addWidth + _Gd.MeasureString(tmpStr, font).Width) > _AllWidth)
                                {
                                    tmpStr = tmpStr.Substring(0, tmpStr.Length - 1);
                                }
                                // After the trimming loop above, the text already fits, so this
                                // call returns false for that reason alone.
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                // continue skips the advance, and the true flag then blocks the
                                // remaining lines.
                                if (isOutOfRange)
                                {
                                    continue;
                                }
                                addWidth = addWidth + labelSize.Width;
                                break;
                            case (int)ChartConst.BollingerBandsColorIndex.PRE_A:
                                // Band entries show the multiplier with a plus sign. Example:
                                // _preAPeriod 2 formats as "+2", and the value comes from
                                // m_StdValue2 (upper) or m_StdValue3 (lower).
                                tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_A * 2],
                                           string.Format("+{0}", _preAPeriod),
                                           (!double.IsNaN(m_StdValue2)) ? string.Format(dVal, m_StdValue2) : "---");
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                if (isOutOfRange)
                                {
                                    continue;
                                }
                                addWidth = addWidth + labelSize.Width;

                                // The lower entry is drawn only if the upper one fit, since a
                                // trimmed upper entry hits the continue above.
                                tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_A * 2 + 1],
                                           string.Format("+{0}", _preAPeriod),
                                           (!double.IsNaN(m_StdValue3)) ? string.Format(dVal, m_StdValue3) : "---");
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                if (isOutOfRange)
                                {
                                    continue;
                                }
                                addWidth = addWidth + labelSize.Width;
                                break;
                            // Band B follows the same rules with m_StdValue4 and m_StdValue5.
                            case (int)ChartConst.BollingerBandsColorIndex.PRE_B:
                                tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_B * 2],
                                           string.Format("+{0}", _preBPeriod),
                                           (!double.IsNaN(m_StdValue4)) ? string.Format(dVal, m_StdValue4) : "---");
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                if (isOutOfRange)
                                {
                                    continue;
                                }
                                addWidth = addWidth + labelSize.Width;

                                tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_B * 2 + 1],
                                           string.Format("+{0}", _preBPeriod),
                                           (!double.IsNaN(m_StdValue5)) ? string.Format(dVal, m_StdValue5) : "---");
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                if (isOutOfRange)
                                {
                                    continue;
                                }
                                addWidth = addWidth + labelSize.Width;
                                break;
                            // Band C follows the same rules with m_StdValue6 and m_StdValue7.
                            // Nested ifs replace continue here, and the effect is the same.
                            case (int)ChartConst.BollingerBandsColorIndex.PRE_C:
                                tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_C * 2],
                                           string.Format("+{0}", _preCPeriod),
                                           (!double.IsNaN(m_StdValue6)) ? string.Format(dVal, m_StdValue6) : "---");
                                labelSize = _Gd.MeasureString(tmpStr, font);
                                isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                if (!isOutOfRange)
                                {
                                    addWidth = addWidth + labelSize.Width;

                                    tmpStr = string.Format(label[(int)ChartConst.BollingerBandsColorIndex.PRE_C * 2 + 1],
                                               string.Format("+{0}", _preCPeriod),
                                               (!double.IsNaN(m_StdValue7)) ? string.Format(dVal, m_StdValue7) : "---");
                                    labelSize = _Gd.MeasureString(tmpStr, font);
                                    isOutOfRange = FixLenghtHeaderTextValue(_Gd, _AllWidth, addWidth, font, ref tmpStr);
                                    _Gd.DrawString(tmpStr, font, new SolidBrush(pen.Color), addWidth, m_HeaderTextPointF.Y + 1);
                                    // The final advance is kept even though nothing is drawn after
                                    // it.
                                    if (!isOutOfRange)
                                    {
                                        addWidth = addWidth + labelSize.Width;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }
    }



}
