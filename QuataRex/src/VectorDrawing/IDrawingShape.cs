using SolbeRia.Art;

namespace QuataRex.VectorDrawing {
	/// <summary>
	/// Interface for all drawing shapes.
	/// </summary>
	public interface IDrawingShape {

		/// <summary>
		/// Is the shape closed?
		/// </summary>
		bool IsClosed {get;}

		/// <summary>
		/// The number of lines in the shape.
		/// </summary>
		int Count {get;}

		/// <summary>
		/// Return the Indexed drawing line.
		/// </summary>
		/// <param name="Index">Index to return.</param>
		/// <returns>The shape</returns>
		DrawingLine this[int Index] { get; }

		/// <summary>
		/// Return a duplicate of this shape.
		/// </summary>
		/// <returns>Duplicate</returns>
		IDrawingShape Duplicate();

		/// <summary>
		/// Return the bounds of the shape
		/// </summary>
		/// <returns>Shape bounds</returns>
		HCRectangleD GetBounds();

		/// <summary>
		/// Check if this shape matches another shape.
		/// </summary>
		/// <param name="Shape"></param>
		/// <returns>True if matches</returns>
		bool Match(IDrawingShape Shape);

		/// <summary>
		/// A better version of light clean.
		/// </summary>
		void Clean();

		/// <summary>
		/// Merge lines before scaling.
		/// </summary>
		/// <param name="Quality">Quality to keep</param>
		void LightClean(int Quality);

		/// <summary>
		/// Call to scale this shape
		/// </summary>
		/// <param name="ScaleX">X Scale</param>
		/// <param name="ScaleY">Y scale</param>
		void Scale(double ScaleX, double ScaleY);

		/// <summary>
		/// Call to close the given shape.
		/// </summary>
		void Close();

		/// <summary>
		/// Update the start element of a line.
		/// </summary>
		/// <param name="Index">Index to access.</param>
		/// <param name="NewPoint">New Location.</param>
		void SetA(int Index, HCPointD NewPoint);

		/// <summary>
		/// Update the end element of a line.
		/// </summary>
		/// <param name="Index">Index to access.</param>
		/// <param name="NewPoint">New Location.</param>
		void SetB(int Index, HCPointD NewPoint);

		/// <summary>
		/// The Move to use when moving the selection onscreen.
		/// </summary>
		HCPoint Move { get; set;}

		/// <summary>
		/// The Scale to use when scaling the selection onscreen.
		/// </summary>
		HCSize ScalePoints { get; set;}

		/// <summary>
		/// Rotationsaved for screen display.
		/// </summary>
		float Rotate {get;set;}

		/// <summary>
		/// Flip the X axis.
		/// </summary>
		bool FlipV {get;set;}

		/// <summary>
		/// Flip the Y axis.
		/// </summary>
		bool FlipH {get;set;}

		/// <summary>
		/// Remove a single index element.
		/// </summary>
		/// <param name="Index">Index to return.</param>
		void Remove(int Index);

		/// <summary>
		/// Split a line in two at it's mid point.
		/// </summary>
		/// <param name="Index">Index to split.</param>
		void AddPointToLine(int Index);

		/// <summary>
		/// Search the items based on mouse location in this layer.
		/// </summary>
		/// <param name="X">X mouse position</param>
		/// <param name="Y">Y mouse position</param>
		/// <param name="IncludeFills">True to return fills</param>
		/// <param name="Grab">The Point on the line the mouse is at.</param>
		/// <returns>The Line index found or -1 if none.</returns>
		int Contains(int X, int Y, bool IncludeFills, out LineGrabs Grab);

		/// <summary>
		/// Add a new line to this shape.
		/// </summary>
		/// <param name="NewLine">Line data to add.</param>
		void Add(DrawingLine NewLine);

		/// <summary>
		/// Add a new line to this shape
		/// </summary>
		/// <param name="NewA">Starting Location</param>
		/// <param name="NewB">Ending Location</param>
		void Add(HCPoint NewA, HCPoint NewB);

		/// <summary>
		/// Add a new line to this shape
		/// </summary>
		/// <param name="NewA">Starting Location</param>
		/// <param name="NewB">Ending Location</param>
		void Add(HCPointD NewA, HCPointD NewB);

		/// <summary>
		/// Add the lines in this shape to path for drawing or 
		/// to other uses.
		/// </summary>
		/// <param name="GP">Path to add to</param>
		/// <param name="Location">Scroll position</param>
		/// <param name="Zoom">X and Y zooms.</param>
		void AddToPath(HCPath GP, HCPointD Location, HCSizeD Zoom);

		/// <summary>
		/// Convert this instance to an Xml string for saving with a document.
		/// </summary>
		/// <returns>The Converted XML.</returns>
		string ToXml();
	}
}
