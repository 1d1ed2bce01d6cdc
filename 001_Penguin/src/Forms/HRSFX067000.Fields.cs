namespace Penguin.Forms
{
    public partial class HRSFX067000
    {
        #region Position summary
        /// <summary>
        /// Connection id of this window in the control-data log: the form name, "th" and a GUID.
        /// </summary>
        private string th;

        /// <summary>
        /// Whether the summary shows the pips of the positions.
        /// </summary>
        private bool isShowPip = true;

        /// <summary>
        /// The average rate the pips of a converted position are counted from.
        /// </summary>
        private double averageRate;

        /// <summary>
        /// Decimal places of the current pair's rates.
        /// </summary>
        private int DecimalDegits
        {
            get { return m_DecimalDegit; }
        }

        /// <summary>
        /// Currency units of one lot of the current pair (1 while no pair is chosen), which the
        /// summary counts the positions' lots in.
        /// </summary>
        private decimal MinOrderLot
        {
            get
            {
                decimal lotAmount;
                if (ctr_Streaming == null || !decimal.TryParse(ctr_Streaming.GetMarketCondtion().LotAmount, out lotAmount) || lotAmount < 1)
                {
                    return 1;
                }
                return lotAmount;
            }
        }
        #endregion
    }
}
