namespace Penguin.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Format of the execution date and time in the position list.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyy/MM/dd HH:mm:ss")]
        public string RecieveFormDateFormat
        {
            get
            {
                return ((string)(this["RecieveFormDateFormat"]));
            }
        }
    }
}
