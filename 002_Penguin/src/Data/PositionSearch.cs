using System.Collections.Generic;

namespace Penguin.Data
{
    /// <summary>
    /// One open position, as the position search reply (positiontSearchDtos) and the ORD push (pos)
    /// give it. YenConvertRate is not sent; the client keeps the rate it converts P/L to yen with.
    /// </summary>
    public struct PositionSearch
    {
        public string PositionId;
        public string Version;
        public string SymbolCode;
        public string Side;
        public string EntryCiOrderId;
        public string ExecDateTime;
        public string PositionQty;
        public string ExitPossibleQty;
        public string ExecPrice;
        public string EvaluationPrice;
        public string UnfixedYenProfitLoss;
        public string PipProfitLoss;
        public string OpenSwapProfitLoss;
        public string TotalProfitLoss;
        public string CheckSettlementFlag;
        public string PositionLockStatus;
        public string YenConvertRate;
        public string ProfitLossUnit;
        /// <summary>
        /// Where the chart draws the position's label, as a ratio of the chart width.
        /// </summary>
        public string RatioImgX;
        public List<string> SettleLimits;
        public List<string> SettleStops;
        public List<string> SettleTrails;
    }
}
