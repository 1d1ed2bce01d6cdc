/*
 * Ends mouse interaction on the standard price chart and runs several toolbar buttons of the chart
 * form. During a chart drag, a timer scrolls the chart one scrollbar step per tick whenever the
 * held cursor sits past either edge of the plot, and both the timer and mouse-up tear that drag
 * state down. On mouse-up the handler releases dragged orders, alerts, positions, comments and
 * cross lines, creates single-click horizontal or vertical lines, commits moved or copied trend
 * lines from their temporary copies, and enforces the per-currency-pair trend line limit by the
 * configured delete policy. Trend line points go through CalcPositionTrendlineMagnet so they land
 * on bar X positions and, in magnet mode, on a bar's top or bottom. The remaining handlers toggle
 * the cross-line and move-mode buttons, keep their icons and tooltips in step with theme and sync
 * state, and open the comment alert dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Properties;

namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, Penguin.Controls.Components.IPDateTimePickerDelegate
	{
		/// <summary>
		/// Scrolls only while the cursor is inside this form's client area with the left button
		/// held. If the cursor is outside the form but the button is still down, neither branch
		/// runs and the drag stays alive.
		/// </summary>
		private void dragChartTimer_Tick(object sender, EventArgs e)
		{
			if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)) && Control.MouseButtons == MouseButtons.Left)
			{
				if (this.isMoveChart || this.isMoveTechChart)
				{
					int marginRight = this._marginRight;
					int leftEdge = 5;
					// The plot spans x=5 to the chart width minus the right margin. For example,
					// width 800 and margin 60 give a right edge of 740, so a cursor at x=750 steps
					// the scrollbar back by one on every tick.
					int rightEdge = this.chartStd.Width - marginRight;
					Point cursorPoint = this.chartStd.PointToClient(Cursor.Position);
					if (cursorPoint.X > rightEdge)
					{
						// The value only goes down while the result stays at or above zero, so
						// auto-scrolling stops at the scrollbar's first position.
						if (this.hsbchartmove.Value - 1 >= 0)
						{
							this.hsbchartmove.Value--;
						}
					}
					else if (cursorPoint.X < leftEdge && this.hsbchartmove.Value + 1 <= this.hsbchartmove.Maximum)
					{
						// Past the left edge the scrollbar moves the opposite way, one step per
						// tick, and never beyond Maximum.
						this.hsbchartmove.Value++;
					}
				}
			}
			else if (Control.MouseButtons != MouseButtons.Left)
			{
				// The button has been released, whether inside the form or not. The timer stops
				// and every drag flag and the stored mouse-down point are cleared, so the next
				// press starts from a clean state.
				this.DestroyDragTimer();
				this.isMoveChart = false;
				this.isMoveTechChart = false;
				this.iMouseDownX = 0;
				this.iMouseDownY = 0;
				this.isClickInSide = false;
			}
		}

		/// <summary>
		/// Stops the timer, unhooks its Tick handler and drops the reference. Once the field is
		/// null a further call does nothing, which lets both the tick handler and mouse-up call it
		/// without checking first.
		/// </summary>
		private void DestroyDragTimer()
		{
			if (this.dragChartTimer != null)
			{
				this.dragChartTimer.Stop();
				this.dragChartTimer.Tick -= this.dragChartTimer_Tick;
				this.dragChartTimer = null;
			}
		}

		/// <summary>
		/// Returns a copy of the point with X moved onto a bar's X position. In magnet mode Y is
		/// also pulled to that bar's top or bottom point. When no bar lies under X, X is snapped to
		/// the bar grid counted from the bar at _validId, and Y is kept.
		/// </summary>
		private PointF CalcPositionTrendlineMagnet(PointF _p)
		{
			PointF result = _p;
			if (this.IsMagnet)
			{
				// The usable width leaves out the right margin and the 5-pixel left offset, and X
				// is shifted by the same 5 pixels before the bar lookup so both use plot
				// coordinates.
				double chartWidth = (double)this.chartStd.Width - ((double)this._marginRight + 5.0);
				Penguin.AppCode.Chart.cChartCalcData calcData = this._basicChartCalc.GetDataAtX(_p.X - 5f, chartWidth, this._startViewPort, this._viewPortWidth);
				if (calcData != null)
				{
					PointF mPointTop = calcData.mPointTop;
					PointF mPointBottom = calcData.mPointBottom;
					result.X = mPointTop.X;
					// Outside the bar, Y is clamped to the nearer end. With top Y 100 and bottom Y
					// 140, a point at Y 90 becomes 100 and a point at Y 150 becomes 140.
					if (result.Y < mPointTop.Y)
					{
						result.Y = mPointTop.Y;
					}
					else if (result.Y > mPointBottom.Y)
					{
						result.Y = mPointBottom.Y;
					}
					else if (result.Y - mPointTop.Y > mPointBottom.Y - result.Y)
					{
						result.Y = mPointBottom.Y;
					}
					else
					{
						result.Y = mPointTop.Y;
					}
				}
				else
				{
					// No bar under X. The bar stored at _validId serves as the origin, and X is
					// placed a whole number of bar widths from it.
					calcData = (Penguin.AppCode.Chart.cChartCalcData)this._basicChartCalc.m_arrChartCalcData[this._validId];
					if (calcData != null)
					{
						float firstX = calcData.mPointTop.X;
						double barWidth = chartWidth / (double)this._viewPortWidth;
						// The cast truncates toward zero. With usable width 700 and 70 bars the
						// bar width is 10; with firstX 50 and X 127 that gives 7 bars, so the
						// result is 120. Points left of firstX are pulled toward it.
						int barCount = (int)((_p.X - firstX) / (float)barWidth);
						result.X = firstX + (float)barWidth * (float)barCount;
					}
				}
			}
			else
			{
				// Without magnet only X is snapped; Y stays exactly where the cursor was.
				double chartWidth = (double)this.chartStd.Width - ((double)this._marginRight + 5.0);
				Penguin.AppCode.Chart.cChartCalcData calcData = this._basicChartCalc.GetDataAtX(_p.X - 5f, chartWidth, this._startViewPort, this._viewPortWidth);
				if (calcData != null)
				{
					PointF mPointTop = calcData.mPointTop;
					result.X = mPointTop.X;
				}
				else
				{
					calcData = (Penguin.AppCode.Chart.cChartCalcData)this._basicChartCalc.m_arrChartCalcData[this._validId];
					if (calcData != null)
					{
						float firstX = calcData.mPointTop.X;
						double barWidth = chartWidth / (double)this._viewPortWidth;
						int barCount = (int)((_p.X - firstX) / (float)barWidth);
						result.X = firstX + (float)barWidth * (float)barCount;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Leaving the chart ends any chart or indicator drag, marks the cursor as outside, forgets
		/// the last mouse point and hides the tooltip.
		/// </summary>
		private void chartStd_MouseLeave(object sender, EventArgs e)
		{
			this.isMoveChart = false;
			this.isMoveTechChart = false;
			this._isInSide = false;
			this._lastMousePointOnStdChart = new PointF(0f, 0f);
			this.tipObject.Hide(this.chartStd);
			// Exceptions from the comment objects are ignored. The resets above have already run
			// by then, so leaving the chart still clears the drag state.
			try
			{
				if (this._commentObjectList != null)
				{
					for (int i = 0; i < this._commentObjectList.Count; i++)
					{
						Penguin.AppCode.Chart.cCommentObj commentObj = (Penguin.AppCode.Chart.cCommentObj)this._commentObjectList[i];
						if (commentObj.Setting.CommentType > 0)
						{
							// Only comments with a positive CommentType are hit-tested, using a
							// 1x1 rectangle at the current cursor position.
							bool isUnderCursor = commentObj.m_Rect.Contains(new RectangleF(Cursor.Position.X, (float)Cursor.Position.Y, 1f, 1f));
							if (isUnderCursor)
							{
								this.tipObject.Hide(this.chartStd);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Finishes whatever the left or right press started: drags, moved objects, new
		/// single-click lines, trend line moves, copies and endpoint edits. It then redraws and
		/// fires the central events. Nothing except the cursor reset happens unless chart data is
		/// loaded and the data thread is inactive.
		/// </summary>
		private void chartStd_MouseUp(object sender, MouseEventArgs e)
		{
			this.Cursor = Cursors.Default;
			// While data is refreshing, or before the price range and calculator exist, a mouse-up
			// leaves every flag and moving object untouched.
			if (this._dataThread != null && this._dataThread.m_arrData != null && this._dataThread.m_arrData.Count > 0 && this._stdMinMax != null && this._basicChartCalc != null && this._dataThread.State == Penguin.AppCode.Chart.CommonValue.RefreshDataStateEnum.INACTIVE)
			{
				// The timer and mouse-down point are cleared only for a chart drag.
				// isMoveTechChart is left for the tick handler or mouse-leave to clear.
				if (this.isMoveChart)
				{
					this.iMouseDownX = 0;
					this.iMouseDownY = 0;
					this.DestroyDragTimer();
				}
				this.isMoveChart = false;
				this.isClickInSide = false;
				// Each object being dragged gets CheckMouseUp while it is still referenced; the
				// references are cleared together further down.
				if (this._currentMovingOrderObject != null)
				{
					this._currentMovingOrderObject.CheckMouseUp(this);
				}
				if (this._currentMovingAlertObject != null)
				{
					this._currentMovingAlertObject.CheckMouseUp(this);
				}
				if (this._currentMovingPositionObject != null)
				{
					this._currentMovingPositionObject.CheckMouseUp(this);
				}
				if (this._commentObjectList != null)
				{
					for (int i = 0; i < this._commentObjectList.Count; i++)
					{
						Penguin.AppCode.Chart.cCommentObj commentObj = (Penguin.AppCode.Chart.cCommentObj)this._commentObjectList[i];
						if (commentObj != null)
						{
							// Each comment's horizontal drag offset is zeroed before it handles
							// the release.
							commentObj.XDelta = 0f;
							commentObj.OnMouseUp(e, 0);
						}
					}
				}
				this._currentMovingOrderObject = null;
				this._currentMovingAlertObject = null;
				this._currentMovingPositionObject = null;
				// Every runtime object is treated as a cross line, and visible ones lose their
				// pressed state.
				for (int i = 0; i < this._runtimeObjectList.Count; i++)
				{
					Penguin.AppCode.Chart.cCrossLineObj crossLineObj = (Penguin.AppCode.Chart.cCrossLineObj)this._runtimeObjectList[i];
					if (crossLineObj != null && crossLineObj.m_bIsVisible)
					{
						crossLineObj.m_IMouseDown = false;
					}
				}
				// Tools 3 and 4 create a line on release rather than by dragging. This happens
				// only for a left click inside the chart when no icon is being dragged and no line
				// is already in progress.
				if (this._isInSide && e.Button == MouseButtons.Left && !this.isDragIconOnChart && this._currentTrendLine == null && (this.TrendlineIndex == 3 || this.TrendlineIndex == 4))
				{
					if (this.TrendlineIndex == 3)
					{
						// Tool 3 makes a horizontal line and the other case (tool 4) a vertical
						// line. Both get the same chart setting entry and the selected time unit.
						this._currentTrendLine = new Penguin.AppCode.Chart.Trenline.HorizontalLine((Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30]);
						((Penguin.AppCode.Chart.Trenline.HorizontalLine)this._currentTrendLine).InitIntervalChart(this._timeUnitSelectedKey);
					}
					else
					{
						this._currentTrendLine = new Penguin.AppCode.Chart.Trenline.VerticalLine((Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30]);
						((Penguin.AppCode.Chart.Trenline.VerticalLine)this._currentTrendLine).InitIntervalChart(this._timeUnitSelectedKey);
					}
					// Vertical offset of the price area inside chartStd. It is built from the
					// indicator margins, the time axis, the top of the price area and the
					// collapsed area height.
					int priceAreaTop = this.MarginTopTech * (this._numStdVisible - 2) + this.TimeAxisHeightArea + this.Top4PriceArea + this._collapseAreaHeight;
					double scale = this.CalcScaleValue(this._stdMinMax);
					// Both ends of the price range are pulled in by CalcScaleValue's result before
					// a Y pixel is mapped back to a price.
					double rangeStart = this._stdMinMax[0] + scale;
					double rangeEnd = this._stdMinMax[1] - scale;
					PointF position = this.CalcPositionTrendlineMagnet(new PointF((float)e.X, (float)e.Y));
					this._currentTrendLine.CurrencyPair = this.CurrentcyLut[this.cbbcurrentpair.Items[this._currencyIndex].ToString()];
					this._currentTrendLine.TrendType = this._basicChartCalc.m_DataType;
					this._currentTrendLine.Color = this.SelectedColor;
					this._currentTrendLine.LineType = this.SelectedLineType;
					this._currentTrendLine.LineThickness = this.SelectedLineThickness;
					this._currentTrendLine.DecimalDigit = this._decimalEffectiveDigit;
					// The snapped X is turned into a time using the full width, the usable width,
					// the 5-pixel left offset and the current viewport.
					DateTime startTime = this._basicChartCalc.TrendGetTimeAtX((double)position.X, (double)this.chartStd.Width, (double)(this.chartStd.Width - (5 + this._marginRight)), 5.0, this._startViewPort, this._viewPortWidth);
					this._currentTrendLine.StartTime = startTime;
					this._currentTrendLine.EndTime = startTime;
					// Start and end share one time and one price, so the new line is a single
					// point until it is committed.
					this._currentTrendLine.EndPrice = (this._currentTrendLine.StartPrice = Penguin.AppCode.Chart.xutil.TredMapYToValue(rangeStart, rangeEnd, (double)(this.chartStd.Height - (priceAreaTop + 5)), (double)(position.Y - (float)priceAreaTop), true, 7));
					this._currentTrendLine.EndMove = (this._currentTrendLine.BeginPoint = position);
				}
				if (this._currentTrendLine != null && !this.isDragIconOnChart)
				{
					// A line whose end never left its begin point, a click without a drag, is
					// dropped from the list.
					if (this._isAdd)
					{
						if (this._currentTrendLine.EndMove == this._currentTrendLine.BeginPoint)
						{
							this._trendLineList.Remove(this._currentTrendLine);
						}
						// A temporary expansion line becomes permanent once released, and the list
						// is passed to TrenLineCollection.copyTrendline.
						if (this._currentTrendLine is Penguin.AppCode.Chart.Trenline.FiboExpansion && this._currentTrendLine.IsTemporaryLine)
						{
							this._currentTrendLine.IsTemporaryLine = false;
							Penguin.AppCode.Chart.Trenline.TrenLineCollection.copyTrendline(this._trendLineList);
						}
					}
					// Whole-line move or copy: every line flagged IsMoving is finished in the loop
					// below.
					if (this._currentTrendLine.IsMoving)
					{
						for (int i = 0; i < this._trendLineList.Count; i++)
						{
							if (this._trendLineList[i].IsMoving)
							{
								// The Shift and Control state at release is stored for later use
								// by the form.
								this._isShiftKeyDown = ((ModifierKeys & Keys.Shift) == Keys.Shift);
								this._isControlKeyDown = ((ModifierKeys & Keys.Control) == Keys.Control);
								// Copy case: the trend line tool is active with tool 1 outside
								// Move mode, or the quick function is Copy.
								if (this.IsActiveTrendLineTool && ((this.TrendlineIndex == 1 && this._quickFunctionTrendLine != HRSFX032000.QuickFunctionTrendlineEnum.Move) || this._quickFunctionTrendLine == HRSFX032000.QuickFunctionTrendlineEnum.Copy))
								{
									// Within the per-pair limit, the copied line just loses its
									// selection.
									if (Penguin.AppCode.Chart.xutil.CountTrendlineByCurrencyPairText(this._trendLineList, this.cbbcurrentpair.Text) <= MaxTrenline)
									{
										this._trendLineList[i].Selected = false;
									}
									else
									{
										this._trendLineList[i].Selected = false;
										// Over the limit, the list is rebuilt from
										// TrenLineCollection.Instance(). Each horizontal, vertical
										// and Fibonacci line then gets the chart setting entry
										// again, and the previously selecting index is marked
										// again.
										this._trendLineList = Penguin.AppCode.Chart.Trenline.TrenLineCollection.copyTrendline(Penguin.AppCode.Chart.Trenline.TrenLineCollection.Instance(), this._trendLineList);
										for (int j = 0; j < this._trendLineList.Count; j++)
										{
											if (this._trendLineList[j] is Penguin.AppCode.Chart.Trenline.HorizontalLine)
											{
												((Penguin.AppCode.Chart.Trenline.HorizontalLine)this._trendLineList[j]).Setting = (Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30];
											}
											else if (this._trendLineList[j] is Penguin.AppCode.Chart.Trenline.VerticalLine)
											{
												((Penguin.AppCode.Chart.Trenline.VerticalLine)this._trendLineList[j]).Setting = (Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30];
											}
											else if (this._trendLineList[j] is Penguin.AppCode.Chart.Trenline.FiboReTrace)
											{
												((Penguin.AppCode.Chart.Trenline.FiboReTrace)this._trendLineList[j]).Setting = (Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30];
											}
											else if (this._trendLineList[j] is Penguin.AppCode.Chart.Trenline.FiboFan)
											{
												((Penguin.AppCode.Chart.Trenline.FiboFan)this._trendLineList[j]).Setting = (Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30];
											}
											else if (this._trendLineList[j] is Penguin.AppCode.Chart.Trenline.FiboExpansion)
											{
												((Penguin.AppCode.Chart.Trenline.FiboExpansion)this._trendLineList[j]).Setting = (Penguin.AppCode.Chart.cChartDetailSetting)this._chartSetting[TwoLineHeight30];
											}
										}
										if (this._trendLineList != null && this._trendLineList.Count > 0)
										{
											for (int j = 0; j < this._trendLineList.Count; j++)
											{
												if (this.selectingIndex == j)
												{
													this._trendLineList[j].IsSelecting = true;
												}
											}
										}
										// The "do nothing" policy removes the last line in the
										// list, redraws, shows the limit dialog and stops the
										// whole handler.
										if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
										{
											this._trendLineList.RemoveAt(this._trendLineList.Count - 1);
											this.DoDrawStdChart();
											this.DoRefresh();
											this._currentTrendLine = null;
											this.showTrendlineLimitDialog();
											return;
										}
										this.DoDrawStdChart();
										this.DoRefresh();
										if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
										{
											// The "older drawn" policy removes the first line in
											// list order whose pair matches the combo text with
											// "-m" stripped. The scan restarts at index 0 after a
											// removal and stops after one.
											int toRemove = 1;
											int index = 0;
											while (toRemove > 0)
											{
												if (this._trendLineList[index].CurrencyPair == this.cbbcurrentpair.Text.Replace("-m", ""))
												{
													this._trendLineList.RemoveAt(index);
													toRemove--;
													index = 0;
												}
												else
												{
													index++;
												}
												if (toRemove == 0)
												{
													break;
												}
											}
										}
										else if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
										{
											int toRemove = 1;
											// The "older in time" policy works on a shallow copy
											// of the list. A selection pass moves lines with
											// earlier times toward the front, so the removal loop
											// meets older lines first.
											List<Penguin.AppCode.Chart.Trenline.ObjectBase> sortedLines = this._trendLineList.ConvertAll<Penguin.AppCode.Chart.Trenline.ObjectBase>((Penguin.AppCode.Chart.Trenline.ObjectBase obj) => obj);
											for (int j = 0; j < sortedLines.Count - 2; j++)
											{
												int oldestIndex = j;
												for (int k = j + 1; k < sortedLines.Count - 1; k++)
												{
													Penguin.AppCode.Chart.Trenline.ObjectBase candidate = sortedLines[k];
													Penguin.AppCode.Chart.Trenline.ObjectBase oldest = sortedLines[oldestIndex];
													// A line's age is the earlier of its StartTime and
													// EndTime, because a line can be drawn right to
													// left.
													DateTime candidateStart = (candidate.StartTime.CompareTo(candidate.EndTime) > 0) ? candidate.EndTime : candidate.StartTime;
													DateTime oldestStart = (oldest.StartTime.CompareTo(oldest.EndTime) > 0) ? oldest.EndTime : oldest.StartTime;
													if (candidateStart.CompareTo(oldestStart) < 0)
													{
														oldestIndex = k;
													}
												}
												if (oldestIndex != j)
												{
													Penguin.AppCode.Chart.Trenline.ObjectBase swap = sortedLines[j];
													sortedLines[j] = sortedLines[oldestIndex];
													sortedLines[oldestIndex] = swap;
												}
											}
											bool nothingRemoved = true;
											using (List<Penguin.AppCode.Chart.Trenline.ObjectBase>.Enumerator enumerator = sortedLines.GetEnumerator())
											{
												while (enumerator.MoveNext())
												{
													Penguin.AppCode.Chart.Trenline.ObjectBase line = enumerator.Current;
													if (toRemove == 0)
													{
														break;
													}
													// Horizontal lines and the line being committed are
													// never picked, so only one other line of the same
													// pair can go.
													if (line.CurrencyPair == this.cbbcurrentpair.Text.Replace("-m", "") && !(line is Penguin.AppCode.Chart.Trenline.HorizontalLine) && line != this._currentTrendLine)
													{
														this._trendLineList.Remove(line);
														toRemove--;
														nothingRemoved = false;
													}
												}
											}
											// When no line qualified, the committed line itself is
											// removed, the limit dialog is shown and the handler
											// stops.
											if (nothingRemoved)
											{
												int currentIndex = this.GetIndexOfItem(this._currentTrendLine, this._trendLineList);
												if (currentIndex > -1)
												{
													this._trendLineList.RemoveAt(currentIndex);
												}
												this._currentTrendLine = null;
												this.showTrendlineLimitDialog();
												return;
											}
										}
									}
									// Removals above can shrink the list, so index i is checked
									// before it is used.
									if (i < this._trendLineList.Count)
									{
										this._trendLineList[i].IsSelecting = false;
									}
									this.selectingIndex = -1;
								}
								else if (this._tempTrendLine != null)
								{
									// Move case: the moving line takes the snapped points and the
									// prices and times of its temporary copy. Expansion lines also
									// take the vertex point, price and time.
									this._trendLineList[i].BeginPoint = this.CalcPositionTrendlineMagnet(this._tempTrendLine.BeginPoint);
									this._trendLineList[i].EndMove = this.CalcPositionTrendlineMagnet(this._tempTrendLine.EndMove);
									this._trendLineList[i].StartPrice = this._tempTrendLine.StartPrice;
									this._trendLineList[i].StartTime = this._tempTrendLine.StartTime;
									this._trendLineList[i].EndPrice = this._tempTrendLine.EndPrice;
									this._trendLineList[i].EndTime = this._tempTrendLine.EndTime;
									if (this._trendLineList[i] is Penguin.AppCode.Chart.Trenline.FiboExpansion)
									{
										this._trendLineList[i].VertexMove = this.CalcPositionTrendlineMagnet(this._tempTrendLine.VertexMove);
										this._trendLineList[i].VertexPrice = this._tempTrendLine.VertexPrice;
										this._trendLineList[i].VertexTime = this._tempTrendLine.VertexTime;
										this._trendLineList[i].NearVertexpoint = false;
									}
									// The temporary copy was kept in the list only while dragging;
									// it is taken out once its values are copied.
									this._trendLineList.Remove(this._tempTrendLine);
									// In the Move quick function the moved line is deselected and
									// no line stays selecting.
									if (this._quickFunctionTrendLine == HRSFX032000.QuickFunctionTrendlineEnum.Move)
									{
										this._trendLineList[i].Selected = false;
										this.selectingIndex = -1;
									}
								}
								// Any quick function in use switches the cursor back to the arrow.
								if (this._quickFunctionTrendLine != HRSFX032000.QuickFunctionTrendlineEnum.None)
								{
									this.Cursor = Cursors.Arrow;
								}
								this._tempTrendLine = null;
								// Checked again because the temporary line's removal changes the
								// list length.
								if (this._trendLineList.Count > 0 && i < this._trendLineList.Count)
								{
									this._trendLineList[i].IsMoving = false;
								}
							}
						}
					}
					else if (this._currentTrendLine.IsMovePoint)
					{
						// Endpoint drag: the line flagged IsMovePoint takes the snapped points and
						// values of its temporary copy, which is then removed, as in the move
						// case.
						for (int i = 0; i < this._trendLineList.Count; i++)
						{
							if (this._trendLineList[i].IsMovePoint && this._tempTrendLine != null)
							{
								this._trendLineList[i].BeginPoint = this.CalcPositionTrendlineMagnet(this._tempTrendLine.BeginPoint);
								this._trendLineList[i].EndMove = this.CalcPositionTrendlineMagnet(this._tempTrendLine.EndMove);
								this._trendLineList[i].StartPrice = this._tempTrendLine.StartPrice;
								this._trendLineList[i].StartTime = this._tempTrendLine.StartTime;
								this._trendLineList[i].EndPrice = this._tempTrendLine.EndPrice;
								this._trendLineList[i].EndTime = this._tempTrendLine.EndTime;
								if (this._trendLineList[i] is Penguin.AppCode.Chart.Trenline.FiboExpansion)
								{
									this._trendLineList[i].VertexMove = this.CalcPositionTrendlineMagnet(this._tempTrendLine.VertexMove);
									this._trendLineList[i].VertexPrice = this._tempTrendLine.VertexPrice;
									this._trendLineList[i].VertexTime = this._tempTrendLine.VertexTime;
									this._trendLineList[i].NearVertexpoint = false;
								}
								this._trendLineList.Remove(this._tempTrendLine);
								this._tempTrendLine = null;
								this._trendLineList[i].IsMovePoint = false;
							}
							// Only one proximity flag is cleared per line on each release, the
							// start point before the end point.
							if (this._trendLineList[i].NearStartpoint)
							{
								this._trendLineList[i].NearStartpoint = false;
							}
							else if (this._trendLineList[i].NearEndpoint)
							{
								this._trendLineList[i].NearEndpoint = false;
							}
						}
					}
					else if (this.IsActiveTrendLineTool && this.TrendlineIndex != 8 && this.TrendlineIndex != 11 && this.TrendlineIndex != 1 && e.Button == MouseButtons.Left && this._isInSide)
					{
						// A new horizontal or vertical line from the single-click path is added
						// here. Tools 1, 8 and 11 do not use this path.
						if (this._currentTrendLine is Penguin.AppCode.Chart.Trenline.HorizontalLine || this._currentTrendLine is Penguin.AppCode.Chart.Trenline.VerticalLine)
						{
							// The new line is not in the list yet, so reaching MaxTrenline already
							// means adding it would exceed the limit. The same three delete
							// policies as above decide what happens.
							if (Penguin.AppCode.Chart.xutil.CountTrendlineByCurrencyPairText(this._trendLineList, this.cbbcurrentpair.Text) >= MaxTrenline)
							{
								if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
								{
									this._trendLineList.Remove(this._currentTrendLine);
									this.showTrendlineLimitDialog();
									this._currentTrendLine = null;
									return;
								}
								else if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
								{
									int toRemove = 1;
									int index = 0;
									while (toRemove > 0)
									{
										if (this._trendLineList[index].CurrencyPair == this.cbbcurrentpair.Text.Replace("-m", ""))
										{
											this._trendLineList.RemoveAt(index);
											toRemove--;
											index = 0;
										}
										else
										{
											index++;
										}
										if (toRemove == 0)
										{
											break;
										}
									}
								}
								else if (Penguin.AppCode.Data.Setting.ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
								{
									int toRemove = 1;
									List<Penguin.AppCode.Chart.Trenline.ObjectBase> sortedLines = this._trendLineList.ConvertAll<Penguin.AppCode.Chart.Trenline.ObjectBase>((Penguin.AppCode.Chart.Trenline.ObjectBase obj) => obj);
									for (int j = 0; j < sortedLines.Count - 1; j++)
									{
										int oldestIndex = j;
										for (int k = j + 1; k < sortedLines.Count; k++)
										{
											Penguin.AppCode.Chart.Trenline.ObjectBase candidate = sortedLines[k];
											Penguin.AppCode.Chart.Trenline.ObjectBase oldest = sortedLines[oldestIndex];
											DateTime candidateStart = (candidate.StartTime.CompareTo(candidate.EndTime) > 0) ? candidate.EndTime : candidate.StartTime;
											DateTime oldestStart = (oldest.StartTime.CompareTo(oldest.EndTime) > 0) ? oldest.EndTime : oldest.StartTime;
											if (candidateStart.CompareTo(oldestStart) < 0)
											{
												oldestIndex = k;
											}
										}
										if (oldestIndex != j)
										{
											Penguin.AppCode.Chart.Trenline.ObjectBase swap = sortedLines[j];
											sortedLines[j] = sortedLines[oldestIndex];
											sortedLines[oldestIndex] = swap;
										}
									}
									bool nothingRemoved = true;
									using (List<Penguin.AppCode.Chart.Trenline.ObjectBase>.Enumerator enumerator = sortedLines.GetEnumerator())
									{
										while (enumerator.MoveNext())
										{
											Penguin.AppCode.Chart.Trenline.ObjectBase line = enumerator.Current;
											if (toRemove == 0)
											{
												break;
											}
											if (line.CurrencyPair == this.cbbcurrentpair.Text.Replace("-m", "") && !(line is Penguin.AppCode.Chart.Trenline.HorizontalLine) && line != this._currentTrendLine)
											{
												this._trendLineList.Remove(line);
												toRemove--;
												nothingRemoved = false;
											}
										}
									}
									if (nothingRemoved)
									{
										this._trendLineList.Remove(this._currentTrendLine);
										this.showTrendlineLimitDialog();
										this._currentTrendLine = null;
										return;
									}
								}
							}
							// Adding happens only when the count, after any removal, does not
							// exceed MaxTrenline. Clearing _currentTrendLine keeps the line from
							// being added twice.
							if (Penguin.AppCode.Chart.xutil.CountTrendlineByCurrencyPairText(this._trendLineList, this.cbbcurrentpair.Text) <= MaxTrenline)
							{
								this._trendLineList.Add(this._currentTrendLine);
								this._currentTrendLine = null;
							}
						}
					}
					// Every path ends with no line in progress, so the next press starts a new
					// one.
					if (this._currentTrendLine != null)
					{
						this._currentTrendLine = null;
					}
					// With tool 8, every selected line becomes selecting, and selectingIndex ends
					// on the last such index.
					if (this.TrendlineIndex == 8)
					{
						for (int i = 0; i < this._trendLineList.Count; i++)
						{
							if (this._trendLineList[i].Selected)
							{
								this._trendLineList[i].IsSelecting = true;
								this.selectingIndex = i;
							}
						}
					}
					// The final list is passed to TrenLineCollection.copyTrendline before
					// listeners are notified.
					Penguin.AppCode.Chart.Trenline.TrenLineCollection.copyTrendline(this._trendLineList);
					try
					{
						// Fires the central event with a Left MouseEventArgs whose click count is
						// -8, then redraws. An exception from either is written to the console and
						// not rethrown.
						Penguin.AppCode.Chart.EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -8, 0, 0, 0));
						this.DoDrawStdChart();
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
					// Add mode and the quick function are reset only after a line was in progress.
					this._isAdd = false;
					this._quickFunctionTrendLine = HRSFX032000.QuickFunctionTrendlineEnum.None;
				}
				this.isDragIconOnChart = false;
				// Reached for every mouse-up that passed the data guard. It fires the central
				// event with a null sender and a click count of -11.
				Penguin.AppCode.Chart.EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -11, 0, 0, 0));
			}
		}

		/// <summary>
		/// Toggles the cross-line flag, lets onOffCrossline apply it, then repaints the button and
		/// the chart.
		/// </summary>
		private void btnactrule_Click(object sender, EventArgs e)
		{
			this.btnactruleClick = !this.btnactruleClick;
			this.onOffCrossline();
			this.btnactrule.Invalidate();
			this.DoRefresh();
		}

		/// <summary>
		/// Picks six button images by theme (0 versus any other value) and by whether cross-line
		/// sync is on, so the on, off, clicked and normal states all match. Tooltips are then
		/// refreshed.
		/// </summary>
		private void btnactrule_ChangeIconBySyncStatus()
		{
			if (this._theme == 0)
			{
				if (Workspace.IsCrosslineSync)
				{
					this.btnactrule.BackgroundImageNormal = Resources.chart_crossline_sync_on_blue;
					this.btnactrule.BackgroundImageClick = Resources.chart_crossline_sync_on_click_blue;
					this.btnactrule.ImageBackGroundOff = Resources.chart_crossline_sync_blue;
					this.btnactrule.ImageBackGroundClickedOff = Resources.chart_crossline_sync_click_blue;
					this.btnactrule.ImageBackGroundOn = Resources.chart_crossline_sync_on_blue;
					this.btnactrule.ImageBackGroundClickedOn = Resources.chart_crossline_sync_on_click_blue;
				}
				else
				{
					this.btnactrule.BackgroundImageNormal = Resources.chart_crossline_on_blue;
					this.btnactrule.BackgroundImageClick = Resources.chart_crossline_on_click_blue;
					this.btnactrule.ImageBackGroundOff = Resources.chart_crossline_blue;
					this.btnactrule.ImageBackGroundClickedOff = Resources.chart_crossline_click_blue;
					this.btnactrule.ImageBackGroundOn = Resources.chart_crossline_on_blue;
					this.btnactrule.ImageBackGroundClickedOn = Resources.chart_crossline_on_click_blue;
				}
			}
			else if (Workspace.IsCrosslineSync)
			{
				this.btnactrule.BackgroundImageNormal = Resources.chart_crossline_sync_on_white;
				this.btnactrule.BackgroundImageClick = Resources.chart_crossline_sync_on_click_white;
				this.btnactrule.ImageBackGroundOff = Resources.chart_crossline_sync_white;
				this.btnactrule.ImageBackGroundClickedOff = Resources.chart_crossline_sync_click_white;
				this.btnactrule.ImageBackGroundOn = Resources.chart_crossline_sync_on_white;
				this.btnactrule.ImageBackGroundClickedOn = Resources.chart_crossline_sync_on_click_white;
			}
			else
			{
				this.btnactrule.BackgroundImageNormal = Resources.chart_crossline_on_white;
				this.btnactrule.BackgroundImageClick = Resources.chart_crossline_on_click_white;
				this.btnactrule.ImageBackGroundOff = Resources.chart_crossline_white;
				this.btnactrule.ImageBackGroundClickedOff = Resources.chart_crossline_click_white;
				this.btnactrule.ImageBackGroundOn = Resources.chart_crossline_on_white;
				this.btnactrule.ImageBackGroundClickedOn = Resources.chart_crossline_on_click_white;
			}
			this.btnactrule_SetToolTip();
			this.btnactrule.Refresh();
		}

		private void btnactrule_SetToolTip()
		{
			if (Penguin.AppCode.Data.Workspace.TooltipVisible)
			{
				// Both sync menu items get the same localized text, and the button shows that text
				// when sync is on or a plain cross-line text otherwise.
				this.tstmSyncCrossLine.ToolTipText = (this.tscmSyncCrossLine.ToolTipText = this._rm32000.GetString("FC_sync_crossline", this._culInfo));
				if (Penguin.AppCode.Data.Workspace.Current.IsCrosslineSync)
				{
					this.tipFormChart.SetToolTip(this.btnactrule, this.tstmSyncCrossLine.ToolTipText);
				}
				else
				{
					this.tipFormChart.SetToolTip(this.btnactrule, this._rm32000.GetString("FC_show_crossline", this._culInfo));
				}
			}
			else
			{
				// With tooltips disabled, empty strings clear the texts set above.
				this.tstmSyncCrossLine.ToolTipText = (this.tscmSyncCrossLine.ToolTipText = string.Empty);
				this.tipFormChart.SetToolTip(this.btnactrule, string.Empty);
			}
		}

		/// <summary>
		/// The tooltip offers the opposite of the current state: "enable" while move mode is off
		/// and "disable" while it is on.
		/// </summary>
		private void btnactmove_SetToolTip()
		{
			if (Penguin.AppCode.Data.Workspace.TooltipVisible)
			{
				if (this.moveMode == OnOffMode.Off)
				{
					this.tipFormChart.SetToolTip(this.btnactmove, this._rm32000.GetString("FC_enable_move", this._culInfo));
				}
				else
				{
					this.tipFormChart.SetToolTip(this.btnactmove, this._rm32000.GetString("FC_disable_move", this._culInfo));
				}
			}
			else
			{
				this.tipFormChart.SetToolTip(this.btnactmove, string.Empty);
			}
		}

		/// <summary>
		/// Marks the button pressed, then shows the comment alert dialog modally. The dialog is
		/// centred on this form, kept within a valid screen area and owned by the top-most form.
		/// </summary>
		private void btnactnote_Click(object sender, EventArgs e)
		{
			this.btnactnote.IsClicked = true;
			this.btnactnote.Refresh();
			using (HRSFX032004 commentAlertForm = new HRSFX032004())
			{
				this.RegEventCommentAlert(commentAlertForm);
				commentAlertForm.StartPosition = FormStartPosition.Manual;
				commentAlertForm.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, commentAlertForm.Bounds);
				HRSFX002000.MakeValidFormLocation(commentAlertForm);
				commentAlertForm.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this));
				commentAlertForm.Dispose();
			}
			// Focus goes back to the control that held it before the dialog opened.
			if (this.mFocusedControl != null)
			{
				this.mFocusedControl.Focus();
			}
		}

		/// <summary>
		/// Turning move mode on requires a fixed price range. An existing fixed range is reused, a
		/// pip-based range blocks the switch with a message, and otherwise the current range
		/// becomes the fixed one.
		/// </summary>
		private void btnactmove_Click(object sender, EventArgs e)
		{
			if (this.moveMode == OnOffMode.Off)
			{
				if (this.IsSetMinMax)
				{
					this.moveMode = OnOffMode.On;
				}
				else if (this.IsSetPipMinMax)
				{
					// The mode stays Off in this branch and only the button is shown as clicked.
					Penguin.AppCode.CommonUtility.ShowMessage(this._rm32000.GetString("FC_chart_message_pip_minmax", this.Culture), "FXON3010", this._rm32000.GetString("FC_msg_label_information", this.Culture), this);
					this.btnactmove.IsClicked = true;
					this.btnactmove.Refresh();
				}
				else
				{
					this.moveMode = OnOffMode.On;
					this.IsSetPipMinMax = false;
					this.IsSetMinMax = true;
					// Plain min/max fixing replaces pip fixing, with the current price range as
					// the fixed range.
					this.StdFixMinMax = this._stdMinMax;
				}
			}
			else
			{
				// Switching off clears the price offset and both fixed-range flags, then redraws
				// so the chart returns to its automatic range.
				this.ResetMoveMode();
				this.DoDraw();
			}
			this.btnactmove_SetToolTip();
			this.btnactmove.Invalidate();
		}

		/// <summary>
		/// Also used outside the button click. It clears isClickInSide so a press that began in
		/// move mode is not treated as still active.
		/// </summary>
		private void ResetMoveMode()
		{
			this.moveMode = OnOffMode.Off;
			this.price_offset = 0.0;
			this.IsSetMinMax = false;
			this.IsSetPipMinMax = false;
			this.isClickInSide = false;
		}

		/// <summary>
		/// Sets the form's control panel to top-most.
		/// </summary>
		public void ShowTopMost()
		{
			this.mdiControlPanel1.IsTopMost = true;
		}
	}
}
