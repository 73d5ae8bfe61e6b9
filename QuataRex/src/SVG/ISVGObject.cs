using SolbeRia;
using System.Drawing.Drawing2D;
using QuataRex.VectorDrawing;

namespace QuataRex.SVG {
	
	/// <summary>
	/// Interface for a single SVG object in the document.
	/// </summary>
	internal interface ISVGObject {

		/// <summary>
		/// The ID of the group.
		/// </summary>
		string Id {get;}

		/// <summary>
		/// The type of the object.
		/// </summary>
		SVGObjectTypes Type {get;}

		/// <summary>
		/// The styling for this object.
		/// </summary>
		SVGStyle Style {get;}

		/// <summary>
		/// Call to render this group onscreen.
		/// </summary>
		/// <param name="Canvas">Canvas to render onto.</param>
		void Render(HCGraphics Canvas);

		/// <summary>
		/// Called when converting to the editor format.
		/// </summary>
		/// <param name="Data">Vector data to use.</param>
		/// <param name="State">Coversion state.</param>
		/// <param name="Quality">Quality of output.</param>
		void Convert(DrawingData Data, ConvertState State, int Quality);

		/// <summary>
		/// Return the parent, or null if no parent.
		/// </summary>
		ISVGObject Parent {get;}
	}
}
