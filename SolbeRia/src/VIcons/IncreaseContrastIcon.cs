/*
 * Builds the increase contrast icon from the same PhotoFrame and two Photo elements as the
 * grayscale icon, but all three use DrawColors.Dark.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class IncreaseContrastIcon : AVIcon
	{
		public override Icons Name { get { return Icons.IncreaseContrast; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.PhotoFrame,  DrawColors.Dark),
			new IconElement(Symbols.Photo, 0, DrawColors.Dark),
			new IconElement(Symbols.Photo, 1, DrawColors.Dark)
		};
	}
}
