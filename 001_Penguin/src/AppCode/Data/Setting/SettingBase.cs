namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Base of the settings that are saved as one line of text. A derived setting writes its
    /// fields with Save, separated by PARAM_SEPERATOR, and reads them back with Load. The base
    /// itself holds nothing: Save returns an empty string and Load and Destroy do nothing.
    /// </summary>
    public class SettingBase
    {
        protected const string PARAM_SEPERATOR = ",";

        public virtual void Load(string value)
        {
        }

        public virtual string Save()
        {
            return string.Empty;
        }

        /// <summary>
        /// Releases the setting; derived singletons also clear their shared instance here.
        /// </summary>
        public virtual void Destroy()
        {
        }
    }
}
