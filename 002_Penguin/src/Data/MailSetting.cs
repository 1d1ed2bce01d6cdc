using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// メール通知設定取得応答項目
    /// </summary>
    public struct MailSetting
    {
        /// <summary>
        /// メール通知先メールアドレス
        /// </summary>
        public string mailAddress;

        /// <summary>
        /// メール通知先モバイルメールアドレス
        /// </summary>
        public string mobileMailAddress;

        /// <summary>
        /// 注文発注連絡PC通知フラグ
        /// </summary>
        public string orderWebFlg;

        /// <summary>
        /// 注文発注連絡モバイル通知フラグ
        /// </summary>
        public string orderMobileFlg;

        /// <summary>
        /// 約定通知
        /// </summary>
        public string executeDeliveryWebFlg;
        /// <summary>
        /// 約定通知
        /// </summary>
        public string executeDeliveryMoblieFlg;


        /// <summary>
        /// 約定通知(range)
        /// </summary>
        public string executeDeliveryRangeWebFlg;

        /// <summary>
        /// 約定通知(range)
        /// </summary>
        public string executeDeliveryRangeMobileFlg;


        /// <summary>
        /// 注文取消
        /// </summary>
        public string cancelOrderWebFlg;

        /// <summary>
        /// 注文取消
        /// </summary>
        public string cancelOrderMobileFlg;

        /// <summary>
        /// 入金完了
        /// </summary>
        public string depositWebFlg;

        /// <summary>
        /// 入金完了
        /// </summary>
        public string depositMobileFlg;

        /// <summary>
        /// マイメニュー>メール通知設定>メールアドレス変更
        /// </summary>
        public string mailadressWebFlg;

        /// <summary>
        /// マイメニュー>メール通知設定>メールアドレス変更
        /// </summary>
        public string mailadressMobileFlg;

        /// <summary>
        /// ログインパスワード変更
        /// </summary>
        public string passwordWebFlg;

        /// <summary>
        /// ログインパスワード変更
        /// </summary>
        public string passwordMobileFlg;

        /// <summary>
        /// アラーム
        /// </summary>
        public string alarmDeliveryWebFlg;

        /// <summary>
        /// アラーム
        /// </summary>
        public string alarmDeliveryMobileFlg;

        /// <summary>
        /// ロスカット連絡
        /// </summary>
        public string lossCutDeliveryWebFlg;

        /// <summary>
        /// ロスカット連絡
        /// </summary>
        public string lossCutDeliveryMobileFlg;

        /// <summary>
        /// 入出金エラー通知
        /// </summary>
        public string cashFlowWebFlg;

        /// <summary>
        /// 入出金エラー通知
        /// </summary>
        public string cashFlowMobileFlg;

        /// <summary>
        /// 証拠金勘定不整合通知
        /// </summary>
        public string marginCheckConflictWebFlg;

        /// <summary>
        /// 証拠金勘定不整合通知
        /// </summary>
        public string marginCheckConflictMobileFlg;

        /// <summary>
        /// マージンコール通知
        /// </summary>
        public string marginCallDeliveryWebFlg;

        /// <summary>
        /// マージンコール通知
        /// </summary>
        public string marginCallDeliveryMobileFlg;

        /// <summary>
        /// 会社都合決済通知
        /// </summary>
        public string revocationDeliveryWebFlg;

        /// <summary>
        /// 会社都合決済通知
        /// </summary>
        public string revocationDeliveryMobileFlg;

        /// <summary>
        /// 会社都合での決済注文実行通知
        /// </summary>
        public string executeInstSettleWebFlg;

        /// <summary>
        /// 会社都合での決済注文実行通知
        /// </summary>
        public string executeInstSettleMobileFlg;

        /// <summary>
        /// 自動決済設定通知
        /// </summary>
        public string autoSettlementSettingWebFlg;

        /// <summary>
        /// 自動決済設定通知
        /// </summary>
        public string autoSettlementSettingMobileFlg;

        /// <summary>
        /// 決済注文実行通知（自動決済）
        /// </summary>
        public string autoSettlementWebFlg;

        /// <summary>
        /// 決済注文実行通知（自動決済）
        /// </summary>
        public string autoSettlementMobileFlg;

        /// <summary>
        /// スワップ振替通知
        /// </summary>
        public string swapTransferWebFlg;

        /// <summary>
        /// スワップ振替通知
        /// </summary>
        public string swapTransferMobileFlg;

        /// <summary>
        /// ログイン通知
        /// </summary>
        public string loginWebFlg;

        /// <summary>
        /// ログイン通知
        /// </summary>
        public string loginMobileFlg;

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills every null mail address and Web/Mobile flag string with an empty string. A
            // flag that was never sent then reads as "" rather than null, and callers have to tell
            // "" apart from an explicit flag value.
            get
            {
                // Visits all public string fields, including both addresses and each paired
                // Web/Mobile flag.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Only null fields are changed. A flag already set, even to "", is kept.
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // The struct is boxed so that SetValue changes a copy that can be
                            // kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this. Every filled flag is kept in one
                            // pass.
                            this = (MailSetting)obj;
                        }
                    }
                }
                // Always true. No flag is checked for a valid value.
                return true;
            }
        }

    }

}
