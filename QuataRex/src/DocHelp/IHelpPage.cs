using QuataRex.DocControls;
using SolbeRia.Languages;

namespace QuataRex.DocHelp {
	
	/// <summary>
	/// interface for a help pge
	/// </summary>
	internal interface IHelpPage {

		/// <summary>
		/// The number of items on the page
		/// </summary>
		int Count {get;}

		/// <summary>
		/// Access an item on the page
		/// </summary>
		/// <param name="Index">Index</param>
		/// <returns></returns>
		DocControl this[int Index] { get; }

		/// <summary>
		/// The title of the page
		/// </summary>
		LangText Text {get; set;}
	}
}
