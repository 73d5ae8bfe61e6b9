/*
 * Builds the grid icon from the Grid and GridO pair in Shadow and Tint. The frame, guides and line
 * layer icons open with the same pair.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class GridIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Grid; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Grid,  DrawColors.Shadow),
			new IconElement(Symbols.GridO, DrawColors.Tint)
		};
	}
}
