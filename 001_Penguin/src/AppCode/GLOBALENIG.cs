namespace Penguin.AppCode
{
    /// <summary>
    /// Result codes and the "all" choice of the history download (DownloadHistoryCsv).
    /// </summary>
    public static class GLOBALENIG
    {
        /// <summary>The request succeeded.</summary>
        public const string STATUS_SUCCESS = "200";

        /// <summary>The request did not reach the server.</summary>
        public const string SYSTEM_ERROR = "ERR";

        /// <summary>Value of the "all" entry of a filter list (the first row, code 0, of each combo).</summary>
        public const string COMMON_SETTING_VALUE_ALL = "0";
    }
}
