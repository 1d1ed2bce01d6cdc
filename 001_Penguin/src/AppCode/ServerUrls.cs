namespace Penguin.AppCode
{
    // The URL tables that the screens name. Every address is the trading server's base (ProgramConstants.TradingServerUrl, from the
    // setting TradingServer) or its push base (ProgramConstants.PushServerUrl) followed by the path of the request; the path is the
    // name of the request class the caller posts, so the server knows the request by its path. A table that
    // posts a request whose result code the caller compares differently from the other callers of that
    // request has a folder of its own in front of the name.

    /// <summary>
    /// Login, master data and push session of the start-up (HRSFX001001). The Get/Update names are the
    /// steps shown in the progress text.
    /// </summary>
    public static class WebAPI
    {
        public static readonly string HTTP_REQUEST = ProgramConstants.TradingServerUrl;
        public static readonly string HTTP_API_REQUEST = ProgramConstants.PushServerUrl;
        public const string ApiKey = "penguin";
        public const string LoginUser = "Login";
        public const string Log2FA = "LoginByMFA";
        public const string LoginForInHouseUser = "LoginForInHouseUser";
        public const string HRSFXGetMarketStatus = "MarketStatusService";
        public const string CurrencyPairService = "OrderRuleService";
        public const string UpdateBusinessDay = "BusinessDayService";
        public const string UpdateChartLog = "ChartLog";
        public const string PushConnect = "Connect";
        public const string PushLogin = "PushLogin";
        public const string PushFilteringRequest = "Filtering";
        public const string GetMarketData = "Market data";
        public const string GetBusinessDayData = "Business days";
        public const string GetUpdatePushServerData = "Push server";
        public const string GetUsersData = "Account";
        public const string UpdateOrderData = "Orders";
        public const string UpdatePositionData = "Positions";
        public const string CreateIndexForMarginData = "Margin";
        public const string NotificationData = "Notices";
    }

    /// <summary>
    /// Order requests of JsonData, whose callers take "6" as success.
    /// </summary>
    public static class ApiUrl
    {
        public static readonly string BaseUrl = ProgramConstants.TradingServerUrl + "api/";
        public const string NormalOrder = "NormalOrderService";
        public const string CompositOrder = "CompositOrderService";
        public const string CorrectOrder = "OrderCorrectService";
        public const string OrderDelete = "OrderDeleteService";
        public const string ExitOrder = "PositionExitOrderService";
        public const string AllExit = "AllSettlementService";
        public const string AllSettlementFOK = "ExecuteAllSettlementFOK";
        public const string OrderInfomationByCondition = "GetOrderInfomationByCondition";
        public const string OrderDetail = "GetOrderDetail";
    }

    /// <summary>
    /// News detail and the reports (HRSFX051000, NewsDetails).
    /// </summary>
    public static class ServiceUrls
    {
        public static readonly string BaseUrl = ProgramConstants.TradingServerUrl;
        public const string NewsDetail = "NewsDetailService";
        public const string BusinessReportPath = "BusinessReportService";
        public const string TradeReportUrlPath = "OneTimeUrlTradeReport";
        public const string BalanceReportUrlPath = "OneTimeUrlBSReport";
        public const string ProfitLossReportUrlPath = "OneTimeUrlPLReport";
    }

    /// <summary>
    /// Base of the order, position and rate-alert requests of RawOrderList and SpecifiedRateSettingAPI
    /// (paths in Data.API.URL).
    /// </summary>
    public static class C2Global
    {
        public static readonly string HttpsUrl = ProgramConstants.TradingServerUrl;
    }

    /// <summary>
    /// Auto-settlement setting and bond transfer of the common collections, and the texts that they
    /// build around the values.
    /// </summary>
    public static class CommConst
    {
        public static readonly string BASEURL = ProgramConstants.TradingServerUrl;
        public const string AUTOSETTLEMENTSETTING = "AutoSettlementSetting.GetSetting";
        public const string GETBONDTRANSFER = "bond/GetBondTransfer";
        public const string CONFIRMBONDTRANSFER = "bond/ConfirmBondTransfer";
        public const string EXECUTEBONDTRANSFER = "bond/ExecuteBondTransfer";
        public const string DEFAULT_ENTRYLOT_TEXT = "1";
        public const string DEFAULT_SLIPPAGE_TEXT = "0pip";
        public const string EDIT_GOUTIME = " / ";
        public const string JPY_WITHOUT_SIGN = "#,0";
        public const string SETTING_TIME_SEP = "/";
        public const string SETTING_DATE_SEP_DECORATE = "/";
        public const string SETTING_TIME_SEP_DECORATE = ":";
    }

    /// <summary>
    /// Searches and one-time CSV links of the history download (DownloadHistoryCsv).
    /// </summary>
    public static class ReadConfig
    {
        public static readonly string ApiBaseAddress = ProgramConstants.TradingServerUrl;
        public const string CurrencyOrderHistoryConditionsPullApiURL_Csv = "GetOrderInfomationByCondition";
        public const string CurrencyContractSearchPullApiURL_Csv = "ContractSearchService";
        public const string CurrencyContractHistoryOneTimeUrl_Csv = "OneTimeUrlContractListCsv";
        public const string CurrencyOrderHistoryOneTimeUrl_Csv = "OneTimeUrlOrderListCsv";
    }

    /// <summary>
    /// Push session of the reconnect in the main window and its chart log request.
    /// </summary>
    public static partial class ConstClass
    {
        public static readonly string URL_Push_Server = ProgramConstants.PushServerUrl;
        public const string URL_PUSH_CONNECT = "Connect";
        public const string URL_PUSH_LOGIN = "PushLogin";
        public const string URL_PUSH_FILTERING = "Filtering";
        public static readonly string URL_Export_Server = ProgramConstants.TradingServerUrl;
        public const string URL_RESPONSE_DATA = "ChartLog";
        public const string push_API_Key = WebAPI.ApiKey;
    }

    /// <summary>
    /// Order history search (HRSFX050002).
    /// </summary>
    public static class PHPConfig
    {
        public static readonly string HostURL = ProgramConstants.TradingServerUrl;
        public const string GetOrderInfomationByConditionApi = "GetOrderInfomationByCondition";
    }

    /// <summary>
    /// News list and news detail (HRSFX026000).
    /// </summary>
    public static class ResourcePath
    {
        public static readonly string LSLINKHOME = ProgramConstants.TradingServerUrl;
        public const string LSLINKNEWSSEARCH = "NewsSearchRequireVendorIdService";
        public const string LSLINKNEWSDETAIL = "NewsDetailService";
    }

    /// <summary>
    /// Dealing history search (HRSFX050001).
    /// </summary>
    public sealed class ApplicationURLS
    {
        public static readonly ApplicationURLS Default = new ApplicationURLS();

        public string AppServerURL
        {
            get { return ProgramConstants.TradingServerUrl; }
        }

        public string TranHistDealCer
        {
            get { return "ContractSearchService"; }
        }
    }

    /// <summary>
    /// Password and MFA settings of MFASecuritySetting and TwoFactorAuthenSetting, whose callers take
    /// "True" as the success of the settings request.
    /// </summary>
    public static class ApiList
    {
        public const string GetPasswordSettingService = "mfa/PasswordService.GetSetting";
        public const string MFAUpdateSettingService = "MFAUpdateSettingService";
        public const string MFAUpdateSettingForLoginService = "MFAUpdateSettingForLoginService";
    }

    /// <summary>
    /// Update of the auto-settlement setting (HRSFX024001).
    /// </summary>
    public static class ApiEndpoint
    {
        public static readonly string ApiEntryUrl = ProgramConstants.TradingServerUrl;
        public const string ApiSetting = "AutoSettlementSetting.UpdateSetting";
    }

    /// <summary>
    /// Rate alerts of the chart (HRSFX032000): the update URL and the result codes that the chart
    /// compares.
    /// </summary>
    public static class ActiveFxApi
    {
        public static readonly string API_BASE_URL = ProgramConstants.TradingServerUrl;
        public const string SPECIFIED_RATE_CONFIRM_UPDATE = "ConfirmAndUpdate";
        public const string SUCCESS_CONNECTION = "200";
        public const string FORCE_LOGOUT = "401";
    }

    /// <summary>
    /// Swap point transfer (SwapPointTransfer).
    /// </summary>
    public static class UrlDefine
    {
        public static readonly string AP_URI = ProgramConstants.TradingServerUrl;
        public const string SWAPPOINT_TRANSFER_URL = "ExecuteSwapTransfer";
    }

    /// <summary>
    /// Cash flow history (HRSFX050003).
    /// </summary>
    public static class ServerUrl
    {
        public static readonly string BaseUrl = ProgramConstants.TradingServerUrl;
        public const string CashFlowHistorySearch = "CashFlowHistorySearchService";
    }

    /// <summary>
    /// Base of the account and P/L requests of AccountInfoWorker (paths in Data.Setting.CommunicationInfo).
    /// </summary>
    public static class Apiinfo
    {
        public static readonly string ApiURL = ProgramConstants.TradingServerUrl;
    }
}
