/*
 * Holds the settings for opening a new order: three integer codes that start at -1, exposed
 * through plain properties, and a list of per-order data entries.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data
{
    public class OpenOrderParas
    {
        private int m_OrderMethod = -1;
        private int m_CurrencyPairCode = -1;
        private int m_CrossOrder = -1;

        public int OrderMethod
        {
            get { return m_OrderMethod; }
            set { m_OrderMethod = value; }
        }

        public int CurrencyPairCode
        {
            get { return m_CurrencyPairCode; }
            set { m_CurrencyPairCode = value; }
        }

        public int CrossOrder
        {
            get { return m_CrossOrder; }
            set { m_CrossOrder = value; }
        }

        /// <summary>
        /// Null until assigned through LstOrderData, since no instance creates the list itself.
        /// </summary>
        private List<OrderData> m_LstOrderData;

        public List<OrderData> LstOrderData
        {
            get { return m_LstOrderData; }
            set { m_LstOrderData = value; }
        }
    }
}
