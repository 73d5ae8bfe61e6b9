/*
 * Builds the fullscreen icon from a single dark ArrowsAlt element, so Count is 1 and Vectors
 * accepts only index 0.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class FullscreenIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Fullscreen; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.ArrowsAlt,  DrawColors.Dark)
		};
	}
}
