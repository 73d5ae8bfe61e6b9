/*
 * Defines the TextBox icon from a dark PhotoFrame and a dark ABC symbol placed by the rectangle
 * (10, 10, 80, 80).
 */
namespace SolbeRia.Art.VIcons
{
    class TextBoxIcon : AVIcon
    {

        public override Icons Name { get { return Icons.TextBox; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.PhotoFrame,
                DrawColors.Dark
            ),

          new IconElement( 
                Symbols.ABC,
                DrawColors.Dark,
                new HCRectangle(10, 10, 80, 80)
            )
        };
        /// <summary>
        /// Count is 2, so Index must be 0 or 1.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
