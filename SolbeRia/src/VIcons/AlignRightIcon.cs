/*
 * Defines the align-right icon as two dark squares of different sizes and one red full-height bar.
 * Count follows the array length, so Vectors takes indices 0 to 2.
 */
namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// The bar at x 70 to 74 starts where both squares end (30 + 40 and 50 + 20).
    /// </summary>
    internal class AlignRightIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignRight; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        /// <summary>
        /// The left edges, 30 and 50, differ while the right edges match, which shows the right
        /// alignment.
        /// </summary>
        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 15, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(50, 65, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(70, 0, 4, 100))
        };
    }
}
