/*
 * Reads, for up to eight chart panes, the technical-indicator or Heikin-Ashi values whose date
 * matches _chartDateValue, and stores them on each pane's cChartCalc object. The single method
 * repeats one procedure per pane. It takes the first index flagged true in _showTechN, fetches the
 * cChartCalc at that index in _techChartCalcN, and scans its m_arrChartCalcData list. For each
 * entry it dispatches on the entry's runtime class name and copies one to four values into
 * m_TechValue slots, or four candle values into m_StdValue slots. When _chartDateValue equals
 * DateTime.MaxValue, those slots are set to NaN instead. The method only reads form fields
 * (_dataThread, _isShowCrossLine, _chartDateValue and the per-pane arrays) and only writes to the
 * cChartCalc objects, so those fields must be filled before it is called.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.TechChart;
using Penguin.Controls;
using Penguin.Controls.Components;
using System;
using System.Windows.Forms;


namespace Penguin.Forms
{
    /// <summary>
    /// HRSFX032000
    /// チャートビュー
    /// </summary>
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        #region ユーザー定義メソッド

        #region DrawChart
        /// <summary>
        /// テクニカル指標の、好きな位置を取得する
        /// </summary>
        private void getValueTechChartFromCursor()
        {
            // Returns before any pane is touched when the form has no data thread, or when its
            // m_arrData list is null or empty. The cChartCalc objects then keep whatever values an
            // earlier call left in them.
            if ((_dataThread == null) || (_dataThread.m_arrData == null) || (_dataThread.m_arrData.Count <= 0))
            {
                return;
            }
            // Loop counter for the first pane. Panes two to eight declare their own counters
            // inline.
            int techIndex1;

            // Shared scratch variables. Each case below stores its cast result in one of these,
            // and all eight pane loops reuse the same set, so a value held here only means
            // something inside the case that just assigned it.
            cChartCalc cChartCalc;
            StochasticsData StochasticsData;
            RSIData RSIData;
            RODData RODData;
            PCIData PCIData;
            DMIData DMIData;
            RCIData RCIData;
            ROCData ROCData;
            MACDData MACDData;
            WilliamsRData WilliamsRData;
            UltimateOscillatorData UltimateOscillatorData;
            cChartHeikinAshinCalcData cChartHeikinAshinCalcData;
            RVIData RVIData;
            // Walks the first pane's visibility flags, but only the first index whose flag is true
            // is handled, because the unconditional break after the data scan leaves this loop.
            // Example: flags {false, true, true} process index 1 and never look at index 2.
            for (techIndex1 = 0; techIndex1 < _showTech1.Length; techIndex1++)
            {
                // When the flag array is empty or holds no true entry, this pane's calculation
                // object is neither read nor written on this call.
                if (_showTech1[techIndex1] == true)
                {
                    // _showTech1 and _techChartCalc1 are read as parallel arrays. The object at
                    // the same index as the first true flag is the one whose values are refreshed,
                    // so _techChartCalc1 must be at least as long as that index plus one.
                    cChartCalc = _techChartCalc1[techIndex1];
                    // A null object returns from the whole method, not just from this pane. Panes
                    // two to eight are therefore not refreshed on this call.
                    if (cChartCalc == null) return;
                    // Declared outside the for statement so its final value can be tested after
                    // the scan. The scan body contains no break, so once the loop finishes
                    // dataIndex1 equals m_arrChartCalcData.Count, and the post-scan conditions
                    // below depend on that.
                    int dataIndex1 = 0;
                    // Every entry is visited even after a match, because each case ends in
                    // continue rather than a loop exit. If two entries format to the same date
                    // string, the later one's values are the ones left on cChartCalc.
                    for (dataIndex1 = 0; dataIndex1 < cChartCalc.m_arrChartCalcData.Count; dataIndex1++)
                    {
                        // Null slots are skipped entirely: they neither match nor trigger a NaN
                        // reset. If the final slot is null, the per-case NaN branches can never
                        // run for this pane.
                        if (cChartCalc.m_arrChartCalcData[dataIndex1] != null)
                        {
                            // Copies the form's cross-line setting onto the pane. It is rewritten
                            // for every non-null entry, and it is not written at all when the list
                            // is empty or holds only nulls.
                            cChartCalc.m_bIsShowCrossLine = _isShowCrossLine;
                            // Dispatches on the runtime class name of the entry, compared with
                            // string constants in jsChartCalcClass. An entry whose name matches
                            // none of them reaches default and is ignored. Inside this switch,
                            // continue moves on to the next entry of the enclosing for loop.
                            switch (cChartCalc.m_arrChartCalcData[dataIndex1].GetType().Name)
                            {
                                // Stochastics entry. Three values are read from m_arrValue at the
                                // positions the data class exposes as KValueIndex, DValueIndex and
                                // SlowDValueIndex.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    // Dates are compared as strings formatted with
                                    // DATECHART_DATEMODE, so any part of a DateTime that the
                                    // format leaves out plays no role. Two entries that differ
                                    // only in such a part would both match the cursor date.
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        // The slot order on cChartCalc is K, D, slow D.
                                        // m_TechValue4 is left as it was.
                                        cChartCalc.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        // This continue resumes the entry loop, not the switch, so
                                        // scanning goes on past the matched entry.
                                        continue;
                                    }
                                    // On a miss, the three slots become NaN only when this is the
                                    // last entry and the cursor is DateTime.MaxValue. Example:
                                    // with Count 10 this can happen only at dataIndex1 9, and only
                                    // if slot 9 holds a Stochastics entry.
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    // A miss that is not on the last entry, or any miss while the
                                    // cursor holds an ordinary date, leaves the slots unchanged.
                                    // With no matching date at all, the pane keeps the values
                                    // stored by a previous call.
                                    continue;
                                // RSI entry. The short, mid and long values go to slots one, two
                                // and three. The match, later-wins and NaN rules are the same as
                                // in the Stochastics case.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    // The same last-entry test as the Stochastics case: Count - 1
                                    // is the only index at which a MaxValue cursor clears RSI
                                    // values.
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Entries whose class name equals RODLISING use the same short,
                                // mid and long layout as RSI, read through the ROD data class's
                                // own index members.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI entry. The three slots receive the values at PointsIndex,
                                // PercentPointsIndex and SlowPercentPointsIndex, in that order.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI is the only case that fills four slots. PdiValue, MdiValue,
                                // AdxValue and AdxrValue are used as positions into m_arrValue,
                                // and the values land in m_TechValue1 to m_TechValue4.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    // The DMI NaN reset also covers m_TechValue4, so no stale
                                    // fourth value survives a MaxValue cursor when the last entry
                                    // is a DMI entry.
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        cChartCalc.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI entry. It has the same short, mid and long slot layout as
                                // RSI, using the RCI class's index members.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC reads through ShortPointsIndex, MidPointsIndex and
                                // LongPointsIndex rather than the ValueIndex names used by RSI and
                                // RCI. The slot order is still short, mid, long.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD entry. MACDValue, SignalValue and SeparationValue are
                                // members of MACDData used as positions into m_arrValue, and they
                                // land in slots one, two and three.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R entry. Its short, mid and long values follow the
                                // same three-slot pattern.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator entry. A match writes only m_TechValue1,
                                // while a MaxValue cursor at the last entry clears slots one to
                                // three. Slots two and three therefore keep whatever they held
                                // until such a reset.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    // This comparison has no == true suffix, unlike the other
                                    // cases. Equals already yields the bool the if needs, so the
                                    // test behaves the same way.
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        cChartCalc.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi entry. On a date match, the candle's open, high, low
                                // and close are copied from m_arrValue into m_StdValue1 to
                                // m_StdValue4 instead of the m_TechValue slots. The positions come
                                // from index constants on cCandleChartData.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    // A Heikin-Ashi miss has no NaN branch here. Clearing the
                                    // m_StdValue slots is handled by the two checks after the
                                    // scan.
                                    continue;
                                // RVI entry. Two values, at PointsIndex and SignalPointsIndex,
                                // fill slots one and two, and its NaN branch clears only those
                                // two.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc.m_arrChartCalcData[dataIndex1];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc.m_TechValue1 = double.NaN;
                                        cChartCalc.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Entry classes not listed above are skipped without touching the
                                // pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // Because dataIndex1 equals Count here, this runs whenever the cursor holds
                    // DateTime.MaxValue, whatever entry types were found. For the first pane seven
                    // standard-value slots are cleared; the other seven panes clear only four.
                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc.m_StdValue1 = double.NaN;
                        cChartCalc.m_StdValue2 = double.NaN;
                        cChartCalc.m_StdValue3 = double.NaN;
                        cChartCalc.m_StdValue4 = double.NaN;
                        cChartCalc.m_StdValue5 = double.NaN;
                        cChartCalc.m_StdValue6 = double.NaN;
                        cChartCalc.m_StdValue7 = double.NaN;
                    }
                    // Checks a calculation object whose own class name equals HEIKINASHIRISING. If
                    // the list has two or more entries, the second-to-last is non-null, and the
                    // cursor date is earlier than that entry's m_Date, the four standard values
                    // become NaN, overriding any match found in the scan. Count > 1 is tested
                    // before the index, so dataIndex1 - 2 is never negative. Example: Count 5,
                    // entry 3 dated the 20th, cursor on the 12th; 12th < 20th, so the values are
                    // cleared.
                    if ((dataIndex1 == cChartCalc.m_arrChartCalcData.Count) && (cChartCalc.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc.m_arrChartCalcData.Count > 1) && (cChartCalc.m_arrChartCalcData[dataIndex1 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc.m_arrChartCalcData[dataIndex1 - 2]).m_Date) < 0))
                    {
                        cChartCalc.m_StdValue1 = double.NaN;
                        cChartCalc.m_StdValue2 = double.NaN;
                        cChartCalc.m_StdValue3 = double.NaN;
                        cChartCalc.m_StdValue4 = double.NaN;
                        // Leaves the techIndex1 loop straight after clearing, exactly as the
                        // unconditional break below would.
                        break;
                    }
                    // Reached on every path that did not return. Only the first visible tech of
                    // the first pane is processed, and control then passes to the second pane.
                    break;
                }
            }
            // Second pane. The procedure is the same as the first pane's, using _showTech2 and
            // _techChartCalc2 with its own local calculation variable. The visible difference is
            // that the MaxValue reset after the scan clears four standard values instead of seven.
            for (int techIndex2 = 0; techIndex2 < _showTech2.Length; techIndex2++)
            {
                // Only the first true flag in _showTech2 leads into the body, because of the break
                // at its end.
                if (_showTech2[techIndex2] == true)
                {
                    // Looked up by the same index as the flag, so the two second-pane arrays are
                    // treated as parallel.
                    cChartCalc cChartCalc2 = _techChartCalc2[techIndex2];
                    // Returning here also skips panes three to eight. The first pane keeps the
                    // values it was just given.
                    if (cChartCalc2 == null) return;
                    // Kept outside the loop for the post-scan tests. With no break in the scan, it
                    // always finishes equal to the list's Count.
                    int dataIndex2 = 0;
                    // Scans the whole list. Example: four entries dated Mon, Tue, Wed, Thu with
                    // the cursor on Tue; index 1 matches and writes its values, indices 2 and 3
                    // miss, and since the cursor is not MaxValue nothing is cleared, so Tue's
                    // values remain.
                    for (dataIndex2 = 0; dataIndex2 < cChartCalc2.m_arrChartCalcData.Count; dataIndex2++)
                    {
                        // Null entries are passed over without counting as a match or a miss.
                        if (cChartCalc2.m_arrChartCalcData[dataIndex2] != null)
                        {
                            // The second pane's cross-line flag follows the form flag only when at
                            // least one entry is non-null.
                            cChartCalc2.m_bIsShowCrossLine = _isShowCrossLine;
                            // Type dispatch by class-name string, the same as in the first pane.
                            // Any unmatched name goes to default.
                            switch (cChartCalc2.m_arrChartCalcData[dataIndex2].GetType().Name)
                            {
                                // Stochastics values for the second pane. A match copies K, D and
                                // slow D into slots one to three and moves on to the next entry.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc2.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc2.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    // With Count 4 and a MaxValue cursor, this branch is evaluated
                                    // for every Stochastics miss but passes only at dataIndex2 3.
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the second pane. If entries 1 and 3 both format to the
                                // cursor's date string, entry 3's short, mid and long values
                                // overwrite entry 1's.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc2.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc2.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the second pane, with the same three-slot short, mid and
                                // long mapping.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc2.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc2.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the second pane. The points, percent-points and slow
                                // percent-points values fill slots one to three.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc2.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc2.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the second pane. All four slots are written on a match,
                                // and all four are cleared on the last-entry MaxValue miss.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc2.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc2.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc2.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        cChartCalc2.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the second pane, using short, mid and long positions.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc2.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc2.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the second pane, read through the Points-named index
                                // members.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc2.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc2.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the second pane. The MACD, signal and separation values
                                // go to slots one, two and three.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc2.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc2.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the second pane, with the short, mid and long
                                // layout.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc2.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc2.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the second pane. Example: a match on the
                                // cursor date writes slot one only; slots two and three still hold
                                // whatever was there before, for instance values from an earlier
                                // call.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        cChartCalc2.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi candle values for the second pane go to m_StdValue1
                                // to m_StdValue4, in open, high, low, close order.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc2.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc2.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc2.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the second pane fills two slots, and m_TechValue3 and
                                // m_TechValue4 are left as they were.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc2.m_arrChartCalcData[dataIndex2];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc2.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc2.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc2.m_TechValue1 = double.NaN;
                                        cChartCalc2.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Unlisted entry classes leave the second pane unchanged.
                                default:
                                    continue;
                            }
                        }
                    }
                    // A MaxValue cursor clears four standard values here. m_StdValue5 to
                    // m_StdValue7 keep their values for this pane, unlike the first pane.
                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc2.m_StdValue1 = double.NaN;
                        cChartCalc2.m_StdValue2 = double.NaN;
                        cChartCalc2.m_StdValue3 = double.NaN;
                        cChartCalc2.m_StdValue4 = double.NaN;
                    }
                    // Heikin-Ashi trailing check for the second pane. Example: with Count 2,
                    // dataIndex2 - 2 is 0, so the cursor is compared against the first entry's
                    // full m_Date, not its formatted string. With Count 1 the Count > 1 test fails
                    // and no element is indexed.
                    if ((dataIndex2 == cChartCalc2.m_arrChartCalcData.Count) && (cChartCalc2.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc2.m_arrChartCalcData.Count > 1) && (cChartCalc2.m_arrChartCalcData[dataIndex2 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc2.m_arrChartCalcData[dataIndex2 - 2]).m_Date) < 0))
                    {
                        cChartCalc2.m_StdValue1 = double.NaN;
                        cChartCalc2.m_StdValue2 = double.NaN;
                        cChartCalc2.m_StdValue3 = double.NaN;
                        cChartCalc2.m_StdValue4 = double.NaN;
                        // Leaves the second pane's loop right after the clear.
                        break;
                    }
                    // Ends the second pane after its first visible tech.
                    break;
                }
            }
            // Third pane, same procedure with _showTech3 and _techChartCalc3.
            for (int techIndex3 = 0; techIndex3 < _showTech3.Length; techIndex3++)
            {
                // Only the first index set to true in _showTech3 is used.
                if (_showTech3[techIndex3] == true)
                {
                    // The local variable holds this pane's calculation object for the scan and the
                    // post-scan checks.
                    cChartCalc cChartCalc3 = _techChartCalc3[techIndex3];
                    // A null object ends the whole method, so panes four to eight are left
                    // untouched.
                    if (cChartCalc3 == null) return;
                    // Starts at zero. When the list is empty, the for loop never runs and the
                    // value stays 0, which equals Count, so the post-scan checks still run.
                    int dataIndex3 = 0;
                    // Example with an empty list: no entries are visited, the cross-line flag is
                    // not updated, the MaxValue reset below still fires if the cursor is MaxValue,
                    // and the Heikin-Ashi check fails on Count > 1.
                    for (dataIndex3 = 0; dataIndex3 < cChartCalc3.m_arrChartCalcData.Count; dataIndex3++)
                    {
                        // Skips null slots, which also means a null last slot prevents every
                        // per-case NaN branch for this pane.
                        if (cChartCalc3.m_arrChartCalcData[dataIndex3] != null)
                        {
                            // Cross-line flag for the third pane, copied from the form on each
                            // non-null entry.
                            cChartCalc3.m_bIsShowCrossLine = _isShowCrossLine;
                            // Dispatch on the entry's class name, as in the earlier panes.
                            switch (cChartCalc3.m_arrChartCalcData[dataIndex3].GetType().Name)
                            {
                                // Stochastics for the third pane. Matched values go to slots one
                                // to three, and later matches overwrite earlier ones.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc3.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc3.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the third pane. A miss on any entry but the last leaves
                                // the slots untouched.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc3.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc3.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    // The RSI NaN branch for the third pane applies only when this
                                    // RSI entry sits at index Count - 1 and the cursor is
                                    // MaxValue.
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the third pane, with the short, mid and long mapping.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc3.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc3.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the third pane, with three values per match.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc3.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc3.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the third pane, the four-slot case.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc3.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc3.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc3.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        cChartCalc3.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the third pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc3.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc3.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the third pane, using the Points index names.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc3.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc3.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the third pane. Separation lands in slot three.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc3.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc3.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the third pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc3.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc3.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the third pane writes one slot on a
                                // match but clears three on the last-entry MaxValue miss.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc3.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        cChartCalc3.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the third pane. A match fills the four standard
                                // slots, and a miss leaves them for the post-scan checks.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc3.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc3.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc3.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the third pane, with two slots.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc3.m_arrChartCalcData[dataIndex3];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc3.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc3.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc3.m_TechValue1 = double.NaN;
                                        cChartCalc3.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // The third pane ignores unlisted entry classes.
                                default:
                                    continue;
                            }
                        }
                    }
                    // Clears four standard values for the third pane whenever the cursor is
                    // MaxValue, since dataIndex3 equals Count here.
                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc3.m_StdValue1 = double.NaN;
                        cChartCalc3.m_StdValue2 = double.NaN;
                        cChartCalc3.m_StdValue3 = double.NaN;
                        cChartCalc3.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the third pane. The cursor is compared with
                    // the second-to-last entry's full DateTime, and if the cursor is earlier the
                    // four standard slots are cleared even after a match in the scan.
                    if ((dataIndex3 == cChartCalc3.m_arrChartCalcData.Count) && (cChartCalc3.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc3.m_arrChartCalcData.Count > 1) && (cChartCalc3.m_arrChartCalcData[dataIndex3 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc3.m_arrChartCalcData[dataIndex3 - 2]).m_Date) < 0))
                    {
                        cChartCalc3.m_StdValue1 = double.NaN;
                        cChartCalc3.m_StdValue2 = double.NaN;
                        cChartCalc3.m_StdValue3 = double.NaN;
                        cChartCalc3.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the third pane after its first visible tech.
                    break;
                }
            }
            // Fourth pane, same procedure with _showTech4 and _techChartCalc4.
            for (int techIndex4 = 0; techIndex4 < _showTech4.Length; techIndex4++)
            {
                if (_showTech4[techIndex4] == true)
                {
                    // The calculation object paired with the first true flag of the fourth pane.
                    cChartCalc cChartCalc4 = _techChartCalc4[techIndex4];
                    // Returns from the method on null, leaving panes five to eight unrefreshed.
                    if (cChartCalc4 == null) return;
                    // Ends equal to Count after the scan, which the two checks after the loop rely
                    // on.
                    int dataIndex4 = 0;
                    // Example with a list [A, B, null]: index 2 is null and is skipped, so no
                    // per-case NaN branch can fire; only the post-scan MaxValue reset touches the
                    // pane.
                    for (dataIndex4 = 0; dataIndex4 < cChartCalc4.m_arrChartCalcData.Count; dataIndex4++)
                    {
                        // Null-entry guard for the fourth pane.
                        if (cChartCalc4.m_arrChartCalcData[dataIndex4] != null)
                        {
                            // Cross-line flag for the fourth pane.
                            cChartCalc4.m_bIsShowCrossLine = _isShowCrossLine;
                            // Class-name dispatch for the fourth pane.
                            switch (cChartCalc4.m_arrChartCalcData[dataIndex4].GetType().Name)
                            {
                                // Stochastics for the fourth pane.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc4.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc4.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    // Last-entry MaxValue test for Stochastics. A MaxValue cursor
                                    // only clears the slots when the final entry is itself a
                                    // Stochastics entry.
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the fourth pane.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc4.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc4.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the fourth pane.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc4.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc4.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the fourth pane.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc4.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc4.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the fourth pane. The ADXR value in slot four is written
                                // only by this case.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc4.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc4.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc4.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        cChartCalc4.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the fourth pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc4.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc4.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the fourth pane.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc4.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc4.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the fourth pane.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc4.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc4.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the fourth pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc4.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc4.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the fourth pane, with the one-slot write
                                // and three-slot clear.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc4.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        cChartCalc4.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the fourth pane.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc4.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc4.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc4.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the fourth pane.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc4.m_arrChartCalcData[dataIndex4];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc4.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc4.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc4.m_TechValue1 = double.NaN;
                                        cChartCalc4.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Unlisted classes are ignored for the fourth pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // MaxValue reset of four standard values for the fourth pane.
                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc4.m_StdValue1 = double.NaN;
                        cChartCalc4.m_StdValue2 = double.NaN;
                        cChartCalc4.m_StdValue3 = double.NaN;
                        cChartCalc4.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the fourth pane. It applies only when the
                    // calculation object's own class name is HEIKINASHIRISING; other calculation
                    // classes skip it.
                    if ((dataIndex4 == cChartCalc4.m_arrChartCalcData.Count) && (cChartCalc4.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc4.m_arrChartCalcData.Count > 1) && (cChartCalc4.m_arrChartCalcData[dataIndex4 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc4.m_arrChartCalcData[dataIndex4 - 2]).m_Date) < 0))
                    {
                        cChartCalc4.m_StdValue1 = double.NaN;
                        cChartCalc4.m_StdValue2 = double.NaN;
                        cChartCalc4.m_StdValue3 = double.NaN;
                        cChartCalc4.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the fourth pane.
                    break;
                }
            }
            // Fifth pane, same procedure with _showTech5 and _techChartCalc5.
            for (int techIndex5 = 0; techIndex5 < _showTech5.Length; techIndex5++)
            {
                if (_showTech5[techIndex5] == true)
                {
                    // The calculation object for the fifth pane's first visible tech.
                    cChartCalc cChartCalc5 = _techChartCalc5[techIndex5];
                    // Returns from the method on null, so panes six to eight are not reached.
                    if (cChartCalc5 == null) return;
                    // Scan index kept for the post-scan tests.
                    int dataIndex5 = 0;
                    // Full scan of the fifth pane's entries. The last matching entry wins.
                    for (dataIndex5 = 0; dataIndex5 < cChartCalc5.m_arrChartCalcData.Count; dataIndex5++)
                    {
                        // Null guard for the fifth pane.
                        if (cChartCalc5.m_arrChartCalcData[dataIndex5] != null)
                        {
                            // Cross-line flag for the fifth pane.
                            cChartCalc5.m_bIsShowCrossLine = _isShowCrossLine;
                            // Class-name dispatch for the fifth pane.
                            switch (cChartCalc5.m_arrChartCalcData[dataIndex5].GetType().Name)
                            {
                                // Stochastics for the fifth pane.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc5.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc5.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the fifth pane.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc5.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc5.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the fifth pane.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc5.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc5.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the fifth pane. Example: if the entry dated the cursor
                                // day holds points, percent points and slow percent points, those
                                // three numbers appear in slots one to three in that order.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc5.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc5.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the fifth pane.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc5.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc5.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc5.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        cChartCalc5.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the fifth pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc5.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc5.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the fifth pane. Short, mid and long points fill the
                                // three slots.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc5.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc5.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the fifth pane.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc5.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc5.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the fifth pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc5.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc5.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the fifth pane.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc5.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        cChartCalc5.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the fifth pane.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc5.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc5.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc5.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the fifth pane.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc5.m_arrChartCalcData[dataIndex5];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc5.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc5.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc5.m_TechValue1 = double.NaN;
                                        cChartCalc5.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Other classes are skipped for the fifth pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // MaxValue reset of four standard values for the fifth pane.
                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc5.m_StdValue1 = double.NaN;
                        cChartCalc5.m_StdValue2 = double.NaN;
                        cChartCalc5.m_StdValue3 = double.NaN;
                        cChartCalc5.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the fifth pane. The cast assumes the
                    // second-to-last entry is a cChartHeikinAshinCalcData.
                    if ((dataIndex5 == cChartCalc5.m_arrChartCalcData.Count) && (cChartCalc5.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc5.m_arrChartCalcData.Count > 1) && (cChartCalc5.m_arrChartCalcData[dataIndex5 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc5.m_arrChartCalcData[dataIndex5 - 2]).m_Date) < 0))
                    {
                        cChartCalc5.m_StdValue1 = double.NaN;
                        cChartCalc5.m_StdValue2 = double.NaN;
                        cChartCalc5.m_StdValue3 = double.NaN;
                        cChartCalc5.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the fifth pane.
                    break;
                }
            }
            // Sixth pane, same procedure with _showTech6 and _techChartCalc6.
            for (int techIndex6 = 0; techIndex6 < _showTech6.Length; techIndex6++)
            {
                if (_showTech6[techIndex6] == true)
                {
                    // The calculation object for the sixth pane's first visible tech.
                    cChartCalc cChartCalc6 = _techChartCalc6[techIndex6];
                    // Returns on null, skipping panes seven and eight.
                    if (cChartCalc6 == null) return;
                    // Ends equal to Count after the scan.
                    int dataIndex6 = 0;
                    // Visits every entry in the sixth pane's list.
                    for (dataIndex6 = 0; dataIndex6 < cChartCalc6.m_arrChartCalcData.Count; dataIndex6++)
                    {
                        // Null guard for the sixth pane.
                        if (cChartCalc6.m_arrChartCalcData[dataIndex6] != null)
                        {
                            // Cross-line flag for the sixth pane.
                            cChartCalc6.m_bIsShowCrossLine = _isShowCrossLine;
                            // Class-name dispatch for the sixth pane.
                            switch (cChartCalc6.m_arrChartCalcData[dataIndex6].GetType().Name)
                            {
                                // Stochastics for the sixth pane.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc6.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc6.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the sixth pane.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc6.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc6.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the sixth pane.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc6.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc6.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the sixth pane.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc6.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc6.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the sixth pane.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc6.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc6.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc6.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        cChartCalc6.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the sixth pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc6.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc6.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the sixth pane.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc6.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc6.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the sixth pane. Example: an entry matching the cursor
                                // date writes MACD, signal and separation; a later entry with the
                                // same date string replaces all three.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc6.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc6.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the sixth pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc6.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc6.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the sixth pane.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc6.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        cChartCalc6.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the sixth pane.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc6.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc6.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc6.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the sixth pane.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc6.m_arrChartCalcData[dataIndex6];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc6.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc6.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc6.m_TechValue1 = double.NaN;
                                        cChartCalc6.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Other classes are skipped for the sixth pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // MaxValue reset of four standard values for the sixth pane.
                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc6.m_StdValue1 = double.NaN;
                        cChartCalc6.m_StdValue2 = double.NaN;
                        cChartCalc6.m_StdValue3 = double.NaN;
                        cChartCalc6.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the sixth pane.
                    if ((dataIndex6 == cChartCalc6.m_arrChartCalcData.Count) && (cChartCalc6.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc6.m_arrChartCalcData.Count > 1) && (cChartCalc6.m_arrChartCalcData[dataIndex6 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc6.m_arrChartCalcData[dataIndex6 - 2]).m_Date) < 0))
                    {
                        cChartCalc6.m_StdValue1 = double.NaN;
                        cChartCalc6.m_StdValue2 = double.NaN;
                        cChartCalc6.m_StdValue3 = double.NaN;
                        cChartCalc6.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the sixth pane.
                    break;
                }
            }
            // Seventh pane, same procedure with _showTech7 and _techChartCalc7.
            for (int techIndex7 = 0; techIndex7 < _showTech7.Length; techIndex7++)
            {
                if (_showTech7[techIndex7] == true)
                {
                    // The calculation object for the seventh pane's first visible tech.
                    cChartCalc cChartCalc7 = _techChartCalc7[techIndex7];
                    // Returns on null, leaving the eighth pane unrefreshed.
                    if (cChartCalc7 == null) return;
                    // Scan index kept for the post-scan tests.
                    int dataIndex7 = 0;
                    // Full scan of the seventh pane's list.
                    for (dataIndex7 = 0; dataIndex7 < cChartCalc7.m_arrChartCalcData.Count; dataIndex7++)
                    {
                        // Null guard for the seventh pane.
                        if (cChartCalc7.m_arrChartCalcData[dataIndex7] != null)
                        {
                            // Cross-line flag for the seventh pane.
                            cChartCalc7.m_bIsShowCrossLine = _isShowCrossLine;
                            // Class-name dispatch for the seventh pane.
                            switch (cChartCalc7.m_arrChartCalcData[dataIndex7].GetType().Name)
                            {
                                // Stochastics for the seventh pane.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc7.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc7.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the seventh pane.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc7.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc7.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the seventh pane.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc7.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc7.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the seventh pane.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc7.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc7.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the seventh pane.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc7.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc7.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc7.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        cChartCalc7.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the seventh pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc7.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc7.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the seventh pane.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc7.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc7.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the seventh pane.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc7.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc7.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the seventh pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc7.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc7.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the seventh pane.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc7.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        cChartCalc7.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the seventh pane.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc7.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc7.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc7.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the seventh pane.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc7.m_arrChartCalcData[dataIndex7];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc7.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc7.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc7.m_TechValue1 = double.NaN;
                                        cChartCalc7.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Other classes are skipped for the seventh pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // MaxValue reset of four standard values for the seventh pane.
                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc7.m_StdValue1 = double.NaN;
                        cChartCalc7.m_StdValue2 = double.NaN;
                        cChartCalc7.m_StdValue3 = double.NaN;
                        cChartCalc7.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the seventh pane.
                    if ((dataIndex7 == cChartCalc7.m_arrChartCalcData.Count) && (cChartCalc7.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc7.m_arrChartCalcData.Count > 1) && (cChartCalc7.m_arrChartCalcData[dataIndex7 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc7.m_arrChartCalcData[dataIndex7 - 2]).m_Date) < 0))
                    {
                        cChartCalc7.m_StdValue1 = double.NaN;
                        cChartCalc7.m_StdValue2 = double.NaN;
                        cChartCalc7.m_StdValue3 = double.NaN;
                        cChartCalc7.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the seventh pane.
                    break;
                }
            }
            // Eighth and last pane, same procedure with _showTech8 and _techChartCalc8.
            for (int techIndex8 = 0; techIndex8 < _showTech8.Length; techIndex8++)
            {
                if (_showTech8[techIndex8] == true)
                {
                    // The calculation object for the eighth pane's first visible tech.
                    cChartCalc cChartCalc8 = _techChartCalc8[techIndex8];
                    // Returning here only affects this last pane, since every earlier pane has
                    // already been processed.
                    if (cChartCalc8 == null) return;
                    // Ends equal to Count after the scan.
                    int dataIndex8 = 0;
                    // Full scan of the eighth pane's list.
                    for (dataIndex8 = 0; dataIndex8 < cChartCalc8.m_arrChartCalcData.Count; dataIndex8++)
                    {
                        // Null guard for the eighth pane.
                        if (cChartCalc8.m_arrChartCalcData[dataIndex8] != null)
                        {
                            // Cross-line flag for the eighth pane.
                            cChartCalc8.m_bIsShowCrossLine = _isShowCrossLine;
                            // Class-name dispatch for the eighth pane.
                            switch (cChartCalc8.m_arrChartCalcData[dataIndex8].GetType().Name)
                            {
                                // Stochastics for the eighth pane.
                                case jsChartCalcClass.STOCHASTICSLISINGFAST:
                                    StochasticsData = (StochasticsData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (StochasticsData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = StochasticsData.m_arrValue[StochasticsData.KValueIndex];
                                        cChartCalc8.m_TechValue2 = StochasticsData.m_arrValue[StochasticsData.DValueIndex];
                                        cChartCalc8.m_TechValue3 = StochasticsData.m_arrValue[StochasticsData.SlowDValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RSI for the eighth pane.
                                case jsChartCalcClass.RSILISING:
                                    RSIData = (RSIData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (RSIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = RSIData.m_arrValue[RSIData.ShortValueIndex];
                                        cChartCalc8.m_TechValue2 = RSIData.m_arrValue[RSIData.MidValueIndex];
                                        cChartCalc8.m_TechValue3 = RSIData.m_arrValue[RSIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROD for the eighth pane.
                                case jsChartCalcClass.RODLISING:
                                    RODData = (RODData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (RODData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = RODData.m_arrValue[RODData.ShortValueIndex];
                                        cChartCalc8.m_TechValue2 = RODData.m_arrValue[RODData.MidValueIndex];
                                        cChartCalc8.m_TechValue3 = RODData.m_arrValue[RODData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // PCI for the eighth pane.
                                case jsChartCalcClass.PCILISING:
                                    PCIData = (PCIData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (PCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = PCIData.m_arrValue[PCIData.PointsIndex];
                                        cChartCalc8.m_TechValue2 = PCIData.m_arrValue[PCIData.PercentPointsIndex];
                                        cChartCalc8.m_TechValue3 = PCIData.m_arrValue[PCIData.SlowPercentPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // DMI for the eighth pane.
                                case jsChartCalcClass.DMILISING:
                                    DMIData = (DMIData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (DMIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = DMIData.m_arrValue[DMIData.PdiValue];
                                        cChartCalc8.m_TechValue2 = DMIData.m_arrValue[DMIData.MdiValue];
                                        cChartCalc8.m_TechValue3 = DMIData.m_arrValue[DMIData.AdxValue];
                                        cChartCalc8.m_TechValue4 = DMIData.m_arrValue[DMIData.AdxrValue];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        cChartCalc8.m_TechValue4 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // RCI for the eighth pane.
                                case jsChartCalcClass.RCILISING:
                                    RCIData = (RCIData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (RCIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = RCIData.m_arrValue[RCIData.ShortValueIndex];
                                        cChartCalc8.m_TechValue2 = RCIData.m_arrValue[RCIData.MidValueIndex];
                                        cChartCalc8.m_TechValue3 = RCIData.m_arrValue[RCIData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // ROC for the eighth pane.
                                case jsChartCalcClass.ROCLISING:
                                    ROCData = (ROCData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (ROCData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = ROCData.m_arrValue[ROCData.ShortPointsIndex];
                                        cChartCalc8.m_TechValue2 = ROCData.m_arrValue[ROCData.MidPointsIndex];
                                        cChartCalc8.m_TechValue3 = ROCData.m_arrValue[ROCData.LongPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // MACD for the eighth pane.
                                case jsChartCalcClass.MACDLISING:
                                    MACDData = (MACDData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (MACDData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = MACDData.m_arrValue[MACDData.MACDValue];
                                        cChartCalc8.m_TechValue2 = MACDData.m_arrValue[MACDData.SignalValue];
                                        cChartCalc8.m_TechValue3 = MACDData.m_arrValue[MACDData.SeparationValue];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Williams %R for the eighth pane.
                                case jsChartCalcClass.WILLIAMSRLISING:
                                    WilliamsRData = (WilliamsRData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (WilliamsRData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = WilliamsRData.m_arrValue[WilliamsRData.ShortValueIndex];
                                        cChartCalc8.m_TechValue2 = WilliamsRData.m_arrValue[WilliamsRData.MidValueIndex];
                                        cChartCalc8.m_TechValue3 = WilliamsRData.m_arrValue[WilliamsRData.LongValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Ultimate oscillator for the eighth pane.
                                case jsChartCalcClass.ULTIMATEOSCILLATORLISING:
                                    UltimateOscillatorData = (UltimateOscillatorData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (UltimateOscillatorData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)))
                                    {
                                        cChartCalc8.m_TechValue1 = UltimateOscillatorData.m_arrValue[UltimateOscillatorData.UosiValueIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        cChartCalc8.m_TechValue3 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Heikin-Ashi for the eighth pane.
                                case jsChartCalcClass.HEIKINASHILISTING:
                                    cChartHeikinAshinCalcData = (cChartHeikinAshinCalcData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (cChartHeikinAshinCalcData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_StdValue1 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX];
                                        cChartCalc8.m_StdValue2 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX];
                                        cChartCalc8.m_StdValue3 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX];
                                        cChartCalc8.m_StdValue4 = cChartHeikinAshinCalcData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX];
                                        continue;
                                    }
                                    continue;
                                // RVI for the eighth pane.
                                case jsChartCalcClass.RVIRISING_FIRST:
                                    RVIData = (RVIData)cChartCalc8.m_arrChartCalcData[dataIndex8];
                                    if (RVIData.m_Date.ToString(jsChartCalcClass.DATECHART_DATEMODE).Equals(_chartDateValue.ToString(jsChartCalcClass.DATECHART_DATEMODE)) == true)
                                    {
                                        cChartCalc8.m_TechValue1 = RVIData.m_arrValue[RVIData.PointsIndex];
                                        cChartCalc8.m_TechValue2 = RVIData.m_arrValue[RVIData.SignalPointsIndex];
                                        continue;
                                    }
                                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count - 1) && (_chartDateValue == DateTime.MaxValue))
                                    {
                                        cChartCalc8.m_TechValue1 = double.NaN;
                                        cChartCalc8.m_TechValue2 = double.NaN;
                                        continue;
                                    }
                                    continue;
                                // Other classes are skipped for the eighth pane.
                                default:
                                    continue;
                            }
                        }
                    }
                    // MaxValue reset of four standard values for the eighth pane.
                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count) && (_chartDateValue == DateTime.MaxValue))
                    {
                        cChartCalc8.m_StdValue1 = double.NaN;
                        cChartCalc8.m_StdValue2 = double.NaN;
                        cChartCalc8.m_StdValue3 = double.NaN;
                        cChartCalc8.m_StdValue4 = double.NaN;
                    }
                    // Trailing Heikin-Ashi check for the eighth pane. Example: with Count 3,
                    // dataIndex8 - 2 is 1, so the cursor is compared with the middle entry's
                    // m_Date, and a cursor earlier than that date clears the four standard slots.
                    if ((dataIndex8 == cChartCalc8.m_arrChartCalcData.Count) && (cChartCalc8.GetType().Name == jsChartCalcClass.HEIKINASHIRISING) && (cChartCalc8.m_arrChartCalcData.Count > 1) && (cChartCalc8.m_arrChartCalcData[dataIndex8 - 2] != null) && (_chartDateValue.CompareTo(((cChartHeikinAshinCalcData)cChartCalc8.m_arrChartCalcData[dataIndex8 - 2]).m_Date) < 0))
                    {
                        cChartCalc8.m_StdValue1 = double.NaN;
                        cChartCalc8.m_StdValue2 = double.NaN;
                        cChartCalc8.m_StdValue3 = double.NaN;
                        cChartCalc8.m_StdValue4 = double.NaN;
                        break;
                    }
                    // Ends the eighth pane. The method then returns, with each processed pane's
                    // slots holding matched values, NaN, or their earlier contents.
                    break;
                }
            }
        }
        #endregion
        #endregion
    }
}
