/*
 * Builds a JSON request that carries the session id, an MFA setting object with passwordType and
 * useMfaFlag, and the securePassword. It also reads operationNumber back from a reply.
 * SecurePassword and MfaSettingDto must be assigned before ToJson, and OperationNumber is
 * meaningful only after ParseJson has seen a reply containing it.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;

namespace Penguin.Data.MultiFactorAuthenticationService
{
    public class MFAUpdateSettingService : PDBase
    {
        private string operationNumber;
        private string securePassword;
        private string qrCode;
        private string secretKey;

        private MFASettingDto mfaSettingDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string SecurePassword { get => securePassword; set => securePassword = value; }
        public MFASettingDto MfaSettingDto { get => mfaSettingDto; set => mfaSettingDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            // With ignoreNullValue each of the three top-level parts is judged on its own: the
            // session id and securePassword by a null check, and the nested object by the DTO's
            // HasValue.
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    resultJson.Add(new JProperty("sessionId", _sessionId));
                }
                if (mfaSettingDto.HasValue)
                {
                    JObject mfaSettingDtoParmJson = new JObject();
                    mfaSettingDtoParmJson.Add(new JProperty("passwordType", mfaSettingDto.passwordType));
                    mfaSettingDtoParmJson.Add(new JProperty("useMfaFlag", mfaSettingDto.useMfaFlag));
                    resultJson.Add(new JProperty("mfaSettingDto", mfaSettingDtoParmJson));
                }
                // Checked last, so when present it follows sessionId and mfaSettingDto in the
                // serialized key order.
                if (securePassword != null)
                {
                    resultJson.Add(new JProperty("securePassword", securePassword));
                }
            }
            else
            {
                // This branch always emits sessionId, mfaSettingDto and securePassword in that
                // order, and null values come out as JSON null.
                resultJson.Add(new JProperty("sessionId", _sessionId));
                JObject mfaSettingDtoParmJson = new JObject();
                mfaSettingDtoParmJson.Add(new JProperty("passwordType", mfaSettingDto.passwordType));
                mfaSettingDtoParmJson.Add(new JProperty("useMfaFlag", mfaSettingDto.useMfaFlag));
                resultJson.Add(new JProperty("mfaSettingDto", mfaSettingDtoParmJson));
                resultJson.Add(new JProperty("securePassword", securePassword));
            }
            return JsonConvert.SerializeObject(resultJson);
        }

        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            // Only operationNumber is read back. Null or empty input keeps its old value, and a
            // reply without the key resets it to null.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj["operationNumber"];
            }
        }
    }
}
