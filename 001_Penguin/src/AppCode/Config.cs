using System.IO;

namespace Penguin.AppCode
{
    /// <summary>
    /// Start-up handling of the setting files. Partial: the parts that read other global
    /// configuration values add them in files of their own.
    /// </summary>
    public partial class Config
    {
        /// <summary>
        /// Makes sure the settings folder and the two folders that ApplicationSettingManager
        /// writes the settings file and its backup into exist before anything is saved.
        /// </summary>
        public static void InitConfigFile(string settingFolderPath)
        {
            if (!Directory.Exists(settingFolderPath))
            {
                Directory.CreateDirectory(settingFolderPath);
            }
            string settingDirectory = ApplicationSettingManager.GetSettingDirectoryPath();
            if (!Directory.Exists(settingDirectory))
            {
                Directory.CreateDirectory(settingDirectory);
            }
            string backupDirectory = ApplicationSettingManager.GetBackupSettingDirectoryPath();
            if (!Directory.Exists(backupDirectory))
            {
                Directory.CreateDirectory(backupDirectory);
            }
        }
    }
}
