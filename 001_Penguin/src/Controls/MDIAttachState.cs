namespace Penguin.Controls
{
    /// <summary>
    /// State of an attached window inside its workspace (MDIControlPanel.AttachState), in the
    /// values of TabMDI.TAB_STATE. AWindowState is the normal, restored window.
    /// </summary>
    public enum MDIAttachState
    {
        AWindowState = TabMDI.TAB_STATE.NORMAL
    }
}
