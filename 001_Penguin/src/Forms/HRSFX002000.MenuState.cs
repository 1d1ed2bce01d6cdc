/*
 * Keeps the main window's menu bar and the open child forms in step with the active workspace.
 * ValidInformationMenu ticks and fills the information entries of the third menu-bar item, based
 * on which workspace forms are open and visible. ValidChartMenu and ValidHistoryMenu show the
 * current workspace's chart and history entries, hide other workspaces' entries and drop closed
 * ones, and ValidQuickOrderMenu drops the entries of disposed order forms. ValidFontSize and
 * ValidToolTip push the shared font size and tooltip flag held on Workspace to open forms. The
 * menu methods find menus by fixed position in mnuBar, so they depend on its item order, which
 * ValidInformationMenu normalises by removing every item that is not a ToolStripMenuItem. Two
 * private checks prune closed forms from shared collections and return a result based on how many
 * remain.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.HRSFX002000;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public partial class HRSFX002000 : MasterForm
	{
		/// <summary>
		/// Rebuilds the check marks and submenus of the information menu. Each tracked form in
		/// Workspace.Current maps to a fixed dropdown position: HRSFX02000 to 0, 02100 to 1, 02200
		/// to 3, 02300 to 4, 02400 to 5, 02500 to 6, 02600 to 8, 02800 to 11 and 02900 to 12. A
		/// position is ticked only when its form exists, is Open and has VisibleState 1. Positions
		/// 2, 7, 9 and 10 are never read or written here.
		/// </summary>
		public void ValidInformationMenu()
		{
			// With no active workspace or an empty bar there is nothing to sync, and the fixed
			// indexes used below could not be reached.
			if (Penguin.AppCode.Data.Workspace.Current == null || mnuBar.Items.Count == 0)
			{
				return;
			}
			ToolStripMenuItem toolStripMenuItem;
			for (int i = 0; i < mnuBar.Items.Count; i++)
			{
				// The check compares type names rather than types, so only items whose runtime
				// type is named exactly ToolStripMenuItem survive. Anything else, including a
				// subclass with another name, is removed.
				if (!mnuBar.Items[i].GetType().Name.Equals(typeof(ToolStripMenuItem).Name))
				{
					mnuBar.Items.RemoveAt(i);
					// Steps back after RemoveAt so the item that slid into index i is tested too.
					// For example, with items [menu, sep, sep, menu], removing index 1 moves the
					// second separator into index 1, and it is checked on the next pass.
					i--;
				}
			}
			// Index 2 counts only the menu items left after the filter above, so the filter must
			// run first.
			toolStripMenuItem = (ToolStripMenuItem)mnuBar.Items[2];
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked = false;
			((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked = false;
			// A form counts as shown only when FormState is Open and VisibleState is 1. Any other
			// VisibleState leaves the entry unticked even while the form is open.
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02000 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02000.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02000.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02100 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02100.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02100.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02200 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02200.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02200.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02300 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02300.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02300.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02400 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02400.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02400.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02500 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02500.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02500.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02600 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02600.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02600.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02800 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02800.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02800.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked = true;
			}
			if (Penguin.AppCode.Data.Workspace.Current.HRSFX02900 != null && Penguin.AppCode.Data.Workspace.Current.HRSFX02900.FormState == Penguin.Forms.FormState.Open && Penguin.AppCode.Data.Workspace.Current.HRSFX02900.VisibleState == 1)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked = true;
			}
			// Submenu contents follow the tick. An unticked entry that still has children is
			// emptied and taken off the window management menu, and a ticked entry with no
			// children is filled by AddSubMenuInfor. A ticked entry that already has children, or
			// an unticked one without children, is left as it is, so repeated calls rebuild
			// nothing.
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).DropDownItems.Clear();
				// Passes the parent entry itself, not its children, to take it off the window
				// management menu.
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[0]).DropDownItems.Count == 0)
			{
				// The argument is the dropdown position, the same index used for the tick.
				AddSubMenuInfor(0);
			}
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).DropDownItems.Clear();
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[1]).DropDownItems.Count == 0)
			{
				AddSubMenuInfor(1);
			}
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).DropDownItems.Clear();
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[3]).DropDownItems.Count == 0)
			{
				AddSubMenuInfor(3);
			}
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).DropDownItems.Clear();
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[4]).DropDownItems.Count == 0)
			{
				AddSubMenuInfor(4);
			}
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).DropDownItems.Clear();
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[5]).DropDownItems.Count == 0)
			{
				AddSubMenuInfor(5);
			}
			if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).DropDownItems.Count > 0)
			{
				((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).DropDownItems.Clear();
				RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]);
			}
			else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[6]).DropDownItems.Count == 0)
			{
				AddSubMenuInfor(6);
			}
			// Positions 8, 11 and 12 are kept in step here on both paths, depending on ProgramVariant.Current.
			if (ProgramVariant.Current == ProgramVariant.Numbers.Third)
			{
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(8);
				}
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(11);
				}
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(12);
				}
			}
			else
			{
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[8]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(8);
				}
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[11]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(11);
				}
				if (!((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).Checked && ((ToolStripMenuItem)toolStripMenuItem.DropDownItems[12]).DropDownItems.Count == 0)
				{
					AddSubMenuInfor(12);
				}
			}
			// Forces a repaint of the bar so the new ticks and submenus show at once.
			mnuBar.Update();
		}

		/// <summary>
		/// Shows the chart entries of the current workspace, hides those of every other workspace,
		/// and then removes the current workspace's closed charts from the sixth menu-bar item.
		/// Each chart carries two items: MenuItem in that dropdown and MenuItemWindowManagement in
		/// the window management menu.
		/// </summary>
		public void ValidChartMenu()
		{
			if (mnuBar.Items.Count != 0)
			{
				// Index 5 is a fixed position, so any non-menu item left before it in the bar
				// would shift which menu is used.
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)mnuBar.Items[5];
				for (int i = 0; i < Penguin.AppCode.Data.Workspace.Workspaces.Count; i++)
				{
					Penguin.AppCode.Data.Workspace workspace = Penguin.AppCode.Data.Workspace.Workspaces[i];
					// Workspaces are told apart with Equals against Workspace.Current; each
					// non-current workspace has its items hidden, and the current one has them
					// shown.
					if (!workspace.Equals(Penguin.AppCode.Data.Workspace.Current))
					{
						if (workspace.HRSFX032000Collection != null)
						{
							for (int j = 0; j < workspace.HRSFX032000Collection.Count; j++)
							{
								if (workspace.HRSFX032000Collection[j].MenuItem != null)
								{
									workspace.HRSFX032000Collection[j].MenuItem.Visible = false;
								}
								if (workspace.HRSFX032000Collection[j].MenuItemWindowManagement != null)
								{
									workspace.HRSFX032000Collection[j].MenuItemWindowManagement.Visible = false;
								}
							}
						}
					}
					else if (workspace.HRSFX032000Collection != null)
					{
						for (int k = 0; k < workspace.HRSFX032000Collection.Count; k++)
						{
							if (workspace.HRSFX032000Collection[k].MenuItem != null)
							{
								workspace.HRSFX032000Collection[k].MenuItem.Visible = true;
							}
							if (workspace.HRSFX032000Collection[k].MenuItemWindowManagement != null)
							{
								workspace.HRSFX032000Collection[k].MenuItemWindowManagement.Visible = true;
								// The removal pass below runs after this one, so a closed chart is
								// first added here and then taken off the window management menu
								// again.
								AddMenuItemToWindowManagementMenu(workspace.HRSFX032000Collection[k].MenuItemWindowManagement);
							}
						}
					}
				}
				if (Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection != null)
				{
					for (int l = 0; l < Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection.Count; l++)
					{
						// Only closed charts that own a dropdown item are taken out. The chart
						// objects stay in the collection, so later calls meet them again.
						if (Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[l].FormState == Penguin.Forms.FormState.Close && Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[l].MenuItem != null)
						{
							toolStripMenuItem.DropDownItems.Remove(Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[l].MenuItem);
							RemoveMenuItemOutWindowManagementMenu(Penguin.AppCode.Data.Workspace.Current.HRSFX032000Collection[l].MenuItemWindowManagement);
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same show, hide and remove scheme as ValidChartMenu to the history-search
		/// windows under the eighth menu-bar item, and also syncs the auto-dealing entry.
		/// </summary>
		public void ValidHistoryMenu()
		{
			if (mnuBar.Items.Count != 0)
			{
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)mnuBar.Items[7];
				for (int i = 0; i < Penguin.AppCode.Data.Workspace.Workspaces.Count; i++)
				{
					Penguin.AppCode.Data.Workspace workspace = Penguin.AppCode.Data.Workspace.Workspaces[i];
					if (!workspace.Equals(Penguin.AppCode.Data.Workspace.Current))
					{
						if (workspace.HistorySearching != null)
						{
							for (int j = 0; j < workspace.HistorySearching.Count; j++)
							{
								if (workspace.HistorySearching[j].MenuItem != null)
								{
									workspace.HistorySearching[j].MenuItem.Visible = false;
									// Hidden entries also lose their text. It is restored from the
									// window's Text when its workspace becomes current again.
									workspace.HistorySearching[j].MenuItem.Text = "";
								}
								if (workspace.HistorySearching[j].MenuItemWindowManagement != null)
								{
									workspace.HistorySearching[j].MenuItemWindowManagement.Visible = false;
									workspace.HistorySearching[j].MenuItemWindowManagement.Text = "";
								}
							}
						}
					}
					else if (workspace.HistorySearching != null)
					{
						for (int k = 0; k < workspace.HistorySearching.Count; k++)
						{
							if (workspace.HistorySearching[k].MenuItem != null)
							{
								// The text is copied back before the item is made visible, so it
								// never shows blank.
								workspace.HistorySearching[k].MenuItem.Text = workspace.HistorySearching[k].Text;
								workspace.HistorySearching[k].MenuItem.Visible = true;
							}
							if (workspace.HistorySearching[k].MenuItemWindowManagement != null)
							{
								workspace.HistorySearching[k].MenuItemWindowManagement.Text = workspace.HistorySearching[k].Text;
								workspace.HistorySearching[k].MenuItemWindowManagement.Visible = true;
								AddMenuItemToWindowManagementMenu(workspace.HistorySearching[k].MenuItemWindowManagement);
							}
						}
					}
				}
				if (Penguin.AppCode.Data.Workspace.Current.HistorySearching != null)
				{
					for (int l = 0; l < Penguin.AppCode.Data.Workspace.Current.HistorySearching.Count; l++)
					{
						if (Penguin.AppCode.Data.Workspace.Current.HistorySearching[l].FormState == Penguin.Forms.FormState.Close && Penguin.AppCode.Data.Workspace.Current.HistorySearching[l].MenuItem != null)
						{
							toolStripMenuItem.DropDownItems.Remove(Penguin.AppCode.Data.Workspace.Current.HistorySearching[l].MenuItem);
							RemoveMenuItemOutWindowManagementMenu(Penguin.AppCode.Data.Workspace.Current.HistorySearching[l].MenuItemWindowManagement);
						}
					}
				}
				// Only the first auto-dealing window decides here. If it exists and is not Closed,
				// AddSubMenuInfor(13) fills the entry. If the list is null or empty, or that
				// window is Closed, the third dropdown entry of this menu is emptied and dropped
				// from the window management menu.
				if (Penguin.AppCode.Data.Workspace.Current.AutoDealing != null && Penguin.AppCode.Data.Workspace.Current.AutoDealing.Count != 0 && Penguin.AppCode.Data.Workspace.Current.AutoDealing[0].FormState != Penguin.Forms.FormState.Close)
				{
					AddSubMenuInfor(13);
				}
				else if (((ToolStripMenuItem)toolStripMenuItem.DropDownItems[2]).DropDownItems.Count > 0)
				{
					((ToolStripMenuItem)toolStripMenuItem.DropDownItems[2]).DropDownItems.Clear();
					RemoveMenuItemOutWindowManagementMenu((ToolStripMenuItem)toolStripMenuItem.DropDownItems[2]);
				}
			}
		}

		/// <summary>
		/// Removes entries for disposed quick-order forms from the fourth menu-bar item. The three
		/// collections are static on Workspace, so they are shared by all workspaces rather than
		/// held per workspace. They are only read here, so disposed forms stay in them.
		/// </summary>
		public void ValidQuickOrderMenu()
		{
			if (mnuBar.Items.Count != 0)
			{
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)mnuBar.Items[3];
				// Each loop checks IsDisposed on the form itself and removes only that form's
				// MenuItem from this dropdown.
				for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX06700Collection.Count; i++)
				{
					if (Penguin.AppCode.Data.Workspace.HRSFX06700Collection[i].IsDisposed)
					{
						toolStripMenuItem.DropDownItems.Remove(Penguin.AppCode.Data.Workspace.HRSFX06700Collection[i].MenuItem);
					}
				}
				for (int j = 0; j < Penguin.AppCode.Data.Workspace.HRSFX067001Collection.Count; j++)
				{
					if (Penguin.AppCode.Data.Workspace.HRSFX067001Collection[j].IsDisposed)
					{
						toolStripMenuItem.DropDownItems.Remove(Penguin.AppCode.Data.Workspace.HRSFX067001Collection[j].MenuItem);
					}
				}
				for (int k = 0; k < Penguin.AppCode.Data.Workspace.HRSFX067002Collection.Count; k++)
				{
					if (Penguin.AppCode.Data.Workspace.HRSFX067002Collection[k].IsDisposed)
					{
						toolStripMenuItem.DropDownItems.Remove(Penguin.AppCode.Data.Workspace.HRSFX067002Collection[k].MenuItem);
					}
				}
			}
		}

		/// <summary>
		/// Applies the shared Workspace.FontSize to every form of the current workspace that exists
		/// and is not Closed. This includes the economic indicator and the auto-dealing, chart and
		/// history lists. Null entries in the lists are skipped, and forms of other workspaces are
		/// not touched.
		/// </summary>
		public void ValidFontSize()
		{
			Penguin.AppCode.Data.Workspace current = Penguin.AppCode.Data.Workspace.Current;
			if (current.HRSFX02000 != null && current.HRSFX02000.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02000.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02100 != null && current.HRSFX02100.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02100.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02200 != null && current.HRSFX02200.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02200.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02300 != null && current.HRSFX02300.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02300.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02400 != null && current.HRSFX02400.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02400.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02500 != null && current.HRSFX02500.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02500.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02600 != null && current.HRSFX02600.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02600.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.EconomicIndicator != null && current.EconomicIndicator.FormState != Penguin.Forms.FormState.Close)
			{
				current.EconomicIndicator.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02800 != null && current.HRSFX02800.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02800.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.HRSFX02900 != null && current.HRSFX02900.FormState != Penguin.Forms.FormState.Close)
			{
				current.HRSFX02900.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
			}
			if (current.AutoDealing != null)
			{
				for (int i = 0; i < current.AutoDealing.Count; i++)
				{
					if (current.AutoDealing[i] != null && current.AutoDealing[i].FormState != Penguin.Forms.FormState.Close)
					{
						current.AutoDealing[i].FontSize(Penguin.AppCode.Data.Workspace.FontSize);
					}
				}
			}
			if (current.HRSFX032000Collection != null)
			{
				for (int j = 0; j < current.HRSFX032000Collection.Count; j++)
				{
					if (current.HRSFX032000Collection[j] != null && current.HRSFX032000Collection[j].FormState != Penguin.Forms.FormState.Close)
					{
						current.HRSFX032000Collection[j].FontSize(Penguin.AppCode.Data.Workspace.FontSize);
					}
				}
			}
			if (current.HistorySearching != null)
			{
				for (int k = 0; k < current.HistorySearching.Count; k++)
				{
					if (current.HistorySearching[k] != null && current.HistorySearching[k].FormState != Penguin.Forms.FormState.Close)
					{
						current.HistorySearching[k].FontSize(Penguin.AppCode.Data.Workspace.FontSize);
					}
				}
			}
		}

		public void ValidToolTip()
		{
			// Pushes the shared tooltip flag to every open form except instances of this main form
			// type. Each open form is cast to MasterForm, so every form in OpenForms must derive
			// from it.
			FormCollection openForms = System.Windows.Forms.Application.OpenForms;
			foreach (Form item in openForms)
			{
				MasterForm masterForm = (MasterForm)(object)item;
				if (!(masterForm is Forms.HRSFX002000))
				{
					masterForm.Tooltip(Penguin.AppCode.Data.Workspace.TooltipVisible);
				}
			}
		}

		/// <summary>
		/// Drops closed windows from the shared HRSFX06000Collection and returns a code based on
		/// how many remain, capped at 5. Five remaining gives 2, three or four give 1, and zero to
		/// two give 0. For example, 6 entries with 2 closed leave 4, so the result is 1; a null
		/// collection counts as 0.
		/// </summary>
		private int CanOpen060000()
		{
			if (Penguin.AppCode.Data.Workspace.HRSFX06000Collection != null)
			{
				for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Count; i++)
				{
					if (Penguin.AppCode.Data.Workspace.HRSFX06000Collection[i].FormState == Penguin.Forms.FormState.Close)
					{
						// Removing by object and then stepping i back keeps the loop on the entry
						// that shifted into index i.
						Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Remove(Penguin.AppCode.Data.Workspace.HRSFX06000Collection[i]);
						i--;
					}
				}
			}
			// Capping the count at 5 sends any collection of five or more into case 5.
			int num = (Penguin.AppCode.Data.Workspace.HRSFX06000Collection == null) ? 0 : ((5 > Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Count) ? Penguin.AppCode.Data.Workspace.HRSFX06000Collection.Count : 5);
			switch (num)
			{
			case 5:
				return 2;
			case 4:
				return 1;
			case 3:
				return 1;
			default:
				return 0;
			}
		}

		/// <summary>
		/// Prunes closed windows from HRSFX06900Collection the same way, then returns false only
		/// when the first five remaining entries are all non-null and not Closed. With 7 open
		/// entries, num is capped at 5, the scan reaches j = 5 and the result is false. With 4 open
		/// entries the scan stops at 4 and the result is true.
		/// </summary>
		private bool CanOpen069000()
		{
			if (Penguin.AppCode.Data.Workspace.HRSFX06900Collection != null)
			{
				for (int i = 0; i < Penguin.AppCode.Data.Workspace.HRSFX06900Collection.Count; i++)
				{
					if (Penguin.AppCode.Data.Workspace.HRSFX06900Collection[i].FormState == Penguin.Forms.FormState.Close)
					{
						Penguin.AppCode.Data.Workspace.HRSFX06900Collection.Remove(Penguin.AppCode.Data.Workspace.HRSFX06900Collection[i]);
						i--;
					}
				}
			}
			int num = (Penguin.AppCode.Data.Workspace.HRSFX06900Collection == null) ? 0 : ((5 > Penguin.AppCode.Data.Workspace.HRSFX06900Collection.Count) ? Penguin.AppCode.Data.Workspace.HRSFX06900Collection.Count : 5);
			int j;
			// Counts leading entries that are non-null and not Closed, stopping at the first null
			// or closed one or at num. Closed entries were just removed, so only a null entry can
			// end the scan early.
			for (j = 0; j < num && Penguin.AppCode.Data.Workspace.HRSFX06900Collection[j] != null && Penguin.AppCode.Data.Workspace.HRSFX06900Collection[j].FormState != Penguin.Forms.FormState.Close; j++)
			{
			}
			// Only a full run of five open entries blocks; any shorter run allows.
			if (j == 5)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the usable area of the MDI client. It uses the inner client of mdiClient when
		/// there is one, and otherwise MDIClient's area. If reading MDIClient throws, it returns
		/// Rectangle.Empty, which has zero size.
		/// </summary>
		public Rectangle MdiClientSize
		{
			get
			{
				if (mdiClient.MdiClient != null)
				{
					return mdiClient.MdiClient.DisplayRectangle;
				}
				try
				{
					return MDIClient.DisplayRectangle;
				}
				catch
				{
					return Rectangle.Empty;
				}
			}
		}

		/// <summary>
		/// Exposes the form's tab bar control to other code.
		/// </summary>
		public TabBar tabbar => tabBar1;
	}
}
