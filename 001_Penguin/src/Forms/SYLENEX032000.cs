/*
 * Handles mouse work on chart drawings: clamping points to a rectangle, snapping a dragged line's
 * anchors, finding the trend line under the mouse, and handling chart double-clicks.
 * GetMagnetTrendLine reads snapped anchors from _tempTrendLine and writes them into the object
 * being moved. A snapped result of exactly (0,0) counts as no snap. SearchTrendlineByMousePosition
 * changes shared selection state (each line's Selected flag and selectingIndex) and sets the form
 * cursor. The double-click handler offers the click to comment objects, then alert objects, then
 * the price axis, and finally the chart settings.
 */
namespace Penguin.Forms {
	using Microsoft.Win32;
	using Penguin.AppCode;
	using Penguin.AppCode.Chart;
	using Penguin.AppCode.Chart.Trenline;
	using Penguin.Controls;
	using Penguin.Controls.Chart;
	using Penguin.Controls.Components;
	using Penguin.Data;
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Net.Mail;
	using System.Net.Sockets;
	using System.Web;
	using System.Windows.Forms;

	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate {

		#region trendline
		/// <summary>
		/// Clamps each axis on its own. Bottom is checked before top and right before left, so if
		/// the bounds are inverted, top and left win. Example: point (500, -3) with top 0, left 0,
		/// right 400, bottom 300 becomes (400, 0).
		/// </summary>
		private PointF LimitPointTrenLine(double _top, double _left, double _right, double _bottom, PointF _point) {
			if (_point.Y > _bottom) {
				_point.Y = (float)_bottom;
			}
			if (_point.Y < _top) {
				_point.Y = (float)_top;
			}
			if (_point.X > _right) {
				_point.X = (float)_right;
			}
			if (_point.X < _left) {
				_point.X = (float)_left;
			}
			return _point;
		}

		/// <summary>
		/// Snaps the moved object's anchors. Whichever anchor does not snap is shifted only
		/// horizontally, by the same amount as the one that did, so its Y value is kept.
		/// </summary>
		private void GetMagnetTrendLine(ObjectBase obj) {
			if (obj is HorizontalLine) {
				// Control.MousePosition is in screen coordinates, so it is converted before the
				// bounds test. A pointer outside the chart leaves the line unchanged.
				var _pos = this.chartStd.PointToClient(Control.MousePosition);
				if (chartStd.ClientRectangle.Contains(_pos)) {
					var _position = new System.Drawing.PointF(_pos.X, _pos.Y);
					_position = CalcPositionTrendlineMagnet(_position);
					// Only Y is snapped, so a horizontal line keeps its X extent.
					obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X, _position.Y);
					obj.EndMove = new System.Drawing.PointF(obj.EndMove.X, _position.Y);
				}
			} else if (obj is FiboExpansion) {
				if (obj.BeginPoint.X >= 0 && obj.EndMove.X >= 0) {
					PointF trendLineBeginPos = CalcPositionTrendlineMagnet(_tempTrendLine.BeginPoint);
					PointF trendLineEndPos = CalcPositionTrendlineMagnet(_tempTrendLine.EndMove);
					PointF trendLineVertexPos = CalcPositionTrendlineMagnet(_tempTrendLine.VertexMove);
					// With neither end snapped, the line follows the vertex. Example: vertex X 120
					// snapped to 126 gives offset 6, so begin and end move right by 6.
					if (trendLineBeginPos.X == 0 && trendLineBeginPos.Y == 0 && trendLineEndPos.X == 0 && trendLineEndPos.Y == 0) {
						float offsetPos = obj.VertexMove.X;
						offsetPos = trendLineVertexPos.X - offsetPos;
						obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X + offsetPos, obj.BeginPoint.Y);
						obj.EndMove = new System.Drawing.PointF(obj.EndMove.X + offsetPos, obj.EndMove.Y);
						obj.VertexMove = trendLineVertexPos;
					} else if (trendLineBeginPos.X == 0 && trendLineBeginPos.Y == 0) {
						float offsetPos = obj.EndMove.X;
						offsetPos = trendLineEndPos.X - offsetPos;
						obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X + offsetPos, obj.BeginPoint.Y);
						obj.VertexMove = new System.Drawing.PointF(obj.VertexMove.X + offsetPos, obj.VertexMove.Y);
						obj.EndMove = trendLineEndPos;
					} else if (trendLineEndPos.X == 0 && trendLineEndPos.Y == 0) {
						float offsetPos = obj.BeginPoint.X;
						offsetPos = trendLineBeginPos.X - offsetPos;
						obj.EndMove = new System.Drawing.PointF(obj.EndMove.X + offsetPos, obj.EndMove.Y);
						obj.VertexMove = new System.Drawing.PointF(obj.VertexMove.X + offsetPos, obj.VertexMove.Y);
						obj.BeginPoint = trendLineBeginPos;
					} else {
						obj.BeginPoint = trendLineBeginPos;
						obj.EndMove = trendLineEndPos;
						obj.VertexMove = trendLineVertexPos;
					}
				} else {
					// Only one anchor has a non-negative X. That anchor snaps and the other shifts
					// by its X change. In this branch the vertex is not moved.
					if (obj.BeginPoint.X >= 0) {
						float offsetPos = obj.BeginPoint.X;
						obj.BeginPoint = CalcPositionTrendlineMagnet(_tempTrendLine.BeginPoint);
						offsetPos = obj.BeginPoint.X - offsetPos;
						obj.EndMove = new System.Drawing.PointF(obj.EndMove.X + offsetPos, obj.EndMove.Y);
					} else if (obj.EndMove.X >= 0) {
						float offsetPos = obj.EndMove.X;
						obj.EndMove = CalcPositionTrendlineMagnet(_tempTrendLine.EndMove);
						offsetPos = obj.EndMove.X - offsetPos;
						obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X + offsetPos, obj.BeginPoint.Y);
					}
				}
			} else {
				// Same rules as the FiboExpansion branch, for two-point objects without a vertex.
				if (obj.BeginPoint.X >= 0 && obj.EndMove.X >= 0) {
					PointF trendLineBeginPos = CalcPositionTrendlineMagnet(_tempTrendLine.BeginPoint);
					PointF trendLineEndPos = CalcPositionTrendlineMagnet(_tempTrendLine.EndMove);
					if (trendLineBeginPos.X == 0 && trendLineBeginPos.Y == 0 && trendLineEndPos.X == 0 && trendLineEndPos.Y == 0) {
						// Neither anchor snapped; the line keeps its moved position.
					} else if (trendLineBeginPos.X == 0 && trendLineBeginPos.Y == 0) {
						float offsetPos = obj.EndMove.X;
						offsetPos = trendLineEndPos.X - offsetPos;
						obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X + offsetPos, obj.BeginPoint.Y);
						obj.EndMove = trendLineEndPos;
					} else if (trendLineEndPos.X == 0 && trendLineEndPos.Y == 0) {
						float offsetPos = obj.BeginPoint.X;
						offsetPos = trendLineBeginPos.X - offsetPos;
						obj.EndMove = new System.Drawing.PointF(obj.EndMove.X + offsetPos, obj.EndMove.Y);
						obj.BeginPoint = trendLineBeginPos;
					} else {
						obj.BeginPoint = trendLineBeginPos;
						obj.EndMove = trendLineEndPos;
					}
				} else {
					if (obj.BeginPoint.X >= 0) {
						// Example: begin X 80 snaps to 85, so the end moves right by 5 with its Y
						// unchanged.
						float offsetPos = obj.BeginPoint.X;
						obj.BeginPoint = CalcPositionTrendlineMagnet(_tempTrendLine.BeginPoint);
						offsetPos = obj.BeginPoint.X - offsetPos;
						obj.EndMove = new System.Drawing.PointF(obj.EndMove.X + offsetPos, obj.EndMove.Y);
					} else if (obj.EndMove.X >= 0) {
						float offsetPos = obj.EndMove.X;
						obj.EndMove = CalcPositionTrendlineMagnet(_tempTrendLine.EndMove);
						offsetPos = obj.EndMove.X - offsetPos;
						obj.BeginPoint = new System.Drawing.PointF(obj.BeginPoint.X + offsetPos, obj.BeginPoint.Y);
					}
				}
			}
		}

		/// <summary>
		/// Returns the index of the first line hit on the current symbol, or -1. The hit line's
		/// Selected flag is set, and the cursor shows a hand only on a hit.
		/// </summary>
		private int SearchTrendlineByMousePosition(double Min, double Max, int margin_top, PointF p) {
			int objectIndex = -1;
			if (_trendLineList != null) {
				for (int j = 0; j < _trendLineList.Count; j++) {
					// Clears the selection on every line not flagged IsSelecting. selectingIndex
					// is reset once any such line exists.
					if (_trendLineList[j].IsSelecting != true) {
						selectingIndex = -1;
						_trendLineList[j].Selected = false;
					}
				}
				Cursor _Cursor = Cursors.Arrow;
				for (int i = 0; i < _trendLineList.Count; i++) {
					// Lines are stored per pair without the slash, so "EUR/USD" matches "EURUSD".
					if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace("/", ""))) {
						// When a time unit other than "0" is active, a line that does not show on
						// all units and has a false entry for that unit is hidden and cannot be
						// hit.
						if (_timeUnitSelectedKey != 0.ToString() && !_trendLineList[i].IsShowAllFootType && _trendLineList[i].ShownFootTypes.Count > 0 && _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey] == false) {
							continue;
						}
						// Lines that are moving are skipped. The hit test gets the chart size,
						// value range, viewport and margins.
						if (!_trendLineList[i].IsMoving && _trendLineList[i].SearchSelected(p, chartStd.Width, chartStd.Height, Min, Max, _startViewPort, _viewPortWidth, 5, margin_top, _marginRight, 5, _basicChartCalc) == true) {
							objectIndex = i;
							_trendLineList[i].Selected = true;
							_Cursor = System.Windows.Forms.Cursors.Hand;
							break;
						}

					}
				}

				this.Cursor = _Cursor;
			} else {
				this.Cursor = Cursors.Arrow;
			}
			return objectIndex;
		}

		#endregion

		#region 차트 이벤트 처리

		/// <summary>
		/// Ignored while the data thread is not INACTIVE, so a refresh cannot race the click.
		/// </summary>
		void chartStd_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (_dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE)
				return;

			tipObject.Hide(chartStd);

			bool itemMoveAlert = false;

			// With no comment list, the handler returns before alert, axis and settings handling.
			if (_commentObjectList == null)
				return;

			for (int i = 0; i < _commentObjectList.Count; i++) {
				// The first comment object that reports handling the click stops the loop. Its
				// result also suppresses the settings dialog below.
				itemMoveAlert = ((cCommentObj)_commentObjectList[i]).OnMouseDoubleClick(e, 0);
				if (itemMoveAlert)
					break;
			}

			if (_alertObjectList != null) {
				//120723 for alert object 
				for (int i = 0; i < _alertObjectList.Count; i++) {
					// An alert object's handling only stops this loop; it does not suppress the
					// settings dialog.
					if (_alertObjectList[i].OnMouseDoubleClick(e, 0)) {
						break;
					}
				}
			}


			int top = MarginTopTech * (this._numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
			int _Top4PriceArea = 5;
			if (!IsInside(5, top, chartStd.Width - _marginRight, chartStd.Height - _Top4PriceArea, e.X, e.Y)) {
				// Clicks right of the plot, on the price axis, reset the price offset and the
				// min/max locks so the scale is recomputed on redraw.
				if (e.X > (chartStd.Width - _marginRight)) {
					price_offset = 0.0;
					this.IsSetMinMax = false;
					this.IsSetPipMinMax = false;
					// 상단 고정이 되어 있다면 상단 고정 취소.
					if (moveMode == 1) {
						moveMode = 0;
						btnactmove.IsClicked = !btnactmove.IsClicked;
						btnactmove.Refresh();
						btnactmove_SetToolTip();

					}
					DoDraw();
				}
			}

			// The settings open only when no trend line is under the pointer and no comment object
			// took the click.
			if (!this.isOnTrendLine && !itemMoveAlert)
				OpenChartSettingByMouseClick(sender, true);
		}

		#endregion
	}
}
