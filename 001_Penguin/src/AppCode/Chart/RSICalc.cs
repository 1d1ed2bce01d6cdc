/*
 * Computes a three-line RSI chart (short, mid and long period) from bar data and draws it with
 * GDI+. Calc reads the three periods from m_Setting, runs calcRSI once per period over the whole
 * of m_arrOrgData, and rebuilds m_arrChartCalcData as one RSIData per bar with the price fields
 * copied and the three RSI values added. DrawOn then maps a window of those rows to screen points,
 * draws the grid through DrawGridTime, the lines through drawLines and the legend through
 * drawHeaderText. Calc must run before DrawOn, because drawing reads only m_arrChartCalcData.
 * OnMouseMove only records whether the pointer is over the small header area.
 */
#region using

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

#endregion

using FontSettings = Penguin.AppCode.ThemeManager;
namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// RSI計算器クラス
    /// </summary>
    public class RSICalc : cChartCalc
    {
        /// <summary>
        /// The three periods used by calcRSI; 9, 3 and 3 stay in force when m_Setting is null.
        /// drawHeaderText also prints them in the legend, so they always show the periods of the
        /// last Calc.
        /// </summary>
        double _shortTerm = 9;
        double _midTerm = 3;
        double _longTerm = 3;

        #region コンストラクタ

        /// <summary>
        /// 計算器のコンストラクタです。
        /// このインスタンスを作った時点で、計算部と表示部を動かすのに必要なパラメータを作ります。
        /// </summary>
        /// <param name="_arrOrgData"> 計算に使うデータ格納配列 </param>
        /// <param name="_Setting"> 表示している通貨ペア・時間軸のテクニカル設定 </param>
        /// <param name="_arrSetting"> 全てのテクニカルの設定 </param>
        /// <param name="_strCurrencyPairIndex"> 何通貨ペアの情報か </param>
        /// <param name="_strInterval"> どの時間軸のデータか </param>
        public RSICalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            // The constructor computes nothing: m_arrChartCalcData is filled only by Calc.
            m_bIsTechChart = true;
        }

        #endregion

        #region 計算

        /// <summary>
        /// 計算を行います
        /// </summary>
        /// <returns></returns>
        public override bool Calc()
        {
            if (m_Setting != null)
            {
                // These are unboxing casts, so each boxed parameter must already be a double; a
                // boxed int or decimal would throw InvalidCastException here.
                _shortTerm = (double)m_Setting.m_arrParams[0];
                _midTerm = (double)m_Setting.m_arrParams[1];
                _longTerm = (double)m_Setting.m_arrParams[2];
            }

            // Each array has exactly m_arrOrgData.Count entries and is indexed like m_arrOrgData,
            // which is why the loop below can read rsiShort[i] for bar i.
            double[] rsiShort = calcRSI(_shortTerm);
            double[] rsiMid = calcRSI(_midTerm);
            double[] rsiLong = calcRSI(_longTerm);

            // The list is rebuilt on every Calc, so it always has exactly m_arrOrgData.Count
            // entries, one RSIData per bar (null for a null bar).
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                RSIData RdData = new RSIData();
                cChartData OrgData = (cChartData)m_arrOrgData[i];
                // A null bar gets a null row rather than being skipped, so row indexes stay equal
                // to bar indexes; DrawOn and drawHeaderText rely on that.
                if (OrgData == null)
                {
                    m_arrChartCalcData.Add(null);
                    continue;
                }

                RdData.m_Date = OrgData.m_Date;

                // The source bar's array is read with RSIData's index constants, so cChartData
                // must keep its price fields at the same positions as RSIData.
                RdData.m_arrValue[RSIData.BidOpenIndex] = OrgData.m_arrValue[RSIData.BidOpenIndex];
                RdData.m_arrValue[RSIData.BidHightIndex] = OrgData.m_arrValue[RSIData.BidHightIndex];
                RdData.m_arrValue[RSIData.BidLowIndex] = OrgData.m_arrValue[RSIData.BidLowIndex];
                RdData.m_arrValue[RSIData.BidCloseIndex] = OrgData.m_arrValue[RSIData.BidCloseIndex];
                RdData.m_arrValue[RSIData.AskOpenIndex] = OrgData.m_arrValue[RSIData.AskOpenIndex];
                RdData.m_arrValue[RSIData.AskHightIndex] = OrgData.m_arrValue[RSIData.AskHightIndex];
                RdData.m_arrValue[RSIData.AskLowIndex] = OrgData.m_arrValue[RSIData.AskLowIndex];
                RdData.m_arrValue[RSIData.AskCloseIndex] = OrgData.m_arrValue[RSIData.AskCloseIndex];

                RdData.m_arrValue[RSIData.AverageOpenIndex] = OrgData.m_arrValue[RSIData.AverageOpenIndex];
                RdData.m_arrValue[RSIData.AverageHightIndex] = OrgData.m_arrValue[RSIData.AverageHightIndex];
                RdData.m_arrValue[RSIData.AverageLowIndex] = OrgData.m_arrValue[RSIData.AverageLowIndex];
                RdData.m_arrValue[RSIData.AverageCloseIndex] = OrgData.m_arrValue[RSIData.AverageCloseIndex];

                // Where calcRSI had too few bars or hit a null bar, these values are NaN, which
                // later become NaN points and a placeholder string in the legend.
                RdData.m_arrValue[RSIData.ShortValueIndex] = rsiShort[i];
                RdData.m_arrValue[RSIData.MidValueIndex] = rsiMid[i];
                RdData.m_arrValue[RSIData.LongValueIndex] = rsiLong[i];

                m_arrChartCalcData.Add(RdData);
            }

            // There is no failure path: the method returns true whenever it completes.
            return true;
        }

        /// <summary>
        /// Returns one RSI value per bar for the given period. It seeds an average gain and loss
        /// from the bars at the high end of the list, then walks down to index 0, smoothing them
        /// one bar at a time. Each change is the average close at index j minus the one at j+1, so
        /// a gain means the lower-index bar closed higher. The period highest indexes have too
        /// little history and stay NaN.
        /// </summary>
        private double[] calcRSI(double period)
        {
            int count = m_arrOrgData.Count;
            double[] rsi = new double[count];
            double up = 0;
            double down = 0;

            int i;
            // Marks the top entries NaN. Example: count 10 and period 3 give i = 10, 9, 8 passing
            // the test (13, 12, 11 > 10), so rsi[9], rsi[8] and rsi[7] are NaN and the loop stops
            // with i = 7.
            for (i = count; i > 0 && (i + period > count); i--)
            {
                rsi[i - 1] = double.NaN;
            }

            // When count < period, the loop above has already run down to i = 0, so every entry is
            // NaN. When count equals period, i also ends at 0 and both blocks below are skipped,
            // so the result is again all NaN.
            if (count < period)
            {
                return rsi; // データ件数が期間に満たない場合は、NaN配列を返す
            }

            // rsi[i - 1] is the highest index that gets a value, and it is seeded with plain
            // averages over the next period changes.
            if (i > 0)
            {
                // 最後のRSIを計算する
                if (m_arrOrgData[i - 1] == null)
                {
                    rsi[i - 1] = double.NaN;
                }
                else
                {
                    // With i = 7 and period 3, j runs 6, 7, 8, giving the changes 6-7, 7-8 and
                    // 8-9, which cover the four bars at the top of the list.
                    for (int j = i - 1; j < i - 1 + period; j++)
                    {
                        // A pair that runs past the end or has a null bar adds nothing, but the
                        // sum is still divided by the full period below.
                        if ((j + 1) < count && m_arrOrgData[j] != null && m_arrOrgData[j + 1] != null)
                        {
                            cChartData Date1 = (cChartData)m_arrOrgData[j];
                            cChartData Date2 = (cChartData)m_arrOrgData[j + 1];
                            double dif = Date1.m_arrValue[RSIData.AverageCloseIndex] - Date2.m_arrValue[RSIData.AverageCloseIndex];
                            if (dif >= 0)
                            {
                                up += dif;
                            }
                            else
                            {
                                down -= dif;
                            }
                        }
                    }

                    // Example: average closes 10, 11, 9, 12 at indexes 6 to 9 give changes -1, +2,
                    // -3, so up = 2/3 and down = 4/3. rsi[6] = (2/3) / 2 * 100 ≈ 33.33.
                    up = up / period;
                    down = down / period;
                    // A window with no change in either direction gives 0 / 0; it is reported as
                    // 100 instead of NaN.
                    if (up + down == 0)
                    {
                        rsi[i - 1] = 100;
                    }
                    else
                    {
                        rsi[i - 1] = up / (up + down) * 100;
                    }
                }
            }

            #region RSIを計算

            // Each lower index updates the running averages with one new change, so rsi[0] carries
            // the longest history.
            for (int j = i - 2; j >= 0; j--)
            {
                if (j + 1 < count)
                {
                    // A gap gives NaN for this bar, but up and down are not reset, so smoothing
                    // resumes from the earlier averages at the next valid pair.
                    if (m_arrOrgData[j] == null || m_arrOrgData[j + 1] == null)
                    {
                        rsi[j] = double.NaN;
                    }
                    else
                    {
                        cChartData Date1 = (cChartData)m_arrOrgData[j];
                        cChartData Date2 = (cChartData)m_arrOrgData[j + 1];

                        double dif = Date1.m_arrValue[RSIData.AverageCloseIndex] - Date2.m_arrValue[RSIData.AverageCloseIndex];
                        double upValue = dif > 0 ? dif : 0;
                        double downValue = dif < 0 ? -dif : 0;
                        // The old average keeps a weight of (period - 1) / period. Continuing the
                        // example with a change of +1: up = (2/3 * 2 + 1) / 3 = 7/9 and down =
                        // (4/3 * 2 + 0) / 3 = 8/9, so RSI = 7/15 * 100 ≈ 46.67.
                        up = (up * (period - 1) + upValue) / period;
                        down = (down * (period - 1) + downValue) / period;
                        if (up + down == 0)
                        {
                            rsi[j] = 100;
                        }
                        else
                        {
                            rsi[j] = up / (up + down) * 100;
                        }
                    }
                }
                else
                {
                    rsi[j] = double.NaN;
                }
            }
            #endregion
            return rsi;
        }
        #endregion

        #region 描画

        /// <summary>
        /// 指定イメージにチャートを描画します。
        /// </summary>
        /// <param name="_Gd"></param>
        /// <param name="_AllWidth"></param>
        /// <param name="_AllHeight"></param>
        /// <param name="_Width"></param>
        /// <param name="_Height"></param>
        /// <param name="_X"></param>
        /// <param name="_Y"></param>
        /// <param name="_Min"></param>
        /// <param name="_Max"></param>
        /// <param name="_iStart"></param>
        /// <param name="_iNum"></param>
        /// <param name="_DecimalEffectiveDigit"></param>
        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // Chooses between a window that lies fully inside the computed rows and one that runs
            // past the last row.
            if ((_iStart + _iNum) <= m_arrChartCalcData.Count)
            {
                // The value range comes from the base class. It fixes the vertical scale for all
                // three lines, so they share one axis.
                double[] dMinMax = GetValueMinMax(_iStart, _iNum + _iStart - 1);

                // Each bar gets an equal slot, and each point sits at the centre of its slot.
                // Example: _X 0, _Width 30 and _iNum 3 give slots 10 wide with points at x = 5, 15
                // and 25.
                double dWidth = _Width / _iNum;
                int iIndex = _iStart + _iNum - 1;

                #region 計算データを作る
                // 表示開始レコード検索
                PointF[] dataST = new PointF[_iNum];
                PointF[] dataMD = new PointF[_iNum];
                PointF[] dataLG = new PointF[_iNum];
                double dStartinPointF = _X + dWidth / 2;

                // Rows are read from the highest index down while x grows. The highest row
                // therefore lands in the last array slot at the leftmost x, and row _iStart lands
                // in slot 0 at the rightmost x. With _iStart 5 and _iNum 3, row 7 goes to slot 2
                // at x 5 and row 5 to slot 0 at x 25.
                int j = iIndex - _iStart;
                while (iIndex >= _iStart)
                {
                    RSIData rsiData = (RSIData)m_arrChartCalcData[iIndex];
                    if (rsiData != null)
                    {
                        double dShortinPointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.ShortValueIndex], true);
                        double dMidinPointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.MidValueIndex], true);
                        double dLinePointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.LongValueIndex], true);

                        PointF drawingPointST = new PointF((float)dStartinPointF, (float)dShortinPointF);
                        PointF drawingPointMD = new PointF((float)dStartinPointF, (float)dMidinPointF);
                        PointF drawingPointLG = new PointF((float)dStartinPointF, (float)dLinePointF);

                        dataST[j] = drawingPointST;
                        dataMD[j] = drawingPointMD;
                        dataLG[j] = drawingPointLG;
                    }
                    else
                    {
                        // A null row becomes a NaN point in all three arrays, so the arrays stay
                        // exactly _iNum long and aligned with the slots.
                        dataST[j] = new PointF(float.NaN, float.NaN);
                        dataMD[j] = new PointF(float.NaN, float.NaN);
                        dataLG[j] = new PointF(float.NaN, float.NaN);
                    }
                    dStartinPointF += dWidth;
                    iIndex--;
                    j--;
                }

                #endregion

                // 目盛りを描画する
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, dMinMax[0], dMinMax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                // 線を描画する。
                ArrayList dataPoints = new ArrayList();
                // The order short, mid, long matches the toggle, colour and style lists indexed 0
                // to 2 in drawLines and drawHeaderText.
                dataPoints.Add(dataST);
                dataPoints.Add(dataMD);
                dataPoints.Add(dataLG);

                // The grid is drawn first and the lines after it, so the lines stay visible on top
                // of it.
                drawLines(_Gd, m_Setting, dataPoints);

                // テクニカル線の名前と値を表示する
                drawHeaderText(_Gd, m_Setting, dataPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }
            else
            {
                // The end index is the last row, Count - 1, so the min/max lookup stays within
                // the available data.
                double[] dMinMax = GetValueMinMax(_iStart, m_arrChartCalcData.Count - 1);

                // Only rows _iStart to Count - 1 exist here, but the slot width still divides by
                // _iNum, so the bars keep the same spacing as in a full window.
                double dWidth = _Width / _iNum;
                int iIndex = m_arrChartCalcData.Count - 1;

                #region 計算データを作る
                // 表示開始レコード検索
                PointF[] dataST = new PointF[_iNum];
                PointF[] dataMD = new PointF[_iNum];
                PointF[] dataLG = new PointF[_iNum];
                // Every slot starts as NaN, because slots with no row are never written by the
                // loop below.
                for (int k = 0; k < _iNum; k++)
                {
                    dataST[k] = new PointF(float.NaN, float.NaN);
                    dataMD[k] = new PointF(float.NaN, float.NaN);
                    dataLG[k] = new PointF(float.NaN, float.NaN);
                }
                double dStartinPointF = _X + dWidth / 2;

                // The last row takes the leftmost x. Example: Count 6, _iStart 4 and _iNum 5 give
                // j = 1 for row 5 at x = dWidth / 2, then j = 0 for row 4 at 1.5 × dWidth, while
                // slots 2 to 4 stay NaN.
                int j = iIndex - _iStart;
                while (iIndex >= _iStart)
                {
                    RSIData rsiData = (RSIData)m_arrChartCalcData[iIndex];
                    if (rsiData != null)
                    {
                        double dShortinPointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.ShortValueIndex], true);
                        double dMidinPointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.MidValueIndex], true);
                        double dLinePointF = _Y + xutil.MapValueToY(dMinMax[0], dMinMax[1], _Height, rsiData.m_arrValue[RSIData.LongValueIndex], true);

                        PointF drawingPointST = new PointF((float)dStartinPointF, (float)dShortinPointF);
                        PointF drawingPointMD = new PointF((float)dStartinPointF, (float)dMidinPointF);
                        PointF drawingPointLG = new PointF((float)dStartinPointF, (float)dLinePointF);

                        dataST[j] = drawingPointST;
                        dataMD[j] = drawingPointMD;
                        dataLG[j] = drawingPointLG;
                    }
                    else
                    {
                        dataST[j] = new PointF(float.NaN, float.NaN);
                        dataMD[j] = new PointF(float.NaN, float.NaN);
                        dataLG[j] = new PointF(float.NaN, float.NaN);
                    }
                    dStartinPointF += dWidth;
                    iIndex--;
                    j--;
                }

                #endregion
                // 目盛りを描画する
                DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, dMinMax[0], dMinMax[1], _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, 0);

                // 線を描画する。
                ArrayList dataPoints = new ArrayList();
                dataPoints.Add(dataST);
                dataPoints.Add(dataMD);
                dataPoints.Add(dataLG);

                drawLines(_Gd, m_Setting, dataPoints);

                // テクニカル線の名前と値を表示する
                drawHeaderText(_Gd, m_Setting, dataPoints, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }

        }

        /// <summary>
        /// OnMouseMove  
        /// </summary>
        /// <param name="x"> チャートコントロールの中でのマウスの横軸 </param>
        /// <param name="y"> チャートコントロールの中でのマウスの縦軸 </param>
        public override void OnMouseMove(float x, float y)
        {
            // The base handler runs first, and the hit test below uses pMousePoint rather than the
            // x and y arguments.
            base.OnMouseMove(x, y);
            // The flag is cleared on every move, so it is true only while the latest pointer
            // position is inside the header area.
            isOnHeaderMouseMove = false;// メソッドの初めにフラグを「false」にします

            Font fontHeader = null;

            // The settings entry at index 30 is cast to cChartDetailSetting. The font is (size -
            // 1) × 1.3333333 pixels, so size 13 gives 16 px, and size 17 alone gets bold.
            if (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize == 17)
            {
                fontHeader = new System.Drawing.Font(FontSettings.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize - 1) * 1.3333333F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                fontHeader = new System.Drawing.Font(FontSettings.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize - 1) * 1.3333333F, System.Drawing.GraphicsUnit.Pixel);
            }

            ResourceManager res_man = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            string[] strTitle = new string[] { js.bta(307828) };
            SizeF size = new System.Drawing.SizeF(27.517000F, 15f);// ヘッダー情報を書くエリアの大きさ

            // The area starts at x 0, one pixel below m_HeaderTextPointF.Y, and is 27 by 15 pixels
            // after the int casts.
            Rectangle areaHeader = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)size.Width, (int)size.Height);// ヘッダーの描画エリアを定義する
            if (areaHeader.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))// マウスの座標がエリアの中であれば、「true」にします
            {
                isOnHeaderMouseMove = true;
            }
        }

        /// <summary>
        /// テクニカル線の名前と値を表示する
        /// </summary>
        /// <param name="_Gd"></param>
        /// <param name="_setting"></param>
        /// <param name="_arrayPoints"></param>
        /// <param name="_AllWidth"></param>
        /// <param name="_Y"></param>
        /// <param name="_DecimalEffectiveDigit"></param>
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // When the chart top is less than 10 pixels down, only a 4.5-pixel background strip is
            // painted and no legend text is drawn.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalDetailBackgroundColor),
                    1, 0, (float)(_AllWidth - 0.5), 4.5f);
                return;
            }
            else
            {
                // The background covers the full width from the top down to one pixel above _Y,
                // which clears the previous legend before the new text is drawn.
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalDetailBackgroundColor),
                    1, 0, (float)(_AllWidth - 0.5), (float)_Y - 1);
            }


            Font fontHeader = null;

            if (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize == 17)
            {
                fontHeader = new System.Drawing.Font(FontSettings.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize - 1) * 1.3333333F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                fontHeader = new System.Drawing.Font(FontSettings.GetInstance().ChartFont.FontFamily, (((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextSize - 1) * 1.3333333F, System.Drawing.GraphicsUnit.Pixel);
            }

            #region 値を取る

            // Without the cross line, the legend shows the values of row m_ValidID. With the cross
            // line, m_TechValue1 to 3 keep whatever values were stored elsewhere.
            if (m_bIsShowCrossLine == false)
            {
                m_TechValue1 = ((RSIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RSIData.ShortValueIndex];
                m_TechValue2 = ((RSIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RSIData.MidValueIndex];
                m_TechValue3 = ((RSIData)m_arrChartCalcData[m_ValidID]).m_arrValue[RSIData.LongValueIndex];
            }

            #endregion

            #region 表示テキスト

            // strTitle[0] is the heading, and entries 1 to 3 are composite format strings for the
            // three lines. Each takes the period as argument 0 and the formatted value as argument
            // 1.
            ResourceManager res_man = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            string[] strTitle = new string[] { 
                        js.bta(307771),
                        res_man.GetString(js.bta(307755), m_CultureInfo) + js.bta(307733) ,  // 短期
                        res_man.GetString(js.bta(307742), m_CultureInfo) + js.bta(307733) ,  // 中期
                        res_man.GetString(js.bta(307718), m_CultureInfo) + js.bta(307733)  // 長期
                    };

            #endregion
            // With no setting, only the background is painted and no legend is drawn.
            if (_setting != null)
            {
                _Gd.DrawString(strTitle[0], fontHeader, new SolidBrush(((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextColor), 0, 0);// 見出しを書きます
                SizeF fontsize = _Gd.MeasureString(strTitle[0], fontHeader);// 見出しの描画ラインを描きます
                // The underline sits two pixels above the bottom of the measured heading and stops
                // five pixels short of its width.
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)(m_arrSetting[30])).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + fontsize.Height - 2, fontsize.Width - 5, (int)m_HeaderTextPointF.Y + fontsize.Height - 2);

                // Each enabled line's text starts where the previous text ended, so a disabled
                // line leaves no gap.
                float curPos = fontsize.Width;// テキストの横位置をずらすために設定する変数
                ArrayList arrtoggle = _setting.m_arrToggles;// _settingからトグルと色を定義する
                ArrayList arrCo = _setting.m_arrColors;

                // Index i selects the colour and toggle for the line, and strTitle[i + 1] skips
                // the heading entry.
                for (int i = 0; i < 3; i++) // 最大設定数分のテキストを書く
                {
                    Pen pen = new Pen(new SolidBrush((Color)arrCo[i]));// 折れ線の線の色を定義する
                    if ((bool)arrtoggle[i])// トグルにチェックがあれば、表示する
                    {
                        string text = "";// 表示用のテキスト
                        switch (i)// 線の名前を決める
                        {
                            case 0:
                                // A NaN value is replaced by a fixed placeholder string instead of
                                // a number. The period is printed from the field last set by Calc.
                                text = string.Format(strTitle[i + 1],
                                    _shortTerm,
                                    !double.IsNaN(m_TechValue1) ? m_TechValue1.ToString(js.bta(307955)) : js.bta(307727));
                                _Gd.DrawString(text, fontHeader, new SolidBrush(pen.Color), curPos, 0);
                                fontsize = _Gd.MeasureString(text, fontHeader);
                                curPos = curPos + fontsize.Width;
                                break;
                            case 1:
                                text = string.Format(strTitle[i + 1],
                                    _midTerm,
                                    !double.IsNaN(m_TechValue2) ? m_TechValue2.ToString(js.bta(307955)) : js.bta(307727));
                                _Gd.DrawString(text, fontHeader, new SolidBrush(pen.Color), curPos, 0);
                                fontsize = _Gd.MeasureString(text, fontHeader);
                                curPos = curPos + fontsize.Width;
                                break;
                            case 2:
                                text = string.Format(strTitle[i + 1],
                                    _longTerm,
                                    !double.IsNaN(m_TechValue3) ? m_TechValue3.ToString(js.bta(307955)) : js.bta(307727));
                                _Gd.DrawString(text, fontHeader, new SolidBrush(pen.Color), curPos, 0);
                                fontsize = _Gd.MeasureString(text, fontHeader);
                                curPos = curPos + fontsize.Width;
                                break;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// 折れ線を描く
        /// </summary>
        /// <param name="_Gd"></param>
        /// <param name="_setting"></param>
        /// <param name="_arrayPoints"></param>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            // With no setting, every array is drawn solid in red, yellow and green, and toggles
            // are ignored. The array of three colours limits this path to three lines.
            if (_setting == null)// テクニカルがない場合には、最大3本の折れ線を描く
            {
                Color[] arrColor = new Color[]{Color.Red, Color.Yellow, Color.Green};
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    _Gd.DrawLines(new Pen(new SolidBrush(arrColor[i])), (PointF[])_arrayPoints[i]);
                }
            }
            else// テクニカルの場合には、以下の設定で折れ線を描く
            {
                ArrayList arrToggle = _setting.m_arrToggles;
                ArrayList arrColor = _setting.m_arrColors;
                ArrayList arrDashPatern = _setting.m_arrLineStyle;
                ArrayList arrWidth = _setting.m_arrLineWidth;

                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // A pen built from a brush starts one unit wide and solid. A style code
                    // outside 0 to 5 keeps that width and style, with only the colour changed.
                    Pen pen = new Pen(new SolidBrush(System.Drawing.Color.Black));

                    if ((bool)arrToggle[i])
                    {
                        PointF[] arrPoints = (PointF[])_arrayPoints[i];
                        pen.Color = (Color)arrColor[i];

                        // Codes 0, 1 and 2 give solid, dash and dash-dot lines at the configured
                        // width. Codes 3, 4 and 5 give the same three styles at a fixed width of
                        // 2.
                        switch ((int)arrDashPatern[i])
                        {
                            case 0:
                                pen.Width = (int)arrWidth[i];
                                break;
                            case 1:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (int)arrWidth[i];
                                break;
                            case 2:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = (int)arrWidth[i];
                                break;
                            case 3:
                                pen.Width = 2;
                                break;
                            case 4:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;
                            case 5:
                                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                        }
                        // Points are passed to the base helper with NaN entries still in place;
                        // the null-setting path above passes them straight to Graphics.DrawLines.
                        drawLineWithoutNaNValue(_Gd, pen, arrPoints);
                    }
                }
            }
        }

        #endregion
    }
}
