/*
 * Builds the vertical spacing icon from squares at y 10 to 50 and y 70 to 90. Full-width red bars
 * at y 50 to 54 and y 65 to 69 sit at the two sides of the 20-unit gap between them.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSpaceVerticallyIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSpaceVertically; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 10, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(40, 70, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 50, 100, 4)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 65, 100, 4)),
        };
    }
}
