/*
 * Defines the TiltX icon from three PhotoTiltX entries: an unnumbered one in dark, then parts 0
 * and 1 in yellow and green.
 */
namespace SolbeRia.Art.VIcons
{
    class TiltXIcon : AVIcon
    {
        public override Icons Name { get { return Icons.TiltX; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// The first entry uses the overload without an integer, so it is a distinct entry from the
        /// numbered parts after it.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
                new IconElement(
                    Symbols.PhotoTiltX,
                    DrawColors.Dark
                    ),
            new IconElement(
                Symbols.PhotoTiltX,
                0,
                DrawColors.Yellow
                ),
            new IconElement(
                    Symbols.PhotoTiltX,
                    1,
                    DrawColors.Green
                    ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
