/*
 * Shows a drop-down list of line widths in which each entry is painted by hand as its number plus
 * a unit, followed by a sample horizontal line drawn at that width. Entries are
 * LineWidthComboBoxItem objects. The constructor switches the box to owner drawing, so every item
 * paint is routed to OnDrawItem, which reads the item's width for both the label and the pen.
 */
using Penguin.AppCode;
using Penguin.AppCode.Business.CommonUse;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls
{
    public class LineWidthCombobox : ComboBox
    {
        public class LineWidthComboBoxItem
        {
            /// <summary>
            /// Stays -1 until a width is passed to the constructor or set through LineWidth.
            /// </summary>
            private int m_lineWidth = -1;

            public int LineWidth
            {
                get
                {
                    return m_lineWidth;
                }
                set
                {
                    m_lineWidth = value;
                }
            }

            public LineWidthComboBoxItem()
            {
            }

            public LineWidthComboBoxItem(int p_lineWidth)
            {
                m_lineWidth = p_lineWidth;
            }


            /// <summary>
            /// Return string to display the LineWidth property
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Returns only the bare number; the unit is added only when OnDrawItem paints the
                // entry.
                return m_lineWidth.ToString();
            }
        }
        /**
         * Constructor
         */
        public LineWidthCombobox()
        {
            // Without fixed owner drawing the ComboBox paints its items itself and the OnDrawItem
            // override below is never called.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /**
         * Override ComboBox OnDrawItem method
         */

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // Index is -1 when there is no item to draw, and then only the background and the
            // focus rectangle are painted.
            if (e.Index >= 0)
            {
                // Every object in Items must be a LineWidthComboBoxItem, because any other type
                // makes this cast throw.
                LineWidthComboBoxItem item = (LineWidthComboBoxItem)this.Items[e.Index];
                String lineWidth = item.LineWidth.ToString() + Passage.LineWidthUnit;
                // The label starts 2 px from the left. The sample line runs at 7 px below the top,
                // from 23 px in to 6 px before the right edge, with a pen as wide as the item
                // width. For example, a width of 3 on bounds 0..120 draws a 3 px line from x 23 to
                // x 114. A disabled box draws both the label and the line in light gray.
                if (this.Enabled)
                {
                    //draw Text
                    e.Graphics.DrawString(lineWidth, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + 2, e.Bounds.Top + 1);
                    //draw line
                    e.Graphics.DrawLine(new Pen(Color.Black, item.LineWidth), new Point
                        (e.Bounds.Left + 23, e.Bounds.Top + 7), new Point(e.Bounds.Right - 6, e.Bounds.Top + 7));
                }
                else
                {
                    //draw Text
                    e.Graphics.DrawString(lineWidth, e.Font, new SolidBrush(Color.LightGray), e.Bounds.Left + 2, e.Bounds.Top + 1);

                    //draw line
                    e.Graphics.DrawLine(new Pen(Color.LightGray, item.LineWidth), new Point
                        (e.Bounds.Left + 23, e.Bounds.Top + 7), new Point(e.Bounds.Right - 6, e.Bounds.Top + 7));

                }

            }
            base.OnDrawItem(e);
        }
    }
}
