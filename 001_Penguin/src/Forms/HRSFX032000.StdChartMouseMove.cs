/*
 * Handles mouse movement over the standard price chart of this form. A move does nothing unless
 * data is loaded and the refresh thread is INACTIVE. When a pan is active it shifts the horizontal
 * scrollbar and, with vertical moving on, the price range, then redraws and returns. A left-button
 * drag of 3 px or more inside the chart starts a pan instead. Otherwise it updates the crosshair
 * values, tooltips and linked highlighting for comments, positions, orders and alerts, then
 * handles trend lines: drawing, dragging one point, moving a whole line through a clone, and hover
 * hit tests. Shared form fields carry the result into later mouse events.
 */
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Consts;
using Penguin.Controls;
using Penguin.Controls.Components;
using System;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net.Security;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Timer = System.Windows.Forms.Timer;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Cursor for panning with vertical moving on. It is created from the free-move icon the
        /// first time such a pan starts and is then reused, so later pans do not build a new Cursor
        /// or icon handle.
        /// </summary>
        private Cursor _moveFreeCursor;

        #region Event Chart
        /// <summary>
        /// Called for each mouse move over chartStd; _e holds coordinates relative to chartStd. The
        /// handler can leave early in several places: the guard, the pan step after its redraw, the
        /// start of a pan, and a trend line flagged isMaxObject. Every other path falls through to
        /// the shared recalculation and redraw at the end.
        /// </summary>
        private void chartStd_MouseMove(object sender, MouseEventArgs _e)
        {

            // Later code indexes _stdMinMax, reads _basicChartCalc and walks
            // _dataThread.m_arrData, so all of them must exist and the data list must be
            // non-empty. While the data thread is in any state but INACTIVE the move is ignored
            // completely, including cursor changes and tooltips.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0 || _stdMinMax == null ||
                _basicChartCalc == null || _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE)
            {
                return;
            }
            // These hover flags are cleared on each accepted move and set again only by the code
            // below that finds the pointer over that kind of target. isOnTrendLine in particular
            // decides the cursor and whether the standard chart hit test runs.
            isOnTechChart = false;
            isOnHeaderTechChart = false;
            isOnTrendLine = false;
            // Top edge of the standard chart's plot area: one MarginTopTech for each visible
            // standard area beyond two, plus the time axis, the price header and the collapsed
            // height. Example: _numStdVisible 3, MarginTopTech 20, TimeAxisHeightArea 15,
            // Top4PriceArea 30 and _collapseAreaHeight 0 give 20 + 15 + 30 = 65. With exactly two
            // areas visible, the first term is 0.
            int top = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;

            // Design area standard Chart
            int marginBottom = MarginBottom;
            int marginRight = _marginRight;

            // Check cusor in area move chart or not
            int marginLeft1 = MarginLeft;
            // These four values form the plot rectangle used for hit tests and mapping: from the
            // left margin to the width minus the right margin, and from top to the height minus
            // the bottom margin. Example: an 800x600 chart with MarginLeft 10, right margin 60,
            // bottom margin 20 and top 65 gives x 10..740 and y 65..580.
            int leftArea = MarginLeft;
            int rightArea = chartStd.Width - marginRight;
            int topArea = top;
            int bottomArea = chartStd.Height - marginBottom;
            #region move chart
            // isMoveChart is set when a drag turns into a pan (further down). On later moves this
            // branch applies the movement since the previous event and redraws.
            if (isMoveChart)
            {
                // Cursor.Position is in screen coordinates, so it is converted with PointToClient
                // before the client-area test. When the pointer is outside the form, the pan step
                // is skipped for this event and the handler goes on to the hover code below.
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    // The horizontal delta is divided by 4 using integer division (both operands
                    // are ints). A 40 px drag moves the scrollbar by 10, and anything under 4 px
                    // in either direction gives 0. The vertical delta stays in pixels. The down
                    // point then moves to the current position, so each event adds only the
                    // movement since the last one.
                    iOffSetX = (_e.X - iMouseDownX) / 4;
                    iOffSetY = _e.Y - iMouseDownY;

                    iMouseDownX = _e.X;
                    iMouseDownY = _e.Y;

                    // A pan step is applied only while the pointer is left of rightArea, which is
                    // the right edge of the plot. In the right margin the step is skipped and the
                    // hover code below runs instead.
                    if (_e.X < rightArea)
                    {
                        // The ValueChanged handler is detached while the scrollbar is set, so
                        // hsbchartmove_ValueChanged is not called for this change. The redraw
                        // below is done directly, and the handler is attached again whether or not
                        // the value moved.
                        hsbchartmove.ValueChanged -= hsbchartmove_ValueChanged;
                        // A drag to the right gives a positive offset and lowers the scrollbar
                        // value. A step that would leave Minimum..Maximum is skipped entirely, not
                        // clamped. Example: Value 5, Minimum 0 and offset 7 would give -2, so the
                        // value stays 5.
                        if ((hsbchartmove.Value - iOffSetX) <= hsbchartmove.Maximum && (hsbchartmove.Value - iOffSetX) >= hsbchartmove.Minimum)
                        {
                            hsbchartmove.Value -= iOffSetX;
                        }
                        hsbchartmove.ValueChanged += hsbchartmove_ValueChanged;

                        // Vertical move
                        if (moveMode == OnOffMode.On)
                        {
                            // When the user has set a min/max range, StdFixMinMax itself is
                            // shifted. Otherwise a price offset is added to the automatic range
                            // held by the calculator.
                            if (IsSetMinMax)
                            {
                                // Vertical pixels become price using range per pixel of plot
                                // height. Example: StdFixMinMax 100..110 on a 500 px plot is 0.02
                                // per px, so a 25 px drag moves both bounds by 0.5, to
                                // 100.5..110.5. Both bounds move together, so the width of the
                                // range is kept. The shift is dropped if the lower bound would
                                // fall below 0 or the upper would pass 99999.999.
                                double prSpanX = iOffSetY * (StdFixMinMax[1] - StdFixMinMax[0]) / (chartStd.Height - top - marginBottom);
                                if (StdFixMinMax[0] + prSpanX >= 0 && StdFixMinMax[1] + prSpanX <= 99999.999)
                                {
                                    StdFixMinMax[0] = StdFixMinMax[0] + prSpanX;
                                    StdFixMinMax[1] = StdFixMinMax[1] + prSpanX;
                                }
                            }
                            else
                            {

                                // The same pixel-to-price conversion is done with _stdMinMax. The
                                // result builds up in price_offset and is passed to
                                // _basicChartCalc, so the next draw uses it. This path applies no
                                // bounds.
                                double prSpan = iOffSetY * (_stdMinMax[1] - _stdMinMax[0]) / (chartStd.Height - top - marginBottom);
                                price_offset = price_offset + prSpan;
                                _basicChartCalc.SetPriceOffset(price_offset);
                            }
                        }

                        try
                        {
                            // Drawing is done under chartStd.m_Lock, so it cannot overlap with any
                            // other code that takes the same lock. The lock block checks the
                            // calculator again and returns without drawing if the calc list is
                            // empty. If drawing throws, the empty catch swallows the exception and
                            // the rest of the handler, including hover work, is skipped.
                            lock (chartStd.m_Lock)
                            {
                                if (_basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0) return;
                                // The order is the standard chart, then every technical chart,
                                // then the forced refresh that puts both on screen. Technical
                                // charts are redrawn only here, not at the end of the method.
                                DoDrawStdChart();
                                DoDrawAllTechCharts();
                                DoForceRefresh();
                                return;
                            }
                        }
                        catch { }
                    }
                }
            }
            else if (MouseButtons == MouseButtons.Left && isClickInSide && !isOnTrendLine && !IsActiveTrendLineTool)
            {
                // With no pan active, a drag can start one only when the left button is down,
                // isClickInSide is set, and no trend-line tool is active. Movement of under 3 px
                // from the down point on both axes is ignored, so small jitter during a click does
                // not start a pan.
                int msx = Math.Abs(_e.X - iMouseDownX);
                int msy = Math.Abs(_e.Y - iMouseDownY);
                if (msx >= 3 || msy >= 3)
                {
                    // The cursor icon shows the pan mode: free movement when vertical moving is on
                    // (moveMode On), horizontal only otherwise. Returning here means the first pan
                    // step happens on the next event.
                    isMoveChart = true;
                    if (moveMode == OnOffMode.On)
                    {
                        this.Cursor = _moveFreeCursor ?? (_moveFreeCursor = new Cursor(Properties.Resources.icon_move_free.GetHicon()));
                    }
                    else
                    {
                        // _moveCursor is created from the normal move icon in the same lazy way as
                        // _moveFreeCursor, and is then kept in its field.
                        this.Cursor = _moveCursor ?? (_moveCursor = new Cursor(Properties.Resources.icon_move_normal.GetHicon()));
                    }
                    return;
                }
            }
            #endregion
            // The plot range used for trend lines and overlays. CalcScaleValue's result is added
            // to the minimum and subtracted from the maximum. Example: _stdMinMax 100..110 with a
            // result of 0.5 gives stdMin 100.5 and stdMax 109.5.
            double scalevalue = 0, stdMin = 0, stdMax = 0;

            scalevalue = CalcScaleValue(_stdMinMax);
            stdMin = _stdMinMax[0] + scalevalue;
            stdMax = _stdMinMax[1] - scalevalue;

            // Design area standard Chart
            isOnStandardChart = false;

            // _isInSide is kept in a field rather than a local. Below, it gates the crosshair
            // pointer update and the crosshair value calculation.
            _isInSide = IsInside(leftArea, topArea, rightArea, bottomArea, _e.X, _e.Y);
            MouseEventArgs e = null;
            // e is the event the rest of the handler reads. Outside the plot it is a new
            // MouseEventArgs built from the same button, clicks, coordinates and delta; inside it
            // is _e itself. The coordinates are the same either way.
            if (!_isInSide)
            {
                int x = _e.X;
                int y = _e.Y;
                e = new MouseEventArgs(_e.Button, _e.Clicks, x, y, _e.Delta);
            }
            else
            {
                e = _e;
            }

            CopyChart();
            // Index 0 of _runtimeObjectList must hold a cCrossLineObj. Otherwise the 'as' cast
            // gives null and reading m_IMouseDown throws. While that cross line is held down, the
            // stored pointer is left as it was. Otherwise the pointer is recorded for the standard
            // chart and the flags for technical charts 1 to 8 are all cleared, so only the
            // standard chart claims the mouse.
            if ((_isInSide) && (_runtimeObjectList[0] as cCrossLineObj).m_IMouseDown != true)
            {
                _mousePointChartStd = _e.Location;
                _mouseOnChartStd = true;
                _mouseOnTechChart1 = _mouseOnTechChart2 = _mouseOnTechChart3 = _mouseOnTechChart4 = false;
                _mouseOnTechChart5 = _mouseOnTechChart6 = _mouseOnTechChart7 = _mouseOnTechChart8 = false;
            }
            // checkComment becomes true only when a comment tooltip is shown on this event. In
            // that case the crosshair values, positions, orders, alerts and trend lines are all
            // skipped, and the cursor is set to the arrow.
            bool checkComment = false;
            if (OtherChartSetting != null && OtherChartSetting.IsCommentDisplay && _commentObjectList != null)
            {
                for (int i = 0; i < _commentObjectList.Count; i++)
                {
                    cCommentObj comObj = (cCommentObj)_commentObjectList[i];
                    // Change date comment
                    if (comObj.IsMouseDown && _e.Button == MouseButtons.Left)
                    {
                        // While a comment is held with the left button, its date follows the
                        // pointer. The x offset from the left margin is mapped to a time within
                        // the visible viewport, using the plot width between the margins.
                        // DateTime.MaxValue is taken to mean no time at that x and is ignored, and
                        // an unchanged date is not written again.
                        _chartDateValue = _basicChartCalc.GetTimeAtX(e.X - marginLeft1, chartStd.Width - (marginRight + marginLeft1), _startViewPort, _viewPortWidth);
                        if (!_chartDateValue.Equals(DateTime.MaxValue) && comObj.Setting.DateComment != _chartDateValue)
                        {
                            comObj.Setting.DateComment = _chartDateValue;
                        }
                    }
                    // Only comments with CommentType above 0 get hover tooltips, and the hit test
                    // is a 1x1 rectangle at the pointer. After one tooltip is shown the loop
                    // stops, so comments later in the list are not checked on that event. A
                    // comment whose tooltip is already visible does not stop the loop.
                    if (comObj.Setting.CommentType > 0)
                    {
                        if (comObj.m_Rect.Contains(new RectangleF(e.X, e.Y, 1f, 1f)))
                        {
                            if (!comObj.m_IsTooltipVisible)
                            {
                                tipObject.Show(comObj.Setting.CommentText, this.chartStd, e.X + 10, e.Y + 20);
                                checkComment = true;
                                comObj.m_IsTooltipVisible = true;
                                break;
                            }
                        }
                        else
                        {
                            // Leaving a comment hides the one shared tipObject on chartStd. This
                            // removes whatever tooltip is currently shown on the chart, not only
                            // this comment's.
                            if (comObj.m_IsTooltipVisible)
                            {
                                tipObject.Hide(this.chartStd);
                                comObj.m_IsTooltipVisible = false;
                            }
                        }
                    }
                }
            }
            if (!checkComment)
            {
                // Get Value on chart
                if ((_isInSide) && (_runtimeObjectList[0] as cCrossLineObj).m_IMouseDown != true)
                {
                    CalcValueOnChartWhenMouseMove(new PointDouble(e.X, e.Y));
                }

                #region Alert and tooltip

                // Position markers are hover-tested only while no order is highlighted. While the
                // order loop below keeps _currentOrderHighLightObject set, position hover is
                // blocked on later moves until that order is left.
                if (OtherChartSetting != null && OtherChartSetting.IsPositionDisplay && _positionObjectList != null && _currentOrderHighLightObject == null)
                {
                    for (int i = 0; i < _positionObjectList.Count; i++)
                    {
                        cPositionObj posObj = (cPositionObj)_positionObjectList[i];
                        // Only positions whose icon is drawn take part. CheckMouseMove is given
                        // the point for each such position, and the icon rectangle alone decides
                        // whether a tooltip is shown or hidden.
                        if (posObj.isDrawIcon)
                        {
                            posObj.CheckMouseMove(e.X, e.Y);
                            if (posObj.m_RectImage.Contains(new RectangleF(e.X, e.Y, 1f, 1f)))
                            {
                                if (!posObj.m_IsTooltipVisible)
                                {
                                    string tipString = "";
                                    double dExecPrice = 0;
                                    // An empty ExecPrice shows as 0. A non-empty ExecPrice and the
                                    // Side field are parsed with double.Parse and int.Parse under
                                    // the current culture, so a value that does not parse throws
                                    // out of the handler.
                                    if (!string.IsNullOrEmpty(posObj.Position.ExecPrice))
                                    {
                                        dExecPrice = double.Parse(posObj.Position.ExecPrice);
                                    }
                                    // The side caption, a colon and the exec-price caption become
                                    // part of the format string. {0} is filled with the exec
                                    // price, formatted by the pattern
                                    // doCreateParserFormatDoubleToString builds from
                                    // _decimalEffectiveDigit. {1} is filled with ExitPossibleQty,
                                    // followed by the lot unit. Any Side other than Buy gets the
                                    // sell caption.
                                    if (int.Parse(posObj.Position.Side) == (int)FXAttribSide.Buy)
                                    {
                                        tipString = string.Format(_rm32000.GetString(RSFX032000CaptionConst.BUYSIDE, _culInfo)
                                        + ValueConst.COLON + _rm32000.GetString(RSFX032000CaptionConst.PRICE_EXEC, _culInfo)
                                        + " {0} " + ValueConst.COLON + " {1} " + FXValue.VALUE_LOT,
                                        String.Format(xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit), dExecPrice)
                                        , posObj.Position.ExitPossibleQty);

                                    }
                                    else
                                    {
                                        tipString = string.Format(_rm32000.GetString(RSFX032000CaptionConst.SELLSIDE, _culInfo)
                                        + ValueConst.COLON + _rm32000.GetString(RSFX032000CaptionConst.PRICE_EXEC, _culInfo)
                                        + " {0} " + ValueConst.COLON + " {1} " + FXValue.VALUE_LOT,
                                        String.Format(xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit), dExecPrice)
                                        , posObj.Position.ExitPossibleQty);
                                    }

                                    tipObject.Show(tipString, this.chartStd, e.X + 5, e.Y + 5);
                                    posObj.m_IsTooltipVisible = true;

                                    // Only one position stays highlighted. Each other position in
                                    // Highlight mode goes back to Normal before this one is set to
                                    // Highlight.
                                    for (int j = 0; j < _positionObjectList.Count; j++)
                                    {
                                        if (j != i)
                                        {
                                            cPositionObj objectPos = (cPositionObj)_positionObjectList[j];
                                            if (objectPos.m_iMode == cPositionObj.StatusModes.Highlight)
                                            {
                                                objectPos.m_iMode = cPositionObj.StatusModes.Normal;
                                            }
                                        }
                                    }
                                    posObj.m_iMode = cPositionObj.StatusModes.Highlight;
                                    // Linked orders are marked only when no position was current
                                    // before. Every order that has a non-null detail with a
                                    // matching PositionId gets those details set to Highlight, and
                                    // the order is added once to
                                    // _currentOrderHighLightFromPositionObjects. The leave branch
                                    // below resets that list.
                                    if (_currentPositionHighLightObject == null)
                                    {
                                        _currentPositionHighLightObject = posObj;
                                        string positionId = _currentPositionHighLightObject.Position.PositionId;
                                        for (int j = 0; j < _orderListObjects.Count; j++)
                                        {
                                            cOrderObj ordObj = (cOrderObj)_orderListObjects[j];
                                            bool isAdded = false;
                                            for (int k = 0; k < ordObj.m_arrOrderDetail.Length; k++)
                                            {
                                                if (ordObj.m_arrOrderDetail[k] != null && ordObj.m_arrOrderDetail[k].OrderData.PositionId == positionId)
                                                {
                                                    ordObj.m_arrOrderDetail[k].m_iStatus = cOrderInfo.StateModes.Highlight;
                                                    isAdded = true;
                                                }
                                            }
                                            if (isAdded)
                                            {
                                                _currentOrderHighLightFromPositionObjects.Add(ordObj);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Leaving a position whose tooltip is visible hides the tooltip,
                                // returns the position to Normal and clears the current position.
                                // It also resets every non-null detail of each order collected for
                                // that position, which lets order hover run again.
                                if (posObj.m_IsTooltipVisible)
                                {
                                    tipObject.Hide(this.chartStd);
                                    posObj.m_IsTooltipVisible = false;
                                    posObj.m_iMode = cPositionObj.StatusModes.Normal;
                                    _currentPositionHighLightObject = null;
                                    foreach (cOrderObj item in _currentOrderHighLightFromPositionObjects)
                                    {
                                        for (int j = 0; j < item.m_arrOrderDetail.Length; j++)
                                        {
                                            if (item.m_arrOrderDetail[j] != null)
                                            {
                                                item.m_arrOrderDetail[j].m_iStatus = cOrderInfo.StateModes.Normal;
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }

                // Orders are hover-tested only while no position is highlighted, the mirror of the
                // rule for positions above. They are tested when open orders, close orders or both
                // are set to display.
                if (OtherChartSetting.IsOpenOrderDisplay || OtherChartSetting.IsCloseOrderDisplay)
                {
                    if (_orderListObjects != null && _currentPositionHighLightObject == null)
                    {
                        // itemselected lets at most one order take the hover per event.
                        // CheckMouseMove comes first in the condition, so it still runs for every
                        // order. A later order under the pointer, or one being moved, falls to the
                        // else branch and has its visible tooltip hidden.
                        bool itemselected = false;

                        for (int i = 0; i < _orderListObjects.Count; i++)
                        {
                            cOrderObj ordObj = (cOrderObj)_orderListObjects[i];

                            if (ordObj.CheckMouseMove(e.X, e.Y) && !itemselected && !ordObj.m_bIsMoving)
                            {
                                if (!ordObj.m_IsTooltipVisible)
                                {
                                    if (ordObj.m_strToolTip != null)
                                    {
                                        string strOrderToolTip = ordObj.m_strToolTip;
                                        // The tooltip string is comma-separated. Field 0 is the
                                        // side code, 1 for buy and anything else for sell. Field 1 is the
                                        // transaction type, field 2 the price, field 3 the text
                                        // placed after the price caption, and field 4 the price
                                        // used for market orders. With two or more fields, index 3
                                        // is always read, so fewer than 4 fields throws.
                                        string[] strOrderInfo = strOrderToolTip.Split(new Char[] { ',' });
                                        string strSide = string.Empty;
                                        // With two or more fields the tooltip is rebuilt in this
                                        // order: side caption, transaction caption, formatted
                                        // price, then the price caption followed by field 3.
                                        if (strOrderInfo.Length > 1)
                                        {
                                            if (strOrderInfo[0].Equals(((int)FXAttribSide.Buy).ToString()))
                                            {
                                                strSide = _rm32000.GetString(RSFX032000CaptionConst.BUYSIDE, _culInfo);
                                            }
                                            else
                                            {
                                                strSide = _rm32000.GetString(RSFX032000CaptionConst.SELLSIDE, _culInfo);
                                            }
                                            string otpValue = string.Empty;
                                            // Each transaction code maps to a sidebar caption.
                                            // STOP_LOSS and STOP_LOSS_POINT share the same
                                            // caption. An unknown code leaves the text empty, so
                                            // two spaces end up between the side and the price.
                                            switch (strOrderInfo[1])
                                            {
                                                case FXAttribTransaction.MARKET:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_MARKET, _culInfo);
                                                    break;
                                                case FXAttribTransaction.LIMIT:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_LIMIT, _culInfo);
                                                    break;
                                                case FXAttribTransaction.STOP:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_STOP, _culInfo);
                                                    break;
                                                case FXAttribTransaction.STOP_AND_LIMIT:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_REPAY, _culInfo);
                                                    break;
                                                case FXAttribTransaction.STOP_LOSS:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_SUT, _culInfo);
                                                    break;
                                                case FXAttribTransaction.CLOSE:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_CLOSE, _culInfo);
                                                    break;
                                                case FXAttribTransaction.STOP_LOSS_POINT:
                                                    otpValue = _rm32000.GetString(RSFX032000CaptionConst.SIDEBAR_SUT, _culInfo);
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // The price caption comes from the second resource
                                            // manager, _rm21001, and is joined directly to field 3
                                            // with no separator.
                                            string strAt = _rm21001.GetString(ApplicationConstant.CaptionConst.PRICE, _culInfo) + strOrderInfo[3];
                                            double dPrice = 0;
                                            // A non-market order takes its price from field 2 when
                                            // that field is non-empty, else the price stays 0. A
                                            // market order takes field 4 instead, which then must
                                            // exist and parse. Example: the fields side 1, a limit
                                            // code, 150.25 and X give the buy caption, the limit
                                            // caption, 150.25 formatted, and the price caption
                                            // followed by X.
                                            if (!strOrderInfo[1].Equals(FXAttribTransaction.MARKET) && !string.IsNullOrEmpty(strOrderInfo[2]))
                                            {
                                                dPrice = double.Parse(strOrderInfo[2]);
                                            }
                                            else if (strOrderInfo[1].Equals(FXAttribTransaction.MARKET))
                                            {
                                                dPrice = double.Parse(strOrderInfo[4]);
                                            }
                                            strOrderToolTip = strSide + ValueConst.SPACE + otpValue + ValueConst.SPACE
                                                + string.Format(xutil.doCreateParserFormatDoubleToString(_decimalEffectiveDigit), dPrice)
                                                + ValueConst.SPACE + strAt;
                                        }
                                        else
                                        {
                                            // With no comma, the single field is shown as it is.
                                            if (strOrderInfo.Length == 1)
                                            {
                                                strOrderToolTip = strOrderInfo[0];
                                            }
                                        }
                                        // The tooltip is shown only when m_strToolTip is set. With
                                        // a null string the order is still marked visible and
                                        // highlighted, just without a tooltip.
                                        tipObject.Show(strOrderToolTip, this.chartStd, e.X + 5, e.Y + 20);
                                    }
                                    ordObj.m_IsTooltipVisible = true;
                                    // Only the first hovered order becomes
                                    // _currentOrderHighLightObject. Each detail of this order is
                                    // then set to Highlight.
                                    if (_currentOrderHighLightObject == null)
                                    {
                                        _currentOrderHighLightObject = ordObj;
                                    }
                                    foreach (cOrderInfo item in ordObj.m_arrOrderDetail)
                                    {
                                        if (item != null)
                                        {
                                            item.m_iStatus = cOrderInfo.StateModes.Highlight;
                                        }
                                    }
                                    // The PositionId of the first detail links the order to its
                                    // position. Every position with that id is set to Highlight,
                                    // and the first match is kept so that leaving the order can
                                    // reset it. If the first detail is null, no position is
                                    // linked, even when later details exist.
                                    if (ordObj.m_arrOrderDetail[0] != null)
                                    {
                                        string positionId = ordObj.m_arrOrderDetail[0].OrderData.PositionId;
                                        for (int j = 0; j < _positionObjectList.Count; j++)
                                        {
                                            cPositionObj objectPos = (cPositionObj)_positionObjectList[j];
                                            if (objectPos.Position.PositionId == positionId)
                                            {
                                                objectPos.m_iMode = cPositionObj.StatusModes.Highlight;
                                                if (_currentPositinHighLightFromOrderObject == null)
                                                {
                                                    _currentPositinHighLightFromOrderObject = objectPos;
                                                }
                                            }
                                        }
                                    }
                                    itemselected = true;
                                }
                            }
                            else
                            {
                                // Leaving an order resets only the one position kept from it and
                                // this order's own details, then clears both the order and the
                                // position references.
                                if (ordObj.m_IsTooltipVisible)
                                {
                                    tipObject.Hide(this.chartStd);
                                    ordObj.m_IsTooltipVisible = false;
                                    if (_currentPositinHighLightFromOrderObject != null)
                                    {
                                        _currentPositinHighLightFromOrderObject.m_iMode = cPositionObj.StatusModes.Normal;
                                    }
                                    foreach (cOrderInfo item in ordObj.m_arrOrderDetail)
                                    {
                                        if (item != null)
                                        {
                                            item.m_iStatus = cOrderInfo.StateModes.Normal;
                                        }
                                    }
                                    _currentOrderHighLightObject = null;
                                    _currentPositinHighLightFromOrderObject = null;
                                }
                            }
                        }
                    }
                }

                // Alerts follow the same one-hover-per-event rule and are skipped while a position
                // is highlighted. While _currentMovingAlertObject is set, leaving an alert keeps
                // its tooltip on screen and marked visible, but its status still goes back to
                // Normal.
                if (OtherChartSetting.IsAlertDisplay && _alertObjectList != null && _currentPositionHighLightObject == null)
                {
                    bool itemselected = false;
                    for (int i = 0; i < _alertObjectList.Count; i++)
                    {
                        cAlertObj alertObj = _alertObjectList[i];
                        if (alertObj.CheckMouseMove(e.X, e.Y) && !itemselected)
                        {
                            // An alert with empty ToolTipContent still becomes visible and
                            // highlighted and takes the hover; nothing is shown for it.
                            if (!alertObj.TooltipVisible && !String.IsNullOrEmpty(alertObj.ToolTipContent))
                            {
                                string strToolTip = alertObj.ToolTipContent;
                                tipObject.Show(strToolTip, this.chartStd, e.X + 5, e.Y + 20);
                            }
                            alertObj.TooltipVisible = true;
                            if (_currentAlertHighLightObject == null)
                            {
                                _currentAlertHighLightObject = alertObj;
                            }
                            alertObj.Status = cAlertObj.StateModes.Highlight;
                            itemselected = true;
                        }
                        else
                        {
                            if (alertObj.TooltipVisible)
                            {
                                if (_currentMovingAlertObject == null)
                                {
                                    tipObject.Hide(this.chartStd);
                                    alertObj.TooltipVisible = false;
                                }
                                alertObj.Status = cAlertObj.StateModes.Normal;
                                _currentAlertHighLightObject = null;
                            }
                        }
                    }
                }
                #endregion
                #region trend line

                // _currentTrendLine is set while a line is being drawn, point-edited or moved.
                // Without one, the active tool in the branch further down decides what the pointer
                // does.
                if (_currentTrendLine != null)
                {

                    PointF trendPoit = new PointF(e.X, e.Y);
                    // The pointer is held inside the plot by LimitPointTrenLine, with the left
                    // edge plus 1, the right edge, topArea and the full chart height. It is then
                    // snapped by CalcPositionTrendlineMagnet. The result is the end point while a
                    // line is being drawn. trendPoit itself stays the raw pointer.
                    PointF trendPointMagnet = CalcPositionTrendlineMagnet(LimitPointTrenLine(topArea, leftArea + 1, rightArea, chartStd.Height, trendPoit));

                    if (_currentTrendLine.IsDrawing)
                    {
                        // A line flagged isMaxObject cannot be drawn. Its drawing, moving and
                        // point-moving flags and _isAdd are cleared, the limit dialog is shown,
                        // and the handler returns before the redraw at the end.
                        if (_currentTrendLine.isMaxObject)
                        {
                            _currentTrendLine.IsMoving = false;
                            _currentTrendLine.IsDrawing = false;
                            _currentTrendLine.IsMovePoint = false;
                            _isAdd = false;
                            showTrendlineLimitDialog();
                            return;
                        }
                        Graphics g = chartStd.ObjectBBGD;
                        try
                        {
                            _currentTrendLine.EndMove = trendPointMagnet;
                            // The end price maps the snapped y, taken relative to topArea, into
                            // stdMin..stdMax over the plot height. The end time is the time at the
                            // snapped x for the current viewport, with IsMagnet passed through.
                            _currentTrendLine.EndPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + marginBottom), trendPointMagnet.Y - topArea, true, 7);
                            _currentTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(trendPointMagnet.X, chartStd.Width, chartStd.Width - (leftArea + marginRight), leftArea, _startViewPort, _viewPortWidth, IsMagnet);
                            // Tools 3 and 4, which create HorizontalLine and VerticalLine further
                            // down, make the start price follow the pointer and apply the selected
                            // color, line type and thickness again. Tool 4 also makes the start
                            // time equal the end time. Every other tool draws the line into
                            // chartStd.ObjectBBGD on each move.
                            if (TrendlineIndex == 3 || TrendlineIndex == 4)
                            {
                                _currentTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + marginBottom), trendPointMagnet.Y - topArea, true, 7);
                                _currentTrendLine.Color = SelectedColor;
                                _currentTrendLine.LineType = SelectedLineType;
                                _currentTrendLine.LineThickness = SelectedLineThickness;
                                if (TrendlineIndex != 3)
                                {
                                    _currentTrendLine.StartTime = _currentTrendLine.EndTime;
                                }
                            }
                            else
                            {
                                _currentTrendLine.Draw(g, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc);
                            }
                        }
                        catch (Exception) { }
                    }
                    // Dragging one point edits _tempTrendLine, not _currentTrendLine. The Near
                    // flags set by the hover tests below decide which point follows the pointer:
                    // the start, end or vertex point, checked in that order. _timeUnitSelectedKey
                    // is parsed with int.Parse before the try block, so a key that is not numeric
                    // throws out of the handler.
                    if (_currentTrendLine.IsMovePoint)
                    {
                        _tempTrendLine.IsMovePoint = true;
                        _tempTrendLine.IntervalChart = int.Parse(_timeUnitSelectedKey);
                        Graphics g = chartStd.ObjectBBGD;
                        try
                        {
                            trendPoit = new PointF(e.X, e.Y);
                            if (_currentTrendLine.NearStartpoint)
                            {
                                // Each edited point is clamped and snapped, then snapped again.
                                // Its price and time are then derived from the twice-snapped
                                // point, so the stored values match the drawn position.
                                _tempTrendLine.BeginPoint = CalcPositionTrendlineMagnet(LimitPointTrenLine(topArea, leftArea + 1, rightArea, chartStd.Height, trendPoit));
                                _tempTrendLine.BeginPoint = CalcPositionTrendlineMagnet(_tempTrendLine.BeginPoint);
                                _tempTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.BeginPoint.Y - topArea, true, 7);
                                _tempTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.BeginPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth, IsMagnet);
                            }
                            else if (_currentTrendLine.NearEndpoint)
                            {
                                _tempTrendLine.EndMove = CalcPositionTrendlineMagnet(LimitPointTrenLine(topArea, leftArea + 1, rightArea, chartStd.Height, trendPoit));
                                _tempTrendLine.EndMove = CalcPositionTrendlineMagnet(_tempTrendLine.EndMove);
                                _tempTrendLine.EndPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.EndMove.Y - topArea, true, 7);
                                _tempTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.EndMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth, IsMagnet);
                            }
                            else if (_currentTrendLine.NearVertexpoint)
                            {
                                // Only FiboExpansion lines use the vertex point. It is clamped,
                                // snapped and mapped in the same steps as the two end points.
                                _tempTrendLine.VertexMove = CalcPositionTrendlineMagnet(LimitPointTrenLine(topArea, leftArea + 1, rightArea, chartStd.Height, trendPoit));
                                _tempTrendLine.VertexMove = CalcPositionTrendlineMagnet(_tempTrendLine.VertexMove);
                                _tempTrendLine.VertexPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.VertexMove.Y - topArea, true, 7);
                                _tempTrendLine.VertexTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.VertexMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth, IsMagnet);
                            }
                        }
                        catch (Exception) { }
                    }
                    else if (_currentTrendLine.IsMoving)
                    {
                        // A whole-line move is applied only while the pointer is strictly between
                        // _topLimit and the height minus topMargin, and between topMargin and the
                        // width minus _marginRight. Outside that area the temporary copy keeps its
                        // last position.
                        Graphics g = chartStd.ObjectBBGD;
                        try
                        {
                            if (e.Y > _topLimit && e.Y < chartStd.Height - topMargin && e.X > topMargin && e.X < chartStd.Width - _marginRight)
                            {
                                trendPoit = new PointF(e.X, e.Y);

                                // The delta is measured from _currentTrendLine.PointMove, which
                                // this branch never changes. Each point is rebuilt from the source
                                // line's stored time and price, so each event places the copy at
                                // the total offset since the drag began rather than adding up
                                // steps. Example: plot points (100, 40) and (200, 90) with top 65
                                // and a delta of (+10, -5) become (110, 100) and (210, 150).
                                float xMouse = trendPoit.X - _currentTrendLine.PointMove.X;
                                float yMouse = trendPoit.Y - _currentTrendLine.PointMove.Y;

                                float x1 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.StartTime, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                float y1 = (float)xutil.TrendMapValueToY(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _currentTrendLine.StartPrice, true);
                                float y2 = (float)xutil.TrendMapValueToY(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _currentTrendLine.EndPrice, true);
                                float x2 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.EndTime, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);

                                float x3 = 0;
                                float y3 = 0;

                                // FiboExpansion lines have a third, vertex point. It is mapped
                                // back to pixels here so it can be shifted along with the two end
                                // points.
                                if (_currentTrendLine as FiboExpansion != null)
                                {
                                    y3 = (float)xutil.TrendMapValueToY(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _currentTrendLine.VertexPrice, true);
                                    x3 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.VertexTime, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                }
                                // Shift is read from the current keyboard state on each move, not
                                // from the event that started the drag.
                                _isShiftKeyDown = (ModifierKeys & Keys.Shift) == Keys.Shift;
                                // With Shift held under tool 8, the move is limited to the larger
                                // axis. A wider horizontal delta keeps each y, and a taller
                                // vertical one keeps each x. Equal non-zero deltas match neither
                                // branch, so the points stay as they were, while prices, times and
                                // PointMove are still rewritten.
                                if (_isShiftKeyDown && TrendlineIndex == 8)
                                {
                                    if (Math.Abs(xMouse) > Math.Abs(yMouse))
                                    {
                                        _tempTrendLine.BeginPoint = new PointF(x1 + xMouse, top + y1);
                                        _tempTrendLine.EndMove = new PointF(x2 + xMouse, top + y2);
                                        if (_currentTrendLine as FiboExpansion != null)
                                        {
                                            _tempTrendLine.VertexMove = new PointF(x3 + xMouse, top + y3);
                                        }
                                    }
                                    else if (Math.Abs(yMouse) > Math.Abs(xMouse))
                                    {
                                        _tempTrendLine.BeginPoint = new PointF(x1, top + y1 + yMouse);
                                        _tempTrendLine.EndMove = new PointF(x2, top + y2 + yMouse);
                                        if (_currentTrendLine as FiboExpansion != null)
                                        {
                                            _tempTrendLine.VertexMove = new PointF(x3, top + y3 + yMouse);
                                        }
                                    }
                                    // With the magnet on, GetMagnetTrendLine adjusts the shifted
                                    // points before prices and times are derived from them, so the
                                    // stored values describe the snapped pixels.
                                    if (IsMagnet)
                                    {
                                        GetMagnetTrendLine(_tempTrendLine);
                                    }
                                    _tempTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.BeginPoint.Y - topArea, true, 7);
                                    _tempTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.BeginPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    _tempTrendLine.EndPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.EndMove.Y - topArea, true, 7);
                                    _tempTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.EndMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    if (_currentTrendLine as FiboExpansion != null)
                                    {
                                        _tempTrendLine.VertexPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.VertexMove.Y - topArea, true, 7);
                                        _tempTrendLine.VertexTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.VertexMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    }
                                    // PointMove on the copy records the latest pointer position.
                                    // The source line's PointMove stays the anchor for the delta.
                                    _tempTrendLine.PointMove = new PointF(e.X, e.Y);
                                }
                                else
                                {
                                    // Free move: every point is shifted by the full delta on both
                                    // axes, and top is added back because TrendMapValueToY gives y
                                    // relative to the plot top.
                                    _tempTrendLine.BeginPoint = new PointF(x1 + xMouse, y1 + yMouse + top);
                                    _tempTrendLine.EndMove = new PointF(x2 + xMouse, y2 + yMouse + top);
                                    if (_currentTrendLine as FiboExpansion != null)
                                    {
                                        _tempTrendLine.VertexMove = new PointF(x3 + xMouse, top + y3 + yMouse);
                                    }
                                    if (IsMagnet)
                                    {
                                        GetMagnetTrendLine(_tempTrendLine);
                                    }
                                    _tempTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.BeginPoint.Y - topArea, true, 7);
                                    _tempTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.BeginPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    _tempTrendLine.EndPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.EndMove.Y - topArea, true, 7);
                                    _tempTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.EndMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    if (_currentTrendLine as FiboExpansion != null)
                                    {
                                        _tempTrendLine.VertexPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.VertexMove.Y - topArea, true, 7);
                                        _tempTrendLine.VertexTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.VertexMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                    }
                                    _tempTrendLine.PointMove = new PointF(e.X, e.Y);
                                }
                            }
                        }
                        catch (Exception er)
                        {
                            // Errors in the whole-line move are written to the console. The
                            // drawing and point-drag branches above swallow exceptions without
                            // output.
                            Console.WriteLine(er.ToString());
                        }
                    }
                    else if (TrendlineIndex == 8 && _trendLineList != null)
                    {
                        // Hover with tool 8 while a line is current but not being edited. Every
                        // line not flagged IsSelecting loses its selection and selectingIndex is
                        // set back to -1 before the hit tests run.
                        for (int i = 0; i < _trendLineList.Count; i++)
                        {
                            if (_trendLineList[i].IsSelecting == false)
                            {
                                selectingIndex = -1;
                                _trendLineList[i].Selected = false;
                            }
                        }
                        for (int i = 0; i < _trendLineList.Count; i++)
                        {
                            // Only lines of the pair selected in cbbcurrentpair that are visible
                            // for the current time unit are tested. A line counts as visible when
                            // the key is "0", when IsShowAllFootType is set, when ShownFootTypes
                            // is empty, or when its entry for the key is true.
                            if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                            {
                                if (_timeUnitSelectedKey == 0.ToString()
                                || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                {
                                    if (_trendLineList[i] as FiboExpansion != null)
                                    {
                                        if (_trendLineList[i].IsMoving == false)
                                        {
                                            // The tests run in priority order: start point, end
                                            // point, vertex, then the line body. The first line
                                            // that matches stops the loop, so lines later in the
                                            // list keep their old flags. A line that matches
                                            // nothing has all its Near flags and Selected cleared.
                                            // The vertex test is passed 7 where the end-point
                                            // tests get 4.
                                            if (_trendLineList[i].NearStartPoint(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                            {
                                                _trendLineList[i].NearStartpoint = true;
                                                _trendLineList[i].NearEndpoint = false;
                                                _trendLineList[i].NearVertexpoint = false;
                                                break;
                                            }
                                            else if (_trendLineList[i].NearEndPoint(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                            {
                                                _trendLineList[i].NearEndpoint = true;
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearVertexpoint = false;
                                                break;
                                            }
                                            else if (_trendLineList[i].NearVertexPoint(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 7, _basicChartCalc))
                                            {
                                                _trendLineList[i].NearEndpoint = false;
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearVertexpoint = true;
                                                break;
                                            }
                                            else if (_trendLineList[i].SearchSelected(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                            {
                                                _trendLineList[i].Selected = true;
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearEndpoint = false;
                                                _trendLineList[i].NearVertexpoint = false;
                                                break;
                                            }
                                            else
                                            {
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearEndpoint = false;
                                                _trendLineList[i].NearVertexpoint = false;
                                                _trendLineList[i].Selected = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Lines other than FiboExpansion have no vertex, so only
                                        // the start point, end point and body are tested. Lines
                                        // being moved are skipped.
                                        if (_trendLineList[i].IsMoving == false)
                                        {
                                            if (_trendLineList[i].NearStartPoint(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                            {
                                                _trendLineList[i].NearStartpoint = true;
                                                _trendLineList[i].NearEndpoint = false;
                                                break;
                                            }
                                            else if (_trendLineList[i].NearEndPoint(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                            {
                                                _trendLineList[i].NearEndpoint = true;
                                                _trendLineList[i].NearStartpoint = false;
                                                break;
                                            }
                                            else if (_trendLineList[i].SearchSelected(trendPoit, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                            {
                                                _trendLineList[i].Selected = true;
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearEndpoint = false;
                                                break;
                                            }
                                            else
                                            {
                                                _trendLineList[i].NearStartpoint = false;
                                                _trendLineList[i].NearEndpoint = false;
                                                _trendLineList[i].Selected = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (IsActiveTrendLineTool)
                {
                    // With no current line, holding exactly Ctrl or exactly Shift hands the hover
                    // to SearchTrendlineByMousePosition and skips the per-tool branches. The
                    // on-line check after this chain still runs.
                    if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift)
                    {
                        SearchTrendlineByMousePosition(stdMin, stdMax, top, new PointF(e.X, e.Y));
                    }
                    else if (TrendlineIndex == 3)
                    {
                        // Tool 3 starts a new HorizontalLine on a move with the left button down,
                        // not on the press itself. The start is the snapped pointer, start and end
                        // time are equal, and IsDrawing is set, so later moves go through the
                        // drawing branch above. Each such move while no line is current builds a
                        // new line.
                        if (_e.Button == MouseButtons.Left)
                        {
                            _currentTrendLine = new HorizontalLine((cChartDetailSetting)_chartSetting[TwoLineHeight30]);
                            ((HorizontalLine)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                            PointF point = new PointF(e.X, e.Y);
                            PointF magnetPoint = CalcPositionTrendlineMagnet(point);
                            _currentTrendLine.Color = SelectedColor;
                            _currentTrendLine.LineType = SelectedLineType;
                            _currentTrendLine.LineThickness = SelectedLineThickness;
                            _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                            _currentTrendLine.IsDrawing = true;
                            _currentTrendLine.TrendType = _basicChartCalc.m_DataType;

                            _currentTrendLine.BeginPoint = magnetPoint;
                            _currentTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), magnetPoint.Y - topArea, true, 7);
                            _currentTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(magnetPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                            _currentTrendLine.EndTime = _currentTrendLine.StartTime;
                            // The currency pair key comes from CurrentcyLut, using the text of the
                            // item selected in cbbcurrentpair.
                            _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                        }
                    }
                    else if (TrendlineIndex == 4)
                    {
                        if (_e.Button == MouseButtons.Left)
                        {
                            // Tool 4 follows the same steps with a VerticalLine. The two branches
                            // differ only in the type created.
                            _currentTrendLine = new VerticalLine((cChartDetailSetting)_chartSetting[TwoLineHeight30]);
                            ((VerticalLine)_currentTrendLine).InitIntervalChart(_timeUnitSelectedKey);
                            PointF point = new PointF(e.X, e.Y);
                            PointF magnetPoint = CalcPositionTrendlineMagnet(point);
                            _currentTrendLine.Color = SelectedColor;
                            _currentTrendLine.LineType = SelectedLineType;
                            _currentTrendLine.LineThickness = SelectedLineThickness;
                            _currentTrendLine.DecimalDigit = _decimalEffectiveDigit;
                            _currentTrendLine.IsDrawing = true;
                            _currentTrendLine.TrendType = _basicChartCalc.m_DataType;

                            _currentTrendLine.BeginPoint = magnetPoint;
                            _currentTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), magnetPoint.Y - topArea, true, 7);
                            _currentTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(magnetPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                            _currentTrendLine.EndTime = _currentTrendLine.StartTime;
                            _currentTrendLine.CurrencyPair = CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()];
                        }
                    }
                    else if (TrendlineIndex == 8)
                    {
                        // Same hit-test order as the tool-8 branch above. Here lines are matched
                        // by currentCp.SymbolText with ValueConst.FXSYMBOL removed, and the
                        // deselect pass is also limited to visible lines of that pair.
                        PointF posPoint = new PointF(e.X, e.Y);
                        if (_trendLineList != null)
                        {
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                    || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                    || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (!_trendLineList[i].IsSelecting)
                                        {
                                            selectingIndex = -1;
                                            _trendLineList[i].Selected = false;
                                        }
                                    }
                                }
                            }
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                    || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                    || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (_trendLineList[i].IsMoving == false)
                                        {
                                            if (_trendLineList[i] as FiboExpansion != null)
                                            {
                                                if (_trendLineList[i].NearStartPoint(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                                {
                                                    _trendLineList[i].NearStartpoint = true;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    _trendLineList[i].NearVertexpoint = false;
                                                    break;
                                                }
                                                else if (_trendLineList[i].NearEndPoint(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                                {
                                                    _trendLineList[i].NearEndpoint = true;
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearVertexpoint = false;
                                                    break;
                                                }
                                                else if (_trendLineList[i].NearVertexPoint(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 7, _basicChartCalc))
                                                {
                                                    _trendLineList[i].NearEndpoint = false;
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearVertexpoint = true;
                                                    break;
                                                }
                                                else if (_trendLineList[i].SearchSelected(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                                {
                                                    _trendLineList[i].Selected = true;
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    _trendLineList[i].NearVertexpoint = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    _trendLineList[i].NearVertexpoint = false;
                                                    _trendLineList[i].Selected = false;
                                                }
                                            }
                                            else
                                            {
                                                if (_trendLineList[i].NearStartPoint(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                                {
                                                    _trendLineList[i].NearStartpoint = true;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    break;
                                                }
                                                else if (_trendLineList[i].NearEndPoint(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, 4, _basicChartCalc))
                                                {
                                                    _trendLineList[i].NearEndpoint = true;
                                                    _trendLineList[i].NearStartpoint = false;
                                                    break;
                                                }
                                                else if (_trendLineList[i].SearchSelected(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                                {
                                                    _trendLineList[i].Selected = true;
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    _trendLineList[i].NearStartpoint = false;
                                                    _trendLineList[i].NearEndpoint = false;
                                                    _trendLineList[i].Selected = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (TrendlineIndex == 9)
                    {
                        // Tool 9 first deselects every line of the current pair. Then
                        // SearchSelectedForDelete picks the first visible line under the pointer.
                        // Lines tested before it are deselected again, and lines after it are not
                        // tested.
                        PointF posPoint = new PointF(e.X, e.Y);
                        if (_trendLineList != null)
                        {
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    _trendLineList[i].Selected = false;
                                }
                            }
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                    || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                    || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (_trendLineList[i].SearchSelectedForDelete(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                        {
                                            _trendLineList[i].Selected = true;
                                            break;
                                        }
                                        else
                                        {
                                            _trendLineList[i].Selected = false;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else if (TrendlineIndex == 1)
                    {
                        // Tool 1 deselects every line of the current pair, then selects the first
                        // visible line under the pointer. Candidates are filtered through the
                        // combo-box lookup, and selection also needs the symbol match, so a line
                        // must pass both tests.
                        PointF posPoint = new PointF(e.X, e.Y);
                        if (_trendLineList != null)
                        {
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    _trendLineList[i].Selected = false;
                                }
                            }
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                    || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                    || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (_trendLineList[i].SearchSelected(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                            {
                                                _trendLineList[i].Selected = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // With no line current, a line that is IsSelecting and dragged with the
                        // left button starts a whole-line move. Both deltas from its PointMove
                        // must be non-zero, so a first step that is purely horizontal or purely
                        // vertical does not start it.
                        if (_currentTrendLine == null)
                        {
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                    || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                    || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (_trendLineList[i].IsSelecting && _e.Button == MouseButtons.Left)
                                        {
                                            float xMouse = posPoint.X - _trendLineList[i].PointMove.X;
                                            float yMouse = posPoint.Y - _trendLineList[i].PointMove.Y;
                                            if (Math.Abs(xMouse) > 0 && Math.Abs(yMouse) > 0)
                                            {
                                                _tempTrendLine = new ObjectBase();
                                                _currentTrendLine = _trendLineList[i];
                                                // The selected line becomes _currentTrendLine, and a
                                                // clone of it, shifted by the drag delta, becomes
                                                // _tempTrendLine. Pixels are rebuilt from stored
                                                // time and price, with top added back, in the same
                                                // way as in the whole-line move above.
                                                _tempTrendLine = (ObjectBase)_currentTrendLine.Clone();
                                                float x1 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.StartTime, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                                float y1 = (float)xutil.TrendMapValueToY(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _currentTrendLine.StartPrice, true);
                                                float y2 = (float)xutil.TrendMapValueToY(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _currentTrendLine.EndPrice, true);
                                                float x2 = (float)_basicChartCalc.TrendGetXAtTime(_currentTrendLine.EndTime, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                                _tempTrendLine.BeginPoint = new PointF(x1 + xMouse, y1 + yMouse + top);
                                                _tempTrendLine.EndMove = new PointF(x2 + xMouse, y2 + yMouse + top);
                                                if (IsMagnet)
                                                {
                                                    GetMagnetTrendLine(_tempTrendLine);
                                                }
                                                _tempTrendLine.StartPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.BeginPoint.Y - topArea, true, 7);
                                                _tempTrendLine.StartTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.BeginPoint.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                                _tempTrendLine.EndPrice = xutil.TredMapYToValue(stdMin, stdMax, chartStd.Height - (topArea + topMargin), _tempTrendLine.EndMove.Y - topArea, true, 7);
                                                _tempTrendLine.EndTime = _basicChartCalc.TrendGetTimeAtX(_tempTrendLine.EndMove.X, chartStd.Width, chartStd.Width - (topMargin + _marginRight), topMargin, _startViewPort, _viewPortWidth);
                                                // The clone is flagged IsClone, Selected and
                                                // IsSelecting, and the source line is flagged
                                                // IsMoving. On the next event the whole-line move
                                                // branch above takes over, and the hover tests skip
                                                // the source line.
                                                _tempTrendLine.IsClone = true;
                                                _tempTrendLine.Selected = true;
                                                _tempTrendLine.IsSelecting = true;
                                                _trendLineList[i].IsMoving = true;
                                                _trendLineList[i].IsMovePoint = false;
                                                _trendLineList[i].IsSelecting = true;
                                                selectingIndex = i;
                                                // The clone is added at the end of _trendLineList
                                                // and selectingIndex points at the source. The loop
                                                // then stops, so the added element is not visited in
                                                // this pass.
                                                _trendLineList.Add(_tempTrendLine);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // After the tool branches, tools 1, 8, 9 and 11 check whether the pointer is
                    // over any visible line of the current pair and set isOnTrendLine. Tool 9 uses
                    // the delete hit test; the others use SearchSelected.
                    if (TrendlineIndex == 9 || TrendlineIndex == 8 || TrendlineIndex == 11 || TrendlineIndex == 1)
                    {
                        PointF posPoint = new PointF(e.X, e.Y);
                        if (_trendLineList != null && _trendLineList.Count > 0)
                        {
                            for (int i = 0; i < _trendLineList.Count; i++)
                            {
                                if (_trendLineList[i].CurrencyPair.Equals(currentCp.SymbolText.Replace(ValueConst.FXSYMBOL, "")))
                                {
                                    if (_timeUnitSelectedKey == 0.ToString()
                                                || _trendLineList[i].IsShowAllFootType || _trendLineList[i].ShownFootTypes.Count <= 0
                                                || _trendLineList[i].ShownFootTypes[_timeUnitSelectedKey])
                                    {
                                        if (TrendlineIndex == 1)
                                        {
                                            if (_trendLineList[i].SearchSelected(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                            {
                                                isOnTrendLine = true;
                                                break;
                                            }
                                        }
                                        else if (TrendlineIndex == 9)
                                        {
                                            if (_trendLineList[i].SearchSelectedForDelete(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                            {
                                                isOnTrendLine = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if (_trendLineList[i].SearchSelected(posPoint, chartStd.Width, chartStd.Height, stdMin, stdMax, _startViewPort, _viewPortWidth, leftArea, topArea, marginRight, marginBottom, _basicChartCalc))
                                            {
                                                isOnTrendLine = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Standard-chart objects are hit-tested only when no trend line is under the
                // pointer. The call gets the raw _e coordinates together with the margins and the
                // trimmed price range.
                if (!isOnTrendLine)
                {
                    CheckMouseMoveStdChart(_e.X, _e.Y, marginLeft1, top, marginBottom, marginRight, stdMin, stdMax);
                }

                if (isOnStandardChart || isOnTrendLine)
                {
                    // Hand cursor over a standard-chart object or a trend line. Being over a trend
                    // line also clears isClickInSide, which stops the drag-to-pan check at the top
                    // from starting a pan.
                    this.Cursor = Cursors.Hand;
                    if (isOnTrendLine)
                    {
                        isClickInSide = false;
                    }
                }
                else
                {
                    // The arrow comes back only when no pan is active, so the move cursor chosen
                    // when the pan started stays on screen.
                    if (!isMoveChart) { this.Cursor = Cursors.Arrow; }
                }

                #endregion

            }
            else
            {
                // Reached only when a comment tooltip was shown on this event.
                this.Cursor = Cursors.Arrow;
            }
            // Every path that gets here recomputes the objects and redraws the overlays and the
            // standard chart, then refreshes. Unlike the pan branch, this happens outside
            // chartStd.m_Lock and does not redraw the technical charts.
            DoCalcObject();

            // Overlays are drawn for the pair selected in cbbcurrentpair into a plot that is the
            // width minus both side margins by the height minus top and bottom, starting at
            // (leftArea, topArea). In the 800x600 example that is 730 by 515 starting at (10, 65).
            DoDrawObjects(8, chartStd.ObjectBBGD, chartStd.Width, chartStd.Height, chartStd.Width - (marginRight + leftArea), chartStd.Height - (topArea + marginBottom), leftArea, topArea,
                stdMin, stdMax, _startViewPort, _viewPortWidth, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]);
            DoDrawStdChart();
            DoForceRefresh();

        }
        #endregion
    }
}
