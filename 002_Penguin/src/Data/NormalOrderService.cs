/*
 * Builds the JSON request for a regular order and reads back the order id from the reply. The
 * caller sets InputOrderDto; ToJson writes the inherited session id and an inputOrderDto object of
 * order fields, and ParseJson keeps only orderId from the response. The two methods share no state
 * besides the session id from the base class, and parsing never alters the order that was sent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// 「通常注文」APIクラス
    /// </summary>
    public class NormalOrderService : PDBase
    {
        /// <summary>
        /// INPUTORDERDTO要素の要素名
        /// </summary>
        private const string ORDERSUBID = "orderSubId";
        private const string SYMBOLCODE = "symbolCode";
        private const string ORDERQTY = "orderQty";
        private const string ORDERTYPE = "orderType";
        private const string SLIPPAGEPRICE = "slippagePrice";
        private const string SIDE = "side";
        private const string OPENCLOSE = "openClose";
        private const string ORDEREXPRIETYPE = "orderExpireType";
        private const string ORDEREXPRIEDATE = "orderExpireDate";
        private const string ORDEREXPIRETIME = "orderExpireTime";

        /// <summary>
        /// These names are public, unlike the surrounding ones, so code outside this class can use
        /// the same key strings.
        /// </summary>
        public const string CLOSESEQ = "closeSeq";
        public const string CLOSEOPTION = "closeOption";
        public const string CLIENTTICKPRICE = "clientTickPrice";
        public const string CLIENTTICKID = "clientTickId";
        public const string ACTIVATEPRICE = "activatePrice";

        private const string PRICE = "price";
        private const string TRIGGERPRICE = "triggerPrice";
        private const string ADJPRICE = "adjPrice";
        private const string STRADDLE = "straddle";

        private const string SESSIONID = "sessionId";
        private const string INPUTORDERDTO = "inputOrderDto";

        /// <summary>
        /// The only key ParseJson reads from the reply.
        /// </summary>
        private const string ORDERID = "orderId";

        /// <summary>
        /// Written in both modes; with ignoreNullValue it is added unconditionally, while the
        /// activation and repeat keys beside it are dropped when null.
        /// </summary>
        private const string CLIENT_TICK_CALC_DATETIME = "clientTickCalcDateTime";
        private const string ACCEPT_SPREAD = "acceptSpread";
        public const string ACTIVATE_SYMBOL_CODE = "activateSymbolCode";
        public const string ACTIVATE_TARGET_RATE = "activateTargetRate";

        public const string REPEAT_INTEVAL = "repeatInterval";
        public const string REPEAT_ENDDATE = "repeatEndDate";
        //送受信用変数
        //送信用変数


        //受信用変数
        protected string orderId;
        /// <summary>
        /// Request content only: ToJson reads it and ParseJson never writes it.
        /// </summary>
        protected InputOrder inputOrderDto;

        public InputOrder InputOrderDto
        {
            get
            {
                return inputOrderDto;
            }
            set
            {
                inputOrderDto = value;
            }
        }
        public string OrderId
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }

        /// <summary>
        /// データをJSON文字列へ変換する
        /// </summary>
        /// <param name="ignoreNullValue">nullを表現しない</param>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject root = new JObject();

            // With ignoreNullValue set, sessionId is written only when non-null and inputOrderDto
            // only when its HasValue reports true, otherwise the body is {}.
            if (ignoreNullValue)
            {
                //有効な場合で分岐
                if (_sessionId != null)
                {
                    root.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (inputOrderDto.HasValue)
                {
                    JObject inputOrderDtochild = new JObject();

                    {
                        // These nineteen keys, and clientTickCalcDateTime at the end, are always
                        // written in this branch whatever their values; a null becomes JSON null
                        // rather than an absent key.
                        inputOrderDtochild.Add(new JProperty(ORDERSUBID, inputOrderDto.OrderSubId));

                        inputOrderDtochild.Add(new JProperty(SYMBOLCODE, inputOrderDto.SymbolCode));

                        inputOrderDtochild.Add(new JProperty(ORDERQTY, inputOrderDto.OrderQty));

                        inputOrderDtochild.Add(new JProperty(ORDERTYPE, inputOrderDto.OrderType));

                        inputOrderDtochild.Add(new JProperty(SLIPPAGEPRICE, inputOrderDto.SlippagePrice));

                        inputOrderDtochild.Add(new JProperty(SIDE, inputOrderDto.Side));

                        inputOrderDtochild.Add(new JProperty(OPENCLOSE, inputOrderDto.OpenClose));

                        inputOrderDtochild.Add(new JProperty(ORDEREXPRIETYPE, inputOrderDto.OrderExpireType));

                        inputOrderDtochild.Add(new JProperty(ORDEREXPRIEDATE, inputOrderDto.OrderExpireDate));

                        inputOrderDtochild.Add(new JProperty(ORDEREXPIRETIME, inputOrderDto.OrderExpireTime));

                        inputOrderDtochild.Add(new JProperty(PRICE, inputOrderDto.Price));

                        inputOrderDtochild.Add(new JProperty(TRIGGERPRICE, inputOrderDto.TriggerPrice));

                        inputOrderDtochild.Add(new JProperty(ADJPRICE, inputOrderDto.AdjPrice));

                        inputOrderDtochild.Add(new JProperty(STRADDLE, inputOrderDto.Straddle));

                        inputOrderDtochild.Add(new JProperty(CLOSESEQ, inputOrderDto.CloseSeq));

                        inputOrderDtochild.Add(new JProperty(CLOSEOPTION, inputOrderDto.CloseOption));

                        inputOrderDtochild.Add(new JProperty(CLIENTTICKPRICE, inputOrderDto.ClientTickPrice));

                        inputOrderDtochild.Add(new JProperty(CLIENTTICKID, inputOrderDto.ClientTickId));

                        inputOrderDtochild.Add(new JProperty(ACTIVATEPRICE, inputOrderDto.activatePrice));


                        // Only these five keys are left out when null. For example, with only
                        // ActivateSymbolCode set and AcceptSpread, ActivateTargetRate and both
                        // repeat values null, just activateSymbolCode of the five appears.
                        if(inputOrderDto.AcceptSpread != null)
                        {
                            inputOrderDtochild.Add(new JProperty(ACCEPT_SPREAD, inputOrderDto.AcceptSpread));
                        }

                        if (inputOrderDto.ActivateSymbolCode != null)
                        {
                            inputOrderDtochild.Add(new JProperty(ACTIVATE_SYMBOL_CODE, inputOrderDto.ActivateSymbolCode));
                        }

                        if (inputOrderDto.ActivateTargetRate != null)
                        {
                            inputOrderDtochild.Add(new JProperty(ACTIVATE_TARGET_RATE, inputOrderDto.ActivateTargetRate));
                        }

                        if (inputOrderDto.repeatInterval != null)
                        {
                            inputOrderDtochild.Add(new JProperty(REPEAT_INTEVAL, inputOrderDto.repeatInterval));
                        }

                        if (inputOrderDto.repeatEndDate != null)
                        {
                            inputOrderDtochild.Add(new JProperty(REPEAT_ENDDATE, inputOrderDto.repeatEndDate));
                        }

                        // Added last here, after the optional keys, so its place in the text
                        // differs from the branch below.
                        inputOrderDtochild.Add(new JProperty(CLIENT_TICK_CALC_DATETIME, inputOrderDto.ClientTickCalcDateTime));
                    }

                    root.Add(new JProperty(INPUTORDERDTO, inputOrderDtochild));
                }
            }
            else
            {
                //指定なしなら、フィールドは常に用意              
                root.Add(new JProperty(SESSIONID, _sessionId));

                // Same twenty-five keys as above, but every one is present, nulls included, and
                // clientTickCalcDateTime comes right after acceptSpread instead of at the end.
                JObject inputOrderDtochild = new JObject();

                {
                    inputOrderDtochild.Add(new JProperty(ORDERSUBID, inputOrderDto.OrderSubId));

                    inputOrderDtochild.Add(new JProperty(SYMBOLCODE, inputOrderDto.SymbolCode));

                    inputOrderDtochild.Add(new JProperty(ORDERQTY, inputOrderDto.OrderQty));

                    inputOrderDtochild.Add(new JProperty(ORDERTYPE, inputOrderDto.OrderType));

                    inputOrderDtochild.Add(new JProperty(SLIPPAGEPRICE, inputOrderDto.SlippagePrice));

                    inputOrderDtochild.Add(new JProperty(SIDE, inputOrderDto.Side));

                    inputOrderDtochild.Add(new JProperty(OPENCLOSE, inputOrderDto.OpenClose));

                    inputOrderDtochild.Add(new JProperty(ORDEREXPRIETYPE, inputOrderDto.OrderExpireType));

                    inputOrderDtochild.Add(new JProperty(ORDEREXPRIEDATE, inputOrderDto.OrderExpireDate));

                    inputOrderDtochild.Add(new JProperty(ORDEREXPIRETIME, inputOrderDto.OrderExpireTime));

                    inputOrderDtochild.Add(new JProperty(PRICE, inputOrderDto.Price));

                    inputOrderDtochild.Add(new JProperty(TRIGGERPRICE, inputOrderDto.TriggerPrice));

                    inputOrderDtochild.Add(new JProperty(ADJPRICE, inputOrderDto.AdjPrice));

                    inputOrderDtochild.Add(new JProperty(STRADDLE, inputOrderDto.Straddle));

                    inputOrderDtochild.Add(new JProperty(CLOSESEQ, inputOrderDto.CloseSeq));

                    inputOrderDtochild.Add(new JProperty(CLOSEOPTION, inputOrderDto.CloseOption));

                    inputOrderDtochild.Add(new JProperty(CLIENTTICKPRICE, inputOrderDto.ClientTickPrice));

                    inputOrderDtochild.Add(new JProperty(CLIENTTICKID, inputOrderDto.ClientTickId));

                    inputOrderDtochild.Add(new JProperty(ACTIVATEPRICE, inputOrderDto.activatePrice));

                    inputOrderDtochild.Add(new JProperty(ACCEPT_SPREAD, inputOrderDto.AcceptSpread));

                    inputOrderDtochild.Add(new JProperty(CLIENT_TICK_CALC_DATETIME, inputOrderDto.ClientTickCalcDateTime));

                    inputOrderDtochild.Add(new JProperty(ACTIVATE_SYMBOL_CODE, inputOrderDto.ActivateSymbolCode));

                    inputOrderDtochild.Add(new JProperty(ACTIVATE_TARGET_RATE, inputOrderDto.ActivateTargetRate));
                }

                // The child is attached before its last two keys; since it had no parent,
                // JProperty holds that same JObject, so the repeat keys added next still land
                // inside inputOrderDto, at its end.
                root.Add(new JProperty(INPUTORDERDTO, inputOrderDtochild));

                inputOrderDtochild.Add(new JProperty(REPEAT_INTEVAL, inputOrderDto.repeatInterval));

                inputOrderDtochild.Add(new JProperty(REPEAT_ENDDATE, inputOrderDto.repeatEndDate));
            }

            // Serialized only after every Add, so the late repeat keys are included in the text.
            return JsonConvert.SerializeObject(root);
        }

        /// <summary>
        /// JSON文字列解析
        /// </summary>
        /// <param name="jsonData">JSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty reply keeps the previous orderId; otherwise a missing orderId key
            // sets it to null, and malformed JSON makes JObject.Parse throw.
            if (jsonData != null && jsonData != "")
            {
                //パースしてからオブジェクト化
                JObject schedulesArray = JObject.Parse(jsonData);
                //orderId要素
                orderId = (string)schedulesArray[ORDERID];
            }
        }
    }
}
