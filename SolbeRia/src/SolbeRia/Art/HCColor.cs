using System.Drawing;

namespace SolbeRia.Art
{
	/// <summary>
	/// An ARGB colour; each channel runs from 0 to 255.
	/// </summary>
	public struct HCColor
	{
		int MyA, MyR, MyG, MyB;

		public HCColor(int NewR, int NewG, int NewB) : this(255, NewR, NewG, NewB)
		{
		}

		public HCColor(int NewA, int NewR, int NewG, int NewB)
		{
			MyA = NewA;
			MyR = NewR;
			MyG = NewG;
			MyB = NewB;
		}

		/// <summary>
		/// The colour of Base with its alpha replaced by NewA.
		/// </summary>
		public HCColor(int NewA, HCColor Base) : this(NewA, Base.R, Base.G, Base.B)
		{
		}

		public HCColor(Color NewColor) : this(NewColor.A, NewColor.R, NewColor.G, NewColor.B)
		{
		}

		public int A => MyA;
		public int R => MyR;
		public int G => MyG;
		public int B => MyB;

		public Color ToWinColor()
		{
			return Color.FromArgb(MyA, MyR, MyG, MyB);
		}

		/// <summary>
		/// The colour as text, in the form Tools.FromColor writes.
		/// </summary>
		public string FromColor()
		{
			return Tools.FromColor(this);
		}

		public static bool operator ==(HCColor C1, HCColor C2)
		{
			return C1.MyA == C2.MyA && C1.MyR == C2.MyR && C1.MyG == C2.MyG && C1.MyB == C2.MyB;
		}

		public static bool operator !=(HCColor C1, HCColor C2)
		{
			return !(C1 == C2);
		}

		public override bool Equals(object Other)
		{
			return Other is HCColor && this == (HCColor)Other;
		}

		public override int GetHashCode()
		{
			return (MyA << 24) | (MyR << 16) | (MyG << 8) | MyB;
		}
	}
}
