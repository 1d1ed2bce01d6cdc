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

        /// <summary>
        /// Extended window style that paints a window and its children double-buffered.
        /// </summary>
        public const uint WS_EX_COMPOSITED = 0x02000000;
    }
}
