/*
 * Builds the add-point icon from four elements: a dark LineO in the box from 7 to 93, and two
 * 15-unit blue dots centred at 7.5,92.5 and 92.5,7.5, near two corners of that box. A 20-unit red
 * dot is centred at 50,50, which is 40 plus half of 20.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AddPointIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AddPoint; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.LineO, DrawColors.Dark, new HCRectangle(7, 7, 86, 86)),
            new IconElement(Symbols.Circle, DrawColors.Blue, new HCRectangle(0, 85, 15, 15)),
            new IconElement(Symbols.Circle, DrawColors.Blue, new HCRectangle(85, 0, 15, 15)),
            new IconElement(Symbols.Circle, DrawColors.Red, new HCRectangle(40, 40, 20, 20))
        };
    }
}
