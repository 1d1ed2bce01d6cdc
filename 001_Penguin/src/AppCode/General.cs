namespace Penguin.AppCode
{
    /// <summary>
    /// The display mode of the main window.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// True when the program runs as its first, standard variant (ProgramVariant.Current 1); the other
        /// variants give the toolbar room for the shadow image below it.
        /// </summary>
        public static bool IdentifyStandardMode()
        {
            return ProgramVariant.Current == 1;
        }
    }
}
