namespace Penguin.Controls
{
    /// <summary>
    /// States of a window attached to the main window (MDIForm.AttachedState).
    /// </summary>
    public static class TabMDI
    {
        public enum TAB_STATE
        {
            NORMAL = 0,
            MINIMIZE = 1,
            MAXIMIZE = 2
        }
    }
}
