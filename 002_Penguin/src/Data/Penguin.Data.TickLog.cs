/*
 * Builds the JSON request for tick data and reads the returned tick rows, through the ParseJson
 * and ToJson overrides of PDBase. ToJson sends a chartDataDtos array of tickChartDataDtos items,
 * each with symbolCode, chartType, makingType, maxCount and cacheSeq, plus companyId, channel,
 * locale and the base class's _sessionId. ParseJson reads result, messeage, tickDtosCnt and a
 * tickDtos array whose entries each nest a tickLogDtos array of rows with seq, calcTime, askRate
 * and bidRate. The request and response sides use separate fields, and every response value is
 * stored as a string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class TickLog : PDBase
    {
        /// <summary>
        /// Keys for each request item. symbolCode, chartType and makingType are also read from each
        /// tickDtos entry.
        /// </summary>
        private string SYMBOLCODE = "symbolCode";
        private string CHARTTYPE  = "chartType";
        private string MAKINGTYPE = "makingType";
        private string MAXCOUNT   = "maxCount";
        private string CACHESEQ   = "cacheSeq";

        /// <summary>
        /// Top-level request keys, written after the item array.
        /// </summary>
        private string COMPANYID = "companyId";
        private string CHANNEL   = "channel";
        private string LOCALE    = "locale";
        private string SESSIONID = "sessionId";

        /// <summary>
        /// Response keys. SEQ, CALCTIME, ASKRATE and BIDRATE are read from each tick row, and a
        /// missing one leaves that field null.
        /// </summary>
        private string RESULT     = "result";
        private string MESSEAGE   = "messeage";
        private string TICKDTOSCNT = "tickDtosCnt";
        private string TICKLOGDTOSCNT = "tickLogDtosCnt";
        private string SEQ = "seq";
        private string CALCTIME = "calcTime";
        private string ASKRATE = "askRate";
        private string BIDRATE = "bidRate";

        /// <summary>
        /// The request array keeps the chartDataDtos key, while the response is read from tickDtos
        /// and the nested tickLogDtos.
        /// </summary>
        private string CHARTDATADTOS = "chartDataDtos";
        private string TICKDTOS = "tickDtos";
        private string TICKLOGDTOS = "tickLogDtos";

        /// <summary>
        /// Request items only. ParseJson does not fill this list.
        /// </summary>
        private List<tickChartDataDtos> chartDataDtos;
        private String companyId;

        private String channel;

        private String locale;


        /// <summary>
        /// Response status fields, set only by ParseJson.
        /// </summary>
        private String result;

        private String messeage;
        private String tickDtosCnt;

        /// <summary>
        /// Tick entries from the last parse. Each entry keeps its own row list when the response
        /// gave one.
        /// </summary>
        private List<tickDtos> tickDtos;

        /// <summary>
        /// Holds the row list of the last entry that had a tickLogDtos array, not all rows of the
        /// response.
        /// </summary>
        private List<tickLogDtos> tickLogDtos;





        public List<tickChartDataDtos> ChartDataDtos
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
        public String TickDtosCnt
        {
            get
            {
                return this.tickDtosCnt;
            }

            set
            {
                this.tickDtosCnt = value;
            }
        }

        /// <summary>
        /// ParseJson replaces this list with a new one when the response has tickDtos. The setter
        /// stores the given reference.
        /// </summary>
        public List<tickDtos> TickDtos
        {
            get
            {
                return this.tickDtos;
            }

            set
            {
                this.tickDtos = value;
            }
        }

        public List<tickLogDtos> TickLogDtos
        {
            get
            {
                return this.tickLogDtos;
            }

            set
            {
                this.tickLogDtos = value;
            }
        }





        /// <summary>
        /// All fields start as null until a setter or ParseJson assigns them.
        /// </summary>
        public TickLog()
        {
            
        }

        /// <summary>
        /// Reads a tick response. A null or empty string changes nothing, and malformed JSON throws
        /// from JObject.Parse before any field is set. Example: one entry with rows seq 1 and seq
        /// 2, followed by an entry without tickLogDtos, gives TickDtos of two entries. TickLogDtos
        /// holds the two rows of the first entry.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if ( jsonData != null && jsonData !="" )
            {
                var jsonObj = JObject.Parse(jsonData);

                // Assigned even when absent, so a response without these keys clears them to null.
                this.result = (String)jsonObj[RESULT];
                this.messeage = (String)jsonObj[MESSEAGE];
                this.tickDtosCnt = (String)jsonObj[TICKDTOSCNT];

                // Without a tickDtos key the previous TickDtos list stays.
                JArray jsonParam = (JArray)jsonObj[TICKDTOS];
                if ( jsonParam != null )
                {
                    // A new list per call, so rows from an earlier parse are not mixed in.
                    this.tickDtos = new List<tickDtos>();
                    for  ( int i=0; i<jsonParam.Count; i++)
                    {
                        tickDtos param = new tickDtos();
                        param.symbolCode = (String)jsonParam[i][SYMBOLCODE];
                        param.chartType = (String)jsonParam[i][CHARTTYPE];
                        param.makingType = (String)jsonParam[i][MAKINGTYPE];
                        param.tickLogDtosCnt = (String)jsonParam[i][TICKLOGDTOSCNT];

                        // An entry lacking tickLogDtos leaves its row list as constructed and does
                        // not touch the class-level TickLogDtos.
                        JArray jsonParam2 = (JArray)jsonParam[i][TICKLOGDTOS];
                        if ( jsonParam2 != null )
                        {
                            // A new list per entry keeps the rows of different entries apart.
                            this.tickLogDtos = new List<tickLogDtos>();
                            for  ( int j=0; j<jsonParam2.Count; j++)
                            {
                                tickLogDtos param2 = new tickLogDtos();
                                param2.seq       = (String)jsonParam2[j][SEQ] ;
                                param2.calcTime  = (String)jsonParam2[j][CALCTIME] ;
                                param2.askRate   = (String)jsonParam2[j][ASKRATE] ;
                                param2.bidRate   = (String)jsonParam2[j][BIDRATE] ;

                                this.tickLogDtos.Add(param2);
                            }
                            // The entry and TickLogDtos share this list until a later entry with
                            // rows replaces the field.
                            param.tickLogDtos = this.tickLogDtos;
                        }
                        this.tickDtos.Add(param);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the request body. In ignoreNullValue mode null values are omitted, and otherwise
        /// every key is written with nulls as JSON null. Example: a null chartDataDtos gives no
        /// chartDataDtos key in the first mode and "chartDataDtos": null in the second.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();
        
            if (ignoreNullValue)
            {
                /* ChartDataDtos */
                {
                    // Only a non-null list writes the array key. An empty list writes [].
                    if (chartDataDtos != null)
                    {
                        JArray jsonParam = new JArray();
                        foreach (var val in this.chartDataDtos)
                        {
                            JObject temp = new JObject();
                            // Each item field is added only when it is non-null, so an item's
                            // object may have anywhere from zero to five keys.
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
                            if ( val.cacheSeq != null ) 
                            {
                                temp.Add(new JProperty(CACHESEQ, val.cacheSeq));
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
                // _sessionId comes from PDBase and is sent as sessionId.
                if (this._sessionId != null)
                {
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
                }

            }
            else
            {
                    JArray jsonParam = this.chartDataDtos != null ? new JArray() : null;
                    // A null chartDataDtos is written as JSON null.
                    foreach (var val in this.chartDataDtos ?? new List<tickChartDataDtos>())
                    {
                        JObject temp = new JObject();
                        // All five item keys are written for every item, in the same order as the
                        // filtered branch.
                        temp.Add(new JProperty(SYMBOLCODE, val.symbolCode));
                        temp.Add(new JProperty(CHARTTYPE, val.chartType));
                        temp.Add(new JProperty(MAKINGTYPE, val.makingType));
                        temp.Add(new JProperty(MAXCOUNT , val.maxCount));
                        temp.Add(new JProperty(CACHESEQ, val.cacheSeq));

                        jsonParam.Add(temp);
   
                    }
                    jsonObj.Add(new JProperty(CHARTDATADTOS , jsonParam));
        
                    jsonObj.Add(new JProperty(COMPANYID , companyId));
                    jsonObj.Add(new JProperty(CHANNEL , channel));
                    jsonObj.Add(new JProperty(LOCALE , locale));
                    jsonObj.Add(new JProperty(SESSIONID , this._sessionId));
            }
        
            // Serialises the freshly built JObject into the returned string.
            return (Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj));
        
        }

    }


}
