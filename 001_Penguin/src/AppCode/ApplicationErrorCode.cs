namespace Penguin.AppCode
{
    /// <summary>
    /// Result codes of an order sent by the quick orders (JsonData.SendOrder): "6" accepted (the
    /// window then waits for the execution), "ERR" refused with a message, "AP9333" refused
    /// because the spread is wider than the one accepted. The windows name them as below and as
    /// ConAPP and CTest.Result.
    /// </summary>
    public static class ApplicationErrorCode
    {
        public const string API_ERROR_CODE_SUCCESS = "6";
        public const string OPERATOR_CANCEL = "ERR";
        public const string CNTL_SERVER_CURRENT_RIMIT_OVER = "AP9333";

        public const string s_ConExceptionName = API_ERROR_CODE_SUCCESS;
        public const string s_ConRateBoardSpreadText = OPERATOR_CANCEL;
        public const string s_SpreadError = CNTL_SERVER_CURRENT_RIMIT_OVER;

        /// <summary>
        /// Marks a line break in the message texts.
        /// </summary>
        public const string s_NewLine = "\\n";

        public static class Result
        {
            public const string SUCCESS = API_ERROR_CODE_SUCCESS;
            public const string ERROR = OPERATOR_CANCEL;
            public const string SPREADERROR = CNTL_SERVER_CURRENT_RIMIT_OVER;
        }
    }

    /// <summary>
    /// Resource keys of the order error messages; as with MasterMessages, each key's value is its
    /// own name.
    /// </summary>
    public class MasterError
    {
        public const string ERROR_CODE_DEFAULT = "ERROR_CODE_DEFAULT";
        public const string ERROR_CODE_SPREAD = "ERROR_CODE_SPREAD";
    }
}
