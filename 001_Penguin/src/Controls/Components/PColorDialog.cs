using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.Components
{
    /// <summary>
    /// Colour dialog that opens above every other window, optionally at a given screen point.
    /// </summary>
    public class PColorDialog : ColorDialog
    {
        /// <summary>
        /// Opens the dialog on top of all windows at the mouse pointer.
        /// </summary>
        public DialogResult ShowOnTopDialog()
        {
            return ShowOnTopDialog(Cursor.Position);
        }

        /// <summary>
        /// Opens the dialog on top of all windows with its top-left corner near location. The
        /// dialog is owned by an invisible topmost window placed there, which is closed again when
        /// the dialog returns.
        /// </summary>
        public DialogResult ShowOnTopDialog(Point location)
        {
            using (Form owner = new Form())
            {
                owner.StartPosition = FormStartPosition.Manual;
                owner.FormBorderStyle = FormBorderStyle.None;
                owner.ShowInTaskbar = false;
                owner.Location = location;
                owner.Size = new Size(1, 1);
                owner.Opacity = 0;
                owner.TopMost = true;
                owner.Show();
                return ShowDialog(owner);
            }
        }
    }
}
