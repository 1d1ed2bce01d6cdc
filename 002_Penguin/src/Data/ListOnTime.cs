using Penguin.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Penguin.Data
{
    /// <summary>
    /// 時限注文リスト
    /// </summary>
    public struct ListOnTime
    {
        /// <summary>
        /// IDリスト
        /// </summary>
        public List<string> Ids;

        /// <summary>
        /// クローズ時IDリスト
        /// </summary>
        public List<string> CloseIds;

        /// <summary>
        /// クローズ制限時間
        /// </summary>
        public int countTime;

        /// <summary>
        /// オープン制限時間
        /// </summary>
        public int countOpenTime;

        /// <summary>
        /// 文種別
        /// </summary>
        public string type;

        /// <summary>
        /// パッケージ取引かどうか
        /// </summary>
        public bool isPackage;

        /// <summary>
        /// 多重注文OK制限かどうか
        /// </summary>
        public bool isMany;

        /// <summary>
        /// リスト(IDs)に含んでいるかどうか
        /// </summary>
        /// <param name="Id">注文ID</param>
        /// <returns></returns>
        public bool Contains(string Id)
        {
            // Creates an empty list on the first call. Because this is a struct, the new list
            // stays only on the variable the call was made on.
            if (Ids == null)
                Ids = new List<string>();

            // Compared with the list's default equality, so null matches a null entry.
            if (Ids.Contains(Id))
                return true;

            // False when the list was just created or holds no matching ID.
            return false;
        }

        /// <summary>
        /// リスト(CloseIds)に含んでいるかどうか
        /// </summary>
        /// <param name="Id">注文ID</param>
        /// <returns></returns>
        public bool ContainClose(string Id)
        {
            // Creates the list on the first call, on this struct value only.
            if (CloseIds == null)
                CloseIds = new List<string>();

            if (CloseIds.Contains(Id))
            {
                // Returns true only while countTime is 0. The increment makes every later call
                // false until countTime is set back to 0.
                if (countTime == 0)
                {
                    // Changes countTime on this struct value only. A copy keeps its old count.
                    countTime += 1;
                    return true;
                }
            }
            // False when the ID is absent or countTime is not 0.
            return false;
        }

    }
}
