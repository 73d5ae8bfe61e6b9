/*
 * Builds the HTML5 icon from two parts of the Html5 symbol with no box given: part 1 in red first,
 * then part 0 in white. Vectors(1) returns that white part.
 */
namespace SolbeRia.Art.VIcons
{
    internal class HTML5Icon : AVIcon
    {
        public override Icons Name { get { return Icons.HTML5; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Html5, 1, DrawColors.Red),
            new IconElement(Symbols.Html5, 0, DrawColors.White)
        };
    }
}
