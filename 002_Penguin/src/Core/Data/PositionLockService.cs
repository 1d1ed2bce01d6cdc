/*
 * Builds the request that sets lock status on individual positions and reads the reply. ToJson
 * writes the inherited session id, then an array under positionLockDtos. Each PositionLockDto in
 * the list becomes one object with positionId and positionLockStatus. ParseJson stores only the
 * operation number from the response. Callers set PositionLockDtos before serializing.
 */
using System.Collections.Generic;
using Penguin.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Core.Data
{
    /// <summary>
    /// 建玉個別ロック API クラス
    /// </summary>
    public class PositionLockService : PDBase
    {
        #region メンバ定数

        //API共通

        /// <summary>
        /// セッションID属性名
        /// </summary>
        private const string SESSIONID = "sessionId";

        //to server

        /// <summary>
        /// オペレーション番号
        /// </summary>
        private const string OPERATIONNUMBER = "operationNumber";

        /// <summary>
        /// ロック制御情報
        /// </summary>
        private const string POSITIONLOCKDTO = "positionLockDtos";

        /// <summary>
        /// 建玉ロックステータス
        /// </summary>
        private const string POSITIONLOCKSTATUS = "positionLockStatus";

        /// <summary>
        /// 建玉番号
        /// </summary>
        private const string POSITIONID = "positionId";
        #endregion

        #region プロパティ


        /// <summary>
        /// ClientのオペレーションNo要求に渡された値が、そのままレスポンスで戻る
        /// </summary>
        private string operationNumber;

        /// <summary>
        /// ロック制御情報変数(POSITIONLOCKDTO)
        /// </summary>
        private List<PositionLockDto> positionLockDtos;

        /// <summary>
        /// ロック制御情報(POSITIONLOCKDTO)を設定/取得します
        /// </summary>
        public List<PositionLockDto> PositionLockDtos
        {
            get { return this.positionLockDtos; }
            set { this.positionLockDtos = value; }
        }

        #endregion

        #region メンバ関数
        /// <summary>
        /// JSON形式文字列を生成
        /// </summary>
        /// <param name="ignoreNullValue">nullのプロパティを無視する場合はtrue</param>
        /// <returns>生成したJSON文字列</returns>
        public override string ToJson(bool ignoreNullValue)
        {
            // The result is shaped like
            // {"sessionId":…,"positionLockDtos":[{"positionId":…,"positionLockStatus":…}]}.
            JObject json = new JObject();

            // With ignoreNullValue true, the session id is added only when the SessionId property
            // is non-null. A null list omits the array key entirely.
            if (ignoreNullValue)
            {
                if (this.SessionId != null)
                {
                    json.Add(new JProperty(PositionLockService.SESSIONID, this._sessionId));
                }

                if (this.positionLockDtos != null)
                {
                    JArray array = new JArray();
                    // Every element becomes an array entry, with no HasValue filter. An element
                    // whose two fields are both null still adds an empty object {}.
                    for (int i = 0; i < this.positionLockDtos.Count; i++)
                    {
                        JObject jsonList = new JObject();
                        // Each field is written only when non-null, so entries in one array can
                        // differ in which keys they carry.
                        if (this.positionLockDtos[i].positionId != null)
                        {
                            jsonList.Add(new JProperty(PositionLockService.POSITIONID, this.positionLockDtos[i].positionId));
                        }
                        if (this.positionLockDtos[i].positionLockStatus != null)
                        {
                            jsonList.Add(new JProperty(PositionLockService.POSITIONLOCKSTATUS, this.positionLockDtos[i].positionLockStatus));
                        }
                        array.Add(jsonList);
                    }
                    JProperty arrayList = new JProperty(PositionLockService.POSITIONLOCKDTO, array);   //JSONオブジェクト配列がJSON配列
                    json.Add(arrayList);
                }
            }
            else
            {
                // Without null skipping, the session id is written even when null. The array is
                // always emitted, with both keys on every entry.
                json.Add(new JProperty(PositionLockService.SESSIONID, this._sessionId));
                JArray array = new JArray();
                for (int i = 0; i < this.positionLockDtos.Count; i++)
                {
                    JObject jsonList = new JObject();
                    jsonList.Add(new JProperty(PositionLockService.POSITIONID, this.positionLockDtos[i].positionId));
                    jsonList.Add(new JProperty(PositionLockService.POSITIONLOCKSTATUS, this.positionLockDtos[i].positionLockStatus));
                    array.Add(jsonList);
                }
                JProperty arrayList = new JProperty(PositionLockService.POSITIONLOCKDTO, array);   //JSONオブジェクト配列がJSON配列
                json.Add(arrayList);
            }
            // SerializeObject on a JObject produces compact JSON text.
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// JSON形式文字列を解析
        /// </summary>
        /// <param name="jsonData">JSON形式文字列</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves the operation number untouched. Malformed or non-object
            // JSON makes JObject.Parse throw.
            if (jsonData != "" && jsonData != null)
            {
                JObject json = JObject.Parse(jsonData);
                if (json != null)
                {
                    // A reply without operationNumber sets the field to null.
                    this.operationNumber = (string)json[OPERATIONNUMBER];

                }
            }
        }
        #endregion
    }
}
