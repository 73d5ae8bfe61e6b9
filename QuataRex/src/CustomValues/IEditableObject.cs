using System.Windows.Forms;
using SolbeRia.Art;
using QuataRex.Forms;
using SolbeRia;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.CustomValues {
	/// <summary>
	/// Interface for custom values in the timeline and effect configuration
	/// </summary>
	public interface IEditableObject {

		/// <summary>
		/// The image to display for this object.
		/// </summary>
		/// <returns>Drawable object to display</returns>
		IDrawable GetEditorImage();

		/// <summary>
		/// The name the user will apondon this object
		/// </summary>
		/// <returns>Name of object</returns>
		LangText GetEditorName();

		/// <summary>
		/// When displayed as a vertical bar, allow the the script id to be displayed,
		/// this return the ratio of width to height. fonts used to display the 
		/// script id.
		/// </summary>
		/// <returns>Image Ratio</returns>
		double GetEditorImageRatio();

		/// <summary>
		/// Called when the object is in the engine, or is selected.
		/// </summary>
		/// <param name="Canvas">Canvas to draw on</param>
		/// <param name="Box">Location on Canvas</param>
		/// <param name="Name">Script id</param>
		/// <param name="ScriptId">Script folder id</param>
		/// <param name="TextBrush">Brush to draw text</param>
		/// <param name="State">The state of the engine</param>
		void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, 
				string ScriptId, HCBrush TextBrush, object State);
	}
}
