using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 約定履歴取得要求項目
    /// </summary>
    public struct ContractSearchConditionDto
    {
        /// <summary>
        /// 注文日時 From
        /// </summary>
        public string execDateTimeFrom;

        /// <summary>
        /// 注文日時　To
        /// </summary>
        public string execDateTimeTo;

        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// RtfxGetSymbolInfo
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// 返済区分
        /// </summary>
        /// <remarks>
        /// 1(新規)
        /// 2(返済)
        /// </remarks>
        public string settleType;

        /// <summary>
        /// 売買区分
        /// </summary>
        /// <remarks>
        /// 1(売)
        /// 2(買)
        /// 3(売埋)
        /// 4(買埋)
        /// </remarks>
        public string side;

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
            // Fills null date, symbol and side strings of the search request with empty strings.
            // The nested tableResultConditionDto is a struct field and is not visited.
            get
            {
                // Only public string fields are changed. A struct-typed field is never null and is
                // skipped.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so SetValue changes a kept copy.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxes back into this.
                            this = (ContractSearchConditionDto)obj;
                        }
                    }
                }
                // Always true. No check that execDateTimeFrom comes before execDateTimeTo.
                return true;
            }
        }
    }
}
