/*
 * Builds the loader icon from a yellow Hourglass followed by a dark HourglassO, neither given a
 * rectangle, which gives Count 2.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class LoaderIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Loader; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Hourglass, DrawColors.Yellow),
			new IconElement(Symbols.HourglassO, DrawColors.Dark),
		};
	}
}
