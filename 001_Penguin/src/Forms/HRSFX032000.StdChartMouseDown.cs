/*
 * Handles a mouse press on the standard chart by starting to move an on-chart icon, editing or
 * creating a drawn trend object, or starting a chart drag. Presses are ignored until data is
 * loaded and the refresh thread is INACTIVE. A press outside the lower chart rectangle only clears
 * the trend line selection in the form and in both editor dialogs. Inside that rectangle, comment,
 * order, position and alert objects are hit-tested first, and any hit sets isDragIconOnChart,
 * which blocks the later steps. Otherwise a left press is routed by the active tool and modifier
 * keys, most branches appending an IsClone copy of the edited line to _trendLineList; with no tool
 * active, a timer-driven drag begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using Penguin.Properties;
using System.Collections.Concurrent;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// vẽ trendline : mouse down
        /// </summary>
        private void chartStd_MouseDown(object sender, MouseEventArgs e)
        {
            // Every later step depends on these checks. The data list must be non-empty,
            // _basicChartCalc and _stdMinMax must exist for the price and time mapping, and the
            // data thread must be INACTIVE. A press in any other refresh state is dropped before
            // anything changes, and the chart is not focused.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0 || _basicChartCalc == null || _stdMinMax == null || _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE) return;
            // This is the top edge, in control pixels, of the area this handler works on; every
            // pixel-to-price conversion below subtracts it and every price-to-pixel conversion
            // adds it back. With MarginTopTech 20, _numStdVisible 3, TimeAxisHeightArea 25,
            // Top4PriceArea 300 and _collapseAreaHeight 0, it is 20 * (3 - 2) + 25 + 300 + 0 =
            // 345.
            int topStd = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
            // This is the bottom inset of the hit rectangle. The same value 5 is passed as a
            // literal in most SearchSelected and mapping calls below, and the variable itself is
            // passed only in the PENCIL branch.
            int marginTopChatSTD = 5; //marginTop Chat

            int marginRightSTD = _marginRight;
            // The left inset of the hit rectangle is 5 pixels. The same literal 5 is passed as the
            // left inset to every time and pixel conversion below.
            int marginLeftIndi = 5;

            // The right edge is the control width minus _marginRight. With a width of 800 and
            // _marginRight 60, rightIndi is 740, so a press at X 750 counts as outside.
            int rightIndi = chartStd.Width - marginRightSTD;
            int topIndi = topStd;

            // With a control height of 600, bottomIndi is 595. The rectangle therefore spans from
            // topStd down to 5 pixels above the bottom edge.
            int bottomIndi = chartStd.Height - marginTopChatSTD;
            // IsInside receives left, top, right and bottom, followed by the press point. A press
            // outside this rectangle ends the handler after the current trend line reference is
            // dropped.
            if (!IsInside(marginLeftIndi, topIndi, rightIndi, bottomIndi, e.X, e.Y))
            {

                // Only references are cleared on this path. The Selected flags on lines in
                // _trendLineList keep their values, and isClickInSide is not touched before the
                // return.
                _currentTrendLine = null;
                if (frmEditorLine != null)
                {
                    frmEditorLine.SelectedTrendLine = null;
                }


                // HRSFX033000.Instance() is called both for the check and for the assignment. This
                // clears the selection in that dialog's editor as well as in the form's own
                // frmEditorLine.
                if (Penguin.Dialogs.HRSFX033000.Instance().FrmEditorLine != null)
                {
                    Penguin.Dialogs.HRSFX033000.Instance().FrmEditorLine.SelectedTrendLine = null;
                }
                return;
            }

            // The flag starts as true for every press inside the rectangle. Each icon hit below
            // sets it back to false, so it stays true only when no comment, order, position or
            // alert object was hit.
            isClickInSide = true;
            try
            {
                // When _commentObjectList is null, the comment hit test and the reordering are
                // both skipped, and the handler goes straight on to the cross-line objects.
                if (_commentObjectList != null)
                {
                    int i;
                    cCommentObj c = null;
                    // Comment objects are tested from the end of the list backwards, so among
                    // overlapping comments the one with the highest index wins and the loop stops
                    // there. If nothing is hit, i ends at -1 and c holds the entry at index 0,
                    // which the reordering step below ignores.
                    for (i = _commentObjectList.Count - 1; i > -1; i--)
                    {
                        c = (cCommentObj)_commentObjectList[i];
                        if (c != null)
                        {
                            // The hit test uses the raw press point as a PointF, with no snapping
                            // and no topStd offset.
                            if (c.IsInRegion(new PointF(e.X, e.Y)))
                            {
                                // XDelta is the press X minus the object's m_Pos.X. For example,
                                // with m_Pos.X 100 and a press at X 112, XDelta is 12, and it is
                                // recorded before OnMouseDown runs.
                                c.XDelta = e.X - c.m_Pos.X;
                                c.OnMouseDown(e, 0);
                                // A comment hit counts as an icon drag. That skips all trend line
                                // tools and chart dragging for this press, and it also clears
                                // isClickInSide.
                                isDragIconOnChart = true;
                                isClickInSide = false;
                                break;
                            }
                        }

                    }

                    // This moves the hit comment to the end of the list by shifting each later
                    // entry one place to the left. For [A, B, C, D] with B hit at index 1, the
                    // result is [A, C, D, B]. Nothing moves when no comment was hit (i is -1) or
                    // when the hit comment is already last.
                    if (i > -1 && i < _commentObjectList.Count - 1)
                    {
                        for (int j = i; j < _commentObjectList.Count - 1; j++)
                        {
                            _commentObjectList[j] = _commentObjectList[j + 1];
                        }
                        _commentObjectList[_commentObjectList.Count - 1] = c;
                    }
                }

                // Every entry of _runtimeObjectList is cast to cCrossLineObj, and each visible one
                // gets m_IMouseDown set to true. This happens for every press inside the
                // rectangle, whether or not an icon was hit, and null entries are skipped.
                for (int j = 0; j < _runtimeObjectList.Count; j++)
                {
                    var ch = (cCrossLineObj)_runtimeObjectList[j];
                    if (ch != null && ch.m_bIsVisible)
                    {
                        ch.m_IMouseDown = true;
                    }
                }

                // Each order object runs its own CheckMouseDown with the press point and button.
                // The first one whose m_Sel becomes non-null is held in _currentMovingOrderObject.
                if (_orderListObjects != null)
                {
                    for (int i = 0; i < _orderListObjects.Count; i++)
                    {
                        cOrderObj c = (cOrderObj)_orderListObjects[i];
                        c.CheckMouseDown(e.X, e.Y, e.Button);
                        if (c.m_Sel != null)
                        {
                            _currentMovingOrderObject = c;
                            // Setting i to Count ends the loop after this iteration. Order objects
                            // after the hit one therefore never get CheckMouseDown for this press.
                            i = _orderListObjects.Count; // Stop loop
                            isDragIconOnChart = true;
                            isClickInSide = false;
                        }
                    }
                }


                // Positions are tested only while _currentMovingOrderObject is null, so an order
                // hit in this press takes priority over positions. This handler never sets that
                // field back to null, so a value still held from earlier also skips this test.
                if (_positionObjectList != null && _currentMovingOrderObject == null)
                {
                    for (int i = 0; i < _positionObjectList.Count; i++)
                    {
                        cPositionObj c = (cPositionObj)_positionObjectList[i];
                        c.CheckMouseDown(e.X, e.Y, e.Button);
                        if (c.m_Sel != null)
                        {
                            _currentMovingPositionObject = c;
                            i = _positionObjectList.Count; // Stop loop
                            isDragIconOnChart = true;
                            isClickInSide = false;
                        }
                    }
                }


                // Alerts are tested last, and only when neither an order nor a position is held as
                // moving. The priority is order first, then position, then alert, and each group
                // stops at its first object whose m_Sel is set.
                if (_alertObjectList != null && _currentMovingOrderObject == null && _currentMovingPositionObject == null)
                {
                    for (int i = 0; i < _alertObjectList.Count; i++)
                    {
                        cAlertObj c = _alertObjectList[i];
                        c.CheckMouseDown(e.X, e.Y, e.Button);
                        if (c.m_Sel != null)
                        {
                            _currentMovingAlertObject = c;
                            i = _alertObjectList.Count; // Stop loop
                            isDragIconOnChart = true;
                            isClickInSide = false;
                        }
                    }
                }
                // Only the left button goes on to the trend line tools and chart dragging. Presses
                // with other buttons stop after the hit tests above, leaving isDragIconOnChart and
                // the moving-object fields as those tests set them.
                if (e.Button == MouseButtons.Left)
                {
                    // Any icon hit skips all the trend line and drag handling. This handler only
                    // ever sets isDragIconOnChart to true and never resets it to false.
                    if (!isDragIconOnChart)
                    {
                        if (_stdMinMax == null)
                            return;
                        // The visible price range is read from _stdMinMax[0] and [1] and then
                        // moved inward at both ends by CalcScaleValue's result. A range of 100 to
                        // 110 with a result of 0.5 becomes 100.5 to 109.5, while a negative result
                        // widens the range. Every price and pixel conversion in the tool branches
                        // uses scaleMin and scaleMax.
                        double scaleMinMax = CalcScaleValue(_stdMinMax); var scaleMin = _stdMinMax[0] + scaleMinMax;
                        var scaleMax = _stdMinMax[1] - scaleMinMax;
                        // When a trend line tool is active, the press is handled by the tool
                        // branches. The chart drag further down can only start when no tool is
                        // active.
                        if (IsActiveTrendLineTool)
                        {
                            // These equality tests match Control alone or Shift alone. Control and
                            // Shift together, or either one combined with Alt, match neither test
                            // and fall through to the tool switch.
                            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control ||
                                System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                            {
                                // Moving or copying needs an existing line. A null or empty list
                                // therefore ends the handler here, before the chart is focused.
                                if (_trendLineList == null || _trendLineList.Count == 0)
                                {
                                    return;
                                }

                                // This bitwise test is true whenever Control is among the
                                // modifiers, which inside this branch means the Control-only case.
                                // A copy is refused with the limit dialog when
                                // IsFullHorizontalTrendLine returns true.
                                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control && IsFullHorizontalTrendLine())
                                {
                                    showTrendlineLimitDialog();
                                    return;
                                }

                                // The selection state is reset before the search. A miss therefore
                                // leaves _currentTrendLine and _tempTrendLine null and
                                // selectingIndex at -1.
                                PointF pointF = new PointF(e.X, e.Y);
                                _currentTrendLine = null;
                                _tempTrendLine = null;
                                selectingIndex = -1;
                                int x = 0;
                                // xSize is read once before the loop starts, so the clone appended
                                // on a hit is never visited here. Only lines whose CurrencyPair
                                // equals the CurrentcyLut entry for the current combo item take
                                // part in the search.
                                for (int xSize = _trendLineList.Count; x < xSize; x++)
                                {
                                    if (_trendLineList[x].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                    {
                                        // Outside the TICK time unit, a line is skipped when its
                                        // ShownFootTypes is non-empty and maps
                                        // _timeUnitSelectedKey to false. Lines with
                                        // IsShowAllFootType set skip this check. The same
                                        // visibility filter guards each of the search loops in
                                        // this handler.
                                        if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !_trendLineList[x].IsShowAllFootType)
                                        {
                                            if (_trendLineList[x].ShownFootTypes.Count > 0 && !_trendLineList[x].ShownFootTypes[_timeUnitSelectedKey])
                                            {
                                                continue;
                                            }
                                        }


                                        // SearchSelected receives the press point, the control
                                        // size, the adjusted price range, the viewport start and
                                        // width, the 5-pixel left and bottom insets, topStd and
                                        // _marginRight. With these values it tests the line in the
                                        // same pixel space used by the conversions below.
                                        if (_trendLineList[x].SearchSelected(pointF, chartStd.Width,
                                            chartStd.Height,
                                            scaleMin,
                                            scaleMax, _startViewPort,
                                            _viewPortWidth, 5, topStd,
                                            _marginRight,
                                            5, _basicChartCalc))
                                        {
                                            // On a hit, the original line is flagged as moving as
                                            // a whole (IsMoving true, IsMovePoint false), with
                                            // PointMove set to the press point. A clone made after
                                            // these flags are set is marked IsClone and Selected
                                            // and appended to the list as _tempTrendLine, so the
                                            // list then holds both the original and its copy.
                                            selectingIndex = x;
                                            _currentTrendLine = _trendLineList[x];
                                            _currentTrendLine.IsMoving = true;
                                            _currentTrendLine.IsMovePoint = false;
                                            _currentTrendLine.IsSelecting = true;
                                            _currentTrendLine.PointMove = new System.Drawing.PointF(e.X, e.Y);
                                            _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                            _tempTrendLine.IsClone = true;
                                            _tempTrendLine.Selected = true;
                                            _trendLineList.Add(_tempTrendLine);

                                            // ModifierKeys is read again here. Shift alone records
                                            // Move and Control alone records Copy in
                                            // _quickFunctionTrendLine; if neither matches at this
                                            // moment, the field keeps its previous value.
                                            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                                            {
                                                _quickFunctionTrendLine = QuickFunctionTrendlineEnum.Move;
                                            }
                                            else if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                                            {
                                                _quickFunctionTrendLine = QuickFunctionTrendlineEnum.Copy;
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            // Each line of the current pair that the search passes
                                            // over without a hit is deselected in both Selected
                                            // and IsSelecting.
                                            _trendLineList[x].Selected = _trendLineList[x].IsSelecting = false;
                                        }
                                    }
                                }
                                // This loop continues from the hit index and clears Selected on
                                // every line that is not selecting. With five lines and a hit at
                                // index 2, it visits indexes 2 through 5, where index 5 is the new
                                // clone. With no hit, x already equals Count and nothing runs.
                                // Lines before the hit that belong to other pairs keep their
                                // state.
                                for (; x < _trendLineList.Count; x++)
                                {
                                    if (!_trendLineList[x].IsSelecting)
                                    {
                                        _trendLineList[x].Selected = false;
                                    }
                                }
                            }
                            else
                            {
                                // Without a Control-only or Shift-only modifier, the tool chosen
                                // in TrendlineIndex handles the press. The first four cases start
                                // a new object, and the other four edit, select, erase or pick
                                // existing lines.
                                switch (TrendlineIndex)
                                {
                                    case (int)ToolTypeConst.TRENDLINE:
                                        // A new Line is created and given the current time unit
                                        // key through InitIntervalChart before any position is set
                                        // on it.
                                        _currentTrendLine = new Line();
                                        ((Line)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                                        PointF location = new PointF(e.X, e.Y);
                                        // The stored coordinates come from
                                        // CalcPositionTrendlineMagnet's result rather than from
                                        // the raw press point. Whatever adjustment that method
                                        // makes therefore also applies to the price and time
                                        // derived below.
                                        PointF positonMagnet = CalcPositionTrendlineMagnet(location);
                                        _currentTrendLine.Color = SelectedColor;
                                        _currentTrendLine.LineType = SelectedLineType;
                                        _currentTrendLine.LineThickness = SelectedLineThickness;
                                        _currentTrendLine.IsDrawing = true;

                                        _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                                        _currentTrendLine.TrendType = _basicChartCalc.m_DataType;
                                        // Begin and end share one point, and the prices and times
                                        // below are also equal. The new line starts with zero
                                        // length until its end values change.
                                        _currentTrendLine.BeginPoint = _currentTrendLine.EndMove = positonMagnet;
                                        _isAdd = true;
                                        // The price at the press is computed here. The drawable
                                        // height is the control height minus topStd and the
                                        // 5-pixel bottom inset, and the Y is made relative to
                                        // topStd. With a height of 600 and topStd 345, the height
                                        // is 250, and a press at Y 445 is passed as 100 to
                                        // TredMapYToValue together with scaleMin and scaleMax.
                                        _currentTrendLine.StartPrice = _currentTrendLine.EndPrice = xutil.TredMapYToValue(scaleMin, scaleMax, chartStd.Height - (topStd + 5), positonMagnet.Y - topStd, true, 7);
                                        // The time at the press comes from TrendGetTimeAtX. It
                                        // receives the X, the control width, the plot width (the
                                        // width minus 5 and _marginRight, for example 800 - 65 =
                                        // 735), the 5-pixel left inset, the viewport start and
                                        // width, and IsMagnet.
                                        _currentTrendLine.StartTime = _currentTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(positonMagnet.X, chartStd.Width, chartStd.Width - (5 + _marginRight), 5, _startViewPort,
                                                                                                                                  _viewPortWidth,
                                                                                                                                  IsMagnet);
                                        // The pair is stored in the form that CurrentcyLut maps
                                        // the combo item to. The limit count and the deletions
                                        // below compare against cbbcurrentpair.Text instead, and
                                        // the deletions first remove the '/'.
                                        _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                                        // At or above MaxTrenline lines for the current pair, the
                                        // DeleteTrendline choice in ChartTrendlineSetting decides
                                        // what happens. If none of its three options is set, the
                                        // new line is neither added nor flagged.
                                        if (xutil.CountTrendlineByCurrencyPairText(_trendLineList, cbbcurrentpair.Text) >= MaxTrenline)
                                        {
                                            // With IsNothingDone, the list is left unchanged. The
                                            // new line stays only in _currentTrendLine, is not
                                            // added to the list, and is flagged with isMaxObject.
                                            if (ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
                                            {
                                                _currentTrendLine.isMaxObject = true;
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
                                            {
                                                // IsDeleteOlderDraw removes the first entry in list
                                                // order, of any kind, whose CurrencyPair equals the
                                                // combo text with '/' removed. For example,
                                                // 'EUR/USD' is compared as 'EURUSD'.
                                                var numberToDelete = 1;

                                                var i = 0;
                                                // One removal ends the loop, because numberToDelete
                                                // starts at 1. After a removal i returns to 0; after
                                                // a non-matching entry i moves forward by one.
                                                while (numberToDelete > 0)
                                                {
                                                    if (_trendLineList[i].CurrencyPair == cbbcurrentpair.Text.Replace("/", ""))
                                                    {
                                                        _trendLineList.RemoveAt(i);
                                                        numberToDelete--;
                                                        i = 0;
                                                    }
                                                    else
                                                    {
                                                        i++;
                                                    }

                                                    if (numberToDelete == 0)
                                                    {
                                                        break;
                                                    }
                                                }

                                                // The new line is appended only after the removal.
                                                // copyTrendline then receives the whole updated
                                                // list.
                                                _trendLineList.Add(_currentTrendLine);
                                                TrenLineCollection.copyTrendline(_trendLineList);
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
                                            {
                                                // IsDeleteOlderPast removes the line whose earlier
                                                // time is the oldest instead. results is a second
                                                // list holding the same objects, so sorting it
                                                // leaves the order of _trendLineList unchanged.
                                                var numberToDelete = 1;

                                                List<ObjectBase> results = _trendLineList.ConvertAll(obj => obj);
                                                var min = 0;
                                                // This is a selection sort in ascending order of
                                                // each line's earlier time, where EndTime is used if
                                                // it compares before StartTime and StartTime
                                                // otherwise. Lines whose earlier times are 30, 10
                                                // and 20 end up ordered 10, 20, 30.
                                                for (int i = 0; i < results.Count - 1; i++)
                                                {
                                                    min = i;

                                                    for (int j = i + 1; j < results.Count; j++)
                                                    {
                                                        var objfind = results[j];
                                                        var objminarea = results[min];
                                                        var valuej = objfind.StartTime.CompareTo(objfind.EndTime) > 0 ? objfind.EndTime : objfind.StartTime;
                                                        var valuemin = objminarea.StartTime.CompareTo(objminarea.EndTime) > 0 ? objminarea.EndTime : objminarea.StartTime;
                                                        if (valuej.CompareTo(valuemin) < 0)
                                                            min = j;
                                                    }

                                                    if (min != i)
                                                    {
                                                        ObjectBase temp = results[i];
                                                        results[i] = results[min];
                                                        results[min] = temp;
                                                    }
                                                }
                                                // This walks the sorted copy and removes the first
                                                // line of the current pair that is neither a
                                                // HorizontalLine nor the new line itself.
                                                // isMaxObject stays true only when no such line
                                                // exists.
                                                var isMaxObject = true;
                                                foreach (var item in results)
                                                {
                                                    if (numberToDelete == 0)
                                                        break;
                                                    if (item.CurrencyPair == cbbcurrentpair.Text.Replace("/", "") && !(item is HorizontalLine) && item != _currentTrendLine)
                                                    {

                                                        _trendLineList.Remove(item);
                                                        numberToDelete--;
                                                        isMaxObject = false;

                                                    }
                                                }


                                                // When nothing can be removed, the new line is taken
                                                // out of the list if it is there, the limit dialog
                                                // is shown, _currentTrendLine is cleared and the
                                                // handler returns. In that case the press draws
                                                // nothing and the chart is not focused.
                                                if (isMaxObject)
                                                {
                                                    _trendLineList.Remove(_currentTrendLine);
                                                    showTrendlineLimitDialog();
                                                    _currentTrendLine = null;
                                                    return;
                                                }
                                                else
                                                {
                                                    // After a successful removal, the new line is
                                                    // appended and the list is passed to copyTrendline,
                                                    // in the same way as in the IsDeleteOlderDraw
                                                    // branch.
                                                    _trendLineList.Add(_currentTrendLine);
                                                    TrenLineCollection.copyTrendline(_trendLineList);
                                                }


                                            }
                                        }
                                        else if (xutil.CountTrendlineByCurrencyPairText(_trendLineList,
                                                     cbbcurrentpair.Text) <
                                                 MaxTrenline)
                                            _trendLineList.Add(_currentTrendLine);

                                        break;
                                    // A FiboReTrace is built from the cChartDetailSetting entry of
                                    // _chartSetting at TwoLineHeight30 and given the current time
                                    // unit. It then goes through the same positioning, limit check
                                    // and insertion as the Line above.
                                    case (int)ToolTypeConst.FIBOREPLACEMENT:
                                        _currentTrendLine = new FiboReTrace((cChartDetailSetting)_chartSetting[TwoLineHeight30]);
                                        ((FiboReTrace)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                                        PointF locationFibo = new PointF(e.X, e.Y);
                                        // The same CalcPositionTrendlineMagnet adjustment is
                                        // applied here, so the anchor and the derived price and
                                        // time all come from the adjusted point.
                                        PointF positonFiboMagnet = CalcPositionTrendlineMagnet(locationFibo);
                                        _currentTrendLine.Color = SelectedColor;
                                        _currentTrendLine.LineType = SelectedLineType;
                                        _currentTrendLine.LineThickness = SelectedLineThickness;
                                        _currentTrendLine.IsDrawing = true;
                                        _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                                        _currentTrendLine.TrendType = _basicChartCalc.m_DataType;
                                        // Begin and end share one point, so the FiboReTrace starts
                                        // with zero length until its end values change.
                                        _currentTrendLine.BeginPoint = _currentTrendLine.EndMove = positonFiboMagnet;
                                        _isAdd = true;
                                        // With a control height of 500 and topStd 200, the
                                        // drawable height is 295, and a press at Y 260 is mapped
                                        // from the offset 60.
                                        _currentTrendLine.StartPrice = _currentTrendLine.EndPrice = xutil.TredMapYToValue(scaleMin, scaleMax, chartStd.Height - (topStd + 5), positonFiboMagnet.Y - topStd, true, 7);
                                        // With a width of 1000 and _marginRight 45, the plot width
                                        // passed here is 1000 - 50 = 950.
                                        _currentTrendLine.StartTime = _currentTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(positonFiboMagnet.X, chartStd.Width, chartStd.Width - (5 + _marginRight), 5, _startViewPort,
                                                                                                                                  _viewPortWidth,
                                                                                                                                  IsMagnet);
                                        _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                                        // The same limit rule applies here. At MaxTrenline or more
                                        // lines for the pair, the FiboReTrace is either flagged,
                                        // or replaces the first matching line in list order, or
                                        // replaces the line with the oldest time.
                                        if (xutil.CountTrendlineByCurrencyPairText(_trendLineList, cbbcurrentpair.Text) >= MaxTrenline)
                                        {
                                            if (ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
                                            {
                                                _currentTrendLine.isMaxObject = true;
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
                                            {
                                                var numberToDelete = 1;

                                                var i = 0;
                                                while (numberToDelete > 0)
                                                {
                                                    // This match accepts any object kind, including
                                                    // HorizontalLine, unlike the deletion in the
                                                    // IsDeleteOlderPast branch.
                                                    if (_trendLineList[i].CurrencyPair == cbbcurrentpair.Text.Replace("/", ""))
                                                    {
                                                        _trendLineList.RemoveAt(i);
                                                        numberToDelete--;
                                                        i = 0;
                                                    }
                                                    else
                                                    {
                                                        i++;
                                                    }

                                                    if (numberToDelete == 0)
                                                    {
                                                        break;
                                                    }
                                                }

                                                _trendLineList.Add(_currentTrendLine);
                                                // Only after the removal and the append does
                                                // copyTrendline receive the list.
                                                TrenLineCollection.copyTrendline(_trendLineList);
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
                                            {
                                                var numberToDelete = 1;

                                                // The sort works on a copy of the list. The
                                                // comparison uses the earlier of StartTime and
                                                // EndTime, so a line whose EndTime comes before its
                                                // StartTime is ranked by its EndTime.
                                                List<ObjectBase> results = _trendLineList.ConvertAll(obj => obj);
                                                var min = 0;
                                                for (int i = 0; i < results.Count - 1; i++)
                                                {
                                                    min = i;

                                                    for (int j = i + 1; j < results.Count; j++)
                                                    {
                                                        var objfind = results[j];
                                                        var objminarea = results[min];
                                                        var valuej = objfind.StartTime.CompareTo(objfind.EndTime) > 0 ? objfind.EndTime : objfind.StartTime;
                                                        var valuemin = objminarea.StartTime.CompareTo(objminarea.EndTime) > 0 ? objminarea.EndTime : objminarea.StartTime;
                                                        if (valuej.CompareTo(valuemin) < 0)
                                                            min = j;
                                                    }

                                                    if (min != i)
                                                    {
                                                        ObjectBase temp = results[i];
                                                        results[i] = results[min];
                                                        results[min] = temp;
                                                    }
                                                }
                                                var isMaxObject = true;
                                                foreach (var item in results)
                                                {
                                                    if (numberToDelete == 0)
                                                        break;
                                                    // HorizontalLine objects are never chosen for
                                                    // deletion here. A pair that holds only horizontal
                                                    // lines at the limit therefore ends up at the limit
                                                    // dialog.
                                                    if (item.CurrencyPair == cbbcurrentpair.Text.Replace("/", "") && !(item is HorizontalLine) && item != _currentTrendLine)
                                                    {

                                                        _trendLineList.Remove(item);
                                                        numberToDelete--;
                                                        isMaxObject = false;

                                                    }
                                                }


                                                // When no line was removed, the FiboReTrace is
                                                // discarded, the limit dialog is shown and the
                                                // handler returns early.
                                                if (isMaxObject)
                                                {
                                                    _trendLineList.Remove(_currentTrendLine);
                                                    showTrendlineLimitDialog();
                                                    _currentTrendLine = null;
                                                    return;
                                                }
                                                else
                                                {
                                                    _trendLineList.Add(_currentTrendLine);
                                                    TrenLineCollection.copyTrendline(_trendLineList);
                                                }


                                            }
                                        }
                                        else if (xutil.CountTrendlineByCurrencyPairText(_trendLineList,
                                                     cbbcurrentpair.Text) <
                                                 MaxTrenline)
                                            _trendLineList.Add(_currentTrendLine);
                                        break;
                                    // The FIBOARC tool creates a FiboFan from the same chart
                                    // setting entry. Its steps match the creation cases above,
                                    // except that _isAdd and DecimalDigit are set before
                                    // IsDrawing.
                                    case (int)ToolTypeConst.FIBOARC:
                                        _currentTrendLine = new FiboFan((cChartDetailSetting)_chartSetting[TwoLineHeight30]);
                                        ((FiboFan)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                                        PointF locationFiboArc = new PointF(e.X, e.Y);
                                        // The FiboFan's anchor is the adjusted press point, and
                                        // both of its ends start there.
                                        PointF positonFiboArcMagnet = CalcPositionTrendlineMagnet(locationFiboArc);
                                        _currentTrendLine.Color = SelectedColor;
                                        _currentTrendLine.LineType = SelectedLineType;
                                        _currentTrendLine.LineThickness = SelectedLineThickness;
                                        _isAdd = true;
                                        _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                                        _currentTrendLine.IsDrawing = true;
                                        _currentTrendLine.BeginPoint = _currentTrendLine.EndMove = positonFiboArcMagnet;
                                        _currentTrendLine.TrendType = _basicChartCalc.m_DataType;
                                        // The Y is converted to a price relative to topStd within
                                        // the drawable height. For example, with topStd 345 and a
                                        // press at Y 395, TredMapYToValue receives the offset 50.
                                        _currentTrendLine.StartPrice = _currentTrendLine.EndPrice = xutil.TredMapYToValue(scaleMin, scaleMax, chartStd.Height - (topStd + 5), positonFiboArcMagnet.Y - topStd, true, 7);
                                        _currentTrendLine.StartTime = _currentTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(positonFiboArcMagnet.X, chartStd.Width, chartStd.Width - (5 + _marginRight), 5, _startViewPort,
                                                                                                                                  _viewPortWidth,
                                                                                                                                  IsMagnet);
                                        _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                                        // The new FiboFan counts against the same per-pair
                                        // MaxTrenline limit as plain lines and the other Fibonacci
                                        // objects.
                                        if (xutil.CountTrendlineByCurrencyPairText(_trendLineList, cbbcurrentpair.Text) >= MaxTrenline)
                                        {
                                            if (ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
                                            {
                                                _currentTrendLine.isMaxObject = true;
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
                                            {
                                                var numberToDelete = 1;

                                                var i = 0;
                                                while (numberToDelete > 0)
                                                {
                                                    // The first entry in list order whose pair text
                                                    // matches is removed, whatever its kind.
                                                    if (_trendLineList[i].CurrencyPair == cbbcurrentpair.Text.Replace("/", ""))
                                                    {
                                                        _trendLineList.RemoveAt(i);
                                                        numberToDelete--;
                                                        i = 0;
                                                    }
                                                    else
                                                    {
                                                        i++;
                                                    }

                                                    if (numberToDelete == 0)
                                                    {
                                                        break;
                                                    }
                                                }

                                                _trendLineList.Add(_currentTrendLine);
                                                TrenLineCollection.copyTrendline(_trendLineList);
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
                                            {
                                                var numberToDelete = 1;

                                                // The oldest line is found by sorting a copy of the
                                                // list, and the live list keeps its order.
                                                List<ObjectBase> results = _trendLineList.ConvertAll(obj => obj);
                                                var min = 0;
                                                for (int i = 0; i < results.Count - 1; i++)
                                                {
                                                    min = i;

                                                    for (int j = i + 1; j < results.Count; j++)
                                                    {
                                                        var objfind = results[j];
                                                        var objminarea = results[min];
                                                        var valuej = objfind.StartTime.CompareTo(objfind.EndTime) > 0 ? objfind.EndTime : objfind.StartTime;
                                                        var valuemin = objminarea.StartTime.CompareTo(objminarea.EndTime) > 0 ? objminarea.EndTime : objminarea.StartTime;
                                                        if (valuej.CompareTo(valuemin) < 0)
                                                            min = j;
                                                    }

                                                    if (min != i)
                                                    {
                                                        ObjectBase temp = results[i];
                                                        results[i] = results[min];
                                                        results[min] = temp;
                                                    }
                                                }
                                                var isMaxObject = true;
                                                foreach (var item in results)
                                                {
                                                    if (numberToDelete == 0)
                                                        break;
                                                    // The new object and HorizontalLine objects are
                                                    // excluded, so only another kind of line of the same
                                                    // pair can be removed.
                                                    if (item.CurrencyPair == cbbcurrentpair.Text.Replace("/", "") && !(item is HorizontalLine) && item != _currentTrendLine)
                                                    {

                                                        _trendLineList.Remove(item);
                                                        numberToDelete--;
                                                        isMaxObject = false;

                                                    }
                                                }


                                                // With nothing to remove, the FiboFan is dropped and
                                                // the limit dialog is shown.
                                                if (isMaxObject)
                                                {
                                                    _trendLineList.Remove(_currentTrendLine);
                                                    showTrendlineLimitDialog();
                                                    _currentTrendLine = null;
                                                    return;
                                                }
                                                else
                                                {
                                                    _trendLineList.Add(_currentTrendLine);
                                                    TrenLineCollection.copyTrendline(_trendLineList);
                                                }


                                            }
                                        }
                                        else if (xutil.CountTrendlineByCurrencyPairText(_trendLineList,
                                                     cbbcurrentpair.Text) <
                                                 MaxTrenline)
                                            _trendLineList.Add(_currentTrendLine);
                                        break;
                                    // The FIBOEXPAND tool creates a FiboExpansion. Apart from
                                    // DecimalDigit being set after CurrencyPair, its steps match
                                    // the other creation cases.
                                    case (int)ToolTypeConst.FIBOEXPAND:
                                        _currentTrendLine = new FiboExpansion((cChartDetailSetting)_chartSetting[TwoLineHeight30]);
                                        ((FiboExpansion)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                                        PointF locationFiboExpand = new PointF(e.X, e.Y);
                                        PointF positonFiboExpandMagnet = CalcPositionTrendlineMagnet(locationFiboExpand);
                                        _currentTrendLine.Color = SelectedColor;
                                        _currentTrendLine.LineType = SelectedLineType;
                                        _currentTrendLine.LineThickness = SelectedLineThickness;
                                        _isAdd = true;
                                        _currentTrendLine.IsDrawing = true;
                                        _currentTrendLine.BeginPoint = _currentTrendLine.EndMove = positonFiboExpandMagnet;
                                        _currentTrendLine.TrendType = _basicChartCalc.m_DataType;
                                        // This is the same price mapping as in the cases above. A
                                        // press at topStd plus 5 maps from the offset 5, near the
                                        // top of the drawable area.
                                        _currentTrendLine.StartPrice = _currentTrendLine.EndPrice = xutil.TredMapYToValue(scaleMin, scaleMax, chartStd.Height - (topStd + 5), positonFiboExpandMagnet.Y - topStd, true, 7);
                                        _currentTrendLine.StartTime = _currentTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(positonFiboExpandMagnet.X, chartStd.Width, chartStd.Width - (5 + _marginRight), 5, _startViewPort,
                                                                                                                                  _viewPortWidth,
                                                                                                                                  IsMagnet);
                                        _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                                        // DecimalDigit is assigned here rather than next to the
                                        // style properties. The value it ends with is the same as
                                        // in the other cases.
                                        _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                                        // The FiboExpansion is checked against the same per-pair
                                        // limit and DeleteTrendline options as the other new
                                        // objects.
                                        if (xutil.CountTrendlineByCurrencyPairText(_trendLineList, cbbcurrentpair.Text) >= MaxTrenline)
                                        {
                                            if (ChartTrendlineSetting.Instance().DeleteTrendline.IsNothingDone)
                                            {
                                                _currentTrendLine.isMaxObject = true;
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderDraw)
                                            {
                                                var numberToDelete = 1;

                                                var i = 0;
                                                while (numberToDelete > 0)
                                                {
                                                    // Only one entry is removed, because the loop stops
                                                    // as soon as numberToDelete reaches zero.
                                                    if (_trendLineList[i].CurrencyPair == cbbcurrentpair.Text.Replace("/", ""))
                                                    {
                                                        _trendLineList.RemoveAt(i);
                                                        numberToDelete--;
                                                        i = 0;
                                                    }
                                                    else
                                                    {
                                                        i++;
                                                    }

                                                    if (numberToDelete == 0)
                                                    {
                                                        break;
                                                    }
                                                }

                                                _trendLineList.Add(_currentTrendLine);
                                                TrenLineCollection.copyTrendline(_trendLineList);
                                            }
                                            else if (ChartTrendlineSetting.Instance().DeleteTrendline.IsDeleteOlderPast)
                                            {
                                                var numberToDelete = 1;

                                                // This reuses the earlier-time selection sort to
                                                // rank lines from oldest to newest.
                                                List<ObjectBase> results = _trendLineList.ConvertAll(obj => obj);
                                                var min = 0;
                                                for (int i = 0; i < results.Count - 1; i++)
                                                {
                                                    min = i;

                                                    for (int j = i + 1; j < results.Count; j++)
                                                    {
                                                        var objfind = results[j];
                                                        var objminarea = results[min];
                                                        var valuej = objfind.StartTime.CompareTo(objfind.EndTime) > 0 ? objfind.EndTime : objfind.StartTime;
                                                        var valuemin = objminarea.StartTime.CompareTo(objminarea.EndTime) > 0 ? objminarea.EndTime : objminarea.StartTime;
                                                        if (valuej.CompareTo(valuemin) < 0)
                                                            min = j;
                                                    }

                                                    if (min != i)
                                                    {
                                                        ObjectBase temp = results[i];
                                                        results[i] = results[min];
                                                        results[min] = temp;
                                                    }
                                                }
                                                var isMaxObject = true;
                                                foreach (var item in results)
                                                {
                                                    if (numberToDelete == 0)
                                                        break;
                                                    // Only a line of the same pair that is neither a
                                                    // HorizontalLine nor the new object is removed.
                                                    if (item.CurrencyPair == cbbcurrentpair.Text.Replace("/", "") && !(item is HorizontalLine) && item != _currentTrendLine)
                                                    {

                                                        _trendLineList.Remove(item);
                                                        numberToDelete--;
                                                        isMaxObject = false;

                                                    }
                                                }


                                                // When no line qualifies, the new FiboExpansion is
                                                // dropped and the limit dialog ends the handler.
                                                if (isMaxObject)
                                                {
                                                    _trendLineList.Remove(_currentTrendLine);
                                                    showTrendlineLimitDialog();
                                                    _currentTrendLine = null;
                                                    return;
                                                }
                                                else
                                                {
                                                    _trendLineList.Add(_currentTrendLine);
                                                    TrenLineCollection.copyTrendline(_trendLineList);
                                                }


                                            }
                                        }
                                        else if (xutil.CountTrendlineByCurrencyPairText(_trendLineList,
                                                     cbbcurrentpair.Text) <
                                                 MaxTrenline)
                                            _trendLineList.Add(_currentTrendLine);
                                        break;
                                    // The HORIZONTALRAY tool edits existing lines of the current
                                    // pair instead of creating one. The first visible line that
                                    // reports NearStartpoint, NearEndpoint, NearVertexpoint (for a
                                    // FiboExpansion) or a SearchSelected hit gets an IsClone copy
                                    // appended, and the search stops there.
                                    case (int)ToolTypeConst.HORIZONTALRAY:
                                        PointF mousclick = new PointF(e.X, e.Y);
                                        _currentTrendLine = null;
                                        _tempTrendLine = null;
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                            {
                                                if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !_trendLineList[i].IsShowAllFootType)
                                                {
                                                    if (_trendLineList[i].ShownFootTypes.Count > 0 && !_trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // A press near the start point begins moving that
                                                // point only. The clone's BeginPoint becomes the
                                                // press point, while EndMove, VertexTime and
                                                // StartTime are copied from the original. The
                                                // original is flagged with IsMovePoint true and
                                                // IsMoving false.
                                                if (_trendLineList[i].NearStartpoint)
                                                {
                                                    PointF pointF = new PointF(e.X, e.Y);
                                                    _tempTrendLine = new ObjectBase();
                                                    _currentTrendLine = _trendLineList[i];
                                                    _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                    _tempTrendLine.IsClone = true;
                                                    _tempTrendLine.BeginPoint = pointF;
                                                    _tempTrendLine.EndMove = _currentTrendLine.EndMove;
                                                    _tempTrendLine.VertexTime = _currentTrendLine.VertexTime;
                                                    _tempTrendLine.StartTime = _currentTrendLine.StartTime;
                                                    _tempTrendLine.IsMovePoint = true;
                                                    _currentTrendLine.IsMoving = false;

                                                    _currentTrendLine.IsMovePoint = true;
                                                    _trendLineList.Add(_tempTrendLine);

                                                    break;
                                                }
                                                else if (_trendLineList[i].NearEndpoint)
                                                {
                                                    // This works like the start-point case, except that
                                                    // the press point replaces the clone's EndMove and
                                                    // the original's BeginPoint is kept.
                                                    _tempTrendLine = new ObjectBase();
                                                    _currentTrendLine = _trendLineList[i];
                                                    _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                    _tempTrendLine.IsClone = true;
                                                    PointF pointF = new PointF(e.X, e.Y);
                                                    _tempTrendLine.EndMove = pointF;
                                                    _tempTrendLine.BeginPoint = _currentTrendLine.BeginPoint;
                                                    _tempTrendLine.VertexTime = _currentTrendLine.VertexTime;
                                                    _tempTrendLine.StartTime = _currentTrendLine.StartTime;
                                                    _tempTrendLine.IsMovePoint = true;
                                                    _currentTrendLine.IsMoving = false;

                                                    _currentTrendLine.IsMovePoint = true;
                                                    _trendLineList.Add(_tempTrendLine);

                                                    break;
                                                }
                                                else if (_trendLineList[i] is FiboExpansion)
                                                {
                                                    // For a FiboExpansion, the third point is tested
                                                    // next. The press point becomes the clone's
                                                    // VertexMove, while the begin point and both times
                                                    // are copied from the original.
                                                    if (_trendLineList[i].NearVertexpoint)
                                                    {
                                                        _tempTrendLine = new ObjectBase();
                                                        _currentTrendLine = _trendLineList[i];
                                                        _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                        _tempTrendLine.IsClone = true;
                                                        PointF pointF = new PointF(e.X, e.Y);
                                                        _tempTrendLine.VertexMove = pointF;
                                                        _tempTrendLine.IsMovePoint = true;
                                                        _tempTrendLine.BeginPoint = _currentTrendLine.BeginPoint;
                                                        _tempTrendLine.VertexTime = _currentTrendLine.VertexTime;
                                                        _tempTrendLine.StartTime = _currentTrendLine.StartTime;
                                                        _currentTrendLine.IsMoving = false;

                                                        _currentTrendLine.IsMovePoint = true;
                                                        _trendLineList.Add(_tempTrendLine);

                                                        break;
                                                    }
                                                    else if (_trendLineList[i].SearchSelected(mousclick, chartStd.Width,
                                                                                              chartStd.Height,
                                                                                              scaleMin,
                                                                                              scaleMax, _startViewPort,
                                                                                              _viewPortWidth, 5, topStd,
                                                                                              _marginRight,
                                                                                              5, _basicChartCalc))
                                                    {
                                                        // For a whole-line hit, Control together with a full
                                                        // horizontal-line limit shows the dialog and ends
                                                        // the handler before any clone is made.
                                                        if ((ModifierKeys & Keys.Control) == Keys.Control && IsFullHorizontalTrendLine())
                                                        {
                                                            showTrendlineLimitDialog();
                                                            return;
                                                        }
                                                        _tempTrendLine = new ObjectBase();
                                                        _currentTrendLine = _trendLineList[i];
                                                        _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                        // The clone's three screen points are rebuilt from
                                                        // its stored times and prices using the current
                                                        // viewport and price range, and topStd is added back
                                                        // to each Y. If StartPrice maps to 120 pixels below
                                                        // the area top and topStd is 345, BeginPoint.Y
                                                        // becomes 465.
                                                        double x1 = _basicChartCalc.TrendGetXAtTime(_tempTrendLine.StartTime, chartStd.Width,
                                                                                                    chartStd.Width - (5 + _marginRight),
                                                                                                    5,
                                                                                                    _startViewPort, _viewPortWidth);
                                                        double y1 = xutil.TrendMapValueToY(scaleMin, scaleMax,
                                                                                           chartStd.Height - (topStd + 5),
                                                                                           _tempTrendLine.StartPrice, true);
                                                        double x2 = _basicChartCalc.TrendGetXAtTime(_tempTrendLine.EndTime, chartStd.Width,
                                                                                                    chartStd.Width - (5 + _marginRight),
                                                                                                    5,
                                                                                                    _startViewPort, _viewPortWidth);
                                                        double y2 = xutil.TrendMapValueToY(scaleMin, scaleMax,
                                                                                           chartStd.Height - (topStd + 5),
                                                                                           _tempTrendLine.EndPrice, true);
                                                        double x3 = _basicChartCalc.TrendGetXAtTime(_tempTrendLine.VertexTime, chartStd.Width,
                                                                                                    chartStd.Width - (5 + _marginRight),
                                                                                                    5,
                                                                                                    _startViewPort, _viewPortWidth);
                                                        double y3 = xutil.TrendMapValueToY(scaleMin, scaleMax,
                                                                                           chartStd.Height - (topStd + 5),
                                                                                           _tempTrendLine.VertexPrice, true);

                                                        _tempTrendLine.BeginPoint = new PointF((float)x1, (float)(y1 + topStd));
                                                        _tempTrendLine.EndMove = new PointF((float)x2, (float)(y2 + topStd));
                                                        _tempTrendLine.VertexMove = new PointF((float)x3, (float)(y3 + topStd));
                                                        // The clone is made selected and selecting, with
                                                        // PointMove set to the press point. The original is
                                                        // marked for a whole-line move, keeps IsSelecting,
                                                        // and records the same PointMove.
                                                        _tempTrendLine.IsClone = true;
                                                        _tempTrendLine.Selected = true;
                                                        _tempTrendLine.IsSelecting = true;
                                                        _tempTrendLine.PointMove = new System.Drawing.PointF(e.X, e.Y);
                                                        _trendLineList[i].IsMoving = true;
                                                        _trendLineList[i].IsMovePoint = false;

                                                        _trendLineList[i].IsSelecting = true;
                                                        selectingIndex = i;
                                                        _trendLineList.Add(_tempTrendLine);
                                                        _currentTrendLine.PointMove = new System.Drawing.PointF(e.X, e.Y);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // A FiboExpansion that is not hit is marked as not
                                                        // selecting and selectingIndex is reset, and the
                                                        // search moves on to the next line.
                                                        _trendLineList[i].IsSelecting = false;
                                                        selectingIndex = -1;
                                                    }
                                                }
                                                else
                                                {
                                                    // Other kinds of line are hit-tested directly. On a
                                                    // hit, the clone's BeginPoint and EndMove are
                                                    // rebuilt from its times and prices, as in the
                                                    // FiboExpansion case but without a vertex.
                                                    if (_trendLineList[i].SearchSelected(mousclick, chartStd.Width,
                                                                                         chartStd.Height,
                                                                                         scaleMin,
                                                                                         scaleMax, _startViewPort,
                                                                                         _viewPortWidth, 5, topStd,
                                                                                         _marginRight,
                                                                                         5, _basicChartCalc))
                                                    {
                                                        if ((ModifierKeys & Keys.Control) == Keys.Control && IsFullHorizontalTrendLine())
                                                        {
                                                            showTrendlineLimitDialog();
                                                            return;
                                                        }
                                                        _tempTrendLine = new ObjectBase();
                                                        _currentTrendLine = _trendLineList[i];
                                                        _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                        // The X values come from the stored times and the
                                                        // current viewport. If the viewport has scrolled
                                                        // since the line was drawn, the clone's points
                                                        // follow the current view rather than any old pixel
                                                        // positions.
                                                        double x1 = _basicChartCalc.TrendGetXAtTime(_tempTrendLine.StartTime, chartStd.Width,
                                                                                                    chartStd.Width - (5 + _marginRight),
                                                                                                    5,
                                                                                                    _startViewPort, _viewPortWidth);
                                                        double y1 = xutil.TrendMapValueToY(scaleMin, scaleMax,
                                                                                           chartStd.Height - (topStd + 5),
                                                                                           _tempTrendLine.StartPrice, true);
                                                        double x2 = _basicChartCalc.TrendGetXAtTime(_tempTrendLine.EndTime, chartStd.Width,
                                                                                                    chartStd.Width - (5 + _marginRight),
                                                                                                    5,
                                                                                                    _startViewPort, _viewPortWidth);
                                                        double y2 = xutil.TrendMapValueToY(scaleMin, scaleMax,
                                                                                           chartStd.Height - (topStd + 5),
                                                                                           _tempTrendLine.EndPrice, true);

                                                        _tempTrendLine.BeginPoint = new PointF((float)x1, (float)(y1 + topStd));
                                                        _tempTrendLine.EndMove = new PointF((float)x2, (float)(y2 + topStd));
                                                        _tempTrendLine.IsClone = true;
                                                        _tempTrendLine.Selected = true;
                                                        _tempTrendLine.IsSelecting = true;
                                                        _tempTrendLine.PointMove = new System.Drawing.PointF(e.X, e.Y);
                                                        _trendLineList[i].IsMoving = true;
                                                        _trendLineList[i].IsMovePoint = false;

                                                        _trendLineList[i].IsSelecting = true;
                                                        selectingIndex = i;
                                                        _trendLineList.Add(_tempTrendLine);
                                                        _currentTrendLine.PointMove = new System.Drawing.PointF(e.X, e.Y);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _trendLineList[i].IsSelecting = false;
                                                        selectingIndex = -1;
                                                    }
                                                }
                                            }
                                        }

                                        // After the search, Selected is cleared on every line that
                                        // is not selecting, across all pairs and including lines
                                        // skipped by the filters. A clone from a whole-line hit
                                        // was set as selecting and keeps its Selected flag.
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (!_trendLineList[i].IsSelecting)
                                            {
                                                _trendLineList[i].Selected = false;
                                                selectingIndex = -1;
                                            }
                                        }

                                        break;
                                    // The HORIZONTALLINE tool refuses any press while
                                    // IsFullHorizontalTrendLine returns true. Otherwise it works
                                    // on existing lines in two presses: a press on a line marks it
                                    // as selecting and stores the press point, and a later press
                                    // off that line, while it is still selecting, moves a clone by
                                    // the distance between the two presses.
                                    case (int)ToolTypeConst.HORIZONTALLINE:
                                        if (IsFullHorizontalTrendLine())
                                        {
                                            showTrendlineLimitDialog();
                                            return;
                                        }
                                        PointF mou = new PointF(e.X, e.Y);
                                        _currentTrendLine = null;
                                        _tempTrendLine = null;
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                            {
                                                if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !_trendLineList[i].IsShowAllFootType)
                                                {
                                                    if (_trendLineList[i].ShownFootTypes.Count > 0 && !_trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // A hit only records the selection and the press
                                                // point in PointMove. No clone is made, and the
                                                // search stops.
                                                if (_trendLineList[i].SearchSelected(mou, chartStd.Width,
                                                                                     chartStd.Height,
                                                                                     scaleMin,
                                                                                     scaleMax, _startViewPort,
                                                                                     _viewPortWidth, 5, topStd,
                                                                                     _marginRight,
                                                                                     5, _basicChartCalc))
                                                {
                                                    selectingIndex = i;
                                                    _trendLineList[i].IsSelecting = true;
                                                    _trendLineList[i].PointMove = mou;
                                                    break;
                                                }
                                                else if (_trendLineList[i].IsSelecting)
                                                {
                                                    // A line that is still selecting from an earlier
                                                    // press, and is missed by this one, gets a clone
                                                    // shifted by how far the press point moved.
                                                    _tempTrendLine = new ObjectBase();
                                                    _currentTrendLine = _trendLineList[i];
                                                    _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                    // changeX and changeY are the offset from the point
                                                    // stored at the earlier press. With PointMove at
                                                    // (200, 150) and a press at (230, 140), the offset
                                                    // is (30, -10).
                                                    float changeX = (float)(mou.X - _currentTrendLine.PointMove.X);
                                                    float changeY = (float)(mou.Y - _currentTrendLine.PointMove.Y);
                                                    // The current screen positions of both ends are
                                                    // computed from the stored times and prices in the
                                                    // current view, with each Y taken relative to
                                                    // topStd.
                                                    float x1 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.StartTime, chartStd.Width,
                                                                                                      chartStd.Width - (5 + _marginRight),
                                                                                                      5,
                                                                                                      _startViewPort, _viewPortWidth);
                                                    float y1 = (float)xutil.TrendMapValueToY(scaleMin, scaleMax, chartStd.Height - (topStd + 5),
                                                                                             _currentTrendLine.StartPrice, true);
                                                    float y2 = (float)xutil.TrendMapValueToY(scaleMin, scaleMax, chartStd.Height - (topStd + 5),
                                                                                             _currentTrendLine.EndPrice, true);
                                                    float x2 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.EndTime, chartStd.Width,
                                                                                                      chartStd.Width - (5 + _marginRight),
                                                                                                      5,
                                                                                                      _startViewPort, _viewPortWidth);
                                                    // Each end is shifted by the offset, and topStd is
                                                    // added back to the Y. An end at (100, 50) becomes
                                                    // (130, 40 + topStd).
                                                    _tempTrendLine.BeginPoint = new PointF(x1 + changeX, y1 + changeY + topStd);
                                                    _tempTrendLine.EndMove = new PointF(x2 + changeX, y2 + changeY + topStd);

                                                    // The prices and times are then recomputed from the
                                                    // shifted points after removing topStd, so the
                                                    // clone's stored values match its new position.
                                                    // Continuing the example, StartPrice is derived from
                                                    // the Y offset 40 and StartTime from X 130.
                                                    _tempTrendLine.StartPrice =
                                                        xutil.TredMapYToValue(scaleMin, scaleMax,
                                                                              chartStd.Height - (topStd + 5),
                                                                              _tempTrendLine.BeginPoint.Y - topStd, true, 7);
                                                    _tempTrendLine.StartTime =
                                                        _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.BeginPoint.X,
                                                                     chartStd.Width, chartStd.Width - (5 + _marginRight),
                                                                     5,
                                                                     _startViewPort, _viewPortWidth);
                                                    _tempTrendLine.EndPrice =
                                                        xutil.TredMapYToValue(scaleMin, scaleMax,
                                                                              chartStd.Height - (topStd + 5),
                                                                              _tempTrendLine.EndMove.Y - topStd, true, 7);
                                                    _tempTrendLine.EndTime =
                                                        _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.EndMove.X,
                                                        chartStd.Width, chartStd.Width - (5 + _marginRight),
                                                        5,
                                                        _startViewPort, _viewPortWidth);
                                                    // The clone is selected and selecting. The original
                                                    // is flagged for a whole-line move and keeps
                                                    // IsSelecting, and the clone is appended to the
                                                    // list.
                                                    _tempTrendLine.IsClone = true;
                                                    _tempTrendLine.Selected = true;
                                                    _tempTrendLine.IsSelecting = true;
                                                    _trendLineList[i].IsMoving = true;
                                                    _trendLineList[i].IsMovePoint = false;

                                                    _trendLineList[i].IsSelecting = true;
                                                    selectingIndex = i;
                                                    _trendLineList.Add(_tempTrendLine);
                                                    break;
                                                }
                                                else
                                                {
                                                    // A line that is neither hit nor still selecting is
                                                    // cleared, and selectingIndex is reset.
                                                    _trendLineList[i].IsSelecting = false;
                                                    selectingIndex = -1;
                                                }
                                            }
                                        }
                                        // Every line that is not selecting, of any pair, loses its
                                        // Selected flag after the search.
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (!_trendLineList[i].IsSelecting)
                                            {
                                                _trendLineList[i].Selected = false;
                                                selectingIndex = -1;
                                            }
                                        }
                                        break;
                                    // The ERASE_SELECTED_DRAW tool deletes at most one line: the
                                    // first visible line of the current pair that
                                    // SearchSelectedForDelete reports under the press point.
                                    case (int)ToolTypeConst.ERASE_SELECTED_DRAW:
                                        PointF remo = new PointF(e.X, e.Y);
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                            {
                                                if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !_trendLineList[i].IsShowAllFootType)
                                                {
                                                    if (_trendLineList[i].ShownFootTypes.Count > 0 && !_trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                                    {
                                                        continue;
                                                    }
                                                }

                                                if (_trendLineList[i].SearchSelectedForDelete(remo, chartStd.Width,
                                                                                              chartStd.Height,
                                                                                              scaleMin,
                                                                                              scaleMax, _startViewPort,
                                                                                              _viewPortWidth, 5, topStd,
                                                                                              _marginRight,
                                                                                              5, _basicChartCalc))
                                                {
                                                    // When one line is left, the list is cleared;
                                                    // otherwise only that line is removed. The loop
                                                    // stops either way, so a press over overlapping
                                                    // lines deletes only the earliest one in list order.
                                                    if (_trendLineList.Count == 1)
                                                    {
                                                        _trendLineList.Clear();
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _trendLineList.Remove(_trendLineList[i]);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // copyTrendline runs even when nothing was removed. An
                                        // event is then raised through EventCentral with a
                                        // left-button MouseEventArgs holding the fixed values
                                        // shown, and the chart is redrawn. A failure in either
                                        // call is written to the console, and the handler
                                        // continues.
                                        Penguin.AppCode.Chart.Trenline.TrenLineCollection.copyTrendline(_trendLineList);
                                        try
                                        {
                                            Penguin.AppCode.Chart.EventCentral.GetInstance().FireEvent(this, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, -8, 0, 0, 0));
                                            DoDrawStdChart();
                                        }
                                        catch (System.Exception exception)
                                        {
                                            System.Console.WriteLine(exception.Message);
                                        }
                                        break;
                                    // The PENCIL tool picks a line for the editor dialogs.
                                    // _trendLineList is first pointed at
                                    // TrenLineCollection.Instance(), so this search and all later
                                    // use in the form work on that collection.
                                    case (int)ToolTypeConst.PENCIL:
                                        PointF locationPencil = new PointF(e.X, e.Y);
                                        _currentTrendLine = null;
                                        _tempTrendLine = null;
                                        selectingIndex = -1;
                                        _trendLineList = TrenLineCollection.Instance();
                                        for (int i = 0; i < _trendLineList.Count; i++)
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                            {
                                                if (_timeUnitSelectedKey != CommonValue.BarTimeType.TICK.ToString() && !_trendLineList[i].IsShowAllFootType)
                                                {
                                                    if (_trendLineList[i].ShownFootTypes.Count > 0 && !_trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // Here the right and bottom insets are passed as
                                                // marginRightSTD and marginTopChatSTD. These hold
                                                // the same values as the _marginRight and literal 5
                                                // used in the other branches.
                                                if (_trendLineList[i].SearchSelected(locationPencil, chartStd.Width,
                                                                                     chartStd.Height,
                                                                                     scaleMin,
                                                                                     scaleMax, _startViewPort,
                                                                                     _viewPortWidth, 5, topStd,
                                                                                     marginRightSTD,
                                                                                     marginTopChatSTD, _basicChartCalc))
                                                {
                                                    // A line that is hit becomes selected and selecting,
                                                    // with no move in progress. It is handed to
                                                    // HRSFX033000 when that dialog is visible and to
                                                    // frmEditorLine otherwise, and then the search
                                                    // stops.
                                                    _trendLineList[i].Selected = _trendLineList[i].IsSelecting = true;
                                                    _trendLineList[i].IsMoving = false;
                                                    _trendLineList[i].IsMovePoint = false;
                                                    selectingIndex = i;
                                                    if (HRSFX033000.Instance().Visible)
                                                    {
                                                        HRSFX033000.Instance().SetSelectedTrendLine(_trendLineList[i]);
                                                    }
                                                    else
                                                    {
                                                        frmEditorLine.SelectedTrendLine = _trendLineList[i];
                                                    }

                                                    i++;
                                                    break;
                                                }
                                                else
                                                {
                                                    // A miss deselects the line. When the miss falls on
                                                    // the last list entry, both editors lose their
                                                    // selected line. If the last entry is skipped by the
                                                    // pair or time unit filter, the editors keep their
                                                    // selection.
                                                    _trendLineList[i].IsSelecting = _trendLineList[i].Selected = false;

                                                    if (i == _trendLineList.Count - 1)
                                                    {
                                                        frmEditorLine.SelectedTrendLine = null;

                                                        if (Penguin.Dialogs.HRSFX033000.Instance().FrmEditorLine != null)
                                                        {
                                                            Penguin.Dialogs.HRSFX033000.Instance().FrmEditorLine.SelectedTrendLine = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }


                                        // The editor of the visible dialog, or frmEditorLine
                                        // otherwise, adjusts its height through
                                        // SetHeightByLineType. Afterwards, the same EventCentral
                                        // event as in the erase tool is raised.
                                        if (HRSFX033000.Instance().Visible)
                                        {
                                            HRSFX033000.Instance().FrmEditorLine.SetHeightByLineType();
                                        }
                                        else
                                        {
                                            frmEditorLine.SetHeightByLineType();
                                        }

                                        Penguin.AppCode.Chart.EventCentral.GetInstance().FireEvent(this, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, -8, 0, 0, 0));
                                        break;
                                }
                            }
                        }
                        // The chart drag path requires a left press, no icon hit, no active trend
                        // line tool and isOnTrendLine false. isOnTrendLine is only read in this
                        // handler and never set.
                        if (e.Button == System.Windows.Forms.MouseButtons.Left && !isDragIconOnChart && !isOnTrendLine && !IsActiveTrendLineTool)
                        {
                            // The press coordinates are stored in iMouseDownX and iMouseDownY,
                            // which are form fields that outlive this call.
                            iMouseDownX = e.X;
                            iMouseDownY = e.Y;
                            // With moveMode Off the press starts a chart drag. A 10 ms Windows Forms
                            // timer drives the drag from the UI thread, and the cursor changes to
                            // the move icon. In any other mode, a negative lower price bound is
                            // raised to 0.
                            if (moveMode == OnOffMode.Off)
                            {
                                isMoveChart = true;
                                // A new timer is created on each such press, and its Tick is wired
                                // to dragChartTimer_Tick.
                                dragChartTimer = new System.Windows.Forms.Timer();
                                dragChartTimer.Interval = 10;
                                dragChartTimer.Tick += dragChartTimer_Tick;
                                dragChartTimer.Enabled = true;
                                // The move cursor is built from the icon_move_normal resource the
                                // first time it is needed and cached in _moveCursor. Later drags
                                // reuse the same Cursor.
                                this.Cursor = _moveCursor ?? (_moveCursor = new System.Windows.Forms.Cursor(Penguin.Properties.Resources.icon_move_normal.GetHicon()));
                            }
                            else if (_stdMinMax != null && _stdMinMax.Length > 1 && _stdMinMax[0] < 0)
                                _stdMinMax[0] = 0;
                        }

                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any exception in the hit tests or tool branches is reduced to a console message.
                // State changed before the failure keeps its values, and the chart is still
                // focused afterwards.
                System.Console.WriteLine(exception.Message);
            }
            // The chart takes focus after every press that reaches this point, including after a
            // caught exception. Returns inside the try, such as the limit-dialog cases, skip this
            // step, as do the early returns before the try.
            if (!chartStd.Focused)
                chartStd.Focus();
        }
    }
}
