/*
 * An integer point that converts to and from the System.Drawing point types and to HCPointD. Two
 * points are equal when both coordinates match.
 */
using System.Drawing;

namespace SolbeRia.Art
{
	public struct HCPoint
	{
		int MyX, MyY;

		public HCPoint(int NewX, int NewY)
		{
			MyX = NewX;
			MyY = NewY;
		}

		public HCPoint(Point NewPoint) : this(NewPoint.X, NewPoint.Y)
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

		public Point ToWinPoint()
		{
			return new Point(MyX, MyY);
		}

		public PointF ToWinPointF()
		{
			return new PointF(MyX, MyY);
		}

		public HCPointD ToPointF()
		{
			return new HCPointD(MyX, MyY);
		}

		public static bool operator ==(HCPoint P1, HCPoint P2)
		{
			return P1.MyX == P2.MyX && P1.MyY == P2.MyY;
		}

		public static bool operator !=(HCPoint P1, HCPoint P2)
		{
			return !(P1 == P2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCPoint && this == (HCPoint)Other;
		}

		public override int GetHashCode()
		{
			// Y is shifted 16 bits before the XOR, so (1,2) and (2,1) hash differently: 1 ^ 131072
			// = 131073 and 2 ^ 65536 = 65538.
			return MyX ^ (MyY << 16);
		}
	}
}
