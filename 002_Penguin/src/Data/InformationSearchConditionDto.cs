/*
 * Holds the from and to dates of the FX important-notice history request; reading HasValue
 * replaces a null date with an empty string and reports true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ＦＸ重要事項反映履歴一覧取得要求項目
    /// </summary>
    public struct InformationSearchConditionDto
    {
        /// <summary>
        /// 抽出年月日 From
        /// </summary>
        public string deliveryDateFrom;

        /// <summary>
        /// 抽出年月日　To
        /// </summary>
        public string deliveryDateTo;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Example: with only deliveryDateFrom set, after the read
                            // deliveryDateTo is "" rather than null.
                            this = (InformationSearchConditionDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
