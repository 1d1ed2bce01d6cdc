/*
 * Holds a tick-rate chart exchange as two sets of fields, which travel through two separate paths.
 * ToJson writes the request side: the chart-data entries plus company, channel, locale and the
 * inherited session id. ParseJson reads the response side: a result code, a message, a count, and
 * a list of rate entries that each carry their own nested list of log records. Numbers and counts
 * are kept as strings throughout. No field is shared between the two directions.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class TickLogWithRateList : PDBase
    {
        /// <summary>
        /// JSON key names. Symbol, chart type and making type are written for each chart-data entry
        /// and also read back from each returned rate entry.
        /// </summary>
        private const string SYMBOLCODE = "symbolCode";
        private const string CHARTTYPE = "chartType";
        private const string MAKINGTYPE = "makingType";
        private const string MAXCOUNT = "maxCount";
        private const string CACHESEQ = "cacheSeq";
        private const string COMPANYID = "companyId";
        private const string CHANNEL = "channel";
        private const string LOCALE = "locale";
        private const string SESSIONID = "sessionId";

        //output data
        private const string RESULT = "result";				    // 결과 (S:성공, F:실패)
		private const string MESSEAGE = "messeage";			    // 메시지

        private const string TICKDTOSCNT = "tickDtosCnt";		// 수량
        private const string CHANGERATIO = "changeRatio";
        private const string OPENPRICE = "openPrice";
        private const string HIGHPRICE = "highPrice";
        private const string LOWPRICE = "lowPrice";
        private const string BIDRATE = "bidRate";
        private const string ASKRATE = "askRate";
        private const string TICKLOGDTOSCNT = "tickLogDtosCnt"; // 수량
        private const string SEQ = "seq";
        private const string CALCTIME = "calcTime";

        /// <summary>
        /// Only CHARTDATADTOS is written by ToJson; TICKDTOS and TICKLOGDTOS are only read, the
        /// second one inside each rate entry.
        /// </summary>
        private const string CHARTDATADTOS = "chartDataDtos";
        private const string TICKDTOS = "tickDtos";
        private const string TICKLOGDTOS = "tickLogDtos";

        /// <summary>
        /// The chart-data list and the three context strings below are request-side: ParseJson
        /// never assigns them.
        /// </summary>
        private List<tickChartDataDtos> chartDataDtos;
        private string companyId;
        private string channel;
        private string locale;
        /// <summary>
        /// The result, message, count and the two lists below are response-side: ParseJson fills
        /// them and ToJson does not write them.
        /// </summary>
        private string result;
        private string messeage;
        private string tickDtosCnt;
        private List<tickRateDtos> tickDtos;
        /// <summary>
        /// ParseJson reassigns this once per rate entry, so after a parse it points at the log list
        /// of the last entry that had a log array, not at all logs combined.
        /// </summary>
        private List<tickLogDtos> tickLogDtos;

        public List<tickChartDataDtos> ChartDataDtos
        {
            get
            {
                return chartDataDtos;
            }

            set
            {
                chartDataDtos = value;
            }
        }

        public string CompanyId
        {
            get
            {
                return companyId;
            }

            set
            {
                companyId = value;
            }
        }

        public string Channel
        {
            get
            {
                return channel;
            }

            set
            {
                channel = value;
            }
        }

        public string Locale
        {
            get
            {
                return locale;
            }

            set
            {
                locale = value;
            }
        }

        public string Result
        {
            get
            {
                return result;
            }

            set
            {
                result = value;
            }
        }

        public string Messeage
        {
            get
            {
                return messeage;
            }

            set
            {
                messeage = value;
            }
        }

        public string TickDtosCnt
        {
            get
            {
                return tickDtosCnt;
            }

            set
            {
                tickDtosCnt = value;
            }
        }

        public List<tickRateDtos> TickDtos
        {
            get
            {
                return tickDtos;
            }

            set
            {
                tickDtos = value;
            }
        }

        public List<tickLogDtos> TickLogDtos
        {
            get
            {
                return tickLogDtos;
            }

            set
            {
                tickLogDtos = value;
            }
        }

        public TickLogWithRateList() { }


        /// <summary>
        /// Walks the top-level object, then each element of the tickDtos array, then each element
        /// of that element's tickLogDtos array.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input returns at once and leaves every field as an earlier parse or
            // setter left it.
            if (jsonData != null && jsonData != "")
            {
                JObject obj = JObject.Parse(jsonData);
                // The explicit string cast on a JToken gives null for a missing key and the text
                // form of a number, so a count of 3 is stored as "3".
                result = (string)obj[RESULT];
                messeage = (string)obj[MESSEAGE];
                tickDtosCnt = (string)obj[TICKDTOSCNT];
                // A missing tickDtos key yields null here, the block is skipped and TickDtos keeps
                // its previous value.
                JArray objs = (JArray)obj[TICKDTOS];
                if (objs != null)
                {
                    // Each parse that finds the array starts a new list, so entries never pile up
                    // across calls.
                    TickDtos = new List<tickRateDtos>();
                    for (int i = 0; i < objs.Count; i++)
                    {
                        tickRateDtos tickd = new tickRateDtos();
                        tickd.symbolCode = (string)objs[i][SYMBOLCODE];
                        tickd.chartType = (string)objs[i][CHARTTYPE];
                        tickd.makingType = (string)objs[i][MAKINGTYPE];
                        tickd.changeRatio = (string)objs[i][CHANGERATIO];
                        tickd.openPrice = (string)objs[i][OPENPRICE];
                        tickd.highPrice = (string)objs[i][HIGHPRICE];
                        tickd.lowPrice = (string)objs[i][LOWPRICE];

                        tickd.bidRate = (string)objs[i][BIDRATE];
                        tickd.askRate = (string)objs[i][ASKRATE];
                        tickd.calcTime = (string)objs[i][CALCTIME];
                        tickd.tickLogDtosCnt = (string)objs[i][TICKLOGDTOSCNT];
                        // Each rate entry's nested log array is read relative to that entry,
                        // objs[i], not to the top-level object.
                        JArray obrs = (JArray)objs[i][TICKLOGDTOS];
                        if (obrs != null)
                        {
                            // A fresh list per entry keeps the entries from sharing log records.
                            // For example, two entries with 2 and 5 logs get separate lists of 2
                            // and 5.
                            TickLogDtos = new List<tickLogDtos>();
                            for (int j = 0; j < obrs.Count; j++)
                            {
                                tickLogDtos temp = new tickLogDtos();
                                temp.seq = (string)obrs[j][SEQ];
                                temp.calcTime = (string)obrs[j][CALCTIME];
                                temp.askRate = (string)obrs[j][ASKRATE];
                                temp.bidRate = (string)obrs[j][BIDRATE];
                                TickLogDtos.Add(temp);
                            }
                            // An entry whose log array is absent does not have its tickLogDtos
                            // assigned here.
                            tickd.tickLogDtos = TickLogDtos;
                        }
                        TickDtos.Add(tickd);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a JObject of the request-side fields. With ignoreNullValue true it leaves out
        /// null values; with false it writes every key and uses JSON null for missing values.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
            if (ignoreNullValue)
            {
                if (chartDataDtos != null)
                {
                    JArray tranRates = new JArray();
                    foreach (tickChartDataDtos temp in chartDataDtos)
                    {
                        JObject jsobj = new JObject();
                        // Each key is added only when its value is non-null, so an entry whose
                        // fields are all null is written as {}.
                        if (temp.symbolCode != null)
                        {
                            jsobj.Add(new JProperty(SYMBOLCODE, temp.symbolCode));
                        }

                        if (temp.chartType != null)
                        {
                            jsobj.Add(new JProperty(CHARTTYPE, temp.chartType));
                        }

                        if (temp.makingType != null)
                        {
                            jsobj.Add(new JProperty(MAKINGTYPE, temp.makingType));
                        }
                        if (temp.maxCount != null)
                        {
                            jsobj.Add(new JProperty(MAXCOUNT, temp.maxCount));
                        }

                        if (temp.cacheSeq != null)
                        {
                            jsobj.Add(new JProperty(CACHESEQ, temp.cacheSeq));
                        }
                        tranRates.Add(jsobj);
                    }
                    // A non-null but empty list is still written, as "chartDataDtos": [].
                    jsonObj.Add(new JProperty(CHARTDATADTOS, tranRates));
                }

                if (companyId != null)
                {
                    jsonObj.Add(new JProperty(COMPANYID, companyId));
                }

                if (channel != null)
                {
                    jsonObj.Add(new JProperty(CHANNEL, channel));
                }

                if (locale != null)
                {
                    jsonObj.Add(new JProperty(LOCALE, locale));
                }

                // _sessionId is not declared here; it comes from PDBase.
                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                }
            }
            else
            {
                // A null chartDataDtos is written as JSON null.
                JArray tranRates = chartDataDtos != null ? new JArray() : null;
                // The fallback empty list makes the loop run zero times when chartDataDtos is
                // null, so tranRates.Add is never reached on the null array.
                foreach (tickChartDataDtos temp in chartDataDtos ?? new List<tickChartDataDtos>())
                {
                    JObject jsobj = new JObject();
                    // Null members become JSON null values, so every entry has all five keys.
                    jsobj.Add(new JProperty(SYMBOLCODE, temp.symbolCode));
                    jsobj.Add(new JProperty(CHARTTYPE, temp.chartType));
                    jsobj.Add(new JProperty(MAKINGTYPE, temp.makingType));
                    jsobj.Add(new JProperty(MAXCOUNT, temp.maxCount));
                    jsobj.Add(new JProperty(CACHESEQ, temp.cacheSeq));

                    tranRates.Add(jsobj);
                }

                // In this mode all five top-level keys are always present, whatever their values.
                jsonObj.Add(new JProperty(CHARTDATADTOS, tranRates));
                jsonObj.Add(new JProperty(COMPANYID, companyId));
                jsonObj.Add(new JProperty(CHANNEL, channel));
                jsonObj.Add(new JProperty(LOCALE, locale));
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
            }
            // Serializing the JObject with default settings produces the JSON text without
            // indentation.
            return Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
        }
    }
}
