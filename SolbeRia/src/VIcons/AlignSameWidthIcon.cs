/*
 * Builds the same-width icon from two dark squares that both span x 30 to 70, one 40 tall and one
 * 20 tall. Full-height red bars at x 26 to 30 and x 70 to 74 meet the shared left and right edges.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSameWidthIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSameWidth; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 15, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 65, 40, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(70, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(26, 0, 4, 100))
        };
    }
}
