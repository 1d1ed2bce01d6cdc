/*
 * Manages the main form's chart windows and the menus that list open windows, and also opens a few
 * dialogs and handles logout. A new chart first passes CheckChartNotExceedLimit, which removes
 * closed charts from every workspace and enforces the count limits. CreateChart then builds the
 * form, registers it in the current workspace's HRSFX032000Collection and the parallel
 * Form032000Collection, and creates two menu items: one under mnuBar.Items[5] and one under
 * mnuBar.Items[10], which AddMenuItemToWindowManagementMenu keeps in slot order. Menus are found
 * by fixed position in mnuBar and items by substrings of their Name, so the names built here must
 * match the markers that the counting and sorting code looks for.
 */
namespace Penguin.Forms
{
	using AppCode;
	using AppCode.Interface;
	using Penguin.Languages;
	using HRSFX032008 = Penguin.Dialogs.HRSFX032008;
	using HRSFX012000 = Penguin.Dialogs.HRSFX012000;
	using HRSFX014000 = Penguin.Dialogs.HRSFX014000;
	using Dialogs;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using Penguin.AppCode.Data;
	using Data = Penguin.AppCode.Data;
	using Penguin.Core;


	public partial class HRSFX002000 : MasterForm
	{
		/// <summary>
		/// Runs on a BackgroundWorker thread. It posts the password-setting request with the
		/// current session id, shows any error on the UI thread, and passes the parsed request
		/// object to the completion handler through e.Result.
		/// </summary>
		private void BgwGetPasswordSetting_DoWork(object sender, DoWorkEventArgs e)
		{
			string _url = ProgramConstants.TradingServerUrl + js.bta(108114);

			Penguin.Core.HTTP.PIXAPI client = new Penguin.Core.HTTP.PIXAPI();
			Penguin.Data.PasswordService.GetSetting request = new Penguin.Data.PasswordService.GetSetting();
			request.SessionId = Penguin.Data.PDBase.Instance().SessionId;

			// This call blocks, which is acceptable because DoWork is not on the UI thread.
			Penguin.Core.HTTP.PIXAPIResponse respone = client.WebMethod(request.ToJson(true), _url);

			// One status value is passed to CommonUtility.ShowResponseError with the whole response. Another is ignored,
			// and any other status shows the response message in a box.
			if (respone.sCode == js.bta(108064))
			{
				// BeginInvoke queues the message onto the UI thread, because WinForms controls
				// must not be touched from the worker thread that runs DoWork.
				this.BeginInvoke(new MethodInvoker(() =>
				{
					CommonUtility.ShowResponseError(_culInfo, respone, this);
				}));
			}
			else if (respone.sCode != js.bta(107781))
			{
				this.BeginInvoke(new MethodInvoker(() =>
				{
					CommonUtility.ShowMessage(rm.GetString(js.bta(45508), _culInfo),
						null,
						respone.sMessage,
						this);

				}));

			}
			// The response is parsed whatever its status, so e.Result is set even after an error
			// message has been queued.
			request.ParseJson(respone.sRespJson);
			e.Result = request;
		}


		#region Private Method

		/// <summary>
		/// Opens the sound settings dialog modally. The CenterParent start position is replaced by
		/// Manual with a computed centre, which MakeValidFormLocation then adjusts. The dialog is
		/// owned by the top-most form and is disposed once ShowDialog returns.
		/// </summary>
		private void SoundSetting()
		{
			HRSFX012000 form = new HRSFX012000();
			form.StartPosition = FormStartPosition.CenterParent;
			form.Tooltip(Data.Workspace.TooltipVisible);
			form.FontSize(Data.Workspace.FontSize);
			form.ShowInTaskbar = false;

			form.StartPosition = FormStartPosition.Manual;
			form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
			MakeValidFormLocation(form);
			form.ShowDialog(CommonUtility.GetTopMostForm(this));
			form.Dispose();
		}

		/// <summary>
		/// Uses the same show-centred-then-dispose pattern as SoundSetting, without passing a
		/// tooltip or font size.
		/// </summary>
		private void Version()
		{
			HRSFX013000 form = new HRSFX013000();
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowInTaskbar = false;

			form.StartPosition = FormStartPosition.Manual;
			form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
			MakeValidFormLocation(form);
			form.ShowDialog(CommonUtility.GetTopMostForm(this));
			form.Dispose();
		}

