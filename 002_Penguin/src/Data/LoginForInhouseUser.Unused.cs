/*
 * Holds the login request and reply for an in-house user. The request body combines the inherited
 * session ID with an auth key, API key, application version, locale, channel, company,
 * version-check flag and operation number. ParseJson copies the operation number and the userInfo
 * and agreement sections of the reply into the existing userInfoDto and agreementDto objects. A
 * caller must assign those through UserInfoDto and AgreementDto before parsing, because the class
 * never creates them. operationNumber is both sent and overwritten by the reply, so a parse
 * followed by ToJson sends back the server's number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
	/// <summary>
	/// ログインCOREⅡ JSON情報記録　（社内ユーザ用）
	/// </summary>
	public class LoginForInhouseUser:PDBase
	{
		/// <summary>
		/// ISPCⅡログインユーザー情報
		/// </summary>
		protected UserInfo userInfoDto;

		/// <summary>
		/// 同意書記録情報
		/// </summary>
        protected Agreement agreementDto;

        public Agreement AgreementDto
        {
            get
            {
                return this.agreementDto;
            }
            set
            {
                this.agreementDto = value;
            }
        }

        /// <summary>
		/// 認証キー記録
		/// </summary>
		protected string authKey;

		/// <summary>
		/// 認証キー
		/// </summary>
		public string AuthKey
		{
            get
            {
                return this.authKey;
            }
            set
            {
                this.authKey = value;
            }
        }



        /// <summary>
        /// 会社コード
        /// </summary>
        protected string companyId;

		/// <summary>
		/// 利用チャネル
		/// </summary>
		protected string channel;

		/// <summary>
		/// アプリケーションVer.
		/// </summary>
		protected string appliVer;

	    /// <summary>
	    /// APIキー
	    /// </summary>
	    protected string apiKey;

		/// <summary>
		/// ロケール
		/// </summary>
		protected string locale;

		/// <summary>
		/// アプリケーションVer.のチェックフラグ
		/// </summary>
		protected string checkAppliVer;

		/// <summary>
		/// 稼動数
		/// </summary>
		protected string operationNumber;


		public string CompanyId
		{
            get
            {
                return this.companyId;
            }
            set
            {
                this.companyId = value;
            }
        }

	    public string Channel
	    {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
            }
        }

	    public string ApiKey
	    {
            get
            {
                return this.apiKey;
            }
            set
            {
                this.apiKey = value;
            }
        }

		public string AppliVer
		{
            get
            {
                return this.appliVer;
            }
            set
            {
                this.appliVer = value;
            }
        }

		public string Locale
		{
            get
            {
                return this.locale;
            }
            set
            {
                this.locale = value;
            }
        }

		public string CheckAppliVer
		{
            get
            {
                return this.checkAppliVer;
            }
            set
            {
                this.checkAppliVer = value;
            }
        }

		public string OperationNumber
		{
            get
            {
                return this.operationNumber;
            }
            set
            {
                this.operationNumber = value;
            }
        }

		/// <summary>
		/// Exposes the same object that ParseJson fills in, so callers read the reply's user
		/// details here after parsing.
		/// </summary>
		public UserInfo UserInfoDto
		{
            get
            {
                return this.userInfoDto;
            }
            set
            {
                this.userInfoDto = value;
            }
        }

		public override string ToJson(bool ignoreNullValue)
        {
            JObject objJson = new JObject();

			// With the flag set, each null field is dropped from the body. The key order matches
			// the else branch, so the two modes differ only in whether null keys appear.
			if (ignoreNullValue)
            {
				// Before any session ID has been stored, it is left out here but written as null
				// in the other branch.
				if (_sessionId != null)
					objJson.Add(new JProperty("sessionId", _sessionId));

				if (this.authKey != null)
				{
					objJson.Add(new JProperty("authKey", this.authKey));
				}

				if (this.apiKey != null)
					objJson.Add(new JProperty("apiKey", this.apiKey));


				if (this.appliVer != null)
					objJson.Add(new JProperty("appliVer", this.appliVer));

				if (this.locale != null)
					objJson.Add(new JProperty("locale", this.locale));
				if (this.channel != null)
					objJson.Add(new JProperty("channel", this.channel));
				if (this.companyId != null)
					objJson.Add(new JProperty("companyId", this.companyId));
				if (this.checkAppliVer != null)
					objJson.Add(new JProperty("checkAppliVer", this.checkAppliVer));

				if (this.operationNumber != null)
					objJson.Add(new JProperty("operationNumber", this.operationNumber));
			}
			else
			{
				// Every key is written even when null, which JSON renders as null.
				objJson.Add(new JProperty("sessionId", _sessionId));
				objJson.Add(new JProperty("authKey", this.authKey));
				objJson.Add(new JProperty("apiKey", this.apiKey));
				objJson.Add(new JProperty("appliVer", this.appliVer));
				objJson.Add(new JProperty("locale", this.locale));
				objJson.Add(new JProperty("channel", this.channel));
				objJson.Add(new JProperty("companyId", this.companyId));
				objJson.Add(new JProperty("checkAppliVer", this.checkAppliVer));
				objJson.Add(new JProperty("operationNumber", this.operationNumber));
				
			}

			// SerializeObject on a JObject emits compact JSON with keys in insertion order.
			return JsonConvert.SerializeObject(objJson);
        }

		public override void ParseJson(string jsonData)
		{
			// Null or empty replies are skipped, keeping every field as it was.
			if (jsonData != "" && jsonData != null)
			{
				JObject items = JObject.Parse(jsonData);
				// userInfo and agreement are read without a HasValues check. A missing key yields
				// null and its block is skipped, but an empty object still enters the block and
				// sets each DTO field to null.
				JObject userInfo = (JObject)items["userInfo"];
				JObject agreement = (JObject)items["agreement"];
                // Assigned on every parse, so a reply lacking operationNumber clears the value the
                // next ToJson would send.
                this.operationNumber = (string)items["operationNumber"];

				if (userInfo != null)
				{
					// Each key absent from userInfo sets the matching DTO field to null.
					userInfoDto.CustomerName = (string)userInfo["customerName"];
					userInfoDto.InhouseAuthority = (string)userInfo["inhouseAuthority"];
					userInfoDto.InhouseUserId = (string)userInfo["inhouseUserId"];
					userInfoDto.LoginDateTime = (string)userInfo["loginDateTime"];
					userInfoDto.LoginId = (string)userInfo["loginId"];
					userInfoDto.SessionId = (string)userInfo["sessionId"];
                    userInfoDto.ServerSavedSettingFlg = (string)userInfo["serverSavedSettingFlg"];
				}

				if (agreement != null)
				{
                    // The agreement section uses the same copy rule: absent keys become null
                    // fields.
                    agreementDto.DocumentUrl         = (string)agreement["documentUrl"];
                    agreementDto.DeadlineDate        = (string)agreement["deadlineDate"];
                    agreementDto.DeadlineFlag        = (string)agreement["deadlineFlag"];
                    agreementDto.CanAgreementMsg     = (string)agreement["canAgreementMsg"];
                    agreementDto.ConsentDocumentId   = (string)agreement["consentDocumentId"];
                    agreementDto.CantAgreementMsg    = (string)agreement["cantAgreementMsg"];
				}
			}
		}


	}
}
