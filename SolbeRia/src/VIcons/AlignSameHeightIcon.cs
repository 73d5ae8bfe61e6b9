/*
 * Builds the same-height icon from two dark squares that both span y 30 to 70, one 40 wide and one
 * 20 wide. Two full-width red bars sit at y 26 to 30 and y 70 to 74, meeting the shared top and
 * bottom edges.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSameHeightIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSameHeight; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15, 30, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65, 30, 20, 40)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 70, 100, 4)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 26, 100, 4))
        };
    }
}
