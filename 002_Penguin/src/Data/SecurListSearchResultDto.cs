/*
 * Holds one row of the securities list reply: symbol code, day count, sell and buy swap, and
 * forced loss-cut rate, all as strings. HasValue empties any null among them on the variable it is
 * read from and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 資券一覧応答項目
    /// </summary>
    public struct SecurListSearchResultDto
    {
        /// <summary>
        /// 銘柄コード
        /// </summary>
        public string symbolCode;

        /// <summary>
        /// 日数
        /// </summary>
        public string dayCount;

        /// <summary>
        /// スワップ（売返済）
        /// </summary>
        public string swapSell;

        /// <summary>
        /// スワップ（買返済）
        /// </summary>
        public string swapBuy;

        /// <summary>
        /// 強制ロスカットレート
        /// </summary>
        public string liquidationPrice;

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // All five fields are strings, so after a read none of them is null; numeric
                // parsing still has to handle the empty string.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (SecurListSearchResultDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
