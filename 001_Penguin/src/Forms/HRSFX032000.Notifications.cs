/*
 * Reacts to notifications for a chart form: a handler dispatches on a negative code carried in
 * MouseEventArgs.Clicks, with the sender carrying any payload, and updates comments, alerts, trend
 * lines, axis limits or tool buttons before redrawing the chart through DoDrawStdChart and
 * DoRefresh. A second handler takes a list of chart settings, copies it into _chartSetting,
 * optionally recomputes font-driven margins and axis heights, rebuilds the per-pane visibility
 * flags for the standard and technical charts, and then lays out and draws the panes. Pane heights
 * are saved with SaveHeightArr before the visibility flags are rebuilt, and CalcTotalHeight sums
 * them later. LoadDefaultTemplate resolves a template id, falling back to the default one, and
 * applies that template.
 */
#region

using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.ChartSetting;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Dialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Penguin.Forms
{
    /// <summary>
    ///     Form for viewing CHART Rates (Standard).
    /// </summary>
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        ///     Handles the notifications sent to the chart form.
        /// </summary>
        private void HRSFX032000_NotifyHandler(object sender, EventArgs eventArgs)
        {
            // With no loaded chart data every notification is ignored, including the ones that
            // only toggle buttons or tool state, such as the magnet toggle.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
            {
                return;
            }
            // Any exception in the dispatch below is discarded, for example a payload of the wrong
            // type failing a cast. The steps after the failing line in that branch are skipped, so
            // a redraw may not happen.
            try
            {
                // Clicks does not hold a click count here; it holds a negative notification code.
                // Delta holds a sub-code for -10 and -16. An eventArgs that is not a
                // MouseEventArgs throws here and ends the handler through the catch.
                var e = (MouseEventArgs)eventArgs;
                switch (e.Clicks)
                {
                    // -1: a comment was added or changed. Comment display is switched on, and
                    // saved through otherChartSettingUpdate, only when the active form is an
                    // HRSFX032007 opened by this chart. Comments are reloaded and redrawn in every
                    // case.
                    case -1:
                        {
                            switch (OtherChartSetting)
                            {
                                // The empty property pattern matches any non-null
                                // OtherChartSetting, so a null setting skips the display-flag step
                                // but still reloads comments.
                                case { }:
                                    {
                                        var f = ActiveForm;
                                        switch (f)
                                        {
                                            case HRSFX032007 _ when ((HRSFX032007)f).CallerForm == this:
                                                OtherChartSetting.IsCommentDisplay = true;
                                                otherChartSettingUpdate();
                                                break;
                                        }

                                        break;
                                    }
                            }
                            _commentObjectList = loadComment();
                            DoDrawStdChart();
                            DoRefresh();
                        }
                        break;
                    // -2: a new alert was created. The alert display flag is set only when the
                    // active form is an HRSFX032006 opened by this chart.
                    case -2:
                        {
                            switch (OtherChartSetting)
                            {
                                case { }:
                                    {
                                        var f = ActiveForm;
                                        switch (f)
                                        {
                                            case HRSFX032006 _ when ((HRSFX032006)f).CallerForm == this:
                                                OtherChartSetting.IsAlertDisplay = true;
                                                break;
                                        }

                                        break;
                                    }
                            }

                            // A null sender casts to null and is caught by the check below. A
                            // sender of another type throws. An alert is appended only when its
                            // RateType matches this chart's symbol, and the list is not searched
                            // for an entry with the same IDAlert first, so the same setting sent
                            // twice gives two entries.
                            AlertSetting setting = (AlertSetting)sender;
                            if (setting != null && setting.RateType == currentCp.SymbolText)
                            {
                                cAlertObj Alertobj = new cAlertObj();
                                Alertobj.Setting = setting;
                                Alertobj.m_frm = this;
                                _alertObjectList.Add(Alertobj);
                                DoDrawStdChart();
                                DoRefresh();
                            }

                            break;
                        }
                    // -3: comments are reloaded and redrawn without touching the comment display
                    // flag, unlike -1.
                    case -3:
                        {
                            _commentObjectList = loadComment();
                            DoDrawStdChart();
                            DoRefresh();
                        }
                        break;
                    // -4: alerts were deleted. For each deleted setting of this chart's symbol,
                    // the first cAlertObj with the same IDAlert is removed. The break right after
                    // Remove leaves the inner foreach before its enumerator moves on over the
                    // changed list.
                    case -4:
                        {
                            List<AlertSetting> lsAlertSetting = (List<AlertSetting>)sender;
                            bool isExist = false;
                            foreach (AlertSetting f in lsAlertSetting)
                            {
                                if (f.RateType == currentCp.SymbolText)
                                {
                                    foreach (cAlertObj Alert in _alertObjectList)
                                    {
                                        if (f.IDAlert == Alert.Setting.IDAlert)
                                        {
                                            _alertObjectList.Remove(Alert);
                                            isExist = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Redraws only if at least one alert was removed. For example, three
                            // settings with two for this symbol but only one matching an entry
                            // remove one entry and redraw once.
                            switch (isExist)
                            {
                                case true:
                                    DoDrawStdChart();
                                    DoRefresh();
                                    break;
                            }

                            break;
                        }
                    // -5: alerts were edited. The exact runtime type of the sender picks the form
                    // of the payload, so a subclass matches neither branch. A null sender throws
                    // on GetType and is swallowed.
                    case -5:
                        //update alert
                        if (sender.GetType() == typeof(AlertSetting))
                        {
                            AlertSetting update = (AlertSetting)sender;
                            if (update != null && update.RateType == currentCp.SymbolText)
                            {
                                // Every entry with the matching IDAlert takes the new setting and
                                // loses its m_Sel value. The list itself is not changed here, so
                                // no break is needed. A redraw follows whenever the symbol
                                // matches, even if no id matched.
                                foreach (cAlertObj Alert in _alertObjectList)
                                {
                                    if (Alert.Setting.IDAlert == update.IDAlert)
                                    {
                                        Alert.Setting = update;
                                        Alert.m_Sel = null;
                                    }
                                }

                                DoDrawStdChart();
                                DoRefresh();
                            }
                        }
                        //list alert was updated
                        else if (sender.GetType() == typeof(List<AlertSetting>))
                        {
                            // In the list form, a matching entry is updated and then removed from
                            // _alertObjectList, so after this branch it is no longer drawn. The
                            // break again keeps the enumerator from running over the changed list.
                            List<AlertSetting> lsAlertSetting = (List<AlertSetting>)sender;
                            bool isExist = false;
                            foreach (AlertSetting f in lsAlertSetting)
                            {
                                if (f.RateType == currentCp.SymbolText)
                                {
                                    foreach (cAlertObj Alert in _alertObjectList)
                                    {
                                        if (Alert.Setting.IDAlert == f.IDAlert)
                                        {
                                            Alert.Setting = f;
                                            Alert.m_Sel = null;
                                            _alertObjectList.Remove(Alert);
                                            isExist = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            switch (isExist)
                            {
                                case true:
                                    DoDrawStdChart();
                                    DoRefresh();
                                    break;
                            }
                        }
                        break;
                    // -6: enable states were synced. A matching entry copies only Enable from the
                    // incoming setting. When no entry matches, a new cAlertObj is appended.
                    case -6:
                        {
                            List<AlertSetting> lsAlertSetting = (List<AlertSetting>)sender;
                            bool isExist = false;
                            foreach (AlertSetting f in lsAlertSetting)
                            {
                                if (f.RateType == currentCp.SymbolText)
                                {
                                    // i counts the entries passed before a match. A match breaks
                                    // early, so i stays below Count. No match leaves i equal to
                                    // Count. For example, with 4 entries and no match, i is 4, so
                                    // an entry is added. With a match at position 2, i is 2 and
                                    // nothing is added. With an empty list, i is 0 and equals 0,
                                    // so the setting is added.
                                    int i = 0;
                                    foreach (cAlertObj Alert in _alertObjectList)
                                    {
                                        if (Alert.Setting.IDAlert == f.IDAlert)
                                        {
                                            Alert.Setting.Enable = f.Enable;
                                            isExist = true;
                                            break;
                                        }

                                        i++;
                                    }

                                    if (i == _alertObjectList.Count)
                                    {
                                        cAlertObj x = new cAlertObj();
                                        x.Setting = f;
                                        x.m_frm = this;
                                        _alertObjectList.Add(x);
                                        isExist = true;
                                    }
                                }
                            }

                            switch (isExist)
                            {
                                case true:
                                    DoDrawStdChart();
                                    DoRefresh();
                                    break;
                            }
                        }
                        break;
                    // remove alert
                    case -12:
                        {
                            List<AlertSetting> lsAlertSetting = (List<AlertSetting>)sender;
                            bool isExist = false;
                            foreach (AlertSetting f in lsAlertSetting)
                            {
                                if (f.RateType == currentCp.SymbolText)
                                {
                                    foreach (cAlertObj Alert in _alertObjectList)
                                    {
                                        if (Alert.Setting.IDAlert == f.IDAlert)
                                        {
                                            Alert.Setting = f;
                                            Alert.m_Sel = null;
                                            _alertObjectList.Remove(Alert);
                                            isExist = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            switch (isExist)
                            {
                                case true:
                                    DoDrawStdChart();
                                    DoRefresh();
                                    break;
                            }

                            break;
                        }
                    // -7: price axis limits changed. The tracker price axis is reset only when
                    // IsSetMinMax differs from its backup. Alignment is then recomputed from both
                    // limit flags before drawing. The tuple being switched on is matched only
                    // through the when guard.
                    case -7:
                        {
                            switch (isSetMinMaxBackup, IsSetMinMax)
                            {
                                case var _ when isSetMinMaxBackup != IsSetMinMax:
                                    ResetTrackerPriceAxis();
                                    break;
                            }
                            DoGetAlign(IsSetMinMax, IsSetPipMinMax);
                            DoDrawStdChart();
                            DoRefresh();
                        }
                        break;
                    // -8: the trend lines are rebuilt from the shared TrenLineCollection through
                    // copyTrendline. Horizontal, vertical and the three Fibonacci kinds are then
                    // given the detail setting at slot 30 of _chartSetting; other kinds keep the
                    // setting they already had.
                    case -8:
                        {
                            _trendLineList = TrenLineCollection.copyTrendline(TrenLineCollection.Instance(), _trendLineList);
                            for (int iIndex = 0; iIndex < _trendLineList.Count; iIndex++)
                            {
                                switch (_trendLineList[iIndex])
                                {
                                    case HorizontalLine _:
                                        ((HorizontalLine)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                        break;
                                    case VerticalLine _:
                                        ((VerticalLine)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                        break;
                                    case FiboReTrace _:
                                        ((FiboReTrace)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                        break;
                                    case FiboFan _:
                                        ((FiboFan)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                        break;
                                    case FiboExpansion _:
                                        ((FiboExpansion)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                        break;
                                }
                            }

                            // Restores the selection highlight after the rebuild. Tool index 11
                            // takes the line chosen in frmEditorLine, or else the one chosen in
                            // the visible HRSFX033000 instance. GetIndexInCollection returns -1
                            // when that line is not in this chart's list.
                            switch (TrendlineIndex)
                            {
                                case 11:
                                    if (frmEditorLine.SelectedTrendLine != null)
                                    {
                                        var iIndex = TrenLineCollection.GetIndexInCollection(_trendLineList, frmEditorLine.SelectedTrendLine);
                                        if (iIndex > -1)
                                        {
                                            _trendLineList[iIndex].IsSelecting = true;
                                        }
                                    }
                                    else if (HRSFX033000.Instance().Visible && HRSFX033000.Instance().SelectedTrendLine != null)
                                    {
                                        int iIndex = TrenLineCollection.GetIndexInCollection(_trendLineList, HRSFX033000.Instance().SelectedTrendLine);
                                        if (iIndex > -1)
                                        {
                                            _trendLineList[iIndex].IsSelecting = true;
                                        }
                                    }

                                    break;
                                default:
                                    if (_trendLineList != null && _trendLineList.Count > 0)
                                    {
                                        try
                                        {
                                            // Other tools reselect the line at selectingIndex,
                                            // except when the tool index is negative or from 2 to
                                            // 7, or when no line is selected. An index past the
                                            // end of the list throws and is swallowed here, so the
                                            // redraw below still runs.
                                            if (TrendlineIndex > -1 && TrendlineIndex != 2 && TrendlineIndex != 3 && TrendlineIndex != 4 && TrendlineIndex != 5 && TrendlineIndex != 7 && TrendlineIndex != 6 && selectingIndex >= 0)
                                            {
                                                _trendLineList[selectingIndex].IsSelecting = true;
                                            }
                                        }
                                        catch
                                        {
                                            // ignored
                                        }
                                    }

                                    break;
                            }
                            DoDrawStdChart();
                            DoRefresh();
                        }
                        break;
                    // -9: clear the selection. A line still being drawn is discarded only when the
                    // trend line tool is not active.
                    case -9:
                        {
                            bool isRefresh = false;
                            if (_currentTrendLine != null && !IsActiveTrendLineTool)
                            {
                                _trendLineList.Remove(_currentTrendLine);
                                _currentTrendLine = null;
                                isRefresh = true;
                            }

                            selectingIndex = -1;
                            // The break stops after the first selected or selecting line, so only
                            // that one is cleared. A hand cursor goes back to an arrow at the same
                            // time. A redraw happens if anything was discarded or cleared.
                            foreach (ObjectBase objectBase in _trendLineList)
                            {
                                if (objectBase.IsSelecting || objectBase.Selected)
                                {
                                    objectBase.Selected = objectBase.IsSelecting = false;
                                    isRefresh = true;
                                    if (Cursor == Cursors.Hand)
                                    {
                                        Cursor = Cursors.Arrow;
                                    }
                                    break;
                                }
                            }

                            switch (isRefresh)
                            {
                                case true:
                                    DoDrawStdChart();
                                    DoRefresh();
                                    break;
                            }

                            break;
                        }
                    // -10: the trend line tool or collection changed; Delta carries the sub-code.
                    case -10:
                        {
                            int TrendlineType = e.Delta;
                            switch (TrendlineType)
                            {
                                // 10: delete all lines for a pair. _trendLineList is pointed at
                                // the object returned by Instance(), not a copy, so the removals
                                // below act on that shared collection.
                                case 10:
                                    _trendLineList = TrenLineCollection.Instance();
                                    string pair = "";
                                    // A null sender leaves pair empty, so nothing is deleted.
                                    // Otherwise the sender must be an HRSFX032000. If its
                                    // CurrencyPairForDeleteAll differs from this chart's symbol,
                                    // the method returns before the redraw and before the
                                    // in-progress line check at the end of this case.
                                    if (sender != null)
                                    {
                                        pair = ((HRSFX032000)sender).CurrencyPairForDeleteAll;
                                        if (pair != currentCp.SymbolText)
                                        {
                                            return;
                                        }
                                    }

                                    if (pair != string.Empty)
                                    {
                                        // Runs from the last index down so that removing item i
                                        // leaves the indexes still to be visited unchanged. Each
                                        // line's CurrencyPair is compared with the pair after
                                        // every '|' is removed from it.
                                        for (int i = _trendLineList.Count - 1; i >= 0; i--)
                                        {
                                            if (_trendLineList[i].CurrencyPair.Equals(pair.Replace("|", "")))
                                            {
                                                _trendLineList.Remove(_trendLineList[i]);
                                            }
                                        }
                                    }

                                    break;
                                // 11: the lines are rebuilt and given the slot 30 detail setting
                                // as in -8, and then the selection is restored.
                                case 11:
                                    _trendLineList = TrenLineCollection.copyTrendline(TrenLineCollection.Instance(), _trendLineList);
                                    for (int iIndex = 0; iIndex < _trendLineList.Count; iIndex++)
                                    {
                                        switch (_trendLineList[iIndex])
                                        {
                                            case HorizontalLine _:
                                                ((HorizontalLine)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                                break;
                                            case VerticalLine _:
                                                ((VerticalLine)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                                break;
                                            case FiboReTrace _:
                                                ((FiboReTrace)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                                break;
                                            case FiboFan _:
                                                ((FiboFan)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                                break;
                                            case FiboExpansion _:
                                                ((FiboExpansion)_trendLineList[iIndex]).Setting = (cChartDetailSetting)_chartSetting[30];
                                                break;
                                        }
                                    }

                                    try
                                    {
                                        // With the tool active, the line selected in this form's
                                        // editor is highlighted when HRSFX033000 is hidden, and
                                        // the shared form's selection is used when it is visible.
                                        // The matching editor then restyles itself from that line.
                                        // With the tool inactive, editors that are closed drop
                                        // their selected line. Errors in any of this are
                                        // swallowed.
                                        if (IsActiveTrendLineTool)
                                        {
                                            if (!HRSFX033000.Instance().Visible && frmEditorLine.SelectedTrendLine != null)
                                            {
                                                int iIndex = TrenLineCollection.GetIndexInCollection(_trendLineList, frmEditorLine.SelectedTrendLine);
                                                if (iIndex > -1)
                                                {
                                                    _trendLineList[iIndex].IsSelecting = true;
                                                }

                                                if (frmEditorLine != null)
                                                {
                                                    frmEditorLine.UpdateStyleBySelectedTrendLine();
                                                }
                                            }
                                            else if (HRSFX033000.Instance().Visible && HRSFX033000.Instance().SelectedTrendLine != null)
                                            {
                                                int index = TrenLineCollection.GetIndexInCollection(_trendLineList, HRSFX033000.Instance().SelectedTrendLine);
                                                if (index > -1)
                                                {
                                                    _trendLineList[index].IsSelecting = true;
                                                }

                                                if (HRSFX033000.Instance().FrmEditorLine != null)
                                                {
                                                    HRSFX033000.Instance().FrmEditorLine.UpdateStyleBySelectedTrendLine();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (frmEditorLine.IsClosed)
                                            {
                                                frmEditorLine.SelectedTrendLine = null;
                                            }

                                            if (HRSFX033000.Instance().FrmEditorLine != null && HRSFX033000.Instance().FrmEditorLine.IsClosed)
                                            {
                                                HRSFX033000.Instance().FrmEditorLine.SelectedTrendLine = null;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // ignored
                                    }

                                    break;
                                // Any other sub-code drops the selected line of each closed editor
                                // and clears Selected and IsSelecting on every line, along with
                                // selectingIndex.
                                default:
                                    if (frmEditorLine.IsClosed)
                                    {
                                        frmEditorLine.SelectedTrendLine = null;
                                    }

                                    if (HRSFX033000.Instance().FrmEditorLine != null && HRSFX033000.Instance().FrmEditorLine.IsClosed)
                                    {
                                        HRSFX033000.Instance().FrmEditorLine.SelectedTrendLine = null;
                                    }

                                    selectingIndex = -1;
                                    foreach (ObjectBase objectBase in _trendLineList)
                                    {
                                        objectBase.Selected = objectBase.IsSelecting = false;
                                    }

                                    break;
                            }

                            // For every sub-code, a line still being drawn is discarded when its
                            // type differs from the newly chosen tool and it is neither being
                            // moved nor having a point moved.
                            if (_currentTrendLine != null && TrendlineType != _currentTrendLine.TrendLineType && !_currentTrendLine.IsMoving && !_currentTrendLine.IsMovePoint)
                            {
                                _trendLineList.Remove(_currentTrendLine);
                                _currentTrendLine = null;
                            }

                            DoDrawStdChart();
                            DoRefresh();
                        }
                        break;
                    // -11: redraw only while Workspace.isActivated is true.
                    case -11:
                        if (Workspace.isActivated)
                        {
                            DoDrawStdChart();
                            DoRefresh();
                        }

                        break;
                    // -14: if the internal trend line tool is open, ShowHideInternalTrendTool is
                    // called first. The trend button is marked as clicked in either case.
                    case -14:
                        switch (isTrendLineToolOpen)
                        {
                            case true:
                                ShowHideInternalTrendTool();
                                break;
                        }
                        btnacttrend.IsClicked = true;
                        break;
                    // -13: toggles magnet mode and swaps the button image to match the new state.
                    case -13:
                        isMagnet = !isMagnet;
                        btnMagnet.BackgroundImage = isMagnet ? ThemeManager.GetInstance().MagnetOnImage : ThemeManager.GetInstance().MagnetOffImage;
                        break;
                    // -15: the trend line tool was closed. When isCloseTrendLineToolByClick is
                    // false the trend button is released; when it is true the flag is reset
                    // instead, and the button keeps its state.
                    case -15:
                        isTrendLineToolOpen = false;
                        switch (isCloseTrendLineToolByClick)
                        {
                            case false:
                                btnacttrend.IsClicked = false;
                                break;
                            default:
                                isCloseTrendLineToolByClick = false;
                                break;
                        }

                        // Tool 11 is replaced by the previous tool, and a negative previous index
                        // falls back to Move. The button images are updated only on this path.
                        // After that, every line loses its selecting highlight and the chart is
                        // redrawn.
                        switch (trendLineIndex)
                        {
                            case 11:
                                trendLineIndex = oldTrendLineIndex;
                                switch (trendLineIndex)
                                {
                                    case < 0:
                                        trendLineIndex = (int)TrendLineToolType.Move;
                                        break;
                                }
                                ChangeStatusOfTrendlineButtons();
                                break;
                        }

                        for (int i = 0; i < _trendLineList.Count; i++)
                        {
                            _trendLineList[i].IsSelecting = false;
                        }

                        DoDrawStdChart();
                        DoRefresh();
                        break;
                    // -16: Delta 10 runs the same handler as a click on the delete-all button.
                    case -16:
                        switch (e.Delta)
                        {
                            case 10:
                                TrendLineTools_Click(btnDeleteAll, new EventArgs());
                                break;
                        }
                        break;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        ///     Change status of trendline buttons.
        /// </summary>
        private void ChangeStatusOfTrendlineButtons()
        {
            // trendLineIndex is one higher than the button's position. For example, index 3 gives
            // buttons[2] the trendlineOff image and all others the trendlineOn image. An index of
            // 0, or one above the button count, leaves every button with the On image.
            // trendlineOff and trendlineOn must be at least as long as buttons.
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].BackgroundImage = i == trendLineIndex - 1 ? trendlineOff[i] : trendlineOn[i];
            }
        }

        /// <summary>
        ///     Executes the notify handler last operation.
        /// </summary>
        private void m_eventHandle_NotifyHandlerLast(object sender, EventArgs eventArgs)
        {
            // The pane count is taken before the new settings are applied, so it can be compared
            // with the count after the rebuild below. Heights are saved even when there is no
            // data, because SaveHeightArr runs before the data guard.
            int numOfTechChartWasShowed = GetNumberOfTechChartShowed();
            SaveHeightArr();
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
            {
                return;
            }
            // sender must be an ArrayList. It is cloned shallowly, so the loop reads a stable copy
            // while the settings objects themselves are shared.
            var cloneList = (ArrayList)((ArrayList)sender).Clone();
            // Copies no more than the shorter of the two lengths. For example, 120 incoming
            // entries and 111 slots copy 111.
            int totalInfoSharePacketect = Math.Min(cloneList.Count, _chartSetting.Length);
            for (var index = 0; index < totalInfoSharePacketect; index++)
            {
                switch (cloneList[index])
                {
                    // A display-settings entry always goes into slot 110, whatever its position in
                    // the list. Other entries keep their index, except index 108. Null entries and
                    // entries that are not cChartSetting leave the existing slot unchanged.
                    case cChartstdDisplaySetting _:
                        cChartSetting setting110 = cloneList[index] as cChartSetting;
                        switch (setting110)
                        {
                            case { }:
                                _chartSetting[110] = setting110;
                                break;
                        }
                        break;
                    default:
                        if (index != 108)
                        {
                            cChartSetting setting = cloneList[index] as cChartSetting;
                            switch (setting)
                            {
                                case { }:
                                    _chartSetting[index] = setting;
                                    break;
                            }
                        }
                        break;
                }
            }

            switch (cloneList.Count, cloneList)
            {
                // Index 108 of the list carries the hide-all-technical-charts flag and must be a
                // boxed bool. There is no catch in this method, so any other type throws out of
                // the handler. Lists of 108 entries or fewer keep the current flag.
                case var _ when cloneList.Count > 108:
                    _isHideAllTechChart = (bool)cloneList[108];
                    break;
            }

            switch (_isHideAllTechChart, numOfTechChartWasShowed)
            {
                // When technical charts are not hidden and at least one pane was shown before the
                // update, the second panel of the first container is expanded and the splitter
                // ratios are recalculated.
                case (false, > 0):
                    mPanelTechChartArray[0].Panel2Collapsed = false;
                    CalcRatioSpliterArray();
                    break;
            }

            // A value of 2 in Clicks means text sizes changed, so margins and area heights are
            // measured again. Other values skip straight to rebuilding visibility.
            switch (((MouseEventArgs)eventArgs).Clicks, 2)
            {
                case var _ when ((MouseEventArgs)eventArgs).Clicks.Equals(2):
                    cChartDetailSetting setting = (cChartDetailSetting)_chartSetting[30];
                    float upperRightFloatSize = setting.PriceAxisTextSize,
                          bottomLeftTextSize = setting.BottomLeft4ValueTextSize;
                    // A sample value formatted with the chart's format string gives a string to
                    // measure text height against.
                    const double maxValue = 9;
                    string axisValue = string.Format(_formatParser, maxValue);
                    // Setting sizes are multiplied by 1.33333333, the ratio of 96 pixels to 72
                    // points, to get pixel font sizes.
                    Font fontPriceAxisValue = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, upperRightFloatSize * 1.33333333f, GraphicsUnit.Pixel);
                    // The current-price label uses one size below the bottom-left setting, bold
                    // only when that setting is 17.
                    var fontCurrentValue = bottomLeftTextSize == 17
                        ? new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (bottomLeftTextSize - 1) * 1.33333333f, FontStyle.Bold,
                            GraphicsUnit.Pixel)
                        : new Font(ThemeManager.GetInstance().ChartFont.FontFamily, (bottomLeftTextSize - 1) * 1.33333333f, GraphicsUnit.Pixel);
                    lblCurrentPrice.Font = fontCurrentValue;
                    SizeF size = chartStd.drawingGraphics.MeasureString(axisValue, fontPriceAxisValue);
                    // The right margin comes from the price axis size truncated to an int. Sizes
                    // 10 to 12 give 63, 14 gives 67, 17 gives 82 and 22 gives 106. For example,
                    // 14.5 truncates to 14 and gives 67. Any other size leaves _marginRight
                    // unchanged.
                    switch ((int)upperRightFloatSize)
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

                    setting = (cChartDetailSetting)_chartSetting[30];
                    float timeAxisFloatSize = setting.TimeAxisTextSize;
                    fontPriceAxisValue = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, timeAxisFloatSize * 1.33333333f, GraphicsUnit.Pixel);
                    size = chartStd.drawingGraphics.MeasureString(axisValue, fontPriceAxisValue);
                    // Time axis height is the measured text height minus 6, never below
                    // OneLineHeight15.
                    TimeAxisHeightArea = (int)size.Height - 6;
                    if (TimeAxisHeightArea < OneLineHeight15)
                    {
                        TimeAxisHeightArea = OneLineHeight15;
                    }

                    setting = (cChartDetailSetting)_chartSetting[30];
                    float upperLeftTextSize = setting.TopLeft4ValueTextSize;
                    fontPriceAxisValue = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, upperLeftTextSize * 1.33333333f, GraphicsUnit.Pixel);
                    size = chartStd.drawingGraphics.MeasureString(axisValue, fontPriceAxisValue);
                    // The top price area is resized only while the top rate display is on. The top
                    // margin of the technical area below is always recomputed.
                    if (OtherChartSetting.IsTopRateDisplay)
                    {
                        SetHeightTop4PriceAreaByValue(size);
                    }

                    setting = (cChartDetailSetting)_chartSetting[30];
                    float topTextSize = setting.DisplayTechnicalTextSize;
                    fontPriceAxisValue = new Font(ThemeManager.GetInstance().ChartFont.FontFamily, topTextSize * 1.33333333f, GraphicsUnit.Pixel);
                    size = chartStd.drawingGraphics.MeasureString(axisValue, fontPriceAxisValue);
                    SetHeightMarginTopTechAreaByValue(size);
                    break;
            }

            // get the name of chart selected
            int indOrderStd;
            // -1 stands for "no pane of this group seen yet". Each value is overwritten by the
            // last visible setting found for its group.
            int indOrderTech1 = -1;
            int indOrderTech2 = -1;
            int indOrderTech3 = -1;
            int indOrderTech4 = -1;
            int indOrderTech5 = -1;
            int indOrderTech6 = -1;
            int indOrderTech7 = -1;
            int indOrderTech8 = -1;
            // Every standard and technical flag starts false, so only settings still visible after
            // the loop below are shown.
            _showStd = new bool[CommonValue.TOTAL_STANDARD_CHART_NUMBER];
            for (var index = 0; index < _showStd.Length; index++)
            {
                _showStd[index] = false;
            }

            ResetShowTechArray();
            _showTech1 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech2 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech3 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech4 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech5 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech6 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech7 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            _showTech8 = new bool[CommonValue.TOTAL_TECHNICAL_CHART_NUMBER];
            for (var index = 0; index < CommonValue.TOTAL_TECHNICAL_CHART_NUMBER; index++)
            {
                _showTech1[index] = false;
                _showTech2[index] = false;
                _showTech3[index] = false;
                _showTech4[index] = false;
                _showTech5[index] = false;
                _showTech6[index] = false;
                _showTech7[index] = false;
                _showTech8[index] = false;
            }

            // GUI ids choose a group. Ids 9 to 19 and 32 go to technical pane 1; 20 to 30 and 33
            // to pane 2; then 35 to 46, 47 to 58, 59 to 70, 71 to 82, 83 to 94 and 95 to 106 go to
            // panes 3 to 8. Any other id from 3 to 110, such as 31 or 34, is a standard chart. Ids
            // outside 3 to 110 are ignored.
            for (var index = 0; index < _chartSetting.Length; index++)
            {
                switch (_chartSetting[index])
                {
                    // Null slots and settings whose m_bVisible is false are skipped.
                    case { } when _chartSetting[index] != null:
                        {
                            cChartSetting setting = _chartSetting[index];
                            switch (setting)
                            {
                                case { m_bVisible: true }:
                                    switch (setting.m_iGUIID)
                                    {
                                        // ListChartOrder is indexed by id minus 1 to get the slot
                                        // within the group. For example, id 12 sets _showTech1 at
                                        // ListChartOrder[11] and marks pane 1 as shown. Cases are
                                        // tried in order, so the broad 3 to 110 case must stay
                                        // last.
                                        case >= 9 and <= 18:
                                        case 19:
                                        case 32:
                                            indOrderTech1 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech1[indOrderTech1] = true;
                                            mShowTechArray[0] = true;
                                            mShowTechArray[0] = true;
                                            break;
                                        case >= 20 and <= 29:
                                        case 30:
                                        case 33:
                                            indOrderTech2 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech2[indOrderTech2] = true;
                                            mShowTechArray[1] = true;
                                            mShowTechArray[1] = true;
                                            break;
                                        case >= 35 and <= 46:
                                            indOrderTech3 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech3[indOrderTech3] = true;
                                            mShowTechArray[2] = true;
                                            mShowTechArray[2] = true;
                                            break;
                                        case >= 47 and <= 58:
                                            indOrderTech4 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech4[indOrderTech4] = true;
                                            mShowTechArray[3] = true;
                                            mShowTechArray[3] = true;
                                            break;
                                        case >= 59 and <= 70:
                                            indOrderTech5 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech5[indOrderTech5] = true;
                                            mShowTechArray[4] = true;
                                            mShowTechArray[4] = true;
                                            break;
                                        case >= 71 and <= 82:
                                            indOrderTech6 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech6[indOrderTech6] = true;
                                            mShowTechArray[5] = true;
                                            mShowTechArray[5] = true;
                                            break;
                                        case >= 83 and <= 94:
                                            indOrderTech7 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech7[indOrderTech7] = true;
                                            mShowTechArray[6] = true;
                                            mShowTechArray[6] = true;
                                            break;
                                        case >= 95 and <= 106:
                                            indOrderTech8 = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showTech8[indOrderTech8] = true;
                                            mShowTechArray[7] = true;
                                            mShowTechArray[7] = true;
                                            break;
                                        case >= 3 and <= 110:
                                            indOrderStd = CommonValue.ListChartOrder[setting.m_iGUIID - 1];
                                            _showStd[indOrderStd] = true;
                                            break;
                                    }

                                    break;
                            }

                            break;
                        }
                }
            }

            // isNotifyHandlerCalled is true only when the number of shown technical panes changed
            // during this update. The panes are then laid out and the whole chart is drawn.
            _isFormResizing = true;
            switch (numOfTechChartWasShowed, GetNumberOfTechChartShowed())
            {
                case var (a, b) when a == b:
                    isNotifyHandlerCalled = false;
                    break;
                default:
                    isNotifyHandlerCalled = true;
                    break;
            }

            showStdTechChart();
            DoDraw();
        }

        /// <summary>
        ///     Resets the show technical array.
        /// </summary>
        private void ResetShowTechArray()
        {
            // Clears the shown flag of every technical pane; the settings loop sets them again.
            for (var index = 0; index < mShowTechArray.Length; index++)
            {
                mShowTechArray[index] = false;
            }
        }

        /// <summary>
        ///     Saves the height arr.
        /// </summary>
        private void SaveHeightArr()
        {
            // heightPerTech is a default height: 20 percent of the first container's height minus
            // one splitter. For example, a height of 500 and a splitter of 4 give 100 - 4 = 96.
            int heightPerTech = (20 * mPanelTechChartArray[0].Height / 100) - mPanelTechChartArray[0].SplitterWidth;
            int iTech;
            bool isOverLap = false;
            // Handles panes 1 to 7 by reading the first panel of the next container. Once a shown
            // pane's container has a height of zero or less while charts are not hidden, isOverLap
            // stays true, and that pane and every later shown pane get 0. Panes that are not shown
            // get the default height.
            for (iTech = 0; iTech < 7; iTech++)
            {
                if (mShowTechArray[iTech])
                {
                    if (mPanelTechChartArray[iTech + 1].Height <= 0 && !_isHideAllTechChart)
                    {
                        isOverLap = true;
                    }

                    _chartAreaHeightArray[iTech] = isOverLap ? 0 : mPanelTechChartArray[iTech + 1].Panel1.Height;
                }
                else
                {
                    _chartAreaHeightArray[iTech] = heightPerTech;
                }
            }

            // After the loop iTech is 7, the eighth pane. If the seventh pane is also shown, it
            // takes container 7's height minus its splitter distance and width, which is its
            // second panel. Otherwise it takes the whole height of container 7.
            if (mShowTechArray[iTech])
            {
                if (mShowTechArray[iTech - 1])
                {
                    _chartAreaHeightArray[iTech] = isOverLap ? 0 : mPanelTechChartArray[iTech].Height - mPanelTechChartArray[iTech].SplitterDistance - mPanelTechChartArray[iTech].SplitterWidth;
                }
                else
                {
                    _chartAreaHeightArray[iTech] = mPanelTechChartArray[iTech].Height;
                }
            }
            else
            {
                _chartAreaHeightArray[iTech] = heightPerTech;
            }
        }

        /// <summary>
        ///     Calculates the total height.
        /// </summary>
        /// <returns>An int.</returns>
        private int CalcTotalHeight()
        {
            // Falls back to the start-up height while the first container has no height yet.
            int panelHeight = mPanelTechChartArray[0].Height > 0 ? mPanelTechChartArray[0].Height : mHeightOfPanelChartOnStartUp;
            int total = 0;
            int numOfTechAreasShowed = GetNumberOfTechChartShowed();
            for (var i = 0; i < 8; i++)
            {
                // Only panes that are shown and have a positive saved height add their height plus
                // one splitter width. mPanelTechChartArray needs at least 8 containers.
                switch (mShowTechArray[i], _chartAreaHeightArray[i])
                {
                    case (true, > 0):
                        total += _chartAreaHeightArray[i] + mPanelTechChartArray[i].SplitterWidth;
                        break;
                }
            }

            (int firstNum, int item) = (total, numOfTechAreasShowed * mPanelTechChartArray[0].SplitterWidth);
            switch (firstNum, item)
            {
                // A total no larger than one splitter per shown pane means no pane has real
                // content height, so 0 is returned. Otherwise the total is capped at the panel
                // height. For example, 3 shown panes with 4-pixel splitters give a limit of 12;
                // heights 100 and 50 give 158, which is then capped.
                case var (a, b) when a <= b:
                    return 0;
                default:
                    return total > panelHeight ? panelHeight : total;
            }
        }

        /// <summary>
        ///     Loads a default template.
        /// </summary>
        public void LoadDefaultTemplate()
        {
            // An empty TemplateID is resolved to the default template id. When no comment settings
            // are loaded yet, LoadSetting runs first. Any non-empty id is used as it stands. The
            // template's other-settings part is then applied through loadTemplate.
            switch (TemplateID)
            {
                case var _ when TemplateID.Equals(""):
                    switch (PenguinApplicationSetting.Instance().Chart.CommentSettings)
                    {
                        case null:
                            LoadSetting();
                            break;
                    }

                    TemplateID = SettingTemplateXMLParsers.GetDefaultTemplateId();
                    break;
            }

            ChartOtherSetting template = SettingTemplateXMLParsers.GetTemplateByID(TemplateID).ChartOtherConfig;
            loadTemplate(TemplateID, template, true, false, false, false);
        }
    }
}
