/*
 * Builds the JSON body for verifying an authentication code and reads operationNumber back from
 * the reply. ToJson sends sessionId from PDBase and nests authenticationCode and
 * authenticationCodeType under mfaSettingForVerifyDto; ParseJson reads nothing else.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Penguin.Data.MultiFactorAuthenticationService
{
    /// <summary>
    /// MFA認証認証コード検証要求を表す。
    /// </summary>
    public class MFAVerifyAuthenticationCode : PDBase {

		/// <summary>
		/// 操作番号
		/// </summary>
		private String operationNumber;

		/// <summary>
		/// 認証コード種別
		/// </summary>
		private String authenticationCodeType;

        /// <summary>
		/// 操作番号
		/// </summary>
        public String OperationNumber {
            get {
                return this.operationNumber;
            }

            set {
                this.operationNumber = value;
            }
        }

        /// <summary>
		/// MFA認証設定検証Dto
		/// </summary>
		private MFASettingForVerifyDto mfaSettingForVerifyDto;

        /// <summary>
		/// MFA認証設定検証Dto
		/// </summary>
        public MFASettingForVerifyDto MfaSettingForVerifyDto {
            get {
                return this.mfaSettingForVerifyDto;
            }

            set {
                this.mfaSettingForVerifyDto = value;
            }
        }

        public override String ToJson(bool ignoreNullValue)
        {
            JObject json = new JObject();
            // With ignoreNullValue true, a null sessionId is left out and the nested object is
            // written only when mfaSettingForVerifyDto.HasValue is true. Its two keys are written
            // even when their values are null.
            if (ignoreNullValue) {
				if (this._sessionId != null) {
					json.Add(new JProperty("sessionId", this._sessionId));
				}

				if (this.mfaSettingForVerifyDto.HasValue) {
					JObject _mfaSettingForVerifyDtoJson = new JObject();

					_mfaSettingForVerifyDtoJson.Add(new JProperty("authenticationCode", this.mfaSettingForVerifyDto.authenticationCode));

					_mfaSettingForVerifyDtoJson.Add(new JProperty("authenticationCodeType", this.mfaSettingForVerifyDto.authenticationCodeType));

					json.Add(new JProperty("mfaSettingForVerifyDto", _mfaSettingForVerifyDtoJson));
				}
			}
			else {
				// In this branch sessionId and both nested keys are always present, with nulls
				// written as JSON null.
				json.Add(new JProperty("sessionId", this._sessionId));

				JObject _mfaSettingForVerifyDtoJson = new JObject();
				_mfaSettingForVerifyDtoJson.Add(new JProperty("authenticationCode", this.mfaSettingForVerifyDto.authenticationCode));
				_mfaSettingForVerifyDtoJson.Add(new JProperty("authenticationCodeType", this.mfaSettingForVerifyDto.authenticationCodeType));
				json.Add(new JProperty("mfaSettingForVerifyDto", _mfaSettingForVerifyDtoJson));
			}

			return JsonConvert.SerializeObject(json);
        }

        public override void ParseJson(String jsonData)
        {
            // For null or empty input nothing is parsed and operationNumber keeps its earlier
            // value; malformed JSON makes JObject.Parse throw.
            if (jsonData != "" & jsonData != null)
			{

				JObject json = JObject.Parse(jsonData);

				this.operationNumber = (String)json["operationNumber"];
			}
        }
	}
}
