/*
 * Defines the RSS icon from four parts of the RssSquare symbol: part 3 in orange first, then parts
 * 0, 1 and 2 in white.
 */
namespace SolbeRia.Art.VIcons
{
    class RSSIcon : AVIcon
    {
        public override Icons Name { get { return Icons.RSS; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Position in this array is not the part number. Vectors(1) yields part 0 and Vectors(3)
        /// yields part 2, and Count is 4.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.RssSquare,
                3,
                DrawColors.Orange
                ),
            new IconElement(
                Symbols.RssSquare,
                0,
                DrawColors.White
                ),
            new IconElement(
                Symbols.RssSquare,
                1,
                DrawColors.White
                ),
            new IconElement(
                Symbols.RssSquare,
                2,
                DrawColors.White
                ),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
