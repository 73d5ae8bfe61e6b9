/*
 * An integer rectangle with hit, containment and overlap tests and converters to the other
 * rectangle types. Intersect and Union build new rectangles from the outer or inner edges of the
 * two inputs.
 */
using System.Drawing;

namespace SolbeRia.Art
{
	/// <summary>
	/// An integer rectangle; Right and Bottom are Left + Width and Top + Height.
	/// </summary>
	public struct HCRectangle
	{
		int MyX, MyY, MyWidth, MyHeight;

		public HCRectangle(int NewX, int NewY, int NewWidth, int NewHeight)
		{
			MyX = NewX;
			MyY = NewY;
			MyWidth = NewWidth;
			MyHeight = NewHeight;
		}

		public HCRectangle(HCPoint NewLocation, HCSize NewSize) : this(NewLocation.X, NewLocation.Y, NewSize.Width, NewSize.Height)
		{
		}

		public HCRectangle(Rectangle NewRectangle) : this(NewRectangle.X, NewRectangle.Y, NewRectangle.Width, NewRectangle.Height)
		{
		}

		public int X
		{
			get { return MyX; }
			set { MyX = value; }
		}

		public int Y
		{
			get { return MyY; }
			set { MyY = value; }
		}

		public int Width
		{
			get { return MyWidth; }
			set { MyWidth = value; }
		}

		public int Height
		{
			get { return MyHeight; }
			set { MyHeight = value; }
		}

		public int Left => MyX;
		public int Top => MyY;
		public int Right => MyX + MyWidth;
		public int Bottom => MyY + MyHeight;

		public HCPoint Location
		{
			get { return new HCPoint(MyX, MyY); }
			set { MyX = value.X; MyY = value.Y; }
		}

		public HCSize Size
		{
			get { return new HCSize(MyWidth, MyHeight); }
			set { MyWidth = value.Width; MyHeight = value.Height; }
		}

		public bool Contains(int PX, int PY)
		{
			// The test is half-open: with X 0 and Width 10, PX 9 is inside and PX 10 is not. A
			// zero or negative width holds no point.
			return PX >= MyX && PX < Right && PY >= MyY && PY < Bottom;
		}

		public bool Contains(HCPoint P)
		{
			return Contains(P.X, P.Y);
		}

		public bool Contains(HCRectangle R)
		{
			// Edges may coincide, so a rectangle contains a copy of itself.
			return R.MyX >= MyX && R.Right <= Right && R.MyY >= MyY && R.Bottom <= Bottom;
		}

		public bool IntersectsWith(HCRectangle R)
		{
			// The comparisons are strict, so (0,0,10,10) and (10,0,5,5), which only touch, do not
			// intersect.
			return R.MyX < Right && MyX < R.Right && R.MyY < Bottom && MyY < R.Bottom;
		}

		/// <summary>
		/// The overlap of A and B, or an empty rectangle when they do not overlap.
		/// </summary>
		public static HCRectangle Intersect(HCRectangle A, HCRectangle B)
		{
			int L = System.Math.Max(A.MyX, B.MyX);
			int T = System.Math.Max(A.MyY, B.MyY);
			int R = System.Math.Min(A.Right, B.Right);
			int Bo = System.Math.Min(A.Bottom, B.Bottom);
			// R >= L keeps touching rectangles. (0,0,10,10) and (10,0,5,5) give L 10, R 10, T 0
			// and Bo 5, so the result is the zero-width (10,0,0,5).
			if (R >= L && Bo >= T) return new HCRectangle(L, T, R - L, Bo - T);
			// With no overlap the result is all zeros, the same as a zero-size overlap at the
			// origin.
			return new HCRectangle();
		}

		public static HCRectangle Union(HCRectangle A, HCRectangle B)
		{
			int L = System.Math.Min(A.MyX, B.MyX);
			int T = System.Math.Min(A.MyY, B.MyY);
			// Empty inputs are not skipped: (0,0,0,0) with (5,5,2,2) gives (0,0,7,7).
			return new HCRectangle(L, T, System.Math.Max(A.Right, B.Right) - L, System.Math.Max(A.Bottom, B.Bottom) - T);
		}

		public HCRectangleD ToRectangleD()
		{
			return new HCRectangleD(MyX, MyY, MyWidth, MyHeight);
		}

		public Rectangle ToWinRectangle()
		{
			return new Rectangle(MyX, MyY, MyWidth, MyHeight);
		}

		public RectangleF ToWinRectangleF()
		{
			return new RectangleF(MyX, MyY, MyWidth, MyHeight);
		}

		public static bool operator ==(HCRectangle R1, HCRectangle R2)
		{
			return R1.MyX == R2.MyX && R1.MyY == R2.MyY && R1.MyWidth == R2.MyWidth && R1.MyHeight == R2.MyHeight;
		}

		public static bool operator !=(HCRectangle R1, HCRectangle R2)
		{
			return !(R1 == R2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCRectangle && this == (HCRectangle)Other;
		}

		public override int GetHashCode()
		{
			// Each field is shifted by a different multiple of 8 bits, so (1,2,0,0) hashes to 513
			// and (2,1,0,0) hashes to 258.
			return MyX ^ (MyY << 8) ^ (MyWidth << 16) ^ (MyHeight << 24);
		}
	}
}
