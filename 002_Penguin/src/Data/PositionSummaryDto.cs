using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 取得したポジション一覧応答項目
    /// </summary>
    public struct PositionSummaryDto
    {
        /// <summary>
        /// ポジションサマリー情報返送件数
        /// </summary>
        public string otcPositionSummaryDtosCnt;

        /// <summary>
        /// ポジションサマリー情報
        /// </summary>
        /// <remarks>
        /// 保有しているポジション数分、繰り返し
        /// </remarks>
        public List<OtcPositionSummaryDto> otcPoisitionSummaryDtos;

        /// <summary>
        /// OTC総損益
        /// </summary>
        /// <remarks>
        /// 指定した銘柄コード（5741）のポジションが全否である場合
        /// （ポジションを１つも持っていない or 一つ以上は持っているが、照合していくと１つも含まれていない場合）は0としてください
        /// </remarks>
        public string otcTotalProfitLoss;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills a null count or total profit/loss with an empty string. The summary list is a
            // List and is left null if absent.
            get
            {
                // Visits the two strings and the list. The entries in the list are not visited.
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
                            this = (PositionSummaryDto)obj;
                        }
                    }
                }
                // Always true, even when no positions are listed.
                return true;
            }
        }
    }

    /// <summary>
    /// 取得したポジション一覧　サマリー情報応答項目
    /// </summary>
    public struct OtcPositionSummaryDto
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// 指定した銘柄コード（5741）のみ
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// 買返済可能数量
        /// </summary>
        /// <remarks>
        /// 返済注文可能(既発注済)を含む返済モニターの持ちポジ数
        /// </remarks>
        public string buyExitpossibleQty;

        /// <summary>
        /// 買建玉平均値
        /// </summary>
        public string buyExecPrice;

        /// <summary>
        /// 買評価額
        /// </summary>
        public string buyEvaluationPrice;

        /// <summary>
        /// 買Pip損益
        /// </summary>
        /// <remarks>
        /// 円貨取引は項目なし
        /// </remarks>
        public string buyPipProfitLoss;

        /// <summary>
        /// 買未実現円損益
        /// </summary>
        public string buyUnfixedYenProfit;

        /// <summary>
        /// 買スワップ損益
        /// </summary>
        public string buyOpenSwapProfitLoss;

        /// <summary>
        /// 買ポジション損益
        /// </summary>
        public string buyPositionProfitLoss;

        /// <summary>
        /// 買決済フラグ
        /// </summary>
        public string buySettlementFlag;

        /// <summary>
        /// 売返済可能数量
        /// </summary>
        /// <remarks>
        /// 返済注文可能(既発注済)を含む返済モニターの持ちポジ数
        /// </remarks>
        public string sellExitPossibleQty;

        /// <summary>
        /// 売建玉平均値
        /// </summary>
        public string sellExecPrice;

        /// <summary>
        /// 売評価額
        /// </summary>
        public string sellEvaluationPrice;

        /// <summary>
        /// 売Pip損益
        /// </summary>
        /// <remarks>
        /// 円貨取引は項目なし
        /// </remarks>
        public string sellPipProfitLoss;

        /// <summary>
        /// 売未実現円損益
        /// </summary>
        public string sellUnfixedYenProfit;

        /// <summary>
        /// 売スワップ損益
        /// </summary>
        public string sellOpenSwapProfitLoss;

        /// <summary>
        /// 売ポジション損益
        /// </summary>
        public string sellPositionProfitLoss;

        /// <summary>
        /// 売決済フラグ
        /// </summary>
        public string sellSettlementFlag;

        /// <summary>
        /// 未実現円損益
        /// </summary>
        public string totalUnfixedYenProfit;

        /// <summary>
        /// スワップ損益
        /// </summary>
        public string totalOpenSwapProfitLoss;

        /// <summary>
        /// ポジション損益
        /// </summary>
        public string totalPositionProfitLoss;

        /// <summary>
        /// 注文必要額
        /// </summary>
        public string orderRequiredMargin;

        /// <summary>
        /// 買スワップ損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string buyOpenSwapProfitLossWithoutLockPosition;

        /// <summary>
        /// ポジション損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string buyPositionProfitLossWithoutLockPosition;

        /// <summary>
        /// 未実現円損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string buyUnfixedYenProfitWithoutLockPosition;

        /// <summary>
        /// 返済可能数量
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない数量
        /// </remarks>
        public string sellExitPossibleQtyWithoutLockPosition;

        /// <summary>
        /// スワップ損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string sellOpenSwapProfitLossWithoutLockPosition;

        /// <summary>
        /// ポジション損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string sellPositionProfitLossWithoutLockPosition;

        /// <summary>
        /// 未実現円損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string sellUnfixedYenProfitWithoutLockPosition;

        /// <summary>
        /// スワップ損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string totalOpenSwapProfitLossWithoutLockPosition;

        /// <summary>
        /// ポジション損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string totalPositionProfitLossWithoutLockPosition;

        /// <summary>
        /// 未実現円損益
        /// </summary>
        /// <remarks>
        /// ロックポジションを考慮しない金額であり、総損益の計算は行わない
        /// </remarks>
        public string totalUnfixedYenProfitWithoutLockPosition;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills every null buy, sell and total string of the summary with empty strings. A Pip
            // field left out for yen trades then reads as "".
            get
            {
                // Visits all public string fields, including the WithoutLockPosition values.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Only null fields change. Values received as "0" are kept.
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so SetValue changes a copy that can be kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writes the box back into this instance.
                            this = (OtcPositionSummaryDto)obj;
                        }
                    }
                }
                // Always true. The totals are not checked against the buy and sell sides.
                return true;
            }
        }
    }
}
