/*
 * Defines the Secure icon from two parts of the Shield symbol, with part 1 in green listed before
 * part 0 in light green.
 */
namespace SolbeRia.Art.VIcons
{
    class SecureIcon : AVIcon
    {
        public override Icons Name { get { return Icons.Secure; } }
        public override int Count { get { return MyElements.Length; } }
        IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(
                Symbols.Shield,
                1,
                DrawColors.Green
                ),
            new IconElement(
                Symbols.Shield,
                0,
                DrawColors.LightGreen
                ),
        };
        /// <summary>
        /// Vectors(0) therefore returns part 1, and any index past 1 throws.
        /// </summary>
        public override IVIconElement Vectors(int Index)
        {
            return MyElements[Index];
        }
    }
}