		private void Tasklist()
		{
			// Uses the same pattern, but ShowInTaskbar keeps its default, so this dialog can
			// appear in the taskbar.
			HRSFX014000 form = new HRSFX014000();
			form.StartPosition = FormStartPosition.CenterParent;
			form.Tooltip(Data.Workspace.TooltipVisible);
			form.FontSize(Data.Workspace.FontSize);

			form.StartPosition = FormStartPosition.Manual;
			form.Location = CommonUtility.GetCenterLocation(this, form.Bounds);
			MakeValidFormLocation(form);
			form.ShowDialog(CommonUtility.GetTopMostForm(this));
			form.Dispose();
		}
		/// <summary>
		/// Shuts down this session in order: the form is hidden, child processes are killed, the
		/// state is switched so closes pass through, the sound is released and open forms are
		/// closed. It then starts the executable again and exits.
		/// </summary>
		private void Logout()
		{
			this.Hide();
			
			KillAllProcess();
			
			// Logging out (state 2): WndProc lets through without asking the WM_CLOSE that Application.Exit
			// sends the forms under Mono.
			_state = (int)ProcessSatus.FN_LogOut;

			Program.runningForm = Program.MainForm.None;

			AppCode.Data.PSound.DisponseSound();

			CloseOpenedForms();

			try
			{
				// The new instance is started before Application.Exit. If Process.Start throws,
				// Exit is skipped and the exception is only written to the log file.
				Process.Start(Application.ExecutablePath);
				Application.Exit();
			}
			catch (Exception exception)
			{

				CommonUtility.WriteLog(js.bta(121572) + exception, ThemeStore.GetInstance().LogFilePath);

			}
			
		}

		private void CloseOpenedForms()
		{
			if (Application.OpenForms.Count > 0)
			{
				// The loop walks backwards because Close removes a form from OpenForms and shifts
				// the indices after it.
				for (int index = Application.OpenForms.Count - 1; index >= 0; index--)
				{
					
					// TrendLineSetting forms are only marked here, not closed. Their
					// CloseReasonCustom tells them they are closing because their owner is
					// closing.
					if(Application.OpenForms[index] is TrendLineSetting)
					{
						((TrendLineSetting)Application.OpenForms[index]).CloseReasonCustom = CloseReason.FormOwnerClosing;
					}

					if (Application.OpenForms[index] is HRSFX061000)
					{
						Application.OpenForms[index].Close();
					}
				}
			}
		}


		/// <summary>
		/// Sends a logout request for the current session. It returns true only when the status
		/// code equals one value; any other status gives false.
		/// </summary>
		private bool LogoutService()
		{
			string _url = ProgramConstants.TradingServerUrl + js.bta(121511);

			Penguin.Data.Logout request = new Penguin.Data.Logout();
			request.SessionId = Penguin.Data.PDBase.Instance().SessionId;
			string jsonRequest = request.ToJson(true);

			Penguin.Core.HTTP.PIXAPI client = new Penguin.Core.HTTP.PIXAPI();
			// A timeout of 3000 bounds how long this synchronous call can block the caller.
			client.Timeout = 3000;

			Penguin.Core.HTTP.PIXAPIResponse respone = client.WebMethod(jsonRequest, _url);

			if (respone.sCode == js.bta(121173))
			{
				return true;
			}
			return false;
		}

		#region Chart

		/// <summary>
		/// Adds a chart item to the Chart menu. It gives the window-management twin its submenu and
		/// a sorted place, then builds the submenu of the Chart-menu item.
		/// </summary>
		public void ChartAddMenuItem(ToolStripMenuItem item, ToolStripMenuItem itemWindowManagement)
		{
			ToolStripMenuItem mnuChart = (ToolStripMenuItem)mnuBar.Items[5];

			// add menu item to menu
			mnuChart.DropDownItems.Add(item);

			CreateSubFormMenuWindowManagement(itemWindowManagement);
			AddMenuItemToWindowManagementMenu(itemWindowManagement);
			CreateSubFormMenu(item);
		}

		/// <summary>
		/// Builds the window-management entry for an order form. Its Name joins a marker, the order
		/// index and the FormId, which are the parts that the duplicate check and GetIndexMenuItem
		/// read.
		/// </summary>
		private void AddNormalOrderToWindowManagementMenu(HRSFX060000 frm, int _orderIndex)
		{
			// new menu item
			frm.MenuItemWindowManagement = new ToolStripMenuItem();
			frm.MenuItemWindowManagement.Text = frm.Text + js.bta(121156) + frm.CurrencyPair.SymbolText;
			frm.MenuItemWindowManagement.Name = js.bta(121150) + _orderIndex.ToString() + js.bta(121132) + frm.FormId;
			// fill event
			frm.MenuItemWindowManagement.Click += itemNormalOrder_Click;

			CreateSubFormMenuWindowManagement(frm.MenuItemWindowManagement);
			AddMenuItemToWindowManagementMenu(frm.MenuItemWindowManagement);
		}

