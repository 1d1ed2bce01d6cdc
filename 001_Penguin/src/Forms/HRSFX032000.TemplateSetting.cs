/*
 * Restores a chart form's whole state from a saved template and reports that state back for saving
 * and template lists. Loading resets flags and cached prices, merges the display options, takes
 * the per-chart settings from the chart-setting form, and then derives the visible indicator
 * groups, cross-line, fixed scales, trend-line tool, combo selections, font-based margins and
 * panel heights before redrawing. Saving and template queries are handed to that same
 * chart-setting form. GetTemplateInformation joins the localized labels of every shown standard
 * and technical item into one summary string.
 */
#region

using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;

#endregion

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Applies every part of a template in a fixed order: flags, display options, chart
        /// settings, scales, tools, combos, fonts, then panel heights. Combo selections are made
        /// while _selectedIndexChangedEvent is false, and the flag is set back to true only once
        /// the currency, time-unit and candle combos are settled.
        /// </summary>
        public void loadTemplateByTemplateSetting(TemplateSetting templateSetting)
        {
            // Both flags are raised before any combo is touched, so selection changes made during
            // the load see the loading state rather than a user change.
            mIsLoadOnStartup = true;
            _selectedIndexChangedEvent = false;
            ChartOtherSetting chartOtherSetting = templateSetting.ChartOtherConfig;
            _isHideAllTechChart = chartOtherSetting.HideTechCharts;
            _scrollTimeValue = chartOtherSetting.ScrollTimeValue;
            _isInitState = true;
            // Cached price values start again from zero for the newly loaded template.
            _openPrice = _closePrice = _highPrice = _lowPrice = _chartValue = 0;
            // ConvertOldSettingToNewSetting writes straight into the properties of
            // OtherChartSetting, so an instance must exist before either branch below runs.
            if (OtherChartSetting == null)
                OtherChartSetting = new OtherChartSetting();
            // A new-format options object is copied into the current instance; an old-format
            // template carries only a bool array, which is converted entry by entry.
            if (chartOtherSetting.OtherChartSettingNew != null)
                CopyOtherChartSetting(OtherChartSetting, chartOtherSetting.OtherChartSettingNew);
            else
                ConvertOldSettingToNewSetting(chartOtherSetting.OtherChartSetting);
            // The loop below only ever sets group flags to true, so every flag is cleared first to
            // drop groups from the previous template.
            ResetShowTechArray();
            // The returned list holds one chart setting per slot, except slot 108, which holds a
            // bool that is read after the loop.
            ArrayList mGuiArray = _frmChartSetting.LoadTemplateByTemplateSetting(templateSetting);
            // Taking the smaller count keeps both the list and the array in range; slots beyond
            // the list's length keep their earlier settings.
            int loopCount = Math.Min(mGuiArray.Count, _chartSetting.Length);
            for (int i = 0; i < loopCount; ++i)
            {
                // Slot 108 holds a boxed bool, and casting it to cChartSetting would throw
                // InvalidCastException.
                if (i == 108) continue;
                _chartSetting[i] = (cChartSetting) mGuiArray[i];
                if (_chartSetting[i] != null)
                {
                    cChartSetting mTemp = _chartSetting[i];
                    if (mTemp != null && mTemp.m_bVisible)
                    {
                        // Each visible setting marks the indicator group its GUI id falls in. For
                        // example, id 40 lies in 35..46 and sets mShowTechArray[2]. Ids outside
                        // every listed range, such as 31, 34 or 107, set no flag.
                        if ((mTemp.m_iGUIID >= 9 && mTemp.m_iGUIID <= 18) || mTemp.m_iGUIID == 19 || mTemp.m_iGUIID == 32)
                            mShowTechArray[0] = true;
                        else if ((mTemp.m_iGUIID >= 20 && mTemp.m_iGUIID <= 29) || mTemp.m_iGUIID == 30 || mTemp.m_iGUIID == 33)
                            mShowTechArray[1] = true;
                        else if (mTemp.m_iGUIID >= 35 && mTemp.m_iGUIID <= 46)
                            mShowTechArray[2] = true;
                        else if (mTemp.m_iGUIID >= 47 && mTemp.m_iGUIID <= 58)
                            mShowTechArray[3] = true;
                        else if (mTemp.m_iGUIID >= 59 && mTemp.m_iGUIID <= 70)
                            mShowTechArray[4] = true;
                        else if (mTemp.m_iGUIID >= 71 && mTemp.m_iGUIID <= 82)
                            mShowTechArray[5] = true;
                        else if (mTemp.m_iGUIID >= 83 && mTemp.m_iGUIID <= 94)
                            mShowTechArray[6] = true;
                        else if (mTemp.m_iGUIID >= 95 && mTemp.m_iGUIID <= 106)
                            mShowTechArray[7] = true;
                    }
                }
            }
            // When the list reaches slot 108, its bool overrides the HideTechCharts value read at
            // the start; shorter lists keep that earlier value.
            if (mGuiArray.Count > 108)
            {
                _isHideAllTechChart = (bool)mGuiArray[108];
            }
            // One saved cross-line flag drives the field, item1Check and both menu items. The sync
            // check boxes follow the workspace setting, not the template.
            _isShowCrossLine = chartOtherSetting.ShowCrossLine;
            item1Check = chartOtherSetting.ShowCrossLine;
            tscmCrossLine.Checked = chartOtherSetting.ShowCrossLine;
            tstmCrossLine.Checked = chartOtherSetting.ShowCrossLine;
            tscmSyncCrossLine.Checked = tstmSyncCrossLine.Checked = Workspace.IsCrosslineSync;
            
            // Runtime objects are built only on the first load. Later loads reuse the existing
            // list.
            if (_runtimeObjectList == null)
            {
                loadRunTimeObjects();
                _runtimeObjectList = loadMoveableObjects(_runtimeObjectList);
            }

            btnactrule.IsClicked = item1Check;
            btnactrule_ChangeIconBySyncStatus();
            // The first runtime object's visibility is tied to the saved cross-line flag.
            if (_runtimeObjectList.Count > 0)
            {
                var co = (cChartObject)_runtimeObjectList[0];
                if (co != null)
                {
                    co.m_bIsVisible = _isShowCrossLine;
                }
            }

            // With a fixed range, the saved pair becomes a new StdFixMinMax array. Without one,
            // the pair goes to _stdMinMax and any existing StdFixMinMax is zeroed in place instead
            // of being replaced.
            IsSetMinMax = chartOtherSetting.IsSetMinMax;
            IsSetPipMinMax = chartOtherSetting.IsSetPipMinMax;
            if (chartOtherSetting.IsSetMinMax)
            {
                StdFixMinMax = new double[2];
                StdFixMinMax[0] = chartOtherSetting.FixMinMax[0];
                StdFixMinMax[1] = chartOtherSetting.FixMinMax[1];
            }
            else
            {
                _stdMinMax = new double[2];
                _stdMinMax[0] = chartOtherSetting.FixMinMax[0];
                _stdMinMax[1] = chartOtherSetting.FixMinMax[1];
                if (StdFixMinMax != null)
                {
                    StdFixMinMax[0] = 0.0;
                    StdFixMinMax[1] = 0.0;
                }
            }

            // The pip range is copied whether or not IsSetPipMinMax is on.
            StdFixPipMinMax = new double[2];
            StdFixPipMinMax[0] = chartOtherSetting.FixPipMinMax[0];
            StdFixPipMinMax[1] = chartOtherSetting.FixPipMinMax[1];
            IsFixedScaleWidth = chartOtherSetting.IsFixedScaleWidth;
            // A width of 0 is stored whenever the scale width is not fixed.
            if (IsFixedScaleWidth)
            {
                FixedScaleWidth = chartOtherSetting.FixedScaleWidth;
            }
            else
            {
                FixedScaleWidth = 0;
            }
            // The saved object is assigned here, replacing the instance that was filled in above.
            // An old-format template keeps the instance converted from its flag array.
            if (chartOtherSetting.OtherChartSettingNew != null)
            {
                OtherChartSetting = chartOtherSetting.OtherChartSettingNew;
            }
            // This is read after the replacement above, so it comes from the saved object or, for
            // old templates, from the converted instance.
            isKeepCandlePosition = OtherChartSetting.IsKeepTimeAxis;
            _showStd = chartOtherSetting.ShowStd;
            _showTech1 = chartOtherSetting.ShowTech1;
            _showTech2 = chartOtherSetting.ShowTech2;
            _showTech3 = chartOtherSetting.ShowTech3;
            _showTech4 = chartOtherSetting.ShowTech4;
            _showTech5 = chartOtherSetting.ShowTech5;
            _showTech6 = chartOtherSetting.ShowTech6;
            _showTech7 = chartOtherSetting.ShowTech7;
            _showTech8 = chartOtherSetting.ShowTech8;

            // The saved open state of the trend-line tool drives the button, the tool UI and the
            // menu check together.
            isTrendLineToolOpen = chartOtherSetting.IsTrendLineToolOpen;
            btnacttrend.IsClicked = IsActiveTrendLineTool;
            LoadUIByActrendButtonClick(isTrendLineToolOpen);
            ShowCheckMenuStripTrendLine(isTrendLineToolOpen);

            isMagnet = chartOtherSetting.IsMagnet;
            moveMode = chartOtherSetting.MoveMode;
            // The move button shows as pressed only when the saved mode is On.
            btnactmove.IsClicked = moveMode == OnOffMode.On;
            if (isMagnet)
            {
                btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOnImage;
            }
            else
            {
                btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOffImage;
            }

            // Only a positive saved index replaces trendLineIndex; 0 or a negative value keeps the
            // current one. A saved Shutoff index becomes Move when the tool is closed.
            if (chartOtherSetting.TrendLineToolIndex > 0)
            {
                trendLineIndex = chartOtherSetting.TrendLineToolIndex;
                if (trendLineIndex == (int)Penguin.AppCode.Chart.Trenline.TrendLineToolType.Shutoff && !isTrendLineToolOpen)
                {
                    trendLineIndex = (int)Penguin.AppCode.Chart.Trenline.TrendLineToolType.Move;
                }
            }

            // trendLineIndex counts from 1. For example, index 3 gives buttons[2] the trendlineOff
            // image and every other button the trendlineOn image. Index 0 matches no button, so
            // all of them get the On image.
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].BackgroundImage = i == trendLineIndex - 1 ? trendlineOff[i] : trendlineOn[i];
                // The editor's type, thickness, position and color are restored only when the
                // selected button is the edit-type button.
                if (i == trendLineIndex - 1 && buttons[i].Name.Equals(btnEditType.Name))
                {
                    if (isTrendLineToolOpen)
                    {
                        m_needToShowTrendlineSetting = true;
                    }
                    else
                    {
                        m_needToShowTrendlineSetting = false;
                    }
                    frmEditorLine.LineType = chartOtherSetting.TrendLineTool_SelectedLineType;
                    frmEditorLine.LineThickness = chartOtherSetting.TrendLineTool_SelectedLineThichness;
                    frmEditorLine.Location = new System.Drawing.Point(chartOtherSetting.TrendLineToolPosition.X, chartOtherSetting.TrendLineToolPosition.Y);
                    if (!string.IsNullOrEmpty(chartOtherSetting.TrendLineTool_SelectedTrendLineColor))
                    {
                        // Colors are stored as three dot-separated parts, e.g. "255.128.0" gives
                        // Color.FromArgb(255, 128, 0). Any other part count leaves the current
                        // color unchanged.
                        var colors = chartOtherSetting.TrendLineTool_SelectedTrendLineColor.Split('.');
                        if (colors.Length == 3)
                        {
                            frmEditorLine.LineColor = System.Drawing.Color.FromArgb(Int32.Parse(colors[0]), Int32.Parse(colors[1]), Int32.Parse(colors[2]));
                        }
                    }
                }
            }

            // These are the general line controls, set from their own saved values and kept apart
            // from the editor's trend-line values above.
            thicknessNumbericUD.Value = chartOtherSetting.SelectedLineThichness;
            lineTypeComboBox.SelectedIndex = chartOtherSetting.SelectedLineType;
            if (!string.IsNullOrEmpty(chartOtherSetting.SelectedTrendLineColor))
            {
                var colors = chartOtherSetting.SelectedTrendLineColor.Split('.');
                if (colors.Length == 3)
                {
                    colorPanel1.SelectedColor = System.Drawing.Color.FromArgb(Int32.Parse(colors[0]), Int32.Parse(colors[1]), Int32.Parse(colors[2]));
                }
            }

            // FindString returns -1 when no item starts with the text. A pair missing from the
            // list, other than "none", is inserted at the top, selected, and registered in
            // CurrentcyLut without its slashes, e.g. "EUR/USD" maps to "EURUSD". For "none" the
            // index stays -1.
            int currentPairIndex = cbbcurrentpair.FindString(chartOtherSetting.CurrencyPairText);
            if (currentPairIndex == -1 && chartOtherSetting.CurrencyPairText != "none")
            {
                cbbcurrentpair.Items.Insert(0, chartOtherSetting.CurrencyPairText);
                currentPairIndex = 0;
                CurrentcyLut.Add(chartOtherSetting.CurrencyPairText, chartOtherSetting.CurrencyPairText.Replace("/", ""));
            }
            // The combo is hidden while its index changes. If the assignment throws, the first
            // item is selected and the combo is shown again.
            try
            {
                cbbcurrentpair.Visible = false;
                cbbcurrentpair.SelectedIndex = currentPairIndex;
                cbbcurrentpair.Visible = true;
            }
            catch (Exception e)
            {
                cbbcurrentpair.SelectedIndex = 0;
                cbbcurrentpair.Visible = true;
                Console.WriteLine(e.Message);
            }

            #region _6_link
            // Link combos are restored only when LinkSetting is not 1, and negative saved indices
            // are skipped. If any assignment throws, the catch stores every non-negative index in
            // RestoreIndex, including indices that were already applied.
            if (OperationSetting.Instance().LinkSetting != 1)
            {
                try
                {
                    if (chartOtherSetting.CPLinkIndex >= 0)
                    {
                        cbCPLink.SelectedIndex = chartOtherSetting.CPLinkIndex;
                    }
                    if (chartOtherSetting.AshiLinkIndex >= 0)
                    {
                        cbAshiLink.SelectedIndex = chartOtherSetting.AshiLinkIndex;
                    }
                    if (chartOtherSetting.TradeLinkIndex >= 0)
                    {
                        cbTradeLink.SelectedIndex = chartOtherSetting.TradeLinkIndex;
                    }
                    if (chartOtherSetting.NumberCandleLinkIndex >= 0)
                    {
                        cbNumberCandleLink.SelectedIndex = chartOtherSetting.NumberCandleLinkIndex;
                    }
                }
                catch
                {
                    if (chartOtherSetting.CPLinkIndex >= 0)
                    {
                        cbCPLink.RestoreIndex = chartOtherSetting.CPLinkIndex;
                    }
                    if (chartOtherSetting.AshiLinkIndex >= 0)
                    {
                        cbAshiLink.RestoreIndex = chartOtherSetting.AshiLinkIndex;
                    }
                    if (chartOtherSetting.TradeLinkIndex >= 0)
                    {
                        cbTradeLink.RestoreIndex = chartOtherSetting.TradeLinkIndex;
                    }
                    if (chartOtherSetting.NumberCandleLinkIndex >= 0)
                    {
                        cbNumberCandleLink.RestoreIndex = chartOtherSetting.NumberCandleLinkIndex;
                    }
                }
            }
            #endregion

            #region -- Time Unit Choice --
            // The saved interval type is parsed as an int and mapped to a combo index. An unknown
            // type whose text is not yet listed gets a new row inserted at the top of the bound
            // table and selected. Anything else, including a non-numeric type that throws in
            // int.Parse, selects the first item.
            try
            {
                if (dictionaryIntervalType.ContainsKey(int.Parse(chartOtherSetting.IntervalType)))
                {
                    cbbtimeunit.SelectedIndex = dictionaryIntervalType[int.Parse(chartOtherSetting.IntervalType)];
                }
                else if (!string.IsNullOrEmpty(chartOtherSetting.IntervalText) && cbbtimeunit.FindString(chartOtherSetting.IntervalText) == -1)
                {
                    mIsLoadOnStartup = true;
                    DataTable ds = (DataTable)cbbtimeunit.DataSource;
                    DataRow rNew = ds.NewRow();
                    rNew["Key"] = chartOtherSetting.IntervalType;
                    rNew["Description"] = chartOtherSetting.IntervalText;
                    ds.Rows.InsertAt(rNew, 0);
                    cbbtimeunit.SelectedIndex = 0;
                    // Setting the flag to false here also ends the loading state raised at the
                    // start, so it stays false for the rest of this load.
                    mIsLoadOnStartup = false;
                }
                else
                {
                    cbbtimeunit.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                cbbtimeunit.SelectedIndex = 0;
                Console.WriteLine(e.Message);
            }
            // The key decides which candle list is built below. The text is read from the bound
            // row of the selected item.
            _timeUnitSelectedKey = cbbtimeunit.SelectedValue.ToString();
            _timeUnitSelectedText = ((System.Data.DataRowView)cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"].ToString();
            #endregion

            #region -- Chart Candle Choice --
            // Key "0" gets the three-item list; every other key gets the seven-item list. The
            // saved ChartType index is applied to whichever list was built.
            string[] candleTypes = new string[]
            {
                _rm32000.GetString("RM32000_MINUTES", _culInfo), _rm32000.GetString("RM32000_HOURLY", _culInfo),
                _rm32000.GetString("RM32000_DAILY", _culInfo), _rm32000.GetString("RM32000_MONTHLY", _culInfo),
                _rm32000.GetString("RM32000_YEARPLY", _culInfo), _rm32000.GetString("RM32000_MINUTES1", _culInfo),
                _rm32000.GetString("RM32000_RANGETICK", _culInfo)
            };
            string[] candleTypes2 = new string[]
            {
                _rm32000.GetString("RM32000_DAILY", _culInfo), _rm32000.GetString("RM32000_MONTHLY", _culInfo),
                _rm32000.GetString("RM32000_YEARPLY", _culInfo)
            };
            cbbtrade.Items.Clear();
            cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;
            switch (_timeUnitSelectedKey)
            {
                case "0":
                    for (int i = 0; i < candleTypes2.Length; i++)
                    {
                        cbbtrade.Items.Add(candleTypes2[i]);
                    }
                    break;
                default:
                    for (int i = 0; i < candleTypes.Length; i++)
                    {
                        cbbtrade.Items.Add(candleTypes[i]);
                    }
                    break;
            }
            // A non-numeric ChartType, or an index past the end of the list, throws and falls back
            // to 0. For example, ChartType "5" under key "0" has only three items to choose from.
            try
            {
                cbbtrade.SelectedIndex = int.Parse(chartOtherSetting.ChartType);
            }
            catch (Exception e)
            {
                cbbtrade.SelectedIndex = 0;
                Console.WriteLine(e.Message);
            }
            #endregion


            // An empty start date disables the picker and the up-to-date button. Otherwise the
            // date is parsed in yyyyMMdd form, and Tag keeps the saved clicked state.
            if (!chartOtherSetting.StartDate.Equals(""))
            {
                dtpdatesel.SelectedDayValue = DateTexts.ParseExact(chartOtherSetting.StartDate, "yyyyMMdd");
                dtpdatesel.Tag = chartOtherSetting.StartDateClicked;
                dtpdatesel.Enabled = true;
                dtpdatesel.Enable = true;
                if (dtpdatesel.SelectedDayText != null)
                {
                    btnuptodate.Enabled = true;
                }
            }
            else
            {
                dtpdatesel.Enabled = false;
                dtpdatesel.Enable = false;
                btnuptodate.Enabled = false;
            }

            // The zoom defaults to 100 when none is saved. Any saved value other than
            // DEFAULT_CHART_ZOOM sets _isDiffZoom; this method never clears it.
            int chartZoom = 100;
            if (!string.IsNullOrEmpty(chartOtherSetting.ChartZoom))
            {
                chartZoom = int.Parse(chartOtherSetting.ChartZoom);
                if (chartOtherSetting.ChartZoom != DEFAULT_CHART_ZOOM)
                {
                    _isDiffZoom = true;
                }
            }
            SetTextForCBBChartZoom(chartZoom, true);
            _viewPortWidth = chartZoom;
            // The indices are cached only after the combos settle. Selection handling is then
            // switched back on and the header is refreshed with the final values.
            _currencyIndex = cbbcurrentpair.SelectedIndex;
            _basicChartIndex = cbbtrade.SelectedIndex;
            _selectedIndexChangedEvent = true;

            UpdateHeaderText();

            cChartDetailSetting detailCurrentRateSetting;
            // The detail setting at slot TwoLineHeight30 supplies the text sizes. Each size is
            // multiplied by 1.3333334 to get a pixel font size, e.g. 12 gives 16 px.
            detailCurrentRateSetting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
            float t1 = detailCurrentRateSetting.PriceAxisTextSize, t2 = detailCurrentRateSetting.BottomLeft4ValueTextSize;
            double theHighestPriceOnAxis = 9d;
            // A single formatted digit serves as the sample text whose measured height sets the
            // axis and header areas below.
            string text = string.Format(_formatParser, theHighestPriceOnAxis);
            Font font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (t1 * (float) 1.3333334), GraphicsUnit.Pixel);
            Font currentRateFont;
            // The current-rate font uses one size less than its setting and is bold only when the
            // setting is 17, e.g. (17 - 1) * 1.3333334 gives about 21.3 px.
            if (t2 == 17)
            {
                currentRateFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, ((t2 - 1) * (float)1.3333334), FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                currentRateFont = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, ((t2 - 1) * (float)1.3333334), GraphicsUnit.Pixel);
            }
            lblCurrentPrice.Font = currentRateFont;
            SizeF rectTextSize = chartStd.drawingGraphics.MeasureString(text, font);
            // The integer part of the price-axis size picks the right margin: 10 to 12 give 63, 14
            // gives 67, 17 gives 82 and 22 gives 106. Sizes 13, 15, 16 and all others keep the
            // current margin.
            switch ((int) t1)
            {
                case 10:
                case 11:
                case 12:
                    _marginRight = 63;
                    break;
                case 13:
                    break;
                case 14:
                    _marginRight = 67;
                    break;
                case 15:
                    break;
                case 16:
                    break;
                case 17:
                    _marginRight = 82;
                    break;
                case 22:
                    _marginRight = 106;
                    break;
                default:
                    break;
            }

            #region --height for TimeAxis
            float t3 = detailCurrentRateSetting.TimeAxisTextSize;
            font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (t3 * (float) 1.3333334), GraphicsUnit.Pixel);
            rectTextSize = chartStd.drawingGraphics.MeasureString(text, font);
            // The time-axis height is the measured text height truncated, minus 6. For example, a
            // height of 18.4 gives 12, which is then raised to OneLineHeight15 whenever it falls
            // below that value.
            TimeAxisHeightArea = (int) rectTextSize.Height - 6;
            if (TimeAxisHeightArea < OneLineHeight15)
            {
                TimeAxisHeightArea = OneLineHeight15;
            }
            #endregion
            #region --calculation HeightTop4PriceArea and IndicatorHeightArea by Value--
            //A4:top 4 value height at the highest
            float t4 = detailCurrentRateSetting.TopLeft4ValueTextSize;
            font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (t4 * (float)1.3333334), GraphicsUnit.Pixel);
            rectTextSize = chartStd.drawingGraphics.MeasureString(text, font);
            SetHeightTop4PriceAreaByValue(rectTextSize);
            //A5:indicator text size at the highest
            float t5 = detailCurrentRateSetting.DisplayTechnicalTextSize;
            font = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (t5 * (float) 1.3333334), GraphicsUnit.Pixel);
            rectTextSize = chartStd.drawingGraphics.MeasureString(text, font);
            SetHeightMarginTopTechAreaByValue(rectTextSize);
            #endregion
            _isColapseChartHeaderTexArray = chartOtherSetting.IsColapseHeaderTextOfChartAreaArray;
            isScrollLock = chartOtherSetting.IsHorScrollLockScroll;
            int totalHeightTemp = 0;
            bool isPanelChartRemoved = false;
            // A saved height of 0 means the first technical panel's current height is used. A
            // negative height means the chart panel is detached from clientpanel and sized from
            // AttachedInfo during layout, then added back at the end.
            int heightOfPanelChart = chartOtherSetting.HeightOfPanelChart == 0 ? mPanelTechChartArray[0].Height : chartOtherSetting.HeightOfPanelChart;
            if (heightOfPanelChart < 0)
            {
                isPanelChartRemoved = true;
                clientpanel.Controls.Remove(this.pnlchart);
                this.pnlchart.Height = heightOfPanelChart = AttachedInfo._size.Height - 50;
            }

            // For each area, a nonzero ratio height wins over the percentage height. For example,
            // with a 500 px panel, 20 percent gives 100 and ratio 0.3 gives 150, so 150 is used.
            // Once the running total passes the panel height, all areas are recomputed evenly and
            // the loop stops, so later ratio entries keep their earlier values.
            for (int i = 0; i < chartOtherSetting.HeightOfTechChartAreaArray.Length; i++)
            {
                int heightInDefault = chartOtherSetting.HeightOfTechChartAreaArray[i] * heightOfPanelChart / 100;
                int heightInRatio = (int)(chartOtherSetting.RatioSpliterArray[i] * heightOfPanelChart);
                if (heightInRatio == 0)
                {
                    _chartAreaHeightArray[i] = heightInDefault;
                }
                else
                {
                    _chartAreaHeightArray[i] = heightInRatio;
                }
                mRatioSpliterArray[i] = chartOtherSetting.RatioSpliterArray[i];
                totalHeightTemp += _chartAreaHeightArray[i];

                if( totalHeightTemp > heightOfPanelChart  )
                {
                    CalcHeightOfChartAreaArray();
                    break;
                }
            }
            
            // The resizing flag is raised just before the charts are laid out with the heights
            // computed above.
            _isFormResizing = true;
            showStdTechChart();

            //  Tai thoi diem nay, da khoi tao gia tri PanelChart xong
            if (isPanelChartRemoved)
            {
                clientpanel.Controls.Add(this.pnlchart);
                clientpanel.Invalidate();
            }
        }

        /// <summary>
        /// Maps the old bool array by position. The first seven entries are always read, and each
        /// length check guards a whole group, so the array is expected to hold 7, 8, 10, 14 or at
        /// least 17 entries.
        /// </summary>
        private void ConvertOldSettingToNewSetting(Boolean[] _oldSetting)
        {
            OtherChartSetting.IsCommentDisplay = _oldSetting[0];
            OtherChartSetting.IsAlertDisplay = _oldSetting[1];
            OtherChartSetting.IsPositionDisplay = _oldSetting[2];
            OtherChartSetting.IsOpenOrderDisplay = _oldSetting[3];
            OtherChartSetting.IsCloseOrderDisplay = _oldSetting[4];
            OtherChartSetting.IsPriceAtTurningPointDisplay = _oldSetting[5];
            OtherChartSetting.IsCurrentRateDisplay = _oldSetting[6];
            if (_oldSetting.Length > 7)
                OtherChartSetting.IsTurningPointAlertDisplay = _oldSetting[7];
            if (_oldSetting.Length > 8)
            {
                OtherChartSetting.IsPositionInfoDisplay = _oldSetting[8];
                // A true entry 9 selects Before; false selects After.
                OtherChartSetting.PositionSide = _oldSetting[9] ? (int)CommonConstant.PositionBuySell.Before : (int)CommonConstant.PositionBuySell.After;
            }
            if (_oldSetting.Length > 10)
            {
                OtherChartSetting.IsMenuLineDisplay = _oldSetting[10];
                OtherChartSetting.IsTopRateDisplay = _oldSetting[11];
                OtherChartSetting.IsBottomRateDisplay = _oldSetting[12];
                OtherChartSetting.IsHorizontalScrollbarDisplay = _oldSetting[13];
            }
            if (_oldSetting.Length > 14)
            {
                // A true entry selects Left; false selects the value cast from
                // PositionBuySell.After.
                OtherChartSetting.TopRatePosition = (_oldSetting[14] ? (int)CommonConstant.LeftRight.Left : (int)CommonConstant.PositionBuySell.After);
                OtherChartSetting.BottomRatePosition = (_oldSetting[15] ? (int)CommonConstant.LeftRight.Left : (int)CommonConstant.PositionBuySell.After);
                OtherChartSetting.IsKeepTimeAxis = _oldSetting[16];
            }
        }

        /// <summary>
        /// Divides the panel evenly. The height comes from the first technical panel, or from
        /// mHeightOfPanelChartOnStartUp when that height is 0 or less. A fifth is reserved, and the
        /// rest is split among the shown charts, with a count of 0 treated as 1. For example, 600
        /// px with 3 charts and a 4 px splitter gives (600 - 120) / 3 - 4 = 156 for every area.
        /// </summary>
        private void CalcHeightOfChartAreaArray()
        {
            int heightOfPanelChart = mPanelTechChartArray[0].Height > 0 ? mPanelTechChartArray[0].Height : mHeightOfPanelChartOnStartUp;
            int heightDefaultForChartArea20Png = 20 * heightOfPanelChart / 100;
            int count = GetNumberOfTechChartShowed();
            int heightForTechChartShowed = (heightOfPanelChart - heightDefaultForChartArea20Png) / (count == 0 ? 1 : count);
            for (int i = 0; i < _chartAreaHeightArray.Length; i++)
            {
                _chartAreaHeightArray[i] = heightForTechChartShowed - mPanelTechChartArray[0].SplitterWidth;
            }
        }

        public void saveTemplate(String _templateId)
        {
            _frmChartSetting.AddTemplateByID(_templateId);
        }

        /// <summary>
        /// Returns null when no chart-setting form is attached.
        /// </summary>
        public TemplateSetting GetCurrentTemplate(string _templateId)
        {
            if (_frmChartSetting != null)
            {
                return _frmChartSetting.GetCurrentTemplate(_templateId);
            }
            return null;
        }

        public EventCentral getEventCentral()
        {
            return _eventCentral;
        }

        /// <summary>
        /// Returns the array the form itself uses, so any change the caller makes to its elements
        /// reaches the form.
        /// </summary>
        public cChartSetting[] getChartDetailSetting()
        {
            return _chartSetting;
        }

        public void setChartDetailSetting(cChartSetting[] setting)
        {
            _chartSetting = setting;
        }

        /// <summary>
        /// Appends "&lt;" and a localized label for each true entry among indices 0 to 9. Any later
        /// index appends nothing.
        /// </summary>
        private void BuildTextDisplayStringForStdChart(ref System.Text.StringBuilder textDisplay)
        {
            for (int i = 0; i < _showStd.Length; i++)
            {
                if (_showStd[i])
                {
                    switch (i)
                    {
                        case 0:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_POSITION", _culInfo));
                            break;
                        case 1:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_ORDER", _culInfo));
                            break;
                        case 2:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_COMMENT", _culInfo));
                            break;
                        case 3:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_HORIZONTALLINE", _culInfo));
                            break;
                        case 4:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_PRICEATPIVOT", _culInfo));
                            break;
                        case 5:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_TURNINGPOINTALERT", _culInfo));
                            break;
                        case 6:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_CURRENTPRICE", _culInfo));
                            break;
                        case 7:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_PRICEALERT", _culInfo));
                            break;
                        case 8:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_POSITIONTHROUGH", _culInfo));
                            break;
                        case 9:
                            textDisplay.Append("<" + _rm32000.GetString("RM32000_TECHNICALANALYSIS", _culInfo));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The chart name is prefixed with "chart", e.g. "Tech1" becomes "chartTech1". Each shown
        /// indicator from 0 to 11 adds "/" and its label; index 10 maps to balance of power and 11
        /// to volume, although the cases are listed out of order.
        /// </summary>
        private void BuildTextDisplayStringForTechChart(ref System.Text.StringBuilder textDisplay, string chartName)
        {
            bool[] _showTecharr = GetShowTechChartArray("chart" + chartName);
            for (int i = 0; i < _showTecharr.Length; i++)
            {
                if (_showTecharr[i])
                {
                    switch (i)
                    {
                        case 0:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_MOVINGAVERAGE", _culInfo));
                            break;
                        case 1:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_BOLLINGERBAND", _culInfo));
                            break;
                        case 2:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_MACD", _culInfo));
                            break;
                        case 3:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_STOCSTICOSCILLATORS", _culInfo));
                            break;
                        case 4:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_DISPARITY", _culInfo));
                            break;
                        case 5:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_DID", _culInfo));
                            break;
                        case 6:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_RSI", _culInfo));
                            break;
                        case 7:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_PARABOLIC", _culInfo));
                            break;
                        case 8:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_WILLIAMSR", _culInfo));
                            break;
                        case 9:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_RATEOFCHANGE", _culInfo));
                            break;
                        case 11:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_VOLUMEINDICATOR", _culInfo));
                            break;
                        case 10:
                            textDisplay.Append("/" + _rm32000.GetString("RM32000_BALANCEOFPOWER", _culInfo));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the summary from the standard items first, then Tech1 through Tech8, giving e.g.
        /// "&lt;Position/MACD" in the current culture's labels. The candle text uses the index
        /// cached at load, and the zoom text is the trimmed combo text with a localized unit
        /// appended.
        /// </summary>
        public ChartInformationForTemplate GetTemplateInformation()
        {
            System.Text.StringBuilder displayText = new System.Text.StringBuilder();
            BuildTextDisplayStringForStdChart(ref displayText);
            BuildTextDisplayStringForTechChart(ref displayText, "Tech1");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech2");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech3");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech4");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech5");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech6");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech7");
            BuildTextDisplayStringForTechChart(ref displayText, "Tech8");

            string CPZoomText = cbbchartzoom.Text.Trim() + _rm32000.GetString("RM32000_VALUEWIDTH", _culInfo);
            ChartInformationForTemplate infoTemplate = new ChartInformationForTemplate
            {
                SymbolText = cbbcurrentpair.Text,
                AshiText = _timeUnitSelectedText,
                TradeText = cbbtrade.Items[_basicChartIndex].ToString(),
                ChartZoomText = CPZoomText,
                Guid_id = this.guid ,
                TechnicalText = displayText.ToString()
            };
            return infoTemplate;
        }
    }
}
