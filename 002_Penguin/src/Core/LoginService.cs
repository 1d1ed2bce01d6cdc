using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Core.HTTP;
using HttpPost = Penguin.Core.HTTP.PIXAPI;
using ApiResultDto = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Core
{
    /// <summary>
    /// ログインサービスを表す。
    /// </summary>
    public class LoginService
    {
		/// <summary>
		/// ユーザID
		/// </summary>
		private const string USERID = "userId";

		/// <summary>
		/// パスワード
		/// </summary>
		private const string PASSWORD = "password";

		/// <summary>
		/// 会社ID
		/// </summary>
		private const string COMPANYID = "companyId";

		/// <summary>
		/// チャネル種別
		/// </summary>
		private const string CHANNEL = "channel";

		/// <summary>
		/// アプリケーションバージョン
		/// </summary>
		private const string APPLIVER = "appliVer";

		/// <summary>
		/// API認証キー
		/// </summary>
		private const string APIKEY = "apiKey";

		/// <summary>
		/// ロケール
		/// </summary>
		private const string LOCALE = "locale";

		/// <summary>
		/// 再ログインフラグ
		/// </summary>
		private const string RELOGIN_FLAG = "reLoginFlag";

		/// <summary>
		/// ログイン情報検索Dto
		/// </summary>
		private const string LOGININFODTO = "loginInfoDto";

		/// <summary>
		/// userId変数
		/// </summary>
		private string _userId;
		/// <summary>
		/// password変数
		/// </summary>
		private string _password;
		/// <summary>
		/// companyId変数
		/// </summary>
		private int _companyId;
		/// <summary>
		/// channel変数
		/// </summary>
		private int _channel;
		/// <summary>
		/// appliVer変数
		/// </summary>
		private string _appliVersion;
		/// <summary>
		/// apiKey変数
		/// </summary>
		private string _apikey;
		/// <summary>
		/// locale変数
		/// </summary>
		private int _locale;
		/// <summary>
		/// reLoginFlag変数
		/// </summary>
		private int _reLoginFlag;

		/// <summary>
		/// ユーザ名
		/// </summary>
		public string userId { get { return this._userId; } set { this._userId = value; } }

		/// <summary>
		/// パスワード
		/// </summary>
		public string password { get { return this._password; } set { this._password = value; } }

		/// <summary>
		/// 会社ID
		/// </summary>
		public int companyId { get { return this._companyId; } set { this._companyId = value; } }

		/// <summary>
		/// チャネル
		/// </summary>
		public int channel { get { return this._channel; } set { this._channel = value; } }

		/// <summary>
		/// バージョン
		/// </summary>
		public string appliVersion { get { return this._appliVersion; } set { this._appliVersion = value; } }

		/// <summary>
		/// APIキー
		/// </summary>
		public string apikey { get { return this._apikey; } set { this._apikey = value; } }

		/// <summary>
		/// ロケール
		/// </summary>
		public int locale { get { return this._locale; } set { this._locale = value; } }

		/// <summary>
		/// 再ログインフラグ
		/// </summary>
		public int reLoginFlag { get { return this._reLoginFlag; } set { this._reLoginFlag = value; } }


		/// <summary>
		///ログインを行う
		/// </summary>
		/// <param name="uri">リクエスト先</param>
		public ApiResultDto login(string uri
                                      )
        {
            //HTTPリクエスト文を作成
            HttpPost httpPost = new HttpPost();
            //リクエスト文実行
            return httpPost.WebMethod(getJson(), uri);
        }//login() メソッド


        /// <summary>
        ///ログイン要求電文を作成する
        /// </summary>
        private string getJson()
        {
            #region 引数格納用Hashtableを作成
            //引数格納
            Hashtable hashtable_Parameters = new Hashtable();
            #endregion

            #region 「loginInfoDto」に格納する値を引数格納用Hashtableに格納（ここから）

            //Hashtable 格納
            Hashtable hashtable_loginInfoDto = new Hashtable();
            // userId and password are nested under loginInfoDto, while the other values sit at top
            // level. The literal keys here must stay equal to the constants declared above, which
            // this method does not use.
            hashtable_loginInfoDto.Add("userId", this._userId);
            hashtable_loginInfoDto.Add("password", this._password);
            hashtable_Parameters.Add("loginInfoDto", hashtable_loginInfoDto);
            hashtable_Parameters.Add("companyId", this._companyId);
            hashtable_Parameters.Add("channel", this._channel);
            hashtable_Parameters.Add("appliVer", this._appliVersion);
            hashtable_Parameters.Add("apiKey", this._apikey);
            hashtable_Parameters.Add("locale", this._locale);
            hashtable_Parameters.Add("reLoginFlag", this._reLoginFlag);


            // Hashtable has no defined key order, so property order in the JSON can vary between
            // runs. The int fields become JSON numbers and null strings become JSON null.
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(hashtable_Parameters);

            #endregion

            return jsonString;
        }//getJson() メソッド


    }//LoginService クラス
}//Penguin.Core 名前空間
