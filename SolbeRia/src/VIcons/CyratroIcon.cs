
namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// A single Cyratro symbol drawn in the dark colour.
    /// </summary>
    internal class CyratroIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Cyratro; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[] {
            new IconElement(Symbols.Cyratro, DrawColors.Dark)
        };
    }
}
