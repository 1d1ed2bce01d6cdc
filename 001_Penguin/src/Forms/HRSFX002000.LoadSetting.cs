/*
 * Restores the main form's saved layout at startup. It first hands each stored user template on
 * PenguinApplicationSetting to the template singleton of the same kind, then sets the main form's
 * size, position and window state from the static Workspace values. Next it walks every workspace,
 * and for each saved record whose _isOpen flag is set it creates the matching form, attaches it,
 * wires its Activated handler and menu entries, and passes it the record through Update_Beta.
 * Forms kept on static Workspace members are then built once, owned by this form and numbered
 * through the shared orderIndex field, and receive their records through Update.
 * AppConfig.Instance.DefaultLoading, read once, decides whether each form's own LoadSetting and
 * logging run; tooltips and the MDI size and position baselines are set last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Configuration.Install;
using Penguin.Controls.HRSFX002000;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.SettingTemplate;
using System.Resources;
using Penguin.Core;
using Penguin.Forms;


namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {
        /// <summary>
        /// It writes to titleBar1, tabBar1, toolbar1, displayBar1 and mnuBar, so those controls
        /// must already exist. It reads the static Workspace state as it stands at call time.
        /// </summary>
        public override void LoadSetting() {
            // This prefix is joined with each child form's GetLogPath() for the log call made
            // before that form's LoadSetting. It is computed once, so every log call in this pass
            // uses the same value.
            string profilePath = js.bta(51700);
            titleBar1.CheckCrossOrder();
            // This is a local alias for the shared workspace list. The outer loop indexes it by i,
            // and that same i is passed to each form through Update_Beta and appears in the 032000
            // and history menu names.
            List<Workspace> Workspaces = Workspace.Workspaces;
            this.LoadOrder();
            // The template list is checked before the ten InitInstance calls and before any child
            // form's LoadSetting. DeleteAllStartupTemplates is called only after every form has
            // been built.
            SettingTemplateXMLParsers.CheckInitTemplateList();
            // Each saved user template is optional. A null entry leaves the matching singleton
            // untouched. A non-null entry is handed to InitInstance on the singleton of the same
            // kind. All ten kinds follow this pattern.
            if (PenguinApplicationSetting.Instance().DealingHistoryUserTemplate != null)
            {
                DealingHistoryUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().DealingHistoryUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().OrderHistoryUserTemplate != null)
            {
                OrderHistoryUSerTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().OrderHistoryUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().ReceipTransferHistoryUserTemplate != null)
            {
                ReceipTransferHistoryUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().ReceipTransferHistoryUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().AutoDealingHistoryUserTemplate != null)
            {
                AutoDealingHistoryUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().AutoDealingHistoryUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().PositionListUserTemplate != null)
            {
                PositionListUSerTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().PositionListUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().PositionSummaryUserTemplate != null)
            {
                PositionSummaryUSerTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().PositionSummaryUserTemplate);
            }
            if (PenguinApplicationSetting.Instance().OrderListUserTemplate != null)
            {
                OrderListUSerTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().OrderListUserTemplate);
            }
            // The three quick-order properties on PenguinApplicationSetting are named
            // ...UserTemplateSetting rather than ...UserTemplate, but they are handled exactly
            // like the history and list templates above.
            if (PenguinApplicationSetting.Instance().QuickOrderNormalUserTemplateSetting != null)
            {
                QuickOrderNormalUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().QuickOrderNormalUserTemplateSetting);
            }
            if (PenguinApplicationSetting.Instance().QuickOrderLargeUserTemplateSetting != null)
            {
                QuickOrderLargeUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().QuickOrderLargeUserTemplateSetting);
            }
            if (PenguinApplicationSetting.Instance().QuickOrderLongUserTemplateSetting != null)
            {
                QuickOrderLongUserTemplateSetting.Instance().InitInstance(PenguinApplicationSetting.Instance().QuickOrderLongUserTemplateSetting);
            }

            // When the saved layout is used, Location is restored only if Workspace.FirstLoad is
            // false, so on a first load the form keeps its current position. Size is restored in
            // both cases, and the active workspace comes from the saved AppSetting index.
            if (!AppConfig.Instance.DefaultLoading)
            {
                if (!Workspace.FirstLoad)
                {
                    this.Location = Workspace.Location;
                }
                this.Size = Workspace.Size;
                Workspace.SelecedtIndex = PenguinApplicationSetting.Instance().AppSetting.ActivedWorkspaceIndex;
            }
            else
            {
                // DefaultLoading applies the stored Size but leaves Location alone and forces
                // workspace 0 to be active. Every Activated handler bound below through
                // Workspaces[Workspace.SelecedtIndex] therefore goes to the first workspace.
                this.Size = Workspace.Size;
                Workspace.SelecedtIndex = 0;
            }
            // The flag is read once and reused for every child form, so all forms in this pass
            // agree on whether their own LoadSetting and logging run.
            bool defaultLoading = AppConfig.Instance.DefaultLoading;
            // WindowState is stored as an int and compared with the WindowsState enum. Any value
            // other than MINIMIZE or MAXIMIZE leaves the form's current WindowState unchanged.
            if (Workspace.WindowState == (int)WindowsState.MINIMIZE)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            if (Workspace.WindowState == (int)WindowsState.MAXIMIZE)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            // This loop makes one pass per workspace, with a separate block for each form kind. In
            // most blocks an exception ends only that block for this workspace: forms already
            // added to the list stay there, and control moves on to the next kind.
            for (int i = 0; i < Workspaces.Count; i++)
            {
                // A null record list means nothing was saved for this kind. The live list is
                // created only when it is missing, so existing entries are appended to rather than
                // replaced.
                if (Workspaces[i].Form032000Collection != null)
                {
                    try
                    {
                        if (Workspaces[i].HRSFX032000Collection == null)
                        {
                            Workspaces[i].HRSFX032000Collection = new List<HRSFX032000>();
                        }
                        for (int j = 0; j < Workspaces[i].Form032000Collection.Count; j++)
                        {
                            // Only records flagged _isOpen produce a form. Closed records still
                            // advance j, and j feeds both the default FormId and the menu name.
                            if (Workspaces[i].Form032000Collection[j]._isOpen)
                            {
                                // The form is added to HRSFX032000Collection before any setup. If
                                // a later step throws, the partly configured form stays in the
                                // list and the catch ends the remaining records of this kind.
                                HRSFX032000 item = new HRSFX032000();
                                Workspaces[i].HRSFX032000Collection.Add(item);
                                // The fallback id is the js.bta(51609) string with its last
                                // character removed, followed by the one-based record position.
                                // For the record at j = 2 the suffix is 3, whether or not the
                                // earlier records were open.
                                if (string.IsNullOrEmpty(Workspaces[i].Form032000Collection[j].FormId))
                                {
                                    item.FormId = js.bta(51609).Remove(js.bta(51609).Length - 1) + (j + 1).ToString();
                                }
                                else
                                {
                                    item.FormId = Workspaces[i].Form032000Collection[j].FormId;
                                }
                                // Font size comes from the static Workspace.FontSize, which is the
                                // same value for every form in every workspace.
                                item.FontSize(Workspace.FontSize);
                                item.Workspace = Workspaces[i];
                                // Under DefaultLoading only LoadSetting is skipped here. The menu
                                // items, handlers, Update_Beta and LoadDefaultTemplate still run,
                                // unlike the history block, where menu items exist only when
                                // settings are loaded.
                                if (!defaultLoading)
                                {
                                    item.LoadSetting();
                                }
                                // MenuItem.Text copies item.Text as it stands now, after any
                                // LoadSetting. A title that Update_Beta or LoadDefaultTemplate
                                // sets later does not reach the menu item.
                                item.MenuItem = new ToolStripMenuItem();
                                item.MenuItem.Text = item.Text;
                                // Both menu items get the same Name: the js.bta(51596) prefix,
                                // then workspace index, record index, FormId and GUID, joined by
                                // the js.bta(51299) separator. For workspace 1, record 0, the Name
                                // is the prefix, 1, separator, 0, separator, FormId, separator,
                                // GUID. Both items share itemChart_Click.
                                item.MenuItem.Name = js.bta(51596) + i.ToString() + js.bta(51299) + j.ToString() + js.bta(51299) + item.FormId + js.bta(51299) + item.GUID;
                                item.MenuItem.Click += new EventHandler(this.itemChart_Click);
                                item.MenuItemWindowManagement = new ToolStripMenuItem();
                                item.MenuItemWindowManagement.Text = item.Text;
                                item.MenuItemWindowManagement.Name = js.bta(51596) + i.ToString() + js.bta(51299) + j.ToString() + js.bta(51299) + item.FormId + js.bta(51299) + item.GUID;
                                item.MenuItemWindowManagement.Click += new EventHandler(this.itemChart_Click);
                                // Activated goes to the handler of the workspace that owns this
                                // form (index i), not to the selected workspace.
                                item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                                // Update_Beta receives the workspace index and the saved record
                                // after any LoadSetting. LoadDefaultTemplate then runs last, in
                                // both loading modes; no other form kind in this method calls it.
                                item.Update_Beta(i, Workspaces[i].Form032000Collection[j]);
                                item.LoadDefaultTemplate();
                            }
                        }
                    }
                    catch (Exception) { }
                }
                // The history block follows the same list-and-record pattern, but its form class
                // is chosen per record from _formType.
                if (Workspaces[i].FormHistorySearchingCollection != null)
                {
                    try
                    {
                        if (Workspaces[i].HistorySearching == null)
                        {
                            Workspaces[i].HistorySearching = new List<MDIForm>();
                        }
                        for (int j = 0; j < Workspaces[i].FormHistorySearchingCollection.Count; j++)
                        {
                            if (Workspaces[i].FormHistorySearchingCollection[j]._isOpen)
                            {
                                // _formType is compared with three js.bta strings to pick one of
                                // three classes, and str takes that form's Guid for the menu name.
                                // If no string matches, item stays null and is added to
                                // HistorySearching. The next member access then throws, the catch
                                // absorbs it, and the remaining records of this kind in this
                                // workspace are skipped.
                                MDIForm item = null;
                                string str = "";
                                if (Workspaces[i].FormHistorySearchingCollection[j]._formType == js.bta(51293))
                                {
                                    item = new HRSFX050001();
                                    str = ((HRSFX050001)item).Guid;
                                }
                                if (Workspaces[i].FormHistorySearchingCollection[j]._formType == js.bta(51248))
                                {
                                    item = new HRSFX050002();
                                    str = ((HRSFX050002)item).Guid;
                                }
                                if (Workspaces[i].FormHistorySearchingCollection[j]._formType == js.bta(51242))
                                {
                                    item = new HRSFX050003();
                                    str = ((HRSFX050003)item).Guid;
                                }
                                Workspaces[i].HistorySearching.Add(item);
                                if (string.IsNullOrEmpty(Workspaces[i].FormHistorySearchingCollection[j].FormId))
                                {
                                    // The fallback id follows the same rule as the 032000 forms,
                                    // with js.bta(51205) as the base: drop the last character and
                                    // append the one-based record position.
                                    item.FormId = js.bta(51205).Remove(js.bta(51205).Length - 1) + (j + 1).ToString();
                                }
                                else
                                {
                                    item.FormId = Workspaces[i].FormHistorySearchingCollection[j].FormId;
                                }
                                item.FontSize(Workspace.FontSize);
                                item.Workspace = Workspaces[i];
                                // These forms are placed at Workspace.Current.LocationPoint before
                                // Update_Beta runs, rather than at a position taken from their own
                                // record.
                                item.Location = Workspace.Current.LocationPoint;
                                // Logging, LoadSetting, both menu items, their click handlers and
                                // the Activated subscription all depend on !defaultLoading here.
                                // Under DefaultLoading these forms get none of them, only
                                // Update_Beta.
                                if (!defaultLoading)
                                {
                                    Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                    item.LoadSetting();
                                    item.MenuItem = new ToolStripMenuItem();
                                    item.MenuItem.Text = item.Text;
                                    // The Name here is the js.bta(51215) prefix, the workspace
                                    // index, the form's Guid and then the record index, joined by
                                    // the js.bta(51299) separator. The Guid comes before the
                                    // record index, the reverse of the 032000 layout.
                                    item.MenuItem.Name = js.bta(51215) + i.ToString() + js.bta(51299) + str + js.bta(51299) + j.ToString();
                                    item.MenuItemWindowManagement = new ToolStripMenuItem();
                                    item.MenuItemWindowManagement.Text = item.Text;
                                    item.MenuItemWindowManagement.Name = js.bta(51215) + i.ToString() + js.bta(51299) + str + js.bta(51299) + j.ToString();
                                    item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                                    item.MenuItem.Click += new EventHandler(this.itemChart_Click);
                                    item.MenuItemWindowManagement.Click += new EventHandler(this.itemChart_Click);
                                }
                                // Update_Beta runs in both loading modes, after the optional
                                // settings load.
                                item.Update_Beta(i, Workspaces[i].FormHistorySearchingCollection[j]);
                            }
                        }
                    }
                    catch (Exception) { }
                }
                // This block sets no FormId and builds no menu item for its forms. Instead,
                // AddSubMenuInfor(13) is called once for each open record.
                if (Workspaces[i].FormAutoDealingCollection != null)
                {
                    try
                    {
                        if (Workspaces[i].AutoDealing == null)
                        {
                            Workspaces[i].AutoDealing = new List<MDIForm>();
                        }
                        for (int j = 0; j < Workspaces[i].FormAutoDealingCollection.Count; j++)
                        {
                            if (Workspaces[i].FormAutoDealingCollection[j]._isOpen)
                            {
                                MDIForm item = null;
                                // Only the js.bta(51447) type is recognised. Any other _formType
                                // leaves item null, with the same exception-and-skip outcome as
                                // the history block.
                                if (Workspaces[i].FormAutoDealingCollection[j]._formType == js.bta(51447))
                                {
                                    item = new HRSFX050005();
                                }
                                Workspaces[i].AutoDealing.Add(item);
                                item.FontSize(Workspace.FontSize);
                                item.Workspace = Workspaces[i];
                                item.Location = Workspace.Current.LocationPoint;
                                if (!defaultLoading)
                                {
                                    Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                    item.LoadSetting();
                                    item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                                }
                                item.Update_Beta(i, Workspaces[i].FormAutoDealingCollection[j]);
                                // Because the call is made per open record, two open auto-dealing
                                // records produce two AddSubMenuInfor(13) calls with the same
                                // argument.
                                AddSubMenuInfor(13);
                            }
                        }
                    }
                    catch (Exception) { }
                }
                // Each workspace holds at most one form of this kind, on its own dedicated
                // property. This block and the 021000 block have no try/catch, so an exception in
                // either one leaves LoadSetting entirely.
                if (Workspaces[i].Form020000 != null)
                {
                    if (Workspaces[i].Form020000._isOpen)
                    {
                        HRSFX020000 item = new HRSFX020000();
                        Workspaces[i].HRSFX02000 = item;
                        item.Workspace = Workspaces[i];
                        item.FontSize(Workspace.FontSize);
                        item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                        if (!defaultLoading)
                        {
                            Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                            item.LoadSetting();
                        }
                        item.Update_Beta(i, Workspaces[i].Form020000);
                        // Each single-form kind passes a fixed number to AddSubMenuInfor: 0, 1, 3,
                        // 4, 5, 6, 8, 11 and 12 for 020000 through 029000, and 13 for
                        // auto-dealing. The numbers 2, 7, 9 and 10 are not passed anywhere in this
                        // method.
                        AddSubMenuInfor(0);
                    }
                }
                if (Workspaces[i].Form021000 != null)
                {
                    if (Workspaces[i].Form021000._isOpen)
                    {
                        // The order of the setup lines varies between blocks. In every block,
                        // though, the form gets Workspace, FontSize and its Activated handler
                        // before LoadSetting runs.
                        HRSFX021000 item = new HRSFX021000();
                        item.Workspace = Workspaces[i];
                        Workspaces[i].HRSFX02100 = item;
                        item.FontSize(Workspace.FontSize);
                        item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                        if (!defaultLoading)
                        {
                            Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                            item.LoadSetting();
                        }
                        item.Update_Beta(i, Workspaces[i].Form021000);
                        AddSubMenuInfor(1);
                    }
                }
                // From here on, each single-form kind is wrapped in try/catch, so a failure
                // affects only that kind in this workspace.
                if (Workspaces[i].Form022000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form022000._isOpen)
                        {
                            HRSFX022000 item = new HRSFX022000();
                            Workspaces[i].HRSFX02200 = item;
                            item.Workspace = Workspaces[i];
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form022000);
                            AddSubMenuInfor(3);
                        }
                    }
                    catch (Exception) { }
                }
                if (Workspaces[i].Form023000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form023000._isOpen)
                        {
                            HRSFX023000 item = new HRSFX023000();
                            Workspaces[i].HRSFX02300 = item;
                            item.Workspace = Workspaces[i];
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            if (!defaultLoading)
                            {
                                // 023000 is the only single-form kind whose LoadSetting is not
                                // preceded by a Log.Instance.send call.
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form023000);
                            AddSubMenuInfor(4);
                        }
                    }
                    catch (Exception) { }
                }
                if (Workspaces[i].Form024000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form024000._isOpen)
                        {
                            HRSFX024000 item = new HRSFX024000();
                            Workspaces[i].HRSFX02400 = item;
                            item.Workspace = Workspaces[i];
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form024000);
                            AddSubMenuInfor(5);
                        }
                    }
                    catch (Exception) { }
                }
                if (Workspaces[i].Form025000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form025000._isOpen)
                        {
                            HRSFX025000 item = new HRSFX025000();
                            Workspaces[i].HRSFX02500 = item;
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            item.Workspace = Workspaces[i];
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form025000);
                            AddSubMenuInfor(6);
                        }
                    }
                    catch (Exception) { }
                }
                if (Workspaces[i].Form026000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form026000._isOpen)
                        {
                            HRSFX026000 item = new HRSFX026000();
                            Workspaces[i].HRSFX02600 = item;
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            item.Workspace = Workspaces[i];
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form026000);
                            AddSubMenuInfor(8);
                        }
                    }
                    catch (Exception) { }
                }
                if (Workspaces[i].Form028000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form028000._isOpen)
                        {
                            HRSFX028000 item = new HRSFX028000();
                            Workspaces[i].HRSFX02800 = item;
                            item.Workspace = Workspaces[i];
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form028000);
                            AddSubMenuInfor(11);
                        }
                    }
                    catch (Exception) { }

                }
                if (Workspaces[i].Form029000 != null)
                {
                    try
                    {
                        if (Workspaces[i].Form029000._isOpen)
                        {
                            HRSFX029000 item = new HRSFX029000();
                            Workspaces[i].HRSFX02900 = item;
                            item.FontSize(Workspace.FontSize);
                            item.Activated += new EventHandler(Workspaces[i].Workspace_Activated);
                            item.Workspace = Workspaces[i];
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + item.GetLogPath(), string.Empty, !Program.PreventLog);
                                item.LoadSetting();
                            }
                            item.Update_Beta(i, Workspaces[i].Form029000);
                            AddSubMenuInfor(12);
                        }
                    }
                    catch (Exception) { }
                }
            }
            // From here on, forms kept on static Workspace members are built once, after the
            // per-workspace loop. Their Activated handler is bound to
            // Workspaces[Workspace.SelecedtIndex], which must be a valid index. This block has no
            // try/catch, so an exception here leaves LoadSetting.
            if (Workspace.Form065000 != null)
            {
                if (Workspace.Form065000._isOpen)
                {
                    HRSFX065000 hrsfx = new HRSFX065000();
                    // As an owned form in WinForms, it stays above the main window and minimises
                    // with it. ShowInTaskbar false keeps it off the taskbar.
                    hrsfx.Owner = this;
                    hrsfx.Tooltip(Workspace.TooltipVisible);
                    hrsfx.FontSize(Workspace.FontSize);
                    hrsfx.ShowInTaskbar = false;
                    // WinForms honours the assigned Location at first show only when StartPosition
                    // is Manual. This is the only workspace-level form here that sets it.
                    hrsfx.StartPosition = FormStartPosition.Manual;
                    hrsfx.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                    // The form is placed at (-1000, -1000) before its settings load and before
                    // Update applies the saved record.
                    hrsfx.Location = new Point(-1000, -1000);
                    Workspace.HRSFX06500 = hrsfx;
                    if (!defaultLoading)
                    {
                        Penguin.Core.Log.Instance.send(profilePath + hrsfx.GetLogPath(), string.Empty, !Program.PreventLog);
                        hrsfx.LoadSetting();
                    }
                    // Workspace-level forms receive their saved record through Update, not
                    // Update_Beta, and no workspace index is passed.
                    hrsfx.Update(Workspace.Form065000);
                }
            }
            if (Workspace.FormHRSFX060000Collection != null)
            {
                try
                {
                    if (Workspace.HRSFX06000Collection == null)
                    {
                        Workspace.HRSFX06000Collection = new List<HRSFX060000>();
                    }
                    for (int j = 0; j < Workspace.FormHRSFX060000Collection.Count; j++)
                    {
                        if (Workspace.FormHRSFX060000Collection[j]._isOpen)
                        {
                            // Each of these forms starts from a fresh OrderItem with orderType 1.
                            // The saved record is applied afterwards by Update.
                            HRSFX060000 hrsfx = new HRSFX060000(new OrderItem()
                            {
                                orderType = 1
                            });
                            hrsfx.Owner = this;
                            hrsfx.Tooltip(Workspace.TooltipVisible);
                            hrsfx.FontSize(Workspace.FontSize);
                            hrsfx.ShowInTaskbar = false;
                            hrsfx.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                            // orderIndex is a field shared by the 060000, 069000, 067000, 067001
                            // and 067002 loops, and it is not reset in this method, so numbering
                            // carries over from one loop to the next. Resetting at 5 before
                            // incrementing keeps it cycling from 1 to 5: if it starts at 0, six
                            // open forms get 1, 2, 3, 4, 5, 1.
                            if (orderIndex == 5)
                            {
                                orderIndex = 0;
                            }
                            Workspace.HRSFX06000Collection.Add(hrsfx);
                            hrsfx.Location = new Point(-1000, -1000);
                            orderIndex++;
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + hrsfx.GetLogPath(), string.Empty, !Program.PreventLog);
                                hrsfx.LoadSetting();
                            }
                            hrsfx.Update(Workspace.FormHRSFX060000Collection[j]);
                            // The form and the already incremented orderIndex are passed together
                            // to AddNormalOrderToWindowManagementMenu.
                            this.AddNormalOrderToWindowManagementMenu(hrsfx, orderIndex);
                        }
                    }
                }
                catch (Exception) { }
            }
            // This loop advances the shared orderIndex but does nothing else with it and adds no
            // menu entries. Later loops still see the advanced count.
            if (Workspace.FormHRSFX069000Collection != null)
            {
                try
                {
                    if (Workspace.HRSFX06900Collection == null)
                    {
                        Workspace.HRSFX06900Collection = new List<HRSFX069000>();
                    }
                    for (int j = 0; j < Workspace.FormHRSFX069000Collection.Count; j++)
                    {
                        if (Workspace.FormHRSFX069000Collection[j]._isOpen)
                        {
                            HRSFX069000 hrsfx = new HRSFX069000();
                            hrsfx.Owner = this;
                            hrsfx.Tooltip(Workspace.TooltipVisible);
                            hrsfx.FontSize(Workspace.FontSize);
                            hrsfx.ShowInTaskbar = false;
                            hrsfx.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                            if (orderIndex == 5)
                            {
                                orderIndex = 0;
                            }
                            Workspace.HRSFX06900Collection.Add(hrsfx);
                            hrsfx.Location = new Point(-1000, -1000);
                            orderIndex++;
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + hrsfx.GetLogPath(), string.Empty, !Program.PreventLog);
                                hrsfx.LoadSetting();
                            }
                            hrsfx.Update(Workspace.FormHRSFX069000Collection[j]);
                        }
                    }
                }
                catch { }
            }
            // In this loop orderIndex is incremented before the form is added to its list. Because
            // the menu items are built after Update, their Text and Name read Text, CurrencyPair
            // and FormId as they stand after Update has run.
            if (Workspace.FormHRSFX067000Collection != null)
            {
                try
                {
                    if (Workspace.HRSFX06700Collection == null)
                    {
                        Workspace.HRSFX06700Collection = new System.Collections.Generic.List<HRSFX067000>();
                    }
                    for (int j = 0; j < Workspace.FormHRSFX067000Collection.Count; j++)
                    {
                        if (Workspace.FormHRSFX067000Collection[j]._isOpen)
                        {
                            HRSFX067000 hRSFX = new HRSFX067000();
                            hRSFX.Tooltip(Workspace.TooltipVisible);
                            hRSFX.FontSize(Workspace.FontSize);
                            hRSFX.ShowInTaskbar = false;
                            hRSFX.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                            hRSFX.Owner = this;
                            if (orderIndex == 5)
                            {
                                orderIndex = 0;
                            }
                            orderIndex++;
                            Workspace.HRSFX06700Collection.Add(hRSFX);
                            hRSFX.Location = new Point(-1000, -1000);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + hRSFX.GetLogPath(), string.Empty, !Program.PreventLog);
                                hRSFX.LoadSetting();
                            }
                            hRSFX.Update(Workspace.FormHRSFX067000Collection[j]);
                            hRSFX.MenuItem = new ToolStripMenuItem();
                            // Text is the form's Text, the js.bta(51427) string and CurrencyPair.
                            // Name is the js.bta(51408) prefix, the cycling orderIndex, the
                            // js.bta(51299) separator and FormId. Because orderIndex wraps at 5,
                            // two forms five positions apart get the same number in their Name.
                            hRSFX.MenuItem.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItem.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItem.Click += new EventHandler(this.itemQuickOrder_Click);
                            hRSFX.MenuItemWindowManagement = new ToolStripMenuItem();
                            hRSFX.MenuItemWindowManagement.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItemWindowManagement.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItemWindowManagement.Click += new EventHandler(this.itemQuickOrder_Click);
                            // Each item first gets its submenu built. The plain item then goes to
                            // the quick-order menu, and the window-management copy goes to the
                            // window-management menu.
                            CreateSubFormMenu(hRSFX.MenuItem);
                            CreateSubFormMenuWindowManagement(hRSFX.MenuItemWindowManagement);
                            AddMenuItemToQuickOrderMenu(hRSFX.MenuItem);
                            AddMenuItemToWindowManagementMenu(hRSFX.MenuItemWindowManagement);
                        }
                    }
                }
                catch (Exception) { }
            }
            // 067001 repeats the 067000 steps on its own static collection, with the same prefix,
            // separator, orderIndex cycling and itemQuickOrder_Click handler.
            if (Workspace.FormHRSFX067001Collection != null)
            {
                try
                {
                    if (Workspace.HRSFX067001Collection == null)
                    {
                        Workspace.HRSFX067001Collection = new System.Collections.Generic.List<HRSFX067001>();
                    }
                    for (int j = 0; j < Workspace.FormHRSFX067001Collection.Count; j++)
                    {
                        if (Workspace.FormHRSFX067001Collection[j]._isOpen)
                        {
                            HRSFX067001 hRSFX = new HRSFX067001();
                            hRSFX.Tooltip(Workspace.TooltipVisible);
                            hRSFX.FontSize(Workspace.FontSize);
                            hRSFX.ShowInTaskbar = false;
                            hRSFX.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                            hRSFX.Owner = this;
                            if (orderIndex == 5)
                            {
                                orderIndex = 0;
                            }
                            orderIndex++;
                            Workspace.HRSFX067001Collection.Add(hRSFX);
                            hRSFX.Location = new Point(-1000, -1000);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + hRSFX.GetLogPath(), string.Empty, !Program.PreventLog);
                                hRSFX.LoadSetting();
                            }
                            hRSFX.Update(Workspace.FormHRSFX067001Collection[j]);
                            hRSFX.MenuItem = new ToolStripMenuItem();
                            hRSFX.MenuItem.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItem.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItem.Click += new EventHandler(this.itemQuickOrder_Click);
                            hRSFX.MenuItemWindowManagement = new ToolStripMenuItem();
                            hRSFX.MenuItemWindowManagement.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItemWindowManagement.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItemWindowManagement.Click += new EventHandler(this.itemQuickOrder_Click);
                            CreateSubFormMenu(hRSFX.MenuItem);
                            CreateSubFormMenuWindowManagement(hRSFX.MenuItemWindowManagement);
                            AddMenuItemToQuickOrderMenu(hRSFX.MenuItem);
                            AddMenuItemToWindowManagementMenu(hRSFX.MenuItemWindowManagement);
                        }
                    }
                }
                catch (Exception) { }
            }
            // 067002 repeats the same steps again on its own collection, still sharing the
            // orderIndex sequence with the loops before it.
            if (Workspace.FormHRSFX067002Collection != null)
            {
                try
                {
                    if (Workspace.HRSFX067002Collection == null)
                    {
                        Workspace.HRSFX067002Collection = new System.Collections.Generic.List<HRSFX067002>();
                    }
                    for (int j = 0; j < Workspace.FormHRSFX067002Collection.Count; j++)
                    {
                        if (Workspace.FormHRSFX067002Collection[j]._isOpen)
                        {
                            HRSFX067002 hRSFX = new HRSFX067002();
                            hRSFX.Tooltip(Workspace.TooltipVisible);
                            hRSFX.FontSize(Workspace.FontSize);
                            hRSFX.ShowInTaskbar = false;
                            hRSFX.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                            hRSFX.Owner = this;
                            if (orderIndex == 5)
                            {
                                orderIndex = 0;
                            }
                            orderIndex++;
                            Workspace.HRSFX067002Collection.Add(hRSFX);
                            hRSFX.Location = new Point(-1000, -1000);
                            if (!defaultLoading)
                            {
                                Penguin.Core.Log.Instance.send(profilePath + hRSFX.GetLogPath(), string.Empty, !Program.PreventLog);
                                hRSFX.LoadSetting();
                            }
                            hRSFX.Update(Workspace.FormHRSFX067002Collection[j]);
                            hRSFX.MenuItem = new ToolStripMenuItem();
                            hRSFX.MenuItem.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItem.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItem.Click += new EventHandler(this.itemQuickOrder_Click);
                            hRSFX.MenuItemWindowManagement = new ToolStripMenuItem();
                            hRSFX.MenuItemWindowManagement.Text = hRSFX.Text + js.bta(51427) + hRSFX.CurrencyPair;
                            hRSFX.MenuItemWindowManagement.Name = js.bta(51408) + orderIndex.ToString() + js.bta(51299) + hRSFX.FormId;
                            hRSFX.MenuItemWindowManagement.Click += new EventHandler(this.itemQuickOrder_Click);
                            CreateSubFormMenu(hRSFX.MenuItem);
                            CreateSubFormMenuWindowManagement(hRSFX.MenuItemWindowManagement);
                            AddMenuItemToQuickOrderMenu(hRSFX.MenuItem);
                            AddMenuItemToWindowManagementMenu(hRSFX.MenuItemWindowManagement);
                        }
                    }
                }
                catch (Exception) { }
            }
            // This single workspace-level form is stored on Workspace.HRSFX68000. Unlike the other
            // forms here, Update is applied before LoadSetting, so the form's own settings load
            // runs after the saved record is applied.
            if (Workspace.HRSFX068000Info != null)
            {
                try
                {
                    if (Workspace.HRSFX068000Info._isOpen)
                    {
                        HRSFX068000 hRSFX = new HRSFX068000();
                        hRSFX.Tooltip(Workspace.TooltipVisible);
                        hRSFX.FontSize(Workspace.FontSize);
                        hRSFX.ShowInTaskbar = false;
                        hRSFX.Activated += new EventHandler(Workspaces[Workspace.SelecedtIndex].Workspace_Activated);
                        hRSFX.Owner = this;
                        Workspace.HRSFX68000 = hRSFX;
                        hRSFX.Location = new Point(-1000, -1000);
                        hRSFX.Update(Workspace.HRSFX068000Info);
                        if (!defaultLoading)
                        {
                            Penguin.Core.Log.Instance.send(profilePath + hRSFX.GetLogPath(), string.Empty, !Program.PreventLog);
                            hRSFX.LoadSetting();
                        }
                    }
                }
                catch { }
            }
            // This runs only after every child form has been created and updated, and it closes
            // the template work begun by CheckInitTemplateList at the start.
            SettingTemplateXMLParsers.DeleteAllStartupTemplates();
            // Workspace.TooltipVisible is pushed to each bar in turn; tabBar1 is refreshed before
            // its own tooltips are set.
            titleBar1.Tooltip(Workspace.TooltipVisible);
            tabBar1.Refresh();
            toolbar1.Tooltip(Workspace.TooltipVisible);
            tabBar1.Tooltip(Workspace.TooltipVisible);
            displayBar1.Tooltip(Workspace.TooltipVisible);
            // Every top-level mnuBar item is cast to ToolStripMenuItem, so the menu bar must hold
            // only that item type at the top level. Any other type throws InvalidCastException,
            // which is not caught here. Each item is passed by ref together with rm.
            for (int j = 0; j < mnuBar.Items.Count; j++)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)mnuBar.Items[j];
                ReloadTooltip(ref tsmi, rm);
            }
            // In WinForms, ShowItemToolTips decides whether any item tooltip on the menu bar is
            // shown, whatever text ReloadTooltip left on the items.
            mnuBar.ShowItemToolTips = Workspace.TooltipVisible;

            // This runs only when the MDI client exists. Its ClientSize goes into oldSize, and
            // every MDI form in every workspace stores its Location and Size in
            // AttachedOldLocation and AttachedOldSize.
            if (this._mdiClient != null)
            {
                this.oldSize = this._mdiClient.ClientSize;

                // Coming after all Update, Update_Beta and LoadSetting calls, the recorded values
                // reflect the state those calls leave behind. Workspace.Workspaces here is the
                // same list as the local Workspaces above.
                foreach (Workspace ws in Workspace.Workspaces)
                {
                    foreach (MDIForm form in ws.AllMDIForm)
                    {
                        form.AttachedOldLocation = form.Location;
                        form.AttachedOldSize = form.Size;
                    }
                }

            }

            // These final checks run only after fonts and tooltips have been applied to every
            // form, bar and menu.
            ValidFontSize();
            ValidToolTip();
        }
    }
}
