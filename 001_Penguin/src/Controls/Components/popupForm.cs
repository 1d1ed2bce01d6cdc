/*
 * Shows an NCalendar in a drop-down with no margin, padding or shadow, fixing the drop-down's size
 * from the calendar's size when it is built.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Penguin.Controls.Components
{
    public class popupForm : ToolStripDropDown
    {
        public NCalendar control;
        public popupForm()
        {
            control = new NCalendar();
            ToolStripControlHost toolStripControlHost = new ToolStripControlHost(control);
            toolStripControlHost.Margin = new Padding(0, 0, 0, 0);
            this.TabStop = true;
            this.Items.Add(toolStripControlHost);
            this.DropShadowEnabled = false;
            this.Padding = new Padding(0, 0, 0, 0);
            // The minimum and maximum bounds pin the size to the calendar's size at construction,
            // with one spare pixel of height; a later calendar resize is not followed.
            this.MinimumSize = new Size(control.Width, control.Height);
            this.MaximumSize = new Size(control.Width, control.Height + 1);
        }
        public void ApplyLanguage(CultureInfo info)
        {
            control.ApplyLanguage(info);
        }
    }
}
