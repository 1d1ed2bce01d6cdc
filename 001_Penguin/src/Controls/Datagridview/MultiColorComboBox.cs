using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode.Data.Collection;

namespace Penguin.Controls
{
    /// <summary>
    /// Currency pair column of the smart order list: a combo box column whose cells and drop-down
    /// show each pair in its own colours (CURRENCYPAIR text/background colour, bold, italic).
    /// </summary>
    public class CustomDatagridviewMultiColorComboBoxColumn : DataGridViewComboBoxColumn
    {
        public CustomDatagridviewMultiColorComboBoxColumn()
        {
            CellTemplate = new CustomDatagridviewMultiColorComboBoxCell();
        }
    }

    /// <summary>
    /// A pair cell: Text is the pair shown, ForeColor/BackColor/Font its look (the cell's style).
    /// Editing uses MultipleColorTextDataGridViewCombobox.
    /// </summary>
    public class CustomDatagridviewMultiColorComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>The pair text shown (the value is the pair code).</summary>
        public string Text { get; set; }

        public Color ForeColor
        {
            get { return Style.ForeColor; }
            set { Style.ForeColor = value; Style.SelectionForeColor = value; }
        }

        public Color BackColor
        {
            get { return Style.BackColor; }
            set { Style.BackColor = value; }
        }

        public Font Font
        {
            get { return Style.Font; }
            set { Style.Font = value; }
        }

        public override Type EditType
        {
            get { return typeof(MultipleColorTextDataGridViewCombobox); }
        }

        public override object Clone()
        {
            CustomDatagridviewMultiColorComboBoxCell cell = (CustomDatagridviewMultiColorComboBoxCell)base.Clone();
            cell.Text = Text;
            return cell;
        }
    }

    /// <summary>
    /// Editor of a pair cell: an owner-drawn drop-down that paints each CURRENCYPAIR item in the
    /// pair's colours.
    /// </summary>
    public class MultipleColorTextDataGridViewCombobox : DataGridViewComboBoxEditingControl
    {
        public MultipleColorTextDataGridViewCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            object item = Items[e.Index];
            CURRENCYPAIR pair = item as CURRENCYPAIR;
            string text = GetItemText(item);
            Color fore = ForeColor;
            Color back = BackColor;
            FontStyle style = FontStyle.Regular;
            if (pair != null)
            {
                if (pair.IsChangeTextColor)
                {
                    fore = pair.ColorTextColor;
                }
                if (pair.IsChangeBackgroundColor)
                {
                    back = pair.ColorBackgroundColor;
                }
                if (pair.IsBold)
                {
                    style = FontStyle.Bold;
                }
                else if (pair.IsItalic)
                {
                    style = FontStyle.Italic;
                }
            }
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                back = SystemColors.Highlight;
                fore = SystemColors.HighlightText;
            }
            using (SolidBrush backBrush = new SolidBrush(back))
            using (Font font = new Font(e.Font ?? Font, style))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                TextRenderer.DrawText(e.Graphics, text, font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
