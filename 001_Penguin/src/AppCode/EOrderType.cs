namespace Penguin.AppCode
{
    /// <summary>
    /// The execution conditions of the default-value page of the setting dialog (InitValue), under
    /// the names that page gives them. Each is a Common.OrderType, so that Common.dicOrderType
    /// gives its text: Market is the market order, the others follow the order data in its order.
    /// All_Or_None, Fill_And_Kill and Immediate_Or_Cancel are the three that turn order method 1
    /// into 7 (InitValue.GetValue).
    /// </summary>
    public enum EOrderType
    {
        Market = Common.OrderType.Market,
        Open = Common.OrderType.Limit,
        Aggressive = Common.OrderType.Stop,
        Passive = Common.OrderType.Trail,
        Market_Levle_5 = Common.OrderType.Streamming,
        All_Or_None = Common.OrderType.TimeSpecMakert,
        Fill_And_Kill = Common.OrderType.TimeSpecLimit,
        Immediate_Or_Cancel = Common.OrderType.TimeSpecStopLoss
    }
}
