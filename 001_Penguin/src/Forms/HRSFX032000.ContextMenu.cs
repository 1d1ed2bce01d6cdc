/*
 * Handles the chart form's context menus and a few related chart events. Target-rate mail
 * registration runs on a background worker: it picks an address from the application setting or
 * the server mail setting, posts a confirm-update request, counts the stored rate settings and
 * reports the result on the UI thread. The other handlers build orders for the parent HRSFX002000
 * form, open modal setting dialogs centred on this form, and toggle crossline and trendline modes
 * while keeping the toolbar buttons and both menu strips in step. They also export CSV, import and
 * export templates, and delete alert settings, broadcasting the removed ones through EventCentral.
 * LoadSetting loads templates and trendlines; the shared TrenLineCollection is filled once, and
 * every later call copies from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Data;
using System.Linq;

using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.SettingTemplate;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using HRSFX033000 = Penguin.Dialogs.HRSFX033000;
using HRSFX032008 = Penguin.Dialogs.HRSFX032008;
using HRSFX031000 = Penguin.Languages.HRSFX031000;
using HRSFX014001 = Penguin.Languages.HRSFX014001;


using Penguin.AppCode.Chart.Trenline;


using System.IO.Compression;
using Penguin.Core;
using Penguin.Core.HTTP;
using MailHttpMapping = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms
{
    public partial class HRSFX032000 : MDIForm, Penguin.Controls.Components.IPDateTimePickerDelegate
    {
        #region Target market response processing event
        /// <summary>
        /// Target market background process
        /// </summary>
        private void bgwMail_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // The worker's argument is unboxed as an int mail type, so any other argument type
            // makes this cast throw.
            int targetMailType = (int)e.Argument;
            string targetEmail = "";
            // Both the mail setting object and its DefaultMail are null-checked before use, so a
            // missing setting just leaves the address empty.
            if (PenguinApplicationSetting.Instance().TargetMailSetting != null
                && PenguinApplicationSetting.Instance().TargetMailSetting.DefaultMail != null) {
                targetEmail = PenguinApplicationSetting.Instance().TargetMailSetting.DefaultMail;
            }
            // Starts at 20 and is replaced only when the rate-setting request succeeds and returns
            // at least one entry. A failed or empty reply keeps 20, which gives a remaining count
            // of 0.
            int numberOfRemainEmails = 20;
            // The server mail setting is refreshed only when no default address is configured
            // locally.
            if (string.IsNullOrEmpty(targetEmail)) {
                var response = Penguin.AppCode.Data.Collection.MailSetting.Instance().UpdateData();
                if (response.sCode == ActiveFxApi.SUCCESS_CONNECTION) {
                    var mailSettingDto = Penguin.AppCode.Data.Collection.MailSetting.Instance().MailDelivery;
                    // The PC address is preferred over the mobile one. If both are empty the
                    // address stays empty and the no-address message at the end is shown.
                    if (!mailSettingDto.MailSettingDto.mailAddress.Equals(string.Empty)) {
                        targetEmail = mailSettingDto.MailSettingDto.mailAddress;
                    }
                    else if (!mailSettingDto.MailSettingDto.mobileMailAddress.Equals(string.Empty)) {
                        targetEmail = mailSettingDto.MailSettingDto.mobileMailAddress;
                    }
                }
                else if (response.sCode == ActiveFxApi.FORCE_LOGOUT) {
                    // DoWork runs off the UI thread, so every message is posted to the form with
                    // BeginInvoke. The worker returns without waiting for the message.
                    this.BeginInvoke(new MethodInvoker(delegate {
                        CommonUtility.ShowMessage(new ResourceManager(typeof(HRSFX014001)).GetString(ERRORCODE_001, _culInfo), null, response.sMessage, this);

                    }
                    ));
                    // Returning here skips the confirm-update request entirely, because the
                    // session can no longer be used.
                    return;
                }
                else if (response.sCode != string.Empty)
                {
                    // Any other non-empty code gets the same message as a forced logout. An empty
                    // non-success code matches no branch and falls through with an empty address.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        CommonUtility.ShowMessage(new ResourceManager(typeof(HRSFX014001)).GetString(ERRORCODE_001, _culInfo), null, response.sMessage, this);
                    }
                    ));
                    return;
                }
            }

            if (!string.IsNullOrEmpty(targetEmail)) {
                // The request body is built from both the mail type and the chosen address, so the
                // address must be resolved first.
                string updateSTMConfirm = GetConfirmUpdateJson(targetMailType, targetEmail);

                MailHttpMapping mailHttp = new MailHttpMapping();
                // The endpoint URL is the API base plus the confirm-update path, joined with plain
                // string concatenation.
                string url = ActiveFxApi.API_BASE_URL + ActiveFxApi.SPECIFIED_RATE_CONFIRM_UPDATE;
                var confirmandUpdate = mailHttp.WebMethod(updateSTMConfirm, url);

                // Only a successful confirm-update leads to the remaining-count lookup. Failures
                // are reported with ERRORCODE_009 instead.
                if (confirmandUpdate.sCode == ActiveFxApi.SUCCESS_CONNECTION)
                {
                    //get alter all count remaining.
                    var Settingresponse = SpecifiedRateSettingAPI.getSpecifiedRateSetting(PDBase.Instance().SessionId);

                    // The rate settings are requested with the current session id, and the reply
                    // JSON is parsed into SpecifiedRateSettingService.
                    if (Settingresponse.sCode == ActiveFxApi.SUCCESS_CONNECTION)
                    {
                        SpecifiedRateSettingService settingParams = new SpecifiedRateSettingService();
                        settingParams.ParseJson(Settingresponse.sRespJson);
                        // A null or empty list is treated as no reply, so the default of 20 is
                        // kept.
                        if (settingParams.SpecifiedRateSettingDtos != null && settingParams.SpecifiedRateSettingDtos.Count > 0) {
                            numberOfRemainEmails  = settingParams.SpecifiedRateSettingDtos.Count;
                        }
                    }

                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        ResourceManager rm = new ResourceManager(typeof(HRSFX014001));

                        string messageTitle = string.Empty;
                        string messageContent = string.Empty;
                        // Remaining slots are 20 minus the stored count. For example, 5 stored
                        // settings give 15, and 20 stored settings give 0.
                        var remainEmails = 20 - numberOfRemainEmails;
                        // When remainEmails is 0 the ERRORCODE_080 text is used; otherwise
                        // ERRORCODE_065.
                        if (remainEmails == 0) {
                             messageTitle = rm.GetString(ERRORCODE_080, _culInfo);
                        }
                        else {
                             messageTitle = rm.GetString(ERRORCODE_065, _culInfo);
                        }
                       
                        // The chosen resource text serves as a format string: {0} receives a line
                        // break and {1} receives the remaining count.
                        messageContent = string.Format(messageTitle, Environment.NewLine, remainEmails);
                        CommonUtility.ShowMessage(rm.GetString(ERRORCODE_060, _culInfo), null, messageContent, this);
                    }
                    ));
                    return;
                }
                else if (confirmandUpdate.sCode == ActiveFxApi.FORCE_LOGOUT)
                {
                    // A forced logout at this stage shows ERRORCODE_009 with the server's message.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        CommonUtility.ShowMessage(new ResourceManager(typeof(HRSFX014001)).GetString(ERRORCODE_009, _culInfo), null, confirmandUpdate.sMessage, this);

                    }
                    ));
                    return;
                }
                else if (confirmandUpdate.sCode != string.Empty)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        CommonUtility.ShowMessage(new ResourceManager(typeof(HRSFX014001)).GetString(ERRORCODE_009, _culInfo),
                        null, confirmandUpdate.sMessage, this);
                    }
                    ));
                    return;
                }

            }
            else {
                // Reached when neither the local setting nor the server gave an address. Nothing
                // is sent to the server.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ResourceManager rm = new ResourceManager(typeof(HRSFX014001));
                    CommonUtility.ShowMessage(rm.GetString(ERRORCODE_056, _culInfo), null,
                        rm.GetString(ERRORCODE_005, _culInfo), this);
                }));
            }
        }
        /// <summary>
        /// เลือกเมนูเรท dialog สำหรับตั้งค่าให้ระบบแจ้งเตือนอีเมล เมื่อเรทวิ่งไปในราคา อาทิ เรทวิ่งตัดเหนือ / ใต้ Price/PreviousDayHighPrice/ PreviousDayLowPrice
        /// </summary>
        private void tscmTargetMailSetting_AbovePrice_Click(object sender, EventArgs e)
        {
            // Each of the six target-mail menu items passes its own code, 1 to 6, to
            // CallingTargetMailSettingAPI.
            CallingTargetMailSettingAPI(1);
        }

        private void tscmTargetMailSetting_BelowPrice_Click(object sender, EventArgs e)
        {
            CallingTargetMailSettingAPI(2);
        }

        private void tscmTargetMailSetting_AbovePreviousDayHighPrice_Click(object sender, EventArgs e)
        {
            CallingTargetMailSettingAPI(3);
        }

        private void tscmTargetMailSetting_BelowPreviousDayHighPrice_Click(object sender, EventArgs e)
        {
            CallingTargetMailSettingAPI(4);
        }

        private void tscmTargetMailSetting_AbovePreviousDayLowPrice_Click(object sender, EventArgs e)
        {
            CallingTargetMailSettingAPI(5);
        }

        private void tscmTargetMailSetting_BelowPreviousDayLowPrice_Click(object sender, EventArgs e)
        {
            CallingTargetMailSettingAPI(6);
        }

        #endregion



        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // Builds an order for the pair shown in the combo box. The pair code is looked up from
            // its text in the current pair list. orderType is 1 here and 2 in the next handler.
            OrderItem item = new OrderItem();
            item.currencyPairText = cbbcurrentpair.Text;
            item.currencyPairCode = xutil.findCurCode(item.currencyPairText, CurencyPairs.Instance().Current);
            item.orderType = 1;
            ((HRSFX002000)(Workspace.Parent)).OrderBuy(item, this);
            this.Focus();
        }
        private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            OrderItem item = new OrderItem();
            item.currencyPairText = cbbcurrentpair.Text;
            item.currencyPairCode = xutil.findCurCode(item.currencyPairText, CurencyPairs.Instance().Current);
            item.orderType = 2;
            ((HRSFX002000)(Workspace.Parent)).OrderBuy(item, this);
            this.Focus();
        }

        /// <summary>
        /// Places an order at the chart value rather than the market rate. The execution condition
        /// depends on which side of the current rate that value lies.
        /// </summary>
        private void tscmOrderBuyAtRate_Click(object sender, System.EventArgs e)
        {
            OrderItem item = new OrderItem();
            item.currencyPairText = cbbcurrentpair.Text;
            item.currencyPairCode = xutil.findCurCode(item.currencyPairText, CurencyPairs.Instance().Current);
            item.orderType = 1;
            item.orderMethod = 1;
            // Buy: a chart value above the current rate gives condition 3, and an equal or lower
            // value gives 2. For example, 110.50 against 110.20 gives 3.
            if (_chartValue > _currentRatePrice)
                item.exeCondition = 3;
            else
                item.exeCondition = 2;

            item.specRateValue = _chartValue.ToString();


            ((HRSFX002000)(Workspace.Parent)).OrderBuy(item, this);

        }

        private void tscmOrderSellAtRate_Click(object sender, System.EventArgs e)
        {
            OrderItem item = new OrderItem();
            item.currencyPairText = cbbcurrentpair.Text;
            item.currencyPairCode = xutil.findCurCode(item.currencyPairText, CurencyPairs.Instance().Current);
            item.orderType = 2;
            item.orderMethod = 1;
            // Sell reverses the buy rule: above the current rate gives 2, and equal or below gives
            // 3. For example, 110.50 against 110.20 gives 2.
            if (_chartValue > _currentRatePrice)
                item.exeCondition = 2;
            else
                item.exeCondition = 3;
            item.specRateValue = _chartValue.ToString();
            item.specRateValue = _chartValue.ToString();
            ((HRSFX002000)(Workspace.Parent)).OrderBuy(item, this);
            this.Focus();
        }

        private void toolStripMenuItem7_Click(object sender, System.EventArgs e)
        {
            ((HRSFX002000)(Workspace.Parent)).OrderSetting(this);
        }

        private void toolStripMenuItem8_Click(object sender, System.EventArgs e)
        {
            // item1Check is the single crossline flag shared by the toolbar and context menus. The
            // clicked item, the ruler button and the crossline state are all set from it before
            // redrawing.
            item1Check = !item1Check;
            ((ToolStripMenuItem)sender).Checked = item1Check;
            btnactrule.IsClicked = item1Check;
            onOffCrossline();
            DoRefresh();
            // Also checks the matching item on the other strip; the twin handler below sets
            // tscmCrossLine instead, so both menus stay in step.
            tstmCrossLine.Checked = item1Check;
        }

        private void toolStripMenuItem14_Click(object sender, System.EventArgs e)
        {
            // Every dialog handler follows the same steps: manual positioning centred on this
            // form, MakeValidFormLocation to adjust it, modal display owned by the top-most form,
            // then Dispose and refocus.
            HRSFX032008 frmx = new HRSFX032008(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem32_Click(object sender, System.EventArgs e)
        {
            HRSFX032009 frmx = new HRSFX032009(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem10_Click(object sender, System.EventArgs e)
        {
            // The parameter list is rebuilt in a fixed order, standard chart first, then technical
            // charts 1 to 8, before the settings form reads it.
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
            // The chart settings form is kept in a field and reused. It is recreated only when it
            // is null or disposed, and ReloadObjects refreshes it on every opening.
            if (_frmChartSetting == null || _frmChartSetting.IsDisposed)
                _frmChartSetting = new HRSFX032002(_eventCentral, _paramList);
            _frmChartSetting.ReloadObjects();

            _frmChartSetting.StartPosition = FormStartPosition.Manual;
            _frmChartSetting.Location = CommonUtility.GetCenterLocation(this, _frmChartSetting.Bounds);

            HRSFX002000.MakeValidFormLocation(_frmChartSetting);
            _frmChartSetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            this.Focus();

        }

        private void toolStripMenuItemChartDesignSetting2_Click(object sender, EventArgs e)
        {
            // Uses the settings form kept in _frmChartSetting; this handler does not create it.
            _frmChartSetting.ShowDesignSetting(CommonUtility.GetTopMostForm(this), this);
            this.Focus();
        }

        private void toolStripMenuItem11_Click(object sender, System.EventArgs e)
        {
            // Alignment is computed before the scale dialog opens, so the dialog gets the current
            // min/max values.
            DoGetAlign(false, false);
            HRSFX032003 frmx = new HRSFX032003(this, _stdMinMax, StdFixMinMax, StdFixPipMinMax);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            // DialogResult is still readable after Dispose. On OK, an active move mode is switched
            // off and the move button is toggled and retooltipped to match.
            if (frmx.DialogResult == DialogResult.OK)
            {
                if (moveMode != OnOffMode.Off) //Move Off
                {
                    moveMode = OnOffMode.Off;
                    btnactmove.IsClicked = !btnactmove.IsClicked;
                    btnactmove.Refresh();
                    btnactmove_SetToolTip();
                }
            }

            // Focus goes back to the control that last had it, then to the form itself.
            if (mFocusedControl != null)
            {
                mFocusedControl.Focus();
            }
            this.Focus();
        }

        private void toolStripMenuItem12_Click(object sender, System.EventArgs e)
        {
            HRSFX032005 frmx = new HRSFX032005(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem15_Click(object sender, System.EventArgs e)
        {
            item1Check = !item1Check;
            ((ToolStripMenuItem)sender).Checked = item1Check;
            btnactrule.IsClicked = item1Check;
            onOffCrossline();
            DoRefresh();
            tscmCrossLine.Checked = item1Check;
        }

        private void toolStripMenuItem16_Click(object sender, System.EventArgs e)
        {
            // The trendline mode is toggled only while the HRSFX033000 window is hidden; otherwise
            // the click does nothing.
            if (!HRSFX033000.Instance().Visible)
            {

                isTrendLineToolOpen = !isTrendLineToolOpen;
                // isTrendLineToolOpen is flipped first, and the button, the UI and both menu
                // checks are then set from IsActiveTrendLineTool.
                btnacttrend.IsClicked = IsActiveTrendLineTool;
                LoadUIByActrendButtonClick(IsActiveTrendLineTool);
                tstmTrendlineMode.Checked = IsActiveTrendLineTool;
                tscmTrendlineMode.Checked = IsActiveTrendLineTool;
            }
        }

        private void toolStripMenuItem17_Click(object sender, System.EventArgs e)
        {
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
            if (_frmChartSetting == null || _frmChartSetting.IsDisposed)
                _frmChartSetting = new HRSFX032002(_eventCentral, _paramList);
            _frmChartSetting.ReloadObjects();

            _frmChartSetting.StartPosition = FormStartPosition.Manual;
            _frmChartSetting.Location = CommonUtility.GetCenterLocation(this, _frmChartSetting.Bounds);

            HRSFX002000.MakeValidFormLocation(_frmChartSetting);
            _frmChartSetting.ShowDialog(CommonUtility.GetTopMostForm(this));
            this.Focus();
        }

        private void toolStripMenuItemChartDesignSetting_Click(object sender, EventArgs e)
        {
            _frmChartSetting.ShowDesignSetting(CommonUtility.GetTopMostForm(this), this);
            this.Focus();
        }

        private void toolStripMenuItem18_Click(object sender, System.EventArgs e)
        {
            DoGetAlign(false, false);
            HRSFX032003 frmx = new HRSFX032003(this, _stdMinMax, StdFixMinMax, StdFixPipMinMax);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            if (frmx.DialogResult == DialogResult.OK)
            {
                if (moveMode != OnOffMode.Off) //Move Off
                {
                    moveMode = OnOffMode.Off;
                    btnactmove.IsClicked = !btnactmove.IsClicked;
                    btnactmove.Refresh();
                    btnactmove_SetToolTip();
                }
            }

            if (mFocusedControl != null)
            {
                mFocusedControl.Focus();
            }
            this.Focus();
        }

        private void toolStripMenuItem20_Click(object sender, System.EventArgs e)
        {
            HRSFX032004 frmx = new HRSFX032004();
            // The comment-alert dialog has its events registered before it is shown, so that they
            // can be handled while the dialog is open.
            RegEventCommentAlert(frmx);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem19_Click(object sender, System.EventArgs e)
        {
            HRSFX032005 frmx = new HRSFX032005(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem21_Click(object sender, System.EventArgs e)
        {
            HRSFX032008 frmx = new HRSFX032008(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem22_Click(object sender, System.EventArgs e)
        {
            HRSFX032009 frmx = new HRSFX032009(this);
            frmx.StartPosition = FormStartPosition.Manual;
            frmx.Location = CommonUtility.GetCenterLocation(this, frmx.Bounds);
            HRSFX002000.MakeValidFormLocation(frmx);
            frmx.ShowDialog(CommonUtility.GetTopMostForm(this));
            frmx.Dispose();
            this.Focus();
        }

        private void toolStripMenuItem27_Click(object sender, System.EventArgs e)
        {
            // Export stops quietly when no chart data is loaded, so no empty CSV is written.
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            chartCSV csv = new chartCSV(_culInfo, _chartSetting, currentCp.SymbolText);
            csv.SaveCsv(this);
        }


        private void tsTrendLineToolSetting_Click(object sender, EventArgs e)
        {
            HRSFX002000 frmx = (HRSFX002000)Workspace.Parent;
            // The order settings form is opened on the tab selected by
            // ORDER_SETTING_TRENDLINE_TOOL_INDEX.
            frmx.OpenOrderSettingForm(frmx, ORDER_SETTING_TRENDLINE_TOOL_INDEX);
        }

        private void toolStripMenuItem9_Click(object sender, System.EventArgs e)
        {
            if (!HRSFX033000.Instance().Visible)
            {

                isTrendLineToolOpen = !isTrendLineToolOpen;
                btnacttrend.IsClicked = IsActiveTrendLineTool;
                LoadUIByActrendButtonClick(IsActiveTrendLineTool);
                ShowCheckMenuStripTrendLine(IsActiveTrendLineTool);
            }

        }

        /// <summary>
        /// Sets the trendline check on both the toolbar menu and the context menu from one value.
        /// </summary>
        private void ShowCheckMenuStripTrendLine(bool isCheck)
        {
            tstmTrendlineMode.Checked = isCheck;
            tscmTrendlineMode.Checked = isCheck;
        }

        private void toolStripMenuItem34_Click(object sender, System.EventArgs e)
        {
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            chartCSV csv = new chartCSV(_culInfo, _chartSetting, currentCp.SymbolText);
            csv.SaveCsv(this);
        }
        private void toolStripMenuItem53_Click(object sender, System.EventArgs e)
        {
            // A new chart gets the locally saved template when one exists. Otherwise the null is
            // cast to ChartOtherSetting to pick the other ChartAdd overload.
            TemplateSetting _template = GetLocalSavingTemplate();
            HRSFX002000 parentFrm = (HRSFX002000)Workspace.Parent;
            if (_template != null)
            {
                parentFrm.ChartAdd("", _template, this);
            }
            else
            {
                parentFrm.ChartAdd("", (ChartOtherSetting)null);
            }
        }

        private void toolStripImportTemplate_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                ResourceManager rm = new ResourceManager(typeof(HRSFX031000));
                dialog.InitialDirectory = "C:\\";
                dialog.Filter = DialogFilter(rm.GetString(FILE_DIALOG_FILTER_XML, _culInfo));
                // FilterIndex is 1-based, so this selects the second entry of the filter string.
                dialog.FilterIndex = 2;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string messageData = "";
                    // OpenZipFile returns the template and puts any error detail in messageData. A
                    // template counts as valid only when it is non-null and has a name.
                    TemplateSetting _template = CommonUtility.OpenZipFile<TemplateSetting>(dialog.FileName, out messageData);
                    if (_template != null && !string.IsNullOrEmpty(_template.Name))
                    {
                        Dialogs.ApplyTemplateSetting frmIsApply = new Dialogs.ApplyTemplateSetting();
                        frmIsApply.StartPosition = FormStartPosition.Manual;
                        frmIsApply.Location = CommonUtility.GetCenterLocation(this, frmIsApply.Bounds);

                        HRSFX002000.MakeValidFormLocation(frmIsApply);

                        // The apply dialog decides whether the currency and foot type from the
                        // file are skipped when the template is loaded.
                        if (frmIsApply.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                        {
                            bool isNotApplyCurrency = frmIsApply.IsNotApplyCurrency;
                            bool isNotApplyFootType = frmIsApply.IsNotApplyFootType;
                            loadTemplateByImportSetting(_template, isNotApplyCurrency, isNotApplyFootType);
                        }
                    }
                    else
                    {
                        // An unreadable or nameless template shows a warning, with the details
                        // from OpenZipFile as the dialog body.
                        string imcompleteFormatMessage = new ResourceManager(typeof(HRSFX031000)).GetString(UTMP_WARNING_UNCOMPLETE_TEMPLATE, _culInfo);
                        using (HRSFX031002 dlg_result = new HRSFX031002())
                        {
                            dlg_result.AutoDesign = true;
                            dlg_result.Text = imcompleteFormatMessage;
                            dlg_result.TextContent = messageData;
                            dlg_result.StartPosition = FormStartPosition.CenterScreen;
                            dlg_result.ShowDialog();
                        }
                    }
                }
            }
        }

        private void toolStripExportTemplate_Click(object sender, EventArgs e)
        {
            // The suggested file name comes from the current time; commas are replaced with
            // hyphens only in the dialog name, while the template keeps the unreplaced text.
            string fileName = DateTime.Now.ToString(SAVE_FILE_NAME_DATE_TIME_FORMAT);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                ResourceManager rm = new ResourceManager(typeof(HRSFX031000));
                dialog.FileName = fileName.Replace(COMMA, HYPHEN);
                dialog.DefaultExt = FILE_DIALOG_DEFAULT_EXT;
                dialog.Filter = DialogFilter(rm.GetString(FILE_DIALOG_FILTER_CSV, _culInfo));
                dialog.OverwritePrompt = true;
                dialog.InitialDirectory = FILE_DIALOG_SAVE_EXPORT_TPL_FOLDER;

                // Cancelling returns before the template is built, so nothing is written.
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                TemplateSetting _template = GetLocalSavingTemplate();
                // The exported template is marked as a user template and named after the
                // timestamp.
                _template.Type = SettingTemplateXMLParsers.USER_TEMPLATE_TYPE;
                _template.Name = fileName;
                string messageData = "";
                // SaveZipFile reports failure through its return value, with details in
                // messageData, which are shown in the error dialog.
                bool isSuccess = CommonUtility.SaveZipFile(_template, dialog.FileName, out messageData);
                if (!isSuccess)
                {
                    string errorExportTemplateMessage = new ResourceManager(typeof(HRSFX031000)).GetString(EXPORT_TPL_ERROR_OUTPUT_STREAM, _culInfo);
                    using (HRSFX031002 dlg_result = new HRSFX031002())
                    {
                        dlg_result.AutoDesign = true;
                        dlg_result.Text = errorExportTemplateMessage;
                        dlg_result.TextContent = messageData;
                        dlg_result.StartPosition = FormStartPosition.CenterScreen;
                        dlg_result.ShowDialog();
                    }
                }
            }
        }

        private void toolStripMenuItem54_Click(object sender, System.EventArgs e)
        {
            // Runs only when alert settings exist and an alert line is currently highlighted.
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null &&
                _currentAlertHighLightObject != null)
            {
                bool isDeleted = false;
                var alertSettings = PenguinApplicationSetting.Instance().Chart.AlertSettings;
                if (alertSettings.Count > 0)
                {
                    var listAlertSetting = new List<AlertSetting>();
                    for (int i = 0; i < alertSettings.Count; i++)
                    {
                        var alertSetting = alertSettings[i];
                        // Matches by IDAlert compared as a string. Only the first match is
                        // removed, and the loop stops right after it.
                        if (alertSetting.IDAlert == _currentAlertHighLightObject.Setting.IDAlert+"")
                        {
                            alertSettings.RemoveAt(i);
                            listAlertSetting.Add(alertSetting);
                            i--;
                            isDeleted = true;
                            break;
                        }
                    }
                    if (isDeleted)
                    {
                        // The removed alerts are broadcast through EventCentral with these mouse
                        // event arguments so that listeners can react to the deletion.
                        EventCentral.GetInstance().FireEvent(listAlertSetting, new MouseEventArgs(MouseButtons.Left, -4, 0, 0, 0));
                    }
                }
                // The highlight is cleared even when no alert matched.
                _currentAlertHighLightObject = null;
            }
        }

        /// <summary>
        /// Removes every alert whose RateType equals the current symbol, then broadcasts the
        /// removed ones.
        /// </summary>
        private void toolStripMenuItem55_Click(object sender, System.EventArgs e)
        {
            if (PenguinApplicationSetting.Instance().Chart.AlertSettings != null)
            {
                bool isDeleted = false;
                var alertSettings = PenguinApplicationSetting.Instance().Chart.AlertSettings;
                if (alertSettings.Count > 0)
                {
                    var listAlertSetting = new List<AlertSetting>();
                    for (int i = 0; i < alertSettings.Count; i++)
                    {
                        var alertSetting = alertSettings[i];
                        if (alertSetting.RateType == currentCp.SymbolText)
                        {
                            alertSettings.RemoveAt(i);
                            listAlertSetting.Add(alertSetting);
                            // Stepping the index back after RemoveAt rechecks the item that
                            // shifted into slot i. For example, with matches at 0 and 1, both are
                            // removed instead of the second one being skipped.
                            i--;
                            isDeleted = true;
                        }
                    }
                    if (isDeleted)
                    {
                        EventCentral.GetInstance().FireEvent(listAlertSetting, new MouseEventArgs(MouseButtons.Left, -4, 0, 0, 0));
                    }
                }
                _currentAlertHighLightObject = null;
            }
        }

        private void crosslineSynchronizationModeMenuItem_Click(object sender, EventArgs e)
        {
            // The workspace-wide sync flag is toggled only when a handler is subscribed, and the
            // event is raised right after.
            if (ChartCrosslineSynchronizationEvent != null)
            {
                Workspace.Current.IsCrosslineSync = !Workspace.Current.IsCrosslineSync;
                ChartCrosslineSynchronizationEvent.Invoke(new ChartCrosslineSynchronizationArgs());
            }
        }

        private void hsbchartmove_ValueChanged(object sender, EventArgs e)
        {
            // Alignment is recomputed on every scroll, even when there is no data to draw.
            DoGetAlign(IsSetMinMax, IsSetPipMinMax);
            if (_dataThread == null || _dataThread.m_arrData == null || _dataThread.m_arrData.Count <= 0)
                return;
            try
            {
                // Drawing runs under chartStd.m_Lock, so it does not overlap other code that takes
                // the same lock. Any exception during the redraw is swallowed.
                lock (chartStd.m_Lock)
                {
                    if (_basicChartCalc == null || _basicChartCalc.m_arrChartCalcData.Count <= 0)
                        return;
                    DoDrawAllCharts();
                    DoForceRefresh();
                }
            }
            catch
            {
            }
        }
        #region config template
        public override void LoadSetting()
        {
            try
            {
                // A failure to initialise the template list is logged and reported, and loading
                // still continues with the startup template.
                SettingTemplateXMLParsers.CheckInitTemplateList();
            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, LOAD_TEMPLATE_ERROR, this);
            }
            LoadTemplateStartup();
            // The trendline collection is filled from the application settings only once. IsLoaded
            // is set even when no trendline settings exist, and every later call copies from the
            // shared instance.
            if (!TrenLineCollection.IsLoaded)
            {
                if (PenguinApplicationSetting.Instance().Chart.TrendlineSettings != null)
                {
                    _trendLineList = TrenLineCollection.LoadTrendline();
                    for (int i = 0; i < _trendLineList.Count; i++)
                    {
                        // Entries that have foot types but lack the OneLineHeight15 key get it
                        // added as false. Entries with no foot types are left unchanged.
                        if (_trendLineList[i].ShownFootTypes.Count > 0)
                        {
                            //incase is object from old version
                            if (!_trendLineList[i].ShownFootTypes.ContainsKey(OneLineHeight15 + ""))
                            {
                                _trendLineList[i].ShownFootTypes.Add(OneLineHeight15 + "", false);
                            }
                        }
                    }
                    // The adjusted list is copied into the shared collection so that later forms
                    // receive the updated entries.
                    TrenLineCollection.copyTrendline(_trendLineList);
                }
                TrenLineCollection.IsLoaded = true;
            }
            else
            {
                // Later forms work on their own copy of the shared trendlines.
                _trendLineList = TrenLineCollection.copyTrendline(TrenLineCollection.Instance(), _trendLineList);
                for (int i = 0; i < _trendLineList.Count; i++)
                {
                    // Horizontal, vertical and the three Fibonacci objects are given the
                    // TwoLineHeight30 detail setting for their start and end points. Other
                    // trendline types are left unchanged.
                    if (_trendLineList[i] is HorizontalLine) // load cChart Detail setting for start and end point.
                    {
                        ((HorizontalLine)_trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                    else if (_trendLineList[i] is VerticalLine) // load cChart Detail setting for start and end point.
                    {
                        ((VerticalLine)_trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                    else if (_trendLineList[i] is FiboReTrace) // load cChart Detail setting for start and end point.
                    {
                        ((FiboReTrace)_trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                    else if (_trendLineList[i] is FiboFan) // load cChart Detail setting for start and end point.
                    {
                        ((FiboFan)_trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                    else if (_trendLineList[i] is FiboExpansion) // load cChart Detail setting for start and end point.
                    {
                        ((FiboExpansion)_trendLineList[i]).Setting = (cChartDetailSetting)_chartSetting[TwoLineHeight30];
                    }
                }
            }
            // The base LoadSetting runs last, after templates and trendlines are in place.
            base.LoadSetting();
        }
        #endregion
    }
}
