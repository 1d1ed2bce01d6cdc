/*
 * Draws one-pixel borders and a separator line for WinForms controls, with the border methods
 * shaped to serve as Paint event handlers.
 */
#region Using Directives

using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;

#endregion

namespace Penguin.Forms
{
	#region FormHelper
	public class FormHelper
	{
		#region Fields

		public static Color DemoBorderColor = Color.FromArgb(142, 144, 143);

		#endregion

		#region Functions

		public static void DrawControlBorder(object sender, PaintEventArgs e)
		{
			// A null sender passes the cast and is skipped below, while any sender that is not a
			// Control throws.
			Control control = (Control)sender;
			if (control != null)
			{
				Rectangle r = control.ClientRectangle;
				// DrawRectangle spans Width+1 by Height+1 pixels, so shrinking by one keeps the
				// right and bottom edges inside the client area.
				r.Width -= 1;
				r.Height -= 1;
				e.Graphics.DrawRectangle(new Pen(DemoBorderColor), r);
			}
		}

		public static void DrawPanelBorder(object sender, PaintEventArgs e)
		{
			Control control = (Control)sender;
			if (control != null)
			{
				Rectangle r = control.ClientRectangle;
				r.Width -= 1;
				r.Height -= 1;
				// Same one-pixel inset as DrawControlBorder, in the theme's panel-border colour.
				e.Graphics.DrawRectangle(new Pen(AppCode.ThemeStore.GetInstance().PanelBorderColor), r);
			}
		}
		public static void DrawTopLine(Panel panel, PaintEventArgs e, int y)
		{
			if (panel != null)
			{
				// Horizontal line at y, inset 5 pixels from each side of the panel.
				e.Graphics.DrawLine(new Pen(DemoBorderColor), 5, y, panel.ClientRectangle.Right - 5, y);
			}
		}
		#endregion
	}
	#endregion

}
