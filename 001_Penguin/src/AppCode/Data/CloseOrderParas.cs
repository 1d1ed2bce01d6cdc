/*
 * Carries the inputs and display values for closing one position, mostly as strings. Its integer
 * codes start at -1 and its order type starts at 2.
 */
namespace Penguin.AppCode.Data
{
    public class CloseOrderParas
    {
        public int orderType = 2;
        public int orderMethod = -1;

        public string currencyPairCode;
        public string currencyPairText;
        public string lotValue;
        public string specRateValue;
        public int exeCondition = -1;
        public int expiration = -1;
        public string positionID;
        public string remainedLOT;
        public string closedLOT;
        public string dealtPrice;
        public string specTime;
        public string hour;
        public string minute;
        public string trailMargin;
        public string dtpkExpiration;
        public string activePrice = string.Empty;
        public string specRateOCO2;
        public string appraisalProfitLoss;
        public string expectedProfitLoss;
        public string tradeUnit;
        public string dealingDateTime;

        /// <summary>
        /// The arguments are compared in reverse, so sorting gives descending position ID by string
        /// order; for example, "9" comes before "10".
        /// </summary>
        public static int ComparePositionID(CloseOrderParas orderX, CloseOrderParas orderY)
        {
            return orderY.positionID.CompareTo(orderX.positionID);
        }
    }
}
