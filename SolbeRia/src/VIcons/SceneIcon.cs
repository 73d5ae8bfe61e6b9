/*
 * Defines the Scene icon from nine numbered parts of the ClapperBoard symbol, listed 0 through 8
 * in order.
 */
namespace SolbeRia.Art.VIcons
{
    class SceneIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Scene; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Parts 0 and 5 are black and the rest are white, and array position equals part number.
        /// TimelineIcon uses the same nine parts and colors, but it puts a Frame first and gives
        /// each part the rectangle (13, 13, 74, 74).
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
                Symbols.ClapperBoard,0, 
                DrawColors.Black),

          new IconElement(
                Symbols.ClapperBoard,1, 
                DrawColors.White),
          new IconElement(
                Symbols.ClapperBoard,2,
                DrawColors.White),

          new IconElement(
                Symbols.ClapperBoard,3,
               DrawColors.White),
          new IconElement(
               Symbols.ClapperBoard,4, 
               DrawColors.White),

          new IconElement(
               Symbols.ClapperBoard,5, 
               DrawColors.Black),
          new IconElement(
               Symbols.ClapperBoard,6, 
               DrawColors.White),

          new IconElement(
               Symbols.ClapperBoard,7, 
               DrawColors.White),
          new IconElement( 
               Symbols.ClapperBoard,8, 
               DrawColors.White),
        };
        /// <summary>
        /// Count is 9, so valid indexes run from 0 to 8.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
