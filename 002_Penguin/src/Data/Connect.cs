/*
 * Builds the connect request body from the channel, company, application version and API key, and
 * reads back a session ID and authentication seed from the reply. ToJson and ParseJson override
 * the PDBase pair. The session ID parsed here is stored in the inherited _sessionId field, which
 * later requests built on the same instance would send.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data {
	public class Connect : PDBase
	{
		/// <summary>Constructor</summary>
		public Connect()
		{
		}

		/// <summary>会社コード</summary>
		protected string companyId;

		/// <summary>利用チャネル</summary>
		protected string channel;

		/// <summary>アプリケーションVer.</summary>
		protected string appliVer;

		/// <summary>ターミナルID</summary>
		protected string apiKey;

		/// <summary>認証用文字列</summary>
		protected string authSeed;

		/// <summary>会社コード</summary>
		public string CompanyId { get { return this.companyId; } set { this.companyId = value; } }

		/// <summary>利用チャネル</summary>
		public string Channel { get { return this.channel; } set { this.channel = value; } }

		/// <summary>ターミナルID</summary>
		public string ApiKey { get { return this.apiKey; } set { this.apiKey = value; } }

		/// <summary>アプリケーションVer.</summary>
		public string AppliVer { get { return this.appliVer; } set { this.appliVer = value; } }

		/// <summary>認証用文字列</summary>
		public string AuthSeed { get { return this.authSeed; } set { this.authSeed = value; } }

		/// <summary>
		/// Null or empty input is ignored, so the session ID and seed keep whatever values they
		/// held before.
		/// </summary>
		public override void ParseJson(string jsonData)
		{
			if (jsonData != null && jsonData != string.Empty)
			{
				JObject items	 = JObject.Parse(jsonData);

				// A key missing from the reply yields null here rather than an exception, so a
				// reply without sessionId clears the stored one.
				_sessionId	 	 = (string)items["sessionId"];
				this.authSeed	 = (string)items["authSeed"];
			}
		}

		/// <summary>
		/// The flag is not consulted: all four keys are always written, and an unset field is
		/// serialized as JSON null. Neither authSeed nor the session ID is sent.
		/// </summary>
		public override string ToJson(bool ignoreNullValue)
		{
			JObject	objJson      = new JObject();
			objJson.Add(new JProperty("channel"			, this.channel ));
			objJson.Add(new JProperty("companyId"		, this.companyId));
			objJson.Add(new JProperty("appliVer"		, this.appliVer));
			objJson.Add(new JProperty("apiKey"		, this.apiKey));

			return JsonConvert.SerializeObject(objJson);
		}
	}
}
