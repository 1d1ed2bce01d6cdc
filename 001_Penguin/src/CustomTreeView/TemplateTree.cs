using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CustomTreeView
{
    /// <summary>
    /// Tree view that, for nodes whose ImageIndex is NOIMAGE, draws a dotted connector through the
    /// empty image slot on top of the default rendering.
    /// </summary>
    class TemplateTree : TreeView
    {
        public const int NOIMAGE = 100; // USE IMAGE INDEX 100 TO REPRESENT NO IMAGE
        public TemplateTree()
        {
            this.LineColor = SystemColors.GrayText;
            // OwnerDrawAll routes every node through OnDrawNode, where the extra lines are added.
            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        #region "Ownerdraw"
        //draw treenode connecting line for no image node
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // DrawDefault is set before calling base so the stock node is painted first and the
            // connector is drawn over it.
            e.DrawDefault = true; //let default draw first
            base.OnDrawNode(e);
            if (ShowLines && ImageList != null && e.Node.ImageIndex == NOIMAGE)
            {
                // Despite the names, these hold the full image size. Both are halved when the
                // rectangle is built.
                int ln_halfwidth = ImageList.ImageSize.Width;
                int ln_halfheight = ImageList.ImageSize.Height;
                // This is the horizontal centre of the image slot. For example, 16 px images with
                // Bounds.Left 40 give 40 - 3 - 8 = 29.
                int ln_center = e.Node.Bounds.Left - 3 - ln_halfwidth / 2;
                int ln_middle = (e.Node.Bounds.Top + e.Node.Bounds.Bottom) / 2;
                Rectangle rect = new Rectangle(ln_center, ln_middle, 0, 0);
                rect.Inflate(ln_halfwidth/2, ln_halfheight/2); //expand rectangle to image size

                using (Pen p = new Pen(LineColor, 1)) //draw dot line
                {
                    p.DashStyle = DashStyle.Dot;
                    p.DashOffset = this.Indent % 2; //sync with default lines
                    // This gives a 0 or 1 px shift. For example, ItemHeight 18 with a 16 px image
                    // gives (2 / 2) % 2 = 1.
                    int ln_y = ln_middle + (ItemHeight - rect.Height) / 2 % 2; //sync with default lines (mysterious O___O)
                    // A root node without root lines starts at the slot centre, not its left edge.
                    e.Graphics.DrawLine(p, ShowRootLines || e.Node.Level > 0 ? rect.Left : ln_center - (int) p.DashOffset, ln_y, rect.Right, ln_y);

                    //draw vertical line for expanded node
                    if (!CheckBoxes && e.Node.IsExpanded)
                    {
                        // The vertical line runs down to the node bottom and is skipped when
                        // checkboxes are shown.
                        int ln_top = ln_y + (int)p.DashOffset;
                        e.Graphics.DrawLine(p, ln_center, ln_top, ln_center, e.Node.Bounds.Bottom);
                    }
                }
            }
        }

        //Invalidate bottom region of node when node is collapased (to clear excessive vertical line)
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (!CheckBoxes && ImageList != null && e.Node.ImageIndex == NOIMAGE)
            {
                // Repaints the node so the vertical line drawn while it was expanded is cleared.
                Invalidate(e.Node.Bounds);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
        }
        #endregion

    }
}
