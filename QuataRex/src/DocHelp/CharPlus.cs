using SolbeRia.Utilities;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// One character of a StringPlus together with the token type it was parsed as.
	/// </summary>
	public struct CharPlus
	{
		char MyValue;
		CharTypes MyType;

		public CharPlus(char NewValue, CharTypes NewType)
		{
			MyValue = NewValue;
			MyType = NewType;
		}

		public char Value { get { return MyValue; } }
		public CharTypes Type { get { return MyType; } }
	}
}
