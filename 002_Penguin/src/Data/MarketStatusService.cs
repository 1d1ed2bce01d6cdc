/*
 * Holds market status data behind a single shared instance and handles its JSON in both
 * directions. ToJson sends only the request fields: session ID, company ID, channel and locale.
 * ParseJson reads only the response fields: operation number, market status, status change time
 * and season type. Because every caller of Instance gets the same object, values parsed by one
 * caller are seen by all.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// 市況ステータスデータ処理クラス
    /// </summary>
    public class MarketStatusService : PDBase
    {
        /// <summary>
        /// Holds the one instance that Instance hands out. It stays null until the first call.
        /// </summary>
        private static MarketStatusService mrkStatus = null;

        // セッションID
        private const string SESSIONID = "sessionId";
        // 運用オペレーション番号
        private const string OPERATIONNUMBER = "operationNumber";
        // クレデンシャル用ID
        private const string COMPANYID = "companyId";
        // FX採用クレデンシャル用の接待局に割り当てられたコード
        private const string CHANNEL = "channel";
        // 地域コード
        private const string LOCALE = "locale";
        // 市況ステータス
        private const string MARKETSTATUS = "marketStatus";
        // 市況ステータスの履歴切替日時
        private const string MARKETSTATUSCHANGEDATETIME = "marketStatusChangeDateTime";

        // 運用オペレーション番号
        private string operationNumber;
        // クレデンシャル用ID
        private string companyId;
        // FX採用クレデンシャル用の接待局に割り当てられたコード
        private string channel;
        // 地域コード
        private string locale;
        // 市況ステータス
        private string marketStatus;
        // 市況ステータスの履歴切替日時
        private string marketStatusChangeDateTime;
        private string seasonType;

        /// <summary>
        /// 共有インスタンスを取得する
        /// </summary>
        public static MarketStatusService Instance()
        {
            // The object is created on the first call. Every later call returns that same object,
            // so its fields act as shared state.
            if (MarketStatusService.mrkStatus == null)
            {
                MarketStatusService.mrkStatus = new MarketStatusService();
            }
            return mrkStatus;
        }

        /// <summary>
        /// 運用オペレーション番号
        /// </summary>
        public string OperationNumber
        {
            set { this.operationNumber = value; }
            get { return this.operationNumber; }
        }

        /// <summary>
        /// クレデンシャル用ID
        /// </summary>
        public string CompanyId
        {
            set { this.companyId = value; }
            get { return this.companyId; }
        }

        /// <summary>
        /// FX採用クレデンシャル用の接待局に割り当てられたコード
        /// </summary>
        public string Channel
        {
            set { this.channel = value; }
            get { return this.channel; }
        }

        /// <summary>
        /// 地域コード
        /// </summary>
        public string Locale
        {
            set { this.locale = value; }
            get { return this.locale; }
        }

        /// <summary>
        /// 市況ステータス
        /// </summary>
        public string MarketStatus
        {
            set { this.marketStatus = value; }
            get { return this.marketStatus; }
        }

        /// <summary>
        /// 市況ステータスの履歴切替日時
        /// </summary>
        public string MarketStatusChangeDateTime
        {
            set { this.marketStatusChangeDateTime = value; }
            get { return this.marketStatusChangeDateTime; }
        }

        /// <summary>
        /// This value is filled only by ParseJson or through this property. Its JSON key is a
        /// literal in ParseJson, not one of the constants above.
        /// </summary>
        public string SeasonType { get => seasonType; set => seasonType = value; }

        /// <summary>
		/// 指定された内容で、JSON形式のstringにと変換して返す
		/// </summary>
		/// <param name="ignoreNullValue">nullで設定された項目を含めるか否か。
		/// trueの場合はnullで設定された項目は含めない。
		/// falseの場合はnullで設定された項目も次の値で設定する
		/// ・数値項目：Integer.MIN_VALUE(-2147483648)
		/// ・文字列項目：空文字("")
		/// ・リスト項目：空リスト(size 0)
		/// </param>
		/// <returns>JSON形式String</returns>
		public override string ToJson(bool ignoreNullValue)
		{
			// None of the response fields, such as the operation number or market status, are ever
			// written here. They flow in through ParseJson only.
			JObject objroot = new JObject();

			// 空の値が含まれていない場合

			if (ignoreNullValue == true)
			{
				// Each of the four request values is checked separately. For example, a null
				// locale with the other three set gives a three-key object.
				if (this._sessionId != null)
				{
					objroot.Add(new JProperty(SESSIONID, this._sessionId));
				}
				if (this.companyId != null)
				{
					objroot.Add(new JProperty(COMPANYID, this.companyId));
				}
				if (this.channel != null)
				{
					objroot.Add(new JProperty(CHANNEL, this.channel));
				}
				if (this.locale != null)
				{
					objroot.Add(new JProperty(LOCALE, this.locale));
				}
			}
			// 空の値が含まれる場合
			else
			{
				// Here all four keys are written whatever their values, so the payload shape stays
				// fixed.
				objroot.Add(new JProperty(SESSIONID, this._sessionId));
				objroot.Add(new JProperty(COMPANYID, this.companyId));
				objroot.Add(new JProperty(CHANNEL, this.channel));
				objroot.Add(new JProperty(LOCALE, this.locale));
			}
			return JsonConvert.SerializeObject(objroot);
		}

        /// <summary>
        /// 指定されたJSON形式のstringを解析し、該当する変数に値を設定する             <br />
        /// （ただし、JSON形式のstringが一部の項目だけの場合、該当する項目だけ設定を行う）
        /// </summary>
        /// <param name="jsonData">JSON形式データString</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty string leaves every field unchanged. Any other string must be a
            // valid JSON object, or JObject.Parse throws.
            if (jsonData != "" && jsonData != null)
            {
                JObject objroot = JObject.Parse(jsonData);
                // All four fields are overwritten, and a key missing from the input sets its field
                // to null. Since the instance is shared, the new values replace what every caller
                // reads.
                this.operationNumber = (string)objroot[OPERATIONNUMBER];
                this.marketStatus = (string)objroot[MARKETSTATUS];
                this.marketStatusChangeDateTime = (string)objroot[MARKETSTATUSCHANGEDATETIME];
                // The "seasonType" key is written inline here rather than through a constant.
                this.seasonType = (string)objroot["seasonType"];
            }
        }
    }
}
