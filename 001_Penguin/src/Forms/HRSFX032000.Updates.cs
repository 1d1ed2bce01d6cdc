/*
 * Handles the chart form's navigation buttons and scroll bar, mouse input on the technical charts,
 * toggling of the zoom combo box, turning-point alerts, and redraws caused by price, position and
 * order updates. Updates that come from other sources are posted to the UI thread with
 * BeginInvoke. Position and order updates are applied only while _dataThread exists and is
 * INACTIVE, so they never change a chart that is still being loaded. HandleDataReturn is the
 * shared redraw step that these update paths end in. Events from the comment/alert form switch the
 * shown currency and can reload the chart for a chosen date.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Data;

#endregion

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Subscribes the four navigation buttons. Calling this more than once would attach each
        /// handler again, so one click would move the chart several times.
        /// </summary>
        private void FastwardBackwardEvent()
        {
            btnChartMoveToLastScreen.Click += BtnChartMoveToLastScreen_Click;
            btnChartMoveToLatest.Click += BtnChartMoveToLatest_Click;
            btnChartMoveToNextScreen.Click += BtnChartMoveToNextScreen_Click;
            btnChartMoveToOldest.Click += BtnChartMoveToOldest_Click;
        }

        private void BtnChartMoveToOldest_Click(object sender, EventArgs e)
        {
            // Scroll position 0 is the oldest end of the data.
            hsbchartmove.Value = 0;
        }

        private void BtnChartMoveToNextScreen_Click(object sender, EventArgs e)
        {
            // The zoom combo text is the number of candles in one screen, and each click moves by
            // that many. int.Parse throws if the text is not an integer.
            int numberOfMove = int.Parse(cbbchartzoom.Text);
            int newValue = hsbchartmove.Value + numberOfMove;
            // The furthest useful scroll position is the total length minus one viewport, minus
            // 90% of the viewport less the margin candles. For example, _maxLength 1000,
            // _viewPortWidth 100 and margin 10 give 1000-100-(90-10)=820.
            int maxValueScroll = _maxLength - _viewPortWidth - (_viewPortWidth * 90 / 100 - numberOfMarginCandel);
            // A negative limit means the data does not reach past one screen, so the chart goes
            // back to the start.
            if (maxValueScroll >= 0)
            {
                // When a screen is no wider than the margin, the formula's limit is not used and
                // the scroll bar's own Maximum is the cap.
                if (numberOfMove <= numberOfMarginCandel)
                {
                    maxValueScroll = hsbchartmove.Maximum;
                }
                // Clamped twice, to the computed limit and to Maximum. With the numbers above,
                // Value 800 plus a move of 100 gives 900, which is cut to 820.
                hsbchartmove.Value = Math.Min(newValue > maxValueScroll ? maxValueScroll : newValue, hsbchartmove.Maximum);
            }
            else
            {
                hsbchartmove.Value = 0;
            }
        }

        private void BtnChartMoveToLatest_Click(object sender, EventArgs e)
        {  
            // Same rule as the next-screen handler: small zoom counts jump straight to Maximum.
            // This handler trims the text before parsing.
            if (int.Parse(cbbchartzoom.Text.Trim()) <= numberOfMarginCandel )
            {
                hsbchartmove.Value = hsbchartmove.Maximum;
            }
            else
            {
                // Same limit formula as for the next screen. The branches below keep the result
                // within 0..Maximum.
                int maxValueScroll = _maxLength - _viewPortWidth - (_viewPortWidth * 90 / 100 - numberOfMarginCandel);
                if (maxValueScroll > hsbchartmove.Maximum)
                {
                    hsbchartmove.Value = hsbchartmove.Maximum;
                }
                else if (maxValueScroll > 0)
                {
                    hsbchartmove.Value = maxValueScroll;
                }
                else
                {
                    hsbchartmove.Value = 0;
                }
            }
        }

        private void BtnChartMoveToLastScreen_Click(object sender, EventArgs e)
        {
            int numberOfMove = int.Parse(cbbchartzoom.Text);
            int newValue = hsbchartmove.Value - numberOfMove;
            // Moves back by one screen width and stops at 0.
            hsbchartmove.Value = newValue < 0 ? 0 : newValue;
        }

        private void CbTradeLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is ignored. Any other index is sent to FireLinkEvent as the Y value of a
            // synthetic left-button MouseEventArgs whose click count is 7.
            if (cbTradeLink.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 7, cbTradeLink.SelectedIndex, 0, 0));
            }
        }

        #region FormEvent
        #region TechChart_MouseLeave
        private void TechChart_MouseLeave(object sender, EventArgs e)
        {
            // Clears the last pointer position and resets the cursor. The chart is found by
            // comparing names with chartTech1..8, and the matching inside-flag is cleared.
            _lastMousePointOnTechChart = new PointF(0F, 0F);
            Cursor = Cursors.Arrow;
            if (((chart)sender).Name == chartTech1.Name)
            {
                _isInSideTech1 = false;
            }
            else if (((chart)sender).Name == chartTech2.Name)
            {
                _isInSideTech2 = false;
            }
            else if (((chart)sender).Name == chartTech3.Name)
            {
                _isInSideTech3 = false;
            }
            else if (((chart)sender).Name == chartTech4.Name)
            {
                _isInSideTech4 = false;
            }
            else if (((chart)sender).Name == chartTech5.Name)
            {
                _isInSideTech5 = false;
            }
            else if (((chart)sender).Name == chartTech6.Name)
            {
                _isInSideTech6 = false;
            }
            else if (((chart)sender).Name == chartTech7.Name)
            {
                _isInSideTech7 = false;
            }
            else if (((chart)sender).Name == chartTech8.Name)
            {
                _isInSideTech8 = false;
            }
        }
        #endregion
        #region TechChart_MouseClick
        private void TechChart_MouseClick(object sender, MouseEventArgs e)
        {
            // The settings dialog opens only when no drag is in progress and the pointer is on the
            // chart header.
            if (!isMoveTechChart)
            {
                // open chart setting dialog
                if (isOnHeaderTechChart)
                {
                    OpenChartSettingByMouseClick(sender, false);
                }
            }
        }
        #endregion
        #region TechChart_MouseDoubleClick
        private void TechChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click first ends any drag, which stops the drag timer, and then opens the
            // settings with the double-click flag set.
            TechChart_MouseUp(sender, e);
            OpenChartSettingByMouseClick(sender, true);
        }
        #endregion
        #region TechChart_MouseUp
        private void TechChart_MouseUp(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Default;
            // The drag timer exists only if MouseDown started a drag, so it is destroyed only in
            // that case.
            if (isMoveTechChart)
            {
                DestroyDragTimer();
            }
            isMoveTechChart = false;
        }
        #endregion
        #region TechChart_MouseDown
        private void TechChart_MouseDown(object sender, MouseEventArgs e)
        {
            // The margins depend on whether this chart's header text is collapsed, looked up by
            // the chart's index.
            int index = GetChartMode(((chart)sender).Name);
            var margin = GetTechChartMargin(_isColapseChartHeaderTexArray[index]);

            // 表示エリアの位置、サイズ計算
            int x = 5;
            // The drag area starts 5 px from the left, at the bottom-margin offset. Its width and
            // height are the control size less the right and top margins.
            int y = margin[Constant_MARGINBOTTOM];

            int wieth = ((chart)sender).Width - margin[Constant_MARGINRIGHT];
            int height = ((chart)sender).Height - margin[Constant_MARGINTOP];
            // Get the position of the mouse pointer in the control
            int nMouseX = e.X;
            int nMouseY = e.Y;

            // A drag starts only for a left press inside that area. Presses outside it still give
            // the chart focus.
            if (IsInside(x, y, wieth, height, nMouseX, nMouseY))
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMoveTechChart = true;
                    // Each drag gets a new 10 ms timer. Its tick handler can use iMouseDownX/Y as
                    // the drag origin.
                    dragChartTimer = new Timer
                    {
                        Interval = 10
                    };
                    dragChartTimer.Tick += dragChartTimer_Tick;
                    dragChartTimer.Enabled = true;
                    iMouseDownX = e.X;
                    iMouseDownY = e.Y;
                    // The move cursor is built from the icon once and then reused from
                    // _moveCursor.
                    Cursor = _moveCursor ?? (_moveCursor = new Cursor(Penguin.Properties.Resources.icon_move_normal.GetHicon()));
                }
            }
            // Gives the chart keyboard focus if it does not have it.
            if(!((chart)sender).Focused)
            { 
                ((chart)sender).Focus();
            }
        }
        #endregion

        #region HRSFX002000_RefreshData

        /// <summary>
        /// データ更新完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX002000_RefreshData(object sender, EventArgs e)
        {
            // Posted to the UI thread because the event may be raised elsewhere. The finished
            // thread reference is dropped first, so that a fresh load can start.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                _dataThread = null;
                // A non-empty Tag on the date picker selects the date-based reload; otherwise the
                // normal reload runs.
                if (dtpdatesel.Tag != null && !string.IsNullOrEmpty(dtpdatesel.Tag.ToString()))
                {
                    RestartDateDataThread(false);
                }
                else
                {
                    ReStartDataThread(false);
                }
            }));
            
        }
        #endregion
        #endregion

        private void cbbchartzoom_MouseDown(object sender, MouseEventArgs e)
        {

            cbbchartzoom.SelectAll();

            // Bounds is in the parent's coordinates, so the cursor is converted to pnlScrollZoom
            // client coordinates before the test.
            var point = pnlScrollZoom.PointToClient(Cursor.Position);
            Rectangle _comboRect = cbbchartzoom.Bounds;
            // The rightmost 20 px, the arrow button, is left out. Clicks there keep the combo's
            // own behaviour, while clicks on the text part toggle the list.
            _comboRect.Size = new Size(_comboRect.Size.Width - 20, _comboRect.Height);
            if (_comboRect.Contains(point))
            {
                // isOpenChartZoonDropDown is kept in step by the DropDown and DropDownClosed
                // handlers below.
                if (isOpenChartZoonDropDown)
                {
                    cbbchartzoom.DroppedDown = false;
                }
                else
                {
                    cbbchartzoom.DroppedDown = true;
                }
            }
        }

        private void cbbchartzoom_DropDownClosed(object sender, EventArgs e)
        {
            isOpenChartZoonDropDown = false;
        }

        private void cbbchartzoom_DropDown(object sender, EventArgs e)
        {
            isOpenChartZoonDropDown = true;
        }
        #region Method
        private void HRSFX033002_EditCompleted()
        {
        }
        #endregion

        private void ShowTurningPointAlert(string currencyPair, string interval, int tradeType, double high, double low, DateTime endTimeCandle)
        {
            // Alerts are considered only for the pair, interval and chart type on screen, and only
            // while the data thread is idle. CurrentcyLut maps the combo text to the pair code.
            if (CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()] == currencyPair &&
                IntervalLut[_timeUnitSelectedKey] == interval &&
                tradeType == _basicChartIndex &&
                _dataThread !=null &&
                _dataThread.State == CommonValue.RefreshDataStateEnum.INACTIVE)
            {
                if (OtherChartSetting.IsTurningPointAlertDisplay)
                {
                    // Only chart types 0, 1, 5 and 6 can alert; the other types just record the
                    // new values below.
                    switch (_basicChartIndex)
                    {
                        case 0:
                        case 1:
                        case 5:
                        case 6:
                            {
                                if (Workspace.isActivated)
                                {
                                    // double.MinValue marks "no high" and double.MaxValue marks
                                    // "no low". After a start, the first real value only becomes
                                    // the stored value and gives no alert.
                                    if (m_newestTurningPointHigh != double.MinValue && high != double.MinValue)
                                    {
                                        if (m_newestTurningPointHigh != high)
                                        {
                                            // lastestCandleEndTime is shared by the high and low
                                            // checks. If the high alerts for a candle, a low
                                            // change on that same candle is suppressed.
                                            if ((!lastestCandleEndTime.HasValue) || lastestCandleEndTime != endTimeCandle)
                                            {
                                                // Alert method 0 shows a dialog with sound, limited
                                                // to 20 dialogs by NumberTurningAlert. Other methods
                                                // only play the sound and have no limit.
                                                if (AlertMethodSetting.Instance().AlertMethod == 0)
                                                {
                                                    if (NumberTurningAlert < 20)
                                                    {
                                                        // The dialog is posted, and the counter is raised at
                                                        // once, so the limit counts queued dialogs as well.
                                                        // Sound 1 is used for a high.
                                                        BeginInvoke((MethodInvoker)(() =>
                                                        {
                                                            xutil.ChartPlaySound(1);
                                                            xutil.ShowTurningPointAlertDialog(_rm32000, _culInfo, AppCode.Data.Workspace.Parent, _formatParser, currentCp.SymbolText, _timeUnitSelectedText, high, true);
                                                        }));
                                                        NumberTurningAlert++;
                                                    }
                                                }
                                                else
                                                {
                                                    xutil.ChartPlaySound(1);
                                                }
                                                lastestCandleEndTime = endTimeCandle;
                                            }
                                        }
                                    }

                                    if (m_newestTurningPointLow != double.MaxValue && low != double.MaxValue)
                                    {
                                        if (m_newestTurningPointLow != low)
                                        {
                                            if ((!lastestCandleEndTime.HasValue) || lastestCandleEndTime != endTimeCandle)
                                            {
                                                if (AlertMethodSetting.Instance().AlertMethod == 0)
                                                {
                                                    if (NumberTurningAlert < 20)
                                                    {
                                                        // Same as the high case, but with sound 2 and the
                                                        // low price, and false marks the dialog as a low.
                                                        BeginInvoke((MethodInvoker)(() =>
                                                        {
                                                            xutil.ChartPlaySound(2);
                                                            xutil.ShowTurningPointAlertDialog(_rm32000, _culInfo, AppCode.Data.Workspace.Parent, _formatParser, currentCp.SymbolText, _timeUnitSelectedText, low, false);
                                                        }));
                                                        NumberTurningAlert++;
                                                    }
                                                }
                                                else
                                                {
                                                    xutil.ChartPlaySound(2);
                                                }
                                                lastestCandleEndTime = endTimeCandle;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                // Stored whenever the filter above passes, whether or not an alert fired. The next
                // event compares against these values.
                m_newestTurningPointHigh = high;
                m_newestTurningPointLow = low;
            }
        }

        private void cHeikinAshinChartCalc_ShowTurningPointEvent(string currencyPair, string interval, int tradeType, double high, double low, System.DateTime endTimeCandle)
        {
            // The Heikin-Ashi and candle calculators both feed the same alert logic.
            ShowTurningPointAlert(currencyPair, interval, tradeType, high, low, endTimeCandle);
        }

        private void cCandleChartCalc_ShowTurningPointEvent(string currencyPair, string interval, int tradeType, double high, double low, System.DateTime endTimeCandle)
        {
            ShowTurningPointAlert(currencyPair, interval, tradeType, high, low, endTimeCandle);
        }

        /// <summary>
        /// The position list changed (PositionUpdateManager): the position marks are rebuilt from
        /// the current list and the chart is redrawn. Updates are ignored while a data load is
        /// running, so the marks are not drawn over a chart that is being rebuilt.
        /// </summary>
        private void UpdatePosition(object sender, EventArgs e)
        {
            if (_isClosed || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)(() =>
            {
                // Checked again inside the posted delegate, because the form may close or a load
                // may start before it runs.
                if (_isClosed || _dataThread == null || _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE) return;
                _positionObjectList = loadPositionList();
                HandleDataReturn();
            }));
        }

        private void PositionUpdateManager_PositionListChanged(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            // Both the change and the refresh events rebuild the position marks the same way.
            UpdatePosition(sender, e);
        }

        private void PositionUpdateManager_PositionListRefreshed(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            UpdatePosition(sender, e);
        }

        /// <summary>
        /// The order list changed (OrderUpdateProcessor): the order marks are rebuilt from the
        /// current order list and the chart is redrawn, under the same condition as positions.
        /// </summary>
        private void UpdateOrder(object sender, EventArgs e)
        {
            if (_isClosed || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)(() =>
            {
                if (_isClosed || _dataThread == null || _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE) return;
                // Takes an array snapshot of the order search results held by the RawOrderList
                // singleton.
                _orderListObjects = UpdateOrderList(RawOrderList.Instance().InitOrderSearchService.OrderSearchDtos.ToArray());
                HandleDataReturn();
            }));
        }

        private void OrderUpdateProcessor_OrderListChanged(object sender, OrderUpdateProcessor.OrderListChangedEventArgs e)
        {
            // Both the change and the reset events rebuild the order marks the same way.
            UpdateOrder(sender, e);
        }

        private void OrderUpdateProcessor_OrderListReset(object sender, OrderUpdateProcessor.OrderListResetEventArgs e)
        {
            UpdateOrder(sender, e);
        }

        public PriceAndQuotation GetPriceAndQuotation(string symbolCode)
        {
            // Falls back to an item with empty bid and ask when the code is empty, no price list
            // is loaded, or nothing matches. Otherwise a linear search returns the first exact
            // SymbolCode match.
            PriceAndQuotation result = new PriceAndQuotation();
            result.BidRate = string.Empty;
            result.AskRate = string.Empty;
            if (!string.IsNullOrEmpty(symbolCode))
            {
                if (Raw.Instance().InitPriceListAndSetting != null && Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos != null)
                {
                    foreach (Penguin.Data.PriceAndQuotation item in Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos)
                    {
                        if (item.SymbolCode.Equals(symbolCode))
                        {
                            return item;
                        }
                    }
                }
            }
            return result;
        }

        private void UpdateChart(object sender, Dictionary<string, string> symbolCodesNeedUpdate)
        {
            // Ticks are ignored while the data thread's key contains "$".
            if (_dataThread != null && _dataThread.m_strKey != null && _dataThread.m_strKey.Contains("$"))
                return;

            if (_isClosed)
                return;

            if (!string.IsNullOrEmpty(currentCp.SymbolCode))
            {
                // Redraws only if the current symbol is among the updated codes. _isTickCall is
                // true only for the length of that redraw.
                if (symbolCodesNeedUpdate.ContainsKey(currentCp.SymbolCode))
                {
                    _isTickCall = true;
                    HandleDataReturn();
                    _isTickCall = false;
                }
            }
        }

        public void RegEventCommentAlert(HRSFX032004 frm)
        {
            // A null form is ignored. Calling this twice for one form subscribes its handlers
            // twice.
            if (frm != null)
            {
                frm.showCommentOnChart += new ShowCommentUpdateHandle(HRSFX032004_showCommentOnChart);
                frm.showAlertOnChart += new ShowCommentUpdateHandle(HRSFX032004_showAlertOnChart);
            }
        }

        private void HRSFX032004_showAlertOnChart(string currency, String date)
        {
            // Turns on alert display, applies the setting, then selects the matching currency. If
            // no item matches, the selection stays unchanged.
            if (OtherChartSetting != null)
            {
                OtherChartSetting.IsAlertDisplay = true;
                otherChartSettingUpdate();

                for (int i = 0; i < cbbcurrentpair.Items.Count; i++)
                {
                    if (cbbcurrentpair.Items[i].ToString().Equals(currency))
                    {
                        cbbcurrentpair.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        private void HRSFX032004_showCommentOnChart(string currency, String date)
        {
            if (OtherChartSetting != null)
            {
                // Detached so that cbbtrade_SelectedIndexChanged does not run while the settings
                // and selections below change. It is reattached at the end.
                cbbtrade.SelectedIndexChanged -= this.cbbtrade_SelectedIndexChanged;
                OtherChartSetting.IsCommentDisplay = true;
                otherChartSettingUpdate();


                int index = 0;
                for (index = 0; index < cbbcurrentpair.Items.Count; index++)
                {
                    if (cbbcurrentpair.Items[index].ToString().Equals(currency))
                    {
                        cbbcurrentpair.SelectedIndex = index;
                        break;
                    }
                }

                // index equals Count only when the loop found no match. The currency is then added
                // to the top of the list, with a lookup entry that has " 100%" removed. Add throws
                // if the key already exists.
                if (index == cbbcurrentpair.Items.Count)
                {
                    CurrentcyLut.Add(currency, currency.Replace(" 100%", ""));
                    cbbcurrentpair.Items.Insert(0, currency);
                    cbbcurrentpair.SelectedIndex = 0;
                }

                // dictionaryIntervalType turns interval key 10 into its combo index.
                cbbtimeunit.SelectedIndex = dictionaryIntervalType[10];

                DateTime toDate = DateTime.Now;
                // The date must be in yyyy/MM/dd form, or parsing fails.
                System.DateTime tooltipDateTime = DateTexts.ParseExact(date, "yyyy/MM/dd");
                // The reload date is three months before the given date. From May 31 the month
                // becomes 2, and the day is clamped to 28, or 29 in a leap year.
                if (tooltipDateTime.Month > 3)
                {
                    int month = tooltipDateTime.Month - 3;
                    toDate = new DateTime(tooltipDateTime.Year, month, Math.Min(tooltipDateTime.Day, DateTime.DaysInMonth(tooltipDateTime.Year, month)));
                }
                else
                {
                    // Months 1 to 3 go to months 10 to 12 of the previous year. Those months are
                    // long enough for any day from January to March, so no clamping is needed
                    // here.
                    toDate = new DateTime(tooltipDateTime.Year - 1, 12 - (3 - tooltipDateTime.Month), tooltipDateTime.Day);
                }

                // The picker is set first so that RestartDateDataThread(true) loads data for this
                // date.
                dtpdatesel.SelectedDayValue = toDate;

                RestartDateDataThread(true);

                cbbtrade.SelectedIndexChanged += this.cbbtrade_SelectedIndexChanged;
            }
        }
    }
}
