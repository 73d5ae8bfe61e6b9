/*
 * Composes the Page icon from a blue and light-blue two-part Document, two white FileText parts
 * numbered 2 and 3, and a white PuzzlePiece given its own HCRectangle.
 */
namespace SolbeRia.Art.VIcons
{
    class PageIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Page; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Only the PuzzlePiece passes a rectangle, (30, 20, 30, 30). The other four entries use
        /// the overloads without one.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
            Symbols.Document,0,
            DrawColors.Blue),

          new IconElement(
            Symbols.Document,1, 
            DrawColors.LightBlue),

          new IconElement(
            Symbols.FileText,2,
            DrawColors.White
           ),

          new IconElement(
            Symbols.FileText,3,
            DrawColors.White
           ),

          new IconElement(
            Symbols.PuzzlePiece,
                DrawColors.White,
                new HCRectangle(30, 20, 30, 30)),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
