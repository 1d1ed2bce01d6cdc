/*
 * A CheckBox whose label can be redrawn by its own painting. The base control paints first; when
 * disabled, the area from x=15 rightwards is filled with BackColor and the label is redrawn in
 * gray 153,153,153, using TextDraw when set and Text otherwise. When enabled, TextDraw is drawn on
 * top of the base output.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Cytara.Controls
{
	public class DisableEffectCheckbox : CheckBox
	{
		/// <summary>
		/// Backing field for TextDraw; null or empty means fall back to Text.
		/// </summary>
		private string m_strText;

		private IContainer components;

		public string TextDraw
		{
			get
			{
				return m_strText;
			}
			set
			{
				m_strText = value;
			}
		}

		public DisableEffectCheckbox()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			pe.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
			if (!this.Enabled)
			{
				pe.Graphics.FillRectangle(new SolidBrush(this.BackColor), 15, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
				if (!string.IsNullOrEmpty(m_strText))
				{
					pe.Graphics.DrawString(m_strText, this.Font, new SolidBrush(Color.FromArgb(153, 153, 153)), 15f, 1f);
				}
				else
				{
					pe.Graphics.DrawString(this.Text, this.Font, new SolidBrush(Color.FromArgb(153, 153, 153)), 15f, 1f);
				}
			}
			else if (!string.IsNullOrEmpty(m_strText))
			{
				pe.Graphics.DrawString(m_strText, this.Font, new SolidBrush(this.ForeColor), 15f, 1f);
			}
		}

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
			components = new Container();
		}
	}
}
