/*
 * Computes Williams %R for three look-back periods over the source bars and draws them as three
 * lines, with a header showing each period and its current value. Calc reads the periods from the
 * setting's first three parameters, runs calcWilliam once per period, and stores a WilliamsRData
 * per bar holding the copied bid, ask and average prices plus the three results. DrawOn reads the
 * rows Calc put in m_arrChartCalcData, maps a window of them to pixel points, draws the time grid,
 * then hands the points to drawLines and drawHeaderText. OnMouseMove sets isOnHeaderMouseMove when
 * the pointer is over the header title.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Penguin.AppCode.Chart
{
    public class WilliamsRCalc : cChartCalc
    {
        /// <summary>
        /// Look-back periods in bars for the three lines, used as they are when no setting is
        /// supplied and shown in the header text; they are truncated to int when passed to
        /// calcWilliam.
        /// </summary>
        double _shortTerm = 9;
        double _midTerm = 3;
        double _longTerm = 3;
        #region コンストラクタ

        public WilliamsRCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, String _strCurrencyPairIndex, String _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            // m_Setting is assigned here only when a setting is given, while the technical-chart
            // flag is set in every case.
            if (_Setting != null)
            {
                m_Setting = _Setting;
            }

            m_bIsTechChart = true;
        }
        #endregion

        #region 計算

        /// <summary>
        /// 計算
        /// </summary>
        /// <returns>計算できるの場合スクルーを傳給。</returns>
        public override bool Calc()
        {
            // Each parameter is unboxed straight to double, so the first three entries of
            // m_arrParams must be boxed doubles or the cast throws InvalidCastException.
            if (m_Setting != null)
            {
                _shortTerm = (double)m_Setting.m_arrParams[0];
                _midTerm = (double)m_Setting.m_arrParams[1];
                _longTerm = (double)m_Setting.m_arrParams[2];
            }

            // With no source bars, m_arrChartCalcData is left as it was; the method returns true
            // in every case.
            if (m_arrOrgData.Count > 0)
            {
                // Each array has one slot per source bar, so index i of every result belongs to
                // bar i in the loop below.
                double[] myBBShortValue = calcWilliam((int)this._shortTerm, 0, m_arrOrgData.Count);
                double[] myBBMidValue = calcWilliam((int)this._midTerm, 0, m_arrOrgData.Count);
                double[] myBBLongValue = calcWilliam((int)this._longTerm, 0, m_arrOrgData.Count);

                m_arrChartCalcData = new ArrayList();
                for (int i = 0; i < m_arrOrgData.Count; i++)
                {
                    cChartData theData = (cChartData)m_arrOrgData[i];

                    WilliamsRData theChartData = new WilliamsRData();
                    theChartData.m_Date = theData.m_Date;
                    // The twelve price fields are copied by the same offsets on both sides, so
                    // source and result rows must share the WilliamsRData layout.
                    theChartData.m_arrValue[WilliamsRData.BidOpenIndex] = theData.m_arrValue[WilliamsRData.BidOpenIndex];
                    theChartData.m_arrValue[WilliamsRData.BidHightIndex] = theData.m_arrValue[WilliamsRData.BidHightIndex];
                    theChartData.m_arrValue[WilliamsRData.BidLowIndex] = theData.m_arrValue[WilliamsRData.BidLowIndex];
                    theChartData.m_arrValue[WilliamsRData.BidCloseIndex] = theData.m_arrValue[WilliamsRData.BidCloseIndex];

                    theChartData.m_arrValue[WilliamsRData.AskOpenIndex] = theData.m_arrValue[WilliamsRData.AskOpenIndex];
                    theChartData.m_arrValue[WilliamsRData.AskHightIndex] = theData.m_arrValue[WilliamsRData.AskHightIndex];
                    theChartData.m_arrValue[WilliamsRData.AskLowIndex] = theData.m_arrValue[WilliamsRData.AskLowIndex];
                    theChartData.m_arrValue[WilliamsRData.AskCloseIndex] = theData.m_arrValue[WilliamsRData.AskCloseIndex];

                    theChartData.m_arrValue[WilliamsRData.AverageOpenIndex] = theData.m_arrValue[WilliamsRData.AverageOpenIndex];
                    theChartData.m_arrValue[WilliamsRData.AverageHightIndex] = theData.m_arrValue[WilliamsRData.AverageHightIndex];
                    theChartData.m_arrValue[WilliamsRData.AverageLowIndex] = theData.m_arrValue[WilliamsRData.AverageLowIndex];
                    theChartData.m_arrValue[WilliamsRData.AverageCloseIndex] = theData.m_arrValue[WilliamsRData.AverageCloseIndex];

                    theChartData.m_arrValue[WilliamsRData.ShortValueIndex] = myBBShortValue[i];
                    theChartData.m_arrValue[WilliamsRData.MidValueIndex] = myBBMidValue[i];
                    theChartData.m_arrValue[WilliamsRData.LongValueIndex] = myBBLongValue[i];

                    this.m_arrChartCalcData.Add(theChartData);
                }
            }
            return true;
        }

        /// <summary>
        /// 配列の最小
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private double minOfArray(double[] arr, int count)
        {
            // The minimum is seeded with arr[0] and only the first count entries are scanned; NaN
            // entries, such as slots for null bars, are passed over. For {3, 1, 2} with count 3
            // the result is 1.
            double min = arr[0];
            for (int i = 0; i < count; i++)
            {
                if (double.IsNaN(arr[i])) continue;
                if (arr[i] <= min)
                {
                    min = arr[i];
                }
            }
            return min;
        }

        /// <summary>
        /// 配列の最大
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private double maxOfArray(double[] arr, int count)
        {
            // Mirrors minOfArray: seeded with arr[0], scans the first count entries, skips NaN and
            // keeps the largest; ties take the later entry, which leaves the value unchanged.
            double max = arr[0];
            for (int i = 0; i < count; i++)
            {
                if (double.IsNaN(arr[i])) continue;
                if (arr[i] >= max)
                {
                    max = arr[i];
                }
            }
            return max;
        }

        /// <summary>
        /// ウィリアムスR値を計算する
        /// </summary>
        /// <param name="period"></param>
        /// <param name="start"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private double[] calcWilliam(int period, int start, int count)
        {
            // The window for result i runs forward over bars i+start to i+start+period-1, and the
            // result is (highest average high - average close of bar i) * 100 / (highest -
            // lowest). With 10 bars and period 9, only i = 0 and i = 1 get values; from i = 2 on
            // the window would pass the end, so the rest are NaN.
            int i;
            double[] wpr = new double[m_arrOrgData.Count];
            // Scratch buffers reused for every window; only their first period slots are filled
            // and read on each pass.
            double[] lowArray = new double[m_arrOrgData.Count];
            double[] hightArray = new double[m_arrOrgData.Count];
            for (i = 0; i < count; i++)
            {
                // Once one window overruns the data every later one does too, so the remaining
                // slots are set to NaN in one sweep and the outer loop ends; a period larger than
                // the bar count makes the whole result NaN.
                if (i + start + period > m_arrOrgData.Count)
                {
                    for (; i < count; i++)
                    {
                        wpr[i] = double.NaN;
                    }
                    break;
                }
                // A missing bar at the window start has no close to measure, so its result is NaN.
                if (m_arrOrgData[i + start] == null)
                {
                    wpr[i] = double.NaN;
                    continue;
                }
                for (int j = i + start; j < i + start + period; j++)
                {
                    cChartData theData = (cChartData)m_arrOrgData[j];
                    // Null bars inside the window become NaN slots, which minOfArray and
                    // maxOfArray skip.
                    if (theData == null)
                    {
                        lowArray[j - i - start] = double.NaN;
                        hightArray[j - i - start] = double.NaN;
                    }
                    else
                    {
                        lowArray[j - i - start] = theData.m_arrValue[WilliamsRData.AverageLowIndex];
                        hightArray[j - i - start] = theData.m_arrValue[WilliamsRData.AverageHightIndex];
                    }
                }
                double min = minOfArray(lowArray, period);
                double max = maxOfArray(hightArray, period);
                cChartData data = (cChartData)m_arrOrgData[i + start];
                // Values run from 0 when the close equals the window high to 100 when it equals
                // the window low; high 110, low 100, close 104 gives (110-104)*100/10 = 60. A flat
                // window with max equal to min divides by zero in double arithmetic and yields NaN
                // or infinity rather than throwing.
                wpr[i] = (max - data.m_arrValue[WilliamsRData.AverageCloseIndex]) * 100 / (max - min);
            }
            return wpr;
        }
        #endregion


        #region 描画
        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="_Gd">描画用object。</param>
        /// <param name="_Width">描画エリアの横幅。</param>
        /// <param name="_Height">描画エリアの高さ。</param>
        /// <param name="_X">描画エリアのＸ座標。</param>
        /// <param name="_Y">描画エリアのＹ座標。</param>
        /// <param name="_min">最小値。</param>
        /// <param name="_max">最大値。</param>
        /// <param name="_iStart">描画の開始。</param>
        /// <param name="_iNum">描画の範囲。</param>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _min, double _max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // This branch handles a visible range that runs past the last computed row: only rows
            // from _iStart up to the last row are plotted, and the higher point slots keep their
            // NaN fill.
            if (_iStart + _iNum > m_arrChartCalcData.Count)
            {
                // The min and max over this index range set the vertical scale shared by all three
                // lines and the time grid.
                double[] arrSpace = GetValueMinMax(_iStart, m_arrChartCalcData.Count + _iStart - 1);
                double lineWidth = _Width / _iNum;
                int i = m_arrChartCalcData.Count - 1;
                PointF[] arrP1 = new PointF[_iNum];
                PointF[] arrP2 = new PointF[_iNum];
                PointF[] arrP3 = new PointF[_iNum];
                // The NaN pre-fill matters here because the loop below only reaches slots 0 to
                // Count-1-_iStart.
                for (int k = 0; k < _iNum; k++) { arrP1[k] = arrP2[k] = arrP3[k] = new PointF(float.NaN, float.NaN); }
                // The walk starts at the highest row and the leftmost column, moving one column
                // right per row down. Example: _iStart 0, _iNum 5, 3 rows: row 2 goes to slot 2 at
                // x = X + w/2, row 0 to slot 0 at X + 2.5w, and slots 3 and 4 stay NaN.
                double x = _X + lineWidth / 2 ;
                int j = i - _iStart;
                while (i >= _iStart)
                {
                    WilliamsRData RVIData = (WilliamsRData)m_arrChartCalcData[i];
                    if (RVIData != null)
                    {
                        // Each value is mapped to a y offset within _Height using the range in
                        // arrSpace, and _Y shifts it into the panel.
                        double y1 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.ShortValueIndex], false);
                        double y2 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.MidValueIndex], false);
                        double y3 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.LongValueIndex], false);
                        PointF theP1 = new PointF((float)x, (float)y1);
                        PointF theP2 = new PointF((float)x, (float)y2);
                        PointF theP3 = new PointF((float)x, (float)y3);
                        arrP1[j] = theP1;
                        arrP2[j] = theP2;
                        arrP3[j] = theP3;
                    }
                    else
                    {
                        arrP1[j] = new PointF(float.NaN, float.NaN);
                        arrP2[j] = new PointF(float.NaN, float.NaN);
                        arrP3[j] = new PointF(float.NaN, float.NaN);
                    }
                    x += lineWidth;
                    i--;
                    j--;
                }

                //横軸の日付
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, arrSpace[0], arrSpace[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                // The order short, mid, long must match the toggle, colour, style and width lists
                // read by drawLines and drawHeaderText.
                ArrayList arrayPoints = new ArrayList();
                arrayPoints.Add(arrP1);
                arrayPoints.Add(arrP2);
                arrayPoints.Add(arrP3);

                drawLines(_Gd, this.m_Setting, arrayPoints);

                drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // Here the whole window lies inside the data, so every slot from _iNum-1 down to 0
                // is assigned and no NaN pre-fill is needed; the rest mirrors the branch above.
                double[] arrSpace = GetValueMinMax(_iStart, _iStart + _iNum - 1);
                double lineWidth = _Width / _iNum;
                int i = _iStart + _iNum - 1;
                PointF[] arrP1 = new PointF[_iNum];
                PointF[] arrP2 = new PointF[_iNum];
                PointF[] arrP3 = new PointF[_iNum];
                double x = _X + lineWidth / 2;
                // This simplifies to _iNum - 1, the last slot, paired with row _iStart + _iNum - 1
                // at the leftmost x.
                int j = _iStart + _iNum - 1 - _iStart;
                while (i >= _iStart)
                {
                    WilliamsRData RVIData = (WilliamsRData)m_arrChartCalcData[i];
                    if (RVIData != null)
                    {
                        double y1 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.ShortValueIndex], false);
                        double y2 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.MidValueIndex], false);
                        double y3 = _Y + xutil.MapValueToY(arrSpace[0], arrSpace[1], _Height, RVIData.m_arrValue[WilliamsRData.LongValueIndex], false);
                        PointF theP1 = new PointF((float)x, (float)y1);
                        PointF theP2 = new PointF((float)x, (float)y2);
                        PointF theP3 = new PointF((float)x, (float)y3);
                        arrP1[j] = theP1;
                        arrP2[j] = theP2;
                        arrP3[j] = theP3;
                    }
                    else
                    {
                        arrP1[j] = new PointF(float.NaN, float.NaN);
                        arrP2[j] = new PointF(float.NaN, float.NaN);
                        arrP3[j] = new PointF(float.NaN, float.NaN);
                    }


                    x += lineWidth;
                    i--;
                    j--;
                }

                //横軸の日付
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, arrSpace[0], arrSpace[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                ArrayList arrayPoints = new ArrayList();
                arrayPoints.Add(arrP1);
                arrayPoints.Add(arrP2);
                arrayPoints.Add(arrP3);

                drawLines(_Gd, this.m_Setting, arrayPoints);

                drawHeaderText(_Gd, m_Setting, arrayPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
        }

        /// <summary>
        /// After the base handler runs, the title is treated as a 93 by 15 pixel box at the left
        /// edge starting one pixel below m_HeaderTextPointF.Y, and the flag is set only when
        /// pMousePoint falls inside it.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            // Cleared first so the flag reflects only the current pointer position.
            isOnHeaderMouseMove = false;
            Font headerTextFont;

            // Element 30 of m_arrSetting must be a cChartDetailSetting. The pixel size is (text
            // size - 1) * 72/54, so size 17 gives 16 * 1.333, about 21.3 px, and only that size is
            // bold.
            if (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize == 17)
            {
                headerTextFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize - 1) * (72 / 54F), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                headerTextFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize - 1) * (72 / 54F), GraphicsUnit.Pixel);
            }
            ResourceManager _rm = new ResourceManager(typeof(Languages.HRSFX032000CSV));
            string[] _strHeaderText = { 
                _rm.GetString("HRSFX032000_072", this.m_CultureInfo) + "({0})" , 
            };
            SizeF mySize = new SizeF(3 * 30 + 3, 15);
            Rectangle rect = new Rectangle(0, (int)this.m_HeaderTextPointF.Y + 1, (int)mySize.Width, (int)mySize.Height);
            if (rect.Contains(new Point((int)this.pMousePoint.X, (int)this.pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Fills the strip above the plot with the detail background, then writes the title with an
        /// underline and, for each switched-on line, its period and value in that line's colour,
        /// laid out left to right.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // With less than 10 pixels above the plot there is no room for text, so only a
            // 4.5-pixel background strip is painted and nothing is written.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - 0.5),(float)(4.5));
                return;
            }
            _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - 0.5), (float)_Y - 1);
            Font headerTextFont;
            // Same font rule as in OnMouseMove.
            if (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize == 17)
            {
                headerTextFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize - 1) * (72 / 54F), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                headerTextFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextSize - 1) * (72 / 54F), GraphicsUnit.Pixel);
            }
            

            // Without the cross line the values come from row m_ValidID; with it, the m_TechValue
            // fields keep whatever they currently hold.
            if (!m_bIsShowCrossLine)
            {
                this.m_TechValue1 = ((WilliamsRData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[WilliamsRData.ShortValueIndex];
                this.m_TechValue2 = ((WilliamsRData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[WilliamsRData.MidValueIndex];
                this.m_TechValue3 = ((WilliamsRData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[WilliamsRData.LongValueIndex];
            }
            ResourceManager _rm = new ResourceManager(typeof(Languages.HRSFX032000CSV));
            // Entry 0 is the title; entries 1 to 3 are format strings filled below with the period
            // and the value text for the short, mid and long lines in turn.
            string[] _strHeaderText = { 
                    _rm.GetString("HRSFX032000_073", this.m_CultureInfo) + "(%R)" ,
                    _rm.GetString("HRSFX032000_074", this.m_CultureInfo) + "(%):" ,
                    _rm.GetString("HRSFX032000_075", this.m_CultureInfo) + "(%):" ,
                    _rm.GetString("HRSFX032000_076", this.m_CultureInfo) + "(%):" 
            };


            // With no setting nothing is written, though the background has already been filled.
            if (_setting != null)
            {
                _Gd.DrawString(_strHeaderText[0], headerTextFont, new SolidBrush(((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextColor), 0, 0);
                SizeF strSize = _Gd.MeasureString(_strHeaderText[0], headerTextFont);
                // The underline sits 2 pixels above the bottom of the title text and stops 5
                // pixels short of its width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)(this.m_arrSetting[30])).DisplayTechnicalTextColor)), 0, (int)this.m_HeaderTextPointF.Y + strSize.Height - 2, strSize.Width - 5, (int)this.m_HeaderTextPointF.Y + strSize.Height - 2);
                ArrayList arrToggles = _setting.m_arrToggles;
                ArrayList arrColors = _setting.m_arrColors;
                float width = strSize.Width;
                // width accumulates measured string widths, so each shown entry starts where the
                // previous one ended and a switched-off line takes no space.
                for (int i = 0; i < 3; i++)
                {
                    string _strHeaderData = "";
                    Pen toggleLine = new Pen(new SolidBrush((Color)arrColors[i]));
                    if ((bool)arrToggles[i] == true)
                    {
                        switch (i)
                        {
                            // Values are shown with two decimals, and NaN, as for bars near the
                            // end of the data without a full window, shows as "-".
                            case 0: _strHeaderData = String.Format(_strHeaderText[i + 1], _shortTerm, (!double.IsNaN(this.m_TechValue1) ? this.m_TechValue1.ToString("F2") : "-"));
                                _Gd.DrawString(_strHeaderData, headerTextFont, new SolidBrush(toggleLine.Color), width, 0);
                                strSize = _Gd.MeasureString(_strHeaderData, headerTextFont);
                                width += strSize.Width;
                                break;
                            case 1: _strHeaderData = String.Format(_strHeaderText[i + 1], _midTerm, (!double.IsNaN(this.m_TechValue2) ? this.m_TechValue2.ToString("F2") : "-"));
                                _Gd.DrawString(_strHeaderData, headerTextFont, new SolidBrush(toggleLine.Color), width, 0);
                                strSize = _Gd.MeasureString(_strHeaderData, headerTextFont);
                                width += strSize.Width;
                                break;
                            case 2: _strHeaderData = String.Format(_strHeaderText[i + 1], _longTerm, (!double.IsNaN(this.m_TechValue3) ? this.m_TechValue3.ToString("F2") : "-"));
                                _Gd.DrawString(_strHeaderData, headerTextFont, new SolidBrush(toggleLine.Color), width, 0);
                                strSize = _Gd.MeasureString(_strHeaderData, headerTextFont);
                                width += strSize.Width;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ライン描画
        /// </summary>
        /// <param name="_Gd">描画用object。</param>
        /// <param name="_setting">チャート設定。</param>
        /// <param name="_arrayPoints">ウィリアムスRポイント。</param>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            //デフォールト設定なら、標準設定 
            if (_setting == null)
            {
                // Fallback colours for the short, mid and long lines; NaN points are skipped as in
                // the configured path.
                Color[] arrColors = { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    drawLineWithoutNaNValue(_Gd, new Pen(new SolidBrush(arrColors[i])), (PointF[])_arrayPoints[i]);
                }
            }
            else
            {
                // Only switched-on lines are drawn; the four lists are indexed per line and need
                // at least as many entries as there are point arrays.
                ArrayList arrToggles = _setting.m_arrToggles;
                ArrayList arrColors = _setting.m_arrColors;
                ArrayList arrLineStyle = _setting.m_arrLineStyle;
                ArrayList arrLineWidth = _setting.m_arrLineWidth;
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // Starts as a solid 1-pixel pen; the colour is replaced below, and a style
                    // value matching no case keeps the solid 1-pixel line.
                    Pen theLine = new Pen(new SolidBrush(Color.Black));

                    if ((bool)arrToggles[i] == true)
                    {
                        PointF[] myPoints = (PointF[])_arrayPoints[i];
                        theLine.Color = (Color)arrColors[i];
                        // The plain styles take the configured width, the THICK variants force
                        // width 2, and DOTTED is rendered as dash-dot.
                        switch ((int)arrLineStyle[i])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL: theLine.Width = (int)arrLineWidth[i];
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH: theLine.DashStyle = DashStyle.Dash;
                                theLine.Width = (int)arrLineWidth[i];
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED: theLine.DashStyle = DashStyle.DashDot;
                                theLine.Width = (int)arrLineWidth[i];
                                break;
                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK: 
                                theLine.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DASH_THICK: theLine.DashStyle = DashStyle.Dash;
                                theLine.Width = 2;
                                break;
                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK: theLine.DashStyle = DashStyle.DashDot;
                                theLine.Width = 2;
                                break;
                        }
                        drawLineWithoutNaNValue(_Gd, theLine, myPoints);
                    }
                }
            }
        }
        #endregion


    }
}
