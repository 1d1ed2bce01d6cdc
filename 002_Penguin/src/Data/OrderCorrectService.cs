/*
 * Converts an order-correction exchange to and from JSON for up to three order slots. ToJson
 * builds an object from the inherited _sessionId and the three OrderSearch fields, writing each
 * slot as a nested object under its own key. ParseJson reads the same keys back into those fields,
 * along with the operation number. Both methods share the key constants, so renaming a key changes
 * both directions. The first slot carries activatePrice, plus repeatEndDate on output only, while
 * the second and third carry pipSpread in that place.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// The two overrides hold all the logic. The constants, fields and properties only name keys
    /// and expose state, and the constructor adds nothing to the base one.
    /// </summary>
    public class OrderCorrectService : PDBase
    {
        /// <summary>
        /// Key names shared by ToJson and ParseJson. SESSIONID is the top-level key for _sessionId,
        /// and the last three constants name the nested order objects. Changing one alters both the
        /// written and the read JSON.
        /// </summary>
        protected const string SESSIONID = "sessionId";
        protected const string OPERATIONNUMBER = "operationNumber";
        protected const string ORDERID = "orderId";
        protected const string ORDERQTY = "orderQty";
        protected const string OPENCLOSE = "openClose";
        protected const string ORDEREXPIRETYPE = "orderExpireType";
        protected const string ORDEREXPIREDATE = "orderExpireDate";
        protected const string ORDEREXPIRETIME = "orderExpireTime";
        protected const string ORDERPRICE = "orderPrice";
        protected const string TRIGGERPRICE = "triggerPrice";
        protected const string ADJPRICE = "adjPrice";
        /// <summary>
        /// Used by the second and third slots only; the first slot reads and writes ACTIVATEPRICE
        /// where these two use this key.
        /// </summary>
        protected const string PIPSPREAD = "pipSpread";
        protected const string ACTIVATEPRICE = "activatePrice";
        /// <summary>
        /// Written for the first slot only and never read by ParseJson, so RepeatEndDate keeps
        /// whatever value it held before a parse.
        /// </summary>
        protected const string REPEAT_ENDDATE = "repeatEndDate";
        protected const string CORRECTORDERDTOOFFIRSTDTO = "correctOrderDtoOfFirst";
        protected const string CORRECTORDERDTOOFSECONDDTO = "correctOrderDtoOfSecond";
        protected const string CORRECTORDERDTOOFTHIRDDTO = "correctOrderDtoOfThird";

        /// <summary>
        /// ParseJson assigns into members of these slots in place instead of replacing them. Any
        /// member it does not read, such as RepeatEndDate, and any slot whose block is absent keep
        /// their earlier contents.
        /// </summary>
        protected OrderSearch correctOrderDtoOfFirstDto;
        protected OrderSearch correctOrderDtoOfSecondDto;
        protected OrderSearch correctOrderDtoOfThirdDto;
        /// <summary>
        /// Filled only from parsed input; neither ToJson branch writes it.
        /// </summary>
        protected string operationNumber;

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public OrderSearch CorrectOrderDtoOfFirstDto
        {
            get { return correctOrderDtoOfFirstDto; }
            set { correctOrderDtoOfFirstDto = value; }
        }

        public OrderSearch CorrectOrderDtoOfSecondDto
        {
            get { return correctOrderDtoOfSecondDto; }
            set { correctOrderDtoOfSecondDto = value; }
        }

        public OrderSearch CorrectOrderDtoOfThirdDto
        {
            get { return correctOrderDtoOfThirdDto; }
            set { correctOrderDtoOfThirdDto = value; }
        }

        /// <summary>
        /// Adds no setup of its own; the slots and operationNumber keep their default values until
        /// set through the properties or by ParseJson.
        /// </summary>
        public OrderCorrectService() : base()
        {
        }

        /// <summary>
        /// Reads operationNumber and the three order slots from JSON text. Null or empty text
        /// leaves this class's fields untouched. Malformed text makes JObject.Parse throw before
        /// any of them change.
        /// </summary>
        public override void ParseJson(string jsonData)
        {
            // The base parse runs before the null or empty check, so the base class receives the
            // text even when this method then ignores it.
            base.ParseJson(jsonData);
            if (jsonData != null && jsonData != "")
            {
                JObject parse = JObject.Parse(jsonData);
                // An absent block key gives null, which the checks below use to skip that slot. A
                // key that is present must hold an object: a JSON null or any other value is not a
                // JObject and fails this cast.
                var jObj_CorrectOrderFirst = (JObject)parse[CORRECTORDERDTOOFFIRSTDTO];
                var jObj_CorrectOrderSecond = (JObject)parse[CORRECTORDERDTOOFSECONDDTO];
                var jObj_CorrectOrderThird = (JObject)parse[CORRECTORDERDTOOFTHIRDDTO];
                // Assigned on every non-empty parse. An absent key gives null and a numeric value
                // converts to its text, so the old operation number is always replaced.
                operationNumber = (string)parse[OPERATIONNUMBER];


                // Each present block copies ten members into its slot. Example: text holding only
                // correctOrderDtoOfSecond updates the second slot and leaves the first and third
                // exactly as they were.
                if (jObj_CorrectOrderFirst != null)
                {
                    // Each JToken is cast to string, so a member key missing from the block sets
                    // the slot's member to null rather than keeping the old value.
                    correctOrderDtoOfFirstDto.OrderId = (string)jObj_CorrectOrderFirst[ORDERID];
                    correctOrderDtoOfFirstDto.OrderQty = (string)jObj_CorrectOrderFirst[ORDERQTY];
                    correctOrderDtoOfFirstDto.OpenClose = (string)jObj_CorrectOrderFirst[OPENCLOSE];
                    correctOrderDtoOfFirstDto.OrderExpireType = (string)jObj_CorrectOrderFirst[ORDEREXPIRETYPE];
                    correctOrderDtoOfFirstDto.OrderExpireDate = (string)jObj_CorrectOrderFirst[ORDEREXPIREDATE];
                    correctOrderDtoOfFirstDto.OrderExpireTime = (string)jObj_CorrectOrderFirst[ORDEREXPIRETIME];
                    correctOrderDtoOfFirstDto.OrderPrice = (string)jObj_CorrectOrderFirst[ORDERPRICE];
                    correctOrderDtoOfFirstDto.TriggerPrice = (string)jObj_CorrectOrderFirst[TRIGGERPRICE];
                    correctOrderDtoOfFirstDto.AdjPrice = (string)jObj_CorrectOrderFirst[ADJPRICE];
                    // The first block's tenth member is activatePrice; the other two blocks read
                    // pipSpread in this position.
                    correctOrderDtoOfFirstDto.ActivatePrice = (string)jObj_CorrectOrderFirst[ACTIVATEPRICE];
                }
                // Same copy as the first block, with PipSpread in place of ActivatePrice.
                if (jObj_CorrectOrderSecond != null)
                {
                    correctOrderDtoOfSecondDto.OrderId = (string)jObj_CorrectOrderSecond[ORDERID];
                    correctOrderDtoOfSecondDto.OrderQty = (string)jObj_CorrectOrderSecond[ORDERQTY];
                    correctOrderDtoOfSecondDto.OpenClose = (string)jObj_CorrectOrderSecond[OPENCLOSE];
                    correctOrderDtoOfSecondDto.OrderExpireType = (string)jObj_CorrectOrderSecond[ORDEREXPIRETYPE];
                    correctOrderDtoOfSecondDto.OrderExpireDate = (string)jObj_CorrectOrderSecond[ORDEREXPIREDATE];
                    correctOrderDtoOfSecondDto.OrderExpireTime = (string)jObj_CorrectOrderSecond[ORDEREXPIRETIME];
                    correctOrderDtoOfSecondDto.OrderPrice = (string)jObj_CorrectOrderSecond[ORDERPRICE];
                    correctOrderDtoOfSecondDto.TriggerPrice = (string)jObj_CorrectOrderSecond[TRIGGERPRICE];
                    correctOrderDtoOfSecondDto.AdjPrice = (string)jObj_CorrectOrderSecond[ADJPRICE];
                    correctOrderDtoOfSecondDto.PipSpread = (string)jObj_CorrectOrderSecond[PIPSPREAD];
                }
                // Same member set as the second block.
                if (jObj_CorrectOrderThird != null)
                {
                    correctOrderDtoOfThirdDto.OrderId = (string)jObj_CorrectOrderThird[ORDERID];
                    correctOrderDtoOfThirdDto.OrderQty = (string)jObj_CorrectOrderThird[ORDERQTY];
                    correctOrderDtoOfThirdDto.OpenClose = (string)jObj_CorrectOrderThird[OPENCLOSE];
                    correctOrderDtoOfThirdDto.OrderExpireType = (string)jObj_CorrectOrderThird[ORDEREXPIRETYPE];
                    correctOrderDtoOfThirdDto.OrderExpireDate = (string)jObj_CorrectOrderThird[ORDEREXPIREDATE];
                    correctOrderDtoOfThirdDto.OrderExpireTime = (string)jObj_CorrectOrderThird[ORDEREXPIRETIME];
                    correctOrderDtoOfThirdDto.OrderPrice = (string)jObj_CorrectOrderThird[ORDERPRICE];
                    correctOrderDtoOfThirdDto.TriggerPrice = (string)jObj_CorrectOrderThird[TRIGGERPRICE];
                    correctOrderDtoOfThirdDto.AdjPrice = (string)jObj_CorrectOrderThird[ADJPRICE];
                    correctOrderDtoOfThirdDto.PipSpread = (string)jObj_CorrectOrderThird[PIPSPREAD];
                }
            }
        }

        /// <summary>
        /// Builds the JSON text for the inherited session id and the three slots. When
        /// ignoreNullValue is true, sessionId is left out if null, and each block appears only if
        /// its slot's HasValue is true. When false, sessionId and all three blocks are always
        /// written. Either way, a written block includes every member, with null members serialized
        /// as JSON null, so the flag filters only at the top level.
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject jObject = new JObject();
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    // The literal equals SESSIONID, which the other branch uses, so both branches
                    // emit the same key.
                    jObject.Add(new JProperty("sessionId", _sessionId));
                }
                // When HasValue is false, the key correctOrderDtoOfFirst is absent from the output
                // altogether rather than present with null members.
                if (correctOrderDtoOfFirstDto.HasValue)
                {
                    var correctOrderDtoOfFirst = new JObject();

                    correctOrderDtoOfFirst.Add(new JProperty(ORDERID, correctOrderDtoOfFirstDto.OrderId));
                    correctOrderDtoOfFirst.Add(new JProperty(ORDERQTY, correctOrderDtoOfFirstDto.OrderQty));
                    correctOrderDtoOfFirst.Add(new JProperty(OPENCLOSE, correctOrderDtoOfFirstDto.OpenClose));
                    correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfFirstDto.OrderExpireType));
                    correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfFirstDto.OrderExpireDate));
                    correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfFirstDto.OrderExpireTime));
                    correctOrderDtoOfFirst.Add(new JProperty(ORDERPRICE, correctOrderDtoOfFirstDto.OrderPrice));
                    correctOrderDtoOfFirst.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfFirstDto.TriggerPrice));
                    correctOrderDtoOfFirst.Add(new JProperty(ADJPRICE, correctOrderDtoOfFirstDto.AdjPrice));
                    // Only the first block writes activatePrice and repeatEndDate, giving it
                    // eleven members against ten for the second and third.
                    correctOrderDtoOfFirst.Add(new JProperty(ACTIVATEPRICE, correctOrderDtoOfFirstDto.ActivatePrice));
                    correctOrderDtoOfFirst.Add(new JProperty(REPEAT_ENDDATE, correctOrderDtoOfFirstDto.RepeatEndDate));
                    // The literal equals CORRECTORDERDTOOFFIRSTDTO, the key ParseJson reads, so
                    // written and read blocks share one name.
                    jObject.Add(new JProperty("correctOrderDtoOfFirst", correctOrderDtoOfFirst));
                }
                // Example: with _sessionId null and only the second slot's HasValue true, the
                // result is an object holding just correctOrderDtoOfSecond with its ten members.
                if (correctOrderDtoOfSecondDto.HasValue)
                {
                    var correctOrderDtoOfSecond = new JObject();

                    correctOrderDtoOfSecond.Add(new JProperty(ORDERID, correctOrderDtoOfSecondDto.OrderId));
                    correctOrderDtoOfSecond.Add(new JProperty(ORDERQTY, correctOrderDtoOfSecondDto.OrderQty));
                    correctOrderDtoOfSecond.Add(new JProperty(OPENCLOSE, correctOrderDtoOfSecondDto.OpenClose));
                    correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfSecondDto.OrderExpireType));
                    correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfSecondDto.OrderExpireDate));
                    correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfSecondDto.OrderExpireTime));
                    correctOrderDtoOfSecond.Add(new JProperty(ORDERPRICE, correctOrderDtoOfSecondDto.OrderPrice));
                    correctOrderDtoOfSecond.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfSecondDto.TriggerPrice));
                    correctOrderDtoOfSecond.Add(new JProperty(ADJPRICE, correctOrderDtoOfSecondDto.AdjPrice));
                    // pipSpread takes the place of the first block's activatePrice, and no
                    // repeatEndDate is written.
                    correctOrderDtoOfSecond.Add(new JProperty(PIPSPREAD, correctOrderDtoOfSecondDto.PipSpread));
                    jObject.Add(new JProperty("correctOrderDtoOfSecond", correctOrderDtoOfSecond));
                }

                // Same ten members as the second block, under the third key.
                if (correctOrderDtoOfThirdDto.HasValue)
                {
                    var correctOrderDtoOfThird = new JObject();

                    correctOrderDtoOfThird.Add(new JProperty(ORDERID, correctOrderDtoOfThirdDto.OrderId));
                    correctOrderDtoOfThird.Add(new JProperty(ORDERQTY, correctOrderDtoOfThirdDto.OrderQty));
                    correctOrderDtoOfThird.Add(new JProperty(OPENCLOSE, correctOrderDtoOfThirdDto.OpenClose));
                    correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfThirdDto.OrderExpireType));
                    correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfThirdDto.OrderExpireDate));
                    correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfThirdDto.OrderExpireTime));
                    correctOrderDtoOfThird.Add(new JProperty(ORDERPRICE, correctOrderDtoOfThirdDto.OrderPrice));
                    correctOrderDtoOfThird.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfThirdDto.TriggerPrice));
                    correctOrderDtoOfThird.Add(new JProperty(ADJPRICE, correctOrderDtoOfThirdDto.AdjPrice));
                    correctOrderDtoOfThird.Add(new JProperty(PIPSPREAD, correctOrderDtoOfThirdDto.PipSpread));
                    jObject.Add(new JProperty(CORRECTORDERDTOOFTHIRDDTO, correctOrderDtoOfThird));
                }

            }
            else
            {
                // Without filtering every key is written. A null _sessionId comes out as JSON
                // null, and each block appears even for a slot never filled, holding whatever its
                // members contain, null included.
                jObject.Add(new JProperty(SESSIONID, _sessionId));
                var correctOrderDtoOfFirst = new JObject();

                correctOrderDtoOfFirst.Add(new JProperty(ORDERID, correctOrderDtoOfFirstDto.OrderId));
                correctOrderDtoOfFirst.Add(new JProperty(ORDERQTY, correctOrderDtoOfFirstDto.OrderQty));
                correctOrderDtoOfFirst.Add(new JProperty(OPENCLOSE, correctOrderDtoOfFirstDto.OpenClose));
                correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfFirstDto.OrderExpireType));
                correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfFirstDto.OrderExpireDate));
                correctOrderDtoOfFirst.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfFirstDto.OrderExpireTime));
                correctOrderDtoOfFirst.Add(new JProperty(ORDERPRICE, correctOrderDtoOfFirstDto.OrderPrice));
                correctOrderDtoOfFirst.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfFirstDto.TriggerPrice));
                correctOrderDtoOfFirst.Add(new JProperty(ADJPRICE, correctOrderDtoOfFirstDto.AdjPrice));
                correctOrderDtoOfFirst.Add(new JProperty(ACTIVATEPRICE, correctOrderDtoOfFirstDto.ActivatePrice));
                correctOrderDtoOfFirst.Add(new JProperty(REPEAT_ENDDATE, correctOrderDtoOfFirstDto.RepeatEndDate));
                // Blocks go in first, second, third order in both branches, so with all three
                // present the two branches give the same key order.
                jObject.Add(new JProperty(CORRECTORDERDTOOFFIRSTDTO, correctOrderDtoOfFirst));

                var correctOrderDtoOfSecond = new JObject();

                correctOrderDtoOfSecond.Add(new JProperty(ORDERID, correctOrderDtoOfSecondDto.OrderId));
                correctOrderDtoOfSecond.Add(new JProperty(ORDERQTY, correctOrderDtoOfSecondDto.OrderQty));
                correctOrderDtoOfSecond.Add(new JProperty(OPENCLOSE, correctOrderDtoOfSecondDto.OpenClose));
                correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfSecondDto.OrderExpireType));
                correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfSecondDto.OrderExpireDate));
                correctOrderDtoOfSecond.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfSecondDto.OrderExpireTime));
                correctOrderDtoOfSecond.Add(new JProperty(ORDERPRICE, correctOrderDtoOfSecondDto.OrderPrice));
                correctOrderDtoOfSecond.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfSecondDto.TriggerPrice));
                correctOrderDtoOfSecond.Add(new JProperty(ADJPRICE, correctOrderDtoOfSecondDto.AdjPrice));
                correctOrderDtoOfSecond.Add(new JProperty(PIPSPREAD, correctOrderDtoOfSecondDto.PipSpread));
                jObject.Add(new JProperty(CORRECTORDERDTOOFSECONDDTO, correctOrderDtoOfSecond));


                var correctOrderDtoOfThird = new JObject();

                correctOrderDtoOfThird.Add(new JProperty(ORDERID, correctOrderDtoOfThirdDto.OrderId));
                correctOrderDtoOfThird.Add(new JProperty(ORDERQTY, correctOrderDtoOfThirdDto.OrderQty));
                correctOrderDtoOfThird.Add(new JProperty(OPENCLOSE, correctOrderDtoOfThirdDto.OpenClose));
                correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIRETYPE, correctOrderDtoOfThirdDto.OrderExpireType));
                correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIREDATE, correctOrderDtoOfThirdDto.OrderExpireDate));
                correctOrderDtoOfThird.Add(new JProperty(ORDEREXPIRETIME, correctOrderDtoOfThirdDto.OrderExpireTime));
                correctOrderDtoOfThird.Add(new JProperty(ORDERPRICE, correctOrderDtoOfThirdDto.OrderPrice));
                correctOrderDtoOfThird.Add(new JProperty(TRIGGERPRICE, correctOrderDtoOfThirdDto.TriggerPrice));
                correctOrderDtoOfThird.Add(new JProperty(ADJPRICE, correctOrderDtoOfThirdDto.AdjPrice));
                correctOrderDtoOfThird.Add(new JProperty(PIPSPREAD, correctOrderDtoOfThirdDto.PipSpread));
                jObject.Add(new JProperty(CORRECTORDERDTOOFTHIRDDTO, correctOrderDtoOfThird));

            }

            // JObject keeps insertion order, so the text lists sessionId first and then the blocks
            // from first to third.
            return JsonConvert.SerializeObject(jObject);
        }
    }
}
