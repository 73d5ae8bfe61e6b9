/*
 * Builds the regular-shape icon from a single blue Polygon element with no box. Count is 1, so
 * Vectors accepts only index 0 and throws on any other.
 */
namespace SolbeRia.Art.VIcons
{
    internal class RegularShapeIcon : AVIcon
    {
        public override Icons Name { get { return Icons.RegularShape; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Polygon, DrawColors.Blue)
        };
    }
}
