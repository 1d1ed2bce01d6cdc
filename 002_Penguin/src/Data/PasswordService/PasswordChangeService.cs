/*
 * Builds a login password change request made of the session id and a passwordChangeDto object
 * with the old and new password, and reads operationNumber and the same DTO back from JSON. The
 * private constants hold the JSON key names, so ToJson and ParseJson write and read identical
 * keys. The DTO must be set before ToJson, and ParseJson fills it back only when the reply carries
 * the object.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;


namespace Penguin.Data.PasswordService
{
    public class PasswordChangeService : PDBase
    {
        /// <summary>
        /// Changing any of these keys changes both the serialized request and what ParseJson looks
        /// for, since both methods use these constants.
        /// </summary>
        private const string PASSWORDCHANGEDTO = "passwordChangeDto";
        private const string LOGINPASSWORDOLD = "loginPasswordOld";
        private const string LOGINPASSWORDNEW1 = "loginPasswordNew1";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        private string operationNumber;

        private PasswordChangeDto passwordChangeDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public PasswordChangeDto PasswordChangeDto { get => passwordChangeDto; set => passwordChangeDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            // With ignoreNullValue the session id is dropped when null, and the nested object
            // appears only when the DTO's HasValue reports true.
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    resultJson.Add(new JProperty(SESSIONID, _sessionId));
                }
                // loginPasswordOld and loginPasswordNew1 are written as a pair, so the nested
                // object always has both keys or is absent.
                if (passwordChangeDto.HasValue)
                {
                    JObject passwordChangeDtoParmJson = new JObject();
                    passwordChangeDtoParmJson.Add(new JProperty(LOGINPASSWORDOLD, passwordChangeDto.loginPasswordOld));
                    passwordChangeDtoParmJson.Add(new JProperty(LOGINPASSWORDNEW1, passwordChangeDto.loginPasswordNew1));
                    resultJson.Add(new JProperty(PASSWORDCHANGEDTO, passwordChangeDtoParmJson));
                }
            }
            else
            {
                // This branch always writes sessionId and the full nested object; null values
                // become JSON null rather than being left out.
                resultJson.Add(new JProperty(SESSIONID, _sessionId));
                JObject passwordChangeDtoParmJson = new JObject();
                passwordChangeDtoParmJson.Add(new JProperty(LOGINPASSWORDOLD, passwordChangeDto.loginPasswordOld));
                passwordChangeDtoParmJson.Add(new JProperty(LOGINPASSWORDNEW1, passwordChangeDto.loginPasswordNew1));
                resultJson.Add(new JProperty(PASSWORDCHANGEDTO, passwordChangeDtoParmJson));
            }
            return JsonConvert.SerializeObject(resultJson);
        }


        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves operationNumber and the DTO unchanged, and text that is
            // not a JSON object makes JObject.Parse throw.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj[OPERATIONNUMBER];
                // A missing key or a value that is not an object gives null, which the check below
                // skips. When skipped, the DTO keeps its earlier values.
                JObject passwordChangeDto = obj[PASSWORDCHANGEDTO] as JObject;
                if (passwordChangeDto is JObject)
                {
                    this.passwordChangeDto.loginPasswordOld = (string)passwordChangeDto[LOGINPASSWORDOLD];
                    this.passwordChangeDto.loginPasswordNew1 = (string)passwordChangeDto[LOGINPASSWORDNEW1];
                }
            }
        }
    }
}
