namespace QuataRex.CustomValues {

	/// <summary>
	/// The Style of image conversion.
	/// </summary>
	// Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
	public enum ImageCuts { Free = Draw, FreeNoSelection = DrawLine, Rectangle = DrawBox, Draw = 0, DrawLine, DrawBox, DrawCircle,
		/// <summary>Other names of the cuts above.</summary>
		Circle = DrawCircle }
}
