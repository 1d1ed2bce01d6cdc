/*
 * Computes an envelope indicator over a list of chart bars and paints it with GDI+. Calc reads the
 * period and eight percentage offsets from the chart setting. It then asks calcENVELOP for
 * seventeen series: a centre average from CalcSMA or CalcEMA, plus an upper and a lower band for
 * each of A to H. Calc stores one EnvelopeData per bar in m_arrChartCalcData. DrawOn maps the
 * visible slice of those results to screen points, tests the mouse against the lines and shaded
 * bands, and hands the points to drawLines and drawHeaderText. Calc must run before DrawOn and
 * drawHeaderText, since both read m_arrChartCalcData and the period and offset fields that Calc
 * fills.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Higher indexes in m_arrOrgData are treated as older bars. Each EMA value builds on the one
    /// at index i + 1, each SMA window runs forward from i, and DrawOn places the highest visible
    /// index at the left. The fields below hold defaults used when no setting is present, and Calc
    /// overwrites them from the setting's parameter list.
    /// </summary>
    public class EnvelopeCalc : cChartCalc
    {
        /// <summary>
        /// Averaging period in bars; drawHeaderText also prints it next to the centre value.
        /// </summary>
        private int _Standard = 21;
        /// <summary>
        /// Band offsets are percentages of the centre value: a band at offset p lies at centre × (1
        /// ± p / 100). With these defaults and a centre of 100, band A spans 98 to 102 and band E
        /// spans 94 to 106.
        /// </summary>
        private double _DeviationA = 2;
        private double _DeviationB = 3;
        private double _DeviationC = 4;
        private double _DeviationD = 5;
        private double _DeviationE = 6;

        /// <summary>
        /// Bands F to H keep these values when the parameter list holds six values or fewer,
        /// because Calc only reads them from longer lists.
        /// </summary>
        private double _DeviationF = 7;

        private double _DeviationG = 8;

        private double _DeviationH = 9;

        public const double INIT_MAX = 0;
        public const double INIT_MIN = 10000000;

        /// <summary>
        /// Passes every argument on to cChartCalc. When _Setting is null, m_Setting keeps whatever
        /// the base constructor left in it.
        /// </summary>
        public EnvelopeCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex,
                             string _strInterval) :
            base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            if (_Setting != null)
            {
                m_Setting = _Setting;
            }
        }

        /// <summary>
        /// Reads the parameters, computes every series in one pass, then builds one output entry
        /// per source bar, so m_arrChartCalcData lines up index for index with m_arrOrgData. Every
        /// path shown returns true.
        /// </summary>
        public override bool Calc()
        {
            ArrayList arrOutValue;

            //設定パラメータＣｈｅｃｋ
            if (m_Setting != null)
            {
                // Parameters are copied into a double array so they can be read by position: 0 is
                // the period, 1 to 5 are the offsets for A to E, and 6 to 8 are those for F to H.
                var arrSettingParams = new double[m_Setting.m_arrParams.Count];
                m_Setting.m_arrParams.CopyTo(arrSettingParams);
                // The period is truncated to an int, so 21.9 becomes 21; CalcSMA and CalcEMA
                // receive this truncated value.
                _Standard = (int)arrSettingParams[0];
                _DeviationA = arrSettingParams[1];//離反率%
                _DeviationB = arrSettingParams[2];
                _DeviationC = arrSettingParams[3];
                _DeviationD = arrSettingParams[4];//離反率%
                _DeviationE = arrSettingParams[5];
                // A list of exactly six values leaves F, G and H at their current values.
                if (arrSettingParams.Length > 6)
                {
                    // A list longer than six values must hold at least nine, because indexes 6, 7
                    // and 8 are all read here.
                    _DeviationF = arrSettingParams[6];
                    _DeviationG = arrSettingParams[7];
                    _DeviationH = arrSettingParams[8];
                }
            }

            // For empty source data this empty list stays in place. The output loop below then
            // runs zero times, so the list is never indexed.
            arrOutValue = new ArrayList();
            if (m_arrOrgData.Count > 0)
            {
                // The whole range is computed from index 0. Each returned array therefore has one
                // element per source bar, and iIndex below maps straight onto it.
                arrOutValue = calcENVELOP(0, m_arrOrgData.Count,
                                            _Standard, _DeviationA, _DeviationB, _DeviationC, _DeviationD, _DeviationE,
                                            _DeviationF, _DeviationG, _DeviationH);
            }

            //出力データ用意
            m_arrChartCalcData = new ArrayList();
            // m_arrChartCalcData is rebuilt from scratch on every call, one entry per source bar.
            for (int iIndex = 0; iIndex < m_arrOrgData.Count; iIndex++)
            {
                //出力用データ取得
                var calcData = new EnvelopeData();
                // The calculators treat a source bar as possibly null; a null bar gives a null
                // entry here too.
                var chardData = (cChartData)m_arrOrgData[iIndex];
                // Downstream code relies on these null entries: DrawOn turns a null entry into NaN
                // points, and drawHeaderText keeps its previous values when the entry at m_ValidID
                // is null.
                if (chardData == null)
                {
                    m_arrChartCalcData.Add(null);
                    continue;
                }

                //Copy Default Value
                calcData.m_Date = chardData.m_Date;
                // The twelve raw price fields (bid, ask and average OHLC) are read from the source
                // bar through EnvelopeData's own index constants, so the source bar is expected to
                // use the same positions.
                calcData.m_arrValue[EnvelopeData.ENVELOPE_BIDOPEN_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_BIDOPEN_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_BIDHIGHT_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_BIDHIGHT_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_BIDLOW_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_BIDLOW_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_BIDCLOSE_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_BIDCLOSE_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_ASKOPEN_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_ASKOPEN_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_ASKHIGHT_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_ASKHIGHT_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_ASKLOW_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_ASKLOW_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_ASKCLOSE_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_ASKCLOSE_INDEX];
                // The average OHLC fields are copied here too. The SMA path reads its closes from
                // the source bars, not from these copies.
                calcData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_OPEN_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_OPEN_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_HIGHT_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_HIGHT_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_LOW_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_LOW_INDEX];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_CLOSE_INDEX] = chardData.m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_CLOSE_INDEX];

                //cacl value
                calcData.m_arrValue[EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX] = ((double[])arrOutValue[0])[iIndex];
                // Positions 1 and 2 of the result hold band A's upper and lower lines; every later
                // pair follows the same upper-then-lower order that the calculation methods use
                // when assembling their list.
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREAUP_VALUE_INDEX] = ((double[])arrOutValue[1])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREADOWN_VALUE_INDEX] = ((double[])arrOutValue[2])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREBUP_VALUE_INDEX] = ((double[])arrOutValue[3])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREBDOWN_VALUE_INDEX] = ((double[])arrOutValue[4])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PRECUP_VALUE_INDEX] = ((double[])arrOutValue[5])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PRECDOWN_VALUE_INDEX] = ((double[])arrOutValue[6])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREDUP_VALUE_INDEX] = ((double[])arrOutValue[7])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREDDOWN_VALUE_INDEX] = ((double[])arrOutValue[8])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREEUP_VALUE_INDEX] = ((double[])arrOutValue[9])[iIndex];
                calcData.m_arrValue[EnvelopeData.ENVELOPE_PREEDOWN_VALUE_INDEX] = ((double[])arrOutValue[10])[iIndex];

                // Both calculation paths return seventeen arrays, so this branch runs whenever the
                // loop body runs; it copies bands F to H from positions 11 to 16.
                if (arrOutValue.Count > 12)
                {
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREFUP_VALUE_INDEX] = ((double[])arrOutValue[11])[iIndex];
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREFDOWN_VALUE_INDEX] = ((double[])arrOutValue[12])[iIndex];
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREGUP_VALUE_INDEX] = ((double[])arrOutValue[13])[iIndex];
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREGDOWN_VALUE_INDEX] = ((double[])arrOutValue[14])[iIndex];
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREHUP_VALUE_INDEX] = ((double[])arrOutValue[15])[iIndex];
                    calcData.m_arrValue[EnvelopeData.ENVELOPE_PREHDOWN_VALUE_INDEX] = ((double[])arrOutValue[16])[iIndex];
                }
                m_arrChartCalcData.Add(calcData);
            }
            return true;
        }

        /// <summary>
        /// Chooses the averaging method and returns an ArrayList of seventeen double arrays of
        /// length count, ordered centre, A up, A down, B up, B down, and so on to H down. Entries
        /// that cannot be computed are NaN.
        /// </summary>
        public ArrayList calcENVELOP(int start, int count, double envelopStd, double envelopPreA, double envelopPreB,
                 double envelopPreC, double envelopPreD, double envelopPreE, double envelopPreF, double envelopPreG, double envelopPreH)
        {
            // The flag is read on every call, so changing it in the setting and calling Calc again
            // switches between the simple and exponential average.
            if (m_Setting.m_envelop_calc_sma)
            {
                return CalcSMA(start, count, envelopStd, envelopPreA, envelopPreB, envelopPreC, envelopPreD, envelopPreE, envelopPreF, envelopPreG, envelopPreH);
            }
            else
            {
                return CalcEMA(start, count, envelopStd, envelopPreA, envelopPreB, envelopPreC, envelopPreD, envelopPreE, envelopPreF, envelopPreG, envelopPreH);
            }
        }

        /// <summary>
        /// Walks from the last index back to start. The highest bar whose window fits, count -
        /// period, is seeded with a simple average of its window, and every lower index then
        /// applies the EMA step to the value at the index above it. Indexes above count - period
        /// get NaN because fewer than period bars lie between them and the end of the list.
        /// </summary>
        private ArrayList CalcEMA(int start, int count, double envelopStd, double envelopPreA, double envelopPreB,
                 double envelopPreC, double envelopPreD, double envelopPreE, double envelopPreF, double envelopPreG, double envelopPreH)
        {
            // Eighteen arrays of length count are created: seventeen are returned, and
            // envelopeStdTemp holds the one-percent step used to place the bands.
            var envelopeStd = new double[count];
            var envelopePreAU = new double[count];
            var envelopePreAD = new double[count];
            var envelopePreBU = new double[count];
            var envelopePreBD = new double[count];
            var envelopePreCU = new double[count];
            var envelopePreCD = new double[count];
            var envelopePreDU = new double[count];
            var envelopePreDD = new double[count];
            var envelopePreEU = new double[count];
            var envelopePreED = new double[count];
            var envelopePreFU = new double[count];
            var envelopePreFD = new double[count];
            var envelopePreGU = new double[count];
            var envelopePreGD = new double[count];
            var envelopePreHU = new double[count];
            var envelopePreHD = new double[count];
            var envelopeStdTemp = new double[count];
            // Smoothing factor k = 2 / (period + 1). For period 21 this is 2 / 22 ≈ 0.0909, so
            // each new close pulls the average about nine percent of the way toward it.
            double k = 2.0 / (envelopStd + 1);

            for (int i = 0; i < count; ++i)
            {
                envelopeStd[i] = 0;
                envelopePreAU[i] = 0;
                envelopePreAD[i] = 0;
                envelopePreBU[i] = 0;
                envelopePreBD[i] = 0;
                envelopePreCU[i] = 0;
                envelopePreCD[i] = 0;
                envelopePreDU[i] = 0;
                envelopePreDD[i] = 0;
                envelopePreEU[i] = 0;
                envelopePreED[i] = 0;
                envelopePreFU[i] = 0;
                envelopePreFD[i] = 0;
                envelopePreGU[i] = 0;
                envelopePreGD[i] = 0;
                envelopePreHU[i] = 0;
                envelopePreHD[i] = 0;
                envelopeStdTemp[i] = 0;
            }
            cCandleChartData envelopeData;
            // count2 is the highest index whose window of period bars still fits. With count 100
            // and period 21 it is 79, and its window covers indexes 79 to 99.
            int imal_Standard = (int)envelopStd;
            int count2 = count - imal_Standard;

            // The loop must run downward, because the EMA at i reads envelopeStd[i - start + 1],
            // which the previous pass has to have filled already.
            for (int i = (start + count - 1); i >= start; --i)
            {
                // Example with count 100 and period 21: indexes 80 to 99 take this branch, and
                // every series is NaN there.
                if (i > count2)
                {
                    envelopeStd[i - start] = double.NaN;
                    envelopePreAU[i - start] = double.NaN;
                    envelopePreAD[i - start] = double.NaN;
                    envelopePreBU[i - start] = double.NaN;
                    envelopePreBD[i - start] = double.NaN;
                    envelopePreCU[i - start] = double.NaN;
                    envelopePreCD[i - start] = double.NaN;
                    envelopePreDU[i - start] = double.NaN;
                    envelopePreDD[i - start] = double.NaN;
                    envelopePreEU[i - start] = double.NaN;
                    envelopePreED[i - start] = double.NaN;
                    envelopePreFU[i - start] = double.NaN;
                    envelopePreFD[i - start] = double.NaN;
                    envelopePreGU[i - start] = double.NaN;
                    envelopePreGD[i - start] = double.NaN;
                    envelopePreHU[i - start] = double.NaN;
                    envelopePreHD[i - start] = double.NaN;
                }
                else
                {
                    // A null bar yields NaN in every series. Each lower index computes from the
                    // value above it, so once this NaN is stored, the centre line and all bands
                    // are NaN for every index below the null bar as well.
                    if (m_arrOrgData[i] == null)
                    {
                        envelopeStd[i - start] = double.NaN;
                        envelopePreAU[i - start] = double.NaN;
                        envelopePreAD[i - start] = double.NaN;
                        envelopePreBU[i - start] = double.NaN;
                        envelopePreBD[i - start] = double.NaN;
                        envelopePreCU[i - start] = double.NaN;
                        envelopePreCD[i - start] = double.NaN;
                        envelopePreDU[i - start] = double.NaN;
                        envelopePreDD[i - start] = double.NaN;
                        envelopePreEU[i - start] = double.NaN;
                        envelopePreED[i - start] = double.NaN;
                        envelopePreFU[i - start] = double.NaN;
                        envelopePreFD[i - start] = double.NaN;
                        envelopePreGU[i - start] = double.NaN;
                        envelopePreGD[i - start] = double.NaN;
                        envelopePreHU[i - start] = double.NaN;
                        envelopePreHD[i - start] = double.NaN;
                    }
                    else
                    {
                        double cal_r = 0;
                        // The loop never reaches start + count, so the seed is chosen by the
                        // second clause. With start 0 and a positive period, start + count is
                        // above count2, so the seed branch runs exactly at i == count2.
                        if ((i == (start + count)) && i <= count2 || (start + count) > count2 && i == count2)
                        {
                            //SMA
                            int p = 0;
                            // Takes a simple average over the window i to i + period - 1, skipping
                            // null bars, while p counts the bars actually summed. Example: closes
                            // 1, 2 and 3 with period 3 give 2.
                            for (int w = 0; w < imal_Standard; w++)
                            {
                                envelopeData = (cCandleChartData)m_arrOrgData[i + w];
                                if (envelopeData != null)
                                {
                                    p++;
                                    cal_r += envelopeData.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX];
                                }
                            }
                            // Bar i itself is non-null in this branch, so p is at least 1 and the
                            // division is defined.
                            cal_r /= p;
                        }
                        else
                        {
                            //EMA
                            envelopeData = (cCandleChartData)m_arrOrgData[i];

                            // EMA step: new = (close - previous) × k + previous, where previous is
                            // the value at the index above. Example: previous 100, close 110 and k
                            // 0.0909 give about 100.91.
                            cal_r = ((envelopeData.m_arrValue[EMAData.EMADATA_AVERAGE_CLOSE_INDEX]
                                     - envelopeStd[i - start + 1]) * k) + envelopeStd[i - start + 1];
                        }
                        // The centre value is stored before the bands are placed, so the next
                        // lower index can build on it.
                        envelopeStd[i - start] = cal_r;

                        // One percent of the centre value; each band adds it, times its
                        // percentage, for the upper line and subtracts it for the lower line.
                        // Example: a centre of 150 with B = 3 gives 154.5 and 145.5.
                        envelopeStdTemp[i - start] = envelopeStd[i - start] / 100;
                        envelopePreAU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreA;
                        envelopePreAD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreA;

                        envelopePreBU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreB;
                        envelopePreBD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreB;

                        envelopePreCU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreC;
                        envelopePreCD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreC;

                        envelopePreDU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreD;
                        envelopePreDD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreD;

                        envelopePreEU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreE;
                        envelopePreED[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreE;

                        envelopePreFU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreF;
                        envelopePreFD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreF;

                        envelopePreGU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreG;
                        envelopePreGD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreG;

                        envelopePreHU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreH;
                        envelopePreHD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreH;
                    }
                }
            }
            // The order of these Add calls fixes the positions Calc reads back: 0 is the centre,
            // and 2k - 1 and 2k are band k's upper and lower lines. CalcSMA builds the same order.
            var a = new ArrayList();
            a.Add(envelopeStd);
            a.Add(envelopePreAU);
            a.Add(envelopePreAD);
            a.Add(envelopePreBU);
            a.Add(envelopePreBD);
            a.Add(envelopePreCU);
            a.Add(envelopePreCD);
            a.Add(envelopePreDU);
            a.Add(envelopePreDD);
            a.Add(envelopePreEU);
            a.Add(envelopePreED);
            a.Add(envelopePreFU);
            a.Add(envelopePreFD);
            a.Add(envelopePreGU);
            a.Add(envelopePreGD);
            a.Add(envelopePreHU);
            a.Add(envelopePreHD);
            return a;
        }

        /// <summary>
        /// Moves forward from start. Leading null bars get NaN. From the first non-null bar onward,
        /// each index takes the plain mean of the closes from i to i + period - 1. Once a window
        /// would run past the end of the data, the rest of the range is set to NaN.
        /// </summary>
        private ArrayList CalcSMA(int start, int count, double envelopStd, double envelopPreA, double envelopPreB, double envelopPreC, double envelopPreD, double envelopPreE, double envelopPreF, double envelopPreG, double envelopPreH)
        {
            // lenData is the full source length, and the window-fit test below uses it rather than
            // count.
            int lenData = m_arrOrgData.Count;
            var envelopeStd = new double[count];
            var envelopePreAU = new double[count];
            var envelopePreAD = new double[count];
            var envelopePreBU = new double[count];
            var envelopePreBD = new double[count];
            var envelopePreCU = new double[count];
            var envelopePreCD = new double[count];
            var envelopePreDU = new double[count];
            var envelopePreDD = new double[count];
            var envelopePreEU = new double[count];
            var envelopePreED = new double[count];
            var envelopePreFU = new double[count];
            var envelopePreFD = new double[count];
            var envelopePreGU = new double[count];
            var envelopePreGD = new double[count];
            var envelopePreHU = new double[count];
            var envelopePreHD = new double[count];
            var envelopeStdTemp = new double[count];

            for (int i = 0; i < count; ++i)
            {
                envelopeStd[i] = 0;
                envelopePreAU[i] = 0;
                envelopePreAD[i] = 0;
                envelopePreBU[i] = 0;
                envelopePreBD[i] = 0;
                envelopePreCU[i] = 0;
                envelopePreCD[i] = 0;
                envelopePreDU[i] = 0;
                envelopePreDD[i] = 0;
                envelopePreEU[i] = 0;
                envelopePreED[i] = 0;
                envelopePreFU[i] = 0;
                envelopePreFD[i] = 0;
                envelopePreGU[i] = 0;
                envelopePreGD[i] = 0;
                envelopePreHU[i] = 0;
                envelopePreHD[i] = 0;
                envelopeStdTemp[i] = 0;
            }
            int j;
            // Stops at the first non-null bar, so j is that bar's index. If every bar is null, j
            // ends at start + count and the main loop below does not run.
            for (j = start; j < (start + count); ++j)
            {
                if (m_arrOrgData[j] != null)
                {
                    break;
                }
                else
                {
                    // Each leading null bar gets NaN in every series.
                    envelopeStd[j - start] = double.NaN;
                    envelopePreAU[j - start] = double.NaN;
                    envelopePreAD[j - start] = double.NaN;
                    envelopePreBU[j - start] = double.NaN;
                    envelopePreBD[j - start] = double.NaN;
                    envelopePreCU[j - start] = double.NaN;
                    envelopePreCD[j - start] = double.NaN;
                    envelopePreDU[j - start] = double.NaN;
                    envelopePreDD[j - start] = double.NaN;
                    envelopePreEU[j - start] = double.NaN;
                    envelopePreED[j - start] = double.NaN;
                    envelopePreFU[j - start] = double.NaN;
                    envelopePreFD[j - start] = double.NaN;
                    envelopePreGU[j - start] = double.NaN;
                    envelopePreGD[j - start] = double.NaN;
                    envelopePreHU[j - start] = double.NaN;
                    envelopePreHD[j - start] = double.NaN;
                }
            }

            // Starts at the first non-null bar found above.
            for (int i = j; i < (start + count); ++i)
            {
                // A window starting at i needs i + period - 1 ≤ lenData - 1, that is i ≤ lenData -
                // period. With lenData 100 and period 21, index 79 is the last one computed and
                // indexes 80 to 99 become NaN.
                if (i > (lenData - envelopStd))
                {
                    // Reuses i to fill the rest of the range with NaN; the break that follows then
                    // leaves the outer loop.
                    for (; i < (start + count); ++i)
                    {
                        envelopeStd[i - start] = double.NaN;
                        envelopePreAU[i - start] = double.NaN;
                        envelopePreAD[i - start] = double.NaN;
                        envelopePreBU[i - start] = double.NaN;
                        envelopePreBD[i - start] = double.NaN;
                        envelopePreCU[i - start] = double.NaN;
                        envelopePreCD[i - start] = double.NaN;
                        envelopePreDU[i - start] = double.NaN;
                        envelopePreDD[i - start] = double.NaN;
                        envelopePreEU[i - start] = double.NaN;
                        envelopePreED[i - start] = double.NaN;
                        envelopePreFU[i - start] = double.NaN;
                        envelopePreFD[i - start] = double.NaN;
                        envelopePreGU[i - start] = double.NaN;
                        envelopePreGD[i - start] = double.NaN;
                        envelopePreHU[i - start] = double.NaN;
                        envelopePreHD[i - start] = double.NaN;
                    }

                    break;
                }

                double sum = 0.0;
                // Sums the closes at ENVELOPE_AVERAGE_CLOSE_INDEX across the window. Example:
                // period 3 and closes 10, 11 and 12 give 33, which then becomes 11.
                for (int w = i; w < (i + envelopStd); ++w)
                {
                    sum += ((cChartData)m_arrOrgData[w]).m_arrValue[EnvelopeData.ENVELOPE_AVERAGE_CLOSE_INDEX];
                }
                // Divides by the period rather than by a count of bars actually read.
                sum /= envelopStd;
                envelopeStd[i - start] = sum;

                // Uses the same band formula as CalcEMA: one percent of the centre times each
                // band's percentage, added for the upper line and subtracted for the lower line.
                envelopeStdTemp[i - start] = envelopeStd[i - start] / 100;
                envelopePreAU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreA;
                envelopePreAD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreA;

                envelopePreBU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreB;
                envelopePreBD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreB;

                envelopePreCU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreC;
                envelopePreCD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreC;

                envelopePreDU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreD;
                envelopePreDD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreD;

                envelopePreEU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreE;
                envelopePreED[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreE;

                envelopePreFU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreF;
                envelopePreFD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreF;

                envelopePreGU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreG;
                envelopePreGD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreG;

                envelopePreHU[i - start] = envelopeStd[i - start] + envelopeStdTemp[i - start] * envelopPreH;
                envelopePreHD[i - start] = envelopeStd[i - start] - envelopeStdTemp[i - start] * envelopPreH;
            }

            // Uses the same seventeen-array order as CalcEMA, so Calc reads either result the same
            // way.
            var a = new ArrayList();
            a.Add(envelopeStd);
            a.Add(envelopePreAU);
            a.Add(envelopePreAD);
            a.Add(envelopePreBU);
            a.Add(envelopePreBD);
            a.Add(envelopePreCU);
            a.Add(envelopePreCD);
            a.Add(envelopePreDU);
            a.Add(envelopePreDD);
            a.Add(envelopePreEU);
            a.Add(envelopePreED);
            a.Add(envelopePreFU);
            a.Add(envelopePreFD);
            a.Add(envelopePreGU);
            a.Add(envelopePreGD);
            a.Add(envelopePreHU);
            a.Add(envelopePreHD);

            return a;
        }

        /// <summary>
        /// Draws only bars _iStart to _iStart + _iNum - 1. The first branch handles a range that
        /// m_arrChartCalcData fully covers. The second handles a range that runs past its end, and
        /// it prefills every slot with NaN points. Both branches visit bars from the highest index
        /// down while x moves right by one slot width, and each point lands in slot i - _iStart.
        /// After positioning, the mouse is tested against line segments and shaded bands to set
        /// isOnMouseMove, and then drawLines and drawHeaderText are called.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y,
                                    double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Anti-aliasing is off while lines and fills are drawn, and it is set back to
            // AntiAlias at the end.
            _Gd.SmoothingMode = SmoothingMode.None;
            var arrToggle = m_Setting.m_arrToggles;
            // Reset on every draw; only the hit tests below set it to true.
            isOnMouseMove = false;

            // Full branch: every visible index has a computed entry.
            if ((_iStart + _iNum) <= m_arrChartCalcData.Count)
            {
                // _Min and _Max give the price range that MapValueToY spreads over _Height.
                var value = new[] { _Min, _Max };
                // Each bar gets an equal slot, and points sit at slot centres, starting half a
                // slot in from _X.
                double width = _Width / _iNum;
                // i starts at the highest visible index, which is drawn at the left.
                int i = _iStart + _iNum - 1;
                //XP - 線描画用
                var arrPoints = new ArrayList();
                // One point array is made per toggle entry, and array j holds series j for each
                // bar: 0 is the centre, and 2k - 1 and 2k are band k's upper and lower lines. The
                // toggles themselves are read as line switches at 0 to 8 and fill switches at 9 to
                // 16.
                for (int j = 0; j < arrToggle.Count; j++)
                {
                    arrPoints.Add(new PointF[_iNum]);
                }

                double x = _X + width / 2;

                // The slot index equals i - _iStart, so the bar at _iStart lands in slot 0 at the
                // right, and the first bar visited fills slot _iNum - 1 at the left.
                int index = (i - _iStart);

                while (i >= _iStart)
                {
                    // This test cannot hold in this branch, because the outer condition keeps
                    // every visited i below m_arrChartCalcData.Count.
                    if (i > (m_arrChartCalcData.Count - 1))
                    {
                        i = m_arrChartCalcData.Count - 1;
                        index = (i - _iStart);
                    }
                    else
                    {
                        // Entries are EnvelopeData, or null where the source bar was null.
                        var envelopeData = (EnvelopeData)m_arrChartCalcData[i];
                        if (envelopeData != null)
                        {
                            for (int j = 0; j < arrToggle.Count; j++)
                            {
                                // Series j is read at offset j from ENVELOPE_STANDARD_VALUE_INDEX
                                // and mapped to a y position inside the panel that starts at _Y.
                                double y = _Y + xutil.MapValueToY(value[0], value[1],
                                             _Height, envelopeData.m_arrValue[EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX + j], true);
                                var val = new PointF((float)x, (float)y);
                                ((PointF[])arrPoints[j])[index] = val;
                            }
                            // Skipped for the first bar visited, because the segment test needs
                            // the point in slot index + 1, which is only filled from the second
                            // bar on.
                            if (i < _iStart + _iNum - 1)
                            {
                                //XP - カーソル位置がラインに合うかどうか
                                //XP - カーソルと全部ラインのチェックです
                                bool flag = false;
                                for (int j = 0; j < arrToggle.Count; j++)
                                {
                                    // Only toggles that are switched on are tested.
                                    if ((bool)arrToggle[j])
                                    {
                                        // For band switches 1 to 8, both the upper line (array 2j
                                        // - 1) and the lower line (array 2j) are tested. Switch 0
                                        // and any switch above 8 test point array j alone.
                                        if (j > 0 && j <= 8)
                                        {
                                            flag = CommonUtility.IsOnLine(((PointF[])arrPoints[(2 * j - 1)])[(index + 1)], ((PointF[])arrPoints[(2 * j - 1)])[index],
                                                pMousePoint)
                                                || CommonUtility.IsOnLine(((PointF[])arrPoints[(2 * j)])[(index + 1)], ((PointF[])arrPoints[(2 * j)])[index],
                                               pMousePoint);
                                        }
                                        else
                                        {
                                            flag = CommonUtility.IsOnLine(((PointF[])arrPoints[j])[(index + 1)], ((PointF[])arrPoints[j])[index],
                                                pMousePoint);
                                        }
                                        // The first hit is enough. A set isOnMouseMove also keeps
                                        // the band polygon test below from running.
                                        if (flag)
                                        {
                                            isOnMouseMove = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A null entry puts a NaN point into every array for its slot, and
                            // fill drops such points.
                            for (int j = 0; j < arrToggle.Count; j++)
                            {
                                ((PointF[])arrPoints[j])[index] = new PointF(float.NaN, float.NaN);
                            }
                        }
                        // Only real bars advance x, i and index; the clamp branch moves i without
                        // moving x.
                        x += width;
                        --i;
                        --index;
                    }
                }

                // Band shading hit test, run only for bands whose line switch and fill switch are
                // both on, and only while no line has been hit.
                for (int j = 1; j <= 8; j++)
                {
                    if ((bool)arrToggle[j + 8] && (bool)arrToggle[j] && !isOnMouseMove)
                    {
                        var arrayPoints1 = (arrPoints[(2 * j - 1)] as PointF[]);
                        var arrayPoints2 = (arrPoints[(2 * j)] as PointF[]);
                        var arr = new ArrayList();
                        arr.AddRange(arrayPoints1);

                        // The lower points are appended backwards, so the outline runs out along
                        // the upper line and back along the lower line, closing the band.
                        for (int m = (arrayPoints2.Length - 1); m >= 0; m--)
                        {
                            arr.Add(arrayPoints2[m]);
                        }

                        // The result overwrites isOnMouseMove, and the loop stops at the first
                        // band whose outline contains the mouse.
                        isOnMouseMove = CommonUtility.IsInPolygon(arr, pMousePoint);
                        if (isOnMouseMove)
                        {
                            break;
                        }
                    }
                }
                // The point arrays are passed on unchanged, in series order, to both drawing
                // helpers.
                var the_arrayPoints = new ArrayList();

                for (int j = 0; j < arrToggle.Count; j++)
                {
                    var arrayPs = (arrPoints[j] as PointF[]);
                    the_arrayPoints.Add(arrayPs);
                }

                // Lines and fills are drawn before the header text, so the text is painted on top.
                drawLines(_Gd, m_Setting, the_arrayPoints);
                drawHeaderText(_Gd, m_Setting, the_arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // Partial branch: the requested range extends past the computed data. The slot
                // layout and the segment and polygon tests otherwise follow the first branch.
                var value = new[] { _Min, _Max };
                double width = _Width / _iNum;
                // Starts at _iStart + Count - 1. When _iStart is above 0 this lies past the last
                // entry, and the clamp below moves i to Count - 1 and recomputes its slot before
                // any point is set.
                int i = _iStart + m_arrChartCalcData.Count - 1;

                //XP - 線描画用
                var points = new ArrayList();
                for (int j = 0; j < arrToggle.Count; j++)
                {
                    // Every slot starts as a NaN point, so slots without data stay empty when
                    // lines and fills are drawn.
                    var arrNaN = new PointF[_iNum];
                    for (int n = 0; n < _iNum; n++)
                    {
                        arrNaN[n] = new PointF(float.NaN, float.NaN);
                    }
                    points.Add(arrNaN);
                }

                double x = _X + width / 2;

                int index = (i - _iStart);

                while (i >= _iStart)
                {
                    // Reached first whenever _iStart is above 0. It only repositions i and index,
                    // and the next pass draws the bar at Count - 1.
                    if (i > (m_arrChartCalcData.Count - 1))
                    {
                        i = m_arrChartCalcData.Count - 1;
                        index = (i - _iStart);
                    }
                    else
                    {
                        // As in the first branch, a null entry becomes NaN points and a real entry
                        // becomes one point per series.
                        var envelopeData = (EnvelopeData)m_arrChartCalcData[i];
                        if (envelopeData != null)
                        {
                            for (int j = 0; j < arrToggle.Count; j++)
                            {
                                double y = _Y + xutil.MapValueToY(value[0], value[1],
                                             _Height, envelopeData.m_arrValue[EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX + j], true);
                                var val = new PointF((float)x, (float)y);
                                ((PointF[])points[j])[index] = val;
                            }
                            // Unlike the first branch, each enabled toggle j is tested only
                            // against point array j.
                            if (i < _iStart + _iNum - 1)
                            {
                                for (int j = 0; j < arrToggle.Count; j++)
                                {
                                    if ((bool)arrToggle[j])
                                    {
                                        if (CommonUtility.IsOnLine(((PointF[])points[j])[(index + 1)], ((PointF[])points[j])[index], pMousePoint))
                                        {
                                            isOnMouseMove = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < arrToggle.Count; j++)
                            {
                                ((PointF[])points[j])[index] = new PointF(float.NaN, float.NaN);
                            }
                        }
                        x += width;
                        --i;
                        --index;
                    }
                }

                // Same band shading hit test as in the first branch, run on this branch's point
                // arrays.
                for (int j = 1; j <= 8; j++)
                {
                    if ((bool)arrToggle[j + 8] && (bool)arrToggle[j] && !isOnMouseMove)
                    {
                        var arrayPoints1 = (points[2 * j - 1] as PointF[]);
                        var arrayPoints2 = (points[2 * j] as PointF[]);
                        var arr = new ArrayList();
                        arr.AddRange(arrayPoints1);

                        for (int m = (arrayPoints2.Length - 1); m >= 0; m--)
                        {
                            arr.Add(arrayPoints2[m]);
                        }

                        isOnMouseMove = CommonUtility.IsInPolygon(arr, pMousePoint);
                        if (isOnMouseMove)
                        {
                            break;
                        }
                    }
                }
                var arrayPoints = new ArrayList();

                for (int j = 0; j < arrToggle.Count; j++)
                {
                    var arrayPs = (points[j] as PointF[]);
                    arrayPoints.Add(arrayPs);
                }

                drawLines(_Gd, m_Setting, arrayPoints);
                drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }

            // Restores anti-aliasing for whatever the caller draws next.
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Draws line groups 0 to 8, then the band fills. The loop index is read as a group number:
        /// group 0 draws series 0, and group k draws series 2k - 1 and 2k with one pen built from
        /// colour, style and width entries k. Indexes 9 and up create a pen but draw nothing. Fills
        /// come afterwards, so the translucent shading lies over the lines.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            if (_setting != null)
            {
                var arrToggle = _setting.m_arrToggles;
                ArrayList arrColors = _setting.m_arrColors;
                ArrayList arrLinesStyle = _setting.m_arrLineStyle;
                ArrayList arrayLineWidth = _setting.m_arrLineWidth;
                // Index runs over the point arrays, but it is read against the toggles, colours
                // and styles as a group number.
                for (int Index = 0; Index < _arrayPoints.Count; Index++)
                {
                    // A Pen built from a brush starts solid with width 1, and the style switch
                    // below overrides these settings.
                    var pen = new Pen(new SolidBrush(Color.White));
                    if ((bool)arrToggle[Index])
                    {
                        //全体PointF描画
                        var arrPoints = (PointF[])_arrayPoints[Index];

                        //Set style by option
                        //StdValue
                        if (Index < 9)
                        {
                            // Colour entry Index applies to the whole group, so a band's upper and
                            // lower lines share one colour.
                            pen.Color = (Color)arrColors[Index];
                        }
                        if (Index < 9)
                        {
                            // Styles 0 to 2 use the configured width, and styles 3 to 5 force
                            // width 2. Any other value leaves the pen solid at width 1.
                            switch ((int)arrLinesStyle[Index])
                            {
                                case 0://0-Solid line 実線
                                    pen.Width = (int)arrayLineWidth[Index];
                                    break;
                                case 1://Dashed line
                                    pen.DashStyle = DashStyle.Dash;
                                    pen.Width = (int)arrayLineWidth[Index];
                                    break;
                                case 2://Two dot dash line
                                    pen.DashStyle = DashStyle.DashDot;
                                    pen.Width = (int)arrayLineWidth[Index];
                                    break;
                                case 3://Narrow line Solid line
                                    pen.Width = 2;
                                    break;
                                case 4://Narrow line Dashed line
                                    pen.DashStyle = DashStyle.Dash;
                                    pen.Width = 2;
                                    break;
                                case 5://Narrow line Two dot dash line
                                    pen.DashStyle = DashStyle.DashDot;
                                    pen.Width = 2;
                                    break;
                            }
                        }

                        if (Index < 9)
                        {
                            // The case number picks which point arrays make up the group: the
                            // centre alone for 0, or the upper and lower arrays of band k for k
                            // from 1 to 8.
                            switch (Index)
                            {
                                case 0:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[0]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;
                                case 1:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[1]);
                                        arr.Add(_arrayPoints[2]);
                                        drawLine(arr, _Gd, pen);
                                    }


                                    break;
                                case 2:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[3]);
                                        arr.Add(_arrayPoints[4]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;

                                case 3:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[5]);
                                        arr.Add(_arrayPoints[6]);
                                        drawLine(arr, _Gd, pen);
                                    }

                                    break;
                                case 4:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[7]);
                                        arr.Add(_arrayPoints[8]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;
                                case 5:

                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[9]);
                                        arr.Add(_arrayPoints[10]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;
                                case 6:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[11]);
                                        arr.Add(_arrayPoints[12]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;
                                case 7:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[13]);
                                        arr.Add(_arrayPoints[14]);
                                        drawLine(arr, _Gd, pen);

                                    }
                                    break;
                                case 8:
                                    {
                                        var arr = new ArrayList();
                                        arr.Add(_arrayPoints[15]);
                                        arr.Add(_arrayPoints[16]);
                                        drawLine(arr, _Gd, pen);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Fill switches sit at 9 to 16, and each one shades band j whether or not that
                // band's line switch is on.
                for (int j = 1; j <= 8; j++)
                {
                    if ((bool)arrToggle[j + 8])
                    {
                        var arrayPoints1 = (_arrayPoints[2 * j - 1] as PointF[]);
                        var arrayPoints2 = (_arrayPoints[2 * j] as PointF[]);
                        // The band colour is rebuilt from its red, green and blue only, dropping
                        // its alpha; fill then applies its own alpha.
                        Color col = Color.FromArgb((int)((Color)arrColors[j]).R, (int)((Color)arrColors[j]).G, (int)((Color)arrColors[j]).B);
                        fill(col, arrayPoints1, arrayPoints2, _Gd);

                    }
                }
            }
        }

        /// <summary>
        /// Draws each array separately with the same pen, so a band's upper and lower lines are
        /// never joined to each other.
        /// </summary>
        private void drawLine(ArrayList _arrayPoints, Graphics _Gd, Pen pen)
        {
            for (int Index = 0; Index < _arrayPoints.Count; Index++)
            {
                //全体PointF描画
                var arrPoints = (PointF[])_arrayPoints[Index];
                drawLineWithoutNaNValue(_Gd, pen, arrPoints);
            }
        }

        /// <summary>
        /// Builds a closed outline from the non-NaN points: the upper line in array order, then the
        /// lower line backwards. NaN points are dropped, so gaps are bridged by straight edges.
        /// Example: five slots with one NaN on the upper line give 4 + 5 = 9 vertices. With fewer
        /// than three vertices there is no area, so nothing is filled.
        /// </summary>
        private void fill(Color color, PointF[] point3, PointF[] point4, Graphics _Gd)
        {
            // Alpha 12 out of 255 is under five percent opacity, so whatever lies underneath stays
            // visible through the shading.
            var c = Color.FromArgb(12, color);
            var arrayList = new ArrayList();
            for (int i = 0; i < point3.Length; ++i)
            {
                // Only Y is checked; a point whose Y is NaN counts as missing.
                if (!double.IsNaN(point3[i].Y))
                {
                    arrayList.Add(point3[i]);
                }
            }
            for (int i = point4.Length - 1; i >= 0; --i)
            {
                if (!double.IsNaN(point4[i].Y))
                {
                    arrayList.Add(point4[i]);
                }
            }
            var points = new PointF[arrayList.Count];
            arrayList.CopyTo(points);
            if (points.Length > 2)
            {
                _Gd.FillPolygon(new SolidBrush(c), points);
            }
        }

        /// <summary>
        /// Runs the base handler, then tests pMousePoint against a fixed header box at the left
        /// edge, starting one pixel below m_HeaderTextPointF.Y, and sets isOnHeaderMouseMove
        /// accordingly.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;
            // The box has a fixed size rather than a measured one. Truncation to int makes it 81
            // by 15 pixels, and Rectangle.Contains includes the left and top edges but excludes
            // the right and bottom, so x values 0 to 80 count.
            SizeF measureSize = new SizeF(81.52344F, 15F);
            var rect = new System.Drawing.Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)measureSize.Width, (int)measureSize.Height);
            // Converting to Point truncates the float mouse coordinates toward zero.
            if (rect.Contains(new System.Drawing.Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Draws the underlined title, then, for each enabled line switch 0 to 8, one or two
        /// labelled values in that line's colour, placed one after another. Each piece's measured
        /// width is added to fStart, so the next piece starts where the last one ends. Values come
        /// from m_StdValue1 to m_StdValue17.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints,
                                double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            Font font = null;
            // The font size is detail setting entry 30's size minus one, times 1.3333334 to turn
            // points into pixels (96 / 72). Only a size of exactly 17 is bold, and it gives 16 ×
            // 1.3333334 ≈ 21.3 pixels.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily
                    , (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f
                    , FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily
                  , (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f
                  , GraphicsUnit.Pixel);
            }

            // Without the cross line, the values are latched from the entry at m_ValidID. With the
            // cross line shown, the existing m_StdValue fields are used as they are.
            if (!m_bIsShowCrossLine)
            {
                // A null entry leaves the previous values in place.
                if (m_arrChartCalcData[m_ValidID] != null)
                {
                    // m_StdValueN pairs with strHeaderText[N]: 1 is the centre, and the following
                    // upper and lower pairs run from band A to band H.
                    m_StdValue1 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX];
                    m_StdValue2 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREAUP_VALUE_INDEX];
                    m_StdValue3 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREADOWN_VALUE_INDEX];

                    m_StdValue4 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREBUP_VALUE_INDEX];
                    m_StdValue5 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREBDOWN_VALUE_INDEX];

                    m_StdValue6 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PRECUP_VALUE_INDEX];
                    m_StdValue7 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PRECDOWN_VALUE_INDEX];

                    m_StdValue8 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREDUP_VALUE_INDEX];
                    m_StdValue9 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREDDOWN_VALUE_INDEX];

                    m_StdValue10 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREEUP_VALUE_INDEX];
                    m_StdValue11 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREEDOWN_VALUE_INDEX];

                    m_StdValue12 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREFUP_VALUE_INDEX];
                    m_StdValue13 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREFDOWN_VALUE_INDEX];

                    m_StdValue14 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREGUP_VALUE_INDEX];
                    m_StdValue15 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREGDOWN_VALUE_INDEX];

                    m_StdValue16 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREHUP_VALUE_INDEX];
                    m_StdValue17 = ((EnvelopeData)m_arrChartCalcData[m_ValidID]).m_arrValue[EnvelopeData.ENVELOPE_PREHDOWN_VALUE_INDEX];

                }
            }
            // Header texts are looked up in m_CultureInfo each time the header is drawn. Entry 0
            // is the title, and entries 1 to 17 pair with m_StdValue1 to m_StdValue17.
            var resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032002));
            string[] strHeaderText = new[]{
                                              resourceManager.GetString(/*エンベロープ*/"s1678",  m_CultureInfo)+"(",
                                              resourceManager.GetString(/*期間*/"s1521",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*A上*/"s1502",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*A下*/"s1504",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*B上*/"s1499",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*B下*/"s1501",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*C上*/"s1494",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*C下*/"s1496",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*D上*/"s1486",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*D下*/"s1488",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*E上*/"s1482",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*E下*/"s1484",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*F上*/"s1478",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*F下*/"s1480",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*G上*/"s1468",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*G下*/"s1470",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*H上*/"s1452",  m_CultureInfo)+/*):*/"s1595",
                                              resourceManager.GetString(/*H下*/"s1454",  m_CultureInfo)+/*):*/"s1595",
                                          };

            if (_setting != null)
            {
                // The title is drawn at x 0, and its measured width decides where the values
                // start.
                _Gd.DrawString(strHeaderText[0], font,
                    new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0
                    , m_HeaderTextPointF.Y + 1);
                SizeF sizeb1 = _Gd.MeasureString(strHeaderText[0], font);
                // The underline sits two pixels above the bottom of the title's measured box and
                // stops five pixels short of its right end.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)),
                  0, (int)(m_HeaderTextPointF.Y) + sizeb1.Height - 2, sizeb1.Width - 5, (int)(m_HeaderTextPointF.Y) + sizeb1.Height - 2);
                // Builds a format string for _DecimalEffectiveDigit decimal places, which
                // string.Format then applies to each value.
                string strFormat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);

                // fStart is the running x position for the next label.
                float fStart = sizeb1.Width;

                var arrToggle = _setting.m_arrToggles;
                ArrayList arrColors = _setting.m_arrColors;
                string strDisplay = "";
                // Only switches 0 to 8 have a case, so switches 9 and up add no text.
                for (int Index = 0; Index < arrToggle.Count; Index++)
                {
                    var pen = new Pen(new SolidBrush(Color.Black));
                    if ((bool)arrToggle[Index])
                    {

                        switch (Index)
                        {
                            case 0:
                                pen = new Pen(new SolidBrush((Color)arrColors[0]));
                                // NaN means the bar has no value: the no-data text replaces the
                                // number and the parameter slot is left empty.
                                if (double.IsNaN(m_StdValue1))
                                {
                                    strDisplay = string.Format(strHeaderText[1], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    // Shows the period left by the last Calc next to the centre
                                    // value.
                                    strDisplay = string.Format(strHeaderText[1], _Standard, string.Format(strFormat, m_StdValue1));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                // The width is measured again for each piece, so labels of any
                                // length line up end to end.
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            case 1:

                                pen = new Pen(new SolidBrush((Color)arrColors[1]));
                                if (double.IsNaN(m_StdValue2))
                                {
                                    strDisplay = string.Format(strHeaderText[2], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    // {0:0.##} prints at most two decimals and drops trailing
                                    // zeros, so an offset of 2 prints as A(%:2) and 2.5 prints as
                                    // A(%:2.5).
                                    strDisplay = string.Format(strHeaderText[2], string.Format("A(%:{0:0.##})", _DeviationA), string.Format(strFormat, m_StdValue2));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                // The lower line reuses the upper line's colour and percentage, so
                                // both halves of band A are labelled alike.
                                if (double.IsNaN(m_StdValue3))
                                {
                                    strDisplay = string.Format(strHeaderText[3], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[3], string.Format("A(%:{0:0.##})", _DeviationA), string.Format(strFormat, m_StdValue3));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            case 2:
                                // Band B follows band A's pattern, using _DeviationB with values 4
                                // and 5.
                                pen = new Pen(new SolidBrush((Color)arrColors[2]));
                                if (double.IsNaN(m_StdValue4))
                                {
                                    strDisplay = string.Format(strHeaderText[4], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[4], string.Format("A(%:{0:0.##})", _DeviationB), string.Format(strFormat, m_StdValue4));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue5))
                                {
                                    strDisplay = string.Format(strHeaderText[5], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[5], string.Format("A(%:{0:0.##})", _DeviationB), string.Format(strFormat, m_StdValue5));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band C follows the same pattern, using _DeviationC with values 6 and
                            // 7.
                            case 3:
                                pen = new Pen(new SolidBrush((Color)arrColors[3]));
                                if (double.IsNaN(m_StdValue6))
                                {
                                    strDisplay = string.Format(strHeaderText[6], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[6], string.Format("A(%:{0:0.##})", _DeviationC), string.Format(strFormat, m_StdValue6));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue7))
                                {
                                    strDisplay = string.Format(strHeaderText[7], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[7], string.Format("A(%:{0:0.##})", _DeviationC), string.Format(strFormat, m_StdValue7));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band D uses _DeviationD with values 8 and 9.
                            case 4:
                                pen = new Pen(new SolidBrush((Color)arrColors[4]));
                                if (double.IsNaN(m_StdValue8))
                                {
                                    strDisplay = string.Format(strHeaderText[8], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[8], string.Format("A(%:{0:0.##})", _DeviationD), string.Format(strFormat, m_StdValue8));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue9))
                                {
                                    strDisplay = string.Format(strHeaderText[9], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[9], string.Format("A(%:{0:0.##})", _DeviationD), string.Format(strFormat, m_StdValue9));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band E uses _DeviationE with values 10 and 11.
                            case 5:
                                pen = new Pen(new SolidBrush((Color)arrColors[5]));
                                if (double.IsNaN(m_StdValue10))
                                {
                                    strDisplay = string.Format(strHeaderText[10], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[10], string.Format("A(%:{0:0.##})", _DeviationE), string.Format(strFormat, m_StdValue10));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue11))
                                {
                                    strDisplay = string.Format(strHeaderText[11], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[11], string.Format("A(%:{0:0.##})", _DeviationE), string.Format(strFormat, m_StdValue11));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band F uses _DeviationF with values 12 and 13, which Calc only reads
                            // from parameter lists longer than six.
                            case 6:
                                pen = new Pen(new SolidBrush((Color)arrColors[6]));
                                if (double.IsNaN(m_StdValue12))
                                {
                                    strDisplay = string.Format(strHeaderText[12], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[12], string.Format("A(%:{0:0.##})", _DeviationF), string.Format(strFormat, m_StdValue12));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue13))
                                {
                                    strDisplay = string.Format(strHeaderText[13], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[13], string.Format("A(%:{0:0.##})", _DeviationF), string.Format(strFormat, m_StdValue13));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band G uses _DeviationG with values 14 and 15.
                            case 7:
                                pen = new Pen(new SolidBrush((Color)arrColors[7]));
                                if (double.IsNaN(m_StdValue14))
                                {
                                    strDisplay = string.Format(strHeaderText[14], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[14], string.Format("A(%:{0:0.##})", _DeviationG), string.Format(strFormat, m_StdValue14));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                if (double.IsNaN(m_StdValue15))
                                {
                                    strDisplay = string.Format(strHeaderText[15], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[15], string.Format("A(%:{0:0.##})", _DeviationG), string.Format(strFormat, m_StdValue15));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                            // Band H uses _DeviationH with values 16 and 17, the last pair in the
                            // header.
                            case 8:
                                pen = new Pen(new SolidBrush((Color)arrColors[8]));
                                if (double.IsNaN(m_StdValue16))
                                {
                                    strDisplay = string.Format(strHeaderText[16], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[16], string.Format("A(%:{0:0.##})", _DeviationH), string.Format(strFormat, m_StdValue16));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;

                                // The last lower-band label. fStart is advanced after it as well,
                                // but no further text is drawn in this call.
                                if (double.IsNaN(m_StdValue17))
                                {
                                    strDisplay = string.Format(strHeaderText[17], "", /*データなし*/"s1598");
                                }
                                else
                                {
                                    strDisplay = string.Format(strHeaderText[17], string.Format("A(%:{0:0.##})", _DeviationH), string.Format(strFormat, m_StdValue17));
                                }
                                _Gd.DrawString(strDisplay, font,
                                    new SolidBrush(pen.Color), fStart, m_HeaderTextPointF.Y + 1);
                                sizeb1 = _Gd.MeasureString(strDisplay, font);
                                fStart += sizeb1.Width;
                                break;
                        }
                    }
                }
            }
        }

    }
}
