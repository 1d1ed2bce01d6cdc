/*
 * Builds the JSON request body for a composite order of up to three legs, and reads the order id
 * and operation number back from a response. ToJson writes the session id from PDBase, then one
 * nested object per leg under the keys inputOrderDtoOfFirst, inputOrderDtoOfSecond and
 * inputOrderDtoOfThird. The ignoreNullValue flag decides whether a null session id, or a leg whose
 * HasValue is false, is left out or written anyway. The first leg carries close, tick, activation
 * and repeat fields that the other two lack, while the second and third add pipSpread. ParseJson
 * fills orderId and operationNumber, which the properties then expose.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
	public class CompositOrderService : PDBase
	{
		private const string ORDERSUBID = "orderSubId";
		private const string SYMBOLCODE = "symbolCode";
		private const string ORDERQTY = "orderQty";
		private const string ORDERTYPE = "orderType";
		private const string SLIPPAGEPRICE = "slippagePrice";
		private const string SIDE = "side";
		private const string OPENCLOSE = "openClose";
		private const string TIMEINFORCE = "timeInForce";
		private const string EXPIREDATE = "orderExpireDate";
		private const string EXPIRETIME = "orderExpireTime";
		private const string EXPIRETYPE = "orderExpireType";
		private const string PRICE = "price";
		private const string TRIGGERPRICE = "triggerPrice";
		private const string STRADDLE = "straddle";
		private const string SESSIONID = "sessionId";
		private const string INPUTORDERDTOOFFIRST = "inputOrderDtoOfFirst";
		private const string INPUTORDERDTOOFSECOND = "inputOrderDtoOfSecond";
		private const string INPUTORDERDTOOFTHIRD = "inputOrderDtoOfThird";
		private const string ORDERID = "orderId";
		private const string OPERATIONNUMBER = "operationNumber";
		private const string ADJPRICE = "adjPrice";
		private const string PIPSPREAD = "pipSpread";
		/// <summary>
		/// These two fields are filled only by ParseJson from a response; ToJson never writes them,
		/// so they round-trip one way.
		/// </summary>
		protected string orderId;
		protected string operationNumber;
		/// <summary>
		/// Each leg must be non-null before ToJson runs, because both of its branches read the leg:
		/// the full branch reads its fields and the filtered branch reads HasValue.
		/// </summary>
		protected InputOrder inputOrderDtoOfFirst;
		protected InputOrder inputOrderDtoOfSecond;
		protected InputOrder inputOrderDtoOfThird;
		public const string CLOSESEQ = "closeSeq";
		public const string CLOSEOPTION = "closeOption";
		public const string CLIENTTICKPRICE = "clientTickPrice";
		public const string CLIENTTICKID = "clientTickId";
		public const string ACTIVEPRICE = "activatePrice";
		private const string CLIENT_TICK_CALC_DATETIME = "clientTickCalcDateTime";
		private const string ACCEPT_SPREAD = "acceptSpread";
		public const string ACTIVATE_SYMBOL_CODE = "activateSymbolCode";
		public const string ACTIVATE_TARGET_RATE = "activateTargetRate";
		public const string REPEAT_INTEVAL = "repeatInterval";
		public const string REPEAT_ENDDATE = "repeatEndDate";

		public InputOrder InputOrderDtoOfFirst
		{
			get
			{
				return this.inputOrderDtoOfFirst;
			}
			set
			{
				this.inputOrderDtoOfFirst = value;
			}
		}

		public InputOrder InputOrderDtoOfSecond
		{
			get
			{
				return this.inputOrderDtoOfSecond;
			}
			set
			{
				this.inputOrderDtoOfSecond = value;
			}
		}

		public InputOrder InputOrderDtoOfThird
		{
			get
			{
				return this.inputOrderDtoOfThird;
			}
			set
			{
				this.inputOrderDtoOfThird = value;
			}
		}

		public string OrderId
		{
			get
			{
				return this.orderId;
			}
			set
			{
				this.orderId = value;
			}
		}

		public string OperationNumber
		{
			get
			{
				return this.operationNumber;
			}
			set
			{
				this.operationNumber = value;
			}
		}

		/// <summary>
		/// Three independent blocks follow, one per leg, each built the same way. With
		/// ignoreNullValue false every key is always written, so a caller gets a fixed shape. With
		/// it true, a leg whose HasValue is false adds no key at all. The legs are emitted in the
		/// order first, second, third.
		/// </summary>
		public override string ToJson(bool ignoreNullValue)
		{
			JObject result = new JObject();
			// With ignoreNullValue false and a null _sessionId, the output holds "sessionId":
			// null. With the flag true, the key is omitted entirely.
			if (!ignoreNullValue)
			{
				result.Add("sessionId", this._sessionId);
			}
			else if (this._sessionId != null)
			{
				result.Add("sessionId", this._sessionId);
			}
			if (!ignoreNullValue)
			{
				// The full shape of the first leg writes every field, including the optional
				// activation and repeat ones, as JSON null when they are unset.
				JObject first = new JObject();
				first.Add("orderSubId", this.inputOrderDtoOfFirst.OrderSubId);
				first.Add("symbolCode", this.inputOrderDtoOfFirst.SymbolCode);
				first.Add("orderQty", this.inputOrderDtoOfFirst.OrderQty);
				first.Add("orderType", this.inputOrderDtoOfFirst.OrderType);
				first.Add("slippagePrice", this.inputOrderDtoOfFirst.SlippagePrice);
				first.Add("side", this.inputOrderDtoOfFirst.Side);
				first.Add("openClose", this.inputOrderDtoOfFirst.OpenClose);
				first.Add("orderExpireType", this.inputOrderDtoOfFirst.OrderExpireType);
				first.Add("orderExpireDate", this.inputOrderDtoOfFirst.OrderExpireDate);
				first.Add("orderExpireTime", this.inputOrderDtoOfFirst.OrderExpireTime);
				first.Add("price", this.inputOrderDtoOfFirst.Price);
				first.Add("triggerPrice", this.inputOrderDtoOfFirst.TriggerPrice);
				first.Add("straddle", this.inputOrderDtoOfFirst.Straddle);
				first.Add("adjPrice", this.inputOrderDtoOfFirst.AdjPrice);
				first.Add("closeSeq", this.inputOrderDtoOfFirst.CloseSeq);
				first.Add("closeOption", this.inputOrderDtoOfFirst.CloseOption);
				first.Add("clientTickPrice", this.inputOrderDtoOfFirst.ClientTickPrice);
				first.Add("clientTickId", this.inputOrderDtoOfFirst.ClientTickId);
				first.Add("activatePrice", this.inputOrderDtoOfFirst.activatePrice);
				first.Add("acceptSpread", this.inputOrderDtoOfFirst.AcceptSpread);
				first.Add("activateSymbolCode", this.inputOrderDtoOfFirst.ActivateSymbolCode);
				first.Add("activateTargetRate", this.inputOrderDtoOfFirst.ActivateTargetRate);
				first.Add("repeatInterval", this.inputOrderDtoOfFirst.repeatInterval);
				first.Add("repeatEndDate", this.inputOrderDtoOfFirst.repeatEndDate);
				first.Add("clientTickCalcDateTime", this.inputOrderDtoOfFirst.ClientTickCalcDateTime);
				result.Add("inputOrderDtoOfFirst", first);
			}
			else if (this.inputOrderDtoOfFirst.HasValue)
			{
				// This branch runs only when the flag is true and the leg reports HasValue. It
				// writes the same keys as the full branch, except that five optional fields are
				// checked below.
				JObject first = new JObject();
				first.Add("orderSubId", this.inputOrderDtoOfFirst.OrderSubId);
				first.Add("symbolCode", this.inputOrderDtoOfFirst.SymbolCode);
				first.Add("orderQty", this.inputOrderDtoOfFirst.OrderQty);
				first.Add("orderType", this.inputOrderDtoOfFirst.OrderType);
				first.Add("slippagePrice", this.inputOrderDtoOfFirst.SlippagePrice);
				first.Add("side", this.inputOrderDtoOfFirst.Side);
				first.Add("openClose", this.inputOrderDtoOfFirst.OpenClose);
				first.Add("orderExpireType", this.inputOrderDtoOfFirst.OrderExpireType);
				first.Add("orderExpireDate", this.inputOrderDtoOfFirst.OrderExpireDate);
				first.Add("orderExpireTime", this.inputOrderDtoOfFirst.OrderExpireTime);
				first.Add("price", this.inputOrderDtoOfFirst.Price);
				first.Add("triggerPrice", this.inputOrderDtoOfFirst.TriggerPrice);
				first.Add("straddle", this.inputOrderDtoOfFirst.Straddle);
				first.Add("adjPrice", this.inputOrderDtoOfFirst.AdjPrice);
				first.Add("closeSeq", this.inputOrderDtoOfFirst.CloseSeq);
				first.Add("closeOption", this.inputOrderDtoOfFirst.CloseOption);
				first.Add("clientTickPrice", this.inputOrderDtoOfFirst.ClientTickPrice);
				first.Add("clientTickId", this.inputOrderDtoOfFirst.ClientTickId);
				first.Add("activatePrice", this.inputOrderDtoOfFirst.activatePrice);
				// Only acceptSpread, activateSymbolCode, activateTargetRate, repeatInterval and
				// repeatEndDate are dropped when null. Every other field of this leg, such as
				// price or triggerPrice, is still written as null even in filtered mode.
				if (this.inputOrderDtoOfFirst.AcceptSpread != null)
				{
					first.Add("acceptSpread", this.inputOrderDtoOfFirst.AcceptSpread);
				}
				if (this.inputOrderDtoOfFirst.ActivateSymbolCode != null)
				{
					first.Add("activateSymbolCode", this.inputOrderDtoOfFirst.ActivateSymbolCode);
				}
				if (this.inputOrderDtoOfFirst.ActivateTargetRate != null)
				{
					first.Add("activateTargetRate", this.inputOrderDtoOfFirst.ActivateTargetRate);
				}
				if (this.inputOrderDtoOfFirst.repeatInterval != null)
				{
					first.Add("repeatInterval", this.inputOrderDtoOfFirst.repeatInterval);
				}
				if (this.inputOrderDtoOfFirst.repeatEndDate != null)
				{
					first.Add("repeatEndDate", this.inputOrderDtoOfFirst.repeatEndDate);
				}
				// clientTickCalcDateTime is written last and unconditionally in both branches. A
				// null value therefore still appears as a key here.
				first.Add("clientTickCalcDateTime", this.inputOrderDtoOfFirst.ClientTickCalcDateTime);
				result.Add("inputOrderDtoOfFirst", first);
			}
			if (!ignoreNullValue)
			{
				// The second leg writes pipSpread but none of the close, client tick, activation
				// or repeat fields that the first leg carries.
				JObject second = new JObject();
				second.Add("orderSubId", this.inputOrderDtoOfSecond.OrderSubId);
				second.Add("symbolCode", this.inputOrderDtoOfSecond.SymbolCode);
				second.Add("orderQty", this.inputOrderDtoOfSecond.OrderQty);
				second.Add("orderType", this.inputOrderDtoOfSecond.OrderType);
				second.Add("slippagePrice", this.inputOrderDtoOfSecond.SlippagePrice);
				second.Add("side", this.inputOrderDtoOfSecond.Side);
				second.Add("openClose", this.inputOrderDtoOfSecond.OpenClose);
				second.Add("pipSpread", this.inputOrderDtoOfSecond.PipSpread);
				second.Add("orderExpireType", this.inputOrderDtoOfSecond.OrderExpireType);
				second.Add("orderExpireDate", this.inputOrderDtoOfSecond.OrderExpireDate);
				second.Add("orderExpireTime", this.inputOrderDtoOfSecond.OrderExpireTime);
				second.Add("price", this.inputOrderDtoOfSecond.Price);
				second.Add("triggerPrice", this.inputOrderDtoOfSecond.TriggerPrice);
				second.Add("straddle", this.inputOrderDtoOfSecond.Straddle);
				second.Add("adjPrice", this.inputOrderDtoOfSecond.AdjPrice);
				result.Add("inputOrderDtoOfSecond", second);
			}
			else if (this.inputOrderDtoOfSecond.HasValue)
			{
				// Filtered mode for the second leg only decides whether the leg appears at all.
				// Once HasValue is true, all of its fields are written, nulls included.
				JObject second = new JObject();
				second.Add("orderSubId", this.inputOrderDtoOfSecond.OrderSubId);
				second.Add("symbolCode", this.inputOrderDtoOfSecond.SymbolCode);
				second.Add("orderQty", this.inputOrderDtoOfSecond.OrderQty);
				second.Add("orderType", this.inputOrderDtoOfSecond.OrderType);
				second.Add("slippagePrice", this.inputOrderDtoOfSecond.SlippagePrice);
				second.Add("side", this.inputOrderDtoOfSecond.Side);
				second.Add("openClose", this.inputOrderDtoOfSecond.OpenClose);
				second.Add("pipSpread", this.inputOrderDtoOfSecond.PipSpread);
				second.Add("orderExpireType", this.inputOrderDtoOfSecond.OrderExpireType);
				second.Add("orderExpireDate", this.inputOrderDtoOfSecond.OrderExpireDate);
				second.Add("orderExpireTime", this.inputOrderDtoOfSecond.OrderExpireTime);
				second.Add("price", this.inputOrderDtoOfSecond.Price);
				second.Add("triggerPrice", this.inputOrderDtoOfSecond.TriggerPrice);
				second.Add("straddle", this.inputOrderDtoOfSecond.Straddle);
				second.Add("adjPrice", this.inputOrderDtoOfSecond.AdjPrice);
				result.Add("inputOrderDtoOfSecond", second);
			}
			if (!ignoreNullValue)
			{
				// The third leg has the same field set as the second, with pipSpread placed after
				// openClose in this branch.
				JObject third = new JObject();
				third.Add("orderSubId", this.inputOrderDtoOfThird.OrderSubId);
				third.Add("symbolCode", this.inputOrderDtoOfThird.SymbolCode);
				third.Add("orderQty", this.inputOrderDtoOfThird.OrderQty);
				third.Add("orderType", this.inputOrderDtoOfThird.OrderType);
				third.Add("slippagePrice", this.inputOrderDtoOfThird.SlippagePrice);
				third.Add("side", this.inputOrderDtoOfThird.Side);
				third.Add("openClose", this.inputOrderDtoOfThird.OpenClose);
				third.Add("pipSpread", this.inputOrderDtoOfThird.PipSpread);
				third.Add("orderExpireType", this.inputOrderDtoOfThird.OrderExpireType);
				third.Add("orderExpireDate", this.inputOrderDtoOfThird.OrderExpireDate);
				third.Add("orderExpireTime", this.inputOrderDtoOfThird.OrderExpireTime);
				third.Add("price", this.inputOrderDtoOfThird.Price);
				third.Add("triggerPrice", this.inputOrderDtoOfThird.TriggerPrice);
				third.Add("straddle", this.inputOrderDtoOfThird.Straddle);
				third.Add("adjPrice", this.inputOrderDtoOfThird.AdjPrice);
				result.Add("inputOrderDtoOfThird", third);
			}
			else if (this.inputOrderDtoOfThird.HasValue)
			{
				// In this branch orderExpireType is added before pipSpread, the reverse of the
				// unfiltered branch. The set of keys is the same, but the key order in the
				// serialized text differs between the two modes.
				JObject third = new JObject();
				third.Add("orderSubId", this.inputOrderDtoOfThird.OrderSubId);
				third.Add("symbolCode", this.inputOrderDtoOfThird.SymbolCode);
				third.Add("orderQty", this.inputOrderDtoOfThird.OrderQty);
				third.Add("orderType", this.inputOrderDtoOfThird.OrderType);
				third.Add("slippagePrice", this.inputOrderDtoOfThird.SlippagePrice);
				third.Add("side", this.inputOrderDtoOfThird.Side);
				third.Add("openClose", this.inputOrderDtoOfThird.OpenClose);
				third.Add("orderExpireType", this.inputOrderDtoOfThird.OrderExpireType);
				third.Add("pipSpread", this.inputOrderDtoOfThird.PipSpread);
				third.Add("orderExpireDate", this.inputOrderDtoOfThird.OrderExpireDate);
				third.Add("orderExpireTime", this.inputOrderDtoOfThird.OrderExpireTime);
				third.Add("price", this.inputOrderDtoOfThird.Price);
				third.Add("triggerPrice", this.inputOrderDtoOfThird.TriggerPrice);
				third.Add("straddle", this.inputOrderDtoOfThird.Straddle);
				third.Add("adjPrice", this.inputOrderDtoOfThird.AdjPrice);
				result.Add("inputOrderDtoOfThird", third);
			}
			// The JObject is serialized with default settings, so keys appear in insertion order
			// and nulls added above stay in the output.
			return JsonConvert.SerializeObject(result);
		}

		/// <summary>
		/// Only orderId and operationNumber are read from the response; any other keys in it are
		/// ignored.
		/// </summary>
		public override void ParseJson(string jsonData)
		{
			// A null or empty string returns without touching the fields, so values from an
			// earlier parse remain. Any other text goes to JObject.Parse, which throws if the text
			// is not a JSON object.
			if (jsonData != null && !(jsonData == ""))
			{
				JObject parsed = JObject.Parse(jsonData);
				// A missing key yields a null token, which casts to a null string. A numeric value
				// is converted to its text form, so 123 becomes "123".
				this.orderId = (string)parsed["orderId"];
				this.operationNumber = (string)parsed["operationNumber"];
			}
		}
	}
}
