namespace QuataRex.CustomValues {

	/// <summary>
	/// The tools used on images.
	/// </summary>
	// Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
	public enum ImageTools { Polygon = DrawShape, Brush = Draw, Crop = 0, Cutout, CutPaste = Cutout, 
		/// <summary>
		/// Members take implicit values by position, so Crop is 0; inserting a member here changes
		/// the number of every member after it.
		/// </summary>
		ColorDropper, PaintBrush, Draw, DrawLine, 
		/// <summary>
		/// Draw and DrawLine also appear in ImageCuts, but the two enums are separate types and
		/// their numbers differ, so they cannot be cast between each other.
		/// </summary>
		DrawShape, Shapes = DrawShape, Erase, FloodFill,
		/// <summary>Tools of the image tool panel that no tool above is.</summary>
		Ellipse, Rectangle, Pointer,
		/// <summary>Other names of the tools above.</summary>
		Paint = DrawLine, Cut = Crop, Paintbrush = PaintBrush, CutOut = Cutout, Eyedropper = ColorDropper, Pipette = ColorDropper, Fill = FloodFill}
}
