/*
 * Owner-draws a radio button the same way CustomCheckbox draws its box: it clears the surface,
 * draws a 13-pixel glyph, then the text in the enabled or disabled color, then a dotted focus box.
 * The glyph comes from a static VisualStyleRenderer shared by all instances when visual styles are
 * on, otherwise from ControlPaint.DrawRadioButton. Hover and press flags, set by the mouse
 * overrides, select the glyph state. AutoWidthRadiobutton replaces every requested width with one
 * measured from its text.
 */
using Penguin.AppCode;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Penguin.Controls
{
    /// <summary>
    /// Summary description for CustomRadiobutton.
    /// </summary>
    public class CustomRadiobutton : RadioButton
    {
        /// <summary>
        /// 滑鼠是不是移到邊邊
        /// </summary>
        bool _isMouveHover = false;

        /// <summary>
        /// 滑鼠是不是壓著    
        /// </summary>
        bool _isMouveDown = false;

        /// <summary>
        /// 沒有 enble 時目前 text 字的顏色
        /// </summary>
        private Color _disableForeColor = Color.FromArgb(153, 153, 153);

        public CustomRadiobutton()
        {
            // All painting goes through OnPaint. If reading the locked-text color throws, the gray
            // default is kept.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            try
            {
                _disableForeColor = Settings.Current.LockedText.FontColor;
            }
            catch { }
        }

        public Color DisableForeColor
        {
            get
            {
                return this._disableForeColor;
            }
            set
            {
                // Setting Color.Empty is a no-op; other colors repaint the control.
                if (value == Color.Empty)
                {
                    return;
                }
                this._disableForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The single static renderer is re-pointed at the requested radio-button state before each
        /// draw, so state set by one instance never lingers into another instance's paint.
        /// </summary>
        private void InitializeRenderer(int state)
        {
            if (visualStyleRenderer == null)
            {
                visualStyleRenderer = new VisualStyleRenderer(RadioButtonElement.ClassName,
                    RadioButtonElement.Part, state);
            }
            else
            {
                visualStyleRenderer.SetParameters(RadioButtonElement.ClassName,
                    RadioButtonElement.Part, state);
            }
        }

        /// <summary>
        /// Pressed states need the hover flag as well as the down flag. For example, enabled,
        /// unchecked and down without hover gives UncheckedNormal. Disabled controls map only on
        /// Checked.
        /// </summary>
        internal RadioButtonState GetRadioButtonState()
        {
            if (Enabled)
            {
                if (Checked)
                {
                    if (_isMouveHover)
                    {
                        if (_isMouveDown)
                        {
                            return RadioButtonState.CheckedPressed;
                        }
                        else
                        {
                            return RadioButtonState.CheckedHot;
                        }
                    }
                    else
                    {
                        return RadioButtonState.CheckedNormal;
                    }
                }
                else
                {
                    if (_isMouveHover)
                    {
                        if (_isMouveDown)
                        {
                            return RadioButtonState.UncheckedPressed;
                        }
                        else
                        {
                            return RadioButtonState.UncheckedHot;
                        }
                    }
                    else
                    {
                        return RadioButtonState.UncheckedNormal;
                    }
                }
            }
            else
            {
                if (Checked)
                {
                    return RadioButtonState.CheckedDisabled;
                }
                else
                {
                    return RadioButtonState.UncheckedDisabled;
                }
            }
        }

        /// <summary>
        /// Non-themed states ignore hover. Unchecked and down gives Pushed, and disabled and
        /// unchecked gives Inactive.
        /// </summary>
        internal System.Windows.Forms.ButtonState GetButtonState()
        {
            if (Enabled)
            {
                if (Checked)
                {
                    if (_isMouveDown)
                    {
                        return (System.Windows.Forms.ButtonState.Checked
                            | System.Windows.Forms.ButtonState.Pushed);
                    }
                    else
                    {
                        return System.Windows.Forms.ButtonState.Checked;
                    }
                }
                else
                {
                    if (_isMouveDown)
                    {
                        return System.Windows.Forms.ButtonState.Pushed;
                    }
                    else
                    {
                        return System.Windows.Forms.ButtonState.Normal;
                    }
                }
            }
            else
            {
                if (Checked)
                {
                    return (System.Windows.Forms.ButtonState.Checked
                        | System.Windows.Forms.ButtonState.Inactive);
                }
                else
                {
                    return System.Windows.Forms.ButtonState.Inactive;
                }
            }
        }

        /// <summary>
        /// The background is cleared first, with a Transparent BackColor swapped for the LockedText
        /// background from settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //塗背景顏色
            if (this.BackColor.Name != Color.Transparent.Name)
                e.Graphics.Clear(this.BackColor);
            else
                e.Graphics.Clear(Settings.Current.LockedText.BackColor);

            // draw RadioButton
            Rectangle rect = new Rectangle(this.Padding.Right, (this.Height - 13) / 2, 13, 13);
            // The glyph rectangle is 13×13 at X = Padding.Right, centered vertically. For example,
            // a height of 25 gives Y = 6.
            if (Application.RenderWithVisualStyles)
            {
                InitializeRenderer((int)GetRadioButtonState());
                visualStyleRenderer.DrawBackground(e.Graphics, rect);
            }
            else
            {
                ControlPaint.DrawRadioButton(e.Graphics, rect, GetButtonState());
            }

            // draw Text
            Point point = new Point(rect.X + 16, Math.Max(this.Padding.Top, rect.Bottom - this.Font.Height));
            // The text X is glyph X + 16. Y aligns the text bottom with the glyph bottom but never
            // goes above Padding.Top. For example, height 25 and font height 13 give glyph bottom
            // 19 and Y = 6.
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Enabled ? this.ForeColor : _disableForeColor), point);

            //draw focus Rectangle
            if (this.Focused)
            {
                using (Pen p = new Pen(ColorTranslator.FromHtml(js.bta(204594)), 1))
                {
                    // The box hugs the text line from 1 pixel before the text to 1 pixel short of
                    // the right edge.
                    Rectangle rect_Focus = new Rectangle(point.X - 1, point.Y - 2, this.Width - point.X - 1, this.Font.Height + 2);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, rect_Focus);
                }
            }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Invalidating here makes the hot state visible at once.
            this._isMouveHover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            // The flag is cleared without a repaint.
            this._isMouveHover = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Read by the state methods at the next paint.
            this._isMouveDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this._isMouveDown = false;
        }



        /// <summary>
        /// Shared by every CustomRadiobutton and created on the first themed paint.
        /// </summary>
        private static VisualStyleRenderer visualStyleRenderer = null;
        private readonly static VisualStyleElement RadioButtonElement =
            VisualStyleElement.Button.RadioButton.UncheckedNormal;
    }


    public class AutoWidthRadiobutton : CustomRadiobutton
    {
        int _getPreferredWidth()
        {
            int textWidth = 0;
            if (!this.IsDisposed)
            {
                using (System.Drawing.Graphics graphic = this.CreateGraphics())
                {
                    textWidth = graphic.MeasureString(this.Text, this.Font).ToSize().Width;
                }
            }
            // Padding on both sides plus 16 for the glyph and gap plus the measured text width.
            // For example, zero padding and 50-pixel text give 66.
            return this.Padding.Left + 16 + textWidth + this.Padding.Right;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height,
            BoundsSpecified specified)
        {
            // Width is always recomputed from the text, so setting Width or Size cannot override
            // it.
            base.SetBoundsCore(x, y, _getPreferredWidth(), height, specified);
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            return new System.Drawing.Size(_getPreferredWidth(), this.Height);
        }
    }
}
