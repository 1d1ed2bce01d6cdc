/*
 * Serializes the inherited session id and the MFA setting's passwordType as a JSON request body,
 * and reads the operationNumber out of a JSON reply. ToJson reads only the session id and the
 * nested DTO, and ParseJson writes only operationNumber. A caller therefore assigns MfaSettingDto
 * before ToJson and reads OperationNumber after ParseJson.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;

namespace Penguin.Data.MultiFactorAuthenticationService
{
    public class MFAPinCodeMailRequest : PDBase
    {
        private string operationNumber;
        private MFASettingDto mfaSettingDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public MFASettingDto MfaSettingDto { get => mfaSettingDto; set => mfaSettingDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            // With ignoreNullValue set, a null session id is left out, and the mfaSettingDto
            // object is written only when the DTO's HasValue reports true, so the body can be as
            // small as {}.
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
                    resultJson.Add(new JProperty("mfaSettingDto", mfaSettingDtoParmJson));
                }
            }
            else
            {
                // Without ignoreNullValue both keys are always written, and a null session id
                // comes out as JSON null.
                resultJson.Add(new JProperty("sessionId", _sessionId));
                JObject mfaSettingDtoParmJson = new JObject();
                mfaSettingDtoParmJson.Add(new JProperty("passwordType", mfaSettingDto.passwordType));
                resultJson.Add(new JProperty("mfaSettingDto", mfaSettingDtoParmJson));
            }
            return JsonConvert.SerializeObject(resultJson);
        }

        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves operationNumber unchanged. Text that is not a JSON object
            // makes JObject.Parse throw, and a reply without the key sets the field to null.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj["operationNumber"];
            }
        }
    }
}
