/*
 * Sends the PDBase session id together with a month value, and reads back result, message,
 * operation number and a URL. Month is the only request field besides the session id. The reply
 * fields are filled by ParseJson and are never serialized by ToJson, so setting them before ToJson
 * has no effect on the request.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class OneTimeUrlBSReport : PDBase
    {
        #region consts

        private const string SESSIONID = "sessionId";
        private const string MONTH = "month";
        private const string RESULT = "result";
        private const string MESSAGE = "message";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string ONETIMEURL = "oneTimeURL";

        #endregion

        #region params

        /// <summary>
        /// Request-only: ToJson writes it and ParseJson never touches it.
        /// </summary>
        private string month;
        private string result;

        private string message;
        private string operationNumber;
        private string oneTimeURL;

        #endregion

        #region setter/getter

        public string Month
        {
            get { return month; }
            set { month = value; }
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

        #region OneTimeUrlBSReport

        /// <summary>
        /// Constructor 
        /// </summary>
        public OneTimeUrlBSReport() { }

        #endregion

        #region ParseJson

        public override void ParseJson(string jsonData)
        {

            // Skips parsing for null or empty input, leaving earlier values in place; invalid JSON
            // throws from JObject.Parse.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonObj = JObject.Parse(jsonData);

                //Single parameter case
                result = (string)jsonObj[PDConst.RESULT];
                message = (string)jsonObj[PDConst.MESSAGE];

                //Single parameter case
                operationNumber = (string)jsonObj[PDConst.OPERATIONNUMBER];

                // Read with a string literal rather than a PDConst name, so changing
                // PDConst.ONETIMEURL does not affect this lookup.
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

                // Session id and month are checked separately, so with true either can appear
                // alone; for example, a set month with no session id gives an object holding only
                // the month key.
                if (month != null)
                {
                    jsonObj.Add(new JProperty(PDConst.MONTH, month));
                }
            }
            else
            {
                // With false, both keys are written in this order, each possibly as JSON null.
                jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                jsonObj.Add(new JProperty(PDConst.MONTH, month));
            }

            return JsonConvert.SerializeObject(jsonObj);
        }

        #endregion

    }
}
