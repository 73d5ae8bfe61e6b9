/*
 * Builds the help document icon from five elements: a Document in two parts, then a QuestionCircle
 * in three parts that share one rectangle.
 */
using System;

namespace SolbeRia.Art.VIcons
{
	internal class HelpDocumentIcon : AVIcon
	{
		public override Icons Name { get { return Icons.HelpDocument; } }
		public override int Count { get { return MyElements.Length; } }
		public override IVIconElement Vectors(int Index) { return MyElements[Index]; }
		
		/// <summary>
		/// The QuestionCircle entries follow the help icon's order of integer arguments, 2, 0, 1,
		/// with red first, but here each also takes the rectangle 25, 29, 50, 50.
		/// </summary>
		private IVIconElement[] MyElements = new IVIconElement[]{
			new IconElement(Symbols.Document, 0, DrawColors.White),
			new IconElement(Symbols.Document, 1, DrawColors.LightGrey),
			new IconElement(Symbols.QuestionCircle, 2, DrawColors.Red, new HCRectangle(25, 29, 50, 50)),
			new IconElement(Symbols.QuestionCircle, 0, DrawColors.White, new HCRectangle(25, 29, 50, 50)),
			new IconElement(Symbols.QuestionCircle, 1, DrawColors.White, new HCRectangle(25, 29, 50, 50)),
		};
	}
}
