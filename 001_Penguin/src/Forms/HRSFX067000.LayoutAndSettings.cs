/*
 * Sizes the quick-order form's panels from a height ratio, relays currency-pair link messages to
 * and from other forms through EventCentral, writes a log line of the current order settings,
 * saves and restores settings through PenguinApplicationSetting, and applies localized text,
 * colors and fonts. InitTableLayout does nothing until m_isShowComplete is set, and the same flag
 * keeps the confirm-dialog checkbox from logging while the form is still being set up. SaveSetting
 * appends one entry per form to a shared list, and LoadSetting takes and removes the entry at the
 * front, so the first entry saved is the first one loaded. OnClosing stores the window size, and
 * OnClosed detaches the form from the static position, margin, link and design-setting events.
 */
using System;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace Penguin.Forms
{
    public partial class HRSFX067000 : OrderForm, IQuickOrder
    {
        #region "layout"
        /// <summary>
        /// Recomputes the height of every row panel as a fixed ratio of flMainContainer's height
        /// plus small pixel corrections chosen from heightRatio, whether the pip area is visible
        /// and whether the bid/ask stop option is shown. Rows use the container width minus 13 and
        /// the pip area uses minus 10.
        /// </summary>
        private void InitTableLayout(float heightRatio)
        {
            // Layout is skipped until the form has finished showing, so early resize events before
            // the controls exist and have real sizes do nothing.
            if ((flMainContainer != null) && m_isShowComplete)
            {
                // addheight is extra pixels given to each ordinary row. reduceheight is taken from
                // the pip area and given to the streaming row, so total height stays close to the
                // container's.
                int addheight = 0;
                int reduceheight = 0;
                // At or below 1.2 only one small correction applies. Examples: ratio 1.3, pip area
                // visible, bid/ask stop shown and doten visible gives add 1 and reduce 1; ratio
                // 1.6 with the pip area hidden gives add 2 and reduce 2 + 10 = 12.
                if (heightRatio > 1.2)
                {
                    if (tlPipArea.Visible == true)
                    {
                        if (((isShowBidAskStop == true) && (tlDoten.Visible == true)))
                        {
                            addheight += 1;
                        }
                        else
                        {
                            addheight += 2;
                        }
                    }
                    else
                    {
                        addheight += 2;
                        reduceheight += 2;
                    }

                    if (heightRatio < 1.5)
                    {
                        if (isShowBidAskStop == false)
                        {
                            reduceheight += 5;
                        }
                        else
                        {
                            reduceheight += 1;
                        }
                    }
                    else
                    {
                        reduceheight += 10;
                    }
                }
                else if ((isShowBidAskStop == true) && (tlPipArea.Visible == true))
                {
                    reduceheight = 2;
                }
                // The pip-visible branch uses the *_havePipClose ratio set and the other branch
                // uses the plain ratio set. Each height is ratio times container height,
                // truncated, plus the corrections; e.g. a ratio of 0.1 on a 400 px container with
                // add 1 and reduce 1 gives a 42 px streaming row.
                if (tlPipArea.Visible == true)
                {
                    if (this.Height - this.MinimumSize.Height > 20 && tlPipArea.Visible == false)
                    {
                        tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)((ratio_Currency_havePipClose * flMainContainer.Height)) + addheight);
                        tlLotCross.Size = new Size(flMainContainer.Width - 13, (int)(ratio_LotCross_havePipClose * flMainContainer.Height) + addheight);
                        tlAccepSpread.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread_havePipClose * flMainContainer.Height) + 2 * addheight);
                        tlPossibleLot.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread_havePipClose * flMainContainer.Height) + 2 * addheight);
                        // The streaming row gets reduceheight once when the bid/ask stop is shown
                        // and twice otherwise.
                        if (isShowBidAskStop == true)
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming_havePipClose * flMainContainer.Height) + addheight + reduceheight);
                        }
                        else
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming_havePipClose * flMainContainer.Height) + addheight + 2 * reduceheight);
                        }
                        tlGrid.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Grid_havePipClose * flMainContainer.Height) + addheight);
                        tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)(ratio_EvalutionProfit_havePipClose * flMainContainer.Height) + addheight);
                        tlDoten.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Doten_havePipClose * flMainContainer.Height) + addheight);
                        tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)(ratio_CloseOrder_havePipClose * flMainContainer.Height) + addheight);
                        tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)(ratio_PipArea_havePipClose * flMainContainer.Height) - reduceheight);
                    }
                    else
                    {
                        tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Currency_havePipClose * flMainContainer.Height) + addheight);
                        tlLotCross.Size = new Size(flMainContainer.Width - 13, (int)(ratio_LotCross_havePipClose * flMainContainer.Height) + addheight);
                        tlAccepSpread.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread_havePipClose * flMainContainer.Height) + addheight);
                        tlPossibleLot.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread_havePipClose * flMainContainer.Height) + addheight);
                        if (isShowBidAskStop == true)
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming_havePipClose * flMainContainer.Height) + addheight + reduceheight);
                        }
                        else
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming_havePipClose * flMainContainer.Height) + addheight + 2 * reduceheight);
                        }
                        tlGrid.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Grid_havePipClose * flMainContainer.Height));
                        tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)(ratio_EvalutionProfit_havePipClose * flMainContainer.Height) + addheight);
                        tlDoten.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Doten_havePipClose * flMainContainer.Height) + addheight);
                        tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)(ratio_CloseOrder_havePipClose * flMainContainer.Height) + addheight);
                        tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)(ratio_PipArea_havePipClose * flMainContainer.Height) - reduceheight);
                    }
                }
                else
                {
                    if (this.Height - this.MinimumSize.Height > 20 && tlPipArea.Visible == false)
                    {
                        tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Currency * flMainContainer.Height) + addheight);
                        tlLotCross.Size = new Size(flMainContainer.Width - 13, (int)(ratio_LotCross * flMainContainer.Height) + addheight);
                        tlAccepSpread.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread * flMainContainer.Height) + addheight);
                        tlPossibleLot.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread * flMainContainer.Height) + addheight);
                        if (isShowBidAskStop == true)
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming * flMainContainer.Height) + addheight + reduceheight);
                        }
                        else
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming * flMainContainer.Height) + addheight + 2 * reduceheight);
                        }
                        tlGrid.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Grid * flMainContainer.Height) + addheight);
                        tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)(ratio_EvalutionProfit * flMainContainer.Height) + addheight);
                        tlDoten.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Doten * flMainContainer.Height) + addheight);
                        tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)(ratio_CloseOrder * flMainContainer.Height) + addheight);
                        tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)(ratio_PipArea * flMainContainer.Height) - addheight);
                    }
                    else
                    {
                        tlCurrency.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Currency * flMainContainer.Height) + addheight);
                        tlLotCross.Size = new Size(flMainContainer.Width - 13, (int)(ratio_LotCross * flMainContainer.Height) + addheight);
                        tlAccepSpread.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread * flMainContainer.Height) + addheight);
                        tlPossibleLot.Size = new Size(flMainContainer.Width - 13, (int)(ratio_AcceptSpread * flMainContainer.Height) + addheight);
                        if (isShowBidAskStop == true)
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming * flMainContainer.Height) + addheight + reduceheight);
                        }
                        else
                        {
                            tlStreaming.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Streaming * flMainContainer.Height) + addheight + 2 * reduceheight);
                        }
                        tlGrid.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Grid * flMainContainer.Height) + addheight);
                        tlEvalutionProfit.Size = new Size(flMainContainer.Width - 13, (int)(ratio_EvalutionProfit * flMainContainer.Height) + addheight);
                        tlDoten.Size = new Size(flMainContainer.Width - 13, (int)(ratio_Doten * flMainContainer.Height) + addheight);
                        tlCloseOrder.Size = new Size(flMainContainer.Width - 13, (int)(ratio_CloseOrder * flMainContainer.Height) + addheight);
                        tlPipArea.Size = new Size(flMainContainer.Width - 10, (int)(ratio_PipArea * flMainContainer.Height) - addheight);
                    }
                }
                // The limit and stop/trail button panels take their group box height minus a
                // header allowance scaled by heightRatio. Example: a 120 px group at ratio 1.0
                // with the bid/ask stop hidden gives 120 - 50 - 2 = 68 px; with it shown at ratio
                // 1.3 it gives 120 - 97.5 - 2, truncated to 20 px.
                if (isShowBidAskStop == false)
                {
                    flStopTrail.Size = new Size(stop_trailGroupBox.Width - 6, (int)(ratio_flStopLoss * stop_trailGroupBox.Height));
                    limitNumClear.Height = (int)(limitGroupBox.Height - 50 * heightRatio - 2);
                }
                else
                {
                    flStopTrail.Size = new Size(stop_trailGroupBox.Width - 6, (int)(ratio_flStopLoss * stop_trailGroupBox.Height) + 2);
                    if (heightRatio > 1.15)
                    {
                        limitNumClear.Height = (int)(limitGroupBox.Height - 75 * heightRatio - 2);
                    }
                    else
                    {
                        limitNumClear.Height = (int)(limitGroupBox.Height - 72 * heightRatio - 2);
                    }
                }
                // Everything from here sizes the stop/trail side and other controls from the limit
                // side, so the limit controls must be sized first.
                limitNumClear.Width = limitGroupBox.Width - 6;

                stopTrailNumClear.Size = new Size(limitNumClear.Size.Width, limitNumClear.Size.Height);
                limitClearButton.Size = new Size(limitNumbericUpDown.Width, limitNumbericUpDown.Height + 2);
                // Both number groups share one size, 6 px shorter than the clear panel that holds
                // them.
                stopTrailNumGroup.Size = limitNumGroup.Size = new Size(limitNumGroup.Width, limitNumClear.Height - 6);
                stop_trailClearButton.Size = new Size(limitClearButton.Width, limitClearButton.Height);
                stoplossNumbericUpDown.Width = limitNumbericUpDown.Width;
                trailNumbericUpDown.Width = stoplossNumbericUpDown.Width;
                // Both cross-order radio buttons scale with the currency row, so they must be
                // sized after tlCurrency.
                crossOrderYesRadButton.Size = new Size((int)(tlCurrency.Width * ratio_crossOrder), (int)(tlCurrency.Height * ratio_crossOrder));
                crossOrderNoneRadButton.Size = new Size((int)(tlCurrency.Width * ratio_crossOrder), (int)(tlCurrency.Height * ratio_crossOrder));
                // The close button copies the all-settle button's width and x position and the lot
                // button's height, and its panel is kept 6 px taller to leave a margin.
                closeButton.Size = new Size(btnAllSettleOrder.Width, lot2Button.Height);
                closeButton.Location = new Point(btnAllSettleOrder.Location.X, closeButton.Location.Y);
                pnCloseButton.Height = closeButton.Height + 6;

                // Sets every option checkbox and radio button, including the confirm checkboxes,
                // to one height that is a fixed fraction of the form's height.
                Control[] list3 = { isShowPipAreaCheckBox, limitCheckBox, stopLossRadButton, trailRadButton, radBidAskStop, stop_trailCheckBox };
                foreach (Control tmp in list3)
                {
                    tmp.Height = isShowPipAreaCheckBox.Height = limitCheckBox.Height = stopLossRadButton.Height = trailRadButton.Height = radBidAskStop.Height = stop_trailCheckBox.Height = confirmCurrencyDisplayedCheckBox.Height = chxShowConfirmDoten.Height = (int)(this.Height * ratio_isShowPipArea);
                }
                // Top margin grows with the ratio: 14 * ratio - 12 gives 2 px at 1.0 and 9 px at
                // 1.5.
                TableLayoutPanel[] list1 = { stopTrailNumClear, limitNumClear };
                foreach (TableLayoutPanel tmp in list1)
                {
                    tmp.Margin = new Padding(3, (int)(14 * heightRatio) - 12, 0, 0);
                }
                // The drop-down lists of both combo boxes are resized to the same ratio.
                currencyPairComboBox.UpdateDropDownSize(heightRatio);
                cbCPLinkWithImage.UpdateDropDownSize(heightRatio);
            }
        }

        #endregion



        #region "cbCPLinkWithImage_SelectedIndexChanged"
        /// <summary>
        /// Index 0 of the link combo does not fire a link event; any higher index broadcasts a
        /// request with Clicks 3 and the link group in X, asking forms in the same group to reply.
        /// </summary>
        private void cbCPLinkWithImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 < cbCPLinkWithImage.SelectedIndex)
            {
                EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 3, cbCPLinkWithImage.SelectedIndex, 0, 0));
            }
        }
        /// <summary>
        /// Link messages travel as MouseEventArgs: Clicks is the message kind, X the link group
        /// index and Delta the currency-pair index. Kind 3 is a request and kind 0 is a reply
        /// carrying a pair; messages this form sent itself are ignored.
        /// </summary>
        private void HRSFX067000_NotifyLinkHandler(object sender, EventArgs args)
        {
            MouseEventArgs mouseEventArgs = (MouseEventArgs)args;
            switch (mouseEventArgs.Clicks)
            {
                case 0:
                    // On a reply from another form in the same group, this form adopts that form's
                    // currency pair unless it already shows it.
                    if (!((object)this == sender))
                    {
                        if ((cbCPLinkWithImage.SelectedIndex == mouseEventArgs.X) && (currencyPairComboBox.SelectedIndex != mouseEventArgs.Delta))
                        {
                            // The flag is raised only for the duration of the assignment, so
                            // anything run by the selection change sees it set and can tell the
                            // change came from a link.
                            m_isNotFireLinkEvent = true;
                            currencyPairComboBox.SelectedIndex = mouseEventArgs.Delta;
                            m_isNotFireLinkEvent = false;
                        }
                    }
                    break;
                case 3:
                    // A request from another form in the same group is answered with a kind 0
                    // message carrying this form's currency-pair index in Delta, so a form that
                    // joins a group takes the group's existing pair.
                    if (!((object)this == sender))
                    {
                        if (cbCPLinkWithImage.SelectedIndex == mouseEventArgs.X)
                        {
                            EventCentral.GetInstance().FireLinkEvent(this, new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, currencyPairComboBox.SelectedIndex));
                        }
                    }
                    break;
            }
        }
        #endregion

        #region "panel_MouseLeave"
        /// <summary>
        /// Hides the tooltip of the control that last showed one and forgets it, so a tooltip does
        /// not stay up once the pointer leaves the panel.
        /// </summary>
        private void panel_MouseLeave(object sender, EventArgs e)
        {
            if (null != _currentToolTipControl)
            {
                toolTip1.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }
        #endregion

        #region "MessageDetail, ..."
        private void confirmCurrencyDisplayedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_isShowComplete) // skip first initiation
            {
                // Setting this checkbox during setup (see setupControlsEN) therefore writes no log
                // entry.
                ExportLogInformation("Save_設定 Quickordersetting_確認ダイアログ");
            }
        }
        /// <summary>
        /// Writes one log line built from resource format msg000067 and sixteen values in a fixed
        /// order: pair, cross-order text, lot, slip, confirm flag, pip-area flag, limit flag and
        /// value, stop/trail flag, stop-loss flag and value, trail flag and value, th, the caller's
        /// event text and accepted spread. The order must match the placeholders in the resource
        /// string.
        /// </summary>
        public void ExportLogInformation(String eventLog)
        {
            CommonUtility.WriteLog(
                string.Format(rmForm67000.GetString("msg000067", _culInfo),
                CurrencyPair,
                (crossOrderYesRadButton.Checked == true) ? crossOrderYesRadButton.Text : crossOrderNoneRadButton.Text,
                lotNumberNUpDown.Value,
                allowedSlipNUpDown.Value,
                confirmCurrencyDisplayedCheckBox.Checked,
                isShowPipAreaCheckBox.Checked,
                limitCheckBox.Checked,
                limitNumbericUpDown.Value,
                stop_trailCheckBox.Checked,
                stopLossRadButton.Checked,
                stoplossNumbericUpDown.Value,
                trailRadButton.Checked,
                trailNumbericUpDown.Value,
                th,
                eventLog,
                nudAcceptSpread.Value),
                    ThemeStore.GetInstance().LogFilePath);
        }
        #endregion

        #region OnMouseLeave
        /// <summary>
        /// Does the same tooltip cleanup as panel_MouseLeave when the pointer leaves the form
        /// itself.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (null != _currentToolTipControl)
            {
                toolTip1.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }
        #endregion

        #region FormClossed
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // With keep-size on, the form's normal size is stored for the next quick-order window;
            // otherwise 0 x 0 is stored.
            if (QuickOrderSetting.Instance().IsQuickOrderKeepSize)
            {
                QuickOrderNormalUserTemplateSetting.Instance().Width = szNormalSize.Width;
                QuickOrderNormalUserTemplateSetting.Instance().Height = szNormalSize.Height;
            }
            else
            {
                QuickOrderNormalUserTemplateSetting.Instance().Width = 0;
                QuickOrderNormalUserTemplateSetting.Instance().Height = 0;
            }
        }

        /// <summary>
        /// Removes this form from the static update and link events so closed forms stop receiving
        /// position, margin, link and design-setting notifications.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            PositionUpdateManager.PositionListChanged -= PushPositionThread_UpdatePosition;
            PositionUpdateManager.PositionListRefreshed -= new PositionUpdateManager.PositionListRefreshedHandler(PushPositionThread_UpdatePositionRate);
            AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
            EventCentral.GetInstance().NotifyLinkHandler -= new CallBackHandle(HRSFX067000_NotifyLinkHandler);
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            base.Dispose();
        }

        #endregion

        #region SaveSetting

        /// <summary>
        /// Save All Setting
        /// </summary>
        public override void SaveSetting()
        {
            // Builds one settings entry from the current controls. currencyPairComboBox must have
            // a selected value, because its ToString is called.
            QuickOrderSaveSetting saveSetting = new QuickOrderSaveSetting();

            saveSetting.CurrencyPair = Common.getSymbolCode(currencyPairComboBox.SelectedValue.ToString());
            saveSetting.CrossOrder = (crossOrderYesRadButton.Checked == true) ? crossOrderYesRadButton.Text : crossOrderNoneRadButton.Text;
            saveSetting.LotNumber = txtLotNumber.Text;
            saveSetting.AllowSlip = txtAllowSlip.Text;
            saveSetting.AcceptSpread = txtAcceptSpread.Text;
            saveSetting.IsConfirmDialog = confirmCurrencyDisplayedCheckBox.Checked;
            saveSetting.IsShowPipArea = isShowPipAreaCheckBox.Checked;
            saveSetting.IsCheckLimit = limitCheckBox.Checked;
            // The pip values are read from the txtTemp* text boxes, not from the numeric up-downs.
            saveSetting.LimitPipValue = txtTempLimitWidth.Text;
            saveSetting.IsCheckToplostTrail = stop_trailCheckBox.Checked;
            saveSetting.IsCheckStop = stopLossRadButton.Checked;
            saveSetting.IsCheckBidAskStop = radBidAskStop.Checked;
            saveSetting.StopPipValue = txtTempStopWidth.Text;
            saveSetting.IsCheckTrail = trailRadButton.Checked;
            saveSetting.TrailPipValue = txtTempTrailWidth.Text;
            saveSetting.Is_DisplayDotenFunction = tlDoten.Visible;
            saveSetting.Is_ConfirmDotenDialog = chxShowConfirmDoten.Checked;
            saveSetting.Is_ShowAllowSpread = isShowAcceptSpread;
            saveSetting.Is_ShowPossibleLot = isShowPossibleLot;
            saveSetting.Is_ShowBidAskStop = isShowBidAskStop;
            saveSetting.CPLinkIndex = cbCPLinkWithImage.SelectedIndex;

            // The stored size is szNormalSize, not the form's current Width and Height.
            saveSetting.Width = szNormalSize.Width;
            saveSetting.Height = szNormalSize.Height;
            saveSetting.IsFontBold = isFontBold;
            saveSetting.SummaryType = summaryType;
            saveSetting.DisplayRateMode = _displayRateMethod;
            // The shared list is created on first save; each form appends its own entry, so
            // several open forms produce several entries in the order SaveSetting is called.
            if (PenguinApplicationSetting.Instance().QuickOrderScreen == null)
            {
                PenguinApplicationSetting.Instance().QuickOrderScreen = new ListQuickOrderSaveSetting();
            }

            PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrder.Add(saveSetting);
        }

        /// <summary>
        /// Load All Setting
        /// </summary>
        public override void LoadSetting()
        {

            // Takes the first saved entry and removes it from the shared list, so the next form to
            // load gets the following entry. If the list is empty, setting keeps whatever value it
            // already held, and the method returns when that is null.
            if (PenguinApplicationSetting.Instance().QuickOrderScreen != null)
            {
                if (PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrder != null
                    && PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrder.Count > 0)
                {
                    setting = PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrder[0];
                    PenguinApplicationSetting.Instance().QuickOrderScreen.LstQuickOrder.RemoveAt(0);
                }
                if (setting == null) return;

                // Marks that a saved setting is being applied.
                isLoadSetting = true;

                strPreCurrencyPair = setting.CurrencyPair;
                UpdateRatioPossibleLotArea(setting.IsFontBold);
                // The display mode must be assigned before SetQuickOrderRateMethod and
                // SetDrawMode, which both read it.
                _displayRateMethod = setting.DisplayRateMode;
                SetQuickOrderRateMethod();
                this.ctr_Streaming.SetDrawMode(_displayRateMethod, Penguin.AppCode.Common.QuickOrderRateIconMethod.Bottom);
            }
        }
        #region SetQuickOrderRateMethod
        /// <summary>
        /// Mode 0 checks the first item of the first display-style submenu and any other value
        /// checks the second, always unchecking the other, so exactly one is checked. The menu's
        /// first item must be a ToolStripMenuItem with at least two drop-down items, or the casts
        /// and indexing throw.
        /// </summary>
        private void SetQuickOrderRateMethod()
        {
            if (_displayRateMethod == 0)
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[0]).Checked = true;
                ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[1]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[1]).Checked = true;
                ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[0]).DropDownItems[0]).Checked = false;
            }
        }
        #endregion
        #endregion

        #region HideTooltip
        /// <summary>
        /// Besides the base behaviour, turning tooltips off deactivates toolTip1, which stops this
        /// form's own tooltips from showing.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);

            toolTip1.Active = enable;
        }
        #endregion

        #region "Translation"

        protected override void setupControlsEN()
        {
            #region "Base"
            base.setupControlsEN();
            Text = rmForm67000.GetString("msg000006", _culInfo);
            BackColor = ThemeStore.GetInstance().BackColor;
            // The lot menu's Closed handler is attached here, each time this method runs.
            contextMenuStripLot.Closed += new ToolStripDropDownClosedEventHandler(contextMenuStripLot_Closed);
            #endregion

            #region "tooltip"
            toolTip1.AutoPopDelay = 5000;
            toolTip1.SetToolTip(btnAllSettleOrder, rmForm67000.GetString("msg000066", _culInfo));
            toolTip1.SetToolTip(btnBuySettleOrder, rmForm67000.GetString("msg000012", _culInfo));
            toolTip1.SetToolTip(btnSellSettleOrder, rmForm67000.GetString("msg000013", _culInfo));
            toolTip1.SetToolTip(isShowPipAreaCheckBox, rmForm67000.GetString("msg000053", _culInfo));
            #endregion

            #region "value"
            ((TextBox)lotNumberNUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)allowedSlipNUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)nudAcceptSpread.Controls[1]).MaxLength = 9;
            ((TextBox)limitNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)trailNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)stoplossNumbericUpDown.Controls[1]).MaxLength = 9;
            // The lines above limit each up-down's inner text box, child index 1, to 9 characters
            // of input.
            btnLotChooser.Image = Resources.lot_tri;
            #endregion


            // Every label in the list takes the theme text color; the fonts below are set the same
            // way for labels and settle buttons.
            Control[] list1 = { lbCrossOrder, lblPossibleLotExplain, lblPossibleLotTitle, radBidAskStop, lbLotNumber, lbPermissible, lotUnitLabel, lblAcceptSpread, evaluatedProfitLossLabel, totalLabel };
            foreach (Control tmp in list1)
            {
                tmp.ForeColor = lblAcceptSpread.ForeColor = lotUnitLabel.ForeColor = lbPermissible.ForeColor = lbLotNumber.ForeColor = radBidAskStop.ForeColor = lblPossibleLotTitle.ForeColor =
                lblPossibleLotExplain.ForeColor = lbCrossOrder.ForeColor = evaluatedProfitLossLabel.ForeColor = totalLabel.ForeColor = ThemeStore.GetInstance().TextColor;
            }

            Control[] list2 = { lbCrossOrder, lblPossibleLotExplain, lblPossibleLotTitle, btnPossibleLot, lbLotNumber, lbPermissible, lblAcceptSpread, evaluatedProfitLossLabel, totalLabel, btnAllSettleOrder };
            foreach (Control tmp in list2)
            {
                btnSellSettleOrder.Font = btnBuySettleOrder.Font = btnAllSettleOrder.Font = totalLabel.Font = evaluatedProfitLossLabel.Font = lblAcceptSpread.Font = lbPermissible.Font = lbLotNumber.Font = btnPossibleLot.Font = lblPossibleLotTitle.Font =
                lblPossibleLotExplain.Font = lbCrossOrder.Font = ThemeStore.GetInstance().bzs;
            }
            // The lot unit label uses the extra-small theme font instead of the shared one.
            lotUnitLabel.Font = ThemeStore.GetInstance().FontXSmall;
            ctr_Streaming.ApplyLanguage(_culInfo);

            #region RadioButton
            limitCheckBox.ForeColor = ThemeStore.GetInstance().TextColor;
            limitCheckBox.Text = rmOrder.GetString("msg000024", _culInfo);
            Control[] list = { crossOrderNoneRadButton, crossOrderYesRadButton, stopLossRadButton, trailRadButton };
            foreach (Control tmp in list)
            {
                tmp.ForeColor = confirmCurrencyDisplayedCheckBox.ForeColor =
                isShowPipAreaCheckBox.ForeColor = stop_trailCheckBox.ForeColor = chxShowConfirmDoten.ForeColor = trailRadButton.ForeColor = stopLossRadButton.ForeColor =
                crossOrderYesRadButton.ForeColor = crossOrderNoneRadButton.ForeColor = ThemeStore.GetInstance().TextColor;
            }

            #region ConfirmCurrencyDisplayedCheckBox
            // The value 1 in the global setting means the confirm dialog is on; setting Checked
            // here raises CheckedChanged, which logs only once the form has finished showing.
            confirmCurrencyDisplayedCheckBox.Checked = 1 == QuickOrderSetting.Instance().ShowConfirmAllCloseOrderScreen;
            #endregion
            #endregion

            #region Label
            lbCrossOrder.Text = rmOrder.GetString("lb003", _culInfo);
            lbLotNumber.Text = rmOrder.GetString("lb004", _culInfo);
            lbPermissible.Text = rmForm67000.GetString("msg000002", _culInfo);
            evaluatedProfitLossLabel.Text = rmForm67000.GetString("msg000035", _culInfo);
            btnBuyDoten.Text = rmOrder.GetString("msg000045", _culInfo); ;
            btnSellDoten.Text = rmOrder.GetString("msg000044", _culInfo); ;
            lblAcceptSpread.Text = rmOrder.GetString("msg000017", _culInfo); ;
            chxShowConfirmDoten.Text = rmOrder.GetString("msg000063", _culInfo);
            #endregion

            #region ToolTip
            toolTip1.SetToolTip(btnBuyDoten, rmOrder.GetString("msg000068", _culInfo));
            toolTip1.SetToolTip(btnSellDoten, rmOrder.GetString("msg000069", _culInfo));
            toolTip1.SetToolTip(chxShowConfirmDoten, rmOrder.GetString("msg000064", _culInfo));
            #endregion

            #region "groupbox Stop"
            stopLossRadButton.Text = rmForm67000.GetString("msg000005", _culInfo);
            trailRadButton.Text = rmForm67000.GetString("msg000006", _culInfo);
            #endregion

            #region "control tẻt"
            // All four clear buttons share one caption.
            slipClearButton.Text = acceptSpreadClearButton.Text = limitClearButton.Text = stop_trailClearButton.Text = rmForm67000.GetString("msg000003", _culInfo);
            confirmCurrencyDisplayedCheckBox.Text = rmForm67000.GetString("msg000007", _culInfo);
            isShowPipAreaCheckBox.Text = rmForm67000.GetString("msg000033", _culInfo);
            stop_trailCheckBox.Text = rmOrder.GetString("msg000022", _culInfo);
            // The bid/ask stop caption is two resource strings on separate lines.
            radBidAskStop.Text = rmOrder.GetString("msg000040", _culInfo) + Environment.NewLine + rmOrder.GetString("msg000039", _culInfo);
            btnAllSettleOrder.Text = rmForm67000.GetString("msg000040", _culInfo);
            btnSellSettleOrder.Text = rmForm67000.GetString("msg000043", _culInfo);
            btnSellSettleOrder.ForeColor = ThemeStore.GetInstance().SellTextColor;
            btnBuySettleOrder.Text = rmForm67000.GetString("msg000045", _culInfo);
            btnBuySettleOrder.ForeColor = ThemeStore.GetInstance().BuyTextColor;
            closeButton.Text = rmForm67000.GetString("msg000020", _culInfo);
            // The number formatter takes its decimal digits from the currency pair current at this
            // point.
            m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(CurrencyPair, false));

            #endregion
            // Grid layout is set up before the profit/loss and total bars are colored.
            InitGridLayout();
            evaluatedProfitLossLabel.BackColor = Color.Transparent;
            evaluatedProfitLossPanelBar.Enable3D = true;
            evaluatedProfitLossPanelBar.BackColor = ThemeStore.GetInstance().HeaderBackColor;
            totalLabel.BackColor = Color.Transparent;
            totalPanelBar.Enable3D = true;
            totalPanelBar.BackColor = ThemeStore.GetInstance().RowBackColor;

            // Stop-loss starts selected, so its value box is shown and the trail value box is
            // hidden.
            stoplossNumbericUpDown.Visible = true;
            trailNumbericUpDown.Visible = false;
            stopLossRadButton.Checked = true;
            lblPossibleLotTitle.Text = rmOrder.GetString("msg000056", _culInfo);
        }

        #endregion
    }
}
