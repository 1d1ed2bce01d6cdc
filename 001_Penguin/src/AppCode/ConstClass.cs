namespace Penguin.AppCode
{
    /// <summary>
    /// Paths the main window reads: the folder of the data it keeps from the server's replies
    /// (news ticker, default currency pair) and the log it writes its reconnect and start-up
    /// steps to. The URL members are in ServerUrls.cs.
    /// </summary>
    public static partial class ConstClass
    {
        /// <summary>
        /// The program's data folder, with a trailing separator.
        /// </summary>
        public static string PATH_RESPONSE_DATA
        {
            get { return CommonUtility.GetAppDataPath() + "\\"; }
        }

        /// <summary>
        /// The program's log file (ThemeStore.LogFilePath), the one CommonUtility.WriteLog callers name.
        /// </summary>
        public static string LOG_COMMON
        {
            get { return ThemeStore.GetInstance().LogFilePath; }
        }
    }
}
