/*
 * Describes the Negative icon as three parts handed out by index: a dark PhotoFrame, then Photo
 * parts 0 and 1 in purple and red.
 */
namespace SolbeRia.Art.VIcons
{
    class NegativeIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Negative; } }
        /// <summary>
        /// Count reads the array length, so it stays correct when entries are added or removed.
        /// </summary>
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
            Symbols.PhotoFrame,
            DrawColors.Dark),

          new IconElement( 
                Symbols.Photo,0, 
                DrawColors.Purple),

          new IconElement(
                Symbols.Photo,1, 
                DrawColors.Red),
        };
        /// <summary>
        /// Returns the entry at Index with no check of its own, so any Index outside 0 to Count - 1
        /// throws IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
