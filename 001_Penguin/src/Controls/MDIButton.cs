using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// A picture that works as a button: it shows ImageNormal, and ImageClick while the left mouse
    /// button is held down on it.
    /// </summary>
    public class MDIButton : PictureBox
    {
        private Image _imageNormal;
        private Image _imageClick;

        public Image ImageNormal
        {
            get { return _imageNormal; }
            set
            {
                _imageNormal = value;
                this.Image = value;
            }
        }

        public Image ImageClick
        {
            get { return _imageClick; }
            set { _imageClick = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && _imageClick != null)
            {
                this.Image = _imageClick;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.Image = _imageNormal;
        }
    }
}
