namespace Penguin.AppCode
{
    /// <summary>
    /// What became of the orders an order window sent (OrderResultWatcher), as
    /// CommonUtility.ShowOrderResult words it: Reported whether the ORD push reported on them in
    /// time; OrderCount how many were watched, ExecutedCount how many were executed and LiveCount
    /// how many are still live; ExecutionPrice the execution price (the highest when several),
    /// LowestPrice the lowest when several orders were executed at different prices (then
    /// PricesDiffer is set).
    /// </summary>
    public class OrderOutcome
    {
        public bool Reported;
        public int OrderCount;
        public int ExecutedCount;
        public int LiveCount;
        public string ExecutionPrice = string.Empty;
        public string LowestPrice = string.Empty;
        public bool PricesDiffer;
    }
}
