/*
 * Builds the circle icon from a single light-blue Circle element with no box. Count is 1, so only
 * Vectors(0) succeeds; any other index throws IndexOutOfRangeException.
 */
namespace SolbeRia.Art.VIcons
{
    internal class CircleIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Circle; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Circle, DrawColors.LightBlue)
        };
    }
}
