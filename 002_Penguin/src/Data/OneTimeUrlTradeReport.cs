/*
 * Builds a request from the PDBase session id and a date value, and parses the reply into result,
 * message, operation number and URL. Date is the only request input besides the session id; the
 * reply properties are set by ParseJson and never sent.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class OneTimeUrlTradeReport : PDBase
    {
        #region consts

        private const string SESSIONID = "sessionId";
        private const string DATE = "date";
        private const string RESULT = "result";
        private const string MESSAGE = "message";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string ONETIMEURL = "oneTimeURL";

        #endregion

        #region params

        /// <summary>
        /// Request-only: serialized by ToJson, untouched by ParseJson.
        /// </summary>
        private string date;
        private string result;
        private string message;
        private string operationNumber;
        private string oneTimeURL;

        #endregion

        #region setter/getter
        
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public string OneTimeURL
        {
            get { return oneTimeURL; }
            set { oneTimeURL = value; }
        }
        

        #endregion

        //--------------------------------------
        //Constructor
        //--------------------------------------
        
        #region OneTimeUrlTradeReport

        /// <summary>
        /// Constructor 
        /// </summary>
        public OneTimeUrlTradeReport() { }

        #endregion

        #region ParseJson

        public override void ParseJson(string jsonData)
        {
            // Nothing changes for null or empty input; malformed JSON throws from JObject.Parse.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonObj = JObject.Parse(jsonData);

                result = (string)jsonObj[PDConst.RESULT];
                // Each parse overwrites the reply fields, with null for any missing key.
                message = (string)jsonObj[PDConst.MESSAGE];

                //Single parameter
                operationNumber = (string)jsonObj[PDConst.OPERATIONNUMBER];

                // Read with a literal key rather than PDConst.ONETIMEURL, so this lookup does not
                // follow changes to that constant.
                oneTimeURL = (string)jsonObj["oneTimeURL"];
            }
        }

        #endregion

        #region toJson

        /// <param name="ignoreNullValue">Ignore process when null value is assigned</param>
        /// <returns>JSON character string</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();

            if (ignoreNullValue == true)
            {
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                }

                // The date goes under the literal key "date" and, with true, is dropped when null,
                // so {} results when both values are unset.
                if (date != null)
                {
                    jsonObj.Add(new JProperty("date", date));
                }
            }
            else
            {
                // With false, both keys are written in this order, each possibly as JSON null.
                jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                jsonObj.Add(new JProperty("date", date));
            }

            return JsonConvert.SerializeObject(jsonObj);
        }

        #endregion
    }
}
