/*
 * Part of the form that hosts the workspaces: it runs the start-up sequence once the form is first
 * shown, and it keeps child windows placed and scaled. OnShown does the work in a fixed order: it
 * rebuilds the chart, history and window menus from every workspace, starts notifications and the
 * push workers, then shows and positions the order forms, starts the disconnect timer and finally
 * sets _IsLoaded. The order forms come from static collections on AppCode.Data.Workspace.
 * ShowOrderForms shows them first and ReturnLocationOrder then moves them to their stored
 * positions. OnActivated does nothing until _IsLoaded is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        /**
        * Hàm resize theo Workspace
        */

        private void ResizeFormByWorkspace()
        {
            // The new MDI client size is divided by oldSize to get the width and height ratios.
            Size newsize = _mdiClient.ClientSize;

            float x = (float)(newsize.Width) / (float)(oldSize.Width);
            float y = (float)(newsize.Height) / (float)(oldSize.Height);

            // A zero old width gives Infinity, or NaN if the new width is also zero. Such a ratio
            // is replaced with 0.1, and the same is done for the height below.
            if (float.IsNaN(x) || float.IsInfinity(x))
            {
                x = 0.1f;
            }

            if (float.IsNaN(y) || float.IsInfinity(y))
            {
                y = 0.1f;
            }

            // This branch runs when the form goes from maximized back to normal. Forms with a
            // saved restore width get back the size and location recorded in the maximized branch
            // below. Forms whose RestoreSize.Width is 0 are rescaled instead.
            if (this.WindowState == FormWindowState.Normal && _preState == FormWindowState.Maximized)
            {
                foreach (AppCode.Data.Workspace wsp in AppCode.Data.Workspace.Workspaces)
                {
                    foreach (MDIForm form in wsp.AllMDIForm)
                    {
                        if (form.RestoreSize.Width != 0)
                        {
                            form.Location = form.RestoreLocation;
                            form.Size = form.RestoreSize;
                        }
                        else
                        {
                            form.StartResizeFollowRatio();
                        }
                    }
                }
            }
            else
            {
                foreach (AppCode.Data.Workspace wsp in AppCode.Data.Workspace.Workspaces)
                {
                    foreach (MDIForm form in wsp.AllMDIForm)
                    {
                        // While the form is maximized, each form's current size and location are
                        // saved first, so the restore branch above can put them back later.
                        if (this.WindowState == FormWindowState.Maximized)
                        {
                            form.RestoreSize = form.Size;
                            form.RestoreLocation = form.Location;

                            if (!wsp.isActivated)
                            {
                                form.StartResizeFollowRatio();
                            }
                        }

                        if (wsp.isActivated)
                        {
                            form.StartResizeFollowRatio();
                        }

                        // Every form in this branch reaches this call, whatever its workspace or
                        // the window state.
                        form.StartResizeFollowRatio();
                    }
                }
            }
        }

        /**
        * Event activated
        */

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Before OnShown finishes, _IsLoaded is false and activation only does the base work.
            // After that, the HRSFX033000 singleton is moved under this form whenever it has a
            // different owner. Owner is cleared, set to this form, and the dialog is then
            // activated.
            if (_IsLoaded)
            {
                Penguin.Dialogs.HRSFX033000 hrsfx033000Instance = Penguin.Dialogs.HRSFX033000.Instance();
                if (hrsfx033000Instance.Owner != this)
                {
                    hrsfx033000Instance.Owner = null;
                    hrsfx033000Instance.Owner = this;
                    hrsfx033000Instance.Activate();
                }
            }
        }

        /**
        * Lay vi tri cua form
        */

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // Only positions taken in the normal window state are kept, so moving while maximized
            // or minimized leaves normalLocation at the last normal position.
            if (this.WindowState == FormWindowState.Normal)
            {
                normalLocation = Location;
            }
        }

        /// <summary>
        /// Returns the normalSize field as it is, since nothing in this part of the class assigns
        /// it.
        /// </summary>
        public Size NormalSize
        {
            get { return normalSize; }
        }

        public Point NormalWindowLocation
        {
            get { return normalLocation; }
        }

        protected void Completed()
        {
        }

        #region Notification

        /// <summary>
        /// The handler is attached before fetching starts. Each call adds one more subscription, so
        /// calling this twice would run NotificationHandler twice per event.
        /// </summary>
        public void StartNotification()
        {
            // Inform notification
            AppCode.Chart.EventCentral.GetInstance().NotifyHandler +=
                new AppCode.Chart.CallBackHandle(NotificationHandler);

            // start get notification
            AppCode.Data.Collection.Notification.Instance().StartGetNotification();
        }

        private void NotificationHandler(object sender, EventArgs args)
        {
            // The args are cast to MouseEventArgs, so any other EventArgs type throws
            // InvalidCastException. The title-bar flag is set only when Clicks equals -100, and
            // nothing here clears it again.
            if (((MouseEventArgs)args).Clicks == -100)
            {
                titleBar1.HaveNotifivation = true;
            }
        }

        #endregion Notification

        #region Show sub-form in function ShowInstance

        /**
        * Return Location position Open Order form
        */

        public void ReturnLocationOrder()
        {
            // The form is moved only if it exists and has not been disposed. Its target position
            // is taken from Form065000._attachedLocation.
            if (AppCode.Data.Workspace.HRSFX06500 != null && !AppCode.Data.Workspace.HRSFX06500.IsDisposed)
            {
                /**
                 * Return position of form Open Order
                 **/

                int mainLocationPosX = AppCode.Data.Workspace.Form065000._attachedLocation.X;
                int mainLocationPosY = AppCode.Data.Workspace.Form065000._attachedLocation.Y;

                AppCode.Data.Workspace.HRSFX06500.Location = new Point(mainLocationPosX, mainLocationPosY);
            }

            /**
            * Return position of form open order info
            */

            if (AppCode.Data.Workspace.HRSFX06000Collection != null && AppCode.Data.Workspace.HRSFX06000Collection.Count > 0)
            {
                // The loop counts over HRSFX06000Collection but reads positions from
                // FormHRSFX060000Collection at the same index. The second collection must
                // therefore have at least as many entries as the first, in the same order.
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06000Collection.Count; i++)
                {
                    int openInfoPosX = AppCode.Data.Workspace.FormHRSFX060000Collection[i]._attachedLocation.X;
                    int openInfoPosY = AppCode.Data.Workspace.FormHRSFX060000Collection[i]._attachedLocation.Y;

                    // If either stored coordinate is -1000, the form is centred on this form and
                    // shifted by orderIndex times CascadeOffset. With this form at (100,50) sized
                    // 1000x800, a 400x300 child, orderIndex 2 and CascadeOffset 20, it lands at
                    // (100+300+40, 50+250+40) = (440,340). Halves are truncated by integer
                    // division.
                    if (openInfoPosX == -1000 || openInfoPosY == -1000)
                    {
                        openInfoPosX = Location.X + (Size.Width - AppCode.Data.Workspace.HRSFX06000Collection[i].Size.Width) / 2 + orderIndex * AppCode.FormDefaults.Instance().CascadeOffset;
                        openInfoPosY = Location.Y + (Size.Height - AppCode.Data.Workspace.HRSFX06000Collection[i].Size.Height) / 2 + orderIndex * AppCode.FormDefaults.Instance().CascadeOffset;
                        // orderIndex is a field and is never reset in this method. The cascade
                        // therefore carries on into the HRSFX06900 loop and across later calls.
                        orderIndex++;
                    }

                    AppCode.Data.Workspace.HRSFX06000Collection[i].Location = new Point(openInfoPosX, openInfoPosY);
                }
            }

            if (AppCode.Data.Workspace.HRSFX06900Collection != null && AppCode.Data.Workspace.HRSFX06900Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06900Collection.Count; i++)
                {
                    int openInfoPosX = AppCode.Data.Workspace.FormHRSFX069000Collection[i]._attachedLocation.X;
                    int openInfoPosY = AppCode.Data.Workspace.FormHRSFX069000Collection[i]._attachedLocation.Y;

                    if (openInfoPosX == -1000 || openInfoPosY == -1000)
                    {
                        openInfoPosX = Location.X + (Size.Width - AppCode.Data.Workspace.HRSFX06900Collection[i].Size.Width) / 2 + orderIndex * AppCode.FormDefaults.Instance().CascadeOffset;
                        openInfoPosY = Location.Y + (Size.Height - AppCode.Data.Workspace.HRSFX06900Collection[i].Size.Height) / 2 + orderIndex * AppCode.FormDefaults.Instance().CascadeOffset;
                        orderIndex++;
                    }

                    AppCode.Data.Workspace.HRSFX06900Collection[i].Location = new Point(openInfoPosX, openInfoPosY);
                }
            }

            // The three HRSFX067xx collections have no -1000 fallback; each form is placed at its
            // paired _attachedLocation exactly as stored.
            if (AppCode.Data.Workspace.HRSFX06700Collection != null && AppCode.Data.Workspace.HRSFX06700Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06700Collection.Count; i++)
                {
                    int openInfoPosX = AppCode.Data.Workspace.FormHRSFX067000Collection[i]._attachedLocation.X;
                    int openInfoPosY = AppCode.Data.Workspace.FormHRSFX067000Collection[i]._attachedLocation.Y;

                    AppCode.Data.Workspace.HRSFX06700Collection[i].Location = new Point(openInfoPosX, openInfoPosY);
                }
            }

            if (AppCode.Data.Workspace.HRSFX067001Collection != null && AppCode.Data.Workspace.HRSFX067001Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX067001Collection.Count; i++)
                {
                    int openInfoPosX = AppCode.Data.Workspace.FormHRSFX067001Collection[i]._attachedLocation.X;
                    int openInfoPosY = AppCode.Data.Workspace.FormHRSFX067001Collection[i]._attachedLocation.Y;

                    AppCode.Data.Workspace.HRSFX067001Collection[i].Location = new Point(openInfoPosX, openInfoPosY);
                }
            }

            if (AppCode.Data.Workspace.HRSFX067002Collection != null && AppCode.Data.Workspace.HRSFX067002Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX067002Collection.Count; i++)
                {
                    int openInfoPosX = AppCode.Data.Workspace.FormHRSFX067002Collection[i]._attachedLocation.X;
                    int openInfoPosY = AppCode.Data.Workspace.FormHRSFX067002Collection[i]._attachedLocation.Y;

                    AppCode.Data.Workspace.HRSFX067002Collection[i].Location = new Point(openInfoPosX, openInfoPosY);
                }
            }

            SetLocationListOrder();
        }

        /**
        * Set locaction on list order
        */

        private void SetLocationListOrder()
        {
            // The list form is moved only when the form is still alive and its position record is
            // present. Otherwise it keeps its current location.
            if (AppCode.Data.Workspace.HRSFX68000 != null && !AppCode.Data.Workspace.HRSFX68000.IsDisposed
                && AppCode.Data.Workspace.HRSFX068000Info != null)
            {
                int posX = AppCode.Data.Workspace.HRSFX068000Info._attachedLocation.X;
                int posY = AppCode.Data.Workspace.HRSFX068000Info._attachedLocation.Y;
                AppCode.Data.Workspace.HRSFX68000.Location = new Point(posX, posY);
            }
        }

        /**
        * Show order forms
        * NameMethod : ShowOrderForms
        */

        private void ShowOrderForms()
        {
            /**
             * Show Open Order forms
             **/

            if (AppCode.Data.Workspace.HRSFX06500 != null && !AppCode.Data.Workspace.HRSFX06500.IsDisposed)
            {
                // The single HRSFX06500 form is shown through HRSFX065000.ShowInstance. The forms
                // in the collections are shown with a plain Show call.
                HRSFX065000.ShowInstance(AppCode.Data.Workspace.HRSFX06500);
            }

            /**
                * Show Open Order Info forms
                */

            if (AppCode.Data.Workspace.HRSFX06000Collection != null && AppCode.Data.Workspace.HRSFX06000Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06000Collection.Count; i++)
                {
                    AppCode.Data.Workspace.HRSFX06000Collection[i].Show();
                }
            }

            if (AppCode.Data.Workspace.HRSFX06900Collection != null && AppCode.Data.Workspace.HRSFX06900Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06900Collection.Count; i++)
                {
                    AppCode.Data.Workspace.HRSFX06900Collection[i].Show();
                }
            }

            if (AppCode.Data.Workspace.HRSFX06700Collection != null && AppCode.Data.Workspace.HRSFX06700Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX06700Collection.Count; i++)
                {
                    // These forms load their saved layout only after Show. The layout is loaded
                    // one form at a time, in collection order.
                    AppCode.Data.Workspace.HRSFX06700Collection[i].Show();
                    AppCode.Data.Workspace.HRSFX06700Collection[i].LoadLayoutFromSetting();
                }
            }

            if (AppCode.Data.Workspace.HRSFX067001Collection != null && AppCode.Data.Workspace.HRSFX067001Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX067001Collection.Count; i++)
                {
                    AppCode.Data.Workspace.HRSFX067001Collection[i].Show();
                    AppCode.Data.Workspace.HRSFX067001Collection[i].LoadLayoutFromSetting();
                }
            }

            if (AppCode.Data.Workspace.HRSFX067002Collection != null && AppCode.Data.Workspace.HRSFX067002Collection.Count > 0)
            {
                for (int i = 0; i < AppCode.Data.Workspace.HRSFX067002Collection.Count; i++)
                {
                    AppCode.Data.Workspace.HRSFX067002Collection[i].Show();
                    AppCode.Data.Workspace.HRSFX067002Collection[i].LoadLayoutFromSetting();
                }
            }

            // Positions are applied only after every form has been shown, so the stored locations
            // override wherever Show placed the forms.
            ReturnLocationOrder();
        }

        #endregion Show sub-form in function ShowInstance

        #region AddMenuItemWhenLoadSetting

        /**
         * Add chart menu items
         */

        private void AddMenuChartWhenLoadSetting()
        {
            // An empty menu bar stops the method here. Otherwise Items[5] must exist and be a
            // ToolStripMenuItem, or the index or the cast throws.
            if (mnuBar.Items.Count == 0)
            {
                return;
            }

            ToolStripMenuItem chartMenu = (ToolStripMenuItem)mnuBar.Items[5];

            foreach (AppCode.Data.Workspace wsp in AppCode.Data.Workspace.Workspaces)
            {
                // Both branches run the same steps, so chart forms from every workspace are added
                // in the order of Workspaces. Forms whose MenuItem is null are skipped completely,
                // including their window-management entries.
                if (!wsp.Equals(AppCode.Data.Workspace.Current))
                {
                    if (wsp.HRSFX032000Collection != null)
                    {
                        foreach (HRSFX032000 hrs32000 in wsp.HRSFX032000Collection)
                        {
                            if (hrs32000.MenuItem != null)
                            {
                                // For each form, the chart entry is added first, then the
                                // window-management item is built and added, and finally the
                                // sub-form menu for the chart entry is created.
                                chartMenu.DropDownItems.Add(hrs32000.MenuItem);
                                CreateSubFormMenuWindowManagement(hrs32000.MenuItemWindowManagement);
                                AddMenuItemToWindowManagementMenu(hrs32000.MenuItemWindowManagement);
                                CreateSubFormMenu(hrs32000.MenuItem);
                            }
                        }
                    }
                }
                else
                {
                    if (wsp.HRSFX032000Collection != null)
                    {
                        foreach (HRSFX032000 hrs32000 in wsp.HRSFX032000Collection)
                        {
                            if (hrs32000.MenuItem != null)
                            {
                                chartMenu.DropDownItems.Add(hrs32000.MenuItem);
                                CreateSubFormMenuWindowManagement(hrs32000.MenuItemWindowManagement);
                                AddMenuItemToWindowManagementMenu(hrs32000.MenuItemWindowManagement);
                                CreateSubFormMenu(hrs32000.MenuItem);
                            }
                        }
                    }
                }
            }
        }

        private void AddMenuHistoryWhenLoadSetting()
        {
            // As with the chart menu, an empty bar returns early. A non-empty bar must have a
            // ToolStripMenuItem at Items[7].
            if (mnuBar.Items.Count == 0)
            {
                return;
            }

            ToolStripMenuItem historyMenu = (ToolStripMenuItem)mnuBar.Items[7];

            foreach (AppCode.Data.Workspace wsp in AppCode.Data.Workspace.Workspaces)
            {
                // Both branches handle the HistorySearching forms of every workspace in the same
                // way. Only forms that have a MenuItem get entries.
                if (!wsp.Equals(AppCode.Data.Workspace.Current))
                {
                    if (wsp.HistorySearching != null)
                    {
                        foreach (MDIForm hrs066710 in wsp.HistorySearching)
                        {
                            if (hrs066710.MenuItem != null)
                            {
                                historyMenu.DropDownItems.Add(hrs066710.MenuItem);
                                CreateSubFormMenuWindowManagement(hrs066710.MenuItemWindowManagement);
                                AddMenuItemToWindowManagementMenu(hrs066710.MenuItemWindowManagement);
                                CreateSubFormMenu(hrs066710.MenuItem);
                            }
                        }
                    }
                }
                else
                {
                    if (wsp.HistorySearching != null)
                    {
                        foreach (MDIForm hrs066710 in wsp.HistorySearching)
                        {
                            if (hrs066710.MenuItem != null)
                            {
                                historyMenu.DropDownItems.Add(hrs066710.MenuItem);
                                CreateSubFormMenuWindowManagement(hrs066710.MenuItemWindowManagement);
                                AddMenuItemToWindowManagementMenu(hrs066710.MenuItemWindowManagement);
                                CreateSubFormMenu(hrs066710.MenuItem);
                            }
                        }
                    }
                }
            }
        }

        #endregion AddMenuItemWhenLoadSetting

        /**
       * Event Shown
       */

        protected override void OnShown(EventArgs e)
        {
            // This flag is set before anything else in the method, and nothing in this method
            // resets it.
            Penguin.AppCode.App.HRSFX000002H.Instance()._isBlockSendOrder = true;
            HRSFX032000.InitTimerUpdateDataForChart();

            // The current workspace is activated before the menus are built, and the menus are
            // rebuilt before the Valid*Menu calls run over them.
            AppCode.Data.Workspace.Current.Active(true);

            AddMenuChartWhenLoadSetting();
            AddMenuHistoryWhenLoadSetting();
            ResetWindowMenuItem();

            ValidInformationMenu();
            ValidChartMenu();
            ValidHistoryMenu();
            ValidWindowManagementMenu();

            // The Shown event is raised only after the menus are complete, but before
            // notifications, push workers and order forms start.
            base.OnShown(e);

            // Start thread handle notification
            StartNotification();

            // The push workers start on this thread (their reports run here), and the push client
            // then hands on what it buffered since the log-in, now that the windows that take the
            // updates exist.
            AppCode.OrderUpdateProcessor.Instance().Start();
            AppCode.PositionUpdateManager.Instance().Start();
            AppCode.AccountInfoWorker.Instance().Start();
            // IsActive is switched on only after the three workers have started.
            AppCode.PushHandler.Instance().IsActive = true;

            // Show Order form.
            ShowOrderForms();

            #region Thread Check Diconnect

            timerDiconnect = new System.Windows.Forms.Timer();
            timerDiconnect.Interval = 1000;
            timerDiconnect.Tick += timerDiconnect_Tick;
            // Start sets Enabled back to true, so the timer ticks every 1000 ms on the UI thread
            // from here.
            timerDiconnect.Enabled = false;
            timerDiconnect.Start();

            #endregion Thread Check Diconnect

            // The return value is discarded; the call is made only so that the OrderSetting
            // instance exists at this point.
            AppCode.Data.Setting.OrderSetting.Instance();

            #region Update Form Tooltip Information in case InActive Forms

            UpdateRatioForUnActiveForm();

            #endregion Update Form Tooltip Information in case InActive Forms

            // The password change request is shown only when the login's password status string
            // equals "2".
            if (Penguin.Data.Login.LoginInstance().PasswordInfoDto.loginPasswordRegistStatus == "2")
            {
                ShowPasswordChangeRequest();
            }

            OpenNotification();

            // Set last, so OnActivated starts moving the HRSFX033000 dialog only after the whole
            // start-up has run.
            _IsLoaded = true;
        }

        private void ShowPasswordChangeRequest()
        {
            // The request dialog takes the workspace tooltip and font settings. It is centred over
            // this form and then passed to MakeValidFormLocation.
            PasswordChangeRequestForm frm = new PasswordChangeRequestForm();

            // Manual start position makes the form use the Location computed below instead of
            // choosing its own.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Tooltip(AppCode.Data.Workspace.TooltipVisible);
            frm.FontSize(AppCode.Data.Workspace.FontSize);
            frm.Location = AppCode.CommonUtility.GetCenterLocation(this, frm.Bounds);

            MakeValidFormLocation(frm);
            frm.ShowInTaskbar = false;
            // The dialog is modal and owned by the top-most form above this one. Only an OK result
            // opens the password change form.
            if (frm.ShowDialog(AppCode.CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
            {
                // open form change password
                OpenPasswordChangeForm();
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed here whatever
            // the result was.
            frm.Dispose();
        }

        private void OpenPasswordChangeForm()
        {
            HRSFX016000 frm = new HRSFX016000();
            // The new-password rule is set on the form before it is passed to Password.
            frm.SetNewPasswordRuleWhenOKChangeRequest();
            Password(frm);
        }

        private void UpdateRatioForUnActiveForm()
        {
            foreach (AppCode.Data.Workspace wsp in AppCode.Data.Workspace.Workspaces)
            {
                // Workspaces are compared by their index in Workspaces. Every workspace except the
                // selected one has all its MDI forms recalculate their ratios.
                if (AppCode.Data.Workspace.Workspaces.IndexOf(wsp) != AppCode.Data.Workspace.SelecedtIndex)
                {
                    foreach (MDIForm form in wsp.AllMDIForm)
                    {
                        form.CalculateRatioForm();
                    }
                }
            }
        }

        /**
          * Kiem tra ket noi
          */

        private void timerDiconnect_Tick(object sender, EventArgs e)
        {
            try
            {
                // m_IsDisconnect is cleared after Disconnected runs, so each disconnect is handled
                // once. Any exception from it is caught and ignored so the timer keeps
                // running.
                if (m_IsDisconnect)
                {
                    Disconnected();

                    // If Disconnected throws, this line is skipped and the flag stays set. The
                    // next tick, one second later, calls Disconnected again.
                    m_IsDisconnect = false;
                }
            }
            catch
            {
            }
        }

        /**
       * Tinh toan tien dong luc
       */

        private void getDeltaTime()
        {
            // ServerDatetime holds year, month, day, hour, minute and second as numbers; the code
            // split it on '.' only, while the server (and the other screens, through DateTexts.Parse) write
            // "yyyy/MM/dd HH:mm:ss": DateTexts.Parse reads the numbers whatever separates them.
            if (!string.IsNullOrEmpty(Penguin.Data.Login.LoginInstance().ServerDatetime))
            {
                // Second argument 1 is passed to DateTexts.Parse as given.
                DateTime date1 = Penguin.AppCode.DateTexts.Parse(Penguin.Data.Login.LoginInstance().ServerDatetime, 1);
                // The local time is rebuilt from its parts, which drops the milliseconds, so both
                // values are compared at whole seconds.
                DateTime date2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                // The result is server time minus local time, so it is positive when the server is
                // ahead. A server at 10:05:30 and a local clock at 10:00:00 give 5.5 minutes. An
                // empty ServerDatetime leaves DeltaTime unchanged.
                TimeSpan ts = date1 - date2;
                DeltaTime = ts.TotalMinutes;
            }
        }
    }
}
