/*
 * Builds the request for the order list and reads the paged reply into OrderSearch entries and a
 * PagingResult. The request carries received-time, execution-time, symbol, division, side, status
 * and sub-id values, plus optional paging and sort settings. A caller fills
 * OrderSearchConditionDto, including its nested tableResultConditionDto, and the inherited
 * _sessionId before ToJson. ParseJson then sets OperationNumber, OrderSearchDtosCnt,
 * PagingResultDto and OrderSearchDtos. EXCLUDE_SYMBOLCODE is the shared filter: this class and
 * GetClosingOrderByPosition both skip response entries with that symbol code. JSON keys come from
 * OrderSearchString, OrderSearchCondition, TableResultCondition and OrderSearchDetailService
 * constants.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Data;
using OrderSearchService = Penguin.Data.GetOrderInfomationByCondition;

namespace Penguin.Data
{
    /// <summary>
    /// 注文一覧取得_状態・日時・通貨ペア指定の注文一覧(orderMenu/getOrderInformationByCondition)項番03-1
    /// </summary>
    public class GetOrderInfomationByCondition : PDBase
    {
        /// <summary>
        /// Symbol code of the server's loss-cut entries, which are not orders of the customer.
        /// </summary>
        public const string EXCLUDE_SYMBOLCODE = "losscutOTCFlg";

        /// <summary>
        /// Request input only: ToJson reads it, and ParseJson never writes it.
        /// </summary>
        protected OrderSearchCondition orderSearchConditionDto;
        /// <summary>
        /// The OrderSearchDtos getter keeps this non-null by creating an empty list on first
        /// access.
        /// </summary>
        protected List<OrderSearch> orderSearchDtos;
        /// <summary>
        /// ParseJson assigns into this field's members one by one and never assigns the field
        /// itself.
        /// </summary>
        protected PagingResult pagingResultDto;
        /// <summary>
        /// Server count text, not recomputed. It can be larger than OrderSearchDtos.Count when
        /// excluded entries are dropped.
        /// </summary>
        protected String orderSearchDtosCnt;
        /// <summary>
        /// Set only by ParseJson, from the response.
        /// </summary>
        protected String operationNumber;

        #region GetOrderInfomationByCondition Property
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
        /// The orderSearchConditionDto.
        /// <list type="bullet">
        /// <item><description><c>Type: OrderSearchCondition</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Request</c></description></item>
        /// </list>
        /// </summary>
        public OrderSearchCondition OrderSearchConditionDto 
        {
            get{ return this.orderSearchConditionDto; }
            set{ this.orderSearchConditionDto = value; }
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
            get
            {
                // Lazy creation lets callers and ParseJson add to or enumerate the list without a
                // null check, even before any response arrives.
                if(this.orderSearchDtos == null)
                {
                    this.orderSearchDtos = new List<OrderSearch>();
                }
                return this.orderSearchDtos; 
            }
            // Assigning null is allowed; the next get then creates a fresh empty list.
            set{ this.orderSearchDtos = value; }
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
        #endregion

        #region Json Parse/Create
        /// <summary>
        /// Request用のJSON文字列の作成
        /// </summary>
        /// <param name="ignoreNullValue">nullの項目を無視</param>
        /// <returns>JSON文字列</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            // Properties are emitted in insertion order. sessionId comes first, then
            // orderSearchConditionDto with its nine filter keys, and the optional nested table
            // condition comes last.
            JObject json = new JObject();
            if (ignoreNullValue)
            {
                //nullを除く
                if (this._sessionId != null)
                {
                    json.Add(new JProperty(OrderSearchString.SESSIONID, this._sessionId));
                }
                if (this.orderSearchConditionDto.HasValue)
                {
                    JObject orderSearchConditionDto = new JObject();
                    // Example: with only SymbolCode set, all nine filter keys are still written,
                    // and eight of them are null.
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERRECEIVEDDATETIMEFROM, this.orderSearchConditionDto.OrderReceivedDateTimeFrom)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERRECEIVEDDATETIMETO, this.orderSearchConditionDto.OrderReceivedDateTimeTo)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.EXECDATETIMEFROM, this.orderSearchConditionDto.ExecDateTimeFrom)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.EXECDATETIMETO, this.orderSearchConditionDto.ExecDateTimeTo)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.SYMBOLCODE, this.orderSearchConditionDto.SymbolCode)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERDIV, this.orderSearchConditionDto.OrderDiv)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.SIDE, this.orderSearchConditionDto.Side)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERSTATUS, this.orderSearchConditionDto.OrderStatus)); 
                    orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERSUBID, this.orderSearchConditionDto.orderSubId));
                    // The nested paging and sort object is gated on its own HasValue, so a
                    // condition can be sent without paging. When it is present, all four of its
                    // values are written, null or not.
                    if (this.orderSearchConditionDto.tableResultConditionDto.HasValue)
                    {
                        JObject tableResultConditionDto = new JObject();
                        tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEROWSIZE, this.orderSearchConditionDto.tableResultConditionDto.PageRowSize)); 
                        tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEINDEX, this.orderSearchConditionDto.tableResultConditionDto.PageIndex)); 
                        tableResultConditionDto.Add(new JProperty(TableResultCondition.SORTNAME, this.orderSearchConditionDto.tableResultConditionDto.Sortname)); 
                        tableResultConditionDto.Add(new JProperty(TableResultCondition.SORTORDER, this.orderSearchConditionDto.tableResultConditionDto.Sortorder)); 
                        // The table condition is nested inside the filter object.
                        // OrderSearchDetailService instead puts it at the top level of its
                        // request.
                        orderSearchConditionDto.Add(new JProperty(TableResultCondition.TABLERESULTCONDITIONDTO, tableResultConditionDto));
                    }
                    json.Add(new JProperty(OrderSearchString.ORDERSEARCHCONDITIONDTO, orderSearchConditionDto));
                }
            }
            else
            {
                // With ignoreNullValue false there are no checks. sessionId, every filter and the
                // full table condition are written, with nulls as JSON null, and the nested
                // tableResultConditionDto is read in every case.
                json.Add(new JProperty(OrderSearchString.SESSIONID, this._sessionId));
                JObject orderSearchConditionDto = new JObject();
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERRECEIVEDDATETIMEFROM, this.orderSearchConditionDto.OrderReceivedDateTimeFrom)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERRECEIVEDDATETIMETO, this.orderSearchConditionDto.OrderReceivedDateTimeTo)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.EXECDATETIMEFROM, this.orderSearchConditionDto.ExecDateTimeFrom)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.EXECDATETIMETO, this.orderSearchConditionDto.ExecDateTimeTo)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.SYMBOLCODE, this.orderSearchConditionDto.SymbolCode)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERDIV, this.orderSearchConditionDto.OrderDiv)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.SIDE, this.orderSearchConditionDto.Side)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERSTATUS, this.orderSearchConditionDto.OrderStatus)); 
                orderSearchConditionDto.Add(new JProperty(OrderSearchCondition.ORDERSUBID, this.orderSearchConditionDto.orderSubId));
                // Unlike the other branch, this adds the table condition object without looking at
                // HasValue.
                JObject tableResultConditionDto = new JObject();
                tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEROWSIZE, this.orderSearchConditionDto.tableResultConditionDto.PageRowSize)); 
                tableResultConditionDto.Add(new JProperty(TableResultCondition.PAGEINDEX, this.orderSearchConditionDto.tableResultConditionDto.PageIndex)); 
                tableResultConditionDto.Add(new JProperty(TableResultCondition.SORTNAME, this.orderSearchConditionDto.tableResultConditionDto.Sortname)); 
                tableResultConditionDto.Add(new JProperty(TableResultCondition.SORTORDER, this.orderSearchConditionDto.tableResultConditionDto.Sortorder)); 
                orderSearchConditionDto.Add(new JProperty(TableResultCondition.TABLERESULTCONDITIONDTO, tableResultConditionDto)); 
                json.Add(new JProperty(OrderSearchString.ORDERSEARCHCONDITIONDTO, orderSearchConditionDto)); 
            }

            // The output is compact JSON, because SerializeObject is given no formatting argument.
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// APIから受け取るJSON文字列を展開する
        /// </summary>
        /// <param name="jsonData">展開するJSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty text returns without touching any field. Malformed JSON makes
            // JObject.Parse throw before anything is assigned.
            if(jsonData == null || jsonData == "") return;
            JObject json = JObject.Parse(jsonData);
            // The string conversion of a JToken returns null for a missing key and the text form
            // for numbers, so absent response fields become null.
            orderSearchDtosCnt = (string)json[OrderSearchString.ORDERSEARCHDTOSCNT];
            operationNumber = (string)json[OrderSearchString.OPERATIONNUMBER];
            // Only a missing key yields null. A key that is present but holds a value of the wrong
            // kind makes the JArray or JObject cast throw.
            JArray orderSearchDtosArray = (JArray)json[OrderSearchString.ORDERSEARCHDTOS];
            JObject pagingResultDtoObj = (JObject)json[OrderSearchString.PAGINRESULTDTO];
            orderSearchDtosCnt = (string)json[OrderSearchString.ORDERSEARCHDTOSCNT];
            // If the reply has no pagingResultDto object, PagingResultDto keeps whatever it held
            // before.
            if (pagingResultDtoObj != null)
            {
                // The seven paging values overwrite the old members one by one. A member missing
                // from the reply becomes null, and every value is kept as text.
                pagingResultDto.Count = (string)pagingResultDtoObj[OrderSearchString.COUNT];
                pagingResultDto.PageRowSize = (string)pagingResultDtoObj[OrderSearchString.PAGEROWSIZE];
                pagingResultDto.CurrentRowTo = (string)pagingResultDtoObj[OrderSearchString.CURRENTROWTO];
                pagingResultDto.CurrentRowFrom = (string)pagingResultDtoObj[OrderSearchString.CURRENTROWFROM];
                pagingResultDto.PageIndex = (string)pagingResultDtoObj[OrderSearchString.PAGEINDEX];
                pagingResultDto.TotalCount = (string)pagingResultDtoObj[OrderSearchString.TOTALCOUNT];
                pagingResultDto.TotalPageCount = (string)pagingResultDtoObj[OrderSearchString.TOTALPAGECOUNT];
            }
            // Without an orderSearchDtos array, the previous list stays as it was.
            // GetClosingOrderByPosition differs here: it always starts an empty list.
            if (orderSearchDtosArray != null)
            {
                // A new list is assigned before filling, so results never pile up across calls. A
                // caller's reference to the old list keeps its old entries.
                OrderSearchDtos = new List<OrderSearch>();
                for (int i=0; i<orderSearchDtosArray.Count; i++)
                {
                    OrderSearch tmpOrderSearchDtos = new OrderSearch();
                    // This reads a wider set of fields than GetClosingOrderByPosition, including
                    // execution, margin, repeat and activation values. A key missing from an
                    // element leaves that property null.
                    tmpOrderSearchDtos.AdjPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ADJPRICE];
                    tmpOrderSearchDtos.BuySellType = (string)orderSearchDtosArray[i][OrderSearchDetailService.BUYSELLTYPE];
                    tmpOrderSearchDtos.CancelableFlag = (string)orderSearchDtosArray[i][OrderSearchDetailService.CANCELABLEFLAG];
                    tmpOrderSearchDtos.CorrectDetailFlag = (string)orderSearchDtosArray[i][OrderSearchString.CORRECTDETAILFLAG];
                    tmpOrderSearchDtos.CorrectableFlag = (string)orderSearchDtosArray[i][OrderSearchDetailService.CORRECTABLEFLAG];
                    tmpOrderSearchDtos.ExecuteDate = (string)orderSearchDtosArray[i][OrderSearchString.EXECUTEDATE];
                    tmpOrderSearchDtos.IfCiOrderId = (string)orderSearchDtosArray[i][OrderSearchString.IFCIORDERID];
                    tmpOrderSearchDtos.OpenClose = (string)orderSearchDtosArray[i][OrderSearchDetailService.OPENCLOSE];
                    tmpOrderSearchDtos.OrderCancelDateTime = (string)orderSearchDtosArray[i][OrderSearchString.ORDERCANCELDATETIME];
                    tmpOrderSearchDtos.OrderDiv = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERDIV];
                    tmpOrderSearchDtos.OrderExpireDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIREDATE];
                    tmpOrderSearchDtos.OrderExpireTime = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETIME];
                    tmpOrderSearchDtos.OrderExpireType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETYPE];
                    tmpOrderSearchDtos.OrderId = (string)orderSearchDtosArray[i][OrderSearchString.ORDERID];
                    tmpOrderSearchDtos.OrderPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERPRICE];
                    tmpOrderSearchDtos.OrderQty = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERQTY];
                    tmpOrderSearchDtos.OrderReceivedDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERRECEIVEDDATE];
                    tmpOrderSearchDtos.OrderRequiredMargin = (string)orderSearchDtosArray[i][OrderSearchString.ORDERREQUIREDMARGIN];
                    tmpOrderSearchDtos.OrderStatus = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERSTATUS];
                    tmpOrderSearchDtos.OrderSubId = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERSUBID];
                    tmpOrderSearchDtos.OrderType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERTYPE];
                    tmpOrderSearchDtos.Slippage = (string)orderSearchDtosArray[i][OrderSearchDetailService.SLIPPAGE];
                    tmpOrderSearchDtos.Straddle = (string)orderSearchDtosArray[i][OrderSearchDetailService.STRADDLE];
                    tmpOrderSearchDtos.SymbolCode = (string)orderSearchDtosArray[i][OrderSearchDetailService.SYMBOLCODE];
                    tmpOrderSearchDtos.Version = (string)orderSearchDtosArray[i][OrderSearchDetailService.VERSION];
                    // POSITIONID, EXECPRICE and EXECQTY exist only in OrderSearchString, so these
                    // keys cannot be taken from OrderSearchDetailService.
                    tmpOrderSearchDtos.PositionId = (string)orderSearchDtosArray[i][OrderSearchString.POSITIONID];
                    tmpOrderSearchDtos.ExecPrice = (string)orderSearchDtosArray[i][OrderSearchString.EXECPRICE];
                    tmpOrderSearchDtos.ExecQty = (string)orderSearchDtosArray[i][OrderSearchString.EXECQTY];
                    tmpOrderSearchDtos.PipSpread = (string)orderSearchDtosArray[i][OrderSearchDetailService.PIPSPREAD];
                    tmpOrderSearchDtos.TriggerPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.TRIGGERPRICE];
                    tmpOrderSearchDtos.CloseSeq = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSESEQ];
                    tmpOrderSearchDtos.CloseOption = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSEOPTION];
                    tmpOrderSearchDtos.ActivatePrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ACTIVEPRICE];
                    tmpOrderSearchDtos.ActivateDateTime = (string)orderSearchDtosArray[i][OrderSearchString.ACTIVEDATETIME];
                    tmpOrderSearchDtos.RepeatInteval = (string)orderSearchDtosArray[i][OrderSearchDetailService.REPEAT_INTEVAL];
                    tmpOrderSearchDtos.RepeatEndDate = (string)orderSearchDtosArray[i][OrderSearchString.REPEAT_ENDDATE];
                    tmpOrderSearchDtos.AcceptSpread = (string)orderSearchDtosArray[i][OrderSearchString.ACCEPT_SPREAD];
                    tmpOrderSearchDtos.ActivateSymbolCode = (string)orderSearchDtosArray[i][OrderSearchString.ACTIVATE_SYMBOL_CODE];
                    tmpOrderSearchDtos.ActivateTargetRate = (string)orderSearchDtosArray[i][OrderSearchString.ACTIVATE_TARGET_RATE];
                    // Excluded entries are built and then discarded. A null SymbolCode differs
                    // from the constant, so that entry is kept. Example: a reply of five entries
                    // with two excluded leaves three in the list, while OrderSearchDtosCnt still
                    // shows the server's text.
                    if(tmpOrderSearchDtos.SymbolCode != OrderSearchService.EXCLUDE_SYMBOLCODE)
                    {
                        // Adds through the property getter, which returns the list assigned just
                        // before the loop.
                        OrderSearchDtos.Add(tmpOrderSearchDtos);
                    }
                }
            }
        }
        #endregion
    }
}
