namespace Penguin.AppCode
{
    /// <summary>
    /// Names of the settings files kept in the settings folder (AppGlobals.SettingFolder).
    /// </summary>
    public static class Profile
    {
        /// <summary>
        /// Place and size of the news detail window, as written by earlier versions (encrypted
        /// "left,top,width,height").
        /// </summary>
        public const string NewsDetailSetting = "NewsDetailSetting.dat";
    }
}
