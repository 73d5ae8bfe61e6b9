/*
 * Builds the same-size icon from two 30 by 30 squares at x 15 to 45 and x 65 to 95, both spanning
 * y 35 to 65. Four vertical red bars flank the squares: 11 to 15 and 45 to 49 for the first, 61 to
 * 65 and 95 to 99 for the second. Two horizontal bars, 5 units tall, lie along the top and bottom.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSameSizeIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSameSize; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15, 35, 30, 30)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65, 35, 30, 30)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(11, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(45, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(61, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(95, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 31, 100, 5)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 65, 100, 5))
        };
    }
}
