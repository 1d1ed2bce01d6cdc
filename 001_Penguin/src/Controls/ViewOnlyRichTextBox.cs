/*
 * Keeps a RichTextBox from taking focus by turning each set-focus message into a kill-focus
 * message before the base handles it. Message 0x20 is answered with an arrow cursor and not passed
 * on.
 */
using System.Windows.Forms;

namespace Penguin.Controls
{
    public class ViewOnlyRichTextBox : RichTextBox
    {
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETFOCUS)
            {
                m.Msg = WM_KILLFOCUS;
            }
            if (m.Msg == 0x20)
            {
                // Returning here keeps the base control from choosing its own cursor for this
                // message.
                Cursor.Current = Cursors.Arrow;
                return;
            }
            #region base.WndProc
            base.WndProc(ref m);
            #endregion
        }

       
    }
}
