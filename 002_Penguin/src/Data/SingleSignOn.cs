/*
 * Carries a single sign-on request and its reply. ToJson sends the inherited session id, API key,
 * application version, locale, version-check flag and channel under CReqPrmSingleSignOn keys.
 * ParseJson fills the held user info and agreement DTOs from the reply. Unlike the login classes,
 * it reads no server time or operation number.
 */
using System.Runtime.CompilerServices;

namespace Penguin.Data
{
    /// <summary>
    /// シングルサインオンリクエストクラス
    /// </summary>
    public class SingleSignOn : PDBase
    {
        /// <summary>
        /// ユーザ詳細情報DTOクラス
        /// </summary>
        protected UserInfo userInfoDto;

        /// <summary>
        /// 同意文書DTOクラス
        /// </summary>
        protected Agreement agreementDto;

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
        /// プログラムバージョンチェック要求フラグ
        /// </summary>
        protected string checkAppliVer;

        /// <summary>
        /// プログラムバージョンチェック要求フラグプロパティ
        /// </summary>
        public string CheckAppliVer
        {
            get { return this.checkAppliVer; }
            // Passed through as a string by ToJson, and no parse updates it.
            set { this.checkAppliVer = value; }
        }

        /// <summary>
        /// チャネルプロパティ
        /// </summary>
        public string Channel
        {
            // Sent last in both ToJson modes.
            get { return this.channel; }
            set { this.channel = value; }
        }

        /// <summary>
        /// API-KEYプロパティ
        /// </summary>
        public string ApiKey
        {
            // Sent in every request built here and never read from a reply.
            get { return this.apiKey; }
            set { this.apiKey = value; }
        }

        /// <summary>
        /// アプリケーションプロパティ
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
        /// ユーザ詳細情報プロパティ
        /// </summary>
        public UserInfo UserInfoDto
        {
            // Updated field by field by ParseJson, and ToJson never sends it.
            get { return this.userInfoDto; }
            set { this.userInfoDto = value; }
        }

        /// <summary>
        /// 同意文書プロパティ
        /// </summary>
        public Agreement AgreementDto
        {
            // Likewise filled only by ParseJson, from the agreement block.
            get { return this.agreementDto; }
            set { this.agreementDto = value; }
        }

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
            // Keys come from CReqPrmSingleSignOn, so the wire names are defined there, not here.
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();

            // With ignoreNullValue true, a null value drops its key. For example, setting only a
            // session id and a channel gives a two-key object.
            if (ignoreNullValue == true)
            {
                if (this._sessionId != null)
                {
                    // The session id is read directly from the inherited field.
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.SessionId, this._sessionId));
                }

                if (this.apiKey != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.ApiKey, this.apiKey));
                }

                if (this.appliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.AppliVer, this.appliVer));
                }

                if (this.locale != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.Locale, this.locale));
                }

                // In this branch the locale is written before the version-check flag. The false
                // branch swaps them, so the key order of the two outputs differs.
                if (this.checkAppliVer != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.CheckAppliVer, this.checkAppliVer));
                }

                if (this.channel != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.Channel, this.channel));
                }
            }
            else
            {
                // With ignoreNullValue false, all six keys are always present, null values are
                // written as JSON null, and no login-info object is added.
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.SessionId, this._sessionId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.ApiKey, this.apiKey));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.AppliVer, this.appliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.CheckAppliVer, this.checkAppliVer));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.Locale, this.locale));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmSingleSignOn.Channel, this.channel));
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
                // Null or empty input leaves everything unchanged. Other text must parse as a JSON
                // object or Parse throws.
                Newtonsoft.Json.Linq.JObject jsonObj = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                // Both blocks are cast directly: a missing key gives null and skips its block,
                // while a present value that is not an object throws InvalidCastException.
                Newtonsoft.Json.Linq.JObject jUserInfo = (Newtonsoft.Json.Linq.JObject)jsonObj[CResPrmSingleSignOn.UserInfo];
                Newtonsoft.Json.Linq.JObject jAgreement = (Newtonsoft.Json.Linq.JObject)jsonObj[CResPrmSingleSignOn.Agreement];

                // Copies the same seven user fields as the in-house parser into the DTO already
                // held, each null when absent.
                if (jUserInfo != null)
                {
                    // ユーザ詳細情報
                    this.userInfoDto.CustomerName = (string)jUserInfo[CResPrmSingleSignOn.CustomerName];
                    this.userInfoDto.InhouseAuthority = (string)jUserInfo[CResPrmSingleSignOn.InHouseAuthority];
                    this.userInfoDto.InhouseUserId = (string)jUserInfo[CResPrmSingleSignOn.InHouseUserId];
                    this.userInfoDto.LoginDateTime = (string)jUserInfo[CResPrmSingleSignOn.LoginDateTime];
                    this.userInfoDto.LoginId = (string)jUserInfo[CResPrmSingleSignOn.LoginId];
                    // The reply's session id lands in the DTO, not in the inherited session id
                    // that ToJson sends.
                    this.userInfoDto.SessionId = (string)jUserInfo[CResPrmSingleSignOn.SessionId];
                    this.userInfoDto.ServerSavedSettingFlg = (string)jUserInfo[CResPrmSingleSignOn.ServerSavedSettingFlg];
                }

                // Six agreement strings are copied the same way, and nothing else in the reply is
                // read.
                if (jAgreement != null)
                {
                    // 同意文書
                    this.agreementDto.DocumentUrl = (string)jAgreement[CResPrmSingleSignOn.DocumentUrl];
                    this.agreementDto.DeadlineDate = (string)jAgreement[CResPrmSingleSignOn.DeadlineDate];
                    this.agreementDto.DeadlineFlag = (string)jAgreement[CResPrmSingleSignOn.DeadlineFlag];
                    this.agreementDto.CanAgreementMsg = (string)jAgreement[CResPrmSingleSignOn.CanAgreementMsg];
                    this.agreementDto.ConsentDocumentId = (string)jAgreement[CResPrmSingleSignOn.ConsentDocumentId];
                    // After this the DTOs reflect the reply, and values for keys the reply lacked
                    // are now null.
                    this.agreementDto.CantAgreementMsg = (string)jAgreement[CResPrmSingleSignOn.CantAgreementMsg];
                }
            }
        }
        #endregion
    }
}
