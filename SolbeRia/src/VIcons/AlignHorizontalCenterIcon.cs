/*
 * Builds the horizontal-centre alignment icon with every element centred on y 50. The 40-unit
 * square spans y 30 to 70, the 20-unit square spans y 40 to 60, and the red bar spans y 48 to 52
 * across the full width.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignHorizontalCenterIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignHorizontalCenter; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15, 30, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65, 40, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 48, 100, 4))
        };
    }
}
