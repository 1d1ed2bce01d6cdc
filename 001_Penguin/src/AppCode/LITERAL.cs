namespace Penguin.AppCode
{
    /// <summary>
    /// Message keys of Languages.CMMSG with the culture each is read in.
    /// </summary>
    public static class LITERAL
    {
        /// <summary>
        /// Text of the notice that the broken configuration was deleted and the program restarts.
        /// </summary>
        public static class CFX00037
        {
            public const string Key = "CFX00037";
            public const string CultureInfo = "ja-JP";
        }

        /// <summary>
        /// Title of that notice.
        /// </summary>
        public static class CFX00038
        {
            public const string Key = "CFX00038";
            public const string CultureInfo = "ja-JP";
        }
    }
}
