/*
 * Builds the request body for a swap transfer and reads the reply. ToJson writes the session id
 * inherited from PDBase and one object per transfer position under the swapTransferPositionDtos
 * key. It follows the ignoreNullValue flag when doing so. ParseJson takes only operationNumber
 * from the response. Callers fill SwapTransferPositionDtos before serializing and read
 * OperationNumber after parsing.
 */
using System.Collections.Generic;
using Penguin.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Core.Data
{
    /// <summary>
    /// スワップ振替実行クラス
    /// </summary>
    public class ExecuteSwapTransfer : PDBase
    {

        #region メンバ定数


        //to server
        /// <summary>
        /// 建玉番号：
        /// </summary>
        private const string POSITIONID = "positionId";

        /// <summary>
        /// スワップ振替数量
        /// </summary>
        private const string SWAP_TRANSFER_AMOUNT = "swapTransferAmount";

        /// <summary>
        /// スワップ振替建玉情報
        /// </summary>
        private const string SWAP_TRANSFER_POSITION_DTOS = "swapTransferPositionDtos";

        /// <summary>
        /// セッションID
        /// </summary>
        private const string SESSIONID = "sessionId";

        /// <summary>
        /// オペレーションNo
        /// </summary>
        private const string OPERATIONNUMBER = "operationNumber";

        #endregion

        #region メンバ変数

        /// <summary>
        /// ClientのオペレーションNo要求に渡された値が、そのままレスポンスで戻る
        /// </summary>
        private string operationNumber;

        /// <summary>
        /// スワップ振替建玉情報
        /// </summary>
        private List<TransferPosition> swapTransferPositionDtos;

        #endregion

        #region プロパティ

        /// <summary>
        /// スワップ振替建玉情報を設定/取得します
        /// </summary>
        public List<TransferPosition> SwapTransferPositionDtos
        {
            get { return this.swapTransferPositionDtos; }
            set { this.swapTransferPositionDtos = value; }

        }

        /// <summary>
        /// ClientのオペレーションNo要求に渡された値が、そのままレスポンスで戻る
        /// </summary>
        public string OperationNumber
        {
            get { return this.operationNumber; }
            set { this.operationNumber = value; }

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
            // {"sessionId":…,"swapTransferPositionDtos":[{"positionId":…,"swapTransferAmount":…}]},
            // with both keys at the top level of one object.
            JObject json = new JObject();

            // With ignoreNullValue true, a null session id and a null list are left out entirely
            // instead of being written as JSON null.
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    json.Add(new JProperty(ExecuteSwapTransfer.SESSIONID, this._sessionId));
                }

                if (this.swapTransferPositionDtos != null)
                {
                    // An empty list still yields an empty array, so the key is present whenever
                    // the list itself is not null.
                    JArray arrayList = new JArray();
                    foreach (TransferPosition transferPositionDto in this.swapTransferPositionDtos)
                    {
                        // Positions whose HasValue is false are dropped, in both branches, so the
                        // array can be shorter than the list.
                        if (transferPositionDto.HasValue)
                        {
                            JObject listJson = new JObject();

                            if (transferPositionDto.PositionId != null)
                            {
                                // positionId is written only when set, so an entry in the array
                                // may lack that key.
                                listJson.Add(new JProperty(ExecuteSwapTransfer.POSITIONID, transferPositionDto.PositionId));
                            }

                            if (transferPositionDto.PositionId != null)
                            {
                                listJson.Add(new JProperty(ExecuteSwapTransfer.SWAP_TRANSFER_AMOUNT, transferPositionDto.swapTransferAmount));
                            }
                            arrayList.Add(listJson);
                        }
                    }
                    JProperty arrayJson = new JProperty(ExecuteSwapTransfer.SWAP_TRANSFER_POSITION_DTOS, arrayList);   //JSONオブジェクト配列がJSON配列
                    json.Add(arrayJson);
                }
            }
            else
            {
                // Without null skipping, the session id key is always written, as JSON null if
                // unset, while a null list is still omitted.
                json.Add(new JProperty(ExecuteSwapTransfer.SESSIONID, this._sessionId));
                if (this.swapTransferPositionDtos != null)
                {
                    JArray arrayList = new JArray();
                    foreach (TransferPosition transferPositionDto in this.swapTransferPositionDtos)
                    {
                        if (transferPositionDto.HasValue)
                        {
                            JObject listJson = new JObject();
                            // Both keys are written for every kept position, even when their
                            // values are null.
                            listJson.Add(new JProperty(ExecuteSwapTransfer.POSITIONID, transferPositionDto.PositionId));
                            listJson.Add(new JProperty(ExecuteSwapTransfer.SWAP_TRANSFER_AMOUNT, transferPositionDto.swapTransferAmount));
                            arrayList.Add(listJson);

                        }
                    }
                    JProperty arrayJson = new JProperty(ExecuteSwapTransfer.SWAP_TRANSFER_POSITION_DTOS, arrayList);   //JSONオブジェクト配列がJSON配列
                    json.Add(arrayJson);
                }
            }
            // SerializeObject on a JObject gives compact JSON text with no indentation.
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// JSON形式文字列を解析
        /// </summary>
        /// <param name="jsonData">JSON形式文字列</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty response leaves OperationNumber as it was. Any other input goes to
            // JObject.Parse, which throws on malformed JSON or a non-object top level.
            if (jsonData != null && jsonData != "")
            {
                JObject json = JObject.Parse(jsonData);
                // A missing operationNumber key yields null. Nothing else is read, so
                // SwapTransferPositionDtos keeps the contents set for the request.
                this.operationNumber = (string)json[ExecuteSwapTransfer.OPERATIONNUMBER];
            }
        }
        #endregion
    }
}
