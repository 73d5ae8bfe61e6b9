/*
 * Stores a percentage as an int that it is compared, hashed and printed by, and converts it
 * implicitly to int so it mixes with plain numbers.
 */
using System;

namespace QuataRex.CustomValues
{
	/// <summary>
	/// A whole-number percentage; fractions given to the constructor are rounded.
	/// </summary>
	public struct Percent
	{
		private int MyValue;

		public Percent(int NewValue)
		{
			MyValue = NewValue;
		}

		public Percent(double NewValue)
		{
			// Math.Round rounds halves to the even neighbour: 49.6 gives 50, 2.5 gives 2 and 3.5
			// gives 4.
			MyValue = (int)Math.Round(NewValue);
		}

		public int Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		public override int GetHashCode()
		{
			return MyValue.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is Percent && ((Percent)obj).Value == MyValue;
		}

		public static bool operator ==(Percent x, Percent y)
		{
			return x.Value == y.Value;
		}

		public static bool operator !=(Percent x, Percent y)
		{
			return x.Value != y.Value;
		}

		public static implicit operator int(Percent x)
		{
			return x.Value;
		}

		public override string ToString()
		{
			return MyValue.ToString();
		}
	}
}
