/*
 * Makes a copy of an image with its alpha scaled by a factor. It draws the source onto a new blank
 * bitmap of the same size through a color matrix, and the caller owns the returned bitmap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.AppCode.Chart
{
    class ImageTransparency
    {
        public static Bitmap ChangeOpacity(Image img, float opacityvalue)
        {
            Bitmap img1 = new Bitmap(img.Width, img.Height); // Determining Width and Height of Source Image
            Graphics graphics = Graphics.FromImage(img1);
            System.Drawing.Imaging.ColorMatrix colormatrix = new System.Drawing.Imaging.ColorMatrix();
            // A new ColorMatrix starts as identity, and Matrix33 scales alpha alone; with 0.5, a
            // pixel of alpha 255 comes out near 128 while its colors are unchanged.
            colormatrix.Matrix33 = opacityvalue;
            System.Drawing.Imaging.ImageAttributes imgAttribute = new System.Drawing.Imaging.ImageAttributes();
            imgAttribute.SetColorMatrix(colormatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
            graphics.DrawImage(img, new Rectangle(0, 0, img1.Width, img1.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribute);

            graphics.Dispose();   // Releasing all resource used by graphics
            return img1;
        }
    }
}
