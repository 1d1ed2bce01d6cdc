/*
 * Calculates the DMI indicator (+DI, -DI, ADX and ADXR) from a series of price bars and draws it
 * as four lines with a header of current values. Calc reads the five periods from m_Setting and
 * passes them to calcDMI. calcDMI builds TR, +DM and -DM per bar, then runs them through
 * calcDMIMA, calcDMIDI, calcDMIDX, calcDMIADX and calcDMIADXR in that order, each stage feeding
 * the next. It stores one DMIData per input bar in m_arrChartCalcData. DrawOn, drawLines and
 * drawHeaderText read only that list, so Calc must run before any drawing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;

namespace Penguin.AppCode.Chart
{
    public class DMICalc : cChartCalc
    {
        /// <summary>
        /// Periods for the TR average, +DM average, -DM average, ADX and ADXR, in that order. These
        /// defaults stay in force when m_Setting is null. drawHeaderText also prints them next to
        /// each value.
        /// </summary>
        private int _trValue = 2;
        private int _pdiValue = 14;
        private int _mdiValue = 14;
        private int _adxValue = 14;
        private int _adxrValue = 14;

        /// <summary>
        /// When a setting object is given, it is stored in m_Setting, and Calc reads the periods
        /// from it.
        /// </summary>
        public DMICalc(ArrayList orgData, cChartSetting setting, cChartSetting[] arrSetting, string currencyPairIndex, string interval) : base(orgData, setting, arrSetting, currencyPairIndex, interval)
        {
            if (setting != null)
            {
                m_Setting = setting;
            }
            // Marks this calculator as a technical-indicator chart rather than a price chart.
            m_bIsTechChart = true;
        }

        /// <summary>
        /// Always returns true. When the input series is empty, m_arrChartCalcData is left as it
        /// was and nothing is computed.
        /// </summary>
        public override bool Calc()
        {
            if (m_Setting != null)
            {
                // 設定を配列にコピー
                double[] arrayValues = new double[m_Setting.m_arrParams.Count];
                // m_arrParams must hold at least five numbers in the order TR, +DI, -DI, ADX,
                // ADXR. Each is cast to int, so 14.7 becomes 14.
                m_Setting.m_arrParams.CopyTo(arrayValues);

                _trValue = (int) arrayValues[0];
                _pdiValue = (int) arrayValues[1];
                _mdiValue = (int) arrayValues[2];
                _adxValue = (int) arrayValues[3];
                _adxrValue = (int) arrayValues[4];
            }
            // An empty series is skipped, so calcDMI can rely on count being at least one when it
            // writes index count - 1.
            if (m_arrOrgData.Count > 0)
            {
                // DMI計算
                calcDMI(_trValue, _pdiValue, _mdiValue, _adxValue, _adxrValue);
            }
            return true;
        }

        //
        //「DMI」を計算
        //
        //引数：
        //    trValue - TR移動平均値
        //    pdiValue - +D平均値
        //    mdiValue - -D平均値
        //    adxValue - ADX平均値
        //    adxrValue - ADXR平均値
        //
        private void calcDMI(int trValue, int pdiValue, int mdiValue, int adxValue, int adxrValue)
        {
            // m_arrOrgData runs newest first: index i is a bar and index i + 1 is the bar before
            // it. Every working array follows the same order, so the oldest usable values sit at
            // high indices. Averages are seeded there and carried toward index 0.
            int count = m_arrOrgData.Count;

            // TR
            double[] tr = new double[count];
            // +DM
            double[] pdm = new double[count];
            //-DM
            double[] mdm = new double[count];
            // TR平均
            double[] trMa = new double[count];
            // +DM平均
            double[] pdmMa = new double[count];
            // -DM平均
            double[] mdmMa = new double[count];

            // +D
            double[] pdiDmi = new double[count];
            // -D
            double[] mdiDmi = new double[count];

            // DX
            double[] dxValue = new double[count];
            // ADX 
            double[] adxDmi = new double[count];
            // ADXR
            double[] adxrDmi = new double[count];

            ////////////////////////////////////////////
            // 配列値初期化
            for (int i = 0; i < count - 1; i++)
            {
                // Every slot starts as NaN. A bar without a previous bar, or with a null
                // neighbour, keeps NaN in TR, +DM and -DM.
                tr[i] = double.NaN;
                pdm[i] = double.NaN;
                mdm[i] = double.NaN;
                trMa[i] = pdmMa[i] = mdmMa[i] = dxValue[i] = double.NaN;
                pdiDmi[i] = mdiDmi[i] = adxDmi[i] = adxrDmi[i] = double.NaN;
                // Both bars must be present, because TR and the directional moves compare today's
                // average high and low with yesterday's average high, low and close.
                if (m_arrOrgData[i] != null && m_arrOrgData[i + 1] != null)
                {
                    cChartData tData = (cChartData) m_arrOrgData[i];
                    cChartData yesterdayData = (cChartData) m_arrOrgData[i + 1];

                    // 前日高値、安値
                    double yesterday_AverageLow = yesterdayData.m_arrValue[DMIData.AverageLowIndex];
                    double yesterday_AverageHight = yesterdayData.m_arrValue[DMIData.AverageHightIndex];

                    // 当日高値、安値
                    double today_AverageLow = tData.m_arrValue[DMIData.AverageLowIndex];
                    double today_AverageHight = tData.m_arrValue[DMIData.AverageHightIndex];

                    // pdm、mdmの計算
                    double pdmIndicatorVal = double.NaN;
                    double mdmIndicatorVal = double.NaN;
                    // First guess at the direction. A gap up, or a rise in both high and low,
                    // makes +DM the rise of the high. A gap down, or a fall in both, makes -DM the
                    // fall of the low. The checks that follow override these guesses. Example:
                    // yesterday 1.10/1.00 and today 1.15/1.05 give +DM = 0.05, and -DM becomes 0
                    // further down.
                    if (yesterday_AverageHight < today_AverageLow || (yesterday_AverageHight <= today_AverageHight && yesterday_AverageLow <= today_AverageLow))
                    {
                        pdmIndicatorVal = today_AverageHight - yesterday_AverageHight;
                    }
                    if (yesterday_AverageLow > today_AverageHight || (yesterday_AverageHight >= today_AverageHight && yesterday_AverageLow >= today_AverageLow))
                    {
                        mdmIndicatorVal = yesterday_AverageLow - today_AverageLow;
                    }
                    // Two cases give no directional movement: identical bars, and an inside bar
                    // (today's range within yesterday's). Both moves are then set to 0.
                    if (yesterday_AverageHight == today_AverageHight && yesterday_AverageLow == today_AverageLow)
                    {
                        mdmIndicatorVal = 0;
                        pdmIndicatorVal = 0;
                    }
                    if (yesterday_AverageHight >= today_AverageHight && yesterday_AverageLow <= today_AverageLow)
                    {
                        mdmIndicatorVal = 0;
                        pdmIndicatorVal = 0;
                    }
                    // Outside bar (today's range covers yesterday's): only the larger of the two
                    // moves counts, and a tie gives 0 for both. Example: yesterday 1.10/1.00 and
                    // today 1.12/0.95 give a rise of 0.02 and a fall of 0.05, so -DM = 0.05 and
                    // +DM is set to 0 just below.
                    if (yesterday_AverageHight <= today_AverageHight && yesterday_AverageLow >= today_AverageLow)
                    {
                        if ((today_AverageHight - yesterday_AverageHight) > (yesterday_AverageLow - today_AverageLow))
                        {
                            pdmIndicatorVal = today_AverageHight - yesterday_AverageHight;
                        }
                        if ((today_AverageHight - yesterday_AverageHight) < (yesterday_AverageLow - today_AverageLow))
                        {
                            mdmIndicatorVal = yesterday_AverageLow - today_AverageLow;
                        }
                        if ((today_AverageHight - yesterday_AverageHight) == (yesterday_AverageLow - today_AverageLow))
                        {
                            mdmIndicatorVal = 0;
                            pdmIndicatorVal = 0;
                        }
                    }
                    // At most one direction may be positive. A positive +DM forces -DM to 0, and a
                    // positive -DM forces +DM to 0. This also replaces any NaN left on the other
                    // side.
                    if (pdmIndicatorVal > 0)
                    {
                        mdmIndicatorVal = 0;
                    }
                    if (mdmIndicatorVal > 0)
                    {
                        pdmIndicatorVal = 0;
                    }
                    // TRの計算
                    double todayPrice = today_AverageHight - today_AverageLow;
                    // True range is the largest of today's high minus low, today's high minus
                    // yesterday's close, and yesterday's close minus today's low. Example: with a
                    // previous close of 1.08 and today 1.15/1.05, the three values are 0.10, 0.07
                    // and 0.03, so TR = 0.10.
                    todayPrice = Math.Max(todayPrice, today_AverageHight - yesterdayData.m_arrValue[DMIData.AverageCloseIndex]);
                    todayPrice = Math.Max(todayPrice, yesterdayData.m_arrValue[DMIData.AverageCloseIndex] - today_AverageLow);

                    tr[i] = todayPrice;
                    pdm[i] = pdmIndicatorVal;
                    mdm[i] = mdmIndicatorVal;
                }
            }
            // TR
            tr[count - 1] = double.NaN;
            // +DM
            pdm[count - 1] = double.NaN;
            // -DM
            mdm[count - 1] = double.NaN;
            // TR平均
            trMa[count - 1] = pdmMa[count - 1] = mdmMa[count - 1] = double.NaN;
            // DX
            dxValue[count - 1] = double.NaN;
            // +D、-D、ADX、ADXR
            pdiDmi[count - 1] = mdiDmi[count - 1] = adxDmi[count - 1] = adxrDmi[count - 1] = double.NaN; 
            // 配列値初期化終了

            ////////////////////////////////////////////
            // EMA計算
            calcDMIMA(tr, ref trMa, trValue, count);
            calcDMIMA(pdm, ref pdmMa, pdiValue, count);
            calcDMIMA(mdm, ref mdmMa, mdiValue, count);

            // DM値計算
            calcDMIDI(trMa, pdmMa, mdmMa, ref pdiDmi, ref mdiDmi, count);
            // DX値計算
            calcDMIDX(pdiDmi, mdiDmi, ref dxValue, count);

            // ADX smooths DX over its own period, and ADXR is then built from the finished ADX
            // array, so these two calls must keep this order.
            calcDMIADX(dxValue, adxValue, ref adxDmi, count);
            calcDMIADXR(adxDmi, adxrValue, ref adxrDmi, count);

            // Builds a fresh result list with one entry per input bar, in the same order, so an
            // index into m_arrChartCalcData matches the same index in m_arrOrgData.
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                DMIData data = new DMIData();
                cChartData orgChartData = (cChartData) m_arrOrgData[i];
                // テクニカルデータのコピー
                // 日付コピー
                data.m_Date = orgChartData.m_Date;

                // 4本値設定
                data.m_arrValue[DMIData.BidOpenIndex] = orgChartData.m_arrValue[DMIData.BidOpenIndex];
                // All twelve price fields are copied across. The DMIData index constants line up
                // with the input's m_arrValue layout.
                data.m_arrValue[DMIData.BidHightIndex] = orgChartData.m_arrValue[DMIData.BidHightIndex];
                data.m_arrValue[DMIData.BidLowIndex] = orgChartData.m_arrValue[DMIData.BidLowIndex];
                data.m_arrValue[DMIData.BidCloseIndex] = orgChartData.m_arrValue[DMIData.BidCloseIndex];

                data.m_arrValue[DMIData.AskOpenIndex] = orgChartData.m_arrValue[DMIData.AskOpenIndex];
                data.m_arrValue[DMIData.AskHightIndex] = orgChartData.m_arrValue[DMIData.AskHightIndex];
                data.m_arrValue[DMIData.AskLowIndex] = orgChartData.m_arrValue[DMIData.AskLowIndex];
                data.m_arrValue[DMIData.AskCloseIndex] = orgChartData.m_arrValue[DMIData.AskCloseIndex];

                data.m_arrValue[DMIData.AverageOpenIndex] = orgChartData.m_arrValue[DMIData.AverageOpenIndex];
                data.m_arrValue[DMIData.AverageHightIndex] = orgChartData.m_arrValue[DMIData.AverageHightIndex];
                data.m_arrValue[DMIData.AverageLowIndex] = orgChartData.m_arrValue[DMIData.AverageLowIndex];
                data.m_arrValue[DMIData.AverageCloseIndex] = orgChartData.m_arrValue[DMIData.AverageCloseIndex];

                // テクニカル値設定
                data.m_arrValue[DMIData.PdiValue] = pdiDmi[i];
                // Bars too old to have a full average keep NaN here. The drawing code receives
                // that NaN as a coordinate.
                data.m_arrValue[DMIData.MdiValue] = mdiDmi[i];
                data.m_arrValue[DMIData.AdxValue] = adxDmi[i];
                data.m_arrValue[DMIData.AdxrValue] = adxrDmi[i];

                m_arrChartCalcData.Add(data);
            }
        }

        /// <summary>
        /// Seeds a simple average of the oldest `it` valid values and then carries a smoothed
        /// average toward index 0 using (previous × (it − 1) + current) / it. Example: with count
        /// 20 and it 14, start is 5. Values 18 down to 5 are summed and divided by 14 into slot 5,
        /// and slots 4 to 0 are then smoothed. Slot count − 1 is skipped because it is always NaN.
        /// </summary>
        private void calcDMIMA(double[] dmi, ref double[] outMaValue, int it, int count)
        {
            // When the period is not shorter than the series, the output stays all NaN from the
            // initialisation in calcDMI.
            if (it >= count)
                return;

            double values = 0;
            int start = count - it - 1;
            for (int i = count - 2; i >= start; i--)
            {
                values += dmi[i];
            }
            outMaValue[start] = values / it;

            // Each step reads the slot just written at i + 1, so the loop has to run from older to
            // newer, meaning from high index to low.
            for (int i = start - 1; i >= 0; i--)
            {
                if (i < outMaValue.Length && i < dmi.Length && i + 1 < outMaValue.Length)
                    outMaValue[i] = (outMaValue[i + 1] * (it - 1) + dmi[i]) / it;
                else
                    break;
            }

        }

        /// <summary>
        /// Turns the smoothed moves into percentages of the smoothed true range: +DI = +DM average
        /// / TR average × 100, and -DI is built the same way. Example: 0.03 / 0.10 gives 30.
        /// </summary>
        private void calcDMIDI(double[] trMaValue, double[] pdmMaValue, double[] mdmMaValue, ref double[] outPdiDmi, ref double[] outMdiDmi, int count)
        {
            for (int i = 0; i < count; i++)
            {
                double pdiDmiTmp;
                double mdiDmiTmp;

                // NaN in either input gives NaN. A zero or negative TR average gives 0 instead of
                // dividing.
                if (double.IsNaN(trMaValue[i]) || double.IsNaN(pdmMaValue[i]))
                {
                    pdiDmiTmp = double.NaN;
                }
                else if (trMaValue[i] > 0)
                {
                    pdiDmiTmp = pdmMaValue[i] / trMaValue[i] * 100;
                }
                else
                {
                    pdiDmiTmp = 0;
                }

                if (double.IsNaN(trMaValue[i]) || double.IsNaN(mdmMaValue[i]))
                {
                    mdiDmiTmp = double.NaN;
                }
                else if (trMaValue[i] > 0)
                {
                    mdiDmiTmp = mdmMaValue[i] / trMaValue[i] * 100;
                }
                else
                {
                    mdiDmiTmp = 0;
                }
                outPdiDmi[i] = pdiDmiTmp;
                outMdiDmi[i] = mdiDmiTmp;
            }
        }

        /// <summary>
        /// DX is |+DI − -DI| / (+DI + -DI) × 100, so it always lies between 0 and 100. Example: +DI
        /// 30 and -DI 10 give 20 / 40 × 100 = 50.
        /// </summary>
        private void calcDMIDX(double[] pdiDmi, double[] mdiDmi, ref double[] outDxValue, int count)
        {
            for (int i = 0; i < count; i++)
            {
                double dxTmp = pdiDmi[i] - mdiDmi[i];
                

                double dxValTmp = pdiDmi[i] + mdiDmi[i];
                double dxValue;
                // NaN in either DI gives NaN. A zero sum, meaning both DIs are 0, gives DX 0.
                if (double.IsNaN(pdiDmi[i]) || double.IsNaN(mdiDmi[i]))
                {
                    dxValue = double.NaN;
                }
                else if (dxValTmp != 0)
                {
                    dxValue = Math.Abs(dxTmp) / dxValTmp * 100;
                }
                else
                {
                    dxValue = 0;
                }

                outDxValue[i] = dxValue;
            }
        }

        /// <summary>
        /// Like calcDMIMA, except that the seed window starts at the oldest non-NaN DX rather than
        /// at count − 2. The DX series already has a NaN tail left by the TR and DM averages.
        /// </summary>
        private void calcDMIADX(double[] dxValue, int adx, ref double[] outAdxDmi, int count)
        {
            if (adx >= count)
                return;

            double values = 0.0f;

            // NaN以外の先頭位置を取得
            int nRealStartIdx = 0;
            // Scanning from the highest index down finds the oldest bar that has a DX value. That
            // index is then turned into the number of trailing NaN slots.
            for (int i = count - 1; i >= 0; i--)
            {
                if (!double.IsNaN(dxValue[i]))
                {
                    nRealStartIdx = i;
                    break;
                }
            }
            // Example: count 40 with TR and DM periods of 14 leaves DX valid at indices 0 to 25.
            // That gives nRealStartIdx = 40 − 25 − 1 = 14, and with an ADX period of 14, start =
            // 40 − 14 − 14 = 12.
            nRealStartIdx = count - nRealStartIdx - 1;

            // 「パラメータ期間-本当の開始位置」で開始位置を再設定
            int start = count - nRealStartIdx - adx;
            // A negative start means there are fewer valid DX values than the ADX period, and ADX
            // is then left all NaN.
            if (start >= 0)
            {
                // 先頭から「開始位置」分までの単純移動平均値を求める
                for (int i = count - 1 - nRealStartIdx; i >= start; i--)
                {

                    values += dxValue[i];
                }
                // Continuing the example, DX at indices 25 down to 12 (14 values) is averaged into
                // slot 12, and slots 11 to 0 are then smoothed with weight 13/14 on the previous
                // value.
                outAdxDmi[start] = values / adx;

                // 「開始位置」以後は指数移動平均値を求める
                for (int i = start - 1; i >= 0; i--)
                {
                    if (i < outAdxDmi.Length && i + 1 < outAdxDmi.Length && i < dxValue.Length)
                        outAdxDmi[i] = (outAdxDmi[i + 1] * (adx - 1) + dxValue[i]) / adx;
                    else
                        break;
                }
            }
        }

        /// <summary>
        /// ADXR at bar i is the mean of ADX at i and ADX adxr bars older, at i + adxr. Example:
        /// with adxr 5, slot 0 holds (ADX[0] + ADX[5]) / 2.
        /// </summary>
        private void calcDMIADXR(double[] adxDmi, double adxr, ref double[] outAdxrDmi, int count)
        {
            if (adxr >= count)
                return;

            // NaN以外の先頭位置を取得
            int nRealStartIdx = 0;
            for (int i = count - 1; i >= 0; i--)
            {
                if (!double.IsNaN(adxDmi[i]))
                {
                    nRealStartIdx = i;
                    break;
                }
            }
            // As in calcDMIADX, this counts the trailing NaN slots, so the loop below stops at the
            // oldest valid ADX.
            nRealStartIdx = count - nRealStartIdx - 1;

            for (int i = 0; i < count - nRealStartIdx; i++)
            {
                // When either ADX value is NaN, or the older bar lies past the end of the array,
                // the result is NaN. Slots beyond the loop keep the NaN set in calcDMI.
                if (double.IsNaN(adxDmi[i]) || i + (int)adxr >= count || double.IsNaN(adxDmi[i + (int)adxr]))
                {
                    outAdxrDmi[i] = double.NaN;
                }
                else
                {
                    outAdxrDmi[i] = (adxDmi[i] + adxDmi[i + (int)adxr]) / 2;
                }
            }
        }

        // DMIチャート描画
        public override void DrawOn(
            Graphics _Gd, 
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
            // Draws nothing until Calc has produced m_arrChartCalcData. This first branch handles
            // a window of _iNum bars starting at _iStart that lies fully inside the data.
            if (m_arrChartCalcData != null)
            {
                //「開始ID、表示個数」が範囲内なら
                if (_iStart + _iNum <= m_arrChartCalcData.Count)
                {
                    if (m_arrChartCalcData.Count > 0)
                    {
                        // The vertical range for mapping values comes from the calculated data
                        // across the visible index range.
                        double[] arrayValues = GetValueMinMax(_iStart, _iNum + _iStart - 1);

                        // 1データ当たりの幅
                        double itemSpace = _Width / _iNum;

                        // Drawing starts with the oldest visible bar, at the highest index, at the
                        // left edge and moves right toward _iStart.
                        int after = _iStart + _iNum - 1; // 取得開始日
                        PointF[] arrayPointPDI = new PointF[_iNum];
                        PointF[] arrayPointMDI = new PointF[_iNum];
                        PointF[] arrayPointADX = new PointF[_iNum];
                        PointF[] arrayPointADXR = new PointF[_iNum];

                        // Each bar gets an equal slice of the width and is centred in it. Example:
                        // width 600 and 60 bars give 10 px slices, with the first point at _X + 5.
                        double baseX = _X + itemSpace / 2;

                        // The point arrays are filled from their last slot down, so slot 0 holds
                        // the newest bar, which is the rightmost.
                        int i = after - _iStart;
                        while (after >= _iStart)
                        {
                            DMIData data = (DMIData) m_arrChartCalcData[after];
                            if (data != null)
                            {
                                // +DI
                                double valuePDI = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.PdiValue], true);
                                // -DI
                                double valueMDI = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.MdiValue], true);
                                // ADX
                                double valueADX = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.AdxValue], true);
                                // ADXR
                                double valueADXR = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.AdxrValue], true);

                                // 座標を作成
                                PointF posPDI = new PointF((float) baseX, (float) valuePDI);
                                PointF posMDI = new PointF((float) baseX, (float) valueMDI);
                                PointF posADX = new PointF((float) baseX, (float) valueADX);
                                PointF posADXR = new PointF((float) baseX, (float) valueADXR);

                                // 座標を保存
                                arrayPointPDI[i] = posPDI;
                                arrayPointMDI[i] = posMDI;
                                arrayPointADX[i] = posADX;
                                arrayPointADXR[i] = posADXR;
                            }
                            else
                            {
                                arrayPointPDI[i] = new PointF(float.NaN, float.NaN);
                                arrayPointMDI[i] = new PointF(float.NaN, float.NaN);
                                arrayPointADX[i] = new PointF(float.NaN, float.NaN);
                                arrayPointADXR[i] = new PointF(float.NaN, float.NaN);
                            }

                            // X moves right one slice as the data index moves to a newer bar.
                            baseX += itemSpace;
                            after--;
                            i--;
                        }

                        // グリッドの描画
                        DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, arrayValues[0], arrayValues[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);
                        ArrayList arrayPoints = new ArrayList();
                        arrayPoints.Add(arrayPointPDI);
                        arrayPoints.Add(arrayPointMDI);
                        arrayPoints.Add(arrayPointADX);
                        arrayPoints.Add(arrayPointADXR);
                        // The four arrays go in the order +DI, -DI, ADX, ADXR, the same order as
                        // the toggles, colours and styles that drawLines and drawHeaderText index
                        // by position.
                        drawLines(_Gd, m_Setting, arrayPoints);

                        // ヘッダ部の描画
                        drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
                    }
                }
                //「開始ID、表示個数」が範囲外なら（見切れる場合）
                else
                {
                    // The window runs past the end of the data. Only bars from _iStart to the last
                    // index are drawn, but the slice width is still based on _iNum.
                    double[] arrayValues = GetValueMinMax(_iStart, m_arrChartCalcData.Count + _iStart - 1);

                    // 1データ当たりの幅
                    double itemSpace = _Width / _iNum;

                    // The oldest available bar is placed at the left edge. Point slots above Count
                    // − 1 − _iStart are never written here.
                    int after = m_arrChartCalcData.Count - 1; // 取得開始位置
                    PointF[] arrayPointOpen = new PointF[_iNum];
                    PointF[] arrayPointHigh = new PointF[_iNum];
                    PointF[] arrayPointLow = new PointF[_iNum];
                    PointF[] arrayPointClose = new PointF[_iNum];

                    double baseX = _X + itemSpace / 2;

                    // These four arrays hold +DI, -DI, ADX and ADXR in that order, despite their
                    // names, so drawLines and drawHeaderText treat them the same as in the first
                    // branch.
                    int i = after - _iStart;
                    while (after >= _iStart)
                    {
                        DMIData data = (DMIData) m_arrChartCalcData[after];
                        if (data != null)
                        {
                            // +DI
                            double valueOpen = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.PdiValue], true);
                            // -DI
                            double valueHigh = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.MdiValue], true);
                            // ADX
                            double valueLow = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.AdxValue], true);
                            // ADXR
                            double valueClose = _Y + xutil.MapValueToY(arrayValues[0], arrayValues[1], _Height, data.m_arrValue[DMIData.AdxrValue], true);

                            // 座標を作成
                            PointF posOpen = new PointF((float) baseX, (float) valueOpen);
                            PointF posHigh = new PointF((float) baseX, (float) valueHigh);
                            PointF posLow = new PointF((float) baseX, (float) valueLow);
                            PointF posClose = new PointF((float) baseX, (float) valueClose);

                            // 座標を保存
                            arrayPointOpen[i] = posOpen;
                            arrayPointHigh[i] = posHigh;
                            arrayPointLow[i] = posLow;
                            arrayPointClose[i] = posClose;
                        }
                        else
                        {
                            arrayPointOpen[i] = new PointF(float.NaN, float.NaN);
                            arrayPointHigh[i] = new PointF(float.NaN, float.NaN);
                            arrayPointLow[i] = new PointF(float.NaN, float.NaN);
                            arrayPointClose[i] = new PointF(float.NaN, float.NaN);
                        }
                        baseX += itemSpace;
                        after--;
                        i--;
                    }


                    // The grid, lines and header are drawn the same way as in the in-range branch.
                    DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, arrayValues[0], arrayValues[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);
                    ArrayList arrayPoints = new ArrayList();
                    arrayPoints.Add(arrayPointOpen);
                    arrayPoints.Add(arrayPointHigh);
                    arrayPoints.Add(arrayPointLow);
                    arrayPoints.Add(arrayPointClose);
                    drawLines(_Gd, m_Setting, arrayPoints);
                    // ヘッダ部の描画
                    drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
                }
            }
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the pointer is over the header's leading label area.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;

            Font font;
            // Index 30 of m_arrSetting is cast to cChartDetailSetting and supplies the text size
            // and colours. A size of 17 selects bold. The size minus one is multiplied by 4/3 to
            // convert points to pixels, so 13 gives 16 px.
            if (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {

                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f, GraphicsUnit.Pixel);
            }

            string[] strTexts = new string[] { js.bta(304155), js.bta(304139), js.bta(304360), js.bta(304326), js.bta(318158) };

            // The hit area is a fixed 29 × 15 rectangle at the left edge, one pixel below the
            // header text's Y position.
            SizeF ff = new SizeF(29f, 15f);
            Rectangle rc = new Rectangle(0, ((int) this.m_HeaderTextPointF.Y) + 1, (int) ff.Width, (int) ff.Height);
            if (rc.Contains(new Point((int) this.pMousePoint.X, (int) this.pMousePoint.Y)))
            {
                this.isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Paints the header strip above the plot and writes the current value of each enabled line
        /// after a leading label.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // When the plot starts less than 10 px from the top there is no room for text, so only
            // a 4.5 px background strip is painted.
            if (_Y < 10.0)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float) (_AllWidth - 0.5), 4.5f);
                return;
            }
            // The background covers everything from the top down to one pixel above the plot.
            _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float) (_AllWidth - 0.5), ((float) _Y) - 1f);
            Font font;
            if (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {

                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f, GraphicsUnit.Pixel);
            }
            // Without a cross line, the header shows the values at m_ValidID. Otherwise
            // m_TechValue1 to 4 keep the values already held, which are expected to be set
            // elsewhere by cross-line handling.
            if (m_bIsShowCrossLine == false)
            {
                this.m_TechValue1 = ((DMIData) this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[DMIData.PdiValue];
                this.m_TechValue2 = ((DMIData) this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[DMIData.MdiValue];
                this.m_TechValue3 = ((DMIData) this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[DMIData.AdxValue];
                this.m_TechValue4 = ((DMIData) this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[DMIData.AdxrValue];
            }
            
            string[] strFormats = new string[] { js.bta(318108), js.bta(318089), js.bta(317813), js.bta(317793), js.bta(317805) };
            if (_setting != null)
            {
                _Gd.DrawString(strFormats[0], font, new SolidBrush(((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextColor), 00.0f, 0.0f);
                SizeF size = _Gd.MeasureString(strFormats[0], font);
                // Underlines the leading label, ending 5 px short of its measured width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting) this.m_arrSetting[30]).DisplayTechnicalTextColor)), 00.0f, (int) this.m_HeaderTextPointF.Y + size.Height - 2f, (float) (size.Width - 5.0), (int) this.m_HeaderTextPointF.Y + size.Height - 2f);
                float headerX = size.Width;
                ArrayList toggles = _setting.m_arrToggles;
                ArrayList colors = _setting.m_arrColors;
                // Each enabled line adds one formatted entry made of its period and its value, or
                // a placeholder text when the value is NaN. headerX grows by each entry's measured
                // width so the entries sit side by side.
                for (int i = 0; i < toggles.Count; i++)
                {
                    // The pen is only used to carry the configured colour into the brush.
                    Pen pen = new Pen(new SolidBrush((Color) colors[i]));
                    if (((bool) toggles[i]) == true)
                    {
                        string str = "";
                        switch (i)
                        {
                            case 0:
                                str = string.Format(strFormats[i + 1], _pdiValue, (!double.IsNaN(m_TechValue1) ? m_TechValue1.ToString(js.bta(317790)) : js.bta(317786)));
                                _Gd.DrawString(str, font, new SolidBrush(pen.Color), headerX, 0f);
                                size = _Gd.MeasureString(str, font);
                                headerX += size.Width;
                                continue;
                            case 1:
                                str = string.Format(strFormats[i + 1], _mdiValue, (!double.IsNaN(m_TechValue2) ? m_TechValue2.ToString(js.bta(317790)) : js.bta(317786)));
                                _Gd.DrawString(str, font, new SolidBrush(pen.Color), headerX, 0f);
                                size = _Gd.MeasureString(str, font);
                                headerX += size.Width;
                                continue;
                            case 2:
                                str = string.Format(strFormats[i + 1], _adxValue, (!double.IsNaN(m_TechValue3) ? m_TechValue3.ToString(js.bta(317790)) : js.bta(317786)));
                                _Gd.DrawString(str, font, new SolidBrush(pen.Color), headerX, 0f);
                                size = _Gd.MeasureString(str, font);
                                headerX += size.Width;
                                continue;
                            // Index 3 (ADXR) breaks out of the switch into the shared code below,
                            // while indices 0 to 2 finish inside their cases. Toggles past index 3
                            // are skipped by default.
                            case 3:
                                break;
                            default:
                                continue;
                        }
                        str = string.Format(strFormats[i + 1], _adxrValue, (!double.IsNaN(m_TechValue4) ? m_TechValue4.ToString(js.bta(317790)) : js.bta(317786)));
                        _Gd.DrawString(str, font, new SolidBrush(pen.Color), headerX, 0f);
                        size = _Gd.MeasureString(str, font);
                        headerX += size.Width;
                    }
                }
            }
        }

        /// <summary>
        /// 配列に格納された座標の線描画
        /// </summary>
        /// <param name="_Gd"></param>
        /// <param name="_setting"></param>
        /// <param name="_arrayPoints"></param>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            // 初期線色表示固定
            if (_setting == null)
            {
                // With no setting, all four lines are drawn in fixed colours (red, yellow, green
                // and blue for +DI, -DI, ADX and ADXR) with a 1 px solid pen and no toggle checks.
                Color[] colorPoints = new Color[] { Color.Red, Color.Yellow, Color.Green, Color.Blue };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    _Gd.DrawLines(new Pen(new SolidBrush(colorPoints[i])), (PointF[])(_arrayPoints[i]));
                }
            }
            // テクニカル設定値から色を設定
            else
            {
                // Toggles, colours, line styles and widths are parallel lists indexed like
                // _arrayPoints, so each must hold at least four entries.
                ArrayList toggles = _setting.m_arrToggles;
                ArrayList colors = _setting.m_arrColors;
                ArrayList lineStyles = _setting.m_arrLineStyle;
                ArrayList lineWidths = _setting.m_arrLineWidth;

                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // An unknown style value leaves this pen solid, with the Pen default width of
                    // 1.
                    Pen pen = new Pen(new SolidBrush(Color.Black));
                    if (((bool)toggles[i]) == true)
                    {
                        PointF[] pointF = (PointF[])_arrayPoints[i];
                        pen.Color = (Color)colors[i];
                        // The plain styles use the configured width. The THICK variants always use
                        // width 2. DOTTED is drawn as DashStyle.DashDot.
                        switch ((int) lineStyles[i])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL:
                                pen.Width = (float) (int) lineWidths[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.DASH:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (float) (int) lineWidths[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.DOTTED:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (float) (int) lineWidths[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                                pen.Width = 2f;
                                break;

                            case (int)ChartConst.LineStyleIndex.DASH_THICK:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2f;
                                break;

                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2f;
                                break;
                        }
                        // Only enabled lines are drawn. The points are passed to
                        // drawLineWithoutNaNValue rather than straight to Graphics.DrawLines.
                        drawLineWithoutNaNValue(_Gd, pen, pointF);
                    }
                }
            }
        }
    }
}
