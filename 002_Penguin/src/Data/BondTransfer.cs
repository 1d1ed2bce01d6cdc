/*
 * Holds the margin transfer reply items as eight public string fields, each also exposed through a
 * same-named property that reads and writes that field. The HasValue getter walks the public
 * fields by reflection, replaces every null string with an empty string on the variable it is read
 * from, and then reports true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 証拠金振替通知応答項目
    /// </summary>
    public struct BondTransfer
    {
        /// <summary>
        /// 振替金額
        /// </summary>
        public string transferAmount;

        /// <summary>
        /// 振替金区分
        /// </summary>
        public string cashFlowType;

        /// <summary>
        /// 振替明細番号
        /// </summary>
        public string cashFlowId;

        /// <summary>
        /// 振替可能額
        /// </summary>
        public string paymentPossibleAmount;

        /// <summary>
        /// 即時振替可能額（上限）
        /// </summary>
        public string instantlyUpperLimitAmount;

        /// <summary>
        /// 即時振替可能額（下限）
        /// </summary>
        public string instantlyLowerLimitAmount;

        /// <summary>
        /// 振替後の証拠金維持率
        /// </summary>
        public string validRatio;

        /// <summary>
        /// 金融機関登録済フラグ
        /// </summary>
        public string registFinancial;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Reading this getter changes the struct, so it must be read on a variable for the
            // replaced strings to stick; on a copy, such as a method's return value, the change is
            // lost.
            get
            {
                // GetFields with Instance and Public returns only the eight string fields; the
                // properties below are not fields, so the loop does not visit them.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // GetValue boxes a fresh copy of this, so it sees strings emptied in earlier
                    // iterations.
                    if (@field.GetValue(this) == null)
                    {
                        // The check uses the simple type name, so only fields declared as string
                        // match.
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing makes a heap copy that FieldInfo.SetValue can change; setting
                            // the field on an unboxed struct would only change a throwaway copy.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxing copies the changed box back into this. Example: with
                            // transferAmount null and cashFlowType "1", after a read
                            // transferAmount is "" and cashFlowType stays "1".
                            this = (BondTransfer)obj;
                        }
                    }
                }
                // No path returns false, so the result is true whatever the field values are.
                return true;
            }
        }

        /// <summary>振替金額</summary>
        public string TransferAmount
        {
            // The property and the field share one storage slot, so a value set through either one
            // is seen by both and by HasValue.
            get { return transferAmount; }
            set { transferAmount = value; }
        }

        /// <summary>振替金区分</summary>
        public string CashFlowType
        {
            get { return cashFlowType; }
            set { cashFlowType = value; }
        }

        /// <summary>振替明細番号</summary>
        public string CashFlowId
        {
            get { return cashFlowId; }
            set { cashFlowId = value; }
        }

        /// <summary>振替可能額</summary>
        public string PaymentPossibleAmount
        {
            get { return paymentPossibleAmount; }
            set { paymentPossibleAmount = value; }
        }

        /// <summary>即時振替可能額（上限）</summary>
        public string InstantlyUpperLimitAmount
        {
            get { return instantlyUpperLimitAmount; }
            set { instantlyUpperLimitAmount = value; }
        }

        /// <summary>即時振替可能額（下限）</summary>
        public string InstantlyLowerLimitAmount
        {
            get { return instantlyLowerLimitAmount; }
            set { instantlyLowerLimitAmount = value; }
        }

        /// <summary>振替後の証拠金維持率</summary>
        public string ValidRatio
        {
            get { return validRatio; }
            set { validRatio = value; }
        }

        /// <summary>金融機関登録済フラグ</summary>
        public string RegistFinancial
        {
            get { return registFinancial; }
            set { registFinancial = value; }
        }
    }
}
