/*
 * Builds a JSON request from contract search filters and CSV output settings, and reads back a
 * reply that holds a result, a message, an operation number and a one-time URL. Callers set the
 * filter properties and then call ToJson, which adds the inherited session id and each non-null
 * filter. ParseJson later fills the four reply fields from the response text. Request and reply
 * use separate fields, so parsing never changes the search conditions and serializing never sends
 * the parsed reply back.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    public class OneTimeUrlContractListCsv : PDBase
    {
        /// <summary>
        /// JSON key names used by ParseJson and by the session id in ToJson; ToJson writes its
        /// filter keys as inline literals instead, so renaming a key means editing it there.
        /// </summary>
        const string SESSIONID = "sessionId";
        const string RESULT = "result";
        const string MESSAGE = "message";
        const string OPERATIONNUMBER = "operationNumber";
        const string ONETIMEURL = "oneTimeURL";

        /// <summary>
        /// Reply fields, written only by ParseJson; they stay null until a non-empty reply is
        /// parsed.
        /// </summary>
        private string result;
        private string message;
        private string operationNumber;
        private string oneTimeURL;
        /// <summary>
        /// Search and output settings supplied by the caller; a setting left null is omitted from
        /// the request.
        /// </summary>
        private string execDateTimeFrom;
        private string execDateTimeTo;
        private string symbolCode;
        private string settleType;
        private string side;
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
        /// 約定日時（開始）
        /// </summary>
        public string ExecDateTimeFrom
        {
            // Kept as a plain string: nothing here parses the date or checks the range, so the
            // caller's format is sent unchanged.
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
        /// 決済区分
        /// </summary>
        public string SettleType
        {
            get { return this.settleType; }
            set { this.settleType = value; }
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
        /// 検索取得件数
        /// </summary>
        public string TotalCount
        {
            // Held as a string, not a number, so a count of 100 is written as the JSON string
            // "100" rather than the number 100.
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
        /// Leaves every field null, so a fresh instance serializes to just the session id, or to {}
        /// if that is null too.
        /// </summary>
        public OneTimeUrlContractListCsv()
        {
        }

        /// <summary>
        /// Json文字列からクラスオブジェクトを生成する
        /// </summary>
        /// <param name="jsonData"></param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input returns without touching any field, so earlier values are kept;
            // whitespace-only or malformed text reaches JObject.Parse, which throws.
            if (jsonData != null && jsonData != "")
            {
                //JObjectに変換
                JObject jobj = JObject.Parse(jsonData);
                //結果を格納する
                this.result = (string)jobj[RESULT];

                // A key absent from the reply yields null through the string cast, so a missing
                // entry clears the field instead of keeping an old value.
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
            // Keys are added in this order and only when non-null, while an empty string still
            // produces a key with "". With session id "A1" and Side "1" set, the result is
            // {"sessionId":"A1","side":"1"}.
            JObject jobj = new JObject();
            //セッションIDがnullでないとき
            if(this._sessionId != null){
                jobj.Add(new JProperty(SESSIONID, this._sessionId));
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
            if (this.settleType != null)
            {
                jobj.Add(new JProperty("settleType", this.settleType));
            }
            if (this.side != null)
            {
                jobj.Add(new JProperty("side", this.side));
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
            // SerializeObject without settings emits compact JSON with no indentation.
            return JsonConvert.SerializeObject(jobj);

        }
    }
}
