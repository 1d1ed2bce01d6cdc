/*
 * Turns a business-day request into JSON and reads the matching response back into its fields. A
 * caller sets BusinessDayDto (start date and day count) and the inherited session id, then calls
 * ToJson and sends the text. The reply goes to ParseJson, which fills OperationNumber,
 * BusinessDaysCnt and BusinessDays. The two directions use separate fields: ToJson never writes
 * the parsed values, and ParseJson never touches the request DTO.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class BusinessDayService : PDBase
    {
        private const string SESSIONID = "sessionId";
        private const string BUSINESSDAYSCNT = "businessDaysCnt";
        private const string BUSINESSDAYS = "businessDays";
        private const string STARTDATE = "startDate";
        private const string DAYCOUNT = "dayCount";
        /// <summary>
        /// Names the nested request object that wraps STARTDATE and DAYCOUNT; every other key here
        /// sits at the top level of its message.
        /// </summary>
        private const string BUSINESSDAYDTO = "businessDayDto";
        private const string OPERATIONNUMBER = "operationNumber";

        #region Fields
        /// <summary>
        /// Kept as the text received; nothing checks it against the number of entries in
        /// businessDays.
        /// </summary>
        protected string businessDaysCnt;
        protected List<string> businessDays;
        protected BusinessDay businessDayDto;
        protected string operationNumber;
        #endregion

        #region Properties
        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public BusinessDay BusinessDayDto { get => businessDayDto; set => businessDayDto = value; }
        public string BusinessDaysCnt { get => businessDaysCnt; set => businessDaysCnt = value; }
        public List<string> BusinessDays { get => businessDays; set => businessDays = value; }
        #endregion

        #region methods
        /// <summary>
        /// Builds {"businessDayDto":{"startDate":…,"dayCount":…},"sessionId":…} in that key order.
        /// With ignoreNullValue true, the nested object is left out when HasValue is false, and
        /// sessionId is left out when null. With false, both are always written, and a null session
        /// id becomes JSON null.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();

            if (ignoreNullValue)
            {
                // Only the DTO as a whole is tested; once it has a value, a null StartDate or
                // DayCount is still written as JSON null.
                if (businessDayDto.HasValue)
                {
                    JObject businessDayDtoObj = new JObject();
                    businessDayDtoObj.Add(new JProperty(STARTDATE, businessDayDto.StartDate));
                    businessDayDtoObj.Add(new JProperty(DAYCOUNT, businessDayDto.DayCount));
                    jsonObj.Add(new JProperty(BUSINESSDAYDTO, businessDayDtoObj));
                }
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                }
            }
            else
            {
                JObject businessDayDtoObj = new JObject();
                businessDayDtoObj.Add(new JProperty(STARTDATE, businessDayDto.StartDate));
                businessDayDtoObj.Add(new JProperty(DAYCOUNT, businessDayDto.DayCount));
                jsonObj.Add(new JProperty(BUSINESSDAYDTO, businessDayDtoObj));
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
            }
            // Uses default formatting, so the text has no indentation or line breaks.
            return JsonConvert.SerializeObject(jsonObj);

        }
        /// <summary>
        /// Null or empty input returns without changing any field, so earlier values survive. A
        /// missing operationNumber or businessDaysCnt key sets that field to null. A businessDays
        /// value that is not an array makes the cast throw.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject jobj = JObject.Parse(jsonData);
                JArray jArr = (JArray)jobj[BUSINESSDAYS];
                operationNumber = (string)jobj[OPERATIONNUMBER];
                businessDaysCnt = (string)jobj[BUSINESSDAYSCNT];
                if (jArr != null)
                {
                    // The list is built locally and assigned only after every element converts, so
                    // a failure midway leaves the previous list in place. An absent businessDays
                    // key also keeps the old list.
                    List<string> businessDays = new List<string>();
                    for (int i = 0; i < jArr.Count; i++)
                    {
                        businessDays.Add((string)jArr[i]);
                    }
                    this.businessDays = businessDays;
                }
            }
        }
        #endregion
    }

}
