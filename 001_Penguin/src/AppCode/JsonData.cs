/*
 * Sends order-related requests to an HTTP API and hands the results back through out parameters or
 * the request object. Each PCAPI method fills a service object with the PDBase session id and
 * request fields, serializes it with ToJson(true), posts it with HTTPClient.WebMethod to
 * ApiUrl.BaseUrl plus an endpoint, parses sRespJson back into the same object, and maps sCode and
 * the error text. CheckNewOrderTypeAndSetClientRate, MakeInputOrderDtoForIFD and
 * ReChangeExitOrderType prepare DTOs before sending, using OperationSetting and the cached price
 * and position lists. The SendOrder overloads wrap the placement calls. The static orderId and
 * listOnTime are shared: placement and correction overwrite orderId, correction appends to
 * listOnTime.Ids, and deletion replaces listOnTime.
 */
using System.Collections.Generic;
using Penguin.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Core.HTTP;
using Penguin.AppCode.Data.Order;
using System;
using System.Windows.Forms;
using HTTPClient = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.AppCode
{
    /// <summary>
    /// Every member is static, so all callers share orderId and listOnTime.
    /// </summary>
    public class JsonData
    {
        /// <summary>
        /// Written by PCAPINormalOrder, PCAPICompositOrder and PCAPIReChangeStraddle after each
        /// response is parsed, whatever the result code.
        /// </summary>
        public static string orderId = "";
        /// <summary>
        /// SendOrder sets its type to "2". PCAPIReChangeStraddle appends corrected ids to Ids.
        /// PCAPISingleOrderDelete replaces the whole object.
        /// </summary>
        public static ListOnTime listOnTime = new ListOnTime();
        #region 新規------------------------------------------------------------------
        /// <summary>
        /// 新規往時内容を成行ならクライアントレート情報を付与して返す
        /// </summary>
        public static InputOrder CheckNewOrderTypeAndSetClientRate(InputOrder order)
        {
            // Straddle goes through int.Parse, so a null value throws ArgumentNullException and a
            // non-numeric one throws FormatException before the order is touched.
            if (int.Parse(order.Straddle) == 2)
            {
                // Maps the configured SettlementOrder to CloseSeq: LIFO gives "2",
                // ProfitlossAscOrder "3", ProfitlossDesOrder "4", PipProfitlossAscOrder "5",
                // PipProfitlossDesOrder "6", and any other setting "1".
                if (OperationSetting.Instance().SettlementOrder == Common.SettlementOrderType.LIFO)
                {
                    order.CloseSeq = "2";
                }
                else if (OperationSetting.Instance().SettlementOrder == Common.SettlementOrderType.ProfitlossAscOrder)
                {
                    order.CloseSeq = "3";
                }
                else if (OperationSetting.Instance().SettlementOrder == Common.SettlementOrderType.ProfitlossDesOrder)
                {
                    order.CloseSeq = "4";
                }
                else if (OperationSetting.Instance().SettlementOrder == Common.SettlementOrderType.PipProfitlossAscOrder)
                {
                    order.CloseSeq = "5";
                }
                else if (OperationSetting.Instance().SettlementOrder == Common.SettlementOrderType.PipProfitlossDesOrder)
                {
                    order.CloseSeq = "6";
                }
                else
                {
                    order.CloseSeq = "1";
                }
            }
            if (int.Parse(order.Straddle) == 2)
            {
                // The configured CloseOption is cast to int and written as its decimal string, so
                // an underlying value of 1 becomes "1".
                order.CloseOption = ((int)OperationSetting.Instance().CloseOption).ToString();
            }
            // Only OrderType "1" gets a client rate. Any other order type is returned with just
            // the settlement fields above applied.
            if (order.OrderType == "1")
            {
                List<PriceAndQuotation> list = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
                int index = -1;
                // Linear search for the first cached quotation with the same SymbolCode. Index
                // stays -1 when none matches.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].SymbolCode == order.SymbolCode)
                    {
                        index = i;
                        break;
                    }
                }
                // Side "2" takes BidRate and every other Side takes AskRate. ReChangeExitOrderType
                // uses the opposite pairing for closing orders.
                if (order.Side == "2")
                {
                    // When the symbol is not in the cached list, the price and tick id become
                    // empty strings instead of throwing.
                    order.ClientTickPrice = (index != -1) ? list[index].BidRate : string.Empty;
                }
                else
                {
                    order.ClientTickPrice = (index != -1) ? list[index].AskRate : string.Empty;
                }
                order.ClientTickId = (index != -1) ? list[index].Seq : string.Empty;
            }
            // Returns the same instance it received, now changed in place.
            return order;
        }

        /// <summary>
        /// PCAPI発注_通常注文
        /// </summary>
        public static void PCAPINormalOrder(InputOrder inputOrder, out string returnCode, out string errorInfo, out string orderId)
        {
            string strURL = ApiUrl.BaseUrl + ApiUrl.NormalOrder;
            NormalOrderService normalOrder = new NormalOrderService();
            normalOrder.InputOrderDto = inputOrder;
            // The session id is read from the PDBase singleton at call time, not cached here.
            normalOrder.SessionId = PDBase.Instance().SessionId;
            string Jsonstring = normalOrder.ToJson(true);// JASON用にシリアライズ(引数あり)をしています。文字列になります。

            var http = new HTTPClient();
            var responseObj = http.WebMethod(Jsonstring, strURL);
            // ParseJson fills OrderId on the service object from the response body.
            normalOrder.ParseJson(responseObj.sRespJson);

            // The static field is updated before the result code is looked at, so a failed call
            // also overwrites it.
            JsonData.orderId = normalOrder.OrderId;
            returnCode = responseObj.sCode;
            orderId = normalOrder.OrderId;
            // For result code "6" the error text comes from CommonUtility.FormatErrorMessage,
            // otherwise from the response's own error info. Every method below follows the same
            // rule.
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
        }

        /// <summary>
        /// JSON変換・ヘルス送信
        /// APIを発注する
        /// </summary>
        public static void SendOrder(InputOrder order, out string returnCode, out string errorInfo,
            out decimal HealthMsec, out string orderId)
        {
            // HealthMsec is set to 0 and never changed by this overload.
            returnCode = string.Empty;
            errorInfo = string.Empty;
            HealthMsec = 0;
            string execUnixTimeMStr = string.Empty;
            // listOnTime.type is set before the request is sent, so it changes even when the order
            // fails.
            listOnTime.type = "2";
            // The variable named execUnixTimeMStr receives the order id from PCAPINormalOrder and
            // is passed straight to the caller.
            PCAPINormalOrder(order, out returnCode, out errorInfo, out execUnixTimeMStr);
            orderId = execUnixTimeMStr;
        }

        /// <summary>
        /// List&lt;InputOrder&gt;型成行IFD
        /// </summary>
        public static List<InputOrder> MakeInputOrderDtoForIFD(List<InputOrder> list)
        {
            // Finds the first entry whose OrderSubId is 11, 4, 13, 7 or 8. These are the same
            // values PCAPICompositOrder puts in its first slot. FindIndex stops at the first
            // match, so later entries are never parsed. A non-numeric OrderSubId met before that
            // throws.
            int index = list.FindIndex(a => int.Parse(a.OrderSubId) == 11 ||
                                            int.Parse(a.OrderSubId) == 4 ||
                                            int.Parse(a.OrderSubId) == 13 ||
                                            int.Parse(a.OrderSubId) == 7 ||
                                            int.Parse(a.OrderSubId) == 8);
            // With no match, the list comes back unchanged.
            if (index >= 0)
            {
                // Only the matched entry is prepared, and the caller's list is modified in place.
                list[index] = JsonData.CheckNewOrderTypeAndSetClientRate(list[index]);
            }
            return list;
        }


        /// <summary>
        /// PCAPI発注_複合注文
        /// </summary>
        public static void PCAPICompositOrder(List<InputOrder> inputOrder, out string returnCode, out string errorInfo, out string orderId)
        {
            string strURL = ApiUrl.BaseUrl + ApiUrl.CompositOrder;
            CompositOrderService compositOrder = new CompositOrderService();
            // Each slot takes the first entry in list order from its group: 11, 4, 13, 7 or 8 go
            // to the first slot, 12, 10 or 14 to the second, and 15 to the third. For example,
            // entries with sub-ids [12, 11] still give first = 11 and second = 12, with no third.
            int firstDto = inputOrder.FindIndex(a => int.Parse(a.OrderSubId) == 11 ||
                                                     int.Parse(a.OrderSubId) == 4 ||
                                                     int.Parse(a.OrderSubId) == 13 ||
                                                     int.Parse(a.OrderSubId) == 7 ||
                                                     int.Parse(a.OrderSubId) == 8);
            int secondDto = inputOrder.FindIndex(a => int.Parse(a.OrderSubId) == 12 ||
                                                    int.Parse(a.OrderSubId) == 10 ||
                                                    int.Parse(a.OrderSubId) == 14);
            int thirdDto = inputOrder.FindIndex(a => int.Parse(a.OrderSubId) == 15);
            // A slot with no matching entry is left unassigned on the service object.
            if (firstDto >= 0)
            {
                compositOrder.InputOrderDtoOfFirst = inputOrder[firstDto];
            }
            if (secondDto >= 0)
            {
                compositOrder.InputOrderDtoOfSecond = inputOrder[secondDto];
            }
            if (thirdDto >= 0)
            {
                compositOrder.InputOrderDtoOfThird = inputOrder[thirdDto];
            }
            compositOrder.SessionId = PDBase.Instance().SessionId;
            string Jsonstring = compositOrder.ToJson(true);// JASON用にシリアライズ(引数あり)をしています。文字列になります。

            var http = new HTTPClient();
            var responseObj = http.WebMethod(Jsonstring, strURL);
            compositOrder.ParseJson(responseObj.sRespJson);

            JsonData.orderId = compositOrder.OrderId;
            returnCode = responseObj.sCode;
            orderId = compositOrder.OrderId;
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
        }

        /// <summary>
        /// JSON変換・ヘルス送信
        /// APIを発注する
        /// </summary>
        public static void SendOrder(List<InputOrder> order, out string returnCode, out string errorInfo,
            out decimal HealthMsec, out string orderId)
        {
            // Same flow as the single-order overload, but it calls the composite endpoint.
            // HealthMsec is again always 0.
            returnCode = string.Empty;
            errorInfo = string.Empty;
            HealthMsec = 0;
            string execUnixTimeMStr = string.Empty;
            listOnTime.type = "2";
            PCAPICompositOrder(order, out returnCode, out errorInfo, out execUnixTimeMStr);
            orderId = execUnixTimeMStr;
        }

        #endregion
        #region 訂正
        /// <summary>
        /// 注文訂正を送信します。
        /// </summary>
        public static void PCAPIReChangeStraddle(int orderType, List<OrderSearch> list, out string returnCode, out string errorInfo)
        {
            String strURL = ApiUrl.BaseUrl + ApiUrl.CorrectOrder;
            OrderCorrectService compositOrder = new OrderCorrectService();
            int firstDto = -1;
            int secondDto = -1;
            int thirdDto = -1;

            // orderType 1 groups sub-ids as first {1, 11, 4, 13}, second {12, 10, 14} and third
            // {15}. orderType 2 groups them as first {10, 14, 1, 11} and second {15, 12}, with no
            // third slot. For example, entries [14, 15] give first = 14 and second = 15 under type
            // 2, but no first, second = 14 and third = 15 under type 1.
            if (orderType == 1)
            {
                firstDto = list.FindIndex(a => int.Parse(a.OrderSubId) == 1 ||
                                                        int.Parse(a.OrderSubId) == 11 ||
                                                        int.Parse(a.OrderSubId) == 4 ||
                                                        int.Parse(a.OrderSubId) == 13);
                secondDto = list.FindIndex(a => int.Parse(a.OrderSubId) == 12 ||
                                                     int.Parse(a.OrderSubId) == 10 ||
                                                     int.Parse(a.OrderSubId) == 14);
                thirdDto = list.FindIndex(a => int.Parse(a.OrderSubId) == 15);
                if (firstDto >= 0)
                {
                    compositOrder.CorrectOrderDtoOfFirstDto = list[firstDto];
                }
                if (secondDto >= 0)
                {
                    compositOrder.CorrectOrderDtoOfSecondDto = list[secondDto];
                }
                if (thirdDto >= 0)
                {
                    compositOrder.CorrectOrderDtoOfThirdDto = list[thirdDto];
                }

            }
            else if (orderType == 2)
            {
                firstDto = list.FindIndex(a => int.Parse(a.OrderSubId) == 10 ||
                                                        int.Parse(a.OrderSubId) == 14 ||
                                                        int.Parse(a.OrderSubId) == 1 ||
                                                        int.Parse(a.OrderSubId) == 11);
                secondDto = list.FindIndex(a => int.Parse(a.OrderSubId) == 15 ||
                                                    int.Parse(a.OrderSubId) == 12);
                if (firstDto >= 0)
                {
                    compositOrder.CorrectOrderDtoOfFirstDto = list[firstDto];
                }
                if (secondDto >= 0)
                {
                    compositOrder.CorrectOrderDtoOfSecondDto = list[secondDto];
                }
            }

            // Any orderType other than 1 or 2 sets no correction DTO, so the request carries only
            // the session id.
            compositOrder.SessionId = PDBase.Instance().SessionId;
            string Jsonstring = compositOrder.ToJson(true);// JASON用にシリアライズ(引数あり)をしています。文字列になります。

            var http = new HTTPClient();
            var responseObj = http.WebMethod(Jsonstring, strURL);
            compositOrder.ParseJson(responseObj.sRespJson);
            returnCode = responseObj.sCode;
            // No local orderId exists here, so this writes the static field. A correction
            // therefore replaces the id kept by the placement methods. The value is read from the
            // first correction DTO as it stands after ParseJson.
            orderId = compositOrder.CorrectOrderDtoOfFirstDto.OrderId;
            // Ids is created on first use. Null or empty ids are never recorded, and an id already
            // present is not added again.
            if (listOnTime.Ids == null)
            {
                listOnTime.Ids = new List<string>();
                if (!string.IsNullOrEmpty(orderId))
                {
                    listOnTime.Ids.Add(orderId);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(orderId) && !listOnTime.Ids.Contains(orderId))
                {
                    listOnTime.Ids.Add(orderId);
                }
            }
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
        }
        #endregion
        #region 決済

        /// <summary>
        /// PCAPI発注_決済注文
        /// </summary>
        public static void PCAPINormalOrder(List<ExitOrder> outlist, string CancelOtherOrder, out string returnCode, out string errorInfo, out string OrderIdsCnt, out List<string> OrderIds)
        {
            // Closing-order variant: it sends the caller's exit list and cancel flag, and returns
            // the response's OrderIdsCnt string and OrderIds list. It does not touch orderId or
            // listOnTime.
            string strURL = ApiUrl.BaseUrl + ApiUrl.ExitOrder;
            PositionExitOrderService normalOrder = new PositionExitOrderService();
            normalOrder.SessionId = PDBase.Instance().SessionId;
            normalOrder.CancelOtherOrder = CancelOtherOrder;//お取消しフラグ
            normalOrder.ExitOrderDtos = outlist;
            string Jsonstring = normalOrder.ToJson(true);// JASON用にシリアライズ(引数あり)をしています。文字列になります。
            var http = new HTTPClient();
            var responseObj = http.WebMethod(Jsonstring, strURL);
            normalOrder.ParseJson(responseObj.sRespJson);
            returnCode = responseObj.sCode;
            OrderIdsCnt = normalOrder.OrderIdsCnt;
            OrderIds = normalOrder.OrderIds;
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
        }
        /// <summary>
        /// Walks every exit entry. Only entries whose first DTO has OrderType "1" get a client
        /// price from the cached quotes, based on the held position's symbol and side.
        /// </summary>
        public static List<ExitOrder> ReChangeExitOrderType(List<ExitOrder> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // targetDto is the entry's own first DTO, so the price fields are set on that
                // object in place.
                InputOrder targetDto = list[i].InputOrderDtoOfFirst;
                if (targetDto.OrderType == "1")
                {
                    PositionSearch positionSearch = new PositionSearch();
                    RawPosition position = RawPosition.Instance();
                    // Looks up the position with the same PositionId in the RawPosition cache. If
                    // none matches, a fresh PositionSearch is used, so the symbol and side lookups
                    // below run against its default values.
                    foreach (var id in position.InitPositionSearchService.PositiontSearchDtos)
                    {
                        if (id.PositionId.Equals(list[i].PositionId))
                        {
                            positionSearch = id;
                            break;
                        }
                    }
                    List<PriceAndQuotation> priceAndQuotationDtos = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
                    int Index = -1;
                    for (int j = 0; j < priceAndQuotationDtos.Count; j++)
                    {
                        if (priceAndQuotationDtos[j].SymbolCode == positionSearch.SymbolCode)
                        {
                            Index = j;
                            break;
                        }
                    }
                    // Position Side "2" takes AskRate and any other side takes BidRate, the
                    // reverse of the new-order pairing. An unknown symbol gives empty price and
                    // tick id.
                    if (positionSearch.Side == "2")
                    {
                        targetDto.ClientTickPrice = (Index != -1) ? priceAndQuotationDtos[Index].AskRate : string.Empty;
                    }
                    else
                    {
                        targetDto.ClientTickPrice = (Index != -1) ? priceAndQuotationDtos[Index].BidRate : string.Empty;
                    }
                    targetDto.ClientTickId = (Index != -1) ? priceAndQuotationDtos[Index].Seq : string.Empty;
                }
                // Each entry is replaced by a new ExitOrder. Only PositionId and the two DTOs are
                // carried over, so any other ExitOrder properties on the old entry are not kept.
                ExitOrder exitOrder = new ExitOrder()
                {
                    PositionId = list[i].PositionId,
                    InputOrderDtoOfFirst = targetDto,
                    InputOrderDtoOfSecond = list[i].InputOrderDtoOfSecond
                };
                list[i] = exitOrder;
            }
            return list;
        }
        /// <summary>
        /// 決済発注
        /// </summary>
        public static void SendOrder(List<ExitOrder> outlist, string CancelOtherOrder, out string returnCode, out string errorInfo,
            out string OrderIdsCnt, out decimal orderId, out List<string> OrderIds)
        {
            returnCode = string.Empty;
            errorInfo = string.Empty;
            OrderIdsCnt = string.Empty;
            // The decimal out value is set to 0 and is never filled from the response in this
            // overload.
            orderId = new decimal();
            List<string> OrderIdstr = new List<string>();
            PCAPINormalOrder(outlist, CancelOtherOrder, out returnCode, out errorInfo, out OrderIdsCnt, out OrderIdstr);
            OrderIds = OrderIdstr;
        }

        #endregion 
        #region 全決済

        /// <summary>
        /// Sends the symbol code and buy/sell type as given, and returns the order ids from the
        /// parsed response. It leaves the static state alone.
        /// </summary>
        public static void PCAPIAllExit(string symbolCode, string buySellType,out string returnCode,out string errorInfo,out List<string> OrderIds)
        {
            string strURL = ApiUrl.BaseUrl + ApiUrl.AllExit;
            AllSettlementService allSettlementService = new AllSettlementService();
            allSettlementService.SessionId=PDBase.Instance().SessionId;
            allSettlementService.SymbolCode = symbolCode;
            allSettlementService.BuySellType = buySellType;
            string Jsonstring = allSettlementService.ToJson(true); 
            var http = new HTTPClient();
            var responseObj = http.WebMethod(Jsonstring, strURL);
            allSettlementService.ParseJson(responseObj.sRespJson);
            OrderIds = allSettlementService.OrderIds;
            returnCode = responseObj.sCode;
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
        }
        #endregion
        #region 一括決済
        /// <summary>
        /// Results come back through the request object: OrderIds, returnCode, OrderIdsCnt and
        /// errorInfo are written onto row, so the caller reads them from row after the call.
        /// </summary>
        public static void PCAPIExecuteAllSettlementFOK(AllSettlementFOKRequest row)
        {
            string strURL = ApiUrl.BaseUrl + ApiUrl.AllSettlementFOK;
            ExecuteAllSettlementFOK allSettlementFOK = new ExecuteAllSettlementFOK();
            allSettlementFOK.SessionId = PDBase.Instance().SessionId;
            allSettlementFOK.SymbolCode = row.SymbolCode;
            allSettlementFOK.BuySellType = row.BuySellType;
            allSettlementFOK.CheckQtyFlg = row.CheckQtyFlg;
            allSettlementFOK.AllSettlementQty = row.AllSettlementQty;
            allSettlementFOK.CheckQtyFlg = row.CheckQtyFlg;
            allSettlementFOK.OrderSubId = row.OrderSubId;
            allSettlementFOK.OrderType = row.OrderType;
            allSettlementFOK.Price = row.Price;
            allSettlementFOK.SlippagePrice = row.SlippagePrice;
            allSettlementFOK.AcceptSpread = row.AcceptSpread;
            allSettlementFOK.ClientTickId = row.ClientTickId;
            allSettlementFOK.ClientTickCalcDateTime = row.ClientTickCalcDateTime;
            var http = new HTTPClient();
            string Jsonstring = allSettlementFOK.ToJson(true); 
            var responseObj = http.WebMethod(Jsonstring, strURL);
            allSettlementFOK.ParseJson(responseObj.sRespJson);
            row.OrderIds = allSettlementFOK.OrderIds;
            row.returnCode = responseObj.sCode;
            row.OrderIdsCnt = allSettlementFOK.OrderIdsCnt;
            if (row.returnCode == "6")
            {
                row.errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                row.errorInfo = responseObj.sMessage;
            }
        }
        #endregion

        #region 注文照会

        /// <summary>
        /// 注文情報取得 絞込み条件指定
        /// </summary>
        public static GetOrderInfomationByCondition PCAPIGetOrderInfomationByCondition(out string returnCode, out string errorInfo)
        {
            String strURL = ApiUrl.BaseUrl + ApiUrl.OrderInfomationByCondition;
            var http = new HTTPClient();
            GetOrderInfomationByCondition getOrder = new GetOrderInfomationByCondition();
            getOrder.SessionId = PDBase.Instance().SessionId;
            // The condition is sent with empty OrderStatus and SymbolCode.
            getOrder.OrderSearchConditionDto = new OrderSearchCondition() { OrderStatus = "", SymbolCode = "" };
            string Jsonstring = getOrder.ToJson(true);
            var responseObj = http.WebMethod(Jsonstring, strURL);
            // The body is parsed into getOrder only when the result code is "6". With any other
            // code, the returned object holds just the request fields.
            if (responseObj.sCode == "6")
            {
                getOrder.ParseJson(responseObj.sRespJson);
            }
            returnCode = responseObj.sCode;
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
            return getOrder;
        }

        /// <summary>
        /// 注文ID指定により、注文リストを取得する。
        /// </summary>
        public static GetOrderDetail PCAPIGetOrderDetail(string id, out string returnCode, out string errorInfo)
        {
            String strURL = ApiUrl.BaseUrl + ApiUrl.OrderDetail;
            var http = new HTTPClient();
            GetOrderDetail getOrder = new GetOrderDetail();
            getOrder.SessionId = PDBase.Instance().SessionId;
            // The request always carries exactly one id, wrapped in a new list.
            getOrder.OrderIds = new List<string>();
            getOrder.OrderIds.Add(id);
            string Jsonstring = getOrder.ToJson(true);
            var responseObj = http.WebMethod(Jsonstring, strURL);
            if (responseObj.sCode == "6")
            {
                getOrder.ParseJson(responseObj.sRespJson);
            }
            returnCode = responseObj.sCode;
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
            return getOrder;
        }

        /// <summary>
        /// ▼ExecPriceをdecimal型にして返す
        /// </summary>
        /// <returns>約定値段が存在するかどうか</returns>
        public static bool GetExecPriceByOrderId(GetOrderDetail getOrder, string orderId, out decimal execPrice)
        {
            // A null response object or detail list gives false with execPrice 0.
            if (getOrder == null || getOrder.OrderDetailDtos == null)
            {
                execPrice = 0;
                return false;
            }
            try
            {
                for (int i = 0; i < getOrder.OrderDetailDtos.Count; i++)
                {
                    // The first detail whose OrderId equals orderId wins. Its first sub-detail's
                    // ExecPrice is parsed with decimal.Parse under the current culture, so
                    // "110.25" gives 110.25 and true.
                    if (getOrder.OrderDetailDtos[i].OrderId.Equals(orderId))
                    {
                        execPrice = decimal.Parse(getOrder.OrderDetailDtos[i].OrderDetailDtoOfFirst.ExecPrice);
                        return true;
                    }
                }
                execPrice = 0;
                return false;
            }
            catch (Exception e)
            {
                CommonUtility.WriteLog(e.StackTrace, ThemeStore.GetInstance().LogFilePath);
                execPrice = 0;
                return false;
            }
        }

        #endregion
        #region 注文訂正取消

        /// <summary>
        /// 新規・訂正取消
        /// </summary>
        /// <param name="listorderIds">取消する注文ID</param>
        /// <param name="returnCode">返信コード</param>
        /// <param name="errorInfo">エラー情報</param>
        public static void PCAPISingleOrderDelete(List<string> listorderIds, out string returnCode, out string errorInfo)
        {
            String strURL = ApiUrl.BaseUrl + ApiUrl.OrderDelete;
            HTTPClient http = new HTTPClient();
            OrderDeleteService orderdel = new OrderDeleteService();
            orderdel.OrderIds = listorderIds;
            orderdel.SessionId = PDBase.Instance().SessionId;
            string Jsonstring = orderdel.ToJson(true);
            var responseObj = http.WebMethod(Jsonstring, strURL);
            // The response body is not parsed, and only the code and error text are returned.
            returnCode = responseObj.sCode;     
            if (returnCode == "6")
            {
                errorInfo = CommonUtility.FormatErrorMessage(responseObj);
            }
            else
            {
                errorInfo = responseObj.sMessage;
            }
            // listOnTime is replaced whatever the result code. The caller's list object itself
            // becomes Ids, so later changes to that list show up here. countTime restarts at 0 and
            // type is not set.
            listOnTime = new ListOnTime()
            {
                Ids=listorderIds,
                countTime=0
            };
        }

        #endregion

    }
}
