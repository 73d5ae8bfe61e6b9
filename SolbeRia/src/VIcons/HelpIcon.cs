/*
 * Builds the help icon from three QuestionCircle elements with no rectangle, listed with integer
 * arguments 2, 0, 1; the first is red and the other two white.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class HelpIcon : AVIcon
	{
		public override Icons Name { get { return Icons.Help; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.QuestionCircle, 2, DrawColors.Red),
			new IconElement(Symbols.QuestionCircle, 0, DrawColors.White),
			new IconElement(Symbols.QuestionCircle, 1, DrawColors.White),
		};
	}
}
