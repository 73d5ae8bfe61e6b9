/*
 * Builds the indent icon from one dark Indent element, so Count is 1 and Vectors accepts only
 * index 0.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class IndentIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Indent; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Indent, DrawColors.Dark)
		};
	}
}
