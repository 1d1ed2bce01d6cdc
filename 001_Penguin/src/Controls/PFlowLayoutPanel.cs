/*
 * Draws a FlowLayoutPanel border according to its own BorderStyle property: nothing, a single
 * themed line, or a layered two-colour frame. In the layered style a thick line along the top edge
 * can mark a selected span, given by XSelectedT and WidhtSelectedT. Changing BorderStyle repaints;
 * the two fields are set by callers and take effect at the next paint.
 */
using System.Windows.Forms;
using Penguin.AppCode;
using System.Drawing;
using System.ComponentModel;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    internal class PFlowLayoutPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Start and width of the top-edge marker; a width of zero draws no marker.
        /// </summary>
        public int XSelectedT;
        public int WidhtSelectedT;
        private BorderStyle _BorderStyle;
        /// <summary>
        /// This property is read only by OnPaint below, and setting it invalidates so the new
        /// border shows at once.
        /// </summary>
        [Category("PFlowLayoutPanel"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DefaultValue(BorderStyle.None)]
        public BorderStyle BorderStyle
        {
            get
            {
                return _BorderStyle;
            }
            set
            {
                _BorderStyle = value;
                this.Invalidate();
            }
        }
        public PFlowLayoutPanel()
        {
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        //--
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_BorderStyle == BorderStyle.None)
            {
                return;
            }
            Rectangle r = ClientRectangle;
            // Shrinking by one keeps the rectangle's right and bottom edges inside the client
            // area.
            r.Width--;
            r.Height--;
            if (_BorderStyle == BorderStyle.FixedSingle)
            {
                // The single-line style trims the height by two more pixels, e.g. a 200 by 100
                // client area gives a 199 by 97 rectangle.
                r.Height--;
                r.Height--;
                using (Pen p = new Pen(GlobalClass.ColorSettings.ComboBoxNormalBorderColor))
                {
                    e.Graphics.DrawRectangle(p, r);
                }
                return;
            }
            //--Banda ShaDo F4f7f8--//
            Color cTopLeft = GlobalClass.ColorSettings.ComboBoxNormalBorderColorLeft;
            Color cBottomRight = GlobalClass.ColorSettings.ComboBoxNormalBorderColorRight;
            // The three-pixel right-hand colour rectangle is drawn first and the one-pixel
            // left-hand colour rectangle over it.
            using (Pen pBottomRight = new Pen(cBottomRight, 3))
            {
                e.Graphics.DrawRectangle(pBottomRight, 0, 0, r.Width, r.Height);
            }
            using (Pen pTopLeft = new Pen(cTopLeft, 1))
            {
                e.Graphics.DrawRectangle(pTopLeft, 0, 0, r.Width - 1, r.Height - 1);
            }
            if (this.WidhtSelectedT != 0)
            {
                // A four-pixel line at the top, e.g. XSelectedT 10 and width 50 draws from X 11 to
                // X 59.
                using (Pen rb = new Pen(GlobalClass.ColorSettings.RecommendedSelectedBorderColor, 4))
                {
                    e.Graphics.DrawLine(rb, this.XSelectedT + 1, 0, this.XSelectedT + this.WidhtSelectedT - 1, 0);
                }
            }
            //--End--//
        }
    }
}
