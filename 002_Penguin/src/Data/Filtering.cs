/*
 * Serializes a symbol filter request that carries the inherited session ID, a sequence number and
 * the list of symbol codes; parsing is left entirely to PDBase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data {
	public class Filtering : PDBase
	{
		/// <summary>Constructor</summary>
		public Filtering()
		{
		}

		/// <summary>シーケンシャル番号</summary>
		protected string seq;

		/// <summary>銘柄コードリスト</summary>
		protected List<string> symbolCodes;

		/// <summary>銘柄コードリスト</summary>
		public List<string> SymbolCodes
		{
			get { return this.symbolCodes; }
			set { this.symbolCodes = value; }
		}

		/// <summary>シーケンシャル番号</summary>
		public string SequenceNumber
		{
			get { return this.seq;				}
			set { this.seq		= value;		}
		}

		public override void ParseJson(string jsonData)
		{
			base.ParseJson(jsonData);
		}

		/// <summary>
		/// The flag is ignored. SymbolCodes must be assigned first because the loop reads its
		/// Count, and codes are copied in list order, so ["A","B"] becomes the same two-element
		/// JSON array.
		/// </summary>
		public override string ToJson(bool ignoreNullValue)
		{
			JObject	objJson      = new JObject();
			objJson.Add(new JProperty("sessionId", _sessionId));
			objJson.Add(new JProperty("seq"			, this.seq));

			JArray symbolCodes	 = new JArray();
			for (int cnt=0; cnt < this.symbolCodes.Count; cnt++){
				symbolCodes.Add(this.symbolCodes[cnt]);
			}
			objJson.Add(new JProperty("symbolCodes"	, symbolCodes));

			return JsonConvert.SerializeObject(objJson);
		}
	}

}
