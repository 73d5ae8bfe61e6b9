/*
 * Defines the align-bottom icon as a fixed array of two dark squares of different sizes and one
 * red bar across the full width. Name, Count and Vectors expose that array by index.
 */
namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// Name returns Icons.AlignBottom; the red bar at y 70 meets both square bottoms
    /// (30 + 40 and 50 + 20).
    /// </summary>
    internal class AlignBottomIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignBottom; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// Index must be from 0 to Count - 1; any other value throws IndexOutOfRangeException from
        /// the array access.
        /// </summary>
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(15, 30, 40, 40)),
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(65, 50, 20, 20)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 70, 100, 4))
        };
    }
}
