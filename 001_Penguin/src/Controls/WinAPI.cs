namespace Penguin.Controls
{
    /// <summary>
    /// Win32 message numbers sent with ControlBase.SendMessage.
    /// </summary>
    public class WinAPI
    {
        public enum WindowsMessages
        {
            WM_SETREDRAW = 0x000B
        }
    }
}
