using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// Represents the Service Class for the SecurLiquidationLog App Service
    /// Implements the SecurLiquidationLog IPDServices interface
    /// </summary>
    public class SecuritiesLiquidationLogService : PDBase
    {
        #region Constants
        // AppServices JSON keys for the SecurLiquidationLog service
        private const string SESSIONID = "sessionId";  // SessionId
        private const string TRADEDATE = "tradeDate";  // TradeDate
        private const string OPERATIONNUMBER = "operationNumber";  // OperationNumber
        private const string SECURITYLISTSEARCHRESULTDTOSCNT = "securListSearchResultDtosCnt";  // SecurListSearchResultDtosCnt
        private const string SECURITYLISTSEARCHRESULTDTOS = "securListSearchResultDtos";  // SecurListSearchResultDtos
        private const string SYMBOLCODE = "symbolCode";  // Symbol code
        private const string DAYCOUNT = "dayCount";  // Day count
        private const string SWAPSELL = "swapSell";  // Swap score(Sale)
        private const string SWAPBUY = "swapBuy";  // Swap score(Buy)
        private const string LIQUIDATIONPRICE = "liquidationPrice";  // Liquidation unit price

        #endregion Constants

        #region Protected Fields
        protected string tradeDate;  // Transaction date
        protected string operationNumber;  // Operation number
        protected string securListSearchResultDtosCnt;  // Large count of transaction TBL search result DTO
        protected List<SecurListSearchResultDto> securListSearchResultDtos;  // Transaction TBL search result DTO
        #endregion Protected Fields

        #region Constructor
        /// <summary>
        ///  Constructor
        /// </summary>
        public SecuritiesLiquidationLogService() { }
        #endregion Constructor

        /// <summary>
        /// Transaction date
        /// </summary>
        public string TradeDate
        {
            get { return tradeDate; }
            set { tradeDate = value; }
        }

        /// <summary>
        /// Operation number
        /// </summary>
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        /// <summary>
        /// Large count of transaction TBL search result DTO
        /// </summary>
        public string SecurListSearchResultDtosCnt
        {
            get { return securListSearchResultDtosCnt; }
            set { securListSearchResultDtosCnt = value; }
        }

        /// <summary>
        /// Transaction TBL search result DTO
        /// </summary>
        public List<SecurListSearchResultDto> SecurListSearchResultDtos
        {
            get { return securListSearchResultDtos; }
            set { securListSearchResultDtos = value; }
        }

        #region IPDServices Implementations
        /// <summary>
        /// This function takes a JSON formatted data and copies the data to the properties
        /// of this class
        /// </summary>
        /// <param name="jsonData">JSON formatted string</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves every property as it was; only non-empty text reaches
            // JObject.Parse.
            if (jsonData != null && jsonData != "")
            {
                // Convert data string to a JObject
                JObject data = JObject.Parse(jsonData);

                // Copying the data to the class properties
                this.securListSearchResultDtosCnt = (string)data[SECURITYLISTSEARCHRESULTDTOSCNT];  // SecurListSearchResultDtosCnt
                // Only the count, operation number and result list are read from the reply. The
                // trade date is request-only and keeps the value set by the caller.
                this.operationNumber = (string)data[OPERATIONNUMBER];  // OperationNumber
                JArray jaSecurListSearchResultDtos = (JArray)data[SECURITYLISTSEARCHRESULTDTOS];
                // When the reply has no result array, the previous list is kept rather than
                // cleared. Callers reusing one instance may see results from an earlier call.
                if (jaSecurListSearchResultDtos != null)
                {
                    // A new list is built on each parse, so results never accumulate across calls.
                    this.SecurListSearchResultDtos =
                        new System.Collections.Generic.List<SecurListSearchResultDto>();
                    for (int i0 = 0; i0 < jaSecurListSearchResultDtos.Count; i0++)
                    {
                        // Each entry's fields stay as strings. A missing key gives null for that
                        // field, not an exception.
                        SecurListSearchResultDto securListSearchResultDto =
                            new SecurListSearchResultDto();
                        securListSearchResultDto.symbolCode = (string)
                            jaSecurListSearchResultDtos[i0][SYMBOLCODE];
                        securListSearchResultDto.dayCount = (string)
                            jaSecurListSearchResultDtos[i0][DAYCOUNT];
                        securListSearchResultDto.swapSell = (string)
                            jaSecurListSearchResultDtos[i0][SWAPSELL];
                        securListSearchResultDto.swapBuy = (string)
                            jaSecurListSearchResultDtos[i0][SWAPBUY];
                        securListSearchResultDto.liquidationPrice = (string)
                            jaSecurListSearchResultDtos[i0][LIQUIDATIONPRICE];
                        this.SecurListSearchResultDtos.Add(securListSearchResultDto);
                    }
                }
            }
        }

        /// <summary>
        /// This function takes values of the properties and create a JSON formatted string
        /// </summary>
        /// <returns>JSON formatted string</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            // The request carries only the session id and trade date; the other properties are
            // reply-only.
            JObject inputData = new JObject();

            // If ignoreNullValue is true, only the properties that are not null are copied to JSON format
            // If ignoreNullValue is false, a JSON format string is created with all the properties even they are null
            if (ignoreNullValue)
            {
                // With ignoreNullValue set, a null session id or trade date is left out of the
                // JSON. Otherwise it is sent as an explicit JSON null.
                if (this._sessionId != null)
                    inputData.Add(new JProperty(SESSIONID, this._sessionId));  // SessionId
                if (this.tradeDate != null)
                    inputData.Add(new JProperty(TRADEDATE, this.tradeDate));  // TradeDate
            }
            else
            {
                inputData.Add(new JProperty(SESSIONID, this._sessionId));  // SessionId
                inputData.Add(new JProperty(TRADEDATE, this.tradeDate));  // TradeDate
            }

            return JsonConvert.SerializeObject(inputData);
        }
        #endregion IPDServices Implementations
    }
}
