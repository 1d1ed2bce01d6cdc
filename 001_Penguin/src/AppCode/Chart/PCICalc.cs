/*
 * Computes a three-line PCI indicator from the bar list in m_arrOrgData and paints it in a
 * technical chart pane. Calc reads the three periods from m_Setting and has calcPCI build three
 * double arrays as long as the bar list. It then stores one PCIData per bar at the same index in
 * m_arrChartCalcData, holding that bar's twelve price values and its three series values. DrawOn
 * later turns the visible slice of m_arrChartCalcData into three PointF arrays and paints the
 * grid, then the lines, then the header row. The period fields are written by Calc and printed by
 * drawHeaderText, so Calc has to run before drawing for the header to show the configured periods.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing;

namespace Penguin.AppCode.Chart
{
    public class PCICalc : cChartCalc
    {
        /// <summary>
        /// Window lengths for the raw PCI count, its moving average and the slow average of that
        /// average; 12, 3 and 3 stay in force until Calc reads them from m_Setting.
        /// </summary>
        private double _pciVal = 12;
        private double _pciPerVal = 3;
        private double _pciSlowPerVal = 3;

        public PCICalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            // A null setting leaves m_Setting as the base constructor set it, and Calc then keeps
            // the default periods while m_Setting is null.
            if (_Setting != null)
                m_Setting = _Setting;
            m_bIsTechChart = true;
        }

        #region Override
        /// <summary>
        /// Rebuilds m_arrChartCalcData with one entry per input bar (null for a null bar), in the
        /// same order, so indexes line up with m_arrOrgData for drawing.
        /// </summary>
        public override bool Calc()
        {
            // Without a setting the periods keep their current values. Each of the first three
            // params must be a boxed double, because unboxing any other boxed type to Double
            // throws InvalidCastException.
            if (m_Setting != null)
            {
                _pciVal = (Double)m_Setting.m_arrParams[0];
                _pciPerVal = (Double)m_Setting.m_arrParams[1];
                _pciSlowPerVal = (Double)m_Setting.m_arrParams[2];
            }
            // The series are computed over the whole bar list first, because each bar's value
            // depends on bars at later indexes.
            ArrayList parameterPoints = calcPCI(_pciVal, _pciPerVal, _pciSlowPerVal);
            // A new list replaces the old one on each call, so repeated Calc calls do not append
            // to earlier results.
            m_arrChartCalcData = new ArrayList();
            for (int v = 0; v < m_arrOrgData.Count; v++)
            {
                PCIData rciData = new PCIData();

                cChartData chartOrgData = (cChartData)m_arrOrgData[v];
                // A null bar gets a null entry rather than being skipped, so index v still matches
                // the same bar in m_arrOrgData and in the series arrays.
                if (chartOrgData == null)
                {
                    m_arrChartCalcData.Add(null);
                    continue;
                }
                rciData.m_Date = chartOrgData.m_Date;

                rciData.m_arrValue[PCIData.BidOpenIndex] = chartOrgData.m_arrValue[PCIData.BidOpenIndex];
                rciData.m_arrValue[PCIData.BidHightIndex] = chartOrgData.m_arrValue[PCIData.BidHightIndex];
                rciData.m_arrValue[PCIData.BidLowIndex] = chartOrgData.m_arrValue[PCIData.BidLowIndex];
                rciData.m_arrValue[PCIData.BidCloseIndex] = chartOrgData.m_arrValue[PCIData.BidCloseIndex];

                rciData.m_arrValue[PCIData.AskOpenIndex] = chartOrgData.m_arrValue[PCIData.AskOpenIndex];
                rciData.m_arrValue[PCIData.AskHightIndex] = chartOrgData.m_arrValue[PCIData.AskHightIndex];
                rciData.m_arrValue[PCIData.AskLowIndex] = chartOrgData.m_arrValue[PCIData.AskLowIndex];
                rciData.m_arrValue[PCIData.AskCloseIndex] = chartOrgData.m_arrValue[PCIData.AskCloseIndex];

                rciData.m_arrValue[PCIData.AverageOpenIndex] = chartOrgData.m_arrValue[PCIData.AverageOpenIndex];
                rciData.m_arrValue[PCIData.AverageHightIndex] = chartOrgData.m_arrValue[PCIData.AverageHightIndex];
                rciData.m_arrValue[PCIData.AverageLowIndex] = chartOrgData.m_arrValue[PCIData.AverageLowIndex];
                rciData.m_arrValue[PCIData.AverageCloseIndex] = chartOrgData.m_arrValue[PCIData.AverageCloseIndex];

                // The arrays in parameterPoints come in the order calcPCI adds them: raw PCI, its
                // average, then the slow average. Each has one slot per bar, so v picks this bar's
                // value, and bars too close to the end hold NaN.
                rciData.m_arrValue[PCIData.PointsIndex] = ((Double[])parameterPoints[0])[v];
                rciData.m_arrValue[PCIData.PercentPointsIndex] = ((Double[])parameterPoints[1])[v];
                rciData.m_arrValue[PCIData.SlowPercentPointsIndex] = ((Double[])parameterPoints[2])[v];

                m_arrChartCalcData.Add(rciData);
            }
            return true;
        }

        /// <summary>
        /// Returns an ArrayList of three double arrays, each m_arrOrgData.Count long: the raw PCI,
        /// its pciPerVal average, and the pciSlowPerVal average of that. Every value at index i is
        /// built from bars at i and later indexes, so the last few entries of each array are NaN
        /// where the window would run off the end. Leading null bars get NaN in all three arrays.
        /// </summary>
        private ArrayList calcPCI(double pciVal, double pciPerVal, double pciSlowPerVal)
        {
            ArrayList arrayPoints = new ArrayList();
            Boolean[] bARR = new Boolean[m_arrOrgData.Count];

            double[] dPCI = new double[m_arrOrgData.Count];
            double[] dPSMAENC = new double[m_arrOrgData.Count];
            double[] dLSMA = new double[m_arrOrgData.Count];

            int i, j;
            // startIndex becomes the index of the first non-null bar, and the loop marks every
            // null bar before it as NaN in all three series.
            int startIndex = (int)(pciSlowPerVal);
            for (i = 0; i < m_arrOrgData.Count; i++)
            {
                if (m_arrOrgData[i] != null)
                {
                    startIndex = i;
                    break;
                }
                else
                {
                    dPCI[i] = Double.NaN;
                    dPSMAENC[i] = Double.NaN;
                    dLSMA[i] = Double.NaN;
                }
            }

            // bARR[i] is true when bar i's average close is above bar i+1's. The last bar has no
            // successor and keeps the default false; the PCI window below never reaches it.
            for (i = startIndex; i < m_arrOrgData.Count - 1; i++)
            {
                bARR[i] = ((cChartData)m_arrOrgData[i]).m_arrValue[PCIData.AverageCloseIndex]
                        > ((cChartData)m_arrOrgData[i + 1]).m_arrValue[PCIData.AverageCloseIndex];
            }

            for (i = startIndex; i < m_arrOrgData.Count; i++)
            {
                // A window of pciVal flags starting at i is used only while i + pciVal + 1 <=
                // Count, so its last flag, bARR[i + pciVal - 1], is at most index Count - 2. With
                // Count 20 and pciVal 12, i runs to 7, whose window is bARR[7..18], and indexes 8
                // to 19 become NaN.
                if (i + pciVal + 1 > m_arrOrgData.Count)
                {
                    for (; i < m_arrOrgData.Count; i++)
                    {
                        dPCI[i] = Double.NaN;
                    }
                    break;
                }
                double sum = 0;
                for (j = 0; j < pciVal; j++)
                {
                    if (bARR[i + j])
                        sum++;
                }
                // Percentage of true flags in the window: 9 true flags out of 12 give 9 * 100 / 12
                // = 75.
                dPCI[i] = (sum * 100) / pciVal;
            }

            for (i = startIndex; i < m_arrOrgData.Count; i++)
            {
                // Each average needs pciPerVal PCI values starting at i, so the last valid i is
                // Count - pciPerVal - pciVal, which keeps the window on non-NaN PCI entries. With
                // Count 20, pciVal 12 and pciPerVal 3, i runs to 5 and averages dPCI[5..7], the
                // last valid PCI.
                if (i + pciPerVal + pciVal > m_arrOrgData.Count)
                {
                    for (; i < m_arrOrgData.Count; i++)
                    {
                        dPSMAENC[i] = Double.NaN;
                    }
                    break;
                }
                double sum = 0;
                for (j = 0; j < pciPerVal; j++)
                {
                    sum += dPCI[i + j];
                }
                dPSMAENC[i] = sum / pciPerVal;
            }

            for (i = startIndex; i < m_arrOrgData.Count; i++)
            {
                // Same rule one level up: the last valid i is Count - pciSlowPerVal - pciPerVal -
                // pciVal + 1. With Count 20 and periods 12, 3, 3, i runs to 3 and averages
                // dPSMAENC[3..5], the last valid averaged value.
                if (i + pciSlowPerVal + pciPerVal + pciVal - 1 > m_arrOrgData.Count)
                {
                    for (; i < m_arrOrgData.Count; i++)
                    {
                        dLSMA[i] = Double.NaN;
                    }
                    break;
                }
                double sum = 0;
                for (j = 0; j < pciSlowPerVal; j++)
                {
                    sum += dPSMAENC[i + j];
                }
                dLSMA[i] = sum / pciSlowPerVal;
            }

            // Calc reads these by position, so the add order must match its use of PointsIndex,
            // PercentPointsIndex and SlowPercentPointsIndex.
            arrayPoints.Add(dPCI);
            arrayPoints.Add(dPSMAENC);
            arrayPoints.Add(dLSMA);
            return arrayPoints;
        }

        /// <summary>
        /// Builds the same three series from 1 or 0 flags, with every value rounded to a whole
        /// number and windows starting at index 0 without skipping null bars. Entries after the
        /// last full window keep the array default of 0 instead of NaN.
        /// </summary>
        private ArrayList calcPCI2(double pciVal, double pciPerVal, double pciSlowPerVal)
        {
            ArrayList arrayPoints = new ArrayList();
            double[] bARR = new double[m_arrOrgData.Count];

            double[] dPCI = new double[m_arrOrgData.Count];
            double[] dPSMAENC = new double[m_arrOrgData.Count];
            double[] dLSMA = new double[m_arrOrgData.Count];
            for (int i = 0; i < bARR.Length; i++)
            {
                // The last bar has no successor, so its flag is NaN.
                if (i == m_arrOrgData.Count - 1)
                {
                    bARR[i] = Double.NaN;
                    break;
                }
                bARR[i] = ((cChartData)m_arrOrgData[i]).m_arrValue[PCIData.AverageCloseIndex] >
                    ((cChartData)m_arrOrgData[i + 1]).m_arrValue[PCIData.AverageCloseIndex]
                    ? 1 : 0;
            }
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                if (i + pciVal > bARR.Length)
                    break;
                if (bARR[i + (int)pciVal - 1] == Double.NaN)
                {
                    for (; i < i + pciVal; i++)
                        dPCI[i] = Double.NaN;
                    break;
                }
                double sum = 0;
                for (int j = i; j < i + pciVal; j++)
                {
                    if (bARR[j] == 1)
                        sum++;
                }
                // 7 true flags out of 12 give 7 / 12 * 100 = 58.33, stored as 58.
                dPCI[i] = Math.Round(sum / pciVal * 100, 0);
            }
            arrayPoints.Add(dPCI);
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                if (i + pciPerVal > dPCI.Length)
                    break;
                if (dPCI[i + (int)pciPerVal - 1] == Double.NaN)
                {
                    for (; i < i + pciPerVal; i++)
                        dPSMAENC[i] = Double.NaN;
                    break;
                }
                double sum = 0;
                for (int j = i; j < i + pciPerVal; j++)
                {
                    sum += dPCI[j];
                }
                dPSMAENC[i] = Math.Round(sum / pciPerVal, 0);
            }
            arrayPoints.Add(dPSMAENC);
            for (int i = 0; i < m_arrOrgData.Count; i++)
            {
                if (i + pciSlowPerVal > dPSMAENC.Length)
                    break;
                if (dPSMAENC[i + (int)pciSlowPerVal - 1] == Double.NaN)
                {
                    for (; i < i + pciSlowPerVal; i++)
                        dLSMA[i] = Double.NaN;
                    break;
                }
                double sum = 0;
                for (int j = i; j < i + pciSlowPerVal; j++)
                {
                    sum += dPSMAENC[j];
                }
                dLSMA[i] = Math.Round(sum / pciSlowPerVal, 0);
            }
            arrayPoints.Add(dLSMA);
            return arrayPoints;
        }
        #endregion // Override

        #region Override
        /// <summary>
        /// Paints the PCI lines for bars _iStart to _iStart + _iNum - 1 across a pane _Width wide,
        /// each bar getting an equal slot of _Width / _iNum. The bar with the highest index goes to
        /// the leftmost slot, so x order runs against index order.
        /// </summary>
        public override void DrawOn(Graphics _Gd,
            double _AllWidth, double _AllHeight,
            double _Width, double _Height,
            double _X, double _Y,
            double _Min, double _Max,
            int _iStart, int _iNum,
            int _DecimalEffectiveDigit
            )
        {
            // When the visible range fits in the data, all _iNum slots are filled. Otherwise only
            // bars up to the last one are placed, and the remaining array slots hold NaN points.
            if (_iStart + _iNum <= m_arrChartCalcData.Count)
            {
                // The vertical scale comes from the min and max over the visible bars only, so the
                // lines fill the pane height for whatever range is shown.
                double[] fMaxMin = this.GetValueMinMax(_iStart, _iNum + _iStart - 1);
                double fStepW = _Width / _iNum;
                int i = _iStart + _iNum - 1;
                PointF[] arrPointsPci = new PointF[_iNum];
                PointF[] arrPointsPciPercentage = new PointF[_iNum];
                PointF[] arrPointsPciSlowPercentage = new PointF[_iNum];
                double x = _X + fStepW / 2;

                // Each bar is stored at array slot i - _iStart while x moves right as i falls.
                // With _iStart 10 and _iNum 5, bar 14 is at slot 4 with x = _X + 0.5 step, and bar
                // 10 is at slot 0 with x = _X + 4.5 steps.
                int size = i - _iStart;
                while (i >= _iStart)
                {
                    PCIData data = (PCIData)m_arrChartCalcData[i];
                    if (data != null)
                    {
                        // All three lines share one min and max and so one y scale; the y from
                        // xutil.MapValueToY is shifted by _Y.
                        double pciY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.PointsIndex], true);
                        double pciPerY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.PercentPointsIndex], true);
                        double pciSlowPerY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.SlowPercentPointsIndex], true);
                        PointF pciPoint = new PointF((float)x, (float)pciY);
                        PointF pciPerPoint = new PointF((float)x, (float)pciPerY);
                        PointF pciSlowPoint = new PointF((float)x, (float)pciSlowPerY);
                        arrPointsPci[size] = pciPoint;
                        arrPointsPciPercentage[size] = pciPerPoint;
                        arrPointsPciSlowPercentage[size] = pciSlowPoint;
                    }
                    else
                    {
                        // A null entry becomes a NaN point in all three arrays, which keeps its
                        // slot and leaves a gap in each line.
                        arrPointsPci[size] = new PointF(float.NaN, float.NaN);
                        arrPointsPciPercentage[size] = new PointF(float.NaN, float.NaN);
                        arrPointsPciSlowPercentage[size] = new PointF(float.NaN, float.NaN);
                    }
                    x += fStepW;
                    i--;
                    size--;
                }

                // The grid is painted first so the lines are drawn over it, and the header comes
                // last, after its own background fill.
                DrawGridTime(_Gd, _AllWidth, _AllHeight,
                        _Width, _Height, _X, _Y,
                        fMaxMin[0], fMaxMin[1], _iStart, _iNum, m_arrSetting,
                        _DecimalEffectiveDigit, 0);


                ArrayList arrayAllPoints = new ArrayList();
                arrayAllPoints.Add(arrPointsPci);
                arrayAllPoints.Add(arrPointsPciPercentage);
                arrayAllPoints.Add(arrPointsPciSlowPercentage);

                drawLines(_Gd, m_Setting, arrayAllPoints);

                drawHeaderText(_Gd, m_Setting, arrayAllPoints, _AllWidth - 2, _Y,
                    _DecimalEffectiveDigit);

            }// if(_iStart + _iNum <= m_arrChartCalcData.Count)
            else
            {
                // The scale covers only bars that exist, from _iStart to the last index.
                double[] fMaxMin = this.GetValueMinMax(_iStart, m_arrChartCalcData.Count - 1);
                double fStepW = _Width / _iNum;
                int i = m_arrChartCalcData.Count - 1;
                PointF[] arrPoints = new PointF[_iNum];
                PointF[] arrPointsPciPercentage = new PointF[_iNum];
                PointF[] arrPointsPciSlowPercentage = new PointF[_iNum];
                for (int k = 0; k < _iNum; k++)
                {
                    arrPoints[k] = new PointF(float.NaN, float.NaN);
                    arrPointsPciPercentage[k] = new PointF(float.NaN, float.NaN);
                    arrPointsPciSlowPercentage[k] = new PointF(float.NaN, float.NaN);
                }
                double x = _X + fStepW / 2;

                // Counting starts from the last bar at the left edge. With 12 bars, _iStart 10 and
                // _iNum 5, bar 11 goes to slot 1 at x = _X + 0.5 step, bar 10 to slot 0 at _X +
                // 1.5 steps, and slots 2 to 4 stay NaN.
                int size = i - _iStart;
                while (i >= _iStart)
                {
                    PCIData data = (PCIData)m_arrChartCalcData[i];
                    if (data != null)
                    {
                        double pciY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.PointsIndex], true);
                        double pciPerY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.PercentPointsIndex], true);
                        double pciSlowPerY = _Y + xutil.MapValueToY(fMaxMin[0],
                                    fMaxMin[1], _Height, data.m_arrValue[PCIData.SlowPercentPointsIndex], true);
                        PointF pciPoint = new PointF((float)x, (float)pciY);
                        PointF pciPerPoint = new PointF((float)x, (float)pciPerY);
                        PointF pciSlowPoint = new PointF((float)x, (float)pciSlowPerY);
                        arrPoints[size] = pciPoint;
                        arrPointsPciPercentage[size] = pciPerPoint;
                        arrPointsPciSlowPercentage[size] = pciSlowPoint;
                    }
                    else
                    {
                        arrPoints[size] = new PointF(float.NaN, float.NaN);
                        arrPointsPciPercentage[size] = new PointF(float.NaN, float.NaN);
                        arrPointsPciSlowPercentage[size] = new PointF(float.NaN, float.NaN);
                    }
                    x += fStepW;
                    i--;
                    size--;
                }

                DrawGridTime(_Gd, _AllWidth, _AllHeight,
                        _Width, _Height, _X, _Y,
                        fMaxMin[0], fMaxMin[1], _iStart, _iNum, m_arrSetting,
                        _DecimalEffectiveDigit, 0);


                ArrayList arrayAllPoints = new ArrayList();
                arrayAllPoints.Add(arrPoints);
                arrayAllPoints.Add(arrPointsPciPercentage);
                arrayAllPoints.Add(arrPointsPciSlowPercentage);

                drawLines(_Gd, m_Setting, arrayAllPoints);

                drawHeaderText(_Gd, m_Setting, arrayAllPoints, _AllWidth - 2, _Y,
                    _DecimalEffectiveDigit);
            }
        }
        #endregion // Override

        #region Override
        /// <summary>
        /// Sets isOnHeaderMouseMove when the mouse point lies inside the header label's hit box.
        /// </summary>
        public override void OnMouseMove(float x, float y)
        {
            base.OnMouseMove(x, y);
            // The flag is cleared on every move, so it stays true only while the pointer remains
            // inside the box.
            isOnHeaderMouseMove = false;
            Font fontHeaderText;
            if ((((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize) == 17f)
            {
                fontHeaderText = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                fontHeaderText = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            }
            System.Resources.ResourceManager _strTable = new global::System.Resources.ResourceManager(typeof(global::Penguin.Languages.HRSFX032000CSV));

            String[] headerText = { _strTable.GetString("PCI", m_CultureInfo) + " :" };
            // The hit box is a fixed 126 by 15 pixels starting at x 0, one pixel below
            // m_HeaderTextPointF.Y, and is not measured from the label text.
            SizeF headerSize = new SizeF(126, 15);
            Rectangle headerRect = new Rectangle(0, (int)m_HeaderTextPointF.Y + 1, (int)headerSize.Width, (int)headerSize.Height);
            if (headerRect.Contains(new Point((int)pMousePoint.X, (int)pMousePoint.Y)))
            {
                isOnHeaderMouseMove = true;
            }
        }
        #endregion // Override

        #region Override
        public override void drawHeaderText(Graphics _Gd, cChartSetting _setting,
            ArrayList _arrayPoints, double _AllWidth, double _Y, int _DecimalEffectiveDigit)
        {
            // A pane that starts less than 10 pixels down gets only a 4.5 pixel background strip
            // and no text.
            if (_Y < 10)
            {
                _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - 0.5), 4.5f);
                return;
            }
            // Fills the band above the pane, from y 0 to _Y - 1, so the previous header text is
            // painted over before the new one is drawn.
            _Gd.FillRectangle(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalDetailBackgroundColor), 1, 0, (float)(_AllWidth - 0.5), (float)_Y - 1);

            Font fontHeaderText;
            // The font size is (DisplayTechnicalTextSize - 1) * 1.3333334 pixels, bold only at
            // size 17: size 17 gives bold 21.33 px, size 12 gives regular 14.67 px.
            if ((((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize) == 17f)
            {
                fontHeaderText = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                fontHeaderText = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            }
            // With the cross line hidden, the shown values come from the bar at m_ValidID; with it
            // shown, m_TechValue1 to 3 keep the values already stored in them.
            if (!m_bIsShowCrossLine)
            {
                m_TechValue1 = ((PCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[PCIData.PointsIndex];
                m_TechValue2 = ((PCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[PCIData.PercentPointsIndex];
                m_TechValue3 = ((PCIData)m_arrChartCalcData[m_ValidID]).m_arrValue[PCIData.SlowPercentPointsIndex];
            }
            System.Resources.ResourceManager _strTable = new global::System.Resources.ResourceManager(typeof(global::Penguin.Languages.HRSFX032000CSV));

            String[] headerText = { _strTable.GetString("PCI", m_CultureInfo) + " ",
                                  "PCI({0}):{1} ",
                                  "PCIPercent({0}):{1} ",
                                  "PCISlowPercent({0}):{1} " };
            // With no setting only the background is painted, since the toggles and colors come
            // from the setting.
            if (_setting != null)
            {
                _Gd.DrawString(headerText[0], fontHeaderText,
                    new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor), 0, 0);
                SizeF headerSize = _Gd.MeasureString(headerText[0], fontHeaderText);
                _Gd.DrawLine(new Pen(new SolidBrush(((cChartDetailSetting)m_arrSetting[30]).DisplayTechnicalTextColor)), 0, (int)m_HeaderTextPointF.Y + headerSize.Height - 2, headerSize.Width - 5, (int)m_HeaderTextPointF.Y + headerSize.Height - 2);
                // desPointX is where the next label starts; each drawn label moves it on by its
                // own measured width, so hidden series leave no gap.
                float desPointX = headerSize.Width;


                ArrayList _arrayToggle = _setting.m_arrToggles;
                ArrayList _arrayColors = _setting.m_arrColors;
                for (int n = 0; n < 3; n++)
                {
                    Pen pen = new Pen(new SolidBrush((Color)_arrayColors[n]));
                    // Series n uses toggle and color n, matching the line order in drawLines.
                    if ((Boolean)_arrayToggle[n])
                    {
                        String header = "";
                        // With a PCI period of 12 and a value of 75, case 0 prints PCI(12):75.00
                        // followed by a space; a value of 58.3333 prints as 58.333, and NaN prints
                        // N/A.
                        switch (n)
                        {
                            case 0:
                                // Each format string shows the period in brackets, then the value.
                                header = String.Format(headerText[n + 1],
                                       _pciVal, !Double.IsNaN(m_TechValue1) ? m_TechValue1.ToString("0.00#")
                                       : "N/A");
                                _Gd.DrawString(header, fontHeaderText,
                                    new SolidBrush(pen.Color), desPointX, 0);
                                headerSize = _Gd.MeasureString(header, fontHeaderText);
                                desPointX += headerSize.Width;
                                break;
                            case 1:
                                header = String.Format(headerText[n + 1],
                                        _pciPerVal, !Double.IsNaN(m_TechValue2) ? m_TechValue2.ToString("0.00#")
                                        : "N/A");
                                _Gd.DrawString(header, fontHeaderText,
                                    new SolidBrush(pen.Color), desPointX, 0);
                                headerSize = _Gd.MeasureString(header, fontHeaderText);
                                desPointX += headerSize.Width;
                                break;
                            case 2:
                                header = String.Format(headerText[n + 1],
                                        _pciSlowPerVal, !Double.IsNaN(m_TechValue3) ? m_TechValue3.ToString("0.00#")
                                        : "N/A");
                                _Gd.DrawString(header, fontHeaderText,
                                    new SolidBrush(pen.Color), desPointX, 0);
                                headerSize = _Gd.MeasureString(header, fontHeaderText);
                                desPointX += headerSize.Width;
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Draws each point array as a line; array i pairs with toggle, color, style and width i of
        /// the setting.
        /// </summary>
        private void drawLines(Graphics _Gd, cChartSetting _setting, ArrayList _arrayPoints)
        {
            if (_setting == null)
            {
                // With no setting, the default colors cover exactly three series. NaN points are
                // skipped when drawing.
                Color[] arrColors = new Color[]
                {
                    Color.Red,Color.Yellow,
                    Color.Green
                };
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    drawLineWithoutNaNValue(_Gd, new Pen(new SolidBrush(arrColors[i])),
                        (PointF[])_arrayPoints[i]);
                }
            }
            else
            {
                ArrayList _arrayToggle = _setting.m_arrToggles;
                ArrayList _arrayColors = _setting.m_arrColors;
                ArrayList _arrayStyle = _setting.m_arrLineStyle;
                ArrayList _arridthes = _setting.m_arrLineWidth;
                for (int i = 0; i < _arrayPoints.Count; i++)
                {
                    Pen _pen = new Pen(new SolidBrush(Color.Black));
                    // A series whose toggle is off is not drawn at all.
                    if ((Boolean)_arrayToggle[i])
                    {
                        PointF[] arrPoints = (PointF[])_arrayPoints[i];
                        _pen.Color = (Color)_arrayColors[i];
                        // Styles 0, 1 and 2 give solid, dash and dash-dot lines at the configured
                        // width; 3, 4 and 5 give the same patterns at a fixed width of 2.
                        switch ((int)_arrayStyle[i])
                        {
                            case 0:
                                _pen.Width = (int)_arridthes[i];
                                break;
                            case 1:
                                _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                _pen.Width = (int)_arridthes[i];
                                break;
                            case 2:
                                _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                _pen.Width = (int)_arridthes[i];
                                break;
                            case 3:
                                _pen.Width = 2;
                                break;
                            case 4:
                                _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                _pen.Width = 2;
                                break;
                            case 5:
                                _pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                _pen.Width = 2;
                                break;
                            // Any other style leaves the pen solid at its default width of 1, in
                            // the series color.
                            default:
                                break;
                        }
                        drawLineWithoutNaNValue(_Gd, _pen, arrPoints);
                    }
                }
            }
        }
        #endregion
    }
}
