namespace QuataRex.SVG {
	
	/// <summary>
	/// Interface for an SVG element information.
	/// </summary>
	internal interface ISVGElement {

		/// <summary>
		/// The element type
		/// </summary>
		SVGElementTypes Type {get;}

		/// <summary>
		/// Indicate if the command is relative or absolut.
		/// </summary>
		bool Relative {get;}
	}
}
