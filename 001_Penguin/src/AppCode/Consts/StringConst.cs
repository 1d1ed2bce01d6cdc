namespace Penguin.AppCode.Consts
{
    /// <summary>
    /// Characters removed from or put into formatted texts.
    /// </summary>
    public static class StringConst
    {
        /// <summary>
        /// The thousands separator of a formatted number ("1,000").
        /// </summary>
        public const string COMMA = ",";
    }
}
