namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited as HTML markup; compared by reference like other library values.
	/// </summary>
	public class HTMLSource
	{
		private string MyValue;

		public HTMLSource()
		{
			MyValue = "";
		}

		public HTMLSource(string NewValue)
		{
			MyValue = NewValue;
		}

		public string Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		/// <summary>
		/// A null source converts to null, so IsNullOrEmpty tests work on an unset value.
		/// </summary>
		public static implicit operator string(HTMLSource x)
		{
			return x == null ? null : x.Value;
		}

		public override string ToString()
		{
			return MyValue;
		}
	}
}
