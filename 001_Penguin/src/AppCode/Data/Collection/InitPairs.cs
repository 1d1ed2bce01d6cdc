namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Currency codes of the pair texts ("USD/JPY"): the dollar code, and the yen quote appended to a
    /// currency to name its yen pair.
    /// </summary>
    public static class InitPairs
    {
        public const string Brand_Code_USD = "USD";
        public const string Brand_Code_JPY = "/JPY";
    }
}
