/*
 * Holds the data for verifying an authentication code: where the code was sent, documented as 1 or
 * 2, and the code itself, both as strings. HasValue swaps a null one for an empty string on the
 * variable it is read from.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 認証利用設定変更応答項目
    /// </summary>
    public struct MFASettingForVerifyDto
    {
        /// <summary>
        /// 認証コード送信先
        /// </summary>
        /// <remarks>
        /// 1:PCメール
        /// 2:モバイルメール
        /// </remarks>
        public string authenticationCodeType;

        /// <summary>
        /// 認証コード
        /// </summary>
        public string authenticationCode;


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
                            this = (MFASettingForVerifyDto)obj;
                        }
                    }
                }
                // Returns true even when authenticationCode was null and is now empty.
                return true;
            }
        }
    }
}
