using System.Collections.Generic;
using Penguin.AppCode.Data.Order;
using Penguin.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// Sends a quick order's reverse (doten) or settle request (OrderRequestData) through JsonData
    /// and writes the result back into the same object. Called on a worker thread.
    /// </summary>
    public static class OrderRequestSender
    {
        /// <summary>
        /// Closes at market every position of data.SymbolCode on the side data.SellBuyType ("1"
        /// buy positions, closed at the bid; "2" sell positions, at the ask). With ButtonType 0
        /// (doten) a market order of data.Lot on the other side follows. ResultCode: "02"
        /// accepted (OrderNumber = the order to watch, OrderCount how many were placed), "09" the
        /// spread was too wide, "01" refused (ResultMessage tells why).
        /// </summary>
        public static void SendOrder(OrderRequestData data)
        {
            if (data == null)
            {
                return;
            }
            string code;
            string message;
            List<string> closeIds;
            JsonData.PCAPIAllExit(data.SymbolCode, data.SellBuyType, out code, out message, out closeIds);
            if (!SetResult(data, code, message))
            {
                return;
            }
            closeIds = closeIds ?? new List<string>();
            data.OrderNumber = closeIds.Count > 0 ? closeIds[0] : string.Empty;
            data.OrderCount = closeIds.Count.ToString();
            if (data.ButtonType != 0)
            {
                return;
            }

            decimal lot;
            if (!decimal.TryParse(data.Lot, out lot) || lot <= 0)
            {
                // Nothing to open again: the reverse stops at the close.
                return;
            }
            InputOrder order = new InputOrder();
            order.OrderSubId = ((int)Common.OrderSubID.Normal).ToString();
            order.SymbolCode = data.SymbolCode;
            order.OrderQty = lot.ToString();
            order.OrderType = "1";
            order.Side = data.SellBuyType == "1" ? "2" : "1";
            order.Straddle = "1";
            order.OpenClose = OrderHelper.CheckDealKind(1, (int)Common.OrderSubID.Normal).ToString();
            order.SlippagePrice = data.AllowedSlip;
            order.AcceptSpread = data.AcceptSpread;
            order = JsonData.CheckNewOrderTypeAndSetClientRate(order);
            decimal health;
            string orderId;
            JsonData.SendOrder(order, out code, out message, out health, out orderId);
            if (!SetResult(data, code, message))
            {
                return;
            }
            data.OrderNumber = orderId ?? string.Empty;
            data.OrderCount = string.IsNullOrEmpty(orderId) ? "0" : "1";
        }

        private static bool SetResult(OrderRequestData data, string code, string message)
        {
            if (code == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
            {
                data.ResultCode = OrderRequestData.RESULT_ACCEPTED;
                data.ResultMessage = message ?? string.Empty;
                return true;
            }
            data.ResultCode = code == ApplicationErrorCode.s_SpreadError ? OrderRequestData.RESULT_SPREAD : OrderRequestData.RESULT_ERROR;
            data.ResultMessage = message ?? string.Empty;
            return false;
        }
    }
}
