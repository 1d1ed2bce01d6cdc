/*
 * Builds the request body for the closing-order lookup of one position and turns the server's
 * reply into a list of OrderSearch entries. A caller sets ClosingOrderSearchConditionDto and the
 * inherited _sessionId before ToJson, which nests the position id under its own wrapper key. After
 * the call, ParseJson fills OperationNumber, OrderSearchDtosCnt and OrderSearchDtos from the
 * response. Field names come from constants in OrderSearchString and OrderSearchDetailService,
 * which spell shared keys the same way. The symbol-code exclusion rule comes from
 * GetOrderInfomationByCondition through the OrderSearchService alias.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OrderSearchService = Penguin.Data.GetOrderInfomationByCondition;

namespace Penguin.Data
{
    /// <summary>
    /// 注文約定状態取得_ポジション指定の決済注文照会(closeOrderQuhyoByTategyokuId/)
    /// </summary>
    public class GetClosingOrderByPosition : PDBase
    {
        /// <summary>
        /// Written only by ParseJson; ToJson never sends it.
        /// </summary>
        protected System.String operationNumber;
        /// <summary>
        /// Holds the count text exactly as the server sent it. It is not recomputed, so it can
        /// differ from OrderSearchDtos.Count when ParseJson drops excluded entries.
        /// </summary>
        protected System.String orderSearchDtosCnt;
        /// <summary>
        /// Null until the first ParseJson call with non-empty input. From then on, ParseJson
        /// replaces it with a fresh list on every such call.
        /// </summary>
        protected System.Collections.Generic.List<OrderSearch> orderSearchDtos;
        /// <summary>
        /// Request input only: ToJson reads its HasValue and PositionId, and ParseJson never writes
        /// it.
        /// </summary>
        protected ClosingOrderSearchCondition closingOrderSearchConditionDto;

        #region GetClosingOrderByPosition Property
        /// <summary>
        /// The closingOrderSearchConditionDto.
        /// <list type="bullet">
        /// <item><description><c>Type: ClosingOrderSearchCondition</c></description></item>
        /// <item><description><c>Required: false</c></description></item>
        /// <item><description><c>Multiple: false</c></description></item>
        /// <item><description><c>Access: Request</c></description></item>
        /// </list>
        /// </summary>
        public ClosingOrderSearchCondition ClosingOrderSearchConditionDto 
        {
            get{ return this.closingOrderSearchConditionDto; }
            set{ this.closingOrderSearchConditionDto = value; }
        }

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
            // Returns the list instance itself. A caller that keeps this reference still sees the
            // earlier results after the next ParseJson swaps in a new list.
            get{ return this.orderSearchDtos; }
            set{ this.orderSearchDtos = value; }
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
            // Properties are serialized in insertion order, so here the condition wrapper comes
            // before sessionId. GetOrderInfomationByCondition uses the reverse order.
            JObject json = new JObject();
            if (ignoreNullValue)
            {
                //nullを除く
                if (this.closingOrderSearchConditionDto.HasValue)
                {
                    JObject closingOrderSearchConditionDto = new JObject();
                    closingOrderSearchConditionDto.Add(new JProperty(ClosingOrderSearchCondition.POSITIONID, this.closingOrderSearchConditionDto.PositionId)); 
                    json.Add(new JProperty(OrderSearchString.CLOSINGORDERSEARCHCONDITIONDTO, closingOrderSearchConditionDto)); 
                }

                // With ignoreNullValue true, no condition and no session id, the result is the
                // empty object {}.
                if (this._sessionId != null)
                {
                    json.Add(new JProperty(OrderSearchString.SESSIONID, this._sessionId));
                }
            }
            else
            {
                // Nothing is checked in this branch: every key is emitted, and a null _sessionId
                // is written as "sessionId": null. Example: PositionId "P1" and session "S" give
                // {"closingOrderSearchConditionDto":{<position key>:"P1"},"sessionId":"S"}.
                JObject closingOrderSearchConditionDto = new JObject();
                closingOrderSearchConditionDto.Add(new JProperty(ClosingOrderSearchCondition.POSITIONID, this.closingOrderSearchConditionDto.PositionId)); 
                json.Add(new JProperty(OrderSearchString.CLOSINGORDERSEARCHCONDITIONDTO, closingOrderSearchConditionDto)); 
                json.Add(new JProperty(OrderSearchString.SESSIONID, this._sessionId)); 
            }
            // SerializeObject is given no formatting argument, so it produces compact single-line
            // JSON.
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// APIから受け取るJSON文字列を展開する
        /// </summary>
        /// <param name="jsonData">展開するJSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves every response field as it was. Malformed JSON makes
            // JObject.Parse throw before any field changes.
            if(jsonData == null || jsonData == "") return;
            JObject json = JObject.Parse(jsonData);

            // A missing key gives null here, and the loop condition handles that. A key that is
            // present but holds a non-array value makes this cast throw.
            JArray orderSearchDtosArray = (JArray)json[OrderSearchString.ORDERSEARCHDTOS];
            // The explicit string conversions return null for missing keys and turn numeric tokens
            // into their text, so absent fields stay null.
            this.orderSearchDtosCnt = (string)json[OrderSearchString.ORDERSEARCHDTOSCNT];
            this.operationNumber = (string)json[OrderSearchString.OPERATIONNUMBER];

            // The list is replaced even when the response has no array. A reply without
            // orderSearchDtos therefore yields an empty list, not the previous results.
            this.orderSearchDtos = new List<OrderSearch>();
            // The null check sits in the loop condition, so a missing array runs zero iterations
            // instead of dereferencing null.
            for (int i=0; orderSearchDtosArray != null && i<orderSearchDtosArray.Count; i++)
            {
                var tmpOrderSearchDtos = new OrderSearch();
                // Keys come from OrderSearchDetailService or OrderSearchString, and both classes
                // spell the shared names the same way. A renamed server field has to be changed in
                // both classes.
                tmpOrderSearchDtos.AdjPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ADJPRICE];
                tmpOrderSearchDtos.BuySellType = (string)orderSearchDtosArray[i][OrderSearchDetailService.BUYSELLTYPE];
                tmpOrderSearchDtos.CancelableFlag = (string)orderSearchDtosArray[i][OrderSearchDetailService.CANCELABLEFLAG];
                tmpOrderSearchDtos.CorrectableFlag = (string)orderSearchDtosArray[i][OrderSearchDetailService.CORRECTABLEFLAG];
                tmpOrderSearchDtos.IfCiOrderId = (string)orderSearchDtosArray[i][OrderSearchString.IFCIORDERID];
                tmpOrderSearchDtos.OpenClose = (string)orderSearchDtosArray[i][OrderSearchDetailService.OPENCLOSE];
                tmpOrderSearchDtos.OrderDiv = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERDIV];
                tmpOrderSearchDtos.OrderExpireDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIREDATE];
                tmpOrderSearchDtos.OrderExpireTime = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETIME];
                tmpOrderSearchDtos.OrderExpireType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDEREXPIRETYPE];
                tmpOrderSearchDtos.OrderId = (string)orderSearchDtosArray[i][OrderSearchString.ORDERID];
                tmpOrderSearchDtos.OrderPrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERPRICE];
                tmpOrderSearchDtos.OrderQty = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERQTY];
                tmpOrderSearchDtos.OrderReceivedDate = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERRECEIVEDDATE];
                tmpOrderSearchDtos.OrderStatus = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERSTATUS];
                tmpOrderSearchDtos.OrderSubId = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERSUBID];
                tmpOrderSearchDtos.OrderType = (string)orderSearchDtosArray[i][OrderSearchDetailService.ORDERTYPE];
                tmpOrderSearchDtos.Slippage = (string)orderSearchDtosArray[i][OrderSearchDetailService.SLIPPAGE];
                tmpOrderSearchDtos.PipSpread = (string)orderSearchDtosArray[i][OrderSearchDetailService.PIPSPREAD];
                tmpOrderSearchDtos.Straddle = (string)orderSearchDtosArray[i][OrderSearchDetailService.STRADDLE];
                tmpOrderSearchDtos.CloseSeq = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSESEQ];
                tmpOrderSearchDtos.CloseOption = (string)orderSearchDtosArray[i][OrderSearchDetailService.CLOSEOPTION];
                tmpOrderSearchDtos.ActivatePrice = (string)orderSearchDtosArray[i][OrderSearchDetailService.ACTIVEPRICE];
                tmpOrderSearchDtos.ActivateDateTime = (string)orderSearchDtosArray[i][OrderSearchString.ACTIVEDATETIME];
                tmpOrderSearchDtos.AcceptSpread = (string)orderSearchDtosArray[i][OrderSearchString.ACCEPT_SPREAD];
                tmpOrderSearchDtos.Straddle = (string)orderSearchDtosArray[i][OrderSearchDetailService.STRADDLE];
                tmpOrderSearchDtos.SymbolCode = (string)orderSearchDtosArray[i][OrderSearchDetailService.SYMBOLCODE];
                tmpOrderSearchDtos.Version = (string)orderSearchDtosArray[i][OrderSearchDetailService.VERSION];

                // Entries whose symbol code equals EXCLUDE_SYMBOLCODE are built but not added. An
                // entry with a null symbol code passes the test and is kept. Example: three
                // elements with one excluded give a list of two, while OrderSearchDtosCnt keeps
                // the server's text.
                if(tmpOrderSearchDtos.SymbolCode != OrderSearchService.EXCLUDE_SYMBOLCODE)
                {
                    orderSearchDtos.Add(tmpOrderSearchDtos);
                }
            }

        }
        #endregion
    }
}
