/*
 * Turns a cash-flow history search into a JSON request and reads the paged result back. The
 * request nests the search conditions and, inside them, the paging and sort settings. The response
 * carries totals, a list of history rows and paging figures. ParseJson copies the echoed
 * conditions and paging figures into the existing cashFlowSearchConditionDto and pagingResultDto
 * members, but builds a fresh list for the rows. Every value on both sides is handled as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    /// <summary>
    /// API request and response class for getting cash flow history list
    /// </summary>
    public class CashFlowHistorySearchService : PDBase
    {
        #region Constants
        /// <summary>
        /// Some keys are shared by more than one object. PAGEINDEX and PAGEROWSIZE name fields in
        /// both the table-condition object and the paging object. The cash flow type, division and
        /// status keys appear both in the conditions and in each history row.
        /// </summary>
        private const string CASHFLOWSEARCHCONDITIONDTO = "cashFlowSearchConditionDto";
        private const string CASHFLOWACCEPTDATEFROM = "cashFlowAcceptDateFrom";
        private const string CASHFLOWACCEPTDATETO = "cashFlowAcceptDateTo";
        private const string CASHFLOWDIVISION = "cashFlowDivision";
        private const string CASHFLOWTYPE = "cashFlowType";
        private const string CASHFLOWSTATUS = "cashFlowStatus";
        private const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        private const string PAGEROWSIZE = "pageRowSize";
        private const string PAGEINDEX = "pageIndex";
        private const string SORTNAME = "sortname";
        private const string SORTORDER = "sortorder";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string CASHFLOWHISTORYDTOSCNT = "cashFlowHistoryDtosCnt";
        private const string CASHFLOWHISTORYDTOS = "cashFlowHistoryDtos";
        private const string CASHFLOWID = "cashFlowId";
        private const string CASHFLOWACCEPTDATETIME = "cashFlowAcceptDateTime";
        private const string VALUEDATE = "valueDate";
        private const string FOUNDAMOUNT = "foundAmount";
        private const string BOOKDEPOSITAMOUNT = "bookDepositAmount";
        private const string DEPOSITAMOUNT = "depositAmount";
        private const string PAGINGRESULTDTO = "pagingResultDto";
        private const string COUNT = "count";
        private const string TOTALCOUNT = "totalCount";
        private const string TOTALPAGECOUNT = "totalPageCount";
        private const string CURRENTROWFROM = "currentRowFrom";
        private const string CURRENTROWTO = "currentRowTo";
        private const string TOTALFOUNDAMOUNT = "totalFoundAmount";
        private const string TOTALDEPSITAMOUNT = "totalDepositAmount";
        private const string TOTALNETAMOUNT = "totalNetAmount";
        #endregion
        #region Fields
        /// <summary>
        /// In ToJson with ignoreNullValue true, HasValue on this member and on its
        /// tableResultConditionDto decides whether the condition block is sent at all.
        /// </summary>
        protected CashFlowSearchConditionDto cashFlowSearchConditionDto;
        protected string operationNumber;
        protected string cashFlowHistoryDtosCnt;
        protected List<CashFlowHistoryDto> cashFlowHistoryDtos;
        /// <summary>
        /// ParseJson fills this in place only when the reply holds pagingResultDto; otherwise it
        /// keeps whatever it held before.
        /// </summary>
        protected PagingResult pagingResultDto;
        /// <summary>
        /// The three totals are kept as text. The string cast in ParseJson turns a numeric JSON
        /// value into its text form, and nothing checks the totals against the rows.
        /// </summary>
        private string totalFoundAmount;
        private string totalDepositAmount;
        private string totalNetAmount;
        #endregion

        public CashFlowHistorySearchService() { }
        #region Properties
        public CashFlowSearchConditionDto CashFlowSearchConditionDto { get => cashFlowSearchConditionDto; set => cashFlowSearchConditionDto = value; }
        public string OperationNumber { get => operationNumber; set => operationNumber = value; }
        public string CashFlowHistoryDtosCnt { get => cashFlowHistoryDtosCnt; set => cashFlowHistoryDtosCnt = value; }
        public List<CashFlowHistoryDto> CashFlowHistoryDtos { get => cashFlowHistoryDtos; set => cashFlowHistoryDtos = value; }
        public PagingResult PagingResultDto { get => pagingResultDto; set => pagingResultDto = value; }
        public string TotalFoundAmount { get => totalFoundAmount; set => totalFoundAmount = value; }
        public string TotalDepositAmount { get => totalDepositAmount; set => totalDepositAmount = value; }
        public string TotalNetAmount { get => totalNetAmount; set => totalNetAmount = value; }
        #endregion
        #region methods
        /// <summary>
        /// Produces sessionId first, then cashFlowSearchConditionDto. That block holds
        /// cashFlowAcceptDateFrom, cashFlowAcceptDateTo, cashFlowDivision, cashFlowType and
        /// cashFlowStatus, plus a nested tableResultConditionDto with pageRowSize, pageIndex,
        /// sortname and sortorder.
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
                // The condition block is all or nothing. It is sent only when both the conditions
                // and their table settings have a value, and then every inner field is written,
                // nulls included, so ignoreNullValue filters only at the top level. Example: if
                // the conditions have a value but the table settings do not, the output is just
                // {"sessionId":…}, or "{}" when the session id is null too.
                if (cashFlowSearchConditionDto.HasValue)
                {
                    if (cashFlowSearchConditionDto.tableResultConditionDto.HasValue)
                    {
                        JObject cashFlowSearchConditionDtoObj = new JObject();
                        cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWACCEPTDATEFROM, cashFlowSearchConditionDto.cashFlowAcceptDateFrom));
                        cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWACCEPTDATETO, cashFlowSearchConditionDto.cashFlowAcceptDateTo));
                        cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWDIVISION, cashFlowSearchConditionDto.cashFlowDivision));
                        cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWTYPE, cashFlowSearchConditionDto.cashFlowType));
                        cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWSTATUS, cashFlowSearchConditionDto.cashFlowStatus));
                        JObject tableResultConditionDtoObj = new JObject();
                        tableResultConditionDtoObj.Add(new JProperty(PAGEROWSIZE, cashFlowSearchConditionDto.tableResultConditionDto.PageRowSize));
                        tableResultConditionDtoObj.Add(new JProperty(PAGEINDEX, cashFlowSearchConditionDto.tableResultConditionDto.PageIndex));
                        tableResultConditionDtoObj.Add(new JProperty(SORTNAME, cashFlowSearchConditionDto.tableResultConditionDto.Sortname));
                        tableResultConditionDtoObj.Add(new JProperty(SORTORDER, cashFlowSearchConditionDto.tableResultConditionDto.Sortorder));
                        cashFlowSearchConditionDtoObj.Add(new JProperty(TABLERESULTCONDITIONDTO, tableResultConditionDtoObj));
                        jsonObj.Add(new JProperty(CASHFLOWSEARCHCONDITIONDTO, cashFlowSearchConditionDtoObj));
                    }
                }
            }
            else
            {
                // This branch builds the condition block without any HasValue check, and writes
                // sessionId even when it is null.
                jsonObj.Add(new JProperty(SESSIONID, _sessionId));
                JObject cashFlowSearchConditionDtoObj = new JObject();
                cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWACCEPTDATEFROM, cashFlowSearchConditionDto.cashFlowAcceptDateFrom));
                cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWACCEPTDATETO, cashFlowSearchConditionDto.cashFlowAcceptDateTo));
                cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWDIVISION, cashFlowSearchConditionDto.cashFlowDivision));
                cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWTYPE, cashFlowSearchConditionDto.cashFlowType));
                cashFlowSearchConditionDtoObj.Add(new JProperty(CASHFLOWSTATUS, cashFlowSearchConditionDto.cashFlowStatus));
                JObject tableResultConditionDtoObj = new JObject();
                tableResultConditionDtoObj.Add(new JProperty(PAGEROWSIZE, cashFlowSearchConditionDto.tableResultConditionDto.PageRowSize));
                tableResultConditionDtoObj.Add(new JProperty(PAGEINDEX, cashFlowSearchConditionDto.tableResultConditionDto.PageIndex));
                tableResultConditionDtoObj.Add(new JProperty(SORTNAME, cashFlowSearchConditionDto.tableResultConditionDto.Sortname));
                tableResultConditionDtoObj.Add(new JProperty(SORTORDER, cashFlowSearchConditionDto.tableResultConditionDto.Sortorder));
                cashFlowSearchConditionDtoObj.Add(new JProperty(TABLERESULTCONDITIONDTO, tableResultConditionDtoObj));
                jsonObj.Add(new JProperty(CASHFLOWSEARCHCONDITIONDTO, cashFlowSearchConditionDtoObj));

            }
            return JsonConvert.SerializeObject(jsonObj);

        }
        /// <summary>
        /// Null or empty input returns at once. Otherwise the five top-level strings are read
        /// first, with missing keys giving null. Three optional sections are then handled
        /// independently: conditions, rows and paging.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject jObj;
                jObj = JObject.Parse(jsonData);
                operationNumber = (string)jObj[OPERATIONNUMBER];
                cashFlowHistoryDtosCnt = (string)jObj[CASHFLOWHISTORYDTOSCNT];
                totalDepositAmount = (string)jObj[TOTALDEPSITAMOUNT];
                totalFoundAmount = (string)jObj[TOTALFOUNDAMOUNT];
                totalNetAmount = (string)jObj[TOTALNETAMOUNT];
                // A value under this key that is not a JSON object makes the cast throw; an absent
                // key yields null and skips the section.
                JObject cashFlowSearchObj = (JObject)jObj[CASHFLOWSEARCHCONDITIONDTO];
                // Conditions are copied back only when the reply has both the condition object and
                // its nested tableResultConditionDto. If either is missing, no condition field is
                // touched, including the outer dates, division, status and type.
                if (cashFlowSearchObj != null)
                {
                    JObject tableResultSearchObj = (JObject)cashFlowSearchObj[TABLERESULTCONDITIONDTO];
                    if (tableResultSearchObj != null)
                    {
                        // Fields are looked up by key, so the read order here does not need to
                        // match the order ToJson writes them. A key missing inside a present
                        // object sets that member to null.
                        cashFlowSearchConditionDto.cashFlowAcceptDateFrom = (string)cashFlowSearchObj[CASHFLOWACCEPTDATEFROM];
                        cashFlowSearchConditionDto.cashFlowAcceptDateTo = (string)cashFlowSearchObj[CASHFLOWACCEPTDATETO];
                        cashFlowSearchConditionDto.cashFlowDivision = (string)cashFlowSearchObj[CASHFLOWDIVISION];
                        cashFlowSearchConditionDto.cashFlowStatus = (string)cashFlowSearchObj[CASHFLOWSTATUS];
                        cashFlowSearchConditionDto.cashFlowType = (string)cashFlowSearchObj[CASHFLOWTYPE];
                        cashFlowSearchConditionDto.tableResultConditionDto.PageIndex = (string)tableResultSearchObj[PAGEINDEX];
                        cashFlowSearchConditionDto.tableResultConditionDto.PageRowSize = (string)tableResultSearchObj[PAGEROWSIZE];
                        cashFlowSearchConditionDto.tableResultConditionDto.Sortname = (string)tableResultSearchObj[SORTNAME];
                        cashFlowSearchConditionDto.tableResultConditionDto.Sortorder = (string)tableResultSearchObj[SORTORDER];

                    }
                }
                // The row list is recreated whenever the array is present, so an empty array gives
                // an empty list. An absent array keeps the previous list unchanged.
                JArray jArr = (JArray)jObj[CASHFLOWHISTORYDTOS];
                if (jArr != null)
                {
                    cashFlowHistoryDtos = new List<CashFlowHistoryDto>();
                    for (int i = 0; i < jArr.Count; i++)
                    {
                        // Each element becomes a new CashFlowHistoryDto, appended in array order,
                        // so three elements give three entries. A key missing from an element
                        // leaves that member null.
                        CashFlowHistoryDto cashFlowHistoryDto;
                        cashFlowHistoryDto = new CashFlowHistoryDto();
                        cashFlowHistoryDto.cashFlowID = (string)jArr[i][CASHFLOWID];
                        cashFlowHistoryDto.cashFlowAcceptDateTime = (string)jArr[i][CASHFLOWACCEPTDATETIME];
                        cashFlowHistoryDto.valueDate = (string)jArr[i][VALUEDATE];
                        cashFlowHistoryDto.cashFlowType = (string)jArr[i][CASHFLOWTYPE];
                        cashFlowHistoryDto.cashFlowDivision = (string)jArr[i][CASHFLOWDIVISION];
                        cashFlowHistoryDto.cashFlowStatus = (string)jArr[i][CASHFLOWSTATUS];
                        // Amounts stay strings; no parsing or summing happens here.
                        cashFlowHistoryDto.foundAmount = (string)jArr[i][FOUNDAMOUNT];
                        cashFlowHistoryDto.bookDepositAmount = (string)jArr[i][BOOKDEPOSITAMOUNT];
                        cashFlowHistoryDto.depositAmount = (string)jArr[i][DEPOSITAMOUNT];
                        cashFlowHistoryDtos.Add(cashFlowHistoryDto);
                    }
                }
                JObject pagingResult = (JObject)jObj[PAGINGRESULTDTO];
                if (pagingResult != null)
                {
                    // Seven paging fields are copied, and a key missing from the reply's
                    // pagingResultDto sets that member to null. The reply's pageIndex and
                    // pageRowSize land here, not in the request conditions, which only change when
                    // the condition section is present.
                    pagingResultDto.Count = (string)pagingResult[COUNT];
                    pagingResultDto.TotalCount = (string)pagingResult[TOTALCOUNT];
                    pagingResultDto.PageIndex = (string)pagingResult[PAGEINDEX];
                    pagingResultDto.PageRowSize = (string)pagingResult[PAGEROWSIZE];
                    pagingResultDto.TotalPageCount = (string)pagingResult[TOTALPAGECOUNT];
                    pagingResultDto.CurrentRowTo = (string)pagingResult[CURRENTROWTO];
                    pagingResultDto.CurrentRowFrom = (string)pagingResult[CURRENTROWFROM];


                }
            }
        }
        #endregion
    }
}
