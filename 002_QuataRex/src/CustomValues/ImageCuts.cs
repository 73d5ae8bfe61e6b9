namespace QuataRex.CustomValues {

	/// <summary>
	/// The Style of image conversion.
	/// </summary>
	public enum ImageCuts { Draw, DrawLine, DrawBox, DrawCircle }
}
