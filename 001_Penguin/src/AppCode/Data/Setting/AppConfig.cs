using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Startup configuration kept outside the user settings. It is stored as "(Key=Value)" pairs,
    /// AES-encrypted, in Config.dat under the folder given to Init.
    /// </summary>
    public class AppConfig
    {
        #region Const
        /// <summary>
        /// Renaming this file means existing users start from the field defaults.
        /// </summary>
        private const string FILE_NAME = "Config.dat";
        /// <summary>
        /// Use default setting when load app
        /// </summary>
        private const string DEFAULT_LOADING = "DefaultLoading";
        /// <summary>
        /// Restore to current user workspace when load app
        /// </summary>
        private const string RESTORE_WHEN_STARTED = "RestoreWhenStarted";
        /// <summary>
        /// Language config
        /// </summary>
        private const string LANGUAGE = "Language";

        /// <summary>
        /// Language config for app
        /// </summary>
        private const string APP_LANGUAGE = "AppLanguage";
        /// <summary>
        /// Theme config
        /// </summary>
        private const string THEME = "Theme";

        /// <summary>
        /// Theme config for app
        /// </summary>
        private const string APP_THEME = "AppTheme";
        #endregion

        #region Field
        /// <summary>
        /// Field to store value config for DefaultLoading property
        /// </summary>
        private bool _defaultLoading;

        /// <summary>
        /// Field to store value config for RestoreWhenStarted property
        /// </summary>
        private bool _restoreWhenStarted;

        /// <summary>
        /// Field to store Language
        /// </summary>
        private string _language = string.Empty;

        /// <summary>
        /// Field to store app language
        /// </summary>
        private string _appLanguage = string.Empty;

        /// <summary>
        /// Field to store theme
        /// </summary>
        private int _theme;

        /// <summary>
        /// Field to store app theme
        /// </summary>
        private int _appTheme;

        /// <summary>
        /// Field to store full path of Config file
        /// </summary>
        private string _filePath = string.Empty;

        /// <summary>
        /// Field to store AppConfig instance
        /// </summary>
        private static AppConfig _instance;

        private static object _lock = new object();
        #endregion

        #region Property
        /// <summary>
        /// Use default setting when load app
        /// true : always use default setting
        /// false: use current user settings
        /// </summary>
        [DefaultValue(true)]
        public bool DefaultLoading
        {
            get
            {
                return _defaultLoading;
            }

            set
            {
                _defaultLoading = value;
            }
        }

        /// <summary>
        /// Restore to current user workspace when load app
        /// </summary>
        [DefaultValue(true)]
        public bool RestoreWhenStarted
        {
            get
            {
                return _restoreWhenStarted;
            }

            set
            {
                _restoreWhenStarted = value;
            }
        }

        /// <summary>
        /// Gets, sets Language
        /// </summary>
        public string Language
        {
            get
            {
                return _language;
            }

            set
            {
                _language = value;
            }
        }

        /// <summary>
        /// Gets, sets AppLanguage
        /// </summary>
        public string AppLanguage
        {
            get
            {
                return _appLanguage;
            }

            set
            {
                _appLanguage = value;
            }
        }

        /// <summary>
        /// Gets, sets Theme
        /// </summary>
        [DefaultValue(0)]
        public int Theme
        {
            get
            {
                return _theme;
            }

            set
            {
                _theme = value;
            }
        }

        /// <summary>
        /// Gets, sets App Theme
        /// </summary>
        [DefaultValue(0)]
        public int AppTheme
        {
            get
            {
                return _appTheme;
            }

            set
            {
                _appTheme = value;
            }
        }

        /// <summary>
        /// How the minus, zero and plus values are coloured (1 to 3 take the design colours for
        /// them, see TrendlineToolSettingControl). Config.dat holds no such key, so it stays 0:
        /// the fixed colours.
        /// </summary>
        public static int ColorDisplayMode { get; set; }

        /// <summary>
        /// Get AppConfig instance
        /// </summary>
        public static AppConfig Instance
        {
            get
            {
                // The lock only guards creation, and the fields themselves are not synchronized.
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new AppConfig();
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region Method/function
        /// <summary>
        /// Init AppConfig to credit folder
        /// </summary>
        /// <param name="filePath">Path of folder</param>
        public void Init(string filePath)
        {
            // Must be called before the other file methods. With the empty default path, the file
            // resolves against the current working directory.
            _filePath = filePath;
        }


        /// <summary>
        /// Check if config file is exist or not?
        /// </summary>
        /// <returns>If exist, return "true",</returns>
        public bool IsExist()
        {
            return File.Exists(Path.Combine(_filePath, FILE_NAME));
        }

        /// <summary>
        /// Load settings from config file
        /// </summary>
        public void LoadFromFile()
        {
            // A missing file leaves every field unchanged.
            var fileName = Path.Combine(_filePath, FILE_NAME);
            if (File.Exists(fileName))
            {
                try
                {
                    var settingString =
                         Core.Security.AesHelper.Decrypt(File.ReadAllText(fileName));

                    // The lookbehind matches the key only directly after "(" and captures up to
                    // the next ")". A value containing ")" is therefore cut short.
                    var valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", DEFAULT_LOADING)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        _defaultLoading = bool.Parse(valueSetting.Value.Replace(string.Format("{0}{1}", DEFAULT_LOADING, "="), string.Empty));
                    }

                    valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", RESTORE_WHEN_STARTED)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        _restoreWhenStarted = bool.Parse(valueSetting.Value.Replace(string.Format("{0}{1}", RESTORE_WHEN_STARTED, "="), string.Empty));
                    }

                    // The "(" anchor keeps this key from matching inside "(AppLanguage=". The same
                    // holds for Theme and AppTheme.
                    valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", LANGUAGE)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        // Replace removes every "Language=" occurrence, not only the leading key.
                        _language = valueSetting.Value.Replace(string.Format("{0}{1}", LANGUAGE, "="), string.Empty);
                    }
                    valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", APP_LANGUAGE)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        _appLanguage = valueSetting.Value.Replace(string.Format("{0}{1}", APP_LANGUAGE, "="), string.Empty);
                    }

                    valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", THEME)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        // For example, "(Theme=2)" yields 2. A non-numeric value throws, which
                        // ends the whole load.
                        _theme = int.Parse(valueSetting.Value.Replace(string.Format("{0}{1}", THEME, "="), string.Empty));
                    }
                    valueSetting = new Regex(string.Format(@"(?<=\(){0}=[^)]*", APP_THEME)).Match(settingString);
                    if (valueSetting != null && valueSetting.Success)
                    {
                        _appTheme = int.Parse(valueSetting.Value.Replace(string.Format("{0}{1}", APP_THEME, "="), string.Empty));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Save current setting to config file
        /// </summary>
        public void SaveToFile()
        {
            var toFile = new StringBuilder();
            // bool formats as "True" or "False", which bool.Parse in LoadFromFile reads back.
            toFile.AppendFormat("({0}={1})", DEFAULT_LOADING, _defaultLoading);
            toFile.AppendFormat("({0}={1})", RESTORE_WHEN_STARTED, _restoreWhenStarted);
            toFile.AppendFormat("({0}={1})", LANGUAGE, _language);
            toFile.AppendFormat("({0}={1})", APP_LANGUAGE, _appLanguage);
            toFile.AppendFormat("({0}={1})", THEME, _theme);
            toFile.AppendFormat("({0}={1})", APP_THEME, _appTheme);
            var fileName = Path.Combine(_filePath, FILE_NAME);
            try
            {
                File.WriteAllText(fileName, Core.Security.AesHelper.Encrypt(toFile.ToString()));
            }
            catch
            {
            }

        }

        /// <summary>
        /// Load config form old config file
        /// </summary>
        /// <returns>
        /// => Config.DefautLoading = Settings.Appliction.Default.DefaultLoading
        /// => Config.RestoreWhenStarted = Properties.Settings.Default.RestoreWhenStarted
        /// => Config.Language = HRSFX001000._DEFAULT.Language
        /// => Config.AppLanguage = Settings.Appliction.Default.Language
        /// => Config.Theme = HRSFX001000._DEFAULT.Theme
        /// => Config.AppTheme = Settings.Appliction.Default.Theme
        /// </returns>
        public void LoadFromOldSettings()
        {
            try
            {
                // Reload re-reads the persisted values before they are copied.
                Penguin.Properties.Settings.Default.Reload();
                Penguin.Settings.Application.Default.Reload();
                Penguin.Settings.HRSFX001000.Default.Reload();
                _restoreWhenStarted = Penguin.Properties.Settings.Default.RestoreWhenStarted;
                _defaultLoading = Penguin.Settings.Application.Default.DefaultLoading;
                _appLanguage = Penguin.Settings.Application.Default.Language;
                _appTheme = Penguin.Settings.Application.Default.Theme;
                // These two values are stored encrypted, unlike the Application values.
                _language = Core.Security.AesHelper.Decrypt(Penguin.Settings.HRSFX001000.Default.Language);
                // A failure here leaves the fields assigned above already updated.
                _theme = int.Parse(Core.Security.AesHelper.Decrypt(Penguin.Settings.HRSFX001000.Default.Theme));
            }
            catch
            {
            }
        }

        public void SetThemeFromApp()
        {
            // Overwrites the current theme with the app theme and does not save it.
            this._theme = this._appTheme;
        }

        #endregion
    }

}
