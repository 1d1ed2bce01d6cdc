using Penguin.Data;
using System.Collections.Generic;

namespace Penguin.Data
{
    /// <summary>
    /// ID情報
    /// </summary>
    public struct IDCollection
    {
        /// <summary>
        /// 注文番号一覧
        /// </summary>
        public List<string> orderIds;

        /// <summary>
        /// ポジションID一覧
        /// </summary>
        public List<string> positionIds;

        /// <summary>
        /// 注文を削除できるかどうか
        /// </summary>
        public bool CanClearOrder;
        
        /// <summary>
        /// 建玉を削除できるかどうか
        /// </summary>
        public bool CanClearPosition;

        /// <summary>
        /// 注文番号一覧
        /// </summary>
        public List<string> OrderIds { get => orderIds; set => orderIds = value; }

        /// <summary>
        /// ポジションID一覧
        /// </summary>
        public List<string> PositionIds { get => positionIds; set => positionIds = value; }

        /// <summary>
        /// リストを削除する
        /// </summary>
        public void Clear()
        {
            // With CanClearOrder set, orderIds must not be null, or Clear throws a
            // NullReferenceException.
            if (CanClearOrder)
                orderIds.Clear();

            // The positions are cleared on their own flag. One list can be cleared while the other
            // is kept.
            if (CanClearPosition)
                positionIds.Clear();
        }
    }
}
