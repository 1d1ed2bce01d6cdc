/*
 * Turns raw bars into candle chart data with turning-point markers, and draws them.
 * cChartCandleCalcData holds twelve values per bar and reports a price range.
 * cCandleChartCalc.Calc copies each source bar into one of these objects. It then marks peaks and
 * bottoms in three passes: a 21-bar window, a six-bar filter, and an alternation pass. At the end
 * it raises the static ShowTurningPointEvent with the last peak and bottom values it tracked.
 * DrawOn reads the marker lists that Calc creates, so Calc has to run first. It draws the visible
 * bars with index 0 at the right edge, then turning-point labels, current-rate icons and position
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Penguin.AppCode.Chart.BasicChart;

using CommonSetting = Penguin.AppCode.ThemeManager;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Per-bar store with twelve value slots; its range for axis scaling comes only from slots 8 to
    /// 11.
    /// </summary>
    public class cChartCandleCalcData : cChartCalcData
    {
        public cChartCandleCalcData()
        {
            // Every slot starts as CHART_VALUE_NOTHING, so a bar that Calc builds from a null
            // source entry keeps that marker in all twelve slots.
            m_arrValue = new double[12];
            for (int i = 0; i < 12; i++)
            {
                m_arrValue[i] = cChartData.CHART_VALUE_NOTHING;
            }
        }


        /// <summary>
        /// Scans slots 8 through 11 only and returns { min, max }. A slot still holding
        /// CHART_VALUE_NOTHING counts like any other value. Starting from Double.MaxValue and
        /// Double.MinValue makes the first slot set both results.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            double dMin, dMax;
            dMin = Double.MaxValue;
            dMax = Double.MinValue;

            for (int i = 8; i < 12; i++)
            {
                if (dMin > m_arrValue[i])
                {
                    dMin = m_arrValue[i];
                }
                if (dMax < m_arrValue[i])
                {
                    dMax = m_arrValue[i];
                }
            }
            return new double[] { dMin, dMax };
        }
    }
    /// <summary>
    /// Calculation and drawing for the candle chart; peaks and bottoms found in Calc are kept in
    /// two lists that DrawOn reads and pads.
    /// </summary>
    public class cCandleChartCalc : cChartCalc
    {
        public delegate void ShowTurningPointAlertHandler(string currencyPair, string interval, int tradeTime, double high, double low, DateTime endTimeCandle);

        /// <summary>
        /// Static, so each attached handler receives the result of every instance's Calc; the pair
        /// and interval strings tell the calls apart.
        /// </summary>
        public static event ShowTurningPointAlertHandler ShowTurningPointEvent;

        private string m_CurrencyPair = "";
        private string m_Interval = "";

        public cCandleChartCalc(System.Collections.ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting,
            string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            m_CurrencyPair = _strCurrencyPairIndex;
            m_Interval = _strInterval;
        }
        /// <summary>
        /// Turning-point markers with the same indexes as m_arrChartCalcData, where index 0 is the
        /// newest bar and is drawn rightmost. A peak entry of 0.0 means no peak and a bottom entry
        /// of NaN means no bottom.
        /// </summary>
        private List<double> m_arrPeaks;
        private List<double> m_arrBottom;
        /// <summary>
        /// Rebuilds m_arrChartCalcData from m_arrOrgData and recomputes both marker lists from
        /// scratch. It then raises ShowTurningPointEvent and marks every bar as valid starting from
        /// index 0. It always returns true.
        /// </summary>
        public override bool Calc()
        {
            m_arrChartCalcData = new System.Collections.ArrayList();
            int iNum = m_arrOrgData.Count;
            m_arrPeaks = new List<double>();
            m_arrBottom = new List<double>();
            for (int i = 0; i < iNum; i++)
            {
                // The 21-bar pass never reaches the last 20 entries, or any entry when there are
                // fewer than 21 bars, so those keep 0.0 in both lists; the last pass turns bottoms
                // of 0.0 into NaN.
                m_arrBottom.Add(0.0);
                m_arrPeaks.Add(0.0);
            }

            int istart = 1;
            int iend = 2;
            double lastMaxHigh = Double.MaxValue;
            double lastMinLow = Double.MinValue;
            if (iNum > 0)
            {
                // Trade types 1 and 6 take the peak source from slot 5 and the bottom source from
                // slot 6, instead of slots 1 and 2; istart always feeds peaks and iend feeds
                // bottoms.
                if (m_TradeType == 1 || m_TradeType == 6)
                {
                    istart = 5;
                    iend = 6;
                }
                else
                {
                    istart = 1;
                    iend = 2;
                }
            }
            double iMin2 = Double.MinValue;
            double iMax2 = Double.MaxValue;
            for (int i = 0; i < iNum; i++)
            {
                cChartData cd = (cChartData)m_arrOrgData[i];
                var dst = new cChartCandleCalcData();
                // A null source entry still gets a placeholder object, so the indexes stay aligned
                // with m_arrOrgData and with the marker lists.
                if (cd != null)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        dst.m_arrValue[j] = cd.m_arrValue[j];
                    }

                    dst.m_Date = cd.m_Date;
                    dst.m_DateEnd = cd.m_DateEnd;
                }
                dst.m_iIndex = i;
                m_arrChartCalcData.Add(dst);
            }

            // The window is bar i plus the 20 bars after it in the list, which are the older ones.
            // Despite their names, iMin2 collects the largest slot-istart value and iMax2 the
            // smallest slot-iend value. The loop runs from the oldest full window toward index 0.
            for (int i = iNum - 21; i >= 0; i--)
            {
                iMax2 = Double.MaxValue;
                iMin2 = Double.MinValue;
                for (int j = i + 20; j >= i; j--)
                {
                    if (m_arrOrgData[j] == null)
                    {
                        continue;
                    }
                    if (((cChartData)m_arrOrgData[j]).m_arrValue[istart] > iMin2)
                    {
                        iMin2 = ((cChartData)m_arrOrgData[j]).m_arrValue[istart];
                    }
                    if (((cChartData)m_arrOrgData[j]).m_arrValue[iend] < iMax2)
                    {
                        iMax2 = ((cChartData)m_arrOrgData[j]).m_arrValue[iend];
                    }
                }
                // If the window low equals the previous window's low, it becomes NaN, so a low
                // that stays in view is marked only once. Example: bar 15 holds the low of windows
                // 15..35 and 14..34. Window 15 marks bar 15, and window 14 yields NaN, so bar 14
                // stays unmarked even with an equal low.
                if (lastMaxHigh == iMax2)
                {
                    iMax2 = double.NaN;
                }
                else
                {
                    lastMaxHigh = iMax2;
                }

                // Bar i becomes a bottom only when it holds the window low itself, meaning no bar
                // among the 20 older ones is lower.
                if (m_arrOrgData[i] != null && iMax2 == ((cChartData)m_arrOrgData[i]).m_arrValue[iend])
                {
                    m_arrBottom[i] = iMax2;
                }
                else
                {
                    m_arrBottom[i] = double.NaN;
                }

                // Same repeat suppression for peaks, except the marker is 0.0, the peak list's
                // empty value.
                if (lastMinLow == iMin2)
                {
                    iMin2 = 0.0;
                }
                else
                {
                    lastMinLow = iMin2;
                }
                if (m_arrOrgData[i] != null && iMin2 == ((cChartData)m_arrOrgData[i]).m_arrValue[istart])
                {
                    m_arrPeaks[i] = iMin2;
                }
                else
                {
                    m_arrPeaks[i] = (double)0.0;
                }
            }

            // Second pass keeps a peak only if it is at least as high as every peak on bar i and
            // the five newer bars (indexes i-5..i). A bottom survives only if no bottom in that
            // range is lower, and ties survive. Example: peaks 1.20 at index 8 and 1.25 at index 5
            // clear the one at 8. Clearing bar i never affects later iterations, because they only
            // look at lower indexes.
            for (int i = m_arrPeaks.Count - 1; i >= 0; i--)
            {
                iMin2 = Double.MinValue;
                iMax2 = Double.MaxValue;
                if (i - 5 >= 0)
                {
                    for (int j = i; j >= i - 5; j--)
                    {
                        if (m_arrPeaks[j] >= iMin2)
                        {
                            iMin2 = m_arrPeaks[j];
                        }
                        // NaN bottoms fail the <= test and are skipped; when the range has no
                        // bottom, iMax2 stays Double.MaxValue and a NaN at bar i is simply written
                        // again.
                        if (m_arrBottom[j] <= iMax2)
                        {
                            iMax2 = m_arrBottom[j];
                        }
                    }
                    if (iMin2 != m_arrPeaks[i])
                    {
                        m_arrPeaks[i] = (double)0.0;
                    }
                    if (iMax2 != m_arrBottom[i])
                    {
                        m_arrBottom[i] = double.NaN;
                    }
                }
                else
                {
                    // For bars 0 to 4 the range shrinks to indexes 0..i; the rule is otherwise the
                    // same.
                    for (int j = i; j >= 0; j--)
                    {
                        if (m_arrPeaks[j] >= iMin2)
                        {
                            iMin2 = m_arrPeaks[j];
                        }
                        if (m_arrBottom[j] <= iMax2)
                        {
                            iMax2 = m_arrBottom[j];
                        }
                    }
                    if (iMin2 != m_arrPeaks[i])
                    {
                        m_arrPeaks[i] = (double)0.0;
                    }
                    if (iMax2 != m_arrBottom[i])
                    {
                        m_arrBottom[i] = double.NaN;
                    }
                }
            }

            // Third pass walks from oldest to newest so that peaks and bottoms alternate. last is
            // 0 before any marker, 1 after a peak (position k, value maxVal) and 2 after a bottom
            // (position l, value minVal). In a run of peaks only the highest survives, and in a
            // run of bottoms only the lowest.
            int last = 0;
            double minVal = Double.MaxValue;
            double maxVal = Double.MinValue;
            int k = 0, l = 0;
            for (int i = m_arrBottom.Count - 1; i >= 0; i--)
            {
                // Entries the first pass never reached still hold 0.0 in the bottom list; they
                // become NaN here so the NaN tests below treat them as empty.
                if (m_arrBottom[i] == (double)0.0)
                {
                    m_arrBottom[i] = double.NaN;
                }
                switch (last)
                {
                    // Before the first marker, a peak starts state 1 and a bottom starts state 2.
                    // A bar holding both has its markers cleared, but state 2 and its bottom value
                    // stay recorded.
                    case 0:
                        if (minVal != Double.MaxValue || maxVal != Double.MinValue)
                        {
                            break;
                        }
                        if (m_arrPeaks[i] != (double)0.0)
                        {
                            last = 1;
                            maxVal = m_arrPeaks[i];
                            k = i;
                        }
                        if (!double.IsNaN(m_arrBottom[i]))
                        {
                            last = 2;
                            minVal = m_arrBottom[i];
                            l = i;
                        }
                        if (m_arrPeaks[i] != (double)0.0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[i] = (double)0.0;
                            m_arrBottom[i] = double.NaN;
                        }

                        break;

                    // After a peak, a higher peak on a bar without a bottom clears the old one at
                    // k and takes its place, and a peak not above maxVal is cleared. Example:
                    // peaks 1.30 and then 1.35 with no bottom between leave only 1.35. A bottom on
                    // a bar now without a peak switches to state 2, and a bar with both is
                    // cleared.
                    case 1:
                        if (m_arrPeaks[i] != (double)0.0 && m_arrPeaks[i] > maxVal && double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[k] = 0.0;
                            k = i;
                            maxVal = m_arrPeaks[i];
                        }
                        else if (m_arrPeaks[i] != (double)0.0 && m_arrPeaks[i] <= maxVal)
                        {
                            m_arrPeaks[i] = (double)0.0;
                        }
                        if (m_arrPeaks[i] == (double)0.0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            minVal = m_arrBottom[i];
                            l = i;
                            last = 2;
                        }
                        if (m_arrPeaks[i] != (double)0.0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[i] = (double)0.0;
                            m_arrBottom[i] = double.NaN;
                        }

                        break;

                    // After a bottom, a lower bottom on a bar without a peak clears the old one at
                    // l, and a bottom not below minVal is cleared. A peak on a bar now without a
                    // bottom switches to state 1, and a bar with both is cleared.
                    case 2:
                        if (!double.IsNaN(m_arrBottom[i]) && m_arrBottom[i] < minVal && m_arrPeaks[i] == (double)0.0)
                        {
                            m_arrBottom[l] = double.NaN;
                            minVal = m_arrBottom[i];
                            l = i;
                        }
                        else if (!double.IsNaN(m_arrBottom[i]) && m_arrBottom[i] >= minVal)
                        {
                            m_arrBottom[i] = double.NaN;
                        }

                        if (double.IsNaN(m_arrBottom[i]) && m_arrPeaks[i] != (double)0.0)
                        {
                            maxVal = m_arrPeaks[i];
                            k = i;
                            last = 1;
                        }
                        if (m_arrPeaks[i] != (double)0.0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[i] = (double)0.0;
                            m_arrBottom[i] = double.NaN;
                        }


                        break;
                }


            }
            // maxVal and minVal are the peak and bottom values the pass last tracked. They stay
            // Double.MinValue and Double.MaxValue when none was found. They are sent with the
            // trade type as tradeTime and the end time of bar 0; no event is raised when bar 0 is
            // missing.
            if (iNum > 0 && m_arrOrgData[0] != null)
            {
                ShowTurningPointEvent?.Invoke(m_CurrencyPair, m_Interval, m_TradeType, maxVal, minVal, ((cChartData)m_arrOrgData[0]).m_DateEnd);
            }


            // m_ValidID 0 points at the newest bar, the one DrawOn uses for the current-rate
            // icons.
            m_ValidCount = iNum;
            m_ValidID = 0;
            return true;
        }
        /// <summary>
        /// Draws the base grid and then the time grid; the decimal digit count is passed for both
        /// of DrawGridTime's last two arguments.
        /// </summary>
        public override void DrawGrid(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint)
        {

            base.DrawGrid(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, _DecimalEffectiveDigit, _IsPrint);
            DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);
        }


        /// <summary>
        /// Draws the visible bars as candles, along with turning-point price labels, current-rate
        /// icons and position lines. It needs the marker lists from Calc, pads them to the bar
        /// count while drawing and trims them again before returning.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            _Gd.SmoothingMode = SmoothingMode.None;
            Color c1 = Color.FromArgb(255, Color.Red);
            Color c2 = Color.FromArgb(200, Color.Red);
            Color c3 = Color.FromArgb(255, Color.Blue);
            Color c4 = Color.FromArgb(200, Color.Blue);
            Color c5 = Color.FromArgb(255, Color.Yellow);
            Color c6 = Color.FromArgb(255, Color.Orange);
            Color mCLineColor = Color.FromArgb(255, Color.Orange);
            Color c7 = Color.FromArgb(255, Color.Green);
            Color c8 = Color.FromArgb(63, Color.Aqua);
            Color c9 = Color.FromArgb(255, Color.Orange);
            Color c10 = Color.FromArgb(255, Color.Green);
            Color c11 = Color.FromArgb(255, Color.Orange);
            Color peakColor = Color.Orange;
            Color bottomColor = Color.Green;
            var turningUpFont = SystemFonts.DefaultFont;
            var turningDownFont = SystemFonts.DefaultFont;
            // Settings slot 30 holds the candle detail settings; without it, both label fonts stay
            // SystemFonts.DefaultFont, and with it they are sized in pixels from the up and down
            // text sizes.
            var cCandleDetailSetting = (cChartDetailSetting)m_arrSetting[30];
            if (cCandleDetailSetting != null)
            {
                turningUpFont = new Font(CommonSetting.Instance().ChartFont.FontFamily, cCandleDetailSetting.TurningUpPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
                turningDownFont = new Font(CommonSetting.Instance().ChartFont.FontFamily, cCandleDetailSetting.TurningDownPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            }

            bool bfill1 = true;
            bool bfill2 = true;
            DashStyle ds1 = DashStyle.Solid;
            DashStyle ds2 = DashStyle.Solid;
            DashStyle ds3 = DashStyle.Solid;
            int iLineWidth1 = 1;
            int iLineWidth2 = 1;
            int iLineWidth3 = 1;
            int iArrayIndex = 0;
            // Colors, toggles and line styles are read from settings slot 1 at fixed positions,
            // but only when slot 0 is non-null; otherwise the defaults above stay.
            if (m_arrSetting != null)
            {
                if (m_arrSetting[0] != null)
                {
                    iArrayIndex = 0;
                    c1 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c2 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c3 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c4 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c5 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c6 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    mCLineColor = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c7 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c8 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    // Only the alpha is forced to 63; the configured color keeps its red, green
                    // and blue.
                    c8 = Color.FromArgb(63, c8);
                    c9 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c10 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    c11 = (Color)m_arrSetting[1].m_arrColors[iArrayIndex++];
                    iArrayIndex = 0;
                    bfill1 = (bool)m_arrSetting[1].m_arrToggles[iArrayIndex++];
                    bfill2 = (bool)m_arrSetting[1].m_arrToggles[iArrayIndex++];
                    bool unused0 = (bool)m_arrSetting[1].m_arrToggles[iArrayIndex++];
                    iArrayIndex = 0;
                    ds1 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++]);
                    ds2 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++]);
                    ds3 = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++]);
                    MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++]);
                    iArrayIndex = 0;
                    // Widths read the same m_arrLineStyle entries as the dash styles above, scaled
                    // as (n + 1) / 3 in integer math: 5 gives 2, 2 gives 1, 0 gives 0.
                    iLineWidth1 = ((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++] + 1) / 3;
                    iLineWidth2 = ((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++] + 1) / 3;
                    iLineWidth3 = ((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++] + 1) / 3;
                    int iLineWidth4 = ((int)m_arrSetting[1].m_arrLineStyle[iArrayIndex++] + 1) / 3;
                    // Positions 9 and 10 are the same entries read into c9 and c10, so the
                    // turning-point labels share the colors of the position brushes.
                    peakColor = (Color)m_arrSetting[1].m_arrColors[9];
                    bottomColor = (Color)m_arrSetting[1].m_arrColors[10];
                }
            }
            Pen pen1 = new Pen(c1);
            Brush brh1 = new SolidBrush(c2);
            Pen pen2 = new Pen(c3);
            Brush brh2 = new SolidBrush(c4);
            Pen pen3 = new Pen(c5);
            Brush brh3 = new SolidBrush(c5);
            Pen pen4 = new Pen(c6);
            Pen pen6 = new Pen(mCLineColor);
            Pen pen5 = new Pen(c7);
            Brush avgBrouh = new SolidBrush(c8);
            pen4.Width = iLineWidth1;
            pen6.Width = iLineWidth2;
            pen5.Width = iLineWidth3;
            pen4.DashStyle = ds1;
            pen6.DashStyle = ds2;
            pen5.DashStyle = ds3;
            Brush positionUpBrush = new SolidBrush(c9);
            Brush positionDownBrush = new SolidBrush(c10);
            Pen positionPen = new Pen(c11);


            GetFixPointNum();
            // The visible range runs from _iStart to _iStart + _iNum - 1; the low end is clamped
            // to 0 here and the high end to the last bar below.
            int istart2 = _iStart, iend = _iStart + _iNum - 1;
            if (istart2 < 0)
            {
                istart2 = 0;
            }
            // If m_arrChartCalcData has more bars than the marker lists, empty markers are
            // inserted at the front (the newest side) so the indexes line up again; the block near
            // the end removes that surplus.
            if (m_arrBottom.Count < m_arrChartCalcData.Count)
            {
                int y = m_arrChartCalcData.Count - m_arrBottom.Count;
                for (int i = 0; i < y; i++)
                {
                    m_arrPeaks.Insert(0, 0.0);
                    m_arrBottom.Insert(0, double.NaN);
                }
            }
            if (iend >= m_arrChartCalcData.Count)
            {
                iend = m_arrChartCalcData.Count - 1;
            }

            var minmax = new double[] { _Min, _Max };
            // The position line is drawn here and again after the candles; the second call paints
            // it on top of them.
            if (m_arrOtherChartSetting.IsPositionInfoDisplay)
            {
                drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, minmax, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
            }

            drawCurrentPriceLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, minmax, _X, _Y, m_arrSetting, m_TradeType, _DecimalEffectiveDigit);

            // Each bar gets a slot of _Width / _iNum, the body takes 80% of it, and linewidth is
            // half of the remaining gap. Example: _Width 500 and _iNum 50 give a slot of 10, a
            // body of 8 and a half-gap of 1.
            double unit = xutil.GetUnit(minmax[0], minmax[1]);
            double width2 = (double)_Width / (double)(_iNum);
            double width1 = (double)_Width / (double)(_iNum) * 0.8;
            double linewidth = (width2 - width1) / 2;
            double x_space = _X;
            cChartCandleCalcData cChartDataPre = (cChartCandleCalcData)m_arrChartCalcData[iend];

            // Walks from the highest visible index down while x moves right, so index 0 lands at
            // the right edge.
            for (int i = iend; i >= istart2; i--)
            {
                if (i < m_arrChartCalcData.Count)
                {
                    cChartCandleCalcData cChartData = (cChartCandleCalcData)m_arrChartCalcData[i];
                    if (cChartData != null)
                    {
                        double bef1_value = cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                        double aft1_value = cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                        double aft2_value = cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                        double aft4_value = cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                        double bef1_y = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX], true);
                        double aft1_y = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX], true);
                        double aft2_y = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
                        double aft4_y = _Y + xutil.MapValueToY(minmax[0], minmax[1], _Height, cChartData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);
                        // tmp is the slot centre where the wicks go, and x3 and w3 set the body.
                        // Example: a slot at x 100 with width 10 gives tmp 105, tmpw 110, x3 101
                        // and w3 = 110 - 101 - 1 - 1 = 7. x3 and w3 are both kept at 1 or more.
                        float tmp = (float)(x_space + Math.Floor(width2 / 2));
                        int tmpw = (int)Math.Floor(x_space + width2);
                        int x3 = (int)(tmp - Math.Floor(width1 / 2));
                        x3 = x3 > 0 ? x3 : 1;
                        int w3 = tmpw - x3 - (int)linewidth - 1;
                        w3 = w3 > 0 ? w3 : 1;
                        // Open maps above close (smaller y): the body runs from open to close in
                        // pen2 and brh2, filled only when the second fill toggle is on. The upper
                        // wick goes from open to the high's y and the lower wick from close to the
                        // low's y.
                        if (bef1_y < aft4_y)
                        {
                            if (bfill2)
                            {
                                _Gd.FillRectangle(brh2, (float)x3, (float)bef1_y, (float)w3, (float)(aft4_y - bef1_y));
                            }
                            _Gd.DrawRectangles(pen2, new RectangleF[] { new RectangleF((float)x3, (float)bef1_y, (float)w3, (float)(aft4_y - bef1_y)) });
                            _Gd.DrawLine(pen2, tmp, (float)bef1_y, tmp, (float)aft1_y);
                            _Gd.DrawLine(pen2, tmp, (float)aft4_y, tmp, (float)aft2_y);
                        }
                        else if (bef1_y > aft4_y)
                        {
                            // Close maps above open: the first color pair and the first fill
                            // toggle are used; wicks run from open to the low's y and from close
                            // to the high's y.
                            if (bfill1)
                            {
                                _Gd.FillRectangle(brh1, (float)x3, (float)aft4_y, (float)w3, (float)(bef1_y - aft4_y));
                            }

                            _Gd.DrawRectangles(pen1, new RectangleF[] { new RectangleF((float)x3, (float)aft4_y, (float)w3, (float)(bef1_y - aft4_y)) });
                            _Gd.DrawLine(pen1, tmp, (float)bef1_y, tmp, (float)aft2_y);
                            _Gd.DrawLine(pen1, tmp, (float)aft4_y, tmp, (float)aft1_y);
                        }
                        else if ((bef1_y == aft4_y && bef1_y == _Y)
                          ||
                          (bef1_y == aft4_y && bef1_y == (_Height + _Y)))
                        {

                            // Open and close share a y lying exactly on the top or bottom edge of
                            // the plot area, so the raw values choose the color pair; only wicks
                            // are drawn, with no body.
                            if (bef1_value < aft4_value)
                            {
                                _Gd.DrawLine(pen1, tmp, (float)bef1_y, tmp, (float)aft2_y);
                                _Gd.DrawLine(pen1, tmp, (float)aft4_y, tmp, (float)aft1_y);
                            }
                            else
                            {
                                _Gd.DrawLine(pen2, tmp, (float)bef1_y, tmp, (float)aft1_y);
                                _Gd.DrawLine(pen2, tmp, (float)aft4_y, tmp, (float)aft2_y);
                            }
                        }
                        else
                        {
                            // Open and close share a y inside the area: a one-pixel-high bar and
                            // both wicks are drawn in the third color, starting from the open's y.
                            _Gd.FillRectangle(brh3, (float)x3, (float)bef1_y, (float)w3, 1f);
                            _Gd.DrawLine(pen3, tmp, (float)bef1_y, tmp, (float)aft2_y);
                            _Gd.DrawLine(pen3, tmp, (float)bef1_y, tmp, (float)aft1_y);
                        }
                        this.CalculatePositionMagnet(x_space, width2, _Y, minmax, _Height, cChartData);

                        if (m_arrOtherChartSetting.IsPriceAtTurningPointDisplay)
                        {
                            string s;
                            // Labels are clipped to the plot rectangle, and the clip is reset
                            // after both labels of this bar are drawn.
                            _Gd.SetClip(new RectangleF((float)_X, (float)_Y, (float)_Width, (float)_Height));
                            s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), cChartData.m_arrValue[1]);

                            // A peak label needs a nonzero marker whose value lies within
                            // _Min.._Max. It is shifted left by a quarter of the font size per
                            // character to sit near the body's centre, and placed one font size
                            // above the high's y.
                            if (i < m_arrPeaks.Count && m_arrPeaks[i] != (double)0.0f)
                            {
                                s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), (double)m_arrPeaks[i]);
                                if (m_arrPeaks[i] >= minmax[0] && m_arrPeaks[i] <= minmax[1])
                                {
                                    _Gd.DrawString(s,
                                           turningUpFont, new SolidBrush(peakColor),
                                           (float)(x3 + (w3 / 2) - (s.Length * (turningUpFont.Size / 4))),
                                           (float)(aft1_y - (turningUpFont.Size)));
                                }
                            }
                            s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), cChartData.m_arrValue[2]);
                            // Bottom labels use NaN as "none", pass the same range test, and are
                            // drawn with their top at the low's y.
                            if (i < m_arrBottom.Count && !Double.IsNaN(m_arrBottom[i]))
                            {
                                s = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), (double)m_arrBottom[i]);
                                if (m_arrBottom[i] >= minmax[0] && m_arrBottom[i] <= minmax[1])
                                {
                                    _Gd.DrawString(s,
                                            turningDownFont, new SolidBrush(bottomColor),
                                            (float)(x3 + (w3 / 2) - (s.Length * (turningDownFont.Size / 4))),
                                            (float)(aft2_y));
                                }
                            }
                            _Gd.ResetClip();

                        }
                    }
                }
                x_space += width2;
            }


            // Current-rate icons are drawn only for rate type 3 when the detail settings exist,
            // using the bar at m_ValidID, which is index 0 after Calc.
            if (m_arrOtherChartSetting.IsCurrentRateDisplay && m_arrOtherChartSetting.CurrentRateType == 3 && cCandleDetailSetting != null)
            {
                int i = 0;

                cChartCandleCalcData cChartData = (cChartCandleCalcData)m_arrChartCalcData[m_ValidID];
                Font f = new Font(CommonSetting.Instance().ChartFont.FontFamily, cCandleDetailSetting.CurrentRateTextSize, GraphicsUnit.Pixel);
                Color textcolor = cCandleDetailSetting.CurrentRateTextColor;
                do
                {
                    // Two passes: trade types 0, 2 and 5 draw the ask icon (first color) and then
                    // the bid icon (third color). Types 1, 3 and 6 draw them in the reverse order,
                    // so the second icon drawn overlaps the first. Other types draw neither.
                    switch (m_TradeType)
                    {
                        case 0:
                        case 2:
                        case 5:
                            if (i == 0)
                            {
                                ChartUtils.DrawAskIcon(cChartData, _Gd, _AllWidth, minmax, _Width, _Height, _X, _Y, f.Size,
        _DecimalEffectiveDigit, (float)width1, c1, textcolor);
                            }
                            else
                            {
                                ChartUtils.DrawBidIcon(cChartData, _Gd, _AllWidth, minmax, _Width, _Height, _X, _Y, f.Size,
        _DecimalEffectiveDigit, (float)width1, c3, textcolor);
                            }

                            break;
                        case 1:
                        case 3:
                        case 6:
                            if (i == 0)
                            {
                                ChartUtils.DrawBidIcon(cChartData, _Gd, _AllWidth, minmax, _Width, _Height, _X, _Y, f.Size,
      _DecimalEffectiveDigit, (float)width1, c3, textcolor);
                            }
                            else
                            {
                                ChartUtils.DrawAskIcon(cChartData, _Gd, _AllWidth, minmax, _Width, _Height, _X, _Y, f.Size,
          _DecimalEffectiveDigit, (float)width1, c1, textcolor);
                            }

                            break;
                        default:
                            break;
                    }
                    i++;
                } while (i < 2);
            }


            // Removes the front padding added before drawing, so both lists are back to the length
            // of m_arrOrgData.
            if (m_arrBottom.Count > m_arrOrgData.Count)
            {
                int cnt = m_arrBottom.Count - m_arrOrgData.Count;
                for (int i = 0; i < cnt; i++)
                {
                    m_arrPeaks.RemoveAt(0);
                    m_arrBottom.RemoveAt(0);
                }
            }

            if (m_arrOtherChartSetting.IsPositionInfoDisplay)
            {
                drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, minmax, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
            }
            _Gd.SmoothingMode = SmoothingMode.None;
        }

    }
}
