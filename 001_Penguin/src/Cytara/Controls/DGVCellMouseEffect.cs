/*
 * A DataGridView text cell that paints its own background and gives hover and pressed feedback.
 * Setting IsMouseHover, IsMouseDown or BackgroundColor invalidates the cell, and the grid's
 * repaint then runs Paint, which reads the same private flags and colours. The border and pressed
 * colours are read once from the theme singleton in the constructor. Because each setter calls
 * base.DataGridView.InvalidateCell, those properties should only change after the cell belongs to
 * a grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppTheme = Penguin.AppCode.ThemeManager;

namespace Cytara.Controls
{
	public class DGVCellMouseEffect : DataGridViewTextBoxCell
	{
		private bool _IsMouseHover;

		private bool _IsMouseDown;

		private Color _DownBackgroundColor;

		private Color _BackgroundColor;

		private Color _BorderHoverColor;

		private Color _DownForeColor4MATRIX;

		private IContainer components;

		[DefaultValue(false)]
		public bool IsMouseHover
		{
			get
			{
				return _IsMouseHover;
			}
			set
			{
				// Only a real change invalidates, so repeated mouse events with the same state
				// cause no repaint.
				if (!_IsMouseHover.Equals(value))
				{
					_IsMouseHover = value;
					// Leaving the cell also ends any press, so a cell is never drawn as pressed
					// but not hovered.
					if (!_IsMouseHover)
					{
						_IsMouseDown = false;
					}
					base.DataGridView.InvalidateCell(this);
				}
			}
		}

		[DefaultValue(false)]
		public bool IsMouseDown
		{
			get
			{
				return _IsMouseDown;
			}
			set
			{
				if (!_IsMouseDown.Equals(value))
				{
					_IsMouseDown = value;
					// A press implies hover, the mirror of the rule in IsMouseHover.
					if (_IsMouseDown)
					{
						_IsMouseHover = true;
					}
					base.DataGridView.InvalidateCell(this);
				}
			}
		}

		[DefaultValue(typeof(Color), "Color.Empty")]
		public Color BackgroundColor
		{
			get
			{
				return _BackgroundColor;
			}
			set
			{
				if (!_BackgroundColor.Equals(value))
				{
					_BackgroundColor = value;
					base.DataGridView.InvalidateCell(this);
				}
			}
		}

		public DGVCellMouseEffect()
		{
			InitializeComponent();
			_BackgroundColor = Color.Empty;
			_BorderHoverColor = AppTheme.GetInstance().BorderHoverColor;
			_DownBackgroundColor = AppTheme.GetInstance().DownBackgroundColor;
			_DownForeColor4MATRIX = AppTheme.GetInstance().DownForeColorMatrix;
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			graphics.SmoothingMode = SmoothingMode.HighSpeed;
			// With no BackgroundColor set, painting is left entirely to the base cell plus the
			// hover border.
			if (_BackgroundColor != Color.Empty)
			{
				if (_IsMouseDown)
				{
					graphics.FillRectangle(new SolidBrush(_DownBackgroundColor), cellBounds);
					if (Penguin.AppCode.ProgramVariant.Current == Penguin.AppCode.ProgramVariant.Numbers.Second)
					{
						// In the second program variant (ProgramVariant.Current 2) the pressed text colour is
						// written into cellStyle, which then reaches base.Paint.
						cellStyle.ForeColor = _DownForeColor4MATRIX;
					}
				}
				else
				{
					graphics.FillRectangle(new SolidBrush(_BackgroundColor), cellBounds);
				}
				// The base cell then draws only border and text, so it does not paint its own
				// background over the fill above.
				paintParts = DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground;
			}
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			// Drawn after base.Paint so the hover outline sits on top. For a 100 by 20 cell at
			// (0,0) the outline spans 98 by 19 pixels, ending at x=98 and y=19.
			if (_IsMouseHover)
			{
				graphics.DrawRectangle(new Pen(_BorderHoverColor), cellBounds.X, cellBounds.Y, cellBounds.Width - 2, cellBounds.Height - 1);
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
