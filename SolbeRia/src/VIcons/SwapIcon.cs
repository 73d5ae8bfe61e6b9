/*
 * Supplies the Swap icon as one dark Exchange symbol with no rectangle, so Count is 1.
 */
namespace SolbeRia.Art.VIcons
{
    class SwapIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Swap; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Exchange,
                DrawColors.Dark
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
