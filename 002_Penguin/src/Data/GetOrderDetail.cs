/*
 * Builds the JSON request for an order-detail lookup and reads the JSON reply into the same
 * object. ToJson writes the session ID inherited from PDBase and the OrderIds list. ParseJson
 * fills OperationNumber, OrderDetailDtosCnt and one OrderDetail per element of the reply's detail
 * array. The two methods share no fields: ToJson reads only the session ID and OrderIds, and
 * ParseJson writes only the other three members. Each reply element can hold up to three nested
 * OrderSearch objects, and a nested object that is missing or unreadable is skipped instead of
 * failing the whole parse.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
namespace Penguin.Data
{
    /// <summary>
    /// Derives from PDBase to reuse _sessionId and the no-argument ToJson(), which calls the
    /// override below with false.
    /// </summary>
    public class GetOrderDetail : PDBase
    {
        /// <summary>
        ///注文IDコレクション
        /// </summary>
        protected List<string> orderIds;

        /// <summary>
        ///照会番号
        /// </summary>
        protected string operationNumber;

        /// <summary>
        ///注文詳細DTOsカウント
        /// </summary>
        protected string orderDetailDtosCnt;

        /// <summary>
        ///注文詳細DTOsコレクション
        /// </summary>
        protected List<OrderDetail> orderDetailsDtos;

        /// <summary>
        /// Holds the count exactly as text from the reply; ParseJson never compares it with the
        /// number of entries it parses, so it can differ from OrderDetailDtos.Count.
        /// </summary>
        public string OrderDetailDtosCnt
        {
            get
            {
                return orderDetailDtosCnt;
            }
            set
            {
                orderDetailDtosCnt = value;
            }
        }

        /// <summary>
        /// Filled only by ParseJson or by a caller; ToJson never sends it.
        /// </summary>
        public string OperationNumber
        {
            get
            {
                return operationNumber;
            }
            set
            {
                operationNumber = value;
            }
        }

        /// <summary>
        ///注文IDコレクション
        /// </summary>
        public List<string> OrderIds
        {
            // ToJson reads this list as it is; when it is null the order-ID key is left out of the
            // request in both modes.
            get
            {
                return orderIds;
            }
            set
            {
                orderIds = value;
            }
        }

        /// <summary>
        ///注文詳細DTOsコレクション
        /// </summary>
        public List<OrderDetail> OrderDetailDtos
        {
            // Stays null until a reply with a detail array is parsed; each such parse replaces it
            // with a new list instead of appending to the old one.
            get
            {
                return orderDetailsDtos;
            }
            set
            {
                orderDetailsDtos = value;
            }
        }

        /// <summary>
        ///Json型文字列生成メソッド（オブジェクト型値取得）
        /// <param name = "ignoreNullValue">引数なしの場合false true:空欄値を無視する</param>
        ///@return Json文字列型
        ///@throws 例外エラー
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            // Json文字列生成
            JObject wrappingItem = new JObject();
            // Only the session ID differs between the modes. For example, with a null session ID
            // and two order IDs, true yields an object holding just the two-string order-ID array,
            // while false also writes the session key as JSON null.
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    wrappingItem.Add(new JProperty(Field.sessionId, _sessionId));
                }

                if (orderIds != null)
                {
                    JArray arrayItem0 = new JArray();
                    // JArray.Add expands an enumerable argument into separate elements, so each ID
                    // becomes its own string in a flat array rather than one nested list.
                    arrayItem0.Add(orderIds);
                    wrappingItem.Add(new JProperty(Field.orderIds, arrayItem0));
                }
            }
            else
            {
                // Written even when null, giving a JSON null value.
                wrappingItem.Add(new JProperty(Field.sessionId, _sessionId));

                if (orderIds != null)
                {
                    JArray arrayItem0 = new JArray();
                    arrayItem0.Add(orderIds);
                    wrappingItem.Add(new JProperty(Field.orderIds, arrayItem0));
                }
            }

            // Properties appear in the order they were added, and the text is compact because no
            // formatting settings are passed.
            return JsonConvert.SerializeObject(wrappingItem);
        }

        /// <summary>
        ///Json型文字列解析メソッド
        /// <param name = "jsonData">Json型文字列データ</param>
        ///@throws 例外エラー
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            // A null or empty reply returns without changing any field; text that is not valid
            // JSON makes JObject.Parse throw before any field is touched.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonItem0 = JObject.Parse(jsonData);

                // A missing key indexes to null and the string cast turns it into null, so absent
                // values become null rather than throwing.
                operationNumber = (string)jsonItem0[Field.operationNumber];

                orderDetailDtosCnt = (string)jsonItem0[Field.orderDetailDtosCnt];

                // If the value under this key is not an array, the cast throws and nothing here
                // catches it.
                JArray jsonArray0 = (JArray)jsonItem0[Field.orderDetailDtos];

                // With no detail array, the previously parsed list is left in place.
                if (jsonArray0 != null)
                {
                    // The new list is stored before the loop, so if a later element throws, the
                    // field keeps the entries already appended.
                    orderDetailsDtos = new List<OrderDetail>();
                    for (int i0 = 0; i0 < jsonArray0.Count; i0++)
                    {
                        var object0 = new OrderDetail();

                        // These two reads sit outside the try blocks, so an element that is not a
                        // JSON object makes the whole parse throw.
                        object0.OrderId = (string)jsonArray0[i0][Field.orderId];

                        object0.Version = (string)jsonArray0[i0][Field.version];
                        // 不正なValueObjectを解析を無視する
                        try
                        {
                            // A missing nested key gives null here, and the first read from it
                            // throws NullReferenceException, which the empty catch swallows and
                            // leaves the property unset.
                            JObject jsonItem1 = (JObject)jsonArray0[i0][Field.orderDetailDtoOfFirst];
                            // The object initializer assigns the property only after every read
                            // succeeds, so the first detail is either fully filled or left unset.
                            // This set reads OrderExpireTime, RepeatInteval, RepeatEndDate and
                            // AcceptSpread but not PipSpread; the second and third sets do the
                            // reverse.
                            object0.OrderDetailDtoOfFirst = new OrderSearch
                            {
                                OrderSubId = (string)jsonItem1[Field.orderSubId],
                                SymbolCode = (string)jsonItem1[Field.symbolCode],
                                OrderQty = (string)jsonItem1[Field.orderQty],
                                OrderPrice = (string)jsonItem1[Field.orderPrice],
                                OrderType = (string)jsonItem1[Field.orderType],
                                TriggerPrice = (string)jsonItem1[Field.triggerPrice],
                                BuySellType = (string)jsonItem1[Field.buySellType],
                                OpenClose = (string)jsonItem1[Field.openClose],
                                OrderStatus = (string)jsonItem1[Field.orderStatus],
                                OrderExpireType = (string)jsonItem1[Field.orderExpireType],
                                OrderExpireDate = (string)jsonItem1[Field.orderExpireDate],
                                ExpireTime = (string)jsonItem1[Field.expireTime],
                                OrderExpireTime = (string)jsonItem1[Field.orderExpireTime],
                                AdjPrice = (string)jsonItem1[Field.adjPrice],
                                ExecPrice = (string)jsonItem1[Field.execPrice],
                                ExecQty = (string)jsonItem1[Field.execQty],
                                PositionId = (string)jsonItem1[Field.positionId],
                                ExecuteDate = (string)jsonItem1[Field.executeDate],
                                OrderCancelDateTime = (string)jsonItem1[Field.orderCancelDateTime],
                                OrderDiv = (string)jsonItem1[Field.orderDiv],
                                Slippage = (string)jsonItem1[Field.slippage],
                                Straddle = (string)jsonItem1[Field.straddle],
                                OrderReceivedDate = (string)jsonItem1[Field.orderReceivedDate],
                                CancelableFlag = (string)jsonItem1[Field.cancelableFlag],
                                CorrectableFlag = (string)jsonItem1[Field.correctableFlag],
                                CloseSeq = (string)jsonItem1[Field.closeSeq],
                                CloseOption = (string)jsonItem1[Field.closeOption],
                                RepeatInteval = (string)jsonItem1[Field.repeatInteval],
                                RepeatEndDate = (string)jsonItem1[Field.repeatEndDate],
                                ActivatePrice = (string)jsonItem1[Field.activatePrice],
                                ActivateDateTime = (string)jsonItem1[Field.activateDateTime],
                                AcceptSpread = (string)jsonItem1[Field.acceptSpread],
                            };
                        }
                        catch { }

                        // 不正なValueObjectを解析を無視する
                        try
                        {
                            // Built in a local and attached only at the end, which gives the same
                            // all-or-nothing result as the initializer above.
                            var object1 = new OrderSearch();
                            JObject jsonItem2 = (JObject)jsonArray0[i0][Field.orderDetailDtoOfSecond];
                            object1.OrderSubId = (string)jsonItem2[Field.orderSubId];
                            object1.SymbolCode = (string)jsonItem2[Field.symbolCode];
                            object1.OrderQty = (string)jsonItem2[Field.orderQty];
                            object1.OrderPrice = (string)jsonItem2[Field.orderPrice];
                            object1.OrderType = (string)jsonItem2[Field.orderType];
                            object1.TriggerPrice = (string)jsonItem2[Field.triggerPrice];
                            object1.BuySellType = (string)jsonItem2[Field.buySellType];
                            object1.OpenClose = (string)jsonItem2[Field.openClose];
                            object1.OrderStatus = (string)jsonItem2[Field.orderStatus];
                            object1.OrderExpireType = (string)jsonItem2[Field.orderExpireType];
                            object1.OrderExpireDate = (string)jsonItem2[Field.orderExpireDate];
                            object1.ExpireTime = (string)jsonItem2[Field.expireTime];
                            object1.AdjPrice = (string)jsonItem2[Field.adjPrice];
                            object1.ExecPrice = (string)jsonItem2[Field.execPrice];
                            object1.ExecQty = (string)jsonItem2[Field.execQty];
                            object1.PositionId = (string)jsonItem2[Field.positionId];
                            object1.ExecuteDate = (string)jsonItem2[Field.executeDate];
                            object1.OrderCancelDateTime = (string)jsonItem2[Field.orderCancelDateTime];
                            object1.OrderDiv = (string)jsonItem2[Field.orderDiv];
                            object1.Slippage = (string)jsonItem2[Field.slippage];
                            object1.Straddle = (string)jsonItem2[Field.straddle];
                            object1.OrderReceivedDate = (string)jsonItem2[Field.orderReceivedDate];
                            // PipSpread is read for the second and third details only.
                            object1.PipSpread = (string)jsonItem2[Field.pipSpread];
                            object1.CancelableFlag = (string)jsonItem2[Field.cancelableFlag];
                            object1.CorrectableFlag = (string)jsonItem2[Field.correctableFlag];
                            object1.CloseSeq = (string)jsonItem2[Field.closeSeq];
                            object1.CloseOption = (string)jsonItem2[Field.closeOption];
                            object1.ActivatePrice = (string)jsonItem2[Field.activatePrice];
                            object1.ActivateDateTime = (string)jsonItem2[Field.activateDateTime];
                            // Runs last, so a failure on any earlier read leaves
                            // OrderDetailDtoOfSecond unset instead of half-filled.
                            object0.OrderDetailDtoOfSecond = object1;
                        }
                        catch { }

                        // 不正なValueObjectを解析を無視する
                        try
                        {
                            var object2 = new OrderSearch();
                            // Same null or non-object handling as the two nested reads above: a
                            // failure ends this block and leaves OrderDetailDtoOfThird unset.
                            JObject jsonItem3 = (JObject)jsonArray0[i0][Field.orderDetailDtoOfThird];
                            object2.OrderSubId = (string)jsonItem3[Field.orderSubId];
                            object2.SymbolCode = (string)jsonItem3[Field.symbolCode];
                            object2.OrderQty = (string)jsonItem3[Field.orderQty];
                            object2.OrderPrice = (string)jsonItem3[Field.orderPrice];
                            object2.OrderType = (string)jsonItem3[Field.orderType];
                            object2.TriggerPrice = (string)jsonItem3[Field.triggerPrice];
                            object2.BuySellType = (string)jsonItem3[Field.buySellType];
                            object2.OpenClose = (string)jsonItem3[Field.openClose];
                            object2.OrderStatus = (string)jsonItem3[Field.orderStatus];
                            object2.OrderExpireType = (string)jsonItem3[Field.orderExpireType];
                            object2.OrderExpireDate = (string)jsonItem3[Field.orderExpireDate];
                            object2.ExpireTime = (string)jsonItem3[Field.expireTime];
                            object2.AdjPrice = (string)jsonItem3[Field.adjPrice];
                            object2.ExecPrice = (string)jsonItem3[Field.execPrice];
                            object2.ExecQty = (string)jsonItem3[Field.execQty];
                            object2.PositionId = (string)jsonItem3[Field.positionId];
                            object2.ExecuteDate = (string)jsonItem3[Field.executeDate];
                            object2.OrderCancelDateTime = (string)jsonItem3[Field.orderCancelDateTime];
                            object2.OrderDiv = (string)jsonItem3[Field.orderDiv];
                            object2.Slippage = (string)jsonItem3[Field.slippage];
                            object2.Straddle = (string)jsonItem3[Field.straddle];
                            object2.OrderReceivedDate = (string)jsonItem3[Field.orderReceivedDate];
                            object2.PipSpread = (string)jsonItem3[Field.pipSpread];
                            object2.CancelableFlag = (string)jsonItem3[Field.cancelableFlag];
                            object2.CorrectableFlag = (string)jsonItem3[Field.correctableFlag];
                            object2.CloseSeq = (string)jsonItem3[Field.closeSeq];
                            object2.CloseOption = (string)jsonItem3[Field.closeOption];
                            object2.ActivatePrice = (string)jsonItem3[Field.activatePrice];
                            object2.ActivateDateTime = (string)jsonItem3[Field.activateDateTime];
                            object0.OrderDetailDtoOfThird = object2;
                        }
                        catch { }

                        // Added even when all three nested reads failed, so every entry carries at
                        // least OrderId and Version.
                        orderDetailsDtos.Add(object0);
                    }
                }
            }
        }
    }
}
