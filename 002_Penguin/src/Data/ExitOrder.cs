/*
 * Holds a position ID and two nested orders for an exit order reply; HasValue requires both nested
 * orders to report a value before it normalizes the string field.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 返済注文応答項目
    /// </summary>
    public struct ExitOrder
    {
        /// <summary>
        /// ポジションID
        /// </summary>
        public string PositionId;


        /// <summary>
        /// 返済注文１発目
        /// </summary>
        public InputOrder InputOrderDtoOfFirst;

        /// <summary>
        /// 返済注文２発目
        /// </summary>
        public InputOrder InputOrderDtoOfSecond;

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                var fields = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);

                // If either nested order reports false, the getter returns false at once and
                // PositionId is left as it was, even when it is null.
                if (!this.InputOrderDtoOfFirst.HasValue)
                    return false;

                if (!this.InputOrderDtoOfSecond.HasValue)
                    return false;

                // Only PositionId has the type name String, so it is the only field that can be
                // reset to an empty string; the two InputOrder fields are not changed here.
                foreach (var @field in fields)
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (ExitOrder)obj;
                        }
                    }
                }
                return true;
            }
        }


    }
}
