using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Penguin.AppCode
{
    /// <summary>
    /// Reads and writes the pixels of a bitmap through a copy of its bits. LockBits copies the
    /// pixels out (32 bits ARGB), GetPixel and SetPixel work on the copy, and UnlockBits writes
    /// the copy back into the bitmap.
    /// </summary>
    public class LockBitmap
    {
        private readonly Bitmap _source;
        private BitmapData _bitmapData;
        private int[] _pixels;

        public LockBitmap(Bitmap source)
        {
            _source = source;
        }

        public int Width
        {
            get { return _source.Width; }
        }

        public int Height
        {
            get { return _source.Height; }
        }

        public void LockBits()
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            _bitmapData = _source.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            _pixels = new int[Width * Height];
            // Stride is Width * 4 for 32-bit pixels, so the rows lie one after the other.
            Marshal.Copy(_bitmapData.Scan0, _pixels, 0, _pixels.Length);
        }

        public void UnlockBits()
        {
            Marshal.Copy(_pixels, 0, _bitmapData.Scan0, _pixels.Length);
            _source.UnlockBits(_bitmapData);
        }

        public Color GetPixel(int x, int y)
        {
            return Color.FromArgb(_pixels[y * Width + x]);
        }

        public void SetPixel(int x, int y, Color color)
        {
            _pixels[y * Width + x] = color.ToArgb();
        }
    }
}
