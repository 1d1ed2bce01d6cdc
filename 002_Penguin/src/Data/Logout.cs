/*
 * Carries the logout request and its reply. ToJson sends the inherited session id and the
 * operation number under CReqPrmLogout keys, and ParseJson reads only the operation number back
 * from the reply.
 */
using System.Runtime.CompilerServices;
namespace Penguin.Data
{
    /// <summary>
    /// ログアウトクラス
    /// </summary>
    public class Logout : PDBase
    {
        #region フィールド
        /// <summary>
        /// 操作番号
        /// </summary>
        protected string operationNumber;
        #endregion

        #region プロパティ
        /// <summary>
        /// 操作番号プロパティ
        /// </summary>
        public string OperationNumber
        {
            // Sent in the request and overwritten by ParseJson with the reply's value.
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }
        #endregion

        #region JSON変換メソッド

        /// <summary>
        /// 本クラスのプロパティ情報をJSON形式に変換
        /// </summary>
        /// <param name="ignoreNullValue">true:プロパティの値がnullの場合は変換対象外とする。
        /// <br />false:プロパティの値がnullの場合は変換対象とする。
        /// </param>
        /// <returns>本クラスのプロパティをJSON形式に変換したもの</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();

            // With ignoreNullValue true, a null value drops its key. For example, a null session
            // id and an operation number of 7 give an object with just the operation-number key.
            // With false, both keys are written and the session id appears as JSON null.
            if (ignoreNullValue == true)
            {
                if (this._sessionId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogout.SessionId, this._sessionId));
                }

                if (this.operationNumber != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogout.OperationNumber, this.operationNumber));
                }
            }
            else
            {
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogout.SessionId, this._sessionId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmLogout.OperationNumber, this.operationNumber));
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// JSON形式に変換された情報を本クラスのプロパティに変換
        /// </summary>
        /// <param name="jsonData">JSON形式に変換された情報</param>
        public override void ParseJson(string jsonData)
        {
            // 0バイト以上のデータの場合
            if (jsonData != null && jsonData != "")
            {
                // Null or empty input skips parsing. Anything else must be a JSON object or Parse
                // throws, and a missing key sets the operation number to null.
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(jsonData);
                this.operationNumber = (string)json[CResPrmLogout.OperationNumber];
            }
        }
        #endregion
    }
}
