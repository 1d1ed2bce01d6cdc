using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Tab control of the setting dialogs (sound settings, trend line settings). With an owner-drawn
    /// DrawMode it paints the tab headers itself: the selected tab in the colour of its page, the
    /// others in the control's BackColor, each with its text centred.
    /// </summary>
    public class CTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.TabPages.Count)
            {
                return;
            }
            TabPage page = this.TabPages[e.Index];
            Color backColor = e.Index == this.SelectedIndex ? page.BackColor : this.BackColor;
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, e.Bounds, page.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
