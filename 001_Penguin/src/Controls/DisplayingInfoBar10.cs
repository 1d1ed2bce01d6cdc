namespace Penguin.Controls
{
    /// <summary>
    /// Totals of the dealing history (HRSFX050001): lots, profit and loss, swap, settled profit
    /// and loss, and pips.
    /// </summary>
    public class DisplayingInfoBar10 : DisplayingInfoBar
    {
        public DisplayingInfoBar10()
            : base(new string[] { "InfoBar_TotalExecQty", "InfoBar_TotalProfitLoss", "InfoBar_TotalSwapProfitLoss", "InfoBar_TotalSettleProfitLoss", "InfoBar_TotalPipProfitLoss" })
        {
        }

        public void UpdateData(string totalExecQty, string totalProfitLoss, string totalSwapProfitLoss, string totalSettleProfitLoss, string totalPipProfitLoss)
        {
            SetValues(totalExecQty, totalProfitLoss, totalSwapProfitLoss, totalSettleProfitLoss, totalPipProfitLoss);
        }
    }
}
