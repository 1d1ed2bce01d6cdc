namespace Penguin.AppCode.Business.CommonUse
{
    /// <summary>
    /// Fixed texts shown next to values.
    /// </summary>
    public static class Passage
    {
        /// <summary>
        /// Unit after a line width in LineWidthCombobox: widths are pen widths in pixels.
        /// </summary>
        public const string LineWidthUnit = "px";
    }
}
