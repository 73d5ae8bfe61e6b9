namespace QuataRex.CustomValues {

	/// <summary>
	/// The Style of image conversion.
	/// </summary>
	public enum ImageCuts { Draw, DrawLine, DrawBox, DrawCircle,
		/// <summary>Other names of the cuts above.</summary>
		Free = Draw, FreeNoSelection = DrawLine, Rectangle = DrawBox, Circle = DrawCircle }
}
