namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited as HTML markup, with the same equality rules as CSS; an unset
	/// source (or one made from null) reads as empty.
	/// </summary>
	public struct HTMLSource
	{
		private string MyValue;

		public HTMLSource(string NewValue)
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
			return obj is HTMLSource && ((HTMLSource)obj).Value == Value;
		}

		public static bool operator ==(HTMLSource x, HTMLSource y)
		{
			return x.Value == y.Value;
		}

		public static bool operator !=(HTMLSource x, HTMLSource y)
		{
			return !(x.Value == y.Value);
		}

		public static implicit operator string(HTMLSource x)
		{
			return x.Value;
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
