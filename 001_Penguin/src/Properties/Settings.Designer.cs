namespace Penguin.Properties
{
    /// <summary>
    /// User settings of the program of the earlier versions (restoring the saved workspace at
    /// start-up). AppConfig copies them once, when its own file does not exist yet.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RestoreWhenStarted
        {
            get
            {
                return ((bool)(this["RestoreWhenStarted"]));
            }
            set
            {
                this["RestoreWhenStarted"] = value;
            }
        }
    }
}
