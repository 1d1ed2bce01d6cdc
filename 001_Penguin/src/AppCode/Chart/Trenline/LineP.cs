namespace Penguin.AppCode.Chart.Trenline
{
	using System;
	using System.Drawing;

	/// <summary>
	/// The type of point representation which holds X and Y 
	/// value separatedly. (X Value, Y Value Separated)
	/// </summary>
	public class PointD 
	{
		/// <summary>
		/// X Value
		/// </summary>
		public double X;
		/// <summary>
		/// Y Value
		/// </summary>
		public double Y;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="x">X Value</param>
		/// <param name="y">Y Value</param>
		public PointD(double x,double y) 
		{ 
			this.X = x;
			this.Y = y;
		}

		/// <summary>
		/// Convert PointF type to PointD type
		/// </summary>
		/// <param name="p">PointF type object</param>
		public PointD(PointF p) 
		{ 
			this.X = (double)p.X;
			this.Y = (double)p.Y;
		}

		/// <summary>
		/// Convert to PointF type object
		/// </summary>
		/// <returns>PointF type object</returns>
		public PointF ToPointF() 
		{ 
			return new PointF((float)this.X, (float)this.Y);
		}

		/// <summary>
		/// Convert to String object
		/// </summary>
		/// <returns>String object</returns>
		public override string ToString() 
		{
			return "X=" + this.X.ToString() + ",Y=" + this.Y.ToString() + "";
		}
	}

	/// <summary>
	/// The line which takes start point and end point 
	/// </summary>
	public class LineP
	{
		private PointD _p0;
		private PointD _p1;

		/// <summary>
		/// Point1
		/// </summary>
		public PointD P0
		{
			get { return _p0; }
			set { _p0 = value; }
		}

		/// <summary>
		/// Point2
		/// </summary>
		public PointD P1
		{
			get { return _p1; }
			set { _p1 = value; }
		}

		/// <summary>
		/// Draw line using graphics and pen
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="p">Pen object</param>
		public void DrawLine(Graphics g, Pen p) 
		{
			g.DrawLine(p, this.P0.ToPointF(), this.P1.ToPointF());
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="p0">Start point</param>
		/// <param name="p1">End point</param>
		public LineP(PointD p0, PointD p1) 
		{ 
			this._p0 = p0;
			this._p1 = p1;
		}
		
		/// <summary>
		/// Clip over drow area
		/// </summary>
		/// <param name="_maxX">Max width point</param>
		/// <param name="_maxY">Max height point</param>
		/// <returns>True or false</returns>
		public bool clip(double _maxX, double _maxY) 
		{
			// The clip window always starts at the origin; callers pass the full control size as
			// the maximum, not the plot area.
			double minX = 0;
			double minY = 0;
			double maxX = _maxX;
			double maxY = _maxY;
			// An endpoint is moved onto a boundary only when the segment actually crosses it; the
			// X bounds are handled first, then the Y bounds use the updated points.
			if (this.P0.X > maxX && this.P1.X < maxX)
			{
				this.P0 = DivideX(this.P0, this.P1, maxX);
			}
			if (this.P1.X > maxX && this.P0.X < maxX)
			{
				this.P1 = DivideX(this.P1, this.P0, maxX);
			}
			if (this.P0.X < minX && this.P1.X > minX)
			{
				this.P0 = DivideX(this.P0, this.P1, minX);
			}
			if (this.P1.X < minX && this.P0.X > minX)
			{
				this.P1 = DivideX(this.P1, this.P0, minX);
			}
			if (this.P0.Y > maxY && this.P1.Y < maxY)
			{
				this.P0 = DivideY(this.P0, this.P1, maxY);
			}
			if (this.P1.Y > maxY && this.P0.Y < maxY)
			{
				this.P1 = DivideY(this.P1, this.P0, maxY);
			}
			if (this.P0.Y < minY && this.P1.Y > minY)
			{
				this.P0 = DivideY(this.P0, this.P1, minY);
			}
			if (this.P1.Y < minY && this.P0.Y > minY)
			{
				this.P1 = DivideY(this.P1, this.P0, minY);
			}
			// After moving the endpoints, a segment still lying wholly beyond any one boundary is
			// rejected; a segment that passes near a corner can still be accepted.
			if (this.P1.X < minX && this.P0.X < minX)
			{
				return false;
			}
			if (this.P1.X > maxX && this.P0.X > maxX)
			{
				return false;
			}
			if (this.P1.Y < minY && this.P0.Y < minY)
			{
				return false;
			}
			if (this.P1.Y > maxY && this.P0.Y > maxY)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the point where segment p0-p1 meets the vertical line at x, reached by walking
		/// along the unit direction; p0.X must differ from p1.X, or the result is NaN.
		/// </summary>
		private static PointD DivideX(PointD p0, PointD p1, double x) 
		{
			PointD p1p0 =  new PointD((p1.X - p0.X), (p1.Y - p0.Y));
			PointD h1 =  new PointD((p1.X - p0.X), 0);
			// The ratio of horizontal distances, scaled to the segment's length; for p0 (0,0), p1
			// (10,10) and x = 5, c = 0.5 * 14.14, which gives the point (5,5).
			double c =  ((double)(LineP.ScalerVector(new PointD((x - p0.X), 0)) / LineP.ScalerVector(h1)) * LineP.ScalerVector(p1p0));
			PointD r =  LineP.MulVector(LineP.Unit(p1p0), c);
			return new PointD(p0.X+r.X, p0.Y+r.Y);
		}

		/// <summary>
		/// The same as DivideX for a horizontal line at the given Y; the parameter x is a Y value,
		/// and p0.Y must differ from p1.Y.
		/// </summary>
		private static PointD DivideY(PointD p0, PointD p1, double x) 
		{
			PointD p1p0 =  new PointD((p1.X - p0.X), (p1.Y - p0.Y));
			PointD h1 =  new PointD(0, (p1.Y - p0.Y));
			double c =  ((double)(LineP.ScalerVector(new PointD(0, (x - p0.Y))) / LineP.ScalerVector(h1)) * LineP.ScalerVector(p1p0));
			PointD r =  LineP.MulVector(LineP.Unit(p1p0), c);
			return new PointD(p0.X+r.X, p0.Y+r.Y);
		}

		private static PointD MulVector(PointD v, double a) 
		{ 
			return new PointD(v.X*a, v.Y*a);
		}

		private static PointD Unit(PointD v)
		{ 
			double s = LineP.ScalerVector(v);
			return new PointD(v.X/s, v.Y/s);
		}

		/// <summary>
		/// The length is narrowed to float, so the clipped points carry float precision.
		/// </summary>
		private static float ScalerVector(PointD v)
		{ 
			return (float)Math.Sqrt(v.X*v.X + v.Y*v.Y);
		}

		private static float Scaler(PointD p0, PointD p1)
		{
			return (float)Math.Sqrt((p0.X - p1.X)*(p0.X - p1.X) + (p0.Y - p1.Y)*(p0.Y - p1.Y));
		}
	}
}
