/*
 * Shows one row made of a text label beside a centered color swatch, in two left-docked bars. On
 * load, the label text is measured to get a padding and an average character width. The first
 * bar's resize handler then uses those values to cut the text and add a suffix when it no longer
 * fits. The theme store supplies the font, the text color and the swatch border.
 */
using Penguin.AppCode;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX070000
{
	public class RowPanel : UserControl
	{
		private IContainer components;
		private MyPanelBar myPanelBar1;
		private MyPanelBar myPanelBar2;
		private Label label1;
		private ColorPanel colorPanel1;

		public RowPanel()
		{
			InitializeComponent();
			colorPanel1.BorderColor = ThemeStore.GetInstance().DisabledTextColor;
			SetThemes();
		}

		private string m_Text = js.bta(237710);
		private int m_TextWidth = 38;
		private int m_CharWidth = 5;
		/// <summary>
		/// A value of -1 means padding and label width are not yet measured; the resize handler
		/// fills them in if it runs before load.
		/// </summary>
		public int m_LabelWidth = -1;
		private int m_Padding = -1;

		private void RowPanel_Load(object sender, EventArgs e)
		{
			SizeF _Size = System.Windows.Forms.TextRenderer.MeasureText(m_Text, label1.Font);
			m_Padding = myPanelBar1.Width - label1.Width;
			m_TextWidth = (int)_Size.Width;
			// Average pixels per character, truncated to an integer; for example, 38 px over 7
			// characters gives 5.
			m_CharWidth = m_TextWidth / m_Text.Length;
			m_LabelWidth = myPanelBar1.Width - m_Padding;
			label1.Text = m_Text;
		}

		public string Text1
		{
			get
			{
				return label1.Text;
			}
			set
			{
				label1.Text = m_Text = value;
			}
		}

		public Color ColorPanel
		{
			get
			{
				return colorPanel1.SelectedColor;
			}
			set
			{
				colorPanel1.SelectedColor = value;
			}
		}

		private void myPanelBar1_Resize(object sender, EventArgs e)
		{
			if (m_LabelWidth == -1 | m_Padding == -1)
			{
				m_Padding = myPanelBar1.Width - label1.Width;
				m_LabelWidth = myPanelBar1.Width - m_Padding;
			}

			if (label1.Width <= m_Padding)
			{
				label1.Text = js.bta(239375);
				return;
			}

			if (m_TextWidth + m_Padding > myPanelBar1.Width)
			{
				// Characters to drop are the overflow divided by the average width. For example,
				// with text 100, bar 80 and padding 10, the overflow is 30, and 30/5 = 6. The tiny
				// addend makes the ceiling 7, so an exact multiple drops one extra character.
				int _NoChar = (int)Math.Ceiling((m_TextWidth - (myPanelBar1.Width - m_Padding)) / (double)m_CharWidth + 0.0000000001);
				// If more characters would be dropped than the text has, the label stays
				// unchanged.
				if (m_Text.Length - _NoChar < 0)
				{
					return;
				}
				string _TextRemainChar = m_Text.Substring(0, m_Text.Length - _NoChar);
				_TextRemainChar = _TextRemainChar + js.bta(239375);
				label1.Width = myPanelBar1.Width;
				label1.Text = _TextRemainChar;
			}
			else
			{
				label1.Text = m_Text;
			}
		}
		public Color BorderRight
		{
			set
			{
				myPanelBar1.BorderRight = value;
			}
		}
		public int getabc()
		{

			return m_LabelWidth;
		}
		private void myPanelBar2_Resize(object sender, EventArgs e)
		{
			// Keeps the swatch centered in the second bar, using integer halves.
			colorPanel1.Location = new Point(myPanelBar2.Width / 2 - colorPanel1.Width / 2, myPanelBar2.Height / 2 - colorPanel1.Height / 2);
		}

		private void SetThemes()
		{
			label1.Font = ThemeStore.GetInstance().BaseFont;
			label1.ForeColor = ThemeStore.GetInstance().TextColor;
			colorPanel1.Location = new Point(myPanelBar2.Width / 2 - colorPanel1.Width / 2, myPanelBar2.Height / 2 - colorPanel1.Height / 2);
		}

		public void setLabelColor(Color color)
		{
			label1.ForeColor = color;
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
			myPanelBar2 = new MyPanelBar();
			colorPanel1 = new ColorPanel();
			myPanelBar1 = new MyPanelBar();
			label1 = new Label();
			myPanelBar2.SuspendLayout();
			myPanelBar1.SuspendLayout();
			SuspendLayout();

			myPanelBar2.Controls.Add(colorPanel1);
			myPanelBar2.Dock = DockStyle.Left;
			myPanelBar2.Location = new Point(180, 0);
			myPanelBar2.Name = js.bta(239532);
			myPanelBar2.Selected = false;
			myPanelBar2.Size = new Size(82, 25);
			myPanelBar2.TabIndex = 1;
			myPanelBar2.Resize += new EventHandler(myPanelBar2_Resize);

			colorPanel1.BackColor = Color.Red;
			colorPanel1.Location = new Point(31, 3);
			colorPanel1.MaximumSize = new Size(20, 20);
			colorPanel1.Name = js.bta(238627);
			colorPanel1.PreventUpdate = false;
			colorPanel1.SelectedColor = Color.Red;
			colorPanel1.Size = new Size(20, 20);
			colorPanel1.TabIndex = 0;

			myPanelBar1.Controls.Add(label1);
			myPanelBar1.Dock = DockStyle.Left;
			myPanelBar1.Location = new Point(0, 0);
			myPanelBar1.Name = js.bta(252916);
			myPanelBar1.Selected = false;
			myPanelBar1.Size = new Size(180, 25);
			myPanelBar1.TabIndex = 0;
			myPanelBar1.Resize += new EventHandler(myPanelBar1_Resize);

			label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			label1.Location = new Point(1, 3);
			label1.Name = js.bta(252851);
			label1.Size = new Size(170, 20);
			label1.TabIndex = 0;
			label1.Text = js.bta(252851);

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Inherit;
			AutoSize = true;
			Controls.Add(myPanelBar2);
			Controls.Add(myPanelBar1);
			Name = js.bta(252841);
			Size = new Size(263, 25);
			Load += new EventHandler(RowPanel_Load);
			myPanelBar2.ResumeLayout(false);
			myPanelBar1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
