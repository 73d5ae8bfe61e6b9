/*
 * Composes the SaveAs icon from SaveIcon's four entries followed by a green-then-white PlusCircle
 * pair, which brings Count to 6.
 */
namespace SolbeRia.Art.VIcons
{
    class SaveAsIcon : AVIcon
    {


        public override Icons Name { get { return Icons.SaveAs; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The first four entries repeat SaveIcon's list value for value. They are Save part 3 in
        /// blue, DarkBlue and White Square entries at (20, 04, 50, 33) and (15, 53, 70, 40), and
        /// Save part 2 in light grey. The 04 is just 4. Both PlusCircle parts pass (55, 55, 45,
        /// 45), as ShapeLayerIcon does.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement(
              Symbols.Save,3, 
              DrawColors.Blue),

          new IconElement( 
              Symbols.Square,
              DrawColors.DarkBlue,
              new HCRectangle(20,04, 50, 33)
              ),

          new IconElement(
              Symbols.Square,
              DrawColors.White,
              new HCRectangle(15,53, 70, 40)
              ),

          new IconElement(
              Symbols.Save,2,
              DrawColors.LightGrey),

          new IconElement(
                 Symbols.PlusCircle, 1,
                 DrawColors.Green,
                 new HCRectangle(55, 55, 45, 45)),
          new IconElement(
                 Symbols.PlusCircle, 0,
                 DrawColors.White,
                 new HCRectangle(55, 55, 45, 45)),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
