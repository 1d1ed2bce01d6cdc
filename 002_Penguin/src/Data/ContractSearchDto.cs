using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 約定履歴一覧応答項目
    /// </summary>
    public struct ContractSearchDto
    {
        /// <summary>
        /// 約定ID
        /// </summary>
        public string execId;

        /// <summary>
        /// ポジションID
        /// </summary>
        public string positionId;

        /// <summary>
        /// 注文番号
        /// </summary>
        public string orderId;

        /// <summary>
        /// 注文連番
        /// </summary>
        public string orderSubId;

        /// <summary>
        /// 銘柄コード
        /// </summary>
        public string symbolCode;

        /// <summary>
        /// 返済区分
        /// </summary>
        public string settleType;

        /// <summary>
        /// 売買区分
        /// </summary>
        public string side;

        /// <summary>
        /// 約定数量
        /// </summary>
        public string execQty;

        /// <summary>
        /// 総損益
        /// </summary>
        public string totalProfitLoss;

        /// <summary>
        /// 同時決済の有無
        /// </summary>
        public string straddle;

        /// <summary>
        /// 注文タイプ
        /// </summary>
        public string orderType;

        /// <summary>
        /// 注文時レート
        /// </summary>
        public string rate;

        /// <summary>
        /// 新規約定日時
        /// </summary>
        /// <remarks>
        /// 決済注文の場合は項目なし
        /// </remarks>
        public string newExecDate;

        /// <summary>
        /// 決済・返済約定日時
        /// </summary>
        /// <remarks>
        /// 新規注文の場合は項目なし
        /// </remarks>
        public string settleExecDate;

        /// <summary>
        /// 新規約定レート
        /// </summary>
        /// <remarks>
        /// 0以外はProfitLossの項が入る
        /// 決済注文の場合は項目なし
        /// </remarks>
        public string newExecRate;

        /// <summary>
        /// 決済・返済約定レート
        /// </summary>
        /// <remarks>
        /// 新規注文の場合は項目なし
        /// </remarks>
        public string settleExecRate;

        /// <summary>
        /// PIP損益
        /// </summary>
        public string pipProfitLoss;

        /// <summary>
        /// ドル円転換レート
        /// </summary>
        public string yenConvertRate;

        /// <summary>
        /// スワップ損益
        /// </summary>
        public string swapProfitLoss;

        /// <summary>
        /// 決済損益
        /// </summary>
        public string settleProfitLoss;

        /// <summary>
        /// 手数料
        /// </summary>
        public string commission;

        /// <summary>
        /// チャネル
        /// </summary>
        public string channel;

        /// <summary>
        /// チャネル名
        /// </summary>
        public string channelName;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the execution record with empty strings. Fields the server
            // leaves out, such as newExecDate on a closing order, then read as "".
            get
            {
                // Every field is a string, so every one left out is filled.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Only null fields change. Values already received, including "0", are kept.
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // The struct has to be boxed for SetValue to change it.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writes the box back so the filled fields stay on this.
                            this = (ContractSearchDto)obj;
                        }
                    }
                }
                // Always true. A record with an empty execId still counts as set.
                return true;
            }
        }
    }
}
