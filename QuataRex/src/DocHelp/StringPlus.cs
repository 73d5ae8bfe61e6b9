using System.Collections.Generic;
using SolbeRia.Utilities;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// Text whose characters each carry a token type, so parsed code can be drawn in colour.
	/// </summary>
	public class StringPlus
	{
		List<CharPlus> MyChars = new List<CharPlus>();

		public StringPlus()
		{
		}

		/// <summary>
		/// Plain text: every character gets CharTypes.None.
		/// </summary>
		public StringPlus(string NewText)
		{
			Append(NewText, CharTypes.None);
		}

		/// <summary>
		/// Adds the text with every character marked as the given type.
		/// </summary>
		public void Append(string NewText, CharTypes NewType)
		{
			if (string.IsNullOrEmpty(NewText)) return;
			for (int i = 0; i < NewText.Length; i++) MyChars.Add(new CharPlus(NewText[i], NewType));
		}

		public int Length { get { return MyChars.Count; } }

		public CharPlus this[int Index] { get { return MyChars[Index]; } }
	}
}
