using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ニュース詳細取得応答項目
    /// </summary>
    public struct NewsDetail
    {
        /// <summary>
        /// ベンダID
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public int vendorId;

        /// <summary>
        /// ニュース識別子
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string newsId;

        /// <summary>
        /// セッションID
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string sessionId;

        /// <summary>
        /// 結果コード
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string result;

        /// <summary>
        /// メッセージ
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string message;

        /// <summary>
        /// 操作番号
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string operationNumber;

        /// <summary>
        /// お知らせ配信日時
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string announceDate;

        /// <summary>
        /// ヘッドライン
        /// </summary>
        /// <remarks>
        /// お知らせヘッドライン取得応答データの項目
        /// </remarks>
        public string headLine;

        /// <summary>
        /// ニュース内容
        /// </summary>
        public string newsContent;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null strings of the news detail with empty strings. vendorId is an int and
            // keeps its value.
            get
            {
                // Visits the int vendorId and eight strings. Only the strings can change.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing is required for SetValue on a struct.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Unboxes back into this so the filled fields stay.
                            this = (NewsDetail)obj;
                        }
                    }
                }
                // Always true. A result code other than success is not treated as unset.
                return true;
            }
        }
    }
}
