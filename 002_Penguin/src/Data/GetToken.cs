/*
 * Carries one-time token exchange data between the app and its server. ToJson turns the inherited
 * session id, the one-time token id and the operation number into a compact JSON string under the
 * CReqPrmGetToken keys. ParseJson reads a reply back into the token id and operation number using
 * the CResPrmGetToken keys. The session id is only sent and never read back, so a parse leaves it
 * as it was.
 */
using System.Runtime.CompilerServices;
namespace Penguin.Data
{
    /// <summary>
    /// トークン取得リクエスト結果クラス
    /// </summary>
    public class GetToken : PDBase
    {
        #region フィールド
        /// <summary>
        /// ワンタイムトークン通番
        /// </summary>
        protected string oneTimeTokenId;

        /// <summary>
        /// 操作番号
        /// </summary>
        protected string operationNumber;
        #endregion

        #region プロパティ
        /// <summary>
        /// ワンタイムトークン通番プロパティ
        /// </summary>
        public string OneTimeTokenId
        {
            get { return this.oneTimeTokenId; }
            set { this.oneTimeTokenId = value; }
        }

        /// <summary>
        /// 操作番号プロパティ
        /// </summary>
        public string OperationNumber
        {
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

            // With ignoreNullValue true, a null field is left out entirely; for example, with only
            // operationNumber set the result holds one property. With false, all three keys are
            // written and a null field becomes a JSON null.
            if (ignoreNullValue == true)
            {
                if (this._sessionId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.SessionId, this._sessionId));
                }

                if (this.oneTimeTokenId != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.OneTimeTokenId, this.oneTimeTokenId));
                }

                if (this.operationNumber != null)
                {
                    json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.OperationNumber, this.operationNumber));
                }
            }
            else
            {
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.SessionId, this._sessionId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.OneTimeTokenId, this.oneTimeTokenId));
                json.Add(new Newtonsoft.Json.Linq.JProperty(CReqPrmGetToken.OperationNumber, this.operationNumber));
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
                // A null or empty string skips parsing and leaves both fields unchanged; other
                // text that is not a JSON object makes JObject.Parse throw.
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(jsonData);

                // A missing key casts to null, so each field is overwritten even when the reply
                // omits it.
                this.oneTimeTokenId = (string)json[CResPrmGetToken.OneTimeTokenId];
                this.operationNumber = (string)json[CResPrmGetToken.OperationNumber];
            }
        }
        #endregion
    }
}
