/*
 * Holds the currency pair, lot, specified rate and codes for a single order, with the order type
 * starting at 2 and the other codes at -1.
 */
namespace Penguin.AppCode.Data
{
    /// <summary>
    /// Summary description for OrderItem.
    /// </summary>
    public class OrderItem
    {
        public int orderType = 2;
        public int orderMethod = -1;

        public string currencyPairCode;
        public string currencyPairText;

        public string lotValue;
        public string specRateValue;
        public int exeCondition = -1;

        public OrderItem()
        {
        }
    }
}
