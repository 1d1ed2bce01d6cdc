namespace Penguin.AppCode
{
    /// <summary>
    /// Texts of the history totals.
    /// </summary>
    public static class PCHARS
    {
        /// <summary>Shown in a total before a search has filled it.</summary>
        public const string AMOUNT_INIT_VALUE = "---";
    }
}
