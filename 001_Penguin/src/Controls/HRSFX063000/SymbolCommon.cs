using Penguin.AppCode;

namespace Penguin.Controls.HRSFX063000
{
    /// <summary>
    /// Side codes of the position shown in the close panel (Common.SellBuyType).
    /// </summary>
    public static class SymbolCommon
    {
        public enum SELLBUY_TYPE
        {
            BUY = Common.SellBuyType.Buy,
            SELL = Common.SellBuyType.Sell
        }
    }
}
