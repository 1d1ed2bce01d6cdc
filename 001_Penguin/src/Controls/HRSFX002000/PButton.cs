/*
 * Draws a custom button on a PictureBox by building its whole face in a new bitmap on every paint
 * and drawing that bitmap over the client area. Mouse enter, down and leave switch a shared state
 * between None, Hover and Pressed and invalidate, and the paint uses that state to choose the
 * background caps and the icon. The mode set by ChangeDirection selects one of three builders.
 * Bottom draws directly, top draws and then turns the bitmap 180 degrees, and vertical draws a
 * horizontal face with width and height swapped and then rotates it by 90 or 270 degrees. Text,
 * font, colour, alignment and offsets are plain fields read at paint time.
 */
using Penguin.AppCode;
using Penguin.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX002000
{
    public class PButton : PictureBox
    {
        /// <summary>
        /// ChangeDirection and OnPaint compare these as ints, so the declaration order fixes the
        /// meaning of a stored mode: Horizontal_Top is 0, Horizontal_Bottom 1, Vertical_Left 2 and
        /// Vertical_Right 3.
        /// </summary>
        public enum ButtonModeType
        {
            Horizontal_Top,
            Horizontal_Bottom,
            Vertical_Left,
            Vertical_Right
        }

        private const int ALPHA = 70;

        /// <summary>
        /// OnPaint sends 1 to the bottom builder and 0 to the top builder; any other value goes to
        /// the vertical builder.
        /// </summary>
        private int buttonMode = (int)ButtonModeType.Horizontal_Bottom;

        /// <summary>
        /// The long side in pixels: ChangeDirection lays it along X for the horizontal modes and
        /// along Y for the vertical ones.
        /// </summary>
        private int BUTTONWIDTH = 120;

        private int BUTTONHEIGHT = 30;

        /// <summary>
        /// Set to Hover on mouse enter, Pressed on mouse down and None on mouse leave; each builder
        /// reads it to pick the caps and the icon variant.
        /// </summary>
        private State mButtonState = State.None;

        protected Color borderColor;

        private Image _image;

        private string _text;

        /// <summary>
        /// 0 aligns the text to a corner (near in bottom mode, far in top and vertical mode) and 1
        /// centres it; any other value leaves the StringFormat defaults.
        /// </summary>
        private int _textAlign;

        /// <summary>
        /// Offsets the text layout rectangle, which keeps the full face size; with the default of
        /// 20 on a 30-pixel-high face, only the bottom 10 pixels remain for the text.
        /// </summary>
        private int _textTop;

        private int _textLeft;

        /// <summary>
        /// Vertical position of the icon; its horizontal position is fixed at 2 pixels in every
        /// builder.
        /// </summary>
        private int _imageTop;

        private Font _font;

        private Color _color;

        private bool _enableHover;

        private bool _enableBorder;

        private bool _enableRightClick;

        private Image _imageBackGround;

        /// <summary>
        /// Drawn in place of _image while hovered; it is scaled to _image's size, not its own.
        /// </summary>
        private Image _imageHover;

        /// <summary>
        /// Drawn in place of _image while pressed, also scaled to _image's size.
        /// </summary>
        private Image _imageClick;

        public PButton()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make OnPaint the only
            // painting step, done off-screen, and ResizeRedraw repaints after every size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);

            BackgroundImageLayout = ImageLayout.None;
            // The default font comes from the shared ResourceBase instance; TextFont replaces it.
            _font = ResourceBase.Instance.FontNormal;            
            _textAlign = 0;
            _imageTop = 0;
            _color = Color.Black;
            _textTop = 20;
            _textLeft = 0;
            _enableHover = true;
        }

        public Color BoderColor
        {
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// Accepts a ButtonModeType value as an int and resizes the button to suit it; with
        /// ResizeRedraw, the size change repaints in the new mode.
        /// </summary>
        public void ChangeDirection(int _buttonMode)
        {
            buttonMode = _buttonMode;
            // Horizontal_Bottom is also the initial value of buttonMode, so a new button paints
            // with the bottom layout.
            if (buttonMode == (int)ButtonModeType.Horizontal_Bottom || buttonMode == (int)ButtonModeType.Horizontal_Top)
            {
                Size = new Size(BUTTONWIDTH, BUTTONHEIGHT);
            }
            else
            {
                // Swapped dimensions: with the defaults, Vertical_Left or Vertical_Right gives a
                // 30 x 120 control, while the horizontal modes give 120 x 30.
                Size = new Size(BUTTONHEIGHT, BUTTONWIDTH);
            }
        }

        /// <summary>
        /// This setter and the image setters below only store the value; the change appears at the
        /// next repaint.
        /// </summary>
        public Image ImageLeft
        {
            set
            {
                _image = value;
            }
        }

        public Image ImageLeftHover
        {
            set
            {
                _imageHover = value;
            }
        }

        public Image ImageLeftClick
        {
            set
            {
                _imageClick = value;
            }
        }

        /// <summary>
        /// Does not call base.OnPaint, so the PictureBox image drawing and any Paint handlers are
        /// bypassed; the whole face comes from the builders.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // Each builder returns a bitmap the size of the client area, so nearest-neighbour
            // copies it pixel for pixel without smoothing.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            //// Draw Button Image
            if (buttonMode == (int)ButtonModeType.Horizontal_Bottom)
            {
                Image imgBut = createContentImage_Hor_Bottom();

                g.DrawImage(imgBut, ClientRectangle);
                // A new bitmap is built on every paint, so it is disposed straight after drawing
                // to release its GDI+ memory.
                imgBut.Dispose();
            }
            else if (buttonMode == (int)ButtonModeType.Horizontal_Top)
            {
                Image imgBut = createContentImage_Hor_Top();

                g.DrawImage(imgBut, ClientRectangle);
                imgBut.Dispose();
            }
            else
            {
                Image imgBut = createContentImage_Ver();

                g.DrawImage(imgBut, ClientRectangle);
                imgBut.Dispose();
            }
        }

        /// <summary>
        /// Hover lasts until the pointer leaves or a mouse button goes down.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            mButtonState = State.Hover;
            Invalidate();
        }

        /// <summary>
        /// Paints the face in bottom mode in a fixed order (caps, border, icon, text), so each
        /// later layer covers the earlier ones.
        /// </summary>
        private Image createContentImage_Hor_Bottom()
        {
            Rectangle rec = ClientRectangle;

            Bitmap bitMap = new Bitmap(rec.Width, rec.Height);
            using (Graphics g = Graphics.FromImage(bitMap))
            {
                //// Draw gradient color
                if (_enableHover == true)
                {
                    if (mButtonState == State.Hover)
                    {
                        // The cap width is taken from the centre image, so the left and right cap
                        // images are placed as if they had that width.
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Hover_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Hover_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        // Worked example: with a 10-pixel cap width on a 120-pixel face, the left
                        // cap covers 0-10, the centre starts at 10 and is 120 - 20 + 6 = 106 wide,
                        // and the right cap starts at 106.
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 6, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Hover_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Right, recRight);
                    }

                    if (mButtonState == State.Pressed)
                    {
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Click_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Click_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        // The pressed centre is 3 pixels narrower than the hover centre, 103
                        // instead of 106 in the example above, while the right cap keeps the same
                        // position.
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 3, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Click_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Right, recRight);
                    }
                }

                //// Draw Border
                if (_enableBorder == true)
                {
                    Color BorderColor = ResourceBase.Instance.ColorButtonBorder;
                    int penWidth = 2;

                    // Draws only two vertical edges, at x = 0 and x = Width; the 2-pixel pen is
                    // centred on each line, so half of each line falls outside the bitmap.
                    g.DrawLine(new Pen(BorderColor, penWidth), rec.X, rec.Y + 1, rec.X, rec.Height - 1);
                    g.DrawLine(new Pen(BorderColor, penWidth), rec.Width, rec.Height - 1, rec.Width, rec.Y + 1);
                }

                //// Draw Image
                if (_image != null)
                {
                    if (_enableHover == true)
                    {
                        if (mButtonState == State.Hover)
                        {
                            // The target rectangle always takes its size from _image, so the hover
                            // and click icons are stretched to match it.
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageHover, recPlay);
                        }
                        else if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageClick, recPlay);
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                    else
                    {
                        // With hover disabled, a hovered button shows the plain icon, and a
                        // pressed button shows the click icon when one is set, falling back to the
                        // plain icon otherwise.
                        if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            if (_imageClick != null)
                            {
                                g.DrawImage(_imageClick, recPlay);
                            }
                            else
                            {
                                g.DrawImage(_image, recPlay);
                            }
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                }

                //// Draw Text
                if (_text != "")
                {
                    // A new StringFormat starts at Near/Near, which is also what an alignment
                    // other than 0 or 1 gets.
                    StringFormat _stringFormat = new StringFormat();

                    if (_textAlign == 0)
                    {
                        _stringFormat.LineAlignment = StringAlignment.Near;
                        _stringFormat.Alignment = StringAlignment.Near;
                    }

                    if (_textAlign == 1)
                    {
                        _stringFormat.LineAlignment = StringAlignment.Center;
                        _stringFormat.Alignment = StringAlignment.Center;
                    }

                    // The rectangle is moved by the offsets but keeps the full face size, so text
                    // near the far edges is cut off by the bitmap bounds.
                    RectangleF _layoutRectangle = new RectangleF(_textLeft, _textTop, rec.Width, rec.Height);

                    Brush brush = new SolidBrush(_color);
                    g.DrawString(_text, _font, brush, _layoutRectangle, _stringFormat);
                }
            }

            return bitMap;
        }

        /// <summary>
        /// Builds the top-mode face the same way as bottom mode, but turns the text and then the
        /// whole bitmap by 180 degrees.
        /// </summary>
        private Image createContentImage_Hor_Top()
        {
            Rectangle rec = ClientRectangle;

            Bitmap bitMap = new Bitmap(rec.Width, rec.Height);
            using (Graphics g = Graphics.FromImage(bitMap))
            {
                // Draw gradient color
                if (_enableHover == true)
                {
                    if (mButtonState == State.Hover)
                    {
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Hover_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Hover_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 6, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Hover_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Right, recRight);
                    }

                    if (mButtonState == State.Pressed)
                    {
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Click_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Click_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 3, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Click_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Right, recRight);
                    }
                }

                //// Draw Border
                if (_enableBorder == true)
                {
                    Color BorderColor = ResourceBase.Instance.ColorButtonBorder;
                    int penWidth = 2;

                    g.DrawLine(new Pen(BorderColor, penWidth), rec.X, rec.Y + 1, rec.X, rec.Height - 1);
                    g.DrawLine(new Pen(BorderColor, penWidth), rec.Width, rec.Height - 1, rec.Width, rec.Y + 1);
                }

                //// Draw Image
                if (_image != null)
                {
                    if (_enableHover == true)
                    {
                        if (mButtonState == State.Hover)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageHover, recPlay);
                        }
                        else if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageClick, recPlay);
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                    else
                    {
                        if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            if (_imageClick != null)
                            {
                                g.DrawImage(_imageClick, recPlay);
                            }
                            else
                            {
                                g.DrawImage(_image, recPlay);
                            }
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                }

                //// Draw Text
                if (_text != "")
                {
                    StringFormat _stringFormat = new StringFormat();

                    if (_textAlign == 0)
                    {
                        // Far/Far here ends up at the top-left corner after the two 180-degree
                        // turns below cancel out for the text.
                        _stringFormat.LineAlignment = StringAlignment.Far;
                        _stringFormat.Alignment = StringAlignment.Far;
                    }

                    if (_textAlign == 1)
                    {
                        _stringFormat.LineAlignment = StringAlignment.Center;
                        _stringFormat.Alignment = StringAlignment.Center;
                    }

                    // 4 extra pixels are added to the vertical offset in this mode only.
                    RectangleF _layoutRectangle = new RectangleF(_textLeft, _textTop + 4, rec.Width, rec.Height);

                    // Translating by the rectangle size and rotating 180 maps (x, y) to (Width -
                    // x, Height - y), so the text is drawn upside down at the mirrored position.
                    g.TranslateTransform(_layoutRectangle.Width, _layoutRectangle.Height);
                    g.RotateTransform(180);
                    Brush brush = new SolidBrush(_color);
                    g.DrawString(_text, _font, brush, _layoutRectangle, _stringFormat);
                }
            }
            if (buttonMode == (int)ButtonModeType.Horizontal_Top)
            {
                // Turning the whole bitmap puts the text upright again but leaves the caps, border
                // and icon upside down, with the icon near the right edge.
                bitMap.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }

            return bitMap;
        }

        /// <summary>
        /// Draws a horizontal face sized Height x Width and then rotates it, so the result matches
        /// the tall client area.
        /// </summary>
        private Image createContentImage_Ver()
        {
            // Example: a 30 x 120 client gives a 120 x 30 drawing rectangle, so caps, icon and
            // text are laid out just as in the horizontal modes.
            Rectangle rec = new Rectangle(0, 0, ClientRectangle.Height, ClientRectangle.Width);

            Bitmap bitMap = new Bitmap(rec.Width, rec.Height);
            using (Graphics g = Graphics.FromImage(bitMap))
            {
                // Draw gradient color
                if (_enableHover == true)
                {
                    if (mButtonState == State.Hover)
                    {
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Hover_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Hover_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 6, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Hover_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Hover_Right, recRight);
                    }
                    if (mButtonState == State.Pressed)
                    {
                        int imageLeftWidth = ResourceBase.Instance.ImageBtnColor_Click_Center.Width;
                        int imageLeftHeight = ResourceBase.Instance.ImageBtnColor_Click_Center.Height;

                        Rectangle recLeft = new Rectangle(0, 0, imageLeftWidth, imageLeftHeight);
                        Rectangle recCenter = new Rectangle(imageLeftWidth, 0, rec.Width - imageLeftWidth * 2 + 3, imageLeftHeight);
                        Rectangle recRight = new Rectangle(rec.Width - imageLeftWidth * 2 + 6, 0, imageLeftWidth, imageLeftHeight);

                        TextureBrush filbrushA = new TextureBrush(ResourceBase.Instance.ImageBtnColor_Click_Center);

                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Left, recLeft);

                        g.FillRectangle(filbrushA, recCenter);
                        g.DrawImage(ResourceBase.Instance.ImageBtnColor_Click_Right, recRight);
                    }
                }

                //// Draw Border
                if (_enableBorder == true)
                {
                    Color BorderColor = ResourceBase.Instance.ColorButtonBorder;
                    int penWidth = 2;

                    g.DrawLine(new Pen(BorderColor, penWidth), rec.X, rec.Y + 1, rec.X, rec.Height - 1);
                    g.DrawLine(new Pen(BorderColor, penWidth), rec.Width, rec.Height - 1, rec.Width, rec.Y + 1);
                }

                //// Draw Image
                if (_image != null)
                {
                    if (_enableHover == true)
                    {
                        if (mButtonState == State.Hover)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageHover, recPlay);
                        }
                        else if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_imageClick, recPlay);
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                    else
                    {
                        if (mButtonState == State.Pressed)
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            if (_imageClick != null)
                            {
                                g.DrawImage(_imageClick, recPlay);
                            }
                            else
                            {
                                g.DrawImage(_image, recPlay);
                            }
                        }
                        else
                        {
                            Rectangle recPlay = new Rectangle(2, _imageTop, _image.Width, _image.Height);
                            g.DrawImage(_image, recPlay);
                        }
                    }
                }

                //// Draw Text
                if (_text != "")
                {
                    StringFormat _stringFormat = new StringFormat();

                    if (_textAlign == 0)
                    {
                        // As in top mode, 0 aligns to the far corner before rotation.
                        _stringFormat.LineAlignment = StringAlignment.Far;
                        _stringFormat.Alignment = StringAlignment.Far;
                    }

                    if (_textAlign == 1)
                    {
                        _stringFormat.LineAlignment = StringAlignment.Center;
                        _stringFormat.Alignment = StringAlignment.Center;
                    }

                    RectangleF _layoutRectangle = new RectangleF(_textLeft, _textTop, rec.Width, rec.Height);

                    Brush brush = new SolidBrush(_color);
                    g.DrawString(_text, _font, brush, _layoutRectangle, _stringFormat);
                }
            }
            // Rotate90FlipNone turns the bitmap clockwise; any mode other than Vertical_Left
            // (including out-of-range ints) is turned 270 degrees, and both return the 120 x 30
            // drawing as a 30 x 120 bitmap.
            if (buttonMode == (int)ButtonModeType.Vertical_Left)
            {
                bitMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else
            {
                bitMap.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }

            return bitMap;
        }

        /// <summary>
        /// Clearing the state here is what removes both the hover and the pressed look.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mButtonState = State.None;
            Invalidate();
        }

        /// <summary>
        /// Any mouse button sets Pressed, and the pressed look stays until OnMouseLeave resets it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            mButtonState = State.Pressed;
            Invalidate();
        }

        public override string Text
        {
            get
            {
                // Never null: Mono's Windows Forms cannot create a window whose caption is null.
                return _text ?? string.Empty;
            }

            // Of the text properties, only this setter invalidates, so new text shows at once.
            set
            {
                _text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// TextFont, TextColor, TextAlign, TextTop and TextLeft only store their values; call
        /// Invalidate or set Text to see the change.
        /// </summary>
        public Font TextFont
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public int TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                _textAlign = value;
            }
        }

        public int TextTop
        {
            get
            {
                return _textTop;
            }
            set
            {
                _textTop = value;
            }
        }

        public int TextLeft
        {
            get
            {
                return _textLeft;
            }
            set
            {
                _textLeft = value;
            }
        }

        /// <summary>
        /// Turning hover off removes the caps in every state and stops the hover icon from being
        /// used.
        /// </summary>
        public void EnableHover(bool enable)
        {
            _enableHover = enable;
        }

        public int ImageTop
        {
            set
            {
                _imageTop = value;
            }
        }

        public bool EnableRightClick
        {
            set
            {
                _enableRightClick = value;
            }
        }

        /// <summary>
        /// When on, each builder draws the two vertical edge lines in ResourceBase's button border
        /// colour; the borderColor field is not used for them.
        /// </summary>
        public bool EnableBorder
        {
            set
            {
                _enableBorder = value;
            }
        }

        /// <summary>
        /// The getter returns the stored image rather than the base property, which stays null.
        /// </summary>
        public override Image BackgroundImage
        {
            get
            {
                return _imageBackGround;
            }

            set
            {
                // Clearing the base property stops PictureBox from holding a background image of
                // its own; the repaint runs later, after the field below has been assigned.
                base.BackgroundImage = null;
                Invalidate();

                _imageBackGround = value;
            }
        }
    }
}
