/*
 * Describes an existing order mostly as strings, with its integer codes starting at -1.
 * ChangeOrderParas keeps a list of these and copies them through Clone.
 */
namespace Penguin.AppCode.Data
{
    public class OrderParas
    {
        public int orderMethod = -1;
        public int sellBuyType = -1;
        public int orderType = -1;
        public int crossOrder = -1;

        public string OrderID;
        public string OrderStatus;
        public string currencyPair;
        public string currencyPairCode;
        public string specifiedRate;
        public string trail;
        public string lotNumber;
        public string orderMarginAmount;
        public string orderAcceptanceDateTime;
        public int executionCondition = -1;
        public int expirationType = -1;
        public string expirationText;

        public string specifyingTime;
        public string allowedSlip;

        public string pipSpread;

        public string activePrice;
        public string activeDateTime;

        /// <summary>
        /// Held as text here, unlike the integer repeat interval in OrderData.
        /// </summary>
        public string repeatInteval;
        public string repeatEndDate;

        /// <summary>
        /// Builds a new instance with an object initializer that copies the fields one by one.
        /// Strings are immutable, so sharing their references still gives an independent copy. A
        /// field added to the class must also be added here, or ChangeOrderParas.Clone will drop
        /// it.
        /// </summary>
        public OrderParas Clone()
        {
            OrderParas orderParas = new OrderParas
            {
                allowedSlip = this.allowedSlip,
                crossOrder = this.crossOrder,
                currencyPair = this.currencyPair,
                currencyPairCode = this.currencyPairCode,
                executionCondition = this.executionCondition,
                expirationText = this.expirationText,
                expirationType = this.expirationType,
                lotNumber = this.lotNumber,
                OrderID = this.OrderID,
                orderAcceptanceDateTime = this.orderAcceptanceDateTime,
                orderMarginAmount = this.orderMarginAmount,
                orderMethod = this.orderMethod,
                orderType = this.orderType,
                sellBuyType = this.sellBuyType,
                specifiedRate = this.specifiedRate,
                specifyingTime = this.specifyingTime,
                trail = this.trail,
                pipSpread = this.pipSpread,
                activePrice = this.activePrice,
                activeDateTime = this.activeDateTime,
                repeatInteval = this.repeatInteval,
                repeatEndDate = this.repeatEndDate
            };
            return orderParas;
        }
    }
}
