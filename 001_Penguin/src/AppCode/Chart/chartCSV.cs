/*
 * Exports the chart on a chart form to a Shift_JIS CSV file. The file has one title row naming
 * each shown indicator, one parameter row with each line's periods, and then one data row per
 * period. The constructor loads all localized labels once. SaveCsv then builds each row by
 * appending cells to one string passed by ref: the Title* helpers fill the first row, the Param*
 * helpers the second, and inline blocks plus contentTechChart fill the data rows. Settings are
 * read from _arrChartSetting at fixed slot numbers. Columns line up only because all three rows
 * visit the indicators in the same flag order and read the same toggles, so a change to one row's
 * order or toggle use must be made in the other two.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode.Chart.TechChart;
using Penguin.AppCode.Chart;
using System.Resources;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Holds the labels and the shared settings array for an export. A single instance can run
    /// SaveCsv more than once, because the per-export state (shift lists, padded copies) is created
    /// inside SaveCsv. The exception is _param, which is scratch text overwritten on every use.
    /// </summary>
    public class chartCSV
    {
        /// <summary>
        /// Looks up every label in the given culture and stores it in a readonly field, so the row
        /// builders can concatenate plain strings. ResourceManager.GetString returns null for a key
        /// it does not find, and concatenating null in C# adds nothing. A missing key therefore
        /// shows up as an empty header cell, not as an exception at export time.
        /// </summary>
        public chartCSV(CultureInfo culInfo, cChartSetting[] m_arrChartSetting, string symbolText)
        {
            // Every later resource lookup in the class uses this culture, including the labels
            // SaveCsv fetches on the fly. Numbers are not formatted with it: String.Format is
            // called without a provider, so number text follows the current thread culture.
            _culInfo = culInfo;
            // Only the array reference is stored. Toggles and parameters are read when SaveCsv
            // runs, so settings the caller changes after construction still appear in later
            // exports.
            _arrChartSetting = m_arrChartSetting;
            // Becomes the first cell of the title row, ahead of the standard chart titles.
            _symbolText = symbolText;
            // Kept in _rm because SaveCsv still needs this resource set after construction, for
            // the save-dialog filter, the spread label and the Super Bollinger standard-line
            // label.
            _rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX032000CSV));
            // These five labels are the fixed leading cells of the parameter row. They are reused
            // as the extra header block for spread charts and for Heikin-Ashi in the technical
            // parameter block.
            _date = _rm.GetString("SFX_CSV_DATE", _culInfo);
            _sOpen = _rm.GetString("SFX_CSV_OPEN", _culInfo);
            _sHight = _rm.GetString("SFX_CSV_HIGHT", _culInfo);
            _sLow = _rm.GetString("SFX_CSV_LOW", _culInfo);
            _sClosed = _rm.GetString("SFX_CSV_CLOSE", _culInfo);
            // The technical indicator labels have two jobs. They are the text of the title row,
            // and Title compares the label it receives against them to decide how many toggles to
            // count. Two resource entries with identical text would make Title treat them the
            // same.
            _sStochastics = _rm.GetString("SFX_CSV_TECHNICAL_STOCHASTICS", _culInfo);
            _sRSI = _rm.GetString("SFX_CSV_TECHNICAL_RSI", _culInfo);
            _sRateOfDeviation = _rm.GetString("SFX_CSV_RATE_OF_DEVIATION", _culInfo);
            _sPsychologicalLine = _rm.GetString("SFX_CSV_TECHNICAL_PSYCHOLOGICAL_LINE", _culInfo);
            _sDMI = _rm.GetString("SFX_CSV_TECHNICAL_DMI", _culInfo);
            _sRCIRankCorrelationIndex = _rm.GetString("SFX_CSV_TECHNICAL_RCI_RANK_CORRELATION_INDEX", _culInfo);
            _sROCRateOfChange = _rm.GetString("SFX_CSV_TECHNICAL_ROC_RATE_OF_CHANGE", _culInfo);
            _sMACD = _rm.GetString("SFX_CSV_TECHNICAL_MACD", _culInfo);
            _sWilliams = _rm.GetString("SFX_CSV_TECHNICAL_WILLIAMS", _culInfo);
            _sUltimateOscillator = _rm.GetString("SFX_CSV_TECHNICAL_ULTIMATE_OSCILLATOR", _culInfo);
            _sRVI = _rm.GetString("SFX_CSV_TECHNICAL_RVI", _culInfo);
            // Used only by ParamRviSignal, as the header of the second RVI line.
            _sSignal = _rm.GetString("SFX_CSV_TECHNICAL_RVI_SIGNAL", _culInfo);
            _sHeikinAshi = _rm.GetString("SFX_CSV_TECHNICAL_HEIKIN_ASHI", _culInfo);
            // The short, mid and long prefixes are shared by the SMA header (with optional shift)
            // and by ParamShortMidLong, which serves EMA and the three-period oscillators.
            _sShortTerm = _rm.GetString("SFX_CSV_SHORT_TERM", _culInfo);
            _sMidterm = _rm.GetString("SFX_CSV_MIDTERM", _culInfo);
            _sLongTerm = _rm.GetString("SFX_CSV_LONG_TERM", _culInfo);
            _sTermA = _rm.GetString("SFX_CSV_STDPARAM_A", _culInfo);
            _sTermB = _rm.GetString("SFX_CSV_STDPARAM_B", _culInfo);
            _sTermC = _rm.GetString("SFX_CSV_STDPARAM_C", _culInfo);
            _sTermD = _rm.GetString("SFX_CSV_STDPARAM_D", _culInfo);
            _sTermE = _rm.GetString("SFX_CSV_STDPARAM_E", _culInfo);
            // The standard, deflector, prior and lagging labels head the Ichimoku parameter cells
            // built inline in SaveCsv. The lagging span there uses a label from the second
            // resource set instead of _sLaggingSpan.
            _sStandardLine = _rm.GetString("SFX_CSV_STANDARD_LINE", _culInfo);
            _sBollingerStandardLine = _rm.GetString("SFX_CSV_BOLLINGER_STANDARD_LINE", _culInfo);
            _sDeflectorLine = _rm.GetString("SFX_CSV_DEFLECTOR_LINE", _culInfo);
            _sPriorSpan = _rm.GetString("SFX_CSV_STDPARAM_PRIOR_SPAN", _culInfo);
            _sLaggingSpan = _rm.GetString("SFX_CSV_STDPARAM_LAGGING_SPAN", _culInfo);
            // The Parabolic parameter cells are just these two labels, with no period, because the
            // parameter row writes only the label for each enabled toggle.
            _sBuy = _rm.GetString("SFX_CSV_PARABOLIC_BUY", _culInfo);
            _sSell = _rm.GetString("SFX_CSV_PARABOLIC_SELL", _culInfo);
            // Despite its resource key, this field is written as the header of the third MACD
            // column in ParamTechChart.
            _sDivergence = _rm.GetString("SFX_CSV_VALUE_0", _culInfo);
            _sSmoothSignal = _rm.GetString("SFX_CSV_RSI_SMOOTH_SIGNAL", _culInfo);
            // The standard overlay names below serve as title-row text. Three of them (Ichimoku,
            // Bollinger, Super Bollinger) also act as switches inside Title that change how many
            // toggles are counted.
            _sSimpleMovingAverage = _rm.GetString("SFX_CSV_SIMPLE_MOVING_AVERAGE", _culInfo);
            _sExponentiallySmoothedMovingAverage = _rm.GetString("SFX_CSV_EXPONENTIALLY_SMOOTHED_MOVING_AVERAGE", _culInfo);
            _sIchimokuKinkohyo = _rm.GetString("SFX_CSV_ICHIMOKU_KINKOHYO", _culInfo);
            _sBollingerBands = _rm.GetString("SFX_CSV_BOLLINGER_BANDS", _culInfo);
            _sParabolic = _rm.GetString("SFX_CSV_PARABOLIC", _culInfo);
            _sEnvelope = _rm.GetString("SFX_CSV_ENVELOPE", _culInfo);
            _sGMMA = _rm.GetString("SFX_CSV_GMMA", _culInfo);
            _sSpanModel = _rm.GetString("SFX_CSV_SPANMODEL", _culInfo);
            _sSuperBollinger = _rm.GetString("SFX_CSV_SUPERBOLLINGER", _culInfo);
            // The HL band labels: the first heads the title block through Title, the other three
            // head its parameter cells in ParamHighLowInter.
            _sHLBand = _rm.GetString("SFX_CSV_HLBAND", _culInfo);
            _sHLBand_HBand = _rm.GetString("SFX_CSV_HLBAND_HBAND", _culInfo);
            _sHLBand_LBand = _rm.GetString("SFX_CSV_HLBAND_LBAND", _culInfo);
            _sHLBand_InterBand = _rm.GetString("SFX_CSV_HLBAND_INTERBAND", _culInfo);
        }

        /// <summary>
        /// The culture for label lookup only. Date cells use DateTexts.Culture instead, and numbers
        /// use the thread culture.
        /// </summary>
        private readonly CultureInfo _culInfo;
        /// <summary>
        /// Settings are read at fixed slots. The standard overlays use 2 SMA, 3 EMA, 4 Ichimoku, 5
        /// Bollinger, 6 Parabolic, 7 Envelope, 33 GMMA, 106 span model, 107 Super Bollinger and 109
        /// HL band. The technical panes use slot 8 onward plus a per-pane offset. Each slot's
        /// m_arrToggles holds boxed bools and its m_arrParams holds the values; their order is what
        /// every writer here assumes.
        /// </summary>
        private readonly cChartSetting[] _arrChartSetting;
        /// <summary>
        /// Scratch text shared by the Param* helpers. Each enabled line overwrites it just before
        /// use, so its value carries no meaning between calls.
        /// </summary>
        private string _param = "";
        /// <summary>
        /// Kept so SaveCsv can fetch more labels from the same resource set in the same culture.
        /// </summary>
        private readonly ResourceManager _rm;
        /// <summary>
        /// Heads the first column of the parameter row. ParamTechChart also prints it as the first
        /// Heikin-Ashi parameter cell.
        /// </summary>
        private readonly string _date;
        private readonly string _sOpen;
        private readonly string _sHight;
        private readonly string _sLow;
        private readonly string _sClosed;
        private readonly string _sSimpleMovingAverage;
        private readonly string _sExponentiallySmoothedMovingAverage;
        private readonly string _sIchimokuKinkohyo;
        private readonly string _sBollingerBands;
        private readonly string _sParabolic;
        private readonly string _sStochastics;
        private readonly string _sRSI;
        private readonly string _sRateOfDeviation;
        private readonly string _sPsychologicalLine;
        private readonly string _sDMI;
        private readonly string _sRCIRankCorrelationIndex;
        private readonly string _sROCRateOfChange;
        private readonly string _sMACD;
        private readonly string _sWilliams;
        private readonly string _sUltimateOscillator;
        private readonly string _sRVI;
        private readonly string _sSignal;
        private readonly string _sHeikinAshi;
        private readonly string _sShortTerm;
        private readonly string _sMidterm;
        private readonly string _sLongTerm;
        private readonly string _sTermA;
        private readonly string _sTermB;
        private readonly string _sTermC;
        private readonly string _sTermD;
        private readonly string _sTermE;
        private readonly string _sStandardLine;
        private readonly string _sBollingerStandardLine;
        private readonly string _sDeflectorLine;
        private readonly string _sPriorSpan;
        private readonly string _sLaggingSpan;
        private readonly string _sBuy;
        private readonly string _sSell;
        private readonly string _sDivergence;
        private readonly string _sSmoothSignal;
        private readonly string _sEnvelope;
        private readonly string _sGMMA;
        private readonly string _sSpanModel;
        private readonly string _sSuperBollinger;
        private readonly string _sHLBand;
        private readonly string _sHLBand_HBand;
        private readonly string _sHLBand_LBand;
        private readonly string _sHLBand_InterBand;
        /// <summary>
        /// Starts as empty and is always replaced by the constructor argument. A null argument adds
        /// nothing to the title row.
        /// </summary>
        private string _symbolText = string.Empty;

        /// <summary>
        /// Appends one indicator name followed by empty cells, so the name heads a block as wide as
        /// the number of enabled lines. The width is the count of set toggles over a prefix of the
        /// toggle list, and the length of that prefix depends on which indicator the label names.
        /// When no counted toggle is set, nothing is appended and the indicator takes no title
        /// columns.
        /// </summary>
        private void Title(int id, ref string line, string language)
        {
            // By default every toggle is counted. The branches below shorten the prefix for
            // indicators whose trailing toggles are not output lines.
            int len = _arrChartSetting[id].m_arrToggles.Count;

            // Ichimoku and Bollinger each carry one trailing toggle that gets no column of its
            // own, so it is left out. This matches the Ichimoku data loop, which also stops one
            // short of the toggle count.
            if (language == _sIchimokuKinkohyo || language == _sBollingerBands)
            {
                len--;
            }
            else if (language == _sSuperBollinger)
            {
                // Super Bollinger drops its last six toggles from the count. With fewer than six
                // toggles, len becomes negative, the loop runs zero times and the title is
                // omitted.
                len -= 6;
            }
            else if (language == _sRSI || language == _sRCIRankCorrelationIndex ||
                     language == _sPsychologicalLine || language == _sStochastics ||
                     language == _sWilliams)
            {
                // These indicators write at most three value columns per row, so only their first
                // three toggles are counted. The toggle list must hold at least three entries,
                // otherwise the ArrayList index below throws.
                len = 3;
            }

            // Starts at zero, so an indicator whose counted toggles are all off produces no cells
            // at all.
            int tmp = 0;

            // 指標毎のパラメータの個数を合わせる
            for (int i = 0; i < len; i++)
            {
                // Toggles are boxed bools in an ArrayList, and the unboxing cast throws
                // InvalidCastException if an entry holds any other type.
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    tmp++;
                }
            }

            // Example: three set toggles append ",Name" and then two commas, so the name fills one
            // cell and two empty cells follow. That is three cells in all, one for each value
            // column the data rows write.
            if (tmp > 0)
            {
                // The leading comma ends the previous cell, so each block starts a new column
                // right after whatever the line already holds.
                line += "," + language;
                // パラメータの個数分、','を挿入する
                for (int i = 0; i < (tmp - 1); i++)
                {
                    line += ",";
                }
            }
        }

        /// <summary>
        /// Title-row block for the span model. All toggles except the last are counted. Unlike
        /// Title, the label is appended even when none of them is set.
        /// </summary>
        private void TitleSpanModel(int id, ref string line, string language)
        {
            // The last span-model toggle is left out of the width count, though the parameter and
            // data rows test toggles 0 to 2 by fixed index.
            int len = _arrChartSetting[id].m_arrToggles.Count - 1;
            int tmp = 0;

            // 指標毎のパラメータの個数を合わせる
            for (int i = 0; i < len; i++)
            {
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    tmp++;
                }
            }

            // Appended unconditionally. With tmp of 0 or 1, the padding loop below runs zero times
            // because tmp minus 1 is not positive.
            line += ";" + language;
            // パラメータの個数分、','を挿入する
            for (int i = 0; i < (tmp - 1); i++)
            {
                line += ";";
            }
        }

        /// <summary>
        /// The Heikin-Ashi title has a fixed width and ignores settings, because contentTechChart
        /// always writes its four price values together.
        /// </summary>
        private void TitleHeikin(ref string line, string language)
        {
            // The four bracketed suffixes label the open, high, low and close cells in that order,
            // matching the order contentTechChart writes them.
            line += "," + language + "(始値),(高値),(安値),(終値),";
        }

        /// <summary>
        /// Bollinger title block. The set toggles are counted over all but the last two entries. If
        /// any is set, the label is appended along with one marker per set toggle among indexes 0
        /// to 3, and the last character is then trimmed.
        /// </summary>
        private void TitleBollinger(int id, ref string line, string language)
        {
            // The last two Bollinger toggles are left out of the count. The data-row writer
            // ignores toggles from index 4 on anyway.
            int len = _arrChartSetting[id].m_arrToggles.Count - 2;
            int tmp = 0;

            // 指標毎のパラメータの個数を合わせる
            for (int i = 0; i < len; i++)
            {
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    tmp++;
                }
            }

            if (tmp > 0)
            {
                line += "｜" + language;
                // Toggles 0 to 3 are read by fixed index, so this path needs at least four
                // Bollinger toggles once any counted toggle is set.
                if ((bool)_arrChartSetting[id].m_arrToggles[0])
                {
                    line += "｜";
                }
                if ((bool)_arrChartSetting[id].m_arrToggles[1])
                {
                    line += "・";
                }
                if ((bool)_arrChartSetting[id].m_arrToggles[2])
                {
                    line += "・";
                }
                if ((bool)_arrChartSetting[id].m_arrToggles[3])
                {
                    line += "・";
                }
                // The last appended character is removed. This runs only when tmp is above zero,
                // so the line always has the label to trim back from.
                line = line.Substring(0, line.Length - 1);
            }
        }

        /// <summary>
        /// Envelope title block. It counts set toggles over all but the last two, then appends the
        /// label and one marker for each of toggles 0 to 2 that is set, and trims one character.
        /// </summary>
        private void TitleEnvelop(int id, ref string line, string language)
        {
            // The last two envelope toggles are left out of the width count, in the same way as
            // for Bollinger.
            int len = _arrChartSetting[id].m_arrToggles.Count - 2;
            int tmp = 0;

            // 指標毎のパラメータの個数を合わせる
            for (int i = 0; i < len; i++)
            {
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    tmp++;
                }
            }

            if (tmp > 0)
            {
                line += "｜" + language;
                if ((bool)_arrChartSetting[id].m_arrToggles[0])
                {
                    line += "｜";
                }
                if ((bool)_arrChartSetting[id].m_arrToggles[1])
                {
                    line += "｜・";
                }
                if ((bool)_arrChartSetting[id].m_arrToggles[2])
                {
                    line += "｜・";
                }
                // The trim removes the final character of the last marker appended, or of the
                // label itself when none of toggles 0 to 2 is set.
                line = line.Substring(0, line.Length - 1);
            }
        }

        /// <summary>
        /// GMMA title block. It uses fixed slot 33 and counts every toggle, so each GMMA line with
        /// its toggle on contributes one cell.
        /// </summary>
        private void TitleGMMA(ref string line, string language)
        {
            // Slot 33 is hard-coded and the id argument used by the other title helpers is absent.
            // TitleStandardChart and the data rows read the same slot.
            int len = _arrChartSetting[33].m_arrToggles.Count;
            int tmp = 0;

            // 指標毎のパラメータの個数を合わせる
            for (int i = 0; i < len; i++)
            {
                if ((bool)_arrChartSetting[33].m_arrToggles[i])
                {
                    tmp++;
                }
            }

            if (tmp > 0)
            {
                line += "ΔΣ" + language;
                // パラメータの個数分、','を挿入する
                for (int i = 0; i < (tmp - 1); i++)
                {
                    line += "ΔΣ";
                }
            }
        }

        /// <summary>
        /// Appends the title blocks for one technical pane. The flag at index i selects an
        /// indicator by position; dis is the pane's offset added to each indicator's base slot.
        /// Pane 1 passes 0, so stochastics reads slot 8; pane 2 passes 11, so it reads slot 19, the
        /// same value contentTechChart derives for chartMode 1.
        /// </summary>
        private void TitleTechChart(bool[] showTechArr, ref string line, int dis)
        {
            // Flags are visited in index order, and ParamTechChart and contentTechChart visit them
            // in the same order, so each pane's columns stay aligned across the three row types.
            for (int i = 0; i < showTechArr.Length; i++)
            {
                // テクニカルチャート表示フラグ
                if (showTechArr[i])
                {
                    // Only flags 0 to 11 have cases. A flag array longer than twelve adds nothing
                    // for the extra entries.
                    switch (i)
                    {
                        case 0 /*STOCHASTICS*/:
                            {
                                // %K, %D, Slow%Dを出力
                                Title(8 + dis, ref line,
                                           _sStochastics);
                            }
                            break;
                        case 1 /*RSI*/:
                            {
                                // 短期、中期、長期を出力
                                Title(9 + dis, ref line, _sRSI);
                            }
                            break;
                        case 2 /*ROD*/:
                            {
                                // 短期、中期、長期を出力
                                Title(10 + dis, ref line, _sRateOfDeviation);
                            }
                            break;
                        case 3 /*PCI*/:
                            {
                                Title(11 + dis, ref line,
                                           _sPsychologicalLine);
                            }
                            break;
                        case 4 /*DMI*/:
                            {
                                // +DI, -DI, ADX, ADXを出力
                                Title(12 + dis, ref line, _sDMI);
                            }
                            break;
                        case 5 /*RCI*/:
                            {
                                // 短期、中期、長期を出力
                                Title(13 + dis, ref line, _sRCIRankCorrelationIndex);
                            }
                            break;
                        case 6 /*ROC*/:
                            {
                                // 短期、中期、長期を出力
                                Title(14 + dis, ref line, _sROCRateOfChange);
                            }
                            break;
                        case 7 /*MACD*/:
                            {
                                Title(15 + dis, ref line, _sMACD);
                            }
                            break;
                        case 8:
                            {
                                // 短期、中期、長期を出力
                                Title(16 + dis, ref line, _sWilliams);
                            }
                            break;
                        case 9 /*UOSCILATOR*/:
                            {
                                // uosc1, uosc2, uosc3を出力(パラメータは３つ固定なので、チェックがついていたら、チェックなしと同じ)
                                if ((bool)_arrChartSetting[17 + dis].m_arrToggles[0])
                                {
                                    // Only toggle 0 of the Ultimate Oscillator slot is tested, and
                                    // it yields a single title cell. The parameter row, however,
                                    // writes three period cells under it.
                                    line += "," + _sUltimateOscillator;
                                }
                            }
                            break;
                        case 10 /*RVI*/:
                            {
                                // RVI settings are not found through dis plus a base slot. Pane 1
                                // reads slot 31 and every other pane reads slot 32 for its title
                                // width.
                                Title(31 + (0 == dis ? 0 : 1), ref line, _sRVI);
                            }
                            break;
                        case 11 /*HEIKINASHI*/:
                            {
                                // Heikin-Ashi needs no slot, so dis plays no part here.
                                TitleHeikin(ref line, _sHeikinAshi);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the title blocks for the ten standard overlays in flag order. The parameter-row
        /// switch in SaveCsv and the data-row switch both use the same order, which keeps the
        /// overlay columns in step.
        /// </summary>
        private void TitleStandardChart(bool[] showTechArr, ref string line)
        {
            // The index into the flag array is the overlay identity: 0 SMA, 1 EMA, 2 Ichimoku, 3
            // Bollinger, 4 Parabolic, 5 Envelope, 6 GMMA, 7 span model, 8 Super Bollinger, 9 HL
            // band.
            for (int i = 0; i < showTechArr.Length; i++)
            {
                // テクニカルチャート表示フラグ
                if (showTechArr[i])
                {
                    switch (i)
                    {
                        case 0 /*SMA*/:
                            {
                                // SMA counts all its toggles in Title, because no rule there
                                // matches the SMA label, so the block is as wide as the number of
                                // SMA lines enabled.
                                Title(2, ref line, _sSimpleMovingAverage);
                            }
                            break;
                        case 1 /*EMA*/:
                            {
                                Title(3, ref line,
                                           _sExponentiallySmoothedMovingAverage);
                            }
                            break;
                        case 2 /*ICHIMOKU*/:
                            {
                                // Title drops the trailing Ichimoku toggle, so the width equals
                                // the enabled lines among the first Count minus 1 toggles.
                                Title(4, ref line, _sIchimokuKinkohyo);
                            }
                            break;
                        case 3 /*BOLLINGER*/:
                            {
                                // Bollinger has its own title helper, because its width is built
                                // from per-toggle markers instead of plain commas.
                                TitleBollinger(5, ref line, _sBollingerBands);
                            }
                            break;
                        case 4 /*PARABOLIC*/:
                            {
                                Title(6, ref line, _sParabolic);
                            }
                            break;
                        case 5 /*ENVELOPE*/:
                            {
                                // Envelope also uses marker-based titles through TitleEnvelop
                                // instead of Title.
                                TitleEnvelop(7, ref line, _sEnvelope);
                            }
                            break;
                        case 6 /*GMMA*/:
                            {
                                // GMMA has no id argument because its slot is fixed inside
                                // TitleGMMA.
                                TitleGMMA(ref line, _sGMMA);
                            }
                            break;
                        case 7 /*SPANMODEL*/:
                            {
                                // The span model reads slot 106, outside the technical pane
                                // ranges.
                                TitleSpanModel(106, ref line, _sSpanModel);
                            }
                            break;
                        case 8 /*SUPERBOLLINGER*/:
                            {
                                // Super Bollinger's width comes from its toggle count minus six,
                                // as adjusted inside Title.
                                Title(107, ref line, _sSuperBollinger);
                            }
                            break;
                        case 9 /*HLBAND*/:
                            {
                                // The HL band counts all its toggles in Title, because no rule
                                // there matches its label.
                                Title(109, ref line, _sHLBand);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the SMA parameter cells and collects the shifts. Every toggle's shift is added to
        /// shift in toggle order, whether or not the line is on, while maxShift rises only for
        /// enabled lines. SaveCsv later looks up arrShift by toggle index to offset each SMA value
        /// column, and uses iMaxShift when padding. This call must therefore run before the data
        /// rows, and the list must start empty.
        /// </summary>
        private void ParamShortMidLongSMA(int id, ref string line, ref int maxShift, ref ArrayList shift)
        {
            for (int i = 0; i < _arrChartSetting[id].m_arrToggles.Count; i++)
            {
                // Each SMA line's period sits at m_arrParams[i] and its shift eight entries later,
                // at m_arrParams[i + 8]. int.Parse uses the current culture and throws
                // FormatException on non-numeric text. That exception is not caught by SaveCsv,
                // which handles only IOException.
                string strShift = _arrChartSetting[id].m_arrParams[i + 8].ToString();
                int shiftCnt = int.Parse(strShift);
                // Added before the toggle test, so list index i always belongs to toggle i even
                // when some lines are off.
                shift.Add(shiftCnt);     // 移動平均線のシフト値の取得

                // 移動平均線表示フラグ
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    // 移動平均日数
                    _param = _arrChartSetting[id].m_arrParams[i].ToString();

                    if (shiftCnt > maxShift)
                    {
                        maxShift = shiftCnt;
                    }

                    // The test compares text, so a shift is printed only when its text differs
                    // from the single character zero.
                    const string SHIFT_VALUE_ZERO = "0";
                    // The cases differ only in the prefix: short, mid and long for 0 to 2, then
                    // the term labels A to E for 3 to 7. Each entry begins and ends with a comma.
                    switch (i)
                    {
                        case 0 /*SHORT*/:
                            {
                                // Example: period 25 with shift 5 on the short line appends
                                // ",<short>25日(5),". With shift 0 it appends ",<short>25日,".
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sShortTerm + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sShortTerm + _param + "日,";
                                }
                            }
                            break;
                        case 1 /*MIDDLE*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sMidterm + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sMidterm + _param + "日,";
                                }
                            }
                            break;
                        case 2 /*LONG*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sLongTerm + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sLongTerm + _param + "日,";
                                }
                            }
                            break;
                        case 3 /*TERM_A*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sTermA + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sTermA + _param + "日,";
                                }
                            }
                            break;
                        case 4 /*TERM_B*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sTermB + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sTermB + _param + "日,";
                                }
                            }
                            break;
                        case 5 /*TERM_C*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sTermC + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sTermC + _param + "日,";
                                }
                            }
                            break;
                        case 6 /*TERM_D*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sTermD + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sTermD + _param + "日,";
                                }
                            }
                            break;
                        case 7 /*TERM_E*/:
                            {
                                if (strShift != SHIFT_VALUE_ZERO)
                                {
                                    line += "," + _sTermE + _param +
                                           "日(" + strShift + "),";
                                }
                                else
                                {
                                    line += "," + _sTermE + _param + "日,";
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes parameter cells for EMA and for the oscillators with short, mid and long periods.
        /// Each enabled line adds its label and period in parentheses, followed by four empty
        /// cells. Example: short period 14 appends ",(&lt;short&gt;14日),,,,".
        /// </summary>
        private void ParamShortMidLong(int id, ref string line)
        {
            // The loop is capped at three, so extra toggles on an indicator never reach the
            // switch. A list with fewer toggles uses its own count: two toggles read indexes 0 and
            // 1 only.
            int tmp = _arrChartSetting[id].m_arrToggles.Count >= 3 ? 3 : _arrChartSetting[id].m_arrToggles.Count;
            for (int i = 0; i < tmp; i++)
            {
                // 移動平均線表示フラグ
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    // 移動平均日数
                    _param = _arrChartSetting[id].m_arrParams[i].ToString();

                    // Only indexes 0 to 2 are possible after the cap, so every enabled toggle hits
                    // a case and writes a cell.
                    switch (i)
                    {
                        case 0 /*SHORT*/:
                            {
                                line += ",(" + _sShortTerm + "" + _param +
                                       "日),,,,";
                            }
                            break;
                        case 1 /*MIDDLE*/:
                            {
                                line += ",(" + _sMidterm + "" + _param +
                                       "日),,,,";
                            }
                            break;
                        case 2 /*LONG*/:
                            {
                                line += ",(" + _sLongTerm + "" + _param +
                                       "日),,,,";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the HL band parameter cells. The high band prints m_arrParams[0] and the low band
        /// prints m_arrParams[1], so both bands share the first two parameters. The inter band
        /// prints only its label.
        /// </summary>
        private void ParamHighLowInter(int id, ref string line)
        {
            // All HL band toggles are visited; indexes above 2 match no case and add nothing.
            for (int i = 0; i < _arrChartSetting[id].m_arrToggles.Count; i++)
            {
                // 移動平均線表示フラグ
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    switch (i)
                    {
                        case 0 /*HBAND*/:
                            {
                                // Each entry starts with two commas, leaving an empty cell before
                                // the label.
                                line += ",," + _sHLBand_HBand + "(移動平均線" + _arrChartSetting[id].m_arrParams[i].ToString() + "日),,";
                            }
                            break;
                        case 1 /*INTERBAND*/:
                            {
                                line += ",," + _sHLBand_InterBand;
                            }
                            break;
                        case 2 /*LBAND*/:
                            {
                                // The low band reads parameter 1 by fixed index, not the loop
                                // index 2.
                                line += ",," + _sHLBand_LBand + "(移動平均線" + _arrChartSetting[id].m_arrParams[1].ToString() + "日),,";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the RVI and signal period cells for the given slot. Toggle 0 uses m_arrParams[0]
        /// and toggle 1 uses m_arrParams[1]; higher toggles add nothing.
        /// </summary>
        private void ParamRviSignal(int id, ref string line)
        {
            for (int i = 0; i < _arrChartSetting[id].m_arrToggles.Count; i++)
            {
                if ((bool)_arrChartSetting[id].m_arrToggles[i])
                {
                    // The period is read before the switch, so a toggle above index 1 still reads
                    // its parameter, and throws if that parameter is missing, even though no cell
                    // is written.
                    _param = _arrChartSetting[id].m_arrParams[i].ToString();

                    switch (i)
                    {
                        case 0 /*RVI*/:
                            {
                                line += "," + _sRVI + "(" + _param +
                                       "日),,,,";
                            }
                            break;
                        case 1 /*SIGNAL*/:
                            {
                                line += "," + _sSignal + "(" + _param +
                                       "日),,,,";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the parameter row for one technical pane, using the same offset dis and flag
        /// order as TitleTechChart. Stochastics, psychological line, DMI, MACD and Ultimate
        /// Oscillator are written inline. RSI, deviation rate, RCI, ROC and Williams go through
        /// ParamShortMidLong, RVI through ParamRviSignal, and Heikin-Ashi writes fixed labels.
        /// </summary>
        private void ParamTechChart(bool[] showTechArr, ref string line, int dis)
        {
            // The pane's twelve flags are walked in index order, so the parameter cells come out
            // in the same sequence as the title blocks above them.
            for (int i = 0; i < showTechArr.Length; i++)
            {
                // テクニカルチャート表示フラグ
                if (showTechArr[i])
                {
                    switch (i)
                    {
                        case 0 /*STOCHASTICS*/:
                            // Only the first three stochastics toggles are tested. The enum values
                            // pick the %K, %D and Slow %D label for each, and each cell shows the
                            // matching period from m_arrParams[j].
                            for (int j = 0; j < 3; j++)
                            {
                                if ((bool)_arrChartSetting[8 + dis].m_arrToggles[j])
                                {
                                    _param = _arrChartSetting[8 + dis].m_arrParams[j].ToString();
                                    switch (j)
                                    {
                                        case (int)StochasticsParamEnum.K:
                                            line += ",%K(" + _param + "日),,,,";
                                            break;
                                        case (int)StochasticsParamEnum.D:
                                            line += ",%D(" + _param + "日),,,,";
                                            break;
                                        case (int)StochasticsParamEnum.SlowD:
                                            line += ",Slow%D(" + _param + "日),,,,";
                                            break;
                                    }
                                }
                            }
                            break;
                        case 1 /*RSI*/:
                            ParamShortMidLong(9 + dis, ref line);
                            break;
                        case 2 /*ROD*/:
                            ParamShortMidLong(10 + dis, ref line);
                            break;
                        case 3 /*PCI*/:
                            // The psychological line follows the same three-toggle pattern, with
                            // each label drawn from PCIParamEnum.
                            for (int j = 0; j < 3; j++)
                            {
                                if ((bool)_arrChartSetting[11 + dis].m_arrToggles[j])
                                {
                                    _param = _arrChartSetting[11 + dis].m_arrParams[j].ToString();

                                    switch (j)
                                    {
                                        case (int)PCIParamEnum.Point:
                                            line += ",計算対象わく幅(" + _param + "日),,,,";
                                            break;
                                        case (int)PCIParamEnum.PercentPoint:
                                            line += ",％Pわく幅(" + _param + "日),,,,";
                                            break;
                                        case (int)PCIParamEnum.SlowDPoint:
                                            line += ",Slow%Pわく幅(" + _param + "日),,,,";
                                            break;
                                    }
                                }
                            }
                            break;
                        case 4 /*DMI*/:
                            // DMI visits every toggle. Indexes 0 to 3 write +DI, -DI, ADX and
                            // ADXR, and any higher index writes nothing.
                            for (int j = 0; j < _arrChartSetting[12 + dis].m_arrToggles.Count; j++)
                            {
                                if ((bool)_arrChartSetting[12 + dis].m_arrToggles[j])
                                {
                                    // DMI parameters are offset by one: toggle j shows
                                    // m_arrParams[j + 1], so +DI prints parameter 1 and ADXR
                                    // prints parameter 4. Parameter 0 is never shown here.
                                    _param = _arrChartSetting[12 + dis].m_arrParams[j + 1].ToString();

                                    switch (j)
                                    {
                                        case 0:
                                            line += ",+DI(" + _param + "日),,,,";
                                            break;
                                        case 1:
                                            line += ",-DI(" + _param + "日),,,,";
                                            break;
                                        case 2:
                                            line += ",ADX(" + _param + "日),,,,";
                                            break;
                                        case 3:
                                            line += ",ADXR(" + _param + "日),,,,";
                                            break;
                                    }
                                }
                            }
                            break;
                        case 5 /*RCI*/:
                            ParamShortMidLong(13 + dis, ref line);
                            break;
                        case 6 /*ROC*/:
                            ParamShortMidLong(14 + dis, ref line);
                            break;
                        case 7 /*MACD*/:
                            // MACD visits every toggle, but only indexes 0 to 2 have cases.
                            for (int j = 0; j < _arrChartSetting[15 + dis].m_arrToggles.Count; j++)
                            {
                                if ((bool)_arrChartSetting[15 + dis].m_arrToggles[j])
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            // Toggle 0 prints both periods in one label. Example:
                                            // parameters 12 and 26 append ",<MACD>(12,26),,,,".
                                            var shortTerm = _arrChartSetting[15 + dis].m_arrParams[0].ToString();
                                            var longTerm = _arrChartSetting[15 + dis].m_arrParams[1].ToString();
                                            line += "," + _sMACD + "(" + shortTerm + "," + longTerm + "),,,,";
                                            break;
                                        case 1:
                                            var signalCountParam =
                                                _arrChartSetting[15 + dis].m_arrParams[2].ToString();
                                            // Toggle 1 prints the signal period from parameter 2.
                                            // Example: 9 appends ",<signal>(9日),,,,".
                                            line += "," + _sSmoothSignal + "(" + signalCountParam + "日),,,,";
                                            break;
                                        case 2:
                                            // Toggle 2 appends only its label, with no trailing
                                            // empty cells.
                                            line += "," + _sDivergence;
                                            break;
                                    }
                                }
                            }
                            break;
                        case 8 /*WILLIAMS*/:
                            ParamShortMidLong(16 + dis, ref line);
                            break;
                        case 9 /*UOSCILATOR*/:
                            // uosc1, uosc2, uosc3を出力(パラメータは３つ固定なので、チェックがついていたら、チェックなしと同じ)
                            if ((bool)_arrChartSetting[17 + dis].m_arrToggles[0])
                            {
                                // When toggle 0 is set, all three periods come from parameters 0
                                // to 2. The ArrayList entries are turned into text by string
                                // concatenation. Example: 7, 14 and 28 produce the label with
                                // "(7日)", then "(14日)", then "(28日)" in separate cells, followed
                                // by four commas.
                                line += ",ウルトラマキシ(";
                                line += _arrChartSetting[17 + dis].m_arrParams[0];
                                line += "日),(";
                                line += _arrChartSetting[17 + dis].m_arrParams[1];
                                line += "日),(";
                                line += _arrChartSetting[17 + dis].m_arrParams[2];
                                line += "日),,,,";
                            }
                            break;
                        case 10:
                            // The RVI slot is chosen the same way as in TitleTechChart: 31 for
                            // pane 1 and 32 for every other pane.
                            ParamRviSignal(31 + (0 == dis ? 0 : 1), ref line);
                            break;
                        case 11 /*HEIKINASHI*/:
                            // Heikin-Ashi writes the five price labels as its parameter block,
                            // with no settings slot involved.
                            line += _date + "," + _sOpen + "," + _sHight + "," +
                                    _sLow + "," + _sClosed;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one pane's values for data row i. chartMode 0 to 7 picks the pane and sets dis
        /// to the same offset SaveCsv passes to the title and parameter builders, so the toggles
        /// read here are the ones that sized the header. Each enabled line adds one cell: a comma
        /// plus the value formatted with formatHeikinValue, or a bare comma when the entry is null
        /// or NaN. A missing value thus still keeps its column.
        /// </summary>
        private void contentTechChart(int chartMode, bool[] showTechArr, cChartCalc[] techChartCalcArr, ref string line,
            int i, string formatHeikinValue)
        {
            // dis starts at 8, and each case subtracts that from the pane's stochastics slot.
            // Example: chartMode 2 gives 34 minus 8, which is 26, so RSI reads slot 9 plus 26,
            // which is 35. A chartMode outside 0 to 7 leaves dis at 8.
            int dis = 8;
            switch (chartMode)
            {
                case 0:
                    dis = 8 - dis;
                    break;
                case 1:
                    dis = 19 - dis;
                    break;
                case 2:
                    dis = 34 - dis;
                    break;
                case 3:
                    dis = 46 - dis;
                    break;
                case 4:
                    dis = 58 - dis;
                    break;
                case 5:
                    dis = 70 - dis;
                    break;
                case 6:
                    dis = 82 - dis;
                    break;
                case 7:
                    dis = 94 - dis;
                    break;
            }
            // The same flag order as TitleTechChart and ParamTechChart, so this pane's cells fall
            // under its headers.
            for (int j = 0; j < showTechArr.Length; j++)
            {
                // テクニカルチャート表示フラグ
                if (showTechArr[j])
                {
                    // Calculator j must hold the data type cast in case j, because the flag index
                    // and the calculator index are the same. A different type throws
                    // InvalidCastException.
                    cChartCalc cal = techChartCalcArr[j];

                    switch (j)
                    {
                        case 0 /*STOCHASTICS*/:
                            {
                                // Row i is read directly. SaveCsv's alignment step inserts leading
                                // nulls into shown calculators so that index i refers to the same
                                // period as price row i. An index past the end throws
                                // ArgumentOutOfRangeException.
                                StochasticsData stoData = (StochasticsData)cal.m_arrChartCalcData[i];
                                for (int index = 0;
                                    index < 3;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[8 + dis].m_arrToggles[index])
                                    {
                                        // A bare comma is the default, so a null entry or NaN
                                        // value still produces an empty cell.
                                        string strValue = ",";

                                        switch (index)
                                        {
                                            case (int)StochasticsParamEnum.K:
                                                // The null test comes first, which keeps m_arrValue
                                                // from being read on padding entries.
                                                if (null != stoData &&
                                                    !Double.IsNaN(stoData.m_arrValue[StochasticsData.KValueIndex]))
                                                    // %K
                                                {
                                                    strValue = "," +
                                                               String.Format(formatHeikinValue,
                                                                                  stoData.m_arrValue[
                                                                                      StochasticsData.KValueIndex]);
                                                }
                                                break;
                                            case (int)StochasticsParamEnum.D:
                                                if (null != stoData &&
                                                    !Double.IsNaN(stoData.m_arrValue[StochasticsData.DValueIndex]))
                                                    // %D
                                                {
                                                    strValue = "," +
                                                               String.Format(formatHeikinValue,
                                                                                  stoData.m_arrValue[
                                                                                      StochasticsData.DValueIndex]);
                                                }
                                                break;
                                            case (int)StochasticsParamEnum.SlowD:
                                                if (null != stoData &&
                                                    !Double.IsNaN(stoData.m_arrValue[StochasticsData.SlowDValueIndex]))
                                                    // Slow %D
                                                {
                                                    strValue = "," +
                                                               String.Format(formatHeikinValue,
                                                                                  stoData.m_arrValue[
                                                                                      StochasticsData.SlowDValueIndex]);
                                                }
                                                break;
                                        }
                                        // Exactly one cell is appended per enabled toggle,
                                        // whichever branch ran.
                                        line += strValue;
                                    }
                                }
                            }
                            break;
                        case 1 /*RSI*/:
                            {
                                // RSI has the same three-toggle shape as stochastics, with short,
                                // mid and long values taken at the RSIData index constants.
                                RSIData rsiData = (RSIData)cal.m_arrChartCalcData[i];
                                for (int index = 0;
                                    index < 3;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[9 + dis].m_arrToggles[index])
                                    {
                                        // Starts as a bare comma so that missing RSI values keep
                                        // their column.
                                        string strValue = ",";

                                        switch (index)
                                        {
                                            case (int)RSIParamEnum.Short:
                                                if (null != rsiData && !Double.IsNaN(rsiData.m_arrValue[RSIData.ShortValueIndex]))
                                                    // RSI（短期)
                                                {
                                                    strValue = "," +
                                                               String.Format(
                                                                             formatHeikinValue,
                                                                                  rsiData.m_arrValue[
                                                                                      RSIData.ShortValueIndex]);
                                                }

                                                break;
                                            case (int)RSIParamEnum.Mid:

                                                if (null != rsiData && !Double.IsNaN(rsiData.m_arrValue[RSIData.MidValueIndex]))
                                                    // RSI（中期）
                                                {
                                                    strValue = "," +
                                                               String.Format(
                                                                             formatHeikinValue,
                                                                                  rsiData.m_arrValue[
                                                                                      RSIData.MidValueIndex]);
                                                }
                                                break;
                                            case (int)RSIParamEnum.Long:
                                                if (null != rsiData && !Double.IsNaN(rsiData.m_arrValue[RSIData.LongValueIndex]))
                                                    // RSI（長期）
                                                {
                                                    strValue = "," +
                                                               String.Format(
                                                                             formatHeikinValue,
                                                                                  rsiData.m_arrValue[
                                                                                      RSIData.LongValueIndex]);
                                                }
                                                break;
                                        }
                                        line += strValue;
                                    }
                                }
                            }
                            break;
                        case 2:
                            {
                                // The deviation rate is cast from the row entry and read at short,
                                // mid and long indexes.
                                RODData rodData = (RODData)cal.m_arrChartCalcData[i];

                                // Every deviation-rate toggle is visited. An enabled toggle above
                                // index 2 matches no case but still appends a bare comma.
                                for (int index = 0; index < _arrChartSetting[10 + dis].m_arrToggles.Count; index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[10 + dis].m_arrToggles[index])
                                    {
                                        string strROD = ",";

                                        switch (index)
                                        {
                                            case 0: // 短期
                                                if (null != rodData && !Double.IsNaN(rodData.m_arrValue[RODData.ShortValueIndex]))
                                                    // 乖離率（短期）
                                                {
                                                    strROD = "," + String.Format(
                                                        formatHeikinValue,
                                                        rodData.m_arrValue[
                                                            RODData.ShortValueIndex]);
                                                }

                                                break;

                                            case 1: // 中期
                                                if (null != rodData && !Double.IsNaN(rodData.m_arrValue[RODData.MidValueIndex]))
                                                    // 乖離率（中期）
                                                {
                                                    strROD = "," + String.Format(
                                                        formatHeikinValue,
                                                        rodData.m_arrValue[
                                                            RODData.MidValueIndex]);
                                                }
                                                break;

                                            case 2: // 長期
                                                if (null != rodData && !Double.IsNaN(rodData.m_arrValue[RODData.LongValueIndex]))
                                                    // 乖離率（長期）
                                                {
                                                    strROD = "," + String.Format(
                                                        formatHeikinValue,
                                                        rodData.m_arrValue[
                                                            RODData.LongValueIndex]);
                                                }
                                                break;
                                        }
                                        // Appended for every enabled toggle, so the cell count
                                        // here equals the number of set toggles.
                                        line += strROD;
                                    }
                                }
                            }

                            break;
                        case 3 /*PSYCHOLOGYLINE*/:
                            {
                                // Psychological-line values sit at three separate PCIData indexes,
                                // picked by PCIParamEnum.
                                PCIData pciData = (PCIData)cal.m_arrChartCalcData[i];

                                for (int index = 0;
                                    index < 3;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[11 + dis].m_arrToggles[index])
                                    {
                                        // Defaults to an empty cell for null or NaN entries.
                                        string strPCI = ",";

                                        switch (index)
                                        {
                                            case (int)PCIParamEnum.Point: // 計算対象わく幅
                                                if (null != pciData && !double.IsNaN(pciData.m_arrValue[PCIData.PointsIndex]))
                                                {
                                                    strPCI = "," + String.Format(
                                                        formatHeikinValue,
                                                        pciData.m_arrValue[
                                                            PCIData.PointsIndex]);
                                                }
                                                break;

                                            case (int)PCIParamEnum.PercentPoint: // %Pわく幅
                                                if (null != pciData && !double.IsNaN(pciData.m_arrValue[PCIData.PercentPointsIndex]))
                                                {
                                                    strPCI = "," + String.Format(
                                                        formatHeikinValue,
                                                        pciData.m_arrValue[
                                                            PCIData.PercentPointsIndex]);
                                                }
                                                break;

                                            case (int)PCIParamEnum.SlowDPoint: // SlowD%Pわく幅
                                                if (null != pciData && !double.IsNaN(pciData.m_arrValue[PCIData.SlowPercentPointsIndex]))
                                                {
                                                    strPCI = "," + String.Format(
                                                        formatHeikinValue,
                                                        pciData.m_arrValue[
                                                            PCIData.SlowPercentPointsIndex]);
                                                }
                                                break;
                                        }
                                        line += strPCI;
                                    }
                                }
                            }
                            break;
                        case 4 /*DMI*/:
                            {
                                // DMI writes up to four values, chosen by the DMIParamEnum
                                // positions of the toggles.
                                DMIData dmiData = (DMIData)cal.m_arrChartCalcData[i];
                                // Every DMI toggle is visited, and any enabled index without a
                                // case adds an empty cell.
                                for (int index = 0;
                                    index < _arrChartSetting[12 + dis].m_arrToggles.Count;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[12 + dis].m_arrToggles[index])
                                    {
                                        string strDMI = ",";
                                        switch (index)
                                        {
                                            case (int)DMIParamEnum.PDI: // ＋ＤＩ
                                                if (null != dmiData && !Double.IsNaN(dmiData.m_arrValue[DMIData.PdiValue]))
                                                {
                                                    strDMI = "," + String.Format(
                                                        formatHeikinValue,
                                                        dmiData.m_arrValue[
                                                            DMIData.PdiValue]);
                                                }
                                                break;
                                            case (int)DMIParamEnum.MDI: // －ＤＩ
                                                if (null != dmiData && !Double.IsNaN(dmiData.m_arrValue[DMIData.MdiValue]))
                                                {
                                                    strDMI = "," + String.Format(
                                                        formatHeikinValue,
                                                        dmiData.m_arrValue[
                                                            DMIData.MdiValue]);
                                                }
                                                break;
                                            case (int)DMIParamEnum.ADX: // ＡＤＸ
                                                if (null != dmiData && !Double.IsNaN(dmiData.m_arrValue[DMIData.AdxValue]))
                                                {
                                                    strDMI = "," + String.Format(
                                                        formatHeikinValue,
                                                        dmiData.m_arrValue[
                                                            DMIData.AdxValue]);
                                                }
                                                break;
                                            case (int)DMIParamEnum.ADXR: // ＡＤＸＲ
                                                if (null != dmiData && !Double.IsNaN(dmiData.m_arrValue[DMIData.AdxrValue]))
                                                {
                                                    strDMI = "," + String.Format(
                                                        formatHeikinValue,
                                                        dmiData.m_arrValue[
                                                            DMIData.AdxrValue]);
                                                }
                                                break;
                                        }
                                        line += strDMI;
                                    }
                                }
                            }
                            break;
                        case 5 /*RCI*/:
                            {
                                // RCI is the only indicator wrapped in a handler. A bad cast or an
                                // out-of-range row is printed to the console with the row index,
                                // and the row goes on. Any RCI cells appended before the failure
                                // stay in the line, so the row can be shorter than the header.
                                try
                                {
                                    RCIData rciData = (RCIData)cal.m_arrChartCalcData[i];
                                    for (int index = 0;
                                        index < 3;
                                        index++)
                                    {
                                        // 表示フェラグ
                                        if ((bool)_arrChartSetting[13 + dis].m_arrToggles[index])
                                        {
                                            string strRCI = ",";
                                            switch (index)
                                            {
                                                case (int)RCIParamEnum.Short: // RCI（短期)
                                                    if (null != rciData && !Double.IsNaN(rciData.m_arrValue[RCIData.ShortValueIndex]))
                                                    {
                                                        strRCI = "," + String.Format(
                                                            formatHeikinValue,
                                                            rciData.m_arrValue[
                                                                RCIData.ShortValueIndex]);
                                                    }
                                                    break;
                                                case (int)RCIParamEnum.Mid: // RCI（中期）
                                                    if (null != rciData && !Double.IsNaN(rciData.m_arrValue[RCIData.MidValueIndex]))
                                                    {
                                                        strRCI = "," + String.Format(
                                                            formatHeikinValue,
                                                            rciData.m_arrValue[
                                                                RCIData.MidValueIndex]);
                                                    }
                                                    break;
                                                case (int)RCIParamEnum.Long: // RCI（長期）
                                                    if (null != rciData && !Double.IsNaN(rciData.m_arrValue[RCIData.LongValueIndex]))
                                                    {
                                                        strRCI = "," + String.Format(
                                                            formatHeikinValue,
                                                            rciData.m_arrValue[
                                                                RCIData.LongValueIndex]);
                                                    }
                                                    break;
                                            }
                                            line += strRCI;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Console output is the only record of the failure. The rest
                                    // of the line is still written to the file.
                                    Console.WriteLine(e.ToString() + " i = " + i.ToString());
                                }
                            }
                            break;
                        case 6 /*ROC*/:
                            {
                                // ROC values are read at its ShortPointsIndex, MidPointsIndex and
                                // LongPointsIndex constants.
                                ROCData rocData = (ROCData)cal.m_arrChartCalcData[i];

                                // Every ROC toggle is visited; an enabled index above 2 adds an
                                // empty cell.
                                for (int index = 0;
                                    index < _arrChartSetting[14 + dis].m_arrToggles.Count;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[14 + dis].m_arrToggles[index])
                                    {
                                        string strVM = ",";

                                        switch (index)
                                        {
                                            case (int)ROCParamEnum.ShortTerm: // 短期
                                                if (null != rocData && !Double.IsNaN(rocData.m_arrValue[ROCData.ShortPointsIndex]))
                                                {
                                                    strVM = "," + String.Format(
                                                        formatHeikinValue,
                                                        rocData.m_arrValue[
                                                            ROCData.ShortPointsIndex]);
                                                }
                                                break;

                                            case (int)ROCParamEnum.MidTerm: // 中期
                                                if (null != rocData && !Double.IsNaN(rocData.m_arrValue[ROCData.MidPointsIndex]))
                                                {
                                                    strVM = "," + String.Format(
                                                        formatHeikinValue,
                                                        rocData.m_arrValue[
                                                            ROCData.MidPointsIndex]);
                                                }
                                                break;

                                            case (int)ROCParamEnum.LongTerm: // 長期
                                                if (null != rocData && !Double.IsNaN(rocData.m_arrValue[ROCData.LongPointsIndex]))
                                                {
                                                    strVM = "," + String.Format(
                                                        formatHeikinValue,
                                                        rocData.m_arrValue[
                                                            ROCData.LongPointsIndex]);
                                                }
                                                break;
                                        }
                                        line += strVM;
                                    }
                                }
                            }
                            break;
                        case 7 /*MACD*/:
                            {
                                // MACD cells follow the header order: MACD line, signal, then the
                                // value at SeparationValue.
                                MACDData macdData = (MACDData)cal.m_arrChartCalcData[i];
                                // Every MACD toggle is visited, and enabled indexes above 2 add an
                                // empty cell.
                                for (int index = 0;
                                    index < _arrChartSetting[15 + dis].m_arrToggles.Count;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[15 + dis].m_arrToggles[index])
                                    {
                                        string strMacd = ",";
                                        switch (index)
                                        {
                                            case 0:
                                                if (null != macdData && !Double.IsNaN(macdData.m_arrValue[MACDData.MACDValue]))
                                                {
                                                    strMacd = "," + String.Format(
                                                        formatHeikinValue,
                                                        macdData.m_arrValue[
                                                            MACDData.MACDValue]);
                                                }
                                                break;
                                            case 1:
                                                if (null != macdData && !Double.IsNaN(macdData.m_arrValue[MACDData.SignalValue]))
                                                {
                                                    strMacd = "," + String.Format(
                                                        formatHeikinValue,
                                                        macdData.m_arrValue[
                                                            MACDData.SignalValue]);
                                                }
                                                break;
                                            case 2:
                                                if (null != macdData && !Double.IsNaN(macdData.m_arrValue[MACDData.SeparationValue]))
                                                {
                                                    strMacd = "," + String.Format(
                                                        formatHeikinValue,
                                                        macdData.m_arrValue[
                                                            MACDData.SeparationValue]);
                                                }
                                                break;
                                        }
                                        line += strMacd;
                                    }
                                }
                            }
                            break;
                        case 8 /*WILLIAMS*/:
                            {
                                // Williams %R writes short, mid and long values from the first
                                // three toggles.
                                WilliamsRData williamsData = (WilliamsRData)cal.m_arrChartCalcData[i];
                                for (int index = 0;
                                    index < 3;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[16 + dis].m_arrToggles[index])
                                    {
                                        // Defaults to an empty cell for null or NaN entries.
                                        var strWilliams = ",";
                                        switch (index)
                                        {
                                            case 0:
                                                if (null != williamsData && !Double.IsNaN(williamsData.m_arrValue[WilliamsRData.ShortValueIndex]))
                                                {
                                                    strWilliams = "," + String.Format(
                                                          formatHeikinValue,
                                                        williamsData.m_arrValue[
                                                            WilliamsRData.ShortValueIndex]);
                                                }
                                                break;
                                            case 1:
                                                if (null != williamsData && !Double.IsNaN(williamsData.m_arrValue[WilliamsRData.MidValueIndex]))
                                                {
                                                    strWilliams = "," + String.Format(
                                                          formatHeikinValue,
                                                        williamsData.m_arrValue[
                                                            WilliamsRData.MidValueIndex]);
                                                }
                                                break;
                                            case 2:
                                                if (null != williamsData && !Double.IsNaN(williamsData.m_arrValue[WilliamsRData.LongValueIndex]))
                                                {
                                                    strWilliams = "," + String.Format(
                                                          formatHeikinValue,
                                                        williamsData.m_arrValue[
                                                            WilliamsRData.LongValueIndex]);
                                                }
                                                break;
                                        }
                                        line += strWilliams;
                                    }
                                }
                            }
                            break;
                        case 9 /*UOSCILATOR*/:
                            {
                                // The Ultimate Oscillator row entry carries a single value, read
                                // at UosiValueIndex.
                                UltimateOscillatorData uosData =
                                    (UltimateOscillatorData)cal.m_arrChartCalcData[i];
                                // Each enabled toggle appends a cell holding that same single
                                // value.
                                for (int index = 0;
                                    index < _arrChartSetting[17 + dis].m_arrToggles.Count;
                                    index++)
                                {
                                    // 表示フェラグ
                                    if ((bool)_arrChartSetting[17 + dis].m_arrToggles[index])
                                    {
                                        // Defaults to an empty cell for null or NaN entries.
                                        var strUOS = ",";

                                        if (null != uosData && !Double.IsNaN(uosData.m_arrValue[UltimateOscillatorData.UosiValueIndex]))
                                        {
                                            strUOS = "," + String.Format(
                                                  formatHeikinValue,
                                                uosData.m_arrValue[
                                                    UltimateOscillatorData.UosiValueIndex]);
                                        }

                                        line += strUOS;
                                    }
                                }
                            }
                            break;
                        case 10 /*RVI*/:
                            // The row entry is cast once, before the chartMode switch, and every
                            // branch reads it.
                            RVIData rviData = (RVIData)cal.m_arrChartCalcData[i];
                            // RVI settings come from a fixed slot per chartMode, 31, 32, 45, 57,
                            // 69 and 81 for modes 0 to 5, instead of from dis. The branches differ
                            // only in that slot. Toggle 0 writes the RVI value and toggle 1 the
                            // signal value.
                            switch (chartMode)
                            {
                                // Mode 0 reads slot 31, the same slot TitleTechChart and
                                // ParamTechChart use for pane 1.
                                case 0:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[31].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[31].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                // Mode 1 reads slot 32, which the title and parameter builders
                                // also use for this pane.
                                case 1:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[32].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[32].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[45].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[45].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 3:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[57].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[57].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 4:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[69].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[69].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 5:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[81].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[81].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 6:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[93].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[93].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                                case 7:
                                    {
                                        for (int index = 0;
                                            index < _arrChartSetting[93].m_arrToggles.Count;
                                            index++)
                                        {
                                            // 表示フェラグ
                                            if ((bool)_arrChartSetting[93].m_arrToggles[index])
                                            {
                                                string strValue = ",";

                                                switch (index)
                                                {
                                                    case 0: // RVI
                                                        if (rviData != null &&
                                                            !double.IsNaN(rviData.m_arrValue[RVIData.PointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.PointsIndex]);
                                                        }
                                                        break;
                                                    case 1: // Signal
                                                        if (rviData != null &&
                                                            !double.IsNaN(
                                                                rviData.m_arrValue[RVIData.SignalPointsIndex]))
                                                        {
                                                            strValue = "," + string.Format(
                                                                                formatHeikinValue,
                                                                rviData.m_arrValue[
                                                                    RVIData.SignalPointsIndex]);
                                                        }
                                                        break;
                                                }
                                                line += strValue;
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                        case 11 /*HEIKINASHI*/:
                            {
                                // Heikin-Ashi always writes four cells, for open, high, low and
                                // close, each checked on its own so that a single NaN leaves only
                                // that cell empty.
                                cChartHeikinAshinCalcData haData =
                                    (cChartHeikinAshinCalcData)cal.m_arrChartCalcData[i];

                                // A null entry, such as padding, gives four bare commas.
                                if (null != haData && !Double.IsNaN(haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX]))
                                {
                                    line += "," + String.Format(formatHeikinValue,
                                                                     haData.m_arrValue[
                                                                             cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX]);
                                }
                                else
                                {
                                    line += ",";
                                }

                                if (null != haData && !Double.IsNaN(haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX]))
                                {
                                    line += "," + String.Format(formatHeikinValue,
                                                                     haData.m_arrValue[
                                                                             cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX]);
                                }
                                else
                                {
                                    line += ",";
                                }

                                if (null != haData && !Double.IsNaN(haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX]))
                                {
                                    line += "," + String.Format(formatHeikinValue,
                                                                     haData.m_arrValue[
                                                                             cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX]);
                                }
                                else
                                {
                                    line += ",";
                                }

                                if (null != haData && !Double.IsNaN(haData.m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]))
                                {
                                    line += "," + String.Format(formatHeikinValue,
                                                                     haData.m_arrValue[
                                                                             cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]);
                                }
                                else
                                {
                                    line += ",";
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one header cell holding the named resource from rm, looked up in the export
        /// culture.
        /// </summary>
        private void ComposeSuperBollingerString(ref string line, string resourceName, double param, ResourceManager rm)
        {
            line += "," + rm.GetString(resourceName, _culInfo);
        }

        /// <summary>
        /// Replaces value with a comma plus the formatted entry when that entry is a number. On
        /// NaN, value keeps whatever the caller set.
        /// </summary>
        private void ComposeSuperBollingerCellData(SuperBollingerData superBollingerData, int index, ref string value, string formatParser)
        {
            // NaN leaves the caller's default in place. SaveCsv sets that default to a quote
            // character, so each Super Bollinger line still yields one cell.
            if (!double.IsNaN(superBollingerData.m_arrValue[index]))
            {
                value = "," + string.Format(formatParser, (superBollingerData.m_arrValue[index]));
            }
            return;
        }

        /// <summary>
        /// Always overwrites value. A NaN entry gives the separator alone, and any other value
        /// gives the separator plus the formatted number.
        /// </summary>
        private void ComposeSpanModelCellData(SpanModelData spanModelData, int index, ref string value, string formatParser)
        {
            // The NaN branch returns early, so formatting is never attempted on a missing value.
            if (double.IsNaN(spanModelData.m_arrValue[index]))
            {
                value = ";";
                return;
            }

            value = ";" + string.Format(formatParser, (spanModelData.m_arrValue[index]));
        }

        /// <summary>
        /// Asks for a path and writes the chart as CSV in Shift_JIS: a title row, a parameter row,
        /// then one row per period. Cancel returns without creating a file. I/O errors are
        /// shown to the user in a message box.
        /// </summary>
        public void SaveCsv(Penguin.Forms.HRSFX032000 sylenex032000)
        {
            // 入力欄の小数点以下の桁数を取得する

            string strFormatHeikinValue = xutil.doCreateParserFormatDoubleToString(
                            sylenex032000._basicChartCalc.GetFixPointNum() + 1);

            // Two formats are in play. strFormatParser formats the four price cells.
            // strFormatHeikinValue, built with one decimal place more than the basic chart's fixed
            // point, formats every technical value, the spread block, and the sigma and percent
            // parameters in the header.
            string strFormatParser = sylenex032000.FormatParserBasicChartForCSV;

            // The filter text is a resource string, so its format must follow what SaveFileDialog
            // accepts, or setting Filter throws ArgumentException. OverwritePrompt asks the user
            // before an existing file is reused.
            SaveFileDialog objSaveFileDialog = new SaveFileDialog
            {
                DefaultExt = "csv",
                Filter = _rm.GetString("SFX_CSV_DIALOG", _culInfo),
                OverwritePrompt = true
            };

            // The dialog blocks until the user picks a file or dismisses it.
            DialogResult dr = objSaveFileDialog.ShowDialog();


            // ｼﾌﾄ数初期化
            int iMaxShift = 0;
            // arrShift is filled by ParamShortMidLongSMA while the parameter row is built, and is
            // read by the SMA data cells. It is fresh for each call, so shifts from an earlier
            // export cannot leak in.
            ArrayList arrShift = new ArrayList();

            // 保存しない場合は終了する。
            if (dr == DialogResult.Cancel)
            {
                // Only Cancel is checked. Any other result goes on to open the chosen file name.
                return;
            }

            // Only IOException is handled. Parse or cast errors from the row builders propagate to
            // the caller after the writer is disposed.
            try
            {
                // FileMode.Create truncates an existing file or creates a new one. The
                // StreamWriter below takes over the stream, so disposing the writer also closes
                // it.
                FileStream fs =
                    new FileStream(objSaveFileDialog.FileName, FileMode.Create,
                                   FileAccess.Write);

                // Encoding.GetEncoding with a name uses replacement fallback, so characters that
                // Shift_JIS cannot encode are written as replacement characters and no exception
                // is thrown.
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    #region タイトル

                    // タイトル
                    string chartWord = _symbolText + ",";

                    // 標準チャート
                    TitleStandardChart(sylenex032000._showStd, ref chartWord);
                    // The spread case is detected by the calculator's class name. Renaming that
                    // class would silently drop the spread label and the extra spread columns.
                    if (sylenex032000._basicChartCalc.GetType().Name == "SpreadChartCalc")
                    {
                        // For a spread chart, the spread label is placed between the standard
                        // overlay titles and the technical titles, with a trailing comma.
                        chartWord = chartWord + "," + _rm.GetString("SFX_CSV_TECHNICAL_SPREAD", _culInfo) + ",";
                    }
                    // テクニカルチャート
                    if (false == sylenex032000.IsHideAllTechChart)
                    {
                        // The pane offsets 0, 11, 26, 38, 50, 62, 74 and 86 must match the values
                        // contentTechChart derives from chartMode 0 to 7. Pane k then reads
                        // stochastics at slot 8 plus its offset.
                        TitleTechChart(sylenex032000._showTech1, ref chartWord, 0);
                        TitleTechChart(sylenex032000._showTech2, ref chartWord, 11);
                        TitleTechChart(sylenex032000._showTech3, ref chartWord, 26);
                        TitleTechChart(sylenex032000._showTech4, ref chartWord, 38);
                        TitleTechChart(sylenex032000._showTech5, ref chartWord, 50);
                        TitleTechChart(sylenex032000._showTech6, ref chartWord, 62);
                        TitleTechChart(sylenex032000._showTech7, ref chartWord, 74);
                        TitleTechChart(sylenex032000._showTech8, ref chartWord, 86);
                    }
                    // The title row is complete and is written first. The parameter row reuses
                    // chartWord from scratch.
                    sw.WriteLine(chartWord);

                    // 罫線
                    chartWord = _date + ",";
                    // The first five parameter cells name the price columns that open each data
                    // row.
                    chartWord += _sOpen + ",";
                    chartWord += _sHight + ",";
                    chartWord += _sLow + ",";
                    chartWord += _sClosed;

                    // パラメーター文字列取得
                    int tmp;
                    // Holds the parameter text for the Ichimoku and Envelope cells. The Envelope
                    // loop relies on it keeping its last value between toggles.
                    string param = "";

                    // A second resource set supplies the labels used only in this method's
                    // parameter row, looked up on demand in the export culture.
                    var rm = new ResourceManager(typeof(Penguin.Languages.SYLENEX032002));


                    // 標準チャート
                    for (int i = 0; i < sylenex032000._showStd.Length; i++)
                    {
                        // 標準チャート表示フラグ
                        if (sylenex032000._showStd[i])
                        {
                            // The case order matches TitleStandardChart and the data-row switch
                            // below.
                            switch (i)
                            {
                                case 0 /*SMA*/:
                                    // Fills arrShift and iMaxShift as a side effect. The data rows
                                    // and the padding step both depend on this having run.
                                    ParamShortMidLongSMA(2, ref chartWord, ref iMaxShift, ref arrShift);
                                    break;
                                case 1 /*EMA*/:
                                    // EMA uses the generic three-period writer, so EMA toggles
                                    // beyond index 2 get no parameter cell.
                                    ParamShortMidLong(3, ref chartWord);
                                    break;
                                case 2 /*ICHIMOKU*/:
                                    {
                                        // The last Ichimoku toggle is excluded here too, matching
                                        // Title and the data loop.
                                        tmp = (_arrChartSetting[4].m_arrToggles.Count - 1);

                                        for (int j = 0; j < tmp; j++)
                                        {
                                            if ((bool)_arrChartSetting[4].m_arrToggles[j])
                                            {
                                                // The parameter is converted with ToString on the
                                                // ArrayList entry, so it prints as the settings
                                                // object stores it.
                                                param = _arrChartSetting[4].m_arrParams[j].ToString();
                                                switch (j)
                                                {
                                                    // 基準線
                                                    case (int)IchimokuParamEnum.StandardLine:
                                                        // Example: a standard-line period of 26 appends
                                                        // ",<standard>(26日),". Each Ichimoku entry ends with
                                                        // a comma, so every line takes two cells.
                                                        chartWord = chartWord + "," + _sStandardLine + "(" + param +
                                                               "日),";
                                                        break;
                                                    // 転換線
                                                    case (int)IchimokuParamEnum.DeflectorLine:
                                                        chartWord = chartWord + "," + _sDeflectorLine + "(" + param +
                                                               "日),";
                                                        break;
                                                    // 先行スパン
                                                    case (int)IchimokuParamEnum.PriorSpan:
                                                        // The two prior spans share a label and are told
                                                        // apart by the A and B suffixes.
                                                        chartWord = chartWord + "," + _sPriorSpan + "A(" + param +
                                                               "日),";
                                                        break;
                                                    // 先行スパン
                                                    case (int)IchimokuParamEnum.PriorSpan2:
                                                        chartWord = chartWord + "," + _sPriorSpan + "B(" + param +
                                                               "日),";
                                                        break;
                                                    // 遅行スパン
                                                    case (int)IchimokuParamEnum.LaggingSpan:
                                                        // The lagging span label comes from the second
                                                        // resource set, not from the _sLaggingSpan field.
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_STDPARAM_DELAY_SPAN", _culInfo) + "(" + param +
                                                               "日),";
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 3 /*BOLLINGER*/:
                                    {
                                        // Empty unless a non-zero shift is in use. When it is set,
                                        // it is appended after every Bollinger parameter cell.
                                        var offset = "";
                                        // Slot 5 is cast to cChartBollingerBands for its shift
                                        // properties. Any other settings type there throws
                                        // InvalidCastException.
                                        var collingerData = (cChartBollingerBands)_arrChartSetting[5];
                                        // The zero test compares text. Example: IsUseShift with
                                        // ShiftValue "3" appends "(3)," after each Bollinger
                                        // parameter cell.
                                        if (collingerData.IsUseShift && collingerData.ShiftValue != "0")
                                        {
                                            offset = "(" + collingerData.ShiftValue + "),";
                                        }

                                        // Every Bollinger toggle is visited, but only indexes 0 to
                                        // 3 write cells.
                                        tmp = (_arrChartSetting[5].m_arrToggles.Count);

                                        for (int j = 0; j < tmp; j++)
                                        {
                                            if ((bool)_arrChartSetting[5].m_arrToggles[j])
                                            {
                                                switch (j)
                                                {
                                                    // 基準線
                                                    case 0:
                                                        // The standard line shows its period from parameter
                                                        // 0, followed by the shift suffix when one applies.
                                                        chartWord = chartWord + "," + _sBollingerStandardLine + "(" + _arrChartSetting[5].m_arrParams[0].ToString() +
                                                               "日)," + offset;
                                                        break;
                                                    // ±1σ
                                                    case 1:
                                                        // Each sigma toggle writes two cells, upper then
                                                        // lower, both showing the same width parameter.
                                                        // double.Parse uses the current culture before
                                                        // strFormatHeikinValue formats the result.
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_UP", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[1].ToString())) +
                                                               ")," + offset;
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_DOWN", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[1].ToString())) +
                                                               ")," + offset;
                                                        break;
                                                    // ±2σ
                                                    case 2:
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_UP2", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[2].ToString())) +
                                                               ")," + offset;
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_DOWN2", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[2].ToString())) +
                                                               ")," + offset;
                                                        break;
                                                    // ±3σ
                                                    case 3:
                                                        // Here the parameter index is j, which is always 3
                                                        // in this case, the same as the literal indexes of
                                                        // the earlier sigma cases.
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_UP3", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[j].ToString())) +
                                                               ")," + offset;
                                                        chartWord = chartWord + "," + rm.GetString("SFX_CSV_BOLLINGER_SIGMA_DOWN3", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(_arrChartSetting[5].m_arrParams[j].ToString())) +
                                                               ")," + offset;

                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 4 /*PARABOLIC*/:
                                    // Parabolic visits all its toggles; only indexes 0 and 1 write
                                    // their buy and sell labels.
                                    tmp = (_arrChartSetting[6].m_arrToggles.Count);

                                    for (int j = 0; j < tmp; j++)
                                    {
                                        if ((bool)_arrChartSetting[6].m_arrToggles[j])
                                        {
                                            switch (j)
                                            {
                                                // Buy
                                                case 0:
                                                    // Parabolic parameter cells carry only the label,
                                                    // with no number.
                                                    chartWord = chartWord + "," + _sBuy;
                                                    break;
                                                // Sell
                                                case 1:
                                                    chartWord = chartWord + "," + _sSell;
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case 5 /*ENVELOPE*/:
                                    // Envelope visits all its toggles. Indexes up to PlusPercentH
                                    // write cells, and the tail toggles have no case.
                                    tmp = (_arrChartSetting[7].m_arrToggles.Count);

                                    for (int j = 0; j < tmp; j++)
                                    {
                                        if ((bool)_arrChartSetting[7].m_arrToggles[j])
                                        {
                                            // param is refreshed only for indexes before
                                            // EnvelopeEnum.Preh. From there on it keeps the value
                                            // from the last index read.
                                            if (j < (int)EnvelopeEnum.Preh) // 最後尾以外は計算項目
                                            {
                                                param = _arrChartSetting[7].m_arrParams[j].ToString();
                                            }

                                            switch (j)
                                            {
                                                case (int)EnvelopeEnum.SMA:
                                                    // The moving-average cell shows its period from
                                                    // parameter 0.
                                                    chartWord = chartWord + "," + rm.GetString("SFX_CSV_STDPARAM_MOVING_AVERAGE", _culInfo) + "(" + param +
                                                           "日),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentA:
                                                    // Each percent toggle writes an upper and a lower
                                                    // cell with the same formatted percentage.
                                                    // double.Parse throws FormatException if param is
                                                    // not numeric.
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_A_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_A_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentB:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_B_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_B_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentC:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_C_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_C_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentD:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_D_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_D_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentE:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_E_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_E_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentF:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_F_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_F_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentG:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_G_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_G_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                                // ±%
                                                case (int)EnvelopeEnum.PlusPercentH:
                                                    chartWord = chartWord + ",＋" + rm.GetString("SFX_CSV_ENVELOPE_H_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    chartWord = chartWord + ",－" + rm.GetString("SFX_CSV_ENVELOPE_H_SIGMA", _culInfo) + "(" + String.Format(strFormatHeikinValue ,double.Parse(param)) +
                                                           "),";
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                case 6 /*GMMA*/: // GMMA
                                    // Every GMMA toggle that is set gets one cell, in toggle
                                    // order, which matches the GMMA data loop.
                                    for (int j = 0; j < _arrChartSetting[33].m_arrToggles.Count; j++)
                                    {
                                        if ((bool)_arrChartSetting[33].m_arrToggles[j])
                                        {
                                            // Enum.GetName names each GMMA line by its toggle
                                            // index. An index with no enum member returns null,
                                            // and the interpolation then shows nothing after
                                            // "EMA:".
                                            chartWord += $",EMA:{Enum.GetName(typeof(cChartstdGMMA.PathsOnChartEnum), j)}({_arrChartSetting[33].m_arrParams[j]}),";
                                        }
                                    }
                                    break;
                                case 7 /*SPANMODEL*/: // スパンモデル
                                    {
                                        // All three span-model parameters are read whether or not
                                        // their toggles are set, so the settings must hold the
                                        // 1st, 2nd and delay entries.
                                        var strParam1 = _arrChartSetting[106].m_arrParams[(int)CHT_SPANMODEL_INFO.CHT_STANDARD_SPANMODEL_1stP].ToString();
                                        var strParam2 = _arrChartSetting[106].m_arrParams[(int)CHT_SPANMODEL_INFO.CHT_STANDARD_SPANMODEL_2ndP].ToString();
                                        var strParam3 = _arrChartSetting[106].m_arrParams[(int)CHT_SPANMODEL_INFO.CHT_STANDARD_SPANMODEL_DelayP].ToString();

                                        // Toggles 0, 1 and 2 are tested by fixed index, in the
                                        // same order as the span-model data cells.
                                        if ((bool)_arrChartSetting[106].m_arrToggles[0])
                                        {
                                            chartWord = chartWord + "," + rm.GetString("SFX_CSV_PRECEDINGSPANA1", _culInfo) + "(" + strParam1 + "),";
                                        }

                                        if ((bool)_arrChartSetting[106].m_arrToggles[1])
                                        {
                                            chartWord = chartWord + "," + rm.GetString("SFX_CSV_PRECEDINGSPANA2", _culInfo) + "(" + strParam2 + "),";
                                        }

                                        if ((bool)_arrChartSetting[106].m_arrToggles[2])
                                        {
                                            chartWord = chartWord + "," + rm.GetString("SFX_CSV_STDPARAM_DELAY_SPAN", _culInfo) + "(" + strParam3 + "),";
                                        }
                                    }
                                    break;
                                case 8 /*SUPERBOLLINGER*/: // スーパーボリンジャー
                                    {
                                        // The Super Bollinger header visits its toggles in the
                                        // order 3, 2, 4, 1, 5, 0, 6, 7. The data rows use exactly
                                        // this order, so each value lands under its label.
                                        if ((bool)_arrChartSetting[107].m_arrToggles[3])
                                        {
                                            // The standard-line label is looked up again through
                                            // _rm, giving the same text as the cached
                                            // _sStandardLine field.
                                            var strStandardLine = _rm.GetString("SFX_CSV_STANDARD_LINE", _culInfo);
                                            chartWord = chartWord + "," + strStandardLine + "(" + _arrChartSetting[107].m_arrParams[0].ToString() + "),";
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[2])
                                        {
                                            // Each band cell holds only its resource label. The
                                            // numeric argument does not reach the output.
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_AUP", 1, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[4])
                                        {
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_ADOWN", 1, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[1])
                                        {
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_BUP", 2, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[5])
                                        {
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_BDOWN", 2, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[0])
                                        {
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_CUP", 3, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[6])
                                        {
                                            ComposeSuperBollingerString(ref chartWord, "SFX_CSV_SUPERB_CDOWN", 3, rm);
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[7])
                                        {
                                            // Parsed to double and written through plain
                                            // concatenation, so the current culture decides the
                                            // decimal separator. Example: "26" prints as 26.
                                            var delayParam = double.Parse(_arrChartSetting[107].m_arrParams[1].ToString());

                                            chartWord = chartWord + "," + rm.GetString("SFX_CSV_STDPARAM_DELAY_SPAN", _culInfo) + "(" + delayParam +
                                                   "日),";
                                        }
                                    }
                                    break;
                                case 9 /*HLBAND*/:
                                    // The HL band parameter cells come from slot 109 through
                                    // ParamHighLowInter.
                                    ParamHighLowInter(109, ref chartWord);
                                    break;
                            }
                        }
                    }

                    // The spread check reuses the class-name test from the title row.
                    if (sylenex032000._basicChartCalc.GetType().Name == "SpreadChartCalc")
                    {
                        // The spread block labels are appended straight after the last standard
                        // overlay cell.
                        chartWord = chartWord + _date + ",";
                        chartWord = chartWord + _sOpen + ",";
                        chartWord = chartWord + _sHight + ",";
                        chartWord = chartWord + _sLow + ",";
                        chartWord = chartWord + _sClosed;
                    }

                    // When all technical charts are hidden, neither the technical parameters nor
                    // the technical data cells are written, so header and rows stay consistent.
                    if (false == sylenex032000.IsHideAllTechChart)
                    {
                        // テクニカルチャート
                        ParamTechChart(sylenex032000._showTech1, ref chartWord, 0);
                        ParamTechChart(sylenex032000._showTech2, ref chartWord, 11);
                        ParamTechChart(sylenex032000._showTech3, ref chartWord, 26);
                        ParamTechChart(sylenex032000._showTech4, ref chartWord, 38);
                        ParamTechChart(sylenex032000._showTech5, ref chartWord, 50);
                        ParamTechChart(sylenex032000._showTech6, ref chartWord, 62);
                        ParamTechChart(sylenex032000._showTech7, ref chartWord, 74);
                        ParamTechChart(sylenex032000._showTech8, ref chartWord, 86);
                    }

                    // Second header row written. The data rows follow.
                    sw.WriteLine(chartWord);

                    #endregion

                    // 標準チャートの値のフォーマット取得
                    string strFormatStdValue = sylenex032000._formatParser;

                    // 日足・週足・月足のフォーマットをセットする。
                    string strFormat;
                    // The interval is parsed as minutes. 0 selects a date-only format, anything
                    // above 720 a year-month format, and anything else date and time. Example:
                    // "60" gives "yyyy/MM/dd HH:mm". A non-numeric value throws FormatException,
                    // which is not caught here.
                    int iMin = int.Parse(sylenex032000.IntervalString);
                    if (iMin == 0)
                    {
                        strFormat = "yyyy/MM/dd";
                    }
                    else if (iMin > 720)
                    {
                        strFormat = "yyyy/MM";
                    }
                    else
                    {
                        strFormat = "yyyy/MM/dd HH:mm";
                    }

                    // iStart is the first data row to write. It may be moved by Ichimoku,
                    // Bollinger, the fallback below and the lead scan after padding.
                    int iStart = 0;
                    if (sylenex032000._showStd[2] == true)
                    {
                        // When Ichimoku is shown, its m_ValidID becomes the first row candidate.
                        iStart = sylenex032000._stdChartCalc[2].m_ValidID;
                    }

                    if (sylenex032000._showStd[3] == true &&
                        iStart > sylenex032000._stdChartCalc[3].m_ValidID)
                    {
                        // Bollinger replaces the candidate only when its valid index is smaller.
                        // Example: Ichimoku 30 and Bollinger 20 give 20.
                        iStart = sylenex032000._stdChartCalc[3].m_ValidID;
                    }

                    // With no candidate, the start falls back to the surplus of calculated entries
                    // over source bars in the basic calculator.
                    if (iStart == 0)
                    {
                        // Example: 130 calculated entries over 100 source bars give an iStart of
                        // 30.
                        iStart = sylenex032000._basicChartCalc.m_arrChartCalcData.Count -
                                 sylenex032000._basicChartCalc.m_arrOrgData.Count;
                    }

                    // 幅配列をコピーする。
                    ArrayList comChartArr = (ArrayList)sylenex032000.ChartArrayData.Clone();

                    // 表にする用に配列をコピーする。
                    cChartCalc[] stdChartCalcArr = new cChartCalc[CommonValue.TOTAL_STANDARD_CHART_NUMBER];
                    // Only the arrays are new; the calculators in them are the form's own objects.
                    // The null inserts below therefore change the form's calculator data lists as
                    // well. The price list, by contrast, is a cloned ArrayList, so inserts into
                    // comChartArr leave the form's list alone.
                    sylenex032000._stdChartCalc.CopyTo(stdChartCalcArr, 0);

                    // The destination size comes from CommonValue. CopyTo throws ArgumentException
                    // if a pane's source array is longer than that.
                    cChartCalc[] techChartCalcArr = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    // Pane 1 calculators line up with _showTech1 by index, the layout
                    // contentTechChart expects.
                    sylenex032000._techChartCalc1.CopyTo(techChartCalcArr, 0);

                    cChartCalc[] techChartCalcArr2 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc2.CopyTo(techChartCalcArr2, 0);

                    cChartCalc[] techChartCalcArr3 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc3.CopyTo(techChartCalcArr3, 0);

                    cChartCalc[] techChartCalcArr4 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc4.CopyTo(techChartCalcArr4, 0);

                    cChartCalc[] techChartCalcArr5 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc5.CopyTo(techChartCalcArr5, 0);

                    cChartCalc[] techChartCalcArr6 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc6.CopyTo(techChartCalcArr6, 0);

                    cChartCalc[] techChartCalcArr7 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc7.CopyTo(techChartCalcArr7, 0);

                    cChartCalc[] techChartCalcArr8 = new cChartCalc[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
                    sylenex032000._techChartCalc8.CopyTo(techChartCalcArr8, 0);

                    //ヘイキンアシ
                    ArrayList arrDataKeep = (ArrayList)sylenex032000._basicChartCalc.m_arrChartCalcData.Clone();

                    // ヘイキンアシの場合は正確に表示するため、過去データの数を補正する。
                    int max = 0;
                    // This branch runs when SMA, Ichimoku and Bollinger are all hidden, none of
                    // which can lead the price list. Only the price list is padded here, and max
                    // stays 0, so the lead scan further down does nothing.
                    if (sylenex032000._showStd[0] == false &&
                        sylenex032000._showStd[2] == false &&
                        sylenex032000._showStd[3] == false)
                    {
                        // The price list is padded at the front by the surplus of basic-calc
                        // entries over price entries, so price row i and calculated entry i
                        // describe the same period.
                        for (int i = 0;
                             i < sylenex032000._basicChartCalc.m_arrChartCalcData.Count -
                             sylenex032000.ChartArrayData.Count;
                             i++)
                        {
                            // Each Insert at index 0 shifts the whole list, so padding costs grow
                            // with the list length times the number of nulls.
                            comChartArr.Insert(0, null);
                        }

                        if (iMaxShift > 0)
                        {
                            for (int i = 0; i < iMaxShift; i++)
                            {
                                comChartArr.Insert(0, null);
                            }

                            for (int j = 0; j < sylenex032000._showStd.Length; j++)
                            {
                                // 標準チャート表示フラグ
                                if (sylenex032000._showStd[j])
                                {
                                    for (int i = 0; i < iMaxShift; i++)
                                    {
                                        stdChartCalcArr[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Leads of the overlays that can extend past the source data. Each lead is
                        // calculated entries minus source bars, and the largest sets the common
                        // padding.
                        int maxIchimoku = 0;
                        int maxBoll = 0;
                        int maxSMA = 0;

                        // The Ichimoku calculator is cast to IchimokuCalc. A different type in
                        // slot 2 throws InvalidCastException.
                        if (sylenex032000._showStd[2] == true)
                        {
                            IchimokuCalc calIchimoku = (IchimokuCalc)sylenex032000._stdChartCalc[2];
                            // Example: 126 Ichimoku entries for 100 bars give a lead of 26.
                            maxIchimoku = calIchimoku.m_arrChartCalcData.Count - calIchimoku.m_arrOrgData.Count;
                        }

                        if (sylenex032000._showStd[3] == true)
                        {
                            BollingerCalc calBoll = (BollingerCalc)sylenex032000._stdChartCalc[3];
                            // The Bollinger lead is measured the same way, on its own calculator.
                            maxBoll = calBoll.m_arrChartCalcData.Count - calBoll.m_arrOrgData.Count;
                        }

                        if (sylenex032000._showStd[0] == true)
                        {
                            SMACalc calSMA = (SMACalc)sylenex032000._stdChartCalc[0];
                            // The SMA lead is calculated entries minus source bars, measured
                            // without its shift.
                            maxSMA = calSMA.m_arrChartCalcData.Count - calSMA.m_arrOrgData.Count;
                        }

                        // max becomes the largest of the Ichimoku, Bollinger and SMA leads and the
                        // SMA shift. Example: leads 26, 0 and 0 with a shift of 5 give 26.
                        max = maxIchimoku;
                        max = max < maxBoll ? maxBoll : max;
                        max = max < maxSMA ? maxSMA : max;
                        max = max < iMaxShift ? iMaxShift : max;

                        // The price list gets max leading nulls, making room for rows that only
                        // the leading overlays fill.
                        for (int i = 0; i < max; i++)
                        {
                            comChartArr.Insert(0, null);
                        }

                        // Every shown overlay is then padded to the same alignment.
                        for (int j = 0; j < sylenex032000._showStd.Length; j++)
                        {
                            if (sylenex032000._showStd[j])
                            {
                                cChartCalc cal = stdChartCalcArr[j];
                                // Each shown overlay is padded until it holds source count plus
                                // max entries; one already that long is left alone. Example: 100
                                // bars, max 26 and 110 entries give 16 inserted nulls.
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        // The inserts go into the calculator's own list, shared
                                        // with the form, as noted at the array copies.
                                        stdChartCalcArr[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Each technical pane gets the same rule. Only shown indicators are
                        // padded, and contentTechChart only indexes shown ones, so hidden
                        // calculators are never read by row.
                        for (int j = 0; j < sylenex032000._showTech1.Length; j++)
                        {
                            if (sylenex032000._showTech1[j])
                            {
                                // Calculator j belongs to flag j, the same pairing
                                // contentTechChart relies on.
                                cChartCalc cal = techChartCalcArr[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 2 calculators are padded the same way, against _showTech2.
                        for (int j = 0; j < sylenex032000._showTech2.Length; j++)
                        {
                            if (sylenex032000._showTech2[j])
                            {
                                cChartCalc cal = techChartCalcArr2[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr2[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 3 calculators are padded the same way, against _showTech3.
                        for (int j = 0; j < sylenex032000._showTech3.Length; j++)
                        {
                            if (sylenex032000._showTech3[j])
                            {
                                cChartCalc cal = techChartCalcArr3[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr3[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 4 calculators are padded the same way, against _showTech4.
                        for (int j = 0; j < sylenex032000._showTech4.Length; j++)
                        {
                            if (sylenex032000._showTech4[j])
                            {
                                cChartCalc cal = techChartCalcArr4[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr4[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 5 calculators are padded the same way, against _showTech5.
                        for (int j = 0; j < sylenex032000._showTech5.Length; j++)
                        {
                            if (sylenex032000._showTech5[j])
                            {
                                cChartCalc cal = techChartCalcArr5[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr5[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 6 calculators are padded the same way, against _showTech6.
                        for (int j = 0; j < sylenex032000._showTech6.Length; j++)
                        {
                            if (sylenex032000._showTech6[j])
                            {
                                cChartCalc cal = techChartCalcArr6[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr6[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 7 calculators are padded the same way, against _showTech7.
                        for (int j = 0; j < sylenex032000._showTech7.Length; j++)
                        {
                            if (sylenex032000._showTech7[j])
                            {
                                cChartCalc cal = techChartCalcArr7[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr7[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }

                        // Pane 8 calculators are padded the same way, against _showTech8.
                        for (int j = 0; j < sylenex032000._showTech8.Length; j++)
                        {
                            if (sylenex032000._showTech8[j])
                            {
                                cChartCalc cal = techChartCalcArr8[j];
                                if ((cal.m_arrOrgData.Count + max) > cal.m_arrChartCalcData.Count)
                                {
                                    int tmpCnt =
                                        (cal.m_arrOrgData.Count + max - cal.m_arrChartCalcData.Count);

                                    for (int i = 0; i < tmpCnt; i++)
                                    {
                                        techChartCalcArr8[j].m_arrChartCalcData.Insert(0, null);
                                    }
                                }
                            }
                        }


                        //ヘイキンアシの場合
                        if ((sylenex032000._basicChartCalc.GetType().Name == "SpreadChartCalc") && (sylenex032000._basicChartCalc.m_arrOrgData.Count + max > arrDataKeep.Count))
                        {
                            // For a spread chart, the cloned basic data is padded to source count
                            // plus max, so arrDataKeep[i] lines up with the price rows.
                            for (int i = 0; i < (sylenex032000._basicChartCalc.m_arrOrgData.Count + max - arrDataKeep.Count); i++)
                            {
                                arrDataKeep.Insert(0, null);
                            }
                        }
                    }

                    // Scans the first max rows and moves iStart to the first row where Ichimoku,
                    // tested first, or Bollinger has data. When max is 0 the loop does not run and
                    // iStart keeps its earlier value.
                    for (int i = 0; i < max; i++)
                    {
                        // 標準チャート表示フラグ
                        if (sylenex032000._showStd[2] == true &&
                            stdChartCalcArr[2].m_arrChartCalcData[i] != null)
                        {
                            // The first non-null entry ends the scan, so later rows never move
                            // iStart.
                            iStart = i;
                            break;
                        }

                        // Bollinger is checked only when Ichimoku has no data at this row.
                        if (sylenex032000._showStd[3] == true &&
                            stdChartCalcArr[3].m_arrChartCalcData[i] != null)
                        {
                            iStart = i;
                            break;
                        }
                    }

                    // One output line per price row, from iStart to the end of the padded price
                    // list.
                    for (int i = iStart; i < comChartArr.Count; i++)
                    {
                        // Each row starts as a quote character. A padding row or a row with a
                        // missing open price keeps it.
                        chartWord = "\"";

                        // 日足以外は表示形式を変える。
                        if (comChartArr[i] == null)
                        {
                            // A padding row writes only the opening quote and the closing quote in
                            // place of all four price cells.
                            chartWord = chartWord + "\"";
                        }
                        else
                        {
                            // The open price decides whether the date is written. A NaN open keeps
                            // the quote prefix instead of a date.
                            if (double.IsNaN(((cCandleChartData)comChartArr[i])
                                                  .m_arrValue[
                                                      cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX]))
                            {
                                chartWord = chartWord + "\"";
                            }
                            else
                            {
                                // When the open price exists, the row is replaced by the date in
                                // the interval's format and DateTexts.Culture, so the leading
                                // quote is dropped.
                                chartWord =
                                    ((cCandleChartData)comChartArr[i]).m_Date.ToString(strFormat,
                                       DateTexts.Culture);
                                // Price cells use the basic chart's format, strFormatParser, not
                                // the technical format.
                                chartWord = chartWord + "," + String.Format(strFormatParser, ((cCandleChartData)
                                                                                                    comChartArr[
                                                                                                        i])
                                                                                              .m_arrValue[
                                                                                                  cCandleChartData
                                                                                                      .CANDLE_CHARTVALUE_OPEN_INDEX]);
                            }

                            // High, low and close are each tested on their own. A NaN appends a
                            // quote and a number appends a comma plus the formatted value.
                            if (double.IsNaN(((cCandleChartData)comChartArr[i])
                                                  .m_arrValue[
                                                      cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX]))
                            {
                                chartWord = chartWord + "\"";
                            }
                            else
                            {
                                chartWord = chartWord + "," + String.Format(strFormatParser, ((cCandleChartData)
                                                                                                    comChartArr[
                                                                                                        i])
                                                                                              .m_arrValue[
                                                                                                  cCandleChartData
                                                                                                      .CANDLE_CHARTVALUE_HIGHT_INDEX]);
                            }

                            if (double.IsNaN(((cCandleChartData)comChartArr[i])
                                                  .m_arrValue[
                                                      cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX]))
                            {
                                chartWord = chartWord + "\"";
                            }
                            else
                            {
                                chartWord = chartWord + "," + String.Format(strFormatParser, ((cCandleChartData)
                                                                                                    comChartArr[
                                                                                                        i])
                                                                                              .m_arrValue[
                                                                                                  cCandleChartData
                                                                                                      .CANDLE_CHARTVALUE_LOW_INDEX]);
                            }

                            if (double.IsNaN(((cCandleChartData)comChartArr[i])
                                                  .m_arrValue[
                                                      cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]))
                            {
                                chartWord = chartWord + "\"";
                            }
                            else
                            {
                                chartWord = chartWord + "," + String.Format(strFormatParser, ((cCandleChartData)
                                                                                                    comChartArr[
                                                                                                        i])
                                                                                              .m_arrValue[
                                                                                                  cCandleChartData
                                                                                                      .CANDLE_CHARTVALUE_CLOSE_INDEX]);
                            }
                        }

                        // 標準チャート
                        for (int j = 0; j < sylenex032000._showStd.Length; j++)
                        {
                            // 標準チャート表示フラグ
                            if (sylenex032000._showStd[j])
                            {
                                // The calculator comes from the padded copy array, so index i
                                // matches price row i.
                                cChartCalc cal = stdChartCalcArr[j];

                                // The case order matches the header switch, which keeps values
                                // under their labels.
                                switch (j)
                                {
                                    case 0 /*SMA*/:
                                    {
                                        // Declared outside the loop and reassigned for each
                                        // enabled line that falls in range.
                                        SMAData data = null;

                                        // Every SMA toggle is visited, and indexes 0 to 7 have
                                        // cases.
                                        for (int index = 0;
                                             index < _arrChartSetting[2].m_arrToggles.Count;
                                             index++)
                                        {
                                            if ((bool)_arrChartSetting[2].m_arrToggles[index])
                                            {
                                                // A quote is the placeholder for a missing SMA
                                                // value.
                                                string strValue = "\"";
                                                // The shift comes from arrShift at the toggle's
                                                // index, which ParamShortMidLongSMA filled in toggle
                                                // order.
                                                int dis = (int)arrShift[index];
                                                // Row i shows the entry dis rows later. Example:
                                                // shift 5 at row 40 reads entry 45. An index past
                                                // the end, or before iStart, leaves the placeholder.
                                                if (i + dis < cal.m_arrChartCalcData.Count && i + dis >= iStart)
                                                {
                                                    data = (SMAData)cal.m_arrChartCalcData[i + dis];

                                                    switch (index)
                                                    {
                                                        case (int)EMASMAParamEnum.Short: // 短期(25日移動平均線)
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_SHORT_POINTS_INDEX]))
                                                            {
                                                                // All SMA cells use the standard-chart format, like
                                                                // the other overlays.
                                                                strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[SMAData.SMADATA_SHORT_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.Mid: // 中期(75日移動平均線)
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_MID_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_MID_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.Long: // 長期(200日移動平均線)
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[SMAData.SMADATA_LONG_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_LONG_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.TermA: // A移動平均線
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_TERMA_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_TERMA_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.TermB: // B移動平均線
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_TERMB_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_TERMB_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.TermC: // C移動平均線
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_TERMC_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_TERMC_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.TermD: // D移動平均線
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_TERMD_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_TERMD_POINTS_INDEX]);
                                                            }
                                                            break;
                                                        case (int)EMASMAParamEnum.TermE: // E移動平均線
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  SMAData.SMADATA_TERME_POINTS_INDEX]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue,
                                                                                  data.m_arrValue[
                                                                                      SMAData.SMADATA_TERME_POINTS_INDEX]);
                                                            }
                                                            break;
                                                    }
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }

                                        break;
                                    case 1 /*EMA*/:
                                    {

                                        // EMA reads row i directly with no shift.
                                        EMAData data = (EMAData)cal.m_arrChartCalcData[i];

                                        // Every EMA toggle is visited. An enabled index above 2
                                        // matches no case and appends the quote placeholder.
                                        for (int index = 0;
                                             index < _arrChartSetting[3].m_arrToggles.Count;
                                             index++)
                                        {
                                            if ((bool)_arrChartSetting[3].m_arrToggles[index])
                                            {
                                                string strValue = "\"";
                                                switch (index)
                                                {
                                                    case 0 /*EMASMAParamEnum.Short*/: // 短期(25日移動平均線)
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EMAData.EMADATA_SHORT_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EMAData
                                                                                                          .EMADATA_SHORT_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 1 /*EMASMAParamEnum.Mid*/: // 中期(75日移動平均線)
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EMAData.EMADATA_MID_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EMAData
                                                                                                          .EMADATA_MID_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 2 /*EMASMAParamEnum.Long*/: // 長期(200日移動平均線)
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EMAData.EMADATA_LONG_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EMAData
                                                                                                          .EMADATA_LONG_POINTS_INDEX]);
                                                        }
                                                        break;
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }

                                        break;
                                    case 2 /*ICHIMOKU*/:
                                    {

                                        // Ichimoku reads row i directly. Any offset in its values
                                        // comes from its own calculator.
                                        IchimokuData data = (IchimokuData)cal.m_arrChartCalcData[i];

                                        // The last Ichimoku toggle is skipped, the same rule the
                                        // header uses.
                                        for (int index = 0;
                                             index < _arrChartSetting[4]
                                                 .m_arrToggles.Count - 1;
                                             index++)
                                        {
                                            // The five cases follow the header order: standard,
                                            // deflector, prior span A, prior span B, lagging span.
                                            if ((bool)_arrChartSetting[4].m_arrToggles[index])
                                            {
                                                // A quote is the placeholder for a missing Ichimoku
                                                // value.
                                                string strValue = "\"";
                                                switch (index)
                                                {
                                                    case 0 /*IchimokuParamEnum.StandardLine*/: // 基準線
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              IchimokuData
                                                                                  .ICHIMOKUDATA_STANDARD_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      IchimokuData
                                                                                                          .ICHIMOKUDATA_STANDARD_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 1 /*IchimokuParamEnum.DeflectorLine*/: // 転換線
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              IchimokuData
                                                                                  .ICHIMOKUDATA_TURNING_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      IchimokuData
                                                                                                          .ICHIMOKUDATA_TURNING_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 2 /*IchimokuParamEnum.PriorSpan*/: // 先行スパン
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              IchimokuData
                                                                                  .ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      IchimokuData
                                                                                                          .ICHIMOKUDATA_1ST_PRECEDING_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 3 /*IchimokuParamEnum.PriorSpan2*/: // 先行スパン
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              IchimokuData
                                                                                  .ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      IchimokuData
                                                                                                          .ICHIMOKUDATA_2ND_PRECEDING_POINTS_INDEX]);
                                                        }
                                                        break;
                                                    case 4 /*IchimokuParamEnum.LaggingSpan*/: // 遅行スパン
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              IchimokuData
                                                                                  .ICHIMOKUDATA_DELAY_POINTS_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      IchimokuData
                                                                                                          .ICHIMOKUDATA_DELAY_POINTS_INDEX]);
                                                        }
                                                        break;
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }

                                        break;
                                    case 3 /*BOLLINGER*/:
                                    {
                                        // Bollinger has its own shift, separate from the SMA
                                        // shifts, applied when IsUseShift is on.
                                        var shift = 0;
                                        // The same cast as in the header, so slot 5 must hold
                                        // cChartBollingerBands here too.
                                        var tmpCollinger = ((cChartBollingerBands)_arrChartSetting[5]);
                                        if (tmpCollinger.IsUseShift)
                                        {
                                            // int.Parse throws FormatException when ShiftValue is
                                            // not numeric.
                                            shift = int.Parse(tmpCollinger.ShiftValue);
                                        }

                                        var data = (BollingerData)cal.m_arrChartCalcData[i];

                                        // Row i shows entry i plus shift. Example: shift -2 at row
                                        // 10 reads entry 8. A target outside the list takes the
                                        // placeholder branch below.
                                        if ((i + shift) >= 0 && (i + shift) < cal.m_arrChartCalcData.Count)
                                        {
                                            data = (BollingerData)cal.m_arrChartCalcData[i + shift];

                                            // Every Bollinger toggle is visited, but the test
                                            // below keeps only the four band toggles.
                                            for (int index = 0;
                                                 index < _arrChartSetting[5]
                                                     .m_arrToggles.Count;
                                                 index++)
                                            {
                                                // 4個の表示フラグ以外は対象外
                                                if (
                                                    true ==
                                                    (bool)_arrChartSetting[5].m_arrToggles[
                                                        index] && index < 4)
                                                {
                                                    // A quote is the placeholder for the standard line.
                                                    string strValue = "\"";
                                                    switch (index)
                                                    {
                                                        case 0 /*STANDARD*/: // 基準せん
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .StandardValueIndex]))
                                                            {
                                                                // Standard-chart format, like the other overlay
                                                                // values.
                                                                strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                          BollingerData
                                                                                                              .StandardValueIndex]);
                                                            }

                                                            // An entry holding NaN resets the cell to the
                                                            // placeholder after the formatting attempt.
                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .StandardValueIndex]))
                                                            {
                                                                strValue = "\"";
                                                            }
                                                            break;
                                                        // Each sigma band writes two cells, upper then
                                                        // lower. Each is a comma plus the value or a quote,
                                                        // and a null entry writes two quotes.
                                                        case 1 /*PLUSMINUS1SIGMA*/: // ±１σ
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreA1ValueIndex]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                          BollingerData
                                                                                                              .PreA1ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreA1ValueIndex]))
                                                            {
                                                                strValue = "\"";
                                                            }

                                                            // The lower band is appended to the upper band's
                                                            // text, so a single toggle always yields two cells.
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreA2ValueIndex]))
                                                            {
                                                                strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                            BollingerData
                                                                                                                .PreA2ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreA2ValueIndex]))
                                                            {
                                                                strValue += "\"";
                                                            }

                                                            // A null entry overrides everything above with two
                                                            // quotes, one per band.
                                                            if (null == data)
                                                            {
                                                                strValue = "\"\"";
                                                            }
                                                            break;
                                                        case 2 /*PLUSMINUS2SIGMA*/: // ±２σ
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreB1ValueIndex]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                          BollingerData
                                                                                                              .PreB1ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreB1ValueIndex]))
                                                            {
                                                                strValue = "\"";
                                                            }

                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreB2ValueIndex]))
                                                            {
                                                                strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                            BollingerData
                                                                                                                .PreB2ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreB2ValueIndex]))
                                                            {
                                                                strValue += "\"";
                                                            }

                                                            if (null == data)
                                                            {
                                                                strValue = "\"\"";
                                                            }
                                                            break;
                                                        case 3 /*PLUSMINUS3SIGMA*/: // ±３σ
                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreC1ValueIndex]))
                                                            {
                                                                strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                          BollingerData
                                                                                                              .PreC1ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreC1ValueIndex]))
                                                            {
                                                                strValue = "\"";
                                                            }

                                                            if (null != data &&
                                                                !Double.IsNaN(data.m_arrValue[
                                                                                  BollingerData
                                                                                      .PreC2ValueIndex]))
                                                            {
                                                                strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                            BollingerData
                                                                                                                .PreC2ValueIndex]);
                                                            }

                                                            if (null != data &&
                                                                Double.IsNaN(data.m_arrValue[
                                                                                 BollingerData
                                                                                     .PreC2ValueIndex]))
                                                            {
                                                                strValue += "\"";
                                                            }

                                                            if (null == data)
                                                            {
                                                                strValue = "\"\"";
                                                            }
                                                            break;
                                                    }

                                                    chartWord += strValue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int index = 0;
                                                 index < _arrChartSetting[5]
                                                     .m_arrToggles.Count;
                                                 index++)
                                            {
                                                // 4個の表示フラグ以外は対象外
                                                if (
                                                    true ==
                                                    (bool)_arrChartSetting[5].m_arrToggles[
                                                        index] && index < 4)
                                                {
                                                    // Placeholder cells for an out-of-range shift: one
                                                    // quote for the standard line and two for each sigma
                                                    // toggle, the same counts as the filled branch.
                                                    string strValue = "\"";
                                                    switch (index)
                                                    {
                                                        case 0 /*STANDARD*/: // 基準線
                                                            strValue = "\"";
                                                            break;
                                                        case 1 /*PLUSMINUS1SIGMA*/: // ±１σ
                                                            strValue = "\"\"";
                                                            break;
                                                        case 2 /*PLUSMINUS2SIGMA*/: // ±２σ
                                                            strValue = "\"\"";
                                                            break;
                                                        case 3 /*PLUSMINUS3SIGMA*/: // ±３σ
                                                            strValue = "\"\"";
                                                            break;
                                                    }

                                                    chartWord += strValue;
                                                }
                                            }
                                        }
                                    }

                                        break;
                                    case 4 /*PARABOLIC*/:
                                    {

                                        // Parabolic reads row i directly and writes its buy and
                                        // sell values.
                                        ParabolicData data = (ParabolicData)cal.m_arrChartCalcData[i];

                                        for (int index = 0;
                                             index < _arrChartSetting[6]
                                                 .m_arrToggles.Count;
                                             index++)
                                        {
                                            if ((bool)_arrChartSetting[6].m_arrToggles[index])
                                            {
                                                // A quote is the placeholder for a missing Parabolic
                                                // value.
                                                string strValue = "\"";
                                                switch (index)
                                                {
                                                    case 0 /*BUY*/: // BuyシグナルComboBox
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              ParabolicData
                                                                                  .PARABOLICDATA_BUY_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      ParabolicData
                                                                                                          .PARABOLICDATA_BUY_VALUE_INDEX]);
                                                        }
                                                        break;
                                                    case 1 /*SELL*/: // SellシグナルComboBox
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              ParabolicData
                                                                                  .PARABOLICDATA_SELL_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      ParabolicData
                                                                                                          .PARABOLICDATA_SELL_VALUE_INDEX]);
                                                        }
                                                        break;
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }

                                        break;
                                    case 5 /*ENVELOPE*/:
                                    {

                                        // Envelope reads row i directly. Its cells follow the
                                        // header: the moving average, then an upper and lower pair
                                        // for each percent line.
                                        EnvelopeData data = (EnvelopeData)cal.m_arrChartCalcData[i];

                                        // Every envelope toggle is visited, and only indexes below
                                        // 9 write cells.
                                        for (int index = 0;
                                             index < _arrChartSetting[7].m_arrToggles.Count;
                                             index++)
                                        {
                                            // 変化率の数までは対象外
                                            if (
                                                true ==
                                                (bool)_arrChartSetting[7].m_arrToggles[
                                                    index] && index < 9)
                                            {
                                                // A quote is the placeholder for a missing envelope
                                                // value.
                                                string strValue = "\"";
                                                switch (index)
                                                {
                                                    case 0 /*SMA*/: // 移動平均線
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_STANDARD_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_STANDARD_VALUE_INDEX]);
                                                        }

                                                        // An entry holding NaN resets the cell to the
                                                        // placeholder.
                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_STANDARD_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }
                                                        break;
                                                    // Each percent toggle writes its upper value and
                                                    // then its lower value, two cells in all.
                                                    case 1 /*PLUSMINUSA*/: // ±A%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREAUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREAUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREAUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREADOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREADOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREADOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        // A null entry overrides both cells with two quotes.
                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 2 /*PLUSMINUSB*/: // ±B%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREBUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREBUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREBUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREBDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREBDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREBDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 3 /*PLUSMINUSC*/: // ±C%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PRECUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PRECUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PRECUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PRECDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PRECDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PRECDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 4 /*PLUSMINUSD*/: // ±D%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREDUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREDUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREDUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREDDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREDDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREDDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 5 /*PLUSMINUSE*/: // ±E%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREEUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREEUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREEUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREEDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREEDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREEDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 6 /*PLUSMINUSF*/: // ±F%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREFUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREFUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREFUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREFDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREFDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREFDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 7 /*PLUSMINUSG*/: // ±G%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREGUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREGUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREGUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREGDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREGDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREGDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                    case 8 /*PLUSMINUSH*/: // ±H%
                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREHUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                      EnvelopeData
                                                                                                          .ENVELOPE_PREHUP_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREHUP_VALUE_INDEX]))
                                                        {
                                                            strValue = "\"";
                                                        }

                                                        if (null != data &&
                                                            !Double.IsNaN(data.m_arrValue[
                                                                              EnvelopeData
                                                                                  .ENVELOPE_PREHDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "," + String.Format(strFormatStdValue, data.m_arrValue[
                                                                                                        EnvelopeData
                                                                                                            .ENVELOPE_PREHDOWN_VALUE_INDEX]);
                                                        }

                                                        if (null != data &&
                                                            Double.IsNaN(data.m_arrValue[
                                                                             EnvelopeData
                                                                                 .ENVELOPE_PREHDOWN_VALUE_INDEX]))
                                                        {
                                                            strValue += "\"";
                                                        }

                                                        if (null == data)
                                                        {
                                                            strValue = "\"\"";
                                                        }
                                                        break;
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }

                                        break;
                                    case 6 /*GMMA*/:
                                    {
                                        // GMMA reads row i directly.
                                        GMMAData data = (GMMAData)cal.m_arrChartCalcData[i];

                                        // All GMMA toggles are visited, in the same order as the
                                        // header cells.
                                        for (int index = 0; index < _arrChartSetting[33].m_arrToggles.Count; index++)
                                        {
                                            if ((bool)_arrChartSetting[33].m_arrToggles[index])
                                            {
                                                // A quote is the placeholder for a missing GMMA
                                                // value.
                                                string strValue = "\"";
                                                // GMMA values are stored in a row starting at
                                                // GMMADATA_S1_POINTS_INDEX, so toggle index k reads
                                                // the value k places after it.
                                                if (null != data &&
                                                    !Double.IsNaN(data.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX + index]))
                                                {
                                                    strValue = "," + String.Format(strFormatStdValue, data.m_arrValue[GMMAData.GMMADATA_S1_POINTS_INDEX + index]);
                                                }

                                                chartWord += strValue;
                                            }
                                        }
                                    }
                                        break;
                                    case 7 /*SPANMODEL*/:
                                    {
                                        // The span model reads row i directly, and its three
                                        // toggles are tested by fixed index, matching the header.
                                        var spanModelData = (SpanModelData)cal.m_arrChartCalcData[i];
                                        // Toggle 0 writes the first preceding span.
                                        if ((bool)_arrChartSetting[106].m_arrToggles[0])
                                        {
                                            // Kept as a quote when the entry is null; otherwise
                                            // the helper below replaces it.
                                            var value = "\"";

                                            if (null != spanModelData)
                                            {
                                                // The helper always overwrites the cell, including
                                                // for a NaN value.
                                                ComposeSpanModelCellData(spanModelData, SpanModelData.FirstPrecedingPointsIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[106].m_arrToggles[1])
                                        {
                                            var value = "\"";

                                            if (null != spanModelData)
                                            {
                                                ComposeSpanModelCellData(spanModelData, SpanModelData.SecondPrecedingPointsIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[106].m_arrToggles[2])
                                        {
                                            var value = "\"";

                                            if (null != spanModelData)
                                            {
                                                ComposeSpanModelCellData(spanModelData, SpanModelData.DelayPointsIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }
                                    }
                                        break;
                                    case 8 /*SUPERBOLLINGER*/:
                                    {
                                        // Super Bollinger reads row i directly. Its toggles are
                                        // visited in the header order 3, 2, 4, 1, 5, 0, 6, 7.
                                        var superBollingerData = (SuperBollingerData)cal.m_arrChartCalcData[i];

                                        // Toggle 3 writes the standard line.
                                        if ((bool)_arrChartSetting[107].m_arrToggles[3])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                // The helper leaves the quote in place when the
                                                // value is NaN.
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.StandardValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        // The toggle-to-value pairs are 2 to AUp, 4 to ADown, 1 to
                                        // BUp, 5 to BDown, 0 to CUp and 6 to CDown.
                                        if ((bool)_arrChartSetting[107].m_arrToggles[2])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.AUpValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[4])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.ADownValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[1])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.BUpValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[5])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.BDownValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[0])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.CUpValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        if ((bool)_arrChartSetting[107].m_arrToggles[6])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.CDownValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }

                                        // Toggle 7 writes the value at ChikouSpanValueIndex, under
                                        // the delay-span header.
                                        if ((bool)_arrChartSetting[107].m_arrToggles[7])
                                        {
                                            var value = "\"";

                                            if (null != superBollingerData)
                                            {
                                                ComposeSuperBollingerCellData(superBollingerData, SuperBollingerData.ChikouSpanValueIndex, ref value, strFormatStdValue);
                                            }

                                            chartWord += value;
                                        }
                                    }
                                        break;
                                    case 9 /*HLBAND*/:
                                    {
                                        // The HL band reads row i directly.
                                        var hlBandData = (HLBandData)cal.m_arrChartCalcData[i];

                                        // All HL band toggles are visited. Indexes 0 to 2 give
                                        // high, inter and low values, and higher enabled indexes
                                        // keep the placeholder.
                                        for (int index = 0; index < _arrChartSetting[109].m_arrToggles.Count; index++)
                                        {
                                            if ((bool)_arrChartSetting[109].m_arrToggles[index])
                                            {
                                                // A quote is the placeholder for a missing HL band
                                                // value.
                                                string hlbandValue = "\"";
                                                switch (index)
                                                {
                                                    case 0 /*HBAND*/:
                                                        if (null != hlBandData && !Double.IsNaN(hlBandData.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX]))
                                                        {
                                                            hlbandValue = "," + String.Format(strFormatStdValue, hlBandData.m_arrValue[HLBandData.HLBANDDATA_HBAND_INDEX]);
                                                        }
                                                        break;
                                                    case 1 /*INTERBAND*/:
                                                        if (null != hlBandData && !Double.IsNaN(hlBandData.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX]))
                                                        {
                                                            hlbandValue = "," + String.Format(strFormatStdValue, hlBandData.m_arrValue[HLBandData.HLBANDDATA_INTERBAND_INDEX]);
                                                        }
                                                        break;
                                                    case 2 /*LBAND*/:
                                                        if (null != hlBandData && !Double.IsNaN(hlBandData.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX]))
                                                        {
                                                            hlbandValue = "," + String.Format(strFormatStdValue, hlBandData.m_arrValue[HLBandData.HLBANDDATA_LBAND_INDEX]);
                                                        }
                                                        break;
                                                }
                                                chartWord += hlbandValue;
                                            }
                                        }
                                    }
                                        break;
                                }
                            }
                        }


                        //ヘイキンアシの場合
                        if (sylenex032000._basicChartCalc.GetType().Name == "SpreadChartCalc")
                        {
                            if (arrDataKeep[i] == null)
                            {
                                chartWord = chartWord + "\"";
                            }
                            else if (arrDataKeep[i] == null)
                            {
                                chartWord = chartWord + "\"";
                            }
                            else
                            {
                                // For a spread chart, the Heikin-Ashi open, high, low and close
                                // come from the padded arrDataKeep and are formatted with
                                // strFormatHeikinValue.
                                if (double.IsNaN(((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX]))
                                {
                                    chartWord = chartWord + "\"";
                                }
                                else
                                {
                                    // Each of the four values is tested on its own. A NaN appends
                                    // a quote and a number appends a comma plus the formatted
                                    // value.
                                    chartWord = chartWord + "," + String.Format(strFormatHeikinValue, ((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_OPEN_INDEX]);
                                }
                                if (double.IsNaN(((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX]))
                                {
                                    chartWord = chartWord + "\"";
                                }
                                else
                                {
                                    chartWord = chartWord + "," + String.Format(strFormatHeikinValue, ((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_HIGHT_INDEX]);
                                }

                                if (double.IsNaN(((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX]))
                                {
                                    chartWord = chartWord + "\"";
                                }
                                else
                                {
                                    chartWord = chartWord + "," + String.Format(strFormatHeikinValue, ((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_LOW_INDEX]);
                                }
                                if (double.IsNaN(((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]))
                                {
                                    chartWord = chartWord + "\"";
                                }
                                else
                                {
                                    chartWord = chartWord + "," + String.Format(strFormatHeikinValue, ((cChartHeikinAshinCalcData)arrDataKeep[i]).m_arrValue[cCandleChartData.CANDLE_CHARTVALUE_CLOSE_INDEX]);
                                }
                            }
                        }

                        // The same hide flag as the header, so technical cells appear only when
                        // their headers exist.
                        if (false == sylenex032000.IsHideAllTechChart)
                        {
                            // テクニカルチャート
                            contentTechChart(0, sylenex032000._showTech1, techChartCalcArr, ref chartWord, i, strFormatHeikinValue);
                            // chartMode runs 0 to 7 with each pane's flags and copied calculators.
                            // The resulting offsets match those passed to TitleTechChart and
                            // ParamTechChart.
                            contentTechChart(1, sylenex032000._showTech2, techChartCalcArr2, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(2, sylenex032000._showTech3, techChartCalcArr3, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(3, sylenex032000._showTech4, techChartCalcArr4, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(4, sylenex032000._showTech5, techChartCalcArr5, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(5, sylenex032000._showTech6, techChartCalcArr6, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(6, sylenex032000._showTech7, techChartCalcArr7, ref chartWord, i, strFormatHeikinValue);
                            contentTechChart(7, sylenex032000._showTech8, techChartCalcArr8, ref chartWord, i, strFormatHeikinValue);
                        }

                        // One line per row. StreamWriter.WriteLine uses the writer's default line
                        // terminator.
                        sw.WriteLine(chartWord);
                    }


                    // ファイルを閉じる
                    sw.Close();
                    // Closing the writer already closed fs. The using block still disposes the
                    // writer when the block exits.
                    fs.Close();
                }
            }
            catch (IOException ex)
            {
                // ファイル処理失敗
                MessageBox.Show(ex.Message);
            }
        }
    }
}
