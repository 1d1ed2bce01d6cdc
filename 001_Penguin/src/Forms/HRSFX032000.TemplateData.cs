/*
 * Snapshots the chart form's state into a new ChartOtherSetting for saving as a template, and
 * fills the form's lookup tables and selector combo boxes. GetTemplateData first refreshes the
 * stored heights and splitter ratios, then converts each visible tech area's height into a
 * percentage of the first tech panel. It then records scale options, visibility flags, the current
 * selections, both trend-line tools and the link combos, and builds a readable summary text.
 * InitData and the load methods fill the dictionaries and combo boxes that these selections are
 * read from. loadtimeunit and refreshcurrencypair detach their SelectedIndexChanged handlers while
 * they repopulate and reattach them at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Setting.Chart;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Dialogs;
using Penguin.Forms;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using Cursors = System.Windows.Forms.Cursors;
using DataGridView = System.Windows.Forms.DataGridView;
using Label = System.Windows.Forms.Label;
using Timer = System.Threading.Timer;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        public ChartOtherSetting GetTemplateData()
        {
            var chartOtherSetting = new ChartOtherSetting();
            SaveHeightArr();//Lưu lại độ cao & tỉ lệ thật để khi reload lại ko bị thay đổi

            // The first tech panel's height is the divisor for every percentage below. When it is
            // 0, a fallback of 260 (attached) or 250 is used so the division never divides by
            // zero.
            var result = mPanelTechChartArray[0].Height;
            if (result == 0)
            {
                result = Attached ? 260 : 250;
            }
            // Chuyển đổi ngược chiều cao của Panel Tech thành tỷ lệ %.
            var totalHeightOfTech = CalcTotalHeight();

            // Splitter ratios are recalculated only when some tech area has height and the form is
            // not being resized. showStdTechChart re-lays out the charts only when
            // CalcRatioSpliterArray reports true.
            if (totalHeightOfTech > 0 && !_isFormResizing)
            {
                if (CalcRatioSpliterArray())
                {
                    showStdTechChart();
                }
            }

            // For a shown area, the stored value is its height as a percentage of the divisor: 130
            // with a divisor of 260 gives 50. Hidden areas store 0 for both height and ratio.
            for (var index = 0; index < _chartAreaHeightArray.Length; index++)
            {
                if (mShowTechArray[index])
                {
                    chartOtherSetting.HeightOfTechChartAreaArray[index] =
                        _chartAreaHeightArray[index] * 100 / result;
                    // When the total tech height is 0, a shown area's ratio is not written and
                    // keeps whatever the new ChartOtherSetting already holds.
                    if (totalHeightOfTech > 0)
                    {
                        chartOtherSetting.RatioSpliterArray[index] = mRatioSpliterArray[index];
                    }
                }
                else
                {
                    chartOtherSetting.HeightOfTechChartAreaArray[index] = 0;
                    chartOtherSetting.RatioSpliterArray[index] = 0;
                }
            }

            // This is the raw panel height, so it can be 0 even though the percentages above used
            // the fallback divisor.
            chartOtherSetting.HeightOfPanelChart = mPanelTechChartArray[0].Height;
            chartOtherSetting.IsColapseHeaderTextOfChartAreaArray = _isColapseChartHeaderTexArray;
            chartOtherSetting.ShowCrossLine = _isShowCrossLine;
            chartOtherSetting.IsSetMinMax = IsSetMinMax;
            chartOtherSetting.MoveMode = moveMode;
            chartOtherSetting.IsSetPipMinMax = IsSetPipMinMax;
            // With min/max fixed, the user's fixed range is saved; otherwise the current standard
            // range _stdMinMax is saved instead.
            chartOtherSetting.FixMinMax = IsSetMinMax ? StdFixMinMax : _stdMinMax;
            chartOtherSetting.FixPipMinMax = StdFixPipMinMax;
            chartOtherSetting.IsFixedScaleWidth = IsFixedScaleWidth;
            // A width of 0 is stored whenever the scale width is not fixed.
            chartOtherSetting.FixedScaleWidth = IsFixedScaleWidth ? FixedScaleWidth : 0;

            // Chuyển đổi biến OtherChartSetting thành kiểu lưu trữ mới.
            var newOtherChartSetting = new OtherChartSetting();
            // The template gets a separate OtherChartSetting filled property by property, rather
            // than the form's live instance.
            CopyOtherChartSetting(newOtherChartSetting, OtherChartSetting);
            chartOtherSetting.OtherChartSettingNew = newOtherChartSetting;

            #region Ghi nhận để lưu Template

            // so luong chart std
            chartOtherSetting.ShowStd = new bool[_showStd.Length];
            // Each show-flag array is copied element by element into a new array of the same
            // length, so later changes on the form do not alter the saved template. Tech1 through
            // Tech8 below repeat the same pattern.
            for (var i = 0; i < _showStd.Length; i++)
            {
                chartOtherSetting.ShowStd[i] = _showStd[i];
            }

            // so luong chart Tech1
            chartOtherSetting.ShowTech1 = new bool[_showTech1.Length];
            for (var i = 0; i < _showTech1.Length; i++)
            {
                chartOtherSetting.ShowTech1[i] = _showTech1[i];
            }

            // so luong chart Tech2
            chartOtherSetting.ShowTech2 = new bool[_showTech2.Length];
            for (var i = 0; i < _showTech2.Length; i++)
            {
                chartOtherSetting.ShowTech2[i] = _showTech2[i];
            }

            // so luong chart Tech3
            chartOtherSetting.ShowTech3 = new bool[_showTech3.Length];
            for (var i = 0; i < _showTech3.Length; i++)
            {
                chartOtherSetting.ShowTech3[i] = _showTech3[i];
            }

            // so luong chart Tech4
            chartOtherSetting.ShowTech4 = new bool[_showTech4.Length];
            for (var i = 0; i < _showTech4.Length; i++)
            {
                chartOtherSetting.ShowTech4[i] = _showTech4[i];
            }

            // so luong chart Tech5
            chartOtherSetting.ShowTech5 = new bool[_showTech5.Length];
            for (var i = 0; i < _showTech5.Length; i++)
            {
                chartOtherSetting.ShowTech5[i] = _showTech5[i];
            }

            // so luong chart Tech6
            chartOtherSetting.ShowTech6 = new bool[_showTech6.Length];
            for (var i = 0; i < _showTech6.Length; i++)
            {
                chartOtherSetting.ShowTech6[i] = _showTech6[i];
            }

            // so luong chart Tech7
            chartOtherSetting.ShowTech7 = new bool[_showTech7.Length];
            for (var i = 0; i < _showTech7.Length; i++)
            {
                chartOtherSetting.ShowTech7[i] = _showTech7[i];
            }

            // so luong chart Tech8
            chartOtherSetting.ShowTech8 = new bool[_showTech8.Length];
            for (var i = 0; i < _showTech8.Length; i++)
            {
                chartOtherSetting.ShowTech8[i] = _showTech8[i];
            }

            chartOtherSetting.CurrencyPairText = cbbcurrentpair.Text;
            // This needs cbbtimeunit to be bound to the DataTable built in loadtimeunit and to
            // have a selected row, because the item is read as a DataRowView.
            chartOtherSetting.IntervalText = ((DataRowView)cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"]
                .ToString();
            // The interval key comes from _timeUnitSelectedKey, not from the combo's
            // SelectedValue.
            chartOtherSetting.IntervalType = _timeUnitSelectedKey;
            // The chart type is stored as the trade combo's index in text form, and IsBidType,
            // IsAskType and IsBidAskType interpret those same indices.
            chartOtherSetting.ChartType = cbbtrade.SelectedIndex.ToString();
            // The start date is saved only while the date picker is enabled, formatted with
            // DateTexts.Culture. StartDateClicked is set from the data thread's key when data and
            // a non-empty key exist, and to null otherwise. When the picker is disabled, StartDate
            // becomes empty and StartDateClicked is not touched.
            if (dtpdatesel.Enabled)
            {
                chartOtherSetting.StartDate =
                    dtpdatesel.SelectedDayValue.ToString("yyyy/MM/dd HH:mm:ss.fff", DateTexts.Culture);
                if (_dataThread != null && _dataThread.m_arrData != null &&
                    !string.IsNullOrEmpty(_dataThread.m_strKey))
                {
                    chartOtherSetting.StartDateClicked = _dataThread.m_strKey;
                }
                else
                {
                    chartOtherSetting.StartDateClicked = null;
                }
            }
            else
            {
                chartOtherSetting.StartDate = "";
            }

            chartOtherSetting.ChartZoom = cbbchartzoom.Text.Trim();
            chartOtherSetting.ScrollTimeValue = hsbchartmove.Value;
            // The summary text is "pair / time unit / chart type / zoom" followed by a resource
            // string, then the standard chart description and Tech1 to Tech8 descriptions in the
            // order the builders are called.
            var sbRet = new StringBuilder();

            //currency pair,timeunit, tradetype, chartzoom
            sbRet.Append(cbbcurrentpair.Text);
            sbRet.Append(" / ");
            sbRet.Append(cbbtimeunit.Text);
            sbRet.Append(" / ");
            // The chart-type name comes from _basicChartIndex, so it can differ from the ChartType
            // index saved above.
            sbRet.Append(cbbtrade.Items[_basicChartIndex].ToString());
            sbRet.Append(" / ");
            sbRet.Append(cbbchartzoom.Text.Trim());
            sbRet.Append(_rm32000.GetString("033011_text_8", _culInfo));

            // Each builder receives the same StringBuilder by ref and appends to it, so reordering
            // these calls reorders the saved text.
            BuildTextDisplayStringForStdChart(ref sbRet);
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech1");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech2");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech3");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech4");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech5");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech6");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech7");
            BuildTextDisplayStringForTechChart(ref sbRet, "Tech8");

            chartOtherSetting.DisplayText = sbRet.ToString();
            chartOtherSetting.HideTechCharts = _isHideAllTechChart;
            chartOtherSetting.IsMagnet = isMagnet;
            chartOtherSetting.TrendLineToolIndex = trendLineIndex;
            chartOtherSetting.SelectedLineType = lineTypeComboBox.SelectedIndex;
            chartOtherSetting.SelectedLineThichness = (int)thicknessNumbericUD.Value;
            chartOtherSetting.IsTrendLineToolOpen = isTrendLineToolOpen;
            // The external trend-line tool is reached through HRSFX033000.Instance(), and only its
            // visibility is recorded here.
            chartOtherSetting.IsExternalTrendLineToolOpen = HRSFX033000.Instance().Visible;
            // Colors are saved as "R.G.B" text. Alpha is dropped, so a restored color is always
            // opaque.
            chartOtherSetting.SelectedTrendLineColor = colorPanel1.SelectedColor.R.ToString() + "." +
                colorPanel1.SelectedColor.G.ToString() + "." +
                colorPanel1.SelectedColor.B.ToString();
            // The inline tool's line type, thickness, colour (as R.G.B text) and screen location
            // are read from frmEditorLine.
            chartOtherSetting.TrendLineTool_SelectedLineType = frmEditorLine.LineType;
            chartOtherSetting.TrendLineTool_SelectedLineThichness = frmEditorLine.LineThickness;
            chartOtherSetting.TrendLineTool_SelectedTrendLineColor = frmEditorLine.LineColor.R.ToString() + "." +
                frmEditorLine.LineColor.G.ToString() +
                "." + frmEditorLine.LineColor.B.ToString();
            chartOtherSetting.TrendLineToolPosition = frmEditorLine.Location;
            // The external tool's type, index, thickness, colour and location come from the same
            // HRSFX033000.Instance() object.
            chartOtherSetting.ExTrendLineTool_SelectedLineType = HRSFX033000.Instance().SelectedLineType;
            chartOtherSetting.ExTrendLineToolIndex = HRSFX033000.Instance().index;
            chartOtherSetting.ExTrendLineTool_SelectedLineThichness = HRSFX033000.Instance().SelectedLineThickness;
            chartOtherSetting.ExTrendLineTool_SelectedTrendLineColor = HRSFX033000.Instance().SelectedColor.R.ToString() + "." +
                                                                       HRSFX033000.Instance().SelectedColor.G.ToString() + "." +
                                                                       HRSFX033000.Instance().SelectedColor.B.ToString();
            chartOtherSetting.ExTrendLineToolPosition = HRSFX033000.Instance().Location;
            // For each link combo, a pending RestoreIndex of 0 or more wins over the visible
            // selection. For example, RestoreIndex 2 with SelectedIndex 0 saves 2. A RestoreIndex
            // of -1 falls back to SelectedIndex, which may itself be -1.
            if (cbCPLink.RestoreIndex >= 0)
            {
                chartOtherSetting.CPLinkIndex = cbCPLink.RestoreIndex;
            }
            else
            {
                chartOtherSetting.CPLinkIndex = cbCPLink.SelectedIndex;
            }
            if (cbAshiLink.RestoreIndex >= 0)
            {
                chartOtherSetting.AshiLinkIndex = cbAshiLink.RestoreIndex;
            }
            else
            {
                chartOtherSetting.AshiLinkIndex = cbAshiLink.SelectedIndex;
            }
            if (cbTradeLink.RestoreIndex >= 0)
            {
                chartOtherSetting.TradeLinkIndex = cbTradeLink.RestoreIndex;
            }
            else
            {
                chartOtherSetting.TradeLinkIndex = cbTradeLink.SelectedIndex;
            }
            if (cbNumberCandleLink.RestoreIndex >= 0)
            {
                chartOtherSetting.NumberCandleLinkIndex = cbNumberCandleLink.RestoreIndex;
            }
            else
            {
                chartOtherSetting.NumberCandleLinkIndex = cbNumberCandleLink.SelectedIndex;
            }
            chartOtherSetting.IsHorScrollLockScroll = isScrollLock;
            #endregion

            return chartOtherSetting;
        }

        // ReSharper disable once FunctionComplexityOverflow
        private void CopyOtherChartSetting(OtherChartSetting dest, OtherChartSetting src)
        {
            // Copies exactly these eighteen properties, and any property not listed here keeps the
            // destination's own value. GetTemplateData uses this to detach the saved settings from
            // the form's live object.
            dest.IsPositionDisplay = src.IsPositionDisplay;
            dest.IsCommentDisplay = src.IsCommentDisplay;
            dest.IsAlertDisplay = src.IsAlertDisplay;
            dest.IsOpenOrderDisplay = src.IsOpenOrderDisplay;
            dest.IsCloseOrderDisplay = src.IsCloseOrderDisplay;
            dest.IsPriceAtTurningPointDisplay = src.IsPriceAtTurningPointDisplay;
            dest.IsCurrentRateDisplay = src.IsCurrentRateDisplay;
            dest.IsTurningPointAlertDisplay = src.IsTurningPointAlertDisplay;
            dest.IsPositionInfoDisplay = src.IsPositionInfoDisplay;
            dest.PositionSide = src.PositionSide;
            dest.IsMenuLineDisplay = src.IsMenuLineDisplay;
            dest.IsTopRateDisplay = src.IsTopRateDisplay;
            dest.IsBottomRateDisplay = src.IsBottomRateDisplay;
            dest.IsHorizontalScrollbarDisplay = src.IsHorizontalScrollbarDisplay;
            dest.TopRatePosition = src.TopRatePosition;
            dest.BottomRatePosition = src.BottomRatePosition;
            dest.IsKeepTimeAxis = src.IsKeepTimeAxis;
            dest.CurrentRateType = src.CurrentRateType;
        }

        /// <summary>
        ///    Hàm khởi tạo dữ liệu.
        /// </summary>
        public void InitData()
        {
            //timeunit
            IntervalLut = new Dictionary<string, string>();
            // Keys and values are numbers stored as strings, and every key must be distinct
            // because Dictionary.Add throws on a duplicate. That includes the key taken from
            // OneLineHeight15.
            IntervalLut.Add(0.ToString(), 0.ToString());
            IntervalLut.Add(OneLineHeight15.ToString(), (-1).ToString());
            IntervalLut.Add(1.ToString(), 1.ToString());
            IntervalLut.Add(2.ToString(), 5.ToString());
            IntervalLut.Add(3.ToString(), 10.ToString());
            IntervalLut.Add(4.ToString(), OneLineHeight15.ToString());
            IntervalLut.Add(5.ToString(), TwoLineHeight30.ToString());
            IntervalLut.Add(6.ToString(), 60.ToString());
            IntervalLut.Add(7.ToString(), 120.ToString());
            IntervalLut.Add(8.ToString(), 240.ToString());
            IntervalLut.Add(9.ToString(), 480.ToString());
            IntervalLut.Add(13.ToString(), 720.ToString());
            IntervalLut.Add(10.ToString(), 1440.ToString());
            IntervalLut.Add(11.ToString(), 10080.ToString());
            IntervalLut.Add(12.ToString(), 43200.ToString());

            // The keys are localized texts from _rm32000 for _culInfo, and the values are resource
            // key names rather than texts. Every value is either "033011_text_2" or
            // "033011_text_4". Two source strings that localize to the same text would make Add
            // throw.
            BidLut = new Dictionary<string, string>();
            BidLut.Add(_rm32000.GetString("033011_text_1", _culInfo),
                "033011_text_2");
            BidLut.Add(_rm32000.GetString("033011_text_3", _culInfo),
                "033011_text_4");
            BidLut.Add(_rm32000.GetString("033011_text_5", _culInfo),
                "033011_text_2");
            BidLut.Add(_rm32000.GetString("033011_text_6", _culInfo),
                "033011_text_4");
            BidLut.Add(_rm32000.GetString("033011_text_7", _culInfo),
                "033011_text_2");
            BidLut.Add(_rm32000.GetString("033011_text_10", _culInfo),
                "033011_text_2");
            BidLut.Add(_rm32000.GetString("033011_text_11", _culInfo),
                "033011_text_4");
            // AskLut uses the same keys as BidLut, with the value swapped for every entry except
            // "033011_text_7", which maps to "033011_text_2" in both.
            AskLut = new Dictionary<string, string>();
            AskLut.Add(_rm32000.GetString("033011_text_1", _culInfo),
                "033011_text_4");
            AskLut.Add(_rm32000.GetString("033011_text_3", _culInfo),
                "033011_text_2");
            AskLut.Add(_rm32000.GetString("033011_text_5", _culInfo),
                "033011_text_4");
            AskLut.Add(_rm32000.GetString("033011_text_6", _culInfo),
                "033011_text_2");
            AskLut.Add(_rm32000.GetString("033011_text_7", _culInfo),
                "033011_text_2");
            AskLut.Add(_rm32000.GetString("033011_text_10", _culInfo),
                "033011_text_4");
            AskLut.Add(_rm32000.GetString("033011_text_11", _culInfo),
                "033011_text_2");
            // The tick tables cover only three of those texts and follow the same pattern: 5 and 6
            // are swapped between bid and ask, and 7 maps to "033011_text_2" in both.
            TickBidLut = new Dictionary<string, string>();
            TickBidLut.Add(_rm32000.GetString("033011_text_5", _culInfo),
                "033011_text_2");
            TickBidLut.Add(_rm32000.GetString("033011_text_6", _culInfo),
                "033011_text_4");
            TickBidLut.Add(_rm32000.GetString("033011_text_7", _culInfo),
                "033011_text_2");
            TickAskLut = new Dictionary<string, string>();
            TickAskLut.Add(_rm32000.GetString("033011_text_5", _culInfo),
                "033011_text_4");
            TickAskLut.Add(_rm32000.GetString("033011_text_6", _culInfo),
                "033011_text_2");
            TickAskLut.Add(_rm32000.GetString("033011_text_7", _culInfo),
                "033011_text_2");
        }

        /// <summary>
        /// These indices follow the seven entries added by loadtrade: 0, 2 and 5 count as bid, 1, 3
        /// and 6 as ask, and 4 as both.
        /// </summary>
        private bool IsBidType()
        {
            return cbbtrade.SelectedIndex == 0 || cbbtrade.SelectedIndex == 5 || cbbtrade.SelectedIndex == 2;
        }

        private bool IsAskType()
        {
            return cbbtrade.SelectedIndex == 1 || cbbtrade.SelectedIndex == 6 || cbbtrade.SelectedIndex == 3;
        }

        private bool IsBidAskType()
        {
            return cbbtrade.SelectedIndex == 4;
        }

        /// <summary>
        ///    hàm load danh sách các cặp tiền tệ, cho phép người sử dụng chọn cặp tiền tệ mà họ muốn
        /// </summary>
        public void loadcurrencypair()
        {
            object obj;
            string sym;
            // This appends to the existing _displayCurList and combo items without clearing them;
            // refreshcurrencypair is the version that rebuilds from empty. Only pairs marked
            // Visible are taken.
            var symList = CurencyPairs.Instance().Current;
            for (var i = 0; i < symList.Count; i++)
            {
                sym = symList[i].SymbolCode;
                obj = symList[i].SymbolText;

                if (symList[i].Visible)
                {
                    var cur = new CURRENCYPAIR(sym, (string)obj);
                    _displayCurList.Add(cur);
                }
            }

            //create look up table for currency pairs
            CurrentcyLut = new Dictionary<string, string>();
            // Maps each display text to the same text with spaces removed, for example "EUR / USD"
            // to "EUR/USD". When texts repeat, the first one wins.
            for (var i = 0; i < _displayCurList.Count; i++)
            {
                obj = ((CURRENCYPAIR)_displayCurList[i]).SymbolText;
                sym = ((CURRENCYPAIR)_displayCurList[i]).SymbolCode;

                if (!CurrentcyLut.ContainsKey((string)obj))
                {
                    CurrentcyLut.Add((string)obj, ((string)obj).Replace(" ", ""));
                }
            }

            // FindString matches items that start with the given text, so a pair whose text is a
            // prefix of an item already listed is treated as present and is not added.
            for (var i = 0; i < _displayCurList.Count; i++)
            {
                if (cbbcurrentpair.FindString(((CURRENCYPAIR)_displayCurList[i]).SymbolText) == -1)
                {
                    cbbcurrentpair.Items.Add(((CURRENCYPAIR)_displayCurList[i]).SymbolText);
                }
            }
        }

        public void refreshcurrencypair()
        {
            // The handler is detached so that clearing the items and changing the selection during
            // the rebuild do not run the selection handler. It is reattached at the end.
            cbbcurrentpair.SelectedIndexChanged -= cbbcurrentpair_SelectedIndexChanged;

            _displayCurList = new ArrayList();
            cbbcurrentpair.Items.Clear();
            object obj;
            string sym;
            var symList = CurencyPairs.Instance().Current;
            for (var i = 0; i < symList.Count; i++)
            {
                sym = symList[i].SymbolCode;
                obj = symList[i].SymbolText;
                if (symList[i].Visible)
                {
                    var cur = new CURRENCYPAIR(sym, (string)obj);
                    _displayCurList.Add(cur);
                }
            }

            //create look up table for currency pairs
            CurrentcyLut = new Dictionary<string, string>();
            for (var i = 0; i < _displayCurList.Count; i++)
            {
                obj = ((CURRENCYPAIR)_displayCurList[i]).SymbolText;
                sym = ((CURRENCYPAIR)_displayCurList[i]).SymbolCode;

                if (!CurrentcyLut.ContainsKey((string)obj))
                {
                    CurrentcyLut.Add((string)obj, ((string)obj).Replace(" ", ""));
                }
            }

            for (var i = 0; i < _displayCurList.Count; i++)
            {
                if (cbbcurrentpair.FindString(((CURRENCYPAIR)_displayCurList[i]).SymbolText) == -1)
                {
                    cbbcurrentpair.Items.Add(((CURRENCYPAIR)_displayCurList[i]).SymbolText);
                }
            }

            // A previously selected pair that is no longer visible is put back at the top of the
            // list and into the lookup table so it stays selectable, and it is then reselected.
            if (selectedCurrencyPair != null)
            {
                var symText = selectedCurrencyPair.ToString();
                if (cbbcurrentpair.FindString(symText) == -1)
                {
                    cbbcurrentpair.Items.Insert(0, selectedCurrencyPair);
                    CurrentcyLut.Add(symText, symText.Replace(" ", ""));
                }
                cbbcurrentpair.SelectedIndex = cbbcurrentpair.FindString(symText);
            }

            // _currencyIndex follows the final selection, which is -1 when nothing was selected.
            _currencyIndex = cbbcurrentpair.SelectedIndex;
            cbbcurrentpair.SelectedIndexChanged += cbbcurrentpair_SelectedIndexChanged;
        }

        /// <summary>
        ///    hàm load combosux cho phép chọn đơn vị thời gian
        /// </summary>
        public void loadtimeunit()
        {
            // The handler is detached while the table is built and bound. id keeps the interval
            // key that was selected before the rebuild.
            cbbtimeunit.SelectedIndexChanged -= cbbtimeunit_SelectedIndexChanged;
            int firstInterval = -1;
            var id = _timeUnitSelectedKey;

            var lstTimeUnitDisplay = new ArrayList();

            // Each configured item's text is matched against the enumIntervalType names. A match
            // stores the enum's integer in the row and maps that integer to the row's index in
            // dictionaryIntervalType. An item with no matching name still gets a row, but with no
            // IntervalType value.
            foreach (var intervalResource in ChartAshiItemSetting.Instance().LstChartAshiItemSetting)
            {
                lstTimeUnitDisplay.Add(intervalResource);
            }
            DataTable chartAshiType = new DataTable();
            chartAshiType.Columns.Add("IntervalType", typeof(int));
            chartAshiType.Columns.Add("IntervalTypeDescription", typeof(string));

            dictionaryIntervalType.Clear();
            for (var i = 0; i < lstTimeUnitDisplay.Count; i++)
            {
                DataRow chartAshiTypeRow = chartAshiType.NewRow();

                //Add display
                foreach (var name in Enum.GetNames(typeof(enumIntervalType)))
                {
                    if (name == lstTimeUnitDisplay[i].ToString())
                    {
                        var arrayIntervalType = (int)Enum.Parse(typeof(enumIntervalType), name);
                        if (firstInterval == -1)
                        {
                            firstInterval = arrayIntervalType;
                        }
                        dictionaryIntervalType.Add(arrayIntervalType, i);
                        chartAshiTypeRow["IntervalType"] = arrayIntervalType;
                        break;
                    }
                }

                if (lstTimeUnitDisplay[i].ToString() == enumIntervalType.Minute_5.ToString() &&
                    string.IsNullOrEmpty(id))
                    _timeUnitSelectedKey = ((int)enumIntervalType.Minute_5).ToString();

                // The row's display text is the localized resource whose name is the item's own
                // text.
                chartAshiTypeRow["IntervalTypeDescription"] = _rm32000.GetString(lstTimeUnitDisplay[i].ToString(), _culInfo);
                chartAshiType.Rows.Add(chartAshiTypeRow);
            }

            // With no earlier selection, the first matched interval becomes the selected key.
            if (string.IsNullOrEmpty(id) && firstInterval != -1)
            {
                _timeUnitSelectedKey = firstInterval.ToString();
            }

            cbbtimeunit.DataSource = chartAshiType;
            cbbtimeunit.DisplayMember = "IntervalTypeDescription";
            cbbtimeunit.ValueMember = "IntervalType";
            // The earlier key is put back here, so the defaults chosen above apply only when there
            // was no earlier selection.
            if (!string.IsNullOrEmpty(id))
            {
                _timeUnitSelectedKey = id;
            }
            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    // An earlier interval that is still in the list is selected by value.
                    // Otherwise a row carrying that key and _timeUnitSelectedText is inserted at
                    // the top and selected, so an interval that is no longer configured still
                    // shows.
                    if (dictionaryIntervalType.ContainsKey(int.Parse(id)))
                    {
                        cbbtimeunit.SelectedValue = int.Parse(_timeUnitSelectedKey);
                    }
                    else
                    {
                        var dtRemote = cbbtimeunit.DataSource as DataTable;
                        var row = dtRemote.NewRow();
                        row["IntervalType"] = id;
                        row["IntervalTypeDescription"] = _timeUnitSelectedText;
                        dtRemote.Rows.InsertAt(row, 0);
                        cbbtimeunit.SelectedIndex = 0;
                    }
                }
                else
                {
                    cbbtimeunit.SelectedValue = int.Parse(_timeUnitSelectedKey);
                }
            }
            catch
            {
                cbbtimeunit.SelectedIndex = 0;
            }
            cbbtimeunit.SelectedIndexChanged += cbbtimeunit_SelectedIndexChanged;
        }

        /// <summary>
        ///    hàm hiển thị loại biểu đồ
        /// </summary>
        public void loadtrade()
        {
            // The order of these seven localized names fixes the index meaning used by IsBidType,
            // IsAskType and IsBidAskType.
            var val = new[]
            {
                _rm32000.GetString("033011_text_46",_culInfo),_rm32000.GetString("033011_text_47",_culInfo),_rm32000.GetString("033011_text_53",_culInfo),_rm32000.GetString("033011_text_54",_culInfo),
                _rm32000.GetString("033011_text_55",_culInfo),_rm32000.GetString("033011_text_56",_culInfo),_rm32000.GetString("033011_text_57",_culInfo)
            };
            cbbtrade.Items.Clear();
            // DropDownList allows a choice only from the list, so the index always names one of
            // the seven entries.
            cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;
            for (var i = 0; i < val.Length; i++)
            {
                cbbtrade.Items.Add(val[i]);
            }

            cbbtrade.SelectedIndex = 0;
        }

        public void loadDateTimeSearch()
        {
            try
            {
                // MaxDate is set to the moment of the call and is not moved later. Any exception
                // while setting the range is swallowed, leaving the picker's earlier limits.
                dtpdatesel.MinDate = new DateTime(1998, 1, 1);
                dtpdatesel.MaxDate = DateTime.Now;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///    hàm hiển thị zoom biểu đồ
        /// </summary>
        public void loadzoomstep()
        {
            cbbchartzoom.Items.Clear();
            // The zoom steps are added as boxed ints, which SetTextForCBBChartZoom relies on when
            // it checks membership with an int.
            var val = new[] { 10, 50, 100, 200, 300, 400, TIMER_UPDATE_DATA_FOR_CHART, 600, 700, 800, 900, 1000 };
            for (var i = 0; i < val.Length; i++)
            {
                cbbchartzoom.Items.Add(val[i]);
            }

            // Empty menus replace the combo's default text menu and the form's context menu strip.
            cbbchartzoom.ContextMenu = new ContextMenu();
            ContextMenuStrip = new ContextMenuStrip();
        }

        private void SetTextForCBBChartZoom(int value, bool isFromLoadTemplate)
        {
            // A value that is not in the list clears the selection and shows a label instead, for
            // example 250 gives "等倍 (250)". That zoom is applied only when the value comes from a
            // loaded template. A listed value is simply selected.
            if (!cbbchartzoom.Items.Contains(value))
            {
                cbbchartzoom.SelectedIndex = -1;
                cbbchartzoom.Text = string.Format("等倍 ({0})", value);
                if (isFromLoadTemplate)
                {
                    DoChartZoom(value);
                }
            }
            else
            {
                cbbchartzoom.SelectedItem = value;
            }
        }
    }
}
