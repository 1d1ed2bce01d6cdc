using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Penguin.Controls
{
    /// <summary>
    /// Tree of the chart setting screen: group nodes hold check box items (any number checked) or
    /// radio button items (one checked per group). A click on an item's box checks it and raises
    /// ItemChecked, with the item for a check box and with its group for a radio button.
    /// </summary>
    public class TreeViewRadioBox : TreeView
    {
        private const int BoxSize = 13;

        public event TreeViewEventHandler ItemChecked;

        public TreeViewRadioBox()
        {
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle bounds = e.Bounds;
            if (bounds.IsEmpty)
            {
                return;
            }
            bool isItem = e.Node is TreeNodeCheckBox || e.Node is TreeNodeRadioButton;
            int textLeft = bounds.Left;
            if (isItem)
            {
                Point boxLocation = new Point(bounds.Left, bounds.Top + (bounds.Height - BoxSize) / 2);
                if (e.Node is TreeNodeRadioButton)
                {
                    RadioButtonRenderer.DrawRadioButton(e.Graphics, boxLocation, e.Node.Checked ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
                }
                else
                {
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, boxLocation, e.Node.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                }
                textLeft += BoxSize + 3;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color foreColor = selected ? SystemColors.HighlightText : this.ForeColor;
            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, textLeft, bounds.Top, bounds.Right - textLeft + BoxSize + 3, bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? this.Font, new Point(textLeft, bounds.Top), foreColor);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button != MouseButtons.Left || e.Node.Bounds.IsEmpty || e.X > e.Node.Bounds.Left + BoxSize + 3)
            {
                return;
            }
            if (e.Node is TreeNodeRadioButton)
            {
                if (e.Node.Parent != null)
                {
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        node.Checked = node == e.Node;
                    }
                }
                e.Node.Checked = true;
                this.Invalidate();
                ItemChecked?.Invoke(this, new TreeViewEventArgs(e.Node.Parent ?? e.Node));
            }
            else if (e.Node is TreeNodeCheckBox)
            {
                e.Node.Checked = !e.Node.Checked;
                this.Invalidate();
                ItemChecked?.Invoke(this, new TreeViewEventArgs(e.Node));
            }
        }
    }

    /// <summary>
    /// Node that groups items. The two sizes are the most items it shows across and down; the
    /// tree lays its items out one per line.
    /// </summary>
    public class TreeNodeGroup : TreeNode
    {
        public int MaxWidth { get; private set; }
        public int MaxHeight { get; private set; }

        public TreeNodeGroup(string text, int maxWidth, int maxHeight) : base(text)
        {
            MaxWidth = maxWidth;
            MaxHeight = maxHeight;
        }
    }

    /// <summary>
    /// Group of radio button items: SelectedItem is its checked item.
    /// </summary>
    public class TreeNodeRadioButtonGroup : TreeNodeGroup
    {
        public TreeNodeRadioButtonGroup(string text, int maxWidth, int maxHeight) : base(text, maxWidth, maxHeight)
        {
        }

        public TreeNodeRadioButton SelectedItem
        {
            get
            {
                foreach (TreeNode node in Nodes)
                {
                    if (node.Checked && node is TreeNodeRadioButton)
                    {
                        return (TreeNodeRadioButton)node;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Radio button item; a click on it unchecks the other items of its group.
    /// </summary>
    public class TreeNodeRadioButton : TreeNode
    {
        public TreeNodeRadioButton(string text) : base(text)
        {
        }
    }

    /// <summary>
    /// Check box item.
    /// </summary>
    public class TreeNodeCheckBox : TreeNode
    {
        public TreeNodeCheckBox(string text) : base(text)
        {
        }
    }
}
