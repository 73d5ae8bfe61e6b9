namespace QuataRex.CustomValues
{
	/// <summary>
	/// Wraps text that is edited and run as script; compared by reference.
	/// </summary>
	public class Script
	{
		private string MyValue;

		public Script()
		{
			MyValue = "";
		}

		public Script(string NewValue)
		{
			MyValue = NewValue;
		}

		public string Value
		{
			get { return MyValue; }
			set { MyValue = value; }
		}

		/// <summary>
		/// A null script converts to null, so IsNullOrEmpty tests work on an unset script.
		/// </summary>
		public static implicit operator string(Script x)
		{
			return x == null ? null : x.Value;
		}

		public override string ToString()
		{
			return MyValue;
		}
	}
}
