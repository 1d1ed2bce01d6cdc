using Penguin.AppCode.Data.Order;

namespace Penguin.AppCode
{
    /// <summary>
    /// Sends a quick order window's close of the positions of one pair and side (OrderRequestData) as
    /// the bulk close fill-or-kill request (JsonData.PCAPIExecuteAllSettlementFOK) and writes the result
    /// back into it: RESULT_ACCEPTED with the first order id and the order count when the server
    /// answers "6", else RESULT_ERROR with the error text.
    /// </summary>
    public static class OrderRequestSender
    {
        public static void SendOrder(OrderRequestData data)
        {
            AllSettlementFOKRequest row = new AllSettlementFOKRequest
            {
                SymbolCode = data.SymbolCode,
                BuySellType = data.SellBuyType,
                CheckQtyFlg = data.QuantityType,
                AllSettlementQty = data.Lot,
                OrderSubId = ((int)Common.OrderSubID.Normal).ToString(),
                OrderType = data.OrderType,
                Price = data.Price,
                SlippagePrice = data.AllowedSlip,
                AcceptSpread = data.AcceptSpread,
                ClientTickId = data.SequenceNumber,
                ClientTickCalcDateTime = data.CalcTime,
            };
            JsonData.PCAPIExecuteAllSettlementFOK(row);
            data.ResultMessage = row.errorInfo ?? string.Empty;
            data.OrderCount = row.OrderIdsCnt ?? string.Empty;
            data.OrderNumber = row.OrderIds != null && row.OrderIds.Count > 0 ? row.OrderIds[0] : string.Empty;
            data.ResultCode = row.returnCode == "6" ? OrderRequestData.RESULT_ACCEPTED : OrderRequestData.RESULT_ERROR;
        }
    }
}
