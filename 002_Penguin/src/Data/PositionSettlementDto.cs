using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ポジション単位決済注文用ポジション情報応答項目
    /// </summary>
    public struct PositionSettlementDto
    {
        /// <summary>
        /// ポジションID
        /// </summary>
        public string positionId;

        /// <summary>
        /// バージョン番号
        /// </summary>
        public string version;

        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// 指定した銘柄コードに紐づく返済可能なポジションで、売買区分がその時点で最も評価の高いポジション
        /// 指定した銘柄コード（5741）のみ
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// 売買区分
        /// </summary>
        /// <remarks>
        /// 1:買、2:売
        /// </remarks>
        public string side;

        /// <summary>
        /// 建玉数量
        /// </summary>
        public string positionQty;

        /// <summary>
        /// 返済可能数量
        /// </summary>
        /// <remarks>
        /// 発注済返済注文を除く
        /// </remarks>
        public string exitPossibleQty;

        /// <summary>
        /// 建玉日付
        /// </summary>
        public string execDateTime;

        /// <summary>
        /// 建玉平均レート
        /// </summary>
        public string execPrice;

        /// <summary>
        /// 未実現円損益
        /// </summary>
        public string unfixedYenProfitLoss;

        /// <summary>
        /// スワップ損益
        /// </summary>
        public string openSwapProfitLoss;

        /// <summary>
        /// 評価価格
        /// </summary>
        public string evaluationPrice;

        /// <summary>
        /// スワップ自動振替チェックボックス情報
        /// </summary>
        public string checkSettlementFlag;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the position record with empty strings.
            get
            {
                // Visits all twelve public string fields.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing is needed for SetValue on a struct.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this.
                            this = (PositionSettlementDto)obj;
                        }
                    }
                }
                // Always true. side is not checked against 1 or 2.
                return true;
            }
        }

    }
}
