using System.Collections.Generic;

namespace Penguin.AppCode.Data.Order
{
    /// <summary>
    /// One bulk close (fill or kill) of the positions of a pair and side, as JsonData.PCAPIExecuteAllSettlementFOK
    /// sends it; the result is written back into the same object.
    /// </summary>
    public class AllSettlementFOKRequest
    {
        #region Request
        public string SymbolCode;
        public string BuySellType;
        public string CheckQtyFlg;
        public string AllSettlementQty;
        public string OrderSubId;
        public string OrderType;
        public string Price;
        public string SlippagePrice;
        public string AcceptSpread;
        public string ClientTickId;
        public string ClientTickCalcDateTime;
        #endregion

        #region Result
        public string returnCode;
        public string errorInfo;
        public string OrderIdsCnt;
        public List<string> OrderIds;
        #endregion
    }
}
