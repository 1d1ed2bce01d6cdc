/*
 * Holds a news headline reply and a paging result reply. Each has a HasValue getter that scans its
 * public fields by reflection and swaps null strings for empty ones on the variable it is read
 * from. Both getters return true on every path.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// ニュースヘッドライン応答項目
    /// </summary>
    public struct HeadLineDto
    {
        /// <summary>
        /// ベンダID
        /// </summary>
        public int vendorId;

        /// <summary>
        /// ニュース識別子
        /// </summary>
        public string newsId;

        /// <summary>
        /// お知らせ配信日時
        /// </summary>
        public string annouceDate;

        /// <summary>
        /// ヘッドライン
        /// </summary>
        public string headLine;

        /// <summary>
        /// ニュース登録日時
        /// </summary>
        public string registrationDateTime;

        /// <summary>
        /// ニュース修正日時
        /// </summary>
        public string correctionDateTime;

        /// <summary>
        /// 詳細存在フラグ
        /// </summary>
        public int detailExistFlg;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // In HeadLineDto the int fields vendorId and detailExistFlg come back boxed and
                // never equal null, so only the four string fields can be reset.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Writing the unboxed copy back into this makes the change visible in
                            // the caller's variable; on a temporary copy the reset is lost.
                            this = (HeadLineDto)obj;
                        }
                    }
                }
                // True is returned even when every string was null and has just been emptied.
                return true;
            }
        }
    }

    /// <summary>
    /// ページング結果応答項目
    /// </summary>
    public struct PagingResultDto
    {
        /// <summary>
        /// 一致件数
        /// </summary>
        public int count;

        /// <summary>
        /// 当該データ全体件数
        /// </summary>
        public int totalCount;

        /// <summary>
        /// 現在抽出ページ
        /// </summary>
        public int pageIndex;

        /// <summary>
        /// 表示件数
        /// </summary>
        public int pageRowSize;

        /// <summary>
        /// 抽出後の抽出件数
        /// </summary>
        public int totalPageCount;

        /// <summary>
        /// 当該ページ表示範囲件数始（一致なしは０）
        /// </summary>
        public int currentRowFrom;

        /// <summary>
        /// 当該ページ表示範囲件数終（一致なしは０）
        /// </summary>
        public int currentRowTo;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                // Every public field of PagingResultDto is an int, so GetValue never returns null
                // and no field is rewritten; reading HasValue leaves the struct unchanged.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (PagingResultDto)obj;
                        }
                    }
                }
                // The result is true for any page state, including counts that are all zero.
                return true;
            }
        }
    }
}
