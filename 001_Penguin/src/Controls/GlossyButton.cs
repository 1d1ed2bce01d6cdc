using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// Button with a two-tone glossy face and rounded corners. As a tab header (IsTabHeader) it
    /// takes the tab outlines of RoundRectangle: the selected tab is drawn as an open frame in
    /// SelectedTabBorderColor with SelectedTabForeColor text, the others as filled tabs.
    /// </summary>
    public class GlossyButton : Control
    {
        private Size _roundSize = new Size(6, 6);
        private RectangleCorners _cornersStyle = RectangleCorners.All;
        private bool _autoWidth;
        private bool _isTabHeader;
        private bool _isSelectedTab;
        private bool _isMouseOver;
        private Color _selectedTabForeColor = Color.White;
        private Color _selectedTabBorderColor = Color.White;

        public GlossyButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.White;
            this.Cursor = Cursors.Hand;
        }

        public Size RoundSize
        {
            get { return _roundSize; }
            set { _roundSize = value; Invalidate(); }
        }

        public RectangleCorners CornersStyle
        {
            get { return _cornersStyle; }
            set { _cornersStyle = value; Invalidate(); }
        }

        /// <summary>
        /// The width follows the text: text width plus 10 px on each side.
        /// </summary>
        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { _autoWidth = value; FitWidth(); }
        }

        public bool IsTabHeader
        {
            get { return _isTabHeader; }
            set { _isTabHeader = value; Invalidate(); }
        }

        public bool IsSelectedTab
        {
            get { return _isSelectedTab; }
            set { _isSelectedTab = value; Invalidate(); }
        }

        public Color SelectedTabForeColor
        {
            get { return _selectedTabForeColor; }
            set { _selectedTabForeColor = value; Invalidate(); }
        }

        public Color SelectedTabBorderColor
        {
            get { return _selectedTabBorderColor; }
            set { _selectedTabBorderColor = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitWidth();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitWidth();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isMouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseOver = false;
            Invalidate();
        }

        private void FitWidth()
        {
            if (_autoWidth)
            {
                this.Width = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font).Width + 20;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel less on the right and bottom, so the outline stays inside the control.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            Color textColor = this.ForeColor;
            if (_isTabHeader && _isSelectedTab)
            {
                using (GraphicsPath path = RoundRectangle.CreateSelectedTabPath(rect, _roundSize, _cornersStyle))
                using (SolidBrush brush = new SolidBrush(_selectedTabBorderColor))
                {
                    g.FillPath(brush, path);
                }
                textColor = _selectedTabForeColor;
            }
            else
            {
                GraphicsPath path = _isTabHeader ? RoundRectangle.CreateTabPath(rect, _roundSize, _cornersStyle)
                    : RoundRectangle.CreateRoundRectPath(rect, _roundSize, _cornersStyle);
                using (path)
                {
                    Color top = _isMouseOver && this.Enabled ? Color.FromArgb(120, 130, 150) : Color.FromArgb(96, 104, 120);
                    Color bottom = _isMouseOver && this.Enabled ? Color.FromArgb(80, 88, 104) : Color.FromArgb(60, 66, 78);
                    // The upper half is the lighter gloss, the lower half the base colour.
                    Rectangle upper = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2 + 1);
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, top, bottom, LinearGradientMode.Vertical))
                    {
                        g.FillPath(brush, path);
                    }
                    Region clip = g.Clip;
                    g.SetClip(upper, CombineMode.Intersect);
                    using (SolidBrush gloss = new SolidBrush(Color.FromArgb(40, Color.White)))
                    {
                        g.FillPath(gloss, path);
                    }
                    g.Clip = clip;
                    using (Pen pen = new Pen(Color.FromArgb(50, 56, 66)))
                    {
                        g.DrawPath(pen, path);
                    }
                }
                if (!this.Enabled)
                {
                    textColor = SystemColors.GrayText;
                }
            }

            TextRenderer.DrawText(g, this.Text, this.Font, rect, textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
