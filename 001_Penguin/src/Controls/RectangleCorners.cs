/*
 * Bit values for the four corners of a rectangle. Powers of two let combined values such as Top,
 * Left or All be formed with bitwise OR.
 */
namespace Penguin.Controls
{
    public enum RectangleCorners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        Top = TopLeft | TopRight, // 3
        Left = TopLeft | BottomLeft, // 5
        Right = TopRight | BottomRight, // 10
        Bottom = BottomLeft | BottomRight, // 12
        All = TopLeft | TopRight | BottomLeft | BottomRight // 15
    }
}
