/*
 * Opens, reuses and positions the child windows of the main form (rate panel, rate list, order
 * list, order-entry and quick-order windows), and handles shutdown, credential files and a
 * one-time bank-account URL. A single open instance of each information window is kept in
 * Workspace.Current and reused until its FormState is Close. Order and quick-order windows are
 * tracked in Workspace collections and cascaded from a center point using the shared orderIndex
 * counter, which wraps from 5 back to 0. Every new window is clamped to a screen by
 * MakeValidFormLocation before it is shown, and quick orders are capped by CheckOpenedQuickOrder.
 */
using Penguin.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.Dialogs;
using System.Reflection;
using Penguin.Data;
using static Penguin.AppCode.Common;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Languages;
using Penguin.AppCode.Data.Setting;
using System.Resources;
using System.Text;

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        /// <summary>
        ///是发生处理（#GetOneTimeUrlBankAccountスレッドが終了時に呼び出されます）。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteGetOneTimeUrlBankAccount(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs when the one-time-URL worker ends; the worker's Result is read as a
            // PIXAPIResponse whose sCode picks one of three outcomes.
            try
            {
                // The as-cast yields null for any other result type, so the next dereference
                // throws and the catch below handles it.
                Penguin.Core.HTTP.PIXAPIResponse param = e.Result as Penguin.Core.HTTP.PIXAPIResponse;
                OneTimeUrlBankAccount _mode = new OneTimeUrlBankAccount();
                // The JSON is parsed before sCode is checked, so a malformed body throws even when
                // the code is an error code.
                _mode.ParseJson(param.sRespJson);

                // On the success code the parsed OneTimeURL is opened in the default browser.
                if (param.sCode == js.bta(0x1B4CB))
                {
                    if (_mode != null)
                    {
                        this.OpenWebWithDefaultBrowser(_mode.OneTimeURL);
                    }
                }
                else if (param.sCode == js.bta(0x1B4CE))
                {
                    // This code is shown through the shared response-error dialog, which takes the
                    // whole response.
                    CommonUtility.ShowResponseError(_culInfo, param, this);
                }
                else if (!param.sCode.Equals(String.Empty))
                {
                    // Any other non-empty code gets a generic message box with the server's
                    // sMessage; an empty sCode shows nothing.
                    CommonUtility.ShowMessage(new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG)).GetString(js.bta(0x1A9BC), _culInfo), js.bta(0x1B4CB), param.sMessage, this);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and not rethrown, so the user sees no
                // dialog when parsing or display fails.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Derives the settings folder, stores the file path in PATH, then writes the login fields
        /// as one encrypted line into it, overwriting any earlier file.
        /// </summary>
        private void CreateSettingFile()
        {
            // The folder name is a js.bta value followed by the entry assembly's name.
            string folderName = js.bta(0x1A98B) + Assembly.GetEntryAssembly().GetName().Name;
            // appDataPath is the parent of the roaming ApplicationData folder; userPath is one
            // level above that.
            string appDataPath = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string userPath = System.IO.Directory.GetParent(appDataPath).FullName;
            string pathFolder = string.Empty;

            // With an OS major version below 6 the folder goes under appDataPath; from 6 up it
            // goes one level higher, under userPath.
            if (Environment.OSVersion.Version.Major < 6)
            {
                pathFolder = appDataPath + folderName;
            }
            else
            {
                pathFolder = userPath + folderName;
            }

            if (!System.IO.Directory.Exists(pathFolder))
            {
                System.IO.Directory.CreateDirectory(pathFolder);
            }

            // PATH is shared state; later reads of the settings file depend on this assignment
            // having run.
            PATH = pathFolder + js.bta(0x1A87A);

            // Nine login fields are joined in a fixed order with the same separator, so a reader
            // must split them in that order; without a Login the empty string is encrypted.
            string credential = string.Empty;

            if (HRSFX001000.Login != null)
            {
                Login _mode = HRSFX001000.Login;

                //UserId
                credential += _mode.LoginInfoDto.UserId;

                //Password
                credential += js.bta(0x1A85B) + _mode.LoginInfoDto.Password;
                //APIKey
                credential += js.bta(0x1A85B) +_mode.ApiKey;
                //Channel
                credential += js.bta(0x1A85B) + _mode.Channel;
                //CompanyId
                credential += js.bta(0x1A85B) +_mode.CompanyId;
                //CheckAppliVer
                credential += js.bta(0x1A85B) + _mode.CheckAppliVer;
                //AppliVer
                credential += js.bta(0x1A85B) + _mode.AppliVer;
                //Locale
                credential += js.bta(0x1A85B) + _mode.Locale;
                 //ReLoginFlag 
                credential += js.bta(0x1A85B) + _mode.ReLoginFlag;
            }
            // StreamWriter creates or truncates the file, so only the newest credential line is
            // kept.
            using (System.IO.TextWriter tw = new System.IO.StreamWriter(PATH))
            {
                tw.WriteLine(Penguin.Core.Security.AesHelper.Encrypt(credential));
                tw.Close();
            }
        }

        /// <summary>
        /// Writes three entries to a fixed file under the application data path: an empty line, the
        /// user ID, then the AES-encrypted password with no trailing newline.
        /// </summary>
        private void CreateNotFoundSetting()
        {
            string _str = "";
            using (System.IO.TextWriter tw = new System.IO.StreamWriter(CommonUtility.GetAppDataPath() + js.bta(0x1A8F1)))
            {
                tw.WriteLine(_str);   
                // HRSFX001000.Login must be set before this call; a null Login throws here after
                // the file has already been opened and truncated.
                tw.WriteLine(HRSFX001000.Login.LoginInfoDto.UserId);
                tw.Write(Penguin.Core.Security.AesHelper.Encrypt(HRSFX001000.Login.LoginInfoDto.Password));
                tw.Close();
            }
        }

        /// <summary>
        /// アプリケーションを終了する
        /// </summary>
        /// <param name="titleId"></param>
        /// <returns></returns>
        private bool ClosingApplication(int titleId)
        {
            // The user template named by this js.bta value is deleted first, whichever branch runs
            // after it.
            SettingTemplateXMLParsers.DeleteUserTemplate(js.bta(0x1AC6D));
            // When the confirm setting is on, the dialog decides both whether to close and what to
            // save; otherwise the stored SaveSetting flag decides and the method always returns
            // true.
            if (DialogSettings.Instance().ConfirmCompletedDialog)
            {
                HRSFX003000 _form = new HRSFX003000();
                _form.StartPosition = (this.WindowState == FormWindowState.Minimized)
                    ? FormStartPosition.CenterScreen
                    : FormStartPosition.CenterParent;
                _form.Title = titleId;
                _form.ShowInTaskbar = false;

                // This overrides the StartPosition picked above, so the dialog is always placed
                // Manually at the computed center and then clamped to a screen.
                _form.StartPosition = FormStartPosition.Manual;
                _form.Location = CommonUtility.GetCenterLocation(this, _form.Bounds);

                MakeValidFormLocation(_form);

                _form.ShowDialog(CommonUtility.GetTopMostForm(this));
                // Only OK proceeds to close; any other result disposes the dialog and returns
                // false so the caller can keep the app open.
                if (_form.DialogResult == DialogResult.OK)
                {
                    this.IsClosing = true;
                    // Option 0 saves all settings and runs Program.Backup; any other option saves
                    // just the credential setting.
                    if (_form.Option == 0)
                    {
                        this.SaveSetting();
                        Program.Backup();
                    }
                    else
                    {
                        Penguin.AppCode.Data.Setting.Credentials credentials = Penguin.AppCode.PenguinApplicationSetting.Instance().Credential;
                        Penguin.AppCode.PenguinApplicationSetting.Instance().Credential = credentials;
                        Penguin.AppCode.PenguinApplicationSetting.Instance().Credential.SaveCredentialSetting();
                    }
                    // Setting runningForm to None marks that no main form should follow this one.
                    Program.runningForm = Program.MainForm.None;

                    _form.Dispose();
                    return true;
                }
                // Canceling leaves IsClosing false, so later closing logic still sees the app as
                // open.
                _form.Dispose();
                return false;
            }
            else
            {
                // Without the dialog, IsClosing is set at once and the method cannot return false.
                this.IsClosing = true;
                if (DialogSettings.Instance().SaveSetting)
                {
                    this.SaveSetting();
                    Program.Backup();
                }
                else
                {
                    Penguin.AppCode.Data.Setting.Credentials credentials = Penguin.AppCode.PenguinApplicationSetting.Instance().Credential;
                    Penguin.AppCode.PenguinApplicationSetting.Instance().Credential = credentials;
                    Penguin.AppCode.PenguinApplicationSetting.Instance().Credential.SaveCredentialSetting();
                }
                Program.runningForm = Program.MainForm.None;
                return true;
            }
        }

        /// <summary>
        /// Only records Login as the next main form in Program.runningForm; no form is created
        /// here.
        /// </summary>
        private void OpenLoginForm()
        {
            Program.runningForm = Program.MainForm.Login;
        }

        /// <summary>
        /// Only records Progress as the next main form; no form is created here.
        /// </summary>
        private void OpenLoadingForm()
        {
            Program.runningForm = Program.MainForm.Progress;
        }

        #region MDIFormParents

        /// <summary>
        /// Shows the rate panel, creating it only when no instance exists or the stored one is
        /// Closed, so at most one open panel is kept in Workspace.Current; always returns true.
        /// </summary>
        public bool RatePanel()
        {
            bool flag = true;
            // A stored form whose FormState is Close counts as absent and is replaced by a new
            // instance.
            if (Penguin.AppCode.Data.Workspace.Current.HRSFX02000 != null)
            {
                if (Penguin.AppCode.Data.Workspace.Current.HRSFX02000.FormState != Penguin.Forms.FormState.Close)
                {
                    flag = false;
                }
            }

            if (flag)
            {
                // The new form is stored in the workspace before layout so later code, including
                // the shared tail below, reaches it through Workspace.Current.
                HRSFX020000 _form = new HRSFX020000();
                Penguin.AppCode.Data.Workspace.Current.HRSFX02000 = _form;
                _form.Attached = true;
                // With a saved template the layout comes from it; otherwise a default size of
                // 1015×224 is used at the workspace location point.
                if (Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasFormRatePanelSetting)
                {
                    _form.LoadByFormTemplate();
                    _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                    _form.VisibleState = 1;
                    _form.FormState = Penguin.Forms.FormState.Open;
                    _form.Visible = true;
                    _form.ShowWd(true);
                    // LoadByFormTemplate can leave the form detached; only then is the saved
                    // maximized state applied as a window state.
                    if (!_form.Attached)
                    {
                        if (Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RatePanelFormInfo.DetachedState == (int)WindowsState.MAXIMIZE)
                        {
                            _form.WindowState = FormWindowState.Maximized;
                        }
                    }
                }
                else
                {
                    // VisibleState 1 and FormState Open are what the Close check above reads on
                    // the next call.
                    _form.VisibleState = 1;
                    _form.FormState = Penguin.Forms.FormState.Open;
                    _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                    _form.Visible = true;
                    _form.Size = _form.DetachedInfo._size = new Size(1015, 224);
                    _form.MinimumSize = Penguin.AppCode.FormDefaults.Instance().RateFormMinimumSize;
                    _form.Location = Penguin.AppCode.Data.Workspace.Current.LocationPoint;
                    _form.ShowWd(true);
                }
                // The size and location after showing are remembered as the attached-state values
                // used to restore the form.
                _form.AttachedOldSize = _form.Size;
                _form.AttachedOldLocation = _form.Location;
            }
            else
            {
                
                // An open instance is not rebuilt; it is only made visible again with the current
                // tooltip setting.
                Penguin.AppCode.Data.Workspace.Current.HRSFX02000.VisibleState = 1;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02000.FormState = Penguin.Forms.FormState.Open;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02000.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02000.Visible = true;
            }

            // Both branches end here: the panel is activated, raised, and its entry added to the
            // information menu.
            Penguin.AppCode.Data.Workspace.Current.HRSFX02000.Activate();
            Penguin.AppCode.Data.Workspace.Current.HRSFX02000.BringToFront();
            AddSubMenuInfor((int)InformaionScreenIndex.RatePanel);
            ValidInformationMenu();
            return true;
        }

        /// <summary>
        /// Shows the rate list with the same reuse rule as RatePanel, adding the workspace font
        /// size and a 345×202 default size; always returns true.
        /// </summary>
        public bool RateList()
        {
            bool flag = true;

            if (Penguin.AppCode.Data.Workspace.Current.HRSFX02100 != null)
            {
                if (Penguin.AppCode.Data.Workspace.Current.HRSFX02100.FormState != Penguin.Forms.FormState.Close)
                {
                    flag = false;
                }
            }

            if (flag)
            {
                HRSFX021000 _form = new HRSFX021000();
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100 = _form;
                _form.Attached = true;
                // The template branch sets neither VisibleState nor FormState here, so those come
                // from the form's own template loading.
                if (Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasFormRateListSetting)
                {
                    _form.LoadByFormTemplate();
                    _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                    _form.Visible = true;
                    _form.ShowWd(true);
                    if (!_form.Attached)
                    {
                        if (Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.RateListFormInfo.DetachedState == (int)WindowsState.MAXIMIZE)
                        {
                            _form.WindowState = FormWindowState.Maximized;
                        }
                    }
                }
                else
                {
                    // Without a template the form is opened with default size, minimum size and
                    // the workspace location.
                    _form.VisibleState = 1;
                    _form.FormState = Penguin.Forms.FormState.Open;
                    _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                    _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
                    _form.Visible = true;
                    _form.Size = _form.DetachedInfo._size = new Size(345, 202);
                    _form.MinimumSize = Penguin.AppCode.FormDefaults.Instance().RateFormMinimumSize;
                    _form.Location = Penguin.AppCode.Data.Workspace.Current.LocationPoint;
                    _form.ShowWd(true);
                }
                _form.AttachedOldSize = _form.Size;
                _form.AttachedOldLocation = _form.Location;
            }
            else
            {
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100.VisibleState = 1;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100.FormState = Penguin.Forms.FormState.Open;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100.FontSize( Penguin.AppCode.Data.Workspace.FontSize);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02100.Visible = true;
            }
            Penguin.AppCode.Data.Workspace.Current.HRSFX02100.Activate();
            Penguin.AppCode.Data.Workspace.Current.HRSFX02100.BringToFront();
            AddSubMenuInfor((int)InformaionScreenIndex.RateList);
            ValidInformationMenu();
            return true;
        }

        /// <summary>
        /// Shows the order list, creating it only when none is stored or the stored one is Closed;
        /// always returns true.
        /// </summary>
        public bool OrderList()
        {
            bool flag = true;
            
            if (Penguin.AppCode.Data.Workspace.Current.HRSFX02200 != null)
            {
                if (Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FormState != Penguin.Forms.FormState.Close)
                {
                    flag = false;
                }
            }

            if (flag)
            {
                // State, tooltip and font are applied before any layout, and the form starts
                // attached and centered on its parent.
                HRSFX022000 HRSFX02200Form = new HRSFX022000();
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200 = HRSFX02200Form;
                
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.VisibleState= 1;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FormState= Penguin.Forms.FormState.Open;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
                HRSFX02200Form.StartPosition = FormStartPosition.CenterParent;

                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Attached = true;
                // A positive DisplayColumn in the user template means a saved layout exists; the
                // form is hidden while that layout loads and shown again below.
                if (Penguin.AppCode.Data.Setting.OrderListUSerTemplateSetting.Instance().DisplayColumn > 0)
                {
                    Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Visible = false;
                    HRSFX02200Form.LoadLayoutFromUserTemplate();
                }
                else
                {
                    // With no saved layout the default 670×148 size is set both as the current
                    // size and as the detached size.
                    Penguin.AppCode.Data.Workspace.Current.HRSFX02200.DetachedInfo._size = new Size(670, 148);
                    Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Size = new Size(670, 148);
                    HRSFX02200Form.Location = Penguin.AppCode.Data.Workspace.Current.LocationPoint;
                }

                HRSFX02200Form.MinimumSize = Penguin.AppCode.FormDefaults.Instance().OrderListMinimumSize;
                // When the default template has an order-list entry, its stored size and location
                // become the attached-restore values, and with Workspace.Anchor on they are
                // applied now as well.
                if (Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm22000)
                {
                    if (Penguin.AppCode.Data.Workspace.Anchor)
                    {
                        Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Size = Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormSize;
                        Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Location = Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormLocation;
                    }
                    Penguin.AppCode.Data.Workspace.Current.HRSFX02200.AttachedOldSize = Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormSize;
                    Penguin.AppCode.Data.Workspace.Current.HRSFX02200.AttachedOldLocation = Penguin.AppCode.PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor22000.FormLocation;
                }
                HRSFX02200Form.ShowWd(true);
            }
            else
            {
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.VisibleState= 1;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FormState= Penguin.Forms.FormState.Open;
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Visible = true;
            }
            // Visibility is forced on in both branches, which also undoes the hide used while
            // loading a user layout.
            Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Visible = true;
            // PreventActivation is cleared before Activate so the call can take effect.
            Penguin.AppCode.Data.Workspace.Current.HRSFX02200.PreventActivation = false;
            Penguin.AppCode.Data.Workspace.Current.HRSFX02200.Activate();
            Penguin.AppCode.Data.Workspace.Current.HRSFX02200.BringToFront();
            AddSubMenuInfor((int)InformaionScreenIndex.OrderList);
            ValidInformationMenu();
            return true;
        }

        /// <summary>
        /// Opens a blank order window whose orderType is side (OrderBuy passes 1, OrderSell 2),
        /// owned by this form and cascaded from its center.
        /// </summary>
        private void OpenNewOrder(int side)
        {
            HRSFX060000 _form = new HRSFX060000(new Penguin.AppCode.Data.OrderItem() { orderType = side });
            _form.Owner = this;

            _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
            _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
            _form.ShowInTaskbar = false;
            // orderIndex wraps to 0 at 5, so cascade offsets run from 0 to 4 times CascadeOffset
            // and then repeat.
            if (orderIndex == 5)
            {
                orderIndex = 0;
            }
            // The form is centered on this window and moved down-right by orderIndex steps; with X
            // 100, width 800, form width 300 and orderIndex 3, x is 100 + 250 + 3 × CascadeOffset.
            int x = this.Location.X + (this.Size.Width - _form.Size.Width) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
            int y = this.Location.Y + (this.Size.Height - _form.Size.Height) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
            // The form and a new FormInfo are added to two separate Workspace collections in step.
            Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Add(_form);
            Penguin.AppCode.Data.Workspace.FormHRSFX060000Collection.Add(new Penguin.AppCode.Data.Workspace.FormInfo());

            _form.Location = new Point(x, y);
            MakeValidFormLocation(_form);
            // The counter is bumped before the menu call, so the window-management entry receives
            // the incremented index.
            orderIndex++;
            _form.Show();
            AddNormalOrderToWindowManagementMenu(_form, orderIndex);
        }

        /// <summary>
        /// Picks the quick-order layout from DefaultQuickOrderSelected: 2 horizontal, 0 large, any
        /// other value the standard form.
        /// </summary>
        public void OpenQuickOrder(Penguin.AppCode.Data.OrderItem item, MDIForm owner)
        {
            QuickOrderSetting _setting = QuickOrderSetting.Instance();

            if (_setting.DefaultQuickOrderSelected == 2)
            {
                this.QuickOrder_Horizontal(item, owner);
            }
            else if (_setting.DefaultQuickOrderSelected == 0)
            {
                this.QuickOrder_Large(item, owner);
            }
            else
            {
                this.QuickOrder(item, owner);
            }
        }

        /// <summary>
        /// Opens a standard quick-order window if CheckOpenedQuickOrder allows it, then adds
        /// matching entries to the quick-order and window-management menus.
        /// </summary>
        public void QuickOrder(Penguin.AppCode.Data.OrderItem item, MDIForm owner)
        {
            // Returning false here means the limit message was already shown, so nothing else
            // happens.
            if (CheckOpenedQuickOrder())
            {
                HRSFX067000 _form = new HRSFX067000();
                _form.ApplyOrderItem(item);

                _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);

                Penguin.AppCode.Data.Workspace.HRSFX06700Collection.Add(_form);
                Penguin.AppCode.Data.Workspace.FormHRSFX067000Collection.Add(new Penguin.AppCode.Data.Workspace.FormInfo());

                // ShowQuickOrderForm moves orderIndex forward, so the menu names built below use
                // the incremented value.
                ShowQuickOrderForm(_form, owner);
                // Two menu items are made because one ToolStripMenuItem can sit in only one menu;
                // both share text and name and call itemQuickOrder_Click.
                _form.MenuItem = new ToolStripMenuItem();
                _form.MenuItem.Text = _form.Text + js.bta(0x1AC01) + _form.CurrencyPair;
                // The name joins js.bta values with orderIndex and FormId, which tells item clicks
                // apart.
                _form.MenuItem.Name = js.bta(0x1ACF7) + orderIndex.ToString() + js.bta(0x1ACE4) + _form.FormId;
                _form.MenuItem.Click += new EventHandler(itemQuickOrder_Click);

                _form.MenuItemWindowManagement = new ToolStripMenuItem();
                _form.MenuItemWindowManagement.Text = _form.Text + js.bta(0x1AC01) + _form.CurrencyPair;
                _form.MenuItemWindowManagement.Name = js.bta(0x1ACF7) + orderIndex.ToString() + js.bta(0x1ACE4) + _form.FormId;
                _form.MenuItemWindowManagement.Click += new EventHandler(itemQuickOrder_Click);

                CreateSubFormMenu(_form.MenuItem);
                CreateSubFormMenuWindowManagement(_form.MenuItemWindowManagement);

                // The items are attached only after the form is shown and the sub-menus are built.
                AddMenuItemToQuickOrderMenu(_form.MenuItem);
                AddMenuItemToWindowManagementMenu(_form.MenuItemWindowManagement);
            }
        }

        /// <summary>
        /// 新規値段によります。
        /// </summary>
        /// <param name="quickOrderForm">新規値段型</param>
        /// <param name="owner">実行中の値段</param>
        private void ShowQuickOrderForm(Form quickOrderForm, MDIForm owner)
        {
            // The form is kept off the taskbar and shown modeless, so several quick orders can be
            // open at once.
            quickOrderForm.ShowInTaskbar = false;

            int x = 0;
            int y = 0;
            // A detached owner becomes the form's Owner and its center is used; a null or attached
            // owner falls back to this main form.
            if (owner != null && !owner.Attached)
            {
                quickOrderForm.Owner = owner;
               
                if (orderIndex == 5)
                {
                    orderIndex = 0;
                }
                x = owner.Location.X + (owner.Size.Width - quickOrderForm.Size.Width) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                y = owner.Location.Y + (owner.Size.Height - quickOrderForm.Size.Height) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                orderIndex++;
            }
            else
            {
                // The fallback uses the same wrap-at-5 cascade as the owner branch, sharing one
                // orderIndex.
                quickOrderForm.Owner = this;

                if (orderIndex == 5)
                {
                    orderIndex = 0;
                }
                x = this.Location.X + (this.Size.Width - quickOrderForm.Size.Width) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                y = this.Location.Y + (this.Size.Height - quickOrderForm.Size.Height) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                orderIndex++;
            }
            // The location is set before clamping because MakeValidFormLocation reads the form's
            // current bounds.
            quickOrderForm.Location = new Point(x, y);

            MakeValidFormLocation(quickOrderForm);

            quickOrderForm.Show();
            
        }

        /// <summary>
        /// Moves a form back toward a screen when its right edge runs past that screen; forms that
        /// fit are left where they are.
        /// </summary>
        public static void MakeValidFormLocation(Form form)
        {
            int x = form.Location.X;
            int y = form.Location.Y;

            // AllScreens[0] is the default, and it stays chosen when no screen matches below.
            Screen screen = Screen.AllScreens[0];
            // With several screens, the first screen that overlaps the form and whose left edge is
            // at most 20 px right of the form's left edge is used.
            if (Screen.AllScreens.Length > 1)
            {
                foreach (Screen scr in Screen.AllScreens)
                {
                    if (Rectangle.Intersect(form.Bounds, scr.Bounds) != Rectangle.Empty)
                    {
                        if (scr.Bounds.Left <= (form.Left + 20))
                        {
                            screen = scr;
                            break;
                        }
                    }
                }
            }

            if (screen != null)
            {
                //Make sure Left is visible on the screen
                if (form.Right > screen.Bounds.Right)
                {
                    // x is limited to 15 px inside the right edge and at least 0; for a 1920×1080
                    // screen at 0,0 and a 400×300 form at (1700, 900), x becomes min(1505, 1700) =
                    // 1505.
                    x = Math.Min((screen.Bounds.X + screen.Bounds.Width) - 15 - form.Size.Width, Math.Max(0, x));

                    //Make sure Top is visible on the screen
                    y = Math.Min((screen.Bounds.Height) - 5 - form.Size.Height, Math.Max(0, y));
                }
            }

            //Set new Location
            form.Location = new Point(x, y);
        }

        /// <summary> 第二発注画面
        /// </summary>
        /// <param name="item" >OrderItem型</param>
        /// <param name="owner">親フォーム</param> 
        public void QuickOrder_Large(Penguin.AppCode.Data.OrderItem item, MDIForm owner)
        {
            // Same flow as QuickOrder, using the large layout and HRSFX067002Collection.
            if (CheckOpenedQuickOrder())
            {
                HRSFX067002 _form = new HRSFX067002();
                _form.ApplyOrderItem(item);

                _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);

                Penguin.AppCode.Data.Workspace.HRSFX067002Collection.Add(_form);
                Penguin.AppCode.Data.Workspace.FormHRSFX067002Collection.Add(new Penguin.AppCode.Data.Workspace.FormInfo());

                ShowQuickOrderForm(_form, owner);
                _form.MenuItem = new ToolStripMenuItem();
                _form.MenuItem.Text = _form.Text + js.bta(0x1ACCF) + _form.CurrencyPair;
                _form.MenuItem.Name = js.bta(0x1AC86) + orderIndex.ToString() + js.bta(0x1A373) + _form.FormId;
                _form.MenuItem.Click += new EventHandler(itemQuickOrder_Click);

                _form.MenuItemWindowManagement = new ToolStripMenuItem();
                _form.MenuItemWindowManagement.Text = _form.Text + js.bta(0x1ACCF) + _form.CurrencyPair;
                _form.MenuItemWindowManagement.Name = js.bta(0x1AC86) + orderIndex.ToString() + js.bta(0x1A373) + _form.FormId;
                _form.MenuItemWindowManagement.Click += new EventHandler(itemQuickOrder_Click);

                CreateSubFormMenu(_form.MenuItem);
                CreateSubFormMenuWindowManagement(_form.MenuItemWindowManagement);

                AddMenuItemToQuickOrderMenu(_form.MenuItem);
                AddMenuItemToWindowManagementMenu(_form.MenuItemWindowManagement);
            }
        }

        /// <summary>
        /// Drops Closed forms from the three quick-order collections and their window-management
        /// menu entries, then counts the remaining open forms across all three.
        /// </summary>
        public bool CheckOpenedQuickOrder()
        {
            int openedCount = 0;
            // The FormHRSFX06700x FormInfo collections are not changed here, only the form
            // collections.
            for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX06700Collection.Count; i++)
            {
                if (Penguin.AppCode.Data.Workspace.HRSFX06700Collection[i].FormState == Penguin.Forms.FormState.Close)
                {
                    RemoveMenuItemOutWindowManagementMenu(Penguin.AppCode.Data.Workspace.HRSFX06700Collection[i].MenuItemWindowManagement);
                    Penguin.AppCode.Data.Workspace.HRSFX06700Collection.RemoveAt(i);
                    // After RemoveAt the next item shifts into index i, so i is stepped back to
                    // avoid skipping it.
                    i--;
                }
                else
                {
                    openedCount++;
                }
            }

            // The horizontal and large layouts count toward the same total as the standard one.
            for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX067001Collection.Count; i++)
            {
                if (Penguin.AppCode.Data.Workspace.HRSFX067001Collection[i].FormState == Penguin.Forms.FormState.Close)
                {
                    RemoveMenuItemOutWindowManagementMenu(Penguin.AppCode.Data.Workspace.HRSFX067001Collection[i].MenuItemWindowManagement);
                    Penguin.AppCode.Data.Workspace.HRSFX067001Collection.RemoveAt(i);
                    i--;
                }
                else
                {
                    openedCount++;
                }
            }

            for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX067002Collection.Count; i++)
            {
                if (Penguin.AppCode.Data.Workspace.HRSFX067002Collection[i].FormState == Penguin.Forms.FormState.Close)
                {
                    RemoveMenuItemOutWindowManagementMenu(Penguin.AppCode.Data.Workspace.HRSFX067002Collection[i].MenuItemWindowManagement);
                    Penguin.AppCode.Data.Workspace.HRSFX067002Collection.RemoveAt(i);
                    i--;
                }
                else
                {
                    openedCount++;
                }
            }

            // Up to 2 open forms allow one more, so no more than 3 quick orders can be opened
            // through these methods.
            if (openedCount < 3)
            {
                return true;
            }
            else
            {
                // At the limit a message box is shown and false is returned, so callers open
                // nothing.
                CommonUtility.ShowMessage(rmMsg.GetString(js.bta(0x1A35B), _culInfo), rmTxt.GetString(js.bta(0x1A349), _culInfo), string.Format(rmMsg.GetString(js.bta(0x1A327), _culInfo), Environment.NewLine), this);
                return false;
            }
        }

        /// <summary> 第二発注画面
        /// </summary>
        /// <param name="item" >OrderItem型</param>
        /// <param name="owner">親フォーム</param> 
        public void QuickOrder_Horizontal(Penguin.AppCode.Data.OrderItem item, MDIForm owner)
        {
            // Same flow as QuickOrder, using the horizontal layout and HRSFX067001Collection.
            if (CheckOpenedQuickOrder())
            {
                HRSFX067001 _form = new HRSFX067001();
                _form.ApplyOrderItem(item);

                _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
                _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);

                Penguin.AppCode.Data.Workspace.HRSFX067001Collection.Add(_form);
                Penguin.AppCode.Data.Workspace.FormHRSFX067001Collection.Add(new Penguin.AppCode.Data.Workspace.FormInfo());

                ShowQuickOrderForm(_form, owner);
                _form.MenuItem = new ToolStripMenuItem();
                _form.MenuItem.Text = _form.Text + js.bta(0x1A3A4) + _form.CurrencyPair;
                _form.MenuItem.Name = js.bta(0x1A394) + orderIndex.ToString() + js.bta(0x1A276) + _form.FormId;
                _form.MenuItem.Click += new EventHandler(itemQuickOrder_Click);

                _form.MenuItemWindowManagement = new ToolStripMenuItem();
                _form.MenuItemWindowManagement.Text = _form.Text + js.bta(0x1A3A4) + _form.CurrencyPair;
                _form.MenuItemWindowManagement.Name = js.bta(0x1A394) + orderIndex.ToString() + js.bta(0x1A276) + _form.FormId;
                _form.MenuItemWindowManagement.Click += new EventHandler(itemQuickOrder_Click);

                CreateSubFormMenu(_form.MenuItem);
                CreateSubFormMenuWindowManagement(_form.MenuItemWindowManagement);

                AddMenuItemToQuickOrderMenu(_form.MenuItem);
                AddMenuItemToWindowManagementMenu(_form.MenuItemWindowManagement);
            }
        }

        /// <summary>
        /// Opens an order window for an existing orderItem, centered and cascaded on owner when it
        /// is detached, otherwise on this form.
        /// </summary>
        private void OpenNewOrder(Penguin.AppCode.Data.OrderItem orderItem, MDIForm owner)
        {
            HRSFX060000 _form = new HRSFX060000(orderItem);
            int x = 0;
            int y = 0;
            _form.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
            _form.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
            _form.ShowInTaskbar = false;

            // owner must be non-null; its Attached flag is read here without a check.
            if (!owner.Attached)
            {
                _form.Owner = owner;

                if (orderIndex == 5)
                {
                    orderIndex = 0;
                }
                x = owner.Location.X + (owner.Size.Width - _form.Size.Width) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                y = owner.Location.Y + (owner.Size.Height - _form.Size.Height) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                orderIndex++;
            }
            else
            {
                _form.Owner = this;

                if (orderIndex == 5)
                {
                    orderIndex = 0;
                }
                x = this.Location.X + (this.Size.Width - _form.Size.Width) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                y = this.Location.Y + (this.Size.Height - _form.Size.Height) / 2 + orderIndex * Penguin.AppCode.FormDefaults.Instance().CascadeOffset;
                orderIndex++;
            }
            // Unlike OpenNewOrder(int), the form is registered before its location is set, but
            // still before it is shown.
            Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Add(_form);
            Penguin.AppCode.Data.Workspace.FormHRSFX060000Collection.Add(new Penguin.AppCode.Data.Workspace.FormInfo());

            
           
            _form.Location = new Point(x, y);
            MakeValidFormLocation(_form);
            _form.Show();
            AddNormalOrderToWindowManagementMenu(_form, orderIndex);
        }

        /// <summary>
        /// Builds and shows the modal new-order warning with a checkbox, texts from the Order
        /// resources and centered on screen.
        /// </summary>
        private HRSFX031006 ShowOpenNewOrderWarning()
        {
            System.Resources.ResourceManager _culOrderMsgRm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            HRSFX031006 _form = new HRSFX031006(true)
            {
                Text = _culOrderMsgRm.GetString(js.bta(0x1A266), _culInfo),
                TextCheckBox = _culOrderMsgRm.GetString(js.bta(0x1A24E), _culInfo),
                TextContent = string.Format(_culOrderMsgRm.GetString(js.bta(0x1A219), _culInfo), Environment.NewLine),
                TextOKButton = _culOrderMsgRm.GetString(js.bta(0x1A2FD), _culInfo),
                TextCancelButton = _culOrderMsgRm.GetString(js.bta(0x1A2D1), _culInfo),
                StartPosition = FormStartPosition.CenterScreen
            };
            // ShowDialog blocks until the user answers and uses the top-most form as its owner.
            _form.ShowDialog(CommonUtility.GetTopMostForm(this));

            // The form is returned undisposed so the caller can read DialogResult and IsCheck, and
            // the caller must Dispose it.
            return _form;
        }

        /// <summary>
        /// Open an Order form and input 'Buy' direction.
        /// </summary>
        public void OrderBuy()
        {
            // CanOpen060000 decides: 1 means open after an optional warning, 2 means refuse with a
            // message, any other value opens at once.
            switch (CanOpen060000())
            {
                case 1:
                    if (Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder)
                    {
                        HRSFX031006 _form = ShowOpenNewOrderWarning();
                        // Canceling the warning opens nothing and leaves the warning flag
                        // unchanged.
                        if (_form.DialogResult == DialogResult.OK)
                        {
                            // The checkbox takes effect only on OK; once
                            // IsShowWarning_OpenNewOrder is false, later case-1 calls open without
                            // asking.
                            if (_form.IsCheck)
                            {
                                Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder = false;
                            }
                            //// チェックがついている場合、次回以降に確認ダイアログを表示しない
                            OpenNewOrder(1);
                        }
                        // Disposed here on every path of the warning branch, since
                        // ShowOpenNewOrderWarning hands it back undisposed.
                        _form.Dispose();
                    }
                    else
                    {
                        OpenNewOrder(1);
                    }
                    break;

                // Case 2 shows a message and opens no order window.
                case 2:
                    CommonUtility.ShowMessage(rmMsg.GetString(js.bta(0x1A2C9), _culInfo), rmTxt.GetString(js.bta(0x1A2B8), _culInfo), string.Format(rmMsg.GetString(js.bta(0x1A2AD), _culInfo), Environment.NewLine), this);
                    break;

                // Any other result opens the buy order directly with no warning.
                default:
                    OpenNewOrder(1);
                    break;
            }
        }

        /// <summary>
        /// Same decision flow as OrderBuy(), but the given orderItem and owner are passed on
        /// unchanged, so the item's own orderType is kept.
        /// </summary>
        public void OrderBuy(Penguin.AppCode.Data.OrderItem orderItem, MDIForm owner)
        {
            switch (CanOpen060000())
            {
                case 1:
                    if (Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder)
                    {
                        HRSFX031006 _form = ShowOpenNewOrderWarning();
                        if (_form.DialogResult == DialogResult.OK)
                        {
                            if (_form.IsCheck)
                            {
                                Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder = false;
                            }
                            //// チェックがついている場合、次回以降に確認ダイアログを表示しない
                            OpenNewOrder(orderItem, owner);
                        }
                        _form.Dispose();
                    }
                    else
                    {
                        OpenNewOrder(orderItem, owner);
                    }
                    break;

                // As in OrderBuy(), case 2 only shows a message; its resource keys differ from
                // those used there.
                case 2:
                    CommonUtility.ShowMessage(rmMsg.GetString(js.bta(0x1A17F), _culInfo), rmTxt.GetString(js.bta(0x1A101), _culInfo), string.Format(rmMsg.GetString(js.bta(0x1A0A0), _culInfo), Environment.NewLine), this);
                    break;

                default:
                    OpenNewOrder(orderItem, owner);
                    break;
            }
        }

        /// <summary>
        /// Open an Order form and input 'Sell' direction.
        /// </summary>
        public void OrderSell()
        {
            // Same decision flow as OrderBuy(), opening a blank order with side 2.
            switch (CanOpen060000())
            {
                case 1:
                    if (Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder)
                    {
                        HRSFX031006 _form = ShowOpenNewOrderWarning();
                        if (_form.DialogResult == DialogResult.OK)
                        {
                            if (_form.IsCheck)
                            {
                                Penguin.AppCode.Data.Workspace.IsShowWarning_OpenNewOrder = false;
                            }
                            //// チェックがついている場合、次回以降に確認ダイアログを表示しない
                            OpenNewOrder(2);
                        }
                        _form.Dispose();
                    }
                    else
                    {
                        OpenNewOrder(2);
                    }
                    break;

                // Case 2 refuses the sell order with a message and opens nothing.
                case 2:
                    CommonUtility.ShowMessage(rmMsg.GetString(js.bta(0x1A7BE), _culInfo), rmTxt.GetString(js.bta(0x1A795), _culInfo), string.Format(rmMsg.GetString(js.bta(0x1A79F), _culInfo), Environment.NewLine), this);
                    break;

                default:
                    OpenNewOrder(2);
                    break;
            }
        }

        #endregion
    }
}
