namespace Penguin
{
    /// <summary>
    /// The program's editions, as CommonState.g_APCVersion holds them, and the address of its
    /// trading server.
    /// </summary>
    public static class App
    {
        public const int CONSUMER_VERSION = 1;
        public const int PRO_VERSION = 2;
        public const int SECURITIES_VERSION = 3;

        /// <summary>
        /// Base of the server requests: the trading server of App.config.
        /// </summary>
        public static string HOST_NAME => Penguin.AppCode.ProgramConstants.TradingServerUrl;
    }
}
