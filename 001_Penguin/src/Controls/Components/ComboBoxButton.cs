/*
 * Draws a button that looks like a combo box drop-down arrow, using visual-style rendering where
 * the application supports it and classic control painting otherwise. The mouse handlers record a
 * press, hover or normal state in one field and invalidate, so the next OnPaint draws that state.
 * The hidden Enabled property keeps its own flag, which picks the disabled look.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Text;

namespace Penguin.Controls.Components
{
    public class ComboBoxButton : Button
    {
        public ComboBoxButton()
        {
        }

        /// <summary>
        /// Last mouse-derived look, read only by the visual-style enabled branch of OnPaint.
        /// </summary>
        private ComboBoxState mBtnStatus = ComboBoxState.Normal;
        bool enabled = true;
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base button is painted first, and the arrow is then drawn over the whole client
            // area.
            base.OnPaint(pevent);
            if (this.enabled)
            {
                if (Application.RenderWithVisualStyles)
                {
                    ComboBoxRenderer.DrawDropDownButton(pevent.Graphics, this.ClientRectangle, this.mBtnStatus);
                }
                else
                {
                    // Without visual styles the enabled arrow is always drawn in the normal state,
                    // whatever mBtnStatus holds.
                    ControlPaint.DrawComboButton(pevent.Graphics, this.ClientRectangle, ButtonState.Normal);
                }
            }
            else if (Application.RenderWithVisualStyles)
            {
                ComboBoxRenderer.DrawDropDownButton(pevent.Graphics, this.ClientRectangle, ComboBoxState.Disabled);
            }
            else
            {
                ControlPaint.DrawComboButton(pevent.Graphics, this.ClientRectangle, ButtonState.Inactive);
            }
        }
        /// <summary>
        /// This hides rather than overrides the base property, so only callers using a
        /// ComboBoxButton reference reach this setter and update the flag that OnPaint reads.
        /// </summary>
        public new bool Enabled
        {
            get { return enabled; }
            set
            {
                base.Enabled = value;
                this.enabled = value;
                this.Invalidate();
            }
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            mBtnStatus = ComboBoxState.Pressed;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            mBtnStatus = ComboBoxState.Normal;
            Invalidate();

        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            mBtnStatus = ComboBoxState.Hot;
            Invalidate();

        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mBtnStatus = ComboBoxState.Normal;
            Invalidate();

        }
    }
}
