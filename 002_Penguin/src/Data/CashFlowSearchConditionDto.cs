using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 入出金履歴取得要求項目
    /// </summary>
    public struct CashFlowSearchConditionDto
    {
        /// <summary>
        /// 注文日時 From
        /// </summary>
        public string cashFlowAcceptDateFrom;

        /// <summary>
        /// 注文日時　To
        /// </summary>
        public string cashFlowAcceptDateTo;

        /// <summary>
        /// 入出金/証拠金振替区分
        /// </summary>
        /// <remarks>
        /// 1(証拠金入出金)
        /// 2(証拠金振替)
        /// </remarks>
        public string cashFlowDivision;

        /// <summary>
        /// 振替金区分
        /// </summary>
        /// <remarks>
        /// 入金
        /// 1(入金（会社主導）)
        /// 5(入金)
        /// 出金
        /// 3(出金（会社主導）)
        /// 設計メモ
        /// 重複排除コードキーの項目(入出金ステータス)
        /// </remarks>
        public string cashFlowType;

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
        /// TableResult条件
        /// </summary>
        public TableResultCondition tableResultConditionDto;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null date and code strings of the cash flow search with empty strings. The
            // nested tableResultConditionDto struct is not visited.
            get
            {
                // Only public string fields are changed. The struct-typed field is never null.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing lets SetValue change this struct.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writes the box back into this.
                            this = (CashFlowSearchConditionDto)obj;
                        }
                    }
                }
                // Always true. cashFlowStatus is not checked against codes 1 to 9.
                return true;
            }
        }
    }
}
