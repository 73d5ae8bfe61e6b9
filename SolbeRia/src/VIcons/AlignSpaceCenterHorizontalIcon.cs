/*
 * Builds the horizontal space-centre icon from two squares centred at x 35 (15 to 55) and x 75 (65
 * to 85). Each gets a red bar 4 wide centred on it: 33 to 37 and 73 to 77. Count is 4, read from
 * the array length.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlignSpaceCenterHorizontalIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignSpaceCenterHorizontally; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15, 30, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65, 40, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(33, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(73, 0, 4, 100)),
        };
    }
}
