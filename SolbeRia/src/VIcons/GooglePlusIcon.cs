/*
 * Builds the Google Plus icon from two elements: a red Square with no rectangle argument, then a
 * white GooglePlus symbol given the rectangle 10, 10, 80, 80.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class GooglePlusIcon : AVIcon
	{
		public override Icons Name { get { return Icons.GooglePlus; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Square,  DrawColors.Red),
			new IconElement(Symbols.GooglePlus,  DrawColors.White, new HCRectangle(10, 10, 80, 80))
		};
	}
}
