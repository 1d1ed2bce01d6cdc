/*
 * Serializes the inherited session id together with the login MFA settings, useMfaForLoginFlag and
 * authenticationCodeType, into a JSON request body. It also parses a reply into operationNumber,
 * qrCode and secretKey, which the public properties expose. ToJson reads only the session id and
 * the nested DTO, while ParseJson writes only the three reply fields. A caller sets
 * MfaSettingForLoginDto before ToJson and reads the properties after ParseJson.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;

namespace Penguin.Data.MultiFactorAuthenticationService
{
    public class MFAUpdateSettingForLoginService : PDBase
    {
        private string operationNumber;
        private string securePassword;
        private string qrCode;
        private string secretKey;

        private MFASettingForLoginDto mfaSettingForLoginDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string QRCode { get => qrCode; set => qrCode = value; }
        public string SecretKey { get => secretKey; set => secretKey = value; }
        public MFASettingForLoginDto MfaSettingForLoginDto { get => mfaSettingForLoginDto; set => mfaSettingForLoginDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            // In this branch a null session id is dropped, and the nested object appears only when
            // the DTO's HasValue reports true. Both DTO members are written together, so the
            // nested object never carries just one of them.
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    resultJson.Add(new JProperty("sessionId", _sessionId));
                }
                if (mfaSettingForLoginDto.HasValue)
                {
                    JObject mfaSettingForLoginDtoParmJson = new JObject();
                    mfaSettingForLoginDtoParmJson.Add(new JProperty("useMfaForLoginFlag", mfaSettingForLoginDto.useMfaForLoginFlag));
                    mfaSettingForLoginDtoParmJson.Add(new JProperty("authenticationCodeType", mfaSettingForLoginDto.authenticationCodeType));
                    resultJson.Add(new JProperty("mfaSettingForLoginDto", mfaSettingForLoginDtoParmJson));
                }   
            }
            else
            {
                // Without ignoreNullValue every key is written whatever its value, so a null
                // session id serializes as JSON null and the nested object always holds both
                // settings.
                resultJson.Add(new JProperty("sessionId", _sessionId));
                JObject mfaSettingForLoginDtoParmJson = new JObject();
                mfaSettingForLoginDtoParmJson.Add(new JProperty("useMfaForLoginFlag", mfaSettingForLoginDto.useMfaForLoginFlag));
                mfaSettingForLoginDtoParmJson.Add(new JProperty("authenticationCodeType", mfaSettingForLoginDto.authenticationCodeType));
                resultJson.Add(new JProperty("mfaSettingForLoginDto", mfaSettingForLoginDtoParmJson));
            }
            return JsonConvert.SerializeObject(resultJson);
        }

        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input changes nothing. Otherwise each of the three fields is
            // overwritten, becoming null when its key is absent, and text that is not a JSON
            // object makes JObject.Parse throw.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj["operationNumber"];
                this.qrCode = (string)obj["qrCode"];
                this.secretKey = (string)obj["secretKey"];
            }
        }
    }
}
