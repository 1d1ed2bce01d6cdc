using System.Drawing;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// A point of the chart in double precision (the mouse point the cross line values are read
    /// at, kept between redraws).
    /// </summary>
    public struct PointDouble
    {
        public static readonly PointDouble Empty = new PointDouble();

        public double X;
        public double Y;

        public PointDouble(double x, double y)
        {
            X = x;
            Y = y;
        }

        public bool IsEmpty
        {
            get { return X == 0 && Y == 0; }
        }

        public PointF ToPointF()
        {
            return new PointF((float)X, (float)Y);
        }
    }
}
