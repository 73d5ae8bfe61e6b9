/*
 * A point with double coordinates. ToWinPointF narrows both values to float, so digits beyond
 * float precision are rounded away.
 */
using System.Drawing;

namespace SolbeRia.Art
{
	public struct HCPointD
	{
		double MyX, MyY;

		public HCPointD(double NewX, double NewY)
		{
			MyX = NewX;
			MyY = NewY;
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

		public PointF ToWinPointF()
		{
			return new PointF((float)MyX, (float)MyY);
		}

		public static bool operator ==(HCPointD P1, HCPointD P2)
		{
			// This is an exact comparison of doubles, so a point holding NaN is not equal even to
			// itself.
			return P1.MyX == P2.MyX && P1.MyY == P2.MyY;
		}

		public static bool operator !=(HCPointD P1, HCPointD P2)
		{
			return !(P1 == P2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCPointD && this == (HCPointD)Other;
		}

		public override int GetHashCode()
		{
			return MyX.GetHashCode() ^ MyY.GetHashCode();
		}
	}
}
