/*
 * Sends a request made of the session id alone and reads back a result, a message, an operation
 * number and a one-time URL. ToJson writes only the inherited session id, and ParseJson fills the
 * four reply fields; the two methods share no other state.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    public class OneTimeUrlPredictiveChart : PDBase
    {
        /// <summary>
        /// Key names for the session id sent by ToJson and for the four values read by ParseJson.
        /// </summary>
        const string SESSIONID = "sessionId";
        const string RESULT = "result";
        const string MESSAGE = "message";
        const string OPERATIONNUMBER = "operationNumber";
        const string ONETIMEURL = "oneTimeURL";

        /// <summary>
        /// Reply fields, null until ParseJson reads a non-empty reply.
        /// </summary>
        private string result;
        private string message;
        private string operationNumber;
        private string oneTimeURL;
        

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
        /// Has no fields of its own to set, so the request depends only on the inherited session
        /// id.
        /// </summary>
        public OneTimeUrlPredictiveChart()
        {
        }

        /// <summary>
        /// Json文字列からクラスオブジェクトを生成する
        /// </summary>
        /// <param name="jsonData"></param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves the reply fields as they were; any other text must parse
            // as a JSON object, and a missing key sets its field to null.
            if (jsonData != null && jsonData != "")
            {
                //JObjectに変換
                JObject jobj = JObject.Parse(jsonData);
                //結果を格納する
                this.result = (string)jobj[RESULT];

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
            // With session id "A1" the request is {"sessionId":"A1"}; with a null session id it is
            // {}.
            JObject jobj = new JObject();
            //セッションIDがnullでないとき
            if(this._sessionId != null){
                jobj.Add(new JProperty(SESSIONID, this._sessionId));
            }
                               
            return JsonConvert.SerializeObject(jobj);

        }
    }
}
