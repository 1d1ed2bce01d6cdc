/*
 * Holds the request to change an authentication use setting, made up of a password type and a use
 * flag, both strings; HasValue empties whichever one is null and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 認証利用設定変更要求項目
    /// </summary>
    public struct MFASettingDto
    {
        /// <summary>
        /// パスワード種別
        /// </summary>
        /// <remarks>
        /// RtfxGetMstAuth
        /// </remarks>
        public string passwordType;

        /// <summary>
        /// 認証利用フラグ
        /// </summary>
        public string useMfaFlag;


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
                            // The box serves only this field; the next iteration boxes the updated
                            // this again, so changes made to earlier fields carry forward.
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (MFASettingDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
