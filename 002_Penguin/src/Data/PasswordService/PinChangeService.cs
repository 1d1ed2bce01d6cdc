/*
 * Builds a secure password change request from the session id and the old and new PIN held in a
 * PINChangeDto, and reads operationNumber and the same two values back from JSON. The constants
 * fix the JSON keys shared by ToJson and ParseJson. Set PinChangeDto before calling ToJson.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;


namespace Penguin.Data.PasswordService
{
    public class PinChangeService : PDBase
    {
        private const string PASSWORDCHANGEDTO = "passwordChangeDto";
        /// <summary>
        /// The DTO members pinOld and pinNew1 travel under these keys, nested in an object named
        /// passwordChangeDto, the same wrapper name the login password change request uses.
        /// </summary>
        private const string PINOLD = "securePasswordOld";
        private const string PINNEW1 = "securePasswordNew1";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        private string operationNumber;

        private PINChangeDto pinChangeDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public PINChangeDto PinChangeDto { get => pinChangeDto; set => pinChangeDto = value; }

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
                // In this branch a null session id is omitted, and the nested object is written
                // only when the DTO's HasValue reports true.
                if (pinChangeDto.HasValue)
                {
                    JObject pinChangeDtoParmJson = new JObject();
                    pinChangeDtoParmJson.Add(new JProperty(PINOLD, pinChangeDto.pinOld));
                    pinChangeDtoParmJson.Add(new JProperty(PINNEW1, pinChangeDto.pinNew1));
                    resultJson.Add(new JProperty(PASSWORDCHANGEDTO, pinChangeDtoParmJson));
                }
            }
            else
            {
                // This branch writes every key regardless of value; a null session id or PIN
                // member serializes as JSON null.
                resultJson.Add(new JProperty(SESSIONID, _sessionId));
                JObject pinChangeDtoParmJson = new JObject();
                pinChangeDtoParmJson.Add(new JProperty(PINOLD, pinChangeDto.pinOld));
                pinChangeDtoParmJson.Add(new JProperty(PINNEW1, pinChangeDto.pinNew1));
                resultJson.Add(new JProperty(PASSWORDCHANGEDTO, pinChangeDtoParmJson));
            }
            return JsonConvert.SerializeObject(resultJson);
        }

        /// <summary>
        /// Jsonを解析を行う
        /// </summary>
        /// <param name="jsonData">Jsonデータ</param>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                this.operationNumber = (string)obj[OPERATIONNUMBER];
                // The local is named like the property but holds the JSON node; it is null when
                // the key is missing or not an object, which leaves pinChangeDto unchanged.
                JObject PinChangeDto = obj[PASSWORDCHANGEDTO] as JObject;
                if (PinChangeDto is JObject)
                {
                    this.pinChangeDto.pinOld = (string)PinChangeDto[PINOLD];
                    this.pinChangeDto.pinNew1 = (string)PinChangeDto[PINNEW1];
                }
            }
        }

    }
}
