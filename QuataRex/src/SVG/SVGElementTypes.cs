namespace QuataRex.SVG {
	
	/// <summary>
	/// The types of elements to build
	/// </summary>
	internal enum SVGElementTypes {Close, Move, Line, Arc, Curve, QCurve, VLine, HLine}
}
