using SolbeRia.Languages;

namespace QuataRex.Controls
{
	/// <summary>A heading row of an HCMenuGrid.</summary>
	public class HCMenuGridTitle
	{
		public LangText Text;

		public HCMenuGridTitle(string NewText)
		{
			Text = new LangText(NewText);
		}
	}
}
