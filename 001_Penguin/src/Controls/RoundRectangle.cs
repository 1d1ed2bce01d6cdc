/*
 * Builds GraphicsPath outlines with rounded corners for custom drawing and draws one filled,
 * outlined rounded rectangle. One path has a rounded or square corner chosen per corner by
 * RectangleCorners flags. Two others are tab outlines rounded only at the top: one is a closed
 * outline and one is a one-pixel band for a selected tab. Every arc is fitted in a box the size of
 * the given Size, so the straight edges begin and end half that size in from each corner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Penguin.Controls
{
    public class RoundRectangle
    {
        /// <summary>
        /// Runs clockwise from the top edge. Each corner whose flag is set in corners gets a
        /// quarter arc, and every other corner gets a square corner. For example, with rect
        /// (0,0,100,40) and size 10x10, the top edge runs from x=5 to x=95.
        /// </summary>
        public static GraphicsPath CreateRoundRectPath(System.Drawing.Rectangle rect, Size size, RectangleCorners corners)
        {
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine(rect.Left + (size.Width / 2), rect.Top, rect.Right - (size.Width / 2), rect.Top);

            // top right
            if ((corners & RectangleCorners.TopRight) == RectangleCorners.TopRight)
            {
                path.AddArc(rect.Right - size.Width, rect.Top, size.Width, size.Height, 270F, 90F);
            }
            else
            {
                // A square corner is drawn as two straight segments meeting at the rectangle's
                // actual corner, ending one full size.Width or size.Height in from it; the path
                // connects these points to the neighbouring edges with straight lines.
                path.AddLines(new Point[] { new Point(rect.Right - size.Width, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Top + size.Height) });
            }

            path.AddLine(rect.Right, rect.Top + (size.Height / 2), rect.Right, rect.Bottom - (size.Width / 2));

            // bottom right
            if ((corners & RectangleCorners.BottomRight) == RectangleCorners.BottomRight)
            {
                path.AddArc(rect.Right - size.Width, rect.Bottom - size.Height, size.Width, size.Height, 0F, 90F);
            }
            else
            {
                path.AddLines(new Point[] { new Point(rect.Right, rect.Bottom - size.Height), new Point(rect.Right, rect.Bottom), new Point(rect.Right - size.Width, rect.Bottom) });
            }

            path.AddLine(rect.Right - (size.Width / 2), rect.Bottom, rect.Left + (size.Width / 2), rect.Bottom);

            // bottom left
            if ((corners & RectangleCorners.BottomLeft) == RectangleCorners.BottomLeft)
            {
                path.AddArc(rect.Left, rect.Bottom - size.Height, size.Width, size.Height, 90F, 90F);
            }
            else
            {
                path.AddLines(new Point[] { new Point(rect.Left + size.Width, rect.Bottom), new Point(rect.Left, rect.Bottom), new Point(rect.Left, rect.Bottom - size.Height) });
            }

            path.AddLine(rect.Left, rect.Bottom - (size.Height / 2), rect.Left, rect.Top + (size.Height / 2));

            // top left
            if ((corners & RectangleCorners.TopLeft) == RectangleCorners.TopLeft)
            {
                path.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180F, 90F);
            }
            else
            {
                path.AddLines(new Point[] { new Point(rect.Left, rect.Top + size.Height), new Point(rect.Left, rect.Top), new Point(rect.Left + size.Width, rect.Top) });
            }
            // Closes the outline back to the start of the top edge so it can be filled.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Rounds only the two top corners and leaves the bottom open until CloseFigure, which adds
        /// the bottom edge from the right side back to the left.
        /// </summary>
        public static GraphicsPath CreateTabPath(System.Drawing.Rectangle rect, Size size, RectangleCorners corners)
        {
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + (size.Height / 2));


            path.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180F, 90F);
            path.AddLine(rect.Left + (size.Width / 2), rect.Top, rect.Right - (size.Width / 2), rect.Top);
            path.AddArc(rect.Right - size.Width, rect.Top, size.Width, size.Height, 270F, 90F);

            path.AddLine(rect.Right, rect.Top + (size.Height / 2), rect.Right, rect.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Traces the outer tab outline from bottom-left to bottom-right, then comes back along a
        /// copy shifted one pixel inward and down. Filling the path therefore covers only the thin
        /// strip between the two outlines.
        /// </summary>
        public static GraphicsPath CreateSelectedTabPath(System.Drawing.Rectangle rect, Size size, RectangleCorners corners)
        {
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();

            #region 1 to 2
            path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + (size.Height / 2));
            #endregion

            #region 2 to 3
            path.AddArc(rect.Left, rect.Top, size.Width, size.Height, 180F, 90F);
            #endregion

            #region 3 to 4
            path.AddLine(rect.Left + (size.Width / 2), rect.Top, rect.Right - (size.Width / 2), rect.Top);
            #endregion

            #region 4 to 5
            path.AddArc(rect.Right - size.Width, rect.Top, size.Width, size.Height, 270F, 90F);
            #endregion

            #region 5 to 6
            path.AddLine(rect.Right, rect.Top + (size.Height / 2), rect.Right, rect.Bottom);
            #endregion

            #region 6 to 7
                        // Steps from the bottom-right corner to one pixel inside the right edge,
                        // which starts the inner return outline.
                        path.AddLine(rect.Right, rect.Bottom, rect.Right-1, rect.Top + (size.Height / 2)+1);
            #endregion


            #region 7 to 8
            // The negative sweep runs the arc counterclockwise, so the inner outline is traced in
            // the opposite direction to the outer one.
            path.AddArc(rect.Right - size.Width-1, rect.Top+1, size.Width, size.Height, 0F, -90F);
            #endregion

            #region 8 to 9
            path.AddLine(rect.Right - (size.Width / 2), rect.Top+1, rect.Left + (size.Width / 2), rect.Top + 1);
            #endregion

            #region 9 to 10
            path.AddArc(rect.Left + 1, rect.Top+1, size.Width, size.Height, 270F, -90F);
            #endregion

            #region 10 to 1
            // Ends at the bottom-left corner, where the outer outline began.
            path.AddLine(rect.Left + 1, rect.Top + (size.Height / 2) + 1, rect.Left,rect.Bottom);
            #endregion

            path.CloseFigure();
            return path;
        }

        public static void DrawRoundedRectangle(Graphics gfx, Rectangle bounds, int cornerRadius, Pen drawPen, Color fillColor)
        {
            // Rounds the pen width up and shrinks the bounds by that amount on every side so the
            // stroke stays inside them; a pen 1.5 wide gives an offset of 2, turning a 100x50 box
            // at (0,0) into 96x46 at (2,2).
            int strokeOffset = Convert.ToInt32(Math.Ceiling(drawPen.Width));
            bounds = Rectangle.Inflate(bounds, -strokeOffset, -strokeOffset);

            // Sets round caps on the caller's own pen, so the change remains after this call
            // returns.
            drawPen.StartCap = drawPen.EndCap = LineCap.Round;

            GraphicsPath gfxPath = new GraphicsPath();
            // Each arc is fitted in a square cornerRadius on a side, so the actual curve radius is
            // half of cornerRadius.
            gfxPath.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
            gfxPath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
            gfxPath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            gfxPath.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            // Joins the four arcs with straight edges to form the closed outline.
            gfxPath.CloseAllFigures();

            SolidBrush fillBrush = new SolidBrush(fillColor);
            // Fills first and strokes second so the outline is drawn over the edge of the fill.
            gfx.FillPath(fillBrush, gfxPath);
            gfx.DrawPath(drawPen, gfxPath);
        }
    }
}
