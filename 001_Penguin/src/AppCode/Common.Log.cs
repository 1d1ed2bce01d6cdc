namespace Penguin.AppCode
{
    public partial class Common
    {
        /// <summary>
        /// Writes the stack trace of a caught exception to the program's log, unless the log
        /// type of the EndLog file is OFF.
        /// </summary>
        public static void RecordLogExceptionError(string stackTrace, string logType)
        {
            if (logType == ENUM_LOG_TYPE_TERMINAL.OFF)
            {
                return;
            }
            Penguin.Core.Log.Instance.send(stackTrace, stackTrace, true);
        }
    }
}
