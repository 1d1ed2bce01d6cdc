namespace Penguin.AppCode
{
    /// <summary>
    /// What became of the orders an order window sent (fj), as CommonUtility.ShowOrderResult words it:
    /// bwv whether the ORD push reported on them in time; bwu how many were watched, bwr how many were
    /// executed and bwo how many are still live; bwq the execution price (the highest when several),
    /// bwp the lowest when several orders were executed at different prices (then bww is set).
    /// </summary>
    public class fm
    {
        public bool bwv;
        public int bwu;
        public int bwr;
        public int bwo;
        public string bwq = string.Empty;
        public string bwp = string.Empty;
        public bool bww;
    }
}
