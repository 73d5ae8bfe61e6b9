namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited and run as script, with the same equality rules as CSS; an unset
	/// script (or one made from null) reads as empty.
	/// </summary>
	public struct Script
	{
		private string MyValue;

		public Script(string NewValue)
		{
			MyValue = NewValue;
		}

		public string Value
		{
			get { return MyValue ?? ""; }
			set { MyValue = value; }
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return obj is Script && ((Script)obj).Value == Value;
		}

		public static bool operator ==(Script x, Script y)
		{
			return x.Value == y.Value;
		}

		public static bool operator !=(Script x, Script y)
		{
			return !(x.Value == y.Value);
		}

		public static implicit operator string(Script x)
		{
			return x.Value;
		}

		public static implicit operator Script(string x)
		{
			return new Script(x);
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
