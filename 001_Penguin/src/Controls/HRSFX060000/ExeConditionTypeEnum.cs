namespace Penguin.Controls.HRSFX060000
{
    /// <summary>
    /// Execution conditions as the rate box (RateAndRateDiff) tells them apart, with the order
    /// type codes of Common.OrderType: the limit kinds take the pair's limit margin, the stop
    /// kinds its stop-loss margin, and the kinds without a limit price have no rate to convert.
    /// </summary>
    public enum ExeConditionTypeEnum
    {
        AtMarket = 1,
        Limit = 2,
        StopLoss = 3,
        SettlementAll = 9,
        Oneset = 10,
        OCO = 11,
        LoseProfit = 12,
        SecificSettlementAll = 13,
        IfDone = 17
    }
}
