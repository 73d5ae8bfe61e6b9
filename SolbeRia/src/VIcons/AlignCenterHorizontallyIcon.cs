namespace SolbeRia.Art.VIcons
{
    /// <summary>
    /// Name returns AlignCenterHorizontally; the square at 30 to 70 sits centred between bars
    /// at x 0 and x 96.
    /// </summary>
    internal class AlignCenterHorizontallyIcon : AVIcon
    {
        public override Icons Name { get { return Icons.AlignCenterHorizontally; } }
        public override int Count { get { return MyElements.Length; } }
        public override IVIconElement Vectors(int Index) { return MyElements[Index]; }

        private IVIconElement[] MyElements = new IVIconElement[]
        {
            new IconElement(Symbols.Square, DrawColors.Dark, new HCRectangle(30, 30, 40, 40)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(0, 0, 4, 100)),
            new IconElement(Symbols.Rectangle, DrawColors.Red, new HCRectangle(96, 0, 4, 100))
        };
    }
}
