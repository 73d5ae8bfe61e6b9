/*
 * Holds a width and height as doubles with value equality, and writes and reads them as the text
 * "X,Y".
 */
using SolbeRia;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A width and height in pixels, edited as two numbers.
	/// </summary>
	public struct PixelSize
	{
		private double MyX;
		private double MyY;

		public PixelSize(double NewX, double NewY)
		{
			MyX = NewX;
			MyY = NewY;
		}

		/// <summary>
		/// Reads "X,Y" as saved by ToString.
		/// </summary>
		public PixelSize(string NewValue)
		{
			MyX = 0;
			MyY = 0;
			if (!string.IsNullOrEmpty(NewValue))
			{
				// Splits on commas only. "300,12" gives 300 and 12, "300" gives 300 and 0, and
				// empty or null text leaves both at 0; any part after the second is ignored.
				string[] Parts = NewValue.Split(',');
				MyX = Tools.ToDouble(Parts[0]);
				if (Parts.Length > 1) MyY = Tools.ToDouble(Parts[1]);
			}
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

		public override int GetHashCode()
		{
			// Both parts feed the hash, so sizes that are equal under == also hash equally.
			return MyX.GetHashCode() ^ MyY.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is PixelSize && ((PixelSize)obj) == this;
		}

		public static bool operator ==(PixelSize x, PixelSize y)
		{
			// This is an exact double comparison with no tolerance.
			return x.X == y.X && x.Y == y.Y;
		}

		public static bool operator !=(PixelSize x, PixelSize y)
		{
			return !(x == y);
		}

		public override string ToString()
		{
			return Tools.ToDoubleOrInt(MyX) + "," + Tools.ToDoubleOrInt(MyY);
		}
	}
}
