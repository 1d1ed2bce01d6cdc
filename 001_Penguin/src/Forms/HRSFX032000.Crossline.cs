/*
 * Handles the chart form's time-unit and trade combo boxes, its resize events, cross-line drawing,
 * closing, and two toolbar buttons. Changing either combo rebuilds state and restarts the data
 * thread through ReStartDataThread. That restart runs only when _dataThread exists and
 * _selectedIndexChangedEvent is set. CrossLineAction picks a per-chart flag set from the _mouseOn*
 * fields, and DrawCrossLine copies the mouse state into every visible cCrossLineObj before drawing
 * it on the standard chart and each shown tech chart. On close the form unsubscribes its event
 * handlers, may save its template, stores its placement and removes closed forms from the
 * workspace collection.
 */
using Penguin.AppCode;

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core;
namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
	{
		/// <summary>
		/// Rebuilds the cbbtrade list for the newly chosen time unit and carries the old trade
		/// selection across where it can. Key "0" gets a three-entry list and any other key gets a
		/// seven-entry one. It then restarts the data thread and may fire a link event to other
		/// charts.
		/// </summary>
		private void cbbtimeunit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is rebuilt before the data thread exists, so events raised while the form is
			// still being set up are ignored.
			if (_dataThread == null)
			{
				return;
			}
			// When the flag is off, the list rebuild and restart are skipped, but the scroll reset
			// and link handling below still run.
			if (_selectedIndexChangedEvent)
			{
				ResetTrackerPriceAxis();
				// The three entries of the key "0" list use the same resource keys as entries 2, 3
				// and 4 of this list, which is why the index mapping below subtracts 2.
				string[] tmpTimeunitArrayForMin = new string[]
				{
					this._rm32000.GetString("9999000518", this._culInfo),
					this._rm32000.GetString("9999000060", this._culInfo),
					this._rm32000.GetString("9999000041", this._culInfo),
					this._rm32000.GetString("9999000026", this._culInfo),
					this._rm32000.GetString("9999000030", this._culInfo),
					this._rm32000.GetString("9999000008", this._culInfo),
					this._rm32000.GetString("9999000508", this._culInfo)
				};
				string[] tmpTimeunitForDaily = new string[]
				{
					this._rm32000.GetString("9999000041", this._culInfo),
					this._rm32000.GetString("9999000026", this._culInfo),
					this._rm32000.GetString("9999000030", this._culInfo)
				};
				// The previous key and trade index are captured before the fields are overwritten,
				// so the branches below can compare the old and new time units.
				string tmpLastTimeUnitSelectedKey = this._timeUnitSelectedKey;
				int tmpBasicChartIndex = this._basicChartIndex;
				this._timeUnitSelectedKey = this.cbbtimeunit.SelectedValue.ToString();
				this._timeUnitSelectedText = ((DataRowView)this.cbbtimeunit.SelectedItem).Row["IntervalTypeDescription"].ToString();
				// The trade handler is detached while the list is cleared and refilled, so setting
				// SelectedIndex here does not trigger a second data-thread restart. It is
				// reattached once the selection is settled.
				this.cbbtrade.SelectedIndexChanged -= new EventHandler(this.cbbtrade_SelectedIndexChanged);
				this.cbbtrade.Items.Clear();
				this.cbbtrade.DropDownStyle = ComboBoxStyle.DropDownList;
				if (this._timeUnitSelectedKey == 0.ToString())
				{
					for (int tmpIndex = 0; tmpIndex < tmpTimeunitForDaily.Length; tmpIndex++)
					{
						this.cbbtrade.Items.Add(tmpTimeunitForDaily[tmpIndex]);
					}
				}
				else
				{
					for (int tmpIndex = 0; tmpIndex < tmpTimeunitArrayForMin.Length; tmpIndex++)
					{
						this.cbbtrade.Items.Add(tmpTimeunitArrayForMin[tmpIndex]);
					}
				}
				// Leaving key "0" for any other key resets the trade selection to the first entry,
				// because the old three-entry index has no matching position in the longer list.
				if (tmpLastTimeUnitSelectedKey == 0.ToString() && this._timeUnitSelectedKey != tmpLastTimeUnitSelectedKey)
				{
					this._basicChartIndex = 0;
					this.cbbtrade.SelectedIndex = 0;
				}
				else if (tmpLastTimeUnitSelectedKey != 0.ToString() && this._timeUnitSelectedKey == 0.ToString())
				{
					// Entering key "0" maps the old index back by 2. For example, index 3 becomes
					// 1 and index 4 becomes 2, while indices 0, 1, 5 and 6 have no counterpart and
					// fall back to 0.
					if (tmpBasicChartIndex - 2 >= 0 && tmpBasicChartIndex - 2 < tmpTimeunitForDaily.Length)
					{
						this._basicChartIndex = tmpBasicChartIndex - 2;
						this.cbbtrade.SelectedIndex = tmpBasicChartIndex - 2;
					}
					else
					{
						this._basicChartIndex = 0;
						this.cbbtrade.SelectedIndex = 0;
					}
				}
				else if (tmpLastTimeUnitSelectedKey != 0.ToString() && this._timeUnitSelectedKey != 0.ToString())
				{
					// Between two keys other than "0", both lists have the same seven entries, so
					// the stored index is reapplied unchanged.
					this.cbbtrade.SelectedIndex = this._basicChartIndex;
				}
				else if (this.cbbtrade.SelectedIndex < 0)
				{
					// This branch is reached when the key stays "0". Items.Clear left the
					// selection at -1, so the saved index is restored, clamped to 0 if it is past
					// the end of the list.
					if (tmpBasicChartIndex >= this.cbbtrade.Items.Count)
					{
						tmpBasicChartIndex = 0;
					}
					this._basicChartIndex = tmpBasicChartIndex;
					this.cbbtrade.SelectedIndex = tmpBasicChartIndex;
				}
				this.cbbtrade.SelectedIndexChanged += new EventHandler(this.cbbtrade_SelectedIndexChanged);
				this.UpdateHeaderText();
				// The date picker and up-to-date button are usable only for keys 10, 11 and 12.
				// For every other key all three controls are disabled.
				if (this.cbbtimeunit.SelectedValue.ToString() != 10.ToString() && this.cbbtimeunit.SelectedValue.ToString() != 11.ToString() && this.cbbtimeunit.SelectedValue.ToString() != 12.ToString())
				{
					this.dtpdatesel.Enabled = false;
					this.dtpdatesel.Enable = false;
					this.btnuptodate.Enabled = false;
				}
				else
				{
					this.dtpdatesel.Enabled = true;
					this.dtpdatesel.Enable = true;
					// The up-to-date button is enabled only once a day is selected. If no day is
					// selected, the button keeps whatever state it already had.
					if (this.dtpdatesel.SelectedDayText != null)
					{
						this.btnuptodate.Enabled = true;
					}
				}
				// Marking the init state before the restart makes the data thread reload from
				// scratch for the new time unit.
				this._isInitState = true;
				this.ReStartDataThread(true);
			}
			this.m_bIsScroll = false;
			if (!this.mIsLoadOnStartup)
			{
				// The link is fired only for a real user change: the link combo must choose a
				// group (index > 0) and be visible, and sender must be non-null. Calls that pass a
				// null sender therefore do not echo back to linked charts.
				if (this.cbAshiLink.SelectedIndex > 0 && sender != null && this.cbAshiLink.Visible)
				{
					// The link payload is packed into MouseEventArgs. Clicks = 1 marks the
					// time-unit combo (the trade combo uses 2), X carries the link group index,
					// and Delta carries the chosen time-unit index.
					EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 1, this.cbAshiLink.SelectedIndex, 0, this.cbbtimeunit.SelectedIndex));
				}
				// If the first row's IntervalType is not in dictionaryIntervalType, the list is
				// treated as stale and reloaded. int.Parse throws if that column does not hold an
				// integer.
				if (!this.dictionaryIntervalType.ContainsKey(int.Parse(((DataRowView)this.cbbtimeunit.Items[0]).Row["IntervalType"].ToString())))
				{
					this.loadtimeunit();
				}
			}
		}

		/// <summary>
		/// Records the new trade index, recomputes the height of the top price area from the
		/// current font size, and restarts the data thread. Its guards and link handling mirror the
		/// time-unit handler, with Clicks = 2 identifying this combo.
		/// </summary>
		private void cbbtrade_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_dataThread == null) return;
			if (this._selectedIndexChangedEvent)
			{
				this.ResetTrackerPriceAxis();
				this._basicChartIndex = this.cbbtrade.SelectedIndex;
				// Setting slot 30 is cast to cChartDetailSetting, so that slot must hold that type
				// or the cast throws.
				float tmpSize = ((cChartDetailSetting)this._chartSetting[30]).TopLeft4ValueTextSize;
				// The setting size is multiplied by 4/3 because the font is built in pixels: at 96
				// DPI one point is 4/3 pixel, so a size of 9 gives a 12-pixel font. A sample
				// number string is measured at that size.
				SizeF size = this.chartStd.drawingGraphics.MeasureString("123.456", new Font(ThemeManager.GetInstance().ChartFont.FontFamily, tmpSize * 1.3333334f, GraphicsUnit.Pixel));
				this.SetHeightTop4PriceAreaByValue(size);
				this._isInitState = true;
				this.ReStartDataThread(true);
			}
			this.m_bIsScroll = false;
			if (!this.mIsLoadOnStartup)
			{
				if (this.cbTradeLink.SelectedIndex > 0 && sender != null && this.cbTradeLink.Visible)
				{
					EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 2, this.cbTradeLink.SelectedIndex, 0, this.cbbtrade.SelectedIndex));
				}
			}
		}

		/// <summary>
		/// A redraw is done here only once, for the first resize after the form was shown
		/// minimized. The flag is then cleared, so later resizes are left to chartStd_SizeChanged.
		/// </summary>
		private void chartStd_Resize(object sender, EventArgs e)
		{
			if (this.isMinimizeWhenShow)
			{
				this.DoDraw();
				this.isMinimizeWhenShow = false;
				return;
			}
		}

		private void chartStd_SizeChanged(object sender, EventArgs e)
		{
			// The background grid is redrawn on every size change, even before any data has
			// arrived.
			this.DoDrawBackGroudLayerStdChart(this.chartStd.GridBBGD, this.chartStd.Width, this.chartStd.Height);
			// Without data the charts and cross-line area are not recomputed. This also skips the
			// cross-line rectangle update further down.
			if (this._dataThread == null || this._dataThread.m_arrData == null || this._dataThread.m_arrData.Count <= 0) return;
			try
			{
				// The chart's lock keeps this rescale and redraw from overlapping other drawing on
				// chartStd that takes the same lock.
				lock (this.chartStd.m_Lock)
				{
					// Returning inside the lock leaves the whole method, so the cross-line
					// rectangle below is also left unchanged when there is no calculated chart
					// data.
					if (this._basicChartCalc == null || this._basicChartCalc.m_arrChartCalcData.Count <= 0) return;
					this.ResetScrollBar();
					this.DoDrawAllCharts();
					this.DoRefresh();
				}
			}
			catch
			{
			}
			if (_runtimeObjectList != null && _runtimeObjectList.Count > 0)
			{
				// The cross-line area starts below the stacked header areas. For example,
				// MarginTopTech 20, _numStdVisible 3, TimeAxisHeightArea 15, Top4PriceArea 40 and
				// collapse height 0 give a top of 20*1+15+40+0 = 75.
				int tmpTop = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea +
							 _collapseAreaHeight;
				int lMargin = 5;
				int tmpBottomHeight = 5;
				int tmpRMargin = this._marginRight;
				// The rectangle keeps a 5-pixel left margin, the right margin and a 5-pixel bottom
				// margin. Only the first runtime object is updated, and it is cast to
				// cCrossLineObj.
				RectangleF tmpRect = new RectangleF(lMargin, tmpTop,
													chartStd.Width - (tmpRMargin + lMargin),
													chartStd.Height - (tmpTop + tmpBottomHeight));

				((cCrossLineObj)_runtimeObjectList[0]).m_ChartRect = tmpRect;
			}
			return;
		}

		/// <summary>
		/// Chooses which lines and labels the cross line shows on each chart, based on the chart
		/// under the mouse, and passes that choice to DrawCrossLine. It does nothing until the
		/// standard chart has a min/max range or while the cross line is hidden.
		/// </summary>
		private void CrossLineAction()
		{
			if (this._stdMinMax == null) return;
			int tmpTop = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea +
						 _collapseAreaHeight;
			// The value range passed down is the standard chart's range with CalcScaleValue's
			// result added to the minimum and subtracted from the maximum.
			double scaleValue = CalcScaleValue(_stdMinMax);
			double minValue = this._stdMinMax[0] + scaleValue;
			double maxValue = this._stdMinMax[1] - scaleValue;
			if (this._isShowCrossLine)
			{
				if (_mouseOnChartStd)
				{
					// Each array holds nine groups of four flags: vertical line, horizontal line,
					// time text and value text. Group 0 is the standard chart and groups 1 to 8
					// are tech charts 1 to 8. With the mouse on the standard chart, that chart
					// gets all four flags and every tech chart gets only its vertical line.
					bool[] bArray = new bool[]
					{
						true, true, true, true, true, false, false, false, true, false, false, false, true, false, false,
						false, true, false, false, false, true, false, false, false, true, false, false, false, true,
						false, false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}
				if (_mouseOnTechChart1)
				{
					// With the mouse on a tech chart, the hovered chart (here group 1) gets
					// vertical, horizontal and value text. The standard chart gets vertical plus
					// time text, and the other tech charts only the vertical line. The later
					// arrays move the same pattern to their own group.
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, true, false, true, true, false, false, false, true, false, false,
						false, true, false, false, false, true, false, false, false, true, false, false, false, true,
						false, false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}
				if (_mouseOnTechChart2)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, true, false, true, true, false, false,
						false, true, false, false, false, true, false, false, false, true, false, false, false, true,
						false, false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}
				if (_mouseOnTechChart3)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, true, false,
						true, true, false, false, false, true, false, false, false, true, false, false, false, true,
						false, false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}
				if (_mouseOnTechChart4)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, false, false,
						false, true, true, false, true, true, false, false, false, true, false, false, false, true,
						false, false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}

				if (_mouseOnTechChart5)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, false, false,
						false, true, false, false, false, true, true, false, true, true, false, false, false, true, false,
						false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}

				if (_mouseOnTechChart6)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, false, false,
						false, true, false, false, false, true, false, false, false, true, true, false, true, true, false,
						false, false, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}

				if (_mouseOnTechChart7)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, false, false,
						false, true, false, false, false, true, false, false, false, true, false, false, false, true,
						true, false, true, true, false, false, false
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}

				if (_mouseOnTechChart8)
				{
					bool[] bArray = new bool[]
					{
						true, false, true, false, true, false, false, false, true, false, false, false, true, false, false,
						false, true, false, false, false, true, false, false, false, true, false, false, false, true,
						false, false, false, true, true, false, true
					};

					this.DrawCrossLine(minValue, maxValue, 5, tmpTop, this._marginRight, 5, bArray);
				}
			}
			return;
		}

		/// <summary>
		/// Copies the form's mouse positions, hover flags and values into each visible
		/// cCrossLineObj, raises the crossline-sync event when allowed, and draws the object on the
		/// standard chart and each shown tech chart. Per-chart flags come in groups of four from
		/// _bArray. While an object's m_IMouseDown is set, its stored mouse state is left as it
		/// was. Every entry of _runtimeObjectList must be a cCrossLineObj, or the cast throws.
		/// </summary>
		private void DrawCrossLine(double Min, double Max, int margin_left, int margin_top, int margin_right,
			int margin_bottom, bool[] _bArray)
		{
			// Each tech chart's top margin drops to 6 when its header text is collapsed. Otherwise
			// it stays at MarginTopTech, so the value axis lines up with the visible plot area.
			int tmpMarginTopTech = MarginTopTech;
			int tmpMarginTopTech1 = MarginTopTech;
			int tmpMarginTopTech2 = MarginTopTech;
			int tmpMarginTopTech3 = MarginTopTech;
			int tmpMarginTopTech4 = MarginTopTech;
			int tmpMarginTopTech5 = MarginTopTech;
			int tmpMarginTopTech6 = MarginTopTech;
			int tmpMarginTopTech7 = MarginTopTech;

			if (_isColapseChartHeaderTexArray[0])
				tmpMarginTopTech = 6;
			if (_isColapseChartHeaderTexArray[1])
				tmpMarginTopTech1 = 6;
			if (_isColapseChartHeaderTexArray[2])
				tmpMarginTopTech2 = 6;
			if (_isColapseChartHeaderTexArray[3])
				tmpMarginTopTech3 = 6;
			if (_isColapseChartHeaderTexArray[4])
				tmpMarginTopTech4 = 6;
			if (_isColapseChartHeaderTexArray[5])
				tmpMarginTopTech5 = 6;
			if (_isColapseChartHeaderTexArray[6])
				tmpMarginTopTech6 = 6;
			if (_isColapseChartHeaderTexArray[7])
				tmpMarginTopTech7 = 6;

			for (int i = 0; i < _runtimeObjectList.Count; i++)
			{
				cCrossLineObj obj = (cCrossLineObj) this._runtimeObjectList[i];
				if (obj == null || !obj.m_bIsVisible) continue;
				// The mouse state is refreshed only while the button is up. While it is down, the
				// object keeps the positions it had when the button was pressed.
				if (obj.m_IMouseDown == false)
				{
					obj.m_MousePointStd = this._mousePointChartStd;
					obj.m_MousePointTech1 = new PointF(this._mousePointTechChart1.X,
						this._mousePointTechChart1.Y);
					obj.m_MousePointTech2 = new PointF(this._mousePointTechChart2.X,
						this._mousePointTechChart2.Y);
					obj.m_MousePointTech3 = new PointF(this._mousePointTechChart3.X,
						this._mousePointTechChart3.Y);
					obj.m_MousePointTech4 = new PointF(this._mousePointTechChart4.X,
						this._mousePointTechChart4.Y);
					obj.m_MousePointTech5 = new PointF(this._mousePointTechChart5.X,
						this._mousePointTechChart5.Y);
					obj.m_MousePointTech6 = new PointF(this._mousePointTechChart6.X,
						this._mousePointTechChart6.Y);
					obj.m_MousePointTech7 = new PointF(this._mousePointTechChart7.X,
						this._mousePointTechChart7.Y);
					obj.m_MousePointTech8 = new PointF(this._mousePointTechChart8.X,
						this._mousePointTechChart8.Y);
					obj.m_bMouseOnChartStd = this._mouseOnChartStd;
					obj.m_bMouseOnChartTech1 = this._mouseOnTechChart1;
					obj.m_bMouseOnChartTech2 = this._mouseOnTechChart2;
					obj.m_bMouseOnChartTech3 = this._mouseOnTechChart3;
					obj.m_bMouseOnChartTech4 = this._mouseOnTechChart4;
					obj.m_bMouseOnChartTech5 = this._mouseOnTechChart5;
					obj.m_bMouseOnChartTech6 = this._mouseOnTechChart6;
					obj.m_bMouseOnChartTech7 = this._mouseOnTechChart7;
					obj.m_bMouseOnChartTech8 = this._mouseOnTechChart8;
					// Mode 8 and flag group 0 belong to the standard chart. Each tech block below
					// overwrites these same properties before its own draw, so the object ends up
					// holding the last chart's settings.
					obj.ChartMode = 8;
					obj.IsVerticalLine = _bArray[0];
					obj.IsHorizontalLine = _bArray[1];
					obj.IsTimeText = _bArray[2];
					obj.IsValueText = _bArray[3];
					obj.m_DateTimePos = this._chartDateValue;
					obj.m_dfValuePos = this._chartValue;
					obj.m_DecimalCount = this._stdChartCountDecimal;
					// int.Parse throws if the selected time-unit key is not numeric.
					obj.m_TopValueType = int.Parse(_timeUnitSelectedKey);

				}

				// Sync is sent only when workspace sync is on, the handle exists, the cursor is
				// inside this form, someone subscribes, and the window under the cursor belongs to
				// pnlchart. The event is raised once per visible object.
				if (Workspace.IsCrosslineSync && IsHandleCreated) {
					if (ClientRectangle.Contains(PointToClient(Cursor.Position))) {
						if (ChartCrosslineSynchronizationEvent != null) {
							IntPtr hWnd = WindowFromPoint(Control.MousePosition);
							if(hWnd != IntPtr.Zero && pnlchart.Contains(Control.FromHandle(hWnd))) {
								// From the standard chart both the time under the X position and
								// the price value are sent. From a tech chart the value is sent as
								// NaN, because the vertical axes differ.
								if(_mouseOnChartStd) {
									if(_mousePointChartStd.X <= chartStd.Width)
										ChartCrosslineSynchronizationEvent(new ChartCrosslineSynchronizationArgs(_id, _chartDateValue, _basicChartCalc.TrendGetTimeAtX(_mousePointChartStd.X, chartStd.Width, chartStd.Width - (margin_left + margin_right), margin_left, _startViewPort, _viewPortWidth), _chartValue));
								} else {
									// A NaN X means no tech chart reported the mouse, and no event
									// is sent then.
									float tmpX = GetPointXOnTechChart();
									if(!Single.IsNaN(tmpX) && tmpX <= chartStd.Width)
										ChartCrosslineSynchronizationEvent(new ChartCrosslineSynchronizationArgs(_id, _chartDateValue, _basicChartCalc.TrendGetTimeAtX(tmpX, chartStd.Width, chartStd.Width - (margin_left + margin_right), margin_left, _startViewPort, _viewPortWidth), Double.NaN));
								}
							}
						}
					}
				}

				// The standard chart is drawn with the full range from CrossLineAction and the
				// caller's top margin. Its header is then redrawn over the object layer.
				obj.OnDraw(8, this.chartStd.ObjectBBGD, this.chartStd.Width, this.chartStd.Height, this.chartStd.Width - (margin_right + margin_left), this.chartStd.Height - (margin_top + margin_bottom), margin_left, margin_top, Min, Max, _startViewPort, _viewPortWidth);
				drawHeaderOnChart(chartStd.ObjectBBGD, 8, chartStd.Width, this.MarginTopTech);
				// A tech chart is drawn only when it is shown and has a min/max range. Its own
				// value, decimal count and mode replace the standard chart's on the shared object.
				if (this.mShowTechArray[0] && this._tech1MinMax != null)
				{
					obj.IsVerticalLine = _bArray[4];
					obj.IsHorizontalLine = _bArray[5];
					obj.IsTimeText = _bArray[6];
					obj.IsValueText = _bArray[7];
					obj.m_dfValuePos = this._chartValueTech1;
					obj.ChartMode = 0;
					obj.m_DecimalCount = this._techChart1CountDecimal;
					if (!_isColapseChartHeaderTexArray[0])
						drawHeaderOnChart(chartTech1.ObjectBBGD, 0, chartTech1.Width - 2, this.MarginTopTech);
					obj.OnDraw(0, this.chartTech1.ObjectBBGD, this.chartTech1.Width, this.chartTech1.Height,
						this.chartTech1.Width - (margin_right + margin_left),
						this.chartTech1.Height - (tmpMarginTopTech + margin_bottom), margin_left,
						tmpMarginTopTech, this._tech1MinMax[0], this._tech1MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[1] && this._tech2MinMax != null)
				{
					obj.IsVerticalLine = _bArray[8];
					obj.IsHorizontalLine = _bArray[9];
					obj.IsTimeText = _bArray[10];
					obj.IsValueText = _bArray[11];
					obj.m_dfValuePos = this._chartValueTech2;
					obj.ChartMode = 1;
					obj.m_DecimalCount = this._techChart2CountDecimal;
					if (!_isColapseChartHeaderTexArray[1])
						drawHeaderOnChart(chartTech2.ObjectBBGD, 1, chartTech2.Width - 2, this.MarginTopTech);
					obj.OnDraw(1, this.chartTech2.ObjectBBGD, this.chartTech2.Width, this.chartTech2.Height,
						this.chartTech2.Width - (margin_right + margin_left),
						this.chartTech2.Height - (tmpMarginTopTech1 + margin_bottom), margin_left,
						tmpMarginTopTech1, this._tech2MinMax[0], this._tech2MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[2] && this._tech3MinMax != null)
				{
					obj.IsVerticalLine = _bArray[12];
					obj.IsHorizontalLine = _bArray[13];
					obj.IsTimeText = _bArray[14];
					obj.IsValueText = _bArray[15];
					obj.m_dfValuePos = this._chartValueTech3;
					obj.ChartMode = 2;
					obj.m_DecimalCount = this._techChart3CountDecimal;
					if (!_isColapseChartHeaderTexArray[2])
						drawHeaderOnChart(chartTech3.ObjectBBGD, 2, chartTech3.Width - 2, this.MarginTopTech);
					obj.OnDraw(2, this.chartTech3.ObjectBBGD, this.chartTech3.Width, this.chartTech3.Height,
						this.chartTech3.Width - (margin_right + margin_left),
						this.chartTech3.Height - (tmpMarginTopTech2 + margin_bottom), margin_left,
						tmpMarginTopTech2, this._tech3MinMax[0], this._tech3MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[3] && this._tech4MinMax != null)
				{
					obj.IsVerticalLine = _bArray[16];
					obj.IsHorizontalLine = _bArray[17];
					obj.IsTimeText = _bArray[18];
					obj.IsValueText = _bArray[19];
					obj.m_dfValuePos = this._chartValueTech4;
					obj.ChartMode = 3;
					obj.m_DecimalCount = this._techChart4CountDecimal;
					if (!_isColapseChartHeaderTexArray[3])
						drawHeaderOnChart(chartTech4.ObjectBBGD, 3, chartTech4.Width - 2, this.MarginTopTech);
					obj.OnDraw(3, this.chartTech4.ObjectBBGD, this.chartTech4.Width, this.chartTech4.Height,
						this.chartTech4.Width - (margin_right + margin_left),
						this.chartTech4.Height - (tmpMarginTopTech3 + margin_bottom), margin_left,
						tmpMarginTopTech3, this._tech4MinMax[0], this._tech4MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[4] && this._tech5MinMax != null)
				{
					obj.IsVerticalLine = _bArray[20];
					obj.IsHorizontalLine = _bArray[21];
					obj.IsTimeText = _bArray[22];
					obj.IsValueText = _bArray[23];
					obj.m_dfValuePos = this._chartValueTech5;
					obj.ChartMode = 4;
					obj.m_DecimalCount = this._techChart5CountDecimal;
					if (!_isColapseChartHeaderTexArray[4])
						drawHeaderOnChart(chartTech5.ObjectBBGD, 4, chartTech5.Width - 2, this.MarginTopTech);
					obj.OnDraw(4, this.chartTech5.ObjectBBGD, this.chartTech5.Width, this.chartTech5.Height,
						this.chartTech5.Width - (margin_right + margin_left),
						this.chartTech5.Height - (tmpMarginTopTech4 + margin_bottom), margin_left,
						tmpMarginTopTech4, this._tech5MinMax[0], this._tech5MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[5] && this._tech6MinMax != null)
				{
					obj.IsVerticalLine = _bArray[24];
					obj.IsHorizontalLine = _bArray[25];
					obj.IsTimeText = _bArray[26];
					obj.IsValueText = _bArray[27];
					obj.m_dfValuePos = this._chartValueTech6;
					obj.ChartMode = 5;
					obj.m_DecimalCount = this._techChart6CountDecimal;
					if (!_isColapseChartHeaderTexArray[5])
						drawHeaderOnChart(chartTech6.ObjectBBGD, 5, chartTech6.Width - 2, this.MarginTopTech);
					obj.OnDraw(5, this.chartTech6.ObjectBBGD, this.chartTech6.Width, this.chartTech6.Height,
						this.chartTech6.Width - (margin_right + margin_left),
						this.chartTech6.Height - (tmpMarginTopTech5 + margin_bottom), margin_left,
						tmpMarginTopTech5, this._tech6MinMax[0], this._tech6MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[6] && this._tech7MinMax != null)
				{
					obj.IsVerticalLine = _bArray[28];
					obj.IsHorizontalLine = _bArray[29];
					obj.IsTimeText = _bArray[30];
					obj.IsValueText = _bArray[31];
					obj.m_dfValuePos = this._chartValueTech7;
					obj.ChartMode = 6;
					obj.m_DecimalCount = this._techChart7CountDecimal;
					if (!_isColapseChartHeaderTexArray[6])
						drawHeaderOnChart(chartTech7.ObjectBBGD, 6, chartTech7.Width - 2, this.MarginTopTech);
					obj.OnDraw(6, this.chartTech7.ObjectBBGD, this.chartTech7.Width, this.chartTech7.Height,
						this.chartTech7.Width - (margin_right + margin_left),
						this.chartTech7.Height - (tmpMarginTopTech6 + margin_bottom), margin_left,
						tmpMarginTopTech6, this._tech7MinMax[0], this._tech7MinMax[1],
						_startViewPort, _viewPortWidth);
				}

				if (this.mShowTechArray[7] && this._tech8MinMax != null)
				{
					obj.IsVerticalLine = _bArray[32];
					obj.IsHorizontalLine = _bArray[33];
					obj.IsTimeText = _bArray[34];
					obj.IsValueText = _bArray[35];
					obj.m_dfValuePos = this._chartValueTech8;
					obj.ChartMode = 7;
					obj.m_DecimalCount = this._techChart8CountDecimal;
					if (!_isColapseChartHeaderTexArray[7])
						drawHeaderOnChart(chartTech8.ObjectBBGD, 7, chartTech8.Width - 2, this.MarginTopTech);
					obj.OnDraw(7, this.chartTech8.ObjectBBGD, this.chartTech8.Width, this.chartTech8.Height,
						this.chartTech8.Width - (margin_right + margin_left),
						this.chartTech8.Height - (tmpMarginTopTech7 + margin_bottom), margin_left,
						tmpMarginTopTech7, this._tech8MinMax[0], this._tech8MinMax[1],
						_startViewPort, _viewPortWidth);
				}
			}
			return;
		}

		/// <summary>
		/// Returns the X of the first tech chart, in order 1 to 8, that has the mouse on it.
		/// Returns NaN when none does, which callers check with Single.IsNaN.
		/// </summary>
		private float GetPointXOnTechChart()
		{
			if (_mouseOnTechChart1)
			{
				return _mousePointTechChart1.X;
			}
			if (_mouseOnTechChart2)
			{
				return _mousePointTechChart2.X;
			}
			if (_mouseOnTechChart3)
			{
				return _mousePointTechChart3.X;
			}
			if (_mouseOnTechChart4)
			{
				return _mousePointTechChart4.X;
			}
			if (_mouseOnTechChart5)
			{
				return _mousePointTechChart5.X;
			}
			if (_mouseOnTechChart6)
			{
				return _mousePointTechChart6.X;
			}
			if (_mouseOnTechChart7)
			{
				return _mousePointTechChart7.X;
			}
			if (_mouseOnTechChart8)
			{
				return _mousePointTechChart8.X;
			}

			return float.NaN;

		}
		/// <summary>
		/// Tears the form down in a fixed order. Handlers are removed first, then the template is
		/// saved, then child dialogs are released, then placement is recorded, and only after
		/// _isClosed is set does CheckToRemoveChartScreen drop the form from the workspace.
		/// </summary>
		private void frmchart_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The data-thread callback is removed only when the thread state is INACTIVE. In any
			// other state the subscription is left attached.
			if (this._dataThread != null && this._dataThread.State == Penguin.AppCode.Chart.CommonValue.RefreshDataStateEnum.INACTIVE)
			{
				this._dataThread.NotifyHandler -= new cDataThread.ChartCallBackHandle(this.OnDataReceived);
			}
			_Sfont.Dispose();
			// Many of these handlers are attached to static events. Removing them stops closed
			// forms from staying referenced and still being called.
			ChartQucikFunctionKeyChangeEvent -= new ChartQucikFunctionKeyChangeHandler(this.HRSFX032000_ChartQucikFunctionKeyChangeEvent);
			ChartCrosslineSynchronizationEvent -= new ChartCrosslineSynchronizationHandler(this.HRSFX032000_ChartCrosslineSynchronizationEvent);
			UpdateRate500MS -= new UpdateChartEventHandler(this.UpdateChart);
			OrderUpdateProcessor.OrderListChanged -= OrderUpdateProcessor_OrderListChanged;
			OrderUpdateProcessor.OrderListReset -= OrderUpdateProcessor_OrderListReset;
			PositionUpdateManager.PositionListChanged -= PositionUpdateManager_PositionListChanged;
			PositionUpdateManager.PositionListRefreshed -= PositionUpdateManager_PositionListRefreshed;
			cCandleChartCalc.ShowTurningPointEvent -= new cCandleChartCalc.ShowTurningPointAlertHandler(this.cCandleChartCalc_ShowTurningPointEvent);
			cHeikinAshinChartCalc.ShowTurningPointEvent -= new cHeikinAshinChartCalc.ShowTurningPointAlertHandler(this.cHeikinAshinChartCalc_ShowTurningPointEvent);
			MDIControlPanel.AfterSeparate -= new MDIControlPanel.AfterSeparateHandler (MDIControlPanel_AfterSeparate);
			// The template is saved only when the form was not reset, data has arrived and
			// OtherChartSetting exists.
			if (!_isReset && this._dataThread != null && this._dataThread.m_arrData != null && this._dataThread.m_arrData != null && this._dataThread.m_arrData.Count > 0 && this.OtherChartSetting != null)
			{
				saveTemplate(SettingTemplateXMLParsers.UpdateLastTemplate(GetTemplateData()));
			}
			EventCentral.GetInstance().NotifyHandler -= new CallBackHandle(this.HRSFX032000_NotifyHandler);
			EventCentral.GetInstance().NotifyLinkHandler -= new CallBackHandle(this.HRSFX032000_NotifyLinkHandler);
			// The editor's handlers are detached before Close, so closing it here does not run
			// this form's VisibilityChanged or FormClosing logic.
			frmEditorLine.VisibleChanged -= new EventHandler(this.frmEditorLine_VisibleChanged);
			frmEditorLine.FormClosing -= new FormClosingEventHandler(this.TrendLineSetting_FormClosing);
			frmEditorLine.Close();
			frmEditorLine = null;
			// CheckToRemoveChartScreen at the end removes the form from the workspace collection
			// only because this flag is set.
			this._isClosed = true;

			// Callbacks on the settings form and its color dialog are cleared before the
			// references are dropped, so their event handles stop holding callbacks.
			if (this._frmChartSetting != null)
			{
				if (this._frmChartSetting.dialogColorSetting != null)
				{
					if (this._frmChartSetting.dialogColorSetting.m_evenHandle != null)
					{
						this._frmChartSetting.dialogColorSetting.m_evenHandle.RemoveAllCallBack();
						this._frmChartSetting.dialogColorSetting.m_evenHandle = null;
					}
					this._frmChartSetting.dialogColorSetting.Dispose();
					this._frmChartSetting.dialogColorSetting = null;
				}
				if (this._frmChartSetting.m_evenHandle != null)
				{
					this._frmChartSetting.m_evenHandle.RemoveAllCallBack();
					this._frmChartSetting.m_evenHandle = null;
				}
				this._frmChartSetting = null;
			}
			// The saved position is AttachedLocationMDI. The size is the form's own size when
			// attached, and the stored AttachedInfo size otherwise.
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm32000 = true;
			PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormLocation =
				AttachedLocationMDI;
			if (this.Attached)
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize =
					this.Size;
			}
			else
			{
				PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize =
					AttachedInfo._size;
			}
			this.CheckToRemoveChartScreen();
		}

		/// <summary>
		/// Removes every closed form from the workspace's HRSFX032000 collection.
		/// </summary>
		public void CheckToRemoveChartScreen()
		{
			if (this.Workspace == null || this.Workspace.HRSFX032000Collection == null)
			{ return; }
			for (int i = 0; i < this.Workspace.HRSFX032000Collection.Count; i++)
			{
				if (this.Workspace.HRSFX032000Collection[i]._isClosed)
				{
					this.Workspace.HRSFX032000Collection.RemoveAt(i);
					// After RemoveAt the next item shifts into slot i, so i is stepped back to
					// check it. For example, with [open, closed, closed], index 1 is removed, i
					// returns to 1, and the second closed form is removed too.
					i--;
				}
			}
		}

		/// <summary>
		/// Opens the chart selection dialog modally. It passes nine show flags, the standard chart
		/// first and then tech charts 1 to 8, and reuses the dialog while it is not disposed.
		/// </summary>
		private void btnactchartsel_Click(object sender, EventArgs e)
		{
			this._paramList.Clear();
			this._paramList.Add(this._showStd);
			this._paramList.Add(this._showTech1);
			this._paramList.Add(this._showTech2);
			this._paramList.Add(this._showTech3);
			this._paramList.Add(this._showTech4);
			this._paramList.Add(this._showTech5);
			this._paramList.Add(this._showTech6);
			this._paramList.Add(this._showTech7);
			this._paramList.Add(this._showTech8);
			this.btnactchartsel.IsClicked = true;
			this.btnactchartsel.Refresh();
			// A new settings form is created only when none exists or the old one was disposed.
			// Otherwise the same instance is reloaded and shown again.
			if (this._frmChartSetting == null || this._frmChartSetting.IsDisposed)
			{
				this._frmChartSetting = new HRSFX032002(this._eventCentral, this._paramList);
			}
			this._frmChartSetting.ReloadObjects();
			this._frmChartSetting.StartPosition = FormStartPosition.Manual;
			this._frmChartSetting.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, this._frmChartSetting.Bounds);
			//check and make sure within working area
			HRSFX002000.MakeValidFormLocation(this._frmChartSetting);
			// The dialog is owned by the top-most form, and focus goes back to the last focused
			// control afterward.
			this._frmChartSetting.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
			if (this.mFocusedControl != null)
			{
				this.mFocusedControl.Focus();
			}
			return;
		}

		/// <summary>
		/// Opens the min/max dialog for the standard chart modally and disposes it afterward.
		/// </summary>
		private void btnacthozunit_Click(object sender, EventArgs e)
		{
			// DoGetAlign(false, false) runs before the dialog is built and DoGetAlign(true, false)
			// after, bracketing its construction.
			this.DoGetAlign(false, false);
			this.btnacthozunit.IsClicked = true;
			this.btnacthozunit.Refresh();
			HRSFX032003 frmminmaxset = null;
			frmminmaxset = new HRSFX032003(this, this._stdMinMax, this.StdFixMinMax, this.StdFixPipMinMax);
			this.DoGetAlign(true, false);
			frmminmaxset.StartPosition = FormStartPosition.Manual;
			frmminmaxset.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, frmminmaxset.Bounds);
			//check and make sure within working area
			HRSFX002000.MakeValidFormLocation(frmminmaxset);
			// IsSetMinMax is copied before the dialog opens, so the value from before any change
			// made in the dialog is kept.
			isSetMinMaxBackup = IsSetMinMax;
			frmminmaxset.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
			if (frmminmaxset.DialogResult == DialogResult.OK)
			{
				// On OK, an active move mode is switched off and the move button's clicked state
				// and tooltip are toggled to match.
				if (moveMode != OnOffMode.Off)
				{
					moveMode = OnOffMode.Off;
					this.btnactmove.IsClicked = !this.btnactmove.IsClicked;
					this.btnactmove.Refresh();
					this.btnactmove_SetToolTip();
				}
			}
			// ShowDialog does not dispose a form, so the dialog is disposed explicitly here.
			frmminmaxset.Dispose();
			if (this.mFocusedControl != null)
			{
				this.mFocusedControl.Focus();
			}
			return;
		}
	}
}
