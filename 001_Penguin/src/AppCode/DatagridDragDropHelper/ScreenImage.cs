/*
 * Captures a rectangle of a window's pixels into a new bitmap by copying from the window's device
 * context with GDI BitBlt.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Penguin.AppCode.DatagridDragDropHelper
{
    public sealed class ScreenImage
    {
        private static int SRCCOPY = 13369376;
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr handlerToDestinationDeviceContext, int x, int y, int nWidth, int
            nHeight, IntPtr handlerToSourceDeviceContext, int xSrc, int ySrc, int opCode);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr windowHandle);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr windowHandle, IntPtr dc);

        /// <summary>
        /// location is measured from the window's top-left corner as GetWindowDC sees it, which
        /// includes the non-client area. The returned bitmap has exactly the given size and belongs
        /// to the caller.
        /// </summary>
        public static Image GetScreenshot(IntPtr windowHandle, Point location, Size size)
        {
            Image image = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(image))
            {
                IntPtr imageDC = graphics.GetHdc();
                IntPtr windowDC = GetWindowDC(windowHandle);
                BitBlt(imageDC, 0, 0, size.Width, size.Height, windowDC, location.X, location.Y, SRCCOPY);
                // Both handles are released before the Graphics is disposed; the Graphics cannot
                // be used for drawing while its HDC is held.
                ReleaseDC(windowHandle, windowDC);
                graphics.ReleaseHdc(imageDC);
            }
            return image;
        }
    }
}
