/*
 * Owner-draws a checkbox: with UserPaint set, OnPaint clears the surface, draws a 13-pixel glyph,
 * then the text, then a dotted focus box. The glyph comes from one static VisualStyleRenderer when
 * visual styles are on, otherwise from ControlPaint. The mouse overrides keep hover and press
 * flags that GetCheckBoxState and GetButtonState turn into a glyph state. The static
 * DrawFixCheckBox draws the same glyph into any rectangle through that shared renderer.
 * AutoWidthCheckbox forces its width to fit its text on every bounds change.
 */
using Penguin.AppCode;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Penguin.Controls
{
    /// <summary>
    /// Summary description for CustomCheckbox.
    /// </summary>
    public class CustomCheckbox : CheckBox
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

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint hands all drawing, background included, to OnPaint.
        /// Any exception from the settings lookup is swallowed, which keeps the gray default
        /// disabled color.
        /// </summary>
        public CustomCheckbox()
        {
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
                // Color.Empty is ignored and the previous color is kept; any other value is stored
                // and triggers a repaint.
                if (value == Color.Empty)
                {
                    return;
                }
                this._disableForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// One renderer is shared by every instance and by DrawFixCheckBox, so SetParameters
        /// changes it for all of them. Each draw therefore has to set its state just before
        /// DrawBackground, as OnPaint does.
        /// </summary>
        private void InitializeRenderer(int state)
        {
            if (visualStyleRenderer == null)
            {
                visualStyleRenderer = new VisualStyleRenderer(CheckBoxElement.ClassName,
                    CheckBoxElement.Part, state);
            }
            else
            {
                visualStyleRenderer.SetParameters(CheckBoxElement.ClassName,
                    CheckBoxElement.Part, state);
            }
        }

        /// <summary>
        /// A press counts only while the hover flag is set. For example, enabled, checked and down
        /// gives CheckedPressed with hover, but CheckedNormal without it. When disabled, the mouse
        /// flags are ignored.
        /// </summary>
        internal CheckBoxState GetCheckBoxState()
        {
            if (Enabled)
            {
                if (Checked)
                {
                    if (_isMouveHover)
                    {
                        if (_isMouveDown)
                        {
                            return CheckBoxState.CheckedPressed;
                        }
                        else
                        {
                            return CheckBoxState.CheckedHot;
                        }
                    }
                    else
                    {
                        return CheckBoxState.CheckedNormal;
                    }
                }
                else
                {
                    if (_isMouveHover)
                    {
                        if (_isMouveDown)
                        {
                            return CheckBoxState.UncheckedPressed;
                        }
                        else
                        {
                            return CheckBoxState.UncheckedHot;
                        }
                    }
                    else
                    {
                        return CheckBoxState.UncheckedNormal;
                    }
                }
            }
            else
            {
                if (Checked)
                {
                    return CheckBoxState.CheckedDisabled;
                }
                else
                {
                    return CheckBoxState.UncheckedDisabled;
                }
            }
        }

        /// <summary>
        /// Used for the non-themed drawing path. Hover is ignored here, and the flags are combined:
        /// checked and down gives Checked|Pushed, and disabled and checked gives Checked|Inactive.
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
        /// A Transparent BackColor, compared by color name, is replaced by the LockedText
        /// background from settings, because the whole surface is cleared before anything is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //塗背景顏色
            if (this.BackColor.Name != Color.Transparent.Name)
                e.Graphics.Clear(this.BackColor);
            else
                e.Graphics.Clear(Settings.Current.LockedText.BackColor);

            // draw CheckBox
            Rectangle rect = new Rectangle(this.Padding.Right, (this.Height - 13) / 2, 13, 13);
            // The glyph is 13×13 at X = Padding.Right and is centered vertically. For example, a
            // height of 21 gives Y = (21 - 13) / 2 = 4.
            if (Application.RenderWithVisualStyles)
            {

                InitializeRenderer((int)GetCheckBoxState());
                visualStyleRenderer.DrawBackground(e.Graphics, rect);
            }
            else
            {
                ControlPaint.DrawCheckBox(e.Graphics, rect, GetButtonState());
            }

            // draw Text
            Point point = new Point(rect.X + 16, Math.Max(this.Padding.Top, rect.Bottom - this.Font.Height));
            // The text starts 16 pixels right of the glyph, with Y = max(Padding.Top, glyph bottom
            // - font height). For example, height 21 and font height 15 give a glyph bottom of 17,
            // so Y = 2. The brush is ForeColor when enabled and DisableForeColor otherwise.
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Enabled ? this.ForeColor : _disableForeColor), point);

            //draw focus Rectangle
            if (this.Focused)
            {
                using (Pen p = new Pen(ColorTranslator.FromHtml(js.bta(203019)), 1))
                {
                    // The dotted box starts 1 pixel left of and 2 pixels above the text origin,
                    // runs to 1 pixel short of the control's right edge, and is the font height
                    // plus 2 tall.
                    Rectangle rect_Focus = new Rectangle(point.X - 1, point.Y - 2, this.Width - point.X - 1, this.Font.Height + 2);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, rect_Focus);
                }
            }
        }

        /// <summary>
        /// Repaints immediately so the hot glyph appears.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this._isMouveHover = true;
            this.Invalidate();
        }

        /// <summary>
        /// Only clears the flag; the change shows at the next repaint.
        /// </summary>
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            this._isMouveHover = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // The flag feeds the pressed states at the next paint.
            this._isMouveDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            this._isMouveDown = false;
        }

        /// <summary>
        /// 畫 check box, 和正常的區分開來是因為正常的可以適用其他 theme, 而 check box, 只適用少數 theme.
        /// 因應客戶定制固定 check box 存在.
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="rect"></param>
        /// <param name="value"></param>
        public static void DrawFixCheckBox(Graphics graphic, Rectangle rect, bool value)
        {
            // Centers the glyph in rect, with each offset clamped at 0 so a rect smaller than 13
            // pixels gets the glyph at its corner. For example, a width of 20 gives an X offset of
            // 3.
            Rectangle rectPaint = new Rectangle(rect.X + Math.Max(0, (rect.Width - 13) / 2),
                rect.Y + Math.Max(0, (rect.Height - 13) / 2), 13, 13);
            if (Application.RenderWithVisualStyles)
            {
                // The state is 1, or 5 when value is true. It is written into the shared renderer,
                // replacing whatever state an instance last set.
                int state = 1;
                if (value.Equals(true))
                {
                    state = 5;
                }

                if (visualStyleRenderer == null)
                {
                    visualStyleRenderer = new VisualStyleRenderer(CheckBoxElement.ClassName,
                        CheckBoxElement.Part, state);
                }
                else
                {
                    visualStyleRenderer.SetParameters(CheckBoxElement.ClassName,
                        CheckBoxElement.Part, state);
                }
                visualStyleRenderer.DrawBackground(graphic, rectPaint);
            }
            else
            {
                ControlPaint.DrawCheckBox(graphic, rectPaint,
                    (value.Equals(true) ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal));
            }
        }


        /// <summary>
        /// Created lazily on the first themed draw by either InitializeRenderer or DrawFixCheckBox.
        /// </summary>
        private static VisualStyleRenderer visualStyleRenderer = null;
        private readonly static VisualStyleElement CheckBoxElement =
            VisualStyleElement.Button.CheckBox.UncheckedNormal;

    }

    public class AutoWidthCheckbox : CustomCheckbox
    {
        /// <summary>
        /// Width = Padding.Left + 16 (glyph plus gap) + measured text width + Padding.Right. For
        /// example, zero padding and 60-pixel text give 76. On a disposed control the text width
        /// stays 0.
        /// </summary>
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
            return this.Padding.Left + 16 + textWidth + this.Padding.Right;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height,
            BoundsSpecified specified)
        {
            // The requested width is always discarded for the text-based width; position, height
            // and the specified flags pass through unchanged.
            base.SetBoundsCore(x, y, _getPreferredWidth(), height, specified);
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            // The proposed size is ignored; the height is the current Height.
            return new System.Drawing.Size(_getPreferredWidth(), this.Height);
        }
    }
}
