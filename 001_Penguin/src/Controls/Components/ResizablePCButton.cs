using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Penguin.Controls.Components
{
    /// <summary>
    /// PCButton for the quick-order windows, which resize their buttons with the window. Once
    /// GradientTop and GradientBottom are set, the face is a vertical gradient between them, drawn
    /// again at every new size, in place of the theme's background image.
    /// </summary>
    public class ResizablePCButton : PCButton
    {
        private Color _gradientTop = Color.Empty;
        private Color _gradientBottom = Color.Empty;
        private Bitmap _face;

        public Color GradientTop
        {
            get { return _gradientTop; }
            set
            {
                _gradientTop = value;
                UpdateGradient();
            }
        }

        public Color GradientBottom
        {
            get { return _gradientBottom; }
            set
            {
                _gradientBottom = value;
                UpdateGradient();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateGradient();
        }

        private void UpdateGradient()
        {
            if (_gradientTop.IsEmpty || _gradientBottom.IsEmpty || Width <= 0 || Height <= 0)
            {
                return;
            }
            Bitmap face = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(face))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), _gradientTop, _gradientBottom, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, 0, 0, Width, Height);
            }
            if (_face != null)
            {
                _face.Dispose();
            }
            _imageBg = _face = face;
            Invalidate();
        }
    }
}
