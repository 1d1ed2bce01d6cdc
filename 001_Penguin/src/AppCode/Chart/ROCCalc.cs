/*
 * Computes three rate-of-change series from a list of price bars and draws them as a chart
 * indicator. Calc reads three periods from the settings, runs calcROC once per period over every
 * source bar, and stores one record per bar in m_arrChartCalcData with the copied prices and the
 * three results. DrawOn maps a window of those records to pixel points, then draws the grid, the
 * lines through drawLines, and the legend through drawHeaderText. DrawOn and drawHeaderText read
 * the records that Calc stores, and OnMouseMove only sets a flag when the pointer is over a fixed
 * box at the header's left. RODData lays out a fifteen-slot value array and gives a min/max over
 * its three computed slots.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class ROCCalc : cChartCalc
    {
        /// <summary>
        /// Default periods, used until Calc finds settings. A period of 1 compares a bar with
        /// itself, so it yields 100 for any nonzero close.
        /// </summary>
        private double _shortTerm = 1;
        private double _midTerm = 5;
        private double _longTerm = 10;

        /// <summary>
        /// Every argument goes to the base constructor. m_Setting is reassigned only for a non-null
        /// setting, so a null argument leaves whatever the base stored.
        /// </summary>
        public ROCCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            if (_Setting != null)
            {
                this.m_Setting = _Setting;
            }

            this.m_bIsTechChart = true;
        }

        public override bool Calc()
        {
            if (this.m_Setting != null)
            {
                // The parameters are copied into a double array and the first three are read by
                // position. At least three entries are needed, and any extra ones are ignored.
                double[] tArray = new double[this.m_Setting.m_arrParams.Count];
                this.m_Setting.m_arrParams.CopyTo(tArray);

                this._shortTerm = tArray[0];
                this._midTerm = tArray[1];
                this._longTerm = tArray[2];

            }

            // Each series is as long as m_arrOrgData and indexed the same way, so record i can
            // take entry i from all three.
            double[] shortRod = this.calcROC(this._shortTerm, 0, this.m_arrOrgData.Count);
            double[] midRod = this.calcROC(this._midTerm, 0, this.m_arrOrgData.Count);
            double[] longRod = this.calcROC(this._longTerm, 0, this.m_arrOrgData.Count);

            this.m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < this.m_arrOrgData.Count; ++i)
            {
                // One record per source bar, in source order. The twelve bid, ask and average
                // open/high/low/close fields are copied by index, so each record holds its prices
                // next to the indicator results.
                ROCData cData = new ROCData();
                cChartData chartData = (cChartData)this.m_arrOrgData[i];
                cData.m_Date = chartData.m_Date;

                //Original data
                cData.m_arrValue[ROCData.BidOpenIndex] = chartData.m_arrValue[ROCData.BidOpenIndex];
                cData.m_arrValue[ROCData.BidHightIndex] = chartData.m_arrValue[ROCData.BidHightIndex];
                cData.m_arrValue[ROCData.BidLowIndex] = chartData.m_arrValue[ROCData.BidLowIndex];
                cData.m_arrValue[ROCData.BidCloseIndex] = chartData.m_arrValue[ROCData.BidCloseIndex];

                cData.m_arrValue[ROCData.AskOpenIndex] = chartData.m_arrValue[ROCData.AskOpenIndex];
                cData.m_arrValue[ROCData.AskHightIndex] = chartData.m_arrValue[ROCData.AskHightIndex];
                cData.m_arrValue[ROCData.AskLowIndex] = chartData.m_arrValue[ROCData.AskLowIndex];
                cData.m_arrValue[ROCData.AskCloseIndex] = chartData.m_arrValue[ROCData.AskCloseIndex];

                cData.m_arrValue[ROCData.AverageOpenIndex] = chartData.m_arrValue[ROCData.AverageOpenIndex];
                cData.m_arrValue[ROCData.AverageHightIndex] = chartData.m_arrValue[ROCData.AverageHightIndex];
                cData.m_arrValue[ROCData.AverageLowIndex] = chartData.m_arrValue[ROCData.AverageLowIndex];
                cData.m_arrValue[ROCData.AverageCloseIndex] = chartData.m_arrValue[ROCData.AverageCloseIndex];

                cData.m_arrValue[ROCData.ShortPointsIndex] = shortRod[i];
                cData.m_arrValue[ROCData.MidPointsIndex] = midRod[i];
                cData.m_arrValue[ROCData.LongPointsIndex] = longRod[i];

                this.m_arrChartCalcData.Add(cData);
            }//Chart Data
            return true;
        }

        /// <summary>
        /// For each bar i, the result is the average close at i divided by the average close at i +
        /// period - 1, times 100 and rounded to 4 places. The array has count slots indexed by
        /// absolute position, and slots before start stay 0.
        /// </summary>
        private double[] calcROC(double period, int start, int count)
        {
            double[] data = new double[count];

            for (int i = start; i < count; ++i)
            {
                // Bars too near the end to have a partner get NaN. For example, with 20 bars and
                // period 5, i = 15 pairs with index 19, but i = 16 gives 21 > 20, so indexes 16 to
                // 19 are NaN and the loop ends.
                if (i + period > this.m_arrOrgData.Count)
                {
                    for (; i < count; ++i)
                        data[i] = double.NaN;

                    break;
                }

                // A null bar gives NaN at its own slot, and the loop moves on to the next index.
                if (this.m_arrOrgData[i] == null)
                {
                    data[i] = double.NaN;
                    continue;
                }

                cChartData cdata = (cChartData)this.m_arrOrgData[i];
                // The partner index casts the period to int, which truncates a fractional period.
                cChartData cdata1 = (cChartData)this.m_arrOrgData[i + (int)period - 1];
                // Example: a close of 110 at i and 100 at i + period - 1 gives 110.0, and equal
                // closes give 100.0.
                data[i] = Math.Round(cdata.m_arrValue[ROCData.AverageCloseIndex] / cdata1.m_arrValue[ROCData.AverageCloseIndex] * 100.0, 4);
            }
            return data;
        }

        /// <summary>
        /// Draws the window of records from _iStart for _iNum slots into a _Width by _Height area
        /// at (_X, _Y). Each record becomes three points, one per series, scaled by the window's
        /// min/max.
        /// </summary>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y,
            double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // This branch runs when the whole window lies inside the records. The other branch
            // handles a window that runs past the last record.
            if (_iStart + _iNum <= this.m_arrChartCalcData.Count)
            {
                // The second argument is the last index of the window, inclusive.
                double[] valueMinMax = this.GetValueMinMax(_iStart, _iNum + _iStart - 1);
                // Each record gets an equal horizontal slot, and each point sits at the centre of
                // its slot.
                double width = (double)_Width / (double)_iNum;
                int num = _iStart + _iNum - 1;
                PointF[] pointFArray = new PointF[_iNum];
                PointF[] pointFArray1 = new PointF[_iNum];
                PointF[] pointFArray2 = new PointF[_iNum];
                double num1 = _X + width / 2.0;
                int num2 = num - _iStart;
                // The loop walks from the highest index down while x grows. With _iStart = 10,
                // _iNum = 3, _Width = 90 and _X = 0: record 12 goes to array slot 2 at x = 15,
                // record 11 to slot 1 at x = 45, and record 10 to slot 0 at x = 75. Array slot 0
                // is therefore the rightmost point.
                while (num >= _iStart)
                {
                    ROCData item = (ROCData)this.m_arrChartCalcData[num];
                    if (item != null)
                    {
                        double xs = _Y + xutil.MapValueToY(valueMinMax[0], valueMinMax[1], _Height, item.m_arrValue[ROCData.ShortPointsIndex], true);
                        double xs2 = _Y + xutil.MapValueToY(valueMinMax[0], valueMinMax[1], _Height, item.m_arrValue[ROCData.MidPointsIndex], true);
                        double xs3 = _Y + xutil.MapValueToY(valueMinMax[0], valueMinMax[1], _Height, item.m_arrValue[ROCData.LongPointsIndex], true);

                        PointF pointS = new PointF((float)num1, (float)xs);
                        PointF pointS2 = new PointF((float)num1, (float)xs2);
                        PointF pointS3 = new PointF((float)num1, (float)xs3);

                        pointFArray[num2] = pointS;
                        pointFArray1[num2] = pointS2;
                        pointFArray2[num2] = pointS3;
                    }
                    else
                    {
                        // A null record becomes a NaN point in all three series.
                        pointFArray[num2] = new PointF(float.NaN, float.NaN);
                        pointFArray1[num2] = new PointF(float.NaN, float.NaN);
                        pointFArray2[num2] = new PointF(float.NaN, float.NaN);
                    }
                    num1 += width;
                    num--;
                    num2--;
                }
                // The grid is drawn before the lines, so the lines paint over it.
                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, valueMinMax[0], valueMinMax[1],
                _iStart, _iNum, this.m_arrSetting, _DecimalEffectiveDigit, 4);
                ArrayList arrayLists = new ArrayList();
                arrayLists.Add(pointFArray);
                arrayLists.Add(pointFArray1);
                arrayLists.Add(pointFArray2);
                this.drawLines(_Gd, this.m_Setting, arrayLists);
                // The header is drawn across almost the full width, 2 pixels short of it.
                this.drawHeaderText(_Gd, this.m_Setting, arrayLists, _AllWidth - 2.0, _Y, _DecimalEffectiveDigit);
                return;
            }
            // Here the records run out before the window ends. The loop starts at the last record,
            // and the slot width is still _Width / _iNum, so the available points fill only the
            // left part of the area.
            double[] valueMinMax1 = this.GetValueMinMax(_iStart, this.m_arrChartCalcData.Count + _iStart - 1);
            double count = _Width / _iNum;
            int count1 = this.m_arrChartCalcData.Count - 1;
            PointF[] pointFArray3 = new PointF[_iNum];
            PointF[] pointFArray4 = new PointF[_iNum];
            PointF[] pointFArray5 = new PointF[_iNum];
            double num3 = _X + count / 2.0;
            // num4 maps the last record to the highest filled array slot, the same way as the
            // first branch.
            int num4 = count1 - _iStart;
            while (count1 >= _iStart)
            {
                ROCData count2 = (ROCData)this.m_arrChartCalcData[count1];
                if (count2 != null)
                {
                    double xs1 = _Y + xutil.MapValueToY(valueMinMax1[0], valueMinMax1[1], _Height, count2.m_arrValue[ROCData.ShortPointsIndex], true);
                    double xs21 = _Y + xutil.MapValueToY(valueMinMax1[0], valueMinMax1[1], _Height, count2.m_arrValue[ROCData.MidPointsIndex], true);
                    double xs31 = _Y + xutil.MapValueToY(valueMinMax1[0], valueMinMax1[1], _Height, count2.m_arrValue[ROCData.LongPointsIndex], true);

                    PointF pointF = new PointF((float)num3, (float)xs1);
                    PointF pointF1 = new PointF((float)num3, (float)xs21);
                    PointF pointF2 = new PointF((float)num3, (float)xs31);
                    pointFArray3[num4] = pointF;
                    pointFArray4[num4] = pointF1;
                    pointFArray5[num4] = pointF2;
                }
                else
                {
                    pointFArray3[num4] = new PointF(float.NaN, float.NaN);
                    pointFArray4[num4] = new PointF(float.NaN, float.NaN);
                    pointFArray5[num4] = new PointF(float.NaN, float.NaN);
                }
                num3 += count;
                count1--;
                num4--;
            }
            // The grid, the lines and the header are drawn in the same order as in the first
            // branch.
            this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, valueMinMax1[0], valueMinMax1[1],
                _iStart, _iNum, this.m_arrSetting, _DecimalEffectiveDigit, 4);
            ArrayList arrayLists1 = new ArrayList();
            arrayLists1.Add(pointFArray3);
            arrayLists1.Add(pointFArray4);
            arrayLists1.Add(pointFArray5);
            this.drawLines(_Gd, this.m_Setting, arrayLists1);
            this.drawHeaderText(_Gd, this.m_Setting, arrayLists1, (double)_AllWidth - 2, _Y, _DecimalEffectiveDigit);
        }

        /// <summary>
        /// Clears isOnHeaderMouseMove and sets it again only when pMousePoint falls inside a 34 by
        /// 15 box. The box starts at x = 0, one pixel below the header's Y. The test uses
        /// pMousePoint, not the x and y arguments.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);

            this.isOnHeaderMouseMove = false;
            Font techFont;

            // The font size is (text size - 1) times 4/3, in pixels. A size of 17 gives a bold 16
            // × 4/3 ≈ 21.3 px font, and a size of 12 gives a regular 11 × 4/3 ≈ 14.7 px font.
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                techFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                    FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                techFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                    GraphicsUnit.Pixel);
            }

            System.Resources.ResourceManager priceCSV = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            string[] technical = { priceCSV.GetString("クロス", this.m_CultureInfo) + (char)58, priceCSV.GetString("テクニカル設定", this.m_CultureInfo) + (char)44 };
            // The box size is fixed rather than measured from the header text.
            SizeF itemMeasure = new SizeF(34, 15);

            Rectangle detailTextRect = new Rectangle(0, (int)this.m_HeaderTextPointF.Y + 1,
            (int)(itemMeasure.Width), (int)(itemMeasure.Height));
            if (detailTextRect.Contains(new Point((int)this.pMousePoint.X, (int)this.pMousePoint.Y)))
                this.isOnHeaderMouseMove = true;
        }

        /// <summary>
        /// Paints the header background, then a title and one legend entry per visible series. Each
        /// entry shows the period and the current value in that series' colour.
        /// </summary>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // If the header band is under 10 pixels tall, only a 4.5-pixel strip is filled and no
            // text is drawn.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), 4.5f);
                return;
            }

            // The background fills the band above _Y, leaving the last pixel row uncovered.
            _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1f, 0f, (float)(_AllWidth - 0.5), (float)_Y - 1f);

            Font techFont;
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17f)
            {
                techFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                    FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                techFont = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1f) * 1.3333334f,
                    GraphicsUnit.Pixel);
            }

            // With no cross line shown, the legend shows the record at m_ValidID. Otherwise the
            // m_TechValue fields are used as they already are.
            if (!m_bIsShowCrossLine)
            {
                this.m_TechValue1 = ((ROCData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[ROCData.ShortPointsIndex];
                this.m_TechValue2 = ((ROCData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[ROCData.MidPointsIndex];
                this.m_TechValue3 = ((ROCData)this.m_arrChartCalcData[this.m_ValidID]).m_arrValue[ROCData.LongPointsIndex];
            }

            System.Resources.ResourceManager priceCSV = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));

            // Each looked-up text gets one character appended. The three series texts are used as
            // format strings, with the period as argument 0 and the value text as argument 1.
            string[] technical = { priceCSV.GetString("ROC", this.m_CultureInfo) + (char)58,
                priceCSV.GetString("短期線", this.m_CultureInfo) + (char)44,
                priceCSV.GetString("中期線", this.m_CultureInfo) + (char)44,
                priceCSV.GetString("長期線", this.m_CultureInfo) + (char)44
            };

            if (_setting != null)
            {
                _Gd.DrawString(technical[0], techFont, new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor), 0f, 0f);
                SizeF itemMeasure = _Gd.MeasureString(technical[0], techFont);

                // The underline sits 2 pixels above the bottom of the title text and ends 5 pixels
                // short of the title width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor)), 0f,
                (int)this.m_HeaderTextPointF.Y + itemMeasure.Height - 2f, itemMeasure.Width - 5f,
                (int)this.m_HeaderTextPointF.Y + itemMeasure.Height - 2f);


                // Legend entries start right after the title, and each one advances xPoint by its
                // measured width.
                float xPoint = itemMeasure.Width;

                ArrayList toggles = _setting.m_arrToggles;
                ArrayList colors = _setting.m_arrColors;
                for (int i = 0; i < toggles.Count; ++i)
                {
                    // The colour is read for every toggle, shown or not, so m_arrColors needs at
                    // least as many entries as m_arrToggles. Only indexes 0 to 2 produce text.
                    Pen linePen = new Pen(new SolidBrush((Color)colors[i]));
                    if ((bool)toggles[i])
                    {
                        var strText = "";
                        switch (i)
                        {
                            case 0:
                                // Example: period 5 and value 101.23456 give "101.2346" as
                                // argument 1, while a NaN value gives "-".
                                strText = string.Format(technical[i + 1], this._shortTerm, !(double.IsNaN(this.m_TechValue1)) ? this.m_TechValue1.ToString("F4") : "-");

                                _Gd.DrawString(strText, techFont, new SolidBrush(linePen.Color), xPoint, 0f);
                                itemMeasure = _Gd.MeasureString(strText, techFont);
                                xPoint += itemMeasure.Width;
                                break;
                            case 1:
                                strText = string.Format(technical[i + 1], this._midTerm, !(double.IsNaN(this.m_TechValue2)) ? this.m_TechValue2.ToString("F4") : "-");

                                _Gd.DrawString(strText, techFont, new SolidBrush(linePen.Color), xPoint, 0f);
                                itemMeasure = _Gd.MeasureString(strText, techFont);
                                xPoint += itemMeasure.Width;
                                break;
                            case 2:
                                strText = string.Format(technical[i + 1], this._longTerm, !(double.IsNaN(this.m_TechValue3)) ? this.m_TechValue3.ToString("F4") : "-");
                                _Gd.DrawString(strText, techFont, new SolidBrush(linePen.Color), xPoint, 0f);
                                itemMeasure = _Gd.MeasureString(strText, techFont);
                                xPoint += itemMeasure.Width;
                                break;
                        }
                    }//(bool)toggles[i]
                }//for
            }//if(_setting != null)
        }

        /// <summary>
        /// Draws each point array as a line. Without settings it uses fixed red, yellow and green
        /// for every series; with settings it draws only toggled series, in their configured colour
        /// and style.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            // This path draws every series, even ones containing NaN points, and supports at most
            // three series.
            if (_setting == null)
            {
                Color[] colors = { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; ++i)
                {
                    Pen linePen = new Pen(new SolidBrush(colors[i]));
                    _Gd.DrawLines(linePen, (PointF[])_arrayPoints[i]);
                }//for
                return;
            }


            ArrayList toggles = _setting.m_arrToggles;
            ArrayList colors1 = _setting.m_arrColors;
            // The variable widths holds m_arrLineStyle and stypes holds m_arrLineWidth, and the
            // switch reads widths.
            ArrayList widths = _setting.m_arrLineStyle;
            ArrayList stypes = _setting.m_arrLineWidth;
            for (int i = 0; i < _arrayPoints.Count; ++i)
            {
                Pen linePen = new Pen(new SolidBrush(Color.Black));
                if ((bool)toggles[i])
                {
                    PointF[] points = (PointF[])_arrayPoints[i];
                    linePen.Color = (Color)colors1[i];
                    // Style values 0, 1 and 2 give solid, dashed and dash-dot lines at the
                    // configured width. Any other value leaves a solid pen of default width.
                    switch ((int)widths[i])
                    {
                        case 0:
                            linePen.Width = (int)stypes[i];
                            break;
                        case 1:
                            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            linePen.Width = (int)stypes[i];
                            break;
                        case 2:
                            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            linePen.Width = (int)stypes[i];
                            break;
                        // Style values 3, 4 and 5 repeat the solid, dash and dash-dot patterns at
                        // a fixed width of 2, ignoring the configured width.
                        case 3:
                            linePen.Width = 2;
                            break;
                        case 4:
                            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            linePen.Width = 2;
                            break;
                        case 5:
                            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            linePen.Width = 2;
                            break;
                    }

                    // Every toggled series is passed to drawLineWithoutNaNValue, not to DrawLines
                    // directly.
                    this.drawLineWithoutNaNValue(_Gd, linePen, points);
                }
            }
        }
    }

    /// <summary>
    /// A per-bar record with fifteen value slots: twelve price fields followed by three computed
    /// values.
    /// </summary>
    public class RODData : cChartCalcData
    {
        /// <summary>
        /// Sets the value array length, which must stay one more than the last index,
        /// LongValueIndex.
        /// </summary>
        public static int MaxRangeValue = 15;
        //d,bo,bh,bl,bc,ao,ah,al,ac,ao,ah,al,ac
        public static int DateTimeIndex = -1;

        /// <summary>
        /// DateTimeIndex is -1, so the bid fields start at 0. This makes AverageCloseIndex 11 and
        /// the computed slots 12, 13 and 14; the date is not stored in the array.
        /// </summary>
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

        //calcValue
        public static int ShortValueIndex = AverageCloseIndex + 1;
        /// <summary>
        /// Short, mid and long values follow the prices in that order, matching toggle indexes 0, 1
        /// and 2.
        /// </summary>
        public static int MidValueIndex = ShortValueIndex + 1;
        public static int LongValueIndex = MidValueIndex + 1;

        /// <summary>
        /// Allocates a new array for each instance, so every slot starts at 0.
        /// </summary>
        public RODData()
        {
            this.m_arrValue = new double[RODData.MaxRangeValue];
        }

        /// <summary>
        /// Returns {min, max} over the three computed values, counting only series whose toggle is
        /// on. m_arrToggles needs at least three entries.
        /// </summary>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            double[] values = { this.m_arrValue[ShortValueIndex], this.m_arrValue[MidValueIndex], this.m_arrValue[LongValueIndex] };

            double Min = values[0];
            double Max = values[0];

            // The seed ends up as the last non-NaN value, whether or not its series is toggled.
            // For values {NaN, 98, 102}, the seed is 102.
            for (int i = 0; i < values.Length; i++)
            {
                if (!double.IsNaN(values[i]))
                {
                    Min = values[i];
                    Max = values[i];
                }
            }

            ArrayList toggles = chartSettings.m_arrToggles;

            // Comparisons with NaN are false, so a NaN value never moves a bound. For {101, 98,
            // 102} all toggled, the seed 102 gives {98, 102}. With only series 0 toggled, the
            // result is {101, 102}, because the seed still counts.
            for (int i = 0; i < values.Length; i++)
            {
                if ((bool)toggles[i])
                {
                    if (Min > values[i])
                        Min = values[i];

                    if (Max < values[i])
                        Max = values[i];
                }
            }

            // If all three values are NaN, both bounds are NaN.
            return new double[] { Min, Max };
        }
    }
}
