/*
 * Handles the chart toolbar buttons and mouse clicks on the standard chart for a partial form
 * class. Clicks count only after data has loaded and the data thread is INACTIVE. A right click
 * inside the plotting area then fills the chart context menu with rate-based captions and enables
 * or disables its alert, comment and order items. It may also show a position or order menu for
 * the object under the cursor. Clicks that pass these checks end in OpenChartSettingByMouseClick,
 * which finds the indicator under the mouse and opens the shared chart-setting dialog with it
 * selected. Other helpers copy the visible charts, test a point against a rectangle, and prune
 * trend lines for the current pair when a limit dialog asks to.
 */
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.TechChart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
	{
		/// <summary>
		/// Opens the object dialog modally, centred on this form and kept on screen. The button is
		/// drawn pressed, the dialog is disposed once it closes, and focus goes back to the last
		/// focused control.
		/// </summary>
		private void btnactchartobj_Click(object sender, EventArgs e)
		{
			btnactchartobj.IsClicked = true;
			btnactchartobj.Refresh();
			HRSFX032005 hRSFX032005 = new HRSFX032005(this);
			hRSFX032005.StartPosition = FormStartPosition.Manual;
			hRSFX032005.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, hRSFX032005.Bounds);
			HRSFX002000.MakeValidFormLocation(hRSFX032005);
			hRSFX032005.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
			hRSFX032005.Dispose();
			if (mFocusedControl != null)
			{
				mFocusedControl.Focus();
			}
		}

		/// <summary>
		/// Does nothing until the data thread holds at least one data item. The export is built
		/// from the culture, the chart settings and the current pair's symbol text.
		/// </summary>
		private void btnactchartcsv_Click(object sender, EventArgs e)
		{
			if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
			{
				return;
			}
			btnactchartcsv.IsClicked = true;
			btnactchartcsv.Refresh();
			chartCSV chartCSV = new chartCSV(_culInfo, _chartSetting, currentCp.SymbolText);
			chartCSV.SaveCsv(this);
			if (mFocusedControl != null)
			{
				mFocusedControl.Focus();
			}
		}

		private void chartStd_MouseClick(object sender, MouseEventArgs e)
		{
			// Ignores the click while there is no data or while the data thread's state is
			// anything other than INACTIVE, so no menu is built while data is changing.
			if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0 || _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE)
			{
				return;
			}
			if (e.Button == MouseButtons.Right)
			{
				// With Ctrl or Shift held and one of these trend-line tools active, the quick
				// function is ended as on key up (the highlighted line is released) before the
				// menu is built.
				if ((ModifierKeys & Keys.Control) == Keys.Control || (ModifierKeys & Keys.Shift) == Keys.Shift)
				{
					if (IsActiveTrendLineTool && (TrendlineIndex == 2 || TrendlineIndex == 3 || TrendlineIndex == 4 || TrendlineIndex == 5 || TrendlineIndex == 7 || TrendlineIndex == 6))
					{
						HRSFX032000_ChartQucikFunctionKeyChangeEvent(true);
					}
				}
				// num2 is the lowest Y that accepts right clicks. For example, with MarginTopTech
				// 20, _numStdVisible 3, TimeAxisHeightArea 15, Top4PriceArea 10 and no collapse
				// height, it gives 45, so clicks at Y of 43 or less are rejected.
				int num = 5;
				int num2 = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
				int num3 = 5;
				int num4 = _marginRight;
				// Right clicks within 5 pixels of the left or bottom edge, inside the right
				// margin, or above num2 - 2 return here. They show no menu and also skip the
				// chart-setting call at the end.
				if (e.Y <= num2 - 2 || e.X <= num || e.X >= chartStd.Width - num4 || e.Y >= chartStd.Height - num3)
				{
					return;
				}
				// The delete-alert item is usable only while an alert object is highlighted.
				if (_currentAlertHighLightObject != null)
				{
					tscmDeleteAlert.Enabled = true;
				}
				else
				{
					tscmDeleteAlert.Enabled = false;
				}
				// The delete-all item is enabled when the application's alert settings hold at
				// least one alert whose RateType equals the current pair's symbol text.
				if (PenguinApplicationSetting.Instance().Chart.AlertSettings.Find((AlertSetting i) => i.RateType == currentCp.SymbolText) != null)
				{
					tscmDeleteAllCPAlert.Enabled = true;
				}
				else
				{
					tscmDeleteAllCPAlert.Enabled = false;
				}
				ctmChartContextMenu.Show(Cursor.Position);
				Focus();
				tipObject.Hide(chartStd);
				// The captions below read _chartValue and _chartDateValue after this call with the
				// click point.
				CalcValueOnChartWhenMouseMove(new PointDouble(e.X, e.Y));
				tscmQuickOrder.Text = _rm32000.GetString(js.bta(133784), _culInfo);
				// Each rate caption is the chart value formatted with _formatParser, then a
				// separator string, then a localized resource text.
				tscmOrderBuyAtRate.Text = string.Format(_formatParser, _chartValue) + js.bta(133492) + _rm32000.GetString(js.bta(133494), _culInfo);
				tscmOrderSellAtRate.Text = string.Format(_formatParser, _chartValue) + js.bta(133492) + _rm32000.GetString(js.bta(133463), _culInfo);
				tsmnAlertAtRate.Text = string.Format(_formatParser, _chartValue) + js.bta(133492) + _rm32000.GetString(js.bta(134705), _culInfo);
				tscmAddBidAlert.Text = string.Format(_formatParser, _chartValue) + js.bta(133492) + _rm32000.GetString(js.bta(134897), _culInfo);
				tscmAddAskAlert.Text = string.Format(_formatParser, _chartValue) + js.bta(133492) + _rm32000.GetString(js.bta(134845), _culInfo);
				// The target mail captions instead insert the formatted value into a localized
				// format string.
				tscmTargetMailSetting_AbovePrice.Text = string.Format(_rm32000.GetString(js.bta(134785), _culInfo), string.Format(_formatParser, _chartValue));
				tscmTargetMailSetting_BelowPrice.Text = string.Format(_rm32000.GetString(js.bta(134467), _culInfo), string.Format(_formatParser, _chartValue));
				// With time unit key "0", the alert and comment items are disabled. Otherwise the
				// alerts are enabled, and comment input is enabled only while _chartDateValue is
				// not DateTime.MaxValue.
				if (_timeUnitSelectedKey == 0.ToString())
				{
					tsmnAlertAtRate.Enabled = false;
					tscmAddBidAlert.Enabled = false;
					tscmAddAskAlert.Enabled = false;
					tscmInputComment.Enabled = false;
				}
				else
				{
					tsmnAlertAtRate.Enabled = true;
					tscmAddBidAlert.Enabled = true;
					tscmAddAskAlert.Enabled = true;
					tscmInputComment.Enabled = true;
					if (_chartDateValue.Equals(DateTime.MaxValue))
					{
						tscmInputComment.Enabled = false;
					}
					else
					{
						tscmInputComment.Enabled = true;
					}
				}
				// Every position image containing the click shows the position menu and sets its
				// Tag. The loop does not stop at the first hit, so the last matching position
				// becomes the Tag.
				if (_positionObjectList != null)
				{
					for (int i = 0; i < _positionObjectList.Count; i++)
					{
						cPositionObj cPositionObj = (cPositionObj)_positionObjectList[i];
						if (cPositionObj.m_RectImage.Contains(new RectangleF(e.X, e.Y, 1f, 1f)))
						{
							ctmnPosition.Show(chartStd, e.X, e.Y);
							ctmnPosition.Tag = cPositionObj.Position;
						}
					}
				}
				if (_orderListObjects != null)
				{
					// Orders are scanned from the end of the list, and the break after showing the
					// menu means only the last-listed order under the cursor is handled.
					for (int num5 = _orderListObjects.Count - 1; num5 >= 0; num5--)
					{
						cOrderObj cOrderObj = (cOrderObj)_orderListObjects[num5];
						if (!cOrderObj.CheckMouseIn(e.X, e.Y) && !cOrderObj.CheckMouseInAP(e.X, e.Y))
						{
							continue;
						}
						// flag records an order detail of type "18". flag2 records a detail with
						// order type 10, 11 or 12 combined with div "3" or sub id 11, 12, 14 or
						// 15. Either flag disables item 0 after the loop, whatever the per-detail
						// checks set it to.
						bool flag = false;
						bool flag2 = false;
						ctmnOrder.Items[0].Enabled = true;
						// For the detail under the mouse, item 0 follows CorrectableFlag and item
						// 1 follows CancelableFlag, with "0" disabling each. A detail that sets
						// flag2 ends the scan, so details after it leave both items unchanged.
						foreach (cOrderInfo item in cOrderObj.m_arrOrderDetail)
						{
							if (item != null && item.OrderData.OrderDiv == 3.ToString() && (item.OrderData.OrderType == 10.ToString() || item.OrderData.OrderType == 11.ToString() || item.OrderData.OrderType == 12.ToString()))
							{
								flag2 = true;
								break;
							}
							else if (item != null && (item.OrderData.OrderSubId == 14.ToString() || item.OrderData.OrderSubId == 15.ToString()) && (item.OrderData.OrderType == 10.ToString() || item.OrderData.OrderType == 11.ToString() || item.OrderData.OrderType == 12.ToString()))
							{
								flag2 = true;
								break;
							}
							else if (item != null && (item.OrderData.OrderSubId == 11.ToString() || item.OrderData.OrderSubId == 12.ToString()) && (item.OrderData.OrderType == 10.ToString() || item.OrderData.OrderType == 11.ToString() || item.OrderData.OrderType == 12.ToString()))
							{
								flag2 = true;
								break;
							}
							if (item != null && item.m_bIsMouseIn)
							{
								if (item.OrderData.OrderType == 18.ToString())
								{
									flag = true;
								}
								else if (item.OrderData.CorrectableFlag == 0.ToString())
								{
									ctmnOrder.Items[0].Enabled = false;
								}
								else
								{
									ctmnOrder.Items[0].Enabled = true;
								}
								if (item.OrderData.CancelableFlag == 0.ToString())
								{
									ctmnOrder.Items[1].Enabled = false;
								}
								else
								{
									ctmnOrder.Items[1].Enabled = true;
								}
							}
							else if (item != null && item.OrderData.OrderType == 18.ToString())
							{
								flag = true;
							}
						}
						if (flag || flag2)
						{
							ctmnOrder.Items[0].Enabled = false;
						}
						ctmnOrder.Show(chartStd, e.X, e.Y);
						ctmnOrder.Tag = cOrderObj;
						break;
					}
				}
			}
			// Reached for left and right clicks alike once the data and area checks have passed.
			OpenChartSettingByMouseClick(sender, isDoubleClick: false);
		}

		/// <summary>
		/// Finds the indicator calculation that the click concerns and opens the chart-setting
		/// dialog with it preselected. Returns at once unless the mouse is marked as over the
		/// standard, technical or technical-header area.
		/// </summary>
		private void OpenChartSettingByMouseClick(object sender, bool isDoubleClick)
		{
			if (!isOnStandardChart && !isOnTechChart && !isOnHeaderTechChart)
			{
				return;
			}
			// On the standard chart, the first calculation reporting IsHeaderMouseMove or
			// IsMouseMove is chosen. If none does, cChartCalc ends null, whether or not the last
			// slot is filled.
			cChartCalc cChartCalc = _stdChartCalc[0];
			string text = "";
			if (isOnStandardChart)
			{
				for (int i = 0; i < _showStd.Length; i++)
				{
					cChartCalc = _stdChartCalc[i];
					if (cChartCalc != null)
					{
						if (cChartCalc.IsHeaderMouseMove || cChartCalc.IsMouseMove)
						{
							break;
						}
						if (i == _showStd.Length - 1)
						{
							cChartCalc = null;
						}
					}
				}
			}
			else if (((chart)sender).Name == chartTech1.Name)
			{
				// For a technical chart, sender is cast to chart and matched by Name, and the
				// first non-null calculation of that chart is taken with no hover check. text
				// receives a per-chart suffix for the selection key; chartTech1 leaves it empty.
				for (int j = 0; j < _showTech1.Length; j++)
				{
					cChartCalc = _techChartCalc1[j];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech2.Name)
			{
				text = js.bta(132747);
				for (int k = 0; k < _showTech2.Length; k++)
				{
					cChartCalc = _techChartCalc2[k];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech3.Name)
			{
				text = js.bta(132450);
				for (int l = 0; l < _showTech3.Length; l++)
				{
					cChartCalc = _techChartCalc3[l];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech4.Name)
			{
				text = js.bta(132433);
				for (int m = 0; m < _showTech4.Length; m++)
				{
					cChartCalc = _techChartCalc4[m];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech5.Name)
			{
				text = js.bta(132422);
				for (int n = 0; n < _showTech5.Length; n++)
				{
					cChartCalc = _techChartCalc5[n];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech6.Name)
			{
				text = js.bta(146102);
				for (int num = 0; num < _showTech6.Length; num++)
				{
					cChartCalc = _techChartCalc6[num];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech7.Name)
			{
				text = js.bta(146089);
				for (int num2 = 0; num2 < _showTech7.Length; num2++)
				{
					cChartCalc = _techChartCalc7[num2];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			else if (((chart)sender).Name == chartTech8.Name)
			{
				text = js.bta(146091);
				for (int num3 = 0; num3 < _showTech8.Length; num3++)
				{
					cChartCalc = _techChartCalc8[num3];
					if (cChartCalc != null)
					{
						break;
					}
				}
			}
			// Double clicks are rejected when the chosen calculation has IsHeaderMouseMove set,
			// and single clicks when it has IsMouseMove set. A single click with IsHeaderMouseMove
			// true and IsMouseMove false therefore goes on to open the dialog.
			if (cChartCalc == null || (isDoubleClick && cChartCalc.IsHeaderMouseMove) || (!isDoubleClick && cChartCalc.IsMouseMove))
			{
				return;
			}
			// _paramList is rebuilt before every opening in a fixed order: the standard visibility
			// array, then technical charts 1 to 8.
			_paramList.Clear();
			_paramList.Add(_showStd);
			_paramList.Add(_showTech1);
			_paramList.Add(_showTech2);
			_paramList.Add(_showTech3);
			_paramList.Add(_showTech4);
			_paramList.Add(_showTech5);
			_paramList.Add(_showTech6);
			_paramList.Add(_showTech7);
			_paramList.Add(_showTech8);
			btnactchartsel.IsClicked = true;
			btnactchartsel.Refresh();
			btnactchartsel.IsClicked = true;
			btnactchartsel.Refresh();
			// The dialog instance is reused across clicks and is recreated only when null or
			// disposed. ReloadObjects refreshes it each time.
			if (_frmChartSetting == null || _frmChartSetting.IsDisposed)
			{
				_frmChartSetting = new HRSFX032002(_eventCentral, _paramList);
			}
			_frmChartSetting.ReloadObjects();
			_frmChartSetting.StartPosition = FormStartPosition.Manual;
			_frmChartSetting.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, _frmChartSetting.Bounds);
			HRSFX002000.MakeValidFormLocation(_frmChartSetting);
			if (cChartCalc != null)
			{
				// Standard-chart indicators are selected by a fixed index per calculation type.
				// Technical ones are selected by a key made of a per-type resource string plus the
				// chart suffix in text.
				if (isOnStandardChart)
				{
					if (cChartCalc is SMACalc)
					{
						_frmChartSetting.SelectedChart(0);
					}
					else if (cChartCalc is EMACalc)
					{
						_frmChartSetting.SelectedChart(1);
					}
					else if (cChartCalc is EnvelopeCalc)
					{
						_frmChartSetting.SelectedChart(5);
					}
					else if (cChartCalc is BollingerCalc)
					{
						_frmChartSetting.SelectedChart(3);
					}
					else if (cChartCalc is GMMACalc)
					{
						_frmChartSetting.SelectedChart(6);
					}
					else if (cChartCalc is HLBandDataCalc)
					{
						_frmChartSetting.SelectedChart(9);
					}
					else if (cChartCalc is IchimokuCalc)
					{
						_frmChartSetting.SelectedChart(2);
					}
					else if (cChartCalc is ParabolicCalc)
					{
						_frmChartSetting.SelectedChart(4);
					}
					else if (cChartCalc is SpanModelCalc)
					{
						_frmChartSetting.SelectedChart(7);
					}
					else if (cChartCalc is SuperBollingerCalc)
					{
						_frmChartSetting.SelectedChart(8);
					}
				}
				else if (cChartCalc is StochasticsCalc)
				{
					string timeUnitName = js.bta(146070) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName);
				}
				else if (cChartCalc is RSICalc)
				{
					string timeUnitName2 = js.bta(145760) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName2);
				}
				else if (cChartCalc is RODCalc)
				{
					string timeUnitName3 = js.bta(145426) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName3);
				}
				else if (cChartCalc is PCICalc)
				{
					string timeUnitName4 = js.bta(145422) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName4);
				}
				else if (cChartCalc is DMICalc)
				{
					string timeUnitName5 = js.bta(145617) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName5);
				}
				else if (cChartCalc is RCICalc)
				{
					string timeUnitName6 = js.bta(146518) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName6);
				}
				else if (cChartCalc is ROCCalc)
				{
					string timeUnitName7 = js.bta(146508) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName7);
				}
				else if (cChartCalc is MACDCalc)
				{
					string timeUnitName8 = js.bta(146481) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName8);
				}
				else if (cChartCalc is WilliamsRCalc)
				{
					string timeUnitName9 = js.bta(146487) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName9);
				}
				else if (cChartCalc is UltimateOscillatorCalc)
				{
					string timeUnitName10 = js.bta(146448) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName10);
				}
				else if (cChartCalc is HeikinTechCalc)
				{
					string timeUnitName11 = js.bta(146436) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName11);
				}
				else if (cChartCalc is RVICalc)
				{
					string timeUnitName12 = js.bta(146667) + text;
					_frmChartSetting.SelectedTechChart(timeUnitName12);
				}
			}
			// The dialog is modal. After it closes, focus is restored and the settings button is
			// drawn released.
			_frmChartSetting.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
			if (mFocusedControl != null)
			{
				mFocusedControl.Focus();
			}
			btnactchartsel.IsClicked = false;
			btnactchartsel.Refresh();
		}

		/// <summary>
		/// Copies the standard chart first, then each technical chart whose mShowTechArray flag is
		/// set. Index 0 maps to chartTech1 and index 7 to chartTech8.
		/// </summary>
		private void CopyChart()
		{
			CopyChart(chartStd);
			if (mShowTechArray[0])
			{
				CopyChart(chartTech1);
			}
			if (mShowTechArray[1])
			{
				CopyChart(chartTech2);
			}
			if (mShowTechArray[2])
			{
				CopyChart(chartTech3);
			}
			if (mShowTechArray[3])
			{
				CopyChart(chartTech4);
			}
			if (mShowTechArray[4])
			{
				CopyChart(chartTech5);
			}
			if (mShowTechArray[5])
			{
				CopyChart(chartTech6);
			}
			if (mShowTechArray[6])
			{
				CopyChart(chartTech7);
			}
			if (mShowTechArray[7])
			{
				CopyChart(chartTech8);
			}
		}

		/// <summary>
		/// The bounds are inclusive, so a point on an edge counts as inside. For example, rectangle
		/// (0, 0, 10, 10) with point (10, 5) returns true. If left exceeds right or top exceeds
		/// bottom, every point returns false.
		/// </summary>
		private bool IsInside(double _dflx, double _dfty, double _dfrx, double _dfby, double _dfx, double _dfy)
		{
			if (_dfx < _dflx)
			{
				return false;
			}
			if (_dfx > _dfrx)
			{
				return false;
			}
			if (_dfy < _dfty)
			{
				return false;
			}
			if (_dfy > _dfby)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shows the trend-line limit dialog for the pair in cbbcurrentpair and applies the chosen
		/// deletion. Returns false on cancel or do-nothing, and true after delete-all or
		/// delete-oldest. For delete-past-data it returns true only if at least one line was
		/// removed.
		/// </summary>
		private bool showTrendlineLimitDialog()
		{
			bool result = true;
			Penguin.Dialogs.HRSFX033001 hRSFX033001 = new Penguin.Dialogs.HRSFX033001(cbbcurrentpair.Text);
			hRSFX033001.StartPosition = FormStartPosition.Manual;
			hRSFX033001.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, hRSFX033001.Bounds);
			HRSFX002000.MakeValidFormLocation(hRSFX033001);
			hRSFX033001.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
			if (hRSFX033001.DialogResult == DialogResult.OK)
			{
				if (hRSFX033001.IsDoNothing)
				{
					result = false;
				}
				else if (hRSFX033001.IsDeleteAll)
				{
					// Walks backwards so that removals do not shift entries still to be visited.
					// The pair is compared with the combo text after a separator string is removed
					// from it.
					for (int num = _trendLineList.Count - 1; num >= 0; num--)
					{
						if (_trendLineList[num].CurrencyPair == cbbcurrentpair.Text.Replace(js.bta(142667), ""))
						{
							_trendLineList.Remove(_trendLineList[num]);
						}
					}
					// The updated list is copied into the trend-line collection. An event carrying
					// a left-button MouseEventArgs with click count -8 is then fired through
					// EventCentral, and any exception is only written to the console.
					TrenLineCollection.copyTrendline(_trendLineList);
					try
					{
						EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -8, 0, 0, 0));
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.Message ?? "");
					}
				}
				else if (hRSFX033001.IsDeleteOldestOrder)
				{
					// Removes the first line of the current pair and restarts the scan from index
					// 0, so lines go in list order. For example, deleting 2 from [A pair, B other,
					// C pair] removes A, then C, which is now at index 1.
					int numberDeleteOldest = hRSFX033001.NumberDeleteOldest;
					int num2 = 0;
					while (numberDeleteOldest > 0)
					{
						if (_trendLineList[num2].CurrencyPair == cbbcurrentpair.Text.Replace(js.bta(142667), ""))
						{
							_trendLineList.RemoveAt(num2);
							numberDeleteOldest--;
							num2 = 0;
						}
						else
						{
							num2++;
						}
						if (numberDeleteOldest == 0)
						{
							break;
						}
					}
					TrenLineCollection.copyTrendline(_trendLineList);
					try
					{
						EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -8, 0, 0, 0));
					}
					catch (Exception ex2)
					{
						Console.WriteLine(ex2.Message ?? "");
					}
				}
				else if (hRSFX033001.IsDeletePastData)
				{
					int numberDeletePastData = hRSFX033001.NumberDeletePastData;
					// The copy is a separate list, so sorting it leaves _trendLineList in its
					// order while removals are driven from the sorted copy.
					List<ObjectBase> list = _trendLineList.ConvertAll((ObjectBase obj) => obj);
					// A selection sort puts the lines in ascending order of the earlier of
					// StartTime and EndTime. A line running from 10:00 back to 09:00 sorts by
					// 09:00.
					for (int i = 0; i < list.Count - 1; i++)
					{
						int num3 = i;
						for (int j = i + 1; j < list.Count; j++)
						{
							ObjectBase candidate = list[j];
							ObjectBase earliest = list[num3];
							DateTime candidateStart = (candidate.StartTime.CompareTo(candidate.EndTime) > 0) ? candidate.EndTime : candidate.StartTime;
							DateTime earliestStart = (earliest.StartTime.CompareTo(earliest.EndTime) > 0) ? earliest.EndTime : earliest.StartTime;
							if (candidateStart.CompareTo(earliestStart) < 0)
							{
								num3 = j;
							}
						}
						if (num3 != i)
						{
							ObjectBase value = list[i];
							list[i] = list[num3];
							list[num3] = value;
						}
					}
					result = false;
					// Removes up to the requested count of current-pair lines, oldest first, and
					// never removes a HorizontalLine.
					foreach (ObjectBase item in list)
					{
						if (numberDeletePastData == 0)
						{
							break;
						}
						if (item.CurrencyPair == cbbcurrentpair.Text.Replace(js.bta(142667), "") && !(item is HorizontalLine))
						{
							_trendLineList.Remove(item);
							numberDeletePastData--;
							result = true;
						}
					}
					TrenLineCollection.copyTrendline(_trendLineList);
					try
					{
						EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -8, 0, 0, 0));
					}
					catch (Exception ex3)
					{
						Console.WriteLine(ex3.Message ?? "");
					}
				}
				// Both branches redraw, so every confirmed choice, including do-nothing, repaints
				// the chart.
				if (_dataType != 0)
				{
					DoDraw();
				}
				else
				{
					DoDraw();
				}
			}
			else
			{
				// On cancel the dialog is disposed and the method returns false without redrawing
				// or touching cross-line state.
				hRSFX033001.Dispose();
				return false;
			}
			hRSFX033001.Dispose();
			// After a confirmed choice, m_IMouseDown is cleared on each visible cross-line object
			// in the runtime list.
			for (int k = 0; k < _runtimeObjectList.Count; k++)
			{
				cCrossLineObj cCrossLineObj = (cCrossLineObj)_runtimeObjectList[k];
				if (cCrossLineObj != null && cCrossLineObj.m_bIsVisible)
				{
					cCrossLineObj.m_IMouseDown = false;
				}
			}
			return result;
		}
	}
}
