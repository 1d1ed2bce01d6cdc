using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX067000
{
	public class CurrencyPairName : Button
	{
		private bool enableBorder = true;

		private Color _selectedColor = Color.Blue;

		private Color _backgroundColor = Color.Transparent;

		private Color _borderRight = Color.Transparent;

		private float ratio_button;

		private int originalHeight;

		private bool _selected;

		private bool _enable3D;

		private System.ComponentModel.IContainer components;

		public CurrencyPairName()
		{
			InitializeComponent();
			BackColor = Color.White;
			FlatStyle = FlatStyle.Flat;
			Margin = new Padding(3, 3, 3, 3);
			FlatAppearance.BorderSize = 2;
			FlatAppearance.BorderColor = Color.FromArgb(0, 255, 0, 0);
			Width = 100;
			GotFocus += CurrencyPairName_GotFocus;
			LostFocus += CurrencyPairName_LostFocus;
		}

		private void CurrencyPairName_LostFocus(object sender, EventArgs e)
		{
			_selected = false;
		}

		public Size UpdateButtonSize(float heightRatio)
		{
			if (ratio_button == 0f)
			{
				ratio_button = (float)Width / (float)Height;
				originalHeight = Height;
			}
			int num = (int)((float)originalHeight * heightRatio);
			Size = new Size((int)((float)num * ratio_button), num);
			return new Size(Size.Width, Size.Height);
		}

		private void CurrencyPairName_GotFocus(object sender, EventArgs e)
		{
			_selected = true;
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			Graphics graphics = pevent.Graphics;
			Rectangle displayRectangle = DisplayRectangle;
			if (_selected)
			{
				graphics.FillRectangle(new SolidBrush(_selectedColor), displayRectangle);
				graphics.DrawLine(new Pen(Color.FromArgb(0, 43, 66), 1f), displayRectangle.Width, displayRectangle.Height, displayRectangle.Width, 1);
				graphics.DrawLine(new Pen(Color.FromArgb(0, 43, 66), 1f), 0, 0, displayRectangle.Width, 0);
			}
			else
			{
				graphics.FillRectangle(new SolidBrush(BackColor), displayRectangle);
			}
			TextRenderer.DrawText(graphics, Text, Font, displayRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			enableBorder = true;
			if (enableBorder)
			{
				_ = Penguin.AppCode.ThemeStore.GetInstance().HighlightLineColor;
				Color shadowLineColor = Penguin.AppCode.ThemeStore.GetInstance().ShadowLineColor;
				graphics.DrawLine(new Pen(shadowLineColor, 1f), 0, 0, 0, displayRectangle.Height - 1);
				graphics.DrawLine(new Pen(shadowLineColor, 2f), 0, displayRectangle.Height, displayRectangle.Width - 2, displayRectangle.Height);
				graphics.DrawLine(new Pen(shadowLineColor, 1f), 1, 0, displayRectangle.Width - 2, 0);
				graphics.DrawLine(new Pen(shadowLineColor, 1f), displayRectangle.Width - 2, displayRectangle.Height, displayRectangle.Width - 2, 0);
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
			components = new System.ComponentModel.Container();
		}
	}
}
