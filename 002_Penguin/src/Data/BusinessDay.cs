/*
 * Holds a start date and a day count as public strings; reading HasValue turns either one that is
 * null into an empty string on the variable it is read from, and it always yields true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 日次情報
    /// </summary>
    public struct BusinessDay
    {
        /// <summary>
        /// 起点日
        /// </summary>
        public string StartDate;

        /// <summary>
        /// 対象日数
        /// </summary>
        public string DayCount;

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Both fields are strings, so after this getter runs on a variable, neither StartDate
            // nor DayCount is null.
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
                            this = (BusinessDay)obj;
                        }
                    }
                }
                return true;
            }
        }

    }
}
