/*
 * Holds the filter for a position lookup: position IDs, a symbol code, a side and a nested result
 * condition. Reading HasValue has a side effect: it replaces every null public string field with
 * an empty string and then returns true.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace Penguin.Data
{
    public struct PositionSearchCondition
    {
        /// <summary>
        /// ポジションIDコレクション
        /// </summary>
        public List<string> PositionIds;
        /// <summary>
        /// 通貨ペア（多通貨対応の為必要)
        /// </summary>
        public string SymbolCode;
        /// <summary>
        /// 売買フラグ
        /// </summary>
        public string Side;
        /// <summary>
        /// 照会結果取得条件
        /// </summary>
        public TableResultCondition TableResultConditionDto;

        /// <summary>
        /// Always returns true; the List and TableResultCondition fields are left as they are.
        /// </summary>
        public bool HasValue
        {
            get
            {
                foreach (var FI in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (FI.GetValue(this) == null && FI.FieldType.Name == "String")
                    {
                        // SetValue takes an object, so the struct is boxed, changed inside the box
                        // and unboxed back into this. Passing this directly would change only a
                        // temporary box. Called on a copy, such as one returned by a property
                        // getter, it changes only that copy.
                        object boxedThis = this;
                        FI.SetValue(boxedThis, "");
                        this = (PositionSearchCondition)boxedThis;
                    }
                }
                return true;
            }
        }
    }
}
