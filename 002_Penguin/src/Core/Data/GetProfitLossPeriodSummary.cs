/*
 * Sends a search for profit/loss and cash-flow totals over a period and parses the totals that
 * come back. ToJson wraps the search condition fields in a nested object next to the inherited
 * session id. ParseJson copies the operation number and the nine totals of the searchDto object
 * into a new SearchDto. All JSON key names come from the constants in
 * ProfitLossSummarySearchString, so renaming one there changes both the request and the parsing.
 * Callers set ProfitLossSummarySearchConditionDto before ToJson and read SearchDto and
 * OperationNumber after ParseJson.
 */
using Penguin.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Core.Data
{
    /// <summary>
    ///  損益＆入金金額集計取得クラス
    /// </summary>
    public class GetProfitLossPeriodSummary : PDBase
    {
        #region メンバ変数


        /// <summary>
        /// 期間指定損益情報(profitLossSummarySearchConditionDto)
        /// </summary>
        protected ProfitLossSummarySearchConditionDto profitLossSummarySearchConditionDto;

        /// <summary>
        /// 期間指定損益情報取得の返却オブジェクト
        /// </summary>
        protected SearchDto searchDto;

        /// <summary>
        /// オペレーション番号
        /// </summary>
        protected string operationNumber;

        #endregion

        #region プロパティ

        /// <summary>
        /// ClientのオペレーションNo要求に渡された値が、そのままレスポンスで戻る
        /// </summary>
        public string OperationNumber
        {
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }

        /// <summary>
        /// 期間指定損益情報(profitLossSummarySearchConditionDto)を設定/取得します
        /// </summary>
        public ProfitLossSummarySearchConditionDto ProfitLossSummarySearchConditionDto
        {
            get { return this.profitLossSummarySearchConditionDto; }
            set { this.profitLossSummarySearchConditionDto = value; }
        }

        /// <summary>
        /// 期間指定損益情報取得の返却オブジェクトを設定/取得します
        /// </summary>
        public SearchDto SearchDto
        {
            get { return this.searchDto; }
            set { this.searchDto = value; }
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
            // {"sessionId":…,"profitLossSummarySearchConditionDto":{"dateTimeFrom":…,"dateTimeTo":…,"sumRange":…,"symbolCode":…,"cashFlowType":…,"cashFlowDivision":…}}.
            JObject json = new JObject();
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                {
                    json.Add(new JProperty(ProfitLossSummarySearchString.SESSIONID, this._sessionId));
                }
                // The condition object is emitted only when HasValue is true. Otherwise the
                // request carries at most the session id.
                if (this.profitLossSummarySearchConditionDto.HasValue)
                {
                    // Each of the six condition fields is added only when non-null. If all six are
                    // null, the nested object is still sent, but empty, as {}.
                    JObject profitLossSummarySearchConditionDtoList = new JObject();
                    if (this.profitLossSummarySearchConditionDto.dateTimeFrom != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.DATE_TIME_FROM, this.profitLossSummarySearchConditionDto.dateTimeFrom));
                    }
                    if (this.profitLossSummarySearchConditionDto.dateTimeTo != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.DATE_TIME_TO, this.profitLossSummarySearchConditionDto.dateTimeTo));
                    }
                    if (this.profitLossSummarySearchConditionDto.sumRange != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.SUM_RANGE, this.profitLossSummarySearchConditionDto.sumRange));
                    }
                    if (this.profitLossSummarySearchConditionDto.symbolCode != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.SYMBOL_CODE, this.profitLossSummarySearchConditionDto.symbolCode));
                    }
                    if (this.profitLossSummarySearchConditionDto.cashFlowType != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.CASH_FLOW_TYPE, this.profitLossSummarySearchConditionDto.cashFlowType));
                    }
                    if (this.profitLossSummarySearchConditionDto.cashFlowDivision != null)
                    {
                        profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.CASH_FLOW_DIVISION, this.profitLossSummarySearchConditionDto.cashFlowDivision));
                    }

                    json.Add(new JProperty(ProfitLossSummarySearchString.PROFITLOSS_SUMMARY_SEARCH_CONDITION_DTO, profitLossSummarySearchConditionDtoList));

                }
            }
            else
            {
                // In this branch null values are kept. The session id key is always present, and
                // when a condition is set all six keys appear, with unset ones written as JSON
                // null.
                json.Add(new JProperty(ProfitLossSummarySearchString.SESSIONID, this._sessionId));
                if (this.profitLossSummarySearchConditionDto.HasValue)
                {
                    JObject profitLossSummarySearchConditionDtoList = new JObject();
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.DATE_TIME_FROM, this.profitLossSummarySearchConditionDto.dateTimeFrom));
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.DATE_TIME_TO, this.profitLossSummarySearchConditionDto.dateTimeTo));
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.SUM_RANGE, this.profitLossSummarySearchConditionDto.sumRange));
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.SYMBOL_CODE, this.profitLossSummarySearchConditionDto.symbolCode));
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.CASH_FLOW_TYPE, this.profitLossSummarySearchConditionDto.cashFlowType));
                    profitLossSummarySearchConditionDtoList.Add(new JProperty(ProfitLossSummarySearchString.CASH_FLOW_DIVISION, this.profitLossSummarySearchConditionDto.cashFlowDivision));
                    json.Add(new JProperty(ProfitLossSummarySearchString.PROFITLOSS_SUMMARY_SEARCH_CONDITION_DTO, profitLossSummarySearchConditionDtoList));
                }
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
            // Null or empty input changes nothing. Any other input must be a JSON object, or
            // JObject.Parse throws.
            if (jsonData != null && jsonData != "")
            {
                JObject json = JObject.Parse(jsonData);
                // A missing key yields null after the string cast, here and for every searchDto
                // field below.
                this.operationNumber = (string)json[ProfitLossSummarySearchString.OPERATIONNUMBER];

                // When the response has no searchDto key, the lookup gives null. In that case a
                // SearchDto from an earlier parse is kept rather than cleared.
                JObject searchDtoList = (JObject)json[ProfitLossSummarySearchString.SEARCHDTO];
                if (searchDtoList != null)
                {
                    // A fresh SearchDto is made on each successful read, so totals from an earlier
                    // response are never mixed with new ones.
                    this.searchDto = new SearchDto();
                    // Each total is stored as a string. A numeric JSON value is turned into its
                    // text form by the cast, so callers convert to numbers themselves.
                    this.searchDto.entryExecQty = (string)searchDtoList[ProfitLossSummarySearchString.ENTRY_EXEC_QTY];
                    this.searchDto.exitExecQty = (string)searchDtoList[ProfitLossSummarySearchString.EXIT_EXEC_QTY];
                    this.searchDto.transactionProfitLoss = (string)searchDtoList[ProfitLossSummarySearchString.TRANSACTION_PROFITLOSS];
                    this.searchDto.swapProfitLoss = (string)searchDtoList[ProfitLossSummarySearchString.SWAP_PROFITLOSS];
                    this.searchDto.totalSettledProfitLoss = (string)searchDtoList[ProfitLossSummarySearchString.TOTAL_SETTLED_PROFITLOSS];
                    this.searchDto.pipProfitLoss = (string)searchDtoList[ProfitLossSummarySearchString.PIP_PROFITLOSS];
                    this.searchDto.depositAmount = (string)searchDtoList[ProfitLossSummarySearchString.DEPOSIT_AMOUNT];
                    this.searchDto.withdrawalAmount = (string)searchDtoList[ProfitLossSummarySearchString.WITHDRAWAL_AMOUNT];
                    this.searchDto.netAmount = (string)searchDtoList[ProfitLossSummarySearchString.NET_AMOUNT];
                }
            }
        }
        #endregion
    }
}
