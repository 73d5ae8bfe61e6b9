namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited as XML; compared by reference.
	/// </summary>
	public class XMLSource
	{
		private string MyValue;

		public XMLSource()
		{
			MyValue = "";
		}

		public XMLSource(string NewValue)
		{
			MyValue = NewValue;
		}

		public string Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		public static implicit operator string(XMLSource x)
		{
			return x == null ? null : x.Value;
		}

		public override string ToString()
		{
			return MyValue;
		}
	}
}
