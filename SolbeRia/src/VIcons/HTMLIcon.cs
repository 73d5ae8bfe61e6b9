/*
 * Builds the HTML icon from one purple PuzzlePiece element, so Vectors accepts only index 0.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class HTMLIcon : AVIcon
	{
		public override Icons Name { get { return Icons.HTML; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PuzzlePiece, DrawColors.Purple),
		};
	}
}
