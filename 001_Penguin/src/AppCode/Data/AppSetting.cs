namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Fixed application texts used by the data classes.
    /// </summary>
    public class AppSetting
    {
        private static AppSetting _instance;

        /// <summary>
        /// Title of the alert boxes of the sound player.
        /// </summary>
        public string AlertTitle
        {
            get { return "Alert"; }
        }

        public static AppSetting GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AppSetting();
            }
            return _instance;
        }

        private AppSetting()
        {
        }
    }
}
