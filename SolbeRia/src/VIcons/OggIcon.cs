/*
 * Defines the Ogg icon from a yellow and dark-yellow two-part Document, plus black Music and OGG
 * symbols that each pass their own HCRectangle.
 */
namespace SolbeRia.Art.VIcons
{
    class OggIcon : AVIcon
    {


        public override Icons Name { get { return Icons.Ogg; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Music uses (25, 23, 45, 45) and OGG uses (24, 56, 52, 52). SoundLinkIcon passes the same
        /// values and differs only in using MP3 for OGG.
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
            Symbols.OGG,
            DrawColors.Black,
            new HCRectangle(24, 56, 52, 52)),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
