/*
 * Turns a list of source bars into H-L band chart data and draws it. Calc reads the two periods
 * from the settings and builds the upper band as the highest average high over the bars that
 * follow each index. It builds the lower band as the lowest average low over those bars, averages
 * the two into the middle band, and stores one HLBandData per source bar, with a null source bar
 * giving a null entry. DrawOn maps the visible slice of that list to screen points, flags whether
 * the pointer lies on a visible band segment, then draws the lines and the header with the current
 * values. OnMouseMove separately flags when the pointer is over the header title box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Schema;
using System.Resources;
using System.Collections;


namespace Penguin.AppCode.Chart
{
    public class HLBandDataCalc : cChartCalc
    {
        /// <summary>
        /// Default periods used while m_Setting is null; Calc overwrites both from m_arrParams, and
        /// drawHeaderText prints them beside the band labels.
        /// </summary>
        int _HBand = 20;     // H-Band 計算期間
        int _LBand = 20;     // L-Band 計算期間

        public HLBandDataCalc(ArrayList _arrOrgData,
                                cChartSetting _Setting,
                                cChartSetting[] _arrSetting,
                                string _strCurrencyPairIndex,
                                string _strInterval)
                : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            // With a null setting this assignment is skipped, and Calc keeps the 20/20 defaults if
            // m_Setting is still null when it runs.
            if (_Setting != null)
            {
                this.m_Setting = _Setting;
            }
        }


        //	原データから表示データにデータ変更
        public override bool Calc()
        {
            // With no source bars nothing is rebuilt: m_arrChartCalcData keeps its previous
            // contents and the method still returns true.
            if (m_arrOrgData.Count > 0)
            {

                if (m_Setting != null)
                {       //m_Setting Transfer
                    double[] arrParmHBand;
                    // Position 0 is the upper period and position 1 the lower, matching the order
                    // in which cChartstdHLBand.TransferData adds them; fewer than two entries
                    // would make the reads below go out of range.
                    ArrayList arrParamChanged = m_Setting.m_arrParams;
                    arrParmHBand = new double[arrParamChanged.Count];
                    arrParamChanged.CopyTo(arrParmHBand);

                    // The cast truncates toward zero, so a stored period of 20.9 becomes 20.
                    _HBand = (int)arrParmHBand[0];
                    _LBand = (int)arrParmHBand[1];
                }

                // Both band arrays have one slot per source bar, so index i lines up with
                // m_arrOrgData[i] and with the HLBandData built for it below.
                double[] arrHBand = CalcHBand(_HBand, m_arrOrgData.Count);
                double[] arrLBand = CalcLBand(_LBand, m_arrOrgData.Count);
                double[] arrInterBand = CalcInterBand(arrHBand, arrLBand);

                this.m_arrChartCalcData = new ArrayList();
                for (int i = 0; i < m_arrOrgData.Count; i++)
                {
                    HLBandData calcData = new HLBandData();
                    cChartData chartData = (cChartData)m_arrOrgData[i];
                    // A null source bar becomes a null entry, so the result list keeps the same
                    // length and index positions as the source; DrawOn and drawHeaderText check
                    // for these nulls.
                    if (chartData == null)
                    {
                        this.m_arrChartCalcData.Add(null);
                        continue;
                    }

                    // Slots 0 to 11 are copied position for position, so cChartData.m_arrValue
                    // must use the same price layout as HLBandData for those slots.
                    calcData.m_Date = chartData.m_Date;

                    //	生Dataをコピー（DateTimeはコピー不要）
                    calcData.m_arrValue[HLBandData.HLBANDDATA_BIDOPEN_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_BIDOPEN_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_BIDHIGHT_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_BIDHIGHT_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_BIDLOW_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_BIDLOW_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_BIDCLOSE_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_BIDCLOSE_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_ASKOPEN_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_ASKOPEN_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_ASKHIGHT_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_ASKHIGHT_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_ASKLOW_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_ASKLOW_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_ASKCLOSE_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_ASKCLOSE_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_OPEN_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_OPEN_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_HIGHT_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_HIGHT_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_LOW_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_LOW_INDEX];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_CLOSE_INDEX] =
                                                chartData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_CLOSE_INDEX];

                    //  HLBand計算結果
                    calcData.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX] = arrHBand[i];
                    // Upper, middle and lower band go into slots 12, 13 and 14; any of them can be
                    // NaN when the bar lacks a full window.
                    calcData.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX] = arrInterBand[i];
                    calcData.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX] = arrLBand[i];

                    this.m_arrChartCalcData.Add(calcData);
                }
            }
            return true;
        }


        /// <summary>
        /// For bar i the window is the period bars at indices i+1 through i+period, not including i
        /// itself. Example with 25 bars and period 20: bar 0 takes the highest average high of bars
        /// 1 to 20, bar 4 takes it over bars 5 to 24, and bars 5 to 24 get NaN because i+period
        /// reaches the end of the list.
        /// </summary>
        private double[] CalcHBand(int period, int count)
        {
            double[] HBandArray = new double[count];        //highest value of High

            for (int i = 0; i < count; i++)
            {
                // Starts at 0 and is raised by each non-null bar's average high in the window;
                // null bars inside the window are skipped.
                double max = 0;
                if (i + period >= m_arrOrgData.Count)
                {
                    HBandArray[i] = double.NaN;
                }
                else
                {
                    // The window must begin on a real bar: if the bar right after i is null, the
                    // result for i is NaN even when later bars in the window exist.
                    if (m_arrOrgData[i + 1] == null)            //i+1から始まるはず。
                    {
                        HBandArray[i] = double.NaN;
                    }
                    else
                    {
                        for (int j = i + 1; j < i + period + 1; j++)
                        {
                            if (j >= m_arrOrgData.Count)
                                break;
                            cChartData bandData = (cChartData)m_arrOrgData[j];
                            if (bandData != null)
                            {
                                // Compares the average high slot, not the bid or ask high.
                                if (max < bandData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_HIGHT_INDEX])
                                {
                                    max = bandData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_HIGHT_INDEX];
                                }
                            }
                        }

                        HBandArray[i] = max;
                    }
                }
            }

            return HBandArray;
        }


        /// <summary>
        /// Uses the same i+1 through i+period window and the same NaN rules as CalcHBand, but keeps
        /// the lowest average low.
        /// </summary>
        private double[] CalcLBand(int period, int count)
        {
            double[] LBandArray = new double[count];        //lowest value of Low

            for (int i = 0; i < count; i++)
            {
                // Starts at Double.MaxValue so the first non-null bar always replaces it; bar i+1
                // is known to be non-null in this branch, so the stored result is always an actual
                // average low.
                double min = Double.MaxValue;
                if (i + period >= m_arrOrgData.Count)
                {
                    LBandArray[i] = double.NaN;
                }
                else
                {
                    if (m_arrOrgData[i + 1] == null)
                    {
                        LBandArray[i] = double.NaN;
                    }
                    else
                    {
                        for (int j = i + 1; j < i + period + 1; j++)
                        {
                            if (j >= m_arrOrgData.Count)
                                break;
                            cChartData bandData = (cChartData)m_arrOrgData[j];
                            if (bandData != null)
                            {
                                // Compares the average low slot, so both bands are built from the
                                // average price series.
                                if (min > bandData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_LOW_INDEX])
                                {
                                    min = bandData.m_arrValue[HLBandData.HLBANDDATA_AVERAGE_LOW_INDEX];
                                }
                            }
                        }
                        LBandArray[i] = min;
                    }
                }
            }

            return LBandArray;
        }


        /// <summary>
        /// Both arrays must have the same length, which holds because Calc sizes each of them to
        /// m_arrOrgData.Count.
        /// </summary>
        private double[] CalcInterBand(double[] hBand, double[] lBand)
        {
            double[] interBandArray = new double[hBand.Length];

            for (int i = 0; i < hBand.Length; i++)
            {
                if (hBand[i] == double.NaN ||
                    lBand[i] == double.NaN)
                {
                    interBandArray[i] = double.NaN;
                }
                else
                {
                    // The middle band is the midpoint: upper 1.25 and lower 1.15 give 1.20.
                    // Floating-point addition carries NaN through, so a NaN in either band gives
                    // NaN here.
                    interBandArray[i] = (hBand[i] + lBand[i]) / 2.0;
                }
            }

            return interBandArray;
        }


        //打ち出し
        public override void DrawOn(Graphics _Gd,
                                double _AllWidth,
                                double _AllHeight,
                                double _Width,
                                double _Height,
                                double _X,
                                double _Y,
                                double min,
                                double max,
                                int _iStart,
                                int _iNum,
                                int _DecimalEffectiveDigit)
        {
            // Anti-aliasing is switched on for this drawing only and set back to None at the end
            // of the method.
            _Gd.SmoothingMode = SmoothingMode.AntiAlias;
            ArrayList TglArray;
            // Cleared on every draw and set again only if the pointer lies on a segment of a
            // toggled-on band, so it reflects the latest frame.
            isOnMouseMove = false;


            //データがなくてもグラフを表示するために中身を変更する
            if ((_iStart + _iNum) <= this.m_arrChartCalcData.Count)
            {     //元データがある場合


                // First branch: the list holds enough entries for the whole window from _iStart to
                // _iStart+_iNum-1.
                TglArray = m_Setting.m_arrToggles;

                double[] arr = new double[2];
                arr[0] = min; arr[1] = max;

                // Each bar gets an equal horizontal slot. Example: width 400 and 20 bars give a
                // pitch of 20, and the first point sits at _X+10, the centre of its slot.
                double _PitchWidth = (double)_Width / _iNum;
                // The walk starts at the highest index of the window and counts down while X moves
                // right, so larger indices are drawn further left.
                int i = _iStart + _iNum - 1;
                int m = 0;

                // Each array is filled from its last element toward element 0, so element m
                // belongs to bar _iStart+m and element 0 is the rightmost point.
                PointF[] Points_H = new PointF[_iNum];
                PointF[] Points_M = new PointF[_iNum];
                PointF[] Points_L = new PointF[_iNum];
                
                double X = _X + _PitchWidth / 2;
                double Y_H = _Y; double Y_M = _Y; double Y_L = _Y;
                double min1 = arr[1];
                double max1 = arr[0];
                m = i - _iStart;


                while (i >= _iStart)
                {
                    if (i > this.m_arrChartCalcData.Count - 1)      //必要分がなければ既存分だけ表示 オーバーフローするときは最終分まで
                    {
                        i = this.m_arrChartCalcData.Count - 1;
                        m = i - _iStart;
                    }


                    HLBandData data = (HLBandData)this.m_arrChartCalcData[i];

                    if (data != null)
                    {

                        // Vertical positions come from the min and max passed in, offset by the
                        // plot top _Y, so all three bands share one scale.
                        Y_H = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX], true);
                        Y_M = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX], true);
                        Y_L = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX], true);

						PointF Point_H = new PointF((float)X, (float)Y_H);
						PointF Point_M = new PointF((float)X, (float)Y_M);
						PointF Point_L = new PointF((float)X, (float)Y_L);
						Points_H[m] = Point_H;
						Points_M[m] = Point_M;
						Points_L[m] = Point_L;

                        // The leftmost point of the window has no neighbour at m+1, so hit-testing
                        // starts at the second point; each segment joins this point to the one
                        // placed on the previous pass.
                        if (i < _iStart + _iNum - 1)
						{
                            bool isMouse = false;

                            // Toggle positions come from ChartSettingTech, and only visible bands
                            // are tested. Nothing in this pass clears isOnMouseMove, so a later
                            // band that misses cannot undo an earlier hit.
                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_HBAND] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_H[m + 1], Point_H, this.pMousePoint);
                                if (isMouse)
                                {
                                    isOnMouseMove = true;
                                }
                            }

                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_INTER] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_M[m + 1], Point_M, this.pMousePoint);
                                if (!(isOnMouseMove))
                                {
                                    if (isMouse)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }

                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_LBAND] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_L[m + 1], Point_L, this.pMousePoint);
                                if (!(isOnMouseMove))
                                {
                                    if (isMouse)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                        }
                    }

                    else
                    {           //data==null
                        // A null bar leaves a NaN point in all three arrays rather than a real
                        // coordinate.
                        Points_H[m] = new PointF(float.NaN, float.NaN);
                        Points_M[m] = new PointF(float.NaN, float.NaN);
                        Points_L[m] = new PointF(float.NaN, float.NaN);
                    }

                    X += _PitchWidth;
                    i--; m--;
                }

                ArrayList pp;
                pp = new ArrayList();
                pp.Add(Points_H);
                pp.Add(Points_M);
                pp.Add(Points_L);
                // The list order H, M, L is what drawLines matches against toggle, colour, style
                // and width positions 0, 1 and 2.
                drawLines(_Gd, m_Setting, pp);

                // The header is drawn after the lines, so on the same Graphics it lands on top of
                // them.
                drawHeaderText(_Gd, m_Setting, pp, _AllWidth - 2, _Y, _DecimalEffectiveDigit);
            }

            else
            {               //元データが足りない場合

                // Fewer bars exist than the window needs. i starts from the last bar that falls in
                // range, and the remaining slots, not filled by this loop, stay NaN.
                TglArray = m_Setting.m_arrToggles;

                double[] arr = new double[2];
                arr[0] = min; arr[1] = max;

                double _PitchWidth = (double)_Width / _iNum;
                // Example: with _iStart 0, _iNum 50 and 30 bars, i and m both start at 29, so
                // points 0 to 29 are filled and 30 to 49 stay NaN. With a nonzero _iStart this
                // start lies past the end, and the check inside the loop pulls i back to the last
                // bar.
                int i = _iStart + this.m_arrChartCalcData.Count - 1;
                int m = 0;

                PointF[] Points_H = new PointF[_iNum];
                PointF[] Points_M = new PointF[_iNum];
                PointF[] Points_L = new PointF[_iNum];
                // New PointF arrays hold (0,0) in every slot, so this prefill is what makes the
                // slots with no bar hold NaN instead.
                for (int k = 0; k < _iNum; k++)
                {
                    Points_H[k] = new PointF(float.NaN, float.NaN);
                    Points_M[k] = new PointF(float.NaN, float.NaN);
                    Points_L[k] = new PointF(float.NaN, float.NaN);
                }

                double X = _X + _PitchWidth / 2;
                double Y_H = _Y; double Y_M = _Y; double Y_L = _Y;
                double min1 = arr[1];
                double max1 = arr[0];
                m = i - _iStart;


                while (i >= _iStart)
                {
                    if (i > this.m_arrChartCalcData.Count - 1)      //必要分がなければ既存分だけ表示 オーバーフローするときは最終分まで
                    {
                        i = this.m_arrChartCalcData.Count - 1;
                        m = i - _iStart;
                    }


                    HLBandData data = (HLBandData)this.m_arrChartCalcData[i];

                    if (data != null)
                    {

                        Y_H = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX], true);
                        Y_M = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX], true);
                        Y_L = _Y + xutil.MapValueToY(arr[0], arr[1], _Height, data.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX], true);


						PointF Point_H = new PointF((float)X, (float)Y_H);
						PointF Point_M = new PointF((float)X, (float)Y_M);
						PointF Point_L = new PointF((float)X, (float)Y_L);
						Points_H[m] = Point_H;
						Points_M[m] = Point_M;
						Points_L[m] = Point_L;

						// Same segment hit-test as the first branch; because the list is shorter
						// than the window, m stays at most _iNum-2 and m+1 stays inside the
						// arrays.
						if (i < _iStart + _iNum - 1)
						{
                            bool isMouse = false;

                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_HBAND] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_H[m + 1], Point_H, this.pMousePoint);
                                if (isMouse)
                                {
                                    isOnMouseMove = true;
                                }
                            }

                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_INTER] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_M[m + 1], Point_M, this.pMousePoint);
                                if (!(isOnMouseMove))
                                {
                                    if (isMouse)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }

                            if ((bool)TglArray[(int)ChartSetting.ChartSettingTech.HLBAND_LBAND] == true)
                            {
                                isMouse = CommonUtility.IsOnLine(Points_L[m + 1], Point_L, this.pMousePoint);
                                if (!(isOnMouseMove))
                                {
                                    if (isMouse)
                                    {
                                        isOnMouseMove = true;
                                    }
                                }
                            }
                        }
                    }


                    else           //data==null
                    {
                        Points_H[m] = new PointF(float.NaN, float.NaN);
                        Points_M[m] = new PointF(float.NaN, float.NaN);
                        Points_L[m] = new PointF(float.NaN, float.NaN);
                    }

                    X += _PitchWidth;
                    i--; m--;
                }

                ArrayList pp;
                pp = new ArrayList();
                pp.Add(Points_H);
                pp.Add(Points_M);
                pp.Add(Points_L);

                drawLines(_Gd, m_Setting, pp);

                drawHeaderText(_Gd, m_Setting, pp, _AllWidth, _Y, _DecimalEffectiveDigit);
            }

            // Restores the default so drawing done later on the same Graphics is not anti-aliased.
            _Gd.SmoothingMode = SmoothingMode.None;
        }


        //--------------------------------------------------------------------
        //ラインの描画
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            // Draws each band array as one polyline; position i of _arrayPoints is matched with
            // position i of every settings list.
            Color[] colors;
            if (_setting == null)
            {   //デフォルト
                // Without a setting, all three lines are drawn in fixed default colours with no
                // toggle check, straight through Graphics.DrawLines.
                colors = new Color[] { Color.Red, Color.Yellow, Color.Green };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    _Gd.DrawLines(new Pen(new SolidBrush(colors[i])), (PointF[])_arrayPoints[i]);
                }
            }

            else
            {

                ArrayList TglArray = _setting.m_arrToggles;
                ArrayList ParamArray = _setting.m_arrParams;
                ArrayList CrcArray = _setting.m_arrColors;
                ArrayList LineStyleArray = _setting.m_arrLineStyle;
                ArrayList LineWidthArray = _setting.m_arrLineWidth;

                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    // A new pen for each band starts solid and 1 pixel wide, so a style value that
                    // matches no case below draws a plain 1-pixel line in the band colour.
                    Pen pen = new Pen(new SolidBrush(Color.Black));
                    if ((bool)TglArray[i])
                    {
                        PointF[] points = (PointF[])_arrayPoints[i];

                        pen.Color = (Color)CrcArray[i];

                        switch ((int)LineStyleArray[i])
                        {
                            case (int)ChartConst.LineStyleIndex.NORMAL:
                                // The three plain styles take their width from m_arrLineWidth,
                                // whose entries must be boxed ints for this cast.
                                pen.Width = (int)LineWidthArray[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.DASH:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = (int)LineWidthArray[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.DOTTED:
                                // The dotted styles use DashStyle.DashDot, not DashStyle.Dot.
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = (int)LineWidthArray[i];
                                break;

                            case (int)ChartConst.LineStyleIndex.NORMAL_THICK:
                                // The thick styles ignore m_arrLineWidth and always use width 2.
                                pen.Width = 2;
                                break;

                            case (int)ChartConst.LineStyleIndex.DASH_THICK:
                                pen.DashStyle = DashStyle.Dash;
                                pen.Width = 2;
                                break;

                            case (int)ChartConst.LineStyleIndex.DOTTED_THICK:
                                pen.DashStyle = DashStyle.DashDot;
                                pen.Width = 2;
                                break;
                        }

                        drawLineWithoutNaNValue(_Gd, pen, points);
                    }
                }
            }
        }

        //MouseMove
        public override void OnMouseMove(float x, float y)
        {
            // After the base call, isOnHeaderMouseMove is recomputed from scratch, so it is true
            // only while pMousePoint is inside the title box.
            base.OnMouseMove(x, y);
            isOnHeaderMouseMove = false;
            Font FontForHeader;
            if (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize == 17)
                FontForHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                                       (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize - 1) * 1.33333333f,
                                       FontStyle.Bold, GraphicsUnit.Pixel);
            else
                FontForHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                                       (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize - 1) * 1.33333333f, GraphicsUnit.Pixel);
            ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            String[] _StrHead = new String[] { _rm.GetString("CHANALLOGS_FX", m_CultureInfo) + "：" ,
                                               _rm.GetString("CHANALLOGS_HBAND", m_CultureInfo) + "(",
                                               _rm.GetString("CHANNEL_LBAND", m_CultureInfo) + "(",
                                               _rm.GetString("CHANNNEL_BAND", m_CultureInfo) + "："  };
            // The hit box has a fixed size, anchored at x 0 and one pixel below the header y,
            // where drawHeaderText draws the title; it is not measured from the title text.
            SizeF SizeHead = new SizeF(58.71745f, 15);
            Rectangle Rect1 = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)(SizeHead.Width), (int)(SizeHead.Height));
            // Pointer coordinates are truncated to ints before the containment test.
            if (Rect1.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }

        public override void drawHeaderText(System.Drawing.Graphics _Gd,
                                        cChartSetting _setting,
                                        ArrayList _arrayPoints,
                                        double _AllWidth,
                                        double _Y,
                                        int _DecimalEffectiveDigit)
        {
            Font FontForHeader = null;
            // Font size in pixels is (DisplayTechnicalTextSize - 1) * 1.33333333. Example: size 17
            // gives 16 * 1.33333333 ≈ 21.3 px, and only that size is drawn bold.
            if (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize == 17)
                FontForHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                                           (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize - 1) * 1.33333333f,
                                           FontStyle.Bold, GraphicsUnit.Pixel);
            else
                FontForHeader = new Font(ThemeStore.GetInstance().BaseFont.FontFamily,
                                           (((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextSize - 1) * 1.33333333f, GraphicsUnit.Pixel);
            // Without the cross line, the header shows the bar at m_ValidID; with it, m_StdValue1
            // to 3 keep whatever values they already hold. Value 1 is the upper band, value 2 the
            // lower band and value 3 the middle band.
            if (!m_bIsShowCrossLine)
            {
                if (m_arrChartCalcData[m_ValidID] != null)
                {
                    m_StdValue1 = ((HLBandData)m_arrChartCalcData[m_ValidID]).m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX];
                    m_StdValue2 = ((HLBandData)m_arrChartCalcData[m_ValidID]).m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX];
                    m_StdValue3 = ((HLBandData)m_arrChartCalcData[m_ValidID]).m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX];
                }
            }
            ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX032000CSV));
            // Entries 1 and 2 take the period as {0} and the formatted value as {1}, while entry 3
            // takes only the value. Example: period 20 and value 1.2345 give the label followed by
            // (20)：1.2345 and a trailing space.
            String[] SHead = new String[] { _rm.GetString("CHANALLOGS_FX", m_CultureInfo) + "：" ,
                                            _rm.GetString("CHANALLOGS_HBAND", m_CultureInfo) + "({0})：{1} ",
                                            _rm.GetString("CHANALLOGS_LBAND", m_CultureInfo) + "({0})：{1} ",
                                           _rm.GetString("CHANALLOGS_BAND", m_CultureInfo) + "：{0} "  };
            if (_setting != null)
            {
                // Every header part is drawn at this same y, one pixel below m_HeaderTextPointF.Y.
                float _fMaxY = m_HeaderTextPointF.Y + 1;
                //高値、安値、中値
                _Gd.DrawString(SHead[0],
                                    FontForHeader,
                                    new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextColor),
                                    0, _fMaxY);
                //下線を表示
                SizeF HeaderSize = _Gd.MeasureString(SHead[0], FontForHeader);
                // Underlines the title from x 0 to its measured width less 5, two pixels above the
                // bottom of its measured text box.
                _Gd.DrawLine(new Pen(
                                        new SolidBrush(((cChartDetailSetting)m_arrSetting[(int)ChartSetting.ChartSettingItem.CHART_DETAIL_SETTING]).DisplayTechnicalTextColor)),
                                        0,
                                        (int)m_HeaderTextPointF.Y + HeaderSize.Height - 2,
                                        HeaderSize.Width - 5,
                                        (int)m_HeaderTextPointF.Y + HeaderSize.Height - 2);
                // The returned string is used as a composite format for each band value, so the
                // printed digits follow _DecimalEffectiveDigit.
                string strDoubleFormat = xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit);

                // Each drawn part moves xPos right by its measured width, so a hidden band leaves
                // no gap and the parts after it shift left.
                float xPos = HeaderSize.Width;
                ArrayList TglArray = _setting.m_arrToggles;
                ArrayList ParamArray = _setting.m_arrParams;
                ArrayList CrcArray = _setting.m_arrColors;
                ArrayList LineStyleArray = _setting.m_arrLineStyle;
                // Colour positions 0, 1 and 2 are upper, middle and lower band, following
                // TransferData; the header prints the bands in the order upper, lower, middle.
                Color ColorH = (Color)CrcArray[0];
                Color ColorL = (Color)CrcArray[2];
                Color ColorI = (Color)CrcArray[1];
                String DisplayString = "";

                if ((bool)(TglArray[0]) == true)//高値
                {
                    // A NaN value, as on bars without a full window, prints the
                    // PENGUIN_GLOBAL_MARKET_CLOSE_LINE text in place of a number.
                    if (!(Double.IsNaN(m_StdValue1)))
                        DisplayString = String.Format(SHead[1], _HBand, String.Format(strDoubleFormat, m_StdValue1));
                    else
                        DisplayString = String.Format(SHead[1], _HBand, Penguin.Languages.Global.PENGUIN_GLOBAL_MARKET_CLOSE_LINE);
                    _Gd.DrawString(DisplayString,
                                    FontForHeader,
                                    new SolidBrush(
                                        ColorH),
                                    (float)xPos,
                                    _fMaxY);
                    HeaderSize = _Gd.MeasureString(DisplayString, FontForHeader);
                    xPos += HeaderSize.Width;
                }

                if ((bool)(TglArray[2]) == true)//安値
                {
                    if (!(Double.IsNaN(m_StdValue2)))
                        DisplayString = String.Format(SHead[2], _LBand, String.Format(strDoubleFormat, m_StdValue2));
                    else
                        DisplayString = String.Format(SHead[2], _LBand, Penguin.Languages.Global.PENGUIN_GLOBAL_MARKET_CLOSE_LINE);

                    _Gd.DrawString(DisplayString,
                                    FontForHeader,
                                    new SolidBrush(ColorL),
                                    (float)xPos,
                                    _fMaxY);
                    HeaderSize = _Gd.MeasureString(DisplayString, FontForHeader);
                    xPos += HeaderSize.Width;
                }

                // The middle band comes last and its label shows no period.
                if ((bool)(TglArray[1]) == true)//中値
                {
                    if (!(Double.IsNaN(m_StdValue3)))
                        DisplayString = String.Format(SHead[3], String.Format(strDoubleFormat, m_StdValue3));
                    else
                        DisplayString = String.Format(SHead[3], Penguin.Languages.Global.PENGUIN_GLOBAL_MARKET_CLOSE_LINE);
                    _Gd.DrawString(DisplayString,
                                    FontForHeader,
                                    new SolidBrush(ColorI),
                                    (float)xPos,
                                    _fMaxY);
                    HeaderSize = _Gd.MeasureString(DisplayString, FontForHeader);
                    xPos += HeaderSize.Width;
                }
            }
        }
    }
}
