/*
 * Computes the Stochastics indicator (%K, %D and Slow %D) from a list of price entries, draws it
 * as up to three lines with a header, and declares a fixed-layout data holder for the Ultimate
 * Oscillator. Calc reads three periods from the setting, calcStochatics builds the three result
 * arrays over the source list, and Calc then packs each source entry's prices and results into a
 * new StochasticsData in m_arrChartCalcData. DrawOn later reads that list for a visible index
 * range, turns values into screen points, and passes them to DrawGridTime, drawLines and
 * drawHeaderText, so Calc must run before drawing. The three period fields are written by Calc and
 * read back when the header labels are formatted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

namespace Penguin.AppCode.Chart
{
    /***********************************************************************************************
     * パラメーターの命名規則
     * 
     *      引数          _xxxxx
     *      メンバー変数    m_xxxxx
     *      メンバー定数    c_xxxxx
     *      ローカル変数     xxxxx
     *      ローカル定数     cxxxxx
     *
     **********************************************************************************************/
    #region StochasticsCalc
    /// <summary>
    /// Calc Name: StochasticsCalc
    /// Description: チャート計算機(Chart Calculater)
    /// Date: 2008-10-23
    /// </summary>
    public class StochasticsCalc : cChartCalc
    {
        #region Constructor
        /// <summary>
        /// Passes everything to the base class; m_Setting is assigned here only for a non-null
        /// setting, and Calc reads the periods from it later.
        /// </summary>
        public StochasticsCalc(
            System.Collections.ArrayList _arrOrgData,
            cChartSetting _Setting,
            cChartSetting[] _arrSetting,
            string _strCurrencyPairIndex,
            string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            if (_Setting != null)
            {
                this.m_Setting = _Setting;
            }
            m_bIsTechChart = true;
        }
        #endregion

        #region Variable
        /// <summary>
        /// Default periods: %K over 9 entries, %D summed over 3 and Slow %D averaged over 3. They
        /// stay in effect whenever m_Setting is null, and the header prints them as the numbers in
        /// parentheses.
        /// </summary>
        private double _shortTerm = 9.0;       // %Kの期間
        private double _midTerm = 3.0;       // %Dの期間
        private double _longTerm = 3.0;     // 全ストの期間
        /// <summary>
        /// Header format of the %K, %D and Slow %D values, and the text shown for a missing value.
        /// </summary>
        private string m_PriceDecimalEffectiveDigit = "#,0.000";
        /// <summary>
        /// drawHeaderText shows this text whenever a value is NaN, which covers leading null
        /// entries and the trailing entries too close to the end for a full window.
        /// </summary>
        private string m_DefaultCalcText = "---";
        #endregion

        #region DataCalc
        /// <summary>
        /// Func Name: Calc
        /// Description: 計算処理をして、新しいデータ配列に結果を格納
        /// Parameter:  void
        /// Return Value: bool
        /// Date: 2008-10-23
        /// </summary>
        /// <returns></returns>
        public override bool Calc()
        {

            // Each parameter is unboxed with a cast to double, so the setting must hold boxed
            // doubles at indexes 0 to 2; a boxed int here would throw InvalidCastException.
            if (this.m_Setting != null)
            {
                this._shortTerm = (double)this.m_Setting.m_arrParams[0];
                this._midTerm = (double)this.m_Setting.m_arrParams[1];
                this._longTerm = (double)this.m_Setting.m_arrParams[2];
            }

            // With an empty source list the result list is not rebuilt and keeps whatever the
            // previous call left in it.
            if (this.m_arrOrgData.Count > 0)
            {
                // The returned list holds three double arrays, each as long as m_arrOrgData, in
                // the order %K, %D, Slow %D; index i of each array belongs to source entry i.
                ArrayList stochatics = this.calcStochatics(this._shortTerm, this._midTerm, this._longTerm);
                
                // The result list is rebuilt from scratch on every call, so DrawOn and
                // drawHeaderText always see the values of the latest Calc.
                m_arrChartCalcData = new System.Collections.ArrayList();
                // 結果データ格納
                for (int i = 0; i < this.m_arrOrgData.Count; i++)
                {
                    StochasticsData chartCalcData = new StochasticsData();
                    cChartData CzIDBSChartData = (cChartData)this.m_arrOrgData[i];
                    // A null source entry adds nothing, so the result list then has fewer entries
                    // than the source and the entries after it move down one position.
                    if (CzIDBSChartData != null)
                    {
                        //(0)
                        chartCalcData.m_Date = CzIDBSChartData.m_Date;

                        // The twelve bid, ask and average price fields are copied through
                        // unchanged, by the same index in source and result, so the result entry
                        // can stand in for the price entry.
                        chartCalcData.m_arrValue[StochasticsData.BidOpenIndex] = CzIDBSChartData.m_arrValue[StochasticsData.BidOpenIndex];
                        chartCalcData.m_arrValue[StochasticsData.BidHightIndex] = CzIDBSChartData.m_arrValue[StochasticsData.BidHightIndex];
                        chartCalcData.m_arrValue[StochasticsData.BidLowIndex] = CzIDBSChartData.m_arrValue[StochasticsData.BidLowIndex];
                        chartCalcData.m_arrValue[StochasticsData.BidCloseIndex] = CzIDBSChartData.m_arrValue[StochasticsData.BidCloseIndex];
                        chartCalcData.m_arrValue[StochasticsData.AskOpenIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AskOpenIndex];
                        chartCalcData.m_arrValue[StochasticsData.AskHightIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AskHightIndex];
                        chartCalcData.m_arrValue[StochasticsData.AskLowIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AskLowIndex];
                        chartCalcData.m_arrValue[StochasticsData.AskCloseIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AskCloseIndex];
                        chartCalcData.m_arrValue[StochasticsData.AverageOpenIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AverageOpenIndex];
                        chartCalcData.m_arrValue[StochasticsData.AverageHightIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AverageHightIndex];
                        chartCalcData.m_arrValue[StochasticsData.AverageLowIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AverageLowIndex];
                        chartCalcData.m_arrValue[StochasticsData.AverageCloseIndex] = CzIDBSChartData.m_arrValue[StochasticsData.AverageCloseIndex]; 
                        // Indicator values go into their own slots after the prices; NaN marks
                        // positions where no full window exists.
                        chartCalcData.m_arrValue[StochasticsData.KValueIndex] = ((double[])stochatics[0])[i];    // %Kの計算
                        chartCalcData.m_arrValue[StochasticsData.DValueIndex] = ((double[])stochatics[1])[i];    // %Dの計算
                        chartCalcData.m_arrValue[StochasticsData.SlowDValueIndex] = ((double[])stochatics[2])[i];    // Slow %Dの計算
                        this.m_arrChartCalcData.Add(chartCalcData);
                    }
                }
            }
            // Returns true on every path, including an empty source list.
            return true;
        }

        /// <summary>
        /// Func Name: calcStochatics
        /// Description: K%、D%、Slow D%を計算
        /// Date: 2008-10-23
        /// </summary>
        /// <param name="kPeriod">%Kの期間</param>
        /// <param name="dPeriod">%Dの期間</param>
        /// <param name="sdPeriod">全ストの期間</param>
        /// <returns></returns>
        private ArrayList calcStochatics(double kPeriod, double dPeriod, double sdPeriod)
        {
            // 変数初期化
            int i = 0;
            // Works with three windows that reach forward from index i: %K over i..i+kPeriod-1, %D
            // over dPeriod consecutive %K inputs, and Slow %D over sdPeriod consecutive %D values.
            // Each stage therefore loses more entries at the end of the arrays, which are filled
            // with NaN. Example with count 20, periods 9/3/3 and no nulls: %K is valid at 0..11,
            // %D at 0..9 and Slow %D at 0..7.
            int count = m_arrOrgData.Count;
            double[] kArray = new double[count];            // K%配列
            double[] dArray = new double[count];            // D%配列
            double[] sdArray = new double[count];          // Slow D%配列
            // topArray holds close minus window low and bottomArray holds window high minus window
            // low for each %K position; %D reuses them so it can divide summed numerators by
            // summed denominators.
            double[] topArray = new double[count];          // TOP配列
            double[] bottomArray = new double[count];         // BOTTOM配列

            // NaN値を返すデータの初期化
            for (; i < count; i++)
            {
                // Stops at the first non-null entry; every leading null gets NaN in all three
                // outputs, and its top and bottom values stay 0.
                if (m_arrOrgData[i] != null) break;
                kArray[i] = dArray[i] = sdArray[i] = double.NaN;
            }
            // Each later stage restarts from the first non-null entry, so leading NaNs are never
            // overwritten.
            int sStart = i;

            // K%の計算
            for (; i < count - kPeriod + 1; i++)
            {
                // A null entry inside the range gets NaN for %K, but its top and bottom stay 0 and
                // still count in the %D sums below.
                if (m_arrOrgData[i] == null)
                {
                    kArray[i] = double.NaN;
                    continue;
                }
                // Starting values are the extremes of double, so the first non-null entry in the
                // window sets both; null entries in the window are skipped.
                double MinTopBottom = double.MaxValue;
                double MaxTopBottom = double.MinValue;
                // The window runs from i to i+kPeriod-1; the loop bound leaves out the last
                // kPeriod-1 positions, so j never passes the end of the list.
                for (int j = i; j < i + kPeriod; j++)
                {
                    cChartData chartData = (cChartData)m_arrOrgData[j];
                    if (chartData == null) continue;
                    MinTopBottom = Math.Min(MinTopBottom, chartData.m_arrValue[StochasticsData.AverageLowIndex]);
                    MaxTopBottom = Math.Max(MaxTopBottom, chartData.m_arrValue[StochasticsData.AverageHightIndex]);
                }

                // Example: window low 100, window high 110, close of entry i 105 gives top 5,
                // bottom 10 and %K = 100 * 5 / 10 = 50.
                topArray[i] = ((cChartData)m_arrOrgData[i]).m_arrValue[StochasticsData.AverageCloseIndex] - MinTopBottom;
                bottomArray[i] = MaxTopBottom - MinTopBottom;

                // 無限大になる場合(Close===lowPrice')
                if (bottomArray[i] == 0)
                {
                    // A flat window (high equal to low) would divide by zero, so %K is pinned at
                    // 100.
                    kArray[i] = 100;
                }
                else
                {
                    kArray[i] = 100.0 * topArray[i] / bottomArray[i];
                }
            }

            // NaN値を埋める
            while (i < count) kArray[i++] = double.NaN;
            // From here on i indexes the arrays again from the first valid entry.
            i = sStart;

            // D%の計算
            for (; i < count - kPeriod - dPeriod + 2; i++)
            {
                // Sums dPeriod consecutive tops and bottoms starting at i; the loop bound keeps
                // i+dPeriod-1 within the last valid %K position. Example with count 20, kPeriod 9,
                // dPeriod 3: the bound is 20-9-3+2 = 10, so i runs 0..9 and j reaches at most 11.
                double tSum = topArray[i];
                double bSum = bottomArray[i];

                // The inner loop starts at i+1 because entry i is already in tSum and bSum; a
                // dPeriod of 1 uses entry i alone.
                for (int j = i + 1; j < i + dPeriod; j++)
                {
                    tSum += topArray[j];
                    bSum += bottomArray[j];
                }

                // 分母が無限大になる場合
                if (bSum == 0)
                {
                    dArray[i] = 100;
                }
                else
                {
                    // This is the ratio of the summed ranges, not the mean of the %K values.
                    // Example: tops 5, 2, 8 and bottoms 10, 10, 10 give 100 * 15 / 30 = 50.
                    dArray[i] = 100.0 * tSum / bSum;
                }
            }

            // NaN値を埋める
            while (i < count) dArray[i++] = double.NaN;
            // Slow %D reads only %D positions from sStart on that the loop above has filled.
            i = sStart;

            // Slow %Dの計算(=%Dの移動平均線)
            for (; i < count - kPeriod - dPeriod - sdPeriod + 3; i++)
            {
                // Adds sdPeriod consecutive %D values starting at i; with count 20 and periods
                // 9/3/3 the bound is 20-9-3-3+3 = 8, so i runs 0..7 and j reaches at most 9, the
                // last valid %D.
                double sum = dArray[i];

                for (int j = i + 1; j < i + sdPeriod; j++)
                {
                    sum += dArray[j];
                }
                // Plain arithmetic mean, e.g. %D values 50, 60 and 70 with sdPeriod 3 give 60; a
                // NaN %D in the window makes the result NaN.
                sdArray[i] = sum / sdPeriod;
            }

            // NaN値を埋める
            while (i < count) sdArray[i++] = double.NaN;

            // The order %K, %D, Slow %D is the order Calc reads back by index 0, 1 and 2.
            return new ArrayList { kArray, dArray, sdArray };
        }

        #endregion

        #region Draw
        /// <summary>
        /// Func Name: DrawOn
        /// Description: 描画処理
        /// Parameter:
        /// 　　_Graph:　Graphコントロール
        /// 　　_AllWidth: 全て幅
        /// 　　_AllHeight: 全て高さ
        /// 　　_Width: 幅
        /// 　　_Height: 高さ
        /// 　　_X,_Y:　正方形の開始ポイント
        /// 　　_min,_max: 値の数値範囲
        /// 　　_iStart,_iNum: 該当データの開始ポイント
        /// Return Value: void
        /// Date: 2008-12-22
        /// </summary>
        public override void DrawOn(System.Drawing.Graphics _Gd,
            double _AllWidth,
            double _AllHeight,
            double _Width,
            double _Height,
            double _X,
            double _Y,
            double _min,
            double _max,
            int _iStart,
            int _iNum,
            int _DecimalEffectiveDigit)
        {
            // The first branch handles a visible range that lies completely inside the result
            // list; the else branch handles a range that runs past its end.
            if (_iStart + _iNum <= this.m_arrChartCalcData.Count)
            {
                // The two returned values are used as the lower and upper bound of the vertical
                // scale for all three series and for the grid.
                double[] MinMax = this.GetValueMinMax(_iStart, _iNum + _iStart - 1);
                // Each entry gets an equal slot and its point sits in the slot's middle. Example:
                // a width of 300 and 60 entries give slots 5 wide, with the first point at _X +
                // 2.5.
                double _xWidth = _Width / (double)_iNum;

                // Walks from the highest visible index down to _iStart while x grows, so higher
                // indexes sit further left and index _iStart lands in the rightmost slot.
                int i = _iStart + _iNum - 1;
                PointF[] pKArray = new PointF[_iNum];
                PointF[] pDArray = new PointF[_iNum];
                PointF[] pSDArray = new PointF[_iNum];
                double _xWidthx = _X + _xWidth / 2.0f;
                // pLine is the slot in the point arrays and moves in step with i, so slot 0 holds
                // index _iStart.
                int pLine = i - _iStart;
                while (i >= _iStart)
                {
                    StochasticsData stochasticsData = (StochasticsData)this.m_arrChartCalcData[i];
                    if (stochasticsData != null)
                    {
                        double _pK = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.KValueIndex], true);
                        double _pD = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.DValueIndex], true);
                        double _pSD = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.SlowDValueIndex], true);
                        PointF pK = new PointF((float)_xWidthx, (float)_pK);
                        PointF pD = new PointF((float)_xWidthx, (float)_pD);
                        PointF pSD = new PointF((float)_xWidthx, (float)_pSD);
                        pKArray[pLine] = pK;
                        pDArray[pLine] = pD;
                        pSDArray[pLine] = pSD;
                    }
                    else
                    {
                        // A null result entry becomes a NaN point, which keeps the slot positions
                        // of the other points unchanged.
                        pKArray[pLine] = new PointF(float.NaN,float.NaN);
                        pDArray[pLine] = new PointF(float.NaN, float.NaN);
                        pSDArray[pLine] = new PointF(float.NaN, float.NaN);
                    }
                    _xWidthx += _xWidth;
                    i--;
                    pLine--;
                }
                // The grid is drawn before the lines, so the lines paint over it.
                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y,
                        MinMax[0], MinMax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit,0);

                // Series order K, D, SD matches the toggle, color, style and width lists that
                // drawLines and drawHeaderText read by index 0 to 2.
                ArrayList _arrayPoints = new ArrayList();
                _arrayPoints.Add(pKArray);
                _arrayPoints.Add(pDArray);
                _arrayPoints.Add(pSDArray);
                this.drawLines(_Gd, this.m_Setting, _arrayPoints);
                // The header is drawn last, filling its band above the plot area so nothing drawn
                // earlier shows through there.
                this.drawHeaderText(_Gd, this.m_Setting, _arrayPoints, (_AllWidth-2), _Y,_DecimalEffectiveDigit);
            }
            else
            {
                // Fewer entries exist than requested, so only Count-_iStart slots are filled. The
                // remaining slots stay NaN, so they are skipped when drawing, and bar width is still
                // based on _iNum.
                double[] MinMax = this.GetValueMinMax(_iStart,this.m_arrChartCalcData.Count + _iStart - 1);
                double _xWidth = _Width / (double)_iNum;

                // Starts from the last entry that exists rather than the end of the requested
                // range, so the slots above Count-1-_iStart keep the NaN points set below.
                int i = this.m_arrChartCalcData.Count - 1;
                PointF[] pKArray = new PointF[_iNum];
                PointF[] pDArray = new PointF[_iNum];
                PointF[] pSDArray = new PointF[_iNum];
                for (int n = 0; n < _iNum; n++)
                {
                    // PointF is a struct, so the chained assignment gives each array its own NaN
                    // value.
                    pKArray[n] = pDArray[n] = pSDArray[n] = new PointF(float.NaN, float.NaN);
                }
                double _xWidthx = _X + _xWidth / 2.0f;
                // The first point written still takes the left edge, so the filled points occupy
                // the left-hand slots. If _iStart is not below Count, pLine starts negative and
                // the loop does not run, leaving every point NaN.
                int pLine = i - _iStart;
                while (i >= _iStart)
                {
                    StochasticsData stochasticsData = (StochasticsData)this.m_arrChartCalcData[i];
                    if (stochasticsData != null)
                    {
                        double _pK = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.KValueIndex], true);
                        double _pD = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.DValueIndex], true);
                        double _pSD = _Y + xutil.MapValueToY(
                                MinMax[0], MinMax[1], _Height, stochasticsData.m_arrValue[StochasticsData.SlowDValueIndex], true);
                        PointF pK = new PointF((float)_xWidthx, (float)_pK);
                        PointF pD = new PointF((float)_xWidthx, (float)_pD);
                        PointF pSD = new PointF((float)_xWidthx, (float)_pSD);
                        pKArray[pLine] = pK;
                        pDArray[pLine] = pD;
                        pSDArray[pLine] = pSD;
                    }
                    else
                    {
                        pKArray[pLine] = new PointF(float.NaN, float.NaN);
                        pDArray[pLine] = new PointF(float.NaN, float.NaN);
                        pSDArray[pLine] = new PointF(float.NaN, float.NaN);
                    }
                    _xWidthx += _xWidth;
                    i--;
                    pLine--;
                }
                this.DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y,
                        MinMax[0], MinMax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                ArrayList _arrayPoints = new ArrayList();
                _arrayPoints.Add(pKArray);
                _arrayPoints.Add(pDArray);
                _arrayPoints.Add(pSDArray);
                this.drawLines(_Gd, this.m_Setting, _arrayPoints);
                this.drawHeaderText(_Gd, this.m_Setting, _arrayPoints, (_AllWidth - 2), _Y,_DecimalEffectiveDigit);
            }
        }

        /// <summary>
        /// Sets isOnHeaderMouseMove when the mouse is over the header title area and clears it
        /// otherwise.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);

            // Cleared first, so the flag is true only while the current position is inside the
            // title area.
            isOnHeaderMouseMove = false;
            Font drawFontDetailHeader = null;
            // Detail setting 30 is cast to cChartDetailSetting; its text size decides the font,
            // which is bold only when the size is exactly 17. Example: size 12 gives (12 - 1) *
            // 1.3333334 ≈ 14.67 pixels.
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17.0f)
            {
                drawFontDetailHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                drawFontDetailHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            }

            System.Resources.ResourceManager _res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            string[] _arrHeaderString = { _res.GetString("String(0)", m_CultureInfo) + "  %K(m):%D(m)/%SD(m)"};

            SizeF ChartRuleHeaderSize = new SizeF(109, 15);

            // The hit area is a fixed 109 by 15 box at the left edge, starting one unit below the
            // header text position.
            Rectangle areaCanvas1 = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)ChartRuleHeaderSize.Width, (int)ChartRuleHeaderSize.Height);
            // The test uses pMousePoint rather than the x and y arguments.
            if (areaCanvas1.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// Func Name: drawHeaderText
        /// Description: チャートのレベル左上に対応のデータ情報を描画する
        /// Date: 2008-11-27
        /// </summary>
        /// <param name="_Gd">Graph Control Object</param>
        /// <param name="_setting">Object of cChartSettings</param>
        /// <param name="_arrayPoints">Vaues of point</param>
        /// <param name="_AllWidth">Chart WIDTH</param>
        public override void drawHeaderText(System.Drawing.Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // The header band is filled with the detail background color before any text, so text
            // from earlier paints is covered.
            SolidBrush drawBrushdBg = new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor);
            // When the plot starts less than 10 units from the top there is no room for text: only
            // a 4.5-unit strip is filled and nothing is written.
            if (_Y < 10)
            {
                _Gd.FillRectangle(drawBrushdBg, 1f, 0f, (float)(_AllWidth - 0.5), (float)4.5f);
                return;
            }
            else
            {
                _Gd.FillRectangle(drawBrushdBg, 1f, 0f, (float)(_AllWidth - 0.5), (float)_Y - 1.0f);
            }

            Font drawFontDetailHeader = null;
            // Same font rule as in OnMouseMove: the size comes from detail setting 30, scaled as
            // (size - 1) * 1.3333334 pixels, and is bold only at exactly 17.
            if (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize == 17.0f)
            {
                drawFontDetailHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                drawFontDetailHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            }
            Brush textColor = new SolidBrush(((cChartDetailSetting)this.m_arrSetting[30]).DisplayTechnicalTextColor);

            // Without a cross line the header shows the entry at m_ValidID; with a cross line it
            // shows m_TechValue1 to 3 as they are already set.
            if (this.m_bIsShowCrossLine == false)
            {
                // m_ValidID is used directly as an index into the result list, so it must be
                // smaller than the list's count.
                StochasticsData subChartCalcData = ((StochasticsData)m_arrChartCalcData[m_ValidID]);
                m_TechValue1 = subChartCalcData.m_arrValue[StochasticsData.KValueIndex];
                m_TechValue2 = subChartCalcData.m_arrValue[StochasticsData.DValueIndex];
                m_TechValue3 = subChartCalcData.m_arrValue[StochasticsData.SlowDValueIndex];
            }

            System.Resources.ResourceManager _res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            // Placeholder {0:0} prints the period rounded to a whole number and {1} the value
            // text. Example: period 9 and %K 50 give "  %K(9):50.000".
            string[] _arrHeaderString = { _res.GetString("String(0)", m_CultureInfo) + "  %K(m):%D(m)/%SD(m)",
                                            "  %K({0:0}):{1}",
                                            "  %D({0:0}):{1}",
                                            "  %SD({0:0}):{1}"};

            // With a null setting neither the title nor the values are drawn; only the background
            // fill above remains.
            if (_setting != null)
            {
                _Gd.DrawString(_arrHeaderString[0], drawFontDetailHeader, textColor,
                                                        1f, 0f);
                // 下线
                SizeF headSize = _Gd.MeasureString(_arrHeaderString[0], drawFontDetailHeader);
                // The underline sits 2 units above the bottom of the measured title and stops 5
                // units short of its width.
                _Gd.DrawLine(new Pen(textColor), 0f, (int)m_HeaderTextPointF.Y + headSize.Height - 2, headSize.Width - 5, (int)m_HeaderTextPointF.Y + headSize.Height - 2);
                // spacingWidth is the x position of the next label; it starts after the title and
                // grows by each label's measured width.
                float spacingWidth = headSize.Width;

                ArrayList _arrToggles = _setting.m_arrToggles;
                ArrayList _arrColors = _setting.m_arrColors;
                // One pass per series in the order K, D, SD; the toggle and color lists must hold
                // at least three entries.
                for (int iLoop = 0; iLoop < 3; iLoop++)
                {
                    Pen drawPenValue = new Pen(new SolidBrush((System.Drawing.Color)_arrColors[iLoop]));
                    // A series that is switched off gets no label and takes up no space, so the
                    // following labels move left.
                    if ((bool)_arrToggles[iLoop])
                    {
                        string _strheader = "";
                        switch (iLoop)
                        {
                            case 0:
                                // Each label pairs a series with its own period: %K with
                                // _shortTerm, %D with _midTerm and Slow %D with _longTerm.
                                _strheader = string.Format(_arrHeaderString[1 + iLoop], _shortTerm, (!double.IsNaN(m_TechValue1) ? m_TechValue1.ToString(this.m_PriceDecimalEffectiveDigit) : this.m_DefaultCalcText));
                                _Gd.DrawString(_strheader, drawFontDetailHeader, new SolidBrush(drawPenValue.Color),
                                                        spacingWidth, 0f);
                                headSize = _Gd.MeasureString(_strheader, drawFontDetailHeader);
                                spacingWidth += headSize.Width;
                                break;
                            case 1:
                                _strheader = string.Format(_arrHeaderString[1 + iLoop], _midTerm, (!double.IsNaN(m_TechValue2) ? m_TechValue2.ToString(this.m_PriceDecimalEffectiveDigit) : this.m_DefaultCalcText));
                                _Gd.DrawString(_strheader, drawFontDetailHeader, new SolidBrush(drawPenValue.Color),
                                                        spacingWidth, 0f);
                                headSize = _Gd.MeasureString(_strheader, drawFontDetailHeader);
                                spacingWidth += headSize.Width;
                                break;
                            case 2:
                                _strheader = string.Format(_arrHeaderString[1 + iLoop], _longTerm, (!double.IsNaN(m_TechValue3) ? m_TechValue3.ToString(this.m_PriceDecimalEffectiveDigit) : this.m_DefaultCalcText));
                                _Gd.DrawString(_strheader, drawFontDetailHeader, new SolidBrush(drawPenValue.Color),
                                                        spacingWidth, 0f);
                                headSize = _Gd.MeasureString(_strheader, drawFontDetailHeader);
                                spacingWidth += headSize.Width;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Func Name: drawLines
        /// Description: 指標線の描画
        /// Date: 2008-11-05
        /// </summary>
        /// <param name="_Gd">Graph Control Object</param>
        /// <param name="_setting">Object of cChartSettings</param>
        /// <param name="_arrayPoints">アレイオブジェクト</param>
        private void drawLines(System.Drawing.Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {

            // Without a setting, all series are drawn with fixed red, yellow and green pens, and
            // NaN points are skipped as in the configured path. This supports at most three series.
            if (_setting == null)
            {
                Color[] _arrColors = { Color.Red, Color.Yellow, Color.Green};
                for (int iLoop = 0; iLoop < _arrayPoints.Count; iLoop++)
                {
                    Pen drawPenValue = new Pen(new SolidBrush(_arrColors[iLoop]));
                    drawLineWithoutNaNValue(_Gd, drawPenValue, (PointF[])_arrayPoints[iLoop]);
                }
            }
            else
            {
                // The four lists are read by series index, so each needs an entry for every series
                // in _arrayPoints.
                ArrayList _arrToggles = _setting.m_arrToggles;
                ArrayList _arrColors = _setting.m_arrColors;
                ArrayList _arrLineStyles = _setting.m_arrLineStyle;
                ArrayList _arrLineWidths = _setting.m_arrLineWidth;

                for (int iLoop = 0; iLoop < _arrayPoints.Count; iLoop++)
                {
                    // A new pen is made per series; its black color is replaced before use, and it
                    // keeps the width of 1 from the Pen(Brush) constructor unless a style case
                    // changes it.
                    Pen drawPenValue = new Pen(new SolidBrush(System.Drawing.Color.Black));
                    if ((bool)_arrToggles[iLoop])
                    {
                        PointF[] drawPoint = (PointF[])_arrayPoints[iLoop];
                        drawPenValue.Color = (System.Drawing.Color)_arrColors[iLoop];
                        switch ((int)_arrLineStyles[iLoop])
                        {
                            case 0:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                drawPenValue.Width = (int)_arrLineWidths[iLoop];
                                break;
                            case 1:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                drawPenValue.Width = (int)_arrLineWidths[iLoop];
                                break;
                            case 2:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                drawPenValue.Width = (int)_arrLineWidths[iLoop];
                                break;
                            case 3:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                drawPenValue.Width = 2;
                                break;
                            case 4:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                drawPenValue.Width = 2;
                                break;
                            case 5:
                                drawPenValue.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                drawPenValue.Width = 2;
                                break;
                            // Any other style value keeps the pen's default solid pattern and
                            // width of 1.
                            default:
                                break;
                        }
                        this.drawLineWithoutNaNValue(_Gd, drawPenValue, drawPoint);
                    }
                }
            }
        }
        #endregion
    }
    #endregion

    #region UltimateOscillatorData
    /// <summary>
    /// Type Name: UltimateOscillatorData
    /// Description: UltimateOscillator計算データーの型の宣言
    /// Date: 2008-10-11
    /// </summary>
    public class UltimateOscillatorData : cChartCalcData
    {
        //最大の数値範囲

        public static int MaxRangeValue = 15;
        //現在足像データー(0)
        //DateTime
        public static int DateTimeIndex = -1;
        //Bid Open
        public static int BidOpenIndex = DateTimeIndex + 1;
        //Bid High
        public static int BidHightIndex = BidOpenIndex + 1;
        //Bid Low
        public static int BidLowIndex = BidHightIndex + 1;
        //Bid Close
        public static int BidCloseIndex = BidLowIndex + 1;
        //Ask Open
        public static int AskOpenIndex = BidCloseIndex + 1;
        //Ask High
        public static int AskHightIndex = AskOpenIndex + 1;
        //Ask Low
        public static int AskLowIndex = AskHightIndex + 1;
        //Ask Close
        public static int AskCloseIndex = AskLowIndex + 1;
        //Average Open
        public static int AverageOpenIndex = AskCloseIndex + 1;
        //Average High
        public static int AverageHightIndex = AverageOpenIndex + 1;
        //Average Low
        public static int AverageLowIndex = AverageHightIndex + 1;
        //Average Close
        public static int AverageCloseIndex = AverageLowIndex + 1;        
        //UOSI Value1
        public static int UosiValue1Index = AverageCloseIndex + 1;
        //UOSI Value2
        public static int UosiValue2Index = UosiValue1Index + + 1;
        //UOSI Value
        public static int UosiValueIndex = UosiValue2Index + 1;
       
        /// <summary>
        /// The 15 slots match the chained indexes above: DateTimeIndex of -1 puts BidOpen at 0,
        /// AverageClose at 11 and the three UOSI values at 12 to 14. Static fields initialize in
        /// declaration order, so each index is only valid while it is declared after the one it
        /// adds to.
        /// </summary>
        public UltimateOscillatorData()
        {
            m_arrValue = new double[UltimateOscillatorData.MaxRangeValue];
        }

        /// <summary>
        /// 表示される指標値の最小値と最大値
        /// </summary>
        /// <param name="chartSettings"></param>
        /// <returns></returns>
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // Returns a new array fixed at -10 to 100 on every call; the setting passed in is not
            // read.
            double[] minMax = new double[2];
            minMax[0] = -10;
            minMax[1] = 100;
            return minMax;
        }

    }
    #endregion
}
