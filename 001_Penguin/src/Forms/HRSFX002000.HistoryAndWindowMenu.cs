/*
 * Builds and maintains the main form's menus for opened sub-windows, and opens the dialogs and
 * child windows reached from those menus. On the history search path, HistorySearching shows a
 * modal search dialog and drops closed history windows from Workspace.Current's parallel lists and
 * from the menus. It refuses a new window when six are open; otherwise it creates the chosen child
 * form, registers it, adds its menu entries, then positions and shows it. Many methods depend on
 * fixed positions in mnuBar (2, 7 and 10). Each window-management item is filled by
 * CreateSubFormMenuWindowManagement before AddMenuItemToWindowManagementMenu receives it. The
 * tooltip switch is stored in Workspace.TooltipVisible and pushed to child dialogs and,
 * recursively, to every menu item.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.HRSFX002000;
using Penguin.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        /// <summary>
        /// Appends a fixed set of command items to menuItemManagement's drop-down, every one wired
        /// to mnuItem_Click. It only adds and never clears, so calling it twice on the same item
        /// gives duplicate entries.
        /// </summary>
        private void CreateSubFormMenuWindowManagement(ToolStripMenuItem menuItemManagement)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
            // Name is set to the same resource key used for Text, so all items sharing
            // mnuItem_Click can still be told apart by Name.
            toolStripMenuItem.Name = "HRSFX060000";
            toolStripMenuItem.Text = this.rm.GetString("HRSFX060000", this._culInfo);
            toolStripMenuItem.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem);
            ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem2.Text = this.rm.GetString("HRSFX062000", this._culInfo);
            toolStripMenuItem2.Name = "HRSFX062000";
            toolStripMenuItem2.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem2);
            ToolStripMenuItem toolStripMenuItem3;
            // Contains is a substring test, so any parent whose name embeds either key gets no
            // HRSFX067001 entry. For example, a parent named "HRSFX067002-0-x" skips it.
            if (!menuItemManagement.Name.Contains("HRSFX067001") && !menuItemManagement.Name.Contains("HRSFX067002"))
            {
                toolStripMenuItem3 = new ToolStripMenuItem();
                toolStripMenuItem3.Text = this.rm.GetString("HRSFX067001", this._culInfo);
                toolStripMenuItem3.Name = "HRSFX067001";
                toolStripMenuItem3.Click += new EventHandler(this.mnuItem_Click);
                menuItemManagement.DropDownItems.Add(toolStripMenuItem3);
            }
            ToolStripMenuItem toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripMenuItem4.Name = "HRSFX063000";
            toolStripMenuItem4.Text = this.rm.GetString("HRSFX063000", this._culInfo);
            // The tooltip comes from a separate resource key only while tooltips are enabled;
            // otherwise it is set to an empty string.
            if (Workspace.TooltipVisible)
            {
                toolStripMenuItem4.ToolTipText = this.rm.GetString("HRSFX063001", this._culInfo);
            }
            else
            {
                toolStripMenuItem4.ToolTipText = "";
            }
            toolStripMenuItem4.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem4);
            ToolStripMenuItem toolStripMenuItem5 = new ToolStripMenuItem();
            toolStripMenuItem5.Name = "HRSFX061000";
            toolStripMenuItem5.Text = this.rm.GetString("HRSFX061000", this._culInfo);
            if (Workspace.TooltipVisible)
            {
                toolStripMenuItem5.ToolTipText = this.rm.GetString("HRSFX061001", this._culInfo);
            }
            else
            {
                toolStripMenuItem5.ToolTipText = "";
            }
            toolStripMenuItem5.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem5);
            ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem();
            toolStripMenuItem6.Text = this.rm.GetString("HRSFX065000", this._culInfo);
            toolStripMenuItem6.Name = "HRSFX065000";
            if (Workspace.TooltipVisible)
            {
                toolStripMenuItem6.ToolTipText = this.rm.GetString("HRSFX067003", this._culInfo);
            }
            else
            {
                toolStripMenuItem6.ToolTipText = "";
            }
            toolStripMenuItem6.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem6);
            ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem();
            toolStripMenuItem7.Name = "HRSFX068001";
            toolStripMenuItem7.Text = this.rm.GetString("HRSFX068001", this._culInfo);
            toolStripMenuItem7.Click += new EventHandler(this.mnuItem_Click);
            menuItemManagement.DropDownItems.Add(toolStripMenuItem7);
        }

        /// <summary>
        /// Shows the dialog modally and disposes it once it closes. The result is default(bool),
        /// which is false in every case.
        /// </summary>
        private bool ChartMgt()
        {
            HRSFX031000 hRSFX031000 = new HRSFX031000();
            hRSFX031000.StartPosition = FormStartPosition.CenterParent;
            hRSFX031000.Tooltip(Workspace.TooltipVisible);
            hRSFX031000.FontSize(Workspace.FontSize);
            // This Manual setting replaces the CenterParent set above, so the explicit Location
            // below decides placement. That location is centred on this form from the dialog's
            // bounds and then passed to MakeValidFormLocation.
            hRSFX031000.StartPosition = FormStartPosition.Manual;
            hRSFX031000.Location = CommonUtility.GetCenterLocation(this, hRSFX031000.Bounds);
            MakeValidFormLocation(hRSFX031000);
            hRSFX031000.ShowDialog(this);
            hRSFX031000.Dispose();
            return default(bool);
        }

        /// <summary>
        /// The form is positioned but not shown with ShowDialog here. Its DialogResult is therefore
        /// read straight after construction and setup, and a Cancel there disposes it. Any other
        /// value hands it to HRSFX040000.ShowInstance.
        /// </summary>
        public void RealTimeInputTransferRequest()
        {
            HRSFX040000 hRSFX = new HRSFX040000();
            hRSFX.FontSize(Workspace.FontSize);
            hRSFX.Tooltip(Workspace.TooltipVisible);
            hRSFX.ShowInTaskbar = false;
            hRSFX.StartPosition = FormStartPosition.Manual;
            hRSFX.Location = CommonUtility.GetCenterLocation(this, hRSFX.Bounds);
            MakeValidFormLocation(hRSFX);
            if (hRSFX.DialogResult == DialogResult.Cancel)
            {
                hRSFX.Dispose();
            }
            else
            {
                HRSFX040000.ShowInstance(hRSFX);
            }
        }

        /// <summary>
        /// Registers an existing pair of menu items in this order: fill the window-management item,
        /// append item to the drop-down of mnuBar entry 7, add the window-management item to its
        /// menu, then build item's submenu. The cast throws if entry 7 is not a ToolStripMenuItem.
        /// </summary>
        public void HistorySearchingAddMenuItem(ToolStripMenuItem item, ToolStripMenuItem itemWindowManagement)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.mnuBar.Items[7];
            this.CreateSubFormMenuWindowManagement(itemWindowManagement);
            toolStripMenuItem.DropDownItems.Add(item);
            this.AddMenuItemToWindowManagementMenu(itemWindowManagement);
            this.CreateSubFormMenu(item);
        }

        /// <summary>
        /// Shows the CSV download dialog modally, centred on this form with the same placement
        /// steps as the other dialogs.
        /// </summary>
        public void DownloadCsvHistory()
        {
            DownloadHistoryCsv downloadHistoryCsv = new DownloadHistoryCsv();
            downloadHistoryCsv.ShowInTaskbar = false;
            downloadHistoryCsv.StartPosition = FormStartPosition.Manual;
            downloadHistoryCsv.Location = CommonUtility.GetCenterLocation(this, downloadHistoryCsv.Bounds);
            MakeValidFormLocation(downloadHistoryCsv);
            downloadHistoryCsv.ShowDialog(this);
        }

        /// <summary>
        /// Opens a history search window chosen in a modal dialog and returns false in every path.
        /// The dialog is disposed only at the end, after its GoToScreen and SearchPara values have
        /// been read.
        /// </summary>
        public bool HistorySearching()
        {
            HRSFX050000 hRSFX050000 = new HRSFX050000(0);
            hRSFX050000.ShowInTaskbar = false;
            hRSFX050000.StartPosition = FormStartPosition.Manual;
            hRSFX050000.Location = CommonUtility.GetCenterLocation(this, hRSFX050000.Bounds);
            MakeValidFormLocation(hRSFX050000);
            hRSFX050000.ShowDialog(this);
            if (hRSFX050000.DialogResult == DialogResult.OK)
            {
                bool flag = true;
                // The list is created lazily on first use, so the pruning loop below can rely on
                // it being non-null.
                if (Workspace.Current.HistorySearching == null)
                {
                    Workspace.Current.HistorySearching = new List<MDIForm>();
                }
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.mnuBar.Items[7];
                // Index i advances only when nothing was removed, because Remove shifts later
                // entries down. RemoveAt(i) keeps FormHistorySearchingCollection aligned
                // index-for-index with HistorySearching. For [A closed, B open], i=0 removes A, B
                // moves to 0 and is kept, then i becomes 1 and the loop ends.
                int i = 0;
                while (i < Workspace.Current.HistorySearching.Count)
                {
                    MDIForm mDIForm = Workspace.Current.HistorySearching[i];
                    if (mDIForm.FormState == Penguin.Forms.FormState.Close)
                    {
                        Workspace.Current.HistorySearching.Remove(mDIForm);
                        Workspace.Current.FormHistorySearchingCollection.RemoveAt(i);
                        toolStripMenuItem.DropDownItems.Remove(mDIForm.MenuItem);
                        RemoveMenuItemOutWindowManagementMenu(mDIForm.MenuItemWindowManagement);
                    }
                    else
                    {
                        i++;
                    }
                }
                // The test is for exactly six surviving windows. In that case no new form is made
                // and ShowExceedFormWarning runs instead.
                if (Workspace.Current.HistorySearching.Count == 6)
                {
                    flag = false;
                }
                if (flag)
                {
                    MDIForm mDIForm2 = null;
                    string empty = string.Empty;
                    // GoToScreen selects the form type for the values 0, 1 and 2. Each branch also
                    // captures that form's Guid, which goes into the menu item names.
                    if (hRSFX050000.GoToScreen == 0)
                    {
                        mDIForm2 = new HRSFX050001(hRSFX050000.SearchPara);
                        empty = ((HRSFX050001)mDIForm2).Guid;
                    }
                    if (hRSFX050000.GoToScreen == 1)
                    {
                        mDIForm2 = new HRSFX050002();
                        empty = ((HRSFX050002)mDIForm2).Guid;
                    }
                    if (hRSFX050000.GoToScreen == 2)
                    {
                        mDIForm2 = new HRSFX050003(hRSFX050000.SearchPara);
                        empty = ((HRSFX050003)mDIForm2).Guid;
                    }
                    // The count is taken before the new form is added, so the overlap check
                    // further down compares only against windows that were already open.
                    int count = Workspace.Current.HistorySearching.Count;
                    mDIForm2.Workspace = Workspace.Current;
                    Workspace.Current.AddFormToHistorySearching(mDIForm2);
                    // The new FormInfo copies the saved template's size, detached size and attach
                    // state. It is appended so the collection grows alongside HistorySearching,
                    // which the pruning loop above depends on.
                    DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo._isOpen = true;
                    Workspace.FormInfo formInfo = new Workspace.FormInfo();
                    formInfo._size = DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo._size;
                    formInfo._sizeDetach = DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo._sizeDetach;
                    formInfo._attachedState = DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo._attachedState;
                    formInfo._attached = DealingHistoryUserTemplateSetting.Instance().DealingHistoryFormInfo._attached;
                    Workspace.Current.FormHistorySearchingCollection.Add(formInfo);
                    mDIForm2.FormState = Penguin.Forms.FormState.Open;
                    mDIForm2.VisibleState = 1;
                    mDIForm2.Attached = true;
                    mDIForm2.Tooltip(Workspace.TooltipVisible);
                    mDIForm2.FontSize(Workspace.FontSize);
                    // Two separate items are built because a ToolStripItem belongs to only one
                    // owner collection at a time. Both get the same name, "HRSFX050000-<workspace
                    // index>-<Guid>", for example "HRSFX050000-1-g" for workspace 1 and Guid g,
                    // and both use itemChart_Click.
                    mDIForm2.MenuItem = new ToolStripMenuItem();
                    mDIForm2.MenuItem.Text = mDIForm2.Text;
                    mDIForm2.MenuItem.Name = "HRSFX050000-" + Workspace.Workspaces.IndexOf(Workspace.Current).ToString() + "-" + empty;
                    mDIForm2.MenuItem.Click += new EventHandler(this.itemChart_Click);
                    mDIForm2.MenuItemWindowManagement = new ToolStripMenuItem();
                    mDIForm2.MenuItemWindowManagement.Text = mDIForm2.Text;
                    mDIForm2.MenuItemWindowManagement.Name = "HRSFX050000-" + Workspace.Workspaces.IndexOf(Workspace.Current).ToString() + "-" + empty;
                    mDIForm2.MenuItemWindowManagement.Click += new EventHandler(this.itemChart_Click);
                    toolStripMenuItem.DropDownItems.Add(mDIForm2.MenuItem);
                    // The window-management item is filled with its commands before it is
                    // registered, in the same order HistorySearchingAddMenuItem uses.
                    this.CreateSubFormMenuWindowManagement(mDIForm2.MenuItemWindowManagement);
                    AddMenuItemToWindowManagementMenu(mDIForm2.MenuItemWindowManagement);
                    CreateSubFormMenu(mDIForm2.MenuItem);
                    // Attached and detached sizes both start at 677 by 356 before the layout
                    // template is applied.
                    mDIForm2.Size = new Size(677, 356);
                    mDIForm2.DetachedInfo._size =new Size(677, 356);
                    if (Workspace.Anchor)
                    {
                        // When anchoring is on and a template exists for the chosen screen, the
                        // saved location is offset by 20 in each axis. For example, (100, 50)
                        // becomes (120, 70).
                        if (hRSFX050000.GoToScreen == 0 && PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50001)
                        {
                            mDIForm2.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50001.FormLocation;
                            mDIForm2.Location = new Point(mDIForm2.Location.X + 20, mDIForm2.Location.Y + 20);
                        }
                        if (hRSFX050000.GoToScreen == 1 && PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50002)
                        {
                            mDIForm2.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50002.FormLocation;
                            mDIForm2.Location = new Point(mDIForm2.Location.X + 20, mDIForm2.Location.Y + 20);
                        }
                        if (hRSFX050000.GoToScreen == 2 && PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50003)
                        {
                            mDIForm2.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50003.FormLocation;
                            mDIForm2.Location = new Point(mDIForm2.Location.X + 20, mDIForm2.Location.Y + 20);
                        }
                        // This is one pass over the earlier windows: each exact location match
                        // pushes the new form another 20 down and right. If the result falls
                        // outside the MDI client's width or height, it resets to (1, 1). For
                        // example, with an 800 by 600 client, (810, 40) becomes (1, 1). With no
                        // earlier windows nothing is checked.
                        for (int j = 0; j < count; j++)
                        {
                            if (Workspace.Current.HistorySearching[j].Location == mDIForm2.Location)
                            {
                                mDIForm2.Location = new Point(mDIForm2.Location.X + 20, mDIForm2.Location.Y + 20);
                            }
                            if (this._mdiClient != null)
                            {
                                if (mDIForm2.Location.X < this._mdiClient.ClientSize.Width &&
                                    mDIForm2.Location.Y < this._mdiClient.ClientSize.Height)
                                    continue;
 
                                mDIForm2.Location = new Point(1, 1);
                            }
                        }
                    }
                    // The layout is loaded after the default size is set. HRSFX050002 receives
                    // SearchPara after its layout, while the other two types got it through their
                    // constructors.
                    if (mDIForm2 is HRSFX050001)
                    {
                        ((HRSFX050001)mDIForm2).LoadLayoutFromUserTemplate();
                    }
                    else if (mDIForm2 is HRSFX050002)
                    {
                        ((HRSFX050002)mDIForm2).LoadLayoutFromUserTemplate();
                        ((HRSFX050002)mDIForm2).SearchPara = hRSFX050000.SearchPara;
                    }
                    else if (mDIForm2 is HRSFX050003)
                    {
                        ((HRSFX050003)mDIForm2).LoadLayoutFromUserTemplate();
                    }
                    // A detached form is placed relative to the main form: its location plus a
                    // fifth of its size plus the workspace offset. A main form at (0, 0) sized
                    // 1000 by 800 with offset (10, 10) gives (210, 170).
                    if (!mDIForm2.IsAttached)
                    {
                        mDIForm2.Location = new Point(base.Location.X + base.Width / 5 + Workspace.Current.LocationDetachedPoint.X, base.Location.Y + base.Height / 5 + Workspace.Current.LocationDetachedPoint.Y);
                    }
                    // The minimum size is set before showing. After ShowWd, the form is activated,
                    // flagged as active and raised.
                    mDIForm2.MinimumSize = FormDefaults.Instance().BasicForm;
                    mDIForm2.ShowWd(true);
                    mDIForm2.Activate();
                    mDIForm2.Actived = true;
                    mDIForm2.BringToFront();
                }
                else
                {
                    this.ShowExceedFormWarning();
                }
            }
            hRSFX050000.Dispose();
            return default(bool);
        }
        /// <summary>
        /// The title comes from rm, the caption from rmTxt and the body from rmMsg. The body is
        /// formatted with Environment.NewLine as its {0} argument.
        /// </summary>
        private void ShowExceedFormWarning()
        {
            CommonUtility.ShowMessage(this.rm.GetString("HRSFX003-E002_Title", this._culInfo), this.rmTxt.GetString("HRSFX003-E002_Warning", this._culInfo), string.Format(this.rmMsg.GetString("HRSFX003-E002", this._culInfo), Environment.NewLine), this);
        }
        /// <summary>
        /// Shows the calendar dialog modally with the current font and tooltip settings, then
        /// disposes it.
        /// </summary>
        public void OpeationCalendar()
        {
            HRSFX051000 hRSFX051000 = new HRSFX051000();
            hRSFX051000.FontSize(Workspace.FontSize);
            hRSFX051000.Tooltip(Workspace.TooltipVisible);
            hRSFX051000.ShowInTaskbar = false;
            hRSFX051000.StartPosition = FormStartPosition.Manual;
            hRSFX051000.Location = CommonUtility.GetCenterLocation(this, hRSFX051000.Bounds);
            MakeValidFormLocation(hRSFX051000);
            hRSFX051000.ShowDialog(this);
            hRSFX051000.Dispose();
        }
        /// <summary>
        /// Closed forms are pruned with the same index-aligned pattern as HistorySearching. If
        /// exactly one form remains it is raised; with zero, or with more than one, a new
        /// HRSFX050005 is created and shown.
        /// </summary>
        private void AutoUpdateDealingHistory()
        {
            int num = 0;
            while (num < Workspace.Current.AutoDealing.Count)
            {
                MDIForm mDIForm = Workspace.Current.AutoDealing[num];
                if (mDIForm.FormState == Penguin.Forms.FormState.Close)
                {
                    Workspace.Current.AutoDealing.Remove(mDIForm);
                    Workspace.Current.FormAutoDealingCollection.RemoveAt(num);
                }
                else
                {
                    num++;
                }
            }
            if (Workspace.Current.AutoDealing.Count == 1)
            {
                Workspace.Current.AutoDealing[0].BringToFront();
            }
            else
            {
                HRSFX050005 hRSFX050005 = new HRSFX050005();
                hRSFX050005.Workspace = Workspace.Current;
                Workspace.Current.AutoDealing.Add(hRSFX050005);
                // The paired FormInfo is default-constructed here, unlike the history path, which
                // copies values from a saved template.
                Workspace.Current.FormAutoDealingCollection.Add(new Workspace.FormInfo());
                hRSFX050005.FormState = Penguin.Forms.FormState.Open;
                hRSFX050005.VisibleState = 1;
                hRSFX050005.Attached = true;
                hRSFX050005.Tooltip(Workspace.TooltipVisible);
                hRSFX050005.FontSize(Workspace.FontSize);
                hRSFX050005.Size = new Size(677, 356);
                hRSFX050005.DetachedInfo._size =new Size(677, 356);
                hRSFX050005.LoadLayoutFromUserTemplate();
                // With a saved template, size and location are applied only when anchoring is on.
                // The template's values are stored as AttachedOldSize and AttachedOldLocation
                // either way.
                if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm50005)
                {
                    if (Workspace.Anchor)
                    {
                        hRSFX050005.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormSize;
                        hRSFX050005.Location = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormLocation;
                    }
                    hRSFX050005.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormSize;
                    hRSFX050005.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor50005.FormLocation;
                }
                // A detached form uses the same placement formula as the history windows: main
                // form location plus a fifth of its size plus the workspace offset.
                if (!hRSFX050005.IsAttached)
                {
                    hRSFX050005.Location = new Point(base.Location.X + base.Width / 5 + Workspace.Current.LocationDetachedPoint.X, base.Location.Y + base.Height / 5 + Workspace.Current.LocationDetachedPoint.Y);
                }
                hRSFX050005.MinimumSize = FormDefaults.Instance().BasicForm;
                hRSFX050005.ShowWd(true);
                hRSFX050005.Activate();
                hRSFX050005.Actived = true;
                hRSFX050005.BringToFront();
                // Index 13 takes the second branch of AddSubMenuInfor, which fills entry 2 under
                // mnuBar entry 7.
                this.AddSubMenuInfor(13);
            }
        }
        /// <summary>
        /// The caller's variable is reused through ref. A null or disposed form is replaced by a
        /// new one that is centred, shown modelessly and written back to the caller. A live form is
        /// only activated, and the url argument is not applied to it.
        /// </summary>
        private void OpenWebBroser(string url, ref HRSFX007000 frm)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new HRSFX007000();
                frm.Url = url;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
                MakeValidFormLocation(frm);
                frm.Show();
                return;
            }
            frm.Activate();
        }
        /// <summary>
        /// Same reuse rule as the other overload, except that a new form gets the given size and
        /// CenterParent placement instead of a computed location.
        /// </summary>
        private void OpenWebBroser(string url, ref HRSFX007000 frm, Size size)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new HRSFX007000();
                frm.Size = size;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Url = url;
                frm.Show();
                return;
            }
 
            frm.Activate();
        }
        /// <summary>
        /// Process.Start with a bare URL opens it with the shell's default handler. Any exception
        /// is swallowed, so a failure gives no feedback.
        /// </summary>
        private void OpenWebWithDefaultBrowser(string url)
        {
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Tries to start "IExplore" with the url as its argument. If that throws, it falls back to
        /// a shell open, whose own exceptions are not caught here.
        /// </summary>
        private void OpenWebWithIEBrowser(string url)
        {
            try
            {
                System.Diagnostics.Process.Start("IExplore", url);
            }
            catch (Exception)
            {
                System.Diagnostics.Process.Start(url);
            }
        }
        /// <summary>
        /// Any exception from creating, placing or showing the notification dialog is swallowed.
        /// </summary>
        public void OpenNotification()
        {
            try
            {
                HRSFX004000 hRSFX004000 = new HRSFX004000();
                hRSFX004000.StartPosition = FormStartPosition.Manual;
                hRSFX004000.Tooltip(Workspace.TooltipVisible);
                hRSFX004000.FontSize(Workspace.FontSize);
                hRSFX004000.Location = CommonUtility.GetCenterLocation(this, hRSFX004000.Bounds);
                MakeValidFormLocation(hRSFX004000);
                hRSFX004000.ShowInTaskbar = false;
                hRSFX004000.ShowDialog(this);
                hRSFX004000.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Workspace.TooltipVisible is stored before the menu loop runs, because ReloadTooltip
        /// reads that flag rather than the enable argument. Each top-level mnuBar entry is cast to
        /// ToolStripMenuItem.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            this.toolbar1.Tooltip(enable);
            this.tabBar1.Tooltip(enable);
            this.titleBar1.Tooltip(enable);
            Workspace.TooltipVisible = enable;
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            for (int i = 0; i < this.mnuBar.Items.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)this.mnuBar.Items[i];
                ReloadTooltip(ref item, resourceManager);
            }
            this.mnuBar.ShowItemToolTips = enable;
            this.ValidToolTip();
            base.Tooltip(enable);
        }
        /// <summary>
        /// Recursively sets each menu item's tooltip from the resource key Name + "_TT", for
        /// example "HRSFX060000_TT", and skips drop-down entries that are not menu items. This
        /// replaces the tooltip keys chosen in CreateSubFormMenuWindowManagement. A missing key
        /// makes ResourceManager.GetString return null.
        /// </summary>
        private void ReloadTooltip(ref ToolStripMenuItem item, ResourceManager rm)
        {
            if (Workspace.TooltipVisible)
            {
                string name = item.Name + "_TT";
                item.ToolTipText = rm.GetString(name, this._culInfo);
            }
            else
            {
                item.ToolTipText = "";
            }
            item.Invalidate();
            for (int i = 0; i < item.DropDownItems.Count; i++)
            {
                if (item.DropDownItems[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem item2 = (ToolStripMenuItem)item.DropDownItems[i];
                    this.ReloadTooltip(ref item2, rm);
                }
            }
        }
        public override void OnTickData()
        {
            base.OnTickData();
        }
        
        /// <summary>
        /// Requires a current workspace and a non-empty menu bar. For an index below 13, the entry
        /// at that index under mnuBar entry 2 is used; any other index uses entry 2 under mnuBar
        /// entry 7.
        /// </summary>
        public void AddSubMenuInfor(int index)
        {
            if (Workspace.Current != null && this.mnuBar.Items.Count != 0)
            {
                if (index < 13)
                {
                    ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.mnuBar.Items[2];
                    // The entry is built only while it has no children, so repeated calls do not
                    // duplicate its submenu. The window-management copy is a new item carrying the
                    // same Text and Name, with no image and no click handler.
                    if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[index]).DropDownItems.Count == 0)
                    {
                        ToolStripMenuItem toolStripMenuItem2 = (ToolStripMenuItem)toolStripMenuItem.DropDownItems[index];
                        ToolStripMenuItem item = new ToolStripMenuItem(toolStripMenuItem2.Text, null, null, toolStripMenuItem2.Name);
                        this.CreateSubFormMenuWindowManagement(item);
                        AddMenuItemToWindowManagementMenu(item);
                        CreateSubFormMenu(toolStripMenuItem2);
                    }
                }
                else
                {
                    ToolStripMenuItem toolStripMenuItem3 = (ToolStripMenuItem)this.mnuBar.Items[7];
                    if (((ToolStripMenuItem)toolStripMenuItem3.DropDownItems[2]).DropDownItems.Count == 0)
                    {
                        ToolStripMenuItem toolStripMenuItem4 = (ToolStripMenuItem)toolStripMenuItem3.DropDownItems[2];
                        ToolStripMenuItem item2 = new ToolStripMenuItem(toolStripMenuItem4.Text, null, null, toolStripMenuItem4.Name);
                        // In this branch the original entry's submenu is built before the
                        // window-management copy, the reverse of the branch above.
                        CreateSubFormMenu(toolStripMenuItem4);
                        this.CreateSubFormMenuWindowManagement(item2);
                        AddMenuItemToWindowManagementMenu(item2);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike AddSubMenuInfor, this has no child-count check, so every call adds a further copy
        /// of the entry at index under mnuBar entry 2 to the window-management menu.
        /// </summary>
        public void AddWindowManagementSubMenuInfor(int index)
        {
            if (Workspace.Current != null && this.mnuBar.Items.Count != 0)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)((ToolStripMenuItem)this.mnuBar.Items[2]).DropDownItems[index];
                ToolStripMenuItem item = new ToolStripMenuItem(toolStripMenuItem.Text, null, null, toolStripMenuItem.Name);
                this.CreateSubFormMenuWindowManagement(item);
                AddMenuItemToWindowManagementMenu(item);
            }
        }

        /// <summary>
        /// Empties the drop-down of mnuBar entry 10; the cast assumes that entry is a
        /// ToolStripMenuItem.
        /// </summary>
        public void ResetWindowMenuItem()
        {
            ((ToolStripMenuItem)this.mnuBar.Items[10]).DropDownItems.Clear();
        }

        /// <summary>
        /// Rebuilds the window-management entries from current state. Each checked entry under
        /// mnuBar entry 2 is added once, and entry 2 under mnuBar entry 7 is added when it has
        /// children. For the four workspace form collections, live forms' items are added and
        /// disposed forms' items are removed.
        /// </summary>
        public void ValidWindowManagementMenu()
        {
            if (Workspace.Current != null && this.mnuBar.Items.Count != 0)
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)this.mnuBar.Items[2];
                for (int i = 0; i < toolStripMenuItem.DropDownItems.Count; i++)
                {
                    // The type test skips separators and other non-menu items before the Checked
                    // flag is read.
                    if (toolStripMenuItem.DropDownItems[i] is ToolStripMenuItem && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[i]).Checked)
                    {
                        this.AddWindowManagementSubMenuInfor(i);
                    }
                }
                ToolStripMenuItem toolStripMenuItem2 = (ToolStripMenuItem)((ToolStripMenuItem)this.mnuBar.Items[7]).DropDownItems[2];
                if (toolStripMenuItem2.DropDownItems.Count > 0)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(toolStripMenuItem2.Text, null, null, toolStripMenuItem2.Name);
                    this.CreateSubFormMenuWindowManagement(item);
                    AddMenuItemToWindowManagementMenu(item);
                }
                // Each of the four collections is handled the same way, with IsDisposed deciding
                // between adding and removing that form's window-management item.
                for (int j = 0; j < Workspace.HRSFX06000Collection.Count; j++)
                {
                    if (!Workspace.HRSFX06000Collection[j].IsDisposed)
                    {
                        AddMenuItemToWindowManagementMenu(Workspace.HRSFX06000Collection[j].MenuItemWindowManagement);
                    }
                    else
                    {
                        RemoveMenuItemOutWindowManagementMenu(Workspace.HRSFX06000Collection[j].MenuItemWindowManagement);
                    }
                }
                for (int k = 0; k < Workspace.HRSFX06700Collection.Count; k++)
                {
                    if (!Workspace.HRSFX06700Collection[k].IsDisposed)
                    {
                        AddMenuItemToWindowManagementMenu(Workspace.HRSFX06700Collection[k].MenuItemWindowManagement);
                    }
                    else
                    {
                        RemoveMenuItemOutWindowManagementMenu(Workspace.HRSFX06700Collection[k].MenuItemWindowManagement);
                    }
                }
                for (int l = 0; l < Workspace.HRSFX067001Collection.Count; l++)
                {
                    if (!Workspace.HRSFX067001Collection[l].IsDisposed)
                    {
                        AddMenuItemToWindowManagementMenu(Workspace.HRSFX067001Collection[l].MenuItemWindowManagement);
                    }
                    else
                    {
                        RemoveMenuItemOutWindowManagementMenu(Workspace.HRSFX067001Collection[l].MenuItemWindowManagement);
                    }
                }
                for (int m = 0; m < Workspace.HRSFX067002Collection.Count; m++)
                {
                    if (!Workspace.HRSFX067002Collection[m].IsDisposed)
                    {
                        AddMenuItemToWindowManagementMenu(Workspace.HRSFX067002Collection[m].MenuItemWindowManagement);
                    }
                    else
                    {
                        RemoveMenuItemOutWindowManagementMenu(Workspace.HRSFX067002Collection[m].MenuItemWindowManagement);
                    }
                }
            }
        }
    }
}
