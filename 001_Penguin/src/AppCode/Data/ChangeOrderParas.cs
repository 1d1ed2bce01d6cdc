/*
 * Carries a position, a list of orders and a boolean flag. The constructors store the given
 * objects by reference, and Clone builds an independent copy by cloning the position and each
 * order.
 */
using System.Collections.Generic;

namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Information used to change the order.
    /// </summary>
    public class ChangeOrderParas
    {
        public bool isChange;
        public PositionParas PositionParas;
        public List<OrderParas> ListOrderParas;

        public ChangeOrderParas()
        {
        }

        public ChangeOrderParas(PositionParas positionParas)
        {
            PositionParas = positionParas;
        }

        public ChangeOrderParas(List<OrderParas> lstOrderParas)
        {
            ListOrderParas = lstOrderParas;
        }

        public ChangeOrderParas(PositionParas positionParas, List<OrderParas> lstOrderParas)
        {
            PositionParas = positionParas;
            ListOrderParas = lstOrderParas;
        }

        /// <summary>
        /// Deep copy: a null position or list stays null in the copy, and a new list is filled with
        /// each order's own Clone. Edits to the copy leave the source untouched. A null entry in
        /// the list would throw here.
        /// </summary>
        public ChangeOrderParas Clone()
        {
            ChangeOrderParas changeOrderParas = new ChangeOrderParas();

            if (PositionParas != null)
            {
                changeOrderParas.PositionParas = PositionParas.Clone();
            }

            if (ListOrderParas != null)
            {
                changeOrderParas.ListOrderParas = new List<OrderParas>();
                foreach (var orderParas in ListOrderParas)
                {
                    changeOrderParas.ListOrderParas.Add(orderParas.Clone());
                }
            }

            return changeOrderParas;
        }
    }
}
