/*
 * Defines the Printer icon from four numbered parts of the Print symbol, listed out of numeric
 * order: part 3 dark, part 2 green, then parts 0 and 1 in the light color.
 */
namespace SolbeRia.Art.VIcons
{
    class PrinterIcon : AVIcon
    {

        public override Icons Name { get { return Icons.Printer; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Array position and part number differ here. For example, Vectors(0) returns part 3 and
        /// Vectors(2) returns part 0.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement(
              Symbols.Print,3, 
              DrawColors.Dark),

          new IconElement( 
              Symbols.Print,2, 
              DrawColors.Green),

          new IconElement(
              Symbols.Print,0,
              DrawColors.Light),

          new IconElement(
              Symbols.Print,1, 
              DrawColors.Light),

        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
