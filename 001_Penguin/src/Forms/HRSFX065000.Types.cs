namespace Penguin.Forms
{
    public partial class HRSFX065000 : OrderForm
    {
        /// <summary>
        /// Side of a summary row (the side column holds Common.SellBuyType codes).
        /// </summary>
        private enum WorkingStatus
        {
            BUY = Penguin.AppCode.Common.SellBuyType.Buy,
            SELL = Penguin.AppCode.Common.SellBuyType.Sell
        }

        /// <summary>
        /// The close-all request on its way: the reply's message id and text, and the ids of the close orders.
        /// </summary>
        private class OrderResult<T>
        {
            public string MessageId;
            public string MessageString;
            public System.Collections.Generic.List<string> OrderIds;
        }
    }
}
