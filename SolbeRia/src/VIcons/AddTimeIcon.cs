/*
 * Builds the add-time icon from a dark ClockO with no box given. It adds the same badge as the
 * add-folder icon: green part 1 and white part 0 of PlusCircle, both in the box from 55 to 100.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AddTimeIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AddTime; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.ClockO, DrawColors.Dark),
            new IconElement(Symbols.PlusCircle, 1, DrawColors.Green, new HCRectangle(55, 55, 45, 45)),
            new IconElement(Symbols.PlusCircle, 0, DrawColors.White, new HCRectangle(55, 55, 45, 45))
        };
    }
}
