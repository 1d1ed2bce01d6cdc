/*
 * Handles cursor and mouse work for the chart form: it turns a cursor x position into indicator
 * values on the standard chart, picks candle values for the basic chart by date, tracks mouse
 * hover over the standard and technical chart layers, and answers context menu commands for
 * comments, alerts and window state. The value readers write their results into the m_StdValue
 * fields of each cChartCalc and set NaN where no data point lies under the cursor, so later
 * drawing can show them. The hover checkers store the last mouse point and set the
 * isOnStandardChart or isOnHeaderTechChart flags, stopping at the first layer that reports a hit.
 * Menu handlers read the cursor-derived _chartValue and _chartDateValue to fill comment and alert
 * settings, so those fields must be up to date when a menu item is clicked. Each chart routine
 * returns at once when the data thread has no loaded data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Controls.Components;
using System.ComponentModel;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Core;

using Penguin.AppCode.Chart;
using Penguin.Data;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Fills the m_StdValue fields of every visible standard-chart indicator with its values at
        /// cursor position x. x is in control pixels, and margin_left and margin_right bound the
        /// plotting area inside chartStd.
        /// </summary>
        private void getValueStdChartFromCursor(float x, int margin_left, int margin_right)
        {
            // With no loaded rows there is nothing to look up, so every indicator keeps its
            // previous values.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            // _showStd, _stdChartCalc and the indicator slots share one index, so _showStd[i] says
            // whether _stdChartCalc[i] is on screen.
            for (int i = 0; i < _showStd.Length; ++i)
            {
                if (_showStd[i])
                {
                    cChartCalc cc = _stdChartCalc[i];
                    // A null calc in a visible slot ends the whole scan, so indicators in later
                    // slots are not updated on this call.
                    if (cc == null)
                        return;
                    for (int j = 0; j < cc.m_arrChartCalcData.Count; j++)
                    {
                        if (cc.m_arrChartCalcData[j] != null)
                        {
                            // The cross-line and tick-call flags are copied onto the calc before
                            // the lookup, so the calc sees the current display mode when it draws
                            // the values read here.
                            cc.m_bIsShowCrossLine = _isShowCrossLine;
                            cc.m_bIsFromTickCall = _isTickCall;
                            // The indicator kind comes from the runtime class name of the first
                            // non-null data entry, compared with strings from js.bta. A name that
                            // matches none of the branches leaves the calc's values as they were.
                            var type = cc.m_arrChartCalcData[j].GetType().Name;
                            if (type == js.bta(315668))
                            {
                                // The cursor is moved into plotting-area coordinates. For example,
                                // with chartStd.Width 800, margin_left 50, margin_right 70 and x
                                // 300, GetDataAtX gets position 250 within a 680 pixel wide area,
                                // scaled by the viewport start and width.
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // The three EMA lines (short, mid, long) are read from fixed
                                    // slots of the entry's m_arrValue array.
                                    cc.m_StdValue1 = data.m_arrValue[EMAData.EMADATA_SHORT_POINTS_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[EMAData.EMADATA_MID_POINTS_INDEX];
                                    cc.m_StdValue3 = data.m_arrValue[EMAData.EMADATA_LONG_POINTS_INDEX];
                                }
                                else
                                {
                                    // NaN marks that the cursor is over no data point, for example
                                    // left of the first bar or past the last.
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315676))
                            {
                                // SMA and Bollinger calcs work out their own cursor values in
                                // CalculateDataAtX, so no m_StdValue fields are set here for them.
                                SMACalc smaCal = cc as SMACalc;
                                smaCal.CalculateDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                            }
                            else if (type == js.bta(315652))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // Ichimoku has five lines: standard, turning, the two
                                    // preceding spans and the delayed line. They go into
                                    // m_StdValue1 to m_StdValue5 in that order.
                                    cc.m_StdValue1 = data.m_arrValue[IchimokuData.ICHIMOKUDATA_STANDARD_POINTS_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[IchimokuData.ICHIMOKUDATA_TURNING_POINTS_INDEX];
                                    cc.m_StdValue3 = data.m_arrValue[IchimokuData.ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX];
                                    cc.m_StdValue4 = data.m_arrValue[IchimokuData.ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX];
                                    cc.m_StdValue5 = data.m_arrValue[IchimokuData.ICHIMOKUDATA_DELAY_POINTS_INDEX];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                    cc.m_StdValue4 = Double.NaN;
                                    cc.m_StdValue5 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315889))
                            {
                                BollingerCalc bollingerCal = cc as BollingerCalc;
                                // Same handling as SMA: the calc fills its own values from the
                                // same plotting-area position and width.
                                bollingerCal.CalculateDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                            }
                            else if (type == js.bta(315903))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // Parabolic has two values, buy and sell, in m_StdValue1 and
                                    // m_StdValue2.
                                    cc.m_StdValue1 = data.m_arrValue[ParabolicData.PARABOLICDATA_BUY_VALUE_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[ParabolicData.PARABOLICDATA_SELL_VALUE_INDEX];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315885))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // Envelope fills seventeen values: the standard line first,
                                    // then an up and down pair for each of eight bands, so
                                    // m_StdValue2 and m_StdValue3 are the first band's pair and
                                    // m_StdValue16 and m_StdValue17 the last.
                                    cc.m_StdValue1 = data.m_arrValue[EnvelopeData.ENVELOPE_STANDARD_VALUE_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[EnvelopeData.ENVELOPE_PREAUP_VALUE_INDEX];
                                    cc.m_StdValue3 = data.m_arrValue[EnvelopeData.ENVELOPE_PREADOWN_VALUE_INDEX];
                                    cc.m_StdValue4 = data.m_arrValue[EnvelopeData.ENVELOPE_PREBUP_VALUE_INDEX];
                                    cc.m_StdValue5 = data.m_arrValue[EnvelopeData.ENVELOPE_PREBDOWN_VALUE_INDEX];
                                    cc.m_StdValue6 = data.m_arrValue[EnvelopeData.ENVELOPE_PRECUP_VALUE_INDEX];
                                    cc.m_StdValue7 = data.m_arrValue[EnvelopeData.ENVELOPE_PRECDOWN_VALUE_INDEX];
                                    cc.m_StdValue8 = data.m_arrValue[EnvelopeData.ENVELOPE_PREDUP_VALUE_INDEX];
                                    cc.m_StdValue9 = data.m_arrValue[EnvelopeData.ENVELOPE_PREDDOWN_VALUE_INDEX];
                                    cc.m_StdValue10 = data.m_arrValue[EnvelopeData.ENVELOPE_PREEUP_VALUE_INDEX];
                                    cc.m_StdValue11 = data.m_arrValue[EnvelopeData.ENVELOPE_PREEDOWN_VALUE_INDEX];
                                    cc.m_StdValue12 = data.m_arrValue[EnvelopeData.ENVELOPE_PREFUP_VALUE_INDEX];
                                    cc.m_StdValue13 = data.m_arrValue[EnvelopeData.ENVELOPE_PREFDOWN_VALUE_INDEX];
                                    cc.m_StdValue14 = data.m_arrValue[EnvelopeData.ENVELOPE_PREGUP_VALUE_INDEX];
                                    cc.m_StdValue15 = data.m_arrValue[EnvelopeData.ENVELOPE_PREGDOWN_VALUE_INDEX];
                                    cc.m_StdValue16 = data.m_arrValue[EnvelopeData.ENVELOPE_PREHUP_VALUE_INDEX];
                                    cc.m_StdValue17 = data.m_arrValue[EnvelopeData.ENVELOPE_PREHDOWN_VALUE_INDEX];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                    cc.m_StdValue4 = Double.NaN;
                                    cc.m_StdValue5 = Double.NaN;
                                    cc.m_StdValue6 = Double.NaN;
                                    cc.m_StdValue7 = Double.NaN;
                                    cc.m_StdValue8 = Double.NaN;
                                    cc.m_StdValue9 = Double.NaN;
                                    cc.m_StdValue10 = Double.NaN;
                                    cc.m_StdValue11 = Double.NaN;
                                    cc.m_StdValue12 = Double.NaN;
                                    cc.m_StdValue13 = Double.NaN;
                                    cc.m_StdValue14 = Double.NaN;
                                    cc.m_StdValue15 = Double.NaN;
                                    cc.m_StdValue16 = Double.NaN;
                                    cc.m_StdValue17 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315866))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // GMMA fills twelve values: six short lines into m_StdValue1
                                    // to m_StdValue6, then six long lines into m_StdValue7 to
                                    // m_StdValue12.
                                    cc.m_StdValue1 = data.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[GMMAData.GMMADATA_S2_POINTS_INDEX];
                                    cc.m_StdValue3 = data.m_arrValue[GMMAData.GMMADATA_S3_POINTS_INDEX];
                                    cc.m_StdValue4 = data.m_arrValue[GMMAData.GMMADATA_S4_POINTS_INDEX];
                                    cc.m_StdValue5 = data.m_arrValue[GMMAData.GMMADATA_S5_POINTS_INDEX];
                                    cc.m_StdValue6 = data.m_arrValue[GMMAData.GMMADATA_S6_POINTS_INDEX];
                                    cc.m_StdValue7 = data.m_arrValue[GMMAData.GMMADATA_L1_POINTS_INDEX];
                                    cc.m_StdValue8 = data.m_arrValue[GMMAData.GMMADATA_L2_POINTS_INDEX];
                                    cc.m_StdValue9 = data.m_arrValue[GMMAData.GMMADATA_L3_POINTS_INDEX];
                                    cc.m_StdValue10 = data.m_arrValue[GMMAData.GMMADATA_L4_POINTS_INDEX];
                                    cc.m_StdValue11 = data.m_arrValue[GMMAData.GMMADATA_L5_POINTS_INDEX];
                                    cc.m_StdValue12 = data.m_arrValue[GMMAData.GMMADATA_L6_POINTS_INDEX];
                                }
                                else
                                {
                                    // A chained assignment that sets all twelve GMMA values to NaN
                                    // at once, the same as the separate statements in the other
                                    // branches.
                                    cc.m_StdValue1 =
                                        cc.m_StdValue2 =
                                            cc.m_StdValue3 =
                                                cc.m_StdValue4 =
                                                    cc.m_StdValue5 =
                                                        cc.m_StdValue6 =
                                                            cc.m_StdValue7 =
                                                                cc.m_StdValue8 =
                                                                    cc.m_StdValue9 =
                                                                        cc.m_StdValue10 =
                                                                            cc.m_StdValue11 =
                                                                                cc.m_StdValue12 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315843))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // Span model uses the same five-line layout as Ichimoku, with
                                    // its own index constants.
                                    cc.m_StdValue1 = data.m_arrValue[SpanModelData.StandardPointsIndex];
                                    cc.m_StdValue2 = data.m_arrValue[SpanModelData.TurningPointsIndex];
                                    cc.m_StdValue3 = data.m_arrValue[SpanModelData.FirstPrecedingPointsIndex];
                                    cc.m_StdValue4 = data.m_arrValue[SpanModelData.SecondPrecedingPointsIndex];
                                    cc.m_StdValue5 = data.m_arrValue[SpanModelData.DelayPointsIndex];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                    cc.m_StdValue4 = Double.NaN;
                                    cc.m_StdValue5 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315825))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // Super Bollinger stores its eight values from the top band
                                    // down: three upper bands, the standard line, three lower
                                    // bands, then the chikou span in m_StdValue8.
                                    cc.m_StdValue1 = data.m_arrValue[SuperBollingerData.CUpValueIndex];
                                    cc.m_StdValue2 = data.m_arrValue[SuperBollingerData.BUpValueIndex];
                                    cc.m_StdValue3 = data.m_arrValue[SuperBollingerData.AUpValueIndex];
                                    cc.m_StdValue4 = data.m_arrValue[SuperBollingerData.StandardValueIndex];
                                    cc.m_StdValue5 = data.m_arrValue[SuperBollingerData.ADownValueIndex];
                                    cc.m_StdValue6 = data.m_arrValue[SuperBollingerData.BDownValueIndex];
                                    cc.m_StdValue7 = data.m_arrValue[SuperBollingerData.CDownValueIndex];
                                    cc.m_StdValue8 = data.m_arrValue[SuperBollingerData.ChikouSpanValueIndex];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                    cc.m_StdValue4 = Double.NaN;
                                    cc.m_StdValue5 = Double.NaN;
                                    cc.m_StdValue6 = Double.NaN;
                                    cc.m_StdValue7 = Double.NaN;
                                    cc.m_StdValue8 = Double.NaN;
                                }
                            }
                            else if (type == js.bta(315812))
                            {
                                cChartCalcData data = cc.GetDataAtX(x - margin_left, chartStd.Width - (margin_right + margin_left), _startViewPort, _viewPortWidth);
                                if (data != null)
                                {
                                    // HL band gives three values: high band, low band and the line
                                    // between them.
                                    cc.m_StdValue1 = data.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX];
                                    cc.m_StdValue2 = data.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX];
                                    cc.m_StdValue3 = data.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX];
                                }
                                else
                                {
                                    cc.m_StdValue1 = Double.NaN;
                                    cc.m_StdValue2 = Double.NaN;
                                    cc.m_StdValue3 = Double.NaN;
                                }
                            }
                            // Only the first non-null data entry of each calc picks the branch,
                            // then the scan moves to the next visible indicator.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Asks each visible standard-chart indicator whether the mouse at (x, y) is over its line
        /// or its header. The margin and min/max arguments are not read here.
        /// </summary>
        private void CheckMouseMoveStdChart(int x, int y, int marginLeft, int marginTop, int marginBottom, int marginRight, double min, double max)
        {
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            // The point is stored before the loop, so the last position is kept even when no
            // indicator reports a hit.
            _lastMousePointOnStdChart = new PointF(x, y);
            for (int i = 0; i < _showStd.Length; ++i)
            {
                if (_showStd[i])
                {
                    cChartCalc cc = _stdChartCalc[i];
                    // Unlike the value reader, a null calc here only skips that slot and the scan
                    // goes on.
                    if (cc == null)
                        continue;

                    // OnMouseMove lets the calc update its IsMouseMove and IsHeaderMouseMove state
                    // for the new point, which the two checks below read.
                    cc.OnMouseMove(x, y);
                    
                    // The first indicator that reports a hit marks the standard chart as hovered
                    // and ends the scan, so indicators in later slots get no OnMouseMove on this
                    // call. This method only ever sets isOnStandardChart to true.
                    if (cc.IsMouseMove)
                    {
                        isOnStandardChart = true;
                        return;
                    }
                    if (cc.IsHeaderMouseMove)
                    {
                        isOnStandardChart = true;
                        return;
                    }
                }
                // Runs on the last index whether or not that slot is visible, so when no indicator
                // was hit the cursor goes back to the arrow, unless the chart is being dragged
                // (isMoveChart).
                if (i == _showStd.Length - 1 && !isMoveChart)
                    this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Header hover test for one of the eight technical charts, picked by comparing name with
        /// each chart control's Name. The margin and min/max arguments are not read here.
        /// </summary>
        private void CheckMouseMoveTechChart(string name, int x, int y, int marginLeft, int marginTop, int marginBottom, int marginRight, double min, double max)
        {
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            // The point is stored before the isOnTechChart check, so it is kept even while that
            // flag cuts the rest of the method short.
            _lastMousePointOnTechChart = new PointF(x, y);
            if (isOnTechChart)
                return;
            // Cleared before the test, so the flag is true only if a header is under the mouse at
            // this point.
            isOnHeaderTechChart = false;
            if (name == chartTech1.Name)
            {
                // A chart whose min/max is not yet set skips the test and the method ends with the
                // flag left false.
                if (_tech1MinMax != null)
                {
                    // _showTech1 and _techChartCalc1 share one index, as on the standard chart.
                    // The other seven branches repeat this loop with their own arrays.
                    for (int i = 0; i < _showTech1.Length; ++i)
                    {
                        if (_showTech1[i])
                        {
                            cChartCalc cc = _techChartCalc1[i];
                            // A null calc in a visible slot ends the method, leaving
                            // isOnHeaderTechChart false and the cursor unchanged.
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            // Only header hover counts on technical charts; line hover
                            // (IsMouseMove) is not checked here.
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        // Reached on the last index only when no header was hit, so the cursor
                        // goes back to the arrow. Unlike the standard chart, there is no
                        // isMoveChart check.
                        if (i == _showTech1.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    // Ends the method after handling chart 1, so a name is matched against one
                    // chart at most.
                    return;
                }
            }
            else if (name == chartTech2.Name)
            {
                if (_tech2MinMax != null)
                {
                    for (int i = 0; i < _showTech2.Length; ++i)
                    {
                        if (_showTech2[i])
                        {
                            cChartCalc cc = _techChartCalc2[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech2.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech3.Name)
            {
                if (_tech3MinMax != null)
                {
                    for (int i = 0; i < _showTech3.Length; ++i)
                    {
                        if (_showTech3[i])
                        {
                            cChartCalc cc = _techChartCalc3[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech3.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech4.Name)
            {
                if (_tech4MinMax != null)
                {
                    for (int i = 0; i < _showTech4.Length; ++i)
                    {
                        if (_showTech4[i])
                        {
                            cChartCalc cc = _techChartCalc4[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech4.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech5.Name)
            {
                if (_tech5MinMax != null)
                {
                    for (int i = 0; i < _showTech5.Length; ++i)
                    {
                        if (_showTech5[i])
                        {
                            cChartCalc cc = _techChartCalc5[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech5.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech6.Name)
            {
                if (_tech6MinMax != null)
                {
                    for (int i = 0; i < _showTech6.Length; ++i)
                    {
                        if (_showTech6[i])
                        {
                            cChartCalc cc = _techChartCalc6[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech6.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech7.Name)
            {
                if (_tech7MinMax != null)
                {
                    for (int i = 0; i < _showTech7.Length; ++i)
                    {
                        if (_showTech7[i])
                        {
                            cChartCalc cc = _techChartCalc7[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech7.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
            else if (name == chartTech8.Name)
            {
                if (_tech8MinMax != null)
                {
                    for (int i = 0; i < _showTech8.Length; ++i)
                    {
                        if (_showTech8[i])
                        {
                            cChartCalc cc = _techChartCalc8[i];
                            if (cc == null)
                                return;
                            cc.OnMouseMove(x, y);
                            if (cc.IsHeaderMouseMove)
                            {
                                isOnHeaderTechChart = true;
                                return;
                            }
                        }
                        if (i == _showTech8.Length - 1)
                            this.Cursor = Cursors.Arrow;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Fills the basic chart calc's four m_StdValue fields with open, high, low and close of
        /// the Heikin Ashi entry whose date matches the cursor date _chartDateValue.
        /// </summary>
        private void getValueBasicChartFromCursor()
        {
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            if (_basicChartCalc != null)
            {
                cChartCalc cc = _basicChartCalc;
                if (cc == null)
                    return;
                var i = 0;
                // i is declared outside the loop so its final value can be tested after the scan.
                // The loop has no break, so it always ends at the entry count.
                for (; i < cc.m_arrChartCalcData.Count; i++)
                {
                    if (cc.m_arrChartCalcData[i] != null)
                    {
                        // Every non-null entry sets the cross-line flag on the calc, so it follows
                        // _isShowCrossLine whenever any data exists.
                        cc.m_bIsShowCrossLine = _isShowCrossLine;
                        // Only entries whose runtime class name matches the js.bta string are cast
                        // and compared; other entry types are skipped.
                        if (cc.m_arrChartCalcData[i].GetType().Name == js.bta(315823))
                        {
                            cChartHeikinAshinCalcData data = (cChartHeikinAshinCalcData)cc.m_arrChartCalcData[i];
                            // Dates are compared as text made with one format string, so two dates
                            // match whenever their formatted texts are equal, even if they differ
                            // in parts the format leaves out. With no break, a later matching
                            // entry overwrites an earlier one.
                            if (data.m_Date.ToString(js.bta(315785)).Equals(_chartDateValue.ToString(js.bta(315785))))
                            {
                                cc.m_StdValue1 = data.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                cc.m_StdValue2 = data.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                cc.m_StdValue3 = data.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                cc.m_StdValue4 = data.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                            }
                        }
                    }
                }
                // Since i equals the entry count after the scan, the values become NaN whenever
                // _chartDateValue is DateTime.MaxValue; otherwise they keep what the scan set, or
                // their earlier values if nothing matched.
                if (i == cc.m_arrChartCalcData.Count && _chartDateValue == DateTime.MaxValue)
                {
                    cc.m_StdValue1 = Double.NaN;
                    cc.m_StdValue2 = Double.NaN;
                    cc.m_StdValue3 = Double.NaN;
                    cc.m_StdValue4 = Double.NaN;
                }
            }
        }
        /// <summary>
        /// Window commands from the context menu, chosen by the clicked item's Name compared with
        /// strings from js.bta. The four checks are separate ifs, so each runs even after an
        /// earlier one matched.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;
            if (item.Name == js.bta(315512)) this.Close();
            if (item.Name == js.bta(315500)) this.WindowState = FormWindowState.Minimized;
            if (item.Name == js.bta(315456)) this.WindowState = FormWindowState.Maximized;
            if (item.Name == js.bta(315444)) this.WindowState = FormWindowState.Normal;
        }
        private void tscmListCommentAlert_Click(object sender, EventArgs e)
        {
            // A new comment-alert list dialog is made on each click and has its events hooked up
            // before it is shown.
            HRSFX032004 HRSFX032004 = new HRSFX032004();
            RegEventCommentAlert(HRSFX032004);
            HRSFX032004.StartPosition = FormStartPosition.Manual;
            // The dialog is centered on this form, then MakeValidFormLocation adjusts the location
            // to a valid one before ShowDialog uses the manual start position.
            HRSFX032004.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, HRSFX032004.Bounds);
            HRSFX002000.MakeValidFormLocation(HRSFX032004);
            // ShowDialog blocks until the dialog closes; Dispose follows because a dialog shown
            // this way is not disposed when it closes, and Focus returns input to the chart form.
            HRSFX032004.ShowDialog(this);
            HRSFX032004.Dispose();
            this.Focus();
        }
        private void toolStripMenuItem51_Click(object sender, EventArgs e)
        {
            // Workspace.Parent is cast straight to HRSFX002000, so a parent of any other type
            // throws InvalidCastException here.
            var hrsfx002000 = (HRSFX002000)Workspace.Parent;
            hrsfx002000.OpenOrderSettingForm(hrsfx002000, 10);
        }
        private void tscmInputComment_Click(object sender, EventArgs e)
        {
            // Opens the comment editor with the last chosen font size, prefilled with the selected
            // currency pair and the cursor's rate and date.
            HRSFX032007 HRSFX032007_1 = new HRSFX032007(this);
            HRSFX032007_1.SelectedIndexFontSize = selectedIndexFontSizeOfComment;
            CommentSetting setting = new CommentSetting();
            // The currency pair text comes from the combo box item at _currencyIndex, not from
            // SelectedItem, and is used both as the CurrentcyLut key and for the symbol code.
            setting.RateType = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
            setting.RateSymbol = Common.getSymbolCode(cbbcurrentpair.Items[_currencyIndex].ToString());
            // _chartValue and _chartDateValue hold the value and date under the cursor, so the
            // comment is pinned where the menu was opened.
            setting.RateValue = _chartValue.ToString();
            setting.DateComment = _chartDateValue;
            HRSFX032007_1.ComSetObj = setting;
            HRSFX032007_1.MODE = js.bta(315432);
            HRSFX032007_1.StartPosition = FormStartPosition.Manual;
            HRSFX032007_1.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, HRSFX032007_1.Bounds);
            HRSFX002000.MakeValidFormLocation(HRSFX032007_1);
            // The chosen font size is kept only when the dialog returns OK; a cancelled dialog
            // leaves the stored size unchanged.
            if (HRSFX032007_1.ShowDialog(this) == DialogResult.OK)
            {
                selectedIndexFontSizeOfComment = HRSFX032007_1.SelectedIndexFontSize;
            }
            HRSFX032007_1.Dispose();
            this.Focus();
        }
        private void tsmnAlertAtRate_Click(object sender, EventArgs e)
        {
            // Opens the alert dialog in insert mode, prefilled with the current symbol and the
            // rate under the cursor.
            HRSFX032006 displayAlt = new HRSFX032006(this);
            AlertSetting setting = new AlertSetting();
            setting.RateType = currentCp.SymbolText;
            setting.RateValue = _chartValue.ToString();
            // cbbtrade indices 0, 2, 4 and 5 pick the first bid/ask string and every other index
            // picks the second. For example, index 1 or 3 takes the else branch.
            if (cbbtrade.SelectedIndex == 0 || cbbtrade.SelectedIndex == 2 || cbbtrade.SelectedIndex == 4 || cbbtrade.SelectedIndex == 5)
                setting.BidAsk = js.bta(315439);
            else
                setting.BidAsk = js.bta(315409);
            displayAlt.AlertSetObj = setting;
            displayAlt.Mode = HRSFX032006.MODES.Insert;
            displayAlt.StartPosition = FormStartPosition.Manual;
            displayAlt.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, displayAlt.Bounds);
            HRSFX002000.MakeValidFormLocation(displayAlt);
            displayAlt.ShowDialog(this);
            displayAlt.Dispose();
            this.Focus();
        }
        /// <summary>
        /// Adds an alert at the cursor rate directly, without a dialog, using the first of the two
        /// side strings.
        /// </summary>
        private void tsAddBidAlert_Click(object sender, EventArgs e)
        {
            CommentAlertSettingManager chartPoint = new CommentAlertSettingManager();
            AlertSetting setting = new AlertSetting();
            setting.RateValue = _chartValue.ToString();
            setting.RateType = currentCp.SymbolText;
            setting.BidAsk = js.bta(315411);
            // The alert ID is the current time in a js.bta format, so two alerts made within the
            // same formatted time get the same ID.
            setting.IDAlert = DateTime.Now.ToString(js.bta(315413));
            chartPoint.AddAlert(setting);

            // Alert display is switched on before the event fires, so listeners that react to the
            // new alert find it enabled.
            OtherChartSetting.IsAlertDisplay = true;
            // The new setting is sent as the event's sender, together with a made-up left-button
            // MouseEventArgs, through the shared EventCentral instance.
            EventCentral.GetInstance().FireEvent(setting, new MouseEventArgs(MouseButtons.Left, -2, 0, 0, 0));

        }
        /// <summary>
        /// Same steps as the bid alert above; only the side string and the ID format string differ.
        /// </summary>
        private void tsAddAskAlert_Click(object sender, EventArgs e)
        {
            CommentAlertSettingManager chartPoint = new CommentAlertSettingManager();
            AlertSetting setting = new AlertSetting();
            setting.RateValue = _chartValue.ToString();
            setting.RateType = currentCp.SymbolText;
            setting.BidAsk = js.bta(315396);
            setting.IDAlert = DateTime.Now.ToString(js.bta(315398));
            chartPoint.AddAlert(setting);

            OtherChartSetting.IsAlertDisplay = true;
            EventCentral.GetInstance().FireEvent(setting, new MouseEventArgs(MouseButtons.Left, -2, 0, 0, 0));
        }
        /// <summary>
        /// Starts bgwMail_DoWork on a thread-pool thread and returns at once; triggerCondition
        /// reaches the handler as DoWorkEventArgs.Argument. No completion handler is attached here,
        /// and the worker is not stored.
        /// </summary>
        private void CallingTargetMailSettingAPI(int triggerCondition)
        {
            BackgroundWorker bgwMail = new BackgroundWorker();
            bgwMail.DoWork += new DoWorkEventHandler(this.bgwMail_DoWork);
            bgwMail.RunWorkerAsync(triggerCondition);
        }

        /// <summary>
        /// Create a JSON structure to be used with ConfirmAndUpdate API
        /// </summary>
        /// <param name="triggerCondition">Trigger condition [number]</param>
        /// <param name="email">Mail Address [string]</param>
        /// <returns>JSON structure of the parameters</returns>
        private string GetConfirmUpdateJson(int triggerCondition, string email)
        {
            SpecifiedRateSettingDto rate = new SpecifiedRateSettingDto();

            rate.mailAddress = email;
            // The expiry is one day from now, formatted with the invariant culture so the date and
            // time separators stay as written in the pattern whatever the user's locale.
            rate.expireDate = DateTime.Now.AddDays(1).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            rate.triggerCondition = triggerCondition.ToString();
            // Trigger conditions 1 and 2 use the rate under the cursor, formatted with
            // _formatParser; every other condition uses the symbol's current bid rate from the
            // quote lookup.
            if (triggerCondition == 1 || triggerCondition == 2)
            {
                rate.settingPrice = String.Format(_formatParser, _chartValue);                
            }
            else
            {
                rate.settingPrice = CommonUtility.GetPriceAndQuotation(currentCp.SymbolCode).BidRate;
            }
            rate.symbolCode = currentCp.SymbolCode;

            ConfirmAndUpdate info = new ConfirmAndUpdate();
            // The session ID of the shared PDBase instance is sent with the request alongside the
            // rate setting.
            info.SessionId = PDBase.Instance().SessionId;
            info.SpecifiedRateSetting = rate;

            return info.ToJson(false);
        }
    }
}
