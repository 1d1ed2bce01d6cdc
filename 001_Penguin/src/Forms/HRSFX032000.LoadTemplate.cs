/*
 * Applies a saved chart template and its stored view options to this chart form. loadTemplate
 * copies the template's chart settings into _chartSetting and turns on each technical panel that
 * has a visible indicator. It then carries the saved options from the ChartOtherSetting argument
 * onto the form: cross line, scale limits, the line drawing tools, currency pair, interval, link
 * boxes, chart type, start date and zoom. Next it measures fonts to size the axis and header areas
 * and rebuilds the panel heights. Last, it lays out the charts, and when this is not a start-up
 * load it restarts the data thread and refreshes the trend lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Core;
using Penguin.Core.Data;
using Penguin.Dialogs;
using Penguin.Properties;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// The three trailing flags change what is applied. isCopy lets a currency pair missing
        /// from the list be added to it. isNotApplyCP leaves the current currency pair in place,
        /// and isNotApplyAshi leaves the current interval in place. _selectedIndexChangedEvent
        /// stays false from the start of the method until the combo boxes are filled near the end.
        /// </summary>
        public void loadTemplate(string _templateId, ChartOtherSetting _obj, bool isLoadOnStartup, bool isCopy = false, bool isNotApplyCP = false, bool isNotApplyAshi=false)
        {
            // Stored first because later steps read the field rather than the argument. Some steps
            // also set it to true for a moment to mark a programmatic change.
            mIsLoadOnStartup = isLoadOnStartup;
            _selectedIndexChangedEvent = false;
            _isInitState = true;
            _openPrice = 0;
            _closePrice = 0;
            _highPrice = 0;
            _lowPrice = 0;
            _chartValue = 0;
            // The new form of the setting is copied when present. Otherwise an old-format string
            // longer than 7 characters is converted. With neither, the existing OtherChartSetting
            // values stay as they are.
            if (OtherChartSetting == null)
                OtherChartSetting = new OtherChartSetting();
            if (_obj.OtherChartSettingNew != null)
            {
                CopyOtherChartSetting(OtherChartSetting, _obj.OtherChartSettingNew);
            }
            else if (_obj.OtherChartSetting != null && _obj.OtherChartSetting.Length > 7)
            {
                // code old convert to code new
                ConvertOldSettingToNewSetting(_obj.OtherChartSetting);
            }
            // The flags are cleared before the loop below, so that only the template's visible
            // indicators turn technical panels back on.
            ResetShowTechArray();
            ArrayList _arr = _frmChartSetting.LoadTemplateById(_templateId);

            // Copies only as many entries as both arrays can hold. Settings past the end of a
            // shorter template keep their current values.
            int i = Math.Min(_arr.Count, _chartSetting.Length);

            for (int k = 0; k < i; k++)
            {
                // Index 108 of the loaded list holds a bool for hiding all technical charts, not a
                // cChartSetting, so casting it here would fail. It is read separately after the
                // loop.
                if (k == 108) { continue; }
                cChartSetting temp = (cChartSetting)_arr[k];
                // A null template entry leaves the current setting at that index in place. The
                // panel check below then uses that current setting.
                if (temp != null)
                {
                    _chartSetting[k] = temp;
                }
                if (_chartSetting[k] != null)
                {
                    cChartSetting _cs = _chartSetting[k];
                    if (_cs != null && _cs.m_bVisible)
                    {
                        // GUI ids choose the panel: 9–19 or 32 go to panel 0, 20–30 or 33 to panel
                        // 1, and then each block of twelve ids from 35 up to 106 goes to panels 2
                        // to 7. For example, id 40 falls in 35–46 and sets mShowTechArray[2]. Ids
                        // 31 and 34, and ids outside every range, set no flag.
                        if (_cs.m_iGUIID >= 9 && _cs.m_iGUIID <= 18 ||
                            _cs.m_iGUIID == 19 || _cs.m_iGUIID == 32)
                        {
                            mShowTechArray[0] = true;
                        }
                        else if (_cs.m_iGUIID >= 20 && _cs.m_iGUIID <= 29 ||
                                 _cs.m_iGUIID == 30 || _cs.m_iGUIID == 33)
                        {
                            mShowTechArray[1] = true;
                        }
                        else if (_cs.m_iGUIID >= 35 && _cs.m_iGUIID <= 46)
                        {
                            mShowTechArray[2] = true;
                        }
                        else if (_cs.m_iGUIID >= 47 && _cs.m_iGUIID <= 58)
                        {
                            mShowTechArray[3] = true;
                        }
                        else if (_cs.m_iGUIID >= 59 && _cs.m_iGUIID <= 70)
                        {
                            mShowTechArray[4] = true;
                        }
                        else if (_cs.m_iGUIID >= 71 && _cs.m_iGUIID <= 82)
                        {
                            mShowTechArray[5] = true;
                        }
                        else if (_cs.m_iGUIID >= 83 && _cs.m_iGUIID <= 94)
                        {
                            mShowTechArray[6] = true;
                        }
                        else if (_cs.m_iGUIID >= 95 && _cs.m_iGUIID <= 106)
                        {
                            mShowTechArray[7] = true;
                        }
                    }
                }
            }

            // Only templates with more than 108 entries carry this flag. _isHideAllTechChart is
            // set again from _obj.HideTechCharts before the charts are laid out.
            if (_arr.Count > 108)
            {
                _isHideAllTechChart = (bool)_arr[108];
            }
            _isShowCrossLine = _obj.ShowCrossLine;
            item1Check = _obj.ShowCrossLine;

            tscmCrossLine.Checked = _obj.ShowCrossLine;
            tstmCrossLine.Checked = _obj.ShowCrossLine;
            tscmSyncCrossLine.Checked = tstmSyncCrossLine.Checked = Workspace.IsCrosslineSync;

            // On the first load the runtime objects are built and the movable objects are added.
            // On later loads the existing objects are kept and only the cross line style is
            // refreshed.
            if (_runtimeObjectList == null)
            {
                loadRunTimeObjects();
                _runtimeObjectList = loadMoveableObjects(_runtimeObjectList);
            }
            else
            {
                UpdateCrossLineStyle();
            }
            btnactrule.IsClicked = item1Check;
            btnactrule_ChangeIconBySyncStatus();
            // The first runtime object is used as the cross line, and its visibility follows the
            // saved cross line option.
            if (_runtimeObjectList.Count > 0)
            {
                cChartObject _crossline = (cChartObject)_runtimeObjectList[0];
                if (_crossline != null)
                {
                    _crossline.m_bIsVisible = _isShowCrossLine;
                }
            }

            IsSetMinMax = _obj.IsSetMinMax;
            IsSetPipMinMax = _obj.IsSetPipMinMax;
            moveMode = _obj.MoveMode;
            btnactmove.IsClicked = moveMode == OnOffMode.On;

            // There are three scale modes. A fixed pip range is used as is. A fixed price range is
            // copied into a new two-element array. In automatic mode the saved range goes to
            // _stdMinMax, and any existing fixed arrays are set to zero in place.
            if (IsSetPipMinMax)
                StdFixPipMinMax = _obj.FixPipMinMax;
            else if (_obj.IsSetMinMax)
            {
                StdFixMinMax = new[] { _obj.FixMinMax[0], _obj.FixMinMax[1] };
            }
            else
            {
                _stdMinMax = new[] { _obj.FixMinMax[0], _obj.FixMinMax[1] };
                if (StdFixMinMax != null)
                {
                    StdFixMinMax[0] = 0;
                    StdFixMinMax[1] = 0;
                }
                if (StdFixPipMinMax != null)
                {
                    StdFixPipMinMax[0] = 0;
                    StdFixPipMinMax[1] = 0;
                }
            }

            IsFixedScaleWidth = _obj.IsFixedScaleWidth;
            // A zero width is stored whenever the fixed scale width is off, whatever value the
            // template holds.
            if (IsFixedScaleWidth)
                FixedScaleWidth = _obj.FixedScaleWidth;
            else
                FixedScaleWidth = 0;
            isTrendLineToolOpen = _obj.IsTrendLineToolOpen;
            LoadUIByActrendButtonClick(isTrendLineToolOpen);
            ShowCheckMenuStripTrendLine(isTrendLineToolOpen);
            isMagnet = _obj.IsMagnet;
            if (isMagnet)
            {
                btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOnImage;
            }
            else
            {
                btnMagnet.BackgroundImage = ThemeManager.GetInstance().MagnetOffImage;
            }
            // A saved index of 0 or below leaves trendLineIndex unchanged.
            if (_obj.TrendLineToolIndex > 0)
            {
                trendLineIndex = _obj.TrendLineToolIndex;

                // The line setting tool only makes sense while the tool panel is open. With the
                // panel closed it falls back to the move tool (as in the other template loads).
                if (trendLineIndex == (int)TrendLineToolType.Shutoff && !isTrendLineToolOpen)
                {
                    trendLineIndex = (int)TrendLineToolType.Move;
                }
            }

            for (int i1 = 0; i1 < buttons.Count; i1++)
            {
                // Tool indexes start at 1 and buttons at 0. With trendLineIndex 3, button 2 gets
                // the trendlineOff image, which marks the selected tool, and every other button
                // gets trendlineOn.
                buttons[i1].BackgroundImage = i1 == trendLineIndex - 1 ? trendlineOff[i1] : trendlineOn[i1];

                // Only the line-edit button, when it is the selected tool, restores the editor's
                // line type, thickness, position and color. The editor is flagged to be shown only
                // while the tool panel is open.
                if (i1 == trendLineIndex - 1
                    && buttons[i1].Name.Equals(btnEditType.Name))
                {
                    if (isTrendLineToolOpen)
                    {
                        m_needToShowTrendlineSetting = true;
                    }
                    else
                    {
                        m_needToShowTrendlineSetting = false;
                    }
                    frmEditorLine.LineType = _obj.TrendLineTool_SelectedLineType;
                    frmEditorLine.LineThickness = _obj.TrendLineTool_SelectedLineThichness;
                    frmEditorLine.Location = new Point(_obj.TrendLineToolPosition.X, _obj.TrendLineToolPosition.Y);
                    if (!String.IsNullOrEmpty(_obj.TrendLineTool_SelectedTrendLineColor))
                    {
                        // Colors are stored as three dot-separated decimal parts, for example
                        // "255.128.0" for red 255, green 128 and blue 0. A string that does not
                        // split into exactly three parts leaves the current color unchanged.
                        string[] rgb = _obj.TrendLineTool_SelectedTrendLineColor.Split(new[] { '.' });
                        if (rgb.Length == 3)
                        {
                            frmEditorLine.LineColor = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                        }
                    }
                }
            }

            // These values restore the drawing settings of the line tool panel inside the form,
            // separate from the editor dialog above.
            thicknessNumbericUD.Value = (Decimal)_obj.SelectedLineThichness;
            lineTypeComboBox.SelectedIndex = _obj.SelectedLineType;
            if (!String.IsNullOrEmpty(_obj.SelectedTrendLineColor))
            {
                string[] rgb = _obj.SelectedTrendLineColor.Split(new[] { '.' });
                if (rgb.Length == 3)
                {
                    colorPanel1.SelectedColor = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                }
            }
            // The external tool window is only set up and shown when it has no owner yet. A window
            // that already belongs to a form keeps its current state.
            if (_obj.IsExternalTrendLineToolOpen && HRSFX033000.Instance().Owner == null)
            {
                int exTrendLineToolIndex = _obj.ExTrendLineToolIndex;
                Color exSelectedTrendLineColor = new Color();
                if (!String.IsNullOrEmpty(_obj.ExTrendLineTool_SelectedTrendLineColor))
                {
                    string[] rgb = _obj.ExTrendLineTool_SelectedTrendLineColor.Split(new[] { '.' });
                    if (rgb.Length == 3)
                    {
                        exSelectedTrendLineColor = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                    }

                }

                // Unlike the tool panel inside the form, the external window always maps the line
                // setting tool to the move tool, even while it is open.
                if (exTrendLineToolIndex == (int)TrendLineToolType.Shutoff)
                {
                    exTrendLineToolIndex = (int)TrendLineToolType.Move;
                }

                HRSFX033000.Instance().UpdatePreviousParentStatus(
                        isMagnet,
                        exTrendLineToolIndex,
                        exSelectedTrendLineColor,
                        (Decimal)_obj.ExTrendLineTool_SelectedLineThichness,
                        _obj.ExTrendLineTool_SelectedLineType
                        );
                HRSFX033000.Instance().Location = _obj.ExTrendLineToolPosition;
                // "All" is never passed to the external window as a currency pair.
                if (!isNotApplyCP && _obj.CurrencyPairText != "All")
                {
                    HRSFX033000.Instance().CurrencyPair = _obj.CurrencyPairText;
                }
                HRSFX033000.Instance().Show(this);
            }

            // The trend button shows as pressed when the panel inside the form is open, when the
            // template asks for the external window, or when that window is already visible.
            btnacttrend.IsClicked = isTrendLineToolOpen || _obj.IsExternalTrendLineToolOpen || HRSFX033000.Instance().Visible;
            if (!mIsLoadOnStartup)
            {
                // Outside start-up, other listeners are told that the external tool is open. The
                // tool strip item index is sent as a negative X value in the mouse arguments.
                if (_obj.IsExternalTrendLineToolOpen == true)
                    EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -(int)ToolStripItemIndex.EXTrendingLine, 0, 0, 0));
            }
            isKeepCandlePosition = OtherChartSetting.IsKeepTimeAxis;
            _showStd = _obj.ShowStd;
            _showTech1 = _obj.ShowTech1;
            _showTech2 = _obj.ShowTech2;
            _showTech3 = _obj.ShowTech3;
            _showTech4 = _obj.ShowTech4;
            _showTech5 = _obj.ShowTech5;
            _showTech6 = _obj.ShowTech6;
            _showTech7 = _obj.ShowTech7;
            _showTech8 = _obj.ShowTech8;

            if (!isNotApplyCP)
            {
                // FindString returns the first item that starts with the text, ignoring case, or
                // -1 when none does.
                int cpIndex = cbbcurrentpair.FindString(_obj.CurrencyPairText);
                if (cpIndex == -1)
                {
                    // Add in List CP
                    if (isCopy && _obj.CurrencyPairText != "All")
                    {
                        cbbcurrentpair.Items.Insert(0, _obj.CurrencyPairText);
                        CurrentcyLut.Add(_obj.CurrencyPairText, _obj.CurrencyPairText.Replace("+", ""));
                    }

                    cpIndex = 0;
                }

                try
                {
                    // The box is hidden while its index changes and shown again afterwards. If
                    // selection throws, the first item is selected and the box is made visible
                    // again.
                    cbbcurrentpair.Visible = false;
                    cbbcurrentpair.SelectedIndex = cpIndex;
                    cbbcurrentpair.Visible = true;
                }
                catch (Exception excetpion)
                {
                    cbbcurrentpair.SelectedIndex = 0;
                    cbbcurrentpair.Visible = true;
                    Console.WriteLine(excetpion.Message);
                }
            }

            if (!isNotApplyAshi)
            {
                try
                {
                    // dictionaryIntervalType maps a saved interval code to its row in cbbtimeunit.
                    // If IntervalType is not a number, int.Parse throws, and the catch below
                    // selects row 0.
                    if (dictionaryIntervalType.ContainsKey(int.Parse(_obj.IntervalType)))
                    {
                        cbbtimeunit.SelectedIndex = dictionaryIntervalType[int.Parse(_obj.IntervalType)];
                    }
                    else if (!string.IsNullOrEmpty(_obj.IntervalText) && cbbtimeunit.FindString(_obj.IntervalText) == -1)
                    {
                        // An interval that is not in the list is added as a new first row of the
                        // bound DataTable. mIsLoadOnStartup is true while that row is selected and
                        // false afterwards, so handlers that read the field see the change as a
                        // start-up load.
                        mIsLoadOnStartup = true;
                        DataTable dataTable = (DataTable)cbbtimeunit.DataSource;
                        DataRow dr = dataTable.NewRow();
                        dr["key"] = _obj.IntervalType;
                        dr["value"] = _obj.IntervalText;
                        dataTable.Rows.InsertAt(dr, 0);
                        cbbtimeunit.SelectedIndex = 0;
                        mIsLoadOnStartup = false;
                    }
                    else
                    {
                        cbbtimeunit.SelectedIndex = 0;
                    }
                }

                catch (Exception excetpion)
                {
                    cbbtimeunit.SelectedIndex = 0;
                    Console.WriteLine(excetpion.Message);
                }
                // Both values are read from whichever row ended up selected, including the
                // fallback row 0. The chart type list below depends on the key.
                _timeUnitSelectedKey = cbbtimeunit.SelectedValue.ToString();
                _timeUnitSelectedText = ((DataRowView)cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"].ToString();
            }

            // The link boxes are applied only when LinkSetting is not 1. A negative saved index
            // means no link was stored.
            if (OperationSetting.Instance().LinkSetting != 1)
            {
                try{
                    if(_obj.CPLinkIndex>=0){
                        cbCPLink.SelectedIndex = _obj.CPLinkIndex;
                    }
                    if(_obj.AshiLinkIndex>=0){
                        cbAshiLink.SelectedIndex = _obj.AshiLinkIndex;
                    }
                    if(_obj.NumberCandleLinkIndex>=0){
                        cbNumberCandleLink.SelectedIndex = _obj.NumberCandleLinkIndex;
                    }
                    if(_obj.TradeLinkIndex>=0){
                        cbTradeLink.SelectedIndex = _obj.TradeLinkIndex;
                    }
                } 
                catch
                {
                    if (_obj.CPLinkIndex >= 0)
                    {
                        cbCPLink.RestoreIndex = _obj.CPLinkIndex;
                    }
                    if (_obj.AshiLinkIndex >= 0)
                    {
                        cbAshiLink.RestoreIndex = _obj.AshiLinkIndex;
                    }
                    if (_obj.NumberCandleLinkIndex >= 0)
                    {
                        cbNumberCandleLink.RestoreIndex = _obj.NumberCandleLinkIndex;
                    }
                    if (_obj.TradeLinkIndex >= 0)
                    {
                        cbTradeLink.RestoreIndex = _obj.TradeLinkIndex;
                    }
                }
            }

            String[] _itemsTimeType1 = new[]
                        {
                            _rm32000.GetString("A9220", _culInfo),
                            _rm32000.GetString("A9184", _culInfo),
                            _rm32000.GetString("A9240", _culInfo),
                            _rm32000.GetString("A9234", _culInfo),
                            _rm32000.GetString("A9213", _culInfo),
                            _rm32000.GetString("A9210", _culInfo),
                            _rm32000.GetString("A9202", _culInfo)
                        };

            String[] _itemsTimeType2 = new[]
                        {
                            _rm32000.GetString("A9240", _culInfo),
                            _rm32000.GetString("A9234", _culInfo),
                            _rm32000.GetString("A9213", _culInfo)
                        };
            cbbtrade.Items.Clear();
            cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;
            // Tick intervals offer only three chart types, while every other interval offers
            // seven. The saved ChartType index is therefore read against the list that matches the
            // interval.
            if (_timeUnitSelectedKey == CommonValue.BarTimeType.TICK.ToString())
            {
                foreach (var ite in _itemsTimeType2)
                {
                    cbbtrade.Items.Add(ite);
                }
            }
            else
            {
                foreach (var ite in _itemsTimeType1)
                {
                    cbbtrade.Items.Add(ite);
                }
            }
            // A saved type that is not a number, or that is past the end of the shorter tick list,
            // for example 5 with only three items, throws and falls back to the first type.
            try
            {
                cbbtrade.SelectedIndex = int.Parse(_obj.ChartType);
            }
            catch (Exception excetpion)
            {
                cbbtrade.SelectedIndex = 0;
                Console.WriteLine(excetpion.Message);
            }
            // An empty start date disables the date picker and the up-to-date button. A stored
            // date enables the picker, and the button is enabled only when the picker then has a
            // selected day text.
            if (!_obj.StartDate.Equals(""))
            {
                dtpdatesel.SelectedDayValue = ParseStartDate(_obj.StartDate);
                dtpdatesel.Tag = _obj.StartDateClicked;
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

            // With no saved zoom, 100 is used. Any saved value other than the default marks the
            // zoom as changed.
            int zoom = 100;
            // For example, a saved "150" gives zoom 150 and sets _isDiffZoom. This method never
            // clears the flag, so a saved default value leaves it as it was.
            if (!string.IsNullOrEmpty(_obj.ChartZoom))
            {
                zoom = int.Parse(_obj.ChartZoom);
                if (_obj.ChartZoom != DEFAULT_CHART_ZOOM)
                {
                    _isDiffZoom = true;
                }
            }
            SetTextForCBBChartZoom(zoom, true);

            // These indexes are recorded only after both combo boxes have been set. After that,
            // the index-change handlers are let through again.
            _currencyIndex = cbbcurrentpair.SelectedIndex;
            _basicChartIndex = cbbtrade.SelectedIndex;
            _selectedIndexChangedEvent = true;

            UpdateHeaderText();

            // The detail setting at index 30 holds the font sizes used to size the axis, header
            // and technical text areas below.
            cChartDetailSetting _cs32000 = (cChartDetailSetting)_chartSetting[30];

            float _fPriceFontSize = _cs32000.PriceAxisTextSize;
            float _fCPPriceFontSize = _cs32000.BottomLeft4ValueTextSize;
            double _dPrice = 9.00000;
            string _s = String.Format(_formatParser, _dPrice);
            // The sizes are in points, and multiplying by 4/3 turns them into pixels at 96 DPI.
            // For example, 12 pt becomes 16 px.
            Font f = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, _fPriceFontSize * 1.3333334f, GraphicsUnit.Pixel);
            Font f1;
            // The current price label uses a font one point smaller than the stored size, and it
            // is bold only when the stored size is 17.
            if (_fCPPriceFontSize == 17)
                f1 = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (_fCPPriceFontSize - 1) * 1.3333334f, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                f1 = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (_fCPPriceFontSize - 1) * 1.3333334f, GraphicsUnit.Pixel);
            lblCurrentPrice.Font = f1;

            SizeF _size = chartStd.drawingGraphics.MeasureString(_s, f);
            // The right margin is looked up from the whole price font size. A size that is not in
            // the table, such as 13, keeps the previous _marginRight.
            switch ((int)_fPriceFontSize)
            {
                case 10:
                case 11:
                case 12: _marginRight = 63; break;
                case 14: _marginRight = 67; break;
                case 17: _marginRight = 82; break;
                case 22: _marginRight = 106; break;
            }

            float _fTimeFontSize = _cs32000.TimeAxisTextSize;
            f = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, _fTimeFontSize * 1.3333334f, GraphicsUnit.Pixel);
            _size = chartStd.drawingGraphics.MeasureString(_s, f);
            // The measured height less 6 px is used, but never less than OneLineHeight15.
            TimeAxisHeightArea = (int)_size.Height - 6;
            if (TimeAxisHeightArea < OneLineHeight15)
            {
                TimeAxisHeightArea = OneLineHeight15;
            }

            float _topLeftFontSize = _cs32000.TopLeft4ValueTextSize;

            f = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, _topLeftFontSize * 1.3333334f, GraphicsUnit.Pixel);
            _size = chartStd.drawingGraphics.MeasureString(_s, f);

            SetHeightTop4PriceAreaByValue(_size);

            float _sizeDisplayTechnical = _cs32000.DisplayTechnicalTextSize;

            f = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, _sizeDisplayTechnical * 1.3333334f, GraphicsUnit.Pixel);
            _size = chartStd.drawingGraphics.MeasureString(_s, f);

            SetHeightMarginTopTechAreaByValue(_size);

            _isColapseChartHeaderTexArray = _obj.IsColapseHeaderTextOfChartAreaArray;
            // The start-up panel height follows the current height of the first technical panel
            // once that panel has been laid out. On a start-up load, a non-zero saved height takes
            // over.
            if (mPanelTechChartArray[0].Height > 0 && mHeightOfPanelChartOnStartUp != mPanelTechChartArray[0].Height)
            {
                mHeightOfPanelChartOnStartUp = mPanelTechChartArray[0].Height;
            }
            if (isLoadOnStartup && _obj.HeightOfPanelChart != 0)
            {
                mHeightOfPanelChartOnStartUp = _obj.HeightOfPanelChart;
            }
            int _sumHeight = 0;
            for (int i1 = 0; i1 < _obj.HeightOfTechChartAreaArray.Length; i1++)
            {
                double _scaleChanged =
                    mPanelTechChartArray[0].Height > 0
                        ? mPanelTechChartArray[0].Height
                        : mHeightOfPanelChartOnStartUp;

                // The saved height is a percentage of the start-up panel height. For example, 30 ×
                // 500 / 100 gives 150. Integer division drops the remainder.
                int _chartAreaHeight = _obj.HeightOfTechChartAreaArray[i1] *
                                       mHeightOfPanelChartOnStartUp / 100;
                // A saved ratio is used first. For example, 0.25 × 400 gives 100. Only when the
                // ratio gives 0 is the percentage height used, and its ratio is then derived and
                // rounded to 5 places: 150 / 500 = 0.3.
                var chartAreaHeight = (int)(_obj.RatioSpliterArray[i1] * _scaleChanged);
                if (chartAreaHeight == 0)
                {
                    _chartAreaHeightArray[i1] = _chartAreaHeight;
                    double ratio =
                        Math.Round((double)_chartAreaHeight / mHeightOfPanelChartOnStartUp, 5,
                            MidpointRounding.AwayFromZero);
                    mRatioSpliterArray[i1] = ratio;
                }
                else
                {
                    _chartAreaHeightArray[i1] = chartAreaHeight;
                    mRatioSpliterArray[i1] = _obj.RatioSpliterArray[i1];
                }
                _sumHeight += _chartAreaHeightArray[i1];
                // Once the panel is laid out and the running total is taller than the start-up
                // height, every area height is recalculated at once and the loop stops.
                if (mPanelTechChartArray[0].Height > 0 && _sumHeight > mHeightOfPanelChartOnStartUp)
                {
                    CalcHeightOfChartAreaArray();
                    break;
                }
            }

            isScrollLock = _obj.IsHorScrollLockScroll;
            _isFormResizing = true;

            _isHideAllTechChart = _obj.HideTechCharts;

            bool restoreMinimize = false;
            Point restoreLocation = Point.Empty;
            int height = AttachedInfo._size.Height;
            // A minimized form is restored off-screen at 10000,10000 and given the detached
            // height, so that layout runs at a real size. After showStdTechChart, it is put back
            // where it was and minimized again.
            if (WindowState == FormWindowState.Minimized)
            {
                restoreMinimize = true;
                WindowState = FormWindowState.Normal;
                restoreLocation = this.Location;
                Location = new Point(10000, 10000);
                height = DetachedInfo._size.Height;
            }
            Size restoreSize = Size.Empty;
            // A form 25 px high or less is given its full height for the layout and then set back
            // to its earlier size.
            if (this.Size.Height <= 25)
            {
                restoreSize = this.Size;
                this.Size = new Size(Width, height);
            }
            showStdTechChart();
            // Data reloading and the scroll lock state are left to the start-up path when this is
            // a start-up load.
            if (!mIsLoadOnStartup)
            {
                ReStartDataThread(true);
                SetScrollLockStatus();
            }
            if (restoreSize != Size.Empty)
            {
                this.Size = restoreSize;
            }

            if (restoreMinimize)
            {
                Location = restoreLocation;
                Visible = false;
                WindowState = FormWindowState.Minimized;
                // The minimized form is shown again only when its workspace is the selected one.
                if (Workspace.SelecedtIndex == Workspace.Workspaces.IndexOf(Workspace))
                {
                    Visible = true;
                }
            }
            // After a load outside start-up, each horizontal, vertical and Fibonacci line gets the
            // detail setting at index TwoLineHeight30. This lets those lines use the newly loaded
            // settings.
            if (!isLoadOnStartup)
            {
                if (_trendLineList != null)
                {
                    for (int i1 = 0; i1 < _trendLineList.Count; i1++)
                    {
                        if (_trendLineList[i1] is HorizontalLine)
                            (_trendLineList[i1] as HorizontalLine).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                        else if (_trendLineList[i1] is VerticalLine)
                            (_trendLineList[i1] as VerticalLine).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                        else if (_trendLineList[i1] is FiboReTrace)
                            (_trendLineList[i1] as FiboReTrace).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                        else if (_trendLineList[i1] is FiboFan)
                            (_trendLineList[i1] as FiboFan).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                        else if (_trendLineList[i1] is FiboExpansion)
                            (_trendLineList[i1] as FiboExpansion).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                }
                // The font change handler runs while mIsLoadOnStartup is true, and the flag is
                // cleared right after the call.
                mIsLoadOnStartup = true;
                lblCurrentPrice_FontChanged(null, new EventArgs());
                mIsLoadOnStartup = false;
                // The form is resized only when UpdateUIByOtherChartSetting returns true.
                if (UpdateUIByOtherChartSetting())
                {
                    resize();
                }
            }
        }
    }
}
