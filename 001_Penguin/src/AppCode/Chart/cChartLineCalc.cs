/*
 * Builds a close-price line chart with marked turning points and paints it. Calc must run first:
 * it copies every source bar into cChartLineCalcData entries and fills m_arrPeaks and m_arrBottom,
 * which are indexed like those entries; 0 means no peak and NaN means no bottom. Turning points
 * come from three passes: extremes of 21-bar windows, a thinning pass over six entries, and a
 * state machine that keeps only alternating peaks and bottoms. DrawOn reads the same lists to plot
 * the close line with higher indexes to the left, label turning prices and optionally draw ask and
 * bid markers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Penguin.AppCode.Chart.BasicChart;
using Penguin.AppCode.Data.Setting.Chart;
using FontManager = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode.Chart
{
    public class cChartLineCalc : cChartCalc
    {
        /// <summary>
        /// Peak price per bar, indexed like m_arrChartCalcData, where 0 means the bar is not a kept
        /// peak. It is null until Calc runs, so DrawOn depends on Calc having been called first.
        /// </summary>
        private List<double> m_arrPeaks;
        /// <summary>
        /// Bottom price per bar, indexed like m_arrPeaks. After Calc finishes, NaN means no bottom,
        /// although during the passes the last 20 bars hold 0 instead.
        /// </summary>
        private List<double> m_arrBottom;

        /// <summary>
        /// All inputs go to the base class; nothing is computed until Calc.
        /// </summary>
        public cChartLineCalc(ArrayList _arrOrgData, cChartSetting _Setting, cChartSetting[] _arrSetting, string _strCurrencyPairIndex, string _strInterval)
            : base(_arrOrgData, _Setting, _arrSetting, _strCurrencyPairIndex, _strInterval)
        {
        }

        public override bool Calc()
        {
            // Rebuilt on every call, so repeated calls do not pile up entries.
            m_arrChartCalcData = new ArrayList();

            var iOrgCount = m_arrOrgData.Count;

            m_arrPeaks = new List<double>();
            m_arrBottom = new List<double>();

            // Both lists start at 0 for every bar. The window pass never reaches the last 20
            // indexes, so those keep 0 until the final pass turns 0 bottoms into NaN.
            for (var i = 0; i < iOrgCount; i++)
            {
                m_arrBottom.Add(0);
                m_arrPeaks.Add(0);
            }

            // Turning points are found on the bid close, or on the ask close when m_TradeType is
            // 3; DrawOn plots the line from the plain close slot instead.
            var iDataValueIndex = cCandleChartData.CANDLE_CHARTVALUE_BIDCLOSE_INDEX;
            if (m_TradeType == 3)
                iDataValueIndex = cCandleChartData.CANDLE_CHARTVALUE_ASKCLOSE_INDEX;
            // dMaxPrice and dMinPrice remember the previous window's minimum and maximum, so an
            // extreme that stays inside the sliding window is not marked again.
            var dMaxPrice = double.MaxValue;
            var dMinPrice = double.MinValue;

            var dPeak = double.MinValue;
            var dBottom = double.MaxValue;
            for (var i = 0; i < iOrgCount; i++)
            {
                // Each source bar is copied slot by slot into a new entry that keeps its dates and
                // its position as m_iIndex.
                var OhlcData = (cChartData)m_arrOrgData[i];
                var data = new cChartLineCalcData();
                for (var j = 0; j < 12; j++)
                    data.m_arrValue[j] = OhlcData.m_arrValue[j];
                data.m_Date = OhlcData.m_Date;
                data.m_DateEnd = OhlcData.m_DateEnd;
                data.m_iIndex = i;

                m_arrChartCalcData.Add(data);
            }

            //-------------
            //拐点を探して描画
            //-------------                  
            for (var i = iOrgCount - 21; i >= 0; i--)
            {
                // For each i from iOrgCount-21 down to 0, the window covers bars i through i+20.
                // With fewer than 21 bars this pass never runs, and only zeros reach the later
                // passes, so nothing is marked.
                dBottom = double.MaxValue;
                dPeak = double.MinValue;

                for (var j = i + 20; j >= i; j--)
                {
                    if (((cChartData)m_arrOrgData[j]).m_arrValue[iDataValueIndex] > dPeak) dPeak = ((cChartData)m_arrOrgData[j]).m_arrValue[iDataValueIndex];
                    if (((cChartData)m_arrOrgData[j]).m_arrValue[iDataValueIndex] < dBottom) dBottom = ((cChartData)m_arrOrgData[j]).m_arrValue[iDataValueIndex];
                }
                // Bar i becomes a bottom only when its close is its window's lowest and that
                // lowest value differs from the previous window's lowest. An equal value turns
                // dBottom into NaN, which no close equals. Example: window minimum 1.10 and
                // previous minimum 1.10 leave bar i unmarked.
                if (dMaxPrice == dBottom) dBottom = double.NaN;
                else dMaxPrice = dBottom;

                if (dBottom == ((cChartData)m_arrOrgData[i]).m_arrValue[iDataValueIndex])//最小値なら
                    m_arrBottom[i] = dBottom;
                else
                    m_arrBottom[i] = double.NaN;

                // Peaks follow the same rule, but the no-mark value is 0, so a repeated maximum
                // sets dPeak to 0 and bar i gets 0.
                if (dMinPrice == dPeak) dPeak = 0;
                else dMinPrice = dPeak;
                if (dPeak == ((cChartData)m_arrOrgData[i]).m_arrValue[iDataValueIndex])//最大値なら
                    m_arrPeaks[i] = dPeak;
                else
                    m_arrPeaks[i] = 0;
            }

            //------------------------------------
            //上げ下げがわかりやすい所だけを残す
            //------------------------------------
            for (var i = m_arrPeaks.Count - 1; i >= 0; i--)
            {
                //前後5個を見て最大なら残す
                dPeak = double.MinValue;
                // The second pass keeps entry i's peak only if no entry from i-5 to i holds a
                // higher peak. It keeps the bottom only if none of them holds a lower bottom; ties
                // survive because of >= and <=. NaN never wins a comparison, so a window with no
                // bottoms leaves dBottom at double.MaxValue and entry i stays NaN.
                dBottom = double.MaxValue;
                // Near index 0 the window shrinks to 0..i. Example: peaks 1.25 at index 7 and 1.20
                // at index 10 clear index 10, because 7 lies in its window 5..10.
                if (i - 5 >= 0)
                {
                    for (var j = i; j >= i - 5; j--)
                    {
                        if (m_arrPeaks[j] >= dPeak)
                            dPeak = m_arrPeaks[j];
                        if (m_arrBottom[j] <= dBottom)
                            dBottom = m_arrBottom[j];
                    }
                    if (dPeak != m_arrPeaks[i])
                        m_arrPeaks[i] = 0;
                    if (dBottom != m_arrBottom[i])
                        m_arrBottom[i] = double.NaN;
                }
                else
                {
                    for (var j = i; j >= 0; j--)
                    {
                        if (m_arrPeaks[j] >= dPeak)
                            dPeak = m_arrPeaks[j];
                        if (m_arrBottom[j] <= dBottom)
                            dBottom = m_arrBottom[j];
                    }
                    if (dPeak != m_arrPeaks[i])
                        m_arrPeaks[i] = 0;
                    if (dBottom != m_arrBottom[i])
                        m_arrBottom[i] = double.NaN;
                }
            }

            //-----------------------------------------------------------------
            //トップとボトムを上下した時のみ描画 ＆ 不連続なトップとボトムは排除
            //-----------------------------------------------------------------
            var iState = 0;                     //1 : トップ探し中 2 : ボトム探し中
            // The third pass walks from the highest index down. iState 0 waits for the first mark,
            // 1 follows peaks and 2 follows bottoms. cBeforeBottom holds the last kept peak value
            // and beforeTopDate its index, while cBeforeTop and cBeforeBottomDate hold the last
            // kept bottom.
            var cBeforeTop = double.MaxValue;   //前のピークプライス
            var cBeforeBottom = double.MinValue;//前のボトムプライス
            var cBeforeBottomDate = 0;          //前のボトム日付         
            var beforeTopDate = 0;              //前のピーク日付
            for (var i = m_arrBottom.Count - 1; i >= 0; i--)
            {
                // The 0 left on the last 20 bars, or on any other bottom, becomes NaN, so from
                // here on only NaN means no bottom.
                if (m_arrBottom[i] == 0)
                {
                    m_arrBottom[i] = double.NaN;
                }

                switch (iState)
                {
                    case 0:
                        // A bar with a peak starts state 1. A bottom on the same bar overrides
                        // this with state 2, and such a bar is then stripped of both marks while
                        // the remembered values stay.
                        if (cBeforeBottom == double.MinValue && cBeforeTop == double.MaxValue)
                        {
                            if (m_arrPeaks[i] != 0)
                            {
                                iState = 1;
                                cBeforeBottom = m_arrPeaks[i];
                                beforeTopDate = i;
                            }
                            if (!double.IsNaN(m_arrBottom[i]))
                            {
                                iState = 2;
                                cBeforeTop = m_arrBottom[i];
                                cBeforeBottomDate = i;
                            }
                            if (m_arrPeaks[i] != 0 && !double.IsNaN(m_arrBottom[i]))
                            {
                                m_arrPeaks[i] = 0;
                                m_arrBottom[i] = double.NaN;
                            }
                        }
                        break;
                    case 1:      // 上げトップ注目中	
                        if (m_arrPeaks[i] != 0)
                        {
                            // A strictly higher peak on a bar without a bottom replaces the
                            // previous peak, which is set to 0; an equal or lower one is erased.
                            // Example: kept 1.10, then 1.12 clears 1.10's bar and keeps 1.12, and
                            // a later 1.11 is dropped.
                            if (m_arrPeaks[i] > cBeforeBottom)
                            {
                                if (double.IsNaN(m_arrBottom[i]))
                                {
                                    m_arrPeaks[beforeTopDate] = 0;        // 前のトップを抹消
                                    beforeTopDate = i;        // 前のトップの日付更新
                                    cBeforeBottom = m_arrPeaks[i];        // 前のトップの値更新 		
                                }
                            }
                            else
                            {
                                m_arrPeaks[i] = 0;		// 前よりも下です、ボトムなんて相手にしません
                            }
                        }
                        // A bottom on a bar whose peak did not survive ends the run of peaks: the
                        // bottom is remembered and the machine switches to following bottoms.
                        if (m_arrPeaks[i] == 0)
                        {
                            if (!double.IsNaN(m_arrBottom[i]))	// 今回がボトム
                            {
                                cBeforeTop = m_arrBottom[i];	// ボトムの値を記憶
                                cBeforeBottomDate = i;	// 今のボトムの日付を記憶
                                iState = 2;
                            }
                        }
                        // A bar still holding both marks loses both, so no bar ends as peak and
                        // bottom at once; the state stays as it is.
                        if (m_arrPeaks[i] != 0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[i] = 0;
                            m_arrBottom[i] = double.NaN;
                        }
                        break;
                    case 2:      // 下げボトム注目中	
                        if (!double.IsNaN(m_arrBottom[i]))
                        {
                            // This mirrors state 1: a strictly lower bottom on a bar without a
                            // peak replaces the previous bottom and erases it, and an equal or
                            // higher one is erased. A lower bottom on a bar that also has a peak
                            // is left to the clearing step below.
                            if (m_arrBottom[i] < cBeforeTop && m_arrPeaks[i] == 0) // 前より安いなら
                            {
                                m_arrBottom[cBeforeBottomDate] = double.NaN;
                                cBeforeTop = m_arrBottom[i];			// 前のボトム値更新
                                cBeforeBottomDate = i;			// ボトム日付更新
                            }
                            else if (m_arrBottom[i] >= cBeforeTop)
                            {
                                m_arrBottom[i] = double.NaN;		// 前より高いボトム値はボトム抹消 
                            }
                        }
                        // A peak on a bar whose bottom is absent or was just erased switches back
                        // to following peaks, so the kept marks alternate peak, bottom, peak.
                        if (double.IsNaN(m_arrBottom[i]) && m_arrPeaks[i] != 0)
                        {
                            cBeforeBottom = m_arrPeaks[i];
                            beforeTopDate = i;
                            iState = 1;
                        }
                        if (m_arrPeaks[i] != 0 && !double.IsNaN(m_arrBottom[i]))
                        {
                            m_arrPeaks[i] = 0;
                            m_arrBottom[i] = double.NaN;
                        }
                        break;
                }
            }

            // Every bar counts as valid and the first valid entry is index 0; DrawOn reads its
            // current rate markers from entry m_ValidID.
            m_ValidCount = iOrgCount;
            m_ValidID = 0;
            return true;
        }

        public override void DrawGrid(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit, bool _IsPrint)
        {
            // The base grid is drawn first, then the time labels over the same area.
            base.DrawGrid(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, _DecimalEffectiveDigit, _IsPrint);
            DrawGridTime(_Gd, _AllWidth, _AllHeight, _Width, _Height, _X, _Y, _Min, _Max, _iStart, _iNum, m_arrSetting, _DecimalEffectiveDigit, _DecimalEffectiveDigit);
        }

        public override void DrawOn(Graphics _Gd, double _AllWidth, double _AllHeight, double _Width, double _Height, double _X, double _Y, double _Min, double _Max, int _iStart, int _iNum, int _DecimalEffectiveDigit)
        {
            // These built-in colors, line styles and widths stay in effect when the chart settings
            // are absent.
            var clrInsideCandle = Color.FromArgb(255, Color.Red);
            var clrInsideCandleFrame = Color.FromArgb(255, Color.Red);
            var clrInsideNCandle = Color.FromArgb(255, Color.Blue);
            var clrInsideNCandleFrame = Color.FromArgb(255, Color.Blue);
            var clrLineChartColor = Color.FromArgb(255, Color.Yellow);
            var clrEntryPositionLine = Color.FromArgb(255, Color.Orange);
            var _clrNowPosition = Color.FromArgb(255, Color.Orange);
            var _clrInsidePossiblePositionColor = Color.FromArgb(255, Color.Green);
            var _clrOutsidePossiblePositionColor = Color.FromArgb(255, Color.Aqua);
            var _clrInsideProfitColor = Color.FromArgb(255, Color.Orange);
            var _clrOutsideProfitColor = Color.FromArgb(255, Color.Green);
            var clrEntryPositionText = Color.FromArgb(255, Color.Orange);
            var _clrPriceTextColor = Color.Orange;
            var _clrTradeTextColor = Color.Green;
            var _fontPriceText = SystemFonts.DefaultFont;
            var _fontTradeText = SystemFonts.DefaultFont;
            // Slot 30 of the settings array supplies turning point text sizes and the current rate
            // text settings. When it is set, peak and bottom labels get their own fonts sized in
            // pixels; otherwise they use the system default font.
            var pPriceSetting = (cChartDetailSetting)m_arrSetting[30];
            if (pPriceSetting != null)
            {
                _fontPriceText = new Font(FontManager.Instance().DefaultFont.FontFamily, pPriceSetting.TurningUpPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
                _fontTradeText = new Font(FontManager.Instance().DefaultFont.FontFamily, pPriceSetting.TurningDownPriceTextSize, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            }
            var LinesBase = DashStyle.Solid;
            var EntryPositionLines = DashStyle.Solid;
            var CurrentRatesLines = DashStyle.Solid;
            var TradeRatesLines = DashStyle.Solid;
            var Lines = 1;
            var EntryPositionLinesu = 1;
            var CurrentRatesu = 1;
            var TradeRatesu = 1;
            int i = 0;
            // When slot 0 is present, colors, toggles and line styles are read from slot 1 in a
            // fixed order, with i stepping through each array. Reordering these reads changes
            // which stored value feeds which variable.
            if (m_arrSetting != null && m_arrSetting[0] != null)
            {
                i = 0;
                clrInsideCandle = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsideCandle[0]
                clrInsideCandleFrame = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsideCandleFrame[0]
                clrInsideCandleFrame = Color.FromArgb(255, clrInsideCandleFrame); //m_arrClrInsideCandleFrame[0]
                clrInsideNCandle = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsideNCandle[0]
                clrInsideNCandleFrame = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsideNCandleFrame[0]
                clrInsideNCandleFrame = Color.FromArgb(255, clrInsideNCandleFrame); //m_arrClrInsideNCandleFrame[0]
                clrLineChartColor = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrLineChartColor[0]
                clrEntryPositionLine = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrEntryPositionLine[0]
                _clrNowPosition = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrNowPosition[0]
                _clrInsidePossiblePositionColor = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsidePossiblePositionColor[0]
                _clrOutsidePossiblePositionColor = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrOutsidePossiblePositionColor[0]
                _clrOutsidePossiblePositionColor = Color.FromArgb(255,
                    _clrOutsidePossiblePositionColor); //m_arrClrOutsidePossiblePositionColor[0]
                _clrInsideProfitColor = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrInsideProfitColor[0]
                _clrOutsideProfitColor = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrOutsideProfitColor[0]
                clrEntryPositionText = (Color)m_arrSetting[1].m_arrColors[i++]; //m_arrClrEntryPositionText[0]
                i = 0;
                var bIsCandleFill = (bool)m_arrSetting[1].m_arrToggles[i++]; //m_arrIsCandleFill[0]
                var bIsLineFill = (bool)m_arrSetting[1].m_arrToggles[i++]; //m_arrIsLineFill[0]
                var bIsLineChartFill = (bool)m_arrSetting[1].m_arrToggles[i++]; //m_arrIsLineChartFill[0]
                i = 0;
                LinesBase = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[i++]); //m_arrCandleLineStyle[0]
                EntryPositionLines = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[i++]); //m_arrPositionLineStyle[0]
                CurrentRatesLines = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[i++]); //m_arrNowPositionLineStyle[0]
                TradeRatesLines = MapLineStyle((int)m_arrSetting[1].m_arrLineStyle[i++]); //m_arrLineChartLineStyle[0]
                i = 0;
                // Width is (stored value + 3) / 3 in integer division, so 0 to 2 give 1, 3 to 5
                // give 2 and 6 gives 3.
                Lines = ((int)m_arrSetting[1].m_arrLineStyle[i++] + 3) / 3; //m_arrCandleLineWidth[0]
                EntryPositionLinesu = ((int)m_arrSetting[1].m_arrLineStyle[i++] + 3) / 3; //m_arrPositionLineWidth[0]
                CurrentRatesu = ((int)m_arrSetting[1].m_arrLineStyle[i++] + 3) / 3; //m_arrNowPositionLineWidth[0]
                TradeRatesu = ((int)m_arrSetting[1].m_arrLineStyle[i++] + 3) / 3; //m_arrLineChartLineWidth[0]
                // The text colors come from fixed positions 9 and 10 of the color array, not from
                // the running index.
                _clrPriceTextColor = (Color)m_arrSetting[1].m_arrColors[9]; //m_arrClrPriceTextColor[0]
                _clrTradeTextColor = (Color)m_arrSetting[1].m_arrColors[10]; //m_arrClrTimeTextColor[0]
            }
            var _penCandle = new Pen(clrInsideCandle);
            var _brushCandle = new SolidBrush(clrInsideCandleFrame);
            var _penNCandle = new Pen(clrInsideNCandle);
            var _brushNCandle = new SolidBrush(clrInsideNCandleFrame);
            var _penLineChart = new Pen(clrLineChartColor);
            var _brushLineChart = new SolidBrush(clrLineChartColor);
            var _penEntryPositionLine = new Pen(clrEntryPositionLine);
            var _penNowPosition = new Pen(_clrNowPosition);
            var _penInsidePossiblePosition = new Pen(_clrInsidePossiblePositionColor);
            var _brushOutsidePossiblePositionColor = new SolidBrush(_clrOutsidePossiblePositionColor);
            // The close line is drawn with _penEntryPositionLine. Its color is the sixth color
            // read above, and its width and dash come from the first line setting.
            _penEntryPositionLine.Width = Lines;
            _penNowPosition.Width = EntryPositionLinesu;
            _penInsidePossiblePosition.Width = CurrentRatesu;
            _penEntryPositionLine.DashStyle = LinesBase;
            _penNowPosition.DashStyle = EntryPositionLines;
            _penInsidePossiblePosition.DashStyle = CurrentRatesLines;
            var _brushInsideProfitColor = new SolidBrush(_clrInsideProfitColor);
            var _brushOutsideProfitColor = new SolidBrush(_clrOutsideProfitColor);
            var _penEntryPositionText = new Pen(clrEntryPositionText);
            var _fontScale = GetFixPointNum();
            var _ft = SystemFonts.DefaultFont;
            // start and end form an inclusive index range; start is clamped at 0 here and end at
            // the last calc entry below.
            var start = _iStart; //iLimit1 = 表示データのスタート位置	
            var end = _iStart + _iNum - 1; //iLimit2 = 表示データのエンド位置	
            if (start < 0)
                start = 0;
            // If the calc data holds more entries than the turning point lists, the lists are
            // padded at the front with no-mark values, 0 for peaks and NaN for bottoms. This
            // shifts existing marks to higher indexes so both lists match the data length again.
            if (m_arrBottom.Count < m_arrChartCalcData.Count)
            {
                var iCount = m_arrChartCalcData.Count - m_arrBottom.Count;
                for (var i2 = 0; i2 < iCount; i2++)
                {
                    m_arrPeaks.Insert(0, 0);
                    m_arrBottom.Insert(0, double.NaN);
                }
            }
            if (end >= m_arrChartCalcData.Count)
                end = m_arrChartCalcData.Count - 1;
            var MinMax = new[] { _Min, _Max };
            if (m_arrOtherChartSetting.IsPositionInfoDisplay)
            {
                drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, MinMax, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
            }
            drawCurrentPriceLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, MinMax, _X, _Y, m_arrSetting, m_TradeType, _DecimalEffectiveDigit);
            xutil.GetUnit(MinMax[0], MinMax[1]);
            var _dLeftMargin = (double)_Width / _iNum;
            // Slot width uses the requested bar count before _iNum is reduced below, so a short
            // data set keeps the same spacing instead of stretching. Example: _Width 500 and _iNum
            // 100 give dWidth 5 and a first point at _X + 2.5.
            var dWidth = (double)_Width / _iNum;
            var _dMargin = (_dLeftMargin - dWidth) / 2;
            var pos = _X + dWidth / 2;
            // From here _iNum is the clamped count and sizes the point array, one point per drawn
            // bar.
            _iNum = end - start + 1;
            var arrPts = new PointF[_iNum];
            var n = 0;
            // The loop walks from end down to start, so the highest index is drawn leftmost and
            // each later point moves one slot to the right.
            for (; end >= start; end--)
            {
                var CCTData = (cChartLineCalcData)m_arrChartCalcData[end];
                double lResult = 0;
                if (CCTData != null)
                {
                    // Y is the close mapped into the panel height between MinMax[0] and MinMax[1],
                    // offset by _Y.
                    lResult = _Y + xutil.MapValueToY(MinMax[0], MinMax[1], _Height,
                        CCTData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX], true);
                    xutil.MapValueToY(MinMax[0], MinMax[1], _Height,
                        CCTData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX], true);
                    arrPts[n].X = (float)pos;
                    arrPts[n].Y = (float)lResult;
                    // Each drawn bar's slot center, slot width, vertical mapping and data are
                    // passed to CalculatePositionMagnet.
                    CalculatePositionMagnet(pos, dWidth, _Y, MinMax, _Height, CCTData);

                    if (m_arrOtherChartSetting.IsPriceAtTurningPointDisplay)
                    {
                        // Turning prices are labeled only when this setting is 1. Drawing is
                        // clipped to the plot area so labels cannot spill outside it, and the clip
                        // is reset afterwards.
                        if (ChartStartTimeSetting.Instance().LineChartTurningSetting == 1)//クローズ
                        {
                            var strTemp = "";
                            _Gd.SetClip(new RectangleF((float)_X, (float)_Y, (float)_Width, (float)_Height));
                            strTemp = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), CCTData.m_arrValue[1]);
                            // The end < Count checks guard against lists shorter than the data. A
                            // peak label sits one font size above the point and a bottom label
                            // starts at the point. Each shifts left by a quarter of the font size
                            // per character, and it is skipped when the price lies outside
                            // _Min.._Max.
                            if (end < m_arrPeaks.Count && m_arrPeaks[end] != 0)
                            {
                                strTemp = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrPeaks[end]);
                                if (m_arrPeaks[end] >= _Min && m_arrPeaks[end] <= _Max)
                                    _Gd.DrawString(strTemp, _fontPriceText,
                                        new SolidBrush(_clrPriceTextColor), (float)(arrPts[n].X - strTemp.Length * (_fontPriceText.Size / 4)),
                                        (float)(lResult - _fontPriceText.Size));
                            }
                            strTemp = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), CCTData.m_arrValue[2]);
                            if (end < m_arrBottom.Count && !double.IsNaN(m_arrBottom[end]))
                            {
                                strTemp = string.Format(xutil.doCreateParserFormatDoubleToString(_DecimalEffectiveDigit), m_arrBottom[end]);
                                if (m_arrBottom[end] >= _Min && m_arrBottom[end] <= _Max)
                                    _Gd.DrawString(strTemp, _fontTradeText,
                                        new SolidBrush(_clrTradeTextColor), (float)(arrPts[n].X - strTemp.Length * (_fontTradeText.Size / 4)),
                                        (float)(lResult));
                            }
                            _Gd.ResetClip();
                        }
                    }
                }
                else
                {
                    // A null entry gets a NaN point, so its slot passes no value to
                    // drawLineWithoutNaNValue.
                    arrPts[n].X = float.NaN;
                    arrPts[n].Y = float.NaN;
                }

                n++;
                pos += dWidth;
            }
            drawLineWithoutNaNValue(_Gd, _penEntryPositionLine, arrPts);
            if (m_arrOtherChartSetting.IsPositionInfoDisplay)
            {
                drawPositionInforLine(_Gd, _AllWidth, _AllHeight, _Width, _Height, MinMax, _X, _Y, m_arrSetting, false, _DecimalEffectiveDigit);
            }

            end = _iStart + _iNum - 1;
            if (m_arrOtherChartSetting.IsCurrentRateDisplay)
            {
                // Ask and bid markers need CurrentRateType 3 and settings slot 30, and they use
                // the entry at m_ValidID, which Calc sets to 0.
                if (m_arrOtherChartSetting.CurrentRateType == 3 && pPriceSetting != null)
                {
                    var j = 0;
                    // The rate markers need the slot 30 settings, so they are drawn only when
                    // that slot is set.
                    var _font = new Font(FontManager.Instance().DefaultFont.FontFamily, pPriceSetting.CurrentRateTextSize, GraphicsUnit.Pixel);
                    var _clr = pPriceSetting.CurrentRateTextColor;
                    var chartData =
                        (cChartLineCalcData)m_arrChartCalcData[m_ValidID];
                    // The loop runs twice. For trade types 0, 2 and 5 the ask icon is drawn first
                    // and the bid icon second; for 1, 3 and 6 the order is reversed, and any other
                    // type draws neither. Later drawing paints over earlier drawing, so the second
                    // icon is on top where they overlap.
                    do
                    {
                        switch (m_TradeType)
                        {
                            case 0:
                            case 2:
                            case 5:
                                //ASK
                                if (j == 0)
                                {
                                    // Ask markers use clrInsideCandle and bid markers use
                                    // clrInsideNCandle, both with the slot 30 text color.
                                    ChartUtils.DrawAskIcon(chartData, _Gd, _AllWidth, MinMax, _Width, _Height,
                                        _X, _Y, _font.Size, _DecimalEffectiveDigit,
                                        (float)dWidth, clrInsideCandle, _clr);
                                }
                                else
                                {
                                    ChartUtils.DrawBidIcon(chartData, _Gd, _AllWidth, MinMax, _Width, _Height, _X,
                                        _Y, _font.Size, _DecimalEffectiveDigit, (float)dWidth, clrInsideNCandle, _clr);
                                }

                                break;

                            case 1:
                            case 3:
                            case 6:
                                //BID
                                if (j == 0)
                                {
                                    ChartUtils.DrawBidIcon(chartData, _Gd, _AllWidth, MinMax, _Width, _Height, _X,
                                        _Y, _font.Size, _DecimalEffectiveDigit, (float)dWidth, clrInsideNCandle, _clr);
                                }
                                else
                                {
                                    ChartUtils.DrawAskIcon(chartData, _Gd, _AllWidth, MinMax, _Width, _Height,
                                        _X, _Y, _font.Size, _DecimalEffectiveDigit,
                                        (float)dWidth, clrInsideCandle, _clr);
                                }

                                break;
                        }
                        j++;
                    } while (j < 2);
                }
            }
        }
    }
}
