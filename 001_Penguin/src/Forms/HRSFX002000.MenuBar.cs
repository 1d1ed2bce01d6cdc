/*
 * Builds the main window's menu bar and keeps its drop-downs current. setupControlsEN applies
 * theme and language to the bars, picks the key array for the first menu and passes each key array
 * to CreateMenu, which turns comma-separated resource keys into menu entries. Mouse handlers on
 * fixed top-level positions refresh a drop-down just before it opens. Click handlers raise the
 * window whose stored menu item is the one clicked. Bar_VisibleChanged keeps panel1 as tall as the
 * visible bars, and the close routines shut each workspace's windows before stopping the shared
 * workers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Resources;
using System.Collections;
using System.Runtime;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using System.Security.Permissions;
using Penguin.Languages;
using Penguin.AppCode.Chart;

namespace Penguin.Forms
{
	public partial class HRSFX002000 : MasterForm
	{
		/// <summary>
		/// The resource managers must be assigned before the CreateMenu loop, because CreateMenu
		/// reads its text through rm. The fixed Items indexes used further down depend on the
		/// insertion order into initMenu.
		/// </summary>
		protected override void setupControlsEN()
		{
			this.Text = js.bta(69115);
			titleBar1.ApplyTheme(_theme);
			titleBar1.ApplyLanguage(_culInfo);
			displayBar1.ApplyTheme(_theme);
			displayBar1.ApplyLanguage(_culInfo);
			// The display bar, toolbar and news bar all report visibility changes to
			// Bar_VisibleChanged, so panel1 resizes whenever one is shown or hidden. The tab bar
			// is not subscribed, so its visibility never affects panel1.
			displayBar1.VisibleChanged += new EventHandler(Bar_VisibleChanged);
			toolbar1.ApplyLanguage(_culInfo);
			toolbar1.ApplyTheme(_theme);
			toolbar1.VisibleChanged += new EventHandler(Bar_VisibleChanged);
			tabBar1.ApplyTheme(_theme);
			tabBar1.ApplyLanguage(_culInfo);
			newsBar1.VisibleChanged += new EventHandler(Bar_VisibleChanged);

			mnuBar.Font = ThemeStore.GetInstance().BaseFont;
            // Only the two named themes set a menu bar background; any other theme keeps the color
            // the bar already has.
            if (_theme == ThemeManager.Theme1)
			{
				mnuBar.BackColor = Color.FromArgb(242,247,252);
			}
			else if (_theme == ThemeManager.Theme2)
			{
				mnuBar.BackColor = Color.FromArgb(247,247,247);
            }
			rm = new ResourceManager(typeof(Penguin.Languages.HRSFX002000));
			rmMsg = new ResourceManager(typeof(CMMSG));
			rmTxt = new ResourceManager(typeof(CMTXT));

            // The three arrays differ only in which entries they include, chosen by the
            // withdrawal-password setting and by ProgramVariant.Current.
            if (Login.LoginInstance().PasswordInfoDto.requireWithdrawalPasswordSetting == "1")
            {
                if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
                { 
                    lst1Menu = new string[]{
                                               js.bta(66123), js.bta(66088), js.bta(67393), js.bta(67382), js.bta(67512),  js.bta(67190),  js.bta(67183),  js.bta(67163),  js.bta(67143),  js.bta(80445),  js.bta(80405),  js.bta(80384), js.bta(80252), js.bta(80231),  js.bta(80200), js.bta(80142),  js.bta(80346),  js.bta(80283),  js.bta(79938),  js.bta(79950),  js.bta(79930),  js.bta(79879),  js.bta(80109), js.bta(80089), js.bta(80069)
                                           };
                }
                else
                {
                    // The Third-variant array is the one above without the js.bta(80346) entry.
                    lst1Menu = new string[]{
                                               js.bta(66123), js.bta(66088), js.bta(67393), js.bta(67382), js.bta(67512),  js.bta(67190),  js.bta(67183),  js.bta(67163),  js.bta(67143),  js.bta(80445),  js.bta(80405),  js.bta(80384), js.bta(80252), js.bta(80231),  js.bta(80200), js.bta(80142),  js.bta(80283),  js.bta(79938),  js.bta(79950),  js.bta(79930),  js.bta(79879),  js.bta(80109), js.bta(80089), js.bta(80069)
                                           };
                }
            }
            else
            {
                // When the setting is not "1" and the variant is Third, nothing is assigned here,
                // so lst1Menu keeps the value it already held. The array below also omits three
                // entries of the first array and places js.bta(80283) before js.bta(80346).
                if (ProgramVariant.Current != ProgramVariant.Numbers.Third)
                { 
                    lst1Menu = new string[]{
                                               js.bta(66123), js.bta(66088), js.bta(67393), js.bta(67382), js.bta(67512),  js.bta(67190),  js.bta(67183),  js.bta(67163),  js.bta(67143),  js.bta(80445),  js.bta(80405),  js.bta(80384), js.bta(80252), js.bta(80283),  js.bta(80346),  js.bta(79938),  js.bta(79950),  js.bta(79930),  js.bta(79879),  js.bta(80109), js.bta(80089), js.bta(80069)
                                           };
                }
            }

            // Each element is a string[] whose first key names a top-level menu. Insertion order
            // fixes positions in mnuBar.Items: 1 is lst2Menu, 2 is lst3Menu, 3 is lst4Menu, 7 is
            // lst8Menu and 10 is lst13Menu.
            System.Collections.ArrayList initMenu = new ArrayList();
			
			initMenu.Add(lst1Menu);
			initMenu.Add(lst2Menu);
			initMenu.Add(lst3Menu);
			initMenu.Add(lst4Menu);
			initMenu.Add(lst12Menu);
			initMenu.Add(lst5Menu);
			initMenu.Add(lst6Menu);
			initMenu.Add(lst8Menu);
			initMenu.Add(lst9Menu);
			initMenu.Add(lst10Menu);
			initMenu.Add(lst13Menu);

            ToolStripMenuItem itemParent;
			for (int i=0;i<initMenu.Count;i++)
			{
				ToolStripMenuItem mnu = CreateMenu(rm,(string[])initMenu[i]);
				mnuBar.Items.Add(mnu);
			}

            // Item 2 refreshes through ValidInformationMenu when hovered, and again on mouse down
            // if its name matches the key checked in itemInfo_MouseDown.
            if (mnuBar.Items.Count > 2)
            {
                mnuBar.Items[2].MouseEnter += new EventHandler(HRSFX002000_MouseEnter);
                mnuBar.Items[2].MouseDown += new MouseEventHandler(itemInfo_MouseDown);
            }


            if (mnuBar.Items.Count > 3)
            {
                mnuBar.Items[3].MouseEnter += new EventHandler(QuickOrder_MouseEnter);
                mnuBar.Items[3].MouseDown += new MouseEventHandler(QuickOrder_MouseDown);
            }


			// The history menu trims its auto-dealing entries on mouse down, before its drop-down
			// is shown.
			mnuBar.Items[7].MouseDown += new MouseEventHandler(itemHistory_MouseDown);
			
			if (mnuBar.Items.Count > 0)
			{
				// Hovering item 10 revalidates four menus at once, so every list it depends on is
				// fresh when it opens.
				mnuBar.Items[10].MouseEnter += new EventHandler(WindowManagement_MouseEnter);
                mnuBar.Items[10].MouseDown += new MouseEventHandler(itemInfo_MouseDown);
			}
			
			
			// Item 1 comes from lst2Menu. Its drop-down positions are fixed: 0 is the font-size
			// submenu, 1 to 4 are visibility toggles, and 9 and 10 are magnet and anchor.
			// Separators also take up positions.
			itemParent	= (ToolStripMenuItem)mnuBar.Items[1];
			ToolStripMenuItem fontSizeItem = ((ToolStripMenuItem)itemParent.DropDownItems[0]);
			int fontSize = Penguin.AppCode.Data.Workspace.FontSize;
			// Ticks the font-size entry whose position equals Workspace.FontSize. For example, a
			// FontSize of 2 ticks the third entry. A value outside the range ticks nothing and
			// never throws.
			for(int i = 0; i < fontSizeItem.DropDownItems.Count; i++)
			{
				if( i == fontSize )
				{
					((ToolStripMenuItem)fontSizeItem.DropDownItems[i]).Checked = true;
					break;
				}	
			}
			
			
			((ToolStripMenuItem)itemParent.DropDownItems[1]).Checked = Penguin.AppCode.Data.Workspace.TooltipVisible;
			((ToolStripMenuItem)itemParent.DropDownItems[2]).Checked = Penguin.AppCode.Data.Workspace.DisplayBarVisible;
			((ToolStripMenuItem)itemParent.DropDownItems[3]).Checked = Penguin.AppCode.Data.Workspace.ToolBarVisible;
			((ToolStripMenuItem)itemParent.DropDownItems[4]).Checked = Penguin.AppCode.Data.Workspace.NewsTeLopVisible;
			
			((ToolStripMenuItem)itemParent.DropDownItems[9]).Checked = Penguin.AppCode.Data.Workspace.Magnet;
			((ToolStripMenuItem)itemParent.DropDownItems[10]).Checked = Penguin.AppCode.Data.Workspace.Anchor;

			// These entries toggle their own tick on a click: mnuItem_Click reads the tick of the
			// tooltip, display bar, toolbar and news ticker entries after the click, and the magnet
			// and anchor ticks follow the flags it flips. CreateMenu gives CheckOnClick only to the
			// keys of the hidden table, which the entries of this menu (FXDealer keys) do not carry.
			foreach (int position in new int[] { 1, 2, 3, 4, 9, 10 })
			{
				((ToolStripMenuItem)itemParent.DropDownItems[position]).CheckOnClick = true;
			}


        }

		/// <summary>
		/// lstMenu[0] is the resource key that gives the parent its Name and Text. Each later
		/// element is either a single key, which becomes a leaf, or a comma-separated string, which
		/// recurses. Because the split pieces contain no commas, a string such as "A,B,C" yields
		/// exactly one submenu A holding the leaves B and C.
		/// </summary>
		private ToolStripMenuItem CreateMenu(ResourceManager rm,string[] lstMenu)
		{
			ToolStripMenuItem itemParent = new ToolStripMenuItem();
			itemParent.Name = lstMenu[0];
		   
			// Only the top-level menu with this key gets a tooltip. Its text is read from the menu
			// key plus a suffix key.
			if (itemParent.Name == js.bta(81381))
			{
				itemParent.ToolTipText = rm.GetString(lstMenu[0] + js.bta(81360),_culInfo);
			}
			
			itemParent.Text	= rm.GetString(lstMenu[0],_culInfo);
			

			for (int i=1;i<lstMenu.Length;i++)
			{
				string[] subMenu	= lstMenu[i].Split(new char[] {','});

				if (subMenu.Length == 1)
				{
					ToolStripMenuItem item = new ToolStripMenuItem();
					// When ProgramVariant.Current is 3, this entry is left out of the menu entirely.
					if (subMenu[0] == js.bta(81369) && ProgramVariant.Current == ProgramVariant.Numbers.Third)
					{
						//do nothing
					}
					else
					{
						// A leaf whose resource text equals the marker string becomes a separator
						// instead of a clickable item. It still occupies a drop-down position,
						// which is counted in the fixed indexes used by setupControlsEN.
						string menuName = rm.GetString(subMenu[0],_culInfo);
					
						if(menuName == js.bta(81348))
						{
							ToolStripSeparator tss = new ToolStripSeparator();
							itemParent.DropDownItems.Add(tss);
						}
						else
						{
							item.Name = subMenu[0];
							item.Text = menuName;
							item.ToolTipText = rm.GetString(subMenu[0] + js.bta(81360),_culInfo);
							// Every leaf sends its clicks to mnuItem_Click, which has to tell
							// entries apart by item.Name.
							item.Click +=new EventHandler(mnuItem_Click);
							itemParent.DropDownItems.Add(item);

							// Names not matched here keep the ToolStripMenuItem default, which is
							// CheckOnClick false.
							if (item.Name == js.bta(81350) || item.Name == js.bta(81329) || item.Name ==js.bta(81340) || item.Name == js.bta(81319) || 
								item.Name == js.bta(81298) || item.Name ==js.bta(81311) || item.Name == js.bta(81292) || item.Name == js.bta(81017) || item.Name == js.bta(80998)
								)
							{
								item.CheckOnClick		= true;
							} 
							else if( item.Name == js.bta(80979))
							{
								item.CheckOnClick		= false;
							}
							else if( item.Name == js.bta(80990))
							{
								item.CheckOnClick		= false;
							}
							else if( item.Name == js.bta(80970) ) //checkbox
							{
								item.CheckOnClick		= true;
							}
							else if(item.Name == js.bta(80949))
							{
								item.CheckOnClick			= true;
							}
							else if (item.Name == js.bta(80928)) //dropdown menu
							{
								item.CheckOnClick		= false;
								// This entry gets its own drop-down from CreateSubFormMenu instead
								// of acting as a plain leaf.
								CreateSubFormMenu(item);
							}
						}
					} 
				}
				else
				{
					if (subMenu.Length >1)
					{
						ToolStripMenuItem itemSub = CreateMenu(rm,subMenu);
						itemParent.DropDownItems.Add(itemSub);
					}
				}
			}
			return itemParent;
		}


		/// <summary>
		/// The height is rebuilt from scratch on every change, so the order in which bars toggle
		/// does not matter. For example, a visible display bar of 30, a visible news bar of 20 and
		/// a hidden toolbar give 50.
		/// </summary>
		private void Bar_VisibleChanged(object sender, EventArgs e)
		{
			if (displayBar1.Visible)
			{
				panel1.Height  = displayBar1.Height;
			} 
			else
			{
				panel1.Height = 0;		
			}

			if (newsBar1.Visible)
			{
				panel1.Height += newsBar1.Height;	              
			}
			if (toolbar1.Visible)
			{ 
				panel1.Height += toolbar1.Height;
			}
		}

		/// <summary>
		/// The handler is shared by items 2 and 10. It acts only for the sender whose name matches
		/// this key.
		/// </summary>
		private void itemInfo_MouseDown(object sender, MouseEventArgs e)
		{
			if (((ToolStripMenuItem)sender).Name == js.bta(81119))
			{
				ValidInformationMenu();
			}
		}

		/// <summary>
		/// The quick-order drop-down is cut back to three entries when it holds exactly four; any
		/// other count is left alone. Update repaints the bar at once.
		/// </summary>
		private void QuickOrder_MouseDown( object sender, MouseEventArgs e ){

			ToolStripMenuItem mnuQuickOrder = (ToolStripMenuItem)sender;
			if (mnuQuickOrder.Name == js.bta(78224))
			{
				ToolStripMenuItem itemQuickOrder	= (ToolStripMenuItem)mnuBar.Items[3];
				
				if (itemQuickOrder.DropDownItems.Count == 4)
				{
					itemQuickOrder.DropDownItems.RemoveAt(3);
				}
				mnuBar.Update();
			}
		}

		private void itemHistory_MouseDown(object sender, MouseEventArgs e)
		{
			ToolStripMenuItem itemHistory	= (ToolStripMenuItem)mnuBar.Items[7];

			// Short-circuit order keeps the null and empty checks ahead of indexing [0]. The third
			// entry's submenu is cleared when there is no list, the list is empty, or its first
			// window is disposed.
			if (Penguin.AppCode.Data.Workspace.Current.AutoDealing == null || Penguin.AppCode.Data.Workspace.Current.AutoDealing.Count == 0 || Penguin.AppCode.Data.Workspace.Current.AutoDealing[0].IsDisposed)
			{	
				if (((ToolStripMenuItem)itemHistory.DropDownItems[2]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)itemHistory.DropDownItems[2]).DropDownItems.Clear();
				}
			}
		}

		/// <summary>
		/// For names containing the key, the lookup goes to HRSFX032000Collection; otherwise it
		/// goes to HistorySearching. The first window whose MenuItem is the clicked item is raised,
		/// and a click with no match does nothing.
		/// </summary>
		private void itemChart_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itemHistoryClick = (ToolStripMenuItem)sender;
		
			if (itemHistoryClick.Name == js.bta(78218))
			{
			}
			else
			{
				if (itemHistoryClick.Name.IndexOf(js.bta(77949)) > -1)
				{
					for (int i=0;i<Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection.Count;i++)
					{
						if (Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[i].MenuItem.Equals(itemHistoryClick))
						{
							Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[i].BringToFront();
							return;
						}
					}
				} 
				else
				{
					
					for (int i=0;i<Penguin.AppCode.Data.Workspace.Current.HistorySearching.Count;i++)
					{
						if (Penguin.AppCode.Data.Workspace.Current.HistorySearching[i].MenuItem.Equals(itemHistoryClick))
						{
							Penguin.AppCode.Data.Workspace.Current.HistorySearching[i].BringToFront();
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// The three collections are searched in order, and the search stops at the first window
		/// whose MenuItem is the clicked item.
		/// </summary>
		private void itemQuickOrder_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itemHistoryClick = (ToolStripMenuItem)sender;

			for (int i=0;i<Workspace.HRSFX06700Collection.Count;i++)
			{
				if (Workspace.HRSFX06700Collection[i].MenuItem.Equals(itemHistoryClick))
				{
					Workspace.HRSFX06700Collection[i].BringToFront();
					return;
				}
			}
			
			for (int i=0;i<Workspace.HRSFX067001Collection.Count;i++)
			{
				if (Workspace.HRSFX067001Collection[i].MenuItem.Equals(itemHistoryClick))
				{
					Workspace.HRSFX067001Collection[i].BringToFront();
					return;
				}
			}

			for (int i = 0; i < Workspace.HRSFX067002Collection.Count; i++)
			{
				if (Workspace.HRSFX067002Collection[i].MenuItem.Equals(itemHistoryClick))
				{
					Workspace.HRSFX067002Collection[i].BringToFront();
					return;
				}
			}
		}

		/// <summary>
		/// Null and disposed windows are skipped before their MenuItemWindowManagement is compared.
		/// This avoids touching a closed form.
		/// </summary>
		private void itemNormalOrder_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem itemHistoryClick = (ToolStripMenuItem)sender;

			for (int i = 0; i < Workspace.HRSFX06000Collection.Count; i++)
			{
				if (Workspace.HRSFX06000Collection[i] != null && !Workspace.HRSFX06000Collection[i].IsDisposed) 
				{ 
					if (Workspace.HRSFX06000Collection[i].MenuItemWindowManagement.Equals(itemHistoryClick))
					{
						Workspace.HRSFX06000Collection[i].BringToFront();
						return;
					}
				}
			}
		}

		
		private void HRSFX002000_MouseEnter(object sender, EventArgs e)
		{
			ValidInformationMenu();
		}

		private void WindowManagement_MouseEnter(object sender, EventArgs e)
		{
			ValidInformationMenu();
			ValidHistoryMenu();
			ValidChartMenu();
			ValidWindowManagementMenu();
		}
		
		/// <summary>
		/// Update forces the refreshed quick-order entries to repaint before the drop-down appears.
		/// </summary>
		private void QuickOrder_MouseEnter(object sender, EventArgs e)
		{
			ValidQuickOrderMenu();
			mnuBar.Update();
		}

		/// <summary>
		/// This hides the base property. When it is set true, the form's MdiClient is found among
		/// Controls and stored for MDIClient. SetStyle is protected, so it is called through
		/// reflection to double-buffer the client. A SecurityException is swallowed, and the client
		/// then works without double buffering. Setting false leaves _mdiClient unchanged.
		/// </summary>
		[ DefaultValue( false ) ]
		public new bool IsMdiContainer
		{
			get
			{
				return base.IsMdiContainer;
			}
			set
			{
				base.IsMdiContainer = value;
				if ( value )
				{
					for ( int i = 0; i < Controls.Count; i++ )
					{
						MdiClient ctl = Controls[ i ] as MdiClient;
						if ( ctl != null )
						{
#pragma warning disable CS0618 // Type or member is obsolete
							// ControlStyles.DoubleBuffer is marked obsolete, so the warning is
							// suppressed just around this line.
							ControlStyles cs = ControlStyles.DoubleBuffer;
#pragma warning restore CS0618 // Type or member is obsolete
							_mdiClient = ctl;
							try
							{
								Type mdiClientType = typeof( MdiClient );
								BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
								MethodInfo method = mdiClientType.GetMethod( "SetStyle", flags );
								method.Invoke( ctl, new object[] { cs, true } );
							}
							catch ( System.Security.SecurityException )
							{
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null until IsMdiContainer has been set true and an MdiClient was found.
		/// </summary>
		public MdiClient MDIClient
		{
			get
			{
				return _mdiClient;
			}
		}

		/// <summary>
		/// Each non-null HRSFX032000 window is closed and then told to stop its thread. The count
		/// is checked again after Close, so DoCloseThread runs only while index i is still inside
		/// the collection.
		/// </summary>
		private void DoCloseWorkSpace(Workspace _aWorkSpace)
		{
			if (_aWorkSpace == null)
				return;
			
			if (_aWorkSpace.HRSFX032000Collection != null)
			{
				for (int i = 0; i < _aWorkSpace.HRSFX032000Collection.Count; i++)
				{
					if (null != _aWorkSpace.HRSFX032000Collection[i])
					{
						_aWorkSpace.HRSFX032000Collection[i].Close();
						if (i < _aWorkSpace.HRSFX032000Collection.Count)
						{
							_aWorkSpace.HRSFX032000Collection[i].DoCloseThread();
						}
					}
				}
			}
		}

		private void DoCloseAllWorkSpaces()
		{
             if (Workspace.Workspaces == null) return;
            
            // The count is read once before the loop, so the loop runs that many times.
            int iCount = Workspace.Workspaces.Count;
            for (int i = 0; i < iCount; i++)
            {
                Workspace w = Workspace.Workspaces[i];
                this.DoCloseWorkSpace(w);
            }

           
            // The push client and the shared push workers are stopped and the chart cache is
            // cleared only after every workspace's windows have been closed.
            Penguin.AppCode.PushHandler.Instance().Disconnect();
			Penguin.AppCode.OrderUpdateProcessor.Instance().Stop();
			Penguin.AppCode.AccountInfoWorker.Instance().Stop();
			Penguin.AppCode.PositionUpdateManager.Instance().Stop();
			ChartDataManager.ClearAllChartData();

			showDlg = true;
		}
	}
}
