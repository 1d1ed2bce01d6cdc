/*
 * Handles the chart window's UI events, from start-up text and icons through toolbar clicks, key
 * presses and resizing. loadUI applies the theme's icon set and the localized menu texts. Toolbar
 * buttons swap between pressed and normal images on mouse down and up. The trend-line button
 * either closes the HRSFX033000 tool window or toggles the internal trend panel, whose layout is
 * then redone by LoadUIByActrendButtonClick. Ctrl and Shift state, kept in shared fields across
 * KeyDown and KeyUp, drives ChartQucikFunctionKeyChangeEvent, while resize recomputes the panel
 * bounds and the technical chart heights. Static helpers reset the chart settings and close every
 * chart, and cross-line sync events map another chart's date and price onto this chart's pixels on
 * the form's thread.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls.Components;

using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.Properties;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
    {
        /// <summary>
        /// Load UI and associated resource
        /// </summary>
        private void loadUI()
        {
            // SuspendLayout here is paired with the ResumeLayout at the end, so the many image,
            // size and text changes lead to a single layout pass.
            this.SuspendLayout();
            // The control panel's height becomes the form's minimum height, which is applied
            // through MinimumSize below.
            minHeightForm = mdiControlPanel1.Height;

            loadCrossLineIcon();

            Color color = ColorTranslator.FromHtml("#9C8565");


            MinimumSize = new Size(minWidthForm, minHeightForm);
            // A _theme of 1 selects the white icon set and a different colour. Any other value
            // falls back to the blue icons.
            if (_theme == 1)
            {
                btnactchartsel.Image = Penguin.Properties.Resources.chart_technical_white;
                btnacthozunit.Image = Penguin.Properties.Resources.chart_scale_white;
                btnactnote.Image = Penguin.Properties.Resources.chart_datalist_white;
                btnactchartobj.Image = Penguin.Properties.Resources.chart_setting_white;
                btnactchartprint.Image = Penguin.Properties.Resources.chart_print_white;
                btnactchartcsv.Image = Penguin.Properties.Resources.chart_csv_white;
                color = ColorTranslator.FromHtml("#ECB600");

            }
            else
            {
                btnactchartsel.Image = Penguin.Properties.Resources.chart_technical_blue;
                btnacthozunit.Image = Penguin.Properties.Resources.chart_scale_blue;
                btnactnote.Image = Penguin.Properties.Resources.chart_datalist_blue;
                btnactchartobj.Image = Penguin.Properties.Resources.chart_setting_blue;
                btnactchartprint.Image = Penguin.Properties.Resources.chart_print_blue;
                btnactchartcsv.Image = Penguin.Properties.Resources.chart_csv_blue;
            }
            // The ResourceManager reads the HRSFX032000 language resources. Each GetString looks
            // the key up for _culInfo, and per ResourceManager rules it returns null when no
            // resource has that key.
            ResourceManager localResourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX032000));
            tscmOrderBuy.Text = localResourceManager.GetString("tscmOrderBuy.Text", _culInfo);
            tscmOrderSell.Text = localResourceManager.GetString("tscmOrderSell.Text", _culInfo);
            tscmOrderBuyAtRate.Text = localResourceManager.GetString("tscmOrderBuyAtRate.Text", _culInfo);
            tscmOrderSellAtRate.Text = localResourceManager.GetString("tscmOrderSellAtRate.Text", _culInfo);
            tsmnAlertAtRate.Text = localResourceManager.GetString("tsmnAlertAtRate.Text", _culInfo);
            // The bid and ask alert items are looked up with the "tsmnAlertAtRate.Text" key, so
            // they show the same label as the alert-at-rate menu item.
            tscmAddBidAlert.Text = localResourceManager.GetString("tsmnAlertAtRate.Text", _culInfo);
            tscmAddAskAlert.Text = localResourceManager.GetString("tsmnAlertAtRate.Text", _culInfo);

            tscmTargetMailSetting.Text = localResourceManager.GetString("tscmTargetMailSetting.Text", _culInfo);
            tscmTargetMailSetting_AbovePreviousDayHighPrice.Text =
               localResourceManager.GetString("tscmTargetMailSetting_AbovePreviousDayHighPrice.Text", _culInfo);
            tscmTargetMailSetting_BelowPreviousDayHighPrice.Text =
               localResourceManager.GetString("tscmTargetMailSetting_BelowPreviousDayHighPrice.Text", _culInfo);
            tscmTargetMailSetting_AbovePreviousDayLowPrice.Text =
               localResourceManager.GetString("tscmTargetMailSetting_AbovePreviousDayLowPrice.Text", _culInfo);
            tscmTargetMailSetting_BelowPreviousDayLowPrice.Text =
               localResourceManager.GetString("tscmTargetMailSetting_BelowPreviousDayLowPrice.Text", _culInfo);

            tscmInputComment.Text = localResourceManager.GetString("tscmInputComment.Text", _culInfo);
            tscmOrderSetting.Text = localResourceManager.GetString("tscmOrderSetting.Text", _culInfo);
            tscmCrossLine.Text = localResourceManager.GetString("tscmCrossLine.Text", _culInfo);
            tscmTrendlineMode.Text = localResourceManager.GetString("tscmTrendlineMode.Text", _culInfo);
            tscmTechnicalSetting.Text = localResourceManager.GetString("tscmTechnicalSetting.Text", _culInfo);
            tscmChartDesignSetting.Text = localResourceManager.GetString("tscmChartDesignSetting.Text", _culInfo);
            tscmPriceScaleSetting.Text = localResourceManager.GetString("tscmPriceScaleSetting.Text", _culInfo);
            tscmChartDisplaySetting.Text = localResourceManager.GetString("tscmChartDisplaySetting.Text", _culInfo);
            tscmListCommentAlert.Text = localResourceManager.GetString("tscmListCommentAlert.Text", _culInfo);
            tscmTrendlineSetting.Text = localResourceManager.GetString("tscmTrendlineSetting.Text", _culInfo);
            tscmApplyTemplate.Text = localResourceManager.GetString("tscmApplyTemplate.Text", _culInfo);
            tscmSaveTemplate.Text = localResourceManager.GetString("tscmSaveTemplate.Text", _culInfo);
            tscmPrintChart.Text = localResourceManager.GetString("tscmPrintChart.Text", _culInfo);
            tscmExportCSV.Text = localResourceManager.GetString("tscmExportCSV.Text", _culInfo);
            tscmDuplicateChart.Text = localResourceManager.GetString("tscmDuplicateChart.Text", _culInfo);
            tscmDeleteAlert.Text = localResourceManager.GetString("tscmDeleteAlert.Text", _culInfo);
            tscmDeleteAllCPAlert.Text = localResourceManager.GetString("tscmDeleteAllCPAlert.Text", _culInfo);
            tscmExportTemplate.Text = localResourceManager.GetString("tscmExportTemplate.Text", _culInfo);
            tscmImportTemplate.Text = localResourceManager.GetString("tscmImportTemplate.Text", _culInfo);
            tscmTrendLineToolSetting.Text = localResourceManager.GetString("tscmTrendLineToolSetting.Text", _culInfo);
            // The tstm items are the toolbar-menu counterparts of the context-menu tscm items.
            // They reuse the tscm keys, so both menus show identical texts.
            tstmTrendLineToolSetting.Text = localResourceManager.GetString("tscmTrendLineToolSetting.Text", _culInfo);
            tstmCrossLine.Text = localResourceManager.GetString("tscmCrossLine.Text", _culInfo);
            tstmTrendlineMode.Text = localResourceManager.GetString("tscmTrendlineMode.Text", _culInfo);
            tstmTechnicalSetting.Text = localResourceManager.GetString("tscmTechnicalSetting.Text", _culInfo);
            toolStripMenuItemChartDesignSetting.Text = localResourceManager.GetString("tscmChartDesignSetting.Text", _culInfo);
            tstmPriceScaleSetting.Text = localResourceManager.GetString("tscmPriceScaleSetting.Text", _culInfo);
            tstmChartDisplaySetting.Text = localResourceManager.GetString("tscmChartDisplaySetting.Text", _culInfo);
            tstmListCommentAlert.Text = localResourceManager.GetString("tscmListCommentAlert.Text", _culInfo);
            tstmTrendlineSetting.Text = localResourceManager.GetString("tscmTrendlineSetting.Text", _culInfo);
            tstmApplyTemplate.Text = localResourceManager.GetString("tscmApplyTemplate.Text", _culInfo);
            tstmSaveTemplate.Text = localResourceManager.GetString("tscmSaveTemplate.Text", _culInfo);
            tstmPrintChart.Text = localResourceManager.GetString("tscmPrintChart.Text", _culInfo);
            tstmExportCSV.Text = localResourceManager.GetString("tscmExportCSV.Text", _culInfo);
            tstmExportTemplate.Text = localResourceManager.GetString("tscmExportTemplate.Text", _culInfo);
            tstmImportTemplate.Text = localResourceManager.GetString("tscmImportTemplate.Text", _culInfo);
            // The chained assignment gives both sync cross-line items the same looked-up string.
            tscmSyncCrossLine.Text = tstmSyncCrossLine.Text = localResourceManager.GetString("tscmSyncCrossLine.Text", _culInfo);
            toolStripMenuItem35.Text = localResourceManager.GetString("toolStripMenuItem35.Text", _culInfo);
            toolStripMenuItem45.Text = localResourceManager.GetString("toolStripMenuItem45.Text", _culInfo);

            btnuptodate.Text = localResourceManager.GetString("btnuptodate.Text", _culInfo);
            // The label starts with the four open, high, low and close captions, each followed by
            // a single space.
            lblCurrentPrice.Text = str_open + " " + str_hight + " " + str_low + " " + str_close + " ";
            // GotFocus is wired up in code, so that focusing the picker runs
            // dateTimePicker1_GotFocus.
            dtpdatesel.GotFocus += new EventHandler(dateTimePicker1_GotFocus);

            this.ResumeLayout();
        }

        #region Local Control and control event - btn rule, trend, ... click

        private void btnactrule_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void btnacttrend_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// The MouseDown handlers pass setButtonImage the blue and white "click" variants of the
        /// button's icon. The matching MouseUp handlers below pass the normal variants back.
        /// </summary>
        private void btnacthozunit_MouseDown(object sender, MouseEventArgs e)
        {
            setButtonImage(btnacthozunit, Resources.chart_scale_click_blue, Resources.chart_scale_click_white);
        }
        private void btnactnote_MouseDown(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactnote, Resources.chart_datalist_click_blue, Resources.chart_datalist_click_white);
        }
        private void btnactmove_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void btnactchartobj_MouseDown(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactchartobj, Resources.chart_setting_click_blue, Resources.chart_setting_click_white);
        }
        private void btnactchartprint_MouseDown(object sender, MouseEventArgs e)
        {

            setButtonImage(btnactchartprint, Resources.chart_print_click_blue, Resources.chart_print_click_white);

        }
        private void btnactchartcsv_MouseDown(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactchartcsv, Resources.chart_csv_click_blue, Resources.chart_csv_click_white);
        }

        /// <summary>
        /// Releasing the rule button reloads the cross-line icon, so the button shows its normal
        /// image again.
        /// </summary>
        private void btnactrule_MouseUp(object sender, MouseEventArgs e)
        {
            loadCrossLineIcon();
        }
        private void btnacttrend_Click(object sender, EventArgs e)
        {
            // Drawing is suspended for the whole toggle and resumed at the end, so the layout
            // changes below appear in one repaint.
            SuspendDrawing();
            if (HRSFX033000.Instance().Visible)
            {
                // The flag is set before Close, so the closing tool window's handling can tell
                // that this button click closed it.
                isCloseTrendLineToolByClick = true;
                HRSFX033000.Instance().Close();
            }
            else
            {
                ShowHideInternalTrendTool();
                // The shared event is fired with a null sender and a synthetic left-button
                // argument: X is -10, and the Delta field carries the current trendLineIndex.
                EventCentral.GetInstance().FireEvent(null, new MouseEventArgs(MouseButtons.Left, -10, 0, 0, trendLineIndex));
            }
            ResumeDrawing();

        }
        private void ShowHideInternalTrendTool()
        {
            // Each call flips the open state, then re-lays out the panel and updates the menu
            // check marks to match the new state.
            isTrendLineToolOpen = !isTrendLineToolOpen;
            LoadUIByActrendButtonClick(isTrendLineToolOpen);
            ShowCheckMenuStripTrendLine(isTrendLineToolOpen);
            m_needToShowTrendlineSetting = false;
            // Closing the panel while the line editor is showing hides the editor and restores the
            // edit-type button image from trendlineOn[10]. It then puts back the previously chosen
            // tool.
            if (frmEditorLine.Visible && !isTrendLineToolOpen)
            {
                frmEditorLine.Visible = false;
                btnEditType.BackgroundImage = trendlineOn[10];
                // buttons is indexed by oldTrendLineIndex - 1, so a value below 1 would give a
                // negative index. Such a value, or Shutoff, falls back to Move. For example, an
                // oldTrendLineIndex of 3 resets buttons[2] to trendlineOff[2] and makes 3 the
                // current index.
                if (oldTrendLineIndex < 1 || oldTrendLineIndex == (int)TrendLineToolType.Shutoff)
                {
                    oldTrendLineIndex = (int)TrendLineToolType.Move;
                }

                buttons[oldTrendLineIndex - 1].BackgroundImage = trendlineOff[oldTrendLineIndex - 1];
                trendLineIndex = oldTrendLineIndex;

            }
        }
        private void LoadUIByActrendButtonClick(bool isOpen)
        {
            // When the panel is open, TopLineMenu is one 23-pixel row taller than when it is
            // closed: 46 or 23 with the menu line shown, 23 or 0 without it.
            if (isOpen)
            {
                if (OtherChartSetting.IsMenuLineDisplay)
                {
                    TopLineMenu.Size = new Size(607, 46);
                }
                else
                {
                    TopLineMenu.Size = new Size(607, 23);
                }
                trendlinePanel.Visible = true;

                // BeginInvoke queues ArrangeControlsFromTrendlineToolSetting to run after the
                // current message. It then sees the panel as visible and the new menu size already
                // applied.
                BeginInvoke((MethodInvoker)(() =>
                {
                    ArrangeControlsFromTrendlineToolSetting();
                }));

                // panel3 starts right under TopLineMenu at x = 5. Its fixed height here is
                // replaced by the stretch to the form bottom further down.
                panel3.Location = new Point(5, TopLineMenu.Bottom);
                panel3.Size = new Size(25, 283);
            }
            else
            {
                trendlinePanel.Visible = false;


                if (OtherChartSetting.IsMenuLineDisplay)
                {
                    TopLineMenu.Size = new Size(607, 23);
                }
                else
                {
                    TopLineMenu.Size = new Size(607, 0);
                }
                panel3.Size = new Size(25, 308);
                panel3.Location = new Point(5, TopLineMenu.Bottom);


            }

            clientpanel.Location = new Point(TopLineMenu.Left, TopLineMenu.Bottom);
            // clientpanel fills the space below the menu, less panel2 and a 6-pixel margin. For
            // example, a client height of 600, a menu bottom of 46 and a panel2 height of 40 give
            // 600 - 46 - 40 - 6 = 508.
            int newHeight = ClientSize.Height - clientpanel.Top - this.panel2.Height - 6;
            int newWidth = ClientSize.Width - TopLineMenu.Left - 6;
            clientpanel.Size = new Size(newWidth, newHeight);

            // panel3 is stretched down to 6 pixels above the form's bottom edge, whatever height
            // was set for it above.
            int newPanel3Height = ClientSize.Height - panel3.Top - 6;
            panel3.Height = newPanel3Height;

            // The trend button is invalidated so it repaints to show the new open or closed state.
            btnacttrend.Invalidate();
        }

        private void btnacttrend_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the trend button fires the shared event with this form as sender and a
            // synthetic argument whose X is -9.
            EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -9, 0, 0, 0));

        }

        private void btnacthozunit_MouseUp(object sender, MouseEventArgs e)
        {
            setButtonImage(btnacthozunit, Resources.chart_scale_blue, Resources.chart_scale_white);
        }

        private void btnactnote_MouseUp(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactnote, Resources.chart_datalist_blue, Resources.chart_datalist_white);
        }

        private void btnactmove_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void btnactchartobj_MouseUp(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactchartobj, Resources.chart_setting_blue, Resources.chart_setting_white);
        }

        private void btnactchartprint_MouseUp(object sender, MouseEventArgs e)
        {

            setButtonImage(btnactchartprint, Resources.chart_print_blue, Resources.chart_print_white);

        }

        private void btnactchartcsv_MouseUp(object sender, MouseEventArgs e)
        {
            setButtonImage(btnactchartcsv, Resources.chart_csv_blue, Resources.chart_csv_white);
        }

        #endregion
        #region Don't know

        private void panel4_MouseMove(object sender, MouseEventArgs e)
        {

            // The pointer position is converted from panel4 coordinates to screen coordinates, and
            // then into the up-to-date button's client space, to test whether it lies over that
            // button.
            Point ptClent = new Point();
            ptClent.X = e.X;
            ptClent.Y = e.Y;
            Point ptScreen = panel4.PointToScreen(ptClent);
            Point point = btnuptodate.PointToClient(ptScreen);
            if (btnuptodate.ClientRectangle.Contains(point))
            {
                // _isUpToDateTooltip makes the tooltip appear once on entering the button rather
                // than on every move. Capturing the mouse keeps panel4 receiving moves after the
                // pointer leaves, so the hide branch can run.
                if (!_isUpToDateTooltip)
                {

                    toolTip1.Show(_rm32000.GetString("btnuptodateToolTip", _culInfo), panel4, e.X + 5, e.Y + 5);
                    _isUpToDateTooltip = true;
                    panel4.Capture = true;
                }
            }
            else
            {
                if (_isUpToDateTooltip)
                {
                    toolTip1.Hide(panel4);
                    _isUpToDateTooltip = false;
                    panel4.Capture = false;
                }
            }

            // Only a child whose exact type is PDateTimePicker, and which is disabled, gets the
            // disabled-state tooltip. It appears at the picker's bottom-right corner for 5000 ms.
            Control cCtrl = panel4.GetChildAtPoint(e.Location);
            if (cCtrl != null)
            {
                PDateTimePicker cDtpDate = null;
                if (cCtrl.GetType() == typeof(PDateTimePicker))
                {
                    cDtpDate = (PDateTimePicker)cCtrl;

                }

                if (cDtpDate != null)
                {
                    if (!cDtpDate.Enabled)
                    {
                        // _currentToolTipControl keeps the tooltip from being reshown while the
                        // pointer stays on the same picker. Moving onto any other child, or onto
                        // no child, hides the tooltip and clears the field.
                        if (_currentToolTipControl == null)
                        {
                            toolTip1.GetToolTip(cDtpDate);
                            toolTip1.Show(_rm32000.GetString("toolTipDisable", _culInfo), cDtpDate, cDtpDate.Width, cDtpDate.Height, 5000);
                            _currentToolTipControl = cDtpDate;
                        }

                    }
                }
                else
                {
                    {
                        if (_currentToolTipControl != null)
                        {
                            toolTip1.Hide(_currentToolTipControl);
                        }
                        _currentToolTipControl = null;
                    }
                }

            }
            else
            {
                {
                    if (_currentToolTipControl != null)
                    {
                        toolTip1.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }



        }

        #endregion
        #region Form and Window event handler

        private void HRSFX032000_ParentChanged(object sender, EventArgs e)
        {
            // The form title is copied from the MDI control panel's text whenever the form's
            // parent changes.
            this.Text = this.mdiControlPanel1.Text;
        }

        private void HRSFX032000_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored while the data thread is in any state other than INACTIVE, or while
            // no trend-line list exists.
            if (_dataThread != null && _dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE) return;
            if (_trendLineList == null) return;

            bool isDeleteTrendline = false;
            bool isMustFireChangeKeyState = false;
            // Delete acts only while TrendlineIndex equals 8. It removes the first line marked
            // IsSelecting and stops, so at most one line goes per key press.
            if (e.KeyCode == Keys.Delete && TrendlineIndex == 8)
            {
                for (int i = 0; i < _trendLineList.Count; i++)
                {
                    if (_trendLineList[i].IsSelecting)
                    {
                        _trendLineList.Remove(_trendLineList[i]);
                        isDeleteTrendline = true;
                        break;
                    }
                }
            }
            if (e.KeyCode == Keys.ControlKey)
            {
                _isControlKeyDown = true;
                isMustFireChangeKeyState = true;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                _isShiftKeyDown = true;
                isMustFireChangeKeyState = true;
            }

            // The quick-function event fires with false only on the first KeyDown of a Ctrl or
            // Shift press, because _isKeyDown blocks auto-repeat. It also needs the trend tool to
            // be active and no quick function to be in use.
            if (IsActiveTrendLineTool & isMustFireChangeKeyState)
            {
                if (ChartQucikFunctionKeyChangeEvent != null && !_isKeyDown)
                {
                    if (_quickFunctionTrendLine == QuickFunctionTrendlineEnum.None)
                        ChartQucikFunctionKeyChangeEvent(false);
                }

            }

            // _isKeyDown is set only after the check above, and KeyUp clears it again, so holding
            // a key fires the change once.
            _isKeyDown = true;
            if (isDeleteTrendline)
            {
                // After a deletion the shared trend-line collection is refreshed from this list,
                // and the event is fired with X = -8. Each step has its own try/catch, so a
                // failure in the event still lets the chart redraw, and errors are only written to
                // the console.
                TrenLineCollection.copyTrendline(_trendLineList);

                try
                {
                    EventCentral.GetInstance().FireEvent(this, new MouseEventArgs(MouseButtons.Left, -8, 0, 0, 0));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                try
                {
                    DoDrawStdChart();
                    this.chartStd.Refresh();
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }

            }
        }

        private void resize()
        {
            this.SuspendLayout();
            int newHeight = ClientSize.Height;
            int newWidth = ClientSize.Width;

            // The client width is recorded in _oldWidth. The rest of the layout is computed from
            // the current ClientSize.
            _oldWidth = newWidth;
            // The client panel and panel2 take the width left of the menu, less a 6-pixel margin.
            // The client panel's height also leaves room for panel2.
            int newClientHeight = newHeight - clientpanel.Top - this.panel2.Height - 6;
            int newClientWidth = ClientSize.Width - TopLineMenu.Left - 6;
            clientpanel.Size = new Size(newClientWidth, newClientHeight);
            panel2.Width = newClientWidth;

            this.pnlScrollZoom.Left = 1;
            this.pnlScrollZoom.Width = this.panel2.Width - 1;
            this.pnlScrollZoom.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

            lblCurrentPrice.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            lblCurrentPrice.Width = panel2.Width - 1;

            TopLineMenu.Width = newClientWidth;

            int newPanel3Height = ClientSize.Height - panel3.Top - 6;
            panel3.Height = newPanel3Height;

            // The price-axis trackbar is as tall as the smaller of two values: btnactchartobj's Y,
            // or the space in panel3 below the trackbar less 21 pixels. For example, a client
            // height of 300 and a trackbar Y of 100 give 179, unless btnactchartobj's Y is
            // smaller. btnactmove then sits 3 pixels below it.
            trackBarChangePriceAxis.Height = Math.Min(btnactchartobj.Location.Y, panel3.ClientSize.Height - trackBarChangePriceAxis.Location.Y - 21);
            btnactmove.Location = new Point(btnactmove.Location.X, trackBarChangePriceAxis.Top + trackBarChangePriceAxis.Height + 3);

            // When the client panel is no taller than panel2, panel2 is pinned to the form's
            // bottom edge. Otherwise it sits directly under the client panel.
            if (clientpanel.Height <= panel2.Height)
            {
                panel2.Location = new Point(panel3.Left + panel3.Width, this.Height - panel2.Height - 6);
            }
            else
            {
                panel2.Location = new Point(panel3.Left + panel3.Width, clientpanel.Top + clientpanel.Height);
            }
            // When the form is so short that panel2 would reach the top menu (within 2 pixels),
            // panel2 and its zoom and scroll controls are hidden. They are shown again only once
            // there is room.
            if (panel2.Top <= TopLineMenu.Top + 2)
            {
                panel2.Visible = false;
                cbbchartzoom.Visible = false;
                hsbchartmove.Visible = false;
            }
            else
            {
                if (!panel2.Visible)
                {
                    panel2.Visible = true;
                    cbbchartzoom.Visible = true;
                    hsbchartmove.Visible = true;
                }
            }

            this.ResumeLayout();
            panel2.Refresh();

            // The first tech panel's height is recorded whenever it is positive and has changed,
            // and the start-up layout check below compares against this value.
            if (mPanelTechChartArray[0].Height > 0
                && mHeightOfPanelChartOnStartUp != mPanelTechChartArray[0].Height)
            {
                mHeightOfPanelChartOnStartUp = mPanelTechChartArray[0].Height;
            }
            // The technical charts are laid out only when the form is taller than 25 pixels. The
            // flag stays set while the panel gives 50 pixels or fewer per shown chart, so the next
            // resize tries again. For example, 3 charts in a 140-pixel panel stay pending.
            if (isNeedToShowStdTechChart && this.Height > 25)
            {
                CalcHeightOfChartAreaArray();


                showStdTechChart();
                if (mPanelTechChartArray[0].Height <= (50 * GetNumberOfTechChartShowed()))
                {
                    isNeedToShowStdTechChart = true;
                }
                else
                {
                    isNeedToShowStdTechChart = false;
                }
            }
            _isFormResizing = false;
            // On start-up, with the panel height unchanged, each area height is rebuilt from its
            // split ratio. For example, a ratio of 0.6 and a 400-pixel panel give 240. If the
            // running total exceeds the recorded height, the heights are recalculated from scratch
            // instead.
            if (this.mIsLoadOnStartup && this.mHeightOfPanelChartOnStartUp == mPanelTechChartArray[0].Height)
            {
                int startPos = 0; //the start position of technical chart
                for (int i = 0; i < _chartAreaHeightArray.Length; i++)
                {
                    int height = (int)(mRatioSpliterArray[i] * this.mPanelTechChartArray[0].Height);
                    this._chartAreaHeightArray[i] = height;
                    //register in case resize on startup, this.mHeightOfPanelChartOnStartUp mostly 
                    //always give smaller value than current one
                    startPos += this._chartAreaHeightArray[i];
                    if (startPos > this.mHeightOfPanelChartOnStartUp)
                    {
                        CalcHeightOfChartAreaArray();
                        break;
                    }
                }
                showStdTechChart();
            }

        }


        #endregion

        #region reset and close
        public static void resetFactoryData()
        {
            // _isReset is set first, so the closing charts do not save their last template while
            // the settings are being reset.
            _isReset = true;
            // The chart's saved data (trend lines, start-up templates, comments and alerts) lives
            // in the application setting, which the caller deletes next; the lists are emptied
            // here so nothing of it is written back while the windows close.
            AppCode.Chart.Data.ChartSettings chartSettings = PenguinApplicationSetting.Instance().Chart;
            if (chartSettings != null)
            {
                chartSettings.TrendlineSettings = new List<Penguin.AppCode.Chart.Trenline.ObjectBase>();
                chartSettings.StartUpTemplateSettings = new List<Penguin.AppCode.Data.Setting.Chart.StartUpTemplate>();
            }
            // The trend lines in memory and the cached XML documents are cleared too. Otherwise
            // the old settings would be saved again or reused.
            TrenLineCollection.Instance().Clear();
            SettingTemplateXMLParsers.m_Doc = null;
            SettingTemplateXMLParsers.m_DocOtherChart = null;
        }

        public static void CloseAllChart()
        {
            // The count is read before the loop, so the loop runs that many times, and each pass
            // reads index 0 of _allCharts. Charts already marked _isClosed are skipped, and
            // afterwards the list is cleared and every EventCentral callback is removed.
            int count = _allCharts.Count;
            for (int i = 0; i < count; i++)
            {
                HRSFX032000 chart = (HRSFX032000)(_allCharts[0]);
                if (!chart._isClosed)
                    chart.Close();
            }
            _allCharts.Clear();
            EventCentral.GetInstance().RemoveAllCallBack();
        }

        #endregion

        private void btnuptodate_Click(object sender, EventArgs e)
        {
            // The picker's Tag is cleared before the date data thread is restarted with true.
            dtpdatesel.Tag = null;
            this.RestartDateDataThread(true);
        }
        private void panel4_MouseLeave(object sender, EventArgs e)
        {
            {
                // When the pointer leaves panel4, any picker tooltip is hidden and the tracking
                // field is reset, so it can show again on the next entry.
                if (_currentToolTipControl != null)
                {
                    toolTip1.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        private void HRSFX032000_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.CreateGraphics();
        }


        public void DoPosHightLightOrder(string _strPosid)
        {
        }

        private void dateTimePicker1_GotFocus(object sender, EventArgs e)
        {
            // Unless the text equals the marker string compared here, it is rewritten to the
            // selected day in yyyy/MM/dd form. Invariant culture keeps the separators the same
            // under any locale.
            if (dtpdatesel.Text != "#/@/$")
                dtpdatesel.Text = dtpdatesel.SelectedDayValue.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
        }

        private void dtpdatesel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is marked as handled, so typed characters never reach the picker and
            // the date can only be changed through its own UI.
            e.Handled = true;
        }

        private void dtpdatesel_ValueChanged(object sender, EventArgs e)
        {
            // Any date change enables the up-to-date button again.
            btnuptodate.Enabled = true;
        }

        public void DoCloseThread()
        {
            // _isClosed makes this run only once. The data handler is detached before Stop, so
            // OnDataReceived stops being called. Removing a new delegate instance works because
            // delegate equality compares target and method.
            if (!_isClosed)
            {
                if (_dataThread != null)
                {
                    _dataThread.NotifyHandler -= new cDataThread.ChartCallBackHandle(OnDataReceived);
                    _dataThread.Stop();
                    _dataThread = null;
                }
                EventCentral.GetInstance().NotifyHandler -= new CallBackHandle(HRSFX032000_NotifyHandler);

                _isClosed = true;
            }
        }

        private void HRSFX032000_VisibleChanged(object sender, EventArgs e)
        {
            // The background layer is drawn each time the form becomes visible. The charts are
            // redrawn only when the thread holds data and the calculation has points.
            if (this.Visible)
            {
                DoDrawBackGroudLayer();
                if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0) return;

                try
                {
                    // Drawing holds chartStd.m_Lock while reading the calculated data, and any
                    // exception during the redraw is swallowed.
                    lock (chartStd.m_Lock)
                    {
                        if (_basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0)
                            return;

                        ResetScrollBar();

                        DoDrawAllCharts();
                        DoRefresh();
                    }
                }
                catch
                {
                }
            }
        }

        #region Event Handler/Raiser
        private void btnactdesign_Click(object sender, EventArgs e)
        {
            // The design button is marked as clicked and repainted before the design settings are
            // shown, owned by the top-most form. Focus then returns to the control that last had
            // it.
            btnactdesign.IsClicked = true;
            btnactdesign.Refresh();
            _frmChartSetting.ShowDesignSetting(CommonUtility.GetTopMostForm(this), this);


            if (mFocusedControl != null)
            {
                mFocusedControl.Focus();
            }
        }
        private void chartStd_DoubleClick(object sender, EventArgs e)
        {

            // A double click does nothing while the data thread is active. _dataThread is read
            // here without a null check.
            if (_dataThread.State != CommonValue.RefreshDataStateEnum.INACTIVE) return;
            if ((_collapseAreaHeight == 4 || _numStdVisible > 2))
            {
                // The header band starts at Top4PriceArea and is MarginTopTech per visible chart
                // beyond two, plus the collapse height, tall. For example, values of 15, 4 and 4
                // give 15 * 2 + 4 + 0.5 = 34.5 pixels. Double-clicking inside it toggles element 8
                // of the collapse flags and reprocesses the data.
                RectangleF priceArea = new RectangleF(1, Top4PriceArea, this.chartStd.Width - 2.5f, MarginTopTech * (_numStdVisible - 2) + _collapseAreaHeight + 0.5f);
                if (priceArea.Contains((e as MouseEventArgs).Location))
                {
                    _isColapseChartHeaderTexArray[8] = !_isColapseChartHeaderTexArray[8];
                    this.HandleDataReturn();
                }
            }
        }


        #endregion

        private void HRSFX032000_ChartCrosslineSynchronizationEvent(ChartCrosslineSynchronizationArgs args)
        {
            // Events from a workspace other than the current one are ignored. SwitchMode only
            // mirrors the sync setting into both menu checks and the rule button's icon.
            if (args == null || Workspace != Penguin.AppCode.Data.Workspace.Current) return;
            switch (args.TypeArg)
            {
                //  Switch synchronization mode
                case ChartCrosslineSynchronizationArgs.TypeArgEnum.SwitchMode:
                    tscmSyncCrossLine.Checked = tstmSyncCrossLine.Checked = Workspace.IsCrosslineSync;
                    this.btnactrule_ChangeIconBySyncStatus();
                    break;

                //  Change cross-line position
                case ChartCrosslineSynchronizationArgs.TypeArgEnum.SyncMode:
                    if (_basicChartCalc == null) return;
                    // A chart ignores the sync events it sent itself, as well as any that arrive
                    // before its calculation or runtime objects exist.
                    if (args.Sender.Equals(_id)) return;
                    if (_runtimeObjectList == null) return;

                    // The work is queued with BeginInvoke onto the form's thread. The returns
                    // inside the lambda end only the queued call.
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            //  Initialization
                            _chartDateValue = args.DateTimeValue;
                            _chartValue = args.PriceValue;

                            double[] minmax = _stdMinMax;
                            double scaleVal = CalcScaleValue(minmax);

                            // offsetY is the height above the price plot, and the same sum is used
                            // in the key-change handler. X comes from the event's time within the
                            // current viewport, and Y from the price mapped onto the plot's height
                            // over a range narrowed by scaleVal.
                            int offsetY = MarginTopTech * (_numStdVisible - 2)
                                        + TimeAxisHeightArea + Top4PriceArea
                                        + _collapseAreaHeight;
                            _lastMousePointDoubleOnChart = new PointDouble(_basicChartCalc.TrendGetXAtTime(args.StrictDateTime, chartStd.Width,
                                chartStd.Width - _marginRight - 5, 5, _startViewPort, _viewPortWidth),
                                xutil.MapValueToY(minmax[0] + scaleVal, minmax[1] - scaleVal,
                                                    chartStd.Height - offsetY - 5, _chartValue) + offsetY);

                            if (_runtimeObjectList.Count > 0)
                            {
                                // The first runtime object is cast to the cross line. Only a
                                // visible cross line gets the new point, and the redraw is skipped
                                // when the form is minimized or the point lies past the chart's
                                // right edge.
                                cCrossLineObj crossLine = (cCrossLineObj)_runtimeObjectList[0];

                                if (crossLine != null && crossLine.m_bIsVisible)
                                {
                                    _mousePointChartStd = _lastMousePointDoubleOnChart.ToPointF();
                                    _mouseOnChartStd = true;
                                    _mouseOnTechChart1 = _mouseOnTechChart2 = _mouseOnTechChart3 = _mouseOnTechChart4 =
                                        _mouseOnTechChart5 = _mouseOnTechChart6 = _mouseOnTechChart7 = _mouseOnTechChart8 = false;


                                    if (this.AttachedState == (int)Penguin.Controls.TabMDI.TAB_STATE.MINIMIZE || this.WindowState == FormWindowState.Minimized)
                                        return;
                                    if (_mousePointChartStd.X > chartStd.Width) return;

                                    //  Refresh chart of Penguin
                                    DoDrawAllCharts();
                                    DoForceRefresh();
                                }
                            }

                        }
                        catch (Exception)
                        {
                        }
                    }));

                    break;
            }
        }
        #region change state of Trenline tool when change state of Key
        private void HRSFX032000_ChartQucikFunctionKeyChangeEvent(bool isKeyUp)
        {
            // On key up, the first selected trend line is deselected, the chart is redrawn and the
            // cursor goes back to an arrow. Only that one line is handled.
            if (isKeyUp == true)
            {
                if (_trendLineList == null)
                {
                    return;
                }

                for (int i = 0; i < _trendLineList.Count; i++)
                {
                    if (_trendLineList[i].Selected == true)
                    {
                        _trendLineList[i].Selected = false;
                        DoDrawStdChart();

                        chartStd.Refresh();
                        this.Cursor = Cursors.Arrow;
                        break;
                    }
                }
            }
            else
            {
                // On key down, the trend line under the cursor is searched for using the same
                // range and offset as drawing. A result above -1 means a hit, which triggers a
                // redraw.
                double[] minmax = _stdMinMax;
                double scaleVal = CalcScaleValue(minmax);
                double minVal = minmax[0] + scaleVal;
                double maxVal = minmax[1] - scaleVal;
                int offsetY = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
                int searchResult = SearchTrendlineByMousePosition(minVal, maxVal, offsetY, chartStd.PointToClient(Cursor.Position));
                if (searchResult > -1)
                {
                    DoDrawStdChart();
                    chartStd.Refresh();
                }
            }
        }
        #endregion

        private void HRSFX032000_KeyUp(object sender, KeyEventArgs e)
        {
            // _isKeyDown is cleared on any key release, which lets the next Ctrl or Shift press
            // fire the change event again. Here the event is raised with true.
            _isKeyDown = false;
            bool isMustFireChangeKeyState = false;
            if (e.KeyCode == Keys.ControlKey)
            {
                _isControlKeyDown = false;
                isMustFireChangeKeyState = true;
            }
            if (e.KeyCode == Keys.ShiftKey)
            {
                _isShiftKeyDown = false;
                isMustFireChangeKeyState = true;
            }
            if (IsActiveTrendLineTool & isMustFireChangeKeyState)
            {
                if (ChartQucikFunctionKeyChangeEvent != null)
                {
                    if (_quickFunctionTrendLine == QuickFunctionTrendlineEnum.None)
                        ChartQucikFunctionKeyChangeEvent(true);
                }
            }

        }

        #region caculate scale value
        /// <summary>
        /// Calculate scale chart
        /// </summary>
        /// <param name="minMaxArr">min price and max price in display area</param>
        private double CalcScaleValue(double[] minMaxArr)
        {
            // The trackbar's inverted value, less 100, scales a forty-fifth of the price range and
            // is then divided by 5. For example, a value of 110 with min 100 and max 190 gives 10
            // * 2 / 5 = 4, so the range shown becomes 104 to 186. A value of 100 gives 0, and
            // values below 100 widen the range.
            return ((double)(trackBarChangePriceAxis.ValueInvertion - 100) * ((minMaxArr[1] - minMaxArr[0]) / 45.0)) / 5.0;


        }
        private double CalcScaleValue(double[] minMaxArr, double offsetX, double offsetY)
        {
            // Both branches use the formula of the one-argument overload, so the same array gives
            // the same result.
            double result;
            if (isMoveChart)
            {

                result = ((double)(trackBarChangePriceAxis.ValueInvertion - 100) * ((minMaxArr[1] - minMaxArr[0]) / 45.0)) / 5.0;

            }
            else
            {
                result = ((double)(trackBarChangePriceAxis.ValueInvertion - 100) * ((minMaxArr[1] - minMaxArr[0]) / 45.0)) / 5.0;

            }
            return result;

        }

        #endregion
        private void trackBarChangePriceAxis_ValueChanged(object sender, EventArgs e)
        {
            // Any trackbar change redraws the price chart with the new scale value.
            DoDrawStdChart();
            DoRefresh();
        }
        private void ResetTrackerPriceAxis()
        {
            // The handler is detached while the value is centred, so the reset causes no redraw.
            // For example, a range of 0 to 200 gives 100, which makes the scale value 0.
            trackBarChangePriceAxis.ValueChanged -= trackBarChangePriceAxis_ValueChanged;
            trackBarChangePriceAxis.Value = (trackBarChangePriceAxis.Maximum + trackBarChangePriceAxis.Minimum) / 2;
            trackBarChangePriceAxis.ValueChanged += trackBarChangePriceAxis_ValueChanged;
        }
        private bool ValidateChartDataProvider()
        {
            // Valid means the data thread exists and holds at least one data item.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return false;
            else
                return true;
        }
    }
}
