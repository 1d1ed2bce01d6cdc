/*
 * Turns raw tick records into drawable entries and paints them as a single line chart of each
 * tick's close value. Calc runs first: it copies every cTickChartData into a cChartTickCalcData
 * and fills m_arrChartCalcData, which DrawOn later reads by index. DrawOn reads colours, dash
 * styles and widths from m_arrSetting[1] when settings exist. It then draws the position and
 * current-price lines, plots the visible range from the highest index leftwards, and optionally
 * adds ask and bid icons for the entry at m_ValidID. DrawGrid adds the time axis on top of the
 * base grid.
 */
using Penguin.AppCode.Chart.BasicChart;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Tick entry with twelve value slots, each of which may hold CHART_VALUE_NOTHING to mark it as
    /// unset.
    /// </summary>
    public class cChartTickCalcData : cChartCalcData
    {
        public cChartTickCalcData()
        {
            // The slots start as CHART_VALUE_NOTHING so GetValueMinMax can tell a missing value
            // apart from a real one.
            m_arrValue = new double[12];
            for (int iLoop = 0; iLoop < 12; iLoop++)
            {
                m_arrValue[iLoop] = cChartData.CHART_VALUE_NOTHING;
            }
        }

        // 그림그리기에서 사용하는 최소값과 최대값을 구한다. 
        public override double[] GetValueMinMax(cChartSetting chartSettings)
        {
            // The range comes from slots 0 and 4 only when both are set, and it is ordered low
            // then high: slot 0 = 1.5 and slot 4 = 1.2 give {1.2, 1.5}. Otherwise slot 8 is
            // returned as both bounds, and that slot may itself still be CHART_VALUE_NOTHING.
            bool isOpen = m_arrValue[0] !=
                cChartData.CHART_VALUE_NOTHING;
            bool isClose = m_arrValue[4] !=
                cChartData.CHART_VALUE_NOTHING;
            if (isOpen && isClose)
            {
                double OpenData = (m_arrValue[4] <
                    m_arrValue[0])
                    ? m_arrValue[4]
                    : m_arrValue[0];
                double CloseData = (m_arrValue[4] >
                    m_arrValue[0])
                    ? m_arrValue[4]
                    : m_arrValue[0];
                return new double[] { OpenData, CloseData };
            }
            else
            {
                return (new double[] { m_arrValue[8], m_arrValue[8] });
            }
        }
    }


    /// <summary>
    /// Tick-chart calculator whose entries are ordered by index in m_arrChartCalcData; DrawOn
    /// assumes Calc has already filled that list.
    /// </summary>
    public class cTickChartCalc : cChartCalc
    {
        public cTickChartCalc(
            ArrayList _arrOrgData,      //랜더링,정보요청 공용.
            cChartSetting _Setting,     //정보요청용.
            cChartSetting[] _arrSetting,   //랜더링용.
            string _strCurrencyPairIndex,   //정보요청용.
            string _strInterval)       //정보요청용.
    :   base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
            m_DataType = 0;
        }
        /// <summary>
        /// Rebuilds m_arrChartCalcData from scratch on every call, so entries from an earlier run
        /// never survive, and it always reports success.
        /// </summary>
        public override bool Calc()
        {
            int iDataCount = m_arrOrgData.Count;
            m_arrChartCalcData = new ArrayList();
            for (int i = 0; i < iDataCount; i++)
            {
                cTickChartData _Data = (cTickChartData)m_arrOrgData[i];
                cChartTickCalcData newData = new cChartTickCalcData();
                // All twelve slots are copied, so every cTickChartData must carry at least twelve
                // values or the copy throws.
                for (int j = 0; j < 12; j++)
                {
                    newData.m_arrValue[j] = _Data.m_arrValue[j];
                }
                newData.m_Date = _Data.m_Date;
                newData.m_DateEnd = _Data.m_DateEnd;
                // The end time set just above is replaced here. Each entry after the first ends 1
                // ms before the start of the entry at the previous index, and entry 0 ends one
                // second after its own start. Example: entry 0 at time T and entry 1 at T−5 s give
                // entry 1 an end of T−1 ms and entry 0 an end of T+1 s.
                if (i > 0)
                {
                    cTickChartData _Datae = (cTickChartData)m_arrOrgData[(i - 1)];
                    newData.m_DateEnd = _Datae.m_Date.AddMilliseconds(-1);
                }
                else
                {
                    newData.m_DateEnd = _Data.m_Date.AddSeconds(1);
                }
                newData.m_iIndex = i;
                m_arrChartCalcData.Add(newData);
            }
            // Every converted entry counts as valid. The valid ID is 0, so the current-rate icons
            // in DrawOn use the first entry.
            m_ValidCount = iDataCount;
            m_ValidID = 0;
            return true;
        }
        public override void DrawGrid(
            Graphics _Gd,
            double _AllWidth, double _AllHeight,
            double _Width, double _Height,
            double _X, double _Y,
            double _Min, double _Max,
             int _iStart, int _iNum,
            int _DecimalEffectiveDigit, bool _IsPrint)
        {
            // The base grid is drawn first and the time labels second, so the labels paint over
            // it.
            base.DrawGrid(
            _Gd,
            _AllWidth, _AllHeight,
            _Width, _Height,
            _X, _Y,
            _Min, _Max,
             _iStart, _iNum,
            _DecimalEffectiveDigit,
             _IsPrint);

            DrawGridTime(_Gd,
                        _AllWidth, _AllHeight,
                        _Width, _Height,
                        _X, _Y,
                        _Min, _Max,
                        _iStart, _iNum,
                        m_arrSetting,
                        _DecimalEffectiveDigit, _DecimalEffectiveDigit);
        }
        public override void DrawOn(Graphics _Gd,
            double _AllWidth, double _AllHeight,
            double _Width, double _Height,
            double _X, double _Y,
            double _Min, double _Max,
            int _iStart, int _iNum,
            int _DecimalEffectiveDigit)
        {
            //----------------------------------------------
            //선그림 설정값.
            Color clrDraw2Past = Color.FromArgb(255, Color.Red);
            Color clrDrawOpen = Color.FromArgb(255, Color.Red);

            Color clrDraw1Past = Color.FromArgb(255, Color.Blue);
            Color clrDrawClose = Color.FromArgb(255, Color.Blue);

            Color clrDrawStd = Color.FromArgb(255, Color.Yellow);
            Color clrDrawStdTextBk = Color.FromArgb(255, Color.Yellow);

            Color clrDrawU = Color.FromArgb(255, Color.Orange);
            Color clrDrawU2 = Color.FromArgb(255, Color.Orange);
            Color clrDrawU3 = Color.FromArgb(255, Color.Green);
            Color clrDrawUTextBk = Color.FromArgb(255, Color.Aqua);

            Color clrDrawL = Color.FromArgb(255, Color.Orange);
            Color clrDrawLTextBk = Color.FromArgb(255, Color.Green);
            Color clrDrawL2 = Color.FromArgb(255, Color.Orange);

            DashStyle lineStyleDraw1Past = DashStyle.Solid;
            DashStyle lineStyleDraw2Past = DashStyle.Solid;
            DashStyle lineStyleDrawStd = DashStyle.Solid;


            int Draw1PastWidth = 1;
            int Draw2PastWidth = 1;
            int DrawStdWidth = 1;
            int iSelect = 0;

            // Without settings the hard-coded colours, solid dashes and width 1 above are kept.
            // Note that the check tests m_arrSetting[0] while every read below uses
            // m_arrSetting[1].
            if (m_arrSetting != null && m_arrSetting[0] != null)
            {
                //Color Access.
                iSelect = 0;

                // Colours are read from consecutive positions 0 to 10 of m_arrColors in this exact
                // order, so reordering the lines or the stored colour list swaps colours between
                // roles.
                clrDraw2Past = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawOpen = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                // The re-applied alpha of 255 makes these fill colours fully opaque whatever alpha
                // the setting stored.
                clrDrawOpen = Color.FromArgb(255, clrDrawOpen);

                clrDraw1Past = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawClose = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawClose = Color.FromArgb(255, clrDrawClose);

                clrDrawStd = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawU = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawU2 = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawU3 = (Color)m_arrSetting[1].m_arrColors[iSelect++];

                clrDrawUTextBk = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawUTextBk = Color.FromArgb(255, clrDrawUTextBk);

                clrDrawL = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawLTextBk = (Color)m_arrSetting[1].m_arrColors[iSelect++];
                clrDrawL2 = (Color)m_arrSetting[1].m_arrColors[iSelect++];

                iSelect = 0;
                bool bDraw1Past = (bool)m_arrSetting[1].m_arrToggles[iSelect++];
                bool bDraw2Past = (bool)m_arrSetting[1].m_arrToggles[iSelect++];
                bool bDrawStd = (bool)m_arrSetting[1].m_arrToggles[iSelect++];

                //Line Style Access.
                iSelect = 0;
                // Dash styles come from positions 0 to 3 of m_arrLineStyle, and the widths below
                // read those same four positions again.
                lineStyleDraw1Past = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iSelect++]);
                lineStyleDraw2Past = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iSelect++]);
                lineStyleDrawStd = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iSelect++]);
                DashStyle lineStyleDrawStdU = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[iSelect++]);

                //Line Width Access.
                iSelect = 0;
                // Width is (stored value + 3) / 3 in integer division: 0 to 2 give 1, 3 to 5 give
                // 2, 6 gives 3.
                Draw1PastWidth = ((int)m_arrSetting[1].m_arrLineStyle[iSelect++] + 3) / 3;
                Draw2PastWidth = ((int)m_arrSetting[1].m_arrLineStyle[iSelect++] + 3) / 3;
                DrawStdWidth = ((int)m_arrSetting[1].m_arrLineStyle[iSelect++] + 3) / 3;
                int DrawStdUWidth = ((int)m_arrSetting[1].m_arrLineStyle[iSelect++] + 3) / 3;
                //---------------------------------------------
            }

            //Pen.
            Pen defDraw2Past = new Pen(clrDraw2Past);
            SolidBrush defDraw2PastBack = new SolidBrush(clrDrawOpen);

            Pen defDraw1Past = new Pen(clrDraw1Past);
            SolidBrush defDraw1PastBack = new SolidBrush(clrDrawClose);

            Pen defDrawStd = new Pen(clrDrawStd);
            SolidBrush defDrawStdBack = new SolidBrush(clrDrawStd);

            Pen defDrawU = new Pen(clrDrawU);
            Pen defDrawU2 = new Pen(clrDrawU2);
            Pen defDrawU3 = new Pen(clrDrawU3);
            SolidBrush defDrawUBack = new SolidBrush(clrDrawUTextBk);

            // defDrawU is the pen the tick line is drawn with, so the first width and dash style
            // are what decide how that line looks.
            defDrawU.Width = Draw1PastWidth; defDrawU2.Width = Draw2PastWidth; defDrawU3.Width = DrawStdWidth;
            defDrawU.DashStyle = lineStyleDraw1Past; defDrawU2.DashStyle = lineStyleDraw2Past; defDrawU3.DashStyle = lineStyleDrawStd;

            SolidBrush CandleMinusText = new SolidBrush(clrDrawL);
            SolidBrush CandlePlusText = new SolidBrush(clrDrawLTextBk);
            Pen CandleText = new Pen(clrDrawL2);

            int iDecimalPoint = GetFixPointNum();

            // Clamps the requested window to existing entries. Example: _iStart −2, _iNum 10 and 5
            // entries give iStart 0 and iEnd 4.
            int iStart = _iStart;
            int iEnd = _iStart + _iNum - 1;

            if (iStart < 0)
            {
                iStart = 0;
            }
            if (iEnd >= m_arrChartCalcData.Count)
            {
                iEnd = m_arrChartCalcData.Count - 1;
            }

            // Both reference lines and every point map prices through this one min/max pair, so
            // they share a single vertical scale.
            double[] arrMinMax = new double[] { _Min, _Max };
            //포지션 시세 라인.
            if (m_arrOtherChartSetting.IsPositionInfoDisplay == true)
            {
                // Drawn before the tick line when position info is shown; it is drawn again after
                // the line.
                drawPositionInforLine(
                    _Gd, _AllWidth, _AllHeight,
                    _Width, _Height,
                    arrMinMax, _X, _Y,
                    m_arrSetting,
                    false,
                    _DecimalEffectiveDigit);
            }
            //현재 시세표 그리기.
            drawCurrentPriceLine(
                _Gd, _AllWidth, _AllHeight,
                _Width, _Height,
                arrMinMax, _X, _Y,
                m_arrSetting, m_TradeType,
                _DecimalEffectiveDigit);

            xutil.GetUnit(arrMinMax[0], arrMinMax[1]);

            int iICOUNT = _iNum;
            
            // Slot width uses the requested count, not the clamped one, so a short data set leaves
            // empty slots instead of stretching: _Width 500 and _iNum 10 give 50-pixel slots, with
            // the first centre at _X + 25.
            double dLength = _Width / iICOUNT;
            double dX = _X + dLength / 2;

            // From here on _iNum holds only the number of entries actually plotted, which sizes
            // the point array.
            _iNum = iEnd - iStart + 1;

            PointF[] arrPointF2 = new PointF[_iNum];
            // The walk runs from the highest index down while the write position and x move right,
            // so iEnd is plotted leftmost and iStart rightmost.
            for (int i = iEnd, iWrite = 0; i >= iStart; i--, iWrite++)
            {
                cChartTickCalcData _Data = (cChartTickCalcData)m_arrChartCalcData[i];
                double dYDraw2 = 0;

                if (_Data != null)
                {
                    // Only the close slot is plotted. The mapped y is offset by _Y into window
                    // coordinates, and each plotted entry also updates the click-position layer
                    // using its slot centre and width.
                    dYDraw2 = _Y + xutil.MapValueToY(
                                arrMinMax[0], arrMinMax[1], _Height, _Data.m_arrValue[cTickChartData.TICK_CHARTVALUE_CLOSE_INDEX],
                                true);   //창의 y에 마추어복귀시킴.

                    arrPointF2[iWrite].X = (float)dX;
                    arrPointF2[iWrite].Y = (float)dYDraw2;

                    //클릭포지션을 표시하는 레이어.
                    CalculatePositionMagnet(dX, dLength, _Y, arrMinMax, _Height, _Data);
                }
                else
                {
                    // A null entry gets a NaN point rather than a position, and its slot width is
                    // still consumed so later points keep their places.
                    arrPointF2[iWrite].X = float.NaN;
                    arrPointF2[iWrite].Y = float.NaN;
                }
                dX += dLength;
            }

            //선그래프그리기.
            drawLineWithoutNaNValue(_Gd, defDrawU, arrPointF2);

            //포지션 시세 라인.
            if (m_arrOtherChartSetting.IsPositionInfoDisplay == true)
            {
                // Drawing the position line a second time paints it over the tick line wherever
                // the two cross.
                drawPositionInforLine(
                    _Gd, _AllWidth, _AllHeight,
                    _Width, _Height,
                    arrMinMax, _X, _Y,
                    m_arrSetting,
                    false,
                    _DecimalEffectiveDigit);
            }

            //현재 환율 안내icon 그리기
            if (m_arrOtherChartSetting.IsCurrentRateDisplay == true
                && m_arrOtherChartSetting.CurrentRateType == 3)
            {
                // Icons appear only when current-rate display is on and its type is 3.
                // m_arrSetting[30] must then be a cChartDetailSetting, or the cast throws.
                int iOrder = 0;

                cChartDetailSetting _Setting_RateText = (cChartDetailSetting)m_arrSetting[30];

                Font currnetRateFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, _Setting_RateText.CurrentRateTextSize, GraphicsUnit.Pixel);

                Color currnetRateColor = _Setting_RateText.CurrentRateTextColor;

                // A null result happens when m_ValidID falls outside the list, for example after
                // Calc on empty data, and it stops the loop before anything is drawn.
                cChartTickCalcData chart = (m_ValidID < m_arrChartCalcData.Count)
                    ? (cChartTickCalcData)m_arrChartCalcData[m_ValidID]
                    : null;

                // Two passes draw the two icons one after the other, so the icon drawn second is
                // painted over the first where they overlap.
                while (iOrder < 2)
                {
                    if (chart == null) break;

                    switch (m_TradeType)
                    {
                        // Trade types 0, 2 and 5 draw ask then bid, so bid ends on top. Types 1, 3
                        // and 6 use the reverse order, and any other type draws no icon in either
                        // pass.
                        case 0:
                        case 2:
                        case 5:
                            if (iOrder == 0) //Ask부터 그리기
                            {
                                // The ask icon uses the first configured colour and the bid icon
                                // the third, the same pair that pass 2 draws with the opposite
                                // order.
                                ChartUtils.DrawAskIcon(chart, _Gd, _AllWidth, arrMinMax,
                                        _Width, _Height, _X, _Y, currnetRateFont.Size, _DecimalEffectiveDigit, (float)dLength, clrDraw2Past, currnetRateColor);
                            }
                            else
                            {
                                ChartUtils.DrawBidIcon(chart, _Gd, _AllWidth, arrMinMax,
                                        _Width, _Height, _X, _Y, currnetRateFont.Size, _DecimalEffectiveDigit, (float)dLength, clrDraw1Past, currnetRateColor);
                            }
                            break;
                        case 1:
                        case 3:
                        case 6:
                            if (iOrder == 0) //Bid부터 그리기
                            {
                                ChartUtils.DrawBidIcon(chart, _Gd, _AllWidth, arrMinMax,
                                        _Width, _Height, _X, _Y, currnetRateFont.Size, _DecimalEffectiveDigit, (float)dLength, clrDraw1Past, currnetRateColor);
                            }
                            else
                            {
                                ChartUtils.DrawAskIcon(chart, _Gd, _AllWidth, arrMinMax,
                                        _Width, _Height, _X, _Y, currnetRateFont.Size, _DecimalEffectiveDigit, (float)dLength, clrDraw2Past, currnetRateColor);
                            }
                            break;
                    }

                    iOrder++;
                }
            }
        }
    }
}
