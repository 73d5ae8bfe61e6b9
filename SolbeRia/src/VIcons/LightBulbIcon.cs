/*
 * Builds the light bulb icon from three LightbulbO elements with integer arguments 2, 1, 0 in that
 * order, colored dark, light yellow and white.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class LightBulbIcon : AVIcon
	{
		public override Icons Name { get { return Icons.LightBulb; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.LightbulbO, 2, DrawColors.Dark),
			new IconElement(Symbols.LightbulbO, 1, DrawColors.LightYellow),
			new IconElement(Symbols.LightbulbO, 0, DrawColors.White),
		};
	}
}
