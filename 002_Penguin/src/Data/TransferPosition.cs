/*
 * Holds a swap transfer order reply, made up of a position ID and a transfer amount, both strings;
 * reading HasValue replaces a null one with an empty string and always reports true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// スワップ振替注文応答項目
    /// </summary>
    public struct TransferPosition
    {
        /// <summary>
        /// ポジションID
        /// </summary>
        public string PositionId;

        /// <summary>
        /// 振替金額
        /// </summary>
        public string swapTransferAmount;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // The field names differ in casing, PositionId and swapTransferAmount, but both
                // are found, since only public instance binding is used.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (TransferPosition)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
