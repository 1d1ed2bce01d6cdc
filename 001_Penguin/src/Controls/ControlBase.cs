using System;
using System.Windows.Forms;


using System.Globalization;
using System.Runtime.InteropServices;



namespace Penguin.Controls
{
    /// <summary>
    /// The theme, language and tooltip hooks do nothing by default. Derived controls override the
    /// ones they need.
    /// </summary>
    public class ControlBase : UserControl
    {
        private bool _preventUpdate;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateNative(IntPtr hWndLock);

        /// <summary>
        /// user32's LockWindowUpdate. Where user32 has no such entry (Mono's Windows Forms, which
        /// the tests run under), nothing is locked and false is returned.
        /// </summary>
        public static bool LockWindowUpdate(IntPtr hWndLock)
        {
            try
            {
                return LockWindowUpdateNative(hWndLock);
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        public ControlBase()
            : base()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            _preventUpdate = false;
        }
 
        //When change theme all controls must be repaint ==> virtual function
        public virtual void ApplyTheme(int theme)
        {

        }

        public virtual void ApplyLanguage(System.Globalization.CultureInfo info)
        {

        }

        public virtual void Tooltip(bool enable) {
        }
        /// <summary>
        /// The flag is only stored here. Nothing in this class reads it.
        /// </summary>
        public bool PreventUpdate
        {
            get { return _preventUpdate; }
            set { _preventUpdate = value; }
        }


        /// <summary>
        /// wParam 0 stops redrawing, so every call must be paired with ResumeDrawing. Reading
        /// Handle creates the window if it does not exist yet.
        /// </summary>
        public static void SuspendDrawing(Control parent)
        {
            SendMessage(parent.Handle, (int)WinAPI.WindowsMessages.WM_SETREDRAW, 0, 0);
        }

        public static void ResumeDrawing(Control parent)
        {
            // wParam 1 re-enables drawing but does not repaint, so callers invalidate the control
            // afterwards.
            SendMessage(parent.Handle, (int)WinAPI.WindowsMessages.WM_SETREDRAW, 1, 0);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }

    }
}
