/*
 * List box that owner-draws each row at a fixed 20-pixel height, filling selected rows with a
 * configured highlight color and others with white, and drawing the text in the configured
 * subtitle font. ListItem pairs a display Name with a Value and shows the Name.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Penguin.AppCode;


namespace Penguin.Controls.Components
{
    public class PListBox : ListBox
    {
        public class ListItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public override string ToString()
            {
                return this.Name;
            }
        }

        public PListBox()
        {

        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
		{			
 
			base.OnMeasureItem(e);
			// The fixed height applies only when DrawMode is OwnerDrawVariable, since MeasureItem
			// is not raised otherwise.
			e.ItemHeight = 20;
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
            // An index of -1 arrives when the list is empty, and nothing is drawn then.
            if (e.Index < 0) return;
			e.DrawBackground();
			e.DrawFocusRectangle();

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(Global.GetConfig().ListBoxSelectedBackColor),  e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            }

			// Text is drawn in black 5 pixels below the row's top using ToString, so ListItem rows
			// show their Name.
			e.Graphics.DrawString(Items[e.Index].ToString(), Global.GetConfig().SubtitleFont, new SolidBrush(Color.Black), new PointF(e.Bounds.X, e.Bounds.Y + 5));
		}
	}
}
