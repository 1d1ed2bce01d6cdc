namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Address of the settings kept on the server (ServerSavedSetting).
    /// </summary>
    internal static class Settings
    {
        public static string ActiveServicePath
        {
            get { return ProgramConstants.TradingServerUrl; }
        }

        public const string ServerSavedSettingServicePath = "ServerSavedSettingService";
    }
}
