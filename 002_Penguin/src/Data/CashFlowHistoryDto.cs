using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 入出金履歴一覧応答項目
    /// </summary>
    public struct CashFlowHistoryDto
    {
        /// <summary>
        /// 振替明細番号
        /// </summary>
        public string cashFlowID;

        /// <summary>
        /// 受付日時
        /// </summary>
        public string cashFlowAcceptDateTime;

        /// <summary>
        /// 受渡日時
        /// </summary>
        public string valueDate;

        /// <summary>
        /// 入出金/証拠金振替区分
        /// </summary>
        /// <remarks>
        /// 1(証拠金入出金)
        /// 2(証拠金振替)
        /// </remarks>
        public string cashFlowType;

        /// <summary>
        /// 振替金区分
        /// </summary>
        /// <remarks>
        /// 入金
        /// 1(入金（会社主導）)
        /// 5(入金)
        /// 出金
        /// 3(出金（会社主導）)
        /// </remarks>
        public string cashFlowDivision;

        /// <summary>
        /// 入出金ステータス
        /// </summary>
        /// <remarks>
        /// 1(入金完了)
        /// 2(受付)
        /// 3(エラー)
        /// 4(出金完了)
        /// 5(キャンセル)
        /// 6(取消中)
        /// 7(出金中)
        /// 8(入金中)
        /// 9(振込先銀行情報エラー)
        /// </remarks>
        public string cashFlowStatus;

        /// <summary>
        /// 振込金額
        /// </summary>
        public string foundAmount;

        /// <summary>
        /// 予約振込金額
        /// </summary>
        public string bookDepositAmount;

        /// <summary>
        /// 振替金額
        /// </summary>
        public string depositAmount;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of a cash flow record with empty strings. Amount fields left out
            // then read as "", not "0".
            get
            {
                // Visits all nine string fields.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so the reflective write is kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this instance.
                            this = (CashFlowHistoryDto)obj;
                        }
                    }
                }
                // Always true.
                return true;
            }
        }

    }
}
