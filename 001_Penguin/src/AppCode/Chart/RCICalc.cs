/*
 * Calculates three RCI lines for a chart, each a rank correlation scaled to -100..100, over the
 * average close of each entry, and draws them with their header labels. Calc reads the three
 * periods from m_Setting, runs calcRCI once per period, and stores one record per source entry in
 * m_arrChartCalcData. DrawOn, drawHeaderText and OnMouseMove all read that list or the period
 * fields, so Calc must run before any of them. DrawOn converts the visible slice into three point
 * arrays and hands them to drawLines and drawHeaderText. ROCData is a record with fifteen value
 * slots and a min/max over its three line values.
 */
namespace Penguin.AppCode.Chart
{
    using Penguin.Languages;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;

    /// <summary>
    /// RCI: Denotes the Rank-Correlation Term 
    /// </summary>
    public class RCICalc : cChartCalc
    {
        /// <summary>
        /// Default periods, used when no setting is present. Calc replaces them from m_arrParams,
        /// and drawHeaderText prints them in the labels.
        /// </summary>
        private double _shortTerm = 9.0;
        private double _midTerm = 3.0;
        private double _longTerm = 3.0;

        /// <summary>
        /// Stores _Setting in m_Setting only when it is non-null, so a null argument leaves
        /// whatever the base constructor set.
        /// </summary>
        public RCICalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            if (_Setting != null)
            {
                m_Setting = _Setting;
            }
            m_bIsTechChart = true;
        }
        /// <summary>
        /// Always returns true. Every slot of the result list matches the same index in
        /// m_arrOrgData, as a null or as a record holding copied prices and three RCI values.
        /// </summary>
        public override bool Calc()
        {
            if (m_Setting != null)
            {
                // These casts unbox, so each parameter must be stored as a boxed double; an int or
                // float there would throw InvalidCastException.
                _shortTerm = (double)m_Setting.m_arrParams[0];
                _midTerm = (double)m_Setting.m_arrParams[1];
                _longTerm = (double)m_Setting.m_arrParams[2];
            }
            // Each array has one slot per source entry. Positions with no full window hold NaN.
            double[] calcRCIShort = this.calcRCI(_shortTerm);
            double[] calcRCIMid = this.calcRCI(_midTerm);
            double[] calcRCILong = this.calcRCI(_longTerm);
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                RCIData data = new RCIData();
                cChartData _data = (cChartData)m_arrOrgData[i];
                // A null placeholder keeps later indices aligned with the source list, which
                // DrawOn relies on when it turns a null into a NaN point.
                if (_data == null)
                {
                    m_arrChartCalcData.Add(null);
                    continue;
                }
                data.m_Date = _data.m_Date;
                // Copies the twelve bid, ask and average price fields unchanged, so the RCI record
                // can also answer price lookups.
                data.m_arrValue[RCIData.BidOpenIndex] = _data.m_arrValue[RCIData.BidOpenIndex];
                data.m_arrValue[RCIData.BidHightIndex] = _data.m_arrValue[RCIData.BidHightIndex];
                data.m_arrValue[RCIData.BidLowIndex] = _data.m_arrValue[RCIData.BidLowIndex];
                data.m_arrValue[RCIData.BidCloseIndex] = _data.m_arrValue[RCIData.BidCloseIndex];
                data.m_arrValue[RCIData.AskOpenIndex] = _data.m_arrValue[RCIData.AskOpenIndex];
                data.m_arrValue[RCIData.AskHightIndex] = _data.m_arrValue[RCIData.AskHightIndex];
                data.m_arrValue[RCIData.AskLowIndex] = _data.m_arrValue[RCIData.AskLowIndex];
                data.m_arrValue[RCIData.AskCloseIndex] = _data.m_arrValue[RCIData.AskCloseIndex];
                data.m_arrValue[RCIData.AverageOpenIndex] = _data.m_arrValue[RCIData.AverageOpenIndex];
                data.m_arrValue[RCIData.AverageHightIndex] = _data.m_arrValue[RCIData.AverageHightIndex];
                data.m_arrValue[RCIData.AverageLowIndex] = _data.m_arrValue[RCIData.AverageLowIndex];
                data.m_arrValue[RCIData.AverageCloseIndex] = _data.m_arrValue[RCIData.AverageCloseIndex];

                // The same index i is used in all three arrays because calcRCI returns arrays
                // exactly as long as m_arrOrgData.
                data.m_arrValue[RCIData.ShortValueIndex] = calcRCIShort[i];
                data.m_arrValue[RCIData.MidValueIndex] = calcRCIMid[i];
                data.m_arrValue[RCIData.LongValueIndex] = calcRCILong[i];
                m_arrChartCalcData.Add(data);
            }

