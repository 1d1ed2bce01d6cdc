namespace Penguin.AppCode
{
    /// <summary>
    /// Values of the log type kept in the EndLog file. NORMAL and DEBUG are the levels at which
    /// Penguin.Core.Log writes its file; any other level, OFF included, writes nothing.
    /// </summary>
    public static class ENUM_LOG_TYPE_TERMINAL
    {
        public const string OFF = "OFF";
        public const string NORMAL = Penguin.Core.Log.LOG_CORE;
        public const string DEBUG = Penguin.Core.Log.LOG_VERBOSE;
    }

    /// <summary>
    /// Values the program fixes at start-up.
    /// </summary>
    public static class CONFIG
    {
        /// <summary>
        /// Log type read from the EndLog file (an ENUM_LOG_TYPE_TERMINAL value).
        /// </summary>
        public static string G_C_ENUM_LOG_TYPE_TERMINAL = ENUM_LOG_TYPE_TERMINAL.NORMAL;
    }
}
