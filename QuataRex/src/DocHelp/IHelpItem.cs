using QuataRex.DocControls;
using QuataRex.Forms;
using SolbeRia;
using SolbeRia.Art;
using System;
using SolbeRia.Languages;

namespace QuataRex.DocHelp {
	
	/// <summary>
	/// Folder information.
	/// </summary>
	internal interface IHelpItem {

		/// <summary>
		/// Indicates if this is a folder or not.
		/// </summary>
		bool Folder {get;}

		/// <summary>
		/// Indicates if the folder, or any subfolders contain new items.
		/// </summary>
		bool ContainsNew {get;}

		/// <summary>
		/// The icon to display
		/// </summary>
		IDrawable Icon {get;}

		/// <summary>
		/// The name of the page or folder
		/// </summary>
		LangText Text {get; set;}

		/// <summary>
		/// Call if any page in the folder refreshes because of a language change
		/// </summary>
		void Refresh();

		/// <summary>
		/// Version of this page
		/// </summary>
		Version Version { get; }
	}
}
