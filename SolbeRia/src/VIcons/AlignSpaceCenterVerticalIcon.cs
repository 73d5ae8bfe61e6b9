/*
 * Builds the vertical space-centre icon, the horizontal one turned on its side: squares centred at
 * y 35 (15 to 55) and y 75 (65 to 85). Full-width red bars at y 33 to 37 and y 73 to 77 cross each
 * square's centre.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSpaceCenterVerticalIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSpaceCenterVertically; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 15, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(40, 65, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 33, 100, 4)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 73, 100, 4)),
        };
    }
}
