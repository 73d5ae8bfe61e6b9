using QuataRex.DocControls;
using QuataRex.Forms;
using SolbeRia;
using SolbeRia.Art;
using System;
using System.Collections.Generic;
using SolbeRia.Languages;

namespace QuataRex.DocHelp {
	
	/// <summary>
	/// Information about a help page item
	/// </summary>
	internal interface IHelpPageItem {

		/// <summary>
		/// The version of the page
		/// </summary>
		Version Version { get; }

		/// <summary>
		/// The version of the Dll.
		/// </summary>
		Version MaxVersion { get; }

		/// <summary>
		/// The height for onscreen rendering
		/// </summary>
		int Height { get; }

		/// <summary>
		/// The height for printing
		/// </summary>
		int PrintHeight { get; }

		/// <summary>
		/// Measure the pane height
		/// </summary>
		/// <param name="Canvas">Canvas to use</param>
		/// <param name="Width">Desired Width</param>
		/// <param name="Scale">Text Scaling</param>
		/// <param name="Print">True if printing</param>
		void Measure(HCGraphics Canvas, int Width, float Scale, bool Print);

		/// <summary>
		/// Render the item
		/// </summary>
		/// <param name="Canvas">Canvas to draw on</param>
		/// <param name="Left">Left</param>
		/// <param name="Top">Top</param>
		/// <param name="Width">Width</param>
		/// <param name="Scale">Text Scale</param>
		/// <param name="Over">True if the mouse is over this pane</param>
		/// <param name="Pressed">True if the pane is pressed</param>
		/// <param name="Print">True if rendering to print</param>
		/// <param name="Search">Search words to highlight</param>
		void Render(HCGraphics Canvas, int Left, int Top, int Width, float Scale, bool Over, 
			bool Pressed, bool Print, List<string> Search);

		/// <summary>
		/// Call if a language change occurs
		/// </summary>
		void Refresh();

		/// <summary>
		/// Check if this pane contains the given words
		/// </summary>
		/// <param name="Words">IWords to check for</param>
		/// <returns>True if found</returns>
		bool Contains(List<string> Words);

		/// <summary>
		/// Basic text used in display
		/// </summary>
		string BasicText { get; }

		/// <summary>
		/// The type of mouse over display for the item.
		/// </summary>
		ClickableTypes Clickable {get;}

		/// <summary>
		/// Called if this is clickable and clicked.  
		/// </summary>
		/// <param name="Parent">Parent containing Grid that has been clicked</param>
		/// <param name="P">Click location</param>
		/// <returns>True to redraw</returns>
		bool Click(HCControl Parent, HCPoint P);

		/// <summary>
		/// Return all the words in this page for searching purposes
		/// </summary>
		/// <param name="NewWords">Word list to add to</param>
		void GetSearchWords(Dictionary<string, int> NewWords);
	}
}
