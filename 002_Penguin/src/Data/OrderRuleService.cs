/*
 * Writes a session id with company, channel and locale settings as JSON, and reads back ratios,
 * settings and a list of per-symbol market conditions. ToJson writes only those four fields.
 * ParseJson fills the operation number, the three settings and three ratio fields, then rebuilds
 * MarketConditionDtos from the marketConditionDtos array, skipping entries whose symbolCode is
 * "0". ParseJson overwrites companyId, channel and locale with the parsed values, null when
 * absent, so a ToJson after a parse writes those values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class OrderRuleService : PDBase
    {

        protected const string SESSIONID = "sessionId";
        protected const string MARKETCONDITIONDTOSCNT = "marketConditionDtosCnt";
        protected const string MARKETCONDITIONDTOS = "marketConditionDtos";
        protected const string SYMBOLCODE = "symbolCode";
        protected const string LOTAMOUNT = "lotAmount";
        protected const string ORDERMAXLOT = "orderMaxLot";
        protected const string POSITIONMAXLOT = "positionMaxLot";
        protected const string SELLMARGIN = "sellMargin";
        protected const string BUYMARGIN = "buyMargin";
        protected const string DECIMALEFFECTDIGIT = "decimalEffectiveDigit";
        protected const string DECIMALEFFECTDIGITBASISPIPS = "decimalEffectiveDigitBasisPips";
        protected const string PRICEQUOTATION = "priceQuotation";
        protected const string YENEVALUATIONSYMBOLCODE = "yenEvaluationSymbolCode";
        protected const string SYMBOLTEXT = "symbolText";
        protected const string OPERATIONNUMBER = "operationNumber";
        protected const string COMPANYID = "companyId";
        protected const string CHANNEL = "channel";
        protected const string LOCALE = "locale";
        protected const string SYMBOLSEQUENCE = "symbolSequence";
        /// <summary>
        /// MARGINRATE is read per market-condition entry and the other three at the top level;
        /// ToJson writes none of them.
        /// </summary>
        private const string MARGINRATE = "marginRate";
        private const string ALERTRATIO = "alertRatio";
        private const string LOSSCUTRATIO = "lossCutRatio";
        private const string MARGINCALCULATIONSYSTEM = "marginCalculationSystem";

        /// <summary>
        /// Kept as the text received. The parse loop is bounded by the array's own length, not by
        /// this count, so the two can differ.
        /// </summary>
        protected string marketConditionDtosCnt;
        /// <summary>
        /// Replaced by a new list on each non-empty parse, so a reference to an earlier list keeps
        /// its old entries.
        /// </summary>
        protected List<MarketConditions> marketConditionDtos;
        protected string operationNumber;
        private string companyId;
        private string channel;
        private string locale;
        private string alertRatio;
        private string lossCutRatio;
        private string marginCalculationSystem;

        public string CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }

        public string Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public string Locale
        {
            get { return locale; }
            set { locale = value; }
        }

        public string MarketConditionDtosCnt
        {
            get { return marketConditionDtosCnt; }
            set { marketConditionDtosCnt = value; }
        }

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public List<MarketConditions> MarketConditionDtos
        {
            get { return marketConditionDtos; }
            set { marketConditionDtos = value; }
        }
        public string AlertRatio
        {
            get { return alertRatio; }
            set { alertRatio = value; }
        }
        public string LossCutRatio
        {
            get { return lossCutRatio; }
            set { lossCutRatio = value; }
        }
        public string MarginCalculationSystem
        {
            get { return marginCalculationSystem; }
            set { marginCalculationSystem = value; }
        }

        /// <summary>
        /// With ignoreNullValue true, each of the four keys is written only when its value is
        /// non-null. With false, all four are written and nulls come out as JSON null. Example:
        /// with only companyId set, the filtered output is an object holding just companyId.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jObject = new JObject();
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    jObject.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (companyId != null)
                {
                    jObject.Add(new JProperty(COMPANYID, companyId));
                }

                if (channel != null)
                {
                    jObject.Add(new JProperty(CHANNEL, channel));
                }

                if (locale != null)
                {
                    jObject.Add(new JProperty(LOCALE, locale));
                }
            }
            else
            {
                jObject.Add(new JProperty(SESSIONID, _sessionId));
                jObject.Add(new JProperty(COMPANYID, companyId));
                jObject.Add(new JProperty(CHANNEL, channel));
                jObject.Add(new JProperty(LOCALE, locale));
            }
            return JsonConvert.SerializeObject(jObject);
        }

        /// <summary>
        /// Null or empty text changes nothing. Otherwise every scalar field below is overwritten,
        /// becoming null when its key is absent, before the market-condition list is rebuilt.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != null && jsonData != "")
            {
                JObject parse = JObject.Parse(jsonData);
                marketConditionDtosCnt = (string)parse[MARKETCONDITIONDTOSCNT];
                operationNumber = (string)parse[OPERATIONNUMBER];
                companyId = (string) parse[COMPANYID];
                channel = (string) parse[CHANNEL];
                locale = (string) parse[LOCALE];
                alertRatio = (string) parse[ALERTRATIO];
                lossCutRatio = (string)parse[LOSSCUTRATIO];
                marginCalculationSystem = (string)parse[MARGINCALCULATIONSYSTEM];

                // The text must contain marketConditionDtos as an array. An absent key leaves
                // jArray null and the Count check throws, after the scalar fields and a fresh
                // empty list have already been set.
                JArray jArray = (JArray)parse[MARKETCONDITIONDTOS];
                MarketConditionDtos = new List<MarketConditions>();
                for (int i = 0; i < jArray.Count; i++)
                {
                    // Every entry must carry symbolCode, since Equals is called on the cast
                    // result. Entries whose code is "0", including a numeric 0 that converts to
                    // "0", are dropped. Example: codes "1", "0", "2" give a list of two
                    // conditions, "1" then "2".
                    if (!((string)jArray[i][SYMBOLCODE]).Equals("0"))
                    {
                        // Each kept entry becomes a new MarketConditions whose members are copied
                        // one by one; a member missing from the entry is set to null.
                        MarketConditions marketConditions = new MarketConditions();
                        marketConditions.SymbolCode = (string)jArray[i][SYMBOLCODE];
                        marketConditions.SymbolText = (string)jArray[i][SYMBOLTEXT];
                        marketConditions.PriceQuotation = (string)jArray[i][PRICEQUOTATION];
                        marketConditions.BuyMargin = (string)jArray[i][BUYMARGIN];
                        marketConditions.DecimalEffectDigit = (string)jArray[i][DECIMALEFFECTDIGIT];
                        marketConditions.DecimalEffectDigitBasisPips = (string)jArray[i][DECIMALEFFECTDIGITBASISPIPS];
                        marketConditions.LotAmount = (string)jArray[i][LOTAMOUNT];
                        marketConditions.OrderMaxlot = (string)jArray[i][ORDERMAXLOT];
                        marketConditions.PositionMaxLot = (string)jArray[i][POSITIONMAXLOT];
                        marketConditions.SellMargin = (string)jArray[i][SELLMARGIN];
                        marketConditions.MarginRate = (string)jArray[i][MARGINRATE];
                        marketConditions.YenEvaluationSymbolCode = (string)jArray[i][YENEVALUATIONSYMBOLCODE];
                        marketConditions.symbolSequence = (string)jArray[i][SYMBOLSEQUENCE];
                        marketConditions.NewOrderMinimumLimit = (string)jArray[i]["newOrderMinimumLimit"];
                        marketConditions.currencyPairCode = (string)jArray[i]["currencyPairCode"];
                        marketConditions.currencyPairText = (string)jArray[i]["currencyPairText"];
                        marketConditions.largeDiscernment = (string)jArray[i]["largeDiscernment"];
                        marketConditions.effectiveCloseLimitRange = (string)jArray[i]["effectiveCloseLimitRange"];
                        // Adds through the MarketConditionDtos property, which returns the list
                        // created at the start of this parse.
                        MarketConditionDtos.Add(marketConditions);
                    }
                }
            }
        }
    }
}
