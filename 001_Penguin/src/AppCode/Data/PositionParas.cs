/*
 * Represents one open position, with its ID, pair, amounts, rates, profit figures and close
 * settings held as strings, an integer sell/buy type and a selection flag. Clone gives a
 * field-by-field copy, which ChangeOrderParas.Clone uses when it copies a change request.
 */
namespace Penguin.AppCode.Data
{
    public class PositionParas
    {
        public bool IsSelected;
        public string positionID;
        public string currencyPair;
        public string currencyPairCode;
        /// <summary>
        /// The only integer field; the other values are kept as text.
        /// </summary>
        public int sellBuyType;
        public string dealingLotNumber;
        public string transferAmount;
        public string remainLotNumber;
        public string dealingPrice;
        public string appraisalRate;
        public string pipProfitLoss;
        public string positionProfitLoss;
        public string unrealizedSwap;
        public string appraisalProfitLoss;
        public string dealingDateTime;
        public string closeLimit;
        public string closeStopLoss;
        public string closeTrail;
        public string positionLockStatus;

        /// <summary>
        /// Copies each value by assignment. Strings are immutable and sellBuyType is a value type,
        /// so the copy shares nothing that can change under it. A new field has to be assigned here
        /// too, or copies made for a change request will lose it.
        /// </summary>
        public PositionParas Clone()
        {
            PositionParas positionParas = new PositionParas();

            positionParas.appraisalProfitLoss = appraisalProfitLoss;
            positionParas.appraisalRate = appraisalRate;
            positionParas.closeLimit = closeLimit;
            positionParas.closeStopLoss = closeStopLoss;
            positionParas.closeTrail = closeTrail;
            positionParas.transferAmount = transferAmount;
            positionParas.currencyPair = currencyPair;
            positionParas.currencyPairCode = currencyPairCode;
            positionParas.dealingDateTime = dealingDateTime;
            positionParas.dealingLotNumber = dealingLotNumber;
            positionParas.dealingPrice = dealingPrice;
            positionParas.pipProfitLoss = pipProfitLoss;
            positionParas.positionID = positionID;
            positionParas.positionProfitLoss = positionProfitLoss;
            positionParas.remainLotNumber = remainLotNumber;
            positionParas.sellBuyType = sellBuyType;
            positionParas.unrealizedSwap = unrealizedSwap;
            positionParas.positionLockStatus = positionLockStatus;

            return positionParas;
        }
    }
}
