/*
 * Runs the main MDI window's error handling, window-message handling, child-form arrangement and
 * order-window opening, and builds its designer layout. A pushed error first stops every timer
 * through KillAllProcess, then either asks the user or logs out directly; both paths recreate the
 * settings files when neither is found. WM_CLOSE goes through a confirmation and the same teardown
 * before the process exits. The two arrange methods share one calculation of usable client height,
 * and both switch Workspace.Magnet off while they set bounds. The top-most state of open forms is
 * saved in a list indexed like Workspace.Current.OpenForm and restored by position.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Controls;
using Penguin.Properties;
using System.Collections.Concurrent;

using System.ComponentModel;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {

        #region ShowErrorPush
        private void ShowErrorPush(Penguin.Data.ErrorNotification message)
        {
            // Ignore pushes once the form is exiting. Also ignore them once a dialog has been
            // shown: showDlg is set to true here and never cleared in this method, so only the
            // first error gets handled.
            if (this._state == (int)Penguin.Forms.MasterForm.ProcessSatus.FN_Exit)
                return;
            if (this.showDlg)
                return;
            // Stop every timer before any dialog appears, so no timer callbacks run against a
            // session that is being torn down.
            this.KillAllProcess();

            // One error kind gets an OK/Cancel choice, and every other kind gets a plain message
            // followed by logout.
            if (((message.kind != null) && message.kind.Equals(js.bta(131061))))
            {
                HRSFX031003 hRSFX031003 = new HRSFX031003();
                hRSFX031003.Text = this.rmMsg.GetString(js.bta(130185), this._culInfo);
                hRSFX031003.StartPosition = FormStartPosition.CenterScreen;
                hRSFX031003.TextContent = (message.message + js.bta(127850)) + this.rmMsg.GetString(js.bta(127852), this._culInfo);
                hRSFX031003.TextButtonCancel = this.rmTxt.GetString(js.bta(127796), this._culInfo);
                hRSFX031003.TextButtonOK = this.rmTxt.GetString(js.bta(126801), this._culInfo);
                this.showDlg = true;
                hRSFX031003.StartPosition = FormStartPosition.Manual;
                hRSFX031003.Location = CommonUtility.GetCenterLocation(this, hRSFX031003.Bounds);
                MakeValidFormLocation(hRSFX031003);
                // Modal to the top-most form, so the dialog stays above any TopMost child windows.
                var result32 = hRSFX031003.ShowDialog(CommonUtility.GetTopMostForm(this));
                // Settings are saved whichever button is pressed, before any teardown starts.
                this.SaveSetting();
                if ((result32 == DialogResult.OK))
                {
                    // Setting FN_LogOut first also tells WndProc to skip its exit confirmation
                    // while the windows close.
                    this._state = (int)Penguin.Forms.MasterForm.ProcessSatus.FN_LogOut;
                    PSound.DisponseSound();
                    this.Hide();
                    this.DoCloseAllWorkSpaces();
                    this.CreateSettingFile();
                    Program.runningForm = Program.MainForm.None;
                    this.Logout();
                }

                if ((result32 == DialogResult.Cancel))
                {
                    // On Cancel the session is still logged out, but the workspaces are not closed
                    // and the form is not hidden.
                    this.Logout();
                    // create new setting when the setting files are not found
                    string strFilePath = CommonUtility.GetAppDataPath();
                    // The settings are recreated only when both files are missing. If either one
                    // exists, nothing is rebuilt.
                    if ((!File.Exists((strFilePath + js.bta(126769)))
                                && !File.Exists((strFilePath + js.bta(126783)))))
                    {
                        this.CreateNotFoundSetting();
                    }
                }

                hRSFX031003.Dispose();

            }
            else
            {
                // Setting the flag before the message box blocks any further pushes while it is
                // open.
                this.showDlg = true;
                CommonUtility.ShowMessage(this.rmMsg.GetString(js.bta(130185), this._culInfo), js.bta(126723), string.Format(this.rmMsg.GetString(js.bta(126959), this._culInfo), Environment.NewLine, message.message), this);
                this.SaveSetting();
                this.DoCloseAllWorkSpaces();

                // create new setting when the setting files are not found
                string strFilePath = CommonUtility.GetAppDataPath();
                if ((!File.Exists((strFilePath + js.bta(126769)))
                            && !File.Exists((strFilePath + js.bta(126783)))))
                {
                    this.CreateNotFoundSetting();
                }
                this.Logout();
            }

        }
        #endregion

        #region NonClientSize
        /// <summary>
        /// Adds up the widths and heights of the title bar, menu bar, display bar and, when it is
        /// visible, the toolbar. The tab bar and news bar are not counted.
        /// </summary>
        public Size NonClientSize
        {
            get
            {
                int width = this.titleBar1.Width;
                int height = this.titleBar1.Height;


                width += this.mnuBar.Width;
                height += this.mnuBar.Height;


                width += this.displayBar1.Width;
                height += this.displayBar1.Height;

                if (this.toolbar1.Visible)
                {
                    width += this.toolbar1.Width;
                    height += this.toolbar1.Height;
                }
                return new Size(width, height);
            }
        }
        #endregion

        #region KillAllProcess 
        private void KillAllProcess()
        {
            // Stops the shared notification timer, then the per-workspace timers, then the news
            // bar timer. A workspace whose child is null is skipped.
            Notification.Instance().DisposeTimer();
            if (Workspace.Workspaces != null)
            {
                int iWorkSpaceCount = Workspace.Workspaces.Count;
                for (int i = 0; (i < iWorkSpaceCount); i++)
                {
                    Workspace work = Workspace.Workspaces[i];
                    if (work.HRSFX02600 != null)
                    {
                        work.HRSFX02600.StopTimer();
                    }

                    if (work.EconomicIndicator != null)
                    {
                        work.EconomicIndicator.StopTimer();
                    }
                }
            }

            if (this.newsBar1 != null)
            {
                this.newsBar1.StopTimer();
            }
        }
        #endregion

        #region OnPowerChange
        private void OnPowerChange(object s, PowerModeChangedEventArgs e)
        {
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    break;
                case Microsoft.Win32.PowerModes.StatusChange:
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    break;
            }
        }



        #endregion


        #region WndProc
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // After a restore from the minimized state, set a flag
            if ((m.Msg == 0x112)) // WM_SYSCOMMAND
            {

                if ((m.WParam != new IntPtr(0xf030)))
                {

                    if (((m.WParam == new IntPtr(0xf120))
                                && (this.WindowState == FormWindowState.Minimized)))
                    {
                        isrecstore = true;
                    }

                }

            }

            // close the application
            if (m.Msg == 0x10) // WM_CLOSE
            {
                // A close that arrives while the form is already logging out skips confirmation
                // and goes straight to the base handler.
                if (this._state != (int)Penguin.Forms.MasterForm.ProcessSatus.FN_LogOut)
                {
                    // If the user declines, base.WndProc is not called, so the WM_CLOSE is
                    // swallowed and the window stays open.
                    if (!this.ClosingApplication((int)HRSFX003000.Titles.EXIT))
                    {
                        return;
                    }
                    this.IsClosing = true;
                    this._state = (int) Penguin.Forms.MasterForm.ProcessSatus.FN_LogOut;
                    PSound.DisponseSound();
                    this.DoCloseAllWorkSpaces();
                    this.LogoutService();
                    this.CloseOpenedForms();
                    this.Close();
                    System.Windows.Forms.Application.Exit();

                }
            }

            // A child notification reaching this form while it is unfocused activates the main
            // window.
            if ((!this.Focused && (m.Msg == WM_PARENTNOTIFY)))
            {
                this.Activate();
            }

            base.WndProc(ref m);

        }
        #endregion

        #region CancelTopMost
        public void CancelTopMost()
        {
            // The list is reused or created so that entry i always matches OpenForm[i] of the
            // current workspace.
            if (topmost != null)
            {
                this.topmost.Clear();
            }
            else
            {
                this.topmost = new List<bool>();
            }

            List<MasterForm> formList = Workspace.Current.OpenForm;
            for (int i = 0; (i < formList.Count); i++)
            {
                if (formList[i].TopMost)
                {
                    this.topmost.Add(true);
                    // While top-most is off, each affected form is owned by this window, so it
                    // still stays above it.
                    formList[i].Owner = this;
                    formList[i].PreventActivation = true;
                }
                else
                {
                    this.topmost.Add(false);
                }

                Workspace.Current.OpenForm[i].TopMost = false;
            }

        }



        #endregion

        #region RestoreTopMost
        public void RestoreTopMost()
        {
            if ((this.topmost != null))
            {
                List<MasterForm> openFormList = Workspace.Current.OpenForm;
                // Restore only if the form count is unchanged since CancelTopMost. Otherwise the
                // saved flags could belong to other forms, and nothing is restored.
                if ((openFormList.Count == this.topmost.Count))
                {
                    for (int i = 0; i < openFormList.Count; i++)
                    {

                        if (this.topmost[i])
                        {
                            // The owner is cleared before TopMost is set back, which undoes the
                            // ownership CancelTopMost added.
                            openFormList[i].Owner = null;
                            Workspace.Current.OpenForm[i].PreventActivation = true;
                            openFormList[i].TopMost = true;
                        }

                    }
                }

            }
        }
        #endregion

        #region ReadOnly
        public new bool ReadOnly
        {
            get
            {
                return this._readOnly;
            }
            set
            {
                this._readOnly = value;
                if ((ReadOnlyEvent != null))
                {
                    ReadOnlyEventArgs arg = new ReadOnlyEventArgs();
                    arg.ReadOnly = value;
                    // The event is raised with a null sender, so handlers must read the value from
                    // the args.
                    ReadOnlyEvent(null, arg);
                }

            }
        }
        #endregion


        #region AutoArrangeForm
        /// <summary>
        /// Tiles the child forms into a grid that is filled row by row.
        /// </summary>
        private void AutoArrangeForm()
        {
            // Magnet is switched off while bounds are set and its earlier value is put back at the
            // end.
            bool autoArrange = Workspace.Magnet;
            Workspace.Magnet = false;
            int width = this.ClientRectangle.Width;
            int height = 0;
            int heightBottom = 0;
            int displayHeight = 0;
            if (this.displayBar1.Visible)
            {
                displayHeight = this.displayBar1.Size.Height;
            }

            if (this.toolbar1.Visible)
            {
                height = this.toolbar1.Size.Height;
            }

            if (this.newsBar1.Visible)
            {
                heightBottom = this.newsBar1.Size.Height;
            }

            // Usable height is the client height minus the menu bar, title bar and tab bar, plus
            // the toolbar, display bar and news bar when each is visible.
            int hegiht = (this.ClientRectangle.Height - (height + displayHeight
                            + (this.mnuBar.Size.Height
                            + (this.tabBar1.Size.Height + (this.titleBar1.Size.Height + heightBottom)))));
            // A side-docked tab bar takes width instead of height, so its height is added back and
            // its width is removed.
            if (((this.tabBar1.Dock == DockStyle.Left) || (this.tabBar1.Dock == DockStyle.Right)))
            {
                hegiht = (this.ClientRectangle.Height - (height + (displayHeight +
                    (this.mnuBar.Size.Height + (this.titleBar1.Size.Height + heightBottom)))));
                width -= this.tabBar1.Width;
            }

            int formCount = this.list_currentForm.Count;
            if ((formCount > 0))
            {
                int minSize = 300;
                int minHeight = 25;
                int totalWidth = width;
                int totalHeight = hegiht;
                // maxColumn caps the columns so each stays at least 300 px wide. For a width of
                // 1200 the cap is 4.
                int maxColumn = totalWidth / minSize;
                int column = 1;
                int row = formCount;
                int curWidth = width;
                int curHeight = hegiht / row;
                // Columns are added while a tile is more than 2.5 times wider than it is tall.
                // Example with 4 forms in a 1200 by 600 area: one column gives 1200 by 150, and
                // 375 is less than 1200, so it goes to 2 columns with rows = 3/2 + 1 = 2. That
                // gives 600 by 300, and since 750 is not less than 600 the loop stops at a 2 by 2
                // grid.
                while (((curHeight * 2.5) < curWidth)
                            && ((column < maxColumn) && (column < formCount)))
                {
                    column++;
                    row = ((formCount - 1) / column) + 1;
                    curWidth = totalWidth / column;
                    curHeight = totalHeight / row;
                }

                // Tiles are clamped to at least 25 px high and 300 px wide, so with many forms the
                // grid can extend past the visible area.
                if ((curHeight < minHeight))
                {
                    this.m_PanelHeight = minHeight;
                }
                else
                {
                    this.m_PanelHeight = curHeight;
                }

                if ((curWidth < minSize))
                {
                    this.m_PanelWidth = minSize;
                }
                else
                {
                    this.m_PanelWidth = curWidth;
                }

                MDIControlPanel panelControl = new MDIControlPanel();
                for (int i = 0; (i < formCount); i++)
                {
                    if ((this.list_currentForm[i] != null))
                    {
                        MDIForm form = this.list_currentForm[i];
                        // Picks up the last MDIControlPanel in the form's controls. If there is
                        // none, the panel from the previous form is kept.
                        foreach (Control control in form.Controls)
                        {
                            if (control is MDIControlPanel)
                            {
                                panelControl = (MDIControlPanel)control;
                            }
                        }

                        // A form attached on the left is undocked and restored first, because a
                        // docked form would ignore the Size and Location set below.
                        if ((form.AttachedState == (byte)Attached.Left))
                        {
                            form.Dock = DockStyle.None;
                            form.AttachedState = (byte)MDIForm.State.Normal;
                            panelControl.PerformRestore();
                            form.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                        }

                        // For index i, the column is i mod column and the row is i div column. In
                        // a 2-column grid, form 3 goes to column 1, row 1.
                        int column4 = (i % column);
                        int row4 = (i / column);
                        form.Size = new Size(this.m_PanelWidth, this.m_PanelHeight);
                        form.Location = new Point(
                            (column4 * this.m_PanelWidth), (row4 * this.m_PanelHeight));
                        form.performResizeEnd();
                    }
                }
            }

            Workspace.Magnet = autoArrange;

        }
        #endregion

        #region AutoArrangeFormVertical
        /// <summary>
        /// Places every child form side by side at the full usable height, each one width divided
        /// by the number of forms wide.
        /// </summary>
        private void AutoArrangeFormVertical()
        {
            bool autoArrange = Workspace.Magnet;
            Workspace.Magnet = false;

            int width = this.ClientRectangle.Width;
            int height = 0;
            int heightBottom = 0;
            int displayHeight = 0;
            if (this.displayBar1.Visible)
            {
                displayHeight = this.displayBar1.Size.Height;
            }
            if (this.toolbar1.Visible)
            {
                height = this.toolbar1.Size.Height;
            }

            if (this.newsBar1.Visible)
            {
                heightBottom = this.newsBar1.Size.Height;
            }
            int hegiht = (this.ClientRectangle.Height - (height + displayHeight
                            + (this.mnuBar.Size.Height
                            + (this.tabBar1.Size.Height + (this.titleBar1.Size.Height + heightBottom)))));
            if (((this.tabBar1.Dock == DockStyle.Left) || (this.tabBar1.Dock == DockStyle.Right)))
            {
                hegiht = (this.ClientRectangle.Height - (height + (displayHeight
                                + (this.mnuBar.Size.Height + (this.titleBar1.Size.Height + heightBottom)))));
                width -= this.tabBar1.Width;
            }

            int formCount = this.list_currentForm.Count;

            // If opened form has exist
            if ((formCount > 0))
            {
                // Integer division. For a width of 1000 with 3 forms each is 333 wide, at x = 0,
                // 333 and 666, leaving 1 px unused.
                int column = width / formCount;
                MDIControlPanel panelControl = new MDIControlPanel();
                for (int i = 0; (i < formCount); i++)
                {
                    if ((this.list_currentForm[i] != null))
                    {
                        MDIForm form = this.list_currentForm[i];
                        foreach (Control control in form.Controls)
                        {
                            if (control is MDIControlPanel)
                            {
                                panelControl = (MDIControlPanel)control;
                            }
                        }

                        // if it was attached at left then detach now
                        if ((form.AttachedState == (byte)Attached.Left))
                        {
                            form.Dock = DockStyle.None;
                            form.AttachedState = (byte)MDIForm.State.Normal;
                            panelControl.PerformRestore();
                            form.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                        }

                        // i is always below formCount here, so column4 is simply i.
                        int column4 = (i % formCount);
                        form.Size = new Size(column, hegiht);
                        form.Location = new Point(
                            (column4 * column), 0);
                        form.performResizeEnd();

                    }

                }

            }

            Workspace.Magnet = autoArrange;

        }

        #endregion


        #region OpenRepeatOrder  
        private void OpenRepeatOrder()
        {
            HRSFX069000 repeatOrderForm = new HRSFX069000();
            repeatOrderForm.Owner = this;
            repeatOrderForm.Tooltip(Workspace.TooltipVisible);
            repeatOrderForm.FontSize(Workspace.FontSize);
            repeatOrderForm.ShowInTaskbar = false;
            // orderIndex cycles through 0 to 4, so every sixth window returns to the centre
            // position.
            if (orderIndex == 5)
            {
                orderIndex = 0;
            }

            // The window is centred on the main form and then shifted down and right by orderIndex
            // times CascadeOffset. With index 2 it moves 2 offsets in each direction.
            int left = (this.Location.X + ((this.Size.Width - repeatOrderForm.Size.Width) / 2))
                        + (orderIndex * FormDefaults.Instance().CascadeOffset);
            int top = (this.Location.Y + ((this.Size.Height - repeatOrderForm.Size.Height) / 2))
                        + (orderIndex * FormDefaults.Instance().CascadeOffset);
            // The form and a new FormInfo are added to the two collections together, which keeps
            // their entries paired.
            Workspace.HRSFX06900Collection.Add(repeatOrderForm);
            Workspace.FormHRSFX069000Collection.Add(new Workspace.FormInfo());
            repeatOrderForm.Location = new Point(left, top);
            MakeValidFormLocation(repeatOrderForm);
            orderIndex++;
            repeatOrderForm.Show();
        }
        #endregion


        #region OpenOrderList  
        internal void OpenOrderList()
        {
            // Only one order list window exists at a time. A new one is built only if none exists
            // or the previous one is closed, and otherwise the existing one is activated.
            if (((Workspace.HRSFX68000 == null)
                        || (Workspace.HRSFX68000.FormState == (byte)Penguin.Forms.MasterForm.FormStatus.Closed)))
            {
                HRSFX068000 frm = new HRSFX068000();
                frm.Tooltip(Workspace.TooltipVisible);
                frm.ShowInTaskbar = false;
                frm.Owner = this;
                frm.FontSize(Workspace.FontSize);
                // Uses the same cascade offset as the repeat-order window but does not advance
                // orderIndex.
                int left = (this.Location.X + ((this.Size.Width - frm.Size.Width) / 2))
                            + (orderIndex * FormDefaults.Instance().CascadeOffset);
                int top = (this.Location.Y + ((this.Size.Height - frm.Size.Height) / 2))
                            + (orderIndex * FormDefaults.Instance().CascadeOffset);
                frm.Location = new Point(left, top);
                MakeValidFormLocation(frm);
                ListOrderScreenInfoSetting response = PenguinApplicationSetting.Instance().LstOrderScreenInfo;
                // When saved list settings exist, they are loaded into Workspace.HRSFX068000Info
                // and passed to frm.Update rather than calling Show here.
                if ((response != null) && response.ListOrderSetting != null)     // read setting from file
                {
                    this.LoadListOrderSetting(response);
                    frm.Update(Workspace.HRSFX068000Info);
                }
                else    // without load setting
                {
                    frm.Show(this);
                }

                frm.LoadSetting();
                // The instance is stored before SetLocationListOrder is called.
                Workspace.HRSFX68000 = frm;
                this.SetLocationListOrder();
            }
            else
            {
                Workspace.HRSFX68000.Activate();

            }
        }
        #endregion



        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private delegate void Disconnect();
        /// <summary>
        /// Error categories as integer codes 0 to 4.
        /// </summary>
        private enum ERROR_CASE : int
        {
            ECDA_INTERCEPTOR_000 = 0,
            FRMA_ERMA_F_E = 1,
            WCDA_COMMON_0003 = 2,
            WRMA_SORRY_0001 = 3,
            ERROR_PULL = 4,
        }

        #region InitializeComponent
        /// <summary>
        /// Builds the child controls. WinForms docks the last-added control outermost, so the order
        /// of the Controls.Add calls sets the stacking. From the top, that gives the title bar, the
        /// menu bar, then panel1 (holding the display bar, toolbar and news bar in that order),
        /// with the tab bar at the bottom. Changing the Add order reorders these bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleBar1 = new Penguin.Controls.HRSFX002000.TitleBar();
            this.mnuBar = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ttToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabBar1 = new Penguin.Controls.HRSFX002000.TabBar();
            this.displayBar1 = new Penguin.Controls.HRSFX002000.DisplayBar();
            this.toolbar1 = new Penguin.Controls.HRSFX002000.Toolbar();
            this.newsBar1 = new Penguin.Controls.HRSFX002000.NewsBar(this._culInfo);
            this.panel1 = new Penguin.Controls.CustomControl.CustomPanel();
            this.Load += HRSFX002000_Load;
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleBar1
            // 
            this.titleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar1.Location = new System.Drawing.Point(0, 0);
            this.titleBar1.Name = "TitleBar1";
            this.titleBar1.Size = new System.Drawing.Size(1017, 28);
            this.titleBar1.TabIndex = 1;
            // 
            // mnuBar
            // 
            this.mnuBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mnuBar.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.mnuBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mnuBar.Location = new System.Drawing.Point(0, 28);
            this.mnuBar.Name = "mnuBar";
            this.mnuBar.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.mnuBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mnuBar.Size = new System.Drawing.Size(1017, 24);
            this.mnuBar.TabIndex = 3;
            this.mnuBar.Text = "MenuStrip1";
            // 
            // ToolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "&Tools";
            // 
            // ToolStripMenuItem
            // 
            this.ttToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ttToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ttToolStripMenuItem.Size = new System.Drawing.Size(27, 20);
            this.ttToolStripMenuItem.Text = "tt";
            this.ttToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // ToolStripMenuItem1
            // 
            this.ttToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ttToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ttToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.ttToolStripMenuItem1.Text = "測試";
            // 
            // TabBar1
            // 
            this.tabBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabBar1.Location = new System.Drawing.Point(0, 708);
            this.tabBar1.Name = "TabBar1";
            this.tabBar1.Size = new System.Drawing.Size(150, 28);
            this.tabBar1.TabIndex = 9;
            // 
            // DisplayBar1
            // 
            this.displayBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.displayBar1.Location = new System.Drawing.Point(0, 0);
            this.displayBar1.Name = "DisplayBar1";
            this.displayBar1.Size = new System.Drawing.Size(1017, 20);
            this.displayBar1.TabIndex = 13;
            // 
            // Toolbar1
            // 
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.Location = new System.Drawing.Point(0, 20);
            this.toolbar1.Name = "Toolbar1";
            this.toolbar1.Size = new System.Drawing.Size(1017, 43);
            this.toolbar1.TabIndex = 14;
            // 
            // NewsBar1
            // 
            this.newsBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newsBar1.Location = new System.Drawing.Point(0, 63);
            this.newsBar1.Size = new System.Drawing.Size(1017, 26);
            this.newsBar1.Name = "NewsBar1";
            this.newsBar1.TabIndex = 15;
            // panel1
            // 
            this.panel1.Controls.Add(this.newsBar1);
            this.panel1.Controls.Add(this.toolbar1);
            this.panel1.Controls.Add(this.displayBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1017, 63);
            this.panel1.TabIndex = 20;
            // 
            // HRSFX002000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mnuBar);
            this.Controls.Add(this.titleBar1);
            this.Controls.Add(this.tabBar1);
            this.IsMdiContainer = true;
            this.Location = new System.Drawing.Point(100, 100);
            this.MainMenuStrip = this.mnuBar;
            this.Name = "HRSFX002000";
            this.Text = "HRSFX002000";
            this.TransparencyKey = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion



        /// <summary>
        /// Signature for handlers of a later pull that reports whether position, order and account
        /// data are present.
        /// </summary>
        public delegate void OnNotFirstPull(EventNotification input, bool havePosition, bool haveOrder, bool haveAccouting);

        /// <summary>
        /// The values have gaps at 2, 7, 9 and 10, so each one is a fixed index and the set must
        /// not be renumbered.
        /// </summary>
        private enum InformaionScreenIndex : int
        {
            RatePanel = 0,
            RateList = 1,
            OrderList = 3,
            PositionList = 4,
            PositionSummary = 5,
            MarginInquiry = 6,
            News = 8,
            OperationCalendar = 11,
            TradeCondition = 12,
            AutoDealing = 13,
        }

        private enum OpenNewOrderStatus : int
        {
            Normal = 0,
            ShowWarning = 1,
            ShowForbidden = 2,
        }

        /// <summary>
        /// Indexes of the top-level menu groups, from 0 to 10.
        /// </summary>
        private enum ParentMenuIndex : int
        {
            Setting = 0,
            Display = 1,
            Infor = 2,
            QuickOrder = 3,
            SpecialOrder = 4,
            Chart = 5,
            DepositAndWithdraw = 6,
            HistoryAndReport = 7,
            SupportAndServiceInfo = 8,
            OperationManual = 9,
            Windows = 10,
        }

        private delegate void ProgressData(bool _effect);
        private delegate void ProgressOrder(OrderDetail orDetail, bool exist);
        public delegate void ProcessEVE(EVE_0003Response p, EVE_0003Request e);
        public delegate void ReadOnlyEventHandler(object sender, ReadOnlyEventArgs e);
    }
}
