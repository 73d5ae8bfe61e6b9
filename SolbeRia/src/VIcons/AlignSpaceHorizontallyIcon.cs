/*
 * Builds the horizontal spacing icon from squares at x 10 to 50 and x 70 to 90, leaving a 20-unit
 * gap. Red bars mark that gap: the first starts at the left square's edge (50 to 54), the second
 * ends at 69, just before the right square.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSpaceHorizontallyIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSpaceHorizontally; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(10, 30, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(70, 40, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(50, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(65, 0, 4, 100)),
        };
    }
}
