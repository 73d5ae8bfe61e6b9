/*
 * Builds the frame icon from four vector elements: the Grid and GridO pair, then a dark Triangle
 * and a dark Square, each with its own rectangle. Count is the array length and Vectors returns
 * one element by position.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class FrameIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Frame; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Grid,  DrawColors.Shadow),
			new IconElement(Symbols.GridO, DrawColors.Tint),
			new IconElement(Symbols.Triangle, DrawColors.Dark, new HCRectangle(10, 35, 30, 30)),
			new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(55, 35, 30, 30)),
			
		};
	}
}
