/*
 * Holds the new secure password for a registration request as a single string; HasValue turns it
 * into an empty string if it is null and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// セキュアパスワード登録要求項目
    /// </summary>
    public struct RegistSecurePasswordDto
    {
        /// <summary>
        /// 新セキュアパスワード
        /// </summary>
        public string securePasswordNew1;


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
                            // Because there is only one field, a single read leaves
                            // securePasswordNew1 non-null on the caller's variable.
                            this = (RegistSecurePasswordDto)obj;
                        }
                    }
                }
                return true;
            }
        }

    }
}
