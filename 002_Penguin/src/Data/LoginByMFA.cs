/*
 * Sends the second step of a multi-factor login and reads the login result. ToJson posts only the
 * company, the MFA session ID, and the code with its type. ParseJson fills the user, password and
 * agreement DTOs, plus the server date and operation number, all held by the Login base. ParseJson
 * writes into DTO objects it does not create, so they must already exist on the instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class LoginByMFA : Login
    {
        /// <summary>
        /// Kind of code being submitted; sent as authenticationCodeType.
        /// </summary>
        protected string authenticationCodeType;

        /// <summary>
        /// The code itself; sent verbatim as authenticationCode.
        /// </summary>
        protected string authenticationCode;

        public string AuthenticationCode
        {
            get
            {
                return authenticationCode;
            }
            set
            {
                authenticationCode = value;
            }
        }

        /// <summary>
        /// 多要素認証セッションID
        /// </summary>
        protected string mfaSessionId;

        public string MFASessionId
        {
            get
            {
                return this.mfaSessionId;
            }
            set
            {
                this.mfaSessionId   = value;
            }
        }

        public string AuthenticationCodeType
        {
            get
            {
                return this.authenticationCodeType;
            }
            set
            {
                this.authenticationCodeType = value;
            }
        }

        /// <summary>
        /// ログイン用JSONﾃﾞｰﾀ生成
        /// </summary>
        /// <param name="ignoreNullValue"></param>
        /// <returns></returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject objJson = new JObject();

			// With the flag set, each null field is left out of the body. Otherwise all four keys
			// are written and nulls become JSON null, so with only companyId set the body is
			// {"companyId":"X"} in the first case and carries three extra null keys in the second.
			if (ignoreNullValue)
			{
				if (this.companyId != null)
				{
					objJson.Add(new JProperty("companyId", this.companyId));
				}
                if (this.mfaSessionId != null)
                {
                    objJson.Add(new JProperty("mfaSessionId", this.mfaSessionId));
                }
                if (this.authenticationCodeType != null)
                {
                    objJson.Add(new JProperty("authenticationCodeType", this.authenticationCodeType));
                }
                if (this.authenticationCode != null)
                {
                    objJson.Add(new JProperty("authenticationCode", this.authenticationCode));
                }
            }
            else
            {
                objJson.Add(new JProperty("companyId", this.companyId));
                objJson.Add(new JProperty("mfaSessionId", this.mfaSessionId));
                objJson.Add(new JProperty("authenticationCodeType", this.authenticationCodeType));
                objJson.Add(new JProperty("authenticationCode", this.authenticationCode));
            }

			return JsonConvert.SerializeObject(objJson);
        }

		/// <summary>
		/// ログイン用のJSON文字列変換処理
		/// </summary>
		/// <param name="jsonData"></param>
		public override void ParseJson(string jsonData)
		{
			// Like the userInfo lookup, the checks for passwordInfo and agreement skip a key
			// that is missing from the reply.
			if (jsonData != "" && jsonData != null)
			{
				// JObject.Parse throws on malformed text, so a non-JSON reply raises an exception
				// before any field is changed.
				JObject items           = JObject.Parse(jsonData);
				JObject userInfo        = (JObject)items["userInfo"];
			    JObject passwordInfo    = null;
			    // A section is taken only if it exists and has at least one child, so
			    // "passwordInfo": {} or a JSON null leaves passwordInfoDto with its earlier
			    // values.
			    if (items["passwordInfo"] != null && items["passwordInfo"].HasValues)
			    {
			        passwordInfo        = (JObject)items["passwordInfo"];
			    }
                JObject agreement       = null;
                if (items["agreement"] != null && items["agreement"].HasValues)
                {
                    agreement           = (JObject)items["agreement"];
                }

				// These two are assigned on every parse, so a reply without serverDate or
				// operationNumber resets them to null.
				this.serverDatetime 	= (string)items["serverDate"];
                this.operationNumber    = (string)items["operationNumber"];


                if (userInfo != null)
				{
					this.userInfoDto.CustomerName				= (string)userInfo["customerName"];
					this.userInfoDto.InhouseAuthority			= (string)userInfo["inhouseAuthority"];
					this.userInfoDto.InhouseUserId				= (string)userInfo["inhouseUserId"];
					this.userInfoDto.LoginDateTime				= (string)userInfo["loginDateTime"];
					this.userInfoDto.LoginId					= (string)userInfo["loginId"];
					this.userInfoDto.SessionId					= (string)userInfo["sessionId"];
                    this.userInfoDto.ServerSavedSettingFlg      = (string)userInfo["serverSavedSettingFlg"];
                    // Only this login variant reads authenticationCodeType and mfaSessionId into
                    // the user DTO; LoginForInhouseUser.ParseJson stops at serverSavedSettingFlg.
                    this.userInfoDto.AuthenticationCodeType     = (string)userInfo["authenticationCodeType"];
                    this.userInfoDto.MfaSessionId               = (string)userInfo["mfaSessionId"];
				}

				if (passwordInfo != null)
				{
					// Every listed key is copied as a string, and a key absent from passwordInfo
					// overwrites the matching DTO field with null.
					this.passwordInfoDto.loginPasswordRegistStatus      = (string)passwordInfo["loginPasswordRegistStatus"];
					this.passwordInfoDto.tradePasswordRegistStatus      = (string)passwordInfo["tradePasswordRegistStatus"];

                    this.passwordInfoDto.withdrawalPasswordRegistStatus = (string)passwordInfo["withdrawalPasswordRegistStatus"];
                    this.passwordInfoDto.requireTradePasswordSetting    = (string)passwordInfo["requireTradePasswordSetting"];
                    this.passwordInfoDto.requireWithdrawalPasswordSetting = (string)passwordInfo["requireWithdrawalPasswordSetting"];
                    this.passwordInfoDto.useTradeMfaFlag = (string)passwordInfo["useTradeMfaFlag"];
                    this.passwordInfoDto.useWithdrawalMfaFlag = (string)passwordInfo["useWithdrawalMfaFlag"];
                    this.passwordInfoDto.authenticationCodeType = (string)passwordInfo["authenticationCodeType"];
                }

				if (agreement != null)
				{
					// Agreement fields follow the same rule: present keys are copied, absent ones
					// are set to null.
					this.agreementDto.DocumentUrl			= (string)agreement["documentUrl"];
					this.agreementDto.DeadlineDate			= (string)agreement["deadlineDate"];
					this.agreementDto.DeadlineFlag			= (string)agreement["deadlineFlag"];
					this.agreementDto.CanAgreementMsg		= (string)agreement["canAgreementMsg"];
					this.agreementDto.ConsentDocumentId		= (string)agreement["consentDocumentId"];
					this.agreementDto.CantAgreementMsg		= (string)agreement["cantAgreementMsg"];
				}
			}
		}
	}
}
