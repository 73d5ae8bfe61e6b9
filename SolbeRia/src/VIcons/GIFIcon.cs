/*
 * Builds the GIF icon from five vector elements that Vectors returns by position, and Count gives
 * how many there are.
 */
using System;
using System.Drawing;

namespace SolbeRia.Art.VIcons
{
	/// <summary>
	/// Reports Icons.GIF as its Name.
	/// </summary>
	internal class GIFIcon : AVIcon
	{
		public override Icons Name { get { return Icons.GIF; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The last four entries use the same Automobile symbol and rectangle. They differ only in
		/// color and in the integer argument, which is absent on the red one and 0, 1 and 2 on the
		/// white ones.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame, 1, DrawColors.LightYellow),
			new IconElement(Symbols.Automobile, DrawColors.Red, new HCRectangle(18, 18, 64, 64)),
			new IconElement(Symbols.Automobile, 0, DrawColors.White, new HCRectangle(18, 18, 64, 64)),
			new IconElement(Symbols.Automobile, 1, DrawColors.White, new HCRectangle(18, 18, 64, 64)),
			new IconElement(Symbols.Automobile, 2, DrawColors.White, new HCRectangle(18, 18, 64, 64)),
			
			
		};
	}
}
