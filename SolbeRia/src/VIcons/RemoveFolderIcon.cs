/*
 * Builds the RemoveFolder icon from an orange Folder and a two-part MinusCircle, with part 1 in
 * red listed before part 0 in white.
 */
namespace SolbeRia.Art.VIcons
{
    class RemoveFolderIcon : AVIcon
    {


        public override Icons Name { get { return Icons.RemoveFolder; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Both MinusCircle entries pass the same values (55, 55, 45, 45), as RemoveTimeIcon does.
        /// Change both entries together so the two parts keep matching.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Folder,
                DrawColors.Orange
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
