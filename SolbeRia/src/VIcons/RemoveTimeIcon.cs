/*
 * Builds the RemoveTime icon from a dark ClockO followed by the same red-then-white MinusCircle
 * pair that RemoveFolderIcon uses.
 */
namespace SolbeRia.Art.VIcons
{
    class RemoveTimeIcon : AVIcon
    {


        public override Icons Name { get { return Icons.RemoveTime; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Only the first entry differs from RemoveFolderIcon. Both MinusCircle parts share (55,
        /// 55, 45, 45), so an edit to one should be made to the other.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.ClockO,
                DrawColors.Dark
                ),
            new IconElement(
                Symbols.MinusCircle,
                1,
                DrawColors.Red,
                new HCRectangle(55, 55, 45, 45)),
            new IconElement(
                Symbols.MinusCircle,
                0,
                DrawColors.White,
                new HCRectangle(55, 55, 45, 45)),

        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
