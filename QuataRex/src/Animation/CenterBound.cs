using SolbeRia;
using SolbeRia.Art;

namespace QuataRex.Animation {
	/// <summary>
	/// The CenterBound class
	/// </summary>
	public class CenterBound {

		/// <summary>
		/// Creates a new CenterBound
		/// </summary>
		public CenterBound() {}

		/// <summary>
		/// Creates a new CenterBound
		/// </summary>
		/// <param name="NewCenterX">The new CenterX</param>
		/// <param name="NewCenterY">The new CenterY</param>
		/// <param name="NewWidth">The new Width</param>
		/// <param name="NewHeight">The new Height</param>
		public CenterBound(double NewCenterX, double NewCenterY, double NewWidth, double NewHeight) {
			// Stores a box by its centre and full width and height; no value is checked or
			// converted.
			CenterX = NewCenterX;
			CenterY = NewCenterY;
			Width = NewWidth;
			Height = NewHeight;
		}
		
		/// <summary>
		/// Returns the CenterBound in pretty format.
		/// </summary>
		public override string ToString() {
			// For example, "[CenterBound (5,5) (10,4)]".
			return "[CenterBound (" + CenterX + "," + CenterY + ") (" + Width + "," + Height + ")]";
		}

		/// <summary>
		/// The center x
		/// </summary>
		public double CenterX;
		/// <summary>
		/// The center y
		/// </summary>
		public double CenterY;
		/// <summary>
		/// The width
		/// </summary>
		public double Width;
		/// <summary>
		/// The height
		/// </summary>
		public double Height;
	}
}
