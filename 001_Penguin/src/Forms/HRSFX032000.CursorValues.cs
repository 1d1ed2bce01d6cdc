/*
 * Turns a mouse position over the chart area into the values shown for the cursor. These are the
 * date under the cursor, the price level on the main chart, the open-high-low-close prices of the
 * matching candle, and one value for each of up to eight technical panels.
 * CalcValueOnChartWhenMouseMove reads form state filled elsewhere: _dataThread, _basicChartCalc,
 * the min/max arrays, the show flags and the calculator arrays. It writes its results back into
 * fields such as _chartDateValue, _chartValue and _chartValueTech1 to _chartValueTech8, with their
 * decimal counts, and passes the matching candle to SetOHLCPrices. Between the main-chart step and
 * the panel steps it records the last mouse point and calls three more cursor-value helpers.
 * Several checks return early and leave values from the previous move in place.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.Controls;
using Penguin.Controls.Components;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {

        /// <summary>
        /// Takes the cursor position in the main chart's coordinates and refreshes the cursor
        /// fields in a fixed order. It finds the date first, then the main-chart value, then the
        /// candle prices, then runs the helper calls, then works out the panel values. Nothing is
        /// returned: results are only visible through the form's fields. The same Y coordinate is
        /// reused for every technical panel. Each panel only subtracts its own top margin, so the
        /// caller is expected to pass a Y that already makes sense relative to the panel being
        /// hovered.
        /// </summary>
        private void CalcValueOnChartWhenMouseMove(PointDouble pointDouble)
        {
            // Without candle data, a chart calculator or the main chart's min/max pair, no cursor
            // value can be derived. An empty candle list (Count 0) is treated like a missing one,
            // so a move over an empty chart changes nothing and the previous cursor values stay as
            // they were.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0
                 || _basicChartCalc == null || _stdMinMax == null)
            {
                // Leaving here skips SetHeightForTop4PriceArea and every field update below,
                // including the stored last mouse point.
                return;
            }

            // Left inset in pixels of the main plot area. It is taken off the X coordinate before
            // converting to a date, and it is also removed from the usable width, so X = 5 maps to
            // the very left edge of the time axis.
            int iLeftMarginStd = 5;
            // Called before Top4PriceArea is read on the next statement, so the vertical offset
            // below uses whatever layout value this call leaves behind.
            SetHeightForTop4PriceArea();


            // Vertical offset from the top of chartStd to the top of the price plot. Example:
            // MarginTopTech 20, _numStdVisible 3, TimeAxisHeightArea 15, Top4PriceArea 30 and
            // _collapseAreaHeight 0 give 20*1 + 15 + 30 + 0 = 65 pixels. With _numStdVisible 2 the
            // first term becomes zero, and with _numStdVisible 1 it becomes negative and subtracts
            // one margin.
            int iTop4PriceArea = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;

            // Each technical panel starts with the shared top margin. Panels whose header is
            // collapsed have it replaced by a 6-pixel margin below, so these eight locals are the
            // per-panel top offsets used when mapping Y to a value.
            int iMarginTopTech1 = MarginTopTech;
            int iMarginTopTech2 = MarginTopTech;
            int iMarginTopTech3 = MarginTopTech;
            int iMarginTopTech4 = MarginTopTech;
            int iMarginTopTech5 = MarginTopTech;
            int iMarginTopTech6 = MarginTopTech;
            int iMarginTopTech7 = MarginTopTech;
            int iMarginTopTech8 = MarginTopTech;

            // Bottom inset shared by all eight technical panels and the main chart. It is
            // subtracted from each panel's height, together with that panel's top margin, to get
            // the plot height the mapping works over.
            int iBottomMarginTech = 5;
            // Copied once so the date conversion and the later call to getValueStdChartFromCursor
            // use the same right margin for this move.
            int iMarginRight = _marginRight;

            // Element k of _isColapseChartHeaderTexArray belongs to technical panel k+1. The array
            // is indexed 0 to 7 here, so it needs at least eight entries. A collapsed header
            // shrinks the top offset to 6. For example, with MarginTopTech 20, the plot starts 14
            // pixels higher and the Y-to-value mapping shifts accordingly.
            if (_isColapseChartHeaderTexArray[0])
            {
                iMarginTopTech1 = 6;
            }

            // Same rule for panel 2: a collapsed header gives a fixed 6-pixel top offset instead
            // of MarginTopTech.
            if (_isColapseChartHeaderTexArray[1])
            {
                iMarginTopTech2 = 6;
            }

            // Same rule for panel 3.
            if (_isColapseChartHeaderTexArray[2])
            {
                iMarginTopTech3 = 6;
            }

            // Same rule for panel 4.
            if (_isColapseChartHeaderTexArray[3])
            {
                iMarginTopTech4 = 6;
            }

            // Same rule for panel 5.
            if (_isColapseChartHeaderTexArray[4])
            {
                iMarginTopTech5 = 6;
            }

            // Same rule for panel 6.
            if (_isColapseChartHeaderTexArray[5])
            {
                iMarginTopTech6 = 6;
            }

            // Same rule for panel 7.
            if (_isColapseChartHeaderTexArray[6])
            {
                iMarginTopTech7 = 6;
            }

            // Same rule for panel 8, the last entry read from the collapse array.
            if (_isColapseChartHeaderTexArray[7])
            {
                iMarginTopTech8 = 6;
            }

            // i starts at _validId and may move forward past null calculator entries. iCount caps
            // that search. When _validId is already at or past the count, the whole date step is
            // skipped and _chartDateValue keeps its previous value.
            int i = _validId; int iCount = _basicChartCalc.m_arrChartCalcData.Count;

            if (_validId < iCount)
            {
                // Only a null entry at _validId starts the forward scan. A non-null entry is used
                // as it is, with i left equal to _validId.
                if (_basicChartCalc.m_arrChartCalcData[_validId] == null)
                {
                    // Walks forward to the first non-null calculator entry. Example: with entries
                    // [null, null, X] and _validId 0, the loop stops at i = 2. If every entry from
                    // _validId on is null, i reaches iCount and the break stops the loop before it
                    // indexes past the end.
                    while (_basicChartCalc.m_arrChartCalcData[i] == null)
                    {
                        i++;
                        if (i == iCount)
                        {
                            break;
                        }
                    }
                }

                // Fails only when the scan above ran off the end. In that case no date is computed
                // and _chartDateValue is left unchanged.
                if (i < iCount)
                {
                    cChartCalcData chartCalcData = ((cChartCalcData)_basicChartCalc.m_arrChartCalcData[i]);
                    // Converts the cursor X into a date. X is shifted left by the 5-pixel inset,
                    // and the usable width is chartStd.Width minus both side margins. The visible
                    // window is described by _startViewPort and _viewPortWidth. Example: Width 800
                    // and right margin 60 give a usable width of 800 - 65 = 735 pixels for the
                    // time axis.
                    _chartDateValue = _basicChartCalc.GetTimeAtX(pointDouble.X - iLeftMarginStd, chartStd.Width - (iMarginRight + iLeftMarginStd), _startViewPort, _viewPortWidth);
                    // A date later than the m_Date of the calculator entry found above is not
                    // kept. It is replaced by DateTime.MaxValue, which the candle lookup below
                    // treats as "no matching date" and handles by taking the first candle.
                    if (DateTime.Compare(_chartDateValue, chartCalcData.m_Date) > 0)
                    {
                        _chartDateValue = DateTime.MaxValue;
                    }
                }
            }

            // A second check of the main chart's min/max pair before it is indexed for the price
            // mapping.
            if (_stdMinMax == null)
            {
                return;
            }

            // The main chart's display precision follows _decimalEffectiveDigit, and that same
            // count is passed to the mapping as its last argument.
            _stdChartCountDecimal = _decimalEffectiveDigit;
            // The scale delta is added to element 0 and subtracted from element 1 of _stdMinMax.
            // The mapping therefore runs over that adjusted range rather than the raw pair.
            // Example: a pair of 100 and 200 with a delta of 5 is mapped as 105 to 195.
            double dblDeltaControl = CalcScaleValue(_stdMinMax);
            // Height passed is the chart height minus the top offset and the bottom inset, and Y
            // is measured from the top offset. Example: Height 400, top offset 65 and Y 165 give a
            // plot height of 400 - 70 = 330 and an offset of 100 into it.
            _chartValue = xutil.MapYToValue(_stdMinMax[0] + dblDeltaControl, _stdMinMax[1] - dblDeltaControl,
                chartStd.Height - (iTop4PriceArea + iBottomMarginTech), pointDouble.Y - iTop4PriceArea, true, _stdChartCountDecimal);

            // Stays null unless the lookup below assigns it. It is only used to pass the matching
            // candle to SetOHLCPrices.
            cCandleChartData candlechartData = null;
            // A real date means the candle list is searched for that date. MaxValue, set above for
            // a date past the reference entry, falls through to the first candle instead.
            if (_chartDateValue != DateTime.MaxValue)
            {
                // Linear scan in list order; the first candle whose formatted date matches wins.
                // If no candle matches, SetOHLCPrices is not called and the previously shown
                // prices remain.
                for (int ii = 0; ii < _dataThread.m_arrData.Count; ii++)
                {
                    candlechartData = ((cCandleChartData)_dataThread.m_arrData[ii]);
                    // A null candle met before a match ends the whole method. The helper calls and
                    // all technical panel values below are then not refreshed on this move.
                    if (candlechartData == null)
                    {
                        return;
                    }

                    // Both dates are turned into text with the same format string and compared as
                    // text. Two dates therefore count as equal when they agree in every part that
                    // format prints, even if finer parts differ.
                    if (candlechartData.m_Date.ToString(js.bta(235345)).Equals(_chartDateValue.ToString(js.bta(235345))))
                    {
                        SetOHLCPrices(candlechartData);
                        break;
                    }
                }
            }
            else
            {
                // Used when the date was set to MaxValue. Index 0 exists because the guard at the
                // top rejects an empty list. A null element here would reach SetOHLCPrices as null
                // after the cast.
                SetOHLCPrices(((cCandleChartData)_dataThread.m_arrData[0]));
            }



            // The four statements from here to getValueBasicChartFromCursor run after
            // _chartDateValue, _chartValue and the candle prices are set. They also run before any
            // panel value below is recomputed, so whatever these helpers read from the panel
            // fields is still from the previous move.
            getValueTechChartFromCursor();

            // The X is truncated to a whole pixel for _lastMouseXPointOnChart, while the
            // full-precision point is kept in _lastMousePointDoubleOnChart. Both are stored before
            // getValueStdChartFromCursor is called.
            _lastMouseXPointOnChart = (int)pointDouble.X;
            _lastMousePointDoubleOnChart = pointDouble;
            // Gets X as a float and the same left inset and right margin used for the date
            // conversion above, so both conversions see identical geometry.
            getValueStdChartFromCursor((float)pointDouble.X, iLeftMarginStd, iMarginRight);
            getValueBasicChartFromCursor();

            // Panel 1 is only updated when its min/max pair exists. Otherwise _chartValueTech1 and
            // _techChart1CountDecimal keep their old values and the method moves on to panel 2.
            if (_tech1MinMax != null)
            {
                // _showTech1 and _techChartCalc1 are indexed together, so the calculator array
                // needs at least as many entries as the flag array. Each shown indicator is
                // visited in index order.
                for (int ii = 0; ii < _showTech1.Length; ii++)
                {
                    // Hidden indicators are skipped and contribute nothing to the panel's cursor
                    // value.
                    if (_showTech1[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc1[ii];
                        // A shown indicator without a calculator ends the whole method, not just
                        // this loop. Panels 2 to 8 are then not refreshed on this move.
                        if (chartCalc == null)
                        {
                            return;
                        }

                        // Every non-null entry of the indicator's data is visited, and a matching
                        // entry overwrites the panel value each time. The mapping inputs do not
                        // depend on j, so the stored value and decimal count come from the last
                        // matching entry of the last shown indicator.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // The entry's runtime type name selects the precision and mapping
                                // rule. Names that match none of the branches below leave the
                                // panel's value and decimal count untouched.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                // Zero decimals. The mapping gets element 0 and element 1 of
                                // _tech1MinMax, the panel plot height and Y measured from the
                                // panel's top offset. Example: chartTech1.Height 120, top offset
                                // 20 and bottom inset 5 give a plot height of 95, and Y 50 gives
                                // an offset of 30. With a collapsed header the offset becomes 44.
                                if (className == js.bta(235330))
                                {
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                         chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    // Same mapping with zero decimals; only the type name differs
                                    // from the branch above.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                         chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals are requested, so the mapped value keeps finer
                                    // steps than the zero-decimal branches.
                                    _techChart1CountDecimal = 4;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                        chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    // Zero decimals, same inputs as the other branches.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                       chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    // Zero decimals, same inputs.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                       chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    // Zero decimals, same inputs.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                       chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    // Four decimals, same inputs.
                                    _techChart1CountDecimal = 4;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                       chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    // Four decimals, same inputs.
                                    _techChart1CountDecimal = 4;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                          chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // This type is mapped with zero decimals and then flipped
                                    // against element 1 of the min/max pair.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                          chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                    // Flipping measures the value down from element 1. Example: a
                                    // pair of 0 and 100 with a mapped value of 30 stores 100 - 30
                                    // = 70. The decimal count stays 0 for display.
                                    _chartValueTech1 = _tech1MinMax[1] - _chartValueTech1;
                                }
                                else if (className == js.bta(232323))
                                {
                                    // Zero decimals, same inputs.
                                    _techChart1CountDecimal = 0;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                          chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Uses the same precision as the main chart, so this panel's
                                    // value displays with _decimalEffectiveDigit digits.
                                    _techChart1CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                          chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals, the only branch with that precision.
                                    _techChart1CountDecimal = 3;
                                    _chartValueTech1 = (xutil.MapYToValueTechnical(_tech1MinMax[0], _tech1MinMax[1],
                                          chartTech1.Height - (iMarginTopTech1 + iBottomMarginTech), pointDouble.Y - iMarginTopTech1, true, _techChart1CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 2 repeats panel 1's rules with its own arrays, height and top offset. The top
            // offset is iMarginTopTech2, which is 6 when the second header is collapsed. It is
            // skipped entirely when _tech2MinMax is null.
            if (_tech2MinMax != null)
            {
                // _showTech2 drives the loop and indexes _techChartCalc2 in step.
                for (int ii = 0; ii < _showTech2.Length; ii++)
                {
                    if (_showTech2[ii])
                    {
                        // Calculator for the shown indicator at the same index.
                        cChartCalc chartCalc = _techChartCalc2[ii];
                        if (chartCalc == null)
                        {
                            // A null calculator stops the method here, so panels 3 to 8 keep their
                            // previous values.
                            return;
                        }
                        // The last matching non-null entry decides the stored value and decimals,
                        // as for panel 1.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Type name chooses the precision and the rule; unmatched names
                                // leave panel 2's fields unchanged.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals. Example: chartTech2.Height 100, top offset 20
                                    // and bottom inset 5 give a plot height of 75, and Y 40 gives
                                    // an offset of 20.
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                            chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                            chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart2CountDecimal = 4;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                          chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                        chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                       chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                     chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    // Four decimals.
                                    _techChart2CountDecimal = 4;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                    chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart2CountDecimal = 4;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                    chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Mapped with zero decimals, then flipped against element 1 of
                                    // _tech2MinMax.
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                     chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                    // Example: a pair of -50 and 50 with a mapped value of 10
                                    // stores 50 - 10 = 40.
                                    _chartValueTech2 = _tech2MinMax[1] - _chartValueTech2;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart2CountDecimal = 0;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                     chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Precision follows the main chart's _decimalEffectiveDigit.
                                    _techChart2CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                     chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart2CountDecimal = 3;
                                    _chartValueTech2 = (xutil.MapYToValueTechnical(_tech2MinMax[0], _tech2MinMax[1],
                                     chartTech2.Height - (iMarginTopTech2 + iBottomMarginTech), pointDouble.Y - iMarginTopTech2, true, _techChart2CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 3 follows the same rules with _tech3MinMax, _showTech3, _techChartCalc3,
            // chartTech3 and iMarginTopTech3.
            if (_tech3MinMax != null)
            {
                // One pass per flag in _showTech3, with _techChartCalc3 read at the same index.
                for (int ii = 0; ii < _showTech3.Length; ii++)
                {
                    if (_showTech3[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc3[ii];

                        // A missing calculator for a shown indicator ends the method, leaving
                        // panels 4 to 8 unrefreshed.
                        if (chartCalc == null)
                        {
                            return;
                        }

                        // Every non-null entry can overwrite panel 3's value, so the last matching
                        // one wins.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Runtime type name of the entry, compared against the same set of
                                // names as the other panels.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals, with the plot height taken as
                                    // chartTech3.Height minus the top offset and the 5-pixel
                                    // bottom inset.
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                            chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                             chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart3CountDecimal = 4;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                       chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                      chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                     chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                    chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    // Four decimals.
                                    _techChart3CountDecimal = 4;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                     chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    // Four decimals.
                                    _techChart3CountDecimal = 4;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                     chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, followed by a flip against element 1.
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1], chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech),
                                            pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                    // Example: a pair of 0 and 80 with a mapped value of 25 stores
                                    // 80 - 25 = 55.
                                    _chartValueTech3 = _tech3MinMax[1] - _chartValueTech3;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart3CountDecimal = 0;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                            chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Uses the main chart's effective digit count.
                                    _techChart3CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                            chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart3CountDecimal = 3;
                                    _chartValueTech3 = (xutil.MapYToValueTechnical(_tech3MinMax[0], _tech3MinMax[1],
                                            chartTech3.Height - (iMarginTopTech3 + iBottomMarginTech), pointDouble.Y - iMarginTopTech3, true, _techChart3CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 4 mirrors the earlier panels with its own min/max pair, flags, calculators,
            // control height and iMarginTopTech4.
            if (_tech4MinMax != null)
            {
                // Flags and calculators for panel 4 are paired by index.
                for (int ii = 0; ii < _showTech4.Length; ii++)
                {
                    if (_showTech4[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc4[ii];
                        // Returning here leaves panels 5 to 8 with their previous values.
                        if (chartCalc == null)
                        {
                            return;
                        }
                        // Last matching non-null entry determines panel 4's value.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Selects the precision and the rule by the entry's runtime type
                                // name.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals. Example: with the fourth header collapsed the
                                    // top offset is 6, so Y 30 is measured as 24 into the plot.
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                              chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                            chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart4CountDecimal = 4;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                            chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                      chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                    chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    _techChart4CountDecimal = 4;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart4CountDecimal = 4;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, then flipped against element 1 of
                                    // _tech4MinMax.
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                    // Stored value is element 1 minus the mapped value, so a
                                    // cursor mapped to element 1 itself yields 0.
                                    _chartValueTech4 = _tech4MinMax[1] - _chartValueTech4;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart4CountDecimal = 0;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Follows _decimalEffectiveDigit.
                                    _techChart4CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart4CountDecimal = 3;
                                    _chartValueTech4 = (xutil.MapYToValueTechnical(_tech4MinMax[0], _tech4MinMax[1],
                                     chartTech4.Height - (iMarginTopTech4 + iBottomMarginTech), pointDouble.Y - iMarginTopTech4, true, _techChart4CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 5 repeats the rules with _tech5MinMax, _showTech5, _techChartCalc5, chartTech5
            // and iMarginTopTech5.
            if (_tech5MinMax != null)
            {
                // Walks every flag in _showTech5.
                for (int ii = 0; ii < _showTech5.Length; ii++)
                {
                    if (_showTech5[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc5[ii];
                        // Ends the method; panels 6 to 8 are not refreshed.
                        if (chartCalc == null)
                        {
                            return;
                        }
                        // Later matching entries overwrite earlier ones for panel 5.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Type name of the entry decides the branch; unmatched names
                                // change nothing.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals with panel 5's plot height and offset.
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                       chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart5CountDecimal = 4;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                      chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    _techChart5CountDecimal = 4;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart5CountDecimal = 4;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, then flipped.
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                    // Example: a pair of 10 and 90 with a mapped value of 40
                                    // stores 90 - 40 = 50.
                                    _chartValueTech5 = _tech5MinMax[1] - _chartValueTech5;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart5CountDecimal = 0;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Uses the main chart's precision.
                                    _techChart5CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart5CountDecimal = 3;
                                    _chartValueTech5 = (xutil.MapYToValueTechnical(_tech5MinMax[0], _tech5MinMax[1],
                                              chartTech5.Height - (iMarginTopTech5 + iBottomMarginTech), pointDouble.Y - iMarginTopTech5, true, _techChart5CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 6 applies the same per-indicator scan with its own arrays and iMarginTopTech6.
            if (_tech6MinMax != null)
            {
                // Flags in _showTech6 index _techChartCalc6.
                for (int ii = 0; ii < _showTech6.Length; ii++)
                {
                    if (_showTech6[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc6[ii];
                        // Stops the method, leaving panels 7 and 8 unrefreshed.
                        if (chartCalc == null)
                        {
                            return;
                        }
                        // The last matching non-null entry sets panel 6's value.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Runtime type name picks the branch.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals with chartTech6's plot height.
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart6CountDecimal = 4;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                            chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    _techChart6CountDecimal = 4;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart6CountDecimal = 4;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, then flipped against element 1 of
                                    // _tech6MinMax.
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                           chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                    // Stored value is measured down from element 1 rather than up
                                    // from element 0.
                                    _chartValueTech6 = _tech6MinMax[1] - _chartValueTech6;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart6CountDecimal = 0;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                            chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Follows _decimalEffectiveDigit.
                                    _techChart6CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                            chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart6CountDecimal = 3;
                                    _chartValueTech6 = (xutil.MapYToValueTechnical(_tech6MinMax[0], _tech6MinMax[1],
                                            chartTech6.Height - (iMarginTopTech6 + iBottomMarginTech), pointDouble.Y - iMarginTopTech6, true, _techChart6CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 7 uses _tech7MinMax, _showTech7, _techChartCalc7, chartTech7 and
            // iMarginTopTech7 under the same rules.
            if (_tech7MinMax != null)
            {
                // One pass per entry of _showTech7.
                for (int ii = 0; ii < _showTech7.Length; ii++)
                {
                    if (_showTech7[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc7[ii];
                        // Ends the method; panel 8 keeps its previous value.
                        if (chartCalc == null)
                        {
                            return;
                        }
                        // Last matching entry wins for panel 7.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Branch chosen by the entry's runtime type name.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals with panel 7's geometry.
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                        chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart7CountDecimal = 4;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    _techChart7CountDecimal = 4;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart7CountDecimal = 4;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, then flipped.
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                    // Example: a pair of 0 and 1 with a mapped value of 0.25
                                    // stores 0.75, shown with zero decimals.
                                    _chartValueTech7 = _tech7MinMax[1] - _chartValueTech7;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart7CountDecimal = 0;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Uses the main chart's effective digit count.
                                    _techChart7CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals.
                                    _techChart7CountDecimal = 3;
                                    _chartValueTech7 = (xutil.MapYToValueTechnical(_tech7MinMax[0], _tech7MinMax[1],
                                            chartTech7.Height - (iMarginTopTech7 + iBottomMarginTech), pointDouble.Y - iMarginTopTech7, true, _techChart7CountDecimal));
                                }
                            }
                        }
                    }
                }
            }


            // Panel 8, the last one, uses _tech8MinMax, _showTech8, _techChartCalc8, chartTech8
            // and iMarginTopTech8. It is skipped when its min/max pair is null.
            if (_tech8MinMax != null)
            {
                // Flags in _showTech8 index _techChartCalc8.
                for (int ii = 0; ii < _showTech8.Length; ii++)
                {
                    if (_showTech8[ii])
                    {
                        cChartCalc chartCalc = _techChartCalc8[ii];
                        if (chartCalc == null)
                        {
                            // Returning here only affects panel 8, since it is the last step of
                            // the method.
                            return;
                        }

                        // Last matching non-null entry decides panel 8's value and decimals.
                        for (int j = 0; j < chartCalc.m_arrChartCalcData.Count; j++)
                        {
                            if (chartCalc.m_arrChartCalcData[j] != null)
                            {
                                // Runtime type name selects the branch; unmatched names leave
                                // panel 8 untouched.
                                string className = chartCalc.m_arrChartCalcData[j].GetType().Name;

                                if (className == js.bta(235330))
                                {
                                    // Zero decimals. Example: chartTech8.Height 90, top offset 20
                                    // and bottom inset 5 give a plot height of 65, and Y 35 gives
                                    // an offset of 15.
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                           chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(235316))
                                {
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                           chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(235326))
                                {
                                    // Four decimals.
                                    _techChart8CountDecimal = 4;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                           chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(234574))
                                {
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                     chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(234550))
                                {
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                    chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(234527))
                                {
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                    chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(232414))
                                {
                                    // Four decimals.
                                    _techChart8CountDecimal = 4;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                      chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(232364))
                                {
                                    _techChart8CountDecimal = 4;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                      chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(232341))
                                {
                                    // Zero decimals, then flipped against element 1 of
                                    // _tech8MinMax.
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1], chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech),
                                   pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                    // Example: a pair of 20 and 60 with a mapped value of 35
                                    // stores 60 - 35 = 25.
                                    _chartValueTech8 = _tech8MinMax[1] - _chartValueTech8;
                                }
                                else if (className == js.bta(232323))
                                {
                                    _techChart8CountDecimal = 0;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                      chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(232058))
                                {
                                    // Uses the main chart's _decimalEffectiveDigit.
                                    _techChart8CountDecimal = _decimalEffectiveDigit;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                     chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                                else if (className == js.bta(232020))
                                {
                                    // Three decimals; this is the final assignment the method can
                                    // make.
                                    _techChart8CountDecimal = 3;
                                    _chartValueTech8 = (xutil.MapYToValueTechnical(_tech8MinMax[0], _tech8MinMax[1],
                                     chartTech8.Height - (iMarginTopTech8 + iBottomMarginTech), pointDouble.Y - iMarginTopTech8, true, _techChart8CountDecimal));
                                }
                            }
                        }
                    }
                }
            }
        }

    }

}
