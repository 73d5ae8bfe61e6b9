/*
 * Builds the Timeline icon from a dark Frame followed by the nine ClapperBoard parts, 0 through 8,
 * each passed the rectangle (13, 13, 74, 74).
 */
namespace SolbeRia.Art.VIcons
{
    class TimelineIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Timeline; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Parts 0 and 5 are black and the others white, the same colors SceneIcon uses. Because
        /// the Frame comes first, array position is part number plus one: Vectors(1) returns part 0
        /// and Vectors(9) returns part 8. All nine rectangles hold identical values, so editing one
        /// without the others makes them differ.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.Frame,
                DrawColors.Dark),

          new IconElement( 
                Symbols.ClapperBoard,0, 
                DrawColors.Black,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                1, 
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                2,
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,3,
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                4, 
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                5, 
                DrawColors.Black,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                6, 
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement(
                Symbols.ClapperBoard,
                7, 
                DrawColors.White,
                new HCRectangle(13,13,74,74)),

          new IconElement( 
                Symbols.ClapperBoard,
                8, 
                DrawColors.White,
                new HCRectangle(13,13,74,74)),
        };
        /// <summary>
        /// Count is 10, so valid indexes run from 0 to 9.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
