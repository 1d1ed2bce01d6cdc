/*
 * Restores a chart window from a saved template. It first clears the price trackers, then loads
 * chart settings and copies the template's flags into fields and controls: cross line, scale
 * limits, trendline tools, currency, interval, links, chart type, start date and zoom. It then
 * works out layout sizes from the configured font sizes, sets the technical chart area heights and
 * refreshes the graph. The steps run in a fixed order: the interval key must be set before the
 * chart type list is built, and the selected indexes are stored only after every combo box has
 * been set. SetScrollLockStatus switches the lock button image to match isScrollLock.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Chart.Data;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Properties;

namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
	{
		#region loadTemplateByImportSetting

		/// <summary>
		/// Currency and interval are left as they are unless the caller passes false for
		/// isNotApplyCurrency or isNotApplyFootType.
		/// </summary>
		public void loadTemplateByImportSetting(TemplateSetting template, bool isNotApplyCurrency = true, bool isNotApplyFootType = true)
		{
			// This flag stays false while the combo boxes below are changed, and goes back to true
			// only after _currencyIndex and _basicChartIndex have been stored.
			_selectedIndexChangedEvent = false;
			_isInitState = true;

			//Reset HLOC of pip calculation
			_openPrice = 0;
			_closePrice = 0;

			_highPrice = 0;
			_lowPrice = 0;
			_chartValue = 0;

			// The loop below only ever sets mShowTechArray entries to true and never clears them,
			// so the array has to be reset before it runs.
			ResetShowTechArray();

			#region Load chartsetting

			// Entry 108 of cl holds a bool and not a cChartSetting, which is why the loop skips it
			// and it is cast to bool further down.
			var cl = _frmChartSetting.LoadTemplateByTemplateSetting(template);

			var setting = template.ChartOtherConfig;

			if (OtherChartSetting == null)
			{
				OtherChartSetting = new OtherChartSetting();
			}
			// The new-format setting wins. The old array is converted only when it has more than 7
			// entries; otherwise OtherChartSetting keeps its current or freshly created values.
			if (setting.OtherChartSettingNew != null)
            {
				CopyOtherChartSetting(OtherChartSetting, setting.OtherChartSettingNew);
            }
			else if (setting.OtherChartSetting != null && setting.OtherChartSetting.Length > 7)
            {
				ConvertOldSettingToNewSetting(setting.OtherChartSetting);
            }

			int minCounter;
			#region Apply cChartSetting to _chartSetting

			// Only as many entries are copied as both lists hold. A null entry in cl leaves the
			// existing _chartSetting slot unchanged.
			minCounter = Math.Min(cl.Count, _chartSetting.Length);
			for (int i = 0; i < minCounter; i++)
			{
				if (i == 108)
				{
					continue;
				}
				var item = (cChartSetting)cl[i];
				if (item != null)
				{
					_chartSetting[i] = item;
				}

				if (_chartSetting[i] != null)
				{
					var ith = _chartSetting[i];
					if (ith != null && ith.m_bVisible)
					{
						// Each visible item's GUIID selects a tech panel flag: 9–19 and 32 give
						// panel 0, 20–30 and 33 give panel 1, then blocks of twelve from 35 give
						// panels 2 to 7. For example, GUIID 50 falls in 47–58 and sets
						// mShowTechArray[3]; IDs outside these ranges set nothing.
						if (ith.m_iGUIID >= 9 && ith.m_iGUIID <= 18 || ith.m_iGUIID == 19 || ith.m_iGUIID == 32)
						{
							mShowTechArray[0] = true;
						}
						else if (ith.m_iGUIID >= 20 && ith.m_iGUIID <= 29 || ith.m_iGUIID == 30 || ith.m_iGUIID == 33)
						{
							mShowTechArray[1] = true;
						}
						else if (ith.m_iGUIID >= 35 && ith.m_iGUIID <= 46)
						{
							mShowTechArray[2] = true;
						}
						else if (ith.m_iGUIID >= 47 && ith.m_iGUIID <= 58)
						{
							mShowTechArray[3] = true;
						}
						else if (ith.m_iGUIID >= 59 && ith.m_iGUIID <= 70)
						{
							mShowTechArray[4] = true;
						}
						else if (ith.m_iGUIID >= 71 && ith.m_iGUIID <= 82)
						{
							mShowTechArray[5] = true;
						}
						else if (ith.m_iGUIID >= 83 && ith.m_iGUIID <= 94)
						{
							mShowTechArray[6] = true;
						}
						else if (ith.m_iGUIID >= 95 && ith.m_iGUIID <= 106)
						{
							mShowTechArray[7] = true;
						}
					}
				}
			}

			#endregion

			#region IsHideAllTechChart

			// This value is read only when cl has more than 108 entries, and
			// setting.HideTechCharts replaces it later, after the heights have been calculated.
			if (cl.Count > 108)
			{
				_isHideAllTechChart = (bool)cl[108];
			}

			#endregion
			_isShowCrossLine = setting.ShowCrossLine;
			item1Check = setting.ShowCrossLine;
			tscmCrossLine.Checked = setting.ShowCrossLine;
			tstmCrossLine.Checked = setting.ShowCrossLine;
			// The sync check state comes from the Workspace and not from the template.
			tscmSyncCrossLine.Checked = tstmSyncCrossLine.Checked = Workspace.IsCrosslineSync;

			// Runtime objects are built only on the first load; after that, only the existing
			// cross line's style is updated. Element 0 of the list is treated as the cross-line
			// object.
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
			if (_runtimeObjectList.Count > 0)
			{
				cChartObject ruleMoveableObject = (cChartObject)_runtimeObjectList[0];
				if(ruleMoveableObject != null)
                {
					ruleMoveableObject.m_bIsVisible = _isShowCrossLine;
				}
			}

			IsSetMinMax = setting.IsSetMinMax;

			IsSetPipMinMax = setting.IsSetPipMinMax;

			moveMode = setting.MoveMode;
			btnactmove.IsClicked = moveMode == OnOffMode.On;

			// Pip limits take precedence over fixed limits. When neither is set, the saved limits
			// become _stdMinMax and any existing fixed arrays are zeroed in place.
			if (IsSetPipMinMax)
			{
				StdFixPipMinMax = setting.FixPipMinMax;
			}
			else if (setting.IsSetMinMax)
			{
				// A new two-element array is built, so later edits to StdFixMinMax do not touch
				// the template's FixMinMax array.
				StdFixMinMax = new[] { setting.FixMinMax[0], setting.FixMinMax[1] };
			}
			else
			{
				_stdMinMax = new[] { setting.FixMinMax[0], setting.FixMinMax[1] };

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

			IsFixedScaleWidth = setting.IsFixedScaleWidth;
			// The width is 0 whenever the scale width is not fixed.
			FixedScaleWidth = IsFixedScaleWidth ? setting.FixedScaleWidth : 0;

			isTrendLineToolOpen = setting.IsTrendLineToolOpen;
			LoadUIByActrendButtonClick(isTrendLineToolOpen);
			ShowCheckMenuStripTrendLine(isTrendLineToolOpen);

			isMagnet = setting.IsMagnet;
			if (isMagnet)
			{
				btnMagnet.BackgroundImage = ThemeStore.GetInstance().MagnetOnImage;
			}
            else
            {
				btnMagnet.BackgroundImage = ThemeStore.GetInstance().MagnetOffImage;
			}

			// A saved index of 0 or less leaves trendLineIndex unchanged.
			if(setting.TrendLineToolIndex > 0)
			{
				trendLineIndex = setting.TrendLineToolIndex;

				//dirty hack for older setting
				if(trendLineIndex == (int)TrendLineToolType.Shutoff && !isTrendLineToolOpen)
                {
					trendLineIndex = (int)TrendLineToolType.Move;
                }
            }

            // trendLineIndex counts from 1. For example, index 3 gives buttons[2] the trendlineOff
            // image and every other button the trendlineOn image. Editor line settings are
            // restored only when that selected button is btnEditType.
            for (int index = 0; index < buttons.Count; index++)
			{
				buttons[index].BackgroundImage = (index == trendLineIndex - 1) ? trendlineOff[index] : trendlineOn[index];
				if(index == trendLineIndex - 1 && buttons[index].Name.Equals(btnEditType.Name))
                {
					if(isTrendLineToolOpen)
                    {
						m_needToShowTrendlineSetting = true;
					}
					else
                    {
						m_needToShowTrendlineSetting = false;
					}
					
					frmEditorLine.LineType = setting.TrendLineTool_SelectedLineType;
					frmEditorLine.LineThickness = setting.TrendLineTool_SelectedLineThichness;
					frmEditorLine.Location = new Point(setting.TrendLineToolPosition.X, setting.TrendLineToolPosition.Y);

					// Colors are stored as "R.G.B" text, for example "255.0.128". Anything other
					// than exactly three parts leaves the color as it was, and a part that is not
					// a number makes int.Parse throw, which this method does not catch.
					if (!string.IsNullOrEmpty(setting.TrendLineTool_SelectedTrendLineColor))
					{
						var colorString = setting.TrendLineTool_SelectedTrendLineColor.Split(new char[] { '.' });
						if (colorString.Length == 3)
						{
							frmEditorLine.LineColor = Color.FromArgb(int.Parse(colorString[0]), int.Parse(colorString[1]), int.Parse(colorString[2]));
						}
					}
				}
			}

			// A saved SelectedLineType outside the combo's item range makes the SelectedIndex
			// assignment throw.
			thicknessNumbericUD.Value = (decimal)setting.SelectedLineThichness;
			lineTypeComboBox.SelectedIndex = setting.SelectedLineType;
			if (!string.IsNullOrEmpty(setting.SelectedTrendLineColor))
			{
				var colorString = setting.SelectedTrendLineColor.Split(new char[] { '.' });
				if (colorString.Length == 3)
				{
					colorPanel1.SelectedColor = Color.FromArgb(int.Parse(colorString[0]), int.Parse(colorString[1]), int.Parse(colorString[2]));
				}
			}

			// The external tool window is restored only if it was saved as open and the
			// HRSFX033000 instance has no owner yet. tlColor stays a default Color when no valid
			// color string was saved.
			if (setting.IsExternalTrendLineToolOpen && HRSFX033000.Instance().Owner == null)
			{
				int toolIndex = setting.ExTrendLineToolIndex;

				Color tlColor = new Color();

				if (!string.IsNullOrEmpty(setting.ExTrendLineTool_SelectedTrendLineColor))
				{
					var colorString = setting.ExTrendLineTool_SelectedTrendLineColor.Split(new char[] { '.' });
					if (colorString.Length == 3)
					{
						tlColor = Color.FromArgb(int.Parse(colorString[0]), int.Parse(colorString[1]), int.Parse(colorString[2]));
					}
				}

				if (toolIndex == 11)            //restore old value
					toolIndex = 1;

				HRSFX033000.Instance().UpdatePreviousParentStatus(isMagnet, toolIndex, tlColor, (decimal)setting.ExTrendLineTool_SelectedLineThichness, setting.ExTrendLineTool_SelectedLineType);
				HRSFX033000.Instance().Location = setting.ExTrendLineToolPosition;

				//Set currency pair to sub window
				if (!isNotApplyCurrency && setting.CurrencyPairText != Constants.CBB_ACTIVE_CURRENCY_TEXT)
				{
					HRSFX033000.Instance().CurrencyPair = setting.CurrencyPairText;
				}

				HRSFX033000.Instance().Show(this);
			}

			// The trend button shows as pressed if either tool was saved as open or the external
			// window is already visible.
			btnacttrend.IsClicked = isTrendLineToolOpen || setting.IsExternalTrendLineToolOpen || HRSFX033000.Instance().Visible;

			// The event is fired only when the external tool is being restored outside startup
			// loading.
			if (!mIsLoadOnStartup && setting.IsExternalTrendLineToolOpen)
			{
				EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -14, 0, 0, 0));
			}

			isKeepCandlePosition = OtherChartSetting.IsKeepTimeAxis;

			// The trendline button layout is applied again here, after the external tool handling
			// above.
			LoadUIByActrendButtonClick(isTrendLineToolOpen);

			_showStd = setting.ShowStd;
			_showTech1 = setting.ShowTech1;
			_showTech2 = setting.ShowTech2;
			_showTech3 = setting.ShowTech3;
			_showTech4 = setting.ShowTech4;
			_showTech5 = setting.ShowTech5;
			_showTech6 = setting.ShowTech6;
			_showTech7 = setting.ShowTech7;
			_showTech8 = setting.ShowTech8;

			#endregion

			#region Currency

			// If the current pair is not in _displayCurList, its text is removed from the combo
			// first. FindString matches the start of an item's text. An unknown saved pair is
			// inserted at the top, unless it is the active-currency placeholder, and index 0 is
			// selected in either case.
			if (!isNotApplyCurrency)
			{
				if (_displayCurList.Cast<CURRENCYPAIR>().Where(cp => cp.SymbolText == currentCp.SymbolText).Count() == 0)
				{
					cbbcurrentpair.Items.Remove(currentCp.SymbolText);
				}

				int currencyPaiIndex = cbbcurrentpair.FindString(setting.CurrencyPairText);
				if (currencyPaiIndex == -1)
				{
					if (setting.CurrencyPairText != Constants.CBB_ACTIVE_CURRENCY_TEXT)
					{
						cbbcurrentpair.Items.Insert(0, setting.CurrencyPairText);
						if (!CurrentcyLut.ContainsKey(setting.CurrencyPairText))
						{
							// The lookup maps the pair text to the same text with SYMBOL_02
							// removed, and each key is added only once.
							CurrentcyLut.Add(setting.CurrencyPairText, setting.CurrencyPairText.Replace(Constants.SYMBOL_02, ""));
						}
					}
					currencyPaiIndex = 0;
				}

				// The combo is hidden while its index changes. If that throws, index 0 is selected
				// instead and the combo is shown again.
				try
				{
					cbbcurrentpair.Visible = false;
					cbbcurrentpair.SelectedIndex = currencyPaiIndex;
					cbbcurrentpair.Visible = true;
				}
				catch (Exception ex)
				{
					cbbcurrentpair.SelectedIndex = 0;
					cbbcurrentpair.Visible = true;
					Console.WriteLine(ex.Message);
				}
			}

			#endregion

			#region Intervaltype

			if (!isNotApplyFootType)
			{
				try
				{
					// The numeric IntervalType is a key into dictionaryIntervalType, which gives
					// the combo index. If the text does not parse, the catch below selects index
					// 0.
					if (dictionaryIntervalType.ContainsKey(int.Parse(setting.IntervalType)))
					{
						cbbtimeunit.SelectedIndex = dictionaryIntervalType[int.Parse(setting.IntervalType)];
					}
					else if (!string.IsNullOrEmpty(setting.IntervalText) && cbbtimeunit.FindString(setting.IntervalText) == -1)
					{
						// An interval that is not listed is added as a new first row of the bound
						// DataTable and then selected. mIsLoadOnStartup stays true only while this
						// happens.
						mIsLoadOnStartup = true;
						DataTable data = cbbtimeunit.DataSource as DataTable;

						DataRow newRow = data.NewRow();
						newRow["IntervalType"] = setting.IntervalType;
						newRow["IntervalTypeDescription"] = setting.IntervalText;

						data.Rows.InsertAt(newRow, 0);
						cbbtimeunit.SelectedIndex = 0;
						mIsLoadOnStartup = false;
					}
					else
					{
						cbbtimeunit.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					cbbtimeunit.SelectedIndex = 0;
					Console.WriteLine(ex.Message);
				}

				// These values are read back from the selected row. The chart type list below
				// depends on the key: key "0" gets the three-item tick list.
				_timeUnitSelectedKey = cbbtimeunit.SelectedValue.ToString();
				_timeUnitSelectedText = ((DataRowView)cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"].ToString();
			}

			#endregion

			#region Link
			// Links are restored unless LinkSetting is 1, and a negative saved index means the
			// link is left alone. If any assignment throws, RestoreIndex is stored for all four
			// links, including any already set.
			if (OperationSetting.Instance().LinkSetting != 1)
			{
				try
				{
					if (setting.CPLinkIndex >= 0)
					{
						cbCPLink.SelectedIndex = setting.CPLinkIndex;
					}

					if (setting.AshiLinkIndex >= 0)
					{
						cbAshiLink.SelectedIndex = setting.AshiLinkIndex;
					}

					if (setting.TradeLinkIndex >= 0)
					{
						cbTradeLink.SelectedIndex = setting.TradeLinkIndex;
					}

					if (setting.NumberCandleLinkIndex >= 0)
					{
						cbNumberCandleLink.SelectedIndex = setting.NumberCandleLinkIndex;
					}
				}
				catch
				{
					if (setting.CPLinkIndex >= 0)
					{
						cbCPLink.RestoreIndex = setting.CPLinkIndex;
					}

					if (setting.AshiLinkIndex >= 0)
					{
						cbAshiLink.RestoreIndex = setting.AshiLinkIndex;
					}

					if (setting.TradeLinkIndex >= 0)
					{
						cbTradeLink.RestoreIndex = setting.TradeLinkIndex;
					}

					if (setting.NumberCandleLinkIndex >= 0)
					{
						cbNumberCandleLink.RestoreIndex = setting.NumberCandleLinkIndex;
					}
				}

			}

			#endregion

			#region Basic trade

			// Non-tick intervals get seven chart types and tick intervals get three. ChartType is
			// an index into whichever list is built, so for example "4" on key "0" is out of range
			// and falls back to 0.
			string[] sabtrade = new string[] {
				_rm32000.GetString("1014", _culInfo), _rm32000.GetString("1060", _culInfo),_rm32000.GetString("1022", _culInfo),
				_rm32000.GetString("1023", _culInfo), _rm32000.GetString("1024", _culInfo), _rm32000.GetString("1018", _culInfo),
				_rm32000.GetString("1001", _culInfo)
			};
			string[] strTickTrade = new string[]{
				_rm32000.GetString("1022", _culInfo), _rm32000.GetString("1023", _culInfo), _rm32000.GetString("1024", _culInfo),};

			cbbtrade.Items.Clear();
			cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;
			switch (_timeUnitSelectedKey)
			{
				case "0":
					for (int i = 0; i < strTickTrade.Length; i++)
					{
						cbbtrade.Items.Add(strTickTrade[i]);
					}
					break;
				default:
					for (int i = 0; i < sabtrade.Length; i++)
					{
						cbbtrade.Items.Add(sabtrade[i]);
					}
					break;
			}

			try
			{
				cbbtrade.SelectedIndex = int.Parse(setting.ChartType);
			}
			catch (Exception ex)
			{
				cbbtrade.SelectedIndex = 0;
				Console.WriteLine(ex.Message);
			}

			#endregion

			#region dtpDateSel
			// An empty StartDate disables both the date picker and the up-to-date button. Tag
			// keeps the saved clicked flag.
			if (!setting.StartDate.Equals(""))
			{
				dtpdatesel.SelectedDayValue = ParseStartDate(setting.StartDate);
				dtpdatesel.Tag = setting.StartDateClicked;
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
				dtpdatesel.Enable = false; ;
				btnuptodate.Enabled = false;
			}

			#endregion

			#region cbbchartzoomzoom

			// The zoom defaults to 100 when nothing is saved. _isDiffZoom is only ever set to true
			// in this method, never back to false.
			int chartZoom = 100;
			if (!string.IsNullOrEmpty(setting.ChartZoom))
			{
				chartZoom = int.Parse(setting.ChartZoom);
				// A zoom that differs from the default is flagged, so the chart knows it is
				// not using the default zoom.
				if (setting.ChartZoom != DEFAULT_CHART_ZOOM)
				{
					_isDiffZoom = true;
				}
			}

			SetTextForCBBChartZoom(chartZoom, true);

			#endregion

			// Both indexes are stored after every combo has been set, and then the selection flag
			// is turned back on.
			_currencyIndex = cbbcurrentpair.SelectedIndex;
			_basicChartIndex = cbbtrade.SelectedIndex;
			_selectedIndexChangedEvent = true;
			UpdateHeaderText();

			#region Calculate

			// Slot 30 holds the detail setting that supplies the font sizes below. It is also
			// handed to the trendlines near the end.
			cChartDetailSetting settingPR = (cChartDetailSetting)_chartSetting[30];

			float priceAreafSize = settingPR.PriceAxisTextSize;
			float topLeftSize = settingPR.BottomLeft4ValueTextSize;

			double d = 9;
			string str1 = string.Format(_formatParser, d);
			// Point sizes are converted to pixels with the factor 96/72; for example, 12 pt gives
			// 16 px. The current price label uses one point less, and it is bold only when the
			// size is 17 (17 becomes 16 pt, about 21.3 px).
			Font fnt1 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, priceAreafSize * (96f / 72), GraphicsUnit.Pixel);
			Font fnt2;
			if (topLeftSize == 17)
			{
				fnt2 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (topLeftSize - 1) * (96f / 72), FontStyle.Bold, GraphicsUnit.Pixel);
			}
			else
			{
				fnt2 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, (topLeftSize - 1) * (96f / 72), GraphicsUnit.Pixel);
			}

			lblCurrentPrice.Font = fnt2;
            var stateStr1 = chartStd.drawingGraphics.MeasureString(str1, fnt1);

			// The right margin depends on the whole-number part of the price axis size. Sizes not
			// listed here, such as 13 or 15, keep the previous margin.
			switch ((int)priceAreafSize)
			{
				case 10:
				case 11:
				case 12:
					_marginRight = 63;
					break;
				case 14:
					_marginRight = 67;
					break;
				case 17:
					_marginRight = 82;
					break;
				case 22:
					_marginRight = 106;
					break;
			}

			#region TimeAxisHeight

			float timeAxisSize = settingPR.TimeAxisTextSize;
			fnt1 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, timeAxisSize * (96f / 72), GraphicsUnit.Pixel);
			stateStr1 = chartStd.drawingGraphics.MeasureString(str1, fnt1);

			// The time axis height is the measured height of the sample string minus 6, but never
			// less than OneLineHeight15.
			TimeAxisHeightArea = (int)stateStr1.Height - 6;
			if (TimeAxisHeightArea < OneLineHeight15)
			{
				TimeAxisHeightArea = OneLineHeight15;
			}

			#endregion
			#region Top Left

			float topFontSize = settingPR.TopLeft4ValueTextSize;
			fnt1 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, topFontSize * (96f / 72), GraphicsUnit.Pixel);
			// The same sample string, formatted from 9, is measured with the top-left font and
			// with the technical text font to set both heights.
			stateStr1 = chartStd.drawingGraphics.MeasureString(str1, fnt1);
			SetHeightTop4PriceAreaByValue(stateStr1);

			float tecFontSize = settingPR.DisplayTechnicalTextSize;
			fnt1 = new Font(ThemeStore.GetInstance().BaseFont.FontFamily, tecFontSize * (96f / 72), GraphicsUnit.Pixel);
			stateStr1 = chartStd.drawingGraphics.MeasureString(str1, fnt1);

			SetHeightMarginTopTechAreaByValue(stateStr1);
			#endregion

			_isColapseChartHeaderTexArray = setting.IsColapseHeaderTextOfChartAreaArray;
			#endregion

			isScrollLock = setting.IsHorScrollLockScroll;
			SetScrollLockStatus();

			#region Tech chart
			// The first tech panel's height is kept as the baseline, but only while the panel has
			// a height.
			if (mPanelTechChartArray[0].Height > 0 && mHeightOfPanelChartOnStartUp != mPanelTechChartArray[0].Height)
			{
				mHeightOfPanelChartOnStartUp = mPanelTechChartArray[0].Height;
			}

			int totalHeight = 0;
			// Each saved area has two sizes: a percentage of the startup height, and a ratio of
			// the current height. For example, with a startup height of 400, 25% gives 100 and a
			// ratio of 0.25. If the saved ratio gives a nonzero height, such as 0.3 × 500 = 150,
			// that height is used instead. The loop stops and recalculates once the total exceeds
			// the startup height.
			for (int i = 0; i < setting.HeightOfTechChartAreaArray.Length; i++)
			{
				double currentBasedHeight = mPanelTechChartArray[0].Height > 0 ? mPanelTechChartArray[0].Height : mHeightOfPanelChartOnStartUp;

				int height = setting.HeightOfTechChartAreaArray[i] * mHeightOfPanelChartOnStartUp / 100;

				int theigh_x = (int)(setting.RatioSpliterArray[i] * currentBasedHeight);

				if (theigh_x == 0)
				{
					_chartAreaHeightArray[i] = height;

					double ratioSplitter1 = Math.Round((double)height / (double)mHeightOfPanelChartOnStartUp, 5, MidpointRounding.AwayFromZero);
					mRatioSpliterArray[i] = ratioSplitter1;
				}
				else
				{
					_chartAreaHeightArray[i] = theigh_x;
					mRatioSpliterArray[i] = setting.RatioSpliterArray[i];
				}

				totalHeight += _chartAreaHeightArray[i];
				if (mPanelTechChartArray[0].Height > 0 && totalHeight > mHeightOfPanelChartOnStartUp)
				{
					CalcHeightOfChartAreaArray();
					break;
				}
			}
			#endregion
			// _isFormResizing is set here and not reset in this method.
			_isFormResizing = true;
			_isHideAllTechChart = setting.HideTechCharts;

			#region Refresh graph
			bool isMinimizeForm = false;
			var currentLocation = Point.Empty;
			int currentDayHeight = this.AttachedInfo._size.Height;

			// A minimized window is restored and moved to 10000,10000 so that the chart can be
			// laid out at a real size, using the detached height. It is minimized again afterwards
			// and shown only if its workspace is the one selected.
			if (this.WindowState == FormWindowState.Minimized)
			{
				isMinimizeForm = true;
				this.WindowState = FormWindowState.Normal;
				currentLocation = this.Location;
				this.Location = new Point(10000, 10000);
				currentDayHeight = this.DetachedInfo._size.Height;
			}

			Size currentSize = Size.Empty;

			// A window 25 pixels high or less is stretched to the day height for the redraw, then
			// set back to its previous size.
			if (this.Size.Height <= 25)
			{
				currentSize = this.Size;
				this.Size = new Size(this.Width, currentDayHeight);
			}

			showStdTechChart();

			// The data thread is restarted only outside startup loading.
			if (!mIsLoadOnStartup)
			{
				ReStartDataThread(true);
			}
			if (currentSize != Size.Empty)
			{		
				this.Size = currentSize;
			}

			if (isMinimizeForm)
			{
				this.Location = currentLocation;
				this.Visible = false;
				this.WindowState = FormWindowState.Minimized;
				if (Workspace.SelecedtIndex == Workspace.Workspaces.IndexOf(this.Workspace))
				{ 
					this.Visible = true;
				}
			}
			#endregion
			
			// Only the five listed trendline types get the slot-30 detail setting; any other item
			// in the list is left as it is.
			if (_trendLineList != null)
			{
				for (int j = 0; j < _trendLineList.Count; j++)
				{
					if (_trendLineList[j] is HorizontalLine)
					{
						((HorizontalLine)_trendLineList[j]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (_trendLineList[j] is VerticalLine)
					{
						((VerticalLine)_trendLineList[j]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (_trendLineList[j] is FiboReTrace)
					{
						((FiboReTrace)_trendLineList[j]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (_trendLineList[j] is FiboFan)
					{
						((FiboFan)_trendLineList[j]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
					else if (_trendLineList[j] is FiboExpansion)
					{
						((FiboExpansion)_trendLineList[j]).Setting = (cChartDetailSetting)_chartSetting[30];
					}
				}
			}

			// mIsLoadOnStartup is true only while the font-change handler runs.
			mIsLoadOnStartup = true;
			lblCurrentPrice_FontChanged(null, new EventArgs());
			mIsLoadOnStartup = false;

			// The layout is resized only when UpdateUIByOtherChartSetting returns true.
			if (UpdateUIByOtherChartSetting())
				resize();
		}

		#endregion

		private void SetScrollLockStatus()
        {
			if (isScrollLock)
			{
				this.btnlockzoom.BackgroundImage = Properties.Resources.chart_scroll_lock;
			}
			else
			{
				this.btnlockzoom.BackgroundImage = Properties.Resources.chart_scroll_unlock;
			}
		}
	}
}
