/*
 * Builds the JSON request for a contract search and reads the JSON reply back into typed results
 * on the same object. A caller sets the inherited session id and ContractSearchConditionDto, then
 * calls ToJson to get the request body. The reply text goes to ParseJson, which fills
 * operationNumber, the ContractSearchDto rows, the five totals and the paging result. Both
 * directions use the string constants below as JSON keys, so changing a constant's text changes
 * what is written or read. Values are kept as the strings the reply gives, with no numeric
 * conversion.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
 
namespace Penguin.Data
{
    /// <summary>
    /// Overrides the two PDBase hooks with the contract-search shape; _sessionId, which ToJson
    /// reads, is inherited rather than declared here.
    /// </summary>
    public class ContractSearchService : PDBase
    {
        /// <summary>
        /// Used only by the reply: ParseJson overwrites it from operationNumber, or sets it to null
        /// when that key is absent, and ToJson never sends it.
        /// </summary>
        public string operationNumber;
        /// <summary>
        /// The search criteria that ToJson sends. The public field and the property below reach the
        /// same value, so a caller may set either one.
        /// </summary>
        public ContractSearchConditionDto contractSearchConditionDto;
        public ContractSearchConditionDto ContractSearchConditionDto
        {
            get { return contractSearchConditionDto; }
            set { contractSearchConditionDto = value; }
        }
        //約定照会一覧(01覧) 開始//
        private List<ContractSearchDto> contractSearchDtos;
        /// <summary>
        /// Holds the count under contractSearchDtosCnt exactly as the reply sends it. It is not
        /// computed from ContractSearchDtos, so the two can differ when the reply's own count and
        /// array length differ.
        /// </summary>
        private string contractSearchDtosCnt;
        public const string CONTRACTSEARCHDTOSCNT = "contractSearchDtosCnt";

        /// <summary>
        /// Each constant's text, not its C# name, is the key written by ToJson or looked up by
        /// ParseJson.
        /// </summary>
        public const string SESSIONID = "sessionId";
        public const string ORDERID = "orderId";
        public const string ORDERSUBID  = "orderSubId";
        public const string VERSION = "version";
        public const string ORDERRECEIVEDDATE = "orderReceivedDate";
        public const string SYMBOLCODE = "symbolCode";
        public const string OPENCLOSE = "openClose"; 
        public const string BUYSELLTYPE = "buySellType";
        public const string ORDERSTATUS  = "orderStatus";
        public const string ORDERQTY = "orderQty";
        public const string ORDERTYPE = "orderType"; 
        public const string ORDERPRICE = "orderPrice";
        public const string ORDERDIV  = "orderDiv";
        public const string ADJPRICE = "adjPrice";
        public const string SLIPPAGE = "slippage"; 
        public const string ORDEREXPIRETYPE = "orderExpireType";
        public const string ORDEREXPIREDATE  = "orderExpireDate";
        public const string ORDEREXPIRETIME = "orderExpireTime";
        public const string CORRECTABLEFLAG = "correctableFlag"; 
        public const string CANCELABLEFLAG = "cancelableFlag";
        public const string STRADDLE  = "straddle";
        public const string STARTTIME = "startTime"; 
        public const string EXECUTEDATE = "executeDate";
        public const string ORDERCANCELDATETIME  = "orderCancelDateTime";
        public const string ORDERREQUIREDMARGIN = "orderRequiredMargin"; 
        public const string IFCIORDERID = "ifCiOrderId";
        public const string CLOSINGORDERSEARCHCONDITIONDTO  = "closingOrderSearchConditionDto";
        public const string POSITIONID = "positionId"; 
        public const string ORDERSEARCHCONDITIONDTO = "orderSearchConditionDto";
        public const string ORDERRECEIVEDDATETIMEFROM  = "orderReceivedDateTimeFrom";
        public const string ORDERRECEIVEDDATETIMETO = "orderReceivedDateTimeTo"; 
        public const string EXECDATETIMEFROM = "execDateTimeFrom";
        public const string EXECDATETIMETO  = "execDateTimeTo";
        public const string SIDE = "side"; 
        public const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        public const string ORDERSEARCHDTOSCNT = "orderSearchDtosCnt"; 
        public const string ORDERSEARCHDTOS = "orderSearchDtos";
        public const string PAGINRESULTDTO  = "pagingResultDto";
        
        /// <summary>
        /// These two keys are all lower case, unlike the camelCase keys around them. ToJson writes
        /// them inside tableResultConditionDto.
        /// </summary>
        public const string SORTNAME = "sortname";
        public const string SORTORDER  = "sortorder";
        
        /// <summary>
        /// These keys are read from the pagingResultDto object of a reply; PAGEROWSIZE and
        /// PAGEINDEX are also written into the request's tableResultConditionDto.
        /// </summary>
        public const string TOTALCOUNT = "totalCount"; 
        public const string COUNT = "count";
        public const string PAGEINDEX  = "pageIndex";
        public const string PAGEROWSIZE = "pageRowSize"; 
        public const string TOTALPAGECOUNT = "totalPageCount";
        public const string CURRENTROWFROM  = "currentRowFrom";
        public const string CURRENTROWTO = "currentRowTo"; 
        public const string OPERATIONNUMBER = "operationNumber";
        public const string ORDERIDS  = "orderIds";
        public const string ORDERDETAILDTOSCNT = "orderDetailDtosCnt"; 
        public const string ORDERDETAILDTOS = "orderDetailDtos";
        public const string TRIGGERPRICE  = "triggerPrice";
        public const string EXPIRETIME = "expireTime"; 
        public const string EXECPRICE = "execPrice";
        public const string EXECQTY  = "execQty";
        public const string SETTLEEXECDATE = "settleExecDate";
        public const string ORDERDETAILDTOOFFIRST  = "orderDetailDtoOfFirst";
        public const string ORDERDETAILDTOOFSECOND = "orderDetailDtoOfSecond";
        public const string ORDERDETAILDTOOFTHIRD  = "orderDetailDtoOfThird";

        /// <summary>
        /// CONTRACTSEARCHCONDITION carries the same text as the wrapper key that ToJson puts around
        /// the criteria.
        /// </summary>
        public const string CONTRACTSEARCHCONDITION = "contractSearchConditionDto";
        public const string CONTRACTSEARCHDTOS = "contractSearchDtos";
        /// <summary>
        /// NEWEXRCRATE holds the key newExecRate, through which ParseJson fills each row's
        /// newExecRate.
        /// </summary>
        public const string NEWEXRCRATE = "newExecRate";
        public const string YENCONVERTRATE = "yenConvertRate";
        public const string SWAPPROFITLOSS = "swapProfitLoss";
        public const string EXECID = "execID";
        public const string SETTLETYPE = "settleType";
        public const string TOTALPROFITLOSS = "totalProfitLoss";
        public const string RATE = "rate";
        public const string NEWEXECDATE = "newExecDate";
        public const string SETTLEEXECRATE = "settleExecRate";
        public const string PIPPROFITLOSS = "pipProfitLoss";
        public const string SETTLEPROFITLOSS = "settleProfitLoss";
        public const string COMMISSION = "commission";
        public const string CHANNEL = "channel";
        public const string TOTALEXECQTY = "totalExecQty";
        public const string TOTALPIPPROFITLOSS = "totalPipProfitLoss";
        public const string TOTALSWAPPROFITLOSS = "totalSwapProfitLoss";
        public const string TOTALSETTLEPROFITLOSS = "totalSettleProfitLoss";
        public const string CHANNELNAME = "channelName";
        /// <summary>
        /// ParseJson assigns into the instance already held here and does not create a new one. A
        /// reply without pagingResultDto therefore leaves the values from an earlier parse in
        /// place.
        /// </summary>
        private PagingResult pagingResultDto;
        /// <summary>
        /// These are reply totals kept as strings. Every successful ParseJson overwrites all five,
        /// with null for any key the reply lacks.
        /// </summary>
        private string totalExecQty;
        private string totalProfitLoss;
        private string totalPipProfitLoss;
        private string totalSwapProfitLoss;
        private string totalSettleProfitLoss;

        public List<ContractSearchDto> ContractSearchDtos
        {
            get { return contractSearchDtos; }
            set { contractSearchDtos = value; }
        }

        public string ContractSearchDtosCnt
        {
            get { return contractSearchDtosCnt; }
            set { contractSearchDtosCnt = value; }
        }

        public PagingResult PagingResultDto
        { 
            get { return pagingResultDto; }
            set { pagingResultDto = value; }
        }

        public string TotalExecQty
        {
            get { return totalExecQty; }
            set { totalExecQty = value; }
        }

        public string TotalProfitLoss
        {
            get { return totalProfitLoss; }
            set { totalProfitLoss = value; }
        }
        public string TotalPipProfitLoss {
            get { return totalPipProfitLoss; }
            set { totalPipProfitLoss = value; }
        }

        public string TotalSwapProfitLoss
        {
            get { return totalSwapProfitLoss; }
            set { totalSwapProfitLoss = value; }
        }

        public string TotalSettleProfitLoss
        {
            get { return totalSettleProfitLoss; }
            set { totalSettleProfitLoss = value; }
        }
 
        /// <summary>
        /// With ignoreNullValue true, sessionId is written only when non-null, and the whole
        /// criteria block only when contractSearchConditionDto.HasValue is true. With false, both
        /// are always written and a null sessionId becomes JSON null. Keys keep insertion order,
        /// e.g.
        /// {"sessionId":"s1","contractSearchConditionDto":{"execDateTimeFrom":…,"execDateTimeTo":…,"symbolCode":…,"settleType":…,"side":…,"tableResultConditionDto":{"pageRowSize":…,"pageIndex":…,"sortname":…,"sortorder":…}}}.
        /// </summary>
        public override string ToJson(Boolean ignoreNullValue) 
        {
            JObject _outerNode = new JObject();
            if (ignoreNullValue) 
            {
                if (this._sessionId  != null) { _outerNode.Add(new JProperty(ContractSearchService.SESSIONID  , this._sessionId  )); }
               
                // Once the block is included, each inner criteria and sort value is written even
                // if it is null; only sessionId has its own null check.
                if (this.contractSearchConditionDto.HasValue) {
                   
                    JObject _contractSearchConditionDto = new JObject();
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.EXECDATETIMEFROM, this.contractSearchConditionDto.execDateTimeFrom));
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.EXECDATETIMETO, this.contractSearchConditionDto.execDateTimeTo));
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SYMBOLCODE, this.contractSearchConditionDto.symbolCode));
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SETTLETYPE, this.contractSearchConditionDto.settleType));
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SIDE, this.contractSearchConditionDto.side));
                    // Paging and sort settings go into an object nested inside the criteria block,
                    // not at the top level of the request.
                    JObject _tableResultConditionDto = new JObject();
                    _tableResultConditionDto.Add(new JProperty(ContractSearchService.PAGEROWSIZE, this.contractSearchConditionDto.tableResultConditionDto.PageRowSize));
                    _tableResultConditionDto.Add(new JProperty(ContractSearchService.PAGEINDEX, this.contractSearchConditionDto.tableResultConditionDto.PageIndex));
                    _tableResultConditionDto.Add(new JProperty(ContractSearchService.SORTNAME, this.contractSearchConditionDto.tableResultConditionDto.Sortname));
                    _tableResultConditionDto.Add(new JProperty(ContractSearchService.SORTORDER, this.contractSearchConditionDto.tableResultConditionDto.Sortorder));
                    _contractSearchConditionDto.Add(new JProperty(ContractSearchService.TABLERESULTCONDITIONDTO, _tableResultConditionDto));
                    _outerNode.Add(new JProperty(ContractSearchService.CONTRACTSEARCHCONDITION, _contractSearchConditionDto));
                  
                } 
        
            } 
            else 
            {
                // This branch writes the same shape as the one above but skips the HasValue check,
                // so the criteria members are read in every case.
                _outerNode.Add(new JProperty(ContractSearchService.SESSIONID, this._sessionId));
              
                JObject _contractSearchConditionDto = new JObject();
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.EXECDATETIMEFROM, this.contractSearchConditionDto.execDateTimeFrom));
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.EXECDATETIMETO, this.contractSearchConditionDto.execDateTimeTo));
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SYMBOLCODE, this.contractSearchConditionDto.symbolCode));
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SETTLETYPE, this.contractSearchConditionDto.settleType));
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.SIDE, this.contractSearchConditionDto.side));
                JObject _tableResultConditionDto = new JObject();
                _tableResultConditionDto.Add(new JProperty(ContractSearchService.PAGEROWSIZE, this.contractSearchConditionDto.tableResultConditionDto.PageRowSize));
                _tableResultConditionDto.Add(new JProperty(ContractSearchService.PAGEINDEX, this.contractSearchConditionDto.tableResultConditionDto.PageIndex));
                _tableResultConditionDto.Add(new JProperty(ContractSearchService.SORTNAME, this.contractSearchConditionDto.tableResultConditionDto.Sortname));
                _tableResultConditionDto.Add(new JProperty(ContractSearchService.SORTORDER, this.contractSearchConditionDto.tableResultConditionDto.Sortorder));
                _contractSearchConditionDto.Add(new JProperty(ContractSearchService.TABLERESULTCONDITIONDTO, _tableResultConditionDto));
                _outerNode.Add(new JProperty(ContractSearchService.CONTRACTSEARCHCONDITION, _contractSearchConditionDto));
             
                

            }
            
            // SerializeObject without settings produces compact JSON with no indentation.
            return JsonConvert.SerializeObject(_outerNode);
        }
        /// <summary>
        /// Null or empty text is ignored and leaves every member as it was. Any other text must
        /// parse as a JSON object, or JObject.Parse throws. Scalars are read with (string) casts,
        /// so a missing key gives null and a numeric token such as 3 becomes "3".
        /// </summary>
        public override  void ParseJson(string jsonData) 
        {
            if (jsonData != "" && jsonData != null) 
            {
                JObject _outerNode = JObject.Parse(jsonData);

                this.operationNumber  = (string)_outerNode[ContractSearchService.OPERATIONNUMBER];
                this.ContractSearchDtosCnt = (string)_outerNode[ContractSearchService.CONTRACTSEARCHDTOSCNT];
                //約定照会一覧(01覧)
                this.ContractSearchDtos = new List<ContractSearchDto>();
                // ContractSearchDtos has just been replaced by an empty list, so a reply without
                // contractSearchDtos yields zero rows rather than null or the old rows. A key that
                // holds something other than an array makes this cast throw.
                JArray _contractSearchDtosNodes = (JArray)_outerNode[ContractSearchService.CONTRACTSEARCHDTOS];
               
                if (_contractSearchDtosNodes != null) {
                    // The loop builds one ContractSearchDto per array element, in array order. For
                    // example, an array of two objects gives rows at indexes 0 and 1, whatever
                    // contractSearchDtosCnt says.
                    for (int i = 0; i < _contractSearchDtosNodes.Count; ++i)
                    {
                        // Each field is copied by its own key; a key missing from the element
                        // leaves that field null.
                        ContractSearchDto contractSearchDto = new ContractSearchDto();
                        contractSearchDto.execId = (string)_contractSearchDtosNodes[i][ContractSearchService.EXECID];
                        contractSearchDto.positionId = (string)_contractSearchDtosNodes[i][ContractSearchService.POSITIONID];
                        contractSearchDto.orderId = (string)_contractSearchDtosNodes[i][ContractSearchService.ORDERID];
                        contractSearchDto.orderSubId = (string)_contractSearchDtosNodes[i][ContractSearchService.ORDERSUBID];
                        contractSearchDto.symbolCode = (string)_contractSearchDtosNodes[i][ContractSearchService.SYMBOLCODE];
                        contractSearchDto.settleType = (string)_contractSearchDtosNodes[i][ContractSearchService.SETTLETYPE];
                        contractSearchDto.side = (string)_contractSearchDtosNodes[i][ContractSearchService.SIDE];
                        contractSearchDto.execQty = (string)_contractSearchDtosNodes[i][ContractSearchService.EXECQTY];
                        contractSearchDto.totalProfitLoss = (string)_contractSearchDtosNodes[i][ContractSearchService.TOTALPROFITLOSS];
                        contractSearchDto.straddle = (string)_contractSearchDtosNodes[i][ContractSearchService.STRADDLE];
                        contractSearchDto.orderType = (string)_contractSearchDtosNodes[i][ContractSearchService.ORDERTYPE];
                        contractSearchDto.rate = (string)_contractSearchDtosNodes[i][ContractSearchService.RATE];
                        contractSearchDto.newExecDate = (string)_contractSearchDtosNodes[i][ContractSearchService.NEWEXECDATE];
                        contractSearchDto.settleExecDate = (string)_contractSearchDtosNodes[i][ContractSearchService.SETTLEEXECDATE];
                        contractSearchDto.newExecRate = (string)_contractSearchDtosNodes[i][ContractSearchService.NEWEXRCRATE];
                        contractSearchDto.settleExecRate = (string)_contractSearchDtosNodes[i][ContractSearchService.SETTLEEXECRATE];
                        contractSearchDto.pipProfitLoss = (string)_contractSearchDtosNodes[i][ContractSearchService.PIPPROFITLOSS];
                        contractSearchDto.yenConvertRate = (string)_contractSearchDtosNodes[i][ContractSearchService.YENCONVERTRATE];
                        contractSearchDto.swapProfitLoss = (string)_contractSearchDtosNodes[i][ContractSearchService.SWAPPROFITLOSS];
                        contractSearchDto.settleProfitLoss = (string)_contractSearchDtosNodes[i][ContractSearchService.SETTLEPROFITLOSS];
                        contractSearchDto.commission = (string)_contractSearchDtosNodes[i][ContractSearchService.COMMISSION];
                        contractSearchDto.channel = (string)_contractSearchDtosNodes[i][ContractSearchService.CHANNEL];
                        contractSearchDto.channelName = (string)_contractSearchDtosNodes[i][ContractSearchService.CHANNELNAME];
                    this.ContractSearchDtos.Add(contractSearchDto);
                    }

                }

                // These totals are read from the top level of the reply, beside the array. A row's
                // own totalProfitLoss uses the same key text, read from inside each element
                // instead.
                this.totalSettleProfitLoss = (string)_outerNode[ContractSearchService.TOTALSETTLEPROFITLOSS];
                this.totalProfitLoss = (string)_outerNode[ContractSearchService.TOTALPROFITLOSS];
                this.totalPipProfitLoss = (string)_outerNode[ContractSearchService.TOTALPIPPROFITLOSS];
                this.totalExecQty = (string)_outerNode[ContractSearchService.TOTALEXECQTY];
                this.totalSwapProfitLoss = (string)_outerNode[ContractSearchService.TOTALSWAPPROFITLOSS];
                //pagingResult情報
                JObject _pagingResultNode = (JObject)_outerNode[ContractSearchService.PAGINRESULTDTO];

                // This block runs only when the node exists, and then overwrites all seven paging
                // values. For example, {"count":"20","totalCount":"45"} sets Count to "20" and
                // TotalCount to "45", and the other five to null.
                if (_pagingResultNode != null) {
                    this.pagingResultDto.Count = (string)_pagingResultNode[ContractSearchService.COUNT];
                    this.pagingResultDto.TotalCount = (string)_pagingResultNode[ContractSearchService.TOTALCOUNT];
                    this.pagingResultDto.PageIndex = (string)_pagingResultNode[ContractSearchService.PAGEINDEX];
                    this.pagingResultDto.PageRowSize = (string)_pagingResultNode[ContractSearchService.PAGEROWSIZE];
                    this.pagingResultDto.TotalPageCount = (string)_pagingResultNode[ContractSearchService.TOTALPAGECOUNT];
                    this.pagingResultDto.CurrentRowFrom = (string)_pagingResultNode[ContractSearchService.CURRENTROWFROM];
                    this.pagingResultDto.CurrentRowTo = (string)_pagingResultNode[ContractSearchService.CURRENTROWTO];
                }
            
            }
            
        }
    }
}
