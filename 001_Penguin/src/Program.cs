/*
 * Entry point that prepares the process and then shows one form at a time until told to stop. It
 * enables TLS protocols, sets the Japanese culture, chooses a per-user settings folder, fixes the
 * log level from the EndLog file, and loads or migrates AppConfig, restoring templates when the
 * saved flag asks for it. A shared runningForm value, first picked from marker files in the
 * settings folder, drives a loop that runs the matching form. The forms can change that value to
 * choose the next one. A configuration error deletes the settings and base-app folders and
 * restarts the application.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.Deployment.Application;
using System.Resources;
using System.Globalization;
using System.Net;
using Penguin.Data;
using System.Web;
using System.Reflection;
using System.Threading;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data;
using Penguin.AppCode;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Forms;

namespace Penguin
{
    internal static class Program
    {
        /// <summary>
        /// Drives the loop in Main. Because it is public and static, the forms run by that loop can
        /// set it to choose the next screen, and None ends the loop and the program.
        /// </summary>
        public static Penguin.Program.MainForm runningForm;
        /// <summary>
        /// These start relative to the startup folder, but Main points them into the settings
        /// folder before any of them is read. A que file selects AutoLogin, a mess file selects
        /// LoginMess, and EndLog holds the log level.
        /// </summary>
        private static string PATH = Application.StartupPath + @"\que";
        private static string PATHMESSAGE = Application.StartupPath + @"\mess";
        private static string LOG_TYPE = Application.StartupPath + @"\EndLog";
        /// <summary>
        /// Holds the startup folder until Main replaces it. If Main fails before that point, the
        /// cleanup in the catch block and Backup/Restore work against the startup folder instead.
        /// </summary>
        private static string strSettingFolderPath = Application.StartupPath;
        public static Boolean PreventLog = false;

        /// <summary>
        /// Each value except None names the form the loop in Main runs next. Paired values such as
        /// Trade and TradeAgency run the same form with a true or false flag.
        /// </summary>
        public enum MainForm
        {
            None,
            Login,
            Progress,
            Agreement,
            Trade,
            AutoLogin,
            LoginMess,
            TradeAgency,
            AgreementAgency,
            PIN,
            PIN_Agency
        }

        [STAThread]
        private static void Main()
        {
            //Setting TLS1.2 SECURITY
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            try
            {
                //Get parameter data from Startup URL
                NameValueCollection matches = GetQueryStringParameters();

                //If there is no .config file in the directory where the operator application (LoginPenguin) is placed and you try to start it, the initial value set in advance is set.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
                // Set on the UI thread before any form is created, so formatting and resource
                // lookups in the forms use ja-JP.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");

                // APPLICATION ALTERNATIVE FOLDER ADDRESS IS KEPT
                string folderAsemblyName = "\\" + Assembly.GetEntryAssembly().GetName().Name;
                // Both branches climb up from the roaming application-data folder. On OS major
                // version 6 and above the code goes one level further, to previousFolder, before
                // appending the entry assembly's name.
                string currtadPath = System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)).FullName;
                string previousFolder = Directory.GetParent(currtadPath).FullName;
                if (Environment.OSVersion.Version.Major < 6)
                {
                    // WINDOW XP
                    strSettingFolderPath = currtadPath + folderAsemblyName;
                }
                else
                {
                    // WINDOW 7, VISTA
                    strSettingFolderPath = previousFolder + folderAsemblyName;
                }

                // Created up front because everything below writes to this folder, including
                // EndLog, the config and the template folders.
                if (!Directory.Exists(strSettingFolderPath))
                {
                    Directory.CreateDirectory(strSettingFolderPath);
                }

                // Points the marker and log files into the per-user folder from here on.
                PATH = strSettingFolderPath + @"\que";
                PATHMESSAGE = strSettingFolderPath + @"\mess";
                LOG_TYPE = strSettingFolderPath + @"\EndLog";

                //Setting File Control 
                Config.InitConfigFile(strSettingFolderPath);

                //Control of file completion log type
                if (File.Exists(LOG_TYPE))
                {
                    // Only the first line is used, and it must equal one of the three known
                    // levels. Any other value is replaced by NORMAL and the file is rewritten. An
                    // empty file makes ReadLine return null, so ToString throws and the catch
                    // below writes NORMAL as well.
                    try
                    {
                        using (System.IO.TextReader tr = new StreamReader(LOG_TYPE))
                        {
                            string line = tr.ReadLine();
                            if (!line.ToString().Equals(ENUM_LOG_TYPE_TERMINAL.OFF)
                                && !line.ToString().Equals(ENUM_LOG_TYPE_TERMINAL.NORMAL)
                                && !line.ToString().Equals(ENUM_LOG_TYPE_TERMINAL.DEBUG))
                            {
                                Log.Instance.level = ENUM_LOG_TYPE_TERMINAL.NORMAL;
                                StreamWriter stwriter = new StreamWriter(LOG_TYPE, false);
                                stwriter.WriteLine(Log.Instance.level);
                                stwriter.Close();
                            }
                            else
                            {
                                Log.Instance.level = line.ToString();
                            }
                            tr.Close();
                        }


                    }
                    catch
                    {
                        Log.Instance.level = ENUM_LOG_TYPE_TERMINAL.NORMAL;
                        using (StreamWriter stwriter = new StreamWriter(LOG_TYPE, false))
                        {
                            stwriter.WriteLine(Log.Instance.level);
                            stwriter.Close();
                        }
                    }
                }
                else
                {
                    // With no EndLog file, NORMAL is used and a new file is created with that
                    // value, so the next start reads it back.
                    Log.Instance.level = ENUM_LOG_TYPE_TERMINAL.NORMAL;
                    using (StreamWriter stwriter = new StreamWriter(LOG_TYPE, false))
                    {
                        stwriter.WriteLine(Log.Instance.level);
                        stwriter.Close();
                    }

                }


                // Copies the chosen log level into the shared CONFIG setting, so code reading
                // CONFIG sees the same level as Log.Instance.
                CONFIG.G_C_ENUM_LOG_TYPE_TERMINAL = Log.Instance.level; ;
                // Load User Settings
                Properties.Settings.Default.Reload();

                // The config is initialised with the settings folder before IsExist, LoadFromFile
                // and SaveToFile use it.
                AppConfig config = AppConfig.Instance;
                config.Init(strSettingFolderPath);


                if (config.IsExist())
                {
                    config.LoadFromFile();
                    // A saved true restores CuTemplate from Templates. A saved false is rewritten
                    // as true, so the next start will restore.
                    if (config.RestoreWhenStarted)
                        Restore();
                    else
                    {
                        config.RestoreWhenStarted = true;
                        config.SaveToFile();
                    }
                    // Cleared only in memory after either branch. The value on disk stays as
                    // loaded or as just saved.
                    config.RestoreWhenStarted = false;
                }
                else
                {
                    // With no config file, the older user setting decides whether to restore.
                    // LoadFromOldSettings and SaveToFile then create the file, so later starts
                    // take the branch above.
                    if (Properties.Settings.Default.RestoreWhenStarted)
                    {
                        Restore();
                        Properties.Settings.Default.RestoreWhenStarted = false;
                    }
                    else
                    {
                        Properties.Settings.Default.RestoreWhenStarted = true;
                        Properties.Settings.Default.RestoreWhenStarted = false;
                    }
                    config.LoadFromOldSettings();
                    config.SaveToFile();
                }

                // Maximum connection count
                ServicePointManager.DefaultConnectionLimit = 10;
                // Apply visual styles
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Login is the default. The mess file is checked after the que file, so LoginMess
                // wins when both exist.
                Penguin.Program.runningForm = Penguin.Program.MainForm.Login;

                if (File.Exists(PATH))
                {
                    Penguin.Program.runningForm = Penguin.Program.MainForm.AutoLogin;
                }

                if (File.Exists(PATHMESSAGE))
                {
                    Penguin.Program.runningForm = Penguin.Program.MainForm.LoginMess;
                }

                // Each pass runs one form modally with Application.Run. The next pass repeats
                // whatever runningForm then holds, so a form that leaves it unchanged is shown
                // again.
                while (Penguin.Program.runningForm != Penguin.Program.MainForm.None)
                {
                    switch (Penguin.Program.runningForm)
                    {
                        case Penguin.Program.MainForm.AutoLogin:
                            try
                            {

                                // Each non-null line is decrypted. The loop also adds the final
                                // null, so the collection has one extra entry, and only the first
                                // line is used.
                                StringCollection sc = new StringCollection();
                                TextReader tr = new StreamReader(PATH);

                                string a;
                                do
                                {
                                    a = tr.ReadLine();
                                    if (a != null)
                                        a = AesHelper.Decrypt(a);
                                    sc.Add(a);
                                } while (a != null);

                                tr.Close();
                                // Deleting the file means the next start no longer picks
                                // AutoLogin. A later pass that still holds AutoLogin fails to open
                                // the file and falls back to Login.
                                File.Delete(PATH);

                                string ddd = sc[0].ToString();
                                // The first line must split into at least seven parts in the order
                                // used below. Fewer parts throw an index error, which the catch
                                // turns into Login.
                                string[] dd = ddd.Split(new string[] { js.bta(0x1A85B) }, StringSplitOptions.None);

                                Penguin.Data.LoginInfo li = new Penguin.Data.LoginInfo();
                                li.UserId = dd[0];
                                li.Password = dd[1];

                                Penguin.Data.Login l = new Penguin.Data.Login();
                                l.LoginInfoDto = li;
                                l.ApiKey = dd[2];
                                l.Channel = dd[3];
                                l.CompanyId = dd[4];
                                l.CheckAppliVer = dd[5];
                                l.AppliVer = dd[6];
                                l.Locale = "ja_JP";
                                l.ReLoginFlag = "1";
                                // Stored on the static Login of HRSFX001000 as well as passed to
                                // the form, so that form's code can read it later.
                                Penguin.Forms.HRSFX001000.Login = l;

                                Application.Run(new Penguin.Forms.HRSFX001001(l));
                            }
                            catch (Exception e)
                            {
                                // Any failure, such as a missing file, a decrypt error or too few
                                // fields, is logged and falls back to the normal login.
                                Penguin.AppCode.Common.RecordLogExceptionError(e.StackTrace, Log.Instance.level);
                                Penguin.Program.runningForm = Penguin.Program.MainForm.Login;
                            }
                            break;
                        case Penguin.Program.MainForm.LoginMess:
                            try
                            {
                                // Unlike the que file, these lines are passed on undecrypted,
                                // including the trailing null, and the file is deleted before the
                                // form runs.
                                StringCollection sc = new StringCollection();
                                using (TextReader tr = new StreamReader(PATHMESSAGE))
                                {
                                    string a;
                                    do
                                    {
                                        a = tr.ReadLine();
                                        sc.Add(a);
                                    } while (a != null);
                                }
                                File.Delete(PATHMESSAGE);
                                Application.Run(new Penguin.Forms.HRSFX001000(sc));
                            }
                            catch (Exception e)
                            {
                                Penguin.AppCode.Common.RecordLogExceptionError(e.StackTrace, Log.Instance.level);
                                Penguin.Program.runningForm = Penguin.Program.MainForm.Login;
                            }
                            break;
                        case Penguin.Program.MainForm.Login:

                            // GetQueryStringParameters returns an empty collection rather than
                            // null when there is no activation URL, so the lookup gives null and
                            // this goes to the else branch.
                            if (matches != null && matches["ver"] == "obrelin_post001")
                            {
                                Penguin.Forms.HRSFX001001 winLogin = new Penguin.Forms.HRSFX001001(matches);
                                // A form disposed during its own constructor is not run, and None
                                // ends the loop.
                                if (!winLogin.IsDisposed)
                                    Application.Run(winLogin);
                                else
                                    Penguin.Program.runningForm = Penguin.Program.MainForm.None;

                            }
                            else
                            {
                                #region "Check ServerAlive"
                                MaintenanceCheck maintenanceCheck = new MaintenanceCheck();

                                // The check runs while this thread polls its status, pumping
                                // messages with DoEvents so the UI stays responsive. Only Success
                                // or Failure ends the wait.
                                maintenanceCheck.CheckServerAlive();
                                MaintenanceCheck.StatusCode status = maintenanceCheck.GetStatusLocked(ref maintenanceCheck.Check);
                                while (status != MaintenanceCheck.StatusCode.Success && status != MaintenanceCheck.StatusCode.Failure)
                                {
                                    Application.DoEvents();
                                    status = maintenanceCheck.GetStatusLocked(ref maintenanceCheck.Check);
                                }

                                //close form if it is running
                                if (maintenanceCheck.Check.Form == MaintenanceCheck.FormStatus.Runnsing)
                                {
                                    maintenanceCheck.loadForm.Close();
                                    maintenanceCheck.Check.Form = MaintenanceCheck.FormStatus.Close;
                                } 
                                #endregion

                                // Because the wait above only ends on Success or Failure, exactly
                                // one of these two branches runs.
                                if (status == MaintenanceCheck.StatusCode.Success)
                                {
                                    //Update Base App
                                    Penguin.AppCode.AutoUpdate.CheckUpdate();
                                    // Busy-waits, pumping messages, until the update flags it has
                                    // finished. AppEnd or ConnectionFailed then ends the program
                                    // instead of showing the login form.
                                    while (Penguin.AppCode.AutoUpdate.EndAutoUpdate == false) { Application.DoEvents(); }

                                    if (Penguin.AppCode.AutoUpdate.AppEnd || Penguin.AppCode.AutoUpdate.ConnectionFailed)
                                        Penguin.Program.runningForm = Penguin.Program.MainForm.None;
                                    else
                                        Application.Run(new Penguin.Forms.HRSFX001000());
                                }
                                else if (status == MaintenanceCheck.StatusCode.Failure)
                                {
                                    // A failed check shows the resource message and ends the loop.
                                    MessageBox.Show(AutoUpdateConstMessage.Message, AutoUpdateConstMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Penguin.Program.runningForm = Penguin.Program.MainForm.None;

                                }
                            }

                            break;
                        // The remaining states each run one form. The Agency variants pass true to
                        // the same form class, and these forms are reached only when other code
                        // sets runningForm.
                        case Penguin.Program.MainForm.Progress:
                            Application.Run(new Penguin.Forms.HRSFX001001());
                            break;
                        case Penguin.Program.MainForm.Agreement:
                            Application.Run(new Penguin.Forms.HRSFX001002(false));
                            break;
                        case Penguin.Program.MainForm.AgreementAgency:
                            Application.Run(new Penguin.Forms.HRSFX001002(true));
                            break;
                        case Penguin.Program.MainForm.Trade:
                            Application.Run(new Penguin.Forms.HRSFX002000(false));
                            break;
                        case Penguin.Program.MainForm.TradeAgency:
                            Application.Run(new Penguin.Forms.HRSFX002000(true));
                            break;
                        case Penguin.Program.MainForm.PIN:
                            Application.Run(new Penguin.Forms.PinRegistration(false));
                            break;
                        case Penguin.Program.MainForm.PIN_Agency:
                            Application.Run(new Penguin.Forms.PinRegistration(true));
                            break;
                    }
                }
            }
            catch (ConfigurationErrorsException ex)
            {

                // Delete configuration file
                string pathConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                // Deletes the per-user configuration file that ConfigurationManager reports, so
                // the restarted process starts without it.
                if (pathConfig != null && System.IO.File.Exists(pathConfig))
                {
                    System.IO.File.Delete(pathConfig);
                }
                // Delete Base App
                string strFolderPath = strSettingFolderPath + "//" + Penguin.AppCode.AutoUpdate.strBaseApp;
                // Both the base-app folder under the settings folder and the new base-app folder
                // under the startup folder are removed before the restart.
                if (Directory.Exists(strFolderPath))
                {
                    Penguin.AppCode.CommonUtility.DeleteDirectory(strFolderPath);
                }
                // Delete new Base App
                string strFolderPath_New = Application.StartupPath + "//" + Penguin.AppCode.CommonConst.BASE_APP_NAME_NEW;
                if (Directory.Exists(strFolderPath_New))
                {
                    Penguin.AppCode.CommonUtility.DeleteDirectory(strFolderPath_New);
                }

                // Restart application
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                // Both texts come from the CMMSG resources, each in the culture named by its
                // LITERAL entry. Restart begins a new instance of the application.
                MessageBox.Show(rm.GetString(LITERAL.CFX00037.Key, CultureInfo.CreateSpecificCulture(LITERAL.CFX00037.CultureInfo)), rm.GetString(LITERAL.CFX00038.Key, CultureInfo.CreateSpecificCulture(LITERAL.CFX00038.CultureInfo)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Restart();
            }
            catch (Exception ex)
            {
                // Any other error is only logged. Main then returns and the application exits.
                Penguin.AppCode.Common.RecordLogExceptionError(ex.StackTrace, Log.Instance.level);
            }
        }

        #region Public 
        /// <summary>
        /// Get parameter data from Startup URL
        /// </summary>
        /// <returns>Start URL parameter data</returns> 
        private static NameValueCollection GetQueryStringParameters()
        {
            // Starts empty and is returned empty unless the app is network deployed with an
            // activation URI, so callers never receive null.
            NameValueCollection nameValueTable = new NameValueCollection();
            if ((ApplicationDeployment.IsNetworkDeployed == true) && (ApplicationDeployment.CurrentDeployment.ActivationUri != null))
            {
                nameValueTable = HttpUtility.ParseQueryString(ApplicationDeployment.CurrentDeployment.ActivationUri.Query);
            }
            return nameValueTable;
        }

        /// <summary>Backup needed files.</summary>
        public static void Backup()
        {
            // Saves CuTemplate into Templates. Restore below copies the other way.
            string sPath = strSettingFolderPath;

            DirectoryCopy(sPath + "//CuTemplate", sPath + "//Templates", true);
        }

        /// <summary>Restore needed files.</summary>
        public static void Restore()
        {
            string sPath = strSettingFolderPath;

            DirectoryCopy(sPath + "//Templates", sPath + "//CuTemplate", true);
        }

        /// <summary>
        /// Empties or creates the destination first, then copies files, overwriting existing ones,
        /// and recurses into subfolders when copySubDirs is true. Errors are logged and copying
        /// continues. Files already in the destination are deleted even when nothing is copied
        /// back.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Set Destination DIR  
            try
            {
                // If Destination DIR was exists, delete all file.
                if (Directory.Exists(destDirName))
                {
                    // Removes the files in the destination and its subfolders but keeps the
                    // folders themselves, so subfolders that no longer exist in the source remain
                    // empty.
                    DeleteFileInDir(destDirName, true);
                }
                else
                {
                    Directory.CreateDirectory(destDirName);
                }
            }
            catch (Exception ex)
            {
                Penguin.AppCode.Common.RecordLogExceptionError(ex.StackTrace, Log.Instance.level);
            }

            // Get the subdirectories for the specified directory.
            if (Directory.Exists(sourceDirName))
            {
                // If the source is missing, the else branch below creates it empty and nothing is
                // copied.
                DirectoryInfo dir = new DirectoryInfo(sourceDirName);
                // Get the files in the directory and copy them to the new location.
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    string temppath = Path.Combine(destDirName, file.Name);
                    try
                    {
                        // Copies with overwrite. An error on one file is logged and the remaining
                        // files are still copied.
                        file.CopyTo(temppath, true);
                    }
                    catch (System.IO.IOException exIO)
                    {
                        Penguin.AppCode.Common.RecordLogExceptionError(exIO.StackTrace, Log.Instance.level);
                    }
                    catch (Exception ee)
                    {
                        Penguin.AppCode.Common.RecordLogExceptionError(ee.StackTrace, Log.Instance.level);
                    }

                }

                DirectoryInfo[] dirs = dir.GetDirectories();
                if (copySubDirs)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string temppath = Path.Combine(destDirName, subdir.Name);
                        // Each subfolder is copied into a same-named folder under the destination,
                        // which the recursive call empties or creates first.
                        DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(sourceDirName);
            }
        }

        /// <summary>
        /// Deletes files only, never folders, recursing when deleteInSubDirs is true. A missing
        /// folder is skipped without error.
        /// </summary>
        private static void DeleteFileInDir(string dirName, bool deleteInSubDirs)
        {
            // Get the directory info.

            if (Directory.Exists(dirName))
            {
                DirectoryInfo fileDir = new DirectoryInfo(dirName);
                // Get the files in the directory.

                FileInfo[] files = fileDir.GetFiles();
                foreach (FileInfo file in files)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (System.IO.IOException e)
                    {
                        // An IOException on one file is printed and the loop continues. Other
                        // exceptions propagate to the caller, which in DirectoryCopy is logged.
                        Console.WriteLine(e.Message);
                    }
                }
                DirectoryInfo[] dirs = fileDir.GetDirectories();
                if (deleteInSubDirs)
                {
                    // Delete all files in subdirectories.
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string temppath = Path.Combine(dirName, subdir.Name);
                        DeleteFileInDir(temppath, deleteInSubDirs);
                    }
                }
            }
        }

        #endregion
    }
}
