/*
 * Builds a JSON request from order search filters and CSV output settings, and reads back a reply
 * that holds a result, a message, an operation number and a one-time URL. The caller sets any of
 * the filter properties and calls ToJson, which writes the inherited session id followed by every
 * filter that is not null. ParseJson then fills the four reply fields from the response text.
 * Request and reply live in separate fields, so parsing a reply leaves the filters as they were,
 * and ToJson never writes the reply fields.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    public class OneTimeUrlOrderListCsv : PDBase
    {
        /// <summary>
        /// Key names for the session id and the four reply values; the filter keys in ToJson are
        /// inline literals, so both places must be kept in step when a key changes.
        /// </summary>
        const string SESSIONID = "sessionId";
        const string RESULT = "result";
        const string MESSAGE = "message";
        const string OPERATIONNUMBER = "operationNumber";
        const string ONETIMEURL = "oneTimeURL";

        /// <summary>
        /// Reply fields, set only by ParseJson and null until a non-empty reply arrives.
        /// </summary>
        private string result;
        private string message;
        private string operationNumber;
        private string oneTimeURL;
        /// <summary>
        /// Filter and output settings set by the caller; each one left null is not sent.
        /// </summary>
        private string orderReceivedDateTimeFrom;
        private string orderReceivedDateTimeTo;
        private string execDateTimeFrom;
        private string execDateTimeTo;
        private string symbolCode;
        private string orderDiv;
        private string side;
        private string orderStatus;
        private string orderSubId;
        private string totalCount;
        private string sortname;
        private string sortorder;
        private string characterCode;
        private string lineFeedCode;

        /// <summary>
        /// 処理結果文字列
        /// </summary>
        public string Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        /// <summary>
        /// 処理通番
        /// </summary>
        public string OperationNumber
        {
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }

        /// <summary>
        /// ワンタイムURL
        /// </summary>
        public string OneTimeURL
        {
            get { return this.oneTimeURL; }
            set { this.oneTimeURL = value; }
        }
        
        /// <summary>
        /// 注文受付日時（開始）
        /// </summary>
        public string OrderReceivedDateTimeFrom
        {
            // Order-received bounds form their own pair, separate from the execution bounds below;
            // any of the four may be set alone, since ToJson tests each for null on its own.
            get { return this.orderReceivedDateTimeFrom; }
            set { this.orderReceivedDateTimeFrom = value; }
        }

        /// <summary>
        /// 注文受付日時（終了）
        /// </summary>
        public string OrderReceivedDateTimeTo
        {
            get { return this.orderReceivedDateTimeTo; }
            set { this.orderReceivedDateTimeTo = value; }
        }

        /// <summary>
        /// 約定日時（開始）
        /// </summary>
        public string ExecDateTimeFrom
        {
            get { return this.execDateTimeFrom; }
            set { this.execDateTimeFrom = value; }
        }

        /// <summary>
        /// 約定日時（終了）
        /// </summary>
        public string ExecDateTimeTo
        {
            get { return this.execDateTimeTo; }
            set { this.execDateTimeTo = value; }
        }

        /// <summary>
        /// 取引銘柄コード
        /// </summary>
        public string SymbolCode
        {
            get { return this.symbolCode; }
            set { this.symbolCode = value; }
        }

        /// <summary>
        /// 注文執行条件
        /// </summary>
        public string OrderDiv
        {
            get { return this.orderDiv; }
            set { this.orderDiv = value; }
        }

        /// <summary>
        /// 売買区分
        /// </summary>
        public string Side
        {
            get { return this.side; }
            set { this.side = value; }
        }

        /// <summary>
        /// 取引ステータス
        /// </summary>
        public string OrderStatus
        {
            get { return this.orderStatus; }
            set { this.orderStatus = value; }
        }

        /// <summary>
        /// 注文子番号
        /// </summary>
        public string OrderSubId
        {
            // Stored as text; a value such as "3" goes out as the JSON string "3", not as a
            // number.
            get { return this.orderSubId; }
            set { this.orderSubId = value; }
        }

        /// <summary>
        /// 検索取得件数
        /// </summary>
        public string TotalCount
        {
            // A string, so 50 is sent as "50"; no numeric check or range limit applies here.
            get { return this.totalCount; }
            set { this.totalCount = value; }
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        public string Sortname
        {
            get { return this.sortname; }
            set { this.sortname = value; }
        }

        /// <summary>
        /// ソート状態
        /// </summary>
        public string Sortorder
        {
            get { return this.sortorder; }
            set { this.sortorder = value; }
        }

        /// <summary>
        /// 文字コード
        /// </summary>
        public string CharacterCode
        {
            get { return this.characterCode; }
            set { this.characterCode = value; }
        }

        /// <summary>
        /// 改行コード
        /// </summary>
        public string LineFeedCode
        {
            get { return this.lineFeedCode; }
            set { this.lineFeedCode = value; }
        }
        
        /// <summary>
        /// Every field starts as null, so until properties are set the request holds at most the
        /// session id.
        /// </summary>
        public OneTimeUrlOrderListCsv()
        {
        }

        /// <summary>
        /// Json文字列からクラスオブジェクトを生成する
        /// </summary>
        /// <param name="jsonData"></param>
        public override void ParseJson(string jsonData)
        {
            // Empty or null text is ignored and the previous reply values stay; any other text
            // must be a JSON object, or JObject.Parse throws before any field changes.
            if (jsonData != null && jsonData != "")
            {
                //JObjectに変換
                JObject jobj = JObject.Parse(jsonData);
                //結果を格納する
                this.result = (string)jobj[RESULT];

                // Each read casts a token that may be missing; a missing key gives null, so one
                // parse replaces all four reply fields at once.
                this.message = (string)jobj[MESSAGE];

                this.operationNumber = (string)jobj[OPERATIONNUMBER];

                this.oneTimeURL = (string)jobj[ONETIMEURL];
            }
        }

        /// <summary>
        /// オブジェクト(this)をJsonデータの文字列に変換する
        /// </summary>
        public override string ToJson(bool ignoreNullValue)
        {
            // Properties are appended in this fixed order, and a field set to "" is still written
            // as an empty string. For example, session id "A1" with OrderStatus "2" and Side "1"
            // gives {"sessionId":"A1","side":"1","orderStatus":"2"}, because side is added before
            // orderStatus.
            JObject jobj = new JObject();
            //セッションIDがnullでないとき
            if(this._sessionId != null){
                jobj.Add(new JProperty(SESSIONID, this._sessionId));
            }
            if (this.orderReceivedDateTimeFrom != null)
            {
                jobj.Add(new JProperty("orderReceivedDateTimeFrom", this.orderReceivedDateTimeFrom));
            }
            if (this.orderReceivedDateTimeTo != null)
            {
                jobj.Add(new JProperty("orderReceivedDateTimeTo", this.orderReceivedDateTimeTo));
            }
            if (this.execDateTimeFrom != null)
            {
                jobj.Add(new JProperty("execDateTimeFrom", this.execDateTimeFrom));
            }
            if (this.execDateTimeTo != null)
            {
                jobj.Add(new JProperty("execDateTimeTo", this.execDateTimeTo));
            }
            if (this.symbolCode != null)
            {
                jobj.Add(new JProperty("symbolCode", this.symbolCode));
            }
            if (this.orderDiv != null)
            {
                jobj.Add(new JProperty("orderDiv", this.orderDiv));
            }
            if (this.side != null)
            {
                jobj.Add(new JProperty("side", this.side));
            }
            if (this.orderStatus != null)
            {
                jobj.Add(new JProperty("orderStatus", this.orderStatus));
            }
            if (this.orderSubId != null)
            {
                jobj.Add(new JProperty("orderSubId", this.orderSubId));
            }
            if (this.totalCount != null)
            {
                jobj.Add(new JProperty("totalCount", this.totalCount));
            }
            if (this.characterCode != null)
            {
                jobj.Add(new JProperty("characterCode", this.characterCode));
            }
            if (this.lineFeedCode != null)
            {
                jobj.Add(new JProperty("lineFeedCode", this.lineFeedCode));
            }
            // Serializing the JObject without settings gives compact one-line JSON.
            return JsonConvert.SerializeObject(jobj);

        }
    }
}
