using System.Collections.Generic;

namespace Penguin.AppCode.Data.Order
{
    /// <summary>
    /// Result of a quick order's reverse (doten) or settle request, as EAcceptResult reads
    /// ResultCode.
    /// </summary>
    public enum EAcceptResult
    {
        Success = 0,
        Failure = 1
    }

    /// <summary>
    /// A quick order's reverse (doten) or settle request for the positions of one pair, filled by
    /// the window, sent by OrderRequestSender.SendOrder, which writes the result fields back into
    /// the same object. The three quick order windows name the same fields differently; those
    /// names are kept here as aliases of the fields they stand for.
    /// </summary>
    public class OrderRequestData
    {
        #region Request
        /// <summary>
        /// The side of the positions the request closes: "1" buy positions (closed at the bid),
        /// "2" sell positions (closed at the ask).
        /// </summary>
        public string SellBuyType;
        public string SymbolCode;
        public string OrderType;
        /// <summary>
        /// The quote (sequence number and calculation time) the order is taken at.
        /// </summary>
        public string SequenceNumber;
        public string CalcTime;
        public string TradeType;
        /// <summary>
        /// 0 reverses the positions (closes them and opens the other side), 1 only settles them.
        /// </summary>
        public int ButtonType;
        /// <summary>
        /// "1" closes Lot units, "2" every position of the pair.
        /// </summary>
        public string QuantityType;
        public string Lot;
        public string Price;
        public string AllowedSlip;
        public string AcceptSpread;
        /// <summary>
        /// Watches the order until it is executed and then shows the result.
        /// </summary>
        public OrderResultWatcher ExecutionMonitor;
        public object RequestData;
        public int ProcessType;
        public List<string> ErrorInfo;
        #endregion

        #region Result
        /// <summary>
        /// "01" error (ResultMessage tells why), "02" accepted; OrderNumber and OrderCount then
        /// tell the order placed.
        /// </summary>
        public string ResultCode = string.Empty;
        public string ResultMessage = string.Empty;
        public string OrderNumber = string.Empty;
        public string OrderCount = string.Empty;
        /// <summary>
        /// HRSFX067002's name of ButtonType (0 doten, other settle).
        /// </summary>
        public int require_confirm { get { return ButtonType; } set { ButtonType = value; } }

        public const string RESULT_ERROR = "01";
        public const string RESULT_ACCEPTED = "02";
        public const string RESULT_SPREAD = "09";

        public int AcceptResult
        {
            get { return ResultCode == "02" ? (int)EAcceptResult.Success : (int)EAcceptResult.Failure; }
        }
        #endregion

        #region Other names of the fields
        public string Dates { get { return OrderType; } set { OrderType = value; } }
        public string OrderNo { get { return SequenceNumber; } set { SequenceNumber = value; } }
        public string DoGC { get { return TradeType; } set { TradeType = value; } }
        public int OrderClosed { get { return ButtonType; } set { ButtonType = value; } }
        public string Type { get { return QuantityType; } set { QuantityType = value; } }
        public string SetKOK { get { return Lot; } set { Lot = value; } }
        public string Rate { get { return Price; } set { Price = value; } }
        public string Slip { get { return AllowedSlip; } set { AllowedSlip = value; } }
        public string Sprd { get { return AcceptSpread; } set { AcceptSpread = value; } }
        public OrderResultWatcher win { get { return ExecutionMonitor; } set { ExecutionMonitor = value; } }
        public OrderResultWatcher OrderWatcher { get { return ExecutionMonitor; } set { ExecutionMonitor = value; } }
        public OrderResultWatcher quickOrderMarginRefresher { get { return ExecutionMonitor; } set { ExecutionMonitor = value; } }
        public string Command { get { return ResultCode; } set { ResultCode = value; } }
        public string ERROR { get { return ResultCode; } set { ResultCode = value; } }
        public string Message { get { return ResultMessage; } set { ResultMessage = value; } }
        public string exMsg { get { return ResultMessage; } set { ResultMessage = value; } }
        public string OrderId { get { return OrderNumber; } set { OrderNumber = value; } }
        public string orderId { get { return OrderNumber; } set { OrderNumber = value; } }
        public string result { get { return OrderCount; } set { OrderCount = value; } }
        #endregion
    }
}
