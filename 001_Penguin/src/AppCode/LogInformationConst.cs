namespace Penguin.AppCode
{
    /// <summary>
    /// Events the quick order windows write to the control-data log, as the streaming rate boxes
    /// name them.
    /// </summary>
    public static class LogInformationConst
    {
        public const string MouseDownAskOrder = "currencyControl_PriceBUYClick";
        public const string MouseDownBidOrder = "currencyControl_PriceSELLClick";
    }
}
