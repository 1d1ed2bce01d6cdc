namespace Penguin.Data
{
    // JSON keys of the login, in-house login, single sign-on, token and logout requests (CReqPrm*) and
    // replies (CResPrm*), in the spelling of LoginString.

    public static class CReqPrmLogin
    {
        public const string ApiKey = LoginString.APIKEY;
        public const string AppliVer = LoginString.APPLIVER;
        public const string Locale = LoginString.LOCALE;
        public const string Channel = LoginString.CHANNEL;
        public const string CompanyId = LoginString.COMPANYID;
        public const string ReLoginFlag = LoginString.RELOGINFLAG;
        public const string CheckAppliVer = LoginString.CHECKAPPLIVER;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
        public const string LoginInfo = LoginString.LOGININFODTO;
        public const string InHouseUserId = LoginString.USERID;
        public const string InHousePassword = LoginString.PASSWORD;
    }

    public static class CResPrmLogin
    {
        public const string UserInfo = LoginString.USERINFODTO;
        public const string PasswordInfo = "passwordInfo";
        public const string Agreement = LoginString.AGREEMENTDTO;
        public const string ServerDatetime = LoginString.SERVERDATETIME;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
        public const string CustomerName = LoginString.CUTOMERNAME;
        public const string InHouseAuthority = LoginString.INHOUSEAUTHORITY;
        public const string InHouseUserId = LoginString.INHOUSEUSERID;
        public const string LoginDateTime = LoginString.LOGINDATETIME;
        public const string LoginId = LoginString.LOGINGID;
        public const string SessionId = LoginString.SESSIONID;
        public const string ServerSavedSettingFlg = LoginString.SERVERSAVESETTINGFLG;
        public const string AuthenticationCodeType = "authenticationCodeType";
        public const string MfaSessionId = "mfaSessionId";
        public const string LoginPasswordRegistStatus = "loginPasswordRegistStatus";
        public const string TradePasswordRegistStatus = "tradePasswordRegistStatus";
        public const string WithdrawalPasswordRegistStatus = "withdrawalPasswordRegistStatus";
        public const string RequireTradePasswordSetting = "requireTradePasswordSetting";
        public const string RequireWithdrawalPasswordSetting = "requireWithdrawalPasswordSetting";
        public const string UseTradeMfaFlag = "useTradeMfaFlag";
        public const string UseWithdrawalMfaFlag = "useWithdrawalMfaFlag";
        public const string UseLoginMfaFlag = "useLoginMfaFlag";
        public const string DocumentUrl = LoginString.DOCUMENTURL;
        public const string DeadlineDate = LoginString.DEADLINEDATE;
        public const string DeadlineFlag = LoginString.DEADLINEFLAG;
        public const string CanAgreementMsg = LoginString.CANAGREEMENTMSG;
        public const string ConsentDocumentId = LoginString.CONSENTDOCUMENTID;
        public const string CantAgreementMsg = LoginString.CANTAGREEMENTMSG;
    }

    public static class CReqPrmLoginForInHouseUser
    {
        public const string ApiKey = LoginString.APIKEY;
        public const string AppliVer = LoginString.APPLIVER;
        public const string Locale = LoginString.LOCALE;
        public const string Channel = LoginString.CHANNEL;
        public const string CompanyId = LoginString.COMPANYID;
        public const string CheckAppliVer = LoginString.CHECKAPPLIVER;
        public const string AuthKey = LoginString.AUTHKEY;
        public const string SessionId = LoginString.SESSIONID;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
        public const string LoginInfo = LoginString.LOGININFODTO;
    }

    public static class CResPrmLoginForInHouseUser
    {
        public const string UserInfo = CResPrmLogin.UserInfo;
        public const string Agreement = CResPrmLogin.Agreement;
        public const string ServerDatetime = CResPrmLogin.ServerDatetime;
        public const string OperationNumber = CResPrmLogin.OperationNumber;
        public const string CustomerName = CResPrmLogin.CustomerName;
        public const string InHouseAuthority = CResPrmLogin.InHouseAuthority;
        public const string InHouseUserId = CResPrmLogin.InHouseUserId;
        public const string LoginDateTime = CResPrmLogin.LoginDateTime;
        public const string LoginId = CResPrmLogin.LoginId;
        public const string SessionId = CResPrmLogin.SessionId;
        public const string ServerSavedSettingFlg = CResPrmLogin.ServerSavedSettingFlg;
        public const string DocumentUrl = CResPrmLogin.DocumentUrl;
        public const string DeadlineDate = CResPrmLogin.DeadlineDate;
        public const string DeadlineFlag = CResPrmLogin.DeadlineFlag;
        public const string CanAgreementMsg = CResPrmLogin.CanAgreementMsg;
        public const string ConsentDocumentId = CResPrmLogin.ConsentDocumentId;
        public const string CantAgreementMsg = CResPrmLogin.CantAgreementMsg;
    }

    public static class CReqPrmSingleSignOn
    {
        public const string SessionId = LoginString.SESSIONID;
        public const string ApiKey = LoginString.APIKEY;
        public const string AppliVer = LoginString.APPLIVER;
        public const string Locale = LoginString.LOCALE;
        public const string CheckAppliVer = LoginString.CHECKAPPLIVER;
        public const string Channel = LoginString.CHANNEL;
    }

    public static class CResPrmSingleSignOn
    {
        public const string UserInfo = CResPrmLogin.UserInfo;
        public const string Agreement = CResPrmLogin.Agreement;
        public const string CustomerName = CResPrmLogin.CustomerName;
        public const string InHouseAuthority = CResPrmLogin.InHouseAuthority;
        public const string InHouseUserId = CResPrmLogin.InHouseUserId;
        public const string LoginDateTime = CResPrmLogin.LoginDateTime;
        public const string LoginId = CResPrmLogin.LoginId;
        public const string SessionId = CResPrmLogin.SessionId;
        public const string ServerSavedSettingFlg = CResPrmLogin.ServerSavedSettingFlg;
        public const string DocumentUrl = CResPrmLogin.DocumentUrl;
        public const string DeadlineDate = CResPrmLogin.DeadlineDate;
        public const string DeadlineFlag = CResPrmLogin.DeadlineFlag;
        public const string CanAgreementMsg = CResPrmLogin.CanAgreementMsg;
        public const string ConsentDocumentId = CResPrmLogin.ConsentDocumentId;
        public const string CantAgreementMsg = CResPrmLogin.CantAgreementMsg;
    }

    public static class CReqPrmGetToken
    {
        public const string SessionId = LoginString.SESSIONID;
        public const string OneTimeTokenId = LoginString.ONETIMETOKENID;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
    }

    public static class CResPrmGetToken
    {
        public const string OneTimeTokenId = LoginString.ONETIMETOKENID;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
    }

    public static class CReqPrmLogout
    {
        public const string SessionId = LoginString.SESSIONID;
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
    }

    public static class CResPrmLogout
    {
        public const string OperationNumber = LoginString.OPERATIONNUMBER;
    }
}
