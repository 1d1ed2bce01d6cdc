using System;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.CustomControl
{
    /// <summary>
    /// One picture item of LinkImageDropDown. Unlike a plain PictureBox it can take the focus, so
    /// the drop-down can move between items with the arrow keys.
    /// </summary>
    public class LinkItemImage : PictureBox
    {
        public LinkItemImage()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
            // Items are stacked with 1 px between rows, which UpdateItemSize counts on.
            this.Margin = new Padding(0, 0, 0, 1);
        }

        /// <summary>
        /// Scales the item to its picture times heigh_ratio, plus the 2 px that GenerateDataSource
        /// adds below the picture, and returns the new size. A ratio of 1 or less restores the
        /// picture's own size.
        /// </summary>
        public Size UpdateImageSize(float heigh_ratio)
        {
            if (this.Image != null)
            {
                float ratio = heigh_ratio > 1 ? heigh_ratio : 1f;
                this.Size = new Size((int)Math.Round(this.Image.Width * ratio), (int)Math.Round(this.Image.Height * ratio) + 2);
            }
            return this.Size;
        }
    }
}
