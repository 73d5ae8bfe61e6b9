/*
 * Builds the add-folder icon from three elements: an orange folder with no box given, then green
 * part 1 and white part 0 of PlusCircle. The two PlusCircle parts share the 45 by 45 box that runs
 * from 55 to 100 on both axes.
 */
namespace SolbeRia.Art.VIcons
{
    internal class AddFolderIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AddFolder; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Folder, DrawColors.Orange),
            new IconElement(Symbols.PlusCircle, 1, DrawColors.Green, new HCRectangle(55, 55, 45, 45)),
            new IconElement(Symbols.PlusCircle, 0, DrawColors.White, new HCRectangle(55, 55, 45, 45))
        };
    }
}
