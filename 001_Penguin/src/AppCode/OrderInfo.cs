namespace Penguin.AppCode
{
    /// <summary>
    /// Codes of a dealing in the auto-updating dealing history (HRSFX050005): its cross order
    /// (straddle, on Common.CrossOrder) and its dealing type (settleType).
    /// </summary>
    public static class OrderInfo
    {
        public enum GetType
        {
            CROSS = (int)Common.CrossOrder.WithCrossOrder,
            CLOSE = (int)Common.CrossOrder.WithoutCrossOrder,
        }

        public enum GetDealingType
        {
            MANUAL = 1,
            AUTO = 2,
        }
    }
}
