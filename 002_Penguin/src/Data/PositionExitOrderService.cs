/*
 * Builds the JSON request that sends exit orders tied to position IDs, and reads the order IDs the
 * reply returns. ToJson writes the inherited session ID, the cancel-other-order value and one
 * object per ExitOrder. Each of those objects holds the position ID plus a first and a second
 * nested order object. ParseJson fills OperationNumber, OrderIdsCnt and OrderIds. Callers set
 * SessionId, CancelOtherOrder and ExitOrderDtos before ToJson and read the parsed members
 * afterwards; no field is both sent and parsed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
    public class PositionExitOrderService : PDBase
    {
        /// <summary>
        /// Sent as it is; in the ignore-null mode the key is omitted when this is null, and in the
        /// other mode it is written as JSON null.
        /// </summary>
        public string CancelOtherOrder
        {
            get
            {
                return cancelOtherOrder;
            }
            set
            {
                cancelOtherOrder = value;
            }
        }

        /// <summary>
        /// ToJson reads both InputOrderDtoOfFirst and InputOrderDtoOfSecond of every element it
        /// writes.
        /// </summary>
        public List<ExitOrder> ExitOrderDtos
        {
            get
            {
                return exitOrderDtos;
            }
            set
            {
                exitOrderDtos = value;
            }
        }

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
        /// Count text from the reply, never checked against the length of OrderIds.
        /// </summary>
        public string OrderIdsCnt
        {
            get
            {
                return orderIdsCnt;
            }
            set
            {
                orderIdsCnt = value;
            }
        }

        public List<string> OrderIds
        {
            get
            {
                // Lazily creates an empty list, so this getter never returns null even after a
                // null was set or before any reply was parsed.
                if (orderIds == null)
                {
                    orderIds = new List<string>();
                }
                return orderIds;
            }
            set
            {
                orderIds = value;
            }
        }

        private string operationNumber;

        //注文IDカウント

        protected string orderIdsCnt;

        // 注文IDコレクション

        protected List<string> orderIds;

        private string cancelOtherOrder;

        //仮送建玉注文情報
        private List<ExitOrder> exitOrderDtos;

        /// <summary>
        /// 取引レートにあたるもの
        /// </summary>
        public const string CLIENTTICKPRICE = "clientTickPrice";

        /// <summary>
        /// 取引レートIDにあたるもの
        /// </summary>
        public const string CLIENTTICKID = "clientTickId";

        public const string ACTIVATEPRICE = "activatePrice";

        private const string CLIENT_TICK_CALC_DATETIME = "clientTickCalcDateTime";

        private const string ACCEPT_SPREAD = "acceptSpread";

        private const string ORDERSUBID = "orderSubId";

        //通貨ペア

        private const string SYMBOLCODE = "symbolCode";

        //注文数量

        private const string ORDERQTY = "orderQty";

        //注文タイプ

        private const string ORDERTYPE = "orderType";

        //スリッページ価格

        private const string SLIPPAGEPRICE = "slippagePrice";

        //売買区分

        private const string SIDE = "side";

        //建決済区分

        private const string OPENCLOSE = "openClose";

        //執行有効数量

        private const string TIMEINFORCE = "timeInForce";

        private const string EXPIREDATE = "expireDate";

        private const string EXPIRETIME = "expireTime";

        private const string PRICE = "price";

        private const string TRIGGERPRICE = "triggerPrice";

        private const string STRADDLE = "straddle";

        private const string SESSIONID = "sessionId";

        //注文ID
        private const string ORDERID = "orderId";

        private const string CANCELOTHERORDER = "cancelOtherOrder";

        //注文別DTO
        private const string INPUTORDERDTOOFSECOND = "inputOrderDtoOfSecond";

        //注文別DTO
        private const string INPUTORDERDTOOFFIRST = "inputOrderDtoOfFirst";

        private const string OPERATIONNUMBER = "operationNumber";

        private const string ORDERIDCNT = "orderIdsCnt";

        private const string ORDERIDS = "orderIds";

        //ポジションID
        private const string POSITIONID = "positionId";

        //注文有効期間タイプ
        private const string ORDEREXPIRETYPE = "orderExpireType";

        //注文有効期間
        private const string ORDEREXPIREDATE = "orderExpireDate";

        //注文有効期間
        private const string ORDEREXPIRETIME = "orderExpireTime";

        //執行条件
        private const string ADJPRICE = "adjPrice";

        private const string EXITORDERDTOS = "exitOrderDtos";

        /*
         * Json型文字列生成メソッド（オブジェクト型値取得）
         * @param ignoreNullValue 引数なしの場合false true:空欄値を無視する
         * @return Json文字列型
         */
        public override string ToJson(bool ignoreNullValue)
        {
            //　Json文字列生成
            JObject wrappingItem = new JObject();
            // The modes differ in three ways: null session ID and cancel value are dropped,
            // elements whose HasValue is false are skipped, and a null AcceptSpread is left out.
            // For example, with three exit orders of which one has HasValue false, true yields a
            // two-element array and false yields all three.
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    wrappingItem.Add(new JProperty(Field.sessionId, _sessionId));
                }

                if (cancelOtherOrder != null)
                {
                    wrappingItem.Add(new JProperty(Field.cancelOtherOrder, cancelOtherOrder));
                }

                // A null list leaves the exit-order key out in both modes.
                if (exitOrderDtos != null)
                {
                    JArray arrayItem0 = new JArray();
                    foreach (var item0 in exitOrderDtos)
                    {
                        ExitOrder val1 = item0;
                        // Skipped elements produce no array entry at all, not an empty object.
                        if (!val1.HasValue)
                        {
                            continue;
                        }
                        JObject arrayItem1 = new JObject();
                        // The position ID is written even when null, in both modes.
                        arrayItem1.Add(new JProperty(Field.positionId, val1.PositionId));

                        {
                            // The first nested object carries the price, expiry, trigger, tick and
                            // spread fields; its other values are written even when null.
                            JObject wrappingItem1 = new JObject();
                            wrappingItem1.Add(new JProperty(Field.orderSubId, val1.InputOrderDtoOfFirst.OrderSubId));

                            wrappingItem1.Add(new JProperty(Field.orderQty, val1.InputOrderDtoOfFirst.OrderQty));

                            wrappingItem1.Add(new JProperty(Field.orderType, val1.InputOrderDtoOfFirst.OrderType));

                            wrappingItem1.Add(new JProperty(Field.slippagePrice, val1.InputOrderDtoOfFirst.SlippagePrice));

                            wrappingItem1.Add(new JProperty(Field.orderExpireDate, val1.InputOrderDtoOfFirst.OrderExpireDate));

                            wrappingItem1.Add(new JProperty(Field.orderExpireType, val1.InputOrderDtoOfFirst.OrderExpireType));

                            wrappingItem1.Add(new JProperty(Field.orderExpireTime, val1.InputOrderDtoOfFirst.OrderExpireTime));

                            wrappingItem1.Add(new JProperty(Field.price, val1.InputOrderDtoOfFirst.Price));

                            wrappingItem1.Add(new JProperty(Field.triggerPrice, val1.InputOrderDtoOfFirst.TriggerPrice));

                            wrappingItem1.Add(new JProperty(Field.adjPrice, val1.InputOrderDtoOfFirst.AdjPrice));

                            wrappingItem1.Add(new JProperty(Field.clientTickId, val1.InputOrderDtoOfFirst.ClientTickId));

                            wrappingItem1.Add(new JProperty(Field.clientTickPrice, val1.InputOrderDtoOfFirst.ClientTickPrice));
                            wrappingItem1.Add(new JProperty(Field.activatePrice, val1.InputOrderDtoOfFirst.activatePrice));
                            // AcceptSpread is the only linked-order field omitted when null, and
                            // only in this path; the other path writes it as JSON null.
                            if (val1.InputOrderDtoOfFirst.AcceptSpread != null)
                            {
                                wrappingItem1.Add(new JProperty(Field.acceptSpread, val1.InputOrderDtoOfFirst.AcceptSpread));
                            }

                            // ClientTickCalcDateTime is sent in both paths.
                            wrappingItem1.Add(new JProperty(Field.clientTickCalcDateTime, val1.InputOrderDtoOfFirst.ClientTickCalcDateTime));

                            arrayItem1.Add(new JProperty(Field.inputOrderDtoOfFirst, wrappingItem1));
                        }

                        {
                            // The second nested object carries only five fields: sub ID, quantity,
                            // order type, trigger price and AdjPrice.
                            JObject wrappingItem1 = new JObject();
                            wrappingItem1.Add(new JProperty(Field.orderSubId, val1.InputOrderDtoOfSecond.OrderSubId));

                            wrappingItem1.Add(new JProperty(Field.orderQty, val1.InputOrderDtoOfSecond.OrderQty));

                            wrappingItem1.Add(new JProperty(Field.orderType, val1.InputOrderDtoOfSecond.OrderType));

                            wrappingItem1.Add(new JProperty(Field.triggerPrice, val1.InputOrderDtoOfSecond.TriggerPrice));

                            wrappingItem1.Add(new JProperty(Field.adjPrice, val1.InputOrderDtoOfSecond.AdjPrice));

                            arrayItem1.Add(new JProperty(Field.inputOrderDtoOfSecond, wrappingItem1));
                        }
                        arrayItem0.Add(arrayItem1);
                    }
                    // Added after the loop, so an empty list, or one where every element was
                    // skipped, still sends an empty array.
                    wrappingItem.Add(new JProperty(Field.exitOrderDtos, arrayItem0));
                }

            }
            else
            {
                // Both values are written even when null, as JSON null.
                wrappingItem.Add(new JProperty(Field.sessionId, _sessionId));

                wrappingItem.Add(new JProperty(Field.cancelOtherOrder, cancelOtherOrder));

                if (exitOrderDtos != null)
                {
                    JArray arrayItem0 = new JArray();
                    // No HasValue check in this mode, so every element in the list is written.
                    foreach (var val1 in exitOrderDtos)
                    {
                        JObject arrayItem1 = new JObject();
                        arrayItem1.Add(new JProperty(Field.positionId, val1.PositionId));

                        {
                            JObject wrappingItem1 = new JObject();
                            wrappingItem1.Add(new JProperty(Field.orderSubId, val1.InputOrderDtoOfFirst.OrderSubId));

                            wrappingItem1.Add(new JProperty(Field.orderQty, val1.InputOrderDtoOfFirst.OrderQty));

                            wrappingItem1.Add(new JProperty(Field.orderType, val1.InputOrderDtoOfFirst.OrderType));

                            wrappingItem1.Add(new JProperty(Field.slippagePrice, val1.InputOrderDtoOfFirst.SlippagePrice));

                            wrappingItem1.Add(new JProperty(Field.orderExpireDate, val1.InputOrderDtoOfFirst.OrderExpireDate));

                            wrappingItem1.Add(new JProperty(Field.orderExpireType, val1.InputOrderDtoOfFirst.OrderExpireType));

                            wrappingItem1.Add(new JProperty(Field.orderExpireTime, val1.InputOrderDtoOfFirst.OrderExpireTime));

                            wrappingItem1.Add(new JProperty(Field.price, val1.InputOrderDtoOfFirst.Price));

                            wrappingItem1.Add(new JProperty(Field.triggerPrice, val1.InputOrderDtoOfFirst.TriggerPrice));

                            wrappingItem1.Add(new JProperty(Field.adjPrice, val1.InputOrderDtoOfFirst.AdjPrice));

                            wrappingItem1.Add(new JProperty(Field.clientTickId, val1.InputOrderDtoOfFirst.ClientTickId));

                            wrappingItem1.Add(new JProperty(Field.clientTickPrice, val1.InputOrderDtoOfFirst.ClientTickPrice));
                            wrappingItem1.Add(new JProperty(Field.activatePrice, val1.InputOrderDtoOfFirst.activatePrice));
                            // Unlike the ignore-null mode, AcceptSpread is always written here.
                            wrappingItem1.Add(new JProperty(Field.acceptSpread, val1.InputOrderDtoOfFirst.AcceptSpread));

                            wrappingItem1.Add(new JProperty(Field.clientTickCalcDateTime, val1.InputOrderDtoOfFirst.ClientTickCalcDateTime));
                            arrayItem1.Add(new JProperty(Field.inputOrderDtoOfFirst, wrappingItem1));
                        }

                        {
                            JObject wrappingItem1 = new JObject();
                            wrappingItem1.Add(new JProperty(Field.orderSubId, val1.InputOrderDtoOfSecond.OrderSubId));

                            wrappingItem1.Add(new JProperty(Field.orderQty, val1.InputOrderDtoOfSecond.OrderQty));

                            wrappingItem1.Add(new JProperty(Field.orderType, val1.InputOrderDtoOfSecond.OrderType));

                            wrappingItem1.Add(new JProperty(Field.triggerPrice, val1.InputOrderDtoOfSecond.TriggerPrice));

                            wrappingItem1.Add(new JProperty(Field.adjPrice, val1.InputOrderDtoOfSecond.AdjPrice));

                            arrayItem1.Add(new JProperty(Field.inputOrderDtoOfSecond, wrappingItem1));
                        }
                        arrayItem0.Add(arrayItem1);
                    }
                    wrappingItem.Add(new JProperty(Field.exitOrderDtos, arrayItem0));
                }
            }

            // Keys come out in the order they were added; adding the same key twice to one JObject
            // would throw, so each key appears once per object.
            return JsonConvert.SerializeObject(wrappingItem);
        }

        /**
		 * Json型文字列解析メソッド
		 * @param jsonData Json型文字列データ
		 */
        public override void ParseJson(string jsonData)
        {
            // A null or empty reply returns without changing any field; invalid JSON makes
            // JObject.Parse throw before any field changes.
            if (jsonData != null && jsonData != "")
            {
                JObject jsonItem0 = JObject.Parse(jsonData);

                // Cast before the other reads, so a non-array value here throws before
                // OperationNumber or OrderIdsCnt are set; a missing key gives null.
                JArray jsonArray0 = (JArray)jsonItem0[Field.orderIds];
                operationNumber = (string)jsonItem0[Field.operationNumber];
                orderIdsCnt = (string)jsonItem0[Field.orderIdsCnt];

                if (jsonArray0 != null)
                {
                    // Built in a local list and stored only after the loop, so an element that
                    // fails to convert leaves the previous OrderIds unchanged.
                    List<string> list0 = new List<string>();
                    for (int i0 = 0; i0 < jsonArray0.Count; i0++)
                    {
                        // A numeric element becomes its text, JSON null becomes a null entry, and
                        // a nested object or array makes the cast throw.
                        list0.Add((string)jsonArray0[i0]);
                    }
                    orderIds = list0;
                }
            }
        }
    }
}
