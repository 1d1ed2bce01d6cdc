using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// スワップポイント情報一覧応答項目
    /// </summary>
    public struct SwapPoint
    {
        /// <summary>
        /// 結果コード
        /// </summary>
        /// <remarks>
        /// データ取得結果
        /// 0:正常終了
        /// 1:異常終了
        /// </remarks>
        public string result;

        /// <summary>
        /// メッセージ
        /// </summary>
        /// <remarks>
        /// メッセージ
        /// </remarks>
        public string message;

        /// <summary>
        /// 操作番号
        /// </summary>
        /// <remarks>
        /// 操作番号
        /// </remarks>
        public string operationNumber;

        /// <summary>
        /// 証券検索結果件数
        /// </summary>
        /// <remarks>
        /// 抽出件数が0の場合、項目なし
        /// </remarks>
        public int securSearchResultDtosCnt;

        /// <summary>
        /// 証券検索結果 
        /// </summary>
        /// <remarks>
        /// 証券検索結果
        /// </remarks>
        public List<SecurListSearchResultDto> securSearchResultDtos;


        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            // Fills null result, message and operationNumber with empty strings. The int count and
            // the result list are left as they are.
            get
            {
                // Visits five fields. The int and the List never pass the String check.
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        if (@field.FieldType.Name == "String")
                        {
                            // Boxing lets SetValue change this struct.
                            object obj = this;
                            @field.SetValue(obj, "");
                            // Copies the box back into this.
                            this = (SwapPoint)obj;
                        }
                    }
                }
                // Always true, even when result is "1", the error code, or the count is 0 with no
                // list.
                return true;
            }
        }

    }
}
