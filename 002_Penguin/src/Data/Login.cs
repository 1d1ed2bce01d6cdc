/*
 * Holds the customer's login request and the server's reply in one object, shared through a
 * lock-guarded single instance. LoginInstance creates that instance on first call and returns it
 * afterwards. The Copy overloads replace it, either with a given object or with a new one built
 * from an in-house login result. ToJson sends the API key, version, locale, channel, company id,
 * flags, operation number and an optional nested user id and password block under CReqPrmLogin
 * keys. ParseJson writes the reply's server time, operation number and its user, password and
 * agreement blocks into the DTOs this object already holds.
 */
using Newtonsoft.Json;
using Penguin.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Penguin.Data
{
    /// <summary>
    /// ログイン情報クラス
    /// </summary>
    public class Login : PDBase
    {
        #region フィールド
        /// <summary>
        /// ユーザ詳細情報DTOクラス
        /// </summary>
        protected UserInfo userInfoDto;

        /// <summary>
        /// パスワード情報DTOクラス
        /// </summary>
        protected PasswordInfo passwordInfoDto;

        /// <summary>
        /// ログイン情報DTOクラス
        /// </summary>
        protected LoginInfo loginInfoDto;

        /// <summary>
        /// 同意文書DTOクラス
        /// </summary>
        protected Agreement agreementDto;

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
        /// Locale
        /// </summary>
        protected string locale;

        /// <summary>
        /// 再ログインフラグ
        /// </summary>
        protected string reLoginFlag;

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
        private static Login _login;

        /// <summary>
        /// PIN
        /// </summary>
        private string pin;

        /// <summary>
        /// PIN 有効化
        /// </summary>
        private bool isEnablePin = true;

        /// <summary>
        /// 排他制御用オブジェクト
        /// </summary>
        private static readonly object lockobj = new object();

        /// <summary>
        /// ビジネスデイ
        /// </summary>
        protected List<string> businessDays;

        /// <summary>
        /// サーバー日時
        /// </summary>
        protected string serverDatetime;
        #endregion

        #region プロパティ
        /// <summary>
        /// ビジネスデイ
        /// </summary>
        public List<string> BusinessDays
        {
            // Neither ToJson nor ParseJson touches this list, so it holds only what a caller sets
            // through this property.
            get { return this.businessDays; }
            set { this.businessDays = value; }
        }

        /// <summary>
        /// サーバー日時
        /// </summary>
        public string ServerDatetime
        {
            // Overwritten by every ParseJson call with non-empty input, and becomes null when the
            // reply has no server time key.
            get { return this.serverDatetime; }
            set { this.serverDatetime = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Loginのインスタンスを生成する。
        /// </summary>
        /// <returns>Login</returns>
        public static Login LoginInstance()
        {
            // The lock makes the null check and the creation one step, so two threads calling at
            // once on first use still share one instance.
            lock (lockobj)
            {
                if (_login == null)
                {
                    // Created with defaults only: the strings and the list are null, the DTO
                    // fields hold their type's default, and isEnablePin is true.
                    _login = new Login();
                }
                // Later calls return this same object, or whatever a Copy overload last stored in
                // the shared field.
                return _login;
            }
        }

        /// <summary>
        /// 引数で指定したLoginクラスのコピーを行う。
        /// </summary>
        /// <param name="login">Login</param>
        public static void Copy(Login login)
        {
            // Stores the caller's object itself rather than a copy of its fields, so later changes
            // through either reference are seen by both. Passing null makes the next LoginInstance
            // call build a fresh, empty Login.
            _login = login;
        }

        /// <summary>
        /// 引数で指定したLoginForInHouseUserクラスのコピーを行う。<br />
        /// </summary>
        /// <param name="loginForInHouse">LoginForInHouseUser</param>
        public static void Copy(LoginForInHouseUser loginForInHouse)
        {
            // Builds a new shared Login from an in-house login result. Only the session id,
            // agreement, password info, server time, operation number and user info carry over. Every other field
            // keeps its default, so the API key, locale and login info are null and IsEnablePin is
            // true.
            _login = new Login();
            _login._sessionId = loginForInHouse.SessionId;
            _login.agreementDto = loginForInHouse.AgreementDto;
            _login.passwordInfoDto = loginForInHouse.PasswordInfoDto;
            _login.serverDatetime = loginForInHouse.ServerDatetime;
            _login.operationNumber = loginForInHouse.OperationNumber;
            _login.userInfoDto = loginForInHouse.UserInfoDto;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 同意文書プロパティ
        /// </summary>
        public Agreement AgreementDto
        {
            // ParseJson writes into the agreement DTO stored here field by field, and Copy from an
            // in-house result sets it from that result.
            get { return this.agreementDto; }
            set { this.agreementDto = value; }
        }

        /// <summary>
        /// ログイン情報プロパティ
        /// </summary>
        public LoginInfo LoginInfoDto
        {
            // Source of the nested user id and password in ToJson. ParseJson never fills it, and
            // Copy from an in-house result leaves it unset.
            get { return this.loginInfoDto; }
            set { this.loginInfoDto = value; }
        }

        /// <summary>
        /// 会社IDプロパティ
        /// </summary>
        public string CompanyId
        {
            // Sent under CReqPrmLogin.CompanyId. No parse reads it back, so it keeps the value the
            // caller set.
            get { return this.companyId; }
            set { this.companyId = value; }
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
        /// PINプロパティ
        /// </summary>
        public string Pin
        {
            // Kept only in memory: neither JSON method reads or writes the PIN.
            get { return this.pin; }
            set { this.pin = value; }
        }

        /// <summary>
        /// PIN 有効化プロパティ
        /// </summary>
        public bool IsEnablePin
        {
            // Starts as true and, like Pin, is never serialized or parsed.
            get { return this.isEnablePin; }
            set { this.isEnablePin = value; }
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
            // Sent exactly as given, next to the separate CheckAppliVer flag, and no reply field
            // fills either of them.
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
        /// 再ログインフラグプロパティ
        /// </summary>
        public string ReLoginFlag
        {
            get { return this.reLoginFlag; }
            set { this.reLoginFlag = value; }
        }

        /// <summary>
        /// 操作番号プロパティ
        /// </summary>
        public string OperationNumber
        {
            // Sent by ToJson and replaced by each ParseJson, so after a parse it holds the reply's
            // operation number rather than the one that was sent.
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }

        /// <summary>
        /// ユーザ詳細情報プロパティ
        /// </summary>
        public UserInfo UserInfoDto
        {
            // ParseJson writes into the DTO stored here field by field, and Copy from an in-house
            // result sets it from that result's UserInfoDto.
            get { return this.userInfoDto; }
            set { this.userInfoDto = value; }
        }

        /// <summary>
        /// PWD情報プロパティ
        /// </summary>
        public PasswordInfo PasswordInfoDto
        {
            get { return this.passwordInfoDto; }
            set { this.passwordInfoDto = value; }
        }
        #endregion

        #region 本クラスで使用する共通メソッド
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
            // The object is built key by key, so the CReqPrmLogin constants alone decide the wire
            // names.
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();

            // With ignoreNullValue true, each string field is written only when it is non-null.
            // For example, with only apiKey and locale set, the object holds those two keys, plus
            // the login-info block if its HasValue check passes.
            if (ignoreNullValue == true)
            {
                if (this.apiKey != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.ApiKey, this.apiKey));
                }

                if (this.appliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.AppliVer, this.appliVer));
                }

                if (this.locale != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.Locale, this.locale));
                }

                if (this.channel != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.Channel, this.channel));
                }

                if (this.companyId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.CompanyId, this.companyId));
                }

                if (this.reLoginFlag != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.ReLoginFlag, this.reLoginFlag));
                }

                if (this.checkAppliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.CheckAppliVer, this.checkAppliVer));
                }

                if (this.operationNumber != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.OperationNumber, this.operationNumber));
                }

                // Whether the nested block is added depends on the DTO's own HasValue member, not
                // on a null test. When added, it always carries the user id and the password
                // together under the CReqPrmLogin.LoginInfo key.
                if (this.loginInfoDto.HasValue)
                {
                    Newtonsoft.Json.Linq.JObject jLoginInfo = new Newtonsoft.Json.Linq.JObject();

                    // The user id and password go under the in-house key names, nested one level
                    // inside the login-info object.
                    jLoginInfo.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.InHouseUserId, this.loginInfoDto.UserId));
                    jLoginInfo.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.InHousePassword, this.loginInfoDto.Password));

                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.LoginInfo, jLoginInfo));
                }
            }
            else
            {
                // With ignoreNullValue false, all eight keys are written in a fixed order and null
                // fields become JSON nulls. The login-info block is then built from loginInfoDto
                // without the HasValue check.
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.ApiKey, this.apiKey));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.AppliVer, this.appliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.Locale, this.locale));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.Channel, this.channel));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.CompanyId, this.companyId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.ReLoginFlag, this.reLoginFlag));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.CheckAppliVer, this.checkAppliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.OperationNumber, this.operationNumber));

                Newtonsoft.Json.Linq.JObject jLoginInfo = new Newtonsoft.Json.Linq.JObject();

                jLoginInfo.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.InHouseUserId, this.loginInfoDto.UserId));
                jLoginInfo.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.InHousePassword, this.loginInfoDto.Password));

                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogin.LoginInfo, jLoginInfo));
            }

            // Serialized without indentation, giving one compact JSON string.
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
                // A null or empty string skips everything below and leaves the object unchanged.
                // Any other text must be a JSON object, otherwise JObject.Parse throws.
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                // The user info block is cast directly, so a missing key gives null and the block
                // is skipped below.
                Newtonsoft.Json.Linq.JObject jUserInfo = (Newtonsoft.Json.Linq.JObject)json[CResPrmLogin.UserInfo];

                Newtonsoft.Json.Linq.JObject jPasswordInfo = null;
                // The password info and agreement blocks are taken only when they are present and
                // have content. A missing key, a JSON null or an empty object leaves the matching
                // DTO as it was.
                if (json[CResPrmLogin.PasswordInfo]?.HasValues == true)
                {
                    jPasswordInfo = (Newtonsoft.Json.Linq.JObject)json[CResPrmLogin.PasswordInfo];
                }

                Newtonsoft.Json.Linq.JObject jAgreement = null;
                if (json[CResPrmLogin.Agreement]?.HasValues == true)
                {
                    jAgreement = (Newtonsoft.Json.Linq.JObject)json[CResPrmLogin.Agreement];
                }

                // These two are assigned unconditionally, so a reply without them resets them to
                // null.
                this.serverDatetime = (string)json[CResPrmLogin.ServerDatetime];
                this.operationNumber = (string)json[CResPrmLogin.OperationNumber];

                // Each listed key is copied into the DTO already held in userInfoDto, and a
                // missing key sets its value to null. This reply also carries the authentication
                // code type and the MFA session id, which the in-house and single sign-on parsers
                // do not read.
                if (jUserInfo != null)
                {
                    // ユーザ詳細情報
                    this.userInfoDto.CustomerName = (string)jUserInfo[CResPrmLogin.CustomerName];
                    this.userInfoDto.InhouseAuthority = (string)jUserInfo[CResPrmLogin.InHouseAuthority];
                    this.userInfoDto.InhouseUserId = (string)jUserInfo[CResPrmLogin.InHouseUserId];
                    this.userInfoDto.LoginDateTime = (string)jUserInfo[CResPrmLogin.LoginDateTime];
                    this.userInfoDto.LoginId = (string)jUserInfo[CResPrmLogin.LoginId];
                    // The reply's session id goes into the user info DTO, and the inherited
                    // session id field is not updated by this parse.
                    this.userInfoDto.SessionId = (string)jUserInfo[CResPrmLogin.SessionId];
                    this.userInfoDto.ServerSavedSettingFlg = (string)jUserInfo[CResPrmLogin.ServerSavedSettingFlg];
                    this.userInfoDto.AuthenticationCodeType = (string)jUserInfo[CResPrmLogin.AuthenticationCodeType];
                    this.userInfoDto.MfaSessionId = (string)jUserInfo[CResPrmLogin.MfaSessionId];
                }

                // Writes nine password status and MFA flag fields into the existing
                // passwordInfoDto, each null when its key is absent.
                if (jPasswordInfo != null)
                {
                    // PWD情報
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

                // The agreement fields are copied the same way, giving six strings that include
                // the document URL and the consent document id.
                if (jAgreement != null)
                {
                    // 同意文書
                    this.agreementDto.DocumentUrl = (string)jAgreement[CResPrmLogin.DocumentUrl];
                    this.agreementDto.DeadlineDate = (string)jAgreement[CResPrmLogin.DeadlineDate];
                    this.agreementDto.DeadlineFlag = (string)jAgreement[CResPrmLogin.DeadlineFlag];
                    this.agreementDto.CanAgreementMsg = (string)jAgreement[CResPrmLogin.CanAgreementMsg];
                    this.agreementDto.ConsentDocumentId = (string)jAgreement[CResPrmLogin.ConsentDocumentId];
                    this.agreementDto.CantAgreementMsg = (string)jAgreement[CResPrmLogin.CantAgreementMsg];
                }
            }
        }
        #endregion
        #endregion
    }
}
