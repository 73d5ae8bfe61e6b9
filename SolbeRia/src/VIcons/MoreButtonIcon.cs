/*
 * Builds the more button icon from a dark Square followed by three white Circle elements of size
 * 20, listed at first numbers 40, 10 and 70. Index 1 therefore holds the circle at 40, not the one
 * at 10.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class MoreButtonIcon : AVIcon
	{
		public override Icons Name { get { return Icons.MoreButton; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Square,  DrawColors.Dark),
			new IconElement(Symbols.Circle,  DrawColors.White,    new HCRectangle(40, 40, 20, 20)),
			new IconElement(Symbols.Circle,  DrawColors.White,    new HCRectangle(10, 40, 20, 20)),
			new IconElement(Symbols.Circle,  DrawColors.White,    new HCRectangle(70, 40, 20, 20)),
		};
	}
}
