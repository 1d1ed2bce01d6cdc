/*
 * Builds the request body for a price query from a symbol code plus the session id kept in PDBase,
 * and turns the JSON reply into an operation number and a list of PriceAndQuotation rows. Request
 * and reply use separate fields, so one instance can serve both steps: set SymbolCode before
 * ToJson, then read OperationNumber and SingleNowPriceDto after ParseJson.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Penguin.Data
{
    public class GetSingleNowPrice : PDBase
    {
        protected string symbolCode;

        /// <summary>
        /// Stays null until a reply with an array is parsed. Each such parse swaps in a new list,
        /// and a reply without the array keeps the old list.
        /// </summary>
        protected List<PriceAndQuotation> singleNowPriceDto;

        protected string operationNumber;

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public string SymbolCode
        {
            get { return symbolCode; }
            set { symbolCode = value; }
        }

        public List<PriceAndQuotation> SingleNowPriceDto
        {
            get { return singleNowPriceDto; }
            set { singleNowPriceDto = value; }
        }

        

        public override string ToJson(bool ignoreNullValue)
        {
            JObject jsonObj = new JObject();

            // With true, a null value is left out; with false, both keys are always written and
            // null becomes JSON null. Example: symbolCode "X" and no session id give one property
            // with true and two with false.
            if (ignoreNullValue == true)
            {
                if (symbolCode != null)
                {
                    jsonObj.Add(new JProperty(PDConst.SYMBOLCODE, symbolCode));
                }

                if (_sessionId != null)
                {
                    jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
                }

            }
            else
            {
                jsonObj.Add(new JProperty(PDConst.SYMBOLCODE, symbolCode));
                jsonObj.Add(new JProperty(PDConst.SESSIONID, _sessionId));
            }

            return JsonConvert.SerializeObject(jsonObj);
        }


        public override void ParseJson(string jsonData)
        { 
            // Null or empty text returns with every field untouched, and text that is not valid
            // JSON makes JObject.Parse throw.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonObj = JObject.Parse(jsonData);

                //single param case
                operationNumber = (string)jsonObj[PDConst.OPERATIONNUMBER];

                // A missing key gives null and skips the list, but a present non-array value makes
                // this cast throw.
                JArray jsonArray = (JArray)jsonObj[PDConst.ARRAY];

                if (jsonArray != null)
                {
                    SingleNowPriceDto = new List<PriceAndQuotation>();

                    for (int i = 0; i < jsonArray.Count; i ++)
                    {
                        PriceAndQuotation tmp = new PriceAndQuotation();

                        // Each property is read by key from the element; a missing key leaves it
                        // null and a number becomes its text form.
                        tmp.SymbolCode = (string)jsonArray[i][PDConst.SYMBOLCODE];
                        tmp.Seq = (string)jsonArray[i][PDConst.SEQ];
                        tmp.ChangeRatio = (string)jsonArray[i][PDConst.CHANGERATIO];
                        tmp.OpenPrice = (string)jsonArray[i][PDConst.OPENPRICE];
                        tmp.HighPrice = (string)jsonArray[i][PDConst.HIGHPRICE];
                        tmp.LowPrice = (string)jsonArray[i][PDConst.LOWPRICE];
                        tmp.BidRate = (string)jsonArray[i][PDConst.BIDRATE];
                        tmp.AskRate = (string)jsonArray[i][PDConst.ASKRATE];
                        tmp.CalcTime = (string)jsonArray[i][PDConst.CALCTIME];
                        

                        SingleNowPriceDto.Add(tmp);
                    }
                }

            }
        }
    }
}
