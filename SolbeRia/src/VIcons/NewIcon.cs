/*
 * Defines the New icon from two PlusCircle parts, with part 1 in green listed before part 0 in
 * white.
 */
namespace SolbeRia.Art.VIcons
{
    class NewIcon : AVIcon
    {


        public override Icons Name { get { return Icons.New; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
            Symbols.PlusCircle,1,  
            DrawColors.Green),

          new IconElement(
            Symbols.PlusCircle,0, 
            DrawColors.White),
        };
        /// <summary>
        /// Because part 1 is listed first, Vectors(0) returns part 1 and Vectors(1) returns part 0.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
