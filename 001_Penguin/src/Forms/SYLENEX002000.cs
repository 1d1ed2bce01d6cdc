/*
 * Moves the app-data settings folder in and out of zip archives, routes submenu window commands to
 * the matching open window, and fetches one-time web links on BackgroundWorker threads. Import and
 * export both stage a copy of the data folder in a temp folder named after the entry assembly, and
 * they restore from that copy when something fails. Submenu handling resolves the parent item's
 * name through GetMDIForm, GetQuickOrderForm or GetNormalOrderForm. It then hands the window and
 * its first panel control to ExecuteSubCommandMDI or ExecuteSubCommandOrderForm. Each DoWork
 * handler posts the session id as JSON and leaves the response in e.Result, and the completion
 * handlers branch on its status code.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Resources;

using System.IO.Compression;

using Penguin;
using Penguin.Controls;
using Penguin.Dialogs;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.AppCode.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using Constant = Penguin.AppCode.Constants.Constant;
using System.Linq;
using CommonHttp = Penguin.Core.HTTP.PIXAPI;
using CHttpResponse = Penguin.Core.HTTP.PIXAPIResponse;
using SYLENEX031002 = Penguin.Dialogs.HRSFX031002;
using SYLENEX031003 = Penguin.Dialogs.HRSFX031003;

namespace Penguin.Forms
{
    /// <summary>
    /// More of the main window: the handler bodies that the menu, the title bar and the display
    /// bar call. Other files name the main window SYLENEX002000 as well.
    /// </summary>
    public partial class HRSFX002000 : MasterForm
    {
        /// <summary>
        /// The style of the main window, that is the current theme.
        /// </summary>
        public static ThemeManager GetSYLENEXStyle()
        {
            // Static, so it can be read without a form instance; the theme returned is whatever
            // ThemeManager.GetInstance gives at the time of the call.
            return ThemeManager.GetInstance();
        }

        #region Private Methods

        #region Setting

        /// <summary>
        /// Replaces the data folder with the contents of a chosen zip after a confirmation dialog.
        /// The steps run in this order: halt logging and HTTP, copy the data folder to the temp
        /// folder, clear the data folder, park settings.xml as backup.xml, extract, put the local
        /// settings.xml back, and run CheckCustomSetting. A failed check or any exception copies
        /// the temp folder back and restarts logging and HTTP. On success the temp copy is zipped
        /// into the data folder, a settings file is written and Logout is called.
        /// </summary>
        void ImportSetting()
        {
            // Both paths hold the result of GetAppDataPath. The archive is extracted into
            // programDataApp, while the backup, the deletion, the settings.xml swap and the
            // rollback all work on programDataDir.
            string programDataApp = CommonUtility.GetAppDataPath();
            string programDataDir = CommonUtility.GetAppDataPath();
            // Path.GetTempPath ends with a directory separator, so the entry assembly's name
            // becomes a folder directly under the user's temp folder. ExportSetting builds the
            // same path, so the two methods share this staging folder.
            string programTempDir = Path.GetTempPath() + System.Reflection.Assembly.GetEntryAssembly().GetName().Name;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Constants.Settings.LocalApplicationData;
            dialog.Filter = rm.GetString("m_dialog_filter", _culInfo);
            // FilterIndex is 1-based, so 2 preselects the second description and pattern pair of
            // the localized filter string.
            dialog.FilterIndex = 2;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing in the dialog does not change it for the rest of the program.
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Keeps only the part after the last backslash for the prompt text. With no
                // backslash LastIndexOf gives -1, and -1 + 1 = 0 keeps the whole string.
                string FileName = dialog.FileName.Substring(dialog.FileName.LastIndexOf("\\") + 1);
                SYLENEX031003 frmConfirm = new SYLENEX031003();
                frmConfirm.TextButtonOK = rmTxt.GetString("A004", _culInfo);
                frmConfirm.TextButtonCancel = rmTxt.GetString("A005", _culInfo);
                // The localized content string is formatted with the file name and
                // Environment.NewLine as its two arguments.
                frmConfirm.TextContent = String.Format(rm.GetString("m_txt_content", _culInfo), FileName, Environment.NewLine);
                frmConfirm.Text = rm.GetString("m_txt", _culInfo);
                frmConfirm.FocusButton(false);
                // The dialog is modal and owned by the main window, so the import waits here until
                // the user answers.
                frmConfirm.ShowDialog(this);
                // Any result other than OK, including closing the dialog window, skips the import
                // and goes straight to disposing the dialog.
                if (frmConfirm.DialogResult == DialogResult.OK)
                {
                    // Logging and all CommonHttp traffic are halted before any file is touched. This
                    // keeps running code from writing into the settings folder while it is being
                    // replaced. A failed import starts both again; on success Logout starts the
                    // program anew.
                    Program.PreventLog = true;
                    CommonHttp.Stop_AllCommonHttp = true;

                    // This is the path of the chosen zip file itself, which ExtractToDirectory
                    // reads as the source archive.
                    string strExtractPath = dialog.FileName;
                    // The data folder is first copied to the temp folder and only then cleared, so
                    // every later rollback has a full copy to restore from. If the copy itself
                    // throws, the catch block still copies the temp folder back over the data
                    // folder.
                    try
                    {
                        //로컬에 config 파일의 백업.
                        CommonUtility.CopyDirectory(programDataDir, programTempDir, true);
                        //기존파일 삭제
                        CommonUtility.DeleteFiles(programDataDir, true);

                        //보안을 위해 기존의 settings 파일을 다른이름으로 저장
                        if (File.Exists(Path.Combine(programDataDir, "settings.xml")))
                        {
                            // settings.xml is set aside under another name before extraction. The
                            // two-argument ZipFile.ExtractToDirectory throws IOException when a
                            // file it would write already exists. The swap below then keeps the
                            // local settings.xml instead of the one in the archive.
                            File.Move(Path.Combine(programDataDir, "settings.xml"), Path.Combine(programDataDir, "backup.xml"));
                        }
                        //Zip 파일 압축해제
                        ZipFile.ExtractToDirectory(strExtractPath, programDataApp);

                        //다시 원위치
                        if (File.Exists(Path.Combine(programDataDir, "settings.xml")))
                        {
                            // Any settings.xml found at this point came from the archive. It is
                            // deleted because File.Move throws when the destination file exists,
                            // which would stop the backup from being moved back.
                            File.Delete(Path.Combine(programDataDir, "settings.xml"));
                        }
                        if (File.Exists(Path.Combine(programDataDir, "backup.xml")))
                        {
                            // After this move the settings.xml in use is the one from before the
                            // import, not the archive's, and backup.xml no longer exists.
                            File.Move(Path.Combine(programDataDir, "backup.xml"), Path.Combine(programDataDir, "settings.xml"));
                        }

                        //config 파일 새로 import가 성공했는지 체크
                        if (!CommonUtility.CheckCustomSetting())
                        {
                            //에러 발생시 롤백.
                            CommonUtility.CopyDirectory(programTempDir, programDataDir, true);
                            // Logging and HTTP are allowed to run again before the message box,
                            // because the import ends on this path.
                            Program.PreventLog = false;
                            CommonHttp.Stop_AllCommonHttp = false;

                            // On this path the title is sm003 and the body is sm004, formatted
                            // with a line break as its argument.
                            ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.SYLENEX002000));
                            String txt = msgrm.GetString("sm003", _culInfo);
                            String txt2 = String.Format(msgrm.GetString("sm004", _culInfo), Environment.NewLine);
                            // The using block disposes the message dialog once ShowDialog returns.
                            using (SYLENEX031002 dialog2 = new SYLENEX031002())
                            {
                                dialog2.AutoDesign = true;
                                dialog2.Text = txt;
                                dialog2.TextContent = txt2;
                                dialog2.StartPosition = FormStartPosition.CenterScreen;
                                dialog2.ShowDialog();
                            }

                            // The temp copy is deleted only after it has been copied back. The
                            // return then ends the import with no archive written and no logout.
                            CommonUtility.DeleteDirectory(programTempDir);
                            return;
                        }

                        // The archive is named from the entry assembly name, an underscore, the
                        // current time in the pattern shown and .zip, and it is placed in the data
                        // folder. ZipFile.CreateFromDirectory throws IOException if a file of that
                        // name already exists, and that lands in the catch below.
                        String path = programDataDir + @"\" + System.Reflection.Assembly.GetEntryAssembly().GetName().Name + "_" + DateTime.Now.ToString("yyMMddHHmmsss") + ".zip";
                        // The temp folder still holds the settings from before the import, so this
                        // archive keeps a copy of the replaced data. With includeBaseDirectory
                        // true, every entry sits under the temp folder's name, which is the entry
                        // assembly's name.
                        ZipFile.CreateFromDirectory(programTempDir, path, System.IO.Compression.CompressionLevel.Fastest, true);

                        // Reached only after the imported files passed CheckCustomSetting and the
                        // old data was archived.
                        CreateSettingFile();

                        // runningForm is set to AutoLogin before Logout is called, so the value is
                        // already in place when Logout runs.
                        Program.runningForm = Program.MainForm.AutoLogin;
                        Logout();

                        // The staging folder is removed last, after the archive has been built
                        // from it.
                        CommonUtility.DeleteDirectory(programTempDir);
                    }
                    catch (Exception ex)
                    {
                        // Only the stack trace goes to the console; the exception's message and
                        // type are not written.
                        Console.WriteLine(ex.StackTrace);

                        // The data folder is put back from the temp copy, as where the imported
                        // settings fail their check.
                        CommonUtility.CopyDirectory(programTempDir, programDataDir, true);
                        Program.PreventLog = false;
                        CommonHttp.Stop_AllCommonHttp = false;

                        // This handler reads its messages from the SYLENEX001000 resources, while
                        // the missing-config path above uses SYLENEX002000. The keys are the same,
                        // but the two resource sets are separate.
                        ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.SYLENEX001000));
                        String txt = msgrm.GetString("sm003", _culInfo);
                        String txt2 = String.Format(msgrm.GetString("sm004", _culInfo), Environment.NewLine);
                        using (SYLENEX031002 dialog2 = new SYLENEX031002())
                        {
                            dialog2.AutoDesign = true;
                            dialog2.Text = txt;
                            dialog2.TextContent = txt2;
                            dialog2.StartPosition = FormStartPosition.CenterScreen;
                            dialog2.ShowDialog();
                        }
                    }
                }
                // Reached after Cancel, after a successful import and after the catch block; the
                // failed-check path returns before this line.
                frmConfirm.Dispose();
            }
        }

        /// <summary>
        /// Writes a zip of the data folder to a path the user picks. The folder is first copied to
        /// the shared temp staging folder and the zip is built from that copy. A Cancel in the save
        /// dialog returns before any file is touched. On failure the temp copy is copied back into
        /// the data folder, which is recreated first, and an sm002/sm004 message is shown.
        /// </summary>
        void ExportSetting()
        {
            string programDataDir = CommonUtility.GetAppDataPath();
            string programTempDir = Path.GetTempPath() + System.Reflection.Assembly.GetEntryAssembly().GetName().Name;

            try
            {
                // Same name pattern as the archive ImportSetting leaves in the data folder, here
                // without the extension; DefaultExt adds .zip when the user types none.
                string defaultFileName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name + "_" + DateTime.Now.ToString("yyMMddHHmmsss");
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = defaultFileName;
                dialog.DefaultExt = ".zip";
                dialog.Filter = rm.GetString("m_dialog_filter", _culInfo);
                // The dialog asks before an existing file is chosen, and that file is then deleted
                // below. This is needed because ZipFile.CreateFromDirectory throws IOException
                // when the destination already exists.
                dialog.OverwritePrompt = true;
                dialog.InitialDirectory = Constants.Settings.LocalApplicationData;

                // Only Cancel returns early; any other result goes on to the export.
                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                // The zip is built from this copy, not from the live data folder.
                CommonUtility.CopyDirectory(programDataDir, programTempDir, true);
                //만약 파일이 생성되어있으면 삭제
                if (File.Exists(dialog.FileName))
                {
                    File.Delete(dialog.FileName);
                }
                // includeBaseDirectory true puts all entries under one top folder named like the
                // temp folder, the same layout as the archive ImportSetting writes.
                ZipFile.CreateFromDirectory(programTempDir, dialog.FileName, System.IO.Compression.CompressionLevel.Fastest, true);

                // The temp folder is removed only on success; after a failure it is left in place
                // once it has been copied back.
                CommonUtility.DeleteDirectory(programTempDir);
            }
            catch (Exception ex)
            {
                // As in ImportSetting, only the stack trace is written.
                Console.WriteLine(ex.StackTrace);

                //exception 발생하면 원위치로 복구시키기
                Directory.CreateDirectory(programDataDir);

                // Copies whatever reached the temp folder before the failure back over the data
                // folder.
                CommonUtility.CopyDirectory(programTempDir, programDataDir, true);

                // Export failures use the SYLENEX001000 resources with sm002 as the title, while
                // the import catch block uses sm003.
                ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.SYLENEX001000));
                String txt = msgrm.GetString("sm002", _culInfo);
                String txt2 = String.Format(msgrm.GetString("sm004", _culInfo), Environment.NewLine);
                using (SYLENEX031002 dialog = new SYLENEX031002())
                {
                    dialog.AutoDesign = true;
                    dialog.Text = txt;
                    dialog.TextContent = txt2;
                    dialog.StartPosition = FormStartPosition.CenterScreen;
                    dialog.ShowDialog();
                }
            }
        }
        #endregion

        /// <summary>
        /// Removes the file at NEWS_PATH; when no such file exists, nothing happens.
        /// </summary>
        void DeleteNewsPath()
        {
            if (File.Exists(NEWS_PATH))
            {
                File.Delete(NEWS_PATH);
            }
        }

        #region Get Window & MenuItem
        /// <summary>
        /// Maps a menu item name to a window held by Workspace.Current. Names are tested in the
        /// order written and the first hit wins. Some tests use equality and others use Contains,
        /// so SYLENEX02800 followed by any suffix still matches the SYLENEX02800 test. An unmatched
        /// name returns the new empty MDIForm made at the start.
        /// </summary>
        MDIForm GetMDIForm(string name)
        {
            MDIForm mForm = new MDIForm();

            if (name == "SYLENEX02000")
            {
                mForm = Workspace.Current.HRSFX02000;
            }
            else if (name == "SYLENEX02100")
            {
                mForm = Workspace.Current.HRSFX02100;
            }
            else if (name == "SYLENEX02200")
            {
                mForm = Workspace.Current.HRSFX02200;
            }
            else if (name == "SYLENEX02300")
            {
                mForm = Workspace.Current.HRSFX02300;
            }
            else if (name == "SYLENEX02400")
            {
                mForm = Workspace.Current.HRSFX02400;
            }
            else if (name == "SYLENEX02500")
            {
                mForm = Workspace.Current.HRSFX02500;
            }
            else if (name == "SYLENEX02600" || name == "SYLENEX02679")
            {
                // Two names lead to the same window: SYLENEX02600 and SYLENEX02679.
                mForm = Workspace.Current.HRSFX02600;
            }
            else if (name.Contains("EconomicIndicator"))
            {
                // Any name containing EconomicIndicator matches here, and this test runs before
                // the SYLENEX02800 and SYLENEX02900 tests.
                mForm = Workspace.Current.EconomicIndicator;
            }
            else if (name.Contains("SYLENEX02800"))
            {
                mForm = Workspace.Current.HRSFX02800;
            }
            else if (name.Contains("SYLENEX02900"))
            {
                mForm = Workspace.Current.HRSFX02900;
            }
            else if (name == "Search_MenuView")
            {
                // Search_MenuView and YS_Search_MenuView lead to the same windows as SYLENEX02800
                // and SYLENEX02900. A name that contains those codes is caught by the Contains
                // tests above first.
                mForm = Workspace.Current.HRSFX02800;
            }
            else if (name == "YS_Search_MenuView")
            {
                mForm = Workspace.Current.HRSFX02900;
            }
            else if (name == "SYLENEX03300")
            {
                // Only the first AutoDealing window is returned.
                mForm = Workspace.Current.AutoDealing[0];
            }
            else if (name.Contains("SYLENEX032001"))
            {
                // Each window is matched by either its menu item name or its window-management
                // item name. The first window in list order that matches either one wins, and no
                // match leaves the empty form.
                for (int i = 0; i < Workspace.Current.HistorySearching.Count; i++)
                {
                    if (Workspace.Current.HistorySearching[i].MenuItem.Name == name)
                    {
                        mForm = Workspace.Current.HistorySearching[i];
                        break;
                    }
                    if (Workspace.Current.HistorySearching[i].MenuItemWindowManagement.Name == name)
                    {
                        mForm = Workspace.Current.HistorySearching[i];
                        break;
                    }
                }
            }
            else if (name.Contains("SYLENEX032000"))
            {
                // Same two-name search as above, over HRSFX032000Collection. Neither SYLENEX032000
                // nor SYLENEX032001 contains the other, so a name holding just one of the codes
                // reaches only one of the two loops.
                for (int i = 0; i < Workspace.Current.HRSFX032000Collection.Count; i++)
                {
                    if (Workspace.Current.HRSFX032000Collection[i].MenuItem.Name == name)
                    {
                        mForm = Workspace.Current.HRSFX032000Collection[i];
                        break;
                    }
                    if (Workspace.Current.HRSFX032000Collection[i].MenuItemWindowManagement.Name == name)
                    {
                        mForm = Workspace.Current.HRSFX032000Collection[i];
                        break;
                    }
                }
            }
            return mForm;
        }

        /// <summary>
        /// Returns a fixed number for each known menu name and -1 for anything else. Tests run top
        /// to bottom and the first match decides, so a name containing both Alarm and CHR gives 36
        /// because the Alarm test comes first. The numbers are not contiguous: after 0 to 8 come
        /// 42, 36, 16, 10 and 13.
        /// </summary>
        private int GetIndexMenuItem(string name)
        {
            if (name == "ExchangeRate_MenuView")
            {
                return 0;
            }
            else if (name == "HistoricalChart_MenuView")
            {
                return 1;
            }
            else if (name == "WebChartToolStripMenuItem")
            {
                return 2;
            }
            else if (name == "Predictive_MenuView")
            {
                return 3;
            }
            else if (name == "SL_MenuView")
            {
                return 4;
            }
            else if (name == "News_MenuView")
            {
                return 5;
            }
            else if (name == "EventCalendar_MenuView" || name == "EconomicCalendarToolStripMenuItem")
            {
                // Two names share index 6.
                return 6;
            }
            else if (name.Contains("SYLENEX032000"))
            {
                return 7;
            }
            else if (name.Contains("SYLENEX032001"))
            {
                return 8;
            }
            else if (name == "YS_Search_MenuView")
            {
                return 42;
            }
            else if (name.Contains("Alarm"))
            {
                // This is a Contains test, not an equality test, so any name with Alarm anywhere
                // in it returns 36.
                return 36;
            }
            else if (name.Contains("SYLENEX03300"))
            {
                return 16;
            }
            else if (name.Contains("SYLENEX01100"))
            {
                return 10;
            }
            else if (name.Contains("CHR"))
            {
                return 13;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Finds the quick order window whose menu item name equals name, for names containing
        /// SYLENEX060. Three collections on Workspace itself, not Workspace.Current, are searched
        /// one after another. Each loop stops at its first match, but the loops after it still run,
        /// so a match in HRSFX067002Collection replaces one found in HRSFX06700Collection. With no
        /// match, the new empty OrderForm is returned.
        /// </summary>
        private OrderForm GetQuickOrderForm(string name)
        {
            OrderForm orderForm = new OrderForm();

            if (name.Contains("SYLENEX060"))
            {
                //2) Quick Order Submenu Arrow
                for (int i = 0; i < Workspace.HRSFX06700Collection.Count; i++)
                {
                    if (Workspace.HRSFX06700Collection[i].MenuItem.Name == name)
                    {
                        orderForm = Workspace.HRSFX06700Collection[i];
                        break;
                    }
                }
                for (int i = 0; i < Workspace.HRSFX067001Collection.Count; i++)
                {
                    if (Workspace.HRSFX067001Collection[i].MenuItem.Name == name)
                    {
                        orderForm = Workspace.HRSFX067001Collection[i];
                        break;
                    }
                }
                for (int i = 0; i < Workspace.HRSFX067002Collection.Count; i++)
                {
                    if (Workspace.HRSFX067002Collection[i].MenuItem.Name == name)
                    {
                        orderForm = Workspace.HRSFX067002Collection[i];
                        break;
                    }
                }
            }

            return orderForm;
        }

        /// <summary>
        /// Looks up normal order windows for names containing SYLENEX069. Unlike the quick order
        /// lookup, it compares MenuItemWindowManagement, not MenuItem. The first match wins, and no
        /// match returns the new empty OrderForm.
        /// </summary>
        private OrderForm GetNormalOrderForm(string name)
        {
            OrderForm orderForm = new OrderForm();

            if (name.Contains("SYLENEX069"))
            {
                for (int i = 0; i < Workspace.HRSFX06000Collection.Count; i++)
                {
                    if (Workspace.HRSFX06000Collection[i].MenuItemWindowManagement.Name == name)
                    {
                        orderForm = Workspace.HRSFX06000Collection[i];
                        break;
                    }
                }
            }

            return orderForm;
        }
        #endregion

        #region Process Sub Menu Form
        /// <summary>
        /// Runs a window command chosen from a submenu. item.OwnerItem is the parent item, and its
        /// name picks the target: OrderRequest applies the command to every open window, and other
        /// names resolve a single window. For each target, the first control of the needed panel
        /// type is found and passed, together with the window, to the matching executor.
        /// </summary>
        void ProcessSubmenuForm(ToolStripMenuItem item)
        {
            if (item.OwnerItem.Name.Contains("OrderRequest"))
            {
                // Every open form is visited, and null or disposed entries are skipped. The form
                // type picks the panel type looked for: MDIControlPanel for MDI windows,
                // MDIDialogResizable for quick orders and for HRSFX060000.
                foreach (MasterForm formSubMenuView in Workspace.Current.OpenForm)
                {
                    if (formSubMenuView != null && !formSubMenuView.IsDisposed)
                    {
                        if (formSubMenuView is MDIForm)
                        {
                            MDIControlPanel tempMdiControlPanel = new MDIControlPanel();
                            // Finds the first MDIControlPanel among the form's direct child
                            // controls. When the last control is reached without a match, the
                            // variable is set to null. With no child controls the loop body never
                            // runs, and the new panel made above is kept.
                            for (int i = 0; i < formSubMenuView.Controls.Count; i++)
                            {
                                if (formSubMenuView.Controls[i] is MDIControlPanel)
                                {
                                    tempMdiControlPanel = (MDIControlPanel)formSubMenuView.Controls[i];
                                    break;
                                }
                                else
                                {
                                    if (i == formSubMenuView.Controls.Count - 1)
                                    {
                                        tempMdiControlPanel = null;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            // A form without the panel is skipped, and the loop moves on to the
                            // next open form.
                            if (tempMdiControlPanel != null)
                            {
                                ExecuteSubCommandMDI(formSubMenuView as MDIForm, tempMdiControlPanel, item);
                            }
                        }
                        else if (formSubMenuView is IQuickOrder)
                        {
                            MDIDialogResizable tempMdiControlPanel = new MDIDialogResizable();
                            for (int i = 0; i < formSubMenuView.Controls.Count; i++)
                            {
                                if (formSubMenuView.Controls[i] is MDIDialogResizable)
                                {
                                    tempMdiControlPanel = (MDIDialogResizable)formSubMenuView.Controls[i];
                                    break;
                                }
                                else
                                {
                                    if (i == formSubMenuView.Controls.Count - 1)
                                    {
                                        tempMdiControlPanel = null;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            // Here a missing panel returns from the whole method, so open forms
                            // after this one receive no command.
                            if (tempMdiControlPanel == null)
                            {
                                return;
                            }
                            ExecuteSubCommandOrderForm(formSubMenuView as OrderForm, tempMdiControlPanel, item);
                        }
                        else if (formSubMenuView is HRSFX060000)
                        {
                            // Same search and early return as the quick order branch, for
                            // HRSFX060000 windows.
                            MDIDialogResizable tempMdiControlPanel = new MDIDialogResizable();
                            for (int i = 0; i < formSubMenuView.Controls.Count; i++)
                            {
                                if (formSubMenuView.Controls[i] is MDIDialogResizable)
                                {
                                    tempMdiControlPanel = (MDIDialogResizable)formSubMenuView.Controls[i];
                                    break;
                                }
                                else
                                {
                                    if (i == formSubMenuView.Controls.Count - 1)
                                    {
                                        tempMdiControlPanel = null;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (tempMdiControlPanel == null)
                            {
                                return;
                            }
                            ExecuteSubCommandOrderForm(formSubMenuView as OrderForm, tempMdiControlPanel, item);
                        }
                    }
                }
            }
            else
            {
                // Names containing neither SYLENEX060 nor SYLENEX069 are treated as MDI chart
                // windows.
                if (!item.OwnerItem.Name.Contains("SYLENEX060") && !item.OwnerItem.Name.Contains("SYLENEX069"))
                {
                    // GetMDIForm returns a form for every name, so Controls is read here without a
                    // null test on the form.
                    MDIForm mForm = GetMDIForm(item.OwnerItem.Name);
                    MDIControlPanel tempMdiControlPanel = new MDIControlPanel();
                    for (int i = 0; i < mForm.Controls.Count; i++)
                    {
                        if (mForm.Controls[i] is MDIControlPanel)
                        {
                            tempMdiControlPanel = (MDIControlPanel)mForm.Controls[i];
                            break;
                        }
                        else
                        {
                            if (i == mForm.Controls.Count - 1)
                            {
                                tempMdiControlPanel = null;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    if (tempMdiControlPanel == null)
                    {
                        return;
                    }
                    ExecuteSubCommandMDI(mForm, tempMdiControlPanel, item);
                }
                else
                {
                    if (item.OwnerItem.Name.Contains("SYLENEX060"))
                    {
                        // A SYLENEX060 parent is looked up among the quick-order collections.
                        // When no quick order has that name, GetQuickOrderForm returns an empty
                        // form.
                        OrderForm mForm = GetQuickOrderForm(item.OwnerItem.Name);
                        MDIDialogResizable tempMdiControlPanel = new MDIDialogResizable();
                        for (int i = 0; i < mForm.Controls.Count; i++)
                        {
                            if (mForm.Controls[i] is MDIDialogResizable)
                            {
                                tempMdiControlPanel = (MDIDialogResizable)mForm.Controls[i];
                                break;
                            }
                            else
                            {
                                if (i == mForm.Controls.Count - 1)
                                {
                                    tempMdiControlPanel = null;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        if (tempMdiControlPanel == null)
                        {
                            return;
                        }
                        ExecuteSubCommandOrderForm(mForm, tempMdiControlPanel, item);
                    }
                    else
                    {
                        if (item.OwnerItem.Name.Contains("SYLENEX069"))
                        {
                            // Normal order windows are matched by their window-management item
                            // name inside GetNormalOrderForm.
                            OrderForm mForm = GetNormalOrderForm(item.OwnerItem.Name);
                            MDIDialogResizable tempMdiControlPanel = new MDIDialogResizable();
                            for (int i = 0; i < mForm.Controls.Count; i++)
                            {
                                if (mForm.Controls[i] is MDIDialogResizable)
                                {
                                    tempMdiControlPanel = (MDIDialogResizable)mForm.Controls[i];
                                    break;
                                }
                                else
                                {
                                    if (i == mForm.Controls.Count - 1)
                                    {
                                        tempMdiControlPanel = null;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (tempMdiControlPanel == null)
                            {
                                return;
                            }
                            ExecuteSubCommandOrderForm(mForm, tempMdiControlPanel, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies one command, chosen by the exact item name, to an MDI window. Windows attached
        /// to the panel are driven through the panel's Perform methods, while detached windows get
        /// their WindowState set directly. Names that match none of the seven cases do nothing.
        /// </summary>
        void ExecuteSubCommandMDI(MDIForm form, MDIControlPanel mdiControlPanel, ToolStripMenuItem item)
        {
            if (item.Name.Equals("SYLENEX00204"))//Restore
            {
                if (mdiControlPanel.Attached)
                {
                    // An attached window already in the AWindowState attach state is left as it
                    // is.
                    if (mdiControlPanel.AttachState != MDIAttachState.AWindowState)
                    {
                        mdiControlPanel.PerformRestore();
                    }
                }
                else
                {
                    if (form.WindowState != FormWindowState.Normal)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                }
            }
            else if (item.Name.Equals("SYLENEX00205"))//Next Window
            {
                if (mdiControlPanel.Attached)
                {
                    if (mdiControlPanel.AttachState != MDIAttachState.AWindowState)
                    {
                        mdiControlPanel.PerformRestore();
                    }
                }
                else
                {
                    if (form.WindowState != FormWindowState.Normal)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                }
                // Next Window first restores the window the same way Restore does. It then moves
                // the window to the top-left corner of its container and brings it to the front.
                form.Location = new System.Drawing.Point(0, 0);
                form.BringToFront();
            }
            else if (item.Name.Equals("SYLENEX00206"))//Minimize
            {
                if (mdiControlPanel.Attached)
                {
                    mdiControlPanel.PerformMinimize();
                }
                else
                {
                    form.WindowState = FormWindowState.Minimized;
                }
            }
            else if (item.Name.Equals("SYLENEX00211"))//Maximize
            {
                if (mdiControlPanel.Attached)
                {
                    mdiControlPanel.PerformMaximize();
                }
                else
                {
                    form.WindowState = FormWindowState.Maximized;
                }
                // Activate runs on both the attached and the detached path.
                form.Activate();
            }
            else if (item.Name.Equals("SYLENEX00207"))//Attach Window
            {
                // The same PerformAttachDetach call serves both Attach and Detach. The IsAttached
                // test lets each command call it only when the window is in the other state, so
                // choosing Attach on an attached window changes nothing.
                if (!form.IsAttached)
                {
                    mdiControlPanel.PerformAttachDetach();
                }
            }
            else if (item.Name.Equals("SYLENEX00208"))//Detach Window
            {
                if (form.IsAttached)
                {
                    mdiControlPanel.PerformAttachDetach();
                }
            }
            else if (item.Name.Equals("SYLENEX00209"))//Close
            {
                // Closing goes through the panel whether the window is attached or not.
                mdiControlPanel.PerformClose();
            }
        }

        /// <summary>
        /// Order windows have no attached restore, minimize or maximize path; those commands only
        /// act when the window is detached. Close uses a different item name from the MDI version,
        /// SYLENEX00337 instead of SYLENEX00209.
        /// </summary>
        void ExecuteSubCommandOrderForm(OrderForm form, MDIDialogResizable mdiDialog, ToolStripMenuItem item)
        {
            if (item.Name.Equals("SYLENEX00204"))//Restore
            {
                // An attached order window ignores Restore.
                if (!mdiDialog.Attached)
                {
                    if (form.WindowState != FormWindowState.Normal)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                }
            }
            else if (item.Name.Equals("SYLENEX00205"))//Next Window
            {
                if (!mdiDialog.Attached)
                {
                    if (form.WindowState != FormWindowState.Normal)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                }
                // Unlike the state change above, the move and BringToFront happen even when the
                // dialog is attached.
                form.Location = new System.Drawing.Point(0, 0);
                form.BringToFront();
            }
            else if (item.Name.Equals("SYLENEX00206"))//Minimize
            {
                if (!mdiDialog.Attached)
                {
                    // The window state is checked here first, whereas the MDI version sets
                    // Minimized without checking.
                    if (form.WindowState != FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Minimized;
                    }
                }
            }
            else if (item.Name.Equals("SYLENEX00207"))//Attach Window
            {
                if (!form.IsAttached)
                {
                    // Same guarded attach and detach call as in the MDI version.
                    mdiDialog.PerformAttachDetach();
                }
            }
            else if (item.Name.Equals("SYLENEX00208"))//Detach Window
            {
                if (form.IsAttached)
                {
                    mdiDialog.PerformAttachDetach();
                }
            }
            else if (item.Name.Equals("SYLENEX00337"))//Close
            {
                // Closes the form itself rather than going through mdiDialog.
                form.Close();
            }
        }
        #endregion
        #region Get Link

        /// <summary>
        /// Runs on the BackgroundWorker thread. It posts a JSON body carrying the current session
        /// id to the web API base URL plus ROUTING_LINE_PER_WEB and puts the response in e.Result.
        /// Any exception is written to the console and leaves e.Result null, which the completion
        /// handler's null test turns into no action.
        /// </summary>
        private void getOneTimeUrlPredictiveChartWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CommonHttp commonHttp = new CommonHttp();

                string url = Constants.Constant.WebApiFxEsURL + Constants.Constant.ROUTING_LINE_PER_WEB;
                OneTimeUrlPredictiveChart linkChart = new OneTimeUrlPredictiveChart();
                linkChart.SessionId = PDBase.Instance().SessionId;
                string body = linkChart.ToJson(false);
                // WebMethod returns the response directly, so the request blocks this worker
                // thread, not the UI thread.
                CHttpResponse httpResponse = commonHttp.WebMethod(body, url);
                e.Result = httpResponse;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Raised after the worker finishes, through the synchronization context of the thread that
        /// started it. Status 200 opens OneTimeURL in the default browser when it is not empty, and
        /// 500 shows the response error. Any other non-empty code shows the raw response JSON under
        /// the CMMSG system error title. An empty code shows nothing.
        /// </summary>
        private void getOneTimeUrlPredictiveChartWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                CHttpResponse httpResponse = e.Result as CHttpResponse;
                if (httpResponse != null)
                {
                    OneTimeUrlPredictiveChart oneTimeUrlPredictiveChart = new OneTimeUrlPredictiveChart();
                    // The body is parsed before the status code is looked at, but only the 200
                    // path reads the parsed values.
                    oneTimeUrlPredictiveChart.ParseJson(httpResponse.sRespJson);
                    // sCode is a string, so these tests are ordinal string comparisons: "200"
                    // matches, but "200 " would not.
                    if (httpResponse.sCode == "200")
                    {
                        if (oneTimeUrlPredictiveChart != null)
                        {
                            string result = string.Empty;
                            string operationNumber = string.Empty;
                            string message = string.Empty;
                            string oneTimeUrl = string.Empty;


                            if (!string.IsNullOrEmpty(oneTimeUrlPredictiveChart.Result))
                            {
                                result = string.Copy(oneTimeUrlPredictiveChart.Result);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlPredictiveChart.OperationNumber))
                            {
                                operationNumber = string.Copy(oneTimeUrlPredictiveChart.OperationNumber);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlPredictiveChart.Message))
                            {
                                message = string.Copy(oneTimeUrlPredictiveChart.Message);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlPredictiveChart.OneTimeURL))
                            {
                                OpenWebWithDefaultBrowser(oneTimeUrlPredictiveChart.OneTimeURL);
                            }
                        }
                    }
                    else if (httpResponse.sCode == "500")
                    {
                        CommonUtility.ShowResponseError(_culInfo, httpResponse, this);
                    }
                    else if (!httpResponse.sCode.Equals(string.Empty))
                    {
                        ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                        String txt = msgrm.GetString("noti_title_comtoal_sys_error", _culInfo);
                        CommonUtility.ShowMessage(txt, "200", httpResponse.sRespJson, this);
                    }
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc);
            }
        }

        /// <summary>
        /// Same request pattern as the predictive chart worker, with ROUTING_IV_PER_WEB as the
        /// route.
        /// </summary>
        private void getOneTimeUrlSLChartWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CommonHttp commonHttp = new CommonHttp();

                string url = Constants.Constant.WebApiFxEsURL + Constants.Constant.ROUTING_IV_PER_WEB;
                OneTimeUrlSLChart linkChart = new OneTimeUrlSLChart();
                linkChart.SessionId = PDBase.Instance().SessionId;
                string body = linkChart.ToJson(false);
                CHttpResponse httpResponse = commonHttp.WebMethod(body, url);
                e.Result = httpResponse;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Same as the predictive chart handler, except that a non-empty link opens through
        /// OpenWebBroser. frm_Link_LION is passed by ref, so OpenWebBroser can store a new window
        /// in that field, and the window is requested at 980 by 742.
        /// </summary>
        private void getOneTimeUrlSLChartWorker_RunWorkerComplete1d(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                CHttpResponse httpResponse = e.Result as CHttpResponse;
                if (httpResponse != null)
                {
                    OneTimeUrlSLChart oneTimeUrlSLChart = new OneTimeUrlSLChart();
                    oneTimeUrlSLChart.ParseJson(httpResponse.sRespJson);
                    if (httpResponse.sCode == "200")
                    {
                        if (oneTimeUrlSLChart != null)
                        {
                            string result = string.Empty;
                            string operationNumber = string.Empty;
                            string message = string.Empty;
                            string oneTimeUrl = string.Empty;


                            if (!string.IsNullOrEmpty(oneTimeUrlSLChart.Result))
                            {
                                result = string.Copy(oneTimeUrlSLChart.Result);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlSLChart.OperationNumber))
                            {
                                operationNumber = string.Copy(oneTimeUrlSLChart.OperationNumber);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlSLChart.Message))
                            {
                                message = string.Copy(oneTimeUrlSLChart.Message);
                            }

                            if (!string.IsNullOrEmpty(oneTimeUrlSLChart.OneTimeURL))
                            {
                                OpenWebBroser(oneTimeUrlSLChart.OneTimeURL, ref frm_Link_LION, new Size(980, 742));
                            }
                        }
                    }
                    else if (httpResponse.sCode == "500")
                    {
                        CommonUtility.ShowResponseError(_culInfo, httpResponse, this);
                    }
                    else if (!httpResponse.sCode.Equals(string.Empty))
                    {
                        ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                        String txt = msgrm.GetString("noti_title_comtoal_sys_error", _culInfo);
                        CommonUtility.ShowMessage(txt, "200", httpResponse.sRespJson, this);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }


        /// <summary>
        /// Same request pattern for ROUTING_DEPOSIT_OR_WITHDRAW, but the body comes from
        /// ToJson(true), where the chart workers pass false.
        /// </summary>
        private void GetOneTimeUrlDeposit(object sender, DoWorkEventArgs e)
        {
            try
            {
                string url = Constant.WebApiFxEsURL + Constant.ROUTING_DEPOSIT_OR_WITHDRAW;
                CommonHttp commonHttp = new CommonHttp();
                OneTimeUrlDeposit oneTimeUrlDeposit = new OneTimeUrlDeposit();
                oneTimeUrlDeposit.SessionId = PDBase.Instance().SessionId;
                string body = oneTimeUrlDeposit.ToJson(true);
                CHttpResponse httpResponse = commonHttp.WebMethod(body, url);
                e.Result = httpResponse;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// On 200, the link opens in Internet Explorer when the stored browser setting equals the
        /// IE value, and in the default browser otherwise. The setting is read when this handler
        /// runs, not when the request was sent.
        /// </summary>
        private void CompleteGetOneTimeUrlDeposit(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                CHttpResponse httpResponse = e.Result as CHttpResponse;
                OneTimeUrlDeposit oneTimeUrlDeposit = new OneTimeUrlDeposit();
                oneTimeUrlDeposit.ParseJson(httpResponse.sRespJson);
                if (httpResponse.sCode == "200")
                {
                    if (oneTimeUrlDeposit != null)
                    {
                        if (WebBrowserSetting.Instance().WebBrowser == (int)Common.WebBrowserSetting.IE)
                        {
                            OpenWebWithIEBrowser(oneTimeUrlDeposit.OneTimeURL);
                        }
                        else
                        {
                            OpenWebWithDefaultBrowser(oneTimeUrlDeposit.OneTimeURL);
                        }
                    }
                }
                else if (httpResponse.sCode == "500")
                {
                    CommonUtility.ShowResponseError(_culInfo, httpResponse, this);
                }
                else if (!httpResponse.sCode.Equals(string.Empty))
                {
                    ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                    // Other non-empty codes use the cannot_change_password title key from CMMSG.
                    String txt = msgrm.GetString("noti_title_comtoal_sys_cannot_change_password", _culInfo);
                    CommonUtility.ShowMessage(txt, "200", httpResponse.sRespJson, this);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Same request pattern for ROUTING_DOC_AGREEMENT_LOG, with ToJson(true).
        /// </summary>
        private void GetOneTimeUrlDocAgreementLog(object sender, DoWorkEventArgs e)
        {
            try
            {
                string url = Constant.WebApiFxEsURL + Constant.ROUTING_DOC_AGREEMENT_LOG;
                CommonHttp commonHttp = new CommonHttp();
                OneTimeUrlDocAgreementLog oneTimeUrlDocAgreementLog = new OneTimeUrlDocAgreementLog();
                oneTimeUrlDocAgreementLog.SessionId = PDBase.Instance().SessionId;
                string body = oneTimeUrlDocAgreementLog.ToJson(true);
                CHttpResponse httpResponse = commonHttp.WebMethod(body, url);
                e.Result = httpResponse;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// On 200, the link opens through OpenWebBroser in a window requested at 750 by 250, stored
        /// in frm_Link_DocAgreementLog by ref. Other non-empty codes use the error_cannot_inquiry
        /// title key.
        /// </summary>
        private void CompleteGetOneTimeUrlDocAgreementLog(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                CHttpResponse httpResponse = e.Result as CHttpResponse;
                OneTimeUrlDocAgreementLog oneTimeUrlDocAgreementLog = new OneTimeUrlDocAgreementLog();
                oneTimeUrlDocAgreementLog.ParseJson(httpResponse.sRespJson);
                if (httpResponse.sCode == "200")
                {
                    if (oneTimeUrlDocAgreementLog != null)
                    {
                        Size size = new Size(750, 250);
                        OpenWebBroser(oneTimeUrlDocAgreementLog.OneTimeURL, ref frm_Link_DocAgreementLog, size);
                    }
                }
                else if (httpResponse.sCode == "500")
                {
                    CommonUtility.ShowResponseError(_culInfo, httpResponse, this);
                }
                else if (!httpResponse.sCode.Equals(string.Empty))
                {
                    ResourceManager msgrm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                    String txt = msgrm.GetString("noti_title_comtoal_sys_error_cannot_inquiry", _culInfo);
                    CommonUtility.ShowMessage(txt, "200", httpResponse.sRespJson, this);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Sends the session id to ROUTING_BANK_ACCOUNT_INFO with ToJson(true) and leaves the
        /// response in e.Result. As in the other workers, an exception is written to the console
        /// and leaves e.Result null.
        /// </summary>
        private void GetOneTimeUrlBankAccount(object sender, DoWorkEventArgs e)
        {
            try
            {
                string url = Constant.WebApiFxEsURL + Constant.ROUTING_BANK_ACCOUNT_INFO;
                CommonHttp commonHttp = new CommonHttp();
                OneTimeUrlBankAccount oneTimeUrlBankAccount = new OneTimeUrlBankAccount();
                oneTimeUrlBankAccount.SessionId = PDBase.Instance().SessionId;
                string body = oneTimeUrlBankAccount.ToJson(true);
                CHttpResponse httpResponse = commonHttp.WebMethod(body, url);
                e.Result = httpResponse;
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc);
            }

        }
        #endregion

        #endregion

    }
}
