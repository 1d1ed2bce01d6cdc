/*
 * Builds a request that registers a new secure password from the session id and
 * securePasswordNew1, nested under passwordChangeDto, and parses operationNumber and that value
 * from a reply. The key constants are shared by both methods so the written and read shapes match.
 * RegistSecureDto must be set before ToJson.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;


namespace Penguin.Data.PasswordService
{
    public class RegistSecurePassword : PDBase
    {
        /// <summary>
        /// The wrapper key is passwordChangeDto even though the DTO type differs, so the nested
        /// object holds a single securePasswordNew1 key.
        /// </summary>
        private const string PASSWORDCHANGEDTO = "passwordChangeDto";
        private const string SECUREPASSWORDNEW1 = "securePasswordNew1";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        private string operationNumber;

        private RegistSecurePasswordDto registSecureDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public RegistSecurePasswordDto RegistSecureDto { get => registSecureDto; set => registSecureDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    resultJson.Add(new JProperty(SESSIONID, _sessionId));
                }
                // Written only when the DTO's HasValue reports true, giving a body such as
                // {"sessionId":...,"passwordChangeDto":{"securePasswordNew1":...}}.
                if (registSecureDto.HasValue)
                {
                    JObject registSecureDtoParmJson = new JObject();
                    registSecureDtoParmJson.Add(new JProperty(SECUREPASSWORDNEW1, registSecureDto.securePasswordNew1));
                    resultJson.Add(new JProperty(PASSWORDCHANGEDTO, registSecureDtoParmJson));
                }
            }
            else
            {
                // This branch always writes both keys, putting JSON null in place of a null
                // session id or password.
                resultJson.Add(new JProperty(SESSIONID, _sessionId));
                JObject registSecureDtoParmJson = new JObject();
                registSecureDtoParmJson.Add(new JProperty(SECUREPASSWORDNEW1, registSecureDto.securePasswordNew1));
                resultJson.Add(new JProperty(PASSWORDCHANGEDTO, registSecureDtoParmJson));
            }
            return JsonConvert.SerializeObject(resultJson);
        }

        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves everything unchanged. A reply without operationNumber
            // resets that field to null, while the DTO keeps its old value unless the wrapper
            // object is present.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj[OPERATIONNUMBER];
                // The DTO value is set only when the key holds a JSON object.
                JObject passwordChangeDto = obj[PASSWORDCHANGEDTO] as JObject;
                if (passwordChangeDto is JObject)
                {
                    this.registSecureDto.securePasswordNew1 = (string)passwordChangeDto[SECUREPASSWORDNEW1];
                }
            }
        }

    }
}
