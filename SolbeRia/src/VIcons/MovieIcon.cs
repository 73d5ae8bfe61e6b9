/*
 * Builds the movie icon from a dark Film element with no integer argument, followed by two light
 * red Film elements with integer arguments 3 and 6.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class MovieIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Movie; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Film,  DrawColors.Dark),
			new IconElement(Symbols.Film, 3, DrawColors.LightRed),
			new IconElement(Symbols.Film, 6, DrawColors.LightRed)
		};
	}
}
