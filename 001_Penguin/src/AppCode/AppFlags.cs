namespace Penguin.AppCode
{
    /// <summary>
    /// Edition flags of the history screens.
    /// </summary>
    public static class AppFlags
    {
        /// <summary>
        /// Colour table of the edition; with 2 the selected text keeps the theme's colour.
        /// </summary>
        public static int sIsColorTable80 = 1;
    }
}
