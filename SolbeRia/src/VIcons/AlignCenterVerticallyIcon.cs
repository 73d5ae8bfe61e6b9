/*
 * Builds the vertical-centre align icon from one dark 40-unit square and two red 4-unit bars
 * across the full width. Vectors hands these out by index.
 */
namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// Square 30 to 70 centred between bars at y 0 and y 96, both 100 wide.
    /// </summary>
    internal class AlignCenterVerticallyIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignCenterVertically; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        /// <summary>
        /// The gaps above and below the square are equal: 30 - 4 = 26 under the top bar, and 96 -
        /// 70 = 26 over the bottom bar.
        /// </summary>
        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 30, 40, 40)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 0, 100, 4)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 96, 100, 4))
        };
    }
}
