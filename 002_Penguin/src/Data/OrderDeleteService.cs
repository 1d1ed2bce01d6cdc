/*
 * Builds JSON holding the session id and a list of order ids, and reads an operation number back
 * from JSON text. The two methods share no fields: order ids are only written and the operation
 * number is only read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class OrderDeleteService : PDBase
    {
        private const string SESSIONID = "sessionId";
        private const string ORDERIDS = "orderIds";
        private const string OPERATIONNUMBER = "operationNumber";

        private List<string> orderIds;
        private string operationNumber;

        public OrderDeleteService() : base()
        { }

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public List<string> OrderIds
        {
            get { return orderIds; }
            set { orderIds = value; }
        }

        public override string ToJson(bool ignoreNullValue)
        {
            JObject jObject = new JObject();

            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    jObject.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (orderIds != null)
                {
                    JArray jArray = new JArray();
                    // JArray.Add enumerates the list, so the ids land as separate strings in one
                    // flat array rather than as a nested array.
                    jArray.Add(orderIds);
                    jObject.Add(new JProperty(ORDERIDS, jArray));

                }
            }
            else
            {
                jObject.Add(new JProperty(SESSIONID, _sessionId));
                JArray jArray = new JArray();

                jArray.Add(orderIds);
                // The list itself is handed to JProperty, which still yields an array of id
                // strings, or JSON null when orderIds is null.
                jObject.Add(new JProperty(ORDERIDS, orderIds));
            }
            return JsonConvert.SerializeObject(jObject);
        }

        public override void ParseJson(string jsonData)
        {
            // Null or empty text leaves operationNumber unchanged.
            if (jsonData != "" && jsonData != null)
            {
                var parse = JObject.Parse(jsonData);
                operationNumber = (string)parse[OPERATIONNUMBER];
            }
        }
    }
}
