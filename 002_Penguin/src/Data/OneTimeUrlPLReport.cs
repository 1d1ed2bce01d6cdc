/*
 * Builds a request from the PDBase session id and a from/to pair, and parses the reply into
 * result, message, operation number and URL. From and To are the request inputs; the other four
 * properties are set only by ParseJson or their setters and are never serialized.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Penguin.Data
{
    public class OneTimeUrlPLReport : PDBase
    {
        #region consts

        private const string SESSIONID = "sessionId";
        private const string FROM = "from";
        private const string TO = "to";
        private const string RESULT = "result";
        private const string MESSAGE = "message";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string ONETIMEURL = "oneTimeURL";

        #endregion

        #region params

        /// <summary>
        /// Request-only, like to: ToJson sends them, and ParseJson does not read them from the
        /// reply.
        /// </summary>
        private string from;
        private string to;
        private string result;
        private string message;
        private string operationNumber;
        private string oneTimeURL;

        #endregion

        #region setter/getter

        public string From
        {
            get { return from; }
            set { from = value; }
        }

        public string To
        {
            get { return to; }
            set { to = value; }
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

        #region OneTimeUrlPLReport

        /// <summary>
        /// Constructor 
        /// </summary>
        public OneTimeUrlPLReport() { }

        #endregion


        #region ParseJson

        public override void ParseJson(string jsonData)
        {

            // Null or empty text is skipped with fields unchanged; malformed JSON throws from
            // JObject.Parse.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonObj = JObject.Parse(jsonData);

                // Each reply field is overwritten on every parse; a missing key yields null.
                result = (string)jsonObj[PDConst.RESULT];
                message = (string)jsonObj[PDConst.MESSAGE];

                //Single parameter case
                operationNumber = (string)jsonObj[PDConst.OPERATIONNUMBER];

                // A literal key is used instead of a PDConst name, so this lookup is independent
                // of PDConst.ONETIMEURL.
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

                // From and to are tested separately, so one bound can be sent without the other;
                // for example, from set and to null gives only the session id and from.
                if (from != null)
                {
                    jsonObj.Add(new JProperty(PDConst.FROM, from));
                }

                if (to != null)
                {
                    jsonObj.Add(new JProperty(PDConst.TO, to));
                }
            }
            else
            {
                // With false, all three keys appear in this order whatever their values, and nulls
                // are written as JSON null.
                jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                jsonObj.Add(new JProperty(PDConst.FROM, from));
                jsonObj.Add(new JProperty(PDConst.TO, to));
            }

            // The result is compact JSON with properties in the order added above.
            return JsonConvert.SerializeObject(jsonObj);
        }


        #endregion
    }
}
