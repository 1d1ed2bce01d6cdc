using Penguin.AppCode;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Theme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    /// <summary>
    /// Controller for Label
    /// </summary>
    public class CustomEffectLabel : System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Controller for Label
        /// </summary>
        public CustomEffectLabel()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint makes this OnPaint draw the whole label;
            // OptimizedDoubleBuffer avoids flicker, and ResizeRedraw repaints on every size change
            // so the border lines follow the new edges.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Paints borders for label
        /// </summary>
        /// <param name="e">Graphics Arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first, so everything drawn below covers whatever the stock label
            // drew.
            base.OnPaint(e);
            using (Pen p = new Pen(Theme.GetAppTheme().FormColor))
            {
                e.Graphics.SmoothingMode = SmoothingMode.None;
                // The left edge is drawn as two one-pixel columns: x = 0 in the unfocused border
                // color and x = 1 in the form color. The top line runs from x = 1 to Width - 2.
                Point pt3 = new Point(ClientRectangle.X, ClientRectangle.Height);
                Point pt4 = new Point(ClientRectangle.X, ClientRectangle.Y);
                Point pt1 = new Point(ClientRectangle.X + 1, ClientRectangle.Height);
                Point pt2 = new Point(ClientRectangle.X + 1, ClientRectangle.Y);
                Point pt5 = new Point(ClientRectangle.Width - 2, ClientRectangle.Y);
                // The right edge sits at Width - 1 because the client area covers 0..Width-1; on a
                // 121-pixel label that is x = 120.
                Point pt7 = new Point(ClientRectangle.Width - 1, 0);
                Point pt8 = new Point(ClientRectangle.Width - 1, ClientRectangle.Height);

                // The background fill comes before the lines so they stay visible on top of it.
                e.Graphics.FillRectangle(new SolidBrush(Theme.GetAppTheme().ControlColor), ClientRectangle);

                e.Graphics.DrawLine(new Pen(Theme.GetAppTheme().NotFocusBorderColor), pt3, pt4);
                e.Graphics.DrawLines(new Pen(Theme.GetAppTheme().FormColor), new Point[]
                    {
                        pt1,
                        pt2,
                        pt5
                    }
                );
                e.Graphics.DrawLine(new Pen(Theme.GetAppTheme().NotFocusBorderColor), pt7, pt8);

                if (this.Text != null)
                {
                    // The text is centered both ways and cut with an ellipsis when it does not
                    // fit, using the theme font and color instead of the control's own Font and
                    // ForeColor.
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis
                        | TextFormatFlags.HorizontalCenter
                        | TextFormatFlags.VerticalCenter
                        | TextFormatFlags.LeftAndRightPadding;
                    TextRenderer.DrawText(e.Graphics, this.Text, Theme.GetAppTheme().MainFont, this.ClientRectangle, Theme.GetAppTheme().ForeColor, flags);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new Size(121, 23);
            this.ResumeLayout(false);
        }
    }
}
