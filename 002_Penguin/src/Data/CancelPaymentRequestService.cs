/*
 * Builds a cancel request carrying the inherited session id and a cash flow id, and reads the
 * operation number and cash flow id from the reply. CashFlowId serves both directions: ParseJson
 * overwrites the value ToJson sent, and sets it to null if the reply omits the key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class CancelPaymentRequestService:PDBase
    {
        #region Constants
        private const string CASHFLOWID = "cashFlowId";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";
        #endregion
        #region Fields
        private string operationNumber;
        private string cashFlowId;
        #endregion
        #region Properties
        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string CashFlowId { get => cashFlowId; set => cashFlowId = value; }
        #endregion
        #region methods
        /// <summary>
        /// Writes sessionId, then cashFlowId. With ignoreNullValue true, null ones are omitted;
        /// with false, they are written as JSON null.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (cashFlowId != null)
                {
                    jsonObj.Add(new JProperty(CASHFLOWID, cashFlowId));
                }
            }
            else
            {
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                jsonObj.Add(new JProperty(CASHFLOWID, cashFlowId));
            }
            return JsonConvert.SerializeObject(jsonObj);

        }

        /// <summary>
        /// Null or empty input changes nothing. Otherwise both fields are overwritten, with null
        /// for any absent key.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject jObj;
                jObj = JObject.Parse(jsonData);
                operationNumber = (string)jObj[OPERATIONNUMBER];
                cashFlowId = (string)jObj[CASHFLOWID];
            }
        }
        #endregion
    }
}
