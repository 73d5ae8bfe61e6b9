/*
 * Defines the ToggleButton icon from a red Square with no rectangle and a white Check placed by
 * the rectangle (26, 26, 52, 52).
 */
namespace SolbeRia.Art.VIcons
{
    class ToggleButtonIcon : AVIcon
    {

        public override Icons Name { get { return Icons.ToggleButton; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.Square,
                DrawColors.Red),

          new IconElement( 
                Symbols.Check,
                DrawColors.White,
                new HCRectangle(26,26,52,52)),

        };
        /// <summary>
        /// Count is 2, so valid indexes are 0 and 1.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
