/*
 * Computes a three-line indicator over a bar series and draws it in a technical sub-chart. Calc
 * reads three periods from the setting. It runs calcROD once per period over the whole of
 * m_arrOrgData and stores one RODData per bar in m_arrChartCalcData, keeping the same indices and
 * nulls as the source. DrawOn turns the visible slice of those rows into three point arrays in
 * short, mid, long order. drawLines and drawHeaderText both match those arrays by position against
 * the setting's toggle and colour lists. Calc has to run before DrawOn or drawHeaderText, since
 * both read m_arrChartCalcData.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Resources;

namespace Penguin.AppCode.Chart
{
    public class RODCalc : cChartCalc
    {
        private const int InitMax = 0;
        private const int InitMin = 10000000;

        /// <summary>
        /// Default periods for the three lines, used when no setting is supplied; Calc overwrites
        /// them from the setting, and drawHeaderText prints them next to each value.
        /// </summary>
        private double _shortTerm = 5;
        private double _midTerm = 13;
        private double _longTerm = 21;

        /// <summary>
        /// Forwards everything to the base, then keeps the setting and flags this chart as a
        /// technical chart; a null _Setting leaves m_Setting as the base left it.
        /// </summary>
        public RODCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval) : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            if (_Setting != null)
                this.m_Setting = _Setting;
            this.m_bIsTechChart = true;
        }

        public override bool Calc()
        {
            //calc indicator defaults

            if (this.m_Setting != null)
            {
                // The parameters are unboxed straight to double, so each of the first three
                // m_arrParams entries must hold a boxed double or the cast throws.
                this._shortTerm = (double)this.m_Setting.m_arrParams[0];
                this._midTerm = (double)this.m_Setting.m_arrParams[1];
                this._longTerm = (double)this.m_Setting.m_arrParams[2];
            }

            // Each period is truncated to int here, so 13.9 becomes 13. Every call covers the full
            // series, so each result array has one slot per entry of m_arrOrgData.
            double[] arrAveragePrice = this.calcROD(0, this.m_arrOrgData.Count, (int)this._shortTerm);
            double[] arrAveragePrice1 = this.calcROD(0, this.m_arrOrgData.Count, (int)this._midTerm);
            double[] arrAveragePrice2 = this.calcROD(0, this.m_arrOrgData.Count, (int)this._longTerm);
            
            //create ArrayList for new Data
            this.m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < this.m_arrOrgData.Count; i++)
            {
                RODData cd = new RODData();
                cChartData sd = (cChartData)this.m_arrOrgData[i];
                // A null bar stays a null entry in the output, so indices in m_arrChartCalcData
                // keep matching m_arrOrgData and the three result arrays; DrawOn turns such
                // entries into NaN points.
                if (sd == null)
                {
                    this.m_arrChartCalcData.Add(null);
                    continue;
                }

                cd.m_Date = sd.m_Date;

                // The twelve price slots are read from the source with RODData's index constants,
                // so the source rows must use the same slot positions.
                cd.m_arrValue[RODData.BidOpenIndex] = sd.m_arrValue[RODData.BidOpenIndex];
                cd.m_arrValue[RODData.BidHightIndex] = sd.m_arrValue[RODData.BidHightIndex];
                cd.m_arrValue[RODData.BidLowIndex] = sd.m_arrValue[RODData.BidLowIndex];
                cd.m_arrValue[RODData.BidCloseIndex] = sd.m_arrValue[RODData.BidCloseIndex];
                cd.m_arrValue[RODData.AskOpenIndex] = sd.m_arrValue[RODData.AskOpenIndex];
                cd.m_arrValue[RODData.AskHightIndex] = sd.m_arrValue[RODData.AskHightIndex];
                cd.m_arrValue[RODData.AskLowIndex] = sd.m_arrValue[RODData.AskLowIndex];
                cd.m_arrValue[RODData.AskCloseIndex] = sd.m_arrValue[RODData.AskCloseIndex];
                cd.m_arrValue[RODData.AverageOpenIndex] = sd.m_arrValue[RODData.AverageOpenIndex];
                cd.m_arrValue[RODData.AverageHightIndex] = sd.m_arrValue[RODData.AverageHightIndex];
                cd.m_arrValue[RODData.AverageLowIndex] = sd.m_arrValue[RODData.AverageLowIndex];
                cd.m_arrValue[RODData.AverageCloseIndex] = sd.m_arrValue[RODData.AverageCloseIndex];

                // Slot i of each result array belongs to bar i; a bar whose window runs past the
                // end of the data gets NaN here.
                cd.m_arrValue[RODData.ShortValueIndex] = arrAveragePrice[i];
                cd.m_arrValue[RODData.MidValueIndex] = arrAveragePrice1[i];
                cd.m_arrValue[RODData.LongValueIndex] = arrAveragePrice2[i];

                this.m_arrChartCalcData.Add(cd);
            }

            return true;
        }

        /// <summary>
        /// For each of count bars from start, returns the ratio of that bar's average close to the
        /// mean average close of a window made of that bar and the value - 1 bars after it, rounded
        /// to 4 places. Bars before the first non-null entry, and bars whose window would pass the
        /// end of m_arrOrgData, are NaN.
        /// </summary>
        private double[] calcROD(int start, int count, int value)
        {
            double[] res = new double[count];
            int max = InitMax;
            int min = InitMin;
            int i;

            // Leading nulls get NaN and are skipped; i is left at the first non-null bar, so the
            // next loop starts there.
            for (i = start; i < (start + count); i++)
            {
                if (this.m_arrOrgData[i] != null)
                    break;

                res[i - start] = Double.NaN;
            }

            for (; i < (start + count); i++)
            {
                double sum = 0.0;
                // The window runs forward from i, so once i + value passes the data count no later
                // bar can fill it either; all remaining slots are set to NaN and the loop ends.
                // With 10 bars and value 5, bars 0 to 5 get values and bars 6 to 9 are NaN.
                if ((i + value) > this.m_arrOrgData.Count)
                {
                    for (; i < (start + count); i++)
                    {
                        res[i - start] = Double.NaN;
                    }
                    break;
                }
                else
                {
                    for (int j = 0; j < value; j++)
                    {
                        sum += ((cChartData)this.m_arrOrgData[i + j]).m_arrValue[RODData.AverageCloseIndex];
                    }
                }
                res[i - start] = ((double)(sum / value));

                // 1 + (close - mean) / mean equals close / mean. For value 3 with closes 100, 110
                // and 120 starting at i, the mean is 110 and the result is 1 - 10/110, which the
                // next line rounds to 0.9091.
                res[i - start] = 1 + (((cChartData)this.m_arrOrgData[i]).m_arrValue[RODData.AverageCloseIndex] - res[i - start]) / res[i - start];
                res[i - start] = Math.Round(res[i - start], 4);

                max = max > (int)res[i - start] ? max : (int)res[i - start];
                min = min < (int)res[i - start] ? min : (int)res[i - start];
            }

            return res;
        }
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // When the whole visible window lies inside the data, every slot from _iStart to
            // _iStart + _iNum - 1 is filled from its row; otherwise the else branch pads the slots
            // the data cannot reach with NaN.
            if (_iStart + _iNum <= this.m_arrChartCalcData.Count)
            {
                Color TechLineColor = Color.FromArgb(128, Color.Gray);
                double[] values = GetValueMinMax(_iStart, _iNum + _iStart - 1);

                // Each bar gets an equal horizontal step, and its point sits at the middle of that
                // step.
                double dx = (double)_Width / _iNum;

                int num = _iStart + _iNum - 1;
                PointF[] arrPointActiveStoshs = new PointF[_iNum];
                PointF[] arrPointActiveStoshs1 = new PointF[_iNum];
                PointF[] arrPointActiveStoshs2 = new PointF[_iNum];

                double curDate = _X + dx / 2;

                // num walks from the last visible row down to _iStart, while asdf walks the array
                // slot down from _iNum - 1 and curDate moves right. So the highest row index lands
                // at the left and slot 0 (row _iStart) at the right. With _X 0, _Width 300,
                // _iStart 10 and _iNum 3, dx is 100: row 12 goes to slot 2 at x 50, row 11 to slot
                // 1 at x 150, and row 10 to slot 0 at x 250.
                int asdf = num - _iStart;
                while (num >= _iStart)
                {
                    RODData cd = (RODData)this.m_arrChartCalcData[num];

                    if (cd != null)
                    {
                        // All three lines are mapped with the same pair from GetValueMinMax, so
                        // they share one vertical scale, and each result is offset by the panel
                        // top _Y.
                        double y = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.ShortValueIndex], true);
                        double y1 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.MidValueIndex], true);
                        double y2 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.LongValueIndex], true);

                        PointF hPoint = new PointF((float)curDate, (float)y);
                        PointF hPoint1 = new PointF((float)curDate, (float)y1);
                        PointF hPoint2 = new PointF((float)curDate, (float)y2);

                        arrPointActiveStoshs[asdf] = hPoint;
                        arrPointActiveStoshs1[asdf] = hPoint1;
                        arrPointActiveStoshs2[asdf] = hPoint2;
                    }
                    else
                    {
                        // A null row becomes a NaN point in all three lines, which keeps slot
                        // positions aligned with rows.
                        arrPointActiveStoshs[asdf] = new PointF(float.NaN, float.NaN);
                        arrPointActiveStoshs1[asdf] = new PointF(float.NaN, float.NaN);
                        arrPointActiveStoshs2[asdf] = new PointF(float.NaN, float.NaN);
                    }

                    curDate += dx;
                    num--;
                    asdf--;
                }

                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, values[0], values[1], _iStart, _iNum, this.m_arrSetting, _DecimalEffectiveDigit, 4);

                // The arrays are added in short, mid, long order; drawLines and drawHeaderText use
                // this position to pick the matching toggle, colour, style and width.
                ArrayList arrayList = new ArrayList();
                arrayList.Add(arrPointActiveStoshs);
                arrayList.Add(arrPointActiveStoshs1);
                arrayList.Add(arrPointActiveStoshs2);

                this.drawLines(_Gd, this.m_Setting, arrayList);

                this.drawHeaderText(_Gd, this.m_Setting, arrayList, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // Here the data ends before the window does, so the scale range and the loop start
                // from the last existing row instead of _iStart + _iNum - 1.
                double[] values = GetValueMinMax(_iStart, this.m_arrChartCalcData.Count + _iStart - 1);

                double dx = (double)_Width / _iNum;

                int num = this.m_arrChartCalcData.Count - 1;
                PointF[] arrPointActiveStoshs = new PointF[_iNum];
                PointF[] arrPointActiveStoshs1 = new PointF[_iNum];
                PointF[] arrPointActiveStoshs2 = new PointF[_iNum];
                // Slots are prefilled with NaN so those the data cannot reach stay empty. With 5
                // rows, _iStart 0 and _iNum 8, slots 0 to 4 are filled and slots 5 to 7 stay NaN.
                for (int k = 0; k < _iNum; k++)
                {
                    arrPointActiveStoshs[k] = new PointF(float.NaN, float.NaN);
                    arrPointActiveStoshs1[k] = new PointF(float.NaN, float.NaN);
                    arrPointActiveStoshs2[k] = new PointF(float.NaN, float.NaN);
                }

                double curDate = _X + dx / 2;

                int asdf = num - _iStart;
                while (num >= _iStart)
                {
                    RODData cd = (RODData)this.m_arrChartCalcData[num];

                    if (cd != null)
                    {
                        double y = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.ShortValueIndex], true);
                        double y1 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.MidValueIndex], true);
                        double y2 = _Y + xutil.MapValueToY(values[0], values[1], _Height, cd.m_arrValue[RODData.LongValueIndex], true);

                        PointF hPoint = new PointF((float)curDate, (float)y);
                        PointF hPoint1 = new PointF((float)curDate, (float)y1);
                        PointF hPoint2 = new PointF((float)curDate, (float)y2);

                        arrPointActiveStoshs[asdf] = hPoint;
                        arrPointActiveStoshs1[asdf] = hPoint1;
                        arrPointActiveStoshs2[asdf] = hPoint2;
                    }
                    else
                    {
                        arrPointActiveStoshs[asdf] = new PointF(float.NaN, float.NaN);
                        arrPointActiveStoshs1[asdf] = new PointF(float.NaN, float.NaN);
                        arrPointActiveStoshs2[asdf] = new PointF(float.NaN, float.NaN);
                    }

                    curDate += dx;
                    num--;
                    asdf--;
                }

                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, values[0], values[1], _iStart, _iNum, this.m_arrSetting, _DecimalEffectiveDigit, 4);

                ArrayList arrayList1 = new ArrayList();
                arrayList1.Add(arrPointActiveStoshs);
                arrayList1.Add(arrPointActiveStoshs1);
                arrayList1.Add(arrPointActiveStoshs2);

                this.drawLines(_Gd, this.m_Setting, arrayList1);

                this.drawHeaderText(_Gd, this.m_Setting, arrayList1, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
        }

        /// <summary>
        /// Draws each point array with a pen built from the setting's per-line lists, matched by
        /// index; with no setting it falls back to fixed colours. The setting's toggle, colour,
        /// style and width lists need at least as many entries as there are arrays.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            if (_setting != null)
            {
                ArrayList arrayList = _setting.m_arrToggles;
                ArrayList arrayList1 = _setting.m_arrColors;
                ArrayList arrayList2 = _setting.m_arrLineStyle;
                ArrayList arrayList3 = _setting.m_arrLineWidth;
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // A new black pen is made for each line; it starts solid with the default
                    // width and is only restyled when its line is toggled on.
                    Pen pen = new Pen(new SolidBrush(System.Drawing.Color.Black));

                    if ((bool)arrayList[i])
                    {
                        PointF[] pos_arrPointActiveStoshs = (PointF[])_arrayPoints[i];
                        pen.Color = (System.Drawing.Color)arrayList1[i];
                        int num = (int)arrayList2[i];
                        // Styles 0 to 2 use the configured width with solid, dash and dash-dot
                        // patterns; styles 3 to 5 use the same patterns at a fixed width of 2. Any
                        // other value leaves the default solid pen.
                        switch (num)
                        {
                            case 0:
                                pen.Width = (float)((int)arrayList3[i]);
                                break;
                            case 1:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                pen.Width = (float)((int)arrayList3[i]);
                                break;
                            case 2:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = (float)((int)arrayList3[i]);
                                break;
                            case 3:
                                pen.Width = 2f;
                                break;
                            case 4:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                pen.Width = 2f;
                                break;
                            case 5:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = 2f;
                                break;

                        }
                        this.drawLineWithoutNaNValue(_Gd, pen, pos_arrPointActiveStoshs);
                    }
                }
            }
            else
            {
                // Without a setting, the lines are drawn in red, yellow and green by position, so
                // this path handles at most three arrays.
                Color[] arrColor = new Color[] { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    _Gd.DrawLines(new Pen(new SolidBrush(arrColor[i])), (PointF[])_arrayPoints[i]);
                }
            }
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the pointer is over a 113 by 15 pixel area at the left
        /// edge, one pixel below the header text position.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;

            Font tDF;
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17)
                tDF = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                tDF = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            string[] tecParamString = new string[1];
            tecParamString[0] = rm.GetString(js.bta(308076), this.m_CultureInfo) + js.bta(308063);

            SizeF distanceSF = new SizeF(113f, 15f);
            Rectangle distanceRectangle = new Rectangle(0, (int)(m_HeaderTextPointF.Y + 1), (int)distanceSF.Width, (int)distanceSF.Height);
            // The hit test reads pMousePoint rather than the x and y arguments, and runs after the
            // base call.
            if (distanceRectangle.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
                isOnHeaderMouseMove = true;
        }

        /// <summary>
        /// Paints the header background above the panel, then writes a title and, for each toggled
        /// line, its period and current value in that line's colour, left to right.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // When the panel starts less than 10 pixels from the top there is no room for text, so
            // only a 4.5 pixel strip is painted and nothing is written.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)_AllWidth - 0.5f, 9.0f / 2f);
                return;
            }
            _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)_AllWidth - 0.5f, (float)_Y - 1);

            Font tDF;
            // Font size is the configured text size minus one, scaled by 4/3 into pixels; size 17
            // gives a bold 21.33 pixel font, and any other size gives a regular one.
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17)
                tDF = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                tDF = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);

            // Without the cross line, the values come from row m_ValidID; with it, the m_TechValue
            // fields keep whatever was last stored in them.
            if (!this.m_bIsShowCrossLine)
            {
                //No Cross Line display my current value

                m_TechValue1 = ((RODData)m_arrChartCalcData[m_ValidID]).m_arrValue[RODData.ShortValueIndex];
                m_TechValue2 = ((RODData)m_arrChartCalcData[m_ValidID]).m_arrValue[RODData.MidValueIndex];
                m_TechValue3 = ((RODData)m_arrChartCalcData[m_ValidID]).m_arrValue[RODData.LongValueIndex];
            }

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            // Entry 0 is the title; entries 1 to 3 are format strings, one per line, each filled
            // with that line's period and formatted value.
            string[] tecParamString = new string[4] { rm.GetString(js.bta(308044), this.m_CultureInfo) + js.bta(308022), rm.GetString(js.bta(308025), this.m_CultureInfo) + js.bta(308003), rm.GetString(js.bta(308012), this.m_CultureInfo) + js.bta(308003), rm.GetString(js.bta(308212), this.m_CultureInfo) + js.bta(308003) };

            if (_setting != null)
            {
                _Gd.DrawString(tecParamString[0], tDF, new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor), 0, 0);
                SizeF tSF = _Gd.MeasureString(tecParamString[0], tDF);
                // The title is underlined just below its measured height, 5 pixels short of its
                // measured width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + tSF.Height - 2, tSF.Width - 5, (int)m_HeaderTextPointF.Y + tSF.Height - 2);

                float x = tSF.Width;
                ArrayList arrayList = _setting.m_arrToggles;
                ArrayList arrayList1 = _setting.m_arrColors;
                // x starts after the title and grows by each written text's measured width, so a
                // line toggled off takes no space. Only indices 0 to 2 produce text.
                for (int i = 0; i < arrayList.Count; i++)
                {
                    Pen Pen = new Pen(new SolidBrush((System.Drawing.Color)arrayList1[i]));

                    if ((bool)arrayList[i])
                    {
                        string msg = "";
                        switch (i)
                        {
                            case 0:
                                // A NaN value, such as for a bar whose window passes the end of
                                // the data, is written with a placeholder string instead of a
                                // number.
                                msg = string.Format(tecParamString[i + 1], _shortTerm, ((!double.IsNaN(m_TechValue1) ? m_TechValue1.ToString(js.bta(308201)) : js.bta(308197))));
                                _Gd.DrawString(msg, tDF, new SolidBrush(Pen.Color), x, 0);
                                tSF = _Gd.MeasureString(msg, tDF);
                                x += tSF.Width;
                                break;
                            case 1:
                                msg = string.Format(tecParamString[i + 1], _midTerm, ((!double.IsNaN(m_TechValue2) ? m_TechValue2.ToString(js.bta(308201)) : js.bta(308197))));
                                _Gd.DrawString(msg, tDF, new SolidBrush(Pen.Color), x, 0);
                                tSF = _Gd.MeasureString(msg, tDF);
                                x += tSF.Width;
                                break;
                            case 2:
                                msg = string.Format(tecParamString[i + 1], _longTerm, ((!double.IsNaN(m_TechValue3) ? m_TechValue3.ToString(js.bta(308201)) : js.bta(308197))));
                                _Gd.DrawString(msg, tDF, new SolidBrush(Pen.Color), x, 0);
                                tSF = _Gd.MeasureString(msg, tDF);
                                x += tSF.Width;
                                break;

                        }
                    }
                }
            }
        }

    }
}
