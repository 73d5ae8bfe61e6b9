/*
 * Supplies the OptionList icon as a single dark ListOl element with no rectangle, so Count is 1
 * and only index 0 is valid.
 */
namespace SolbeRia.Art.VIcons
{
    class OptionListIcon : AVIcon
    {
        public override Icons Name { get { return Icons.OptionList; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.ListOl,
                DrawColors.Dark
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
