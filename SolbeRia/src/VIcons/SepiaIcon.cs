/*
 * Defines the Sepia icon with the same layout as NegativeIcon and TintIcon: a dark PhotoFrame,
 * then Photo part 0 in light orange and part 1 in orange.
 */
namespace SolbeRia.Art.VIcons
{
    class SepiaIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Sepia; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement( 
                Symbols.PhotoFrame,
                DrawColors.Dark),

          new IconElement( 
                Symbols.Photo,0, 
                DrawColors.LightOrange),

           new IconElement(
                Symbols.Photo,1, 
                DrawColors.Orange),
        };
        /// <summary>
        /// Count is 3, so only indexes 0 to 2 are valid.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
