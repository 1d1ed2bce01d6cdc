namespace Penguin.AppCode
{
    /// <summary>
    /// Values shared by the screens.
    /// </summary>
    public static class GlobalConstant
    {
        /// <summary>
        /// Result code of a successful reply (as the requests of the log-in give it).
        /// </summary>
        public static readonly string JSONSCCD = Penguin.Core.HTTP.HTTPRESULT.SUCCESS_CODE;
    }
}
