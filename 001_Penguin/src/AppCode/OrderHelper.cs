namespace Penguin.AppCode
{
    /// <summary>
    /// Order-screen helpers that have no twin in JsonData (the sending itself is JsonData's).
    /// Partial, so other screens can add their own helpers of this name in a file of their own.
    /// </summary>
    public static partial class OrderHelper
    {
        /// <summary>
        /// The openClose of an order leg: a settling leg of a composite order (DONE 10,
        /// DONE_OCO1 14, DONE_OCO2 15) closes ("2"); any other leg opens, "1" when cross orders
        /// are allowed (straddle 1) and "3" otherwise (straddle 2, the opposite side's positions
        /// are settled first), as the one-click orders of the rate list build it.
        /// </summary>
        public static int CheckDealKind(int straddle, int orderSubId)
        {
            if (orderSubId == (int)Common.OrderSubID.DONE
                || orderSubId == (int)Common.OrderSubID.DONE_OCO1
                || orderSubId == (int)Common.OrderSubID.DONE_OCO2)
            {
                return 2;
            }
            return straddle == 2 ? 3 : 1;
        }
    }
}
