/*
 * Paints a round variant of PCButton. OnPaint replaces the base drawing with an ellipse filled by
 * the base's normal or click texture, a 1-pixel elliptical border and a centered icon. Press,
 * focus, read-only and enabled handling are all inherited, since only painting is overridden.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Penguin.Properties;
namespace Penguin.Controls.Components
{
    public class PCCircleButton : PCButton
    {
        public PCCircleButton()
            : base()
        {
            // The base constructor has already set these; ResizeRedraw and Selectable, which are
            // not repeated here, stay on from the base.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// base.OnPaint is not called, so no text, focus box, pull-down arrow or table-image layout
        /// is drawn, and the paint-mode fields of PCButton have no effect here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Rectangle ClientRect = this.ClientRectangle;
            Graphics g = pevent.Graphics;

            g.Clear(this.Parent.BackColor);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            //画像の描画
            TextureBrush brush;
            // Only Pressed swaps the texture; the disabled face image is not used here, so a
            // disabled button keeps the normal face and differs only in its icon.
            if (mButtonState == State.Pressed)
            {
                brush = new TextureBrush(this._imageBgClick);
            }
            else
            {
                brush = new TextureBrush(this._imageBg);
            }
            g.FillEllipse(brush, ClientRect);

            //枠線
            g.DrawEllipse(new Pen(_borderColor, 1), ClientRect);

            if (this.enabled)
            {
                if (this.Image != null)
                {
                    // The icon is centered and moved 1 px right and down, e.g. a 16x16 icon on a
                    // 24x24 button lands at (5,5).
                    int x = (ClientRect.Width - this.Image.Width) / 2 + 1;
                    int y = (ClientRect.Height - this.Image.Height) / 2 + 1;
                    g.DrawImage(this.Image, x, y);
                }
            }
            else
            {
                //画像の描画
                if (this._imageDisabled != null)
                {
                    int x = (ClientRect.Width - this._imageDisabled.Width) / 2 + 1;
                    int y = (ClientRect.Height - this._imageDisabled.Height) / 2 + 1;
                    g.DrawImage(_imageDisabled, x, y);
                }
            }
        }

    }
}
