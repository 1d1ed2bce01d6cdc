/*
 * Draws a panel with a themed one-pixel frame, an inner bevel and, while the mouse is over it, a
 * hover outline. The pens are built once in the constructor from ThemeManager colours and released
 * in Dispose. Mouse enter and leave switch _ButtonState and invalidate, and OnPaint reads that
 * state to decide whether to add the hover outline.
 */
using System;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.AppCode;
using GlobalClass = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    public class MyPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Written only by the mouse enter and leave overrides here and read by OnPaint; Hover or
        /// Pressed adds the hover outline.
        /// </summary>
        private State _ButtonState;
        private System.Drawing.Pen _CurrentBorderHoverPen;
        private System.Drawing.Pen _CurrentBorderNormalPen;
        private System.Drawing.Pen _BottomRightPen;
        private System.Drawing.Pen _TopLeftPen;
        private System.Drawing.Brush _BackPen;
        //--
        public MyPanel()
        {
            this.DoubleBuffered = true;
            // With UserPaint and AllPaintingInWmPaint the control does all its drawing in OnPaint,
            // double-buffered. ResizeRedraw repaints on resize so the frame follows the new size.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // Colours are read from the theme once here, so a later theme change does not reach
            // these pens.
            _CurrentBorderHoverPen = new System.Drawing.Pen(GlobalClass.ColorSettings.btnHoverBorderColor);
            _CurrentBorderNormalPen = new System.Drawing.Pen(GlobalClass.ColorSettings.btnNormalBorderColor, 1);
            _BottomRightPen = new System.Drawing.Pen(GlobalClass.ColorSettings.BtnAddColorRight);
            _TopLeftPen = new System.Drawing.Pen(GlobalClass.ColorSettings.BtnAddColorLeft);
        }
        //--
        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // A new brush is made on each assignment; Dispose releases the one held at the
                // end.
                _BackPen = new System.Drawing.SolidBrush(value);
                base.BackColor = value;
            }
        }
        //--
        protected override void Dispose(bool disposing)
        {
            _CurrentBorderHoverPen.Dispose();
            _CurrentBorderNormalPen.Dispose();
            _BottomRightPen.Dispose();
            _TopLeftPen.Dispose();
            if (_BackPen != null)
            {
                _BackPen.Dispose();
            }

            base.Dispose(disposing);
        }
        //--
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            System.Drawing.Graphics g = pevent.Graphics;

            // Width and height are reduced by one because DrawRectangle covers one pixel more than
            // its size, which keeps the frame on the outermost pixels.
            g.DrawRectangle(_CurrentBorderNormalPen, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

            // The bevel sits one pixel inside the frame: bottom and right edges with the
            // right-hand colour, left and top edges with the left-hand colour.
            g.DrawLine(_BottomRightPen, 1, this.ClientRectangle.Height - 2, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
            g.DrawLine(_BottomRightPen, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2, this.ClientRectangle.Width - 2, 1);
            g.DrawLine(_TopLeftPen, 1, this.ClientRectangle.Height - 2, 1, 1);
            g.DrawLine(_TopLeftPen, 1, 1, this.ClientRectangle.Width - 2, 1);

            if (_ButtonState == State.Hover ||
                _ButtonState == State.Pressed)
            {
                g.DrawRectangle(_CurrentBorderHoverPen, 1, 1, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
            }
        }
        //--
        protected override void OnMouseLeave(System.EventArgs e)
        {
            // Invalidate forces a repaint so the hover outline disappears or appears at once.
            _ButtonState = State.None;
            this.Invalidate();
        }
        //--
        protected override void OnMouseEnter(System.EventArgs e)
        {
            _ButtonState = State.Hover;
            this.Invalidate();
        }


    }
}
