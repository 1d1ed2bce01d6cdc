/*
 * Holds one entry of the FX important-notice history reply as four public strings; HasValue turns
 * each null one into an empty string on the variable it is read from and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ＦＸ重要事項反映履歴一覧応答項目
    /// </summary>
    public struct InformationDto
    {
        /// <summary>
        /// お知らせ配信ID
        /// </summary>
        public string InfomationID;

        /// <summary>
        /// 配信年月日
        /// </summary>
        public string DisplayStartDateTime;

        /// <summary>
        /// ヘッドライン
        /// </summary>
        public string HeadLine;

        /// <summary>
        /// チャネル
        /// </summary>
        public string Channel;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // Field names here start with capital letters, but GetFields still finds them,
                // because only the instance and public binding flags decide which fields are
                // returned.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (InformationDto)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
