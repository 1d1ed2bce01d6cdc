/*
 * Runs a mandatory update check through AutoUpdater.NET and records the outcome in static flags
 * for other code to read. CheckUpdate configures the library and starts it. The library then calls
 * AutoUpdaterOnCheckForUpdateEvent, which shows AutoUpdateForm for a mandatory update, downloads
 * it on OK and exits. EndAutoUpdate is set when the handler returns normally.
 */
using AutoUpdaterDotNET;
using Penguin.Forms;
using System;
using System.Windows.Forms;

namespace Penguin.AppCode
{
	internal class AutoUpdate
	{
		/// <summary>
		/// Set only when the handler receives null args.
		/// </summary>
		public static bool ConnectionFailed;

		public static bool EndAutoUpdate;

		public static bool AppEnd;

		public static string SettingFolderPath = "";

		/// <summary>
		/// Folder, under the settings folder, that holds the copy of the base application.
		/// </summary>
		public const string strBaseApp = "BaseApp";

		public static void CheckUpdate()
		{
			AutoUpdater.ShowSkipButton = false;
			AutoUpdater.ShowRemindLaterButton = false;
			AutoUpdater.Mandatory = true;
			AutoUpdater.ReportErrors = false;
			AutoUpdater.RunUpdateAsAdmin = false;
			AutoUpdater.CheckForUpdateEvent += AutoUpdaterOnCheckForUpdateEvent;
			AutoUpdater.Start(js.bta(290522));
		}

		public static void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
		{
			// flag stays true only on the mandatory-update branch, so AppEnd ends up true whether
			// that dialog was accepted or cancelled. No update, a non-mandatory update, or null
			// args leave AppEnd false.
			bool flag = true;
			if (args != null)
			{
				if (args.IsUpdateAvailable)
				{
					if (args.Mandatory)
					{
						AutoUpdateForm autoUpdateForm = new AutoUpdateForm();
						autoUpdateForm.CurrentVersion = args.CurrentVersion.ToString();
						autoUpdateForm.InstalledVersion = args.InstalledVersion.ToString();
						if (autoUpdateForm.ShowDialog() == DialogResult.OK)
						{
							try
							{
								if (AutoUpdater.DownloadUpdate())
								{
									Application.Exit();
								}
								else
								{
									MessageBox.Show(js.bta(290443), AutoUpdateConstMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
									Application.Exit();
								}
							}
							catch (Exception ex)
							{
								Console.WriteLine(ex.ToString() + js.bta(290294) + ex.StackTrace);
								MessageBox.Show(js.bta(287433), AutoUpdateConstMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						else
						{
							AutoUpdate.AppEnd = true;
						}
					}
					else
					{
						flag = false;
					}
				}
				else
				{
					flag = false;
				}
			}
			else
			{
				// Null args count as a failed connection: ConnectionFailed is set and an error box
				// is shown.
				flag = false;
				AutoUpdate.ConnectionFailed = true;
				MessageBox.Show(js.bta(287433), AutoUpdateConstMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if (flag)
			{
				AutoUpdate.AppEnd = true;
			}
			AutoUpdate.EndAutoUpdate = true;
		}
	}
}
