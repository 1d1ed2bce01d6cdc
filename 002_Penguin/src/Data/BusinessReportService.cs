/*
 * Pairs a report-date request with parsing of a report-days response. ToJson sends the inherited
 * session id and ReportDate, with sessionId placed first. ParseJson fills OperationNumber,
 * ReportDaysCnt and ReportDays from a reply whose reportDays array holds bare strings. The request
 * and response sides use separate fields, so parsing never alters ReportDate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class BusinessReportService : PDBase
    {
        #region COnstanct
        private const string REPORTDATE = "reportDate";
        private const string SESSIONID = "sessionId";

        private const string OPERATIONNUMBER = "operationNumber";
        private const string REPORTDATECNT = "reportDaysCnt";
        private const string REPORTDAYS = "reportDays";
        #endregion
        #region Fields
        private string reportDate;
        private string operationNumber;
        protected string reportDaysCnt;
        protected List<string> reportDays;
        #endregion
        #region Properties
        public string ReportDate { get => reportDate; set => reportDate = value; }
        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string ReportDaysCnt { get => reportDaysCnt; set => reportDaysCnt = value; }
        public List<string> ReportDays { get => reportDays; set => reportDays = value; }
        #endregion
        #region methods
        /// <summary>
        /// With ignoreNullValue true, each property is omitted when null, so both missing gives
        /// "{}". With false, both always appear and nulls are written as JSON null.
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
                if (reportDate != null)
                {

                    jsonObj.Add(new JProperty(REPORTDATE, reportDate));
                }

            }
            else
            {
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                jsonObj.Add(new JProperty(REPORTDATE, reportDate));

            }
            return JsonConvert.SerializeObject(jsonObj);

        }

        /// <summary>
        /// Null or empty input returns early and leaves fields as they were. A missing
        /// operationNumber or reportDaysCnt key sets that field to null.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject jobj = JObject.Parse(jsonData);
                JArray jArr = (JArray)jobj[REPORTDAYS];
                operationNumber = (string)jobj[OPERATIONNUMBER];
                reportDaysCnt = (string)jobj[REPORTDATECNT];
                if (jArr != null)
                {
                    // Collected locally and stored only after every element converts. Each element
                    // is cast straight to string, so ["a","b"] gives a two-item list, and an
                    // absent array keeps the previous list.
                    List<string> businessDays = new List<string>();
                    for (int i = 0; i < jArr.Count; i++)
                    {
                        businessDays.Add((string)jArr[i]);
                    }
                    this.reportDays = businessDays;
                }
            }
        }
        #endregion
    }
}
