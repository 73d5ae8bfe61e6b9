/*
 * Defines the Play icon from two parts of the PlayCircle symbol: part 0 in green first, then part
 * 1 in white.
 */
namespace SolbeRia.Art.VIcons
{
    class PlayIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Play; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.PlayCircle,
                0,
                DrawColors.Green
                ),
            new IconElement(
                Symbols.PlayCircle,
                1,
                DrawColors.White
                ),

        };
        /// <summary>
        /// Count is 2, so any Index other than 0 or 1 throws IndexOutOfRangeException.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
