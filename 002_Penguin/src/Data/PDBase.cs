/*
 * Base for the JSON data classes. It holds the session ID that subclasses write into their
 * requests and offers a no-argument ToJson that forwards to the virtual ToJson(false). It also
 * keeps one lazily created shared instance behind a lock. The base ToJson returns an empty string
 * and ParseJson does nothing, so only overriding classes produce or read JSON.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    public class PDBase
    {
        private static readonly object pdBaselock = new object();
        private static readonly object pdSesslock = new object();
        //セッションＩＤ
        protected string _sessionId;
        /// <summary>
        /// Created by Instance() as a plain PDBase, never a subclass; its session ID is separate
        /// from the _sessionId of each subclass object.
        /// </summary>
        private static PDBase _pdBase = null;

        //シングルトンを実装するには、コンストラクタをprotectedにします
        protected PDBase()
        {

        }

        public static PDBase Instance()
        {
            // The lock ensures concurrent first calls create only one instance.
            lock (pdBaselock)
            {
                if (_pdBase == null)
                {
                    _pdBase = new PDBase();
                }
                return _pdBase;
            }

        }

        /// <summary>
        /// セッションＩＤ
        /// </summary>
        public string SessionId
        {
            // The getter reads under pdSesslock.
            get { lock (pdSesslock) { return _sessionId; } }
            set { _sessionId = value; }
        }

        // Paths of the MFA PIN mail and bond transfer requests (after App.HOST_NAME) and the result
        // codes that their callers compare.
        public string URL200_CM_SAI_0020_A { get { return "MFAPinCodeMailRequest"; } }
        public string URL200_CM_SAI_0015_A { get { return "ExecuteBondTransfer"; } }
        public string StatusCode200 { get { return "200"; } }
        public string StatusCode202 { get { return "202"; } }
        public string StatusCode20001000 { get { return "20001000"; } }
        public string CodeMFA3108003 { get { return "3108003"; } }
        public string PIN_SECURITY_ERROR { get { return "PIN_SECURITY_ERROR"; } }

        /**
         * Json型文字列生成メソッド（オブジェクト型値取得)
         * @param ignoreNullValue 引数なしの場合false true:空欄値を無視する
         * @return Json文字列型
         */
        public virtual string ToJson(bool ignoreNullValue)
        {
            string result = "";
            return result;
        }

        /// <summary>
        /// Because the call is virtual, a subclass override runs, with null values written rather
        /// than skipped.
        /// </summary>
        public string ToJson()
        {
            return ToJson(false);
        }

        /**
         * Json型文字列解析メソッド
         * @param jsonData Json型文字列データ
         */
        public virtual void ParseJson(string jsonData)
        {
        }
    }
}
