using Penguin.AppCode;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Theme = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls
{
    /// <summary>
    /// Controller for Groupbox
    /// </summary>
    public class CustomGroupBox : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components;
        private Color borderColor = Color.Black;
        private Color textColor = Color.Black;
        private int borderSize = 1;

        /// <summary>
        /// Controller for Groupbox
        /// </summary>
        public CustomGroupBox()
        {
            // The same style flags as the label: this control paints all of itself,
            // double-buffered, and redraws when resized.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Paints borders for Groupbox
        /// </summary>
        /// <param name="e">Graphics arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // The caption is measured with the control's Font but drawn with the theme font, so
            // the gap in the top border only matches the text when the two fonts agree.
            System.Drawing.Size tSize = System.Windows.Forms.TextRenderer.MeasureText(this.Text, this.Font);

            float width = tSize.Width;
            float height = tSize.Height;

            // The top border is moved down by half the text height so the line runs through the
            // middle of the caption; for a text height of 16 it sits at y = 8.
            Rectangle rect = new Rectangle(0, (int)height / 2, this.Width - 1, this.Height - 1);

            using (Pen borderPen = new Pen(borderColor, borderSize))
            {
                // Left, right and bottom edges are drawn at X, Width and Height of a rect sized
                // Width - 1 by Height - 1, which keeps them inside the client area.
                g.DrawLine(borderPen, rect.X, rect.Y, rect.X, rect.Height);
                g.DrawLine(borderPen, rect.Width, rect.Y, rect.Width, rect.Height);
                g.DrawLine(borderPen, 0, rect.Height, rect.Width, rect.Height);

                // With no caption the top border goes along y = 0 rather than half a text height
                // down.
                if (this.Text.Length == 0)
                {
                    g.DrawLine(borderPen, rect.X, 0, rect.Width, 0);
                }
                else
                {
                    // With a caption the top border is split: one piece from the left edge to x =
                    // 10, and one from width + 15 to the right edge, leaving a gap where the text
                    // is drawn at x = 15.
                    g.DrawLine(borderPen, rect.X, rect.Y, 10, rect.Y);
                    g.DrawLine(borderPen, width + 15, rect.Y, rect.Width, rect.Y);
                    g.DrawString(this.Text, Theme.GetAppTheme().MainFont, new SolidBrush(textColor), 15, 0);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Border color for Groupbox
        /// </summary>
        public Color BorderColor { get => borderColor; set => borderColor = value; }
        /// <summary>
        /// Text color for groupbox
        /// </summary>
        public Color TextColor { get => textColor; set => textColor = value; }
        /// <summary>
        /// Main Border size for groupbox
        /// </summary>
        public int BorderSize { get => borderSize; set => borderSize = value; }
    }
}
