/*
 * Handles clicks on the main form's menu items. mnuItem_Click compares the clicked item's Name
 * against menu-name constants and either calls a feature method, shows a confirmation dialog
 * first, or opens a web page. The groups are settings, save/reset/exit, export and import, PIN,
 * workspace layout toggles, view windows, operations, and back office. Several branches request a
 * one-time URL from the server, either synchronously through the shared client field or on a
 * BackgroundWorker. The branches share Workspace flags, list_currentForm, _state and the
 * cultureInfo used for every resource lookup. DeleteCurrencyPair is a helper used during the
 * settings reset.
 */
using System;
using System.Configuration;
using System.Configuration.Install;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.HRSFX002000;
using Penguin.Core.HTTP;
using Penguin.CrossLib;
using Penguin.Dialogs;
using Properties = Penguin.Properties;
using Microsoft.Win32;

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        #region "XL_MenuItem_Click_1_|_prefix_md_"

        /// <summary>
        /// Every check is an independent if with no return, so evaluation continues after a match.
        /// Each branch that matches runs in source order; only the else-if pairs exclude each
        /// other.
        /// </summary>
        private void mnuItem_Click(object sender, EventArgs e)
        {
            // The direct cast means sender must be a ToolStripMenuItem. Any other sender throws
            // InvalidCastException before any branch runs.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            #region "Setting"

            if (tsmi.Name == MN_ORDER_SETTING)
                OrderSetting(null);

            if (tsmi.Name == MN_DESIGN_SETTING)
                DesignSetting(-1);

            if (tsmi.Name == MN_INQ_APP_SETTING)
                AppInquirySetting();

            if (tsmi.Name == MN_MY_SETTING)
                MySetting();

            // Saving needs confirmation from an HRSFX031003 dialog. Only an OK result saves, backs
            // up and shows the completion message. Dispose runs after the if, so the dialog is
            // released on both OK and cancel.
            if (tsmi.Name == MN_SAVE_SETTING)
            {
                ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX002000));
                ResourceManager rmTxt = new ResourceManager(typeof(Languages.CMTXT));

                HRSFX031003 f2 = new HRSFX031003();
                f2.TextButtonOK = rmTxt.GetString("TXT001", cultureInfo);
                f2.TextButtonCancel = rmTxt.GetString("TXT002", cultureInfo);
                // string.Format substitutes Environment.NewLine for {0}, so the resource text
                // decides where the line break falls.
                f2.TextContent = string.Format(rm.GetString("BODY003", cultureInfo), Environment.NewLine);
                f2.Text = rm.GetString("TITLE003", cultureInfo);

                // Manual start position makes WinForms use the Location set below instead of its
                // own placement. That Location is then passed through MakeValidFormLocation before
                // the dialog is shown.
                f2.StartPosition = FormStartPosition.Manual;
                f2.Location = AppCode.CommonUtility.GetCenterLocation(this, f2.Bounds);

                MakeValidFormLocation(f2);
                // The owner is whatever GetTopMostForm returns for this form, not necessarily this
                // form itself.
                f2.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this));
                if (f2.DialogResult == DialogResult.OK)
                {
                    SaveSetting();
                    // Program.Backup runs only after SaveSetting has returned.
                    Program.Backup();
                    AppCode.CommonUtility.ShowMessage(rm.GetString("TITLE003", cultureInfo),
                        rmTxt.GetString("TXT014", cultureInfo),
                        string.Format(rm.GetString("BODY005", cultureInfo), Environment.NewLine), this);
                }

                f2.Dispose();
            }

            // Requests a one-time URL for the server-side saved settings. It posts the current
            // session id as JSON to BaseUrl plus the GetServerSetting path, then branches on the
            // response code. Any exception, including one from the request, is written to the log
            // file with a "Server Setting" prefix and shows nothing to the user.
            if (tsmi.Name == MN_INQ_SERVER_SETTING)
            {
                try
                {
                    var _url = string.Concat(CrossLib.Config.BaseUrl, CrossLib.Config.GetServerSetting);
                    // The client field is replaced with a new PIXAPI on each request, so earlier
                    // values of the field are not reused here.
                    client = new Penguin.Core.HTTP.PIXAPI();
                    var req = new Data.OneTimeUrlServerSavedSetting();
                    req.SessionId = Penguin.Data.PDBase.Instance().SessionId;
                    var _stringContent = req.ToJson(true);
                    var response = client.WebMethod(_stringContent, _url);
                    if (response.sCode == CrossLib.APIServices.APIConstants.Response.Success)
                    {
                        // The response JSON is parsed back into the same request object, which
                        // then supplies OneTimeURL.
                        req.ParseJson(response.sRespJson);
                        // The page opens in an in-app browser form. frm_Link_ServerSavedSetting is
                        // passed by ref, so OpenWebBroser can store the form it uses in that
                        // field.
                        OpenWebBroser(req.OneTimeURL, ref frm_Link_ServerSavedSetting);
                    }
                    else if (response.sCode == CrossLib.APIServices.APIConstants.Response.ConnectionError)
                    {
                        CommonUtility.ShowResponseError(cultureInfo, response, this);
                    }
                    else
                    {
                        // An empty response code shows nothing at all. A null code would make
                        // Equals throw NullReferenceException, which the catch below logs.
                        if (!response.sCode.Equals(string.Empty))
                        {
                            // The title comes from the CMMSG resource set and the body is the
                            // server's own sMessage text.
                            AppCode.CommonUtility.ShowMessage(new ResourceManager(typeof(Languages.CMMSG)).GetString("MSG00003", cultureInfo), Penguin.CrossLib.APIServices.APIConstants.Response.Success, response.sMessage, this);
                        }
                    }                     
                }
                catch (Exception ex)
                {
                    AppCode.CommonUtility.WriteLog("Server Setting " + ex.Message, ThemeStore.GetInstance().LogFilePath);
                }
            }

            if (tsmi.Name == MN_TASKLIST)
                Tasklist();

            if (tsmi.Name == MN_ALERT_SETTING)
                MailSetting();

            if (tsmi.Name == MN_CHG_PASSWORD_LOGIN)
                OpenPasswordChangeForm();

            if (tsmi.Name == MN_SOUND_SETTING)
                SoundSetting();

            // The factory reset goes through the same confirmation dialog as save, using message
            // texts from rmMsg. Cancel only disposes the dialog.
            if (tsmi.Name == MN_RESET_SETTING)
            {
                ResourceManager rm = new ResourceManager(typeof(Languages.HRSFX002000));
                ResourceManager rmTxt = new ResourceManager(typeof(Languages.CMTXT));

                HRSFX031003 f2 = new HRSFX031003();
                f2.TextButtonOK = rmTxt.GetString("TXT001", cultureInfo);
                f2.TextButtonCancel = rmTxt.GetString("TXT002", cultureInfo);
                f2.TextContent = string.Format(rmMsg.GetString("MSG00025", cultureInfo), Environment.NewLine);
                f2.Text = rmMsg.GetString("MSG00024", cultureInfo);

                f2.StartPosition = FormStartPosition.Manual;
                f2.Location = AppCode.CommonUtility.GetCenterLocation(this, f2.Bounds);

                MakeValidFormLocation(f2);
                f2.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this));
                if (f2.DialogResult == DialogResult.OK)
                {
                    // Default loading is set and the active workspace index reset to 0 before
                    // anything is deleted, so the next load starts from the defaults and not from
                    // a workspace that no longer exists.
                    AppConfig.Instance.DefaultLoading = true;
                    PenguinApplicationSetting.Instance().AppSetting.ActivedWorkspaceIndex = 0;

                    // Stored data is removed in this order: factory data, news path, the default
                    // currency-pair file, in-memory currency-pair settings, order settings, and
                    // finally the application setting.
                    HRSFX032000.resetFactoryData();
                    DeleteNewsPath();
                    DeleteCurrencyPair();
                    CurencyPairs.Instance().ClearCurrentDataSetting();
                    AppCode.Data.Setting.OrderSetting.ClearSetting();

                    ApplicationSettingManager.Instance().DeleteApplicationSetting();

                    // The state is set to exit before closing, so WndProc does not run its own
                    // close sequence. The exit branch uses the same sequence.
                    _state = (int)ProcessSatus.FN_Exit;
                    // Sound is released before the workspaces close, the same order as the exit
                    // branch. Unlike exit, the reset neither hides the window nor calls
                    // LogoutService before Logout.
                    Penguin.AppCode.Data.PSound.DisponseSound();
                    DoCloseAllWorkSpaces();
                    // CreateSettingFile runs after all workspaces are closed and before the
                    // configuration file is saved.
                    CreateSettingFile();
                    // RestoreWhenStarted=false is saved to the configuration file. That leaves no
                    // saved workspace to restore at the next start.
                    AppConfig.Instance.RestoreWhenStarted = false;
                    AppConfig.Instance.SaveToFile();
                    // Logout is the last step, after the configuration has been written.
                    Logout();
                }
                // Disposed whether or not the reset was confirmed.
                f2.Dispose();
            }

            // ClosingApplication(0) (log-out texts) decides whether exit goes ahead; when it returns false
            // nothing is closed. The window is hidden before the logout calls, so the logout work
            // happens with no visible window.
            if (tsmi.Name == MN_EXIT)
            {
                if (ClosingApplication(0))
                {
                    _state = (int)ProcessSatus.FN_Exit;
                    Penguin.AppCode.Data.PSound.DisponseSound();
                    DoCloseAllWorkSpaces();
                    Hide();
                    // LogoutService is called before Logout, while the window is already hidden.
                    LogoutService();
                    Logout();
                }
            }

            if (tsmi.Name == MN_VERSION)
                Version();

            // Close goes through the form's normal closing path. This branch does not set _state,
            // dispose sound or close workspaces first, unlike the exit branch.
            if (tsmi.Name == MN_CLOSE)
                Close();
            #endregion  

            #region "Export/Import"

            // While IsShowExportSettingWarning is set, export needs confirmation through an
            // HRSFX031006 dialog with a check box. Ticking the box and pressing OK clears the
            // flag, so later exports skip the dialog. Cancel exports nothing and keeps the flag.
            // When the flag is already false, export starts at once.
            if (tsmi.Name == MN_EXPORT_SETTING)
            {
                if (Workspace.IsShowExportSettingWarning)
                {
                    ResourceManager rm2 = new ResourceManager(typeof(Languages.Order));
                    HRSFX031006 f2 = new HRSFX031006(true);
                    // Title, check-box and body texts come from rm, while the button texts come
                    // from the Order resource set in rm2.
                    f2.Text = rm.GetString("EXT_TTL_001", cultureInfo);
                    f2.TextCheckBox = rm.GetString("EXT_CBX_001", cultureInfo);
                    f2.TextContent = string.Format(rm.GetString("EXT_MSG_001", cultureInfo), Environment.NewLine);
                    f2.TextOKButton = rm2.GetString("CFM001", cultureInfo);
                    f2.TextCancelButton = rm2.GetString("CFM002", cultureInfo);
                    // This dialog is centred on the screen by WinForms itself. Unlike the save and
                    // reset dialogs, it is not placed relative to this form and is not passed
                    // through MakeValidFormLocation.
                    f2.StartPosition = FormStartPosition.CenterScreen;

                    f2.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this));
                    if (f2.DialogResult == DialogResult.OK)
                    {
                        // IsCheck is read only after OK, so a ticked box is ignored when the user
                        // cancels.
                        if (f2.IsCheck)
                        {
                            Workspace.IsShowExportSettingWarning = false;
                        }

                        ExportSetting();
                    }

                    f2.Dispose();
                }
                else
                {
                    ExportSetting();
                }
            }

            if (tsmi.Name == MN_IMPORT_SETTING)
                ImportSetting();

            #endregion 
            #region "PIN"

            if (tsmi.Name == MN_CHG_PIN)
                ChangePin();

            if (tsmi.Name == MN_SAVED_PIN_SETTING)
                ChangeSavedPinSetting();

            if (tsmi.Name == MN_MFA_PIN_SETTING)
                MFAPinSetting();

            if (tsmi.Name == MN_TWO_FACTOR_AUTHEN_SETTING)
                TwoFactorAuthen();

            #endregion 

            #region "Workspace"

            // Matches any leaf item whose name contains MN_FONT_SIZE plus "_". Items with
            // drop-downs are excluded, so a parent submenu is never treated as a size. The sibling
            // items are unchecked and then this one is checked, which gives radio-button
            // behaviour. Every sibling must be a ToolStripMenuItem for the cast in the loop to
            // succeed.
            if (tsmi.Name.IndexOf(MN_FONT_SIZE + "_") != -1 && tsmi.HasDropDownItems == false)
            {
                ToolStripMenuItem parent = (ToolStripMenuItem)tsmi.OwnerItem;

                for (int i = 0; i < parent.DropDownItems.Count; i++)
                {
                    ((ToolStripMenuItem)parent.DropDownItems[i]).Checked = false;
                }

                // The size is the name with every MN_FONT_SIZE + "_" removed. For example, a name
                // of MN_FONT_SIZE + "_12" leaves "12", so FontSize becomes 12. A non-numeric
                // remainder makes int.Parse throw FormatException, and nothing here catches it.
                Workspace.FontSize = int.Parse((tsmi.Name.Replace(MN_FONT_SIZE + "_", "")));
                ValidFontSize();

                tsmi.Checked = true;
                // Images are rebuilt for the new size before ColorSettingEventCentral fires, so
                // subscribers run after the images exist. The event is fired with null sender and
                // args.
                ColorSetting.remakeImages();
                ColorSettingEventCentral.GetInstance().FireEvent(null, null);
            }

            if (tsmi.Name == MN_TOOLTIP)
            {
                bool visible;
                // The handler reads Checked as it stands when the click event arrives and never
                // toggles it itself. The same holds for the toolbar, news bar and display bar
                // branches below.
                if (tsmi.Checked)
                    visible = true;
                else
                    visible = false;

                Workspace.TooltipVisible = visible;
                Tooltip(visible);
            }

            if (tsmi.Name == MN_TOOLBAR)
            {
                if (tsmi.Checked)
                    toolbar1.Visible = true;
                else
                    toolbar1.Visible = false;

                // The stored flag is copied from the control's Visible after the change, so the
                // workspace setting matches what is actually shown.
                Workspace.ToolBarVisible = toolbar1.Visible;
            }

            if (tsmi.Name == MN_AVENA)
            {
                if (tsmi.Checked)
                    newsBar1.Visible = true;
                else
                    newsBar1.Visible = false;

                Workspace.NewsTeLopVisible = newsBar1.Visible;
            }

            // Auto-arrange works on the current workspace's child forms that are MDIForm
            // instances, not disposed, still have an MdiParent and are not in the Attach state.
            // Matching forms go into the shared list_currentForm before AutoArrangeForm is called.
            // Afterwards a second pass over the same filter recalculates each form's ratio to the
            // parent.
            if (tsmi.Name == MN_AUTO_ARRANGE)
            {
                if (list_currentForm != null && list_currentForm.Count > 0)
                {
                    // The list is cleared so forms from an earlier arrangement are not arranged
                    // again.
                    list_currentForm.Clear();
                }

                for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                {
                    if (Workspace.Current.OpenForm[i] is MDIForm
                        && !Workspace.Current.OpenForm[i].IsDisposed
                        && Workspace.Current.OpenForm[i].MdiParent != null
                        && ((MDIForm)Workspace.Current.OpenForm[i]).AttachedState != MDIForm.AttachState.Attach)
                    {
                        MDIForm temp = Workspace.Current.OpenForm[i] as MDIForm;
                        // RestoreLocation and RestoreSize are set to empty values before
                        // arranging, which discards each form's earlier restore position and size.
                        temp.RestoreLocation = new Point();
                        temp.RestoreSize = new Size();
                        list_currentForm.Add(temp);
                    }
                }

                AutoArrangeForm();

                for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                {
                    if (Workspace.Current.OpenForm[i] is MDIForm
                        && !Workspace.Current.OpenForm[i].IsDisposed
                        && Workspace.Current.OpenForm[i].MdiParent != null
                        && ((MDIForm)Workspace.Current.OpenForm[i]).AttachedState != MDIForm.AttachState.Attach)
                    {
                        ((MDIForm)Workspace.Current.OpenForm[i]).CalculateRatioByParentResize();
                    }
                }
            }

            if (tsmi.Name.Equals(MN_MAGNET))
            {
                // Magnet and Anchor are flipped in Workspace from their current values. The menu
                // item's Checked state is neither read nor changed here.
                Workspace.Magnet = !Workspace.Magnet;
            }

            if (tsmi.Name.Equals(MN_ANCHOR))
            {
                Workspace.Anchor = !Workspace.Anchor;
            }

            if (tsmi.Name == MN_DISPLAY_BAR)
            {
                if (tsmi.Checked)
                    displayBar1.Visible = true;
                else
                    displayBar1.Visible = false;

                Workspace.DisplayBarVisible = displayBar1.Visible;
            }

            // Vertical tiling is attempted only when the sum of the eligible forms' minimum widths
            // is less than this form's client width. For example, three forms with a minimum width
            // of 300 each give 900. A client width of 1000 tiles them, while a width of 900 shows
            // the message and moves nothing. With no eligible forms the sum is 0, so tiling
            // proceeds on an empty list.
            if (tsmi.Name == MN_TILE_VERTICAL)
            {
                if (list_currentForm != null && list_currentForm.Count > 0)
                {
                    list_currentForm.Clear();
                }

                int minWidth = 0;
                for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                {

                    if (Workspace.Current.OpenForm[i] is MDIForm
                        && !Workspace.Current.OpenForm[i].IsDisposed
                        && Workspace.Current.OpenForm[i].MdiParent != null
                        && ((MDIForm)Workspace.Current.OpenForm[i]).AttachedState != MDIForm.AttachState.Attach)
                    {
                        MDIForm temp = Workspace.Current.OpenForm[i] as MDIForm;
                        minWidth += temp.MinimumSize.Width;
                    }
                }

                // The comparison is strict, so a total exactly equal to the client width is
                // refused.
                if (minWidth < this.ClientRectangle.Width)
                {

                    for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                    {
                        if (Workspace.Current.OpenForm[i] is MDIForm
                            && !Workspace.Current.OpenForm[i].IsDisposed
                            && Workspace.Current.OpenForm[i].MdiParent != null
                            && ((MDIForm)Workspace.Current.OpenForm[i]).AttachedState != MDIForm.AttachState.Attach)
                        {
                            MDIForm temp = Workspace.Current.OpenForm[i] as MDIForm;
                            temp.RestoreLocation = new Point();
                            temp.RestoreSize = new Size();
                            list_currentForm.Add(temp);
                        }
                    }

                    AutoArrangeFormVertical();

                    for (int i = 0; i < Workspace.Current.OpenForm.Count; i++)
                    {
                        if (Workspace.Current.OpenForm[i] is MDIForm
                            && !Workspace.Current.OpenForm[i].IsDisposed
                            && Workspace.Current.OpenForm[i].MdiParent != null
                            && ((MDIForm)Workspace.Current.OpenForm[i]).AttachedState != MDIForm.AttachState.Attach)
                        {
                            ((MDIForm)Workspace.Current.OpenForm[i]).CalculateRatioByParentResize();
                        }
                    }
                }
                else
                {
                    ResourceManager rm = new ResourceManager(typeof(Languages.CMMSG));
                    ResourceManager rmTxt = new ResourceManager(typeof(Languages.CMTXT));

                    // The refusal message uses MSG00069 as the title and MSG00067 as the body,
                    // with a newline substituted for {0}.
                    AppCode.CommonUtility.ShowMessage(rm.GetString("MSG00069", cultureInfo),
                        rmTxt.GetString("TXT014", cultureInfo),
                        string.Format(rm.GetString("MSG00067", cultureInfo), Environment.NewLine), this);
                }
            }
            #endregion

            #region "View"
            if (tsmi.Name == MN_RATE_LIST)
                RatePanel();

            if (tsmi.Name == MN_RATE)
                RateList();

            if (tsmi.Name == MN_ORDER_LIST)
                OrderList();

            if (tsmi.Name == MN_POSITION_LIST)
                PositionList();

            if (tsmi.Name == MN_POSITION_EVALUATION)
            {
                PositionSummary();
            }

            if (tsmi.Name == MN_MARGIN_STATUS)
                MarginStatus();

            // Two different menu names open the same News window.
            if (tsmi.Name == MN_NEWS || tsmi.Name == MN_AVENA_45313)
            {
                News();
            }

            // This is an else-if pair, so MN_AVENA_38560 is tested only when neither daily-report
            // name matched. The daily-report items open the portal URL on the said server and the
            // daily report URL on any other server.
            if (tsmi.Name == MN_DAILY || tsmi.Name == MN_AVENA_40046)
            {
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                    OpenWebWithDefaultBrowser(CrossLib.Config.SaidPortalUrl);
                else
                    OpenWebWithDefaultBrowser(CrossLib.Config.DailyReportUrl);
            }
            else if (tsmi.Name == MN_AVENA_38560)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.SaidPortalUrl);
            }

            if (tsmi.Name == MN_DEALING_CALENDAR)
            {
                OperationCalendar();
            }
            else if (tsmi.Name == MN_AVENA_36182)
            {
                // The URL is read from the "useapi" section under "aboutUS". An empty value opens
                // nothing.
                if (!LocalIniFile.Instance().GetIniValue("useapi", "aboutUS").Equals(""))
                    OpenWebWithDefaultBrowser(LocalIniFile.Instance().GetIniValue("useapi", "aboutUS"));
            }

            if (tsmi.Name == MN_FINANCIAL_CALENDAR)
            {
                TradeCondition();
            }

            if (tsmi.Name == MN_AVENA_31711)
            {
                // Only the said and honey server ids are handled, each reading its own "useapi"
                // key. An empty value, or any other server id, opens nothing.
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    if (!LocalIniFile.Instance().GetIniValue("useapi", "dotn_said_url").Equals(""))
                        OpenWebWithDefaultBrowser(LocalIniFile.Instance().GetIniValue("useapi", "dotn_said_url"));
                }
                else if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.honey)
                {
                    if (!LocalIniFile.Instance().GetIniValue("useapi", "dotn_honey_url").Equals(""))
                        OpenWebWithDefaultBrowser(LocalIniFile.Instance().GetIniValue("useapi", "dotn_honey_url"));
                }
            }

            // The server id check is part of the condition, so on other servers this item does
            // nothing.
            if (tsmi.Name == MN_AVENA_18593 && AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
            {
                OperationCalendar();
            }

            #endregion

            #region "Operation"

            if (tsmi.Name == MN_BANK_ACCOUNT)
            {
                // On the said server this item opens TradeCondition. Elsewhere a BackgroundWorker
                // fetches the bank-account one-time URL off the UI thread and the click handler
                // returns at once. When started from the UI thread, RunWorkerCompleted is raised
                // back on that thread.
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    TradeCondition();
                }
                else
                {
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += new DoWorkEventHandler(this.GetOneTimeUrlBankAccount);
                    bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompleteGetOneTimeUrlBankAccount);
                    bgw.RunWorkerAsync();
                }
            }

            if (tsmi.Name == MN_QUICK_ORDER_LARGE)
                QuickOrder_Large(null, null);

            if (tsmi.Name == MN_QUICK_ORDER)
                QuickOrder(null, null);

            if (tsmi.Name == MN_QUICK_ORDER_HORIZONTAL)
                QuickOrder_Horizontal(null, null);

            // Casting null to ChartOtherSetting fixes which ChartAdd overload is bound.
            if (tsmi.Name == MN_ADD_CHART)
                ChartAdd("", (AppCode.SettingTemplate.ChartOtherSetting)null);

            if (tsmi.Name == MN_ADD_EDIT_DEFAULT_SETTING_CHART)
                ChartAddAsDefault();

            if (tsmi.Name == MN_SETTING_CHART)
                ChartMgt();

            if (tsmi.Name == MN_AVENA_14483)
            {
                // The said server opens ForeseeingChart directly. Other servers fetch a one-time
                // URL on a BackgroundWorker whose completed handler receives the result.
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    ForeseeingChart();
                }
                else
                {
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += new DoWorkEventHandler(this.getOneTimeUrlSLChartWorker_DoWork);
                    bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.getOneTimeUrlSLChartWorker_RunWorkerComplete1d);
                    bgw.RunWorkerAsync();
                }
            }

            if (tsmi.Name == MN_AVENA_13794 && AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
            {
                ForeseeingChart();
            }

            // The deposit one-time URL is always fetched on a BackgroundWorker, with no server id
            // check.
            if (tsmi.Name == MN_AVENA_13419)
            {
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(this.GetOneTimeUrlDeposit);
                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompleteGetOneTimeUrlDeposit);
                bgw.RunWorkerAsync();
            }

            if (tsmi.Name == MN_RTIT_REQ)
            {
                RealTimeInputTransferRequest();
            }

            #endregion 

            #region "Back Office"

            // The info dialog receives the workspace's current tooltip visibility and font size
            // before it is shown. Any exception while building or showing it is discarded without
            // a log entry or message.
            if (tsmi.Name == MN_BO_UPDATE_INFO)
            {
                try
                {
                    HRSFX041000 f4 = new HRSFX041000();
                    f4.Tooltip(Workspace.TooltipVisible);
                    f4.FontSize(Workspace.FontSize);
                    f4.ShowInTaskbar = false;
                    f4.StartPosition = FormStartPosition.Manual;
                    f4.Location = AppCode.CommonUtility.GetCenterLocation(this, f4.Bounds);

                    MakeValidFormLocation(f4);
                    f4.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this));
                    f4.Dispose();
                }
                catch (Exception)
                {
                }
            }

            // Follows the same request and response pattern as the server-setting branch, using
            // the BO login path and a "Back Office" log prefix. On success the one-time URL opens
            // in the default browser rather than an in-app form.
            if (tsmi.Name == MN_BO_LOGIN)
            {
                try
                {
                    var _url = string.Concat(CrossLib.Config.BaseUrl, CrossLib.Config.GetOneTimeUrlBOLogin);
                    client = new Penguin.Core.HTTP.PIXAPI();
                    var req = new Data.OneTimeUrlBOLogin();
                    req.SessionId = Penguin.Data.PDBase.Instance().SessionId;
                    var _stringContent = req.ToJson(true);
                    var response = client.WebMethod(_stringContent, _url);
                    if (response.sCode == CrossLib.APIServices.APIConstants.Response.Success)
                    {
                        req.ParseJson(response.sRespJson);
                        OpenWebWithDefaultBrowser(req.OneTimeURL);

                    }
                    else if (response.sCode == CrossLib.APIServices.APIConstants.Response.ConnectionError)
                    {
                        CommonUtility.ShowResponseError(cultureInfo, response, this);
                    }
                    else
                    {
                        if (!response.sCode.Equals(string.Empty))
                        {
                            AppCode.CommonUtility.ShowMessage(new ResourceManager(typeof(Languages.CMMSG)).GetString("MSG00003", cultureInfo), Penguin.CrossLib.APIServices.APIConstants.Response.Success, response.sMessage, this);
                        }
                    }  
                 

                }
                catch (Exception ex)
                {
                    AppCode.CommonUtility.WriteLog("Back Office " + ex.Message, ThemeStore.GetInstance().LogFilePath);
                }
            }

            // Follows the same pattern with the BO transfer path. Failures are logged with the
            // "Transfer" prefix.
            if (tsmi.Name == MN_BO_TRANSFER)
            {
                try
                {
                    var _url = string.Concat(CrossLib.Config.BaseUrl, CrossLib.Config.GetOneTimeUrlBOTransfer); ;
                    client = new Penguin.Core.HTTP.PIXAPI();
                    var req = new Data.OneTimeUrlBOTransfer();
                    req.SessionId = Penguin.Data.PDBase.Instance().SessionId;
                    var _stringContent = req.ToJson(true);
                    var response = client.WebMethod(_stringContent, _url);
                    if (response.sCode == CrossLib.APIServices.APIConstants.Response.Success)
                    {
                        req.ParseJson(response.sRespJson);
                        OpenWebWithDefaultBrowser(req.OneTimeURL);
                    }
                    else if (response.sCode == CrossLib.APIServices.APIConstants.Response.ConnectionError)
                    {
                        CommonUtility.ShowResponseError(cultureInfo, response, this);
                    }
                    else
                    {
                        if (!response.sCode.Equals(string.Empty))
                        {
                            AppCode.CommonUtility.ShowMessage(new ResourceManager(typeof(Languages.CMMSG)).GetString("MSG00003", cultureInfo), Penguin.CrossLib.APIServices.APIConstants.Response.Success, response.sMessage, this);
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    AppCode.CommonUtility.WriteLog("Transfer " + ex.Message, ThemeStore.GetInstance().LogFilePath);
                }
            

        }

            if (tsmi.Name == MN_BO_HISTORY_SEARCH)
            {
                HistorySearching();
            }

            if (tsmi.Name == MN_BO_CALENDAR)
            {
                OpeationCalendar();
            }

            if (tsmi.Name == MN_BO_HISTORY_DEALING)
            {
                AutoUpdateDealingHistory();
            }

            if (tsmi.Name == MN_DOWNLOAD_DEALING_HISTORY)
            {
                DownloadCsvHistory();
            }

            // A new URL is fetched only when no live agreement-log form exists. Otherwise the
            // existing form is brought forward, so at most one such window is kept.
            if (tsmi.Name == MN_DOC_AGREEMENT_LOG)
            {
                if (frm_Link_DocAgreementLog == null || frm_Link_DocAgreementLog.IsDisposed)
                {
                    BackgroundWorker bgw = new BackgroundWorker();
                    bgw.DoWork += new DoWorkEventHandler(this.GetOneTimeUrlDocAgreementLog);
                    bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompleteGetOneTimeUrlDocAgreementLog);
                    bgw.RunWorkerAsync();
                }
                else
                {
                    frm_Link_DocAgreementLog.Activate();
                }
            }
           
             //MN_BO_DASHBOARD 
             if (tsmi.Name == MN_BO_DASHBOARD)
            {
                // The dashboard item picks the said dashboard URL on the said server and the
                // general dashboard URL elsewhere. MN_AVENA_32927 always opens the said dashboard
                // URL.
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    OpenWebWithDefaultBrowser(CrossLib.Config.SaidDashboardUrl);
                }
                else
                {
                    OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
                }
            }
            else if (tsmi.Name == MN_AVENA_32927)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.SaidDashboardUrl);
            }

            //MN_BO_PROFILE 
            if (tsmi.Name == MN_BO_PROFILE)
            {
                // The profile item opens the said dashboard URL on every server, while
                // MN_AVENA_31412 opens the general dashboard URL.
                OpenWebWithDefaultBrowser(CrossLib.Config.SaidDashboardUrl);
            }
            else if (tsmi.Name == MN_AVENA_31412)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
            }

            //MN_BO_WITHDRAWAL 
            if (tsmi.Name == MN_BO_WITHDRAWAL)
            {
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    OpenWebWithDefaultBrowser(CrossLib.Config.SaidPortalUrl);
                }
                else
                {
                    // Outside the said server the withdrawal address is read from the "useapi"
                    // section under "wseinstds". It is opened without checking for an empty value.
                    OpenWebWithDefaultBrowser(LocalIniFile.Instance().GetIniValue("useapi", "wseinstds"));
                }
            }
            else if (tsmi.Name == MN_AVENA_31253)
            {
                // Only the honey and said server ids open a page here. Any other server id does
                // nothing.
                if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.honey)
                {
                    OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
                }
                else if (AppCode.Base.SystemConfiguration.SysServerId == (int)APIServices.ServerId.said)
                {
                    OpenWebWithDefaultBrowser(CrossLib.Config.SaidWithdrawalUrl);
                }
            }

            // The deposit item always opens the said portal URL, and MN_AVENA_31233 always opens
            // the general dashboard URL, with no server check on either.
            if (tsmi.Name == MN_BO_DEPOSIT)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.SaidPortalUrl);
            }
            else if (tsmi.Name == MN_AVENA_31233)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
            }
            //ServiceRule
            if (tsmi.Name == MN_BO_RULE)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
            }

            if (tsmi.Name == MN_AVENA_31199)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.ServiceRuleUrl);
            }


            if (tsmi.Name == MN_AVENA_31175)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.SaidDashboardUrl);
            }



            if (tsmi.Name == MN_AVENA_31122)
            {
                OpenWebWithDefaultBrowser(CrossLib.Config.DashboardUrl);
            }

            if (tsmi.Name.Equals(MN_SMART_ORDER_LIST))
            {
                OpenOrderList();
            }

            if (tsmi.Name.Equals(MN_AVENA_12761))
            {
                // The repeat-order window opens only when CanOpen069000 allows it. Otherwise a
                // message built from EST03166 is shown. While IsShowRepeatWarning is set, a
                // warning dialog with a check box comes first. Ticking the box and pressing OK
                // clears the flag, and Cancel opens nothing.
                if (CanOpen069000())
                {
                    if (Workspace.IsShowRepeatWarning)
                    {
                        ResourceManager rm = new ResourceManager(typeof(Languages.Order));
                        HRSFX031006 f2 = new HRSFX031006(true);
                        f2.Text = rm.GetString("RPO_TTL_002", cultureInfo);
                        f2.TextCheckBox = rm.GetString("RPO_CBX_001", cultureInfo);
                        f2.TextContent = string.Format(rm.GetString("RPO_MSG_001", cultureInfo), Environment.NewLine);
                        // Unlike the export warning, all texts here, including both buttons, come
                        // from the Order resource set.
                        f2.TextOKButton = rm.GetString("CFM001", cultureInfo);
                        f2.TextCancelButton = rm.GetString("CFM002", cultureInfo);
                        f2.StartPosition = FormStartPosition.CenterScreen;

                        f2.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this));

                        if (f2.DialogResult == DialogResult.OK)
                        {
                            if (f2.IsCheck)
                            {
                                Workspace.IsShowRepeatWarning = false;
                            }

                            OpenRepeatOrder();
                        }

                        f2.Dispose();
                    }
                    else
                    {
                        OpenRepeatOrder();
                    }
                }
                else
                {
                    ResourceManager rm = new ResourceManager(typeof(Languages.CMMSG));
                    ResourceManager rmTxt = new ResourceManager(typeof(Languages.CMTXT));

                    AppCode.CommonUtility.ShowMessage(rm.GetString("MSG00069", cultureInfo),
                        rmTxt.GetString("TXT014", cultureInfo),
                        string.Format(rm.GetString("EST03166", cultureInfo), Environment.NewLine), this);
                }
            }

            #endregion // Back Office

            // Any name starting with MN_SUB_MENU_ is handed to ProcessSubmenuForm along with the
            // clicked item. This test is separate from all the exact-name checks above.
            if (tsmi.Name.StartsWith(MN_SUB_MENU_)) ProcessSubmenuForm(tsmi);
        }
        /// <summary>
        /// Removes the default currency-pair file if it exists and does nothing otherwise. It is
        /// called during the factory reset. An I/O error, such as the file being locked, is not
        /// caught here and propagates to the caller.
        /// </summary>
        private void DeleteCurrencyPair()
        {
            if (File.Exists(PATH_CURRENTCY_PAIR_DEFAULT))
                File.Delete(PATH_CURRENTCY_PAIR_DEFAULT);
        }

        #endregion 
    }
}
