namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// One saved row of the smart order list (ListOrderSetting.RowList): its grid index, whether
    /// it is checked, the pair, the lot, the cross-order (straddle) value and the side.
    /// ApplicationSettingManager drops rows whose pair is no longer offered and lowers the
    /// following indexes.
    /// </summary>
    public class GridViewRowSetting
    {
        public GridViewRowSetting()
        {
            SymbolCode = string.Empty;
            Lot = string.Empty;
        }

        public int Index { get; set; }

        public bool IsCheck { get; set; }

        public string SymbolCode { get; set; }

        public string Lot { get; set; }

        public int Straddle { get; set; }

        public int SellBuy { get; set; }
    }
}
