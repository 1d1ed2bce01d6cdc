/*
 * Draws a themed push button by hand. OnPaint either paints a rounded, image-textured face with a
 * border, centered text, an optional focus rectangle and a centered icon, or, when
 * IsTableSettingImage is set, a flat theme-colored face with only the icon. The mouse and focus
 * overrides record press, hover and focus in fields and call Invalidate, and OnPaint picks the
 * face image, text color and focus box from those fields. The read-only flag starts from the
 * workspace's parent form when there is one and then follows the static HRSFX002000.ReadOnlyEvent,
 * which the constructor subscribes and Dispose unsubscribes. The write-only appearance properties
 * only store values, which show on the next repaint.
 */
using Penguin.AppCode;
using Penguin.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppColor = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.Components
{
    using Data = Penguin.AppCode.Data;

    public class PCButton : Button
    {
        /// <summary>
        /// Backing field for the new Enabled property; OnPaint and the mouse handlers read this
        /// field rather than base.Enabled, so it decides the disabled look and whether presses are
        /// ignored.
        /// </summary>
        protected bool enabled;
        /// <summary>
        /// Set by OnGotFocus and cleared by OnLostFocus; the focus box is drawn only while it is
        /// true.
        /// </summary>
        protected bool focused;
        /// <summary>
        /// False after construction, so no focus box is drawn until EnableFocus is set to true.
        /// </summary>
        protected bool enableFocus;
        /// <summary>
        /// Backing store for the overridden Text; OnPaint draws this field rather than base.Text.
        /// </summary>
        protected string text;
        /// <summary>
        /// Only State.Pressed changes the drawing, selecting the click face and click text color;
        /// Hover is stored on mouse enter but paints the same as None.
        /// </summary>
        protected State mButtonState;
        /// <summary>
        /// While true, OnMouseDown and OnMouseUp return early and no focus box is drawn; updated by
        /// ReadOnlyEvent and by the ReadOnly property.
        /// </summary>
        protected bool readOnly;

        protected Image _imageBgClick;
        protected Image _imageBg;
        protected Image _imageBgDisable;
        protected Color _borderColor;
        /// <summary>
        /// Text color used while pressed; in every other state the control's ForeColor is used.
        /// </summary>
        protected Color _clickForeColor = Color.Black;
        protected Color _focusColor;
        /// <summary>
        /// When set, OnPaint squares off the right-hand rounded corners with the face texture and
        /// straight border lines.
        /// </summary>
        protected bool noneBorderRight;
        protected bool noneBorderLeft;
        /// <summary>
        /// Icon drawn instead of Image while the button is disabled; when it is null, a disabled
        /// button shows no icon.
        /// </summary>
        protected Image _imageDisabled;
        /// <summary>
        /// Color the face is cleared to before the texture is filled, used only when the parent's
        /// BackColor is Transparent.
        /// </summary>
        protected Color _bgColor;
        protected Color _disableForeColor;
        /// <summary>
        /// Switches OnPaint to the flat branch: theme Normal color, the icon with a small offset,
        /// and no border, text or focus box.
        /// </summary>
        public bool IsTableSettingImage = false;
        /// <summary>
        /// Adds the pull-down arrow image at the right edge; it is drawn in both paint branches.
        /// </summary>
        public bool IsPullDownShape = false;
        /// <summary>
        /// Renders the text without antialiasing when true; otherwise the Graphics' default hint is
        /// left unchanged.
        /// </summary>
        public bool IsSingleBitPerPixel = false;

        /// <summary>
        /// With UserPaint, AllPaintingInWmPaint and DoubleBuffer, every pixel comes from OnPaint on
        /// a buffered surface; ResizeRedraw repaints the whole face on resize, which the size-based
        /// layout in OnPaint needs.
        /// </summary>
        public PCButton()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;

            this.enabled = true;
            this.enableFocus = false;

            // Default colors come from the theme's COLOR020 set and the default faces from
            // resources; the write-only properties below replace them.
            this._disableForeColor = AppColor.COLOR020.DisableForeColor;

            this._imageBg = global::Penguin.Properties.Resources.button_bg;
            this._imageBgClick = global::Penguin.Properties.Resources.buttonClick_bg;
            this._borderColor = AppColor.COLOR020.BorderColor;
            this._focusColor = AppColor.COLOR020.BorderFocusColor;

            this._bgColor = AppColor.COLOR020.Background;
            //register event
            Penguin.Forms.HRSFX002000.ReadOnlyEvent += HRSFX002000_ReadOnlyEvent;

            // The cast requires the workspace's parent to be an HRSFX002000 and throws
            // InvalidCastException otherwise; with no parent, readOnly stays false until the event
            // fires or the ReadOnly property is set.
            if (Data.Workspace.Parent != null)
            {
                this.readOnly = ((Penguin.Forms.HRSFX002000)Data.Workspace.Parent).ReadOnly;
            }
        }

        /// <summary>
        /// Copies the broadcast read-only state without invalidating, so the focus box changes on
        /// the next repaint.
        /// </summary>
        void HRSFX002000_ReadOnlyEvent(object sender, Penguin.Forms.ReadOnlyEventArgs e)
        {
            this.readOnly = e.ReadOnly;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // base.OnPaint runs first, and g.Clear in both branches then paints over it, so the
            // visible face comes entirely from this method.
            base.OnPaint(pevent);

            Rectangle ClientRect = this.ClientRectangle;
            Graphics g = pevent.Graphics;

            // These modes stay in effect for texture fills, icons and text; DrawRoundRect and
            // FillRoundRect switch them only while drawing their path and then restore them.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            if (this.IsSingleBitPerPixel == true) g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;

            if (!IsTableSettingImage)
            {
                // Radius 2 gives corner arcs of diameter 4 in DrawRoundRect and FillRoundRect.
                float roundRadius = 2;

                //background color
                Color backColor = this._bgColor;

                // A non-transparent parent color wins, so the corners outside the rounded face
                // blend into the parent.
                if (this.Parent.BackColor != Color.Transparent)
                {
                    backColor = this.Parent.BackColor;
                }
                g.Clear(backColor);

                // The face is inset by 1 px on each side, e.g. an 80x24 button fills (1,1,78,22),
                // the same rectangle the border is drawn on.
                Rectangle r = new Rectangle(ClientRect.X + 1, ClientRect.Y + 1, ClientRect.Width - 2, ClientRect.Height - 2);

                TextureBrush brush = null;

                // Face priority is disabled image, then click image while pressed, then the normal
                // image; if none applies, brush stays null and only the clear color shows inside
                // the border.
                if (this.enabled == false && this._imageBgDisable != null)
                {
                    brush = new TextureBrush(this._imageBgDisable);
                    this.FillRoundRect(g, brush, r.X, r.Y, r.Width, r.Height, roundRadius);
                }
                else if ((this._imageBgClick != null) && (mButtonState == State.Pressed))
                {
                    brush = new TextureBrush(this._imageBgClick);
                    this.FillRoundRect(g, brush, r.X, r.Y, r.Width, r.Height, roundRadius);
                }
                else
                {
                    if (this._imageBg != null)
                    {
                        brush = new TextureBrush(this._imageBg);
                        this.FillRoundRect(g, brush, r.X, r.Y, r.Width, r.Height, roundRadius);
                    }
                }

                //border color
                Color borderColor = this._borderColor;

                //draw outside
                this.DrawRoundRect(g, new Pen(borderColor, 1), 1, 1, ClientRect.Width - 2, ClientRect.Height - 2, roundRadius);
                // Fills a strip the width of the corner radius at the right edge with the same
                // texture, then draws straight top, bottom and right border lines over it, so the
                // right side looks square.
                if (this.noneBorderRight)
                {
                    g.FillRectangle(brush, ClientRect.Width - roundRadius, 2, roundRadius, ClientRect.Height - 2);
                    g.DrawLine(new Pen(borderColor, 1), ClientRect.Width - roundRadius, 2, ClientRect.Width, 2);
                    g.DrawLine(new Pen(borderColor, 1), ClientRect.Width - roundRadius, ClientRect.Height, ClientRect.Width, ClientRect.Height);
                    g.DrawLine(new Pen(borderColor, 1), ClientRect.Width, ClientRect.Height, ClientRect.Width, 2);
                }
                // Mirrors the right-hand case: a strip of radius + 1 px at the left edge is filled
                // and straight border lines are drawn over it.
                if (this.noneBorderLeft)
                {
                    g.FillRectangle(brush, 0, 1, roundRadius + 1, ClientRect.Height - 2);
                    g.DrawLine(new Pen(borderColor, 1), 0, 2, 3, 2);
                    g.DrawLine(new Pen(borderColor, 1), 0, ClientRect.Height, 3, ClientRect.Height);
                    g.DrawLine(new Pen(borderColor, 1), 1, 2, 1, ClientRect.Height);
                }
                //foreColor
                if (this.enabled)
                {
                    // Centers the text both ways inside the text rectangle below.
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Center;
                    Color foreColor = Color.Black;
                    if (this._clickForeColor != null)
                    {
                        if (mButtonState == State.Pressed)
                        {
                            foreColor = this._clickForeColor;
                        }
                        else
                        {
                            foreColor = this.ForeColor;
                        }
                    }
                    // Starting the rectangle at y = 2 while keeping the full height moves the
                    // centered text 2 px down.
                    RectangleF rectText = new RectangleF(0, 2, ClientRect.Width, ClientRect.Height);
                    g.DrawString(this.text, this.Font, new SolidBrush(foreColor), rectText, stringFormat);
                }
                else
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Center;
                    // Fixed fallback color, used only when the configured disabled color's Name is
                    // "0".
                    Color foreColor = Color.FromArgb(172, 168, 153);
                    if (_disableForeColor != null)
                    {
                        if (_disableForeColor.Name != "0")
                        {
                            foreColor = _disableForeColor;
                        }
                    }

                    RectangleF rectText = new RectangleF(0, 2, ClientRect.Width, ClientRect.Height);
                    g.DrawString(this.text, this.Font, new SolidBrush(foreColor), rectText, stringFormat);
                }

                //draw focus
                if (this.enableFocus && this.enabled && this.focused)
                {
                    // The box sits 4 px in from the top and left and 2 px in from the bottom and
                    // right, e.g. an 80x24 button gets a box from (4,4) to (78,22).
                    if (!readOnly)
                    {
                        Color borderSelectColor = this._focusColor;

                        g.DrawLine(new Pen(borderSelectColor, 1), 4, 4, 4, ClientRect.Height - 2);
                        g.DrawLine(new Pen(borderSelectColor, 1), 4, ClientRect.Height - 2, ClientRect.Width - 2, ClientRect.Height - 2);
                        g.DrawLine(new Pen(borderSelectColor, 1), ClientRect.Width - 2, ClientRect.Height - 2, ClientRect.Width - 2, 4);
                        g.DrawLine(new Pen(borderSelectColor, 1), 4, 4, ClientRect.Width - 2, 4);
                    }
                }
                if (this.enabled)
                {
                    //draw icon
                    if (this.Image != null)
                    {
                        // Centers the icon and moves it 2 px down, e.g. a 16x16 icon on an 80x24
                        // button lands at (32, 4 + 2 = 6).
                        int x = (ClientRect.Width - this.Image.Width) / 2;
                        int y = ((ClientRect.Height - this.Image.Height) / 2) + 2;

                        if (this.IsTableSettingImage)
                        {
                            y = ((ClientRect.Height - this.Image.Height) / 2) - 1;
                        }

                        g.DrawImage(this.Image, x, y);
                    }
                }
                else
                {
                    //draw icon
                    if (this._imageDisabled != null)
                    {
                        // Same placement as the enabled icon, including the 2 px downward offset.
                        int x = (ClientRect.Width - this._imageDisabled.Width) / 2;
                        int y = ((ClientRect.Height - this._imageDisabled.Height) / 2) + 2;
                        g.DrawImage(this._imageDisabled, x, y);
                    }
                }
            }
            else
            {
                // Flat branch: theme Normal color fill, with no border, text or focus box.
                Color normalColor = Penguin.AppCode.ThemeManager.COLOR020.Normal;
                g.Clear(normalColor);

                if (this.Image != null)
                {
                    // Adds 1 to x when the control is narrower than the icon, e.g. width 20 with a
                    // 24 px icon gives x = (20 - 24) / 2 + 1 = -1.
                    int zenkakuNum = 0;
                    if (this.Width < this.Image.Width)
                    {
                        zenkakuNum = 1;
                    }
                    //綺麗にFitさせるために、x,yを調整している。
                    int x = (ClientRect.Width - this.Image.Width) / 2 + zenkakuNum;
                    // Moves the icon 1 px up from center, e.g. 24 px high with a 16 px icon gives
                    // y = 3.
                    int y = ((ClientRect.Height - this.Image.Height) / 2) - 1;
                    g.DrawImage(this.Image, x, y);
                }
            }

            if (this.IsPullDownShape)
            {
                // A 17x17 arrow placed 20 px in from the right and 4 px from the top, e.g. x = 60
                // on an 80 px wide button.
                RectangleF rectImagePullDown = new RectangleF(ClientRect.Width - 20, 4, 17, 17);
                g.DrawImage(Penguin.Properties.Resources.pull_down_arrow_down, rectImagePullDown);
            }

        }

        /// <summary>
        /// Strokes a rounded rectangle with antialiasing, then puts back the caller's
        /// interpolation, pixel-offset and smoothing modes so later drawing in OnPaint keeps its
        /// settings. OnPaint passes the same rectangle it gives FillRoundRect, so the outline lies
        /// on the edge of the filled face.
        /// </summary>
        protected void DrawRoundRect(System.Drawing.Graphics g, System.Drawing.Pen p, float x, float y, float width, float height, float radius)
        {
            System.Drawing.Drawing2D.InterpolationMode previousInterpolationMode = g.InterpolationMode;
            System.Drawing.Drawing2D.PixelOffsetMode previousPixelOffsetMode = g.PixelOffsetMode;
            System.Drawing.Drawing2D.SmoothingMode previousSmoothingMode = g.SmoothingMode;

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Straight edges end 2 * radius before each corner while the arcs begin there;
            // GraphicsPath joins consecutive segments of one figure, so the small gaps are bridged
            // into one closed outline.
            path.AddLine(x + radius, y, x + width - (radius * 2), y);
            path.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            path.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            path.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            path.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            path.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            path.AddLine(x, y + height - (radius * 2), x, y + radius);
            path.AddArc(x, y, radius * 2, radius * 2, 180, 90);

            path.CloseFigure();

            g.DrawPath(p, path);

            // The path holds a native GDI+ handle, so it is disposed as soon as it has been drawn.
            path.Dispose();

            g.InterpolationMode = previousInterpolationMode;
            g.PixelOffsetMode = previousPixelOffsetMode;
            g.SmoothingMode = previousSmoothingMode;
        }

        /// <summary>
        /// Builds the same path as DrawRoundRect but fills it with the given brush, so a texture
        /// brush is clipped to the rounded shape; the graphics modes are saved and restored in the
        /// same way.
        /// </summary>
        protected void FillRoundRect(System.Drawing.Graphics g, System.Drawing.Brush b, float x, float y, float width, float height, float radius)
        {

            // Set up
            System.Drawing.Drawing2D.InterpolationMode previousInterpolationMode = g.InterpolationMode;
            System.Drawing.Drawing2D.PixelOffsetMode previousPixelOffsetMode = g.PixelOffsetMode;
            System.Drawing.Drawing2D.SmoothingMode previousSmoothingMode = g.SmoothingMode;

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Create path
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLine(x + radius, y, x + width - (radius * 2), y);
            path.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            path.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            path.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            path.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            path.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            path.AddLine(x, y + height - (radius * 2), x, y + radius);
            path.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            path.CloseFigure();

            // Fill
            g.FillPath(b, path);

            path.Dispose();

            // Restore
            g.InterpolationMode = previousInterpolationMode;
            g.PixelOffsetMode = previousPixelOffsetMode;
            g.SmoothingMode = previousSmoothingMode;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {

            // The focus box depends on this flag, so a repaint is requested on every focus change.
            this.focused = true;
            //再描画
            this.Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {

            this.focused = false;
            //再描画
            this.Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Hides Control.Enabled with new, so code that sets Enabled through a Control or Button
        /// reference changes only base.Enabled and leaves this.enabled, and with it the drawing and
        /// mouse handling, unchanged.
        /// </summary>
        [Browsable(true)]
        public new bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                // Setting base.Enabled as well makes the underlying control stop taking focus and
                // input when disabled.
                base.Enabled = value;
                this.enabled = value;
                //再描画
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                // Never null: Mono's Windows Forms (the tests run under it) cannot create a window
                // whose caption is null, and the designers set Text = null.
                return this.text ?? string.Empty;
            }
            // Only stores the value and does not invalidate, so new text shows on the next
            // repaint.
            set
            {
                this.text = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Returning before base.OnMouseDown keeps the Button base from seeing the press at
            // all, so neither the pressed look nor the base's own press handling occurs while
            // disabled or read-only.
            if (!this.enabled) return;

            if (readOnly) return;

            base.OnMouseDown(e);
            mButtonState = State.Pressed;

            //再描画
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // The same guards as OnMouseDown; when they return, base.OnMouseUp is skipped and
            // mButtonState keeps its value until the mouse leaves.
            if (!this.enabled) return;

            if (readOnly) return;

            base.OnMouseUp(mevent);
            mButtonState = State.None;

            //再描画
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The static event holds a delegate to this instance, so without this line the control
            // stays reachable and keeps receiving read-only changes after disposal.
            Penguin.Forms.HRSFX002000.ReadOnlyEvent -= HRSFX002000_ReadOnlyEvent;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Write-only; the focus box also needs the button to be enabled, focused and not
        /// read-only.
        /// </summary>
        [Category("Appearance")]
        [Description("Enabled for border when attract focus")]
        public bool EnableFocus
        {
            set
            {
                this.enableFocus = value;
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);

            // Replaces any Pressed state; because only Pressed is painted differently, this shows
            // the normal face.
            mButtonState = State.Hover;

            //再描画
            this.Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);

            // Clears Pressed as well, so dragging out while holding the button drops the click
            // face.
            mButtonState = State.None;

            //再描画
            this.Invalidate();
        }

        /// <summary>
        /// Can be set directly, but the next ReadOnlyEvent overwrites it.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        /// <summary>
        /// Face used when neither the disabled nor the pressed face applies; null leaves the face
        /// unfilled.
        /// </summary>
        public Image BackgroundImageNormal
        {
            set
            {
                this._imageBg = value;
            }
        }
        /// <summary>
        /// Face used while pressed; null falls back to the normal face.
        /// </summary>
        public Image BackgroundImageClick
        {
            set
            {
                this._imageBgClick = value;
            }
        }
        /// <summary>
        /// Face used while disabled; unset by default, so disabled buttons show the normal face
        /// until this is given.
        /// </summary>
        public Image BackgroundImageDisable
        {
            set
            {
                this._imageBgDisable = value;
            }
        }

        public Color ClickForeColor
        {
            set
            {
                this._clickForeColor = value;
            }
        }

        /// <summary>
        /// Replaces the theme's default disabled text color.
        /// </summary>
        public Color DisableForeColor
        {
            set
            {
                this._disableForeColor = value;
            }
        }
        public Color BorderColor
        {
            set
            {
                this._borderColor = value;
            }
        }
        /// <summary>
        /// Sets the face clear color used when the parent is transparent.
        /// </summary>
        public Color BackgroundButton
        {
            set { _bgColor = value; }
        }

        public bool NoneBorderRight
        {
            set { this.noneBorderRight = value; }
        }

        public bool NoneBorderLeft
        {
            set { this.noneBorderLeft = value; }
        }
        public Color BorderFocusColor
        {
            set { this._focusColor = value; }
        }

        public Image ImageDisabled
        {
            set
            {
                this._imageDisabled = value;
            }
        }
    }
}
