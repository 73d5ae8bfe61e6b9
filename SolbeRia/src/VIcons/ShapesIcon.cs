/*
 * Supplies the Shapes icon as a single blue Star symbol with no rectangle, so Count is 1.
 */
namespace SolbeRia.Art.VIcons
{
    class ShapesIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Shapes; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Star,
                DrawColors.Blue
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