            return true;
        }

        /// <summary>
        /// Returns one value per source entry. The value at position p compares the entries p ..
        /// p+period-1 by average close (the price rank) with their order inside that window (the
        /// term rank). The fractional part of period is dropped by the (int) casts.
        /// </summary>
        private double[] calcRCI(double period)
        {
            int nPeriod = m_arrOrgData.Count;
            double[] rRCI = new double[nPeriod];

            int l;
            int nCurrentPosition = 0;
            int nAvarageRange;
            // Leading null entries get NaN and move the start past them. Only nulls at the front
            // are skipped this way.
            for (l = 0; l < nPeriod; l++)
            {
                if (m_arrOrgData[l] != null)
                {
                    break;
                }
                rRCI[nCurrentPosition++] = Double.NaN;
            }
            // The last start index whose window still fits. Example: 10 entries with period 9 give
            // 1, so only positions 0 and 1 get values.
            nAvarageRange = nPeriod - (int)period;

            // Sized period+1 because ranks and terms are 1-based and used directly as indexes, so
            // slot 0 stays unused. rnRank and rnTerm count how many members share each rank or
            // term.
            int[] rnRank = new int[((int)period) + 1];
            int[] rnTerm = new int[((int)period) + 1];
            int[] rnRankNo = new int[(int)period];
            int[] rnTermNo = new int[(int)period];

            // If there are fewer entries than period, nAvarageRange is negative and no window is
            // computed, so everything after the leading nulls becomes NaN.
            while (nCurrentPosition <= nAvarageRange)
            {
                Double fTotal = 0.0;
                int nSubScrollCount = (int)period + nCurrentPosition;
                int nOrgScrollCount = 0;
                for (int i = nCurrentPosition; i < nSubScrollCount; i++)
                {
                    Double fValue = ((cCandleChartData)m_arrOrgData[i]).m_arrValue[RCIData.AverageCloseIndex];
                    // The rank is 1 plus the number of window members with a strictly higher
                    // average close. The highest value gets rank 1, and equal values share the
                    // same lowest rank.
                    int nRCIRank = 1;
                    // The term is the 1-based position inside the window, so the lowest index gets
                    // term 1.
                    int nRCITerm = i - nCurrentPosition + 1;

                    for (int j = nCurrentPosition; j < nSubScrollCount; j++)
                    {
                        if (fValue < ((cCandleChartData)m_arrOrgData[j]).m_arrValue[RCIData.AverageCloseIndex])
                        {
                            nRCIRank = nRCIRank + 1;
                        }
                    }
                    rnRankNo[nOrgScrollCount] = nRCIRank;
                    // Counts members that share this rank. The tie-averaging below needs these
                    // counts.
                    if (rnRank[nRCIRank] == 0)
                    {
                        rnRank[nRCIRank] = 1;
                    }
                    else
                    {
                        rnRank[nRCIRank] = rnRank[nRCIRank] + 1;
                    }
                    rnTermNo[nOrgScrollCount] = nRCITerm;
                    // Terms inside one window are all different, so each count here ends at 1.
                    if (rnTerm[nRCITerm] == 0)
                    {
                        rnTerm[nRCITerm] = 1;
                    }
                    else
                    {
                        rnTerm[nRCITerm] = rnTerm[nRCITerm] + 1;
                    }
                    nOrgScrollCount = nOrgScrollCount + 1;
                }

                // d is a member's averaged price rank minus its term. With t members tied at rank
                // r, the average is (r + r+t-1)/2. Example: closes [5,3,3] give ranks 1,2,2; the
                // tied pair averages (2+3)/2 = 2.5, so d = 0, 0.5, -0.5.
                for (int i = 0; i < rnRankNo.Length; i++)
                {
                    double fCount = 0;
                    int nRankused = rnRankNo[i];
                    if (rnRank[nRankused] > 0)
                    {
                        if (rnRank[nRankused] > 1)
                        {
                            fCount = fCount + ((double)((double)nRankused + (nRankused + rnRank[nRankused] - 1)) / 2);
                        }
                        else
                        {
                            fCount = fCount + nRankused;
                        }
                    }
                    int nTermUsed = rnTermNo[i];
                    if (rnTerm[nTermUsed] > 0)
                    {
                        if (rnTerm[nTermUsed] > 1)
                        {
                            fCount = fCount - (nTermUsed + (nTermUsed + rnTerm[nTermUsed] - 1)) / 2;
                        }
                        else
                        {
                            fCount = fCount - nTermUsed;
                        }
                    }
                    fTotal += (fCount * fCount);
                }
                // Spearman form (1 - 6Σd²/(n(n²-1)))×100. For the example, Σd² = 0.5 and n = 3, so
                // (1 - 3/24)×100 = 87.5. Closes that strictly fall as the index rises give d = 0
                // and 100; the reverse order gives -100. A period of 1 makes this 0/0, which is
                // NaN.
                rRCI[nCurrentPosition] = (1 - (((6.0 * fTotal) / (period * (period * period - 1.0))))) * 100;
                nCurrentPosition = nCurrentPosition + 1;
                // The counts must be reset for each window. Otherwise tie counts from the previous
                // window would add into the next one and inflate the averaged ranks.
                Array.Clear(rnRank, 0, rnRank.Length);
                Array.Clear(rnTerm, 0, rnTerm.Length);
                Array.Clear(rnRankNo, 0, rnRankNo.Length);
                Array.Clear(rnTermNo, 0, rnTermNo.Length);
            }

            // The last period-1 positions cannot start a full window, so they are padded with NaN
            // to keep the array as long as the source list.
            while (nCurrentPosition < nPeriod)
            {
                rRCI[nCurrentPosition++] = Double.NaN;
            }

            return rRCI;
        }


        /// <summary>
        /// Draws the range _iStart .. _iStart+_iNum-1 of the calculated list into the given box.
        /// The first branch handles the case where all of that range exists; the second handles a
        /// range that runs past the end of the list.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _min, double _max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                double[] _MinMax = this.GetValueMinMax(_iStart, _iNum + _iStart - 1);
                // Every entry gets an equal horizontal share. Points are centred in it by the
                // half-interval offset below.
                double _Interval = _Width / _iNum;
                int i = _iStart + _iNum - 1;

                PointF[] _shortPointF = new PointF[_iNum];
                PointF[] _midPointF = new PointF[_iNum];
                PointF[] _longPointF = new PointF[_iNum];
                double _drawX = _X + _Interval / 2;
                // Walks from the highest index down while x moves right. Array slot num always
                // holds data index _iStart+num, so the highest index is drawn leftmost and _iStart
                // rightmost.
                int num = i - _iStart;
                while (i >= _iStart)
                {
                    RCIData _data = (RCIData)m_arrChartCalcData[i];
                    if (_data != null)
                    {

                        // All three lines share one min/max from GetValueMinMax, so they sit on a
                        // common vertical scale offset by _Y.
                        double valueshortY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.ShortValueIndex], true));
                        double valueMidY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.MidValueIndex], true));
                        double valueLongY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.LongValueIndex], true));

                        PointF pShortP = new PointF((float)_drawX, (float)valueshortY);
                        PointF pMidP = new PointF((float)_drawX, (float)valueMidY);
                        PointF pLongP = new PointF((float)_drawX, (float)valueLongY);
                        _shortPointF[num] = pShortP;
                        _midPointF[num] = pMidP;
                        _longPointF[num] = pLongP;
                    }
                    else
                    {
                        // A null record becomes a NaN point in all three arrays. The slot is kept
                        // so array positions still match the x spacing.
                        _shortPointF[num] = new PointF(float.NaN, float.NaN);
                        _midPointF[num] = new PointF(float.NaN, float.NaN);
                        _longPointF[num] = new PointF(float.NaN, float.NaN);
                    }
                    _drawX += _Interval;
                    i--; num--;
                }

                // The grid is drawn before the lines so the lines paint over it.
                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height,
                    _X, _Y, _MinMax[0], _MinMax[1],
                    _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                // The order short, mid, long is index 0, 1, 2. drawLines and drawHeaderText use
                // these indexes for the matching toggle, color and style entries.
                ArrayList arrayPoints = new ArrayList();
                arrayPoints.Add(_shortPointF);
                arrayPoints.Add(_midPointF);
                arrayPoints.Add(_longPointF);

                drawLines(_Gd, m_Setting, arrayPoints);
                drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // Here the list ends inside the visible range. Walking starts at its last entry,
                // so the existing entries fill the leftmost x positions.
                double[] _MinMax = this.GetValueMinMax(_iStart, m_arrChartCalcData.Count + _iStart - 1);
                double _Interval = _Width / _iNum;
                int i = this.m_arrChartCalcData.Count - 1;

                PointF[] _shortPointF = new PointF[_iNum];
                PointF[] _midPointF = new PointF[_iNum];
                PointF[] _longPointF = new PointF[_iNum];
                double _drawX = _X + _Interval / 2;
                // When fewer entries exist than _iNum, num starts below _iNum - 1. The remaining
                // tail slots are set to NaN points so that they are skipped when drawing.
                int num = i - _iStart;
                for (int k = num + 1; k < _iNum; k++)
                {
                    _shortPointF[k] = new PointF(float.NaN, float.NaN);
                    _midPointF[k] = new PointF(float.NaN, float.NaN);
                    _longPointF[k] = new PointF(float.NaN, float.NaN);
                }
                while (i >= _iStart)
                {
                    RCIData _data = (RCIData)m_arrChartCalcData[i];
                    if (_data != null)
                    {
                        double valueshortY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.ShortValueIndex], true));
                        double valueMidY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.MidValueIndex], true));
                        double valueLongY = (_Y + xutil.MapValueToY(_MinMax[0], _MinMax[1], _Height, _data.m_arrValue[RCIData.LongValueIndex], true));

                        PointF pShortP = new PointF((float)_drawX, (float)valueshortY);
                        PointF pMidP = new PointF((float)_drawX, (float)valueMidY);
                        PointF pLongP = new PointF((float)_drawX, (float)valueLongY);
                        _shortPointF[num] = pShortP;
                        _midPointF[num] = pMidP;
                        _longPointF[num] = pLongP;
                    }
                    else
                    {
                        _shortPointF[num] = new PointF(float.NaN, float.NaN);
                        _midPointF[num] = new PointF(float.NaN, float.NaN);
                        _longPointF[num] = new PointF(float.NaN, float.NaN);
                    }
                    _drawX += _Interval;
                    i--; num--;
                }

                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height,
                    _X, _Y, _MinMax[0], _MinMax[1],
                    _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                ArrayList arrayPoints = new ArrayList();
                arrayPoints.Add(_shortPointF);
                arrayPoints.Add(_midPointF);
                arrayPoints.Add(_longPointF);

                drawLines(_Gd, m_Setting, arrayPoints);
                drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the mouse point lies over the header title area. The flag
        /// is cleared first, so it is false unless this move hits the area.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;
            Font wft;

            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
            {
                wft = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * (4f / 3), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                wft = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * (4f / 3), GraphicsUnit.Pixel);
            }

            ResourceManager rm = new ResourceManager(typeof(HRSFX032000CSV));
            String[] _strs = { rm.GetString("OnMouseMove__strs_0", m_CultureInfo) };

            // The hit area is a fixed 124×15 box starting at x 0, one pixel below
            // m_HeaderTextPointF.Y. It is tested against pMousePoint rather than the x and y
            // arguments.
            SizeF sf = new SizeF(124, 15);
            Rectangle rect = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1,
                (int)sf.Width,
                (int)sf.Height);

            if (rect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Clears the band above the plot, then writes the title and one label per enabled line,
        /// each in that line's color, placed side by side from the left.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // When less than 10 pixels lie above the plot, only a 4.5-pixel strip is filled and no
            // text is drawn.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - .5), 4.5f);
                return;
            }
            else
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - .5), (float)_Y - 1);
            }

            Font wft;

            // The font size is (text size - 1)×4/3 pixels. Size 17 gives about 21.33 px in bold;
            // size 13 gives 16 px in regular.
            if (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize == 17)
            {
                wft = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * (4f / 3), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                wft = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * (4f / 3), GraphicsUnit.Pixel);
            }

            // Without the cross line, the labels show the values at m_ValidID. With it,
            // m_TechValue1..3 keep the values set elsewhere.
            if (!m_bIsShowCrossLine)
            {
                m_TechValue1 = ((RCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RCIData.ShortValueIndex];
                m_TechValue2 = ((RCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RCIData.MidValueIndex];
                m_TechValue3 = ((RCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RCIData.LongValueIndex];
            }

            ResourceManager rm = new ResourceManager(typeof(HRSFX032000CSV));
            // Each resource text gets "):" appended. Entries 1..3 are then used as format strings
            // that receive the period and the value.
            String[] parameterTxt = { rm.GetString("RCIPARA", m_CultureInfo) + "):", rm.GetString("RCIshortPARA", m_CultureInfo) + "):", rm.GetString("RCImidPARA", m_CultureInfo) + "):", rm.GetString("RCIlongPARA", m_CultureInfo) + "):" };

            if (_setting != null)
            {
                #region // =================== using array ===================

                // The title goes at the top left, with an underline 5 pixels shorter than the
                // measured text, just under the header text position.
                _Gd.DrawString(parameterTxt[0], wft, new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, 0);

                SizeF sf = _Gd.MeasureString(parameterTxt[0], wft); ;

                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)),
                    0, (int)m_HeaderTextPointF.Y + sf.Height - 2,
                    sf.Width - 5, (int)m_HeaderTextPointF.Y + sf.Height - 2);

                float _Start = sf.Width;
                ArrayList _toggles = _setting.m_arrToggles;
                ArrayList _colors = _setting.m_arrColors;
                // Only the first three toggle and color entries are read, one per line. A line
                // that is toggled off takes no horizontal space.
                for (int i = 0; i < 3; i++)
                {
                    Pen p = new Pen(new SolidBrush((Color)_colors[i]));
                    if ((Boolean)_toggles[i])
                    {
                        string strRCI = "";
                        switch (i)
                        {
                            case 0:
                                // Values use "#,0.000", so 1234.5 shows as "1,234.500". A NaN
                                // value shows as "---".
                                strRCI = string.Format(parameterTxt[i + 1], _shortTerm, (Double.IsNaN(m_TechValue1) ? "---" : m_TechValue1.ToString("#,0.000")));
                                _Gd.DrawString(strRCI, wft, new SolidBrush(p.Color), _Start, 0);
                                sf = _Gd.MeasureString(strRCI, wft);
                                _Start += sf.Width;
                                break;
                            case 1:
                                strRCI = string.Format(parameterTxt[i + 1], _midTerm, (Double.IsNaN(m_TechValue2) ? "---" : m_TechValue2.ToString("#,0.000")));
                                _Gd.DrawString(strRCI, wft, new SolidBrush(p.Color), _Start, 0);
                                sf = _Gd.MeasureString(strRCI, wft);
                                _Start += sf.Width;
                                break;
                            case 2:
                                strRCI = string.Format(parameterTxt[i + 1], _longTerm, (Double.IsNaN(m_TechValue3) ? "---" : m_TechValue3.ToString("#,0.000")));
                                _Gd.DrawString(strRCI, wft, new SolidBrush(p.Color), _Start, 0);
                                sf = _Gd.MeasureString(strRCI, wft);
                                _Start += sf.Width;
                                break;
                            default:
                                break;
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Draws each point array as a polyline. With no setting, the three lines use fixed red,
        /// yellow and green 1-pixel pens; otherwise only toggled-on lines are drawn, with their
        /// configured color, style and width.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            if (_setting == null)
            {
                Color[] _colors = new Color[] { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // In this branch the points go straight to DrawLines, NaN entries included.
                    _Gd.DrawLines(new Pen(new SolidBrush(_colors[i])), (PointF[])_arrayPoints[i]);
                }
            }
            else
            {
                #region // =================== using array ===================

                ArrayList _toggles = _setting.m_arrToggles;
                ArrayList _colors = _setting.m_arrColors;
                ArrayList _style = _setting.m_arrLineStyle;
                ArrayList _width = _setting.m_arrLineWidth;

                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // A new Pen from a brush starts 1 pixel wide and solid, which is what a style
                    // outside 0..5 keeps.
                    Pen pen = new Pen(new SolidBrush(Color.Black));
                    if ((Boolean)_toggles[i])
                    {
                        PointF[] _points = (PointF[])_arrayPoints[i];
                        pen.Color = (Color)_colors[i];
                        // Styles 0, 1 and 2 are solid, dash and dash-dot at the configured width.
                        // Styles 3, 4 and 5 are the same three patterns at a fixed width of 2.
                        switch ((Int32)_style[i])
                        {
                            case 0:
                                pen.Width = (Int32)_width[i];
                                break;
                            case 1:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (Int32)_width[i];
                                break;
                            case 2:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (Int32)_width[i];
                                break;
                            case 3:
                                pen.Width = 2;
                                break;
                            case 4:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;
                            case 5:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                            default:
                                break;
                        }
                        this.drawLineWithoutNaNValue(_Gd, pen, _points);
                    }
                }

                #endregion
            }
        }
    }
    /// <summary>
    /// ROC情報
    /// </summary>
    class ROCData : cChartCalcData
    {

        /// <summary>
        /// Allocates all MaxRangeValue slots, enough for every index constant below, which run up
        /// to 14.
        /// </summary>
        public ROCData()
        {
            m_arrValue = new double[MaxRangeValue];
        }

        /// <summary>
        /// 表示中の値の最小値と最大値を獲得する
        /// </summary>
        /// <returns>配列の添字0では最小値、1では最大値</returns>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Gathers the three line values of this one record. Only lines whose toggle is on take
            // part in the range.
            double[] _vals = new double[3] { m_arrValue[ShortPointsIndex],
                m_arrValue[MidPointsIndex],
                m_arrValue[LongPointsIndex] };

            // The range starts as NaN and is set only from lines whose toggle is on.
            double _minValue = Double.NaN, _maxValue = Double.NaN;
            ArrayList _toggles = chartSettings.m_arrToggles;
            for (int i = 0; i < _vals.Length; i++)
            {
                if ((Boolean)_toggles[i])
                {
                    // A NaN value is never stored once a number is present, because comparisons
                    // with NaN are false. Example: toggles on, off, on with values 40, 90, -20
                    // give min -20 and max 40. If no line is enabled, both stay NaN.
                    if (Double.IsNaN(_minValue) || _minValue > _vals[i])
                    {
                        _minValue = _vals[i];
                    }
                    if (Double.IsNaN(_maxValue) || _maxValue < _vals[i])
                    {
                        _maxValue = _vals[i];
                    }
                }
            }

            return new double[2] { _minValue, _maxValue };
        }

        /// <summary>
        /// These static initializers run in textual order, so each index is one past the one above
        /// it. Moving a line above the field it reads would leave that field at 0 when it is read.
        /// </summary>
        public static int MaxRangeValue = 15;
        /// <summary>
        /// Starting at -1 puts BidOpenIndex at 0. The chain then gives AverageCloseIndex 11 and
        /// Short, Mid and Long points 12, 13 and 14.
        /// </summary>
        public static int DateTimeIndex = -1;
        public static int BidOpenIndex = DateTimeIndex + 1;
        public static int BidHightIndex = BidOpenIndex + 1;
        public static int BidLowIndex = BidHightIndex + 1;
        public static int BidCloseIndex = BidLowIndex + 1;
        public static int AskOpenIndex = BidCloseIndex + 1;
        public static int AskHightIndex = AskOpenIndex + 1;
        public static int AskLowIndex = AskHightIndex + 1;
        public static int AskCloseIndex = AskLowIndex + 1;
        public static int AverageOpenIndex = AskCloseIndex + 1;
        public static int AverageHightIndex = AverageOpenIndex + 1;
        public static int AverageLowIndex = AverageHightIndex + 1;
        public static int AverageCloseIndex = AverageLowIndex + 1;
        public static int ShortPointsIndex = AverageCloseIndex + 1;
        public static int MidPointsIndex = ShortPointsIndex + 1;
        public static int LongPointsIndex = MidPointsIndex + 1;
    }
}
