/*
 * Builds the info icon from three InfoCircle elements with integer arguments 2, 0, 1, the first
 * blue and the others white, in the same layout as the help icon.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class InfoIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Info; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.InfoCircle, 2, DrawColors.Blue),
			new IconElement(Symbols.InfoCircle, 0, DrawColors.White),
			new IconElement(Symbols.InfoCircle, 1, DrawColors.White),
		};
	}
}
