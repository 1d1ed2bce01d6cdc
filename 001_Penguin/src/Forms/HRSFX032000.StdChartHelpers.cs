/*
 * Helper methods that keep the chart form's std chart and its scroll bar in step with the candle
 * data, and that build and paint the price header in the chart's top-left area. Candle arrays in
 * _dataThread.m_arrData are read with index 0 as the newest candle. ValidateDataToDrawStdChart
 * gates ResetScrollBar, and ResetScrollBar calls SetScrollValue to place the view. The Align
 * methods pad the basic and std calculation arrays with leading nulls so they share one index
 * space of _maxLength. GetHeaderInformation fills the shared OHLC fields through SetOHLCPrices and
 * the Compose methods, and both the draw and print painters lay out the strings it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Consts;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Data;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Returns the index of the first list entry whose StartTime, EndTime, Selected and
        /// TrendLineType all compare equal to item's, or -1 when none match or the list is empty.
        /// Fields other than these four are ignored, so two different lines with equal values give
        /// the first one's index.
        /// </summary>
        private int GetIndexOfItem(ObjectBase item, List<ObjectBase> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ObjectBase orgItem = list[i];
                if (item.StartTime.CompareTo(orgItem.StartTime) == 0
                    && item.EndTime.CompareTo(orgItem.EndTime) == 0
                    && item.Selected.CompareTo(orgItem.Selected) == 0
                    && item.TrendLineType.CompareTo(orgItem.TrendLineType) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reports whether no further trend line may be added for the pair shown in cbbcurrentpair.
        /// Below MaxTrenline lines for that pair it returns false. At or above the limit, the
        /// IsDeleteOlderPast setting returns true only when every entry in _trendLineList is a
        /// HorizontalLine, since there is then no other kind to remove. IsNothingDone returns true
        /// outright, and any other setting returns false.
        /// </summary>
        private bool IsFullHorizontalTrendLine()
        {
            if (xutil.CountTrendlineByCurrencyPairText(_trendLineList, cbbcurrentpair.Text) >= MaxTrenline)
            {
                if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
                {
                    int i;
                    // The loop stops at the first entry that is not a HorizontalLine, so i equals
                    // Count only when all entries are horizontal lines, and also when the list is
                    // empty.
                    for (i = 0; i < _trendLineList.Count; i++)
                    {
                        if (!(_trendLineList[i] is HorizontalLine))
                        {
                            break;
                        }
                    }
                    if (i == _trendLineList.Count)
                    {
                        return true;
                    }
                }
                else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
                {
                    return true;
                }
            }
            return false;
        }

        private void RemoveChartDataOfFutureAreaBefore(int numFutureAreaBefore)
        {
            // Each pass drops the oldest basic calculation entry. A shown std array loses its
            // first entry in the same pass only while that entry is null, so std arrays lose
            // leading padding but never real values. For example, with 2 passes and a std array
            // starting [null, null, x], both nulls go and x becomes index 0.
            for (int i = 0; i < numFutureAreaBefore; i += 1)
            {
                _basicChartCalc.m_arrChartCalcData.RemoveAt(0);
                for (int j = 0; j < _showStd.Length; j += 1)
                {
                    if (_showStd[j])
                    {
                        // An entry is only removed when its std calculation object exists and its
                        // first slot is null; a non-null first slot stays and the pass continues
                        // with the next std chart.
                        if (_stdChartCalc[j] != null && _stdChartCalc[j].m_arrChartCalcData[0] == null)
                        {
                            _stdChartCalc[j].m_arrChartCalcData.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// m_arrValue must hold at least twelve values in fixed groups of four (open, high, low,
        /// close): indices 0 to 3 are bid, 4 to 7 are ask and 8 to 11 the plain prices. These
        /// fields are what the Compose methods and GetHeaderInformation read.
        /// </summary>
        private void SetOHLCPrices(cCandleChartData chartData)
        {
            _bidOpenPrice = chartData.m_arrValue[0];
            _bidHighPrice = chartData.m_arrValue[1];
            _bidLowPrice = chartData.m_arrValue[2];
            _bidClosePrice = chartData.m_arrValue[3];

            _askOpenPrice = chartData.m_arrValue[4];
            _askHighPrice = chartData.m_arrValue[5];
            _askLowPrice = chartData.m_arrValue[6];
            _askClosePrice = chartData.m_arrValue[7];

            _openPrice = chartData.m_arrValue[8];
            _highPrice = chartData.m_arrValue[9];
            _lowPrice = chartData.m_arrValue[10];
            _closePrice = chartData.m_arrValue[11];
        }

        /// <summary>
        /// The ask line has no date part, so its prices take placeholders {0} to {3}. The painters
        /// shift this line right by the measured date width so it sits under the bid prices.
        /// </summary>
        private string ComposeAskHeaderString()
        {
            return
                string.Format(
                    str_open + "{0} " + str_hight + "{1} " + str_low + "{2} " + str_close + "{3}",
                    string.Format(FormatParserBasicChartOnHeader, _askOpenPrice),
                    string.Format(FormatParserBasicChartOnHeader, _askHighPrice),
                    string.Format(FormatParserBasicChartOnHeader, _askLowPrice),
                    string.Format(FormatParserBasicChartOnHeader, _askClosePrice)
                );
        }

        /// <summary>
        /// _dateTimeFormatBasicChartHeader supplies placeholder {0}, which fixDate fills, so the
        /// four bid prices use {1} to {4}. Prices go through FormatParserBasicChartOnHeader, like
        /// the ask line.
        /// </summary>
        private string ComposeBidHeaderString(DateTime fixDate)
        {
            return
                string.Format(
                    _dateTimeFormatBasicChartHeader + str_open + "{1} " + str_hight + "{2} " + str_low + "{3} " + str_close + "{4}",
                    fixDate,
                    string.Format(FormatParserBasicChartOnHeader, _bidOpenPrice),
                    string.Format(FormatParserBasicChartOnHeader, _bidHighPrice),
                    string.Format(FormatParserBasicChartOnHeader, _bidLowPrice),
                    string.Format(FormatParserBasicChartOnHeader, _bidClosePrice)
                );
        }

        /// <summary>
        /// Same layout as the bid line but with the plain OHLC fields, formatted with
        /// FormatParserBasicChart rather than the header-specific format.
        /// </summary>
        private string ComposeHeaderString(DateTime fixDate)
        {
            return
                string.Format(
                    _dateTimeFormatBasicChartHeader + str_open + "{1} " + str_hight + "{2} " + str_low + "{3} " + str_close + "{4}",
                    fixDate,
                    string.Format(FormatParserBasicChart, _openPrice),
                    string.Format(FormatParserBasicChart, _highPrice),
                    string.Format(FormatParserBasicChart, _lowPrice),
                    string.Format(FormatParserBasicChart, _closePrice)
                );
        }

        /// <summary>
        /// Brings hsbchartmove in line with the current _maxLength and _viewPortWidth. When the
        /// range Maximum should have (_maxLength - _viewPortWidth) differs from the current
        /// Maximum, the value is recomputed by state: initial placement, a jump back to the default
        /// view, keeping the view anchored as data grows, or zeroing when the data is narrower than
        /// the view. When the range is unchanged, only initial placement and the too-little-data
        /// reset run.
        /// </summary>
        private void ResetScrollBar()
        {
            if (!ValidateDataToDrawStdChart(true))
            {
                return;
            }
            // The old Maximum is saved before any change so the anchoring step below can shift
            // Value by how much the range grew.
            int maximumValue = hsbchartmove.Maximum;
            if (_maxLength - _viewPortWidth != hsbchartmove.Maximum)
            {
                // All scroll value writes in this branch happen between
                // RemoveHsbChartMove_ValueChanged here and AddHsbChartMove_ValueChanged at the end
                // of the branch.
                RemoveHsbChartMove_ValueChanged();
                // Maximum is updated up front only for a _dataThread with a null m_strKey and an
                // interval of 720 or less, or during a zoom step. int.Parse throws if
                // IntervalString is not an integer.
                if ((_dataThread != null && _dataThread.m_strKey == null && int.Parse(IntervalString) <= 720) || _isZoomStep)
                {
                    hsbchartmove.Maximum = _maxLength - _viewPortWidth;
                }
                if (_maxLength >= _viewPortWidth)
                {
                    if (!_isZoomStep)
                    {
                        if (_isInitState)
                        {
                            SetScrollValue();
                        }
                        else if (hsbchartmove.Value == 1 && _startViewPort < 0)
                        {
                            hsbchartmove.Maximum = _maxLength - _viewPortWidth;
                            // Default view position: for _maxLength 500, _viewPortWidth 100 and
                            // numberOfMarginCandel 10 this gives 400 - (90 - 10) = 320. It is then
                            // clamped into Minimum to Maximum.
                            int dCurrentValue = _maxLength - _viewPortWidth - (_viewPortWidth * 90 / 100 - numberOfMarginCandel);
                            if (dCurrentValue > hsbchartmove.Maximum)
                            {
                                hsbchartmove.Value = hsbchartmove.Maximum;
                            }
                            else if (dCurrentValue < 0)
                            {
                                hsbchartmove.Value = hsbchartmove.Minimum;
                            }
                            else
                            {
                                hsbchartmove.Value = dCurrentValue;
                            }
                        }
                        else if (_startViewPort > _maxLength)
                        {
                            hsbchartmove.Maximum = _maxLength - _viewPortWidth;
                        }
                        else
                        {
                            // Below MAX_CHART_CANDLE original candles, the view keeps its place by
                            // moving Value by the growth of Maximum. For example, a Maximum going
                            // from 380 to 400 adds 20 to Value.
                            if (_basicChartCalc.m_arrOrgData.Count < ChartConst.MAX_CHART_CANDLE)
                            {
                                if (hsbchartmove.Value < hsbchartmove.Maximum)
                                {
                                    bool isMove = true;
                                    // A view sitting at 0 stays there while Maximum is under 0.85
                                    // of the view width. For example, Maximum 80 with width 100
                                    // gives 0.8, so no shift.
                                    if (hsbchartmove.Value == 0 && ((double)hsbchartmove.Maximum / (double)_viewPortWidth) < 0.85)
                                    {
                                        isMove = false;
                                    }

                                    if (isMove)
                                    {
                                        hsbchartmove.Value += (hsbchartmove.Maximum - maximumValue);
                                    }
                                }
                            }
                            // Once the original data reaches MAX_CHART_CANDLE, a view that is not
                            // at 0 is set to the same default position used at initial placement.
                            if (_basicChartCalc.m_arrOrgData.Count >= ChartConst.MAX_CHART_CANDLE)
                            {
                                if (hsbchartmove.Value > 0)
                                {
                                    hsbchartmove.Value = _maxLength - _viewPortWidth - (_viewPortWidth * 90 / 100 - numberOfMarginCandel);
                                }
                            }
                        }
                    }
                    else if (_basicChartCalc.m_arrOrgData.Count < _viewPortWidth)
                    {
                        hsbchartmove.Value = 0;
                    }
                    else if (_isInitState)
                    {
                        SetScrollValue();
                    }
                }
                else
                {
                    // The data does not fill the view, so the range and value collapse to zero.
                    // The chained assignment sets Minimum first, then Maximum, then Value.
                    hsbchartmove.Value = hsbchartmove.Maximum = hsbchartmove.Minimum = 0;
                }
                AddHsbChartMove_ValueChanged();
                // Both flags are cleared only after a range change. In the unchanged-range branch,
                // SetScrollValue clears _isInitState itself, and _isZoomStep keeps its value.
                _isInitState = _isZoomStep = false;
            }
            else
            {
                if (_isInitState)
                {
                    RemoveHsbChartMove_ValueChanged();
                    SetScrollValue();
                    AddHsbChartMove_ValueChanged();
                }
                if (_maxLength < _viewPortWidth)
                {
                    hsbchartmove.Maximum = hsbchartmove.Minimum = hsbchartmove.Value = 0;
                }
            }
        }

        /// <summary>
        /// Places the scroll bar for a fresh view, then consumes its one-shot inputs.
        /// _scrollTimeValue is reset to -1 and dtKeepCandleDateTime to null, so a later call falls
        /// back to the default position unless they are set again. It dereferences _dataThread only
        /// when isKeepCandlePosition is set.
        /// </summary>
        private void SetScrollValue()
        {
            int dIndex = -1;
            // Looks for the candle whose date equals the remembered one. dIndex stays -1 if none
            // matches, and the default placement is then kept.
            if (isKeepCandlePosition)
            {
                for (int i = 0; i < _dataThread.m_arrData.Count; i += 1)
                {
                    if (dtKeepCandleDateTime == ((cCandleChartData)_dataThread.m_arrData[i]).m_Date)
                    {
                        dIndex = i;
                        break;
                    }
                }
            }
            hsbchartmove.Maximum = _maxLength - _viewPortWidth;
            // -1 in _scrollTimeValue means no stored position. The formula then gives, for
            // example, 500 - 100 - (90 - 10) = 320 with _maxLength 500, width 100 and margin 10.
            int dValue = _scrollTimeValue == -1 ? _maxLength - _viewPortWidth - (_viewPortWidth * 90 / 100 - numberOfMarginCandel) : _scrollTimeValue;
            if (dValue > hsbchartmove.Maximum)
            {
                hsbchartmove.Value = hsbchartmove.Maximum;
            }
            else if (dValue < 0)
            {
                hsbchartmove.Value = hsbchartmove.Minimum;
            }
            else
            {
                hsbchartmove.Value = dValue;
            }

            _scrollTimeValue = -1;
            if (isKeepCandlePosition && dIndex > -1)
            {
                // Because index 0 is the newest candle, a larger dIndex gives a smaller value. For
                // example, Maximum 400, dIndex 150, _viewPortWidth 100 and NUMBER_DISPLAY_CANDLE
                // 80 give delta 20 and 400 - 150 + 100 - 1 - 20 = 329. Negative results are raised
                // to 0.
                int delta = _viewPortWidth - ChartConst.NUMBER_DISPLAY_CANDLE;
                int indexDT = hsbchartmove.Maximum - dIndex + _viewPortWidth - 1 - delta;
                hsbchartmove.Value = indexDT >= 0 ? indexDT : 0;
            }
            dtKeepCandleDateTime = null;
            _isInitState = false;
        }

        /// <summary>
        /// Builds the header font from the TwoLineHeight30 detail setting in pixel units,
        /// (TopLeft4ValueTextSize - 1) * 1.3333334. A size of 17 gives 16 * 1.3333334 ≈ 21.33 px,
        /// and only that exact size is drawn bold. Each call returns a new Font.
        /// </summary>
        private Font CreateFontToDrawChart()
        {
            cChartDetailSetting curDetailSetting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
            if (curDetailSetting.TopLeft4ValueTextSize == 17F)
            {
                return new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (curDetailSetting.TopLeft4ValueTextSize - 1) * 1.3333334F, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            return new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (curDetailSetting.TopLeft4ValueTextSize - 1) * 1.3333334F, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Returns whether there is enough state to redraw. All three checks always run, so a
        /// pending zoom change is handled even when the data check has already failed.
        /// </summary>
        private bool ValidateDataToDrawStdChart(bool isDraw)
        {
            bool retVal = true;

            // Any of these makes the result false: no data thread or candles, a minimized window,
            // or no basic calculation data.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0 || WindowState == FormWindowState.Minimized || _basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0)
            {
                retVal = false;
            }

            // A pending zoom difference is cleared before cbbchartzoom_SelectedIndexChanged runs
            // with null arguments. If that handler sets _isDiffZoom again, _initialized is set.
            // Either way this pass reports false.
            if (_isDiffZoom)
            {
                _isDiffZoom = false;
                cbbchartzoom_SelectedIndexChanged(null, null);
                if (_isDiffZoom)
                {
                    _initialized = true;
                }
                retVal = false;
            }

            // Drawing (isDraw true) also needs _stdMinMax; ResetScrollBar passes true, so the
            // scroll bar is not adjusted before min and max values exist.
            if (isDraw && _stdMinMax == null)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Writes the label from the log object's price strings, using bid values, ask values or
        /// their average depending on the price type. If none of the three type checks is true, the
        /// label keeps its old text. double.Parse throws on an empty or malformed price string.
        /// </summary>
        private void SetCurrentPriceText(chartLogDtos dataObject)
        {
            if (IsBidType())
            {
                lblCurrentPrice.Text =
                    string.Format(
                        str_open + "{0} " + str_hight + "{1} " + str_low + "{2} " + str_close + "{3}",
                        string.Format(_formatParser, double.Parse(dataObject.bidOpenPrice)),
                        string.Format(_formatParser, double.Parse(dataObject.bidHighPrice)),
                        string.Format(_formatParser, double.Parse(dataObject.bidLowPrice)),
                        string.Format(_formatParser, double.Parse(dataObject.bidClosePrice))
                    );
            }
            else
            {
                if (IsAskType())
                {
                    lblCurrentPrice.Text =
                        string.Format(
                            str_open + "{0} " + str_hight + "{1} " + str_low + "{2} " + str_close + "{3}",
                            string.Format(_formatParser, double.Parse(dataObject.askOpenPrice)),
                            string.Format(_formatParser, double.Parse(dataObject.askHighPrice)),
                            string.Format(_formatParser, double.Parse(dataObject.askLowPrice)),
                            string.Format(_formatParser, double.Parse(dataObject.askClosePrice))
                        );
                }
                else
                {
                    if (IsBidAskType())
                    {
                        // Mid prices are the plain mean of ask and bid before xutil.PRoundDown
                        // with _decimalEffectiveDigit. For example, ask 1.2345 and bid 1.2343
                        // average to 1.2344.
                        var baseValue = (double.Parse(dataObject.askOpenPrice) + double.Parse(dataObject.bidOpenPrice)) / 2;
                        var highValue = (double.Parse(dataObject.askHighPrice) + double.Parse(dataObject.bidHighPrice)) / 2;
                        var lowValue = (double.Parse(dataObject.askLowPrice) + double.Parse(dataObject.bidLowPrice)) / 2;
                        var lastValue = (double.Parse(dataObject.askClosePrice) + double.Parse(dataObject.bidClosePrice)) / 2;
                        lblCurrentPrice.Text =
                        string.Format(
                            str_open + "{0} " + str_hight + "{1} " + str_low + "{2} " + str_close + "{3}",
                            string.Format(_formatParser, xutil.PRoundDown(baseValue, _decimalEffectiveDigit)),
                            string.Format(_formatParser, xutil.PRoundDown(highValue, _decimalEffectiveDigit)),
                            string.Format(_formatParser, xutil.PRoundDown(lowValue, _decimalEffectiveDigit)),
                            string.Format(_formatParser, xutil.PRoundDown(lastValue, _decimalEffectiveDigit))
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Sets current price text when doing the second time
        /// </summary>
        private void SetCurrentPriceTextSecondTime()
        {
            // Only the first price entry whose SymbolCode equals currentCp's is used; the break at
            // the end of the match stops the scan. A null list leaves the label unchanged.
            List<PriceAndQuotation> priceList = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
            if (priceList != null)
            {
                for (int i = 0; i < priceList.Count; i += 1)
                {
                    if (currentCp.SymbolCode.Equals(priceList[i].SymbolCode))
                    {
                        PriceAndQuotation cp = priceList[i];
                        // When open, high and low are all present the label is left as it is. Only
                        // a missing value leads to the fallback display below.
                        if (cp.OpenPrice != "" && cp.HighPrice != "" && cp.LowPrice != "")
                        {
                            break;
                        }
                        else
                        {
                            // The fallback price starts at 0, is replaced by PreviousClosePrice
                            // when present, and then by the rate for the current type when that
                            // rate is present. The bid-ask type needs both rates and uses their
                            // mean.
                            var price = (double)0;
                            if (cp.PreviousClosePrice != "")
                            {
                                price = double.Parse(cp.PreviousClosePrice);
                            }
                            if (IsBidType())
                            {
                                if (cp.BidRate != "")
                                {
                                    price = double.Parse(cp.BidRate);
                                }
                            }
                            else if (IsAskType())
                            {
                                if (cp.AskRate != "")
                                {
                                    price = double.Parse(cp.AskRate);
                                }
                            }
                            else if (IsBidAskType())
                            {
                                if (cp.BidRate != "" && cp.AskRate != "")
                                {
                                    price = (double.Parse(cp.BidRate) + double.Parse(cp.AskRate)) / 2;
                                }
                            }
                            // Open, high and low are shown as dashes and only the close slot
                            // carries the fallback price.
                            lblCurrentPrice.Text =
                            string.Format(
                                str_open + "{0} " + str_hight + "{1} " + str_low + "{2} " + str_close + "{3}",
                                "--------",
                                "--------",
                                "--------",
                                string.Format(_formatParser, price)
                                );
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pads the basic and shown std calculation arrays at the front with nulls so their indices
        /// line up with _maxLength slots, and records where valid data starts (m_ValidID) and how
        /// much there is (m_ValidCount).
        /// </summary>
        private void AlignToDrawStdChart(int numOfCalculatedData, int iNum)
        {
            // The basic array gets iNum leading nulls only when it is shorter than _maxLength. A
            // negative iNum inserts nothing and m_ValidID is clamped to 0, while the other branch
            // stores iNum unclamped. m_ValidCount is the full length including padding.
            if (_maxLength > _basicChartCalc.m_arrChartCalcData.Count)
            {
                for (int i = 0; i < iNum; i += 1)
                {
                    _basicChartCalc.m_arrChartCalcData.Insert(0, null);
                }
                _basicChartCalc.m_ValidID = iNum < 0 ? 0 : iNum;
                _basicChartCalc.m_ValidCount = _basicChartCalc.m_arrChartCalcData.Count;
            }
            else
            {
                _basicChartCalc.m_ValidID = iNum;
                _basicChartCalc.m_ValidCount = _basicChartCalc.m_arrChartCalcData.Count;
            }
            for (int i = 0; i < _showStd.Length; i += 1)
            {
                if (_showStd[i])
                {
                    if (_stdChartCalc[i] != null)
                    {
                        // A std array shorter than _maxLength is padded to exactly _maxLength.
                        // m_ValidCount keeps the count before padding and m_ValidID the number of
                        // nulls added. The iNum parameter is reused here, so later std charts do
                        // not see the caller's value.
                        if (_maxLength > _stdChartCalc[i].m_arrChartCalcData.Count)
                        {
                            iNum = _maxLength - _stdChartCalc[i].m_arrChartCalcData.Count;
                            int cnt = _stdChartCalc[i].m_arrChartCalcData.Count;
                            for (int j = 0; j < iNum; j += 1)
                            {
                                _stdChartCalc[i].m_arrChartCalcData.Insert(0, null);
                            }
                            _stdChartCalc[i].m_ValidCount = cnt;
                            _stdChartCalc[i].m_ValidID = iNum;
                        }
                        // m_ValidID is then reset to the first non-null slot, which also counts
                        // nulls already present. For example, _maxLength 300 and 280 entries whose
                        // first 5 are null give 20 inserted and m_ValidID 25. If every slot is
                        // null, the earlier value remains.
                        for (int j = 0; j < _stdChartCalc[i].m_arrChartCalcData.Count; j += 1)
                        {
                            if (_stdChartCalc[i].m_arrChartCalcData[j] != null)
                            {
                                _stdChartCalc[i].m_ValidID = j;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Print-path alignment. The basic array is padded only when _maxLength exceeds
        /// numOfCalculatedData, and its m_ValidCount is numOfCalculatedData rather than the padded
        /// length. Otherwise the basic array is left untouched. Std arrays are padded to _maxLength
        /// with m_ValidID equal to the padding count, without the first-non-null rescan used when
        /// drawing.
        /// </summary>
        private void AlignToPrintStdChart(int numOfCalculatedData, int num)
        {
            if (_maxLength > numOfCalculatedData)
            {
                for (int i = 0; i < num; i += 1)
                {
                    _basicChartCalc.m_arrChartCalcData.Insert(0, null);
                }
                _basicChartCalc.m_ValidID = num < 0 ? 0 : num;
                _basicChartCalc.m_ValidCount = numOfCalculatedData;
            }
            for (int i = 0; i < _showStd.Length; i += 1)
            {
                if (_showStd[i] && _stdChartCalc[i] != null)
                {
                    if (_maxLength > _stdChartCalc[i].m_arrChartCalcData.Count)
                    {
                        num = _maxLength - _stdChartCalc[i].m_arrChartCalcData.Count;
                        int cnt = _stdChartCalc[i].m_arrChartCalcData.Count;
                        for (int j = 0; j < num; j += 1)
                        {
                            _stdChartCalc[i].m_arrChartCalcData.Insert(0, null);
                        }
                        _stdChartCalc[i].m_ValidCount = cnt;
                        _stdChartCalc[i].m_ValidID = num;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the price header onto a print surface of the given width, only when more than one
        /// std area is visible. Text is measured with chartStd.drawingGraphics but drawn on
        /// graphicObject.
        /// </summary>
        private void PrintStdChartInformation(Graphics graphicObject, int width)
        {
            cChartDetailSetting curDetailSetting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
            if (_numStdVisible > 1)
            {
                // An interval of exactly -1 gets the full date. Other negatives are not above 720
                // and also end with yyyy/MM/dd, matching the draw path's test for values below 0.
                // Intervals above 720 show month and day only.
                if (double.Parse(IntervalString) == -1)
                {
                    _dateTimeFormatBasicChartHeader = "{0:yyyy/MM/dd} ";
                }
                else
                {
                    _dateTimeFormatBasicChartHeader = double.Parse(IntervalString) > 720 ? "{0:MM/dd} " : "{0:yyyy/MM/dd} ";
                }
                Font headerFont = CreateFontToDrawChart();
                string stringDefault = string.Empty;
                string headerBidString = string.Empty;
                string headerAskString = string.Empty;
                string dateTimeFormat = string.Empty;

                //Returns basic chart header information
                List<string> retVal = GetHeaderInformation(true);
                // The header list is positional: default line, bid line, ask line and date text.
                // Anything other than four entries leaves all four empty.
                if (retVal != null && retVal.Count == 4)
                {
                    stringDefault = retVal[0];
                    headerBidString = retVal[1];
                    headerAskString = retVal[2];
                    dateTimeFormat = retVal[3];
                }

                // Measuring and drawing use chartStd's shared drawing objects, so the work is done
                // while holding chartStd.m_Lock.
                lock (chartStd.m_Lock)
                {
                    if (IsShowBidAndAskPrices())
                    {
                        SizeF dateSize = chartStd.drawingGraphics.MeasureString(dateTimeFormat, headerFont);
                        SizeF priceSize = chartStd.drawingGraphics.MeasureString(headerBidString, headerFont);
                        // In print, the header height comes from the bid line's size alone. The
                        // position depends only on width, so its order relative to the height
                        // update does not matter.
                        SetHeightTop4PriceAreaByValue(priceSize);

                        //Paints price texts on the top left corner of basic chart
                        graphicObject.FillRectangle(new SolidBrush(
                            ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                             1, 1, chartStd.Width - 3, Top4PriceArea);
                        float startPositionTopRate = GetTopRateStartPositionForPrint(priceSize, width);
                        graphicObject.DrawString(headerBidString, headerFont,
                            new SolidBrush(curDetailSetting.TopLeft4ValueTextColor), startPositionTopRate, 1);
                        // The ask line starts halfway down the header area and is shifted right by
                        // the date text width, so its prices sit under the bid prices.
                        graphicObject.DrawString(headerAskString, headerFont, new SolidBrush(
                            curDetailSetting.TopLeft4ValueTextColor), startPositionTopRate + dateSize.Width, Top4PriceArea / 2);
                    }
                    else
                    {
                        SizeF priceSize = chartStd.drawingGraphics.MeasureString(stringDefault, headerFont);
                        float startPositionTopRate = GetTopRateStartPositionForPrint(priceSize, width);
                        SetHeightTop4PriceAreaByValue(priceSize);

                        //Paints price texts on the top left corner of basic chart
                        graphicObject.DrawString(stringDefault, headerFont,
                            new SolidBrush(curDetailSetting.TopLeft4ValueTextColor), startPositionTopRate, 1);
                    }

                    // The separator at Top4PriceArea is drawn in both modes and spans the full
                    // print width.
                    graphicObject.DrawLine(new Pen(new SolidBrush(Color.Black)), 0, Top4PriceArea, width, Top4PriceArea);
                }
            }
        }

        /// <summary>
        /// Paints the price header onto chartStd's drawing surface, only when more than one std
        /// area is visible. It fills the header background, and on startup the technical detail
        /// area below it, before drawing the text and the separator.
        /// </summary>
        private void DrawStdChartInformaion(cChartDetailSetting chartDetailSetting)
        {
            if (_numStdVisible > 1)
            {
                //Data time format for basic chart
                if (double.Parse(IntervalString) < 0)
                {
                    _dateTimeFormatBasicChartHeader = "{0:yyyy/MM/dd} ";
                }
                else
                {
                    _dateTimeFormatBasicChartHeader = double.Parse(IntervalString) > 720 ? "{0:MM/dd} " : "{0:yyyy/MM/dd} ";
                }
                Font headerFont = CreateFontToDrawChart();
                string stringDefault = string.Empty;
                string headerBidString = string.Empty;
                string headerAskString = string.Empty;
                string dateTimeFormat = string.Empty;

                //Returns basic chart header information
                List<string> retVal = GetHeaderInformation(false);
                if (retVal != null && retVal.Count == 4)
                {
                    stringDefault = retVal[0];
                    headerBidString = retVal[1];
                    headerAskString = retVal[2];
                    dateTimeFormat = retVal[3];
                }

                lock (chartStd.m_Lock)
                {
                    if (IsShowBidAndAskPrices())
                    {
                        SizeF dateSize = chartStd.drawingGraphics.MeasureString(dateTimeFormat, headerFont);
                        SizeF priceBidSize = chartStd.drawingGraphics.MeasureString(headerBidString, headerFont);
                        SizeF priceAskSize = chartStd.drawingGraphics.MeasureString(headerAskString, headerFont);
                        // With two lines the area height is the sum of both line heights, for
                        // example 20 + 20 = 40, while the width is taken from the bid line.
                        SizeF priceBothBigger = new SizeF(priceBidSize.Width, priceBidSize.Height + priceAskSize.Height);
                        SetHeightTop4PriceAreaByValue(priceBothBigger);
                        float startPositionTopRate = GetTopRateStartPosition(priceBothBigger);

                        //Paints price texts on the top left corner of basic chart
                        chartStd.drawingGraphics.FillRectangle(new SolidBrush(
                            ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                            1, 1, chartStd.Width - 3, Top4PriceArea);
                        // On startup the area below the header is also filled. Its height is
                        // MarginTopTech * (_numStdVisible - 2) + _collapseAreaHeight - 0.5; for
                        // example, MarginTopTech 15, four visible areas and a collapse height of
                        // 10 give 39.5.
                        if (mIsLoadOnStartup)
                        {
                            chartStd.drawingGraphics.FillRectangle(new SolidBrush(
                                ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                                1, Top4PriceArea, chartStd.Width - 2.5F, MarginTopTech * (_numStdVisible - 2) + _collapseAreaHeight - 0.5F);
                        }
                        chartStd.drawingGraphics.DrawString(headerBidString, headerFont,
                            new SolidBrush(chartDetailSetting.TopLeft4ValueTextColor), startPositionTopRate, 1);
                        chartStd.drawingGraphics.DrawString(headerAskString, headerFont, new SolidBrush(
                            chartDetailSetting.TopLeft4ValueTextColor), startPositionTopRate + dateSize.Width, Top4PriceArea / 2);
                    }
                    else
                    {
                        SizeF priceSize = chartStd.drawingGraphics.MeasureString(stringDefault, headerFont);
                        SetHeightTop4PriceAreaByValue(priceSize);
                        float startPositionTopRate = GetTopRateStartPosition(priceSize);

                        //Paints price texts on the top left corner of basic chart
                        chartStd.drawingGraphics.FillRectangle(new SolidBrush(
                            ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).TopLeft4ValueBackgroundColor),
                             1, 1, chartStd.Width - 3, Top4PriceArea);
                        if (mIsLoadOnStartup)
                        {
                            chartStd.drawingGraphics.FillRectangle(new SolidBrush(
                                ((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor),
                                1, Top4PriceArea, chartStd.Width - 2.5F, MarginTopTech * (_numStdVisible - 2) + _collapseAreaHeight - 0.5F);
                        }
                        chartStd.drawingGraphics.DrawString(stringDefault, headerFont,
                            new SolidBrush(chartDetailSetting.TopLeft4ValueTextColor), startPositionTopRate, 1);
                    }

                    chartStd.drawingGraphics.DrawLine(new Pen(new SolidBrush(Color.Black)), 0, Top4PriceArea, chartStd.Width, Top4PriceArea);
                }
            }
        }

        /// <summary>
        /// A TopRatePosition of 1 places the text so its right edge meets chartStd's right edge.
        /// For example, width 800 and text width 300 give 500. Any other setting starts at 0.
        /// </summary>
        private float GetTopRateStartPosition(SizeF size)
        {
            float startPositionTopRate = 0;
            if (OtherChartSetting.TopRatePosition == 1)
            {
                startPositionTopRate = chartStd.Width - size.Width;
            }
            return startPositionTopRate;
        }

        /// <summary>
        /// Same rule as GetTopRateStartPosition, but measured against the print width passed in
        /// instead of chartStd.Width.
        /// </summary>
        private float GetTopRateStartPositionForPrint(SizeF size, int width)
        {
            float startPositionTopRate = 0;
            if (OtherChartSetting.TopRatePosition == 1)
            {
                startPositionTopRate = width - size.Width;
            }
            return startPositionTopRate;
        }

        /// <summary>
        /// Returns four header strings in the order default, bid, ask and date text. All four are
        /// empty when the top rate display is off, and within one mode only the strings it uses are
        /// filled. The isPrint argument is not read. _dataThread must be non-null whenever the
        /// display is on.
        /// </summary>
        private List<string> GetHeaderInformation(bool isPrint)
        {
            string stringDefault = string.Empty;
            string headerBidString = string.Empty;
            string headerAskString = string.Empty;
            string dateTimeFormat = string.Empty;
            if (OtherChartSetting.IsTopRateDisplay)
            {
                // With the cross line shown, the header uses the OHLC fields and _chartDateValue
                // already stored. Without it, the header always uses the newest candle.
                if (_isShowCrossLine)
                {
                    //When the application launchs at the first time and after setup,
                    //the OHLC temporary data is lost and displays incorrect data.
                    //Therefore the application should display the latest OHLC data
                    if (_openPrice.Equals(0) && _highPrice.Equals(0) && _lowPrice.Equals(0) && _closePrice.Equals(0) && _bidOpenPrice.Equals(0) && _bidHighPrice.Equals(0) && _bidLowPrice.Equals(0) && _bidClosePrice.Equals(0) && _askOpenPrice.Equals(0) && _askHighPrice.Equals(0) && _askLowPrice.Equals(0) && _askClosePrice.Equals(0) || (IsShowBidAndAskPrices() && (_askOpenPrice < 0 || _askHighPrice < 0 || _askLowPrice < 0 || _askClosePrice < 0)))
                    {
                        // The stored values are replaced with the newest candle's values, and its
                        // date becomes _chartDateValue, when all twelve prices are zero or any ask
                        // price is negative in bid-and-ask mode. The && conditions bind before the
                        // ||.
                        if (_dataThread.m_arrData.Count > 0)
                        {
                            cCandleChartData chartData = ((cCandleChartData)_dataThread.m_arrData[0]);
                            _chartDateValue = chartData.m_Date;

                            //Sets OHLC values
                            SetOHLCPrices(chartData);
                        }
                    }
                    if (IsShowBidAndAskPrices())
                    {
                        dateTimeFormat = string.Format(_dateTimeFormatBasicChartHeader, _chartDateValue);
                        headerBidString = ComposeBidHeaderString(_chartDateValue);
                        headerAskString = ComposeAskHeaderString();
                    }
                    else
                    {
                        // DateTime.MaxValue in _chartDateValue means no date is set. The newest
                        // candle's date is used instead, or the current time when there are no
                        // candles.
                        if (_chartDateValue == DateTime.MaxValue)
                        {
                            DateTime DTMaxLength = _dataThread.m_arrData.Count > 0 ? ((cCandleChartData)_dataThread.m_arrData[0]).m_Date : DateTime.Now;
                            stringDefault = ComposeHeaderString(DTMaxLength);
                        }
                        else
                        {
                            stringDefault = ComposeHeaderString(_chartDateValue);
                        }
                    }
                }
                else
                {
                    // The current time is used as the date only when there are no candles. In that
                    // case the OHLC fields keep whatever they held before.
                    DateTime openTime = DateTime.Now;
                    if (_dataThread.m_arrData.Count > 0)
                    {
                        cCandleChartData chartData = ((cCandleChartData)_dataThread.m_arrData[0]);
                        openTime = chartData.m_Date;

                        //Sets OHLC values
                        SetOHLCPrices(chartData);
                    }
                    if (IsShowBidAndAskPrices())
                    {
                        dateTimeFormat = string.Format(_dateTimeFormatBasicChartHeader, openTime);
                        headerBidString = ComposeBidHeaderString(openTime);
                        headerAskString = ComposeAskHeaderString();
                    }
                    else
                    {
                        stringDefault = ComposeHeaderString(openTime);
                    }
                }
            }
            return new List<string>()
            {
                stringDefault,
                headerBidString,
                headerAskString,
                dateTimeFormat
            };
        }

        /// <summary>
        /// Maps a chart type name to a mode number from 0 to 7, matching names exactly and
        /// case-sensitively. Any other name returns -1.
        /// </summary>
        private int GetChartMode(string chartName)
        {
            switch (chartName)
            {
                case "BAR":
                    return 0;
                case "LINE":
                    return 1;
                case "CANDLE":
                    return 2;
                case "STICK":
                    return 3;
                case "HA":
                    return 4;
                case "EOS":
                    return 5;
                case "KAGI":
                    return 6;
                case "POINT":
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Records which chart the mouse is over from its type name. Every flag is cleared first,
        /// so after the call at most one tech chart flag is true and _mouseOnChartStd is always
        /// false. An unrecognised name leaves all flags false and stores no point.
        /// </summary>
        private void SetMouseOnTechChart(string chartName, MouseEventArgs mouseEventArgs)
        {
            Point pt = new Point(mouseEventArgs.X, mouseEventArgs.Y);
            _mouseOnChartStd = false;
            _mouseOnTechChart1 = false;
            _mouseOnTechChart2 = false;
            _mouseOnTechChart3 = false;
            _mouseOnTechChart4 = false;
            _mouseOnTechChart5 = false;
            _mouseOnTechChart6 = false;
            _mouseOnTechChart7 = false;
            _mouseOnTechChart8 = false;

            //Uses to capture mouse events on a chart
            switch (chartName)
            {
                case "BAR":
                    _mouseOnTechChart1 = true;
                    _mousePointTechChart1 = pt;
                    break;
                case "LINE":
                    _mouseOnTechChart2 = true;
                    _mousePointTechChart2 = pt;
                    break;
                case "CANDLE":
                    _mouseOnTechChart3 = true;
                    _mousePointTechChart3 = pt;
                    break;
                case "STICK":
                    _mouseOnTechChart4 = true;
                    _mousePointTechChart4 = pt;
                    break;
                case "HA":
                    _mouseOnTechChart5 = true;
                    _mousePointTechChart5 = pt;
                    break;
                case "EOS":
                    _mouseOnTechChart6 = true;
                    _mousePointTechChart6 = pt;
                    break;
                case "KAGI":
                    _mouseOnTechChart7 = true;
                    _mousePointTechChart7 = pt;
                    break;
                case "POINT":
                    _mouseOnTechChart8 = true;
                    _mousePointTechChart8 = pt;
                    break;
            }
        }
    }
}
