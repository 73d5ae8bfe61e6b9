/*
 * Builds the alert icon from three parts of the Warning symbol, with no box given. Part 2 is
 * yellow and parts 1 and 0 are black, listed in that descending order, which is the order Vectors
 * returns them.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AlertIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Alert; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Warning, 2, DrawColors.Yellow),
            new IconElement(Symbols.Warning, 1, DrawColors.Black),
            new IconElement(Symbols.Warning, 0, DrawColors.Black)
        };
    }
}
