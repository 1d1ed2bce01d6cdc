using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.Controls.Chart
{
    /// <summary>
    /// The price-axis slider of the chart window: a track with a rounded thumb, moved by drag,
    /// click, arrow keys and the mouse wheel. Value runs from Minimum to Maximum; a vertical
    /// slider has Maximum at the top, and ValueInvertion is the value read from the top
    /// (Maximum + Minimum - Value).
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class ColorSlider : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value = 50;
        private int _thumbSize = 15;
        private bool _dragging;

        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
                     | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            BackgroundColor = Color.MidnightBlue;
            ThumbColor = Color.White;
            BorderRoundRectSize = new Size(8, 8);
            ThumbRoundRectSize = new Size(8, 8);
            Orientation = Orientation.Horizontal;
            SmallChange = 1;
            LargeChange = 5;
            MouseWheelBarPartitions = 10;
        }

        public Color BackgroundColor { get; set; }
        public Color ThumbColor { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }
        public Orientation Orientation { get; set; }
        public uint SmallChange { get; set; }
        public uint LargeChange { get; set; }

        /// <summary>Number of wheel steps from Minimum to Maximum.</summary>
        public int MouseWheelBarPartitions { get; set; }

        /// <summary>Length of the thumb along the track, in pixels.</summary>
        public int ThumbSize
        {
            get { return _thumbSize; }
            set { _thumbSize = Math.Max(1, value); Invalidate(); }
        }

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; if (_maximum < value) _maximum = value; Value = _value; Invalidate(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; if (_minimum > value) _minimum = value; Value = _value; Invalidate(); }
        }

        /// <summary>The value, kept between Minimum and Maximum; a change raises ValueChanged.</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                int v = Math.Max(_minimum, Math.Min(_maximum, value));
                if (v == _value) return;
                _value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The value counted from the other end: Maximum + Minimum - Value.</summary>
        [Browsable(false)]
        public int ValueInvertion
        {
            get { return _maximum + _minimum - _value; }
        }

        private bool Vertical
        {
            get { return Orientation == Orientation.Vertical; }
        }

        private int TrackLength
        {
            get { return Math.Max(1, (Vertical ? ClientSize.Height : ClientSize.Width) - _thumbSize); }
        }

        /// <summary>The thumb's rectangle for the current value.</summary>
        public Rectangle ThumbRectangle
        {
            get
            {
                double ratio = _maximum == _minimum ? 0 : (double)(_value - _minimum) / (_maximum - _minimum);
                int offset = (int)Math.Round(ratio * TrackLength);
                return Vertical
                    ? new Rectangle(0, TrackLength - offset, ClientSize.Width - 1, _thumbSize)
                    : new Rectangle(offset, 0, _thumbSize, ClientSize.Height - 1);
            }
        }

        private int ValueAt(Point p)
        {
            int pos = Vertical ? TrackLength - (p.Y - _thumbSize / 2) : p.X - _thumbSize / 2;
            double ratio = Math.Max(0, Math.Min(1, (double)pos / TrackLength));
            return _minimum + (int)Math.Round(ratio * (_maximum - _minimum));
        }

        private static GraphicsPath RoundRect(Rectangle r, Size corner)
        {
            GraphicsPath path = new GraphicsPath();
            int w = Math.Max(1, Math.Min(corner.Width, r.Width)), h = Math.Max(1, Math.Min(corner.Height, r.Height));
            path.AddArc(r.X, r.Y, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle track = Vertical
                ? new Rectangle(ClientSize.Width / 2 - 2, _thumbSize / 2, 4, Math.Max(1, TrackLength))
                : new Rectangle(_thumbSize / 2, ClientSize.Height / 2 - 2, Math.Max(1, TrackLength), 4);
            using (GraphicsPath path = RoundRect(track, BorderRoundRectSize))
            using (SolidBrush brush = new SolidBrush(BackgroundColor))
            {
                e.Graphics.FillPath(brush, path);
            }
            using (GraphicsPath path = RoundRect(ThumbRectangle, ThumbRoundRectSize))
            using (SolidBrush brush = new SolidBrush(Enabled ? ThumbColor : SystemColors.ControlDark))
            using (Pen pen = new Pen(BackgroundColor))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            _dragging = true;
            Capture = true;
            Value = ValueAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging) Value = ValueAt(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
            Capture = false;
        }

        /// <summary>One wheel notch moves 1/MouseWheelBarPartitions of the range, up for a forward turn.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (_maximum - _minimum) / Math.Max(1, MouseWheelBarPartitions));
            Value += Math.Sign(e.Delta) * step;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Right: Value += (int)SmallChange; break;
                case Keys.Down: case Keys.Left: Value -= (int)SmallChange; break;
                case Keys.PageUp: Value += (int)LargeChange; break;
                case Keys.PageDown: Value -= (int)LargeChange; break;
                case Keys.Home: Value = _maximum; break;
                case Keys.End: Value = _minimum; break;
            }
        }
    }
}
