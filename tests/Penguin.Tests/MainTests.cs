using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.HRSFX002000;
using Penguin.Dialogs;
using Penguin.Forms;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The main window (HRSFX002000) with its toolbar, tab bar, display bar and news bar, the
    /// workspace tabs, the layout options, the window sub-menu, the settings import and the
    /// toolbar customisation.
    /// The main window is the one of the shared UI thread
    /// (PositionsUi: signed in at the stand-in server, data loaded); it is shown here as
    /// HRSFX001001 shows it, and every test leaves its tabs and options as it found them.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class MainTests : IDisposable
    {
        private readonly HRSFX002000 main;
        private readonly TabBar bar;
        private readonly int tabsAtStart;

        public MainTests(StandInServerFixture server)
        {
            PositionsUi.Start();
            main = PositionsUi.Main;
            if (!Ui(() => main.IsLoaded))
            {
                // OnShown may open modal dialogs (notices); the UI thread's timer answers them.
                PositionsUi.Post(() => main.Show());
                Assert.True(WaitUi(() => main.IsLoaded, 30000), "the main window did not finish showing");
            }
            bar = main.tabbar;
            // A loading step of HRSFX001001 that PositionsUi leaves out (the order window's lists).
            Ui(() => Common.LoadData(main.Culture));
            tabsAtStart = Ui(() => Workspace.Workspaces.Count);
            PositionsUi.TakeDialogs();
        }

        public void Dispose()
        {
            // Tabs a test added (at the end) go again, and the first tab is selected.
            Ui(() =>
            {
                while (Workspace.Workspaces.Count > tabsAtStart)
                {
                    RightClickTab(Workspace.Workspaces.Count - 1);
                    Call(bar, "TabDelete");
                }
                RightClickTab(0);
            });
            PositionsUi.TakeDialogs();
        }

        #region helpers
        private static T Ui<T>(Func<T> f)
        {
            return PositionsUi.Run(f);
        }

        private static void Ui(Action a)
        {
            PositionsUi.Run(a);
        }

        private static bool WaitUi(Func<bool> condition, int ms = 10000)
        {
            return PositionsUi.WaitFor(() => PositionsUi.Run(condition), ms);
        }

        private static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner, args);
        }

        private ToolStripMenuItem MenuItem(int menu, int position)
        {
            MenuStrip menuBar = Field<MenuStrip>(main, "mnuBar");
            return (ToolStripMenuItem)((ToolStripMenuItem)menuBar.Items[menu]).DropDownItems[position];
        }

        /// <summary>
        /// A right press and release on tab i: the tab is selected and becomes the target of the
        /// tab bar's context menu. UI thread only.
        /// </summary>
        private void RightClickTab(int i)
        {
            PButton tab = Field<List<PButton>>(bar, "tabButton")[i];
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0);
            Call(bar, "TabBar_MouseDown", tab, right);
            Call(bar, "TabBar_MouseUp", tab, right);
        }

        private static string[] Names()
        {
            return Workspace.Workspaces.Select(w => w.Name).ToArray();
        }

        /// <summary>
        /// Workspace.Load of a saved text, as the next start does, without dropping the live
        /// workspaces and their windows: they are put back afterwards. UI thread only.
        /// </summary>
        private static List<Workspace> LoadApart(string saved)
        {
            FieldInfo list = typeof(Workspace).GetField("wp", BindingFlags.NonPublic | BindingFlags.Static);
            List<Workspace> live = Workspace.Workspaces;
            List<HRSFX060000> orders = Workspace.HRSFX06000Collection;
            try
            {
                Workspace.Load(saved);
                return Workspace.Workspaces;
            }
            finally
            {
                list.SetValue(null, live);
                Workspace.HRSFX06000Collection = orders;
            }
        }

        /// <summary>
        /// The search condition that the history condition dialog gives for the history type at
        /// index type, with its other choices as they open. UI thread only.
        /// </summary>
        private static SearchHistoryParas Condition(int type)
        {
            using (HRSFX050000 condition = new HRSFX050000(0))
            {
                condition.Show();
                Field<ComboBox>(condition, "cboSearchHistory").SelectedIndex = type;
                Call(condition, "btnDecide_Click", null, EventArgs.Empty);
                return condition.SearchPara;
            }
        }

        private static int QuickOrderCount()
        {
            return Workspace.HRSFX06700Collection.Count + Workspace.HRSFX067001Collection.Count + Workspace.HRSFX067002Collection.Count;
        }
        #endregion

        #region main window
        [Fact]
        public void MainWindowShowsItsBarsAndEveryToolbarButtonOpensItsScreen()
        {
            Assert.True(Ui(() => main.Visible && main.IsLoaded));
            foreach (string name in new[] { "titleBar1", "toolbar1", "tabBar1", "displayBar1", "newsBar1" })
            {
                Assert.True(Ui(() => Field<Control>(main, name).Visible), name + " is not shown");
            }
            Assert.Equal(11, Ui(() => Field<MenuStrip>(main, "mnuBar").Items.Count));

            // The buttons open their screens in a workspace of their own.
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Buttons")));
            Toolbar toolbar = Field<Toolbar>(main, "toolbar1");
            List<PButton> buttons = Ui(() => Field<ArrayList>(toolbar, "btnTools").OfType<PButton>().ToList());
            // Eleven buttons (Common.ShortcutSetting, one a theme image); pb_5 and pb_6 have no branch
            // in Toolbar_Click. Not checked here: pb_3 (HRSFX068000 names its columns from the hidden
            // table, which the js stand-in cannot match) and pb_8 (HRSFX032000's constructor under Mono).
            Assert.Equal(Enumerable.Range(0, 11).Select(i => "pb_" + i).OrderBy(n => n), buttons.Select(b => b.Name).OrderBy(n => n));

            int orders = Ui(() => Workspace.HRSFX06000Collection.Count);
            int quickOrders = Ui(() => QuickOrderCount());
            Dictionary<string, Func<bool>> opened = new Dictionary<string, Func<bool>>
            {
                { "pb_0", () => Workspace.HRSFX06000Collection.Count == orders + 1 },
                { "pb_1", () => Workspace.HRSFX06000Collection.Count == orders + 2 },
                { "pb_2", () => QuickOrderCount() == quickOrders + 1 },
                { "pb_4", () => Workspace.Current.HRSFX02000 != null },
                { "pb_7", () => Workspace.Current.HRSFX02100 != null },
                { "pb_9", () => Workspace.Current.HRSFX02200 != null },
                { "pb_10", () => Workspace.Current.HRSFX02300 != null },
            };
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            List<string> failed = new List<string>();
            try
            {
                foreach (KeyValuePair<string, Func<bool>> button in opened)
                {
                    PButton pb = buttons.Single(b => b.Name == button.Key);
                    PositionsUi.Post(() => Call(toolbar, "Toolbar_Click", pb, left));
                    if (!WaitUi(button.Value))
                    {
                        failed.Add(button.Key + " " + string.Join(" / ", PositionsUi.TakeDialogs()));
                    }
                }
                Assert.Empty(failed);
            }
            finally
            {
                // The order windows are shared by all workspaces; the rest goes with the tab.
                Ui(() =>
                {
                    foreach (Form form in Workspace.HRSFX06000Collection.Skip(orders).Cast<Form>()
                        .Concat(Workspace.HRSFX06700Collection).Concat(Workspace.HRSFX067001Collection).Concat(Workspace.HRSFX067002Collection).ToList())
                    {
                        form.Close();
                    }
                    Workspace.HRSFX68000?.Close();
                });
            }
        }
        #endregion

        #region workspace tabs
        [Fact]
        public void WorkspaceTabsAreAddedRenamedMovedSwitchedAndDeletedAndTheSavedSettingBringsThemBack()
        {
            string first = Ui(() => Workspace.Workspaces[0].Name);
            Assert.Equal(1, tabsAtStart);

            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Trade")));
            Assert.Equal(new[] { first, "Trade" }, Ui(Names));
            Assert.Equal(1, Ui(() => Workspace.SelecedtIndex));
            // A window opened now belongs to the new workspace.
            Ui(() => main.MarginStatus());
            HRSFX025000 margin = Ui(() => Workspace.Workspaces[1].HRSFX02500);
            Assert.NotNull(margin);
            Ui(() => margin.Size = new Size(640, 360));

            Ui(() =>
            {
                RightClickTab(1);
                Assert.True((bool)Call(bar, "TabRename", "Swing"));
            });
            Assert.Equal(new[] { first, "Swing" }, Ui(Names));

            // Moved before the first tab; then a switch to the first workspace hides the window.
            Ui(() => Call(bar, "MoveOrCopy", 1, 0, false, ""));
            Assert.Equal(new[] { "Swing", first }, Ui(Names));
            Ui(() => RightClickTab(1));
            Assert.Equal(first, Ui(() => Workspace.Current.Name));
            Assert.False(Ui(() => margin.Visible));

            // Saved as the main window saves at exit, read as the next start reads it.
            string saved = Ui(() => Workspace.GetSettingString());
            List<Workspace> loaded = Ui(() => LoadApart(saved));
            Assert.Equal(new[] { "Swing", first }, loaded.Select(w => w.Name).ToArray());
            Assert.True(loaded[0].Form025000._isOpen);
            Assert.Equal(new Size(640, 360), loaded[0].Form025000._size);

            Ui(() =>
            {
                RightClickTab(0);
                Assert.True((bool)Call(bar, "TabDelete"));
            });
            Assert.Equal(new[] { first }, Ui(Names));
            Assert.True(Ui(() => margin.IsDisposed || !margin.Visible));
        }

        [Fact]
        public void TheDeleteOfTheContextMenuAsksFirstAndTheLastTabStays()
        {
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Gone")));
            ToolStripItem delete = Ui(() =>
            {
                RightClickTab(1);
                return Field<ContextMenuStrip>(bar, "cmsTabBar").Items[2];
            });
            Assert.True(Ui(() => delete.Enabled));
            PositionsUi.Post(() => delete.PerformClick());
            Assert.True(WaitUi(() => Workspace.Workspaces.Count == 1));
            Assert.Contains(PositionsUi.TakeDialogs(), d => d.StartsWith("HRSFX031003|"));

            // One tab left: the menu offers no delete, and TabDelete refuses.
            Ui(() => RightClickTab(0));
            Assert.False(Ui(() => delete.Enabled));
            Assert.False(Ui(() => (bool)Call(bar, "TabDelete")));
            Assert.Single(Ui(Names));
        }

        [Fact]
        public void ACopiedTabIsDeletedWithItsRateListAndTheListLeavesItsLayoutForTheNextOne()
        {
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Rates")));
            int source = Ui(() => Workspace.Workspaces.Count - 1);
            Assert.True(Ui(() => main.RateList()));
            // Copied after itself (the name dialog is answered with OK) and selected: its rate
            // list is a window of the main window's MDI client.
            PositionsUi.Post(() => Call(bar, "MoveOrCopy", source, source + 1, true, "Rates[2]"));
            Assert.True(WaitUi(() => Workspace.Workspaces.Count == source + 2), "no copy");
            HRSFX021000 copy = Ui(() => Workspace.Workspaces[source + 1].HRSFX02100);
            Assert.True(Ui(() => copy.MdiParent == main));

            PenguinApplicationSetting setting = PenguinApplicationSetting.Instance();
            DefaultSettingFormTemplate template = setting.DefaultSettingFormTemplate;
            List<Exception> thrown = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler onThrown = (sender, e) => thrown.Add(e.Exception);
            try
            {
                setting.DefaultSettingFormTemplate = new DefaultSettingFormTemplate();
                Ui(() =>
                {
                    Application.ThreadException += onThrown;
                    RightClickTab(source + 1);
                    Assert.True((bool)Call(bar, "TabDelete"));
                    Application.ThreadException -= onThrown;
                });
                Assert.Empty(thrown);
                Assert.True(Ui(() => copy.IsDisposed && main.Visible));
                Assert.Equal(source + 1, Ui(() => Workspace.Workspaces.Count));
                // The closed list's columns are the template of the next rate list.
                Assert.True(setting.DefaultSettingFormTemplate.HasFormRateListSetting);
                Assert.Equal(14, setting.DefaultSettingFormTemplate.RateListFormSetting.RateColumnList.Count);
            }
            finally
            {
                Ui(() =>
                {
                    Application.ThreadException -= onThrown;
                    RightClickTab(source);
                    Call(bar, "TabDelete");
                });
                setting.DefaultSettingFormTemplate = template;
            }
        }

        [Fact]
        public void ACopiedTabKeepsItsHistoryWindowsThatStayOnTop()
        {
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "History")));
            int source = Ui(() => Workspace.Workspaces.Count - 1);
            // an order history and a cash-flow history, each kept on top, added to the workspace as
            // the main window's HistorySearching adds them
            Ui(() =>
            {
                Workspace.Current.HistorySearching = Workspace.Current.HistorySearching ?? new List<MDIForm>();
                foreach (MDIForm form in new MDIForm[] { new HRSFX050002 { SearchPara = Condition(1) }, new HRSFX050003(Condition(2)) })
                {
                    form.Workspace = Workspace.Current;
                    Workspace.Current.AddFormToHistorySearching(form);
                    Workspace.Current.FormHistorySearchingCollection.Add(new Workspace.FormInfo());
                    form.FormState = FormState.Open;
                    form.TopMost = true;
                }
            });
            PositionsUi.Post(() => Call(bar, "MoveOrCopy", source, source + 1, true, "History[2]"));
            Assert.True(WaitUi(() => Workspace.Workspaces.Count == source + 2), "no copy");
            // the copy is not taken again by the next move or copy (the tab menu drops it so)
            Ui(() => typeof(TabBar).GetField("wpcpy", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bar, null));
            Type[] copied = Ui(() => Workspace.Workspaces[source + 1].HistorySearching.Select(f => f.GetType()).ToArray());
            Assert.Equal(new[] { typeof(HRSFX050002), typeof(HRSFX050003) }, copied);
        }

        [Fact]
        public void AnAutoDealingWindowIsShownAgainWhenItsWorkspaceIsShownAgain()
        {
            MDIForm form = Ui(() =>
            {
                Call(main, "AutoUpdateDealingHistory");
                MDIForm opened = Workspace.Current.AutoDealing.Last();
                // activated, as the workspace hears of its windows' activations
                Workspace.Current.Workspace_Activated(opened, EventArgs.Empty);
                return opened;
            });
            // hidden and shown again, as a switch to another tab and back does
            Ui(() => Workspace.Current.Active(false));
            Assert.False(Ui(() => form.Visible));
            Ui(() => Workspace.Current.Active(true));
            bool shown = Ui(() => form.Visible);
            Ui(() => form.Close());
            Assert.True(shown);
        }

        [Fact]
        public void NoTabIsAddedPastEight()
        {
            for (int i = Ui(() => Workspace.Workspaces.Count); i < 8; i++)
            {
                Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "W" + i)));
            }
            Assert.False(Ui(() => (bool)Call(bar, "TabAdd", "W8")));
            Assert.Equal(8, Ui(() => Workspace.Workspaces.Count));
            Ui(() => RightClickTab(7));
            Assert.False(Ui(() => Field<ContextMenuStrip>(bar, "cmsTabBar").Items[0].Enabled));
        }

        [Fact]
        public void TheTabMenuIsCaptionedAgainNotAddedAgainOnALanguageChange()
        {
            ContextMenuStrip menu = Ui(() => Field<ContextMenuStrip>(bar, "cmsTabBar"));
            Ui(() => bar.ApplyLanguage(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
            Ui(() => bar.ApplyLanguage(main.Culture));
            // add, rename, delete, move or copy, arrange: once each, at the places the bar reads them
            Assert.Equal(5, Ui(() => menu.Items.Count));
        }

        [Fact]
        public void ATabNameWithASeparatorOfTheSavedSettingIsRefused()
        {
            HRSFX031001 dialog = Ui(() =>
            {
                HRSFX031001 d = new HRSFX031001(2);
                d.TextName = "a,b";
                d.Show();
                return d;
            });
            try
            {
                PositionsUi.Post(() => Call(dialog, "btnChange_Click", dialog, EventArgs.Empty));
                Assert.True(PositionsUi.WaitFor(() => PositionsUi.Dialogs.Count > 0, 10000), "no warning");
                Assert.NotEqual(DialogResult.OK, Ui(() => dialog.DialogResult));

                Ui(() =>
                {
                    dialog.TextName = "ab";
                    Call(dialog, "btnChange_Click", dialog, EventArgs.Empty);
                });
                Assert.Equal(DialogResult.OK, Ui(() => dialog.DialogResult));
            }
            finally
            {
                Ui(() => dialog.Dispose());
            }
        }

        [Fact]
        public void ASavedTextThatLoadCannotReadFailsTheLoad()
        {
            // HRSFX001001 then deletes the user setting and shows the default workspace.
            Assert.ThrowsAny<Exception>(() => Ui(() => LoadApart("fontSize=2;toolTip=true;toolBar=true;windowState=0;locationX=0,locationY=0!x")));
            Assert.Equal(tabsAtStart, Ui(() => Workspace.Workspaces.Count));
        }
        #endregion

        #region layout options
        [Fact]
        public void LayoutOptionsOfTheDisplayMenuAreAppliedAndSaved()
        {
            // Display menu: position 1 tooltips, 2 display bar, 3 toolbar, 4 news ticker,
            // 9 magnet, 10 anchor.
            ToolStripMenuItem toolbarItem = Ui(() => MenuItem(1, 3));
            ToolStripMenuItem magnetItem = Ui(() => MenuItem(1, 9));
            ToolStripMenuItem anchorItem = Ui(() => MenuItem(1, 10));
            bool magnet = Ui(() => Workspace.Magnet);
            bool anchor = Ui(() => Workspace.Anchor);
            Assert.True(Ui(() => toolbarItem.Checked));
            try
            {
                Ui(() => toolbarItem.PerformClick());
                Assert.False(Ui(() => toolbarItem.Checked));
                Assert.False(Ui(() => Field<Toolbar>(main, "toolbar1").Visible));
                Assert.False(Ui(() => Workspace.ToolBarVisible));

                Ui(() => magnetItem.PerformClick());
                Ui(() => anchorItem.PerformClick());
                Assert.Equal(!magnet, Ui(() => Workspace.Magnet));
                Assert.Equal(!anchor, Ui(() => Workspace.Anchor));
                Assert.Equal(!magnet, Ui(() => magnetItem.Checked));

                string saved = Ui(() => Workspace.GetSettingString());
                Assert.Contains("toolBar=False", saved);
                Assert.Contains("magnet=" + !magnet, saved);
                Assert.Contains("anchor=" + !anchor, saved);
            }
            finally
            {
                Ui(() =>
                {
                    toolbarItem.PerformClick();
                    magnetItem.PerformClick();
                    anchorItem.PerformClick();
                });
            }
            Assert.True(Ui(() => Field<Toolbar>(main, "toolbar1").Visible));
            Assert.Equal(magnet, Ui(() => Workspace.Magnet));
        }

        [Fact]
        public void TheBarsAndTooltipsOfTheDisplayMenuFollowTheirTicks()
        {
            foreach (int position in new[] { 1, 2, 4 })
            {
                ToolStripMenuItem item = Ui(() => MenuItem(1, position));
                bool before = Ui(() => item.Checked);
                Ui(() => item.PerformClick());
                Assert.Equal(!before, Ui(() => item.Checked));
                Assert.Equal(!before, Ui(() => position == 1 ? Workspace.TooltipVisible : position == 2 ? Workspace.DisplayBarVisible : Workspace.NewsTeLopVisible));
                Ui(() => item.PerformClick());
                Assert.Equal(before, Ui(() => position == 1 ? Workspace.TooltipVisible : position == 2 ? Workspace.DisplayBarVisible : Workspace.NewsTeLopVisible));
            }
            Assert.True(Ui(() => Field<Control>(main, "displayBar1").Visible && Field<Control>(main, "newsBar1").Visible));
        }

        [Fact]
        public void TheArrangeEntriesOfTheTabMenuPutTheBarAtTheirEdge()
        {
            // The tab menu's last item: entries 1 and 2 (top, bottom), 3 and 4 (left, right) each
            // with a top-text and a bottom-text choice.
            ToolStripMenuItem arrange = Ui(() => (ToolStripMenuItem)Field<ContextMenuStrip>(bar, "cmsTabBar").Items[4]);
            int mode = Ui(() => Workspace.TabbarMode);
            try
            {
                foreach (var pick in new[] { new[] { 0, -1, 1 }, new[] { 1, -1, 0 }, new[] { 2, 0, 2 }, new[] { 2, 1, 3 }, new[] { 3, 0, 4 }, new[] { 3, 1, 5 } })
                {
                    Ui(() =>
                    {
                        ToolStripItem entry = arrange.DropDownItems[pick[0]];
                        (pick[1] < 0 ? entry : ((ToolStripMenuItem)entry).DropDownItems[pick[1]]).PerformClick();
                    });
                    Assert.Equal(pick[2], Ui(() => Workspace.TabbarMode));
                    Assert.Equal(pick[2] < 2 ? (pick[2] == 1 ? DockStyle.Top : DockStyle.Bottom) : pick[2] < 4 ? DockStyle.Left : DockStyle.Right, Ui(() => bar.Dock));
                }
            }
            finally
            {
                Ui(() =>
                {
                    Workspace.TabbarMode = mode;
                    bar.InitTabbarModeBySetting();
                });
            }
        }
        #endregion

        #region window sub-menu
        [Fact]
        public void TileVerticallyOfAWindowSubMenuLaysTheWindowsSideBySide()
        {
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Tile")));
            Ui(() =>
            {
                main.MarginStatus();
                main.PositionSummary();
                // Away and back: Workspace.ActiveForm puts the workspace's windows in the main window.
                RightClickTab(0);
                RightClickTab(Workspace.Workspaces.Count - 1);
            });
            // Opening the margin window gave its entry of the information menu (position 6,
            // InformaionScreenIndex.MarginInquiry) the window sub-menu (CreateSubFormMenu).
            ToolStripMenuItem entry = Ui(() => MenuItem(2, 6));
            ToolStripMenuItem tile = Ui(() => entry.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == js.bta(121992)));
            Ui(() => tile.PerformClick());

            MDIForm[] forms = Ui(() => new MDIForm[] { Workspace.Current.HRSFX02500, Workspace.Current.HRSFX02400 });
            Rectangle[] bounds = Ui(() => forms.Select(f => f.Bounds).OrderBy(b => b.Left).ToArray());
            Assert.Equal(0, bounds[0].Left);
            Assert.Equal(bounds[0].Width, bounds[1].Left);
            Assert.All(bounds, b => Assert.Equal(0, b.Top));
            Assert.Equal(bounds[0].Height, bounds[1].Height);
        }

        [Fact]
        public void AttachAndDetachOfTheWindowCommandsChangeOnlyAWindowInTheOtherState()
        {
            Assert.True(Ui(() => (bool)Call(bar, "TabAdd", "Attach")));
            MDIForm margin = Ui(() => { main.MarginStatus(); return (MDIForm)Workspace.Current.HRSFX02500; });
            // a window command under the margin window's entry (ProcessSubmenuForm finds the window by the entry's name)
            ToolStripMenuItem entry = new ToolStripMenuItem { Name = "SYLENEX02500" };
            Func<string, bool> attachedAfter = command => Ui(() =>
            {
                ToolStripMenuItem item = new ToolStripMenuItem { Name = command };
                entry.DropDownItems.Add(item);
                Call(main, "mnuItem_Click", item, EventArgs.Empty);
                return margin.IsAttached;
            });
            Assert.True(Ui(() => margin.IsAttached));
            Assert.True(attachedAfter("SYLENEX00207"));   // attach
            Assert.False(attachedAfter("SYLENEX00208"));  // detach
            Assert.False(attachedAfter("SYLENEX00208"));
            Assert.True(attachedAfter("SYLENEX00207"));
        }

        /// <summary>
        /// The window command Close, clicked under an entry named as the window's own, with the
        /// mark that ProcessSubmenuForm routes on (the entry's own name is a hidden one).
        /// </summary>
        private void CloseUnderEntry(ToolStripMenuItem item, string mark)
        {
            Ui(() =>
            {
                item.Name = mark + item.Name;
                ToolStripMenuItem entry = new ToolStripMenuItem { Name = item.Name };
                ToolStripMenuItem close = new ToolStripMenuItem { Name = "SYLENEX00337" };
                entry.DropDownItems.Add(close);
                Call(main, "mnuItem_Click", close, EventArgs.Empty);
            });
        }

        [Fact]
        public void AWindowCommandUnderAQuickOrdersEntryReachesThatQuickOrder()
        {
            HRSFX067000 quick = Ui(() =>
            {
                main.QuickOrder(null, null);
                return Workspace.HRSFX06700Collection.Last();
            });
            try
            {
                // The SYLENEX060 mark routes the entry to the quick orders.
                CloseUnderEntry(quick.MenuItem, "SYLENEX060");
                Assert.True(Ui(() => quick.IsDisposed));
            }
            finally
            {
                Ui(() =>
                {
                    if (!quick.IsDisposed)
                    {
                        quick.Close();
                    }
                    // The closed window leaves the quick-order list as the next opening does it.
                    main.CheckOpenedQuickOrder();
                });
            }
        }

        [Fact]
        public void AWindowCommandUnderANewOrdersEntryReachesThatOrderWindow()
        {
            HRSFX060000 order = OrdersTests.OpenNewOrderWindow();
            try
            {
                // The SYLENEX069 mark routes the entry to the new order windows.
                CloseUnderEntry(order.MenuItemWindowManagement, "SYLENEX069");
                Assert.True(Ui(() => order.IsDisposed));
            }
            finally
            {
                Ui(() =>
                {
                    if (!order.IsDisposed)
                    {
                        order.Close();
                    }
                });
            }
        }
        #endregion

        #region settings import
        /// <summary>
        /// The main window's settings import, its file dialog (Mono's own form) answered with file;
        /// the dialog timer confirms the import and closes its message.
        /// </summary>
        private void Import(string file)
        {
            ChartTests.Answer(() => Call(main, "ImportSetting"), f => f.GetType().Namespace == "System.Windows.Forms", f =>
            {
                FileDialog dialog = Field<FileDialog>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Field<Button>(dialog, file == null ? "cancelButton" : "openSaveButton").PerformClick();
            });
        }

        /// <summary>Logging and the requests to the server go on (PIXAPI.Stop_AllCommonHttp).</summary>
        private static void AssertLoggingAndRequestsOn()
        {
            bool logging = !Program.PreventLog, requests = !Penguin.Core.HTTP.PIXAPI.Stop_AllCommonHttp;
            Program.PreventLog = false;
            Penguin.Core.HTTP.PIXAPI.Stop_AllCommonHttp = false;
            Assert.True(logging && requests, "logging " + logging + ", requests " + requests);
        }

        [Fact]
        public void ACancelledImportLeavesLoggingAndTheRequestsOn()
        {
            Import(null);
            AssertLoggingAndRequestsOn();
        }

        [Fact]
        public void AnImportOfACorruptArchiveLeavesTheSettingsFolderAsItWas()
        {
            string folder = CommonUtility.GetAppDataPath();
            string kept = Path.Combine(Path.GetTempPath(), "kept-" + Guid.NewGuid().ToString("N"));
            string archive = kept + ".zip";
            string file = Path.Combine(folder, "import-test.txt");
            File.WriteAllText(archive, "not a zip archive");
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "before the import");
            CommonUtility.CopyDirectory(folder, kept, true);
            try
            {
                Import(archive);
                AssertLoggingAndRequestsOn();
                Assert.Equal("before the import", File.ReadAllText(file));
            }
            finally
            {
                CommonUtility.CopyDirectory(kept, folder, true);
                File.Delete(file);
                CommonUtility.DeleteDirectory(kept);
                File.Delete(archive);
            }
        }
        #endregion

        #region toolbar customisation
        [Fact]
        public void ADroppedToolbarButtonTakesThePlaceItIsDroppedOnAndTheSettingKeepsTheOrder()
        {
            Toolbar toolbar = Field<Toolbar>(main, "toolbar1");
            ArrayList slots = Ui(() => Field<ArrayList>(toolbar, "btnTools"));
            ArrayList before = Ui(() => new ArrayList(ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting));
            PButton first = Ui(() => (PButton)slots[0]);
            PButton second = Ui(() => (PButton)slots[1]);
            try
            {
                // First dropped on the second.
                Ui(() =>
                {
                    DataObject data = new DataObject(first);
                    Point drop = toolbar.PointToScreen(new Point(second.Left + 2, second.Top + 2));
                    Call(toolbar, "toolbar_DragDrop", toolbar, new DragEventArgs(data, 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
                });
                Assert.Same(second, Ui(() => slots[0]));
                Assert.Same(first, Ui(() => slots[1]));
                Assert.Equal(new object[] { second.Tag, first.Tag }, Ui(() => ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.GetRange(0, 2).ToArray()));
                Assert.True(Ui(() => first.Left > second.Left));

                // Saved with the application setting, read at the next start.
                string saved = Ui(() =>
                {
                    ShortcutDisplaySetting.Instance().SaveSetting();
                    return PenguinApplicationSetting.Instance().AppSetting.ShortcutDisplaySetting;
                });
                Ui(() =>
                {
                    ShortcutDisplaySetting.Instance().Destroy();
                    ShortcutDisplaySetting.Instance().Load(saved);
                });
                Assert.Equal(second.Tag, Ui(() => ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting[0]));
            }
            finally
            {
                Ui(() =>
                {
                    ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting = before;
                    toolbar.RecoverButtonsFollowSetting();
                });
            }
            Assert.Same(first, Ui(() => slots[0]));
        }

        [Fact]
        public void AButtonLeftOutOfTheSettingIsHiddenAndTheSeparatorKeepsItsPlace()
        {
            Toolbar toolbar = Field<Toolbar>(main, "toolbar1");
            ArrayList before = Ui(() => new ArrayList(ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting));
            Assert.Equal(12, before.Count);
            Assert.Equal(Common.ShortcutSetting.ToolbarItem11.ToString(), before[4]);
            try
            {
                Ui(() =>
                {
                    ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting.Remove("TOOLBAR_2");
                    toolbar.RecoverButtonsFollowSetting();
                });
                List<PButton> buttons = Ui(() => Field<ArrayList>(toolbar, "btnTools").OfType<PButton>().ToList());
                Assert.False(Ui(() => buttons.Single(b => b.Name == "pb_2").Visible));
                Assert.True(Ui(() => buttons.Single(b => b.Name == "pb_3").Visible));
                Assert.Null(Ui(() => Field<ArrayList>(toolbar, "btnTools")[3]));
            }
            finally
            {
                Ui(() =>
                {
                    ShortcutDisplaySetting.Instance().LstShortcutDisplaySetting = before;
                    toolbar.RecoverButtonsFollowSetting();
                });
            }
            Assert.True(Ui(() => Field<ArrayList>(toolbar, "btnTools").OfType<PButton>().All(b => b.Visible)));
        }
        #endregion

        #region reconnect
        /// <summary>
        /// A reconnect first holds every bar as the "-.-----" placeholder (LoadDataByDisconnect);
        /// the bars the server then returns take its place.
        /// </summary>
        [Fact]
        public void AReconnectTakesTheServersBarsOverThePlaceholder()
        {
            List<Penguin.Data.chartDtos> logs = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs;
            List<Penguin.Data.chartDtos> held = Ui(() => logs.ToList());
            Penguin.Data.chartLogDtos placeholder = new Penguin.Data.chartLogDtos { askHighPrice = "-.-----", askLowPrice = "-.-----", bidHighPrice = "-.-----", bidLowPrice = "-.-----" };
            try
            {
                Ui(() =>
                {
                    logs.Clear();
                    foreach (Penguin.AppCode.Data.Collection.CURRENCYPAIR pair in Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master)
                    {
                        logs.Add(new Penguin.Data.chartDtos { symbolCode = pair.SymbolCode, chartLogDtos = new List<Penguin.Data.chartLogDtos> { placeholder } });
                    }
                });
                Assert.Equal(Penguin.Core.ServerCommunicationStatus.SERVER_NORMAL, Ui(() => HRSFX002000.UpdateChartLog()).sCode);
                Assert.Contains(Ui(() => logs.ToList()), l => l.chartLogDtos[0].askHighPrice != "-.-----");
            }
            finally
            {
                Ui(() =>
                {
                    logs.Clear();
                    logs.AddRange(held);
                });
            }
        }
        #endregion
    }
}
