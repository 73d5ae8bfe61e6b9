/*
 * Defines the Sharpen icon from five entries: a dark PhotoFrame, both PhotoO parts in dark, then
 * Photo parts 0 and 1 in yellow and green.
 */
namespace SolbeRia.Art.VIcons
{
    class SharpenIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Sharpen; } }
        public override int Count { get { return MyElements.Length; } }
        /// <summary>
        /// PhotoO and Photo reuse part numbers 0 and 1, so Vectors(1) gives PhotoO part 0 and
        /// Vectors(3) gives Photo part 0.
        /// </summary>
        IVIconElement[] MyElements = new IVIconElement[]
        {
          new IconElement(
            Symbols.PhotoFrame,
                DrawColors.Dark),

          new IconElement(
            Symbols.PhotoO,0,
            DrawColors.Dark),

          new IconElement(
            Symbols.PhotoO,1,
            DrawColors.Dark),

          new IconElement(
            Symbols.Photo,0,
            DrawColors.Yellow),

          new IconElement(
            Symbols.Photo,1,
            DrawColors.Green),
        };
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
