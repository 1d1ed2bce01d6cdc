/*
 * Builds a two-line chart of bid close and ask close prices, marks turning-point peaks and bottoms
 * on each line, and draws both lines with a filled band between them and optional price labels.
 * Calc must run before DrawOn. Calc copies the source bars into m_arrChartCalcData and fills the
 * four peak and bottom lists, which DrawOn reads by the same bar index. In those lists a peak of 0
 * and a bottom of NaN both mean no turning point at that bar. Calc narrows candidates in three
 * stages: a 21-bar extreme scan, a 6-bar filter, then a pass that keeps peaks and bottoms
 * alternating. DrawOn maps each visible bar to a point, draws the lines and the fill, then the
 * labels and the current-rate marker.
 */
using Penguin.AppCode.Data.Setting.Chart;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using FontProvider = Penguin.AppCode.ThemeManager;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Derives from cChartCalc, whose m_arrOrgData, m_arrChartCalcData, m_arrSetting, m_ValidID and
    /// m_ValidCount are read or filled here.
    /// </summary>
    public class cChartDLineCalc : cChartCalc
    {
        /// <summary>
        /// States of the alternation passes in Calc: NONE until the first candidate is seen, then
        /// PEAK or BOTTOM for the kind last kept as reference; the passes store them as int.
        /// </summary>
        private enum TURNINGPOINT_FRACT
        {
            TURNINGPOINT_FRACT_NONE = 0,
            TURNINGPOINT_FRACT_PEAK = 1,
            TURNINGPOINT_FRACT_BOTTOM = 2
        }

        /// <summary>
        /// Candidate peaks of the bid-close line, one entry per bar and indexed like m_arrOrgData;
        /// 0 means no peak.
        /// </summary>
        private List<double> m_arrPeaks_Bid;
        /// <summary>
        /// Candidate bottoms of the bid-close line; NaN means no bottom, and 0 also does until the
        /// alternation pass turns it into NaN.
        /// </summary>
        private List<double> m_arrBottoms_Bid;
        /// <summary>
        /// Candidate peaks of the ask-close line, same layout and 0 marker as the bid list.
        /// </summary>
        private List<double> m_arrPeaks_Ask;
        /// <summary>
        /// Candidate bottoms of the ask-close line, same layout and markers as the bid list.
        /// </summary>
        private List<double> m_arrBottoms_Ask;

        /// <summary>
        /// Only hands its arguments to the base; nothing is computed until Calc runs.
        /// </summary>
        public cChartDLineCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
        : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
        }

        // 算出です。
        public override bool Calc()
        {
            // Max/Min hold bid-side extremes and MaxAsk/MinAsk ask-side ones during the 21-bar
            // scan; later stages reuse Max and Min as filter extremes and then as the last kept
            // bottom and peak.
            double Max, Min, MaxAsk, MinAsk;
            int NowValueID;
            int NowCalcValueID;
            int i, j;

            // Current state of the bid (down_fract) and ask (up_fract) alternation passes, as
            // TURNINGPOINT_FRACT values.
            int down_fract;
            int up_fract;

            // Recreated on every call, so calling Calc again does not append bars to an earlier
            // result.
            m_arrChartCalcData = new ArrayList();

            m_arrPeaks_Bid = new List<double>();
            m_arrPeaks_Ask = new List<double>();

            m_arrBottoms_Bid = new List<double>();
            m_arrBottoms_Ask = new List<double>();

            int iChartOrgDataNum = m_arrOrgData.Count;

            // Every list starts with one 0 per bar so bars the 21-bar scan never reaches still
            // have an entry. That covers the top 20 indices, or all of them when there are fewer
            // than 21 bars.
            for (i = 0; i < iChartOrgDataNum; i++)
            {
                m_arrBottoms_Bid.Add(0d);
                m_arrPeaks_Bid.Add(0d);

                m_arrBottoms_Ask.Add(0d);
                m_arrPeaks_Ask.Add(0d);
            }

            // The scans test bid close (NowValueID) and ask close (NowCalcValueID) side by side
            // over the same windows.
            NowValueID = cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX;
            NowCalcValueID = cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX;

            // Last window minimum and maximum seen by the 21-bar scan, per side; starting at the
            // opposite extreme means the first window never matches them.
            double dbLastBid = Double.MaxValue;
            double dbLastPeak = Double.MinValue;

            double dbLastAsk = Double.MaxValue;
            double dbLastPeakAsk = Double.MinValue;

            Max = Double.MinValue;
            Min = Double.MaxValue;
            MaxAsk = Double.MinValue;
            MinAsk = Double.MaxValue;

            for (i = 0; i < iChartOrgDataNum; i++)
            {
                cChartData cOrgData = (cChartData)(m_arrOrgData[i]);

                cChartDLineCalcData cCalcData = new cChartDLineCalcData();

                // Copies value slots 0 to 11 one by one, then the dates and the bar's position, so
                // each chart entry lines up with its source bar.
                for (int iValue = 0; iValue < 12; iValue++)
                {
                    cCalcData.m_arrValue[iValue] = cOrgData.m_arrValue[iValue];
                }
                cCalcData.m_Date = cOrgData.m_Date;
                cCalcData.m_DateEnd = cOrgData.m_DateEnd;
                cCalcData.m_iIndex = i;

                this.m_arrChartCalcData.Add(cCalcData);
            }

            // 21-bar scan: bar i is tested against the window of itself and the 20 bars above it,
            // for i from N-21 down to 0. Example with N = 30: i runs 9 down to 0, and bar 9's
            // window is 9..29.
            for (i = iChartOrgDataNum - 21; i >= 0; i--)
            {
                Min = Double.MaxValue;
                Max = Double.MinValue;
                MinAsk = Double.MaxValue;
                MaxAsk = Double.MinValue;

                // Collects the bid and ask close extremes over j = i+20 down to i.
                for (j = i + 20; j >= 0 + i; j--)
                {//20
                    if (((cChartData)(m_arrOrgData[j])).m_arrValue[NowValueID] > Max)
                    {
                        Max = ((cChartData)(m_arrOrgData[j])).m_arrValue[NowValueID];
                    }
                    if (((cChartData)(m_arrOrgData[j])).m_arrValue[NowValueID] < Min)
                    {
                        Min = ((cChartData)(m_arrOrgData[j])).m_arrValue[NowValueID];
                    }
                    if (((cChartData)(m_arrOrgData[j])).m_arrValue[NowCalcValueID] > MaxAsk)
                    {
                        MaxAsk = ((cChartData)(m_arrOrgData[j])).m_arrValue[NowCalcValueID];
                    }
                    if (((cChartData)(m_arrOrgData[j])).m_arrValue[NowCalcValueID] < MinAsk)
                    {
                        MinAsk = ((cChartData)(m_arrOrgData[j])).m_arrValue[NowCalcValueID];
                    }
                }
                // If this window's minimum equals the last recorded one, Min becomes NaN, which
                // equals no price. A bar that only ties a low already recorded from a higher index
                // is then not marked. Example: closes of 1.10 at bars 8 and 5 that stay the window
                // minimum leave only bar 8 marked.
                if (dbLastBid == Min)
                {
                    Min = Double.NaN;
                }
                else
                {
                    dbLastBid = Min;
                }
                // Bar i, the only bar new to this window, is marked as a bottom only when its own
                // close is the window minimum; otherwise NaN records no bottom.
                if (Min == ((cChartData)(m_arrOrgData[i])).m_arrValue[NowValueID])
                {
                    m_arrBottoms_Bid[i] = Min;
                }
                else
                {
                    m_arrBottoms_Bid[i] = Double.NaN;
                }

                // Peaks follow the same rule, but a repeated maximum becomes 0, the peak lists'
                // no-peak marker.
                if (dbLastPeak == Max)
                {
                    Max = 0;
                }
                else
                {
                    dbLastPeak = Max;
                }
                if (Max == ((cChartData)(m_arrOrgData[i])).m_arrValue[NowValueID])
                {
                    m_arrPeaks_Bid[i] = Max;
                }
                else
                {
                    m_arrPeaks_Bid[i] = 0;
                }

                // Same two tests for the ask close, with its own last-seen minimum and maximum.
                if (dbLastAsk == MinAsk)
                {
                    MinAsk = Double.NaN;
                }
                else
                {
                    dbLastAsk = MinAsk;
                }
                if (MinAsk == ((cChartData)(m_arrOrgData[i])).m_arrValue[NowCalcValueID])
                {
                    m_arrBottoms_Ask[i] = MinAsk;
                }
                else
                {
                    m_arrBottoms_Ask[i] = Double.NaN;
                }

                if (dbLastPeakAsk == MaxAsk)
                {
                    MaxAsk = 0;
                }
                else
                {
                    dbLastPeakAsk = MaxAsk;
                }
                if (MaxAsk == ((cChartData)(m_arrOrgData[i])).m_arrValue[NowCalcValueID])
                {
                    m_arrPeaks_Ask[i] = MaxAsk;
                }
                else
                {
                    m_arrPeaks_Ask[i] = 0;
                }
            }

            // 6-bar filter on bid: a peak at i survives only if no bar from i-5 to i holds a
            // larger candidate peak, and a bottom only if none holds a smaller one. The list is
            // rewritten in place as i descends, so each window reads lower indices that still hold
            // the scan's values. Example: peak 1.25 at bar 10 and 1.30 at bar 7 clears bar 10's
            // peak.
            for (i = m_arrPeaks_Bid.Count - 1; i >= 0; i--)
            {
                Max = Double.MinValue;
                Min = Double.MaxValue;
                // Full 6-bar window when i is at least 5; the else branch scans only 0..i so j
                // never goes below 0.
                if (((i - 5) >= 0))
                {
                    for (j = i; j >= i - 5; j--)
                    {

                        if (m_arrPeaks_Bid[j] >= Max)
                        {
                            Max = m_arrPeaks_Bid[j];
                        }

                        // NaN never compares as less than or equal, so bars without a bottom are
                        // skipped. If none in the window has one, Min stays at MaxValue and bar i
                        // keeps NaN.
                        if (m_arrBottoms_Bid[j] <= Min)
                        {
                            Min = m_arrBottoms_Bid[j];
                        }
                    }
                    if (Max != m_arrPeaks_Bid[i])
                    {
                        m_arrPeaks_Bid[i] = 0;
                    }
                    if (Min != m_arrBottoms_Bid[i])
                    {
                        m_arrBottoms_Bid[i] = Double.NaN;
                    }
                }
                else
                {
                    for (j = i; j >= 0; j--)
                    {

                        if (m_arrPeaks_Bid[j] >= Max)
                        {
                            Max = m_arrPeaks_Bid[j];
                        }
                        if (m_arrBottoms_Bid[j] <= Min)
                        {
                            Min = m_arrBottoms_Bid[j];
                        }
                    }
                    if (Max != m_arrPeaks_Bid[i])
                    {
                        m_arrPeaks_Bid[i] = 0;
                    }
                    if (Min != m_arrBottoms_Bid[i])
                    {
                        m_arrBottoms_Bid[i] = Double.NaN;
                    }
                }

            }

            // Same 6-bar filter on the ask lists.
            for (i = m_arrPeaks_Ask.Count - 1; i >= 0; i--)
            {
                Max = Double.MinValue;
                Min = Double.MaxValue;
                if (((i - 5) >= 0))
                {
                    for (j = i; j >= i - 5; j--)
                    {

                        if (m_arrPeaks_Ask[j] >= Max)
                        {
                            Max = m_arrPeaks_Ask[j];
                        }

                        if (m_arrBottoms_Ask[j] <= Min)
                        {
                            Min = m_arrBottoms_Ask[j];
                        }
                    }
                    if (Max != m_arrPeaks_Ask[i])
                    {
                        m_arrPeaks_Ask[i] = 0;
                    }
                    if (Min != m_arrBottoms_Ask[i])
                    {
                        m_arrBottoms_Ask[i] = Double.NaN;
                    }
                }
                else
                {
                    for (j = i; j >= 0; j--)
                    {

                        if (m_arrPeaks_Ask[j] >= Max)
                        {
                            Max = m_arrPeaks_Ask[j];
                        }
                        if (m_arrBottoms_Ask[j] <= Min)
                        {
                            Min = m_arrBottoms_Ask[j];
                        }
                    }
                    if (Max != m_arrPeaks_Ask[i])
                    {
                        m_arrPeaks_Ask[i] = 0;
                    }
                    if (Min != m_arrBottoms_Ask[i])
                    {
                        m_arrBottoms_Ask[i] = Double.NaN;
                    }
                }

            }

            // set phase
            down_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_NONE;
            // Alternation pass for bid, from the highest index down. Despite their names, Max
            // holds the value of the last kept bottom and Min the last kept peak. j_bid and id_bid
            // hold their indices, so a superseded point can be cleared.
            Max = Double.MaxValue;
            Min = Double.MinValue;
            int j_bid = 0;
            int id_bid = 0;
            for (i = m_arrBottoms_Bid.Count - 1; i >= 0; i--)
            {
                // Tail bars the scan never tested still hold a bottom of 0; turning it into NaN
                // leaves NaN as the single no-bottom marker from here on.
                if (m_arrBottoms_Bid[i] == 0)
                {
                    m_arrBottoms_Bid[i] = Double.NaN;
                }
                switch (down_fract)
                {
                    // Waits for the first bar with a candidate. Because the bottom test runs
                    // second, a bar with both a peak and a bottom enters BOTTOM. That bar is then
                    // cleared of both, though its value stays recorded as the reference.
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_NONE:
                        if (Max == Double.MaxValue && Min == Double.MinValue)
                        {
                            if (m_arrPeaks_Bid[i] != 0)
                            {
                                down_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK;
                                Min = m_arrPeaks_Bid[i];
                                id_bid = i;
                            }
                            if (!Double.IsNaN(m_arrBottoms_Bid[i]))
                            {
                                down_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM;
                                Max = m_arrBottoms_Bid[i];
                                j_bid = i;
                            }

                            if ((m_arrPeaks_Bid[i] != 0) && (!Double.IsNaN(m_arrBottoms_Bid[i])))
                            {
                                m_arrPeaks_Bid[i] = 0;
                                m_arrBottoms_Bid[i] = Double.NaN;
                            }
                        }
                        break;
                    // While the reference is a peak, a higher peak on a bar without a bottom
                    // replaces it and the older one is cleared. A peak at or below the reference
                    // is dropped, so a run of peaks with no bottom between them keeps only its
                    // highest. Example: peaks 1.30, 1.32, 1.31 leave only 1.32.
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK:
                        if ((m_arrPeaks_Bid[i] != 0) && (m_arrPeaks_Bid[i] > Min) && (Double.IsNaN(m_arrBottoms_Bid[i])))
                        {
                            m_arrPeaks_Bid[id_bid] = 0;
                            id_bid = i;
                            Min = m_arrPeaks_Bid[i];
                        }
                        else if ((m_arrPeaks_Bid[i] != 0) && (m_arrPeaks_Bid[i] <= Min))
                        {
                            m_arrPeaks_Bid[i] = 0;
                        }
                        // A bottom on a bar whose peak is now 0 becomes the new reference and
                        // switches the state to BOTTOM.
                        if ((m_arrPeaks_Bid[i] == 0) && (!Double.IsNaN(m_arrBottoms_Bid[i])))
                        {
                            Max = m_arrBottoms_Bid[i];
                            j_bid = i;
                            down_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM;
                        }
                        // A bar that still carries both a higher peak and a bottom is cleared of
                        // both, so neither becomes a reference.
                        if ((m_arrPeaks_Bid[i] != 0) && (!Double.IsNaN(m_arrBottoms_Bid[i])))
                        {
                            m_arrPeaks_Bid[i] = 0;
                            m_arrBottoms_Bid[i] = Double.NaN;
                        }
                        break;
                    // Mirror of PEAK: a lower bottom on a bar without a peak replaces the
                    // reference, a bottom at or above it is dropped, and a peak on a bar left
                    // without a bottom switches back to PEAK.
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM:
                        if ((!Double.IsNaN(m_arrBottoms_Bid[i])) && (m_arrBottoms_Bid[i] < Max) && (m_arrPeaks_Bid[i] == 0))
                        {
                            m_arrBottoms_Bid[j_bid] = Double.NaN;
                            Max = m_arrBottoms_Bid[i];
                            j_bid = i;
                        }
                        else if ((!Double.IsNaN(m_arrBottoms_Bid[i])) && (m_arrBottoms_Bid[i] >= Max))
                        {
                            m_arrBottoms_Bid[i] = Double.NaN;
                        }

                        if ((Double.IsNaN(m_arrBottoms_Bid[i])) && (m_arrPeaks_Bid[i] != 0))
                        {
                            Min = m_arrPeaks_Bid[i];
                            id_bid = i;
                            down_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK;
                        }
                        if ((m_arrPeaks_Bid[i] != 0) && (!Double.IsNaN(m_arrBottoms_Bid[i])))
                        {
                            m_arrPeaks_Bid[i] = 0;
                            m_arrBottoms_Bid[i] = Double.NaN;
                        }

                        break;

                    default:
                        break;
                }

            }

            // set phase
            up_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_NONE;
            // Same alternation pass for ask. Here dbLastBid is reused as the last kept bottom and
            // dbLastPeak as the last kept peak, reset to the sentinels the NONE case tests.
            dbLastBid = Double.MaxValue;
            dbLastPeak = Double.MinValue;
            int j_ask = 0;
            int id_ask = 0;
            for (i = m_arrBottoms_Ask.Count - 1; i >= 0; i--)
            {
                if (m_arrBottoms_Ask[i] == 0)
                {
                    m_arrBottoms_Ask[i] = Double.NaN;
                }
                switch (up_fract)
                {
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_NONE:
                        if (dbLastBid == Double.MaxValue && dbLastPeak == Double.MinValue)
                        {
                            if (m_arrPeaks_Ask[i] != 0)
                            {
                                up_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK;
                                dbLastPeak = m_arrPeaks_Ask[i];
                                id_ask = i;
                            }
                            if (!Double.IsNaN(m_arrBottoms_Ask[i]))
                            {
                                up_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM;
                                dbLastBid = m_arrBottoms_Ask[i];
                                j_ask = i;
                            }
                            if ((m_arrPeaks_Ask[i] != 0) && (!Double.IsNaN(m_arrBottoms_Ask[i])))
                            {
                                m_arrPeaks_Ask[i] = 0;
                                m_arrBottoms_Ask[i] = Double.NaN;
                            }
                        }
                        break;
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK://peek
                        if ((m_arrPeaks_Ask[i] != 0) && (m_arrPeaks_Ask[i] > dbLastPeak) && (Double.IsNaN(m_arrBottoms_Ask[i])))
                        {
                            m_arrPeaks_Ask[id_ask] = 0;
                            id_ask = i;
                            dbLastPeak = m_arrPeaks_Ask[i];
                        }
                        else if ((m_arrPeaks_Ask[i] != 0) && (m_arrPeaks_Ask[i] <= dbLastPeak))
                        {
                            m_arrPeaks_Ask[i] = 0;
                        }
                        if ((m_arrPeaks_Ask[i] == 0) && (!Double.IsNaN(m_arrBottoms_Ask[i])))
                        {
                            dbLastBid = m_arrBottoms_Ask[i];
                            j_ask = i;
                            up_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM;
                        }
                        if ((m_arrPeaks_Ask[i] != 0) && (!Double.IsNaN(m_arrBottoms_Ask[i])))
                        {
                            m_arrPeaks_Ask[i] = 0;
                            m_arrBottoms_Ask[i] = Double.NaN;
                        }
                        break;
                    case (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_BOTTOM:
                        if ((!Double.IsNaN(m_arrBottoms_Ask[i])) && (m_arrBottoms_Ask[i] < dbLastBid) && (m_arrPeaks_Ask[i] == 0))
                        {
                            m_arrBottoms_Ask[j_ask] = Double.NaN;
                            dbLastBid = m_arrBottoms_Ask[i];
                            j_ask = i;
                        }
                        else if ((!Double.IsNaN(m_arrBottoms_Ask[i])) && (m_arrBottoms_Ask[i] >= dbLastBid))
                        {
                            m_arrBottoms_Ask[i] = Double.NaN;
                        }

                        if ((Double.IsNaN(m_arrBottoms_Ask[i])) && (m_arrPeaks_Ask[i] != 0))
                        {
                            dbLastPeak = m_arrPeaks_Ask[i];
                            id_ask = i;
                            up_fract = (int)TURNINGPOINT_FRACT.TURNINGPOINT_FRACT_PEAK;
                        }
                        if ((m_arrPeaks_Ask[i] != 0) && (!Double.IsNaN(m_arrBottoms_Ask[i])))
                        {
                            m_arrPeaks_Ask[i] = 0;
                            m_arrBottoms_Ask[i] = Double.NaN;
                        }
                        break;

                    default:
                        break;
                }

            }

            // m_ValidCount covers every source bar, including those the 21-bar scan could not
            // test.
            m_ValidCount = iChartOrgDataNum;
            m_ValidID = 0;					// # index starts at 0

            return true;
        }

        /// <summary>
        /// Draws the base grid, then the time grid through DrawGridTime with the same area, range
        /// and settings.
        /// </summary>
        public override void DrawGrid(Graphics _Gd,
                                         double _AllWidth, double _AllHeight,
                                         double _Width, double _Height,
                                         double _X, double _Y,
                                         double _Min, double _Max,
                                         int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint
                                         )
        {
            base.DrawGrid(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, _DecimalEffectiveDigit, _IsPrint);

              DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height,
                                         _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);
        }

        /// <summary>
        /// Draws bars _iStart.._iStart+_iNum-1 into the rectangle at (_X, _Y) sized _Width by
        /// _Height, mapping prices between _Min and _Max. It relies on Calc having filled
        /// m_arrChartCalcData and the turning-point lists.
        /// </summary>
        public override void DrawOn(Graphics _Gd,
            double _AllWidth, double _AllHeight,
            double _Width, double _Height,
            double _X, double _Y,
            double _Min, double _Max,
            int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Default colors, styles and widths, used when m_arrSetting or its first entry is
            // null.
            Color BullBarEColor = Color.FromArgb(255, (Color.Red));
            Color BullBarColor = Color.FromArgb(255, (Color.Red));
            Color BearBarEColor = Color.FromArgb(255, Color.Blue);
            Color BearBarColor = Color.FromArgb(255, Color.Blue);
            Color ShadowColor = Color.FromArgb(255, Color.Yellow);
            Color TEColor = Color.FromArgb(255, Color.Orange);
            Color TColor = Color.FromArgb(255, Color.Orange);
            Color SEColor = Color.FromArgb(255, Color.Green);
            var fillColor = Color.FromArgb(63, Color.Aqua);
            Color BullGradient1 = Color.FromArgb(255, Color.Orange);
            Color BullGradient2 = Color.FromArgb(255, Color.Green);
            Color BearGradient1 = Color.FromArgb(255, Color.Orange);
            Color BullArrow = Color.Orange;
            Color BearArrow = Color.Green;
            Font BullFont = SystemFonts.DefaultFont;
            Font BearFont = SystemFonts.DefaultFont;
            // Entry 30 of m_arrSetting is cast to cChartDetailSetting for text sizes and the
            // current-rate text color. When it is null, labels keep the system default font and
            // the current rate goes through drawCurrentPriceLine.
            cChartDetailSetting priceTextSetting = (cChartDetailSetting)(object)m_arrSetting[30];
            if (priceTextSetting != null)
            {
                // Sizes are in pixels (GraphicsUnit.Pixel), so BullFont.Size and BearFont.Size
                // also work as pixel offsets in the label layout below.
                BullFont = new Font(FontProvider.Instance().ChartFont.FontFamily, priceTextSetting.TurningUpPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                BearFont = new Font(FontProvider.Instance().ChartFont.FontFamily, priceTextSetting.TurningDownPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            }


            var isFillShadow = true;

            DashStyle ArrowStyle1 = DashStyle.Solid;
            DashStyle ArrowStyle2 = DashStyle.Solid;
            DashStyle CandleStyle1 = DashStyle.Solid;

            var ArrowWidth1 = 1;
            var ArrowWidth2 = 1;
            var CandleWidth1 = 1;

            int iLoop = 0;

            // initial colors
            if ((m_arrSetting != null) && (m_arrSetting[0] != null))
            {
                iLoop = 0;
                BullBarEColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                BullBarColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); BullBarColor = Color.FromArgb(255, BullBarColor); iLoop++;
                BearBarEColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                BearBarColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); BearBarColor = Color.FromArgb(255, BearBarColor); iLoop++;
                ShadowColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                TEColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                TColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                SEColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                fillColor = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); fillColor = Color.FromArgb(63, fillColor); iLoop++;
                BullGradient1 = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                BullGradient2 = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;
                BearGradient1 = ((Color)(m_arrSetting[1].m_arrColors[iLoop])); iLoop++;


                iLoop = 0;
                var hline = (bool)(m_arrSetting[1].m_arrToggles[iLoop]); iLoop++;
                var vline = (bool)(m_arrSetting[1].m_arrToggles[iLoop]); iLoop++;
                // The third toggle decides whether the band between the two lines is filled.
                isFillShadow = (bool)(m_arrSetting[1].m_arrToggles[iLoop]); iLoop++;

                iLoop = 0;
                ArrowStyle1 = MapLineStyle((int)(m_arrSetting[1].m_arrLineStyle[iLoop])); iLoop++;
                ArrowStyle2 = MapLineStyle((int)(m_arrSetting[1].m_arrLineStyle[iLoop])); iLoop++;
                CandleStyle1 = MapLineStyle((int)(m_arrSetting[1].m_arrLineStyle[iLoop])); iLoop++;

                var shadowStyle = MapLineStyle((int)(m_arrSetting[1].m_arrLineStyle[iLoop])); iLoop++;

                iLoop = 0;

                // Widths are read from the same m_arrLineStyle slots as the styles, mapped by
                // (value + 3) / 3 in integer division: 0 to 2 give 1, 3 to 5 give 2, 6 gives 3.
                ArrowWidth1 = ((int)(m_arrSetting[1].m_arrLineStyle[iLoop]) + 3) / 3; iLoop++;
                ArrowWidth2 = ((int)(m_arrSetting[1].m_arrLineStyle[iLoop]) + 3) / 3; iLoop++;
                CandleWidth1 = ((int)(m_arrSetting[1].m_arrLineStyle[iLoop]) + 3) / 3; iLoop++;

                var shadowWidth = ((int)(m_arrSetting[1].m_arrLineStyle[iLoop]) + 3) / 3; iLoop++;

                // Label colors reuse color slots 9 and 10, the same slots read into BullGradient1
                // and BullGradient2.
                BullArrow = ((Color)(m_arrSetting[1].m_arrColors[9]));
                BearArrow = ((Color)(m_arrSetting[1].m_arrColors[10]));
            }

            // TPen draws the bid-close line and SPen the ask-close line; brush0 fills the band
            // between them.
            var TPen = new Pen(TColor);
            var SPen = new Pen(SEColor);
            var brush0 = new SolidBrush(fillColor);

            TPen.Width = ArrowWidth2;
            SPen.Width = CandleWidth1;

            TPen.DashStyle = ArrowStyle2;
            SPen.DashStyle = CandleStyle1;

            GetFixPointNum();

            // Visible index range; dTop is clamped to 0 here and dBottom to the last bar once the
            // lists are padded.
            double dTop = _iStart;
            double dBottom = _iStart + _iNum - 1;

            if (dTop < 0)
            {
                dTop = 0;
            }

            // If m_arrChartCalcData holds more bars than the lists Calc built, placeholders (peak
            // 0, bottom NaN) are inserted at index 0 until the counts match. This shifts existing
            // turning points to higher indices. Example: 100 bars and 98 entries insert two
            // placeholders, so old entry 0 moves to index 2.
            if (m_arrBottoms_Bid.Count < m_arrChartCalcData.Count)
            {
                for (int iWork = 0, iMissing = m_arrChartCalcData.Count - m_arrBottoms_Bid.Count; iWork < iMissing; iWork++)
                {
                    m_arrPeaks_Bid.Insert(0, 0d);
                    m_arrBottoms_Bid.Insert(0, double.NaN);
                }
            }

            if (m_arrBottoms_Ask.Count < m_arrChartCalcData.Count)
            {
                for (int iWork = 0, iMissing = m_arrChartCalcData.Count - m_arrBottoms_Ask.Count; iWork < iMissing; iWork++)
                {
                    m_arrPeaks_Ask.Insert(0, 0d);
                    m_arrBottoms_Ask.Insert(0, double.NaN);
                }
            }

            // Keeps the drawing loop from reading past the last bar.
            if (dBottom >= m_arrChartCalcData.Count)
            {
                dBottom = m_arrChartCalcData.Count - 1;
            }

            PointF[] pointLineOpen;
            PointF[] pointLineClose;

            var ddMinMax = new double[2] { _Min, _Max };

            var ddUnit = xutil.GetUnit(ddMinMax[0], ddMinMax[1]);

            var dLoop = 0;
            var dWidthMain = 0d;
            var dBarWidthHalf = 0d;

            // Slot width uses the requested _iNum, before it is recomputed for the clamped range,
            // and each point sits at the centre of its slot. Example: _Width 500 and _iNum 50 give
            // 10 px slots, with the first point at _X + 5.
            dWidthMain = (double)_Width / _iNum;

            dBarWidthHalf = dWidthMain / 2;
            double dNextX = _X + dBarWidthHalf;

            // _iNum becomes the number of bars actually drawn and sizes both point arrays.
            // Example: _iStart -3, a request of 10 bars and 100 bars in all give dTop 0, dBottom
            // 6, so 7 points.
            _iNum = (int)dBottom - (int)dTop + 1;	//_iNum was wrong
            pointLineOpen = new PointF[_iNum];
            pointLineClose = new PointF[_iNum];

            dLoop = 0;

            // Walks from the highest visible index down to dTop, one slot to the right each step.
            // Index dTop therefore lands in the right-most drawn slot, and dLoop fills the point
            // arrays from left to right.
            for (; dBottom >= dTop; dBottom--)
            {
                {
                    cChartDLineCalcData ccdata = ((cChartDLineCalcData)(m_arrChartCalcData[(int)dBottom]));

                    double d_OpenY = 0;
                    double d_CloseY = 0;

                    if (ccdata != null)
                    {
                        // Bid close feeds pointLineOpen and ask close feeds pointLineClose, both
                        // offset by the plot's top _Y.
                        d_OpenY = _Y + xutil.MapValueToY(ddMinMax[0],
                                                    ddMinMax[1],
                                                    _Height,
                                                    ccdata.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX], true);

                        pointLineOpen[dLoop].X = (float)dNextX;
                        pointLineOpen[dLoop].Y = (float)d_OpenY;

                        d_CloseY = _Y + xutil.MapValueToY(ddMinMax[0],
                                                    ddMinMax[1],
                                                    _Height,
                                                    ccdata.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX], true);

                        pointLineClose[dLoop].X = (float)dNextX;
                        pointLineClose[dLoop].Y = (float)d_CloseY;

                        CalculatePositionMagnet(dNextX, dWidthMain, _Y, ddMinMax, _Height, ccdata);

                        // Turning-point labels are drawn only when the chart option is on and
                        // LineChartTurningSetting is 1. The clip keeps labels inside the plot
                        // rectangle, and ResetClip removes it after the labels.
                        if (m_arrOtherChartSetting.IsPriceAtTurningPointDisplay && (ChartStartTimeSetting.Instance().LineChartTurningSetting == 1))
                        {
                            string tmpString = "";
                            _Gd.SetClip(new RectangleF((float)_X, (float)_Y, (float)_Width, (float)_Height));

                            tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), ccdata.m_arrValue[1]);
                            // Both heights are measured on the text of value slot 1 rather than on
                            // each label's own text, and serve only in the overlap checks below.
                            SizeF sizeFBid = _Gd.MeasureString(tmpString, BullFont);
                            SizeF sizeFSAsk = _Gd.MeasureString(tmpString, BearFont);


                            // Peak labels start one font size above their line point and bottom
                            // labels half a font size below it; screen Y grows downward.
                            float Ask_BullPriceTextTop = (float)(d_CloseY - BullFont.Size);
                            float Bid_BullPriceTextTop = (float)(d_OpenY - BullFont.Size);

                            float Ask_BearPriceTextTop = (float)(d_CloseY + BearFont.Size / 2f);
                            float Bid_BearPriceTextTop = (float)(d_OpenY + BearFont.Size / 2f);

                            if ((dBottom < m_arrPeaks_Bid.Count) && (m_arrPeaks_Bid[(int)dBottom] != 0))
                            {
                                tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrPeaks_Bid[(int)dBottom]);
                                if ((m_arrPeaks_Bid[(int)dBottom] >= _Min) && (m_arrPeaks_Bid[(int)dBottom] <= _Max))
                                {
                                    // Drawn only when the value lies within _Min.._Max. The x
                                    // position moves left by a quarter font size per character to
                                    // sit roughly centered: 7 characters at size 12 shift 21 px.
                                    _Gd.DrawString(tmpString, BullFont, new SolidBrush(BullArrow), (float)(dNextX - (double)(tmpString.Length) * (double)(BullFont.Size / 4f)), Bid_BullPriceTextTop);
                                }
                            }
                            if ((dBottom < m_arrPeaks_Ask.Count) && (m_arrPeaks_Ask[(int)dBottom] != 0))
                            {
                                tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrPeaks_Ask[(int)dBottom]);
                                if ((m_arrPeaks_Ask[(int)dBottom] >= _Min) && (m_arrPeaks_Ask[(int)dBottom] <= _Max))
                                {
                                    // If the ask peak label would reach down past the top of the
                                    // bid peak label, it is raised to two font sizes above the ask
                                    // point. Example: font 12, ask Y 100, bid Y 105, height 14: 88
                                    // + 14 = 102 > 93, so the ask top becomes 76.
                                    if ((Ask_BullPriceTextTop + sizeFBid.Height) > Bid_BullPriceTextTop)
                                    {
                                        Ask_BullPriceTextTop = (float)(d_CloseY - 2f * BullFont.Size);
                                    }
                                    _Gd.DrawString(tmpString, BullFont, new SolidBrush(BullArrow), (float)(dNextX - (double)(tmpString.Length) * (double)(BullFont.Size / 4f)), Ask_BullPriceTextTop);
                                }
                            }

                            tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), ccdata.m_arrValue[2]);
                            if ((dBottom < m_arrBottoms_Bid.Count) && (double.IsNaN(m_arrBottoms_Bid[(int)dBottom]) == false))
                            {
                                tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrBottoms_Bid[(int)dBottom]);
                                if ((m_arrBottoms_Bid[(int)dBottom] >= _Min) && (m_arrBottoms_Bid[(int)dBottom] <= _Max))
                                {
                                    // Mirror for bottoms: if the ask bottom label area would
                                    // overlap the bid bottom label, the bid label drops to one and
                                    // a half font sizes below its point. The test uses positions
                                    // only, so it applies even when no ask bottom is drawn.
                                    if ((Ask_BearPriceTextTop + sizeFSAsk.Height) > Bid_BearPriceTextTop)
                                    {
                                        Bid_BearPriceTextTop = (float)(d_OpenY + (3f * BearFont.Size / 2f));
                                    }
                                    _Gd.DrawString(tmpString, BearFont, new SolidBrush(BearArrow), (float)(dNextX - (double)(tmpString.Length) * (double)(BearFont.Size / 4f)), Bid_BearPriceTextTop);
                                }
                            }
                            if ((dBottom < m_arrBottoms_Ask.Count) && (double.IsNaN(m_arrBottoms_Ask[(int)dBottom]) == false))
                            {
                                tmpString = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrBottoms_Ask[(int)dBottom]);
                                if ((m_arrBottoms_Ask[(int)dBottom] >= _Min) && (m_arrBottoms_Ask[(int)dBottom] <= _Max))
                                {
                                    // The ask bottom label keeps its half-font offset below the
                                    // ask point.
                                    _Gd.DrawString(tmpString, BearFont, new SolidBrush(BearArrow), (float)(dNextX - (double)(tmpString.Length) * (double)(BearFont.Size / 4f)), Ask_BearPriceTextTop);
                                }
                            }

                            _Gd.ResetClip();
                        }
                    }
                    else
                    {
                        // A null entry leaves NaN coordinates in this slot of both arrays.
                        pointLineOpen[dLoop].X = float.NaN;
                        pointLineOpen[dLoop].Y = float.NaN;
                        pointLineClose[dLoop].X = float.NaN;
                        pointLineClose[dLoop].Y = float.NaN;
                    }

                }

                dLoop++;
                dNextX += dWidthMain;
            }

            drawLineWithoutNaNValue(_Gd, TPen, pointLineOpen);
            drawLineWithoutNaNValue(_Gd, SPen, pointLineClose);

            // Polygon outline: bid points left to right, then ask points right to left, closing
            // the band between the lines. Example with 3 points: O0, O1, O2, C2, C1, C0.
            PointF[] pointLinefillshape = new PointF[(2 * _iNum)];
            for (int n = 0; n < _iNum; n++)
            {
                pointLinefillshape[n] = pointLineOpen[n];
                pointLinefillshape[_iNum + n] = pointLineClose[_iNum - n - 1];
            }

            pointLinefillshape = RemoveNaNInFillListPoint(pointLinefillshape);

            if (isFillShadow)
            {
                // Drawn after both lines, so the translucent fill tints them.
                _Gd.FillPolygon(brush0, pointLinefillshape);
            }

            drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, ddMinMax, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);

            // With current-rate type 3 and a detail setting, ask and bid icons are drawn from the
            // bar at m_ValidID, but only when m_TradeType is 4. If the condition fails,
            // drawCurrentPriceLine draws the rate instead.
            if (m_arrOtherChartSetting.IsCurrentRateDisplay && (m_arrOtherChartSetting.CurrentRateType == 3) && (priceTextSetting != null))
            {
                var ccdata = ((cChartDLineCalcData)(m_arrChartCalcData[m_ValidID]));
                var dataLabelFont = new Font(FontProvider.Instance().ChartFont.FontFamily, priceTextSetting.CurrentRateTextSize, GraphicsUnit.Pixel);
                var tmpColor = priceTextSetting.CurrentRateTextColor;
                for (int i = 0; i < 2; i++)
                {
                    if (m_TradeType == 4)
                    {
                        // The ask icon uses BullBarEColor and the bid icon BearBarEColor, both
                        // with the text color from the detail setting.
                        Penguin.AppCode.Chart.BasicChart.ChartUtils.DrawAskIcon(ccdata, _Gd, _AllWidth, ddMinMax, _Width, _Height, _X, _Y,
                                                    dataLabelFont.Size, _DecimalEffectiveDigit, (float)dWidthMain, BullBarEColor, tmpColor);
                        Penguin.AppCode.Chart.BasicChart.ChartUtils.DrawBidIcon(ccdata, _Gd, _AllWidth, ddMinMax, _Width, _Height, _X, _Y,
                                                    dataLabelFont.Size, _DecimalEffectiveDigit, (float)dWidthMain, BearBarEColor, tmpColor);
                    }
                }
            }
            else
            {
                drawCurrentPriceLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, ddMinMax, _X, _Y, m_arrSetting, m_TradeType, _DecimalEffectiveDigit);
            }
        }

    }
}
