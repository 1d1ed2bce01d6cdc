namespace Penguin.AppCode
{
    /// <summary>
    /// Order status codes of the order search and ORD push (orderStatus / os), by the names the order
    /// cache uses (OrderUpdateProcessor); the values are those of Common.OrderStatus. ORDER, KAKUTEI,
    /// HENKO_YOYAKU, KOSHINZUMI, TORIKESI_YOYAKU and TORIKESI_ERR are kept in the order list; CANCEL,
    /// SYORIZUMI and KEIKAKU are reported as finished.
    /// </summary>
    public enum OrderStatus
    {
        ORDER = Common.OrderStatus.ValidOrder,
        KAKUTEI = Common.OrderStatus.Standby,
        HENKO_YOYAKU = Common.OrderStatus.StandbyChange,
        KOSHINZUMI = Common.OrderStatus.BeingOrdered,
        TORIKESI_YOYAKU = Common.OrderStatus.BeingAccepted,
        TORIKESI_ERR = Common.OrderStatus.WaitRateDeliChange,
        CANCEL = Common.OrderStatus.Delete,
        SYORIZUMI = Common.OrderStatus.EstablishedOpen,
        KEIKAKU = Common.OrderStatus.Expired,
    }
}
