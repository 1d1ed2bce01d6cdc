/*
 * Holds the login authentication setting reply: a use flag whose documented values are 0, 1 and 2,
 * and a code destination type of 1 or 2. Both are kept as strings with no range check here.
 * HasValue empties a null one and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 認証利用設定変更応答項目
    /// </summary>
    public struct MFASettingForLoginDto
    {
        /// <summary>
        /// ログイン時の認証利用フラグ
        /// </summary>
        /// <remarks>
        /// 0:常に使用しない
        /// 1:常に使用する
        /// 2:使用しない端末で使用する
        /// </remarks>
        public string useMfaForLoginFlag;

        /// <summary>
        /// 認証コード送址取得先メールアドレス
        /// </summary>
        /// <remarks>
        /// 1:PCメール
        /// 2:モバイルメール
        /// </remarks>
        public string authenticationCodeType;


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
                            // A flag left null becomes "", which matches none of the listed
                            // values.
                            this = (MFASettingForLoginDto)obj;
                        }
                    }
                }
                return true;
            }
        }

    }
}
