namespace QuataRex.SVG {
	
	/// <summary>
	/// The type of object found
	/// </summary>
	internal enum SVGObjectTypes {Group, Path, Defs, Use, LinearGradient, RadialGradient}
}
