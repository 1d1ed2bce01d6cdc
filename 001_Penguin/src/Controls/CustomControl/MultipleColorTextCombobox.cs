using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// Currency-pair combo box. When the owner sets an owner-draw mode it draws each item itself,
    /// in the control's fore colour, or in the highlight colours while the item is selected.
    /// </summary>
    public class MultipleColorTextCombobox : ComboBox
    {
        public MultipleColorTextCombobox()
            : base()
        {
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                Color color = selected ? SystemColors.HighlightText : this.ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
