namespace Penguin.Core.Data
{
    /// <summary>
    /// 期間指定損益情報取得文字列
    /// </summary>
    public class ProfitLossSummarySearchString
    {
        /// <summary>
        /// セッションＩＤ
        /// </summary>
        public const string SESSIONID = "sessionId";

        /// <summary>
        /// 集計期間（開始）
        /// </summary>
        public const string DATE_TIME_FROM = "dateTimeFrom";

        /// <summary>
        /// 集計期間（終了）
        /// </summary>
        public const string DATE_TIME_TO = "dateTimeTo";

        /// <summary>
        /// 集計単位
        /// </summary>
        public const string SUM_RANGE = "sumRange";

        /// <summary>
        /// 通貨ペア
        /// </summary>
        public const string SYMBOL_CODE = "symbolCode";

        /// <summary>
        /// 入出金区分
        /// </summary>
        public const string CASH_FLOW_TYPE = "cashFlowType";

        /// <summary>
        /// 取引区分
        /// </summary>
        public const string CASH_FLOW_DIVISION = "cashFlowDivision";

        /// <summary>
        /// （損益額範囲指定検索条件オブジェクト）
        /// </summary>
        public const string PROFITLOSS_SUMMARY_SEARCH_CONDITION_DTO = "profitLossSummarySearchConditionDto";

        /// <summary>
        /// オペレーション番号
        /// </summary>
        public const string OPERATIONNUMBER = "operationNumber";

        /// <summary>
        /// 損益提供オブジェクト
        /// </summary>
        public const string SEARCHDTO = "searchDto";

        /// <summary>
        /// 新規約定数量
        /// </summary>
        public const string ENTRY_EXEC_QTY = "entryExecQty";

        /// <summary>
        /// 決済約定数量
        /// </summary>
        public const string EXIT_EXEC_QTY = "exitExecQty";

        /// <summary>
        /// 為替損益（円）
        /// </summary>
        public const string TRANSACTION_PROFITLOSS = "transactionProfitLoss";

        /// <summary>
        /// スワップ損益（円）
        /// </summary>
        public const string SWAP_PROFITLOSS = "swapProfitLoss";

        /// <summary>
        /// 決済損益（円）
        /// </summary>
        public const string TOTAL_SETTLED_PROFITLOSS = "totalSettledProfitLoss";

        /// <summary>
        /// PIP損益（円）
        /// </summary>
        public const string PIP_PROFITLOSS = "pipProfitLoss";

        /// <summary>
        /// 入金額
        /// </summary>
        public const string DEPOSIT_AMOUNT = "depositAmount";

        /// <summary>
        /// 出金額
        /// </summary>
        public const string WITHDRAWAL_AMOUNT = "withdrawalAmount";

        /// <summary>
        /// 入出金額
        /// </summary>
        public const string NET_AMOUNT = "netAmount";
    }
}
