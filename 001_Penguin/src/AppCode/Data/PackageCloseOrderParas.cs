/*
 * Groups what a batch close needs: the positions to close, per-order data, and an execution
 * condition and order method that start at -1.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data
{
    public class PackageCloseOrderParas
    {
        /// <summary>
        /// Both lists start null, so code reading ListPosition or ListOrderData must expect null
        /// until they are assigned.
        /// </summary>
        private List<PositionParas> m_ListPosition = null;
        private List<OrderData> m_ListOrderData = null;
        private int m_ExeCondition = -1;
        private int m_OrderMethod = -1;

        public List<OrderData> ListOrderData
        {
            get { return m_ListOrderData; }
            set { m_ListOrderData = value; }
        }

        public List<PositionParas> ListPosition
        {
            get { return m_ListPosition; }
            set { m_ListPosition = value; }
        }

        public int OrderMethod
        {
            get { return m_OrderMethod; }
            set { m_OrderMethod = value; }
        }

        public int ExeCondition
        {
            get { return m_ExeCondition; }
            set { m_ExeCondition = value; }
        }
    }
}
