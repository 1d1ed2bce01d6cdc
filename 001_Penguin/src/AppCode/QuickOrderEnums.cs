namespace Penguin.AppCode
{
    /// <summary>
    /// What the close buttons of the quick orders do, as QuickOrderSetting.SetOrderSubID holds
    /// it: 1 settles the positions of the pair, 2 sends a reverse (doten) order for them.
    /// </summary>
    public enum SUBORDER
    {
        ALL_POSI_SETTLEMENT = 1,
        PIECE_CLEARAN = 2,
        AcceptAll = ALL_POSI_SETTLEMENT
    }

    /// <summary>
    /// Expiry of the settling legs of the standard quick order: good till cancelled (3).
    /// </summary>
    public enum OrderApproveType
    {
        DAY = Common.Expiration.GTC
    }
}
