using Penguin.AppCode;

namespace Penguin.CrossLib
{
    /// <summary>
    /// Addresses of the one-time URL requests of the main window and of the portal pages it opens,
    /// all on the trading server (ProgramConstants.TradingServerUrl, from the setting TradingServer).
    /// </summary>
    public static class Config
    {
        public static readonly string BaseUrl = ProgramConstants.TradingServerUrl;
        public const string GetServerSetting = "OneTimeUrlServerSavedSetting";
        public const string GetOneTimeUrlBOLogin = "OneTimeUrlBOLogin";
        public const string GetOneTimeUrlBOTransfer = "OneTimeUrlBOTransfer";
        public static readonly string DashboardUrl = ProgramConstants.TradingServerUrl + "portal/dashboard";
        public static readonly string DailyReportUrl = ProgramConstants.TradingServerUrl + "portal/dailyreport";
        public static readonly string ServiceRuleUrl = ProgramConstants.TradingServerUrl + "portal/rule";
        public static readonly string SaidDashboardUrl = ProgramConstants.TradingServerUrl + "portal/said/dashboard";
        public static readonly string SaidPortalUrl = ProgramConstants.TradingServerUrl + "portal/said";
        public static readonly string SaidWithdrawalUrl = ProgramConstants.TradingServerUrl + "portal/said/withdrawal";
    }

    /// <summary>
    /// The servers the client can be built for, and the result codes of the one-time URL requests:
    /// "200" on success, "ERR" when the server can't be reached (PIXAPI.WebMethod).
    /// </summary>
    public static class APIServices
    {
        public enum ServerId
        {
            said,
            honey,
        }

        public static class APIConstants
        {
            public static class Response
            {
                public const string Success = "200";
                public const string ConnectionError = "ERR";
            }
        }
    }
}
