/*
 * Composes the Save icon from four entries: blue Save part 3, two Square entries with their own
 * rectangles, and light-grey Save part 2.
 */
namespace SolbeRia.Art.VIcons
{
    class SaveIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Save; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The Square entries pass (20, 04, 50, 33) in dark blue and (15, 53, 70, 40) in white.
        /// SaveAsIcon opens with this exact list, so edits here belong there too.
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
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
