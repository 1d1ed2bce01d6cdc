/*
 * Keeps one shared Push API login in a static field, reachable through PushLoginInstance. It
 * stores the push session ID, the hash, the user ID and the cookies of an authenticated client.
 * ToJson builds a request from the inherited session ID and the user ID, and parsing is delegated
 * to PDBase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;

namespace Penguin.Data
{
	public class PushLogin : PDBase {
		public PushLogin() { }

		/// <summary>ロックオブジェクト</summary>
		private static readonly object lockInstanceobj = new object();

		/// <summary>Push API専用ログイン情報</summary>
		private static PushLogin _login;

		/// <summary>Push用セッションID</summary>
		private string pushSessionID;

		/// <summary>TVクライアントからログインした際の認証済みクッキー</summary>
		private string cookie;

		/// <summary>超兆APIのログインレスポンス[pushMD5Hash]の値</summary>
		private string pushMD5Hash;

		/// <summary>ユーザID</summary>
		protected string userId;

		/// <summary>Push用セッションID</summary>
		public string PushSessionID
		{
			set { pushSessionID = value; }
			get { return pushSessionID; }
		}

		/// <summary>超兆APIのログインレスポンス[pushMD5Hash]の値</summary>
		public string PushMD5Hash
		{
			set { pushMD5Hash = value; }
			get { return pushMD5Hash; }
		}

		/// <summary>TVクライアントからログインした際の認証済み情報</summary>
		public CookieContainer Cookie_Container
		{
			// Each instance starts with an empty container, so the getter returns a usable
			// container until a caller replaces it.
			set { this.cookie_con = value; }
			get { return this.cookie_con; }
		}

		/// <summary>認証済みクッキー</summary>
		public string Cookie
		{
			set { cookie = value; }
			get { return cookie; }
		}
		
		/// <summary>
		/// インスタンス生成
		/// </summary>
		/// <returns></returns>
		public static PushLogin PushLoginInstance()
		{
			// Checking and assigning _login inside the lock means two threads calling together get
			// the same object. The public constructor still lets other code create separate
			// instances.
			lock (lockInstanceobj)
			{
				if (_login == null){
					_login = new PushLogin();
				}
				return _login;
			}
		}

		/// <summary>Cookie情報格納</summary>
		private CookieContainer cookie_con = new CookieContainer();

		public string UserId
		{
			get { return this.userId; }
			set { this.userId	= value; }
		}
		public override string ToJson(bool ignoreNullValue)
		{
			JObject	objJson	 = new JObject();
			// sessionId is written regardless of the flag, as null if none is stored; only userId
			// is filtered.
			objJson.Add(new JProperty("sessionId"			, _sessionId));
			if (ignoreNullValue) {
				if (this.userId != null)
					objJson.Add(new JProperty("userId", this.userId));
			} else {
				objJson.Add(new JProperty("userId", this.userId));
			}

			return JsonConvert.SerializeObject(objJson);
		}
		public override void ParseJson(string jsonData)
		{
			base.ParseJson(jsonData);
		}

	}
}
