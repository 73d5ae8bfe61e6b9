/*
 * Builds the canvas icon from all five PencilSquare parts, numbered 4 down to 0, with no box
 * given. The colours run light yellow, red, blue, light blue, light yellow. Vectors(0) therefore
 * returns part 4, and Vectors(4) returns part 0.
 */
namespace SolbeRia.Art.VIcons
{
    internal class CanvasIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Canvas; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.PencilSquare, 4, DrawColors.LightYellow),
            new IconElement(Symbols.PencilSquare, 3, DrawColors.Red),
            new IconElement(Symbols.PencilSquare, 2, DrawColors.Blue),
            new IconElement(Symbols.PencilSquare, 1, DrawColors.LightBlue),
            new IconElement(Symbols.PencilSquare, 0, DrawColors.LightYellow)
        };
    }
}
