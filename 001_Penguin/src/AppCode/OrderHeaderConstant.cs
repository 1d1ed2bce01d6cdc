namespace Penguin.AppCode
{
    /// <summary>
    /// Keys in Penguin.Languages.Order of the IF-DONE order panel titles, the same keys the new
    /// IF-DONE panel (Controls.HRSFX060000.IFDONE) reads.
    /// </summary>
    public static class OrderHeaderConstant
    {
        public const string IfHeaderTitle = "R_If";
        public const string DoneHeaderTitle = "R_Done";
        public const string DoneTrailHeaderTitle = "R_Range";
        public const string DoneExeConditionTitle = "R_Exe_Condition";
        /// <summary>
        /// Stop label when the DONE side sells.
        /// </summary>
        public const string DoneBidStop = "R_Sell_Bid_Stop";
        /// <summary>
        /// Stop label when the DONE side buys.
        /// </summary>
        public const string DoneAskStop = "R_Buy_Bid_Stop";
    }
}
