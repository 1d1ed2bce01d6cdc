/*
 * Builds the request for an order id's detail rows and parses the reply into OrderSearch entries
 * and paging figures. A caller sets OrderId, TableResultConditionDto and the inherited _sessionId
 * before ToJson. ParseJson then fills OperationNumber, OrderSearchDtosCnt, OrderSearchDtos and the
 * members of PagingResultDto. The class also holds the JSON key constants that
 * GetClosingOrderByPosition and GetOrderInfomationByCondition use to read their entries. Its
 * public constants therefore act as a shared key table alongside OrderSearchString.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// 注文約定状態取得_注文約定詳細取得(orderQuhyoDetail/)
    /// </summary>
    public class OrderSearchDetailService : PDBase
    {
        /// <summary>
        /// Response only; set by ParseJson.
        /// </summary>
        private System.String operationNumber;
        /// <summary>
        /// ParseJson writes into its members and never assigns the field as a whole.
        /// </summary>
        private PagingResult pagingResultDto;
        /// <summary>
        /// Request only. ToJson sends it as the top-level orderId, and ParseJson never changes it.
        /// </summary>
        private System.String orderId;
        /// <summary>
        /// Request only. ToJson writes its PageRowSize and PageIndex and no sort values.
        /// </summary>
        private TableResultCondition tableResultConditionDto;
        /// <summary>
        /// Server count text, not recomputed from the list.
        /// </summary>
        private System.String orderSearchDtosCnt;
        /// <summary>
        /// Has no initializer and a plain getter, so it reads null until a reply containing an
        /// orderSearchDtos array is parsed.
        /// </summary>
        private System.Collections.Generic.List<OrderSearch> orderSearchDtos;

        #region OrderSearchDetailServicePD Property
        /// <summary>
        /// The operationNumber.
        /// <list type="bullet">
        /// <item><description><c>Type: System.String</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Response</c></description></item>
        /// </list>
        /// </summary>
        public System.String OperationNumber 
        {
            get{ return this.operationNumber; }
            set{ this.operationNumber = value; }
        }

        /// <summary>
        /// The pagingResultDto.
        /// <list type="bullet">
        /// <item><description><c>Type: PagingResult</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Response</c></description></item>
        /// </list>
        /// </summary>
        public PagingResult PagingResultDto 
        {
            get{ return this.pagingResultDto; }
            set{ this.pagingResultDto = value; }
        }

        /// <summary>
        /// The orderId.
        /// <list type="bullet">
        /// <item><description><c>Type: System.String</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Request</c></description></item>
        /// </list>
        /// </summary>
        public System.String OrderId 
        {
            get{ return this.orderId; }
            set{ this.orderId = value; }
        }

        /// <summary>
        /// The tableResultConditionDto.
        /// <list type="bullet">
        /// <item><description><c>Type: TableResultCondition</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Request</c></description></item>
        /// </list>
        /// </summary>
        public TableResultCondition TableResultConditionDto 
        {
            get{ return this.tableResultConditionDto; }
            set{ this.tableResultConditionDto = value; }
        }

        /// <summary>
        /// The orderSearchDtosCnt.
        /// <list type="bullet">
        /// <item><description><c>Type: System.String</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Response</c></description></item>
        /// </list>
        /// </summary>
        public System.String OrderSearchDtosCnt 
        {
            get{ return this.orderSearchDtosCnt; }
            set{ this.orderSearchDtosCnt = value; }
        }

        /// <summary>
        /// The orderSearchDtos.
        /// <list type="bullet">
        /// <item><description><c>Type: OrderSearch</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: true</c></description></item>
        /// <item><description><c>Access: Response</c></description></item>
        /// </list>
        /// </summary>
        public System.Collections.Generic.List<OrderSearch> OrderSearchDtos 
        {
            get{ return this.orderSearchDtos; }
            set{ this.orderSearchDtos = value; }
        }
        #endregion
        
        /// <summary>
        /// The private constants serve only this class's ToJson and ParseJson. The public ones are
        /// also the keys that other classes use to read response entries.
        /// </summary>
        private const System.String PAGEROWSIZE = "pageRowSize";
        private const System.String PAGEINDEX = "pageIndex";
        /// <summary>
        /// These values match the same-named constants in OrderSearchString. Changing a key here
        /// without changing it there would make the classes disagree about one server field.
        /// </summary>
        public const System.String ORDERSUBID = "orderSubId";
        public const System.String VERSION = "version";
        public const System.String ORDERRECEIVEDDATE = "orderReceivedDate";
        public const System.String SYMBOLCODE = "symbolCode";
        public const System.String OPENCLOSE = "openClose";
        public const System.String BUYSELLTYPE = "buySellType";
        public const System.String ORDERSTATUS = "orderStatus";
        public const System.String ORDERQTY = "orderQty";
        public const System.String ORDERTYPE = "orderType";
        public const System.String ORDERPRICE = "orderPrice";
        public const System.String ORDERDIV = "orderDiv";
        public const System.String ADJPRICE = "adjPrice";
        public const System.String SLIPPAGE = "slippage";
        public const System.String ORDEREXPIRETYPE = "orderExpireType";
        public const System.String ORDEREXPIREDATE = "orderExpireDate";
        public const System.String ORDEREXPIRETIME = "orderExpireTime";
        public const System.String CORRECTABLEFLAG = "correctableFlag";
        public const System.String CANCELABLEFLAG = "cancelableFlag";
        public const System.String STRADDLE = "straddle";
        public const System.String PIPSPREAD = "pipSpread";
        public const System.String REPEAT_INTEVAL = "repeatInterval";
        public const System.String REPEAT_ENDDATE = "repeatEndDate";
        public const System.String CLOSESEQ = "closeSeq";
        public const System.String CLOSEOPTION = "closeOption";
        public const System.String TRIGGERPRICE = "triggerPrice";
        public const System.String TOTALCOUNT = "totalCount";
        public const System.String COUNT = "count";
        public const System.String TOTALPAGECOUNT = "totalPageCount";
        public const System.String CURRENTROWFROM = "currentRowFrom";
        public const System.String CURRENTROWTO = "currentRowTo";
        public const System.String PAGINRESULTDTO = "pagingResultDto";
        public const System.String ORDERSEARCHDTOSCNT = "orderSearchDtosCnt";
        public const System.String ORDERAMOUNT = "orderAmount";
        public const System.String CORRECTIONCOMPLETEDATE = "correctionCompleteDateTime";
        public const System.String TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        /// <summary>
        /// GetClosingOrderByPosition and GetOrderInfomationByCondition both read ActivatePrice with
        /// this key.
        /// </summary>
        public const System.String ACTIVEPRICE = "activatePrice";
        private const System.String SESSIONID = "sessionId";
        private const System.String OPERATIONNUMBER = "operationNumber";
        private const System.String ORDERID = "orderId";
        private const System.String ORDERSEARCHDTOS = "orderSearchDtos";

        #region Json Parse/Create
        /// <summary>
        /// Request用のJSON文字列の作成
        /// </summary>
        /// <param name="ignoreNullValue">nullの項目を無視</param>
        /// <returns>JSON文字列</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            // Properties appear in insertion order: sessionId, orderId, then the table condition
            // object.
            JObject json = new JObject();
            if (ignoreNullValue)
            {
                //nullを除く
                if (this._sessionId != null)
                {
                    json.Add(new JProperty(OrderSearchDetailService.SESSIONID, this._sessionId));
                }
                if (this.orderId != null)
                {
                    json.Add(new JProperty(OrderSearchDetailService.ORDERID, this.orderId));
                }
                // Only page size and page index go into the table condition. It sits at the top
                // level of the request, not inside a filter object.
                if (this.tableResultConditionDto.HasValue)
                {
                    JObject tableResultConditionDto = new JObject();
                    // The inner keys come from TableResultCondition. This class's private
                    // PAGEROWSIZE and PAGEINDEX are used only when reading the paging reply.
                    tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEROWSIZE, this.tableResultConditionDto.PageRowSize)); 
                    tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEINDEX, this.tableResultConditionDto.PageIndex)); 
                    json.Add(new JProperty(OrderSearchDetailService.TABLERESULTCONDITIONDTO, tableResultConditionDto));
                }
            }
            else
            {
                // With ignoreNullValue false every key is written, nulls included, and the table
                // condition's members are read without checking HasValue. Example: OrderId "7", no
                // session id, page size "20" and index "1" give
                // {"sessionId":null,"orderId":"7","tableResultConditionDto":{...:"20",...:"1"}}.
                json.Add(new JProperty(OrderSearchDetailService.SESSIONID, this._sessionId));
                json.Add(new JProperty(OrderSearchDetailService.ORDERID, this.orderId));
                JObject tableResultConditionDto = new JObject();
                tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEROWSIZE, this.tableResultConditionDto.PageRowSize)); 
                tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEINDEX, this.tableResultConditionDto.PageIndex)); 
                json.Add(new JProperty(OrderSearchDetailService.TABLERESULTCONDITIONDTO, tableResultConditionDto)); 
            }

            // Compact output, because no formatting is passed to SerializeObject.
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// APIから受け取るJSON文字列を展開する
        /// </summary>
        /// <param name="jsonData">展開するJSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty text returns with every field unchanged. Malformed JSON throws from
            // JObject.Parse before any assignment.
            if(jsonData == "" || jsonData == null) return;
            
            JObject json = JObject.Parse(jsonData);
            // Missing keys give null through the string conversion, so an absent response field
            // clears the matching field instead of keeping its old value.
            operationNumber = (string)json[OrderSearchDetailService.OPERATIONNUMBER];
            orderSearchDtosCnt = (string)json[OrderSearchDetailService.ORDERSEARCHDTOSCNT];
            JArray orderSearchDtosArray = (JArray)json[OrderSearchDetailService.ORDERSEARCHDTOS];
            // Without the array, OrderSearchDtos keeps its earlier value, which is null if no
            // earlier reply carried one.
            if (orderSearchDtosArray != null)
            {
                // A fresh list per reply means entries never pile up across calls.
                OrderSearchDtos = new List<OrderSearch>();
                for (int i=0; i<orderSearchDtosArray.Count; i++)
                {
                    OrderSearch tmpOrderSearchDtos = new OrderSearch();
                    // OrderId is read with OrderSearchString.ORDERID, while the request uses this
                    // class's private ORDERID; both hold "orderId".
                    tmpOrderSearchDtos.OrderId = (string)orderSearchDtosArray[i][OrderSearchString.ORDERID];
                    tmpOrderSearchDtos.OrderSubId = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERSUBID];
                    tmpOrderSearchDtos.Version = (string)orderSearchDtosArray[i][OrderSearchDetailService.VERSION];
                    tmpOrderSearchDtos.SymbolCode = (string)orderSearchDtosArray[i][OrderSearchDetailService.SYMBOLCODE];
                    // This reply includes fields the list lookups do not read, such as OrderAmount
                    // and CorrectionCompleteDateTime. It also leaves out fields they do read, such
                    // as OrderStatus and OrderQty.
                    tmpOrderSearchDtos.OrderAmount = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERAMOUNT];
                    tmpOrderSearchDtos.OrderType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERTYPE];
                    tmpOrderSearchDtos.OrderPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERPRICE];
                    tmpOrderSearchDtos.AdjPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ADJPRICE];
                    tmpOrderSearchDtos.PipSpread = (string)orderSearchDtosArray[i][OrderSearchDetailService.PIPSPREAD];
                    tmpOrderSearchDtos.OrderExpireType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETYPE];
                    tmpOrderSearchDtos.OrderExpireDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIREDATE];
                    tmpOrderSearchDtos.OrderExpireTime = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETIME];
                    tmpOrderSearchDtos.CorrectionCompleteDateTime = (string)orderSearchDtosArray[i][OrderSearchDetailService.CORRECTIONCOMPLETEDATE];
                    tmpOrderSearchDtos.OrderDiv = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERDIV];
                    tmpOrderSearchDtos.Straddle = (string)orderSearchDtosArray[i][OrderSearchDetailService.STRADDLE];
                    tmpOrderSearchDtos.RepeatInteval = (string)orderSearchDtosArray[i][OrderSearchDetailService.REPEAT_INTEVAL];
                    tmpOrderSearchDtos.RepeatEndDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.REPEAT_ENDDATE];
                    tmpOrderSearchDtos.TriggerPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.TRIGGERPRICE];
                    tmpOrderSearchDtos.BuySellType = (string)orderSearchDtosArray[i][OrderSearchDetailService.BUYSELLTYPE];
                    tmpOrderSearchDtos.CloseSeq = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSESEQ];
                    tmpOrderSearchDtos.CloseOption = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSEOPTION];
                    tmpOrderSearchDtos.ActivatePrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ACTIVEPRICE];
                    // Every element is added. No symbol-code exclusion is applied here, unlike the
                    // two list lookups.
                    OrderSearchDtos.Add(tmpOrderSearchDtos);
                }
            }

            // Paging is read after the entries. The two steps touch different fields, so their
            // order does not change the result.
            JObject pagingResultDtoObj = (JObject)json[OrderSearchDetailService.PAGINRESULTDTO];
            if (pagingResultDtoObj != null)
            {
                // Assigned member by member into the existing PagingResultDto, using this class's
                // constants. A key absent from the reply sets that member to null.
                pagingResultDto.Count = (string)pagingResultDtoObj[OrderSearchDetailService.COUNT];
                pagingResultDto.TotalCount = (string)pagingResultDtoObj[OrderSearchDetailService.TOTALCOUNT];
                pagingResultDto.PageIndex = (string)pagingResultDtoObj[OrderSearchDetailService.PAGEINDEX];
                pagingResultDto.PageRowSize = (string)pagingResultDtoObj[OrderSearchDetailService.PAGEROWSIZE];
                pagingResultDto.TotalPageCount = (string)pagingResultDtoObj[OrderSearchDetailService.TOTALPAGECOUNT];
                pagingResultDto.CurrentRowFrom = (string)pagingResultDtoObj[OrderSearchDetailService.CURRENTROWFROM];
                pagingResultDto.CurrentRowTo = (string)pagingResultDtoObj[OrderSearchDetailService.CURRENTROWTO];
            }

        }
        #endregion
    }
}
