/*
 * Composes the SoundLink icon from a yellow and dark-yellow two-part Document plus black Music and
 * MP3 symbols, each with its own rectangle.
 */
namespace SolbeRia.Art.VIcons
{
    class SoundLinkIcon : AVIcon
    {

        public override Icons Name { get { return Icons.SoundLink; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// This list matches OggIcon's except that MP3 takes the place of OGG. Both keep the
        /// rectangles (25, 23, 45, 45) and (24, 56, 52, 52).
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {

          new IconElement( 
            Symbols.Document,0,
            DrawColors.Yellow),

          new IconElement(
            Symbols.Document,1, 
            DrawColors.DarkYellow),

          new IconElement(
            Symbols.Music,
            DrawColors.Black,
            new HCRectangle(25, 23, 45, 45)),

          new IconElement(
            Symbols.MP3,
            DrawColors.Black,
            new HCRectangle(24, 56, 52, 52)),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
