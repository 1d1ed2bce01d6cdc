namespace Penguin.AppCode
{
    /// <summary>
    /// The window font sizes as Workspace.FontSize holds them, smallest first (small, standard,
    /// large, extra large, largest).
    /// </summary>
    public enum FontSizeIndex
    {
        Small = 0,
        Normal = 1,
        Large = 2,
        ExtraLarge = 3,
        SuperLarge = 4
    }
}
