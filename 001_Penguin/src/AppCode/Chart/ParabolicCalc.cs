/*
 * Computes a Parabolic SAR indicator over the chart's source rows and draws it as a buy line and a
 * sell line with a text header. Calc takes three parameters from the settings: an initial, a
 * maximum and a step acceleration factor. It passes them to calcPARABOLIC, which returns two
 * parallel signal arrays. It then stores one ParabolicData per source row in m_arrChartCalcData.
 * DrawOn reads that list, so Calc has to run first; it maps a window of rows to points, notes
 * whether the mouse lies on a segment, and passes the points to drawLines and drawHeaderText. The
 * recursion runs from the highest row index down to the lowest, so row i is computed from rows i+1
 * and i+2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Chart calculator that adds two SAR-based signal values to every price row and renders them.
    /// </summary>
    class ParabolicCalc : cChartCalc
    {
        #region メンバー変数
        /// <summary>
        /// Initial acceleration factor; these three defaults are used only when Calc finds no
        /// m_Setting.
        /// </summary>
        double _InitialValue = 0.02;// input.Init
        /// <summary>
        /// Upper cap for the acceleration factor.
        /// </summary>
        double _MaxValue = 0.2;// input.Max
        /// <summary>
        /// Step added to the acceleration factor each time the extreme point moves.
        /// </summary>
        double _AccValue = 0.01;// input.Acc
        /// <summary>
        /// Seed for a running maximum, so the first Math.Max call always takes the real value.
        /// </summary>
        public const double INIT_MAX = -Double.MaxValue;
        /// <summary>
        /// Seed for a running minimum, so the first Math.Min call always takes the real value.
        /// </summary>
        public const double INIT_MIN = Double.MaxValue;
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// All arguments go to the base constructor; the setting is then stored here as well,
        /// unless it is null.
        /// </summary>
        public ParabolicCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, String _strCurrencyPairIndex, String _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            // A null setting leaves m_Setting to whatever the base constructor set.
            if (_Setting != null)
            {
                this.m_Setting = _Setting;
            }
        }

        /// <summary>
        /// Reads the parameters, runs the SAR recursion and rebuilds m_arrChartCalcData; it always
        /// returns true.
        /// </summary>
        public override bool Calc()
        {
            if (m_Setting != null)
            {
                // m_arrParams must hold at least three boxed doubles in the order initial,
                // maximum, step; CopyTo into a double[] needs that element type.
                double[] arrPara = new double[m_Setting.m_arrParams.Count];
                m_Setting.m_arrParams.CopyTo(arrPara);
                _InitialValue = arrPara[0];
                _MaxValue = arrPara[1];
                _AccValue = arrPara[2];
            }

            //PARABOLIC計算
            ArrayList arrylist = new ArrayList();
            // With no rows the signal list stays empty, which is fine because the loop below then
            // does not run and never indexes it.
            if (m_arrOrgData.Count > 0)
            {
                arrylist = calcPARABOLIC(_InitialValue, _MaxValue, _AccValue);
            }

            // The result list is rebuilt on every call, one ParabolicData (or null for a null
            // source row) per source row, in the same order.
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                ParabolicData Data = new ParabolicData();
                // A row is read as cChartData, and a null row yields a null entry so that indices
                // stay aligned with the source.
                cChartData dataChart = (cChartData)m_arrOrgData[i];
                if (dataChart == null)
                {
                    m_arrChartCalcData.Add(null);
                    continue;
                }
                Data.m_Date = dataChart.m_Date;
                // The same index is used on both sides, so the source rows must share
                // ParabolicData's layout for the twelve price slots.
                Data.m_arrValue[ParabolicData.PARABOLICDATA_BIDOPEN_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_BIDOPEN_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_BIDHIGHT_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_BIDHIGHT_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_BIDLOW_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_BIDLOW_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_BIDCLOSE_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_BIDCLOSE_INDEX];

                Data.m_arrValue[ParabolicData.PARABOLICDATA_ASKOPEN_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_ASKOPEN_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_ASKHIGHT_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_ASKHIGHT_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_ASKLOW_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_ASKLOW_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_ASKCLOSE_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_ASKCLOSE_INDEX];

                Data.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_OPEN_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_OPEN_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX] = dataChart.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX];

                // Element 0 of the list from calcPARABOLIC is the buy array and element 1 is the
                // sell array, both nCount long.
                Data.m_arrValue[ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX] = ((double[])arrylist[0])[i];
                Data.m_arrValue[ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX] = ((double[])arrylist[1])[i];
                

                m_arrChartCalcData.Add(Data);
            }
            return true;
        }

        /// <summary>
        /// PARABOLIC を計算し、返します。</summary>
        /// <param name="parabolicInit">Init</param>
        /// <param name="parabolicMax">Max</param>
        /// <param name="parabolicAcc">Acc</param>
        /// <returns>PARABOLICより出来上がったパラ（買いシグナル、売りシグナル）</returns>
        public ArrayList calcPARABOLIC(double parabolicInit, double parabolicMax, double parabolicAcc)
        {
            // nCount sizes every working array; all of them are indexed the same way as the source
            // rows.
            int nCount = m_arrOrgData.Count;
            // Every emitted signal is rounded to this many decimals.
            int iTradeRateFixPointNum = GetFixPointNum();

            // Outputs: buy holds the SAR while the trend is up, and sell holds it while the trend
            // is down; NaN marks a row with no line.
            double[] arrOutBuy = new double[nCount];
            double[] arrOutSell = new double[nCount];
            // SARUp holds the extreme point and SARDow the SAR after each row; SpSAR is the
            // projected SAR before the reversal checks.
            double[] PARABOLICSARUp = new double[nCount];
            double[] PARABOLICSARDow = new double[nCount];
            // Acceleration factor carried from row to row.
            double[] PARABOLICAF = new double[nCount];
            double[] PARABOLICSpSAR = new double[nCount];
            // Highest high and lowest low since the last reversal.
            double[] PARABOLICMax = new double[nCount];
            double[] PARABOLICMin = new double[nCount];
            double[] PARABOLICAvg = new double[nCount];
            // Trend per row: 1 is up and -1 is down.
            double[] PARABOLICSARTrend = new double[nCount];

            // A new double array is already all zeros, so this pass leaves the values unchanged.
            for (int i = 0; i < nCount; i++)
            {
                arrOutBuy[i] = 0.0;
                arrOutSell[i] = 0.0;
                PARABOLICSARUp[i] = 0.0;
                PARABOLICSARDow[i] = 0.0;
                PARABOLICAF[i] = 0.0;
                PARABOLICSpSAR[i] = 0.0;
                PARABOLICMax[i] = 0.0;
                PARABOLICMin[i] = 0.0;
                PARABOLICAvg[i] = 0.0;
                PARABOLICSARTrend[i] = 0.0;
            }

            // nBegin becomes the first non-null row; rows before it get NaN signals and are left
            // out of the recursion.
            int nBegin = 0;
            for (; nBegin < nCount; nBegin++)
            {
                if (m_arrOrgData[nBegin] != null)
                {
                    break;
                }
                arrOutBuy[nBegin] = double.NaN;
                arrOutSell[nBegin] = double.NaN;
            }

            // Running values for the seed window, plus the default downward trend and starting
            // acceleration factor.
            double h = INIT_MAX;
            double l = INIT_MIN;
            double avg_hl = 0.0;
            int iTrend = -1;
            double dUp = 0.0;
            double dDow = 0.0;
            double iSar = parabolicInit;

            // At least six rows are needed: four seed the state and the recursion starts at
            // nCount-5. With fewer, every output is NaN.
            if (nCount >= 6)
            {
                // Seeds from the four highest-index rows, nCount-1 down to nCount-4; these rows
                // must be non-null, and they produce no signal.
                for (int i = 1; i <= 4; i++)
                {
                    //4行目から
                    int start = nCount - i;
                    cChartData dataCalc = (cChartData)m_arrOrgData[start];
                    //最大値、最小値
                    h = Math.Max(h, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX]);
                    // h and l take the extremes over all four price fields of the averaged series,
                    // not only the high and low.
                    h = Math.Max(h, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX]);
                    h = Math.Max(h, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_OPEN_INDEX]);
                    h = Math.Max(h, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX]);

                    l = Math.Min(l, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX]);
                    l = Math.Min(l, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX]);
                    l = Math.Min(l, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_OPEN_INDEX]);
                    l = Math.Min(l, dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX]);

                    // Sums the four closes; dividing by 4 below gives their mean.
                    avg_hl += dataCalc.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX];

                    // Seed rows are marked NaN so that no line is drawn through them.
                    arrOutBuy[start] = double.NaN;
                    arrOutSell[start] = double.NaN;
                }
                // For example, closes of 1.10, 1.12, 1.11 and 1.13 give avg_hl = 1.115.
                avg_hl = avg_hl / 4.0;

                //4行目
                if (((cChartData)m_arrOrgData[nCount - 4]).m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_CLOSE_INDEX] > avg_hl)
                {
                    // The close of row nCount-4 is above the mean, so the start is an uptrend: the
                    // extreme point is the window high and the SAR is the window low.
                    iTrend = 1;
                    dUp = h;
                    dDow = l;
                }
                else
                {
                    // Otherwise the start is a downtrend, and the roles of high and low are
                    // swapped.
                    iTrend = -1;
                    dUp = l;
                    dDow = h;
                }
                // Row nCount-4 becomes the "previous row" that the first loop step reads through
                // its i+1 index.
                PARABOLICMax[nCount - 4] = h;
                PARABOLICMin[nCount - 4] = l;
                PARABOLICAvg[nCount - 4] = avg_hl;
                PARABOLICSARTrend[nCount - 4] = iTrend;
                PARABOLICSARUp[nCount - 4] = dUp;
                PARABOLICSARDow[nCount - 4] = dDow;
                PARABOLICAF[nCount - 4] = iSar;

                // Walks toward lower indices; every step reads rows i, i+1 and i+2, so all of them
                // must be non-null cChartData.
                for (int i = nCount - 5; i >= nBegin; i--)
                {
                    cChartData dataO = (cChartData)m_arrOrgData[i];
                    cChartData dataP = (cChartData)m_arrOrgData[i + 1];
                    cChartData dataPP = (cChartData)m_arrOrgData[i + 2];

                    // Only the averaged high and low of the current row decide reversals and
                    // extremes.
                    double hChartData = dataO.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX];
                    double lChartData = dataO.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX];

                    // SAR = previous SAR + AF × (extreme point − previous SAR). For example,
                    // 1.1000 + 0.02 × (1.1100 − 1.1000) = 1.1002.
                    PARABOLICSpSAR[i] = PARABOLICSARDow[i + 1] + PARABOLICAF[i + 1] * (PARABOLICSARUp[i + 1] - PARABOLICSARDow[i + 1]);
                    // The first computed row skips the clamp. Later rows keep an up SAR at or
                    // below the two previous lows, and a down SAR at or above the two previous
                    // highs.
                    if (i != nCount - 5)
                    {
                        if (PARABOLICSARTrend[i + 1] == 1)
                        {
                            double Pow = Math.Min(dataPP.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX], dataP.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_LOW_INDEX]);
                            PARABOLICSpSAR[i] = Math.Min(Pow, PARABOLICSpSAR[i]);
                        }
                        else
                        {
                            double Pow = Math.Max(dataPP.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX], dataP.m_arrValue[ParabolicData.PARABOLICDATA_AVERAGE_HIGHT_INDEX]);
                            PARABOLICSpSAR[i] = Math.Max(Pow, PARABOLICSpSAR[i]);
                        }
                    }

                    // A reversal is detected when the up SAR is above the current low, or the down
                    // SAR is below the current high. After a reversal the extremes restart from
                    // the current row; otherwise they extend the previous extremes.
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            PARABOLICMax[i] = hChartData;
                        }
                        else
                        {
                            PARABOLICMax[i] = Math.Max(hChartData, PARABOLICMax[i + 1]);
                        }
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        PARABOLICMax[i] = hChartData;
                    }
                    else
                    {
                        PARABOLICMax[i] = Math.Max(hChartData, PARABOLICMax[i + 1]);
                    }

                    //min
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // Same reversal test as for the maximum; a reversal resets the minimum to
                        // the current low.
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            PARABOLICMin[i] = lChartData;
                        }
                        else
                        {
                            PARABOLICMin[i] = Math.Min(lChartData, PARABOLICMin[i + 1]);
                        }
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        PARABOLICMin[i] = lChartData;
                    }
                    else
                    {
                        PARABOLICMin[i] = Math.Min(lChartData, PARABOLICMin[i + 1]);
                    }

                    //trend
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // An up row flips to -1 when its SAR crosses the low, and a down row flips
                        // to 1 when its SAR crosses the high; otherwise the trend carries over.
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            PARABOLICSARTrend[i] = -1;
                        }
                        else
                        {
                            PARABOLICSARTrend[i] = 1;
                        }
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        PARABOLICSARTrend[i] = 1;
                    }
                    else
                    {
                        PARABOLICSARTrend[i] = -1;
                    }

                    //xup
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // Extreme point: on a reversal it restarts at the current low or high.
                        // Otherwise it moves only when a new high (uptrend) or new low (downtrend)
                        // beats it.
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            PARABOLICSARUp[i] = lChartData;
                        }
                        else if (PARABOLICSARUp[i + 1] < Math.Max(hChartData, PARABOLICMax[i + 1]))
                        {
                            PARABOLICSARUp[i] = Math.Max(hChartData, PARABOLICMax[i + 1]);
                        }
                        else
                        {
                            PARABOLICSARUp[i] = PARABOLICSARUp[i + 1];
                        }
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        PARABOLICSARUp[i] = hChartData;
                    }
                    else if (PARABOLICSARUp[i + 1] > Math.Min(lChartData, PARABOLICMin[i + 1]))
                    {
                        PARABOLICSARUp[i] = Math.Min(lChartData, PARABOLICMin[i + 1]);
                    }
                    else
                    {
                        PARABOLICSARUp[i] = PARABOLICSARUp[i + 1];
                    }

                    //xdown
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // SAR after the row: on a reversal it jumps to the opposite extreme of the
                        // trend just ended; otherwise it keeps the projected SpSAR.
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            PARABOLICSARDow[i] = Math.Max(hChartData, PARABOLICMax[i + 1]);
                        }
                        else
                        {
                            PARABOLICSARDow[i] = PARABOLICSpSAR[i];
                        }
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        PARABOLICSARDow[i] = Math.Min(lChartData, PARABOLICMin[i + 1]);
                    }
                    else
                    {
                        PARABOLICSARDow[i] = PARABOLICSpSAR[i];
                    }

                    //oSar
                    if (PARABOLICSARTrend[i] == PARABOLICSARTrend[i + 1])
                    {
                        // The factor grows only while the trend holds and the extreme point moved.
                        // With 0.02, 0.01 and a cap of 0.2 it reaches 0.2 after 18 such rows and
                        // then stays there; a reversal resets it to the initial value.
                        if (PARABOLICSARUp[i] != PARABOLICSARUp[i + 1])
                        {
                            PARABOLICAF[i] = parabolicAcc + PARABOLICAF[i + 1];
                            PARABOLICAF[i] = Math.Min(PARABOLICAF[i], parabolicMax);
                        }
                        else
                        {
                            PARABOLICAF[i] = PARABOLICAF[i + 1];
                        }
                    }
                    else
                    {
                        PARABOLICAF[i] = parabolicInit;
                    }

                    //Buy Indicator
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // Under a previous uptrend, the buy value is the projected SAR. After a
                        // down-to-up reversal it is the new SAR start (lowest low), and in a
                        // continuing downtrend it is NaN.
                        arrOutBuy[i] = Math.Round(PARABOLICSpSAR[i], iTradeRateFixPointNum);
                    }
                    else if (PARABOLICSpSAR[i] < hChartData)
                    {
                        arrOutBuy[i] = Math.Round(Math.Min(lChartData, PARABOLICMin[i + 1]), iTradeRateFixPointNum);
                    }
                    else
                    {
                        arrOutBuy[i] = double.NaN;
                    }

                    //Sell Indicator
                    if (PARABOLICSARTrend[i + 1] == 1)
                    {
                        // On a reversal row both outputs get a value, so the two lines meet at the
                        // flip. A continuing uptrend leaves the sell value NaN.
                        if (PARABOLICSpSAR[i] > lChartData)
                        {
                            arrOutSell[i] = Math.Round(Math.Max(hChartData, PARABOLICMax[i + 1]), iTradeRateFixPointNum);
                        }
                        else
                        {
                            arrOutSell[i] = double.NaN;
                        }
                    }
                    else
                    {
                        arrOutSell[i] = Math.Round(PARABOLICSpSAR[i], iTradeRateFixPointNum);
                    }
                }
            }
            else
            {
                // Too few rows for the seed window: no signals at all.
                for (int i = 0; i < nCount; i++)
                {
                    arrOutBuy[i] = double.NaN;
                    arrOutSell[i] = double.NaN;
                }
            }

            // Order matters: Calc reads the buy array at index 0 and the sell array at index 1.
            ArrayList retValues = new ArrayList();
            retValues.Add(arrOutBuy);
            retValues.Add(arrOutSell);
            return retValues;
        }
        #endregion

        #region 描画
        /// <summary>
        /// 折れ線グラフを描画します。
        /// </summary>
        /// <param name="_Gd">Graphicsインスタンス</param>
        /// <param name="_AllWidth">チャート領域の幅</param>
        /// <param name="_AllHeight">チャート領域の高さ</param>
        /// <param name="_Width">描き始める幅</param>
        /// <param name="_Height">描き始める高さ</param>
        /// <param name="_X">折れ線を引くのＸ</param>
        /// <param name="_Y">折れ線を引くのＹ</param>
        /// <param name="_Min">リストの最小値</param>
        /// <param name="_Max">リストの最大値</param>
        /// <param name="_iStart">最初の位置</param>
        /// <param name="_iNum">引く本数</param>
        /// <param name="_DecimalEffectiveDigit">有効桁数</param>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y,
            double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            //初期化
            ArrayList _Setting_ToggleList = m_Setting.m_arrToggles;
            // Cleared before each draw; set again only if the mouse lies on a visible segment.
            isOnMouseMove = false;
            // This branch handles a window lying fully inside the computed rows.
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                double[] _arrMinMax = new double[] { _Min, _Max };
                // Each row gets an equal slot with its point at the slot centre. For example, a
                // width of 200 over 40 rows gives steps of 5, and the first x is _X + 2.5.
                double _WidthStep = _Width / (double)_iNum;
                // Starts at the highest visible index, which is drawn leftmost; later iterations
                // move right as the index falls.
                int iMyEnd = _iStart + _iNum - 1;

                PointF[] _arrPoints = new PointF[_iNum];
                PointF[] _arrBalancePoints = new PointF[_iNum];
                double _PointX = _X + _WidthStep / 2.0;
                double _PointY = _Y;
                double _PointBalanceY = _Y;

                // Array slot _iNum-1 holds the leftmost point, so slot 0 is the rightmost row.
                int _Index = iMyEnd - _iStart;
                while (iMyEnd >= _iStart)
                {
                    // Clamps an end index past the data and retries without drawing.
                    if (iMyEnd > m_arrChartCalcData.Count - 1)
                    {
                        iMyEnd = m_arrChartCalcData.Count - 1;
                        _Index = iMyEnd - _iStart;
                        continue;
                    }
                    // A null entry means a null source row; it gets NaN points, which
                    // drawParabolic treats as a gap.
                    ParabolicData _Data = (ParabolicData)m_arrChartCalcData[iMyEnd];
                    if (_Data != null)
                    {
                        _PointY = _Y + xutil.MapValueToY(_arrMinMax[0], _arrMinMax[1], _Height, _Data.m_arrValue[ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX], true);
                        _PointBalanceY = _Y + xutil.MapValueToY(_arrMinMax[0], _arrMinMax[1], _Height, _Data.m_arrValue[ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX], true);

                        PointF _Point = new PointF((float)_PointX, (float)_PointY);
                        PointF _PointBalance = new PointF((float)_PointX, (float)_PointBalanceY);

                        _arrPoints[_Index] = _Point;
                        _arrBalancePoints[_Index] = _PointBalance;
                        // Skips the first (leftmost) point, because only then does slot _Index+1
                        // hold the point just placed to its left.
                        if (iMyEnd < _iStart + _iNum - 1)
                        {
                            //買い指標、売り指標
                            bool MouseOnDataItem = false;
                            // Toggles 0 and 1 gate the hover test for the buy and sell lines,
                            // matching the order of the point arrays.
                            if ((bool)_Setting_ToggleList[0])
                            {
                                MouseOnDataItem = CommonUtility.IsOnLine(_arrPoints[_Index + 1], _Point, pMousePoint);
                                if (MouseOnDataItem)
                                {
                                    isOnMouseMove = true;
                                }
                            }
                            if ((bool)_Setting_ToggleList[1])
                            {
                                MouseOnDataItem = CommonUtility.IsOnLine(_arrBalancePoints[_Index + 1], _PointBalance, pMousePoint);
                                if (!isOnMouseMove)
                                {
                                    if (MouseOnDataItem)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // NaN coordinates split the line here.
                        _arrPoints[_Index] = new PointF(float.NaN, float.NaN);
                        _arrBalancePoints[_Index] = new PointF(float.NaN, float.NaN);
                    }

                    // Moves one slot right while moving to the next lower row index.
                    _PointX += _WidthStep;
                    iMyEnd -= 1;
                    _Index -= 1;
                }
                // The list order (buy, sell) must match the toggle, color and style lists that
                // drawLines indexes.
                ArrayList _arrayPoints = new ArrayList();
                _arrayPoints.Add(_arrPoints);
                _arrayPoints.Add(_arrBalancePoints);
                drawLines(_Gd, m_Setting, _arrayPoints);
                drawHeaderText(_Gd, m_Setting, _arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);

            }
            else
            {
                // The window runs past the end of the computed rows, so some slots have no data.
                double[] _arrMinMax = new double[] { _Min, _Max };
                double _WidthStep = _Width / (double)_iNum;
                // For example, 30 rows with _iStart 10 give 39; the loop clamps this to 29, so
                // slot indices 20 and up stay NaN.
                int iMyEnd = _iStart + m_arrChartCalcData.Count - 1;

                PointF[] _arrPoints = new PointF[_iNum];
                PointF[] _arrBalancePoints = new PointF[_iNum];
                // Pre-filling with NaN keeps the slots that have no data from being drawn.
                for (int k = 0; k < _iNum; k++)
                {
                    _arrPoints[k] = new PointF(float.NaN, float.NaN);
                    _arrBalancePoints[k] = new PointF(float.NaN, float.NaN);
                }
                double _PointX = _X + _WidthStep / 2.0;
                double _PointY = _Y;
                double _PointBalanceY = _Y;

                int _Index = iMyEnd - _iStart;
                while (iMyEnd >= _iStart)
                {
                    // Unlike the first branch, this clamp is reached whenever _iStart is above
                    // zero.
                    if (iMyEnd > m_arrChartCalcData.Count - 1)
                    {
                        iMyEnd = m_arrChartCalcData.Count - 1;
                        _Index = iMyEnd - _iStart;
                        continue;
                    }
                    ParabolicData _Data = (ParabolicData)m_arrChartCalcData[iMyEnd];
                    if (_Data != null)
                    {
                        _PointY = _Y + xutil.MapValueToY(_arrMinMax[0], _arrMinMax[1], _Height, _Data.m_arrValue[ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX], true);
                        _PointBalanceY = _Y + xutil.MapValueToY(_arrMinMax[0], _arrMinMax[1], _Height, _Data.m_arrValue[ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX], true);

                        PointF _Point = new PointF((float)_PointX, (float)_PointY);
                        PointF _PointBalance = new PointF((float)_PointX, (float)_PointBalanceY);

                        _arrPoints[_Index] = _Point;
                        _arrBalancePoints[_Index] = _PointBalance;
                        if (iMyEnd < _iStart + _iNum - 1)
                        {
                            //買い指標、売り指標
                            bool MouseOnDataItem = false;
                            if ((bool)_Setting_ToggleList[0])
                            {
                                MouseOnDataItem = CommonUtility.IsOnLine(_arrPoints[_Index + 1], _Point, pMousePoint);
                                if (MouseOnDataItem)
                                {
                                    isOnMouseMove = true;
                                }
                            }
                            if ((bool)_Setting_ToggleList[1])
                            {
                                MouseOnDataItem = CommonUtility.IsOnLine(_arrBalancePoints[_Index + 1], _PointBalance, pMousePoint);
                                if (!isOnMouseMove)
                                {
                                    if (MouseOnDataItem)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        _arrPoints[_Index] = new PointF(float.NaN, float.NaN);
                        _arrBalancePoints[_Index] = new PointF(float.NaN, float.NaN);
                    }

                    _PointX += _WidthStep;
                    iMyEnd -= 1;
                    _Index -= 1;
                }
                ArrayList _arrayPoints = new ArrayList();
                _arrayPoints.Add(_arrPoints);
                _arrayPoints.Add(_arrBalancePoints);
                drawLines(_Gd, m_Setting, _arrayPoints);
                drawHeaderText(_Gd, m_Setting, _arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);

            }
        }
        #endregion

        #region Private
        /// <summary>
        /// 線を描きます。
        /// </summary>
        /// <param name="_Gd">Graphicsインスタンス</param>
        /// <param name="_setting">チャート設定</param>
        /// <param name="_arrayPoints">点のリスト</param>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            // Without a setting there are no toggles or styles to read, so nothing is drawn.
            if (_setting == null)
            {
                return;
            }
            ArrayList arrToggles = _setting.m_arrToggles;
            ArrayList arrColors = _setting.m_arrColors;
            ArrayList arrLineStyle = _setting.m_arrLineStyle;
            ArrayList arrLineWidth = _setting.m_arrLineWidth;
            // Series i uses toggle, color, line style and width i from the setting, so those lists
            // need as many entries as there are point arrays.
            for (int i = 0; i < _arrayPoints.Count; i++)
            {
                // A new pen per series starts solid at width 1, which an unmatched style value
                // keeps.
                Pen _Pen = new Pen(new SolidBrush(Color.White));
                if ((bool)arrToggles[i])
                {
                    PointF[] arrPoints = (PointF[])_arrayPoints[i];
                    // Plain, dash and dash-dot styles use the configured width; the thick variants
                    // force width 2.
                    switch ((int)arrLineStyle[i])
                    {
                        case (int)ChartConst.LineStyleIndex.NORMAL:
                            _Pen.Width = (int)arrLineWidth[i];
                            break;
                        case (int)ChartConst.LineStyleIndex.DASH:
                            _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            _Pen.Width = (int)arrLineWidth[i];
                            break;
                        case (int)ChartConst.LineStyleIndex.DOTTED:
                            _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            _Pen.Width = (int)arrLineWidth[i];
                            break;
                        case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                            _Pen.Width = 2;
                            break;
                        case (int)ChartConst.LineStyleIndex.DASH_THICK:
                            _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            _Pen.Width = 2;
                            break;
                        case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                            _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            _Pen.Width = 2;
                            break;
                        default:
                            break;
                    }
                    // The color is applied after the style switch, so every style uses the
                    // configured color.
                    _Pen.Color = (Color)arrColors[i];
                    // Anti-aliasing is on only while this series is drawn and is switched back off
                    // afterwards.
                    _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    drawParabolic(_Gd, _Pen, arrPoints);
                    _Gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                }
            }
        }

        /// <summary>
        /// PARABOLIC 終点線を描きます。
        /// </summary>
        /// <param name="gd">Graphicsインスタンス</param>
        /// <param name="pen">Penインスタンス</param>
        /// <param name="points">点のリスト</param>
        private void drawParabolic(Graphics gd, Pen pen, PointF[] points)
        {
            // Consecutive non-NaN points are collected into one path, and the path is drawn each
            // time a NaN or the array end is reached.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            PointF sPoint = new PointF();
            PointF ePoint = new PointF();
            int j = 0;
            // For example, Y values 1, 2, NaN, 4, 5 give two polylines: points 0 to 1 and points 3
            // to 4.
            for (int i = 0; i < points.Length; i++)
            {
                if (!double.IsNaN(points[i].Y))
                {
                    sPoint = points[i];
                    // A non-NaN point in the last slot cannot start a segment and is never drawn
                    // on its own.
                    if (i + 1 < points.Length)
                    {
                        for (j = i + 1; j < points.Length; j++)
                        {
                            // The final point closes the current run; i is set past the end, so
                            // the outer loop also stops.
                            if (j == points.Length - 1 && !double.IsNaN(points[j].Y))
                            {
                                i = j + 1;
                                ePoint = points[j];
                                gp.AddLine(sPoint, ePoint);
                                gd.DrawPath(pen, gp);
                                gp.Reset();
                                break;
                            }
                            // Extends the run and makes this point the start of the next segment.
                            if (!double.IsNaN(points[j].Y))
                            {
                                ePoint = points[j];
                                gp.AddLine(sPoint, ePoint);
                                sPoint = ePoint;
                            }
                            else
                            {
                                // At a NaN the run so far is drawn; the outer i++ then resumes
                                // after the NaN.
                                i = j;
                                gd.DrawPath(pen, gp);
                                gp.Reset();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 線を書く
        /// </summary>
        /// <param name="_Gd">Graphicsインスタンス</param>
        /// <param name="point">Pointのリスト</param>
        /// <param name="pen">Penインスタンス</param>
        /// <param name="start">始</param>
        /// <param name="end">終</param>
        private void drawLine(Graphics _Gd, PointF[] point, Pen pen, int start, int end)
        {
            int j = start;
            int k;
            for (int i = start; i < end; i++)
            {
                if (!double.IsNaN(point[i].Y))
                {
                    j = i;
                    break;
                }
            }

            k = j + 1;
            for (int i = j + 1; i < end; i++)
            {
                if (double.IsNaN(point[i].Y))
                {
                    k = i - 1;
                    break;
                }
            }

            if (j < k)
            {
                for (int start2 = j; start2 < k - 1; start2++)
                {
                    if (!double.IsNaN(point[start2].Y) && !double.IsNaN(point[start2 + 1].Y))
                    {
                        _Gd.DrawLine(pen, point[start2], point[start2 + 1]);
                    }
                }
            }

            if (k <= end)
            {
                drawLine(_Gd, point, pen, k + 1, end);
                return;
            }
            return;
        }
        #endregion

        #region stMSC update
        /// <summary>
        /// After the base handling, it checks whether the mouse lies over the header title.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            // Cleared on every move, so it stays true only while the pointer is inside the title
            // box.
            isOnHeaderMouseMove = false;
            SizeF _strStandardF = new SizeF(76.53646f, 15f);

            // The box starts where drawHeaderText draws the title (x 0, header Y + 1), but its
            // size is fixed rather than measured.
            Rectangle _StandardItem = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)_strStandardF.Width, (int)_strStandardF.Height);
            if (_StandardItem.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// テクニカル指標の情報を描きます。
        /// </summary>
        /// <param name="_Gd">Graphicsインスタンス</param>
        /// <param name="_setting">チャート設定</param>
        /// <param name="_arrayPoints">描いているのPointの集合リスト</param>
        /// <param name="_AllWidth">チャート領域の幅</param>
        /// <param name="_Y">現在のチャート領域の縦座標</param>
        /// <param name="_DecimalEffectiveDigit">有効桁数</param>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting,
            ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // Text size and color come from the cChartDetailSetting at position 30 of
            // m_arrSetting.
            Font mFont = null;
            // Only size 17 gets bold text. The pixel size is (size − 1) × 1.3333334, so 17 gives
            // about 21.3 px and 12 gives about 14.7 px.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                mFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            }
            // Without the cross line, the header shows the row at m_ValidID; otherwise it keeps
            // the values already held in m_StdValue1 and m_StdValue2.
            if (!m_bIsShowCrossLine && m_arrChartCalcData[m_ValidID] != null)
            {
                m_StdValue1 = ((ParabolicData)m_arrChartCalcData[m_ValidID]).m_arrValue[ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX];
                m_StdValue2 = ((ParabolicData)m_arrChartCalcData[m_ValidID]).m_arrValue[ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX];
            }

            // Header texts are looked up in the program's resource class for the current
            // m_CultureInfo.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            // Entry 0 is the title; entries 1 and 2 are format strings for the buy and sell
            // values.
            string[] _arrHeaderText = new string[]
            {rm.GetString("HEADER_GIVE_ME_TRM_JUS_3__sub01", this.m_CultureInfo)+" ", 
             rm.GetString("HEADER_GIVE_ME_TRM_JUS_2__sub01", this.m_CultureInfo)+" ",
             rm.GetString("HEADER_GIVE_ME_TRM_JUS_1__sub01", this.m_CultureInfo)+" "};
            // The title and values are drawn only when a setting is given.
            if (_setting != null)
            {
                // The title starts at x 0, one pixel below the header point.
                _Gd.DrawString(_arrHeaderText[0], mFont, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, m_HeaderTextPointF.Y + 1);
                SizeF _strStandardF = _Gd.MeasureString(_arrHeaderText[0], mFont);
                // Underlines the title 2 px above its measured bottom, stopping 5 px before its
                // measured width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + _strStandardF.Height - 2, _strStandardF.Width - 5, (int)m_HeaderTextPointF.Y + _strStandardF.Height - 2);

                // Builds the numeric format for the given number of effective digits.
                String decimalformat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);
                float _strStandardFWidth = _strStandardF.Width;
                ArrayList _Setting_ToggleList = _setting.m_arrToggles;
                ArrayList _Setting_ColorList = _setting.m_arrColors;
                string _strStd = "";
                // Walks every toggle, but only indices 0 (buy) and 1 (sell) produce text.
                for (int _DataIndex = 0; _DataIndex < _Setting_ToggleList.Count; _DataIndex++)
                {
                    Pen _Pen = new Pen(new SolidBrush((Color)_Setting_ColorList[_DataIndex]));

                    if ((bool)_Setting_ToggleList[_DataIndex])
                    {
                        switch (_DataIndex)
                        {
                            case 0:
                                {
                                    // A NaN signal shows the resource placeholder text instead of
                                    // a number.
                                    if (double.IsNaN(m_StdValue1))
                                    {
                                        _strStd = String.Format(_arrHeaderText[1], "", rm.GetString("DXBUTGRD158460CSV2", this.m_CultureInfo));
                                    }
                                    else
                                    {
                                        // Argument 0 is empty and argument 1 is the formatted
                                        // value.
                                        _strStd = String.Format(_arrHeaderText[1], "", String.Format(decimalformat, m_StdValue1));
                                    }
                                    // Each item is drawn in its series color, right after the
                                    // previous item.
                                    _Gd.DrawString(_strStd, mFont, new SolidBrush(_Pen.Color), _strStandardFWidth, m_HeaderTextPointF.Y + 1);
                                    _strStandardF = _Gd.MeasureString(_strStd, mFont);
                                    // Moves x on by the measured width, so the next item follows
                                    // without overlap.
                                    _strStandardFWidth += _strStandardF.Width;
                                    break;
                                }
                            case 1:
                                {
                                    // The sell item mirrors the buy item, using the sell value and
                                    // entry 2.
                                    if (double.IsNaN(m_StdValue2))
                                    {
                                        _strStd = String.Format(_arrHeaderText[2], "", rm.GetString("DXBUTGRD158460CSV2", this.m_CultureInfo));
                                    }
                                    else
                                    {
                                        _strStd = String.Format(_arrHeaderText[2], "", String.Format(decimalformat, m_StdValue2));
                                    }
                                    _Gd.DrawString(_strStd, mFont, new SolidBrush(_Pen.Color), _strStandardFWidth, m_HeaderTextPointF.Y + 1);
                                    _strStandardF = _Gd.MeasureString(_strStd, mFont);
                                    _strStandardFWidth += _strStandardF.Width;
                                    break;
                                }

                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
