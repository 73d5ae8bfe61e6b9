/*
 * Builds the scale icon from part 1 of Expand, in dark, in a 70-unit box at -16,44. That box
 * reaches from x -16 to 54 and y 44 to 114, past the 0 to 100 range. Blue squares sit in opposite
 * corners: 60 to 100 by 0 to 40, and 0 to 20 by 80 to 100.
 */
namespace SolbeRia.Art.VIcons
{
    internal class ScaleIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Scale; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Expand, 1, DrawColors.Dark, new HCRectangle(-16, 44, 70, 70)),
            new IconElement(Symbols.Square, DrawColors.Blue, new HCRectangle(60, 0, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Blue, new HCRectangle(0, 80, 20, 20))
        };
    }
}
