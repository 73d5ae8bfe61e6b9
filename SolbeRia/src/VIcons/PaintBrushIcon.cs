/*
 * Defines the PaintBrush icon from the two numbered parts of the PaintBrush symbol: part 0 in dark
 * orange and part 1 in light yellow.
 */
namespace SolbeRia.Art.VIcons
{
    class PaintBrushIcon : AVIcon
    {


        public override Icons Name { get { return Icons.PaintBrush; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement(
              Symbols.PaintBrush,0, 
              DrawColors.DarkOrange),

          new IconElement( 
              Symbols.PaintBrush,1, 
              DrawColors.LightYellow),
        };
        /// <summary>
        /// Indexes straight into the array, so callers must stay below Count, which is 2.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
