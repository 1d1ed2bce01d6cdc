/*
 * Sends a report date with the inherited session id and reads back a result, a message, an
 * operation number and a list of report days. ToJson writes only the request pair, and ParseJson
 * fills only the response fields. Callers therefore set ReportDate before serializing and read the
 * other properties after parsing. Each entry of the reportDays array is expected to be an object
 * rather than a bare string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class BusinessReportDayService : PDBase
    {
        #region Constants
        private const string REPORTDATE = "reportDate";
        private const string SESSIONID = "sessionId";

        private const string RESULT = "result";
        private const string MESSEAGE = "messeage";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string REPORTDAYSCNT = "reportDaysCnt";
        private const string REPORTDAYS = "reportDays";
        #endregion

        #region Fields
        private string reportDate;

        private string result;
        private string messeage;
        private string operationNumber;
        private string reportDaysCnt;
        private List<string> reportDays;
        #endregion

        #region Properties
        public string ReportDate { get => reportDate; set => reportDate = value; }
        public string Result { get => result; set => result = value; }
        public string Messeage { get => messeage; set => messeage = value; }
        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string ReportDaysCnt { get => reportDaysCnt; set => reportDaysCnt = value; }
        public List<string> ReportDays { get => reportDays; set => reportDays = value; }
        #endregion
        #region methods
        /// <summary>
        /// Null or empty input leaves every field unchanged. An absent key sets the matching string
        /// field to null, and an absent reportDays array keeps the current list.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != null && jsonData != "")
            {
                JObject jObj;
                jObj = JObject.Parse(jsonData);
                result = (string)jObj[RESULT];
                messeage = (string)jObj[MESSEAGE];
                operationNumber = (string)jObj[OPERATIONNUMBER];
                reportDaysCnt = (string)jObj[REPORTDAYSCNT];
                JArray repDayLst = (JArray)jObj[REPORTDAYS];
                if (repDayLst != null)
                {
                    // The field is replaced before the loop and filled in place, so the old list
                    // is already gone if an element fails to convert.
                    reportDays = new List<string>();
                    for (int i = 0; i < repDayLst.Count; i++)
                    {
                        // Each element's own "reportDays" property supplies the string, so
                        // [{"reportDays":"a"},{"reportDays":"b"}] yields ["a","b"]. An element
                        // without that property adds null.
                        reportDays.Add((string)repDayLst[i]["reportDays"]);
                    }
                }
            }
        }
        /// <summary>
        /// Writes reportDate, then sessionId. With ignoreNullValue true, whichever is null is
        /// skipped, so "{}" is possible. With false, both are written and nulls become JSON null.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
            if (ignoreNullValue)
            {
                if (reportDate != null)
                {
                    jsonObj.Add(new JProperty(REPORTDATE, reportDate));
                }
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                }
            }
            else
            {
                jsonObj.Add(new JProperty(REPORTDATE, reportDate));
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
            }
            return JsonConvert.SerializeObject(jsonObj);

        }
        #endregion
    }
}
