/*
 * Builds the guides icon by putting a dark Guides element after the grid icon's Grid and GridO
 * pair, which gives Count 3.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class GuidesIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Guides; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Grid,  DrawColors.Shadow),
			new IconElement(Symbols.GridO, DrawColors.Tint),
			new IconElement(Symbols.Guides,  DrawColors.Dark),
		};
	}
}
