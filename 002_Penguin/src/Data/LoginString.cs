/*
 * Holds JSON key texts for login-related messages as string constants, with no state or logic. The
 * text of each constant, not its C# name, is the key. For example, LOGINGID is "loginId",
 * CUTOMERNAME is "customerName" and SEQUENCE is "seq".
 */
namespace Penguin.Data
{
    public class LoginString
    {
        //定義第二階層　開始//
        public const string AGREEMENTDTO = "agreementDto";
        public const string DOCUMENTURL = "documentUrl";
        public const string DEADLINEDATE = "deadlineDate";
        public const string DEADLINEFLAG = "deadlineFlag";
        public const string USERID = "userId";
        public const string PASSWORD = "password";
        public const string LOGININFODTO = "loginInfoDto";
        public const string CHANNEL = "channel";
        public const string APPLIVER = "appliVer";
        public const string APIKEY = "apiKey";
        public const string LOCALE = "locale";
        public const string RELOGINFLAG = "reLoginFlag";
        public const string COMPANYID = "companyId";
        public const string ONETIMETOKENID = "oneTimeTokenId";
        public const string SESSIONID = "sessionId";
        public const string LOGINGID = "loginId";
        public const string CUTOMERNAME = "customerName";
        public const string LOGINDATETIME = "loginDateTime";
        public const string INHOUSEUSERID = "inhouseUserId";
        public const string INHOUSEAUTHORITY = "inhouseAuthority";
        /// <summary>
        /// The key text here is serverSavedSettingFlg; code searching the JSON must use that text,
        /// not the constant's name.
        /// </summary>
        public const string SERVERSAVESETTINGFLG = "serverSavedSettingFlg";
        public const string USERINFODTO = "userInfoDto";
        public const string OPERATIONNUMBER = "operationNumber";

        /// <summary>
        /// The second group continues the same key set. SEQUENCE maps to the short key seq.
        /// </summary>
        public const string CHECKAPPLIVER = "checkAppliVer";
        public const string CONSENTDOCUMENTID = "consentDocumentId";
        public const string CANAGREEMENTMSG = "canAgreementMsg";
        public const string CANTAGREEMENTMSG = "cantAgreementMsg";
        public const string AUTHKEY = "authKey";
        public const string AUTHSEED = "authSeed";
        public const string SEQUENCE = "seq";
        public const string SYMBOLCODES = "symbolCodes";
        public const string SERVERDATETIME = "serverDateTime";
        //定義第二階層　終了//
    }
}
