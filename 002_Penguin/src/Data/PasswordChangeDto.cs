/*
 * Holds the old and new login password for a change request as strings; the documented character
 * rules are not checked here. HasValue only replaces a null password with an empty string and
 * returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ログインパスワード変更要求項目
    /// </summary>
    public struct PasswordChangeDto
    {
        /// <summary>
        /// 現ログインパスワード
        /// </summary>
        /// <remarks>
        /// 半角英数
        /// 英大文字・小文字のみ大小判定
        /// 特殊記号の入力禁止
        /// </remarks>
        public string loginPasswordOld;

        /// <summary>
        /// 新ログインパスワード
        /// </summary>
        /// <remarks>
        /// 半角英数
        /// 英大文字・小文字のみ大小判定
        /// 特殊記号の入力禁止
        /// </remarks>
        public string loginPasswordNew1;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // After a read on a variable, neither loginPasswordOld nor loginPasswordNew1 is
                // null, so later string calls on them will not meet null.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (PasswordChangeDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
