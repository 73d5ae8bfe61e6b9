/*
 * A rectangle in doubles that tests overlap against either rectangle type and converts to the
 * integer and float forms.
 */
using System.Drawing;

namespace SolbeRia.Art
{
	/// <summary>
	/// A rectangle with double coordinates; Right and Bottom are Left + Width and Top + Height.
	/// </summary>
	public struct HCRectangleD
	{
		double MyX, MyY, MyWidth, MyHeight;

		public HCRectangleD(double NewX, double NewY, double NewWidth, double NewHeight)
		{
			MyX = NewX;
			MyY = NewY;
			MyWidth = NewWidth;
			MyHeight = NewHeight;
		}

		public double X
		{
			get { return MyX; }
			set { MyX = value; }
		}

		public double Y
		{
			get { return MyY; }
			set { MyY = value; }
		}

		public double Width
		{
			get { return MyWidth; }
			set { MyWidth = value; }
		}

		public double Height
		{
			get { return MyHeight; }
			set { MyHeight = value; }
		}

		public double Left => MyX;
		public double Top => MyY;
		public double Right => MyX + MyWidth;
		public double Bottom => MyY + MyHeight;

		public bool IntersectsWith(HCRectangleD R)
		{
			// The comparisons are strict, as in HCRectangle, so rectangles that share only an edge
			// do not intersect.
			return R.MyX < Right && MyX < R.Right && R.MyY < Bottom && MyY < R.Bottom;
		}

		public bool IntersectsWith(HCRectangle R)
		{
			// The integer rectangle is widened to doubles first, so the test loses no precision.
			return IntersectsWith(R.ToRectangleD());
		}

		/// <summary>
		/// Truncates each value to an integer.
		/// </summary>
		public HCRectangle ToHCRectangle()
		{
			// Casting to int truncates toward zero, so X 2.7 becomes 2 and X -2.7 becomes -2. With
			// X 2.7 and Width 3.6, the right edge moves from 6.3 to 2 + 3 = 5.
			return new HCRectangle((int)MyX, (int)MyY, (int)MyWidth, (int)MyHeight);
		}

		public RectangleF ToWinRectangleF()
		{
			// Each value narrows to float and loses precision beyond about seven significant
			// digits.
			return new RectangleF((float)MyX, (float)MyY, (float)MyWidth, (float)MyHeight);
		}

		public static bool operator ==(HCRectangleD R1, HCRectangleD R2)
		{
			return R1.MyX == R2.MyX && R1.MyY == R2.MyY && R1.MyWidth == R2.MyWidth && R1.MyHeight == R2.MyHeight;
		}

		public static bool operator !=(HCRectangleD R1, HCRectangleD R2)
		{
			return !(R1 == R2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCRectangleD && this == (HCRectangleD)Other;
		}

		public override int GetHashCode()
		{
			return MyX.GetHashCode() ^ MyY.GetHashCode() ^ MyWidth.GetHashCode() ^ MyHeight.GetHashCode();
		}
	}
}
