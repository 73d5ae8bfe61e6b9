namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited as XML, with the same equality rules as CSS; an unset source (or one
	/// made from null) reads as empty.
	/// </summary>
	public struct XMLSource
	{
		private string MyValue;

		public XMLSource(string NewValue)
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
			return obj is XMLSource && ((XMLSource)obj).Value == Value;
		}

		public static bool operator ==(XMLSource x, XMLSource y)
		{
			return x.Value == y.Value;
		}

		public static bool operator !=(XMLSource x, XMLSource y)
		{
			return !(x.Value == y.Value);
		}

		public static implicit operator string(XMLSource x)
		{
			return x.Value;
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
