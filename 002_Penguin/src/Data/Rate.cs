/*
 * Holds one real-time rate: symbol, bid, ask, sequence, calculation time, a kind string and a
 * market condition. Parse builds a new Rate from a positional string array, and HasValue empties
 * null strings and returns true.
 */
using Penguin.Data;
using System;
using System.Reflection;

namespace Penguin.Data
{
    /// <summary>
    /// リアルタイムレート情報取得応答項目
    /// </summary>
    public struct Rate
    {
        /// <summary>
        /// レート都市名
        /// </summary>
        public string kind;

        /// <summary>
        /// 銘柄コード
        /// </summary>
        public string symbolCode;

        /// <summary>
        /// BIDレート
        /// </summary>
        public string bidRate;

        /// <summary>
        /// ASKレート
        /// </summary>
        public string askRate;

        /// <summary>
        /// Seq情報
        /// </summary>
        public string seq;

        /// <summary>
        /// 配信システムの計算時刻
        /// </summary>
        public string calcTime;

        /// <summary>
        /// MarketCondition
        /// </summary>
        public MarketConditions MarketCondition;

        /// <summary>
        /// 配信システムのパラメータ
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public Rate Parse(string[] data)
        {
            // A null or empty array yields a Rate with every field at its default, so its strings
            // stay null until HasValue is read.
            if (data == null || data.Length == 0) return new Rate();

            // Parse ignores the instance it is called on and reads positions 0 to 4, with ask
            // before bid; an array of 1 to 4 items throws IndexOutOfRangeException. Example:
            // {"S","T","A","B","Q"} gives askRate "A" and bidRate "B", while kind and
            // MarketCondition stay unset.
            return new Rate()
            {
                symbolCode = data[0],
                calcTime = data[1],
                askRate = data[2],
                bidRate = data[3],
                seq = data[4]
            };
        }

        /// <summary>
        /// 値が設定されているかどうか
        /// </summary>
        /// <returns></returns>
        public bool HasValue
        {
            get
            {
                foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (@field.GetValue(this) == null)
                    {
                        // MarketCondition is not of type String, so it is never replaced here.
                        if (@field.FieldType.Name == "String")
                        {
                            object obj = this;
                            @field.SetValue(obj, "");
                            this = (Rate)obj;
                        }
                    }
                }
                return true;
            }
        }
    }
}
