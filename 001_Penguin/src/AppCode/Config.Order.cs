namespace Penguin.AppCode
{
    public partial class Config
    {
        /// <summary>
        /// The look of the order entry boxes (FontColor, BoldFont): the current theme.
        /// </summary>
        public static ThemeManager GetSettingsInfo()
        {
            return ThemeManager.GetInstance();
        }
    }
}
