namespace Penguin.AppCode
{
    /// <summary>
    /// Addresses of the trading server used by the security settings.
    /// </summary>
    public static class FxConfigurationUtil
    {
        /// <summary>
        /// Base address of the server's API (ends in "/"); the paths are appended to it.
        /// </summary>
        public static string rootURL0
        {
            get { return ProgramConstants.TradingServerUrl; }
        }
    }
}
