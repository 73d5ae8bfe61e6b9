/*
 * Supplies the Right icon as a single dark CaretRight symbol with no rectangle, so Count is 1 and
 * only index 0 is valid.
 */
namespace SolbeRia.Art.VIcons
{
    class RightIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Right; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.CaretRight,
                DrawColors.Dark
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
