/*
 * Builds the JSON request body for a chart query and reads the matching response into typed lists,
 * through the ParseJson and ToJson overrides of PDBase. ToJson writes only the request side: the
 * chartDataDtos items plus companyId, channel, locale and the base class's _sessionId. ParseJson
 * fills only the response side: result, messeage, chartDtosCnt, and a two-level list of chart
 * entries that each hold their own rows of ask and bid open, high, low and close prices. The two
 * sides share no fields, so parsing a response never changes what the next ToJson call sends.
 * Every value read from the response is kept as a string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class ChartLog : PDBase
    {
        /// <summary>
        /// Key names written for each request item by ToJson. The first three are also read back
        /// from each response entry in ParseJson, so changing one of them affects both directions.
        /// </summary>
        private string SYMBOLCODE = "symbolCode";
        private string CHARTTYPE  = "chartType";
        private string MAKINGTYPE = "makingType";
        private string MAXCOUNT   = "maxCount";
        private string CACHETIME  = "cacheTime";

        /// <summary>
        /// Top-level request keys, which ToJson writes after the item array in the order listed.
        /// </summary>
        private string COMPANYID = "companyId";
        private string CHANNEL   = "channel";
        private string LOCALE    = "locale";
        private string SESSIONID = "sessionId";

        /// <summary>
        /// Response keys read by ParseJson. A key that is missing from the response yields null
        /// rather than an error, because the indexer returns null for it and the string conversion
        /// passes that null through.
        /// </summary>
        private string RESULT     = "result";
        private string MESSEAGE   = "messeage";
        private string CHARTDTOSCNT = "chartDtosCnt";
        private string CHARTLOGDTOSCNT = "chartLogDtosCnt";
        private string LOGTIME = "logTime";
        private string FIXEDFLG = "fixedFlg";
        private string ASKOPENPRICE    = "askOpenPrice";
        private string ASKHIGHPRICE    = "askHighPrice";
        private string ASKLOWPRICE = "askLowPrice";
        private string ASKCLOSEPRICE = "askClosePrice";
        private string BIDOPENPRICE = "bidOpenPrice";
        private string BIDHIGHPRICE = "bidHighPrice";
        private string BIDLOWPRICE = "bidLowPrice";
        private string BIDCLOSEPRICE = "bidClosePrice";


        /// <summary>
        /// CHARTDATADTOS is only written. CHARTDTOS and CHARTLOGDTOS are only read, and the latter
        /// is looked up inside each CHARTDTOS entry.
        /// </summary>
        private string CHARTDATADTOS = "chartDataDtos";
        private string CHARTDTOS = "chartDtos";
        private string CHARTLOGDTOS = "chartLogDtos";

        /// <summary>
        /// Request input. ToJson turns each item into one JSON object, and ParseJson never touches
        /// this list.
        /// </summary>
        private List<chartDataDtos> chartDataDtos;
        private String companyId;

        private String channel;

        private String locale;


        /// <summary>
        /// Response output, filled only by ParseJson and left as it was when the input is null or
        /// empty.
        /// </summary>
        private String result;

        private String messeage;
        private String chartDtosCnt;

        /// <summary>
        /// Entries built by ParseJson. Each entry points at its own list of log rows when the
        /// response supplied one.
        /// </summary>
        private List<chartDtos> chartDtos;

        /// <summary>
        /// After ParseJson this holds the log list of the last entry that carried a chartLogDtos
        /// array, not a merge of all entries. To get the rows of earlier entries, read each entry's
        /// own chartLogDtos.
        /// </summary>
        private List<chartLogDtos> chartLogDtos;





        public List<chartDataDtos> ChartDataDtos
        {
            get
            {
                return this.chartDataDtos;
            }

            set
            {
                this.chartDataDtos = value;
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
        /// ParseJson replaces this list with a new one when the response has a chartDtos array. The
        /// setter stores the given list reference as it is.
        /// </summary>
        public List<chartDtos> ChartDtos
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

        public List<chartLogDtos> ChartLogDtos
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
        /// Nothing is initialised here, so every list and string starts as null until a setter or
        /// ParseJson assigns it. On a fresh instance, ToJson(true) yields {} unless the base
        /// class's _sessionId is set.
        /// </summary>
        public ChartLog()
        {
            
        }

        /// <summary>
        /// Fills the response fields from the text of a JSON object. A null or empty string is
        /// ignored and earlier values stay. Text that is not a JSON object makes JObject.Parse
        /// throw before any field changes. Example: chartDtos holding an entry "A" with two
        /// chartLogDtos rows and an entry "B" with none gives two entries. The first holds two
        /// rows, the second has no log list assigned, and ChartLogDtos still points at A's two
        /// rows.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if ( jsonData != null && jsonData !="" )
            {
                var jsonObj = JObject.Parse(jsonData);

                // The status fields are assigned unconditionally, so a response without them
                // resets them to null.
                this.result = (String)jsonObj[RESULT];
                this.messeage = (String)jsonObj[MESSEAGE];
                this.chartDtosCnt = (String)jsonObj[CHARTDTOSCNT];

                // When the response has no chartDtos key, the previous ChartDtos list is kept,
                // unlike the status fields above.
                JArray jsonParam = (JArray)jsonObj[CHARTDTOS];
                if ( jsonParam != null )
                {
                    // A fresh list on every call, so entries from an earlier parse are not carried
                    // over.
                    this.chartDtos = new List<chartDtos>();
                    for  ( int i=0; i<jsonParam.Count; i++)
                    {
                        chartDtos param = new chartDtos();
                        param.symbolCode = (String)jsonParam[i][SYMBOLCODE];
                        param.chartType = (String)jsonParam[i][CHARTTYPE];
                        param.makingType = (String)jsonParam[i][MAKINGTYPE];
                        param.chartLogDtosCnt = (String)jsonParam[i][CHARTLOGDTOSCNT];

                        // An entry without a chartLogDtos array keeps the log list its constructor
                        // left, and the class-level ChartLogDtos is not replaced for it.
                        JArray jsonParam2 = (JArray)jsonParam[i][CHARTLOGDTOS];
                        if ( jsonParam2 != null )
                        {
                            // A new list for each entry keeps each entry's rows separate, even
                            // though the same field is reused for every entry.
                            this.chartLogDtos = new List<chartLogDtos>();
                            for  ( int j=0; j<jsonParam2.Count; j++)
                            {
                                chartLogDtos param2 = new chartLogDtos();
                                param2.logTime       = (String)jsonParam2[j][LOGTIME] ;
                                param2.fixedFlg      = (String)jsonParam2[j][FIXEDFLG] ;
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
                            // The entry and ChartLogDtos refer to the same list object until a
                            // later entry with rows reassigns the field.
                            param.chartLogDtos = this.chartLogDtos;
                        }
                        this.chartDtos.Add(param);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the request body. With ignoreNullValue true, null request values and null item
        /// fields are left out. With false, every key is written and nulls appear as JSON null.
        /// Example: with only companyId set and chartDataDtos null, the first mode gives just
        /// companyId. The second gives chartDataDtos, companyId, channel, locale and sessionId,
        /// four of them null.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
        
            if (ignoreNullValue)
            {
                /* ChartDataDtos */
                {
                    // A null list drops the key entirely, while an empty list still writes
                    // chartDataDtos as [].
                    if (chartDataDtos != null)
                    {
                        JArray jsonParam = new JArray();
                        foreach (var val in this.chartDataDtos)
                        {
                            JObject temp = new JObject();
                            // Each item object gets only its non-null fields, so an item with only
                            // symbolCode set becomes an object with that single key.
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
                            if ( val.maxCount != null ) 
                            {
                                temp.Add(new JProperty(MAXCOUNT , val.maxCount));
                            }
                            if ( val.cacheTime != null ) 
                            {
                                temp.Add(new JProperty(CACHETIME, val.cacheTime));
                            }

                            jsonParam.Add(temp);
   
                        }
                        jsonObj.Add(new JProperty(CHARTDATADTOS , jsonParam));
        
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
                // _sessionId comes from PDBase and is sent under the sessionId key like the other
                // top-level values.
                if (this._sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
                }

            }
            else
            {
                    JArray jsonParam = this.chartDataDtos != null ? new JArray() : null;
                    // A null chartDataDtos is written as JSON null.
                    foreach (var val in this.chartDataDtos ?? new List<chartDataDtos>())
                    {
                        JObject temp = new JObject();
                        // All five item keys are written for every item, nulls included, in the
                        // same order as in the branch above.
                        temp.Add(new JProperty(SYMBOLCODE, val.symbolCode));
                        temp.Add(new JProperty(CHARTTYPE, val.chartType));
                        temp.Add(new JProperty(MAKINGTYPE, val.makingType));
                        temp.Add(new JProperty(MAXCOUNT , val.maxCount));
                        temp.Add(new JProperty(CACHETIME, val.cacheTime));

                        jsonParam.Add(temp);
   
                    }
                    jsonObj.Add(new JProperty(CHARTDATADTOS , jsonParam));
        
                    jsonObj.Add(new JProperty(COMPANYID , companyId));
                    jsonObj.Add(new JProperty(CHANNEL , channel));
                    jsonObj.Add(new JProperty(LOCALE , locale));
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
            }
        
            // Serialises the assembled JObject into the returned string. The JObject is built
            // fresh on each call and not kept.
            return (Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj));
        
        }

    }


}
