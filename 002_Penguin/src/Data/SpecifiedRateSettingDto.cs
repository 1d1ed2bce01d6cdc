using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// 指定価格メール設定取得応答項目
    /// </summary>
    public struct SpecifiedRateSettingDto
    {
        /// <summary>
        /// メール通知先メールアドレス
        /// </summary>
        /// <remarks>
        /// メール通知設定取得応答項目「メール通知先メールアドレス」と同様となる
        /// </remarks>
        public string mailAddress;

        /// <summary>
        /// 登録日時
        /// </summary>
        public string registDateTime;

        /// <summary>
        /// 失効日
        /// </summary>
        public string expireDate;

        /// <summary>
        /// 設定価格
        /// </summary>
        public string settingPrice;

        /// <summary>
        /// 設定ID
        /// </summary>
        public string settingId;

        /// <summary>
        /// 銘柄コード
        /// </summary>
        /// <remarks>
        /// ★ポータル変更必須
        /// 指定価格メール設定登録要求項目は「通貨ペア」「売買区分」で送られて来ていたが、指定価格メール設定取得応答項目にて「銘柄コード」で返せない為、
        /// 指定価格メール設定取得応答項目を「銘柄コード」「トリガー条件」に変更する
        /// 代わりに指定価格メール設定登録要求項目のパラメータの中に連結文字を（+で連結）にして格納する
        /// 
        /// トレードへ送信する際は
        /// 「銘柄コード」をPAIRに分解して指定価格メール設定登録要求項目「通貨ペア」へ格納する
        /// 「トリガー条件」をJOINに分解して指定価格メール設定登録要求項目「売買区分」へ格納する
        /// 
        /// </remarks>
        public string symbolCode;

        /// <summary>
        /// トリガー条件
        /// </summary>
        /// <remarks>
        /// ★ポータル変更必須
        /// 指定価格メール設定登録要求項目は「通貨ペア」「売買区分」で送られて来ていたが、指定価格メール設定取得応答項目にて「銘柄コード」で返せない為、
        /// 指定価格メール設定取得応答項目を「銘柄コード」「トリガー条件」に変更する
        /// 代わりに指定価格メール設定登録要求項目のパラメータの中に連結文字を（+で連結）にして格納する
        /// 
        /// トレードへ送信する際は
        /// 「銘柄コード」をPAIRに分解して指定価格メール設定登録要求項目「通貨ペア」へ格納する
        /// 「トリガー条件」をJOINに分解して指定価格メール設定登録要求項目「売買区分」へ格納する
        /// 
        /// </remarks>
        public string triggerCondition;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the price alert setting with empty strings. symbolCode and
            // triggerCondition then hold "" rather than null, before being split into pair and
            // side.
            get
            {
                // Visits all seven public string fields.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Only null fields change. Joined values received with '+' are kept unchanged.
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxes this so SetValue changes a copy that can be kept.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this instance.
                            this = (SpecifiedRateSettingDto)obj;
                        }
                    }
                }
                // Always true. settingPrice is not checked as a number.
                return true;
            }
        }

    }
}
