/*
 * Builds a news-detail request and reads the matching response. ToJson sends only the vendor ID,
 * news ID and session ID. ParseJson fills a separate set of fields: result, message, operation
 * number, announcement date, headline and body. So the request and the response share no keys, and
 * an object filled by ParseJson still holds the IDs that were set before the request was sent.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// ニュース詳細取得要求・NewsDetailServiceクラス<br />
    /// <br />
    /// ニュース詳細取得要求のnewsIdをハッシュテーブルから提供されたJSON形式String生成処理と提供されたJSON形式Stringを
    /// 解析生成したハッシュテーブルからニュースIDを設定的処理を実装
    /// </summary>
    public class NewsDetailService : PDBase
    {
        // セッションID
        private const string SESSIONID = "sessionId";
        // ニュースID
        private const string NEWSID = "newsId";
        // ベンダ識別ID
        private const string VENDORID = "vendorId";
        // 結果
        private const string RESULT = "result";
        // メッセージ
        private const string MESSEAGE = "messeage";
        // 運用オペレーション番号
        private const string OPERATIONNUMBER = "operationNumber";
        // お知らせ日時
        private const string ANNOUNCEDATE = "announceDate";
        // ヘッドライン
        private const string HEADLINE = "headLine";
        // ニュース本文
        private const string NEWSCONTENT = "newsContent";

        // ベンダ識別ID
        private string vendorId;
        // ニュースID
        private string newsId;
        // 結果
        private string result;
        // メッセージ
        private string messeage;
        // 運用オペレーション番号
        private string operationNumber;
        // お知らせ日時
        private string announceDate;
        // ヘッドライン
        private string headLine;
        // ニュース本文
        private string newsContent;


		/// <summary>
		/// ベンダ識別ID
		/// </summary>
		public string VendorId
		{
			set
			{
				this.vendorId = value;
			}
			get
			{
				return this.vendorId;
			}
		}


		/// <summary>
		/// ニュースID
		/// </summary>
		public string NewsId
		{
			set
			{
				this.newsId = value;
			}
			get
			{
				return this.newsId;
			}
		}

		/// <summary>
		/// 結果
		/// </summary>
		public string Result
		{
			set
			{
				this.result = value;
			}
			get
			{
				return this.result;
			}
		}


		/// <summary>
		/// メッセージ
		/// </summary>
		public string Messeage
		{
			set
			{
				this.messeage = value;
			}
			get
			{
				return this.messeage;
			}
		}


		/// <summary>
		/// 運用オペレーション番号
		/// </summary>
		public string OperationNumber
		{
			set
			{
				this.operationNumber = value;
			}
			get
			{
				return this.operationNumber;
			}
		}


		/// <summary>
		/// お知らせ日時
		/// </summary>
		public string AnnounceDate
		{
			set
			{
				this.announceDate = value;
			}
			get
			{
				return this.announceDate;
			}
		}


		/// <summary>
		/// ヘッドライン
		/// </summary>
		public string HeadLine
		{
			set
			{
				this.headLine = value;
			}
			get
			{
				return this.headLine;
			}
		}


		/// <summary>
		/// ニュース本文
		/// </summary>
		public string NewsContent
		{
			set
			{
				this.newsContent = value;
			}
			get
			{
				return this.newsContent;
			}
		}


        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public NewsDetailService()
        {
        }

        /// <summary>
        /// 指定されたJSON形式のstringを解析し、該当する変数に値を設定する             <br />
        /// （ただし、JSON形式のstringが一部の項目だけの場合、該当する項目だけ設定を行う）
        /// </summary>
        /// <param name="jsonData">JSON形式データString</param>
        public override void ParseJson(string jsonData)
        {
            // The null-or-empty guard returns without touching any field. Any other text must
            // parse as a JSON object, or JObject.Parse throws.
            if (jsonData != null && jsonData != "")
            {
				// Each of the six response fields below is overwritten, and a key missing from the
				// input sets that field to null. For example, {"result":"0"} sets result to "0"
				// and the other five to null.
				JObject objroot = JObject.Parse(jsonData);
                this.result = (string)objroot[RESULT];
                // The key read here is the literal "messeage" held in the MESSEAGE constant, so
                // the incoming JSON has to use that exact spelling.
                this.messeage = (string)objroot[MESSEAGE];
                this.operationNumber = (string)objroot[OPERATIONNUMBER];
                this.announceDate = (string)objroot[ANNOUNCEDATE];
                this.headLine = (string)objroot[HEADLINE];
				this.newsContent = (string)objroot[NEWSCONTENT];
            }
        }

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
			// Only the vendor ID, news ID and session ID are serialized. The response fields
			// filled by ParseJson never appear in this output.
			JObject objroot = new JObject();

			// In this branch each of the three values is added only when it is not null. A null
			// news ID, for instance, leaves that key out entirely.
			if (ignoreNullValue == true)
			{
				if (this.vendorId != null)
				{
					objroot.Add(new JProperty(VENDORID, this.vendorId));
				}

				if (this.newsId != null)
				{
					objroot.Add(new JProperty(NEWSID, this.newsId));
				}

				if (this._sessionId != null)
				{
					objroot.Add(new JProperty(SESSIONID, this._sessionId));
				}

			}
			else
			{
				// Here all three keys are always present, even when a value is null, so the output
				// keeps a fixed shape.
				objroot.Add(new JProperty(VENDORID, this.vendorId));
				objroot.Add(new JProperty(NEWSID, this.newsId));
				objroot.Add(new JProperty(SESSIONID, this._sessionId));
			}

			// With no formatting argument, JsonConvert returns compact JSON with the keys in
			// insertion order: vendorId, newsId, sessionId.
			return JsonConvert.SerializeObject(objroot);

		}
    }
}
