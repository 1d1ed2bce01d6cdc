namespace Penguin.AppCode
{
    /// <summary>
    /// Log lines of the main window's reconnect to the push server. The texts are not in the
    /// source tree, so each line is its own name.
    /// </summary>
    public class StatusCodes
    {
        public const string WRITE_LOG_RECONECT_BEGIN = "WRITE_LOG_RECONECT_BEGIN";
        public const string WRITE_LOG_RECONECT_SUCCESS = "WRITE_LOG_RECONECT_SUCCESS";
    }
}
