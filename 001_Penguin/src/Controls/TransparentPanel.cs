/*
 * A panel that paints a translucent fill of its BackColor over whatever lies behind it. The
 * transparent window style lets the content beneath paint first, and OnPaintBackground then fills
 * with Opacity as alpha. Setting Opacity asks the parent to redraw the panel's area so both layers
 * refresh.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    public class TransparentPanel : ControlBase
    {
        private System.ComponentModel.IContainer components;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which makes siblings beneath this window paint before
                // it.
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        public TransparentPanel()
        {
            InitializeComponent();
        }

        private int opacity;
        /// <summary>
        /// Used as the alpha channel, so it must be 0 to 255 or Color.FromArgb throws during
        /// painting; the default of 0 gives a fully see-through fill.
        /// </summary>
        public int Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                this.opacity = value; 
                InvalidateEx(); 
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color color = Color.FromArgb(this.Opacity, this.BackColor);
            e.Graphics.FillRectangle(new SolidBrush(color), e.ClipRectangle);
        }

        /// <summary>
        /// Invalidates the parent, with its children, over the panel's bounds so the content under
        /// the panel is repainted before the new fill is blended on top; does nothing when there is
        /// no parent.
        /// </summary>
        protected void InvalidateEx()
        {
            if (Parent == null)
                return;
            Rectangle rc = new Rectangle(this.Location, this.Size);
            Parent.Invalidate(rc, true);
        }

        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        }
    }
}
