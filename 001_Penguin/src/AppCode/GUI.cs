using Penguin.AppCode.Data.Setting;

namespace Penguin.AppCode
{
    /// <summary>
    /// Design choices of the message dialogs that follow the theme.
    /// </summary>
    public static class GUI
    {
        /// <summary>
        /// Design of a dialog with AutoDesign set: 2 is the dark design (the dark theme, index 0),
        /// 1 the light one.
        /// </summary>
        public static int AsaviewAutoDesignType
        {
            get { return AppConfig.Instance.Theme == ThemeManager.Dark ? 2 : 1; }
        }
    }
}
