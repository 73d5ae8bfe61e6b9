/*
 * Builds the adjust icon from a dark Line in the box from 7,0 to 93,86 and a blue 15-unit dot
 * spanning y 35 to 50. Black part 0 and white part 1 of HandPointer share the box x 32 to 82, y 50
 * to 100. The pointer's box therefore starts at y 50, where the dot's box ends.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AdjustIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Adjust; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Line, DrawColors.Dark, new HCRectangle(7, 0, 86, 86)),
            new IconElement(Symbols.Circle, DrawColors.Blue, new HCRectangle(43, 35, 15, 15)),
            new IconElement(Symbols.HandPointer, 0, DrawColors.Black, new HCRectangle(32, 50, 50, 50)),
            new IconElement(Symbols.HandPointer, 1, DrawColors.White, new HCRectangle(32, 50, 50, 50))
        };
    }
}
