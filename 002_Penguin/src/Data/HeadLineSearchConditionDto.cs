/*
 * Holds a news headline search request: a delivery date range, a list of vendor IDs and a nested
 * paging condition. Its HasValue getter empties null strings and always returns true.
 */
using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ニュースヘッドライン取得要求項目
    /// </summary>
    public struct HeadLineSearchConditionDto
    {
        /// <summary>
        /// 配信日時抽出 From
        /// </summary>
        public string deliveryDateFrom;

        /// <summary>
        /// 配信日時抽出 To
        /// </summary>
        public string deliveryDateTo;

        /// <summary>
        /// ベンダーIDリスト
        /// </summary>
        public List<string> vendorIds;

        /// <summary>
        /// TableResult条件
        /// </summary>
        public tableResultCondition tableResultConditionDto;

        /// <summary>
        /// TableResult条件
        /// </summary>
        public struct tableResultCondition
        {
            /// <summary>
            /// 表示件数
            /// </summary>
            public string pageRowSize;

            /// <summary>
            /// 表示ページ数
            /// </summary>
            public string pageIndex;
        }

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // Only the outer fields are scanned. vendorIds stays null because its type name is
                // not String. The nested tableResultConditionDto is a struct, so it is never null,
                // and the loop does not reach its pageRowSize and pageIndex strings.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (HeadLineSearchConditionDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
