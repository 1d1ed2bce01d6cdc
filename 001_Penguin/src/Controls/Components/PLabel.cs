/*
 * Label that paints its own text one character at a time in the configured subtitle font, wrapping
 * by measured width and breaking lines at each ¶ character. SetText stores the string and derives
 * CharHeight from the first character. OnPaint lays the text out again on every repaint,
 * independent of the base Label's Text.
 */
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;

namespace Penguin.Controls.Components
{
	public class PLabel : Label
	{
		private int charHeight;
		private string text = "";
		private System.ComponentModel.IContainer components;
		public PLabel()
		{
			InitializeComponent();
			AutoSize = false;
		}
		public void SetText(string s)
		{
			// Null or empty input is ignored, keeping the previous text and CharHeight.
			if (string.IsNullOrEmpty(s)) return;
			text = s;

			using (Graphics g = CreateGraphics())
			{
				SizeF stringSize = g.MeasureString(text[0].ToString(), Font);
				charHeight = (int)stringSize.Height;
			}
			// CharHeight is the first character's height in the control's Font plus 2 pixels of
			// spacing.
			this.charHeight = this.charHeight + 2;
		}
		public int CharHeight
		{
			get { return charHeight; }
		}
		public string CustomText
		{
			get { return text; }
			// Setting the text here does not recompute CharHeight; SetText does.
			set { text = value; }
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (text == "") return;
			this.SuspendLayout();
			Graphics g = e.Graphics;

			FontFamily myFontFamily = new FontFamily(Global.GetConfig().SubtitleFont.Name);
			Font f = new Font(Global.GetConfig().SubtitleFont, Global.GetConfig().SubtitleFont.Style);
			Brush b = new SolidBrush(ForeColor);

			float p_intervalBeforeNewLine = 1.5f;
			float p_kerning = 0f;
			SizeF stringSize = g.MeasureString(text, f);
			float textWidth = 0.0f;
			float yPadding = 1;
             
             // Line height comes from the first character measured in the control's Font, while
             // glyphs are drawn with the configured font f.
             SizeF firstCharSize = g.MeasureString(text[0].ToString(), Font);
             float charHeight = firstCharSize.Height;
             float charWidth = firstCharSize.Width;
             string txt = "";
             float total = 0.0f;
             for (int i = 0; i < text.Length; i++)
             {
                 //check to see if there is a directive to go to a new line.
                 if (text[i].ToString() == @"¶")
                 {
                     textWidth = 0;
                     yPadding = yPadding + charHeight + p_intervalBeforeNewLine;
                     txt = "";
                     total = 0.0f;
                     continue;
                 }

                 string inch = new string(text[i], 1);
                 g.DrawString(inch, f, b, textWidth, yPadding);

                 charWidth = g.MeasureString(text[i].ToString(), f).ToSize().Width;

                 // The advance is the glyph's rounded width minus the width of a space, plus a
                 // kerning of 0, which packs characters closer than MeasureString alone would.
                 charWidth = charWidth - g.MeasureString(" ", f).Width + p_kerning;

                 txt = txt + text[i].ToString();

                 total += charWidth;

                 // The wrap check comes after drawing. With Width 100, total 85 and charWidth 15,
                 // 100 - 85 <= 15, so the next character starts at x 0 one line lower.
                 if (this.Width - total <= charWidth)
                 {
                     total = 0.0f;
                     yPadding = yPadding + charHeight + p_intervalBeforeNewLine;
                 }
                 textWidth = total;
             }
             this.ResumeLayout(false);
             this.PerformLayout();


		}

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
			this.components = new System.ComponentModel.Container();
		}
	}
}
