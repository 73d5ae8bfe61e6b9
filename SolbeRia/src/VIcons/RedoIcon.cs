/*
 * Supplies the Redo icon as a single dark RotateRight symbol with no rectangle, so Count is 1 and
 * only index 0 is valid.
 */
namespace SolbeRia.Art.VIcons
{
    class RedoIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Redo; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.RotateRight,
                DrawColors.Dark
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
