/*
 * Sends a JSON request carrying only the session id, and parses the reply into operationNumber and
 * a password-settings value of nine status and flag strings. ToJson and ParseJson share no fields,
 * so the request can be built before any reply exists. PasswordInfoDto is filled only by
 * ParseJson.
 */
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.WebSockets;
using Penguin.Core.Websocket;


namespace Penguin.Data.PasswordService
{
    public class GetSetting : PDBase
    {
        private string operationNumber;

        private PasswordInfo pwInfoDto;

        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public PasswordInfo PasswordInfoDto { get => pwInfoDto; set => pwInfoDto = value; }

        /// <summary>
        /// Jsonに変換を行う
        /// </summary>
        /// <param name="ignoreNullValue">ignoreNullValue</param>
        /// <returns>returns</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject resultJson = new JObject();
            // The request body is either {"sessionId":...} or, with ignoreNullValue and no
            // session, {}. Without the flag a null session id is written as JSON null.
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    resultJson.Add(new JProperty("sessionId", _sessionId));
                }           
            }
            else
            {
                resultJson.Add(new JProperty("sessionId", _sessionId));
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
                this.operationNumber = (string)obj["operationNumber"];

                // The local variable shadows the field of the same name, so this.pwInfoDto below
                // is the stored settings and the bare name is the parsed JSON node. A missing key
                // or a non-object value gives null, and the block is skipped.
                JObject pwInfoDto = obj["pwInfoDto"] as JObject;
                if (pwInfoDto is JObject)
                {
                    // Each key is read independently; any key absent from the reply sets its
                    // member to null, while a skipped block leaves all nine members as they were.
                    this.pwInfoDto.loginPasswordRegistStatus = (string)pwInfoDto["loginPasswordRegistStatus"];
                    this.pwInfoDto.tradePasswordRegistStatus = (string)pwInfoDto["tradePasswordRegistStatus"];
                    this.pwInfoDto.withdrawalPasswordRegistStatus = (string)pwInfoDto["withdrawalPasswordRegistStatus"];
                    this.pwInfoDto.requireTradePasswordSetting = (string)pwInfoDto["requireTradePasswordSetting"];
                    this.pwInfoDto.requireWithdrawalPasswordSetting = (string)pwInfoDto["requireWithdrawalPasswordSetting"];
                    this.pwInfoDto.useTradeMfaFlag = (string)pwInfoDto["useTradeMfaFlag"];
                    this.pwInfoDto.useWithdrawalMfaFlag = (string)pwInfoDto["useWithdrawalMfaFlag"];
                    this.pwInfoDto.useLoginMfaFlag = (string)pwInfoDto["useLoginMfaFlag"];
                    this.pwInfoDto.authenticationCodeType = (string)pwInfoDto["authenticationCodeType"];
                }
            }
        }
    }
}
