/*
 * Runs a tab strip where each button stands for one entry of the static Workspace.Workspaces list,
 * and a button's index in tabButton matches the index of its workspace. Context menu items add,
 * rename, delete, move or copy tabs and re-dock the bar on any of four edges. Dragging a button
 * only rewrites a slot map in tabButtonPositionTemps; processMove applies that map to both lists
 * on release, and the same map serves the move and copy command. TabButton_Click switches the
 * active tab: it restyles the old and new buttons, updates Workspace.SelecedtIndex and has the
 * parent form refresh its menus. ApplyLanguage has to run before the context menu is used, because
 * only it creates the items that the mouse handlers reach by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Forms;
using Penguin.Properties;

namespace Penguin.Controls.HRSFX002000
{
    /// <summary>
    /// Layout follows tabbarMode: horizontal modes place buttons left to right from MARGINLEFT, and
    /// vertical modes place them top to bottom from MARGINSPACING. Widths or heights are summed
    /// with a MARGINSPACING gap between buttons, so a button's position depends on every button
    /// before it.
    /// </summary>
    public class TabBar : ControlBase
    {
        /// <summary>
        /// Pending clone for a copy. CopyWorkspace fills it, MoveOrCopy reuses it (only renaming
        /// it) or clones the source itself, and DisposeCopyWorkspace closes its windows and sets it
        /// back to null.
        /// </summary>
        private Workspace wpcpy = null;
        /// <summary>
        /// Number of top-level context menu items; the last one, at index MAXITEMS - 1, is built as
        /// the arrange submenu instead of a plain command.
        /// </summary>
        private const int MAXITEMS = 5;
        /// <summary>
        /// Upper bound on tabs: TabAdd refuses at this count, and the add item and the copy option
        /// are disabled once it is reached.
        /// </summary>
        private const int MAXTABS = 8;
        /// <summary>
        /// Prefix shared by the resource keys and the Name of each top-level menu item; Item_Click
        /// and item_MouseEnter recover which item fired from this prefix plus its digit.
        /// </summary>
        private const string NAMEKEY = "TabBar_ContextItem";
        /// <summary>
        /// Resource key that ApplyLanguage looks up for the localized default tab name; LoadSetting
        /// uses the key text itself as the name of the first workspace.
        /// </summary>
        private const string TABDEFAULT = "tabDefault";
        /// <summary>
        /// Left offset of the first button in horizontal modes, and the smallest X a dragged button
        /// can reach.
        /// </summary>
        private const int MARGINLEFT = 10;
        /// <summary>
        /// Gap between neighbouring buttons, and the top offset of the first button in vertical
        /// modes.
        /// </summary>
        private const int MARGINSPACING = 3;
        /// <summary>
        /// X offset of buttons in the vertical modes that keep horizontal text.
        /// </summary>
        private const int MARGINSPACING_HOR = 5;
        private const int MARGINSPACING_VER = 2;
        
        #region Vars

        /// <summary>
        /// Refreshed from Workspace.Workspaces.Count at the start of TabAdd, TabDelete and
        /// MoveOrCopy rather than kept in step.
        /// </summary>
        private int _tabCount;
        /// <summary>
        /// Index of the tab last activated through TabButton_Click; TabBar_MouseUp copies it into
        /// _tabSelected.
        /// </summary>
        private int _tabIndex;
        /// <summary>
        /// Button size used for the bar's width in vertical modes; in horizontal modes the
        /// constructor replaces both values with the size of the blue tab image, adding
        /// MARGINSPACING to the height.
        /// </summary>
        private int BUTTONWIDTH = 120;
        private int BUTTONHEIGHT = 30;
        /// <summary>
        /// Tab that the context menu commands act on. A right press on a button sets it, and the
        /// add, move and mouse-up paths also set it.
        /// </summary>
        private int _tabSelected;
        /// <summary>
        /// Buttons in display order. Index i always pairs with Workspace.Workspaces[i], so any
        /// insert, removal or reorder has to be applied to both lists together.
        /// </summary>
        private List<PButton> tabButton;
        /// <summary>
        /// Target slot of each button, indexed by its list position. It is reset to the identity
        /// map 0,1,2… on a left press and in MoveOrCopy, edited during a drag or move, and consumed
        /// by processMove.
        /// </summary>
        private List<int> tabButtonPositionTemps;
        /// <summary>
        /// 0 selects the blue images and 1 the white ones; any other value leaves button images as
        /// they are.
        /// </summary>
        private int theme;
        private CultureInfo cul;
        /// <summary>
        /// Control the current tooltip is shown for, so item_MouseLeave knows what to hide; null
        /// when no tip is up.
        /// </summary>
        private Control _currentToolTipControl;
        /// <summary>
        /// When true, TabButton_Click processes a click even on the tab that is already selected.
        /// Delete, move and the end of a drag set it, and TabButton_Click clears it.
        /// </summary>
        private bool updateFlg;
        /// <summary>
        /// Set by Tooltip; item_MouseEnter shows a menu tooltip only while it is true.
        /// </summary>
        public bool enableTooltip;
        /// <summary>
        /// Four-pixel strip docked to the top of the bar and painted by pnlBorder_Paint.
        /// </summary>
        private Panel pnlBorder;
        /// <summary>
        /// First positive mouse X seen during the current horizontal drag, or -1 when no drag
        /// offset has been taken yet.
        /// </summary>
        private int dragPositionX = -1;
        /// <summary>
        /// Set by a left press on a button and cleared on release after a drag; TabBar_MouseMove
        /// drags only while it is true.
        /// </summary>
        private bool isMouseDownOnTabBar;
        /// <summary>
        /// List index of the button pressed for dragging, or -1.
        /// </summary>
        private int selectedButtonIndex = -1;
        /// <summary>
        /// Holds a TabbarModeType value as int, which Sub4_Click copies to Workspace.TabbarMode.
        /// </summary>
        private int tabbarMode = (int)TabbarModeType.Horizontal_Bottom;
        /// <summary>
        /// Vertical counterpart of dragPositionX for the vertical modes.
        /// </summary>
        private int dragPositionY = -1;
        /// <summary>
        /// True only around the TabButton_Click call made after a drag, so reordering alone does
        /// not deactivate and reactivate any workspace.
        /// </summary>
        private bool isTheSameWorkspace;
        /// <summary>
        /// When true, TabButton_Click calls Active on the old and new workspaces and then clears
        /// it. Callers set it just before the click they raise.
        /// </summary>
        private bool isClicked;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip cmsTabBar;
        private ToolTip ttTabBar;

        #endregion

        #region enums
        /// <summary>
        /// Compared as int with Workspace.TabbarMode, so the numbers of the members matter as well
        /// as their names.
        /// </summary>
        private enum TabbarModeType
        {
            Horizontal_Bottom = 0,
            Horizontal_Top = 1,
            Vertical_Left_HorText = 2,
            Vertical_Left_VerText = 3,
            Vertical_Right_HorText = 4,
            Vertical_Right_VerText = 5,
        }
        #endregion
      
        #region Constructors
        /// <summary>
        /// Order matters: InitializeComponent creates cmsTabBar before its event is wired, and the
        /// lists exist before LoadSetting adds buttons to them. tabbarMode still has its
        /// Horizontal_Bottom default while the sizes are read.
        /// </summary>
        public TabBar()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // True at this point because tabbarMode starts as Horizontal_Bottom;
            // InitTabbarModeBySetting or Sub4_Click change the mode later.
            if (tabbarMode == (int)TabbarModeType.Horizontal_Bottom || tabbarMode == (int)TabbarModeType.Horizontal_Top)
            {
                BUTTONWIDTH = global::Penguin.Properties.Resources.tabButton_blue.Width;
                BUTTONHEIGHT = global::Penguin.Properties.Resources.tabButton_blue.Height + MARGINSPACING;
            }
           
            _tabCount = 0;
            tabButton = new List<PButton>();
            tabButtonPositionTemps = new List<int>();
            // Hides any open tooltip whenever the menu is about to open.
            cmsTabBar.Opening += new CancelEventHandler(cmsTabBar_Opening);

            // Transparent border strip docked on top, drawn by pnlBorder_Paint and double-buffered
            // like the bar to limit flicker.
            pnlBorder = new Panel();
            pnlBorder.Height = 4;
            pnlBorder.BackColor = Color.Transparent;
            pnlBorder.Dock = DockStyle.Top;
            pnlBorder.Paint += new PaintEventHandler(pnlBorder_Paint);
            ExtensionMethods.DoubleBuffered(pnlBorder, true);
            this.DoubleBuffered = true;
            this.Controls.Add(pnlBorder);

            // Builds one button per existing workspace, or creates and activates a default
            // workspace when the list is empty.
            LoadSetting();
               
            // Starts with no forced reselection pending.
            updateFlg = false;

            // The bar itself also handles move and release; each button gets the same handlers in
            // CreateButton.
            this.MouseMove += new MouseEventHandler(TabBar_MouseMove);
            this.MouseUp += new MouseEventHandler(TabBar_MouseUp);
        }
        #endregion
       
        #region Methods

        /// <summary>
        /// Creates the button for slot index and appends it to the controls and to both lists.
        /// index has to equal the current tabButton.Count for the button list to stay aligned with
        /// Workspace.Workspaces.
        /// </summary>
        private void InitControls(int index, string name)
        {
            PButton btn = CreateButton(index, name);
            this.Controls.Add(btn);
            tabButton.Add(btn);
            tabButtonPositionTemps.Add(index);
            this.Invalidate();
        }

        /// <summary>
        /// Builds an unselected button (the d_ image) whose direction and position follow
        /// tabbarMode. The position is the sum of the sizes of the buttons already in tabButton at
        /// lower indexes, so it has to be created before it is added. For example, slot 2 after two
        /// buttons 120 wide gives X = 10 + 2 × 123 = 256.
        /// </summary>
        private PButton CreateButton(int index, string name)
        {
            PButton btn = new PButton();
            btn.Name = "tabButton" + index.ToString();
            btn.Text = name;
            btn.TextTop = 0;
            btn.TextLeft = 0;
            btn.TextAlign = 1;
            btn.BackColor = Color.Transparent;
            btn.EnableHover(false);

            if (tabbarMode == (int)TabbarModeType.Horizontal_Bottom)
            {
                btn.ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
            }
            else if (tabbarMode == (int)TabbarModeType.Horizontal_Top)
            {
                btn.ChangeDirection((int)PButton.ButtonModeType.Horizontal_Top);
            }
            else if (tabbarMode == (int)TabbarModeType.Vertical_Left_VerText)
            {
                btn.ChangeDirection((int)PButton.ButtonModeType.Vertical_Left);
            }
            else if (tabbarMode == (int)TabbarModeType.Vertical_Right_VerText)
            {
                btn.ChangeDirection((int)PButton.ButtonModeType.Vertical_Right);
            }
            else if (tabbarMode == (int)TabbarModeType.Vertical_Left_HorText || tabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
            {
                btn.ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
            }

            if (tabbarMode == (int)TabbarModeType.Horizontal_Top || tabbarMode == (int)TabbarModeType.Horizontal_Bottom)
            {
                btn.Location = new System.Drawing.Point(GetLocationOfButton_Hor(index, false), 0);
            }
            else if (tabbarMode == (int)TabbarModeType.Vertical_Left_HorText || tabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
            {
                btn.Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(index, false));
            }
            else if (tabbarMode == (int)TabbarModeType.Vertical_Left_VerText || tabbarMode == (int)TabbarModeType.Vertical_Right_VerText)
            {
                btn.Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(index, false));
            }

            // Each button shares the bar's context menu and forwards press, move and release to
            // the bar's drag handlers, so a drag can start on any tab.
            btn.ContextMenuStrip = cmsTabBar;
            btn.Click += new EventHandler(TabButton_Click);
            btn.MouseDown += new MouseEventHandler(TabBar_MouseDown);
            btn.MouseMove += new MouseEventHandler(TabBar_MouseMove);
            btn.MouseUp += new MouseEventHandler(TabBar_MouseUp);

            if (theme == 0)
            {
                btn.ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
            }
            else if (theme == 1)
            {
                btn.ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
            }
            btn.TextColor = ThemeStore.GetInstance().TabTextColor;
            return btn;
        }

        /// <summary>
        /// Same steps as InitControls; MoveOrCopy uses it to append the button of a copied
        /// workspace.
        /// </summary>
        private void AddButton(int index, string name)
        {
            PButton btn = CreateButton(index, name);
            this.Controls.Add(btn);
            tabButton.Add(btn);
            tabButtonPositionTemps.Add(index);
            this.Invalidate();
        }

        /// <summary>
        /// The background and the theme field are set inside the loop, so with no buttons only the
        /// height and the final theme assignment take effect. The height always comes from the blue
        /// background image, whichever theme is chosen.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            for (int i = 0; i < tabButton.Count; i ++) 
            {
                if (tabButton[i] != null)
                {
                    if (theme == 0)
                    {

                        this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_blue;
                        this.theme = theme;
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
                    }
                    else if (theme == 1)
                    {
                        this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_white;

                        this.theme = theme;
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
                    }
                    tabButton[i].TextColor = ThemeStore.GetInstance().TabTextColor;
                }
            }
            this.Height = global::Penguin.Properties.Resources.tabBar_bg_blue.Height;
            this.theme = theme;
        }
        public override void ApplyLanguage(CultureInfo info)
        {
            // Strings come from the HRSFX002000 language resources in the requested culture.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            string strTabDef = res.GetString(TABDEFAULT, info);

            // Item order is relied on elsewhere by index: 0 add, 1 rename, 2 delete, 3 move or
            // copy, 4 the arrange submenu. A later call (a change of language) builds them anew in
            // place of the earlier ones.
            cmsTabBar.Items.Clear();
            for (int i = 0; i < MAXITEMS; ++i)
            {
                // The first MAXITEMS - 1 items are plain commands that get a tooltip; the last one
                // becomes the arrange menu with child entries.
                if (i < (MAXITEMS - 1))
                {
                    string str = res.GetString(NAMEKEY + i.ToString(), info);
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.AutoToolTip = false;
                    item.ToolTipText = res.GetString("TabBar_ContextItemToolTip" + i.ToString(), info);
                    item.Name = NAMEKEY + i.ToString();
                    item.Text = str;
                    item.Click += new EventHandler(Item_Click);
                    cmsTabBar.Items.Add(item);
                }
                else
                {
                    string strName = res.GetString(NAMEKEY + i.ToString(), info);
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.AutoToolTip = false;
                    item.Name = NAMEKEY + i.ToString();
                    item.Text = strName;
                    // Four arrange entries: 1 docks on top, 2 on the bottom, and 3 and 4 each get
                    // a top-text and a bottom-text child whose Name ends in the parent's number.
                    // Sub4_Click matches on those exact names, and all of them share that handler.
                    for (int idx = 1; idx <= 4; idx++)
                    {
                        ToolStripMenuItem subItem = new ToolStripMenuItem();
                        subItem.AutoToolTip = false;
                        subItem.Name = "TabBar_ContextItemArrange" + idx.ToString();
                        subItem.Text = res.GetString("TabBar_ContextItemArrange" + idx.ToString(), info);
                        subItem.Click += new EventHandler(Sub4_Click);
                        #region sub
                        if (idx == 3 || idx == 4)
                        {
                            ToolStripMenuItem subsubitem = new ToolStripMenuItem();
                            subsubitem.AutoToolTip = false;
                            subsubitem.Name = "TabBar_ContextItemArrangeTopText" + idx.ToString();
                            subsubitem.Text = res.GetString("TabBar_ContextItemArrangeTopText", info);
                            subsubitem.Click += new EventHandler(Sub4_Click);

                            ToolStripMenuItem subsubitem1 = new ToolStripMenuItem();
                            subsubitem1.AutoToolTip = false;
                            subsubitem1.Name = "TabBar_ContextItemArrangeBottomText" + idx.ToString();
                            subsubitem1.Text = res.GetString("TabBar_ContextItemArrangeBottomText", info);
                            subsubitem1.Click += new EventHandler(Sub4_Click);

                            subItem.DropDownItems.Add(subsubitem);
                            subItem.DropDownItems.Add(subsubitem1);
                        }
                        #endregion
                        item.DropDownItems.Add(subItem);
                    }

                    item.Click += new EventHandler(Item_Click);
                    cmsTabBar.Items.Add(item);
                }
            }
            // Tabs still named "blankWindow" receive the localized default name on both the button
            // and the workspace at the same index.
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabButton[i].Text == "blankWindow")
                {
                    {
                        tabButton[i].Text = strTabDef;
                        Workspace.Workspaces[i].Name = strTabDef;
                    }
                }
            }

            // Kept so dialogs and Tooltip later load their strings in the same culture.
            cul = info;
            base.ApplyLanguage(info);
        }

        /// <summary>
        /// Applies the mode stored in Workspace.TabbarMode: it sets tabbarMode, docks the bar on
        /// that edge, picks a background and moves every button to its slot. A value matching no
        /// mode leaves everything as it was except for a repaint. Unlike Sub4_Click, it does not
        /// write the mode back.
        /// </summary>
        public void InitTabbarModeBySetting()
        {
            if (Workspace.TabbarMode == (int)TabbarModeType.Horizontal_Top)
            {
                tabbarMode = (int)TabbarModeType.Horizontal_Top;
                this.Dock = DockStyle.Top;
                if (theme == 0)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_blue;
                }
                else if (theme == 1)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_white;
                }

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Top);
                    tabButton[i].Location = new System.Drawing.Point(GetLocationOfButton_Hor(i, false), 0);
                }

            }
            else if (Workspace.TabbarMode == (int)TabbarModeType.Horizontal_Bottom)
            {
                tabbarMode = (int)TabbarModeType.Horizontal_Bottom;
                this.Dock = DockStyle.Bottom;

                if (theme == 0)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_blue;
                }
                else if (theme == 1)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_white;
                }

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(GetLocationOfButton_Hor(i, false), 0);
                }
            }
            
            else if (Workspace.TabbarMode == (int)TabbarModeType.Vertical_Left_HorText)
            {
                tabbarMode = (int)TabbarModeType.Vertical_Left_HorText;
                this.Dock = DockStyle.Left;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                // In the vertical modes the bar is one button wide (or tall, for vertical text)
                // plus MARGINSPACING, and the theme image is replaced by the header colour from
                // ThemeStore.
                this.Width = BUTTONWIDTH + MARGINSPACING;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(i, false));
                }
            }
            else if (Workspace.TabbarMode == (int)TabbarModeType.Vertical_Left_VerText)
            {
                tabbarMode = (int)TabbarModeType.Vertical_Left_VerText;
                this.Dock = DockStyle.Left;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONHEIGHT + MARGINSPACING;
                

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Vertical_Left);
                    tabButton[i].Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(i, false));
                }
            }
            else if (Workspace.TabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
            {
                tabbarMode = (int)TabbarModeType.Vertical_Right_HorText;
                this.Dock = DockStyle.Right;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONWIDTH + MARGINSPACING;
                
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(i, false)); 
                }
            }
            else if(Workspace.TabbarMode == (int)TabbarModeType.Vertical_Right_VerText)
            {
                tabbarMode = (int)TabbarModeType.Vertical_Right_VerText;
                this.Dock = DockStyle.Right;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONHEIGHT + MARGINSPACING;
                

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Vertical_Right);
                    tabButton[i].Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(i, false));
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Switches the dock edge and button direction for the arrange entry whose Name is given,
        /// then stores the mode in Workspace.TabbarMode. The parent entries
        /// "TabBar_ContextItemArrange3" and "…4" match no branch, so clicking them only rewrites
        /// the current mode and repaints.
        /// </summary>
        private void Sub4_Click(object sender, EventArgs e)
        {
            if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrange1")
            {
                tabbarMode = (int)TabbarModeType.Horizontal_Top;
                this.Dock = DockStyle.Top;
                if (theme == 0)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_blue;
                }
                else if (theme == 1)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_white;
                }

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Top);
                    tabButton[i].Location = new System.Drawing.Point(GetLocationOfButton_Hor(i, false), 0);
                }
            }
            else if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrange2")
            {
                tabbarMode = (int)TabbarModeType.Horizontal_Bottom;
                this.Dock = DockStyle.Bottom;

                if (theme == 0)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_blue;
                }
                else if (theme == 1)
                {
                    this.BackgroundImage = global::Penguin.Properties.Resources.tabBar_bg_white;
                }

                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(GetLocationOfButton_Hor(i, false), 0);
                }
            }
			#region Sub
            else if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrangeBottomText3")
            {
                tabbarMode = (int)TabbarModeType.Vertical_Left_VerText;
                this.Dock = DockStyle.Left;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONHEIGHT + MARGINSPACING;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Vertical_Left);
                    tabButton[i].Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(i, false));
                }
            }
            else if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrangeTopText3")
            {
                tabbarMode = (int)TabbarModeType.Vertical_Left_HorText;
                this.Dock = DockStyle.Left;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                // Width for horizontal text is the button width plus MARGINLEFT. With 120-wide
                // buttons at X = MARGINSPACING_HOR, that gives a 130-wide bar with the button
                // spanning 5 to 125.
                this.Width = BUTTONWIDTH + MARGINLEFT;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(i, false));
                }
            }
            else if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrangeBottomText4")
            {
                tabbarMode = (int)TabbarModeType.Vertical_Right_VerText;
                this.Dock = DockStyle.Right;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONHEIGHT + MARGINSPACING;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Vertical_Right);
                    tabButton[i].Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(i, false));
                }
            }
            else if (((ToolStripMenuItem)sender).Name == "TabBar_ContextItemArrangeTopText4")
            {
                tabbarMode = (int)TabbarModeType.Vertical_Right_HorText;
                this.Dock = DockStyle.Right;
                this.BackgroundImage = null;
                this.BackColor = ThemeStore.GetInstance().HeaderBackColor;
                this.Width = BUTTONWIDTH + MARGINLEFT;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButton[i].ChangeDirection((int)PButton.ButtonModeType.Horizontal_Bottom);
                    tabButton[i].Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(i, false));
                }
            }
			#endregion
            //Cache settings
           
            Workspace.TabbarMode = tabbarMode;
            this.Invalidate();
        }

        /// <summary>
        /// Returns false without changes when MAXTABS tabs exist. Otherwise the button is created
        /// at slot _tabCount (the old count) and the workspace is appended, so both lists grow by
        /// one. The new tab is then activated through TabButton_Click.
        /// </summary>
        private Boolean TabAdd(String tabName)
        {
            _tabCount = Workspace.Workspaces.Count;
            if (_tabCount == MAXTABS)
            {
                return false;
            }
                
            InitControls(_tabCount, tabName);
            //Create Workspace
            Workspace.AddWorkspace(tabName);

            // The add item is disabled as soon as this add reaches MAXTABS.
            if ((_tabCount + 1) == MAXTABS)
            {
                cmsTabBar.Items[0].Enabled = false;
            }
            
            // With _tabCount still the old count, this is the index of the former last tab, which
            // the loop below skips.
            _tabSelected = _tabCount - 1;

            //Clear pre tab
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabButton[i] != null && i != _tabSelected)
                {
                    Workspace.Workspaces[i].Active(false);
                    if (theme == 1)
                    {
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
                    }
                    if (theme == 0)
                    {
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
                    }
                    tabButton[i].TextColor = ThemeStore.GetInstance().TabTextColor;                    
                    tabButton[i].SendToBack();
                }
            }
            isClicked = true;
            //Add new and creat New tab
            TabButton_Click(tabButton[_tabCount], new EventArgs());
            return true;
        }

        /// <summary>
        /// Renames the tab at _tabSelected on both its button and its workspace and always returns
        /// true; the dialog has already limited the name to 8 characters.
        /// </summary>
        private Boolean TabRename(String tabName)
        {
            tabButton[_tabSelected].Text = tabName;
            Workspace.Workspaces[_tabSelected].Name = tabName;
            return true;
        }

        /// <summary>
        /// Deactivates and restyles every tab first, then refuses with false when one tab or none
        /// is left. Otherwise it removes the workspace and button at _tabSelected, activates a
        /// neighbour and repacks the remaining buttons.
        /// </summary>
        private Boolean TabDelete()
        {
            _tabCount = Workspace.Workspaces.Count;
            //Clear Pre Tab
            for (int i = 0; i < Workspace.Workspaces.Count; i++)
            {
                Workspace.Workspaces[i].Active(false);
                if (theme == 1)
                {
                    

                    tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
                }
                if (theme == 0)
                {
                    tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
                }
                tabButton[i].TextColor = ThemeStore.GetInstance().TabTextColor;
            }

            //Exists only 1 tab
            if (_tabCount <= 1)
            {
                return false;
            }
            // Makes TabButton_Click act even though SelecedtIndex is set to the same index just
            // before the click.
            updateFlg = true;                        
            //Delete Workspace
            Workspace.RemoveWorkspace(_tabSelected);
            //Delete Button
            this.Controls.Remove(tabButton[_tabSelected]);
            tabButton[_tabSelected].Dispose();
            tabButton.RemoveAt(_tabSelected);
           
            // If the removed tab was the last one, its left neighbour is chosen; otherwise the tab
            // that moved into the freed slot. Example with 4 tabs: deleting index 3 selects 2,
            // deleting index 1 selects the former index 2, now at 1.
            if (_tabSelected ==  Workspace.Workspaces.Count)
            {
                _tabIndex = _tabSelected - 1;
            }
            else
            {
                _tabIndex = _tabSelected;
            }

            // Set before the click so TabButton_Click treats the new selection as the previous one
            // too, rather than the removed index, which may now be past the end of tabButton.
            Workspace.SelecedtIndex = _tabIndex;
            isClicked = true;
            TabButton_Click(tabButton[_tabIndex], new EventArgs());
            // Closes the gap left by the removed button.
            SortButton();
            
            return true;
        }

        private void LoadSetting()
        {
            List<Workspace> wsList = Workspace.Workspaces;
            // With no workspaces, one named by the TABDEFAULT key is created and clicked so it
            // becomes active.
            if (wsList.Count == 0 || wsList == null)
            {
                String strTabDefault = TABDEFAULT;
                wsList.Add(new Workspace(strTabDefault));
                InitControls(0, strTabDefault);
               _tabIndex = 0;
                isClicked = true;
                TabButton_Click(tabButton[0], new EventArgs());
            }
            else
            {
                // Otherwise a button is made for each non-null workspace without activating any of
                // them.
                for (int i = 0; i < wsList.Count; i++)
                {
                    if (wsList[i] != null)
                    {
                        InitControls(i, wsList[i].Name);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the tab at srcIndex to slot destIndex or, with isCopy, appends a clone named by
        /// the user and moves that clone instead. destIndex counts slots before the move, so a move
        /// to the right ends one slot earlier once the source has left, hence the decrement below.
        /// The slot map goes into tabButtonPositionTemps, processMove applies it, and the moved tab
        /// is then activated.
        /// </summary>
        private void MoveOrCopy(int srcIndex, int destIndex, Boolean isCopy, String cpname)
        {
            _tabCount = Workspace.Workspaces.Count;

            if (srcIndex > tabButtonPositionTemps.Count || destIndex > tabButtonPositionTemps.Count)
            {
                return;
            }

            // A negative index on either side is replaced by the other, which turns the request
            // into a move onto itself.
            if (destIndex < 0)
            {
                destIndex = srcIndex;
            }

            if (srcIndex < 0)
            {
                srcIndex = destIndex;
            }

            // Starts again from the identity map, one entry per current button.
            tabButtonPositionTemps = new List<int>();
            for (int i = 0; i < tabButton.Count; i++)
            {
                tabButtonPositionTemps.Add(i);
            }

            if (isCopy)
            {
                if (srcIndex >= Workspace.Workspaces.Count)
                {
                    return;
                }

                // The user confirms or edits the proposed name; cancelling returns an empty string
                // and abandons the copy, disposing any prepared clone.
                String strNewCopyWorkspaceName = GetNewCopyWorkspaceName(cpname);
                if (String.IsNullOrEmpty(strNewCopyWorkspaceName))
                {
                    if (wpcpy != null) DisposeCopyWorkspace();
                    return;
                }

                // A clone prepared earlier through CopyWorkspace is reused and only renamed.
                if (wpcpy == null)
                {
                    wpcpy = Workspace.Workspaces[srcIndex].CloneMe(strNewCopyWorkspaceName);
                }
                else
                {
                    wpcpy.Name = strNewCopyWorkspaceName;
                }

                // The clone is appended to Workspace.Workspaces before its button so both lists
                // keep equal length.
                Workspace.Workspaces.Add(wpcpy);
                // The clone's windows are registered again in the main form's menus; a failure for
                // one window is ignored so the rest are still added.
                if (wpcpy.HRSFX032000Collection != null && wpcpy.HRSFX032000Collection.Count > 0)
                {//re add mdi
                    for (int i = 0; i < wpcpy.HRSFX032000Collection.Count; i++)
                    {
                        try { ((Penguin.Forms.HRSFX002000)(object)TopLevelControl).ChartAddMenuItem(wpcpy.HRSFX032000Collection[i].MenuItem, (wpcpy.HRSFX032000Collection[i].MenuItemWindowManagement)); } catch { }
                    }
                }

                if (wpcpy.HistorySearching != null && wpcpy.HistorySearching.Count > 0)
                {//re add Historysearching
                    for (int i = 0; i < wpcpy.HistorySearching.Count; i++)
                    {
                        try { ((Penguin.Forms.HRSFX002000)(object)TopLevelControl).HistorySearchingAddMenuItem(wpcpy.HistorySearching[i].MenuItem, (wpcpy.HistorySearching[i].MenuItemWindowManagement)); } catch { }

                    }
                }

                // The copy now becomes the source. Its index is the old count, since the map still
                // has one entry per original tab, and AddButton appends the matching identity
                // entry.
                srcIndex = tabButtonPositionTemps.Count;
                AddButton(srcIndex, strNewCopyWorkspaceName);
            }

            // Moving right, for example with 4 tabs from 0 to 3: dest becomes 2 and the map
            // becomes [2,0,1,3], so tab 0 lands in slot 2 and tabs 1 and 2 shift left by one.
            if (srcIndex < destIndex)
            {
                destIndex = destIndex - 1;
                tabButtonPositionTemps[srcIndex] = destIndex;
                if(destIndex<0)
                {
                    return;
                }
                for (int i = srcIndex + 1; i <= destIndex; i++)
                {
                    tabButtonPositionTemps[i] = i - 1;
                }
            }
            else
            {
                // Moving left, for example from 3 to 1: the map becomes [0,2,3,1], so tab 3 lands
                // in slot 1 and tabs 1 and 2 shift right by one.
                tabButtonPositionTemps[srcIndex] = destIndex;
                for (int i = destIndex; i < srcIndex; i++)
                {
                    tabButtonPositionTemps[i] = i + 1;
                }
            }

            // The moved tab ends up at destIndex and is the one activated below.
            _tabSelected = destIndex;
            processMove();
            
            // Lets the click below act even if SelecedtIndex already equals destIndex.
            updateFlg = true;

            //Clear pre tab
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabButton[i] != null && i != _tabSelected)
                {
                    Workspace.Workspaces[i].Active(false);
                    if (theme == 1)
                    {
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
                    }
                    if (theme == 0)
                    {
                        tabButton[i].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
                    }
                    tabButton[i].TextColor = ThemeStore.GetInstance().TabTextColor;
                    tabButton[i].SendToBack();
                }
            }
            isClicked = true;
            TabButton_Click(tabButton[_tabSelected], new EventArgs());
        }

        /// <summary>
        /// Applies tabButtonPositionTemps, where entry i is the target slot of button i. It first
        /// inverts the map into index (slot to old position), collects workspaces and buttons in
        /// the new order, then refills both lists in place rather than replacing them. The map has
        /// to be a permutation of 0 to Count - 1. Example: map [2,0,1] gives index [1,2,0], so the
        /// new order is B, C, A.
        /// </summary>
        private void processMove()
        {
            List<Workspace> listTemp = new List<Workspace>();
            List<PButton> listTmpBtTemp = new List<PButton>();

            int[] index = new int[tabButtonPositionTemps.Count];
            for (int i = 0; i < tabButtonPositionTemps.Count; i++)
            {
                index[tabButtonPositionTemps[i]] = i;
            }

            for (int i = 0; i < tabButton.Count; i++)
            {
                int sourceIdx = index[i];

                Workspace ws = Workspace.Workspaces[sourceIdx];
                PButton bt = tabButton[sourceIdx];
                
                listTemp.Add(ws);
                listTmpBtTemp.Add(bt);
            }

            // Removes as many workspaces as there are buttons, which relies on both lists having
            // the same count.
            while(tabButton.Count > 0)
            {
                Workspace.Workspaces.RemoveAt(0);
                tabButton.RemoveAt(0);
            }

            for (int i = 0; i < listTmpBtTemp.Count; i++)
            {
                Workspace.Workspaces.Add(listTemp[i]);
                tabButton.Add(listTmpBtTemp[i]);

                //re-assign index in workspace
                ReAssignWorkspaceIndex(i);
            }

            // Buttons are placed by their new list index; the slot map itself is left as it is.
            SortButton();

        }

        /// <summary>
        /// Proposes a copy name made of a base and a bracketed number that no tab is using yet. A
        /// bracketed part in the name is cut off to get the base, and if its first number is above
        /// 2, counting starts one past it. Examples: "abc" gives "abc[2]", or "abc[3]" when
        /// "abc[2]" exists; "abc[5]" gives "abc[6]".
        /// </summary>
        private String GenerateNewCopyWorkspaceName(String name)
        {
            String strNewName = name;
            int num = 2;
            Match find = Regex.Match(name, @"\[.*\]", RegexOptions.IgnoreCase);           
            if (find.Success)
            {
                String strName = find.Groups[0].Value;
                find = Regex.Match(strName, @"[0-9]+", RegexOptions.IgnoreCase);               
                if (find.Success)
                {
                    int idx = int.Parse(find.Groups[0].Value);
                    if (idx > num)
                    {
                        num = idx + 1;
                    }
                }

               
                // The base is everything before the first occurrence of the bracketed text.
                strNewName = name.Substring(0, name.IndexOf(strName));
            }

            for (int i = 0; i < tabButton.Count; ++i)
            {
                if (tabButton[i].Text.Equals(strNewName + "[" + num.ToString() + "]"))
                {
                    ++num;
                    // Setting i to -1 restarts the scan after each increment, so the result
                    // matches no tab, whatever order the tabs are in.
                    i = -1;
                }
            }
            return strNewName + "[" + num.ToString() + "]";
        }

        /// <summary>
        /// Shows the name dialog prefilled with tabName, with input limited to 8 characters. It
        /// returns the entered text on OK and String.Empty otherwise, which MoveOrCopy treats as a
        /// cancel.
        /// </summary>
        private String GetNewCopyWorkspaceName(String tabName)
        {
            System.Resources.ResourceManager resCM = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMTXT));
            System.Resources.ResourceManager resLang = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            System.Resources.ResourceManager resMSG = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));

            Penguin.Dialogs.HRSFX031001 form = new Penguin.Dialogs.HRSFX031001(2);
            form.TopMost = true;
            form.ButtonChangeText = resCM.GetString("TEXT_DELETE", cul);
            form.ButtonCancelText = resCM.GetString("TEXT_CANCEL", cul);
            form.ShowTextAction = true;
            form.Text = resLang.GetString("scrInputName", cul);
            form.TextAction = resLang.GetString("maxCharacter", cul);
            form.TextName = tabName;
            form.TextMaxLength = 8;
            form.Size = new System.Drawing.Size(194, 120);
            form.StartPosition = FormStartPosition.Manual;
            // Centred on Workspace.Parent, then adjusted by MakeValidFormLocation before it is
            // shown modally over the topmost form.
            form.Location = CommonUtility.GetCenterLocation(Workspace.Parent, form.Bounds);
            
            Penguin.Forms.HRSFX002000.MakeValidFormLocation(form);

            form.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
            if (form.DialogResult == DialogResult.OK)
            {
                tabName = form.TextName;
            }
            else
            {
                tabName = String.Empty;
            }

            // Disposed only after its result and text have been read.
            form.Dispose();

            return tabName;
        }

        /// <summary>
        /// Linear search with Equals; returns -1 when the button is not in tabButton.
        /// </summary>
        private int GetIndexOfSelectedButton(PButton btn)
        {
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabButton[i].Equals(btn))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Moves every button to the slot of its list index for the current mode; the layout is
        /// suspended so the moves are applied as one batch.
        /// </summary>
        private void SortButton()
        {
            this.SuspendLayout();
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabbarMode == (int)TabbarModeType.Horizontal_Bottom || tabbarMode == (int)TabbarModeType.Horizontal_Top)
                {
                    tabButton[i].Location = new System.Drawing.Point(GetLocationOfButton_Hor(i, false), 0);
                }
                else if (tabbarMode == (int)TabbarModeType.Vertical_Left_HorText || tabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
                {
                    tabButton[i].Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(i, false));
                }
                else if (tabbarMode == (int)TabbarModeType.Vertical_Left_VerText || tabbarMode == (int)TabbarModeType.Vertical_Right_VerText)
                {
                    tabButton[i].Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(i, false));
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the X of slot idx: MARGINLEFT plus width and MARGINSPACING for every button
        /// before it. With isDragging, "before" means a lower target slot in tabButtonPositionTemps
        /// instead of a lower list index, so a neighbour can jump to its new slot mid-drag. Example
        /// with 120-wide buttons: idx 2 gives 10 + 2 × 123 = 256.
        /// </summary>
        private int GetLocationOfButton_Hor(int idx, bool isDragging)
        {
            int currentPoint = MARGINLEFT;
            if (isDragging)
            {
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (tabButtonPositionTemps[i] < idx)
                    {
                        currentPoint = currentPoint + tabButton[i].Width + MARGINSPACING;
                    }
                }
            }
            else
            {
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (i < idx)
                    {
                        currentPoint = currentPoint + tabButton[i].Width + MARGINSPACING;
                    }
                }
            }

            return currentPoint;
        }


        /// <summary>
        /// Same sum over heights, starting at MARGINSPACING. Example with 30-high buttons: idx 2
        /// gives 3 + 2 × 33 = 69.
        /// </summary>
        private int GetLocationOfButton_Ver(int idx, bool isDragging)
        {
            int currentPoint = MARGINSPACING;
            if (isDragging)
            {
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (tabButtonPositionTemps[i] < idx)
                    {
                        currentPoint = currentPoint + tabButton[i].Height + MARGINSPACING;
                    }
                }
            }
            else
            {
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (i < idx)
                    {
                        currentPoint = currentPoint + tabButton[i].Height + MARGINSPACING;
                    }
                }
            }

            return currentPoint;
        }

        /// <summary>
        /// Overload of the same search for a Button reference.
        /// </summary>
        private int GetIndexOfSelectedButton(System.Windows.Forms.Button btn)
        {
            for (int i = 0; i < tabButton.Count; i++)
            {
                if (tabButton[i].Equals(btn))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the list index of the button whose target slot is idx, or Count when none has
        /// it, which the drag code treats as "no neighbour after".
        /// </summary>
        private int GetNextButton(int idx)
        {
            int i = 0;
            for (; i < tabButtonPositionTemps.Count; i++)
            {
                if (tabButtonPositionTemps[i] == idx)
                {
                    return i;
                }
            }
            return i;
        }

        /// <summary>
        /// Searches backwards and returns -1 when no button has slot idx, for example idx -1 when
        /// the dragged tab already holds slot 0.
        /// </summary>
        private int GetPreviousButton(int idx)
        {
            int i = tabButtonPositionTemps.Count - 1;
            for (; i >= 0; i--)
            {
                if (tabButtonPositionTemps[i] == idx)
                {
                    return i;
                }
            }
            return i;
        }

        /// <summary>
        /// After a reorder, sets the Workspace back-reference of every window held by the workspace
        /// at index i to that workspace, and applies the global font size again to HRSFX02500 and
        /// HRSFX02600. Each group has its own try, so a failure in one still lets the rest run.
        /// </summary>
        private void ReAssignWorkspaceIndex(int i)
        {
            if (Workspace.Workspaces[i].HRSFX032000Collection != null)
            {
                try
                {
                    for (int j = 0; j < Workspace.Workspaces[i].HRSFX032000Collection.Count; ++j)
                    {
                        Workspace.Workspaces[i].HRSFX032000Collection[j].Workspace = Workspace.Workspaces[i];
                    }
                }
                catch (Exception ex) { }
            }

            if (Workspace.Workspaces[i].HistorySearching != null)//Historysearhing
            {
                try
                {
                    for (int j = 0; j < Workspace.Workspaces[i].HistorySearching.Count; ++j)
                    {
                        Workspace.Workspaces[i].HistorySearching[j].Workspace = Workspace.Workspaces[i];
                    }
                }
                catch (Exception ex) { }
            }

            if (Workspace.Workspaces[i].AutoDealing != null)//AutoDealing
            {
                try
                {
                    for (int j = 0; j < Workspace.Workspaces[i].AutoDealing.Count; ++j)
                    {
                        Workspace.Workspaces[i].AutoDealing[j].Workspace = Workspace.Workspaces[i];
                    }
                }
                catch (Exception ex) { }
            }
            

            if (Workspace.Workspaces[i].HRSFX02000 != null)
            {
                Workspace.Workspaces[i].HRSFX02000.Workspace = Workspace.Workspaces[i];
            }
            if (Workspace.Workspaces[i].HRSFX02100 != null)
            {
                Workspace.Workspaces[i].HRSFX02100.Workspace = Workspace.Workspaces[i];
            }
            if (Workspace.Workspaces[i].HRSFX02200 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02200.Workspace = Workspace.Workspaces[i];
                }
                catch (Exception ex) { }
            }

            if (Workspace.Workspaces[i].HRSFX02300 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02300.Workspace = Workspace.Workspaces[i];
                }
                catch (Exception ex) { }
            }

            if (Workspace.Workspaces[i].HRSFX02400 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02400.Workspace = Workspace.Workspaces[i];
                }
                catch (Exception ex) { }
            }

            if (Workspace.Workspaces[i].HRSFX02500 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02500.FontSize(Workspace.FontSize);
                }
                catch (Exception ex) { }
            }
            if (Workspace.Workspaces[i].HRSFX02600 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02600.FontSize(Workspace.FontSize);
                }
                catch (Exception ex) { }
            }
            if (Workspace.Workspaces[i].HRSFX02800 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02800.Workspace = Workspace.Workspaces[i];
                }
                catch (Exception ex) { }
            }
            if (Workspace.Workspaces[i].HRSFX02900 != null)
            {
                try
                {
                    Workspace.Workspaces[i].HRSFX02900.Workspace = Workspace.Workspaces[i];
                }
                catch (Exception ex) { }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// A click on the already selected tab does nothing unless updateFlg is set. Otherwise the
        /// previous button is restyled and, when isClicked is set and no drag is being finished,
        /// its workspace deactivated. SelecedtIndex then moves to the clicked tab, which is
        /// activated under the same condition, and the parent form rebuilds its menus.
        /// Workspace.Parent has to be the main HRSFX002000 form for the casts below.
        /// </summary>
        private void TabButton_Click(object sender, EventArgs e)
        {
            // The type is compared exactly, so events raised by the bar itself (the drag release
            // on empty space) are ignored.
            if (sender.GetType().Equals(typeof(PButton)))
            {
                PButton selectedBtn = (PButton)sender;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (tabButton[i] != null && tabButton[i].Equals(selectedBtn)) 
                    {
                        if (Workspace.SelecedtIndex == i && !updateFlg)
                        {
                            break;
                        }
                        // Cleared here so the next plain click on the same tab is ignored again.
                        updateFlg = false; 
                        int preSelectedIndex = Workspace.SelecedtIndex;
                        // A negative index means there is no previous tab to restyle.
                        if (preSelectedIndex > -1)
                        {
                            if (isClicked && !isTheSameWorkspace)
                            {
                                Workspace.Workspaces[preSelectedIndex].Active(false);
                            }

                            if (theme == 1)
                            {
                                tabButton[preSelectedIndex].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_white;
                            }
                            else if (theme == 0)
                            {
                                tabButton[preSelectedIndex].ImageLeft = global::Penguin.Properties.Resources.tabButton_d_blue;
                            }
                            tabButton[preSelectedIndex].TextColor = ThemeStore.GetInstance().TabTextColor;
                            tabButton[preSelectedIndex].SendToBack();
                            tabButton[preSelectedIndex].Invalidate();
                        }

                        Workspace.SelecedtIndex = i;
                        if (isClicked)
                        {
                            if (!isTheSameWorkspace)
                            {
                                Workspace.Workspaces[i].Active(true);
                            }
                            // Cleared so later calls that do not set it again only restyle and do
                            // not activate.
                            isClicked = false;
                        }

                        //Update tab menu
                        Penguin.Forms.HRSFX002000 frm = (Penguin.Forms.HRSFX002000)Workspace.Parent;
                        frm.ResetWindowMenuItem();

                        //いくつかタブ切り替え時のイベント
                        frm.ValidInformationMenu();                        
                        frm.ValidChartMenu();
                        frm.ValidFontSize();
                        frm.ValidToolTip();
                        frm.ValidHistoryMenu();
                        frm.ValidWindowManagementMenu();

                        _tabIndex = i; 
                         
                        if (theme == 1)
                        {
                            selectedBtn.ImageLeft = global::Penguin.Properties.Resources.tabButton_white;
                        }
                        else if (theme == 0)
                        {
                            selectedBtn.ImageLeft = global::Penguin.Properties.Resources.tabButton_blue;
                        }

                        selectedBtn.TextColor = ThemeStore.GetInstance().SelectedTabTextColor;
                        // Brought to the front so the selected tab is drawn over its neighbours
                        // where they overlap.
                        selectedBtn.BringToFront();
                        selectedBtn.Invalidate();
                        if (((Penguin.Forms.HRSFX002000)Workspace.Parent).MDIClient != null)
                        {
                            ((Penguin.Forms.HRSFX002000)Workspace.Parent).MDIClient.Refresh();
                        }
                        Workspace.Parent.UpdateWindow();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Hides the menu tooltip shown by item_MouseEnter and forgets its control.
        /// </summary>
        private void item_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                ttTabBar.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Shows the Tag text of a top-level menu item as a tooltip for 5 seconds, one tip at a
        /// time. The number after NAMEKEY in the item's Name moves Y down by that many item
        /// heights. For item 2 near the bottom of the primary screen's working area, the tip is
        /// shifted right by one item width.
        /// </summary>
        private void item_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item != null)
            {
                if (_currentToolTipControl == null)
                {
                    String str = (String)item.Tag;
                    int idx = int.Parse(item.Name.Replace(NAMEKEY, ""));
                    int X = Cursor.Current.HotSpot.X;
                    int Y = Cursor.Current.HotSpot.Y + (idx) * item.Height;

                    var location = this.PointToScreen(new Point(X, Y));
                    Screen myScreen = Screen.PrimaryScreen;
                    if (idx == 2)
                    {
                        if (location.Y > (myScreen.WorkingArea.Height - item.Height * 2.5)) X = X + item.Width;
                    }

                    if (enableTooltip)
                    {
                        ttTabBar.Show(str, cmsTabBar, X, Y + 25, 5000);
                    }
                    _currentToolTipControl = cmsTabBar;
                    ttTabBar.Active = true;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    ttTabBar.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }
        
        /// <summary>
        /// Prepares a clone of the tab at _tabSelected under name and keeps it in wpcpy for
        /// MoveOrCopy to reuse.
        /// </summary>
        public void CopyWorkspace(string name)
        {
            wpcpy = Workspace.Workspaces[_tabSelected].CloneMe(name);
        }

        /// <summary>
        /// Closes every window of the pending clone, empties its collections and drops it; nothing
        /// happens when there is no clone.
        /// </summary>
        public void DisposeCopyWorkspace()
        {
            if (wpcpy == null)
            {
                return;
            }

            if (wpcpy.HRSFX02000 != null)
            {
                wpcpy.HRSFX02000.Close();
            }
            if (wpcpy.HRSFX02100 != null)
            {
                wpcpy.HRSFX02100.Close();
            }
            if (wpcpy.HRSFX02200 != null)
            {
                wpcpy.HRSFX02200.Close();
            }
            if (wpcpy.HRSFX02300 != null)
            {
                wpcpy.HRSFX02300.Close();
            }
            if (wpcpy.HRSFX02400 != null)
            {
                wpcpy.HRSFX02400.Close();
            }
            if (wpcpy.HRSFX02500 != null)
            {
                wpcpy.HRSFX02500.Close();
            }
            if (wpcpy.HRSFX02600 != null)
            {
                wpcpy.HRSFX02600.Close();
            }
            if (wpcpy.HRSFX02800 != null)
            {
                wpcpy.HRSFX02800.Close();
            }
            if (wpcpy.HRSFX02900 != null)
            {
                wpcpy.HRSFX02900.Close();
            }
            // For each window in this collection, Close runs first, then the count is read again
            // before DoCloseThread is called on the same index.
            if (wpcpy.HRSFX032000Collection != null)
            {
                for (int i = 0; i < wpcpy.HRSFX032000Collection.Count; i++)
                {
                    wpcpy.HRSFX032000Collection[i].Close();
                    if (i < wpcpy.HRSFX032000Collection.Count) { wpcpy.HRSFX032000Collection[i].DoCloseThread(); }
                }
                wpcpy.HRSFX032000Collection.Clear();
            }

            if (wpcpy.HistorySearching != null)
            {
                for (int i = 0; i < wpcpy.HistorySearching.Count; i++)
                {
                    wpcpy.HistorySearching[i].Close();
                }
                wpcpy.HistorySearching.Clear();
            }

            if (wpcpy.AutoDealing != null)
            {
                for (int i = 0; i < wpcpy.AutoDealing.Count; i++)
                {
                    wpcpy.AutoDealing[i].Close();
                }
                wpcpy.AutoDealing.Clear();
            }

            wpcpy = null;
        }

        /// <summary>
        /// Dispatches on the item's Name (NAMEKEY plus 0 to 3). Each branch shows a modal dialog
        /// and acts only on OK: 0 adds a tab, 1 renames the tab at _tabSelected, 2 deletes it after
        /// confirmation, and 3 moves or copies it. The arrange item (4) matches no branch; its
        /// child entries go to Sub4_Click.
        /// </summary>
        protected void Item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedMenuItem = (ToolStripMenuItem)sender;
            if (selectedMenuItem.Name == NAMEKEY + 0.ToString())
            {
                System.Resources.ResourceManager resCM = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMTXT));
                System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));

                Penguin.Dialogs.HRSFX031001 form = new Penguin.Dialogs.HRSFX031001(2);
                form.ButtonChangeText = resCM.GetString("TEXT_ADD", cul);
                form.ButtonCancelText = resCM.GetString("TEXT_CANCEL", cul);
                form.ShowTextAction = true;
                form.Text = res.GetString("scrInputName", cul);
                form.TextAction = res.GetString("maxCharacter", cul);
                // Add starts from an empty name, while rename below starts from the current tab
                // text; both limit input to 8 characters.
                form.TextName = "";
                form.TextMaxLength = 8;
                form.Size = new System.Drawing.Size(194, 120);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = CommonUtility.GetCenterLocation(Workspace.Parent, form.Bounds);
                
                Penguin.Forms.HRSFX002000.MakeValidFormLocation(form);

                form.TopMost = true;
                form.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
                if (form.DialogResult == DialogResult.OK)
                {
                    TabAdd(form.TextName);
                }

                form.Dispose();
            }
            else if (selectedMenuItem.Name == NAMEKEY + 1.ToString())
            {
                System.Resources.ResourceManager resCM = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMTXT));
                System.Resources.ResourceManager resLang = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
                System.Resources.ResourceManager resMSG = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));

                Penguin.Dialogs.HRSFX031001 form = new Penguin.Dialogs.HRSFX031001(2);
                form.ButtonChangeText = resCM.GetString("TEXT_CHANGE", cul);
                form.ButtonCancelText = resCM.GetString("TEXT_CANCEL", cul);
                form.ShowTextAction = true;
                form.Text = resLang.GetString("scrInputName", cul);
                form.TextAction = resLang.GetString("maxCharacter", cul);
                form.TextName = tabButton[_tabSelected].Text;
                form.TextMaxLength = 8;
                form.Size = new System.Drawing.Size(194, 120);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = CommonUtility.GetCenterLocation(Workspace.Parent, form.Bounds);
                
                Penguin.Forms.HRSFX002000.MakeValidFormLocation(form);

                form.TopMost = true;
                form.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
                if (form.DialogResult == DialogResult.OK)
                {
                    TabRename(form.TextName);                    
                }

                form.Dispose();
            }
            else if (selectedMenuItem.Name == NAMEKEY + 2.ToString())
            {
                System.Resources.ResourceManager resCM = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMTXT));
                System.Resources.ResourceManager resLang = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
                System.Resources.ResourceManager resMSG = new System.Resources.ResourceManager(typeof(Penguin.Languages.CMMSG));

                Penguin.Dialogs.HRSFX031003 form = new Penguin.Dialogs.HRSFX031003();
                form.TextButtonOK = resCM.GetString("TEXT_DELETE", cul);
                form.TextButtonCancel = resCM.GetString("TEXT_CANCEL", cul);
                form.Text = resLang.GetString("msgConfirmDeleteTab", cul);
                form.TextContent = String.Format(resMSG.GetString("CM_I0237", cul), Environment.NewLine);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = CommonUtility.GetCenterLocation(Workspace.Parent, form.Bounds);
                
                Penguin.Forms.HRSFX002000.MakeValidFormLocation(form);

                // Any pending clone is dropped before a delete.
                wpcpy = null;

                form.TopMost = true;
                form.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
                if (form.DialogResult == DialogResult.OK)
                {
                    TabDelete();
                }

                form.Dispose();
            }
            else if (selectedMenuItem.Name == NAMEKEY + 3.ToString())
            {
                Penguin.Dialogs.HRSFX031004 form = new Penguin.Dialogs.HRSFX031004();
                // Copying is offered only below MAXTABS tabs.
                form.Copyable = Workspace.Workspaces.Count != MAXTABS;//copy conditon
                form.StartPosition = FormStartPosition.Manual;
                form.Location = CommonUtility.GetCenterLocation(Workspace.Parent, form.Bounds);

                // The proposed copy name is worked out before the dialog opens and goes both to
                // the dialog and to MoveOrCopy as the starting name.
                String strlast = GenerateNewCopyWorkspaceName(Workspace.Workspaces[_tabSelected].Name);

                if (String.IsNullOrEmpty(strlast))
                {
                    return;
                }

                wpcpy = null;
                // The dialog gets a reference to this bar, through which it can prepare a clone
                // with CopyWorkspace.
                form.TabBarRef = this;
                form.NewCopyWorkSpaceName = strlast;
                
                Penguin.Forms.HRSFX002000.MakeValidFormLocation(form);

                form.TopMost = true;
                form.ShowDialog(CommonUtility.GetTopMostForm(Workspace.Parent));
                if (form.DialogResult == DialogResult.OK)
                {
                    // WorkspaceSeletedIndex is the destination slot counted before the move;
                    // MoveOrCopy corrects it for moves to the right.
                    MoveOrCopy(_tabSelected, form.WorkspaceSeletedIndex, form.IsCopyWorkspace, strlast);
                }

                form.Dispose();
            }
        }

        /// <summary>
        /// A right press on empty space in the bar leaves only Add available, disabled at MAXTABS;
        /// rename, delete and move need a tab as their target. The items are reached by index, so
        /// the menu has to be built already.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (Workspace.Workspaces.Count == MAXTABS)
                {
                    cmsTabBar.Items[0].Enabled = false;
                }
                else
                {
                    cmsTabBar.Items[0].Enabled = true;
                }
                cmsTabBar.Items[1].Enabled = false;
                cmsTabBar.Items[2].Enabled = false;
                cmsTabBar.Items[3].Enabled = false;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Draws a line at y 0, a 2-pixel fill at y 1 and 2, and a line at y 3, filling the 4-pixel
        /// strip; the width is taken from the bar's client area.
        /// </summary>
        private void pnlBorder_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle recClient = this.ClientRectangle;

            g.DrawLine(new Pen(ThemeStore.GetInstance().TabBarBorderLineColor, 1), 0, 0, recClient.Width, 0);

            g.FillRectangle(new SolidBrush(ThemeStore.GetInstance().TabBarBorderFillColor), 0, 1, recClient.Width, 2);

            g.DrawLine(new Pen(ThemeStore.GetInstance().TabBarBorderLineColor, 1), 0, 3, recClient.Width, 3);
        }

        private void cmsTabBar_Opening(object sender, CancelEventArgs e)
        {
            ttTabBar.Active = false;
        }

        /// <summary>
        /// Ends a drag. If an offset was recorded, processMove applies the slot map and the dragged
        /// tab is selected again with isTheSameWorkspace set, so no workspace is switched. On any
        /// left release the buttons are then packed into their slots.
        /// </summary>
        private void TabBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (isMouseDownOnTabBar)
                {
                    if (dragPositionX != -1)
                    {
                        isMouseDownOnTabBar = false;
                        dragPositionX = -1;
                        updateFlg = true;
                        processMove();
                        isTheSameWorkspace = true;
                        TabButton_Click(sender, e);
                        isTheSameWorkspace = false;
                    }
                    else if (dragPositionY != -1)
                    {
                        isMouseDownOnTabBar = false;
                        dragPositionX = -1;
                        updateFlg = true;
                        processMove();
                        isTheSameWorkspace = true;
                        TabButton_Click(sender, e);
                        isTheSameWorkspace = false;
                    }
                }
                SortButton();
            }
            // After any release the menu target follows the active tab.
            _tabSelected = _tabIndex;
        }

        /// <summary>
        /// Drags the pressed button while the left button is held. The button moves by the offset
        /// from the drag start, kept between minLocation and maxLocation. When its leading edge
        /// passes the middle of the neighbour that holds the next slot in that direction, both swap
        /// slots in tabButtonPositionTemps and the neighbour jumps to its new slot. The lists
        /// themselves change only on release.
        /// </summary>
        private void TabBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (tabbarMode == (int)TabbarModeType.Horizontal_Bottom || tabbarMode == (int)TabbarModeType.Horizontal_Top)
            {
                if (e.Button != MouseButtons.Left)
                {
                    dragPositionX = -1;
                    return;
                }
                
                int minLocation = MARGINLEFT;
                int maxLocation = 0;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    maxLocation = maxLocation + tabButton[i].Width + MARGINSPACING;
                }
                // Right limit is every width plus gap, plus two more gaps. Three 120-wide buttons
                // give 3 × 123 + 6 = 375.
                maxLocation = maxLocation + 2 * MARGINSPACING;

                if (isMouseDownOnTabBar && selectedButtonIndex != -1 && selectedButtonIndex < tabButton.Count)
                {
                    PButton btn = tabButton[selectedButtonIndex];
                    btn.BringToFront();
                    // The first positive X becomes the reference point for this drag.
                    if (dragPositionX == -1)
                    {
                        if (e.X > 0)
                        {
                            dragPositionX = e.X;
                        }
                    }

                    int moveLocation = e.X - dragPositionX;
                    if ((btn.Location.X + btn.Width) < maxLocation && moveLocation > 0)
                    {
                        if (moveLocation + btn.Location.X + btn.Width > maxLocation)
                        {
                            moveLocation = maxLocation - (btn.Location.X + btn.Width);
                        }

                        btn.Location = new System.Drawing.Point(btn.Location.X + moveLocation, btn.Location.Y);
                        // Neighbour to the right is the button holding the next slot, not the next
                        // list entry.
                        int i = GetNextButton(tabButtonPositionTemps[selectedButtonIndex] + 1);
                        if (i < tabButton.Count)
                        {
                            PButton tmpBtn = tabButton[i];
                            Console.WriteLine(moveLocation.ToString() + ":" + (btn.Location.X + btn.Width).ToString() + ":" + (tmpBtn.Location.X + tmpBtn.Width / 2).ToString());
                            // Example: dragged button in slot 0 moved to X 80 with width 120,
                            // neighbour at X 133 with width 120; the edge at 200 passes the
                            // neighbour's middle at 193, so the two swap.
                            if ((btn.Location.X + btn.Width) > (tmpBtn.Location.X + tmpBtn.Width / 2))
                            {
                                int tmp = tabButtonPositionTemps[selectedButtonIndex];
                                tabButtonPositionTemps[selectedButtonIndex] = tabButtonPositionTemps[i];
                                tabButtonPositionTemps[i] = tmp;
                                tmpBtn.Location = new System.Drawing.Point(GetLocationOfButton_Hor(tabButtonPositionTemps[i], true), 0);
                            }
                        }
                    }
                    else if (btn.Location.X > minLocation && moveLocation < 0)
                    {
                        if (moveLocation + btn.Location.X < minLocation)
                        {
                            // Clamps the left edge to MARGINLEFT.
                            moveLocation = -btn.Location.X + MARGINLEFT;
                        }

                        btn.Location = new System.Drawing.Point(btn.Location.X + moveLocation, btn.Location.Y);
                        int i = GetPreviousButton(tabButtonPositionTemps[selectedButtonIndex] - 1);
                        if (i >= 0)
                        {
                            PButton tmpBtn = tabButton[i];
                            if (btn.Location.X < (tmpBtn.Location.X + tmpBtn.Width / 2))
                            {
                                int tmp = tabButtonPositionTemps[selectedButtonIndex];
                                tabButtonPositionTemps[selectedButtonIndex] = tabButtonPositionTemps[i];
                                tabButtonPositionTemps[i] = tmp;
                                tmpBtn.Location = new System.Drawing.Point(GetLocationOfButton_Hor(tabButtonPositionTemps[i], true), 0);
                            }
                        }
                    }
                    Invalidate();
                }
            }
            else
            {
                if (e.Button != MouseButtons.Left)
                {
                    dragPositionY = -1;
                    return;
                }

                // Vertical form of the same drag: Y offsets, heights, and a top limit of
                // MARGINSPACING.
                int minLocation = MARGINSPACING;
                int maxLocation = 0;
                for (int i = 0; i < tabButton.Count; i++)
                {

                    maxLocation = maxLocation + tabButton[i].Height + MARGINSPACING;
                }
                maxLocation = maxLocation + 2 * MARGINSPACING;

                if (isMouseDownOnTabBar && selectedButtonIndex != -1 && selectedButtonIndex < tabButton.Count)
                {
                    PButton btn = tabButton[selectedButtonIndex];
                    btn.BringToFront();
                    if (dragPositionY == -1)
                    {
                        if (e.Y > 0)
                        {
                            dragPositionY = e.Y;
                        }
                    }

                    int moveLocation = e.Y - dragPositionY;
                    if ((btn.Location.Y + btn.Height) < maxLocation && moveLocation > 0)
                    {
                        if (moveLocation + btn.Location.Y + btn.Height > maxLocation)
                        {
                            moveLocation = maxLocation - (btn.Location.Y + btn.Height);
                        }

                        btn.Location = new System.Drawing.Point(btn.Location.X, btn.Location.Y + moveLocation);
                        int i = GetNextButton(tabButtonPositionTemps[selectedButtonIndex] + 1);
                        if (i < tabButton.Count)
                        {
                            PButton tmpBtn = tabButton[i];
                            if ((btn.Location.Y + btn.Height) > (tmpBtn.Location.Y + tmpBtn.Height / 2))
                            {
                                int tmp = tabButtonPositionTemps[selectedButtonIndex];
                                tabButtonPositionTemps[selectedButtonIndex] = tabButtonPositionTemps[i];
                                tabButtonPositionTemps[i] = tmp;
                                // Neighbours keep the X offset that matches the text direction of
                                // the current vertical mode.
                                if (tabbarMode == (int)TabbarModeType.Vertical_Left_HorText || tabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
                                {
                                    tmpBtn.Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(tabButtonPositionTemps[i], true));
                                }
                                else
                                {
                                    tmpBtn.Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(tabButtonPositionTemps[i], true));
                                }
                                
                            }
                        }
                    }
                    else if (btn.Location.Y > minLocation && moveLocation < 0)
                    {
                        if (moveLocation + btn.Location.Y < minLocation)
                        {
                            moveLocation = -btn.Location.Y + MARGINSPACING;
                        }

                        btn.Location = new System.Drawing.Point(btn.Location.X, btn.Location.Y + moveLocation);
                        int i = GetPreviousButton(tabButtonPositionTemps[selectedButtonIndex] - 1);
                        if (i >= 0)
                        {
                            PButton tmpBtn = tabButton[i];
                            if (btn.Location.Y < (tmpBtn.Location.Y + tmpBtn.Height / 2))
                            {
                                int tmp = tabButtonPositionTemps[selectedButtonIndex];
                                tabButtonPositionTemps[selectedButtonIndex] = tabButtonPositionTemps[i];
                                tabButtonPositionTemps[i] = tmp;
                                if (tabbarMode == (int)TabbarModeType.Vertical_Left_HorText || tabbarMode == (int)TabbarModeType.Vertical_Right_HorText)
                                {
                                    tmpBtn.Location = new System.Drawing.Point(MARGINSPACING_HOR, GetLocationOfButton_Ver(tabButtonPositionTemps[i], true));
                                }
                                else
                                {
                                    tmpBtn.Location = new System.Drawing.Point(0, GetLocationOfButton_Ver(tabButtonPositionTemps[i], true));
                                }
                            }
                        }
                    }

                    Invalidate();   
                }
            }
        }
       
        /// <summary>
        /// Any press on a button first selects its tab, with isClicked set so the workspaces
        /// switch. A left press then arms a drag with an identity slot map. A right press sets
        /// which menu items are enabled and makes the pressed tab the menu's target.
        /// </summary>
        private void TabBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (typeof(PButton).Equals(sender.GetType()))
            {
                isClicked = true;                
                TabButton_Click(sender, e);
            }

            if (e.Button == MouseButtons.Left && typeof(PButton).Equals(sender.GetType()))
            {
                isMouseDownOnTabBar = true;
                dragPositionX = -1;
                selectedButtonIndex = GetIndexOfSelectedButton(sender as PButton);

                tabButtonPositionTemps = new List<int>();
                for (int i = 0; i < tabButton.Count; i++)
                {
                    tabButtonPositionTemps.Add(i);
                }
            }
            else if (e.Button.Equals(MouseButtons.Right))
            {
                cmsTabBar.Items[3].Enabled = true;                
                if (Workspace.Workspaces.Count == MAXTABS)
                {
                    cmsTabBar.Items[0].Enabled = false;//Add
                }
                else
                {
                    cmsTabBar.Items[0].Enabled = true;
                }
                // With a single tab, rename stays available but delete is disabled.
                if (Workspace.Workspaces.Count <= 1)
                {
                    cmsTabBar.Items[1].Enabled = true;//Rename
                    cmsTabBar.Items[2].Enabled = false;//delete
                }
                else
                {
                    cmsTabBar.Items[1].Enabled = cmsTabBar.Items[2].Enabled = true;
                }

                // The target tab is found by comparing button Names.
                PButton selectedBtn = (PButton)sender;
                for (int i = 0; i < tabButton.Count; i++)
                {
                    if (tabButton[i].Name == selectedBtn.Name)
                    {
                        _tabSelected = i;
                        break;
                    }
                }

                // Keeps the target within the current workspace count.
                if (_tabSelected >= Workspace.Workspaces.Count)
                {
                    _tabSelected = (Workspace.Workspaces.Count - 1);
                }
            }
        }
        /// <summary>
        /// Brings _tabSelected and _tabIndex in line with Workspace.SelecedtIndex and styles that
        /// button as selected, without restyling the others or calling base.Refresh. Any exception,
        /// such as an index outside tabButton, is swallowed.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                _tabSelected = _tabIndex = Workspace.SelecedtIndex;
                PButton btnselected = tabButton[Workspace.SelecedtIndex];
                if (theme == 1)
                {
                    tabButton[Workspace.SelecedtIndex].ImageLeft = global::Penguin.Properties.Resources.tabButton_white;
                }
                if (theme == 0)
                {
                    tabButton[Workspace.SelecedtIndex].ImageLeft = global::Penguin.Properties.Resources.tabButton_blue;
                }
                tabButton[Workspace.SelecedtIndex].TextColor = ThemeStore.GetInstance().SelectedTabTextColor;
                tabButton[Workspace.SelecedtIndex].BringToFront();
            }
            catch (System.Exception ex) { }
        }
        /// <summary>
        /// Turning tips on reloads each top-level item's text from the resources in the stored
        /// culture; turning them off blanks them. The off branch casts every item to
        /// ToolStripMenuItem, which matches the items ApplyLanguage creates.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            enableTooltip = enable;
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX002000));
            if (enable)
            {
                for (int i = 0; i < cmsTabBar.Items.Count; ++i)
                {
                    cmsTabBar.Items[i].ToolTipText = res.GetString("TabBar_ContextItemToolTip" + i.ToString(), cul);
                }
            }
            else
            {
                foreach (ToolStripMenuItem item in cmsTabBar.Items)
                {
                    item.ToolTipText = string.Empty;
                }
            }

            base.Tooltip(enable);
        }


        /// <summary>
        /// Overridden with an empty body, so the base handler does not run and the MouseLeave event
        /// is not raised for the bar.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Disposes the container that holds the context menu and tooltip, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the context menu and tooltip inside the components container and attaches the
        /// menu to the bar itself, so a right-click on empty space also opens it; the menu's items
        /// are added later by ApplyLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsTabBar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttTabBar = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cmsTabBar
            // 
            this.cmsTabBar.Size = new System.Drawing.Size(61, 4);
            // 
            // TabBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ContextMenuStrip = this.cmsTabBar;
            this.Size = new System.Drawing.Size(931, 25);
            this.ResumeLayout(false);
        }
    }
}
