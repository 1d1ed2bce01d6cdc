/*
 * Builds the JSON request for a past-chart query and reads the response into entries of past chart
 * log rows, using the same ParseJson and ToJson split over PDBase as the other data classes here.
 * Each request item carries symbolCode, chartType and makingType together with futureCount,
 * pastCount and baseDate. The items are sent under pastChartDataDtos, alongside companyId,
 * channel, locale and the base class's _sessionId. The response arrives as result, messeage,
 * chartDtosCnt and a chartDtos array whose entries each nest log rows with a log time and ask and
 * bid open, high, low and close prices. Request and response fields are kept apart, so a parse
 * never alters what ToJson sends.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class PastCharLog : PDBase
    {
        /// <summary>
        /// Keys for each request item. The first three are also read from each response entry, and
        /// the last three appear only in the request.
        /// </summary>
        private string SYMBOLCODE = "symbolCode";
        private string CHARTTYPE  = "chartType";
        private string MAKINGTYPE = "makingType";
        private string FUTURECOUNT= "futureCount";
        private string PASTCOUNT  = "pastCount";
        private string BASEDATE   = "baseDate";

        /// <summary>
        /// Top-level request keys, written by ToJson after the item array.
        /// </summary>
        private string COMPANYID = "companyId";
        private string CHANNEL   = "channel";
        private string LOCALE    = "locale";
        private string SESSIONID = "sessionId";

        /// <summary>
        /// Response keys read by ParseJson. Each log row is read with exactly these keys, and any
        /// key absent from a row leaves that field null.
        /// </summary>
        private string RESULT     = "result";
        private string MESSEAGE   = "messeage";
        private string CHARTDTOSCNT = "chartDtosCnt";
        private string CHARTLOGDTOSCNT = "chartLogDtosCnt";
        private string LOGTIME = "logTime";
        private string ASKOPENPRICE    = "askOpenPrice";
        private string ASKHIGHPRICE    = "askHighPrice";
        private string ASKLOWPRICE = "askLowPrice";
        private string ASKCLOSEPRICE = "askClosePrice";
        private string BIDOPENPRICE = "bidOpenPrice";
        private string BIDHIGHPRICE = "bidHighPrice";
        private string BIDLOWPRICE = "bidLowPrice";
        private string BIDCLOSEPRICE = "bidClosePrice";


        /// <summary>
        /// The request array is named pastChartDataDtos, while the response arrays use the plain
        /// chartDtos and chartLogDtos keys.
        /// </summary>
        private string PASTCHARTDATADTOS = "pastChartDataDtos";
        private string CHARTDTOS = "chartDtos";
        private string CHARTLOGDTOS = "chartLogDtos";

        /// <summary>
        /// Request input, turned by ToJson into one JSON object per item and never read by
        /// ParseJson.
        /// </summary>
        private List<pastChartDataDtos> pastChartDataDtos;
        private String companyId;

        private String channel;

        private String locale;


        /// <summary>
        /// Response status fields, written only by ParseJson.
        /// </summary>
        private String result;

        private String messeage;
        private String chartDtosCnt;

        /// <summary>
        /// Response entries built by ParseJson. Each one holds its own log rows when the response
        /// gave them.
        /// </summary>
        private List<pastChartDtos> chartDtos;

        /// <summary>
        /// After a parse this refers to the row list of the last entry that had a chartLogDtos
        /// array. Rows of other entries are reachable only through each entry's own chartLogDtos.
        /// </summary>
        private List<pastChartLogDtos> chartLogDtos;





        public List<pastChartDataDtos> PastChartDataDtos
        {
            get
            {
                return this.pastChartDataDtos;
            }

            set
            {
                this.pastChartDataDtos = value;
            }
        }

        public String CompanyId
        {
            get
            {
                return this.companyId;
            }

            set
            {
                this.companyId = value;
            }
        }

        public String Channel
        {
            get
            {
                return this.channel;
            }

            set
            {
                this.channel = value;
            }
        }

        public String Locale
        {
            get
            {
                return this.locale;
            }

            set
            {
                this.locale = value;
            }
        }

        public String Result
        {
            get
            {
                return this.result;
            }

            set
            {
                this.result = value;
            }
        }

        public String Messeage
        {
            get
            {
                return this.messeage;
            }

            set
            {
                this.messeage = value;
            }
        }
        public String ChartDtosCnt
        {
            get
            {
                return this.chartDtosCnt;
            }

            set
            {
                this.chartDtosCnt = value;
            }
        }

        /// <summary>
        /// ParseJson replaces this list with a new one whenever the response carries chartDtos. The
        /// setter keeps the caller's list reference as given.
        /// </summary>
        public List<pastChartDtos> ChartDtos
        {
            get
            {
                return this.chartDtos;
            }

            set
            {
                this.chartDtos = value;
            }
        }

        public List<pastChartLogDtos> ChartLogDtos
        {
            get
            {
                return this.chartLogDtos;
            }

            set
            {
                this.chartLogDtos = value;
            }
        }





        /// <summary>
        /// No field is initialised, so all lists and strings stay null until assigned. This is what
        /// lets ToJson(true) omit them.
        /// </summary>
        public PastCharLog()
        {
            
        }

        /// <summary>
        /// Reads a response object into the response fields. A null or empty string returns with
        /// nothing changed, and malformed JSON throws from JObject.Parse before any assignment.
        /// Example: two entries where only the second has three log rows gives ChartDtos of two
        /// entries. The first has no log list assigned, the second holds the three rows, and
        /// ChartLogDtos refers to those same three rows.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if ( jsonData != null && jsonData !="" )
            {
                var jsonObj = JObject.Parse(jsonData);

                // These three are overwritten even when absent, so they become null if the
                // response omits them.
                this.result = (String)jsonObj[RESULT];
                this.messeage = (String)jsonObj[MESSEAGE];
                this.chartDtosCnt = (String)jsonObj[CHARTDTOSCNT];

                // A missing chartDtos key leaves the previous ChartDtos in place.
                JArray jsonParam = (JArray)jsonObj[CHARTDTOS];
                if ( jsonParam != null )
                {
                    // Started anew on each call, so a second parse never appends to the first
                    // parse's entries.
                    this.chartDtos = new List<pastChartDtos>();
                    for  ( int i=0; i<jsonParam.Count; i++)
                    {
                        pastChartDtos param = new pastChartDtos();
                        param.symbolCode = (String)jsonParam[i][SYMBOLCODE];
                        param.chartType = (String)jsonParam[i][CHARTTYPE];
                        param.makingType = (String)jsonParam[i][MAKINGTYPE];
                        param.chartLogDtosCnt = (String)jsonParam[i][CHARTLOGDTOSCNT];

                        // Entries without a nested array skip the whole block, keeping
                        // ChartLogDtos from any earlier entry.
                        JArray jsonParam2 = (JArray)jsonParam[i][CHARTLOGDTOS];
                        if ( jsonParam2 != null )
                        {
                            // A separate list per entry. Reusing the field only changes what
                            // ChartLogDtos points at, not the rows already attached to earlier
                            // entries.
                            this.chartLogDtos = new List<pastChartLogDtos>();
                            for  ( int j=0; j<jsonParam2.Count; j++)
                            {
                                pastChartLogDtos param2 = new pastChartLogDtos();
                                param2.logTime       = (String)jsonParam2[j][LOGTIME] ;
                                param2.askOpenPrice  = (String)jsonParam2[j][ASKOPENPRICE] ;
                                param2.askHighPrice  = (String)jsonParam2[j][ASKHIGHPRICE] ;
                                param2.askLowPrice   = (String)jsonParam2[j][ASKLOWPRICE] ;
                                param2.askClosePrice = (String)jsonParam2[j][ASKCLOSEPRICE] ;
                                param2.bidOpenPrice  = (String)jsonParam2[j][BIDOPENPRICE] ;
                                param2.bidHighPrice  = (String)jsonParam2[j][BIDHIGHPRICE] ;
                                param2.bidLowPrice   = (String)jsonParam2[j][BIDLOWPRICE] ;
                                param2.bidClosePrice = (String)jsonParam2[j][BIDCLOSEPRICE] ;

                                this.chartLogDtos.Add(param2);
                            }
                            // The entry and the class-level field share this list object at this
                            // point.
                            param.chartLogDtos = this.chartLogDtos;
                        }
                        this.chartDtos.Add(param);
                    }
                }
            }
        }

        /// <summary>
        /// Produces the request JSON. In ignoreNullValue mode, null values and a null item list are
        /// omitted. Otherwise every key is present and nulls are written as JSON null. Example: an
        /// item with symbolCode and pastCount set and the rest null becomes an object with those
        /// two keys in the first mode. In the second mode it has all six keys, four of them null.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
        
            if (ignoreNullValue)
            {
                /* PastChartDataDtos */
                {
                    // The pastChartDataDtos key is written only for a non-null list. An empty list
                    // still produces an empty array.
                    if (pastChartDataDtos != null)
                    {
                        JArray jsonParam = new JArray();
                        foreach (var val in this.pastChartDataDtos)
                        {
                            JObject temp = new JObject();
                            // Each of the six item fields is checked on its own, so any mix of set
                            // and unset values is sent as just the set ones.
                            if ( val.symbolCode != null) 
                            {
                                temp.Add(new JProperty(SYMBOLCODE, val.symbolCode));
                            }
                            if ( val.chartType != null) 
                            {
                                temp.Add(new JProperty(CHARTTYPE, val.chartType));
                            }
                            if ( val.makingType != null) 
                            {
                                temp.Add(new JProperty(MAKINGTYPE, val.makingType));
                            }
                            if ( val.futureCount != null) 
                            {
                                temp.Add(new JProperty(FUTURECOUNT, val.futureCount));
                            }
                            if ( val.pastCount != null ) 
                            {
                                temp.Add(new JProperty(PASTCOUNT , val.pastCount));
                            }
                            if ( val.baseDate != null ) 
                            {
                                temp.Add(new JProperty(BASEDATE, val.baseDate));
                            }

                            jsonParam.Add(temp);
   
                        }
                        jsonObj.Add(new JProperty(PASTCHARTDATADTOS , jsonParam));
        
                    }
                }
                if (companyId != null)
                {
                    jsonObj.Add(new JProperty(COMPANYID , companyId));
                }
                if (channel != null)
                {
                    jsonObj.Add(new JProperty(CHANNEL , channel));
                }
                if (locale != null)
                {
                    jsonObj.Add(new JProperty(LOCALE , locale));
                }
                // _sessionId is inherited from PDBase and goes out under the sessionId key.
                if (this._sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
                }

            }
            else
            {
                    JArray jsonParam = this.pastChartDataDtos == null ? null : new JArray();
                    // A null pastChartDataDtos is written as JSON null for the array key.
                    foreach (var val in this.pastChartDataDtos ?? new List<pastChartDataDtos>())
                    {
                        JObject temp = new JObject();
                        // Every item carries all six keys in this mode, in the same order as the
                        // filtered branch.
                        temp.Add(new JProperty(SYMBOLCODE, val.symbolCode));
                        temp.Add(new JProperty(CHARTTYPE, val.chartType));
                        temp.Add(new JProperty(MAKINGTYPE, val.makingType));
                        temp.Add(new JProperty(FUTURECOUNT, val.futureCount));
                        temp.Add(new JProperty(PASTCOUNT , val.pastCount));
                        temp.Add(new JProperty(BASEDATE, val.baseDate));

                        jsonParam.Add(temp);
   
                    }
                    jsonObj.Add(new JProperty(PASTCHARTDATADTOS , jsonParam));
        
                    jsonObj.Add(new JProperty(COMPANYID , companyId));
                    jsonObj.Add(new JProperty(CHANNEL , channel));
                    jsonObj.Add(new JProperty(LOCALE , locale));
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
            }
        
            // The assembled JObject is serialised into the returned string and then discarded, so
            // each call starts from an empty object.
            return (Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj));
        
        }

    }


}
