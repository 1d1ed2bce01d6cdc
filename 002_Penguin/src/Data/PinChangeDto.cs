/*
 * Holds the old and new PIN for a change request as strings, with no check of the documented
 * character rules. HasValue replaces a null PIN with an empty string and always returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ＰＩＮ変更要求項目
    /// </summary>
    public struct PINChangeDto
    {
        /// <summary>
        /// 現ＰＩＮ
        /// </summary>
        /// <remarks>
        /// 英大文字・小文字のみ大小判定
        /// 特殊記号の入力禁止
        /// </remarks>
        public string pinOld;

        /// <summary>
        /// 新ＰＩＮ
        /// </summary>
        /// <remarks>
        /// 英大文字・小文字のみ大小判定
        /// 特殊記号の入力禁止
        /// </remarks>
        public string pinNew1;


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
                            // Unboxing must name this struct's own type; any other type would
                            // throw InvalidCastException.
                            this = (PINChangeDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
