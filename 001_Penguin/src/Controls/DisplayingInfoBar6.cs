namespace Penguin.Controls
{
    /// <summary>
    /// Totals of the cash-flow history (HRSFX050003): withdrawn, deposited and net amount.
    /// </summary>
    public class DisplayingInfoBar6 : DisplayingInfoBar
    {
        public DisplayingInfoBar6()
            : base(new string[] { "InfoBar_TotalFoundAmount", "InfoBar_TotalDepositAmount", "InfoBar_TotalNetAmount" })
        {
        }

        public void UpdateData(string totalFoundAmount, string totalDepositAmount, string totalNetAmount)
        {
            SetValues(totalFoundAmount, totalDepositAmount, totalNetAmount);
        }
    }
}
