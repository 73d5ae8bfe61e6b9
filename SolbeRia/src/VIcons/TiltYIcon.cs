/*
 * Defines the TiltY icon with the same layout as TiltXIcon, using PhotoTiltY: an unnumbered dark
 * entry, then part 0 in yellow and part 1 in green.
 */
namespace SolbeRia.Art.VIcons
{
    class TiltYIcon : AVIcon
    {
        public override Icons Name { get { return Icons.TiltY; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.PhotoTiltY,
                DrawColors.Dark
                ),
            new IconElement(
                Symbols.PhotoTiltY,
                0,
                DrawColors.Yellow
                ),
            new IconElement(
                Symbols.PhotoTiltY,
                1,
                DrawColors.Green
                ),
        };
        /// <summary>
        /// Count is 3, so valid indexes are 0 to 2.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
