/*
 * An integer width and height that converts to and from System.Drawing.Size and compares by both
 * values.
 */
using System.Drawing;

namespace SolbeRia.Art
{
	public struct HCSize
	{
		int MyWidth, MyHeight;

		public HCSize(int NewWidth, int NewHeight)
		{
			MyWidth = NewWidth;
			MyHeight = NewHeight;
		}

		public HCSize(Size NewSize) : this(NewSize.Width, NewSize.Height)
		{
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

		public Size ToWinSize()
		{
			return new Size(MyWidth, MyHeight);
		}

		public static bool operator ==(HCSize S1, HCSize S2)
		{
			return S1.MyWidth == S2.MyWidth && S1.MyHeight == S2.MyHeight;
		}

		public static bool operator !=(HCSize S1, HCSize S2)
		{
			return !(S1 == S2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCSize && this == (HCSize)Other;
		}

		public override int GetHashCode()
		{
			// Height is shifted 16 bits, so 1 by 2 hashes to 131073 and 2 by 1 hashes to 65538.
			return MyWidth ^ (MyHeight << 16);
		}
	}
}
