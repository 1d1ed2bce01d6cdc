/*
 * Holds an in-house staff login request and its reply, shared through a lock-guarded single
 * instance much like Login. LoginInstance creates the shared object on first call, and Copy
 * replaces it with the caller's object. ToJson sends the API key, version, locale, channel,
 * company id, version-check flag, authorization key, session id and operation number under
 * CReqPrmLoginForInHouseUser keys. ParseJson stores the reply's server time, operation number,
 * user info, agreement and password info in the held DTOs. Login.Copy can then carry these over
 * into the shared Login.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Penguin.Data
{
    /// <summary>
    /// 社内ユーザーのログインリクエスト結果クラス
    /// </summary>
    public class LoginForInHouseUser : PDBase
    {

        #region フィールド
        /// <summary>
        /// ユーザ詳細情報DTOクラス
        /// </summary>
        protected UserInfo userInfoDto;

        /// <summary>
        /// 同意文書DTOクラス
        /// </summary>
        protected Agreement agreementDto;

        /// <summary>
        /// PWD情報DTOクラス
        /// </summary>
        protected PasswordInfo passwordInfoDto;

        /// <summary>
        /// 会社ID
        /// </summary>
        protected string companyId;

        /// <summary>
        /// チャネル
        /// </summary>
        protected string channel;

        /// <summary>
        /// アプリケーションVer
        /// </summary>
        protected string appliVer;

        /// <summary>
        /// API-KEY
        /// </summary>
        protected string apiKey;

        /// <summary>
        /// 認可キー
        /// </summary>
        protected string authKey;

        /// <summary>
        /// Locale
        /// </summary>
        protected string locale;

        /// <summary>
        /// プログラムバージョンチェック要求フラグ
        /// </summary>
        protected string checkAppliVer;

        /// <summary>
        /// 操作番号
        /// </summary>
        protected string operationNumber;

        /// <summary>
        /// 本インスタンス
        /// </summary>
        private static LoginForInHouseUser _loginForInHouseUser;

        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private static readonly object lockobj = new object();
        #endregion

        #region プロパティ
        /// <summary>
        /// ビジネスデイ
        /// </summary>
        private List<string> businessDays;

        /// <summary>
        /// サーバー日時
        /// </summary>
        private string serverDatetime;

        /// <summary>
        /// ビジネスデイ
        /// </summary>
        public List<string> BusinessDays
        {
            // Not touched by either JSON method and not carried over by Login.Copy, so it keeps
            // only what a caller sets here.
            get { return this.businessDays; }
            set { this.businessDays = value; }
        }

        /// <summary>
        /// サーバー日時
        /// </summary>
        public string ServerDatetime
        {
            // Replaced on each non-empty ParseJson and copied into the new Login by Login.Copy.
            get { return this.serverDatetime; }
            set { this.serverDatetime = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// LoginForInHouseUserのインスタンスを生成する。
        /// </summary>
        /// <returns>LoginForInHouseUser</returns>
        public static LoginForInHouseUser LoginInstance()
        {
            // Locking makes the first-use check and the creation atomic, so concurrent first
            // callers get one shared object.
            lock (lockobj)
            {
                if (_loginForInHouseUser == null)
                {
                    // A new object starts with every field null or at its default.
                    _loginForInHouseUser = new LoginForInHouseUser();
                }
                // Returns the same object on every later call until Copy stores another one.
                return _loginForInHouseUser;
            }
        }

        /// <summary>
        /// 引数で指定したLoginForInHouseUserクラスのコピーを行う。
        /// </summary>
        /// <param name="loginForInHouseUser">LoginForInHouseUser</param>
        public static void Copy(LoginForInHouseUser loginForInHouseUser)
        {
            // Keeps the caller's reference itself. Storing null makes the next LoginInstance call
            // create a new, empty object.
            _loginForInHouseUser = loginForInHouseUser;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 同意文書プロパティ
        /// </summary>
        public Agreement AgreementDto
        {
            // Filled by ParseJson from the agreement block and passed to Login by Login.Copy.
            get { return this.agreementDto; }
            set { this.agreementDto = value; }
        }

        /// <summary>
        /// PWD情報プロパティ
        /// </summary>
        public PasswordInfo PasswordInfoDto
        {
            // Filled from the reply's password block using Login's CResPrmLogin keys, then carried
            // into Login by Login.Copy.
            get { return this.passwordInfoDto; }
            set { this.passwordInfoDto = value; }
        }

        /// <summary>
        /// 会社IDプロパティ
        /// </summary>
        public string CompanyId
        {
            // Sent only when set in the null-skipping mode. Login.Copy does not carry it over to
            // Login.
            get { return this.companyId; }
            set { this.companyId = value; }
        }

        /// <summary>
        /// 認可キープロパティ
        /// </summary>
        public string AuthKey
        {
            // Sent only by ToJson, under its own key. Login has no such field, so Login.Copy drops
            // it.
            get { return this.authKey; }
            set { this.authKey = value; }
        }

        /// <summary>
        /// チャネルプロパティ
        /// </summary>
        public string Channel
        {
            get { return this.channel; }
            set { this.channel = value; }
        }

        /// <summary>
        /// API-KEYプロパティ
        /// </summary>
        public string ApiKey
        {
            get { return this.apiKey; }
            set { this.apiKey = value; }
        }

        /// <summary>
        /// アプリケーションVerプロパティ
        /// </summary>
        public string AppliVer
        {
            get { return this.appliVer; }
            set { this.appliVer = value; }
        }

        /// <summary>
        /// ロケールプロパティ
        /// </summary>
        public string Locale
        {
            get { return this.locale; }
            set { this.locale = value; }
        }

        /// <summary>
        /// プログラムバージョンチェック要求フラグプロパティ
        /// </summary>
        public string CheckAppliVer
        {
            get { return this.checkAppliVer; }
            set { this.checkAppliVer = value; }
        }

        /// <summary>
        /// 操作番号プロパティ
        /// </summary>
        public string OperationNumber
        {
            // Sent with the request, then replaced by the reply's value on ParseJson. Login.Copy
            // passes it on.
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }

        /// <summary>
        /// ユーザ詳細情報プロパティ
        /// </summary>
        public UserInfo UserInfoDto
        {
            // Filled field by field by ParseJson and handed to the new Login by Login.Copy.
            get { return this.userInfoDto; }
            set { this.userInfoDto = value; }
        }

        #endregion
        #region JSON変換メソッド

        /// <summary>
        /// 本クラスのプロパティ情報をJSON形式に変換
        /// </summary>
        /// <param name="ignoreNullValue">true:プロパティの値がnullの場合は変換対象外とする。
        /// <br />false:プロパティの値がnullの場合は変換対象とする。
        /// </param>
        /// <returns>本クラスのプロパティをJSON形式に変換したもの</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            // Keys come from CReqPrmLoginForInHouseUser, so changing a wire name there changes
            // both branches below.
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();

            // With ignoreNullValue true, each of the nine values is written only when it is
            // non-null, and no login-info object is sent. For example, with only apiKey and
            // SessionId set, the result has exactly those two keys.
            if (ignoreNullValue == true)
            {
                if (this.apiKey != null)
                {
                    // Each guarded add below follows the same pattern: a null value leaves its key
                    // out entirely.
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.ApiKey, this.apiKey));
                }

                if (this.appliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.AppliVer, this.appliVer));
                }

                if (this.locale != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.Locale, this.locale));
                }

                if (this.channel != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.Channel, this.channel));
                }

                if (this.companyId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.CompanyId, this.companyId));
                }

                if (this.checkAppliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.CheckAppliVer, this.checkAppliVer));
                }

                if (this.authKey != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.AuthKey, this.authKey));
                }

                // The session id is read through the inherited SessionId property rather than a
                // field of this class.
                if (this.SessionId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.SessionId, this.SessionId));
                }

                if (this.operationNumber != null)
                {
                    // Written last in this branch, after authKey and SessionId.
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.OperationNumber, this.operationNumber));
                }
            }
            else
            {
                // With ignoreNullValue false, every key is written, and an empty
                // login-info object is always appended last.
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.ApiKey, this.apiKey));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.AppliVer, this.appliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.Locale, this.locale));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.Channel, this.channel));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.CompanyId, this.companyId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.CheckAppliVer, this.checkAppliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.OperationNumber, this.operationNumber));
                // In this branch the authorization key and session id come after the operation
                // number, while the true branch writes the operation number last, so the key order
                // of the two outputs differs.
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.AuthKey, this.authKey));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.SessionId, this.SessionId));

                Newtonsoft.Json.Linq.JObject jLoginInfo = new Newtonsoft.Json.Linq.JObject();

                // Unlike in Login, this login-info object carries no user id or password.
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLoginForInHouseUser.LoginInfo, jLoginInfo));
            }

            // Serialized with default settings into one compact string.
            return Newtonsoft.Json.JsonConvert.SerializeObject(json);
        }


        /// <summary>
        /// JSON形式に変換された情報を本クラスのプロパティに変換
        /// </summary>
        /// <param name="jsonData">JSON形式に変換された情報</param>
        public override void ParseJson(string jsonData)
        {
            // 0バイト以上のデータの場合
            if (jsonData != "" && jsonData != null)
            {
                // Only a null or empty string skips parsing. Other text that is not a JSON object
                // makes JObject.Parse throw.
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                // User info and agreement are cast directly, so a missing key yields null and
                // skips its block. A present value that is not an object throws
                // InvalidCastException.
                Newtonsoft.Json.Linq.JObject jUserInfo = (Newtonsoft.Json.Linq.JObject)json[CResPrmLoginForInHouseUser.UserInfo];
                Newtonsoft.Json.Linq.JObject jAgreement = (Newtonsoft.Json.Linq.JObject)json[CResPrmLoginForInHouseUser.Agreement];
                // The password block is read with as and Login's CResPrmLogin key. A missing key
                // or any non-object value therefore gives null and leaves passwordInfoDto
                // unchanged.
                Newtonsoft.Json.Linq.JObject jPasswordInfo = json[CResPrmLogin.PasswordInfo] as Newtonsoft.Json.Linq.JObject;

                // Both are assigned every time, so a reply that omits them sets them to null.
                this.serverDatetime = (string)json[CResPrmLoginForInHouseUser.ServerDatetime];
                this.operationNumber = (string)json[CResPrmLoginForInHouseUser.OperationNumber];

                // Seven user fields are copied into the held userInfoDto. Unlike in Login, the
                // authentication code type and the MFA session id are not read from this reply.
                if (jUserInfo != null)
                {
                    // ユーザ詳細情報
                    this.userInfoDto.CustomerName = (string)jUserInfo[CResPrmLoginForInHouseUser.CustomerName];
                    this.userInfoDto.InhouseAuthority = (string)jUserInfo[CResPrmLoginForInHouseUser.InHouseAuthority];
                    this.userInfoDto.InhouseUserId = (string)jUserInfo[CResPrmLoginForInHouseUser.InHouseUserId];
                    this.userInfoDto.LoginDateTime = (string)jUserInfo[CResPrmLoginForInHouseUser.LoginDateTime];
                    this.userInfoDto.LoginId = (string)jUserInfo[CResPrmLoginForInHouseUser.LoginId];
                    // The reply's session id is stored in the DTO only, and the inherited
                    // SessionId that ToJson sends is not changed by parsing.
                    this.userInfoDto.SessionId = (string)jUserInfo[CResPrmLoginForInHouseUser.SessionId];
                    this.userInfoDto.ServerSavedSettingFlg = (string)jUserInfo[CResPrmLoginForInHouseUser.ServerSavedSettingFlg];
                }

                // The customer's PWD情報, which the screen after the log-in checks (PIN registration).
                if (jPasswordInfo != null)
                {
                    // Uses the same nine fields and keys as Login.ParseJson, each set to null when
                    // its key is absent.
                    this.passwordInfoDto.loginPasswordRegistStatus = (string)jPasswordInfo[CResPrmLogin.LoginPasswordRegistStatus];
                    this.passwordInfoDto.tradePasswordRegistStatus = (string)jPasswordInfo[CResPrmLogin.TradePasswordRegistStatus];
                    this.passwordInfoDto.withdrawalPasswordRegistStatus = (string)jPasswordInfo[CResPrmLogin.WithdrawalPasswordRegistStatus];
                    this.passwordInfoDto.requireTradePasswordSetting = (string)jPasswordInfo[CResPrmLogin.RequireTradePasswordSetting];
                    this.passwordInfoDto.requireWithdrawalPasswordSetting = (string)jPasswordInfo[CResPrmLogin.RequireWithdrawalPasswordSetting];
                    this.passwordInfoDto.useTradeMfaFlag = (string)jPasswordInfo[CResPrmLogin.UseTradeMfaFlag];
                    this.passwordInfoDto.useWithdrawalMfaFlag = (string)jPasswordInfo[CResPrmLogin.UseWithdrawalMfaFlag];
                    this.passwordInfoDto.authenticationCodeType = (string)jPasswordInfo[CResPrmLogin.AuthenticationCodeType];
                    this.passwordInfoDto.useLoginMfaFlag = (string)jPasswordInfo[CResPrmLogin.UseLoginMfaFlag];
                }

                // Six agreement strings are copied the same way, each null when its key is
                // missing.
                if (jAgreement != null)
                {
                    // 同意文書
                    this.agreementDto.DocumentUrl = (string)jAgreement[CResPrmLoginForInHouseUser.DocumentUrl];
                    this.agreementDto.DeadlineDate = (string)jAgreement[CResPrmLoginForInHouseUser.DeadlineDate];
                    this.agreementDto.DeadlineFlag = (string)jAgreement[CResPrmLoginForInHouseUser.DeadlineFlag];
                    this.agreementDto.CanAgreementMsg = (string)jAgreement[CResPrmLoginForInHouseUser.CanAgreementMsg];
                    this.agreementDto.ConsentDocumentId = (string)jAgreement[CResPrmLoginForInHouseUser.ConsentDocumentId];
                    // After this the DTOs reflect the reply, and Login.Copy may transfer them into
                    // the shared Login.
                    this.agreementDto.CantAgreementMsg = (string)jAgreement[CResPrmLoginForInHouseUser.CantAgreementMsg];
                }
            }
        }
        #endregion
    }
}