		/// <summary>
		/// Inserts an item into the window-management menu, Items[10], and then rebuilds the whole
		/// menu in slot order. An item whose Name is already present is neither added nor
		/// re-sorted.
		/// </summary>
		private void AddMenuItemToWindowManagementMenu(ToolStripMenuItem item)
		{
			ToolStripMenuItem wsMenu = (ToolStripMenuItem)mnuBar.Items[10];
			// A first item needs no sorting.
			if (wsMenu.DropDownItems.Count == 0)
			{
				wsMenu.DropDownItems.Add(item);
			}
			else
			{
				int _nbrChangeRate = 0;
				int _nbrSpotOrder = 0;
				bool _added = false;
				// When index reaches the old last item, the new item is appended. The count grows,
				// so the next pass lands on the new item, whose name matches and ends the loop. If
				// the same name already exists, the loop breaks earlier and _added stays false.
				for (int index = 0; index < wsMenu.DropDownItems.Count; index++)
				{
					if (wsMenu.DropDownItems[index].Name == item.Name)
					{
						// exist menu
						break;
					}

					// calc nbr of menu calc rate
					if (wsMenu.DropDownItems[index].Name.Contains(js.bta(121092)))
					{
						_nbrChangeRate++;
					}
					// calc nbr of menu spot order
					if (wsMenu.DropDownItems[index].Name.Contains(js.bta(121328)))
					{
						_nbrSpotOrder++;
					}

					// last item
					if (index == wsMenu.DropDownItems.Count - 1)
					{
						// The new item's markers are counted here. This is not doubled, because
						// the next pass leaves through the name match before reaching the counting
						// code.
						if (item.Name.Contains(js.bta(121092)))
						{
							_nbrChangeRate++;
						}

						if (item.Name.Contains(js.bta(121328)))
						{
							_nbrSpotOrder++;
						}

						// add menu item
						wsMenu.DropDownItems.Add(item);
						_added = true;
						 
					}
				}

				// Items are placed into slots by GetIndexMenuItem. Spot-order items are shifted
				// past all change-rate items, and future-order items are shifted past both.
				// Example: with 2 change-rate items, a spot order whose base index is 5 goes to
				// slot 7. Slots run past 42 by at most twice the item count: the shift plus the
				// collisions.
				if (_added)
				{
					// sort
					ToolStripMenuItem[] arr = new ToolStripMenuItem[43 + 2 * wsMenu.DropDownItems.Count];

					// Each item takes the slot from GetIndexMenuItem. Items with a negative slot
					// are not stored in arr, so they are not put back after the menu is cleared.
					for (int index = 0; index < wsMenu.DropDownItems.Count; index++)
					{
						ToolStripMenuItem _menuItem = (ToolStripMenuItem)wsMenu.DropDownItems[index];

						int _index = GetIndexMenuItem(_menuItem.Name);
						if (_index >= 0)
						{
							// adjust index
							if (_menuItem.Name.Contains(js.bta(121328)))
							{
								// spot order
								_index = _index + _nbrChangeRate;
							}
							else if (_menuItem.Name.Contains(js.bta(121298)))
							{
								// future order
								_index = _index + _nbrChangeRate + _nbrSpotOrder;
							}

							if (_index >= 0)
							{
								// A taken slot pushes the item to the next free one. For example,
								// two items that both map to slot 7 end up in slots 7 and 8.
								while (arr[_index] != null && _index < arr.Length - 1)
								{
									_index++;
								}

								arr[_index] = _menuItem;
							}
						}
					}

					// remove
					wsMenu.DropDownItems.Clear();

					// add
					for (int index = 0; index < arr.Length; index++)
					{
						// Items are re-added in ascending slot order, and empty slots are skipped.
						if (arr[index] != null)
						{
							wsMenu.DropDownItems.Add(arr[index]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Re-sorts the whole window-management menu. Only items whose Name carries the current
		/// workspace index are counted as change-rate or spot items, so only they shift the others.
		/// For example, with 1 change-rate item and 2 spot items in the current workspace, a future
		/// order whose base index is 10 goes to slot 13.
		/// </summary>
		public void ReArrangeWindowManagementMenu()
		{
			int _currentId = Data.Workspace.Workspaces.IndexOf(Data.Workspace.Current);

			ToolStripMenuItem wsMenu = (ToolStripMenuItem)mnuBar.Items[10];

			int _nbrChangeRate = 0;
			int _nbrSpotOrder = 0;
			for (int index = 0; index < wsMenu.DropDownItems.Count; index++)
			{

				// calc nbr of menu calc rate
				if (wsMenu.DropDownItems[index].Name.Contains(js.bta(120944) + _currentId.ToString() + js.bta(120952)))
				{
					_nbrChangeRate++;
				}
				// calc nbr of menu spot order
				if (wsMenu.DropDownItems[index].Name.Contains(js.bta(120944) + _currentId.ToString() + js.bta(120919)))
				{
					_nbrSpotOrder++;
				}
				
			}

			// sort
			ToolStripMenuItem[] arr = new ToolStripMenuItem[300];
			for (int index = 0; index < wsMenu.DropDownItems.Count; index++)
			{
				ToolStripMenuItem _menuItem = (ToolStripMenuItem)wsMenu.DropDownItems[index];

				// Unlike AddMenuItemToWindowManagementMenu, the base index is not checked before
				// it is adjusted. Only an item whose final index is 0 or more is placed.
				int _index = GetIndexMenuItem(_menuItem.Name);

				// adjust index

				if (_menuItem.Name.Contains(js.bta(120944) + _currentId.ToString() + js.bta(120919)))
				{
					// spot order
					_index = _index + _nbrChangeRate;
				}
				else if (_menuItem.Name.Contains(js.bta(120944) + _currentId.ToString() + js.bta(120892)))
				{
					// future order
					_index = _index + _nbrChangeRate + _nbrSpotOrder;
				}

				if (_index >= 0)
				{
					// The array has a fixed 300 slots, and a collision walks forward to the next
					// empty slot.
					while (arr[_index] != null && _index < arr.Length - 1)
					{
						_index++;
					}

					arr[_index] = _menuItem;
				}
			}

			// remove
			wsMenu.DropDownItems.Clear();

			// add
			for (int index = 0; index < arr.Length; index++)
			{
				if (arr[index] != null)
				{
					wsMenu.DropDownItems.Add(arr[index]);
				}
			}
		}

		/// <summary>
		/// Removes only the first item with the same Name and then stops. If nothing matches, the
		/// menu is left unchanged.
		/// </summary>
		private void RemoveMenuItemOutWindowManagementMenu(ToolStripMenuItem item)
		{
			ToolStripMenuItem wsMenu = (ToolStripMenuItem)mnuBar.Items[10];
			for (int index = 0; index < wsMenu.DropDownItems.Count; index++)
			{
				if (wsMenu.DropDownItems[index].Name == item.Name)
				{
					wsMenu.DropDownItems.RemoveAt(index);
					return;
				}
			}
		}

		/// <summary>
		/// Adds an item to mnuBar.Items[3]. While that menu has fewer than 4 entries, a separator
		/// goes in before each item. For example, with 2 entries, a separator and the item bring it
		/// to 4, and later items are added without a separator.
		/// </summary>
		private void AddMenuItemToQuickOrderMenu(ToolStripMenuItem item)
		{
			ToolStripMenuItem quickOrderMenu = (ToolStripMenuItem)mnuBar.Items[3];

			if (quickOrderMenu.DropDownItems.Count < 4)
			{
				quickOrderMenu.DropDownItems.Add(new ToolStripSeparator());
			}

			quickOrderMenu.DropDownItems.Add(item);
		}

		/// <summary>
		/// Makes sure the chart list exists and runs the limit check, which may show dialogs or
		/// refuse. The default template is loaded only when settingChart is null and id is empty;
		/// any other combination goes to loadTemplate.
		/// </summary>
		public void ChartAdd(string id, AppCode.SettingTemplate.ChartOtherSetting settingChart)
		{
			if (Data.Workspace.Current.HRSFX032000Collection == null)
			{
				Data.Workspace.Current.HRSFX032000Collection = new List<HRSFX032000>();
			}
			if (CheckChartNotExceedLimit())
			{
				HRSFX032000 chart = CreateChart(id);

				if (settingChart == null && string.IsNullOrEmpty(id))
				{
					// load default template
					chart.LoadDefaultTemplate();
				}
				else
				{
					// load template from id
					chart.loadTemplate(id, settingChart, true, true, false, false);
				}
			}
		}
		/// <summary>
		/// Same as ChartAdd, but the chart is created through CreateChartByRateScreen so that it is
		/// placed relative to parentForm.
		/// </summary>
		public void ChartAddByRateScreen(string id, AppCode.SettingTemplate.ChartOtherSetting settingChart,MDIForm parentForm)
		{
			if (Data.Workspace.Current.HRSFX032000Collection == null)
			{
				Data.Workspace.Current.HRSFX032000Collection = new List<HRSFX032000>();
			}
			if (CheckChartNotExceedLimit())
			{
				HRSFX032000 chart = CreateChartByRateScreen(id, parentForm);

				if (settingChart == null && string.IsNullOrEmpty(id))
				{
					// load default template
					chart.LoadDefaultTemplate();
				}
				else
				{
					// load template from id
					chart.loadTemplate(id, settingChart, true, true, false, false);
				}
			}
		}
		/// <summary>
		/// The limit check, with its dialogs, always runs, but a chart is created only when
		/// templateSetting is not null. copiedChart supplies attachment, size, TopMost and window
		/// state.
		/// </summary>
		public void ChartAdd(string id, AppCode.SettingTemplate.TemplateSetting templateSetting, HRSFX032000 copiedChart = null)
		{
			if (Data.Workspace.Current.HRSFX032000Collection == null)
			{
				Data.Workspace.Current.HRSFX032000Collection = new List<HRSFX032000>();
			}
			if (CheckChartNotExceedLimit())
			{
				if (templateSetting != null)
				{
					HRSFX032000 chart = CreateChart(id, copiedChart);

					// load template from setting
					chart.loadTemplateByTemplateSetting(templateSetting);
				}
			}
		}

		/// <summary>
		/// Builds, registers and shows one chart in the current workspace and returns it. The
		/// template is loaded afterwards by the callers.
		/// </summary>
		private HRSFX032000 CreateChart(string id, HRSFX032000 copiedChart = null)
		{
			ToolStripMenuItem mnuChart = (ToolStripMenuItem)mnuBar.Items[5];

			// Create Chart Form
			HRSFX032000 chart = new HRSFX032000();
			// The chart is added to HRSFX032000Collection together with an empty FormInfo in
			// Form032000Collection. CheckChartNotExceedLimit removes entries from both lists at
			// the same index, so the two lists must stay aligned.
			chart.Workspace = Data.Workspace.Current;
			chart.TemplateID = id;

			// The count is taken before the chart is added, so the cascade loop below compares the
			// new chart only with charts that already existed.
			int _chartCntOrg = Data.Workspace.Current.HRSFX032000Collection.Count;

			// add chart to list of chart
			Data.Workspace.Current.AddFormToHRSFX32000Collection(chart);

			// add info of new chart
			Data.Workspace.Current.Form032000Collection.Add(new Data.Workspace.FormInfo());

			chart.VisibleState = 1;
			chart.FormState = Penguin.Forms.FormState.Open;

			// Set font size
			chart.FontSize(Data.Workspace.FontSize);

			// Set tooltip
			chart.Tooltip(Data.Workspace.TooltipVisible);

			#region Window Menu
			// Chart Menu
			chart.MenuItem = new ToolStripMenuItem();
			chart.MenuItem.Text = chart.Text;
			// Both menu items get the same Name: a marker, the workspace index, FormId and GUID
			// joined by a separator. The Name is what the window-management code matches for
			// duplicates and passes to GetIndexMenuItem.
			chart.MenuItem.Name = js.bta(120963) +
				   Data.Workspace.Workspaces.IndexOf(Data.Workspace.Current).ToString() + js.bta(122705)
				   + chart.FormId + js.bta(122705) + chart.GUID;
			chart.MenuItem.Click += itemChart_Click;

			// Chart Menu in Window Management menu
			chart.MenuItemWindowManagement = new ToolStripMenuItem();
			chart.MenuItemWindowManagement.Text = chart.Text;
			chart.MenuItemWindowManagement.Name = js.bta(120963) +
				   Data.Workspace.Workspaces.IndexOf(Data.Workspace.Current).ToString() + js.bta(122705)
				   + chart.FormId + js.bta(122705) + chart.GUID;
			chart.MenuItemWindowManagement.Click += itemChart_Click;


			// Add sub menu item to window menu
			CreateSubFormMenu(chart.MenuItem);
			CreateSubFormMenuWindowManagement(chart.MenuItemWindowManagement);

			// Add menu to menu chart
			mnuChart.DropDownItems.Add(chart.MenuItem);

			// add chart menu to window management menu
			AddMenuItemToWindowManagementMenu(chart.MenuItemWindowManagement);
			#endregion

			if (copiedChart != null)
			{
				

				// set location for calc W position
				chart.Attached = copiedChart.Attached;
				// Both branches park the chart at (-9999, -9999) until ShowWd has run, and only
				// then move it to the workspace's LocationPoint.
				chart.Location = new Point(-9999, -9999);

				chart.Size = copiedChart.Size;

				chart.DetachedInfo._size = copiedChart.DetachedInfo._size;
				chart.AttachedInfo._size = copiedChart.AttachedInfo._size;

				if(copiedChart.TopMost)
				{
					chart.ShowTopMost();
				}

				// A copied chart starts hidden, with the size, attachment and TopMost of its
				// source.
				chart.Visible = false;
				chart.WindowState = copiedChart.WindowState;
			}
			else
			{
				chart.Visible = true;

				chart.Attached = true;
				chart.Location = new Point(-9999, -9999);
				chart.Size = new System.Drawing.Size(616, 336); // default size
				chart.DetachedInfo._size = new System.Drawing.Size(616, 336);
			}

			chart.MinimumSize = ThemeStore.GetInstance().WindowMinimumSize;
			chart.ShowWd(true);

			// This replaces the off-screen parking position. The cascade below may still move it.
			chart.Location = Data.Workspace.Current.LocationPoint;

			// Set anchor
			if (copiedChart == null && PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm32000)
			{
				
				if (Data.Workspace.Anchor)
				{
					if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize.Height != 25)
					{
						chart.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize;
					}

					// For example, a LocationPoint of (100,100) becomes (120,120). If an earlier
					// chart sits at (120,120), the chart moves on to (140,140).
					chart.Location = new Point(chart.Location.X + 20, chart.Location.Y + 20);

					for (int index = 0; index < _chartCntOrg; index++)
					{
						if (Data.Workspace.Current.HRSFX032000Collection[index].Location == chart.Location)
						{
							chart.Location = new Point(chart.Location.X + 20, chart.Location.Y + 20);
						}

						// using all area of screen
						if (_mdiClient != null)
						{
							// After each earlier chart is checked, a location at or past the MDI
							// client's width or height restarts the chart at (1,1).
							if (chart.Location.X < _mdiClient.ClientSize.Width)
							{
								if (chart.Location.Y < _mdiClient.ClientSize.Height)
								{
									continue;
								}
							}

							chart.Location = new Point(1, 1);
						}
					}
				}


				// AttachedOldSize and AttachedOldLocation come from the template even when
				// Data.Workspace.Anchor is off.
				chart.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize;
				chart.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormLocation;
			}

			chart.BringToFront();
			chart.Activate();

			return chart;
		}
		/// <summary>
		/// Same as CreateChart, but the chart follows an unanchored parent: it is created
		/// unattached, takes the parent's TopMost, and is placed by CommonUtility.GetScreenCenterLocation.
		/// </summary>
		private HRSFX032000 CreateChartByRateScreen(string id, MDIForm parentForm = null)
		{
			ToolStripMenuItem mnuChart = (ToolStripMenuItem)mnuBar.Items[5];

			// Create Chart Form
			HRSFX032000 chart = new HRSFX032000();
			chart.Workspace = Data.Workspace.Current;
			chart.TemplateID = id;

			int _chartCntOrg = Data.Workspace.Current.HRSFX032000Collection.Count;

			// add chart to list of chart
			Data.Workspace.Current.AddFormToHRSFX32000Collection(chart);

			// add info of new chart
			Data.Workspace.Current.Form032000Collection.Add(new Data.Workspace.FormInfo());

			chart.VisibleState = 1;
			chart.FormState = Penguin.Forms.FormState.Open;

			// Set font size
			chart.FontSize(Data.Workspace.FontSize);

			// Set tooltip
			chart.Tooltip(Data.Workspace.TooltipVisible);

			#region Window Menu
			// Chart Menu
			chart.MenuItem = new ToolStripMenuItem();
			chart.MenuItem.Text = chart.Text;
			chart.MenuItem.Name = js.bta(122461) +
				   Data.Workspace.Workspaces.IndexOf(Data.Workspace.Current).ToString() + js.bta(122410)
				   + chart.FormId + js.bta(122410) + chart.GUID;
			chart.MenuItem.Click += itemChart_Click;

			// Chart Menu in Window Management menu
			chart.MenuItemWindowManagement = new ToolStripMenuItem();
			chart.MenuItemWindowManagement.Text = chart.Text;
			chart.MenuItemWindowManagement.Name = js.bta(122461) +
				   Data.Workspace.Workspaces.IndexOf(Data.Workspace.Current).ToString() + js.bta(122410)
				   + chart.FormId + js.bta(122410) + chart.GUID;
			chart.MenuItemWindowManagement.Click += itemChart_Click;


			// Add sub menu item to window menu
			CreateSubFormMenu(chart.MenuItem);
			CreateSubFormMenuWindowManagement(chart.MenuItemWindowManagement);

			// Add menu to menu chart
			mnuChart.DropDownItems.Add(chart.MenuItem);

			// add chart menu to window management menu
			AddMenuItemToWindowManagementMenu(chart.MenuItemWindowManagement);
			#endregion
			// An unanchored parent gives an unattached chart with the default size in both size
			// records. The chart copies the parent's TopMost and starts hidden.
			if(parentForm != null && !parentForm.Attached)
			{
				// set location for calc W position
				chart.Attached = false;
				chart.Location = new Point(-9999, -9999);
				chart.Size = new System.Drawing.Size(616, 336); // default size
				

				chart.AttachedInfo._size = new System.Drawing.Size(616, 336);
				chart.DetachedInfo._size = new System.Drawing.Size(616, 336);

				if (parentForm.TopMost)
				{
					chart.ShowTopMost();
				}
				chart.Visible = false;
			}
			else
			{
				chart.Visible = true;

				chart.Attached = true;
				chart.Location = new Point(-9999, -9999);
				chart.Size = new System.Drawing.Size(616, 336); // default size
				chart.DetachedInfo._size = new System.Drawing.Size(616, 336);
			}


			chart.MinimumSize = ThemeStore.GetInstance().WindowMinimumSize;
			chart.ShowWd(true);
			// A chart for an unanchored parent is centred on that parent through
			// GetScreenCenterLocation; otherwise it uses the workspace point.
			if (parentForm != null && !parentForm.Attached)
			{
				chart.Location = CommonUtility.GetScreenCenterLocation(chart, parentForm);
			}
			else
			{
				chart.Location = Data.Workspace.Current.LocationPoint;
			}

			// Set anchor
			if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm32000)
			{

				// There is no copy check here, so with Anchor on, this block also offsets and
				// resizes a chart that was centred on its parent.
				if (Data.Workspace.Anchor)
				{
					if (PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize.Height != 25)
					{
						chart.Size = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize;
					}

					chart.Location = new Point(chart.Location.X + 20, chart.Location.Y + 20);

					for (int index = 0; index < _chartCntOrg; index++)
					{
						if (Data.Workspace.Current.HRSFX032000Collection[index].Location == chart.Location)
						{
							chart.Location = new Point(chart.Location.X + 20, chart.Location.Y + 20);
						}

						// using all area of screen
						if (_mdiClient != null)
						{
							if (chart.Location.X < _mdiClient.ClientSize.Width)
							{
								if (chart.Location.Y < _mdiClient.ClientSize.Height)
								{
									continue;
								}
							}

							chart.Location = new Point(1, 1);
						}
					}
				}


				chart.AttachedOldSize = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormSize;
				chart.AttachedOldLocation = PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor32000.FormLocation;
			}

			chart.BringToFront();
			chart.Activate();

			return chart;
		}

		/// <summary>
		/// Removes closed charts from every workspace, then counts the open charts in the current
		/// workspace and in all workspaces. It refuses at 64 in total, warns at 20 or at 8 in the
		/// current workspace, and returns whether a chart may be added.
		/// </summary>
		bool CheckChartNotExceedLimit()
		{
			int _chartCountCurr = 0;
			int _chartCountAll = 0;
			bool _resultRet = true;

			ToolStripMenuItem mnuChart = (ToolStripMenuItem)mnuBar.Items[5];

			// delete charts were closed
			for (int wsIndex = 0; wsIndex < Data.Workspace.Workspaces.Count; wsIndex++)
			{
				Data.Workspace ws = Data.Workspace.Workspaces[wsIndex];

				if (ws == Data.Workspace.Current)
				{
					// current workspace
					while (_chartCountCurr < ws.HRSFX032000Collection.Count)
					{
						HRSFX032000 retChart = ws.HRSFX032000Collection[_chartCountCurr];
						if (retChart.FormState == Penguin.Forms.FormState.Close)
						{
							ws.HRSFX032000Collection.Remove(retChart);
							ws.Form032000Collection.RemoveAt(_chartCountCurr);

							mnuChart.DropDownItems.Remove(retChart.MenuItem);
						}
						else
						{
							_chartCountCurr++;
							_chartCountAll++;
						}
					}

				}
				else
				{
					// other workspace
					for (int formIndex = ws.HRSFX032000Collection.Count - 1; formIndex >= 0; formIndex--)
					{
						HRSFX032000 retChart = ws.HRSFX032000Collection[formIndex];
						if (retChart.FormState == Penguin.Forms.FormState.Close)
						{
							ws.HRSFX032000Collection.Remove(retChart);
							ws.Form032000Collection.RemoveAt(formIndex);
						}
						else
						{
							_chartCountAll++;
						}
					}

				}
			}

			// 64 open charts across all workspaces shows a message and refuses.
			if (_chartCountAll >= 64)
			{
				CommonUtility.ShowMessage(string.Format(rmMsg.GetString(js.bta(122576), _culInfo), Environment.NewLine),
					rmTxt.GetString(js.bta(122567), _culInfo),
						string.Format(rmMsg.GetString(js.bta(122545), _culInfo), Environment.NewLine),
						this);

				_resultRet = false;
			}
			else if (_chartCountCurr >= 20)
			{
				CommonUtility.ShowMessage(rmMsg.GetString(js.bta(122576), _culInfo),
					rmTxt.GetString(js.bta(122567), _culInfo), string.Format(rmMsg.GetString(js.bta(122540), _culInfo), Environment.NewLine),
					this);
			}
			else if (_chartCountCurr >= 8 &&
					Data.Workspace.IsShowChartWarning)
			{
				ResourceManager resourceManagerOrder = new ResourceManager(typeof(Order));

				HRSFX031006 frm = new HRSFX031006(true);
				
				frm.Text = rmMsg.GetString(js.bta(122576), _culInfo);
				frm.TextContent = string.Format(rmMsg.GetString(js.bta(122522), _culInfo),
					Environment.NewLine);
				frm.TextOKButton = resourceManagerOrder.GetString(js.bta(122228), _culInfo);
				frm.TextCancelButton = resourceManagerOrder.GetString(js.bta(122216), _culInfo);
				frm.TextCheckBox = rmMsg.GetString(js.bta(122176), _culInfo);

				frm.StartPosition = FormStartPosition.CenterScreen;
				frm.ShowDialog(CommonUtility.GetTopMostForm(this));
				frm.Dispose();

				if (frm.DialogResult == DialogResult.OK)
				{
					if (frm.IsCheck)
					{
						// not show next time
						Data.Workspace.IsShowChartWarning = false;
					}
					frm.Dispose();
				}
				else
				{
					frm.Dispose();
					_resultRet = false;
				}
			}

			// This is the hard cap on the current workspace after the purge. With 20 charts, the
			// result is false even though the message above was only a notice.
			if(Data.Workspace.Current.HRSFX032000Collection.Count >= 20)
			{
				_resultRet = false;
			}

			return _resultRet;
		}

		/// <summary>
		/// Shows the default chart template dialog centred on this form. The method always returns
		/// false.
		/// </summary>
		public bool ChartAddAsDefault()
		{
			// default setting form template
			HRSFX032008 frm = new HRSFX032008(this);
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.Tooltip(Data.Workspace.TooltipVisible);
			frm.FontSize(Data.Workspace.FontSize);

			frm.StartPosition = FormStartPosition.Manual;
			frm.Location = CommonUtility.GetCenterLocation(this, frm.Bounds);
			MakeValidFormLocation(frm);
			frm.ShowDialog(CommonUtility.GetTopMostForm(this));
			frm.Dispose();

			return false;
		}

		#endregion

		/// <summary>
		/// Builds a window submenu under menuItem. Each sub-item uses the same resource key for its
		/// Name and its text, and all of them route to mnuItem_Click. The horizontal tile item is
		/// left out for names that contain either of two markers. Tooltips are set only when
		/// Workspace.TooltipVisible is on and are empty otherwise.
		/// </summary>
		private void CreateSubFormMenu(ToolStripMenuItem menuItem)
		{
			// cascade
			ToolStripMenuItem itemCascade = new ToolStripMenuItem();
			itemCascade.Name = js.bta(121867);
			itemCascade.Text = rm.GetString(js.bta(121867), _culInfo);
			itemCascade.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemCascade);

			// tile vertically
			ToolStripMenuItem itemTileVertical = new ToolStripMenuItem();
			itemTileVertical.Text = rm.GetString(js.bta(121992), _culInfo);
			itemTileVertical.Name = js.bta(121992);
			itemTileVertical.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemTileVertical);

			if (!menuItem.Name.Contains(js.bta(119659)) && !menuItem.Name.Contains(js.bta(119625)))
			{
				// tile horizontally
				ToolStripMenuItem itemTileHorizontal = new ToolStripMenuItem();
				itemTileHorizontal.Text = rm.GetString(js.bta(119592), _culInfo);
				itemTileHorizontal.Name = js.bta(119592);
				itemTileHorizontal.Click += mnuItem_Click;
				menuItem.DropDownItems.Add(itemTileHorizontal);
			}

			// anchor
			ToolStripMenuItem itemAttach = new ToolStripMenuItem();
			itemAttach.Name = js.bta(119540);
			itemAttach.Text = rm.GetString(js.bta(119540), _culInfo);

			if (Workspace.TooltipVisible)
			{
				itemAttach.ToolTipText = rm.GetString(js.bta(119509), _culInfo);
			}
			else
			{
				itemAttach.ToolTipText = "";
			}

			itemAttach.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemAttach);

			// unanchored
			ToolStripMenuItem itemUnattach = new ToolStripMenuItem();
			itemUnattach.Name = js.bta(119486);
			itemUnattach.Text = rm.GetString(js.bta(119486), _culInfo);

			if (Workspace.TooltipVisible)
			{
				itemUnattach.ToolTipText = rm.GetString(js.bta(119469), _culInfo);
			}
			else
			{
				itemUnattach.ToolTipText = "";
			}

			itemUnattach.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemUnattach);

			// always on top
			ToolStripMenuItem itemAlwaysOnTop = new ToolStripMenuItem();
			itemAlwaysOnTop.Text = rm.GetString(js.bta(119158), _culInfo);
			itemAlwaysOnTop.Name = js.bta(119158);

			if (Workspace.TooltipVisible)
			{
				itemAlwaysOnTop.ToolTipText = rm.GetString(js.bta(119151), _culInfo);
			}
			else
			{
				itemAlwaysOnTop.ToolTipText = "";
			}

			itemAlwaysOnTop.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemAlwaysOnTop);

			// close
			ToolStripMenuItem itemClose = new ToolStripMenuItem();
			itemClose.Name = js.bta(119095);
			itemClose.Text = rm.GetString(js.bta(119095), _culInfo);
			itemClose.Click += mnuItem_Click;
			menuItem.DropDownItems.Add(itemClose);
		}

		#endregion

	}
}
