namespace Penguin.AppCode
{
    /// <summary>
    /// Painting of the setting grids.
    /// </summary>
    public static class ControlStyleHelper
    {
        /// <summary>
        /// The screens paint their cells with the theme's own colours (ThemeManager) whenever the
        /// system draws with visual styles, so the custom scheme is always on.
        /// </summary>
        public static bool IsCustomSchemeEnabled()
        {
            return true;
        }
    }
}
