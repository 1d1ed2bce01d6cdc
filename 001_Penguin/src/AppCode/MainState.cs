namespace Penguin.AppCode
{
    /// <summary>
    /// Look of the controls that draw their own outline (UserControl2).
    /// </summary>
    public enum APP_STYLE
    {
        With3D
    }

    /// <summary>
    /// State of the application that the shared controls read while they paint. Nothing changes
    /// the style while the program runs, so the outlines are always drawn.
    /// </summary>
    public static class MainState
    {
        public static APP_STYLE appStyle3D = APP_STYLE.With3D;
    }
}
