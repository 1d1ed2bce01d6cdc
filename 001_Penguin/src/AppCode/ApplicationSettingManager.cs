/*
 * Stores one PenguinApplicationSetting object as XML encrypted with AesHelper, in a main file and
 * a backup file under a per-user settings folder. Instance() must run before the first save or
 * load, because it sets both file paths from GetSettingDirectoryPath and
 * GetBackupSettingDirectoryPath. Until then the main path points into the startup folder and the
 * backup path is empty. Saving serializes the object to a string, encrypts it and writes it;
 * loading reads the file, decrypts it and deserializes it. LoadApplicationSetting creates and
 * saves defaults when no main file exists, then passes the object through RemoveRUBCurrency and
 * Credential.Load. Failures are written to the log file and returned as false, null or an empty
 * string instead of being thrown.
 */
using Penguin.AppCode.Data.Setting;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Penguin.AppCode
{
	/// <summary>
	/// Single shared instance; the file paths are static, so every caller works on the same two
	/// files.
	/// </summary>
	public class ApplicationSettingManager
	{
		private const string SETTING_DIRECTORY_NAME = "SettingDirectory";

		private const string BACKUP_SETTING_DIRECTORY_NAME = "BackupSettingDirectory";

		private const string APP_SETTING_FILE_NAME = "ApplicationSetting.xml";

		/// <summary>
		/// Startup-folder default that Instance() overwrites; a save or load made before Instance()
		/// runs uses this path.
		/// </summary>
		private static string APP_SETTING_PATH = Path.Combine(Application.StartupPath, js.bta(289313));

		/// <summary>
		/// Stays empty until Instance() fills it, so backup saves and loads need Instance() to have
		/// run first.
		/// </summary>
		private static string APP_BACKUP_SETTING_PATH = "";

		private static ApplicationSettingManager _instance = null;

		/// <summary>
		/// Serializes obj into an indented XML string, encrypts the whole string and overwrites the
		/// main settings file with the result. Returns true on success; any exception, including a
		/// null obj or a missing folder, is logged with its stack trace and gives false.
		/// </summary>
		public bool SaveApplicationSetting(PenguinApplicationSetting obj)
		{
			try
			{
				string text = "";
				using (StringWriter stringWriter = new StringWriter())
				{
					CommonUtility.WriteLog("SaveApplicationSetting start pass = " + APP_SETTING_PATH, ThemeStore.GetInstance().LogFilePath);
					XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
					xmlWriterSettings.Indent = true;
					xmlWriterSettings.Encoding = Encoding.Default;
					// obj.GetType() is used, so the object is serialized with its runtime type.
					XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
					using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings))
					{
						xmlSerializer.Serialize(xmlWriter, obj);
					}
					// The XmlWriter is disposed before this line, so all of its output has been
					// flushed into stringWriter when the text is read.
					text = stringWriter.ToString();
					text = Penguin.Core.Security.AesHelper.Encrypt(text);
				}
				// A StreamWriter opened on a path creates or truncates the file, so the earlier
				// contents are replaced entirely.
				using (StreamWriter streamWriter = new StreamWriter(APP_SETTING_PATH))
				{
					streamWriter.Write(text);
					streamWriter.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return false;
			}
		}

		/// <summary>
		/// Same steps as SaveApplicationSetting, aimed at APP_BACKUP_SETTING_PATH; while that path
		/// is still empty the StreamWriter throws and the method returns false.
		/// </summary>
		public bool SaveBackupApplicationSetting(PenguinApplicationSetting obj)
		{
			try
			{
				string text = "";
				using (StringWriter stringWriter = new StringWriter())
				{
					CommonUtility.WriteLog("SaveBackupApplicationSetting start pass = " + APP_BACKUP_SETTING_PATH, ThemeStore.GetInstance().LogFilePath);
					XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
					xmlWriterSettings.Indent = true;
					xmlWriterSettings.Encoding = Encoding.Default;
					XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
					using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, xmlWriterSettings))
					{
						xmlSerializer.Serialize(xmlWriter, obj);
					}
					text = stringWriter.ToString();
					text = Penguin.Core.Security.AesHelper.Encrypt(text);
				}
				using (StreamWriter streamWriter = new StreamWriter(APP_BACKUP_SETTING_PATH))
				{
					streamWriter.Write(text);
					streamWriter.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return false;
			}
		}

		/// <summary>
		/// Returns the main settings. If the main file is missing it builds defaults, saves them,
		/// and also saves a backup when none exists; otherwise it decrypts and deserializes the
		/// file. Either way the result then goes through RemoveRUBCurrency and Credential.Load(). A
		/// file that fails to decrypt or deserialize is logged and gives null, so callers must
		/// handle null.
		/// </summary>
		public PenguinApplicationSetting LoadApplicationSetting()
		{
			PenguinApplicationSetting penguinApplicationSetting = null;
			try
			{
				CommonUtility.WriteLog("LoadApplicationSetting start pass = " + APP_SETTING_PATH, ThemeStore.GetInstance().LogFilePath);
				if (!File.Exists(APP_SETTING_PATH))
				{
					penguinApplicationSetting = this.CreatePatchFile();
					// The save results are not checked: a failed write still returns the in-memory
					// defaults.
					this.SaveApplicationSetting(penguinApplicationSetting);
					// An existing backup is left alone, so recreating a deleted main file does not
					// overwrite the older backup.
					if (!File.Exists(APP_BACKUP_SETTING_PATH))
					{
						this.SaveBackupApplicationSetting(penguinApplicationSetting);
					}
				}
				else
				{
					new XmlSerializer(typeof(PenguinApplicationSetting));
					StreamReader streamReader = new StreamReader(APP_SETTING_PATH);
					string text = streamReader.ReadToEnd();
					text = Penguin.Core.Security.AesHelper.Decrypt(text);
					streamReader.Close();
					// The decrypted string is turned into UTF-16 (Encoding.Unicode) bytes for the
					// deserializer to read.
					using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(text)))
					{
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(PenguinApplicationSetting));
						penguinApplicationSetting = (PenguinApplicationSetting)xmlSerializer.Deserialize(stream);
					}
				}
				// Runs on both the default and the loaded path; the cleaned object is not written
				// back to disk here.
				this.RemoveRUBCurrency(penguinApplicationSetting);
				penguinApplicationSetting.Credential.Load();
				return penguinApplicationSetting;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return null;
			}
		}

		/// <summary>
		/// Removes or blanks, in place, every entry that matches the value from js.bta(290968)
		/// across the screen settings. It also drops chart comment and alert entries whose RateType
		/// matches two other values. Each section is skipped when its container is null.
		/// </summary>
		private void RemoveRUBCurrency(PenguinApplicationSetting appSetting)
		{
			if (appSetting.EconomicIndicatorSettings != null)
			{
				foreach (EconomicIndicatorSetting economicIndicatorSetting in appSetting.EconomicIndicatorSettings)
				{
					if (economicIndicatorSetting.LstCurrencyCode.Contains(js.bta(290968)))
					{
						economicIndicatorSetting.LstCurrencyCode.Remove(js.bta(290968));
					}
				}
			}
			if (appSetting.ListOrderSetting != null)
			{
				// num is the shift added to each later row's Index; it becomes -1 once a row is
				// removed, so the rows behind it move up by one.
				int num = 0;
				for (int i = 0; i < appSetting.ListOrderSetting.RowList.Count; i++)
				{
					GridViewRowSetting gridViewRowSetting = appSetting.ListOrderSetting.RowList[i];
					gridViewRowSetting.Index += num;
					if (gridViewRowSetting.SymbolCode == js.bta(290968))
					{
						appSetting.ListOrderSetting.RowList.RemoveAt(i);
						num = -1;
						// Stepping i back re-reads position i, which now holds the row that
						// followed the removed one, so that row is shifted too. Example: rows with
						// Index 0, 1, 2 where row 1 matches; row 1 is removed, the old row 2 is
						// revisited at i = 1 and its Index goes from 2 to 1.
						i--;
					}
				}
			}
			if (appSetting.RateListSettings != null)
			{
				foreach (RateListSetting rateListSetting in appSetting.RateListSettings)
				{
					if (rateListSetting.CPList.Contains(js.bta(290968)))
					{
						rateListSetting.CPList.Remove(js.bta(290968));
						// The display count drops along with the list.
						rateListSetting.CPDisplayCount--;
					}
					// A count of 0 is raised back to 1, so at least one slot stays shown. Example:
					// a list holding only the removed pair with count 1 ends empty with count 1.
					if (rateListSetting.CPDisplayCount == 0)
					{
						rateListSetting.CPDisplayCount = 1;
					}
				}
			}
			if (appSetting.RatePanelScreen != null)
			{
				foreach (Data.Setting.RatePanelSetting ratePanelSetting in appSetting.RatePanelScreen.LstRatePanel)
				{
					if (ratePanelSetting.CurrencyPairList.Contains(js.bta(290968)))
					{
						ratePanelSetting.CurrencyPairList.Remove(js.bta(290968));
						// Same count rule as RateListSettings: lowered on removal, then kept at 1
						// or more.
						ratePanelSetting.CurrencyPairDisplayCnt--;
					}
					if (ratePanelSetting.CurrencyPairDisplayCnt == 0)
					{
						ratePanelSetting.CurrencyPairDisplayCnt = 1;
					}
				}
			}
			if (appSetting.OpenOrderScreen != null)
			{
				foreach (OpenOrderSetting openOrderSetting in appSetting.OpenOrderScreen.LstOpenOrder)
				{
					// A single-pair setting is blanked to an empty string instead of being
					// removed, so the number of screen entries stays the same.
					if (openOrderSetting.CurrencyPair.Equals(js.bta(290968)))
					{
						openOrderSetting.CurrencyPair = "";
					}
				}
			}
			if (appSetting.ListRepeatOrderScreen != null)
			{
				foreach (RepeatOrderSetting repeatOrderSetting in appSetting.ListRepeatOrderScreen.LstRepeatOrder)
				{
					if (repeatOrderSetting.CurrencyPair.Equals(js.bta(290968)))
					{
						repeatOrderSetting.CurrencyPair = "";
					}
				}
			}
			if (appSetting.QuickOrderScreen != null)
			{
				if (appSetting.QuickOrderScreen.LstQuickOrder != null)
				{
					foreach (QuickOrderSaveSetting quickOrderSaveSetting in appSetting.QuickOrderScreen.LstQuickOrder)
					{
						if (quickOrderSaveSetting.CurrencyPair.Equals(js.bta(290968)))
						{
							quickOrderSaveSetting.CurrencyPair = "";
						}
					}
				}
				if (appSetting.QuickOrderScreen.LstQuickOrderHorizontal != null)
				{
					foreach (QuickOrderSaveSetting quickOrderSaveSetting2 in appSetting.QuickOrderScreen.LstQuickOrderHorizontal)
					{
						if (quickOrderSaveSetting2.CurrencyPair.Equals(js.bta(290968)))
						{
							quickOrderSaveSetting2.CurrencyPair = "";
						}
					}
				}
				if (appSetting.QuickOrderScreen.LstQuickOrderLarge != null)
				{
					foreach (QuickOrderSaveSetting quickOrderSaveSetting3 in appSetting.QuickOrderScreen.LstQuickOrderLarge)
					{
						if (quickOrderSaveSetting3.CurrencyPair.Equals(js.bta(290968)))
						{
							quickOrderSaveSetting3.CurrencyPair = "";
						}
					}
				}
				if (appSetting.Chart.CommentSettings != null && appSetting.Chart.CommentSettings.Count > 0)
				{
					// Walking from the end lets RemoveAt run without skipping the element that
					// slides into the freed slot.
					for (int j = appSetting.Chart.CommentSettings.Count - 1; j >= 0; j--)
					{
						// Comment settings and alert settings are matched against two different
						// RateType values.
						if (appSetting.Chart.CommentSettings[j].RateType == js.bta(290958))
						{
							appSetting.Chart.CommentSettings.RemoveAt(j);
						}
					}
				}
				if (appSetting.Chart.AlertSettings != null && appSetting.Chart.AlertSettings.Count > 0)
				{
					for (int k = appSetting.Chart.AlertSettings.Count - 1; k >= 0; k--)
					{
						if (appSetting.Chart.AlertSettings[k].RateType == js.bta(292725))
						{
							appSetting.Chart.AlertSettings.RemoveAt(k);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the backup file the same way as the main file, but returns null when the file does
		/// not exist and does not run RemoveRUBCurrency or Credential.Load on the result.
		/// </summary>
		public PenguinApplicationSetting LoadBackupApplicationSetting()
		{
			PenguinApplicationSetting result = null;
			try
			{
				CommonUtility.WriteLog("LoadBackupApplicationSetting start pass = " + APP_BACKUP_SETTING_PATH, ThemeStore.GetInstance().LogFilePath);
				if (File.Exists(APP_BACKUP_SETTING_PATH))
				{
					new XmlSerializer(typeof(PenguinApplicationSetting));
					StreamReader streamReader = new StreamReader(APP_BACKUP_SETTING_PATH);
					string text = streamReader.ReadToEnd();
					text = Penguin.Core.Security.AesHelper.Decrypt(text);
					streamReader.Close();
					using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(text)))
					{
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(PenguinApplicationSetting));
						result = (PenguinApplicationSetting)xmlSerializer.Deserialize(stream);
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return null;
			}
		}

		/// <summary>
		/// Deletes only the main file and leaves the backup untouched; a failed delete is logged
		/// and not rethrown.
		/// </summary>
		public void DeleteApplicationSetting()
		{
			if (File.Exists(APP_SETTING_PATH))
			{
				try
				{
					File.Delete(APP_SETTING_PATH);
				}
				catch (Exception ex)
				{
					CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				}
			}
		}

		/// <summary>
		/// Builds defaults with new Credentials, ChartSettings, ApplicationSetting and
		/// ColorThemeSetting objects, passing true to the constructors of the first two.
		/// </summary>
		private PenguinApplicationSetting CreatePatchFile()
		{
			try
			{
				PenguinApplicationSetting penguinApplicationSetting = new PenguinApplicationSetting();
				penguinApplicationSetting.Credential = new Penguin.AppCode.Data.Setting.Credentials(true);
				penguinApplicationSetting.Chart = new Penguin.AppCode.Chart.Data.ChartSettings(true);
				penguinApplicationSetting.AppSetting = new Penguin.AppCode.Data.Setting.ApplicationSetting();
				penguinApplicationSetting.ThemeSetting = new ColorThemeSetting();
				return penguinApplicationSetting;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return null;
			}
		}

		/// <summary>
		/// On the first call it resolves both folders (which may create the base folder) and points
		/// both paths at the same file name inside the main and backup folders, then creates the
		/// instance. Later calls return that instance unchanged.
		/// </summary>
		public static ApplicationSettingManager Instance()
		{
			if (ApplicationSettingManager._instance == null)
			{
				ApplicationSettingManager.APP_SETTING_PATH = Path.Combine(ApplicationSettingManager.GetSettingDirectoryPath(), js.bta(292507));
				ApplicationSettingManager.APP_BACKUP_SETTING_PATH = Path.Combine(ApplicationSettingManager.GetBackupSettingDirectoryPath(), js.bta(292507));
				ApplicationSettingManager._instance = new ApplicationSettingManager();
			}
			return ApplicationSettingManager._instance;
		}

		/// <summary>
		/// Builds the base folder from an ancestor of the roaming ApplicationData folder plus a
		/// suffix that ends with the assembly name, and creates the folder if needed. For example,
		/// with ApplicationData at ...\AppData\Roaming, an OS major version below 6 uses
		/// ...\AppData and version 6 or later uses the profile folder. On error it logs and returns
		/// an empty string, so the Path.Combine calls below then give relative paths.
		/// </summary>
		public static string GetPenguinDefaultSettingPath()
		{
			try
			{
				// GetEntryAssembly can return null when the process was not started from a managed
				// executable, so this class's own assembly supplies the name in that case.
				string text = js.bta(292214) + (Assembly.GetEntryAssembly() ?? typeof(ApplicationSettingManager).Assembly).GetName().Name;
				string fullName = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
				string fullName2 = Directory.GetParent(fullName).FullName;
				string text2 = string.Empty;
				if (Environment.OSVersion.Version.Major < 6)
				{
					text2 = fullName + text;
				}
				else
				{
					text2 = fullName2 + text;
				}
				if (!Directory.Exists(text2))
				{
					Directory.CreateDirectory(text2);
				}
				return text2;
			}
			catch (Exception ex)
			{
				CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
				return string.Empty;
			}
		}

		/// <summary>
		/// Sub-folder of the base settings folder that holds the main settings file.
		/// </summary>
		public static string GetSettingDirectoryPath()
		{
			return Path.Combine(ApplicationSettingManager.GetPenguinDefaultSettingPath(), js.bta(289563));
		}

		/// <summary>
		/// Sibling sub-folder that holds the backup copy of the settings file.
		/// </summary>
		public static string GetBackupSettingDirectoryPath()
		{
			return Path.Combine(ApplicationSettingManager.GetPenguinDefaultSettingPath(), js.bta(289345));
		}
	}
}
