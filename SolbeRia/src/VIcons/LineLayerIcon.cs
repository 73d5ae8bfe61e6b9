/*
 * Builds the line layer icon from the grid icon's Grid and GridO pair, a dark Line at 20, 20, 60,
 * 60, and the same green and white PlusCircle pair as the import library icon.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class LineLayerIcon : AVIcon
	{
		public override Icons Name { get { return Icons.LineLayer; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Grid,  DrawColors.Shadow),
			new IconElement(Symbols.GridO, DrawColors.Tint),
			new IconElement(Symbols.Line,  DrawColors.Dark,    new HCRectangle(20, 20, 60, 60)),
			new IconElement(Symbols.PlusCircle, 1, DrawColors.Green, new HCRectangle(55, 55, 45, 45)),
			new IconElement(Symbols.PlusCircle, 0, DrawColors.White, new HCRectangle(55, 55, 45, 45)),
		};
	}
}
