/*
 * Sends only the session id from PDBase and keeps the reply's result, message, operation number
 * and URL. ToJson reads just _sessionId and ParseJson writes just the four reply fields, so
 * neither step disturbs what the other uses.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class OneTimeUrlServerSavedSetting : PDBase
    {
        #region consts

        private const string SESSIONID = "sessionId";
        private const string RESULT = "result";
        private const string MESSAGE = "message";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string ONETIMEURL = "oneTimeURL";

        #endregion

        #region params

        private string result;
        private string message;
        private string operationNumber;
        /// <summary>
        /// Null until a reply containing the URL key is parsed.
        /// </summary>
        private string oneTimeURL;

        #endregion

        #region setter/getter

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

        #region OneTimeUrlServerSavedSetting

        /// <summary>
        /// Constructor 
        /// </summary>
        public OneTimeUrlServerSavedSetting() { }

        #endregion

        #region ParseJson

        public override void ParseJson(string jsonData)
        {
            // Null or empty input is ignored; text that is not valid JSON makes JObject.Parse
            // throw before any field changes.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonObj = JObject.Parse(jsonData);

                //Single parameter case
                result = (string)jsonObj[PDConst.RESULT];
                // A key that is missing or holds JSON null overwrites the field with null,
                // clearing any previous reply's value.
                message = (string)jsonObj[PDConst.MESSAGE];

                //Single parameter case
                operationNumber = (string)jsonObj[PDConst.OPERATIONNUMBER];

                oneTimeURL = (string)jsonObj[PDConst.ONETIMEURL];
            }
        }

        #endregion


        #region toJson

        /// <param name="ignoreNullValue">Ignore process when null value is assigned</param>
        /// <returns>JSON character string</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();

            // With true, a null session id is left out, giving {}; with false, it is written as
            // JSON null.
            if (ignoreNullValue == true)
            {
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                }

            }
            else
            {
                jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
            }

            // The result is compact, unindented JSON.
            return JsonConvert.SerializeObject(jsonObj);
        }

        #endregion
    }
}
